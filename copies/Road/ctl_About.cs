/*
 * Shows the about panel. The designer code builds a picture and four labels from the resource file
 * and adds them to the control. The constructor then appends the running assembly's version and
 * the build month to the first two labels.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using QUADATIA.StaticMethod;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using QUADATIA.Win32;
using ElviTor.Properties;

namespace ElviTor
{
    /// <summary>
    /// 关于界面
    /// </summary>
    public class ctl_About : UserControlEx
    {
        #region --代码--

        #region --中间变量--
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rbSimSimOff;
        private System.Windows.Forms.RadioButton rbSimSimOn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        #endregion

        #region --成员函数--
        /// <summary>
        /// 界面关闭
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Lets the base class release its own resources before the designer container is
                // disposed.
                Release();
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region --窗体自动代码--
        /// <summary>
        /// 设计器生成的界面初始化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_About));
            this.rbSimSimOff = new System.Windows.Forms.RadioButton();
            this.rbSimSimOn = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources(this.rbSimSimOff, "rbSimSimOff");
            this.rbSimSimOff.Name = "rbSimSimOff";
            resources.ApplyResources(this.rbSimSimOn, "rbSimSimOn");
            this.rbSimSimOn.Name = "rbSimSimOn";
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Name = "ctl_Setting_About";
            this.ResumeLayout(false);
        }

        #region --Code--
        /// <summary>
        /// 构造
        /// </summary>
        public ctl_About() 
        {
            InitializeComponent();
            this.label1.Text += Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
            // Appends the build date as a four-digit year, a dash and a two-digit month, with no
            // day.
            this.label2.Text += Document.BuildDate.ToString("yyyy-MM");
        }
        #endregion

        /// <summary>
        /// 加载时初始化
        /// </summary>
        protected override void Initialize()
        {
        }
        /// <summary>
        /// 资源释放
        /// </summary>
        protected override void Release()
        {
            base.Release();
        }
        #endregion
        #endregion
    }
}
