/*
 * Settings page that copies the current receiver, keyboard, startup and library-update settings
 * into its controls in Initialize, then writes them back in Release, which the designer's Dispose
 * calls only when disposing with a non-null components container. The check-frequency and CORS
 * groups are shown only for a Novatel receiver under the zh-CN culture. Release sends a receiver
 * command only if the check-frequency choice changed since Initialize.
 */
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using QUADATIA.CommunicationLibrary;

namespace ElviTor
{
    public partial class ctl_Parameter_SoftSetting : UserControlEx
    {
        /// <summary>
        /// Snapshot of the check-frequency radio state at Initialize: 0 distance, 1 time, 2
        /// anything else (speed).
        /// </summary>
        int checkfrequency;
        public ctl_Parameter_SoftSetting()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            // Hidden by default; shown only when the culture is zh-CN, the GPS is connected and
            // the analyzer is a ProtocolNovatel.
            this.gb_gjqs.Visible = this.gb_rsfs.Visible = false;
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "zh-CN" && Document.Gps.IsConnected)
            {
                ProtocolNovatel pn = Document.Analyzer as ProtocolNovatel;
                if (pn != null) this.gb_gjqs.Visible = this.gb_rsfs.Visible = true;
            }
            if (this.rb_distance.Checked) this.checkfrequency = 0;
            else if (this.rb_time.Checked) this.checkfrequency = 1;
            else this.checkfrequency = 2;
            // Each radio pair is set from one flag and its negation, so exactly one button per
            // pair is checked.
            this.CORS_close.Checked = !Document.GpsMsg.IsVerified;
            this.CORS_open.Checked = Document.GpsMsg.IsVerified;
            this.cb_isUsingVirtualKeyBoard.Checked = Document.EnvironmentSet.IsUsingVirtualKeyBoard;
            this.cb_showPPKSet.Checked = Document.EnvironmentSet.IsShowHpcConfig;
            this.cb_hidPPKSet.Checked = !Document.EnvironmentSet.IsShowHpcConfig;
            this.cb_Accelerator.Checked = AcceleratorManager.Enabled;
            this.high.Checked = Document.EnvironmentSet.SpeedForStart;
            this.low.Checked = !Document.EnvironmentSet.SpeedForStart;
            this.rb_semitism.Checked = !Document.EnvironmentSet.MessageMode;
            this.rb_stateMachine.Checked = Document.EnvironmentSet.MessageMode;
            this.cb_UpdataControlPt.Checked = Document.EnvironmentSet.IsUpdataControlPtLib;
            this.cb_UpdataStakePt.Checked = Document.EnvironmentSet.IsUpdataStakePtLib;
        }
        protected override void Release()
        {
            // 复制频率设置至接收机
            if (Document.Gps.IsConnected && this.gb_gjqs.Visible)
            {
                // A command goes out only when the choice differs from the snapshot: Initialize
                // saw time (1) and the user picks distance, so "LOG SOLUTIONCHECK DISTANCE 180" is
                // written.
                if (this.rb_distance.Checked && this.checkfrequency != 0) Document.Comm.WriteLine("LOG SOLUTIONCHECK DISTANCE 180");
                else if (this.rb_time.Checked && this.checkfrequency != 1) Document.Comm.WriteLine("LOG SOLUTIONCHECK TIME 180");
                else if (this.rb_speed.Checked && this.checkfrequency != 2) Document.Comm.WriteLine("LOG SOLUTIONCHECK SPEED 180");
            }
            // Only one button of each pair is read; its partner is the negation.
            Document.GpsMsg.IsVerified = this.CORS_open.Checked;
            Document.EnvironmentSet.IsUsingVirtualKeyBoard = this.cb_isUsingVirtualKeyBoard.Checked;
            Document.EnvironmentSet.IsShowHpcConfig = this.cb_showPPKSet.Checked;
            AcceleratorManager.Enabled = cb_Accelerator.Checked;
            Document.EnvironmentSet.SpeedForStart = this.high.Checked;
            Document.EnvironmentSet.MessageMode = this.rb_stateMachine.Checked;
            Document.EnvironmentSet.IsUpdataControlPtLib = this.cb_UpdataControlPt.Checked;
            Document.EnvironmentSet.IsUpdataStakePtLib = this.cb_UpdataStakePt.Checked;

            base.Release();
        }
    }
}
