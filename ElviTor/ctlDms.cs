using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 角度换算：十进制度与度分秒互换，同时给出弧度和 ddd.mmss 形式。
    /// </summary>
    public class ctlDms : UserControlEx
    {
        private Label lblDegree;
        private TextBox txtDegree;
        private Label lblD;
        private Label lblM;
        private Label lblS;
        private TextBox txtD;
        private TextBox txtM;
        private TextBox txtS;
        private QUADATIAButton btnToDms;
        private QUADATIAButton btnToDegree;
        private TextBox txtResult;

        public ctlDms()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDegree = new Label();
            this.txtDegree = new TextBox();
            this.lblD = new Label();
            this.lblM = new Label();
            this.lblS = new Label();
            this.txtD = new TextBox();
            this.txtM = new TextBox();
            this.txtS = new TextBox();
            this.btnToDms = new QUADATIAButton();
            this.btnToDegree = new QUADATIAButton();
            this.txtResult = new TextBox();
            this.SuspendLayout();
            this.lblDegree.Text = "十进制度";
            this.lblDegree.Location = new Point(4, 8);
            this.lblDegree.Size = new Size(64, 18);
            this.txtDegree.Location = new Point(70, 6);
            this.txtDegree.Size = new Size(160, 21);
            this.txtDegree.Text = "0";
            this.lblD.Text = "度";
            this.lblD.Location = new Point(54, 40);
            this.lblD.Size = new Size(20, 18);
            this.lblM.Text = "分";
            this.lblM.Location = new Point(130, 40);
            this.lblM.Size = new Size(20, 18);
            this.lblS.Text = "秒";
            this.lblS.Location = new Point(214, 40);
            this.lblS.Size = new Size(20, 18);
            this.txtD.Location = new Point(4, 38);
            this.txtD.Size = new Size(48, 21);
            this.txtD.Text = "0";
            this.txtM.Location = new Point(78, 38);
            this.txtM.Size = new Size(48, 21);
            this.txtM.Text = "0";
            this.txtS.Location = new Point(152, 38);
            this.txtS.Size = new Size(60, 21);
            this.txtS.Text = "0";
            this.btnToDms.Text = "度→度分秒";
            this.btnToDms.Location = new Point(4, 70);
            this.btnToDms.Size = new Size(110, 24);
            this.btnToDms.Click += new EventHandler(this.btnToDms_Click);
            this.btnToDegree.Text = "度分秒→度";
            this.btnToDegree.Location = new Point(120, 70);
            this.btnToDegree.Size = new Size(110, 24);
            this.btnToDegree.Click += new EventHandler(this.btnToDegree_Click);
            this.txtResult.Location = new Point(4, 102);
            this.txtResult.Size = new Size(226, 80);
            this.txtResult.Multiline = true;
            this.txtResult.ReadOnly = true;
            this.Controls.Add(this.lblDegree);
            this.Controls.Add(this.txtDegree);
            this.Controls.Add(this.lblD);
            this.Controls.Add(this.lblM);
            this.Controls.Add(this.lblS);
            this.Controls.Add(this.txtD);
            this.Controls.Add(this.txtM);
            this.Controls.Add(this.txtS);
            this.Controls.Add(this.btnToDms);
            this.Controls.Add(this.btnToDegree);
            this.Controls.Add(this.txtResult);
            this.Name = "ctlDms";
            this.Size = new Size(240, 190);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 十进制度拆成度、分、秒。负角度时只有度（或第一个非零项）带负号。
        /// 例：-30.5125 度为 -30 度 30 分 45 秒。
        /// </summary>
        public static void DegreeToDms(double degree, out int d, out int m, out double s, out bool negative)
        {
            negative = degree < 0;
            QUADATIA.Data.Dms.Split(Math.Abs(degree), 5, out d, out m, out s);
        }

        /// <summary>
        /// 度、分、秒合成十进制度；任一项为负即整个角度为负。
        /// </summary>
        public static double DmsToDegree(double d, double m, double s)
        {
            bool negative = d < 0 || m < 0 || s < 0;
            double a = Math.Abs(d) + Math.Abs(m) / 60.0 + Math.Abs(s) / 3600.0;
            return negative ? -a : a;
        }

        private static bool TryRead(TextBox box, out double value)
        {
            string text = box.Text.Trim();
            if (text.Length == 0)
            {
                value = 0;
                return true;
            }
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        private void btnToDms_Click(object sender, EventArgs e)
        {
            double degree;
            if (!TryRead(this.txtDegree, out degree))
            {
                MessageBox.Show("请输入正确的角度");
                return;
            }
            int d, m;
            double s;
            bool negative;
            DegreeToDms(degree, out d, out m, out s, out negative);
            this.txtD.Text = (negative ? "-" : "") + d.ToString(CultureInfo.InvariantCulture);
            this.txtM.Text = m.ToString(CultureInfo.InvariantCulture);
            this.txtS.Text = s.ToString("0.#####", CultureInfo.InvariantCulture);
            ShowResult(degree);
        }

        private void btnToDegree_Click(object sender, EventArgs e)
        {
            double d, m, s;
            if (!TryRead(this.txtD, out d) || !TryRead(this.txtM, out m) || !TryRead(this.txtS, out s))
            {
                MessageBox.Show("请输入正确的度分秒");
                return;
            }
            if (Math.Abs(m) >= 60 || Math.Abs(s) >= 60)
            {
                MessageBox.Show("分和秒应小于 60");
                return;
            }
            double degree = DmsToDegree(d, m, s);
            this.txtDegree.Text = degree.ToString("0.##########", CultureInfo.InvariantCulture);
            ShowResult(degree);
        }

        private void ShowResult(double degree)
        {
            int d, m;
            double s;
            bool negative;
            DegreeToDms(degree, out d, out m, out s, out negative);
            string sign = negative ? "-" : "";
            // ddd.mmss：度为整数部分，分和秒依次占两位小数。
            double packed = d + m / 100.0 + s / 10000.0;
            this.txtResult.Text =
                "十进制度: " + degree.ToString("0.##########", CultureInfo.InvariantCulture) + "\r\n" +
                "度分秒: " + sign + d + "°" + m.ToString("00") + "′" + s.ToString("00.#####", CultureInfo.InvariantCulture) + "″\r\n" +
                "ddd.mmss: " + sign + packed.ToString("0.#########", CultureInfo.InvariantCulture) + "\r\n" +
                "弧度: " + (degree * Math.PI / 180.0).ToString("0.##########", CultureInfo.InvariantCulture);
        }
    }
}
