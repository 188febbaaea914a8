/*
 * Edits a truck point offset on a working clone of the project's truckpt, using two panels that
 * btnCalculatePage and btnParameterPage switch between. On the calculate panel, a source point and
 * a target grid point give the offset as source minus target. The source can be typed, taken from
 * the GPS fix, averaged, or picked from a list or the graph. On the parameter panel, the offset
 * can be applied, switched off, imported or exported, and each new GPS fix is shown corrected by
 * it. The clone is copied back to the project and saved only in CloseCheck. The GPS handler is
 * attached when the parameter panel opens and detached by the calculate panel and by CloseCheck.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;

using QUADATIA.UI.Controls;
using QUADATIA.Data;
using LanguageRes = ElviTor.Properties.Resources;
#endregion

namespace ElviTor
{
    public class ctl_Setting_TruckPointParameter : UserControlEx, IClosecheckable
    {
        /// <summary>
        /// Working copy that every handler edits; it is set to null once the user discards changes
        /// in CloseCheck.
        /// </summary>
        private TruckPoint _TrunkPoint;
        /// <summary>
        /// Geodetic scratch value for the source point, shared by the source handlers, the mode
        /// toggle and btnCalculate_Click; it is only meaningful after one of them has filled it.
        /// </summary>
        private BLH _BLH;

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label labelSourceY;
        private Label labelSourceH;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label labelSourceX;
        private QUADATIATextBox txtSourceY;
        private QUADATIATextBox txtTargetY;
        private QUADATIATextBox txtTargetX;
        private QUADATIATextBox txtSourceH;
        private QUADATIATextBox txtTargetH;
        private QUADATIATextBox txtSourceX;
        private QUADATIAButton btnTargetFromGraph;
        private QUADATIAButton btnTargetFromList;
        private QUADATIAButton btnSourceFromList;
        private QUADATIAButton btnSourceFromGraph;
        private QUADATIAButton btnCurrentPosition;
        private QUADATIAButton btnCalculate;
        private QUADATIATextBox txtOffsetH;
        private Label labelOffset1;
        private Label labelOffset2;
        private Label labelOffset3;
        private QUADATIATextBox txtOffsetX;
        private QUADATIATextBox txtOffsetY;
        private CheckBox chkShowXyh;
        private QUADATIAButton btnAverage;
        private PanelEx panelParameter;
        private QUADATIA.UI.Controls.GroupBox groupCurrent;
        private Label labelCurrentX;
        private Label labelCurrentY;
        private Label labelCurrentH;
        private Label labelCurrent1;
        private Label labelCurrent2;
        private Label labelCurrent3;
        private QUADATIA.UI.Controls.GroupBox groupOffset;
        private PanelEx panelCalculate;
        private ImageButton btnCancelUse;
        private ImageButton btnApply;
        private ImageButton btnCalculatePage;
        private ImageButton btnParameterPage;
        private ImageButton btnExport;
        private ImageButton btnImport;
        private ImageButton btnAntenna;
        private CheckBox chkOption;
        private Label label6;
        private QUADATIATextBox txtInfo;

        public ctl_Setting_TruckPointParameter()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            base.Initialize();

            // Cloning keeps edits away from the project copy until CloseCheck decides whether to
            // commit them.
            _TrunkPoint = (TruckPoint)Document.ProjectData.truckpt.Clone();

            btnApply.Checked = Document.ProjectData.truckpt.IsUsing;
            btnCancelUse.Checked = !Document.ProjectData.truckpt.IsUsing;

            ShowTruckPoint(_TrunkPoint);

            // Opens on the calculate panel, which fills the source and target boxes from the
            // clone.
            btnCalculatePage_Click(btnCalculatePage, EventArgs.Empty);
        }

        /// <summary>
        /// Returns whether the control may close; returning false keeps it open.
        /// </summary>
        public bool CloseCheck()
        {
            try
            {
                if (_TrunkPoint == null) return true;

                DialogResult result;

                // An offset in use is committed and saved without asking.
                if (_TrunkPoint.IsUsing)
                {
                    Document.ProjectData.truckpt = (TruckPoint)_TrunkPoint.Clone();
                    Document.ProjectData.SaveProject();
                    Document.GpsMsg.Position.GetNewData -= CheckTruckPointParameter;
                }
                else if (!Document.ProjectData.truckpt.Equals(_TrunkPoint))
                {
                    // The clone is switched off but differs from the project copy per
                    // TruckPoint.Equals, so the user chooses: Yes commits and saves, No discards,
                    // Cancel stays.
                    result = MessageBox.Show(LanguageRes.Setting_Name_EditTruckPoint, LanguageRes.Message_Prompt, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    switch (result)
                    {
                        case DialogResult.Yes:
                            Document.ProjectData.truckpt = (TruckPoint)_TrunkPoint.Clone();
                            Document.ProjectData.SaveProject();
                            Document.GpsMsg.Position.GetNewData -= CheckTruckPointParameter;
                            break;

                        case DialogResult.No:
                            // Nulling the clone makes any later call return true at once.
                            _TrunkPoint = null;
                            Document.GpsMsg.Position.GetNewData -= CheckTruckPointParameter;
                            return true;

                        case DialogResult.Cancel:
                            // Cancel leaves the GPS handler attached, since the parameter panel
                            // may still be showing.
                            return false;
                    }
                }
                else
                {
                    Document.GpsMsg.Position.GetNewData -= CheckTruckPointParameter;
                }
                return true;
            }
            catch (System.Exception)
            {
                // Any failure while checking lets the close go ahead.
                return true;
            }
            
        }

        private void btnCalculatePage_Click(object sender, EventArgs e)
        {
            // The live position is shown only on the parameter panel, so the handler is dropped
            // here.
            Document.GpsMsg.Position.GetNewData -= CheckTruckPointParameter;

            panelCalculate.Visible = btnCalculatePage.Checked = true;
            panelParameter.Visible = btnParameterPage.Checked = false;

            // When checked, the source is shown as grid XYH. Otherwise it is converted to B, L, H
            // into _BLH, which later conversions then read.
            if (chkShowXyh.Checked)
            {
                txtSourceX.data = _TrunkPoint.Sx;
                txtSourceY.data = _TrunkPoint.Sy;
                txtSourceH.data = _TrunkPoint.Sh;
            }
            else
            {
                Document.xyh2BLH(_TrunkPoint.Sx, _TrunkPoint.Sy, _TrunkPoint.Sh, ref _BLH.B, ref _BLH.L, ref _BLH.H);
                txtSourceX.data = _BLH.B;
                txtSourceY.data = _BLH.L;
                txtSourceH.data = _BLH.H;
            }

            txtTargetX.data = _TrunkPoint.Tx;
            txtTargetY.data = _TrunkPoint.Ty;
            txtTargetH.data = _TrunkPoint.Th;
        }

        /// <summary>
        /// Shows the offset page and starts the live display of the corrected position.
        /// </summary>
        private void btnParameterPage_Click(object sender, EventArgs e)
        {
            Document.GpsMsg.Position.GetNewData += CheckTruckPointParameter;

            panelCalculate.Visible = btnCalculatePage.Checked = false;
            panelParameter.Visible = btnParameterPage.Checked = true;

            btnApply.Checked = _TrunkPoint.IsUsing;
            btnCancelUse.Checked = !_TrunkPoint.IsUsing;

            ShowTruckPoint(_TrunkPoint);
        }

        /// <summary>
        /// GPS callback. It removes the Regulate deltas and the current antenna height from the
        /// WGS84 fix, converts it to grid, then subtracts the offset. Example: grid x 1000.50 with
        /// Dx 0.25 shows "1000.2500".
        /// </summary>
        private void CheckTruckPointParameter(GpsPoint obj)
        {
            MethodInvoker invoker = new MethodInvoker(() =>
            {
                BLH blh = new BLH();

                blh.B = obj.Blh84.B - Document.ProjectData.Regulate.Db;
                blh.L = obj.Blh84.L - Document.ProjectData.Regulate.Dl;
                blh.H = obj.Blh84.H - Document.ProjectData.Regulate.Dh - Document.EnvironmentSet.AntCurrent.AntH;

                XYH xyh = new XYH();
                Document.BLH2XYh(blh, ref xyh);
                xyh.x = xyh.x - _TrunkPoint.Dx;
                xyh.y = xyh.y - _TrunkPoint.Dy;
                xyh.h = xyh.h - _TrunkPoint.Dh;

                labelCurrentX.Text = xyh.x.ToString("0.0000");
                labelCurrentY.Text = xyh.y.ToString("0.0000");
                labelCurrentH.Text = xyh.h.ToString("0.0000");
            });

            try
            {
                // Invoke runs the update on the control's thread; any exception it raises is
                // swallowed so it does not reach the event's raiser.
                this.Invoke(invoker);
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Writes _BLH into the source boxes in the unit set by chkShowXyh, converting to grid when
        /// that box is checked.
        /// </summary>
        private void ShowSourcePoint()
        {
            XYH xyh;
            xyh = new XYH();
            if (chkShowXyh.Checked)
            {
                Document.BLH2XYh(_BLH, ref xyh);
                txtSourceX.data = xyh.x;
                txtSourceY.data = xyh.y;
                txtSourceH.data = xyh.h;
            }
            else
            {
                txtSourceX.data = _BLH.B;
                txtSourceY.data = _BLH.L;
                txtSourceH.data = _BLH.H;
            }
        }

        private void btnCurrentPosition_Click(object sender, EventArgs e)
        {
            _BLH = Document.GpsMsg.Position.Data.Blh84;
            // Moves the fix height from the antenna down to the ground point by subtracting the
            // current antenna height.
            _BLH.H = _BLH.H - Document.EnvironmentSet.AntCurrent.AntH;
            ShowSourcePoint();
        }

        private void btnAverage_Click(object sender, EventArgs e)
        {
            bool useTruckPoint = Document.ProjectData.truckpt.IsUsing;
            bool useRegulate = Document.ProjectData.Regulate.IsUsing;

            // The averaging dialog runs with both the truck point and Regulate switched off on the
            // project data.
            Document.ProjectData.truckpt.IsUsing = false;
            Document.ProjectData.Regulate.IsUsing = false;

            if (frmAverage.Instance.ShowDialog(this) == DialogResult.OK)
            {
                _BLH = frmAverage.Instance.AverageBLH;
                ShowSourcePoint();
            }

            // The previous flags are put back after the dialog closes, whatever it returned.
            Document.ProjectData.truckpt.IsUsing = useTruckPoint;
            Document.ProjectData.Regulate.IsUsing = useRegulate;
        }

        private void btnSourceFromList_Click(object sender, EventArgs e)
        {
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                StorePoint sp = frmPointFromList.Instance.ReturnPt as StorePoint;

                // A stored point gives its measured position; a point of the other lists, as on
                // the graph, its grid coordinates.
                if (sp != null)
                    _BLH = sp.Blh84;
                else
                    Document.xyh2BLH(frmPointFromList.Instance.ReturnPt.Xyh, ref _BLH);
                ShowSourcePoint();
            }
        }

        private void btnSourceFromGraph_Click(object sender, EventArgs e)
        {
            // Stake and control point libraries are hidden while picking from the graph and
            // restored afterwards.
            bool oldpt = Document.SurveySet.IsPrintStakePtLib;
            bool oldctl = Document.SurveySet.IsPrintControlPtLib;
            Document.SurveySet.IsPrintControlPtLib = false;

            Document.SurveySet.IsPrintStakePtLib = false;
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                XYH xyh = frmPointFromGraph.Instance.SelectPt.Xyh;

                // In grid mode the picked point goes straight into the boxes and _BLH is left as
                // it was.
                if (chkShowXyh.Checked)
                {
                    txtSourceX.data = xyh.x;
                    txtSourceY.data = xyh.y;
                    txtSourceH.data = xyh.h;
                }
                else
                {
                    Document.xyh2BLH(xyh, ref _BLH);

                    txtSourceX.data = _BLH.B;
                    txtSourceY.data = _BLH.L;
                    txtSourceH.data = _BLH.H;
                }
            }
            Document.SurveySet.IsPrintStakePtLib = oldpt;
            Document.SurveySet.IsPrintControlPtLib = oldctl;
        }

        /// <summary>
        /// Targets are always grid coordinates, whatever chkShowXyh shows for the source.
        /// </summary>
        private void btnTargetFromList_Click(object sender, EventArgs e)
        {
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtTargetX.data = frmPointFromList.Instance.ReturnPt.Xyh.x;
                txtTargetY.data = frmPointFromList.Instance.ReturnPt.Xyh.y;
                txtTargetH.data = frmPointFromList.Instance.ReturnPt.Xyh.h;
            }
        }

        private void btnTargetFromGraph_Click(object sender, EventArgs e)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtTargetX.data = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                txtTargetY.data = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                txtTargetH.data = frmPointFromGraph.Instance.SelectPt.Xyh.h;
            }
        }

        /// <summary>
        /// Reads the source in its current unit, converts it to grid if needed, and stores D = S -
        /// T. Example: Sx 1000.25 and Tx 1000.00 give Dx 0.25. It then turns the offset on and
        /// moves to the parameter panel.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            XYH xyh;
            xyh = new XYH();

            if (chkShowXyh.Checked)
            {
                xyh.x = txtSourceX.data;
                xyh.y = txtSourceY.data;
                xyh.h = txtSourceH.data;
            }
            else
            {
                // Geodetic input is first stored in _BLH so BLH2XYh can convert it.
                _BLH.B = txtSourceX.data;
                _BLH.L = txtSourceY.data;
                _BLH.H = txtSourceH.data;
                Document.BLH2XYh(_BLH, ref xyh);
            }

            _TrunkPoint.Sx = xyh.x;
            _TrunkPoint.Sy = xyh.y;
            _TrunkPoint.Sh = xyh.h;
            _TrunkPoint.Tx = txtTargetX.data;
            _TrunkPoint.Ty = txtTargetY.data;
            _TrunkPoint.Th = txtTargetH.data;

            _TrunkPoint.Dx = _TrunkPoint.Sx - _TrunkPoint.Tx;
            _TrunkPoint.Dy = _TrunkPoint.Sy - _TrunkPoint.Ty;
            _TrunkPoint.Dh = _TrunkPoint.Sh - _TrunkPoint.Th;

            _TrunkPoint.IsUsing = true;

            ShowTruckPoint(_TrunkPoint);

            // Switching panels attaches the live handler, so the new offset shows at once.
            btnParameterPage_Click(btnParameterPage, e);
        }

        private void chkOption_CheckStateChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Takes the offset typed in the boxes as D, marks it in use, and disables chkOption.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            GetTruckPoint(ref _TrunkPoint);

            _TrunkPoint.IsUsing = true;
            btnApply.Checked = true;

            btnCancelUse.Checked = chkOption.Enabled = false;

            MessageBox.Show(LanguageRes.FrmSetting_PointParameter_UsedTrunkPoint, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Only the clone is switched off; CloseCheck later compares it with the project copy.
        /// </summary>
        private void btnCancelUse_Click(object sender, EventArgs e)
        {
            _TrunkPoint.IsUsing = false;
            btnApply.Checked = false;
            btnCancelUse.Checked = true;
        }

        /// <summary>
        /// Converts the three values already in the source boxes into the other unit, so a toggle
        /// keeps the same point. It also swaps the captions, and the input types for latitude and
        /// longitude.
        /// </summary>
        private void chkShowXyh_CheckStateChanged(object sender, EventArgs e)
        {
            double ptx = txtSourceX.data;
            double pty = txtSourceY.data;
            double ptz = txtSourceH.data;

            double newx = 0, newy = 0, newz = 0;

            if (chkShowXyh.Checked)
            {
                Document.BLH2XYh(ptx, pty, ptz, ref newx, ref newy, ref newz);

                labelSourceX.Text = "X";
                labelSourceY.Text = "Y";
                labelSourceH.Text = "H";

                txtSourceX.InputType = QUADATIA.UI.InputType.Double;
                txtSourceY.InputType = QUADATIA.UI.InputType.Double;
            }
            else
            {
                Document.xyh2BLH(ptx, pty, ptz, ref newx, ref newy, ref newz);

                labelSourceX.Text = "B";
                labelSourceY.Text = "L";
                labelSourceH.Text = "H";

                txtSourceX.InputType = QUADATIA.UI.InputType.LAT;
                txtSourceY.InputType = QUADATIA.UI.InputType.LON;
            }

            txtSourceX.data = newx;
            txtSourceY.data = newy;
            txtSourceH.data = newz;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            FileDialogResult sf;

            sf = new FileDialogResult();

            // Opens a file chooser in the project folder; anything but OK leaves the clone
            // unchanged.
            if (Document.SelectFile(this, true, LanguageRes.FrmSetting_PointParameter_Filter + LanguageRes.FrmSetting_PointParameter_SuffixTP,
                QUADATIA.Globals.Languages.GetString(QUADATIA.Globals.Languages.TargetTruckPointFileExportDialog),
                Document.EnvironmentSet.ProjectPath, ref sf) != DialogResult.OK)
                return;

            System.IO.TextReader tr = System.IO.File.OpenText(sf.SelectedFileFullPath);

            string str = tr.ReadToEnd();

            tr.Close();

            // A file that does not parse leaves the working offset as it was.
            TruckPoint parsed;
            if (!TruckPoint.TryParse(str, out parsed))
            {
                return;
            }
            _TrunkPoint = parsed;

            _TrunkPoint.UpdateByOffset();

            // After parsing, the offset and both points are shown, with the source in the current
            // unit.
            ShowTruckPoint(_TrunkPoint);

            if (chkShowXyh.Checked)
            {
                txtSourceX.data = _TrunkPoint.Sx;
                txtSourceY.data = _TrunkPoint.Sy;
                txtSourceH.data = _TrunkPoint.Sh;
            }
            else
            {
                Document.xyh2BLH(_TrunkPoint.Sx, _TrunkPoint.Sy, _TrunkPoint.Sh, ref _BLH.B, ref _BLH.L, ref _BLH.H);

                txtSourceX.data = _BLH.B;
                txtSourceY.data = _BLH.L;
                txtSourceH.data = _BLH.H;
            }

            txtTargetX.data = _TrunkPoint.Tx;
            txtTargetY.data = _TrunkPoint.Ty;
            txtTargetH.data = _TrunkPoint.Th;
        }

        /// <summary>
        /// Saves the clone as the text from TruckPoint.ToString to a chosen file; btnImport_Click
        /// reads such files back through TruckPoint.TryParse.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            FileDialogResult sf;

            sf = new FileDialogResult();

            if (Document.SelectFile(this, false, LanguageRes.FrmSetting_PointParameter_SaveFilter + LanguageRes.FrmSetting_PointParameter_SuffixTP,
                QUADATIA.Globals.Languages.GetString(QUADATIA.Globals.Languages.TargetTruckPointFileImportDialog),
                Document.EnvironmentSet.ProjectPath, ref sf) != DialogResult.OK)
                return;

            System.IO.TextWriter tw = System.IO.File.CreateText(sf.SelectedFileFullPath);

            tw.Write(_TrunkPoint.ToString());

            tw.Close();
        }

        /// <summary>
        /// Binds keyboard shortcuts to button handlers; the two target buttons also get a caption
        /// resource.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(btnCurrentPosition, Keys.G, btnAverage_Click);
            AddKey(btnTargetFromGraph, Keys.T, btnTargetFromGraph_Click, LanguageRes.FrmSetting_PointParameter_PointFromGraph);
            AddKey(btnTargetFromList, Keys.L, btnTargetFromList_Click, LanguageRes.FrmSetting_PointParameter_PointFromList);
            AddKey(btnCalculate, Keys.Return, btnCalculate_Click);
            AddKey(btnApply, Keys.A, btnApply_Click);
            AddKey(btnCancelUse, Keys.C, btnCancelUse_Click);
        }

        /// <summary>
        /// The wait cursor covers only building the antenna manager; the frame is then shown
        /// modally with this control as its Boss.
        /// </summary>
        private void btnAntenna_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ctlAntennaManager frm = new ctlAntennaManager();
            frmFrame ff = new frmFrame(frm);
            Cursor.Current = Cursors.Default;

            ff.Boss = this;
            ff.ShowDialog();
        }

        /// <summary>
        /// The offset boxes show source minus target from the stored points, not the D fields;
        /// after btnCalculate_Click the two agree.
        /// </summary>
        private void ShowTruckPoint(TruckPoint tp)
        {
            txtOffsetX.data = tp.Sx - tp.Tx;
            txtOffsetY.data = tp.Sy - tp.Ty;
            txtOffsetH.data = tp.Sh - tp.Th;

            Invalidate();
        }

        /// <summary>
        /// Copies the offset boxes into D and calls UpdateByphase on the point before marking the
        /// working copy in use.
        /// </summary>
        private void GetTruckPoint(ref TruckPoint tp)
        {
            tp.Dx = txtOffsetX.data;
            tp.Dy = txtOffsetY.data;
            tp.Dh = txtOffsetH.data;

            tp.UpdateByphase();
            _TrunkPoint.IsUsing = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both panels. panelCalculate holds the source and target entry, and panelParameter
        /// holds the offsets, the live position, apply and cancel, and import and export.
        /// chkShowXyh starts checked, so the source boxes start in grid units.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctl_Setting_TruckPointParameter));
            chkShowXyh = new CheckBox();
            btnAverage = new QUADATIAButton(components);
            btnCalculate = new QUADATIAButton(components);
            btnTargetFromGraph = new QUADATIAButton(components);
            btnTargetFromList = new QUADATIAButton(components);
            btnSourceFromList = new QUADATIAButton(components);
            btnSourceFromGraph = new QUADATIAButton(components);
            btnCurrentPosition = new QUADATIAButton(components);
            txtSourceY = new QUADATIATextBox();
            txtTargetY = new QUADATIATextBox();
            txtTargetX = new QUADATIATextBox();
            txtSourceH = new QUADATIATextBox();
            txtTargetH = new QUADATIATextBox();
            txtSourceX = new QUADATIATextBox();
            label1 = new Label();
            label2 = new Label();
            labelSourceY = new Label();
            labelSourceH = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            labelSourceX = new Label();
            txtOffsetH = new QUADATIATextBox();
            labelOffset1 = new Label();
            labelOffset2 = new Label();
            labelOffset3 = new Label();
            txtOffsetX = new QUADATIATextBox();
            txtOffsetY = new QUADATIATextBox();
            panelParameter = new PanelEx(components);
            groupOffset = new QUADATIA.UI.Controls.GroupBox();
            chkOption = new CheckBox();
            btnExport = new ImageButton();
            btnImport = new ImageButton();
            btnCancelUse = new ImageButton();
            btnApply = new ImageButton();
            groupCurrent = new QUADATIA.UI.Controls.GroupBox();
            labelCurrentX = new Label();
            labelCurrentY = new Label();
            labelCurrentH = new Label();
            labelCurrent1 = new Label();
            labelCurrent2 = new Label();
            labelCurrent3 = new Label();
            panelCalculate = new PanelEx(components);
            label6 = new Label();
            txtInfo = new QUADATIATextBox();
            btnCalculatePage = new ImageButton();
            btnParameterPage = new ImageButton();
            btnAntenna = new ImageButton();
            panelParameter.SuspendLayout();
            groupOffset.SuspendLayout();
            groupCurrent.SuspendLayout();
            panelCalculate.SuspendLayout();
            SuspendLayout();
            // 
            // chkShowXyh
            // 
            resources.ApplyResources(chkShowXyh, "chkShowXyh");
            chkShowXyh.Checked = true;
            chkShowXyh.CheckState = CheckState.Checked;
            chkShowXyh.Name = "chkShowXyh";
            chkShowXyh.CheckStateChanged += new EventHandler(chkShowXyh_CheckStateChanged);
            // 
            // btnAverage
            // 
            resources.ApplyResources(btnAverage, "btnAverage");
            btnAverage.AsSwitch = false;
            btnAverage.ButtonBackground = null;
            btnAverage.ButtonBorder = true;
            btnAverage.ButtonBorderColor = Color.Gray;
            btnAverage.ButtonBorderPressedColor = Color.Black;
            btnAverage.ButtonBorderWidth = 1;
            btnAverage.ButtonPressedColor = Color.LightBlue;
            btnAverage.ButtonTransparanceBackground = true;
            btnAverage.Checked = false;
            btnAverage.DialogResult = DialogResult.None;
            btnAverage.FlatApperance = false;
            btnAverage.ForeColor = Color.Black;
            btnAverage.Name = "btnAverage";
            btnAverage.Click += new EventHandler(btnAverage_Click);
            // 
            // btnCalculate
            // 
            resources.ApplyResources(btnCalculate, "btnCalculate");
            btnCalculate.AsSwitch = false;
            btnCalculate.ButtonBackground = null;
            btnCalculate.ButtonBorder = true;
            btnCalculate.ButtonBorderColor = Color.Gray;
            btnCalculate.ButtonBorderPressedColor = Color.Black;
            btnCalculate.ButtonBorderWidth = 1;
            btnCalculate.ButtonPressedColor = Color.LightBlue;
            btnCalculate.ButtonTransparanceBackground = true;
            btnCalculate.Checked = false;
            btnCalculate.DialogResult = DialogResult.None;
            btnCalculate.FlatApperance = false;
            btnCalculate.ForeColor = Color.Black;
            btnCalculate.Name = "btnCalculate";
            btnCalculate.Click += new EventHandler(btnCalculate_Click);
            // 
            // btnTargetFromGraph
            // 
            resources.ApplyResources(btnTargetFromGraph, "btnTargetFromGraph");
            btnTargetFromGraph.AsSwitch = false;
            btnTargetFromGraph.ButtonBackground = (Image)resources.GetObject("btnTargetFromGraph.ButtonBackground");
            btnTargetFromGraph.ButtonBorder = true;
            btnTargetFromGraph.ButtonBorderColor = Color.Gray;
            btnTargetFromGraph.ButtonBorderPressedColor = Color.Black;
            btnTargetFromGraph.ButtonBorderWidth = 1;
            btnTargetFromGraph.ButtonPressedColor = Color.LightBlue;
            btnTargetFromGraph.ButtonTransparanceBackground = false;
            btnTargetFromGraph.Checked = false;
            btnTargetFromGraph.DialogResult = DialogResult.None;
            btnTargetFromGraph.FlatApperance = false;
            btnTargetFromGraph.Name = "btnTargetFromGraph";
            btnTargetFromGraph.Click += new EventHandler(btnTargetFromGraph_Click);
            // 
            // btnTargetFromList
            // 
            resources.ApplyResources(btnTargetFromList, "btnTargetFromList");
            btnTargetFromList.AsSwitch = false;
            btnTargetFromList.ButtonBackground = (Image)resources.GetObject("btnTargetFromList.ButtonBackground");
            btnTargetFromList.ButtonBorder = true;
            btnTargetFromList.ButtonBorderColor = Color.Gray;
            btnTargetFromList.ButtonBorderPressedColor = Color.Black;
            btnTargetFromList.ButtonBorderWidth = 1;
            btnTargetFromList.ButtonPressedColor = Color.LightBlue;
            btnTargetFromList.ButtonTransparanceBackground = false;
            btnTargetFromList.Checked = false;
            btnTargetFromList.DialogResult = DialogResult.None;
            btnTargetFromList.FlatApperance = false;
            btnTargetFromList.Name = "btnTargetFromList";
            btnTargetFromList.Click += new EventHandler(btnTargetFromList_Click);
            // 
            // btnSourceFromList
            // 
            resources.ApplyResources(btnSourceFromList, "btnSourceFromList");
            btnSourceFromList.AsSwitch = false;
            btnSourceFromList.ButtonBackground = (Image)resources.GetObject("btnSourceFromList.ButtonBackground");
            btnSourceFromList.ButtonBorder = true;
            btnSourceFromList.ButtonBorderColor = Color.Gray;
            btnSourceFromList.ButtonBorderPressedColor = Color.Black;
            btnSourceFromList.ButtonBorderWidth = 1;
            btnSourceFromList.ButtonPressedColor = Color.LightBlue;
            btnSourceFromList.ButtonTransparanceBackground = false;
            btnSourceFromList.Checked = false;
            btnSourceFromList.DialogResult = DialogResult.None;
            btnSourceFromList.FlatApperance = false;
            btnSourceFromList.Name = "btnSourceFromList";
            btnSourceFromList.Click += new EventHandler(btnSourceFromList_Click);
            // 
            // btnSourceFromGraph
            // 
            resources.ApplyResources(btnSourceFromGraph, "btnSourceFromGraph");
            btnSourceFromGraph.AsSwitch = false;
            btnSourceFromGraph.ButtonBackground = (Image)resources.GetObject("btnSourceFromGraph.ButtonBackground");
            btnSourceFromGraph.ButtonBorder = true;
            btnSourceFromGraph.ButtonBorderColor = Color.Gray;
            btnSourceFromGraph.ButtonBorderPressedColor = Color.Black;
            btnSourceFromGraph.ButtonBorderWidth = 1;
            btnSourceFromGraph.ButtonPressedColor = Color.LightBlue;
            btnSourceFromGraph.ButtonTransparanceBackground = false;
            btnSourceFromGraph.Checked = false;
            btnSourceFromGraph.DialogResult = DialogResult.None;
            btnSourceFromGraph.FlatApperance = false;
            btnSourceFromGraph.Name = "btnSourceFromGraph";
            btnSourceFromGraph.Click += new EventHandler(btnSourceFromGraph_Click);
            // 
            // btnCurrentPosition
            // 
            resources.ApplyResources(btnCurrentPosition, "btnCurrentPosition");
            btnCurrentPosition.AsSwitch = false;
            btnCurrentPosition.ButtonBackground = (Image)resources.GetObject("btnCurrentPosition.ButtonBackground");
            btnCurrentPosition.ButtonBorder = true;
            btnCurrentPosition.ButtonBorderColor = Color.Gray;
            btnCurrentPosition.ButtonBorderPressedColor = Color.Black;
            btnCurrentPosition.ButtonBorderWidth = 1;
            btnCurrentPosition.ButtonPressedColor = Color.LightBlue;
            btnCurrentPosition.ButtonTransparanceBackground = false;
            btnCurrentPosition.Checked = false;
            btnCurrentPosition.DialogResult = DialogResult.None;
            btnCurrentPosition.FlatApperance = false;
            btnCurrentPosition.Name = "btnCurrentPosition";
            btnCurrentPosition.Click += new EventHandler(btnCurrentPosition_Click);
            // 
            // txtSourceY
            // 
            resources.ApplyResources(txtSourceY, "txtSourceY");
            txtSourceY.CaptionText = "";
            txtSourceY.data = 0d;
            txtSourceY.InputType = QUADATIA.UI.InputType.Double;
            txtSourceY.Max = double.MaxValue;
            txtSourceY.Min = -2147483648d;
            txtSourceY.Name = "txtSourceY";
            txtSourceY.Sign = true;
            txtSourceY.Tag = "0";
            // 
            // txtTargetY
            // 
            resources.ApplyResources(txtTargetY, "txtTargetY");
            txtTargetY.CaptionText = "";
            txtTargetY.data = 0d;
            txtTargetY.InputType = QUADATIA.UI.InputType.Double;
            txtTargetY.Max = double.MaxValue;
            txtTargetY.Min = -2147483648d;
            txtTargetY.Name = "txtTargetY";
            txtTargetY.Sign = true;
            txtTargetY.Tag = "0";
            // 
            // txtTargetX
            // 
            resources.ApplyResources(txtTargetX, "txtTargetX");
            txtTargetX.CaptionText = "";
            txtTargetX.data = 0d;
            txtTargetX.InputType = QUADATIA.UI.InputType.Double;
            txtTargetX.Max = double.MaxValue;
            txtTargetX.Min = -2147483648d;
            txtTargetX.Name = "txtTargetX";
            txtTargetX.Sign = true;
            txtTargetX.Tag = "0";
            // 
            // txtSourceH
            // 
            resources.ApplyResources(txtSourceH, "txtSourceH");
            txtSourceH.CaptionText = "";
            txtSourceH.data = 0d;
            txtSourceH.InputType = QUADATIA.UI.InputType.Double;
            txtSourceH.Max = double.MaxValue;
            txtSourceH.Min = -2147483648d;
            txtSourceH.Name = "txtSourceH";
            txtSourceH.Sign = true;
            txtSourceH.Tag = "0";
            // 
            // txtTargetH
            // 
            resources.ApplyResources(txtTargetH, "txtTargetH");
            txtTargetH.CaptionText = "";
            txtTargetH.data = 0d;
            txtTargetH.InputType = QUADATIA.UI.InputType.Double;
            txtTargetH.Max = double.MaxValue;
            txtTargetH.Min = -2147483648d;
            txtTargetH.Name = "txtTargetH";
            txtTargetH.Sign = true;
            txtTargetH.Tag = "0";
            // 
            // txtSourceX
            // 
            resources.ApplyResources(txtSourceX, "txtSourceX");
            txtSourceX.CaptionText = "";
            txtSourceX.data = 0d;
            txtSourceX.InputType = QUADATIA.UI.InputType.Double;
            txtSourceX.Max = double.MaxValue;
            txtSourceX.Min = -2147483648d;
            txtSourceX.Name = "txtSourceX";
            txtSourceX.Sign = true;
            txtSourceX.Tag = "0";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // labelSourceY
            // 
            resources.ApplyResources(labelSourceY, "labelSourceY");
            labelSourceY.Name = "labelSourceY";
            // 
            // labelSourceH
            // 
            resources.ApplyResources(labelSourceH, "labelSourceH");
            labelSourceH.Name = "labelSourceH";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // labelSourceX
            // 
            resources.ApplyResources(labelSourceX, "labelSourceX");
            labelSourceX.Name = "labelSourceX";
            // 
            // txtOffsetH
            // 
            resources.ApplyResources(txtOffsetH, "txtOffsetH");
            txtOffsetH.CaptionText = "";
            txtOffsetH.data = 0d;
            txtOffsetH.InputType = QUADATIA.UI.InputType.Double;
            txtOffsetH.Max = double.MaxValue;
            txtOffsetH.Min = -2147483648d;
            txtOffsetH.Name = "txtOffsetH";
            txtOffsetH.Sign = true;
            txtOffsetH.Tag = "0";
            // 
            // labelOffset1
            // 
            resources.ApplyResources(labelOffset1, "labelOffset1");
            labelOffset1.Name = "labelOffset1";
            // 
            // labelOffset2
            // 
            resources.ApplyResources(labelOffset2, "labelOffset2");
            labelOffset2.Name = "labelOffset2";
            // 
            // labelOffset3
            // 
            resources.ApplyResources(labelOffset3, "labelOffset3");
            labelOffset3.Name = "labelOffset3";
            // 
            // txtOffsetX
            // 
            resources.ApplyResources(txtOffsetX, "txtOffsetX");
            txtOffsetX.CaptionText = "";
            txtOffsetX.data = 0d;
            txtOffsetX.InputType = QUADATIA.UI.InputType.Double;
            txtOffsetX.Max = double.MaxValue;
            txtOffsetX.Min = -2147483648d;
            txtOffsetX.Name = "txtOffsetX";
            txtOffsetX.Sign = true;
            txtOffsetX.Tag = "0";
            // 
            // txtOffsetY
            // 
            resources.ApplyResources(txtOffsetY, "txtOffsetY");
            txtOffsetY.CaptionText = "";
            txtOffsetY.data = 0d;
            txtOffsetY.InputType = QUADATIA.UI.InputType.Double;
            txtOffsetY.Max = double.MaxValue;
            txtOffsetY.Min = -2147483648d;
            txtOffsetY.Name = "txtOffsetY";
            txtOffsetY.Sign = true;
            txtOffsetY.Tag = "0";
            // 
            // panelParameter
            // 
            resources.ApplyResources(panelParameter, "panelParameter");
            panelParameter.BoardColor = Color.Black;
            panelParameter.BoardLine = true;
            panelParameter.Controls.Add(groupOffset);
            panelParameter.Controls.Add(btnExport);
            panelParameter.Controls.Add(btnImport);
            panelParameter.Controls.Add(btnCancelUse);
            panelParameter.Controls.Add(btnApply);
            panelParameter.Controls.Add(groupCurrent);
            panelParameter.Name = "panelParameter";
            // 
            // groupOffset
            // 
            resources.ApplyResources(groupOffset, "groupOffset");
            groupOffset.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.None;
            groupOffset.Controls.Add(chkOption);
            groupOffset.Controls.Add(txtOffsetX);
            groupOffset.Controls.Add(labelOffset2);
            groupOffset.Controls.Add(labelOffset3);
            groupOffset.Controls.Add(labelOffset1);
            groupOffset.Controls.Add(txtOffsetY);
            groupOffset.Controls.Add(txtOffsetH);
            groupOffset.Name = "groupOffset";
            // 
            // chkOption
            // 
            resources.ApplyResources(chkOption, "chkOption");
            chkOption.Name = "chkOption";
            chkOption.CheckStateChanged += new EventHandler(chkOption_CheckStateChanged);
            // 
            // btnExport
            // 
            resources.ApplyResources(btnExport, "btnExport");
            btnExport.BorderColor = Color.Black;
            btnExport.BorderStyle = ImageButton.BorderStyleType.Single;
            btnExport.ButtonStyle = ImageButton.ButtonStyleType.Rectangle;
            btnExport.ChangeCheckWhenClick = false;
            btnExport.Checked = false;
            btnExport.DrawFocusLine = false;
            btnExport.ImageAlign = ImageButton.Align.Left;
            btnExport.ImageDisabled = null;
            btnExport.ImageEnabled = null;
            btnExport.ImageSize = new Size(0, 0);
            btnExport.IsCheckButton = false;
            btnExport.MoveText = true;
            btnExport.Name = "btnExport";
            btnExport.PressedColorForSingleBorder = Color.LightCyan;
            btnExport.Space = 2;
            btnExport.TransparenceImage = false;
            btnExport.Click += new EventHandler(btnExport_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(btnImport, "btnImport");
            btnImport.BorderColor = Color.Black;
            btnImport.BorderStyle = ImageButton.BorderStyleType.Single;
            btnImport.ButtonStyle = ImageButton.ButtonStyleType.Rectangle;
            btnImport.ChangeCheckWhenClick = false;
            btnImport.Checked = false;
            btnImport.DrawFocusLine = false;
            btnImport.ImageAlign = ImageButton.Align.Left;
            btnImport.ImageDisabled = null;
            btnImport.ImageEnabled = null;
            btnImport.ImageSize = new Size(0, 0);
            btnImport.IsCheckButton = false;
            btnImport.MoveText = true;
            btnImport.Name = "btnImport";
            btnImport.PressedColorForSingleBorder = Color.LightCyan;
            btnImport.Space = 2;
            btnImport.TransparenceImage = false;
            btnImport.Click += new EventHandler(btnImport_Click);
            // 
            // btnCancelUse
            // 
            resources.ApplyResources(btnCancelUse, "btnCancelUse");
            btnCancelUse.BorderColor = Color.Black;
            btnCancelUse.BorderStyle = ImageButton.BorderStyleType.Single;
            btnCancelUse.ButtonStyle = ImageButton.ButtonStyleType.Rectangle;
            btnCancelUse.ChangeCheckWhenClick = true;
            btnCancelUse.Checked = false;
            btnCancelUse.DrawFocusLine = false;
            btnCancelUse.ImageAlign = ImageButton.Align.Left;
            btnCancelUse.ImageDisabled = null;
            btnCancelUse.ImageEnabled = null;
            btnCancelUse.ImageSize = new Size(0, 0);
            btnCancelUse.IsCheckButton = true;
            btnCancelUse.MoveText = true;
            btnCancelUse.Name = "btnCancelUse";
            btnCancelUse.PressedColorForSingleBorder = Color.LightCyan;
            btnCancelUse.Space = 2;
            btnCancelUse.TransparenceImage = false;
            btnCancelUse.Click += new EventHandler(btnCancelUse_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(btnApply, "btnApply");
            btnApply.BorderColor = Color.Black;
            btnApply.BorderStyle = ImageButton.BorderStyleType.Single;
            btnApply.ButtonStyle = ImageButton.ButtonStyleType.Rectangle;
            btnApply.ChangeCheckWhenClick = true;
            btnApply.Checked = false;
            btnApply.DrawFocusLine = false;
            btnApply.ImageAlign = ImageButton.Align.Left;
            btnApply.ImageDisabled = null;
            btnApply.ImageEnabled = null;
            btnApply.ImageSize = new Size(0, 0);
            btnApply.IsCheckButton = true;
            btnApply.MoveText = true;
            btnApply.Name = "btnApply";
            btnApply.PressedColorForSingleBorder = Color.LightCyan;
            btnApply.Space = 2;
            btnApply.TransparenceImage = false;
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // groupCurrent
            // 
            resources.ApplyResources(groupCurrent, "groupCurrent");
            groupCurrent.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.None;
            groupCurrent.Controls.Add(labelCurrentX);
            groupCurrent.Controls.Add(labelCurrentY);
            groupCurrent.Controls.Add(labelCurrentH);
            groupCurrent.Controls.Add(labelCurrent1);
            groupCurrent.Controls.Add(labelCurrent2);
            groupCurrent.Controls.Add(labelCurrent3);
            groupCurrent.Name = "groupCurrent";
            // 
            // labelCurrentX
            // 
            resources.ApplyResources(labelCurrentX, "labelCurrentX");
            labelCurrentX.Name = "labelCurrentX";
            // 
            // labelCurrentY
            // 
            resources.ApplyResources(labelCurrentY, "labelCurrentY");
            labelCurrentY.Name = "labelCurrentY";
            // 
            // labelCurrentH
            // 
            resources.ApplyResources(labelCurrentH, "labelCurrentH");
            labelCurrentH.Name = "labelCurrentH";
            // 
            // labelCurrent1
            // 
            resources.ApplyResources(labelCurrent1, "labelCurrent1");
            labelCurrent1.Name = "labelCurrent1";
            // 
            // labelCurrent2
            // 
            resources.ApplyResources(labelCurrent2, "labelCurrent2");
            labelCurrent2.Name = "labelCurrent2";
            // 
            // labelCurrent3
            // 
            resources.ApplyResources(labelCurrent3, "labelCurrent3");
            labelCurrent3.Name = "labelCurrent3";
            // 
            // panelCalculate
            // 
            resources.ApplyResources(panelCalculate, "panelCalculate");
            panelCalculate.BoardColor = Color.Black;
            panelCalculate.BoardLine = true;
            panelCalculate.Controls.Add(chkShowXyh);
            panelCalculate.Controls.Add(btnCalculate);
            panelCalculate.Controls.Add(btnAverage);
            panelCalculate.Controls.Add(labelSourceX);
            panelCalculate.Controls.Add(label5);
            panelCalculate.Controls.Add(btnTargetFromGraph);
            panelCalculate.Controls.Add(label6);
            panelCalculate.Controls.Add(label4);
            panelCalculate.Controls.Add(btnTargetFromList);
            panelCalculate.Controls.Add(label3);
            panelCalculate.Controls.Add(btnSourceFromList);
            panelCalculate.Controls.Add(labelSourceH);
            panelCalculate.Controls.Add(btnSourceFromGraph);
            panelCalculate.Controls.Add(labelSourceY);
            panelCalculate.Controls.Add(btnCurrentPosition);
            panelCalculate.Controls.Add(label2);
            panelCalculate.Controls.Add(txtSourceY);
            panelCalculate.Controls.Add(label1);
            panelCalculate.Controls.Add(txtTargetY);
            panelCalculate.Controls.Add(txtSourceX);
            panelCalculate.Controls.Add(txtTargetX);
            panelCalculate.Controls.Add(txtInfo);
            panelCalculate.Controls.Add(txtTargetH);
            panelCalculate.Controls.Add(txtSourceH);
            panelCalculate.Name = "panelCalculate";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // txtInfo
            // 
            resources.ApplyResources(txtInfo, "txtInfo");
            txtInfo.CaptionText = "";
            txtInfo.data = 0d;
            txtInfo.InputType = QUADATIA.UI.InputType.Text;
            txtInfo.Max = 0d;
            txtInfo.Min = 0d;
            txtInfo.Name = "txtInfo";
            txtInfo.Sign = true;
            txtInfo.Tag = "0";
            // 
            // btnCalculatePage
            // 
            resources.ApplyResources(btnCalculatePage, "btnCalculatePage");
            btnCalculatePage.BorderColor = Color.Black;
            btnCalculatePage.BorderStyle = ImageButton.BorderStyleType.Single;
            btnCalculatePage.ButtonStyle = ImageButton.ButtonStyleType.Rectangle;
            btnCalculatePage.ChangeCheckWhenClick = false;
            btnCalculatePage.Checked = true;
            btnCalculatePage.DrawFocusLine = false;
            btnCalculatePage.ImageAlign = ImageButton.Align.Left;
            btnCalculatePage.ImageDisabled = null;
            btnCalculatePage.ImageEnabled = null;
            btnCalculatePage.ImageSize = new Size(0, 0);
            btnCalculatePage.IsCheckButton = true;
            btnCalculatePage.MoveText = true;
            btnCalculatePage.Name = "btnCalculatePage";
            btnCalculatePage.PressedColorForSingleBorder = Color.LightCyan;
            btnCalculatePage.Space = 2;
            btnCalculatePage.TransparenceImage = false;
            btnCalculatePage.Click += new EventHandler(btnCalculatePage_Click);
            // 
            // btnParameterPage
            // 
            resources.ApplyResources(btnParameterPage, "btnParameterPage");
            btnParameterPage.BorderColor = Color.Black;
            btnParameterPage.BorderStyle = ImageButton.BorderStyleType.Single;
            btnParameterPage.ButtonStyle = ImageButton.ButtonStyleType.Rectangle;
            btnParameterPage.ChangeCheckWhenClick = false;
            btnParameterPage.Checked = false;
            btnParameterPage.DrawFocusLine = false;
            btnParameterPage.ImageAlign = ImageButton.Align.Left;
            btnParameterPage.ImageDisabled = null;
            btnParameterPage.ImageEnabled = null;
            btnParameterPage.ImageSize = new Size(0, 0);
            btnParameterPage.IsCheckButton = true;
            btnParameterPage.MoveText = true;
            btnParameterPage.Name = "btnParameterPage";
            btnParameterPage.PressedColorForSingleBorder = Color.LightCyan;
            btnParameterPage.Space = 2;
            btnParameterPage.TransparenceImage = false;
            btnParameterPage.Click += new EventHandler(btnParameterPage_Click);
            // 
            // btnAntenna
            // 
            resources.ApplyResources(btnAntenna, "btnAntenna");
            btnAntenna.BorderColor = Color.Black;
            btnAntenna.BorderStyle = ImageButton.BorderStyleType.Single;
            btnAntenna.ButtonStyle = ImageButton.ButtonStyleType.Rectangle;
            btnAntenna.ChangeCheckWhenClick = false;
            btnAntenna.Checked = false;
            btnAntenna.DrawFocusLine = false;
            btnAntenna.ImageAlign = ImageButton.Align.Left;
            btnAntenna.ImageDisabled = null;
            btnAntenna.ImageEnabled = null;
            btnAntenna.ImageSize = new Size(0, 0);
            btnAntenna.IsCheckButton = true;
            btnAntenna.MoveText = true;
            btnAntenna.Name = "btnAntenna";
            btnAntenna.PressedColorForSingleBorder = Color.LightCyan;
            btnAntenna.Space = 2;
            btnAntenna.TransparenceImage = false;
            btnAntenna.Click += new EventHandler(btnAntenna_Click);
            // 
            // ctl_Setting_TruckPointParameter
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            Controls.Add(btnAntenna);
            Controls.Add(btnCalculatePage);
            Controls.Add(btnParameterPage);
            Controls.Add(panelCalculate);
            Controls.Add(panelParameter);
            Name = "ctl_Setting_TruckPointParameter";
            panelParameter.ResumeLayout(false);
            groupOffset.ResumeLayout(false);
            groupCurrent.ResumeLayout(false);
            panelCalculate.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
