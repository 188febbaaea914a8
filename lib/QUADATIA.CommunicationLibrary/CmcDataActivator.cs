/*
 * Static helpers for angles and hex text. deg and dms convert between colon-separated
 * degree-minute-second text and radians. strTobyt, Hex2Byte and Hex2 convert between hex text and
 * numbers. checkSum adds up the bytes of a hex string, using Hex2Byte for each two-character pair.
 * The methods hold no state and can be called in any order.
 */
using System;
using System.Windows.Forms;

namespace QUADATIA.CommunicationLibrary
{
    public static class CmcDataActivator
    {
        /// <summary>
        /// 度分秒转弧度
        /// </summary>
        /// <param name="str">度分秒,如:34:34:45.34</param>
        /// <returns>弧度</returns>
        public static double deg(string str)
        {
            string strTemp = str;
            // Expects degrees:minutes:seconds; fewer than three parts throw when indexed, and any
            // extra parts are ignored.
            string[] strArr = strTemp.Split(new char[] { ':' });
            string du = strArr[0];
            string fen = strArr[1];
            string miao = strArr[2];
            int INT_DU = Convert.ToInt32(du);
            double INT_FEN = double.Parse(fen);
            double INT_MIAO = double.Parse(miao);
            // Minutes and seconds are added to the degrees before scaling, so "34:34:45.34" gives
            // 34 + 0.56667 + 0.01259 = 34.57926°, times π/180 ≈ 0.6035 rad.
            double BizhiDU = (INT_DU + (INT_FEN / 60.0) + (INT_MIAO / 3600.0)) * Math.PI / 180;
            double BizhiHUDU = BizhiDU;
            return BizhiHUDU;
        }
        /// <summary>
        /// 弧度转度分秒
        /// </summary>
		/// <param name="duFen"></param>
        /// <returns>度分秒,如:34度34分45.340</returns>
		public static string dms(double duFen)
        {
            double dms_duFen = duFen * 180.0 / Math.PI; //弧度化度.
            // Floor keeps the whole degrees and the remainder is scaled by 60 twice: 34.57926°
            // gives 34 degrees, 34.7556 minutes, then 34 minutes and 45.34 seconds.
            int du = Convert.ToInt32(Math.Floor(dms_duFen));
            double fen = (dms_duFen - du) * 60;
            int INT_FEN = Convert.ToInt32(Math.Floor(fen));
            double miao = (fen - INT_FEN) * 60;
            string n1 = string.Format("{0:f3}", miao);
            string[] m = n1.Split(new char[] { '.' });
            int mm = int.Parse(m[0]);
            // Whole seconds below 10 get a leading zero, so 5.200 becomes 05.200 and the seconds
            // always have two integer digits.
            if (mm < 10)
            {
                m[0] = "0" + m[0];
            }
            string mn = m[0] + "." + m[1];
            string s = string.Format("{0}", du) + "度"
               + string.Format("{0}", INT_FEN) + "分"
               + mn;
            return s;
        }
        /// <summary>
        /// 将16进制的string转化为byte数组
        /// </summary>
        /// <param name="command">16进制的string</param>
        /// <returns>转化后的BYTE数组</returns>
        public static byte[] strTobyt(string command)
        {
            // Reads two hex characters per byte, and an odd trailing character is dropped, so
            // "0A1" yields the single byte 0x0A.
            int len = command.Length / 2;
            byte[] temp = new byte[len];
            for (int i = 0; i < len; i++)
            {
                string commd1 = command.Substring(i * 2, 2);
                temp[i] = byte.Parse(commd1, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            return temp;
        }
        public static string checkSum(string binStr)
        {
            int len = binStr.Length;
            int sum = 0;
            int index;
            string strByte;
            for (index = 0; index < len; index += 2)
            {
                strByte = binStr.Substring(index, 2);
                sum += Hex2Byte(strByte);
            }

            // lowChar is the lowest 8 bits of the sum and highChar the bits above them, and they
            // are written low byte first. For "FF05" the sum is 0x104, which gives "0401". A sum
            // above 0xFFFF makes highChar longer than two digits.
            int lowChar = (int)((uint)(sum << 24) >> 24);
            int highChar = (sum ^ lowChar) >> 8;

            string sumRtn = lowChar.ToString("X2") + highChar.ToString("X2");

            return sumRtn;

        }
        /// <summary>
        /// 将16进制的字符串转化为INT
        /// </summary>
        /// <param name="HexStr">16进制字符串"03"</param>
        /// <returns>转化后的INT</returns>
        public static int Hex2Byte(string HexStr)
        {
            string str = "";
            string str1 = "";
            int num;
            str = HexStr[0].ToString();
            str1 = HexStr[1].ToString();
            // Reads only the first two characters, high nibble first, so "3F" gives 3*16 + 15 =
            // 63.
            num = Convert.ToInt32(str, 16) * 16 + Convert.ToInt32(str1, 16);
            return num;
        }
        /// <summary>
        /// INT转为16进制的字符串
        /// </summary>
        /// <param name="Num">数值</param>
        /// <returns>转化以后的字符串</returns>
        public static string Hex2(int Num)
        {
            // Convert.ToString gives lowercase hex without padding. One digit is zero-padded,
            // three or four digits are reordered low byte first (0x1A3 gives "a301", 0x1234 gives
            // "3412"), and other lengths are returned unchanged.
            string temp = Convert.ToString(Num, 16);
            if (temp.Length < 2)
            {
                return "0" + temp;
            }
            else if (temp.Length == 3)
            {
                return temp.Substring(1, 2) + "0" + temp.Substring(0, 1);
            }
            else if (temp.Length == 4)
            {
                return temp.Substring(2, 2) + temp.Substring(0, 2);

            }
            return temp;
        }

    }
}
