using System;
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// Magellan（Ashtech）主板的数据：位置、卫星等取自 NMEA 报文，与 GpsData 相同
    /// </summary>
    public class MagellanData : GpsData
    {
    }

    /// <summary>
    /// Magellan（Ashtech）主板：$PASHS 设置命令、$PASHQ 查询命令，定位数据为 NMEA 报文（由 ProtocolGps 解析）。
    /// 命令发往 A 口。
    /// </summary>
    public class ProtocolMagellan : ProtocolGps
    {
        private const string PortId = "A";

        public ProtocolMagellan(ICommunication comm)
            : base(new MagellanData(), comm)
        {
        }

        public ProtocolMagellan(SerialPort comm)
            : base(new MagellanData(), comm)
        {
        }

        public override RefType[] SupportRefType
        {
            get { return new RefType[] { RefType.RTCM23, RefType.RTCM30, RefType.CMR, RefType.MAGELLAN }; }
        }

        public override string GetTestCode()
        {
            return "magellan";
        }

        /// <summary>查询端口设置，收到 $PASHR,PRT 回答即为已连接</summary>
        public override bool TestConnect()
        {
            int index = -1;
            return SendCommand("$PASHQ,PRT", "$PASHR,PRT", 2, 1000, ref index);
        }

        /// <summary>读取接收机标识（$PASHQ,RID）与截止角（$PASHQ,ELM）</summary>
        public override bool GetBoardInformation(ref GpsInformation GpsInfo)
        {
            Match rid = SendCommand("$PASHQ,RID", @"\$PASHR,RID,(?<Model>[^,]*),(?<Firm>[^,\*]*)", RegexOptions.None, 2, 1000);
            if (!rid.Success)
            {
                return false;
            }
            GpsInfo.Firmware = rid.Groups["Firm"].Value;
            Match elm = SendCommand("$PASHQ,ELM", @"\$PASHR,ELM,(?<Elm>\d+)", RegexOptions.None, 2, 1000);
            if (elm.Success)
            {
                GpsInfo.Ecutoff = (int)MyParse(elm.Groups["Elm"].Value);
            }
            GpsInfo.Sbas = true;
            Msg.GpsInformation.Data = (GpsInformation)GpsInfo.Clone();
            Msg.GpsInformation.GetNew = true;
            return true;
        }

        public override int GetElevMask()
        {
            Match elm = SendCommand("$PASHQ,ELM", @"\$PASHR,ELM,(?<Elm>\d+)", RegexOptions.None, 2, 1000);
            return elm.Success ? (int)MyParse(elm.Groups["Elm"].Value) : -1;
        }

        public override void SetEcutoff(int ecutoff)
        {
            WriteLine("$PASHS,ELM," + ecutoff.ToString(CultureInfo.InvariantCulture));
        }

        private static string FormatRate(LogType logType, float intervalSecond)
        {
            switch (logType)
            {
                case LogType.interval:
                    return Math.Max(0.05, intervalSecond).ToString("0.##", CultureInfo.InvariantCulture);
                default:
                    return "1";
            }
        }

        /// <summary>打开或关闭一条 NMEA 报文；once 与 onchanged 按每秒一次输出</summary>
        private void Nmea(string msg, LogType logType, float intervalSecond)
        {
            if (logType == LogType.cancel)
            {
                WriteLine("$PASHS,NME," + msg + "," + PortId + ",OFF");
            }
            else
            {
                WriteLine("$PASHS,NME," + msg + "," + PortId + ",ON," + FormatRate(logType, intervalSecond));
            }
        }

        public override void LogClear()
        {
            WriteLine("$PASHS,NME,ALL," + PortId + ",OFF");
        }

        public override void LogPos(LogType logType, float intervalSecond)
        {
            Nmea("GGA", logType, intervalSecond);
            Nmea("GST", logType, intervalSecond);
        }

        public override void LogEphemeris(LogType logType, float intervalSecond)
        {
            Nmea("GSV", logType, intervalSecond);
        }

        public override void LogPdop(LogType logType, float intervalSecond)
        {
            Nmea("GSA", logType, intervalSecond);
        }

        public override void LogBasePos(LogType logType, float intervalSecond, bool hold)
        {
        }

        public override void LogDateTime(LogType logType, float intervalSecond)
        {
            Nmea("ZDA", logType, intervalSecond);
        }

        public override void ResetRTK()
        {
            WriteLine("$PASHS,CPD,RST");
        }

        public override void Reset()
        {
            WriteLine("$PASHS,RST");
        }

        private static string RefName(RefType rt)
        {
            switch (rt)
            {
                case RefType.CMR:
                case RefType.CMR2:
                case RefType.CMR_GPS:
                    return "CMR";
                case RefType.RTCM30:
                case RefType.RTCM31:
                case RefType.RTCM32:
                case RefType.RTCMV3_32:
                    return "RT3";
                case RefType.MAGELLAN:
                    return "ATM";
                default:
                    return "RT2";
            }
        }

        public override void SetRefType(RefType newType)
        {
            WriteLine("$PASHS,RTC,TYP," + RefName(newType));
        }

        /// <summary>弧度换成 ddmm.mmmmmm 与半球字母</summary>
        private static string DegMin(double radian, bool isLat, out string hemi)
        {
            double deg = Math.Abs(radian * 180.0 / Math.PI);
            hemi = isLat ? (radian < 0 ? "S" : "N") : (radian < 0 ? "W" : "E");
            int d = (int)deg;
            double m = (deg - d) * 60.0;
            return d.ToString(isLat ? "00" : "000", CultureInfo.InvariantCulture) + m.ToString("00.000000", CultureInfo.InvariantCulture);
        }

        public override bool SetBase(BaseProperty baseProperty, ref string LastErrorString)
        {
            string ns, ew;
            string lat = DegMin(baseProperty.BLH84.B, true, out ns);
            string lon = DegMin(baseProperty.BLH84.L, false, out ew);
            LogClear();
            WriteLine("$PASHS,ELM," + baseProperty.ecutoff.ToString(CultureInfo.InvariantCulture));
            WriteLine("$PASHS,POS," + lat + "," + ns + "," + lon + "," + ew + "," + baseProperty.BLH84.H.ToString("0.000", CultureInfo.InvariantCulture));
            WriteLine("$PASHS,RTC,TYP," + RefName(baseProperty.RefType_Out));
            int index = -1;
            bool ok = SendCommand("$PASHS,RTC,BAS,B", "$PASHR,ACK", 2, 1000, ref index);
            if (!ok)
            {
                LastErrorString = "$PASHS,RTC,BAS";
            }
            return ok;
        }

        public override bool SetRover(RoverProperty roverProperty)
        {
            LogClear();
            WriteLine("$PASHS,ELM," + roverProperty.ecutoff.ToString(CultureInfo.InvariantCulture));
            int index = -1;
            bool ok = SendCommand("$PASHS,RTC,REM,B", "$PASHR,ACK", 2, 1000, ref index);
            if (roverProperty.GgaNeed)
            {
                WriteLine("$PASHS,NME,GGA,B,ON," + Math.Max(1, roverProperty.GgaInterval).ToString(CultureInfo.InvariantCulture));
            }
            return ok;
        }
    }
}
