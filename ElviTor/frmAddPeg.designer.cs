namespace ElviTor
{
    partial class frmAddPeg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddPeg));
            this.Button_OK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.Button_Cancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.Label_Name = new System.Windows.Forms.Label();
            this.Label_X = new System.Windows.Forms.Label();
            this.Label_Y = new System.Windows.Forms.Label();
            this.Txt_PegName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.Txt_Inputlicheng = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.Label_licheng = new System.Windows.Forms.Label();
            this.Txt_OldPegName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.Txt_OldPegY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.Txt_OldPegX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.Label_Oldlicheng = new System.Windows.Forms.Label();
            this.Txt_Oldlicheng = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label_h = new System.Windows.Forms.Label();
            this.label_Oldh = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.Txt_PegH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.SuspendLayout();
            // 
            // Button_OK
            // 
            this.Button_OK.AsSwitch = false;
            this.Button_OK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("Button_OK.ButtonBackground")));
            this.Button_OK.ButtonBorder = true;
            this.Button_OK.ButtonBorderColor = System.Drawing.Color.White;
            this.Button_OK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.Button_OK.ButtonBorderWidth = 1;
            this.Button_OK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.Button_OK.ButtonTransparanceBackground = true;
            this.Button_OK.Checked = false;
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Button_OK.FlatApperance = false;
            resources.ApplyResources(this.Button_OK, "Button_OK");
            this.Button_OK.ForeColor = System.Drawing.Color.White;
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Tag = "Btn_AddPeg_OK";
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.AsSwitch = false;
            this.Button_Cancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("Button_Cancel.ButtonBackground")));
            this.Button_Cancel.ButtonBorder = true;
            this.Button_Cancel.ButtonBorderColor = System.Drawing.Color.White;
            this.Button_Cancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.Button_Cancel.ButtonBorderWidth = 1;
            this.Button_Cancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.Button_Cancel.ButtonTransparanceBackground = true;
            this.Button_Cancel.Checked = false;
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Button_Cancel.FlatApperance = false;
            resources.ApplyResources(this.Button_Cancel, "Button_Cancel");
            this.Button_Cancel.ForeColor = System.Drawing.Color.White;
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Tag = "Btn_AddPeg_Cancel";
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // Label_Name
            // 
            resources.ApplyResources(this.Label_Name, "Label_Name");
            this.Label_Name.Name = "Label_Name";
            // 
            // Label_X
            // 
            resources.ApplyResources(this.Label_X, "Label_X");
            this.Label_X.Name = "Label_X";
            // 
            // Label_Y
            // 
            resources.ApplyResources(this.Label_Y, "Label_Y");
            this.Label_Y.Name = "Label_Y";
            // 
            // Txt_PegName
            // 
            this.Txt_PegName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Txt_PegName.CaptionText = "";
            this.Txt_PegName.data = 0D;
            resources.ApplyResources(this.Txt_PegName, "Txt_PegName");
            this.Txt_PegName.InputType = QUADATIA.UI.InputType.SignedDouble;
            this.Txt_PegName.Name = "Txt_PegName";
            this.Txt_PegName.Tag = "Text_AddPeg_Name";
            // 
            // Txt_Inputlicheng
            // 
            this.Txt_Inputlicheng.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Txt_Inputlicheng.CaptionText = "";
            this.Txt_Inputlicheng.data = 0D;
            resources.ApplyResources(this.Txt_Inputlicheng, "Txt_Inputlicheng");
            this.Txt_Inputlicheng.InputType = QUADATIA.UI.InputType.Normal;
            this.Txt_Inputlicheng.Name = "Txt_Inputlicheng";
            this.Txt_Inputlicheng.Tag = "Text_AddPeg_InputLiCheng";
            // 
            // Label_licheng
            // 
            resources.ApplyResources(this.Label_licheng, "Label_licheng");
            this.Label_licheng.Name = "Label_licheng";
            // 
            // Txt_OldPegName
            // 
            this.Txt_OldPegName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Txt_OldPegName.CaptionText = "";
            this.Txt_OldPegName.data = 0D;
            resources.ApplyResources(this.Txt_OldPegName, "Txt_OldPegName");
            this.Txt_OldPegName.InputType = QUADATIA.UI.InputType.Normal;
            this.Txt_OldPegName.Name = "Txt_OldPegName";
            this.Txt_OldPegName.Tag = "Text_AddPeg_OldName";
            // 
            // Txt_OldPegY
            // 
            this.Txt_OldPegY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Txt_OldPegY.CaptionText = "";
            this.Txt_OldPegY.data = 0D;
            resources.ApplyResources(this.Txt_OldPegY, "Txt_OldPegY");
            this.Txt_OldPegY.InputType = QUADATIA.UI.InputType.SignedDouble;
            this.Txt_OldPegY.Name = "Txt_OldPegY";
            this.Txt_OldPegY.Tag = "Text_AddPeg_OldY";
            // 
            // Txt_OldPegX
            // 
            this.Txt_OldPegX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Txt_OldPegX.CaptionText = "";
            this.Txt_OldPegX.data = 0D;
            resources.ApplyResources(this.Txt_OldPegX, "Txt_OldPegX");
            this.Txt_OldPegX.InputType = QUADATIA.UI.InputType.SignedDouble;
            this.Txt_OldPegX.Name = "Txt_OldPegX";
            this.Txt_OldPegX.Tag = "Text_AddPeg_OldX";
            // 
            // Label_Oldlicheng
            // 
            resources.ApplyResources(this.Label_Oldlicheng, "Label_Oldlicheng");
            this.Label_Oldlicheng.Name = "Label_Oldlicheng";
            // 
            // Txt_Oldlicheng
            // 
            this.Txt_Oldlicheng.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Txt_Oldlicheng.CaptionText = "";
            this.Txt_Oldlicheng.data = 0D;
            resources.ApplyResources(this.Txt_Oldlicheng, "Txt_Oldlicheng");
            this.Txt_Oldlicheng.InputType = QUADATIA.UI.InputType.SignedDouble;
            this.Txt_Oldlicheng.Name = "Txt_Oldlicheng";
            this.Txt_Oldlicheng.Tag = "Text_AddPeg_Oldlicheng";
            // 
            // label_h
            // 
            resources.ApplyResources(this.label_h, "label_h");
            this.label_h.Name = "label_h";
            // 
            // label_Oldh
            // 
            resources.ApplyResources(this.label_Oldh, "label_Oldh");
            this.label_Oldh.Name = "label_Oldh";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // Txt_PegH
            // 
            this.Txt_PegH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Txt_PegH.CaptionText = "";
            this.Txt_PegH.data = 0D;
            resources.ApplyResources(this.Txt_PegH, "Txt_PegH");
            this.Txt_PegH.InputType = QUADATIA.UI.InputType.SignedDouble;
            this.Txt_PegH.Name = "Txt_PegH";
            this.Txt_PegH.Tag = "Text_AddPeg_h";
            // 
            // frmAddPeg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Txt_OldPegName);
            this.Controls.Add(this.Txt_OldPegY);
            this.Controls.Add(this.Txt_PegH);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.Txt_OldPegX);
            this.Controls.Add(this.Label_Oldlicheng);
            this.Controls.Add(this.Txt_Oldlicheng);
            this.Controls.Add(this.label_h);
            this.Controls.Add(this.label_Oldh);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.Txt_Inputlicheng);
            this.Controls.Add(this.Txt_PegName);
            this.Controls.Add(this.Label_Y);
            this.Controls.Add(this.Label_licheng);
            this.Controls.Add(this.Label_Name);
            this.Controls.Add(this.Label_X);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmAddPeg";
            this.ResumeLayout(false);

        }

        #endregion

        private QUADATIA.UI.Controls.QUADATIAButton Button_OK;
        private QUADATIA.UI.Controls.QUADATIAButton Button_Cancel;
        private System.Windows.Forms.Label Label_Name;
        private System.Windows.Forms.Label Label_X;
        private System.Windows.Forms.Label Label_Y;
        private QUADATIA.UI.Controls.QUADATIATextBox Txt_PegName;
        private QUADATIA.UI.Controls.QUADATIATextBox Txt_Inputlicheng;
        private System.Windows.Forms.Label Label_licheng;
        private QUADATIA.UI.Controls.QUADATIATextBox Txt_OldPegName;
        private QUADATIA.UI.Controls.QUADATIATextBox Txt_OldPegY;
        private QUADATIA.UI.Controls.QUADATIATextBox Txt_OldPegX;
        private System.Windows.Forms.Label Label_Oldlicheng;
        private QUADATIA.UI.Controls.QUADATIATextBox Txt_Oldlicheng;
        private System.Windows.Forms.Label label_h;
        private System.Windows.Forms.Label label_Oldh;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private QUADATIA.UI.Controls.QUADATIATextBox Txt_PegH;
    }
}
