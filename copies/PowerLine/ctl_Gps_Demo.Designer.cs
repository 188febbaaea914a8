namespace ElviTor
{
    partial class ctl_Gps_Demo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_Gps_Demo));
            this.borderedPanel1 = new QUADATIA.UI.Controls.BorderedPanel();
            this.cmbModeDir = new System.Windows.Forms.ComboBox();
            this.borderedPanel2 = new QUADATIA.UI.Controls.BorderedPanel();
            this.chkRandSpeed = new System.Windows.Forms.CheckBox();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.tbxSpeed = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.borderedPanel4 = new QUADATIA.UI.Controls.BorderedPanel();
            this.chkRandRange = new System.Windows.Forms.CheckBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.tbxRange = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.borderedPanel3 = new QUADATIA.UI.Controls.BorderedPanel();
            this.btnChange = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnPickGPS = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnBegin = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.lblBLUnit = new System.Windows.Forms.Label();
            this.lblLUnit = new System.Windows.Forms.Label();
            this.lblHUnit = new System.Windows.Forms.Label();
            this.tbxH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbxLon = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbxLat = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.radRight = new System.Windows.Forms.RadioButton();
            this.radModeDown = new System.Windows.Forms.RadioButton();
            this.radLeft = new System.Windows.Forms.RadioButton();
            this.radUp = new System.Windows.Forms.RadioButton();
            this.pnlMap = new System.Windows.Forms.Panel();
            this.pnlUser = new System.Windows.Forms.Panel();
            this.tbxUserDir = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.lblDir = new System.Windows.Forms.Label();
            this.borderedPanel1.SuspendLayout();
            this.borderedPanel2.SuspendLayout();
            this.borderedPanel4.SuspendLayout();
            this.borderedPanel3.SuspendLayout();
            this.pnlMap.SuspendLayout();
            this.pnlUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // borderedPanel1
            // 
            this.borderedPanel1.Controls.Add(this.cmbModeDir);
            this.borderedPanel1.FlatAppearance = false;
            resources.ApplyResources(this.borderedPanel1, "borderedPanel1");
            this.borderedPanel1.Name = "borderedPanel1";
            // 
            // cmbModeDir
            // 
            this.cmbModeDir.Items.AddRange(new object[] {
            resources.GetString("cmbModeDir.Items"),
            resources.GetString("cmbModeDir.Items1"),
            resources.GetString("cmbModeDir.Items2")});
            resources.ApplyResources(this.cmbModeDir, "cmbModeDir");
            this.cmbModeDir.Name = "cmbModeDir";
            this.cmbModeDir.SelectedIndexChanged += new System.EventHandler(this.ChangeDirMode);
            // 
            // borderedPanel2
            // 
            this.borderedPanel2.Controls.Add(this.chkRandSpeed);
            this.borderedPanel2.Controls.Add(this.lblSpeed);
            this.borderedPanel2.Controls.Add(this.tbxSpeed);
            this.borderedPanel2.FlatAppearance = false;
            resources.ApplyResources(this.borderedPanel2, "borderedPanel2");
            this.borderedPanel2.Name = "borderedPanel2";
            // 
            // chkRandSpeed
            // 
            resources.ApplyResources(this.chkRandSpeed, "chkRandSpeed");
            this.chkRandSpeed.Name = "chkRandSpeed";
            // 
            // lblSpeed
            // 
            resources.ApplyResources(this.lblSpeed, "lblSpeed");
            this.lblSpeed.Name = "lblSpeed";
            // 
            // tbxSpeed
            // 
            this.tbxSpeed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbxSpeed.CaptionText = "";
            this.tbxSpeed.data = ((double)(0.5));
            this.tbxSpeed.InputType = QUADATIA.UI.InputType.NumberDecimal;
            resources.ApplyResources(this.tbxSpeed, "tbxSpeed");
            this.tbxSpeed.Name = "tbxSpeed";
            this.tbxSpeed.Tag = "%d";
            // 
            // borderedPanel4
            // 
            this.borderedPanel4.Controls.Add(this.chkRandRange);
            this.borderedPanel4.Controls.Add(this.lblRange);
            this.borderedPanel4.Controls.Add(this.tbxRange);
            this.borderedPanel4.FlatAppearance = false;
            resources.ApplyResources(this.borderedPanel4, "borderedPanel4");
            this.borderedPanel4.Name = "borderedPanel4";
            // 
            // chkRandRange
            // 
            resources.ApplyResources(this.chkRandRange, "chkRandRange");
            this.chkRandRange.Name = "chkRandRange";
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // tbxRange
            // 
            this.tbxRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbxRange.CaptionText = "";
            this.tbxRange.data = 3D;
            this.tbxRange.InputType = QUADATIA.UI.InputType.NumberDecimal;
            resources.ApplyResources(this.tbxRange, "tbxRange");
            this.tbxRange.Name = "tbxRange";
            this.tbxRange.Tag = "%d";
            // 
            // borderedPanel3
            // 
            this.borderedPanel3.Controls.Add(this.btnChange);
            this.borderedPanel3.Controls.Add(this.btnPickGPS);
            this.borderedPanel3.Controls.Add(this.btnBegin);
            this.borderedPanel3.Controls.Add(this.lblBLUnit);
            this.borderedPanel3.Controls.Add(this.lblLUnit);
            this.borderedPanel3.Controls.Add(this.lblHUnit);
            this.borderedPanel3.Controls.Add(this.tbxH);
            this.borderedPanel3.Controls.Add(this.tbxLon);
            this.borderedPanel3.Controls.Add(this.tbxLat);
            this.borderedPanel3.FlatAppearance = false;
            resources.ApplyResources(this.borderedPanel3, "borderedPanel3");
            this.borderedPanel3.Name = "borderedPanel3";
            this.borderedPanel3.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnChange
            // 
            this.btnChange.AsSwitch = false;
            this.btnChange.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnChange.ButtonBackground")));
            this.btnChange.ButtonBorder = true;
            this.btnChange.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnChange.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnChange.ButtonBorderWidth = 1;
            this.btnChange.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnChange.ButtonTransparanceBackground = false;
            this.btnChange.Checked = false;
            this.btnChange.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChange.FlatApperance = false;
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.Name = "btnChange";
            this.btnChange.Click += new System.EventHandler(this.btnPickOnMap_Click);
            // 
            // btnPickGPS
            // 
            this.btnPickGPS.AsSwitch = false;
            this.btnPickGPS.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnPickGPS.ButtonBackground")));
            this.btnPickGPS.ButtonBorder = true;
            this.btnPickGPS.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnPickGPS.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnPickGPS.ButtonBorderWidth = 1;
            this.btnPickGPS.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnPickGPS.ButtonTransparanceBackground = false;
            this.btnPickGPS.Checked = false;
            this.btnPickGPS.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPickGPS.FlatApperance = false;
            resources.ApplyResources(this.btnPickGPS, "btnPickGPS");
            this.btnPickGPS.Name = "btnPickGPS";
            this.btnPickGPS.Click += new System.EventHandler(this.btnPickOnList_Click);
            // 
            // btnBegin
            // 
            this.btnBegin.AsSwitch = false;
            this.btnBegin.ButtonBackground = null;
            this.btnBegin.ButtonBorder = true;
            this.btnBegin.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnBegin.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnBegin.ButtonBorderWidth = 1;
            this.btnBegin.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnBegin.ButtonTransparanceBackground = true;
            this.btnBegin.Checked = false;
            this.btnBegin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBegin.FlatApperance = false;
            resources.ApplyResources(this.btnBegin, "btnBegin");
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // lblBLUnit
            // 
            resources.ApplyResources(this.lblBLUnit, "lblBLUnit");
            this.lblBLUnit.Name = "lblBLUnit";
            // 
            // lblLUnit
            // 
            resources.ApplyResources(this.lblLUnit, "lblLUnit");
            this.lblLUnit.Name = "lblLUnit";
            // 
            // lblHUnit
            // 
            resources.ApplyResources(this.lblHUnit, "lblHUnit");
            this.lblHUnit.Name = "lblHUnit";
            // 
            // tbxH
            // 
            this.tbxH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbxH.CaptionText = "";
            this.tbxH.data = 0D;
            this.tbxH.InputType = QUADATIA.UI.InputType.NumberDecimal;
            resources.ApplyResources(this.tbxH, "tbxH");
            this.tbxH.Name = "tbxH";
            this.tbxH.Tag = "%d";
            // 
            // tbxLon
            // 
            this.tbxLon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbxLon.CaptionText = "";
            this.tbxLon.data = 0D;
            this.tbxLon.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.tbxLon, "tbxLon");
            this.tbxLon.Name = "tbxLon";
            this.tbxLon.Tag = "%d";
            // 
            // tbxLat
            // 
            this.tbxLat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbxLat.CaptionText = "";
            this.tbxLat.data = 0D;
            this.tbxLat.InputType = QUADATIA.UI.InputType.NumberSign;
            resources.ApplyResources(this.tbxLat, "tbxLat");
            this.tbxLat.Name = "tbxLat";
            this.tbxLat.Tag = "%d";
            // 
            // radRight
            // 
            resources.ApplyResources(this.radRight, "radRight");
            this.radRight.Name = "radRight";
            // 
            // radModeDown
            // 
            resources.ApplyResources(this.radModeDown, "radModeDown");
            this.radModeDown.Name = "radModeDown";
            // 
            // radLeft
            // 
            resources.ApplyResources(this.radLeft, "radLeft");
            this.radLeft.Name = "radLeft";
            // 
            // radUp
            // 
            resources.ApplyResources(this.radUp, "radUp");
            this.radUp.Name = "radUp";
            // 
            // pnlMap
            // 
            this.pnlMap.Controls.Add(this.radUp);
            this.pnlMap.Controls.Add(this.radLeft);
            this.pnlMap.Controls.Add(this.radRight);
            this.pnlMap.Controls.Add(this.radModeDown);
            resources.ApplyResources(this.pnlMap, "pnlMap");
            this.pnlMap.Name = "pnlMap";
            // 
            // pnlUser
            // 
            this.pnlUser.Controls.Add(this.tbxUserDir);
            this.pnlUser.Controls.Add(this.lblDir);
            resources.ApplyResources(this.pnlUser, "pnlUser");
            this.pnlUser.Name = "pnlUser";
            // 
            // tbxUserDir
            // 
            this.tbxUserDir.CaptionText = "";
            this.tbxUserDir.data = 0D;
            this.tbxUserDir.InputType = QUADATIA.UI.InputType.Text;
            resources.ApplyResources(this.tbxUserDir, "tbxUserDir");
            this.tbxUserDir.Name = "tbxUserDir";
            this.tbxUserDir.Tag = "%d";
            // 
            // lblDir
            // 
            resources.ApplyResources(this.lblDir, "lblDir");
            this.lblDir.Name = "lblDir";
            // 
            // ctl_Gps_Demo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlUser);
            this.Controls.Add(this.pnlMap);
            this.Controls.Add(this.borderedPanel3);
            this.Controls.Add(this.borderedPanel4);
            this.Controls.Add(this.borderedPanel2);
            this.Controls.Add(this.borderedPanel1);
            this.Name = "ctl_Gps_Demo";
            resources.ApplyResources(this, "$this");
            this.borderedPanel1.ResumeLayout(false);
            this.borderedPanel2.ResumeLayout(false);
            this.borderedPanel4.ResumeLayout(false);
            this.borderedPanel3.ResumeLayout(false);
            this.pnlMap.ResumeLayout(false);
            this.pnlUser.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private QUADATIA.UI.Controls.BorderedPanel borderedPanel1;
        private System.Windows.Forms.ComboBox cmbModeDir;
        private QUADATIA.UI.Controls.BorderedPanel borderedPanel2;
        private QUADATIA.UI.Controls.QUADATIATextBox tbxSpeed;
        private QUADATIA.UI.Controls.BorderedPanel borderedPanel4;
        private QUADATIA.UI.Controls.QUADATIATextBox tbxRange;
        private QUADATIA.UI.Controls.BorderedPanel borderedPanel3;
        private QUADATIA.UI.Controls.QUADATIAButton btnBegin;
        private QUADATIA.UI.Controls.QUADATIATextBox tbxH;
        private QUADATIA.UI.Controls.QUADATIATextBox tbxLat;
        private QUADATIA.UI.Controls.QUADATIATextBox tbxLon;
        private QUADATIA.UI.Controls.QUADATIAButton btnPickGPS;
        private System.Windows.Forms.Label lblBLUnit;
        private System.Windows.Forms.Label lblLUnit;
        private System.Windows.Forms.Label lblHUnit;
        private QUADATIA.UI.Controls.QUADATIAButton btnChange;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.CheckBox chkRandRange;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.CheckBox chkRandSpeed;
        private System.Windows.Forms.Panel pnlMap;
        private System.Windows.Forms.RadioButton radModeDown;
        private System.Windows.Forms.RadioButton radUp;
        private System.Windows.Forms.RadioButton radLeft;
        private System.Windows.Forms.RadioButton radRight;
        private System.Windows.Forms.Panel pnlUser;
        private QUADATIA.UI.Controls.QUADATIATextBox tbxUserDir;
        private System.Windows.Forms.Label lblDir;


    }
}
