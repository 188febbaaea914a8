/*
 * Loads the OEM base-station differential settings from the shared Document into a wizard page and
 * writes them back. Initialize fills the reference output list from the analyzer's supported types
 * and selects the stored values. Release calls GetViewData, so any edits are saved when the page
 * is torn down. The Glonass option can only be turned on when the receiver data reports Glonass.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using QUADATIA.UI.Controls;
using QUADATIA.Win32;
using QUADATIA.CommunicationLibrary;

namespace ElviTor
{
    public class ctlBaseDifferenceWizard : UserControlEx, IGetViewData
    {

#region 成员

        private IContainer components;

        public ComboBox cbRefType;

        public Label label5;

        public Label label4;

        public ComboBox cbBaseType;

        private CheckBox chkGlonass;

        private ComboBox cbCutoff;

        private Label lblCutoff;

#endregion

#region 构造
        
        public ctlBaseDifferenceWizard()
        {
            InitializeComponent();
        }

#endregion

#region 重写
                                                
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#endregion

#region 初始化

        protected override void Initialize()
        {
            base.Initialize();
            chkGlonass.Enabled = chkGlonass.Checked = Document.GpsMsg.GpsInformation.Data.Glonass;

            cbRefType.Items.Clear();
            foreach (RefType type in Document.Analyzer.SupportRefType)
            {
                cbRefType.Items.Add(ProtocolGps.RefType2Str(type));
            }
            // 差分基站类型
            cbBaseType.SelectedIndex = (int)Document.EnvironmentSet.OemBaseSet.BaseType;
            {// 输出解码格式,截止高度角
                string comboRefType;
                if (Document.GpsMsg is MagellanData)
                {
                    comboRefType = ProtocolGps.RefType2Str(RefType.MAGELLAN);
                    cbRefType.SelectedIndex = cbRefType.Items.IndexOf(comboRefType);// 麦哲伦接收机单点输出
                    // This text is not a number, so GetViewData's TryParse fails and the stored
                    // ecutoff stays unchanged.
                    cbCutoff.Text = "无截止高度角";
                }
                else
                {
                    comboRefType = ProtocolGps.RefType2Str(Document.EnvironmentSet.OemBaseSet.RefType_Out);
                    cbRefType.SelectedIndex = cbRefType.Items.IndexOf(comboRefType);
                    // If the stored output type is not in the supported list, the first item is
                    // chosen instead. An empty list would make this assignment throw.
                    if (cbRefType.SelectedIndex == -1)
                    {
                        cbRefType.SelectedIndex = 0;
                    }
                    cbCutoff.Text = Document.EnvironmentSet.OemBaseSet.ecutoff.ToString();
                }
                chkGlonass.Checked = Document.EnvironmentSet.OemBaseSet.IsUsingGlonassRef && Document.GpsMsg.GpsInformation.Data.Glonass;
            }
        }

        protected override void Release()
        {
            // Saving happens before base teardown, while the controls still hold the user's
            // values.
            GetViewData();
            base.Release();
        }

#endregion

#region 

#region 快捷键
        
        private void OnToggleGlonass(object sender, EventArgs e)
        {
            chkGlonass.Checked = !chkGlonass.Checked;
        }

#endregion

        protected override void RegistAccelerator()
        {
            // The G key toggle does not check Enabled, but GetViewData discards the value when the
            // box is disabled.
            AddKey(chkGlonass, Keys.G, OnToggleGlonass);
        }

        public bool GetViewData()
        {
            // Any index outside 0–2, including -1 for no selection, leaves BaseType unchanged.
            switch (cbBaseType.SelectedIndex)
            {
                case 0:
                    Document.EnvironmentSet.OemBaseSet.BaseType = BaseType.PrimaryBase;
                    break;
                case 1:
                    Document.EnvironmentSet.OemBaseSet.BaseType = BaseType.DoubleBase;
                    break;
                case 2:
                    Document.EnvironmentSet.OemBaseSet.BaseType = BaseType.MBase;
                    break;
            }
            Document.EnvironmentSet.OemBaseSet.RefType_Out = ProtocolGps.Str2RefType(cbRefType.Text);
            int cutoff;
            // For example, "15" stores 15, while empty or non-numeric text keeps the previous
            // cutoff.
            if (cbCutoff.Text.Length > 0 && int.TryParse(cbCutoff.Text, out cutoff))
            {
                Document.EnvironmentSet.OemBaseSet.ecutoff = cutoff;
            }
            // A box that is checked but disabled, because the receiver has no Glonass, is stored
            // as false.
            Document.EnvironmentSet.OemBaseSet.IsUsingGlonassRef = chkGlonass.Checked && chkGlonass.Enabled;
            return true;
        }

#endregion

#region InitializeComponent

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ctlBaseDifference));
            this.cbRefType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbBaseType = new System.Windows.Forms.ComboBox();
            this.chkGlonass = new System.Windows.Forms.CheckBox();
            this.cbCutoff = new System.Windows.Forms.ComboBox();
            this.lblCutoff = new System.Windows.Forms.Label();
            base.SuspendLayout();
            componentResourceManager.ApplyResources(this.cbRefType, "cbRefType");
            this.cbRefType.Name = "cbRefType";
            componentResourceManager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            componentResourceManager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.cbBaseType.Items.AddRange(new object[]
            {
                componentResourceManager.GetString("cbBaseType.Items"),
                componentResourceManager.GetString("cbBaseType.Items1"),
                componentResourceManager.GetString("cbBaseType.Items2")
            });
            componentResourceManager.ApplyResources(this.cbBaseType, "cbBaseType");
            this.cbBaseType.Name = "cbBaseType";
            componentResourceManager.ApplyResources(this.chkGlonass, "XkeoXqqd0");
            this.chkGlonass.Name = "XkeoXqqd0";
            this.cbCutoff.Items.AddRange(new object[]
            {
                componentResourceManager.GetString("Lg1iJx4yo.Items"),
                componentResourceManager.GetString("Lg1iJx4yo.Items1"),
                componentResourceManager.GetString("Lg1iJx4yo.Items2"),
                componentResourceManager.GetString("Lg1iJx4yo.Items3"),
                componentResourceManager.GetString("Lg1iJx4yo.Items4"),
                componentResourceManager.GetString("Lg1iJx4yo.Items5"),
                componentResourceManager.GetString("Lg1iJx4yo.Items6"),
                componentResourceManager.GetString("Lg1iJx4yo.Items7"),
                componentResourceManager.GetString("Lg1iJx4yo.Items8"),
                componentResourceManager.GetString("Lg1iJx4yo.Items9"),
                componentResourceManager.GetString("Lg1iJx4yo.Items10"),
                componentResourceManager.GetString("Lg1iJx4yo.Items11"),
                componentResourceManager.GetString("Lg1iJx4yo.Items12"),
                componentResourceManager.GetString("Lg1iJx4yo.Items13"),
                componentResourceManager.GetString("Lg1iJx4yo.Items14"),
                componentResourceManager.GetString("Lg1iJx4yo.Items15")
            });
            componentResourceManager.ApplyResources(this.cbCutoff, "Lg1iJx4yo");
            this.cbCutoff.Name = "Lg1iJx4yo";
            componentResourceManager.ApplyResources(this.lblCutoff, "jEuOxq31B");
            this.lblCutoff.Name = "jEuOxq31B";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.cbBaseType);
            base.Controls.Add(this.cbCutoff);
            base.Controls.Add(this.lblCutoff);
            base.Controls.Add(this.chkGlonass);
            base.Controls.Add(this.cbRefType);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Name = "ctlBaseDifferenceWizard";
            componentResourceManager.ApplyResources(this, "$this");
            base.ResumeLayout(false);
        }

#endregion
    }
}
