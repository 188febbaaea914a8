using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ICSharpCode.SharpZipLib.Zip;
using QUADATIA.CommunicationLibrary;
using QUADATIA.Data;
using QUADATIA.UI.Controls;


namespace ElviTor
{
    public class ctl_About : UserControlEx
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblBuildTime;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        public ctl_About()
        {
            InitializeComponent();
            lblVersion.Text += Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
            lblBuildTime.Text += BuildInfo.BuildTime.ToString(rUHBvwwu75Tn9nAqTc.u.aph(73508));
        }

        protected override void Initialize()
        {
        }

        protected override void Release()
        {
            base.Release();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                Release();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_About));
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblBuildTime = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, rUHBvwwu75Tn9nAqTc.u.aph(73176));
            this.radioButton1.Name = rUHBvwwu75Tn9nAqTc.u.aph(73204);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, rUHBvwwu75Tn9nAqTc.u.aph(73232));
            this.radioButton2.Name = rUHBvwwu75Tn9nAqTc.u.aph(73260);
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, rUHBvwwu75Tn9nAqTc.u.aph(73288));
            this.lblVersion.Name = rUHBvwwu75Tn9nAqTc.u.aph(73302);
            // 
            // lblBuildTime
            // 
            resources.ApplyResources(this.lblBuildTime, rUHBvwwu75Tn9nAqTc.u.aph(73316));
            this.lblBuildTime.Name = rUHBvwwu75Tn9nAqTc.u.aph(73336);
            // 
            // picLogo
            // 
            resources.ApplyResources(this.picLogo, rUHBvwwu75Tn9nAqTc.u.aph(73356));
            this.picLogo.Name = rUHBvwwu75Tn9nAqTc.u.aph(73382);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, rUHBvwwu75Tn9nAqTc.u.aph(73408));
            this.label1.Name = rUHBvwwu75Tn9nAqTc.u.aph(73424);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, rUHBvwwu75Tn9nAqTc.u.aph(73440));
            this.label2.Name = rUHBvwwu75Tn9nAqTc.u.aph(73456);
            // 
            // ctl_About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblBuildTime);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = rUHBvwwu75Tn9nAqTc.u.aph(73472);
            resources.ApplyResources(this, rUHBvwwu75Tn9nAqTc.u.aph(73494));
            this.ResumeLayout(false);

        }
    }
}
