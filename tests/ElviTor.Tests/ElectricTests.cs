using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CoordinateGeometry;
using QUADATIA.UI.Controls;
using Xunit;

namespace ElviTor.Tests
{
    /// <summary>
    /// On a line of three poles A(3000000, 500000) - B(3000300, 500400) - C(3000300, 500600):
    /// spans 500 and 200 m, azimuths 53°07'48" and 90°, so the line turns right at B by 36°52'12"
    /// (interior angle 143°07'48").
    /// </summary>
    public class ElectricTests
    {
        static readonly Lazy<List<string>> startup = new Lazy<List<string>>(
            () => Boxes.Run(() => RuntimeHelpers.RunClassConstructor(typeof(Document).TypeHandle)));

        const double Turn = 36.869897645844021; // atan(3/4) in degrees

        static void Set(Form f, string field, object value)
        {
            object box = f.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            if (value is string) ((Control)box).Text = (string)value;
            else ((QUADATIATextBox)box).data = (double)value;
        }

        /// <summary>A segment typed in frmPowerLineEditor is kept on Enter (its OK button); spans, chainage, turn and bisector.</summary>
        [Fact]
        public void PowerLine_TypedSegmentsGiveSpansChainageTurnAndBisector()
        {
            _ = startup.Value;
            PowerLine ab = new PowerLine(), bc = new PowerLine();
            DialogResult result = DialogResult.None;
            List<string> boxes = Boxes.Run(() =>
            {
                frmPowerLineEditor f = new frmPowerLineEditor(ab);
                f.Show();
                Set(f, "txtStartName", "A"); Set(f, "txtStartX", 3000000.0); Set(f, "txtStartY", 500000.0); Set(f, "txtStartH", 10.0);
                Set(f, "txtEndName", "B"); Set(f, "txtEndX", 3000300.0); Set(f, "txtEndY", 500400.0); Set(f, "txtEndH", 12.0);
                // As FormEx does for the button whose hot key is Enter.
                f.FocusedButton = f.Buttons[6];
                Assert.Equal(Keys.Return, f.Buttons[6].HotKey);
                f.Buttons[6].PerformClick();
                result = f.DialogResult;
                f.Close();
            });
            Assert.True(boxes.Count == 0, "editor showed: " + string.Join(" | ", boxes));
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("A-B", ab.Name);
            Assert.Equal(500.0, ab.Length, 6);

            // The next segment as frmPowerLineTable appends it: from the last end, S0 = last S0 + span.
            bc.QDName = ab.ZDName; bc.QDx = ab.ZDx; bc.QDy = ab.ZDy; bc.S0 = ab.S0 + ab.Length;
            bc.ZDName = "C"; bc.ZDx = 3000300; bc.ZDy = 500600;
            Assert.Equal(200.0, bc.Length, 6);
            Assert.Equal(700.0, bc.GetS(bc.ZDx, bc.ZDy), 6);

            int dir = 0; double turn = 0;
            Geometry.GetDirectionandAngel(ab.QDx, ab.QDy, ab.ZDx, ab.ZDy, bc.ZDx, bc.ZDy, ref dir, ref turn);
            Assert.Equal(Turn, turn * 180 / Math.PI, 6);

            PowerXYZ a = new PowerXYZ("A", ab.QDx, ab.QDy, 10), b = new PowerXYZ("B", ab.ZDx, ab.ZDy, 12), c = new PowerXYZ("C", bc.ZDx, bc.ZDy, 15);
            Assert.Equal(180 - Turn, frmAddBisector.Angle(a, b, c) * 180 / Math.PI, 6);
            double dx, dy;
            Assert.True(frmAddBisector.BisectorDirection(a, b, c, out dx, out dy));
            Assert.Equal(-3 / Math.Sqrt(10), dx, 9);
            Assert.Equal(1 / Math.Sqrt(10), dy, 9);

            // Point by side (frmAddPointBySide): 30 m from B at 90° clockwise of A->B; on line (frmAddPointOnLine): 50 m past B.
            double x = 0, y = 0;
            Geometry.GetSidePoint(a.X, a.Y, b.X, b.Y, b.X, b.Y, 1, Math.PI / 2, 30, ref x, ref y);
            Assert.Equal(3000300 - 24.0, x, 6);
            Assert.Equal(500400 + 18.0, y, 6);
            Geometry.GetSidePoint(a.X, a.Y, b.X, b.Y, -1, 0.0, 50, ref x, ref y);
            Assert.Equal(3000330.0, x, 6);
            Assert.Equal(500440.0, y, 6);

            // The added point goes to the store dialog (frmStorePowerPointDH); its first showing opens without a fault.
            PowerPoint pt = new PowerPoint();
            pt.Xyh.x = x; pt.Xyh.y = y; pt.Xyh.h = 13;
            boxes = Boxes.Run(() => frmStorePowerPointDH.Instance.ShowDialog(null, pt, 0));
            Assert.Single(boxes);
            Assert.Contains("frmStorePowerPointDH", boxes[0]);
        }

        /// <summary>The tower table gives the middle tower its corner; the reference line gives chainage and offset of a position.</summary>
        [Fact]
        public void PowerFrameTable_ThreeTowers_CornerAtMiddleAndOffsetsFromPosition()
        {
            _ = startup.Value;
            string[] corner = new string[3];
            List<string> boxes = Boxes.Run(() =>
            {
                PowerFramePointCollection list = Document.ProjectData.ListPowerFrame;
                list.Clear();
                double[][] xy = { new[] { 3000000.0, 500000.0 }, new[] { 3000300.0, 500400.0 }, new[] { 3000300.0, 500600.0 } };
                for (int i = 0; i < 3; i++)
                {
                    PowerFramePoint p = new PowerFramePoint();
                    p.Name = "T" + (i + 1);
                    p.x = xy[i][0];
                    p.y = xy[i][1];
                    list.Add(p);
                }
                frmPowerFrameTable f = new frmPowerFrameTable();
                f.Show();
                ListView lv = (ListView)f.GetType().GetField("lstTaskDesign", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                for (int i = 0; i < 3; i++)
                    corner[i] = lv.Items[i].SubItems[lv.Items[i].SubItems.Count - 1].Text;
                f.Close();
                list.Clear();
            });
            Assert.True(boxes.Count == 0, "table showed: " + string.Join(" | ", boxes));
            Assert.Equal("", corner[0]);
            Assert.Equal(Turn.ToString("F2"), corner[1].TrimStart('-'));
            Assert.Equal("", corner[2]);

            // As ctlTowerSurvey/ctlStorePowerPoint show it for reference line B-C and a position 10 m north of it, 50 m on.
            PowerLine bc = new PowerLine { QDName = "B", QDx = 3000300, QDy = 500400, QDh = 12, ZDName = "C", ZDx = 3000300, ZDy = 500600, S0 = 500 };
            int side = 0; double per = 0, angle = 0;
            bc.GetPerDistance(bc.QDx, bc.QDy, bc.ZDx, bc.ZDy, 3000310, 500450, ref side, ref per, ref angle);
            Assert.Equal(550.0, bc.GetS(3000310, 500450), 6);
            Assert.Equal(10.0, per, 6);
            Assert.Equal(Math.Atan(0.2), angle, 9);
            Assert.Equal(Math.Sqrt(10 * 10 + 50 * 50), bc.GetQDDistance(3000310, 500450), 6);
            Assert.Equal(3.5, bc.GetQDDeltaH(15.5), 9);

            // Tower pits (frmPowerFrameEditor) at T2 (1100, 2000) on the line from T1 (1000, 2000), A to D:
            // two-sided (square) 10 m, and double track (rectangle) 10 m across, 6 m along.
            double[] pit = new double[8];
            Geometry.GetPegLegs(2, 0, 1000, 2000, 1100, 2000, 0, 0, 10, 0, 0, 0, ref pit[0], ref pit[1], ref pit[2], ref pit[3], ref pit[4], ref pit[5], ref pit[6], ref pit[7]);
            Assert.Equal(new double[] { 1100, 1990, 1100, 2010, 1090, 2000, 1110, 2000 }, pit.Select(v => Math.Round(v, 6)));
            Geometry.GetPegLegs(2, 1, 1000, 2000, 1100, 2000, 0, 0, 10, 6, 0, 0, ref pit[0], ref pit[1], ref pit[2], ref pit[3], ref pit[4], ref pit[5], ref pit[6], ref pit[7]);
            Assert.Equal(new double[] { 1100, 1990, 1100, 2010, 1094, 2000, 1106, 2000 }, pit.Select(v => Math.Round(v, 6)));
        }

        /// <summary>Answers the next message box Yes; watches every 2 ms so the answer comes before Boxes (a 200 ms poll) closes it.</summary>
        static void SayYes()
        {
            Thread w = new Thread(() =>
            {
                for (int i = 0; i < 10000; i++, Thread.Sleep(2))
                {
                    Form f;
                    try { f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "MessageBoxForm"); }
                    catch (InvalidOperationException) { continue; }
                    if (f == null) continue;
                    f.BeginInvoke(new MethodInvoker(() => f.DialogResult = DialogResult.Yes));
                    return;
                }
            });
            w.IsBackground = true;
            w.Start();
        }

        /// <summary>
        /// Deleting the first of three poles whose last is a split tower (flagged) recomputes the
        /// remaining pole with no neighbour and removes the row; deleting the middle one likewise.
        /// </summary>
        [Fact]
        public void PowerFrameTable_DeleteBesideAFlaggedTower_RemovesTheRow()
        {
            _ = startup.Value;
            foreach (int row in new[] { 0, 1 })
            {
                List<string> names = null;
                Boxes.Run(() =>
                {
                    PowerFramePointCollection list = Document.ProjectData.ListPowerFrame;
                    list.Clear();
                    double[][] xy = { new[] { 3000000.0, 500000.0 }, new[] { 3000300.0, 500400.0 }, new[] { 3000300.0, 500600.0 } };
                    for (int i = 0; i < 3; i++)
                        list.Add(new PowerFramePoint { Name = "T" + (i + 1), x = xy[i][0], y = xy[i][1], IsTow = false, flag = i == 2 });
                    try
                    {
                        frmPowerFrameTable f = new frmPowerFrameTable();
                        f.Show();
                        ListView lv = (ListView)Member(f, "lstTaskDesign");
                        lv.SelectedIndices.Clear();
                        lv.Items[row].Selected = true;
                        SayYes();
                        Invoke(f, "imageButton4_Click", f, EventArgs.Empty);
                        names = list.Select(p => p.Name).ToList();
                        f.Close();
                    }
                    finally
                    {
                        list.Clear();
                        list.SaveFile();
                    }
                });
                Assert.Equal(row == 0 ? new[] { "T2", "T3" } : new[] { "T1", "T3" }, names);
            }
        }

        /// <summary>In the power-point editor, Cancel with an edit and Yes to "discard changes?" leaves the point as it was.</summary>
        [Fact]
        public void PowerPointEditor_CancelAndDiscard_KeepsThePoint()
        {
            _ = startup.Value;
            PowerPoint pt = new PowerPoint { PointName = "J1", PointType = PointType.PT_J, Description = "old", AntHeight = 1.8 };
            pt.Xyh.x = 3000000; pt.Xyh.y = 500000; pt.Xyh.h = 10;
            DialogResult result = DialogResult.None;
            Boxes.Run(() =>
            {
                frmPowerPointEditor f = new frmPowerPointEditor(pt);
                f.Show();
                ((Control)Member(f, "txtDescribe")).Text = "new";
                SayYes();
                Invoke(f, "btCancel_Click", f, EventArgs.Empty);
                result = f.DialogResult;
                f.Close();
            });
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("old", pt.Description);
            Assert.Equal(10.0, pt.Xyh.h, 9);
        }

        /// <summary>
        /// The power-point editor (Version 2) opened to edit a tower's pole, then a point of
        /// another category ("交叉点", the fourth of "点"): it shows that point's own category,
        /// item and name.
        /// </summary>
        [Fact]
        public void StorePowerPointBH_EditAfterAnotherCategory_ShowsThePointsOwnItem()
        {
            _ = startup.Value;
            PowerPoint a = new PowerPoint { PointName = "G1", PtType_BH = PointType_Baihe.PT_Poling, EldelorItem = EldelorV1v2.GetEldelorItem(0, 1) };
            PowerPoint b = new PowerPoint { PointName = "X5", PtType_BH = PointType_Baihe.PT_Point, EldelorItem = EldelorV1v2.GetEldelorItem(1, 3) };
            object[] shown = null;
            Boxes.Run(() =>
            {
                frmStorePowerPointBH f = frmStorePowerPointBH.Instance;
                f.ShowDialog(null, a, true);
                EventHandler look = (s, e) => { if (f.Visible) f.BeginInvoke(new MethodInvoker(() =>
                {
                    shown = new object[] { ((ComboBox)Member(f, "cbItemType")).SelectedIndex, ((ComboBox)Member(f, "cbItemName")).SelectedIndex, ((Control)Member(f, "nbName")).Text };
                    Invoke(f, "btCancel_Click", f, EventArgs.Empty);
                })); };
                f.VisibleChanged += look;
                try
                {
                    f.ShowDialog(null, b, true);
                }
                finally
                {
                    f.VisibleChanged -= look;
                }
            });
            Assert.Equal(new object[] { 1, 3, "X5" }, shown);
        }

        /// <summary>The tower-stake map of two towers 40 m apart, centred between them, draws the span between them.</summary>
        [Fact]
        public void PowerStake_TwoTowers_DrawsTheSpanBetweenThem()
        {
            _ = startup.Value;
            int middle = 0;
            Boxes.Run(() =>
            {
                PowerFramePointCollection list = Document.ProjectData.ListPowerFrame;
                list.Clear();
                list.Add(new PowerFramePoint { Name = "T1", x = 3000000, y = 500000 });
                list.Add(new PowerFramePoint { Name = "T2", x = 3000040, y = 500000 });
                try
                {
                    ctlPowerStake c = new ctlPowerStake();
                    Invoke(c, "Initialize");
                    var view = new QUADATIA.Data.ScreenPointConvertor(200, 200) { CenterX = 3000020, CenterY = 500000, Scale = 2 };
                    using (var bmp = new System.Drawing.Bitmap(200, 200))
                    using (var g = System.Drawing.Graphics.FromImage(bmp))
                    {
                        g.Clear(System.Drawing.Color.White);
                        c.Draw(g, view);
                        middle = bmp.GetPixel(100, 100).ToArgb();
                    }
                    Invoke(c, "Release");
                }
                finally
                {
                    list.Clear();
                    Document.MySet.StakingPeg = null;
                }
            });
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), middle);
        }

        /// <summary>
        /// The tower-stake leg list of a pole and a tower, both with a split angle: the pole offers its
        /// four legs, the only ones it has, and the tower's extra leg 5 runs from the tower to its
        /// first extra pit.
        /// </summary>
        [Fact]
        public void PowerStake_SplitAngle_ExtraLegsOnlyForATower()
        {
            _ = startup.Value;
            int poleLegs = 0, towerLegs = 0;
            double[] leg = null;
            Boxes.Run(() =>
            {
                PowerFramePointCollection list = Document.ProjectData.ListPowerFrame;
                list.Clear();
                list.Add(new PowerFramePoint { Name = "P1", x = 3000000, y = 500000, IsTow = false, IsTaskPointValid = true, AngleForSplit = 0.2 });
                PowerFramePoint tower = new PowerFramePoint { Name = "T1", x = 3000040, y = 500000, IsTow = true, IsTaskPointValid = true, AngleForSplit = 0.2 };
                tower.AddTaskPoints[0] = new QUADATIA.Data.XYH(3000045, 500003, 12);
                list.Add(tower);
                try
                {
                    ctlPowerStake c = new ctlPowerStake();
                    Invoke(c, "Initialize");
                    ComboBox peg = (ComboBox)Member(c, "cmbPeg"), legs = (ComboBox)Member(c, "cmbLeg");
                    peg.SelectedIndex = 0;
                    poleLegs = legs.Items.Count;
                    peg.SelectedIndex = 1;
                    towerLegs = legs.Items.Count;
                    legs.SelectedIndex = 4;
                    PowerLine l = Document.MySet.ReferencePegLeg;
                    leg = new[] { l.QDx, l.QDy, l.ZDx, l.ZDy };
                    Invoke(c, "Release");
                }
                finally
                {
                    list.Clear();
                    Document.MySet.StakingPeg = null;
                    Document.MySet.IsRefLegSelected = false;
                }
            });
            Assert.Equal(4, poleLegs);
            Assert.Equal(12, towerLegs);
            Assert.Equal(new double[] { 3000040, 500000, 3000045, 500003 }, leg);
        }

        /// <summary>
        /// ctlTowerSurvey with no tower left in the peg list: the staking peg is cleared, and
        /// "point on line" asks for a peg instead of taking the point.
        /// </summary>
        [Fact]
        public void TowerSurvey_NoPegSelected_PegClearedAndPointOnLineAsksForOne()
        {
            _ = startup.Value;
            List<string> boxes = Boxes.Run(() =>
            {
                PowerFramePointCollection list = Document.ProjectData.ListPowerFrame;
                list.Clear();
                list.Add(new PowerFramePoint { Name = "T1", IsTow = true, x = 3000000, y = 500000 });
                Document.MySet.StakingPeg = null;
                frmAddPointOnLine add = frmAddPointOnLine.Instance;
                EventHandler ok = (s, e) => { if (add.Visible) add.BeginInvoke(new MethodInvoker(() => add.DialogResult = DialogResult.OK)); };
                add.VisibleChanged += ok;
                try
                {
                    ctlTowerSurvey c = new ctlTowerSurvey();
                    Invoke(c, "Initialize");
                    ComboBox peg = (ComboBox)Member(c, "cmbPeg");
                    Assert.Equal(0, peg.SelectedIndex);
                    peg.SelectedIndex = -1;
                    Assert.Null(Document.MySet.StakingPeg);
                    Invoke(c, "btnAddPointOnLine_Click", c, EventArgs.Empty);
                }
                finally
                {
                    add.VisibleChanged -= ok;
                    list.Clear();
                    Document.MySet.StakingPeg = null;
                }
            });
            Assert.Single(boxes);
            Assert.DoesNotContain("frmAddPointOnLine", boxes[0]);
        }

        /// <summary>
        /// frmPowerFrameEditor on a pole 100 m between two poles: the pole panel's compute button
        /// lists its pits, and OK then takes the point.
        /// </summary>
        [Fact]
        public void PowerFrameEditor_PolePanelCompute_ListsThePitsAndOkTakesThePoint()
        {
            _ = startup.Value;
            int rows = -1;
            DialogResult result = DialogResult.None;
            List<string> boxes = Boxes.Run(() =>
            {
                PowerFramePointCollection list = Document.ProjectData.ListPowerFrame;
                list.Clear();
                PowerFramePoint a = new PowerFramePoint { Name = "P1", IsTow = false, x = 1000, y = 2000 };
                PowerFramePoint b = new PowerFramePoint { Name = "P2", IsTow = false, x = 1100, y = 2000, LeftWidth = 2, RightWidth = 2 };
                PowerFramePoint c = new PowerFramePoint { Name = "P3", IsTow = false, x = 1200, y = 2000 };
                list.Add(a); list.Add(b); list.Add(c);
                try
                {
                    frmPowerFrameEditor f = new frmPowerFrameEditor(a, b, c);
                    f.Show();
                    Invoke(f, "ibPullPoint_Click", f, EventArgs.Empty);
                    ((QUADATIAButton)Member(f, "btComputeTask")).PerformClick(f, EventArgs.Empty);
                    rows = ((ListView)Member(f, "lvPoints")).Items.Count;
                    Invoke(f, "btok_Click", f, EventArgs.Empty);
                    result = f.DialogResult;
                    f.Close();
                }
                finally
                {
                    list.Clear();
                }
            });
            Assert.True(boxes.Count == 0, "editor showed: " + string.Join(" | ", boxes));
            Assert.Equal(4, rows);
            Assert.Equal(DialogResult.OK, result);
        }

        /// <summary>
        /// ctlTowerSurvey and ctlPowerStake repainted with a reference point set: each paints with
        /// its own brush, the one Release disposes, instead of leaving new brushes behind on every
        /// paint.
        /// </summary>
        [Fact]
        public void TowerSurveyAndPowerStake_RepaintWithReferencePoint_KeepTheirOwnBrush()
        {
            _ = startup.Value;
            object before = null, after = null, stakeBefore = null, stakeAfter = null;
            PowerXYZ keep = Document.MySet.RefPoint;
            Boxes.Run(() =>
            {
                Document.MySet.RefPoint = new PowerXYZ("R", 3000000, 500000, 10);
                Document.MySet.IsRefPointAssigned = true;
                try
                {
                    ctlTowerSurvey c = new ctlTowerSurvey();
                    Invoke(c, "Initialize");
                    before = Member(c, "blackBrush");
                    var view = new QUADATIA.Data.ScreenPointConvertor(200, 200) { CenterX = 3000000, CenterY = 500000, Scale = 2 };
                    using (var bmp = new System.Drawing.Bitmap(200, 200))
                    using (var g = System.Drawing.Graphics.FromImage(bmp))
                    {
                        c.Draw(g, view);
                        c.Draw(g, view);
                    }
                    after = Member(c, "blackBrush");
                    Invoke(c, "Release");
                    ctlPowerStake s = new ctlPowerStake();
                    Invoke(s, "Initialize");
                    stakeBefore = Member(s, "textBrush");
                    using (var bmp = new System.Drawing.Bitmap(200, 200))
                    using (var g = System.Drawing.Graphics.FromImage(bmp))
                    {
                        s.Draw(g, view);
                    }
                    stakeAfter = Member(s, "textBrush");
                    Invoke(s, "Release");
                }
                finally
                {
                    Document.MySet.IsRefPointAssigned = false;
                    Document.MySet.RefPoint = keep;
                }
            });
            Assert.Same(before, after);
            Assert.Same(stakeBefore, stakeAfter);
        }

        static object Member(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Invoke(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// ctlTowerSurvey's Store with pole height 1.8 m set and 1.5 m typed in the store editor:
        /// the point is 0.3 m higher than shown, and so is its stored height difference to the reference line.
        /// </summary>
        [Fact]
        public void TowerSurvey_Store_HeightDifferenceFollowsThePoleHeightTyped()
        {
            _ = startup.Value;
            double shown = 0, stored = double.NaN;
            Boxes.Run(() =>
            {
                var gps = Document.EnvironmentSet.Gps;
                gps.RunDemo((ref double b, ref double l, ref double h) => { }, 0.4014257, 1.9896753, 20);
                try
                {
                    ((System.Threading.Timer)Member(gps, "tmrDemoData")).Change(-1, -1);
                    var data = Document.GpsMsg.Position.Data;
                    data.Blh84 = new QUADATIA.Data.BLH(0.4014257, 1.9896753, 20);
                    data.PositionType = QUADATIA.GpsPositionType.Fixed;
                    data.XRms = data.YRms = data.HRms = 0.01;
                    Document.EnvironmentSet.AntCurrent.PoleVerticalHeight = 1.8;
                    PowerFramePoint t = new PowerFramePoint { Name = "T9", IsTow = true, IsTaskPointValid = true };
                    Document.ProjectData.ListPowerFrame.Clear();
                    Document.ProjectData.ListPowerFrame.Add(t);
                    Document.MySet.ReferencePowerLine = new PowerLine { QDName = "T8", QDh = 48.5 };
                    Document.MySet.IsRefLineSelected = true;
                    ctlTowerSurvey c = new ctlTowerSurvey();
                    Invoke(c, "Initialize");
                    Invoke(c, "ShowPosition", data);
                    shown = (double)Member(c, "deltaH");
                    frmStorePointEditor ed = frmStorePointEditor.Instance;
                    EventHandler type = (s, e) => { if (ed.Visible) ed.BeginInvoke(new MethodInvoker(() =>
                        { ((QUADATIATextBox)Member(ed, "TxtAntHeightInput")).data = 1.5; Invoke(ed, "btnOK_Click", ed, EventArgs.Empty); })); };
                    ed.VisibleChanged += type;
                    Invoke(c, "btnStore_Click", c, EventArgs.Empty);
                    ed.VisibleChanged -= type;
                    stored = Document.ProjectData.listStoreTSP[Document.ProjectData.listStoreTSP.Count - 1].DeltaH;
                }
                finally
                {
                    Document.MySet.IsRefLineSelected = false;
                    Document.ProjectData.ListPowerFrame.Clear();
                    gps.StopDemo();
                }
            });
            Assert.Equal(shown + 0.3, stored, 6);
        }
    }
}
