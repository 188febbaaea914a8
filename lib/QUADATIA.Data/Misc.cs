using System;
using System.Collections.Generic;
using System.Globalization;
using ElviTor;

namespace QUADATIA.Data
{
    /// <summary>
    /// 点校正参数：源点 S 与目标点 T 的经纬度（弧度）及其差 D = S - T。
    /// 文本形式为 "名,是否启用,SB,SL,SH,TB,TL,TH,Db,Dl,Dh"。
    /// </summary>
    public class RegulatePoint : ICloneable
    {
        public string PtName = string.Empty;
        public bool IsUsing;
        public double SB, SL, SH;
        public double TB, TL, TH;
        public double Db, Dl, Dh;

        /// <summary>由源点和差值重算目标点。</summary>
        public void UpdateByOffset()
        {
            TB = SB - Db;
            TL = SL - Dl;
            TH = SH - Dh;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            RegulatePoint p = obj as RegulatePoint;
            if (p == null)
            {
                return false;
            }
            return PtName == p.PtName && IsUsing == p.IsUsing && SB == p.SB && SL == p.SL && SH == p.SH &&
                TB == p.TB && TL == p.TL && TH == p.TH && Db == p.Db && Dl == p.Dl && Dh == p.Dh;
        }

        public override int GetHashCode()
        {
            return Db.GetHashCode() ^ Dl.GetHashCode() ^ Dh.GetHashCode();
        }

        public override string ToString()
        {
            return string.Join(",", new string[]
            {
                (PtName ?? string.Empty).Replace(",", " "), IsUsing ? "1" : "0",
                F(SB), F(SL), F(SH), F(TB), F(TL), F(TH), F(Db), F(Dl), F(Dh)
            });
        }

        public static bool TryParse(string text, out RegulatePoint point)
        {
            point = new RegulatePoint();
            try
            {
                string[] w = text.Trim().Split(',');
                point.PtName = w[0];
                point.IsUsing = w[1].Trim() == "1" || w[1].Trim().ToLower() == "true";
                point.SB = P(w[2]); point.SL = P(w[3]); point.SH = P(w[4]);
                point.TB = P(w[5]); point.TL = P(w[6]); point.TH = P(w[7]);
                point.Db = P(w[8]); point.Dl = P(w[9]); point.Dh = P(w[10]);
                return true;
            }
            catch
            {
                point = new RegulatePoint();
                return false;
            }
        }

        internal static string F(double v)
        {
            return v.ToString("R", CultureInfo.InvariantCulture);
        }

        internal static double P(string s)
        {
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// 平面平移参数：源点 S 与目标点 T 的平面坐标及其差 D = S - T。
    /// 文本形式为 "名,是否启用,Sx,Sy,Sh,Tx,Ty,Th,Dx,Dy,Dh"。
    /// </summary>
    public class TruckPoint : ICloneable
    {
        public string PtName = string.Empty;
        public bool IsUsing;
        public double Sx, Sy, Sh;
        public double Tx, Ty, Th;
        public double Dx, Dy, Dh;

        /// <summary>由源点和差值重算目标点。</summary>
        public void UpdateByOffset()
        {
            Tx = Sx - Dx;
            Ty = Sy - Dy;
            Th = Sh - Dh;
        }

        /// <summary>同 UpdateByOffset（调用者的另一种写法）。</summary>
        public void UpdateByphase()
        {
            UpdateByOffset();
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            TruckPoint p = obj as TruckPoint;
            if (p == null)
            {
                return false;
            }
            return PtName == p.PtName && IsUsing == p.IsUsing && Sx == p.Sx && Sy == p.Sy && Sh == p.Sh &&
                Tx == p.Tx && Ty == p.Ty && Th == p.Th && Dx == p.Dx && Dy == p.Dy && Dh == p.Dh;
        }

        public override int GetHashCode()
        {
            return Dx.GetHashCode() ^ Dy.GetHashCode() ^ Dh.GetHashCode();
        }

        public override string ToString()
        {
            return string.Join(",", new string[]
            {
                (PtName ?? string.Empty).Replace(",", " "), IsUsing ? "1" : "0",
                RegulatePoint.F(Sx), RegulatePoint.F(Sy), RegulatePoint.F(Sh),
                RegulatePoint.F(Tx), RegulatePoint.F(Ty), RegulatePoint.F(Th),
                RegulatePoint.F(Dx), RegulatePoint.F(Dy), RegulatePoint.F(Dh)
            });
        }

        public static bool TryParse(string text, out TruckPoint point)
        {
            point = new TruckPoint();
            try
            {
                string[] w = text.Trim().Split(',');
                point.PtName = w[0];
                point.IsUsing = w[1].Trim() == "1" || w[1].Trim().ToLower() == "true";
                point.Sx = RegulatePoint.P(w[2]); point.Sy = RegulatePoint.P(w[3]); point.Sh = RegulatePoint.P(w[4]);
                point.Tx = RegulatePoint.P(w[5]); point.Ty = RegulatePoint.P(w[6]); point.Th = RegulatePoint.P(w[7]);
                point.Dx = RegulatePoint.P(w[8]); point.Dy = RegulatePoint.P(w[9]); point.Dh = RegulatePoint.P(w[10]);
                return true;
            }
            catch
            {
                point = new TruckPoint();
                return false;
            }
        }
    }

    /// <summary>当前放样的点。</summary>
    public class StakePointPoint : StakePoint
    {
    }

    /// <summary>当前放样的直线上的点（带里程）。</summary>
    public class StakePointLine : StakePoint
    {
    }

    /// <summary>当前放样的道路上的点（带里程）。</summary>
    public class StakePointRoad : StakePoint
    {
    }

    /// <summary>横断面点库</summary>
    public class CrossSectionPointCollection : HDPointCollection<CrossSectionPoint>
    {
        public CrossSectionPointCollection()
            : base("CrossSectionPoint", 3)
        {
            PointColor = System.Drawing.Color.Purple;
        }

        public override string DefaultFileName
        {
            get { return "crosssection" + ExtName; }
        }

        public override string ExtName
        {
            get { return ".csp"; }
        }

        /// <summary>点的各列（同 CrossSectionPoint.ToString）以逗号分隔，即 TryParse 读的第 3 版。</summary>
        protected override string ItemToLine(CrossSectionPoint item)
        {
            return item.ToString().Replace('\t', ',');
        }

        protected override bool TryParseLine(int fileVersion, string line, out CrossSectionPoint item)
        {
            return CrossSectionPoint.TryParse(fileVersion, line, out item);
        }

        /// <summary>库中出现的各个里程（不重复，按出现先后）。</summary>
        public List<double> StationList
        {
            get
            {
                List<double> list = new List<double>();
                foreach (CrossSectionPoint p in innerList)
                {
                    if (!list.Contains(p.Station))
                    {
                        list.Add(p.Station);
                    }
                }
                return list;
            }
        }

        /// <summary>里程为 station 的所有断面点（新集合，与本库共用点对象）。</summary>
        public CrossSectionPointCollection GetPointsByStation(double station)
        {
            CrossSectionPointCollection result = new CrossSectionPointCollection();
            foreach (CrossSectionPoint p in innerList)
            {
                if (p.Station == station)
                {
                    result.Add(p);
                }
            }
            return result;
        }

        /// <summary>中桩（离中线距离为 0 的点）；没有时为 null。</summary>
        public CrossSectionPoint GetCenter()
        {
            foreach (CrossSectionPoint p in innerList)
            {
                if (p.DistanceOfCenter == 0)
                {
                    return p;
                }
            }
            return null;
        }
    }
}
