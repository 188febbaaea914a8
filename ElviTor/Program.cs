/*
 * Starts the application and runs its message loop. On Windows CE it first refuses a second
 * instance through a named mutex. It then shows a splash form, builds the main form, switches to
 * full screen and registers a message filter. After the loop ends it saves the project and
 * configuration and then releases the document. While the form runs, a 10-second timer injects a
 * keyboard input and asks a connected receiver for GLONASS ephemeris. The message filter turns
 * taps on text boxes into a pop-up input dialog and forwards chosen keys to accelerators. GPS
 * callbacks set the coordinate library's date and check the registration period, a helper zips a
 * folder tree, and SoundNavigate speaks two direction and distance legs as audio clips on a
 * background thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using QUADATIA.CommunicationLibrary;
using QUADATIA.StaticMethod;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using QUADATIA.Win32;

namespace ElviTor
{
	/// <summary>
	/// Holds the process-wide state that Main, the timer callback, the message filter and the GPS
	/// handlers share, so all of it is static.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Assigned once in Main before the message loop starts; the Main loop runs this form until
		/// it closes.
		/// </summary>
		public static ElviTor.MainForm mainForm;

		/// <summary>
		/// 主界面（同 mainForm）。
		/// </summary>
		public static ElviTor.MainForm MainForm
		{
			get { return mainForm; }
		}

		public static double Factor = 1;

		/// <summary>
		/// 启动画面
		/// </summary>
		public static frmLogo LogoForm = new frmLogo();

        /// <summary>
        /// Filled by Win32Wrap.SetFullScreen when full screen is entered, and passed again by
        /// reference when it is left in Main's finally block, so both calls see the same rectangle.
        /// </summary>
        static Rectangle fullScreenRect = new Rectangle();

        /// <summary>
        /// Read only in Main's finally block; when set and running on Windows CE, the screen is
        /// shut down after the document is released.
        /// </summary>
        public static bool ShutdownOnExit = false;

		/// <summary>
		/// Shown on the splash form through ShowLogo, formatted with a fixed pattern string.
		/// </summary>
		internal static DateTime updateDate = new DateTime(2010, 11, 16);
        [MTAThread]
        static void Main()
        {
            //检查是否重复启动
            if (!CheckSingleInstance())
            {
                return;
            }
            
            try
            {
                try
                {
                    // Set before anything touches the communication library, so that later port
                    // objects are created with this port type.
                    QUADATIA.CommunicationLibrary.CommLibGlobal.SerialPortType = QUADATIA.CommunicationLibrary.SerialPortType.PCCard;
                    ShowLogo();

				    // Reads the Gps property before the main form is built; the returned value
				    // itself is not used afterwards.
				    object gps = ElviTor.Document.Gps;
				    mainForm = new ElviTor.MainForm();

                    InitializeMainForm();

					// Due time 0 runs OnRefreshTimer at once, then every 10 000 ms on a
					// thread-pool thread until the period is changed.
					refreshTimer = new System.Threading.Timer(new System.Threading.TimerCallback(OnRefreshTimer), null, 0, 10 * 1000);

				    // 将当前系统日期给Coord，当转到Coord中做计算时要根据Coord中的日期变量进行运算
				    QUADATIA.CoordLib.Coord.Now_Year = ElviTor.Document.EnvironmentSet.CoordTime.Year;
				    QUADATIA.CoordLib.Coord.Now_Month = ElviTor.Document.EnvironmentSet.CoordTime.Month;
				    QUADATIA.CoordLib.Coord.Now_Day = ElviTor.Document.EnvironmentSet.CoordTime.Day;

				    // Blocks until the main form closes; everything after this line is shutdown
				    // work.
				    System.Windows.Forms.Application.Run(mainForm);
                    
                    //如果HiRTK.Document没有就绪，那么写工程文件会使工程文件遭到破坏
				    //将工程文件保存提到Document.Release();的前面
				    ElviTor.Document.ProjectData.SaveProject();

				    // Runs after the project save, so a failure in SaveProject skips the config
				    // save and goes to the catch block.
				    ElviTor.Document.EnvironmentSet.SaveConfig();

				    if (Environment.OSVersion.Platform == PlatformID.WinCE)
				    {
				        // Period -1 ends the repeating schedule; because the due time is 0 the
				        // callback still runs once more right away.
				        refreshTimer.Change(0, -1);
				    }
				}
				catch (System.Exception e)
				{
				    // Any exception from start-up, the message loop or the saves is only logged,
				    // and the finally block still releases the document.
				    ElviTor.Document.EnvironmentSet.AppendLog(e);
				}
			}
			finally
			{
                //退出FULL Screen模式
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    // Leaves full screen with the rectangle stored when full screen was entered in
                    // InitializeMainForm.
                    Win32Wrap.SetFullScreen(false, ref fullScreenRect);

                    refreshTimer.Change(0, -1);
                    LogoForm.Dispose();
                }

                // Runs on every exit path from the outer try, including after a logged exception.
                ElviTor.Document.Release();

				if (ShutdownOnExit && System.Environment.OSVersion.Platform == System.PlatformID.WinCE)
				{
					QUADATIA.StaticMethod.Win32Wrap.ShutdownScreen();
				}
			}
		}

		/// <summary>
		/// Registers the form-initialize hook, sets the window style for the platform and, on
		/// success, installs OnAllMessage as the message filter.
		/// </summary>
		private static void InitializeMainForm()
		{
			QUADATIA.UI.Controls.FormEx.GlobalInitialize += OnFormGlobalInitialize;
            //PC上调试时默认强制认为RMS指示灯亮
            QUADATIA.CommunicationLibrary.CommLibGlobal.FakeRMS = true;
            
            //强制把Width设为屏幕宽度导致标题栏消失，需放在后面设置
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // Maximizing is done before the border is removed by SetFullScreen; the comment
                // above explains why the width is not forced.
                mainForm.WindowState = FormWindowState.Maximized;

                //用API函数修改窗体边框(不显示边框)
                if (!Win32Wrap.SetFullScreen(true, ref fullScreenRect))
                {
                    MessageBox.Show(Properties.Resources.zb_error_cannotcreatefullscreen);
                    // This early return also skips the AllMessageFilter registration below, so
                    // with a failed full-screen switch neither taps nor keys are routed through
                    // OnAllMessage.
                    return;
                }
            }
            else
            {
                // On desktop Windows the window is a fixed, non-maximizable dialog-style frame
                // with a minimize box.
                mainForm.FormBorderStyle = FormBorderStyle.FixedSingle;
                mainForm.ControlBox = true;
                mainForm.MinimizeBox = true;
                mainForm.MaximizeBox = false;
            }

            QUADATIA.StaticMethod.MessageFilterManager.AllMessageFilter += OnAllMessage;
        }

        /// <summary>
        /// Runs for every form that raises FormEx.GlobalInitialize. It reopens the open port only
        /// when message mode is off, the receiver's HpcName lacks a given substring and the serial
        /// type is Q96CS.
        /// </summary>
        private static void OnFormGlobalInitialize(object b, EventArgs c)
        {
            if (ElviTor.Document.Comm.IsOpen && !ElviTor.Document.EnvironmentSet.MessageMode)
            {
                if (ElviTor.Document.Gps.HpcName.IndexOf(rUHBvwwu75Tn9nAqTc.u.aph(149260))
                    == -1 && QUADATIA.CommunicationLibrary.BTSerial.QSeriesType == QUADATIA.CommunicationLibrary.BTSerial.QType.Q96CS)
                {
                    // Close followed by Open restarts the port connection; the order matters
                    // because Open is called on a port that must already be closed.
                    ElviTor.Document.Comm.Close();
                    ElviTor.Document.Comm.Open();
                }
            }
        }

        /// <summary>
        /// Fills the splash form's text fields and shows it; Main calls it before the main form is
        /// constructed.
        /// </summary>
        private static void ShowLogo()
		{
			LogoForm.VersionType = Properties.Resources.version_type;
			LogoForm.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
			LogoForm.UpdateTime = updateDate.ToString(rUHBvwwu75Tn9nAqTc.u.aph(149286));
			LogoForm.Display();
        }

        /// <summary>
        ///  防止重复启动
        /// </summary>
        /// <returns></returns>
        static bool CheckSingleInstance()
        {
            //非WinCE平台不做检查，直接返回
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                return true;
            }

            Win32API.GetLastError();
            // Creates a named mutex; the handle stays open for the life of the process when this
            // is the first instance.
            UInt32 ret = (UInt32)Win32API.CreateMutex(0, 0, rUHBvwwu75Tn9nAqTc.u.aph(149310));
            const Int32 ERROR_ALREADY_EXISTS = 183;
            // Error 183 after CreateMutex means the named mutex already existed, so another
            // instance holds it; the new handle is closed and start-up is refused.
            if (Win32API.GetLastError() == ERROR_ALREADY_EXISTS)
            {
                Win32API.CloseHandle(ret);
                ret = 0;
                MessageBox.Show(rUHBvwwu75Tn9nAqTc.u.aph(149322));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles window messages passed in by MessageFilterManager. It returns 1 when the message
        /// was dispatched or a key was taken by an accelerator here, and 0 otherwise.
        /// </summary>
        static int OnAllMessage(IntPtr hWnd, uint msg, uint wParam, int lParam)
        {
            int r;

            // Message 0x500 is handled for any window, before the filter map lookup, by letting
            // the GPS object process its pending data.
            if (msg == 0x500)
            {
                ElviTor.Document.Gps.Dispatch();

                return 1;
            }

            if ((QUADATIA.StaticMethod.MessageFilterManager.MsgFilterMap).ContainsKey(hWnd))
            {
                MessageFilterManager.MessageFilter mf = (MessageFilterManager.MessageFilter)(QUADATIA.StaticMethod.MessageFilterManager.MsgFilterMap[hWnd]);
                Control ctrl = mf.Host;

                // Only the focused host control of a registered window gets tap or key handling;
                // all other messages fall through with 0.
                if (ctrl == null || !ctrl.Focused)
                {
                    return 0;
                }

                Keys c = (Keys)wParam;
                IntPtr d = IntPtr.Zero;

                // A left-button release over an enabled, editable text box posts 0x501 back to the
                // same window instead of opening the dialog here. The dialog then opens when that
                // posted message arrives, after the tap has been processed.
                if ((msg == Win32API.WM_LBUTTONUP))
                {
                    if (ctrl is TextBox && ctrl.Enabled)
                    {
                        if (!ElviTor.Document.EnvironmentSet.IsUsingVirtualKeyBoard || ((TextBox)ctrl).ReadOnly)
                        {
                            return 0;
                        }
                        else
                        {
                            Win32API.PostMessage(hWnd.ToInt32(), 0x501, 0, 0);
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }

                // Picks the input type from the control: a QUADATIATextBox supplies it directly,
                // while a plain TextBox uses a numeric string Tag. For example, Tag "3" gives
                // (InputType)3, and a non-numeric Tag makes int.Parse throw and falls back to
                // NormalInput.
                if ((msg == 0x501))
                {
                    InputType type = InputType.NormalInput;

                    if (ctrl is QUADATIATextBox)
                    {
                        type = ((QUADATIATextBox) ctrl).InputType;
                    }
                    else if (ctrl is TextBox)
                    {
                        if (!(ctrl.Tag is string)) //文本框不设置Tag，默认文本框输入普通字符
                        {
                            type = InputType.NormalInput;
                        }
                        else
                        {
                            try
                            {
                                r = int.Parse(ctrl.Tag.ToString());

                                type = (InputType) (byte)r;
                            }
                            catch
                            {
                                type = InputType.NormalInput;
                            }
                        }
                    }
                    else
                    {
                        return 0;
                    }

                    //以便弹出软件盘前知道输入类型
                    if (type > 0)
                    {
                        MyInputBox.IsShowPanelNumeric = true;
                    }

                    MyInputBox.InputText = ctrl.Text;

                    MyInputBox.InputType = type;
                    if (ctrl is QUADATIATextBox)
                    {
                        MyInputBox.CaptionText = ((QUADATIATextBox)ctrl).CaptionText;
                    }

                    MyInputBox.Boss = ctrl;

                    // The control's text is replaced only when the dialog returns OK; cancelling
                    // leaves it unchanged.
                    if (MyInputBox.ShowDialog() == DialogResult.OK)
                    {
                        if (ctrl is QUADATIATextBox)
                        {
                            ((QUADATIATextBox) ctrl).Text = MyInputBox.InputText;
                        }
                        else
                        {
                            ctrl.Text = MyInputBox.InputText;
                        }
                    }
                }
                else if ((msg == Win32API.WM_KEYDOWN || msg == Win32API.WM_SYSKEYDOWN))
                {
                    // Key code 0xff is ignored and passed on.
                    if (wParam == 0xff)
                    {
                        return 0;
                    }

                    // For combo boxes and text boxes, only Return, Escape, Print and Ctrl+H go to
                    // the accelerator manager, so ordinary typing still reaches the control. Other
                    // focused controls forward every key.
                    if (ctrl is ComboBox || ctrl is TextBox)
                    {
                        bool send;
                        switch (c)
                        {
                            case Keys.Return:
                            case Keys.Escape:
                            case Keys.Print:
                                send = true;
                                break;
                            case Keys.H:
                                // GetKeyState sets bit 0x80 while the key is held down, so H
                                // counts only when Control is pressed at the same time.
                                send = (Win32API.GetKeyState((int)Keys.ControlKey) & 0x80) == 0x80;
                                break;
                            default:
                                send = false;
                                break;
                        }

                        if (!send)
                        {
                            return 0;
                        }

                        if (QUADATIA.UI.Controls.AcceleratorManager.SendNewKey(ctrl, c))
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        if (QUADATIA.UI.Controls.AcceleratorManager.SendNewKey(ctrl, c))
                        {
                            return 1;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 将GPS接收机返回的时间写入到系统
        /// </summary>
        /// <param name="gpsTime"></param>
        public static void OnGpsTime(DateTime gpsTime)
        {
            if (!ElviTor.Document.Gps.IsConnected)
            {
                return;
            }

            // Receiver times before this year are treated as not yet valid and ignored.
            if (gpsTime.Year < 2009)
            {
                return;
            }

            ElviTor.Document.EnvironmentSet.CoordTime = gpsTime;
            QUADATIA.CoordLib.Coord.Now_Year = gpsTime.Year;
            QUADATIA.CoordLib.Coord.Now_Month = gpsTime.Month;
            QUADATIA.CoordLib.Coord.Now_Day = gpsTime.Day;

            string message;
            // Rebuilds the time without its fractional second part, so the comparison and the
            // shown date use whole seconds.
            DateTime currtTime = new DateTime(gpsTime.Year, gpsTime.Month, gpsTime.Day,
            gpsTime.Hour, gpsTime.Minute, gpsTime.Second);

            
            //过期
            if (ElviTor.Document.EnvironmentSet.Gps.QuadatiaCmd.Setting.RegistedDate < currtTime)
            {
                ElviTor.Document.EnvironmentSet.Gps.blOverDay = true;
                message = Properties.Resources.XZ_Registry_Overtime;
                message += "\n";
                message += " 当前时间：" + currtTime.ToString("yyyy年M月d日");
                message += "\n";
                message += " 有效期至：" + ElviTor.Document.EnvironmentSet.Gps.QuadatiaCmd.Setting.RegistedDate.ToString("yyyy年M月d日");
                MessageBox.Show(message);
            }
            else //未过期
            {
                TimeSpan tsp = ElviTor.Document.EnvironmentSet.Gps.QuadatiaCmd.Setting.RegistedDate - currtTime;
                // Whole days left plus one; for example 8.7 days gives 8 + 1 = 9 and a warning,
                // while 9.2 days gives 10 and no warning.
                int day = (int)Math.Abs(tsp.TotalDays) + 1;
                if (day < 10)
                {
                    message = string.Format(Properties.Resources.XZ_Registry_Overtime_warning, day);
                    message += "\n";
                    message += " 当前时间：" + currtTime.ToString("yyyy年M月d日");
                    message += "\n";
                    message += " 有效期至：" + ElviTor.Document.EnvironmentSet.Gps.QuadatiaCmd.Setting.RegistedDate.ToString("yyyy年M月d日");
                    MessageBox.Show(message);
                }

                ElviTor.Document.EnvironmentSet.Gps.UsingAnalyzer = true;
            }
            ElviTor.Document.GpsMsg.Time.GetNewData -= OnGpsTime;
        }

        /// <summary>
        /// Converts each WGS84 position to plane coordinates in the shared directionXyh buffer and
        /// passes the x and y values to the direction filter.
        /// </summary>
        public static void OnGpsPoint(QUADATIA.CommunicationLibrary.GpsPoint point)
        {
            ElviTor.Document.BLH2XYh(point.Blh84, ref directionXyh);

            ElviTor.Document.EnvironmentSet.DirectionFilter.AddXY(directionXyh.x, directionXyh.y);
        }

        //定时发送按键刷新摄像头
        static void OnRefreshTimer(object state)
        {
            //发送摄像头刷新命令
            Win32API.INPUT pInput;
            pInput = new Win32API.INPUT();
            pInput.ki = new Win32API.KEYBDINPUT();

            pInput.ki.wVk = (ushort)Win32API.VK_NONAME;
            pInput.ki.dwFlags = 4;

            pInput.type = Win32API.INPUT_KEYBOARD;
            Win32API.SendInput(1, ref pInput, 28);

            var g = ElviTor.Document.EnvironmentSet.Gps;

            if (g != null && g.IsConnected)
            {
                if (g.DataAnalyzer is ProtocolNovatel)
                {
                    // The request is sent only when bit 0 of SupportCmd.data2 is set. With this
                    // analyzer type it also needs hardware version above 5 and receiver info
                    // reporting GLONASS support.
                    if (g.QuadatiaCmd.Setting.HardwareVersion > 5 && ((int)g.QuadatiaCmd.Setting.SupportCmd.data2 & 0x01) != 0)
                    {
                        //要GLONASS电文
                        if ((g.DataAnalyzer.Msg as NovAtelData).OemInfo.Data.SupportGlonass)
                        {
                            try
                            {
                                // Write failures are swallowed so a port error cannot end the
                                // timer thread; the request is simply sent again on the next tick.
                                ElviTor.Document.EnvironmentSet.Gps.Comm.Write("GLONASSEPHEMERISB 0\r\n");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                    if (((int)g.QuadatiaCmd.Setting.SupportCmd.data2 & 0x01) != 0)
                    {
                        try
                        {
                            ElviTor.Document.EnvironmentSet.Gps.Comm.Write("0x2b0c1234#GpsGetGlonassEph#\r\n");
                        }
                        catch
                        {
                        }
                    }
            }
        }
		
		/// <summary>
		/// Packs every file under path into a new archive at zip2 and returns false if any step
		/// throws. A partly written archive may remain on disk when that happens.
		/// </summary>
		public static bool ZipDirectory(string path, string zip2, String strWord)
		{
		    try
		    {
                List<string> files = new List<string>();   // 存放所有的文件名,绝对路径

                DirectoryInfo di = new DirectoryInfo(path);

                // 格式好父路径,如：c:\aa\\bb
                string paPath = di.Parent.FullName + Path.DirectorySeparatorChar;

                // 迭代 Ergodic 遍历 只对文件夹操作
                Ergodic(di, ref files);

                // ZipOutputStream 对一个流进行操作
                using (ZipOutputStream stream = new ZipOutputStream(File.Create(zip2)))
                {
                    #region 设置压缩流
                    stream.SetLevel(5); // 设置压缩级别
                    if (strWord != string.Empty)
                    {
                        stream.Password = strWord;      // 设置压缩密码
                    }
                    #endregion
                    foreach (var item in files)
                    {
                        string barename = item.Replace(paPath, ""); //获取单个文件或目录的名字 
                        ZipEntry pEntry = new ZipEntry(barename);

                        #region 设置文件流
                        if (!pEntry.IsDirectory)
                        {
                            FileInfo oFileInfo = new FileInfo(item);
                            pEntry.Size = oFileInfo.Length;
                            pEntry.DateTime = DateTime.Now;
                        }
                        #endregion

                        // The size and time must be set on the entry before PutNextEntry, because
                        // the entry header is written at this point.
                        stream.PutNextEntry(pEntry);        // 向文件新增一个句柄

                        #region 存储文件流
                        // 向该句柄存储流
                        if (!pEntry.IsDirectory)            //如果压缩的是文件夹就不要在存储流
                        {
                            // 打开文件流
                            using (FileStream inFileStream = System.IO.File.OpenRead(item))
                            {
                                // 缓冲区
                                byte[] buffer = new byte[2048];
                                // int  读取到的字节总数  Read 向流中读取字节
                                int pSize;
                                // Copies in 2048-byte chunks until Read returns 0; the final pass
                                // writes zero bytes, which adds nothing to the entry.
                                do
                                {
                                    pSize = inFileStream.Read(buffer, 0, buffer.Length);
                                    stream.Write(buffer, 0, pSize);//Write 写字节 实现压缩 
                                } while (pSize > 0);//获取实际写入到Buffer的字节数
                            }
                        }
                        #endregion
                    }
                    // Finish writes the archive's central directory; without it the resulting file
                    // cannot be read as a zip archive.
                    stream.Finish(); // 终结掉本次压缩
                    stream.Close();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
		}
		
		public static bool ZipDirectory(string path, string zip2)
		{
            // Passes a null password, which is different from string.Empty in the check inside the
            // main overload.
            return ZipDirectory(path, zip2, null);
		}
		
        /// <summary>
        /// 遍历文件 只对文件夹进行操作
        /// </summary>
        /// <param name="di"></param>
        /// <param name="files"></param>
        public static void Ergodic(DirectoryInfo di, ref List<string> files)
        {
            FileInfo[] fil = di.GetFiles();
            foreach (FileInfo fi in fil)
            {
                // 将绝对路径存到Files中
                files.Add(fi.FullName);
            }

            DirectoryInfo[] dii = di.GetDirectories();
            foreach (DirectoryInfo d in dii)
            {
                Ergodic(d, ref files);
            }
        }

        /// <summary>
        /// Speaks the current NavDirection and NavDistance values on a new thread. It does nothing
        /// unless the UI culture name starts with a given prefix and the previous announcement has
        /// finished.
        /// </summary>
        public static void PlayNavigation()
        {
            if (! System.Globalization.CultureInfo.CurrentCulture.Name.StartsWith(
                rUHBvwwu75Tn9nAqTc.u.aph(149612)))
            {
                return;
            }

            lock (soundIdle)
            {
                if (! (bool)soundIdle)
                {
                    return;
                }
            }

            soundThread = new Thread(PlayNavigationThread);
            soundThread.Start();
        }

        /// <summary>
        /// Marks speech as busy, plays both legs and marks it idle again. It reads the Nav fields
        /// only when it runs, so values set after PlayNavigation returns may be the ones spoken.
        /// </summary>
        static void PlayNavigationThread()
        {
            lock (soundIdle)
            {
                soundIdle = false;
            }

            SoundNavigate.Play2(
                NavDirection1,
                NavDistance1,
                NavDirection2,
                NavDistance2);

            lock (soundIdle)
            {
                soundIdle = true;
            }
        }

        /// <summary>
        /// Direction and distance fields for the two spoken legs, set by callers before
        /// PlayNavigation and read on the sound thread.
        /// </summary>
        public static ElviTor.DIRECT NavDirection2;

        public static ElviTor.DIRECT NavDirection1;

        public static double NavDistance1;

        public static double NavDistance2;

        /// <summary>
        /// Reused buffer that BLH2XYh fills on every position update.
        /// </summary>
        static QUADATIA.Data.XYH directionXyh = new QUADATIA.Data.XYH();

        static System.Threading.Timer refreshTimer;

        static Thread soundThread;

        /// <summary>
        /// Boxed bool used both as the idle flag and as the lock object; true means no announcement
        /// is playing.
        /// </summary>
        static object soundIdle = true;
    }
}

namespace ElviTor
{
	/// <summary>
	/// Builds spoken navigation from recorded clips. Each call plays clips one after another
	/// through MySoundPlayer, so the total length depends on how many clips are chosen.
	/// </summary>
	public class SoundNavigate
	{
        /// <summary>
        /// Speaks each distance digit by digit with no place words, for example 305.7 gives the
        /// clips for 3, 0 and 5, then the meter clip.
        /// </summary>
        public static void Play(DIRECT dirt1, double dist1, DIRECT dirt2, double dist2)
        {
            // Compares the length of the combined distance vector with 1000; for example 600 and
            // 800 give 360000 + 640000 = 1000000, so only the over-limit clip plays.
            if (dist1 * dist1 + dist2 * dist2 >= 1000 * 1000)
            {
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_geaterthen1000Km);
                return;
            }

            //DIR：
            QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir);
            __Play2(dirt1);

            //DIST:
            if (dist1 < 1)
            {
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_0);
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dot);
            }
            else
            {
                char[] numArray = ((int)dist1).ToString().ToCharArray();
                foreach (char item in numArray)
                {
                   SoundNavigate. __Play(item);
                }
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_meter);
            }

            // Half-second pause between the first and second leg.
            Thread.Sleep(500);

            //DIR：
            QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir);
            __Play2(dirt2);

            //DIST:
            if (dist2 < 1)
            {
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_0);
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dot);
            }
            else
            {
                char[] numArray2 = ((int)dist2).ToString().ToCharArray();
                foreach (char item in numArray2)
                {
                    __Play(item);
                }
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_meter);
            }
        }

        /// <summary>
        /// Same flow as Play, but the digits go through __Play2(char[], int), which adds hundred
        /// and ten words. Because the check below passes only when the squared sum is under
        /// 1000000, each distance is under 1000, and its integer part has at most three digits.
        /// </summary>
        public static void Play2(DIRECT dirt1, double dist1, DIRECT dirt2, double dist2)
        {
            if (dist1 * dist1 + dist2 * dist2 >= 1000 * 1000)
            {
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_geaterthen1000Km);
                return;
            }

            //DIR：
            QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir);
            __Play2(dirt1);
            //DIST:
            if (dist1 < 1)
            {
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_0);
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dot);
            }
            else
            {
                char[] numArray = ((int)dist1).ToString().ToCharArray();
                for (int i = 0; i < numArray.Length; i++)
                {
                    __Play2(numArray, i);
                }
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_meter);
            }
            Thread.Sleep(500);

            //DIR：
            QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir);
            __Play2(dirt2);
            //DIST:
            if (dist2 < 1)
            {
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_0);
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dot);
            }
            else
            {
                char[] numArray2 = ((int)dist2).ToString().ToCharArray();
                for (int i = 0; i < numArray2.Length; i++)
                {
                    __Play2(numArray2, i);
                }
                QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_meter);
            }
        }

        /// <summary>
        /// Plays the clip for one of the eight directions; any other value plays nothing and
        /// returns -1.
        /// </summary>
        static int __Play2(DIRECT dir)
        {
            switch (dir)
            {
                case DIRECT.EAST:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir_east);
                case DIRECT.SOUTH:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir_south);
                case DIRECT.WEST:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir_west);
                case DIRECT.NORTH:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir_north);
                case DIRECT.AHEAD:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir_ahead);
                case DIRECT.BACK:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir_back);
                case DIRECT.LEFT:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir_left);
                case DIRECT.RIGHT:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_dir_right);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Maps a digit character to its clip by subtracting '0'; a non-digit plays nothing and
        /// returns -1.
        /// </summary>
        static int __Play(char num)
        {
            switch (num - '0')
            {
                case 0:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_zero);
                case 1:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_1);
                case 2:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_2);
                case 3:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_3);
                case 4:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_4);
                case 5:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_5);
                case 6:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_6);
                case 7:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_7);
                case 8:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_8);
                case 9:
                    return QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_9);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Speaks digit i of a one- to three-digit number with place words. A zero digit plays no
        /// digit clip. For a three-digit number the first digit is followed by the hundred clip,
        /// and the middle digit by the ten clip unless it is '0'. For a two-digit number the first
        /// digit is followed by the ten clip. For example "305" becomes 3, hundred, 5 and "15"
        /// becomes 1, ten, 5.
        /// </summary>
        static void __Play2(char[] nums, int i)
        {
            switch (nums[i] - '0')
            {
                case 1:
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_1);
                    break;
                case 2:
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_2);
                    break;
                case 3:
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_3);
                    break;
                case 4:
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_4);
                    break;
                case 5:
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_5);
                    break;
                case 6:
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_6);
                    break;
                case 7:
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_7);
                    break;
                case 8:
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_8);
                    break;
                case 9:
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_9);
                    break;
            }

            if (nums.Length == 3)
            {
                if (i == 0)
                {
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_100);
                }
                else if (i == 1)
                {
                    if (nums[i] != '0')
                    {
                        QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_10);
                    }
                    return;
                }
            }
            else if (nums.Length == 2)
            {
                if (i == 0)
                {
                    QUADATIA.Win32.MySoundPlayer.Play(Properties.Resources.nav_10);
                }
            }
        }
	}
}
