/*
 * Computes a point as the intersection of the plan line through pta and ptb with the plan line
 * through ptc and ptd, and lets the user store it in the project. A combo box picks which of the
 * four input points the X, Y and H boxes edit. Its change handler saves the boxes into the
 * previously edited point before loading the newly picked one, with SelectInx recording which
 * point the boxes belong to. Input coordinates can also come from the GPS receiver, a point list
 * or a graphic pick. button6_Click finds the intersection and its height, and button16_Click then
 * saves that result through the store editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using QUADATIA.Win32;
using QUADATIA.Data;
using CoordinateGeometry;

namespace ElviTor
{
    /// <summary>
    /// 四点法交会点计算窗体
    /// </summary>
    public class frmIndirectA : FormEx
    {
        /// <summary>
        /// Index (0 to 3, for pta to ptd) of the point whose values the X, Y and H boxes currently
        /// hold. It trails comboBox1.SelectedIndex until comboBox1_SelectedIndexChanged has saved
        /// the boxes into that point.
        /// </summary>
        private int SelectInx;
        /// <summary>
        /// Input points: pta and ptb define the first line, ptc and ptd the second. A point counts
        /// as entered only when its PointName matches the resource string that the reading code
        /// checks, so the name works as a set flag as well as a label.
        /// </summary>
        private StorePoint pta = new StorePoint();
        private StorePoint ptb = new StorePoint();
        private StorePoint ptc = new StorePoint();
        private StorePoint ptd= new StorePoint();
        /// <summary>
        /// Result of the last successful intersection. It is exposed through StpP and replaced by a
        /// new StorePoint after each save.
        /// </summary>
        private StorePoint point = new StorePoint();

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private PictureBox pictureBox1;
        private Label label8;
        private Label label9;
        private ComboBox comboBox1;
        private QUADATIATextBox textX;
        private QUADATIAButton button15;
        private QUADATIAButton button10;
        private QUADATIAButton button13;
        private QUADATIAButton button14;
        private QUADATIAButton button7;
        private QUADATIAButton button9;
        private QUADATIAButton button5;
        private QUADATIAButton button6;
        private QUADATIAButton button16;
        private QUADATIATextBox label44;
        private QUADATIATextBox textH;
        private QUADATIATextBox label33;
        private QUADATIATextBox label22;
        private QUADATIATextBox textY;
        private QUADATIAButton button1;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public frmIndirectA()
        {
            InitializeComponent();
            // Setting the index raises comboBox1_SelectedIndexChanged while SelectInx still holds
            // its default 0. So pta is first written from the boxes and named, and then the boxes
            // are refilled for index 0.
            comboBox1.SelectedIndex = 0;
            // Keeps the boxes tied to pta, matching the selection just made.
            SelectInx = 0;
            textX.InputType = InputType.LatLon_Point;
            textY.InputType = InputType.LatLon_Point;
            textH.InputType = InputType.LatLon_Point;

            label8.Text = Properties.Resources.StorePointSolution_Predict;
        }

        /// <summary>
        /// 计算结果点
        /// </summary>
        public StorePoint StpP
        { get { return point; } set { point = value; } }

        #region 控件事件
        /// <summary>
        /// Buttons 15, 14, 13 and 10 only move the combo selection to 0, 1, 2 and 3. All saving and
        /// loading of box values happens in comboBox1_SelectedIndexChanged.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            comboBox1.SelectedIndex = 0;
        }

        private void button14_Click(object sender, EventArgs e)
        {
            comboBox1.SelectedIndex = 1;
        }

        private void button13_Click(object sender, EventArgs e)
        {
            comboBox1.SelectedIndex = 2;
        }

        private void button10_Click(object sender, EventArgs e)
        {
            comboBox1.SelectedIndex = 3;
        }

        /// <summary>
        /// Swaps the box contents between input points in two steps: save the boxes into the old
        /// point, then load the new point into the boxes.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the old SelectInx on purpose. Updating it first would write the typed values
            // into the newly selected point and lose the edits of the previous one.
            switch (SelectInx)
            {
                case 0:
                    pta.Xyh.x = textX.data;
                    pta.Xyh.y = textY.data;
                    pta.Xyh.h = textH.data;
                    // Naming the point marks it as entered for the name checks below and in
                    // button6_Click.
                    pta.PointName = Properties.Resources.line9;
                    break;
                case 1:
                    ptb.Xyh.x = textX.data;
                    ptb.Xyh.y = textY.data;
                    ptb.Xyh.h = textH.data;
                    ptb.PointName = Properties.Resources.line20;
                    break;
                case 2:
                    ptc.Xyh.x = textX.data;
                    ptc.Xyh.y = textY.data;
                    ptc.Xyh.h = textH.data;
                    ptc.PointName = Properties.Resources.line21;
                    break;
                case 3:
                    ptd.Xyh.x = textX.data;
                    ptd.Xyh.y = textY.data;
                    ptd.Xyh.h = textH.data;
                    ptd.PointName = Properties.Resources.line22;
                    break;
                default:
                    break;
            }

            // Only after the save is the new selection recorded, so the next change saves into
            // this point.
            SelectInx = comboBox1.SelectedIndex;
            switch (SelectInx)
            {
                // Stored coordinates are shown with three decimals when the point's name equals
                // the resource string tested for that index. Otherwise the boxes get placeholder
                // resource texts.
                case 0:
                    if ((pta.PointName != null) && pta.PointName.Equals(Properties.Resources.line9))
                    {
                        textX.Text = pta.Xyh.x.ToString(@"0.000");
                        textY.Text = pta.Xyh.y.ToString(@"0.000");
                        textH.Text = pta.Xyh.h.ToString(@"0.000");
                    }
                    else
                    {
                        textX.Text = Properties.Resources.line14;
                        textY.Text = Properties.Resources.line15;
                        textH.Text = Properties.Resources.line16;
                    }
                    break;
                case 1:
                    if ((ptb.PointName != null) && ptb.PointName.Equals(Properties.Resources.line17))
                    {
                        textX.Text = ptb.Xyh.x.ToString(@"0.000");
                        textY.Text = ptb.Xyh.y.ToString(@"0.000");
                        textH.Text = ptb.Xyh.h.ToString(@"0.000");
                    }
                    else
                    {
                        textX.Text = Properties.Resources.line18;
                        textY.Text = Properties.Resources.line19;
                        textH.Text = Properties.Resources.line20;
                    }
                    break;
                case 2:
                    if ((ptc.PointName != null) && ptc.PointName.Equals(Properties.Resources.line21))
                    {
                        textX.Text = ptc.Xyh.x.ToString(@"0.000");
                        textY.Text = ptc.Xyh.y.ToString(@"0.000");
                        textH.Text = ptc.Xyh.h.ToString(@"0.000");
                    }
                    else
                    {
                        textX.Text = Properties.Resources.line22;
                        textY.Text = Properties.Resources.line23;
                        textH.Text = Properties.Resources.line24;
                    }
                    break;
                case 3:
                    if ((ptd.PointName != null) && ptd.PointName.Equals(Properties.Resources.line25))
                    {
                        textX.Text = ptd.Xyh.x.ToString(@"0.000");
                        textY.Text = ptd.Xyh.y.ToString(@"0.000");
                        textH.Text = ptd.Xyh.h.ToString(@"0.000");
                    }
                    else
                    {
                        textX.Text = Properties.Resources.line26;
                        textY.Text = Properties.Resources.line27;
                        textH.Text = Properties.Resources.line28;
                    }
                    break;
                default: break;
            }

        }

        /// <summary>
        /// Captures the current GPS position into the selected input point and shows its plane
        /// coordinates.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // A position is taken only from a connected receiver or in demo mode. Otherwise a
            // message is shown and no point changes.
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                // With no combo selection (index -1) no case matches and nothing is captured.
                int i = comboBox1.SelectedIndex;
                switch (i)
                {
                    case 0:
                        // Corrections run in a fixed order. First the antenna height and the
                        // project Regulate offsets are removed in geodetic coordinates, then the
                        // result is converted to plane coordinates, then the truckpt offsets are
                        // removed there. Example: H 52.300 with AntH 1.800 and Regulate.Dh 0.500
                        // becomes 50.000 before conversion.
                        pta.Blh84 = Document.GpsMsg.Position.Data.Blh84;
                        pta.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                        pta.Blh84.B -= Document.ProjectData.Regulate.Db;
                        pta.Blh84.L -= Document.ProjectData.Regulate.Dl;
                        pta.Blh84.H -= Document.ProjectData.Regulate.Dh;
                        // BLH2XYh fills Xyh from the corrected Blh84, so the plane offsets below
                        // must come after it.
                        Document.BLH2XYh(pta.Blh84, ref pta.Xyh);
                        pta.Xyh.x -= Document.ProjectData.truckpt.Dx;
                        pta.Xyh.y -= Document.ProjectData.truckpt.Dy;
                        pta.Xyh.h -= Document.ProjectData.truckpt.Dh;

                        pta.PointName = Properties.Resources.line29;
                        textX.Text = pta.Xyh.x.ToString(@"0.000");
                        textY.Text = pta.Xyh.y.ToString(@"0.000");
                        textH.Text = pta.Xyh.h.ToString(@"0.000");
                        break;
                    case 1:
                        ptb.Blh84 = Document.GpsMsg.Position.Data.Blh84;
                        ptb.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                        ptb.Blh84.B -= Document.ProjectData.Regulate.Db;
                        ptb.Blh84.L -= Document.ProjectData.Regulate.Dl;
                        ptb.Blh84.H -= Document.ProjectData.Regulate.Dh;
                        Document.BLH2XYh(ptb.Blh84, ref ptb.Xyh);
                        ptb.Xyh.x -= Document.ProjectData.truckpt.Dx;
                        ptb.Xyh.y -= Document.ProjectData.truckpt.Dy;
                        ptb.Xyh.h -= Document.ProjectData.truckpt.Dh;

                        ptb.PointName = Properties.Resources.line34;
                        textX.Text = ptb.Xyh.x.ToString(@"0.000");
                        textY.Text = ptb.Xyh.y.ToString(@"0.000");
                        textH.Text = ptb.Xyh.h.ToString(@"0.000");
                        break;
                    case 2:
                        ptc.Blh84 = Document.GpsMsg.Position.Data.Blh84;
                        ptc.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                        ptc.Blh84.B -= Document.ProjectData.Regulate.Db;
                        ptc.Blh84.L -= Document.ProjectData.Regulate.Dl;
                        ptc.Blh84.H -= Document.ProjectData.Regulate.Dh;
                        Document.BLH2XYh(ptc.Blh84, ref ptc.Xyh);
                        ptc.Xyh.x -= Document.ProjectData.truckpt.Dx;
                        ptc.Xyh.y -= Document.ProjectData.truckpt.Dy;
                        ptc.Xyh.h -= Document.ProjectData.truckpt.Dh;

                        ptc.PointName = Properties.Resources.line39;
                        textX.Text = ptc.Xyh.x.ToString(@"0.000");
                        textY.Text = ptc.Xyh.y.ToString(@"0.000");
                        textH.Text = ptc.Xyh.h.ToString(@"0.000");
                        break;
                    case 3:
                        ptd.Blh84 = Document.GpsMsg.Position.Data.Blh84;
                        ptd.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                        ptd.Blh84.B -= Document.ProjectData.Regulate.Db;
                        ptd.Blh84.L -= Document.ProjectData.Regulate.Dl;
                        ptd.Blh84.H -= Document.ProjectData.Regulate.Dh;
                        Document.BLH2XYh(ptd.Blh84, ref ptd.Xyh);
                        ptd.Xyh.x -= Document.ProjectData.truckpt.Dx;
                        ptd.Xyh.y -= Document.ProjectData.truckpt.Dy;
                        ptd.Xyh.h -= Document.ProjectData.truckpt.Dh;

                        ptd.PointName = Properties.Resources.line44;
                        textX.Text = ptd.Xyh.x.ToString(@"0.000");
                        textY.Text = ptd.Xyh.y.ToString(@"0.000");
                        textH.Text = ptd.Xyh.h.ToString(@"0.000");
                        break;

                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.message75);
            }
        }
        
        /// <summary>
        /// Fills the selected input point from a point picked in the list dialog.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            // The list dialog is a shared instance, so the flag is set before every show.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                int i = comboBox1.SelectedIndex;
                switch (i)
                {
                    case 0:
                        // Only the plane coordinates are taken from the returned point; Blh84 of
                        // the input point keeps its previous value. Cancelling the dialog leaves
                        // everything unchanged.
                        pta.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                        pta.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                        pta.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                        pta.PointName = Properties.Resources.line49;
                        textX.Text = pta.Xyh.x.ToString("0.000");
                        textY.Text = pta.Xyh.y.ToString("0.000");
                        textH.Text = pta.Xyh.h.ToString("0.000");
                        break;
                    case 1:
                        ptb.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                        ptb.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                        ptb.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                        ptb.PointName = Properties.Resources.line54;
                        textX.Text = ptb.Xyh.x.ToString("0.000");
                        textY.Text = ptb.Xyh.y.ToString("0.000");
                        textH.Text = ptb.Xyh.h.ToString("0.000");
                        break;
                    case 2:
                        ptc.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                        ptc.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                        ptc.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                        ptc.PointName = Properties.Resources.line59;
                        textX.Text = ptc.Xyh.x.ToString("0.000");
                        textY.Text = ptc.Xyh.y.ToString("0.000");
                        textH.Text = ptc.Xyh.h.ToString("0.000");
                        break;
                    case 3:
                        ptd.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                        ptd.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                        ptd.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                        ptd.PointName = Properties.Resources.line64;
                        textX.Text = ptd.Xyh.x.ToString("0.000");
                        textY.Text = ptd.Xyh.y.ToString("0.000");
                        textH.Text = ptd.Xyh.h.ToString("0.000");
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Same as button9_Click, but the point comes from the graphic pick dialog's SelectPt.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                int i = comboBox1.SelectedIndex;
                switch (i)
                {
                    case 0:
                        pta.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                        pta.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                        pta.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                        pta.PointName = Properties.Resources.line69;
                        textX.Text = pta.Xyh.x.ToString("0.000");
                        textY.Text = pta.Xyh.y.ToString("0.000");
                        textH.Text = pta.Xyh.h.ToString("0.000");
                        break;
                    case 1:
                        ptb.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                        ptb.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                        ptb.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                        ptb.PointName = Properties.Resources.line74;
                        textX.Text = ptb.Xyh.x.ToString("0.000");
                        textY.Text = ptb.Xyh.y.ToString("0.000");
                        textH.Text = ptb.Xyh.h.ToString("0.000");
                        break;
                    case 2:
                        ptc.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                        ptc.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                        ptc.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                        ptc.PointName = Properties.Resources.line79;
                        textX.Text = ptc.Xyh.x.ToString("0.000");
                        textY.Text = ptc.Xyh.y.ToString("0.000");
                        textH.Text = ptc.Xyh.h.ToString("0.000");
                        break;
                    case 3:
                        ptd.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                        ptd.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                        ptd.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                        ptd.PointName = Properties.Resources.line84;
                        textX.Text = ptd.Xyh.x.ToString("0.000");
                        textY.Text = ptd.Xyh.y.ToString("0.000");
                        textH.Text = ptd.Xyh.h.ToString("0.000");
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Calculates the intersection point and its height from the four input points, and enables
        /// saving when a result is found.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // The boxes are saved into the selected point first. Values typed for the current
            // point therefore count without switching the combo box.
            int i = comboBox1.SelectedIndex;
            switch (i)
            {
                case 0:
                    pta.Xyh.x = textX.data;
                    pta.Xyh.y = textY.data;
                    pta.Xyh.h = textH.data;
                    pta.PointName = Properties.Resources.line89;
                    break;
                case 1:
                    ptb.Xyh.x = textX.data;
                    ptb.Xyh.y = textY.data;
                    ptb.Xyh.h = textH.data;
                    ptb.PointName = Properties.Resources.line105;
                    break;
                case 2:
                    ptc.Xyh.x = textX.data;
                    ptc.Xyh.y = textY.data;
                    ptc.Xyh.h = textH.data;
                    ptc.PointName = Properties.Resources.line121;
                    break;
                case 3:
                    ptd.Xyh.x = textX.data;
                    ptd.Xyh.y = textY.data;
                    ptd.Xyh.h = textH.data;
                    ptd.PointName = Properties.Resources.line137;
                    break;
                default:
                    break;
            }


            // All four points must carry the names tested here. If any is missing, the message is
            // shown and nothing is computed.
            if (pta.PointName != null && ptb.PointName != null&& ptc.PointName != null && ptd.PointName != null &&
                pta.PointName.Equals(Properties.Resources.line153) &&
                ptb.PointName.Equals(Properties.Resources.line169) &&
                ptc.PointName.Equals(Properties.Resources.line185) &&
                ptd.PointName.Equals(Properties.Resources.line201))
            {
                // Each line needs two distinct points. Points within 0.000001 of each other in
                // both x and y are treated as coincident and the calculation stops.
                if (Math.Abs(pta.Xyh.x - ptb.Xyh.x) < 0.000001 && Math.Abs(pta.Xyh.y - ptb.Xyh.y) < 0.000001)
                {
                    MessageBox.Show(Properties.Resources.message135, Properties.Resources.CoincidentPoint);
                    return;
                }
                if (Math.Abs(ptc.Xyh.x - ptd.Xyh.x) < 0.000001 && Math.Abs(ptc.Xyh.y - ptd.Xyh.y) < 0.000001)
                {
                    MessageBox.Show(Properties.Resources.message135, Properties.Resources.CoincidentPoint);
                    return;
                }
                MyLine la, lc;
                la = new MyLine(pta.Xyh.x, pta.Xyh.y, ptb.Xyh.x, ptb.Xyh.y);
                lc = new MyLine(ptc.Xyh.x, ptc.Xyh.y, ptd.Xyh.x, ptd.Xyh.y);

                MyPoint memp;
                // memp must be assigned before it is passed by ref. LineIntersect writes the
                // intersection into it.
                memp = new MyPoint(0, 0);
                // When LineIntersect returns false, no result is shown, and point and button16
                // keep their earlier state.
                if (Geometry.LineIntersect(la, lc, ref memp))
                {
                    point.Xyh.x = memp.X;
                    point.Xyh.y = memp.Y;
                    double dh1, dh2;

                    // Height of the intersection along each line, interpolated linearly from the
                    // end point ptb or ptd by its plan distance from the intersection. Example: hA
                    // 10, hB 20, |AB| 100 and the intersection 25 from B give dh1 = (10-20)*25/100
                    // = -2.5, so the first line yields 17.5. Distances are unsigned, so the side
                    // of B the intersection lies on is not considered.
                    dh1 = (pta.Xyh.h - ptb.Xyh.h) * Geometry.Distance(ptb.Xyh.x, ptb.Xyh.y, memp.X, memp.Y) / Geometry.Distance(pta.Xyh.x, pta.Xyh.y, ptb.Xyh.x, ptb.Xyh.y);
                    dh2 = (ptc.Xyh.h - ptd.Xyh.h) * Geometry.Distance(ptd.Xyh.x, ptd.Xyh.y, memp.X, memp.Y) / Geometry.Distance(ptc.Xyh.x, ptc.Xyh.y, ptd.Xyh.x, ptd.Xyh.y);

                    // The final height is the mean of the heights from the two lines. With 17.5
                    // from the first line and 18.5 from the second, the result is 18.0.
                    point.Xyh.h = (ptb.Xyh.h + dh1 + ptd.Xyh.h + dh2) / 2;
                    // Fills the geodetic coordinates from the plane result so the stored point has
                    // both.
                    Document.xyh2BLH(point.Xyh, ref point.Blh84);
                    // Saving becomes possible only once a result exists.
                    button16.Enabled = true;

                    label22.Text = point.Xyh.x.ToString(@"0.000");
                    label33.Text = point.Xyh.y.ToString(@"0.000");
                    label44.Text = point.Xyh.h.ToString(@"0.000");
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.message135, Properties.Resources.CoincidentPoint);
            }

        }

        /// <summary>
        /// Stores the computed point in the project after the user confirms it in the store editor.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            // Any call, including one through the shortcut registered in RegistAccelerator, does
            // nothing until button6_Click has produced a result.
            if (!button16.Enabled)
                return;
            // Solution is set before the editor opens, so the edited and stored point carries it.
            point.Solution = 8;

            // On cancel, point and the enabled save button stay as they are, so saving can be
            // retried.
            if (frmStorePointEditor.Instance.ShowDialog(point,this) != DialogResult.OK)
                return;
            // Both time entries get the current GPS time, formatted to tenths of a second.
            point.StoreTime[0] = point.StoreTime[1] = Document.GpsMsg.Time.Data.ToString(@"yyyy-MM-dd HH:mm:ss.f");
            // The point is added to the in-memory list and also appended to the project's store
            // file.
            Document.ProjectData.ListStore.Add(point);
            Document.ProjectData.ListStore.AppendFile(point);
            // A new StorePoint replaces the saved one. The button is disabled so the same result
            // cannot be stored twice without a new calculation.
            point = new StorePoint();
            button16.Enabled = false;

        }
        #endregion

        #region 事件处理器重载
        /// <summary>
        /// 注册快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Keys A to D select the input points in combo order, G captures from GPS, L opens the
            // list, T opens the graphic pick and S saves.
            AddKey(button15, Keys.A, new EventHandler(button15_Click));
            AddKey(button14, Keys.B, new EventHandler(button14_Click));
            AddKey(button13, Keys.C, new EventHandler(button13_Click));
            AddKey(button10, Keys.D, new EventHandler(button10_Click));
            AddKey(button7, Keys.G, new EventHandler(button7_Click), Properties.Resources.GpsCollect);
            AddKey(button9, Keys.L, new EventHandler(button9_Click), Properties.Resources.line204);
            AddKey(button16, Keys.S, new EventHandler(button16_Click));
            AddKey(button5, Keys.T, new EventHandler(button5_Click) , Properties.Resources.line205);
            AddKey(button6, Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift, new EventHandler(button6_Click));

            // Escape closes the form through button1.
            AddKey(button1, Keys.Escape, new EventHandler(button1_Click));
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Releases the container that owns the buttons created with this.components, then the base
        /// form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The four combo items are added in order, so indices 0 to 3 map to
        /// pta through ptd. The result boxes label22, label33 and label44 are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIndirectA));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.button15 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.button10 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.button13 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.button14 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.button7 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.button9 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.button5 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.button6 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.button16 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label44 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.textH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label33 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label22 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.textY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.button1 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items1"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items2"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items3"));
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // textX
            // 
            this.textX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textX.CaptionText = "";
            this.textX.data = 0D;
            this.textX.InputType = InputType.LatLon_Point;
            resources.ApplyResources(this.textX, "textX");
            this.textX.Max = double.MaxValue;
            this.textX.Min = -2147483648D;
            this.textX.Name = "textX";
            this.textX.Sign = true;
            // 
            // button15
            // 
            this.button15.AsSwitch = false;
            this.button15.ButtonBackground = null;
            this.button15.ButtonBorder = true;
            this.button15.ButtonBorderColor = System.Drawing.Color.White;
            this.button15.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button15.ButtonBorderWidth = 1;
            this.button15.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button15.ButtonTransparanceBackground = true;
            this.button15.Checked = false;
            this.button15.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button15.FlatApperance = false;
            resources.ApplyResources(this.button15, "button15");
            this.button15.Name = "button15";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // button10
            // 
            this.button10.AsSwitch = false;
            this.button10.ButtonBackground = null;
            this.button10.ButtonBorder = true;
            this.button10.ButtonBorderColor = System.Drawing.Color.White;
            this.button10.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button10.ButtonBorderWidth = 1;
            this.button10.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button10.ButtonTransparanceBackground = true;
            this.button10.Checked = false;
            this.button10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button10.FlatApperance = false;
            resources.ApplyResources(this.button10, "button10");
            this.button10.Name = "button10";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button13
            // 
            this.button13.AsSwitch = false;
            this.button13.ButtonBackground = null;
            this.button13.ButtonBorder = true;
            this.button13.ButtonBorderColor = System.Drawing.Color.White;
            this.button13.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button13.ButtonBorderWidth = 1;
            this.button13.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button13.ButtonTransparanceBackground = true;
            this.button13.Checked = false;
            this.button13.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button13.FlatApperance = false;
            resources.ApplyResources(this.button13, "button13");
            this.button13.Name = "button13";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button14
            // 
            this.button14.AsSwitch = false;
            this.button14.ButtonBackground = null;
            this.button14.ButtonBorder = true;
            this.button14.ButtonBorderColor = System.Drawing.Color.White;
            this.button14.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button14.ButtonBorderWidth = 1;
            this.button14.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button14.ButtonTransparanceBackground = true;
            this.button14.Checked = false;
            this.button14.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button14.FlatApperance = false;
            resources.ApplyResources(this.button14, "button14");
            this.button14.Name = "button14";
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button7
            // 
            this.button7.AsSwitch = false;
            this.button7.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("button7.ButtonBackground")));
            this.button7.ButtonBorder = true;
            this.button7.ButtonBorderColor = System.Drawing.Color.Gray;
            this.button7.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button7.ButtonBorderWidth = 1;
            this.button7.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button7.ButtonTransparanceBackground = false;
            this.button7.Checked = false;
            this.button7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button7.FlatApperance = false;
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button9
            // 
            this.button9.AsSwitch = false;
            this.button9.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("button9.ButtonBackground")));
            this.button9.ButtonBorder = true;
            this.button9.ButtonBorderColor = System.Drawing.Color.Gray;
            this.button9.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button9.ButtonBorderWidth = 1;
            this.button9.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button9.ButtonTransparanceBackground = false;
            this.button9.Checked = false;
            this.button9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button9.FlatApperance = false;
            resources.ApplyResources(this.button9, "button9");
            this.button9.Name = "button9";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button5
            // 
            this.button5.AsSwitch = false;
            this.button5.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("button5.ButtonBackground")));
            this.button5.ButtonBorder = true;
            this.button5.ButtonBorderColor = System.Drawing.Color.Gray;
            this.button5.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button5.ButtonBorderWidth = 1;
            this.button5.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button5.ButtonTransparanceBackground = false;
            this.button5.Checked = false;
            this.button5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button5.FlatApperance = false;
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.AsSwitch = false;
            this.button6.ButtonBackground = null;
            this.button6.ButtonBorder = true;
            this.button6.ButtonBorderColor = System.Drawing.Color.White;
            this.button6.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button6.ButtonBorderWidth = 1;
            this.button6.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button6.ButtonTransparanceBackground = true;
            this.button6.Checked = false;
            this.button6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button6.FlatApperance = false;
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button16
            // 
            this.button16.AsSwitch = false;
            this.button16.ButtonBackground = null;
            this.button16.ButtonBorder = true;
            this.button16.ButtonBorderColor = System.Drawing.Color.White;
            this.button16.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button16.ButtonBorderWidth = 1;
            this.button16.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button16.ButtonTransparanceBackground = true;
            this.button16.Checked = false;
            this.button16.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.button16, "button16");
            this.button16.FlatApperance = false;
            this.button16.Name = "button16";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // label44
            // 
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label44.CaptionText = "";
            this.label44.data = 0D;
            this.label44.InputType = InputType.LatLon_Point;
            resources.ApplyResources(this.label44, "label44");
            this.label44.Max = double.MaxValue;
            this.label44.Min = -2147483648D;
            this.label44.Name = "label44";
            this.label44.ReadOnly = true;
            this.label44.Sign = true;
            // 
            // textH
            // 
            this.textH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textH.CaptionText = "";
            this.textH.data = 0D;
            this.textH.InputType = InputType.LatLon_Point;
            resources.ApplyResources(this.textH, "textH");
            this.textH.Max = double.MaxValue;
            this.textH.Min = -2147483648D;
            this.textH.Name = "textH";
            this.textH.Sign = true;
            // 
            // label33
            // 
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label33.CaptionText = "";
            this.label33.data = 0D;
            this.label33.InputType = InputType.LatLon_Point;
            resources.ApplyResources(this.label33, "label33");
            this.label33.Max = double.MaxValue;
            this.label33.Min = -2147483648D;
            this.label33.Name = "label33";
            this.label33.ReadOnly = true;
            this.label33.Sign = true;
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label22.CaptionText = "";
            this.label22.data = 0D;
            this.label22.InputType = InputType.LatLon_Point;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Max = double.MaxValue;
            this.label22.Min = -2147483648D;
            this.label22.Name = "label22";
            this.label22.ReadOnly = true;
            this.label22.Sign = true;
            // 
            // textY
            // 
            this.textY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textY.CaptionText = "";
            this.textY.data = 0D;
            this.textY.InputType = InputType.LatLon_Point;
            resources.ApplyResources(this.textY, "textY");
            this.textY.Max = double.MaxValue;
            this.textY.Min = -2147483648D;
            this.textY.Name = "textY";
            this.textY.Sign = true;
            // 
            // button1
            // 
            this.button1.AsSwitch = false;
            this.button1.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("button1.ButtonBackground")));
            this.button1.ButtonBorder = true;
            this.button1.ButtonBorderColor = System.Drawing.Color.White;
            this.button1.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button1.ButtonBorderWidth = 1;
            this.button1.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button1.ButtonTransparanceBackground = true;
            this.button1.Checked = false;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.FlatApperance = false;
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmIndirectA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textY);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.textH);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.button16);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button14);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button15);
            this.Controls.Add(this.textX);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmIndirectA";
            this.ResumeLayout(false);
        }
    }
}
