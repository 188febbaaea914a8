/*
 * A base-station setup page that swaps among three lazily created sub-pages (location, difference,
 * data link) using toggle buttons. Each click checks one button and unchecks the other two.
 * Initialize requests one-time logs if the receiver is connected, subscribes to live positions and
 * shows the location page; incoming positions mark positionReceived and may update the undulation.
 * Whenever the parent changes, the base settings are refilled from current receiver and project
 * state. SaveData confirms the antenna, validates the pages and sends the settings to the
 * receiver. It then stores the base as a control point with the antenna height removed, saves the
 * project and requests further logs.
 */
namespace ElviTor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using QUADATIA.CommunicationLibrary;
    using QUADATIA.Data;
    using QUADATIA.UI.Controls;

    public class ctlSetBaseWizard : UserControlEx, SaveData
    {
        /// <summary>
        /// OnNewPosition copies undulation into the base settings only for positions whose type,
        /// cast to int, is at most this value.
        /// </summary>
        private const int MaxUndulationPositionType = 6;
        private ctlBaseDataLinkWizard dataLinkWizard;
        private ctlBaseDifferenceWizard differenceWizard;
        private ctlBaseLocationWizard locationWizard;
        private IContainer components;
        /// <summary>
        /// Static, so it is shared by every instance. Once SaveData has passed the antenna step,
        /// later saves skip the dialog until Release sets this back to false.
        /// </summary>
        public static bool IsConfimedAnt = false;
        /// <summary>
        /// Set by OnNewPosition and cleared at the end of Initialize. SaveData stops with a message
        /// while it is false.
        /// </summary>
        private bool positionReceived = false;
        private ImageButton btnLocation;
        private ImageButton btnDifference;
        private ImageButton btnDataLink;
        private PanelEx panelButtons;

        public ctlSetBaseWizard()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Creates the page on first use and reuses it afterwards, so a page keeps its state when
        /// the user switches away and back; the two getters below work the same way.
        /// </summary>
        private ctlBaseLocationWizard GetLocationWizard()
        {
            if (this.locationWizard == null)
            {
                this.locationWizard = new ctlBaseLocationWizard();
            }
            return this.locationWizard;
        }

        private ctlBaseDifferenceWizard GetDifferenceWizard()
        {
            if (this.differenceWizard == null)
            {
                this.differenceWizard = new ctlBaseDifferenceWizard();
            }
            return this.differenceWizard;
        }

        private ctlBaseDataLinkWizard GetDataLinkWizard()
        {
            if (this.dataLinkWizard == null)
            {
                this.dataLinkWizard = new ctlBaseDataLinkWizard();
            }
            return this.dataLinkWizard;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ctlSetBaseWizard));
            this.panelButtons = new PanelEx(this.components);
            this.btnDifference = new ImageButton();
            this.btnDataLink = new ImageButton();
            this.btnLocation = new ImageButton();
            this.panelButtons.SuspendLayout();
            base.SuspendLayout();
            this.panelButtons.BoardColor = Color.Black;
            this.panelButtons.BoardLine = true;
            this.panelButtons.Controls.Add(this.btnDifference);
            this.panelButtons.Controls.Add(this.btnDataLink);
            this.panelButtons.Controls.Add(this.btnLocation);
            manager.ApplyResources(this.panelButtons, "panelEx_0");
            this.panelButtons.Name = "panelEx_0";
            this.btnDifference.BorderColor = Color.Black;
            this.btnDifference.BorderStyle = ImageButton.BorderStyleType.SingleBorder;
            this.btnDifference.ButtonStyle = ImageButton.ButtonStyleType.ToggleSwitch;
            this.btnDifference.ChangeCheckWhenClick = false;
            this.btnDifference.Checked = false;
            this.btnDifference.DrawFocusLine = false;
            manager.ApplyResources(this.btnDifference, "imageButton_3");
            this.btnDifference.ImageAlign = ImageButton.Align.OnButton;
            this.btnDifference.ImageDisabled = null;
            this.btnDifference.ImageEnabled = null;
            this.btnDifference.ImageSize = new Size(0, 0);
            this.btnDifference.IsCheckButton = true;
            this.btnDifference.MoveText = true;
            this.btnDifference.Name = "imageButton_3";
            this.btnDifference.PressedColorForSingleBorder = Color.LightCyan;
            this.btnDifference.Space = 2;
            this.btnDifference.TransparenceImage = false;
            this.btnDifference.Click += new EventHandler(this.OnDifferenceClick);
            this.btnDataLink.BorderColor = Color.Black;
            this.btnDataLink.BorderStyle = ImageButton.BorderStyleType.SingleBorder;
            this.btnDataLink.ButtonStyle = ImageButton.ButtonStyleType.ToggleSwitch;
            this.btnDataLink.ChangeCheckWhenClick = false;
            this.btnDataLink.Checked = false;
            this.btnDataLink.DrawFocusLine = false;
            manager.ApplyResources(this.btnDataLink, "imageButton_4");
            this.btnDataLink.ImageAlign = ImageButton.Align.OnButton;
            this.btnDataLink.ImageDisabled = null;
            this.btnDataLink.ImageEnabled = null;
            this.btnDataLink.ImageSize = new Size(0, 0);
            this.btnDataLink.IsCheckButton = true;
            this.btnDataLink.MoveText = true;
            this.btnDataLink.Name = "imageButton_4";
            this.btnDataLink.PressedColorForSingleBorder = Color.LightCyan;
            this.btnDataLink.Space = 2;
            this.btnDataLink.TransparenceImage = false;
            this.btnDataLink.Click += new EventHandler(this.OnDataLinkClick);
            this.btnLocation.BorderColor = Color.Black;
            this.btnLocation.BorderStyle = ImageButton.BorderStyleType.SingleBorder;
            this.btnLocation.ButtonStyle = ImageButton.ButtonStyleType.ToggleSwitch;
            this.btnLocation.ChangeCheckWhenClick = false;
            this.btnLocation.Checked = false;
            this.btnLocation.DrawFocusLine = false;
            manager.ApplyResources(this.btnLocation, "imageButton_2");
            this.btnLocation.ImageAlign = ImageButton.Align.OnButton;
            this.btnLocation.ImageDisabled = null;
            this.btnLocation.ImageEnabled = null;
            this.btnLocation.ImageSize = new Size(0, 0);
            this.btnLocation.IsCheckButton = true;
            this.btnLocation.MoveText = true;
            this.btnLocation.Name = "imageButton_2";
            this.btnLocation.PressedColorForSingleBorder = Color.LightCyan;
            this.btnLocation.Space = 2;
            this.btnLocation.TransparenceImage = false;
            this.btnLocation.Click += new EventHandler(this.OnLocationClick);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.panelButtons);
            base.Name = "ctlSetBaseWizard";
            manager.ApplyResources(this, "$this");
            this.ParentChanged += new EventHandler(this.LoadBaseSettings);
            this.panelButtons.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        protected override void Initialize()
        {
            if (Document.Gps.IsConnected)
            {
                // Sent only while connected, as one combined request of two one-shot logs through
                // MixLog.
                RequestLog[] logArray1 = new RequestLog[] { new RequestLog(LogData.GPHDT, LogType.OneTimeLog, 1, false), new RequestLog(LogData.BESTXYZ, LogType.OneTimeLog, 1, false) };
                Document.Analyzer.MixLog(logArray1);
            }
            Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(this.OnNewPosition);
            // The handler ignores its sender, so this shows the location page first and loads the
            // project's base position into it.
            this.OnLocationClick(this.btnDataLink, new EventArgs());
            // Cleared after subscribing, so any earlier position does not satisfy SaveData's
            // check.
            this.positionReceived = false;
        }

        private void OnLocationClick(object sender, EventArgs e)
        {
            // Every visit overwrites the page's blh84 with the project's base position and
            // recomputes xyh from it through BLH2XYh.
            this.GetLocationWizard().blh84 = Document.ProjectData.basePosition;
            Document.BLH2XYh(this.GetLocationWizard().blh84, ref this.GetLocationWizard().xyh);
            this.ShowWizardPage(this.GetLocationWizard());
            this.btnLocation.Checked = true;
            this.btnDifference.Checked = false;
            this.btnDataLink.Checked = false;
        }

        private void OnDataLinkClick(object sender, EventArgs e)
        {
            this.ShowWizardPage(this.GetDataLinkWizard());
            this.btnDataLink.Checked = true;
            this.btnDifference.Checked = false;
            this.btnLocation.Checked = false;
        }

        private void OnDifferenceClick(object sender, EventArgs e)
        {
            this.ShowWizardPage(this.GetDifferenceWizard());
            this.btnDifference.Checked = true;
            this.btnDataLink.Checked = false;
            this.btnLocation.Checked = false;
        }

        /// <summary>
        /// Wired to ParentChanged, so it runs each time the control gains or loses a parent. It
        /// copies radio channel, data link mode and wireless settings into the proprietary base
        /// set. It also copies base position, elevation cutoff, baud rate, output type and GLONASS
        /// flag into the OEM base set.
        /// </summary>
        private void LoadBaseSettings(object sender, EventArgs e)
        {
            GpsInformation information = new GpsInformation();
            if (Document.Gps.IsConnected)
            {
                Document.Analyzer.GetBoardInformation(ref information);
            }
            QuadatiaBaseProperty quadatiaBaseSet = Document.EnvironmentSet.QuadatiaBaseSet;
            BaseProperty oemBaseSet = Document.EnvironmentSet.OemBaseSet;
            quadatiaBaseSet.Channel = Document.GpsQuadatiaMsg.RadioChannel;
            quadatiaBaseSet.DataLinkMode = Document.GpsQuadatiaMsg.DateLink;
            // Stored as a clone, so the base set does not hold the live wireless object itself.
            quadatiaBaseSet.WirelessSetting = (WirelessSetting) Document.GpsQuadatiaWireless.Clone();
            oemBaseSet.BLH84 = Document.ProjectData.basePosition;
            oemBaseSet.ecutoff = Document.GpsMsg.GpsInformation.Data.Ecutoff;
            oemBaseSet.RefCommBaudRate = (int) Document.GpsMsg.GpsInformation.Data.DiffBaudrate;
            oemBaseSet.RefType_Out = Document.GpsMsg.GpsInformation.Data.OutType;
            // Reset here; OnNewPosition fills it in again from the next position whose type
            // qualifies.
            oemBaseSet.UndulationHeight = 0.0;
            oemBaseSet.IsUsingGlonassRef = Document.GpsMsg.GpsInformation.Data.Glonass;
        }

        /// <summary>
        /// Does nothing if the page is already shown. Otherwise it removes the first child that
        /// implements IGetViewData, leaving the button panel alone. It then colours the page and
        /// places it at y = 32 times the vertical DPI scale, for example 48 at scale 1.5.
        /// </summary>
        private void ShowWizardPage(Control page)
        {
            if (!base.Controls.Contains(page))
            {
                foreach (Control control in base.Controls)
                {
                    if (control is IGetViewData)
                    {
                        base.Controls.Remove(control);
                        // Stops after one removal, because changing the collection while a foreach
                        // walks it would break the enumeration.
                        break;
                    }
                }
                ColorSchemes.CurrentScheme.ApplyToControl(page);
                page.Visible = true;
                page.Location = new Point(0, (int) ((32.0 * Document.mainForm.yDpiScale)));
                base.Controls.Add(page);
            }
        }

        /// <summary>
        /// Checks only pages currently added as children, so a swapped-out page is not validated.
        /// With no page present the method returns true.
        /// </summary>
        private bool ValidatePages()
        {
            foreach (Control control in base.Controls)
            {
                IGetViewData page = control as IGetViewData;
                if ((page != null) && !page.GetViewData())
                {
                    return false;
                }
            }
            return true;
        }

        private void OnNewPosition(GpsPoint gpsPoint)
        {
            if ((int) gpsPoint.PositionType <= MaxUndulationPositionType)
            {
                Document.EnvironmentSet.OemBaseSet.UndulationHeight = gpsPoint.undulation;
            }
            // Set for every position, whatever its type, so any update allows SaveData to go on.
            this.positionReceived = true;
        }

        protected override void Release()
        {
            // A new delegate for the same method and target matches the one added in Initialize,
            // so the handler is removed.
            Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(this.OnNewPosition);
            IsConfimedAnt = false;
        }

        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnLocation, Keys.P, new EventHandler(this.OnLocationClick));
            base.AddKey(this.btnDataLink, Keys.D, new EventHandler(this.OnDataLinkClick));
            base.AddKey(this.btnDifference, Keys.E, new EventHandler(this.OnDifferenceClick));
        }

        public bool SaveData(ref object ob)
        {
            if (!IsConfimedAnt)
            {
                MessageBox.Show(Properties.Resources.ConfirmBaseAntenna);
                Cursor.Current = Cursors.WaitCursor;
                ctlAntennaManager control = new ctlAntennaManager {
                    Ant = Document.EnvironmentSet.AntBase
                };
                frmFrame frame = new frmFrame(control);
                Cursor.Current = Cursors.Default;
                frame.Boss = this;
                frame.ShowDialog();
            }
            // Set even if the user closed the antenna dialog without changes, so the prompt
            // appears once per session of this page.
            IsConfimedAnt = true;
            if (!this.positionReceived)
            {
                MessageBox.Show(Properties.Resources.NoPositionReceived);
                return false;
            }
            if (!this.ValidatePages())
            {
                MessageBox.Show(Properties.Resources.InvalidBaseSettings);
                return false;
            }
            // Returns false without a message when the receiver is disconnected.
            if (!Document.Gps.IsConnected)
            {
                return false;
            }
            string errorInfo = string.Empty;
            if (Document.Gps.SetBase(Document.EnvironmentSet.OemBaseSet, Document.EnvironmentSet.QuadatiaBaseSet, ref errorInfo))
            {
                ControlPoint point = null;
                foreach (ControlPoint point2 in Document.ProjectData.ListControl)
                {
                    // Finds a control point whose B and L equal the base's and whose H equals the
                    // base height minus the antenna height, using exact floating-point comparison.
                    // For example, base H 105.3 with antenna 1.8 matches a point whose H is
                    // exactly 105.3 − 1.8.
                    if (((point2.Blh.B == Document.EnvironmentSet.OemBaseSet.BLH84.B) && (point2.Blh.L == Document.EnvironmentSet.OemBaseSet.BLH84.L)) && (point2.Blh.H == (Document.EnvironmentSet.OemBaseSet.BLH84.H - Document.EnvironmentSet.AntBase.AntH)))
                    {
                        point = point2;
                        break;
                    }
                }
                if (point == null)
                {
                    // No match, so a new point is added both to the in-memory list and to the
                    // control point file.
                    ControlPoint point3 = new ControlPoint {
                        Blh = Document.EnvironmentSet.OemBaseSet.BLH84
                    };
                    point3.Blh.H -= Document.EnvironmentSet.AntBase.AntH;
                    Document.BLH2XYh(point3.Blh, ref point3.Xyh);
                    point3.PointName = Document.ProjectData.baseName;
                    point3.TrueType = 0;
                    Document.ProjectData.ListControl.Add(point3);
                    Document.ProjectData.ListControl.AppendFile(point3);
                }
                else
                {
                    // A matching point is updated in place with the base name and coordinates; it
                    // is not appended to the file again.
                    point.Blh = Document.EnvironmentSet.OemBaseSet.BLH84;
                    point.Blh.H -= Document.EnvironmentSet.AntBase.AntH;
                    Document.BLH2XYh(point.Blh, ref point.Xyh);
                    point.PointName = Document.ProjectData.baseName;
                    point.TrueType = 0;
                }
                Document.ProjectData.SaveProject();
            }
            else
            {
                MessageBox.Show(Properties.Resources.SetBaseFailed, Properties.Resources.Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
            // Reached only after a successful SetBase. PJK, GPHDT and BESTXYZ are requested as
            // one-time logs and BHP as a set log.
            RequestLog[] logArray1 = new RequestLog[] { new RequestLog(LogData.PJK, LogType.OneTimeLog, 1, false), new RequestLog(LogData.GPHDT, LogType.OneTimeLog, 1, false), new RequestLog(LogData.BESTXYZ, LogType.OneTimeLog, 1, false), new RequestLog(LogData.BHP, LogType.SetLog, 1, false) };
            Document.Analyzer.MixLog(logArray1);
            Document.EnvironmentSet.isSetBase = false;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
