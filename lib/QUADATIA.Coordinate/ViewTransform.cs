using System;
using System.Drawing;

namespace QUADATIA.Coordinate
{
    /// <summary>双精度平面点</summary>
    public struct PointD
    {
        public double x;
        public double y;

        public PointD(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// 数据坐标与屏幕坐标之间的线性变换（y 轴向上）：屏幕 = 数据 × Scale + 平移。
    /// </summary>
    public static class ViewTransform
    {
        /// <summary>变换矩阵：sx = x*Scale + Dx，sy = Dy - y*Scale。</summary>
        public struct Matrix
        {
            public double Scale;
            public double Dx;
            public double Dy;
        }

        /// <summary>矩形范围</summary>
        public struct Bound
        {
            public double Xmin;
            public double Ymin;
            public double Xmax;
            public double Ymax;

            public Bound(double xmin, double ymin, double xmax, double ymax)
            {
                Xmin = System.Math.Min(xmin, xmax);
                Xmax = System.Math.Max(xmin, xmax);
                Ymin = System.Math.Min(ymin, ymax);
                Ymax = System.Math.Max(ymin, ymax);
            }

            public double Width { get { return Xmax - Xmin; } }
            public double Height { get { return Ymax - Ymin; } }
        }

        /// <summary>使数据范围 data 居中并整个落在屏幕范围 border 中。</summary>
        public static Matrix CreateMatrix(Bound data, Bound border)
        {
            Matrix m = new Matrix();
            double w = data.Width, h = data.Height;
            if (w <= 0 && h <= 0)
            {
                m.Scale = 1;
            }
            else
            {
                double sx = w > 0 ? border.Width / w : double.MaxValue;
                double sy = h > 0 ? border.Height / h : double.MaxValue;
                m.Scale = System.Math.Min(sx, sy);
            }
            double cx = (data.Xmin + data.Xmax) / 2.0, cy = (data.Ymin + data.Ymax) / 2.0;
            m.Dx = (border.Xmin + border.Xmax) / 2.0 - cx * m.Scale;
            m.Dy = (border.Ymin + border.Ymax) / 2.0 + cy * m.Scale;
            return m;
        }

        public static Point DataToScreen(Matrix m, double x, double y)
        {
            return new Point((int)System.Math.Round(x * m.Scale + m.Dx), (int)System.Math.Round(m.Dy - y * m.Scale));
        }

        public static PointD ScreenToData(Matrix m, double sx, double sy)
        {
            if (m.Scale == 0)
            {
                return new PointD(0, 0);
            }
            return new PointD((sx - m.Dx) / m.Scale, (m.Dy - sy) / m.Scale);
        }

        /// <summary>平移 (dx, dy) 像素，并更新可见的数据范围。</summary>
        public static void Pan(ref Matrix m, ref Bound data, int dx, int dy, Rectangle border)
        {
            m.Dx += dx;
            m.Dy += dy;
            data = Visible(m, border);
        }

        /// <summary>以 border 中心为不动点缩放 factor 倍，并更新可见的数据范围。</summary>
        public static void Zoom(ref Matrix m, ref Bound data, double factor, Rectangle border)
        {
            if (factor <= 0)
            {
                return;
            }
            double cx = border.Left + border.Width / 2.0, cy = border.Top + border.Height / 2.0;
            PointD c = ScreenToData(m, cx, cy);
            m.Scale *= factor;
            m.Dx = cx - c.x * m.Scale;
            m.Dy = cy + c.y * m.Scale;
            data = Visible(m, border);
        }

        private static Bound Visible(Matrix m, Rectangle border)
        {
            PointD a = ScreenToData(m, border.Left, border.Top);
            PointD b = ScreenToData(m, border.Right, border.Bottom);
            return new Bound(a.x, a.y, b.x, b.y);
        }
    }
}
