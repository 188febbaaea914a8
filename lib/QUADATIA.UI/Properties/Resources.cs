using System;
using System.Drawing;

namespace QUADATIA.UI.Properties
{
    /// <summary>
    /// QUADATIA.UI 的资源：界面文字、格式串和几张小图。图在程序中画出，不从文件读取。
    /// bo() 和 JNKXbVACd() 是原程序中名字被打乱的两个图片资源（拖动终点、起点标记）。
    /// </summary>
    public static class Resources
    {
        public static string Full { get { return "电量充足"; } }
        public static string Low { get { return "电量低"; } }
        public static string Critical { get { return "电量严重不足"; } }
        public static string Charging { get { return "正在充电"; } }
        public static string NoSystemBattery { get { return "无电池"; } }
        public static string Other { get { return "未知"; } }
        public static string NoData { get { return "无数据"; } }
        public static string description { get { return "电源状态："; } }
        public static string Malgun_Gothic { get { return "Malgun Gothic"; } }
        public static string MeterDig { get { return "0.000"; } }
        public static string mDiz { get { return "0.000"; } }
        public static string XSijx { get { return "0.000"; } }
        public static string YCpUm { get { return "0.000"; } }
        public static string label3 { get { return "label3"; } }
        public static string button1 { get { return "button1"; } }
        public static string button3 { get { return "button3"; } }
        public static string _next { get { return "_next"; } }
        public static string _return { get { return "_return"; } }
        public static string ctlRmsChart { get { return "ctlRmsChart"; } }
        public static string Histogram_X { get { return "X 残差直方图"; } }
        public static string StatisticalGraph_X { get { return "X 残差统计图"; } }
        public static string StatisticalGraph_Y { get { return "Y 残差统计图"; } }
        public static string StatisticalGraph_H { get { return "H 残差统计图"; } }
        public static string Plan_View { get { return "平面图"; } }
        public static string professional { get { return "专业"; } }
        public static string normal { get { return "普通"; } }
        public static string NONE { get { return "无解"; } }
        public static string Code { get { return "码差分"; } }
        public static string single { get { return "单点"; } }
        public static string fixedorientation { get { return "固定定向"; } }
        public static string RTX { get { return "RTX"; } }
        public static string GNSS { get { return "GNSS"; } }
        public static string Quaternaryp { get { return "四参数"; } }
        public static string QuaternaryCUp { get { return "四参数+高程拟合"; } }

        private static Bitmap up, down, endMark, startMark;

        public static Bitmap Up { get { return up ?? (up = Arrow(0)); } }
        public static Bitmap Down { get { return down ?? (down = Arrow(1)); } }
        /// <summary>左、右箭头：既作滚动条上的小图，也作按钮上的文字。</summary>
        public static ArrowResource Left { get { return left ?? (left = new ArrowResource(Arrow(2), "<")); } }
        public static ArrowResource Right { get { return right ?? (right = new ArrowResource(Arrow(3), ">")); } }

        private static ArrowResource left, right;

        /// <summary>拖动终点标记（左上角像素为透明色）</summary>
        public static Bitmap bo()
        {
            return endMark ?? (endMark = Mark(Color.Red));
        }

        /// <summary>拖动起点标记（左上角像素为透明色）</summary>
        public static Bitmap JNKXbVACd()
        {
            return startMark ?? (startMark = Mark(Color.Green));
        }

        private static Bitmap Mark(Color color)
        {
            Bitmap b = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(b))
            using (Pen p = new Pen(color, 2))
            {
                g.Clear(Color.Magenta);
                g.DrawEllipse(p, 3, 3, 10, 10);
                g.DrawLine(p, 8, 1, 8, 15);
                g.DrawLine(p, 1, 8, 15, 8);
            }
            return b;
        }

        private static Bitmap Arrow(int dir)
        {
            Bitmap b = new Bitmap(12, 12);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.Transparent);
                Point[] pts;
                switch (dir)
                {
                    case 0: pts = new Point[] { new Point(6, 2), new Point(1, 9), new Point(11, 9) }; break;
                    case 1: pts = new Point[] { new Point(6, 10), new Point(1, 3), new Point(11, 3) }; break;
                    case 2: pts = new Point[] { new Point(2, 6), new Point(9, 1), new Point(9, 11) }; break;
                    default: pts = new Point[] { new Point(10, 6), new Point(3, 1), new Point(3, 11) }; break;
                }
                g.FillPolygon(Brushes.Black, pts);
            }
            return b;
        }
    }

    /// <summary>
    /// 一个既可当图片又可当文字使用的资源项。
    /// </summary>
    public sealed class ArrowResource
    {
        private readonly Image image;
        private readonly string text;

        public ArrowResource(Image image, string text)
        {
            this.image = image;
            this.text = text;
        }

        public static implicit operator Image(ArrowResource r)
        {
            return r == null ? null : r.image;
        }

        public static implicit operator string(ArrowResource r)
        {
            return r == null ? null : r.text;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
