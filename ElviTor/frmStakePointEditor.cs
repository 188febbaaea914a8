/*
 * A reusable dialog edits one stake point's name, milestone and coordinates, shown either as plane
 * X/Y/H or as geodetic B/L/H in the same three fields. ShowDialog(pt, caption, owner) stores the
 * point, and Initialize then records its opening coordinates, derives its geodetic form and fills
 * the fields in plane mode. The GPS, list and map buttons write new coordinates straight into the
 * point's Xyh and then show them in the current mode. OK copies the fields into the point when
 * they differ from it. Cancel can save, restore the opening coordinates, or leave the dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using QUADATIA.UI;
using QUADATIA.UI.Controls;
using QUADATIA.Data;
using ElviTor.Properties;

namespace ElviTor
{
	/// <summary>
	/// 编辑放样点界面
	/// </summary>
	public class frmStakePointEditor : FormEx
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// 确定按钮
        /// </summary>
        public QUADATIAButton btOK;
        /// <summary>
        /// 取消按钮
        /// </summary>
        public QUADATIAButton btnCancel;
        private QUADATIAButton btnFromList;
        private QUADATIAButton btnFromGraph;
        private QUADATIAButton btnFromGps;
        private QUADATIATextBox tbPtH;
        private QUADATIATextBox tbPtL;
        private QUADATIATextBox tbPtB;
        private QUADATIATextBox PointName;
        private QUADATIATextBox tbMg;
        private System.Windows.Forms.Label Caption2;
        private System.Windows.Forms.Label Caption3;
        private System.Windows.Forms.Label Caption4;
        private System.Windows.Forms.Label Caption5;
        private System.Windows.Forms.Label Caption6;
        private System.Windows.Forms.RadioButton rbXyh;
        private System.Windows.Forms.RadioButton rbBlh;
        private System.Windows.Forms.Label lbMeasType;
        /// <summary>
        /// Point being edited; the pick buttons, OK and Cancel's Yes branch all write into this
        /// field's Xyh, which EditPoint also exposes.
        /// </summary>
        private StakePoint _StakePoint;
        /// <summary>
        /// Geodetic form of the point as it was at opening, read by the mode switch and the
        /// geodetic comparison.
        /// </summary>
        private BLH _Blh;
        /// <summary>
        /// Plane coordinates at opening, written back by RestoreOriginalXyh when the user discards
        /// changes.
        /// </summary>
        private double _OrigX, _OrigY, _OrigH;
        private static frmStakePointEditor _instance;
        /// <summary>
        /// Releases the designer-created components before the base form disposes itself.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStakePointEditor));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btOK = new QUADATIAButton(this.components);
            this.btnCancel = new QUADATIAButton(this.components);
            this.btnFromList = new QUADATIAButton(this.components);
            this.btnFromGraph = new QUADATIAButton(this.components);
            this.btnFromGps = new QUADATIAButton(this.components);
            this.tbPtH = new QUADATIATextBox();
            this.tbPtL = new QUADATIATextBox();
            this.tbPtB = new QUADATIATextBox();
            this.PointName = new QUADATIATextBox();
            this.tbMg = new QUADATIATextBox();
            this.Caption2 = new System.Windows.Forms.Label();
            this.Caption3 = new System.Windows.Forms.Label();
            this.Caption4 = new System.Windows.Forms.Label();
            this.Caption5 = new System.Windows.Forms.Label();
            this.Caption6 = new System.Windows.Forms.Label();
            this.rbXyh = new System.Windows.Forms.RadioButton();
            this.rbBlh = new System.Windows.Forms.RadioButton();
            this.lbMeasType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackColor = System.Drawing.Color.Black;
            this.textBox1.ForeColor = System.Drawing.Color.Black;
            this.textBox1.Name = "textBox1";
            this.textBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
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
            this.btOK.ForeColor = System.Drawing.Color.White;
            this.btOK.Name = "btOK";
            this.btOK.Tag = "确定";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCancel.ButtonBackground")));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FlatApperance = false;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFromList
            // 
            resources.ApplyResources(this.btnFromList, "btnFromList");
            this.btnFromList.AsSwitch = false;
            this.btnFromList.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnFromList.ButtonBackground")));
            this.btnFromList.ButtonBorder = true;
            this.btnFromList.ButtonBorderColor = System.Drawing.Color.White;
            this.btnFromList.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnFromList.ButtonBorderWidth = 1;
            this.btnFromList.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnFromList.ButtonTransparanceBackground = false;
            this.btnFromList.Checked = false;
            this.btnFromList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFromList.FlatApperance = false;
            this.btnFromList.Name = "btnFromList";
            this.btnFromList.Click += new System.EventHandler(this.btnFromList_Click);
            // 
            // btnFromGraph
            // 
            resources.ApplyResources(this.btnFromGraph, "btnFromGraph");
            this.btnFromGraph.AsSwitch = false;
            this.btnFromGraph.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnFromGraph.ButtonBackground")));
            this.btnFromGraph.ButtonBorder = true;
            this.btnFromGraph.ButtonBorderColor = System.Drawing.Color.White;
            this.btnFromGraph.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnFromGraph.ButtonBorderWidth = 1;
            this.btnFromGraph.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnFromGraph.ButtonTransparanceBackground = false;
            this.btnFromGraph.Checked = false;
            this.btnFromGraph.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFromGraph.FlatApperance = false;
            this.btnFromGraph.Name = "btnFromGraph";
            this.btnFromGraph.Click += new System.EventHandler(this.btnFromGraph_Click);
            // 
            // btnFromGps
            // 
            resources.ApplyResources(this.btnFromGps, "btnFromGps");
            this.btnFromGps.AsSwitch = false;
            this.btnFromGps.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnFromGps.ButtonBackground")));
            this.btnFromGps.ButtonBorder = true;
            this.btnFromGps.ButtonBorderColor = System.Drawing.Color.White;
            this.btnFromGps.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnFromGps.ButtonBorderWidth = 1;
            this.btnFromGps.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnFromGps.ButtonTransparanceBackground = false;
            this.btnFromGps.Checked = false;
            this.btnFromGps.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFromGps.FlatApperance = false;
            this.btnFromGps.Name = "btnFromGps";
            this.btnFromGps.Click += new System.EventHandler(this.btnFromGps_Click);
            // 
            // tbPtH
            // 
            resources.ApplyResources(this.tbPtH, "tbPtH");
            this.tbPtH.CaptionText = "";
            this.tbPtH.data = 0D;
            this.tbPtH.InputType = QUADATIA.UI.InputType.Double;
            this.tbPtH.Name = "tbPtH";
            this.tbPtH.Tag = "0234567891";
            // 
            // tbPtL
            // 
            resources.ApplyResources(this.tbPtL, "tbPtL");
            this.tbPtL.CaptionText = "";
            this.tbPtL.data = 0D;
            this.tbPtL.InputType = QUADATIA.UI.InputType.Double;
            this.tbPtL.Name = "tbPtL";
            this.tbPtL.Tag = "0234567891";
            // 
            // tbPtB
            // 
            resources.ApplyResources(this.tbPtB, "tbPtB");
            this.tbPtB.CaptionText = "";
            this.tbPtB.data = 0D;
            this.tbPtB.InputType = QUADATIA.UI.InputType.Double;
            this.tbPtB.Name = "tbPtB";
            this.tbPtB.Tag = "0234567891";
            // 
            // PointName
            // 
            resources.ApplyResources(this.PointName, "PointName");
            this.PointName.CaptionText = "";
            this.PointName.data = 0D;
            this.PointName.InputType = QUADATIA.UI.InputType.ASCII;
            this.PointName.Name = "PointName";
            this.PointName.Tag = "ABCDEFGabcdefg0123456789<>";
            // 
            // tbMg
            // 
            resources.ApplyResources(this.tbMg, "tbMg");
            this.tbMg.CaptionText = "";
            this.tbMg.data = 0D;
            this.tbMg.InputType = QUADATIA.UI.InputType.Double;
            this.tbMg.Name = "tbMg";
            this.tbMg.Tag = "01234567891234";
            // 
            // Caption2
            // 
            resources.ApplyResources(this.Caption2, "Caption2");
            this.Caption2.Name = "Caption2";
            // 
            // Caption3
            // 
            resources.ApplyResources(this.Caption3, "Caption3");
            this.Caption3.Name = "Caption3";
            // 
            // Caption4
            // 
            resources.ApplyResources(this.Caption4, "Caption4");
            this.Caption4.Name = "Caption4";
            // 
            // Caption5
            // 
            resources.ApplyResources(this.Caption5, "Caption5");
            this.Caption5.Name = "Caption5";
            // 
            // Caption6
            // 
            resources.ApplyResources(this.Caption6, "Caption6");
            this.Caption6.Name = "Caption6";
            // 
            // rbXyh
            // 
            resources.ApplyResources(this.rbXyh, "rbXyh");
            this.rbXyh.Checked = true;
            this.rbXyh.Name = "rbXyh";
            this.rbXyh.CheckedChanged += new System.EventHandler(this.rbBlhOrXyh_Checked);
            // 
            // rbBlh
            // 
            resources.ApplyResources(this.rbBlh, "rbBlh");
            this.rbBlh.Name = "rbBlh";
            this.rbBlh.TabStop = false;
            this.rbBlh.CheckedChanged += new System.EventHandler(this.rbBlhOrXyh_Checked);
            // 
            // lbMeasType
            // 
            resources.ApplyResources(this.lbMeasType, "lbMeasType");
            this.lbMeasType.Name = "lbMeasType";
            // 
            // frmStakePointEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.rbBlh);
            this.Controls.Add(this.rbXyh);
            this.Controls.Add(this.lbMeasType);
            this.Controls.Add(this.btnFromGraph);
            this.Controls.Add(this.btnFromList);
            this.Controls.Add(this.btnFromGps);
            this.Controls.Add(this.tbMg);
            this.Controls.Add(this.tbPtH);
            this.Controls.Add(this.tbPtB);
            this.Controls.Add(this.tbPtL);
            this.Controls.Add(this.PointName);
            this.Controls.Add(this.Caption2);
            this.Controls.Add(this.Caption3);
            this.Controls.Add(this.Caption4);
            this.Controls.Add(this.Caption5);
            this.Controls.Add(this.Caption6);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmStakePointEditor";
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Creates the form on first access and returns that same form on every later access.
        /// </summary>
        public static frmStakePointEditor Instance
        {
            get
            {
                if (_instance == null) { _instance = new frmStakePointEditor(); }
                return _instance;
            }
        }

        public StakePoint EditPoint
        {
            get { return _StakePoint; }
            set { _StakePoint = value; }
        }
        /// <summary>
        /// 点的数据是否与编辑界面的数据不同
        /// </summary>
        bool PtDataDifferent
        {
            get
            {
                if(rbBlh.Checked) 
                {
                    // In geodetic mode the fields are compared with _Blh, which is only filled by
                    // Initialize and not updated by the pick buttons.
                    return this.PointName.Text != _StakePoint.PointName || tbPtB.data != _Blh.B ||
                        tbPtL.data != _Blh.L || tbPtH.data != _Blh.H || tbMg.data != _StakePoint.Milestone;
                }
                else
                {
                    // Plane fields are compared with the point's current Xyh, which the pick
                    // buttons have already overwritten. For example, after a list pick in plane
                    // mode the fields equal the new Xyh, so this is true only if the name or
                    // milestone was also edited. Comparisons use exact double equality.
                    return PointName.Text != _StakePoint.PointName || tbPtB.data != _StakePoint.Xyh.x ||
                        tbPtL.data != _StakePoint.Xyh.y || tbPtH.data != _StakePoint.Xyh.h || tbMg.data != _StakePoint.Milestone;
                }
            }
        }
        /// <summary>
        /// 标签标题
        /// </summary>
        public string LabelCaption
        {
            get
            {
                return this.label1.Text;
            }
            set
            {
                this.label1.Text = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmStakePointEditor()
		{
			InitializeComponent();
            // Set alongside the shared Instance so the same form can be opened again.
            this.KeepWhenClosing = true;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // _Blh is filled from the current point on every opening.
            _OrigX = _StakePoint.Xyh.x;
            _OrigY = _StakePoint.Xyh.y;
            _OrigH = _StakePoint.Xyh.h;
            // _Blh must be derived here, because switching to geodetic mode reads it instead of
            // converting the point again.
            Document.xyh2BLH(_StakePoint.Xyh, ref _Blh);
            // Checking the plane radio can raise rbBlhOrXyh_Checked, which also fills the fields
            // from Xyh. The lines below set them explicitly in either case.
            this.rbXyh.Checked = true;
            this.PointName.Text = this.EditPoint.PointName;
            this.tbPtB.data = _StakePoint.Xyh.x;
            this.tbPtL.data = _StakePoint.Xyh.y;
            this.tbPtH.data = _StakePoint.Xyh.h;
            this.tbMg.data = this.EditPoint.Milestone;
            // Picking from GPS is offered only while a receiver is connected or demo mode is on.
            this.btnFromGps.Enabled = Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo;
        }

        /// <summary>
        /// The point must be stored before the dialog shows, since Initialize reads its coordinates
        /// and name.
        /// </summary>
        public DialogResult ShowDialog(StakePoint pt, string lc, Control boss)
        {
            _StakePoint = pt;
            this.LabelCaption = lc;
            this.Boss = boss;
            return ShowDialog();
        }

        private void btnFromGps_Click(object b, EventArgs c)
        {
            // Starts from the GPS position's Blh84 value and subtracts the project's B, L and H
            // corrections and the current antenna height.
            BLH enbh = Document.GpsMsg.Position.Data.Blh84;
            enbh.B -= Document.ProjectData.Regulate.Db;
            enbh.L -= Document.ProjectData.Regulate.Dl;
            enbh.H -= Document.ProjectData.Regulate.Dh;
            enbh.H -= Document.EnvironmentSet.AntCurrent.AntH;

            // Converts into the point itself, then removes the project shift; the point's Xyh
            // changes at once, and Cancel puts back the values it had on opening.
            Document.BLH2XYh(enbh, ref _StakePoint.Xyh);
            // The project shift is subtracted after conversion. For example, a converted x of 1005
            // with Dx of 5 is stored as 1000.
            _StakePoint.Xyh.x -= Document.ProjectData.truckpt.Dx;
            _StakePoint.Xyh.y -= Document.ProjectData.truckpt.Dy;
            _StakePoint.Xyh.h -= Document.ProjectData.truckpt.Dh;
            if (rbXyh.Checked)
            {
                tbPtB.data = _StakePoint.Xyh.x;
                tbPtL.data = _StakePoint.Xyh.y;
                tbPtH.data = _StakePoint.Xyh.h;
            }
            else
            {
                // In geodetic mode the shifted point is converted back, reusing enbh, so the
                // fields show the point actually stored.
                Document.xyh2BLH(_StakePoint.Xyh, ref enbh);
                tbPtB.data = enbh.B;
                tbPtL.data = enbh.L;
                tbPtH.data = enbh.H;
            }
        }

        /// <summary>
        /// Used by Cancel's No branch and its no-change branch, undoing any pick made while the
        /// dialog was open.
        /// </summary>
        private void RestoreOriginalXyh()
        {
            _StakePoint.Xyh.x = _OrigX;
            _StakePoint.Xyh.y = _OrigY;
            _StakePoint.Xyh.h = _OrigH;
        }

        private void btnFromList_Click(object b, EventArgs c)
        {
            // The list is asked to show plane rather than BLH coordinates, because only the picked
            // point's Xyh is taken.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                // The point's coordinates change immediately. The BLH below is computed even in
                // plane mode but only shown in geodetic mode.
                _StakePoint.Xyh = frmPointFromList.Instance.ReturnPt.Xyh;
                BLH blh = new BLH();
                Document.xyh2BLH(_StakePoint.Xyh, ref blh);

                if (rbXyh.Checked)
                {
                    tbPtB.data = _StakePoint.Xyh.x;
                    tbPtL.data = _StakePoint.Xyh.y;
                    tbPtH.data = _StakePoint.Xyh.h;
                }
                else
                {
                    tbPtB.data = blh.B;
                    tbPtL.data = blh.L;
                    tbPtH.data = blh.H;
                }
            }
        }
        private void btnFromGraph_Click(object b, EventArgs c)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                // Same flow as the list pick: Xyh is replaced at once and the fields show it in
                // the current mode.
                _StakePoint.Xyh = frmPointFromGraph.Instance.SelectPt.Xyh;
                BLH blh = new BLH();
                Document.xyh2BLH(_StakePoint.Xyh, ref blh);

                if (rbXyh.Checked)
                {
                    tbPtB.data = _StakePoint.Xyh.x;
                    tbPtL.data = _StakePoint.Xyh.y;
                    tbPtH.data = _StakePoint.Xyh.h;
                }
                else
                {
                    tbPtB.data = blh.B;
                    tbPtL.data = blh.L;
                    tbPtH.data = blh.H;
                }
            }
        }
        /// <summary>
        /// 确定按钮响应事件
        /// </summary>
        private void btOK_Click(object b , EventArgs c)
		{
            // An empty name blocks closing; the message is shown and the dialog stays open.
            if (PointName.Text == string.Empty)
            {
                MessageBox.Show( Resources.PointNameEmpty );
                return;
            }
            else
            {
                if (PtDataDifferent)  //检验界面数据是否与数据库中相同
                {
                    if (rbXyh.Checked)
                    {
                        this._StakePoint.Xyh.x = tbPtB.data;
                        this._StakePoint.Xyh.y = tbPtL.data;
                        this._StakePoint.Xyh.h = tbPtH.data;
                    }
                    else
                    {
                        // In geodetic mode the typed B, L and H are converted straight into the
                        // point's x, y and h through the ref arguments.
                        Document.BLH2XYh(tbPtB.data, tbPtL.data, tbPtH.data, 
                            ref this.EditPoint.Xyh.x, ref this.EditPoint.Xyh.y, ref this.EditPoint.Xyh.h);
                    }
                    this.EditPoint.PointName = this.PointName.Text;
                    EditPoint.Milestone = tbMg.data;
                }
            }
            // OK is returned even when nothing differed, so any picked coordinates already in Xyh
            // are kept.
            this.DialogResult = DialogResult.OK;
		}

        private void btnCancel_Click(object b, EventArgs c)
        {
            if (PtDataDifferent)
            {
                DialogResult dr = MessageBox.Show( "点数据已修改，是否保存？" , "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                switch (dr)
                {
                    // Choosing Cancel in the prompt sets no DialogResult, so the dialog stays open
                    // with the point unchanged.
                    case DialogResult.Cancel:
                        break;
                    // Saves the fields the same way as OK, except that the empty-name check is
                    // skipped.
                    case DialogResult.Yes:
                        this.EditPoint.PointName = this.PointName.Text;
                        EditPoint.Milestone = tbMg.data;
                        if (rbXyh.Checked)
                        {
                            this._StakePoint.Xyh.x = tbPtB.data;
                            this._StakePoint.Xyh.y = tbPtL.data;
                            this._StakePoint.Xyh.h = tbPtH.data;
                        }
                        else
                        {
                            Document.BLH2XYh(tbPtB.data, tbPtL.data, tbPtH.data,
                                ref this._StakePoint.Xyh.x, ref this._StakePoint.Xyh.y, ref this._StakePoint.Xyh.h);
                        }
                        this.DialogResult = DialogResult.OK;
                        break;

                    // Discards the edits and restores the opening coordinates. Name and milestone
                    // were never written, so they stay as they were.
                    case DialogResult.No:
                        RestoreOriginalXyh();
                        this.DialogResult = DialogResult.Cancel;
                        break;
                   
                }
            }
            else
            {
                RestoreOriginalXyh();
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Both radios raise this handler. It sets both Checked values explicitly, then relabels
        /// the fields and switches their input types to match the chosen mode. Any typed values
        /// that were not saved are replaced.
        /// </summary>
        private void rbBlhOrXyh_Checked(object b, EventArgs c)
        {
            if (rbBlh.Checked)
            {
                rbXyh.Checked = false;
                rbBlh.Checked = true;
                Caption5.Text = "B";
                Caption4.Text = "L";
                Caption3.Text = "H";
                tbPtB.InputType = InputType.Latitude;
                tbPtL.InputType = InputType.Longitude;
                // Geodetic mode shows the opening-time _Blh rather than a conversion of the
                // current Xyh.
                tbPtB.data = _Blh.B;
                tbPtL.data = _Blh.L;
                tbPtH.data = _Blh.H;
            }
            else
            {
                rbXyh.Checked = true;
                rbBlh.Checked = false;
                Caption5.Text = "X";
                Caption4.Text = "Y";
                Caption3.Text = "H";
                tbPtB.InputType = InputType.Double;
                tbPtL.InputType = InputType.Double;
                // Plane mode shows the point's current Xyh, including any coordinates picked since
                // opening.
                tbPtB.data = _StakePoint.Xyh.x;
                tbPtL.data = _StakePoint.Xyh.y;
                tbPtH.data = _StakePoint.Xyh.h;
            }
        }
        
        protected override void RegistAccelerator()
        {
            // Escape and Enter run Cancel and OK. G, L and T run the GPS, list and map picks, each
            // registered with its resource text.
            this.AddKey(this.btnCancel, Keys.Escape, btnCancel_Click);
            this.AddKey(this.btOK, Keys.Enter, btOK_Click);
            this.AddKey(this.btnFromGps, Keys.G, btnFromGps_Click, Resources.FromGps);
            this.AddKey(this.btnFromList, Keys.L, btnFromList_Click, Resources.FromList);
            this.AddKey(this.btnFromGraph, Keys.T, btnFromGraph_Click, Resources.FromGraph);
        }
    }
}
