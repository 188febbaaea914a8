using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.CoordLib;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 平面参数（四参数）计算页：勾选控制点库中的点，以 WGS84 坐标（B、L）按当前投影得到的平面坐标为源、
    /// 控制点已知平面坐标 x、y 为目标，最小二乘求四参数，显示参数与最大残差，确认后写入工程的坐标转换（PaneModel = 1）。
    /// </summary>
    public class ctl_Setting_CalcPlanePara : UserControlEx
    {
        private ListView lvPoints;
        private Panel pnlButtons;
        private QUADATIAButton btnRefresh;
        private QUADATIAButton btnCalculate;
        private Label lblInfo;

        public ctl_Setting_CalcPlanePara()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lvPoints = ControlPointPage.NewPointList();
            this.pnlButtons = new Panel();
            this.btnRefresh = new QUADATIAButton();
            this.btnCalculate = new QUADATIAButton();
            this.lblInfo = new Label();
            this.SuspendLayout();
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 46;
            this.lblInfo.Location = new Point(2, 2);
            this.lblInfo.Size = new Size(236, 16);
            this.lblInfo.Text = "勾选参与计算的控制点（至少 2 个）";
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Location = new Point(2, 20);
            this.btnRefresh.Size = new Size(80, 22);
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnCalculate.Text = "计算";
            this.btnCalculate.Location = new Point(156, 20);
            this.btnCalculate.Size = new Size(80, 22);
            this.btnCalculate.Click += new EventHandler(this.btnCalculate_Click);
            this.pnlButtons.Controls.Add(this.lblInfo);
            this.pnlButtons.Controls.Add(this.btnRefresh);
            this.pnlButtons.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.lvPoints);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ctl_Setting_CalcPlanePara";
            this.Size = new Size(240, 260);
            this.ResumeLayout(false);
        }

        protected override void Initialize()
        {
            base.Initialize();
            ControlPointPage.FillPointList(this.lvPoints);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ControlPointPage.FillPointList(this.lvPoints);
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            List<ControlPoint> points = ControlPointPage.CheckedPoints(this.lvPoints);
            if (points.Count < 2)
            {
                MessageBox.Show("至少需要勾选 2 个控制点");
                return;
            }
            QUADATIACalusFour[] pairs = new QUADATIACalusFour[points.Count];
            for (int i = 0; i < points.Count; i++)
            {
                double sx, sy;
                ControlPointPage.SourcePlane(points[i], out sx, out sy);
                pairs[i].SX = sx;
                pairs[i].SY = sy;
                pairs[i].DX = points[i].Xyh.x;
                pairs[i].DY = points[i].Xyh.y;
            }
            QUADATIAFourPar fps;
            if (!Coord.GetFourPar(pairs, pairs.Length, out fps))
            {
                MessageBox.Show("四参数计算失败");
                return;
            }
            // 平面残差：源坐标经四参数转换后与已知坐标之差的平面距离。
            List<double> residuals = new List<double>();
            for (int i = 0; i < pairs.Length; i++)
            {
                double x = pairs[i].SX, y = pairs[i].SY;
                Coord.xtox(fps, ref x, ref y);
                residuals.Add(Math.Sqrt((x - pairs[i].DX) * (x - pairs[i].DX) + (y - pairs[i].DY) * (y - pairs[i].DY)));
            }
            frmCal4ResultOnly result = new frmCal4ResultOnly(fps, residuals);
            result.Boss = this;
            if (result.ShowDialog() == DialogResult.OK)
            {
                Document.ProjectData.PosConvert.PanDatumPar.FPs = fps;
                Document.ProjectData.PosConvert.PanDatumPar.PaneModel = 1;
                Document.ProjectData.PosConvert.Set(this);
            }
        }
    }

    /// <summary>
    /// 平面参数与高程拟合两个计算页共用的控制点列表。
    /// </summary>
    internal static class ControlPointPage
    {
        public static ListView NewPointList()
        {
            ListView lv = new ListView();
            lv.Dock = DockStyle.Fill;
            lv.View = View.Details;
            lv.CheckBoxes = true;
            lv.FullRowSelect = true;
            lv.GridLines = true;
            lv.Columns.Add("点名", 60);
            lv.Columns.Add("x", 90);
            lv.Columns.Add("y", 90);
            lv.Columns.Add("h", 70);
            lv.Columns.Add("B", 100);
            lv.Columns.Add("L", 100);
            lv.Columns.Add("H", 70);
            return lv;
        }

        /// <summary>列出控制点库中的点，全部勾选；Tag 为控制点本身。</summary>
        public static void FillPointList(ListView lv)
        {
            lv.BeginUpdate();
            lv.Items.Clear();
            foreach (ControlPoint pt in Document.ProjectData.ListControl)
            {
                ListViewItem item = new ListViewItem(pt.PointName);
                item.SubItems.Add(pt.Xyh.x.ToString("0.000"));
                item.SubItems.Add(pt.Xyh.y.ToString("0.000"));
                item.SubItems.Add(pt.Xyh.h.ToString("0.000"));
                item.SubItems.Add((pt.Blh.B * 180.0 / Math.PI).ToString("0.000000000"));
                item.SubItems.Add((pt.Blh.L * 180.0 / Math.PI).ToString("0.000000000"));
                item.SubItems.Add(pt.Blh.H.ToString("0.000"));
                item.Tag = pt;
                item.Checked = true;
                lv.Items.Add(item);
            }
            lv.EndUpdate();
        }

        public static List<ControlPoint> CheckedPoints(ListView lv)
        {
            List<ControlPoint> points = new List<ControlPoint>();
            foreach (ListViewItem item in lv.Items)
            {
                if (item.Checked)
                {
                    points.Add((ControlPoint)item.Tag);
                }
            }
            return points;
        }

        /// <summary>控制点 WGS84 坐标按当前投影得到的平面坐标（不含平面参数）。</summary>
        public static void SourcePlane(ControlPoint pt, out double x, out double y)
        {
            x = 0;
            y = 0;
            double h = pt.Blh.H;
            Document.ProjectData.PosConvert.Btox(pt.Blh.B, pt.Blh.L, ref h, ref x, ref y);
        }
    }
}
