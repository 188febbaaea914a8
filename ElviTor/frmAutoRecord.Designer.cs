namespace ElviTor
{
    partial class frmAutoRecord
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoRecord));
            this.quadatiaLabel1 = new System.Windows.Forms.Label();
            this.quadatiaLabel2 = new System.Windows.Forms.Label();
            this.rbtnAbs = new System.Windows.Forms.RadioButton();
            this.rbtnTime = new System.Windows.Forms.RadioButton();
            this.rbtnDist = new System.Windows.Forms.RadioButton();
            this.quadatiaLabel3 = new System.Windows.Forms.Label();
            this.quadatiaLabel4 = new System.Windows.Forms.Label();
            this.quadatiaLabel5 = new System.Windows.Forms.Label();
            this.lblTip = new System.Windows.Forms.Label();
            this.txtPointDesc = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtPace = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtFamilyName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtID = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // quadatiaLabel1
            // 
            resources.ApplyResources(this.quadatiaLabel1, "quadatiaLabel1");
            this.quadatiaLabel1.Name = "quadatiaLabel1";
            // 
            // quadatiaLabel2
            // 
            resources.ApplyResources(this.quadatiaLabel2, "quadatiaLabel2");
            this.quadatiaLabel2.Name = "quadatiaLabel2";
            // 
            // rbtnAbs
            // 
            resources.ApplyResources(this.rbtnAbs, "rbtnAbs");
            this.rbtnAbs.Checked = true;
            this.rbtnAbs.Name = "rbtnAbs";
            // 
            // rbtnTime
            // 
            resources.ApplyResources(this.rbtnTime, "rbtnTime");
            this.rbtnTime.Name = "rbtnTime";
            this.rbtnTime.TabStop = false;
            // 
            // rbtnDist
            // 
            resources.ApplyResources(this.rbtnDist, "rbtnDist");
            this.rbtnDist.Name = "rbtnDist";
            this.rbtnDist.TabStop = false;
            // 
            // quadatiaLabel3
            // 
            resources.ApplyResources(this.quadatiaLabel3, "quadatiaLabel3");
            this.quadatiaLabel3.Name = "quadatiaLabel3";
            // 
            // quadatiaLabel4
            // 
            resources.ApplyResources(this.quadatiaLabel4, "quadatiaLabel4");
            this.quadatiaLabel4.Name = "quadatiaLabel4";
            // 
            // quadatiaLabel5
            // 
            resources.ApplyResources(this.quadatiaLabel5, "quadatiaLabel5");
            this.quadatiaLabel5.Name = "quadatiaLabel5";
            // 
            // lblTip
            // 
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.Name = "lblTip";
            // 
            // txtPointDesc
            // 
            resources.ApplyResources(this.txtPointDesc, "txtPointDesc");
            this.txtPointDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPointDesc.CaptionText = "";
            this.txtPointDesc.data = 0D;
            this.txtPointDesc.InputType = QUADATIA.UI.InputType.Text;
            this.txtPointDesc.Name = "txtPointDesc";
            this.txtPointDesc.Tag = "";
            // 
            // txtPace
            // 
            resources.ApplyResources(this.txtPace, "txtPace");
            this.txtPace.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPace.CaptionText = "";
            this.txtPace.data = 0D;
            this.txtPace.InputType = QUADATIA.UI.InputType.Double;
            this.txtPace.Name = "txtPace";
            this.txtPace.Tag = "";
            // 
            // txtFamilyName
            // 
            resources.ApplyResources(this.txtFamilyName, "txtFamilyName");
            this.txtFamilyName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtFamilyName.CaptionText = "";
            this.txtFamilyName.data = 0D;
            this.txtFamilyName.InputType = QUADATIA.UI.InputType.Text;
            this.txtFamilyName.Name = "txtFamilyName";
            this.txtFamilyName.Tag = "";
            // 
            // txtID
            // 
            resources.ApplyResources(this.txtID, "txtID");
            this.txtID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtID.CaptionText = "";
            this.txtID.data = 0D;
            this.txtID.InputType = QUADATIA.UI.InputType.Double;
            this.txtID.Name = "txtID";
            this.txtID.Tag = "";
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
            this.btnOK.Tag = "Colors-Color0=ControlLight;Colors-Color1=ControlDark";
            this.btnOK.Click += new System.EventHandler(this.OnOK);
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
            this.btnCancel.Tag = "Colors-Color0=ControlLight;Colors-Color1=ControlDark";
            this.btnCancel.Click += new System.EventHandler(this.OnCancel);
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
            // frmAutoRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.txtFamilyName);
            this.Controls.Add(this.txtPace);
            this.Controls.Add(this.txtPointDesc);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.quadatiaLabel3);
            this.Controls.Add(this.quadatiaLabel4);
            this.Controls.Add(this.rbtnTime);
            this.Controls.Add(this.rbtnDist);
            this.Controls.Add(this.rbtnAbs);
            this.Controls.Add(this.quadatiaLabel2);
            this.Controls.Add(this.quadatiaLabel5);
            this.Controls.Add(this.quadatiaLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmAutoRecord";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label quadatiaLabel1;
        private System.Windows.Forms.Label quadatiaLabel2;
        private System.Windows.Forms.RadioButton rbtnAbs;
        private System.Windows.Forms.RadioButton rbtnTime;
        private System.Windows.Forms.RadioButton rbtnDist;
        private System.Windows.Forms.Label quadatiaLabel3;
        private System.Windows.Forms.Label quadatiaLabel4;
        private System.Windows.Forms.Label quadatiaLabel5;
        private System.Windows.Forms.Label lblTip;
        private QUADATIA.UI.Controls.QUADATIATextBox txtPointDesc;
        private QUADATIA.UI.Controls.QUADATIATextBox txtPace;
        private QUADATIA.UI.Controls.QUADATIATextBox txtFamilyName;
        private QUADATIA.UI.Controls.QUADATIATextBox txtID;
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        private QUADATIA.UI.Controls.QUADATIAButton btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
