using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using QUADATIA.Data;

namespace RoadAlgorithm
{
    /// <summary>
    /// 标准横断面: 左右两侧各若干段(宽度, 横坡), 自中桩向外依次排列。横坡为小数, 正值表示向外下降。
    /// MileStoneH 为当前中桩设计高程(文本), 由调用者在求边桩高程前写入。
    /// </summary>
    public class RoadTransect
    {
        public Transection[] LeftData = new Transection[0];
        public Transection[] RightData = new Transection[0];
        public string MileStoneH = "0";

        /// <summary>
        /// 读横断面文件(ctlTransect 保存的格式): 首行示例, 第二行左侧, 第三行右侧, 每行 "宽度,横坡:宽度,横坡..."。
        /// </summary>
        public bool LoadFile(string path)
        {
            try
            {
                string[] lines = File.ReadAllLines(path);
                if (lines.Length < 3)
                    return false;
                Transection[] left = ParseSide(lines[1]);
                Transection[] right = ParseSide(lines[2]);
                if (left.Length == 0 && right.Length == 0)
                    return false;
                LeftData = left;
                RightData = right;
                MakeXY();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static Transection[] ParseSide(string line)
        {
            string[] f = line.Split(new char[] { ',', ':' }, StringSplitOptions.RemoveEmptyEntries);
            Transection[] t = new Transection[f.Length / 2];
            for (int i = 0; i < t.Length; i++)
            {
                t[i].distance = RoadAlignment.ParseNumber(f[2 * i]);
                t[i].slope = RoadAlignment.ParseNumber(f[2 * i + 1]);
            }
            return t;
        }

        /// <summary>算各段外端点相对中桩的偏距 Y(左负右正)与高差 X。</summary>
        public void MakeXY()
        {
            Fill(LeftData, -1.0);
            Fill(RightData, 1.0);
        }

        private static void Fill(Transection[] side, double sign)
        {
            if (side == null)
                return;
            double d = 0, h = 0;
            for (int i = 0; i < side.Length; i++)
            {
                d += side[i].distance;
                h -= side[i].distance * side[i].slope;
                side[i].Y = sign * d;
                side[i].X = h;
            }
        }

        /// <summary>
        /// 边桩设计高程: 以 MileStoneH(若不能解析则用传入的 h)为中桩高程, 沿 direction 一侧(1 右, -1 左)
        /// 各段横坡累计到偏距 offset; 超出最外段时按最外段横坡延伸。
        /// </summary>
        public bool GetSideHeighAtD(double offset, double direction, ref double h)
        {
            double center;
            if (!double.TryParse(MileStoneH, NumberStyles.Float, CultureInfo.CurrentCulture, out center)
                && !double.TryParse(MileStoneH, NumberStyles.Float, CultureInfo.InvariantCulture, out center))
                center = h;
            Transection[] side = direction < 0 ? LeftData : RightData;
            double d = Math.Abs(offset);
            if (side == null || side.Length == 0)
            {
                h = center;
                return false;
            }
            double height = center, rest = d;
            for (int i = 0; i < side.Length && rest > 0; i++)
            {
                double w = Math.Min(rest, side[i].distance);
                if (i == side.Length - 1)
                    w = rest;
                height -= w * side[i].slope;
                rest -= w;
            }
            h = height;
            return true;
        }

        /// <summary>画横断面: 地图横轴(Y)为偏距, 纵轴(X)为相对中桩的高差。</summary>
        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            MakeXY();
            using (Pen pen = new Pen(Color.Blue, 2))
            {
                DrawSide(g, convertor, pen, LeftData);
                DrawSide(g, convertor, pen, RightData);
            }
            double cx = 0, cy = 0;
            convertor.ToClientPoint(0, 0, ref cx, ref cy);
            g.DrawRectangle(Pens.Red, (float)cx - 3, (float)cy - 3, 6, 6);
        }

        private static void DrawSide(Graphics g, ScreenPointConvertor convertor, Pen pen, Transection[] side)
        {
            if (side == null || side.Length == 0)
                return;
            double px = 0, py = 0;
            convertor.ToClientPoint(0, 0, ref px, ref py);
            for (int i = 0; i < side.Length; i++)
            {
                double cx = 0, cy = 0;
                convertor.ToClientPoint(side[i].X, side[i].Y, ref cx, ref cy);
                side[i].x = cx;
                side[i].y = cy;
                RoadAlignment.DrawClippedLine(g, pen, px, py, cx, cy);
                if (Math.Abs(cx) < 1e5 && Math.Abs(cy) < 1e5)
                    g.DrawEllipse(Pens.Red, (float)cx - 2, (float)cy - 2, 4, 4);
                px = cx; py = cy;
            }
        }
    }
}
