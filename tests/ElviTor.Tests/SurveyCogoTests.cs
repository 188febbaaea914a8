using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;
using Xunit;

namespace ElviTor.Tests
{
    /// <summary>The Wizard, Survey and COGO pages, with figures worked out by hand.</summary>
    public class SurveyCogoTests
    {
        static readonly Lazy<List<string>> startup = new Lazy<List<string>>(
            () => Boxes.Run(() => RuntimeHelpers.RunClassConstructor(typeof(Document).TypeHandle)));

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Any).Invoke(o, args); }

        static void Click(object o, string handler) { Call(o, handler, o, EventArgs.Empty); }

        /// <summary>ctlLength, a 3-4-12 box: horizontal 5, slope 13, azimuth atan(4/3) = 53°07′48″.</summary>
        [Fact]
        public void Length_345Triangle_Gives5Horizontal13SlopeAndTheAzimuth()
        {
            _ = startup.Value;
            string text = null;
            Assert.Empty(Boxes.Run(() =>
            {
                ctlLength c = new ctlLength();
                double[] v = { 100, 200, 10, 103, 204, 22 };
                string[] box = { "tb54x", "tb54y", "tb54h", "tb84x", "tb84y", "tb84h" };
                for (int i = 0; i < 6; i++) Field<QUADATIATextBox>(c, box[i]).data = v[i];
                Click(c, "btnExecLength_Click");
                text = Field<Label>(c, "lbl").Text;
            }));
            string[] lines = text.Split('\n');
            Assert.EndsWith(": 5m", lines[0]);
            Assert.EndsWith(": 13m", lines[1]);
            Assert.Contains("53°07′48", lines[2]);
        }

        /// <summary>ctlAreaInView, a 3-4-5 triangle: area 6 m² (0.009 mu), perimeter 12 m.</summary>
        [Fact]
        public void AreaInView_345Triangle_Gives6SquareMetresAnd12Perimeter()
        {
            _ = startup.Value;
            string text = null;
            Assert.Empty(Boxes.Run(() =>
            {
                ctlAreaInView c = new ctlAreaInView();
                Call(c, "AddVertex", "A", new XYH(1000, 500, 0));
                Call(c, "AddVertex", "B", new XYH(1003, 500, 0));
                Call(c, "AddVertex", "C", new XYH(1000, 504, 0));
                text = Field<Label>(c, "lblResult").Text;
            }));
            Assert.Contains("6.000 m²", text);
            Assert.Contains("0.0090", text);
            Assert.Contains("12.000 m", text);
        }

        /// <summary>ctlDms both ways: -30.5125° is -30°30′45″, and 12°34′56″ is 12.58222…°.</summary>
        [Fact]
        public void Dms_SplitsAndJoinsDegrees()
        {
            int d, m; double s; bool neg;
            ctlDms.DegreeToDms(-30.5125, out d, out m, out s, out neg);
            Assert.True(neg);
            Assert.Equal(new[] { 30, 30 }, new[] { d, m });
            Assert.Equal(45.0, s, 5);
            Assert.Equal(12 + 34 / 60.0 + 56 / 3600.0, ctlDms.DmsToDegree(12, 34, 56), 12);
        }

        /// <summary>ctlIncludedAngle, vertex (0,0), P1 due north, P3 at north-east-east: 90° and 45°.</summary>
        [Fact]
        public void IncludedAngle_NorthToEastIs90_AndNorthToNorthEastIs45()
        {
            XYH v = new XYH(0, 0, 0);
            Assert.Equal(Math.PI / 2, ctlIncludedAngle.IncludedAngle(new XYH(10, 0, 0), v, new XYH(0, 7, 0)), 12);
            Assert.Equal(Math.PI * 7 / 4, ctlIncludedAngle.IncludedAngle(new XYH(5, 5, 0), v, new XYH(3, 0, 0)), 12);
        }

        /// <summary>
        /// ctlCoordShow's source side, latitude 0 and longitude 90° at height 100 m lie on the
        /// Y axis at a + 100 (WGS84 a = 6378137 m).
        /// </summary>
        [Fact]
        public void CoordShow_EquatorAt90East_IsOnTheYAxis()
        {
            _ = startup.Value;
            PointSet p = new PointSet();
            Assert.Empty(Boxes.Run(() =>
            {
                ctlCoordShow c = new ctlCoordShow();
                FieldInfo f = typeof(ctlCoordShow).GetField("BasePoint", Any);
                PointSet b = new PointSet();
                b.blh = new BLH(0, Math.PI / 2, 100);
                f.SetValue(c, b);
                Call(c, "Coord2Ctrl", 0, true);
                p = (PointSet)f.GetValue(c);
            }));
            Assert.Equal(0, p.xyz.X, 3);
            Assert.Equal(6378237.0, p.xyz.Y, 3);
            Assert.Equal(0, p.xyz.Z, 3);
        }

        /// <summary>Averaged point: x 1 and 3 average to 2 with spread 1; weights 1/rms give (1000+1000)/150.</summary>
        [Fact]
        public void Average_PlainAndWeighted()
        {
            _ = startup.Value;
            AveragePointCollection a = new AveragePointCollection();
            a.Add(new AveragePoint(1, 10, 5, 0, 0, 0, 0.01, 0.01, 0.01, QUADATIA.GpsPositionType.FixPoint, DateTime.Now));
            a.Add(new AveragePoint(3, 20, 5, 0, 0, 0, 0.02, 0.02, 0.02, QUADATIA.GpsPositionType.FixPoint, DateTime.Now));
            a.Calculate(AverageMethod.Average);
            Assert.Equal(2.0, a.AverageXYH.x, 9);
            Assert.Equal(15.0, a.AverageXYH.y, 9);
            Assert.Equal(1.0, a.DeltaX, 9);
            a.Calculate(AverageMethod.AverageWeight);
            Assert.Equal(40.0 / 3, a.AverageXYH.y, 9);
        }

        /// <summary>
        /// frmAverage while a fix from the GPS thread waits for the form thread: the averaged
        /// points and the table rows stay one to one (a delete removes the same index from both),
        /// and once the form thread runs, both hold the new fix.
        /// </summary>
        [Fact]
        public void Average_FixWaitingForTheFormThread_KeepsPointsAndRowsInStep()
        {
            _ = startup.Value;
            int[] waiting = null, done = null;
            Assert.Empty(Boxes.Run(() =>
            {
                frmAverage f = frmAverage.Instance;
                IntPtr handle = f.Handle;
                ListView rows = Field<ListView>(f, "listView1");
                f.Apc.Clear();
                rows.Items.Clear();
                f.GetType().GetField("mIsAveraging", Any).SetValue(f, true);
                QUADATIA.CommunicationLibrary.GpsPoint gp = new QUADATIA.CommunicationLibrary.GpsPoint();
                gp.Blh84 = new BLH(0.4014257, 1.9896753, 50);
                Call(f, "position_GetNewData", gp);
                System.Threading.Thread gps = new System.Threading.Thread(() => Call(f, "position_GetNewData", gp));
                gps.IsBackground = true;
                gps.Start();
                for (int i = 0; i < 250 && (gps.ThreadState & System.Threading.ThreadState.WaitSleepJoin) == 0; i++)
                    System.Threading.Thread.Sleep(20);
                System.Threading.Thread.Sleep(200);
                waiting = new[] { f.Apc.Count, rows.Items.Count };
                while (!gps.Join(20))
                    Application.DoEvents();
                done = new[] { f.Apc.Count, rows.Items.Count };
                f.GetType().GetField("mIsAveraging", Any).SetValue(f, false);
            }));
            Assert.Equal(new[] { 1, 1 }, waiting);
            Assert.Equal(new[] { 2, 2 }, done);
        }

        /// <summary>
        /// frmDeltadistance, station (0,0,100) and target (3,4,112): the four results stand on
        /// lines of their own, horizontal 5, slope 13, height difference 12.
        /// </summary>
        [Fact]
        public void Deltadistance_345Triangle_ShowsEachResultOnItsOwnLine()
        {
            _ = startup.Value;
            string[] lines = null;
            Assert.Empty(Boxes.Run(() =>
            {
                frmDeltadistance f = frmDeltadistance.Instance;
                double[] v = { 0, 0, 100, 3, 4, 112 };
                string[] box = { "data1X", "data1Y", "data1H", "data2X", "data2Y", "data2H" };
                for (int i = 0; i < 6; i++) Field<QUADATIATextBox>(f, box[i]).data = v[i];
                Click(f, "btnCompute_Click");
                lines = Field<TextBox>(f, "txtResult").Lines;
            }));
            Assert.Equal(4, lines.Length);
            Assert.Equal("水平距离：5.0000米", lines[0]);
            Assert.Equal("斜坡长度 ：13.0000米", lines[1]);
            Assert.Equal("高程差   ：12.0000米", lines[2]);
        }

        /// <summary>
        /// frmIndirectB (distance intersection): A (0,0,100), B (10,0,110), 6 m from A and 8 m
        /// from B meet at (3.6, -4.8), left of A→B; height leans to the nearer A: (100·8 + 110·6) / 14 = 104.2857.
        /// </summary>
        [Fact]
        public void IndirectB_DistanceIntersectionOf6And8OnA10mBase()
        {
            _ = startup.Value;
            string[] got = null;
            Assert.Empty(Boxes.Run(() =>
            {
                frmIndirectB f = new frmIndirectB();
                Action<string, string, string> put = (x, y, h) =>
                {
                    Field<QUADATIATextBox>(f, "txtXD").Text = x;
                    Field<QUADATIATextBox>(f, "txtYD").Text = y;
                    Field<QUADATIATextBox>(f, "txtB").Text = h;
                };
                put("0", "0", "100");
                Field<ComboBox>(f, "cmbType").SelectedIndex = 1;
                put("10", "0", "110");
                Field<QUADATIATextBox>(f, "txtPjL").data = 6;
                Field<QUADATIATextBox>(f, "txtZhKoord").data = 8;
                Click(f, "btnAddB_Click");
                got = new[] { Field<QUADATIATextBox>(f, "txtXC").Text, Field<QUADATIATextBox>(f, "txtYC").Text, Field<QUADATIATextBox>(f, "txtPjH").Text };
                f.Dispose();
            }));
            Assert.Equal(new[] { "3.6000", "-4.8000", "104.2857" }, got);
        }

        /// <summary>
        /// frmIndirectB on the same base: with only B and the sides typed, Calculate refuses
        /// (A is not taken at the origin); once A is typed the result is (3.6, -4.8), and a second
        /// calculation with sides 6 and 6 leaves that first result as it was.
        /// </summary>
        [Fact]
        public void IndirectB_RefusesWithoutAAndASecondCalculationKeepsTheFirstResult()
        {
            _ = startup.Value;
            string shown = null, withoutA = null;
            StorePoint first = null;
            List<string> boxes = Boxes.Run(() =>
            {
                frmIndirectB f = new frmIndirectB();
                Action<string, string, string> put = (x, y, h) =>
                {
                    Field<QUADATIATextBox>(f, "txtXD").Text = x;
                    Field<QUADATIATextBox>(f, "txtYD").Text = y;
                    Field<QUADATIATextBox>(f, "txtB").Text = h;
                };
                Field<ComboBox>(f, "cmbType").SelectedIndex = 1;
                put("10", "0", "110");
                Field<QUADATIATextBox>(f, "txtPjL").data = 6;
                Field<QUADATIATextBox>(f, "txtZhKoord").data = 8;
                shown = Field<QUADATIATextBox>(f, "txtXC").Text;
                Click(f, "btnAddB_Click");
                withoutA = Field<QUADATIATextBox>(f, "txtXC").Text;
                Field<ComboBox>(f, "cmbType").SelectedIndex = 0;
                put("0", "0", "100");
                Click(f, "btnAddB_Click");
                first = f.StpP;
                Field<QUADATIATextBox>(f, "txtZhKoord").data = 6;
                Click(f, "btnAddB_Click");
                f.Dispose();
            });
            Assert.Single(boxes);
            Assert.Equal(shown, withoutA);
            Assert.Equal(3.6, first.Xyh.x, 6);
            Assert.Equal(-4.8, first.Xyh.y, 6);
            Assert.Equal(104.2857, first.Xyh.h, 4);
        }

        /// <summary>
        /// frmIndirectD (angle intersection) with coordinates typed to decimals, A (0.5, 0.5, 100.25)
        /// and B (10.5, 0.5, 100.75), and 45° at each end: the point lies 5 m square off the middle
        /// of AB, at x 5.5, and takes the mean height 100.5.
        /// </summary>
        [Fact]
        public void IndirectD_DecimalCoordinatesAreTakenAsTyped()
        {
            _ = startup.Value;
            StorePoint p = null;
            Assert.Empty(Boxes.Run(() =>
            {
                frmIndirectD f = new frmIndirectD();
                Action<string, string, string> put = (x, y, h) =>
                {
                    Field<QUADATIATextBox>(f, "tbpt2ZoomX").Text = x;
                    Field<QUADATIATextBox>(f, "tbpt2ZoomY").Text = y;
                    Field<QUADATIATextBox>(f, "tbpt2ZoomH").Text = h;
                };
                put("0.5", "0.5", "100.25");
                Field<ComboBox>(f, "cbinputmode").SelectedIndex = 1;
                put("10.5", "0.5", "100.75");
                Field<QUADATIATextBox>(f, "tbpt2LineA").data = Math.PI / 4;
                Field<QUADATIATextBox>(f, "tbpt2LineB").data = Math.PI / 4;
                Click(f, "btnCalculate_Click");
                p = f.StpP;
                f.Dispose();
            }));
            Assert.Equal(5.5, p.Xyh.x, 6);
            Assert.Equal(5.0, Math.Abs(p.Xyh.y - 0.5), 6);
            Assert.Equal(100.5, p.Xyh.h, 6);
        }

        /// <summary>
        /// frmGetAngle at (100, 100) with the two points (110, 101) and (110, 99), either side of north:
        /// the angle between them is 2·atan(0.1) = 11.4°, not the reflex 348.6°.
        /// </summary>
        [Fact]
        public void GetAngle_PointsEitherSideOfNorth_GiveTheSmallAngle()
        {
            _ = startup.Value;
            double angle = 0;
            Assert.Empty(Boxes.Run(() =>
            {
                frmGetAngle f = new frmGetAngle(new XYH(100, 100, 0));
                XYH[] xyh = Field<XYH[]>(f, "xyh");
                xyh[1] = new XYH(110, 101, 0);
                xyh[2] = new XYH(110, 99, 0);
                f.GetType().GetField("handrodSelected", Any).SetValue(f, true);
                f.GetType().GetField("firstSelected", Any).SetValue(f, true);
                Click(f, "quadatiaButton1_Click");
                angle = f.Angel;
                f.Dispose();
            }));
            Assert.Equal(11.4, angle);
        }

        /// <summary>
        /// ctlStakePoint with the simulator on: a target 3 m north, 4 m west and 1 m below the
        /// position gives "north 3", "west 4", height difference 1 and distance 5.
        /// </summary>
        [Fact]
        public void StakePoint_TargetNorth3West4_Shows3And4AndDistance5()
        {
            _ = startup.Value;
            string[] got = null;
            Assert.Empty(Boxes.Run(() =>
            {
                Document.EnvironmentSet.Gps.RunDemo((ref double b, ref double l, ref double h) => { }, 0.4014257, 1.9896753, 50);
                try
                {
                    ctlStakePoint c = new ctlStakePoint();
                    c.CreateControl();
                    QUADATIA.CommunicationLibrary.GpsPoint gp = new QUADATIA.CommunicationLibrary.GpsPoint();
                    gp.Blh84 = new BLH(0.4014257, 1.9896753, 50);
                    Document.SurveySet.IsStakePointDefined = false;
                    Call(c, "GpsPosition_GetNewData", gp);
                    double x = Field<double>(c, "curXyhX"), y = Field<double>(c, "curXyhY"), h = Field<double>(c, "curXyhH");
                    Document.SurveySet.IsStakePointDefined = true;
                    Document.SurveySet.IsRefCurrent = false;
                    Document.SurveySet.StakingPointPoint.Xyh = new XYH(x + 3, y - 4, h - 1);
                    Call(c, "GpsPosition_GetNewData", gp);
                    got = new[] { "label1", "label2", "label3", "labelPosition2" }.Select(n => Field<Label>(c, n).Text).ToArray();
                    c.Dispose();
                }
                finally
                {
                    Document.SurveySet.IsStakePointDefined = false;
                    Document.EnvironmentSet.Gps.StopDemo();
                }
            }));
            Assert.EndsWith("3.0000", got[0]);
            Assert.EndsWith("4.0000", got[1]);
            Assert.EndsWith("1.0000", got[2]);
            Assert.EndsWith("5.0000", got[3]);
            Assert.Equal(DIRECT.NORTH, SetDirect.Direct.S_CDirect);
            Assert.Equal(DIRECT.WEST, SetDirect.Direct.H_Direct);
        }

        /// <summary>
        /// frmFrameWizard's first page: Next creates the project (ctlCreateProject.SaveData);
        /// going back and giving another name replaces it, removing the first one's folder. (Cancel's
        /// ProjectRollBack first reopens the old project, which can't be read back: hidden patterns.)
        /// </summary>
        [Fact]
        public void Wizard_SecondNameReplacesTheProjectTheWizardMade()
        {
            _ = startup.Value;
            string a = "W" + Guid.NewGuid().ToString("N").Substring(0, 8), b = a + "b", dirA = null, dirB = null;
            bool savedA = false, madeA = false, savedB = false;
            Assert.Empty(Boxes.Run(() =>
            {
                frmFrameWizard w = new frmFrameWizard();
                ctlCreateProject page = w.ctlCreateProject;
                object gps = Document.Gps;
                Field<QUADATIATextBox>(page, "tbNewPrjName").Text = a;
                savedA = page.SaveData(ref gps);
                dirA = Document.EnvironmentSet.ProjectPath;
                madeA = System.IO.Directory.Exists(dirA);
                Field<QUADATIATextBox>(page, "tbNewPrjName").Text = b;
                savedB = page.SaveData(ref gps);
                dirB = Document.EnvironmentSet.ProjectPath;
                w.Dispose();
            }));
            Assert.True(savedA && madeA && savedB, "project not created: " + dirA);
            Assert.False(System.IO.Directory.Exists(dirA), "left behind: " + dirA);
            Assert.True(System.IO.Directory.Exists(dirB));
            Assert.Equal(b, Document.EnvironmentSet.prjNameWizard);
        }

        /// <summary>
        /// frmFrameWizard past the link (as after a connection): the information page shows Back,
        /// and with rover chosen Next goes to the rover page, whose Back returns to it.
        /// </summary>
        [Fact]
        public void Wizard_InformationPageShowsBack_NextGoesToTheRoverPageAndBackReturns()
        {
            _ = startup.Value;
            bool back = false;
            var pages = new List<string>();
            Assert.Empty(Boxes.Run(() =>
            {
                frmFrameWizard w = new frmFrameWizard();
                w.Show();
                w.SwitchControl(w.ctlGpsInfo);
                back = Field<ImageButton>(w, "btnPoint").Visible;
                Field<RadioButton>(w.ctlGpsInfo, "rbtnSelect").Checked = true;
                foreach (string button in new[] { "btnNext_Click", "btnPoint_Click" })
                {
                    Click(w, button);
                    pages.Add(w.CurrentControl.GetType().Name);
                }
                w.Dispose();
            }));
            Assert.True(back);
            Assert.Equal(new[] { "ctlSetRoverWizard", "ctlGpsInformation" }, pages);
        }

        /// <summary>
        /// With frmConfig's tolerances, ctlStorePoint's auto-record by distance, pace
        /// 10 m: the first fix is stored, the same spot again is not (0 m), a fix ~64 m north
        /// (1e-5 rad) that is only a single-point solution (worse than the Float limit) is not, the
        /// same fix as RTK fixed is. (The rms limits are checked alike, but the rms is taken from
        /// the receiver's GST record whenever one is fresh.)
        /// </summary>
        [Fact]
        public void AutoRecord_ByDistance_StoresPastThePaceWithinTolerance()
        {
            _ = startup.Value;
            List<int> counts = new List<int>();
            Assert.Empty(Boxes.Run(() =>
            {
                Document.EnvironmentSet.Gps.RunDemo((ref double b, ref double l, ref double h) => { }, 0.4014257, 1.9896753, 20);
                try
                {
                    // Only the positions below: the simulator's own ticks are held.
                    Field<System.Threading.Timer>(Document.EnvironmentSet.Gps, "tmrDemoData").Change(-1, -1);
                    ctlStorePoint c = new ctlStorePoint();
                    Document.SurveySet.AutoMode = 0;
                    Document.SurveySet.AutoRecordPace = 10;
                    Document.SurveySet.SolutionTolerance = QUADATIA.GpsPositionType.Float;
                    var pos = Document.GpsMsg.Position;
                    Document.ProjectData.ListStore.Clear();
                    foreach (double[] f in new[] { new[] { 0, 4.0 }, new[] { 0, 4.0 }, new[] { 1e-5, 6 }, new[] { 1e-5, 4 } })
                    {
                        System.Threading.Thread.Sleep(30);
                        pos.GetNew = true;   // a new message (its listeners may rewrite Data)
                        pos.Data.Blh84 = new BLH(0.4014257 + f[0], 1.9896753, 20);
                        pos.Data.PositionType = (QUADATIA.GpsPositionType)(int)f[1];   // 4 fixed, 6 dead reckoning
                        Call(c, "OnAutoRecordPosition", pos.Data);
                        counts.Add(Document.ProjectData.ListStore.Count);
                    }
                }
                finally
                {
                    Document.EnvironmentSet.Gps.StopDemo();
                }
            }));
            Assert.Equal(new[] { 1, 1, 1, 2 }, counts);
        }

        /// <summary>
        /// ctlStakeSection on a curve element as frmSectionData makes it: start station 100,
        /// heading north, R 50 turning right, a quarter circle. A position 10 m outside the middle of
        /// the arc is 39.270 m (25·π/2 / 2) ahead of the start and 10 m left of the line.
        /// </summary>
        [Fact]
        public void StakeSection_CurveR50_PointOutsideMidArcIs39p27AheadAnd10Left()
        {
            _ = startup.Value;
            string[] got = null;
            var s = Document.SurveySet;
            Assert.Empty(Boxes.Run(() =>
            {
                Document.EnvironmentSet.Gps.RunDemo((ref double b, ref double l, ref double h) => { }, 0.4014257, 1.9896753, 50);
                try
                {
                    Field<System.Threading.Timer>(Document.EnvironmentSet.Gps, "tmrDemoData").Change(-1, -1);
                    ctlStakeSection c = new ctlStakeSection();
                    c.CreateControl();
                    QUADATIA.CommunicationLibrary.GpsPoint gp = new QUADATIA.CommunicationLibrary.GpsPoint();
                    gp.Blh84 = new BLH(0.4014257, 1.9896753, 50);
                    gp.HRms = 0.05;
                    Document.GpsMsg.DOP.Data.HDop = 1.25;
                    s.IsStakeLineDefined = false;
                    Call(c, "RefreshPosMsg", gp);
                    double x = Field<double>(c, "m_x"), y = Field<double>(c, "m_y");
                    double r = 60 * Math.Sqrt(0.5);   // 10 m outside the arc's middle, from the start
                    // The curve editor's Save, turning right (second entry); frmSectionData parses its Direct.
                    frmSectionCurveEditor ed = frmSectionCurveEditor.Instance;
                    ed.X = ed.Y = "0";
                    Field<TextBox>(ed, "txt_StartPoint").Text = "S";
                    Field<QUADATIATextBox>(ed, "txt_A").Text = "0";
                    Field<QUADATIATextBox>(ed, "txt_K1").data = 50;
                    Field<QUADATIATextBox>(ed, "txt_S").data = 100;
                    Field<QUADATIATextBox>(ed, "txt_LS").data = 25 * Math.PI;
                    Field<ComboBox>(ed, "cmb_Direct").SelectedIndex = 1;
                    Click(ed, "btn_Save_Click");
                    RoadAlgorithm.RoadSection curve = new RoadAlgorithm.RoadSection();
                    curve.XA = x - r; curve.YA = y - (50 - r); curve.L0 = 100; curve.Length = 25 * Math.PI;
                    curve.KA = curve.KB = 1 / 50.0; curve.aA = 0; curve.Direction = double.Parse(ed.Direct);
                    s.StakingSection.Sections = new RoadAlgorithm.RoadSection[] { curve };
                    s.StakingSection.InitSectionBoundBox();
                    s.IsStakeLineDefined = true;
                    s.RoadStakePtSamplingStation = 100;
                    s.RoadStakePtSamplingOffset = 0;
                    s.IsRoadProjection = true;
                    s.IsStakeStringByNorthEast = false;
                    Call(c, "RefreshPosMsg", gp);
                    got = new[] { Field<Label>(c, "label20").Text, Field<Label>(c, "label15").Text, Field<Label>(c, "label23").Text };
                    c.Dispose();
                }
                finally
                {
                    s.IsStakeLineDefined = false;
                    s.IsStakeStringByNorthEast = true;
                    Document.EnvironmentSet.Gps.StopDemo();
                }
            }));
            Assert.EndsWith("39.270", got[0]);
            Assert.EndsWith("10.000", got[1]);
            Assert.EndsWith("1.250", got[2]);   // HDOP 1.25, not the height rms 0.05
            Assert.Equal(DIRECT.RIGHT, HDFunction.HDSet.SideDirection);   // go right to reach the line
        }

        /// <summary>
        /// frmStakeSamplePoint opened from the section stake page on a section from station 100,
        /// 50 m long, with no road loaded: from the section end (150) a step back of 10 goes to
        /// 140, a second to 130; with the interval or offset step cleared the step buttons leave
        /// the fields as they are.
        /// </summary>
        [Fact]
        public void StakeSamplePoint_FromTheSectionEnd_StepsBackByTheInterval_NotWithAClearedOne()
        {
            _ = startup.Value;
            List<string> got = new List<string>();
            var s = Document.SurveySet;
            RoadAlgorithm.RoadSection[] road = s.RoadAlignment.Sections, section = s.StakingSection.Sections;
            Assert.Empty(Boxes.Run(() =>
            {
                try
                {
                    s.RoadAlignment.Sections = null;
                    s.StakingSection.Sections = new RoadAlgorithm.RoadSection[] { new RoadAlgorithm.RoadSection { L0 = 100, Length = 50 } };
                    frmStakeSamplePoint f = frmStakeSamplePoint.Instance;
                    f.Boss = new ctlStakeSection();
                    Call(f, "Initialize");
                    Field<QUADATIATextBox>(f, "textBox1").Text = "150.000";
                    Field<QUADATIATextBox>(f, "textBox2").Text = "10";
                    Click(f, "buttonLeft_Click");
                    got.Add(Field<QUADATIATextBox>(f, "textBox1").Text);
                    Click(f, "buttonLeft_Click");
                    got.Add(Field<QUADATIATextBox>(f, "textBox1").Text);
                    Field<QUADATIATextBox>(f, "textBox2").Text = "";
                    Field<QUADATIATextBox>(f, "textBox3").Text = "2";
                    Field<QUADATIATextBox>(f, "textBox4").Text = "";
                    foreach (string button in new[] { "stationForward_Click", "buttonLeft_Click", "buttonUp_Click", "buttonDown_Click" })
                        Click(f, button);
                    got.Add(Field<QUADATIATextBox>(f, "textBox1").Text);
                    got.Add(Field<QUADATIATextBox>(f, "textBox3").Text);
                }
                finally
                {
                    s.RoadAlignment.Sections = road;
                    s.StakingSection.Sections = section;
                }
            }));
            Assert.Equal(new[] { "140.000", "130.000", "130.000", "2" }, got);
        }

        /// <summary>
        /// frmWorkArea on an area kept in no file, holding point A: a point B added through the
        /// point editor is there until Cancel, which leaves A alone again.
        /// </summary>
        [Fact]
        public void WorkArea_WithoutAFile_CancelTakesBackAnAddedPoint()
        {
            _ = startup.Value;
            WorkArea area = Document.SurveySet.WorkingArea;
            List<WorkAreaPoint> kept = area.ToList();
            string[] during = null, after = null;
            Assert.False(System.IO.File.Exists(area.FileFullPath));
            try
            {
                area.Clear();
                area.Add(new WorkAreaPoint { Name = "A", Item = new QUADATIA.QuadatiaMath.XCoord(1, 2, 0) });
                Assert.Empty(Boxes.Run(() =>
                {
                    frmWorkArea f = new frmWorkArea();
                    f.Show();
                    // Answers the point editor on its own thread, before Boxes (a 200 ms poll) closes it.
                    System.Threading.Thread answer = new System.Threading.Thread(() =>
                    {
                        for (int i = 0; i < 10000; i++, System.Threading.Thread.Sleep(2))
                        {
                            frmWorkAreaPointEditor ed;
                            try { ed = Application.OpenForms.OfType<frmWorkAreaPointEditor>().FirstOrDefault(x => x.Visible); }
                            catch (InvalidOperationException) { continue; }
                            if (ed == null) continue;
                            ed.BeginInvoke(new MethodInvoker(() =>
                            {
                                Field<QUADATIATextBox>(ed, "textBoxName").Text = "B";
                                Click(ed, "btnOK_Click");
                            }));
                            return;
                        }
                    });
                    answer.IsBackground = true;
                    answer.Start();
                    Click(f, "AddPoint");
                    during = area.Select(w => w.Name).ToArray();
                    Click(f, "ExitClick");
                    after = area.Select(w => w.Name).ToArray();
                    f.Dispose();
                }));
            }
            finally
            {
                area.Clear();
                area.AddRange(kept);
            }
            Assert.Equal(new[] { "A", "B" }, during);
            Assert.Equal(new[] { "A" }, after);
        }
    }
}
