using System;
using System.Collections.Generic;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// Trimble 数据采集器（DCOL）命令：每个包为 STX(02) 状态 类型 长度 数据 校验 ETX(03)，
    /// 校验为 状态+类型+长度+数据 的字节和（取低 8 位）。
    /// 设置接收机用应用文件包（类型 0x64）：应用文件由规格记录和若干设置记录组成，每个记录为 类型 长度 数据。
    /// </summary>
    public static class Trimble
    {
        /// <summary>应用文件包类型</summary>
        public const byte APPFILE = 0x64;
        /// <summary>每页应用文件数据的最大字节数（包长度字段 1 字节，扣掉 3 字节页头）</summary>
        private const int PAGE_SIZE = 248;
        private static byte transmission = 0;

        /// <summary>可放入应用文件的记录</summary>
        public interface ITrimbleSerialize
        {
            /// <summary>整条记录：记录类型、记录长度、记录数据</summary>
            byte[] Serialize();
        }

        /// <summary>输出频率代码</summary>
        public enum CommandFrequency : byte
        {
            MS_OFF = 0,
            MS____100 = 1,
            MS____200 = 2,
            MS___1000 = 3,
            MS___2000 = 4,
            MS___5000 = 5,
            MS__10000 = 6,
            MS__30000 = 7,
            MS__60000 = 8,
            MS_300000 = 9,
            MS_600000 = 10,
            MS____500 = 11,
            MS__15000 = 12,
            MS_____50 = 13,
            MS_ONCE = 14
        }

        /// <summary>
        /// 把毫秒间隔换成最接近且不短于它的频率代码；小于等于 0 为关闭
        /// </summary>
        public static CommandFrequency ParseCommandFrequency(int milliseconds)
        {
            if (milliseconds <= 0)
            {
                return CommandFrequency.MS_OFF;
            }
            int[] ms = { 50, 100, 200, 500, 1000, 2000, 5000, 10000, 15000, 30000, 60000, 300000, 600000 };
            CommandFrequency[] codes = {
                CommandFrequency.MS_____50, CommandFrequency.MS____100, CommandFrequency.MS____200,
                CommandFrequency.MS____500, CommandFrequency.MS___1000, CommandFrequency.MS___2000,
                CommandFrequency.MS___5000, CommandFrequency.MS__10000, CommandFrequency.MS__15000,
                CommandFrequency.MS__30000, CommandFrequency.MS__60000, CommandFrequency.MS_300000,
                CommandFrequency.MS_600000 };
            for (int i = 0; i < ms.Length; i++)
            {
                if (milliseconds <= ms[i])
                {
                    return codes[i];
                }
            }
            return CommandFrequency.MS_600000;
        }

        /// <summary>输出报文类型（高字节为报文类型，低字节为 NMEA 子类型）</summary>
        public enum CommandTypes : ushort
        {
            CMR = 0x0200,
            RTCM = 0x0300,
            NMEA_GGA = 0x0606,
            NMEA_GSA = 0x0608,
            NMEA_ZDA = 0x0609,
            NMEA_GST = 0x060C,
            NMEA_GSV = 0x060E,
            NMEA_RMC = 0x0612,
            GSOF = 0x0A00,
            ALLMSG = 0xFF00
        }

        /// <summary>输出报文记录（记录类型 0x07）</summary>
        public class Command : ITrimbleSerialize
        {
            public CommandTypes ID = CommandTypes.ALLMSG;
            public CommandFrequency Frequency = CommandFrequency.MS_OFF;
            public byte port = 1;
            public byte Offset;

            /// <summary>报文类型附带的参数</summary>
            protected virtual byte[] Extra()
            {
                if (((ushort)ID >> 8) == 0x06)
                {
                    return new byte[] { (byte)((ushort)ID & 0xFF) };
                }
                return new byte[0];
            }

            public virtual byte[] Serialize()
            {
                byte[] extra = Extra();
                byte[] rec = new byte[6 + extra.Length];
                rec[0] = 0x07;
                rec[1] = (byte)(rec.Length - 2);
                rec[2] = (byte)((ushort)ID >> 8);
                rec[3] = port;
                rec[4] = (byte)Frequency;
                rec[5] = Offset;
                Array.Copy(extra, 0, rec, 6, extra.Length);
                return rec;
            }
        }

        /// <summary>RTCM 输出</summary>
        public class CommandRtcm : Command
        {
            public enum RTCM_FLAG : byte
            {
                RTCM_2 = 0x01,
                RTCM_2_3 = 0x03,
                RTCM_3 = 0x10
            }
            public RTCM_FLAG Flag = RTCM_FLAG.RTCM_2_3;
            public CommandRtcm() { ID = CommandTypes.RTCM; }
            protected override byte[] Extra() { return new byte[] { (byte)Flag }; }
        }

        /// <summary>CMR 输出</summary>
        public class CommandCmr : Command
        {
            public enum CMR_FLAG : byte
            {
                Standard = 0x00,
                Compatiable4000 = 0x01,
                CmrPlus = 0x02
            }
            public CMR_FLAG Flag = CMR_FLAG.Standard;
            public CommandCmr() { ID = CommandTypes.CMR; }
            protected override byte[] Extra() { return new byte[] { (byte)Flag }; }
        }

        /// <summary>GSOF 输出，Flag 为 GSOF 子记录号</summary>
        public class CommandGSOF : Command
        {
            public enum GSOF_FLAG : byte
            {
                POSITIONING_TIME = 1,
                BLH = 2,
                ECEF = 3,
                ECEF_DELTA = 6,
                VELOCITY = 8,
                PDOP = 9,
                SIGMA = 12,
                SV_BRIEF_INFO = 13,
                SV_DETAILED_INFO = 14,
                CURRENT_TIME = 16
            }
            public GSOF_FLAG Flag = GSOF_FLAG.POSITIONING_TIME;
            public CommandGSOF() { ID = CommandTypes.GSOF; }
            protected override byte[] Extra() { return new byte[] { (byte)Flag }; }
        }

        /// <summary>卫星启用/禁用记录（GPS 记录类型 0x06，GLONASS 0x16），每颗卫星一个字节</summary>
        public abstract class CommandSatelite : ITrimbleSerialize
        {
            public enum SVSTATES_FLAG : byte
            {
                HeedHealth = 0,
                Disable = 1,
                Enable = 2
            }
            public SVSTATES_FLAG SVFlag = SVSTATES_FLAG.HeedHealth;
            protected abstract byte RecordType { get; }
            protected abstract int SvCount { get; }

            public byte[] Serialize()
            {
                byte[] rec = new byte[2 + SvCount];
                rec[0] = RecordType;
                rec[1] = (byte)SvCount;
                for (int i = 2; i < rec.Length; i++)
                {
                    rec[i] = (byte)SVFlag;
                }
                return rec;
            }
        }

        public class CommandGPS : CommandSatelite
        {
            protected override byte RecordType { get { return 0x06; } }
            protected override int SvCount { get { return 32; } }
        }

        public class CommandGLONASS : CommandSatelite
        {
            protected override byte RecordType { get { return 0x16; } }
            protected override int SvCount { get { return 24; } }
        }

        /// <summary>基准站坐标记录（记录类型 0x03），经纬度为弧度，高为椭球高（米）</summary>
        public class BaseNode : ITrimbleSerialize
        {
            public double Latitude;
            public double Longitude;
            public double Altitude;
            public byte NodeIndex;
            public string Name = "BASE";

            public byte[] Serialize()
            {
                byte[] rec = new byte[2 + 2 + 8 + 24];
                rec[0] = 0x03;
                rec[1] = (byte)(rec.Length - 2);
                rec[2] = 0x00;
                rec[3] = NodeIndex;
                byte[] name = System.Text.Encoding.ASCII.GetBytes((Name ?? string.Empty).PadRight(8).Substring(0, 8));
                Array.Copy(name, 0, rec, 4, 8);
                PutDouble(rec, 12, Latitude);
                PutDouble(rec, 20, Longitude);
                PutDouble(rec, 28, Altitude);
                return rec;
            }
        }

        public enum MeasurementRate : byte
        {
            Hz1 = 0,
            Hz5 = 1,
            Hz10 = 2,
            Hz2 = 3,
            Hz20 = 4
        }

        public enum Positioning_Solution_Filter : byte
        {
            ALL_TYPE = 0,
            DGPS_AND_RTK = 1,
            RTK_ONLY = 2
        }

        public enum RtkMode : byte
        {
            HIGHEST_RELIABILITY = 0,
            LOW_LATENCY = 1
        }

        /// <summary>一般设置记录（记录类型 0x01）：截止角、测量频率、PDOP 限值、RTK 模式、解类型</summary>
        public class GeneralControlRecord : ITrimbleSerialize
        {
            public byte ElevlationMask = 10;
            public MeasurementRate MeasurementRate = MeasurementRate.Hz1;
            public byte PdopMask = 99;
            public RtkMode RtkMode = RtkMode.LOW_LATENCY;
            public Positioning_Solution_Filter Pse = Positioning_Solution_Filter.ALL_TYPE;

            public byte[] Serialize()
            {
                return new byte[] { 0x01, 7, ElevlationMask, (byte)MeasurementRate, PdopMask, 0, 0, (byte)RtkMode, (byte)Pse };
            }
        }

        public enum Baudrate : byte
        {
            BR_2400 = 2,
            BR_4800 = 3,
            BR_9600 = 4,
            BR_19200 = 5,
            BR_38400 = 6,
            BR_57600 = 7,
            BR_115200 = 8
        }

        public enum Parity : byte
        {
            None = 0,
            Odd = 1,
            Even = 2
        }

        /// <summary>串口波特率/格式记录（记录类型 0x02）</summary>
        public class SerialPortSetting : ITrimbleSerialize
        {
            public byte Port = 1;
            public Baudrate Baudrate = Baudrate.BR_19200;
            public Parity Parity = Parity.None;
            public bool FlowControl;

            public byte[] Serialize()
            {
                return new byte[] { 0x02, 4, Port, (byte)Baudrate, (byte)Parity, (byte)(FlowControl ? 1 : 0) };
            }
        }

        /// <summary>作业模式记录（记录类型 0x0A）</summary>
        public class SurveyMode : ITrimbleSerialize
        {
            public enum SurveyModeType : byte
            {
                Rover = 0,
                Base = 1
            }
            public SurveyModeType SMT = SurveyModeType.Rover;

            public byte[] Serialize()
            {
                return new byte[] { 0x0A, 1, (byte)SMT };
            }
        }

        /// <summary>跟踪记录（记录类型 0x0B）：跟踪全部 L1/L2 信号</summary>
        public class Tracking : ITrimbleSerialize
        {
            public bool L2 = true;
            public bool Glonass = true;

            public byte[] Serialize()
            {
                return new byte[] { 0x0B, 2, (byte)(L2 ? 1 : 0), (byte)(Glonass ? 1 : 0) };
            }
        }

        /// <summary>
        /// 组成应用文件：规格记录（类型 0x00：版本 3，设备类型 0，立即执行，不恢复出厂设置）后接各记录。
        /// 空项被跳过。
        /// </summary>
        public static byte[] CreateApplicationFile(List<ITrimbleSerialize> records)
        {
            List<byte> file = new List<byte>();
            file.AddRange(new byte[] { 0x00, 4, 3, 0, 1, 0 });
            if (records != null)
            {
                foreach (ITrimbleSerialize r in records)
                {
                    if (r != null)
                    {
                        file.AddRange(r.Serialize());
                    }
                }
            }
            return file.ToArray();
        }

        /// <summary>
        /// 把应用文件装入一个或多个 0x64 包（每页 3 字节页头：传输号、页号、最大页号），各包首尾相接返回
        /// </summary>
        public static byte[] GetAppFileCommand(byte[] appFile)
        {
            if (appFile == null)
            {
                appFile = new byte[0];
            }
            int pages = Math.Max(1, (appFile.Length + PAGE_SIZE - 1) / PAGE_SIZE);
            byte tn = unchecked(transmission++);
            List<byte> all = new List<byte>();
            for (int p = 0; p < pages; p++)
            {
                int len = Math.Min(PAGE_SIZE, appFile.Length - p * PAGE_SIZE);
                byte[] data = new byte[3 + Math.Max(0, len)];
                data[0] = tn;
                data[1] = (byte)p;
                data[2] = (byte)(pages - 1);
                if (len > 0)
                {
                    Array.Copy(appFile, p * PAGE_SIZE, data, 3, len);
                }
                all.AddRange(CreateTrimbleCommand(APPFILE, data));
            }
            return all.ToArray();
        }

        /// <summary>不带数据的命令包，如 0x06 取序列号、0x4A 取选项</summary>
        public static byte[] CreateTrimbleCommand(byte packetType)
        {
            return CreateTrimbleCommand(packetType, new byte[0]);
        }

        /// <summary>组成一个 DCOL 包</summary>
        public static byte[] CreateTrimbleCommand(byte packetType, byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }
            if (data.Length > 255)
            {
                throw new ArgumentException("Trimble packet data longer than 255 bytes");
            }
            byte[] packet = new byte[data.Length + 6];
            packet[0] = 0x02;
            packet[1] = 0x00;
            packet[2] = packetType;
            packet[3] = (byte)data.Length;
            Array.Copy(data, 0, packet, 4, data.Length);
            int sum = 0;
            for (int i = 1; i < 4 + data.Length; i++)
            {
                sum += packet[i];
            }
            packet[4 + data.Length] = (byte)(sum & 0xFF);
            packet[5 + data.Length] = 0x03;
            return packet;
        }

        /// <summary>大端写入双精度数（DCOL 数值为大端）</summary>
        private static void PutDouble(byte[] buf, int offset, double v)
        {
            byte[] b = BitConverter.GetBytes(v);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(b);
            }
            Array.Copy(b, 0, buf, offset, 8);
        }
    }
}
