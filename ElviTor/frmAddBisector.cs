using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CoordinateGeometry;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 加角平分线：SelectedPoints 为依次选的三个点 P1、P2（转角点）、P3，
    /// 在 P2 处作∠P1P2P3 的平分线（P1、P3 共线时作 P2P1 的垂线），
    /// 按输入的长度和终点名生成一条线路（起点 P2），加入线路库并追加写入线路文件。
    /// </summary>
    public class frmAddBisector : FormEx
    {
        private PowerXYZ[] selectedPoints;
        private Label lblInfo;
        private Label lblLength;
        private TextBox txtLength;
        private Label lblEndName;
        private TextBox txtEndName;
        private CheckBox chkBothSides;
        private QUADATIAButton btnOK;
        private QUADATIAButton btnCancel;

        public frmAddBisector()
        {
            InitializeComponent();
        }

        /// <summary>选中的三个点，第二个点为转角点。</summary>
        public PowerXYZ[] SelectedPoints
        {
            get { return selectedPoints; }
            set { selectedPoints = value; }
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblLength = new Label();
            this.txtLength = new TextBox();
            this.lblEndName = new Label();
            this.txtEndName = new TextBox();
            this.chkBothSides = new CheckBox();
            this.btnOK = new QUADATIAButton();
            this.btnCancel = new QUADATIAButton();
            this.SuspendLayout();
            this.lblInfo.Location = new Point(4, 4);
            this.lblInfo.Size = new Size(228, 72);
            this.lblLength.Text = "长度(m)";
            this.lblLength.Location = new Point(4, 84);
            this.lblLength.Size = new Size(60, 18);
            this.txtLength.Location = new Point(70, 82);
            this.txtLength.Size = new Size(160, 21);
            this.txtLength.Text = "50";
            this.lblEndName.Text = "终点名";
            this.lblEndName.Location = new Point(4, 112);
            this.lblEndName.Size = new Size(60, 18);
            this.txtEndName.Location = new Point(70, 110);
            this.txtEndName.Size = new Size(160, 21);
            this.chkBothSides.Text = "两侧都加";
            this.chkBothSides.Location = new Point(4, 138);
            this.chkBothSides.Size = new Size(200, 20);
            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(60, 166);
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(150, 166);
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Text = "加角平分线";
            this.ClientSize = new Size(234, 196);
            this.Name = "frmAddBisector";
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.txtLength);
            this.Controls.Add(this.lblEndName);
            this.Controls.Add(this.txtEndName);
            this.Controls.Add(this.chkBothSides);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.ResumeLayout(false);
        }

        protected override void Initialize()
        {
            base.Initialize();
            if (selectedPoints == null || selectedPoints.Length < 3)
            {
                this.lblInfo.Text = "需要三个点";
                this.btnOK.Enabled = false;
                return;
            }
            this.btnOK.Enabled = true;
            this.txtEndName.Text = selectedPoints[1].Name + "_J";
            double angle = Angle(selectedPoints[0], selectedPoints[1], selectedPoints[2]) * 180.0 / Math.PI;
            this.lblInfo.Text = "P1: " + selectedPoints[0].Name + "\r\n转角点: " + selectedPoints[1].Name +
                "\r\nP3: " + selectedPoints[2].Name + "\r\n夹角: " + angle.ToString("0.0000") + "°";
        }

        /// <summary>∠ABC（弧度，0 到 π）。</summary>
        public static double Angle(PowerXYZ a, PowerXYZ b, PowerXYZ c)
        {
            double a1 = Math.Atan2(a.Y - b.Y, a.X - b.X);
            double a2 = Math.Atan2(c.Y - b.Y, c.X - b.X);
            double d = Math.Abs(a1 - a2);
            if (d > Math.PI)
            {
                d = 2 * Math.PI - d;
            }
            return d;
        }

        /// <summary>
        /// 转角点 b 处∠abc 平分线方向的单位向量 (dx, dy)；a、c 与 b 共线反向时取 ba 的垂直方向。
        /// a 或 c 与 b 重合时返回 false。
        /// </summary>
        public static bool BisectorDirection(PowerXYZ a, PowerXYZ b, PowerXYZ c, out double dx, out double dy)
        {
            dx = dy = 0;
            double l1 = Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
            double l2 = Math.Sqrt((c.X - b.X) * (c.X - b.X) + (c.Y - b.Y) * (c.Y - b.Y));
            if (l1 < 1e-9 || l2 < 1e-9)
            {
                return false;
            }
            double ux = (a.X - b.X) / l1 + (c.X - b.X) / l2;
            double uy = (a.Y - b.Y) / l1 + (c.Y - b.Y) / l2;
            double l = Math.Sqrt(ux * ux + uy * uy);
            if (l < 1e-9)
            {
                // 三点共线且 a、c 在 b 两侧：平分线垂直于线路。
                ux = -(a.Y - b.Y) / l1;
                uy = (a.X - b.X) / l1;
                l = 1.0;
            }
            dx = ux / l;
            dy = uy / l;
            return true;
        }

        private PowerLine MakeLine(PowerXYZ b, string endName, double x, double y)
        {
            PowerLine line = new PowerLine();
            line.QDName = b.Name;
            line.QDx = b.X;
            line.QDy = b.Y;
            line.QDh = b.Z;
            line.ZDName = endName;
            line.ZDx = x;
            line.ZDy = y;
            line.ZDh = b.Z;
            return line;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double length;
            if (!double.TryParse(txtLength.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out length) || length <= 0)
            {
                MessageBox.Show("请输入大于 0 的长度");
                return;
            }
            string endName = txtEndName.Text.Trim();
            if (endName.Length == 0)
            {
                MessageBox.Show("请输入终点名");
                return;
            }
            PowerXYZ a = selectedPoints[0], b = selectedPoints[1], c = selectedPoints[2];
            double dx, dy;
            if (!BisectorDirection(a, b, c, out dx, out dy))
            {
                MessageBox.Show("起点或终点与转角点重合");
                return;
            }
            PowerLine line = MakeLine(b, endName, b.X + dx * length, b.Y + dy * length);
            Document.ProjectData.ListLines.Add(line);
            Document.ProjectData.ListLines.AppendFile(line);
            if (chkBothSides.Checked)
            {
                PowerLine other = MakeLine(b, endName + "'", b.X - dx * length, b.Y - dy * length);
                Document.ProjectData.ListLines.Add(other);
                Document.ProjectData.ListLines.AppendFile(other);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnCancel, Keys.Escape, new EventHandler(this.btnCancel_Click));
            base.AddKey(this.btnOK, Keys.Return, new EventHandler(this.btnOK_Click));
        }
    }
}
