/*
 * Edits the rover settings held in Document.EnvironmentSet.OemRoverSet. Initialize fills the
 * controls from the stored settings and the connected board, and GetViewData writes them back. The
 * reference format combo lists Document.Analyzer.SupportRefType in the same order, which lets
 * GetViewData map a selected index straight back to a format. Release calls GetViewData, so edits
 * are stored whenever the control is released.
 */
using System;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 对话框
    /// </summary>
    public partial class RoverDifferenceWizard : UserControlEx, IGetViewData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public RoverDifferenceWizard()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Clearing first stops a repeated Initialize from listing each format twice, which
            // would also break the index-to-format mapping in GetViewData.
            cbRefType.Items.Clear();
            foreach (QUADATIA.CommunicationLibrary.RefType item in Document.Analyzer.SupportRefType)
            {
                this.cbRefType.Items.Add(ProtocolGps.RefType2Str(item));
            }

            // Enabled follows whether the board data reports GLONASS; the Checked value set here
            // is replaced by the stored setting further down.
            this.chkEnableGlnOut.Enabled = this.chkEnableGlnOut.Checked = Document.GpsMsg.GpsInformation.Data.Glonass;

            // Magellan data always starts with RTCM32 and a cutoff of "10" instead of the stored
            // format and cutoff; if RTCM32 is not listed, IndexOf gives -1 and nothing is
            // selected.
            if (Document.GpsMsg is MagellanData)
            {
                this.cbRefType.SelectedIndex = this.cbRefType.Items.IndexOf(ProtocolGps.RefType2Str(RefType.RTCM32));
                this.txtEcutoff.Text = "10";
            }
            else
            {
                string type = ProtocolGps.RefType2Str(Document.EnvironmentSet.OemRoverSet.RefType_Out);
                this.cbRefType.SelectedIndex = this.cbRefType.Items.IndexOf(type);
                // A stored format that the analyzer does not support falls back to the first
                // listed format.
                if (cbRefType.SelectedIndex == -1) { cbRefType.SelectedIndex = 0; }
                this.txtEcutoff.Text = Document.EnvironmentSet.OemRoverSet.ecutoff.ToString();
            }
            this.chkEnableGlnOut.Checked = Document.EnvironmentSet.OemRoverSet.IsUsingGlonass;
            // Changing Checked raises CheckStateChanged, so chkRTKT_CheckedChanged then enables or
            // disables the interval box to match.
            this.chkRTKT.Checked = Document.EnvironmentSet.OemRoverSet.GgaNeed;
            this.txtRTKTInterval.Text = Document.EnvironmentSet.OemRoverSet.GgaInterval.ToString();
        }

        /// <summary>
        /// 释放
        /// </summary>
        protected override void Release()
        {
            // The view data is saved before the base release runs.
            this.GetViewData();
            base.Release();
        }

        /// <summary>
        /// Bound to the G key in RegistAccelerator; each press flips the GLONASS box.
        /// </summary>
        void chkEnableGlnOut_Toggle(object sender, EventArgs e)
        {
            this.chkEnableGlnOut.Checked = !this.chkEnableGlnOut.Checked;
        }

        void chkRTKT_CheckedChanged(object sender, EventArgs e)
        {
            this.txtRTKTInterval.Enabled = this.chkRTKT.Checked;
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            this.AddKey(this.chkEnableGlnOut, Keys.G, this.chkEnableGlnOut_Toggle);
        }

        /// <summary>
        /// 获取窗口中的数据
        /// </summary>
        /// <returns>true</returns>
        public bool GetViewData()
        {
            #region DifferenceWizardView
            //获取移动站设置
            // The combo holds the analyzer's supported formats in their order, so the index picks
            // the format shown; an index of -1 leaves RefType_Out unchanged.
            if (this.cbRefType.SelectedIndex >= 0)
            {
                Document.EnvironmentSet.OemRoverSet.RefType_Out = Document.Analyzer.SupportRefType[this.cbRefType.SelectedIndex];
            }

            // Empty or non-numeric cutoff text keeps the stored cutoff.
            int cutOff;
            if (int.TryParse(this.txtEcutoff.Text, out cutOff))
            {
                Document.EnvironmentSet.OemRoverSet.ecutoff = cutOff;
            }
            Document.EnvironmentSet.OemRoverSet.IsUsingGlonass = this.chkEnableGlnOut.Checked;
            Document.EnvironmentSet.OemRoverSet.GgaNeed = this.chkRTKT.Checked;
            // Empty or non-numeric interval text keeps the stored interval, also when position
            // output is unchecked.
            int interval;
            if (int.TryParse(this.txtRTKTInterval.Text, out interval))
            {
                Document.EnvironmentSet.OemRoverSet.GgaInterval = interval;
            }
            #endregion

            // Always true; unparsable text is skipped, not reported.
            return true;
        }
    }
}
