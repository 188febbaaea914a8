/*
 * Wraps the handheld's Bluetooth power control and SPI registration helpers behind static calls,
 * and builds the connection sequences on top of them. Power calls go to GPIO_OP, and registration
 * and SPI queries go to hdrg. QSeriesType reads a model ID over SPI and caches it in MType.
 * SendCommand is the shared step: it switches the shared CommTransStatus to Command mode, writes a
 * string and polls for an acknowledgement. The Open_* routines chain it with port setup and a
 * device-search dialog. Open_Q5 powers the module and then runs Open_IC, while Close_Q5 only
 * powers it down.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;


namespace QUADATIA.CommunicationLibrary
{
	// <summary>
	// 手持机蓝牙功能接口
	// <summary>
	public sealed class BTSerial
	{
		#region 内部模型
        public enum QType { Init, Unknow, QSeries, Q1A, Q5B, Q1B, QM1, QM3, QM3P, IH10, Q6, Q8, Q96CS }

        /// <summary>
        /// Cached model, shared by all callers because it is static; 0 is QType.Init, which
        /// QSeriesType reads as "not yet probed".
        /// </summary>
        private static QType MType = 0;

		#endregion

		#region 外部函数

        // <summary>
        // 打开STM蓝牙
        // <summary>
        public static int OpenBT() { return GPIO_OP.OpenBT(); }

        // <summary>
        // 关闭蓝牙
        // <summary>
        public static int CloseBT() { return GPIO_OP.CloseBT(); }

        // <summary>
        // 重置蓝牙
        // <summary>
        public static int ResetBT() { return GPIO_OP.ResetBT(); }
        
        // <summary>
        // 检测注册器
        // <summary>
        public static int CheckRegisterStatus(ref int year, ref int month, ref int day) { return hdrg.CheckRegisterStatus(ref year, ref month, ref day); }

        // <summary>
        // 取得SPI设备ID号
        // <summary>
        public static int GetDisplayDeviceIdString(byte[] pstring, int maxstrlen) { return hdrg.GetDisplayDeviceIdString(pstring, maxstrlen); }

        // <summary>
        // 注册
        // <summary>
        public static int Register(byte[] pstring) { return hdrg.Register(pstring); }

        // <summary>
        // 初始化SPI端口
        // <summary>
        public static bool InitSPI() { return hdrg.InitSPI(); }

        /// <summary>
        /// Fills p10 with the model ID bytes read through hdrg; QSeriesType treats a return of 0 as
        /// failure.
        /// </summary>
        public static int CheckQType(byte[] p10) { return hdrg.CheckType(p10); }

        public static QType QSeriesType
        {
            get
            {
                // Only Windows CE devices are probed; on any other platform the result is Unknow
                // and nothing is cached.
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    if (MType == QType.Init)
                    {

                        // An OEM string containing either marker returns Unknow without setting
                        // MType, so this check runs again on the next read.
                        string orcl = Win32.Win32API.GetOemInfo().ToUpper();
                        if (orcl.IndexOf("ORIGINAL EQUIPMENT MANUFACTURER") != -1 || orcl.IndexOf("OTDR") != -1)
                        {
                            return QType.Unknow;
                        }
                        // SPI is initialised before the type query; the 10 returned bytes are
                        // compared as ASCII characters, so for example 'Q','M','3','P' selects
                        // QM3P.
                        BTSerial.InitSPI();
                        byte[] ss = new byte[10];
                        int ret = BTSerial.CheckQType(ss);
                        if (ret == 0)
                        {
                            MType = QType.Unknow;
                        }

                        // Order matters: QM3P is tested before QM3 because the QM3 test looks only
                        // at three bytes and would also match "QM3P"; a first byte of 255 is taken
                        // as QSeries as well.
                        if (ss[0] == 255 || ss[0] == 'Q' && ss[1] == '5' && (ss[2] == '\0' || ss[2] == 255))
                        {
                            MType = QType.QSeries;
                        }
                        else if (ss[0] == 'Q' && ss[1] == 'M' && ss[2] == '3' && ss[3] == 'P')
                        {
                            MType = QType.QM3P;
                        }
                        else if (ss[0] == 'I' && ss[1] == 'H' && ss[2] == '1' && ss[3] == '0')
                        {
                            MType = QType.IH10;
                        }
                        else if (ss[0] == 'Q' && ss[1] == '1' && ss[2] == 'A')
                        {
                            MType = QType.Q1A;
                        }
                        else if (ss[0] == 'Q' && ss[1] == '1' && ss[2] == 'B')
                        {
                            MType = QType.Q1B;
                        }
                        else if (ss[0] == 'Q' && ss[1] == '5' && ss[2] == 'B')
                        {
                            MType = QType.Q5B;
                        }
                        else if (ss[0] == 'Q' && ss[1] == 'M' && ss[2] == '1')
                        {
                            MType = QType.QM1;
                        }
                        else if (ss[0] == 'Q' && ss[1] == 'M' && ss[2] == '3')
                        {
                            MType = QType.QM3;
                        }
                        else if (ss[0] == 'Q' && ss[1] == '6')
                        {
                            MType = QType.Q6;
                        }
                        else if (ss[0] == 'Q' && ss[1] == '8')
                        {
                            MType = QType.Q8;
                        }
                        else
                        {
                            MType = QType.Unknow;
                        }
                    }
                    return MType;
                }
                return QType.Unknow;
            }
        }

        /// <summary>
        /// Writes send up to sendtime times, each time polling every 10 ms for up to waitackms
        /// milliseconds, and returns true as soon as ack appears anywhere in the text read so far.
        /// For example, sendtime 3 and waitackms 1500 wait about 4.5 s at most. The buffer is not
        /// cleared between attempts, so an acknowledgement that arrives late from an earlier write
        /// still counts.
        /// </summary>
        public static bool SendCommand(ICommunication comm, string send, string ack, int sendtime, int waitackms, CommTransStatus cts)
        {
            System.Text.StringBuilder str;
            int startwait;


            try
            {
                CommTransStatus.RunMode tt;

                tt = cts.Mode;

                // Switches the shared status to Command mode, then waits up to 500 ms for the
                // Reading status to clear; if it does not clear, the previous mode is put back and
                // false returned.
                cts.Mode = CommTransStatus.RunMode.Command;

                if (WaitCommSingel(500, cts) == false)
                {
                    cts.Mode = tt;
                    return false;
                }
                str = new System.Text.StringBuilder(1024);

                for (int j = 0; j < sendtime; j++)
                {
                    comm.Write(send);

                    startwait = Environment.TickCount;
                    // Subtracting TickCount values keeps the elapsed time correct even when the
                    // counter wraps.
                    while (Environment.TickCount - startwait < waitackms)
                    {
                        str.Append(comm.ReadExisting());

                        if (str.ToString().IndexOf(ack) != -1)
                        {
                            return true;
                        }
                        System.Threading.Thread.Sleep(10);
                    }
                }
                return false;
            }
            finally
            {
                // Every exit, including the early returns, leaves the mode at Data.
                cts.Mode = CommTransStatus.RunMode.Data;
            }
        }


        public static bool Open_CF(ICommunication comm)
        {
            // Keeps only the text before the first comma of DeviceSetting and appends fixed line
            // settings; for example "COM5,9600,N,8,1" becomes "COM5,1,N,8,1,RTS,None,0".
            comm.DeviceSetting = comm.DeviceSetting.Split(',')[0] + ",1,N,8,1,RTS,None,0";
            
            comm.Open();

            if (comm.IsOpen)
            {
                // This fixed byte sequence is written once the port is open; a write failure is
                // only logged to CommunicationError.txt, and the result still depends on IsOpen
                // alone.
                byte[] CFDATA = { 0x55, 0xAA, 0x01, 0x0A };
                try
                {
                    comm.Write(CFDATA, 0, CFDATA.Length);
                }
                catch (Exception ex)
                {
                    QUADATIA_IO.AppendStringToFile(QUADATIA_IO.CurrentPath + "\\CommunicationError.txt", "\r\n" + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                }
            }
            return comm.IsOpen;
        }

        /// <summary>
        /// Opens the port at 115200 and confirms the module with a "&lt;TR&gt;" and "&gt;PONG&lt;"
        /// exchange, trying at most twice. Command mode is then held while frmBTSearch runs, and
        /// cancelling the dialog closes the port. Data mode is restored afterwards, and a final
        /// command must be acknowledged with "&gt;@&lt;"; otherwise the port is closed and false
        /// returned.
        /// </summary>
        public static bool Open_IC(ICommunication comm, CommTransStatus cts)
        {
            Cursor.Current = Cursors.WaitCursor;

            comm.DeviceSetting = comm.DeviceSetting.Split(',')[0] + ",115200,N,8,1,RTS,None,0";

            bool open_flag = false;
            for (int i = 0; i < 2; i++)
            {
                comm.Open();

                // A failed open ends the attempt at once; only a failed handshake leads to a
                // second try.
                if (comm.IsOpen == false)
                {
                    Cursor.Current = Cursors.Default;
                    return false;
                }


                // Gives the module 3 s after opening before the first handshake.
                System.Threading.Thread.Sleep(3000);

                if (BTSerial.SendCommand(comm, "<TR>", ">PONG<", 3, 1500, cts) == false)
                {
                    comm.Close();
                }
                else
                {
                    open_flag = true;
                    break;
                }
            }

            if (open_flag == false)
            {
                Cursor.Current = Cursors.Default;
                return false;
            }

            CommTransStatus.RunMode tt;

            tt = cts.Mode;

            cts.Mode = CommTransStatus.RunMode.Command;

            if (WaitCommSingel(500, cts) == false)
            {
                cts.Mode = tt;
                return false;
            }
            Cursor.Current = Cursors.Default;

            frmBTSearch btsch = new frmBTSearch(comm);

            if (btsch.ShowDialog() != DialogResult.OK)
            {
                comm.Close();
                cts.Mode = CommTransStatus.RunMode.Data;
                return false;
            }

            cts.Mode = CommTransStatus.RunMode.Data;

            // SendCommand switches to Command mode itself for this exchange and leaves Data mode
            // afterwards.
            if (BTSerial.SendCommand(comm, "<141623>", ">@<", 1, 1000, cts) == false)
            {
                comm.Close();
                return false;
                
            }

            return true;
        }
        //打开蓝牙ic模块
        public static bool Open_Q5(ICommunication comm, CommTransStatus cts)
        {
            // Powers the module before the port handshake; on any failure the port is closed if it
            // is still open, and the module is powered off again.
            BTSerial.OpenBT();

            bool ic_flag = Open_IC(comm, cts);

            if (ic_flag == false || comm.IsOpen == false)
            {
                if (comm.IsOpen)
                {
                    comm.Close();
                }
                BTSerial.CloseBT();
                return false;
            }

            return true;
        }
        //关闭蓝牙ic模块
        public static bool Close_Q5()
        {
            BTSerial.CloseBT();
            return true;
        }

        /// <summary>
        /// On Windows CE, returns true when SPI initialises and the device ID read into a 256-byte
        /// buffer is non-empty. ID receives that ASCII text with trailing NUL bytes removed.
        /// Exceptions are logged and give false.
        /// </summary>
        public static bool TestQ5(ref string ID)
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                try
                {
                    bool spi_flag = BTSerial.InitSPI();
                    if (spi_flag)
                    {
                        byte[] a = new byte[256];
                        BTSerial.GetDisplayDeviceIdString(a, a.Length);
                        ID = (Encoding.ASCII.GetString(a, 0, a.Length));
                        ID = ID.TrimEnd('\0');
                        return ID.Length > 0;
                    }

                }
                catch (Exception ex)
                {
                    QUADATIA_IO.AppendStringToFile(QUADATIA_IO.CurrentPath + "\\CommunicationError.txt", "\r\n" + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Opens the port and resets the module, then requires "ACK" to "+++" (up to 6 tries of 1
        /// s) and "I/O OK" to AT+RESET (up to 3 tries) before resetting again. Success is the
        /// frmBTSearch_STM dialog returning OK.
        /// </summary>
        public static bool Open_STM_BT(ICommunication comm, CommTransStatus cts)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            comm.Open();
            BTSerial.ResetBT();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            if (!comm.IsOpen)
            {
                return false;
            }

            if (BTSerial.SendCommand(comm, "+++", "ACK", 6, 1000, cts) == false)
            {
                return false;
            }

            if (BTSerial.SendCommand(comm, "AT+RESET\r\n", "I/O OK", 3, 1000, cts) == false)
            {
                return false;
            }
            BTSerial.ResetBT();

            frmBTSearch_STM btsch = new frmBTSearch_STM(comm);
            return btsch.ShowDialog() == DialogResult.OK;

        }
        /// <summary>
        /// Resets the module, pauses 1 s on each side of a "+++" exchange expecting "I/O OK" (up to
        /// 5 tries of 3 s), then resets again; the exchange result is not checked.
        /// </summary>
        public static void Close_STM_BT(ICommunication comm, CommTransStatus cts)
        {
            BTSerial.ResetBT();
            System.Threading.Thread.Sleep(1000);
            BTSerial.SendCommand(comm, "+++", "I/O OK", 5,3000, cts);
            System.Threading.Thread.Sleep(1000);

            BTSerial.ResetBT();

        }

        /// <summary>
        /// Polls every 10 ms until cts.Status leaves Reading or timeout ms pass, and returns
        /// whether it has left Reading, so it returns true at once when nothing is being read.
        /// </summary>
        public static bool WaitCommSingel(int timeout, CommTransStatus cts)
        {
            int startTick = Environment.TickCount;

            while (cts.Status == CommTransStatus.RunStatus.Reading && Environment.TickCount - startTick < timeout)
            {
                System.Threading.Thread.Sleep(10);
            }

            return cts.Status != CommTransStatus.RunStatus.Reading;
        }
		#endregion
	}

}
