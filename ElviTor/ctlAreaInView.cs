using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 图上面积：依次加入多边形的顶点（点库列表、图形选点或接收机当前位置），
    /// 在视图中画出多边形，并计算面积（平方米、亩、公顷）和周长。两点间的距离与方位用 frmDeltadistance 计算。
    /// </summary>
    public class ctlAreaInView : UserControlEx
    {
        /// <summary>一亩合 10000/15 平方米。</summary>
        private const double SquareMetersPerMu = 10000.0 / 15.0;

        private readonly List<string> names = new List<string>();
        private readonly List<XYH> vertices = new List<XYH>();

        private Panel pnlView;
        private ListBox lstVertices;
        private QUADATIAButton btnList;
        private QUADATIAButton btnGraph;
        private QUADATIAButton btnGps;
        private QUADATIAButton btnRemove;
        private QUADATIAButton btnClear;
        private QUADATIAButton btnDistance;
        private Label lblResult;

        public ctlAreaInView()
        {
            InitializeComponent();
            ShowResult();
        }

        private void InitializeComponent()
        {
            this.pnlView = new Panel();
            this.lstVertices = new ListBox();
            this.btnList = NewButton("列表", new Point(4, 4));
            this.btnGraph = NewButton("图形", new Point(62, 4));
            this.btnGps = NewButton("GPS", new Point(120, 4));
            this.btnRemove = NewButton("删除", new Point(178, 4));
            this.btnClear = NewButton("清空", new Point(4, 28));
            this.btnDistance = NewButton("两点距离", new Point(62, 28));
            this.btnDistance.Size = new Size(112, 20);
            this.lblResult = new Label();
            this.SuspendLayout();
            this.btnList.Click += new EventHandler(this.btnList_Click);
            this.btnGraph.Click += new EventHandler(this.btnGraph_Click);
            this.btnGps.Click += new EventHandler(this.btnGps_Click);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnDistance.Click += new EventHandler(this.btnDistance_Click);
            this.lstVertices.Location = new Point(4, 52);
            this.lstVertices.Size = new Size(228, 56);
            this.lstVertices.IntegralHeight = false;
            this.pnlView.Location = new Point(4, 112);
            this.pnlView.Size = new Size(228, 110);
            this.pnlView.BackColor = Color.White;
            this.pnlView.BorderStyle = BorderStyle.FixedSingle;
            this.pnlView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlView.Paint += new PaintEventHandler(this.pnlView_Paint);
            this.pnlView.Resize += delegate { this.pnlView.Invalidate(); };
            this.lblResult.Location = new Point(4, 226);
            this.lblResult.Size = new Size(228, 64);
            this.lblResult.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.btnList);
            this.Controls.Add(this.btnGraph);
            this.Controls.Add(this.btnGps);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDistance);
            this.Controls.Add(this.lstVertices);
            this.Controls.Add(this.pnlView);
            this.Controls.Add(this.lblResult);
            this.Name = "ctlAreaInView";
            this.Size = new Size(240, 296);
            this.ResumeLayout(false);
        }

        private static QUADATIAButton NewButton(string text, Point location)
        {
            QUADATIAButton b = new QUADATIAButton();
            b.Text = text;
            b.Location = location;
            b.Size = new Size(54, 20);
            return b;
        }

        /// <summary>
        /// 多边形面积（鞋带公式，顶点按顺序首尾相连），取绝对值，与顶点走向无关。
        /// 少于三个顶点时为 0。
        /// </summary>
        public static double Area(IList<XYH> pts)
        {
            if (pts == null || pts.Count < 3)
            {
                return 0;
            }
            double sum = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                XYH a = pts[i];
                XYH b = pts[(i + 1) % pts.Count];
                sum += a.x * b.y - b.x * a.y;
            }
            return Math.Abs(sum) / 2.0;
        }

        /// <summary>闭合多边形的周长（平面距离）；两个顶点时为往返长度。</summary>
        public static double Perimeter(IList<XYH> pts)
        {
            if (pts == null || pts.Count < 2)
            {
                return 0;
            }
            double sum = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                XYH a = pts[i];
                XYH b = pts[(i + 1) % pts.Count];
                sum += Math.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y));
            }
            return sum;
        }

        private void AddVertex(string name, XYH xyh)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = "P" + (vertices.Count + 1).ToString();
            }
            names.Add(name);
            vertices.Add(xyh);
            lstVertices.Items.Add(name + "  " + xyh.x.ToString("0.000", CultureInfo.InvariantCulture) + ", " + xyh.y.ToString("0.000", CultureInfo.InvariantCulture));
            lstVertices.SelectedIndex = lstVertices.Items.Count - 1;
            ShowResult();
        }

        private void btnList_Click(object sender, EventArgs e)
        {
            string name;
            XYH xyh;
            if (CogoPointSource.FromList(this, out name, out xyh))
            {
                AddVertex(name, xyh);
            }
        }

        private void btnGraph_Click(object sender, EventArgs e)
        {
            string name;
            XYH xyh;
            if (CogoPointSource.FromGraph(this, out name, out xyh))
            {
                AddVertex(name, xyh);
            }
        }

        private void btnGps_Click(object sender, EventArgs e)
        {
            XYH xyh;
            if (CogoPointSource.FromGps(out xyh))
            {
                AddVertex(null, xyh);
            }
            else
            {
                MessageBox.Show("接收机未连接");
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int index = lstVertices.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            names.RemoveAt(index);
            vertices.RemoveAt(index);
            lstVertices.Items.RemoveAt(index);
            if (lstVertices.Items.Count > 0)
            {
                lstVertices.SelectedIndex = Math.Min(index, lstVertices.Items.Count - 1);
            }
            ShowResult();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            names.Clear();
            vertices.Clear();
            lstVertices.Items.Clear();
            ShowResult();
        }

        private void btnDistance_Click(object sender, EventArgs e)
        {
            frmDeltadistance.Instance.ShowDialog(this);
        }

        private void ShowResult()
        {
            double area = Area(vertices);
            lblResult.Text = "顶点数: " + vertices.Count + "\r\n" +
                "面积: " + area.ToString("0.000") + " m²\r\n" +
                "     = " + (area / SquareMetersPerMu).ToString("0.0000") + " 亩 = " + (area / 10000.0).ToString("0.0000") + " 公顷\r\n" +
                "周长: " + Perimeter(vertices).ToString("0.000") + " m";
            pnlView.Invalidate();
        }

        /// <summary>
        /// 按视图大小等比缩放画出多边形：x 向北（向上），y 向东（向右）。
        /// </summary>
        private void pnlView_Paint(object sender, PaintEventArgs e)
        {
            if (vertices.Count == 0)
            {
                return;
            }
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            foreach (XYH p in vertices)
            {
                minX = Math.Min(minX, p.x);
                maxX = Math.Max(maxX, p.x);
                minY = Math.Min(minY, p.y);
                maxY = Math.Max(maxY, p.y);
            }
            int margin = 10;
            double w = Math.Max(pnlView.ClientSize.Width - 2 * margin, 1);
            double h = Math.Max(pnlView.ClientSize.Height - 2 * margin, 1);
            double spanY = Math.Max(maxY - minY, 1e-6);
            double spanX = Math.Max(maxX - minX, 1e-6);
            double scale = Math.Min(w / spanY, h / spanX);
            PointF[] screen = new PointF[vertices.Count];
            for (int i = 0; i < vertices.Count; i++)
            {
                float sx = (float)(margin + (vertices[i].y - minY) * scale + (w - spanY * scale) / 2);
                float sy = (float)(margin + (maxX - vertices[i].x) * scale + (h - spanX * scale) / 2);
                screen[i] = new PointF(sx, sy);
            }
            Graphics g = e.Graphics;
            if (screen.Length >= 3)
            {
                using (Brush fill = new SolidBrush(Color.FromArgb(80, Color.DodgerBlue)))
                {
                    g.FillPolygon(fill, screen);
                }
            }
            using (Pen pen = new Pen(Color.Blue, 1))
            {
                if (screen.Length >= 2)
                {
                    g.DrawPolygon(pen, screen);
                }
            }
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                for (int i = 0; i < screen.Length; i++)
                {
                    g.FillRectangle(Brushes.Red, screen[i].X - 2, screen[i].Y - 2, 4, 4);
                    g.DrawString(names[i], font, Brushes.Black, screen[i].X + 3, screen[i].Y - 12);
                }
            }
        }
    }
}
