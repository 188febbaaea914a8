/*
 * Holds one packet format (header and trailer bytes, a marker, field lengths, an error byte and
 * its offset) and keeps a shared static list of such formats loaded from Protocol.ini. The static
 * constructor reads the file once and passes each line to TryParse. TryParse pulls
 * semicolon-separated key=value fields out with GetValue and converts them. ToString writes the
 * same keys back, and SaveIni rewrites the file from Protocols. The full constructor also splits
 * the marker at its first '*' byte so that GetMarkBytes can put a depth string in its place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 数字测深协议
    /// </summary>
    public class SeaProtocol : ICloneable
    {
        private string strName = string.Empty;

        /// <summary>
        /// 协议名称
        /// </summary>
        public string Name
        {
            get { return strName; }
        }

        private double dblDepthParameter;
        public double DeepPar
        {
            get { return dblDepthParameter; }
        }

        private byte[] byte_head = null;
        /// <summary>
        /// 包头字节
        /// </summary>
        public byte[] Head
        {
            get { return byte_head; }
        }

        private byte[] byte_end = null;
        /// <summary>
        /// 包尾字节
        /// </summary>
        public byte[] End
        {
            get { return byte_end; }
        }

        private byte[] byte_mark = null;
        /// <summary>
        /// 深度标识符
        /// </summary>
        public byte[] Mark
        {
            get { return byte_mark; }
        }

        private int i_s1 = 0;
        /// <summary>
        /// DDDDdd          S1
        /// </summary>
        public int S1
        {
            get { return i_s1; }
        }

        private int i_l1 = 0;
        /// <summary>
        /// DDDD.dd         L1
        /// </summary>
        public int L1
        {
            get { return i_l1; }
        }

        private int i_s2;
        /// <summary>
        /// DDDDDDD.dd      S2
        /// </summary>
        public int S2
        {
            get { return i_s2; }
        }

        private int i_l2 = 0;
        /// <summary>
        /// DDDDdd.ddd      L2
        /// </summary>
        public int L2
        {
            get { return i_l2; }
        }

        /// <summary>
        /// A value of -1 in S2 marks the second layout as unused, and the total then falls back to
        /// S1 + L1. Example: S1 4, L1 2, S2 -1 gives 6, while S2 7, L2 2 gives 9.
        /// </summary>
        public int L_ALL
        {
            get
            {
                if (S2 != -1)
                    return S2 + L2;
                else
                    return S1 + L1;

            }
        }

        private byte byte_error_code = 0x00;
        /// <summary>
        /// 错误标识字节
        /// </summary>
        public byte ErrorCode
        {
            get { return byte_error_code; }
        }

        private int int_error_index = 0;
        /// <summary>
        /// 错误标识在包中的位置
        /// </summary>
        public int ErrorIndex
        {
            get { return int_error_index; }
        }


        /// <summary>
        /// 协议实例
        /// </summary>
        /// <param name="bytes_name">协议名</param>
        /// <param name="bytes_head">包头</param>
        /// <param name="bytes_end">包尾</param>
        /// <param name="bytes_mark">深度标识</param>
        /// <param name="int_s1">DDDDd 长度</param>
        /// <param name="int_l1">DDDD.d 长度</param>
        /// <param name="int_s2">DDDDd.ddd 长度</param>
        /// <param name="int_l2">DDDD.ddd 长度</param>
        /// <param name="int_error_index">错误标识偏移</param>
        /// <param name="byte_error_char">错误标识</param>
        /// <param name="double_depth_parameter">深度参考值</param>
        public SeaProtocol(string bytes_name, byte[] bytes_head, byte[] bytes_end, byte[] bytes_mark,
            int int_s1, int int_l1, int int_s2, int int_l2, int int_error_index, char byte_error_char,
            double double_depth_parameter)
        {
            strName = bytes_name;
            byte_head = bytes_head;
            byte_end = bytes_end;
            byte_mark = bytes_mark;
            i_s1 = int_s1;
            i_l1 = int_l1;
            i_s2 = int_s2;
            i_l2 = int_l2;
            byte_error_code = (byte)byte_error_char;
            this.int_error_index = int_error_index;
            dblDepthParameter = double_depth_parameter;

            // Splits the marker at its first 0x2A ('*') byte: bytes before it go to bytes_Mark_1,
            // and all later bytes, including any further '*', go to bytes_Mark_2. Example: mark
            // "D*M" gives {'D'} and {'M'}. With no '*', bytes_Mark_1 stays null and GetMarkBytes
            // returns null.
            List<byte> bytes_tmp = new List<byte>();
            // A null marker is replaced by an empty array, so Mark is never null after this
            // constructor; the loop then runs zero times.
            if (byte_mark == null) byte_mark = new byte[0];
            for (int i = 0; i < byte_mark.Length; i++)
            {
                if (bytes_Mark_1 == null && byte_mark[i] == 0x2A)
                {
                    bytes_Mark_1 = bytes_tmp.ToArray();
                    bytes_tmp.Clear();
                }
                else
                {
                    bytes_tmp.Add(byte_mark[i]);
                }
            }
            bytes_Mark_2 = bytes_tmp.ToArray();
        }

        /// <summary>
        /// 协议实例
        /// </summary>
        /// <param name="name">协议名</param>
        /// <param name="string_head">包头</param>
        /// <param name="string_end">包尾</param>
        /// <param name="string_mark">深度标识</param>
        /// <param name="s1">DDDDd 长度</param>
        /// <param name="l1">DDDD.d 长度</param>
        /// <param name="s2">DDDDd.ddd 长度</param>
        /// <param name="l2">DDDD.ddd 长度</param>
        /// <param name="ei">错误标识偏移</param>
        /// <param name="ec">错误标识</param>
        /// <param name="d">深度参考值</param>
        public SeaProtocol(string name, string string_head, string string_end, string string_mark,
            int s1, int l1, int s2, int l2, int ei, char ec, double d)
            : this(name, Encoding.ASCII.GetBytes(string_head), Encoding.ASCII.GetBytes(string_end),
            Encoding.ASCII.GetBytes(string_mark), s1, l1, s2, l2, ei, ec, d)
        {
        }

        /// <summary>
        /// 默认协议
        /// </summary>
        public SeaProtocol()
        {

        }

        #region 静态成员
        /// <summary>
        /// 协议列表
        /// </summary>
        public static List<SeaProtocol> Protocols = new List<SeaProtocol>();
        /// <summary>
        /// Runs once before the class is first used. A missing file leaves Protocols empty, and
        /// lines that TryParse rejects are skipped without any report.
        /// </summary>
        static SeaProtocol()
        {
            string file = QUADATIA_IO.CurrentPath + "\\Protocol.ini";
            if (!File.Exists(file))
                return;

            StreamReader sr = File.OpenText(file);

            while (sr.Peek() != -1)
            {
                string line = sr.ReadLine();
                SeaProtocol sp = new SeaProtocol();
                // TryParse replaces sp only on success, so the fresh default instance is simply
                // dropped when a line fails.
                if (TryParse(line, ref sp))
                {
                    Protocols.Add(sp);
                }
            }
            sr.Close();
        }
        #endregion

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns>序列化字符串</returns>
        public override string ToString()
        {
            // Builds one line such as name=A;param=1.50;s1=4;...;ec=2a;head==0d0a;... ending in
            // CRLF, which SaveIni writes and the static constructor reads back line by line; key
            // order does not matter because GetValue searches by key.
            StringBuilder sb = new StringBuilder();
            sb.Append(FormatString("name=", strName));
            // Written with two decimals, so a parameter of 1.234 is stored as 1.23 and reloads
            // with that reduced precision.
            sb.Append(FormatDouble("param=", dblDepthParameter));

            sb.Append(FormatInt("s1=", i_s1));
            sb.Append(FormatInt("l1=", i_l1));
            sb.Append(FormatInt("s2=", i_s2));
            sb.Append(FormatInt("l2=", i_l2));
            sb.Append(FormatInt("ei=", int_error_index));
            // Written as two lowercase hex digits, e.g. 0x2A becomes 2a, which ParseByte reads
            // back as hex.
            sb.Append(FormatByte("ec=", byte_error_code));
            sb.Append(FormatBytes("head=", byte_head));
            sb.Append(FormatBytes("end=", byte_end));
            sb.Append(FormatBytes("mark=", byte_mark));
            sb.Append("\r\n");
            return sb.ToString();
        }

        #region ToString
        private static string FormatString(string strName, string strValue)
        {
            return string.Format("{0}{1};", strName, strValue);
        }

        private static string FormatInt(string strName, int intValue)
        {
            return string.Format("{0}{1};", strName, intValue.ToString());
        }

        private static string FormatDouble(string strName, double dblValue)
        {
            return string.Format("{0}{1};", strName, dblValue.ToString("f2"));
        }

        private static string FormatByte(string strName, byte byteValue)
        {
            return string.Format("{0}{1};", strName, byteValue.ToString("x2"));
        }

        private static string FormatBytes(string strName, byte[] value)
        {
            // A null array writes no field at all; on reload GetValue then yields an empty string
            // and ParseBytes an empty array, so null comes back as empty.
            if (value == null) return string.Empty;

            string str = string.Empty;
            foreach (byte var in value )
            {
                str += var.ToString("x2");
            }
            // The format adds another '=' after a name that already ends in '=', giving
            // head==0d0a;. GetValue for "head=" then returns "=0d0a", and ParseBytes passes over
            // the '=' because it only collects hex digits.
            return string.Format("{0}={1};", strName, str);
        }
        #endregion

        #region Parse
        private static string GetValue(string string_LZframe, string string_pattern)
        {
            // The lookbehind requires the key at line start or right after ';', then captures up
            // to the next ';'. Example: pattern s1= on "name=A;s1=4;l1=2;" returns "4". A missing
            // key returns an empty string, which ParseInt and ParseDouble reject by throwing.
            Regex re = new Regex("(?<=(?:^|;)" + string_pattern + ")[^;]*");
            if (re.IsMatch(string_LZframe))
            {
                return re.Match(string_LZframe).Value;
            }
            return string.Empty;
        }

        private static byte[] ParseBytes(string value)
        {
            List<byte> bytes = new List<byte>();
            // Takes hex digits in pairs from left to right and ignores any other characters; an
            // odd digit count leaves a final one-digit byte, e.g. "abc" gives 0xAB, 0x0C.
            Regex re = new Regex(@"[0-9a-fA-F]{1,2}");
            MatchCollection mc = re.Matches(value); 
            foreach (Match m in mc)
            {
                bytes.Add(byte.Parse(m.Value, System.Globalization.NumberStyles.HexNumber));
            }
            return bytes.ToArray();
        }

        private static byte ParseByte(string value)
        {
            return byte.Parse(value,System.Globalization.NumberStyles.HexNumber);
        }

        private static int ParseInt(string value)
        {
            return int.Parse(value);
        }

        private static double ParseDouble(string value)
        {
            return double.Parse(value);
        }

        /// <summary>
        /// 尝试将解析一行指令,并打包
        /// </summary>
        public static bool TryParse(string line, ref SeaProtocol sp)
        {
            // Any missing or malformed numeric field, or a missing ec, throws inside this block
            // and fails the whole line. name, head, end and mark may be absent and become an empty
            // string or empty arrays. sp is assigned only after every field has parsed.
            try
            {
                string nme = GetValue(line, "name=");
                double dpr = ParseDouble(GetValue(line, "param="));
                int s1 = ParseInt(GetValue(line, "s1="));
                int l1 = ParseInt(GetValue(line, "l1="));
                int s2 = ParseInt(GetValue(line, "s2="));
                int l2 = ParseInt(GetValue(line, "l2="));
                int ei = ParseInt(GetValue(line, "ei="));
                int ec = ParseByte(GetValue(line, "ec="));
                byte[] head = ParseBytes(GetValue(line, "head="));
                byte[] end = ParseBytes(GetValue(line, "end="));
                byte[] mark = ParseBytes(GetValue(line, "mark="));

                // ec was read as a byte, so the char cast here and the byte cast in the
                // constructor bring it back unchanged.
                sp = new SeaProtocol(nme, head, end, mark, s1, l1, s2, l2, ei, (char)ec, dpr);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        public Object Clone()
        {
            // Each array is copied, so the clone does not share byte buffers with this instance;
            // going through the full constructor also rebuilds the split marker parts.
            byte[] head = byte_head == null ? null : new byte[byte_head.Length];
            byte[] end = byte_end == null ? null : new byte[byte_end.Length];
            byte[] mark = byte_mark == null ? null : new byte[byte_mark.Length];
            if (byte_head != null) Array.Copy(byte_head, head, byte_head.Length);
            if (byte_end != null) Array.Copy(byte_end, end, byte_end.Length);
            if (byte_mark != null) Array.Copy(byte_mark, mark, byte_mark.Length);

            return new SeaProtocol(strName, head, end, mark, S1, L1, S2, L2, ErrorIndex, (char)ErrorCode, DeepPar);
        }

        public static void SaveIni()
        {
            string file = QUADATIA_IO.CurrentPath + "\\Protocol.ini";
            // CreateText replaces any existing file, so the file ends up holding just the current
            // Protocols list, one line per entry, since each ToString ends with CRLF.
            StreamWriter sw = File.CreateText(file);
            foreach (SeaProtocol var in Protocols)
            {
                sw.Write(var.ToString());
            }
            sw.Close();
        }

        /// <summary>
        /// Filled only by the full constructor; the default constructor leaves both null.
        /// </summary>
        private byte[] bytes_Mark_1 = null;
        private byte[] bytes_Mark_2 = null;

        public byte[] GetMarkBytes(string string_depth)
        {
            // Both parts are null after the default constructor, and the first is null when the
            // marker had no '*' byte; callers get null in either case.
            if (bytes_Mark_1 == null || bytes_Mark_2 == null)
            {
                return null;
            }

            // The depth text goes where the '*' was: with parts {'D'} and {'M'} and depth "12.5",
            // the result is the bytes of "D12.5M".
            byte[] bytes_depth = Encoding.ASCII.GetBytes(string_depth);
            List<byte> bytes_All = new List<byte>(bytes_Mark_1.Length + bytes_depth.Length + bytes_Mark_2.Length);
            bytes_All.AddRange(bytes_Mark_1);
            bytes_All.AddRange(bytes_depth);
            bytes_All.AddRange(bytes_Mark_2);

            return bytes_All.ToArray();
        }
    }
}
