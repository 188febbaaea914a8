using System;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// NMEA 输出命令（$SAGIS,NMEA-PRIM,报文,偏移,间隔），ProtocolISuite 用来打开或关闭各报文
    /// </summary>
    public static class GpsCmdStr
    {
        /// <summary>可请求的报文</summary>
        public enum GPSProtocol
        {
            POS,
            GSV,
            GSA,
            ZDA,
            GLL,
            VTG,
            RMC
        }

        /// <summary>报文在命令中的名字；POS（位置）即 GGA</summary>
        public static string Name(GPSProtocol p)
        {
            return p == GPSProtocol.POS ? "GGA" : p.ToString();
        }

        /// <summary>
        /// 组成一条输出命令：interval 按秒取整（至少 1 秒），onchanged 每秒一次，
        /// once 只输出一次（间隔 00、偏移 01），cancel 关闭（间隔 00）
        /// </summary>
        public static string Log(GPSProtocol p, LogType logType, float intervalSecond)
        {
            string offset = "00";
            int rate;
            switch (logType)
            {
                case LogType.interval:
                    rate = Math.Max(1, (int)Math.Round(intervalSecond));
                    break;
                case LogType.onchanged:
                    rate = 1;
                    break;
                case LogType.once:
                    rate = 0;
                    offset = "01";
                    break;
                default:
                    rate = 0;
                    break;
            }
            return string.Format("$SAGIS,NMEA-PRIM,{0},{1},{2:00}", Name(p), offset, Math.Min(rate, 99));
        }
    }
}
