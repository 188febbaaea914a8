/*
 * Board information page that paints a board picture with a connection caption and fills its value
 * labels from the connected receiver's settings. On SaveData it copies receiver and data-link
 * settings into either the base or the rover settings in Document.EnvironmentSet. The page's radio
 * buttons decide which set is written, and BaseChecked lets the caller force or rule out the base
 * choice. The labels are refreshed on each background paint, so they follow the connection state
 * without separate events.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using ElviTor.Properties;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 板卡信息属性
    /// </summary>
    public partial class ctlGpsInformation : UserControlEx, SaveData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlGpsInformation()
        {
            this.InitializeComponent();
            // The source rectangle takes the size of the high-zoom board bitmap when
            // Document.ZoomOut is above 1, and the normal bitmap otherwise; the English bitmap is
            // drawn through the same rectangle.
            baseInfoRect = new Rectangle(0, 0, Document.ZoomOut > 1 ? Resources.bmpBoard_ZhUltra.Width : Resources.bmpBoard_Zh.Width, Document.ZoomOut > 1 ? Resources.bmpBoard_ZhUltra.Height : Resources.bmpBoard_Zh.Height);
            // The colour of the top-left pixel of the Chinese board bitmap becomes transparent in
            // every board drawing, so the bitmap's background does not cover the page.
            boardBmpAttr.SetColorKey(Resources.bmpBoard_Zh.GetPixel(0, 0), Resources.bmpBoard_Zh.GetPixel(0, 0));
            // Base mode is the default choice until BaseChecked(false) is called.
            this.rBtnRefMade.Checked = true;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            this.lblEID.Text = string.Concat(Resources.m_strSN, ":");
            this.lblHardWareVersion.Text = string.Concat(Resources.m_strBoardVersion, ":");
            this.lblFirmWare.Text = string.Concat(Resources.m_strVoltage, ":");
            this.lblTestTime.Text = string.Concat(Resources.m_strF, ":");
            this.lblBattary.Text = string.Concat(Resources.m_strBattery, ":");
            Document.Gps.UsingAnalyzer = true;     //使用解析器
        }

        /// <summary>
        /// OnPaintBackground
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Refreshing the labels here means every repaint shows the current connection state
            // and settings.
            SetGpsInfo(Document.EnvironmentSet.Gps, Document.EnvironmentSet.Gps.QuadatiaCmd.Setting);
            // The drawing position is worked out on the first paint, while Left is still 0:
            // centred horizontally and 5 pixels from the top. For a 300 pixel wide control and a
            // 200 pixel bitmap, Left becomes 50 and is kept for later paints.
            if (bmpBoardPoint.Left == 0)
            {
                bmpBoardPoint = new Rectangle((Width - baseInfoRect.Width) / 2, 5, baseInfoRect.Width, baseInfoRect.Height);
            }
            // Cultures whose name starts with "zh" get the Chinese bitmap, in its high-zoom
            // variant above zoom 1; all other cultures get the English one.
            if (CultureInfo.CurrentCulture.Name.StartsWith("zh"))
            {
                e.Graphics.DrawImage(Document.ZoomOut > 1 ? Resources.bmpBoard_ZhUltra : Resources.bmpBoard_Zh, bmpBoardPoint, 0, 0, baseInfoRect.Width, baseInfoRect.Height, GraphicsUnit.Pixel, boardBmpAttr);
            }
            else
            {
                e.Graphics.DrawImage(Resources.bmpBoard_English, bmpBoardPoint, 0, 0, baseInfoRect.Width, baseInfoRect.Height, GraphicsUnit.Pixel, boardBmpAttr);
            }
            Font font = new Font(Font.Name, 9.0f, FontStyle.Bold);
            string baseName = string.Empty;
            // Any status other than the three below leaves the caption empty; when paused, the
            // caption is the receiver's Id from its settings.
            switch (Document.Gps.Status)
            {
                case QuadatiaGps.ConnectStatus.Connected:
                    baseName = Resources.m_strConnected;
                    break;
                case QuadatiaGps.ConnectStatus.Paused:
                    baseName = Document.Gps.QuadatiaCmd.Setting.Id;
                    break;
                case QuadatiaGps.ConnectStatus.Disconnect:
                    baseName = Resources.BoardIdle;
                    break;
            }
            SolidBrush brush = new SolidBrush(Color.Blue);
            SizeF size = e.Graphics.MeasureString(baseName, font);
            // The caption is centred over the bitmap, and its top scales with zoom: text 60 wide
            // over a 200 wide bitmap at Left 50 starts at x = 70 + 50 = 120, and at ZoomOut 2 it
            // sits at y = 202.
            e.Graphics.DrawString(baseName, font, brush, (baseInfoRect.Width - size.Width) / 2f + bmpBoardPoint.Left, (Single)(101 * Document.ZoomOut));
            // The font and brush are created on each paint and disposed here.
            font.Dispose();
            brush.Dispose();
        }

        #region Constants and Fields
        Rectangle baseInfoRect = new Rectangle();
        Rectangle bmpBoardPoint = new Rectangle();
        ImageAttributes boardBmpAttr = new ImageAttributes();

        #endregion
        /// <summary>
        /// 注册快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="ob">object</param>
        /// <returns>true</returns>
        public bool SaveData(ref object ob)
        {
            // The radio choice is stored first, and it then decides whether the base or the rover
            // settings are written.
            Document.EnvironmentSet.isSetBase = this.rBtnRefMade.Checked;
            if (Document.EnvironmentSet.isSetBase)
            {
                GpsInformation gpsInformation = new GpsInformation();
                if (Document.Gps.IsConnected) { Document.Analyzer.GetBoardInformation(ref gpsInformation); }
                QuadatiaBaseProperty refQuadatiaBaseSet = Document.EnvironmentSet.QuadatiaBaseSet;
                BaseProperty refOemBaseSet = Document.EnvironmentSet.OemBaseSet;
                // Radio channel, link mode and wireless settings come from the current Quadatia
                // message; the wireless entry holds the object returned by Clone, not
                // Document.GpsQuadatiaWireless itself.
                refQuadatiaBaseSet.Channel = Document.GpsQuadatiaMsg.RadioChannel;
                refQuadatiaBaseSet.DataLinkMode = Document.GpsQuadatiaMsg.DateLink;
                refQuadatiaBaseSet.WirelessSetting = (WirelessSetting)Document.GpsQuadatiaWireless.Clone();
                refOemBaseSet.BLH84 = Document.ProjectData.basePosition;
                refOemBaseSet.ecutoff = Document.GpsMsg.GpsInformation.Data.Ecutoff;
                refOemBaseSet.RefCommBaudRate = (int)Document.GpsMsg.GpsInformation.Data.DiffBaudrate;
                refOemBaseSet.RefType_Out = Document.GpsMsg.GpsInformation.Data.OutType;
                // Undulation height is reset to zero on each save in base mode.
                refOemBaseSet.UndulationHeight = 0.0D;
                refOemBaseSet.IsUsingGlonassRef = Document.GpsMsg.GpsInformation.Data.Glonass;
            }
            else
            {
                GpsInformation gpsInformation = new GpsInformation();
                if (Document.Gps.IsConnected) { Document.Analyzer.GetBoardInformation(ref gpsInformation); }
                QuadatiaRoverProperty refQuadatiaRoverSet = Document.EnvironmentSet.QuadatiaRoverSet;
                RoverProperty refOemRoverSet = Document.EnvironmentSet.OemRoverSet;
                refQuadatiaRoverSet.Channel = Document.GpsQuadatiaMsg.RadioChannel;
                refQuadatiaRoverSet.DataLinkMode = Document.GpsQuadatiaMsg.DateLink;
                refQuadatiaRoverSet.WirelessSetting = (WirelessSetting)Document.GpsQuadatiaWireless.Clone();
                // In rover mode only the cutoff is copied from board data; the rover's GLONASS and
                // position output settings are left as they are.
                refOemRoverSet.ecutoff = Document.GpsMsg.GpsInformation.Data.Ecutoff;
                // The rover's reference format is taken from the NovAtel board's input type only
                // when the analyzer is the NovAtel one; otherwise it stays unchanged.
                if (Document.Analyzer is ProtocolNovatel)
                {
                    refOemRoverSet.RefType_Out = (Document.GpsMsg as NovAtelData).OemInfo.Data.InType;
                }
            }
            return true;
        }

        private void SetGpsInfo(QuadatiaGps gps, QuadatiaGpsSetting setting)
        {
            // With no receiver, the labels keep whatever they last showed; a disconnected receiver
            // clears the five value labels.
            if (gps == null) { return; }
            if (!gps.IsConnected)
            {
                lblUse.Text = lblVector.Text = lblTerms.Text = lblInitializeTime.Text = lblFirmware.Text = string.Empty;
                return;
            }
            // "F02" formats with two decimals, so 1.5 shows as "1.50".
            lblUse.Text = setting.FirmwareVersion.ToString("F02");
            lblVector.Text = setting.RegistedDate.ToString("G");
            // Shows the voltage reading followed by the value in brackets: readings 80 and 4100
            // give "80[4100 MV]".
            lblTerms.Text = setting.VoltagePresent + "[" + setting.VoltageValue + " MV]";
            // A work mode not listed below leaves the previous mode text in place.
            switch (setting.WorkMode)
            {
                case WorkMode.Base:
                    lblInitializeTime.Text = Resources.BoardBaseMode;
                    break;
                case WorkMode.Rover:
                    lblInitializeTime.Text = Resources.BoardRoverMode;
                    break;
                case WorkMode.PhoneRtk:
                    lblInitializeTime.Text = Resources.BoardPhoneRtk;
                    break;
            }

            this.lblFirmware.Text = Document.GpsMsg.GpsInformation.Data.Firmware;
        }

        /// <summary>
        /// BaseChecked
        /// </summary>
        /// <param name="flag">true or false</param>
        public void BaseChecked(bool flag)
        {
            // true selects base mode but does not re-enable the base button if an earlier false
            // call disabled it; false disables base mode and selects the other button, so SaveData
            // then writes the rover settings.
            if (flag) { this.rBtnRefMade.Checked = true; return; }
            this.rBtnRefMade.Enabled = false;
            this.rbtnSelect.Checked = true;
        }
    }
}
