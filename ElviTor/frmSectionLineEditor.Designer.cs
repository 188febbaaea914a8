namespace ElviTor
{
    partial class frmSectionLineEditor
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSectionLineEditor));
            this.btnLoadFromGPS2 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnLoadFromGPS = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtX1 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtY1 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtLength = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtPt1Name = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.quadaTiaTextBox1 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.textBox3 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.textBox4 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.rbnFree = new System.Windows.Forms.RadioButton();
            this.btnMeasure = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.rbnStaff = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.btnPtCode = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.lbPtId = new System.Windows.Forms.Label();
            this.txtX2 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.quadaTiaTextBox2 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.SuspendLayout();
            // 
            // btnLoadFromGPS2
            // 
            resources.ApplyResources(this.btnLoadFromGPS2, "btnLoadFromGPS2");
            this.btnLoadFromGPS2.AsSwitch = false;
            this.btnLoadFromGPS2.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnLoadFromGPS2.ButtonBackground")));
            this.btnLoadFromGPS2.ButtonBorder = true;
            this.btnLoadFromGPS2.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnLoadFromGPS2.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnLoadFromGPS2.ButtonBorderWidth = 1;
            this.btnLoadFromGPS2.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnLoadFromGPS2.ButtonTransparanceBackground = false;
            this.btnLoadFromGPS2.Checked = false;
            this.btnLoadFromGPS2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLoadFromGPS2.FlatApperance = false;
            this.btnLoadFromGPS2.Name = "btnLoadFromGPS2";
            this.btnLoadFromGPS2.Click += new System.EventHandler(this.btnLoadFromGPS2_Click);
            // 
            // btnLoadFromGPS
            // 
            resources.ApplyResources(this.btnLoadFromGPS, "btnLoadFromGPS");
            this.btnLoadFromGPS.AsSwitch = false;
            this.btnLoadFromGPS.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnLoadFromGPS.ButtonBackground")));
            this.btnLoadFromGPS.ButtonBorder = true;
            this.btnLoadFromGPS.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnLoadFromGPS.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnLoadFromGPS.ButtonBorderWidth = 1;
            this.btnLoadFromGPS.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnLoadFromGPS.ButtonTransparanceBackground = false;
            this.btnLoadFromGPS.Checked = false;
            this.btnLoadFromGPS.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLoadFromGPS.FlatApperance = false;
            this.btnLoadFromGPS.Name = "btnLoadFromGPS";
            this.btnLoadFromGPS.Click += new System.EventHandler(this.btnLoadFromGPS_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtX1
            // 
            resources.ApplyResources(this.txtX1, "txtX1");
            this.txtX1.CaptionText = null;
            this.txtX1.data = 0D;
            this.txtX1.InputType = QUADATIA.UI.InputType.GeneralNumber;
            this.txtX1.Max = 1.7976931348623157E+308D;
            this.txtX1.Min = -2147483648D;
            this.txtX1.Name = "txtX1";
            this.txtX1.Sign = true;
            this.txtX1.Tag = "0";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtY1
            // 
            resources.ApplyResources(this.txtY1, "txtY1");
            this.txtY1.CaptionText = null;
            this.txtY1.data = 0D;
            this.txtY1.InputType = QUADATIA.UI.InputType.GeneralNumber;
            this.txtY1.Max = 1.7976931348623157E+308D;
            this.txtY1.Min = -2147483648D;
            this.txtY1.Name = "txtY1";
            this.txtY1.Sign = true;
            this.txtY1.Tag = "0";
            // 
            // txtLength
            // 
            resources.ApplyResources(this.txtLength, "txtLength");
            this.txtLength.CaptionText = "";
            this.txtLength.data = 0D;
            this.txtLength.InputType = QUADATIA.UI.InputType.GeneralNumber;
            this.txtLength.Max = 1.7976931348623157E+308D;
            this.txtLength.Min = -2147483648D;
            this.txtLength.Name = "txtLength";
            this.txtLength.Sign = true;
            this.txtLength.Tag = "00.000";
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
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCancel.ButtonBackground")));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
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
            this.btnOK.Tag = "确认";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtPt1Name
            // 
            resources.ApplyResources(this.txtPt1Name, "txtPt1Name");
            this.txtPt1Name.CaptionText = "";
            this.txtPt1Name.data = 0D;
            this.txtPt1Name.InputType = QUADATIA.UI.InputType.Text;
            this.txtPt1Name.Max = 0D;
            this.txtPt1Name.Min = 0D;
            this.txtPt1Name.Name = "txtPt1Name";
            this.txtPt1Name.Sign = true;
            this.txtPt1Name.Tag = "点名";
            // 
            // quadaTiaTextBox1
            // 
            resources.ApplyResources(this.quadaTiaTextBox1, "quadaTiaTextBox1");
            this.quadaTiaTextBox1.CaptionText = "";
            this.quadaTiaTextBox1.data = 0D;
            this.quadaTiaTextBox1.InputType = QUADATIA.UI.InputType.Angle;
            this.quadaTiaTextBox1.Max = 1.7976931348623157E+308D;
            this.quadaTiaTextBox1.Min = -2147483648D;
            this.quadaTiaTextBox1.Name = "quadaTiaTextBox1";
            this.quadaTiaTextBox1.Sign = true;
            this.quadaTiaTextBox1.Tag = "";
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.CaptionText = "";
            this.textBox3.data = 0D;
            this.textBox3.InputType = QUADATIA.UI.InputType.Text;
            this.textBox3.Max = 0D;
            this.textBox3.Min = 0D;
            this.textBox3.Name = "textBox3";
            this.textBox3.Sign = true;
            this.textBox3.Tag = "点名";
            // 
            // textBox4
            // 
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.CaptionText = "";
            this.textBox4.data = 0D;
            this.textBox4.InputType = QUADATIA.UI.InputType.GeneralNumber;
            this.textBox4.Max = 1.7976931348623157E+308D;
            this.textBox4.Min = -2147483648D;
            this.textBox4.Name = "textBox4";
            this.textBox4.Sign = true;
            this.textBox4.Tag = "点名";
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
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // rbnFree
            // 
            resources.ApplyResources(this.rbnFree, "rbnFree");
            this.rbnFree.Name = "rbnFree";
            // 
            // btnMeasure
            // 
            resources.ApplyResources(this.btnMeasure, "btnMeasure");
            this.btnMeasure.AsSwitch = false;
            this.btnMeasure.BackColor = System.Drawing.Color.White;
            this.btnMeasure.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnMeasure.ButtonBackground")));
            this.btnMeasure.ButtonBorder = true;
            this.btnMeasure.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnMeasure.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnMeasure.ButtonBorderWidth = 1;
            this.btnMeasure.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnMeasure.ButtonTransparanceBackground = false;
            this.btnMeasure.Checked = false;
            this.btnMeasure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMeasure.FlatApperance = false;
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.Click += new System.EventHandler(this.btnInput_CodeOrBlh2_Click);
            // 
            // rbnStaff
            // 
            resources.ApplyResources(this.rbnStaff, "rbnStaff");
            this.rbnStaff.Checked = true;
            this.rbnStaff.Name = "rbnStaff";
            this.rbnStaff.CheckedChanged += new System.EventHandler(this.rbnStaff_CheckedChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnPtCode
            // 
            resources.ApplyResources(this.btnPtCode, "btnPtCode");
            this.btnPtCode.AsSwitch = false;
            this.btnPtCode.BackColor = System.Drawing.Color.White;
            this.btnPtCode.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnPtCode.ButtonBackground")));
            this.btnPtCode.ButtonBorder = true;
            this.btnPtCode.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnPtCode.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnPtCode.ButtonBorderWidth = 1;
            this.btnPtCode.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnPtCode.ButtonTransparanceBackground = false;
            this.btnPtCode.Checked = false;
            this.btnPtCode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPtCode.FlatApperance = false;
            this.btnPtCode.Name = "btnPtCode";
            this.btnPtCode.Click += new System.EventHandler(this.btnPtCode_Click);
            // 
            // lbPtId
            // 
            resources.ApplyResources(this.lbPtId, "lbPtId");
            this.lbPtId.Name = "lbPtId";
            // 
            // txtX2
            // 
            resources.ApplyResources(this.txtX2, "txtX2");
            this.txtX2.CaptionText = null;
            this.txtX2.data = 0D;
            this.txtX2.InputType = QUADATIA.UI.InputType.GeneralNumber;
            this.txtX2.Max = 1.7976931348623157E+308D;
            this.txtX2.Min = -2147483648D;
            this.txtX2.Name = "txtX2";
            this.txtX2.Sign = true;
            this.txtX2.Tag = "0";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // quadaTiaTextBox2
            // 
            resources.ApplyResources(this.quadaTiaTextBox2, "quadaTiaTextBox2");
            this.quadaTiaTextBox2.CaptionText = null;
            this.quadaTiaTextBox2.data = 0D;
            this.quadaTiaTextBox2.InputType = QUADATIA.UI.InputType.GeneralNumber;
            this.quadaTiaTextBox2.Max = 1.7976931348623157E+308D;
            this.quadaTiaTextBox2.Min = -2147483648D;
            this.quadaTiaTextBox2.Name = "quadaTiaTextBox2";
            this.quadaTiaTextBox2.Sign = true;
            this.quadaTiaTextBox2.Tag = "";
            // 
            // frmSectionLineEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lbPtId);
            this.Controls.Add(this.txtX2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.quadaTiaTextBox2);
            this.Controls.Add(this.btnLoadFromGPS2);
            this.Controls.Add(this.btnLoadFromGPS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtX1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtY1);
            this.Controls.Add(this.txtLength);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPt1Name);
            this.Controls.Add(this.quadaTiaTextBox1);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.rbnFree);
            this.Controls.Add(this.btnMeasure);
            this.Controls.Add(this.rbnStaff);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnPtCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmSectionLineEditor";
            this.ResumeLayout(false);

        }

        #endregion

        private QUADATIA.UI.Controls.QUADATIAButton btnLoadFromGPS2;
        private QUADATIA.UI.Controls.QUADATIAButton btnLoadFromGPS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private QUADATIA.UI.Controls.QUADATIATextBox txtY1;
        private QUADATIA.UI.Controls.QUADATIATextBox txtLength;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private QUADATIA.UI.Controls.QUADATIAButton btnCancel;
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        private QUADATIA.UI.Controls.QUADATIATextBox textBox3;
        private QUADATIA.UI.Controls.QUADATIATextBox textBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rbnStaff;
        private QUADATIA.UI.Controls.QUADATIAButton btnMeasure;
        private System.Windows.Forms.RadioButton rbnFree;
        private System.Windows.Forms.Label label9;
        private QUADATIA.UI.Controls.QUADATIAButton btnPtCode;
        private System.Windows.Forms.Label lbPtId;
        private QUADATIA.UI.Controls.QUADATIATextBox txtX2;
        private System.Windows.Forms.Label label2;
        private QUADATIA.UI.Controls.QUADATIATextBox txtX1;
        private QUADATIA.UI.Controls.QUADATIATextBox quadaTiaTextBox1;
        private QUADATIA.UI.Controls.QUADATIATextBox txtPt1Name;
        private QUADATIA.UI.Controls.QUADATIATextBox quadaTiaTextBox2;
    }
}
