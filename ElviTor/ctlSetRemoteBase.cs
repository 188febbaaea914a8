/*
 * Lets the user enter or pick a base station position, choose base type, correction format and
 * satellite cutoff angle, and send them to the receiver. The position is held twice, as geodetic
 * location84 and grid location, and the radio buttons decide which of the two the three text boxes
 * show; switching modes converts one into the other through Document's conversion methods.
 * Positions come from typed input, from a point list dialog, or once from the first base position
 * the receiver reports. buttonSetRemoteBase_Click gathers the settings into
 * OemBaseStationProperty, adds the base antenna height and passes them to the ProtocolNovatel
 * analyzer of the GPS module.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.CoordLib;
using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using ElviTor.Properties;
using GroupBox = QUADATIA.UI.Controls.GroupBox;

namespace ElviTor
{
    public class ctlSetRemoteBase : UserControlEx
    {
        /// <summary>
        /// Taken from the environment at construction; its DataAnalyzer is cast to ProtocolNovatel
        /// when the base is set.
        /// </summary>
        private QuadatiaGps gpsModule;
        /// <summary>
        /// Refilled on each set; a field whose combo index matches no case keeps its earlier value.
        /// </summary>
        public BaseProperty OemBaseStationProperty = new BaseProperty();
        private IContainer components;
        private GroupBox groupBoxEx2;
        public Label labelB;
        public Label labelH;
        public Label labelL;
        private QUADATIATextBox textBoxBStationH_Out;
        private QUADATIATextBox textBoxBStationB_Out;
        private QUADATIATextBox textBoxBStationL_Out;
        private RadioButton radioRelative;
        private RadioButton radioAbsolute;
        private QUADATIAButton buttonGetFromList;
        private TextBox txtPoleH;
        private QUADATIAButton buttonAntSetting;
        private Label label9;
        /// <summary>
        /// Geodetic working copy of the position; most handlers that change it or location
        /// recompute the other before returning.
        /// </summary>
        private BLH location84;
        private XYH location;
        private GroupBox groupBoxEx3;
        public Label label4;
        public ComboBox ComboBoxBaseType;
        public Label label5;
		public ComboBox ComboBoxRefType;
        private ComboBox cbSatCutOffAngle;
        private Label label10;
        private ImageButton btnSetRemoteBase;

        public ctlSetRemoteBase()
        {
            this.InitializeComponent();
            this.gpsModule = Document.EnvironmentSet.Gps;
            this.ComboBoxBaseType.SelectedIndex = 0;
            this.cbSatCutOffAngle.SelectedIndex = 0;
            this.ComboBoxRefType.SelectedIndex = 0;
            // Receives at most one report, because obtainBaseInfo unsubscribes itself on the first
            // one.
            Document.GpsMsg.BasePos.GetNewData += new RealTimeData<BasePoint>.GetNewDataHandler(this.obtainBaseInfo);
        }

        private void buttonGetFromList_Click(object sender, EventArgs e)
        {
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                // Absolute mode shows grid coordinates, so the picked point's xyh goes straight
                // into the boxes and the geodetic copy is derived from it.
                if (this.radioAbsolute.Checked)
                {
                    this.location = frmPointFromList.Instance.ReturnPt.Xyh;
                    this.textBoxBStationB_Out.Text = this.location.x.ToString(Resources.ResourceManager.GetString("a_#_#0_000_00"));
                    this.textBoxBStationL_Out.Text = this.location.y.ToString(Resources.ResourceManager.GetString("a_#_#0_000_00"));
                    this.textBoxBStationH_Out.Text = this.location.h.ToString(Resources.ResourceManager.GetString("n_#0_000_00"));
                    Document.xyh2BLH(this.location, ref this.location84);
                    return;
                }
                // Relative mode shows geodetic values, taken by point type: StorePoint gives
                // Blh84, ControlPoint gives Blh, and StakePoint is converted from grid. Any other
                // type leaves location84 and the boxes unchanged.
                if (frmPointFromList.Instance.ReturnPt is StorePoint storePoint)
                {
                    this.location84 = storePoint.Blh84;
                    this.textBoxBStationB_Out.data = this.location84.B;
                    this.textBoxBStationL_Out.data = this.location84.L;
                    this.textBoxBStationH_Out.data = this.location84.H;
                }
                else if (frmPointFromList.Instance.ReturnPt is ControlPoint controlPoint)
                {
                    this.location84 = controlPoint.Blh;
                    this.textBoxBStationB_Out.data = this.location84.B;
                    this.textBoxBStationL_Out.data = this.location84.L;
                    this.textBoxBStationH_Out.data = this.location84.H;
                }
                else if (frmPointFromList.Instance.ReturnPt is StakePoint stakePoint)
                {
                    Document.xyh2BLH(((HDPoint)stakePoint).Xyh, ref this.location84);
                    this.textBoxBStationB_Out.data = this.location84.B;
                    this.textBoxBStationL_Out.data = this.location84.L;
                    this.textBoxBStationH_Out.data = this.location84.H;
                }
                // Brings the grid copy into line with location84, whether or not a branch above
                // changed it.
                Document.BLH2XYh(this.location84, ref this.location);
            }
        }

        private void buttonAntSetting_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The editor works on the shared base antenna object held in EnvironmentSet.
            ctlAntennaManager innerControl = new ctlAntennaManager();
            innerControl.Ant = Document.EnvironmentSet.AntBase;
            frmFrame frmFrame = new frmFrame((Control) innerControl);
            ((Control) frmFrame.btOK).Click += new EventHandler(this.OnFrmFrameKyyEntered);
            Cursor.Current = Cursors.Default;
            frmFrame.Boss = (Control) this;
            frmFrame.ShowDialog();
            // Read after the dialog closes, so the box shows the height as left by the editor.
            this.txtPoleH.Text = Document.EnvironmentSet.AntBase.PoleVerticalHeight.ToString(Resources.n_0_000);
        }

        /// <summary>
        /// Wired only to radioRelative, but it fires on both check and uncheck because the two
        /// radios toggle together. The boxes still hold the values of the mode being left, so they
        /// are read in that old meaning before converting.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // Entering relative mode: the boxes held grid x, y, h.
            if (this.radioRelative.Checked)
            {
                this.location.x = this.textBoxBStationB_Out.data;
                this.location.y = this.textBoxBStationL_Out.data;
                this.location.h = this.textBoxBStationH_Out.data;
                Document.xyh2BLH(this.location, ref this.location84);
                this.labelB.Text = Resources.rB;
                this.labelL.Text = Resources.rL;
                this.labelH.Text = Resources.rH1;
                this.textBoxBStationB_Out.InputType = InputType.Coordinate_X;
                this.textBoxBStationL_Out.InputType = InputType.Coordinate_Y;
                this.textBoxBStationB_Out.data = this.location84.B;
                this.textBoxBStationL_Out.data = this.location84.L;
                this.textBoxBStationH_Out.data = this.location84.H;
            }
            else
            {
                this.location84.B = this.textBoxBStationB_Out.data;
                this.location84.L = this.textBoxBStationL_Out.data;
                this.location84.H = this.textBoxBStationH_Out.data;
                Document.BLH2XYh(this.location84, ref this.location);
                this.labelB.Text = Resources.B;
                this.labelL.Text = Resources.L;
                this.labelH.Text = Resources.H;
                this.textBoxBStationB_Out.InputType = InputType.Coordinate_H;
                this.textBoxBStationL_Out.InputType = InputType.Coordinate_H;
                this.textBoxBStationB_Out.Text = this.location.x.ToString(Resources.n_000_000_00);
                this.textBoxBStationL_Out.Text = this.location.y.ToString(Resources.n_0_000_000_00);
                this.textBoxBStationH_Out.Text = this.location.h.ToString(Resources.ResourceManager.GetString("n_#_#0_000_00"));
            }
        }

		/// <summary>
		/// Public; a null sender suppresses the success message box, so callers can set the base
		/// silently.
		/// </summary>
		public void buttonSetRemoteBase_Click(object sender, EventArgs e)
        {
            // In relative mode the boxes already hold B, L, H; in absolute mode they hold grid
            // values that must be converted first.
            if (this.radioRelative.Checked)
            {
                this.location84.B = this.textBoxBStationB_Out.data;
                this.location84.L = this.textBoxBStationL_Out.data;
                this.location84.H = this.textBoxBStationH_Out.data;
            }
            else
            {
                this.location.x = this.textBoxBStationB_Out.data;
                this.location.y = this.textBoxBStationL_Out.data;
                this.location.h = this.textBoxBStationH_Out.data;
                Document.xyh2BLH(this.location, ref this.location84);
            }
            // Index order must match the item order loaded in InitializeComponent; the constructor
            // starts at index 0, BaseRover.
            switch (this.ComboBoxBaseType.SelectedIndex)
            {
                case 0:
                    this.OemBaseStationProperty.BaseType = BaseType.BaseRover;
                    break;
                case 1:
                    this.OemBaseStationProperty.BaseType = BaseType.FirstRover;
                    break;
                case 2:
                    this.OemBaseStationProperty.BaseType = BaseType.SecondRover;
                    break;
            }
			// Five entries, indices 0 to 4, map to the five RefType values in the order the items
			// were added.
			switch (this.ComboBoxRefType.SelectedIndex) {
				case 0:
					this.OemBaseStationProperty.RefType_Out = RefType.RTCM32;
					break;
				case 1:
					this.OemBaseStationProperty.RefType_Out = RefType.RTCM31;
					break;
				case 2:
					this.OemBaseStationProperty.RefType_Out = RefType.CMR2;
					break;
				case 3:
					this.OemBaseStationProperty.RefType_Out = RefType.RTCMV3_32;
					break;
				case 4:
					this.OemBaseStationProperty.RefType_Out = RefType.CMR_GPS;
					break;
			}
			// int.Parse takes only integer text: "10" gives 10, while "" or "7.5" throw and the
			// cutoff falls back to 5.
			try
            {
                this.OemBaseStationProperty.ecutoff = int.Parse(this.cbSatCutOffAngle.Text);
            }
            catch
            {
                this.OemBaseStationProperty.ecutoff = 5;
            }
            this.OemBaseStationProperty.BLH84 = this.location84;
            // The base antenna height is added to the height sent, e.g. H 45.200 with AntH 1.800
            // sends 47.000.
            OemBaseStationProperty.BLH84.H += Document.EnvironmentSet.AntBase.AntH;

            (((Receive<ProtocolGps, GpsData>)this.gpsModule).DataAnalyzer as ProtocolNovatel).SetRemoteBase(this.OemBaseStationProperty);
            if (sender != null)
                MessageBox.Show(Resources.aSetReferenceSucceed);
        }

        /// <summary>
        /// Handler for the BasePos event; control updates are marshalled to the control's thread
        /// through Invoke.
        /// </summary>
        private void obtainBaseInfo(BasePoint item)
        {
            Document.GpsMsg.BasePos.GetNewData -= new RealTimeData<BasePoint>.GetNewDataHandler(this.obtainBaseInfo);
            EventHandler method = (EventHandler)((sender, e) =>
            {
                // A report carries either geodetic coordinates directly or Cartesian XYZ needing
                // conversion.
                if (item.IsBLH)
                    this.location84 = item.posBLH;
                else
                    Coord.XtoB(6378137.0, 298.257223563, item.posXYZ.X, item.posXYZ.Y, item.posXYZ.Z, ref this.location84.B, ref this.location84.L, ref this.location84.H);
                Document.BLH2XYh(this.location84, ref this.location);
                // Fills the boxes in the form of the current mode, as the two radio paths do.
                if (this.radioRelative.Checked)
                {
                    this.textBoxBStationB_Out.data = this.location84.B;
                    this.textBoxBStationL_Out.data = this.location84.L;
                    this.textBoxBStationH_Out.data = this.location84.H;
                }
                else
                {
                    this.textBoxBStationB_Out.Text = this.location.x.ToString(Resources.n_0_000_000_00);
                    this.textBoxBStationL_Out.Text = this.location.y.ToString(Resources.n_0_000_000_00);
                    this.textBoxBStationH_Out.Text = this.location.h.ToString(Resources.n_0_000_00);
                }
            });
            // Any Invoke failure, such as a control without a handle, is swallowed; the handler is
            // already unsubscribed, so the boxes then stay unfilled from the receiver.
            try
            {
                this.Invoke((Delegate)method);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Binds F, A and Return to the pick, antenna and set actions through their buttons.
        /// </summary>
        protected override void RegistAccelerator()
        {
            this.AddKey((Control)this.buttonGetFromList, Keys.F, new EventHandler(this.buttonGetFromList_Click));
            this.AddKey((Control)this.buttonAntSetting, Keys.A, new EventHandler(this.buttonAntSetting_Click));
            this.AddKey((Control)this.btnSetRemoteBase, Keys.Return, new EventHandler(this.buttonSetRemoteBase_Click));
        }

        /// <summary>
        /// sender is the frame's OK button, whose grandparent is expected to be the frmFrame; any
        /// other layout returns, and exceptions from the save are ignored.
        /// </summary>
        private void OnFrmFrameKyyEntered(object sender, EventArgs e)
        {
            try
            {
                frmFrame parent = (sender as Control).Parent.Parent as frmFrame;
                if (parent == null)
                    return;
                ctlAntennaManager innerControl = parent.InnerControl as ctlAntennaManager;
                if (innerControl == null)
                    return;
                innerControl.btSave_Click((object)innerControl.btSave, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Releases the designer container's components before the base class disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

		//初始化函数，用于界面设计器，勿改
		private void InitializeComponent()
        {
            this.components = (IContainer) new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof (ctlSetRemoteBase));
            this.groupBoxEx2 = new GroupBox();
            this.txtPoleH = new TextBox();
            this.radioAbsolute = new RadioButton();
            this.buttonAntSetting = new QUADATIAButton(this.components);
            this.label9 = new Label();
            this.radioRelative = new RadioButton();
            this.labelB = new Label();
            this.labelH = new Label();
            this.buttonGetFromList = new QUADATIAButton(this.components);
            this.labelL = new Label();
            this.textBoxBStationH_Out = new QUADATIATextBox();
            this.textBoxBStationB_Out = new QUADATIATextBox();
            this.textBoxBStationL_Out = new QUADATIATextBox();
            this.groupBoxEx3 = new GroupBox();
            this.label4 = new Label();
            this.ComboBoxBaseType = new ComboBox();
            this.label5 = new Label();
            this.ComboBoxRefType = new ComboBox();
            this.cbSatCutOffAngle = new ComboBox();
            this.label10 = new Label();
            this.btnSetRemoteBase = new ImageButton();
            this.groupBoxEx2.SuspendLayout();
            this.groupBoxEx3.SuspendLayout();
            this.SuspendLayout();
            this.groupBoxEx2.BorderStyle = GroupBox.BorderStyleType.None;
            this.groupBoxEx2.Controls.Add((Control) this.txtPoleH);
            this.groupBoxEx2.Controls.Add((Control) this.radioAbsolute);
            this.groupBoxEx2.Controls.Add((Control) this.buttonAntSetting);
            this.groupBoxEx2.Controls.Add((Control) this.label9);
            this.groupBoxEx2.Controls.Add((Control) this.radioRelative);
            this.groupBoxEx2.Controls.Add((Control) this.labelB);
            this.groupBoxEx2.Controls.Add((Control) this.labelH);
            this.groupBoxEx2.Controls.Add((Control) this.buttonGetFromList);
            this.groupBoxEx2.Controls.Add((Control) this.labelL);
            this.groupBoxEx2.Controls.Add((Control) this.textBoxBStationH_Out);
            this.groupBoxEx2.Controls.Add((Control) this.textBoxBStationB_Out);
            this.groupBoxEx2.Controls.Add((Control) this.textBoxBStationL_Out);
            resources.ApplyResources((object) this.groupBoxEx2, "groupBoxEx2");
            this.groupBoxEx2.Name = "groupBoxEx2";
            resources.ApplyResources((object) this.txtPoleH, "txtPoleH");
            this.txtPoleH.Name = "txtPoleH";
            resources.ApplyResources((object) this.radioAbsolute, "radioAbsolute");
            this.radioAbsolute.Name = "radioAbsolute";
            this.radioAbsolute.TabStop = false;
            this.buttonAntSetting.AsSwitch = false;
            this.buttonAntSetting.ButtonBackground = (Image) resources.GetObject("buttonAntSetting.ButtonBackground");
            this.buttonAntSetting.ButtonBorder = true;
            this.buttonAntSetting.ButtonBorderColor = Color.Black;
            this.buttonAntSetting.ButtonBorderPressedColor = Color.Black;
            this.buttonAntSetting.ButtonBorderWidth = 1;
            this.buttonAntSetting.ButtonPressedColor = Color.LightBlue;
            this.buttonAntSetting.ButtonTransparanceBackground = true;
            this.buttonAntSetting.Checked = false;
            this.buttonAntSetting.DialogResult = DialogResult.None;
            this.buttonAntSetting.FlatApperance = false;
            resources.ApplyResources((object) this.buttonAntSetting, "buttonAntSetting");
            this.buttonAntSetting.Name = "buttonAntSetting";
            this.buttonAntSetting.Click += new EventHandler(this.buttonAntSetting_Click);
            resources.ApplyResources((object) this.label9, "label9");
            this.label9.Name = "label9";
            this.radioRelative.Checked = true;
            resources.ApplyResources((object) this.radioRelative, "radioRelative");
            this.radioRelative.Name = "radioRelative";
            this.radioRelative.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            resources.ApplyResources((object) this.labelB, "labelB");
            this.labelB.Name = "labelB";
            resources.ApplyResources((object) this.labelH, "labelH");
            this.labelH.Name = "labelH";
            this.buttonGetFromList.AsSwitch = false;
            this.buttonGetFromList.ButtonBackground = (Image) null;
            this.buttonGetFromList.ButtonBorder = true;
            this.buttonGetFromList.ButtonBorderColor = Color.White;
            this.buttonGetFromList.ButtonBorderPressedColor = Color.Black;
            this.buttonGetFromList.ButtonBorderWidth = 1;
            this.buttonGetFromList.ButtonPressedColor = Color.LightBlue;
            this.buttonGetFromList.ButtonTransparanceBackground = false;
            this.buttonGetFromList.Checked = false;
            this.buttonGetFromList.DialogResult = DialogResult.None;
            this.buttonGetFromList.FlatApperance = false;
            this.buttonGetFromList.ForeColor = Color.Black;
            resources.ApplyResources((object) this.buttonGetFromList, "buttonGetFromList");
            this.buttonGetFromList.Name = "buttonGetFromList";
            this.buttonGetFromList.Click += new EventHandler(this.buttonGetFromList_Click);
            resources.ApplyResources((object) this.labelL, "labelL");
            this.labelL.Name = "labelL";
            this.textBoxBStationH_Out.CaptionText = (string) null;
            this.textBoxBStationH_Out.data = 0.0;
            this.textBoxBStationH_Out.InputType = InputType.Coordinate_H;
            resources.ApplyResources((object) this.textBoxBStationH_Out, "textBoxBStationH_Out");
            this.textBoxBStationH_Out.Name = "textBoxBStationH_Out";
            this.textBoxBStationH_Out.Tag = (object) "H";
            this.textBoxBStationB_Out.CaptionText = (string) null;
            this.textBoxBStationB_Out.data = 0.0;
            this.textBoxBStationB_Out.InputType = InputType.Coordinate_X;
            resources.ApplyResources((object) this.textBoxBStationB_Out, "textBoxBStationB_Out");
            this.textBoxBStationB_Out.Name = "textBoxBStationB_Out";
            this.textBoxBStationB_Out.Tag = (object) "B";
            this.textBoxBStationL_Out.CaptionText = (string) null;
            this.textBoxBStationL_Out.data = 0.0;
            this.textBoxBStationL_Out.InputType = InputType.Coordinate_Y;
            resources.ApplyResources((object) this.textBoxBStationL_Out, "textBoxBStationL_Out");
            this.textBoxBStationL_Out.Name = "textBoxBStationL_Out";
            this.textBoxBStationL_Out.Tag = (object) "L";
            this.groupBoxEx3.BorderStyle = GroupBox.BorderStyleType.None;
            this.groupBoxEx3.Controls.Add((Control) this.label4);
            this.groupBoxEx3.Controls.Add((Control) this.ComboBoxBaseType);
            this.groupBoxEx3.Controls.Add((Control) this.label5);
            this.groupBoxEx3.Controls.Add((Control) this.ComboBoxRefType);
            this.groupBoxEx3.Controls.Add((Control) this.cbSatCutOffAngle);
            this.groupBoxEx3.Controls.Add((Control) this.label10);
            resources.ApplyResources((object) this.groupBoxEx3, "groupBoxEx3");
            this.groupBoxEx3.Name = "groupBoxEx3";
            resources.ApplyResources((object) this.label4, "label4");
            this.label4.Name = "label4";
            this.ComboBoxBaseType.Items.Add((object) resources.GetString("ComboBoxBaseType.Items"));
            this.ComboBoxBaseType.Items.Add((object) resources.GetString("ComboBoxBaseType.Items1"));
            this.ComboBoxBaseType.Items.Add((object) resources.GetString("ComboBoxBaseType.Items2"));
            resources.ApplyResources((object) this.ComboBoxBaseType, "ComboBoxBaseType");
            this.ComboBoxBaseType.Name = "ComboBoxBaseType";
            resources.ApplyResources((object) this.label5, "label5");
            this.label5.Name = "label5";
            this.ComboBoxRefType.Items.Add((object) resources.GetString("ComboBoxRefType.Items"));
            this.ComboBoxRefType.Items.Add((object) resources.GetString("ComboBoxRefType.Items1"));
            this.ComboBoxRefType.Items.Add((object) resources.GetString("ComboBoxRefType.Items2"));
            this.ComboBoxRefType.Items.Add((object) resources.GetString("ComboBoxRefType.Items3"));
            this.ComboBoxRefType.Items.Add((object) resources.GetString("ComboBoxRefType.Items4"));
            resources.ApplyResources((object) this.ComboBoxRefType, "ComboBoxRefType");
            this.ComboBoxRefType.Name = "ComboBoxRefType";
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items1"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items2"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items3"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items4"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items5"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items6"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items7"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items8"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items9"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items10"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items11"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items12"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items13"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items14"));
            this.cbSatCutOffAngle.Items.Add((object) resources.GetString("cbSatCutOffAngle.Items15"));
            resources.ApplyResources((object) this.cbSatCutOffAngle, "cbSatCutOffAngle");
            this.cbSatCutOffAngle.Name = "cbSatCutOffAngle";
            resources.ApplyResources((object) this.label10, "label10");
            this.label10.Name = "label10";
            this.btnSetRemoteBase.BorderColor = Color.Black;
            this.btnSetRemoteBase.BorderStyle = ImageButton.BorderStyleType.Single;
            this.btnSetRemoteBase.ButtonStyle = ImageButton.ButtonStyleType.SemiTransparency;
            this.btnSetRemoteBase.ChangeCheckWhenClick = true;
            this.btnSetRemoteBase.Checked = false;
            this.btnSetRemoteBase.DrawFocusLine = true;
            this.btnSetRemoteBase.ImageAlign = ImageButton.Align.CenterCenter;
            this.btnSetRemoteBase.ImageDisabled = (Bitmap) null;
            this.btnSetRemoteBase.ImageEnabled = (Bitmap) null;
            this.btnSetRemoteBase.ImageSize = new Size(0, 0);
            this.btnSetRemoteBase.IsCheckButton = false;
            resources.ApplyResources((object) this.btnSetRemoteBase, "btnSetRemoteBase");
            this.btnSetRemoteBase.MoveText = true;
            this.btnSetRemoteBase.Name = "btnSetRemoteBase";
            this.btnSetRemoteBase.PressedColorForSingleBorder = Color.LightCyan;
            this.btnSetRemoteBase.Space = 2;
            this.btnSetRemoteBase.TransparenceImage = false;
            this.btnSetRemoteBase.Click += new EventHandler(this.buttonSetRemoteBase_Click);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add((Control) this.btnSetRemoteBase);
            this.Controls.Add((Control) this.groupBoxEx3);
            this.Controls.Add((Control) this.groupBoxEx2);
            this.Name = "ctlSetRemoteBase";
            resources.ApplyResources((object) this, "$this");
            this.groupBoxEx2.ResumeLayout(false);
            this.groupBoxEx3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
