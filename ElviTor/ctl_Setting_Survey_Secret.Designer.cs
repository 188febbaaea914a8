namespace ElviTor {
    partial class ctl_Setting_Survey_Secret {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_Setting_Survey_Secret));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.lblUUID = new System.Windows.Forms.Label();
            this.lblActive = new System.Windows.Forms.Label();
            this.lblTypeNum = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxCode = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxParameter = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbxFilePath = new System.Windows.Forms.TextBox();
            this.btnFile = new QUADATIA.UI.Controls.ImageButton();
            this.btnUsing = new QUADATIA.UI.Controls.ImageButton();
            this.btnActive = new QUADATIA.UI.Controls.ImageButton();
            this.quadatiaButton2 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(5, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(73, 20);
            this.lblTitle.Text = "加密文件：";
            // 
            // lblSn
            // 
            this.lblSn.Location = new System.Drawing.Point(5, 72);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(70, 20);
            this.lblSn.Text = "设备号：";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUUID
            // 
            this.lblUUID.Location = new System.Drawing.Point(5, 92);
            this.lblUUID.Name = "lblUUID";
            this.lblUUID.Size = new System.Drawing.Size(70, 20);
            this.lblUUID.Text = "机器码：";
            this.lblUUID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblActive
            // 
            this.lblActive.Location = new System.Drawing.Point(81, 72);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(124, 20);
            this.lblActive.Text = "无设备";
            // 
            // lblTypeNum
            // 
            this.lblTypeNum.Location = new System.Drawing.Point(81, 92);
            this.lblTypeNum.Name = "lblTypeNum";
            this.lblTypeNum.Size = new System.Drawing.Size(124, 20);
            this.lblTypeNum.Text = "无设备";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(5, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 20);
            this.label7.Text = "序列号：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(81, 112);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(124, 20);
            this.lblDate.Text = "无设备";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(81, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 20);
            this.label6.Text = "无设备";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 20);
            this.label5.Text = "固件版本：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(81, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 20);
            this.label1.Text = "无设备";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.Text = "剩余时间：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 200);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 20);
            this.label3.Text = "加密类型：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboType
            // 
            this.cboType.Enabled = false;
            this.cboType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.cboType.Location = new System.Drawing.Point(81, 199);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(154, 21);
            this.cboType.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(5, 228);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 20);
            this.label8.Text = "加密参数：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbxFilePath
            // 
            this.tbxFilePath.Location = new System.Drawing.Point(5, 44);
            this.tbxFilePath.Name = "tbxFilePath";
            this.tbxFilePath.ReadOnly = true;
            this.tbxFilePath.Size = new System.Drawing.Size(230, 23);
            this.tbxFilePath.TabIndex = 31;
            this.tbxFilePath.Text = "请选择加密文件";
            // 
            // tbxParameter
            // 
            this.tbxParameter.CaptionText = "";
            this.tbxParameter.data = 1.9896753472735356D;
            this.tbxParameter.Enabled = false;
            this.tbxParameter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.tbxParameter.InputType = QUADATIA.UI.InputType.Integer;
            this.tbxParameter.Location = new System.Drawing.Point(81, 225);
            this.tbxParameter.Max = 1.7976931348623157E+308D;
            this.tbxParameter.MaxLength = 16;
            this.tbxParameter.Min = -2147483648D;
            this.tbxParameter.Name = "tbxParameter";
            this.tbxParameter.Sign = true;
            this.tbxParameter.Size = new System.Drawing.Size(154, 20);
            this.tbxParameter.TabIndex = 16;
            this.tbxParameter.Text = "9000";
            // 
            // tbxCode
            // 
            this.tbxCode.CaptionText = "";
            this.tbxCode.data = 0D;
            this.tbxCode.Enabled = false;
            this.tbxCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.tbxCode.InputType = QUADATIA.UI.InputType.ActiveCode;
            this.tbxCode.Location = new System.Drawing.Point(81, 172);
            this.tbxCode.Max = 0D;
            this.tbxCode.Min = 0D;
            this.tbxCode.Name = "tbxCode";
            this.tbxCode.Sign = true;
            this.tbxCode.Size = new System.Drawing.Size(124, 20);
            this.tbxCode.TabIndex = 12;
            // 
            // btnFile
            // 
            this.btnFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.btnFile.BorderColor = System.Drawing.Color.Black;
            this.btnFile.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.All;
            this.btnFile.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.btnFile.ChangeCheckWhenClick = true;
            this.btnFile.Checked = false;
            this.btnFile.DrawFocusLine = false;
            this.btnFile.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.btnFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnFile.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.btnFile.ImageDisabled = null;
            this.btnFile.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnFile.ImageEnabled")));
            this.btnFile.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFile.IsCheckButton = false;
            this.btnFile.Location = new System.Drawing.Point(111, 10);
            this.btnFile.MoveText = true;
            this.btnFile.Name = "btnFile";
            this.btnFile.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnFile.Size = new System.Drawing.Size(124, 28);
            this.btnFile.Space = 25;
            this.btnFile.TabIndex = 2;
            this.btnFile.Tag = "btnOpen";
            this.btnFile.Text = "加载文件";
            this.btnFile.TransparenceImage = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // btnUsing
            // 
            this.btnUsing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.btnUsing.BorderColor = System.Drawing.Color.Black;
            this.btnUsing.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.All;
            this.btnUsing.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.btnUsing.ChangeCheckWhenClick = false;
            this.btnUsing.Checked = false;
            this.btnUsing.DrawFocusLine = false;
            this.btnUsing.Enabled = false;
            this.btnUsing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.btnUsing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnUsing.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.btnUsing.ImageDisabled = null;
            this.btnUsing.ImageEnabled = null;
            this.btnUsing.ImageSize = new System.Drawing.Size(24, 24);
            this.btnUsing.IsCheckButton = true;
            this.btnUsing.Location = new System.Drawing.Point(125, 254);
            this.btnUsing.MoveText = true;
            this.btnUsing.Name = "btnUsing";
            this.btnUsing.PressedColorForSingleBorder = System.Drawing.Color.Azure;
            this.btnUsing.Size = new System.Drawing.Size(110, 32);
            this.btnUsing.Space = 10;
            this.btnUsing.TabIndex = 0;
            this.btnUsing.Tag = "";
            this.btnUsing.Text = "禁 止";
            this.btnUsing.TransparenceImage = true;
            this.btnUsing.Click += new System.EventHandler(this.btnUsing_OnClick);
            // 
            // btnActive
            // 
            this.btnActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.btnActive.BorderColor = System.Drawing.Color.Black;
            this.btnActive.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.All;
            this.btnActive.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.TransparentButton;
            this.btnActive.ChangeCheckWhenClick = true;
            this.btnActive.Checked = false;
            this.btnActive.DrawFocusLine = false;
            this.btnActive.Enabled = false;
            this.btnActive.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular);
            this.btnActive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnActive.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.btnActive.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnActive.ImageDisabled")));
            this.btnActive.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnActive.ImageEnabled")));
            this.btnActive.ImageSize = new System.Drawing.Size(24, 24);
            this.btnActive.IsCheckButton = false;
            this.btnActive.Location = new System.Drawing.Point(208, 170);
            this.btnActive.MoveText = true;
            this.btnActive.Name = "btnActive";
            this.btnActive.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnActive.Size = new System.Drawing.Size(27, 27);
            this.btnActive.Space = 1;
            this.btnActive.TabIndex = 46;
            this.btnActive.Tag = "btnRefresh";
            this.btnActive.TransparenceImage = true;
            this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
            // 
            // quadatiaButton2
            // 
            this.quadatiaButton2.AsSwitch = false;
            this.quadatiaButton2.ButtonBackground = null;
            this.quadatiaButton2.ButtonBorder = true;
            this.quadatiaButton2.ButtonBorderColor = System.Drawing.Color.White;
            this.quadatiaButton2.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton2.ButtonBorderWidth = 1;
            this.quadatiaButton2.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton2.ButtonTransparanceBackground = true;
            this.quadatiaButton2.Checked = false;
            this.quadatiaButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton2.FlatApperance = false;
            this.quadatiaButton2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
            this.quadatiaButton2.Location = new System.Drawing.Point(14, 170);
            this.quadatiaButton2.Name = "quadatiaButton2";
            this.quadatiaButton2.Size = new System.Drawing.Size(63, 27);
            this.quadatiaButton2.TabIndex = 48;
            this.quadatiaButton2.Text = "激活";
            this.quadatiaButton2.Click += new System.EventHandler(this.quadatiaButton2_Click);
            // 
            // ctl_Setting_Survey_Secret
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.quadatiaButton2);
            this.Controls.Add(this.tbxFilePath);
            this.Controls.Add(this.tbxParameter);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.tbxCode);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblUUID);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTypeNum);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.lblSn);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnUsing);
            this.Controls.Add(this.btnActive);
            this.Controls.Add(this.label1);
            this.Name = "ctl_Setting_Survey_Secret";
            this.Size = new System.Drawing.Size(240, 293);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private QUADATIA.UI.Controls.ImageButton btnFile;
        private QUADATIA.UI.Controls.ImageButton btnUsing;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.Label lblUUID;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.Label lblTypeNum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private QUADATIA.UI.Controls.QUADATIATextBox tbxCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbxFilePath;
        private QUADATIA.UI.Controls.QUADATIATextBox tbxParameter;
        private QUADATIA.UI.Controls.QUADATIAButton quadatiaButton2;
        private QUADATIA.UI.Controls.ImageButton btnActive;
    }
}
