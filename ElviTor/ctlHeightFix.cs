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
    /// 高程拟合计算页：勾选控制点，以各点 WGS84 大地高与已知高程之差（高程异常）按固定差、平面或二次曲面拟合，
    /// 用 frmCalHResult 显示拟合系数与最大残差，确认后写入工程的坐标转换（HeightModel = 1，HFixModel 为拟合方式）。
    /// </summary>
    public class ctlHeightFix : UserControlEx
    {
        private ListView lvPoints;
        private Panel pnlButtons;
        private Label lblMode;
        private ComboBox cmbMode;
        private QUADATIAButton btnRefresh;
        private QUADATIAButton btnCalculate;

        public ctlHeightFix()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lvPoints = ControlPointPage.NewPointList();
            this.pnlButtons = new Panel();
            this.lblMode = new Label();
            this.cmbMode = new ComboBox();
            this.btnRefresh = new QUADATIAButton();
            this.btnCalculate = new QUADATIAButton();
            this.SuspendLayout();
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 50;
            this.lblMode.Text = "拟合方式";
            this.lblMode.Location = new Point(2, 4);
            this.lblMode.Size = new Size(60, 18);
            this.cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMode.Location = new Point(64, 2);
            this.cmbMode.Size = new Size(172, 21);
            // 次序与 Coord.HFixEnum（1 固定差、2 平面、3 曲面）一致：下标加一即拟合方式。
            this.cmbMode.Items.Add("固定差（至少 1 点）");
            this.cmbMode.Items.Add("平面拟合（至少 3 点）");
            this.cmbMode.Items.Add("曲面拟合（至少 6 点）");
            this.cmbMode.SelectedIndex = 0;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Location = new Point(2, 26);
            this.btnRefresh.Size = new Size(80, 22);
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnCalculate.Text = "计算";
            this.btnCalculate.Location = new Point(156, 26);
            this.btnCalculate.Size = new Size(80, 22);
            this.btnCalculate.Click += new EventHandler(this.btnCalculate_Click);
            this.pnlButtons.Controls.Add(this.lblMode);
            this.pnlButtons.Controls.Add(this.cmbMode);
            this.pnlButtons.Controls.Add(this.btnRefresh);
            this.pnlButtons.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.lvPoints);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ctlHeightFix";
            this.Size = new Size(240, 260);
            this.ResumeLayout(false);
        }

        protected override void Initialize()
        {
            base.Initialize();
            int model = Document.ProjectData.PosConvert.PanDatumPar.HFixModel;
            if (model >= 1 && model <= this.cmbMode.Items.Count)
            {
                this.cmbMode.SelectedIndex = model - 1;
            }
            ControlPointPage.FillPointList(this.lvPoints);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ControlPointPage.FillPointList(this.lvPoints);
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            Coord.HFixEnum mode = (Coord.HFixEnum)(this.cmbMode.SelectedIndex + 1);
            int need = mode == Coord.HFixEnum.Fixed ? 1 : mode == Coord.HFixEnum.Plane ? 3 : 6;
            List<ControlPoint> points = ControlPointPage.CheckedPoints(this.lvPoints);
            if (points.Count < need)
            {
                MessageBox.Show("至少需要勾选 " + need + " 个控制点");
                return;
            }
            // 拟合样本：位置为源平面坐标，H 为已知高程，Z 为大地高。
            QUADATIACalusH[] samples = new QUADATIACalusH[points.Count];
            for (int i = 0; i < points.Count; i++)
            {
                double sx, sy;
                ControlPointPage.SourcePlane(points[i], out sx, out sy);
                samples[i].X = sx;
                samples[i].Y = sy;
                samples[i].H = points[i].Xyh.h;
                samples[i].Z = points[i].Blh.H;
            }
            ZHDHFixPar hps;
            if (!Coord.GetHFixPar(samples, samples.Length, mode, out hps))
            {
                MessageBox.Show("高程拟合计算失败");
                return;
            }
            // 残差的大小：已知高程减去（大地高 − 拟合的高程异常）的绝对值。
            List<double> residuals = new List<double>();
            for (int i = 0; i < samples.Length; i++)
            {
                residuals.Add(Math.Abs(samples[i].H - (samples[i].Z - Coord.HFixCalus(mode, hps, samples[i].X, samples[i].Y))));
            }
            frmCalHResult result = new frmCalHResult(hps, residuals, (int)mode);
            result.Boss = this;
            if (result.ShowDialog() == DialogResult.OK)
            {
                Document.ProjectData.PosConvert.PanDatumPar.HPs = hps;
                Document.ProjectData.PosConvert.PanDatumPar.HeightModel = 1;
                Document.ProjectData.PosConvert.PanDatumPar.HFixModel = (int)mode;
                Document.ProjectData.PosConvert.Set(this);
            }
        }
    }
}
