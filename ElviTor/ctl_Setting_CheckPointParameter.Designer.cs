namespace ElviTor
{
    partial class ctl_Setting_CheckPointParameter
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private QUADATIA.UI.Controls.QUADATIATextBox login;
        private QUADATIA.UI.Controls.QUADATIATextBox nciLoginPort;
        private QUADATIA.UI.Controls.QUADATIATextBox serverDefinition;
        private QUADATIA.UI.Controls.QUADATIATextBox ntripVersion;
        private QUADATIA.UI.Controls.QUADATIATextBox FixedLat;
        private QUADATIA.UI.Controls.QUADATIATextBox ntripBand;
        private QUADATIA.UI.Controls.QUADATIAButton QUADATIAButton1;
        private QUADATIA.UI.Controls.QUADATIAButton QUADATIAButtonXYH;
        private QUADATIA.UI.Controls.QUADATIAButton QUADATIAButton3;
        private QUADATIA.UI.Controls.QUADATIAButton QUADATIAButton2;
        private QUADATIA.UI.Controls.QUADATIAButton QUADATIAButton4;
        private QUADATIA.UI.Controls.QUADATIAButton LocalSatellite;
        private QUADATIA.UI.Controls.QUADATIATextBox locationInterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private QUADATIA.UI.Controls.QUADATIATextBox lngDiff;
        private QUADATIA.UI.Controls.QUADATIATextBox latDiff;
        private System.Windows.Forms.CheckBox cbCommProtGGA;
        private QUADATIA.UI.Controls.QUADATIAButton QUADATIAButton5;
        private QUADATIA.UI.Controls.PanelEx pnlCurrentStation;
        private QUADATIA.UI.Controls.GroupBox groupBox2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private QUADATIA.UI.Controls.GroupBox groupBox1;
        private QUADATIA.UI.Controls.PanelEx pnlList;
        private QUADATIA.UI.Controls.ImageButton btnHzSelect;
        private QUADATIA.UI.Controls.ImageButton btnAntennaHeightSelectByList;
        private QUADATIA.UI.Controls.ImageButton btnNew;
        private QUADATIA.UI.Controls.ImageButton btnEdit;
        private QUADATIA.UI.Controls.ImageButton btnCpSelectByList;
        private QUADATIA.UI.Controls.ImageButton btnCpSelectByGraph;
        private QUADATIA.UI.Controls.ImageButton btnAntennaHeightSelectByGraph;
        private System.Windows.Forms.CheckBox cbDemo;
        private System.Windows.Forms.Label label23;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCpName;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_Setting_CheckPointParameter));
            this.cbCommProtGGA = new System.Windows.Forms.CheckBox();
            this.QUADATIAButton5 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.LocalSatellite = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.QUADATIAButton1 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.QUADATIAButtonXYH = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.QUADATIAButton3 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.QUADATIAButton2 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.QUADATIAButton4 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.login = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.nciLoginPort = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.serverDefinition = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.ntripVersion = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.FixedLat = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.ntripBand = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.locationInterval = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lngDiff = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.latDiff = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.pnlCurrentStation = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.btnCpSelectByList = new QUADATIA.UI.Controls.ImageButton();
            this.btnCpSelectByGraph = new QUADATIA.UI.Controls.ImageButton();
            this.btnHzSelect = new QUADATIA.UI.Controls.ImageButton();
            this.btnAntennaHeightSelectByList = new QUADATIA.UI.Controls.ImageButton();
            this.groupBox2 = new QUADATIA.UI.Controls.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox1 = new QUADATIA.UI.Controls.GroupBox();
            this.cbDemo = new System.Windows.Forms.CheckBox();
            this.pnlList = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.txtCpName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnNew = new QUADATIA.UI.Controls.ImageButton();
            this.btnEdit = new QUADATIA.UI.Controls.ImageButton();
            this.btnAntennaHeightSelectByGraph = new QUADATIA.UI.Controls.ImageButton();
            this.pnlCurrentStation.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlList.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbCommProtGGA
            // 
            this.cbCommProtGGA.Checked = true;
            this.cbCommProtGGA.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.cbCommProtGGA, "cbCommProtGGA");
            this.cbCommProtGGA.Name = "cbCommProtGGA";
            this.cbCommProtGGA.CheckStateChanged += new System.EventHandler(this.cbCommProtGGA_CheckStateChanged);
            // 
            // QUADATIAButton5
            // 
            this.QUADATIAButton5.AsSwitch = false;
            this.QUADATIAButton5.ButtonBackground = null;
            this.QUADATIAButton5.ButtonBorder = true;
            this.QUADATIAButton5.ButtonBorderColor = System.Drawing.Color.Gray;
            this.QUADATIAButton5.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.QUADATIAButton5.ButtonBorderWidth = 1;
            this.QUADATIAButton5.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.QUADATIAButton5.ButtonTransparanceBackground = true;
            this.QUADATIAButton5.Checked = false;
            this.QUADATIAButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.QUADATIAButton5.FlatApperance = false;
            resources.ApplyResources(this.QUADATIAButton5, "QUADATIAButton5");
            this.QUADATIAButton5.ForeColor = System.Drawing.Color.Black;
            this.QUADATIAButton5.Name = "QUADATIAButton5";
            this.QUADATIAButton5.Click += new System.EventHandler(this.QUADATIAButton5_Click);
            // 
            // LocalSatellite
            // 
            this.LocalSatellite.AsSwitch = false;
            this.LocalSatellite.ButtonBackground = null;
            this.LocalSatellite.ButtonBorder = true;
            this.LocalSatellite.ButtonBorderColor = System.Drawing.Color.Gray;
            this.LocalSatellite.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.LocalSatellite.ButtonBorderWidth = 1;
            this.LocalSatellite.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.LocalSatellite.ButtonTransparanceBackground = true;
            this.LocalSatellite.Checked = false;
            this.LocalSatellite.DialogResult = System.Windows.Forms.DialogResult.None;
            this.LocalSatellite.FlatApperance = false;
            resources.ApplyResources(this.LocalSatellite, "LocalSatellite");
            this.LocalSatellite.ForeColor = System.Drawing.Color.Black;
            this.LocalSatellite.Name = "LocalSatellite";
            this.LocalSatellite.Click += new System.EventHandler(this.LocalSatellite_Click);
            // 
            // QUADATIAButton1
            // 
            this.QUADATIAButton1.AsSwitch = false;
            this.QUADATIAButton1.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("QUADATIAButton1.ButtonBackground")));
            this.QUADATIAButton1.ButtonBorder = true;
            this.QUADATIAButton1.ButtonBorderColor = System.Drawing.Color.Gray;
            this.QUADATIAButton1.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.QUADATIAButton1.ButtonBorderWidth = 1;
            this.QUADATIAButton1.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.QUADATIAButton1.ButtonTransparanceBackground = false;
            this.QUADATIAButton1.Checked = false;
            this.QUADATIAButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.QUADATIAButton1.FlatApperance = false;
            resources.ApplyResources(this.QUADATIAButton1, "QUADATIAButton1");
            this.QUADATIAButton1.Name = "QUADATIAButton1";
            this.QUADATIAButton1.Click += new System.EventHandler(this.QUADATIAButton1_Click);
            // 
            // QUADATIAButtonXYH
            // 
            this.QUADATIAButtonXYH.AsSwitch = false;
            this.QUADATIAButtonXYH.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("QUADATIAButtonXYH.ButtonBackground")));
            this.QUADATIAButtonXYH.ButtonBorder = true;
            this.QUADATIAButtonXYH.ButtonBorderColor = System.Drawing.Color.Gray;
            this.QUADATIAButtonXYH.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.QUADATIAButtonXYH.ButtonBorderWidth = 1;
            this.QUADATIAButtonXYH.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.QUADATIAButtonXYH.ButtonTransparanceBackground = false;
            this.QUADATIAButtonXYH.Checked = false;
            this.QUADATIAButtonXYH.DialogResult = System.Windows.Forms.DialogResult.None;
            this.QUADATIAButtonXYH.FlatApperance = false;
            resources.ApplyResources(this.QUADATIAButtonXYH, "QUADATIAButtonXYH");
            this.QUADATIAButtonXYH.Name = "QUADATIAButtonXYH";
            this.QUADATIAButtonXYH.Click += new System.EventHandler(this.QUADATIAButtonXYH_Click);
            // 
            // QUADATIAButton3
            // 
            this.QUADATIAButton3.AsSwitch = false;
            this.QUADATIAButton3.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("QUADATIAButton3.ButtonBackground")));
            this.QUADATIAButton3.ButtonBorder = true;
            this.QUADATIAButton3.ButtonBorderColor = System.Drawing.Color.Gray;
            this.QUADATIAButton3.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.QUADATIAButton3.ButtonBorderWidth = 1;
            this.QUADATIAButton3.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.QUADATIAButton3.ButtonTransparanceBackground = false;
            this.QUADATIAButton3.Checked = false;
            this.QUADATIAButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.QUADATIAButton3.FlatApperance = false;
            resources.ApplyResources(this.QUADATIAButton3, "QUADATIAButton3");
            this.QUADATIAButton3.Name = "QUADATIAButton3";
            this.QUADATIAButton3.Click += new System.EventHandler(this.QUADATIAButton3_Click);
            // 
            // QUADATIAButton2
            // 
            this.QUADATIAButton2.AsSwitch = false;
            this.QUADATIAButton2.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("QUADATIAButton2.ButtonBackground")));
            this.QUADATIAButton2.ButtonBorder = true;
            this.QUADATIAButton2.ButtonBorderColor = System.Drawing.Color.Gray;
            this.QUADATIAButton2.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.QUADATIAButton2.ButtonBorderWidth = 1;
            this.QUADATIAButton2.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.QUADATIAButton2.ButtonTransparanceBackground = false;
            this.QUADATIAButton2.Checked = false;
            this.QUADATIAButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.QUADATIAButton2.FlatApperance = false;
            resources.ApplyResources(this.QUADATIAButton2, "QUADATIAButton2");
            this.QUADATIAButton2.Name = "QUADATIAButton2";
            this.QUADATIAButton2.Click += new System.EventHandler(this.QUADATIAButton2_Click);
            // 
            // QUADATIAButton4
            // 
            this.QUADATIAButton4.AsSwitch = false;
            this.QUADATIAButton4.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("QUADATIAButton4.ButtonBackground")));
            this.QUADATIAButton4.ButtonBorder = true;
            this.QUADATIAButton4.ButtonBorderColor = System.Drawing.Color.Gray;
            this.QUADATIAButton4.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.QUADATIAButton4.ButtonBorderWidth = 1;
            this.QUADATIAButton4.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.QUADATIAButton4.ButtonTransparanceBackground = false;
            this.QUADATIAButton4.Checked = false;
            this.QUADATIAButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.QUADATIAButton4.FlatApperance = false;
            resources.ApplyResources(this.QUADATIAButton4, "QUADATIAButton4");
            this.QUADATIAButton4.Name = "QUADATIAButton4";
            this.QUADATIAButton4.Click += new System.EventHandler(this.QUADATIAButton4_Click);
            // 
            // login
            // 
            this.login.CaptionText = "";
            this.login.data = 0D;
            resources.ApplyResources(this.login, "login");
            this.login.InputType = QUADATIA.UI.InputType.Double;
            this.login.Max = 1.7976931348623157E+308D;
            this.login.Min = -2147483648D;
            this.login.Name = "login";
            this.login.Sign = true;
            this.login.Tag = "0123456789.";
            // 
            // nciLoginPort
            // 
            this.nciLoginPort.CaptionText = "";
            this.nciLoginPort.data = 0D;
            resources.ApplyResources(this.nciLoginPort, "nciLoginPort");
            this.nciLoginPort.InputType = QUADATIA.UI.InputType.Double;
            this.nciLoginPort.Max = 1.7976931348623157E+308D;
            this.nciLoginPort.Min = -2147483648D;
            this.nciLoginPort.Name = "nciLoginPort";
            this.nciLoginPort.Sign = true;
            this.nciLoginPort.Tag = "0123456789.";
            // 
            // serverDefinition
            // 
            this.serverDefinition.CaptionText = "";
            this.serverDefinition.data = 0D;
            resources.ApplyResources(this.serverDefinition, "serverDefinition");
            this.serverDefinition.InputType = QUADATIA.UI.InputType.Double;
            this.serverDefinition.Max = 1.7976931348623157E+308D;
            this.serverDefinition.Min = -2147483648D;
            this.serverDefinition.Name = "serverDefinition";
            this.serverDefinition.Sign = true;
            this.serverDefinition.Tag = "0123456789.";
            // 
            // ntripVersion
            // 
            this.ntripVersion.CaptionText = "";
            this.ntripVersion.data = 0D;
            resources.ApplyResources(this.ntripVersion, "ntripVersion");
            this.ntripVersion.InputType = QUADATIA.UI.InputType.Double;
            this.ntripVersion.Max = 1.7976931348623157E+308D;
            this.ntripVersion.Min = -2147483648D;
            this.ntripVersion.Name = "ntripVersion";
            this.ntripVersion.Sign = true;
            this.ntripVersion.Tag = "0123456789.";
            // 
            // FixedLat
            // 
            this.FixedLat.CaptionText = "";
            this.FixedLat.data = 0D;
            resources.ApplyResources(this.FixedLat, "FixedLat");
            this.FixedLat.InputType = QUADATIA.UI.InputType.Double;
            this.FixedLat.Max = 1.7976931348623157E+308D;
            this.FixedLat.Min = -2147483648D;
            this.FixedLat.Name = "FixedLat";
            this.FixedLat.Sign = true;
            this.FixedLat.Tag = "0123456789.";
            // 
            // ntripBand
            // 
            this.ntripBand.CaptionText = "";
            this.ntripBand.data = 0D;
            resources.ApplyResources(this.ntripBand, "ntripBand");
            this.ntripBand.InputType = QUADATIA.UI.InputType.Double;
            this.ntripBand.Max = 1.7976931348623157E+308D;
            this.ntripBand.Min = -2147483648D;
            this.ntripBand.Name = "ntripBand";
            this.ntripBand.Sign = true;
            this.ntripBand.Tag = "0123456789.";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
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
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // locationInterval
            // 
            this.locationInterval.CaptionText = "";
            this.locationInterval.data = 0D;
            resources.ApplyResources(this.locationInterval, "locationInterval");
            this.locationInterval.InputType = QUADATIA.UI.InputType.Double;
            this.locationInterval.Max = 1.7976931348623157E+308D;
            this.locationInterval.Min = -2147483648D;
            this.locationInterval.Name = "locationInterval";
            this.locationInterval.Sign = true;
            this.locationInterval.Tag = "0123456789.";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lngDiff
            // 
            this.lngDiff.CaptionText = "";
            this.lngDiff.data = 0D;
            resources.ApplyResources(this.lngDiff, "lngDiff");
            this.lngDiff.InputType = QUADATIA.UI.InputType.Double;
            this.lngDiff.Max = 1.7976931348623157E+308D;
            this.lngDiff.Min = -2147483648D;
            this.lngDiff.Name = "lngDiff";
            this.lngDiff.Sign = true;
            this.lngDiff.Tag = "0123456789.";
            // 
            // latDiff
            // 
            this.latDiff.CaptionText = "";
            this.latDiff.data = 0D;
            resources.ApplyResources(this.latDiff, "latDiff");
            this.latDiff.InputType = QUADATIA.UI.InputType.Double;
            this.latDiff.Max = 1.7976931348623157E+308D;
            this.latDiff.Min = -2147483648D;
            this.latDiff.Name = "latDiff";
            this.latDiff.Sign = true;
            this.latDiff.Tag = "0123456789.";
            // 
            // pnlCurrentStation
            // 
            this.pnlCurrentStation.BoardColor = System.Drawing.Color.Black;
            this.pnlCurrentStation.BoardLine = true;
            this.pnlCurrentStation.Controls.Add(this.groupBox1);
            this.pnlCurrentStation.Controls.Add(this.btnCpSelectByList);
            this.pnlCurrentStation.Controls.Add(this.btnCpSelectByGraph);
            this.pnlCurrentStation.Controls.Add(this.btnHzSelect);
            this.pnlCurrentStation.Controls.Add(this.btnAntennaHeightSelectByList);
            this.pnlCurrentStation.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.pnlCurrentStation, "pnlCurrentStation");
            this.pnlCurrentStation.Name = "pnlCurrentStation";
            // 
            // btnCpSelectByList
            // 
            this.btnCpSelectByList.BorderColor = System.Drawing.Color.Black;
            this.btnCpSelectByList.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
            this.btnCpSelectByList.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RectButton;
            this.btnCpSelectByList.ChangeCheckWhenClick = false;
            this.btnCpSelectByList.Checked = false;
            this.btnCpSelectByList.DrawFocusLine = false;
            resources.ApplyResources(this.btnCpSelectByList, "btnCpSelectByList");
            this.btnCpSelectByList.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnCpSelectByList.ImageDisabled = null;
            this.btnCpSelectByList.ImageEnabled = null;
            this.btnCpSelectByList.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCpSelectByList.IsCheckButton = false;
            this.btnCpSelectByList.MoveText = true;
            this.btnCpSelectByList.Name = "btnCpSelectByList";
            this.btnCpSelectByList.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnCpSelectByList.Space = 2;
            this.btnCpSelectByList.TransparenceImage = false;
            this.btnCpSelectByList.Click += new System.EventHandler(this.btnCpSelectByList_Click);
            // 
            // btnCpSelectByGraph
            // 
            this.btnCpSelectByGraph.BorderColor = System.Drawing.Color.Black;
            this.btnCpSelectByGraph.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
            this.btnCpSelectByGraph.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RectButton;
            this.btnCpSelectByGraph.ChangeCheckWhenClick = false;
            this.btnCpSelectByGraph.Checked = false;
            this.btnCpSelectByGraph.DrawFocusLine = false;
            resources.ApplyResources(this.btnCpSelectByGraph, "btnCpSelectByGraph");
            this.btnCpSelectByGraph.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnCpSelectByGraph.ImageDisabled = null;
            this.btnCpSelectByGraph.ImageEnabled = null;
            this.btnCpSelectByGraph.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCpSelectByGraph.IsCheckButton = false;
            this.btnCpSelectByGraph.MoveText = true;
            this.btnCpSelectByGraph.Name = "btnCpSelectByGraph";
            this.btnCpSelectByGraph.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnCpSelectByGraph.Space = 2;
            this.btnCpSelectByGraph.TransparenceImage = false;
            this.btnCpSelectByGraph.Click += new System.EventHandler(this.btnCpSelectByGraph_Click);
            // 
            // btnHzSelect
            // 
            this.btnHzSelect.BorderColor = System.Drawing.Color.Black;
            this.btnHzSelect.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
            this.btnHzSelect.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RectButton;
            this.btnHzSelect.ChangeCheckWhenClick = true;
            this.btnHzSelect.Checked = false;
            this.btnHzSelect.DrawFocusLine = false;
            resources.ApplyResources(this.btnHzSelect, "btnHzSelect");
            this.btnHzSelect.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnHzSelect.ImageDisabled = null;
            this.btnHzSelect.ImageEnabled = null;
            this.btnHzSelect.ImageSize = new System.Drawing.Size(0, 0);
            this.btnHzSelect.IsCheckButton = true;
            this.btnHzSelect.MoveText = true;
            this.btnHzSelect.Name = "btnHzSelect";
            this.btnHzSelect.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnHzSelect.Space = 2;
            this.btnHzSelect.TransparenceImage = false;
            this.btnHzSelect.Click += new System.EventHandler(this.btnHzSelect_Click);
            // 
            // btnAntennaHeightSelectByList
            // 
            this.btnAntennaHeightSelectByList.BorderColor = System.Drawing.Color.Black;
            this.btnAntennaHeightSelectByList.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
            this.btnAntennaHeightSelectByList.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RectButton;
            this.btnAntennaHeightSelectByList.ChangeCheckWhenClick = true;
            this.btnAntennaHeightSelectByList.Checked = false;
            this.btnAntennaHeightSelectByList.DrawFocusLine = false;
            resources.ApplyResources(this.btnAntennaHeightSelectByList, "btnAntennaHeightSelectByList");
            this.btnAntennaHeightSelectByList.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnAntennaHeightSelectByList.ImageDisabled = null;
            this.btnAntennaHeightSelectByList.ImageEnabled = null;
            this.btnAntennaHeightSelectByList.ImageSize = new System.Drawing.Size(0, 0);
            this.btnAntennaHeightSelectByList.IsCheckButton = true;
            this.btnAntennaHeightSelectByList.MoveText = true;
            this.btnAntennaHeightSelectByList.Name = "btnAntennaHeightSelectByList";
            this.btnAntennaHeightSelectByList.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnAntennaHeightSelectByList.Space = 2;
            this.btnAntennaHeightSelectByList.TransparenceImage = false;
            this.btnAntennaHeightSelectByList.Click += new System.EventHandler(this.btnAntennaHeightSelectByList_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.NoBorder;
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label22);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // groupBox1
            // 
            this.groupBox1.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.NoBorder;
            this.groupBox1.Controls.Add(this.cbDemo);
            this.groupBox1.Controls.Add(this.lngDiff);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.latDiff);
            this.groupBox1.Controls.Add(this.locationInterval);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // cbDemo
            // 
            resources.ApplyResources(this.cbDemo, "cbDemo");
            this.cbDemo.Name = "cbDemo";
            this.cbDemo.CheckStateChanged += new System.EventHandler(this.cbDemo_CheckStateChanged);
            // 
            // pnlList
            // 
            this.pnlList.BoardColor = System.Drawing.Color.Black;
            this.pnlList.BoardLine = true;
            this.pnlList.Controls.Add(this.cbCommProtGGA);
            this.pnlList.Controls.Add(this.LocalSatellite);
            this.pnlList.Controls.Add(this.QUADATIAButton5);
            this.pnlList.Controls.Add(this.label11);
            this.pnlList.Controls.Add(this.label9);
            this.pnlList.Controls.Add(this.QUADATIAButton1);
            this.pnlList.Controls.Add(this.label23);
            this.pnlList.Controls.Add(this.label6);
            this.pnlList.Controls.Add(this.QUADATIAButtonXYH);
            this.pnlList.Controls.Add(this.label5);
            this.pnlList.Controls.Add(this.QUADATIAButton3);
            this.pnlList.Controls.Add(this.label4);
            this.pnlList.Controls.Add(this.QUADATIAButton2);
            this.pnlList.Controls.Add(this.label7);
            this.pnlList.Controls.Add(this.QUADATIAButton4);
            this.pnlList.Controls.Add(this.label1);
            this.pnlList.Controls.Add(this.login);
            this.pnlList.Controls.Add(this.label2);
            this.pnlList.Controls.Add(this.nciLoginPort);
            this.pnlList.Controls.Add(this.ntripBand);
            this.pnlList.Controls.Add(this.serverDefinition);
            this.pnlList.Controls.Add(this.txtCpName);
            this.pnlList.Controls.Add(this.FixedLat);
            this.pnlList.Controls.Add(this.ntripVersion);
            resources.ApplyResources(this.pnlList, "pnlList");
            this.pnlList.Name = "pnlList";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // txtCpName
            // 
            this.txtCpName.CaptionText = "";
            this.txtCpName.data = 0D;
            resources.ApplyResources(this.txtCpName, "txtCpName");
            this.txtCpName.InputType = QUADATIA.UI.InputType.Charactor;
            this.txtCpName.Max = 0D;
            this.txtCpName.Min = 0D;
            this.txtCpName.Name = "txtCpName";
            this.txtCpName.Sign = true;
            this.txtCpName.Tag = "0123456789.";
            // 
            // btnNew
            // 
            this.btnNew.BorderColor = System.Drawing.Color.Black;
            this.btnNew.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
            this.btnNew.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RectButton;
            this.btnNew.ChangeCheckWhenClick = false;
            this.btnNew.Checked = true;
            this.btnNew.DrawFocusLine = false;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnNew.ImageDisabled = null;
            this.btnNew.ImageEnabled = null;
            this.btnNew.ImageSize = new System.Drawing.Size(0, 0);
            this.btnNew.IsCheckButton = true;
            this.btnNew.MoveText = true;
            this.btnNew.Name = "btnNew";
            this.btnNew.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnNew.Space = 2;
            this.btnNew.TransparenceImage = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BorderColor = System.Drawing.Color.Black;
            this.btnEdit.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
            this.btnEdit.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RectButton;
            this.btnEdit.ChangeCheckWhenClick = false;
            this.btnEdit.Checked = false;
            this.btnEdit.DrawFocusLine = false;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnEdit.ImageDisabled = null;
            this.btnEdit.ImageEnabled = null;
            this.btnEdit.ImageSize = new System.Drawing.Size(0, 0);
            this.btnEdit.IsCheckButton = true;
            this.btnEdit.MoveText = true;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnEdit.Space = 2;
            this.btnEdit.TransparenceImage = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAntennaHeightSelectByGraph
            // 
            this.btnAntennaHeightSelectByGraph.BorderColor = System.Drawing.Color.Black;
            this.btnAntennaHeightSelectByGraph.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
            this.btnAntennaHeightSelectByGraph.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RectButton;
            this.btnAntennaHeightSelectByGraph.ChangeCheckWhenClick = false;
            this.btnAntennaHeightSelectByGraph.Checked = false;
            this.btnAntennaHeightSelectByGraph.DrawFocusLine = false;
            resources.ApplyResources(this.btnAntennaHeightSelectByGraph, "btnAntennaHeightSelectByGraph");
            this.btnAntennaHeightSelectByGraph.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnAntennaHeightSelectByGraph.ImageDisabled = null;
            this.btnAntennaHeightSelectByGraph.ImageEnabled = null;
            this.btnAntennaHeightSelectByGraph.ImageSize = new System.Drawing.Size(0, 0);
            this.btnAntennaHeightSelectByGraph.IsCheckButton = true;
            this.btnAntennaHeightSelectByGraph.MoveText = true;
            this.btnAntennaHeightSelectByGraph.Name = "btnAntennaHeightSelectByGraph";
            this.btnAntennaHeightSelectByGraph.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnAntennaHeightSelectByGraph.Space = 2;
            this.btnAntennaHeightSelectByGraph.TransparenceImage = false;
            this.btnAntennaHeightSelectByGraph.Click += new System.EventHandler(this.btnAntennaHeightSelectByGraph_Click);
            // 
            // ctl_Setting_CheckPointParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnAntennaHeightSelectByGraph);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlCurrentStation);
            resources.ApplyResources(this, "$this");
            this.Name = "ctl_Setting_CheckPointParameter";
            this.pnlCurrentStation.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
