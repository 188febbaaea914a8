using System;
using System.Drawing;

namespace QUADATIA.UI.Drawing
{
    /// <summary>
    /// CIE L*a*b* 颜色（D65 白点）。L 为 0..100 的亮度，A、B 为色度。
    /// </summary>
    public struct LabColor
    {
        public double L;
        public double A;
        public double B;

        public LabColor(double l, double a, double b)
        {
            L = l;
            A = a;
            B = b;
        }

        public static LabColor FromLAB(double l, double a, double b)
        {
            return new LabColor(l, a, b);
        }

        public static LabColor FromRGB(Color color)
        {
            double r = Linear(color.R / 255.0);
            double g = Linear(color.G / 255.0);
            double b = Linear(color.B / 255.0);
            double x = (0.4124 * r + 0.3576 * g + 0.1805 * b) / 0.95047;
            double y = 0.2126 * r + 0.7152 * g + 0.0722 * b;
            double z = (0.0193 * r + 0.1192 * g + 0.9505 * b) / 1.08883;
            double fx = F(x), fy = F(y), fz = F(z);
            return new LabColor(116.0 * fy - 16.0, 500.0 * (fx - fy), 200.0 * (fy - fz));
        }

        public static Color ToRGB(LabColor lab)
        {
            double fy = (lab.L + 16.0) / 116.0;
            double fx = fy + lab.A / 500.0;
            double fz = fy - lab.B / 200.0;
            double x = FInv(fx) * 0.95047;
            double y = FInv(fy);
            double z = FInv(fz) * 1.08883;
            double r = 3.2406 * x - 1.5372 * y - 0.4986 * z;
            double g = -0.9689 * x + 1.8758 * y + 0.0415 * z;
            double b = 0.0557 * x - 0.2040 * y + 1.0570 * z;
            return Color.FromArgb(ToByte(Gamma(r)), ToByte(Gamma(g)), ToByte(Gamma(b)));
        }

        private static double Linear(double c)
        {
            return c <= 0.04045 ? c / 12.92 : System.Math.Pow((c + 0.055) / 1.055, 2.4);
        }

        private static double Gamma(double c)
        {
            return c <= 0.0031308 ? 12.92 * c : 1.055 * System.Math.Pow(c, 1.0 / 2.4) - 0.055;
        }

        private static double F(double t)
        {
            return t > 0.008856 ? System.Math.Pow(t, 1.0 / 3.0) : 7.787 * t + 16.0 / 116.0;
        }

        private static double FInv(double t)
        {
            double t3 = t * t * t;
            return t3 > 0.008856 ? t3 : (t - 16.0 / 116.0) / 7.787;
        }

        private static int ToByte(double c)
        {
            int v = (int)System.Math.Round(c * 255.0);
            return v < 0 ? 0 : (v > 255 ? 255 : v);
        }
    }

    /// <summary>
    /// 立体边框：凸起（raised）时左上亮、右下暗，凹下时相反；亮暗色由底色的亮度推出。
    /// </summary>
    public static class Border
    {
        private static void GetColors(Color back, out Color light, out Color dark)
        {
            LabColor lab = LabColor.FromRGB(back);
            light = LabColor.ToRGB(new LabColor(lab.L + (100 - lab.L) * 0.5, lab.A, lab.B));
            dark = LabColor.ToRGB(new LabColor(lab.L * 0.5, lab.A, lab.B));
        }

        public static void DrawShadowBorder(Graphics g, Point location, Size size, Color back, bool raised)
        {
            DrawShadowBorder(g, new Rectangle(location, size), back, raised);
        }

        public static void DrawShadowBorder(Graphics g, Rectangle rect, Color back, bool raised)
        {
            Color light, dark;
            GetColors(back, out light, out dark);
            Color tl = raised ? light : dark;
            Color br = raised ? dark : light;
            int l = rect.Left, t = rect.Top, r = rect.Right - 1, b = rect.Bottom - 1;
            using (Pen p1 = new Pen(tl))
            using (Pen p2 = new Pen(br))
            {
                g.DrawLine(p1, l, t, r, t);
                g.DrawLine(p1, l, t, l, b);
                g.DrawLine(p2, l, b, r, b);
                g.DrawLine(p2, r, t, r, b);
            }
        }

        /// <summary>
        /// 沿折线 points 画立体边：每段按方向取亮色（向右、向下以外的边）或暗色。
        /// </summary>
        public static void DrawShadowBorder(Graphics g, Point[] points, Color back, bool raised)
        {
            if (points == null || points.Length < 2)
            {
                return;
            }
            Color light, dark;
            GetColors(back, out light, out dark);
            using (Pen p1 = new Pen(raised ? light : dark))
            using (Pen p2 = new Pen(raised ? dark : light))
            {
                for (int i = 1; i < points.Length; i++)
                {
                    Point a = points[i - 1], b = points[i];
                    // 左边和上边用亮色，右边和下边用暗色。
                    bool topLeft = (b.Y < a.Y) || (b.X > a.X && b.Y == a.Y && a.Y <= points[0].Y);
                    g.DrawLine(topLeft ? p1 : p2, a, b);
                }
            }
        }

        public static void FillShadowBorder(Graphics g, Color back, Point location, Size size, bool raised)
        {
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, new Rectangle(location, size));
            }
            DrawShadowBorder(g, location, size, back, raised);
        }
    }
}
