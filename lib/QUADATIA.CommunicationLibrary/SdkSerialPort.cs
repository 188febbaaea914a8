/*
 * Puts a Win32 Port object behind the ICommunication interface. It maps a "name,baud" setting
 * string onto the port and passes reads, writes, buffer clears and config save/load through to it.
 * The Port's DataReceived event is raised again as this class's DataReceived, with the argument 0.
 * Open re-attaches that handler every time. If Open fails, the Port is replaced by a fresh one
 * that carries the previous name and baud. LoadConfig also replaces the Port, so the event link
 * exists on the new object only after the next Open.
 */
using System;
#region Using directives
using QUADATIA.CommunicationLibrary.Win32Serial;
using System.Xml.Serialization;
using QUADATIA.Data;
using QUADATIA.CommunicationLibrary;
#endregion
/*
     * 这里控制串口，串口主要在CDU和主机接收数据的时候应用到。
     * 
     * 它实现了一些串口的基本功能
     * 主要用都象Port（win32）
     * */
namespace QUADATIA.CommunicationLibrary
{
    public class SdkSerialPort : ICommunication
    {
        public event DataReceiveEventHandler DataReceived;
        /// <summary>
        /// 串口主要用来监视GPS主机和CDU的数据
        /// </summary>
        private Port m_serial = new Port("COM0");
        /// <summary>
        /// 实现ICommunication中的DeviceSetting属性
        /// </summary>
        public string DeviceSetting 
            
        {
            get
            {
               // Gives, for example, "COM1,9600"; the setter reads the same form back.
               return m_serial.PortName +","+ m_serial.BaudRate;
            }
            set
            {
                // Needs at least two comma-separated parts, and extra parts are ignored. A missing
                // baud throws IndexOutOfRangeException, and a baud that is not a number throws
                // FormatException from int.Parse.
                string[] temp = value.Split(",".ToCharArray());               
                m_serial.PortName = temp[0];
                m_serial.BaudRate = int.Parse(temp[1]);
            }
        }
        public int SetBufferSize
        {
            get
            {
                return (int)m_serial.InputLen;
            }
            // A negative value is cast to uint and wraps to a very large length.
            set { m_serial.InputLen =(uint) value; }
        }

        public string NewLine 
        {
            get
            {
                return m_serial.NewLine;
            }
            set { m_serial.NewLine = value; }
        }
        /// <summary>
        /// Both timeouts are fixed at 1000, and their setters discard the value they are given.
        /// </summary>
        public int WriteTimeout { get { return 1000; } set{;} }
        public int ReadTimeout {get{return 1000;} set{;}}
        
        public bool IsOpen {get{return m_serial.IsOpen;}}

        private string m_pth;
        public string ConfigPath 
        {
            get
            {
                return m_pth;
            }
            
            set
            {
                m_pth = value;
            }   
        }
        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public bool Open()
        {
            // The setting is saved before opening so that it can be put back on a replacement Port
            // if Open throws.
            string temp = DeviceSetting;
            try
            {
                m_serial.Open();
            // Removing the handler before adding it keeps a single subscription when Open is
            // called more than once, because delegates with the same target and method compare
            // equal.
            m_serial.DataReceived -= new Port.CommEvent(m_serial_DataReceived);
            m_serial.DataReceived += new Port.CommEvent(m_serial_DataReceived);
            }
            catch 
            {
                // The new Port takes only the name and baud. Other properties set on the failed
                // Port, such as InputLen and NewLine, are not carried over, and no event handler
                // is attached.
                m_serial = new Port(m_serial.PortName);
                DeviceSetting = temp;
            }
            return m_serial.IsOpen;
        }

        void m_serial_DataReceived()
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot make the call hit null.
            DataReceiveEventHandler handler = this.DataReceived;
            if (handler != null)
                handler(this, 0);
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            m_serial.Close();
            // Returns IsOpen after closing, so false means the port is now closed.
            return m_serial.IsOpen;
        }

        /// <summary>
        /// 缓冲区中可读取的字节数
        /// </summary>
        public int BytesToRead { get { return m_serial.BytesToRead; } }
        /// <summary>
        /// 主要用来读取存的串口的数据，这点非常关键，用的也比较的经常
        /// </summary>
        /// <returns></returns>
        public string ReadExisting()
        {
            return m_serial.ReadExisting();
        }
        /// <summary>
        /// 从数据的指定位置读取数据一组
        /// </summary>
        /// <param name="buffer">数据</param>
        /// <param name="startPos">开始位置</param> 
        /// <param name="count">读取个数</param>
        public int Read(byte[] buffer, int startPos, int count)
        {
            return m_serial.Read(buffer, startPos, count);
        }

        /// <summary>
        /// 将数据写进缓冲区
        /// </summary>
        /// <param name="buffer">数据</param>
        /// <param name="startPos">开始写入的位置</param>
        /// <param name="count">数据个数</param>
        public void Write(byte[] buffer, int startPos, int count)
        {
            m_serial.Write(buffer, startPos, count);
        }

        /// <summary>
        /// 读取串口中现有的字符
        /// </summary>
        /// <returns>读取到的字符数</returns>
        public int Read(ref string strRead)
        {
            strRead = m_serial.ReadExisting();
            // Returns the number of characters read, which can differ from the number of bytes
            // received.
            return strRead.Length;
        }

        /// <summary>
        /// 送出strSenD代表对应的字符，
        /// 可能在接收机遥测非常的关键
        /// </summary>
        /// <param name="strSend"></param>
        public void Write(string strSend)
        {
            m_serial.Write(strSend);
        }
        /// <summary>
        /// 送出strSend，并加换行符
        /// </summary>
        /// <param name="strSend"></param>
        public void WriteLine(string strSend)
        {
            m_serial.WriteLine(strSend);
        }
        /// <summary>
        /// 清除缓冲区
        /// </summary>
        public void Clear()
        {
            // Both the receive and the send buffers are emptied.
            m_serial.DiscardInBuffer();
            m_serial.DiscardOutBuffer();
        }
        /// <summary>
        /// 将端口保存到配置文件
        /// </summary>
        public void SaveConfig(string path)
        {
            // The whole Port object is written, including its name and baud, to the given path.
            ExtendMethods.Serial<Port>(m_serial, path);
        }
        /// <summary>
        /// 从配置文件加载端口
        /// </summary>
        public void LoadConfig(string path)
        {
            // The previous Port object is dropped together with its event subscription; the next
            // Open attaches the handler to the loaded one.
            m_serial = ExtendMethods.Deserial<Port>(path);
        }

        public void DiscardInBuffer()
        {
            m_serial.DiscardInBuffer();
        }
    }
}
