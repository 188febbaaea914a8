/*
 * Collects GPS fixes while averaging runs, keeps those that pass the survey's averaging limits,
 * turns each into grid coordinates and adds it to mApc, then shows the running average, spreads, a
 * per-point table and a chart. btnAvgStart_Click starts or stops a run by attaching or detaching
 * position_GetNewData on Document.GpsMsg.Position.GetNewData. That handler builds each point on
 * the thread that raises the event and sends every control update through Invoke. It detaches
 * itself once the time-count and/or RMS stop conditions in Document.SurveySet.AverageLimit are
 * met. UpdateLimit copies those limits between the document and the controls, and mApc, listView1
 * rows and chart.Points are kept aligned by index.
 */
using System;
using System.Windows.Forms;
using QUADATIA;
using QUADATIA.UI.Controls;
using QUADATIA.UI;
using QUADATIA.CommunicationLibrary;
using QUADATIA.Data;

namespace ElviTor
{
    /// <summary>
    /// 平滑窗口
    /// </summary>
    public partial class frmAverage : FormEx
    {
        //单一实例
        static private frmAverage _Instance;

        /// <summary>
        /// 返回单一实例
        /// </summary>
        static public frmAverage Instance
        {
            // Creates the form on first access and returns that same object afterwards; there is
            // no locking around the null check.
            get { if (_Instance == null) { _Instance = new frmAverage(); } return _Instance; }
        }
        /// <summary>
        /// 平滑截点的集合
        /// </summary>
        public AveragePointCollection Apc
        {
            // Exposes the live collection itself, so callers see the points left after any
            // deletions.
            get { return mApc; }
        }
        /// <summary>
        /// 平滑后的xyh值
        /// </summary>
        public XYH AverageXYH
        {
            get { return mApc.AverageXYH; }
        }
        /// <summary>
        /// 平滑后的BLH
        /// </summary>
        public BLH AverageBLH
        {
            get { return mApc.AverageBLH; }
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime DtBegin
        {
            // With no collected points this returns the current time instead of failing; otherwise
            // it returns the DT of the first point added.
            get
            {
                if (mApc.Count <= 0)
                    return DateTime.Now;
                return mApc[0].DT;
            }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime DtEnd
        {
            // Same fallback as DtBegin; otherwise it returns the DT of the most recently added
            // point.
            get
            {
                if (mApc.Count <= 0)
                    return DateTime.Now;
                return mApc[mApc.Count - 1].DT;
            }
        }
        /// <summary>
        /// 平滑时的类型（单点、差分、固定解之类的）
        /// </summary>
        public GpsPositionType PositionType
        {
            get { return mApc.PositionType; }
        }
        /// <summary>
        /// 平滑时窗的大小
        /// </summary>
        public int AverageTime
        {
            // Reports the number of accepted points, not elapsed seconds: 10 accepted fixes give
            // 10, however many fixes were rejected by the filters.
            get { return mApc.Count; }
        }
        /// <summary>
        /// x方向的RMS值
        /// </summary>
        public double DeltaX
        {
            get { return mApc.DeltaX; }
        }
        /// <summary>
        /// y方向的RMS值
        /// </summary>
        public double DeltaY
        {
            get { return mApc.DeltaY; }
        }
        /// <summary>
        /// h方向的RMS值
        /// </summary>
        public double DeltaH
        {
            get { return mApc.DeltaH; }
        }
        /// <summary>
        /// 平滑窗口
        /// </summary>
        private AveragePointCollection mApc = new AveragePointCollection();
        //可选的解类型列表
        private GpsPositionType[] mLowTypes = new GpsPositionType[] {
            GpsPositionType.Autonomous, GpsPositionType.SBAS, GpsPositionType.Code, GpsPositionType.FIXED, GpsPositionType.WIDE_INT};
        //是否正在平滑
        private bool mIsAveraging;
        /// <summary>
        /// 构造函数
        /// </summary>
        private frmAverage()
        {
            InitializeComponent();
            this.KeepWhenClosing = true;
            //载入允许的类型
            foreach (GpsPositionType type in mLowTypes)
            {
                // comboBox1 is filled in mLowTypes order, so UpdateLimit can map its SelectedIndex
                // straight to and from mLowTypes; reordering one without the other breaks that
                // mapping.
                comboBox1.Items.Add(Info.TypeToExplaination((int)type));
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // Loads the document limits into the controls before anything reads the controls back.
            this.UpdateLimit(true);
            // Forcing the flag to false makes the btnAvgStart_Click call below take its start
            // branch. That branch saves the controls to the document, clears old data and
            // subscribes, so showing the form begins averaging at once.
            this.mIsAveraging = false;
            this.mApc.Clear();
            this.listView1.Items.Clear();
            // Opens on the points page.
            this.btnPoints_Click(this.btnPoints, new EventArgs());
            this.btnAvgStart_Click(this.btnAvgStart, new EventArgs());
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Release()
        {
            // Writes the controls back to the document's limits, then detaches the GPS handler so
            // no fix is processed after release.
            this.UpdateLimit(false);
            Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(position_GetNewData);
            base.Release();
        }
        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="boss">上一级窗口</param>
        /// <returns></returns>
        public DialogResult ShowDialog(Control boss)
        {
            // Boss is set before the modal call.
            this.Boss = boss;
            return this.ShowDialog();
        }

        /// <summary>
        /// 开始平滑或停止
        /// </summary>
        /// <param name="sender">消息发生器</param>
        /// <param name="e">空消息</param>
        private void btnAvgStart_Click(object sender, EventArgs e)
        {
            // The button toggles: stopping keeps the collected points for the caller, while
            // starting discards them.
            if (mIsAveraging)//如果正在平滑中
            {
                btnAvgStart.Text = Properties.Resources.strStartAv;
                mIsAveraging = false;
                //取消事件
                Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(position_GetNewData);
            }
            else
            {
                // Limits are saved first because position_GetNewData reads them from
                // Document.SurveySet.AverageLimit, not from the controls.
                UpdateLimit(false);
                mIsAveraging = true;
                // The collection, chart and table are cleared together so that their indexes stay
                // in step for btnDelete_Click.
                this.mApc.Clear();
                this.chart.Points.Clear();
                this.listView1.Items.Clear();
                btnAvgStart.Text = Properties.Resources.strStopAv;
                //注册事件
                Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(position_GetNewData);
            }
            // The method combo and limits panel are locked while averaging, so the limits cannot
            // change mid-run.
            cmbs.Enabled = gpanel4.Enabled = !mIsAveraging;
        }
        /// <summary>
        /// 确认释放事件
        /// </summary>
        /// <param name="sender">消息发生器</param>
        /// <param name="e">空的消息</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 取消释放事件
        /// </summary>
        /// <param name="sender">消息发生器</param>
        /// <param name="e">空的消息</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// This handler serves all four page buttons: each expression is true only for the clicked
        /// button. For example, a click on btnCharts checks it and shows gpanel7, while hiding the
        /// other panels and the result list and delete button.
        /// </summary>
        private void btnPoints_Click(object sender, EventArgs e)
        {
            btnPoints.Checked = gpnPoints.Visible = (sender == btnPoints);
            btnAverage.Checked = gpanel4.Visible = (sender == btnAverage);
            btnResult.Checked = btnDelete.Visible = listView1.Visible = (sender == btnResult);
            btnCharts.Checked = gpanel7.Visible = (sender == btnCharts);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection, and only the first selected row is deleted.
            if (listView1.SelectedIndices.Count == 0)
                return;
            int idx = listView1.SelectedIndices[0];
            //提示删除
            string str = string.Format(Properties.Resources.strAvgSureDel, this.listView1.Items[idx].Text);
            if (MessageBox.Show(str, Properties.Resources.strAskDel, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.No)
                return;
            // The same index is removed from the table, the collection and the chart, which relies
            // on all three having been filled in the same order.
            listView1.Items.RemoveAt(idx);
            mApc.RemoveAt(idx);
            chart.Points.RemoveAt(idx);
            //重新计算
            mApc.Calculate();
            // The average has changed, so the coordinate boxes and spread labels are refreshed
            // from the recalculated collection.
            txtX0.Text = mApc.AverageXYH.x.ToString("0.000");
            txty0.Text = mApc.AverageXYH.y.ToString("0.000");
            txtH0.Text = mApc.AverageXYH.h.ToString("0.000");
            lblAvgX.Text = "dx = " + mApc.DeltaX.ToString("0.000");
            lblAvgY.Text = "dy = " + mApc.DeltaY.ToString("0.000");
            lblAvgH.Text = "dh = " + mApc.DeltaH.ToString("0.000");
            //重新计算行
            for (int i = 0; i < mApc.Count; i++)
            {
                // Columns 11–13 hold each point's absolute distance from the average, so every row
                // must be recomputed after a deletion. For example, with x values 10.000 and
                // 10.010 the average is 10.005 and both show 0.005.
                AveragePoint pt = mApc[i];
                listView1.Items[i].SubItems[11].Text = Math.Abs(pt.xyh.x - mApc.AverageXYH.x).ToString("0.000");
                listView1.Items[i].SubItems[12].Text = Math.Abs(pt.xyh.y - mApc.AverageXYH.y).ToString("0.000");
                listView1.Items[i].SubItems[13].Text = Math.Abs(pt.xyh.h - mApc.AverageXYH.h).ToString("0.000");
            }
            //恢复选择
            if(listView1.Items.Count> idx)
                listView1.Items[idx].Selected = listView1.Items[idx].Focused = true;
            else if(idx - 1 >= 0)
                listView1.Items[idx - 1].Selected = listView1.Items[idx - 1].Focused = true;
            // Selection goes to the row now at the deleted index, or else the one before it, and
            // focus returns to the list.
            listView1.Focus();
        }
        private void chkIsTime_CheckStateChanged(object sender, EventArgs e)
        {
            // These checkbox handlers only enable the matching inputs; the document is updated
            // later by UpdateLimit(false).
            txtTime.Enabled = chkIsTime.Checked;
        }
        private void chkType_CheckStateChanged(object sender, EventArgs e)
        {
            comboBox1.Enabled = chkType.Checked;
        }
        private void chkRMS_CheckStateChanged(object sender, EventArgs e)
        {
            txtRmsX.Enabled = txtRmsY.Enabled = txtRmsH.Enabled = chkRMS.Checked;
        }
        private void cmbs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cmbs index is cast straight to AverageMethod, so its four resource items must
            // stay in the enum's order. The choice is written to the document, then mApc is
            // recalculated and the display refreshed.
            Document.SurveySet.AverageLimit.CurrentMethod = (AverageMethod)this.cmbs.SelectedIndex;
            mApc.Calculate();
            txtX0.Text = mApc.AverageXYH.x.ToString("0.000");
            txty0.Text = mApc.AverageXYH.y.ToString("0.000");
            txtH0.Text = mApc.AverageXYH.h.ToString("0.000");
            lblAvgX.Text = "dx = " + mApc.DeltaX.ToString("0.000");
            lblAvgY.Text = "dy = " + mApc.DeltaY.ToString("0.000");
            lblAvgH.Text = "dh = " + mApc.DeltaH.ToString("0.000");
        }
        private bool IsNmeaData()
        {
            // Returns true when a GPS is connected or in demo mode; otherwise it shows a message
            // and returns false.
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
                return true;
            //提示没有串口
            MessageBox.Show(Properties.Resources.str2QueryAvgForNmea);
            return false;
        }
        private void position_GetNewData(GpsPoint data)
        {
            try
            {
                // Limits are read anew for each fix. A fix is dropped when type filtering is on
                // and its PositionType is greater than LowType, so LowType and smaller values
                // pass.
                AverageCondition ac = Document.SurveySet.AverageLimit;
                //判断是否有足够的精度
                if (ac.IsEachPosType && data.PositionType > ac.LowType)
                    return;
                // A fix is dropped if any one axis exceeds its limit. With the designer values
                // 0.02/0.02/0.03, a fix with XRms 0.025 is rejected even if Y and H pass.
                if (ac.IsReachRMS && (data.XRms > ac.DeltaX || data.YRms > ac.DeltaY || data.HRms > ac.DeltaH))
                    return;
                AveragePoint pt = new AveragePoint();
                // The WGS84 position is shifted by the project's Regulate offsets, and the height
                // also drops the current antenna height.
                pt.blh.B = data.Blh84.B - Document.ProjectData.Regulate.Db;
                pt.blh.L = data.Blh84.L - Document.ProjectData.Regulate.Dl;
                pt.blh.H = data.Blh84.H - Document.ProjectData.Regulate.Dh - Document.EnvironmentSet.AntCurrent.AntH;
                pt.dx = data.XRms;
                pt.dy = data.YRms;
                pt.dh = data.HRms;
                pt.GpsPosType = data.PositionType;
                // After conversion to grid coordinates, the truckpt offsets are subtracted from x,
                // y and h.
                Document.BLH2XYh(pt.blh, ref pt.xyh);
                pt.xyh.x -= Document.ProjectData.truckpt.Dx;
                pt.xyh.y -= Document.ProjectData.truckpt.Dy;
                pt.xyh.h -= Document.ProjectData.truckpt.Dh;
                // The timestamp comes from the GPS time message, which DtBegin and DtEnd later
                // report.
                pt.DT = Document.GpsMsg.Time.Data;
                // The point is added in the UI delegate, on the form thread, together with its
                // table row and chart point. The three must stay in step by index, because
                // btnDelete_Click removes the same index from all three.
                //显示界面
                EventHandler d1 = delegate
                {
                    // Adding inside the delegate means mApc changes only on the form thread, the
                    // same thread as the deletion and method-change handlers.
                    mApc.Add(pt);
                    // The button shows the running count in front of the stop text.
                    this.btnAvgStart.Text = mApc.Count.ToString() + " " + Properties.Resources.strStopAv;
                    //显示最后数据
                    this.txtX0.Text = mApc.AverageXYH.x.ToString("0.000");
                    this.txty0.Text = mApc.AverageXYH.y.ToString("0.000");
                    this.txtH0.Text = mApc.AverageXYH.h.ToString("0.000");
                    //显示增量
                    this.lblAvgX.Text = "dx = " + mApc.DeltaX.ToString("0.000");
                    this.lblAvgY.Text = "dy = " + mApc.DeltaY.ToString("0.000");
                    this.lblAvgH.Text = "dh = " + mApc.DeltaH.ToString("0.000");
                    //显示平滑类型
                    this.lblAvgType.Text = Properties.Resources.strAverageType + Info.TypeToExplaination((int)mApc.PositionType);
                    //重新计算最大增量
                    for (int i = 0; i < this.listView1.Items.Count; i++)
                    {
                        // Only rows already in the table are updated here: the new point is in
                        // mApc but its row is not added yet, so index i is valid in both.
                        AveragePoint pt1 = mApc[i];
                        listView1.Items[i].SubItems[11].Text = Math.Abs(pt1.xyh.x - mApc.AverageXYH.x).ToString("0.000");
                        listView1.Items[i].SubItems[12].Text = Math.Abs(pt1.xyh.y - mApc.AverageXYH.y).ToString("0.000");
                        listView1.Items[i].SubItems[13].Text = Math.Abs(pt1.xyh.h - mApc.AverageXYH.h).ToString("0.000");
                    }
                    //添加行
                    ListViewItem li = new ListViewItem(mApc.Count.ToString());
                    // Sub-items follow the 14 headers: sequence number, x, y, h, B and L in DMS,
                    // H, solution type, the three RMS values, then the three deviations from the
                    // average.
                    li.SubItems.Add(pt.xyh.x.ToString("0.000"));
                    li.SubItems.Add(pt.xyh.y.ToString("0.000"));
                    li.SubItems.Add(pt.xyh.h.ToString("0.000"));
                    li.SubItems.Add(Dms.ToString(pt.blh.B, Dms.StringType.Full, true, true));
                    li.SubItems.Add(Dms.ToString(pt.blh.L, Dms.StringType.Full, true, false));
                    li.SubItems.Add(pt.blh.H.ToString("0.000"));
                    li.SubItems.Add(Info.TypeToExplaination((int)data.PositionType));
                    li.SubItems.Add(pt.dx.ToString("0.000"));
                    li.SubItems.Add(pt.dy.ToString("0.000"));
                    li.SubItems.Add(pt.dh.ToString("0.000"));
                    li.SubItems.Add(Math.Abs(pt.xyh.x - mApc.AverageXYH.x).ToString("0.000"));
                    li.SubItems.Add(Math.Abs(pt.xyh.y - mApc.AverageXYH.y).ToString("0.000"));
                    li.SubItems.Add(Math.Abs(pt.xyh.h - mApc.AverageXYH.h).ToString("0.000"));
                    this.listView1.Items.Add(li);
                    //加入图表
                    this.chart.Points.Add(new RCPoint(li.SubItems[0].Text, pt.xyh.x, pt.xyh.y, pt.xyh.h));
                    // The chart is rescaled to include the new point before it is repainted.
                    this.chart.GetScale();
                    this.chart.Invalidate();
                };
                try
                {
                    // Invoke marshals the UI update to the form thread. Its exceptions are
                    // swallowed, so the stop checks still run even if the form cannot be updated.
                    this.Invoke(d1);
                }
                catch
                {
                }
                //如果限制不够，继续检查
                if (mIsAveraging)
                {
                    //如果到达了位置限制，判断RMS是否达标
                    if (ac.IsReachRMS)
                    {
                        // With the RMS limit on, a run stops only when mApc is not initializing
                        // and all three spreads are within the limits. If the time limit is also
                        // on, Count must reach TimeCount as well, and with neither limit on, a run
                        // never stops by itself.
                        if (!mApc.Initializing && mApc.DeltaX <= ac.DeltaX && mApc.DeltaY <= ac.DeltaY && mApc.DeltaH <= ac.DeltaH)
                        {
                            if (ac.IsReachTime)
                            {
                                if (mApc.Count >= ac.TimeCount)
                                {
                                    // The handler is detached first, then the form is reset on its
                                    // own thread, and the return skips the remaining checks.
                                    Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(position_GetNewData);
                                    try
                                    {
                                        this.Invoke(new EventHandler(position_GetNewData_Invoke));
                                    }
                                    catch
                                    {
                                    }
                                    return;
                                }
                            }
                            else
                            {
                                //退订消息
                                Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(position_GetNewData);
                                try
                                {
                                    this.Invoke(new EventHandler(position_GetNewData_Invoke));
                                }
                                catch
                                {
                                }
                                return;
                            }
                        }
                    }
                    else//如果不需要RMS限制，判断是否超时
                    {
                        // With only the time limit on and TimeCount 10, the tenth accepted point
                        // gives Count 10 ≥ 10 and the run stops.
                        if (ac.IsReachTime && mApc.Count >= ac.TimeCount)
                        {
                            Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(position_GetNewData);
                            try
                            {
                                this.Invoke(new EventHandler(position_GetNewData_Invoke));
                            }
                            catch
                            {
                            }
                            return;
                        }
                    }
                }
                else
                {
                    //已停止平滑，退订消息
                    Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(position_GetNewData);
                    // When the flag was cleared while this fix was in progress, the handler is
                    // detached again and the controls are reset.
                    try
                    {
                        this.Invoke(new EventHandler(position_GetNewData_Invoke));
                    }
                    catch
                    {
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException raised while processing a fix is swallowed and that
                // fix is dropped.
                return;
            }
        }
        public void UpdateLimit(bool doc2loc)
        {
            AverageCondition ac = Document.SurveySet.AverageLimit;
            if (doc2loc)
            {
                // doc2loc true copies the document limits into the controls, and each enabled
                // state follows its checkbox.
                txtTime.Enabled = chkIsTime.Checked = ac.IsReachTime;
                txtTime.Text = ac.TimeCount.ToString();
                comboBox1.Enabled = chkType.Checked = ac.IsEachPosType;
                // LowType is mapped to its combo position through the shared mLowTypes order.
                comboBox1.SelectedIndex = Array.IndexOf(mLowTypes, ac.LowType);
                txtRmsX.Enabled = txtRmsY.Enabled = txtRmsH.Enabled = chkRMS.Checked = ac.IsReachRMS;
                txtRmsX.Text = ac.DeltaX.ToString("0.000");
                txtRmsY.Text = ac.DeltaY.ToString("0.000");
                txtRmsH.Text = ac.DeltaH.ToString("0.000");
                // Setting cmbs.SelectedIndex raises cmbs_SelectedIndexChanged when the index
                // changes, which writes the method back and recalculates.
                this.cmbs.SelectedIndex = (int)ac.CurrentMethod;
            }
            else
            {
                ac.IsReachTime = chkIsTime.Checked;
                // The time value is truncated to an int and then clamped to at least 1, so 0.6
                // becomes 0 and then 1.
                ac.TimeCount = (int)txtTime.data;
                if (ac.TimeCount < 1)
                {
                    ac.TimeCount = 1;
                }
                ac.IsEachPosType = chkType.Checked;
                // The inverse of the mapping in the doc2loc branch: the combo position selects the
                // entry in mLowTypes.
                ac.LowType = mLowTypes[comboBox1.SelectedIndex];
                ac.IsReachRMS = chkRMS.Checked;
                ac.DeltaX = txtRmsX.data;
                ac.DeltaY = txtRmsY.data;
                ac.DeltaH = txtRmsH.data;
                ac.CurrentMethod = (AverageMethod)this.cmbs.SelectedIndex;
            }
        }
        protected override void RegistAccelerator()
        {
            // Enter confirms and Escape cancels; the third binding toggles averaging through the
            // same handler as the button.
            base.AddKey(this.btnOk, Keys.Enter, new EventHandler(btnOk_Click));
            base.AddKey(this.btnCancel, Keys.Escape, new EventHandler(btnCancel_Click));
            base.AddKey(this.btnAvgStart, Keys.LButton | Keys.MButton | Keys.Back | Keys.Control, new EventHandler(btnAvgStart_Click));
        }

        /// <summary>
        /// Runs on the form thread after an automatic stop: it clears the flag, restores the start
        /// text and unlocks the settings, and it leaves the collected points in place for the
        /// caller.
        /// </summary>
        void position_GetNewData_Invoke(object sender, EventArgs e)
        {
            this.mIsAveraging = false;
            this.btnAvgStart.Text = Properties.Resources.strStartAv;
            cmbs.Enabled = gpanel4.Enabled = true;
        }
    }
}
