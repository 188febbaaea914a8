using System;

namespace QUADATIA.CommunicationLibrary.Win32Serial
{
    /// <summary>
    /// SdkSerialPort 使用的串口（原为 Win32 串口 API 的封装），这里由 SerialDevice 完成收发。
    /// 端口名、波特率、输入缓存大小可保存为 XML。
    /// </summary>
    public class Port : SerialDeviceClient
    {
        public delegate void CommEvent();

        /// <summary>收到数据时发出（在读取线程上）</summary>
        public event CommEvent DataReceived;

        public Port()
        {
        }

        public Port(string portName)
        {
            PortName = portName;
        }

        protected override void OnReceived()
        {
            CommEvent h = DataReceived;
            if (h != null)
            {
                h();
            }
        }

        public int BaudRate
        {
            get { return device.BaudRate; }
            set { device.BaudRate = value; }
        }

        /// <summary>输入缓存大小（字节）</summary>
        public uint InputLen
        {
            get { return (uint)device.ReadBufferSize; }
            set { device.ReadBufferSize = (int)value; }
        }

        public bool Open()
        {
            device.Open();
            return device.IsOpen;
        }

        public bool Close()
        {
            device.Close();
            return true;
        }
    }
}
