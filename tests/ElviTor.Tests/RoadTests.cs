using System;
using System.IO;
using CoordinateGeometry;
using RoadAlgorithm;
using Xunit;

namespace ElviTor.Tests
{
    /// <summary>Centre line and profile, loaded as ctlCenterLine / ctlProfile do.</summary>
    public class RoadTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "elvitor-road-" + Guid.NewGuid().ToString("N"));

        public RoadTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        string Write(string name, string text)
        {
            string p = Path.Combine(dir, name);
            File.WriteAllText(p, text);
            return p;
        }

        [Fact]
        public void CentreLine_RightAngleCurve_StationsPointsAndProjection()
        {
            // X north, Y east. Start (0,0) heading north, JD (100,0) R 50, end (100,100) heading east:
            // a 90° right turn. T = R tan45° = 50, curve 50·π/2 = 78.540, ZH 50, HZ 128.540,
            // end 128.540 + (100 - 50) = 178.540. Arc centre (50,50).
            string f = Write("c.dbl", "Name,X,Y,S,R,L1,L2\nBP,0,0,0,0,0,0\nJD1,100,0,0,50,0,0\nEP,100,100,0,0,0,0\n");
            RoadAlignment a = new RoadAlignment();
            Assert.True(a.LoadFile(f));
            Assert.True(a.MakeJDData());
            Assert.True(a.MakeAlignmentSections());
            a.InitSectionBoundBox();
            Assert.Equal(50, a.JDdata[1].T1, 1e-9);
            Assert.Equal(78.540, a.JDdata[1].L, 1e-3);
            Assert.Equal(128.540, a.JDdata[1].HZ_S, 1e-3);
            Assert.Equal(1, a.JDdata[1].Direction);

            // Curve middle, station 50 + 39.270: centre + 50·(sin45°, -cos45°) = (85.355, 14.645).
            double x = 0, y = 0;
            Assert.True(a.GetPosAtL(50 + 39.270, ref x, ref y));
            Assert.Equal(85.355, x, 1e-3);
            Assert.Equal(14.645, y, 1e-3);

            // (90,60) lies 10 m beyond HZ along the east-going tangent, 10 m south of it:
            // station 128.540 + 10, foot (100,60). Heading east, south is the right-hand side, and
            // GetPerDistanceByXYAzi (as ctlStakeRoad and frmShowCenterLine call it) gives +10.
            double s = 0, fx = 0, fy = 0, argu = 0;
            bool inRange = false, outside = true;
            a.Projection(90, 60, 0.01, ref s, ref fx, ref fy, ref argu, ref inRange, ref outside);
            Assert.Equal(138.540, s, 1e-3);
            Assert.Equal(100, fx, 1e-6); Assert.Equal(60, fy, 1e-6);
            Assert.True(inRange);
            Assert.False(outside);
            Assert.Equal(10, Geometry.GetPerDistanceByXYAzi(fx, fy, a.GetAziAtL(s), 90, 60), 1e-6);

            // 10 m past the end: foot at the end point, argu 10, flagged outside the line.
            a.Projection(100, 110, 0.01, ref s, ref fx, ref fy, ref argu, ref inRange, ref outside);
            Assert.Equal(178.540, s, 1e-3);
            Assert.Equal(10, argu, 1e-6);
            Assert.True(outside);

            // Tangents that overlap (T 50 + 50 > 60 m between JDs) cannot be built.
            RoadAlignment bad = new RoadAlignment();
            Assert.True(bad.LoadFile(Write("b.dbl", "Name,X,Y,S,R,L1,L2\nBP,0,0,0,0,0,0\nJD1,100,0,0,50,0,0\nJD2,100,60,0,50,0,0\nEP,0,60,0,0,0,0\n")));
            Assert.False(bad.MakeJDData());
        }

        [Fact]
        public void Profile_DesignLevelOnTheVerticalCurveAndTheGrades()
        {
            // PVIs (0,100) (100,102) (200,101), R 5000 at the middle: i1 +0.02, i2 -0.01,
            // T = 5000·0.03/2 = 75, curve from 25 to 175, start level 102 - 0.02·75 = 100.5.
            string f = Write("p.txt", "S,H,i1,i2,R\n0,100,0,0,0\n100,102,0,0,5000\n200,101,0,0,0\n");
            RoadProfile p = new RoadProfile();
            Assert.True(p.LoadFile(f));
            double h = 0;
            // S 60: x 35 -> 100.5 + 0.7 - 35²/10000 = 101.0775
            Assert.True(p.GetHeightAtL(60, ref h));
            Assert.Equal(101.0775, h, 1e-9);
            // S 100 (PVI): x 75 -> 100.5 + 1.5 - 75²/10000 = 101.4375
            Assert.True(p.GetHeightAtL(100, ref h));
            Assert.Equal(101.4375, h, 1e-9);
            // S 190, straight grade: 102 - 0.01·90 = 101.1
            Assert.True(p.GetHeightAtL(190, ref h));
            Assert.Equal(101.1, h, 1e-9);

            // Stations out of order: refused and the loaded profile kept.
            Assert.False(p.LoadFile(Write("q.txt", "S,H,i1,i2,R\n0,100,0,0,0\n-50,102,0,0,0\n")));
            Assert.True(p.GetHeightAtL(60, ref h));
            Assert.Equal(101.0775, h, 1e-9);
        }

        /// <summary>
        /// frmCrossSectionSurveyStation's OK with a station and interval typed and a left width
        /// that is no number: refused, and the saved station, interval and widths stay as they were.
        /// </summary>
        [Fact]
        public void CrossSectionStation_BadWidth_KeepsTheSavedSettings()
        {
            Boxes.Run(() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ElviTor.Document).TypeHandle));
            ElviTor.MySetting m = ElviTor.Document.MySet;
            m.RoadCrossSectionSurveyStation = 100;
            m.RoadCrossSectionSurveyStationInterval = 20;
            m.RoadCrossSectionWidthLeft = 10;
            m.RoadCrossSectionWidthRight = 12;
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
            var boxes = Boxes.Run(() =>
            {
                ElviTor.frmCrossSectionSurveyStation f = ElviTor.frmCrossSectionSurveyStation.Instance;
                string[] names = { "txtSurveyStation", "txtSurveyStationInterval", "txtRoadWidthLeft", "txtRoadWidthRight" };
                string[] text = { "150", "25", "x", "15" };
                for (int i = 0; i < 4; i++)
                    ((System.Windows.Forms.Control)f.GetType().GetField(names[i], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f)).Text = text[i];
                f.GetType().GetMethod("btnOK_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
                result = f.DialogResult;
            });
            Assert.Single(boxes);
            Assert.NotEqual(System.Windows.Forms.DialogResult.OK, result);
            Assert.Equal(new double[] { 100, 20, 10, 12 }, new[] { m.RoadCrossSectionSurveyStation, m.RoadCrossSectionSurveyStationInterval, m.RoadCrossSectionWidthLeft, m.RoadCrossSectionWidthRight });
        }

        const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

        static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }

        static void Call(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, new object[] { o, EventArgs.Empty }); }

        /// <summary>Runs answer on the next shown form whose type is named type, on its thread, before Boxes closes it.</summary>
        static void Answer(string type, Action<System.Windows.Forms.Form> answer)
        {
            var w = new System.Threading.Thread(() =>
            {
                for (int i = 0; i < 10000; i++, System.Threading.Thread.Sleep(2))
                {
                    System.Windows.Forms.Form f;
                    try { f = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Cast<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms), x => x.Visible && x.GetType().Name == type); }
                    catch (InvalidOperationException) { continue; }
                    if (f == null) continue;
                    f.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => answer(f)));
                    return;
                }
            });
            w.IsBackground = true;
            w.Start();
        }

        /// <summary>
        /// ctlCenterLine: a segment row deleted, then an intersection file opened; closing still
        /// asks whether to save (the ask is closed unanswered, so the close is stopped).
        /// </summary>
        [Fact]
        public void CentreLine_SegmentDeletedThenIntersectionFileOpened_CloseStillAsksToSave()
        {
            Boxes.Run(() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ElviTor.Document).TypeHandle));
            string file = Write("jd.dbl", "ElviTor\nBP,0,0,0,0,0,0\nJD1,100,0,0,50,0,0\nEP,100,100,0,0,0,0\n");
            bool closes = true;
            int jd = 0, blocks = 0;
            Boxes.Run(() =>
            {
                ElviTor.ctlCenterLine c = new ElviTor.ctlCenterLine();
                var host = new System.Windows.Forms.Form();
                host.Controls.Add(c);
                host.Show();
                Call(c, "btnBlockMode_Click");
                var block = c.listViewBlock;
                block.Items.Add(new System.Windows.Forms.ListViewItem(new[] { "S1", "∞", "∞", "50", "右" }));
                block.Items.Add(new System.Windows.Forms.ListViewItem(new[] { "S2", "∞", "∞", "60", "右" }));
                block.Items[1].Selected = true;
                Answer("MessageBoxForm", m => m.DialogResult = System.Windows.Forms.DialogResult.Yes);
                Call(c, "DeleteBlock");
                Answer("MyFileDialog", d => { d.GetType().GetField("selectedFilePath", Any).SetValue(d, file); Call(d, "btnOK_Click"); });
                Call(c, "OpenJD");
                jd = ((System.Windows.Forms.ListView)Field(c, "listViewJD")).Items.Count;
                blocks = block.Items.Count;
                closes = c.CloseCheck();
                host.Close();
            });
            Assert.Equal(1, blocks);
            Assert.Equal(3, jd);
            Assert.False(closes);
        }

        /// <summary>frmCrossSectionPointInfo's OK with pole height 1.85 typed keeps 1.85 as the pole height.</summary>
        [Fact]
        public void CrossSectionPointInfo_FractionalPoleHeight_IsKept()
        {
            Boxes.Run(() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ElviTor.Document).TypeHandle));
            var ant = ElviTor.Document.EnvironmentSet.AntCurrent;
            double pole = ant.PoleVerticalHeight;
            string family = ElviTor.Document.SurveySet.PointFamilyName;
            int id = ElviTor.Document.SurveySet.PointID;
            double kept = 0;
            try
            {
                Boxes.Run(() =>
                {
                    ElviTor.frmCrossSectionPointInfo f = ElviTor.frmCrossSectionPointInfo.Instance;
                    ((System.Windows.Forms.Control)Field(f, "txtPointFamilyName")).Text = "K";
                    ((System.Windows.Forms.Control)Field(f, "txtPointID")).Text = "7";
                    ((System.Windows.Forms.Control)Field(f, "txtStation")).Text = "120";
                    ((System.Windows.Forms.Control)Field(f, "txtPoleHeight")).Text = "1.85";
                    Call(f, "btnOK_Click");
                    kept = ElviTor.Document.EnvironmentSet.AntCurrent.PoleVerticalHeight;
                });
            }
            finally
            {
                ant.PoleVerticalHeight = pole;
                ElviTor.Document.SurveySet.PointFamilyName = family;
                ElviTor.Document.SurveySet.PointID = id;
            }
            Assert.Equal(1.85, kept, 9);
        }

        /// <summary>frmCrossSectionSurveyStation's plus with the station box cleared: refused with a message, no fault.</summary>
        [Fact]
        public void CrossSectionStation_PlusWithStationCleared_IsRefused()
        {
            Boxes.Run(() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ElviTor.Document).TypeHandle));
            string station = null;
            var boxes = Boxes.Run(() =>
            {
                ElviTor.frmCrossSectionSurveyStation f = ElviTor.frmCrossSectionSurveyStation.Instance;
                ((System.Windows.Forms.Control)Field(f, "txtSurveyStation")).Text = "";
                ((System.Windows.Forms.Control)Field(f, "txtSurveyStationInterval")).Text = "20";
                Call(f, "btnPlus_Click");
                station = ((System.Windows.Forms.Control)Field(f, "txtSurveyStation")).Text;
            });
            Assert.Single(boxes);
            Assert.Equal("", station);
        }

        [Fact]
        public void CrossSectionPoint_CloneKeepsTheOffsetFromTheCentreLine()
        {
            CrossSectionPoint p = new CrossSectionPoint { PointName = "K1", Station = 120, DistanceOfCenter = -3.5 };
            CrossSectionPoint c = (CrossSectionPoint)p.Clone();
            Assert.Equal(-3.5, c.DistanceOfCenter);
            Assert.Equal(120, c.Station);
            Assert.Equal(0, c.CompareTo(p));
        }

        [Fact]
        public void Convertor_GridAndBackOnTheSourceEllipsoid()
        {
            // Source ellipsoid Beijing54 (entry 1), central meridian 114°: 30.5N 114.3E to grid
            // and back gives the same point, as Btox and xtoB use the same ellipsoid.
            const double D = Math.PI / 180;
            Convertor c = new Convertor();
            c.PanDatumPar.SouceEllips = 1;
            c.PanDatumPar.PPs.Lo = 114 * D;
            double h = 0, x = 0, y = 0, b = 0, l = 0;
            c.Btox(30.5 * D, 114.3 * D, ref h, ref x, ref y);
            c.xtoB(x, y, ref b, ref l);
            Assert.True(Math.Abs(b - 30.5 * D) * 6.4e6 < 1e-3, "latitude off by " + (b - 30.5 * D) * 6.4e6 + " m");
            Assert.True(Math.Abs(l - 114.3 * D) * 6.4e6 < 1e-3, "longitude off by " + (l - 114.3 * D) * 6.4e6 + " m");
        }
    }
}
