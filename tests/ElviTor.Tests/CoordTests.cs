using System;
using System.IO;
using ElviTor;
using QUADATIA.CoordLib;
using QUADATIA.CoordSetCE;
using Xunit;

namespace ElviTor.Tests
{
    /// <summary>Conversions, parameter solutions and datum files.</summary>
    public class CoordTests
    {
        const double D = Math.PI / 180.0;

        // WGS84 source (index 0) to Beijing54 (index 1), Gauss-Krueger on 114 E, Bursa 7 parameters.
        static QUADATIADatumPar Datum()
        {
            QUADATIADatumPar d = new QUADATIADatumPar();
            d.SouceEllips = 0;
            d.LocalEllips = 1;
            d.PPs.Lo = 114 * D;
            d.ConvertModel = 1;
            d.SPs.DX = -100.1; d.SPs.DY = -50.2; d.SPs.DZ = 30.3;
            d.SPs.sWX = 1.5; d.SPs.sWY = -2.5; d.SPs.sWZ = 3.5; d.SPs.K = 5.5;
            return d;
        }

        [Fact]
        public void Convertor_GivesSnyderTransverseMercatorPoint_AndInvertsShiftFourParametersAndHeightFitWithin1mm()
        {
            // Snyder, Map Projections - A Working Manual (1987), TM ellipsoid example: Clarke 1866,
            // 40°30'N 73°30'W, central meridian 75°W, k0 0.9996 -> x(east) 127106.5 m, y(north) 4484124.4 m.
            Convertor c = new Convertor();
            c.PanTemPar.pEllipser = new[] { new QUADATIAEllipser("Clarke1866", 6378206.4, 294.9786982) };
            c.PanDatumPar.PPs.Lo = -75 * D;
            c.PanDatumPar.PPs.Ko = 0.9996;
            c.PanDatumPar.PPs.EF = 0;
            double x = 0, y = 0, h = 0;
            c.BLH2xyh(40.5 * D, -73.5 * D, 0, ref x, ref y, ref h);
            Assert.Equal(4484124.4, x, 0.06);   // x is north in this program
            Assert.Equal(127106.5, y, 0.06);

            // Full chain: Bursa shift, projection, four parameters (PaneModel 1) and plane height fit
            // (HeightModel 1, HFixModel 2), then back; 1 mm is 1.6e-10 rad of latitude.
            c = new Convertor();
            c.PanDatumPar = Datum();
            c.PanDatumPar.PaneModel = 1;
            c.PanDatumPar.FPs.DX = 12.3; c.PanDatumPar.FPs.DY = -45.6; c.PanDatumPar.FPs.T = 1e-4; c.PanDatumPar.FPs.K = 1.00002;
            c.PanDatumPar.HeightModel = 1;
            c.PanDatumPar.HFixModel = 2;
            c.PanDatumPar.HPs.A = -20; c.PanDatumPar.HPs.B = 0.5; c.PanDatumPar.HPs.C = -0.3;
            c.PanDatumPar.HPs.X0 = 3375000; c.PanDatumPar.HPs.Y0 = 530000;
            double B = 30.5 * D, L = 114.3 * D, H = 50;
            c.BLH2xyh(B, L, H, ref x, ref y, ref h);
            double B2 = 0, L2 = 0, H2 = 0;
            c.xyh2BLH(x, y, h, ref B2, ref L2, ref H2);
            Assert.True(Math.Abs(B2 - B) * 6.4e6 < 1e-3, "latitude off by " + (B2 - B) * 6.4e6 + " m");
            Assert.True(Math.Abs(L2 - L) * 6.4e6 * Math.Cos(B) < 1e-3, "longitude off by " + (L2 - L) * 6.4e6 * Math.Cos(B) + " m");
            Assert.True(Math.Abs(H2 - H) < 1e-3, "height off by " + (H2 - H) + " m");
        }

        [Fact]
        public void GetSevenPar_RecoversTheBursaParametersThatMadeThePairs_AndMolodenskyReproducesThem()
        {
            QUADATIADatumPar d = Datum();
            QUADATIATempPar t = new QUADATIATempPar();
            // Four points about 10 km apart around 30.5N 114.3E.
            double[,] blh = { { 30.50, 114.30, 20 }, { 30.59, 114.30, 35 }, { 30.50, 114.41, 60 }, { 30.58, 114.42, 10 } };
            QUADATIACalusSeven[] pts = new QUADATIACalusSeven[4];
            for (int i = 0; i < 4; i++)
            {
                pts[i].B = blh[i, 0] * D; pts[i].L = blh[i, 1] * D; pts[i].H = blh[i, 2];
                Coord.BLHtoxyh(d, t, pts[i].B, pts[i].L, pts[i].H, ref pts[i].x, ref pts[i].y, ref pts[i].h);
            }
            QUADATIAEllipser w = t.pEllipser[0], b = t.pEllipser[1];
            QUADATIASevenPar s;
            Assert.True(Coord.GetSevenPar(pts, Coord.ConvertEnum.Three, Coord.ProjectionEnum.GaussKruger, d.PPs, w.A, w.F, b.A, b.F, out s));
            Assert.Equal(-100.1, s.DX, 1e-4); Assert.Equal(-50.2, s.DY, 1e-4); Assert.Equal(30.3, s.DZ, 1e-4);
            Assert.Equal(1.5, s.sWX, 1e-4); Assert.Equal(-2.5, s.sWY, 1e-4); Assert.Equal(3.5, s.sWZ, 1e-4);
            Assert.Equal(5.5, s.K, 1e-4);

            // Method 1 of ctl_Setting_CalcSurveyParam: Molodensky (ConvertModel 3) about the centroid.
            Assert.True(Coord.GetSevenPar(pts, Coord.ConvertEnum.Four, Coord.ProjectionEnum.GaussKruger, d.PPs, w.A, w.F, b.A, b.F, out s));
            d.ConvertModel = 3;
            d.SPs = s;
            foreach (QUADATIACalusSeven p in pts)
            {
                double x = 0, y = 0, h = 0;
                Coord.BLHtoxyh(d, t, p.B, p.L, p.H, ref x, ref y, ref h);
                Assert.True(Math.Abs(x - p.x) < 1e-3 && Math.Abs(y - p.y) < 1e-3 && Math.Abs(h - p.h) < 1e-3,
                    string.Format("Molodensky residual {0:F4} {1:F4} {2:F4}", x - p.x, y - p.y, h - p.h));
            }
            // Fewer than three points cannot fix seven parameters.
            Assert.False(Coord.GetSevenPar(new[] { pts[0], pts[1] }, Coord.ConvertEnum.Three, Coord.ProjectionEnum.GaussKruger, d.PPs, w.A, w.F, b.A, b.F, out s));
        }

        [Fact]
        public void GetFourPar_RecoversShiftRotationAndScale()
        {
            // DX 10, DY 20, T 90°, K 2: x' = 10 + 2(x cosT - y sinT), y' = 20 + 2(x sinT + y cosT)
            // (0,0) -> (10,20); (1,0) -> (10,22); (0,1) -> (8,20).
            QUADATIACalusFour[] p =
            {
                new QUADATIACalusFour { SX = 0, SY = 0, DX = 10, DY = 20 },
                new QUADATIACalusFour { SX = 1, SY = 0, DX = 10, DY = 22 },
                new QUADATIACalusFour { SX = 0, SY = 1, DX = 8, DY = 20 },
            };
            QUADATIAFourPar f;
            Assert.True(Coord.GetFourPar(p, p.Length, out f));
            Assert.Equal(10, f.DX, 1e-9); Assert.Equal(20, f.DY, 1e-9);
            Assert.Equal(Math.PI / 2, f.T, 1e-12); Assert.Equal(2, f.K, 1e-12);
            // Two pairs on the same source point give no direction: refused.
            p[1] = p[0];
            Assert.False(Coord.GetFourPar(p, 2, out f));
        }

        [Fact]
        public void DatumReader_ReadsEllipsoidAxisAndFlattening_WhereTheDecimalSeparatorIsAComma()
        {
            string file = Path.Combine(Path.GetTempPath(), "elvitor-ellip-" + Guid.NewGuid().ToString("N") + ".dat");
            File.WriteAllText(file, "Name,Name,a,1/f,\r\nWGS84,WGS84,6378137,298.257223563,\r\n");
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                QUADATIAEllipser[] e = DatumReader.ReadEllipses(file);
                Assert.Equal(1, e.Length);
                Assert.Equal(6378137, e[0].A);
                Assert.Equal(298.257223563, e[0].F, 1e-9);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }
        }

        [Fact]
        public void DatumReader_ReadsAFileDataTextOutWrote_FromTheProjectLibrary_AndCopiesItToTheGeoLibrary()
        {
            string root = Path.Combine(Path.GetTempPath(), "elvitor-datum-" + Guid.NewGuid().ToString("N"));
            string geo = Path.Combine(root, "geo"), proj = Path.Combine(root, "proj");
            Directory.CreateDirectory(geo);
            Directory.CreateDirectory(proj);
            try
            {
                QUADATIADatumPar d = Datum();
                d.PaneModel = 1;
                d.FPs.T = 1e-4;
                // ReadProjectDatumPar looks for <GeoPath>\<name>.dam, then <ProjPath>\<name>.dam.
                using (StreamWriter sw = new StreamWriter(proj + "\\" + "BJ54.dam"))
                {
                    d.DataTextOut(sw, null, true);
                }
                bool ok = false;
                QUADATIADatumPar r = DatumReader.ReadProjectDatumPar(geo, proj, "BJ54", ref ok);
                Assert.True(ok);
                Assert.Equal(1, r.LocalEllips);
                Assert.Equal(114 * D, r.PPs.Lo);
                Assert.Equal(1, r.ConvertModel);
                Assert.Equal(3.5, r.SPs.sWZ);
                Assert.Equal(1e-4, r.FPs.T);
                Assert.True(File.Exists(geo + "\\" + "BJ54.dam"), "not copied into the geodetic library");

                // A file that is not a datum file fails the read.
                File.WriteAllText(geo + "\\" + "Bad.dam", "SouceEllips=1\r\n");
                r = DatumReader.ReadProjectDatumPar(geo, Path.Combine(root, "none"), "Bad", ref ok);
                Assert.False(ok);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
