using System;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;

namespace ElviTor
{
    public partial class RoverDifferenceWizard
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

        #region 组件设计器生成的代码

        /// <summary>
        /// Initialization of Component 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoverDifference));
            this.cbRefType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkEnableGlnOut = new System.Windows.Forms.CheckBox();
            this.txtEcutoff = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.chkRTKT = new System.Windows.Forms.CheckBox();
            this.txtRTKTInterval = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbRefType
            // 
            resources.ApplyResources(this.cbRefType, "cbRefType");
            this.cbRefType.Name = "cbRefType";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // chkEnableGlnOut
            // 
            resources.ApplyResources(this.chkEnableGlnOut, "chkEnableGlnOut");
            this.chkEnableGlnOut.Name = "chkEnableGlnOut";
            // 
            // txtEcutoff
            // 
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items1"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items2"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items3"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items4"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items5"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items6"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items7"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items8"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items9"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items10"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items11"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items12"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items13"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items14"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items15"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items16"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items17"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items18"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items19"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items20"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items21"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items22"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items23"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items24"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items25"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items26"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items27"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items28"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items29"));
            this.txtEcutoff.Items.Add(resources.GetString("txtEcutoff.Items30"));
            resources.ApplyResources(this.txtEcutoff, "txtEcutoff");
            this.txtEcutoff.Name = "txtEcutoff";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // chkRTKT
            // 
            resources.ApplyResources(this.chkRTKT, "chkRTKT");
            this.chkRTKT.Name = "chkRTKT";
            this.chkRTKT.CheckStateChanged += new System.EventHandler(this.chkRTKT_CheckedChanged);
            // 
            // txtRTKTInterval
            // 
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items1"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items2"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items3"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items4"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items5"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items6"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items7"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items8"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items9"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items10"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items11"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items12"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items13"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items14"));
            this.txtRTKTInterval.Items.Add(resources.GetString("txtRTKTInterval.Items15"));
            resources.ApplyResources(this.txtRTKTInterval, "txtRTKTInterval");
            this.txtRTKTInterval.Name = "txtRTKTInterval";
            // 
            // RoverDifferenceWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtRTKTInterval);
            this.Controls.Add(this.txtEcutoff);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.chkRTKT);
            this.Controls.Add(this.chkEnableGlnOut);
            this.Controls.Add(this.cbRefType);
            this.Controls.Add(this.label5);
            this.Name = "RoverDifferenceWizard";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        public ComboBox cbRefType;
        public Label label5;
        private CheckBox chkEnableGlnOut;
        private ComboBox txtEcutoff;
        private Label label20;
        private CheckBox chkRTKT;
        private ComboBox txtRTKTInterval;

    }
}
