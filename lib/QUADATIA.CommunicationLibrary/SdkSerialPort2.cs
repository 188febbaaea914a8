/*
 * Adapts MySerialPort to the ICommunication interface. Reads and writes go straight to the port,
 * and its data-received signal is raised again as DataReceived with the number of bytes waiting.
 * The port starts on Resources.DefaultCommunication at 19200 baud and is reconfigured with a
 * "name,baud" string in DeviceSetting. Open must succeed before DataReceived fires, since the
 * internal handler is attached there. SaveConfig and LoadConfig store the port object as XML
 * through ExtendMethods, and a loaded port replaces the current one.
 */
using System;
using QUADATIA.CommunicationLibrary.Properties;

namespace QUADATIA.CommunicationLibrary
{
    public class SdkSerialPort2:ICommunication
    {
        /// <summary>
        /// Replaced by Open after a failed open and by LoadConfig, so members always act on
        /// whichever port object is current.
        /// </summary>
        private MySerialPort serialPort;
        public SdkSerialPort2()
        {
            serialPort = new MySerialPort(Resources.DefaultCommunication, 19200);
        }
        /// <summary>
        /// Backing delegate for the explicit add and remove accessors of DataReceived.
        /// </summary>
        private DataReceiveEventHandler DataReceivedEventHandler;
        public event DataReceiveEventHandler DataReceived
        {
            add
            {
                DataReceivedEventHandler += value;
            }
            remove
            {
                DataReceivedEventHandler -= value;
            }
        }

        /// <summary>
        /// 端口配置字符串
        /// </summary>
        public string DeviceSetting
        {
            get
            {
                return serialPort.PortName + "," + serialPort.BaudRate.ToString();
            }
            set
            {
                // For example, "COM3,9600" sets PortName to COM3 and BaudRate to 9600; a string
                // without a comma throws at s[1], and a non-numeric baud rate throws from
                // uint.Parse.
                string[] s = value.Split(",".ToCharArray());
                serialPort.PortName = s[0];
                serialPort.BaudRate = uint.Parse(s[1]);

            }
        }
        /// <summary>
        /// 接收缓存大小
        /// </summary>
        public int SetBufferSize
        {
            get
            {
                return (int)serialPort.ReadBufferSize;
            }
            set
            {
                serialPort.ReadBufferSize = (uint)value;
            }
        }

        /// <summary>
        /// 换行字符
        /// </summary>
        public string NewLine
        {
            get
            {
                return serialPort.NewLine;
            }
            set
            {
                serialPort.NewLine = value;
            }
        }
        /// <summary>
        /// 发送超时
        /// </summary>
        public int WriteTimeout
        {
            get
            {
                // Fixed at 1000; the setter discards any value, and ReadTimeout behaves the same
                // way.
                return 1000;
            }
            set
            {
            }
        }
        /// <summary>
        /// 接收超时
        /// </summary>
        public int ReadTimeout
        {
            get
            {
                return 1000;
            }
            set
            {
            }
        }

        /// <summary>
        /// 端口是否打开
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return serialPort.IsOpen;
            }
        }
        /// <summary>
        /// 打开端口
        /// </summary>
        /// <returns>端口是否打开</returns>
        public bool Open()
        {
            // Captured before opening, so the same settings can be applied to a replacement port
            // if opening fails.
            string strSetting = DeviceSetting;
            try
            {
                serialPort.Open();
                // The handler is attached only after a successful Open, and any earlier
                // subscription is removed first so only one stays attached.
                serialPort.DataReceived-=new MySerialPort.SerialDataReceivedEventHandler(serialPort_DataReceived);
                serialPort.DataReceived+=new MySerialPort.SerialDataReceivedEventHandler(serialPort_DataReceived);
            }
            catch
            {
                // A new port with the same name and baud rate replaces the failed one, and the
                // saved string is applied again; the return below then reports this unopened port,
                // so the call returns false.
                serialPort = new MySerialPort(serialPort.PortName, (int)serialPort.BaudRate);
                DeviceSetting = strSetting;
            }
            return this.serialPort.IsOpen;
        }

        void serialPort_DataReceived()
        {
            // A local copy keeps a subscriber removed between the null check and the call from
            // breaking the invocation.
            DataReceiveEventHandler handler = DataReceivedEventHandler;
            if (handler != null)
                handler(this, serialPort.BytesToRead);
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        /// <returns>端口是否打开</returns>
        public bool Close()
        {
            serialPort.Close();
            // Returns IsOpen, so false means the port closed.
            return serialPort.IsOpen;
        }

        /// <summary>
        /// 接收缓存中的字符数量
        /// </summary>
        public int BytesToRead
        {
            get
            {
                return serialPort.BytesToRead;
            }
        }


        /// <summary>
        /// 接收所有缓存字符
        /// </summary>
        public string ReadExisting()
        {
            return serialPort.ReadExisting();
        }

        /// <summary>
        /// 接收指定缓存的字节数组
        /// </summary>
        /// <param name="buffer">接收缓冲区</param>
        /// <param name="startPos">接收开始位置指针</param>
        /// <param name="count">接收字节数</param>
        /// <returns>成功接收字节数</returns>
        public int Read(byte[] buffer, int startPos, int count)
        {
            return serialPort.Read(buffer, startPos, count);
        }

        public void Write(byte[] buffer, int startPos, int count)
        {
            serialPort.Write(buffer, startPos, count);
        }

        /// <summary>
        /// 接收指定缓存的字符串
        /// </summary>
        /// <param name="strRead">接收的字符串</param>
        /// <returns>成功接收字符数</returns>
        public int Read(ref string strRead)
        {
            strRead = serialPort.ReadExisting();
            // Returns the number of characters ReadExisting gave, which is 0 when nothing is
            // waiting.
            return strRead.Length;
        }

        /// <summary>
        /// 向端口中写入指定的字符串
        /// </summary>
        /// <param name="strSend">要写入的字符串</param>
        public void Write(string strSend)
        {
            serialPort.Write(strSend);
        }

        /// <summary>
        /// 通过串口写字符也，并带有换行符
        /// </summary>
        public void WriteLine(string strSend)
        {
            serialPort.WriteLine(strSend);
        }

        /// <summary>
        /// 清空接收缓冲区
        /// </summary>
        public void Clear()
        {
            serialPort.DiscardInBuffer();
        }

        public void SaveConfig(string path)
        {
            // Writes the current MySerialPort as XML, replacing any existing file at path.
            ExtendMethods.Serial<MySerialPort>(this.serialPort, path);
        }

        public void LoadConfig(string path)
        {
            // A missing file makes Deserial return null, and serialPort becomes null. A loaded
            // port has no DataReceived handler until Open attaches one.
            this.serialPort = ExtendMethods.Deserial<MySerialPort>(path);
        }

        public void DiscardInBuffer()
        {
        }

        /// <summary>
        /// Only stored; SaveConfig and LoadConfig take their own path argument and do not read it.
        /// </summary>
        private string configPath;

        public string ConfigPath
        {
            get
            {
                return configPath;
            }
            set
            {
                configPath = value;
            }
        }

    }
}
