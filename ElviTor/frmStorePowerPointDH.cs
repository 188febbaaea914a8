/*
 * Shows a modal form that confirms and stores one surveyed point. The caller passes a point to
 * ShowDialog, which clones it, and the form edits that clone's name, type, memo, antenna height
 * and the line-drawing parameters that depend on the type. The caller then reads the result
 * through PresentPowerPoint. Initialize fills the lists, reselects the last stored type and runs
 * the type handler. That handler sets which controls are shown or enabled, then calls the
 * edit-line or span-object handlers to set labels and default values. btOk_Click writes the values
 * into the clone and advances the shared counters in Document.MySet. It also updates the
 * crossing-group state there (indexOfGroup, PrevMidSectionPowerPt, NextMidSectionPowerPt), which
 * decides the type and group position the next show opens with. Memos are kept in a text file
 * beside the program: LoadListMemo reads them and btAddMemo_Click appends to them.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 名称：存储测量点
    /// </summary>
    public class frmStorePowerPointDH : FormEx
    {
        /// <summary>
        /// Static flag set at the end of the first Initialize. While it is true the combo lists are
        /// not filled again, so showing the single reused instance again does not add duplicate
        /// items. The lists keep their items between shows.
        /// </summary>
        static bool firstShowMark = false;

        /// <summary>
        /// The form's working point. ShowDialog replaces it with the object returned by Clone. The
        /// antenna and OK handlers then adjust its heights, names, type and Properties, and the
        /// caller reads it back through PresentPowerPoint.
        /// </summary>
        private PowerPoint presentPowerPoint = new PowerPoint();
        /// <summary>
        /// True only after the swept-store sub-dialog has returned OK during the current show;
        /// Initialize sets it back to false on every show.
        /// </summary>
        private bool isSweptStore;
        /// <summary>
        /// Copied from the swept-store sub-dialog only when that dialog returns OK; otherwise it
        /// keeps whatever an earlier show left in it.
        /// </summary>
        private double perDist;
        private double perH;
        /// <summary>
        /// Position in the current crossing group, chosen by the three radio buttons: 0 for start,
        /// 1 for finish, 2 for middle. btOk_Click copies it into Document.MySet.indexOfGroup, which
        /// the type handler reads on the next show.
        /// </summary>
        private int groupPowerPointIndex;
        /// <summary>
        /// Snapshot of Document.MySet.PrevMidSectionPowerPt, taken when finish or middle is checked
        /// and cleared to null when start is checked; btOk_Click writes it back to MySet.
        /// </summary>
        private PowerPoint prev;
        /// <summary>
        /// Snapshot of Document.MySet.NextMidSectionPowerPt with the same life cycle as prev.
        /// </summary>
        private PowerPoint next;
        /// <summary>
        /// Set to true by tbDeltaH_TextChanged, which also fires when code assigns the box's Text.
        /// </summary>
        private bool isDeltaHChanged;
        /// <summary>
        /// Set to true by tbLineWidth_TextChanged, including when handlers assign default texts.
        /// </summary>
        private bool isLineWidthChanged;
        /// <summary>
        /// Set to true by tbAngle_TextChanged, including when handlers assign default texts.
        /// </summary>
        private bool isAngleChanged;

        /// <summary>
        /// Private, so the form can only be obtained through Instance.
        /// </summary>
        private frmStorePowerPointDH()
        {
            InitializeComponent();
            KeepWhenClosing = true;
        }
        /// <summary>
        /// Created on the first read of Instance; every later read returns the same object.
        /// </summary>
        static frmStorePowerPointDH instance;
        public static frmStorePowerPointDH Instance
        {
            get
            {
                if (instance == null)
                    instance = new frmStorePowerPointDH();
                return instance;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            //加载所有跨越物类型
            if (!firstShowMark)
            {
                // The type handlers switch on SelectedIndex, so the order of the PowerPointString
                // arrays must match the index numbers used in the switches below.
                foreach (string item in PowerPointString.string_SpanObject)
                {
                    cbSpanObjectModel.Items.Add(item);
                }
            }
            // Every show starts on the first span object. A ComboBox raises SelectedIndexChanged
            // only when the index actually changes, so the span handler runs here only if a
            // different item was selected before.
            if (cbSpanObjectModel.Items.Count > 0)
            {
                cbSpanObjectModel.SelectedIndex = 0;
            }

            //加载所有点类型
            if (!firstShowMark)
            {
                // The positions in this list are cast to PointType in btOk_Click, so its order
                // must follow the PointType enum.
                foreach (string item in PowerPointString.string_PointType)
                {
                    cbPointCodeType.Items.Add(item);
                }
            }
            //加载所有绘杆类型
            if (!firstShowMark)
            {
                foreach (string item in PowerPointString.string_PoleStyle)
                {
                    cbPoleStyle.Items.Add(item);
                }
            }
            if (cbPoleStyle.Items.Count > 0)
            {
                cbPoleStyle.SelectedIndex = 0;
            }
            //加载所有编辑线
            if (!firstShowMark)
            {
                foreach (string item in PowerPointString.string_SpanLines)
                {
                    cbEditLine.Items.Add(item);
                }
            }

            // The memo list is rebuilt from the file on each show, so memos added with
            // btAddMemo_Click, which appends to that file, appear again next time.
            LoadListMemo();

            if (cbEditLine.Items.Count > 0)
            {
                cbEditLine.SelectedIndex = 0;
            }
            // Opens on the type stored by the previous OK in PresentPtType. If that enum value is
            // not a valid index for the list, the first type is used.
            if (cbPointCodeType.Items.Count > (int)Document.MySet.PresentPtType)
            {
                cbPointCodeType.SelectedIndex = (int)Document.MySet.PresentPtType;
            }
            else if (cbPointCodeType.Items.Count > 0)
            {
                cbPointCodeType.SelectedIndex = 0;
            }
            firstShowMark = true;
            // Swept store is offered only when a reference line is selected in MySet.
            btSweptStore.Enabled = Document.MySet.IsRefLineSelected;
            isSweptStore = false;

        }

        /// <summary>
        /// Binds A to the antenna-height dialog, Return to OK and Escape to Cancel, each routed to
        /// the same handler as the matching button.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(btAntennaHeight, Keys.A, new EventHandler(btAntH_Click));
            AddKey(btOK, Keys.Return, new EventHandler(btOk_Click));
            AddKey(btCancel, Keys.Escape, new EventHandler(btCancel_Click));
        }

        /// <summary>
        /// Read by the caller after OK to get the edited copy; the setter replaces the working
        /// point outright.
        /// </summary>
        public PowerPoint PresentPowerPoint
        {
            get
            {
                return presentPowerPoint;
            }
            set
            {
                presentPowerPoint = value;
            }
        }

        /// <summary>
        /// Tells the caller whether the swept-store values in PerDist and PerH were confirmed
        /// during this show.
        /// </summary>
        public bool IsSweptStore
        {
            get
            {
                return isSweptStore;
            }
            set
            {
                isSweptStore = value;
            }
        }

        public double PerDist
        {
            get
            {
                return perDist;
            }
            set
            {
                perDist = value;
            }
        }

        public double PerH
        {
            get
            {
                return perH;
            }
            set
            {
                perH = value;
            }
        }
        /// <summary>
        /// Write-only; enables or disables the antenna height box and its button together.
        /// </summary>
        public bool AntHEnabled
        {
            set
            {
                this.txAntAvrHeight.Enabled = value;
                this.btAntennaHeight.Enabled = value;
            }
        }


        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="boss"></param>
        /// <param name="presentPt"></param>
        /// <param name="mileage"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(Control boss, PowerPoint presentPt, double mileage)
        {
            // The order matters. Initialize sets the selections, then the type handler is called
            // directly, because setting SelectedIndex to the value it already has raises no event
            // and the controls would keep the previous show's layout.
            Boss = boss;
            Initialize();
            EventArgs e = new EventArgs();
            this.cbPointCodeType_SelectedIndexChanged(this, e);
            //拷贝一份
            presentPowerPoint = presentPt.Clone() as PowerPoint;

            // The values shown follow whichever coordinate radio is checked. rbXYH starts checked
            // in InitializeComponent and the radios keep their state between shows of this one
            // instance.
            if (rbXYH.Checked)
            {
                tbCoord1.data = presentPowerPoint.Xyh.x;
                tbCoord2.data = presentPowerPoint.Xyh.y;
                // The height box follows the same coordinate system as the two coordinate boxes.
                tbItemHig.data = presentPowerPoint.Xyh.h;
            }
            else if (rbBLH.Checked)
            {
                tbCoord1.data = presentPowerPoint.Blh84.B;
                tbCoord2.data = presentPowerPoint.Blh84.L;
                tbItemHig.data = presentPowerPoint.Blh84.H;
            }

            tbMileage.data = mileage;
            // Shows the antenna height with the current antenna's phase offset removed. For
            // example, AntHeight 1.862 and PhaseOffset 0.062 display 1.800.
            txAntAvrHeight.data = presentPowerPoint.AntHeight - Document.EnvironmentSet.AntCurrent.AntSet.PhaseOffset;
            // Runs modally. The only handlers that set a result are btOk_Click (OK) and
            // btCancel_Click (Cancel).
            return base.ShowDialog();
        }

        #region 注册可用事件
        /// <summary>
        /// 点类型改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPointCodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each case sets the controls for one point type and proposes a name. The name is a
            // resource pattern formatted with the type's name prefix and a counter: the shared
            // PointAllID when IsAllPtInline is on, otherwise the type's own counter. Cases 0 to 4
            // hide every line-drawing control. Indices not listed leave the layout unchanged.
            switch (cbPointCodeType.SelectedIndex)
            {
                case 0://导线点
                    rbLineStart.Visible = false;
                    rbLineFinish.Visible = false;
                    rbLineMiddle.Visible = false;
                    cbPoleStyle.Visible = false;
                    cbEditLine.Visible = false;
                    cbSpanObjectModel.Visible = false;
                    lbPoleStyle.Visible = false;
                    lbEditLine.Visible = false;
                    lbSpanObject.Visible = false;
                    tbAngle.Enabled = false;
                    tbLineWidth.Enabled = false;
                    tbDeltaH.Enabled = false;
                    btView.Enabled = false;
                    if (Document.EnvironmentSet.IsAllPtInline)
                    {
                        // With IsAllPtInline on, every type numbers from the single PointAllID, so
                        // names from different types form one sequence.
                        tbPointName.Text = string.Format(Properties.Resources.kho81IBwLW(), Document.MySet.PointJName, Document.MySet.PointAllID);
                    }
                    else
                    {
                        tbPointName.Text = string.Format(Properties.Resources.sLMXsTmls4(), Document.MySet.PointJName, Document.MySet.PointJID);
                    }
                    break;
                case 1://中继点
                    rbLineStart.Visible = false;
                    rbLineFinish.Visible = false;
                    rbLineMiddle.Visible = false;
                    cbPoleStyle.Visible = false;
                    cbEditLine.Visible = false;
                    cbSpanObjectModel.Visible = false;
                    lbPoleStyle.Visible = false;
                    lbEditLine.Visible = false;
                    lbSpanObject.Visible = false;
                    tbAngle.Enabled = false;
                    tbLineWidth.Enabled = false;
                    tbDeltaH.Enabled = false;
                    btView.Enabled = false;
                    if (Document.EnvironmentSet.IsAllPtInline)
                    {
                        tbPointName.Text = string.Format(Properties.Resources.Ywy55rugtd(), Document.MySet.PointZName, Document.MySet.PointAllID);
                    }
                    else
                    {
                        tbPointName.Text = string.Format(Properties.Resources.X7GW8gJw9q(), Document.MySet.PointZName, Document.MySet.PointZID);
                    }
                    break;
                case 2://碎步点
                    rbLineStart.Visible = false;
                    rbLineFinish.Visible = false;
                    rbLineMiddle.Visible = false;
                    cbPoleStyle.Visible = false;
                    cbEditLine.Visible = false;
                    cbSpanObjectModel.Visible = false;
                    lbPoleStyle.Visible = false;
                    lbEditLine.Visible = false;
                    lbSpanObject.Visible = false;
                    tbAngle.Enabled = false;
                    tbLineWidth.Enabled = false;
                    tbDeltaH.Enabled = false;
                    btView.Enabled = false;
                    if (Document.EnvironmentSet.IsAllPtInline)
                    {
                        tbPointName.Text = string.Format(Properties.Resources.MGarcTIvnT(), Document.MySet.PointFName, Document.MySet.PointAllID);
                    }
                    else
                    {
                        tbPointName.Text = string.Format(Properties.Resources.ejDw4mEsD9(), Document.MySet.PointFName, Document.MySet.PointFID);
                    }
                    break;
                // Types 3 and 4 share one layout and the PointOtherID counter, which every type
                // from 3 upward also uses.
                case 3://断面起点
                case 4://断面终点
                    rbLineStart.Visible = false;
                    rbLineFinish.Visible = false;
                    rbLineMiddle.Visible = false;
                    cbPoleStyle.Visible = false;
                    cbEditLine.Visible = false;
                    cbSpanObjectModel.Visible = false;
                    lbPoleStyle.Visible = false;
                    lbEditLine.Visible = false;
                    lbSpanObject.Visible = false;
                    tbAngle.Enabled = false;
                    tbLineWidth.Enabled = false;
                    tbDeltaH.Enabled = false;
                    btView.Enabled = false;
                    if (Document.EnvironmentSet.IsAllPtInline)
                    {
                        tbPointName.Text = string.Format(Properties.Resources.dF1CLsRLAK(), Document.MySet.PointOtherName, Document.MySet.PointAllID);
                    }
                    else
                    {
                        tbPointName.Text = string.Format(Properties.Resources.AHoILY1bsx(), Document.MySet.PointOtherName, Document.MySet.PointOtherID);
                    }
                    break;
                case 5://绘杆
                    // The label texts are set here, but cbEditLine_SelectedIndexChanged, called
                    // next, sets them again for the current edit-line index.
                    lbRatio.Text = Properties.Resources.OUVmZOrXJL();
                    lbDis.Text = Properties.Resources.wiEGSOCoRW();

                    // Called directly with null arguments to apply the defaults for the current
                    // edit-line index. The enabled states assigned after it take precedence over
                    // those the handler chose. For example, tbDeltaH ends disabled and cbPoleStyle
                    // enabled even for edit-line indices of 16 and above.
                    this.cbEditLine_SelectedIndexChanged(null, null);
                    cbPoleStyle.Visible = true;
                    cbEditLine.Visible = true;
                    lbPoleStyle.Visible = true;
                    lbEditLine.Visible = true;
                    rbLineStart.Visible = false;
                    rbLineFinish.Visible = false;
                    rbLineMiddle.Visible = false;
                    cbSpanObjectModel.Visible = false;
                    lbSpanObject.Visible = false;
                    tbDeltaH.Enabled = false;
                    tbAngle.Enabled = true;
                    tbLineWidth.Enabled = true;
                    btView.Enabled = true;
                    cbPoleStyle.Enabled = true;
                    cbEditLine.Enabled = true;
                    if (Document.EnvironmentSet.IsAllPtInline)
                    {
                        tbPointName.Text = string.Format(Properties.Resources.cT21U4fcJT(), Document.MySet.PointOtherName, Document.MySet.PointAllID);
                    }
                    else
                    {
                        tbPointName.Text = string.Format(Properties.Resources.CJsaAvaiJs(), Document.MySet.PointOtherName, Document.MySet.PointOtherID);
                    }
                    break;
                case 6://编辑线
                    // Edit-line points use the span-object list instead of the pole-style and
                    // edit-line lists.
                    cbSpanObjectModel.Visible = true;
                    lbSpanObject.Visible = true;
                    rbLineStart.Visible = false;
                    rbLineFinish.Visible = false;
                    rbLineMiddle.Visible = false;
                    cbPoleStyle.Visible = false;
                    cbEditLine.Visible = false;
                    lbPoleStyle.Visible = false;
                    lbEditLine.Visible = false;
                    cbSpanObjectModel.Enabled = true;
                    lbSpanObject.Visible = true;
                    tbAngle.Enabled = true;
                    tbLineWidth.Enabled = true;
                    tbDeltaH.Enabled = true;
                    btView.Enabled = true;
                    if (Document.EnvironmentSet.IsAllPtInline)
                    {
                        tbPointName.Text = string.Format(Properties.Resources.gQUB3F2JOD(), Document.MySet.PointOtherName, Document.MySet.PointAllID);
                    }
                    else
                    {
                        tbPointName.Text = string.Format(Properties.Resources.ckfxiNOaHr(), Document.MySet.PointOtherName, Document.MySet.PointOtherID);
                    }
                    // Runs last, so the labels and default texts match the span object that is
                    // currently selected for type 6.
                    cbSpanObjectModel_SelectedIndexChanged(null, null);
                    break;
                case 7://跨越左
                    cbSpanObjectModel.Visible = true;
                    lbSpanObject.Visible = true;
                    rbLineStart.Visible = true;
                    rbLineFinish.Visible = true;
                    rbLineMiddle.Visible = false;
                    // The span handler runs before a radio is checked. Checking rbLineFinish or
                    // rbLineStart below then raises rbLineEndItemBody_CheckedChanged, which sets
                    // groupPowerPointIndex and the prev/next snapshots.
                    cbSpanObjectModel_SelectedIndexChanged(null, null);
                    // indexOfGroup is 1 only after the previous OK stored a type-7 start point.
                    // This point is then the finish, and its width, angle and span object are
                    // editable. Any other value begins a new group with those inputs locked.
                    if (Document.MySet.indexOfGroup == 1)
                    {
                        rbLineFinish.Checked = true;
                        cbPoleStyle.Visible = false;
                        cbEditLine.Visible = false;
                        lbPoleStyle.Visible = false;
                        lbEditLine.Visible = false;
                        tbDeltaH.Enabled = false;

                        cbSpanObjectModel.Enabled = true;
                        lbSpanObject.Enabled = true;
                        tbAngle.Enabled = true;
                        tbLineWidth.Enabled = true;
                        btView.Enabled = true;
                    }
                    else
                    {
                        rbLineStart.Checked = true;
                        cbPoleStyle.Visible = false;
                        cbEditLine.Visible = false;
                        lbPoleStyle.Visible = false;
                        lbEditLine.Visible = false;
                        tbAngle.Enabled = false;
                        tbLineWidth.Enabled = false;
                        tbDeltaH.Enabled = false;
                        btView.Enabled = false;

                        cbSpanObjectModel.Enabled = false;
                        lbSpanObject.Enabled = false;
                    }
                    if (Document.EnvironmentSet.IsAllPtInline)
                    {
                        tbPointName.Text = string.Format(Properties.Resources.JuLCbFIKCR(), Document.MySet.PointOtherName, Document.MySet.PointAllID);
                    }
                    else
                    {
                        tbPointName.Text = string.Format(Properties.Resources.xhwt5miWgO(), Document.MySet.PointOtherName, Document.MySet.PointOtherID);
                    }
                    break;
                case 8://跨越右
                    // Type 8 groups have three steps, and the radio is picked from indexOfGroup: 0
                    // gives start, 1 gives finish, 2 gives middle. For any other value no radio is
                    // changed and the previous check state remains.
                    rbLineStart.Visible = true;
                    rbLineFinish.Visible = true;
                    rbLineMiddle.Visible = true;
                    cbPoleStyle.Visible = false;
                    cbEditLine.Visible = false;
                    cbSpanObjectModel.Visible = false;
                    lbPoleStyle.Visible = false;
                    lbEditLine.Visible = false;
                    lbSpanObject.Visible = false;
                    tbAngle.Enabled = false;
                    tbDeltaH.Enabled = false;
                    btView.Enabled = false;
                    if (Document.MySet.indexOfGroup == 0)
                    {
                        rbLineStart.Checked = true;
                        tbLineWidth.Enabled = false;
                    }
                    else if (Document.MySet.indexOfGroup == 1)
                    {
                        rbLineFinish.Checked = true;
                        tbLineWidth.Enabled = false;
                    }
                    else if (Document.MySet.indexOfGroup == 2)
                    {
                        // Only the middle point of a type-8 group takes a line width.
                        rbLineMiddle.Checked = true;
                        tbLineWidth.Enabled = true;
                    }
                    if (Document.EnvironmentSet.IsAllPtInline)
                    {
                        tbPointName.Text = string.Format(Properties.Resources.AAEYEBRp4O(), Document.MySet.PointOtherName, Document.MySet.PointAllID);
                    }
                    else
                    {
                        tbPointName.Text = string.Format(Properties.Resources.ZKSgmfIxz0(), Document.MySet.PointOtherName, Document.MySet.PointOtherID);
                    }
                    break;
            }

            //高程默认不可编辑
            this.tbItemHig.Enabled = false;
            //断面起点在平面坐标下可手动输入高程
            if (rbXYH.Checked && cbPointCodeType.SelectedIndex == 3)
            {
                // Elevation can be typed only for type 3 in plane coordinates; btOk_Click then
                // writes it into Xyh.h and converts it to BLH.
                this.tbItemHig.Enabled = true;
            }
        }
        /// <summary>
        /// 编辑线类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbEditLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 17 swaps the two labels, widens the angle box to 63 and hides the angle-picker
            // button. Every other index restores width 32 and shows the button.
            int index = cbEditLine.SelectedIndex;
            if (index == 17)
            {
                lbDis.Text = Properties.Resources.wiEGSOCoRW();
                lbRatio.Text = Properties.Resources.qCkCyYlPTA();
                this.tbAngle.Width = 63;
                this.btView.Visible = false;
            }
            else
            {
                lbDis.Text = Properties.Resources.OUVmZOrXJL();
                lbRatio.Text = Properties.Resources.kfCyyu6ysT();
                this.tbAngle.Width = 32;
                this.btView.Visible = true;
            }

            // Indices below 16, including -1 when nothing is selected, zero the width and angle
            // and reset the pole style to its first entry. The Text assignments come after the
            // data assignments, so the boxes end up showing the resource texts.
            if (cbEditLine.SelectedIndex < 16)
            {
                this.tbDeltaH.Enabled = false;
                this.cbPoleStyle.Enabled = true;
                this.tbLineWidth.Enabled = true;

                this.tbLineWidth.data = 0;
                this.tbAngle.data = 0;
                this.cbPoleStyle.SelectedIndex = 0;

                this.tbLineWidth.Text = Properties.Resources.c5N5ZkGn6V();
                this.tbAngle.Text = Properties.Resources.MJNsPCxoKc();
            }
            else
            {
                // For indices 16 and above the pole style is locked and the height difference is
                // editable, unless the case below disables it again.
                this.tbDeltaH.Enabled = true;//绝对高程差
                this.cbPoleStyle.Enabled = false;
                this.tbLineWidth.Enabled = true;

                // Defaults by index: 16 gives angle 30, width 15, height difference 0; 17 gives 0,
                // 8, 0; 18 to 23 give 15, 0.2, 10. For 24 to 32, angle is 15, width and height
                // difference are 0, and those two boxes are disabled. Indices above 32 keep
                // whatever the boxes already held.
                int type = index;
                switch (type)
                {
                    case 16:
                        this.tbAngle.data = 30;
                        this.tbLineWidth.data = 15;
                        this.tbDeltaH.data = 0;

                        break;
                    case 17:
                        this.tbAngle.data = 0;
                        this.tbLineWidth.data = 8;
                        this.tbDeltaH.data = 0;
                        break;
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                        this.tbAngle.data = 15;
                        this.tbLineWidth.data = 0.2;
                        this.tbDeltaH.data = 10;
                        break;
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                        this.tbDeltaH.Enabled = false;
                        this.tbLineWidth.Enabled = false;

                        this.tbAngle.data = 15;
                        this.tbLineWidth.data = 0;
                        this.tbDeltaH.data = 0;
                        break;
                }

            }
        }
        #region 事件
        /// <summary>
        /// 推扫
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSweptStore_Click(object sender, EventArgs e)
        {
            // Places the sub-dialog 119 pixels left of the button's top-left corner. The point is
            // converted with the form's PointToScreen before being passed to GetInstance.
            Point p = new Point(btSweptStore.Left - 119, btSweptStore.Top);
            p = this.PointToScreen(p);
            frmSweptStore frmSS = frmSweptStore.GetInstance(p.X, p.Y, this);
            // If the sub-dialog is cancelled, isSweptStore, perDist and perH keep their current
            // values.
            if (frmSS.ShowDialog() == DialogResult.OK)
            {
                isSweptStore = true;
                perDist = frmSS.perDist;
                perH = frmSS.perH;
            }

        }

        /// <summary>
        /// 设置天线高
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAntH_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the building of the antenna manager and its frame, not
            // the time the frame is open.
            Cursor.Current = Cursors.WaitCursor;
            ctlAntennaManager ctl = new ctlAntennaManager();
            frmFrame f = new frmFrame(ctl);
            // The frame's OK button also runs btAddAntenna_Click, so the manager saves its
            // settings when the user confirms. A new frame is built on each click, so these
            // handlers do not pile up.
            f.btOK.Click += new EventHandler(btAddAntenna_Click);
            Cursor.Current = Cursors.Default;
            f.Caption = Properties.Resources.gNOWuaoS3B();
            f.Boss = this;
            // Cancelling leaves the heights and the point unchanged.
            if (f.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Shifts the displayed elevation by the old displayed pole height minus the new
            // PoleVerticalHeight. For example, shown 1.500 and new 1.800 lowers the elevation box
            // by 0.300.
            this.tbItemHig.data += this.txAntAvrHeight.data - Document.EnvironmentSet.AntCurrent.PoleVerticalHeight;
            this.txAntAvrHeight.data = Document.EnvironmentSet.AntCurrent.PoleVerticalHeight;
            // The same kind of correction applied to the point itself: H changes by the old
            // AntHeight minus the new AntH, so 1.900 to 2.100 lowers H by 0.200. Xyh is then
            // recomputed from the corrected BLH, and the new AntH is stored so a later correction
            // starts from it.
            presentPowerPoint.Blh84.H += presentPowerPoint.AntHeight - Document.EnvironmentSet.AntCurrent.AntH;
            Document.BLH2XYh(presentPowerPoint.Blh84, ref presentPowerPoint.Xyh);
            presentPowerPoint.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;



        }

        /// <summary>
        /// 保存天线设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAddAntenna_Click(object sender, EventArgs e)
        {

            try
            {
                // The sender is the frame's OK button, and its parent's parent is expected to be
                // the frmFrame. If either as-cast yields null, the method returns without saving.
                frmFrame boss = (sender as Control).Parent.Parent as frmFrame;
                if (boss == null)
                {
                    return;
                }
                ctlAntennaManager ctl = boss.InnerControl as ctlAntennaManager;
                if (ctl == null)
                {
                    return;
                }
                // Calls the manager's save handler directly, as if its own Save button had been
                // clicked.
                ctl.btSave_Click(ctl.btSave, e);
            }
            catch
            {
            }

        }

        /// <summary>
        /// 角度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btView_Click(object sender, EventArgs e)
        {
            // The angle picker starts from the point's plane coordinates. Only an OK result writes
            // its angle into tbAngle.
            frmGetAngle fa = new frmGetAngle(this.presentPowerPoint.Xyh);
            fa.Boss = this;
            if (fa.ShowDialog() == DialogResult.OK)
            {
                tbAngle.data = fa.Angel;
            }
        }
        /// <summary>
        /// 添加点：
        /// 点类型、名称属性、视图缩放判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOk_Click(object sender, EventArgs e)
        {
            // The name and the antenna height must be non-empty before anything is written.
            if (tbPointName.Text.Length < 1 || txAntAvrHeight.Text.Length < 1)
            {
                MessageBox.Show(Properties.Resources.scCiWJO3v5());
                return;
            }
            // This index is later cast to PointType, so the type list order must match the enum.
            int selectedIndex = cbPointCodeType.SelectedIndex;
            bool nameFlag = false;
            //第一步：设置测量点的名称和ID
            if (selectedIndex == 0)
            {
                // ParseName writes the split ID and name straight into Document.MySet through out
                // parameters, so those fields are assigned even when it returns false. PointAllID
                // then takes the same ID. For example, a parsed ID of 12 sets PointJID and
                // PointAllID to 12, and the increments below make both 13 for the next proposed
                // name.
                nameFlag = Document.ParseName(tbPointName.Text, out Document.MySet.PointJID, out Document.MySet.PointJName);
                Document.MySet.PointAllID = Document.MySet.PointJID;
            }
            else if (selectedIndex == 1)
            {
                nameFlag = Document.ParseName(tbPointName.Text, out Document.MySet.PointZID, out Document.MySet.PointZName);
                Document.MySet.PointAllID = Document.MySet.PointZID;
            }
            else if (selectedIndex == 2)
            {
                nameFlag = Document.ParseName(tbPointName.Text, out Document.MySet.PointFID, out Document.MySet.PointFName);
                Document.MySet.PointAllID = Document.MySet.PointFID;
            }
            else
            {
                // Every type from 3 upward parses into the shared PointOtherID and PointOtherName.
                nameFlag = Document.ParseName(tbPointName.Text, out Document.MySet.PointOtherID, out Document.MySet.PointOtherName);
                Document.MySet.PointAllID = Document.MySet.PointOtherID;
            }

            if (!nameFlag)
            {
                MessageBox.Show(Properties.Resources.SWuXDAS8ob(), Properties.Resources.NXFYfwXzzC(), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // A typed elevation for type 3 is stored in Xyh and then converted, so Blh84 agrees
            // with it.
            if (selectedIndex == 3 && this.rbXYH.Checked)
            {
                presentPowerPoint.Xyh.h = tbItemHig.data;
                Document.xyh2BLH(presentPowerPoint.Xyh, ref presentPowerPoint.Blh84);
            }

            //第二步：关联存储点类型和名称
            presentPowerPoint.PointType = (PointType)selectedIndex;

            //第三步，存储名称信息
            presentPowerPoint.PointName = tbPointName.Text;
            // PointName and PointNewName both receive the entered text. The description is the
            // memo combo's text, whether picked from the list or typed.
            presentPowerPoint.PointNewName = tbPointName.Text;
            presentPowerPoint.Description = cbMemo.Text;

            //第四步，存储 天线高
            if (txAntAvrHeight.data != Document.EnvironmentSet.AntCurrent.PoleVerticalHeight)
            {
                // Runs only when the antenna height box differs from the global pole height. The
                // global value is updated, then H is corrected by the old AntHeight minus the
                // current AntH, Xyh is recomputed and AntH is recorded, the same steps
                // btAntH_Click uses.
                Document.EnvironmentSet.AntCurrent.PoleVerticalHeight = txAntAvrHeight.data;
                presentPowerPoint.Blh84.H += presentPowerPoint.AntHeight - Document.EnvironmentSet.AntCurrent.AntH;
                Document.BLH2XYh(presentPowerPoint.Blh84, ref presentPowerPoint.Xyh);
                presentPowerPoint.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
            }
            //第五步，存储编辑线中间点类型和中间点名称
            Document.MySet.indexOfGroup = groupPowerPointIndex;
            // The group state is copied into MySet before the switch, so cases 7 and 8 below can
            // then replace Prev or Next with this point.
            Document.MySet.NextMidSectionPowerPt = next;
            Document.MySet.PrevMidSectionPowerPt = prev;
            // The shared counter advances for every type; the type's own counter advances in the
            // switch below.
            Document.MySet.PointAllID++;
            //第六步，存储点类型信息
            switch (selectedIndex)
            {
                case 0://导线点
                    Document.MySet.PointJID++;
                    break;
                case 1://中继点
                    Document.MySet.PointZID++;
                    break;
                case 2://碎步点
                    Document.MySet.PointFID++;
                    break;
                case 3://断面起点
                case 4://断面终点
                    Document.MySet.PointOtherID++;
                    break;
                case 5://绘杆
                    // If this check or the similar checks below return, the dialog stays open
                    // without a result, but the counters and group state written above have
                    // already changed.
                    if (tbLineWidth.Text.Length == 0 || tbAngle.Text.Length == 0)
                    {
                        MessageBox.Show(Properties.Resources.scCiWJO3v5());
                        return;
                    }
                    // Values are stored as thousandths in ints. Width 0.2 becomes 200, angle 15
                    // becomes 15000, and edit-line index 17 becomes 17000. The cast truncates
                    // toward zero, so digits past the third decimal are dropped.
                    presentPowerPoint.Properties[0] = (int)(tbLineWidth.data * 1000);
                    presentPowerPoint.Properties[1] = (int)(tbAngle.data * 1000);
                    presentPowerPoint.Properties[2] = cbEditLine.SelectedIndex * 1000;
                    // Slot 3 holds the pole style index times 1000 for edit-line indices below 16,
                    // otherwise the height difference times 1000.
                    if (cbEditLine.SelectedIndex < 16)
                    {
                        presentPowerPoint.Properties[3] = cbPoleStyle.SelectedIndex * 1000;
                    }
                    else
                    {
                        presentPowerPoint.Properties[3] = (int)(tbDeltaH.data * 1000);
                    }
                    // A pole point uses two numbers of PointOtherID. Since PointOtherID was just
                    // set from the parsed name, the next proposal is the parsed ID plus two.
                    Document.MySet.PointOtherID += 2;
                    break;
                case 6://编辑线

                    if (tbAngle.Text.Length == 0 || tbLineWidth.Text.Length == 0 || tbDeltaH.Text.Length == 0)
                    {
                        MessageBox.Show(Properties.Resources.scCiWJO3v5());
                        return;
                    }
                    presentPowerPoint.Properties[0] = (int)(tbLineWidth.data * 1000);
                    presentPowerPoint.Properties[1] = (int)(tbAngle.data * 1000);
                    presentPowerPoint.Properties[2] = cbSpanObjectModel.SelectedIndex * 1000;
                    presentPowerPoint.Properties[3] = (int)(tbDeltaH.data * 1000);
                    // The step depends on the span object: indices 13 to 18 advance by 7, index 20
                    // by 4, all others by 2. For example, a parsed ID of 40 with span index 15
                    // proposes 47 next.
                    if (cbSpanObjectModel.SelectedIndex > 12 && cbSpanObjectModel.SelectedIndex < 19)
                    {
                        Document.MySet.PointOtherID += 7;
                    }
                    else if (cbSpanObjectModel.SelectedIndex == 20)
                    {
                        Document.MySet.PointOtherID += 4;
                    }
                    else
                    {
                        Document.MySet.PointOtherID += 2;
                    }
                    break;
                case 7://跨越左
                    // The finish of a type-7 group stores width, angle and span object, then
                    // becomes the group's Prev point.
                    if (rbLineFinish.Checked)
                    {

                        if (tbAngle.Text.Length == 0 || tbLineWidth.Text.Length == 0)
                        {
                            MessageBox.Show(Properties.Resources.scCiWJO3v5());
                            return;
                        }
                        presentPowerPoint.Properties[0] = (int)(tbLineWidth.data * 1000);
                        presentPowerPoint.Properties[1] = (int)(tbAngle.data * 1000);
                        presentPowerPoint.Properties[2] = cbSpanObjectModel.SelectedIndex * 1000;


                        Document.MySet.PrevMidSectionPowerPt = presentPowerPoint;

                        // Prev was assigned just above, so the outcome depends only on whether a
                        // start point is stored in Next.
                        if (Document.MySet.PrevMidSectionPowerPt != null && Document.MySet.NextMidSectionPowerPt != null)
                        {
                            presentPowerPoint.PrevMidSectionPointName = Document.MySet.PrevMidSectionPowerPt.PointName;
                            presentPowerPoint.NextMidSectionPointName = Document.MySet.NextMidSectionPowerPt.PointName;
                        }
                        if (cbSpanObjectModel.SelectedIndex > 12 && cbSpanObjectModel.SelectedIndex < 19)
                        {
                            Document.MySet.PointOtherID += 7;
                        }
                        else if (cbSpanObjectModel.SelectedIndex == 20)
                        {
                            Document.MySet.PointOtherID += 4;
                        }
                        else
                        {
                            Document.MySet.PointOtherID += 2;
                        }

                    }
                    else if (rbLineStart.Checked)
                    {
                        // A type-7 start point is saved as an assist point. It is remembered as
                        // Next so the finish can refer to it, and it uses one number.
                        presentPowerPoint.PointType = PointType.PT_Assist;
                        Document.MySet.NextMidSectionPowerPt = presentPowerPoint;
                        Document.MySet.PointOtherID += 1;
                    }
                    break;
                case 8://跨越右
                    if (rbLineMiddle.Checked)
                    {
                        // The middle point of a type-8 group needs only a width. It records the
                        // names of the stored Prev and Next points when both exist and uses seven
                        // numbers.
                        if (tbLineWidth.Text.Length == 0)
                        {
                            MessageBox.Show(Properties.Resources.scCiWJO3v5());
                            return;
                        }
                        presentPowerPoint.Properties[0] = (int)(tbLineWidth.data * 1000);
                        if (Document.MySet.PrevMidSectionPowerPt != null && Document.MySet.NextMidSectionPowerPt != null)
                        {
                            presentPowerPoint.PrevMidSectionPointName = Document.MySet.PrevMidSectionPowerPt.PointName;
                            presentPowerPoint.NextMidSectionPointName = Document.MySet.NextMidSectionPowerPt.PointName;
                        }
                        Document.MySet.PointOtherID += 7;

                    }
                    else if (rbLineStart.Checked)
                    {
                        // The type-8 start point is saved as an assist point and remembered as
                        // Next.
                        presentPowerPoint.PointType = PointType.PT_Assist;
                        Document.MySet.NextMidSectionPowerPt = presentPowerPoint;
                        Document.MySet.PointOtherID += 1;
                    }
                    else if (rbLineFinish.Checked)
                    {
                        // The type-8 finish point is saved as an assist point and remembered as
                        // Prev, ready for the middle step.
                        presentPowerPoint.PointType = PointType.PT_Assist;
                        Document.MySet.PrevMidSectionPowerPt = presentPowerPoint;
                        Document.MySet.PointOtherID += 1;
                    }
                    break;
            }

            //第七步：设置PresentPtType和indexOfGroup
            if ((Document.MySet.indexOfGroup == 1 && cbPointCodeType.SelectedIndex == 7) ||
               (Document.MySet.indexOfGroup == 2 && cbPointCodeType.SelectedIndex == 8))
            {
                // A finished group resets. For example, with type 8 the first OK stores
                // indexOfGroup 0, which is incremented to 1 and keeps PresentPtType at 8, so the
                // next show opens on type 8 with finish checked. The second OK goes to 2 with
                // middle checked, and the third matches this condition and returns to 0 with
                // PT_Assist. Type 7 completes after two points.
                Document.MySet.PresentPtType = PointType.PT_Assist;
                Document.MySet.indexOfGroup = 0;
                groupPowerPointIndex = 0;
            }
            else if (cbPointCodeType.SelectedIndex == 7 || cbPointCodeType.SelectedIndex == 8)
            {
                // Mid-group, the type is kept so that Initialize reselects it and the type handler
                // picks the next radio from the new indexOfGroup.
                Document.MySet.indexOfGroup++;
                Document.MySet.PresentPtType = (PointType)cbPointCodeType.SelectedIndex;
            }
            else
            {
                // Other types store PT_Assist, which Initialize uses as the index to select next
                // time if it lies in range.
                Document.MySet.PresentPtType = PointType.PT_Assist;
            }

            //第八步，关闭等待窗口信号
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 跨越点位置选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbLineEndItemBody_CheckedChanged(object sender, EventArgs e)
        {

            // All three radios share this handler, so it also runs for the radio being unchecked.
            // It reads the current Checked states, so the outcome always reflects the radio that
            // is checked.
            if (rbLineStart.Checked)
            {
                // Start begins a new group, so every parameter input is locked and the snapshots
                // are cleared.
                groupPowerPointIndex = 0;
                cbPoleStyle.Enabled = false;
                cbEditLine.Enabled = false;
                cbSpanObjectModel.Enabled = false;
                tbAngle.Enabled = false;
                tbLineWidth.Enabled = false;
                tbDeltaH.Enabled = false;
                btView.Enabled = false;
                prev = null;
                next = null;
            }
            else if (rbLineFinish.Checked)
            {
                // For type 7 the finish point carries the span object, angle and width. For type 8
                // the finish point takes no parameters.
                groupPowerPointIndex = 1;
                if (cbPointCodeType.SelectedIndex == 7)
                {
                    cbPoleStyle.Enabled = false;
                    cbEditLine.Enabled = false;
                    tbDeltaH.Enabled = false;
                    cbSpanObjectModel.Enabled = true;
                    tbAngle.Enabled = true;
                    tbLineWidth.Enabled = true;
                    btView.Enabled = true;
                }
                else if (cbPointCodeType.SelectedIndex == 8)
                {
                    cbPoleStyle.Enabled = false;
                    cbEditLine.Enabled = false;
                    cbSpanObjectModel.Enabled = false;
                    tbAngle.Enabled = false;
                    tbLineWidth.Enabled = false;
                    tbDeltaH.Enabled = false;
                    btView.Enabled = false;
                }
                // The group's stored points are captured now, when the radio is checked, and
                // btOk_Click writes them back to MySet.
                prev = Document.MySet.PrevMidSectionPowerPt;
                next = Document.MySet.NextMidSectionPowerPt;
            }
            else if (rbLineMiddle.Checked)
            {
                // The middle point takes only a width; every other parameter input is locked.
                groupPowerPointIndex = 2;
                cbPoleStyle.Enabled = false;
                cbEditLine.Enabled = false;
                cbSpanObjectModel.Enabled = false;
                tbAngle.Enabled = false;
                tbDeltaH.Enabled = false;
                btView.Enabled = false;
                tbLineWidth.Enabled = true;
                prev = Document.MySet.PrevMidSectionPowerPt;
                next = Document.MySet.NextMidSectionPowerPt;
            }
        }
        /// <summary>
        /// 跨越物类型修改后，参数随之变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSpanObjectModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when the point type is 6 or 7; for other types, or with no span object
            // selected under those types, nothing changes.
            int index = cbSpanObjectModel.SelectedIndex;

            if (cbPointCodeType.SelectedIndex == 6)//编辑线
            {
                // Span indices 13 to 18 and 20 widen the angle box to 63 and hide the angle-picker
                // button. Every other index restores width 32 and shows it.
                if (index > 12 && index < 19)
                {
                    this.lbRatio.Text = Properties.Resources.D15PMDUXpy();
                    this.lbDis.Text = Properties.Resources.OUVmZOrXJL();
                    this.tbAngle.Width = 63;
                    this.btView.Visible = false;
                    this.tbAngle.Text = Properties.Resources.v2y4UBz0LN();
                    this.tbLineWidth.Text = Properties.Resources.HsTLl8KRdM();
                    this.tbDeltaH.Text = Properties.Resources.Pz7bD7GeLW();
                }
                else if (index == 20)
                {
                    this.lbRatio.Text = Properties.Resources.qCkCyYlPTA();
                    this.lbDis.Text = Properties.Resources.wiEGSOCoRW();
                    this.tbAngle.Width = 63;
                    this.btView.Visible = false;
                    this.tbAngle.Text = Properties.Resources.pvSvmDKi2c();
                    this.tbLineWidth.Text = Properties.Resources.nTzqivQYAB();
                    this.tbDeltaH.Text = Properties.Resources.bu9pN80mZN();

                }
                else
                {
                    this.lbRatio.Text = Properties.Resources.u6jeW2TkfI();
                    this.lbDis.Text = Properties.Resources.OUVmZOrXJL();
                    this.tbAngle.Width = 32;
                    this.btView.Visible = true;
                }

                // Default texts by span index group. Indices 13 to 18 and 20 have no case here, so
                // they keep the texts set just above.
                switch (index)
                {
                    case 0:
                    case 1:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        this.tbAngle.Text = Properties.Resources.wBCwHu1LoI();
                        this.tbLineWidth.Text = Properties.Resources.ND6GpvMd2N();
                        this.tbDeltaH.Text = Properties.Resources.uheng44ov6();

                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        this.tbAngle.Text = Properties.Resources.PHO2ZoOq63();
                        this.tbLineWidth.Text = Properties.Resources.v92eKQNpn1();
                        this.tbDeltaH.Text = Properties.Resources.ZQaZvgzUpB();
                        break;
                    case 10:
                    case 11:
                    case 12:
                        this.tbAngle.Text = Properties.Resources.TidSD4KoWs();
                        this.tbLineWidth.Text = Properties.Resources.dCwzwW4kHs();
                        this.tbDeltaH.Text = Properties.Resources.YshbsIl0hQ();
                        break;
                    case 19:
                        this.tbAngle.Text = Properties.Resources.pHkRL9QojJ();
                        this.tbLineWidth.Text = Properties.Resources.SjbfPfLza();
                        this.tbDeltaH.Text = Properties.Resources.WbhUupK7lw();
                        break;
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                        this.tbAngle.Text = Properties.Resources.HL4WQ4rPbQ();
                        this.tbLineWidth.Text = Properties.Resources.NLQboEGIVb();
                        this.tbDeltaH.Text = Properties.Resources.UdHjQCPxeW();

                        break;
                }
            }
            else if (cbPointCodeType.SelectedIndex == 7)//跨越左
            {
                // Under type 7 there is no height-difference text. Index 20 disables the width box
                // and returns before the switch, while the other branches enable it again.
                if (index > 12 && index < 19)
                {
                    this.lbRatio.Text = Properties.Resources.aEqHZ83Xw1();
                    this.lbDis.Text = Properties.Resources.OUVmZOrXJL();
                    this.tbAngle.Width = 63;
                    this.btView.Visible = false;

                    this.tbAngle.Text = Properties.Resources.v2y4UBz0LN();
                    this.tbLineWidth.Text = Properties.Resources.Fh12oJYPCs();
                    this.tbLineWidth.Enabled = true;
                }
                else if (index == 20)
                {
                    this.lbRatio.Text = Properties.Resources.Si0BN0yXdV();
                    this.lbDis.Text = Properties.Resources.wiEGSOCoRW();
                    this.tbAngle.Width = 63;
                    this.btView.Visible = false;
                    this.tbAngle.Text = Properties.Resources.ETNvpBBiqf();
                    this.tbLineWidth.Text = Properties.Resources.FyzQOsv6Cl();
                    this.tbLineWidth.Enabled = false;
                    return;
                }
                else
                {
                    this.lbRatio.Text = Properties.Resources.r524gUEoUS();
                    this.lbDis.Text = Properties.Resources.OUVmZOrXJL();
                    this.tbAngle.Width = 32;
                    this.btView.Visible = true;
                    this.tbLineWidth.Enabled = true;
                }
                switch (index)
                {
                    case 0:
                    case 1:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        this.tbAngle.Text = Properties.Resources.BBBw3wEqJU();
                        this.tbLineWidth.Text = Properties.Resources.iD63BjqYxx();
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        this.tbAngle.Text = Properties.Resources.Wq8LVDstJK();
                        this.tbLineWidth.Text = Properties.Resources.rKAIotYuBz();
                        break;
                    case 10:
                    case 11:
                    case 12:
                        this.tbAngle.Text = Properties.Resources.hmynBdq5sH();
                        this.tbLineWidth.Text = Properties.Resources.bA0depDtQf();
                        break;
                    case 19:
                        this.tbAngle.Text = Properties.Resources.NrsKgiFA0d();
                        this.tbLineWidth.Text = Properties.Resources.UIW8Ki7Sg1c();
                        break;
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                        this.tbAngle.Text = Properties.Resources.wjb9S7aHUG();
                        this.tbLineWidth.Text = Properties.Resources.eZMi1Ps7Xn();
                        break;
                }
            }
        }

        /// <summary>
        /// 添加新的备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAddMemo_Click(object sender, EventArgs e)
        {
            // Keyboard accelerators are off while the input box is open and are turned back on at
            // both exits below.
            AcceleratorManager.Enabled = false;
            MyInputBox.CaptionText = Properties.Resources.XVs1WHBTFy();
            MyInputBox.InputText = "";
            MyInputBox.InputType = InputType.String;
            MyInputBox.Boss = this;
            if (MyInputBox.ShowDialog() == DialogResult.OK)
            {
                // An empty entry adds nothing and writes nothing to the file.
                if (MyInputBox.InputText == string.Empty)
                {
                    AcceleratorManager.Enabled = true;
                    return;
                }
                // The trimmed text is what is both shown in the list and written to the file.
                MyInputBox.InputText = MyInputBox.InputText.Trim();
                cbMemo.Items.Add(MyInputBox.InputText);
                // The new memo is selected at once, so it becomes the description if OK follows.
                cbMemo.SelectedIndex = cbMemo.Items.Count - 1;

                bool first = true;
                // Reads the whole memo file to see whether its last two characters contain a CRLF.
                // If they do not, a line break is written first so the new memo starts on its own
                // line. A missing file, or one of two characters or fewer, leaves first true and
                // adds no extra break.
                if (System.IO.File.Exists(QUADATIA.QUADATIA_IO.CurrentPath + "V81S6POYZu.ini"))
                {
                    System.IO.StreamReader sr = System.IO.File.OpenText(QUADATIA.QUADATIA_IO.CurrentPath + "V81S6POYZu.ini");
                    string content = sr.ReadToEnd();//读取全部文件
                    if (content.Length > 2)
                    {
                        if (content.Substring(content.Length - 2).IndexOf("\r\n") != -1)
                            first = true;
                        else
                            first = false;
                    }
                    sr.Close();
                }

                // Opens in append mode with Encoding.Default, which creates the file if it does
                // not yet exist.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(QUADATIA.QUADATIA_IO.CurrentPath + "V81S6POYZu.ini", true, Encoding.Default);
                if (!first)
                    sw.WriteLine();
                sw.WriteLine(MyInputBox.InputText);
                sw.Close();
            }
            AcceleratorManager.Enabled = true;

        }
        /// <summary>从外部文件装载备注列表</summary>
        private void LoadListMemo()
        {
            // The list is cleared and refilled on each show. Every line in the file, including
            // empty ones, becomes an item, and the first item is then selected.
            this.cbMemo.Items.Clear();
            string filename = QUADATIA.QUADATIA_IO.CurrentPath + "V81S6POYZu.ini";
            if (System.IO.File.Exists(filename))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(filename, Document.SystemEncoding);
                while (sr.Peek() != -1)
                {
                    string line = sr.ReadLine();
                    cbMemo.Items.Add(line);
                }
                sr.Close();
            }
            if (cbMemo.Items.Count > 0)
            {
                cbMemo.SelectedIndex = 0;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

        }

        /// <summary>
        /// Looks for an existing project point with the typed name and shows one message on the
        /// first match, another if there is none. It only reports and does not block OK.
        /// </summary>
        private void btCheck_Click(object sender, EventArgs e)
        {
            foreach (PowerPoint pt in Document.ProjectData.ListPowerPoint)
            {
                // CompareTo compares using the current culture; a result of 0 counts as a match.
                if (pt.PointName.CompareTo(tbPointName.Text) == 0)
                {
                    MessageBox.Show(Properties.Resources.F4WgUfi8wE());
                    return;
                }
            }
            MessageBox.Show(Properties.Resources.bB3MPZoAHU());
        }
        /// <summary>
        /// 输入高程差
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDeltaH_TextChanged(object sender, EventArgs e)
        {
            isDeltaHChanged = true;
        }
        /// <summary>
        /// 输入宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbLineWidth_TextChanged(object sender, EventArgs e)
        {
            isLineWidthChanged = true;
        }
        /// <summary>
        /// 输入角度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbAngle_TextChanged(object sender, EventArgs e)
        {
            isAngleChanged = true;
        }
        #region 事件处理
        /// <summary>
        /// Acts only when this radio becomes checked. It switches the labels and input types to
        /// plain numbers and reloads the boxes from the working point's Xyh, replacing anything
        /// typed in them. For type 3 the elevation box becomes editable again.
        /// </summary>
        private void rbXYH_CheckedChanged(object sender, EventArgs e)
        {
            if (rbXYH.Checked)
            {
                lbX.Text = Properties.Resources.QpY3iji52Y();
                lbLonLat.Text = Properties.Resources.wZvWt4Ktt2();
                tbCoord1.InputType = InputType.OrdDouble;
                tbCoord2.InputType = InputType.OrdDouble;

                tbCoord1.data = presentPowerPoint.Xyh.x;
                tbCoord2.data = presentPowerPoint.Xyh.y;
                tbItemHig.data = presentPowerPoint.Xyh.h;

                // This matches the rule at the end of the type handler: typed elevation is allowed
                // only for type 3 in plane coordinates.
                if (cbPointCodeType.SelectedIndex == 3)
                {
                    tbItemHig.Enabled = true;
                }

            }
        }

        private void rbBLH_CheckedChanged(object sender, EventArgs e)
        {
            // Switches to latitude in DMS and longitude input and loads the working point's Blh84
            // values. Elevation is always locked in this mode.
            if (rbBLH.Checked)
            {
                lbX.Text = Properties.Resources.Uak1njE6kx();
                lbLonLat.Text = Properties.Resources.Vofvwj1kGk();
                tbCoord1.InputType = InputType.DMS;
                tbCoord2.InputType = InputType.Longitude;

                tbCoord1.data = presentPowerPoint.Blh84.B;
                tbCoord2.data = presentPowerPoint.Blh84.L;
                tbItemHig.data = presentPowerPoint.Blh84.H;
                tbItemHig.Enabled = false;
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Holds the components created with it in InitializeComponent; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PanelEx pnlCoordType;
        private RadioButton rbBLH;
        private RadioButton rbXYH;
        private Label lbHeight;
        private Label lbLonLat;
        private Label lbX;
        private QUADATIAButton btAntennaHeight;
        private QUADATIAButton btView;
        private RadioButton rbLineMiddle;
        private RadioButton rbLineFinish;
        private RadioButton rbLineStart;
        private ComboBox cbSpanObjectModel;
        private ComboBox cbEditLine;
        private ComboBox cbPoleStyle;
        private Label lbMileage;
        private Label lbSpanObject;
        private Label lbDeltaH;
        private Label lbAntHeight;
        private Label lbDis;
        private Label lbRatio;
        private Label lbEditLine;
        private Label lbPoleStyle;
        private QUADATIATextBox tbDeltaH;
        private QUADATIATextBox tbMileage;
        private QUADATIATextBox tbItemHig;
        private QUADATIATextBox tbCoord2;
        private QUADATIATextBox tbLineWidth;
        private QUADATIATextBox tbCoord1;
        private QUADATIATextBox tbAngle;
        private QUADATIATextBox txAntAvrHeight;
        private Label lbPointName;
        private QUADATIATextBox tbPointName;
        private ComboBox cbPointCodeType;
        private Label lbPointType;
        private Label lbMemo;
        private PanelEx pnlMain;
        private Label lbTitle;
        public QUADATIAButton btOK;
        public QUADATIAButton btCancel;
        private QUADATIAButton btCheck;
        private QUADATIAButton btSweptStore;
        private ComboBox cbMemo;
        private QUADATIAButton btAddMemo;

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release the rest.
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
        /// Builds the controls, applies the localized layout and texts from the form's resources,
        /// and wires every event handler used above. It also sets the starting state: rbXYH and
        /// rbLineStart checked, tbAngle at 90, and all other numeric boxes at 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStorePowerPointDH));
            this.pnlCoordType = new PanelEx(this.components);
            this.rbBLH = new RadioButton();
            this.rbXYH = new RadioButton();
            this.lbHeight = new Label();
            this.lbLonLat = new Label();
            this.lbX = new Label();
            this.btAntennaHeight = new QUADATIAButton(this.components);
            this.btView = new QUADATIAButton(this.components);
            this.rbLineMiddle = new RadioButton();
            this.rbLineFinish = new RadioButton();
            this.rbLineStart = new RadioButton();
            this.cbSpanObjectModel = new ComboBox();
            this.cbEditLine = new ComboBox();
            this.cbPoleStyle = new ComboBox();
            this.lbMileage = new Label();
            this.lbSpanObject = new Label();
            this.lbDeltaH = new Label();
            this.lbAntHeight = new Label();
            this.lbDis = new Label();
            this.lbRatio = new Label();
            this.lbEditLine = new Label();
            this.lbPoleStyle = new Label();
            this.tbDeltaH = new QUADATIATextBox();
            this.tbMileage = new QUADATIATextBox();
            this.tbItemHig = new QUADATIATextBox();
            this.tbCoord2 = new QUADATIATextBox();
            this.tbLineWidth = new QUADATIATextBox();
            this.tbCoord1 = new QUADATIATextBox();
            this.tbAngle = new QUADATIATextBox();
            this.txAntAvrHeight = new QUADATIATextBox();
            this.lbPointName = new Label();
            this.tbPointName = new QUADATIATextBox();
            this.cbPointCodeType = new ComboBox();
            this.lbPointType = new Label();
            this.lbMemo = new Label();
            this.pnlMain = new PanelEx(this.components);
            this.btAddMemo = new QUADATIAButton(this.components);
            this.cbMemo = new ComboBox();
            this.btCheck = new QUADATIAButton(this.components);
            this.btSweptStore = new QUADATIAButton(this.components);
            this.lbTitle = new Label();
            this.btOK = new QUADATIAButton(this.components);
            this.btCancel = new QUADATIAButton(this.components);
            this.pnlCoordType.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCoordType
            // 
            this.pnlCoordType.BoardColor = Color.Black;
            this.pnlCoordType.BoardLine = true;
            this.pnlCoordType.Controls.Add(this.rbBLH);
            this.pnlCoordType.Controls.Add(this.rbXYH);
            resources.ApplyResources(this.pnlCoordType, "pnlCoordType");
            this.pnlCoordType.Name = "pnlCoordType";
            // 
            // rbBLH
            // 
            resources.ApplyResources(this.rbBLH, "rbBLH");
            this.rbBLH.Name = "rbBLH";
            this.rbBLH.TabStop = false;
            this.rbBLH.CheckedChanged += new EventHandler(this.rbBLH_CheckedChanged);
            // 
            // rbXYH
            // 
            this.rbXYH.Checked = true;
            resources.ApplyResources(this.rbXYH, "rbXYH");
            this.rbXYH.Name = "rbXYH";
            this.rbXYH.CheckedChanged += new EventHandler(this.rbXYH_CheckedChanged);
            // 
            // lbHeight
            // 
            resources.ApplyResources(this.lbHeight, "lbHeight");
            this.lbHeight.Name = "lbHeight";
            // 
            // lbLonLat
            // 
            resources.ApplyResources(this.lbLonLat, "lbLonLat");
            this.lbLonLat.Name = "lbLonLat";
            // 
            // lbX
            // 
            resources.ApplyResources(this.lbX, "lbX");
            this.lbX.Name = "lbX";
            // 
            // btAntennaHeight
            // 
            this.btAntennaHeight.AsSwitch = false;
            this.btAntennaHeight.ButtonBackground = null;
            this.btAntennaHeight.ButtonBorder = true;
            this.btAntennaHeight.ButtonBorderColor = Color.Black;
            this.btAntennaHeight.ButtonBorderPressedColor = Color.Black;
            this.btAntennaHeight.ButtonBorderWidth = 1;
            this.btAntennaHeight.ButtonPressedColor = Color.LightBlue;
            this.btAntennaHeight.ButtonTransparanceBackground = true;
            this.btAntennaHeight.Checked = false;
            this.btAntennaHeight.DialogResult = DialogResult.None;
            this.btAntennaHeight.FlatApperance = false;
            resources.ApplyResources(this.btAntennaHeight, "btAntennaHeight");
            this.btAntennaHeight.Name = "btAntennaHeight";
            this.btAntennaHeight.Click += new EventHandler(this.btAntH_Click);
            // 
            // btView
            // 
            this.btView.AsSwitch = false;
            this.btView.ButtonBackground = null;
            this.btView.ButtonBorder = true;
            this.btView.ButtonBorderColor = Color.Black;
            this.btView.ButtonBorderPressedColor = Color.Black;
            this.btView.ButtonBorderWidth = 1;
            this.btView.ButtonPressedColor = Color.LightBlue;
            this.btView.ButtonTransparanceBackground = true;
            this.btView.Checked = false;
            this.btView.DialogResult = DialogResult.None;
            this.btView.FlatApperance = false;
            resources.ApplyResources(this.btView, "btView");
            this.btView.Name = "btView";
            this.btView.Click += new EventHandler(this.btView_Click);
            // 
            // rbLineMiddle
            // 
            resources.ApplyResources(this.rbLineMiddle, "rbLineMiddle");
            this.rbLineMiddle.Name = "rbLineMiddle";
            this.rbLineMiddle.TabStop = false;
            this.rbLineMiddle.CheckedChanged += new EventHandler(this.rbLineEndItemBody_CheckedChanged);
            // 
            // rbLineFinish
            // 
            resources.ApplyResources(this.rbLineFinish, "rbLineFinish");
            this.rbLineFinish.Name = "rbLineFinish";
            this.rbLineFinish.TabStop = false;
            this.rbLineFinish.CheckedChanged += new EventHandler(this.rbLineEndItemBody_CheckedChanged);
            // 
            // rbLineStart
            // 
            this.rbLineStart.Checked = true;
            resources.ApplyResources(this.rbLineStart, "rbLineStart");
            this.rbLineStart.Name = "rbLineStart";
            this.rbLineStart.CheckedChanged += new EventHandler(this.rbLineEndItemBody_CheckedChanged);
            // 
            // cbSpanObjectModel
            // 
            resources.ApplyResources(this.cbSpanObjectModel, "cbSpanObjectModel");
            this.cbSpanObjectModel.Name = "cbSpanObjectModel";
            this.cbSpanObjectModel.SelectedIndexChanged += new EventHandler(this.cbSpanObjectModel_SelectedIndexChanged);
            // 
            // cbEditLine
            // 
            resources.ApplyResources(this.cbEditLine, "cbEditLine");
            this.cbEditLine.Name = "cbEditLine";
            this.cbEditLine.SelectedIndexChanged += new EventHandler(this.cbEditLine_SelectedIndexChanged);
            // 
            // cbPoleStyle
            // 
            resources.ApplyResources(this.cbPoleStyle, "cbPoleStyle");
            this.cbPoleStyle.Name = "cbPoleStyle";
            // 
            // lbMileage
            // 
            resources.ApplyResources(this.lbMileage, "lbMileage");
            this.lbMileage.Name = "lbMileage";
            // 
            // lbSpanObject
            // 
            resources.ApplyResources(this.lbSpanObject, "lbSpanObject");
            this.lbSpanObject.Name = "lbSpanObject";
            // 
            // lbDeltaH
            // 
            resources.ApplyResources(this.lbDeltaH, "lbDeltaH");
            this.lbDeltaH.Name = "lbDeltaH";
            // 
            // lbAntHeight
            // 
            resources.ApplyResources(this.lbAntHeight, "lbAntHeight");
            this.lbAntHeight.Name = "lbAntHeight";
            // 
            // lbDis
            // 
            resources.ApplyResources(this.lbDis, "lbDis");
            this.lbDis.Name = "lbDis";
            // 
            // lbRatio
            // 
            resources.ApplyResources(this.lbRatio, "lbRatio");
            this.lbRatio.Name = "lbRatio";
            // 
            // lbEditLine
            // 
            resources.ApplyResources(this.lbEditLine, "lbEditLine");
            this.lbEditLine.Name = "lbEditLine";
            // 
            // lbPoleStyle
            // 
            resources.ApplyResources(this.lbPoleStyle, "lbPoleStyle");
            this.lbPoleStyle.Name = "lbPoleStyle";
            // 
            // tbDeltaH
            // 
            this.tbDeltaH.CaptionText = "";
            this.tbDeltaH.data = 0D;
            resources.ApplyResources(this.tbDeltaH, "tbDeltaH");
            this.tbDeltaH.InputType = InputType.OrdDouble;
            this.tbDeltaH.Max = double.MaxValue;
            this.tbDeltaH.Min = -2147483648D;
            this.tbDeltaH.Name = "tbDeltaH";
            this.tbDeltaH.Sign = true;
            this.tbDeltaH.TextChanged += new EventHandler(this.tbDeltaH_TextChanged);
            // 
            // tbMileage
            // 
            this.tbMileage.CaptionText = "";
            this.tbMileage.data = 0D;
            resources.ApplyResources(this.tbMileage, "tbMileage");
            this.tbMileage.InputType = InputType.OrdDouble;
            this.tbMileage.Max = double.MaxValue;
            this.tbMileage.Min = -2147483648D;
            this.tbMileage.Name = "tbMileage";
            this.tbMileage.Sign = true;
            // 
            // tbItemHig
            // 
            this.tbItemHig.CaptionText = "";
            this.tbItemHig.data = 0D;
            resources.ApplyResources(this.tbItemHig, "tbItemHig");
            this.tbItemHig.InputType = InputType.OrdDouble;
            this.tbItemHig.Max = double.MaxValue;
            this.tbItemHig.Min = -2147483648D;
            this.tbItemHig.Name = "tbItemHig";
            this.tbItemHig.Sign = true;
            // 
            // tbCoord2
            // 
            this.tbCoord2.CaptionText = "";
            this.tbCoord2.data = 0D;
            resources.ApplyResources(this.tbCoord2, "tbCoord2");
            this.tbCoord2.InputType = InputType.OrdDouble;
            this.tbCoord2.Max = double.MaxValue;
            this.tbCoord2.Min = -2147483648D;
            this.tbCoord2.Name = "tbCoord2";
            this.tbCoord2.Sign = true;
            // 
            // tbLineWidth
            // 
            this.tbLineWidth.CaptionText = "";
            this.tbLineWidth.data = 0D;
            resources.ApplyResources(this.tbLineWidth, "tbLineWidth");
            this.tbLineWidth.InputType = InputType.OrdDouble;
            this.tbLineWidth.Max = double.MaxValue;
            this.tbLineWidth.Min = -2147483648D;
            this.tbLineWidth.Name = "tbLineWidth";
            this.tbLineWidth.Sign = true;
            this.tbLineWidth.TextChanged += new EventHandler(this.tbLineWidth_TextChanged);
            // 
            // tbCoord1
            // 
            this.tbCoord1.CaptionText = "";
            this.tbCoord1.data = 0D;
            resources.ApplyResources(this.tbCoord1, "tbCoord1");
            this.tbCoord1.InputType = InputType.OrdDouble;
            this.tbCoord1.Max = double.MaxValue;
            this.tbCoord1.Min = -2147483648D;
            this.tbCoord1.Name = "tbCoord1";
            this.tbCoord1.Sign = true;
            // 
            // tbAngle
            // 
            this.tbAngle.CaptionText = "";
            this.tbAngle.data = 90D;
            resources.ApplyResources(this.tbAngle, "tbAngle");
            this.tbAngle.InputType = InputType.OrdDouble;
            this.tbAngle.Max = double.MaxValue;
            this.tbAngle.Min = -2147483648D;
            this.tbAngle.Name = "tbAngle";
            this.tbAngle.Sign = true;
            this.tbAngle.TextChanged += new EventHandler(this.tbAngle_TextChanged);
            // 
            // txAntAvrHeight
            // 
            this.txAntAvrHeight.CaptionText = "";
            this.txAntAvrHeight.data = 0D;
            resources.ApplyResources(this.txAntAvrHeight, "txAntAvrHeight");
            this.txAntAvrHeight.InputType = InputType.OrdDouble;
            this.txAntAvrHeight.Max = double.MaxValue;
            this.txAntAvrHeight.Min = -2147483648D;
            this.txAntAvrHeight.Name = "txAntAvrHeight";
            this.txAntAvrHeight.Sign = true;
            // 
            // lbPointName
            // 
            resources.ApplyResources(this.lbPointName, "lbPointName");
            this.lbPointName.Name = "lbPointName";
            // 
            // tbPointName
            // 
            this.tbPointName.CaptionText = "";
            this.tbPointName.data = 0D;
            resources.ApplyResources(this.tbPointName, "tbPointName");
            this.tbPointName.InputType = InputType.String;
            this.tbPointName.Max = 0D;
            this.tbPointName.Min = 0D;
            this.tbPointName.Name = "tbPointName";
            this.tbPointName.Sign = true;
            // 
            // cbPointCodeType
            // 
            resources.ApplyResources(this.cbPointCodeType, "cbPointCodeType");
            this.cbPointCodeType.Name = "cbPointCodeType";
            this.cbPointCodeType.SelectedIndexChanged += new EventHandler(this.cbPointCodeType_SelectedIndexChanged);
            // 
            // lbPointType
            // 
            resources.ApplyResources(this.lbPointType, "lbPointType");
            this.lbPointType.Name = "lbPointType";
            // 
            // lbMemo
            // 
            resources.ApplyResources(this.lbMemo, "lbMemo");
            this.lbMemo.Name = "lbMemo";
            // 
            // pnlMain
            // 
            this.pnlMain.BoardColor = Color.Black;
            this.pnlMain.BoardLine = true;
            this.pnlMain.Controls.Add(this.btView);
            this.pnlMain.Controls.Add(this.btAddMemo);
            this.pnlMain.Controls.Add(this.cbMemo);
            this.pnlMain.Controls.Add(this.btCheck);
            this.pnlMain.Controls.Add(this.lbRatio);
            this.pnlMain.Controls.Add(this.tbAngle);
            this.pnlMain.Controls.Add(this.lbPointType);
            this.pnlMain.Controls.Add(this.pnlCoordType);
            this.pnlMain.Controls.Add(this.cbPointCodeType);
            this.pnlMain.Controls.Add(this.lbHeight);
            this.pnlMain.Controls.Add(this.tbPointName);
            this.pnlMain.Controls.Add(this.lbLonLat);
            this.pnlMain.Controls.Add(this.lbPointName);
            this.pnlMain.Controls.Add(this.lbX);
            this.pnlMain.Controls.Add(this.lbMemo);
            this.pnlMain.Controls.Add(this.btSweptStore);
            this.pnlMain.Controls.Add(this.btAntennaHeight);
            this.pnlMain.Controls.Add(this.txAntAvrHeight);
            this.pnlMain.Controls.Add(this.tbCoord1);
            this.pnlMain.Controls.Add(this.rbLineMiddle);
            this.pnlMain.Controls.Add(this.tbLineWidth);
            this.pnlMain.Controls.Add(this.rbLineFinish);
            this.pnlMain.Controls.Add(this.tbCoord2);
            this.pnlMain.Controls.Add(this.rbLineStart);
            this.pnlMain.Controls.Add(this.tbItemHig);
            this.pnlMain.Controls.Add(this.cbSpanObjectModel);
            this.pnlMain.Controls.Add(this.tbMileage);
            this.pnlMain.Controls.Add(this.cbEditLine);
            this.pnlMain.Controls.Add(this.tbDeltaH);
            this.pnlMain.Controls.Add(this.cbPoleStyle);
            this.pnlMain.Controls.Add(this.lbMileage);
            this.pnlMain.Controls.Add(this.lbSpanObject);
            this.pnlMain.Controls.Add(this.lbEditLine);
            this.pnlMain.Controls.Add(this.lbDeltaH);
            this.pnlMain.Controls.Add(this.lbAntHeight);
            this.pnlMain.Controls.Add(this.lbDis);
            this.pnlMain.Controls.Add(this.lbPoleStyle);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // btAddMemo
            // 
            this.btAddMemo.AsSwitch = false;
            this.btAddMemo.ButtonBackground = ((Image)(resources.GetObject("btAddMemo.ButtonBackground")));
            this.btAddMemo.ButtonBorder = true;
            this.btAddMemo.ButtonBorderColor = Color.Black;
            this.btAddMemo.ButtonBorderPressedColor = Color.Black;
            this.btAddMemo.ButtonBorderWidth = 1;
            this.btAddMemo.ButtonPressedColor = Color.LightBlue;
            this.btAddMemo.ButtonTransparanceBackground = false;
            this.btAddMemo.Checked = false;
            this.btAddMemo.DialogResult = DialogResult.None;
            this.btAddMemo.FlatApperance = false;
            resources.ApplyResources(this.btAddMemo, "btAddMemo");
            this.btAddMemo.Name = "btAddMemo";
            this.btAddMemo.Click += new EventHandler(this.btAddMemo_Click);
            // 
            // cbMemo
            // 
            resources.ApplyResources(this.cbMemo, "cbMemo");
            this.cbMemo.Name = "cbMemo";
            // 
            // btCheck
            // 
            this.btCheck.AsSwitch = false;
            this.btCheck.ButtonBackground = null;
            this.btCheck.ButtonBorder = true;
            this.btCheck.ButtonBorderColor = Color.Black;
            this.btCheck.ButtonBorderPressedColor = Color.Black;
            this.btCheck.ButtonBorderWidth = 1;
            this.btCheck.ButtonPressedColor = Color.LightBlue;
            this.btCheck.ButtonTransparanceBackground = true;
            this.btCheck.Checked = false;
            this.btCheck.DialogResult = DialogResult.None;
            this.btCheck.FlatApperance = false;
            resources.ApplyResources(this.btCheck, "btCheck");
            this.btCheck.Name = "btCheck";
            this.btCheck.Click += new EventHandler(this.btCheck_Click);
            // 
            // btSweptStore
            // 
            this.btSweptStore.AsSwitch = false;
            this.btSweptStore.ButtonBackground = null;
            this.btSweptStore.ButtonBorder = true;
            this.btSweptStore.ButtonBorderColor = Color.Black;
            this.btSweptStore.ButtonBorderPressedColor = Color.Black;
            this.btSweptStore.ButtonBorderWidth = 1;
            this.btSweptStore.ButtonPressedColor = Color.LightBlue;
            this.btSweptStore.ButtonTransparanceBackground = true;
            this.btSweptStore.Checked = false;
            this.btSweptStore.DialogResult = DialogResult.None;
            this.btSweptStore.FlatApperance = false;
            resources.ApplyResources(this.btSweptStore, "btSweptStore");
            this.btSweptStore.Name = "btSweptStore";
            this.btSweptStore.Click += new EventHandler(this.btSweptStore_Click);
            // 
            // lbTitle
            // 
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.Name = "lbTitle";
            // 
            // btOK
            // 
            this.btOK.AsSwitch = false;
            this.btOK.ButtonBackground = ((Image)(resources.GetObject("btOK.ButtonBackground")));
            this.btOK.ButtonBorder = true;
            this.btOK.ButtonBorderColor = Color.Black;
            this.btOK.ButtonBorderPressedColor = Color.White;
            this.btOK.ButtonBorderWidth = 1;
            this.btOK.ButtonPressedColor = Color.LightBlue;
            this.btOK.ButtonTransparanceBackground = true;
            this.btOK.Checked = false;
            this.btOK.DialogResult = DialogResult.None;
            this.btOK.FlatApperance = false;
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.ForeColor = Color.White;
            this.btOK.Name = "btOK";
            this.btOK.Click += new EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.AsSwitch = false;
            this.btCancel.ButtonBackground = ((Image)(resources.GetObject("btCancel.ButtonBackground")));
            this.btCancel.ButtonBorder = true;
            this.btCancel.ButtonBorderColor = Color.Black;
            this.btCancel.ButtonBorderPressedColor = Color.White;
            this.btCancel.ButtonBorderWidth = 1;
            this.btCancel.ButtonPressedColor = Color.LightBlue;
            this.btCancel.ButtonTransparanceBackground = true;
            this.btCancel.Checked = false;
            this.btCancel.DialogResult = DialogResult.None;
            this.btCancel.FlatApperance = false;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.ForeColor = Color.White;
            this.btCancel.Name = "btCancel";
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // frmStorePowerPointDH
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmStorePowerPointDH";
            this.pnlCoordType.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
