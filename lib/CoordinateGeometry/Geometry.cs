using System;
using QUADATIA.Data;

namespace CoordinateGeometry
{
    /// <summary>
    /// 平面几何计算。坐标 x 向北、y 向东；方位角自北顺时针，弧度，取值 [0, 2π)。
    /// 左右以沿直线前进的方向看：右侧为方位角 +90°，左侧为 −90°。
    /// </summary>
    public static class Geometry
    {
        public static double Distance(double x1, double y1, double x2, double y2)
        {
            double dx = x2 - x1, dy = y2 - y1;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static double GetAzimuth(double x1, double y1, double x2, double y2)
        {
            double a = Math.Atan2(y2 - y1, x2 - x1);
            if (a < 0) a += 2 * Math.PI;
            return a;
        }

        private static double Normalize(double a)
        {
            while (a > Math.PI) a -= 2 * Math.PI;
            while (a <= -Math.PI) a += 2 * Math.PI;
            return a;
        }

        /// <summary>
        /// 折线 1→c→2 在 c 点的转角：angle 为偏角的绝对值（弧度），direction 为 1 右转、-1 左转（直线为 1）。
        /// </summary>
        public static void GetDirectionandAngel(double x1, double y1, double xc, double yc, double x2, double y2, ref int direction, ref double angle)
        {
            double d = Normalize(GetAzimuth(xc, yc, x2, y2) - GetAzimuth(x1, y1, xc, yc));
            direction = d >= 0 ? 1 : -1;
            angle = Math.Abs(d);
        }

        /// <summary>点 (x, y) 到过 (x0, y0)、方位角 azi 的直线的垂距：右侧为正，左侧为负。</summary>
        public static double GetPerDistanceByXYAzi(double x0, double y0, double azi, double x, double y)
        {
            return -(x - x0) * Math.Sin(azi) + (y - y0) * Math.Cos(azi);
        }

        /// <summary>
        /// 侧出点：以 (px, py) 为起点，沿方位角 azimuth(1→2) + direction·angle 量取 distance。
        /// direction 为 -1 时向左转 angle，为 1 时向右转。
        /// </summary>
        public static void GetSidePoint(double x1, double y1, double x2, double y2, double px, double py, int direction, double angle, double distance, ref double x, ref double y)
        {
            double az = GetAzimuth(x1, y1, x2, y2) + direction * angle;
            x = px + distance * Math.Cos(az);
            y = py + distance * Math.Sin(az);
        }

        /// <summary>以第二点 (x2, y2) 为起点的侧出点。</summary>
        public static void GetSidePoint(double x1, double y1, double x2, double y2, int direction, double angle, double distance, ref double x, ref double y)
        {
            GetSidePoint(x1, y1, x2, y2, x2, y2, direction, angle, distance, ref x, ref y);
        }

        /// <summary>由点 (px, py) 垂直于直线 QD→ZD 平移 perDistance 的点（正为右侧，负为左侧）。</summary>
        public static void GetSweptPoint(double qx, double qy, double zx, double zy, double px, double py, double perDistance, ref double x, ref double y)
        {
            double az = GetAzimuth(qx, qy, zx, zy) + Math.PI / 2;
            x = px + perDistance * Math.Cos(az);
            y = py + perDistance * Math.Sin(az);
        }

        /// <summary>两直线的交点；平行时返回 false，p 不变。</summary>
        public static bool LineIntersect(MyLine l1, MyLine l2, ref MyPoint p)
        {
            double d1x = l1.P2.X - l1.P1.X, d1y = l1.P2.Y - l1.P1.Y;
            double d2x = l2.P2.X - l2.P1.X, d2y = l2.P2.Y - l2.P1.Y;
            double den = d1x * d2y - d1y * d2x;
            double scale = Math.Sqrt((d1x * d1x + d1y * d1y) * (d2x * d2x + d2y * d2y));
            if (scale == 0 || Math.Abs(den) < 1e-12 * scale)
                return false;
            double t = ((l2.P1.X - l1.P1.X) * d2y - (l2.P1.Y - l1.P1.Y) * d2x) / den;
            if (p == null) p = new MyPoint();
            p.X = l1.P1.X + t * d1x;
            p.Y = l1.P1.Y + t * d1y;
            return true;
        }

        /// <summary>两直线的交点；平行时返回 l1 的起点。</summary>
        public static MyPoint LineIntersect(MyLine l1, MyLine l2)
        {
            MyPoint p = new MyPoint(l1.P1.X, l1.P1.Y);
            LineIntersect(l1, l2, ref p);
            return p;
        }

        /// <summary>过点 p 且垂直于直线 l 的直线（从 p 出发）。</summary>
        public static MyLine PlumbLine(MyLine l, MyPoint p)
        {
            double dx = l.P2.X - l.P1.X, dy = l.P2.Y - l.P1.Y;
            return new MyLine(p.X, p.Y, p.X - dy, p.Y + dx);
        }

        /// <summary>点到直线（无限延长）的距离。直线两点重合时为到该点的距离。</summary>
        public static double Point2LineDistance(MyLine l, MyPoint p)
        {
            double dx = l.P2.X - l.P1.X, dy = l.P2.Y - l.P1.Y;
            double len = Math.Sqrt(dx * dx + dy * dy);
            if (len == 0)
                return Distance(l.P1.X, l.P1.Y, p.X, p.Y);
            return Math.Abs(dx * (p.Y - l.P1.Y) - dy * (p.X - l.P1.X)) / len;
        }

        /// <summary>
        /// 塔位中心与线路方向：mode 1 为前后两点俱全（中心为第二点，方向取前后线路方向的平分线），
        /// mode 2 只有前一点（中心为第二点），mode 0 只有后一点（中心为第一点）。
        /// </summary>
        private static void CenterAndAxis(int mode, double x1, double y1, double x2, double y2, double x3, double y3, out double cx, out double cy, out double axis)
        {
            switch (mode)
            {
                case 1:
                    {
                        cx = x2; cy = y2;
                        double a1 = GetAzimuth(x1, y1, x2, y2);
                        double d = Normalize(GetAzimuth(x2, y2, x3, y3) - a1);
                        axis = a1 + d / 2;
                        break;
                    }
                case 2:
                    cx = x2; cy = y2;
                    axis = GetAzimuth(x1, y1, x2, y2);
                    break;
                default:
                    cx = x1; cy = y1;
                    axis = GetAzimuth(x1, y1, x2, y2);
                    break;
            }
        }

        private static void Polar(double cx, double cy, double az, double d, ref double x, ref double y)
        {
            x = cx + d * Math.Cos(az);
            y = cy + d * Math.Sin(az);
        }

        /// <summary>
        /// 塔位分坑控制桩：塔侧 1/2 在横担方向（线路方向的左、右垂线）上距中心 l0、l1，
        /// 线路侧 1/2 在线路方向上（后、前）距中心 l2、l3。转角塔的线路方向取转角平分方向。
        /// 各种塔型（towType）的控制桩都设在塔的两条轴线上：0 正方形（双面分坑）四桩都距中心 l0，
        /// 1 矩形（双轨放线）塔侧两桩距 l0、线路侧两桩距 l1，2 自由（三面分坑）各用 l0–l3。
        /// </summary>
        public static void GetPegLegs(int mode, int towType, double x1, double y1, double x2, double y2, double x3, double y3,
            double l0, double l1, double l2, double l3,
            ref double t0x, ref double t0y, ref double t1x, ref double t1y, ref double t2x, ref double t2y, ref double t3x, ref double t3y)
        {
            if (towType == 0) l1 = l2 = l3 = l0;
            else if (towType == 1) { l2 = l3 = l1; l1 = l0; }
            double cx, cy, axis;
            CenterAndAxis(mode, x1, y1, x2, y2, x3, y3, out cx, out cy, out axis);
            Polar(cx, cy, axis - Math.PI / 2, l0, ref t0x, ref t0y);
            Polar(cx, cy, axis + Math.PI / 2, l1, ref t1x, ref t1y);
            Polar(cx, cy, axis + Math.PI, l2, ref t2x, ref t2y);
            Polar(cx, cy, axis, l3, ref t3x, ref t3y);
        }

        /// <summary>
        /// 同上，另按分角 splitAngle 求 8 个加桩：每个控制桩方向各转 +splitAngle 与 −splitAngle，
        /// 距中心的距离不变（依次为 塔侧1±、塔侧2±、线路侧1±、线路侧2±）。
        /// </summary>
        public static void GetPegLegs(int mode, int towType, double x1, double y1, double x2, double y2, double x3, double y3,
            double l0, double l1, double l2, double l3, double splitAngle, ref XYH[] taskPoints, ref XYH[] addTaskPoints)
        {
            if (taskPoints == null || taskPoints.Length < 4) Array.Resize(ref taskPoints, 4);
            if (addTaskPoints == null || addTaskPoints.Length < 8) Array.Resize(ref addTaskPoints, 8);
            if (towType == 0) l1 = l2 = l3 = l0;
            else if (towType == 1) { l2 = l3 = l1; l1 = l0; }
            double cx, cy, axis;
            CenterAndAxis(mode, x1, y1, x2, y2, x3, y3, out cx, out cy, out axis);
            double[] dirs = { axis - Math.PI / 2, axis + Math.PI / 2, axis + Math.PI, axis };
            double[] lens = { l0, l1, l2, l3 };
            for (int i = 0; i < 4; i++)
            {
                Polar(cx, cy, dirs[i], lens[i], ref taskPoints[i].x, ref taskPoints[i].y);
                Polar(cx, cy, dirs[i] + splitAngle, lens[i], ref addTaskPoints[2 * i].x, ref addTaskPoints[2 * i].y);
                Polar(cx, cy, dirs[i] - splitAngle, lens[i], ref addTaskPoints[2 * i + 1].x, ref addTaskPoints[2 * i + 1].y);
            }
        }

        /// <summary>
        /// 电杆分坑：拉线与地面交点到杆位的平距 d = 挂线高 / (tan 拉线对地角 + tan 地面坡度)。
        /// TaskPoints 0/1 为横线路方向左、右控制桩（距中心 leftWidth、rightWidth），
        /// 2/3 为线路方向后、前拉线坑；SidePole 0/1 为横线路方向左、右拉线坑。
        /// </summary>
        public static void GetPoleLegs(int mode, double x1, double y1, double x2, double y2, double x3, double y3,
            double radianOfPole, double radianOfGround, double poleHeight, double leftWidth, double rightWidth,
            ref double t0x, ref double t0y, ref double t1x, ref double t1y, ref double t2x, ref double t2y, ref double t3x, ref double t3y,
            ref double s0x, ref double s0y, ref double s1x, ref double s1y)
        {
            double cx, cy, axis;
            CenterAndAxis(mode, x1, y1, x2, y2, x3, y3, out cx, out cy, out axis);
            double den = Math.Tan(radianOfPole) + Math.Tan(radianOfGround);
            double d = Math.Abs(den) < 1e-12 ? 0 : poleHeight / den;
            Polar(cx, cy, axis - Math.PI / 2, leftWidth, ref t0x, ref t0y);
            Polar(cx, cy, axis + Math.PI / 2, rightWidth, ref t1x, ref t1y);
            Polar(cx, cy, axis + Math.PI, d, ref t2x, ref t2y);
            Polar(cx, cy, axis, d, ref t3x, ref t3y);
            Polar(cx, cy, axis - Math.PI / 2, d, ref s0x, ref s0y);
            Polar(cx, cy, axis + Math.PI / 2, d, ref s1x, ref s1y);
        }
    }
}
