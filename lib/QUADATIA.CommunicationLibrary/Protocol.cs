/*
 * Base class for a protocol that pairs a data object with a communication channel and runs command
 * and reply exchanges over that channel. The SendCommand overloads write a text or byte command,
 * poll the port, collect the reply, and look for any of several expected replies or a regex match.
 * Each try waits up to a timeout, and the command is sent again up to a retry count. Before
 * sending, each waits through WaitCommSingel for CTS.Status to leave Reading and sets CTS.Mode to
 * Command, then sets it back to Data on most exits. The static Running flag is set true at the
 * start of each exchange and checked in every loop, so clearing it elsewhere ends a wait early.
 * Read, Write and ReadExisting wrap the channel and do nothing when the port is closed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;

using System.Text.RegularExpressions;


namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 抽象类协议接口，表示一个协议
    /// </summary>
    /// <typeparam name="Data">数据类型</typeparam>
    abstract public class Protocol<Data> : IProtocol where Data : IDataType, new()
    {
        /// <summary>
        /// 数据
        /// </summary>
        protected Data _msg;
        /// <summary>
        /// 通讯对象
        /// </summary>
        protected ICommunication _comm;

        
        /// <summary>
        /// 协议构造函数
        /// </summary>
        /// <param name="msg">接收数据存储对象</param>
        /// <param name="comm">端口对象</param>
        public Protocol(Data msg, ICommunication comm)
        {
            // Rejects a null data object before anything is stored; comm itself is not checked
            // here, so later calls on _comm rely on the caller passing a usable channel.
            if (msg == null) throw new NullReferenceException("Protocol msg is null");
            _msg = msg;
            _comm = comm;
        }
        /// <summary>
        /// 协议构造函数
        /// </summary>
        /// <param name="msg">接收数据存储对象</param>
        /// <param name="comm">端口对象</param>
        public Protocol(Data msg, System.IO.Ports.SerialPort comm)
        {
            if (msg == null) throw new NullReferenceException("Protocol msg is null");
            _msg = msg;
            // The given SerialPort object is not kept; a new SystemSerialPort is created instead.
            this._comm = new SystemSerialPort();
            // Only the port name and baud rate are copied, joined as "name,baud", for example
            // "COM3" and 9600 give "COM3,9600"; other settings of the passed port are not carried
            // over.
            _comm.DeviceSetting = comm.PortName + "," + comm.BaudRate.ToString();
        }

        /// <summary>
        /// 协议数据(IDataType)
        /// </summary>
        public Data Msg
        {
            get
            {
                return _msg;
            }
        }
        public ICommunication Comm
        {
            get
            {
                return _comm;
            }
        }

        /// <summary>
        /// Starts as Serial until a caller sets CommunicationBy.
        /// </summary>
        protected GpsCfg.CommType _communicationBy = GpsCfg.CommType.Serial;
        public GpsCfg.CommType CommunicationBy
        {
            get
            {
                return _communicationBy;
            }
            set
            {
                _communicationBy = value;
            }
        }

        /// <summary>
        /// Shared transfer state: Status is polled by WaitCommSingel, and Mode is switched between
        /// Command and Data by every SendCommand overload.
        /// </summary>
        public CommTransStatus CTS;
        /// <summary>
        /// Static, so one flag is shared by all instances of the same closed generic type; every
        /// SendCommand sets it true, and clearing it from elsewhere stops retries and waits.
        /// </summary>
        public static bool Running = false;

        

        #region IProtocol 成员
        /// <summary>
        /// 虚函数，进行协议数据初始化
        /// </summary>
        virtual public void Initialize()
        {

        }   
        

        /// <summary>
        /// 搜索一个成功数据结构，并存储于 IDataType对象
        /// 与Analyze 有重叠，只能加以区分 
        /// </summary>
        /// <param name="buf"></param>
        public virtual void SearchOne(List<byte> buf)
        {   

        }

        /// <summary>
        /// 分析数据成功后执行的方法
        /// </summary>
        public virtual void Analyze()
        {   
            
        }

        /// <summary>
        /// 发送文本命令(等待任意一个回应)（字符串）
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="ack1">预期回应</param>
        /// <param name="TryTime">尝试次数</param>
        /// <param name="TimeOut">超时设定</param>
        /// <returns>是否成功</returns>
        public bool SendCommand(string command,
                                string ack1,  
                                int TryTime, int TimeOut, ref int ackFindIndex)
        {
            List<string> ack = new List<string>();

            ack.Add(ack1); 
            return SendCommand(command, ack, TryTime, TimeOut, ref ackFindIndex);
        }

        /// <summary>
        /// 发送文本命令(等待任意一个回应)（字符串）
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="ack1">预期回应</param>
        /// <param name="ack2">预期回应</param>
        /// <param name="TryTime">尝试次数</param>
        /// <param name="TimeOut">超时设定</param>
        /// <returns>是否成功</returns>
        public bool SendCommand(string command,
                                string ack1, string ack2, 
                                int TryTime, int TimeOut, ref int ackFindIndex)
        {
            List<string> ack = new List<string>();

            ack.Add(ack1); 
            ack.Add(ack2);  
            return SendCommand(command, ack, TryTime, TimeOut, ref ackFindIndex);
        }

        /// <summary>
        /// 发送文本命令(等待任意一个回应)（字符串）
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="ack1">预期回应</param>
        /// <param name="ack2">预期回应</param>
        /// <param name="ack3">预期回应</param>
        /// <param name="TryTime">尝试次数</param>
        /// <param name="TimeOut">超时设定</param>
        /// <returns>是否成功</returns>
        public bool SendCommand(string command,
                                string ack1, string ack2, string ack3,
                                int TryTime, int TimeOut, ref int ackFindIndex)
        {
            List<string> ack = new List<string>();

            ack.Add(ack1);
            ack.Add(ack2);
            ack.Add(ack3);
            return SendCommand(command, ack, TryTime, TimeOut, ref ackFindIndex);
        }

        /// <summary>
        /// 发送文本命令(等待任意一个回应)（字符串）
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="ack">预期回应</param>
        /// <param name="TryTime">尝试次数</param>
        /// <param name="TimeOut">超时设定</param>
        /// <returns>是否成功</returns>
        public bool SendCommand(string command,
                                List<String> ack,
                                int TryTime, int TimeOut, ref int ackFindIndex)
        {
            // Command mode is set before waiting for the channel, and on this early false return
            // it is not set back.
            this.CTS.Mode = CommTransStatus.RunMode.Command;
            if (!WaitCommSingel(500))
            {
                return false;
            }

            // -1 means no reply matched yet; it also stops both loops once a match sets it.
            ackFindIndex = -1;
            // The buffer is not cleared between tries, so text received during an earlier try can
            // still match on a later try.
            StringBuilder buff = new StringBuilder(2048);
            Running = true;

            // With TryTime of 0 or less, nothing is sent and the method returns false; in the
            // worst case the whole call takes about TryTime × TimeOut ms, for example 3 tries ×
            // 1000 ms ≈ 3 s.
            for (int i = 0; i < TryTime && Running && ackFindIndex == -1; i++)
            {
                if (!_comm.IsOpen)
                {
                    return false;
                }

                // Drops bytes already waiting in the port so that only input after this write
                // reaches the buffer.
                _comm.DiscardInBuffer();
                WriteLine(command);

                int systick = Environment.TickCount;

                // Elapsed time is measured from the write, so each try waits up to TimeOut ms.
                while (Environment.TickCount - systick < TimeOut&&
                      Running&&ackFindIndex==-1
                    )
                {
                    int st1 = Environment.TickCount;
                    // Polls every 10 ms for up to 50 ms, so the outer loop checks its timeout and
                    // Running flag at least that often while the line is silent.
                    while (_comm.BytesToRead <= 0 && (Environment.TickCount - st1) < 50)
                    {
                        Thread.Sleep(10);
                    }

                    int num = _comm.BytesToRead;
                    if (num > 0)
                    {
                        buff.Append(ReadExisting());
                        // Acks are tested in list order against the whole collected text, so the
                        // first ack that appears anywhere wins; with acks "OK","ERROR" and buffer
                        // "ERROR\r\nOK", index 0 is reported.
                        for (int k = 0; k < ack.Count; k++)
                        {
                            // A plain substring search, so an ack that is part of a longer reply
                            // also counts.
                            if (buff.ToString().IndexOf(ack[k]) != -1)
                            {
                                ackFindIndex = k;
                                break;
                            }
                        }
                    }
                }
            }
            // Reached after a match, after the tries run out, or when Running was cleared; only
            // the last two give false.
            this.CTS.Mode = CommTransStatus.RunMode.Data;
            return ackFindIndex != -1;
        }

        /// <summary>
        /// 发送文本命令（正则表达式）
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="ackPattern">正则表达式匹配</param>
        /// <param name="regexOption">正则表达式属性</param>
        /// <param name="TryTime">尝试次数</param>
        /// <param name="TimeOut">超时设定</param>
        /// <returns>匹配结果</returns>
        public Match SendCommand(string command, 
                                string ackPattern, RegexOptions regexOption,
                                int TryTime, int TimeOut)
        {
            // The buffer keeps data across tries, so each regex test sees all text received since
            // the call began.
            StringBuilder buff = new StringBuilder(2048);
            Running = true;

            Match result = System.Text.RegularExpressions.Match.Empty;

            // The previous mode is saved only to restore it when the channel stays busy; the other
            // exits set Data instead.
            CommTransStatus.RunMode mode = this.CTS.Mode;
            this.CTS.Mode = CommTransStatus.RunMode.Command;
            if (!WaitCommSingel(500))
            {
                this.CTS.Mode = mode;
                return System.Text.RegularExpressions.Match.Empty;
            }

            for (int i = 0; i < TryTime && Running; i++)
            {
                if (!_comm.IsOpen)
                {
                    // If the port closes, the last failed Match (or Match.Empty) is returned, and
                    // its Success is false either way.
                    return result;
                }

                _comm.DiscardInBuffer();
                WriteLine(command);

                int systick = Environment.TickCount;

                while (Environment.TickCount - systick < TimeOut && Running)
                {
                    int st1 = Environment.TickCount;
                    while (_comm.BytesToRead <= 0 && (Environment.TickCount - st1) < 50)
                    {
                        Thread.Sleep(10);
                    }

                    int num = _comm.BytesToRead;
                    if (num > 0)
                    {
                        buff.Append(ReadExisting());
                        // The pattern is run again over the full buffer each time new text
                        // arrives, so a reply split over several reads can still match.
                        result = Regex.Match(buff.ToString(), ackPattern, regexOption);

                        if (result.Success)
                        {
                            this.CTS.Mode = CommTransStatus.RunMode.Data;
                            return result;
                        }
                    }
                }
            }
            // Timeout, retry limit or a cleared Running flag all end here with an unsuccessful
            // Match.
            this.CTS.Mode = CommTransStatus.RunMode.Data;
            return System.Text.RegularExpressions.Match.Empty;
        }

        /// <summary>
        /// 发送16进制数据命令(等待任意一个回应)
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="ack1">预期回应</param>
        /// <param name="TryTime">尝试次数</param>
        /// <param name="TimeOut">超时设定</param>
        /// <returns>是否成功</returns>
        public bool SendCommand(byte[] command,
                                byte[] ack1, 
                                int TryTime, int TimeOut, ref int ackFindIndex)
        {
            List<byte[]> ack = new List<byte[]>();

            ack.Add(ack1);
            return SendCommand(command, ack, TryTime, TimeOut, ref ackFindIndex);
        }

        /// <summary>
        /// 发送16进制数据命令(等待任意一个回应)
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="ack1">预期回应</param>
        /// <param name="ack2">预期回应</param>
        /// <param name="TryTime">尝试次数</param>
        /// <param name="TimeOut">超时设定</param>
        /// <returns>是否成功</returns>
        public bool SendCommand(byte[] command,
                                byte[] ack1, byte[] ack2, 
                                int TryTime, int TimeOut, ref int ackFindIndex)
        {
            List<byte[]> ack = new List<byte[]>();

            ack.Add(ack1);
            ack.Add(ack2);
            return SendCommand(command, ack, TryTime, TimeOut, ref ackFindIndex);
        }

        /// <summary>
        /// 发送16进制数据命令(等待任意一个回应)
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="ack1">预期回应</param>
        /// <param name="ack2">预期回应</param>
        /// <param name="ack3">预期回应</param>
        /// <param name="TryTime">尝试次数</param>
        /// <param name="TimeOut">超时设定</param>
        /// <returns>是否成功</returns>
        public bool SendCommand(byte[] command,
                                byte[] ack1, byte[] ack2, byte[] ack3, 
                                int TryTime, int TimeOut, ref int ackFindIndex)
        {
            List<byte[]> ack = new List<byte[]>();

            ack.Add(ack1);
            ack.Add(ack2);
            ack.Add(ack3);
            return SendCommand(command, ack, TryTime, TimeOut, ref ackFindIndex);
        }

        /// <summary>
        /// 发送16进制数据命令(等待任意一个回应)
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="ack">预期回应</param>
        /// <param name="TryTime">尝试次数</param>
        /// <param name="TimeOut">超时设定</param>
        /// <returns>是否成功</returns>
        public bool SendCommand(byte[] command,
                                List<byte[]> ack,
                                int TryTime, int TimeOut, ref int ackFindIndex)
        {
            CommTransStatus.RunMode mode = this.CTS.Mode;
            this.CTS.Mode = CommTransStatus.RunMode.Command;
            if (!WaitCommSingel(500))
            {
                this.CTS.Mode = mode; 
                return false;
            }

            ackFindIndex = -1;
            // Unlike the text overloads, this buffer is cleared at the start of each try, so only
            // bytes from the current try are searched.
            List<byte> buff = new List<byte>(2048);
            Running = true;

            for (int i = 0; i < TryTime && Running && ackFindIndex == -1; i++)
            {
                if (!_comm.IsOpen)
                {
                    return false;
                }

                buff.Clear();
                _comm.DiscardInBuffer();
                // The whole byte array is written as is, with no line ending added.
                Write(command, 0, command.Length);

                int systick = Environment.TickCount;

                while (Environment.TickCount - systick < TimeOut
                    && Running && ackFindIndex == -1)
                {
                    int st1 = Environment.TickCount;
                    // Same 50 ms poll as the text overloads, with the extra index check.
                    while (_comm.BytesToRead <= 0 &&
                        (Environment.TickCount - st1) < 50 && ackFindIndex == -1)
                    {
                        Thread.Sleep(10);
                    }

                    int num = _comm.BytesToRead;
                    if (num > 0)
                    {
                        //查找加入数据中是否包含ack
                        byte[] sTmp = new byte[num];
                        // Reads exactly the count the port reported and appends all of it to the
                        // buffer.
                        Read(sTmp, 0, num);
                        buff.AddRange(sTmp);
                        // Every offset from 0 is scanned again after each read, and at each offset
                        // acks are tried in list order, so the earliest position wins and list
                        // order only breaks ties; buffer {0x06,0x15} with acks [{0x15},{0x06}]
                        // gives index 1.
                        for (int j = 0; j < buff.Count; j++)
                        {
                            for (int k = 0; k < ack.Count; k++)
                            {
                                // An ack longer than the bytes left from this offset is skipped
                                // here, and later acks are still tested at this offset.
                                if ((buff.Count - j) < ack[k].Length)
                                {
                                    continue;
                                }
                                bool findok = true;
                                for (int l = 0; l < ack[k].Length; l++)
                                {
                                    // Byte by byte comparison; the first mismatch drops this ack
                                    // at this offset.
                                    if (buff[j + l] != ack[k][l])
                                    {
                                        findok = false;
                                        break;
                                    }
                                }
                                if (findok)
                                {
                                    // Returns as soon as one ack matches, leaving any remaining
                                    // bytes unread in the buffer.
                                    ackFindIndex = k;
                                    this.CTS.Mode = CommTransStatus.RunMode.Data;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            this.CTS.Mode = CommTransStatus.RunMode.Data;
            return false;
        }

        /// <summary>
        /// 等待单通讯模式的，数据发送完毕
        /// </summary>
        /// <returns></returns>
        public bool WaitCommSingel(int timeout)
        {
            //等待命令发送完毕
            int st1 = Environment.TickCount;
            // Polls every 10 ms until the status leaves Reading or the timeout passes; the
            // SendCommand overloads pass 500 ms.
            while (this.CTS.Status == CommTransStatus.RunStatus.Reading &&
                (Environment.TickCount - st1) < timeout)    //小最长时间
            {
                Thread.Sleep(10);
            }
            //是否已发送完毕。
            return this.CTS.Status != CommTransStatus.RunStatus.Reading;
        }

        /// <summary>
        /// 读串口文本
        /// </summary>
        /// <returns>读取的串口文本</returns>
        public string ReadExisting()
        {
            // A closed port gives an empty string, which adds nothing to the callers' buffers.
            if (!_comm.IsOpen)
            {
                return string.Empty;
            }
            string s = string.Empty;
            s = _comm.ReadExisting();
            return s;
        }

        /// <summary>
        /// 读串口二进制数据流
        /// </summary>
        /// <param name="buf">输出参数，读取到的数据存放在这个数组里面</param>
        /// <param name="offset">输出数组buf开始存储的位置指针</param>
        /// <param name="count"> 从端口读取的字节数</param>
        /// <returns>读取的字节数</returns>
        public int Read(byte[] buf, int offset, int count)
        {
            int n = 0;
            // Returns 0 without touching buf when the port is closed.
            if (!_comm.IsOpen)
            {
                return n;
            }
            n = _comm.Read(buf, offset, count);
            return n;
        }

        /// <summary>
        /// 向串口写二进制数据流
        /// </summary>
        /// <param name="data">要写入的数据</param>
        /// <param name="start">数组开始位置的偏移量</param>
        /// <param name="len">要写入的字节数</param>
        public void Write(byte[] data, int start, int len)
        {
            if (!_comm.IsOpen)
            {
                return;
            }

            // Write errors are swallowed, so in SendCommand a failed write only shows up as no
            // reply and a timeout.
            try
            {
                _comm.Write(data, start, len);
            }
            catch { }
        }

        /// <summary>
        /// 向串口写命令， 数据存储与string类型中
        /// </summary>
        /// <param name="text"></param>
        public void Write(string text)
        {
            if (!_comm.IsOpen)
            {
                return;
            }
            try
            {
                _comm.Write(text);
            }
            catch { }
        }

        /// <summary>
        /// 向串口写命令， 内容结尾带有换行符
        /// </summary>
        /// <param name="text"></param>
        public void WriteLine(string text)
        {
            // Sends a carriage return first and then the text with a line feed, as two separate
            // writes; "AT" goes out as "\r" then "AT\n".
            Write("\r");
            Write(text + "\n");
        }


        public static double MyParse(string field)
        {
            // Null or empty input gives 0 instead of an exception.
            if (field == null ||
                field == string.Empty)
            {
                return 0;
            }
            // Unparsable text also gives 0, so callers cannot tell it apart from a real "0";
            // double.Parse uses the current culture's number format.
            try
            {
                double result = double.Parse(field);
                return result;
            }
            catch
            {
                return 0;
            }
        }
        #endregion               

        protected static bool IsHexChar(byte b)
        {
            // True only for ASCII 0–9, A–F and a–f; 'G' and 'g' give false.
            return ((b >= '0') && (b <= '9')) || ((b >= 'A') && (b <= 'F')) || ((b >= 'a') && (b <= 'f'));
        }
    }
}
