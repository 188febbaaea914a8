namespace ElviTor
{
    partial class frmPointFromList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPointFromList));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSet = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rdoXYH = new System.Windows.Forms.RadioButton();
            this.rdoBLH = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.chkV2 = new System.Windows.Forms.CheckBox();
            this.chkGD = new System.Windows.Forms.CheckBox();
            this.chkZ = new System.Windows.Forms.CheckBox();
            this.chkVZNot1 = new System.Windows.Forms.CheckBox();
            this.btnLoadPts = new QUADATIA.UI.Controls.ImageButton();
            this.txtL = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtB = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnClose = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.cmbList = new PagedCombobox.PagedComboBox();
            this.panel1.SuspendLayout();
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
            // cmbSet
            // 
            this.cmbSet.Items.Add(resources.GetString("cmbSet.Items"));
            this.cmbSet.Items.Add(resources.GetString("cmbSet.Items1"));
            this.cmbSet.Items.Add(resources.GetString("cmbSet.Items2"));
            this.cmbSet.Items.Add(resources.GetString("cmbSet.Items3"));
            resources.ApplyResources(this.cmbSet, "cmbSet");
            this.cmbSet.Name = "cmbSet";
            this.cmbSet.SelectedIndexChanged += new System.EventHandler(this.cmbSet_SelectedIndexChanged);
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
            // rdoXYH
            // 
            this.rdoXYH.Checked = true;
            resources.ApplyResources(this.rdoXYH, "rdoXYH");
            this.rdoXYH.Name = "rdoXYH";
            this.rdoXYH.CheckedChanged += new System.EventHandler(this.rdoXYH_CheckedChanged);
            // 
            // rdoBLH
            // 
            resources.ApplyResources(this.rdoBLH, "rdoBLH");
            this.rdoBLH.Name = "rdoBLH";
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
            // panel1
            // 
            this.panel1.BoardColor = System.Drawing.Color.Black;
            this.panel1.BoardLine = false;
            this.panel1.Controls.Add(this.chkV2);
            this.panel1.Controls.Add(this.chkGD);
            this.panel1.Controls.Add(this.chkZ);
            this.panel1.Controls.Add(this.chkVZNot1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chkV2
            // 
            resources.ApplyResources(this.chkV2, "chkV2");
            this.chkV2.Name = "chkV2";
            this.chkV2.CheckStateChanged += new System.EventHandler(this.chkPointType_CheckStateChanged);
            // 
            // chkGD
            // 
            this.chkGD.Checked = true;
            this.chkGD.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkGD, "chkGD");
            this.chkGD.Name = "chkGD";
            this.chkGD.CheckStateChanged += new System.EventHandler(this.chkPointType_CheckStateChanged);
            // 
            // chkZ
            // 
            this.chkZ.Checked = true;
            this.chkZ.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkZ, "chkZ");
            this.chkZ.Name = "chkZ";
            this.chkZ.CheckStateChanged += new System.EventHandler(this.chkPointType_CheckStateChanged);
            // 
            // chkVZNot1
            // 
            this.chkVZNot1.Checked = true;
            this.chkVZNot1.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkVZNot1, "chkVZNot1");
            this.chkVZNot1.Name = "chkVZNot1";
            this.chkVZNot1.CheckStateChanged += new System.EventHandler(this.chkPointType_CheckStateChanged);
            // 
            // btnLoadPts
            // 
            this.btnLoadPts.BorderColor = System.Drawing.Color.Black;
            this.btnLoadPts.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnLoadPts.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Standard;
            this.btnLoadPts.ChangeCheckWhenClick = true;
            this.btnLoadPts.Checked = false;
            this.btnLoadPts.DrawFocusLine = true;
            this.btnLoadPts.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnLoadPts.ImageDisabled = null;
            this.btnLoadPts.ImageEnabled = null;
            this.btnLoadPts.ImageSize = new System.Drawing.Size(0, 0);
            this.btnLoadPts.IsCheckButton = false;
            resources.ApplyResources(this.btnLoadPts, "btnLoadPts");
            this.btnLoadPts.MoveText = true;
            this.btnLoadPts.Name = "btnLoadPts";
            this.btnLoadPts.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnLoadPts.Space = 2;
            this.btnLoadPts.TransparenceImage = false;
            this.btnLoadPts.Click += new System.EventHandler(this.OpenFile);
            // 
            // txtL
            // 
            this.txtL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtL.CaptionText = "";
            this.txtL.data = 0D;
            resources.ApplyResources(this.txtL, "txtL");
            this.txtL.InputType = QUADATIA.UI.InputType.DOUBLE;
            this.txtL.Max = double.MaxValue;
            this.txtL.Min = -2147483648D;
            this.txtL.Name = "txtL";
            this.txtL.Sign = true;
            this.txtL.Tag = "";
            // 
            // txtH
            // 
            this.txtH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtH.CaptionText = "";
            this.txtH.data = 0D;
            resources.ApplyResources(this.txtH, "txtH");
            this.txtH.InputType = QUADATIA.UI.InputType.DOUBLE;
            this.txtH.Max = double.MaxValue;
            this.txtH.Min = -2147483648D;
            this.txtH.Name = "txtH";
            this.txtH.Sign = true;
            this.txtH.Tag = "";
            // 
            // txtB
            // 
            this.txtB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtB.CaptionText = "";
            this.txtB.data = 0D;
            resources.ApplyResources(this.txtB, "txtB");
            this.txtB.InputType = QUADATIA.UI.InputType.DOUBLE;
            this.txtB.Max = double.MaxValue;
            this.txtB.Min = -2147483648D;
            this.txtB.Name = "txtB";
            this.txtB.Sign = true;
            this.txtB.Tag = "";
            // 
            // btnClose
            // 
            this.btnClose.AsSwitch = false;
            this.btnClose.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnClose.ButtonBackground")));
            this.btnClose.ButtonBorder = true;
            this.btnClose.ButtonBorderColor = System.Drawing.Color.White;
            this.btnClose.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnClose.ButtonBorderWidth = 1;
            this.btnClose.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnClose.ButtonTransparanceBackground = true;
            this.btnClose.Checked = false;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.FlatApperance = false;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Tag = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.AsSwitch = false;
            this.btnOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOK.ButtonBackground")));
            this.btnOK.ButtonBorder = true;
            this.btnOK.ButtonBorderColor = System.Drawing.Color.White;
            this.btnOK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOK.ButtonBorderWidth = 1;
            this.btnOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOK.ButtonTransparanceBackground = true;
            this.btnOK.Checked = false;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FlatApperance = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbList
            // 
            this.cmbList.Expend = false;
            resources.ApplyResources(this.cmbList, "cmbList");
            this.cmbList.Name = "cmbList";
            this.cmbList.Page = 1;
            this.cmbList.PageSize = 20;
            this.cmbList.SelectedIndex = -1;
            // 
            // frmPointFromList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.cmbList);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnLoadPts);
            this.Controls.Add(this.txtL);
            this.Controls.Add(this.txtH);
            this.Controls.Add(this.txtB);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rdoBLH);
            this.Controls.Add(this.rdoXYH);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbSet);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmPointFromList";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdoXYH;
        private System.Windows.Forms.RadioButton rdoBLH;
        private QUADATIA.UI.Controls.QUADATIAButton btnClose;
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        private QUADATIA.UI.Controls.QUADATIATextBox txtB;
        private QUADATIA.UI.Controls.QUADATIATextBox txtH;
        private QUADATIA.UI.Controls.QUADATIATextBox txtL;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private QUADATIA.UI.Controls.ImageButton btnLoadPts;
        private QUADATIA.UI.Controls.PanelEx panel1;
        private System.Windows.Forms.CheckBox chkV2;
        private System.Windows.Forms.CheckBox chkGD;
        private System.Windows.Forms.CheckBox chkZ;
        private System.Windows.Forms.CheckBox chkVZNot1;
        private PagedCombobox.PagedComboBox cmbList;
    }
}
