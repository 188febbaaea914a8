using System;
using System.Collections.Generic;

namespace CoordinateGeometry
{
    /// <summary>
    /// 由最近若干个平面位置估计行进方向与速度。
    /// 灵敏方位角取最近两个位置；稳健方位角取窗口内各相邻位移方向的加权（按位移长度）平均，
    /// 并剔除与其相差超过 60° 的位移后重算；稳健速度取相邻位置速度的中位数（米/秒）。
    /// 位置不足时返回 NaN。
    /// </summary>
    public class DirectionRobustEstimateFilter
    {
        private readonly int size;
        private readonly List<double> xs = new List<double>();
        private readonly List<double> ys = new List<double>();
        private readonly List<DateTime> ts = new List<DateTime>();

        /// <summary>小于此距离（米）的移动不参与方向估计。</summary>
        private const double MinMove = 0.01;

        public DirectionRobustEstimateFilter(int size)
        {
            this.size = Math.Max(2, size);
        }

        public void AddXY(double x, double y)
        {
            AddXY(x, y, DateTime.Now);
        }

        public void AddXY(double x, double y, DateTime time)
        {
            if (double.IsNaN(x) || double.IsNaN(y)) return;
            xs.Add(x);
            ys.Add(y);
            ts.Add(time);
            while (xs.Count > size)
            {
                xs.RemoveAt(0);
                ys.RemoveAt(0);
                ts.RemoveAt(0);
            }
        }

        public void Clear()
        {
            xs.Clear();
            ys.Clear();
            ts.Clear();
        }

        public double GetSensitiveAzimuth()
        {
            for (int i = xs.Count - 2; i >= 0; i--)
            {
                int j = xs.Count - 1;
                if (Geometry.Distance(xs[i], ys[i], xs[j], ys[j]) >= MinMove)
                    return Geometry.GetAzimuth(xs[i], ys[i], xs[j], ys[j]);
            }
            return double.NaN;
        }

        public double GetRobustAzimuth()
        {
            double mean = MeanDirection(double.NaN);
            if (double.IsNaN(mean)) return double.NaN;
            double refined = MeanDirection(mean);
            return double.IsNaN(refined) ? mean : refined;
        }

        private double MeanDirection(double around)
        {
            double sx = 0, sy = 0;
            for (int i = 1; i < xs.Count; i++)
            {
                double dx = xs[i] - xs[i - 1], dy = ys[i] - ys[i - 1];
                double len = Math.Sqrt(dx * dx + dy * dy);
                if (len < MinMove) continue;
                if (!double.IsNaN(around))
                {
                    double diff = Math.Atan2(dy, dx) - around;
                    while (diff > Math.PI) diff -= 2 * Math.PI;
                    while (diff <= -Math.PI) diff += 2 * Math.PI;
                    if (Math.Abs(diff) > Math.PI / 3) continue;
                }
                sx += dx;
                sy += dy;
            }
            if (sx == 0 && sy == 0) return double.NaN;
            double a = Math.Atan2(sy, sx);
            return a < 0 ? a + 2 * Math.PI : a;
        }

        public double GetRobustVelocity()
        {
            List<double> v = new List<double>();
            for (int i = 1; i < xs.Count; i++)
            {
                double dt = (ts[i] - ts[i - 1]).TotalSeconds;
                if (dt <= 0) continue;
                v.Add(Geometry.Distance(xs[i - 1], ys[i - 1], xs[i], ys[i]) / dt);
            }
            if (v.Count == 0) return double.NaN;
            v.Sort();
            int m = v.Count / 2;
            return v.Count % 2 == 1 ? v[m] : (v[m - 1] + v[m]) / 2;
        }
    }
}
