using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using QUADATIA.Data;

namespace CoordinateGeometry
{
    /// <summary>
    /// 一段线路：起点 QD、终点 ZD（坐标、高程、点名、描述）与起点里程 S0。
    /// </summary>
    public class PowerLine
    {
        public string QDName = string.Empty;
        public double QDx;
        public double QDy;
        public double QDh;
        public string QDDescription = string.Empty;
        public string ZDName = string.Empty;
        public double ZDx;
        public double ZDy;
        public double ZDh;
        public string ZDDescription = string.Empty;
        public double S0;

        public string Name
        {
            get { return QDName + "-" + ZDName; }
        }

        public double Length
        {
            get { return Geometry.Distance(QDx, QDy, ZDx, ZDy); }
        }

        public double GetQDDeltaH(double h)
        {
            return h - QDh;
        }

        public double GetQDDistance(double x, double y)
        {
            return Geometry.Distance(QDx, QDy, x, y);
        }

        public double GetZDDistance(double x, double y)
        {
            return Geometry.Distance(ZDx, ZDy, x, y);
        }

        /// <summary>点在线路上的投影里程：S0 加上自起点沿线路方向的投影长度。</summary>
        public double GetS(double x, double y)
        {
            double az = Geometry.GetAzimuth(QDx, QDy, ZDx, ZDy);
            return S0 + (x - QDx) * Math.Cos(az) + (y - QDy) * Math.Sin(az);
        }

        /// <summary>
        /// 点 (x, y) 相对直线 1→2：side 为 1 在右侧、-1 在左侧、0 在线上；perDistance 为垂距（非负）；
        /// angle 为 1→2 与 1→点 的夹角（弧度，非负）。
        /// </summary>
        public void GetPerDistance(double x1, double y1, double x2, double y2, double x, double y, ref int side, ref double perDistance, ref double angle)
        {
            double azi = Geometry.GetAzimuth(x1, y1, x2, y2);
            double d = Geometry.GetPerDistanceByXYAzi(x1, y1, azi, x, y);
            side = d > 1e-9 ? 1 : (d < -1e-9 ? -1 : 0);
            perDistance = Math.Abs(d);
            if (x == x1 && y == y1)
            {
                angle = 0;
                return;
            }
            double a = Geometry.GetAzimuth(x1, y1, x, y) - azi;
            while (a > Math.PI) a -= 2 * Math.PI;
            while (a <= -Math.PI) a += 2 * Math.PI;
            angle = Math.Abs(a);
        }

        /// <summary>点相对本线路（QD→ZD）的左右、垂距与夹角。</summary>
        public void GetPerDistance(double x, double y, out int side, out double perDistance, out double angle)
        {
            side = 0;
            perDistance = 0;
            angle = 0;
            GetPerDistance(QDx, QDy, ZDx, ZDy, x, y, ref side, ref perDistance, ref angle);
        }

        /// <summary>
        /// 把线段 (x1, y1)-(x2, y2) 裁剪到矩形 [minX, maxX]×[minY, maxY] 内（Liang-Barsky）。
        /// 有可见部分时返回 1 并给出裁剪后的端点，否则返回 0。
        /// </summary>
        public static int GetP1P2(double x1, double y1, double x2, double y2, double minX, double minY, double maxX, double maxY,
            ref double ox1, ref double oy1, ref double ox2, ref double oy2)
        {
            double t0 = 0, t1 = 1;
            double dx = x2 - x1, dy = y2 - y1;
            double[] p = { -dx, dx, -dy, dy };
            double[] q = { x1 - minX, maxX - x1, y1 - minY, maxY - y1 };
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0)
                {
                    if (q[i] < 0) return 0;
                }
                else
                {
                    double r = q[i] / p[i];
                    if (p[i] < 0)
                    {
                        if (r > t1) return 0;
                        if (r > t0) t0 = r;
                    }
                    else
                    {
                        if (r < t0) return 0;
                        if (r < t1) t1 = r;
                    }
                }
            }
            ox1 = x1 + t0 * dx;
            oy1 = y1 + t0 * dy;
            ox2 = x1 + t1 * dx;
            oy2 = y1 + t1 * dy;
            return 1;
        }

        /// <summary>画出线路在视图范围内的部分及两端点名。</summary>
        public void Draw(Graphics g, ScreenPointConvertor convertor, double minX, double minY, double maxX, double maxY, Pen pen, Brush brush, Font font)
        {
            double ax = 0, ay = 0, bx = 0, by = 0;
            if (GetP1P2(QDx, QDy, ZDx, ZDy, minX, minY, maxX, maxY, ref ax, ref ay, ref bx, ref by) == 0)
                return;
            float sx = 0, sy = 0, ex = 0, ey = 0;
            convertor.ToClientPoint(ax, ay, ref sx, ref sy);
            convertor.ToClientPoint(bx, by, ref ex, ref ey);
            g.DrawLine(pen, sx, sy, ex, ey);
            DrawEnd(g, convertor, QDx, QDy, QDName, minX, minY, maxX, maxY, pen, brush, font);
            DrawEnd(g, convertor, ZDx, ZDy, ZDName, minX, minY, maxX, maxY, pen, brush, font);
        }

        private static void DrawEnd(Graphics g, ScreenPointConvertor convertor, double x, double y, string name, double minX, double minY, double maxX, double maxY, Pen pen, Brush brush, Font font)
        {
            if (x < minX || x > maxX || y < minY || y > maxY)
                return;
            float cx = 0, cy = 0;
            convertor.ToClientPoint(x, y, ref cx, ref cy);
            g.DrawRectangle(pen, cx - 2, cy - 2, 4, 4);
            if (!string.IsNullOrEmpty(name))
                g.DrawString(name, font, brush, cx + 3, cy + 3);
        }

        /// <summary>
        /// 端点落在矩形 [minX, maxX]×[minY, maxY] 内时选中它（先起点后终点），
        /// 写出点名、坐标、高程与绘图位置并返回 true；否则不改动并返回 false。
        /// </summary>
        public bool GetSelectedPoint(double minX, double minY, double maxX, double maxY, ref string name, ref double x, ref double y, ref double h, ref double xDraw, ref double yDraw)
        {
            if (QDx >= minX && QDx <= maxX && QDy >= minY && QDy <= maxY)
            {
                name = QDName; x = QDx; y = QDy; h = QDh; xDraw = QDx; yDraw = QDy;
                return true;
            }
            if (ZDx >= minX && ZDx <= maxX && ZDy >= minY && ZDy <= maxY)
            {
                name = ZDName; x = ZDx; y = ZDy; h = ZDh; xDraw = ZDx; yDraw = ZDy;
                return true;
            }
            return false;
        }

        /// <summary>一行文本：以逗号分隔的 QD 名,x,y,h,描述,ZD 名,x,y,h,描述,S0。</summary>
        public override string ToString()
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            return string.Join(",", new string[]
            {
                Clean(QDName), QDx.ToString("R", ci), QDy.ToString("R", ci), QDh.ToString("R", ci), Clean(QDDescription),
                Clean(ZDName), ZDx.ToString("R", ci), ZDy.ToString("R", ci), ZDh.ToString("R", ci), Clean(ZDDescription),
                S0.ToString("R", ci)
            });
        }

        private static string Clean(string s)
        {
            return (s ?? string.Empty).Replace(",", " ").Replace("\r", " ").Replace("\n", " ");
        }

        public static bool TryParse(string line, out PowerLine line2)
        {
            line2 = null;
            if (string.IsNullOrEmpty(line)) return false;
            string[] f = line.Split(',');
            if (f.Length < 11) return false;
            CultureInfo ci = CultureInfo.InvariantCulture;
            PowerLine p = new PowerLine();
            p.QDName = f[0];
            p.QDDescription = f[4];
            p.ZDName = f[5];
            p.ZDDescription = f[9];
            if (!double.TryParse(f[1], NumberStyles.Float, ci, out p.QDx) || !double.TryParse(f[2], NumberStyles.Float, ci, out p.QDy) ||
                !double.TryParse(f[3], NumberStyles.Float, ci, out p.QDh) || !double.TryParse(f[6], NumberStyles.Float, ci, out p.ZDx) ||
                !double.TryParse(f[7], NumberStyles.Float, ci, out p.ZDy) || !double.TryParse(f[8], NumberStyles.Float, ci, out p.ZDh) ||
                !double.TryParse(f[10], NumberStyles.Float, ci, out p.S0))
                return false;
            line2 = p;
            return true;
        }
    }

    /// <summary>线路文件（每行一段 PowerLine）。</summary>
    public class PowerLineCollection : DataCollection<PowerLine>
    {
        public PowerLineCollection()
            : base("PowerLine", 1)
        {
        }

        public override string DefaultFileName
        {
            get { return "powerline" + ExtName; }
        }

        public override string ExtName
        {
            get { return ".pln"; }
        }

        protected override bool TryParseLine(int fileVersion, string line, out PowerLine item)
        {
            return PowerLine.TryParse(line, out item);
        }
    }

    /// <summary>
    /// 在线路网上求两点间的最短路径（Dijkstra）。结点为各段线路的端点（同名或同坐标视为同一点），
    /// 边为线路段，权为其平距。
    /// </summary>
    public class DijkstraPathFinder
    {
        public List<PowerLine> LineList = new List<PowerLine>();

        /// <summary>没有路径时 dist 返回此值。</summary>
        public const double NoPath = 999999999;

        /// <summary>
        /// 求起点到终点的最短路径。起、终点按点名匹配网上的结点，点名找不到时取坐标最近的结点。
        /// 返回路径上的结点（含起终点）；没有路径时 dist 为 NoPath，返回只含起点的列表。
        /// </summary>
        public List<Node> solve(string nameA, double xA, double yA, string nameB, double xB, double yB, ref double dist)
        {
            List<Node> nodes = new List<Node>();
            List<List<KeyValuePair<int, double>>> adj = new List<List<KeyValuePair<int, double>>>();
            Func<string, double, double, int> nodeOf = (name, x, y) =>
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    if ((!string.IsNullOrEmpty(name) && nodes[i].Name == name) ||
                        (Math.Abs(nodes[i].X - x) < 1e-6 && Math.Abs(nodes[i].Y - y) < 1e-6))
                        return i;
                }
                nodes.Add(new Node(name, x, y));
                adj.Add(new List<KeyValuePair<int, double>>());
                return nodes.Count - 1;
            };
            if (LineList != null)
            {
                foreach (PowerLine l in LineList)
                {
                    int a = nodeOf(l.QDName, l.QDx, l.QDy);
                    int b = nodeOf(l.ZDName, l.ZDx, l.ZDy);
                    double w = l.Length;
                    adj[a].Add(new KeyValuePair<int, double>(b, w));
                    adj[b].Add(new KeyValuePair<int, double>(a, w));
                }
            }
            int s = Find(nodes, nameA, xA, yA);
            int t = Find(nodes, nameB, xB, yB);
            List<Node> result = new List<Node>();
            dist = NoPath;
            if (s < 0 || t < 0)
            {
                result.Add(new Node(nameA, xA, yA));
                return result;
            }
            int n = nodes.Count;
            double[] d = new double[n];
            int[] prev = new int[n];
            bool[] done = new bool[n];
            for (int i = 0; i < n; i++) { d[i] = double.PositiveInfinity; prev[i] = -1; }
            d[s] = 0;
            for (int k = 0; k < n; k++)
            {
                int u = -1;
                for (int i = 0; i < n; i++)
                    if (!done[i] && (u < 0 || d[i] < d[u])) u = i;
                if (u < 0 || double.IsPositiveInfinity(d[u])) break;
                done[u] = true;
                foreach (KeyValuePair<int, double> e in adj[u])
                {
                    if (d[u] + e.Value < d[e.Key])
                    {
                        d[e.Key] = d[u] + e.Value;
                        prev[e.Key] = u;
                    }
                }
            }
            if (double.IsPositiveInfinity(d[t]))
            {
                result.Add(nodes[s]);
                return result;
            }
            for (int v = t; v >= 0; v = prev[v])
                result.Insert(0, nodes[v]);
            dist = d[t];
            return result;
        }

        private static int Find(List<Node> nodes, string name, double x, double y)
        {
            if (nodes.Count == 0) return -1;
            if (!string.IsNullOrEmpty(name))
            {
                int i = nodes.FindIndex(p => p.Name == name);
                if (i >= 0) return i;
            }
            int best = 0;
            double bd = double.MaxValue;
            for (int i = 0; i < nodes.Count; i++)
            {
                double dd = Geometry.Distance(nodes[i].X, nodes[i].Y, x, y);
                if (dd < bd) { bd = dd; best = i; }
            }
            return best;
        }
    }
}
