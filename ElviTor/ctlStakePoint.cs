/*
 * Runs the point-staking screen: it turns each receiver fix into local plane coordinates, shows
 * the offset from the chosen stake point in two switchable status panels, and paints the current
 * position, the stake point and the point libraries on the map control. Initialize subscribes the
 * GPS handler and the paint callbacks and restores the saved view; Release removes them and saves
 * the view back into Document.SurveySet. GpsPosition_GetNewData fills the cur* fields on the UI
 * thread, and Draw, the nearest-point search and the selection dialog read them. IsWorking gates
 * the GPS handler and painting, and the handlers that open modal dialogs clear it until the dialog
 * closes. Whether the target comes from the list, the nearest unstaked point, a graph pick or a
 * DXF pick, it is written into Document.SurveySet.StakingPointPoint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;
using QUADATIA.Win32;
using System.Drawing.Drawing2D;

namespace ElviTor
{
    public partial class ctlStakePoint : QUADATIA.UI.Controls.UserControlEx, INavigationView
    {
        #region 属性变量
        /// <summary>
        /// Latitude, longitude and height of the latest fix after the project offsets and the
        /// antenna height are subtracted; written only inside GpsPosition_GetNewData.
        /// </summary>
        double curBlhX = 0, curBlhY = 0, curBlhH = 0;//当前坐标
        /// <summary>
        /// Plane coordinates of the latest fix after projection and the truckpt shifts; they hold
        /// the last handled update, or zero before any update, and are what Draw, the search and
        /// the selection dialog use as the current position.
        /// </summary>
        double curXyhX = 0, curXyhY = 0, curXyhH = 0;//当前投影坐标

        /// <summary>
        /// Pixel position of the current fix, recomputed by Draw on every paint.
        /// </summary>
        int screenXCurrent = 0, screenYCurrent = 0;//当前点屏幕坐标

        /// <summary>
        /// Index into ListStake.InnerList of the point being staked, or -1 when the target came
        /// from the graph or the DXF or none is chosen; Draw marks that entry staked only when the
        /// index is 0 or above.
        /// </summary>
        int selectedStakePointIndex = -1;//选定的点序号
        /// <summary>
        /// Gate checked by Draw, DrawDXF and GpsPosition_GetNewData; while false, fixes are dropped
        /// and paints draw nothing. Handlers that open modal dialogs clear it and set it again
        /// afterwards.
        /// </summary>
        public bool IsWorking = true;

        /// <summary>
        /// Pen, brushes and font created in Initialize and disposed in Release; Draw recolors
        /// CurrentPlus red or green for the tolerance rings and resets it to black, width 1, before
        /// the stake symbol.
        /// </summary>
        Pen CurrentPlus;
        Brush CurrentFont;
        Brush AlignFont;
        Font fnt;

        //绘制放样点的视窗矩形区域
        double MinX;
        /// <summary>
        /// Survey-coordinate bounding box of the visible screen area, rebuilt at the start of each
        /// Draw and passed to the library Draw calls and IsInView so off-screen items are skipped.
        /// </summary>
        double MaxX;
        double MinY;
        double MaxY;
        #endregion

        #region 创建和释放对象
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlStakePoint()
        {
            // Only builds the child controls; drawing objects and subscriptions wait for
            // Initialize.
            InitializeComponent();
        }
        //初始化函数，创建绘图对象，初始化绘图变量，用户点击输出视图上方的“开始”按钮时被调用。
        protected override void Initialize()
        {
            // Cleared first so a GPS event arriving during setup is ignored until the view is
            // ready.
            IsWorking = false;
            CurrentPlus = new Pen(Color.Black);
            CurrentFont = new SolidBrush(Color.Black);
            AlignFont = new SolidBrush(Color.Green);
            fnt = new System.Drawing.Font("宋体", 10, FontStyle.Regular);

            // Restores the center and scale that Release saved, so reopening the view shows the
            // same area.
            UCMap.UpdateConvert(Document.SurveySet.CurrentX, Document.SurveySet.CurrentY,
                Document.SurveySet.CurrentScaleFactor);
            UCMap.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
            // The DXF callback is added before Draw; if PaintMapCE is raised as a plain multicast
            // event the handlers run in the order added, so the background lies under the points
            // and markers.
            if (Document.SurveySet.dxf.fPath != null && Document.SurveySet.IsEnableDXFbg)
            {
                UCMap.PaintMapCE += new DrawObjectHandler(DrawDXF);
            }
            UCMap.PaintMapCE += new DrawObjectHandler(Draw);

            // Subscribes GpsPosition_GetNewData to receiver position updates; Release removes it.
            RegGps();
            //如果接收机已经连接，则请求双解坐标数据和秒测数据
            if (Document.EnvironmentSet.Gps.IsConnected)
            {
                // Requests two ONTIME logs from the receiver when a link exists; without a
                // connection this step is skipped.
                QUADATIA.CommunicationLibrary.RequestLog[] logs = new QUADATIA.CommunicationLibrary.RequestLog[2];
                logs[0] = new QUADATIA.CommunicationLibrary.RequestLog(QUADATIA.CommunicationLibrary.LogData.BESTXYZ,
                    QUADATIA.CommunicationLibrary.LogType.ONTIME, 1, false);
                logs[1] = new QUADATIA.CommunicationLibrary.RequestLog(QUADATIA.CommunicationLibrary.LogData.BESTXYSA,
                    QUADATIA.CommunicationLibrary.LogType.ONTIME, 1, false);
                Document.Analyzer.MixLog(logs);
            }
            // Shows the next point name only when stored points already exist; otherwise the text
            // box keeps its previous text.
            if (Document.ProjectData.ListStore.Count > 0)
            {
                TBPTName.Text = Document.SurveySet.PointFamilyName + Document.SurveySet.PointID;
            }

            labelStatus.Text = "测前点：" + Document.SurveySet.StakingPointPoint.PointName;

            // Chained assignment: false goes into StatusMapScale.Checked and then into
            // pnCoord2.Visible, so by default the coordinate panel is hidden and the offset panel
            // m_pxyhPanel is shown.
            pnCoord2.Visible = StatusMapScale.Checked = false;
            m_pxyhPanel.Visible = StatusMap.Checked = true;

            // Set before the call below, which would otherwise return at once; passing an empty
            // GpsPoint fills the labels immediately instead of waiting for the first fix.
            IsWorking = true;
            GpsPosition_GetNewData(new QUADATIA.CommunicationLibrary.GpsPoint());
        }
        //释放绘图对象，保存视图变量，用户点击输出视图上方的“结束”按钮时被调用。
        protected override void Release()
        {
            // Disposes the objects Initialize created; Dispose in the designer part also calls
            // Release, so this assumes Initialize has run.
            CurrentPlus.Dispose();
            CurrentFont.Dispose();
            fnt.Dispose();
            //停止播放提示声音
            MySoundPlayer.Stop();
            // Unsubscribes the GPS handler and both paint callbacks; removing DrawDXF is harmless
            // when it was never added, since removing a delegate that is not subscribed does
            // nothing.
            Document.GpsMsg.Position.GetNewData -= GpsPosition_GetNewData;
            UCMap.PaintMapCE -= Draw;
            UCMap.PaintMapCE -= DrawDXF;

            // Saves the map center, scale factor and scale index for the next Initialize, and
            // turns reference-line mode off so it does not carry over.
            Document.SurveySet.CurrentX = UCMap.PosConvertor.CenterX;
            Document.SurveySet.CurrentY = UCMap.PosConvertor.CenterY;
            Document.SurveySet.CurrentScaleFactor = UCMap.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = UCMap.ScaleIndex;
            Document.SurveySet.IsRefCurrent = false;
        }
        #endregion

        #region 加速键
        /// <summary>
        /// 向加速键集合中添加快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Each AddKey binds a key to a button, a handler and a caption. Combined Keys flags
            // fold into single values: LButton(1)|Back(8) is 9, which is Tab, so the next binding
            // is Ctrl+Tab for zbSelPoint_Click.
            AddKey(zbAverage, System.Windows.Forms.Keys.A, new EventHandler(this.zbAverage_Click),
                global::ElviTor.Properties.Resources.Average);
            AddKey(zbCountPoint, Keys.LButton | Keys.Back | Keys.Control, new EventHandler(this.zbSelPoint_Click),
                global::ElviTor.Properties.Resources.SelectPoint);
            AddKey(zbstore, Keys.Space, new EventHandler(this.zbstore_Click),
                global::ElviTor.Properties.Resources.Store);
            // RButton(2)|MButton(4)|Space(32) is 38, which is Up, giving Ctrl+Up for zoom in; on
            // the next binding Back(8)|Space(32) is 40, which is Down, giving Ctrl+Down for
            // zbZoomOut_Click.
            AddKey(zbZoomIn, Keys.RButton | Keys.MButton | Keys.Space | Keys.Control, new EventHandler(this.zbZoomIn_Click),
                global::ElviTor.Properties.Resources.ZoomIn);
            AddKey(zbAutoView, Keys.Back | Keys.Space | Keys.Control, new EventHandler(this.zbZoomOut_Click),
                global::ElviTor.Properties.Resources.ZoomOut);
            // Number-row and function keys give second bindings; store ends up on Space, D3, F2
            // and Enter, and average on A and D2.
            AddKey(zbAverage, Keys.D2, new EventHandler(this.zbAverage_Click), global::ElviTor.Properties.Resources.Average);
            AddKey(zbstore, Keys.D3, new EventHandler(this.zbstore_Click), global::ElviTor.Properties.Resources.Store);
            AddKey(zbstore, Keys.F2, new EventHandler(this.zbstore_Click), global::ElviTor.Properties.Resources.Store);
            AddKey(zbstore, Keys.Enter, new EventHandler(this.zbstore_Click), global::ElviTor.Properties.Resources.Store);
            // All four arrow keys share one handler, which does not look at which key was pressed.
            AddKey(this, Keys.Left, new EventHandler(this.ctlStakePoint_LonEnd), "左移视图");
            AddKey(this, System.Windows.Forms.Keys.Right, new EventHandler(this.ctlStakePoint_LonEnd), "右移视图");
            AddKey(this, System.Windows.Forms.Keys.Up, new EventHandler(this.ctlStakePoint_LonEnd), "上移视图");
            AddKey(this, System.Windows.Forms.Keys.Down, new EventHandler(this.ctlStakePoint_LonEnd), "下移视图");
            // D5 and D6 switch between the coordinate panel and the offset panel, the same as the
            // two status buttons.
            AddKey(StatusMapScale, System.Windows.Forms.Keys.D5, new System.EventHandler(StatusMapScaleButton_Click), "切换到坐标状态栏");
            AddKey(StatusMap, System.Windows.Forms.Keys.D6, new System.EventHandler(StatusMapButton_Click), "切换到平面图状态栏");
        }
        #endregion

        /// <summary>
        /// Runs SetDirect.Direct.DoWork only when a stake point is defined and reference-line mode
        /// is off; the directions and distances it uses are set by GpsPosition_GetNewData in that
        /// same mode.
        /// </summary>
        private void ctlStakePoint_LonEnd(object s, EventArgs e)
        {
            if (Document.SurveySet.IsStakePointDefined&&!Document.SurveySet.IsRefCurrent)
            {
                SetDirect.Direct.DoWork();
            }
        }

        #region 绘图

        //绘图函数，完成地图数据、测量点数据、测前点数据的绘制。
        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            // Skipped while a modal dialog is open or before Initialize finishes.
            if (!IsWorking)
                return;

            //计算当前视图刷新角度
            double curretAzi = 0;
            // The azimuth comes from the direction filter in robust or sensitive form; it sets the
            // map rotation and also the heading arrow below.
            if (Document.SurveySet.IsRobustAzimuth)
            {
                curretAzi = Document.EnvironmentSet.DirectionFilter.GetRobustAzimuth();
            }
            else
            {
                curretAzi = Document.EnvironmentSet.DirectionFilter.GetSensitiveAzimuth();
            }

            // The map rotation is the negative of the chosen angle, so that direction points up:
            // the user's fixed azimuth, the walking azimuth, or 0 for north-up.
            if (Document.SurveySet.IsFixAzi)
            {//用户设定当前视图刷新角度
                UCMap.PosConvertor.Rotate = -Document.SurveySet.FixAzi;
            }
            else if (Document.SurveySet.IsWalkingDirection)
            {
                UCMap.PosConvertor.Rotate = -curretAzi;
            }
            else
            {//当前视图刷新角度为0，使绘制的视图位于正北方向。
                UCMap.PosConvertor.Rotate = 0;
            }

            // With auto scale on, the center and scale index may change here, before the visible
            // area is computed below, so the area matches the adjusted view.
            if (Document.SurveySet.IsAutoScale && Document.SurveySet.IsStakePointDefined)
            {
                AutoAdjustStakeoutView(UCMap.ScaleIndex);
            }

            //确定视窗矩形区域
            double screenMinX = 0;
            double screenMinY = 0;
            double screenMaxX = 0;
            double screenMaxY = 0;

            double screenminx = 0, screenminy = 0, screenmaxY = 0, screenmaxx = 0;

            // Converts all four screen corners into survey coordinates. On a rotated map the
            // corners form a tilted rectangle, so the min and max over all four give a box that
            // covers it.
            convertor.ToSurveyPoint(0, 0, ref screenMinX, ref screenMinY);
            convertor.ToSurveyPoint((int)UCMap.PosConvertor.ParentWidth, 0,
                ref screenMaxX, ref screenminy);
            convertor.ToSurveyPoint(0, (int)UCMap.PosConvertor.ParentHeight,
                ref screenminx, ref screenMaxY);
            convertor.ToSurveyPoint((int)UCMap.PosConvertor.ParentWidth,
                (int)UCMap.PosConvertor.ParentHeight, ref screenmaxx, ref screenmaxY);

            // Each bound takes the extreme over all four corners, whichever corner produced it;
            // after a rotation the top-left corner can hold the largest X.
            MinX = Math.Min(Math.Min(screenMinX, screenMaxX),
                Math.Min(screenminx, screenmaxx));
            MaxX = Math.Max(Math.Max(screenMinX, screenMaxX),
                Math.Max(screenminx, screenmaxx));
            MinY = Math.Min(Math.Min(screenMinY, screenminy),
                                Math.Min(screenMaxY, screenmaxY));
            MaxY = Math.Max(Math.Max(screenMinY, screenminy),
                Math.Max(screenMaxY, screenmaxY));

            //判断绘制地物库是否处于打开状态
            if (Document.SurveySet.IsPrintStakePtLib)
            {
                //如果接收机状态是非法的，则绘图函数在此处直接返回。
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    return;
                //根据用户选择的选项，绘制各类点地物。
                Document.ProjectData.ListStake.Visable = Document.SurveySet.IsPrintStakePtLib;
                // Each point library is drawn only if its print flag is on, clipped to the box.
                // When the receiver is neither connected nor in demo mode, the early return above
                // ends the paint, so no later layer or marker is drawn.
                Document.ProjectData.ListStake.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListStake.Draw(g, convertor, MinX, MinY, MaxX, MaxY);
            }
            //判断绘制储存点地物库是否处于打开状态
            if (Document.SurveySet.IsPrintStorePtLib)
            {
                //如果接收机状态是非法的，则绘图函数在此处直接返回。
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    return;
                //根据用户选择的选项，绘制各类点地物。
                Document.ProjectData.ListStore.Visable = Document.SurveySet.IsPrintStorePtLib;
                // Only the stored-point library also draws descriptions.
                Document.ProjectData.ListStore.DrawDescription = Document.SurveySet.IsPringDescription;
                Document.ProjectData.ListStore.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListStore.Draw(g, convertor, MinX, MinY, MaxX, MaxY);
            }
            if (Document.SurveySet.IsPrintControlPtLib)
            {
                //如果接收机状态是非法的，则绘图函数在此处直接返回。
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    return;
                //根据用户选择的选项，绘制各类点地物。
                Document.ProjectData.ListControl.Visable = Document.SurveySet.IsPrintControlPtLib;
                Document.ProjectData.ListControl.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListControl.Draw(g, convertor, MinX, MinY, MaxX, MaxY);
            }

            //如果接收机状态是合法连接状态或演示状态则继续绘图
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                return;

            //绘制当前点位
            convertor.ToClientPoint(curXyhX, curXyhY, ref screenXCurrent, ref screenYCurrent);
            // The cross and the arrow are drawn only when the current position is inside the box;
            // the pixel position is still computed on every paint.
            if (IsInView(curXyhX, curXyhY, MinX, MinY, MaxX, MaxY))
            {
                g.DrawLine(CurrentPlus, screenXCurrent - 2, screenYCurrent, screenXCurrent + 2, screenYCurrent);
                g.DrawLine(CurrentPlus, screenXCurrent, screenYCurrent - 2, screenXCurrent, screenYCurrent + 2);

                //绘制箭头，指示前进方向
                double x1 = 17;
                // Arrow outline in pixels pointing along +x: tip (17,0), back corners (-6,-6) and
                // (-6,6), notch (-4,0). It is rotated and then moved to the current pixel.
                double y1 = 0;

                double x2 = -6;
                double y2 = -6;

                double x3 = -6;
                double y3 = 6;

                double x4 = -4;
                double y4 = 0;

                // Screen angle of the arrow. Screen y grows downward, so -π/2 points up. Walking
                // mode turns the map by the azimuth, so the arrow stays up. North-up with an
                // azimuth of π/2 gives angle 0 and the tip 17 px to the right. A fixed rotation
                // subtracts FixAzi, the same amount the map is turned.
                double tempAzi;
                if (Document.SurveySet.IsFixAzi)
                {
                    tempAzi = curretAzi - Math.PI / 2 - Document.SurveySet.FixAzi;
                }
                else if (Document.SurveySet.IsWalkingDirection)
                {
                    tempAzi = -Math.PI / 2;
                }
                else
                {
                    tempAzi = curretAzi - Math.PI / 2;
                }
                double temp;

                // Standard 2-D rotation; temp holds the old x so that y is computed from the
                // unrotated value. Example at -π/2: (17,0) becomes (0,-17), 17 px above the
                // position.
                double cosAzi = Math.Cos(tempAzi);
                double sinAzi = Math.Sin(tempAzi);
                temp = x1;
                x1 = temp * cosAzi - y1 * sinAzi;
                y1 = temp * sinAzi + y1 * cosAzi;

                temp = x2;
                x2 = temp * cosAzi - y2 * sinAzi;
                y2 = temp * sinAzi + y2 * cosAzi;

                temp = x3;
                x3 = temp * cosAzi - y3 * sinAzi;
                y3 = temp * sinAzi + y3 * cosAzi;

                temp = x4;
                x4 = temp * cosAzi - y4 * sinAzi;
                y4 = temp * sinAzi + y4 * cosAzi;

                x1 += screenXCurrent;
                y1 += screenYCurrent;
                x2 += screenXCurrent;
                y2 += screenYCurrent;
                x3 += screenXCurrent;
                y3 += screenYCurrent;
                x4 += screenXCurrent;
                y4 += screenYCurrent;

                // Four segments: both back corners to the tip and both back corners to the notch,
                // giving a hollow arrowhead.
                g.DrawLine(CurrentPlus, (int)x2, (int)y2, (int)x1, (int)y1);
                g.DrawLine(CurrentPlus, (int)x3, (int)y3, (int)x1, (int)y1);
                g.DrawLine(CurrentPlus, (int)x2, (int)y2, (int)x4, (int)y4);
                g.DrawLine(CurrentPlus, (int)x3, (int)y3, (int)x4, (int)y4);
            }

            //用户是否指定了放样点
            if (Document.SurveySet.IsStakePointDefined)
            {
                int screenXStake = 0, screenYStake = 0;//放样点的屏幕坐标
                convertor.ToClientPoint(Document.SurveySet.StakingPointPoint.Xyh.x,
                    Document.SurveySet.StakingPointPoint.Xyh.y, ref screenXStake, ref screenYStake);
                // Three red rings of radius 20, 30 and 40 px mark a target within StakeTolerance,
                // and green rings mark the reminder band; both flags are set by
                // GpsPosition_GetNewData.
                if (Document.SurveySet.IsStakeoutOk)
                {
                    CurrentPlus.Color = Color.Red;
                    g.DrawEllipse(CurrentPlus, screenXStake - 20, screenYStake - 20, 40, 40);
                    g.DrawEllipse(CurrentPlus, screenXStake - 30, screenYStake - 30, 60, 60);
                    g.DrawEllipse(CurrentPlus, screenXStake - 40, screenYStake - 40, 80, 80);
                    //将当前选定的放样点设定为已放样完毕
                    if (selectedStakePointIndex >= 0)
                    {
                        // Marks the list entry and the current target as staked and writes the
                        // stake file. This runs on every paint while the target stays within
                        // tolerance, so the file is written each time; targets from the graph or
                        // the DXF have index -1 and skip it.
                        Document.ProjectData.ListStake.InnerList[selectedStakePointIndex].IsStaked = true;
                        Document.SurveySet.StakingPointPoint.IsStaked = true;
                        Document.ProjectData.ListStake.SaveFile();
                    }
                }
                else if (Document.SurveySet.IsStakeReminderOn)
                {
                    CurrentPlus.Color = Color.Green;
                    g.DrawEllipse(CurrentPlus, screenXStake - 20, screenYStake - 20, 40, 40);
                    g.DrawEllipse(CurrentPlus, screenXStake - 30, screenYStake - 30, 60, 60);
                    g.DrawEllipse(CurrentPlus, screenXStake - 40, screenYStake - 40, 80, 80);
                }

                // Resets the pen after the colored rings so the stake symbol, the dashed line and
                // the reference line are drawn black.
                CurrentPlus.Color = Color.Black;
                CurrentPlus.Width = 1;
                //判断放样点是否位于视窗之内
                if (IsInView(Document.SurveySet.StakingPointPoint.Xyh.x,
                    Document.SurveySet.StakingPointPoint.Xyh.y, MinX, MinY, MaxX, MaxY))
                {//放样点位于视图之内，绘制放样点图形符号。
                    // Stake symbol: a circle of radius 10 px with a cross through its center.
                    g.DrawEllipse(CurrentPlus, screenXStake - 10, screenYStake - 10, 20, 20);
                    g.DrawLine(CurrentPlus, screenXStake, screenYStake - 10,
                        screenXStake, screenYStake + 10);
                    g.DrawLine(CurrentPlus, screenXStake - 10, screenYStake,
                        screenXStake + 10, screenYStake);
                }

                //求从放样点垂直到当前线的垂足坐标
                double footX = 0, footY = 0, hisX = 0, hisY = 0;
                int footScreenX = 0, footScreenY = 0, hisScreenX = 0, hisScreenY = 0;
                // GetP1P2 takes the current position, the stake point and the visible box and
                // returns two points through ref outputs; only a nonzero result draws a dashed
                // line between them, after which the pen goes back to solid.
                if (CoordinateGeometry.PowerLine.GetP1P2(curXyhX, curXyhY, Document.SurveySet.StakingPointPoint.Xyh.x,
                    Document.SurveySet.StakingPointPoint.Xyh.y, MinX, MinY, MaxX, MaxY, ref footX, ref footY, ref hisX, ref hisY) != 0)
                {
                    convertor.ToClientPoint(footX, footY, ref footScreenX, ref footScreenY);
                    convertor.ToClientPoint(hisX, hisY, ref hisScreenX, ref hisScreenY);
                    CurrentPlus.DashStyle = DashStyle.Dash;
                    g.DrawLine(CurrentPlus, footScreenX, footScreenY,
                        hisScreenX, hisScreenY);//绘制垂足线
                    CurrentPlus.DashStyle = DashStyle.Solid;
                }

                //绘制参考点（当前位置）到放样点的连线
                if (Document.SurveySet.IsRefCurrent)
                {
                    // In reference-line mode a solid line joins the captured reference point to
                    // the stake point; this is the line whose offset GpsPosition_GetNewData
                    // reports.
                    int refScreenX = 0, refScreenY = 0;
                    convertor.ToClientPoint(Document.SurveySet.RefCurrentX, Document.SurveySet.RefCurrentY,
                        ref refScreenX, ref refScreenY);
                    g.DrawLine(CurrentPlus, refScreenX, refScreenY, screenXStake, screenYStake);
                }
                CurrentPlus.DashStyle = DashStyle.Solid;
            }
        }

        //是否点位于视窗之内，px，py是点位的坐标，其它四个参数是视窗的矩形区域坐标
        public bool IsInView(double px, double py, double minx, double miny, double maxx, double maxy)
        {
            // Edges count as inside. Example with a box of 0..10 by 0..10: (10,5) is in and
            // (10.01,5) is out.
            if (px > maxx || px < minx || py < miny || py > maxy)
                return false;
            else
                return true;
        }

        #endregion

        private void zbZoomIn_Click(object sender, EventArgs e)
        {
            UCMap.ZoomIn();
        }

        private void zbZoomOut_Click(object sender, EventArgs e)
        {
            // Attached to zbAutoView's Click and to Ctrl+Down, not to the zbZoomOut button.
            UCMap.ZoomOut();
        }

        private void zbConfigration_Click(object sender, EventArgs e)
        {
            // Cleared while the modal configuration dialog is open, so fixes and paints are
            // ignored while settings change.
            IsWorking = false;
            frmConfig.Instance.ShowDialog(this);

            // Copies the IsDrawJDs option to each alignment that has sections; a null Sections
            // skips that copy.
            if (Document.SurveySet.RoadAlignment.Sections != null)
                Document.SurveySet.RoadAlignment.IsDrawJDs =

                Document.SurveySet.IsDrawJDs;
            if (Document.SurveySet.StakingSection.Sections !=
              null)
                Document.SurveySet.StakingSection.IsDrawJDs = Document.SurveySet.IsDrawJDs;

            IsWorking = true;
            // Repaints with the new settings.
            UCMap.BeginDraw();
        }

        private void zbWalkStatusBar_Click(object sender, EventArgs e)
        {
            // Needs a live or demo receiver; otherwise a message is shown and the view does not
            // move.
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(global::ElviTor.Properties.Resources.ConnectReceiver);
                return;
            }
            double x = 0, y = 0, h = 0, tempx = 0, tempy = 0, tempz = 0;
            // Same correction chain as the GPS handler: subtract the project offsets and the
            // antenna height from the raw fix, project it, then subtract the truckpt shifts. The
            // result becomes the map center.
            x = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            y = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            h = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
            h = h - Document.EnvironmentSet.AntCurrent.AntH;
            Document.BLH2XYh(x, y, h, ref tempx, ref tempy, ref tempz);
            tempx = tempx - Document.ProjectData.truckpt.Dx;
            tempy = tempy - Document.ProjectData.truckpt.Dy;
            tempz = tempz - Document.ProjectData.truckpt.Dh;
            UCMap.PosConvertor.CenterX = tempx;
            UCMap.PosConvertor.CenterY = tempy;
            UCMap.BeginDraw();
        }

        private void zbSearchPoint_Click(object sender, EventArgs e)
        {
            // Picks the point in ListStake nearest to the current position that is not yet staked;
            // an empty list changes nothing.
            if (Document.ProjectData.ListStake.Count > 0)
            {
                int i = 0;//放样点序号
                int findSectionIndex = -1;//找到的放样点序号，-1表示没有找到
                double j = 0;//当前位置到放样点距离平方的最小值

                // First pass: the first unstaked point gives the starting minimum and index. If
                // every point is staked, i ends equal to Count.
                for (; i < Document.ProjectData.ListStake.InnerList.Count; i++)
                {//找到一个未放样的点，作为初始标记值
                    if (!Document.ProjectData.ListStake.InnerList[i].IsStaked)
                    {
                        j = PowTwo(curXyhX, curXyhY,
                            Document.ProjectData.ListStake.InnerList[i].Xyh.x,
                            Document.ProjectData.ListStake.InnerList[i].Xyh.y);
                        findSectionIndex = i;
                        break;
                    }
                }
                //从下一个未放样的点开始找，直到最后一个点
                double j1 = 0;
                // Second pass from i+1 keeps a point only when it is closer by more than 0.00001
                // in squared distance, so ties keep the earlier point. Example: A staked, B at
                // squared distance 4, C at 1; the first pass takes B (i=1), then 4-1 > 0.00001, so
                // C wins.
                for (int k = (i + 1); k < Document.ProjectData.ListStake.InnerList.Count; k++)
                {
                    if (!Document.ProjectData.ListStake.InnerList[k].IsStaked)
                    {
                        j1 = PowTwo(curXyhX, curXyhY,
                            Document.ProjectData.ListStake.InnerList[k].Xyh.x,
                            Document.ProjectData.ListStake.InnerList[k].Xyh.y);
                        //和前面找到的最小值比较，把最小值留下，以便和后面的比
                        if ((j - j1) > 0.00001)
                        {
                            j = j1;
                            findSectionIndex = k;
                        }
                    }
                }
                // False only when no unstaked point exists; then the target is left as it was.
                if ((i < Document.ProjectData.ListStake.InnerList.Count))
                {
                    // Copies the name and XYH values into the shared StakingPointPoint and records
                    // the list index, so Draw can mark this entry staked once it is within
                    // tolerance.
                    selectedStakePointIndex = findSectionIndex;
                    Document.SurveySet.StakingPointPoint.PointName =
                        Document.ProjectData.ListStake.InnerList[findSectionIndex].PointName;
                    Document.SurveySet.StakingPointPoint.Xyh.x =
                        Document.ProjectData.ListStake.InnerList[findSectionIndex].Xyh.x;
                    Document.SurveySet.StakingPointPoint.Xyh.y =
                        Document.ProjectData.ListStake.InnerList[findSectionIndex].Xyh.y;
                    Document.SurveySet.StakingPointPoint.Xyh.h =
                        Document.ProjectData.ListStake.InnerList[findSectionIndex].Xyh.h;
                    labelStatus.Text = "测前点：" + Document.SurveySet.StakingPointPoint.PointName;
                    Document.SurveySet.IsStakePointDefined = true;
                }
            }
        }

        /// <summary>
        /// Squared distance; the square root is skipped because the value is only compared.
        /// </summary>
        double PowTwo(double x1, double y1, double x2, double y2)
        {
            return ((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
        }

        #region "点击选择点地物事件"
        /// <summary>
        /// Holder for the current position that is passed to the point-selection dialog.
        /// </summary>
        XYH m_Xyh = new XYH();
        //点击选择点地物
        private void zbSelPoint_Click(object sender, EventArgs e)
        {
            #region  传递当前位置到<frmSelStakePoint>窗体。
            m_Xyh.x = curXyhX;
            m_Xyh.y = curXyhY;
            m_Xyh.h = curXyhH;
            #endregion
            #region  选择点地物。
            // Attached to zbCountPoint's Click and to Ctrl+Tab. The dialog receives the current
            // plane position; on OK it returns the chosen name, coordinates and list index, and on
            // Cancel the target is unchanged.
            if (frmSelStakePoint.Instance.ShowDialog(this, m_Xyh) == DialogResult.OK)
            {
                //从<frmSelStakePoint>窗体获得当前选择的点。
                Document.SurveySet.StakingPointPoint.PointName = frmSelStakePoint.Instance.PointName;
                Document.SurveySet.StakingPointPoint.Xyh.x = frmSelStakePoint.Instance.X;
                Document.SurveySet.StakingPointPoint.Xyh.y = frmSelStakePoint.Instance.Y;
                Document.SurveySet.StakingPointPoint.Xyh.h = frmSelStakePoint.Instance.H;
                //传递序号到放样列表对象
                selectedStakePointIndex = frmSelStakePoint.Instance.ReturnPtIndex;
                //状态栏显示当前选择的放样点
                labelStatus.Text = "测前点：" + Document.SurveySet.StakingPointPoint.PointName;
            }
            #endregion
        }

        #endregion

        #region "点击参考点按钮事件"

        //点击参考点
        private void RefPointButton_Click(object sender, EventArgs e)
        {
            // Attached to zbZoomOut's Click; does nothing without a live or demo receiver.
            if (!Document.EnvironmentSet.Gps.IsConnected &&
                  !Document.EnvironmentSet.Gps.IsDemo)
                return;
            // Toggles reference-line mode. Turning it on captures the current fix, corrected as in
            // the GPS handler, as RefCurrentX/Y/H and switches the button image; turning it off
            // only clears the flag and restores the image.
            if (!Document.SurveySet.IsRefCurrent)
            {
                double x = 0, y = 0, h = 0, tempx = 0, tempy = 0, tempz = 0;
                x = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
                y = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
                h = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
                h = h - Document.EnvironmentSet.AntCurrent.AntH;
                Document.BLH2XYh(x, y, h, ref tempx, ref tempy, ref tempz);
                tempx = tempx - Document.ProjectData.truckpt.Dx;
                tempy = tempy - Document.ProjectData.truckpt.Dy;
                tempz = tempz - Document.ProjectData.truckpt.Dh;
                Document.SurveySet.RefCurrentX = tempx;
                Document.SurveySet.RefCurrentY = tempy;
                Document.SurveySet.RefCurrentH = tempz;
                Document.SurveySet.IsRefCurrent = true;
                zbZoomOut.ButtonBackground = global::ElviTor.Properties.Resources.Refed;
            }
            else
            {
                Document.SurveySet.IsRefCurrent = false;
                zbZoomOut.ButtonBackground = global::ElviTor.Properties.Resources.Unref;
            }
        }
        #endregion

        #region "点击存储点按钮"

        private void zbstore_Click(object sender, EventArgs e)
        {
            // Needs a live or demo receiver; otherwise a message is shown and nothing is stored.
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(global::ElviTor.Properties.Resources.ConnectReceiver);
                return;
            }
            // When the fix fails IsToleranceChecked the user must confirm; the dialog's default
            // button is Cancel, which ends the store.
            if (!IsToleranceChecked())
            {
                DialogResult dr = MessageBox.Show(global::ElviTor.Properties.Resources.ToleranceWarning, global::ElviTor.Properties.Resources.Tip, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            // The button and live updates stay off while the editor dialog is open, so the view
            // does not change behind the editor and the button cannot be pressed again.
            zbstore.Enabled = false;
            IsWorking = false;

            QUADATIA.CommunicationLibrary.GpsPoint gpsPoint = Document.GpsMsg.Position.Data;
            StorePoint storeData = new StorePoint();
            //获取点名
            storeData.PointName = Document.SurveySet.PointFamilyName +
                Document.SurveySet.PointID;
            //获取天线高
            storeData.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
            //获取大地坐标
            storeData.Blh84.B = gpsPoint.Blh84.B - Document.ProjectData.Regulate.Db;
            storeData.Blh84.L = gpsPoint.Blh84.L - Document.ProjectData.Regulate.Dl;
            // The stored height is the ellipsoid height minus the project offset and the antenna
            // height, the same correction the live view applies.
            storeData.Blh84.H = gpsPoint.Blh84.H - Document.ProjectData.Regulate.Dh - storeData.AntHeight;
            //赋值XY坐标
            Document.BLH2XYh(storeData.Blh84, ref storeData.Xyh);
            // Plane coordinates come from the corrected BLH and then take the same truckpt shifts
            // as the live position.
            storeData.Xyh.x -= Document.ProjectData.truckpt.Dx;
            storeData.Xyh.y -= Document.ProjectData.truckpt.Dy;
            storeData.Xyh.h -= Document.ProjectData.truckpt.Dh;
            // A single-epoch point uses one timestamp, with milliseconds, as both its start and
            // end time.
            storeData.StoreTime[0] = storeData.StoreTime[1] =
                Document.GpsMsg.Time.Data.ToString("yyyy-MM-dd HH:mm:ss.fff");
            storeData.Xrms = gpsPoint.XRms;
            storeData.Yrms = gpsPoint.YRms;
            storeData.Hrms = gpsPoint.HRms;
            // Solution stores the position type as its integer value; AverageTimes of 1 marks a
            // single measurement.
            storeData.Solution = (int)gpsPoint.PositionType;
            /*测量的次数*/
            storeData.AverageTimes = 1;
            /*使用当前里程或用户预设的点描述作为测量点描述*/
            storeData.Description = Document.SurveySet.IsUseCurrentMileAsPointStation ? Document.SurveySet.RoadStakePtSamplingStation.ToString() : Document.SurveySet.PointDescription;
            storeData.DiffAge = gpsPoint.log;
            storeData.Pdop = Document.GpsMsg.Pdop.Data;
            storeData.Svs = Document.GpsMsg.Position.Data.TrackNum[0];
            storeData.SvsShared = Document.GpsMsg.Position.Data.SharedNum;
            Document.SurveySet.RecordMsgPassedMillSeconds =
                Document.GpsMsg.Position.PassMiliSecond;
            //对话框：保存秒测点信息。
            DialogResult r = frmStorePointEditor.Instance.ShowDialog(storeData, this);
            zbstore.Enabled = true;
            IsWorking = true;
            // Only OK from the editor adds the point to ListStore, appends it to the project file,
            // repaints and shows its name; Cancel discards it.
            if (r == DialogResult.OK)
            {
                //将实际点添加到测量点数据集和项目文件中
                Document.ProjectData.ListStore.Add(storeData);
                Document.ProjectData.ListStore.AppendFile(storeData);
                UCMap.BeginDraw();
                TBPTName.Text = storeData.PointName;
            }
        }
        #endregion

        #region "点击平均点按钮"

        private void zbAverage_Click(object sender, EventArgs e)
        {
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(global::ElviTor.Properties.Resources.ConnectReceiver);
                return;
            }
            // frmAverage collects the averaged position; a result other than OK ends here with
            // nothing stored.
            if (frmAverage.Instance.ShowDialog(this) == DialogResult.OK)
            {
                // Only the solution type is checked here, not the RMS limits; a type value above
                // SolutionTolerance asks for confirmation, and the default button is Cancel.
                if (frmAverage.Instance.PositionType >
                    Document.SurveySet.SolutionTolerance)
                {
                    DialogResult dr = MessageBox.Show(global::ElviTor.Properties.Resources.ToleranceWarning, global::ElviTor.Properties.Resources.Tip, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                StorePoint sp = new StorePoint();
                sp.PointName = Document.SurveySet.PointFamilyName +
                    Document.SurveySet.PointID;
                sp.Blh84 = frmAverage.Instance.AverageBLH;
                sp.Xyh = frmAverage.Instance.AverageXYH;
                sp.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
                // Start and end of the averaging window, to the second; the RMS fields take the
                // dialog's deltas and DiffAge is 0 for an averaged point.
                sp.StoreTime[0] = frmAverage.Instance.DtBegin.ToString("yyyy-MM-dd HH:mm:ss");
                sp.StoreTime[1] = frmAverage.Instance.DtEnd.ToString("yyyy-MM-dd HH:mm:ss");
                sp.Xrms = frmAverage.Instance.DeltaX;
                sp.Yrms = frmAverage.Instance.DeltaY;
                sp.Hrms = frmAverage.Instance.DeltaH;
                sp.Solution = (int)frmAverage.Instance.PositionType;
                sp.AverageTimes = frmAverage.Instance.AverageTime;
                /*使用当前里程或用户预设的点描述作为测量点描述*/
                sp.Description = Document.SurveySet.IsUseCurrentMileAsPointStation ? Document.SurveySet.RoadStakePtSamplingStation.ToString() : Document.SurveySet.PointDescription;
                sp.DiffAge = 0;
                sp.Pdop = Document.GpsMsg.Pdop.Data;
                sp.Svs = Document.GpsMsg.Position.Data.TrackNum[0];
                sp.SvsShared = Document.GpsMsg.Position.Data.SharedNum;
                // As in zbstore_Click, only OK from the editor stores the point and repaints.
                if (frmStorePointEditor.Instance.ShowDialog(sp, this) == DialogResult.OK)
                {
                    //将实际点添加到测量点数据集和项目文件中
                    Document.ProjectData.ListStore.Add(sp);
                    Document.ProjectData.ListStore.AppendFile(sp);
                    UCMap.BeginDraw();
                    TBPTName.Text = sp.PointName;
                }
            }
        }
        #endregion

        #region 更新偏离信息，并刷新视图
        /// <summary>
        /// Receiver update handler: recomputes the current position, keeps it in view, refreshes
        /// the labels and the stake flags, then requests a repaint. Returns at once while IsWorking
        /// is false.
        /// </summary>
        void GpsPosition_GetNewData(QUADATIA.CommunicationLibrary.GpsPoint gpsPoint)
        {
            if (!IsWorking)
                return;
            try
            {
                // Invoke runs the body on the control's UI thread and waits for it; any exception
                // from the call or the body is swallowed by the empty catch below.
                this.Invoke(new EventHandler(
                (s, e) =>
                {
                    // Correction chain shared with the other handlers: subtract Regulate's Db, Dl
                    // and Dh from the fix, subtract the antenna height from the height, project
                    // with BLH2XYh, then subtract truckpt's Dx, Dy and Dh.
                    curBlhX = gpsPoint.Blh84.B - Document.ProjectData.Regulate.Db;
                    curBlhY = gpsPoint.Blh84.L - Document.ProjectData.Regulate.Dl;
                    curBlhH = gpsPoint.Blh84.H - Document.ProjectData.Regulate.Dh;
                    curBlhH = curBlhH - Document.EnvironmentSet.AntCurrent.AntH;
                    Document.BLH2XYh(curBlhX, curBlhY, curBlhH, ref curXyhX, ref curXyhY, ref curXyhH);
                    curXyhX = curXyhX - Document.ProjectData.truckpt.Dx;
                    curXyhY = curXyhY - Document.ProjectData.truckpt.Dy;
                    curXyhH = curXyhH - Document.ProjectData.truckpt.Dh;
                    // Recenters the map according to the focus settings before the labels change;
                    // does nothing when auto scale is on.
                    AutoAdjustView(UCMap.PosConvertor, curXyhX, curXyhY);
                    #region 更新偏差值的显示
                    // Without a live or demo receiver the labels show captions only; the same
                    // reset is repeated after the stake block below, so it overrides whatever that
                    // block writes.
                    if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    {
                        // BLHorXYH 0 selects latitude, longitude and height; any other value shows
                        // the projected X, Y and H.
                        if (Document.SurveySet.BLHorXYH == 0)
                        {
                            labelPosition1.Text = "纬度：";
                            labelReceiverCode.Text = "经度：";
                            labelSolution.Text = "高程：";
                        }
                        else
                        {
                            labelPosition1.Text = "X：";
                            labelReceiverCode.Text = "Y：";
                            labelSolution.Text = "H：";
                        }
                        labelMistake.Text = "误差：";
                        labelInstrumentType.Text = "Y误差：";
                        labelDistance.Text = "H误差：";
                        labelPosition3.Text = "高程误差：";
                        label1.Text = global::ElviTor.Properties.Resources.ToSouth;
                        label2.Text = global::ElviTor.Properties.Resources.ToWest;
                        label3.Text = global::ElviTor.Properties.Resources.HeightDiff;
                        labelPosition2.Text = global::ElviTor.Properties.Resources.DistanceToStake;
                        labelStatus.Text = "待命...";
                    }
                    else if (Document.SurveySet.BLHorXYH == 0)
                    {
                        // Dms.ToString with D_M_S_Symbol formats the angle; the last argument is
                        // true for latitude and false for longitude.
                        labelPosition1.Text = "纬度：" + Dms.ToString(curBlhX,
                            Dms.StringType.D_M_S_Symbol, true, true);
                        labelReceiverCode.Text = "经度：" + Dms.ToString(curBlhY,
                            Dms.StringType.D_M_S_Symbol, true, false);
                        labelSolution.Text = "高程：" + curBlhH.ToString("0.0000");
                    }
                    else
                    {
                        labelPosition1.Text = "X：" + curXyhX.ToString("0.0000");
                        labelReceiverCode.Text = "Y：" + curXyhY.ToString("0.0000");
                        labelSolution.Text = "H：" + curXyhH.ToString("0.0000");
                    }
                    // X, Y and H RMS values to four decimals; the H RMS appears in both panels.
                    labelMistake.Text = "误差：" + gpsPoint.XRms.ToString("F4");
                    labelInstrumentType.Text = "Y误差：" + gpsPoint.YRms.ToString("F4");
                    labelDistance.Text = "H误差：" + gpsPoint.HRms.ToString("F4");
                    labelPosition3.Text = "高程误差：" + gpsPoint.HRms.ToString("F4");
                    if (Document.SurveySet.IsStakePointDefined)
                    {
                        // Reference-line mode: the line runs from the stake point to the captured
                        // reference point, with each point passed Y first and then X, and the
                        // current position is passed the same way.
                        if (Document.SurveySet.IsRefCurrent)
                        {
                            CoordinateGeometry.MyLine myLine = new CoordinateGeometry.MyLine(
                                Document.SurveySet.StakingPointPoint.Xyh.y,
                                Document.SurveySet.StakingPointPoint.Xyh.x,
                                Document.SurveySet.RefCurrentY,
                                Document.SurveySet.RefCurrentX);
                            CoordinateGeometry.MyPoint myPoint = new CoordinateGeometry.MyPoint(
                                curXyhY,
                                curXyhX);
                            // minDist from Point2LineDistance goes to the offset label, and
                            // sawlineDist, the distance between the current position and the stake
                            // point, goes to the along-line label.
                            double minDist = CoordinateGeometry.Geometry.Point2LineDistance(myLine, myPoint);

                            double sawlineDist = CoordinateGeometry.Geometry.Distance(
                                curXyhY,
                                curXyhX,
                                Document.SurveySet.StakingPointPoint.Xyh.y,
                                Document.SurveySet.StakingPointPoint.Xyh.x);
                            // Height difference is current minus stake, so a positive value means
                            // the position is higher than the target.
                            double disSH = curXyhH - Document.SurveySet.StakingPointPoint.Xyh.h;

                            label1.Text = global::ElviTor.Properties.Resources.AlongLine + sawlineDist.ToString("F4");
                            label2.Text = global::ElviTor.Properties.Resources.OffsetLine + minDist.ToString("F4");
                            label3.Text = global::ElviTor.Properties.Resources.HeightDiff + disSH.ToString("F4");
                            labelPosition2.Text = "";
                        }
                        else
                        {
                            // Differences are current minus stake. A positive X difference gets
                            // the ToSouth caption and SOUTH; zero or negative gets ToNorth and
                            // NORTH with the absolute value. Example: current X 100.50 and stake X
                            // 100.00 give ToSouth 0.5000.
                            double disSX = curXyhX - Document.SurveySet.StakingPointPoint.Xyh.x;
                            double disSY = curXyhY - Document.SurveySet.StakingPointPoint.Xyh.y;
                            double disSH = curXyhH - Document.SurveySet.StakingPointPoint.Xyh.h;
                            if (disSX > 0)
                            {
                                label1.Text = global::ElviTor.Properties.Resources.ToSouth + disSX.ToString("F4");
                                SetDirect.Direct.S_CDirect = DIRECT.SOUTH;
                            }
                            else
                            {
                                disSX = Math.Abs(disSX);
                                label1.Text = global::ElviTor.Properties.Resources.ToNorth + disSX.ToString("F4");
                                SetDirect.Direct.S_CDirect = DIRECT.NORTH;
                            }
                            // SetDirect.Direct receives the directions and the absolute
                            // differences used by DoWork: SY_Distance gets the X difference and,
                            // below, SX_Distance gets the Y difference.
                            SetDirect.Direct.SY_Distance = disSX;
                            // Y is handled the same way: positive shows ToWest and WEST, otherwise
                            // ToEast and EAST.
                            if (disSY > 0)
                            {
                                label2.Text = global::ElviTor.Properties.Resources.ToWest + disSY.ToString("F4");
                                SetDirect.Direct.H_Direct = DIRECT.WEST;
                            }
                            else
                            {
                                disSY = Math.Abs(disSY);
                                label2.Text = global::ElviTor.Properties.Resources.ToEast + disSY.ToString("F4");
                                SetDirect.Direct.H_Direct = DIRECT.EAST;
                            }
                            SetDirect.Direct.SX_Distance = disSY;
                            label3.Text = global::ElviTor.Properties.Resources.HeightDiff + disSH.ToString("F4");
                            // Horizontal distance to the stake point, shown only when
                            // reference-line mode is off.
                            double deltadis = CoordinateGeometry.Geometry.Distance(curXyhX, curXyhY, Document.SurveySet.StakingPointPoint.Xyh.x, Document.SurveySet.StakingPointPoint.Xyh.y);
                            this.labelPosition2.Text = global::ElviTor.Properties.Resources.DistanceToStake + deltadis.ToString("F4");
                        }


                        //偏移距离
                        double tempx = curXyhX - Document.SurveySet.StakingPointPoint.Xyh.x;
                        // Horizontal distance computed directly; it sets the tolerance flags in
                        // both modes. Example: offsets of 0.03 and 0.04 give 0.05, inside a
                        // StakeTolerance of 0.06.
                        double tempy = curXyhY - Document.SurveySet.StakingPointPoint.Xyh.y;
                        double value = Math.Sqrt(tempx * tempx + tempy * tempy);
                        if (value < Document.SurveySet.StakeTolerance)
                        {
                            //放样点偏移距离<允许公差，则定义为放完点。
                            if ((!Document.SurveySet.IsStakeoutOk) && (Document.SurveySet.IsSoundon))
                            {
                                //播放提示音
                                string fpath = Document.EnvironmentSet.ApplicationPath +
                                    "\\DATA\\Sound\\ToleranceOk.wav";
                                // The sound plays only on the change from outside to inside
                                // tolerance, because IsStakeoutOk is still false at that moment;
                                // playback errors are ignored.
                                try
                                {
                                    MySoundPlayer.Play(fpath);
                                }
                                catch { }
                            }

                            // Draw reads this flag to show the red rings and to mark the list
                            // point staked.
                            Document.SurveySet.IsStakeoutOk = true;
                        }
                        else
                        {
                            //放样点偏移距离>允许公差，但是小于提示公差，则会给出提示。
                            Document.SurveySet.IsStakeoutOk = false;
                            // Reminder band: outside StakeTolerance but under
                            // StakeReminderTolerance; its sound also plays only when the flag
                            // turns on. While within StakeTolerance, IsStakeReminderOn keeps its
                            // last value, but Draw checks IsStakeoutOk first.
                            if (value < Document.SurveySet.StakeReminderTolerance)
                            {
                                if ((!Document.SurveySet.IsStakeReminderOn) && (Document.SurveySet.IsSoundon))
                                {
                                    //播放提示音
                                    string fpath = Document.EnvironmentSet.ApplicationPath +
                                        "\\DATA\\Sound\\Reminder.wav";
                                    try
                                    {
                                        MySoundPlayer.Play(fpath);
                                    }
                                    catch { }
                                }
                                Document.SurveySet.IsStakeReminderOn = true;
                            }
                            else Document.SurveySet.IsStakeReminderOn = false;
                        }
                    }
                    else
                    {
                        //放样点没有定义，则初始化偏差信息。
                        label1.Text = global::ElviTor.Properties.Resources.ToSouth;
                        // No stake point defined: the offset labels fall back to bare captions and
                        // the status label reports that no target is set.
                        label2.Text = global::ElviTor.Properties.Resources.ToWest;
                        label3.Text = global::ElviTor.Properties.Resources.HeightDiff;
                        labelPosition2.Text = global::ElviTor.Properties.Resources.DistanceToStake;
                        labelStatus.Text = "测前点未设定！";
                        labelPosition3.Text = "高程误差：";
                    }

                    //接收机未连接时，清空偏差信息
                    if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    {
                        // Runs after all the blocks above, so with no live or demo receiver the
                        // offset and RMS labels always end as bare captions.
                        label1.Text = global::ElviTor.Properties.Resources.ToSouth;
                        label2.Text = global::ElviTor.Properties.Resources.ToWest;
                        label3.Text = global::ElviTor.Properties.Resources.HeightDiff;
                        labelPosition2.Text = global::ElviTor.Properties.Resources.DistanceToStake;
                        labelStatus.Text = "待命...";
                        labelMistake.Text = "误差：";
                        labelInstrumentType.Text = "Y误差：";
                        labelDistance.Text = "H误差：";
                        labelPosition3.Text = "高程误差：";
                    }
                    #endregion

                    // Requests a repaint so Draw uses the new cur* values and flags.
                    UCMap.BeginDraw();
                }));
            }
            catch { };
            return;
        }
        #endregion

        #region 当前秒测数据是否满足最大限差限制。
        /// <summary>
        /// HRms is checked against VRMSTolerance and the X and Y RMS against HRMSTolerance; the
        /// position type fails when its value is greater than SolutionTolerance. Any one failure
        /// returns false. It reads the receiver data directly, not the cur* fields.
        /// </summary>
        public bool IsToleranceChecked()
        {
            if ((Document.GpsMsg.Position.Data.HRms > Document.SurveySet.VRMSTolerance) ||
                (Document.GpsMsg.Position.Data.XRms > Document.SurveySet.HRMSTolerance) ||
                (Document.GpsMsg.Position.Data.YRms > Document.SurveySet.HRMSTolerance))
                return false;
            if (Document.GpsMsg.Position.Data.PositionType > Document.SurveySet.SolutionTolerance)
                return false;
            return true;
        }
        #endregion

        #region 放样图形显示级数设置
        /// <summary>
        /// Called from Draw when auto scale is on and a stake point exists: centers the view
        /// between the current position and the stake point and picks a scale index whose extent
        /// holds both. idx is the current index; the view changes only if a point is off screen or
        /// the chosen index differs.
        /// </summary>
        private void AutoAdjustStakeoutView(int idx)
        {
            bool isoutInView = false;
            int minIndex = -1;
            double centerX = 0.0;
            double centerY = 0.0;
            double Xmin, Xmax, Ymin, Ymax;
            //视窗矩形区域
            Xmax = UCMap.PosConvertor.CenterX + 0.5 * UCMap.PosConvertor.ParentHeight / UCMap.PosConvertor.Scale;
            Xmin = UCMap.PosConvertor.CenterX - 0.5 * UCMap.PosConvertor.ParentHeight / UCMap.PosConvertor.Scale;
            Ymax = UCMap.PosConvertor.CenterY + 0.5 * UCMap.PosConvertor.ParentWidth / UCMap.PosConvertor.Scale;
            Ymin = UCMap.PosConvertor.CenterY - 0.5 * UCMap.PosConvertor.ParentWidth / UCMap.PosConvertor.Scale;
            //视窗矩形区域是否包含当前位置和放样点
            if (!IsInView(curXyhX, curXyhY, Xmin, Ymin, Xmax, Ymax) || !IsInView(
                Document.SurveySet.StakingPointPoint.Xyh.x,
                Document.SurveySet.StakingPointPoint.Xyh.y,
                Xmin, Ymin, Xmax, Ymax)
            )
            {
                isoutInView = true;
            }
            // The same variables now hold the bounding box of the two points.
            Xmax = Math.Max(curXyhX, Document.SurveySet.StakingPointPoint.Xyh.x);
            Xmin = Math.Min(curXyhX, Document.SurveySet.StakingPointPoint.Xyh.x);
            Ymax = Math.Max(curXyhY, Document.SurveySet.StakingPointPoint.Xyh.y);
            Ymin = Math.Min(curXyhY, Document.SurveySet.StakingPointPoint.Xyh.y);
            //如果当前位置与放样点重合，则不调整视图
            if (Xmax == Xmin && Ymax == Ymin)
            {
                // Identical points leave the view untouched.
                return;
            }
            //设置中心位置
            centerX = (Xmax + Xmin) / 2;
            centerY = (Ymax + Ymin) / 2;
            //从最高级数开始搜索，确保某些级数下矩形区域包含目标点
            minIndex = UCMap.ScaleDiction.Length - 1;
            // Counts down from the last index and stops at the first whose extent, pixels divided
            // by ScaleDiction[i], is strictly larger than both spans. Example: 300 by 400 px at
            // ScaleDiction 10 covers 30 by 40, so spans of 12 and 25 fit. If no index fits, the
            // loop ends at -1.
            for (; minIndex >= 0; minIndex--)
            {
                double viewHeight = this.UCMap.PosConvertor.ParentHeight / UCMap.ScaleDiction[minIndex];
                double viewWidth = this.UCMap.PosConvertor.ParentWidth / UCMap.ScaleDiction[minIndex];
                if ((viewHeight > Xmax - Xmin) && (viewWidth > Ymax - Ymin))
                {
                    break;
                }
            }
            // Caps the index at 40; below, Math.Max turns -1 into 0, and the bound of 53 is
            // already met by this cap.
            minIndex = Math.Min(minIndex, 40);
            //重新设置视窗矩形
            if (isoutInView || minIndex != idx)
            {
                // Sets the center, the index and the matching ScaleDiction scale together so that
                // PosConvertor and ScaleIndex agree.
                UCMap.PosConvertor.CenterX = centerX;
                UCMap.PosConvertor.CenterY = centerY;
                minIndex = Math.Min(53, minIndex);
                UCMap.ScaleIndex = Math.Max(0, minIndex);
                UCMap.PosConvertor.Scale = UCMap.ScaleDiction[UCMap.ScaleIndex];
            }
        }
        #endregion

        #region 自动放样模式下的绘图函数
        /// <summary>
        /// 当前自动放样模式下，将中屏放置于当前位置
        /// </summary>
        /// <param name="convertor">绘图转换器，确保当前位置位于中屏内。</param>
        public void AutoAdjustView(ScreenPointConvertor convertor)
        {
            //接收机工作状态非法
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                return;

            // Recomputes the position from the receiver data rather than the cur* fields; only X
            // and Y are compared, so the height terms do not affect the result.
            double tempx = 0, tempy = 0, tempz = 0;
            //获取坐标信息
            double x = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            double y = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            double h = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
            // Also stores the position message's PassMiliSecond in SurveySet.
            Document.SurveySet.RecordMsgPassedMillSeconds =
                Document.GpsMsg.Position.PassMiliSecond;

            //转换为XYH
            Document.BLH2XYh(x, y, h, ref tempx, ref tempy, ref tempz);
            tempx -= Document.ProjectData.truckpt.Dx;
            tempy -= Document.ProjectData.truckpt.Dy;
            tempz -= Document.ProjectData.truckpt.Dh;

            //视窗矩形区域
            double leftTop_X = convertor.CenterX - 0.5 * convertor.ParentHeight / convertor.Scale;
            // Same unrotated box as in AutoAdjustStakeoutView: the X range from the height and the
            // Y range from the width. The center moves only when the position is outside it.
            double leftTop_Y = convertor.CenterY - 0.5 * convertor.ParentWidth / convertor.Scale;
            double rightBottom_X = convertor.CenterX + 0.5 * convertor.ParentHeight / convertor.Scale;
            double rightBottom_Y = convertor.CenterY + 0.5 * convertor.ParentWidth / convertor.Scale;
            //当前位置是否在视窗矩形区域中
            if (!IsInView(tempx, tempy, leftTop_X, leftTop_Y, rightBottom_X, rightBottom_Y))
            {
                UCMap.PosConvertor.CenterX = tempx;
                UCMap.PosConvertor.CenterY = tempy;
            }
        }

        /// <summary>
        /// 根据居中设置，使指定位置保持在视窗之内
        /// </summary>
        /// <param name="convertor">绘图转换器</param>
        /// <param name="X">当前位置X坐标</param>
        /// <param name="Y">当前位置Y坐标</param>
        public void AutoAdjustView(ScreenPointConvertor convertor, double X, double Y)
        {
            //自动缩放时由放样视图调整
            if (Document.SurveySet.IsAutoScale)
                return;

            //始终居中当前位置
            if (Document.SurveySet.IsKeepFocusCurrent)
            {
                // Checks run in order: auto scale returns first because Draw's
                // AutoAdjustStakeoutView sets the view then; keep-focus recenters on every fix;
                // auto-focus recenters only when the position leaves the box.
                UCMap.PosConvertor.CenterX = X;
                UCMap.PosConvertor.CenterY = Y;
                return;
            }

            //当前位置超出视窗时居中
            if (Document.SurveySet.IsAutoFocusCurrent)
            {
                // The box uses the convertor passed in, which the GPS handler supplies as
                // UCMap.PosConvertor.
                double leftTop_X = convertor.CenterX - 0.5 * convertor.ParentHeight / convertor.Scale;
                double leftTop_Y = convertor.CenterY - 0.5 * convertor.ParentWidth / convertor.Scale;
                double rightBottom_X = convertor.CenterX + 0.5 * convertor.ParentHeight / convertor.Scale;
                double rightBottom_Y = convertor.CenterY + 0.5 * convertor.ParentWidth / convertor.Scale;
                if (!IsInView(X, Y, leftTop_X, leftTop_Y, rightBottom_X, rightBottom_Y))
                {
                    UCMap.PosConvertor.CenterX = X;
                    UCMap.PosConvertor.CenterY = Y;
                }
            }
        }
        #endregion

        #region 从图形接放样点
        /// <summary>
        /// 从图形提取放样点
        /// </summary>
        private void zbCountPoint_Click(object sender, EventArgs e)
        {
            // Attached to zbSelPoint's Click. On OK the graph-picked point becomes the target and
            // the index is reset to -1, so Draw never marks a list entry for it.
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                Document.SurveySet.IsStakePointDefined = true;
                selectedStakePointIndex = -1;
                Document.SurveySet.StakingPointPoint.PointName =
                    frmPointFromGraph.Instance.SelectPt.PointName;
                Document.SurveySet.StakingPointPoint.Xyh.x =
                    frmPointFromGraph.Instance.SelectPt.Xyh.x;
                Document.SurveySet.StakingPointPoint.Xyh.y =
                    frmPointFromGraph.Instance.SelectPt.Xyh.y;
                Document.SurveySet.StakingPointPoint.Xyh.h =
                    frmPointFromGraph.Instance.SelectPt.Xyh.h;
                labelStatus.Text = "测前点：" + Document.SurveySet.StakingPointPoint.PointName;
            }
        }
        #endregion

        #region 视图显示范围设置
        //根据各点库、当前位置和DXF背景的范围设置视图
        private void zbAutoView_Click(object sender, EventArgs e)
        {
            // Attached to AnchorReference's Click. Builds the union of the extents of each
            // printed, non-empty library, the current position and the DXF, then fits the map to
            // that box.
            double Xmax = 0;
            double Xmin = 0;
            double Ymax = 0;
            double Ymin = 0;
            // hasRange tells whether the box holds real data yet: the first source copies its
            // extents and later sources widen them. If no source applies, the box stays at 0..0.
            bool hasRange = false;

            if (Document.SurveySet.IsPrintStorePtLib && Document.ProjectData.ListStore.Count > 0)
            {
                Xmax = Document.ProjectData.ListStore.Xmax;
                Xmin = Document.ProjectData.ListStore.Xmin;
                Ymax = Document.ProjectData.ListStore.Ymax;
                Ymin = Document.ProjectData.ListStore.Ymin;
                hasRange = true;
            }
            if (Document.SurveySet.IsPrintControlPtLib && Document.ProjectData.ListControl.Count > 0)
            {
                if (!hasRange)
                {
                    Xmax = Document.ProjectData.ListControl.Xmax;
                    Xmin = Document.ProjectData.ListControl.Xmin;
                    Ymax = Document.ProjectData.ListControl.Ymax;
                    Ymin = Document.ProjectData.ListControl.Ymin;
                    hasRange = true;
                }
                else
                {
                    Xmax = System.Math.Max(Xmax, Document.ProjectData.ListControl.Xmax);
                    Xmin = System.Math.Min(Xmin, Document.ProjectData.ListControl.Xmin);
                    Ymax = System.Math.Max(Ymax, Document.ProjectData.ListControl.Ymax);
                    Ymin = System.Math.Min(Ymin, Document.ProjectData.ListControl.Ymin);
                }
            }
            if (Document.SurveySet.IsPrintStakePtLib && Document.ProjectData.ListStake.Count > 0)
            {
                if (!hasRange)
                {
                    Xmax = Document.ProjectData.ListStake.Xmax;
                    Xmin = Document.ProjectData.ListStake.Xmin;
                    Ymax = Document.ProjectData.ListStake.Ymax;
                    Ymin = Document.ProjectData.ListStake.Ymin;
                    hasRange = true;
                }
                else
                {
                    Xmax = System.Math.Max(Xmax, Document.ProjectData.ListStake.Xmax);
                    Xmin = System.Math.Min(Xmin, Document.ProjectData.ListStake.Xmin);
                    Ymax = System.Math.Max(Ymax, Document.ProjectData.ListStake.Ymax);
                    Ymin = System.Math.Min(Ymin, Document.ProjectData.ListStake.Ymin);
                }
            }
            // && binds tighter than ||, so this reads as (connected and position not INVALID) or
            // demo mode.
            if (Document.EnvironmentSet.Gps.IsConnected &&
             Document.GpsMsg.Position.Data.PositionType !=
             QUADATIA.GpsPositionType.INVALID || Document.EnvironmentSet.Gps.IsDemo)
            {
                //当前Xyh坐标
                XYH current = new XYH();
                // Projects the receiver's Blh84 directly into current.
                Document.BLH2XYh(Document.GpsMsg.Position.Data.Blh84, ref current);

                if (!hasRange)
                {
                    Xmax = Xmin = current.x;
                    Ymax = Ymin = current.y;
                    hasRange = true;
                }
                else
                {
                    Xmax = System.Math.Max(Xmax, current.x);
                    Xmin = System.Math.Min(Xmin, current.x);
                    Ymax = System.Math.Max(Ymax, current.y);
                    Ymin = System.Math.Min(Ymin, current.y);
                }
            }
            // When a DXF background is enabled, the header extents EXTMIN and EXTMAX are merged
            // the same way.
            if (Document.SurveySet.dxf.fPath != null && Document.SurveySet.IsEnableDXFbg)
            {
                //dxf数据范围
                Xmin = hasRange ? System.Math.Min(Xmin, Document.SurveySet.dxf.header.EXTMIN.x) : Document.SurveySet.dxf.header.EXTMIN.x;
                Xmax = hasRange ? System.Math.Max(Xmax, Document.SurveySet.dxf.header.EXTMAX.x) : Document.SurveySet.dxf.header.EXTMAX.x;
                Ymin = hasRange ? System.Math.Min(Ymin, Document.SurveySet.dxf.header.EXTMIN.y) : Document.SurveySet.dxf.header.EXTMIN.y;
                Ymax = hasRange ? System.Math.Max(Ymax, Document.SurveySet.dxf.header.EXTMAX.y) : Document.SurveySet.dxf.header.EXTMAX.y;
            }

            UCMap.AutoAdjustView(Xmin, Xmax, Ymin, Ymax);
            UCMap.BeginDraw();

        }
        #endregion

        /// <summary>
        /// Bound to key D6; same effect as clicking StatusMap in DtButton_Click.
        /// </summary>
        private void StatusMapButton_Click(object sender, EventArgs e)
        {
            this.pnCoord2.Visible = this.StatusMapScale.Checked = false;
            this.m_pxyhPanel.Visible = this.StatusMap.Checked = true;
        }

        /// <summary>
        /// Bound to key D5; shows the coordinate panel pnCoord2 and hides the offset panel.
        /// </summary>
        private void StatusMapScaleButton_Click(object sender, EventArgs e)
        {
            this.pnCoord2.Visible = this.StatusMapScale.Checked = true;
            this.m_pxyhPanel.Visible = this.StatusMap.Checked = false;
        }

        #region 注册GPS接收机点位实时刷新事件
        /// <summary>
        /// Each call adds one subscription and Release removes one, so this is called once per
        /// Initialize.
        /// </summary>
        public void RegGps()
        {
            //每当收到一个新点位时调用更新数据库函数
            Document.GpsMsg.Position.GetNewData
                += new QUADATIA.CommunicationLibrary.RealTimeData<QUADATIA.CommunicationLibrary.GpsPoint>.GetNewDataHandler(GpsPosition_GetNewData);
        }
        #endregion

        #region 绘制自动绘制模式下的DXF文件
        /// <summary>
        /// Paints the DXF background with the shared pen, brush and font; skipped while IsWorking
        /// is false.
        /// </summary>
        public void DrawDXF(Graphics g, ScreenPointConvertor convertor)
        {
            if (!IsWorking)
                return;
            Document.SurveySet.dxf.Draw(g, CurrentPlus, CurrentFont, fnt, convertor);
        }
        #endregion

        /// <summary>
        /// Attached to AverageMark's Click. Saves the view, detaches DrawDXF and turns off the DXF
        /// buffer while frmDXF is open, then restores them.
        /// </summary>
        private void zbSelectDXFPoint_Click(object sender, EventArgs e)
        {
            this.IsWorking = false;
            Document.SurveySet.CurrentX = UCMap.PosConvertor.CenterX;
            Document.SurveySet.CurrentY = UCMap.PosConvertor.CenterY;
            Document.SurveySet.CurrentScaleFactor = UCMap.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = UCMap.ScaleIndex;

            UCMap.PaintMapCE -= DrawDXF;
            Document.SurveySet.dxf.IsDrawBuffer = false;
            frmDXF.Instance.ShowDialog(this);

            // Draw is removed and added again after DrawDXF to keep the background-first order; if
            // the DXF background is now off, DrawDXF stays detached and the saved view is not
            // reapplied.
            if (Document.SurveySet.dxf.fPath != null && Document.SurveySet.IsEnableDXFbg)
            {
                UCMap.UpdateConvert(Document.SurveySet.CurrentX, Document.SurveySet.CurrentY,
                    Document.SurveySet.CurrentScaleFactor);
                UCMap.ScaleIndex = Document.SurveySet.CurrentScaleIndex;

                UCMap.PaintMapCE -= Draw;
                UCMap.PaintMapCE += DrawDXF;
                UCMap.PaintMapCE += Draw;
                UCMap.BeginDraw();
            }

            // A point picked from the DXF becomes a temporary target. selectedStakePointIndex is
            // cleared, so no list point is marked as staked.
            if (frmDXF.Instance.SelectedPoint != null)
            {
                Document.SurveySet.StakingPointPoint.PointName = "临时放样点";
                Document.SurveySet.StakingPointPoint.Xyh.x = frmDXF.Instance.SelectedPoint.x;
                Document.SurveySet.StakingPointPoint.Xyh.y = frmDXF.Instance.SelectedPoint.y;
                Document.SurveySet.StakingPointPoint.Xyh.h = frmDXF.Instance.SelectedPoint.z;
                labelStatus.Text = "测前点：临时放样点";
                selectedStakePointIndex = -1;

                Document.SurveySet.IsStakePointDefined = true;
            }

            // Buffered DXF drawing and live updates resume only after the reload and any target
            // change are done.
            Document.SurveySet.dxf.IsDrawBuffer = true;
            this.IsWorking = true;
        }

        /// <summary>
        /// Shared by both status buttons: StatusMapScale shows pnCoord2 and any other sender shows
        /// m_pxyhPanel, with Checked set explicitly so only one button appears pressed.
        /// </summary>
        private void DtButton_Click(object sender, EventArgs e)
        {
            if (sender == this.StatusMapScale)
            {
                this.pnCoord2.Visible = true;
                this.m_pxyhPanel.Visible = false;
                this.StatusMap.Checked = false;
                this.StatusMapScale.Checked = true;
                return;
            }
            this.m_pxyhPanel.Visible = true;
            this.pnCoord2.Visible = false;
            this.StatusMapScale.Checked = false;
            this.StatusMap.Checked = true;
        }
    }
}
