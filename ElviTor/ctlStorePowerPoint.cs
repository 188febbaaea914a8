/*
 * Implements a WinForms user control that draws a map of the project's points and lines with the
 * live GPS position, records power points from GPS or dialogs, and runs click-driven measurements
 * between picked points. Initialize subscribes Draw to the map's paint event and gps_GetNewData to
 * the GPS position event; Release removes both handlers and writes the map center and scale back
 * to Document.SurveySet, where the next Initialize reads them. Each GPS update is corrected,
 * converted to plane coordinates and stored in m_currentX/Y/H. The update is then shown in the
 * labels and followed by a repaint that runs Draw. A map click copies the last point found inside
 * a small window into the selected* fields. While an assist mode (mMode 1 to 5, chosen by the mode
 * buttons) is active, those picks fill mAssistPowerXYZ until the mode computes its result, resets
 * mMode to 0 and sets assistShowMode so that Draw overlays the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QUADATIA.Data;
using QUADATIA.UI.Controls;
using QUADATIA;
using QUADATIA.CommunicationLibrary;
using CoordinateGeometry;

namespace ElviTor
{
    /// <summary>
    /// 电力点位记录控件
    /// </summary>    
    public class ctlStorePowerPoint : QUADATIA.UI.Controls.UserControlEx
    {
        /// <summary>
        /// 绘制地图元素函数
        /// </summary>
        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            //获取当前旋转角度
            if (Document.SurveySet.IsRobustAzimuth)
            {
                // The azimuth read here is stored in m_dirAngle and used twice per frame: to
                // rotate the map when walking-direction mode is on, and to turn the vehicle arrow
                // when it is off. Sin and Cos are applied to it later, so it is treated as
                // radians.
                m_dirAngle = Document.EnvironmentSet.DirectionFilter.GetRobustAzimuth();                
            }
            else
            {
                m_dirAngle = Document.EnvironmentSet.DirectionFilter.GetSensitiveAzimuth();                
            }

            // Rotating the map by the negative azimuth turns the travel direction toward the top
            // of the screen. In this case the arrow drawn at the end is given a fixed upward
            // angle.
            if (Document.SurveySet.IsWalkingDirection)
            {
                //设置地图旋转角度
                this.mapCE1.PosConvertor.Rotate = -m_dirAngle;
            }
            else
            {
                this.mapCE1.PosConvertor.Rotate = 0;
            }

            m_deltaX = 0.5 * convertor.ParentHeight / convertor.Scale;
            m_deltaY = 0.5 * convertor.ParentWidth / convertor.Scale;

            m_minLeft = convertor.CenterX - m_deltaX;//屏幕左下角
            m_minBottom = convertor.CenterY - m_deltaY;
            m_maxRight = convertor.CenterX + m_deltaX;//屏幕右上角
            m_maxTop = convertor.CenterY + m_deltaY;

            double x1 = 0, y1 = 0, x2 = 0, y2 = 0, x3 = 0, y3 = 0, x4 = 0, y4 = 0;

            // Each screen corner is mapped back to survey coordinates. When the map is rotated,
            // these four survey points form a tilted rectangle, not one aligned with the survey
            // axes.
            convertor.ToSurveyPoint(0, 0, ref x1, ref y1);                                               //屏幕左下角
            convertor.ToSurveyPoint(0, (int)convertor.ParentHeight, ref x2, ref y2);              //屏幕左上角
            convertor.ToSurveyPoint((int)convertor.ParentWidth, 0, ref x3, ref y3);               //屏幕右下角
            convertor.ToSurveyPoint((int)convertor.ParentWidth, (int)convertor.ParentHeight, ref x4, ref y4);//屏幕右上角

            // The min and max of the four corners give an axis-aligned box that covers the whole
            // visible screen even under rotation. Every IsInView test and list Draw call below
            // uses this box to skip off-screen items. For example, at a 45 degree rotation the box
            // is wider than the screen rectangle, so some items just outside the view corners are
            // still drawn; none inside are missed.
            m_minLeft = Math.Min(Math.Min(x3, x4), Math.Min(x1, x2));       //坐标大小比较
            m_maxRight = Math.Max(Math.Max(x3, x4), Math.Max(x1, x2));
            m_minBottom = Math.Min(Math.Min(y3, y4), Math.Min(y1, y2));
            m_maxTop = Math.Max(Math.Max(y3, y4), Math.Max(y1, y2));

            //绘制记录点
            if (Document.SurveySet.IsPrintStorePtLib)
            {
                // The list object carries its own visibility and label flags. They are copied from
                // the current settings on every frame so that changes made in the configuration
                // dialog take effect on the next repaint.
                Document.ProjectData.ListStore.Visable = Document.SurveySet.IsPrintStorePtLib;
                Document.ProjectData.ListStore.DrawDescription = Document.SurveySet.IsPringDescription;
                Document.ProjectData.ListStore.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListStore.Draw(g, convertor, m_minLeft, m_minBottom, m_maxRight, m_maxTop);
            }

            //绘制电力点位
            if (Document.MySet.IsPrintPowerPtLib)
            {
                // Power points are drawn here directly instead of through a list Draw method. Each
                // point must pass the type filter and the visible-box test before it is converted
                // to pixels.
                for (int i = 0; i < Document.ProjectData.ListPowerPoint.Count; i++)
                {
                    // Only point types present in DrawPowerPointTypes are shown. A point whose
                    // type is absent is skipped entirely, including its name and description.
                    if (!(Document.MySet.DrawPowerPointTypes.Contains(Document.ProjectData.ListPowerPoint[i].PointType)))
                        continue;
                    if (IsInView(Document.ProjectData.ListPowerPoint[i].Xyh.x, Document.ProjectData.ListPowerPoint[i].Xyh.y,
                        m_minLeft, m_minBottom, m_maxRight, m_maxTop))
                    {
                        // CKDrawx and CKDrawy are shared scratch fields, overwritten by every
                        // ToClientPoint call in this method. They hold only the pixel position of
                        // the item currently being drawn.
                        convertor.ToClientPoint(Document.ProjectData.ListPowerPoint[i].Xyh.x, Document.ProjectData.ListPowerPoint[i].Xyh.y,
                            ref CKDrawx, ref CKDrawy);
                        // The two lines form a 5-pixel plus sign centred on the point, running
                        // from offset -2 to +2 on each axis.
                        g.DrawLine(pen, CKDrawx, CKDrawy - 2, CKDrawx, CKDrawy + 2);
                        g.DrawLine(pen, CKDrawx - 2, CKDrawy, CKDrawx + 2, CKDrawy);
                        if (Document.SurveySet.IsPrintName)
                        {
                            // The name is placed 2 pixels right of the cross and 15 pixels above
                            // it. This keeps it clear of the description, which starts 2 pixels
                            // below.
                            g.DrawString(Document.ProjectData.ListPowerPoint[i].PointName, fontL, brushL,
                                CKDrawx + 2, CKDrawy - 15);
                        }
                        if (Document.SurveySet.IsPringDescription)
                        {
                            g.DrawString(Document.ProjectData.ListPowerPoint[i].Description, fontL, brushDescription,
                                CKDrawx + 2, CKDrawy + 2);
                        }
                    }
                }
            }

            //绘制已知点
            if (Document.SurveySet.IsPrintControlPtLib)
            {
                // Control points and stake points are handed to their own list objects, which do
                // the culling and drawing with the box computed above.
                Document.ProjectData.ListControl.Visable = Document.SurveySet.IsPrintControlPtLib;
                Document.ProjectData.ListControl.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListControl.Draw(g, convertor, m_minLeft, m_minBottom, m_maxRight, m_maxTop);
            }

            //绘制放样点
            if (Document.SurveySet.IsPrintStakePtLib)
            {
                Document.ProjectData.ListStake.Visable = Document.SurveySet.IsPrintStakePtLib;
                Document.ProjectData.ListStake.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListStake.Draw(g, convertor, m_minLeft, m_minBottom, m_maxRight, m_maxTop);
            }

            // Every project line is drawn with the shared pen, brush and font. This is why the
            // colour changes made below are always set back to black before the next frame.
            if (Document.MySet.IsDrawAllLines)
            {
                for (int i = 0; i < Document.ProjectData.ListLines.Count; i++)
                {
                    Document.ProjectData.ListLines[i].Draw(g, convertor, m_minLeft, m_minBottom, m_maxRight, m_maxTop, pen, brushL, fontL);
                }
            }

            if (Document.MySet.IsRefLineSelected)
            {
                // The reference line is drawn in red on top of the other lines. The shared pen
                // must be reset to black afterwards, otherwise every later stroke in this and the
                // following frames would stay red.
                pen.Color = Color.Red;
                Document.MySet.ReferencePowerLine.Draw(g, convertor, m_minLeft, m_minBottom, m_maxRight, m_maxTop, pen, brushL, fontL);
                pen.Color = Color.Black;
            }

            if (Document.MySet.IsRefPointAssigned)
            {
                // The reference point is drawn as a blue ring of radius 5 around a filled dot of
                // radius 3. brushL is switched to blue for the fill and then back to black,
                // because later text labels and the vehicle marker fill with brushL.
                convertor.ToClientPoint(Document.MySet.RefPoint.X, Document.MySet.RefPoint.Y,
                    ref CKDrawx, ref CKDrawy);
                pen.Color = Color.Blue;
                brushL = new SolidBrush(Color.Blue);
                g.DrawEllipse(pen, CKDrawx - 5, CKDrawy - 5, 10, 10);
                g.FillEllipse(brushL, CKDrawx - 3, CKDrawy - 3, 6, 6);
                pen.Color = Color.Black;
                brushL = new SolidBrush(Color.Black);
            }

            if (IsPointSelected)
            {
                // The ring marks the point picked by the last map click, drawn at
                // selectedX_Draw/selectedY_Draw. It disappears on the next click that finds
                // nothing, because mapCE1_Click clears IsPointSelected first.
                convertor.ToClientPoint(selectedX_Draw, selectedY_Draw,
                    ref CKDrawx, ref CKDrawy);
                pen.Color = Color.Red;                
                g.DrawEllipse(pen, CKDrawx - 5, CKDrawy - 5, 10, 10);                
                pen.Color = Color.Black;                
            }

            // While a mode is still collecting picks, only the first mAssistPointInputCount slots
            // of mAssistPowerXYZ hold fresh points. Each is drawn as a green 6-pixel square,
            // labelled 1, 2 or 3 in pick order.
            if (mMode != 0)
            {
                pen.Color = Color.Green;
                for (int i = 0; i < mAssistPointInputCount; i++)
                {
                    convertor.ToClientPoint(mAssistPowerXYZ[i].X, mAssistPowerXYZ[i].Y,
                       ref CKDrawx, ref CKDrawy);
                    g.DrawRectangle(pen, CKDrawx - 3, CKDrawy - 3, 6, 6);
                    g.DrawString((i + 1).ToString(), fontL, brushL, CKDrawx, CKDrawy);
                }             
                pen.Color = Color.Black;
            }

            // Once a mode has finished, mMode is back to 0 and assistShowMode says which result to
            // overlay: 1 draws a segment, 3 a segment plus a dashed offset, 2 and 4 two segments,
            // 5 a path. 0 or any other value draws nothing. The slots keep the last finished
            // mode's points until new picks overwrite them.
            if (mMode == 0)
            {
                pen.Color = Color.Green;
                switch (assistShowMode)
                {
                   
                    case 1:
                        sx = 0;
                        sy = 0;
                        ex = 0;
                        ey = 0;
                        // Mode 1 result: a single green segment from the first picked point to the
                        // second.
                        convertor.ToClientPoint(mAssistPowerXYZ[0].X, mAssistPowerXYZ[0].Y,
                                  ref sx, ref sy);
                        convertor.ToClientPoint(mAssistPowerXYZ[1].X, mAssistPowerXYZ[1].Y,
                                    ref ex, ref ey);
                        g.DrawLine(pen, sx, sy, ex, ey);                       
                        break;
                    case 3:
                        sx = 0;
                        sy = 0;
                        ex = 0;
                        ey = 0;
                        convertor.ToClientPoint(mAssistPowerXYZ[0].X, mAssistPowerXYZ[0].Y,
                                    ref sx, ref sy);
                        convertor.ToClientPoint(mAssistPowerXYZ[1].X, mAssistPowerXYZ[1].Y,
                                    ref ex, ref ey);
                        g.DrawLine(pen, sx, sy, ex, ey);
                        // The line through points 0 and 1 and the third point are passed to
                        // PlumbLine, and the result is intersected with that line. The dashed
                        // segment then runs from the intersection point to the third point.
                        MyLine ml = new MyLine(mAssistPowerXYZ[0].X, mAssistPowerXYZ[0].Y, mAssistPowerXYZ[1].X, mAssistPowerXYZ[1].Y);
                        MyPoint mpp = new MyPoint();
                        mpp.X = mAssistPowerXYZ[2].X;
                        mpp.Y = mAssistPowerXYZ[2].Y;
                        MyLine mlp = Geometry.PlumbLine(ml, mpp);
                        mpp = Geometry.LineIntersect(ml, mlp);
                        convertor.ToClientPoint(mpp.X, mpp.Y,
                                 ref sx, ref sy);
                        convertor.ToClientPoint(mAssistPowerXYZ[2].X, mAssistPowerXYZ[2].Y,
                                ref ex, ref ey);
                        // The dash style is set only for the offset segment. It is restored to
                        // solid right away because the pen is shared by every later stroke.
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        g.DrawLine(pen, sx, sy, ex, ey);
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        break;
                    case 2:
                    case 4:
                        sx = 0;
                        sy = 0;
                        ex = 0;
                        ey = 0;
                        // For modes 2 and 4 the first segment runs from point 0 to point 1. The
                        // start coordinates are then replaced by point 2 while the end stays at
                        // point 1. The two segments therefore meet at point 1, showing the angle
                        // there.
                        convertor.ToClientPoint(mAssistPowerXYZ[0].X, mAssistPowerXYZ[0].Y,
                                    ref sx, ref sy);
                        convertor.ToClientPoint(mAssistPowerXYZ[1].X, mAssistPowerXYZ[1].Y,
                                    ref ex, ref ey);
                        g.DrawLine(pen, sx, sy, ex, ey);
                        convertor.ToClientPoint(mAssistPowerXYZ[2].X, mAssistPowerXYZ[2].Y,
                                 ref sx, ref sy);
                        g.DrawLine(pen, sx, sy, ex, ey);
                        break;
                    case 5:
                        // Consecutive nodes of the path found in mode 5 are joined with straight
                        // segments. A list with zero or one node draws nothing because the loop
                        // bound is Count - 1.
                        for (int i = 0; i < m_nodeList.Count - 1; i++)
                        {
                            sx = 0;
                            sy = 0;
                            ex = 0;
                            ey = 0;
                            convertor.ToClientPoint(m_nodeList[i].X, m_nodeList[i].Y,
                                   ref sx, ref sy);
                            convertor.ToClientPoint(m_nodeList[i + 1].X, m_nodeList[i + 1].Y,
                                      ref ex, ref ey);
                            g.DrawLine(pen, sx, sy, ex, ey);
                        }
                        break;
                }
                
                pen.Color = Color.Black;
            }

            //绘制车辆位置
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                return;
            // The vehicle marker is drawn only when a receiver is connected or the demo source is
            // running (the early return above). It uses the position stored by the last
            // gps_GetNewData call, not a fresh reading.
            convertor.ToClientPoint(m_currentX, m_currentY,
                ref CKDrawx, ref CKDrawy);
            if (IsInView(m_currentX, m_currentY, m_minLeft, m_minBottom, m_maxRight, m_maxTop))
            {
                g.DrawEllipse(pen, CKDrawx - 2, CKDrawy - 2, 4, 4);
                g.FillEllipse(brushL, CKDrawx - 2, CKDrawy - 2, 4, 4);

                // Outline of the vehicle arrow in pixels relative to the position: tip (a,b) =
                // (20,0), wings (c,d) = (-7,-7) and (e,f) = (-7,7), and a rear notch (o,p) =
                // (-5,0). In this unrotated form it points along the +x screen axis.
                double a = 20;
                double b = 0;
                double c = -7;
                double d = -7;
                double e = -7;
                double f = 7;
                double o = -5;
                double p = 0;



                // In walking mode the map itself is rotated, so the arrow always points up
                // (-pi/2). Otherwise the arrow is turned by the azimuth, offset by -pi/2 so that
                // an azimuth of zero also points up.
                double angle = 0;
                if (Document.SurveySet.IsWalkingDirection)
                    angle = -Math.PI / 2;
                else
                    angle = m_dirAngle - Math.PI / 2;
                // Each vertex is rotated about the origin by angle, using x' = x·cos - y·sin and
                // y' = x·sin + y·cos. Worked example with angle = -pi/2 (cos 0, sin -1): the tip
                // (20,0) becomes (0,-20), 20 pixels above the position since screen y grows
                // downward; the wings become (-7,7) and (7,7); the notch becomes (0,5).
                double s = Math.Cos(angle);
                double t = Math.Sin(angle);
                double temp = 0;
                temp = a;
                a = temp * s - b * t;
                b = temp * t + b * s;
                temp = c;
                c = temp * s - d * t;
                d = temp * t + d * s;
                temp = e;
                e = temp * s - f * t;
                f = temp * t + f * s;
                temp = o;
                o = temp * s - p * t;
                p = temp * t + p * s;

                // After rotation the outline is shifted to the vehicle's pixel position. The casts
                // to int below truncate toward zero.
                a += CKDrawx;
                b += CKDrawy;
                c += CKDrawx;
                d += CKDrawy;
                e += CKDrawx;
                f += CKDrawy;
                o += CKDrawx;
                p += CKDrawy;
                
                
                // The four strokes join each wing to the tip and to the notch, giving a dart shape
                // with a concave back.
                g.DrawLine(pen, (int)c, (int)d, (int)a, (int)b);
                g.DrawLine(pen, (int)e, (int)f, (int)a, (int)b);

                g.DrawLine(pen, (int)c, (int)d, (int)o, (int)p);
                g.DrawLine(pen, (int)e, (int)f, (int)o, (int)p);
            }
        }

        /// <summary>
        /// Node sequence returned by the last mode 5 path search. Draw reads it only while
        /// assistShowMode is 5.
        /// </summary>
        private List<CoordinateGeometry.Node> m_nodeList = new List<CoordinateGeometry.Node>();
        /// <summary>
        /// Name, coordinates and height of the point picked by the last successful map click. They
        /// are shown in tbxInfo and copied into mAssistPowerXYZ by the assist modes.
        /// </summary>
        public string selectedName = "";
        public double CurrentX, CurrentY;
        /// <summary>
        /// Client pixel coordinates of the last click inside the map, set at the start of
        /// mapCE1_Click.
        /// </summary>
        public int MouseClickMapX, MouseClickMapY;
        public bool IsPointSelected = false;
        /// <summary>
        /// Survey coordinates of the picked point as used by the modes and in the info text. The
        /// line objects' GetSelectedPoint fills these through ref parameters.
        /// </summary>
        public double selectedX, selectedY, selectedH;
        /// <summary>
        /// Position where Draw places the selection ring. It is filled separately from
        /// selectedX/selectedY so that a line's GetSelectedPoint can return a drawing position
        /// different from the reported values.
        /// </summary>
        public double selectedX_Draw, selectedY_Draw;//用于绘图的中间变量
        /// <summary>
        /// mMode is the active assist mode, 0 when none, set by assistPointMode.
        /// mAssistPointInputCount counts how many slots of mAssistPowerXYZ the current mode has
        /// filled. CKDrawx/CKDrawy are scratch pixel coordinates reused by Draw.
        /// </summary>
        int mMode = 0, CKDrawx = 0, CKDrawy = 0, mAssistPointInputCount = 0;
        /// <summary>
        /// Last GPS position after corrections: m_b/m_l/m_h in BLH, m_currentX/Y/H in plane
        /// coordinates. The remaining fields are per-frame values written by Draw: the azimuth and
        /// the culling box.
        /// </summary>
        double m_b, m_l, m_h, m_currentX, m_currentY, m_currentH, m_dirAngle, m_deltaX, m_deltaY, m_minLeft, m_minBottom, m_maxRight, m_maxTop;
        /// <summary>
        /// Kind of finished-mode overlay Draw shows: 0 none, otherwise the number of the mode that
        /// produced it. assistPointMode resets it to 0 when a mode button is unchecked.
        /// </summary>
        int assistShowMode = 0;
        /// <summary>
        /// Three slots, because modes 2, 3 and 4 take three picks while modes 1 and 5 take two.
        /// </summary>
        PowerXYZ[] mAssistPowerXYZ = new PowerXYZ[3];
        /// <summary>
        /// Scratch pixel endpoints for the overlay segments. Draw zeroes them before each use.
        /// </summary>
        int sx = 0, sy = 0, ex = 0, ey = 0;

        //用于绘图的中间变量
        Pen pen = new Pen(Color.Black);
        Brush brushL = new SolidBrush(Color.Black);
        Brush brushDescription = new SolidBrush(Color.Green);
        Font fontL = new System.Drawing.Font("宋体", 8, FontStyle.Regular);

        /// <summary>
        /// 构造一个ctlStorePowerPoint控件
        /// </summary>
        public ctlStorePowerPoint()
        {
            // The constructor only builds the designer layout. Subscriptions to the map and GPS
            // events, and restoring the saved view, happen in Initialize.
            InitializeComponent();
        }

        #region 重载基类方法
        // 重载默认的方法

        // 初始化程序
        protected override void Initialize()
        {
            // The base setup runs first, then the drawing objects are rebuilt, then the handlers
            // are attached. Draw can fire as soon as PaintMapCE is subscribed and needs the pen,
            // brush and font to exist.
            base.Initialize();
            // Release disposes these, so they are made again each time the page is shown.
            pen = new Pen(Color.Black);
            brushL = new SolidBrush(Color.Black);
            fontL = new System.Drawing.Font("宋体", 8, FontStyle.Regular);

            // Each Initialize adds one more Draw handler, so Release has to remove it. Otherwise a
            // second Initialize would make every paint draw twice.
            this.mapCE1.PaintMapCE += new DrawObjectHandler(Draw);
            // Restores the map center, scale factor and scale index that Release stored in
            // SurveySet when the control was last released.
            this.mapCE1.UpdateConvert(Document.SurveySet.CurrentX, Document.SurveySet.CurrentY, Document.SurveySet.CurrentScaleFactor);            
            this.mapCE1.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
            // Starts receiving GPS positions. The matching unsubscription is in Release.
            RegGps();
                
            this.Width = 240;

            // All three panels share the same spot at top 198, left 2. The goText, goMap and
            // goProjection buttons show one of them at a time. Here the coordinate panel
            // (panelEx3) starts visible with goText checked.
            this.panelEx2.Top = 198;
            this.panelEx2.Left = 2;
            this.panelEx1.Top = 198;
            this.panelEx1.Left = 2;
            this.panelEx3.Top = 198;
            this.panelEx3.Left = 2;

            this.panelEx2.Visible = false;
            this.panelEx1.Visible = false;
            this.panelEx3.Visible = true;

            this.goProjection.Checked = false;
            this.goMap.Checked = false;
            this.goText.Checked = true;

            // Fills the line selector. When a reference line is already set, this also fires the
            // selector's change handler, which switches to the reference-line panel and zooms to
            // that line.
            RefreshLineCombox();
        }

        // 注销程序
        protected override void Release()
        {
            //释放全局变量资源
            pen.Dispose();
            // The pen, brush and font are disposed here and built again in the next Initialize.
            brushL.Dispose();
            fontL.Dispose();

            //注销GPS数据事件
            Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(gps_GetNewData);

            //保存地图设置信息
            this.mapCE1.PaintMapCE -= new DrawObjectHandler(Draw);
            // The current map center and scale are stored back into SurveySet so the next
            // Initialize can restore the same view.
            Document.SurveySet.CurrentX = this.mapCE1.PosConvertor.CenterX;
            Document.SurveySet.CurrentY = this.mapCE1.PosConvertor.CenterY;            
            Document.SurveySet.CurrentScaleFactor = this.mapCE1.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = this.mapCE1.ScaleIndex;  
        }
        #endregion
        
        #region 浏览器模式按键事件
        /// <summary>
        /// Runs for each new GPS position and may be raised off the UI thread. All work is placed
        /// in a delegate and run through Control.Invoke, so labels and the map are touched only on
        /// the control's own thread.
        /// </summary>
        void gps_GetNewData(GpsPoint gps)
        {
            EventHandler invok = delegate
            {
                // Correction chain shared with btnCenterCurrent_Click and btnRecord_Click:
                // subtract the project's Regulate offsets from the WGS84 B, L and H, subtract the
                // current antenna height from H, convert to plane coordinates with BLH2XYh, then
                // subtract the truckpt offsets. Any change here has to be made in all three places
                // to keep displayed, centred and recorded positions consistent.
                m_b = gps.Blh84.B - Document.ProjectData.Regulate.Db;
                m_l = gps.Blh84.L - Document.ProjectData.Regulate.Dl;
                m_h = gps.Blh84.H - Document.ProjectData.Regulate.Dh;                    
                m_h = m_h - Document.EnvironmentSet.AntCurrent.AntH;
                Document.BLH2XYh(m_b, m_l, m_h, ref m_currentX, ref m_currentY, ref m_currentH);

                m_currentX = m_currentX - Document.ProjectData.truckpt.Dx;
                m_currentY = m_currentY - Document.ProjectData.truckpt.Dy;
                m_currentH = m_currentH - Document.ProjectData.truckpt.Dh ;

                // The view is adjusted before BeginDraw at the end, so the repaint already uses
                // the new center.
                AutoAdjustView(this.mapCE1.PosConvertor, m_currentX, m_currentY);

                // With BLHorXYH 0, latitude and longitude are shown as degrees-minutes-seconds
                // through Dms and the height is the corrected ellipsoidal height. Any other value
                // shows the plane X, Y and height with three decimals.
                if (Document.SurveySet.BLHorXYH == 0)
                {
                    this.lblCoordX.Text = ElviTorLocalization.Resources.B + Dms.ToString(m_b, Dms.StringType.Second, true, true);
                    this.lblCoordY.Text = ElviTorLocalization.Resources.L + Dms.ToString(m_l, Dms.StringType.Second, true, false);
                    this.lblCoordH.Text = ElviTorLocalization.Resources.H + m_h.ToString("F3");
                }
                else
                {
                    this.lblCoordX.Text = ElviTorLocalization.Resources.X + m_currentX.ToString("F3");
                    this.lblCoordY.Text = ElviTorLocalization.Resources.Y + m_currentY.ToString("F3");
                    this.lblCoordH.Text = ElviTorLocalization.Resources.Z + m_currentH.ToString("F3");
                }

                // The receiver's RMS values are shown as reported, without the offsets applied to
                // the position.
                this.lblXRms.Text = ElviTorLocalization.Resources.RMS1 + gps.XRms.ToString("F3");
                this.lblYRms.Text = ElviTorLocalization.Resources.RMS2 + gps.YRms.ToString("F3");
                this.lblHRms.Text = ElviTorLocalization.Resources.RMS3 + gps.HRms.ToString("F3");




                double distance = 0;
                //开启参考面线
                if (Document.MySet.IsRefPointAssigned)
                {
                    distance = 0;
                    this.Label51.Text = ElviTorLocalization.Resources.DesPointCap  + Document.MySet.RefPoint.Name;
                    distance = Geometry.Distance(m_currentX, m_currentY, Document.MySet.RefPoint.X,
                        Document.MySet.RefPoint.Y);
                    this.Label52.Text = ElviTorLocalization.Resources.PerDistance + distance.ToString("F3");
                    distance = m_currentH - Document.MySet.RefPoint.Z;
                    this.Label50.Text = ElviTorLocalization.Resources.DeltaH + distance.ToString("F3");
                    this.Label51x.Text = "";
                    this.Label52x.Text = "";
                    this.Label49.Text = "";
                }
                else if (Document.MySet.IsRefLineSelected)
                {
                    // In reference-line mode the labels show the values the PowerLine object
                    // computes for the current position: a height value from GetQDDeltaH, the
                    // forward and backward distances, and GetS. GetPerDistance then returns a side
                    // sign, dar and an angle per for the line from QD to ZD.
                    int SignPClOnLine = 0;
                    distance = 0;
                    distance = Document.MySet.ReferencePowerLine.GetQDDeltaH( m_currentH);
                    this.Label50.Text = ElviTorLocalization.Resources.FWUnitHeight + distance.ToString("F3");
                    distance = Document.MySet.ReferencePowerLine.GetQDDistance(m_currentX, m_currentY);
                    this.Label51x.Text = ElviTorLocalization.Resources.Forward + distance.ToString("F3");
                    distance = Document.MySet.ReferencePowerLine.GetZDDistance(m_currentX, m_currentY);
                    this.Label52x.Text = ElviTorLocalization.Resources.Backward + distance.ToString("F3");
                    distance = Document.MySet.ReferencePowerLine.GetS(m_currentX, m_currentY);
                    this.Label52.Text = ElviTorLocalization.Resources.PerDistance + distance.ToString("F3");

                    double per = 0, dar = 0;
                    Document.MySet.ReferencePowerLine.GetPerDistance(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.QDy,
                        Document.MySet.ReferencePowerLine.ZDx, Document.MySet.ReferencePowerLine.ZDy, m_currentX, m_currentY, ref SignPClOnLine, ref dar, ref per);
                    string str = "";
                    // A sign of -1 picks the RIGA text; every other value, including 0, picks
                    // LEFTA.
                    if (SignPClOnLine == -1)
                    {
                        str = ElviTorLocalization.Resources.RIGA;                            
                    }
                    else
                    {
                        str = ElviTorLocalization.Resources.LEFTA;                            
                    }
                    // per is in radians and is shown in degrees with five decimals. For example,
                    // per = 0.01 gives 0.01 × 180 / pi = 0.57296.
                    this.Label49.Text = str + ElviTorLocalization.Resources.Degree + (per * 180 / Math.PI).ToString("F5") + ElviTorLocalization.Resources.SechondSingal;
                    this.Label51.Text = str + ElviTorLocalization.Resources.Forward + dar.ToString("F5");

                }


                // Requests a repaint so Draw moves the vehicle marker to the new
                // m_currentX/m_currentY.
                this.mapCE1.BeginDraw();
            };

            // Any exception from Invoke or from the delegate, for example when the control has no
            // window handle, is discarded and this update is dropped. The next GPS message tries
            // again.
            try
            {
                Invoke(invok);
            }
            catch { }
        }        

        /// <summary>
        /// Returns true only when every quality limit is met. HRms is compared with the vertical
        /// tolerance, XRms and YRms with the horizontal tolerance, and each value equal to its
        /// limit still passes. For example, XRms 0.03 with a horizontal tolerance of 0.03 passes,
        /// while 0.031 fails.
        /// </summary>
        public bool IsToleranceChecked()
        {
            if (Document.GpsMsg.Position.Data.HRms > Document.SurveySet.VRMSTolerance ||
                Document.GpsMsg.Position.Data.XRms > Document.SurveySet.HRMSTolerance ||
                Document.GpsMsg.Position.Data.YRms > Document.SurveySet.HRMSTolerance)
                return false;

            // The solution type is compared by its numeric enum value, so the result depends on
            // the order of the GpsPositionType members: any type numbered above SolutionTolerance
            // fails.
            if (Document.GpsMsg.Position.Data.PositionType > (GpsPositionType)Document.SurveySet.SolutionTolerance)
                return false;

            return true;
        }        
        
        /// <summary>
        /// Rebuilds the selector in the same order as ListLines. comboBoxEx2_SelectedIndexChanged
        /// relies on this, because it uses the selector index directly as the list index.
        /// </summary>
        public void RefreshLineCombox()
        {
            this.comboBoxEx2.Items.Clear();
            this.comboBoxEx2.Text = "";
            for (int i = 0; i < Document.ProjectData.ListLines.Count; i++)
            {
                this.comboBoxEx2.Items.Add(Document.ProjectData.ListLines[i].Name);
            }

            // IndexOf gives -1 when no reference line is set or the set line is no longer in
            // ListLines. In that case the selector is left empty. Otherwise setting SelectedIndex
            // after the Clear above changes it from -1, so the change handler runs.
            int find = Document.ProjectData.ListLines.IndexOf(Document.MySet.ReferencePowerLine);
            if(find >=0)
                this.comboBoxEx2.SelectedIndex = find;
        }

        /// <summary>
        /// Inclusive box test: a point lying exactly on any edge counts as inside. Draw,
        /// AutoAdjustView and mapCE1_Click all use it with survey coordinates in x-min, y-min,
        /// x-max, y-max order.
        /// </summary>
        public bool IsInView(double px, double py, double minx, double miny, double maxx, double maxy)
        {
            if (px > maxx || px < minx)
                return false;

            if (py < miny || py > maxy)
                return false;

            return true;
        }

        /// <summary>
        /// KeepFocusCurrent takes priority and recentres on every GPS update. AutoFocusCurrent
        /// recentres only when the position leaves the box around the current center. Both write to
        /// mapCE1's own convertor, which is also what gps_GetNewData passes in.
        /// </summary>
        public void AutoAdjustView(ScreenPointConvertor convertor, double X, double Y)
        {
            if (Document.SurveySet.IsKeepFocusCurrent)
            {
                this.mapCE1.PosConvertor.CenterX = X;
                this.mapCE1.PosConvertor.CenterY = Y;
            }
            else if (Document.SurveySet.IsAutoFocusCurrent)
            {
                // This box is the center plus or minus half a parent dimension divided by Scale.
                // Unlike the corner-based box in Draw, it does not account for map rotation.
                double minLeft = convertor.CenterX - 0.5 * convertor.ParentHeight / convertor.Scale;//屏幕左下角
                double minBottom = convertor.CenterY - 0.5 * convertor.ParentWidth / convertor.Scale;
                double maxRight = convertor.CenterX + 0.5 * convertor.ParentHeight / convertor.Scale;//屏幕右上角
                double maxTop = convertor.CenterY + 0.5 * convertor.ParentWidth / convertor.Scale;

                if (!IsInView(X, Y, minLeft, minBottom, maxRight, maxTop))
                {                  
                    this.mapCE1.PosConvertor.CenterX = X;
                    this.mapCE1.PosConvertor.CenterY = Y;
                }
            }
        }

        /// <summary>
        /// 文本转实数
        /// </summary>
        /// <param name="str">文本</param>
        /// <returns>转后的实数值</returns>
        public double MyDoubleParser(string str)
        {
            // Returns 0 for an empty string and for any text double.Parse rejects, so "0" and
            // invalid input give the same result. A null argument makes double.Parse throw, and
            // the catch turns that into 0 as well.
            double temp = -1;

            try
            {
                if (str == "")
                    return 0;

                temp = double.Parse(str);
            }
            catch
            {
                return 0;
            }

            return temp;
        }
        #endregion

        #region 控件画面

        /// <summary>
        /// Designer container passed to the PanelEx and QUADATIAButton constructors. Dispose
        /// releases it when the control is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;  	// 必需的设计器变量

        /// <summary>
        /// 按默认方式布局控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            //构造组件资源类型
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlStorePowerPoint));

            this.lblCoordH = new System.Windows.Forms.Label();
            this.lblCoordX = new System.Windows.Forms.Label();
            this.lblCoordY = new System.Windows.Forms.Label();
            this.mapCE1 = new QUADATIA.UI.Controls.MapCE();
            this.lblYRms = new System.Windows.Forms.Label();
            this.lblXRms = new System.Windows.Forms.Label();
            this.lblHRms = new System.Windows.Forms.Label();
            this.panelEx3 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.panelEx2 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.tbxInfo = new System.Windows.Forms.TextBox();
            this.panelEx1 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.Label51x = new System.Windows.Forms.Label();
            this.Label49 = new System.Windows.Forms.Label();
            this.Label52x = new System.Windows.Forms.Label();
            this.Label51 = new System.Windows.Forms.Label();
            this.Label52 = new System.Windows.Forms.Label();
            this.Label50 = new System.Windows.Forms.Label();
            this.comboBoxEx2 = new System.Windows.Forms.ComboBox();
            this.quadatiaButton9 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton10 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton11 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton14 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton18 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton39 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton12 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton53 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton52 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.goText = new QUADATIA.UI.Controls.ImageButton();
            this.goMap = new QUADATIA.UI.Controls.ImageButton();
            this.goProjection = new QUADATIA.UI.Controls.ImageButton();
            this.PowerPointType3 = new QUADATIA.UI.Controls.ImageButton();
            this.PowerPointType1 = new QUADATIA.UI.Controls.ImageButton();
            this.PowerPointType2 = new QUADATIA.UI.Controls.ImageButton();
            this.PowerPointType4 = new QUADATIA.UI.Controls.ImageButton();
            this.workmethod = new QUADATIA.UI.Controls.ImageButton();
            this.quadatiaButton40 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            
            resources.ApplyResources(this.lblCoordH, "label3");
            this.lblCoordH.Name = "label3";
            
            resources.ApplyResources(this.lblCoordX, "ERWsK6Mtr");
            this.lblCoordX.Name = "ERWsK6Mtr";
            
            resources.ApplyResources(this.lblCoordY, "creDUwP2O");
            this.lblCoordY.Name = "creDUwP2O";

            this.mapCE1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.mapCE1, "T8E6SppZ4");
            this.mapCE1.Name = "T8E6SppZ4";
            this.mapCE1.ScaleIndex = 28;
            this.mapCE1.Click += new System.EventHandler(this.mapCE1_Click);
            
            resources.ApplyResources(this.lblYRms, "bMBLNC5lZ");
            this.lblYRms.Name = "bMBLNC5lZ";
            
            resources.ApplyResources(this.lblXRms, "td");
            this.lblXRms.Name = "td";
            
            resources.ApplyResources(this.lblHRms, "cVcRP4uIo");
            this.lblHRms.Name = "cVcRP4uIo";

            this.panelEx3.BoardColor = System.Drawing.Color.Black;
            this.panelEx3.BoardLine = true;
            this.panelEx3.Controls.Add(this.lblCoordX);
            this.panelEx3.Controls.Add(this.lblCoordY);
            this.panelEx3.Controls.Add(this.lblYRms);
            this.panelEx3.Controls.Add(this.lblCoordH);
            this.panelEx3.Controls.Add(this.lblXRms);
            this.panelEx3.Controls.Add(this.lblHRms);
            resources.ApplyResources(this.panelEx3, "panelEx3");
            this.panelEx3.Name = "panelEx3";

            this.panelEx2.BoardColor = System.Drawing.Color.Black;
            this.panelEx2.BoardLine = true;
            this.panelEx2.Controls.Add(this.tbxInfo);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";

            resources.ApplyResources(this.tbxInfo, "cUIBEWe6d0");
            this.tbxInfo.Name = "cUIBEWe6d0";
            this.tbxInfo.ReadOnly = true;

            this.panelEx1.BoardColor = System.Drawing.Color.Black;
            this.panelEx1.BoardLine = true;
            this.panelEx1.Controls.Add(this.Label51x);
            this.panelEx1.Controls.Add(this.Label49);
            this.panelEx1.Controls.Add(this.Label52x);
            this.panelEx1.Controls.Add(this.Label51);
            this.panelEx1.Controls.Add(this.Label52);
            this.panelEx1.Controls.Add(this.Label50);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";

            resources.ApplyResources(this.Label51x, "Label51x");
            this.Label51x.Name = "Label51x";

            resources.ApplyResources(this.Label49, "Label49");
            this.Label49.Name = "Label49";

            resources.ApplyResources(this.Label52x, "Label52x");
            this.Label52x.Name = "Label52x";

            resources.ApplyResources(this.Label51, "Label51");
            this.Label51.Name = "Label51";

            resources.ApplyResources(this.Label52, "Label52");
            this.Label52.Name = "Label52";

            resources.ApplyResources(this.Label50, "Label50");
            this.Label50.Name = "Label50";

            resources.ApplyResources(this.comboBoxEx2, "comboBoxEx2");
            this.comboBoxEx2.Name = "comboBoxEx2";
            this.comboBoxEx2.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx2_SelectedIndexChanged);

            this.quadatiaButton9.AsSwitch = false;
            this.quadatiaButton9.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton9.ButtonBackground")));
            this.quadatiaButton9.ButtonBorder = true;
            this.quadatiaButton9.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton9.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton9.ButtonBorderWidth = 1;
            this.quadatiaButton9.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton9.ButtonTransparanceBackground = false;
            this.quadatiaButton9.Checked = false;
            this.quadatiaButton9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton9.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton9, "quadatiaButton9");
            this.quadatiaButton9.Name = "quadatiaButton9";
            this.quadatiaButton9.Click += new System.EventHandler(this.btnZoomIn_Click);

            this.quadatiaButton10.AsSwitch = false;
            this.quadatiaButton10.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton10.ButtonBackground")));
            this.quadatiaButton10.ButtonBorder = true;
            this.quadatiaButton10.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton10.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton10.ButtonBorderWidth = 1;
            this.quadatiaButton10.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton10.ButtonTransparanceBackground = false;
            this.quadatiaButton10.Checked = false;
            this.quadatiaButton10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton10.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton10, "quadatiaButton10");
            this.quadatiaButton10.Name = "quadatiaButton10";
            this.quadatiaButton10.Click += new System.EventHandler(this.btnZoomOut_Click);

            this.quadatiaButton11.AsSwitch = false;
            this.quadatiaButton11.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton11.ButtonBackground")));
            this.quadatiaButton11.ButtonBorder = true;
            this.quadatiaButton11.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton11.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton11.ButtonBorderWidth = 1;
            this.quadatiaButton11.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton11.ButtonTransparanceBackground = false;
            this.quadatiaButton11.Checked = false;
            this.quadatiaButton11.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton11.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton11, "quadatiaButton11");
            this.quadatiaButton11.Name = "quadatiaButton11";
            this.quadatiaButton11.Click += new System.EventHandler(this.btnCenterCurrent_Click);

            this.quadatiaButton14.AsSwitch = false;
            this.quadatiaButton14.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton14.ButtonBackground")));
            this.quadatiaButton14.ButtonBorder = true;
            this.quadatiaButton14.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton14.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton14.ButtonBorderWidth = 1;
            this.quadatiaButton14.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton14.ButtonTransparanceBackground = false;
            this.quadatiaButton14.Checked = false;
            this.quadatiaButton14.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton14.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton14, "quadatiaButton14");
            this.quadatiaButton14.Name = "quadatiaButton14";
            this.quadatiaButton14.Click += new System.EventHandler(this.btnViewAll_Click);

            this.quadatiaButton18.AsSwitch = false;
            this.quadatiaButton18.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton18.ButtonBackground")));
            this.quadatiaButton18.ButtonBorder = true;
            this.quadatiaButton18.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton18.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton18.ButtonBorderWidth = 1;
            this.quadatiaButton18.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton18.ButtonTransparanceBackground = true;
            this.quadatiaButton18.Checked = false;
            this.quadatiaButton18.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton18.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton18, "quadatiaButton18");
            this.quadatiaButton18.Name = "quadatiaButton18";
            this.quadatiaButton18.Click += new System.EventHandler(this.btnLineTable_Click);

            this.quadatiaButton39.AsSwitch = false;
            this.quadatiaButton39.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton39.ButtonBackground")));
            this.quadatiaButton39.ButtonBorder = true;
            this.quadatiaButton39.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton39.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton39.ButtonBorderWidth = 1;
            this.quadatiaButton39.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton39.ButtonTransparanceBackground = false;
            this.quadatiaButton39.Checked = false;
            this.quadatiaButton39.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton39.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton39, "quadatiaButton39");
            this.quadatiaButton39.Name = "quadatiaButton39";
            this.quadatiaButton39.Click += new System.EventHandler(this.btnConfig_Click);

            this.quadatiaButton12.AsSwitch = false;
            this.quadatiaButton12.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton12.ButtonBackground")));
            this.quadatiaButton12.ButtonBorder = true;
            this.quadatiaButton12.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton12.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton12.ButtonBorderWidth = 1;
            this.quadatiaButton12.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton12.ButtonTransparanceBackground = true;
            this.quadatiaButton12.Checked = false;
            this.quadatiaButton12.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton12.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton12, "quadatiaButton12");
            this.quadatiaButton12.Name = "quadatiaButton12";
            this.quadatiaButton12.Click += new System.EventHandler(this.btnAddPointOnLine_Click);

            this.quadatiaButton53.AsSwitch = false;
            this.quadatiaButton53.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton52.ButtonBackground")));
            this.quadatiaButton53.ButtonBorder = true;
            this.quadatiaButton53.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton53.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton53.ButtonBorderWidth = 1;
            this.quadatiaButton53.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton53.ButtonTransparanceBackground = false;
            this.quadatiaButton53.Checked = false;
            this.quadatiaButton53.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton53.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton53, "quadatiaButton53");
            this.quadatiaButton53.Name = "quadatiaButton53";
            this.quadatiaButton53.Click += new System.EventHandler(this.btnRecord_Click);

            this.quadatiaButton52.AsSwitch = false;
            this.quadatiaButton52.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton51.ButtonBackground")));
            this.quadatiaButton52.ButtonBorder = true;
            this.quadatiaButton52.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton52.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton52.ButtonBorderWidth = 1;
            this.quadatiaButton52.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton52.ButtonTransparanceBackground = true;
            this.quadatiaButton52.Checked = false;
            this.quadatiaButton52.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton52.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton52, "quadatiaButton52");
            this.quadatiaButton52.Name = "quadatiaButton52";
            this.quadatiaButton52.Click += new System.EventHandler(this.btnAddPointBySide_Click);

            this.goText.BorderColor = System.Drawing.Color.Black;
            this.goText.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.FixedSingle;
            this.goText.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.FlatButton;
            this.goText.ChangeCheckWhenClick = true;
            this.goText.Checked = false;
            this.goText.DrawFocusLine = false;
            this.goText.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.goText.ImageDisabled = null;
            this.goText.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("goText.ImageEnabled")));
            this.goText.ImageSize = new System.Drawing.Size(0, 0);
            this.goText.IsCheckButton = true;
            resources.ApplyResources(this.goText, "goText");
            this.goText.MoveText = true;
            this.goText.Name = "goText";
            this.goText.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.goText.Space = 2;
            this.goText.TransparenceImage = false;
            this.goText.Click += new System.EventHandler(this.goText_Click);

            this.goMap.BorderColor = System.Drawing.Color.Black;
            this.goMap.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.FixedSingle;
            this.goMap.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.FlatButton;
            this.goMap.ChangeCheckWhenClick = true;
            this.goMap.Checked = false;
            this.goMap.DrawFocusLine = false;
            this.goMap.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.goMap.ImageDisabled = null;
            this.goMap.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("goMap.ImageEnabled")));
            this.goMap.ImageSize = new System.Drawing.Size(0, 0);
            this.goMap.IsCheckButton = true;
            resources.ApplyResources(this.goMap, "goMap");
            this.goMap.MoveText = true;
            this.goMap.Name = "goMap";
            this.goMap.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.goMap.Space = 2;
            this.goMap.TransparenceImage = false;
            this.goMap.Click += new System.EventHandler(this.goMap_Click);

            this.goProjection.BorderColor = System.Drawing.Color.Black;
            this.goProjection.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.FixedSingle;
            this.goProjection.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.FlatButton;
            this.goProjection.ChangeCheckWhenClick = true;
            this.goProjection.Checked = false;
            this.goProjection.DrawFocusLine = false;
            this.goProjection.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.goProjection.ImageDisabled = null;
            this.goProjection.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("goProjection.ImageEnabled")));
            this.goProjection.ImageSize = new System.Drawing.Size(0, 0);
            this.goProjection.IsCheckButton = true;
            resources.ApplyResources(this.goProjection, "goProjection");
            this.goProjection.MoveText = true;
            this.goProjection.Name = "goProjection";
            this.goProjection.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.goProjection.Space = 2;
            this.goProjection.TransparenceImage = false;
            this.goProjection.Click += new System.EventHandler(this.goProjection_Click);

            this.PowerPointType1.BackColor = System.Drawing.Color.White;
            this.PowerPointType1.BorderColor = System.Drawing.Color.Black;
            this.PowerPointType1.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.FixedSingle;
            this.PowerPointType1.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.FlatButton;
            this.PowerPointType1.ChangeCheckWhenClick = true;
            this.PowerPointType1.Checked = false;
            this.PowerPointType1.DrawFocusLine = false;
            this.PowerPointType1.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.PowerPointType1.ImageDisabled = null;
            this.PowerPointType1.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("PowerPointType1.ImageEnabled")));
            this.PowerPointType1.ImageSize = new System.Drawing.Size(0, 0);
            this.PowerPointType1.IsCheckButton = true;
            resources.ApplyResources(this.PowerPointType1, "PowerPointType1");
            this.PowerPointType1.MoveText = true;
            this.PowerPointType1.Name = "PowerPointType1";
            this.PowerPointType1.PressedColorForSingleBorder = System.Drawing.Color.Yellow;
            this.PowerPointType1.Space = 2;
            this.PowerPointType1.Tag = "1";
            this.PowerPointType1.TransparenceImage = true;
            this.PowerPointType1.Click += new System.EventHandler(this.PowerPointType1_Click);

            this.PowerPointType2.BackColor = System.Drawing.Color.White;
            this.PowerPointType2.BorderColor = System.Drawing.Color.Black;
            this.PowerPointType2.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.FixedSingle;
            this.PowerPointType2.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.FlatButton;
            this.PowerPointType2.ChangeCheckWhenClick = true;
            this.PowerPointType2.Checked = false;
            this.PowerPointType2.DrawFocusLine = false;
            this.PowerPointType2.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.PowerPointType2.ImageDisabled = null;
            this.PowerPointType2.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("PowerPointType2.ImageEnabled")));
            this.PowerPointType2.ImageSize = new System.Drawing.Size(0, 0);
            this.PowerPointType2.IsCheckButton = true;
            resources.ApplyResources(this.PowerPointType2, "PowerPointType2");
            this.PowerPointType2.MoveText = true;
            this.PowerPointType2.Name = "PowerPointType2";
            this.PowerPointType2.PressedColorForSingleBorder = System.Drawing.Color.Yellow;
            this.PowerPointType2.Space = 2;
            this.PowerPointType2.Tag = "2";
            this.PowerPointType2.TransparenceImage = true;
            this.PowerPointType2.Click += new System.EventHandler(this.PowerPointType2_Click);

            this.PowerPointType3.BackColor = System.Drawing.Color.White;
            this.PowerPointType3.BorderColor = System.Drawing.Color.Black;
            this.PowerPointType3.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.FixedSingle;
            this.PowerPointType3.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.FlatButton;
            this.PowerPointType3.ChangeCheckWhenClick = true;
            this.PowerPointType3.Checked = false;
            this.PowerPointType3.DrawFocusLine = false;
            this.PowerPointType3.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.PowerPointType3.ImageDisabled = null;
            this.PowerPointType3.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("PowerPointType3.ImageEnabled")));
            this.PowerPointType3.ImageSize = new System.Drawing.Size(0, 0);
            this.PowerPointType3.IsCheckButton = true;
            resources.ApplyResources(this.PowerPointType3, "PowerPointType3");
            this.PowerPointType3.MoveText = true;
            this.PowerPointType3.Name = "PowerPointType3";
            this.PowerPointType3.PressedColorForSingleBorder = System.Drawing.Color.Yellow;
            this.PowerPointType3.Space = 2;
            this.PowerPointType3.Tag = "3";
            this.PowerPointType3.TransparenceImage = true;
            this.PowerPointType3.Click += new System.EventHandler(this.PowerPointType3_Click);

            this.PowerPointType4.BackColor = System.Drawing.Color.White;
            this.PowerPointType4.BorderColor = System.Drawing.Color.Black;
            this.PowerPointType4.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.FixedSingle;
            this.PowerPointType4.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.FlatButton;
            this.PowerPointType4.ChangeCheckWhenClick = true;
            this.PowerPointType4.Checked = false;
            this.PowerPointType4.DrawFocusLine = false;
            this.PowerPointType4.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.PowerPointType4.ImageDisabled = null;
            this.PowerPointType4.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("PowerPointType4.ImageEnabled")));
            this.PowerPointType4.ImageSize = new System.Drawing.Size(0, 0);
            this.PowerPointType4.IsCheckButton = true;
            resources.ApplyResources(this.PowerPointType4, "PowerPointType4");
            this.PowerPointType4.MoveText = true;
            this.PowerPointType4.Name = "PowerPointType4";
            this.PowerPointType4.PressedColorForSingleBorder = System.Drawing.Color.Yellow;
            this.PowerPointType4.Space = 2;
            this.PowerPointType4.Tag = "4";
            this.PowerPointType4.TransparenceImage = true;
            this.PowerPointType4.Click += new System.EventHandler(this.PowerPointType4_Click);

            this.workmethod.BackColor = System.Drawing.Color.White;
            this.workmethod.BorderColor = System.Drawing.Color.Black;
            this.workmethod.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.FixedSingle;
            this.workmethod.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.FlatButton;
            this.workmethod.ChangeCheckWhenClick = true;
            this.workmethod.Checked = false;
            this.workmethod.DrawFocusLine = false;
            this.workmethod.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.workmethod.ImageDisabled = null;
            this.workmethod.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("workmethod.ImageEnabled")));
            this.workmethod.ImageSize = new System.Drawing.Size(0, 0);
            this.workmethod.IsCheckButton = true;
            resources.ApplyResources(this.workmethod, "workmethod");
            this.workmethod.MoveText = true;
            this.workmethod.Name = "workmethod";
            this.workmethod.PressedColorForSingleBorder = System.Drawing.Color.Yellow;
            this.workmethod.Space = 2;
            this.workmethod.Tag = "記錄點模式切換";
            this.workmethod.TransparenceImage = true;
            this.workmethod.Click += new System.EventHandler(this.workmethod_Click);

            this.quadatiaButton40.AsSwitch = false;
            this.quadatiaButton40.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton40.ButtonBackground")));
            this.quadatiaButton40.ButtonBorder = true;
            this.quadatiaButton40.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton40.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton40.ButtonBorderWidth = 1;
            this.quadatiaButton40.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton40.ButtonTransparanceBackground = false;
            this.quadatiaButton40.Checked = false;
            this.quadatiaButton40.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton40.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton40, "quadatiaButton40");
            this.quadatiaButton40.Name = "quadatiaButton40";
            this.quadatiaButton40.Click += new System.EventHandler(this.btnRefPoint_Click);
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;           
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.quadatiaButton40);            
            this.Controls.Add(this.goProjection);
            this.Controls.Add(this.goMap);
            this.Controls.Add(this.workmethod);
            this.Controls.Add(this.PowerPointType4);
            this.Controls.Add(this.PowerPointType2);
            this.Controls.Add(this.PowerPointType1);
            this.Controls.Add(this.PowerPointType3);
            this.Controls.Add(this.goText);
            this.Controls.Add(this.comboBoxEx2);
            this.Controls.Add(this.quadatiaButton39);
            this.Controls.Add(this.quadatiaButton53);
            this.Controls.Add(this.quadatiaButton52);
            this.Controls.Add(this.quadatiaButton12);
            this.Controls.Add(this.quadatiaButton18);
            this.Controls.Add(this.quadatiaButton14);
            this.Controls.Add(this.quadatiaButton11);
            this.Controls.Add(this.quadatiaButton10);
            this.Controls.Add(this.quadatiaButton9);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.mapCE1);
            this.Name = "ctlStorePowerPoint";
            resources.ApplyResources(this, "$this");
            this.panelEx3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows B or X depending on SurveySet.BLHorXYH; the Y and H labels follow the same switch
        /// in gps_GetNewData.
        /// </summary>
        private Label lblCoordX;
        private Label lblCoordY;
        /// <summary>
        /// Map surface. Its PosConvertor holds the center, scale and rotation that Draw,
        /// AutoAdjustView, the click handler and the centring button all read or write.
        /// </summary>
        private MapCE mapCE1;
        private Label lblYRms;
        private Label lblXRms;
        private Label lblHRms;
        private Label lblCoordH;
        /// <summary>
        /// Panel of coordinate and RMS labels, shown by goText.
        /// </summary>
        private PanelEx panelEx3;
        /// <summary>
        /// Panel of reference point or reference line readouts, shown by goMap and by choosing a
        /// line in the selector.
        /// </summary>
        private PanelEx panelEx1;
        /// <summary>
        /// Panel holding tbxInfo, where click results, mode prompts and measurement results appear.
        /// It is shown by goProjection and by every mode button.
        /// </summary>
        private PanelEx panelEx2;
        /// <summary>
        /// Line selector whose item indexes match ListLines, kept in sync by RefreshLineCombox.
        /// </summary>
        private ComboBox comboBoxEx2;
        private Label Label49;
        private Label Label51;
        private Label Label52;
        private Label Label50;
        private QUADATIAButton quadatiaButton9;
        private QUADATIAButton quadatiaButton10;
        private QUADATIAButton quadatiaButton11;
        private QUADATIAButton quadatiaButton14;
        private QUADATIAButton quadatiaButton18;
        private QUADATIAButton quadatiaButton39;
        private QUADATIAButton quadatiaButton12;
        private TextBox tbxInfo;
        private Label Label51x;
        private Label Label52x;
        private QUADATIAButton quadatiaButton52;
        /// <summary>
        /// Record button, also reached through the F2, Enter and Space accelerators registered in
        /// RegistAccelerator.
        /// </summary>
        private QUADATIAButton quadatiaButton53;        
        private ImageButton goText;
        private ImageButton goMap;
        private ImageButton goProjection;        
        /// <summary>
        /// The four PowerPointType buttons and workmethod act as mode switches for assist modes 1
        /// to 5. assistPointMode keeps at most one of them checked.
        /// </summary>
        private ImageButton PowerPointType1;
        private ImageButton PowerPointType2;
        private ImageButton PowerPointType3;
        private ImageButton PowerPointType4;
        private ImageButton workmethod;
        private QUADATIAButton quadatiaButton40;
        #endregion

        #region 响应事件
        /// <summary>
        /// goText, goMap and goProjection behave like a radio group: each shows one panel, hides
        /// the other two and sets its own Checked. Because the buttons toggle on click, setting
        /// Checked explicitly keeps a second click on the active button from leaving it unchecked.
        /// </summary>
        private void goText_Click(object sender, EventArgs e)
        {
            this.panelEx2.Visible = false;
            this.panelEx1.Visible = false;
            this.panelEx3.Visible = true;

            this.goProjection.Checked = false;
            this.goMap.Checked = false;
            this.goText.Checked = true;
        }

        private void goMap_Click(object sender, EventArgs e)
        {
            this.panelEx2.Visible = false;
            this.panelEx1.Visible = true;
            this.panelEx3.Visible = false;

            this.goProjection.Checked = false;
            this.goMap.Checked = true;
            this.goText.Checked = false;
        }

        private void goProjection_Click(object sender, EventArgs e)
        {
            this.panelEx2.Visible = true;
            this.panelEx1.Visible = false;
            this.panelEx3.Visible = false;

            this.goProjection.Checked = true;
            this.goMap.Checked = false;
            this.goText.Checked = false;
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            this.mapCE1.ZoomIn();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            this.mapCE1.ZoomOut();
        }

        private void btnLineTable_Click(object sender, EventArgs e)
        {
            // The dialog gets this control as Boss and runs modally. After it closes, the selector
            // is rebuilt because lines may have been added, removed or reselected while it was
            // open.
            frmPowerLineTable form = new frmPowerLineTable();
            form.Boss = this;
            form.ShowDialog();
            RefreshLineCombox();

            // If a reference line is set, the map zooms to the box spanned by its two end points.
            // mapCE1.AutoAdjustView takes its bounds in x-min, x-max, y-min, y-max order.
            if(Document.MySet.IsRefLineSelected)
            {
                double mi_x = 0, ma_x = 0, mi_y = 0, ma_y = 0;
                mi_x = Math.Min(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.ZDx);
                mi_y = Math.Min(Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDy);
                ma_x = Math.Max(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.ZDx);
                ma_y = Math.Max(Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDy);
                this.mapCE1.AutoAdjustView(mi_x, ma_x, mi_y, ma_y);
            }
        }

        private void comboBoxEx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selector index is used directly as the ListLines index, which is valid only
            // while RefreshLineCombox keeps both in the same order.
            Document.MySet.ReferencePowerLine = Document.ProjectData.ListLines[this.comboBoxEx2.SelectedIndex];

            Document.MySet.IsRefLineSelected = true;
            // Repaint so the newly chosen reference line is drawn in red.
            this.mapCE1.BeginDraw();
            // Shows the reference-line readout panel, which gps_GetNewData fills from this line on
            // the next update.
            goMap_Click(sender, e);
            if (Document.MySet.IsRefLineSelected)
            {
                // Zoom box from the two end points. For example, QD (100, 200) and ZD (150, 180)
                // give x from 100 to 150 and y from 180 to 200.
                double mi_x = 0, ma_x = 0, mi_y = 0, ma_y = 0;
                mi_x = Math.Min(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.ZDx);
                mi_y = Math.Min(Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDy);
                ma_x = Math.Max(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.ZDx);
                ma_y = Math.Max(Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDy);
                this.mapCE1.AutoAdjustView(mi_x, ma_x, mi_y, ma_y);
            }
        }

        private void btnViewAll_Click(object sender, EventArgs e)
        {
            // The bounds are seeded from the first element of the first non-empty collection
            // (store, control, power points, then lines). Starting from a real coordinate instead
            // of 0 keeps the origin from being pulled into the box. When all four are empty, all
            // bounds stay 0 and the view is set around the origin.
            double ma_x = 0, ma_y = 0, mi_x = 0, mi_y = 0;

            if (Document.ProjectData.ListStore.Count > 0)
            {
                ma_x = ((HDPoint)Document.ProjectData.ListStore[0]).Xyh.x; mi_x = ((HDPoint)Document.ProjectData.ListStore[0]).Xyh.x;
                ma_y = ((HDPoint)Document.ProjectData.ListStore[0]).Xyh.y; mi_y = ((HDPoint)Document.ProjectData.ListStore[0]).Xyh.y;
            }
            else if (Document.ProjectData.ListControl.Count > 0)
            {
                ma_x = ((HDPoint)Document.ProjectData.ListControl[0]).Xyh.x; mi_x = ((HDPoint)Document.ProjectData.ListControl[0]).Xyh.x;
                ma_y = ((HDPoint)Document.ProjectData.ListControl[0]).Xyh.y; mi_y = ((HDPoint)Document.ProjectData.ListControl[0]).Xyh.y;
            }
            else if (Document.ProjectData.ListPowerPoint.Count > 0)
            {
                ma_x = ((HDPoint)Document.ProjectData.ListPowerPoint[0]).Xyh.x; mi_x = ((HDPoint)Document.ProjectData.ListPowerPoint[0]).Xyh.x;
                ma_y = ((HDPoint)Document.ProjectData.ListPowerPoint[0]).Xyh.y; mi_y = ((HDPoint)Document.ProjectData.ListPowerPoint[0]).Xyh.y;
            }
            else if (Document.ProjectData.ListLines.Count > 0)
            {
                ma_x = Math.Max(Document.ProjectData.ListLines[0].QDx, Document.ProjectData.ListLines[0].ZDx);
                mi_x = Math.Min(Document.ProjectData.ListLines[0].QDx, Document.ProjectData.ListLines[0].ZDx);
                ma_y = Math.Max(Document.ProjectData.ListLines[0].QDy, Document.ProjectData.ListLines[0].ZDy);
                mi_y = Math.Min(Document.ProjectData.ListLines[0].QDy, Document.ProjectData.ListLines[0].ZDy);
            }

            // Each loop widens the bounds with every element of its collection. Stake points are
            // not included in the extent.
            for(int i=0; i<Document.ProjectData.ListStore.Count; i++)
            {
                if (((HDPoint)Document.ProjectData.ListStore[i]).Xyh.x > ma_x)
                    ma_x = ((HDPoint)Document.ProjectData.ListStore[i]).Xyh.x;

                if (((HDPoint)Document.ProjectData.ListStore[i]).Xyh.x < mi_x)
                    mi_x = ((HDPoint)Document.ProjectData.ListStore[i]).Xyh.x;

                if (((HDPoint)Document.ProjectData.ListStore[i]).Xyh.y > ma_y)
                    ma_y = ((HDPoint)Document.ProjectData.ListStore[i]).Xyh.y;

                if (((HDPoint)Document.ProjectData.ListStore[i]).Xyh.y < mi_y)
                    mi_y = ((HDPoint)Document.ProjectData.ListStore[i]).Xyh.y;
            }

            for (int i = 0; i < Document.ProjectData.ListControl.Count; i++)
            {
                if (((HDPoint)Document.ProjectData.ListControl[i]).Xyh.x > ma_x)
                    ma_x = ((HDPoint)Document.ProjectData.ListControl[i]).Xyh.x;

                if (((HDPoint)Document.ProjectData.ListControl[i]).Xyh.x < mi_x)
                    mi_x = ((HDPoint)Document.ProjectData.ListControl[i]).Xyh.x;

                if (((HDPoint)Document.ProjectData.ListControl[i]).Xyh.y > ma_y)
                    ma_y = ((HDPoint)Document.ProjectData.ListControl[i]).Xyh.y;

                if (((HDPoint)Document.ProjectData.ListControl[i]).Xyh.y < mi_y)
                    mi_y = ((HDPoint)Document.ProjectData.ListControl[i]).Xyh.y;
            }
            for (int i = 0; i < Document.ProjectData.ListPowerPoint.Count; i++)
            {
                if (((HDPoint)Document.ProjectData.ListPowerPoint[i]).Xyh.x > ma_x)
                    ma_x = ((HDPoint)Document.ProjectData.ListPowerPoint[i]).Xyh.x;

                if (((HDPoint)Document.ProjectData.ListPowerPoint[i]).Xyh.x < mi_x)
                    mi_x = ((HDPoint)Document.ProjectData.ListPowerPoint[i]).Xyh.x;

                if (((HDPoint)Document.ProjectData.ListPowerPoint[i]).Xyh.y > ma_y)
                    ma_y = ((HDPoint)Document.ProjectData.ListPowerPoint[i]).Xyh.y;

                if (((HDPoint)Document.ProjectData.ListPowerPoint[i]).Xyh.y < mi_y)
                    mi_y = ((HDPoint)Document.ProjectData.ListPowerPoint[i]).Xyh.y;
            }

            // For lines, both the QD and ZD end points are tested, so every segment lies fully
            // inside the resulting box.
            for (int i = 0; i < Document.ProjectData.ListLines.Count; i++)
            {
                if (Document.ProjectData.ListLines[i].QDx > ma_x)
                    ma_x = Document.ProjectData.ListLines[i].QDx;

                if (Document.ProjectData.ListLines[i].QDx < mi_x)
                    mi_x = Document.ProjectData.ListLines[i].QDx;

                if (Document.ProjectData.ListLines[i].QDy > ma_y)
                    ma_y = Document.ProjectData.ListLines[i].QDy;

                if (Document.ProjectData.ListLines[i].QDy < mi_y)
                    mi_y = Document.ProjectData.ListLines[i].QDy;


                if (Document.ProjectData.ListLines[i].ZDx > ma_x)
                    ma_x = Document.ProjectData.ListLines[i].ZDx;

                if (Document.ProjectData.ListLines[i].ZDx < mi_x)
                    mi_x = Document.ProjectData.ListLines[i].ZDx;

                if (Document.ProjectData.ListLines[i].ZDy > ma_y)
                    ma_y = Document.ProjectData.ListLines[i].ZDy;

                if (Document.ProjectData.ListLines[i].ZDy < mi_y)
                    mi_y = Document.ProjectData.ListLines[i].ZDy;
            }


           

            // Fits the view to the combined box and then repaints.
            this.mapCE1.AutoAdjustView(mi_x, ma_x, mi_y, ma_y);
            this.mapCE1.BeginDraw();
        }

        private void btnCenterCurrent_Click(object sender, EventArgs e)
        {
            // Does nothing without a connected receiver or demo source, as there is no position to
            // centre on.
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                return;

            double deltaB = 0, deltaL = 0, deltaH = 0;
            // Reads the latest stored GPS fix directly and applies the same correction chain as
            // gps_GetNewData, so the map centres on exactly the position where the vehicle marker
            // is drawn.
            deltaB = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            deltaL = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            deltaH = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;            
            deltaH = deltaH - Document.EnvironmentSet.AntCurrent.AntH;

            double px = 0, py = 0, pz = 0;
            Document.BLH2XYh(deltaB, deltaL, deltaH, ref px, ref py, ref pz);

            px = px - Document.ProjectData.truckpt.Dx;
            py = py - Document.ProjectData.truckpt.Dy;
            pz = pz - Document.ProjectData.truckpt.Dh ;

            // Only the center changes; scale and rotation stay as they are.
            mapCE1.PosConvertor.CenterX = px;
            mapCE1.PosConvertor.CenterY = py;
            this.mapCE1.BeginDraw();
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            // Repaints only when the configuration dialog returns OK, because the settings it
            // edits control what Draw shows.
            if (DialogResult.OK == frmConfig.Instance.ShowDialog(this))
            {
                this.mapCE1.BeginDraw();
            }
        }

        private void mapCE1_Click(object sender, EventArgs e)
        {
            // Control.MousePosition is the cursor position in screen coordinates when the handler
            // runs. PointToClient turns it into map pixels.
            Point p = mapCE1.PointToClient(System.Windows.Forms.Control.MousePosition);
            MouseClickMapX = p.X;
            MouseClickMapY = p.Y;
            double mi_x, mi_y, ma_x, ma_y;
            // The hit test works on a cloned convertor. Its coordinate conversions therefore use a
            // separate object from the map's own PosConvertor.
            ScreenPointConvertor convertor = (ScreenPointConvertor)this.mapCE1.PosConvertor.Clone();
            // The hit window is a square 10 pixels out from the click on each side, expressed in
            // survey units. For example, at Scale 2 pixels per unit the window reaches 5 units
            // from the clicked point.
            double selectedTolerance = 10 / convertor.Scale;
            double surX = 0, surY = 0;
            convertor.ToSurveyPoint(MouseClickMapX, MouseClickMapY, ref surX, ref surY);
            mi_x = surX - selectedTolerance;
            mi_y = surY - selectedTolerance;

            ma_x = surX + selectedTolerance;
            ma_y = surY + selectedTolerance;

            // Cleared first so that a click on empty map removes the previous selection ring and
            // leaves the info text unchanged.
            IsPointSelected = false;

            // The lists are scanned in the order store, control, stake and power points, then
            // project lines and the reference line. Every match overwrites the selected fields, so
            // when several points fall inside the window the last one found wins. In mode 5 the
            // four point lists are skipped, so only points returned by the line objects can be
            // picked.
            if (Document.SurveySet.IsPrintStorePtLib && mMode != 5)
            {
                for (int i = 0; i < Document.ProjectData.ListStore.Count; i++)
                {
                    if (IsInView(Document.ProjectData.ListStore[i].Xyh.x, Document.ProjectData.ListStore[i].Xyh.y,
                        mi_x, mi_y, ma_x, ma_y))
                    {
                        selectedName = Document.ProjectData.ListStore[i].PointName;
                        selectedX = Document.ProjectData.ListStore[i].Xyh.x;
                        selectedY = Document.ProjectData.ListStore[i].Xyh.y;
                        selectedH = Document.ProjectData.ListStore[i].Xyh.h;
                        selectedX_Draw = Document.ProjectData.ListStore[i].Xyh.x;
                        selectedY_Draw = Document.ProjectData.ListStore[i].Xyh.y;
                        IsPointSelected = true;
                    }
                }
            }

            if (Document.SurveySet.IsPrintControlPtLib && mMode != 5)
            {
                for (int i = 0; i < Document.ProjectData.ListControl.Count; i++)
                {
                    if (IsInView(Document.ProjectData.ListControl[i].Xyh.x, Document.ProjectData.ListControl[i].Xyh.y,
                        mi_x, mi_y, ma_x, ma_y))
                    {
                        selectedName = Document.ProjectData.ListControl[i].PointName;
                        selectedX = Document.ProjectData.ListControl[i].Xyh.x;
                        selectedY = Document.ProjectData.ListControl[i].Xyh.y;
                        selectedH = Document.ProjectData.ListControl[i].Xyh.h;
                        selectedX_Draw = Document.ProjectData.ListControl[i].Xyh.x;
                        selectedY_Draw = Document.ProjectData.ListControl[i].Xyh.y;
                        IsPointSelected = true;
                    }
                }
            }
            if (Document.SurveySet.IsPrintStakePtLib && mMode != 5)
            {
                for (int i = 0; i < Document.ProjectData.ListStake.Count; i++)
                {
                    if (IsInView(Document.ProjectData.ListStake[i].Xyh.x, Document.ProjectData.ListStake[i].Xyh.y,
                        mi_x, mi_y, ma_x, ma_y))
                    {
                        selectedName = Document.ProjectData.ListStake[i].PointName;
                        selectedX = Document.ProjectData.ListStake[i].Xyh.x;
                        selectedY = Document.ProjectData.ListStake[i].Xyh.y;
                        selectedH = Document.ProjectData.ListStake[i].Xyh.h;
                        selectedX_Draw = Document.ProjectData.ListStake[i].Xyh.x;
                        selectedY_Draw = Document.ProjectData.ListStake[i].Xyh.y;
                        IsPointSelected = true;
                    }
                }
            }

            if (Document.MySet.IsPrintPowerPtLib && mMode != 5)
            {
                for (int i = 0; i < Document.ProjectData.ListPowerPoint.Count; i++)
                {
                    if (IsInView(Document.ProjectData.ListPowerPoint[i].Xyh.x, Document.ProjectData.ListPowerPoint[i].Xyh.y,
                        mi_x, mi_y, ma_x, ma_y))
                    {
                        selectedName = Document.ProjectData.ListPowerPoint[i].PointName;
                        selectedX = Document.ProjectData.ListPowerPoint[i].Xyh.x;
                        selectedY = Document.ProjectData.ListPowerPoint[i].Xyh.y;
                        selectedH = Document.ProjectData.ListPowerPoint[i].Xyh.h;
                        selectedX_Draw = Document.ProjectData.ListPowerPoint[i].Xyh.x;
                        selectedY_Draw = Document.ProjectData.ListPowerPoint[i].Xyh.y;
                        IsPointSelected = true;
                    }
                }
            }

            // Each line reports through GetSelectedPoint whether it has a point inside the window,
            // filling the selected fields by ref. Only a true result marks the click as a hit.
            if (Document.MySet.IsDrawAllLines)
            {
                for (int i = 0; i < Document.ProjectData.ListLines.Count; i++)
                {
                    bool issel = false;                    
                    issel = Document.ProjectData.ListLines[i].GetSelectedPoint(mi_x, mi_y, ma_x, ma_y,
                        ref selectedName, ref selectedX, ref selectedY, ref selectedH, ref selectedX_Draw, ref selectedY_Draw);
                    if (issel)
                        IsPointSelected = true;
                }
            }

            if (Document.MySet.IsRefLineSelected)
            {
                bool issel = false;
                issel = Document.MySet.ReferencePowerLine.GetSelectedPoint(mi_x, mi_y, ma_x, ma_y,
                    ref selectedName, ref selectedX, ref selectedY, ref selectedH, ref selectedX_Draw, ref selectedY_Draw);
                if (issel)
                    IsPointSelected = true;
            }

            if (IsPointSelected)
            {
                tbxInfo.Text = ElviTorLocalization.Resources.PointCaption + selectedName +
                    ElviTorLocalization.Resources.XCaption + selectedX.ToString("F3") +
                    ElviTorLocalization.Resources.YCaption + selectedY.ToString("F3") +
                    ElviTorLocalization.Resources.HCaption + selectedH.ToString("F3");
            }


            // Each mode stores the picked point in the next free slot until it has enough points.
            // It then computes and shows its result, sets mAssistPointInputCount and mMode back to
            // 0, and sets assistShowMode so Draw overlays the result. The mode button keeps its
            // checked state.
            if (IsPointSelected)
            {
                string str = string.Empty;
                switch (mMode)
                {
                    default:
                        break;
                    case 1:
                        // Mode 1 takes two picks: start and end.
                        if (mAssistPointInputCount < 2)
                        {
                            mAssistPowerXYZ[mAssistPointInputCount].Name = selectedName;
                            mAssistPowerXYZ[mAssistPointInputCount].X = selectedX;
                            mAssistPowerXYZ[mAssistPointInputCount].Y = selectedY;
                            mAssistPowerXYZ[mAssistPointInputCount].Z = selectedH;
                            mAssistPointInputCount++;
                            if (mAssistPointInputCount == 0)
                                str = ElviTorLocalization.Resources.Start;
                            else
                                str = ElviTorLocalization.Resources.End;
                            this.tbxInfo.Text = ElviTorLocalization.Resources.StartEnd + str;
                        }
                        if (mAssistPointInputCount == 2)
                        {
                            double directionAngle = 0;
                            // Results for the two points: azimuth from start to end, horizontal
                            // distance, height difference (end minus start) and slope distance as
                            // the square root of the sum of squares. For example, a horizontal
                            // distance of 30 and a height difference of 4 give a slope distance of
                            // about 30.2655 (the square root of 916).
                            directionAngle = Geometry.GetAzimuth(mAssistPowerXYZ[0].X, mAssistPowerXYZ[0].Y, mAssistPowerXYZ[1].X, mAssistPowerXYZ[1].Y);
                            double sineDistance = 0;
                            sineDistance = Geometry.Distance(mAssistPowerXYZ[0].X, mAssistPowerXYZ[0].Y, mAssistPowerXYZ[1].X, mAssistPowerXYZ[1].Y);
                            double height = 0;
                            height = mAssistPowerXYZ[1].Z - mAssistPowerXYZ[0].Z;
                            double slopeDistance = 0;
                            slopeDistance = Math.Sqrt(Math.Pow(sineDistance, 2) + Math.Pow(height, 2));

                            this.tbxInfo.Text = ElviTorLocalization.Resources.PlumOut;
                            this.tbxInfo.Text += ElviTorLocalization.Resources.HorizonDistance + sineDistance.ToString("F4") + ElviTorLocalization.Resources.Meter;
                            this.tbxInfo.Text += ElviTorLocalization.Resources.SpaceDistance + slopeDistance.ToString("F4") + ElviTorLocalization.Resources.Meter;
                            this.tbxInfo.Text += ElviTorLocalization.Resources.HDistance + height.ToString("F4") + ElviTorLocalization.Resources.Meter;
                            // The azimuth is formatted as degrees-minutes-seconds through Dms.
                            this.tbxInfo.Text += ElviTorLocalization.Resources.Azi + Dms.ToString(directionAngle, Dms.StringType.Second, false, false);

                            string str2 = "";
                            for (int i = 0; i < mAssistPointInputCount; i++)
                            {
                                if (i == 0)
                                    str = ElviTorLocalization.Resources.Start;
                                else
                                    str = ElviTorLocalization.Resources.End;

                                str2 += "\r\n" + ElviTorLocalization.Resources.Serise + str + ElviTorLocalization.Resources.Name + mAssistPowerXYZ[i].Name + 
                                    ElviTorLocalization.Resources.X + mAssistPowerXYZ[i].X +
                                    ElviTorLocalization.Resources.Y + mAssistPowerXYZ[i].Y +
                                    ElviTorLocalization.Resources.H + mAssistPowerXYZ[i].Z;
                            }
                            this.tbxInfo.Text += str2;
                            mAssistPointInputCount = 0;
                            mMode = 0;
                            assistShowMode = 1;
                        }
                        break;
                    case 2:
                        // Mode 2 takes three picks. The prompt asks for the next pick by number,
                        // count + 1.
                        if (mAssistPointInputCount < 3)
                        {
                            mAssistPowerXYZ[mAssistPointInputCount].Name = selectedName;
                            mAssistPowerXYZ[mAssistPointInputCount].X = selectedX;
                            mAssistPowerXYZ[mAssistPointInputCount].Y = selectedY;
                            mAssistPowerXYZ[mAssistPointInputCount].Z = selectedH;
                            mAssistPointInputCount++;
                            this.tbxInfo.Text = ElviTorLocalization.Resources.Select + (mAssistPointInputCount + 1).ToString() + ElviTorLocalization.Resources.JJD;
                        }
                        if (mAssistPointInputCount == 3)
                        {
                            this.tbxInfo.Text = ElviTorLocalization.Resources.PerOut;
                            int SignPClOnLine = 0;
                            double directionAngle = 0;
                            // GetDirectionandAngel evaluates the three points and returns a side
                            // sign and an angle by ref. A sign of -1 picks the RIGH text; any
                            // other value picks LEFTH.
                            Geometry.GetDirectionandAngel(mAssistPowerXYZ[0].X, mAssistPowerXYZ[0].Y, mAssistPowerXYZ[1].X, mAssistPowerXYZ[1].Y, mAssistPowerXYZ[2].X, mAssistPowerXYZ[2].Y, ref SignPClOnLine, ref directionAngle);
                            string direction = "";
                            if (SignPClOnLine == -1)
                            {
                                direction = ElviTorLocalization.Resources.RIGH;                                
                            }
                            else
                            {
                                direction = ElviTorLocalization.Resources.LEFTH;                                
                            }
                            this.tbxInfo.Text += ElviTorLocalization.Resources.Direction + direction + ElviTorLocalization.Resources.Angle + Dms.ToString(directionAngle, Dms.StringType.Second, false, false);
                            string str2 = "";
                            for (int i = 0; i < mAssistPointInputCount; i++)
                            {
                                str2 += "\r\n" + ElviTorLocalization.Resources.Serise + (i + 1).ToString() + ElviTorLocalization.Resources.Name + mAssistPowerXYZ[i].Name + 
                                    ElviTorLocalization.Resources.X + mAssistPowerXYZ[i].X +
                                    ElviTorLocalization.Resources.Y+ mAssistPowerXYZ[i].Y +
                                    ElviTorLocalization.Resources.H + mAssistPowerXYZ[i].Z; 
                            }
                            this.tbxInfo.Text += str2;

                            mAssistPointInputCount = 0;
                            mMode = 0;
                            assistShowMode = 2;
                        }
                        break;
                    case 3:
                        // Mode 3 takes a start, an end and a feature point, in that order.
                        if (mAssistPointInputCount < 3)
                        {
                            mAssistPowerXYZ[mAssistPointInputCount].Name = selectedName;
                            mAssistPowerXYZ[mAssistPointInputCount].X = selectedX;
                            mAssistPowerXYZ[mAssistPointInputCount].Y = selectedY;
                            mAssistPowerXYZ[mAssistPointInputCount].Z = selectedH;
                            mAssistPointInputCount++;
                            if (mAssistPointInputCount == 0)
                                str = ElviTorLocalization.Resources.Start;
                            else if (mAssistPointInputCount == 1)
                                str = ElviTorLocalization.Resources.End;
                            else
                                str = ElviTorLocalization.Resources.Feature;

                            this.tbxInfo.Text = ElviTorLocalization.Resources.Select + str;
                        }
                        if (mAssistPointInputCount == 3)
                        {
                            this.tbxInfo.Text = ElviTorLocalization.Resources.RelationOut;
                            int SignPClOnLine = 0;
                            double directionAngle = 0;
                            Geometry.GetDirectionandAngel(mAssistPowerXYZ[0].X, mAssistPowerXYZ[0].Y, mAssistPowerXYZ[1].X, mAssistPowerXYZ[1].Y, mAssistPowerXYZ[2].X, mAssistPowerXYZ[2].Y, ref SignPClOnLine, ref directionAngle);
                            string direction = "";
                            if (SignPClOnLine == -1)
                            {
                                direction = ElviTorLocalization.Resources.RIGH;                                
                            }
                            else
                            {
                                direction = ElviTorLocalization.Resources.LEFTH;                                
                            }
                            //垂距
                            MyLine ml = new MyLine(mAssistPowerXYZ[0].X, mAssistPowerXYZ[0].Y, mAssistPowerXYZ[1].X, mAssistPowerXYZ[1].Y);
                            MyPoint mpp = new MyPoint();
                            mpp.X = mAssistPowerXYZ[2].X;
                            mpp.Y = mAssistPowerXYZ[2].Y;
                            // dis1 is the distance that Point2LineDistance returns for the feature
                            // point against the line through start and end.
                            double dis1 = Geometry.Point2LineDistance(ml, mpp);

                            double x = mAssistPowerXYZ[0].X;
                            double y = mAssistPowerXYZ[0].Y;
                            double x1 = mAssistPowerXYZ[1].X;
                            double y1 = mAssistPowerXYZ[1].Y;
                            double x2 = mAssistPowerXYZ[2].X;
                            double y2 = mAssistPowerXYZ[2].Y;
                            double len = Geometry.Distance(x, y, x2, y2);
                            double len1 = Geometry.Distance(x1, y1, x2, y2);
                            double t = Geometry.Distance(x, y, x1, y1);
                            // per and per1 come from Pythagoras: each is the square root of the
                            // squared distance from an end point to the feature point, minus dis1
                            // squared. Worked example with start (0,0), end (10,0) and feature
                            // (3,4), taking dis1 = 4: len = 5 gives per = 3, and len1 = sqrt(65)
                            // gives per1 = 7.
                            double per = Math.Sqrt(len * len - dis1 * dis1);
                            double per1 = Math.Sqrt(len1 * len1 - dis1 * dis1);


                            this.tbxInfo.Text += ElviTorLocalization.Resources.Direction + direction +
                                ElviTorLocalization.Resources.VerDistance + dis1.ToString("F3") + ElviTorLocalization.Resources.Size +
                                ElviTorLocalization.Resources.Direction1 + per.ToString("F3") + ElviTorLocalization.Resources.Size +
                                ElviTorLocalization.Resources.Direction2 + per1.ToString("F3") + ElviTorLocalization.Resources.Size;
                            string str2 = "";
                            for (int i = 0; i < mAssistPointInputCount; i++)
                            {
                                if (i == 0)
                                    str = ElviTorLocalization.Resources.Start;
                                else if (i == 1)
                                    str = ElviTorLocalization.Resources.End;
                                else
                                    str = ElviTorLocalization.Resources.Feature;

                                str2 += "\r\n" + ElviTorLocalization.Resources.Serise + str + ElviTorLocalization.Resources.Name + mAssistPowerXYZ[i].Name + 
                                    ElviTorLocalization.Resources.X + mAssistPowerXYZ[i].X +
                                    ElviTorLocalization.Resources.Y+ mAssistPowerXYZ[i].Y +
                                    ElviTorLocalization.Resources.H + mAssistPowerXYZ[i].Z;
                            }
                            this.tbxInfo.Text += str2;

                            mAssistPointInputCount = 0;
                            mMode = 0;
                            assistShowMode = 3;
                        }
                        break;
                    case 4:
                        // Mode 4 takes three picks and then opens the frmAddBisector dialog.
                        if (mAssistPointInputCount < 3)
                        {
                            mAssistPowerXYZ[mAssistPointInputCount].Name = selectedName;
                            mAssistPowerXYZ[mAssistPointInputCount].X = selectedX;
                            mAssistPowerXYZ[mAssistPointInputCount].Y = selectedY;
                            mAssistPowerXYZ[mAssistPointInputCount].Z = selectedH;
                            mAssistPointInputCount++;
                            this.tbxInfo.Text = ElviTorLocalization.Resources.Select + (mAssistPointInputCount + 1).ToString() + ElviTorLocalization.Resources.JJD;
                        }
                        if (mAssistPointInputCount == 3)
                        {
                            frmAddBisector fm = new frmAddBisector();
                            // The dialog gets the mAssistPowerXYZ array itself, not a copy. Later
                            // picks write into the same array.
                            fm.SelectedPoints = mAssistPowerXYZ;
                            fm.Boss = this;
                            fm.ShowDialog();
                            // The dialog may change the project's lines, so the selector is
                            // rebuilt once it closes.
                            RefreshLineCombox();                         

                            mAssistPointInputCount = 0;
                            mMode = 0;
                            assistShowMode = 4;
                            this.tbxInfo.Text ="";
                        }
                        break;
                    case 5:
                        // Mode 5 takes two picks, the start and end nodes of a route over the
                        // project lines.
                        if (mAssistPointInputCount < 2)
                        {
                            mAssistPowerXYZ[mAssistPointInputCount].Name = selectedName;
                            mAssistPowerXYZ[mAssistPointInputCount].X = selectedX;
                            mAssistPowerXYZ[mAssistPointInputCount].Y = selectedY;
                            mAssistPowerXYZ[mAssistPointInputCount].Z = selectedH;
                            mAssistPointInputCount++;                            
                            this.tbxInfo.Text = ElviTorLocalization.Resources.Select + (mAssistPointInputCount + 1).ToString() + ElviTorLocalization.Resources.JJD;
                        }
                        if (mAssistPointInputCount == 2)
                        {
                            string str2 = "";
                            for (int i = 0; i < mAssistPointInputCount; i++)
                            {
                                str2 += "\r\n" + ElviTorLocalization.Resources.Serise + (i + 1).ToString() + ElviTorLocalization.Resources.Name + mAssistPowerXYZ[i].Name +
                                    ElviTorLocalization.Resources.X + mAssistPowerXYZ[i].X +
                                    ElviTorLocalization.Resources.Y + mAssistPowerXYZ[i].Y +
                                    ElviTorLocalization.Resources.H + mAssistPowerXYZ[i].Z;
                            }
                            double dist = 0;

                            DijkstraPathFinder dpf = new DijkstraPathFinder();
                            // The path finder searches the line list that ListLines wraps. It
                            // receives the names and coordinates of both picks and returns the
                            // node sequence, with the total distance through dist.
                            dpf.LineList = Document.ProjectData.ListLines.InnerList;

 

                            m_nodeList = dpf.solve(mAssistPowerXYZ[0].Name, mAssistPowerXYZ[0].X, mAssistPowerXYZ[0].Y,
                                mAssistPowerXYZ[1].Name, mAssistPowerXYZ[1].X, mAssistPowerXYZ[1].Y, ref dist);
                            string str3 = "";

                            // A dist below 999999999 shows the nodes joined by "->" and the
                            // distance with one decimal, and sets assistShowMode to 5 so the route
                            // is drawn. Otherwise the not-found text is shown and the overlay is
                            // cleared. Both branches end the mode.
                            if (dist < 999999999)
                            {
                                for (int i = 0; i < m_nodeList.Count - 1; i++)
                                {
                                    str3 += m_nodeList[i].Name + "->";
                                }
                                str3 += m_nodeList[m_nodeList.Count - 1].Name;

                                this.tbxInfo.Text = ElviTorLocalization.Resources.FindPoint + str3 +
                                    ElviTorLocalization.Resources.And + dist.ToString("F1") + ElviTorLocalization.Resources.NearPoint +
                                    str2;
                                mAssistPointInputCount = 0;
                                mMode = 0;
                                assistShowMode = 5;
                            }
                            else
                            {
                                for (int i = 0; i < m_nodeList.Count - 1; i++)
                                {
                                    str3 += m_nodeList[i].Name + "->";
                                }
                                str3 += m_nodeList[m_nodeList.Count - 1].Name;

                                this.tbxInfo.Text = ElviTorLocalization.Resources.NotFindPoint + str2;
                                mAssistPointInputCount = 0;
                                mMode = 0;
                                assistShowMode = 0;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Each mode button passes its fixed mode number to assistPointMode, which reads the
        /// button's Checked state to decide whether the mode is entered or left.
        /// </summary>
        private void PowerPointType1_Click(object sender, EventArgs e)
        {
            assistPointMode(1);
        }

        private void PowerPointType2_Click(object sender, EventArgs e)
        {
            assistPointMode(2);
        }

        private void PowerPointType3_Click(object sender, EventArgs e)
        {
            assistPointMode(3);
        }

        private void PowerPointType4_Click(object sender, EventArgs e)
        {
            assistPointMode(4);
        }

        private void workmethod_Click(object sender, EventArgs e)
        {
            assistPointMode(5);
        }

        private void btnRefPoint_Click(object sender, EventArgs e)
        {
            // On OK, the name and coordinates chosen in the singleton dialog are copied into the
            // shared reference point. gps_GetNewData uses that point when IsRefPointAssigned is
            // true.
            if (frmAssignRefPoint.Instance.ShowDialog(this) == DialogResult.OK)
            {
                Document.MySet.RefPoint.Name = frmAssignRefPoint.Instance.CKDName;
                Document.MySet.RefPoint.X = frmAssignRefPoint.Instance.CKDx;
                Document.MySet.RefPoint.Y = frmAssignRefPoint.Instance.CKDy;
                Document.MySet.RefPoint.Z = frmAssignRefPoint.Instance.CKDh;
            }
        }

        /// <summary>
        /// Switches to the info panel so mode prompts and results are visible.
        /// </summary>
        private void assistPointMode(int Mode)
        {
            //默认数字面板显示
            this.panelEx2.Visible = true;
            this.panelEx1.Visible = false;
            this.panelEx3.Visible = false;
            this.goProjection.Checked = true;
            this.goMap.Checked = false;
            this.goText.Checked = false;
            // Each case unchecks the other four mode buttons, so at most one stays checked. When
            // the clicked button is checked, the matching mode starts and a prompt appears. When
            // it is unchecked, the mode ends and the overlay and prompt are cleared.
            switch (Mode)
            {
                default:
                    break;
                case 1:
                    PowerPointType2.Checked = false;
                    PowerPointType3.Checked = false;
                    PowerPointType4.Checked = false;
                    workmethod.Checked = false;
                    if (PowerPointType1.Checked)
                    {
                        mMode = 1;
                        string str = string.Empty;
                        if (mAssistPointInputCount == 0)
                            str = ElviTorLocalization.Resources.Start;
                        else
                            str = ElviTorLocalization.Resources.End;
                        tbxInfo.Text = ElviTorLocalization.Resources.SelectPlum + str;
                    }
                    else
                    {
                        mMode = 0;
                        assistShowMode = 0;
                        tbxInfo.Text = "";
                    }
                    // The pick count is reset in every case after the prompt is written, so a
                    // newly chosen mode always fills mAssistPowerXYZ from slot 0.
                    mAssistPointInputCount = 0;
                    break;
                case 2:
                    PowerPointType1.Checked = false;
                    PowerPointType3.Checked = false;
                    PowerPointType4.Checked = false;
                    workmethod.Checked = false;
                    if (PowerPointType2.Checked)
                    {
                        mMode = 2;
                        tbxInfo.Text = ElviTorLocalization.Resources.Select + (mAssistPointInputCount + 1).ToString() + ElviTorLocalization.Resources.JJD;
                    }
                    else
                    {
                        mMode = 0;
                        assistShowMode = 0;
                        tbxInfo.Text = "";
                    }
                    mAssistPointInputCount = 0;
                    break;
                case 3:
                    PowerPointType1.Checked = false;
                    PowerPointType2.Checked = false;
                    PowerPointType4.Checked = false;
                    workmethod.Checked = false;
                    if (PowerPointType3.Checked)
                    {
                        mMode = 3;
                        string str = string.Empty;
                        if (mAssistPointInputCount == 0)
                            str = ElviTorLocalization.Resources.Start;
                        else if (mAssistPointInputCount == 1)
                            str = ElviTorLocalization.Resources.End;
                        else
                            str = ElviTorLocalization.Resources.Feature;

                        tbxInfo.Text = ElviTorLocalization.Resources.SelectRelation + str;
                    }
                    else
                    {
                        mMode = 0;
                        assistShowMode = 0;
                        tbxInfo.Text = "";
                    }
                    mAssistPointInputCount = 0;
                    break;
                case 4:
                    PowerPointType1.Checked = false;
                    PowerPointType2.Checked = false;
                    PowerPointType3.Checked = false;
                    workmethod.Checked = false;
                    if (PowerPointType4.Checked)
                    {
                        mMode = 4;
                        tbxInfo.Text = ElviTorLocalization.Resources.Select + (mAssistPointInputCount + 1).ToString() + ElviTorLocalization.Resources.JJD;
                    }
                    else
                    {
                        mMode = 0;
                        assistShowMode = 0;
                        tbxInfo.Text = "";
                    }
                    mAssistPointInputCount = 0;
                    break;
                case 5:
                    PowerPointType1.Checked = false;
                    PowerPointType2.Checked = false;
                    PowerPointType3.Checked = false;
                    PowerPointType4.Checked = false;
                    if (workmethod.Checked)
                    {
                        mMode = 5;
                        tbxInfo.Text = ElviTorLocalization.Resources.Select + (mAssistPointInputCount + 1).ToString() + ElviTorLocalization.Resources.JJD;
                    }
                    else
                    {
                        mMode = 0;
                        assistShowMode = 0;
                        tbxInfo.Text = "";
                    }
                    mAssistPointInputCount = 0;
                    break;
            }
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            // Recording needs a live or demo GPS source; otherwise a message is shown and nothing
            // is stored.
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(ElviTor.Properties.Resources.GPSNotConnectString);
                return;
            }

            // When the fix fails the quality limits, the user can still record by choosing OK.
            // Cancel is the default button.
            if (!IsToleranceChecked())
            {
                DialogResult ret = MessageBox.Show(ElviTor.Properties.Resources.NotTipString,
                    ElviTor.Properties.Resources.Error, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (ret == DialogResult.Cancel)
                    return;
            }

            double deltaB = 0, deltaL = 0, deltaH = 0;
            // The position, quality values and GPS time are captured once here, before any dialog
            // opens. The stored point therefore reflects the moment of the key press even though
            // GPS updates keep arriving while the dialog is shown.
            deltaB = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            deltaL = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            deltaH = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;            
            deltaH = deltaH - Document.EnvironmentSet.AntCurrent.AntH;
            GpsPositionType gpsType = Document.GpsMsg.Position.Data.PositionType;
            double xRms = Document.GpsMsg.Position.Data.XRms;
            double yRms = Document.GpsMsg.Position.Data.YRms;
            double hRms = Document.GpsMsg.Position.Data.HRms;
            DateTime gpsTime = Document.GpsMsg.Time.Data;
            Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;

            // Same correction chain as gps_GetNewData, so the recorded plane coordinates match
            // where the vehicle marker was drawn.
            double px = 0, py = 0, pz = 0;
            Document.BLH2XYh(deltaB, deltaL, deltaH, ref px, ref py, ref pz);
            px = px - Document.ProjectData.truckpt.Dx;
            py = py - Document.ProjectData.truckpt.Dy;
            pz = pz - Document.ProjectData.truckpt.Dh ;            
            //保存点数据
            PowerPoint pt = new PowerPoint();
            pt.Blh84.B = deltaB;
            pt.Blh84.L = deltaL;
            pt.Blh84.H = deltaH;
            pt.Xyh.x = px;
            pt.Xyh.y = py;
            pt.Xyh.h = pz;
            pt.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;

            pt.Solution = (int)gpsType;
            pt.Hrms = hRms;
            pt.Xrms = xRms;
            pt.Yrms = yRms;
            // StoreTime holds the GPS time as HH:mm:ss in slot 0 and the date as yyyy-MM-dd in
            // slot 1.
            pt.StoreTime[0] = gpsTime.ToString("HH:mm:ss");
            pt.StoreTime[1] = gpsTime.ToString("yyyy-MM-dd");


            // PowerPoint.Version selects the entry dialog: version 1 uses frmStorePowerPointDH and
            // version 2 uses frmStorePowerPointBH. For any other version nothing is stored. Every
            // stored point is added to the in-memory list and also appended to the project file.
            if (PowerPoint.Version == 1)
            {
                if (frmStorePowerPointDH.Instance.ShowDialog(this, pt, 0) ==
                    DialogResult.OK)
                {
                    // A swept store saves two points. The first is a copy of the edited point
                    // typed as PT_Assist with a fresh four-element Properties array. The second is
                    // moved by GetSweptPoint using the reference line's end points and the
                    // dialog's PerDist, raised by PerH and named with the HF suffix. It is flagged
                    // as not from GPS and as a swept point.
                    if (frmStorePowerPointDH.Instance.IsSweptStore)
                    {
                        PowerPoint pt2;
                        pt2 = (PowerPoint)frmStorePowerPointDH.Instance.PresentPowerPoint.Clone();
                        pt2.PointType = PointType.PT_Assist;
                        pt2.Properties = new int[4];
                        Document.ProjectData.ListPowerPoint.Add(pt2);
                        Document.ProjectData.ListPowerPoint.AppendFile(pt2);

                        PowerPoint swept = (PowerPoint)frmStorePowerPointDH.Instance.PresentPowerPoint.Clone();
                        Geometry.GetSweptPoint(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.QDy,
                            Document.MySet.ReferencePowerLine.ZDx, Document.MySet.ReferencePowerLine.ZDy,
                            frmStorePowerPointDH.Instance.PresentPowerPoint.Xyh.x,
                            frmStorePowerPointDH.Instance.PresentPowerPoint.Xyh.y,
                            frmStorePowerPointDH.Instance.PerDist, ref swept.Xyh.x, ref swept.Xyh.y);
                        swept.Xyh.h = swept.Xyh.h + frmStorePowerPointDH.Instance.PerH;
                        swept.PointName = pt2.PointName + ElviTorLocalization.Resources.HF;
                        swept.IsFromGPS = false;
                        swept.IsSwepPt = true;
                        Document.ProjectData.ListPowerPoint.Add(swept);
                        Document.ProjectData.ListPowerPoint.AppendFile(swept);
                    }
                    else
                    {
                        // Without the swept option, the point as edited in the dialog is stored
                        // unchanged.
                        Document.ProjectData.ListPowerPoint.Add(frmStorePowerPointDH.Instance.PresentPowerPoint);
                        Document.ProjectData.ListPowerPoint.AppendFile(frmStorePowerPointDH.Instance.PresentPowerPoint);
                    }
                    this.mapCE1.BeginDraw();
                }
            }
            else if (PowerPoint.Version == 2)
            {
                if (frmStorePowerPointBH.Instance.ShowDialog(this, pt, false) ==
                    DialogResult.OK)
                {
                    if (frmStorePowerPointBH.Instance.IsSweptStore)
                    {
                        PowerPoint pt2;
                        pt2 = (PowerPoint)frmStorePowerPointBH.Instance.PresentPowerPoint.Clone();
                        pt2.PointType = PointType.PT_Assist;
                        pt2.Properties = new int[4];
                        Document.ProjectData.ListPowerPoint.Add(pt2);
                        Document.ProjectData.ListPowerPoint.AppendFile(pt2);

                        PowerPoint swept = (PowerPoint)frmStorePowerPointBH.Instance.PresentPowerPoint.Clone();
                        Geometry.GetSweptPoint(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.QDy,
                            Document.MySet.ReferencePowerLine.ZDx, Document.MySet.ReferencePowerLine.ZDy,
                            frmStorePowerPointBH.Instance.PresentPowerPoint.Xyh.x,
                            frmStorePowerPointBH.Instance.PresentPowerPoint.Xyh.y,
                            frmStorePowerPointBH.Instance.PerDist, ref swept.Xyh.x, ref swept.Xyh.y);
                        swept.Xyh.h = swept.Xyh.h + frmStorePowerPointBH.Instance.PerH;
                        swept.PointName = pt2.PointName + ElviTorLocalization.Resources.HF;
                        swept.IsFromGPS = false;
                        swept.IsSwepPt = true;
                        Document.ProjectData.ListPowerPoint.Add(swept);
                        Document.ProjectData.ListPowerPoint.AppendFile(swept);
                    }
                    else
                    {
                        Document.ProjectData.ListPowerPoint.Add(frmStorePowerPointBH.Instance.PresentPowerPoint);
                        Document.ProjectData.ListPowerPoint.AppendFile(frmStorePowerPointBH.Instance.PresentPowerPoint);                   
                        
                    }
                    this.mapCE1.BeginDraw();
                }
            }

        }

        private void btnAddPointOnLine_Click(object sender, EventArgs e)
        {
            if (frmAddPointOnLine.Instance.ShowDialog(this) ==
                DialogResult.OK)
            {
                // The point comes from coordinates entered in the dialog, not from GPS. BLH is
                // derived backward from the plane coordinates with xyh2BLH, and the point is
                // marked as a swept point.
                PowerPoint pt = new PowerPoint();
                pt.Xyh.x = frmAddPointOnLine.Instance.X;
                pt.Xyh.y = frmAddPointOnLine.Instance.Y;
                pt.Xyh.h = frmAddPointOnLine.Instance.H;
                double b = 0, l = 0, h = 0;
                Document.xyh2BLH(frmAddPointOnLine.Instance.X, frmAddPointOnLine.Instance.Y, frmAddPointOnLine.Instance.H, ref b, ref l, ref h);
                pt.Blh84.B = b;
                pt.Blh84.L = l;
                pt.Blh84.H = h;
                pt.PointName = ElviTorLocalization.Resources.Add;
                pt.IsSwepPt = true;
                // The pole height is saved before the store dialog opens and put back afterwards
                // in the version 1 branch, with the dialog's antenna-height field disabled for the
                // duration.
                double oldVerticalHeight = Document.EnvironmentSet.AntCurrent.PoleVerticalHeight;

                if (PowerPoint.Version == 1)
                {
                    frmStorePowerPointDH.Instance.AntHEnabled = false;
                    if (frmStorePowerPointDH.Instance.ShowDialog(this, pt, 0) ==
                        DialogResult.OK)
                    {
                        Document.ProjectData.ListPowerPoint.Add(frmStorePowerPointDH.Instance.PresentPowerPoint);
                        Document.ProjectData.ListPowerPoint.AppendFile(frmStorePowerPointDH.Instance.PresentPowerPoint);
                        this.mapCE1.BeginDraw();
                    }
                    frmStorePowerPointDH.Instance.AntHEnabled = true;
                    Document.EnvironmentSet.AntCurrent.PoleVerticalHeight = oldVerticalHeight;
                }
                else if (PowerPoint.Version == 2)
                {
                    if (frmStorePowerPointBH.Instance.ShowDialog(this, pt,false) ==
                        DialogResult.OK)
                    {
                        Document.ProjectData.ListPowerPoint.Add(frmStorePowerPointBH.Instance.PresentPowerPoint);
                        Document.ProjectData.ListPowerPoint.AppendFile(frmStorePowerPointBH.Instance.PresentPowerPoint);
                        this.mapCE1.BeginDraw();
                    }
                }   
            }
        }

        private void btnAddPointBySide_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == frmAddPointBySide.Instance.ShowDialog(this))
            {
                // Same steps as btnAddPointOnLine_Click but with coordinates from the side-offset
                // dialog and no preset name. Here the antenna-height field is disabled for both
                // dialog versions and the pole height is restored after either one.
                PowerPoint pt = new PowerPoint();
                pt.Xyh.x = frmAddPointBySide.Instance.X;
                pt.Xyh.y = frmAddPointBySide.Instance.Y;
                pt.Xyh.h = frmAddPointBySide.Instance.H;
                double b = 0, l = 0, h = 0;
                Document.xyh2BLH(frmAddPointBySide.Instance.X, frmAddPointBySide.Instance.Y, frmAddPointBySide.Instance.H, ref b, ref l, ref h);
                pt.Blh84.B = b;
                pt.Blh84.L = l;
                pt.Blh84.H = h;
                pt.IsSwepPt = true;
                double oldVerticalHeight = Document.EnvironmentSet.AntCurrent.PoleVerticalHeight;

                if (PowerPoint.Version == 1)
                {
                    frmStorePowerPointDH.Instance.AntHEnabled = false;
                    if (frmStorePowerPointDH.Instance.ShowDialog(this, pt, 0) ==
                        DialogResult.OK)
                    {

                        Document.ProjectData.ListPowerPoint.Add(frmStorePowerPointDH.Instance.PresentPowerPoint);
                        Document.ProjectData.ListPowerPoint.AppendFile(frmStorePowerPointDH.Instance.PresentPowerPoint);
                        this.mapCE1.BeginDraw();
                    }

                    frmStorePowerPointDH.Instance.AntHEnabled = true;
                }
                else if (PowerPoint.Version == 2)
                {
                    frmStorePowerPointBH.Instance.AntHEnabled = false;
                    if (frmStorePowerPointBH.Instance.ShowDialog(this, pt,false) ==
                        DialogResult.OK)
                    {

                        Document.ProjectData.ListPowerPoint.Add(frmStorePowerPointBH.Instance.PresentPowerPoint);
                        Document.ProjectData.ListPowerPoint.AppendFile(frmStorePowerPointBH.Instance.PresentPowerPoint);
                        this.mapCE1.BeginDraw();
                    }

                    frmStorePowerPointBH.Instance.AntHEnabled = true;
                }
                // Restored after whichever store dialog ran, whether it returned OK or not.
                Document.EnvironmentSet.AntCurrent.PoleVerticalHeight = oldVerticalHeight;
            }
        }
        #endregion

        #region 重载基类方法
        /// <summary>
        /// Binds keys to the same handlers as the buttons, with a description text for each. Record
        /// answers to F2, Enter and Space. Zoom uses combined Keys flags, E fits the whole project
        /// into view, and the arrow keys pan the map through mapCE1's View methods.
        /// </summary>
        protected override void RegistAccelerator()
        {
            //记录
            AddKey(this.quadatiaButton53, Keys.F2, new System.EventHandler(this.btnRecord_Click), ElviTor.Properties.Resources.Record);
            AddKey(this.quadatiaButton53, Keys.Enter, new System.EventHandler(this.btnRecord_Click), ElviTor.Properties.Resources.Record);
            AddKey(this.quadatiaButton53, Keys.Space, new System.EventHandler(this.btnRecord_Click), ElviTor.Properties.Resources.Record);


            //地图缩放
            AddKey(this.quadatiaButton9, Keys.Control | Keys.Space | Keys.MButton | Keys.RButton, new System.EventHandler(this.btnZoomIn_Click), ElviTor.Properties.Resources.EnlargeMap);
            AddKey(this.quadatiaButton10, Keys.Control | Keys.Space | Keys.Back, new System.EventHandler(this.btnZoomOut_Click), ElviTor.Properties.Resources.NarrowMap);

            AddKey(this.quadatiaButton14, Keys.E, new System.EventHandler(this.btnViewAll_Click), ("Alt+E = " + ElviTorLocalization.Resources.ViewMap));

            AddKey(this.mapCE1, Keys.Left, new System.EventHandler(this.mapCE1.ViewLeft), ElviTor.Properties.Resources.MoveMapLeft);
            AddKey(this.mapCE1, Keys.Right, new System.EventHandler(this.mapCE1.ViewRight), ElviTor.Properties.Resources.MoveMapRight);
            AddKey(this.mapCE1, Keys.Up, new System.EventHandler(this.mapCE1.ViewUp), ElviTor.Properties.Resources.MoveMapUp);
            AddKey(this.mapCE1, Keys.Down, new System.EventHandler(this.mapCE1.ViewDown), ElviTor.Properties.Resources.MoveMapDown);
        }

        // 注册全局取GPS数据的函数
        public void RegGps()
        {
            // Each call adds another handler, so only Initialize should call it, once for each
            // matching removal in Release.
            Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(gps_GetNewData);
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer, before the base class releases the rest of the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        
    }
}
