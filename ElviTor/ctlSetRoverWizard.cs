/*
 * Provides a two-page rover setup control in which two check-style buttons swap which wizard page
 * is shown; only one page sits in Controls at a time. Whenever the parent changes, it copies the
 * receiver's current radio channel, data link, wireless and cutoff settings into the shared rover
 * settings in Document.EnvironmentSet. SaveData then asks every shown page to write its input,
 * sends both rover settings to the receiver, requests a fixed set of logs and marks setup as done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 流动站设置界面
    /// </summary>
    public class ctlSetRoverWizard : UserControlEx, SaveData
    {
        #region 控件模板
        private System.ComponentModel.IContainer components;

        private PanelEx panelEx1;
        private ImageButton buttonRefAnt;
        private ImageButton buttoSetRover;
        /// <summary>
        /// Each page is built on first use and then kept, so switching back shows the same instance
        /// rather than a new one.
        /// </summary>
        private RoverDifferenceWizard SetRoverDifferenceWizard = null;
        private RoverDataLinkWizard SetRoverDataLinkWizard = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSetRoverWizard));
            this.panelEx1 = new QUADATIA.UI.Controls.PanelEx(components);
            this.buttonRefAnt = new QUADATIA.UI.Controls.ImageButton();
            this.buttoSetRover = new QUADATIA.UI.Controls.ImageButton();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BoardColor = System.Drawing.Color.Black;
            this.panelEx1.BoardLine = true;
            this.panelEx1.Controls.Add(this.buttonRefAnt);
            this.panelEx1.Controls.Add(this.buttoSetRover);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            // 
            // buttonRefAnt
            // 
            this.buttonRefAnt.BorderColor = System.Drawing.Color.Black;
            this.buttonRefAnt.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.BOTTOM_LINE;
            this.buttonRefAnt.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.TEXT;
            this.buttonRefAnt.ChangeCheckWhenClick = false;
            this.buttonRefAnt.Checked = false;
            this.buttonRefAnt.DrawFocusLine = false;
            resources.ApplyResources(this.buttonRefAnt, "buttonRefAnt");
            this.buttonRefAnt.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.CENTER;
            this.buttonRefAnt.ImageDisabled = null;
            this.buttonRefAnt.ImageEnabled = null;
            this.buttonRefAnt.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonRefAnt.IsCheckButton = true;
            this.buttonRefAnt.MoveText = true;
            this.buttonRefAnt.Name = "buttonRefAnt";
            this.buttonRefAnt.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.buttonRefAnt.Space = 2;
            this.buttonRefAnt.TransparenceImage = false;
            this.buttonRefAnt.Click += new System.EventHandler(this.buttonRefAnt_Click);
            // 
            // buttoSetRover
            // 
            this.buttoSetRover.BorderColor = System.Drawing.Color.Black;
            this.buttoSetRover.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.BOTTOM_LINE;
            this.buttoSetRover.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.TEXT;
            this.buttoSetRover.ChangeCheckWhenClick = false;
            this.buttoSetRover.Checked = false;
            this.buttoSetRover.DrawFocusLine = false;
            resources.ApplyResources(this.buttoSetRover, "buttoSetRover");
            this.buttoSetRover.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.CENTER;
            this.buttoSetRover.ImageDisabled = null;
            this.buttoSetRover.ImageEnabled = null;
            this.buttoSetRover.ImageSize = new System.Drawing.Size(0, 0);
            this.buttoSetRover.IsCheckButton = true;
            this.buttoSetRover.MoveText = true;
            this.buttoSetRover.Name = "buttoSetRover";
            this.buttoSetRover.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.buttoSetRover.Space = 2;
            this.buttoSetRover.TransparenceImage = false;
            this.buttoSetRover.Click += new System.EventHandler(this.buttoSetRover_Click);
            // 
            // ctlSetRoverWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelEx1);
            this.Name = "ctlSetRoverWizard";
            resources.ApplyResources(this, "$this");
            this.ParentChanged += new System.EventHandler(this.ctlSetBaseWizard_ParentChanged);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        #region 按钮处理函数

        private RoverDifferenceWizard RoverDifferenceWizard()
        {
            if (this.SetRoverDifferenceWizard == null)
            {
                this.SetRoverDifferenceWizard = new RoverDifferenceWizard();
            }
            return this.SetRoverDifferenceWizard;
        }

        private RoverDataLinkWizard RoverDataLinkWizard()
        {
            if (this.SetRoverDataLinkWizard == null)
            {
                this.SetRoverDataLinkWizard = new RoverDataLinkWizard();
            }
            return this.SetRoverDataLinkWizard;
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlSetRoverWizard()
        {
            InitializeComponent();

            // Starting on the data link page ensures that a page is shown and its button checked
            // before the control is first displayed.
            this.buttoSetRover_Click(this.buttoSetRover, new EventArgs());
        }
        /// <summary>
        /// Each click handler checks its own button and unchecks the other by hand, because
        /// ChangeCheckWhenClick is off.
        /// </summary>
        private void buttonRefAnt_Click(object sender, EventArgs e)
        {
            ShowControlInPanel(this.RoverDifferenceWizard());
            this.buttoSetRover.Checked = false;
            this.buttonRefAnt.Checked = true;
        }
        private void buttoSetRover_Click(object sender, EventArgs e)
        {
            ShowControlInPanel(this.RoverDataLinkWizard());
            this.buttoSetRover.Checked = true;
            this.buttonRefAnt.Checked = false;
        }
        /// <summary>
        /// 获取当前GPS信息，并获取数据类型信息
        /// </summary>
        private void ctlSetBaseWizard_ParentChanged(object sender, EventArgs e)
        {
            // Board information is read only while the receiver is connected.
            GpsInformation gpsInfo = new GpsInformation();
            if (ElviTor.Document.Gps.IsConnected)
            {
                ElviTor.Document.Analyzer.GetBoardInformation(ref gpsInfo);
            }
            QuadatiaRoverProperty quadatiaRover = ElviTor.Document.EnvironmentSet.QuadatiaRoverSet;
            RoverProperty oemRover = ElviTor.Document.EnvironmentSet.OemRoverSet;

            // Earlier values in the rover settings are overwritten with the receiver's values
            // every time the parent changes, including when the control is removed from its
            // parent.
            quadatiaRover.Channel = ElviTor.Document.GpsQuadatiaMsg.RadioChannel;
            quadatiaRover.DataLinkMode = ElviTor.Document.GpsQuadatiaMsg.DateLink;
            quadatiaRover.WirelessSetting = (WirelessSetting)ElviTor.Document.GpsQuadatiaWireless.Clone();

            oemRover.ecutoff = ElviTor.Document.GpsMsg.GpsInformation.Data.Ecutoff;
            // The input data type is copied only when the analyzer is the NovAtel protocol, in
            // which case GpsMsg is read as NovAtelData.
            if (ElviTor.Document.Analyzer is ProtocolNovatel)
            {
                // 设置数据传输类型
                oemRover.RefType_Out = (ElviTor.Document.GpsMsg as NovAtelData).OemInfo.Data.InType;
            }
        }
        #endregion
        /// <summary>
        /// 在该界面的控件中显示指定的界面
        /// </summary>
        /// <param name="control"></param>
        private void ShowControlInPanel(Control control)
        {
            // Showing a page that is already present does nothing, so repeated clicks neither
            // re-add nor reposition it.
            if (this.Controls.Contains(control))
            {
                return;
            }
            // Only the first child that implements IGetViewData is removed, and the loop then
            // stops, which also avoids changing Controls while it is being enumerated.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is IGetViewData)
                {
                    this.Controls.Remove(ctrl);
                    break;
                }
            }
            QUADATIA.UI.Controls.ColorSchemes.CurrentScheme.ApplyToControl(control);
            control.Visible = true;
            // The page is placed 32 pixels down, scaled for the screen; with ScreenScale.Ratio 1.5
            // it sits at y = 48.
            control.Location = new System.Drawing.Point(0, (int)(32d * ScreenScale.Ratio));
            this.Controls.Add(control);
        }

        private bool GetViewData()
        {
            foreach (Control ctrl in this.Controls)
            {
                IGetViewData ctrlTemp = ctrl as IGetViewData;
                // Stops at the first child whose GetViewData returns false; with no such child the
                // result is true.
                if (ctrlTemp != null &&  ctrlTemp.GetViewData() == false)
                {
                    return false;
                }
            }
            return true;
        }
        #region SaveData 成员

        public bool SaveData(ref object ob)
        {
            // Order matters here: nothing is read from the pages while disconnected, and the rover
            // settings are sent only after the pages have reported valid input.
            if (!ElviTor.Document.Gps.IsConnected)
            {
                return false;
            }
            if (!this.GetViewData())
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.InputError);
                return false;
            }
            if (!ElviTor.Document.Gps.SetRover(ElviTor.Document.EnvironmentSet.OemRoverSet,
                ElviTor.Document.EnvironmentSet.QuadatiaRoverSet))
            {
                return false;
            }
            // IsConnected is checked again after SetRover, and the logs are requested only if the
            // link is still up.
            if (ElviTor.Document.Gps.IsConnected)
            {
                // All five log requests go to the receiver in one MixLog call; SATVIS uses 5 where
                // the others use 1.
                RequestLog[] logs = new RequestLog[5]
                {
    					new RequestLog(LogData.GPGGA,LogType.ONCHANGED,1,false),
    					new RequestLog(LogData.PBLH2,LogType.ONCHANGED,1,false),
    					new RequestLog(LogData.ALLXYZ,LogType.ONCHANGED,1,false),
    					new RequestLog(LogData.SOL,LogType.ONNEW,1,false),
                        new RequestLog(LogData.SATVIS,LogType.ONCHANGED,5,false),
                };
                ElviTor.Document.Analyzer.MixLog(logs);
            }
            // The flag is set only after SetRover succeeded, and ob is never touched.
            ElviTor.Document.EnvironmentSet.isSetBase = true;
            return true;
        }

        #endregion

        /// <summary>
        /// The D and E keys call the same handlers as clicking the two buttons.
        /// </summary>
        protected override void RegistAccelerator()
        {
            this.AddKey(this.buttoSetRover, System.Windows.Forms.Keys.D, new System.EventHandler(this.buttoSetRover_Click));
            this.AddKey(this.buttonRefAnt, System.Windows.Forms.Keys.E, new System.EventHandler(this.buttonRefAnt_Click));
        }
    }
}
