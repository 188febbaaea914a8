using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using QUADATIA.CoordLib;
using QUADATIA.Data;
using QUADATIA.UI.Controls;
using Xunit;

namespace ElviTor.Tests
{
    /// <summary>The Setting tile's pages and the Parameter tile, driven through their own handlers.</summary>
    public class SettingTests : IDisposable
    {
        const double D = Math.PI / 180.0;
        static readonly Lazy<List<string>> startup = new Lazy<List<string>>(
            () => Boxes.Run(() => RuntimeHelpers.RunClassConstructor(typeof(Document).TypeHandle)));
        readonly string made;

        // The pages save the project and its point files. When another test has removed the project's
        // folder, a fresh project is made in a temp folder for this test (as ProgramTests makes one).
        public SettingTests()
        {
            _ = startup.Value;
            if (System.IO.Directory.Exists(Document.ProjectData.PosConvert.ProjectPath.Replace('\\', '/'))) return;
            made = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "elvitor-set-" + Guid.NewGuid().ToString("N"));
            string prj = System.IO.Path.Combine(made, "S1");
            Assert.Empty(Boxes.Run(() => Assert.True(Document.ProjectData.Create("S1", prj, System.IO.Path.Combine(prj, "Data") + System.IO.Path.DirectorySeparatorChar, "S1"))));
        }

        public void Dispose()
        {
            if (made != null) System.IO.Directory.Delete(made, true);
        }

        // WGS84 source (0), Beijing54 local (1), Gauss-Krueger on 114 E.
        static QUADATIADatumPar Datum()
        {
            QUADATIADatumPar d = new QUADATIADatumPar();
            d.SouceEllips = 0;
            d.LocalEllips = 1;
            d.PPs.Lo = 114 * D;
            return d;
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        static void Type(object page, string box, double value)
        {
            ((QUADATIATextBox)Field(page, box)).data = value;
        }

        /// <summary>
        /// As Boxes.Run, but a modal form of type <typeparamref name="T"/> is first read (its text boxes'
        /// text by name) and answered OK; any other modal form is recorded and closed.
        /// </summary>
        static List<string> RunAccepting<T>(Action action, Dictionary<string, string> shown, bool frame = false) where T : Form
        {
            return RunAnswering(action, f => f is T || (frame && f is frmFrame), DialogResult.OK, g =>
            {
                for (System.Type ty = g.GetType(); ty != typeof(Form); ty = ty.BaseType)
                {
                    foreach (FieldInfo fi in ty.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        if (fi.GetValue(g) is TextBox b) shown[fi.Name] = b.Text;
                    }
                }
            });
        }

        /// <summary>Runs <paramref name="onPicked"/> on a picked modal form's thread, then answers it; other modal forms are closed.</summary>
        static List<string> RunAnswering(Action action, Func<Form, bool> pick, DialogResult answer, Action<Form> onPicked)
        {
            List<string> seen = new List<string>();
            Exception error = null;
            Thread t = new Thread(() => { try { action(); } catch (Exception e) { error = e.InnerException ?? e; } });
            t.IsBackground = true;
            t.Start();
            HashSet<Form> done = new HashSet<Form>();
            DateTime end = DateTime.UtcNow.AddSeconds(60);
            while (!t.Join(200))
            {
                Assert.True(DateTime.UtcNow < end, "still running; forms: " + string.Join(" | ", seen));
                Form[] open;
                try { open = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form f in open)
                {
                    if (!f.Modal || !done.Add(f)) continue;
                    seen.Add(f.GetType().Name);
                    Form g = f;
                    if (pick(f))
                    {
                        f.Invoke(new MethodInvoker(() => { onPicked(g); g.DialogResult = answer; }));
                    }
                    else
                    {
                        try { f.BeginInvoke(new MethodInvoker(f.Close)); } catch (Exception) { }
                    }
                }
            }
            Assert.True(error == null, error == null ? "" : error.ToString());
            return seen;
        }

        static readonly QUADATIASevenPar S7 = new QUADATIASevenPar { DX = -100.1, DY = -50.2, DZ = 30.3, sWX = 1.5, sWY = -2.5, sWZ = 3.5, K = 5.5 };

        // Beijing54 plane point (114 E) of a WGS84 B/L/H: to XYZ, Bursa S7, back to B/L/H, projected.
        static double[] Bursa(double B, double L, double H)
        {
            QUADATIAEllipser w = Document.ProjectData.PosConvert.PanTemPar.pEllipser[0], b = Document.ProjectData.PosConvert.PanTemPar.pEllipser[1];
            QUADATIAProjPar pp = Datum().PPs;
            double X = 0, Y = 0, Z = 0, X2, Y2, Z2, b2 = 0, l2 = 0, h2 = 0, x = 0, y = 0;
            Coord.BtoX(w.A, w.F, B, L, H, ref X, ref Y, ref Z);
            Coord.SevenTrans(1, S7, X, Y, Z, out X2, out Y2, out Z2);
            Coord.XtoB(b.A, b.F, X2, Y2, Z2, ref b2, ref l2, ref h2);
            Coord.Btox(Coord.ProjectionEnum.GaussKruger, b.A, b.F, pp, b2, l2, ref h2, ref x, ref y, pp.North, pp.Eath);
            return new[] { x, y, h2 };
        }

        /// <summary>Three typed point pairs made from known Bursa parameters give them back, and conversions use them.</summary>
        [Fact]
        public void CalcSurveyParam_SevenParametersFromThreeTypedPairs_AreShownAppliedAndUsedByBLH2XYh()
        {
            _ = startup.Value;
            Convertor c = Document.ProjectData.PosConvert;
            QUADATIADatumPar keep = (QUADATIADatumPar)c.PanDatumPar.Clone();
            try
            {
                Func<double, double, double, double[]> target = Bursa;
                double[,] blh = { { 30.50, 114.30, 20 }, { 30.59, 114.30, 35 }, { 30.50, 114.41, 60 } };
                c.PanDatumPar = Datum();
                Dictionary<string, string> shown = new Dictionary<string, string>();
                List<string> forms = RunAccepting<frmCal7Result>(() =>
                {
                    ctl_Setting_CalcSurveyParam page = new ctl_Setting_CalcSurveyParam();
                    ((ComboBox)Field(page, "cmbMethod")).SelectedIndex = 0;   // method 1: Bursa, B/L/H input
                    for (int i = 0; i < 3; i++)
                    {
                        double[] t = target(blh[i, 0] * D, blh[i, 1] * D, blh[i, 2]);
                        Call(page, "btnAdd_Click");
                        ((TextBox)Field(page, "txtPointName")).Text = "K" + i;
                        Type(page, "txtSourceB", blh[i, 0] * D);
                        Type(page, "txtSourceL", blh[i, 1] * D);
                        Type(page, "txtSourceH", blh[i, 2]);
                        Type(page, "txtTargetX", t[0]);
                        Type(page, "txtTargetY", t[1]);
                        Type(page, "txtTargetH", t[2]);
                        Call(page, "btnSave_Click");
                    }
                    Call(page, "btnCalculate_Click");
                }, shown);
                Assert.Equal("frmCal7Result", forms.FirstOrDefault());
                // The result dialog shows each parameter in the box of its name.
                Assert.Equal(-100.1, double.Parse(shown["txeDx"]), 2);
                Assert.Equal(-50.2, double.Parse(shown["txeDy"]), 2);
                Assert.Equal(3.5, double.Parse(shown["txeRz"]), 2);
                Assert.Equal(5.5, double.Parse(shown["txeK"]), 2);
                Assert.Equal(1, c.PanDatumPar.ConvertModel);
                Assert.Equal(-2.5, c.PanDatumPar.SPs.sWY, 3);
                // A fourth point, not used in the solution, converts as the known parameters say.
                double[] e = target(30.55 * D, 114.35 * D, 40);
                double px = 0, py = 0, ph = 0;
                Document.BLH2XYh(30.55 * D, 114.35 * D, 40, ref px, ref py, ref ph);
                Assert.True(Math.Abs(px - e[0]) < 1e-3 && Math.Abs(py - e[1]) < 1e-3 && Math.Abs(ph - e[2]) < 1e-3,
                    string.Format("off by {0:F4} {1:F4} {2:F4}", px - e[0], py - e[1], ph - e[2]));
                // Calculating again with only two points checked refuses, and the applied parameters stay in use.
                forms = RunAccepting<frmCal7Result>(() =>
                {
                    ctl_Setting_CalcSurveyParam page = new ctl_Setting_CalcSurveyParam();
                    ((ComboBox)Field(page, "cmbMethod")).SelectedIndex = 0;
                    ListView rows = (ListView)Field(page, "lvPoints");
                    for (int i = 0; i < rows.Items.Count; i++) rows.Items[i].Checked = i < 2;
                    Call(page, "btnCalculate_Click");
                }, shown);
                Assert.Equal(new[] { "MessageBoxForm" }, forms);
                Assert.Equal(1, c.PanDatumPar.ConvertModel);
                Document.BLH2XYh(30.55 * D, 114.35 * D, 40, ref px, ref py, ref ph);
                Assert.True(Math.Abs(px - e[0]) < 1e-3 && Math.Abs(py - e[1]) < 1e-3, string.Format("off by {0:F4} {1:F4}", px - e[0], py - e[1]));
            }
            finally
            {
                c.PanDatumPar = keep;
            }
        }
        static readonly QUADATIAFourPar Four = new QUADATIAFourPar { DX = 12.3, DY = -45.6, T = 1e-4, K = 1.00002 };
        static readonly double[,] Blh = { { 30.50, 114.30, 20 }, { 30.59, 114.30, 35 }, { 30.50, 114.41, 60 }, { 30.55, 114.35, 40 } };

        // The local plane point the test parameters give: projection, four parameters, height less a 2.5 m anomaly.
        static double[] Plane(int i, bool four)
        {
            double x = 0, y = 0, h = Blh[i, 2];
            Document.ProjectData.PosConvert.Btox(Blh[i, 0] * D, Blh[i, 1] * D, ref h, ref x, ref y);
            if (four) Coord.xtox(Four, ref x, ref y);
            return new[] { x, y, Blh[i, 2] - 2.5 };
        }

        static void AssertConvertsPoint3()
        {
            double[] e = Plane(3, true);
            double x = 0, y = 0, h = 0;
            Document.BLH2XYh(Blh[3, 0] * D, Blh[3, 1] * D, Blh[3, 2], ref x, ref y, ref h);
            Assert.True(Math.Abs(x - e[0]) < 1e-3 && Math.Abs(y - e[1]) < 1e-3 && Math.Abs(h - e[2]) < 1e-3,
                string.Format("off by {0:F4} {1:F4} {2:F4}", x - e[0], y - e[1], h - e[2]));
        }

        /// <summary>Method 3 of the page (four parameters + fixed height fit) from plane pairs typed in, via frmCal4Result.</summary>
        [Fact]
        public void CalcSurveyParam_FourParametersAndHeightFit_AreShownInFrmCal4ResultAndUsed()
        {
            _ = startup.Value;
            Convertor c = Document.ProjectData.PosConvert;
            QUADATIADatumPar keep = (QUADATIADatumPar)c.PanDatumPar.Clone();
            try
            {
                c.PanDatumPar = Datum();
                Dictionary<string, string> shown = new Dictionary<string, string>();
                List<string> forms = RunAccepting<frmCal4Result>(() =>
                {
                    ctl_Setting_CalcSurveyParam page = new ctl_Setting_CalcSurveyParam();   // opens on method 3, plane input
                    for (int i = 0; i < 3; i++)
                    {
                        double[] s = Plane(i, false), t = Plane(i, true);
                        Call(page, "btnAdd_Click");
                        ((TextBox)Field(page, "txtPointName")).Text = "F" + i;
                        Type(page, "txtSourceB", s[0]);
                        Type(page, "txtSourceL", s[1]);
                        Type(page, "txtSourceH", Blh[i, 2]);
                        Type(page, "txtTargetX", t[0]);
                        Type(page, "txtTargetY", t[1]);
                        Type(page, "txtTargetH", t[2]);
                        Call(page, "btnSave_Click");
                    }
                    Call(page, "btnCalculate_Click");
                }, shown);
                Assert.Equal("frmCal4Result", forms.FirstOrDefault());
                Assert.Equal(12.3, double.Parse(shown["txtTx"]), 3);
                Assert.Equal(1.00002, double.Parse(shown["txtK"]), 8);
                Assert.Equal(0.0, double.Parse(shown["txtHeightRes"]), 3);
                Assert.Equal(new[] { 1, 1, 1 }, new[] { c.PanDatumPar.PaneModel, c.PanDatumPar.HeightModel, c.PanDatumPar.HFixModel });
                AssertConvertsPoint3();
            }
            finally
            {
                c.PanDatumPar = keep;
            }
        }

        /// <summary>Plane parameters (ctl_Setting_CalcPlanePara) and height fit (ctlHeightFix) from control points.</summary>
        [Fact]
        public void CalcPlanePara_AndHeightFix_FromControlPoints_AreAppliedToConversions()
        {
            _ = startup.Value;
            Convertor c = Document.ProjectData.PosConvert;
            QUADATIADatumPar keep = (QUADATIADatumPar)c.PanDatumPar.Clone();
            List<ControlPoint> added = new List<ControlPoint>();
            try
            {
                c.PanDatumPar = Datum();
                for (int i = 0; i < 3; i++)
                {
                    double[] t = Plane(i, true);
                    ControlPoint p = new ControlPoint();
                    double[] v = { t[0], t[1], t[2], Blh[i, 0] * D, Blh[i, 1] * D, Blh[i, 2] };
                    Assert.Empty(Boxes.Run(() =>   // typed in the editor: known x/y/h and measured B/L/H
                    {
                        frmControlPointEditor f = new frmControlPointEditor();
                        f.EditPoint = p;
                        f.Show();
                        ((Control)Field(f, "tbName")).Text = "C" + i;
                        string[] n = { "tbX", "tbY", "tbh", "tbB", "tbL", "tbH" };
                        for (int k = 0; k < 6; k++) ((QUADATIATextBox)Field(f, n[k])).data = v[k];
                        Call(f, "btOK_Click");
                        f.Close();
                    }));
                    Document.ProjectData.ListControl.Add(p);
                    added.Add(p);
                }
                Dictionary<string, string> shown = new Dictionary<string, string>();
                List<string> forms = RunAccepting<frmCal4ResultOnly>(() =>
                {
                    ctl_Setting_CalcPlanePara page = new ctl_Setting_CalcPlanePara();
                    Call(page, "btnRefresh_Click");
                    Call(page, "btnCalculate_Click");
                }, shown, true);   // the datum dialog's OK recomputes the point libraries before the next page
                forms.AddRange(RunAccepting<frmCalHResult>(() =>
                {
                    ctlHeightFix page = new ctlHeightFix();   // fixed difference
                    Call(page, "btnRefresh_Click");
                    Call(page, "btnCalculate_Click");
                }, shown, true));
                Assert.Equal(new[] { "frmCal4ResultOnly", "frmFrame", "frmCalHResult", "frmFrame" }, forms);
                Assert.Equal(-45.6, double.Parse(shown["txtTy"]), 3);
                Assert.Equal(2.5, double.Parse(shown["quadatiaTxtA"]), 3);
                Assert.Equal(new[] { 1, 1, 1 }, new[] { c.PanDatumPar.PaneModel, c.PanDatumPar.HeightModel, c.PanDatumPar.HFixModel });
                AssertConvertsPoint3();
            }
            finally
            {
                c.PanDatumPar = keep;
                foreach (ControlPoint p in added) Document.ProjectData.ListControl.Remove(p);
            }
        }
        static void Init(object page)
        {
            page.GetType().GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null);
        }

        /// <summary>Calibrating on a known point (RegulatePoint) from a typed measured and known plane point.</summary>
        [Fact]
        public void CheckPointParameter_CalibratesOnAKnownPoint_AndTheOffsetTakesTheMeasuredPointOntoIt()
        {
            _ = startup.Value;
            Convertor c = Document.ProjectData.PosConvert;
            QUADATIADatumPar keep = (QUADATIADatumPar)c.PanDatumPar.Clone();
            RegulatePoint old = (RegulatePoint)Document.ProjectData.Regulate.Clone();
            try
            {
                c.PanDatumPar = Datum();
                double[] s = Plane(0, false), t = { s[0] - 0.8, s[1] + 1.2, s[2] - 0.3 };
                List<string> boxes = Boxes.Run(() =>
                {
                    ctl_Setting_CheckPointParameter page = new ctl_Setting_CheckPointParameter();
                    Init(page);
                    // Measured point (local x/y/h) and the known point's x/y/h (the xyh box is checked).
                    Type(page, "ntripBand", s[0]); Type(page, "login", s[1]); Type(page, "ntripVersion", s[2]);
                    Type(page, "serverDefinition", t[0]); Type(page, "nciLoginPort", t[1]); Type(page, "FixedLat", t[2]);
                    Call(page, "LocalSatellite_Click");
                    Assert.Equal(0.8, ((QUADATIATextBox)Field(page, "lngDiff")).data, 4);
                    Assert.True(page.CloseCheck());
                });
                Assert.Empty(boxes);
                RegulatePoint r = Document.ProjectData.Regulate;
                Assert.True(r.IsUsing);
                // As the survey pages apply it: measured B/L/H less the offset, then converted.
                double x = 0, y = 0, h = 0, B = 0, L = 0, H = 0;
                Document.xyh2BLH(s[0], s[1], s[2], ref B, ref L, ref H);
                Document.BLH2XYh(B - r.Db, L - r.Dl, H - r.Dh, ref x, ref y, ref h);
                Assert.True(Math.Abs(x - t[0]) < 1e-3 && Math.Abs(y - t[1]) < 1e-3 && Math.Abs(h - t[2]) < 1e-3,
                    string.Format("off by {0:F4} {1:F4} {2:F4}", x - t[0], y - t[1], h - t[2]));
            }
            finally
            {
                c.PanDatumPar = keep;
                Document.ProjectData.Regulate = old;
            }
        }

        /// <summary>Grid shift from a known point (TruckPoint).</summary>
        [Fact]
        public void TruckPointParameter_GridShiftFromAKnownPoint_IsStoredInTheProject()
        {
            _ = startup.Value;
            TruckPoint old = (TruckPoint)Document.ProjectData.truckpt.Clone();
            try
            {
                List<string> boxes = Boxes.Run(() =>
                {
                    ctl_Setting_TruckPointParameter page = new ctl_Setting_TruckPointParameter();
                    Init(page);
                    Type(page, "txtSourceX", 3375000.5); Type(page, "txtSourceY", 530000.25); Type(page, "txtSourceH", 21);
                    Type(page, "txtTargetX", 3375000.1); Type(page, "txtTargetY", 530001.0); Type(page, "txtTargetH", 20);
                    Call(page, "btnCalculate_Click");
                    Assert.Equal(-0.75, ((QUADATIATextBox)Field(page, "txtOffsetY")).data, 6);
                    Assert.True(page.CloseCheck());
                });
                Assert.Empty(boxes);
                TruckPoint p = Document.ProjectData.truckpt;
                Assert.True(p.IsUsing);
                Assert.Equal(new[] { 0.4, -0.75, 1.0 }, new[] { Math.Round(p.Dx, 6), Math.Round(p.Dy, 6), Math.Round(p.Dh, 6) });
            }
            finally
            {
                Document.ProjectData.truckpt = old;
            }
        }
        /// <summary>A control point picked from the list as the grid shift's, or the check point's, source point is shown in the source boxes.</summary>
        [Fact]
        public void TruckAndCheckPointParameter_SourcePickedFromTheControlPointList_IsShown()
        {
            _ = startup.Value;
            ControlPoint p = new ControlPoint { PointName = "TP", Xyh = new XYH(3375000.5, 530000.25, 21) };
            Document.ProjectData.ListControl.Add(p);
            double[] shown = null, shownCheck = null;
            try
            {
                List<string> forms = RunAnswering(() =>
                {
                    ctl_Setting_TruckPointParameter page = new ctl_Setting_TruckPointParameter();
                    Init(page);
                    frmPointFromList.Instance.DefatultListSelectIndex = 1;   // the control points
                    try { Call(page, "btnSourceFromList_Click"); }
                    finally { frmPointFromList.Instance.DefatultListSelectIndex = 0; }
                    shown = new[] { "txtSourceX", "txtSourceY", "txtSourceH" }.Select(n => ((QUADATIATextBox)Field(page, n)).data).ToArray();
                }, f => f is frmPointFromList, DialogResult.OK, f => { });
                forms.AddRange(RunAnswering(() =>
                {
                    ctl_Setting_CheckPointParameter check = new ctl_Setting_CheckPointParameter();
                    Init(check);
                    frmPointFromList.Instance.DefatultListSelectIndex = 1;
                    try { Call(check, "QUADATIAButton3_Click"); }
                    finally { frmPointFromList.Instance.DefatultListSelectIndex = 0; }
                    shownCheck = new[] { "ntripBand", "login", "ntripVersion" }.Select(n => ((QUADATIATextBox)Field(check, n)).data).ToArray();
                }, f => f is frmPointFromList, DialogResult.OK, f => { }));
                Assert.Equal(new[] { "frmPointFromList", "frmPointFromList" }, forms);
                Assert.Equal(new[] { 3375000.5, 530000.25, 21 }, shown.Select(v => Math.Round(v, 4)));
                Assert.Equal(new[] { 3375000.5, 530000.25, 21 }, shownCheck.Select(v => Math.Round(v, 4)));
            }
            finally
            {
                Document.ProjectData.ListControl.Remove(p);
            }
        }
        /// <summary>
        /// Grid shift: importing a file that holds no offset keeps the offset shown, and closing the
        /// page with the offset unchanged and not in use stops its live position updates.
        /// </summary>
        [Fact]
        public void TruckPointParameter_UnreadableImportKeepsTheOffset_AndCloseStopsPositionUpdates()
        {
            _ = startup.Value;
            TruckPoint old = Document.ProjectData.truckpt;
            string bad = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".tp");
            System.IO.File.WriteAllText(bad, "not an offset");
            Document.ProjectData.truckpt = new TruckPoint { Sy = 530000.25, Ty = 530001.0, Dy = -0.75 };
            double shown = 0;
            bool closed = false, listening = true;
            try
            {
                List<string> forms = RunAnswering(() =>
                {
                    ctl_Setting_TruckPointParameter page = new ctl_Setting_TruckPointParameter();
                    Init(page);
                    Call(page, "btnParameterPage_Click");
                    Call(page, "btnImport_Click");
                    shown = ((QUADATIATextBox)Field(page, "txtOffsetY")).data;
                    closed = page.CloseCheck();
                    Delegate d = (Delegate)Field(Document.GpsMsg.Position, "getNewData");
                    listening = d != null && d.GetInvocationList().Any(h => h.Target == page);
                }, f => f is MyFileDialog, DialogResult.OK, f => { f.GetType().GetField("selectedFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, bad); Call(f, "btnOK_Click"); });
                Assert.Equal(new[] { "MyFileDialog" }, forms);
                Assert.Equal(-0.75, shown, 6);
                Assert.True(closed);
                Assert.False(listening);
            }
            finally
            {
                Document.ProjectData.truckpt = old;
                System.IO.File.Delete(bad);
            }
        }
        /// <summary>A datum typed into CoordSetCE on the survey page, kept on leaving the page, is what conversions use.</summary>
        [Fact]
        public void SurveyPage_DatumTypedIntoCoordSetCE_IsUsedByConversionsAfterLeavingThePage()
        {
            _ = startup.Value;
            Convertor c = Document.ProjectData.PosConvert;
            QUADATIADatumPar keep = (QUADATIADatumPar)c.PanDatumPar.Clone();
            try
            {
                List<string> forms = RunAnswering(() =>
                {
                    ctl_Setting_Survey page = new ctl_Setting_Survey();
                    Init(page);
                    object cs = Field(page, "coordSetCE");
                    ((ComboBox)Field(cs, "cmbLocal")).SelectedIndex = 3;   // CGCS2000
                    ((TextBox)Field(cs, "txtL0")).Text = "117";
                    ((ComboBox)Field(cs, "cmbDatum")).SelectedIndex = 2;   // three parameters
                    ((TextBox)Field(cs, "txtDX")).Text = "10";
                    ((TextBox)Field(cs, "txtDY")).Text = "-20";
                    ((TextBox)Field(cs, "txtDZ")).Text = "5";
                    Assert.True(page.CloseCheck());
                }, f => f.GetType().Name == "MessageBoxForm", DialogResult.Yes, f => { });
                Assert.Equal("MessageBoxForm", forms.FirstOrDefault());
                // WGS84 B/L/H to XYZ, shifted, back on CGCS2000, Gauss-Krueger on 117 E.
                QUADATIAEllipser w = c.PanTemPar.pEllipser[0], g = c.PanTemPar.pEllipser[3];
                QUADATIAProjPar pp = Datum().PPs;
                pp.Lo = 117 * D;
                double B = 31.2 * D, L = 117.4 * D, X = 0, Y = 0, Z = 0, b = 0, l = 0, hh = 0, ex = 0, ey = 0, x = 0, y = 0, h = 0;
                Coord.BtoX(w.A, w.F, B, L, 30, ref X, ref Y, ref Z);
                Coord.XtoB(g.A, g.F, X + 10, Y - 20, Z + 5, ref b, ref l, ref hh);
                Coord.Btox(Coord.ProjectionEnum.GaussKruger, g.A, g.F, pp, b, l, ref hh, ref ex, ref ey, pp.North, pp.Eath);
                Document.BLH2XYh(B, L, 30, ref x, ref y, ref h);
                Assert.True(Math.Abs(x - ex) < 1e-3 && Math.Abs(y - ey) < 1e-3 && Math.Abs(h - hh) < 1e-3,
                    string.Format("off by {0:F4} {1:F4} {2:F4}", x - ex, y - ey, h - hh));
            }
            finally
            {
                c.PanDatumPar = keep;
                // Write the project's datum file back as it was.
                Boxes.Run(() => { ctl_Setting_Survey page = new ctl_Setting_Survey(); Init(page); page.Save(false); });
            }
        }
        /// <summary>A Trimble .dc file loaded through Convertor.LoadTrimbleDC (DatumReader) sets the conversion.</summary>
        [Fact]
        public void LoadTrimbleDC_ReadsProjectionEllipsoidAndSevenParameters_AndConversionsUseThem()
        {
            _ = startup.Value;
            Convertor c = Document.ProjectData.PosConvert;
            QUADATIADatumPar keep = (QUADATIADatumPar)c.PanDatumPar.Clone();
            QUADATIATempPar keepT = c.PanTemPar;
            string file = System.IO.Path.GetTempFileName();
            try
            {
                Func<double[], string> cols = v => string.Concat(v.Select(d => d.ToString("G10").PadLeft(16)));
                System.IO.File.WriteAllLines(file, new[]
                {
                    "64TM3" + cols(new double[] { 0, 114, 0, 0, 500000, 0, 1, 0, 0 }),          // transverse Mercator on 114 E
                    "65TM" + cols(new double[] { 6378245, 298.3 }),                            // Beijing54
                    "49TM2" + cols(new double[] { 0, 0, 1.5 / 3600, -2.5 / 3600, 3.5 / 3600, -100.1, -50.2, 30.3, 1.0000055 }),
                });
                Assert.True(c.LoadTrimbleDC(file));
                Assert.Equal(new[] { 1, 1, 4 }, new[] { c.PanDatumPar.ConvertModel, c.PanDatumPar.LocalEllips, c.PanDatumPar.ProjModel });
                Assert.Equal(5.5, c.PanDatumPar.SPs.K, 6);
                double[] e = Bursa(30.55 * D, 114.35 * D, 40);
                double x = 0, y = 0, h = 0;
                Document.BLH2XYh(30.55 * D, 114.35 * D, 40, ref x, ref y, ref h);
                Assert.True(Math.Abs(x - e[0]) < 1e-3 && Math.Abs(y - e[1]) < 1e-3 && Math.Abs(h - e[2]) < 1e-3,
                    string.Format("off by {0:F4} {1:F4} {2:F4}", x - e[0], y - e[1], h - e[2]));
            }
            finally
            {
                c.PanDatumPar = keep;
                c.PanTemPar = keepT;
                System.IO.File.Delete(file);
            }
        }
        static T Find<T>(Control c) where T : Control
        {
            if (c is T t) return t;
            foreach (Control k in c.Controls)
            {
                T r = Find<T>(k);
                if (r != null) return r;
            }
            return null;
        }

        /// <summary>A colour set in ctlChangeColor goes into the custom scheme (ctlCustomScheme, ctlColorBlock) and is previewed on the host.</summary>
        [Fact]
        public void CustomScheme_ColourSetInCtlChangeColor_IsStoredShownAndPreviewed()
        {
            _ = startup.Value;
            Color picked = Color.FromArgb(10, 20, 30);
            Form host = null;
            ctlCustomScheme custom = null;
            List<string> forms = RunAnswering(() =>
            {
                host = new Form();
                ctlColorSchemeViewer viewer = new ctlColorSchemeViewer();
                host.Controls.Add(viewer);
                ((RadioButton)Field(viewer, "rbDiy")).Checked = true;
                custom = (ctlCustomScheme)Field(viewer, "ctlCustomScheme1");
                ListBox items = (ListBox)Field(custom, "listBoxItems");
                items.SelectedIndex = items.Items.Count - 1;                   // every entry has a colour
                items.SelectedIndex = 0;                                       // the background colour
                Call(custom, "ChangeColor");
            }, f => f is frmFrame, DialogResult.OK, f => Find<ctlChangeColor>(f).Color = picked);
            Assert.Equal(new[] { "frmFrame" }, forms);
            Assert.Equal(picked.ToArgb(), custom.csInEdit.ColorList[0].ToArgb());
            Assert.Equal(picked.ToArgb(), ((Control)Field(custom, "ccBlock")).BackColor.ToArgb());
            Assert.Equal(picked.ToArgb(), host.BackColor.ToArgb());
            Assert.NotEqual(picked.ToArgb(), ColorSchemes.CurrentScheme.ColorList[0].ToArgb());   // only previewed
        }

        /// <summary>Software settings chosen on the page are written to the environment settings when it is left.</summary>
        [Fact]
        public void SoftSetting_ChoicesAreWrittenToTheEnvironmentSettingsOnRelease()
        {
            _ = startup.Value;
            bool speed = Document.EnvironmentSet.SpeedForStart, stake = Document.EnvironmentSet.IsUpdataStakePtLib;
            try
            {
                List<string> boxes = Boxes.Run(() =>
                {
                    ctl_Parameter_SoftSetting page = new ctl_Parameter_SoftSetting();
                    Init(page);
                    ((RadioButton)Field(page, "low")).Checked = true;
                    ((CheckBox)Field(page, "cb_UpdataStakePt")).Checked = !stake;
                    page.GetType().GetMethod("Release", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null);
                });
                Assert.Empty(boxes);
                Assert.False(Document.EnvironmentSet.SpeedForStart);
                Assert.Equal(!stake, Document.EnvironmentSet.IsUpdataStakePtLib);
            }
            finally
            {
                Document.EnvironmentSet.SpeedForStart = speed;
                Document.EnvironmentSet.IsUpdataStakePtLib = stake;
            }
        }

        /// <summary>A server list file with a short line still takes the list saved from the editor.</summary>
        [Fact]
        public void ServerAddressEditor_FileWithAShortLine_IsRewrittenOnSave()
        {
            _ = startup.Value;
            string file = Document.EnvironmentSet.ApplicationPath + @"\SysData\Config\设置\固定站设置\ServerAddress.ini";
            string log = QUADATIA.QUADATIA_IO.CurrentPath + @"\Log.txt";
            byte[] keep = System.IO.File.ReadAllBytes(file), keepLog = System.IO.File.Exists(log) ? System.IO.File.ReadAllBytes(log) : null;
            try
            {
                System.IO.File.WriteAllText(file, "1:cmnet\r\n", System.Text.Encoding.Unicode);
                List<string> boxes = Boxes.Run(() =>
                {
                    frmServerAddressEditor f = new frmServerAddressEditor("cmnet", "10.1.2.3", "2101");   // the short line is logged
                    ((Control)Field(f, "txtNum")).Text = "7";
                    Call(f, "btnAdd_click");
                    Call(f, "Save");
                    f.Dispose();
                });
                Assert.Contains(":cmnet:10.1.2.3:2101", System.IO.File.ReadAllText(file, System.Text.Encoding.Unicode));
                Assert.Single(boxes);
            }
            finally
            {
                GC.Collect(); GC.WaitForPendingFinalizers();   // a reader left open by the editor would keep the file
                System.IO.File.WriteAllBytes(file, keep);
                if (keepLog == null) System.IO.File.Delete(log); else System.IO.File.WriteAllBytes(log, keepLog);
            }
        }

        /// <summary>The program log is written beside the program, and a second line is appended.</summary>
        [Fact]
        public void LogWriteLine_AppendsToTheProgramLog()
        {
            _ = startup.Value;
            string log = Document.EnvironmentSet.LogFilePath;
            Assert.NotEqual("", log);
            byte[] keep = System.IO.File.Exists(log) ? System.IO.File.ReadAllBytes(log) : null;
            try
            {
                if (keep != null) System.IO.File.Delete(log);
                Assert.True(Document.EnvironmentSet.LogWriteLine("first"));
                Assert.True(Document.EnvironmentSet.LogWrite("second"));
                Assert.Equal("first" + Environment.NewLine + "second", System.IO.File.ReadAllText(log));
            }
            finally
            {
                if (keep == null) System.IO.File.Delete(log); else System.IO.File.WriteAllBytes(log, keep);
            }
        }
    }
}
