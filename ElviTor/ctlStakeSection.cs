/*
 * Guides a GPS rover to a stake point on a road staking section and records surveyed points. Each
 * new position reaches RefreshPosMsg, which corrects it, converts it to plane coordinates in m_x,
 * m_y and m_h, fills the guidance labels, sets the stake-out flags and requests a repaint. Draw
 * reads those fields and flags to rotate the map and draw the point libraries, rover arrow,
 * projection and target. Initialize must run before any painting because it creates the pen,
 * brushes and font and subscribes the handlers; Release removes them and saves the map view to
 * Document.SurveySet. IsWorking is cleared while modal dialogs are open, so paint and refresh
 * calls return early.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using QUADATIA;
using QUADATIA.CommunicationLibrary;
using QUADATIA.Data;
using QUADATIA.UI.Controls;
using CoordinateGeometry;
using QUADATIA.Win32;

namespace ElviTor
{
    public partial class ctlStakeSection : UserControlEx, IGpsRegistrable
    {
        /// <summary>
        /// Latitude, longitude and height of the rover after subtracting the project's Regulate
        /// deltas, and for height also the antenna height. Only RefreshPosMsg writes them, and the
        /// labels show them when BLHorXYH is 0.
        /// </summary>
        private double m_BPOS;
        private double m_LPOS;
        private double m_HPOS;
        /// <summary>
        /// Rover plane coordinates after BLH2XYh and the truckpt shifts. RefreshPosMsg writes them;
        /// Draw and AdjustScaleCorrelatesScreen read them, so a repaint uses the last position that
        /// reached RefreshPosMsg.
        /// </summary>
        private double m_x;
        private double m_y;
        private double m_h;
        /// <summary>
        /// Rover position in map client pixels, recomputed by Draw on each paint before the cross
        /// and arrow are drawn.
        /// </summary>
        private int m_myClientX;
        private int m_myClientY;
        /// <summary>
        /// Heading read from the direction filter at the start of each Draw. It sets the map
        /// rotation in walking-direction mode when there are no sections, and it sets the arrow
        /// angle.
        /// </summary>
        private double m_Azi;
        /// <summary>
        /// Pen shared by Draw and DrawDXF. Draw changes its colour and dash style for a moment and
        /// then sets it back to black, solid and 1 pixel wide, so the next paint does not start
        /// with a red, green or dashed pen.
        /// </summary>
        private Pen m_penZ;
        private Brush m_brushBlackChar;
        private Brush m_brushBlackWordDeltaH;
        private Brush m_brushBlackWordDeltaH_NG;
        private Font m_fontChar;
        /// <summary>
        /// Survey-coordinate bounding box of the visible map area. Draw rebuilds it from the four
        /// screen corners on every paint and uses it to skip off-screen points and to clip the
        /// dashed lines.
        /// </summary>
        private double m_viewMinX;
        private double m_viewMinY;
        private double m_viewMaxX;
        private double m_viewMaxY;
        /// <summary>
        /// Lateral offset of the rover. Draw writes the raw perpendicular distance to the section,
        /// and RefreshPosMsg writes that distance minus the signed target offset, so
        /// btnSnapData_Click stores whichever of the two ran last.
        /// </summary>
        private double m_offset;
        /// <summary>
        /// Set by the section's Projection call. When it is true, Draw shows the NotInLine text in
        /// red in place of the station.
        /// </summary>
        private bool m_isNotInLine;
        private bool m_projectionFlag;

        /// <summary>
        /// Gate checked by Draw, DrawDXF and RefreshPosMsg. Handlers that open modal dialogs clear
        /// it and set it again afterwards, so no painting or label update runs while settings are
        /// half changed.
        /// </summary>
        public bool IsWorking = true;

        public ctlStakeSection()
        {
            // Only builds the designer controls. The drawing objects and the event subscriptions
            // are created later, in Initialize.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        protected override void Initialize()
        {
            // Cleared first so that a paint or position event arriving while the handlers are
            // wired returns at once. It is set again only after the labels and panels are ready.
            IsWorking = false;
            // Release disposes these objects. They must exist before Draw or DrawDXF runs, because
            // both use them.
            m_penZ = new Pen(Color.Black);
            m_brushBlackChar = new SolidBrush(Color.Black);
            m_brushBlackWordDeltaH = new SolidBrush(Color.Green);
            m_brushBlackWordDeltaH_NG = new SolidBrush(Color.Red);
            m_fontChar = new Font("Times New Roman", 10, FontStyle.Regular);
            // Restores the map centre, scale factor and scale index that Release or
            // InitButton_Click saved in Document.SurveySet.
            map.UpdateConvert(Document.SurveySet.CurrentX, Document.SurveySet.CurrentY, Document.SurveySet.CurrentScaleFactor);
            map.ScaleIndex = Document.SurveySet.CurrentScaleIndex;

            // The section drawing handler is attached only while the receiver is connected or in
            // demo mode. Removing a handler that was never added has no effect, so the first
            // branch is harmless on a new control.
            if (Document.SurveySet.StakingSection.Sections != null)
            {
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                {
                    map.PaintMapCE -= Document.SurveySet.StakingSection.Draw;
                }
                else
                {
                    map.PaintMapCE += Document.SurveySet.StakingSection.Draw;
                }
            }
            // The DXF background is subscribed before Draw. Handlers run in subscription order, so
            // the drawing is painted beneath the rover and target marks.
            if (Document.SurveySet.dxf.fPath != null && Document.SurveySet.IsEnableDXFbg)
                map.PaintMapCE += DrawDXF;
            map.PaintMapCE += Draw;

            // RegGps adds RefreshPosMsg to the position event, and Release removes it again.
            RegGps();
            if (Document.EnvironmentSet.Gps.IsConnected)
            {
                // When the receiver is connected, asks the analyzer for the base information log
                // and the base difference status log, both with the OnChangedL2 type. RequestLog
                // defines what the remaining arguments mean.
                RequestLog[] requests = new RequestLog[2];
                requests[0] = new RequestLog(LogData.BaseBasicInfo, LogType.OnChangedL2, 1, false);
                requests[1] = new RequestLog(LogData.BaseDiffStatus, LogType.OnChangedL2, 1, false);
                Document.Analyzer.MixLog(requests);
            }
            // Shows the name the next stored point will get: the family name plus the current
            // PointID. This happens only once the store list holds at least one point.
            if (Document.ProjectData.ListStore.Count > 0)
            {
                m_txtNextPtName.Text = Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString();
            }

            label21.Text = FormatMileStone(Document.SurveySet.RoadStakePtSamplingStation);
            // Starts with the guidance panel visible and the position/RMS panel hidden. panelEx3
            // holds the direction, side, height difference, station and HDOP labels; panelEx4
            // holds the position and RMS labels. btnGoText_Click sets the same state.
            panelEx4.Visible = btnGoText.Checked = false;
            panelEx3.Visible = btnGoEx.Checked = true;
            IsWorking = true;

            // Runs one refresh with a default GpsPoint so the labels get their captions before the
            // first real position arrives. IsWorking must already be set, as it is just above, or
            // RefreshPosMsg would return at once.
            GpsPoint p = new GpsPoint();
            RefreshPosMsg(p);
        }

        /// <summary>
        /// 释放控件
        /// </summary>
        protected override void Release()
        {
            // Called from Dispose when disposing. Disposes the GDI objects that Initialize created
            // and stops any stake-out sound that is playing.
            m_penZ.Dispose();
            m_brushBlackChar.Dispose();
            m_brushBlackWordDeltaH.Dispose();
            m_fontChar.Dispose();
            MySoundPlayer.Stop();

            if (Document.SurveySet.StakingSection.Sections != null)
            {
                map.PaintMapCE -= Document.SurveySet.StakingSection.Draw;
            }

            // Unsubscribes so the position event no longer calls into this control and the map no
            // longer calls its paint handlers.
            Document.GpsMsg.Position.GetNewData -= RefreshPosMsg;
            map.PaintMapCE -= Draw;
            map.PaintMapCE -= DrawDXF;

            // Saves the current view so that the next Initialize can restore the same centre and
            // zoom.
            Document.SurveySet.CurrentX = map.PosConvertor.CenterX;
            Document.SurveySet.CurrentY = map.PosConvertor.CenterY;
            Document.SurveySet.CurrentScaleFactor = map.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = map.ScaleIndex;
        }

        protected override void RegistAccelerator()
        {
            // Each AddKey binds a key to a button and a handler; the last argument is the hint
            // image or text shown for that key. Several keys reach the same handler: A and D2
            // average a point, D1 opens the stake point dialog, and Space, D3, F2 and Enter all
            // record a point.
            base.AddKey(btnAverageSnap, Keys.A, new EventHandler(btnAverage_Click), Properties.Resources.KeyboardA);
            base.AddKey(button1, Keys.Control | Keys.Back | Keys.LButton, new EventHandler(btnSnap_Click), Properties.Resources.KeyboardBackLeft);
            base.AddKey(btnSnap, Keys.Space, new EventHandler(btnSnapData_Click), Properties.Resources.KeyboardSpace);
            // btnZoomOut is paired with btnZoomIn_Click and btnZoomIn with btnZoomOut_Click. This
            // matches the designer's Click wiring for the same buttons.
            base.AddKey(btnZoomOut, Keys.Control | Keys.MButton | Keys.RButton | Keys.Space, new EventHandler(btnZoomIn_Click), Properties.Resources.KeyboardSpaceMouse);
            base.AddKey(btnZoomIn, Keys.Control | Keys.Back | Keys.Space, new EventHandler(btnZoomOut_Click), Properties.Resources.KeyboardBackSpace);

            base.AddKey(btnAverageSnap, Keys.D2, new EventHandler(btnAverage_Click), Properties.Resources.KeyboardA);
            base.AddKey(button1, Keys.D1, new EventHandler(btnSnap_Click), Properties.Resources.KeyboardBackLeft);
            base.AddKey(btnSnap, Keys.D3, new EventHandler(btnSnapData_Click), Properties.Resources.KeyboardSpace);
            base.AddKey(btnSnap, Keys.F2, new EventHandler(btnSnapData_Click), Properties.Resources.KeyboardSpace);
            base.AddKey(btnSnap, Keys.Enter, new EventHandler(btnSnapData_Click), Properties.Resources.KeyboardSpace);

            // The four arrow keys call ZoomInPictor on the control itself and show no hint text.
            this.AddKey(this, Keys.Left, new EventHandler(this.ZoomInPictor), "");
            this.AddKey(this, Keys.Right, new EventHandler(this.ZoomInPictor), "");
            this.AddKey(this, Keys.Up, new EventHandler(this.ZoomInPictor), "");
            this.AddKey(this, Keys.Down, new EventHandler(this.ZoomInPictor), "");

            // D5 runs btnGoEx_Click, which shows the position/RMS panel. D6 runs btnGoText_Click,
            // which shows the guidance panel.
            base.AddKey(btnGoText, Keys.D5, new EventHandler(btnGoEx_Click), "设置红色去向");
            base.AddKey(btnGoEx, Keys.D6, new EventHandler(btnGoText_Click), "设置红色去向");
        }

        private void ZoomInPictor(object sender, System.EventArgs e)
        {
            // Acts only once a stake point is defined, because RefreshPosMsg fills HDSet's
            // direction and distance values only in that case.
            if (Document.SurveySet.IsStakeLineDefined)
                HDFunction.HDSet.LocateByDeltaHAndDeltaD();
        }

        /// <summary>
        /// 界面绘图
        /// </summary>
        /// <param name="g"></param>
        /// <param name="convertor"></param>
        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            // PaintMapCE handler. Returns without drawing while a dialog has IsWorking cleared.
            if (!IsWorking)
                return;

            // Picks the robust or the sensitive azimuth from the direction filter for this paint.
            if (Document.SurveySet.IsRobustAzimuth)
            {
                m_Azi = Document.EnvironmentSet.DirectionFilter.GetRobustAzimuth();
            }
            else
            {
                m_Azi = Document.EnvironmentSet.DirectionFilter.GetSensitiveAzimuth();
            }

            double station = 0, prjX = 0, prjY = 0, prjClientX = 0, prjClientY = 0, aa = 0;
            double xa, ya;

            // Projects the rover onto the staking section to get its station and foot point (prjX,
            // prjY). A single straight section is projected through a SimpleSection built from its
            // start and the point at half its length. Other alignments use the section's own
            // Projection with RoadProjectionGoal, which also sets m_projectionFlag and
            // m_isNotInLine.
            if (Document.SurveySet.StakingSection.Sections != null)
            {
                if (this.IsSingleStraightSection())
                {
                    xa = 0;
                    ya = 0;
                    Document.SurveySet.StakingSection.GetPosAtL(Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length / 2, ref xa, ref ya);
                    CoordinateGeometry.SimpleSection ss = new CoordinateGeometry.SimpleSection(Document.SurveySet.StakingSection.Sections[0].L0, Document.SurveySet.StakingSection.Sections[0].XA, Document.SurveySet.StakingSection.Sections[0].YA, xa, ya);
                    ss.Projection(m_x, m_y, ref station, ref prjX, ref prjY);
                }
                else
                {
                    Document.SurveySet.StakingSection.Projection(m_x, m_y, Document.SurveySet.RoadProjectionGoal, ref station, ref prjX, ref prjY, ref this.m_projectionFlag, ref this.m_isNotInLine);
                }
                // Publishes the projected station to RoadProjectionStation, and aa gets the
                // alignment azimuth at that station. Both stay 0 when there are no sections.
                Document.SurveySet.RoadProjectionStation = station;
                aa = Document.SurveySet.StakingSection.GetAziAtL(station);
            }
            // Map rotation. A fixed azimuth turns the map by -FixAzi. Walking-direction mode turns
            // it by the alignment azimuth at the rover's station, or by the heading when there are
            // no sections. In every other case the map is not rotated.
            if (Document.SurveySet.IsFixAzi)
            {
                map.PosConvertor.Rotate = -Document.SurveySet.FixAzi;
            }
            else if (Document.SurveySet.IsWalkingDirection)
            {
                if (Document.SurveySet.StakingSection.Sections != null)
                {
                    map.PosConvertor.Rotate = -aa;
                }
                else
                {
                    map.PosConvertor.Rotate = -m_Azi;
                }
            }
            else
            {
                map.PosConvertor.Rotate = 0;
            }

            // Auto scale runs only when both a section and a stake point exist, since it frames
            // the rover and the stake point together.
            if (Document.SurveySet.IsAutoScale && Document.SurveySet.StakingSection.Sections != null && Document.SurveySet.IsStakeLineDefined)
            {
                AdjustScaleCorrelatesScreen(map.ScaleIndex);
            }

            // Converts the four screen corners to survey coordinates and keeps their minimum and
            // maximum. On a rotated map the visible area is a rotated rectangle, so this box
            // encloses it and can include points just off-screen.
            double x1 = 0, y1 = 0, x2 = 0, y2 = 0, x3 = 0, y3 = 0, x4 = 0, y4 = 0;
            convertor.ToSurveyPoint(0, 0, ref x1, ref y1);
            convertor.ToSurveyPoint((Int32)map.PosConvertor.ParentWidth, 0, ref x2, ref y2);
            convertor.ToSurveyPoint(0, (Int32)map.PosConvertor.ParentHeight, ref x3, ref y3);
            convertor.ToSurveyPoint((Int32)map.PosConvertor.ParentWidth, (Int32)map.PosConvertor.ParentHeight, ref x4, ref y4);
            this.m_viewMinX = Math.Min(Math.Min(x1, x2), Math.Min(x3, x4));
            this.m_viewMaxX = Math.Max(Math.Max(x1, x2), Math.Max(x3, x4));
            this.m_viewMinY = Math.Min(Math.Min(y1, y2), Math.Min(y3, y4));
            this.m_viewMaxY = Math.Max(Math.Max(y1, y2), Math.Max(y3, y4));
            // Each point library is drawn only when it is enabled. If the receiver is neither
            // connected nor in demo mode, Draw returns here and skips everything after it,
            // including the later libraries and the working area.
            if (Document.SurveySet.IsPrintStorePtLib)
            {
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    return;
                Document.ProjectData.ListStore.Visable = Document.SurveySet.IsPrintStorePtLib;
                Document.ProjectData.ListStore.DrawDescription = Document.SurveySet.IsPringDescription;
                Document.ProjectData.ListStore.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListStore.Draw(g, convertor, m_viewMinX, m_viewMinY, m_viewMaxX, m_viewMaxY);
            }

            if (Document.SurveySet.IsPrintControlPtLib)
            {
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    return;
                Document.ProjectData.ListControl.Visable = Document.SurveySet.IsPrintControlPtLib;
                Document.ProjectData.ListControl.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListControl.Draw(g, convertor, m_viewMinX, m_viewMinY, m_viewMaxX, m_viewMaxY);
            }

            if (Document.SurveySet.IsPrintStakePtLib)
            {
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    return;
                Document.ProjectData.ListStake.Visable = Document.SurveySet.IsPrintStakePtLib;
                Document.ProjectData.ListStake.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListStake.Draw(g, convertor, m_viewMinX, m_viewMinY, m_viewMaxX, m_viewMaxY);
            }

            // Without a connected or demo receiver, Draw stops here, before the rover, projection
            // and target marks.
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                return;

            // Rover mark: a small cross reaching 2 pixels each way, plus an arrow whose tip is 17
            // pixels from the rover.
            convertor.ToClientPoint(m_x, m_y, ref m_myClientX, ref m_myClientY);

            if (this.IsInView(m_x, m_y, m_viewMinX, m_viewMinY, m_viewMaxX, m_viewMaxY))
            {
                g.DrawLine(m_penZ, m_myClientX - 2, m_myClientY, m_myClientX + 2, m_myClientY);
                g.DrawLine(m_penZ, m_myClientX, m_myClientY - 2, m_myClientX, m_myClientY + 2);
                // Arrow outline in pixels relative to the rover, before rotation: tip (17,0),
                // wings (-6,-6) and (-6,6), and a notch at (-4,0) that makes the tail concave.
                double xTemp1 = 17;
                double yTemp1 = 0;

                double xTemp2 = -6;
                double yTemp2 = -6;

                double xTemp3 = -6;
                double yTemp3 = 6;

                double xTemp4 = -4;
                double yTemp4 = 0;

                double angle = 0;
                // Arrow angle. With a fixed map azimuth, the heading is shown relative to that
                // rotation. In walking-direction mode the map already turns with the route, so the
                // arrow points straight up. Otherwise the arrow shows the heading. The -PI/2 term
                // turns the +x tip toward screen up.
                if (Document.SurveySet.IsFixAzi)
                {
                    angle = m_Azi - Math.PI / 2 - Document.SurveySet.FixAzi;
                }
                else if (Document.SurveySet.IsWalkingDirection)
                {
                    angle = -Math.PI / 2;
                }
                else
                {
                    angle = m_Azi - Math.PI / 2;
                }
                double x;

                // Each point is rotated with the standard 2D rotation and then shifted to the
                // rover's client position. Example: an angle of -PI/2 gives cos 0 and sin -1, so
                // the tip (17,0) becomes (0,-17), which is 17 pixels above the rover because
                // screen y grows downward.
                double angleCosValue = Math.Cos(angle);
                double angleSinValue = Math.Sin(angle);

                x = xTemp1;
                xTemp1 = x * angleCosValue - yTemp1 * angleSinValue;
                yTemp1 = x * angleSinValue + yTemp1 * angleCosValue;

                x = xTemp2;
                xTemp2 = x * angleCosValue - yTemp2 * angleSinValue;
                yTemp2 = x * angleSinValue + yTemp2 * angleCosValue;

                x = xTemp3;
                xTemp3 = x * angleCosValue - yTemp3 * angleSinValue;
                yTemp3 = x * angleSinValue + yTemp3 * angleCosValue;

                x = xTemp4;
                xTemp4 = x * angleCosValue - yTemp4 * angleSinValue;
                yTemp4 = x * angleSinValue + yTemp4 * angleCosValue;

                xTemp1 = xTemp1 + m_myClientX;
                yTemp1 = yTemp1 + m_myClientY;

                xTemp2 = xTemp2 + m_myClientX;
                yTemp2 = yTemp2 + m_myClientY;

                xTemp3 = xTemp3 + m_myClientX;
                yTemp3 = yTemp3 + m_myClientY;

                xTemp4 = xTemp4 + m_myClientX;
                yTemp4 = yTemp4 + m_myClientY;

                // Lines from each wing to the tip, and from each wing to the notch, close the
                // arrow.
                g.DrawLine(m_penZ, (int)xTemp2, (int)yTemp2, (int)xTemp1, (int)yTemp1);
                g.DrawLine(m_penZ, (int)xTemp3, (int)yTemp3, (int)xTemp1, (int)yTemp1);
                g.DrawLine(m_penZ, (int)xTemp2, (int)yTemp2, (int)xTemp4, (int)yTemp4);
                g.DrawLine(m_penZ, (int)xTemp3, (int)yTemp3, (int)xTemp4, (int)yTemp4);
            }

            // Projection overlay. Writes the station (or NotInLine in red) and the lateral offset
            // as two text lines, 40 and 20 scaled pixels above the map's bottom edge. Then it
            // marks the foot point and joins it to the rover with a dashed line.
            if (Document.SurveySet.IsRoadProjection && Document.SurveySet.StakingSection.Sections != null && Document.SurveySet.IsStakeLineDefined)
            {
                // Perpendicular distance from the rover to the line through the foot point with
                // azimuth aa. Its sign is whatever GetPerDistanceByXYAzi returns for the rover's
                // side.
                m_offset = CoordinateGeometry.Geometry.GetPerDistanceByXYAzi(prjX, prjY, aa, m_x, m_y);
                if (m_isNotInLine)
                {
                    g.DrawString(Properties.Resources.NotInLine, m_fontChar, m_brushBlackWordDeltaH_NG, 0, (int)(map.PosConvertor.ParentHeight - 40 * HDFunction.HDSet.ScaleY));
                }
                else
                {
                    g.DrawString(FormatMileStone(station), m_fontChar, m_brushBlackChar, 0, (int)(map.PosConvertor.ParentHeight - 40 * HDFunction.HDSet.ScaleY));
                }
                g.DrawString(Properties.Resources.Lateral + m_offset.ToString("f3"), m_fontChar, m_brushBlackChar, 0, (int)(map.PosConvertor.ParentHeight - 20 * HDFunction.HDSet.ScaleY));
            
                // Foot point mark: a circle 6 pixels wide with a cross, drawn only when the foot
                // point lies inside the visible box.
                if (this.IsInView(prjX, prjY, m_viewMinX, m_viewMinY, m_viewMaxX, m_viewMaxY))
                {
                    convertor.ToClientPoint(prjX, prjY, ref prjClientX, ref prjClientY);
                    g.DrawEllipse(m_penZ, (Int32)prjClientX - 3, (Int32)prjClientY - 3, 6, 6);
                    g.DrawLine(m_penZ, (Int32)prjClientX, (Int32)prjClientY - 3, (Int32)prjClientX, (Int32)prjClientY + 3);
                    g.DrawLine(m_penZ, (Int32)prjClientX - 3, (Int32)prjClientY, (Int32)prjClientX + 3, (Int32)prjClientY);
                }

                double x5 = 0;
                double y5 = 0;
                double x_1 = 0;
                double y_1 = 0;

                Int32 x_2 = 0;
                Int32 y_2 = 0;
                Int32 x_3 = 0;
                Int32 y_3 = 0;

                // PowerLine.GetP1P2 clips the segment from the rover to the foot point to the
                // visible box. When it returns nonzero, the clipped ends are converted to pixels
                // and drawn dashed. The pen is then set back to solid because later drawing shares
                // it.
                if (PowerLine.GetP1P2(m_x, m_y, prjX, prjY, m_viewMinX, m_viewMinY, m_viewMaxX, m_viewMaxY, ref x5, ref y5, ref x_1, ref y_1) != 0)
                {
                    convertor.ToClientPoint(x5, y5, ref x_2, ref y_2);
                    convertor.ToClientPoint(x_1, y_1, ref x_3, ref y_3);
                    m_penZ.DashStyle = DashStyle.Dash;
                    g.DrawLine(m_penZ, x_2, y_2, x_3, y_3);
                    m_penZ.DashStyle = DashStyle.Solid;
                }
            }

            // Stake target overlay. It also stops when the receiver is neither connected nor in
            // demo mode.
            if (Document.SurveySet.IsStakeLineDefined && Document.SurveySet.StakingSection.Sections != null)
            {
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    return;
                Int32 X = 0, Y = 0;
                convertor.ToClientPoint(Document.SurveySet.StakingPointLine.Xyh.x, Document.SurveySet.StakingPointLine.Xyh.y, ref X, ref Y);
                if (this.IsInView(Document.SurveySet.StakingPointLine.Xyh.x, Document.SurveySet.StakingPointLine.Xyh.y, m_viewMinX, m_viewMinY, m_viewMaxX, m_viewMaxY))
                {
                    // Three concentric circles of radius 20, 30 and 40 pixels flag the target.
                    // They are red once the rover is within StakeTolerance and green within
                    // StakeReminderTolerance; RefreshPosMsg sets both flags.
                    if (Document.SurveySet.IsStakeoutOk)
                    {
                        m_penZ.Color = Color.Red;
                        g.DrawEllipse(m_penZ, X - 20, Y - 20, 40, 40);
                        g.DrawEllipse(m_penZ, X - 30, Y - 30, 60, 60);
                        g.DrawEllipse(m_penZ, X - 40, Y - 40, 80, 80);
                    }
                    else if (Document.SurveySet.IsStakeReminderOn)
                    {
                        m_penZ.Color = Color.Green;
                        g.DrawEllipse(m_penZ, X - 20, Y - 20, 40, 40);
                        g.DrawEllipse(m_penZ, X - 30, Y - 30, 60, 60);
                        g.DrawEllipse(m_penZ, X - 40, Y - 40, 80, 80);
                    }
                
                }
                // Resets the shared pen after the coloured rings, so the target cross, the dashed
                // line and the DXF drawing use a black pen 1 pixel wide.
                m_penZ.Color = Color.Black;
                m_penZ.Width = 1;
                if (this.IsInView(Document.SurveySet.StakingPointLine.Xyh.x, Document.SurveySet.StakingPointLine.Xyh.y, m_viewMinX, m_viewMinY, m_viewMaxX, m_viewMaxY))
                {
                    // Target mark: a circle 20 pixels wide with a cross.
                    g.DrawEllipse(m_penZ, X - 10, Y - 10, 20, 20);
                    g.DrawLine(m_penZ, X, Y - 10, X, Y + 10);
                    g.DrawLine(m_penZ, X - 10, Y, X + 10, Y);
                }

                double x5 = 0;
                double y5 = 0;
                double x_1 = 0;
                double y_1 = 0;

                Int32 x_2 = 0;
                Int32 y_2 = 0;
                Int32 x_3 = 0;
                Int32 y_3 = 0;

                // Dashed line from the rover to the target, clipped to the visible box in the same
                // way as the projection line.
                if (PowerLine.GetP1P2(m_x, m_y, Document.SurveySet.StakingPointLine.Xyh.x, Document.SurveySet.StakingPointLine.Xyh.y, m_viewMinX, m_viewMinY, m_viewMaxX, m_viewMaxY, ref x5, ref y5, ref x_1, ref y_1) != 0)
                {
                    convertor.ToClientPoint(x5, y5, ref x_2, ref y_2);
                    convertor.ToClientPoint(x_1, y_1, ref x_3, ref y_3);
                    m_penZ.DashStyle = DashStyle.Dash;
                    g.DrawLine(m_penZ, x_2, y_2, x_3, y_3);
                    m_penZ.DashStyle = DashStyle.Solid;
                }
            }

            // The working area is drawn last, over the other marks, and only when Draw gets this
            // far.
            Document.SurveySet.WorkingArea.DrawWorkArea(g, convertor);
        }

        /// <summary>
        /// Opens the stake point dialog. On OK it computes the target's plane coordinates and
        /// design height from the chosen station, offset and side. Without sections it only shows a
        /// message.
        /// </summary>
        private void btnSnap_Click(object sender, EventArgs e)
        {
            if (Document.SurveySet.StakingSection.Sections != null)
            {

                if (frmStakeSamplePoint.Instance.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog decides whether a target is defined. A defined target turns on
                    // guidance in RefreshPosMsg and the target marks in Draw.
                    Document.SurveySet.IsStakeLineDefined = frmStakeSamplePoint.Instance.IsStakeDefined;
                    double x = 0, y = 0;

                    // Target position. For a single straight section, a SimpleSection gives the
                    // centre-line point at the station, which is then moved sideways at PI/2 by
                    // the offset on the chosen side. For other alignments, GetSidePosAtL does both
                    // steps.
                    if (this.IsSingleStraightSection())
                    {
                        double xa = 0, ya = 0;
                        Document.SurveySet.StakingSection.GetPosAtL(Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length / 2, ref xa, ref ya);
                        CoordinateGeometry.SimpleSection ss = new CoordinateGeometry.SimpleSection(Document.SurveySet.StakingSection.Sections[0].L0, Document.SurveySet.StakingSection.Sections[0].XA, Document.SurveySet.StakingSection.Sections[0].YA, xa, ya);
                        CoordinateGeometry.MyPoint p = ss.GetPosAtL(Document.SurveySet.RoadStakePtSamplingStation);
                        CoordinateGeometry.Geometry.GetSidePoint(Document.SurveySet.StakingSection.Sections[0].XA, Document.SurveySet.StakingSection.Sections[0].YA, xa, ya, p.X, p.Y, (int)Document.SurveySet.RoadStakePtSamplingDirection, Math.PI / 2, Document.SurveySet.RoadStakePtSamplingOffset, ref x, ref y);
                    }
                    else
                    {
                        Document.SurveySet.StakingSection.GetSidePosAtL(Document.SurveySet.RoadStakePtSamplingStation, Document.SurveySet.RoadStakePtSamplingOffset, Document.SurveySet.RoadStakePtSamplingDirection, ref x, ref y);
                    }
                    // label21 shows the target station; for example, station 12345.6789 appears as
                    // the km text followed by 12+345.679.
                    Document.SurveySet.StakingPointLine.Milestone = Document.SurveySet.RoadStakePtSamplingStation;
                    Document.SurveySet.StakingPointLine.Xyh.x = x;
                    Document.SurveySet.StakingPointLine.Xyh.y = y;
                    label21.Text = FormatMileStone(Document.SurveySet.RoadStakePtSamplingStation);
                    // A centre-line height comes from the profile at the station. A side point
                    // also needs transect data: the centre-line height is written to h and to
                    // MileStoneH, then GetSideHeighAtD replaces h with the side height. With no
                    // profile or transect data, h keeps its previous value.
                    if (Document.SurveySet.RoadStakePtSamplingOffset == 0)
                    {
                        if (Document.SurveySet.RoadProfile.ProfData != null && Document.SurveySet.RoadProfile.ProfData.Length > 0)
                        {
                            Document.SurveySet.RoadProfile.GetHeightAtL(Document.SurveySet.RoadStakePtSamplingStation, ref Document.SurveySet.StakingPointLine.Xyh.h);
                        }
                    }
                    else
                    {
                        if (Document.SurveySet.RoadProfile.ProfData != null && Document.SurveySet.RoadProfile.ProfData.Length > 0)
                        {
                            if (Document.SurveySet.RoadTransect.LeftData.Length > 0)
                            {
                                Document.SurveySet.RoadProfile.GetHeightAtL(Document.SurveySet.RoadStakePtSamplingStation, ref Document.SurveySet.StakingPointLine.Xyh.h);
                                Document.SurveySet.RoadTransect.MileStoneH = Document.SurveySet.StakingPointLine.Xyh.h.ToString();
                                Document.SurveySet.RoadTransect.GetSideHeighAtD(Document.SurveySet.RoadStakePtSamplingOffset, Document.SurveySet.RoadStakePtSamplingDirection, ref Document.SurveySet.StakingPointLine.Xyh.h);
                            }
                        }
                    }
                    // Repaints so the new target mark appears at once.
                    map.BeginDraw();
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.stakeoutInfo);
            }
        }

        /// <summary>
        /// Runs from btnZoomOut and its accelerator key, as wired in the designer and
        /// RegistAccelerator.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            map.ZoomIn();
        }

        /// <summary>
        /// Runs from btnZoomIn and its accelerator key.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            map.ZoomOut();
        }

        /// <summary>
        /// 参数设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            // Painting and refresh stay off while the settings dialog is open. Afterwards the
            // IsDrawJDs choice is copied to whichever of the road alignment and staking section
            // exist.
            IsWorking = false;
            frmConfig.Instance.ShowDialog(this);
            if (Document.SurveySet.RoadAlignment.Sections != null)
            {
                Document.SurveySet.RoadAlignment.IsDrawJDs = Document.SurveySet.IsDrawJDs;
            }
            if (Document.SurveySet.StakingSection.Sections != null)
            {
                Document.SurveySet.StakingSection.IsDrawJDs = Document.SurveySet.IsDrawJDs;
            }
            IsWorking = true;

            map.BeginDraw();
        }

        /// <summary>
        /// Wired to btnAutoAdjustView. Centres the map on the rover, converted with the same steps
        /// as RefreshPosMsg: Regulate deltas and antenna height are taken off the ellipsoidal
        /// position, BLH2XYh converts it, then the truckpt shifts are subtracted.
        /// </summary>
        private void btnGotoMe_Click(object sender, EventArgs e)
        {
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(Properties.Resources.plzCon);
                return;
            }
            double B = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            double L = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            double H = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
            H = H - Document.EnvironmentSet.AntCurrent.AntH;
            double x = 0, y = 0, h = 0;
            Document.BLH2XYh(B, L, H, ref x, ref y, ref h);
            x = x - Document.ProjectData.truckpt.Dx;
            y = y - Document.ProjectData.truckpt.Dy;
            h = h - Document.ProjectData.truckpt.Dh;

            map.PosConvertor.CenterX = x;
            map.PosConvertor.CenterY = y;
            map.BeginDraw();
        }

        /// <summary>
        /// Records the current position as a store point after the user confirms it in the editor.
        /// </summary>
        private void btnSnapData_Click(object sender, EventArgs e)
        {
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(Properties.Resources.plzCon);
                return;
            }
            DialogResult rt;
            // When the RMS values or the solution type exceed the tolerances, asks for
            // confirmation. Cancel is the default button.
            if (!IsToleranceChecked())
            {
                rt = MessageBox.Show(Properties.Resources.tolerance, Properties.Resources.attention, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (rt == DialogResult.Cancel)
                    return;
            }
            //do record
            btnSnap.Enabled = false;

            // The snap button is disabled and IsWorking cleared while the editor is open, which
            // pauses label updates and painting. Both are restored before the dialog result is
            // checked, so a cancelled edit restores them too.
            IsWorking = false;
            // Coordinates, RMS values, solution type and age come from gPos. PDOP and the
            // satellite counts are read from GpsMsg separately.
            GpsPoint gPos = Document.GpsMsg.Position.Data;
            StorePoint sp = new StorePoint();
            sp.PointName = Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString();
            sp.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;

            // Same correction chain as RefreshPosMsg: subtract the Regulate deltas, take the
            // antenna height off H, convert with BLH2XYh into sp.Xyh, then subtract the truckpt
            // shifts.
            sp.Blh84.B = gPos.Blh84.B - Document.ProjectData.Regulate.Db;
            sp.Blh84.L = gPos.Blh84.L - Document.ProjectData.Regulate.Dl;
            sp.Blh84.H = gPos.Blh84.H - Document.ProjectData.Regulate.Dh - sp.AntHeight;
            Document.BLH2XYh(sp.Blh84, ref sp.Xyh);
            sp.Xyh.x = sp.Xyh.x - Document.ProjectData.truckpt.Dx;
            sp.Xyh.y = sp.Xyh.y - Document.ProjectData.truckpt.Dy;
            sp.Xyh.h = sp.Xyh.h - Document.ProjectData.truckpt.Dh;
            // One epoch only, so the start and end times are the same receiver time and
            // AverageTimes is 1.
            sp.StoreTime[0] = sp.StoreTime[1] = Document.GpsMsg.Time.Data.ToString("yyyy/MM/dd HH:mm:ss");

            sp.Xrms = gPos.XRms;
            sp.Yrms = gPos.YRms;
            sp.Hrms = gPos.HRms;
            sp.Solution = (Int32)gPos.PositionType;
            sp.AverageTimes = 1;
            // The description is the target station when IsUseCurrentMileAsPointStation is set,
            // and the default point description otherwise.
            sp.Description = Document.SurveySet.IsUseCurrentMileAsPointStation ? Document.SurveySet.RoadStakePtSamplingStation.ToString() : Document.SurveySet.PointDescription;
            sp.DiffAge = gPos.log;
            sp.Pdop = Document.GpsMsg.Pdop.Data;
            sp.Svs = Document.GpsMsg.Position.Data.TrackNum[0];
            sp.SvsShared = Document.GpsMsg.Position.Data.SharedNum;
            // Stores the last lateral offset held in m_offset.
            sp.OffSet = m_offset;
            Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;
            DialogResult ret = frmStorePointEditor.Instance.ShowDialog(sp, this);
            btnSnap.Enabled = true;
            IsWorking = true;

            if (ret != DialogResult.OK)
                return;

            // Only an accepted point is added to the store list and appended to the project file.
            // The name box then shows the stored point's name.
            Document.ProjectData.ListStore.Add(sp);
            Document.ProjectData.ListStore.AppendFile(sp);
            map.BeginDraw();
            this.m_txtNextPtName.Text = sp.PointName;
        }

        /// <summary>
        /// Records an averaged point. frmAverage supplies the averaged BLH and XYh, the start and
        /// end times, the spreads and the solution type.
        /// </summary>
        private void btnAverage_Click(object sender, EventArgs e)
        {
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(Properties.Resources.plzCon);
                return;
            }

            if (frmAverage.Instance.ShowDialog(this) == DialogResult.OK)
            {
                DialogResult rt;
                // Same confirmation as for a single position, except that only the averaged
                // solution type is tested against SolutionTolerance. Cancel is the default.
                if (frmAverage.Instance.PositionType > Document.SurveySet.SolutionTolerance)
                {
                    rt = MessageBox.Show(Properties.Resources.tolerance, Properties.Resources.attention, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (rt == DialogResult.Cancel)
                        return;
                }
                StorePoint sp = new StorePoint();
                sp.PointName = Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString();
                // Coordinates are copied as frmAverage gives them; this method applies no
                // Regulate, antenna or truckpt correction.
                sp.Blh84 = frmAverage.Instance.AverageBLH;
                sp.Xyh = frmAverage.Instance.AverageXYH;
                sp.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
                sp.StoreTime[0] = frmAverage.Instance.DtBegin.ToString("yyyy/MM/dd HH:mm:ss");
                sp.StoreTime[1] = frmAverage.Instance.DtEnd.ToString("yyyy/MM/dd HH:mm:ss");

                // The averaging spreads DeltaX, DeltaY and DeltaH fill the RMS fields, and DiffAge
                // is 0. IsWorking stays set here, so the labels and map keep updating while these
                // dialogs are open.
                sp.Xrms = frmAverage.Instance.DeltaX;
                sp.Yrms = frmAverage.Instance.DeltaY;
                sp.Hrms = frmAverage.Instance.DeltaH;
                sp.Solution = (Int32)frmAverage.Instance.PositionType;
                sp.AverageTimes = frmAverage.Instance.AverageTime;
                sp.Description = Document.SurveySet.IsUseCurrentMileAsPointStation ? Document.SurveySet.RoadStakePtSamplingStation.ToString() : Document.SurveySet.PointDescription;
                sp.DiffAge = 0;
                sp.Pdop = Document.GpsMsg.Pdop.Data;
                sp.Svs = Document.GpsMsg.Position.Data.TrackNum[0];
                sp.SvsShared = Document.GpsMsg.Position.Data.SharedNum;
                DialogResult ret = frmStorePointEditor.Instance.ShowDialog(sp, this);

                if (ret != DialogResult.OK)
                    return;

                // An accepted point is stored in the same way as in btnSnapData_Click.
                Document.ProjectData.ListStore.Add(sp);
                Document.ProjectData.ListStore.AppendFile(sp);
                map.BeginDraw();

                this.m_txtNextPtName.Text = sp.PointName;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="pos">新的流动站数据</param>
        internal void RefreshPosMsg(GpsPoint pos)
        {
            // Handler for Position.GetNewData. Updates are ignored while IsWorking is cleared.
            if (!IsWorking)
                return;

            // Invoke runs the work on the control's UI thread, since it writes labels and map
            // state. Any exception from Invoke or from inside the delegate is caught and ignored,
            // so that update stops where it failed and the next position tries again.
            try
            {
                this.Invoke(new EventHandler(delegate
                {
                    // Corrects the position as btnGotoMe_Click and btnSnapData_Click do, and
                    // stores the plane result in m_x, m_y and m_h for Draw.
                    m_BPOS = pos.Blh84.B - Document.ProjectData.Regulate.Db;
                    m_LPOS = pos.Blh84.L - Document.ProjectData.Regulate.Dl;
                    m_HPOS = pos.Blh84.H - Document.ProjectData.Regulate.Dh;
                    m_HPOS = m_HPOS - Document.EnvironmentSet.AntCurrent.AntH;
                    Document.BLH2XYh(m_BPOS, m_LPOS, m_HPOS, ref m_x, ref m_y, ref m_h);
                    m_x = m_x - Document.ProjectData.truckpt.Dx;
                    m_y = m_y - Document.ProjectData.truckpt.Dy;
                    m_h = m_h - Document.ProjectData.truckpt.Dh;
                    // Re-centres the view when keep-focus or auto-focus is set. It does nothing in
                    // auto-scale mode, where Draw's AdjustScaleCorrelatesScreen frames the view.
                    this.AutoAdjustView(map.PosConvertor, m_x, m_y);

                    // Without a connected or demo receiver, the labels show captions only. The
                    // value lines below still run, and the block at the end of the delegate resets
                    // them to captions again.
                    if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    {
                        if (Document.SurveySet.BLHorXYH == 0)
                        {
                            label12.Text = Properties.Resources.Latitude;
                            label14.Text = Properties.Resources.Longitude;
                            label11.Text = Properties.Resources.Height;
                        }
                        else
                        {
                            label12.Text = Properties.Resources.X;
                            label14.Text = Properties.Resources.Y;
                            label11.Text = Properties.Resources.H;
                        }
                        label10.Text = Properties.Resources.LatitudeRMS;
                        label13.Text = Properties.Resources.LongitudeRMS;
                        label1.Text = Properties.Resources.HeightRMS;
                        label23.Text = Properties.Resources.HDOP;
                        label20.Text = Properties.Resources.DirectionAhead;
                        label15.Text = Properties.Resources.DirectionLeft;
                        label19.Text = Properties.Resources.DeltaH;
                        label21.Text = "";
                    }
                    else if (Document.SurveySet.BLHorXYH == 0)
                    {
                        label12.Text = Properties.Resources.Latitude + Dms.ToString(m_BPOS, Dms.StringType.High, true, true);
                        label14.Text = Properties.Resources.Longitude + Dms.ToString(m_LPOS, Dms.StringType.High, true, false);
                        label11.Text = Properties.Resources.Height + m_HPOS.ToString("f4");
                    }
                    else
                    {
                        label12.Text = Properties.Resources.X + m_x.ToString("f3");
                        label14.Text = Properties.Resources.Y + m_y.ToString("f3");
                        label11.Text = Properties.Resources.H + m_h.ToString("f3");
                    }

                    label10.Text = Properties.Resources.LatitudeRMS + pos.XRms.ToString("f3");
                    label13.Text = Properties.Resources.LongitudeRMS + pos.YRms.ToString("f3");
                    label1.Text = Properties.Resources.HeightRMS + pos.HRms.ToString("f3");
                    label23.Text = Properties.Resources.HDOP + Document.GpsMsg.DOP.Data.HDop.ToString("f3");

                    // Guidance to the target. In projection mode the rover is described by its
                    // station and side distance along the alignment. Otherwise it is described by
                    // plain north-east coordinate differences.
                    if (Document.SurveySet.IsStakeLineDefined)
                    {
                        if (Document.SurveySet.IsRoadProjection && Document.SurveySet.StakingSection.Sections != null && !Document.SurveySet.IsStakeStringByNorthEast)
                        {
                            // Projection works as in Draw, except that the general overload also
                            // returns offset. offset is added to the station difference further
                            // down.
                            double x = 0, y = 0, station = 0, offset = 0;
                            double xa = 0, ya = 0, a = 0, aa = 0;

                            if (this.IsSingleStraightSection())
                            {
                                xa = 0;
                                ya = 0;
                                Document.SurveySet.StakingSection.GetPosAtL(Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length / 2, ref xa, ref ya);
                                CoordinateGeometry.SimpleSection ss = new CoordinateGeometry.SimpleSection(Document.SurveySet.StakingSection.Sections[0].L0, Document.SurveySet.StakingSection.Sections[0].XA, Document.SurveySet.StakingSection.Sections[0].YA, xa, ya);
                                ss.Projection(m_x, m_y, ref station, ref x, ref y);
                            }
                            else
                            {
                                Document.SurveySet.StakingSection.Projection(m_x, m_y, Document.SurveySet.RoadProjectionGoal, ref station, ref x, ref y, ref offset, ref this.m_projectionFlag, ref this.m_isNotInLine);
                            }
                            // Computes the station difference to the target, and the side distance
                            // corrected by the target's signed offset. Example: the rover projects
                            // to station 1050 at a perpendicular distance of 3.2, and the target
                            // is at station 1000 with offset 2 and direction 1. Then station = 50,
                            // a = 2 and m_offset = 1.2. With direction -1, a = -2 and m_offset =
                            // 5.2.
                            aa = Document.SurveySet.StakingSection.GetAziAtL(station);

                            station = station - Document.SurveySet.RoadStakePtSamplingStation;
                            m_offset = CoordinateGeometry.Geometry.GetPerDistanceByXYAzi(x, y, aa, m_x, m_y);
                            a = Document.SurveySet.RoadStakePtSamplingOffset;
                            if (Document.SurveySet.RoadStakePtSamplingDirection == -1)
                            {
                                a = -1 * a;
                            }
                            m_offset = m_offset - a;
                            // Adds offset away from zero. With offset 0.5, a station of 50 becomes
                            // 50.5 and a station of -50 becomes -50.5.
                            if (station > 0)
                                station = station + offset;
                            else
                                station = station - offset;
                            // The sign of RoadStakePtSamplingStationInterval flips ahead/back and
                            // left/right. With a non-negative interval, a positive station
                            // difference pairs the MileAhead caption with DIRECT.BACK for HDSet; a
                            // negative interval swaps both the captions and the HDSet directions.
                            // The distances HDSet receives are never negative.
                            if (Document.SurveySet.RoadStakePtSamplingStationInterval >= 0)
                            {
                                if (station > 0)
                                {
                                    label20.Text = Properties.Resources.MileAhead + station.ToString("f3");
                                    HDFunction.HDSet.Direction = DIRECT.BACK;
                                    HDFunction.HDSet.Distance = station;
                                }
                                else
                                {
                                    label20.Text = Properties.Resources.MileBack + Math.Abs(station).ToString("f3");
                                    HDFunction.HDSet.Direction = DIRECT.AHEAD;
                                    HDFunction.HDSet.Distance = Math.Abs(station);
                                }
                                if (m_offset < 0)
                                {
                                    label15.Text = Properties.Resources.OffsetLeft + Math.Abs(m_offset).ToString("f3");
                                    HDFunction.HDSet.SideDirection = DIRECT.RIGHT;
                                    HDFunction.HDSet.SideDistance = Math.Abs(m_offset);
                                }
                                else
                                {
                                    label15.Text = Properties.Resources.OffsetRight + m_offset.ToString("f3");
                                    HDFunction.HDSet.SideDirection = DIRECT.LEFT;
                                    HDFunction.HDSet.SideDistance = m_offset;
                                }
                            }
                            else
                            {
                                if (station > 0)
                                {
                                    label20.Text = Properties.Resources.MileBack + station.ToString("f3");
                                    HDFunction.HDSet.Direction = DIRECT.AHEAD;
                                    HDFunction.HDSet.Distance = station;
                                }
                                else
                                {
                                    label20.Text = Properties.Resources.MileAhead + Math.Abs(station).ToString("f3");
                                    HDFunction.HDSet.Direction = DIRECT.BACK;
                                    HDFunction.HDSet.Distance = Math.Abs(station);
                                }
                                if (m_offset < 0)
                                {
                                    label15.Text = Properties.Resources.OffsetRight + Math.Abs(m_offset).ToString("f3");
                                    HDFunction.HDSet.SideDirection = DIRECT.LEFT;
                                    HDFunction.HDSet.SideDistance = Math.Abs(m_offset);
                                }
                                else
                                {
                                    label15.Text = Properties.Resources.OffsetLeft + m_offset.ToString("f3");
                                    HDFunction.HDSet.SideDirection = DIRECT.RIGHT;
                                    HDFunction.HDSet.SideDistance = m_offset;
                                }
                            }
                        }
                        else
                        {
                            // North-east mode: deltaX and deltaY are rover minus target. Example:
                            // rover x 105.2 and target x 100 give 5.2, shown with DirectionAhead
                            // and sent to HDSet as SOUTH 5.2. A negative difference becomes its
                            // absolute value, with DirectionBack and NORTH. deltaY works the same
                            // way, with positive mapped to WEST and negative to EAST.
                            double deltaX = m_x - Document.SurveySet.StakingPointLine.Xyh.x;
                            double deltaY = m_y - Document.SurveySet.StakingPointLine.Xyh.y;
                            if (deltaX > 0)
                            {
                                label20.Text = Properties.Resources.DirectionAhead + deltaX.ToString("f3");
                                HDFunction.HDSet.Direction = DIRECT.SOUTH;
                            }
                            else
                            {
                                deltaX = Math.Abs(deltaX);
                                label20.Text = Properties.Resources.DirectionBack + deltaX.ToString("f3");
                                HDFunction.HDSet.Direction = DIRECT.NORTH;
                            }
                            HDFunction.HDSet.Distance = deltaX;
                            if (deltaY > 0)
                            {
                                label15.Text = Properties.Resources.DirectionLeft + deltaY.ToString("f3");
                                HDFunction.HDSet.SideDirection = DIRECT.WEST;
                            }
                            else
                            {
                                deltaY = Math.Abs(deltaY);
                                label15.Text = Properties.Resources.DirectionRight + deltaY.ToString("f3");
                                HDFunction.HDSet.SideDirection = DIRECT.EAST;
                            }
                            HDFunction.HDSet.SideDistance = deltaY;
                        }
                        // Height difference is rover minus target height, so it is positive when
                        // the rover is higher.
                        double deltaH = m_h - Document.SurveySet.StakingPointLine.Xyh.h;
                        label19.Text = Properties.Resources.DeltaH + deltaH.ToString("f3");

                        // Horizontal distance to the target; for example, differences of 0.03 and
                        // 0.04 give 0.05. It is compared with StakeTolerance and
                        // StakeReminderTolerance.
                        double deltaXx = m_x - Document.SurveySet.StakingPointLine.Xyh.x;
                        double deltaYy = m_y - Document.SurveySet.StakingPointLine.Xyh.y;

                        double stake = Math.Sqrt(deltaXx * deltaXx + deltaYy * deltaYy);


                        // A sound plays only on entering each zone, because the flag is tested
                        // before it is set; a failed playback is ignored. Inside StakeTolerance,
                        // IsStakeoutOk is set and IsStakeReminderOn keeps its value. Between the
                        // two tolerances only the reminder is on, and beyond both, both flags are
                        // cleared.
                        if (stake < Document.SurveySet.StakeTolerance)
                        {
                            if (!Document.SurveySet.IsStakeoutOk && Document.SurveySet.IsSoundon)
                            {
                                string SoundFile = Document.EnvironmentSet.ApplicationPath + Properties.Resources.locationinfo;
                                try
                                {
                                    MySoundPlayer.Play(SoundFile);
                                }
                                catch
                                {

                                }
                            }
                            Document.SurveySet.IsStakeoutOk = true;
                        }
                        else
                        {
                            Document.SurveySet.IsStakeoutOk = false;
                            if (stake < Document.SurveySet.StakeReminderTolerance)
                            {
                                if (!Document.SurveySet.IsStakeReminderOn && Document.SurveySet.IsSoundon)
                                {
                                    string SoundFile = Document.EnvironmentSet.ApplicationPath + Properties.Resources.nearinfo;
                                    try
                                    {
                                        MySoundPlayer.Play(SoundFile);
                                    }
                                    catch
                                    {
                                     
                                    }
                                }
                                Document.SurveySet.IsStakeReminderOn = true;
                            }
                            else
                            {
                                Document.SurveySet.IsStakeReminderOn = false;
                            }
                        }
                    }
                    else
                    {

                        // Without a target, the guidance labels show captions only and label21 is
                        // emptied.
                        label20.Text = Properties.Resources.DirectionAhead;
                        label15.Text = Properties.Resources.DirectionLeft;
                        label19.Text = Properties.Resources.DeltaH;
                        label21.Text = "";
                        label23.Text = Properties.Resources.HDOP;
                    }

                    // When disconnected, resets all guidance and RMS labels to captions, since the
                    // code above writes values to them either way.
                    if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    {
                        label20.Text = Properties.Resources.DirectionAhead;
                        label15.Text = Properties.Resources.DirectionLeft;
                        label19.Text = Properties.Resources.DeltaH;
                        label21.Text = "";
                        label10.Text = Properties.Resources.LatitudeRMS;
                        label13.Text = Properties.Resources.LongitudeRMS;
                        label1.Text = Properties.Resources.HeightRMS;
                        label23.Text = Properties.Resources.HDOP;
                    }
                    // Requests a repaint so that Draw uses the new m_x and m_y.
                    map.BeginDraw();
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 自适应比例尺
        /// </summary>
        private void AdjustScaleCorrelatesScreen(int mScale)
        {
            // Fits the rover and the stake target in view. Draw calls it in auto-scale mode,
            // passing the current scale index.
            bool IsScaleChanged = false;
            Int32 ScaleIndex = -1;
            double centerxtemp = 0;
            double centerytemp = 0;
            double xmaxtemp = 0;
            double ymaxtemp = 0;
            double xmintemp = 0;
            double ymintemp = 0;

            // Visible box around the current centre, ignoring rotation. x spans half the control
            // height divided by Scale, and y half the width. Example: a height of 320 and a Scale
            // of 2 give CenterX ± 80.
            xmintemp = map.PosConvertor.CenterX - 0.5 * map.PosConvertor.ParentHeight / map.PosConvertor.Scale;
            ymintemp = map.PosConvertor.CenterY - 0.5 * map.PosConvertor.ParentWidth / map.PosConvertor.Scale;
            xmaxtemp = map.PosConvertor.CenterX + 0.5 * map.PosConvertor.ParentHeight / map.PosConvertor.Scale;
            ymaxtemp = map.PosConvertor.CenterY + 0.5 * map.PosConvertor.ParentWidth / map.PosConvertor.Scale;

            // If either point lies outside this box, the view is re-centred even when the chosen
            // scale index stays the same.
            if (!IsInView(m_x, m_y, xmintemp, ymintemp, xmaxtemp, ymaxtemp) ||
                !IsInView(Document.SurveySet.StakingPointLine.Xyh.x, Document.SurveySet.StakingPointLine.Xyh.y, xmintemp, ymintemp, xmaxtemp, ymaxtemp))
            {
                IsScaleChanged = true;
            }

            xmaxtemp = 100;
            ymaxtemp = 100;
            xmintemp = 0;
            ymintemp = 0;

            xmaxtemp = Math.Max(m_x, Document.SurveySet.StakingPointLine.Xyh.x);
            xmintemp = Math.Min(m_x, Document.SurveySet.StakingPointLine.Xyh.x);
            ymaxtemp = Math.Max(m_y, Document.SurveySet.StakingPointLine.Xyh.y);
            ymintemp = Math.Min(m_y, Document.SurveySet.StakingPointLine.Xyh.y);
            // When the rover and target share the same plane position there is no box to fit, so
            // the method returns without changing the view.
            if (xmaxtemp == xmintemp && ymaxtemp == ymintemp)
            {
                centerxtemp = xmaxtemp;
                centerytemp = ymaxtemp;
                ScaleIndex = 28;
                return;
            }
            else
            {
                centerxtemp = (xmaxtemp + xmintemp) / 2;
                centerytemp = (ymaxtemp + ymintemp) / 2;
            }
            // Walks the scale table from the last index down and keeps the first index whose
            // visible extent is strictly larger than the box on both axes. Example: a height of
            // 320, a width of 240 and a box of 30 by 20 need a table value below 320/30 ≈ 10.67
            // and below 240/20 = 12. If no index fits, the loop ends at -1.
            ScaleIndex = map.ScaleDiction.Length - 1;
            while (ScaleIndex > -1)
            {
                double tempX = map.PosConvertor.ParentHeight / map.ScaleDiction[ScaleIndex];
                double tempY = map.PosConvertor.ParentWidth / map.ScaleDiction[ScaleIndex];
                if (tempX > xmaxtemp - xmintemp && tempY > ymaxtemp - ymintemp)
                {
                    break;
                }
                ScaleIndex--;
            }
            // The index is capped at 40 and, when applied, clamped to 0 or more, so -1 becomes 0.
            ScaleIndex = Math.Min(ScaleIndex, 40);
            // The map changes only when a point has left the view or the fitting index differs
            // from the current one. The centre then moves to the midpoint of the rover and target,
            // and Scale is read from the table.
            if (IsScaleChanged || ScaleIndex != mScale)
            {
                map.PosConvertor.CenterX = centerxtemp;
                map.PosConvertor.CenterY = centerytemp;
                ScaleIndex = Math.Min(53, ScaleIndex);
                map.ScaleIndex = Math.Max(0, ScaleIndex);

                map.PosConvertor.Scale = map.ScaleDiction[map.ScaleIndex];
            }
        }

        /// <summary>
        /// Format mile stone.
        /// </summary>
        /// <param name="mileStone">mile stone.</param>
        /// <returns></returns>
        private string FormatMileStone(double mileStone)
        { 
            // Formats a station as the km resource text, whole kilometres, "+" and metres to three
            // decimals. A negative value is formatted from its absolute value.
            bool rt = false;
            if(mileStone < 0)
            {
                mileStone = -mileStone;
                rt = true;
            }
            // Whole kilometres come from truncation: 12345.6789 / 1000 gives 12, which leaves
            // 345.6789 metres, shown as 345.679.
            Int32 temp_int = (Int32)(mileStone / 1000);
            mileStone -= 1000 * temp_int;
            if (rt)
                return Properties.Resources.km + temp_int.ToString() + "+" + mileStone.ToString("f3");
            else
                return Properties.Resources.km + temp_int.ToString() + "+" + mileStone.ToString("0.000");
        }

        /// <summary>
        /// Judge whether Current Solution is very tidy.
        /// </summary>
        /// <returns>True:very tidy, False:NG</returns>
        public bool IsToleranceChecked()
        {
            //计算是否噪点
            if (Document.GpsMsg.Position.Data.HRms > Document.SurveySet.VRMSTolerance || Document.GpsMsg.Position.Data.XRms > Document.SurveySet.HRMSTolerance || Document.GpsMsg.Position.Data.YRms > Document.SurveySet.HRMSTolerance)
                return false;
            if (Document.GpsMsg.Position.Data.PositionType > Document.SurveySet.SolutionTolerance)// solution away from fix
                return false;
            // Reached only when the vertical RMS is within VRMSTolerance, both horizontal RMS
            // values are within HRMSTolerance and the solution type does not exceed
            // SolutionTolerance. A value equal to its limit passes.
            return true;
        }

        /// <summary>
        ///  设置移动到屏幕中央的条件
        /// </summary>
        /// <param name="px"></param>
        /// <param name="py"></param>
        /// <param name="minx"></param>
        /// <param name="miny"></param>
        /// <param name="maxx"></param>
        /// <param name="maxy"></param>
        /// <returns></returns>
        public bool IsInView(double px,double py,double minx,double miny,double maxx,double maxy)
        {
            // Bounds are inclusive, so a point exactly on an edge counts as in view.
            if (px > maxx || px < minx || py < miny || py > maxy)
                return false;
            return true;
        }

        /// <summary>
        /// 自动调整视图
        /// </summary>
        public void AutoAdjustView(ScreenPointConvertor convertor)
        {
            // Centres the map on the rover only when it has left the visible box. It reads the
            // position directly from GpsMsg and records the message age in
            // RecordMsgPassedMillSeconds.
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                return;
            double mBPOS, mLPOS, mHPOS;
            mBPOS = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            mLPOS = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            mHPOS = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
            Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;
            double mXPos = 0, mYPos = 0, mHeight = 0;
            Document.BLH2XYh(mBPOS, mLPOS, mHPOS, ref mXPos, ref mYPos, ref mHeight);
            mXPos = mXPos - Document.ProjectData.truckpt.Dx;
            mYPos = mYPos - Document.ProjectData.truckpt.Dy;
            mHeight = mHeight - Document.ProjectData.truckpt.Dh;

            // Same unrotated visible box as in AdjustScaleCorrelatesScreen, with x paired with the
            // height and y with the width.
            double xmintemp = convertor.CenterX - 0.5 * convertor.ParentHeight / convertor.Scale;
            double ymintemp = convertor.CenterY - 0.5 * convertor.ParentWidth / convertor.Scale;
            double xmaxtemp = convertor.CenterX + 0.5 * convertor.ParentHeight / convertor.Scale;
            double ymaxtemp = convertor.CenterY + 0.5 * convertor.ParentWidth / convertor.Scale;
            if (!IsInView(mXPos, mYPos, xmintemp, ymintemp, xmaxtemp, ymaxtemp))
            {
                map.PosConvertor.CenterX = mXPos;
                map.PosConvertor.CenterY = mYPos;
            }
        }

        /// <summary>
        /// Auto adjust view with mXPos and mYPos.
        /// </summary>
        /// <param name="convertor">Convertor.</param>
        /// <param name="X">X.</param>
        /// <param name="Y">Y.</param>
        public void AutoAdjustView(ScreenPointConvertor convertor,double X,double Y)
        {
            // Auto-scale mode frames the view in Draw, so this method returns. Keep-focus centres
            // on every update, and auto-focus centres only when the point leaves the visible box.
            if (Document.SurveySet.IsAutoScale)
                return;
            if (Document.SurveySet.IsKeepFocusCurrent)
            {
                map.PosConvertor.CenterX = X;
                map.PosConvertor.CenterY = Y;
            }
            else if (Document.SurveySet.IsAutoFocusCurrent)
            {
                double xmintemp = convertor.CenterX - 0.5 * convertor.ParentHeight / convertor.Scale;
                double ymintemp = convertor.CenterY - 0.5 * convertor.ParentWidth / convertor.Scale;
                double xmaxtemp = convertor.CenterX + 0.5 * convertor.ParentHeight / convertor.Scale;
                double ymaxtemp = convertor.CenterY + 0.5 * convertor.ParentWidth / convertor.Scale;
                if (!IsInView(X, Y, xmintemp, ymintemp, xmaxtemp, ymaxtemp))
                {
                    map.PosConvertor.CenterX = X;
                    map.PosConvertor.CenterY = Y;
                }
            }
        }

        /// <summary>
        /// Setting sttake section.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>     
        private void btnSection_Click(object sender, EventArgs e)
        {
            // After the section dialog, re-registers the section and Draw handlers. Each is
            // removed before it is added, so it is subscribed once and Draw runs after the section
            // drawing. The target station resets to the start of the first section.
            if (frmSectionData.Instance.ShowDialog(this) == DialogResult.OK)
            {
                if (Document.SurveySet.StakingSection.Sections != null)
                {
                    map.PaintMapCE -= Document.SurveySet.StakingSection.Draw;
                    map.PaintMapCE += Document.SurveySet.StakingSection.Draw;
                    map.PaintMapCE -= Draw;//paint next point
                    map.PaintMapCE += Draw;
                    Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.StakingSection.Sections[0].L0;
                    label21.Text = FormatMileStone(Document.SurveySet.RoadStakePtSamplingStation);
                    map.BeginDraw();
                }
            }
        }

        /// <summary>
        /// Go.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void btnGoText_Click(object sender, EventArgs e)
        {
            // Runs from D6. Shows the guidance panel and hides the position panel.
            panelEx4.Visible = btnGoText.Checked = false;
            panelEx3.Visible = btnGoEx.Checked = true;
        }

        /// <summary>
        /// Go text.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void btnGoEx_Click(object sender, EventArgs e)
        {
            // Runs from D5. Shows the position/RMS panel and hides the guidance panel.
            panelEx4.Visible = btnGoText.Checked = true;
            panelEx3.Visible = btnGoEx.Checked = false;
        }

        /// <summary>
        /// Switch between the text panel and the guide panel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, EventArgs e)
        {
            // The designer wires both image buttons to this handler. The sender decides which
            // panel is shown, and the buttons' Checked states follow.
            if (sender == btnGoText)
            {
                panelEx4.Visible = true;
                panelEx3.Visible = false;
                btnGoEx.Checked = false;
                btnGoText.Checked = true;
            }
            else
            {
                panelEx3.Visible = true;
                panelEx4.Visible = false;
                btnGoText.Checked = false;
                btnGoEx.Checked = true;
            }
        }

        /// <summary>
        /// Auto adjust view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoAdjustView_Click(object sender, EventArgs e)
        {
            // Wired to btnHelp. Builds one box around everything shown: the enabled, non-empty
            // point libraries, the rover when it has a valid position or in demo mode, and the DXF
            // extents. The first contributor sets the box and later ones widen it.
            double xmax = 0;
            double xmin = 0;
            double ymax = 0;
            double ymin = 0;
            bool IsObjectAlreadyInitialized = false;

            if(Document.SurveySet.IsPrintStorePtLib && Document.ProjectData.ListStore.Count > 0)
            {
                xmax = Document.ProjectData.ListStore.Xmax;
                xmin = Document.ProjectData.ListStore.Xmin;
                ymax = Document.ProjectData.ListStore.Ymax;
                ymin = Document.ProjectData.ListStore.Ymin;
                IsObjectAlreadyInitialized = true;
            }

            if(Document.SurveySet.IsPrintControlPtLib && Document.ProjectData.ListControl.Count > 0)
            {
                    if (!IsObjectAlreadyInitialized)
                    {
                        xmax = Document.ProjectData.ListControl.Xmax;
                        xmin = Document.ProjectData.ListControl.Xmin;
                        ymax = Document.ProjectData.ListControl.Ymax;
                        ymin = Document.ProjectData.ListControl.Ymin;
                        IsObjectAlreadyInitialized = true;
                    }
                    else
                    {
                        xmax = Math.Max(xmax, Document.ProjectData.ListControl.Xmax);
                        xmin = Math.Min(xmin, Document.ProjectData.ListControl.Xmin);
                        ymax = Math.Max(ymax, Document.ProjectData.ListControl.Ymax);
                        ymin = Math.Min(ymin, Document.ProjectData.ListControl.Ymin);
                    }
            }

            if (Document.SurveySet.IsPrintStakePtLib && Document.ProjectData.ListStake.Count > 0)
            {
                    if (!IsObjectAlreadyInitialized)
                    {
                        xmax = Document.ProjectData.ListStake.Xmax;
                        xmin = Document.ProjectData.ListStake.Xmin;
                        ymax = Document.ProjectData.ListStake.Ymax;
                        ymin = Document.ProjectData.ListStake.Ymin;
                        IsObjectAlreadyInitialized = true;
                    }
                    else
                    {
                        xmax = Math.Max(xmax, Document.ProjectData.ListStake.Xmax);
                        xmin = Math.Min(xmin, Document.ProjectData.ListStake.Xmin);
                        ymax = Math.Max(ymax, Document.ProjectData.ListStake.Ymax);
                        ymin = Math.Min(ymin, Document.ProjectData.ListStake.Ymin);
                    }
            }

            // The rover position is converted straight from Blh84 with BLH2XYh.
            if ((Document.EnvironmentSet.Gps.IsConnected && Document.GpsMsg.Position.Data.PositionType != GpsPositionType.Invalid) || Document.EnvironmentSet.Gps.IsDemo)
            {
                 XYH xyhMyPostion = new XYH();
                 Document.BLH2XYh(Document.GpsMsg.Position.Data.Blh84, ref xyhMyPostion);
                 if (!IsObjectAlreadyInitialized)
                 {
                     xmax = xmin = xyhMyPostion.x;
                     ymax = ymin = xyhMyPostion.y;
                     IsObjectAlreadyInitialized = true;
                 }
                 else
                 {
                     xmax = Math.Max(xmax, xyhMyPostion.x);
                     xmin = Math.Min(xmin, xyhMyPostion.x);
                     ymax = Math.Max(ymax, xyhMyPostion.y);
                     ymin = Math.Min(ymin, xyhMyPostion.y);
                 }
            }

            // The DXF extents come from the file header's EXTMIN and EXTMAX.
            if (Document.SurveySet.dxf.fPath != null && Document.SurveySet.IsEnableDXFbg)
            {
                xmin = IsObjectAlreadyInitialized ? Math.Min(xmin, Document.SurveySet.dxf.header.EXTMIN.x) : Document.SurveySet.dxf.header.EXTMIN.x;
                xmax = IsObjectAlreadyInitialized ? Math.Max(xmax, Document.SurveySet.dxf.header.EXTMAX.x) : Document.SurveySet.dxf.header.EXTMAX.x;
                ymin = IsObjectAlreadyInitialized ? Math.Min(ymin, Document.SurveySet.dxf.header.EXTMIN.y) : Document.SurveySet.dxf.header.EXTMIN.y;
                ymax = IsObjectAlreadyInitialized ? Math.Max(ymax, Document.SurveySet.dxf.header.EXTMAX.y) : Document.SurveySet.dxf.header.EXTMAX.y;
            }

            // If nothing contributed, all four bounds stay 0 and the map is asked to fit that
            // single point.
            map.AutoAdjustView(xmin, xmax, ymin, ymax);
            map.BeginDraw();
        }

        private bool IsSingleStraightSection()
        {
            // True only when there is exactly one section and its KA and KB are both 0. Callers
            // check Sections for null before calling.
            if (Document.SurveySet.StakingSection.Sections.Length == 1 && Document.SurveySet.StakingSection.Sections[0].KA == Document.SurveySet.StakingSection.Sections[0].KB && Document.SurveySet.StakingSection.Sections[0].KA == 0)
            {
                return true;
            }
            return false;
        }

        public void RegGps()
        {

            // Each call adds one more subscription. Initialize calls it once, and Release removes
            // it.
            Document.GpsMsg.Position.GetNewData += RefreshPosMsg;
        }

        public void DrawDXF(Graphics g, ScreenPointConvertor convertor)
        {
            // Paints the DXF background with the shared pen, brush and font. It is skipped while
            // IsWorking is cleared.
            if (!this.IsWorking)
            {
                return;
            }
            Document.SurveySet.dxf.Draw(g, m_penZ, m_brushBlackChar, m_fontChar, convertor);
        }

        private void InitButton_Click(object sender, EventArgs e)
        {
            // Loads or configures the DXF background, and can turn a selected entity into the
            // staking section. The view is saved first and DrawDXF is removed, so the dialog runs
            // without the background being painted.
            this.IsWorking = false;

            Document.SurveySet.CurrentX = map.PosConvertor.CenterX;
            Document.SurveySet.CurrentY = map.PosConvertor.CenterY;
            Document.SurveySet.CurrentScaleFactor = map.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = map.ScaleIndex;

            this.map.PaintMapCE -= this.DrawDXF;
            Document.SurveySet.dxf.IsDrawBuffer = false;
            frmDXF.Instance.ShowDialog(this);

            // When a DXF background is enabled, restores the saved view and subscribes DrawDXF
            // before Draw, so the rover and target are drawn on top. Otherwise DrawDXF stays
            // unsubscribed.
            if (Document.SurveySet.dxf.fPath != null && Document.SurveySet.IsEnableDXFbg)
            {
                map.UpdateConvert(Document.SurveySet.CurrentX, Document.SurveySet.CurrentY, Document.SurveySet.CurrentScaleFactor);
                map.ScaleIndex = Document.SurveySet.CurrentScaleIndex;

                this.map.PaintMapCE -= Draw;
                this.map.PaintMapCE += this.DrawDXF;
                this.map.PaintMapCE += Draw;
                map.BeginDraw();
            }

            // A selected line, polyline or lightweight polyline becomes a single straight section
            // from its first point to its second; only the first two vertices are used. L0 is 0,
            // KA and KB are 0 so that IsSingleStraightSection holds, aA is the azimuth between the
            // two points, and Direction is -1.
            if (frmDXF.Instance.SelectedLine != null)
            {
                RoadAlgorithm.RoadSection roadSection = new RoadAlgorithm.RoadSection();

                roadSection.XA = frmDXF.Instance.SelectedLine.x1;
                roadSection.YA = frmDXF.Instance.SelectedLine.y1;
                roadSection.L0 = 0.0;
                roadSection.Length = Geometry.Distance(frmDXF.Instance.SelectedLine.x1, frmDXF.Instance.SelectedLine.y1, frmDXF.Instance.SelectedLine.x2, frmDXF.Instance.SelectedLine.y2);
                roadSection.KA = 0.0;
                roadSection.KB = 0.0;
                roadSection.aA = Geometry.GetAzimuth(frmDXF.Instance.SelectedLine.x1, frmDXF.Instance.SelectedLine.y1, frmDXF.Instance.SelectedLine.x2, frmDXF.Instance.SelectedLine.y2);
                roadSection.Direction = -1;

                // Replaces any earlier sections, rebuilds the section bounding box and moves the
                // target station to the start, 0.
                Document.SurveySet.StakingSection.Sections = new RoadAlgorithm.RoadSection[1];
                Document.SurveySet.StakingSection.Sections[0] = roadSection;
                Document.SurveySet.StakingSection.InitSectionBoundBox();
                Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.StakingSection.Sections[0].L0;
            }
            else if (frmDXF.Instance.SelectedPolyline != null)
            { 
                RoadAlgorithm.RoadSection roadSection = new RoadAlgorithm.RoadSection();

                roadSection.XA = frmDXF.Instance.SelectedPolyline.vertices[0].x;
                roadSection.YA = frmDXF.Instance.SelectedPolyline.vertices[0].y;
                roadSection.L0 = 0.0;
                roadSection.Length = Geometry.Distance(frmDXF.Instance.SelectedPolyline.vertices[0].x, frmDXF.Instance.SelectedPolyline.vertices[0].y, frmDXF.Instance.SelectedPolyline.vertices[1].x, frmDXF.Instance.SelectedPolyline.vertices[1].y);
                roadSection.KA = 0.0;
                roadSection.KB = 0.0;
                roadSection.aA = Geometry.GetAzimuth(frmDXF.Instance.SelectedPolyline.vertices[0].x, frmDXF.Instance.SelectedPolyline.vertices[0].y, frmDXF.Instance.SelectedPolyline.vertices[1].x, frmDXF.Instance.SelectedPolyline.vertices[1].y);
                roadSection.Direction = -1;

                Document.SurveySet.StakingSection.Sections = new RoadAlgorithm.RoadSection[1];
                Document.SurveySet.StakingSection.Sections[0] = roadSection;
                Document.SurveySet.StakingSection.InitSectionBoundBox();
                Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.StakingSection.Sections[0].L0;
            }
            else if (frmDXF.Instance.SelectedLwPolyline != null)
            {
                RoadAlgorithm.RoadSection roadSection = new RoadAlgorithm.RoadSection();

                roadSection.XA = frmDXF.Instance.SelectedLwPolyline.vertices[0].x;
                roadSection.YA = frmDXF.Instance.SelectedLwPolyline.vertices[0].y;
                roadSection.L0 = 0.0;
                roadSection.Length = Geometry.Distance(frmDXF.Instance.SelectedLwPolyline.vertices[0].x, frmDXF.Instance.SelectedLwPolyline.vertices[0].y, frmDXF.Instance.SelectedLwPolyline.vertices[1].x, frmDXF.Instance.SelectedLwPolyline.vertices[1].y);
                roadSection.KA = 0.0;
                roadSection.KB = 0.0;
                roadSection.aA = Geometry.GetAzimuth(frmDXF.Instance.SelectedLwPolyline.vertices[0].x, frmDXF.Instance.SelectedLwPolyline.vertices[0].y, frmDXF.Instance.SelectedLwPolyline.vertices[1].x, frmDXF.Instance.SelectedLwPolyline.vertices[1].y);
                roadSection.Direction = -1;

                Document.SurveySet.StakingSection.Sections = new RoadAlgorithm.RoadSection[1];
                Document.SurveySet.StakingSection.Sections[0] = roadSection;
                Document.SurveySet.StakingSection.InitSectionBoundBox();
                Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.StakingSection.Sections[0].L0;
            }
            // Turns buffered DXF drawing and painting back on in every case, whether or not an
            // entity was chosen.
            Document.SurveySet.dxf.IsDrawBuffer = true;
            this.IsWorking = true;
        }
    }
}
