using System;
using System.Collections.Generic;
using System.Globalization;

namespace QUADATIA.Data
{
    /// <summary>
    /// 解状态编号与说明文字之间的换算（编号同 GGA 定位质量，8 为计算所得的点）。
    /// </summary>
    public static class Info
    {
        private static readonly string[] names = new string[]
        {
            "无效解", "单点解", "差分解", "PPS解", "固定解", "浮点解", "估算解", "手工输入", "计算点", "SBAS解"
        };

        public static string TypeToExplaination(int type)
        {
            if (type >= 0 && type < names.Length)
            {
                return names[type];
            }
            return "未知";
        }

        /// <summary>
        /// 说明文字换回编号；也接受数字文本。无法识别时为 0。
        /// </summary>
        public static int ExplainationToType(string text)
        {
            if (text == null)
            {
                return 0;
            }
            text = text.Trim();
            for (int i = 0; i < names.Length; i++)
            {
                if (names[i] == text)
                {
                    return i;
                }
            }
            int n;
            if (int.TryParse(text, out n))
            {
                return n;
            }
            return 0;
        }
    }

    /// <summary>
    /// 所有点的基类：点名、平面坐标和描述。
    /// </summary>
    public class HDPoint : ICloneable, ElviTor.ICustomImport
    {
        /// <summary>
        /// 控制点的输入来源：平面坐标、经纬度或空间直角坐标。
        /// </summary>
        public enum PropertyType
        {
            BLH = 0,
            XYH = 1,
            XYZ = 2,
        }

        /// <summary>文件中各字段的分隔符</summary>
        public static string Divider = ",";

        public string PointName = string.Empty;
        public XYH Xyh;
        public string Description = string.Empty;

        public HDPoint()
        {
        }

        public HDPoint(string name, double x, double y, double h)
        {
            PointName = name;
            Xyh = new XYH(x, y, h);
        }

        public string Name
        {
            get { return PointName; }
            set { PointName = value; }
        }

        /// <summary>存放到列表控件 Tag 等处的类型名</summary>
        public virtual string TagString
        {
            get { return "HDPoint"; }
        }

        /// <summary>
        /// 第 index 列的显示文本，与 InitialInPutList 的列名一一对应。
        /// </summary>
        public virtual string GetString(int index, string precision, AngleType agType)
        {
            switch (index)
            {
                case 1: return PointName;
                case 2: return Xyh.x.ToString(precision);
                case 3: return Xyh.y.ToString(precision);
                case 4: return Xyh.h.ToString(precision);
                case 5: return Description;
                default: return string.Empty;
            }
        }

        public virtual List<string> InitialInPutList()
        {
            return new List<string>(new string[] { "0", "点名", "X(m)", "Y(m)", "H(m)", "描述", string.Empty });
        }

        private static List<int> hdImportList = new List<int>();

        /// <summary>可读入的字段名（下标即 GetString/SetString 的字段编号）</summary>
        public List<string> StringList
        {
            get { return InitialInPutList(); }
        }

        /// <summary>上次导入时各列对应的字段编号</summary>
        public virtual List<int> ImportList
        {
            get { return hdImportList; }
            set { hdImportList = value ?? new List<int>(); }
        }

        /// <summary>
        /// 由文本设置编号为 index 的字段（编号同 GetString）；不能解析时返回 false。
        /// </summary>
        public virtual bool SetString(int index, string text, AngleType agType)
        {
            switch (index)
            {
                case 1: PointName = text; return PointName.Length > 0;
                case 2: return TryNumber(text, out Xyh.x);
                case 3: return TryNumber(text, out Xyh.y);
                case 4: return TryNumber(text, out Xyh.h);
                case 5: Description = text; return true;
                default: return true;
            }
        }

        protected static bool TryNumber(string text, out double value)
        {
            return double.TryParse((text ?? string.Empty).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return PointName + Divider + F(Xyh.x) + Divider + F(Xyh.y) + Divider + F(Xyh.h) + Divider + Description;
        }

        /// <summary>
        /// 解析 ToString 写出的一行。
        /// </summary>
        public static bool TryParse(string line, out HDPoint point)
        {
            point = new HDPoint();
            try
            {
                string[] w = line.Split(',');
                point.PointName = w[0];
                point.Xyh.x = P(w[1]);
                point.Xyh.y = P(w[2]);
                point.Xyh.h = P(w[3]);
                point.Description = w.Length > 4 ? w[4] : string.Empty;
                return true;
            }
            catch
            {
                return false;
            }
        }

        protected static string F(double v)
        {
            return v.ToString("R", CultureInfo.InvariantCulture);
        }

        protected static double P(string s)
        {
            if (s == null || s.Trim().Length == 0)
            {
                return 0;
            }
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        protected static string Clean(string s)
        {
            return (s ?? string.Empty).Replace(",", " ").Replace("\r", " ").Replace("\n", " ");
        }
    }

    /// <summary>
    /// 采集的测量点：平面坐标、WGS84 经纬度和观测质量。
    /// </summary>
    public class StorePoint : HDPoint
    {
        /// <summary>导出时所选的列号</summary>
        public static List<int> StoreIndex = new List<int>();

        public BLH Blh84;
        public double AntHeight;
        public double Xrms;
        public double Yrms;
        public double Hrms;
        public int Solution;
        public string[] StoreTime = new string[] { string.Empty, string.Empty };
        public double DiffAge;
        public double Svs;
        public double SvsShared;
        public double Pdop;
        public int AverageTimes = 1;
        public double Station;
        /// <summary>偏距（离中线或杆塔中心的水平距离）</summary>
        public double OffSet;

        /// <summary>点文件的识别字样（点库文件首行）</summary>
        public static string fileIDString = "StorePoint";

        /// <summary>点库的默认文件名（不含扩展名）</summary>
        public static string DefaultFilePath = "store";

        public double Posrms
        {
            get { return System.Math.Sqrt(Xrms * Xrms + Yrms * Yrms); }
        }

        public override string TagString
        {
            get { return "StorePoint"; }
        }

        public override string GetString(int index, string precision, AngleType agType)
        {
            switch (index)
            {
                case 1: return StoreTime[0];
                case 2: return PointName;
                case 3: return Xyh.x.ToString(precision);
                case 4: return Xyh.y.ToString(precision);
                case 5: return Xyh.h.ToString(precision);
                case 6: return Dms.ToString(Blh84.B, agType, false, true);
                case 7: return Dms.ToString(Blh84.L, agType, false, false);
                case 8: return Blh84.H.ToString(precision);
                case 9: return AntHeight.ToString(precision);
                case 10: return Xrms.ToString(precision);
                case 11: return Yrms.ToString(precision);
                case 12: return Posrms.ToString(precision);
                case 13: return Hrms.ToString(precision);
                case 14: return Info.TypeToExplaination(Solution);
                case 15: return StoreTime[0];
                case 16: return StoreTime[1];
                case 17: return Description;
                case 18: return DiffAge.ToString();
                case 19: return Svs.ToString();
                case 20: return SvsShared.ToString();
                case 21: return Pdop.ToString(precision);
                case 22: return AverageTimes.ToString();
                default: return string.Empty;
            }
        }

        public override List<string> InitialInPutList()
        {
            return new List<string>(new string[]
            {
                "0", "记录时间", "点名", "X(m)", "Y(m)", "H(m)", "B", "L", "H", "天线高",
                "Xrms", "Yrms", "Posrms", "Hrms", "解状态", "观测起始时间", "观测结束时间", "备注",
                "延迟", "卫星数", "共视卫星数", "PDOP", "历元数", string.Empty
            });
        }

        public override bool SetString(int index, string text, AngleType agType)
        {
            int n;
            switch (index)
            {
                case 1: StoreTime[0] = text; return true;
                case 2: PointName = text; return PointName.Length > 0;
                case 3: return TryNumber(text, out Xyh.x);
                case 4: return TryNumber(text, out Xyh.y);
                case 5: return TryNumber(text, out Xyh.h);
                case 6: return Dms.FromString(text, agType, true, out Blh84.B);
                case 7: return Dms.FromString(text, agType, false, out Blh84.L);
                case 8: return TryNumber(text, out Blh84.H);
                case 9: return TryNumber(text, out AntHeight);
                case 10: return TryNumber(text, out Xrms);
                case 11: return TryNumber(text, out Yrms);
                case 13: return TryNumber(text, out Hrms);
                case 14: Solution = Info.ExplainationToType(text); return true;
                case 15: StoreTime[0] = text; return true;
                case 16: StoreTime[1] = text; return true;
                case 17: Description = text; return true;
                case 18: return TryNumber(text, out DiffAge);
                case 19: return TryNumber(text, out Svs);
                case 20: return TryNumber(text, out SvsShared);
                case 21: return TryNumber(text, out Pdop);
                case 22:
                    if (!int.TryParse(text, out n)) return false;
                    AverageTimes = n;
                    return true;
                default: return true;
            }
        }

        /// <summary>
        /// 以逗号分隔的 "点名,纬度,经度,大地高,描述" 一行，角度按 type 格式。
        /// </summary>
        public string ToTrimbleDefString(Dms.StringType type)
        {
            return Clean(PointName) + Divider + Dms.ToString(Blh84.B, type, true, true) + Divider +
                Dms.ToString(Blh84.L, type, true, false) + Divider + Blh84.H.ToString("0.0000", CultureInfo.InvariantCulture) + Divider +
                Clean(Description);
        }

        public override object Clone()
        {
            StorePoint p = (StorePoint)MemberwiseClone();
            p.StoreTime = (string[])StoreTime.Clone();
            return p;
        }

        /// <summary>
        /// 一行一个点：名,x,y,h,B,L,H,天线高,Xrms,Yrms,Hrms,解状态,起始时间,结束时间,描述,延迟,卫星数,共视卫星数,PDOP,历元数
        /// </summary>
        public override string ToString()
        {
            return Clean(PointName) + Divider + F(Xyh.x) + Divider + F(Xyh.y) + Divider + F(Xyh.h) + Divider +
                Dms.ToString(Blh84.B, Dms.StringType.QUADATIAStyle, true, true) + Divider +
                Dms.ToString(Blh84.L, Dms.StringType.QUADATIAStyle, true, false) + Divider +
                F(Blh84.H) + Divider + F(AntHeight) + Divider + F(Xrms) + Divider + F(Yrms) + Divider + F(Hrms) + Divider +
                Info.TypeToExplaination(Solution) + Divider + Clean(StoreTime[0]) + Divider + Clean(StoreTime[1]) + Divider +
                Clean(Description) + Divider + F(DiffAge) + Divider + F(Svs) + Divider + F(SvsShared) + Divider + F(Pdop) + Divider +
                AverageTimes.ToString();
        }

        public static bool TryParse(string line, out StorePoint point)
        {
            point = new StorePoint();
            return point.Parse(line);
        }

        protected bool Parse(string line)
        {
            try
            {
                string[] w = line.Split(',');
                PointName = w[0];
                Xyh.x = P(w[1]);
                Xyh.y = P(w[2]);
                Xyh.h = P(w[3]);
                Dms.FromString(w[4], Dms.StringType.QUADATIAStyle, true, out Blh84.B);
                Dms.FromString(w[5], Dms.StringType.QUADATIAStyle, false, out Blh84.L);
                Blh84.H = P(w[6]);
                AntHeight = P(w[7]);
                Xrms = P(w[8]);
                Yrms = P(w[9]);
                Hrms = P(w[10]);
                Solution = Info.ExplainationToType(w[11]);
                StoreTime[0] = w[12];
                StoreTime[1] = w[13];
                Description = w[14];
                if (w.Length > 15) DiffAge = P(w[15]);
                if (w.Length > 16) Svs = P(w[16]);
                if (w.Length > 17) SvsShared = P(w[17]);
                if (w.Length > 18) Pdop = P(w[18]);
                if (w.Length > 19) AverageTimes = int.Parse(w[19]);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 放样点（设计点）：平面坐标和描述。
    /// </summary>
    public class StakePoint : HDPoint
    {
        /// <summary>导入时所选的列号</summary>
        public static List<int> StakeImportList = new List<int>();

        /// <summary>是否已放样</summary>
        public bool IsStaked;
        /// <summary>里程</summary>
        public double Milestone;

        public StakePoint()
        {
        }

        public StakePoint(string name, double x, double y, double h)
            : base(name, x, y, h)
        {
        }

        public override string TagString
        {
            get { return "StakePoint"; }
        }

        public override List<int> ImportList
        {
            get { return StakeImportList; }
            set { StakeImportList = value ?? new List<int>(); }
        }

        public override object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return Clean(PointName) + Divider + F(Xyh.x) + Divider + F(Xyh.y) + Divider + F(Xyh.h) + Divider + Clean(Description) + Divider + F(Milestone);
        }

        public static bool TryParse(string line, out StakePoint point)
        {
            point = new StakePoint();
            try
            {
                string[] w = line.Split(',');
                point.PointName = w[0];
                point.Xyh.x = P(w[1]);
                point.Xyh.y = P(w[2]);
                point.Xyh.h = P(w[3]);
                point.Description = w.Length > 4 ? w[4] : string.Empty;
                point.Milestone = w.Length > 5 ? P(w[5]) : 0;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 控制点：平面坐标、当地经纬度和空间直角坐标，TrueType 记录哪一组是输入值。
    /// </summary>
    public class ControlPoint : HDPoint
    {
        /// <summary>导入时所选的列号</summary>
        public static List<int> ControlImportList = new List<int>();

        public BLH Blh;
        public XYZ Xyz;
        public PropertyType TrueType = PropertyType.XYH;

        public override string TagString
        {
            get { return "ControlPoint"; }
        }

        public override List<int> ImportList
        {
            get { return ControlImportList; }
            set { ControlImportList = value ?? new List<int>(); }
        }

        public override bool SetString(int index, string text, AngleType agType)
        {
            switch (index)
            {
                case 1: PointName = text; return PointName.Length > 0;
                case 2: return TryNumber(text, out Xyh.x);
                case 3: return TryNumber(text, out Xyh.y);
                case 4: return TryNumber(text, out Xyh.h);
                case 5: return Dms.FromString(text, agType, true, out Blh.B);
                case 6: return Dms.FromString(text, agType, false, out Blh.L);
                case 7: return TryNumber(text, out Blh.H);
                case 8: Description = text; return true;
                default: return true;
            }
        }

        public override string GetString(int index, string precision, AngleType agType)
        {
            switch (index)
            {
                case 1: return PointName;
                case 2: return Xyh.x.ToString(precision);
                case 3: return Xyh.y.ToString(precision);
                case 4: return Xyh.h.ToString(precision);
                case 5: return Dms.ToString(Blh.B, agType, false, true);
                case 6: return Dms.ToString(Blh.L, agType, false, false);
                case 7: return Blh.H.ToString(precision);
                case 8: return Description;
                default: return string.Empty;
            }
        }

        public override List<string> InitialInPutList()
        {
            return new List<string>(new string[] { "0", "点名", "X(m)", "Y(m)", "H(m)", "B", "L", "H", "描述", string.Empty });
        }

        public override object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// 名,x,y,h,B,L,H,X,Y,Z,输入类型,描述
        /// </summary>
        public override string ToString()
        {
            return Clean(PointName) + Divider + F(Xyh.x) + Divider + F(Xyh.y) + Divider + F(Xyh.h) + Divider +
                Dms.ToString(Blh.B, Dms.StringType.QUADATIAStyle, true, true) + Divider +
                Dms.ToString(Blh.L, Dms.StringType.QUADATIAStyle, true, false) + Divider + F(Blh.H) + Divider +
                F(Xyz.X) + Divider + F(Xyz.Y) + Divider + F(Xyz.Z) + Divider + ((int)TrueType).ToString() + Divider +
                Clean(Description);
        }

        public static bool TryParse(string line, out ControlPoint point)
        {
            point = new ControlPoint();
            try
            {
                string[] w = line.Split(',');
                point.PointName = w[0];
                point.Xyh.x = P(w[1]);
                point.Xyh.y = P(w[2]);
                point.Xyh.h = P(w[3]);
                if (w.Length >= 12)
                {
                    Dms.FromString(w[4], Dms.StringType.QUADATIAStyle, true, out point.Blh.B);
                    Dms.FromString(w[5], Dms.StringType.QUADATIAStyle, false, out point.Blh.L);
                    point.Blh.H = P(w[6]);
                    point.Xyz.X = P(w[7]);
                    point.Xyz.Y = P(w[8]);
                    point.Xyz.Z = P(w[9]);
                    point.TrueType = (PropertyType)int.Parse(w[10]);
                    point.Description = w[11];
                }
                else if (w.Length > 4)
                {
                    point.Description = w[4];
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 杆塔测量点（TSP）：在测量点之外记录所属杆塔（TspIndexName）、塔腿号（TspIndex，从 1 起）
    /// 和高差（DeltaH）。OffSet 为离杆塔中心的水平距离。
    /// </summary>
    public class TSPPoint : StorePoint
    {
        public string TspIndexName = string.Empty;
        public int TspIndex;
        public double DeltaH;

        public override string TagString
        {
            get { return "TSPPoint"; }
        }

        /// <summary>测量点的各列之后依次为 杆塔名,塔腿号,偏距,高差</summary>
        public override string ToString()
        {
            return base.ToString() + Divider + Clean(TspIndexName) + Divider + TspIndex.ToString() + Divider +
                F(OffSet) + Divider + F(DeltaH);
        }

        public static bool TryParse(string line, out TSPPoint point)
        {
            point = new TSPPoint();
            if (!point.Parse(line))
            {
                return false;
            }
            string[] w = line.Split(',');
            try
            {
                if (w.Length > 23)
                {
                    point.TspIndexName = w[20];
                    point.TspIndex = int.Parse(w[21]);
                    point.OffSet = P(w[22]);
                    point.DeltaH = P(w[23]);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
