/*
 * Shows a GPS receiver's state on a panel: a logo, a status line in blue, value labels for
 * firmware, registration date, power, work mode and version, and buttons for registration, power
 * off, base and rover. Initialize fills the fixed captions, and every background paint calls
 * RefreshConnectedState, which either fills the value labels from the receiver's settings or
 * clears them and disables buttons. The base and rover clicks only raise EsetBase and EsetRover,
 * so subscribers do the mode change. Power off is passed to the parent's CallBack. Registration
 * sends the entered code either over the Bluetooth serial link or through the receiver's command
 * object, then refreshes the labels.
 */
using System;
using System.Text;
using QUADATIA.UI.Controls;
using System.Windows.Forms;
using System.Drawing;
using QUADATIA.UI;
using System.Drawing.Imaging;
using QUADATIA.CommunicationLibrary;
using System.Text.RegularExpressions;

namespace ElviTor
{
    /// <summary>
    /// 定位仪信息
    /// </summary>
    public partial class ctl_gps_Information : UserControlEx
    {
        public delegate void gpsSetBase(object gps, EventArgs e);
        public delegate void gpsSetRover(object gps, EventArgs e);
        /// <summary>
        /// Raised by the base and rover clicks with menuBase or menuRover as the sender, not the
        /// button, so handlers can share code with menu items.
        /// </summary>
        public event gpsSetBase EsetBase;
        public event gpsSetRover EsetRover;
        /// <summary>
        /// Exposes the base and rover buttons so outside code can change them directly.
        /// </summary>
        public ImageButton Setbase => btn_Base;
        public ImageButton Setrover => btn_Rover;

        /// <summary>
        /// Holds only the logo's size: the source rectangle drawn from the image. _rectRogo is the
        /// target rectangle on the control.
        /// </summary>
        private Rectangle _rectLogo = new Rectangle(0, 0, 0, 0);
        private Rectangle _rectRogo = new Rectangle(0, 0, 0, 0);
        private ImageAttributes _imgAttributes = new ImageAttributes();
        public MenuItem menuBase = new MenuItem();
        public MenuItem menuRover = new MenuItem();

        /// <summary>
        /// 初始化 gps的信息面板
        /// </summary>
        public ctl_gps_Information()
        {
            InitializeComponent();
            // Chooses the larger logo when AppInfo.ViewRate is above 1; the same choice is
            // repeated in OnPaintBackground so the source rectangle matches the drawn image.
            _rectLogo = new Rectangle(0, 0,
                                                           AppInfo.ViewRate > 1 ? Properties.Resources.alc().Width : Properties.Resources.GpjWa4lc9p().Width,
                                                            AppInfo.ViewRate > 1 ? Properties.Resources.alc().Height : Properties.Resources.GpjWa4lc9p().Height);
            // Uses the smaller logo's top-left pixel as both ends of the colour key, so that one
            // colour is drawn transparent in every logo drawn with these attributes.
            _imgAttributes.SetColorKey(Properties.Resources.GpjWa4lc9p().GetPixel(0, 0), Properties.Resources.GpjWa4lc9p().GetPixel(0, 0));
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            lbl_Firmware.Text = Properties.Resources.umfXa3rWm0() + "：";
            lbl_Registed.Text = Properties.Resources.ang() + "：";
            lbl_Power.Text = Properties.Resources.xPetuLekHL() + "：";
            lbl_Mode.Text = Properties.Resources.A7atOtcbJc() + "：";
            lbl_Version.Text = Properties.Resources.anh() + "：";
            btn_Base.Text = Properties.Resources.i5NWNpuAd1();
            btn_Rover.Text = Properties.Resources.LBhW2IC5BB();

            // Enables base and rover when the receiver is connected or in demo mode;
            // RefreshConnectedState later sets them again on each paint.
            if (Document.EnvironmentSet.Gps.IsConnected
                || Document.EnvironmentSet.Gps.IsDemo)
            {
                btn_Base.Enabled = btn_Rover.Enabled = true;
            }

            Document.Gps.UsingAnalyzer = true;
        }

        /// <summary>
        /// 绘制背景
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Runs on every background repaint, so the labels and buttons follow the receiver's
            // state whenever the control is redrawn.
            RefreshConnectedState(Document.EnvironmentSet.Gps, Document.EnvironmentSet.Gps.QuadatiaCmd.Setting);

            // The target rectangle needs this.Width, so it is built on the first paint rather than
            // in the constructor. Example: width 240 and logo width 100 give left 70, top 5.
            if (_rectRogo.Left == 0)
            {
                _rectRogo = new Rectangle(
                        (this.Width - _rectLogo.Width) / 2,
                        5,
                        _rectLogo.Width,
                        _rectLogo.Height);
            }
            // Cultures whose name starts with "zh" get the ViewRate-dependent logo; others get one
            // image, clipped to the same source rectangle.
            if (System.Globalization.CultureInfo.CurrentCulture.Name.StartsWith("zh"))
            {
                e.Graphics.DrawImage(AppInfo.ViewRate > 1 ? Properties.Resources.alc() : Properties.Resources.GpjWa4lc9p(), _rectRogo, 0, 0, _rectLogo.Width, _rectLogo.Height, GraphicsUnit.Pixel, _imgAttributes);
            }
            else
            {
                e.Graphics.DrawImage(Properties.Resources.sJDWHaMatB(), _rectRogo, 0, 0, _rectLogo.Width, _rectLogo.Height, GraphicsUnit.Pixel, _imgAttributes);
            }

            Font drawFont = new Font(this.Font.Name, 9, FontStyle.Bold);
            string str = string.Empty;
            // Any other status leaves str empty, so no status text shows.
            switch (Document.Gps.Status)
            {
                case QuadatiaGps.ConnectStatus.CorrectId:
                    str = Properties.Resources.anf();
                    break;
                case QuadatiaGps.ConnectStatus.Connected:
                    str = Document.Gps.QuadatiaCmd.Setting.Id;
                    break;
                case QuadatiaGps.ConnectStatus.DisConnected:
                    str = Properties.Resources.V1EXELdY4D();
                    break;
            }
            SolidBrush solidBrush = new SolidBrush(Color.Blue);
            SizeF sf = e.Graphics.MeasureString(str, drawFont);
            // Centres the text under the logo and scales its top with ViewRate: width 100 text 60
            // and left 70 give x 90; ViewRate 1.5 gives y 151.
            e.Graphics.DrawString(str, drawFont, solidBrush,
                (_rectLogo.Width - sf.Width) / 2 + _rectRogo.Left,
                (int)(101 * AppInfo.ViewRate));
            drawFont.Dispose();
            solidBrush.Dispose();
        }

        /// <summary>
        /// 关闭接收机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmdClose_Click(object sender, System.EventArgs e)
        {
            // Power off is done only by a parent that implements ICallBackParent; otherwise just
            // the button text is refreshed.
            ICallBackParent p = this.Parent as ICallBackParent;
            if (p != null)
            {
                p.CallBack();
            }
            RefreshPowerMode_Text();
        }

        /// <summary>
        /// 设置为base模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmdBase_Click(object sender, System.EventArgs e)
        {
            EsetBase(menuBase, e);
        }

        /// <summary>
        /// 设置为rover模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmdRover_Click(object sender, System.EventArgs e)
        {
            EsetRover(menuRover, e);
        }

        /// <summary>
        /// 定位仪通信配对码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmdEditId_Click(object sender, System.EventArgs e)
        {
            MyInputBox.CaptionText = Properties.Resources.gDstYosAJ8();
            MyInputBox.InputType = InputType.IdentityCard;
            MyInputBox.IsShowPanelNumeric = true;
            MyInputBox.Boss = this;
            if (MyInputBox.ShowDialog() == DialogResult.OK)
            {
                if (Document.Gps.CommunicationBy == GpsCfg.CommType.Bluetooth)
                {
                    // A 21-character entry that matches eight digits, a dash, seven digits, a dash
                    // and more digits has its groups rearranged; an entry that does not match
                    // stays as typed.
                    if (MyInputBox.InputText.Length == 21)
                    {
                        string s = @"(\d{2})(\d{2})(\d{4})-(\d{2})(\d{3})(\d{2})-(\d*)";
                        MyInputBox.InputText = Regex.Replace(MyInputBox.InputText, s, @"$1-$2$5-$3-$615$7");
                    }
                    // The code must then have exactly seven dash-separated parts, or the message
                    // is shown and nothing is sent.
                    if (MyInputBox.InputText.Split("-".ToCharArray()).Length != 7)
                    {
                        MessageBox.Show(Properties.Resources.alw());
                        return;
                    }
                    Byte[] btInputStr = System.Text.Encoding.ASCII.GetBytes(MyInputBox.InputText);
                    BTSerial.Register(btInputStr);
                    int y = 0, m = 0, d = 0;
                    // Reads back the registration date parts; out-of-range values are replaced, so
                    // 0, 0, 0 becomes 1980-01-01.
                    BTSerial.CheckRegisterStatus(ref y, ref m, ref d);
                    if (y == 0)
                    {
                        y = 1980;
                    }
                    if (m < 1 || m > 12)
                    {
                        m = 1;
                    }
                    if (d < 1 || d > 31)
                    {
                        d = 1;
                    }
                    Document.GpsQuadatiaMsg.RegistedDate = new DateTime(y, m, d);
                    RefreshConnectedState(Document.EnvironmentSet.Gps, Document.EnvironmentSet.Gps.QuadatiaCmd.Setting);
                    Document.EnvironmentSet.Gps.UsingAnalyzer = true;
                    Document.Analyzer.LogDateTime(LogType.Rinex, 1);
                    return;
                }
                // Other links write the code, then read the end day back to confirm; each of the
                // two failures shows its own message.
                if (Document.EnvironmentSet.Gps.QuadatiaCmd.SetEndDay(MyInputBox.InputText))
                {
                    if (Document.EnvironmentSet.Gps.QuadatiaCmd.GetEndDay())
                    {
                        string t = string.Format("{0}：{1}", Properties.Resources.d19iH8F4Fn(), Document.EnvironmentSet.Gps.QuadatiaCmd.Setting.RegistedDate.ToShortDateString());
                        MessageBox.Show(t);
                        RefreshConnectedState(Document.EnvironmentSet.Gps, Document.EnvironmentSet.Gps.QuadatiaCmd.Setting);
                        Document.EnvironmentSet.Gps.UsingAnalyzer = true;
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.aesif6qCsC());
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.alx());
                }
            }
        }

        private void RefreshConnectedState(QuadatiaGps gps, QuadatiaGpsSetting set)
        {
            // With no receiver object, nothing on the panel is changed.
            if (gps == null) return;

            RefreshPowerMode_Text();

            if (!gps.IsConnected)
            {
                // Disconnected: all value labels are cleared and registration is disabled; base
                // and rover stay enabled only in demo mode, with their default captions.
                lbl_FirmwareValue.Text =
                    lbl_DateValue.Text =
                        lbl_PowerValue.Text =
                            lbl_ModeValue.Text =
                                lbl_VersionValue.Text = string.Empty;
                btn_Register.Enabled = false;
                btn_Base.Enabled = btn_Rover.Enabled = false;
                if (Document.EnvironmentSet.Gps.IsDemo)
                {
                    btn_Base.Enabled = btn_Rover.Enabled = true;
                }
                btn_Base.Text = Properties.Resources.i5NWNpuAd1();
                btn_Rover.Text = Properties.Resources.LBhW2IC5BB();
                return;
            }
            // Pads to four integer digits with at most one decimal, e.g. 12.5 becomes "0012.5" and
            // 3 becomes "0003".
            lbl_FirmwareValue.Text = set.FirmwareVersion.ToString("0000.#");
            lbl_DateValue.Text = set.RegistedDate.ToString("yyyy-MM-dd");
            // Shows the percentage then the raw value in parentheses, e.g. 80 and V give "80%(V)".
            lbl_PowerValue.Text = set.VoltagePresent.ToString() + "%(" + set.VoltageValue.ToString() + ")";
            // Base and Rover relabel both buttons to mark the active mode; MovingBase only sets
            // the mode label and leaves the button texts as they were.
            switch (set.WorkMode)
            {
                case WorkMode.Base:
                    lbl_ModeValue.Text = Properties.Resources.U4ntaN33bM();
                    btn_Base.Text = Properties.Resources.alb();
                    btn_Rover.Text = Properties.Resources.LBhW2IC5BB();
                    break;
                case WorkMode.Rover:
                    lbl_ModeValue.Text = Properties.Resources.r2huFiIni4();
                    btn_Rover.Text = Properties.Resources.iXaWESk3U6();
                    btn_Base.Text = Properties.Resources.i5NWNpuAd1();
                    break;
                case WorkMode.MovingBase:
                    lbl_ModeValue.Text = Properties.Resources.a5IuWtqr2s();
                    break;
            }
            lbl_VersionValue.Text = Document.GpsMsg.GpsInformation.Data.Firmware;

            bool isBT = Document.Gps.CommunicationBy == GpsCfg.CommType.Bluetooth;
            // Registration is enabled when the receiver supports the command set; otherwise only
            // when the link is Bluetooth.
            btn_Register.Enabled = ProtocolQuadatiaGps.SupportQuadatiaCommand ? true : isBT;
            btn_Base.Enabled = btn_Rover.Enabled = true;
        }

        /// <summary>
        /// 刷新关机图片状态
        /// </summary>
        private void RefreshPowerMode_Text()
        {
            // The power button's caption depends only on whether the receiver is connected.
            if (Document.Gps.IsConnected)
            {
                btn_PowerOff.Text = Properties.Resources.bVFWnrsONl();
            }
            else
            {
                btn_PowerOff.Text = Properties.Resources.ydEW0TsaMM();
            }
        }
    }
}
