/*
 * Wraps two native coordinate-conversion libraries behind one object, with EncryptWith as the
 * switch that every later call tests. Load picks the library from the DLL path's file name, and
 * Active passes the activation code and receiver id to that library and records the validity
 * dates. blh2xyh and xyh2blh then send conversions to the chosen library. After activation, the
 * QUADATIA path fetches its list of supported type ids, while the SOUTH path builds a LimitStruct
 * that each SOUTH forward conversion hands back to the native code. Callers therefore run Load,
 * then Active, then conversions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QUADATIA.Win32;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace ElviTor
{
    public class EncryptContext : IDisposable
    {
        #region designer
        /// <summary>
        /// Records which native library Load selected; NONE makes Active fail with a message and
        /// makes both conversions leave their outputs untouched.
        /// </summary>
        public enum EncryptType
        {
            NONE,
            QUADATIA,
            SOUTH
        }
        /// <summary>
        /// Active refuses to run while this is Load, and a successful Load sets it to Active.
        /// </summary>
        public enum NextStatus
        {
            Load,
            Active,
            Enable,
            Nothing
        }
        public NextStatus Next = NextStatus.Active;

        /// <summary>
        /// 标定坐标系的中央子午线，弧度。
        /// </summary>
        public double quadatia_L0 = 0;
        /// <summary>
        /// 用密码中可使用的类型。
        /// </summary>
        public int Quadatia_UsingType = 0;
        /// <summary>
        /// 用密码中可用的条数。
        /// </summary>
        public int Quadatia_IdCount = 0;
        /// <summary>
        /// Holds the receiver and record ids plus the current date. The SOUTH branch of Active
        /// replaces it with a new instance each time, and every SOUTH forward conversion passes it
        /// to the native call.
        /// </summary>
        public LimitStruct south_limit = new LimitStruct();
        /// <summary>
        /// Filled by GetIDList in Active; only the first Quadatia_IdCount entries are meaningful.
        /// </summary>
        public int[] Quadatia_IdList1024 = new int[1024];
        /// <summary>
        /// 保存密钥的文件路径。
        /// </summary>
        public string FilePath;
        /// <summary>
        /// 激活码。
        /// </summary>
        public string ActiveCode;
        /// <summary>
        /// 接收机ID。
        /// </summary>
        public string GpsID;
        /// <summary>
        /// 记录机ID。
        /// </summary>
        public string HpcID;
        /// <summary>
        /// 已加载密钥，并且密钥已生效。
        /// </summary>
        private bool m_isUsing = false;
        /// <summary>
        /// 密钥使用截至日期。
        /// </summary>
        public DateTime Datetime_End;
        /// <summary>
        /// 软件执行日期。
        /// </summary>
        public DateTime Datetime_Now;



        private EncryptType m_EncryptType = EncryptType.NONE;
        /// <summary>
        /// 可用密钥的类型。
        /// </summary>
        public EncryptType EncryptWith
        {
            get { return m_EncryptType; }
            set { m_EncryptType = value; }
        }
        /// <summary>
        /// 已加载密钥，并且密钥已生效。
        /// </summary>
        public bool IsUsing
        {
            get { return m_isUsing; }
            set { m_isUsing = value; }
        }
        /// <summary>
        /// Holds text descriptions for the ids in Quadatia_IdList1024, in the same order, so entry
        /// i describes Quadatia_IdList1024[i]. Both Load and a QUADATIA activation clear it.
        /// </summary>
        public List<string> QuadatiaTypeList = new List<string>();
        #endregion

        #region 解密DLL的声明
        /// <summary>
        /// The SOUTH conversion and error text come from GeoidModalLib, its start-up check from
        /// Initedll, and all QUADATIA calls from KernelConvert. Each DLL is resolved when it is
        /// first called, not when Load runs.
        /// </summary>
        [DllImport("Initedll.dll", EntryPoint = "InitAllegrocx")]
        public static extern int InitAllegrocx();
        [DllImport("GeoidModalLib", EntryPoint = "BLHtoxyh")]
        public static extern void south_blh2xyh(LimitStruct fact, double dB, double dL, double dH, ref double dx, ref double dy, ref double dh, ref long lerror);
        [DllImport("GeoidModalLib.dll", EntryPoint = "SetActiveCode")]
        public static extern void south_SetActiveCode(string code);
        [DllImport("GeoidModalLib.dll", EntryPoint = "ReadPublicData")]
        public static extern bool south_ReadPublicData(string geofilepath);
        [DllImport("GeoidModalLib.dll", EntryPoint = "ErrorMessage")]
        public static extern string south_ErrorMessage(int errorcode);
        /// <summary>
        /// Each id array holds 32 characters, so an id longer than 32 makes Array.Copy in Active
        /// throw. A shorter id leaves the remaining slots as '\0'.
        /// </summary>
        public class LimitStruct
        {
            public char[] cRecordNumber = new char[32];
            public char[] cReciverNumber = new char[32];
            public int nCurYear;
            public int nCurMonth;
            public int nCurDay;
        }

        [DllImport("KernelConvert.dll", EntryPoint = "InitDll")]
        static extern bool quadatia_InitDll(byte[] encrypt, byte[] unique, ref int endYear, ref int endMonth, ref int endDay);
        [DllImport("KernelConvert.dll", EntryPoint = "GetIDList")]
        static extern void quadatia_GetIDList(int[] idList, ref int idCount);
        /// <summary>
        /// Writes a description into the caller's byte buffer; Active supplies 255 bytes per id.
        /// </summary>
        [DllImport("KernelConvert.dll", EntryPoint = "GetIDExplain")]
        static extern bool quadatia_GetIDExplain(int id, byte[] idString);
        [DllImport("KernelConvert.dll", EntryPoint = "BLH2xyh")]
        static extern bool quadatia_BLH2xyh(int codeType, double zoneCenterMeridian, double B, double L, double H, ref double X, ref double Y, ref double h);
        [DllImport("KernelConvert.dll", EntryPoint = "xyh2BLH")]
        static extern bool quadatia_xyh2BLH(int codeType, double zoneCenterMeridian, double X, double Y, double h, ref double B, ref double L, ref double H);

        #region 底层调用的固定方法

        /// <summary>
        /// 加载该解密库
        /// </summary>
        public bool Load(string dll_path)
        {
            //确定解密dll的类型
            if (dll_path.EndsWith("KernelConvert.dll", StringComparison.OrdinalIgnoreCase))
            {
                // The library type is chosen only by the file-name suffix, ignoring case. The file
                // itself is not opened here; Active later checks that it exists.
                EncryptWith = EncryptType.QUADATIA;
                QuadatiaTypeList.Clear();
            }
            else if (dll_path.EndsWith("GeoidModalLib.dll", StringComparison.OrdinalIgnoreCase))
            {
                EncryptWith = EncryptType.SOUTH;
            }
            else
            {
                // Any other name, such as a path ending in "Other.dll", shows the message and
                // returns false, and FilePath keeps its previous value.
                EncryptWith = EncryptType.NONE;
                MessageBox.Show("Failed to find the encrypt file!");
                return false;
            }
            // A successful Load drops any earlier activation state, so Active must run again for
            // the new file.
            IsUsing = false;
            Next = NextStatus.Active;
            FilePath = dll_path;
            return true;
        }
        /// <summary>
        /// 激活激活码
        /// </summary>
        /// <returns></returns>
        public bool Active(
             string gpsid
            , string hpcid
            , string activecode
            , Int32 nowyear, Int32 nowmonth, Int32 nowday
            , ref Int32 endyear, ref Int32 endmonth, ref Int32 endday)
        {
            // Active needs a prior successful Load: Next must not be Load and the file at FilePath
            // must still exist.
            if (this.Next == NextStatus.Load || !File.Exists(this.FilePath))
            {
                return false;
            }
            // Both values are sent as ASCII bytes, and any character outside ASCII becomes '?'.
            byte[] bactive = System.Text.Encoding.ASCII.GetBytes(activecode);
            byte[] bgps = System.Text.Encoding.ASCII.GetBytes(gpsid);

            switch (this.EncryptWith)
            {
                case EncryptType.QUADATIA:
                    //数字id减去48 才是实际用于计算的数字
                    for (int i = 0; i < bgps.Length; i++)
                    {
                        // Turns digit characters into digit values, because '0' is 48 in ASCII;
                        // "305" becomes bytes 3, 0, 5. A non-digit wraps around in the byte, so a
                        // space (32) becomes 240.
                        bgps[i] -= 48;
                    }
                    // On failure the message shows GetLastError and the end date held in the ref
                    // arguments. The dates, the type list and the stored ids stay unchanged.
                    bool rtn = quadatia_InitDll(bactive, bgps, ref endyear, ref endmonth, ref endday);
                    if (!rtn)
                    {
                        uint err = (uint)Win32API.GetLastError();
                        MessageBox.Show("The active code is expired! Error:" + err + " Date:"
                            + endyear + "/" + endmonth + "/" + endday);
                        return false;
                    }
                    QuadatiaTypeList.Clear();
                    // The library fills the 1024-slot array and sets Quadatia_IdCount to the
                    // number of valid entries.
                    quadatia_GetIDList(Quadatia_IdList1024, ref Quadatia_IdCount);

                    for (int i = 0; i < Quadatia_IdCount; i++)
                    {
                        string str = string.Empty;
                        byte[] bstr = new byte[255];
                        quadatia_GetIDExplain(Quadatia_IdList1024[i], bstr);
                        // Each id gets a new zeroed 255-byte buffer. Because GetString decodes all
                        // 255 bytes, every stored string is 255 characters long and keeps the zero
                        // bytes that follow the text.
                        str = System.Text.Encoding.ASCII.GetString(bstr, 0, 255);
                        QuadatiaTypeList.Add(str);
                    }                    
                    try
                    {
                        // Here the end date comes from the library. If it is not a valid date,
                        // such as month 13, DateTime throws and the end falls back to the earliest
                        // possible value.
                        Datetime_End = new DateTime(endyear, endmonth, endday);
                    }
                    catch
                    {
                        Datetime_End = DateTime.MinValue;
                    }
                    try
                    {
                        Datetime_Now = new DateTime(nowyear, nowmonth, nowday);
                    }
                    catch
                    {
                        // An invalid current date becomes the latest possible value, so
                        // Datetime_Now then compares later than any Datetime_End.
                        Datetime_Now = DateTime.MaxValue;
                    }
                    break;
                case EncryptType.SOUTH:
                    // Both support files must sit in the application folder; if either is missing,
                    // Active returns false without a message.
                    if (!System.IO.File.Exists(Document.EnvironmentSet.ApplicationPath + "Allegro.ocx")) return false;
                    if (!System.IO.File.Exists(Document.EnvironmentSet.ApplicationPath + "software32.dll")) return false;
                    // Any result other than 0 counts as failure.
                    int InitResult = InitAllegrocx();
                    if (InitResult != 0)
                    {
                        MessageBox.Show("Failed to initial the Allegrocx!");
                        return false;
                    }
                    south_SetActiveCode(activecode);
                    //打开密钥文件
                    string public_dll_path = "";
                    // The public data path swaps the last three characters of the DLL path for
                    // "Pub", so "D:\app\GeoidModalLib.dll" gives "D:\app\GeoidModalLib.Pub".
                    string geoid_dll_path = FilePath.Substring(0, FilePath.Length - 3);
                    public_dll_path = geoid_dll_path + "Pub";
                    if (!south_ReadPublicData(public_dll_path))
                    {
                        return false;
                    }
                    try
                    {
                        // In this branch the end date comes from the caller's arguments, not from
                        // the library. An invalid date is replaced by the fixed fallback below,
                        // which is also written back to the caller's ref arguments.
                        Datetime_End = new DateTime(endyear, endmonth, endday);
                    }
                    catch
                    {
                        endyear = 1980;
                        endmonth = 1;
                        endday = 1;
                        Datetime_End = new DateTime(endyear, endmonth, endday);
                    }
                    try
                    {
                        Datetime_Now = new DateTime(nowyear, nowmonth, nowday);
                    }
                    catch
                    {
                        // An invalid current date falls back to the machine clock.
                        Datetime_Now = DateTime.Now;
                    }
                    // A fresh struct is created on each activation, so characters from a longer
                    // earlier id cannot remain behind a shorter new one.
                    south_limit = new LimitStruct();
                    Array.Copy(gpsid.ToCharArray(), south_limit.cReciverNumber, gpsid.Length);
                    Array.Copy(hpcid.ToCharArray(), south_limit.cRecordNumber, hpcid.Length);
                    south_limit.nCurYear = Datetime_Now.Year;
                    south_limit.nCurMonth = Datetime_Now.Month;
                    south_limit.nCurDay = Datetime_Now.Day;
                    break;
                case EncryptType.NONE:
                default:
                    MessageBox.Show("No Encrypt can be used!");
                    return false;
            }
            // The code and ids are stored only after a branch succeeds, since every failure path
            // returns before this point.
            this.ActiveCode = activecode;
            this.GpsID = gpsid;
            this.HpcID = hpcid;

            return true;
        }

        /// <summary>
        /// 大地坐标转平面坐标
        /// </summary>
        public void blh2xyh(double B, double L, double H, ref double x, ref double y, ref double h)
        {
            // B, L and quadatia_L0 arrive in radians and are sent in degrees, so B = π/6 becomes
            // 30. H passes through unchanged.
            switch (this.EncryptWith)
            {
                case EncryptType.QUADATIA:
                    {
                        bool bl = quadatia_BLH2xyh(this.Quadatia_UsingType, this.quadatia_L0 * 180 / Math.PI, B * 180 / Math.PI, L * 180 / Math.PI, H, ref x, ref y, ref h);                        
                        break;
                    }
                case EncryptType.SOUTH:
                    {
                        long res = 0;
                        try
                        {
                            // res carries the native error code, and any non-empty text from
                            // ErrorMessage is shown to the user. An exception from either native
                            // call is caught, so the method still returns normally.
                            south_blh2xyh(this.south_limit, B * 180 / Math.PI, L * 180 / Math.PI, H, ref x, ref y, ref h, ref res);
                            string errorString = south_ErrorMessage((int)res);
                            if (!errorString.Equals(string.Empty))
                            {
                                System.Windows.Forms.MessageBox.Show("ErrorCode:" + errorString);
                            }
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }
                    break;
                case EncryptType.NONE:
                default:
                    break;
            }
        }
        /// <summary>
        /// Converts grid coordinates back to B and L in radians, the inverse of blh2xyh. Only the
        /// QUADATIA library is handled; for any other type the outputs are left unchanged.
        /// </summary>
        public void xyh2blh(double x, double y, double h, ref double B, ref double L, ref double H)
        {
            switch (this.EncryptWith)
            {
                case EncryptType.QUADATIA:
                    // The library returns degrees, and only B and L are turned back into radians;
                    // H is left as returned.
                    bool bl = quadatia_xyh2BLH(this.Quadatia_UsingType, this.quadatia_L0 * 180 / Math.PI, x, y, h, ref B, ref L, ref H);
                    B = B * Math.PI / 180;
                    L = L * Math.PI / 180;
                    break;
            }
        }
        #endregion
        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
            
        }

        #endregion
    }
}
