/*
 * Holds one surveyed point record that extends StorePoint with a point type, mileage, distance to
 * line, four integer properties, two neighbour names, a new name, a second type set and a feature
 * code. GetString returns one display cell per column index, and InitialInPutList supplies the
 * matching header texts for the same indices. ToString writes the whole point as one
 * Divider-joined line, and TryParse reads a comma-separated line back into a new point. The static
 * Version field is shared by every instance and chooses the type labels in GetString, the layout
 * in ToString and the default layout in TryParse. PointGroup keeps a list of these points together
 * with a separately stored count.
 */
using QUADATIA.Data;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElviTor
{
    /// <summary>
    /// Adds the power-line fields to the coordinates, accuracy values and times that StorePoint
    /// holds; Clone, ToString and TryParse must be kept in step whenever a field is added.
    /// </summary>
    public class PowerPoint : StorePoint
    {
        #region 变量定义
        /// <summary>
        /// Four integer properties, always written and read as fields 18 to 21 of a serialized
        /// line; Clone copies exactly m_Props.Length elements into the new point's own four-element
        /// array.
        /// </summary>
        int[] m_Props = new int[4];
        /// <summary>
        /// Fixed 50-character buffer behind PointNewName; unused slots stay '\0' so the getter can
        /// trim them away.
        /// </summary>
        char[] m_szPtNewName = new char[50];
        PointType m_ptType;
        double m_dMileage = 0;
        double m_dDistToLine = 0;
        string m_szPrevMidSectionPointName;
        string m_szNextMidSectionPointName;
        PointType_Baihe m_ptType_BH;
        /// <summary>
        /// Starts as a Features built with (0, 0, string.Empty) so BaiheItem is never null on a new
        /// point; Clone and TryParse rely on that.
        /// </summary>
        Features m_baiheItem = new Features(0, 0, string.Empty);
        /// <summary>是否是GPS采集的点</summary>
        public bool IsFromGPS = true;
        /// <summary>是否是扫地点</summary>
        public bool IsSwepPt = false;
        #endregion

        #region 数据接口
        /// <summary>
        /// 点类型
        /// </summary>
        public PointType PointType
        {
            get { return m_ptType; }
            set { m_ptType = value; }
        }
        /// <summary>
        /// 里程桩号
        /// </summary>
        public double Mileage
        {
            get { return m_dMileage; }
            set { m_dMileage = value; }
        }
        /// <summary>
        /// 距所测线路的距离
        /// </summary>
        public double DistToLine
        {
            get { return m_dDistToLine; }
            set { m_dDistToLine = value; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public int[] Properties
        {
            get { return m_Props; }
            set { m_Props = value; }
        }
        /// <summary>
        /// 挡距点前一个的左侧工况
        /// </summary>
        public string PrevMidSectionPointName
        {
            get { return m_szPrevMidSectionPointName; }
            set { m_szPrevMidSectionPointName = value; }
        }
        /// <summary>
        /// 挡距点后一个的右侧工况
        /// </summary>
        public string NextMidSectionPointName
        {
            get { return m_szNextMidSectionPointName; }
            set { m_szNextMidSectionPointName = value; }
        }
        /// <summary>
        /// 新点号
        /// </summary>
        public string PointNewName
        {
            get
            {
                // Builds a string from all 50 slots and strips '\0' from both ends, so a name
                // "A12" stored in the buffer comes back as "A12" and an untouched buffer comes
                // back empty.
                return new string(m_szPtNewName).Trim('\0');
            }
            set
            {
                // A null value throws here, since ToCharArray is called on it.
                char[] chArry = value.ToCharArray();
                // Names longer than the buffer are cut: a 60-character name keeps its first 50
                // characters, while "A12" copies 3.
                int num = Math.Min(chArry.Length, m_szPtNewName.Length);
                // Clearing first removes the tail of a longer previous name; without it, setting
                // "A1" after "A123" would read back "A123".
                Array.Clear(m_szPtNewName, 0, m_szPtNewName.Length);
                Array.Copy(chArry, m_szPtNewName, num);
            }
        }
        /// <summary>
        /// 野帐点的点类型
        /// </summary>
        public PointType_Baihe PtType_BH
        {
            get { return m_ptType_BH; }
            set { m_ptType_BH = value; }
        }
        /// <summary>
        /// 白河工区点的地物编码
        /// </summary>
        public Features BaiheItem
        {
            get { return m_baiheItem; }
            set { m_baiheItem = value; }
        }
        /// <summary>
        /// 地物编码（EldelorV1v2 编码表中的项），即 BaiheItem。
        /// </summary>
        public Features EldelorItem
        {
            // Reads and writes the same field as BaiheItem, so the two properties are always the
            // same object.
            get { return m_baiheItem; }
            set { m_baiheItem = value; }
        }
        #endregion

        #region 函数
        /// <summary>
        /// Returns the text for one display column, where index follows the order of the headers
        /// built by InitialInPutList; precision is a numeric format string used by the coordinate,
        /// accuracy, PDOP, mileage and distance columns, and any index outside 0 to 27 yields an
        /// empty string.
        /// </summary>
        public override string GetString(int index, string precision, AngleType agType)
        {
            switch (index)
            {
                case 0:
                    return string.Empty;
                case 1://记录时间
                    // Column 1 returns a fixed label chosen by Version, not a value taken from the
                    // point.
                    if (Version == 1) return "记录时间";
                    else return "时间";
                case 2://点名
                    return PointName;
                case 3://点类型
                    string szPointType = string.Empty;
                    // With Version 1 the label comes from PointType; with any other Version it
                    // comes from PtType_BH, and a value not listed in the chosen switch leaves the
                    // cell empty.
                    if (Version == 1)
                    {
                        switch (PointType)
                        {
                            case PointType.PT_J: szPointType = "基础"; break;
                            case PointType.PT_Z: szPointType = "中间点"; break;
                            case PointType.PT_DirectPt: szPointType = "其他点"; break;
                            case PointType.PT_FP: szPointType = "放样点"; break;
                            case PointType.PT_Assist: szPointType = "辅助点"; break;
                            case PointType.PT_K1_label: szPointType = "杆塔号"; break;
                            case PointType.PT_K1: szPointType = "塔位标"; break;
                            case PointType.PT_K2: szPointType = "叉杆中心桩"; break;
                            case PointType.PT_K3: szPointType = "挡距起始点"; break;
                        }
                    }
                    else
                    {
                        switch (PtType_BH)
                        {
                            case PointType_Baihe.PT_Poling: szPointType = "杆塔"; break;
                            case PointType_Baihe.PT_Point: szPointType = "点"; break;
                            case PointType_Baihe.PT_AirWire: szPointType = "架空线"; break;
                            case PointType_Baihe.PT_UnderGround: szPointType = "地下管线"; break;
                            case PointType_Baihe.PT_TreeWall: szPointType = "树木界址"; break;
                            case PointType_Baihe.PT_Road: szPointType = "道路"; break;
                            case PointType_Baihe.PT_Revies: szPointType = "堤防堰坝"; break;
                            case PointType_Baihe.PT_SlopePit: szPointType = "坡坑"; break;
                            case PointType_Baihe.PT_Pond: szPointType = "池塘"; break;
                            case PointType_Baihe.PT_Building: szPointType = "房屋"; break;
                        }
                    }
                    return szPointType;
                case 4://X
                    return Xyh.x.ToString(precision);
                case 5://Y
                    return Xyh.y.ToString(precision);
                case 6://H
                    return Xyh.h.ToString(precision);
                case 7://B
                    // B and L are written as angle strings through Dms rather than with precision,
                    // using the false, false flags; ToString uses different flags for the same
                    // angles.
                    return Dms.ToString(Blh84.B, Dms.StringType.QUADATIAStyle, false, false);
                case 8://L
                    return Dms.ToString(Blh84.L, Dms.StringType.QUADATIAStyle, false, false);
                case 9://H
                    return Blh84.H.ToString(precision);
                case 10://天线高
                    return AntHeight.ToString(precision);
                case 11://Xrms
                    double xrms = Xrms;
                    return xrms.ToString(precision);
                case 12://Yrms
                    double yrms = Yrms;
                    return yrms.ToString(precision);
                case 13://Posrms
                    // Horizontal accuracy is the root of the summed squares, e.g. Xrms 0.03 and
                    // Yrms 0.04 give sqrt(0.0009 + 0.0016) = 0.05.
                    double posrms = Math.Sqrt(Xrms * Xrms + Yrms * Yrms);
                    return posrms.ToString(precision);
                case 14://Hrms
                    double hrms = Hrms;
                    return hrms.ToString(precision);
                case 15://解状态
                    return Info.TypeToExplaination(Solution);
                case 16://观测起始时间
                    return StoreTime[0];
                case 17://观测结束时间
                    return StoreTime[1];
                case 18://备注
                    return Description;
                case 19://延迟
                    // Delay and both satellite counts pass through a double and are formatted with
                    // the default ToString, ignoring precision.
                    double delay = DiffAge;
                    return delay.ToString();
                case 20://卫星数
                    double svs = Svs;
                    return svs.ToString();
                case 21://共视卫星数
                    double svsshared = SvsShared;
                    return svsshared.ToString();
                case 22://PDOP
                    double pdop = Pdop;
                    return pdop.ToString(precision);
                case 23://历元数
                    return AverageTimes.ToString();
                case 24:
                    double mileage = Mileage;
                    return mileage.ToString(precision);
                case 25:
                    return DistToLine.ToString(precision);
                case 26:
                    return PrevMidSectionPointName;
                case 27:
                    return NextMidSectionPointName;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds a new list on every call, so callers may change it freely; entry i is the header
        /// for GetString(i).
        /// </summary>
        public override List<string> InitialInPutList()
        {
            List<string> inputList = new List<string>();
            // Holds 29 entries: position 0 is "0", positions 1 to 27 name the columns GetString
            // fills, and position 28 is empty, matching the empty default of GetString.
            string[] lstDefault = new string[]
                {
                    "0",//0
                    "记录时间",//1
                    "点名",//2
                    "点类型",//3
                    "X(m)",//4
                    "Y(m)",//5
                    "H(m)",//6
                    "B",//7
                    "L",//8
                    "H",//9
                    "天线高",//10
                    "Xrms",//11
                    "Yrms",//12
                    "Posrms",//13
                    "Hrms",//14
                    "解状态",//15
                    "观测起始时间",//16
                    "观测结束时间",//17
                    "备注",//18
                    "延迟",//19
                    "卫星数",//20
                    "共视卫星数",//21
                    "PDOP",//22
                    "历元数",//23
                    "里程桩号",//24
                    "距线路距离",//25
                    "挡距点前一个的左侧工况",//26
                    "挡距点后一个的右侧工况",//27
                    string.Empty//28
                };
            inputList.AddRange(lstDefault);
            return inputList;
        }

        /// <summary>
        /// Fixed tag returned for every instance; it is the same text as fileIDString and
        /// DefaultFilePath.
        /// </summary>
        public override string TagString
        {
            get
            {
                return "PowerPoint";
            }
        }

        /// <summary>
        /// Produces a new PowerPoint whose property array and feature item are copies, so editing
        /// them on the clone leaves the source unchanged; the other members are assigned directly.
        /// </summary>
        public override object Clone()
        {
            var pt = new PowerPoint();
            pt.PointName = PointName;
            pt.Xyh = Xyh;
            pt.Description = Description;
            pt.Blh84 = Blh84;
            // StoreTime entries are written into the new point's own StoreTime, so both slots must
            // already exist on a freshly built point.
            pt.StoreTime[0] = StoreTime[0];
            pt.StoreTime[1] = StoreTime[1];
            pt.AntHeight = AntHeight;
            pt.Xrms = Xrms;
            pt.Yrms = Yrms;
            pt.Hrms = Hrms;
            pt.Solution = Solution;
            pt.AverageTimes = AverageTimes;
            pt.m_ptType = m_ptType;
            pt.m_dMileage = m_dMileage;
            pt.m_dDistToLine = m_dDistToLine;
            // Copies into the clone's own four-element array; if Properties has been replaced with
            // a longer array this call throws.
            Array.Copy(m_Props, pt.m_Props, m_Props.GetLength(0));
            pt.m_szPrevMidSectionPointName = m_szPrevMidSectionPointName;
            pt.m_szNextMidSectionPointName = m_szNextMidSectionPointName;
            // Goes through the property setter so the clone fills its own 50-character buffer
            // instead of sharing this one.
            pt.PointNewName = PointNewName;
            pt.PtType_BH = PtType_BH;
            // Features.Clone gives the clone its own feature item; a plain assignment would make
            // both points edit one object.
            pt.BaiheItem = (Features)BaiheItem.Clone();
            pt.IsFromGPS = IsFromGPS;
            pt.IsSwepPt = IsSwepPt;
            return pt;
        }

        /// <summary>
        /// Serializes the point as one line joined by Divider, in the layout chosen by the static
        /// Version; TryParse reads the same field order back from a comma-separated line.
        /// </summary>
        public override string ToString()
        {
            switch (Version)
            {
                case 1:
                    {
                        // Version 1 writes 27 fields: positions 0 to 14 are the base values, 15 is
                        // the PointType number, 16 and 17 are mileage and distance, 18 to 21 the
                        // four properties, 22 and 23 the neighbour names, 24 the new name, and 25
                        // and 26 the two flags as "1" or "0".
                        return PointName + Divider +
                           Xyh.x.ToString("0.0000") + Divider +
                           Xyh.y.ToString("0.0000") + Divider +
                           Xyh.h.ToString("0.0000") + Divider +
                           Dms.ToString(Blh84.B, Dms.StringType.QUADATIAStyle, true, true) + Divider +
                           Dms.ToString(Blh84.L, Dms.StringType.QUADATIAStyle, true, false) + Divider +
                           Blh84.H.ToString("0.0000") + Divider +
                           AntHeight.ToString() + Divider +
                           Xrms.ToString("0.0000") + Divider +
                           Yrms.ToString("0.0000") + Divider +
                           Hrms.ToString("0.0000") + Divider +
                           Info.TypeToExplaination(Solution) + Divider +
                           StoreTime[0] + Divider +
                           StoreTime[1] + Divider +
                           Description + Divider +
                           ((int)m_ptType).ToString() + Divider +
                           m_dMileage.ToString() + Divider +
                           m_dDistToLine.ToString() + Divider +
                           m_Props[0].ToString() + Divider +
                           m_Props[1].ToString() + Divider +
                           m_Props[2].ToString() + Divider +
                           m_Props[3].ToString() + Divider +
                           m_szPrevMidSectionPointName + Divider +
                           m_szNextMidSectionPointName + Divider +
                           PointNewName + Divider +
                           (IsFromGPS ? "1" : "0") + Divider +
                           (IsSwepPt ? "1" : "0");
                    }
                case 2:
                    {
                        // Version 2 inserts the PtType_BH number and BaiheItem.ToString() after
                        // the new name, so the two flags move to the end; the parser expects the
                        // feature item to fill positions 26 to 28.
                        return PointName + Divider +
                           Xyh.x.ToString("0.0000") + Divider +
                           Xyh.y.ToString("0.0000") + Divider +
                           Xyh.h.ToString("0.0000") + Divider +
                           Dms.ToString(Blh84.B, Dms.StringType.QUADATIAStyle, true, true) + Divider +
                           Dms.ToString(Blh84.L, Dms.StringType.QUADATIAStyle, true, false) + Divider +
                           Blh84.H.ToString("0.0000") + Divider +
                           AntHeight.ToString() + Divider +
                           Xrms.ToString("0.0000") + Divider +
                           Yrms.ToString("0.0000") + Divider +
                           Hrms.ToString("0.0000") + Divider +
                           Info.TypeToExplaination(Solution) + Divider +
                           StoreTime[0] + Divider +
                           StoreTime[1] + Divider +
                           Description + Divider +
                           ((int)m_ptType).ToString() + Divider +
                           m_dMileage.ToString() + Divider +
                           m_dDistToLine.ToString() + Divider +
                           m_Props[0].ToString() + Divider +
                           m_Props[1].ToString() + Divider +
                           m_Props[2].ToString() + Divider +
                           m_Props[3].ToString() + Divider +
                           m_szPrevMidSectionPointName + Divider +
                           m_szNextMidSectionPointName + Divider +
                           PointNewName + Divider +
                           ((int)PtType_BH).ToString() + Divider +
                           BaiheItem.ToString() + Divider +
                           (IsFromGPS ? "1" : "0") + Divider +
                           (IsSwepPt ? "1" : "0");
                    }
            }
            // Any Version other than 1 or 2 returns null instead of a line.
            return null;
        }

        /// <summary>
        /// 根据默认版本Version转换字符串到点
        /// </summary>
        /// <param name="line">输入字符串</param>
        /// <param name="newPowerPoint">转换结果点</param>
        /// <returns>转换是否成功</returns>
        public bool TryParse(string line, out PowerPoint newPowerPoint)
        {
            // Uses the static Version, not anything on this instance; the instance only gives
            // callers a way to reach the static overload.
            return TryParse(Version, line, out newPowerPoint);
        }

        /// <summary>
        /// 根据指定版本version转换字符串到点
        /// </summary>
        /// <param name="version">字符串格式版本</param>
        /// <param name="line">输入字符串</param>
        /// <param name="newPowerPoint">转换结果点</param>
        /// <returns>转换是否成功</returns>
        public static bool TryParse(int version, string line, out PowerPoint newPowerPoint)
        {
            // Created before the try block so the out value is set even when parsing fails; on
            // failure it may hold only the fields parsed before the error.
            newPowerPoint = new PowerPoint();
            string[] words;
            try
            {
                // Fields are split on commas only, and each position is read by its fixed index,
                // so a comma inside a name or description shifts every later field.
                words = line.Split(',');
                switch (version)
                {
                    case 1:
                        {
                            newPowerPoint.PointName = words[0];
                            newPowerPoint.Xyh.x = double.Parse(words[1]);
                            newPowerPoint.Xyh.y = double.Parse(words[2]);
                            newPowerPoint.Xyh.h = double.Parse(words[3]);
                            Dms.FromString(words[4], Dms.StringType.QUADATIAStyle, true, out newPowerPoint.Blh84.B);
                            Dms.FromString(words[5], Dms.StringType.QUADATIAStyle, true, out newPowerPoint.Blh84.L);
                            newPowerPoint.Blh84.H = double.Parse(words[6]);
                            newPowerPoint.AntHeight = double.Parse(words[7]);
                            newPowerPoint.Xrms = double.Parse(words[8]);
                            newPowerPoint.Yrms = double.Parse(words[9]);
                            newPowerPoint.Hrms = double.Parse(words[10]);
                            newPowerPoint.Solution = Info.ExplainationToType(words[11]);
                            newPowerPoint.StoreTime[0] = words[12];
                            newPowerPoint.StoreTime[1] = words[13];
                            newPowerPoint.Description = words[14];
                            // The stored number is reduced modulo the length of
                            // PowerPointString.string_PointType, e.g. 11 with a nine-entry table
                            // gives type 2; version 2 casts the number without this step.
                            newPowerPoint.m_ptType = (PointType)((int.Parse(words[15])) % PowerPointString.string_PointType.Length);
                            newPowerPoint.m_dMileage = double.Parse(words[16]);
                            newPowerPoint.m_dDistToLine = double.Parse(words[17]);
                            // An empty property field leaves that slot at 0, while a non-numeric
                            // one throws and ends in the catch.
                            if (words[18].Length > 0)
                            {
                                newPowerPoint.m_Props[0] = int.Parse(words[18]);
                            }
                            if (words[19].Length > 0)
                            {
                                newPowerPoint.m_Props[1] = int.Parse(words[19]);
                            }
                            if (words[20].Length > 0)
                            {
                                newPowerPoint.m_Props[2] = int.Parse(words[20]);
                            }
                            if (words[21].Length > 0)
                            {
                                newPowerPoint.m_Props[3] = int.Parse(words[21]);
                            }
                            // After reading, some property codes are cut back to valid ranges;
                            // this step exists only in version 1 parsing.
                            switch (newPowerPoint.m_ptType)
                            {
                                case PointType.PT_K1:
                                case PointType.PT_K2:
                                    // Keeps only the thousands part wrapped into the table length,
                                    // e.g. 5123 with a four-entry string_SpanObject gives 5123 /
                                    // 1000 = 5, 5 % 4 = 1, then 1000.
                                    newPowerPoint.m_Props[2] = newPowerPoint.m_Props[2] / 1000 % PowerPointString.string_SpanObject.Length * 1000;
                                    break;
                                case PointType.PT_K1_label:
                                    // Both property slots are reduced the same way, each against
                                    // its own table, so any digits below the thousands are
                                    // dropped.
                                    newPowerPoint.m_Props[2] = newPowerPoint.m_Props[2] / 1000 % PowerPointString.string_SpanLines.Length * 1000;
                                    newPowerPoint.m_Props[3] = newPowerPoint.m_Props[3] / 1000 % PowerPointString.string_PoleStyle.Length * 1000;
                                    break;
                            }
                            newPowerPoint.m_szPrevMidSectionPointName = words[22];
                            newPowerPoint.m_szNextMidSectionPointName = words[23];
                            newPowerPoint.PointNewName = words[24];

                            // The two flags are optional, so a 25-field line still parses with the
                            // defaults IsFromGPS true and IsSwepPt false; a field with any number
                            // other than 1 sets the flag false.
                            if (words.Length > 25)
                                newPowerPoint.IsFromGPS = int.Parse(words[25]) == 1 ? true : false;
                            if (words.Length > 26)
                                newPowerPoint.IsSwepPt = int.Parse(words[26]) == 1 ? true : false;
                            return true;
                        }
                    // Version 2 needs at least 29 fields because the type and feature fields are
                    // mandatory; only the two trailing flags at 29 and 30 are optional.
                    case 2:
                        {
                            newPowerPoint.PointName = words[0];
                            newPowerPoint.Xyh.x = double.Parse(words[1]);
                            newPowerPoint.Xyh.y = double.Parse(words[2]);
                            newPowerPoint.Xyh.h = double.Parse(words[3]);
                            Dms.FromString(words[4], Dms.StringType.QUADATIAStyle, true, out newPowerPoint.Blh84.B);
                            Dms.FromString(words[5], Dms.StringType.QUADATIAStyle, true, out newPowerPoint.Blh84.L);
                            newPowerPoint.Blh84.H = double.Parse(words[6]);
                            newPowerPoint.AntHeight = double.Parse(words[7]);
                            newPowerPoint.Xrms = double.Parse(words[8]);
                            newPowerPoint.Yrms = double.Parse(words[9]);
                            newPowerPoint.Hrms = double.Parse(words[10]);
                            newPowerPoint.Solution = Info.ExplainationToType(words[11]);
                            newPowerPoint.StoreTime[0] = words[12];
                            newPowerPoint.StoreTime[1] = words[13];
                            newPowerPoint.Description = words[14];
                            // Unlike version 1, the number is cast to PointType unchanged, so a
                            // value outside the enum is kept as it is.
                            newPowerPoint.m_ptType = (PointType)int.Parse(words[15]);
                            newPowerPoint.m_dMileage = double.Parse(words[16]);
                            newPowerPoint.m_dDistToLine = double.Parse(words[17]);
                            if (words[18].Length > 0)
                            {
                                newPowerPoint.m_Props[0] = int.Parse(words[18]);
                            }
                            if (words[19].Length > 0)
                            {
                                newPowerPoint.m_Props[1] = int.Parse(words[19]);
                            }
                            if (words[20].Length > 0)
                            {
                                newPowerPoint.m_Props[2] = int.Parse(words[20]);
                            }
                            if (words[21].Length > 0)
                            {
                                newPowerPoint.m_Props[3] = int.Parse(words[21]);
                            }
                            newPowerPoint.m_szPrevMidSectionPointName = words[22];
                            newPowerPoint.m_szNextMidSectionPointName = words[23];
                            newPowerPoint.PointNewName = words[24];
                            newPowerPoint.PtType_BH = (PointType_Baihe)(int.Parse(words[25]));
                            // Writes into the Features object the new point already holds, relying
                            // on the field initializer having created it.
                            newPowerPoint.BaiheItem.Index = int.Parse(words[26]);
                            newPowerPoint.BaiheItem.Code = int.Parse(words[27]);
                            newPowerPoint.BaiheItem.StringForShow = words[28];

                            if(words.Length > 29)
                                newPowerPoint.IsFromGPS = int.Parse(words[29]) == 1 ? true : false;
                            if (words.Length > 30)
                                newPowerPoint.IsSwepPt = int.Parse(words[30]) == 1 ? true : false;
                            return true;
                        }
                    default:
                        return false;
                }
            }
            catch
            {
                // Any exception from a short line, a bad number or a null line ends here; a
                // message box names the point by whatever PointName was already set, and the
                // method returns false.
                System.Windows.Forms.MessageBox.Show(
                    string.Format("点{0}坐标文件解析出错，请检查！", newPowerPoint.PointName),
                    "出错提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// 默认使用的字符串序列格式版本
        /// </summary>
        public static int Version = 1;

        /// <summary>
        /// 电力点文件首行的识别字样。
        /// </summary>
        public static string fileIDString = "PowerPoint";

        /// <summary>
        /// 电力点文件的默认文件名（不含扩展名）。
        /// </summary>
        public static string DefaultFilePath = "PowerPoint";
        #endregion
    }

    /// <summary>
    /// Pairs a list of points with a stored count; nothing here keeps PointsNum equal to
    /// Points.Count, so callers must update both.
    /// </summary>
    public class PointGroup
    {
        private List<PowerPoint> m_Points = new List<PowerPoint>();
        private int m_PointsNum = 0;

        /// <summary>
        /// The setter replaces the whole list, and the getter returns the live list, so changes
        /// made through it edit the group directly.
        /// </summary>
        public List<PowerPoint> Points
        {
            get { return m_Points; }
            set { m_Points = value; }
        }

        public int PointsNum
        {
            get { return m_PointsNum; }
            set { m_PointsNum = value; }
        }
    }
}
