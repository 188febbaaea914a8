/*
 * Runs the application's main menu. Nine buttons open the feature screens, either as modal dialogs
 * or as modeless sub-forms via ShowSubForm, and digit, arrow, Enter and Escape keys are bound to
 * the same handlers through RegistAccelerator. A one-second timer refreshes the project, power,
 * memory and disk read-outs, and three switch buttons choose which read-out is visible. Whenever a
 * screen closes, HandleNinePatchGoal reads the static frmNinePatch.NinePatchGoal and jumps
 * straight to the requested screen or to exit. Closing asks for confirmation unless that exit path
 * set exitRequested.
 */
namespace ElviTor
{
    using ElviTor.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using QUADATIA.UI.Controls;
    using QUADATIA.Win32;
    using QUADATIA.UI;

    /// <summary>
    /// Key bindings are dropped with UnregistMe before another form takes over and are restored by
    /// RegistAccelerator when control returns here.
    /// </summary>
    public class MainForm : FormEx
    {
        /// <summary>
        /// Only the Exit case of HandleNinePatchGoal sets this to true, and MainForm_Closing then
        /// closes without showing the confirmation dialog.
        /// </summary>
        private bool exitRequested;
        private IContainer components;
        private System.Windows.Forms.Timer timerStatus;
        private Label lblProject;
        private PanelEx panelStatus;
        private QUADATIAButton btnDisk;
        private QUADATIAButton btnMemory;
        private QUADATIAButton btnPower;
        private PanelEx panelProject;
        private Label lblMemory;
        private Label lblDisk;
        private Label lblPower;
        private Label lblVersion;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private QUADATIAButton btnExit;
        private QUADATIAButton btnCogo;
        private QUADATIAButton btnElectric;
        private QUADATIAButton btnSurvey;
        private QUADATIAButton btnSetting;
        private QUADATIAButton btnGps;
        private QUADATIAButton btnProject;
        private QUADATIAButton btnParameter;
        private Label label9;
        private QUADATIAButton btnWizard;

        /// <summary>
        /// Raised on every status refresh, right after lblPower is updated, with this form as
        /// sender and null event args.
        /// </summary>
        public static event EventHandler PowerStatusUpdated;

        /// <summary>
        /// 纵向的 DPI 缩放比例（96 DPI 为 1），子页面按它放置在标题栏之下。
        /// </summary>
        public float yDpiScale
        {
            get { return HDFunction.HDSet.ScaleY; }
        }

        /// <summary>
        /// Arrow-key navigation grid, filled in Initialize, whose SelectedControl is the button
        /// that Enter clicks.
        /// </summary>
        private DirectionControlCollection directionControls = new DirectionControlCollection();

        public MainForm()
        {
            InitializeComponent();
            // Integer division centres the form, for example a screen height of 320 and a form
            // height of 240 give Top = 40.
            base.Top = Screen.PrimaryScreen.Bounds.Top + ((Screen.PrimaryScreen.Bounds.Height - base.Height) / 2);
            base.Left = Screen.PrimaryScreen.Bounds.Left + ((Screen.PrimaryScreen.Bounds.Width - base.Width) / 2);
            KeepWhenClosing = true;
        }

        protected override void Initialize()
        {
            // Runs one refresh immediately so the labels are filled before the first timer tick.
            RefreshStatus(timerStatus, EventArgs.Empty);
            base.Icon = Resources.appIcon;
            // Each call registers a button followed by the four neighbours the
            // GoUp/GoDown/GoLeft/GoRight handlers move to; neighbours wrap, so btnProject and
            // btnExit appear as neighbours of each other.
            directionControls.Add(btnProject, btnExit, btnWizard, btnExit, btnGps);
            directionControls.Add(btnGps, btnCogo, btnSurvey, btnProject, btnSetting);
            directionControls.Add(btnSetting, btnParameter, btnElectric, btnGps, btnWizard);
            directionControls.Add(btnWizard, btnProject, btnCogo, btnSetting, btnSurvey);
            directionControls.Add(btnSurvey, btnGps, btnParameter, btnWizard, btnElectric);
            directionControls.Add(btnElectric, btnSetting, btnExit, btnSurvey, btnCogo);
            directionControls.Add(btnCogo, btnWizard, btnGps, btnElectric, btnParameter);
            directionControls.Add(btnParameter, btnSurvey, btnSetting, btnCogo, btnExit);
            directionControls.Add(btnExit, btnElectric, btnProject, btnParameter, btnProject);
            ApplyColorScheme(ColorSchemes.CurrentScheme);
            // Page 0 starts with the memory read-out visible.
            ShowStatusPage(0);
            if (CultureInfo.CurrentCulture.Name == "zh-CN")
            {
                lblVersion.Text = "版本  " + Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
            }
            else
            {
                lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
            }
            // The splash form is closed only after the menu is fully set up, and this window is
            // then brought to the foreground.
            AppHost.Current.SplashForm.Close();
            Win32API.SetForegroundWindow(base.Handle);
            // 0x100000 is 1,048,576 bytes; below that a low-disk-space message is shown once at
            // start-up.
            if (Document.EnvironmentSet.spaceAvailable < 0x100000L)
            {
                MessageBox.Show(Resources.LowDiskSpace);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Clears any bindings first so that RegistAccelerator installs this form's keys
            // afresh, before the message filter is installed and Adjust runs.
            base.UnregistMe();
            RegistAccelerator();
            base.InstallMessageFilter();
            Adjust();
        }

        private void btnProject_Click(object sender, EventArgs e)
        {
            // Once MyShowDialog returns, SubForm_Closed restores the keys and already runs
            // HandleNinePatchGoal; the second call is a no-op unless a new goal was set during
            // that chain, because each case resets the goal before dispatching.
            frmProject.MyShowDialog(this);
            SubForm_Closed(null, null);
            HandleNinePatchGoal();
        }

        private void btnGps_Click(object sender, EventArgs e)
        {
            frmGPS.MyShowDialog(this);
            SubForm_Closed(null, null);
            HandleNinePatchGoal();
        }

        private void btnSurvey_Click(object sender, EventArgs e)
        {
            frmSurvey.MyShowDialog(this);
            SubForm_Closed(null, null);
            HandleNinePatchGoal();
        }

        private void btnCogo_Click(object sender, EventArgs e)
        {
            // Modeless: the sub-form's Closed event later runs SubForm_Closed.
            ShowSubForm<frmCOGO>();
        }

        private void btnElectric_Click(object sender, EventArgs e)
        {
            ShowSubForm<frmElectric>();
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            frmSetting.MyShowDialog(this);
            SubForm_Closed(null, null);
            HandleNinePatchGoal();
        }

        private void btnParameter_Click(object sender, EventArgs e)
        {
            ShowSubForm<frmParameter>();
        }

        private void btnWizard_Click(object sender, EventArgs e)
        {
            ShowSubForm<frmFrameWizard>();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Goes through MainForm_Closing, which may cancel the close.
            base.Close();
        }

        /// <summary>
        /// Timer handler, ticking every 1000 ms. Any exception stops the update at that point:
        /// labels already written keep their new text, the rest keep their old text, and the timer
        /// keeps running.
        /// </summary>
        private void RefreshStatus(object sender, EventArgs e)
        {
            try
            {
                Document.EnvironmentSet.GetSystemInfo();
                lblProject.Text = string.Format(Resources.ProjectLabel + "{0}", Document.EnvironmentSet.ProjectName);
                lblPower.Text = ctlPPCBatteryStatusIndicator.GetPowerStatusDescription((int)Document.EnvironmentSet.PPCBatteryFlag);
                if (PowerStatusUpdated != null)
                {
                    PowerStatusUpdated(this, null);
                }
                lblMemory.Text = Resources.Available + StorageSpace(Document.EnvironmentSet.memstatus.AvailablePhysical) + " / " + Resources.Total + StorageSpace(Document.EnvironmentSet.memstatus.TotalPhysical);
                lblDisk.Text = Resources.Available + StorageSpace(Document.EnvironmentSet.spaceAvailable) + " / " + Resources.Total + StorageSpace(Document.EnvironmentSet.spaceTotal);
            }
            catch
            {
            }
        }

        public static string StorageSpace(long space)
        {
            int index = -1;
            string str;
            // Works in doubles: the text is formatted before each division by 1024, and the loop
            // stops once the divided value is no longer above 1. For example, 1536 gives
            // "1,536.00B", then 1.5 gives "1.50KB", and the loop stops at 0.0015. 1,048,576 stops
            // at "1,024.00KB" because exactly 1.0 ends the loop. Zero or negative values print in
            // bytes. N2 uses the current culture's separators.
            double num2 = space;
            do
            {
                str = num2.ToString("N2") + ((index == -1) ? "" : unitPrefixes[index].ToString()) + "B";
                num2 /= (double)0x400L;
                index++;
            }
            while (num2 > 1.0);
            return str;
        }

        /// <summary>
        /// ColorList needs at least three entries. Index 0 colours the form and its top-level
        /// labels; index 2 colours each PanelEx and its direct children; buttons inside panels get
        /// index 0 for pressed and border colour and index 2 for pressed border. Top-level menu
        /// buttons are neither PanelEx nor Label and are left unchanged.
        /// </summary>
        public void ApplyColorScheme(ColorScheme cs)
        {
            BackColor = cs.ColorList[0];
            foreach (Control control in base.Controls)
            {
                if (control is PanelEx)
                {
                    control.BackColor = cs.ColorList[2];
                    foreach (Control control2 in control.Controls)
                    {
                        control2.BackColor = cs.ColorList[2];
                        QUADATIAButton button = control2 as QUADATIAButton;
                        if (button != null)
                        {
                            button.ButtonPressedColor = button.ButtonBorderColor = cs.ColorList[0];
                            button.ButtonBorderPressedColor = cs.ColorList[2];
                        }
                    }
                }
                else if (control is Label)
                {
                    control.BackColor = cs.ColorList[0];
                }
            }
        }

        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            // When exitRequested is set by the Exit goal, the form closes with no dialog.
            if (!exitRequested)
            {
                frmCloseConfirm confirm = new frmCloseConfirm();
                base.UnregistMe();
                if (confirm.ShowDialog() == DialogResult.OK)
                {
                    // The GPS shutdown command is sent only if the user asked for it and the
                    // receiver is connected; the HPC choice is handed to AppHost as a flag.
                    if (confirm.IsShutGps && Document.EnvironmentSet.Gps.IsConnected)
                    {
                        Document.EnvironmentSet.Gps.QuadatiaCmd.Shutdown();
                    }
                    AppHost.Current.ShutDownHpc = confirm.IsShutHPC;
                }
                else
                {
                    // On cancel, the status timer is re-enabled and the keys removed by UnregistMe
                    // are registered again before the close is cancelled.
                    timerStatus.Enabled = true;
                    RegistAccelerator();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Each case clears the goal before calling the handler, because every handler ends by
        /// calling this method again; without the reset the same goal would re-open its screen
        /// endlessly. Profession maps to btnElectric, and any unknown value is simply cleared.
        /// </summary>
        private void HandleNinePatchGoal()
        {
            if (frmNinePatch.NinePatchGoal != OneofNinePatch.Nothing)
            {
                switch (frmNinePatch.NinePatchGoal)
                {
                    case OneofNinePatch.Project:
                        frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
                        btnProject_Click(this, new EventArgs());
                        break;

                    case OneofNinePatch.GPS:
                        frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
                        btnGps_Click(this, new EventArgs());
                        break;

                    case OneofNinePatch.Setting:
                        frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
                        btnSetting_Click(this, new EventArgs());
                        break;

                    case OneofNinePatch.COGO:
                        frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
                        btnCogo_Click(this, new EventArgs());
                        break;

                    case OneofNinePatch.Survey:
                        frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
                        btnSurvey_Click(this, new EventArgs());
                        break;

                    case OneofNinePatch.Profession:
                        frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
                        btnElectric_Click(this, new EventArgs());
                        break;

                    case OneofNinePatch.Parameter:
                        frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
                        btnParameter_Click(this, new EventArgs());
                        break;

                    case OneofNinePatch.Wizard:
                        frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
                        btnWizard_Click(this, new EventArgs());
                        break;

                    case OneofNinePatch.Exit:
                        frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
                        exitRequested = true;
                        btnExit_Click(this, new EventArgs());
                        break;
                    default:
                        frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
                        break;
                }
            }
        }

        /// <summary>
        /// Lets other forms drop this form's key bindings through the base UnregistMe.
        /// </summary>
        public void UnregistFormExMe()
        {
            base.UnregistMe();
        }

        /// <summary>
        /// The wait cursor covers only construction of T. Boss links the sub-form back to this
        /// form, and the Closed handler restores keys and processes any pending nine-patch goal.
        /// </summary>
        public void ShowSubForm<T>() where T : FormEx, new()
        {
            base.UnregistMe();
            Cursor.Current = Cursors.WaitCursor;
            T local = Activator.CreateInstance<T>();
            Cursor.Current = Cursors.Default;
            local.Boss = this;
            local.Closed += SubForm_Closed;
            local.Show();
            GC.Collect();
        }

        /// <summary>
        /// Also called directly with null arguments by the modal button handlers once their dialog
        /// returns.
        /// </summary>
        private void SubForm_Closed(object sender, EventArgs e)
        {
            GC.Collect();
            RegistAccelerator();
            HandleNinePatchGoal();
        }

        private void PerformSelectedClick(object sender, EventArgs e)
        {
            // Enter clicks whichever button the arrow keys last selected.
            directionControls.SelectedControl.PerformClick(sender, e);
        }

        protected override void RegistAccelerator()
        {
            base.AddKey(this, Keys.Up, new EventHandler(directionControls.GoUp), Resources.KeyUp);
            base.AddKey(this, Keys.Down, new EventHandler(directionControls.GoDown), Resources.KeyDown);
            base.AddKey(this, Keys.Left, new EventHandler(directionControls.GoLeft), Resources.KeyLeft);
            base.AddKey(this, Keys.Right, new EventHandler(directionControls.GoRight), Resources.KeyRight);
            base.AddKey(this, Keys.Return, new EventHandler(PerformSelectedClick), Resources.KeyEnter);
            // Escape and digit 9 both close the form. Digits 1–9 follow the order Project, GPS,
            // Setting, Wizard, Survey, Electric, COGO, Parameter, Exit, and the Wizard bindings
            // pass no tip text.
            base.AddKey(btnExit, Keys.Escape, new EventHandler(btnExit_Click), Resources.KeyExit);
            base.AddKey(btnProject, Keys.D1, new EventHandler(btnProject_Click), Resources.KeyProject);
            base.AddKey(btnGps, Keys.D2, new EventHandler(btnGps_Click), Resources.GpsKeyTip);
            base.AddKey(btnSetting, Keys.D3, new EventHandler(btnSetting_Click), Resources.KeySetting);
            base.AddKey(btnWizard, Keys.D4, new EventHandler(btnWizard_Click));
            base.AddKey(btnSurvey, Keys.D5, new EventHandler(btnSurvey_Click), Resources.KeySurvey);
            base.AddKey(btnElectric, Keys.D6, new EventHandler(btnElectric_Click), Resources.KeyElectric);
            base.AddKey(btnCogo, Keys.D7, new EventHandler(btnCogo_Click), Resources.KeyCogo);
            base.AddKey(btnParameter, Keys.D8, new EventHandler(btnParameter_Click), Resources.KeyParameter);
            base.AddKey(btnExit, Keys.D9, new EventHandler(btnExit_Click), Resources.KeyExit);
            // Numeric keypad duplicates of the digit bindings are added only when the platform is
            // not Windows CE.
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                base.AddKey(btnProject, Keys.NumPad1, new EventHandler(btnProject_Click), Resources.KeyProject);
                base.AddKey(btnGps, Keys.NumPad2, new EventHandler(btnGps_Click), Resources.GpsNumPadKeyTip);
                base.AddKey(btnSetting, Keys.NumPad3, new EventHandler(btnSetting_Click), Resources.KeySetting);
                base.AddKey(btnWizard, Keys.NumPad4, new EventHandler(btnWizard_Click));
                base.AddKey(btnSurvey, Keys.NumPad5, new EventHandler(btnSurvey_Click), Resources.KeySurvey);
                base.AddKey(btnElectric, Keys.NumPad6, new EventHandler(btnElectric_Click), Resources.KeyElectric);
                base.AddKey(btnCogo, Keys.NumPad7, new EventHandler(btnCogo_Click), Resources.KeyCogo);
                base.AddKey(btnParameter, Keys.NumPad8, new EventHandler(btnParameter_Click), Resources.KeyParameter);
                base.AddKey(btnExit, Keys.NumPad9, new EventHandler(btnExit_Click), Resources.KeyExit);
            }
        }

        private void statusSwitch_Click(object sender, EventArgs e)
        {
            // The page comes from the switch button's Left position: (Left − 2) / 24 with integer
            // division, so Left 2 gives page 0, Left 26 gives 1, and Left 50 gives 2.
            ShowStatusPage((((QUADATIAButton)sender).Left - 2) / 0x18);
        }

        private void ShowStatusPage(int page)
        {
            // For page 0, 1 or 2 exactly one read-out is visible and its switch is checked; any
            // other value hides all three and unchecks all three switches.
            btnMemory.Checked = lblMemory.Visible = page == 0;
            btnDisk.Checked = lblDisk.Visible = page == 1;
            btnPower.Checked = lblPower.Visible = page == 2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the timer, panels and buttons that were created with this container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, with positions and texts taken from the form's resources. The
        /// three status switches live inside panelStatus with AsSwitch set, and the nine menu
        /// buttons sit directly on the form. The Closing event is wired to MainForm_Closing.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            timerStatus = new System.Windows.Forms.Timer();
            lblProject = new Label();
            panelStatus = new PanelEx(components);
            lblVersion = new Label();
            lblMemory = new Label();
            lblDisk = new Label();
            lblPower = new Label();
            btnDisk = new QUADATIAButton(components);
            btnMemory = new QUADATIAButton(components);
            btnPower = new QUADATIAButton(components);
            panelProject = new PanelEx(components);
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            btnExit = new QUADATIAButton(components);
            btnCogo = new QUADATIAButton(components);
            btnElectric = new QUADATIAButton(components);
            btnSurvey = new QUADATIAButton(components);
            btnSetting = new QUADATIAButton(components);
            btnGps = new QUADATIAButton(components);
            btnProject = new QUADATIAButton(components);
            btnParameter = new QUADATIAButton(components);
            label9 = new Label();
            btnWizard = new QUADATIAButton(components);
            panelStatus.SuspendLayout();
            panelProject.SuspendLayout();
            base.SuspendLayout();
            // timerStatus
            timerStatus.Enabled = true;
            timerStatus.Interval = 1000;
            timerStatus.Tick += new EventHandler(RefreshStatus);
            // lblProject
            resources.ApplyResources(lblProject, "lblProject");
            lblProject.ForeColor = Color.White;
            lblProject.Name = "lblProject";
            // panelStatus
            panelStatus.BoardColor = Color.Gray;
            panelStatus.BoardLine = true;
            panelStatus.Controls.Add(lblVersion);
            panelStatus.Controls.Add(lblMemory);
            panelStatus.Controls.Add(lblDisk);
            panelStatus.Controls.Add(lblPower);
            panelStatus.Controls.Add(btnDisk);
            panelStatus.Controls.Add(btnMemory);
            panelStatus.Controls.Add(btnPower);
            resources.ApplyResources(panelStatus, "panelStatus");
            panelStatus.Name = "panelStatus";
            // lblVersion
            resources.ApplyResources(lblVersion, "lblVersion");
            lblVersion.ForeColor = Color.White;
            lblVersion.Name = "lblVersion";
            // lblMemory
            resources.ApplyResources(lblMemory, "lblMemory");
            lblMemory.ForeColor = Color.White;
            lblMemory.Name = "lblMemory";
            // lblDisk
            resources.ApplyResources(lblDisk, "lblDisk");
            lblDisk.ForeColor = Color.White;
            lblDisk.Name = "lblDisk";
            // lblPower
            resources.ApplyResources(lblPower, "lblPower");
            lblPower.ForeColor = Color.White;
            lblPower.Name = "lblPower";
            // btnDisk
            btnDisk.AsSwitch = true;
            btnDisk.ButtonBackground = (Image)resources.GetObject("btnDisk.ButtonBackground");
            btnDisk.ButtonBorder = true;
            btnDisk.ButtonBorderColor = Color.Black;
            btnDisk.ButtonBorderPressedColor = Color.Black;
            btnDisk.ButtonBorderWidth = 1;
            btnDisk.ButtonPressedColor = Color.CornflowerBlue;
            btnDisk.ButtonTransparanceBackground = true;
            btnDisk.Checked = false;
            btnDisk.DialogResult = DialogResult.None;
            btnDisk.FlatApperance = false;
            resources.ApplyResources(btnDisk, "btnDisk");
            btnDisk.Name = "btnDisk";
            btnDisk.Click += new EventHandler(statusSwitch_Click);
            // btnMemory
            btnMemory.AsSwitch = true;
            btnMemory.ButtonBackground = (Image)resources.GetObject("btnMemory.ButtonBackground");
            btnMemory.ButtonBorder = true;
            btnMemory.ButtonBorderColor = Color.Black;
            btnMemory.ButtonBorderPressedColor = Color.Black;
            btnMemory.ButtonBorderWidth = 1;
            btnMemory.ButtonPressedColor = Color.CornflowerBlue;
            btnMemory.ButtonTransparanceBackground = true;
            btnMemory.Checked = false;
            btnMemory.DialogResult = DialogResult.None;
            btnMemory.FlatApperance = false;
            resources.ApplyResources(btnMemory, "btnMemory");
            btnMemory.Name = "btnMemory";
            btnMemory.Click += new EventHandler(statusSwitch_Click);
            // btnPower
            btnPower.AsSwitch = true;
            btnPower.ButtonBackground = (Image)resources.GetObject("btnPower.ButtonBackground");
            btnPower.ButtonBorder = true;
            btnPower.ButtonBorderColor = Color.Black;
            btnPower.ButtonBorderPressedColor = Color.Black;
            btnPower.ButtonBorderWidth = 1;
            btnPower.ButtonPressedColor = Color.CornflowerBlue;
            btnPower.ButtonTransparanceBackground = true;
            btnPower.Checked = false;
            btnPower.DialogResult = DialogResult.None;
            btnPower.FlatApperance = false;
            resources.ApplyResources(btnPower, "btnPower");
            btnPower.Name = "btnPower";
            btnPower.Click += new EventHandler(statusSwitch_Click);
            // panelProject
            panelProject.BoardColor = Color.Gray;
            panelProject.BoardLine = true;
            panelProject.Controls.Add(lblProject);
            resources.ApplyResources(panelProject, "panelProject");
            panelProject.Name = "panelProject";
            // label1
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // label2
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // label3
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // label4
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // label5
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // label6
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // label7
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // label8
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // btnExit
            btnExit.AsSwitch = false;
            btnExit.BackColor = Color.White;
            btnExit.ButtonBackground = (Image)resources.GetObject("btnExit.ButtonBackground");
            btnExit.ButtonBorder = true;
            btnExit.ButtonBorderColor = Color.Gray;
            btnExit.ButtonBorderPressedColor = Color.Black;
            btnExit.ButtonBorderWidth = 1;
            btnExit.ButtonPressedColor = Color.LightBlue;
            btnExit.ButtonTransparanceBackground = true;
            btnExit.Checked = false;
            btnExit.DialogResult = DialogResult.None;
            btnExit.FlatApperance = true;
            resources.ApplyResources(btnExit, "btnExit");
            btnExit.Name = "btnExit";
            btnExit.Click += new EventHandler(btnExit_Click);
            // btnCogo
            btnCogo.AsSwitch = false;
            btnCogo.BackColor = Color.White;
            btnCogo.ButtonBackground = (Image)resources.GetObject("btnCogo.ButtonBackground");
            btnCogo.ButtonBorder = true;
            btnCogo.ButtonBorderColor = Color.Gray;
            btnCogo.ButtonBorderPressedColor = Color.Black;
            btnCogo.ButtonBorderWidth = 1;
            btnCogo.ButtonPressedColor = Color.LightBlue;
            btnCogo.ButtonTransparanceBackground = true;
            btnCogo.Checked = false;
            btnCogo.DialogResult = DialogResult.None;
            btnCogo.FlatApperance = true;
            resources.ApplyResources(btnCogo, "btnCogo");
            btnCogo.Name = "btnCogo";
            btnCogo.Click += new EventHandler(btnCogo_Click);
            // btnElectric
            btnElectric.AsSwitch = false;
            btnElectric.BackColor = Color.White;
            btnElectric.ButtonBackground = (Image)resources.GetObject("btnElectric.ButtonBackground");
            btnElectric.ButtonBorder = true;
            btnElectric.ButtonBorderColor = Color.Gray;
            btnElectric.ButtonBorderPressedColor = Color.Black;
            btnElectric.ButtonBorderWidth = 1;
            btnElectric.ButtonPressedColor = Color.LightBlue;
            btnElectric.ButtonTransparanceBackground = true;
            btnElectric.Checked = false;
            btnElectric.DialogResult = DialogResult.None;
            btnElectric.FlatApperance = true;
            resources.ApplyResources(btnElectric, "btnElectric");
            btnElectric.Name = "btnElectric";
            btnElectric.Click += new EventHandler(btnElectric_Click);
            // btnSurvey
            btnSurvey.AsSwitch = false;
            btnSurvey.BackColor = Color.White;
            btnSurvey.ButtonBackground = (Image)resources.GetObject("btnSurvey.ButtonBackground");
            btnSurvey.ButtonBorder = true;
            btnSurvey.ButtonBorderColor = Color.Gray;
            btnSurvey.ButtonBorderPressedColor = Color.Black;
            btnSurvey.ButtonBorderWidth = 1;
            btnSurvey.ButtonPressedColor = Color.LightBlue;
            btnSurvey.ButtonTransparanceBackground = true;
            btnSurvey.Checked = false;
            btnSurvey.DialogResult = DialogResult.None;
            btnSurvey.FlatApperance = true;
            resources.ApplyResources(btnSurvey, "btnSurvey");
            btnSurvey.Name = "btnSurvey";
            btnSurvey.Click += new EventHandler(btnSurvey_Click);
            // btnSetting
            btnSetting.AsSwitch = false;
            btnSetting.BackColor = Color.White;
            btnSetting.ButtonBackground = (Image)resources.GetObject("btnSetting.ButtonBackground");
            btnSetting.ButtonBorder = true;
            btnSetting.ButtonBorderColor = Color.Gray;
            btnSetting.ButtonBorderPressedColor = Color.Black;
            btnSetting.ButtonBorderWidth = 1;
            btnSetting.ButtonPressedColor = Color.LightBlue;
            btnSetting.ButtonTransparanceBackground = true;
            btnSetting.Checked = false;
            btnSetting.DialogResult = DialogResult.None;
            btnSetting.FlatApperance = true;
            resources.ApplyResources(btnSetting, "btnSetting");
            btnSetting.Name = "btnSetting";
            btnSetting.Click += new EventHandler(btnSetting_Click);
            // btnGps
            btnGps.AsSwitch = false;
            btnGps.BackColor = Color.White;
            btnGps.ButtonBackground = (Image)resources.GetObject("btnGps.ButtonBackground");
            btnGps.ButtonBorder = true;
            btnGps.ButtonBorderColor = Color.Gray;
            btnGps.ButtonBorderPressedColor = Color.Black;
            btnGps.ButtonBorderWidth = 1;
            btnGps.ButtonPressedColor = Color.LightBlue;
            btnGps.ButtonTransparanceBackground = true;
            btnGps.Checked = false;
            btnGps.DialogResult = DialogResult.None;
            btnGps.FlatApperance = true;
            resources.ApplyResources(btnGps, "btnGps");
            btnGps.Name = "btnGps";
            btnGps.Click += new EventHandler(btnGps_Click);
            // btnProject
            btnProject.AsSwitch = false;
            btnProject.BackColor = Color.White;
            btnProject.ButtonBackground = (Image)resources.GetObject("btnProject.ButtonBackground");
            btnProject.ButtonBorder = true;
            btnProject.ButtonBorderColor = Color.Gray;
            btnProject.ButtonBorderPressedColor = Color.Black;
            btnProject.ButtonBorderWidth = 1;
            btnProject.ButtonPressedColor = Color.LightBlue;
            btnProject.ButtonTransparanceBackground = true;
            btnProject.Checked = false;
            btnProject.DialogResult = DialogResult.None;
            btnProject.FlatApperance = true;
            resources.ApplyResources(btnProject, "btnProject");
            btnProject.Name = "btnProject";
            btnProject.Click += new EventHandler(btnProject_Click);
            // btnParameter
            btnParameter.AsSwitch = false;
            btnParameter.BackColor = Color.White;
            btnParameter.ButtonBackground = (Image)resources.GetObject("btnParameter.ButtonBackground");
            btnParameter.ButtonBorder = true;
            btnParameter.ButtonBorderColor = Color.Gray;
            btnParameter.ButtonBorderPressedColor = Color.Black;
            btnParameter.ButtonBorderWidth = 1;
            btnParameter.ButtonPressedColor = Color.LightBlue;
            btnParameter.ButtonTransparanceBackground = true;
            btnParameter.Checked = false;
            btnParameter.DialogResult = DialogResult.None;
            btnParameter.FlatApperance = true;
            resources.ApplyResources(btnParameter, "btnParameter");
            btnParameter.Name = "btnParameter";
            btnParameter.Click += new EventHandler(btnParameter_Click);
            // label9
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // btnWizard
            btnWizard.AsSwitch = false;
            btnWizard.BackColor = Color.White;
            btnWizard.ButtonBackground = (Image)resources.GetObject("btnWizard.ButtonBackground");
            btnWizard.ButtonBorder = true;
            btnWizard.ButtonBorderColor = Color.Gray;
            btnWizard.ButtonBorderPressedColor = Color.Black;
            btnWizard.ButtonBorderWidth = 1;
            btnWizard.ButtonPressedColor = Color.LightBlue;
            btnWizard.ButtonTransparanceBackground = true;
            btnWizard.Checked = false;
            btnWizard.DialogResult = DialogResult.None;
            btnWizard.FlatApperance = true;
            resources.ApplyResources(btnWizard, "btnWizard");
            btnWizard.Name = "btnWizard";
            btnWizard.Click += new EventHandler(btnWizard_Click);
            // MainForm
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            base.ControlBox = false;
            base.Controls.Add(btnWizard);
            base.Controls.Add(label9);
            base.Controls.Add(btnParameter);
            base.Controls.Add(panelProject);
            base.Controls.Add(panelStatus);
            base.Controls.Add(btnProject);
            base.Controls.Add(btnGps);
            base.Controls.Add(btnSetting);
            base.Controls.Add(btnSurvey);
            base.Controls.Add(btnElectric);
            base.Controls.Add(btnCogo);
            base.Controls.Add(btnExit);
            base.Controls.Add(label8);
            base.Controls.Add(label7);
            base.Controls.Add(label6);
            base.Controls.Add(label5);
            base.Controls.Add(label4);
            base.Controls.Add(label3);
            base.Controls.Add(label2);
            base.Controls.Add(label1);
            ForeColor = Color.Black;
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MainForm";
            Closing += new CancelEventHandler(MainForm_Closing);
            panelStatus.ResumeLayout(false);
            panelProject.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        /// <summary>
        /// StorageSpace indexes this string, where index 0 is the first unit after plain bytes.
        /// </summary>
        private static string unitPrefixes = "KMGTEPZ";
    }
}
