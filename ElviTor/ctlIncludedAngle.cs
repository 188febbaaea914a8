using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 夹角计算：三个点 P1、P2（顶点）、P3，求 P2→P1 与 P2→P3 两个方位角及其间的夹角。
    /// 平面坐标 x 向北、y 向东，方位角自北顺时针。
    /// </summary>
    public class ctlIncludedAngle : UserControlEx
    {
        private const int PointCount = 3;
        private readonly string[] captions = new string[] { "起点 P1", "顶点 P2", "终点 P3" };
        private Label[] lblPoint = new Label[PointCount];
        private TextBox[] txtX = new TextBox[PointCount];
        private TextBox[] txtY = new TextBox[PointCount];
        private QUADATIAButton[] btnList = new QUADATIAButton[PointCount];
        private QUADATIAButton[] btnGraph = new QUADATIAButton[PointCount];
        private QUADATIAButton[] btnGps = new QUADATIAButton[PointCount];
        private QUADATIAButton btnCalc;
        private TextBox txtResult;

        public ctlIncludedAngle()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < PointCount; i++)
            {
                int top = 4 + i * 52;
                lblPoint[i] = new Label();
                lblPoint[i].Text = captions[i];
                lblPoint[i].Location = new Point(4, top + 2);
                lblPoint[i].Size = new Size(70, 18);
                btnList[i] = NewButton("列表", new Point(80, top), i);
                btnList[i].Click += new EventHandler(this.btnList_Click);
                btnGraph[i] = NewButton("图形", new Point(132, top), i);
                btnGraph[i].Click += new EventHandler(this.btnGraph_Click);
                btnGps[i] = NewButton("GPS", new Point(184, top), i);
                btnGps[i].Click += new EventHandler(this.btnGps_Click);
                Label lx = new Label();
                lx.Text = "X";
                lx.Location = new Point(4, top + 26);
                lx.Size = new Size(14, 18);
                txtX[i] = new TextBox();
                txtX[i].Location = new Point(20, top + 24);
                txtX[i].Size = new Size(96, 21);
                Label ly = new Label();
                ly.Text = "Y";
                ly.Location = new Point(120, top + 26);
                ly.Size = new Size(14, 18);
                txtY[i] = new TextBox();
                txtY[i].Location = new Point(136, top + 24);
                txtY[i].Size = new Size(96, 21);
                this.Controls.Add(lblPoint[i]);
                this.Controls.Add(btnList[i]);
                this.Controls.Add(btnGraph[i]);
                this.Controls.Add(btnGps[i]);
                this.Controls.Add(lx);
                this.Controls.Add(txtX[i]);
                this.Controls.Add(ly);
                this.Controls.Add(txtY[i]);
            }
            this.btnCalc = new QUADATIAButton();
            this.btnCalc.Text = "计算";
            this.btnCalc.Location = new Point(4, 162);
            this.btnCalc.Size = new Size(228, 24);
            this.btnCalc.Click += new EventHandler(this.btnCalc_Click);
            this.txtResult = new TextBox();
            this.txtResult.Location = new Point(4, 192);
            this.txtResult.Size = new Size(228, 72);
            this.txtResult.Multiline = true;
            this.txtResult.ReadOnly = true;
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.txtResult);
            this.Name = "ctlIncludedAngle";
            this.Size = new Size(240, 270);
            this.ResumeLayout(false);
        }

        private static QUADATIAButton NewButton(string text, Point location, int index)
        {
            QUADATIAButton b = new QUADATIAButton();
            b.Text = text;
            b.Location = location;
            b.Size = new Size(48, 20);
            b.Tag = index;
            return b;
        }

        private void SetPoint(int index, XYH xyh)
        {
            txtX[index].Text = xyh.x.ToString("0.0000", CultureInfo.InvariantCulture);
            txtY[index].Text = xyh.y.ToString("0.0000", CultureInfo.InvariantCulture);
        }

        private delegate bool PointPicker(Control boss, out string name, out XYH xyh);

        /// <summary>用 picker 取点填入发出事件的按钮（Tag 为点的序号）所在的一行。</summary>
        private void PickInto(object sender, PointPicker picker)
        {
            int index = (int)((Control)sender).Tag;
            string name;
            XYH xyh;
            if (picker(this, out name, out xyh))
            {
                lblPoint[index].Text = captions[index] + " " + name;
                SetPoint(index, xyh);
            }
        }

        private void btnList_Click(object sender, EventArgs e)
        {
            PickInto(sender, CogoPointSource.FromList);
        }

        private void btnGraph_Click(object sender, EventArgs e)
        {
            PickInto(sender, CogoPointSource.FromGraph);
        }

        private void btnGps_Click(object sender, EventArgs e)
        {
            int index = (int)((Control)sender).Tag;
            XYH xyh;
            if (CogoPointSource.FromGps(out xyh))
            {
                lblPoint[index].Text = captions[index];
                SetPoint(index, xyh);
            }
            else
            {
                MessageBox.Show("接收机未连接");
            }
        }

        /// <summary>
        /// 由 (x1,y1) 指向 (x2,y2) 的方位角（弧度，0 到 2π，自北顺时针）。
        /// </summary>
        public static double Azimuth(double x1, double y1, double x2, double y2)
        {
            double a = Math.Atan2(y2 - y1, x2 - x1);
            if (a < 0)
            {
                a += 2 * Math.PI;
            }
            return a;
        }

        /// <summary>
        /// 以 P2 为顶点，自 P2→P1 顺时针转到 P2→P3 的角（弧度，0 到 2π）。
        /// </summary>
        public static double IncludedAngle(XYH p1, XYH p2, XYH p3)
        {
            double a = Azimuth(p2.x, p2.y, p3.x, p3.y) - Azimuth(p2.x, p2.y, p1.x, p1.y);
            if (a < 0)
            {
                a += 2 * Math.PI;
            }
            return a;
        }

        private static string ToDms(double radian)
        {
            double degree = radian * 180.0 / Math.PI;
            int d, m;
            double s;
            bool negative;
            ctlDms.DegreeToDms(degree, out d, out m, out s, out negative);
            return (negative ? "-" : "") + d + "°" + m.ToString("00") + "′" + s.ToString("00.00", CultureInfo.InvariantCulture) + "″";
        }

        private bool ReadPoint(int index, out XYH xyh)
        {
            xyh = new XYH();
            return double.TryParse(txtX[index].Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out xyh.x)
                && double.TryParse(txtY[index].Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out xyh.y);
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            XYH[] p = new XYH[PointCount];
            for (int i = 0; i < PointCount; i++)
            {
                if (!ReadPoint(i, out p[i]))
                {
                    MessageBox.Show("请输入" + captions[i] + "的坐标");
                    return;
                }
            }
            if ((p[0].x == p[1].x && p[0].y == p[1].y) || (p[2].x == p[1].x && p[2].y == p[1].y))
            {
                MessageBox.Show("起点或终点与顶点重合");
                return;
            }
            double az1 = Azimuth(p[1].x, p[1].y, p[0].x, p[0].y);
            double az3 = Azimuth(p[1].x, p[1].y, p[2].x, p[2].y);
            double angle = IncludedAngle(p[0], p[1], p[2]);
            double inner = angle > Math.PI ? 2 * Math.PI - angle : angle;
            txtResult.Text =
                "方位角 P2→P1: " + ToDms(az1) + "\r\n" +
                "方位角 P2→P3: " + ToDms(az3) + "\r\n" +
                "右角(顺时针): " + ToDms(angle) + "\r\n" +
                "夹角: " + ToDms(inner);
        }
    }
}
