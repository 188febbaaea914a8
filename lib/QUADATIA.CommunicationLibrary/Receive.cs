/*
 * Reads bytes from an ICommunication channel and feeds them to a Protocol parser in one of two
 * modes. In message mode, DataReceivedCallBack drains the port into _bzBuffer and posts a window
 * message to nMessageHandle. Dispatch then runs the protocol's SearchOne and Analyze on that
 * buffer, and bufferLock keeps the two from touching it at once. In packet mode,
 * DataReceivedCallBack_Paket reads and parses inside the callback, with CTS.Status marking a read
 * in progress. Open chooses a connection routine from CommunicationBy and ConnectLastGPS and
 * attaches the handler for the current mode; Close waits for a packet read to finish before it
 * closes.
 */
namespace QUADATIA.CommunicationLibrary
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using QUADATIA.Win32;

    public class Receive<ProtocolType, MsgDataType> : IDisposable where ProtocolType: Protocol<MsgDataType> where MsgDataType: IDataType, new()
    {
        /// <summary>
        /// Passes straight through to the channel; CommPort and Baudrate read it as "port,baud".
        /// </summary>
        public string DeviceSetting
        {
            get { return Comm.DeviceSetting; }
            set { Comm.DeviceSetting = value; }
        }

        /// <summary>
        /// When true, both data callbacks and Dispatch return at once; Open resets it to false.
        /// </summary>
        public bool blOverDay;
        public bool blMessageBigDataMode;
        /// <summary>
        /// Window handle that is notified of new data; -1 makes the message-mode callback discard
        /// its input.
        /// </summary>
        public int nMessageHandle = -1;

        private bool m_isMessageMode = true;

        /// <summary>
        /// The setter only swaps handlers while the channel is open; otherwise just the flag
        /// changes and Open attaches the right handler later. Both handlers are removed first so
        /// that exactly one stays attached, and bufferLock is signalled so the message path can
        /// take it.
        /// </summary>
        public bool IsMessageMode
        {
            get
            {
                return m_isMessageMode;
            }
            set
            {
                m_isMessageMode = value;
                if (m_comm != null)
                {
                    if (!(m_comm.IsOpen))
                    {
                        return;
                    }
                    m_comm.DataReceived -= DataReceivedCallBack;
                    m_comm.DataReceived -= DataReceivedCallBack_Paket;
                    if (IsMessageMode)
                    {
                        m_comm.DataReceived += DataReceivedCallBack;
                        bufferLock.Set();
                    }
                    else
                    {
                        m_comm.DataReceived += DataReceivedCallBack_Paket;
                    }
                }
            }
        }

        /// <summary>
        /// For "3,9600" the getter returns 3, and setting 5 writes "5,9600". The setter keeps only
        /// the first two fields and needs at least two.
        /// </summary>
        public int CommPort
        {
            get
            {
                string[] strArr = this.DeviceSetting.Split(',');
                return int.Parse(strArr[0]);
            }
            set
            {
                string[] strArr = this.DeviceSetting.Split(',');
                strArr[0] = value.ToString();
                this.DeviceSetting = strArr[0] + "," + strArr[1];
            }
        }

        public int Baudrate
        {
            get
            {
                string[] strArr = this.DeviceSetting.Split(',');
                return int.Parse(strArr[1]);
            }
            set
            {
                string[] strArr = this.DeviceSetting.Split(',');
                strArr[1] = value.ToString();
                this.DeviceSetting = strArr[0] + "," + strArr[1];
            }
        }

        /// <summary>
        /// Shared with the protocol through DataAnalyzer and Open, and with the Bluetooth open
        /// routines. Mode gates both data callbacks, and Status tells Close whether a packet read
        /// is still running.
        /// </summary>
        public volatile CommTransStatus CTS = new CommTransStatus();

        /// <summary>
        /// Bytes received but not yet handed to the protocol; both modes clear it outright once it
        /// passes a size threshold.
        /// </summary>
        protected List<byte> _bzBuffer = new List<byte>(MAXBLOCK);
        protected ICommunication m_comm;
        protected ProtocolType _mainProtocol;
        private bool m_usingAnalyzer = true;
        /// <summary>
        /// Reused on each raise to collect handlers that are removed after the call loop.
        /// </summary>
        private List<DataDispatched> failedHandlers = new List<DataDispatched>();
        private DataDispatched dataDispatched;

        public event DataDispatched OnData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                dataDispatched += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                dataDispatched -= value;
            }
        }

        public ICommunication Comm { get { return m_comm; } }

        /// <summary>
        /// GetInvocationList returns a snapshot, so removing handlers while looping over it is
        /// sound.
        /// </summary>
        public void ClearAllEventHandler()
        {
            if (dataDispatched == null)
            {
                return;
            }
            foreach (DataDispatched v in dataDispatched.GetInvocationList())
            {
                dataDispatched -= v;
            }
        }

        protected GpsCfg.CommType _communicationBy = GpsCfg.CommType.Serial;

        public string HpcName = string.Empty;
        protected const int MAXBLOCK = 4096;

        /// <summary>
        /// Starts unsignalled and is set by Open or IsMessageMode in message mode; each holder sets
        /// it again in finally, so it acts as a lock with a 500 ms wait.
        /// </summary>
        private AutoResetEvent bufferLock = new AutoResetEvent(false);
        private void DataReceivedCallBack(ICommunication sender, int EventType)
        {
            if (blOverDay || !Comm.IsOpen || (CTS.Mode != CommTransStatus.RunMode.Data))
            {
                return;
            }
            if (nMessageHandle == -1)
            {
                Comm.DiscardInBuffer();
                return;
            }
            // On timeout the bytes stay in the port and are read on a later event.
            if (!bufferLock.WaitOne(500, false))
            {
                return;
            }
            try
            {
            // Clearing before appending keeps the buffer bounded when Dispatch is not consuming
            // it.
            if (_bzBuffer.Count > 3500)
            {
                _bzBuffer.Clear();
            }
            // Reads in chunks with 30 ms pauses so a burst is collected before one message is
            // posted. Handlers see each chunk before it is buffered, so Msg still holds the result
            // of the previous Dispatch.
            while (Comm.IsOpen && (Comm.BytesToRead > 0))
            {
                int count = Comm.BytesToRead;
                byte[] data = new byte[count];
                Comm.Read(data, 0, count);
                this.RaiseEventOnData(data);
                _bzBuffer.AddRange(data);
                Thread.Sleep(30);
            }
            // Parsing is left to whoever handles message 0x500 on the window's thread, normally by
            // calling Dispatch.
            Win32API.PostMessage(nMessageHandle, 0x500, 0, 0);
            }
            finally
            {
                bufferLock.Set();
            }
        }

        /// <summary>
        /// Parses the buffered bytes under bufferLock. If the lock is not obtained within 500 ms it
        /// returns without parsing, and the bytes wait for the next call.
        /// </summary>
        public void Dispatch()
        {
            if (blOverDay)
            {
                return;
            }
            if (bufferLock.WaitOne(500, false))
            {
                try
                {
                    _mainProtocol.SearchOne(_bzBuffer);
                    _mainProtocol.Analyze();
                }
                finally
                {
                    bufferLock.Set();
                }
            }
        }


        /// <summary>
        /// Stores the protocol directly rather than through DataAnalyzer, so its CTS is linked only
        /// when Open runs. No data handler is attached until Open.
        /// </summary>
        public Receive(ICommunication comm, ProtocolType mp)
        {
            m_comm = comm;
            m_comm.NewLine = "\r";	// 设置每帧的结束字符   
            m_comm.WriteTimeout = 1000; // (获取或设置 在禁用超时之前一次写入操作完成所需的 Write 方法的时间，单位为 毫秒（ms）。)
            m_comm.ReadTimeout = 3000;	// (获取或设置 在禁用超时之前一次读取操作完成所需的 Read 方法的时间，单位为 毫秒（ms）。)

            this._mainProtocol = mp;
        }

        /// <summary>
        /// Setting CTS.Status to Reading stops overlapping reads. The finally block returns it to
        /// Idle even after an exception, which is what lets the loop in Close end.
        /// </summary>
        private void DataReceivedCallBack_Paket(ICommunication sender, int EventType)
        {
            if (blOverDay || !Comm.IsOpen)
            {
                return;
            }

            if (CTS.Status == CommTransStatus.RunStatus.Reading)
            {
                return;
            }

            if (CTS.Mode != CommTransStatus.RunMode.Data)
            {
                return;
            }

            try
            {
                CTS.Status = CommTransStatus.RunStatus.Reading;
                int count = m_comm.BytesToRead;
                byte[] data = new byte[count];
                m_comm.Read(data, 0, count);

                if (UsingAnalyzer)
                {
                    // The int count is compared with 3276.8, so the buffer is cleared once it
                    // holds 3277 bytes or more.
                    if (this._bzBuffer.Count > 3276.8)
                    {
                        this._bzBuffer.Clear();
                    }
                    this._bzBuffer.AddRange(data);

                    this._mainProtocol.SearchOne(this._bzBuffer);
                    this._mainProtocol.Analyze();
                }

                // Raised after parsing, so handlers receive a Msg already updated from this chunk.
                this.RaiseEventOnData(data);

                data = null;
            }
            catch (Exception exp)
            {
                // Exceptions, including those thrown by OnData handlers, are logged here and not
                // rethrown.
                QUADATIA_IO.AppendStringToFile(QUADATIA_IO.CurrentPath + "CommunicationLibrary.txt", "Exception: " + exp.Message + " -> " + exp.StackTrace + "\r\n");
            }
            finally
            {
                CTS.Status = CommTransStatus.RunStatus.Idle;
            }
        }

        /// <summary>
        /// Calls each subscriber on its own. One that throws InvalidOperationException is
        /// unsubscribed after the loop; any other exception escapes and skips the remaining
        /// subscribers.
        /// </summary>
        protected void RaiseEventOnData(byte[] commData)
        {
            if (dataDispatched != null)
            {
                this.failedHandlers.Clear();
                foreach (DataDispatched Method in dataDispatched.GetInvocationList())
                {
                    try
                    {
                        Method(_mainProtocol.Msg, commData);
                    }
                    catch (InvalidOperationException)
                    {
                        failedHandlers.Add(Method);
                    }
                }

                foreach (DataDispatched Method in failedHandlers)
                {
                    dataDispatched -= Method;
                }
            }
        }

        public delegate void DataDispatched(MsgDataType m, byte[] commData);

        public bool ConnectLastGPS;

        private string btSerialCode = string.Empty;
        /// <summary>
        /// Reads Config.ini from the folder taken up to the last backslash in the assembly's
        /// CodeBase. Line one must name one of two Bluetooth types, otherwise it returns false;
        /// line two is the serial code and line three the device part of the setting. The baud ",
        /// 115200" is appended; int.Parse accepts the leading space.
        /// </summary>
        public bool GetConfig()
        {
            string curPath = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
            curPath = curPath.Substring(0, curPath.LastIndexOf('\\') + 1);
            if (!File.Exists(curPath + "Config.ini"))
            {
                return false;
            }

            using (StreamReader sr = new StreamReader(curPath + "Config.ini"))
            {
                //1.取得连接的GPS类型
                string tempStr = sr.ReadLine();
                if (tempStr == "BlueTooth_Stollmann")
                {
                    this.CommunicationBy = GpsCfg.CommType.BlueTooth_Stollmann;
                }
                else if (tempStr == "BlueTooth_IC")
                {
                    this.CommunicationBy = GpsCfg.CommType.BlueTooth_IC;
                }
                else
                {
                    return false;
                }
                //2.若是蓝牙15系列,读取其序列码
                btSerialCode = sr.ReadLine();
                //3.读取蓝牙的配对设置
                string temp = sr.ReadLine();
                m_comm.DeviceSetting = temp + ", 115200";
            }
            return true;
        }

        /// <summary>
        /// Closes first, so reopening with the current settings starts from a closed channel.
        /// </summary>
        public virtual bool Open()
        {
            Close();
            return this.Open(this.DeviceSetting, this.CommunicationBy);
        }
        /// <summary>
        /// With ConnectLastGPS set, GetConfig overwrites CommunicationBy and DeviceSetting, so the
        /// arguments passed here are replaced by the file's values.
        /// </summary>
        public virtual bool Open(string setting, GpsCfg.CommType ct)
        {
            blOverDay = false;
            m_comm.NewLine = "\r";	// 设置每帧的结束字符   
            m_comm.WriteTimeout = 1000; // (获取或设置 在禁用超时之前一次写入操作完成所需的 Write 方法的时间，单位为 毫秒（ms）。)
            m_comm.ReadTimeout = 3000;	// (获取或设置 在禁用超时之前一次读取操作完成所需的 Read 方法的时间，单位为 毫秒（ms）。)
            this.DataAnalyzer.CTS = CTS;
            try
            {
                bool success = false;
                this.DeviceSetting = setting;
                this.CommunicationBy = ct;
                // Each handler is removed twice, which clears up to two earlier subscriptions;
                // removing one that is not attached does nothing.
                m_comm.DataReceived -= DataReceivedCallBack_Paket;
                m_comm.DataReceived -= DataReceivedCallBack_Paket;
                m_comm.DataReceived -= DataReceivedCallBack;
                m_comm.DataReceived -= DataReceivedCallBack;
                if (ConnectLastGPS)
                {
                    if (!GetConfig())
                    {
                        Close();
                        return false;
                    }
                    switch (this.CommunicationBy)
                    {
                        case GpsCfg.CommType.BlueTooth_Stollmann:
                            success = BTSerialNoUI.Open_STM_BT(m_comm, CTS, btSerialCode);
                            break;
                        case GpsCfg.CommType.BlueTooth_Q5:
                            success = BTSerialNoUI.Open_Q5(m_comm, CTS);
                            break;
                        case GpsCfg.CommType.BlueTooth_IC:
                            success = BTSerialNoUI.Open_IC(m_comm, CTS, btSerialCode);
                            break;
                        case GpsCfg.CommType.BlueTooth_CF:
                            success = BTSerialNoUI.Open_CF(m_comm);
                            break;
                        case GpsCfg.CommType.Serial:
                        case GpsCfg.CommType.Serial_Q_Inner:
                            if (!m_comm.IsOpen)
                            {
                                m_comm.Open();
                            }
                            success = m_comm.IsOpen;
                            break;
                    }
                }
                else
                {
                    switch (this.CommunicationBy)
                    {
                        case GpsCfg.CommType.BlueTooth_Stollmann:
                            success = BTSerial.Open_STM_BT(m_comm, CTS);
                            break;
                        case GpsCfg.CommType.BlueTooth_Q5:
                            success = BTSerial.Open_Q5(m_comm, CTS);
                            break;
                        case GpsCfg.CommType.BlueTooth_IC:
                            success = BTSerial.Open_IC(m_comm, CTS);
                            break;
                        case GpsCfg.CommType.BlueTooth_CF:
                            success = BTSerial.Open_CF(m_comm);
                            break;
                        case GpsCfg.CommType.Serial:
                        case GpsCfg.CommType.Serial_Q_Inner:
                            m_comm.Open();
                            success = m_comm.IsOpen;
                            break;
                    }
                }

                // On failure the channel is closed and no handler is attached.
                if (!success)
                {
                    Close();
                }
                else
                {
                    if (IsMessageMode)
                    {
                        m_comm.DataReceived += DataReceivedCallBack;
                        bufferLock.Set();
                    }
                    else
                    {
                        m_comm.DataReceived += DataReceivedCallBack_Paket;
                    }
                }
                // The protocol is reset whether or not opening worked, and the return value
                // reports the channel's actual state.
                this.DataAnalyzer.Msg.Reset();
                this.DataAnalyzer.Initialize();

                return m_comm.IsOpen;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                m_comm.DataReceived -= DataReceivedCallBack;
                m_comm.DataReceived -= DataReceivedCallBack_Paket;
                try
                {
                    if (m_comm.IsOpen)
                    {
                        m_comm.Close();
                    }
                }
                catch (Exception)
                {
                }
                // After an exception Comm refers to a fresh instance; its NewLine and timeouts are
                // set again at the start of the next Open.
                m_comm = CommLibGlobal.CreateSerialPortInstance();
                return false;
            }
        }

        /// <summary>
        /// Closing mode makes both callbacks ignore data. UI messages are pumped until a packet
        /// read ends, then Mode goes back to Data so a later Open receives data. Only Q5 and
        /// Stollmann need extra close steps. The return value is false once the channel has closed.
        /// </summary>
        public virtual bool Close()
        {
            if (m_comm.IsOpen)
            {
                CTS.Mode = CommTransStatus.RunMode.Closing;
                while (CTS.Status == CommTransStatus.RunStatus.Reading)
                {
                    Application.DoEvents();
                }

                switch (this.CommunicationBy)
                {
                    case GpsCfg.CommType.BlueTooth_Q5:
                        if (ConnectLastGPS)
                        {
                            BTSerialNoUI.Close_Q5();
                        }
                        else
                        {
                            BTSerial.Close_Q5();
                        }
                        break;
                    case GpsCfg.CommType.BlueTooth_Stollmann:
                        if (ConnectLastGPS)
                        {
                            BTSerialNoUI.Close_STM_BT(m_comm, CTS);
                        }
                        else
                        {
                            BTSerial.Close_STM_BT(m_comm, CTS);
                        }
                        break;
                }
                m_comm.Close();
                CTS.Mode = CommTransStatus.RunMode.Data;
            }
            this.DataAnalyzer.Msg.Reset();

            return m_comm.IsOpen;
        }

        public virtual void Dispose()
        {
            this.Close();
        }

        /// <summary>
        /// The setter also gives the new protocol this instance's CTS.
        /// </summary>
        public ProtocolType DataAnalyzer {
            get { return _mainProtocol; }
            protected set {
                _mainProtocol = value;
                _mainProtocol.CTS = this.CTS;
            }
        }

        /// <summary>
        /// Returns 0 for null, empty or unparsable text, so "abc" gives 0; it parses with the
        /// current culture.
        /// </summary>
        private double ParseDouble(string str)
        {
            if (str == null || str == string.Empty)
            {
                return 0;
            }
            try
            {
                return double.Parse(str);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Only the packet path checks this; Dispatch parses whatever its value.
        /// </summary>
        public bool UsingAnalyzer
        {
            get { return m_usingAnalyzer; }
            set { this.m_usingAnalyzer = value; }
        }

        public GpsCfg.CommType CommunicationBy {
            get { return _communicationBy; }
            set { _communicationBy = value; }
        }
    }
}
