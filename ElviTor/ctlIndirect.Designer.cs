namespace ElviTor
{
    partial class ctlIndirect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlIndirect));
            this.ImgMethod1 = new System.Windows.Forms.PictureBox();
            this.ImgMethod2 = new System.Windows.Forms.PictureBox();
            this.ImgMethod3 = new System.Windows.Forms.PictureBox();
            this.ImgMethod4 = new System.Windows.Forms.PictureBox();
            this.ImgMethod5 = new System.Windows.Forms.PictureBox();
            this.lblMethod1 = new System.Windows.Forms.Label();
            this.lblMethod2 = new System.Windows.Forms.Label();
            this.lblMethod3 = new System.Windows.Forms.Label();
            this.lblMethod4 = new System.Windows.Forms.Label();
            this.lblMethod5 = new System.Windows.Forms.Label();
            this.lblTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ImgMethod1
            // 
            resources.ApplyResources(this.ImgMethod1, "ImgMethod1");
            this.ImgMethod1.Name = "ImgMethod1";
            this.ImgMethod1.Click += new System.EventHandler(this.ImgMethod1_Click);
            // 
            // ImgMethod2
            // 
            resources.ApplyResources(this.ImgMethod2, "ImgMethod2");
            this.ImgMethod2.Name = "ImgMethod2";
            this.ImgMethod2.Click += new System.EventHandler(this.ImgMethod2_Click);
            // 
            // ImgMethod3
            // 
            resources.ApplyResources(this.ImgMethod3, "ImgMethod3");
            this.ImgMethod3.Name = "ImgMethod3";
            this.ImgMethod3.Click += new System.EventHandler(this.ImgMethod3_Click);
            // 
            // ImgMethod4
            // 
            resources.ApplyResources(this.ImgMethod4, "ImgMethod4");
            this.ImgMethod4.Name = "ImgMethod4";
            this.ImgMethod4.Click += new System.EventHandler(this.ImgMethod4_Click);
            // 
            // ImgMethod5
            // 
            resources.ApplyResources(this.ImgMethod5, "ImgMethod5");
            this.ImgMethod5.Name = "ImgMethod5";
            this.ImgMethod5.Click += new System.EventHandler(this.ImgMethod5_Click);
            // 
            // lblMethod1
            // 
            resources.ApplyResources(this.lblMethod1, "lblMethod1");
            this.lblMethod1.Name = "lblMethod1";
            // 
            // lblMethod2
            // 
            resources.ApplyResources(this.lblMethod2, "lblMethod2");
            this.lblMethod2.Name = "lblMethod2";
            // 
            // lblMethod3
            // 
            resources.ApplyResources(this.lblMethod3, "lblMethod3");
            this.lblMethod3.Name = "lblMethod3";
            // 
            // lblMethod4
            // 
            resources.ApplyResources(this.lblMethod4, "lblMethod4");
            this.lblMethod4.Name = "lblMethod4";
            // 
            // lblMethod5
            // 
            resources.ApplyResources(this.lblMethod5, "lblMethod5");
            this.lblMethod5.Name = "lblMethod5";
            // 
            // lblTip
            // 
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.Name = "lblTip";
            // 
            // ctlIndirect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lblMethod5);
            this.Controls.Add(this.lblMethod4);
            this.Controls.Add(this.lblMethod3);
            this.Controls.Add(this.lblMethod2);
            this.Controls.Add(this.lblMethod1);
            this.Controls.Add(this.ImgMethod3);
            this.Controls.Add(this.ImgMethod5);
            this.Controls.Add(this.ImgMethod2);
            this.Controls.Add(this.ImgMethod4);
            this.Controls.Add(this.ImgMethod1);
            this.Name = "ctlIndirect";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox ImgMethod1;
        private System.Windows.Forms.PictureBox ImgMethod2;
        private System.Windows.Forms.PictureBox ImgMethod3;
        private System.Windows.Forms.PictureBox ImgMethod4;
        private System.Windows.Forms.PictureBox ImgMethod5;
        private System.Windows.Forms.Label lblMethod1;
        private System.Windows.Forms.Label lblMethod2;
        private System.Windows.Forms.Label lblMethod3;
        private System.Windows.Forms.Label lblMethod4;
        private System.Windows.Forms.Label lblMethod5;
        private System.Windows.Forms.Label lblTip;

    }
}
