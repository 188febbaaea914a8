/*
 * Runs the GPS receiver panel: a borderless dialog with a page area chosen from a popup menu, plus
 * indicators for solution type, satellites, PDOP and battery levels. A single shared instance is
 * created by MyShowDialog. Initialize subscribes it to position data and power events, and
 * Release, CloseForm and the connect paths remove those subscriptions again. Menu clicks go
 * through SetControl, which picks or builds a page and hands it to DisplayControl; butMenu.Text
 * records which page is showing. Connecting and disconnecting swap Document.EnvironmentSet.Gps and
 * re-attach the position and time handlers around the new receiver's Open call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ElviTor.Properties;
using QUADATIA.CommunicationLibrary;
using QUADATIA.CoordLib;
using QUADATIA.StaticMethod;
using QUADATIA.UI.Controls;
using QUADATIA.Win32;

namespace ElviTor
{
    /// <summary>
    /// Implements ICallBackParent so other code can ask this form to toggle the receiver connection
    /// through CallBack.
    /// </summary>
    public class frmGPS : FormEx, ICallBackParent
    {
        /// <summary>
        /// Used with Invoke to run the wait form's Close on the thread that owns that form.
        /// </summary>
        public delegate void DoClose();

        private PanelEx panelEx1;

        private IContainer components;

        private ContextMenu contextStartUp;

        private MenuItem menuNavigation;

        private MenuItem menuStatus;

        private MenuItem menuBaseInfo;

        /// <summary>
        /// The shared instance. MyShowDialog creates it the first time and reuses it on later
        /// calls.
        /// </summary>
        private static frmGPS pInstance;

        private QUADATIAButton butStart;

        private MenuItem menuBaseSet;

        private QUADATIAButton butMenu;

        private MenuItem menuRoverSet;

        private MenuItem menuOpenport;

        private MenuItem menuReportpo;

        private MenuItem menuPairbtoption;

        private MenuItem menuInformation;

        private ctlSatInViewIndicator satInframe;

        private ctlSolutionTypeIndicator ctlSoluTypeIndicator;

        private ctlPPCBatteryStatusIndicator ctlppcBatteryStatus;

        private ctlReceiverBatteryStatusIndicator ctlReceiverPower;

        private MenuItem menuRadiacUpdate;

        private MenuItem menuBaseInformation;

        private MenuItem menuRoverntenna;

        private MenuItem menuBaseSingleStatic;

        private MenuItem menuAutomaticSetup;

        private MenuItem menuSetupBaseStation;

        private MenuItem menuSetupStaticStation;

        private MenuItem menuBaseStatic;

        private MenuItem menuFirmwareUpgrade;

        private MenuItem menuConsole;

        /// <summary>
        /// Counts indicator refreshes modulo 120 so the receiver voltage is requested on one
        /// refresh in 120.
        /// </summary>
        private int voltageCounter;

        /// <summary>
        /// Page controls below start as null. SetControl creates each one the first time its menu
        /// item is chosen and reuses it after that.
        /// </summary>
        private ctl_gps_BaseInfo baseInfoControl;

        private ctl_gps_Console consoleControl;

        private ctl_gps_Navigation navigationControl;

        private ctlAntennaManager antennaControl;

        private ctlSetRemoteBase remoteBaseControl;

        private ctlGpsStatus statusControl;

        private ctlSetAutomatic automaticControl;

        private ctlSetStatic setStaticControl;

        private ctlStaticMode staticModeControl;

        private ctlModuleInfo moduleInfoControl;

        /// <summary>
        /// The default page, created with the form; Initialize links it to the base and rover menu
        /// items.
        /// </summary>
        private ctl_gps_Information gpsInformation = new ctl_gps_Information();

        /// <summary>
        /// Disposes the designer container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources. The order of the MenuItems.Add calls sets the order of
        /// the popup menu, and most items route their Click to SetControl, which tells them apart
        /// by sender.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGPS));
            menuInformation = new System.Windows.Forms.MenuItem();
            panelEx1 = new QUADATIA.UI.Controls.PanelEx(components);
            ctlReceiverPower = new QUADATIA.UI.Controls.ctlReceiverBatteryStatusIndicator();
            satInframe = new QUADATIA.UI.Controls.ctlSatInViewIndicator();
            ctlSoluTypeIndicator = new QUADATIA.UI.Controls.ctlSolutionTypeIndicator();
            ctlppcBatteryStatus = new QUADATIA.UI.Controls.ctlPPCBatteryStatusIndicator();
            butStart = new QUADATIA.UI.Controls.QUADATIAButton(components);
            butMenu = new QUADATIA.UI.Controls.QUADATIAButton(components);
            contextStartUp = new System.Windows.Forms.ContextMenu();
            menuReportpo = new System.Windows.Forms.MenuItem();
            menuOpenport = new System.Windows.Forms.MenuItem();
            menuPairbtoption = new System.Windows.Forms.MenuItem();
            menuSetupBaseStation = new System.Windows.Forms.MenuItem();
            menuNavigation = new System.Windows.Forms.MenuItem();
            menuStatus = new System.Windows.Forms.MenuItem();
            menuBaseInfo = new System.Windows.Forms.MenuItem();
            menuBaseInformation = new System.Windows.Forms.MenuItem();
            menuRoverntenna = new System.Windows.Forms.MenuItem();
            menuBaseSet = new System.Windows.Forms.MenuItem();
            menuRoverSet = new System.Windows.Forms.MenuItem();
            menuBaseSingleStatic = new System.Windows.Forms.MenuItem();
            menuAutomaticSetup = new System.Windows.Forms.MenuItem();
            menuBaseStatic = new System.Windows.Forms.MenuItem();
            menuSetupStaticStation = new System.Windows.Forms.MenuItem();
            menuRadiacUpdate = new System.Windows.Forms.MenuItem();
            menuFirmwareUpgrade = new System.Windows.Forms.MenuItem();
            menuConsole = new System.Windows.Forms.MenuItem();
            panelEx1.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(menuInformation, "menuInformation");
            menuInformation.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(panelEx1, "panelEx1");
            panelEx1.BoardColor = System.Drawing.Color.Black;
            panelEx1.BoardLine = true;
            panelEx1.Controls.Add(ctlReceiverPower);
            panelEx1.Controls.Add(satInframe);
            panelEx1.Controls.Add(ctlSoluTypeIndicator);
            panelEx1.Controls.Add(ctlppcBatteryStatus);
            panelEx1.Controls.Add(butStart);
            panelEx1.Controls.Add(butMenu);
            panelEx1.Name = "panelEx1";
            panelEx1.Tag = "";
            resources.ApplyResources(ctlReceiverPower, "ctlReceiverPower");
            ctlReceiverPower.Name = "ctlReceiverPower";
            ctlReceiverPower.Voltage = 0;
            resources.ApplyResources(satInframe, "satInframe");
            satInframe.Name = "satInframe";
            satInframe.PDOP = 0.0;
            satInframe.SatInCommon = 0;
            satInframe.SatInView = 0;
            satInframe.Click += new System.EventHandler(satInframe_click);
            resources.ApplyResources(ctlSoluTypeIndicator, "ctlSoluTypeIndicator");
            ctlSoluTypeIndicator.DifferentialAge = 0f;
            ctlSoluTypeIndicator.Name = "ctlSoluTypeIndicator";
            ctlSoluTypeIndicator.SolutionTypeLevel = 7;
            ctlSoluTypeIndicator.Click += new System.EventHandler(ctlSoluTypeIndicator_click);
            resources.ApplyResources(ctlppcBatteryStatus, "ctlppcBatteryStatus");
            ctlppcBatteryStatus.Name = "ctlppcBatteryStatus";
            ctlppcBatteryStatus.Voltage = 0;
            resources.ApplyResources(butStart, "butStart");
            butStart.AsSwitch = false;
            butStart.ButtonBackground = (System.Drawing.Image)resources.GetObject("butStart.");
            butStart.ButtonBorder = true;
            butStart.ButtonBorderColor = System.Drawing.Color.Black;
            butStart.ButtonBorderPressedColor = System.Drawing.Color.DimGray;
            butStart.ButtonBorderWidth = 1;
            butStart.ButtonPressedColor = System.Drawing.Color.LightBlue;
            butStart.ButtonTransparanceBackground = true;
            butStart.Checked = false;
            butStart.DialogResult = System.Windows.Forms.DialogResult.None;
            butStart.FlatApperance = false;
            butStart.ForeColor = System.Drawing.Color.White;
            butStart.Name = "butStart";
            butStart.Tag = "jxbutton";
            butStart.Click += new System.EventHandler(butStart_Click);
            resources.ApplyResources(butMenu, "butMenu");
            butMenu.AsSwitch = false;
            butMenu.ButtonBackground = (System.Drawing.Image)resources.GetObject("butMenu.");
            butMenu.ButtonBorder = true;
            butMenu.ButtonBorderColor = System.Drawing.Color.Black;
            butMenu.ButtonBorderPressedColor = System.Drawing.Color.DimGray;
            butMenu.ButtonBorderWidth = 1;
            butMenu.ButtonPressedColor = System.Drawing.Color.LightBlue;
            butMenu.ButtonTransparanceBackground = false;
            butMenu.Checked = false;
            butMenu.DialogResult = System.Windows.Forms.DialogResult.None;
            butMenu.FlatApperance = false;
            butMenu.ForeColor = System.Drawing.Color.Black;
            butMenu.Name = "butMenu";
            butMenu.Tag = "GPSbutton";
            butMenu.Click += new System.EventHandler(butMenu_Click);
            contextStartUp.MenuItems.Add(menuReportpo);
            contextStartUp.MenuItems.Add(menuOpenport);
            contextStartUp.MenuItems.Add(menuPairbtoption);
            contextStartUp.MenuItems.Add(menuSetupBaseStation);
            contextStartUp.MenuItems.Add(menuNavigation);
            contextStartUp.MenuItems.Add(menuStatus);
            contextStartUp.MenuItems.Add(menuBaseInfo);
            contextStartUp.MenuItems.Add(menuBaseInformation);
            contextStartUp.MenuItems.Add(menuRoverntenna);
            contextStartUp.MenuItems.Add(menuBaseSet);
            contextStartUp.MenuItems.Add(menuRoverSet);
            contextStartUp.MenuItems.Add(menuBaseSingleStatic);
            contextStartUp.MenuItems.Add(menuAutomaticSetup);
            contextStartUp.MenuItems.Add(menuBaseStatic);
            contextStartUp.MenuItems.Add(menuSetupStaticStation);
            contextStartUp.MenuItems.Add(menuRadiacUpdate);
            contextStartUp.MenuItems.Add(menuInformation);
            contextStartUp.MenuItems.Add(menuFirmwareUpgrade);
            contextStartUp.MenuItems.Add(menuConsole);
            contextStartUp.Popup += new System.EventHandler(contextStartUp_Popup);
            resources.ApplyResources(menuReportpo, "menuReportpo");
            menuReportpo.Click += new System.EventHandler(menuReceiverDemo_Click);
            resources.ApplyResources(menuOpenport, "menuOpenport");
            menuOpenport.Click += new System.EventHandler(menuOpenport_Click);
            resources.ApplyResources(menuPairbtoption, "menuPairbtoption");
            menuPairbtoption.Click += new System.EventHandler(menuPairbtoption_Click);
            resources.ApplyResources(menuSetupBaseStation, "menuSetupBaseStation");
            resources.ApplyResources(menuNavigation, "menuNavigation");
            menuNavigation.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuStatus, "menuStatus");
            menuStatus.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuBaseInfo, "menuBaseInfo");
            menuBaseInfo.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuBaseInformation, "menuBaseInformation");
            resources.ApplyResources(menuRoverntenna, "menuRoverntenna");
            menuRoverntenna.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuBaseSet, "menuBaseSet");
            menuBaseSet.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuRoverSet, "menuRoverSet");
            menuRoverSet.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuBaseSingleStatic, "menuBaseSingleStatic");
            menuBaseSingleStatic.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuAutomaticSetup, "menuAutomaticSetup");
            menuAutomaticSetup.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuBaseStatic, "menuBaseStatic");
            menuBaseStatic.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuSetupStaticStation, "menuSetupStaticStation");
            menuSetupStaticStation.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuRadiacUpdate, "menuRadiacUpdate");
            resources.ApplyResources(menuFirmwareUpgrade, "menuFirmwareUpgrade");
            menuFirmwareUpgrade.Click += new System.EventHandler(SetControl);
            resources.ApplyResources(menuConsole, "menuConsole");
            menuConsole.Click += new System.EventHandler(SetControl);
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            ControlBox = false;
            Controls.Add(panelEx1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmGPS";
            panelEx1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Private, so instances come only through MyShowDialog.
        /// </summary>
        private frmGPS()
        {
            Visible = false;
            InitializeComponent();
            KeepWhenClosing = true;
        }

        /// <summary>
        /// Runs the form's setup: it wires events, fills the indicators and shows the information
        /// page before the form is used.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            gpsInformation.menuBase = menuBaseSet;
            gpsInformation.menuRover = menuRoverSet;
            gpsInformation.EsetBase += new ctl_gps_Information.gpsSetBase(SetControl);
            gpsInformation.EsetRover += new ctl_gps_Information.gpsSetRover(SetControl);
            // This subscription is removed again in Release and CloseForm. The connect paths
            // remove it and add it back around the receiver swap.
            Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(OnPositionData);
            MainForm.PowerStatusUpdated += new EventHandler(OnPowerStatusUpdated);
            // OnPositionData ignores its argument, so null just forces an indicator refresh from
            // the current document state.
            OnPositionData(null);
            SetControl(menuInformation, new EventArgs());
            // With no separate owner, the form posts message 1282 to itself. OnFilterMessage
            // closes the form when that message arrives, and Adjust keeps it off screen in the
            // meantime.
            if (Boss == this || Boss == null)
            {
                MessageFilterManager.MsgFilterMap[Handle].GetNewMessage += new Win32API.WndProc(OnFilterMessage);
                Win32API.PostMessage(Handle.ToInt32(), 1282, 0, 0);
            }
            // The item was added in InitializeComponent and is taken out of the popup here. It
            // stays a field, so the SetControl and CreateControl branches that test for it are
            // kept.
            contextStartUp.MenuItems.Remove(menuBaseStatic);
        }

        /// <summary>
        /// Returns 1 after handling message 1282 and 0 for every other message. It unsubscribes
        /// itself before closing, so a second 1282 is not handled here.
        /// </summary>
        private int OnFilterMessage(IntPtr hWnd, uint msg, uint wParam, int lParam)
        {
            if (msg == 1282)
            {
                MessageFilterManager.MsgFilterMap[Handle].GetNewMessage -= new Win32API.WndProc(OnFilterMessage);
                Close();
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Undoes the two subscriptions made in Initialize before the base class releases its own
        /// resources.
        /// </summary>
        protected override void Release()
        {
            Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(OnPositionData);
            MainForm.PowerStatusUpdated -= new EventHandler(OnPowerStatusUpdated);
            base.Release();
        }

        /// <summary>
        /// Shows the shared instance modally. A wait cursor covers the first construction, and Boss
        /// is reassigned on every call, so Initialize and Adjust see the current owner.
        /// </summary>
        public static DialogResult MyShowDialog(Form boss)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (pInstance == null)
            {
                pInstance = new frmGPS();
            }
            Cursor.Current = Cursors.Default;
            pInstance.Boss = boss;
            return pInstance.ShowDialog();
        }

        /// <summary>
        /// With no separate owner, the form is placed fully above and to the left of the screen.
        /// For example, with Width 240 and Height 320 the location is (-340, -420).
        /// </summary>
        protected override void Adjust()
        {
            if (Boss == this || Boss == null)
            {
                Location = new Point(-Width - 100, -Height - 100);
            }
            else
            {
                base.Adjust();
            }
        }

        /// <summary>
        /// Position events can arrive off the UI thread, so the refresh is marshalled with Invoke.
        /// Any exception is swallowed, for example when the window handle does not exist yet or has
        /// been destroyed.
        /// </summary>
        private void OnPositionData(GpsPoint P)
        {
            EventHandler handler = new EventHandler(UpdateIndicators);
            try
            {
                Invoke(handler);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as OnPositionData, but only the handheld battery indicator is refreshed.
        /// </summary>
        private void OnPowerStatusUpdated(object sender, EventArgs e)
        {
            EventHandler handler = new EventHandler(UpdateBattery);
            try
            {
                Invoke(handler);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts as a back or close key. If an information page is among the form's direct children
        /// the form closes; otherwise the information page is shown.
        /// </summary>
        private void butStart_Click(object sender, EventArgs e)
        {
            bool flag = false;
            foreach (Control item in Controls)
            {
                if (item is ctl_gps_Information)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                CloseForm();
            }
            else
            {
                SetControl(menuInformation, new EventArgs());
            }
        }

        /// <summary>
        /// Detaches both event handlers before Close so no Invoke targets the closing form.
        /// </summary>
        private void CloseForm()
        {
            Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(OnPositionData);
            MainForm.PowerStatusUpdated -= new EventHandler(OnPowerStatusUpdated);
            Close();
        }

        /// <summary>
        /// Toggles a connection of a fixed receiver type. When a port is open it disconnects after
        /// confirmation; otherwise it connects with a wait form shown on its own thread.
        /// </summary>
        private void menuOpenport_Click(object sender, EventArgs e)
        {
            if (Document.Comm.IsOpen)
            {
                if (!ConfirmDisconnect())
                {
                    return;
                }
                // Disconnect path: the receiver is closed, the indicators drop to their zero state
                // through OnPositionData, and the first information page found is repainted.
                Cursor.Current = Cursors.WaitCursor;
                ((Receive<ProtocolGps, GpsData>)Document.Gps).Close();
                OnPositionData(null);
                foreach (Control item in Controls)
                {
                    ctl_gps_Information information = item as ctl_gps_Information;
                    if (information != null)
                    {
                        information.Invalidate();
                        break;
                    }
                }
                Cursor.Current = Cursors.Default;
                return;
            }
            // Connecting needs the file Gngga.txt in the application folder; without it a message
            // is shown and nothing changes.
            if (!File.Exists(Document.EnvironmentSet.ApplicationPath + "Gngga.txt"))
            {
                MessageBox.Show(Resources.ROa3DG6hiF());
                return;
            }
            Form boss = this;
            // The receiver object is built from fixed enum values rather than from a user choice.
            QuadatiaGps gps = QuadatiaGpsFactory.CreateQuadatiaGps((GpsCfg.QUADATIA_Type)0, (GpsCfg.CommType)5, (GpsCfg.OEM_Type)0);
            if (gps != null)
            {
                WaitFormRunner waitRunner = new WaitFormRunner();
                // These handlers are detached before the receiver is replaced and attached again
                // after Open, so each is subscribed once when the method ends.
                Document.GpsMsg.Time.GetNewData -= new RealTimeData<DateTime>.GetNewDataHandler(Program.OnGpsTime);
                Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(Program.OnGpsPoint);
                Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(OnPositionData);
                Document.EnvironmentSet.Gps = gps;
                ((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).IsMessageMode = Document.EnvironmentSet.MessageMode;
                ((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).nMessageHandle = ((Control)Program.mainForm).Handle.ToInt32();
                ((Receive<ProtocolGps, GpsData>)Document.Gps).ConnectLastGPS = true;
                // The wait form is made on its own thread with its own message loop. The close
                // calls below use waitForm only after that thread has loaded the form.
                waitRunner.waitForm = null;
                // The wait form is started before Open so it can show while the port opens.
                new Thread(new ThreadStart(waitRunner.Run)).Start();
                ((Receive<ProtocolGps, GpsData>)Document.Gps).Open();
                // Blocks until the wait form's Load has fired, so waitForm is set and has a handle
                // before the Invoke calls below use it.
                waitRunner.ready.WaitOne();
                // If Open reports failure, an error is shown, the wait form is closed and the
                // method returns without re-attaching the handlers detached above.
                if (!((Receive<ProtocolGps, GpsData>)Document.Gps).Open())
                {
                    MessageBox.Show(Resources.N4J36Fwrcr());
                    // Closing through Invoke runs on the wait form's thread; once the form closes,
                    // Application.Run on that thread returns and the thread ends.
                    waitRunner.waitForm.Invoke(new DoClose(waitRunner.waitForm.Close));
                    return;
                }
                waitRunner.waitForm.Invoke(new DoClose(waitRunner.waitForm.Close));
                Document.Gps.TestQUADATIAGps(boss, true);
                Document.GpsMsg.Time.GetNewData += new RealTimeData<DateTime>.GetNewDataHandler(Program.OnGpsTime);
                Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(Program.OnGpsPoint);
                Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(OnPositionData);
                // On a successful connection the open-port item is disabled, the receiver ID is
                // stored and saved with the configuration, and four log requests are sent in one
                // MixLog call.
                if (Document.Gps.IsConnected)
                {
                    menuOpenport.Enabled = false;
                    Coord.ReceiverID = Document.Gps.QuadatiaCmd.Setting.Id;
                    Document.EnvironmentSet.SaveConfig();
                    Document.Analyzer.MixLog(new RequestLog[] { new RequestLog((LogData)3, (LogType)2, 1, false), new RequestLog((LogData)1, (LogType)2, 1, false), new RequestLog((LogData)4, (LogType)2, 1, false), new RequestLog((LogData)2, (LogType)1, 1, false) });
                }
                if (!butMenu.Focused)
                {
                    butMenu.Focus();
                }
            }
            // Every path that gets past the early returns ends on the information page.
            SetControl(menuInformation, e);
        }

        /// <summary>
        /// Central page switch for menu clicks. The base and rover pages are rebuilt on each visit
        /// after their settings objects are refreshed from receiver state. Other pages are cached,
        /// and an unknown sender shows a message and passes null to DisplayControl.
        /// </summary>
        private void SetControl(object sender, EventArgs e)
        {
            if (sender == menuBaseSet)
            {
                // butMenu.Text doubles as the current-page marker, so choosing base setup while
                // its page is shown does nothing.
                if (butMenu.Text == Resources.N4XWOypO86())
                {
                    return;
                }
                // Board information is fetched only while connected; the default GpsInformation
                // object is used otherwise.
                GpsInformation BoardInformation = new GpsInformation();
                if (Document.Gps.IsConnected)
                {
                    Document.Analyzer.GetBoardInformation(ref BoardInformation);
                }
                // Updates the shared base settings objects in place before the page is created.
                // The wireless setting is assigned a clone rather than the live document object.
                QuadatiaBaseProperty QUADATIABaseSet = Document.EnvironmentSet.QuadatiaBaseSet;
                BaseProperty OTWBaseSet = Document.EnvironmentSet.OemBaseSet;
                QUADATIABaseSet.Channel = Document.GpsQuadatiaMsg.RadioChannel;
                QUADATIABaseSet.DataLinkMode = Document.GpsQuadatiaMsg.DateLink;
                QUADATIABaseSet.WirelessSetting = (WirelessSetting)Document.GpsQuadatiaWireless.Clone();
                OTWBaseSet.BLH84 = Document.ProjectData.basePosition;
                OTWBaseSet.ecutoff = Document.GpsMsg.GpsInformation.Data.Ecutoff;
                OTWBaseSet.RefCommBaudRate = (int)Document.GpsMsg.GpsInformation.Data.DiffBaudrate;
                OTWBaseSet.RefType_Out = Document.GpsMsg.GpsInformation.Data.OutType;
                // Undulation height is reset to zero on every visit to this page.
                OTWBaseSet.UndulationHeight = 0.0;
                OTWBaseSet.IsUsingGlonassRef = Document.GpsMsg.GpsInformation.Data.Glonass;
                Cursor.Current = Cursors.WaitCursor;
                DisplayControl(new ctlSetBase());
                Cursor.Current = Cursors.Default;
                butMenu.Text = Resources.N4XWOypO86();
            }
            else if (sender == menuRoverSet)
            {
                // Same guard as the base branch, using the rover page's title.
                if (butMenu.Text == Resources.QTpW6TgYNY())
                {
                    return;
                }
                GpsInformation BoardInformation2 = new GpsInformation();
                if (Document.Gps.IsConnected)
                {
                    Document.Analyzer.GetBoardInformation(ref BoardInformation2);
                }
                QuadatiaRoverProperty QUADATIABaseSet2 = Document.EnvironmentSet.QuadatiaRoverSet;
                RoverProperty OTWBaseSet2 = Document.EnvironmentSet.OemRoverSet;
                QUADATIABaseSet2.Channel = Document.GpsQuadatiaMsg.RadioChannel;
                QUADATIABaseSet2.DataLinkMode = Document.GpsQuadatiaMsg.DateLink;
                QUADATIABaseSet2.WirelessSetting = (WirelessSetting)Document.GpsQuadatiaWireless.Clone();
                OTWBaseSet2.ecutoff = Document.GpsMsg.GpsInformation.Data.Ecutoff;
                // RefType_Out is updated only when the analyzer is of the type checked here;
                // otherwise it keeps its earlier value. The cast below relies on GpsMsg matching
                // that analyzer.
                if (Document.Analyzer is ProtocolNovatel)
                {
                    OTWBaseSet2.RefType_Out = (Document.GpsMsg as NovAtelData).OemInfo.Data.InType;
                }
                Cursor.Current = Cursors.WaitCursor;
                DisplayControl(new ctlSetRover());
                Cursor.Current = Cursors.Default;
                butMenu.Text = Resources.QTpW6TgYNY();
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                // Stays null if no branch matches the sender.
                Control val = null;
                if (sender == menuBaseInfo)
                {
                    if (baseInfoControl == null)
                    {
                        baseInfoControl = new ctl_gps_BaseInfo();
                    }
                    val = baseInfoControl;
                }
                else if (sender == menuStatus)
                {
                    if (statusControl == null)
                    {
                        statusControl = new ctlGpsStatus();
                    }
                    val = statusControl;
                }
                else if (sender == menuInformation)
                {
                    // The information page is not rebuilt; the instance created with the form is
                    // reused.
                    val = gpsInformation;
                }
                else if (sender == menuNavigation)
                {
                    if (navigationControl == null)
                    {
                        navigationControl = new ctl_gps_Navigation();
                    }
                    val = navigationControl;
                }
                else if (sender == menuFirmwareUpgrade)
                {
                    if (moduleInfoControl == null)
                    {
                        moduleInfoControl = new ctlModuleInfo();
                    }
                    val = moduleInfoControl;
                }
                else if (sender == menuAutomaticSetup)
                {
                    if (automaticControl == null)
                    {
                        automaticControl = new ctlSetAutomatic();
                    }
                    val = automaticControl;
                }
                else if (sender == menuBaseSingleStatic)
                {
                    if (remoteBaseControl == null)
                    {
                        remoteBaseControl = new ctlSetRemoteBase();
                    }
                    val = remoteBaseControl;
                }
                else if (sender == menuSetupStaticStation)
                {
                    if (setStaticControl == null)
                    {
                        setStaticControl = new ctlSetStatic();
                    }
                    val = setStaticControl;
                }
                else if (sender == menuBaseStatic)
                {
                    if (staticModeControl == null)
                    {
                        staticModeControl = new ctlStaticMode();
                    }
                    val = staticModeControl;
                }
                else if (sender == menuRoverntenna)
                {
                    if (antennaControl == null)
                    {
                        antennaControl = new ctlAntennaManager();
                    }
                    val = antennaControl;
                }
                else if (sender == menuConsole)
                {
                    if (consoleControl == null)
                    {
                        consoleControl = new ctl_gps_Console();
                    }
                    val = consoleControl;
                }
                else
                {
                    MessageBox.Show(Resources.DIrL2OSCxtwpSFqhVRM());
                }
                // The button caption takes the chosen item's text, which is what the base and
                // rover guards compare against.
                butMenu.Text = (sender as MenuItem).Text;
                DisplayControl(val);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the popup at the form's left edge just below the button; for a 24-pixel-high
        /// button it appears at (0, 24).
        /// </summary>
        private void butMenu_Click(object sender, EventArgs e)
        {
            contextStartUp.Show(this, new Point(0, (sender as Control).Height));
        }

        /// <summary>
        /// Connect or disconnect using the receiver chosen through Document.GetGps, without a wait
        /// form. Disconnecting also re-enables the open-port item, which the connect paths disable.
        /// </summary>
        private void menuReceiverDemo_Click(object sender, EventArgs e)
        {
            if (Document.Comm.IsOpen)
            {
                if (!ConfirmDisconnect())
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                ((Receive<ProtocolGps, GpsData>)Document.Gps).Close();
                OnPositionData(null);
                foreach (Control item in Controls)
                {
                    ctl_gps_Information information = item as ctl_gps_Information;
                    if (information != null)
                    {
                        information.Invalidate();
                        break;
                    }
                }
                menuOpenport.Enabled = true;
                Cursor.Current = Cursors.Default;
                return;
            }
            Form boss = this;
            QuadatiaGps gps = Document.GetGps(this, Document.EnvironmentSet.IsShowHpcConfig);
            if (gps != null)
            {
                Document.GpsMsg.Time.GetNewData -= new RealTimeData<DateTime>.GetNewDataHandler(Program.OnGpsTime);
                Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(Program.OnGpsPoint);
                Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(OnPositionData);
                Document.EnvironmentSet.Gps = gps;
                ((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).IsMessageMode = Document.EnvironmentSet.MessageMode;
                ((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).nMessageHandle = ((Control)Program.mainForm).Handle.ToInt32();
                ((Receive<ProtocolGps, GpsData>)Document.Gps).Open();
                Document.Gps.TestQUADATIAGps(boss, true);
                Document.GpsMsg.Time.GetNewData += new RealTimeData<DateTime>.GetNewDataHandler(Program.OnGpsTime);
                Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(Program.OnGpsPoint);
                Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(OnPositionData);
                if (Document.Gps.IsConnected)
                {
                    menuOpenport.Enabled = false;
                    Coord.ReceiverID = Document.Gps.QuadatiaCmd.Setting.Id;
                    Document.EnvironmentSet.SaveConfig();
                    Document.Analyzer.MixLog(new RequestLog[] { new RequestLog((LogData)3, (LogType)2, 1, false), new RequestLog((LogData)1, (LogType)2, 1, false), new RequestLog((LogData)4, (LogType)2, 1, false), new RequestLog((LogData)2, (LogType)1, 1, false) });
                }
                if (!butMenu.Focused)
                {
                    butMenu.Focus();
                }
            }
            SetControl(menuInformation, e);
        }

        /// <summary>
        /// Shows the satellite detail dialog owned by this form.
        /// </summary>
        private void satInframe_click(object sender, EventArgs e)
        {
            frmSatInfo.MyShowDialog(this);
        }

        /// <summary>
        /// Recomputes each item's enabled, checked and text state from the current connection
        /// status each time the popup opens.
        /// </summary>
        private void contextStartUp_Popup(object sender, EventArgs e)
        {
            QuadatiaGps gps = Document.EnvironmentSet.Gps;
            QuadatiaGpsSetting setting = gps.QuadatiaCmd.Setting;
            // These six items are enabled in every status except DisConnect; some of them are
            // narrowed further below.
            MenuItem[] array = new MenuItem[6] { menuNavigation, menuStatus, menuBaseSet, menuRoverSet, menuBaseSingleStatic, menuAutomaticSetup };
            foreach (MenuItem item in array)
            {
                item.Enabled = gps.Status != QuadatiaGps.ConnectStatus.DisConnect;
            }
            if (gps.Status == QuadatiaGps.ConnectStatus.Connect)
            {
                DataLinKMode[] obj = new DataLinKMode[2]
                {
                    (DataLinKMode)1,
                    (DataLinKMode)2
                };
                ArrayList dataLinks = new ArrayList(obj);
                // When connected, single-static base needs a data link of one of the two listed
                // modes, rover work mode and the analyzer type checked here.
                menuBaseSingleStatic.Enabled = dataLinks.Contains(setting.DateLink) && setting.WorkMode == WorkMode.Rover && ((Receive<ProtocolGps, GpsData>)gps).DataAnalyzer is ProtocolNovatel;
            }
            menuConsole.Enabled = gps.IsConnected;
            menuPairbtoption.Enabled = !gps.IsConnected;
            menuPairbtoption.Checked = gps.Status == QuadatiaGps.ConnectStatus.Demo;
            menuReportpo.Enabled = gps.Status != QuadatiaGps.ConnectStatus.Demo;
            menuReportpo.Text = gps.IsConnected ? Resources.bVFWnrsONl() : Resources.ydEW0TsaMM();
            menuPairbtoption.Text = (gps.Status == QuadatiaGps.ConnectStatus.Demo) ? Resources.riWpLEu89N() : Resources.akw();
            // This assignment comes after the demo check, so the transmission mode decides the
            // item's final enabled state for this popup.
            menuReportpo.Enabled = ((Receive<ProtocolGps, GpsData>)Document.Gps).CTS.Mode != (CommTransStatus.RunMode)2;
            menuBaseInfo.Enabled = gps.IsConnected && setting.WorkMode == WorkMode.Rover;
            menuSetupStaticStation.Enabled = gps.Status == QuadatiaGps.ConnectStatus.Connect;
            menuAutomaticSetup.Enabled = gps.IsConnected && setting.WorkMode == WorkMode.Rover;
            // Exactly one of the two work-mode items is checked: rover when the setting says
            // Rover, base otherwise.
            menuRoverSet.Checked = setting.WorkMode == WorkMode.Rover;
            menuBaseSet.Checked = !menuRoverSet.Checked;
            // Firmware upgrade is offered only while connected and while the module status mark is
            // not 255.
            if (gps.IsConnected && (int)Document.GpsQuadatiaMsg.V30CurrentModule.StatusMark != 255)
            {
                menuFirmwareUpgrade.Enabled = true;
            }
            else
            {
                menuFirmwareUpgrade.Enabled = false;
            }
        }

        /// <summary>
        /// Toggles demo mode. Ending a running demo clears the indicators and disables the base and
        /// rover buttons on the information page; starting one shows the demo page.
        /// </summary>
        private void menuPairbtoption_Click(object sender, EventArgs e)
        {
            if (Document.EnvironmentSet.Gps.IsDemo)
            {
                DemoMessage.End();
                OnPositionData(null);
                foreach (Control item in Controls)
                {
                    ctl_gps_Information information = item as ctl_gps_Information;
                    if (information != null)
                    {
                        information.Invalidate();
                        break;
                    }
                }
                gpsInformation.Setbase.Enabled = gpsInformation.Setrover.Enabled = false;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            ctl_Gps_Demo demo = new ctl_Gps_Demo();
            Cursor.Current = Cursors.Default;
            DisplayControl(demo);
            butMenu.Text = (sender as MenuItem).Text;
            // Removes up to ten OnPositionData subscriptions, so the indicators stop following
            // position data while the demo page is shown.
            for (int i = 0; i < 10; i++)
            {
                Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(OnPositionData);
            }
        }

        /// <summary>
        /// Opens a fresh navigation page in a separate frame dialog; the cached navigationControl
        /// is not used here.
        /// </summary>
        private void ctlSoluTypeIndicator_click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ctl_gps_Navigation navigation = new ctl_gps_Navigation();
            frmFrame frame = new frmFrame(navigation);
            frame.Caption = Resources.FdTWeWpVuU();
            Cursor.Current = Cursors.Default;
            frame.Boss = this;
            frame.ShowDialog();
        }

        /// <summary>
        /// If the nine-patch dialog returns OK, the form detaches its handlers and closes.
        /// </summary>
        private void NinePatch_Click(object sender, EventArgs e)
        {
            if (frmNinePatch.MyShowDialog(this, OneofNinePatch.GPS) == DialogResult.OK)
            {
                CloseForm();
            }
        }

        /// <summary>
        /// Returns true only for Yes; No is the default button, so pressing Enter keeps the
        /// connection.
        /// </summary>
        private bool ConfirmDisconnect()
        {
            bool result = false;
            DialogResult answer = MessageBox.Show(Resources.IldWbQhDV4(), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (answer == DialogResult.Yes)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Builds a fresh page for the given item and sets the button caption from resources or the
        /// item's text. It returns the shared information page rather than a new one, and null for
        /// items it does not list.
        /// </summary>
        private Control CreateControl(MenuItem item)
        {
            Control result = null;
            Cursor.Current = Cursors.WaitCursor;
            if (item == menuNavigation)
            {
                result = new ctl_gps_Navigation();
                butMenu.Text = Resources.FdTWeWpVuU();
            }
            else if (item == menuStatus)
            {
                result = new ctlGpsStatus();
                butMenu.Text = Resources.LpLWLWmNPu();
            }
            else if (item == menuBaseInfo)
            {
                result = new ctl_gps_BaseInfo();
                butMenu.Text = Resources.MuOWY0F2Zn();
            }
            else if (item == menuRoverntenna)
            {
                result = new ctlAntennaManager();
                butMenu.Text = Resources.gNOWuaoS3B();
            }
            else if (item == menuBaseSingleStatic)
            {
                result = new ctlSetRemoteBase();
                butMenu.Text = Resources.VTqWD4849O();
            }
            else if (item == menuAutomaticSetup)
            {
                result = new ctlSetAutomatic();
                butMenu.Text = Resources.TyVWlWBQbX();
            }
            else if (item == menuSetupStaticStation)
            {
                result = new ctlSetStatic();
                butMenu.Text = item.Text;
            }
            else if (item == menuBaseStatic)
            {
                result = new ctlStaticMode();
                butMenu.Text = item.Text;
            }
            else if (item == menuInformation)
            {
                result = gpsInformation;
                butMenu.Text = Resources.ZimWwnw4AC();
            }
            else if (item == menuConsole)
            {
                result = new ctl_gps_Console();
                butMenu.Text = Resources.ala();
            }
            else if (item == menuFirmwareUpgrade)
            {
                result = new ctlModuleInfo();
                butMenu.Text = Resources.UM80Emih1X();
            }
            Cursor.Current = Cursors.Default;
            return result;
        }

        /// <summary>
        /// Ends a running demo, then runs the same connect or disconnect toggle as the menu, and
        /// reports whether a receiver is connected afterwards.
        /// </summary>
        public bool CallBack()
        {
            if (Document.EnvironmentSet.Gps.IsDemo)
            {
                DemoMessage.End();
                OnPositionData(null);
            }
            menuReceiverDemo_Click(this, new EventArgs());
            return Document.Gps.IsConnected;
        }

        /// <summary>
        /// Print opens the menu, Escape goes through the nine-patch dialog, and B and C open the
        /// navigation and satellite dialogs.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(butMenu, Keys.Print, new EventHandler(butMenu_Click));
            base.AddKey(this, Keys.Escape, new EventHandler(NinePatch_Click));
            base.AddKey(ctlSoluTypeIndicator, Keys.B, new EventHandler(ctlSoluTypeIndicator_click), Resources.anz());
            base.AddKey(satInframe, Keys.C, new EventHandler(satInframe_click), Resources.C2E9L3A8h5());
        }

        /// <summary>
        /// With neither a connection nor a demo, the indicators are reset to their designer
        /// defaults: level 7 and zero counts. Otherwise they copy the latest position data.
        /// </summary>
        private void UpdateIndicators(object sender, EventArgs e)
        {
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                ctlSoluTypeIndicator.DifferentialAge = 0f;
                ctlSoluTypeIndicator.SolutionTypeLevel = 7;
                ctlSoluTypeIndicator.Refresh();
                satInframe.PDOP = 0.0;
                satInframe.SatInView = 0;
                satInframe.SatInCommon = 0;
                satInframe.Refresh();
            }
            else
            {
                ctlSoluTypeIndicator.DifferentialAge = (float)Document.GpsMsg.Position.Data.log;
                ctlSoluTypeIndicator.SolutionTypeLevel = (int)Document.GpsMsg.Position.Data.PositionType;
                ctlSoluTypeIndicator.Refresh();
                satInframe.PDOP = Document.GpsMsg.Pdop.Data;
                // Only the first entry of TrackNum is shown as the satellites-in-view count.
                satInframe.SatInView = Document.GpsMsg.Position.Data.TrackNum[0];
                satInframe.SatInCommon = Document.GpsMsg.Position.Data.SharedNum;
                satInframe.Refresh();
            }
            // The counter runs 1 to 119 and then wraps to 0, so the first voltage request goes out
            // on the 120th refresh and then on every 120th after that.
            voltageCounter++;
            voltageCounter %= 120;
            if (voltageCounter == 0)
            {
                Document.Gps.QuadatiaCmd.GetGpsVol();
            }
            // The displayed voltage is the last cached value, truncated to an integer, even on
            // refreshes that send no request.
            double voltagePresent = Document.EnvironmentSet.Gps.QuadatiaCmd.Setting.VoltagePresent;
            ctlReceiverPower.Voltage = (int)voltagePresent;
            ctlppcBatteryStatus.Voltage = (int)Document.EnvironmentSet.PPCBatteryFlag;
        }

        /// <summary>
        /// Power events update only the handheld battery indicator; the receiver voltage follows
        /// the position refresh cycle.
        /// </summary>
        private void UpdateBattery(object sender, EventArgs e)
        {
            ctlppcBatteryStatus.Voltage = (int)Document.EnvironmentSet.PPCBatteryFlag;
        }

        /// <summary>
        /// Runs the wait form on its own thread so it can keep painting while the calling thread is
        /// blocked opening the port.
        /// </summary>
        private sealed class WaitFormRunner
        {
            public frmWaitTimer waitForm;

            /// <summary>
            /// Starts unsignalled and is set once the wait form has loaded.
            /// </summary>
            public ManualResetEvent ready = new ManualResetEvent(false);

            /// <summary>
            /// Application.Run gives this thread its own message loop and returns only after the
            /// wait form closes.
            /// </summary>
            public void Run()
            {
                waitForm = new frmWaitTimer();
                waitForm.Msg = Resources.ams();
                waitForm.Load += new EventHandler(OnLoaded);
                Application.Run(waitForm);
            }

            /// <summary>
            /// Signals the waiting connect method that waitForm is ready for Invoke.
            /// </summary>
            private void OnLoaded(object sender, EventArgs e)
            {
                ready.Set();
            }
        }
    }
}
