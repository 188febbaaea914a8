using System;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 串口类型
    /// </summary>
    public enum SerialPortType
    {
        /// <summary>
        /// Serial port built on the platform's own port class.
        /// </summary>
        System,
        SDK,
        SDK2,
        PCCard
    }
    /// <summary>
    /// 通用全局变量
    /// </summary>
	public sealed class CommLibGlobal
	{
        /// <summary>
        /// Shared settings for the whole library; changes affect every caller.
        /// </summary>
        public static EncryptMode Encrypt = EncryptMode.Gps;
		/// <summary>
		/// 指示是否需要自动检测仪器类型
		/// </summary>
		public static bool AutoDetect = true;
		/// <summary>
		/// 假RMS, 用于FRAZ RBRV
		/// </summary>
		public static bool FakeRMS = false;

        /// <summary>
        /// X方向缩放比
        /// </summary>
        public static double cx = 1;
        /// <summary>
        /// Y方向缩放比
        /// </summary>
        public static double cy = 1;
        /// <summary>
        /// 高程断面图Y方向缩放比
        /// </summary>
        public static double ch = 1;

        /// <summary>
        /// 串口通讯类型
        /// </summary>
        public static SerialPortType SerialPortType = SerialPortType.System;

        /// <summary>
        /// 创建串口通讯对象
        /// </summary>
        /// <returns></returns>
        public static ICommunication CreateSerialPortInstance()
        {
            // Chooses the port class from the global SerialPortType. A value outside the enum
            // throws.
            switch (SerialPortType)
            {
                case SerialPortType.System:
                    // Mono's SerialPort raises no DataReceived (and rejects ReceivedBytesThreshold),
                    // so under Mono the port with its own reader thread is used.
                    if (Type.GetType("Mono.Runtime") != null)
                        return new SdkSerialPort2();
                    return new SystemSerialPort();
                case SerialPortType.SDK:
                    return new SdkSerialPort();
                case SerialPortType.SDK2:
                case SerialPortType.PCCard: // PC 卡串口与 SDK2 相同
                    return new SdkSerialPort2();
                default:
                    // Only reached for a value cast into the enum outside its named members.
                    throw new IndexOutOfRangeException("未知通讯类型");
            }
        }
	}
	
}
