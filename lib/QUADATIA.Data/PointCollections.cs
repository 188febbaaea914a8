using System;
using System.Collections.Generic;
using System.Drawing;

namespace QUADATIA.Data
{
    /// <summary>
    /// 以 HDPoint 为元素的点库：在 DataCollection 之上维护点的外包范围并能把点画到屏幕上。
    /// </summary>
    public abstract class HDPointCollection<T> : DataCollection<T> where T : HDPoint
    {
        /// <summary>是否绘制</summary>
        public bool Visable = true;
        /// <summary>是否绘制点名</summary>
        public bool DrawPointName = true;
        /// <summary>是否绘制描述</summary>
        public bool DrawDescription = false;
        /// <summary>点符号颜色</summary>
        public Color PointColor = Color.Blue;
        /// <summary>文字颜色</summary>
        public Color TextColor = Color.Black;

        private double xmin, xmax, ymin, ymax;

        protected HDPointCollection(string fileID, int version)
            : base(fileID, version)
        {
        }

        public double Xmin { get { return xmin; } }
        public double Xmax { get { return xmax; } }
        public double Ymin { get { return ymin; } }
        public double Ymax { get { return ymax; } }

        public override T this[int index]
        {
            get { return base[index]; }
            set
            {
                base[index] = value;
                GetBound();
            }
        }

        public override void Add(T item)
        {
            base.Add(item);
            Widen(item);
        }

        public override void AddRange(IEnumerable<T> collection)
        {
            base.AddRange(collection);
            GetBound();
        }

        public override void Insert(int index, T item)
        {
            base.Insert(index, item);
            Widen(item);
        }

        public override void Remove(T item)
        {
            base.Remove(item);
            GetBound();
        }

        public override void RemoveAt(int index)
        {
            base.RemoveAt(index);
            GetBound();
        }

        public override void RemoveRange(int index, int count)
        {
            base.RemoveRange(index, count);
            GetBound();
        }

        public override void Clear()
        {
            base.Clear();
            xmin = xmax = ymin = ymax = 0;
        }

        public override void RemoveAll(Predicate<T> match)
        {
            base.RemoveAll(match);
            GetBound();
        }

        /// <summary>重算所有点的外包范围；空集合时全为 0。</summary>
        public void GetBound()
        {
            xmin = xmax = ymin = ymax = 0;
            for (int i = 0; i < innerList.Count; i++)
            {
                XYH p = innerList[i].Xyh;
                if (i == 0)
                {
                    xmin = xmax = p.x;
                    ymin = ymax = p.y;
                }
                else
                {
                    xmin = System.Math.Min(xmin, p.x);
                    xmax = System.Math.Max(xmax, p.x);
                    ymin = System.Math.Min(ymin, p.y);
                    ymax = System.Math.Max(ymax, p.y);
                }
            }
        }

        private void Widen(T item)
        {
            if (item == null)
            {
                return;
            }
            if (innerList.Count == 1)
            {
                xmin = xmax = item.Xyh.x;
                ymin = ymax = item.Xyh.y;
            }
            else
            {
                xmin = System.Math.Min(xmin, item.Xyh.x);
                xmax = System.Math.Max(xmax, item.Xyh.x);
                ymin = System.Math.Min(ymin, item.Xyh.y);
                ymax = System.Math.Max(ymax, item.Xyh.y);
            }
        }

        protected override string ItemToLine(T item)
        {
            return item.ToString();
        }

        /// <summary>
        /// 把落在 [minX,maxX]×[minY,maxY] 中的点画出：符号、点名（DrawPointName）和描述（DrawDescription）。
        /// </summary>
        public virtual void Draw(Graphics g, ScreenPointConvertor convertor, double minX, double minY, double maxX, double maxY)
        {
            if (!Visable || g == null || convertor == null)
            {
                return;
            }
            double x0 = System.Math.Min(minX, maxX), x1 = System.Math.Max(minX, maxX);
            double y0 = System.Math.Min(minY, maxY), y1 = System.Math.Max(minY, maxY);
            using (Pen pen = new Pen(PointColor))
            using (Brush textBrush = new SolidBrush(TextColor))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                int sx = 0, sy = 0;
                foreach (T p in innerList)
                {
                    if (p.Xyh.x < x0 || p.Xyh.x > x1 || p.Xyh.y < y0 || p.Xyh.y > y1)
                    {
                        continue;
                    }
                    convertor.ToClientPoint(p.Xyh.x, p.Xyh.y, ref sx, ref sy);
                    DrawSymbol(g, pen, sx, sy);
                    if (DrawPointName && !string.IsNullOrEmpty(p.PointName))
                    {
                        g.DrawString(p.PointName, font, textBrush, sx + 4, sy - 14);
                    }
                    if (DrawDescription && !string.IsNullOrEmpty(p.Description))
                    {
                        g.DrawString(p.Description, font, textBrush, sx + 4, sy + 2);
                    }
                }
            }
        }

        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            double ax = 0, ay = 0, bx = 0, by = 0;
            convertor.ToSurveyPoint(0, 0, ref ax, ref ay);
            convertor.ToSurveyPoint(convertor.ParentWidth, convertor.ParentHeight, ref bx, ref by);
            Draw(g, convertor, System.Math.Min(ax, bx), System.Math.Min(ay, by), System.Math.Max(ax, bx), System.Math.Max(ay, by));
        }

        /// <summary>点符号，默认是 6 像素的方框。</summary>
        protected virtual void DrawSymbol(Graphics g, Pen pen, int sx, int sy)
        {
            g.DrawRectangle(pen, sx - 3, sy - 3, 6, 6);
        }
    }

    /// <summary>测量点库（*.sto）</summary>
    public class StorePointCollection : HDPointCollection<StorePoint>
    {
        public StorePointCollection()
            : base(StorePoint.fileIDString, 1)
        {
            PointColor = Color.Blue;
        }

        public override string DefaultFileName
        {
            get { return StorePoint.DefaultFilePath + ExtName; }
        }

        public override string ExtName
        {
            get { return ".sto"; }
        }

        protected override bool TryParseLine(int fileVersion, string line, out StorePoint item)
        {
            return StorePoint.TryParse(line, out item);
        }

        protected override void DrawSymbol(Graphics g, Pen pen, int sx, int sy)
        {
            g.DrawLine(pen, sx - 4, sy, sx + 4, sy);
            g.DrawLine(pen, sx, sy - 4, sx, sy + 4);
        }
    }

    /// <summary>放样点库（*.ini）</summary>
    public class StakePointCollection : HDPointCollection<StakePoint>
    {
        public StakePointCollection()
            : base("StakePoint", 1)
        {
            PointColor = Color.Red;
        }

        public override string DefaultFileName
        {
            get { return "stake" + ExtName; }
        }

        public override string ExtName
        {
            get { return ".ini"; }
        }

        protected override bool TryParseLine(int fileVersion, string line, out StakePoint item)
        {
            return StakePoint.TryParse(line, out item);
        }

        protected override void DrawSymbol(Graphics g, Pen pen, int sx, int sy)
        {
            g.DrawEllipse(pen, sx - 3, sy - 3, 6, 6);
        }
    }

    /// <summary>控制点库（*.txt）</summary>
    public class ControlPointCollection : HDPointCollection<ControlPoint>
    {
        public ControlPointCollection()
            : base("ControlPoint", 1)
        {
            PointColor = Color.Green;
        }

        public override string DefaultFileName
        {
            get { return "control" + ExtName; }
        }

        public override string ExtName
        {
            get { return ".txt"; }
        }

        protected override bool TryParseLine(int fileVersion, string line, out ControlPoint item)
        {
            return ControlPoint.TryParse(line, out item);
        }

        protected override void DrawSymbol(Graphics g, Pen pen, int sx, int sy)
        {
            Point[] tri = new Point[] { new Point(sx, sy - 5), new Point(sx - 4, sy + 3), new Point(sx + 4, sy + 3) };
            g.DrawPolygon(pen, tri);
        }
    }

    /// <summary>杆塔测量点库（*.zdz）</summary>
    public class StoreTSPCollection : HDPointCollection<TSPPoint>
    {
        public StoreTSPCollection()
            : base("TSPPoint", 1)
        {
            PointColor = Color.DarkOrange;
        }

        public override string DefaultFileName
        {
            get { return "zzpoint" + ExtName; }
        }

        public override string ExtName
        {
            get { return ".zdz"; }
        }

        protected override bool TryParseLine(int fileVersion, string line, out TSPPoint item)
        {
            return TSPPoint.TryParse(line, out item);
        }
    }
}
