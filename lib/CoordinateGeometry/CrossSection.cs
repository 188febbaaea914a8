using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace CoordinateGeometry
{
    /// <summary>
    /// 横断面成果：各桩号的中桩与断面点。D 为到中桩的平距（左负右正），DH 为相对中桩的高差。
    /// </summary>
    public class CrossSection
    {
        public List<CrossSectionSOne> ListData = new List<CrossSectionSOne>();

        /// <summary>D 已知时计算各点相对中桩的高差，并按 D 从左到右排序。</summary>
        public void CalculateWithDKnown()
        {
            foreach (CrossSectionSOne one in ListData)
            {
                foreach (CrossSectionNode node in one.RawData)
                    node.DH = node.H - one.H;
                one.RawData.Sort((p, q) => p.D.CompareTo(q.D));
            }
        }

        /// <summary>
        /// 写文件。format 0：每个桩号三行——桩号、左侧、右侧，两侧各为由中桩向外的
        /// "相邻点平距 相邻点高差" 对；format 1：逗号分隔的明细（桩号,点名,X,Y,H,D,DH）。
        /// </summary>
        public bool Save2File(string path, int format)
        {
            try
            {
                CultureInfo ci = CultureInfo.InvariantCulture;
                StringBuilder sb = new StringBuilder();
                if (format == 1)
                {
                    sb.Append("Station,Name,X,Y,H,D,DH\r\n");
                    foreach (CrossSectionSOne one in ListData)
                        foreach (CrossSectionNode n in one.RawData)
                            sb.AppendFormat(ci, "{0},{1},{2:F4},{3:F4},{4:F4},{5:F4},{6:F4}\r\n", one.Station, n.Name, n.X, n.Y, n.H, n.D, n.DH);
                }
                else
                {
                    foreach (CrossSectionSOne one in ListData)
                    {
                        sb.Append(one.Station).Append("\r\n");
                        List<CrossSectionNode> left = one.RawData.FindAll(n => n.D < 0);
                        left.Reverse();
                        List<CrossSectionNode> right = one.RawData.FindAll(n => n.D > 0);
                        sb.Append(Side(left, ci)).Append("\r\n");
                        sb.Append(Side(right, ci)).Append("\r\n");
                    }
                }
                File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static string Side(List<CrossSectionNode> nodes, CultureInfo ci)
        {
            StringBuilder sb = new StringBuilder();
            double lastD = 0, lastH = 0;
            foreach (CrossSectionNode n in nodes)
            {
                if (sb.Length > 0) sb.Append(' ');
                sb.Append(Math.Abs(n.D - lastD).ToString("F3", ci)).Append(' ').Append((n.DH - lastH).ToString("F3", ci));
                lastD = n.D;
                lastH = n.DH;
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// 虚交点计算：切线一经过 A→B，切线二经过 C→J，B、C 为两切线上的辅助点（基线 BC）。
    /// 求两切线交点 P、B 与 C 处的偏角、总偏角与 B、C 到 P 的距离。
    /// </summary>
    public static class XuJiaoGraphic
    {
        /// <param name="distAB">B 到交点 P 的距离</param>
        /// <param name="fa">总偏角 α（弧度，取绝对值）</param>
        /// <param name="distBC">C 到交点 P 的距离</param>
        /// <param name="angA">B 处偏角（A→B 转到 B→C）</param>
        /// <param name="angB">C 处偏角（B→C 转到 C→J）</param>
        /// <param name="directionAB">B 处转向：1 右转，-1 左转</param>
        /// <param name="directionBC">C 处转向</param>
        /// <param name="fdb">切线二 C→J 的方位角</param>
        /// <param name="fda">切线一 A→B 的方位角</param>
        public static void Solve(MyPoint pA, MyPoint pB, MyPoint pC, MyPoint pJ, ref MyPoint pP, ref double distAB, ref double distBC, ref double fa,
            ref double angA, ref double angB, ref int directionAB, ref int directionBC, ref double fdb, ref double fda)
        {
            MyPoint p = new MyPoint();
            if (!Geometry.LineIntersect(new MyLine(pA, pB), new MyLine(pC, pJ), ref p))
                throw new ArithmeticException("The tangent lines are parallel");
            Geometry.GetDirectionandAngel(pA.X, pA.Y, pB.X, pB.Y, pC.X, pC.Y, ref directionAB, ref angA);
            Geometry.GetDirectionandAngel(pB.X, pB.Y, pC.X, pC.Y, pJ.X, pJ.Y, ref directionBC, ref angB);
            fda = Geometry.GetAzimuth(pA.X, pA.Y, pB.X, pB.Y);
            fdb = Geometry.GetAzimuth(pC.X, pC.Y, pJ.X, pJ.Y);
            double total = fdb - fda;
            while (total > Math.PI) total -= 2 * Math.PI;
            while (total <= -Math.PI) total += 2 * Math.PI;
            fa = Math.Abs(total);
            distAB = Geometry.Distance(pB.X, pB.Y, p.X, p.Y);
            distBC = Geometry.Distance(pC.X, pC.Y, p.X, p.Y);
            pP = p;
        }
    }
}
