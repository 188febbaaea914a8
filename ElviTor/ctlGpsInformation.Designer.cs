using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public partial class ctlGpsInformation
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlGpsInformation));
            this.lblEID = new System.Windows.Forms.Label();
            this.lblHardWareVersion = new System.Windows.Forms.Label();
            this.lblFirmWare = new System.Windows.Forms.Label();
            this.lblTestTime = new System.Windows.Forms.Label();
            this.lblBattary = new System.Windows.Forms.Label();
            this.lblUse = new System.Windows.Forms.Label();
            this.lblVector = new System.Windows.Forms.Label();
            this.lblTerms = new System.Windows.Forms.Label();
            this.lblInitializeTime = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.rBtnRefMade = new System.Windows.Forms.RadioButton();
            this.rbtnSelect = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblEID
            // 
            resources.ApplyResources(this.lblEID, "lblEID");
            this.lblEID.Name = "lblEID";
            // 
            // lblHardWareVersion
            // 
            resources.ApplyResources(this.lblHardWareVersion, "lblHardWareVersion");
            this.lblHardWareVersion.Name = "lblHardWareVersion";
            // 
            // lblFirmWare
            // 
            resources.ApplyResources(this.lblFirmWare, "lblFirmWare");
            this.lblFirmWare.Name = "lblFirmWare";
            // 
            // lblTestTime
            // 
            resources.ApplyResources(this.lblTestTime, "lblTestTime");
            this.lblTestTime.Name = "lblTestTime";
            // 
            // lblBattary
            // 
            resources.ApplyResources(this.lblBattary, "lblBattary");
            this.lblBattary.Name = "lblBattary";
            // 
            // lblUse
            // 
            resources.ApplyResources(this.lblUse, "lblUse");
            this.lblUse.Name = "lblUse";
            // 
            // lblVector
            // 
            resources.ApplyResources(this.lblVector, "lblVector");
            this.lblVector.Name = "lblVector";
            // 
            // lblTerms
            // 
            resources.ApplyResources(this.lblTerms, "lblTerms");
            this.lblTerms.Name = "lblTerms";
            // 
            // lblInitializeTime
            // 
            resources.ApplyResources(this.lblInitializeTime, "lblInitializeTime");
            this.lblInitializeTime.Name = "lblInitializeTime";
            // 
            // lblFirmware
            // 
            resources.ApplyResources(this.lblFirmware, "lblFirmware");
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Location = new System.Drawing.Point(3, 199);
            this.lblFirmware.Size = new System.Drawing.Size(234, 18);
            // 
            // rBtnRefMade
            // 
            resources.ApplyResources(this.rBtnRefMade, "rBtnRefMade");
            this.rBtnRefMade.Name = "rBtnRefMade";
            // 
            // rbtnSelect
            // 
            resources.ApplyResources(this.rbtnSelect, "rbtnSelect");
            this.rbtnSelect.Name = "rbtnSelect";
            // 
            // ctlGpsInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.rbtnSelect);
            this.Controls.Add(this.rBtnRefMade);
            this.Controls.Add(this.lblFirmware);
            this.Controls.Add(this.lblEID);
            this.Controls.Add(this.lblInitializeTime);
            this.Controls.Add(this.lblHardWareVersion);
            this.Controls.Add(this.lblTerms);
            this.Controls.Add(this.lblFirmWare);
            this.Controls.Add(this.lblVector);
            this.Controls.Add(this.lblTestTime);
            this.Controls.Add(this.lblUse);
            this.Controls.Add(this.lblBattary);
            this.Name = "ctlGpsInformation";
            this.ResumeLayout(false);
        }

        #endregion

        private Label lblEID;
        private Label lblHardWareVersion;
        private Label lblFirmWare;
        private Label lblTestTime;
        private Label lblBattary;
        private Label lblUse;
        private Label lblVector;
        private Label lblTerms;
        private Label lblInitializeTime;
        private Label lblFirmware;
        private RadioButton rBtnRefMade;
        private RadioButton rbtnSelect;

    }
}
