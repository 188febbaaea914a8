using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    /// <summary>
    /// 坐标系统（基准）编辑控件：名称、椭球、投影参数、基准转换、平面与高程改正。
    /// 宿主设好路径与 tempPar、datumPar、DatumName 后调用 InitControl 和 ShowDatum；
    /// EnterValue 把界面上的值写回 datumPar，SaveDatumWithoutCheck 把参数写成 DatumName.dam。
    /// </summary>
    public class CoordSetCE : UserControl
    {
        private static readonly int[] ProjValues = { 0, 1, 2, 3, 4, 6 };
        private const double Deg = 180.0 / System.Math.PI;

        private string _geoPath = string.Empty;
        private string _sysPath = string.Empty;
        private string _projPath = string.Empty;
        private string _datumName = string.Empty;
        private bool _isReadOnlyDatumName;
        private bool _showing;

        public string[] ArrayCountry;
        public QUADATIATempPar tempPar = new QUADATIATempPar();
        public QUADATIADatumPar datumPar = new QUADATIADatumPar();

        /// <summary>界面上的值是否已经保存到参数文件（此后未再改动）。</summary>
        public bool IsSaved = true;

        private readonly Panel panel;
        private int rowTop;
        private readonly TextBox txtName;
        private readonly ComboBox cmbSource, cmbLocal, cmbProj, cmbDatum, cmbPlane, cmbHeight, cmbFit;
        private readonly TextBox txtL0, txtB0, txtNF, txtEF, txtK0, txtPH, txtB1, txtB2;
        private readonly TextBox txtDX, txtDY, txtDZ, txtRX, txtRY, txtRZ, txtK;
        private readonly TextBox txtFDX, txtFDY, txtFT, txtFK;
        private readonly TextBox txtHA, txtHB, txtHC, txtHD, txtHE, txtHF;
        private readonly TextBox txtXYGrid, txtHGrid;

        public CoordSetCE()
        {
            panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            Controls.Add(panel);

            txtName = AddText(Resource.Txt_DatumName);
            cmbSource = AddCombo(Resource.Txt_SourceEllipsoid);
            cmbLocal = AddCombo(Resource.Txt_LocalEllipsoid);
            cmbProj = AddCombo(Resource.Txt_Projection);
            txtL0 = AddText(Resource.Txt_CentralMeridian);
            txtB0 = AddText(Resource.Txt_OriginLatitude);
            txtNF = AddText(Resource.Txt_FalseNorthing);
            txtEF = AddText(Resource.Txt_FalseEasting);
            txtK0 = AddText(Resource.Txt_ScaleFactor);
            txtPH = AddText(Resource.Txt_ProjectionHeight);
            txtB1 = AddText(Resource.Txt_Parallel1);
            txtB2 = AddText(Resource.Txt_Parallel2);
            cmbDatum = AddCombo(Resource.Txt_DatumModel);
            txtDX = AddText("DX (m)");
            txtDY = AddText("DY (m)");
            txtDZ = AddText("DZ (m)");
            txtRX = AddText("RX (\")");
            txtRY = AddText("RY (\")");
            txtRZ = AddText("RZ (\")");
            txtK = AddText("K (ppm)");
            cmbPlane = AddCombo(Resource.Txt_PlaneModel);
            txtFDX = AddText("DX (m)");
            txtFDY = AddText("DY (m)");
            txtFT = AddText("T (°)");
            txtFK = AddText("K");
            txtXYGrid = AddText(Resource.Txt_XYGridFile);
            cmbHeight = AddCombo(Resource.Txt_HeightModel);
            cmbFit = AddCombo(Resource.Txt_HeightFit);
            txtHA = AddText("A");
            txtHB = AddText("B");
            txtHC = AddText("C");
            txtHD = AddText("D");
            txtHE = AddText("E");
            txtHF = AddText("F");
            txtHGrid = AddText(Resource.Txt_HGridFile);

            cmbProj.Items.AddRange(Resource.Projections);
            cmbDatum.Items.AddRange(Resource.DatumModels);
            cmbPlane.Items.AddRange(Resource.PlaneModels);
            cmbHeight.Items.AddRange(Resource.HeightModels);
            cmbFit.Items.AddRange(Resource.HeightFits);
            Size = new Size(240, 293);
        }

        [DefaultValue("")]
        public string GeoPath
        {
            get { return _geoPath; }
            set { _geoPath = value ?? string.Empty; }
        }

        [DefaultValue("")]
        public string SysPath
        {
            get { return _sysPath; }
            set { _sysPath = value ?? string.Empty; }
        }

        [DefaultValue("")]
        public string ProjPath
        {
            get { return _projPath; }
            set { _projPath = value ?? string.Empty; }
        }

        [DefaultValue("")]
        public string DatumName
        {
            get { return _datumName; }
            set
            {
                _datumName = value ?? string.Empty;
                _showing = true;
                txtName.Text = _datumName;
                _showing = false;
            }
        }

        [DefaultValue(false)]
        public bool IsReadOnlyDatumName
        {
            get { return _isReadOnlyDatumName; }
            set
            {
                _isReadOnlyDatumName = value;
                txtName.ReadOnly = value;
            }
        }

        private void AddLabel(string text)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(2, rowTop + 3);
            l.Size = new Size(108, 18);
            l.AutoEllipsis = true;
            panel.Controls.Add(l);
        }

        private TextBox AddText(string label)
        {
            AddLabel(label);
            TextBox t = new TextBox();
            t.Location = new Point(110, rowTop);
            t.Size = new Size(108, 20);
            t.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            t.TextChanged += OnEdited;
            panel.Controls.Add(t);
            rowTop += 24;
            return t;
        }

        private ComboBox AddCombo(string label)
        {
            AddLabel(label);
            ComboBox c = new ComboBox();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Location = new Point(110, rowTop);
            c.Size = new Size(108, 20);
            c.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            c.SelectedIndexChanged += OnEdited;
            panel.Controls.Add(c);
            rowTop += 24;
            return c;
        }

        private void OnEdited(object sender, EventArgs e)
        {
            if (!_showing)
                IsSaved = false;
        }

        /// <summary>按 tempPar 的椭球表填写椭球列表。</summary>
        public void InitControl()
        {
            if (tempPar == null)
                tempPar = new QUADATIATempPar();
            if (tempPar.pEllipser == null)
                tempPar.pEllipser = new QUADATIATempPar().pEllipser;
            _showing = true;
            cmbSource.Items.Clear();
            cmbLocal.Items.Clear();
            foreach (QUADATIAEllipser el in tempPar.pEllipser)
            {
                cmbSource.Items.Add(el.Name);
                cmbLocal.Items.Add(el.Name);
            }
            _showing = false;
        }

        private static void Select(ComboBox c, int index)
        {
            c.SelectedIndex = (index >= 0 && index < c.Items.Count) ? index : (c.Items.Count > 0 ? 0 : -1);
        }

        private static string N(double v)
        {
            return v.ToString("R", CultureInfo.InvariantCulture);
        }

        private static double P(TextBox t, double old)
        {
            double v;
            string s = t.Text.Trim().Replace(',', '.');
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : old;
        }

        /// <summary>把 datumPar 和 DatumName 显示到界面上。</summary>
        public void ShowDatum()
        {
            if (datumPar == null)
                datumPar = new QUADATIADatumPar();
            if (cmbSource.Items.Count == 0)
                InitControl();
            QUADATIADatumPar d = datumPar;
            _showing = true;
            txtName.Text = _datumName;
            Select(cmbSource, d.SouceEllips);
            Select(cmbLocal, d.LocalEllips);
            // 本控件不列出的投影方式（如 DC 文件导入的）不选任何项，EnterValue 时保持原值。
            cmbProj.SelectedIndex = Array.IndexOf(ProjValues, d.ProjModel);
            txtL0.Text = N(d.PPs.Lo * Deg);
            txtB0.Text = N(d.PPs.Bo * Deg);
            txtNF.Text = N(d.PPs.NF);
            txtEF.Text = N(d.PPs.EF);
            txtK0.Text = N(d.PPs.Ko);
            txtPH.Text = N(d.PPs.PH);
            txtB1.Text = N(d.PPs.B1 * Deg);
            txtB2.Text = N(d.PPs.B2 * Deg);
            Select(cmbDatum, d.ConvertModel);
            txtDX.Text = N(d.SPs.DX);
            txtDY.Text = N(d.SPs.DY);
            txtDZ.Text = N(d.SPs.DZ);
            txtRX.Text = N(d.SPs.sWX);
            txtRY.Text = N(d.SPs.sWY);
            txtRZ.Text = N(d.SPs.sWZ);
            txtK.Text = N(d.SPs.K);
            Select(cmbPlane, d.PaneModel);
            QUADATIAFourPar f = d.PaneModel == 2 ? d.TFPs : d.PaneModel == 4 ? d.FFPs : d.FPs;
            txtFDX.Text = N(f.DX);
            txtFDY.Text = N(f.DY);
            txtFT.Text = N(f.T * Deg);
            txtFK.Text = N(f.K);
            txtXYGrid.Text = d.XYGridFile;
            Select(cmbHeight, d.HeightModel);
            Select(cmbFit, d.HFixModel - 1);
            ZHDHFixPar h = d.HeightModel == 4 ? d.FHPs : d.HPs;
            txtHA.Text = N(h.A);
            txtHB.Text = N(h.B);
            txtHC.Text = N(h.C);
            txtHD.Text = N(h.D);
            txtHE.Text = N(h.E);
            txtHF.Text = N(h.F);
            txtHGrid.Text = d.HGridFile;
            _showing = false;
            IsSaved = true;
        }

        /// <summary>把界面上的值写回 datumPar 与 DatumName；不能解析的数值保持原值。</summary>
        public void EnterValue()
        {
            if (datumPar == null)
                datumPar = new QUADATIADatumPar();
            QUADATIADatumPar d = datumPar;
            _datumName = txtName.Text.Trim();
            if (cmbSource.SelectedIndex >= 0) d.SouceEllips = cmbSource.SelectedIndex;
            if (cmbLocal.SelectedIndex >= 0) d.LocalEllips = cmbLocal.SelectedIndex;
            if (cmbProj.SelectedIndex >= 0) d.ProjModel = ProjValues[cmbProj.SelectedIndex];
            d.PPs.Lo = P(txtL0, d.PPs.Lo * Deg) / Deg;
            d.PPs.Bo = P(txtB0, d.PPs.Bo * Deg) / Deg;
            d.PPs.NF = P(txtNF, d.PPs.NF);
            d.PPs.EF = P(txtEF, d.PPs.EF);
            d.PPs.Ko = P(txtK0, d.PPs.Ko);
            d.PPs.PH = P(txtPH, d.PPs.PH);
            d.PPs.B1 = P(txtB1, d.PPs.B1 * Deg) / Deg;
            d.PPs.B2 = P(txtB2, d.PPs.B2 * Deg) / Deg;
            if (cmbDatum.SelectedIndex >= 0) d.ConvertModel = cmbDatum.SelectedIndex;
            d.SPs.DX = P(txtDX, d.SPs.DX);
            d.SPs.DY = P(txtDY, d.SPs.DY);
            d.SPs.DZ = P(txtDZ, d.SPs.DZ);
            d.SPs.sWX = P(txtRX, d.SPs.sWX);
            d.SPs.sWY = P(txtRY, d.SPs.sWY);
            d.SPs.sWZ = P(txtRZ, d.SPs.sWZ);
            d.SPs.K = P(txtK, d.SPs.K);
            if (cmbPlane.SelectedIndex >= 0) d.PaneModel = cmbPlane.SelectedIndex;
            QUADATIAFourPar f = d.PaneModel == 2 ? d.TFPs : d.PaneModel == 4 ? d.FFPs : d.FPs;
            f.DX = P(txtFDX, f.DX);
            f.DY = P(txtFDY, f.DY);
            f.T = P(txtFT, f.T * Deg) / Deg;
            f.K = P(txtFK, f.K);
            if (d.PaneModel == 2) d.TFPs = f; else if (d.PaneModel == 4) d.FFPs = f; else d.FPs = f;
            d.XYGridFile = txtXYGrid.Text.Trim();
            if (cmbHeight.SelectedIndex >= 0) d.HeightModel = cmbHeight.SelectedIndex;
            if (cmbFit.SelectedIndex >= 0) d.HFixModel = cmbFit.SelectedIndex + 1;
            ZHDHFixPar h = d.HeightModel == 4 ? d.FHPs : d.HPs;
            h.A = P(txtHA, h.A);
            h.B = P(txtHB, h.B);
            h.C = P(txtHC, h.C);
            h.D = P(txtHD, h.D);
            h.E = P(txtHE, h.E);
            h.F = P(txtHF, h.F);
            if (d.HeightModel == 4) d.FHPs = h; else d.HPs = h;
            d.HGridFile = txtHGrid.Text.Trim();
        }

        /// <summary>
        /// 取界面上的值，把参数写到 GeoPath（与不同的 ProjPath）下的 DatumName.dam。
        /// 写成功返回 true 并置 IsSaved。
        /// </summary>
        public bool SaveDatumWithoutCheck()
        {
            EnterValue();
            if (_datumName.Length == 0)
            {
                MessageBox.Show(Resource.Txt_NoDatumName);
                return false;
            }
            try
            {
                string geoFile = _geoPath + "\\" + _datumName + ".dam";
                string projFile = _projPath + "\\" + _datumName + ".dam";
                if (_geoPath.Length > 0)
                    Write(geoFile);
                if (_projPath.Length > 0 && (_geoPath.Length == 0 || !string.Equals(Path.GetFullPath(projFile), Path.GetFullPath(geoFile), StringComparison.OrdinalIgnoreCase)))
                    Write(projFile);
                if (_geoPath.Length == 0 && _projPath.Length == 0)
                    Write(_datumName + ".dam");
                IsSaved = true;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resource.Txt_SaveFailed + ex.Message);
                return false;
            }
        }

        private void Write(string file)
        {
            using (StreamWriter sw = new StreamWriter(file))
            {
                datumPar.DataTextOut(sw, null, true);
            }
        }
    }
}
