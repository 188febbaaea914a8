using System;

namespace RoadAlgorithm
{
    /// <summary>
    /// 线元(直线、圆曲线或缓和曲线)。坐标系为测量坐标: X 向北, Y 向东, 方位角自北顺时针(弧度)。
    /// XA/YA 起点坐标, L0 起点桩号, aA 起点方位角, KA/KB 起点/终点曲率(1/R, 0 为直线端),
    /// Length 线元长, Direction 偏向(-1 左偏即逆时针, 其余为右偏即顺时针)。
    /// 曲率沿线元线性变化(回旋线), KA == KB 为圆曲线, 两者为 0 为直线。
    /// </summary>
    public class RoadSection
    {
        public string Name = "";
        public double XA;
        public double YA;
        public double L0;
        public double aA;
        public double KA;
        public double KB;
        public double Length;
        public double Direction = 1;
        public double MinX;
        public double MinY;
        public double MaxX;
        public double MaxY;

        // 5 点 Gauss-Legendre 节点与权
        private static readonly double[] GaussX = { -0.9061798459386640, -0.5384693101056831, 0.0, 0.5384693101056831, 0.9061798459386640 };
        private static readonly double[] GaussW = { 0.2369268850561891, 0.4786286704993665, 0.5688888888888889, 0.4786286704993665, 0.2369268850561891 };

        /// <summary>偏向符号: -1 左偏, 1 右偏。</summary>
        public double Sign
        {
            get { return Direction < 0 ? -1.0 : 1.0; }
        }

        /// <summary>离起点 s 处的带符号曲率(右偏为正)。</summary>
        public double CurvatureAt(double s)
        {
            double k = KA;
            if (Length > 0)
                k = KA + (KB - KA) * s / Length;
            return Sign * k;
        }

        /// <summary>离起点 s 处的方位角(未归化)。</summary>
        public double HeadingAt(double s)
        {
            double turn = KA * s;
            if (Length > 0)
                turn += (KB - KA) * s * s / (2.0 * Length);
            return aA + Sign * turn;
        }

        /// <summary>离起点 s 处的坐标: 对切线方向积分。</summary>
        public void LocalPos(double s, out double x, out double y)
        {
            x = XA;
            y = YA;
            if (s == 0)
                return;
            double kMax = Math.Max(Math.Abs(KA), Math.Abs(KB));
            if (kMax == 0)
            {
                x = XA + s * Math.Cos(aA);
                y = YA + s * Math.Sin(aA);
                return;
            }
            if (KA == KB)
            {
                // 圆曲线: 弦长 2R sin(φ/2), 弦方位 aA + φ/2
                double phi = Sign * KA * s;
                double chord = 2.0 * Math.Sin(phi / 2.0) / (Sign * KA);
                x = XA + chord * Math.Cos(aA + phi / 2.0);
                y = YA + chord * Math.Sin(aA + phi / 2.0);
                return;
            }
            int n = (int)Math.Ceiling(Math.Max(Math.Abs(s) / 20.0, Math.Abs(s) * kMax / 0.1));
            if (n < 1) n = 1;
            double h = s / n;
            double sx = 0, sy = 0;
            for (int i = 0; i < n; i++)
            {
                double mid = (i + 0.5) * h;
                for (int j = 0; j < 5; j++)
                {
                    double t = mid + GaussX[j] * h / 2.0;
                    double a = HeadingAt(t);
                    sx += GaussW[j] * Math.Cos(a);
                    sy += GaussW[j] * Math.Sin(a);
                }
            }
            x = XA + sx * h / 2.0;
            y = YA + sy * h / 2.0;
        }

        /// <summary>离线元起点 l(不是桩号)处的中桩坐标(l 超出线元时沿本线元公式延伸)。</summary>
        public void GetPosAtL(double l, ref double x, ref double y)
        {
            double px, py;
            LocalPos(l, out px, out py);
            x = px;
            y = py;
        }

        /// <summary>桩号 L 处的切线方位角, 归化到 [0, 2π)。</summary>
        public double GetAziAtL(double L)
        {
            return NormalizeAzimuth(HeadingAt(L - L0));
        }

        /// <summary>终点坐标与方位角。</summary>
        public void GetEnd(out double x, out double y, out double azi)
        {
            LocalPos(Length, out x, out y);
            azi = NormalizeAzimuth(HeadingAt(Length));
        }

        /// <summary>按采样点求外包框。</summary>
        public void InitBoundBox()
        {
            int n = (int)Math.Ceiling(Length / 2.0);
            if (n < 8) n = 8;
            if (n > 500) n = 500;
            MinX = MaxX = XA;
            MinY = MaxY = YA;
            for (int i = 1; i <= n; i++)
            {
                double x, y;
                LocalPos(Length * i / n, out x, out y);
                if (x < MinX) MinX = x;
                if (x > MaxX) MaxX = x;
                if (y < MinY) MinY = y;
                if (y > MaxY) MaxY = y;
            }
        }

        /// <summary>
        /// 求点 (x, y) 在本线元上的垂足。s 返回离起点的距离(限制在 [0, Length]), f 返回点在 s 处切线方向上的
        /// 剩余分量(s 在端点被截断时非 0), 返回点到垂足的距离。
        /// </summary>
        public double Foot(double x, double y, out double s, out double f)
        {
            // 粗搜: 等距取样找最近点
            int n = (int)Math.Ceiling(Length / 5.0);
            if (n < 4) n = 4;
            double best = double.MaxValue;
            s = 0;
            for (int i = 0; i <= n; i++)
            {
                double t = Length * i / n;
                double px, py;
                LocalPos(t, out px, out py);
                double d = (x - px) * (x - px) + (y - py) * (y - py);
                if (d < best)
                {
                    best = d;
                    s = t;
                }
            }
            // 牛顿迭代: f(s) = (P - C(s))·T(s) = 0
            f = 0;
            for (int it = 0; it < 60; it++)
            {
                double cx, cy;
                LocalPos(s, out cx, out cy);
                double a = HeadingAt(s);
                double dx = x - cx, dy = y - cy;
                f = dx * Math.Cos(a) + dy * Math.Sin(a);
                double nrm = -dx * Math.Sin(a) + dy * Math.Cos(a);
                double df = -1.0 + CurvatureAt(s) * nrm;
                if (df > -0.2) df = -0.2;
                double ns = s - f / df;
                if (ns < 0) ns = 0;
                if (ns > Length) ns = Length;
                double step = Math.Abs(ns - s);
                s = ns;
                if (step < 1e-9)
                    break;
            }
            double fx, fy;
            LocalPos(s, out fx, out fy);
            double ha = HeadingAt(s);
            f = (x - fx) * Math.Cos(ha) + (y - fy) * Math.Sin(ha);
            return Math.Sqrt((x - fx) * (x - fx) + (y - fy) * (y - fy));
        }

        /// <summary>由 (x1, y1) 到 (x2, y2) 的方位角, 弧度, [0, 2π)。</summary>
        public static double GetAzimuth(double x1, double y1, double x2, double y2)
        {
            return NormalizeAzimuth(Math.Atan2(y2 - y1, x2 - x1));
        }

        public static double NormalizeAzimuth(double a)
        {
            a %= 2.0 * Math.PI;
            if (a < 0) a += 2.0 * Math.PI;
            return a;
        }
    }
}
