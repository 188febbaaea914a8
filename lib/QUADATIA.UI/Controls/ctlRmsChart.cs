/*
 * Shows a set of computed points either as a ten-bin histogram of their x, y or h values or as a
 * pannable, zoomable plan view of their positions. All drawing happens in OnPaintBackground: the
 * chart is rendered into the _chart bitmap, that bitmap is copied into the _frame bitmap at offset
 * (3,3), and the frame is then drawn onto the screen in one call. Callers fill Points through
 * SetPoints or AddPoint. GetScale then builds the plan view's transform from the current data
 * bounds, and it is the only one of these methods that repaints. The left and right buttons cycle
 * Appearance. In the plan view, mouse drags and the two zoom buttons update the shared _srcMat and
 * _dataMat and then invalidate the control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


  namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 显示统计图。
    /// </summary>
    [Serializable]
    public class ctlRmsChart : System.Windows.Forms.UserControl
    {
        #region 自定义变量
        /// <summary>
        /// 统计图类型
        /// </summary>
        public enum ChartType
        {
            /// <summary>
            /// X
            /// </summary>
            Histogram_X = 0,
            /// <summary>
            /// Y
            /// </summary>
            Histogram_Y = 1,
            /// <summary>
            /// H
            /// </summary>
            Histogram_H = 2,
            /// <summary>
            /// 平面
            /// </summary>
            Plane = 3,
            /// <summary>
            /// All reuses Histogram_X's value 0, so it has no case of its own in the switches below
            /// and behaves exactly like Histogram_X.
            /// </summary>
            All = Histogram_X
        };
        /// <summary>
        /// 主柱状体颜色。
        /// </summary>
        public Color PillarColor
        {
            get { return _pillarColor; }
            // The three colours are only read while the histogram is drawn, and setting them does
            // not repaint, so call Invalidate to see a change.
            set { _pillarColor = value; }
        }
        /// <summary>
        /// 项目统计数颜色。
        /// </summary>
        public Color ItemCountColor
        {
            get { return _itemCountColor; }
            set { _itemCountColor = value; }
        }
        /// <summary>
        /// 平均值颜色。
        /// </summary>
        public Color AverageColor
        {
            get { return _averageColor; }
            set { _averageColor = value; }
        }
        /// <summary>
        /// 计算结果的集合
        /// </summary>
        public  RCPointCollection Points = new RCPointCollection();
        //工作空间
        private int _workSN = 200, _workHN = 200;
        //位图的坐标为(3,3)，故坐标轴起点横坐标为3，纵坐标的值为_chart.Height+3；结束点横坐标为_chart.Width+3，纵坐标的值为3。
        private int _editBorderX = 0, _editBorderY = 0, _editBorderW = 200, _editBorderH = 200;
        /// <summary>
        ///获取或设置统计图类型
        /// </summary>
        public ChartType Appearance
        {
            get { return _view; }
            set
            {
                _view = value;
                switch (_view)
                {
                    case ChartType.Histogram_X:
                        label3.Text = QUADATIA.UI.Properties.Resources.StatisticalGraph_X;
                        // The two zoom buttons only act on the plan view's transform, so they are
                        // hidden in every histogram view.
                        button3.Visible = button1.Visible = false;
                        break;
                    case ChartType.Histogram_Y:
                        label3.Text = QUADATIA.UI.Properties.Resources.StatisticalGraph_Y;
                        button3.Visible = button1.Visible = false;
                        break;
                    case ChartType.Histogram_H:
                        label3.Text = QUADATIA.UI.Properties.Resources.StatisticalGraph_H;
                        button3.Visible = button1.Visible = false;
                        break;
                    case ChartType.Plane:
                        label3.Text = QUADATIA.UI.Properties.Resources.Plan_View;
                        button3.Visible = button1.Visible = true;
                        break;
                }
            }
        }
        /// <summary>
        /// This initial value bypasses the Appearance setter, so the caption and button visibility
        /// keep their designer settings until Appearance is first assigned.
        /// </summary>
        private ChartType _view = ChartType.Plane;
        Bitmap _frame = null;//框架
        Bitmap _chart;//统计图
        /// <summary>
        /// _srcMat maps data to screen coordinates and _dataMat is the data range it frames. Pan
        /// and Zoom receive both by ref and update them together, and GetScale rebuilds both from
        /// the points.
        /// </summary>
        private QUADATIA.Coordinate.ViewTransform.Matrix _srcMat = default(QUADATIA.Coordinate.ViewTransform.Matrix);//变换矩阵，图形变换中用
        private QUADATIA.Coordinate.ViewTransform.Bound _dataMat = default(QUADATIA.Coordinate.ViewTransform.Bound);//数据范围
        /// <summary>
        /// The fixed screen area GetScale fits the data bounds into; nothing here resizes it with
        /// the control.
        /// </summary>
        private QUADATIA.Coordinate.ViewTransform.Bound _dataBorder = new QUADATIA.Coordinate.ViewTransform.Bound(0, 0, 200, 200);//数据边界
        /// <summary>
        /// Passed to Pan and Zoom as the screen area; unlike the _editBorder* integers it is not
        /// reassigned when the chart bitmap is resized.
        /// </summary>
        private Rectangle _editBorder = new Rectangle(0, 0, 200, 200);//编辑边界
        //颜色
        private Color _itemCountColor = Color.Blue;//项目统计数的颜色
        private Color _averageColor = Color.Black;//平均值的颜色
        private Color _pillarColor = Color.LightGreen;//柱状体颜色
        /// <summary>
        /// _startPt holds where the mouse went down. _curPt follows the last handled move, so each
        /// pan step uses only the distance since the previous event.
        /// </summary>
        private Point _startPt = new Point();//起点p1
        private Point _curPt = new Point();//当前点
        #endregion
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ctlRmsChart()
        {
            InitializeComponent();
            // A 1 by 1 placeholder gives the first paint a bitmap to compare sizes against; that
            // paint replaces it with one of the real size.
            _chart = new Bitmap(1, 1);
        }
        /// <summary>
        /// 重新绘制引发事件。
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
            // The frame bitmap is a full-size back buffer, created on first paint and recreated
            // whenever the control's size changes.
            if (_frame == null)
                _frame = new Bitmap(this.Width, this.Height);
            if ((_frame.Width != this.Width) ||
                (_frame.Height != this.Height))
            {
                _frame.Dispose();
                _frame = new Bitmap(this.Width, this.Height);
            }
            // The chart is 6 px narrower than the control and ends 3 px above the _return button,
            // leaving room for the buttons and caption. With the default 206 by 234 size and
            // _return at y 206 it is 200 by 203. Bitmap rejects non-positive sizes, so the control
            // must be wider than 6 px and _return must sit below y 3.
            if (_chart.Width != this.Width - 6 ||
                _chart.Height != _return.Top - 3)
            {
                _chart.Dispose();
                _chart = new Bitmap(this.Width - 6, _return.Top - 3);
                _workSN = _editBorderW = _chart.Width;
                _workHN = _editBorderH = _chart.Height;
            }

            Graphics frame = Graphics.FromImage(_frame);
            // Painting the base background into the frame bitmap instead of the screen keeps the
            // whole composition off-screen until the final DrawImage.
            PaintEventArgs pea = new PaintEventArgs(frame, this.ClientRectangle);
            base.OnPaintBackground(pea);
            Graphics g = Graphics.FromImage(_chart);
            g.Clear(this.BackColor);

            Pen pen = new Pen(Color.Blue);
            Brush brush = new SolidBrush(Color.Blue);
            Font font = new Font(QUADATIA.UI.Properties.Resources.Malgun_Gothic, 8, FontStyle.Regular);
            switch (this.Appearance)
            {
                case ChartType.Histogram_X:
                    DrawEdge(g);
                    // Each histogram case copies one coordinate of every point into a fresh array,
                    // because DrawCenterLine sorts its argument in place and Points must keep its
                    // order.
                    double[] doubles = new double[Points.Count];
                    for (int i = 0; i < Points.Count; i++)
                    {
                        doubles[i] = Points[i].x;
                    }
                    DrawCenterLine(g, doubles);
                    break;
                case ChartType.Histogram_Y:
                    DrawEdge(g);
                    doubles = new double[Points.Count];
                    for (int i = 0; i < Points.Count; i++)
                    {
                        doubles[i] = Points[i].y;
                    }
                    DrawCenterLine(g, doubles);
                    break;
                case ChartType.Histogram_H:
                    DrawEdge(g);
                    doubles = new double[Points.Count];
                    for (int i = 0; i < Points.Count; i++)
                    {
                        doubles[i] = Points[i].h;
                    }
                    DrawCenterLine(g, doubles);
                    break;
                case ChartType.Plane:
                    DrawGrid(g);
                    // The visible data rectangle is found by mapping the control's corners back to
                    // data space. Min and Max make the containment test work whether or not the
                    // transform flips an axis.
                    QUADATIA.Coordinate.PointD pt1 = QUADATIA.Coordinate.ViewTransform.ScreenToData(_srcMat, 0, 0);
                    QUADATIA.Coordinate.PointD pt2 = QUADATIA.Coordinate.ViewTransform.ScreenToData(_srcMat, this.Width, this.Height);
                    double x1 = Math.Min(pt1.x, pt2.x);
                    double x2 = Math.Max(pt1.x, pt2.x);
                    double y1 = Math.Min(pt1.y, pt2.y);
                    double y2 = Math.Max(pt1.y, pt2.y);
                    foreach (RCPoint pt in Points)
                    {
                        // Points outside the view are skipped. Each visible point is drawn as a 5
                        // px cross with its ID 4 px to the right and 5 px up.
                        if (pt.x >= x1 && pt.x <= x2 && pt.y >= y1 && pt.y <= y2)
                        {
                            Point pt3 = QUADATIA.Coordinate.ViewTransform.DataToScreen(_srcMat, pt.x, pt.y);
                            g.DrawLine(pen, pt3.X - 2, pt3.Y, pt3.X + 2, pt3.Y);
                            g.DrawLine(pen, pt3.X, pt3.Y - 2, pt3.X, pt3.Y + 2);
                            g.DrawString(pt.ID, font, brush, pt3.X + 4, pt3.Y - 5);
                        }
                    }
                    break;
            }
            font.Dispose();
            brush.Dispose();
            pen.Dispose();

            // The offset (3,3) matches the inset used when the chart bitmap was sized.
            frame.DrawImage(_chart, 3, 3);
            e.Graphics.DrawImage(_frame, 0, 0);
        }
        //画平面图
        private void DrawGrid(Graphics g)
        {
            Pen gridPen = new Pen(Color.LightGray);
            Pen coordPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            // Splits the chart into ten columns and rows by integer division, so up to 9 px can
            // remain past the last line; a 203 px height gives rows 20 px apart.
            int deltaX = _chart.Width / 10;
            int deltaY = _chart.Height / 10;
            g.DrawRectangle(gridPen, _editBorderX, _editBorderY, _workSN, _workHN);
            for (int i = 0; i < 10; i++)
            {
                g.DrawLine(gridPen, _editBorderX, i * deltaY + _editBorderY, _editBorderW, i * deltaY + _editBorderY);
                g.DrawLine(gridPen, i * deltaX + _editBorderX, _editBorderY, i * deltaX + _editBorderX, _editBorderH);
            }
            // A scale bar one column wide sits between columns 8 and 9 on row 9, with 5 px end
            // ticks, and the label under it states its length in data units.
            g.DrawLine(coordPen, deltaX * 8, 9 * deltaY, deltaX * 8, 9 * deltaY - 5);
            g.DrawLine(coordPen, deltaX * 8, 9 * deltaY, deltaX * 9, 9 * deltaY);
            g.DrawLine(coordPen, deltaX * 9, 9 * deltaY, deltaX * 9, 9 * deltaY - 5);
            //scale
            QUADATIA.Coordinate.PointD org = QUADATIA.Coordinate.ViewTransform.ScreenToData(_srcMat, 0, 0);
            // The scale label shows the data distance covered by one grid column, measured along
            // X from the origin.
            QUADATIA.Coordinate.PointD pt = QUADATIA.Coordinate.ViewTransform.ScreenToData(_srcMat, deltaX, 0);
            // Taking the length of both components keeps the label positive even when the
            // transform reverses an axis.
            double val = Math.Sqrt(Math.Pow(org.x - pt.x, 2) + Math.Pow(org.y - pt.y, 2));
            g.DrawString(val.ToString(QUADATIA.UI.Properties.Resources.MeterDig), this.Font, brush, deltaX * 8, 9 * deltaY + 2);

            gridPen.Dispose();
            coordPen.Dispose();
            brush.Dispose();
        }
        private void DrawEdge(Graphics g)
        {
            Pen gridPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            // Outlines the working area, then adds 2 px ticks every 20 px on all four sides. The
            // spacing is fixed, so the ten ticks span 0 to 180 px whatever the chart size.
            g.DrawRectangle(gridPen, _editBorderX, _editBorderY, _workSN, _workHN);
            //外周小段直线
            for (int i = 0; i < 10; i++)
            {
                g.DrawLine(gridPen, _editBorderX, i * 20 + _editBorderY, _editBorderX + 2, i * 20 + _editBorderY);
                g.DrawLine(gridPen, _editBorderW - 2, i * 20 + _editBorderY, _editBorderW, i * 20 + _editBorderY);

                g.DrawLine(gridPen, i * 20 + _editBorderX, _editBorderH, i * 20 + _editBorderX, _editBorderH - 2);
                g.DrawLine(gridPen, i * 20 + _editBorderX, _editBorderY, i * 20 + _editBorderX, _editBorderY + 2);
            }
            gridPen.Dispose();
            brush.Dispose();
        }
        //画统计图
        private void DrawCenterLine(Graphics g, double[] val)
        {
            // Ten bin counts, plus a copy that gets sorted to find the two largest counts without
            // losing each bin's position.
            int[] intervals = new int[10];
            int[] iintervals = new int[10];
            if (val.Length > 0)
            {
                // Sorting is required because the binning loop walks the values once in ascending
                // order and only ever moves on to later bins.
                Array.Sort(val);
            }
            else
            {
                #region 如果没有计算结果
                SolidBrush InfoBrush = new SolidBrush(Color.Black);
                SizeF sizel2 = g.MeasureString(QUADATIA.UI.Properties.Resources.NoData, this.Font);
                // The message is centred in a fixed 200 by 200 area, not in the current bitmap.
                g.DrawString(QUADATIA.UI.Properties.Resources.NoData, this.Font, InfoBrush, (200 - sizel2.Width) / 2, (200 - sizel2.Height) / 2);
                InfoBrush.Dispose();
                return;
                #endregion
            }

            // The value range is divided by 9, and bin i takes values up to min + (i+1)*pace. For
            // values 0, 4.5 and 9, pace is 1: 0 lands in bin 0, 4.5 in bin 4 once the bound has
            // advanced to 5, and 9 in bin 8 at bound 9. When all values are equal, pace is 0 and
            // every value falls into bin 0.
            double pace = (val[val.Length - 1] - val[0]) / 9;
            double temp = val[0] + pace;
            // With ten points or fewer no histogram is drawn, only the no-data message.
            // Points.Count equals val.Length because val was filled from Points.
            if (Points.Count > 10)
            {
                #region 统计分组的数量
                int index = 0;
                for (int i = 0; i < val.Length; i++)
                {
                    if (val[i] <= temp)
                    {
                        intervals[index]++;
                    }
                    else
                    {
                        // Raises the upper bound one pace at a time until the value fits; the bins
                        // skipped this way stay at 0.
                        while (val[i] > temp)
                        {
                            temp += pace;
                            index++;
                        }
                        intervals[index]++;
                    }
                }
                #endregion
            }
            else
            {
                #region 如果没有计算结果
                SolidBrush InfoBrush = new SolidBrush(Color.Black);
                SizeF sizel2 = g.MeasureString(QUADATIA.UI.Properties.Resources.NoData, this.Font);
                g.DrawString(QUADATIA.UI.Properties.Resources.NoData, this.Font, InfoBrush, (200 - sizel2.Width) / 2, (200 - sizel2.Height) / 2);
                InfoBrush.Dispose();
                return;
                #endregion
            }
            Array.Copy(intervals, iintervals, intervals.Length);
            Array.Sort(iintervals);
            // More than ten values were counted, so maxCount is at least 1 and the bar scaling
            // below never divides by zero.
            double maxCount = (double)iintervals[iintervals.Length - 1];
            //最大值
            int firstMaxIndex = Array.IndexOf(intervals, iintervals[iintervals.Length - 1]);
            //次大值
            int secMaxIndex = Array.IndexOf(intervals, iintervals[iintervals.Length - 2]);
            int index2 = 0;
            //一般均在最大值与次大值附近，故求4个项目的索引值
            int[] elemts = new int[4];
            // Because val is sorted and the bins are contiguous, the sum of the earlier counts is
            // the index where a bin starts. elemts[0..1] become the second and the last index
            // inside the busiest bin, and elemts[2..3] do the same for the runner-up. With counts
            // 2, 5, … and bin 1 busiest, elemts[0] is 3 and elemts[1] is 6.
            for (; index2 < firstMaxIndex; index2++)
            {
                elemts[0] += intervals[index2];
            }
            elemts[1] = intervals[firstMaxIndex] + elemts[0] - 1;
            elemts[0] += 1;
            index2 = 0;
            for (; index2 < secMaxIndex; index2++)
            {
                elemts[2] += intervals[index2];
            }
            elemts[3] = intervals[secMaxIndex] + elemts[2] - 1;
            // Min stops the start index from passing the end index when the runner-up bin holds
            // one value.
            elemts[2] = Math.Min(elemts[2] + 1, elemts[3]);
            //平均值
            double average = (pace == 0) ? 0 : (val[elemts[0]] + val[elemts[1]] + val[elemts[2]] + val[elemts[3]]) / 4;//约等于
            //画柱状统计图
            SolidBrush pillarBrush = new SolidBrush(_pillarColor);
            SolidBrush averageBrush = new SolidBrush(_averageColor);
            Pen edgePen = new Pen(Color.Black);

            // Each bar is one tenth of the chart wide and scaled so the busiest bin reaches 80% of
            // the height. A count of 3 out of a maximum of 6 on a 203 px chart gives an 81 px bar
            // standing on the bottom edge.
            int deltaX = _chart.Width / 10;
            for (int i = 0; i < intervals.Length; i++)
            {
                // Empty bins draw no bar but still get their count label below.
                if (intervals[i] != 0)
                {
                    Rectangle rect = new Rectangle(i * deltaX, _chart.Height - (int)(intervals[i] / maxCount * _chart.Height * 0.8), deltaX, (int)(intervals[i] / maxCount * _chart.Height * 0.8));
                    g.FillRectangle(pillarBrush, rect);
                    g.DrawRectangle(edgePen, rect);
                }
            }
            //项目统计数
            SolidBrush itemCountBrush = new SolidBrush(_itemCountColor);
            for (int i = 0; i < intervals.Length; i++)
            {
                // Every count, zeros included, is printed 15 px above its bar's top, which for an
                // empty bin is 15 px above the bottom edge.
                g.DrawString(intervals[i].ToString(), this.Font, itemCountBrush, i * deltaX, _chart.Height - (int)(intervals[i] / maxCount * _chart.Height * 0.8) - 15);
            }
            // The average goes in the top-left corner, using the format string from the resources.
            g.DrawString(average.ToString(QUADATIA.UI.Properties.Resources.mDiz), this.Font, averageBrush, 3, 5);

            averageBrush.Dispose();
            pillarBrush.Dispose();
            edgePen.Dispose();
            itemCountBrush.Dispose();
        }
        /// <summary>
        /// 更改大小引发事件。
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Invalidating makes OnPaintBackground run again, and it recreates both buffers at the
            // new size.
            this.Invalidate();
        }
        /// <summary>
        /// 鼠标按下引发事件。
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_view == ChartType.Plane)
            {
                // Both points reset to the press position, so the first move pans only by its
                // distance from here.
                _curPt.X = _startPt.X = e.X;
                _curPt.Y = _startPt.Y = e.Y;
            }
            base.OnMouseDown(e);
        }
        /// <summary>
        /// 鼠标移动引发事件。
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_view == ChartType.Plane && e.Button == MouseButtons.Left)
            {
                // Pans by the offset since the last handled event and then moves _curPt, so
                // successive moves add up to the whole drag without counting any distance twice.
                QUADATIA.Coordinate.ViewTransform.Pan(ref _srcMat, ref _dataMat, e.X - _curPt.X, e.Y - _curPt.Y, _editBorder);
                _curPt.X = e.X;
                _curPt.Y = e.Y;
                Invalidate();
            }
        }
        /// <summary>
        /// 鼠标弹起引发事件。
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_view == ChartType.Plane)
            {
                // A release that shares its X or its Y with the press point counts as a click and
                // shows the data coordinates under the cursor. Any other release finishes the drag
                // by panning the distance left since the last move, which is zero when that move
                // was already handled.
                if (e.X == _startPt.X || e.Y == _startPt.Y)
                {
                    QUADATIA.Coordinate.PointD c = QUADATIA.Coordinate.ViewTransform.ScreenToData(_srcMat, e.X, e.Y);
                    MessageBox.Show(c.x.ToString(QUADATIA.UI.Properties.Resources.XSijx) + "   " + c.y.ToString(QUADATIA.UI.Properties.Resources.YCpUm));
                }
                else
                {
                    QUADATIA.Coordinate.ViewTransform.Pan(ref _srcMat, ref _dataMat, e.X - _curPt.X, e.Y - _curPt.Y, _editBorder);
                    Invalidate();
                }
            }
            base.OnMouseUp(e);
        }

        private void _return_Click(object sender, EventArgs e)
        {
            // Called from button3; Zoom applies a factor of 0.5 over the edit area and updates
            // both matrices.
            QUADATIA.Coordinate.ViewTransform.Zoom(ref _srcMat, ref _dataMat, 0.5, _editBorder);
            this.Invalidate();
        }


        private void _next_Click(object sender, EventArgs e)
        {
            // Called from button1; the same zoom with a factor of 2.
            QUADATIA.Coordinate.ViewTransform.Zoom(ref _srcMat, ref _dataMat, 2, _editBorder);
            this.Invalidate();
        }
        /// <summary>
        /// 添加计算结果
        /// </summary>
        public void SetPoints(RCPoint[] pts)
        {
            // Appends to the existing points without clearing them or repainting. Call GetScale
            // afterwards so the plan view covers the new bounds.
            Points.AddRange(pts);
        }
        /// <summary>
        /// 添加计算结果
        /// </summary>
        public void SetPoints(List<RCPoint> pts)
        {
            // Same as the array overload: it appends, and nothing is cleared or redrawn.
            Points.AddRange(pts);
        }
        /// <summary>
        /// 增加计算结果
        /// </summary>
        public void AddPoint(RCPoint pt)
        {
            // Adds a single point without repainting or rescaling.
            Points.Add(pt);
        }
        /// <summary>
        /// 计算比例因子
        /// </summary>
        public void GetScale()
        {
            // Fits the points' bounding box into the fixed _dataBorder area, which replaces any
            // pan or zoom done so far.
            _dataMat = new QUADATIA.Coordinate.ViewTransform.Bound(Points.Xmin, Points.Ymin, Points.Xmax, Points.Ymax);
            _srcMat = QUADATIA.Coordinate.ViewTransform.CreateMatrix(_dataMat, _dataBorder);
            Invalidate();
        }

        //返回
        private void _return_Click_1(object sender, EventArgs e)
        {
            // Steps back through the four views, wrapping from Histogram_X (0) to Plane (3); the
            // setter updates the caption and buttons.
            int index = (int)Appearance - 1;
            if (index < 0)
                Appearance = ChartType.Plane;
            else
                this.Appearance = (ChartType)index;
            this.Invalidate();
        }
        //下一步
        private void _next_Click_1(object sender, EventArgs e)
        {
            // Steps forward, wrapping from Plane (3) back to Histogram_X (0).
            int index = (int)Appearance + 1;
            if (index > 3)
                Appearance = ChartType.Histogram_X;
            else
                Appearance = (ChartType)index;
            this.Invalidate();
        }
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls go through
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Visual Studio 设计器生成的代码
        /// <summary>
        /// 初始化。
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this._next = new System.Windows.Forms.Button();
            this._return = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font(QUADATIA.UI.Properties.Resources.Malgun_Gothic, 14F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(27, 206);
            this.label3.Name = QUADATIA.UI.Properties.Resources.label3;
            this.label3.Size = new System.Drawing.Size(152, 25);
            this.label3.Text = QUADATIA.UI.Properties.Resources.Histogram_X;
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _next
            // 
            this._next.BackColor = System.Drawing.Color.Silver;
            this._next.Font = new System.Drawing.Font(QUADATIA.UI.Properties.Resources.Malgun_Gothic, 12F, System.Drawing.FontStyle.Regular);
            this._next.Location = new System.Drawing.Point(178, 206);
            this._next.Name = QUADATIA.UI.Properties.Resources._next;
            this._next.Size = new System.Drawing.Size(25, 25);
            this._next.TabIndex = 5;
            this._next.Text = QUADATIA.UI.Properties.Resources.Right;
            this._next.Click += new System.EventHandler(this._next_Click_1);
            // 
            // _return
            // 
            this._return.BackColor = System.Drawing.Color.Silver;
            this._return.Font = new System.Drawing.Font(QUADATIA.UI.Properties.Resources.Malgun_Gothic, 12F, System.Drawing.FontStyle.Regular);
            this._return.Location = new System.Drawing.Point(3, 206);
            this._return.Name = QUADATIA.UI.Properties.Resources._return;
            this._return.Size = new System.Drawing.Size(25, 25);
            this._return.TabIndex = 5;
            this._return.Text = QUADATIA.UI.Properties.Resources.Left;
            this._return.Click += new System.EventHandler(this._return_Click_1);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Silver;
            this.button3.Font = new System.Drawing.Font(QUADATIA.UI.Properties.Resources.Malgun_Gothic, 12F, System.Drawing.FontStyle.Regular);
            this.button3.Location = new System.Drawing.Point(178, 3);
            this.button3.Name = QUADATIA.UI.Properties.Resources.button3;
            this.button3.Size = new System.Drawing.Size(25, 25);
            this.button3.TabIndex = 5;
            this.button3.Text = QUADATIA.UI.Properties.Resources.QuaternaryCUp;
            this.button3.Click += new System.EventHandler(this._return_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Silver;
            this.button1.Font = new System.Drawing.Font(QUADATIA.UI.Properties.Resources.Malgun_Gothic, 12F, System.Drawing.FontStyle.Regular);
            this.button1.Location = new System.Drawing.Point(178, 34);
            this.button1.Name = QUADATIA.UI.Properties.Resources.button1;
            this.button1.Size = new System.Drawing.Size(25, 25);
            this.button1.TabIndex = 5;
            this.button1.Text = QUADATIA.UI.Properties.Resources.Quaternaryp;
            this.button1.Click += new System.EventHandler(this._next_Click);
            // 
            // ctlRmsChart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this._return);
            this.Controls.Add(this._next);
            this.Controls.Add(this.label3);
            this.Name = QUADATIA.UI.Properties.Resources.ctlRmsChart;
            this.Size = new System.Drawing.Size(206, 234);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Child controls: label3 names the current view, _return and _next cycle the views, and
        /// button3 and button1 zoom the plan view.
        /// </summary>
        private Label label3;
        private Button _next;
        private Button _return;
        private Button button3;
        private Button button1;
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
