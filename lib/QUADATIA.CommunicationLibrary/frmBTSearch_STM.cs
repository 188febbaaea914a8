/*
 * A WinForms dialog that drives a serial-attached Bluetooth module with text commands to find
 * nearby devices, look up each device's name and connect to the chosen one. Button handlers set
 * runningCMD and write a command. m_Comm_DataReceived gathers the replies in sbAll and moves
 * through the states: BTFind, then BTNameFind (one FR query per queued address in alBTAddress),
 * then Idle; or BTConnection, which ends with an OK dialog result. Found devices are kept in
 * alBluetoothItems, which is loaded from BTMonitorDB.cfg when the form is built and written back
 * when it closes. Connecting also writes a small serial settings file and shows a progress form on
 * its own thread, which the other paths stop by clearing its Running flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace QUADATIA.CommunicationLibrary
{
    public partial class frmBTSearch_STM : Form
    {
        /// <summary>
        /// 已查詢到的藍牙裝置MacAddress列表
        /// </summary>
        List<String> alBTAddress = new List<String>();
        /// <summary>
        /// 紀錄本地已查詢到的藍牙裝置列表
        /// </summary>
        List<BluetoothItem> alBluetoothItems = new List<BluetoothItem>();
        /// <summary>
        /// 資料接收數據緩衝區
        /// </summary>
        StringBuilder sbAll = new StringBuilder(2048);
        /// <summary>
        /// 目前選中列表項目持有的藍牙裝置資訊
        /// </summary>
        BluetoothItem biNow;
        /// <summary>
        /// 目前執行的藍牙通訊指令代號
        /// </summary>
        RunningCMD runningCMD;
        /// <summary>
        /// 藍牙裝置連線失敗的重試次數
        /// </summary>
        int intConnectRetry;
        /// <summary>
        /// 通訊埠物件
        /// </summary>
        ICommunication m_Comm;
        /// <summary>
        /// 連線中的視窗物件
        /// </summary>
        frmProgressBar frmPB;
        /// <summary>
        /// 查詢到的藍牙裝置儲存檔路徑
        /// </summary>
        string BTConfigDBPath = string.Empty;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkAddDevice;
        private System.Windows.Forms.Button btnBluetoothSearch;
        private System.Windows.Forms.Button btnConnection;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// A ListBox despite the name. Its item indices must match alBluetoothItems one for one,
        /// because the connect handler uses SelectedIndex to pick from that list. Every code path
        /// adds to, or clears, both lists together.
        /// </summary>
        private System.Windows.Forms.ListBox cmbAddressBody;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.CheckBox chkMasterAddress;
        private System.Windows.Forms.Button btnRecovery;

        /// <summary>
        /// 藍牙裝置視窗的建構子
        /// </summary>
        /// <param name="comm"></param>
        public frmBTSearch_STM(ICommunication comm)
        {
            InitializeComponent();
            // CodeBase is a URI-style path. The regex keeps the text after "file:" and turns
            // forward slashes into backslashes.
            string s = Assembly.GetExecutingAssembly().GetName().CodeBase;
            s = Regex.Match(s, "file:(.+)").Groups[1].Value.Replace("/", "\\");
            // Climbs up until the parent is the drive root. For C:\A\B\x.dll, s becomes C:\A\B,
            // then C:\A, where GetDirectoryName gives C:\, equal to the root, so the config file
            // is C:\A\BTMonitorDB.cfg.
            while (Path.GetPathRoot(s) != Path.GetDirectoryName(s))
            {
                s = Path.GetDirectoryName(s);
            }
            BTConfigDBPath = s + @"\BTMonitorDB.cfg";
            m_Comm = comm;
            // Unsubscribed in OnClosing. Removing a new delegate instance works there because
            // delegates compare equal by target and method.
            m_Comm.DataReceived += new DataReceiveEventHandler(m_Comm_DataReceived);

            // Fills alBluetoothItems first so the list box entries are added in the same order,
            // keeping the index match.
            LoadConfig();
            //在載入資料庫中既有的藍牙裝置項目到列表中
            foreach (BluetoothItem tempBluetoothItem in alBluetoothItems)
            {
                cmbAddressBody.Items.Add(tempBluetoothItem.Alias);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            Cursor.Current = Cursors.Default;
            m_Comm.DataReceived -= new DataReceiveEventHandler(m_Comm_DataReceived);
            // Persists the device list on every close, including Cancel and a successful connect.
            this.InvokeSaveConfig();
            base.OnClosing(e);
        }

        /// <summary>
        /// 藍牙查詢按鈕事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBluetoothSearch_Click(object sender, EventArgs e)
        {
            //檢查是否是新的查詢
            if (!chkAddDevice.Checked)
            {
                //是新的藍牙裝置查詢,需要清空之前藍牙裝置查詢的結果
                alBluetoothItems.Clear();
                cmbAddressBody.Items.Clear();
            }
            // Empties the reply buffer so markers from older replies are not matched by the BTFind
            // parser.
            sbAll.Remove(0, sbAll.Length);
            //更改游標圖示
            Cursor.Current = Cursors.WaitCursor;
            //停罰各個按鈕的功能
            btnBluetoothSearch.Enabled = false;
            btnConnection.Enabled = false;
            btnRecovery.Enabled = false;
            //清除先前掃描的藍牙裝置列表
            alBTAddress.Clear();
            //更換此窗體的狀態為搜尋藍牙裝置狀態
            runningCMD = RunningCMD.BTFind;
            m_Comm.WriteLine(string.Empty); //Only send command #13 enter
            m_Comm.WriteLine(Encoding.ASCII.GetString(BTCommandSet.ENTER_CMD_MODE));
        }
        /// <summary>
        /// 藍牙裝置連接事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnection_Click(object sender, EventArgs e)
        {
            try
            {
                // The progress form runs its own message loop on a new thread. frmPB is assigned
                // inside that thread, so the other handlers test it for null before invoking on
                // it.
                Action a = () =>
                {
                    frmPB = new frmProgressBar();
                    Application.Run(frmPB);
                };
                Thread t = new Thread(() =>
                {
                    a();
                });
                t.Start();

                //當藍牙裝置列表中有裝置且有選取裝置項目才做連接功能
                if ((cmbAddressBody.Items.Count > 0) && (cmbAddressBody.SelectedIndex != -1))
                {
                    //從alBluetoothItems拿到指定列表裝置讀取的裝置資訊
                    biNow = alBluetoothItems[cmbAddressBody.SelectedIndex];
                    //改變cursor樣式表
                    Cursor.Current = Cursors.WaitCursor;
                    //停罰各個按鈕的功能
                    btnBluetoothSearch.Enabled = false;
                    btnConnection.Enabled = false;
                    // Stop stays available so the user can abandon a connect attempt.
                    btnRecovery.Enabled = true;
                    //清除之前的已掃描的藍牙裝置列表
                    alBTAddress.Clear();
                    //轉換至藍牙裝置連線狀態
                    runningCMD = RunningCMD.BTConnection;
                    sbAll.Remove(0, sbAll.Length);
                    // Counts the "BT FAILURE" replies handled in the BTConnection state.
                    intConnectRetry = 0;
                    m_Comm.WriteLine("");

                    // Written before any connect command is sent, so the file records the selected
                    // address even if the connection fails.
                    SaveRS232Setting();

                    //是否為主機位址
                    if (!chkMasterAddress.Checked)
                    {
                        //發送藍牙裝置連接指令
                        m_Comm.WriteLine("C," + biNow.Address);
                    }
                    else if (chkMasterAddress.Checked)
                    {
                        //發送藍牙裝置連接指令
                        m_Comm.WriteLine("C," + biNow.Address);
                        //等待連線封包回來
                        System.Threading.Thread.Sleep(1000);
                        m_Comm.WriteLine("X,a18a"); //#1:分兩次發送
                        System.Threading.Thread.Sleep(1000);
                        m_Comm.WriteLine("X,0014"); //#2:分兩次發送
                        System.Threading.Thread.Sleep(1000);
                        m_Comm.WriteLine("R,1,3D,1E03,0000"); //#3
                        System.Threading.Thread.Sleep(1000);
                        //重置BTMola with Master Mode
                        BTSerial.ResetBT(); //#5 Reset with One Command
                        //等待重置
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in this handler is only reported with its stack trace.
                MessageBox.Show(ex.StackTrace);
            }
        }
        /// <summary>
        /// 紀錄BTmacAddress與BT設定資訊
        /// </summary>
        private void SaveRS232Setting()
        {
            string strAppPath = Assembly.GetExecutingAssembly().GetName().CodeBase;
            // Keeps the text up to and including the last backslash. If there is none, LastIndexOf
            // gives -1, the prefix is empty and the file lands in the working directory.
            strAppPath = strAppPath.Substring(0, strAppPath.LastIndexOf('\\') + 1);
            // append is false, so the file is overwritten each time. It holds three lines: a fixed
            // line settings string, the chosen address, and the first space-separated token of
            // DeviceSetting.
            using (StreamWriter sw = new StreamWriter(strAppPath + @"._RS232.cfg", false))
            {
                sw.WriteLine("9600,None,8,1");
                sw.WriteLine(biNow.Address);
                sw.WriteLine(m_Comm.DeviceSetting.Split(' ')[0]);
            }
        }
        /// <summary>
        /// 停止目前的藍牙操作並恢復為空閒狀態
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecovery_Click(object sender, EventArgs e)
        {
            // The progress form belongs to another thread, so its flag is cleared through Invoke.
            // Failures, for example a form that has already gone, are ignored.
            if (frmPB != null)
            {
                EventHandler m = (ss, ee) =>
                {
                    frmPB.Running = false;
                };
                try
                {
                    frmPB.Invoke(m);
                }
                catch { }
                Application.DoEvents();
            }
            // Idle makes m_Comm_DataReceived ignore further data, which ends any search, name
            // lookup or connect in progress.
            runningCMD = RunningCMD.Idle;
            Cursor.Current = Cursors.Default;
            // Connect is offered again only when a device is selected.
            btnConnection.Enabled = cmbAddressBody.SelectedIndex != -1;
            btnBluetoothSearch.Enabled = true;
            System.Threading.Thread.Sleep(10);
            //閃爍搜尋按鈕
            BlinkButton();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (frmPB != null)
            {
                EventHandler m = (ss, ee) =>
                {
                    frmPB.Running = false;
                };
                try
                {
                    frmPB.Invoke(m);
                }
                catch { }
                Application.DoEvents();
            }
            // Setting DialogResult closes the modal dialog, which runs OnClosing and saves the
            // list.
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 接收資料事件:用於接收藍牙傳送回來的資料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="rxBytes"></param>
        void m_Comm_DataReceived(ICommunication sender, int rxBytes)
        {
            //是否空閒
            if (runningCMD == RunningCMD.Idle)
            {
                // In the Idle state, incoming data is not read here.
                return;
            }
            int head = 0;
            int tail = 0;
            // Appends rather than replaces, so a reply split over several events is joined before
            // the markers are searched.
            sbAll.Append(m_Comm.ReadExisting());
            var sAll = sbAll.ToString();
            string sbtName = string.Empty;
            switch (runningCMD)
            {
                //準備搜尋藍牙裝置
                case RunningCMD.BTFind:
                    // Search output is taken as complete only once "FW" and a later "CONND" are
                    // both present.
                    head = sAll.IndexOf("FW");
                    //如果沒有FWXXXXX表示沒有搜尋到
                    if (head == -1)
                    {
                        return;
                    }
                    //尋找搜尋結果的結尾文字
                    tail = sAll.IndexOf("CONND", head);
                    if (tail == -1)
                    {
                        return;
                    }
                    //取得有效的搜尋位址
                    var sTemp = sAll.Substring(head, tail - head);
                    //符合BT裝置位址
                    var matches = Regex.Matches(sTemp,
                        @"(?<MAC_AddressHeader>[\d,\w]*)(?<MAC_AddressBody>\d{12})"
                        , RegexOptions.Compiled);
                    //如果沒有任何匹配到藍牙位址則回到一般狀態
                    if (matches.Count == 0)
                    {
                        // The buffer is left as it is here. The next search clears it.
                        runningCMD = RunningCMD.Idle;
                        Cursor.Current = Cursors.Default;
                        EventHandler m = (ss, ee) =>
                        {
                            btnConnection.Enabled = false;
                            btnBluetoothSearch.Enabled = true;
                            BlinkButton();
                        };
                        try
                        {
                            Invoke(m);
                        }
                        catch { }
                        return;
                    }
                    foreach (Match match in matches)
                    {
                        // Skips addresses already saved in alBluetoothItems and repeats within
                        // this scan.
                        if (!IsKnownAddress(match.Value) && !alBTAddress.Contains(match.Value))
                        {
                            alBTAddress.Add(match.Value);
                        }
                    }
                    //使用完sbAll釋放記憶體
                    sbAll.Remove(0, sbAll.Length);
                    //如果沒有任何匹配到藍牙位址則回到一般狀態
                    if (alBTAddress.Count == 0)
                    {
                        runningCMD = RunningCMD.Idle;
                        Cursor.Current = Cursors.Default;
                        EventHandler m = (ss, ee) =>
                        {
                            btnConnection.Enabled = false;
                            btnBluetoothSearch.Enabled = true;
                            BlinkButton();
                        };
                        try
                        {
                            Invoke(m);
                        }
                        catch { }
                        return;
                    }
                    else
                    {
                        // alBTAddress now acts as a queue. Element 0 is always the address whose
                        // name is being asked for.
                        runningCMD = RunningCMD.BTNameFind;
                        EventHandler m = (ss, ee) =>
                        {
                            btnRecovery.Enabled = true;
                        };
                        try
                        {
                            Invoke(m);
                        }
                        catch { }
                        m_Comm.WriteLine("");
                        m_Comm.WriteLine("FR," + alBTAddress[0]);
                    }
                    break;
                //搜尋MAC位址的別名
                case RunningCMD.BTNameFind:
                    // A name reply is recognised by the echo of its own FR command followed by
                    // "END\r\n".
                    head = sAll.IndexOf("FR," + alBTAddress[0]);
                    if (head == -1)
                    {
                        return;
                    }
                    tail = sAll.IndexOf("END\r\n", head);
                    if (tail == -1)
                    {
                        //查詢別名失敗則改查下一個位址
                        tail = sAll.IndexOf("BT FAILURE", head);
                        if (tail != -1)
                        {
                            // Drops everything through the 10 characters of "BT FAILURE", so the
                            // next lookup cannot see this failure again.
                            sbAll.Remove(0, tail + 10);
                            // The failed address is dequeued only when others remain. If it was
                            // the last one, the search ends with it still queued, and the next
                            // search or connect clears it.
                            if (alBTAddress.Count > 1)
                            {
                                alBTAddress.RemoveAt(0);
                                m_Comm.WriteLine("");
                                m_Comm.WriteLine("FR," + alBTAddress[0]);
                                return;
                            }
                            runningCMD = RunningCMD.Idle;
                            Cursor.Current = Cursors.Default;
                            EventHandler m = (ss, ee) =>
                            {
                                btnConnection.Enabled = cmbAddressBody.SelectedIndex != -1;
                                btnBluetoothSearch.Enabled = true;
                                BlinkButton();
                            };
                            try
                            {
                                Invoke(m);
                            }
                            catch { }
                        }
                        return;
                    }
                    //取得藍牙裝置別名
                    sbtName = sAll.Substring(head, tail - head);
                    // Takes the first complete line between two CRLFs after the echo. From
                    // "FR,X\r\nMyName\r\n" it yields "MyName".
                    Match nameMatch = Regex.Match(sbtName, @"(?<=\r\n)[^\r\n]+(?=\r\n)", RegexOptions.Compiled);
                    if (nameMatch.Success)
                    {
                        sbtName = nameMatch.Value;
                    }
                    else
                    {
                        sbtName = "Unknown Device";
                    }
                    // Both lists gain the item in one UI-thread step, keeping their indices
                    // matched. Invoke is synchronous, so the count check below sees the dequeue.
                    EventHandler addItem = (ss, ee) =>
                    {
                        BluetoothItem BI = new BluetoothItem();
                        BI.Address = alBTAddress[0];
                        BI.Alias = sbtName;
                        alBluetoothItems.Add(BI);
                        cmbAddressBody.Items.Add(sbtName);
                        alBTAddress.RemoveAt(0);
                    };
                    try
                    {
                        Invoke(addItem);
                    }
                    catch { }
                    if (alBTAddress.Count == 0)
                    {
                        // After the last name, the first entry is selected if none is, so Connect
                        // can be enabled.
                        EventHandler m = (ss, ee) =>
                        {
                            if (cmbAddressBody.SelectedIndex == -1 && cmbAddressBody.Items.Count > 0)
                            {
                                cmbAddressBody.SelectedIndex = 0;
                            }
                            btnConnection.Enabled = cmbAddressBody.SelectedIndex != -1;
                            btnBluetoothSearch.Enabled = true;
                            BlinkButton();
                        };
                        try
                        {
                            Invoke(m);
                        }
                        catch { }
                        runningCMD = RunningCMD.Idle;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    m_Comm.WriteLine("");
                    m_Comm.WriteLine("FR," + alBTAddress[0]);
                    break;
                //藍牙裝置連接狀態
                case RunningCMD.BTConnection:
                    //是否為主機模式
                    bool isMasterMode = false;
                    // The checkbox is read on the UI thread.
                    EventHandler checkMode = (ss, ee) =>
                    {
                        isMasterMode = chkMasterAddress.Checked;
                    };
                    try
                    {
                        Invoke(checkMode);
                    }
                    catch { }
                    //檢查是否為主機模式
                    if (!isMasterMode)
                    {
                        //搜尋C,藍牙裝置位值
                        head = sAll.IndexOf("C," + biNow.Address);
                        //如果沒有則返回等待更多的藍牙裝置訊息
                        if (head == -1)
                        {
                            return;
                        }
                        tail = sAll.IndexOf("BT CONNECT", head);
                    }
                    else
                    {
                        // In master mode several commands were sent, so "BT CONNECT" is accepted
                        // anywhere in the buffer.
                        tail = sAll.IndexOf("BT CONNECT");
                    }
                    if (tail == -1)
                    {
                        // In master mode head is still 0, so the failure search covers the whole
                        // buffer.
                        tail = sAll.IndexOf("BT FAILURE", head);
                        if (tail != -1)
                        {
                            sbAll.Remove(0, tail + 10);
                            intConnectRetry++;
                            // The counter passes 8 on the ninth failure, so up to eight resends
                            // follow the first attempt before giving up.
                            if (intConnectRetry > 8)
                            {
                                Cursor.Current = Cursors.Default;
                                if (frmPB != null)
                                {
                                    EventHandler o = (ss, ee) =>
                                    {
                                        frmPB.Running = false;
                                    };
                                    try
                                    {
                                        frmPB.Invoke(o);
                                    }
                                    catch { }
                                    Application.DoEvents();
                                }
                                EventHandler p = (ss, ee) =>
                                {
                                    btnConnection.Enabled = cmbAddressBody.SelectedIndex != -1;
                                    btnBluetoothSearch.Enabled = true;
                                    BlinkButton();
                                };
                                try
                                {
                                    Invoke(p);
                                }
                                catch { }
                                runningCMD = RunningCMD.Idle;
                                MessageBox.Show(Properties.Resources.BTConnectionFailed);
                                return;
                            }
                            //重新發送藍牙裝置連接指令
                            if (!isMasterMode)
                            {
                                m_Comm.WriteLine("C," + biNow.Address);
                            }
                        }
                        return;
                    }
                    //藍牙裝置已經連接上
                    intConnectRetry = 0;
                    if (frmPB != null)
                    {
                        EventHandler n = (ss, ee) =>
                        {
                            frmPB.Running = false;
                        };
                        try
                        {
                            frmPB.Invoke(n);
                        }
                        catch { }
                    }
                    EventHandler done = (ss, ee) =>
                    {
                        DialogResult = DialogResult.OK;
                    };
                    try
                    {
                        Invoke(done);
                    }
                    catch { }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 在UI執行緒上儲存設定檔資訊
        /// </summary>
        private void InvokeSaveConfig()
        {
            // Runs SaveConfig on the form's thread. Any exception from writing the file is
            // swallowed.
            EventHandler m = (ss, ee) =>
            {
                SaveConfig();
            };
            try
            {
                this.Invoke(m);
            }
            catch { }
        }

        /// <summary>
        /// 儲存設定檔資訊
        /// </summary>
        public void SaveConfig()
        {
            FileInfo FI = new FileInfo(this.BTConfigDBPath);
            // CreateText overwrites the file. The header line must come first, because LoadConfig
            // reads nothing else unless that line matches.
            StreamWriter writeFile = File.CreateText(BTConfigDBPath);
            writeFile.WriteLine("SearchRangeScale=1");
            foreach (BluetoothItem BI in alBluetoothItems)
            {
                writeFile.WriteLine(BI.ToString());
            }
            writeFile.Close();
        }
        /// <summary>
        /// 載入設定檔
        /// </summary>
        public void LoadConfig()
        {
            // Cleared first, so a missing file leaves an empty list rather than stale entries.
            alBluetoothItems.Clear();
            double BSRS = -1;
            //當檔案不存在時返回
            if (!File.Exists(BTConfigDBPath))
            {
                return;
            }
            StreamReader readFile = File.OpenText(BTConfigDBPath);
            String readLine = readFile.ReadLine();
            Match m = Regex.Match(readLine, @"SearchRangeScale=(?<BSRS>[\d.]*)");
            if (m.Success)
            {
                // The parsed scale is passed to BluetoothItem.TryParse for every later line. Lines
                // that fail to parse are skipped.
                BSRS = Double.Parse(m.Groups["BSRS"].Value);
                while (readFile.Peek() != -1)
                {
                    readLine = readFile.ReadLine();
                    BluetoothItem BI;
                    if (BluetoothItem.TryParse(readLine, BSRS, out BI))
                    {
                        alBluetoothItems.Add(BI);
                    }
                }
            }
            readFile.Close();
        }
        /// <summary>
        /// 按鈕閃爍
        /// </summary>
        void BlinkButton()
        {
            // Three quick flashes of about 20 ms each. Update forces the green frame to paint
            // before the color is restored. It must run on the UI thread, which is why the data
            // handler calls it through Invoke.
            Color c = btnBluetoothSearch.BackColor;
            for (int i = 0; i < 3; i++)
            {
                btnBluetoothSearch.BackColor = Color.LightGreen;
                btnBluetoothSearch.Update();
                System.Threading.Thread.Sleep(10);
                btnBluetoothSearch.BackColor = c;
                System.Threading.Thread.Sleep(10);
            }
        }
        /// <summary>
        /// 檢查藍牙位址是否已存在於裝置列表中
        /// </summary>
        bool IsKnownAddress(string checkMACAddress)
        {
            // An exact string comparison against the saved addresses, so any difference in header
            // text counts as a new address.
            foreach (BluetoothItem tempBluetoothItem in this.alBluetoothItems)
            {
                if (tempBluetoothItem.Address == checkMACAddress)
                {
                    return true;
                }
            }
            return false;
        }
        #region 2011-1108 解決SendCommand失敗問題
        /// <summary>
        /// 發送藍牙裝置指令
        /// </summary>
        /// <param name="comm"></param>
        /// <param name="send"></param>
        /// <param name="ack"></param>
        /// <param name="sendtime"></param>
        /// <param name="waitackms"></param>
        /// <returns></returns>
        public bool SendCommand(System.IO.Ports.SerialPort comm, string send, string ack, int sendtime, int waitackms)
        {
            // sbRx is not reset between attempts, so an ack that arrives late from an earlier send
            // still counts. If sendtime is 0 or less, nothing is sent and false is returned.
            StringBuilder sbRx = new StringBuilder(1024);

            //	send
            for (int a = 0; a < sendtime; a++)
            {
                comm.WriteLine(send);
                int nowTick = Environment.TickCount;
                //	wait ack
                while (Environment.TickCount - nowTick < waitackms)
                {
                    sbRx.Append(comm.ReadExisting());
                    if (sbRx.ToString().IndexOf(ack) != -1)
                        return true;
                    System.Threading.Thread.Sleep(10);
                }
            }
            return false;
        }
        #endregion

        private void cmbAddressBody_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the list acts like the Connect button, but only while that button is
            // enabled.
            if (e.KeyData == Keys.Enter && btnConnection.Enabled)
            {
                btnConnection_Click(btnConnection, new EventArgs());
            }
        }

        private void cmbAddressBody_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection change enables Connect only while no command is running.
            btnConnection.Enabled = cmbAddressBody.SelectedIndex != -1 && runningCMD == RunningCMD.Idle;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both checkboxes start checked, which means append mode and master mode by default. With
        /// no control box and no border, the form closes only through its buttons or a
        /// DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBTSearch_STM));
            this.chkAddDevice = new System.Windows.Forms.CheckBox();
            this.btnBluetoothSearch = new System.Windows.Forms.Button();
            this.btnConnection = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbAddressBody = new System.Windows.Forms.ListBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.chkMasterAddress = new System.Windows.Forms.CheckBox();
            this.btnRecovery = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkAddDevice
            // 
            this.chkAddDevice.Checked = true;
            this.chkAddDevice.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkAddDevice, "chkAddDevice");
            this.chkAddDevice.Name = "chkAddDevice";
            // 
            // btnBluetoothSearch
            // 
            resources.ApplyResources(this.btnBluetoothSearch, "btnBluetoothSearch");
            this.btnBluetoothSearch.Name = "btnBluetoothSearch";
            this.btnBluetoothSearch.Tag = "Find";
            this.btnBluetoothSearch.Click += new System.EventHandler(this.btnBluetoothSearch_Click);
            // 
            // btnConnection
            // 
            resources.ApplyResources(this.btnConnection, "btnConnection");
            this.btnConnection.Name = "btnConnection";
            this.btnConnection.Tag = "Conn";
            this.btnConnection.Click += new System.EventHandler(this.btnConnection_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "Exit";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbAddressBody
            // 
            resources.ApplyResources(this.cmbAddressBody, "cmbAddressBody");
            this.cmbAddressBody.Name = "cmbAddressBody";
            this.cmbAddressBody.SelectedIndexChanged += new System.EventHandler(this.cmbAddressBody_SelectedIndexChanged);
            this.cmbAddressBody.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAddressBody_KeyDown);
            // 
            // lblDevice
            // 
            resources.ApplyResources(this.lblDevice, "lblDevice");
            this.lblDevice.Name = "lblDevice";
            // 
            // chkMasterAddress
            // 
            this.chkMasterAddress.Checked = true;
            this.chkMasterAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkMasterAddress, "chkMasterAddress");
            this.chkMasterAddress.Name = "chkMasterAddress";
            // 
            // btnRecovery
            // 
            resources.ApplyResources(this.btnRecovery, "btnRecovery");
            this.btnRecovery.Name = "btnRecovery";
            this.btnRecovery.Tag = "Stop";
            this.btnRecovery.Click += new System.EventHandler(this.btnRecovery_Click);
            // 
            // frmBTSearch_STM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.chkAddDevice);
            this.Controls.Add(this.chkMasterAddress);
            this.Controls.Add(this.cmbAddressBody);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConnection);
            this.Controls.Add(this.btnRecovery);
            this.Controls.Add(this.btnBluetoothSearch);
            this.Controls.Add(this.lblDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmBTSearch_STM";
            this.ResumeLayout(false);
        }
    }
}
