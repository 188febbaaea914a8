namespace ElviTor
{
    partial class ctlColorSchemeViewer
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private QUADATIA.UI.Controls.BorderedPanel borderedPanel1;
        private QUADATIA.UI.Controls.QUADATIAButton btnCancel;
        private System.Windows.Forms.ListBox lstBuiltInSchemes;
        private System.Windows.Forms.RadioButton rbBuiltin;
        private System.Windows.Forms.RadioButton rbDiy;
        private QUADATIA.UI.Controls.QUADATIAButton btnApply;
        private ctlCustomScheme ctlCustomScheme1;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlColorSchemeViewer));
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton();
            this.borderedPanel1 = new QUADATIA.UI.Controls.BorderedPanel();
            this.rbDiy = new System.Windows.Forms.RadioButton();
            this.rbBuiltin = new System.Windows.Forms.RadioButton();
            this.lstBuiltInSchemes = new System.Windows.Forms.ListBox();
            this.ctlCustomScheme1 = new ElviTor.ctlCustomScheme();
            this.btnApply = new QUADATIA.UI.Controls.QUADATIAButton();
            this.borderedPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCancel.ButtonBackground")));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FlatApperance = false;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnDefult_Click);
            // 
            // borderedPanel1
            // 
            this.borderedPanel1.Controls.Add(this.rbDiy);
            this.borderedPanel1.Controls.Add(this.rbBuiltin);
            this.borderedPanel1.Controls.Add(this.lstBuiltInSchemes);
            this.borderedPanel1.Controls.Add(this.ctlCustomScheme1);
            this.borderedPanel1.FlatAppearance = false;
            this.borderedPanel1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.borderedPanel1, "borderedPanel1");
            this.borderedPanel1.Name = "borderedPanel1";
            // 
            // rbDiy
            // 
            resources.ApplyResources(this.rbDiy, "rbDiy");
            this.rbDiy.Name = "rbDiy";
            this.rbDiy.TabStop = false;
            // 
            // rbBuiltin
            // 
            this.rbBuiltin.Checked = true;
            resources.ApplyResources(this.rbBuiltin, "rbBuiltin");
            this.rbBuiltin.Name = "rbBuiltin";
            this.rbBuiltin.CheckedChanged += new System.EventHandler(this.rbDiy_CheckedChanged);
            // 
            // lstBuiltInSchemes
            // 
            this.lstBuiltInSchemes.Items.AddRange(new object[] {
            resources.GetString("lstBuiltInSchemes.Items"),
            resources.GetString("lstBuiltInSchemes.Items1"),
            resources.GetString("lstBuiltInSchemes.Items2"),
            resources.GetString("lstBuiltInSchemes.Items3")});
            resources.ApplyResources(this.lstBuiltInSchemes, "lstBuiltInSchemes");
            this.lstBuiltInSchemes.Name = "lstBuiltInSchemes";
            this.lstBuiltInSchemes.SelectedIndexChanged += new System.EventHandler(this.lstBuiltInSchemes_SelectedIndexChanged);
            // 
            // ctlCustomScheme1
            // 
            resources.ApplyResources(this.ctlCustomScheme1, "ctlCustomScheme1");
            this.ctlCustomScheme1.Name = "ctlCustomScheme1";
            // 
            // btnApply
            // 
            this.btnApply.AsSwitch = false;
            this.btnApply.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnApply.ButtonBackground")));
            this.btnApply.ButtonBorder = true;
            this.btnApply.ButtonBorderColor = System.Drawing.Color.CornflowerBlue;
            this.btnApply.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnApply.ButtonBorderWidth = 1;
            this.btnApply.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnApply.ButtonTransparanceBackground = true;
            this.btnApply.Checked = false;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApply.FlatApperance = false;
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.ForeColor = System.Drawing.Color.Black;
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ctlColorSchemeViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.borderedPanel1);
            this.Name = "ctlColorSchemeViewer";
            resources.ApplyResources(this, "$this");
            this.borderedPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
