/*
 * Edits one power-line frame point, given its optional previous and next neighbours, on two pages:
 * a coordinate page (name, X/Y/H, mileage, kind) and a task page whose tow or pole panel holds
 * layout values and a list of computed stake points. The compute buttons write the panel values
 * into the edited point and call ComputeTaskPoints, which fills TaskPoints (and AddTaskPoints for
 * tows) through CoordinateGeometry. TryInsertPointInPull then recomputes the neighbours against
 * the new position, and RigedListView refreshes the list. The edited point and its neighbours are
 * shared objects changed in place. OK copies every field once more and, unless the project holds
 * no frames or a single frame with no neighbours, requires IsTaskPointValid to be set first. The
 * combo order differs from PowerFrameTowType, so index and enum value are swapped through the
 * permutation {0, 2, 1}.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QUADATIA.UI.Controls;


using QUADATIA.Data;
using CoordinateGeometry;
using ElviTor.Properties;
using QUADATIA.UI;

namespace ElviTor
{
    /// <summary>
    /// Ends by setting DialogResult to OK or Cancel, but the compute buttons have already written
    /// into the edited PowerFramePoint by then.
    /// </summary>
    public class frmPowerFrameEditor : QUADATIA.UI.Controls.FormEx
    {
        #region Fields

        /// <summary>
        /// Backing field of EditPoint; it is passed by ref to ComputeTaskPoints and mutated by the
        /// compute buttons before OK is pressed.
        /// </summary>
        private PowerFramePoint m_editPoint;
        /// <summary>
        /// Following neighbour, or null when the edited point is the last one; TryInsertPointInPull
        /// recomputes it with the edited point as its previous point.
        /// </summary>
        private PowerFramePoint nextPullPoint;

        /// <summary>
        /// Preceding neighbour, or null when the edited point is the first one;
        /// TryInsertPointInPull recomputes it with the edited point as its next point.
        /// </summary>
        private PowerFramePoint prevousPullPoint;
        private System.ComponentModel.IContainer components;
        private Label label1;
        public QUADATIAButton btOK;
        public QUADATIAButton btCancel;
        private TextBox tbTitle;
        private Label lbName;
        private QUADATIATextBox tbRightWidth;
        private QUADATIATextBox tbLeftWidth;
        private Label label9;
        private Label label8;
        private ListView lvPoints;
        private ComboBox comTowType;
        private QUADATIA.UI.Controls.QUADATIAButton btComputeTask;
        private QUADATIATextBox tbLength3;
        private Label label7;
        private QUADATIATextBox tbLength2;
        private Label label6;
        private QUADATIATextBox tbLength1;
        private Label label5;
        private Label label3;
        private Label label2;
        private QUADATIA.UI.Controls.QUADATIAButton button3;
        private QUADATIATextBox tbAngleForSplit;
        private Label label14;
        private ColumnHeader ch1;
        private ColumnHeader ch2;
        private ColumnHeader ch3;
        private ColumnHeader ch4;
        private QUADATIA.UI.Controls.QUADATIAButton btOKPolePoint;
        private QUADATIA.UI.Controls.QUADATIAButton btResetTowTask;
        private QUADATIATextBox tbSidePoleHeight;
        private QUADATIATextBox tbAngleOfSidePole;
        private Label label13;
        private Label label12;
        private QUADATIATextBox tbSideOffset;
        private Label label15;
        private QUADATIATextBox tbCenterOffest;
        private QUADATIA.UI.Controls.PanelEx plTowPoint;
        private PanelEx plPolePoint;
        private QUADATIA.UI.Controls.ImageButton ibTowPoint;
        private PanelEx plCoordinate;
        private QUADATIA.UI.Controls.ImageButton ibPullPoint;
        private QUADATIATextBox tbMileage;
        private QUADATIATextBox tbH;
        private QUADATIATextBox tbY;
        private QUADATIATextBox tbX;
        private QUADATIATextBox tbName;
        private RadioButton rbPoint;
        private Label label19;
        private RadioButton rbPole;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label20;
        private Label label21;
        private QUADATIA.UI.Controls.QUADATIAButton btPickup;
        private QUADATIA.UI.Controls.QUADATIAButton btGraph;
        private QUADATIA.UI.Controls.QUADATIAButton btList;

        #endregion Fields

        #region Properties (2)

        public PowerFramePoint EditPoint
        {
            get { return m_editPoint; }
            set { m_editPoint = value; }
        }

        /// <summary>
        /// Write-only; replaces the header text that the designer sets on label1.
        /// </summary>
        public string LabelCaption
        {
            set
            {
                label1.Text = value;
            }
        }

        #endregion Properties

        #region Constructors (1)

        private List<PowerFramePoint> pfpList = new List<PowerFramePoint>();

        /// <summary>
        /// Last combo index the handler has applied; starting at -1 makes the first SelectedIndex
        /// assignment always run the handler.
        /// </summary>
        private int type = -1;

        public frmPowerFrameEditor(PowerFramePoint prevous, PowerFramePoint pfp, PowerFramePoint next)
        {
            this.InitializeComponent();

            this.EditPoint = pfp;
            this.prevousPullPoint = prevous;
            this.nextPullPoint = next;

            if (this.prevousPullPoint != null)
            {
                this.pfpList.Add(this.prevousPullPoint);
            }
            if (this.EditPoint != null)
            {
                this.pfpList.Add(this.EditPoint);
            }
            if (this.nextPullPoint != null)
            {
                this.pfpList.Add(this.nextPullPoint);
            }

            // The two page buttons act as a pair, so exactly one is marked according to the
            // point's kind.
            if (!this.EditPoint.IsTow)
            {
                this.ibTowPoint.Checked = false;
                this.ibPullPoint.Checked = true;
            }
            else
            {
                this.ibTowPoint.Checked = true;
                this.ibPullPoint.Checked = false;
            }

            
            // The designer lays the three panels side by side at x 3, 243 and 483; moving all
            // three to (3, 60) stacks them, so the Show and Hide calls decide which one is seen.
            this.plCoordinate.Location = this.plTowPoint.Location = this.plPolePoint.Location = new Point(3, 60);
            // The radio pair mirrors IsTow and decides later which task panel ShowTaskPanel
            // reveals.
            this.rbPoint.Checked = this.EditPoint.IsTow;
            this.rbPole.Checked = !this.EditPoint.IsTow;
            tbName.Text = this.EditPoint.Name;
            tbX.data = this.EditPoint.x;
            tbY.data = this.EditPoint.y;
            tbH.data = this.EditPoint.h;
            tbMileage.data = this.EditPoint.Mileage;
            // Must come before the length boxes are filled: assigning SelectedIndex raises
            // comTowType_SelectedIndexChanged, which zeroes all four length boxes. E.g. TowType 1
            // maps to index 2, TowType 2 to index 1, and 0 stays 0.
            this.comTowType.SelectedIndex = new[] { 0, 2, 1 }[(int)this.EditPoint.TowType];   // the list holds square, free, rectangle
            this.tbAngleForSplit.data = this.m_editPoint.AngleForSplit;
            this.tbLength1.data = this.EditPoint.Length[0];
            this.tbLength2.data = this.EditPoint.Length[1];
            this.tbLength3.data = this.EditPoint.Length[2];
            this.tbSidePoleHeight.data = this.EditPoint.Length[3];
            // A point with an empty name gets 10 in the first length box instead of its stored
            // value; Name must not be null here.
            if (this.m_editPoint.Name.Length == 0)
            {
                this.tbLength1.data = 10;
            }

            this.tbLeftWidth.data = this.EditPoint.LeftWidth;
            this.tbRightWidth.data = this.EditPoint.RightWidth;
            this.tbCenterOffest.data = this.EditPoint.RadianOfPole;
            this.tbSideOffset.data = this.EditPoint.RadianOfGround;
            this.tbAngleOfSidePole.data = this.EditPoint.PoleHeight;
            // Starts on the coordinate page; the list is filled only if the stored task points are
            // marked valid.
            ComputeVisible();
            RigedListView();

        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Forces the coordinate page and marks the first page button, whatever kind the point has.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            this.ibTowPoint.Checked = true;
            this.ibPullPoint.Checked = false;
            ComputeVisible();
        }

        /// <summary>
        /// Enter and Escape mirror OK and Cancel; G fills X/Y/H from the GPS fix, T picks from
        /// frmPointFromGraph and L from frmPointFromList, matching the button captions.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(btOK, Keys.Enter, delegate(object s, EventArgs e)
                {
                    btok_Click(s, e);
                });
            base.AddKey(btCancel, Keys.Escape, delegate(object s, EventArgs e)
            {
                this.btCancel_Click(s, e);
            });
            base.AddKey(btGraph, Keys.G, delegate(object s, EventArgs e)
            {
                this.btGraph_Click(s, e);
            }, Resources.space());
            base.AddKey(btList, Keys.T, delegate(object s, EventArgs e)
            {
                this.btList_Click(s, e);
            },Resources.graphspace());
            base.AddKey(btPickup, Keys.L, delegate(object s, EventArgs e)
            {
                this.btPickup_Click(s, e);
            }, Resources.listspace());
        }

        #endregion Methods

        private void btok_Click(object s, EventArgs e)
        {
            // An empty name sends the user back to the coordinate page, where the name box is.
            if (tbName.Text == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show("点名不为空。");
                this.ibTowPoint_Click(s, e);
                return;
            }
            // Validation is skipped when the project has no frames, or has one frame and this
            // dialog has no neighbours.
            if (Document.ProjectData.ListPowerFrame.Count != 1 || this.prevousPullPoint != null || this.nextPullPoint != null)
            {
                if (Document.ProjectData.ListPowerFrame.Count > 0 && !this.m_editPoint.IsTaskPointValid)
                {
                    MessageBox.Show("请进行任务坐标计算");
                    return;
                }
            }

            // Copied again because coordinates may have been edited after computing; these copies
            // do not recompute the task points.
            this.EditPoint.Name = tbName.Text;
            this.EditPoint.x = tbX.data;
            this.EditPoint.y = tbY.data;
            this.EditPoint.h = tbH.data;
            this.EditPoint.IsTow = this.rbPoint.Checked;
            // Inverse of the constructor's mapping: index 1 gives TowType 2 and index 2 gives
            // TowType 1, since the permutation is its own inverse.
            this.EditPoint.TowType = (PowerFramePoint.PowerFrameTowType)new[] { 0, 2, 1 }[this.comTowType.SelectedIndex];
            this.EditPoint.Length[0] = this.tbLength1.data;
            this.EditPoint.Length[1] = this.tbLength2.data;
            this.EditPoint.Length[2] = this.tbLength3.data;
            this.EditPoint.Length[3] = this.tbSidePoleHeight.data;
            
            this.EditPoint.LeftWidth = this.tbLeftWidth.data;
            this.EditPoint.RightWidth = this.tbRightWidth.data;
            this.EditPoint.RadianOfPole = this.tbCenterOffest.data;
            this.EditPoint.RadianOfGround = this.tbSideOffset.data;
            this.EditPoint.PoleHeight = this.tbAngleOfSidePole.data;

            this.EditPoint.Mileage = this.tbMileage.data;
            this.m_editPoint.AngleForSplit = this.tbAngleForSplit.data;
            // Rows follow RigedListView order, so 0 to 3 are A to D and 4 onward are the added
            // points.
            if (lvPoints.Items.Count > 0)
            {
                if (lvPoints.SelectedIndices.Count > 0)
                    this.EditPoint.SelectedPointIndex = lvPoints.SelectedIndices[0];
            }

            this.DialogResult = DialogResult.OK;
        }
        private void btCancel_Click(object s, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shows the coordinate page; ComputeVisible does nothing if it is already visible.
        /// </summary>
        private void ibTowPoint_Click(object sender, EventArgs e)
        {
            this.ibTowPoint.Checked = true;
            this.ibPullPoint.Checked = false;
            ComputeVisible();
        }

        /// <summary>
        /// Shows the task page; ShowTaskPanel does nothing if the coordinate page is already
        /// hidden.
        /// </summary>
        private void ibPullPoint_Click(object sender, EventArgs e)
        {
            this.ibTowPoint.Checked = false;
            this.ibPullPoint.Checked = true;
            ShowTaskPanel();
        }

        /// <summary>
        /// The tower panel's reset button is wired here. Clearing the valid flag empties the list,
        /// so OK demands a fresh computation.
        /// </summary>
        private void btComputeTask_Click(object sender, EventArgs e)
        {
            // Only the flag is cleared; TaskPoints keep their numbers until the next computation
            // overwrites them.
            this.m_editPoint.IsTaskPointValid = false;

            this.RigedListView();
        }


        private void btGraph_Click(object sender, EventArgs e)
        {
            // Converts the current GPS fix into project coordinates: subtract the regulation
            // corrections, also subtract the antenna height from the height, project with BLH2XYh,
            // then remove the truck-point offsets.
            XYH xyh = new XYH();
            BLH blh = Document.GpsMsg.Position.Data.Blh84;
            blh.B -= Document.ProjectData.Regulate.Db;
            blh.L -= Document.ProjectData.Regulate.Dl;
            // Both the height correction and the current antenna height are taken off the
            // ellipsoidal height before projection.
            blh.H -= Document.ProjectData.Regulate.Dh + Document.EnvironmentSet.AntCurrent.AntH;
            Document.BLH2XYh(blh, ref xyh);
            xyh.x -= Document.ProjectData.truckpt.Dx;
            xyh.y -= Document.ProjectData.truckpt.Dy;
            xyh.h -= Document.ProjectData.truckpt.Dh;
            
            this.tbX.data = xyh.x;
            this.tbY.data = xyh.y;
            this.tbH.data = xyh.h;
        }

        private void btPickup_Click(object sender, EventArgs e)
        {
            // frmPointFromList is one shared instance, so IsShowBLH is set again before each show;
            // fields change only when the dialog returns OK.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.tbName.Text = frmPointFromList.Instance.ReturnPt.PointName;
                this.tbX.data = frmPointFromList.Instance.ReturnPt.Xyh.x;
                this.tbY.data = frmPointFromList.Instance.ReturnPt.Xyh.y;
                this.tbH.data = frmPointFromList.Instance.ReturnPt.Xyh.h;
            }
        }

        private void btList_Click(object sender, EventArgs e)
        {
            // Same pattern with the shared frmPointFromGraph instance; nothing is copied on
            // Cancel.
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.tbName.Text = frmPointFromGraph.Instance.SelectPt.PointName;
                this.tbX.data = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                this.tbY.data = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                this.tbH.data = frmPointFromGraph.Instance.SelectPt.Xyh.h;
            }
        }

        /// <summary>
        /// Changes which length boxes are visible for the chosen layout and clears all four values,
        /// so switching type discards typed lengths.
        /// </summary>
        private void comTowType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (type == comTowType.SelectedIndex)
            {
                return;
            }
            type = comTowType.SelectedIndex;

            // Index 0 shows the first length only, index 1 shows all four, index 2 shows the first
            // two.
            switch (this.type)
            {
                case 0:
                    this.tbLength1.Visible = this.label2.Visible = true;
                    this.tbLength2.Visible = this.label3.Visible = false;
                    this.tbLength3.Visible = this.label6.Visible = false;
                    this.tbSidePoleHeight.Visible = this.label7.Visible = false;
                    this.tbLength1.data =
                    this.tbLength2.data = this.tbLength3.data = tbSidePoleHeight.data = 0;
                    break;
                case 1:
                    this.tbLength1.Visible = this.label2.Visible = true;
                    this.tbLength2.Visible = this.label3.Visible = true;
                    this.tbLength3.Visible = this.label6.Visible = true;
                    this.tbSidePoleHeight.Visible = this.label7.Visible = true;
                    this.tbLength1.data =
                    this.tbLength2.data = this.tbLength3.data = tbSidePoleHeight.data = 0;
                    break;
                case 2:
                    this.tbLength1.Visible = this.label2.Visible = true;
                    this.tbLength2.Visible = this.label3.Visible = true;
                    this.tbLength3.Visible = this.label6.Visible = false;
                    this.tbSidePoleHeight.Visible = this.label7.Visible = false;
                    this.tbLength1.data =
                    this.tbLength2.data = this.tbLength3.data = tbSidePoleHeight.data = 0;
                    break;
            }
        }

        private void btOKPolePoint_Click(object sender, EventArgs e)
        {
            // The angle box holds radians; 0.785398… is π/4, the 45 degrees named in the warning,
            // and the default answer is No.
            if (tbAngleForSplit.data > 0.7853981633974466)
            {
                if (System.Windows.Forms.MessageBox.Show("分坑水平角大于45度，是否继续？", "警告", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            // Written straight into the shared point, so a later Cancel does not undo these
            // values.
            this.EditPoint.Name = tbName.Text;
            this.EditPoint.x = tbX.data;
            this.EditPoint.y = tbY.data;
            this.EditPoint.h = tbH.data;
            this.m_editPoint.AngleForSplit = this.tbAngleForSplit.data;
            double length1 = this.tbLength1.data;
            double length2 = this.tbLength2.data;
            double length3 = this.tbLength3.data;
            double length4 = this.tbSidePoleHeight.data;
            // Converts the combo index to the enum value: combo 0 gives 0, combo 2 gives 1, combo
            // 1 gives 2; only the lengths that layout uses are stored.
            int index = 0;
            switch (this.comTowType.SelectedIndex)
            {
                case 0:
                    this.m_editPoint.Length[0] = length1;
                    index = 0;
                    break;
                case 2:
                    this.m_editPoint.Length[0] = length1;
                    this.m_editPoint.Length[1] = length2;

                    index = 1;
                    break;
                case 1:
                    this.m_editPoint.Length[0] = length1;
                    this.m_editPoint.Length[1] = length2;
                    this.m_editPoint.Length[2] = length3;
                    this.m_editPoint.Length[3] = length4;
                    index = 2;
                    break;
            }

            // Pressing this button makes the point a tow even if the coordinate page said
            // otherwise, which decides the branch in ComputeTaskPoints.
            this.m_editPoint.IsTow = true;
            this.m_editPoint.TowType = (PowerFramePoint.PowerFrameTowType)index;

            // With no neighbour a message is shown and the method stops before the neighbours, the
            // valid flag or the list are touched.
            if (!ComputeTaskPoints(this.prevousPullPoint, ref m_editPoint, this.nextPullPoint))
                return;

            TryInsertPointInPull(m_editPoint);

            this.m_editPoint.IsTaskPointValid = true;
            this.RigedListView();
        }

        /// <summary>
        /// Wired to both buttons on the pole panel; it stores the pole values and makes the point a
        /// pole before computing.
        /// </summary>
        private void btOKPullPoint_Click(object sender, EventArgs e)
        {
            this.EditPoint.Name = tbName.Text;
            this.EditPoint.x = tbX.data;
            this.EditPoint.y = tbY.data;
            this.EditPoint.h = tbH.data;

            double leftWidth = this.tbLeftWidth.data;
            double rightWidth = this.tbRightWidth.data;
            // Box names do not match the fields they feed: the side-pole angle box feeds
            // PoleHeight, the centre offset feeds RadianOfPole and the side offset feeds
            // RadianOfGround.
            double poleHeight = this.tbAngleOfSidePole.data;
            double radianOfPole = this.tbCenterOffest.data;
            double radianOfground = this.tbSideOffset.data;
            this.m_editPoint.LeftWidth = leftWidth;
            this.m_editPoint.RightWidth = rightWidth;
            this.m_editPoint.PoleHeight = poleHeight;
            this.m_editPoint.RadianOfPole = radianOfPole;
            this.m_editPoint.RadianOfGround = radianOfground;

            this.m_editPoint.IsTow = false;

            if (!ComputeTaskPoints(this.prevousPullPoint, ref m_editPoint, this.nextPullPoint))
            {
                return;
            }
            TryInsertPointInPull(m_editPoint);

            this.m_editPoint.IsTaskPointValid = true;
            this.RigedListView();
        }

        /// <summary>
        /// Shows the coordinate page and hides both task panels and the list; the early return
        /// makes repeated calls cheap.
        /// </summary>
        private void ComputeVisible()
        {
            if (this.plCoordinate.Visible)
            {
                return;
            }
            this.plCoordinate.Show();
            this.plPolePoint.Hide();
            this.plTowPoint.Hide();
            this.lvPoints.Hide();
        }

        /// <summary>
        /// Only acts when the coordinate page is showing; the tow panel appears when rbPoint is
        /// checked, otherwise the pole panel.
        /// </summary>
        private void ShowTaskPanel()
        {
            if (!this.plCoordinate.Visible)
            {
                return;
            }
            this.plCoordinate.Hide();
            this.lvPoints.Show();
            this.plPolePoint.Visible = !this.rbPoint.Checked;
            this.plTowPoint.Visible = this.rbPoint.Checked;
            // Resetting the combo to the stored type zeroes the length boxes if it differs from
            // the last applied index.
            this.comTowType.SelectedIndex = new[] { 0, 2, 1 }[(int)this.EditPoint.TowType];   // the list holds square, free, rectangle
        }

        /// <summary>
        /// Rebuilds the list from the edited point; an invalid point leaves it empty.
        /// </summary>
        private void RigedListView()
        {
            this.lvPoints.Items.Clear();
            if (!this.EditPoint.IsTaskPointValid)
            {
                return;
            }
            int index = 0;
            for (; index < this.EditPoint.TaskPoints.Length; index++)
            {
                this.lvPoints.Items.Add(CreatePointItem(index, this.m_editPoint.TaskPoints[index]));
            }
            // Added points are listed only when the split angle is non-zero; the offset of 4
            // relies on TaskPoints holding four entries. E.g. four task points and two added ones
            // give rows A, B, C, D, 附加1, 附加2.
            if (this.EditPoint.AngleForSplit != 0)
            {
                for (; index - 4 < this.m_editPoint.AddTaskPoints.Length; index++)
                {
                    this.lvPoints.Items.Add(CreatePointItem(index, this.m_editPoint.AddTaskPoints[index - 4]));
                }
            }
        }

        /// <summary>
        /// Index picks the row name: 0 to 3 become letters, 4 onward the added-point names;
        /// coordinates are shown with three decimals, so 2544580.9889 appears as 2544580.989.
        /// </summary>
        private ListViewItem CreatePointItem(int index, XYH point)
        {
            ListViewItem item = null;
            if (index < 4)
            {
                // 'A' plus the index gives A, B, C or D.
                item = new ListViewItem(new string((char)('A' + index), 1));
            }
            else
            {
                item = new ListViewItem(GetAddPointName(index));
            }
            item.SubItems.Add(point.x.ToString("0.000"));
            item.SubItems.Add(point.y.ToString("0.000"));
            item.SubItems.Add(point.h.ToString("0.000"));
            return item;
        }

        /// <summary>
        /// Indices 4 to 11 get numbered names 附加1 to 附加8; any other index gets the generic name.
        /// </summary>
        private string GetAddPointName(int index)
        {
            switch (index)
            {
                case 4:
                    return "附加1";
                case 5:
                    return "附加2";
                case 6:
                    return "附加3";
                case 7:
                    return "附加4";
                case 8:
                    return "附加5";
                case 9:
                    return "附加6";
                case 10:
                    return "附加7";
                case 11:
                    return "附加8";
                default:
                    return "附加点";
            }
        }

        /// <summary>
        /// After the edited point moves, the neighbouring points' task points depend on it, so they
        /// are recomputed here.
        /// </summary>
        private void TryInsertPointInPull(PowerFramePoint point)
        {
            // With exactly one stored frame, that frame is recomputed in mode 0 using its own
            // position and the edited point as the next point, and is marked valid.
            if (Document.ProjectData.ListPowerFrame.Count == 1)
            {
                PowerFramePoint first = Document.ProjectData.ListPowerFrame[0];
                if (Document.ProjectData.ListPowerFrame[0].IsTow)
                {
                    ComputePegLegs(0, first, first.x, first.y, point.x, point.y, 0, 0);
                }
                else
                {
                    ComputePoleLegs(0, first, first.x, first.y, point.x, point.y, 0, 0);
                }
                Document.ProjectData.ListPowerFrame[0].IsTaskPointValid = true;
                return;
            }
            // With more frames, each non-null neighbour is recomputed with the edited point on the
            // near side and, from the stored list, its own other neighbour on the far side. Both
            // calls always have one neighbour, so the missing-neighbour message cannot appear and
            // the ignored result is always true.
            if (Document.ProjectData.ListPowerFrame.Count > 1)
            {
                PowerFramePoint prevous = null;
                PowerFramePoint center = null;
                PowerFramePoint next = null;
                if (this.prevousPullPoint != null)
                {
                    // If the previous point is first in the list or not found, IndexOf gives 0 or
                    // -1 and no far neighbour is used.
                    int prevousIndex = Document.ProjectData.ListPowerFrame.IndexOf(this.prevousPullPoint);
                    if (prevousIndex > 0)
                    {
                        prevous = Document.ProjectData.ListPowerFrame[prevousIndex - 1];
                    }
                    else
                    {
                        prevous = null;
                    }
                    center = this.prevousPullPoint;
                    next = point;
                    ComputeTaskPoints(prevous, ref center, next);
                }
                if (this.nextPullPoint != null)
                {
                    prevous = point;
                    center = this.nextPullPoint;
                    int nextIndex = Document.ProjectData.ListPowerFrame.IndexOf(this.nextPullPoint);
                    if (nextIndex < Document.ProjectData.ListPowerFrame.Count - 1)
                    {
                        next = Document.ProjectData.ListPowerFrame[nextIndex + 1];
                    }
                    else
                    {
                        next = null;
                    }
                    // A following point with flag set is not used as the far neighbour.
                    if (next != null && next.flag)
                    {
                        next = null;
                    }
                    ComputeTaskPoints(prevous, ref center, next);
                }
            }
        }

        /// <summary>
        /// Chooses the mode from which neighbours exist: 1 with both (previous, current, next), 2
        /// with only the previous (previous then current), 0 with only the next (current then
        /// next); unused coordinates are zero. Tows use GetPegLegs, poles GetPoleLegs. Returns
        /// false after a message when neither neighbour is given.
        /// </summary>
        private bool ComputeTaskPoints(PowerFramePoint prevous, ref PowerFramePoint current, PowerFramePoint next)
        {
            if (current.IsTow)
            {
                if (prevous != null && next != null && current != null)
                {
                    ComputePegLegs(1, current, prevous.x, prevous.y, current.x, current.y, next.x, next.y);
                }
                else if (prevous != null && current != null)
                {
                    ComputePegLegs(2, current, prevous.x, prevous.y, current.x, current.y, 0, 0);
                }
                else if (next != null && current != null)
                {
                    ComputePegLegs(0, current, current.x, current.y, next.x, next.y, 0, 0);
                }
                else
                {
                    MessageBox.Show("缺少相邻点，无法计算展点。");
                    return false;
                }
            }
            else if (prevous != null && next != null && current != null)
            {
                ComputePoleLegs(1, current, prevous.x, prevous.y, current.x, current.y, next.x, next.y);
            }
            else if (prevous != null && current != null)
            {
                ComputePoleLegs(2, current, prevous.x, prevous.y, current.x, current.y, 0, 0);
            }
            else if (next != null && current != null)
            {
                ComputePoleLegs(0, current, current.x, current.y, next.x, next.y, 0, 0);
            }
            else
            {
                MessageBox.Show("缺少相邻点，无法计算展点。");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes the layout type, four lengths and split angle; the results come back through ref
        /// into TaskPoints and AddTaskPoints, so either array may be replaced.
        /// </summary>
        private static void ComputePegLegs(int mode, PowerFramePoint tow, double x1, double y1, double x2, double y2, double x3, double y3)
        {
            CoordinateGeometry.Geometry.GetPegLegs(mode, (int)tow.TowType, x1, y1, x2, y2, x3, y3,
                tow.Length[0], tow.Length[1], tow.Length[2], tow.Length[3], tow.AngleForSplit,
                ref tow.TaskPoints, ref tow.AddTaskPoints);
        }

        /// <summary>
        /// Writes four task-point coordinates and two side-pole coordinates through ref, so
        /// TaskPoints must already hold four entries and SidePole two.
        /// </summary>
        private static void ComputePoleLegs(int mode, PowerFramePoint pole, double x1, double y1, double x2, double y2, double x3, double y3)
        {
            CoordinateGeometry.Geometry.GetPoleLegs(mode, x1, y1, x2, y2, x3, y3,
                pole.RadianOfPole, pole.RadianOfGround, pole.PoleHeight, pole.LeftWidth, pole.RightWidth,
                ref pole.TaskPoints[0].x, ref pole.TaskPoints[0].y,
                ref pole.TaskPoints[1].x, ref pole.TaskPoints[1].y,
                ref pole.TaskPoints[2].x, ref pole.TaskPoints[2].y,
                ref pole.TaskPoints[3].x, ref pole.TaskPoints[3].y,
                ref pole.SidePole[0].x, ref pole.SidePole[0].y,
                ref pole.SidePole[1].x, ref pole.SidePole[1].y);
        }

        #region Win Form Designer generated code

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the buttons and panels created with it in InitializeComponent, so
            // disposing it releases them with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPowerFrameEditor));
            this.label1 = new System.Windows.Forms.Label();
            this.btOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.btOKPolePoint = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.tbSidePoleHeight = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbLength3 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbLength2 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbLength1 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comTowType = new System.Windows.Forms.ComboBox();
            this.lbName = new System.Windows.Forms.Label();
            this.button3 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.tbAngleOfSidePole = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbSideOffset = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbCenterOffest = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbRightWidth = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbLeftWidth = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lvPoints = new System.Windows.Forms.ListView();
            this.ch1 = new System.Windows.Forms.ColumnHeader();
            this.ch2 = new System.Windows.Forms.ColumnHeader();
            this.ch3 = new System.Windows.Forms.ColumnHeader();
            this.ch4 = new System.Windows.Forms.ColumnHeader();
            this.plPolePoint = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.btComputeTask = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.plTowPoint = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.btResetTowTask = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.tbAngleForSplit = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ibTowPoint = new QUADATIA.UI.Controls.ImageButton();
            this.plCoordinate = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.btList = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btGraph = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btPickup = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.tbMileage = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.rbPole = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.rbPoint = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.ibPullPoint = new QUADATIA.UI.Controls.ImageButton();
            this.plPolePoint.SuspendLayout();
            this.plTowPoint.SuspendLayout();
            this.plCoordinate.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 19);
            this.label1.Text = "生成电力线";
            // 
            // btOK
            // 
            this.btOK.AsSwitch = false;
            this.btOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btOK.ButtonBackground")));
            this.btOK.ButtonBorder = true;
            this.btOK.ButtonBorderColor = System.Drawing.Color.Black;
            this.btOK.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btOK.ButtonBorderWidth = 1;
            this.btOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btOK.ButtonTransparanceBackground = true;
            this.btOK.Checked = false;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btOK.FlatApperance = false;
            this.btOK.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular);
            this.btOK.ForeColor = System.Drawing.Color.White;
            this.btOK.Location = new System.Drawing.Point(212, 3);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(25, 25);
            this.btOK.TabIndex = 3;
            this.btOK.Tag = "22";
            this.btOK.Click += new System.EventHandler(this.btok_Click);
            // 
            // btCancel
            // 
            this.btCancel.AsSwitch = false;
            this.btCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btCancel.ButtonBackground")));
            this.btCancel.ButtonBorder = true;
            this.btCancel.ButtonBorderColor = System.Drawing.Color.Black;
            this.btCancel.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btCancel.ButtonBorderWidth = 1;
            this.btCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btCancel.ButtonTransparanceBackground = true;
            this.btCancel.Checked = false;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btCancel.FlatApperance = false;
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular);
            this.btCancel.ForeColor = System.Drawing.Color.White;
            this.btCancel.Location = new System.Drawing.Point(181, 3);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(25, 25);
            this.btCancel.TabIndex = 4;
            this.btCancel.Tag = "6";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tbTitle
            // 
            this.tbTitle.BackColor = System.Drawing.Color.Black;
            this.tbTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.tbTitle.ForeColor = System.Drawing.Color.Black;
            this.tbTitle.Location = new System.Drawing.Point(3, 27);
            this.tbTitle.Multiline = true;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(127, 1);
            this.tbTitle.TabIndex = 5;
            // 
            // btOKPolePoint
            // 
            this.btOKPolePoint.AsSwitch = false;
            this.btOKPolePoint.ButtonBackground = null;
            this.btOKPolePoint.ButtonBorder = true;
            this.btOKPolePoint.ButtonBorderColor = System.Drawing.Color.Black;
            this.btOKPolePoint.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btOKPolePoint.ButtonBorderWidth = 1;
            this.btOKPolePoint.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btOKPolePoint.ButtonTransparanceBackground = true;
            this.btOKPolePoint.Checked = false;
            this.btOKPolePoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btOKPolePoint.FlatApperance = false;
            this.btOKPolePoint.Location = new System.Drawing.Point(164, 97);
            this.btOKPolePoint.Name = "btOKPolePoint";
            this.btOKPolePoint.Size = new System.Drawing.Size(67, 23);
            this.btOKPolePoint.TabIndex = 5;
            this.btOKPolePoint.Text = "展点计算";
            this.btOKPolePoint.Click += new System.EventHandler(this.btOKPolePoint_Click);
            // 
            // tbSidePoleHeight
            // 
            this.tbSidePoleHeight.CaptionText = "";
            this.tbSidePoleHeight.data = 0;
            this.tbSidePoleHeight.InputType = QUADATIA.UI.InputType.Double;
            this.tbSidePoleHeight.Location = new System.Drawing.Point(62, 100);
            this.tbSidePoleHeight.Max = double.MaxValue;
            this.tbSidePoleHeight.Min = -2147483648;
            this.tbSidePoleHeight.Name = "tbSidePoleHeight";
            this.tbSidePoleHeight.Sign = true;
            this.tbSidePoleHeight.Size = new System.Drawing.Size(86, 23);
            this.tbSidePoleHeight.TabIndex = 4;
            this.tbSidePoleHeight.Tag = "10003";
            this.tbSidePoleHeight.Text = "0";
            // 
            // tbLength3
            // 
            this.tbLength3.CaptionText = "";
            this.tbLength3.data = 0;
            this.tbLength3.InputType = QUADATIA.UI.InputType.Double;
            this.tbLength3.Location = new System.Drawing.Point(62, 76);
            this.tbLength3.Max = double.MaxValue;
            this.tbLength3.Min = -2147483648;
            this.tbLength3.Name = "tbLength3";
            this.tbLength3.Sign = true;
            this.tbLength3.Size = new System.Drawing.Size(86, 23);
            this.tbLength3.TabIndex = 3;
            this.tbLength3.Tag = "10002";
            this.tbLength3.Text = "0";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 20);
            this.label7.Text = "杆高";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbLength2
            // 
            this.tbLength2.CaptionText = "";
            this.tbLength2.data = 0;
            this.tbLength2.InputType = QUADATIA.UI.InputType.Double;
            this.tbLength2.Location = new System.Drawing.Point(62, 52);
            this.tbLength2.Max = double.MaxValue;
            this.tbLength2.Min = -2147483648;
            this.tbLength2.Name = "tbLength2";
            this.tbLength2.Sign = true;
            this.tbLength2.Size = new System.Drawing.Size(86, 23);
            this.tbLength2.TabIndex = 2;
            this.tbLength2.Tag = "10001";
            this.tbLength2.Text = "0";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 20);
            this.label6.Text = "档端";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbLength1
            // 
            this.tbLength1.CaptionText = "";
            this.tbLength1.data = 0;
            this.tbLength1.InputType = QUADATIA.UI.InputType.Double;
            this.tbLength1.Location = new System.Drawing.Point(62, 28);
            this.tbLength1.Max = double.MaxValue;
            this.tbLength1.Min = -2147483648;
            this.tbLength1.Name = "tbLength1";
            this.tbLength1.Sign = true;
            this.tbLength1.Size = new System.Drawing.Size(86, 23);
            this.tbLength1.TabIndex = 1;
            this.tbLength1.Tag = "10000";
            this.tbLength1.Text = "0";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 20);
            this.label3.Text = "间距";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 20);
            this.label2.Text = "档距";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comTowType
            // 
            this.comTowType.Items.Add("双面分坑");
            this.comTowType.Items.Add("三面分坑");
            this.comTowType.Items.Add("双轨放线");
            this.comTowType.Location = new System.Drawing.Point(62, 3);
            this.comTowType.Name = "comTowType";
            this.comTowType.Size = new System.Drawing.Size(141, 23);
            this.comTowType.TabIndex = 0;
            this.comTowType.SelectedIndexChanged += new System.EventHandler(this.comTowType_SelectedIndexChanged);
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(3, 6);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(53, 20);
            this.lbName.Text = "杆型";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button3
            // 
            this.button3.AsSwitch = false;
            this.button3.ButtonBackground = null;
            this.button3.ButtonBorder = true;
            this.button3.ButtonBorderColor = System.Drawing.Color.Black;
            this.button3.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button3.ButtonBorderWidth = 1;
            this.button3.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button3.ButtonTransparanceBackground = true;
            this.button3.Checked = false;
            this.button3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button3.FlatApperance = false;
            this.button3.Location = new System.Drawing.Point(154, 122);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(77, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "手动添加";
            this.button3.Click += new System.EventHandler(this.btOKPullPoint_Click);
            // 
            // tbAngleOfSidePole
            // 
            this.tbAngleOfSidePole.CaptionText = "";
            this.tbAngleOfSidePole.data = 0D;
            this.tbAngleOfSidePole.InputType = QUADATIA.UI.InputType.Double;
            this.tbAngleOfSidePole.Location = new System.Drawing.Point(79, 91);
            this.tbAngleOfSidePole.Max = double.MaxValue;
            this.tbAngleOfSidePole.Min = -2147483648;
            this.tbAngleOfSidePole.Name = "tbAngleOfSidePole";
            this.tbAngleOfSidePole.Sign = true;
            this.tbAngleOfSidePole.Size = new System.Drawing.Size(152, 23);
            this.tbAngleOfSidePole.TabIndex = 4;
            this.tbAngleOfSidePole.Tag = "10009";
            this.tbAngleOfSidePole.Text = "0";
            // 
            // tbSideOffset
            // 
            this.tbSideOffset.CaptionText = "";
            this.tbSideOffset.data = 0D;
            this.tbSideOffset.InputType = QUADATIA.UI.InputType.Angle;
            this.tbSideOffset.Location = new System.Drawing.Point(79, 62);
            this.tbSideOffset.Max = double.MaxValue;
            this.tbSideOffset.MaxLength = 16;
            this.tbSideOffset.Min = -2147483648;
            this.tbSideOffset.Name = "tbSideOffset";
            this.tbSideOffset.Sign = true;
            this.tbSideOffset.Size = new System.Drawing.Size(152, 23);
            this.tbSideOffset.TabIndex = 3;
            this.tbSideOffset.Tag = "10008";
            this.tbSideOffset.Text = "0";
            // 
            // tbCenterOffest
            // 
            this.tbCenterOffest.CaptionText = "";
            this.tbCenterOffest.data = 0D;
            this.tbCenterOffest.InputType = QUADATIA.UI.InputType.Angle;
            this.tbCenterOffest.Location = new System.Drawing.Point(79, 33);
            this.tbCenterOffest.Max = double.MaxValue;
            this.tbCenterOffest.MaxLength = 16;
            this.tbCenterOffest.Min = -2147483648;
            this.tbCenterOffest.Name = "tbCenterOffest";
            this.tbCenterOffest.Sign = true;
            this.tbCenterOffest.Size = new System.Drawing.Size(152, 23);
            this.tbCenterOffest.TabIndex = 2;
            this.tbCenterOffest.Tag = "10007";
            this.tbCenterOffest.Text = "0";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 94);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 20);
            this.label13.Text = "右侧埋深";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 20);
            this.label12.Text = "右侧桩位偏角";
            // 
            // tbRightWidth
            // 
            this.tbRightWidth.CaptionText = "";
            this.tbRightWidth.data = 0;
            this.tbRightWidth.InputType = QUADATIA.UI.InputType.Double;
            this.tbRightWidth.Location = new System.Drawing.Point(162, 5);
            this.tbRightWidth.Max = double.MaxValue;
            this.tbRightWidth.Min = -2147483648;
            this.tbRightWidth.Name = "tbRightWidth";
            this.tbRightWidth.Sign = true;
            this.tbRightWidth.Size = new System.Drawing.Size(69, 23);
            this.tbRightWidth.TabIndex = 1;
            this.tbRightWidth.Tag = "10006";
            this.tbRightWidth.Text = "0";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(3, 36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 20);
            this.label15.Text = "中桩偏角";
            // 
            // tbLeftWidth
            // 
            this.tbLeftWidth.CaptionText = "";
            this.tbLeftWidth.data = 0;
            this.tbLeftWidth.InputType = QUADATIA.UI.InputType.Double;
            this.tbLeftWidth.Location = new System.Drawing.Point(43, 5);
            this.tbLeftWidth.Max = double.MaxValue;
            this.tbLeftWidth.Min = -2147483648;
            this.tbLeftWidth.Name = "tbLeftWidth";
            this.tbLeftWidth.Sign = true;
            this.tbLeftWidth.Size = new System.Drawing.Size(69, 23);
            this.tbLeftWidth.TabIndex = 0;
            this.tbLeftWidth.Tag = "10005";
            this.tbLeftWidth.Text = "0";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(118, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 20);
            this.label9.Text = "右侧";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 20);
            this.label8.Text = "左侧";
            // 
            // lvPoints
            // 
            this.lvPoints.Columns.Add(this.ch1);
            this.lvPoints.Columns.Add(this.ch2);
            this.lvPoints.Columns.Add(this.ch3);
            this.lvPoints.Columns.Add(this.ch4);
            this.lvPoints.FullRowSelect = true;
            this.lvPoints.Location = new System.Drawing.Point(3, 208);
            this.lvPoints.Name = "lvPoints";
            this.lvPoints.Size = new System.Drawing.Size(234, 109);
            this.lvPoints.TabIndex = 2;
            this.lvPoints.View = System.Windows.Forms.View.Details;
            // 
            // ch1
            // 
            this.ch1.Text = "点名";
            this.ch1.Width = 60;
            // 
            // ch2
            // 
            this.ch2.Text = "X";
            this.ch2.Width = 96;
            // 
            // ch3
            // 
            this.ch3.Text = "Y";
            this.ch3.Width = 96;
            // 
            // ch4
            // 
            this.ch4.Text = "H";
            this.ch4.Width = 96;
            // 
            // plPolePoint
            // 
            this.plPolePoint.BoardColor = System.Drawing.Color.Black;
            this.plPolePoint.BoardLine = true;
            this.plPolePoint.Controls.Add(this.button3);
            this.plPolePoint.Controls.Add(this.btComputeTask);
            this.plPolePoint.Controls.Add(this.tbRightWidth);
            this.plPolePoint.Controls.Add(this.tbAngleOfSidePole);
            this.plPolePoint.Controls.Add(this.label8);
            this.plPolePoint.Controls.Add(this.tbSideOffset);
            this.plPolePoint.Controls.Add(this.label9);
            this.plPolePoint.Controls.Add(this.tbCenterOffest);
            this.plPolePoint.Controls.Add(this.tbLeftWidth);
            this.plPolePoint.Controls.Add(this.label13);
            this.plPolePoint.Controls.Add(this.label15);
            this.plPolePoint.Controls.Add(this.label12);
            this.plPolePoint.Location = new System.Drawing.Point(243, 60);
            this.plPolePoint.Name = "plPolePoint";
            this.plPolePoint.Size = new System.Drawing.Size(234, 149);
            // 
            // btComputeTask
            // 
            this.btComputeTask.AsSwitch = false;
            this.btComputeTask.ButtonBackground = null;
            this.btComputeTask.ButtonBorder = true;
            this.btComputeTask.ButtonBorderColor = System.Drawing.Color.Black;
            this.btComputeTask.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btComputeTask.ButtonBorderWidth = 1;
            this.btComputeTask.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btComputeTask.ButtonTransparanceBackground = true;
            this.btComputeTask.Checked = false;
            this.btComputeTask.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btComputeTask.FlatApperance = false;
            this.btComputeTask.Location = new System.Drawing.Point(71, 122);
            this.btComputeTask.Name = "btComputeTask";
            this.btComputeTask.Size = new System.Drawing.Size(77, 23);
            this.btComputeTask.TabIndex = 5;
            this.btComputeTask.Text = "展点计算";
            this.btComputeTask.Click += new System.EventHandler(this.btOKPullPoint_Click);
            // 
            // plTowPoint
            // 
            this.plTowPoint.BoardColor = System.Drawing.Color.Black;
            this.plTowPoint.BoardLine = true;
            this.plTowPoint.Controls.Add(this.label5);
            this.plTowPoint.Controls.Add(this.lbName);
            this.plTowPoint.Controls.Add(this.btResetTowTask);
            this.plTowPoint.Controls.Add(this.btOKPolePoint);
            this.plTowPoint.Controls.Add(this.comTowType);
            this.plTowPoint.Controls.Add(this.tbAngleForSplit);
            this.plTowPoint.Controls.Add(this.tbSidePoleHeight);
            this.plTowPoint.Controls.Add(this.label2);
            this.plTowPoint.Controls.Add(this.tbLength3);
            this.plTowPoint.Controls.Add(this.label14);
            this.plTowPoint.Controls.Add(this.label3);
            this.plTowPoint.Controls.Add(this.label7);
            this.plTowPoint.Controls.Add(this.tbLength1);
            this.plTowPoint.Controls.Add(this.tbLength2);
            this.plTowPoint.Controls.Add(this.label6);
            this.plTowPoint.Location = new System.Drawing.Point(3, 60);
            this.plTowPoint.Name = "plTowPoint";
            this.plTowPoint.Size = new System.Drawing.Size(234, 149);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(177, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 17);
            this.label5.Text = "(度)";
            // 
            // btResetTowTask
            // 
            this.btResetTowTask.AsSwitch = false;
            this.btResetTowTask.ButtonBackground = null;
            this.btResetTowTask.ButtonBorder = true;
            this.btResetTowTask.ButtonBorderColor = System.Drawing.Color.Black;
            this.btResetTowTask.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btResetTowTask.ButtonBorderWidth = 1;
            this.btResetTowTask.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btResetTowTask.ButtonTransparanceBackground = true;
            this.btResetTowTask.Checked = false;
            this.btResetTowTask.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btResetTowTask.FlatApperance = false;
            this.btResetTowTask.Location = new System.Drawing.Point(164, 71);
            this.btResetTowTask.Name = "btResetTowTask";
            this.btResetTowTask.Size = new System.Drawing.Size(67, 23);
            this.btResetTowTask.TabIndex = 5;
            this.btResetTowTask.Text = "重置";
            this.btResetTowTask.Click += new System.EventHandler(this.btComputeTask_Click);
            // 
            // tbAngleForSplit
            // 
            this.tbAngleForSplit.CaptionText = "";
            this.tbAngleForSplit.data = 0D;
            this.tbAngleForSplit.InputType = QUADATIA.UI.InputType.Angle;
            this.tbAngleForSplit.Location = new System.Drawing.Point(62, 124);
            this.tbAngleForSplit.Max = double.MaxValue;
            this.tbAngleForSplit.MaxLength = 16;
            this.tbAngleForSplit.Min = -2147483648;
            this.tbAngleForSplit.Name = "tbAngleForSplit";
            this.tbAngleForSplit.Sign = true;
            this.tbAngleForSplit.Size = new System.Drawing.Size(109, 23);
            this.tbAngleForSplit.TabIndex = 4;
            this.tbAngleForSplit.Tag = "10004";
            this.tbAngleForSplit.Text = "0";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(3, 127);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 17);
            this.label14.Text = "水平角";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ibTowPoint
            // 
            this.ibTowPoint.BorderColor = System.Drawing.Color.Black;
            this.ibTowPoint.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Double;
            this.ibTowPoint.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Diagonally;
            this.ibTowPoint.ChangeCheckWhenClick = true;
            this.ibTowPoint.Checked = false;
            this.ibTowPoint.DrawFocusLine = false;
            this.ibTowPoint.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.ibTowPoint.ImageDisabled = null;
            this.ibTowPoint.ImageEnabled = null;
            this.ibTowPoint.ImageSize = new System.Drawing.Size(0, 0);
            this.ibTowPoint.IsCheckButton = true;
            this.ibTowPoint.Location = new System.Drawing.Point(3, 34);
            this.ibTowPoint.MoveText = true;
            this.ibTowPoint.Name = "ibTowPoint";
            this.ibTowPoint.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.ibTowPoint.Size = new System.Drawing.Size(73, 26);
            this.ibTowPoint.Space = 2;
            this.ibTowPoint.TabIndex = 0;
            this.ibTowPoint.Text = "杆位点";
            this.ibTowPoint.TransparenceImage = false;
            this.ibTowPoint.Click += new System.EventHandler(this.ibTowPoint_Click);
            // 
            // plCoordinate
            // 
            this.plCoordinate.BoardColor = System.Drawing.Color.Black;
            this.plCoordinate.BoardLine = true;
            this.plCoordinate.Controls.Add(this.btList);
            this.plCoordinate.Controls.Add(this.btGraph);
            this.plCoordinate.Controls.Add(this.btPickup);
            this.plCoordinate.Controls.Add(this.tbMileage);
            this.plCoordinate.Controls.Add(this.tbH);
            this.plCoordinate.Controls.Add(this.tbY);
            this.plCoordinate.Controls.Add(this.tbX);
            this.plCoordinate.Controls.Add(this.tbName);
            this.plCoordinate.Controls.Add(this.rbPole);
            this.plCoordinate.Controls.Add(this.label16);
            this.plCoordinate.Controls.Add(this.rbPoint);
            this.plCoordinate.Controls.Add(this.label17);
            this.plCoordinate.Controls.Add(this.label18);
            this.plCoordinate.Controls.Add(this.label21);
            this.plCoordinate.Controls.Add(this.label19);
            this.plCoordinate.Controls.Add(this.label20);
            this.plCoordinate.Location = new System.Drawing.Point(483, 60);
            this.plCoordinate.Name = "plCoordinate";
            this.plCoordinate.Size = new System.Drawing.Size(234, 257);
            // 
            // btList
            // 
            this.btList.AsSwitch = false;
            this.btList.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btList.ButtonBackground")));
            this.btList.ButtonBorder = true;
            this.btList.ButtonBorderColor = System.Drawing.Color.White;
            this.btList.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btList.ButtonBorderWidth = 1;
            this.btList.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btList.ButtonTransparanceBackground = false;
            this.btList.Checked = false;
            this.btList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btList.FlatApperance = false;
            this.btList.Location = new System.Drawing.Point(196, 74);
            this.btList.Name = "btList";
            this.btList.Size = new System.Drawing.Size(26, 23);
            this.btList.TabIndex = 15;
            this.btList.Text = "T";
            this.btList.Click += new System.EventHandler(this.btList_Click);
            // 
            // btGraph
            // 
            this.btGraph.AsSwitch = false;
            this.btGraph.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btGraph.ButtonBackground")));
            this.btGraph.ButtonBorder = true;
            this.btGraph.ButtonBorderColor = System.Drawing.Color.White;
            this.btGraph.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btGraph.ButtonBorderWidth = 1;
            this.btGraph.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btGraph.ButtonTransparanceBackground = false;
            this.btGraph.Checked = false;
            this.btGraph.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btGraph.FlatApperance = false;
            this.btGraph.Location = new System.Drawing.Point(196, 14);
            this.btGraph.Name = "btGraph";
            this.btGraph.Size = new System.Drawing.Size(26, 23);
            this.btGraph.TabIndex = 13;
            this.btGraph.Text = "G";
            this.btGraph.Click += new System.EventHandler(this.btGraph_Click);
            // 
            // btPickup
            // 
            this.btPickup.AsSwitch = false;
            this.btPickup.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btPickup.ButtonBackground")));
            this.btPickup.ButtonBorder = true;
            this.btPickup.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btPickup.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btPickup.ButtonBorderWidth = 1;
            this.btPickup.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btPickup.ButtonTransparanceBackground = false;
            this.btPickup.Checked = false;
            this.btPickup.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btPickup.FlatApperance = false;
            this.btPickup.Location = new System.Drawing.Point(196, 44);
            this.btPickup.Name = "btPickup";
            this.btPickup.Size = new System.Drawing.Size(26, 23);
            this.btPickup.TabIndex = 14;
            this.btPickup.Text = "L";
            this.btPickup.Click += new System.EventHandler(this.btPickup_Click);
            // 
            // tbMileage
            // 
            this.tbMileage.CaptionText = "";
            this.tbMileage.data = 0;
            this.tbMileage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.tbMileage.InputType = QUADATIA.UI.InputType.Double;
            this.tbMileage.Location = new System.Drawing.Point(72, 142);
            this.tbMileage.Max = double.MaxValue;
            this.tbMileage.Min = -2147483648;
            this.tbMileage.Name = "tbMileage";
            this.tbMileage.Sign = true;
            this.tbMileage.Size = new System.Drawing.Size(118, 21);
            this.tbMileage.TabIndex = 6;
            this.tbMileage.Tag = "10010";
            this.tbMileage.Text = "0";
            // 
            // tbH
            // 
            this.tbH.CaptionText = "";
            this.tbH.data = 0;
            this.tbH.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.tbH.InputType = QUADATIA.UI.InputType.Double;
            this.tbH.Location = new System.Drawing.Point(72, 115);
            this.tbH.Max = double.MaxValue;
            this.tbH.Min = -2147483648;
            this.tbH.Name = "tbH";
            this.tbH.Sign = true;
            this.tbH.Size = new System.Drawing.Size(118, 21);
            this.tbH.TabIndex = 5;
            this.tbH.Tag = "10013";
            this.tbH.Text = "0";
            // 
            // tbY
            // 
            this.tbY.CaptionText = "";
            this.tbY.data = 500000;
            this.tbY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.tbY.InputType = QUADATIA.UI.InputType.Double;
            this.tbY.Location = new System.Drawing.Point(72, 88);
            this.tbY.Max = double.MaxValue;
            this.tbY.Min = -2147483648;
            this.tbY.Name = "tbY";
            this.tbY.Sign = true;
            this.tbY.Size = new System.Drawing.Size(118, 21);
            this.tbY.TabIndex = 4;
            this.tbY.Tag = "10012";
            this.tbY.Text = "500000";
            // 
            // tbX
            // 
            this.tbX.CaptionText = "";
            this.tbX.data = 2544580.9888999998;
            this.tbX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.tbX.InputType = QUADATIA.UI.InputType.Double;
            this.tbX.Location = new System.Drawing.Point(72, 61);
            this.tbX.Max = double.MaxValue;
            this.tbX.Min = -2147483648;
            this.tbX.Name = "tbX";
            this.tbX.Sign = true;
            this.tbX.Size = new System.Drawing.Size(118, 21);
            this.tbX.TabIndex = 3;
            this.tbX.Tag = "10011";
            this.tbX.Text = "2544580.9889";
            // 
            // tbName
            // 
            this.tbName.CaptionText = "";
            this.tbName.data = 0;
            this.tbName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.tbName.InputType = QUADATIA.UI.InputType.Text;
            this.tbName.Location = new System.Drawing.Point(72, 14);
            this.tbName.Max = 0;
            this.tbName.Min = 0;
            this.tbName.Name = "tbName";
            this.tbName.Sign = true;
            this.tbName.Size = new System.Drawing.Size(118, 21);
            this.tbName.TabIndex = 0;
            this.tbName.Tag = "10014";
            // 
            // rbPole
            // 
            this.rbPole.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.rbPole.Location = new System.Drawing.Point(117, 37);
            this.rbPole.Name = "rbPole";
            this.rbPole.Size = new System.Drawing.Size(39, 20);
            this.rbPole.TabIndex = 2;
            this.rbPole.TabStop = false;
            this.rbPole.Text = "变换点";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(13, 142);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 20);
            this.label16.Text = "里程桩";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbPoint
            // 
            this.rbPoint.Checked = true;
            this.rbPoint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.rbPoint.Location = new System.Drawing.Point(72, 37);
            this.rbPoint.Name = "rbPoint";
            this.rbPoint.Size = new System.Drawing.Size(39, 20);
            this.rbPoint.TabIndex = 1;
            this.rbPoint.Text = "杆位点";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.label17.Location = new System.Drawing.Point(13, 115);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 20);
            this.label17.Text = "高程H";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.label18.Location = new System.Drawing.Point(13, 89);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 20);
            this.label18.Text = "坐标Y";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.label21.Location = new System.Drawing.Point(13, 62);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 20);
            this.label21.Text = "坐标X";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.label19.Location = new System.Drawing.Point(13, 37);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 20);
            this.label19.Text = "杆位";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.label20.Location = new System.Drawing.Point(13, 17);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 20);
            this.label20.Text = "名称";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ibPullPoint
            // 
            this.ibPullPoint.BorderColor = System.Drawing.Color.Black;
            this.ibPullPoint.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Double;
            this.ibPullPoint.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Diagonally;
            this.ibPullPoint.ChangeCheckWhenClick = true;
            this.ibPullPoint.Checked = false;
            this.ibPullPoint.DrawFocusLine = false;
            this.ibPullPoint.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.ibPullPoint.ImageDisabled = null;
            this.ibPullPoint.ImageEnabled = null;
            this.ibPullPoint.ImageSize = new System.Drawing.Size(0, 0);
            this.ibPullPoint.IsCheckButton = true;
            this.ibPullPoint.Location = new System.Drawing.Point(76, 34);
            this.ibPullPoint.MoveText = true;
            this.ibPullPoint.Name = "ibPullPoint";
            this.ibPullPoint.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.ibPullPoint.Size = new System.Drawing.Size(73, 26);
            this.ibPullPoint.Space = 2;
            this.ibPullPoint.TabIndex = 1;
            this.ibPullPoint.Text = "变换点";
            this.ibPullPoint.TransparenceImage = false;
            this.ibPullPoint.Click += new System.EventHandler(this.ibPullPoint_Click);
            // 
            // PowerFramePointEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(723, 320);
            this.Controls.Add(this.plCoordinate);
            this.Controls.Add(this.ibPullPoint);
            this.Controls.Add(this.ibTowPoint);
            this.Controls.Add(this.plTowPoint);
            this.Controls.Add(this.plPolePoint);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvPoints);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PowerFramePointEditor";
            this.Text = "生成电力线";
            this.plPolePoint.ResumeLayout(false);
            this.plTowPoint.ResumeLayout(false);
            this.plCoordinate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
