using System;
using System.IO.Ports;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// CMC（Allstar）主板。命令为二进制帧：SOH(01) 报文号 报文号取反 数据长度 头校验(2) 数据 数据校验(2)，
    /// 校验为字节和的低 16 位（低字节在前，用 CmcDataActivator.checkSum 计算）。
    /// 定位数据由主板按请求输出的 NMEA 报文提供，由 ProtocolGps 解析。
    /// </summary>
    public class ProtocolCMC : ProtocolGps
    {
        /// <summary>复位（数据 0 热启动，1 冷启动）</summary>
        public const byte MSG_RESET = 0x80;
        /// <summary>截止高度角（数据：角度）</summary>
        public const byte MSG_ELEVATION_MASK = 0x81;
        /// <summary>NMEA 输出（数据：报文序号，输出间隔秒，0 关闭，0xFF 输出一次）</summary>
        public const byte MSG_NMEA_OUTPUT = 0x86;
        /// <summary>差分模式（数据：0 关闭，1 RTCM 差分）</summary>
        public const byte MSG_DIFF_MODE = 0x88;
        /// <summary>接收机标识请求；主板以同号报文回答</summary>
        public const byte MSG_RECEIVER_ID = 0x3F;

        /// <summary>NMEA 报文序号</summary>
        public enum NmeaIndex : byte
        {
            GGA = 0,
            GSA = 2,
            GSV = 3,
            ZDA = 7,
            GST = 8
        }

        public ProtocolCMC(ICommunication comm)
            : base(new GpsData(), comm)
        {
        }

        public ProtocolCMC(SerialPort comm)
            : base(new GpsData(), comm)
        {
        }

        public override RefType[] SupportRefType
        {
            get { return new RefType[] { RefType.RTCM23 }; }
        }

        public override string GetTestCode()
        {
            return "cmc";
        }

        /// <summary>组成一条命令帧</summary>
        public static byte[] BuildFrame(byte id, byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }
            string head = "01"
                + ((int)id).ToString("X2") + ((int)(byte)~id).ToString("X2") + data.Length.ToString("X2");
            string body = string.Empty;
            foreach (byte b in data)
            {
                body += b.ToString("X2");
            }
            string frame = head + CmcDataActivator.checkSum(head) + body + (data.Length > 0 ? CmcDataActivator.checkSum(body) : "0000");
            return CmcDataActivator.strTobyt(frame);
        }

        private void Send(byte id, params byte[] data)
        {
            byte[] f = BuildFrame(id, data);
            Write(f, 0, f.Length);
        }

        /// <summary>请求接收机标识，收到同号报文头即为已连接</summary>
        public override bool TestConnect()
        {
            int index = -1;
            byte[] cmd = BuildFrame(MSG_RECEIVER_ID, new byte[0]);
            byte[] ack = new byte[] { 0x01, MSG_RECEIVER_ID, unchecked((byte)~MSG_RECEIVER_ID) };
            return SendCommand(cmd, ack, 2, 1500, ref index);
        }

        public override bool GetBoardInformation(ref GpsInformation GpsInfo)
        {
            GpsInfo.Sbas = false;
            GpsInfo.Glonass = false;
            GpsInfo.CanBeBase = false;
            Msg.GpsInformation.Data = (GpsInformation)GpsInfo.Clone();
            Msg.GpsInformation.GetNew = true;
            return TestConnect();
        }

        public override void SetEcutoff(int ecutoff)
        {
            Send(MSG_ELEVATION_MASK, (byte)Math.Max(0, Math.Min(90, ecutoff)));
        }

        private void Nmea(NmeaIndex msg, LogType logType, float intervalSecond)
        {
            byte period;
            switch (logType)
            {
                case LogType.cancel:
                    period = 0;
                    break;
                case LogType.once:
                    period = 0xFF;
                    break;
                case LogType.interval:
                    period = (byte)Math.Max(1, Math.Min(254, (int)Math.Round(intervalSecond)));
                    break;
                default:
                    period = 1;
                    break;
            }
            Send(MSG_NMEA_OUTPUT, (byte)msg, period);
        }

        public override void LogClear()
        {
            foreach (NmeaIndex m in Enum.GetValues(typeof(NmeaIndex)))
            {
                Send(MSG_NMEA_OUTPUT, (byte)m, 0);
            }
        }

        public override void LogPos(LogType logType, float intervalSecond)
        {
            Nmea(NmeaIndex.GGA, logType, intervalSecond);
            Nmea(NmeaIndex.GST, logType, intervalSecond);
        }

        public override void LogEphemeris(LogType logType, float intervalSecond)
        {
            Nmea(NmeaIndex.GSV, logType, intervalSecond);
        }

        public override void LogPdop(LogType logType, float intervalSecond)
        {
            Nmea(NmeaIndex.GSA, logType, intervalSecond);
        }

        public override void LogBasePos(LogType logType, float intervalSecond, bool hold)
        {
        }

        public override void LogDateTime(LogType logType, float intervalSecond)
        {
            Nmea(NmeaIndex.ZDA, logType, intervalSecond);
        }

        public override void ResetRTK()
        {
            Send(MSG_RESET, 0);
        }

        public override void Reset()
        {
            Send(MSG_RESET, 1);
        }

        public override void SetRefType(RefType newType)
        {
            Send(MSG_DIFF_MODE, (byte)(newType == RefType.RTCM23 ? 1 : 0));
        }

        /// <summary>CMC 主板只作移动站（码差分），不能设为基站</summary>
        public override bool SetBase(BaseProperty baseProperty, ref string LastErrorString)
        {
            LastErrorString = "CMC";
            return false;
        }

        public override bool SetRover(RoverProperty roverProperty)
        {
            SetEcutoff(roverProperty.ecutoff);
            Send(MSG_DIFF_MODE, 1);
            return true;
        }
    }
}
