using System;
using System.Collections.Generic;

namespace QUADATIA.QuadatiaMath
{
    /// <summary>图形类型：点、折线、多边形。</summary>
    public enum ShapeType
    {
        Point,
        Polyline,
        Polygon,
    }

    /// <summary>坐标范围矩形。</summary>
    public struct EdgeBox
    {
        public double XMin;
        public double YMin;
        public double XMax;
        public double YMax;

        public EdgeBox(double xmin, double ymin, double xmax, double ymax)
        {
            XMin = System.Math.Min(xmin, xmax);
            YMin = System.Math.Min(ymin, ymax);
            XMax = System.Math.Max(xmin, xmax);
            YMax = System.Math.Max(ymin, ymax);
        }

        /// <summary>other 完全落在本矩形内（含边界）时为 true。</summary>
        public bool IsContain(EdgeBox other)
        {
            return other.XMin >= XMin && other.XMax <= XMax && other.YMin >= YMin && other.YMax <= YMax;
        }

        public bool IsContain(double x, double y)
        {
            return x >= XMin && x <= XMax && y >= YMin && y <= YMax;
        }
    }

    /// <summary>带高程的平面坐标。</summary>
    public struct XCoord
    {
        public double X;
        public double Y;
        public double H;

        public XCoord(double x, double y)
        {
            X = x;
            Y = y;
            H = 0;
        }

        public XCoord(double x, double y, double h)
        {
            X = x;
            Y = y;
            H = h;
        }

        /// <summary>
        /// 点与多边形（顶点依次相连并自动闭合）的关系：1 在内部，0 在边上，-1 在外部。
        /// </summary>
        public static int PtInPolygon(XCoord pt, List<XCoord> polygon)
        {
            if (polygon == null || polygon.Count < 3) return -1;
            const double eps = 1e-9;
            bool inside = false;
            int n = polygon.Count;
            for (int i = 0, j = n - 1; i < n; j = i++)
            {
                XCoord a = polygon[i], b = polygon[j];
                double cross = (b.X - a.X) * (pt.Y - a.Y) - (b.Y - a.Y) * (pt.X - a.X);
                if (System.Math.Abs(cross) <= eps * System.Math.Max(1.0, System.Math.Abs(b.X - a.X) + System.Math.Abs(b.Y - a.Y)) &&
                    pt.X >= System.Math.Min(a.X, b.X) - eps && pt.X <= System.Math.Max(a.X, b.X) + eps &&
                    pt.Y >= System.Math.Min(a.Y, b.Y) - eps && pt.Y <= System.Math.Max(a.Y, b.Y) + eps)
                    return 0;
                if ((a.Y > pt.Y) != (b.Y > pt.Y))
                {
                    double x = a.X + (pt.Y - a.Y) * (b.X - a.X) / (b.Y - a.Y);
                    if (pt.X < x) inside = !inside;
                }
            }
            return inside ? 1 : -1;
        }

        /// <summary>
        /// 把图形裁剪到 view 矩形内。多边形用 Sutherland-Hodgman 法（结果首尾相接），
        /// 折线逐段裁剪，点只保留落在矩形内的。work 为图形自身的范围，与 view 不相交时返回空表。
        /// </summary>
        public static List<XCoord> CutPart(List<XCoord> shape, EdgeBox work, EdgeBox view, ShapeType type)
        {
            List<XCoord> result = new List<XCoord>();
            if (shape == null || shape.Count == 0) return result;
            if (work.XMax < view.XMin || work.XMin > view.XMax || work.YMax < view.YMin || work.YMin > view.YMax)
                return result;
            switch (type)
            {
                case ShapeType.Point:
                    foreach (XCoord p in shape)
                        if (view.IsContain(p.X, p.Y)) result.Add(p);
                    return result;
                case ShapeType.Polyline:
                    for (int i = 1; i < shape.Count; i++)
                    {
                        XCoord a = shape[i - 1], b = shape[i];
                        if (ClipSegment(ref a, ref b, view))
                        {
                            if (result.Count == 0 || result[result.Count - 1].X != a.X || result[result.Count - 1].Y != a.Y)
                                result.Add(a);
                            result.Add(b);
                        }
                    }
                    return result;
                default:
                    List<XCoord> poly = new List<XCoord>(shape);
                    if (poly.Count > 1 && poly[0].X == poly[poly.Count - 1].X && poly[0].Y == poly[poly.Count - 1].Y)
                        poly.RemoveAt(poly.Count - 1);
                    poly = ClipEdge(poly, p => p.X >= view.XMin, (a, b) => Cross(a, b, true, view.XMin));
                    poly = ClipEdge(poly, p => p.X <= view.XMax, (a, b) => Cross(a, b, true, view.XMax));
                    poly = ClipEdge(poly, p => p.Y >= view.YMin, (a, b) => Cross(a, b, false, view.YMin));
                    poly = ClipEdge(poly, p => p.Y <= view.YMax, (a, b) => Cross(a, b, false, view.YMax));
                    if (poly.Count > 0) poly.Add(poly[0]);
                    return poly;
            }
        }

        private static List<XCoord> ClipEdge(List<XCoord> poly, Predicate<XCoord> inside, Func<XCoord, XCoord, XCoord> cross)
        {
            List<XCoord> output = new List<XCoord>();
            for (int i = 0; i < poly.Count; i++)
            {
                XCoord cur = poly[i];
                XCoord prev = poly[(i + poly.Count - 1) % poly.Count];
                bool ci = inside(cur), pi = inside(prev);
                if (ci)
                {
                    if (!pi) output.Add(cross(prev, cur));
                    output.Add(cur);
                }
                else if (pi)
                {
                    output.Add(cross(prev, cur));
                }
            }
            return output;
        }

        private static XCoord Cross(XCoord a, XCoord b, bool atX, double v)
        {
            double t = atX ? (v - a.X) / (b.X - a.X) : (v - a.Y) / (b.Y - a.Y);
            return new XCoord(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y), a.H + t * (b.H - a.H));
        }

        private static bool ClipSegment(ref XCoord a, ref XCoord b, EdgeBox box)
        {
            double t0 = 0, t1 = 1;
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double[] p = { -dx, dx, -dy, dy };
            double[] q = { a.X - box.XMin, box.XMax - a.X, a.Y - box.YMin, box.YMax - a.Y };
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0)
                {
                    if (q[i] < 0) return false;
                    continue;
                }
                double r = q[i] / p[i];
                if (p[i] < 0) { if (r > t1) return false; if (r > t0) t0 = r; }
                else { if (r < t0) return false; if (r < t1) t1 = r; }
            }
            XCoord na = new XCoord(a.X + t0 * dx, a.Y + t0 * dy, a.H + t0 * (b.H - a.H));
            XCoord nb = new XCoord(a.X + t1 * dx, a.Y + t1 * dy, a.H + t1 * (b.H - a.H));
            a = na;
            b = nb;
            return true;
        }
    }
}
