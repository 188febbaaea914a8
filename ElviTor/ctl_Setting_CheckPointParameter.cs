/*
 * Edits one point-based correction for the project: a source point (shown as grid X/Y/H) and a
 * target point (shown as grid or as B/L/H, following cbCommProtGGA). Initialize clones the
 * project's correction into regulatePoint, and every handler works on that copy until CloseCheck
 * writes it back and saves. The handlers that pick points fill the source and target fields.
 * LocalSatellite_Click turns those fields into offsets and switches to the result page, where
 * OnGpsNewData shows each live fix with the offsets applied. The GPS handler is attached only by
 * btnEdit_Click and is detached by btnNew_Click and CloseCheck.
 */
using System;
using System.Windows.Forms;
using System.IO;
using QUADATIA.UI.Controls;
using QUADATIA.Data;
using QUADATIA.CommunicationLibrary;

namespace ElviTor
{
    /// <summary>
    /// 校正点参数设置类
    /// </summary>
    public partial class ctl_Setting_CheckPointParameter : QUADATIA.UI.Controls.UserControlEx, QUADATIA.UI.Controls.IClosecheckable
    {
        #region 字段
        /// <summary>
        /// Working copy of the project's correction; edits stay here until CloseCheck copies it
        /// back, and it is set to null once the user discards changes.
        /// </summary>
        private RegulatePoint regulatePoint;
        /// <summary>
        /// Scratch position shared by the point-picking handlers; the target pickers also use its
        /// B/L/H members to carry grid X/Y/H.
        /// </summary>
        private BLH currentBlh = default(BLH);
        #endregion

        #region 构造与析构函数

        /// <summary>
        /// 校正点参数设置。
        /// </summary>
        public ctl_Setting_CheckPointParameter()
        {
            InitializeComponent();
        }
        #endregion

        #region 重写的方法
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // A clone, so that discarding on close leaves Document.ProjectData.Regulate untouched.
            regulatePoint = (RegulatePoint)Document.ProjectData.Regulate.Clone();
            // The apply button shows checked while the correction is active; the cancel button and
            // the manual-offset box take the opposite state.
            btnAntennaHeightSelectByList.Checked = Document.ProjectData.Regulate.IsUsing;
            btnHzSelect.Checked = cbDemo.Enabled = !Document.ProjectData.Regulate.IsUsing;
            UpdateOffsetDisplay(regulatePoint);
            // The offset fields are editable only when the correction is off and manual offset
            // entry is ticked; the designer leaves cbDemo unticked, so they start disabled.
            lngDiff.Enabled = latDiff.Enabled = locationInterval.Enabled = !regulatePoint.IsUsing && cbDemo.Checked;
            // Opens on the input page, which also fills the source and target fields from the
            // working copy.
            btnNew_Click(btnNew, new EventArgs());
        }
        #endregion

        #region 成员方法
        /// <summary>
        /// 关闭前检查并保存校正参数
        /// </summary>
        public bool CloseCheck()
        {
            // Null only after an earlier No answer, so later close checks pass without asking
            // again.
            if (regulatePoint == null)
            {
                return true;
            }
            // The name typed in the input page is stored with the point before it is saved or
            // compared.
            regulatePoint.PtName = txtCpName.Text;
            // An active correction is saved without asking.
            if (regulatePoint.IsUsing)
            {
                Document.ProjectData.Regulate = (RegulatePoint)regulatePoint.Clone();
                Document.ProjectData.SaveProject();
                Document.GpsMsg.Position.GetNewData -= OnGpsNewData;
            }
            else if (!Document.ProjectData.Regulate.Equals(regulatePoint))
            {
                // Yes saves and closes, No discards and closes, Cancel keeps the control open by
                // returning false.
                DialogResult result = MessageBox.Show(Properties.Resources.RegulateSaveQuestion, Properties.Resources.Tip, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                switch (result)
                {
                    case DialogResult.Yes:
                        Document.ProjectData.Regulate = (RegulatePoint)regulatePoint.Clone();
                        Document.ProjectData.SaveProject();
                        Document.GpsMsg.Position.GetNewData -= OnGpsNewData;
                        break;
                    case DialogResult.No:
                        regulatePoint = null;
                        Document.GpsMsg.Position.GetNewData -= OnGpsNewData;
                        return true;
                    case DialogResult.Cancel:
                        return false;
                }
            }
            // Removing a handler that is not attached does nothing, so the repeated removals on
            // the paths above do no harm.
            Document.GpsMsg.Position.GetNewData -= OnGpsNewData;
            return true;
        }

        /// <summary>
        /// 实时显示校正后的当前坐标
        /// </summary>
        private void OnGpsNewData(GpsPoint point)
        {
            // Invoke below runs this on the control's thread, where the labels can be changed.
            EventHandler handler = delegate
            {
                BLH blh = default(BLH);
                // Offsets are subtracted from the raw fix, and the antenna height too for H; for
                // example, H 50.000 with Dh 1.200 and AntH 1.800 gives 47.000.
                blh.B = point.Blh84.B - regulatePoint.Db;
                blh.L = point.Blh84.L - regulatePoint.Dl;
                blh.H = point.Blh84.H - regulatePoint.Dh - Document.EnvironmentSet.AntCurrent.AntH;
                XYH xyh = default(XYH);
                Document.BLH2XYh(blh, ref xyh);
                // The truckpt offsets are removed after the conversion, so they are in grid units,
                // not degrees.
                xyh.x = xyh.x - Document.ProjectData.truckpt.Dx;
                xyh.y = xyh.y - Document.ProjectData.truckpt.Dy;
                xyh.h = xyh.h - Document.ProjectData.truckpt.Dh;
                label17.Text = xyh.x.ToString("F3");
                label18.Text = xyh.y.ToString("F3");
                label19.Text = xyh.h.ToString("F3");
            };
            try
            {
                // Exceptions from Invoke, such as once the control's handle is gone, are swallowed
                // so the GPS event source is not disturbed.
                Invoke(handler);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 显示源点平面坐标
        /// </summary>
        private void ShowSourceXyh()
        {
            XYH xyh = default(XYH);
            // Source fields always show grid values: x in ntripBand, y in login, h in
            // ntripVersion.
            Document.BLH2XYh(currentBlh, ref xyh);
            ntripBand.data = xyh.x;
            login.data = xyh.y;
            ntripVersion.data = xyh.h;
        }

        /// <summary>
        /// 显示源点与目标点的坐标差
        /// </summary>
        private void UpdateOffsetDisplay(RegulatePoint point)
        {
            double sourceX = 0d;
            double sourceY = 0d;
            double sourceH = 0d;
            double targetX = 0d;
            double targetY = 0d;
            double targetH = 0d;
            // Both points are converted to grid so the differences are in grid units; source x
            // 1000.500 and target x 1000.200 give 0.300 in lngDiff.
            Document.BLH2XYh(point.SB, point.SL, point.SH, ref sourceX, ref sourceY, ref sourceH);
            Document.BLH2XYh(point.TB, point.TL, point.TH, ref targetX, ref targetY, ref targetH);
            lngDiff.data = sourceX - targetX;
            latDiff.data = sourceY - targetY;
            locationInterval.data = sourceH - targetH;
            // Requests a repaint after the field values change.
            Invalidate();
        }

        /// <summary>
        /// 以当前位置和输入的坐标差计算校正参数
        /// </summary>
        private void ComputeFromCurrentPosition(ref RegulatePoint point)
        {
            // The target is the current fix as received, with no antenna height removed.
            point.TB = Document.GpsMsg.Position.Data.Blh84.B;
            point.TL = Document.GpsMsg.Position.Data.Blh84.L;
            point.TH = Document.GpsMsg.Position.Data.Blh84.H;
            XYH xyh = default(XYH);
            Document.BLH2XYh(Document.GpsMsg.Position.Data.Blh84, ref xyh);
            // The source is the current grid position moved by the typed offsets; x 3000.000 plus
            // lngDiff 0.250 becomes 3000.250 before conversion back to B/L/H.
            Document.xyh2BLH(xyh.x + lngDiff.data, xyh.y + latDiff.data, xyh.h + locationInterval.data, ref point.SB, ref point.SL, ref point.SH);
            // Same rule as LocalSatellite_Click: offset = source − target, so a live fix at the
            // source is later shown at the target.
            point.Db = point.SB - point.TB;
            point.Dl = point.SL - point.TL;
            point.Dh = point.SH - point.TH;
            point.IsUsing = true;
        }
        #endregion

        #region 事件函数
        /// <summary>
        /// 目标点坐标在平面坐标与大地坐标之间切换
        /// </summary>
        private void cbCommProtGGA_CheckStateChanged(object sender, EventArgs e)
        {
            // Old values are read first because all three fields are overwritten with the
            // converted ones.
            double first = serverDefinition.data;
            double second = nciLoginPort.data;
            double height = FixedLat.data;
            double x = 0d;
            double y = 0d;
            double h = 0d;
            // Ticked means the target fields show grid X/Y; the values are read as B/L/H and
            // converted to grid. Unticked does the reverse.
            if (cbCommProtGGA.Checked)
            {
                Document.BLH2XYh(first, second, height, ref x, ref y, ref h);
                label5.Text = "X:";
                label9.Text = "Y:";
                label6.Text = "H:";
                serverDefinition.InputType = QUADATIA.UI.InputType.Double;
                nciLoginPort.InputType = QUADATIA.UI.InputType.Double;
            }
            else
            {
                Document.xyh2BLH(first, second, height, ref x, ref y, ref h);
                label5.Text = "B:";
                label9.Text = "L:";
                label6.Text = "H:";
                serverDefinition.InputType = QUADATIA.UI.InputType.Latitude;
                nciLoginPort.InputType = QUADATIA.UI.InputType.Longitude;
            }
            serverDefinition.data = x;
            nciLoginPort.data = y;
            FixedLat.data = height == height ? h : h;
        }

        /// <summary>
        /// 切换到校正点输入页
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // The input page has no live display, so GPS updates are detached here.
            Document.GpsMsg.Position.GetNewData -= OnGpsNewData;
            pnlList.Visible = btnNew.Checked = true;
            pnlCurrentStation.Visible = btnEdit.Checked = false;
            XYH xyh = default(XYH);
            // Source fields always show grid coordinates, whatever the checkbox says.
            Document.BLH2XYh(regulatePoint.SB, regulatePoint.SL, regulatePoint.SH, ref xyh.x, ref xyh.y, ref xyh.h);
            ntripBand.data = xyh.x;
            login.data = xyh.y;
            ntripVersion.data = xyh.h;
            // The target is shown in grid form only when cbCommProtGGA is ticked; otherwise the
            // stored B/L/H go in directly.
            if (cbCommProtGGA.Checked)
            {
                double x = 0d;
                double y = 0d;
                double h = 0d;
                Document.BLH2XYh(regulatePoint.TB, regulatePoint.TL, regulatePoint.TH, ref x, ref y, ref h);
                serverDefinition.data = x;
                nciLoginPort.data = y;
                FixedLat.data = h;
                return;
            }
            serverDefinition.data = regulatePoint.TB;
            nciLoginPort.data = regulatePoint.TL;
            FixedLat.data = regulatePoint.TH;
        }

        /// <summary>
        /// 切换到校正结果页
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The result page shows corrected live coordinates, so it listens for new fixes.
            Document.GpsMsg.Position.GetNewData += OnGpsNewData;
            pnlList.Visible = btnNew.Checked = false;
            pnlCurrentStation.Visible = btnEdit.Checked = true;
            // Resyncs the apply and cancel buttons and the offset fields with the working copy,
            // which LocalSatellite_Click may just have changed.
            btnAntennaHeightSelectByList.Checked = regulatePoint.IsUsing;
            btnHzSelect.Checked = cbDemo.Enabled = !regulatePoint.IsUsing;
            UpdateOffsetDisplay(regulatePoint);
            lngDiff.Enabled = latDiff.Enabled = locationInterval.Enabled = !regulatePoint.IsUsing && cbDemo.Checked;
        }

        /// <summary>
        /// 取当前位置作为源点
        /// </summary>
        private void QUADATIAButton4_Click(object sender, EventArgs e)
        {
            // The antenna height is removed from the fix so the source refers to the ground point.
            currentBlh = Document.GpsMsg.Position.Data.Blh84;
            currentBlh.H = currentBlh.H - Document.EnvironmentSet.AntCurrent.AntH;
            ShowSourceXyh();
        }

        /// <summary>
        /// 平滑采集源点
        /// </summary>
        private void QUADATIAButton5_Click(object sender, EventArgs e)
        {
            // Both corrections are turned off while the averaging dialog runs and are restored
            // after it closes, whether OK or not.
            bool truckUsing = Document.ProjectData.truckpt.IsUsing;
            bool regulateUsing = Document.ProjectData.Regulate.IsUsing;
            Document.ProjectData.truckpt.IsUsing = false;
            Document.ProjectData.Regulate.IsUsing = false;
            if (frmAverage.Instance.ShowDialog(this) == DialogResult.OK)
            {
                currentBlh = frmAverage.Instance.AverageBLH;
                ShowSourceXyh();
            }
            Document.ProjectData.truckpt.IsUsing = truckUsing;
            Document.ProjectData.Regulate.IsUsing = regulateUsing;
        }

        /// <summary>
        /// 从点库选择源点
        /// </summary>
        private void QUADATIAButton3_Click(object sender, EventArgs e)
        {
            // On OK the chosen point becomes the source, and the source fields are refilled from
            // it.
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                StorePoint point = frmPointFromList.Instance.ReturnPt as StorePoint;
                // A stored point gives its measured position; a point of the other lists its grid
                // coordinates.
                if (point != null)
                    currentBlh = point.Blh84;
                else
                    Document.xyh2BLH(frmPointFromList.Instance.ReturnPt.Xyh, ref currentBlh);
                ShowSourceXyh();
            }
        }

        /// <summary>
        /// 从图上选择源点
        /// </summary>
        private void QUADATIAButton2_Click(object sender, EventArgs e)
        {
            // Printing of the stake and control point libraries is turned off while picking on the
            // graph and restored afterwards.
            bool printStake = Document.SurveySet.IsPrintStakePtLib;
            bool printControl = Document.SurveySet.IsPrintControlPtLib;
            Document.SurveySet.IsPrintControlPtLib = false;
            Document.SurveySet.IsPrintStakePtLib = false;
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                XYH xyh = frmPointFromGraph.Instance.SelectPt.Xyh;
                Document.xyh2BLH(xyh, ref currentBlh);
                // The picked grid values are shown as they are, without converting back through
                // currentBlh.
                ntripBand.data = xyh.x;
                login.data = xyh.y;
                ntripVersion.data = xyh.h;
            }
            Document.SurveySet.IsPrintStakePtLib = printStake;
            Document.SurveySet.IsPrintControlPtLib = printControl;
        }

        /// <summary>
        /// 从点库选择目标点
        /// </summary>
        private void QUADATIAButtonXYH_Click(object sender, EventArgs e)
        {
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                // In grid mode the picked X/Y/H are stored in currentBlh's B/L/H as is;
                // LocalSatellite_Click rebuilds currentBlh from the source fields, so the source
                // is not lost.
                if (cbCommProtGGA.Checked)
                {
                    currentBlh.B = frmPointFromList.Instance.ReturnPt.Xyh.x;
                    currentBlh.L = frmPointFromList.Instance.ReturnPt.Xyh.y;
                    currentBlh.H = frmPointFromList.Instance.ReturnPt.Xyh.h;
                }
                else
                {
                    Document.xyh2BLH(frmPointFromList.Instance.ReturnPt.Xyh, ref currentBlh);
                }
                // The picked point's name becomes the correction's name.
                txtCpName.Text = frmPointFromList.Instance.ReturnPt.PointName;
                serverDefinition.data = currentBlh.B;
                nciLoginPort.data = currentBlh.L;
                FixedLat.data = currentBlh.H;
            }
        }

        /// <summary>
        /// 从图上选择目标点
        /// </summary>
        private void QUADATIAButton1_Click(object sender, EventArgs e)
        {
            // Same as the list picker, with the point taken from the graph.
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                if (cbCommProtGGA.Checked)
                {
                    currentBlh.B = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                    currentBlh.L = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                    currentBlh.H = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                }
                else
                {
                    Document.xyh2BLH(frmPointFromGraph.Instance.SelectPt.Xyh, ref currentBlh);
                }
                txtCpName.Text = frmPointFromGraph.Instance.SelectPt.PointName;
                serverDefinition.data = currentBlh.B;
                nciLoginPort.data = currentBlh.L;
                FixedLat.data = currentBlh.H;
            }
        }

        /// <summary>
        /// 计算并启用校正参数
        /// </summary>
        private void LocalSatellite_Click(object sender, EventArgs e)
        {
            // The source is read from the grid fields and converted, so values typed in by hand
            // are used too.
            Document.xyh2BLH(new XYH() { x = ntripBand.data, y = login.data, h = ntripVersion.data }, ref currentBlh);
            regulatePoint.SB = currentBlh.B;
            regulatePoint.SL = currentBlh.L;
            regulatePoint.SH = currentBlh.H;
            // Target fields hold grid values when ticked and need converting; otherwise they are
            // already B/L/H.
            if (cbCommProtGGA.Checked)
            {
                Document.xyh2BLH(serverDefinition.data, nciLoginPort.data, FixedLat.data, ref regulatePoint.TB, ref regulatePoint.TL, ref regulatePoint.TH);
            }
            else
            {
                regulatePoint.TB = serverDefinition.data;
                regulatePoint.TL = nciLoginPort.data;
                regulatePoint.TH = FixedLat.data;
            }
            // Offsets in degrees and height; with SB 30.0000010 and TB 30.0000000, Db is
            // 0.0000010.
            regulatePoint.Db = regulatePoint.SB - regulatePoint.TB;
            regulatePoint.Dl = regulatePoint.SL - regulatePoint.TL;
            regulatePoint.Dh = regulatePoint.SH - regulatePoint.TH;
            regulatePoint.IsUsing = true;
            UpdateOffsetDisplay(regulatePoint);
            // Moves to the result page, which starts the live corrected display.
            btnEdit_Click(btnEdit, e);
        }

        /// <summary>
        /// 手动输入坐标差
        /// </summary>
        private void cbDemo_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbDemo.Checked)
            {
                // Manual offsets are applied to the current fix, so a connected or demo receiver
                // is needed; otherwise the box is unticked again.
                if (!Document.Gps.IsConnected && !Document.Gps.IsDemo)
                {
                    MessageBox.Show(Properties.Resources.GpsNotConnected);
                    cbDemo.Checked = false;
                    return;
                }
                lngDiff.Enabled = latDiff.Enabled = locationInterval.Enabled = true;
            }
        }

        /// <summary>
        /// 启用校正
        /// </summary>
        private void btnAntennaHeightSelectByList_Click(object sender, EventArgs e)
        {
            if (cbDemo.Checked)
            {
                // With manual offsets the source and target are rebuilt from the current fix
                // first; otherwise the values already in the working copy are used.
                ComputeFromCurrentPosition(ref regulatePoint);
            }
            regulatePoint.IsUsing = true;
            btnAntennaHeightSelectByList.Checked = true;
            btnHzSelect.Checked = cbDemo.Enabled = false;
            lngDiff.Enabled = latDiff.Enabled = locationInterval.Enabled = false;
            // Only the working copy is active now; it reaches the project through CloseCheck.
            MessageBox.Show(Properties.Resources.RegulateApplied, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 取消校正
        /// </summary>
        private void btnHzSelect_Click(object sender, EventArgs e)
        {
            regulatePoint.IsUsing = false;
            btnAntennaHeightSelectByList.Checked = false;
            btnHzSelect.Checked = true;
            cbDemo.Enabled = true;
            // With the correction off, the offset fields follow the manual-offset box.
            lngDiff.Enabled = latDiff.Enabled = locationInterval.Enabled = cbDemo.Checked;
        }

        /// <summary>
        /// 从文件导入校正参数
        /// </summary>
        private void btnCpSelectByGraph_Click(object sender, EventArgs e)
        {
            FileDialogResult fileResult = new FileDialogResult();
            DialogResult result = Document.SelectFile(this, true, "*.txt", Properties.Resources.RegulateOpenTitle + Properties.Resources.RegulateFileFilter, Document.EnvironmentSet.ProjectPath, ref fileResult);
            if (result == DialogResult.OK)
            {
                // Reads the whole file as one string for RegulatePoint.TryParse.
                TextReader reader = File.OpenText(fileResult.SelectedFileFullPath);
                string text = reader.ReadToEnd();
                reader.Close();
                RegulatePoint parsed;
                if (!RegulatePoint.TryParse(text, out parsed))
                {
                    // If parsing fails, the working copy and all fields stay as they were.
                    return;
                }
                regulatePoint = parsed;
                regulatePoint.UpdateByOffset();
                UpdateOffsetDisplay(regulatePoint);
                BLH blh = default(BLH);
                XYH xyh = default(XYH);
                blh.B = regulatePoint.SB;
                blh.L = regulatePoint.SL;
                blh.H = regulatePoint.SH;
                // The xyh value is reused for the target below; each call overwrites it.
                Document.BLH2XYh(blh, ref xyh);
                ntripBand.data = xyh.x;
                login.data = xyh.y;
                ntripVersion.data = xyh.h;
                blh.B = regulatePoint.TB;
                blh.L = regulatePoint.TL;
                blh.H = regulatePoint.TH;
                Document.BLH2XYh(blh, ref xyh);
                serverDefinition.data = cbCommProtGGA.Checked ? xyh.x : regulatePoint.TB;
                nciLoginPort.data = cbCommProtGGA.Checked ? xyh.y : regulatePoint.TL;
                FixedLat.data = cbCommProtGGA.Checked ? xyh.h : regulatePoint.TH;
                txtCpName.Text = regulatePoint.PtName;
                // Same enable rule as in Initialize, now using the imported IsUsing flag.
                lngDiff.Enabled = latDiff.Enabled = locationInterval.Enabled = !regulatePoint.IsUsing && cbDemo.Checked;
            }
        }

        /// <summary>
        /// 导出校正参数到文件
        /// </summary>
        private void btnCpSelectByList_Click(object sender, EventArgs e)
        {
            FileDialogResult fileResult = new FileDialogResult();
            DialogResult result = Document.SelectFile(this, false, "*.txt", Properties.Resources.RegulateSaveTitle + Properties.Resources.RegulateFileFilter, Document.EnvironmentSet.ProjectPath, ref fileResult);
            if (result == DialogResult.OK)
            {
                // File.CreateText overwrites an existing file at that path.
                TextWriter writer = File.CreateText(fileResult.SelectedFileFullPath);
                // Writes the working copy, including changes not yet saved to the project.
                writer.Write(regulatePoint.ToString());
                writer.Close();
            }
        }

        /// <summary>
        /// 天线管理
        /// </summary>
        private void btnAntennaHeightSelectByGraph_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the building of the antenna manager, not the dialog.
            Cursor.Current = Cursors.WaitCursor;
            ctlAntennaManager antennaList = new ctlAntennaManager();
            frmFrame frm = new frmFrame(antennaList);
            Cursor.Current = Cursors.Default;
            // The frame hosts the antenna manager modally, with this control set as its Boss.
            frm.Boss = this;
            frm.ShowDialog();
        }
        #endregion

        #region 键盘快捷键
        /// <summary>
        /// 注册加速键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // G is attached to QUADATIAButton4 but runs the smoothing collection handler.
            AddKey(QUADATIAButton4, Keys.G, QUADATIAButton5_Click);
            // Only the T and L keys are registered with caption texts.
            AddKey(QUADATIAButton1, Keys.T, QUADATIAButton1_Click, Properties.Resources.RegistAccel1);
            AddKey(QUADATIAButtonXYH, Keys.L, QUADATIAButtonXYH_Click, Properties.Resources.RegistAccel2);
            // Return runs the offset computation, the same as clicking LocalSatellite.
            AddKey(LocalSatellite, Keys.Return, LocalSatellite_Click);
            AddKey(btnAntennaHeightSelectByList, Keys.A, btnAntennaHeightSelectByList_Click);
            AddKey(btnHzSelect, Keys.C, btnHzSelect_Click);
        }
        #endregion
    }
}
