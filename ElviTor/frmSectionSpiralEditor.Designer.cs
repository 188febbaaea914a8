namespace ElviTor
{
    partial class frmSectionSpiralEditor
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private QUADATIA.UI.Controls.QUADATIAButton btnList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cb2;
        private System.Windows.Forms.CheckBox cb1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private QUADATIA.UI.Controls.QUADATIATextBox txtPtName;
        private QUADATIA.UI.Controls.QUADATIATextBox txtA;
        private QUADATIA.UI.Controls.QUADATIATextBox txtK1;
        private QUADATIA.UI.Controls.QUADATIATextBox txtK2;
        private QUADATIA.UI.Controls.QUADATIATextBox txtS;
        private QUADATIA.UI.Controls.QUADATIATextBox txtLs;
        private QUADATIA.UI.Controls.QUADATIAButton btnClose;
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private static frmSectionSpiralEditor s_frmSectionSpiralEditor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSectionSpiralEditor));
            this.label1 = new System.Windows.Forms.Label();
            this.btnList = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cb2 = new System.Windows.Forms.CheckBox();
            this.cb1 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPtName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtA = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtK1 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtK2 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtS = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtLs = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnClose = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnList
            // 
            resources.ApplyResources(this.btnList, "btnList");
            this.btnList.AsSwitch = false;
            this.btnList.BackColor = System.Drawing.Color.White;
            this.btnList.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnList.ButtonBackground")));
            this.btnList.ButtonBorder = true;
            this.btnList.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnList.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnList.ButtonBorderWidth = 1;
            this.btnList.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnList.ButtonTransparanceBackground = false;
            this.btnList.Checked = false;
            this.btnList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnList.FlatApperance = false;
            this.btnList.Name = "btnList";
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items1"));
            this.comboBox1.Name = "comboBox1";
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
            // cb2
            // 
            resources.ApplyResources(this.cb2, "cb2");
            this.cb2.Name = "cb2";
            this.cb2.CheckStateChanged += new System.EventHandler(this.cb2_CheckStateChanged);
            // 
            // cb1
            // 
            resources.ApplyResources(this.cb1, "cb1");
            this.cb1.Name = "cb1";
            this.cb1.CheckStateChanged += new System.EventHandler(this.cb1_CheckStateChanged);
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
            // txtPtName
            // 
            resources.ApplyResources(this.txtPtName, "txtPtName");
            this.txtPtName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPtName.CaptionText = "";
            this.txtPtName.data = 0D;
            this.txtPtName.InputType = ((QUADATIA.UI.InputType)(0));
            this.txtPtName.Name = "txtPtName";
            this.txtPtName.Tag = "0";
            // 
            // txtA
            // 
            resources.ApplyResources(this.txtA, "txtA");
            this.txtA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtA.CaptionText = "";
            this.txtA.data = 0D;
            this.txtA.InputType = ((QUADATIA.UI.InputType)(1));
            this.txtA.Name = "txtA";
            this.txtA.Tag = "1";
            // 
            // txtK1
            // 
            resources.ApplyResources(this.txtK1, "txtK1");
            this.txtK1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtK1.CaptionText = "";
            this.txtK1.data = 0D;
            this.txtK1.InputType = ((QUADATIA.UI.InputType)(0));
            this.txtK1.Name = "txtK1";
            this.txtK1.Tag = "0";
            // 
            // txtK2
            // 
            resources.ApplyResources(this.txtK2, "txtK2");
            this.txtK2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtK2.CaptionText = "";
            this.txtK2.data = 0D;
            this.txtK2.InputType = ((QUADATIA.UI.InputType)(0));
            this.txtK2.Name = "txtK2";
            this.txtK2.Tag = "0";
            // 
            // txtS
            // 
            resources.ApplyResources(this.txtS, "txtS");
            this.txtS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtS.CaptionText = "";
            this.txtS.data = 0D;
            this.txtS.InputType = ((QUADATIA.UI.InputType)(4));
            this.txtS.Name = "txtS";
            this.txtS.Tag = "4";
            // 
            // txtLs
            // 
            resources.ApplyResources(this.txtLs, "txtLs");
            this.txtLs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLs.CaptionText = "";
            this.txtLs.data = 0D;
            this.txtLs.InputType = ((QUADATIA.UI.InputType)(4));
            this.txtLs.Name = "txtLs";
            this.txtLs.Tag = "4";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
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
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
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
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            // frmSectionSpiralEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtLs);
            this.Controls.Add(this.txtS);
            this.Controls.Add(this.txtK2);
            this.Controls.Add(this.txtK1);
            this.Controls.Add(this.txtA);
            this.Controls.Add(this.txtPtName);
            this.Controls.Add(this.cb2);
            this.Controls.Add(this.cb1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmSectionSpiralEditor";
            this.ResumeLayout(false);
        }
    }
}
