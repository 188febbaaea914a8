using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using QUADATIA.Data;

namespace RoadAlgorithm
{
    /// <summary>
    /// 道路平面线形(中线)。可由交点(JDdata → MakeJDData → MakeAlignmentSections)、线元(Sections →
    /// MakeSectionData)或逐桩坐标(LoadFilePolingData → MakeAlignmentSectionsPolingData)建立。
    /// 偏距方向: direction 为 1 时在前进方向右侧, -1 时在左侧(与垂距右正左负一致)。
    /// </summary>
    public class RoadAlignment
    {
        public RoadSection[] Sections;
        public JDData[] JDdata;
        public bool IsDrawJDs;

        private double[] polingStation;
        private double[] polingX;
        private double[] polingY;

        #region 文件读取
        /// <summary>
        /// 读交点文件: 首行为表头, 其后每行 "Name,X,Y,S,R,L1,L2"(ctlCenterLine 保存的格式)。
        /// 文件为 XML 时按 LandXML 读取 Alignment 的 CoordGeom(见 LoadLandXml)。
        /// </summary>
        public bool LoadFile(string path)
        {
            List<JDData> list = new List<JDData>();
            try
            {
                if (LandXml.IsXml(path))
                    return LoadLandXml(path);
                string[] lines = File.ReadAllLines(path);
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] f = lines[i].Split(',');
                    if (f.Length < 7 || lines[i].Trim().Length == 0)
                        continue;
                    JDData jd = new JDData();
                    jd.Name = f[0].Trim();
                    jd.X = ParseNumber(f[1]);
                    jd.Y = ParseNumber(f[2]);
                    jd.S = ParseNumber(f[3]);
                    jd.R = ParseNumber(f[4]);
                    jd.L1 = ParseNumber(f[5]);
                    jd.L2 = ParseNumber(f[6]);
                    list.Add(jd);
                }
            }
            catch
            {
                return false;
            }
            if (list.Count < 2)
                return false;
            this.JDdata = list.ToArray();
            return true;
        }

        /// <summary>
        /// 读 LandXML 中第一条 Alignment 的 CoordGeom(Line、Curve、Spiral 依次相接), 还原为交点:
        /// 起点、每组"缓和曲线-圆曲线-缓和曲线"的交点(前后切线的交点, 带 R、L1、L2)和终点。
        /// 坐标按 LandXML 的 "北 东" 顺序读入 X、Y; 起始桩号取 staStart。
        /// </summary>
        private bool LoadLandXml(string path)
        {
            List<JDData> list = LandXml.ReadAlignment(path);
            if (list == null || list.Count < 2)
                return false;
            this.JDdata = list.ToArray();
            return true;
        }

        /// <summary>
        /// 读坐标交点文件: 每行 "Name,X,Y[,R[,L1[,L2]]]", 不能解析为数的行(表头)跳过; 起始桩号为 0。
        /// 文件为 DXF 时取第一条多段线(LWPOLYLINE 或 POLYLINE/VERTEX)的顶点为交点(R 为 0),
        /// CAD 的 Y 为北坐标 X, CAD 的 X 为东坐标 Y。
        /// </summary>
        public bool LoadFileXY(string path)
        {
            List<JDData> list = new List<JDData>();
            try
            {
                string[] all = File.ReadAllLines(path);
                if (all.Length > 1 && all[0].Trim() == "0" && all[1].Trim() == "SECTION")
                {
                    list = ReadDxfPolyline(all);
                    if (list.Count < 2)
                        return false;
                    this.JDdata = list.ToArray();
                    return true;
                }
                foreach (string line in all)
                {
                    string[] f = line.Split(',');
                    if (f.Length < 3)
                        continue;
                    double x, y;
                    if (!TryParseNumber(f[1], out x) || !TryParseNumber(f[2], out y))
                        continue;
                    JDData jd = new JDData();
                    jd.Name = f[0].Trim();
                    jd.X = x;
                    jd.Y = y;
                    if (f.Length > 3) TryParseNumber(f[3], out jd.R);
                    if (f.Length > 4) TryParseNumber(f[4], out jd.L1);
                    if (f.Length > 5) TryParseNumber(f[5], out jd.L2);
                    list.Add(jd);
                }
            }
            catch
            {
                return false;
            }
            if (list.Count < 2)
                return false;
            this.JDdata = list.ToArray();
            return true;
        }

        /// <summary>
        /// 读线元文件(ctlCenterLine 保存的格式): 表头, "XA,YA,起始桩号,起始方位角", 表头, 其后每行
        /// "Name,R1,R2,长度,方向"。R 不能解析为数(无穷大标记)或为 0 时该端为直线端; 方向为 "逆" 或负数时左偏。
        /// </summary>
        public bool LoadFileSec(string path)
        {
            List<RoadSection> list = new List<RoadSection>();
            try
            {
                string[] lines = File.ReadAllLines(path);
                if (lines.Length < 4)
                    return false;
                string[] a = lines[1].Split(',');
                double xa = ParseNumber(a[0]);
                double ya = ParseNumber(a[1]);
                double l0 = ParseNumber(a[2]);
                double aa = ParseNumber(a[3]);
                for (int i = 3; i < lines.Length; i++)
                {
                    if (lines[i].Trim().Length == 0)
                        continue;
                    string[] f = lines[i].Split(',');
                    if (f.Length < 5)
                        return false;
                    RoadSection sec = new RoadSection();
                    sec.Name = f[0].Trim();
                    sec.XA = xa;
                    sec.YA = ya;
                    sec.L0 = l0;
                    sec.aA = aa;
                    sec.KA = Curvature(f[1]);
                    sec.KB = Curvature(f[2]);
                    sec.Length = ParseNumber(f[3]);
                    sec.Direction = DirectionOf(f[4]);
                    list.Add(sec);
                }
            }
            catch
            {
                return false;
            }
            if (list.Count == 0)
                return false;
            this.Sections = list.ToArray();
            return true;
        }

        /// <summary>
        /// 读逐桩坐标文件: 每行末三个数为 "桩号,X,Y"(前面可有点名), 不能解析的行跳过; 桩号须递增。
        /// </summary>
        public bool LoadFilePolingData(string path)
        {
            List<double> st = new List<double>(), xs = new List<double>(), ys = new List<double>();
            try
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] f = line.Split(new char[] { ',', ' ', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length < 3)
                        continue;
                    double s, x, y;
                    if (!TryParseNumber(f[f.Length - 3], out s) || !TryParseNumber(f[f.Length - 2], out x) || !TryParseNumber(f[f.Length - 1], out y))
                        continue;
                    if (st.Count > 0 && s <= st[st.Count - 1])
                        return false;
                    st.Add(s);
                    xs.Add(x);
                    ys.Add(y);
                }
            }
            catch
            {
                return false;
            }
            if (st.Count < 2)
                return false;
            polingStation = st.ToArray();
            polingX = xs.ToArray();
            polingY = ys.ToArray();
            return true;
        }
        #endregion

        private static List<JDData> ReadDxfPolyline(string[] lines)
        {
            List<JDData> list = new List<JDData>();
            bool inPolyline = false, inEntities = false;
            double east = 0;
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                string code = lines[i].Trim(), value = lines[i + 1].Trim();
                if (code == "2" && value == "ENTITIES")
                    inEntities = true;
                if (!inEntities)
                    continue;
                if (code == "0")
                {
                    if (inPolyline && (value == "SEQEND" || (value != "VERTEX" && list.Count > 0)))
                        break;
                    if (value == "LWPOLYLINE" || value == "POLYLINE")
                        inPolyline = true;
                    continue;
                }
                if (!inPolyline)
                    continue;
                double d;
                if (code == "10" && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    east = d;
                else if (code == "20" && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                {
                    JDData jd = new JDData();
                    jd.Name = "JD" + list.Count;
                    jd.X = d;
                    jd.Y = east;
                    // POLYLINE 头本身也带 10/20(0,0), 只收顶点
                    if (!(list.Count == 0 && d == 0 && east == 0))
                        list.Add(jd);
                }
            }
            return list;
        }

        #region 线形计算
        /// <summary>
        /// 由交点计算曲线要素与主点桩号。首末交点为起终点; 中间交点 R 为 0 时不设曲线。
        /// 切线重叠或缓和曲线过长(圆曲线长为负)时返回 false。
        /// </summary>
        public bool MakeJDData()
        {
            if (JDdata == null || JDdata.Length < 2)
                return false;
            int n = JDdata.Length;
            JDData[] jd = (JDData[])JDdata.Clone();
            jd[0].ZH_S = jd[0].HY_S = jd[0].YH_S = jd[0].HZ_S = jd[0].S;
            for (int i = 1; i < n; i++)
            {
                double dist = Distance(jd[i - 1].X, jd[i - 1].Y, jd[i].X, jd[i].Y);
                if (dist <= 0)
                    return false;
                jd[i].A = 0; jd[i].Direction = 1; jd[i].T1 = jd[i].T2 = 0; jd[i].L = jd[i].E = jd[i].L3 = 0;
                if (i < n - 1)
                {
                    double aIn = RoadSection.GetAzimuth(jd[i - 1].X, jd[i - 1].Y, jd[i].X, jd[i].Y);
                    double aOut = RoadSection.GetAzimuth(jd[i].X, jd[i].Y, jd[i + 1].X, jd[i + 1].Y);
                    double alpha = NormalizeAngle(aOut - aIn);
                    jd[i].Direction = alpha < 0 ? -1 : 1;
                    jd[i].A = Math.Abs(alpha);
                    double R = Math.Abs(jd[i].R);
                    if (R > 0 && jd[i].A > 1e-12)
                    {
                        double p1, q1, p2, q2;
                        SpiralShift(R, jd[i].L1, out p1, out q1);
                        SpiralShift(R, jd[i].L2, out p2, out q2);
                        double a = jd[i].A;
                        jd[i].T1 = (R + p1) * Math.Tan(a / 2) + q1 - (p1 - p2) / Math.Sin(a);
                        jd[i].T2 = (R + p2) * Math.Tan(a / 2) + q2 + (p1 - p2) / Math.Sin(a);
                        jd[i].L3 = R * (a - jd[i].L1 / (2 * R) - jd[i].L2 / (2 * R));
                        if (jd[i].L3 < -1e-9)
                            return false;
                        if (jd[i].L3 < 0) jd[i].L3 = 0;
                        jd[i].L = jd[i].L1 + jd[i].L2 + jd[i].L3;
                        jd[i].E = (R + (p1 + p2) / 2) / Math.Cos(a / 2) - R;
                    }
                }
                // 上一曲线终点(HZ)到本曲线起点(ZH)的直线长
                double straight = dist - jd[i - 1].T2 - jd[i].T1;
                if (straight < -1e-6)
                    return false;
                jd[i].ZH_S = jd[i - 1].HZ_S + Math.Max(straight, 0);
                jd[i].HY_S = jd[i].ZH_S + jd[i].L1 * (jd[i].L > 0 ? 1 : 0);
                jd[i].YH_S = jd[i].HY_S + jd[i].L3;
                jd[i].HZ_S = jd[i].YH_S + jd[i].L2 * (jd[i].L > 0 ? 1 : 0);
                if (jd[i].L == 0)
                    jd[i].HY_S = jd[i].YH_S = jd[i].HZ_S = jd[i].ZH_S;
                jd[i].S = jd[i].ZH_S + jd[i].T1;
            }
            JDdata = jd;
            return true;
        }

        /// <summary>由 MakeJDData 的结果生成线元: 直线、缓和曲线、圆曲线、缓和曲线……直线。</summary>
        public bool MakeAlignmentSections()
        {
            if (JDdata == null || JDdata.Length < 2)
                return false;
            List<RoadSection> list = new List<RoadSection>();
            int n = JDdata.Length;
            // 当前直线起点
            double sx = JDdata[0].X, sy = JDdata[0].Y, sL = JDdata[0].S;
            for (int i = 1; i < n; i++)
            {
                JDData j = JDdata[i];
                double aIn = RoadSection.GetAzimuth(JDdata[i - 1].X, JDdata[i - 1].Y, j.X, j.Y);
                // ZH 点
                double zx = j.X - j.T1 * Math.Cos(aIn);
                double zy = j.Y - j.T1 * Math.Sin(aIn);
                double len = Distance(sx, sy, zx, zy);
                if (len > 1e-9)
                    list.Add(NewSection(JDdata[i - 1].Name + "-" + j.Name, sx, sy, sL, aIn, 0, 0, len, 1));
                if (i == n - 1 || j.L <= 0)
                {
                    sx = zx; sy = zy; sL = j.ZH_S;
                    continue;
                }
                double k = 1.0 / Math.Abs(j.R);
                double cx = zx, cy = zy, ca = aIn, cl = j.ZH_S;
                if (j.L1 > 0)
                {
                    RoadSection sp = NewSection(j.Name + "ZH", cx, cy, cl, ca, 0, k, j.L1, j.Direction);
                    list.Add(sp);
                    sp.GetEnd(out cx, out cy, out ca);
                    cl += j.L1;
                }
                if (j.L3 > 0)
                {
                    RoadSection arc = NewSection(j.Name + "HY", cx, cy, cl, ca, k, k, j.L3, j.Direction);
                    list.Add(arc);
                    arc.GetEnd(out cx, out cy, out ca);
                    cl += j.L3;
                }
                if (j.L2 > 0)
                {
                    list.Add(NewSection(j.Name + "YH", cx, cy, cl, ca, k, 0, j.L2, j.Direction));
                }
                // HZ 点取自交点与切线长, 避免累积误差
                double aOut = RoadSection.GetAzimuth(j.X, j.Y, JDdata[i + 1].X, JDdata[i + 1].Y);
                sx = j.X + j.T2 * Math.Cos(aOut);
                sy = j.Y + j.T2 * Math.Sin(aOut);
                sL = j.HZ_S;
            }
            if (list.Count == 0)
                return false;
            Sections = list.ToArray();
            return true;
        }

        /// <summary>
        /// 线元法: 以 Sections[0] 的起点、起始桩号与方位角为准, 依次把每个线元接到前一线元的终点。
        /// </summary>
        public void MakeSectionData()
        {
            if (Sections == null || Sections.Length == 0)
                return;
            for (int i = 1; i < Sections.Length; i++)
            {
                RoadSection prev = Sections[i - 1];
                double x, y, a;
                prev.GetEnd(out x, out y, out a);
                Sections[i].XA = x;
                Sections[i].YA = y;
                Sections[i].aA = a;
                Sections[i].L0 = prev.L0 + prev.Length;
            }
        }

        /// <summary>逐桩坐标法: 相邻两桩之间为直线线元。</summary>
        public bool MakeAlignmentSectionsPolingData()
        {
            if (polingStation == null || polingStation.Length < 2)
                return false;
            List<RoadSection> list = new List<RoadSection>();
            for (int i = 0; i < polingStation.Length - 1; i++)
            {
                double len = Distance(polingX[i], polingY[i], polingX[i + 1], polingY[i + 1]);
                if (len <= 1e-9)
                    continue;
                double a = RoadSection.GetAzimuth(polingX[i], polingY[i], polingX[i + 1], polingY[i + 1]);
                list.Add(NewSection(polingStation[i].ToString("F3"), polingX[i], polingY[i], polingStation[i], a, 0, 0, len, 1));
            }
            if (list.Count == 0)
                return false;
            Sections = list.ToArray();
            JDdata = null;
            return true;
        }

        public void InitSectionBoundBox()
        {
            if (Sections == null)
                return;
            foreach (RoadSection s in Sections)
                s.InitBoundBox();
        }
        #endregion

        #region 桩号与坐标
        /// <summary>桩号 L 处的中桩坐标。L 在线路外时沿首末切线延长, 返回 false。</summary>
        public bool GetPosAtL(double L, ref double x, ref double y)
        {
            if (Sections == null || Sections.Length == 0)
                return false;
            RoadSection first = Sections[0];
            RoadSection last = Sections[Sections.Length - 1];
            if (L < first.L0)
            {
                double a = first.aA;
                x = first.XA + (L - first.L0) * Math.Cos(a);
                y = first.YA + (L - first.L0) * Math.Sin(a);
                return false;
            }
            if (L > last.L0 + last.Length)
            {
                double ex, ey, ea;
                last.GetEnd(out ex, out ey, out ea);
                double d = L - last.L0 - last.Length;
                x = ex + d * Math.Cos(ea);
                y = ey + d * Math.Sin(ea);
                return false;
            }
            RoadSection sec = FindSection(L);
            sec.GetPosAtL(L - sec.L0, ref x, ref y);
            return true;
        }

        /// <summary>桩号 L 处的切线方位角(弧度)。</summary>
        public double GetAziAtL(double L)
        {
            if (Sections == null || Sections.Length == 0)
                return 0;
            RoadSection first = Sections[0];
            RoadSection last = Sections[Sections.Length - 1];
            if (L < first.L0)
                return RoadSection.NormalizeAzimuth(first.aA);
            if (L > last.L0 + last.Length)
                return last.GetAziAtL(last.L0 + last.Length);
            return FindSection(L).GetAziAtL(L);
        }

        /// <summary>
        /// 桩号 L、偏距 offset 处的边桩坐标。direction 为 1 时在前进方向右侧, -1 时在左侧。
        /// </summary>
        public bool GetSidePosAtL(double L, double offset, double direction, ref double x, ref double y)
        {
            double cx = 0, cy = 0;
            bool inside = GetPosAtL(L, ref cx, ref cy);
            double a = GetAziAtL(L) + (direction < 0 ? -1.0 : 1.0) * Math.PI / 2.0;
            x = cx + offset * Math.Cos(a);
            y = cy + offset * Math.Sin(a);
            return inside;
        }

        /// <summary>点 (x, y) 投影到中线: 桩号与垂足坐标。</summary>
        public bool Projection(double x, double y, double goal, ref double station, ref double footX, ref double footY)
        {
            double argu = 0;
            bool inRange = false, outside = false;
            return Projection(x, y, goal, ref station, ref footX, ref footY, ref argu, ref inRange, ref outside);
        }

        public bool Projection(double x, double y, double goal, ref double station, ref double footX, ref double footY, ref bool inRange, ref bool notInLine)
        {
            double argu = 0;
            return Projection(x, y, goal, ref station, ref footX, ref footY, ref argu, ref inRange, ref notInLine);
        }

        /// <summary>
        /// 点 (x, y) 投影到中线。station 为垂足桩号, (footX, footY) 为垂足; 点在线路起点之前或终点之后时垂足取端点,
        /// argu 为点沿端点切线超出端点的距离(线路内为 0), notInLine 为 true。
        /// inRange 为 true 表示在线路范围内且垂足收敛到 goal 以内。
        /// </summary>
        public bool Projection(double x, double y, double goal, ref double station, ref double footX, ref double footY, ref double argu, ref bool inRange, ref bool notInLine)
        {
            argu = 0;
            inRange = false;
            notInLine = true;
            if (Sections == null || Sections.Length == 0)
                return false;
            double best = double.MaxValue, bestS = 0, bestF = 0;
            int bestI = 0;
            for (int i = 0; i < Sections.Length; i++)
            {
                double s, f;
                double d = Sections[i].Foot(x, y, out s, out f);
                if (d < best - 1e-9)
                {
                    best = d; bestS = s; bestF = f; bestI = i;
                }
            }
            RoadSection sec = Sections[bestI];
            station = sec.L0 + bestS;
            sec.LocalPos(bestS, out footX, out footY);
            if (goal <= 0) goal = 0.01;
            bool beforeStart = bestI == 0 && bestS <= 1e-9 && bestF < -goal;
            bool afterEnd = bestI == Sections.Length - 1 && bestS >= sec.Length - 1e-9 && bestF > goal;
            if (beforeStart || afterEnd)
            {
                argu = Math.Abs(bestF);
                notInLine = true;
                inRange = false;
            }
            else
            {
                notInLine = false;
                inRange = Math.Abs(bestF) <= goal;
            }
            return inRange;
        }

        private RoadSection FindSection(double L)
        {
            for (int i = 0; i < Sections.Length; i++)
            {
                if (L <= Sections[i].L0 + Sections[i].Length)
                    return Sections[i];
            }
            return Sections[Sections.Length - 1];
        }
        #endregion

        #region 绘图
        /// <summary>在地图上画中线(直线段黑色, 曲线段蓝色), IsDrawJDs 时再画交点连线与交点。</summary>
        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            if (Sections == null)
                return;
            using (Pen linePen = new Pen(Color.Black, 2))
            using (Pen curvePen = new Pen(Color.Blue, 2))
            {
                foreach (RoadSection s in Sections)
                {
                    bool straight = s.KA == 0 && s.KB == 0;
                    int n = straight ? 1 : (int)Math.Min(200, Math.Max(8, Math.Ceiling(s.Length / 2.0)));
                    double px = 0, py = 0;
                    for (int i = 0; i <= n; i++)
                    {
                        double x, y, cx = 0, cy = 0;
                        s.LocalPos(s.Length * i / n, out x, out y);
                        convertor.ToClientPoint(x, y, ref cx, ref cy);
                        if (i > 0)
                            DrawClippedLine(g, straight ? linePen : curvePen, px, py, cx, cy);
                        px = cx; py = cy;
                    }
                }
            }
            if (IsDrawJDs && JDdata != null && JDdata.Length > 1)
            {
                using (Pen jdPen = new Pen(Color.Gray, 1))
                {
                    jdPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    double px = 0, py = 0;
                    for (int i = 0; i < JDdata.Length; i++)
                    {
                        double cx = 0, cy = 0;
                        convertor.ToClientPoint(JDdata[i].X, JDdata[i].Y, ref cx, ref cy);
                        if (double.IsNaN(cx) || double.IsNaN(cy))
                            continue;
                        if (i > 0)
                            DrawClippedLine(g, jdPen, px, py, cx, cy);
                        if (Math.Abs(cx) < 1e5 && Math.Abs(cy) < 1e5)
                            g.DrawRectangle(Pens.Red, (float)cx - 3, (float)cy - 3, 6, 6);
                        px = cx; py = cy;
                    }
                }
            }
        }
        #endregion

        #region 工具
        /// <summary>画线段, 先裁剪到屏幕附近(Liang-Barsky), 避免放大时远处端点的坐标过大。</summary>
        internal static void DrawClippedLine(Graphics g, Pen pen, double x1, double y1, double x2, double y2)
        {
            if (double.IsNaN(x1) || double.IsNaN(y1) || double.IsNaN(x2) || double.IsNaN(y2))
                return;
            const double min = -4000, max = 8000;
            double t0 = 0, t1 = 1, dx = x2 - x1, dy = y2 - y1;
            double[] p = { -dx, dx, -dy, dy };
            double[] q = { x1 - min, max - x1, y1 - min, max - y1 };
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0)
                {
                    if (q[i] < 0)
                        return;
                    continue;
                }
                double r = q[i] / p[i];
                if (p[i] < 0)
                {
                    if (r > t1) return;
                    if (r > t0) t0 = r;
                }
                else
                {
                    if (r < t0) return;
                    if (r < t1) t1 = r;
                }
            }
            g.DrawLine(pen, (float)(x1 + t0 * dx), (float)(y1 + t0 * dy), (float)(x1 + t1 * dx), (float)(y1 + t1 * dy));
        }

        /// <summary>缓和曲线内移值 p 与切垂距 q, 由回旋线积分求得。</summary>
        internal static void SpiralShift(double R, double Ls, out double p, out double q)
        {
            p = 0; q = 0;
            if (Ls <= 0 || R <= 0)
                return;
            RoadSection sp = new RoadSection();
            sp.KA = 0; sp.KB = 1.0 / R; sp.Length = Ls; sp.Direction = 1; sp.aA = 0;
            double x, y;
            sp.LocalPos(Ls, out x, out y);
            double beta = Ls / (2 * R);
            q = x - R * Math.Sin(beta);
            p = y - R * (1 - Math.Cos(beta));
        }

        private static RoadSection NewSection(string name, double x, double y, double l0, double a, double ka, double kb, double len, double dir)
        {
            RoadSection s = new RoadSection();
            s.Name = name; s.XA = x; s.YA = y; s.L0 = l0; s.aA = a; s.KA = ka; s.KB = kb; s.Length = len; s.Direction = dir;
            return s;
        }

        private static double NormalizeAngle(double a)
        {
            while (a > Math.PI) a -= 2 * Math.PI;
            while (a <= -Math.PI) a += 2 * Math.PI;
            return a;
        }

        internal static double Distance(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }

        private static double Curvature(string text)
        {
            double r;
            if (!TryParseNumber(text, out r) || r == 0)
                return 0;
            return 1.0 / r;
        }

        private static double DirectionOf(string text)
        {
            text = text.Trim();
            double d;
            if (TryParseNumber(text, out d))
                return d < 0 ? -1 : 1;
            return text == "逆" ? -1 : 1;
        }

        internal static double ParseNumber(string text)
        {
            double d;
            if (!TryParseNumber(text, out d))
                throw new FormatException(text);
            return d;
        }

        internal static bool TryParseNumber(string text, out double d)
        {
            text = text.Trim();
            if (text.Length == 0)
            {
                d = 0;
                return false;
            }
            // 文件由当前区域设置的 ToString 写出, 先按当前区域读, 再按不变区域读
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out d)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }
        #endregion
    }
}
