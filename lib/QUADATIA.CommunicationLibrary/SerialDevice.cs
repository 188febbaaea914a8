using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 串口设备：用 System.IO.Ports.SerialPort 打开，外加一个读取线程。
    /// 读取线程把收到的字节放入本类的接收缓存并发出 Received，
    /// 因此在 DataReceived 事件不可靠的平台（Mono）上也能收到数据。
    /// 端口名可以是 COM3 之类的名字，也可以是设备路径（如 /tmp/ttyGNSS）；
    /// 在 Windows 以外，只写数字 n 时按 /dev/ttyS(n-1) 打开。
    /// Mono 的 SerialPort 打开时总要设置 DTR 线，伪终端（pty）不接受这一设置，
    /// 这时改为直接读写该设备文件（UnixDevice）。
    /// </summary>
    public class SerialDevice
    {
        public delegate void ReceivedHandler();

        private SerialPort port;
        private UnixDevice unix;
        private string portName = "COM1";
        private int baudRate = 19200;
        private int readBufferSize = 4096;
        private string newLine = "\n";
        private byte[] rxBuffer = new byte[0];
        private int rxCount;
        private readonly object rxLock = new object();
        private readonly object txLock = new object();
        private Thread reader;
        private volatile bool running;

        /// <summary>新数据进入接收缓存后发出（在读取线程上）</summary>
        public event ReceivedHandler Received;

        public string PortName
        {
            get { return portName; }
            set { portName = value == null ? string.Empty : value.Trim(); }
        }

        public int BaudRate
        {
            get { return baudRate; }
            set
            {
                baudRate = value;
                if (port != null && port.IsOpen)
                {
                    port.BaudRate = value;
                }
            }
        }

        public int ReadBufferSize
        {
            get { return readBufferSize; }
            set { readBufferSize = Math.Max(256, value); }
        }

        public string NewLine
        {
            get { return newLine; }
            set { newLine = string.IsNullOrEmpty(value) ? "\n" : value; }
        }

        public bool IsOpen
        {
            get { return running && ((port != null && port.IsOpen) || unix != null); }
        }

        /// <summary>
        /// 把用户给出的端口名换成系统设备名
        /// </summary>
        public static string DeviceName(string name)
        {
            int n;
            if (!string.IsNullOrEmpty(name) && int.TryParse(name, out n))
            {
                return IsWindows ? "COM" + n : "/dev/ttyS" + Math.Max(0, n - 1);
            }
            return name;
        }

        private static bool IsWindows
        {
            get
            {
                PlatformID p = Environment.OSVersion.Platform;
                return p == PlatformID.Win32NT || p == PlatformID.Win32Windows || p == PlatformID.WinCE;
            }
        }

        /// <summary>
        /// 打开端口并启动读取线程；打不开时抛出系统给出的异常
        /// </summary>
        public void Open()
        {
            if (IsOpen)
            {
                return;
            }
            string device = DeviceName(portName);
            port = null;
            unix = null;
            try
            {
                port = new SerialPort(device, baudRate, Parity.None, 8, StopBits.One);
                port.ReadBufferSize = Math.Max(readBufferSize, 4096);
                port.ReadTimeout = 200;
                port.WriteTimeout = 1000;
                port.Handshake = Handshake.None;
                port.Open();
            }
            catch (System.IO.IOException)
            {
                port = null;
                if (IsWindows || !System.IO.File.Exists(device))
                {
                    throw;
                }
                unix = UnixDevice.Open(device);
            }
            lock (rxLock)
            {
                rxCount = 0;
            }
            running = true;
            reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Name = "SerialDevice " + portName;
            reader.Start();
        }

        public void Close()
        {
            running = false;
            Thread t = reader;
            if (t != null && t != Thread.CurrentThread)
            {
                t.Join(1000);
            }
            reader = null;
            try
            {
                if (port != null && port.IsOpen)
                {
                    port.Close();
                }
                if (unix != null)
                {
                    unix.Close();
                }
            }
            catch (Exception)
            {
            }
            port = null;
            unix = null;
        }

        private int ReadSome(byte[] chunk)
        {
            if (unix != null)
            {
                return unix.Read(chunk, 200);
            }
            try
            {
                return port.Read(chunk, 0, chunk.Length);
            }
            catch (TimeoutException)
            {
                return 0;
            }
        }

        private void ReadLoop()
        {
            byte[] chunk = new byte[4096];
            while (running)
            {
                int n = 0;
                try
                {
                    n = ReadSome(chunk);
                }
                catch (Exception)
                {
                    // 设备消失（如 pty 另一端关闭）：停止读取，端口视为关闭
                    running = false;
                    break;
                }
                if (n <= 0)
                {
                    continue;
                }
                lock (rxLock)
                {
                    int limit = Math.Max(readBufferSize, 4096) * 4;
                    if (rxCount + n > limit)
                    {
                        // 超过接收缓存上限时丢弃最旧的字节
                        int drop = Math.Min(rxCount, rxCount + n - limit);
                        Array.Copy(rxBuffer, drop, rxBuffer, 0, rxCount - drop);
                        rxCount -= drop;
                    }
                    if (rxCount + n > rxBuffer.Length)
                    {
                        Array.Resize(ref rxBuffer, Math.Max(rxBuffer.Length * 2, rxCount + n));
                    }
                    Array.Copy(chunk, 0, rxBuffer, rxCount, n);
                    rxCount += n;
                }
                ReceivedHandler h = Received;
                if (h != null)
                {
                    try
                    {
                        h();
                    }
                    catch (Exception exp)
                    {
                        QUADATIA.QUADATIA_IO.AppendStringToFile(QUADATIA.QUADATIA_IO.CurrentPath + "CommunicationLibrary.txt",
                            "Exception: " + exp.Message + " -> " + exp.StackTrace + "\r\n");
                    }
                }
            }
        }

        public int BytesToRead
        {
            get
            {
                lock (rxLock)
                {
                    return rxCount;
                }
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (rxLock)
            {
                int n = Math.Max(0, Math.Min(count, rxCount));
                Array.Copy(rxBuffer, 0, buffer, offset, n);
                Array.Copy(rxBuffer, n, rxBuffer, 0, rxCount - n);
                rxCount -= n;
                return n;
            }
        }

        /// <summary>取出接收缓存中的全部字节，每个字节原样成为一个字符</summary>
        public string ReadExisting()
        {
            lock (rxLock)
            {
                char[] c = new char[rxCount];
                for (int i = 0; i < rxCount; i++)
                {
                    c[i] = (char)rxBuffer[i];
                }
                rxCount = 0;
                return new string(c);
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("Port is not open");
            }
            lock (txLock)
            {
                if (unix != null)
                {
                    unix.Write(buffer, offset, count);
                }
                else
                {
                    port.Write(buffer, offset, count);
                }
            }
        }

        /// <summary>字符串按字符低 8 位逐字节写出</summary>
        public void Write(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            byte[] b = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                b[i] = (byte)text[i];
            }
            Write(b, 0, b.Length);
        }

        public void WriteLine(string text)
        {
            Write((text ?? string.Empty) + newLine);
        }

        public void DiscardInBuffer()
        {
            lock (rxLock)
            {
                rxCount = 0;
            }
        }

        public void DiscardOutBuffer()
        {
            try
            {
                if (port != null && port.IsOpen)
                {
                    port.DiscardOutBuffer();
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// 直接读写 Unix 设备文件（open/poll/read/write），用于伪终端等没有调制解调器控制线的设备
    /// </summary>
    internal sealed class UnixDevice
    {
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 1;
        private const int EINTR = 4;
        private const int EAGAIN = 11;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buf, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buf, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);

        private int fd;

        private UnixDevice(int fd)
        {
            this.fd = fd;
        }

        public static UnixDevice Open(string path)
        {
            int fd = open(path, O_RDWR | O_NOCTTY);
            if (fd < 0)
            {
                throw new System.IO.IOException("Cannot open " + path + " (errno " + Marshal.GetLastWin32Error() + ")");
            }
            return new UnixDevice(fd);
        }

        /// <summary>等待最多 timeoutMs 毫秒，读到的字节数；0 表示超时，设备出错时抛出异常</summary>
        public int Read(byte[] buffer, int timeoutMs)
        {
            PollFd[] p = new PollFd[] { new PollFd { fd = fd, events = POLLIN } };
            int r = poll(p, 1, timeoutMs);
            if (r < 0)
            {
                if (Marshal.GetLastWin32Error() == EINTR)
                {
                    return 0;
                }
                throw new System.IO.IOException("poll failed");
            }
            if (r == 0)
            {
                return 0;
            }
            long n = read(fd, buffer, new IntPtr(buffer.Length)).ToInt64();
            if (n < 0)
            {
                int err = Marshal.GetLastWin32Error();
                if (err == EINTR || err == EAGAIN)
                {
                    return 0;
                }
                throw new System.IO.IOException("read failed (errno " + err + ")");
            }
            if (n == 0)
            {
                throw new System.IO.EndOfStreamException();
            }
            return (int)n;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            byte[] b = buffer;
            if (offset != 0)
            {
                b = new byte[count];
                Array.Copy(buffer, offset, b, 0, count);
            }
            int done = 0;
            while (done < count)
            {
                byte[] part = b;
                if (done > 0)
                {
                    part = new byte[count - done];
                    Array.Copy(b, done, part, 0, part.Length);
                }
                long n = write(fd, part, new IntPtr(count - done)).ToInt64();
                if (n < 0)
                {
                    int err = Marshal.GetLastWin32Error();
                    if (err == EINTR || err == EAGAIN)
                    {
                        Thread.Sleep(5);
                        continue;
                    }
                    throw new System.IO.IOException("write failed (errno " + err + ")");
                }
                done += (int)n;
            }
        }

        public void Close()
        {
            if (fd >= 0)
            {
                close(fd);
                fd = -1;
            }
        }
    }

    /// <summary>
    /// 以 SerialDevice 收发的端口类（MySerialPort、Win32Serial.Port）的共同部分
    /// </summary>
    public abstract class SerialDeviceClient
    {
        protected readonly SerialDevice device = new SerialDevice();

        protected SerialDeviceClient()
        {
            device.Received += OnReceived;
        }

        /// <summary>收到数据时（在读取线程上）调用</summary>
        protected abstract void OnReceived();

        public string PortName
        {
            get { return device.PortName; }
            set { device.PortName = value; }
        }

        public string NewLine
        {
            get { return device.NewLine; }
            set { device.NewLine = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsOpen
        {
            get { return device.IsOpen; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int BytesToRead
        {
            get { return device.BytesToRead; }
        }

        public string ReadExisting()
        {
            return device.ReadExisting();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return device.Read(buffer, offset, count);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            device.Write(buffer, offset, count);
        }

        public void Write(string text)
        {
            device.Write(text);
        }

        public void WriteLine(string text)
        {
            device.WriteLine(text);
        }

        public void DiscardInBuffer()
        {
            device.DiscardInBuffer();
        }

        public void DiscardOutBuffer()
        {
            device.DiscardOutBuffer();
        }
    }

    /// <summary>
    /// SdkSerialPort2 使用的串口：端口名、波特率可保存为 XML（ExtendMethods.Serial），
    /// 收发由 SerialDevice 完成。
    /// </summary>
    public class MySerialPort : SerialDeviceClient
    {
        public delegate void SerialDataReceivedEventHandler();

        public event SerialDataReceivedEventHandler DataReceived;

        public MySerialPort()
        {
        }

        public MySerialPort(string portName, int baudRate)
        {
            PortName = portName;
            BaudRate = (uint)baudRate;
        }

        protected override void OnReceived()
        {
            SerialDataReceivedEventHandler h = DataReceived;
            if (h != null)
            {
                h();
            }
        }

        public uint BaudRate
        {
            get { return (uint)device.BaudRate; }
            set { device.BaudRate = (int)value; }
        }

        public uint ReadBufferSize
        {
            get { return (uint)device.ReadBufferSize; }
            set { device.ReadBufferSize = (int)value; }
        }

        public void Open()
        {
            device.Open();
        }

        public void Close()
        {
            device.Close();
        }
    }
}
