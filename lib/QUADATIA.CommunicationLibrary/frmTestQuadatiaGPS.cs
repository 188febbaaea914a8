/*
 * Shows a borderless progress window while a worker thread identifies a GPS receiver's protocol
 * and reads its setup step by step. OnLoad sizes and centres the window, then starts DetectThread,
 * which loops on the step field. It first tries the host's current analyzer, then Trimble and
 * Magellan protocol objects, switching hostGps to whichever answers, and then runs QuadatiaCmd
 * queries in a fixed order. Each success invokes a handler on the UI thread that turns one step
 * picture into a green check, and the last one sets DialogResult to OK. The close picture clears
 * running, which ends the loop with DialogResult Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 提供ZHD-G2的侦测过程显示窗口
    /// </summary>
    public  class frmTestQuadatiaGPS : System.Windows.Forms.Form
    {
        /// <summary>
        /// 侦测步骤
        /// </summary>
        private enum DetectStep
        {
            /// <summary>
            /// A value of step names the stage just completed, so the TestConnect case reads the
            /// version and so on; GetSetting3 has no case because the thread returns as soon as it
            /// is set.
            /// </summary>
            Start = 1,
            TestConnect = 2,
            ReadVersion = 3,
            GetEndDay = 4,
            GetSetting = 5,
            GetSetting2 = 6,
            GetSetting3 = 7
        }

        /// <summary>
        /// Used only in OnLoad to pick the rectangle to centre on; may be null.
        /// </summary>
        private Form parentForm;
        /// <summary>
        /// Cleared by the close picture on the UI thread and read by DetectThread on each pass to
        /// decide whether to keep looping.
        /// </summary>
        private bool running;
        /// <summary>
        /// Changed only by DetectThread, and only after the current step's query succeeds.
        /// </summary>
        private DetectStep step;
        /// <summary>
        /// Supplies the port, status object, current analyzer and command set used by every step;
        /// DetectThread may replace its analyzer.
        /// </summary>
        private QuadatiaGps hostGps;
        /// <summary>
        /// True between MouseDown and MouseUp on picClose, so MouseMove shows the pressed image
        /// only while the button is held.
        /// </summary>
        private bool closePressed;
        private System.ComponentModel.IContainer components;
        private PictureBox picStep1;
        private PictureBox picStep2;
        private PictureBox picStep3;
        private PictureBox picStep4;
        private PictureBox picStep5;
        private PictureBox picStep6;
        private PictureBox picClose;

        /// <summary>
        /// 放大倍数
        /// </summary>
        public double scale = 1.0;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="frmParent">父窗口</param>
        /// <param name="hostGpsObject">QuadatiaGps对象的引用</param>
        public frmTestQuadatiaGPS(Form frmParent, QuadatiaGps hostGpsObject)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
                        this.InitializeComponent();


            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // The layout is scaled from a 240-pixel-wide design; for example, a 480-pixel
                // screen gives scale 2, so OnLoad makes the window 440 by 200.
                this.scale = (double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 240.0);
            }

            parentForm = frmParent;
            hostGps = hostGpsObject;

            // All six step indicators start with the same blinking image until their step
            // succeeds.
            this.picStep1.Image = this.picStep3.Image = this.picStep4.Image = this.picStep5.Image = this.picStep6.Image = this.picStep2.Image = Properties.Resources.gPS_step_green_blink;
            this.picClose.Image = Properties.Resources.gPS_wizard_close;
        }

        /// <summary>
        /// 重载加载函数, 启动初始化线程
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            Rectangle pf;

            if (parentForm != null)
            {
                // The window is centred on the parent's bounds, or on the screen's working area
                // when there is no parent.
                pf = new Rectangle(parentForm.Left, parentForm.Top, parentForm.Width, parentForm.Height);
            }
            else
            {
                pf = Screen.PrimaryScreen.WorkingArea;
            }

            // The 220x100 design size is multiplied by scale.
            this.Size = new Size((int)(220 * scale), (int)(100 * scale));
            this.Left = (pf.Width - this.Width) / 2 + pf.Left;
            this.Top = (pf.Height - this.Height) / 2 + pf.Top;


            // running and step are set before the thread starts because DetectThread reads them
            // immediately.
            this.running = true;

            this.step = DetectStep.Start;
            // Detection runs off the UI thread; every control change goes back through Invoke.
            Thread thread1 = new Thread(new ThreadStart(this.DetectThread));            
            thread1.Start();

            // base.OnLoad runs after the thread has started, so Load handlers run while detection
            // is already under way.
            base.OnLoad(e);
        }

        /// <summary>
        /// 侦测流程管理函数
        /// </summary>
        private void DetectThread()
        {
            // Without a host object the thread exits at once and no DialogResult is set.
            if (this.hostGps == null) return;
            while (this.running)
            {
                // Each pass retries the current step's query; step advances only on success, so a
                // failing query repeats until the close picture clears running.
                switch (this.step)
                {
                    case DetectStep.Start:
                        // The host's current analyzer is tried first. If it does not answer,
                        // Trimble and then Magellan objects are built on the same port and status
                        // object, and the first that answers replaces the host analyzer through
                        // ChangeAnalyzer.
                        this.hostGps.DataAnalyzer.LogClear();
                        if (this.hostGps.DataAnalyzer.TestConnect())
                        {
                            try
                            {
                                // Failures of Invoke, for example after the window handle is gone,
                                // are swallowed so detection continues.
                                this.Invoke(new System.EventHandler(this.OnQuadatiaConnected));
                            }
                            catch
                            {
                            }
                            this.step = DetectStep.TestConnect;
                            GpsInformation information1 = new GpsInformation();
                            // Board information is read once after connecting; the filled
                            // GpsInformation is not kept here.
                            this.hostGps.DataAnalyzer.GetBoardInformation(ref information1);
                        }
                        else
                        {
                            ProtocolTrimble trimble1 = new ProtocolTrimble(this.hostGps.Comm);
                            trimble1.CTS = this.hostGps.CTS;
                            trimble1.LogClear();
                            if (trimble1.TestConnect())
                            {
                                this.hostGps.ChangeAnalyzer(trimble1);
                                try
                                {
                                    this.Invoke(new System.EventHandler(this.OnTrimbleConnected));
                                }
                                catch
                                {
                                }
                                this.step = DetectStep.TestConnect;
                                GpsInformation information2 = new GpsInformation();
                                this.hostGps.DataAnalyzer.GetBoardInformation(ref information2);
                            }
                            else
                            {
                                ProtocolMagellan magellan1 = new ProtocolMagellan(this.hostGps.Comm);
                                magellan1.CTS = this.hostGps.CTS;
                                magellan1.LogClear();
                                if (magellan1.TestConnect())
                                {
                                    this.hostGps.ChangeAnalyzer(magellan1);
                                    try
                                    {
                                        this.Invoke(new System.EventHandler(this.OnMagellanConnected));
                                    }
                                    catch
                                    {
                                    }
                                    this.step = DetectStep.TestConnect;
                                    GpsInformation information3 = new GpsInformation();
                                    this.hostGps.DataAnalyzer.GetBoardInformation(ref information3);
                                }
                            }
                        }
                        // If no protocol answers, step stays at Start and the whole chain is tried
                        // again on the next pass.
                        break;

                    case DetectStep.TestConnect:
                        // The steps after connection use QuadatiaCmd whatever protocol answered.
                        if (this.hostGps.QuadatiaCmd.GetVersion())
                        {
                            try
                            {
                                this.Invoke(new EventHandler(OnVersionRead));
                            }
                            catch
                            {
                            }
                            this.step = DetectStep.ReadVersion;
                        }
                        break;

                    case DetectStep.ReadVersion:
                        if (this.hostGps.QuadatiaCmd.GetEndDay())
                        {                            
                            // The end day counts only when the registered date's year passes this
                            // minimum; otherwise the query is repeated.
                            if (this.hostGps.QuadatiaCmd.Setting.RegistedDate.Year >= 2009)
                            {
                                try
                                {
                                    this.Invoke(new System.EventHandler(this.OnEndDayRead));
                                }
                                catch
                                {
                                }
                                this.step = DetectStep.GetEndDay;
                            }
                        }
                        break;
                    case DetectStep.GetEndDay:
                        if (this.hostGps.QuadatiaCmd.GetSetting())
                        {
                            try
                            {
                                this.Invoke(new EventHandler(OnSettingRead));
                            }
                            catch
                            {
                            }
                            this.step = DetectStep.GetSetting;
                        }
                        break;

                    case DetectStep.GetSetting:
                        // After this step the data link is read, which is the last query.
                        if (this.hostGps.QuadatiaCmd.GetSupportCmdList())
                        {
                            try
                            {
                                this.Invoke(new EventHandler(OnCmdListRead));
                            }
                            catch
                            {
                            }
                            this.step = DetectStep.GetSetting2;
                        }
                        break;
                    case DetectStep.GetSetting2:
                        if (this.hostGps.QuadatiaCmd.GetDataLink())
                        {
                            try
                            {
                                this.Invoke(new EventHandler(OnDataLinkRead));
                            }
                            catch
                            {
                            }
                            this.step = DetectStep.GetSetting3;
                            // After the data link succeeds, OnDetectSucceeded sets OK and the
                            // thread returns without reaching the cancel path.
                            Application.DoEvents();
                            try
                            {
                                this.Invoke(new EventHandler(OnDetectSucceeded));
                            }
                            catch
                            {
                            }
                            return;
                        }
                        break;
                }
                // Passes run back to back, with no delay between retries.
                System.Windows.Forms.Application.DoEvents();
            }

            // Reached only after running is cleared; sets Cancel on the UI thread.
            try
            {
                this.Invoke(new EventHandler(OnDetectCancelled));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 重载背景显示(要求显示黑色边)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground (PaintEventArgs e)
        {
            base.OnPaintBackground (e);
            Pen p1 = new Pen(Color.Black,3.0f);
            // Width-3 and Height-3 keep the outline of the 3-pixel pen inside the form.
            e.Graphics.DrawRectangle(p1,0,0,Width-3,Height-3);
            p1.Dispose();
        }

        /// <summary>
        /// 关闭按钮按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_MouseDown (object sender, MouseEventArgs e)
        {
           picClose.Image = Properties.Resources.gPS_wizard_close_down;
           closePressed = true;
        }

        /// <summary>
        /// 关闭按钮上移动鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_MouseMove(object sender, MouseEventArgs e)
        {
            Rectangle pp1 = new Rectangle(0,0,picClose.Width,picClose.Height);
            pp1 = picClose.RectangleToScreen(pp1);
            // The pressed image shows only while the button is held and the pointer, in screen
            // coordinates, is still over picClose.
            picClose.Image = (closePressed && pp1.Contains(Control.MousePosition) ? Properties.Resources.gPS_wizard_close_down : Properties.Resources.gPS_wizard_close);
        }

        /// <summary>
        /// 关闭按钮抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_MouseUp(object sender, MouseEventArgs e)
        {
          picClose.Image = Properties.Resources.gPS_wizard_close;
          closePressed = false;
        }

        /// <summary>
        /// 终止侦测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            // Besides ending this form's loop, this clears the static Running flag of
            // Protocol<QuadatiaGpsData>, which is shared by every instance of that type.
            this.running = false;
            Protocol<QuadatiaGpsData>.Running = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out six 32x5 step bars in a row at y 58, spaced 36 pixels apart from x 4. It also
        /// places a 26x26 close picture at the top right and wires that picture's mouse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.picStep1 = new PictureBox();
            this.picStep2 = new PictureBox();
            this.picStep3 = new PictureBox();
            this.picStep4 = new PictureBox();
            this.picStep5 = new PictureBox();
            this.picStep6 = new PictureBox();
            this.picClose = new PictureBox();
            base.SuspendLayout();
            this.picStep1.Location = new Point(4, 0x3a);
            this.picStep1.Name = "VY7Rc1Svv";
            this.picStep1.Size = new Size(0x20, 5);
            this.picStep2.Location = new Point(40, 0x3a);
            this.picStep2.Name = "etr6aiXbA";
            this.picStep2.Size = new Size(0x20, 5);
            this.picStep3.Location = new Point(0x4c, 0x3a);
            this.picStep3.Name = "vW0lEslZh";
            this.picStep3.Size = new Size(0x20, 5);
            this.picStep4.Location = new Point(0x70, 0x3a);
            this.picStep4.Name = "AWgwxfmFq";
            this.picStep4.Size = new Size(0x20, 5);
            this.picStep5.Location = new Point(0x94, 0x3a);
            this.picStep5.Name = "jZ6UfbWeQ";
            this.picStep5.Size = new Size(0x20, 5);
            this.picStep6.Location = new Point(0xb8, 0x3a);
            this.picStep6.Name = "JFPSpJYh0";
            this.picStep6.Size = new Size(0x20, 5);
            this.picClose.Location = new Point(190, 3);
            this.picClose.Name = "cEsOnBDD6";
            this.picClose.Size = new Size(0x1a, 0x1a);
            this.picClose.MouseMove += new MouseEventHandler(picClose_MouseMove);
            this.picClose.Click += new EventHandler(picClose_Click);
            this.picClose.MouseDown += new MouseEventHandler(picClose_MouseDown);
            this.picClose.MouseUp += new MouseEventHandler(picClose_MouseUp);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = Color.Silver;
            base.ClientSize = new Size(220, 100);
            base.ControlBox = false;
            base.Controls.Add(this.picClose);
            base.Controls.Add(this.picStep6);
            base.Controls.Add(this.picStep5);
            base.Controls.Add(this.picStep4);
            base.Controls.Add(this.picStep2);
            base.Controls.Add(this.picStep3);
            base.Controls.Add(this.picStep1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmTestQuadatiaGPS";
            this.Text = "frmTestQuadatiaGPS";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// 已连接(ZHD协议)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnQuadatiaConnected(object sender, EventArgs e)
        {
            // All three connect handlers do the same thing: step 1 turns green whichever protocol
            // answered.
            this.picStep1.Image = Properties.Resources.green_check;
        }

        /// <summary>
        /// 已连接(Trimble协议)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTrimbleConnected(object sender, EventArgs e)
        {
            this.picStep1.Image = Properties.Resources.green_check;
        }

        /// <summary>
        /// 已连接(Magellan协议)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMagellanConnected(object sender, EventArgs e)
        {
            this.picStep1.Image = Properties.Resources.green_check;
        }

        /// <summary>
        /// 已读取版本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnVersionRead(object sender, EventArgs e)
        {
            this.picStep2.Image = Properties.Resources.green_check;
        }

        /// <summary>
        /// 已读取注册日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEndDayRead(object sender, EventArgs e)
        {
            this.picStep3.Image = Properties.Resources.green_check;
        }

        /// <summary>
        /// 已读取设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSettingRead(object sender, EventArgs e)
        {
            this.picStep4.Image = Properties.Resources.green_check;
        }

        /// <summary>
        /// 已读取支持的命令列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCmdListRead(object sender, EventArgs e)
        {
            this.picStep5.Image = Properties.Resources.green_check;
        }

        /// <summary>
        /// 已读取数据链
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataLinkRead(object sender, EventArgs e)
        {
            this.picStep6.Image = Properties.Resources.green_check;
        }

        /// <summary>
        /// 发送成功状态信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDetectSucceeded(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it and returns OK to the
            // ShowDialog caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 发送侦测终止状态信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDetectCancelled(object sender, EventArgs e)
        {
            // Closes a modally shown form and returns Cancel to the ShowDialog caller.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
