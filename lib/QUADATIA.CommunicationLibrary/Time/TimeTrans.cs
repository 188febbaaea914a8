using System;

namespace QUADATIA.CommunicationLibrary.Time
{
    /// <summary>
    /// GPS 时（周、周内秒）与公历 UTC 时间的换算
    /// </summary>
    public static class TimeTrans
    {
        /// <summary>GPS 时：wn 周数（自 1980-01-06 起），s 周内整秒，ds 秒的小数部分</summary>
        public struct GPStime
        {
            public int wn;
            public int s;
            public double ds;
        }

        /// <summary>公历时间：年 月 日 时 分 秒（秒含小数）</summary>
        public struct UTCtime
        {
            public double Y;
            public double M;
            public double D;
            public double H;
            public double Min;
            public double s;
        }

        private static readonly DateTime GpsEpoch = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 闰秒表：每项为起用日期（UTC）和此后 GPS 时超前 UTC 的秒数
        /// </summary>
        private static readonly DateTime[] LeapDates = {
            new DateTime(1981, 7, 1), new DateTime(1982, 7, 1), new DateTime(1983, 7, 1), new DateTime(1985, 7, 1),
            new DateTime(1988, 1, 1), new DateTime(1990, 1, 1), new DateTime(1991, 1, 1), new DateTime(1992, 7, 1),
            new DateTime(1993, 7, 1), new DateTime(1994, 7, 1), new DateTime(1996, 1, 1), new DateTime(1997, 7, 1),
            new DateTime(1999, 1, 1), new DateTime(2006, 1, 1), new DateTime(2009, 1, 1), new DateTime(2012, 7, 1),
            new DateTime(2015, 7, 1), new DateTime(2017, 1, 1) };

        /// <summary>某 GPS 时刻（按 GPS 时间尺度表示的日期）对应的 GPS−UTC 秒数</summary>
        public static int LeapSeconds(DateTime gpsScaleTime)
        {
            int leap = 0;
            for (int i = 0; i < LeapDates.Length; i++)
            {
                // 表中日期是 UTC；在 GPS 尺度上比较时加上当时已有的闰秒
                if (gpsScaleTime >= LeapDates[i].AddSeconds(i + 1))
                {
                    leap = i + 1;
                }
            }
            return leap;
        }

        /// <summary>GPS 时换成 UTC 公历时间（扣除闰秒）</summary>
        public static UTCtime GPSTime2CMTime(GPStime gps)
        {
            DateTime t = GpsEpoch.AddDays(gps.wn * 7.0).AddSeconds(gps.s + gps.ds);
            t = t.AddSeconds(-LeapSeconds(t));
            UTCtime u = new UTCtime();
            u.Y = t.Year;
            u.M = t.Month;
            u.D = t.Day;
            u.H = t.Hour;
            u.Min = t.Minute;
            u.s = t.Second + t.Millisecond / 1000.0;
            return u;
        }
    }
}
