using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using QUADATIA.Data;

namespace AutoDXF
{
    /// <summary>
    /// DXF 图形中的一个坐标。x、y 为测量坐标：x 向北（DXF 的 Y，组码 20），y 向东（DXF 的 X，组码 10），z 为高程（组码 30）。
    /// </summary>
    public class Vertex
    {
        public double x;
        public double y;
        public double z;

        public Vertex()
        {
        }

        public Vertex(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>文件头中用到的变量：图形范围 $EXTMIN、$EXTMAX。</summary>
    public class Header
    {
        public Vertex EXTMIN = new Vertex();
        public Vertex EXTMAX = new Vertex();
    }

    /// <summary>
    /// 图层。颜色为负表示图层关闭（DXF 的约定），关闭的图层不画也不能选取。
    /// </summary>
    public class Layer
    {
        public string name = string.Empty;
        public int color = 7;

        public bool IsLayerVisible
        {
            get { return color >= 0; }
        }
    }

    /// <summary>图元的公共部分：所在图层。</summary>
    public abstract class Entity
    {
        public string layer = "0";
    }

    /// <summary>点（POINT）。</summary>
    public class Point : Entity
    {
        public double x;
        public double y;
        public double z;
    }

    /// <summary>直线（LINE）。</summary>
    public class Line : Entity
    {
        public double x1;
        public double y1;
        public double z1;
        public double x2;
        public double y2;
        public double z2;
    }

    /// <summary>多段线（POLYLINE 及其 VERTEX）。</summary>
    public class Polyline : Entity
    {
        public List<Vertex> vertices = new List<Vertex>();
        public bool closed;
    }

    /// <summary>轻量多段线（LWPOLYLINE）。</summary>
    public class LwPolyline : Entity
    {
        public List<Vertex> vertices = new List<Vertex>();
        public bool closed;
        public double elevation;
    }

    /// <summary>单行文字（TEXT）。</summary>
    public class Text : Entity
    {
        public double x;
        public double y;
        public double z;
        public double height;
        public string value = string.Empty;
    }

    /// <summary>圆（CIRCLE）。</summary>
    public class Circle : Entity
    {
        public double x;
        public double y;
        public double z;
        public double radius;
    }

    /// <summary>
    /// DXF 文件（文本格式）：读取图层、点、直线、多段线、轻量多段线、文字和圆，
    /// 按屏幕坐标转换绘制，并在点击处按屏幕距离选取图元。
    /// </summary>
    public class DXF
    {
        /// <summary>已读入的文件路径；没有读入文件时为 null。</summary>
        public string fPath;
        public Header header = new Header();

        /// <summary>选取时允许的屏幕距离（像素）。</summary>
        public int PickWindowLen = 5;

        /// <summary>
        /// 为 true 时，视图（中心、比例、旋转、大小）不变的重绘直接使用上次画好的图像；
        /// 为 false 时每次都重新画。
        /// </summary>
        public bool IsDrawBuffer = true;

        private readonly List<Layer> layers = new List<Layer>();
        private readonly Dictionary<string, Layer> layerByName = new Dictionary<string, Layer>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Point> points = new List<Point>();
        private readonly List<Line> lines = new List<Line>();
        private readonly List<Polyline> polylines = new List<Polyline>();
        private readonly List<LwPolyline> lwPolylines = new List<LwPolyline>();
        private readonly List<Text> texts = new List<Text>();
        private readonly List<Circle> circles = new List<Circle>();

        private object pickedEntity;
        private Bitmap buffer;
        private string bufferKey;

        public List<Layer> ListLayer()
        {
            return layers;
        }

        public List<Point> Points { get { return points; } }
        public List<Line> Lines { get { return lines; } }
        public List<Polyline> Polylines { get { return polylines; } }
        public List<LwPolyline> LwPolylines { get { return lwPolylines; } }
        public List<Text> Texts { get { return texts; } }
        public List<Circle> Circles { get { return circles; } }

        #region 读取

        /// <summary>
        /// 读入文本格式的 DXF 文件，原有内容清空。文件头没有图形范围时按图元计算。
        /// </summary>
        public bool Read(string path)
        {
            Clear();
            List<KeyValuePair<int, string>> pairs = new List<KeyValuePair<int, string>>();
            using (StreamReader sr = new StreamReader(path, Encoding.Default, true))
            {
                string codeLine;
                while ((codeLine = sr.ReadLine()) != null)
                {
                    string valueLine = sr.ReadLine();
                    if (valueLine == null)
                    {
                        break;
                    }
                    int code;
                    if (!int.TryParse(codeLine.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
                    {
                        continue;
                    }
                    pairs.Add(new KeyValuePair<int, string>(code, valueLine.Trim()));
                }
            }
            fPath = path;
            bool hasExtents = false;
            string section = string.Empty;
            int i = 0;
            while (i < pairs.Count)
            {
                KeyValuePair<int, string> p = pairs[i];
                if (p.Key == 0 && p.Value == "SECTION" && i + 1 < pairs.Count && pairs[i + 1].Key == 2)
                {
                    section = pairs[i + 1].Value;
                    i += 2;
                    continue;
                }
                if (p.Key == 0 && p.Value == "ENDSEC")
                {
                    section = string.Empty;
                    i++;
                    continue;
                }
                if (section == "HEADER" && p.Key == 9 && (p.Value == "$EXTMIN" || p.Value == "$EXTMAX"))
                {
                    Vertex v = p.Value == "$EXTMIN" ? header.EXTMIN : header.EXTMAX;
                    i++;
                    while (i < pairs.Count && pairs[i].Key != 9 && pairs[i].Key != 0)
                    {
                        SetCoordinate(v, pairs[i].Key, D(pairs[i].Value));
                        i++;
                    }
                    hasExtents = true;
                    continue;
                }
                if (section == "TABLES" && p.Key == 0 && p.Value == "LAYER")
                {
                    Layer layer = new Layer();
                    i++;
                    while (i < pairs.Count && pairs[i].Key != 0)
                    {
                        if (pairs[i].Key == 2) layer.name = pairs[i].Value;
                        else if (pairs[i].Key == 62) layer.color = (int)D(pairs[i].Value);
                        i++;
                    }
                    if (layer.name.Length > 0)
                    {
                        AddLayer(layer);
                    }
                    continue;
                }
                if (section == "ENTITIES" && p.Key == 0)
                {
                    i = ReadEntity(pairs, i);
                    continue;
                }
                i++;
            }
            // 范围无效（未写或为 1e20 之类的缺省值）时按图元重新计算。
            if (!hasExtents || header.EXTMIN.x > header.EXTMAX.x || Math.Abs(header.EXTMIN.x) > 1e15 || Math.Abs(header.EXTMAX.x) > 1e15)
            {
                ComputeExtents();
            }
            return true;
        }

        private static double D(string s)
        {
            double v;
            double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
            return v;
        }

        /// <summary>组码 10/20/30 依次为东、北、高：换成 y、x、z。</summary>
        private static void SetCoordinate(Vertex v, int code, double value)
        {
            switch (code)
            {
                case 10: v.y = value; break;
                case 20: v.x = value; break;
                case 30: v.z = value; break;
            }
        }

        private void AddLayer(Layer layer)
        {
            if (!layerByName.ContainsKey(layer.name))
            {
                layers.Add(layer);
                layerByName[layer.name] = layer;
            }
        }

        private void EnsureLayer(string name)
        {
            if (!layerByName.ContainsKey(name))
            {
                Layer layer = new Layer();
                layer.name = name;
                AddLayer(layer);
            }
        }

        /// <summary>读 pairs[start] 开始的一个图元，返回下一个图元的位置。</summary>
        private int ReadEntity(List<KeyValuePair<int, string>> pairs, int start)
        {
            string type = pairs[start].Value;
            int i = start + 1;
            List<KeyValuePair<int, string>> body = new List<KeyValuePair<int, string>>();
            while (i < pairs.Count && pairs[i].Key != 0)
            {
                body.Add(pairs[i]);
                i++;
            }
            string layer = "0";
            foreach (KeyValuePair<int, string> p in body)
            {
                if (p.Key == 8)
                {
                    layer = p.Value;
                }
            }
            EnsureLayer(layer);
            switch (type)
            {
                case "POINT":
                    {
                        Point pt = new Point();
                        pt.layer = layer;
                        foreach (KeyValuePair<int, string> p in body)
                        {
                            if (p.Key == 10) pt.y = D(p.Value);
                            else if (p.Key == 20) pt.x = D(p.Value);
                            else if (p.Key == 30) pt.z = D(p.Value);
                        }
                        points.Add(pt);
                    }
                    break;
                case "LINE":
                    {
                        Line line = new Line();
                        line.layer = layer;
                        foreach (KeyValuePair<int, string> p in body)
                        {
                            switch (p.Key)
                            {
                                case 10: line.y1 = D(p.Value); break;
                                case 20: line.x1 = D(p.Value); break;
                                case 30: line.z1 = D(p.Value); break;
                                case 11: line.y2 = D(p.Value); break;
                                case 21: line.x2 = D(p.Value); break;
                                case 31: line.z2 = D(p.Value); break;
                            }
                        }
                        lines.Add(line);
                    }
                    break;
                case "LWPOLYLINE":
                    {
                        LwPolyline pl = new LwPolyline();
                        pl.layer = layer;
                        Vertex current = null;
                        foreach (KeyValuePair<int, string> p in body)
                        {
                            if (p.Key == 70) pl.closed = ((int)D(p.Value) & 1) != 0;
                            else if (p.Key == 38) pl.elevation = D(p.Value);
                            else if (p.Key == 10)
                            {
                                current = new Vertex();
                                current.y = D(p.Value);
                                pl.vertices.Add(current);
                            }
                            else if (p.Key == 20 && current != null) current.x = D(p.Value);
                        }
                        foreach (Vertex v in pl.vertices)
                        {
                            v.z = pl.elevation;
                        }
                        lwPolylines.Add(pl);
                    }
                    break;
                case "POLYLINE":
                    {
                        Polyline pl = new Polyline();
                        pl.layer = layer;
                        foreach (KeyValuePair<int, string> p in body)
                        {
                            if (p.Key == 70) pl.closed = ((int)D(p.Value) & 1) != 0;
                        }
                        // 顶点是其后的 VERTEX 图元，直到 SEQEND。
                        while (i < pairs.Count && pairs[i].Key == 0 && pairs[i].Value == "VERTEX")
                        {
                            Vertex v = new Vertex();
                            i++;
                            while (i < pairs.Count && pairs[i].Key != 0)
                            {
                                SetCoordinate(v, pairs[i].Key, D(pairs[i].Value));
                                i++;
                            }
                            pl.vertices.Add(v);
                        }
                        if (i < pairs.Count && pairs[i].Key == 0 && pairs[i].Value == "SEQEND")
                        {
                            i++;
                            while (i < pairs.Count && pairs[i].Key != 0)
                            {
                                i++;
                            }
                        }
                        polylines.Add(pl);
                    }
                    break;
                case "TEXT":
                    {
                        Text t = new Text();
                        t.layer = layer;
                        foreach (KeyValuePair<int, string> p in body)
                        {
                            switch (p.Key)
                            {
                                case 10: t.y = D(p.Value); break;
                                case 20: t.x = D(p.Value); break;
                                case 30: t.z = D(p.Value); break;
                                case 40: t.height = D(p.Value); break;
                                case 1: t.value = p.Value; break;
                            }
                        }
                        texts.Add(t);
                    }
                    break;
                case "CIRCLE":
                    {
                        Circle c = new Circle();
                        c.layer = layer;
                        foreach (KeyValuePair<int, string> p in body)
                        {
                            switch (p.Key)
                            {
                                case 10: c.y = D(p.Value); break;
                                case 20: c.x = D(p.Value); break;
                                case 30: c.z = D(p.Value); break;
                                case 40: c.radius = D(p.Value); break;
                            }
                        }
                        circles.Add(c);
                    }
                    break;
            }
            return i;
        }

        private void Clear()
        {
            fPath = null;
            header = new Header();
            layers.Clear();
            layerByName.Clear();
            points.Clear();
            lines.Clear();
            polylines.Clear();
            lwPolylines.Clear();
            texts.Clear();
            circles.Clear();
            pickedEntity = null;
            InvalidateBuffer();
        }

        private void ComputeExtents()
        {
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            Action<double, double> add = delegate(double x, double y)
            {
                minX = Math.Min(minX, x);
                maxX = Math.Max(maxX, x);
                minY = Math.Min(minY, y);
                maxY = Math.Max(maxY, y);
            };
            foreach (Point p in points) add(p.x, p.y);
            foreach (Line l in lines) { add(l.x1, l.y1); add(l.x2, l.y2); }
            foreach (Polyline pl in polylines) foreach (Vertex v in pl.vertices) add(v.x, v.y);
            foreach (LwPolyline pl in lwPolylines) foreach (Vertex v in pl.vertices) add(v.x, v.y);
            foreach (Text t in texts) add(t.x, t.y);
            foreach (Circle c in circles) { add(c.x - c.radius, c.y - c.radius); add(c.x + c.radius, c.y + c.radius); }
            if (minX > maxX)
            {
                minX = minY = maxX = maxY = 0;
            }
            header.EXTMIN = new Vertex(minX, minY, 0);
            header.EXTMAX = new Vertex(maxX, maxY, 0);
        }

        #endregion

        #region 绘制

        private bool Visible(Entity e)
        {
            Layer layer;
            return !layerByName.TryGetValue(e.layer, out layer) || layer.IsLayerVisible;
        }

        private void InvalidateBuffer()
        {
            if (buffer != null)
            {
                buffer.Dispose();
                buffer = null;
            }
            bufferKey = null;
        }

        private string LayerState()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Layer l in layers)
            {
                sb.Append(l.IsLayerVisible ? '1' : '0');
            }
            return sb.ToString();
        }

        /// <summary>
        /// 画出所有可见图层上的图元；选中的图元用红色加粗显示。
        /// </summary>
        public void Draw(Graphics g, Pen pen, Brush textBrush, Font textFont, ScreenPointConvertor convertor)
        {
            if (fPath == null || convertor == null)
            {
                return;
            }
            int width = (int)convertor.ParentWidth;
            int height = (int)convertor.ParentHeight;
            if (!IsDrawBuffer || width <= 0 || height <= 0)
            {
                DrawEntities(g, pen, textBrush, textFont, convertor);
                return;
            }
            string key = string.Join("|", new string[] {
                convertor.CenterX.ToString("R"), convertor.CenterY.ToString("R"), convertor.Scale.ToString("R"),
                convertor.Rotate.ToString("R"), width.ToString(), height.ToString(), LayerState(),
                pickedEntity == null ? "" : pickedEntity.GetHashCode().ToString() });
            if (buffer == null || bufferKey != key)
            {
                InvalidateBuffer();
                buffer = new Bitmap(width, height);
                using (Graphics bg = Graphics.FromImage(buffer))
                {
                    bg.Clear(Color.Transparent);
                    DrawEntities(bg, pen, textBrush, textFont, convertor);
                }
                bufferKey = key;
            }
            g.DrawImage(buffer, 0, 0);
        }

        private void DrawEntities(Graphics g, Pen pen, Brush textBrush, Font textFont, ScreenPointConvertor convertor)
        {
            using (Pen pickPen = new Pen(Color.Red, 2))
            {
                foreach (Line l in lines)
                {
                    if (!Visible(l)) continue;
                    g.DrawLine(l == pickedEntity ? pickPen : pen, Client(convertor, l.x1, l.y1), Client(convertor, l.x2, l.y2));
                }
                foreach (Polyline pl in polylines)
                {
                    if (!Visible(pl)) continue;
                    DrawPath(g, pl == pickedEntity ? pickPen : pen, convertor, pl.vertices, pl.closed);
                }
                foreach (LwPolyline pl in lwPolylines)
                {
                    if (!Visible(pl)) continue;
                    DrawPath(g, pl == pickedEntity ? pickPen : pen, convertor, pl.vertices, pl.closed);
                }
                foreach (Circle c in circles)
                {
                    if (!Visible(c)) continue;
                    PointF center = Client(convertor, c.x, c.y);
                    float r = (float)convertor.ToClientLength(c.radius);
                    if (r > 0.5f)
                    {
                        g.DrawEllipse(pen, center.X - r, center.Y - r, 2 * r, 2 * r);
                    }
                }
                foreach (Point p in points)
                {
                    if (!Visible(p)) continue;
                    PointF c = Client(convertor, p.x, p.y);
                    Pen use = p == pickedEntity ? pickPen : pen;
                    g.DrawLine(use, c.X - 3, c.Y, c.X + 3, c.Y);
                    g.DrawLine(use, c.X, c.Y - 3, c.X, c.Y + 3);
                }
                foreach (Text t in texts)
                {
                    if (!Visible(t) || t.value.Length == 0) continue;
                    PointF c = Client(convertor, t.x, t.y);
                    g.DrawString(t.value, textFont, textBrush, c.X, c.Y - textFont.Height);
                }
            }
        }

        private static PointF Client(ScreenPointConvertor convertor, double x, double y)
        {
            float cx = 0, cy = 0;
            convertor.ToClientPoint(x, y, ref cx, ref cy);
            return new PointF(cx, cy);
        }

        private static void DrawPath(Graphics g, Pen pen, ScreenPointConvertor convertor, List<Vertex> vertices, bool closed)
        {
            if (vertices.Count < 2)
            {
                return;
            }
            PointF[] pts = new PointF[vertices.Count + (closed ? 1 : 0)];
            for (int i = 0; i < vertices.Count; i++)
            {
                pts[i] = Client(convertor, vertices[i].x, vertices[i].y);
            }
            if (closed)
            {
                pts[pts.Length - 1] = pts[0];
            }
            g.DrawLines(pen, pts);
        }

        #endregion

        #region 选取

        /// <summary>清除上次的选取结果。</summary>
        public void ClearPick()
        {
            pickedEntity = null;
        }

        /// <summary>选取窗口（像素）换成测量长度。</summary>
        private double Tolerance(ScreenPointConvertor convertor)
        {
            return convertor.ToSurveyLength(PickWindowLen);
        }

        /// <summary>
        /// items 中离点击处最近（distance 给出距离）且在选取窗口内的可见图元；没有时为 default。
        /// 找到时若还没有选中的图元，记为选中（绘制时加亮）。
        /// </summary>
        private TE Pick<TE>(IEnumerable<TE> items, Func<TE, double> distance, ScreenPointConvertor convertor) where TE : Entity
        {
            double tol = Tolerance(convertor);
            TE best = null;
            double bestD = double.MaxValue;
            foreach (TE e in items)
            {
                if (!Visible(e)) continue;
                double d = distance(e);
                if (d <= tol && d < bestD)
                {
                    best = e;
                    bestD = d;
                }
            }
            if (best != null && pickedEntity == null)
            {
                pickedEntity = best;
            }
            return best;
        }

        /// <summary>离 (x, y) 最近且在选取窗口内的可见点；没有时为 null。</summary>
        public Point PickPoint(double x, double y, ScreenPointConvertor convertor)
        {
            return Pick(points, delegate(Point p) { return Math.Sqrt((p.x - x) * (p.x - x) + (p.y - y) * (p.y - y)); }, convertor);
        }

        /// <summary>离 (x, y) 最近且在选取窗口内的可见直线；没有时为 null。</summary>
        public Line PickLine(double x, double y, ScreenPointConvertor convertor)
        {
            return Pick(lines, delegate(Line l) { return SegmentDistance(x, y, l.x1, l.y1, l.x2, l.y2); }, convertor);
        }

        public Polyline PickPolyLine(double x, double y, ScreenPointConvertor convertor)
        {
            return Pick(polylines, delegate(Polyline pl) { return PathDistance(x, y, pl.vertices, pl.closed); }, convertor);
        }

        public LwPolyline PickLwPolyline(double x, double y, ScreenPointConvertor convertor)
        {
            return Pick(lwPolylines, delegate(LwPolyline pl) { return PathDistance(x, y, pl.vertices, pl.closed); }, convertor);
        }

        /// <summary>点 (px, py) 到线段的距离。</summary>
        public static double SegmentDistance(double px, double py, double x1, double y1, double x2, double y2)
        {
            double dx = x2 - x1, dy = y2 - y1;
            double len2 = dx * dx + dy * dy;
            double t = len2 == 0 ? 0 : ((px - x1) * dx + (py - y1) * dy) / len2;
            t = Math.Max(0, Math.Min(1, t));
            double cx = x1 + t * dx, cy = y1 + t * dy;
            return Math.Sqrt((px - cx) * (px - cx) + (py - cy) * (py - cy));
        }

        private static double PathDistance(double x, double y, List<Vertex> vertices, bool closed)
        {
            double best = double.MaxValue;
            int n = vertices.Count;
            for (int i = 0; i + 1 < n; i++)
            {
                best = Math.Min(best, SegmentDistance(x, y, vertices[i].x, vertices[i].y, vertices[i + 1].x, vertices[i + 1].y));
            }
            if (closed && n > 2)
            {
                best = Math.Min(best, SegmentDistance(x, y, vertices[n - 1].x, vertices[n - 1].y, vertices[0].x, vertices[0].y));
            }
            return best;
        }

        #endregion
    }
}
