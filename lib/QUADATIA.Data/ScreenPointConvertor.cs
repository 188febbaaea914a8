using System;
using System.Drawing;

namespace QUADATIA.Data
{
    /// <summary>
    /// 绘制回调：在 g 上按 convertor 的比例和中心绘制。
    /// </summary>
    public delegate void DrawObjectHandler(Graphics g, ScreenPointConvertor convertor);

    /// <summary>
    /// 测量坐标与屏幕坐标之间的换算。测量 x 轴向北（屏幕向上），y 轴向东（屏幕向右）；
    /// Scale 为每米像素数，(CenterX, CenterY) 落在控件中心。
    /// </summary>
    public class ScreenPointConvertor : ICloneable
    {
        private double centerX;
        private double centerY;
        private double scale = 1.0;
        private double parentWidth;
        private double parentHeight;
        private double rotate;

        public ScreenPointConvertor()
        {
        }

        public ScreenPointConvertor(double width, double height)
        {
            parentWidth = width;
            parentHeight = height;
        }

        public double CenterX
        {
            get { return centerX; }
            set { centerX = value; }
        }

        public double CenterY
        {
            get { return centerY; }
            set { centerY = value; }
        }

        /// <summary>每米像素数，非正值或非数值时保持原值。</summary>
        public double Scale
        {
            get { return scale; }
            set
            {
                if (value > 0 && !double.IsInfinity(value) && !double.IsNaN(value))
                {
                    scale = value;
                }
            }
        }

        /// <summary>
        /// 视图旋转角（弧度）：图面绕中心顺时针转过的角度。设为 -航向角 时行进方向朝上。
        /// </summary>
        public double Rotate
        {
            get { return rotate; }
            set { rotate = value; }
        }

        public double ParentWidth
        {
            get { return parentWidth; }
            set { parentWidth = value; }
        }

        public double ParentHeight
        {
            get { return parentHeight; }
            set { parentHeight = value; }
        }

        public void ToClientPoint(double x, double y, ref double cx, ref double cy)
        {
            double e = y - centerY;
            double n = x - centerX;
            if (rotate != 0)
            {
                double c = System.Math.Cos(rotate), s = System.Math.Sin(rotate);
                double e2 = e * c + n * s;
                double n2 = -e * s + n * c;
                e = e2;
                n = n2;
            }
            cx = parentWidth / 2.0 + e * scale;
            cy = parentHeight / 2.0 - n * scale;
        }

        public void ToClientPoint(double x, double y, ref int cx, ref int cy)
        {
            double sx = 0, sy = 0;
            ToClientPoint(x, y, ref sx, ref sy);
            cx = Clamp(sx);
            cy = Clamp(sy);
        }

        public void ToClientPoint(double x, double y, ref float cx, ref float cy)
        {
            double sx = 0, sy = 0;
            ToClientPoint(x, y, ref sx, ref sy);
            cx = (float)sx;
            cy = (float)sy;
        }

        public Point ToClientPoint(double x, double y)
        {
            int cx = 0, cy = 0;
            ToClientPoint(x, y, ref cx, ref cy);
            return new Point(cx, cy);
        }

        public void ToSurveyPoint(double cx, double cy, ref double x, ref double y)
        {
            double e = (cx - parentWidth / 2.0) / scale;
            double n = (parentHeight / 2.0 - cy) / scale;
            if (rotate != 0)
            {
                double c = System.Math.Cos(rotate), s = System.Math.Sin(rotate);
                double e2 = e * c - n * s;
                double n2 = e * s + n * c;
                e = e2;
                n = n2;
            }
            x = centerX + n;
            y = centerY + e;
        }

        /// <summary>屏幕上的长度（像素）换为米。</summary>
        public double ToSurveyLength(double pixels)
        {
            return pixels / scale;
        }

        /// <summary>米换为屏幕上的长度（像素）。</summary>
        public double ToClientLength(double meters)
        {
            return meters * scale;
        }

        private static int Clamp(double v)
        {
            // GDI+ 在坐标过大时会溢出，远离屏幕的点压到 ±1e6 之内。
            if (double.IsNaN(v))
            {
                return int.MinValue / 2;
            }
            if (v > 1e6) return 1000000;
            if (v < -1e6) return -1000000;
            return (int)System.Math.Round(v);
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
