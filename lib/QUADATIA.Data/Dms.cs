using System;
using System.Globalization;
using System.Text;

namespace QUADATIA.Data
{
    /// <summary>
    /// 度分秒与弧度之间的格式化和解析。角度值一律以弧度保存。
    /// </summary>
    public class Dms
    {
        /// <summary>
        /// 角度文本的格式。同一格式在调用者中有多种写法，值相同的名字表示同一格式。
        /// </summary>
        public enum StringType
        {
            /// <summary>压缩度分秒 ddd.mmssssss</summary>
            QUADATIAStyle = 0,
            GradeMiniSec = QUADATIAStyle,
            Dec = QUADATIAStyle,
            D_MD = QUADATIAStyle,
            /// <summary>带符号的度分秒 ddd°mm′ss.sssss″</summary>
            DegreeMinuteSecond = 1,
            DMS = DegreeMinuteSecond,
            DegMinSec = DegreeMinuteSecond,
            D_M_S_Symbol = DegreeMinuteSecond,
            Symbol = DegreeMinuteSecond,
            dmsMarker = DegreeMinuteSecond,
            Dms2 = DegreeMinuteSecond,
            General = DegreeMinuteSecond,
            TypeForm1 = DegreeMinuteSecond,
            SevenPart = DegreeMinuteSecond,
            Full = DegreeMinuteSecond,
            LatLon = DegreeMinuteSecond,
            High = DegreeMinuteSecond,
            HDH = DegreeMinuteSecond,
            /// <summary>秒保留到整秒以下一位的度分秒</summary>
            Second = 2,
            PointSecond = Second,
            /// <summary>冒号分隔 ddd:mm:ss.sssss</summary>
            anot_colon = 3,
            StraightLineString = anot_colon,
            /// <summary>十进制度</summary>
            DD = 4,
            Dd = DD,
            Degree = DD,
            SignedPlainDegree = DD,
            /// <summary>NMEA 度分 dddmm.mmmmmm</summary>
            DMm = 5,
            DmmAbsolute = DMm,
            NormalString = DMm,
        }

        private double radian;

        public Dms()
        {
        }

        public Dms(double radian)
        {
            this.radian = radian;
        }

        /// <summary>弧度值</summary>
        public double Radian
        {
            get { return radian; }
            set { radian = value; }
        }

        /// <summary>十进制度</summary>
        public double Degree
        {
            get { return radian * 180.0 / System.Math.PI; }
            set { radian = value * System.Math.PI / 180.0; }
        }

        public string ToString(StringType type, bool showMark, bool isLat)
        {
            return ToString(radian, type, showMark, isLat);
        }

        public string ToString(StringType type)
        {
            return ToString(radian, type, false, false);
        }

        public override string ToString()
        {
            return ToString(radian, StringType.DegreeMinuteSecond, false, false);
        }

        public static string ToString(double radian, StringType type)
        {
            return ToString(radian, type, false, false);
        }

        public static string ToString(double radian, StringType type, bool showMark)
        {
            return ToString(radian, type, showMark, false);
        }

        /// <summary>
        /// 按导入导出的角度格式写出：DEG 十进制度，HD 弧度，SecondToAng 压缩度分秒（ddd.mmss），
        /// 3 为度分秒符号，4 为冒号分隔，5 为秒，6 为 NMEA 度分。
        /// </summary>
        public static string ToString(double radian, AngleType type, bool showMark, bool isLat)
        {
            switch ((int)type)
            {
                case (int)AngleType.DEG:
                    return ToString(radian, StringType.DD, showMark, isLat);
                case (int)AngleType.HD:
                    return radian.ToString("0.000000000000", CultureInfo.InvariantCulture);
                case (int)AngleType.SecondToAng:
                    return ToString(radian, StringType.QUADATIAStyle, showMark, isLat);
                case 4:
                    return ToString(radian, StringType.anot_colon, showMark, isLat);
                case 5:
                    return (radian * 180.0 / System.Math.PI * 3600.0).ToString("0.00000", CultureInfo.InvariantCulture);
                case 6:
                    return ToString(radian, StringType.DMm, showMark, isLat);
                default:
                    return ToString(radian, StringType.DegreeMinuteSecond, showMark, isLat);
            }
        }

        /// <summary>按导入导出的角度格式（见 ToString）解析为弧度。</summary>
        public static bool FromString(string text, AngleType type, bool isLat, out double radian)
        {
            radian = 0;
            double v;
            switch ((int)type)
            {
                case (int)AngleType.DEG:
                    return FromString(text, StringType.DD, isLat, out radian);
                case (int)AngleType.HD:
                    if (!double.TryParse((text ?? string.Empty).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    {
                        return false;
                    }
                    radian = v;
                    return true;
                case (int)AngleType.SecondToAng:
                    return FromString(text, StringType.QUADATIAStyle, isLat, out radian);
                case 4:
                    return FromString(text, StringType.anot_colon, isLat, out radian);
                case 5:
                    if (!double.TryParse((text ?? string.Empty).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    {
                        return false;
                    }
                    radian = v / 3600.0 * System.Math.PI / 180.0;
                    return true;
                case 6:
                    return FromString(text, StringType.DMm, isLat, out radian);
                default:
                    return FromString(text, StringType.DegreeMinuteSecond, isLat, out radian);
            }
        }

        /// <summary>
        /// 把弧度格式化为文本。showMark 为真时用 N/S（isLat）或 E/W 标明半球并去掉负号。
        /// </summary>
        public static string ToString(double radian, StringType type, bool showMark, bool isLat)
        {
            if (double.IsNaN(radian) || double.IsInfinity(radian))
            {
                return radian.ToString(CultureInfo.InvariantCulture);
            }
            bool negative = radian < 0;
            double deg = System.Math.Abs(radian) * 180.0 / System.Math.PI;
            string body;
            int d, m;
            double s;
            switch (type)
            {
                case StringType.DD:
                    body = deg.ToString("0.000000000", CultureInfo.InvariantCulture);
                    break;
                case StringType.DMm:
                    {
                        d = (int)System.Math.Floor(deg);
                        double min = (deg - d) * 60.0;
                        if (System.Math.Round(min, 6) >= 60.0)
                        {
                            d++;
                            min = 0;
                        }
                        body = (d * 100 + min).ToString(isLat ? "0000.000000" : "00000.000000", CultureInfo.InvariantCulture);
                        break;
                    }
                case StringType.QUADATIAStyle:
                    Split(deg, 5, out d, out m, out s);
                    body = d.ToString(CultureInfo.InvariantCulture) + "." + m.ToString("00") +
                        s.ToString("00.00000", CultureInfo.InvariantCulture).Replace(".", "");
                    break;
                case StringType.anot_colon:
                    Split(deg, 5, out d, out m, out s);
                    body = d.ToString(CultureInfo.InvariantCulture) + ":" + m.ToString("00") + ":" +
                        s.ToString("00.00000", CultureInfo.InvariantCulture);
                    break;
                case StringType.Second:
                    Split(deg, 1, out d, out m, out s);
                    body = d.ToString(CultureInfo.InvariantCulture) + "°" + m.ToString("00") + "′" +
                        s.ToString("00.0", CultureInfo.InvariantCulture) + "″";
                    break;
                default:
                    Split(deg, 5, out d, out m, out s);
                    body = d.ToString(CultureInfo.InvariantCulture) + "°" + m.ToString("00") + "′" +
                        s.ToString("00.00000", CultureInfo.InvariantCulture) + "″";
                    break;
            }
            if (showMark)
            {
                string mark = isLat ? (negative ? "S" : "N") : (negative ? "W" : "E");
                return mark + body;
            }
            return (negative ? "-" : "") + body;
        }

        /// <summary>
        /// 把度分解为度、分、秒，秒按 digits 位小数取整后进位。
        /// </summary>
        internal static void Split(double deg, int digits, out int d, out int m, out double s)
        {
            d = (int)System.Math.Floor(deg);
            double rest = (deg - d) * 60.0;
            m = (int)System.Math.Floor(rest);
            s = System.Math.Round((rest - m) * 60.0, digits);
            if (s >= 60.0)
            {
                s -= 60.0;
                m++;
            }
            if (m >= 60)
            {
                m -= 60;
                d++;
            }
        }

        /// <summary>
        /// 解析角度文本为弧度。能识别 N/S/E/W 标记、负号、°′″ 或 : 分隔的度分秒，
        /// 否则按 type 的数值格式（压缩度分秒、十进制度、NMEA 度分）解析。isLat 只决定缺省的半球。
        /// </summary>
        public static bool FromString(string text, StringType type, bool isLat, out double radian)
        {
            radian = 0;
            if (text == null)
            {
                return false;
            }
            string str = text.Trim();
            if (str.Length == 0)
            {
                return false;
            }
            bool negative = false;
            char first = char.ToUpperInvariant(str[0]);
            char last = char.ToUpperInvariant(str[str.Length - 1]);
            if (first == 'N' || first == 'S' || first == 'E' || first == 'W')
            {
                negative = first == 'S' || first == 'W';
                str = str.Substring(1).Trim();
            }
            else if (last == 'N' || last == 'S' || last == 'E' || last == 'W')
            {
                negative = last == 'S' || last == 'W';
                str = str.Substring(0, str.Length - 1).Trim();
            }
            if (str.StartsWith("-"))
            {
                negative = !negative;
                str = str.Substring(1).Trim();
            }
            else if (str.StartsWith("+"))
            {
                str = str.Substring(1).Trim();
            }
            double deg;
            if (str.IndexOfAny(new char[] { '°', '′', '″', '\'', '"', ':', ' ', 'd', 'D' }) >= 0)
            {
                string[] parts = str.Split(new char[] { '°', '′', '″', '\'', '"', ':', ' ', 'd', 'D' }, StringSplitOptions.RemoveEmptyEntries);
                double[] v = new double[3];
                if (parts.Length == 0 || parts.Length > 3)
                {
                    return false;
                }
                for (int i = 0; i < parts.Length; i++)
                {
                    if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]))
                    {
                        return false;
                    }
                }
                deg = v[0] + v[1] / 60.0 + v[2] / 3600.0;
            }
            else
            {
                double value;
                if (!double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    return false;
                }
                switch (type)
                {
                    case StringType.DD:
                        deg = value;
                        break;
                    case StringType.DMm:
                        {
                            int d = (int)System.Math.Floor(value / 100.0);
                            deg = d + (value - d * 100.0) / 60.0;
                            break;
                        }
                    default:
                        deg = PackedToDegree(value);
                        break;
                }
            }
            radian = deg * System.Math.PI / 180.0;
            if (negative)
            {
                radian = -radian;
            }
            return true;
        }

        public static bool FromString(string text, StringType type, out double radian)
        {
            return FromString(text, type, true, out radian);
        }

        public static double FromString(string text, StringType type, bool isLat)
        {
            double r;
            FromString(text, type, isLat, out r);
            return r;
        }

        /// <summary>
        /// ddd.mmssss 压缩度分秒转十进制度（非负值）。
        /// </summary>
        public static double PackedToDegree(double value)
        {
            bool neg = value < 0;
            value = System.Math.Abs(value);
            int d = (int)System.Math.Floor(value + 1e-12);
            double rest = (value - d) * 100.0;
            int m = (int)System.Math.Floor(rest + 1e-9);
            double s = (rest - m) * 100.0;
            double deg = d + m / 60.0 + s / 3600.0;
            return neg ? -deg : deg;
        }
    }
}
