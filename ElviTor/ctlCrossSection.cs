/*
 * Runs a map-based GPS screen for surveying road cross sections. Each position fix from
 * Document.GpsMsg reaches OnGpsNewData, is marshalled to the UI thread and passed to ShowPosition.
 * ShowPosition converts it to local plane coordinates, updates the labels and the within-tolerance
 * flag, and asks the map to redraw. Draw then paints the point libraries, a heading arrow, the
 * projection onto the road alignment and the defined section line from those same fields.
 * Initialize and Release attach and detach the paint and GPS handlers and exchange view state with
 * the shared Document settings. IsWorking pauses drawing and GPS updates while modal dialogs are
 * open.
 */
namespace ElviTor
{
    using CoordinateGeometry;
    using ElviTor.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using QUADATIA;
    using QUADATIA.CommunicationLibrary;
    using QUADATIA.Data;
    using QUADATIA.UI.Controls;

    public class ctlCrossSection : UserControlEx, IRoadStakeView
    {
        /// <summary>
        /// Latest fix in geodetic form, after the project's Regulate shifts are subtracted;
        /// currentH also has the antenna height removed in ShowPosition.
        /// </summary>
        private double currentB;
        private double currentL;
        private double currentH;
        /// <summary>
        /// Plane coordinates of the latest fix after the truckpt offsets are subtracted. Draw reads
        /// these to place the arrow, the projection and the dashed link line.
        /// </summary>
        private double currentX;
        private double currentY;
        private double currentElevation;
        /// <summary>
        /// Client pixel position of the current point, written in Draw by ToClientPoint. It is
        /// reused later in the same pass for the green tolerance circle, even when the point lies
        /// outside the view.
        /// </summary>
        private int screenX;
        private int screenY;
        /// <summary>
        /// Heading taken from the direction filter at the start of every Draw pass; it sets the
        /// arrow angle and, in walking-direction mode without an alignment, the map rotation.
        /// </summary>
        private double azimuth;
        private System.Drawing.Pen pen;
        private System.Drawing.Brush blackBrush;
        private System.Drawing.Brush greenBrush;
        private System.Drawing.Font font;
        /// <summary>
        /// Axis-aligned box in survey coordinates that encloses the visible client area, recomputed
        /// at every Draw pass and used to cull library points, the arrow and the projection marker.
        /// </summary>
        private double viewMinX;
        private double viewMinY;
        private double viewMaxX;
        private double viewMaxY;
        /// <summary>
        /// Signed distance from the road projection, written by Draw and read by ShowPosition.
        /// ShowPosition reads it before requesting the next redraw, so its labels show the value
        /// left by the most recent Draw pass.
        /// </summary>
        private double offsetDistance;
        private IContainer components;
        private Label lblHrms;
        private Label lblXrms;
        private Label lblCoordH;
        private Label lblCoordX;
        private Label lblYrms;
        private Label lblCoordY;
        private MapCE map;
        private TextBox txtPointName;
        private Label lblStation;
        private Label lblSectionOffset;
        private QUADATIAButton btnSurvey;
        private QUADATIAButton btnAverage;
        private QUADATIAButton btnConfig;
        private QUADATIAButton btnCenter;
        private QUADATIAButton btnZoomOut;
        private QUADATIAButton btnZoomIn;
        private QUADATIAButton btnStation;
        private QUADATIAButton btnRoadData;
        private PanelEx pnlPosition;
        private PanelEx pnlSection;
        private ImageButton btnFullView;
        private ImageButton btnPositionPanel;
        private ImageButton btnSectionPanel;
        private Label lblVrms;
        private Label lblElevation;
        private Label lblSectionDistance;
        private Label lblSectionMileage;
        private Label lblDistance;
        private Label lblMileage;
        /// <summary>
        /// While false, Draw and OnGpsNewData return at once. Methods that open modal dialogs or
        /// rewire handlers clear it first and set it back afterwards.
        /// </summary>
        public bool IsWorking = true;

        public ctlCrossSection()
        {
            this.InitializeComponent();
            // Shows the saved section station as soon as the control is built, before Initialize
            // runs; SetSectionStation rewrites this label whenever the station changes.
            this.lblStation.Text = Resources.iAgdTt6CkU() + Document.MySet.RoadCrossSectionSurveyStation.ToString(d.xUktaDd27RGLjXoDOh.alk(58180));
        }

        /// <summary>
        /// IsWorking is held false during setup, so a GPS event or paint arriving midway does
        /// nothing. Afterwards, the map view is restored from the values Release saved. The road
        /// alignment's handler is attached before this control's Draw, so the overlay is painted
        /// after the alignment, on top of it.
        /// </summary>
        protected override void Initialize()
        {
            this.pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            this.blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            this.greenBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Green);
            this.font = new System.Drawing.Font(d.xUktaDd27RGLjXoDOh.alk(58188), 10f, FontStyle.Regular);
            this.IsWorking = false;
            this.map.UpdateConvert(Document.SurveySet.CurrentX, Document.SurveySet.CurrentY, Document.SurveySet.CurrentScaleFactor);
            this.map.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
            if ((Document.SurveySet.RoadAlignment.Sections != null))
            {
                // The alignment is only hooked when sections are loaded; LoadRoadData attaches it
                // later once road data arrives.
                this.map.PaintMapCE += Document.SurveySet.RoadAlignment.Draw;
            }
            this.map.PaintMapCE += this.Draw;
            this.RegGps();
            if ((Document.ProjectData.ListStore.Count > 0))
            {
                // The next point name is composed from the family name and numeric ID, but only
                // when the store library holds points.
                this.txtPointName.Text = (Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString());
            }
            // The section panel starts visible with its toggle checked, and the position panel
            // hidden, matching what ShowSectionPanel does.
            this.pnlSection.Visible = this.btnSectionPanel.Checked = true;
            this.pnlPosition.Visible = this.btnPositionPanel.Checked = false;
            this.IsWorking = true;
            Document.MySet.IsDoingCrossSurvey = true;
        }

        /// <summary>
        /// Detaches what Initialize attached; removing a handler that was never added is a no-op
        /// for C# events, so the unconditional removal of the alignment handler works even without
        /// road data. The map centre, scale factor and scale index are written back so the next
        /// Initialize reopens the same view.
        /// </summary>
        protected override void Release()
        {
            Document.GpsMsg.Position.GetNewData -= this.OnGpsNewData;
            this.map.PaintMapCE -= Document.SurveySet.RoadAlignment.Draw;
            this.map.PaintMapCE -= this.Draw;
            Document.SurveySet.CurrentX = this.map.PosConvertor.CenterX;
            Document.SurveySet.CurrentY = this.map.PosConvertor.CenterY;
            Document.SurveySet.CurrentScaleFactor = this.map.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = this.map.ScaleIndex;
            // Clears the flag set at the end of Initialize, marking that the cross-section screen
            // is no longer active.
            Document.MySet.IsDoingCrossSurvey = false;
        }

        /// <summary>
        /// Several keys map to one action, so survey, average and station each have a letter or
        /// function key and a digit key. Members of the Keys enum combined with | form one key
        /// value that is matched as a whole, not as a set of separate keys.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnAverage, Keys.A, new EventHandler(this.SurveyAveragePoint), Resources.ajl());
            base.AddKey(this.btnStation, Keys.LButton | Keys.Back | Keys.Control, new EventHandler(this.SetSectionStation), Resources.S6OFjExZSl());
            base.AddKey(this.btnSurvey, Keys.Space, new EventHandler(this.SurveyPoint), Resources.rxFFZ1u1iE());
            base.AddKey(this.map, Keys.Left, new EventHandler(this.map.ViewLeft), Resources.nAWFMeh0d9());
            base.AddKey(this.map, Keys.Right, new EventHandler(this.map.ViewRight), Resources.ZNOFDtFmIT());
            base.AddKey(this.map, Keys.Up, new EventHandler(this.map.ViewUp), Resources.ajs());
            base.AddKey(this.map, Keys.Down, new EventHandler(this.map.ViewDown), Resources.a5lFGqp7MF());
            base.AddKey(this.btnZoomIn, Keys.RButton | Keys.MButton | Keys.Space | Keys.Control, new EventHandler(this.ZoomIn), Resources.ajt());
            base.AddKey(this.btnZoomOut, Keys.Back | Keys.Space | Keys.Control, new EventHandler(this.ZoomOut), Resources.KtwyWfCD9Y());
            base.AddKey(this.btnAverage, Keys.D2, new EventHandler(this.SurveyAveragePoint), Resources.ajl());
            base.AddKey(this.btnStation, Keys.D1, new EventHandler(this.SetSectionStation), Resources.S6OFjExZSl());
            base.AddKey(this.btnSurvey, Keys.D3, new EventHandler(this.SurveyPoint), Resources.rxFFZ1u1iE());
            base.AddKey(this.btnSurvey, Keys.F2, new EventHandler(this.SurveyPoint), Resources.rxFFZ1u1iE());
            base.AddKey(this.btnSurvey, Keys.Return, new EventHandler(this.SurveyPoint), Resources.rxFFZ1u1iE());
            base.AddKey(this.btnPositionPanel, Keys.D5, new EventHandler(this.ShowPositionPanel), d.xUktaDd27RGLjXoDOh.alk(58202));
            base.AddKey(this.btnSectionPanel, Keys.D6, new EventHandler(this.ShowSectionPanel), d.xUktaDd27RGLjXoDOh.alk(58212));
            // Binds the T key to the dialog listing the surveyed section points, with a literal
            // caption instead of a resource string.
            base.AddKey(this.map, Keys.T, new EventHandler(this.ShowSurveyedSection), "断面图");
        }

        /// <summary>
        /// Shows the points surveyed at the current cross-section station (frmShowTransect1).
        /// </summary>
        private void ShowSurveyedSection(object sender, EventArgs e)
        {
            // Pausing stops GPS updates and map painting while the modal dialog is up; the dialog
            // gets this control through Boss.
            this.IsWorking = false;
            frmShowTransect1 dlg = new frmShowTransect1();
            dlg.Boss = this;
            dlg.ShowDialog();
            this.IsWorking = true;
        }

        /// <summary>
        /// Paint handler attached to the map. Order matters: the map rotation is set first, then
        /// the view box is derived from the four screen corners, then content is culled against
        /// that box. GPS-dependent overlays come last and are skipped when no receiver is connected
        /// and demo mode is off.
        /// </summary>
        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            if (!this.IsWorking)
            {
                return;
            }
            // Picks one of two heading estimates from the shared direction filter according to the
            // robust-azimuth setting.
            if (Document.SurveySet.IsRobustAzimuth)
            {
                this.azimuth = Document.EnvironmentSet.DirectionFilter.GetRobustAzimuth();
            }
            else
            {
                this.azimuth = Document.EnvironmentSet.DirectionFilter.GetSensitiveAzimuth();
            }
            double station = 0.0;
            double projX = 0.0;
            double projY = 0.0;
            double projClientX = 0.0;
            double projClientY = 0.0;
            double roadAzimuth = 0.0;
            // Projects the current point onto the alignment. It stores the station in
            // SurveySet.RoadProjectionStation, which ShowPosition formats for the mileage labels.
            // Without sections, station, projX, projY and roadAzimuth all stay 0.
            if ((Document.SurveySet.RoadAlignment.Sections != null))
            {
                Document.SurveySet.RoadAlignment.Projection(this.currentX, this.currentY, Document.SurveySet.RoadProjectionGoal, ref station, ref projX, ref projY);
                Document.SurveySet.RoadProjectionStation = station;
                roadAzimuth = Document.SurveySet.RoadAlignment.GetAziAtL(station);
            }
            // Rotation priority is a fixed azimuth first, then walking direction (the road azimuth
            // when an alignment exists, otherwise the heading), and otherwise no rotation.
            if (Document.SurveySet.IsFixAzi)
            {
                this.map.PosConvertor.Rotate = -Document.SurveySet.FixAzi;
            }
            else if (Document.SurveySet.IsWalkingDirection)
            {
                if ((Document.SurveySet.RoadAlignment.Sections != null))
                {
                    this.map.PosConvertor.Rotate = -roadAzimuth;
                }
                else
                {
                    this.map.PosConvertor.Rotate = -this.azimuth;
                }
            }
            else
            {
                this.map.PosConvertor.Rotate = 0.0;
            }
            double cornerX1 = 0.0;
            double cornerY1 = 0.0;
            double cornerX2 = 0.0;
            double cornerY2 = 0.0;
            double cornerX3 = 0.0;
            double cornerY3 = 0.0;
            double cornerX4 = 0.0;
            double cornerY4 = 0.0;
            // Converts the four client corners to survey coordinates. Under rotation the visible
            // area is a tilted rectangle in survey space, so the min/max over all four corners
            // gives a box that contains it. At a 45 degree turn this box is noticeably larger than
            // the view.
            convertor.ToSurveyPoint(0, 0, ref cornerX1, ref cornerY1);
            convertor.ToSurveyPoint((int) this.map.PosConvertor.ParentWidth, 0, ref cornerX2, ref cornerY2);
            convertor.ToSurveyPoint(0, (int) this.map.PosConvertor.ParentHeight, ref cornerX3, ref cornerY3);
            convertor.ToSurveyPoint((int) this.map.PosConvertor.ParentWidth, (int) this.map.PosConvertor.ParentHeight, ref cornerX4, ref cornerY4);
            this.viewMinX = Math.Min(Math.Min(cornerX1, cornerX2), Math.Min(cornerX3, cornerX4));
            this.viewMaxX = Math.Max(Math.Max(cornerX1, cornerX2), Math.Max(cornerX3, cornerX4));
            this.viewMinY = Math.Min(Math.Min(cornerY1, cornerY2), Math.Min(cornerY3, cornerY4));
            this.viewMaxY = Math.Max(Math.Max(cornerY1, cornerY2), Math.Max(cornerY3, cornerY4));
            // Store points and cross-section points share one switch; Visable is set from the
            // flag, which is true inside this block, together with the description and name
            // options.
            if (Document.SurveySet.IsPrintStorePtLib)
            {
                Document.ProjectData.ListStore.Visable = Document.SurveySet.IsPrintStorePtLib;
                Document.ProjectData.ListStore.DrawDescription = Document.SurveySet.IsPringDescription;
                Document.ProjectData.ListStore.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListStore.Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY);
                Document.ProjectData.ListCrossSection.Visable = Document.SurveySet.IsPrintStorePtLib;
                Document.ProjectData.ListCrossSection.DrawDescription = Document.SurveySet.IsPringDescription;
                Document.ProjectData.ListCrossSection.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListCrossSection.Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY);
            }
            if (Document.SurveySet.IsPrintControlPtLib)
            {
                Document.ProjectData.ListControl.Visable = Document.SurveySet.IsPrintControlPtLib;
                Document.ProjectData.ListControl.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListControl.Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY);
            }
            if (Document.SurveySet.IsPrintStakePtLib)
            {
                Document.ProjectData.ListStake.Visable = Document.SurveySet.IsPrintStakePtLib;
                Document.ProjectData.ListStake.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListStake.Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY);
            }
            // Everything below depends on a live or demo fix; without one, only the libraries are
            // drawn.
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                return;
            }
            // screenX and screenY are updated before the visibility test, so the green circle
            // further down uses this pass's position even when the arrow is culled.
            convertor.ToClientPoint(this.currentX, this.currentY, ref this.screenX, ref this.screenY);
            if (this.IsInView(this.currentX, this.currentY, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY))
            {
                // Small 5-pixel cross centred on the current point.
                g.DrawLine(this.pen, (float) (this.screenX - 2), (float) this.screenY, (float) (this.screenX + 2), (float) this.screenY);
                g.DrawLine(this.pen, (float) this.screenX, (float) (this.screenY - 2), (float) this.screenX, (float) (this.screenY + 2));
                // Arrow outline in pixel offsets pointing along +x: tip at 17, barbs at (-6, -6)
                // and (-6, 6), and a notch at (-4, 0) that gives the tail its indent.
                double tipX = 17.0;
                double tipY = 0.0;
                double leftX = -6.0;
                double leftY = -6.0;
                double rightX = -6.0;
                double rightY = 6.0;
                double tailX = -4.0;
                double tailY = 0.0;
                double angle = 0.0;
                // Screen y grows downward, so a rotation of -pi/2 turns +x to straight up. An
                // azimuth of 0 gives angle -pi/2 (arrow up) and an azimuth of pi/2 gives 0 (arrow
                // right), so the arrow turns clockwise with azimuth. With a fixed azimuth the map
                // is rotated too, so FixAzi is subtracted; in walking-direction mode the arrow
                // always points up.
                if (Document.SurveySet.IsFixAzi)
                {
                    angle = ((this.azimuth - 1.5707963267948966) - Document.SurveySet.FixAzi);
                }
                else if (Document.SurveySet.IsWalkingDirection)
                {
                    angle = -1.5707963267948966;
                }
                else
                {
                    angle = (this.azimuth - 1.5707963267948966);
                }
                double temp;
                // Standard 2D rotation of each vertex. temp keeps the original x, because x is
                // overwritten before y is computed from it.
                double cos = Math.Cos(angle);
                double sin = Math.Sin(angle);
                temp = tipX;
                tipX = ((temp * cos) - (tipY * sin));
                tipY = ((temp * sin) + (tipY * cos));
                temp = leftX;
                leftX = ((temp * cos) - (leftY * sin));
                leftY = ((temp * sin) + (leftY * cos));
                temp = rightX;
                rightX = ((temp * cos) - (rightY * sin));
                rightY = ((temp * sin) + (rightY * cos));
                temp = tailX;
                tailX = ((temp * cos) - (tailY * sin));
                tailY = ((temp * sin) + (tailY * cos));
                // The rotated offsets are pixel-relative, so the current point's screen position
                // is added to place the arrow.
                tipX += this.screenX;
                tipY += this.screenY;
                leftX += this.screenX;
                leftY += this.screenY;
                rightX += this.screenX;
                rightY += this.screenY;
                tailX += this.screenX;
                tailY += this.screenY;
                // Four segments join both barbs to the tip and to the notch, giving a closed
                // arrowhead with an indented tail.
                g.DrawLine(this.pen, (int) leftX, (int) leftY, (int) tipX, (int) tipY);
                g.DrawLine(this.pen, (int) rightX, (int) rightY, (int) tipX, (int) tipY);
                g.DrawLine(this.pen, (int) leftX, (int) leftY, (int) tailX, (int) tailY);
                g.DrawLine(this.pen, (int) rightX, (int) rightY, (int) tailX, (int) tailY);
            }
            // Signed perpendicular distance of the current point from the alignment at the
            // projected station, stored for ShowPosition's left/right label.
            if (Document.SurveySet.IsRoadProjection && (Document.SurveySet.RoadAlignment.Sections != null))
            {
                this.offsetDistance = Geometry.GetPerDistanceByXYAzi(projX, projY, roadAzimuth, this.currentX, this.currentY);
                if (this.IsInView(projX, projY, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY))
                {
                    convertor.ToClientPoint(projX, projY, ref projClientX, ref projClientY);
                    // The projection point is marked with a 6-pixel circle and a cross through it.
                    g.DrawEllipse(this.pen, ((int) projClientX) - 3, ((int) projClientY) - 3, 6, 6);
                    g.DrawLine(this.pen, (int) projClientX, ((int) projClientY) - 3, (int) projClientX, ((int) projClientY) + 3);
                    g.DrawLine(this.pen, ((int) projClientX) - 3, (int) projClientY, ((int) projClientX) + 3, (int) projClientY);
                }
                double x1 = 0.0;
                double y1 = 0.0;
                double x2 = 0.0;
                double y2 = 0.0;
                int clientX1 = 0;
                int clientY1 = 0;
                int clientX2 = 0;
                int clientY2 = 0;
                // A dashed link from the current point to its projection is drawn between the two
                // points GetP1P2 outputs, and only when it returns nonzero. The dash style is
                // reset to solid afterwards because the pen field is shared by all later drawing.
                if (PowerLine.GetP1P2(this.currentX, this.currentY, projX, projY, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, ref x1, ref y1, ref x2, ref y2) != 0)
                {
                    convertor.ToClientPoint(x1, y1, ref clientX1, ref clientY1);
                    convertor.ToClientPoint(x2, y2, ref clientX2, ref clientY2);
                    this.pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    g.DrawLine(this.pen, clientX1, clientY1, clientX2, clientY2);
                    this.pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                }
            }
            // IsCrossSurveyAllowed is set by ShowPosition when the point is within tolerance of
            // the section line. A new green pen replaces the field here, and it stays in use until
            // the section-line block below sets its colour back to black.
            if (Document.MySet.IsCrossSurveyAllowed)
            {
                this.pen = new System.Drawing.Pen(System.Drawing.Color.Green);
                this.pen.Width = 1f;
                // Circle of radius 10 pixels around the current point's screen position.
                g.DrawEllipse(this.pen, this.screenX - 10, this.screenY - 10, 20, 20);
            }
            // Draws the section line between the endpoints that SetSectionStation stored in the
            // shared settings, dashed and then reset to solid.
            if (Document.MySet.IsCrossSectionDefined)
            {
                double sectionX1 = 0.0;
                double sectionY1 = 0.0;
                double sectionX2 = 0.0;
                double sectionY2 = 0.0;
                convertor.ToClientPoint(Document.MySet.RoadCrossSectionX1, Document.MySet.RoadCrossSectionY1, ref sectionX1, ref sectionY1);
                convertor.ToClientPoint(Document.MySet.RoadCrossSectionX2, Document.MySet.RoadCrossSectionY2, ref sectionX2, ref sectionY2);
                this.pen.Color = System.Drawing.Color.Black;
                this.pen.Width = 1f;
                this.pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawLine(this.pen, (int) sectionX1, (int) sectionY1, (int) sectionX2, (int) sectionY2);
                this.pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
        }

        /// <summary>
        /// Needs a loaded alignment. After the station dialog returns OK, the section geometry is
        /// derived from the settings it leaves in Document.MySet. When the dialog is cancelled
        /// nothing is changed or redrawn.
        /// </summary>
        private void SetSectionStation(object sender, EventArgs e)
        {
            if ((Document.SurveySet.RoadAlignment.Sections != null))
            {
                if ((frmCrossSectionSurveyStation.Instance.ShowDialog(this) == DialogResult.OK))
                {
                    Document.SurveySet.RoadAlignment.GetSidePosAtL(Document.MySet.RoadCrossSectionSurveyStation, 0.0, -1.0, ref Document.MySet.RoadCrossSectionX, ref Document.MySet.RoadCrossSectionY);
                    // Section azimuth equals the road azimuth at the station plus the skew angle,
                    // converted from degrees to radians. For example, 30 degrees adds 30 / 180 *
                    // pi, about 0.5236.
                    Document.MySet.RoadCrossSectionAzimuth = Document.SurveySet.RoadAlignment.GetAziAtL(Document.MySet.RoadCrossSectionSurveyStation) + ((Document.MySet.RoadCrossSectionAngle / 180.0) * 3.1415926535897931);
                    // The tangent azimuth lies a quarter turn before the section azimuth.
                    // SurveyPoint and SurveyAveragePoint measure each point's distance from centre
                    // against a line through the section point at this azimuth.
                    Document.MySet.RoadCrossSectionTangentLineAzimuth = Document.MySet.RoadCrossSectionAzimuth - 1.5707963267948966;
                    double x = 0.0;
                    double y = 0.0;
                    Document.SurveySet.RoadAlignment.GetPosAtL(Document.MySet.RoadCrossSectionSurveyStation, ref x, ref y);
                    double tangetLineAzi = Document.MySet.RoadCrossSectionTangentLineAzimuth;
                    // With section azimuth A and tangent t = A - pi/2, sin t = -cos A and cos t =
                    // sin A. Endpoint 1 therefore lies WidthLeft back along (cos A, sin A) from
                    // the alignment point, and endpoint 2 lies WidthRight ahead. For example, A =
                    // 0 with centre (100, 200), left 10 and right 15 gives (90, 200) and (115,
                    // 200).
                    Document.MySet.RoadCrossSectionX1 = x + (Document.MySet.RoadCrossSectionWidthLeft * Math.Sin(tangetLineAzi));
                    Document.MySet.RoadCrossSectionY1 = y - (Document.MySet.RoadCrossSectionWidthLeft * Math.Cos(tangetLineAzi));
                    Document.MySet.RoadCrossSectionX2 = x - (Document.MySet.RoadCrossSectionWidthRight * Math.Sin(tangetLineAzi));
                    Document.MySet.RoadCrossSectionY2 = y + (Document.MySet.RoadCrossSectionWidthRight * Math.Cos(tangetLineAzi));
                    // Refreshes the station label using the same prefix resource as the
                    // constructor.
                    this.lblStation.Text = Resources.iAgdTt6CkU() + Document.MySet.RoadCrossSectionSurveyStation.ToString(d.xUktaDd27RGLjXoDOh.alk(58222));
                    this.map.BeginDraw();
                    return;
                }
            }
            else
            {
                // Without road sections no station can be placed, so only a message is shown.
                MessageBox.Show(Resources.TsqiGger5d());
            }
        }

        private void ZoomIn(object sender, EventArgs e)
        {
            this.map.ZoomIn();
        }

        private void ZoomOut(object sender, EventArgs e)
        {
            this.map.ZoomOut();
        }

        /// <summary>
        /// Pauses drawing while the configuration dialog is open, then copies the IsDrawJDs setting
        /// into whichever alignments are loaded and redraws.
        /// </summary>
        private void ShowConfig(object sender, EventArgs e)
        {
            this.IsWorking = false;
            frmConfig.Instance.ShowDialog(this);
            if ((Document.SurveySet.RoadAlignment.Sections != null))
            {
                Document.SurveySet.RoadAlignment.IsDrawJDs = Document.SurveySet.IsDrawJDs;
            }
            if ((Document.SurveySet.StakingSection.Sections != null))
            {
                Document.SurveySet.StakingSection.IsDrawJDs = Document.SurveySet.IsDrawJDs;
            }
            this.IsWorking = true;
            this.map.BeginDraw();
        }

        /// <summary>
        /// Recentres the map on the current fix using the same chain as elsewhere: subtract the
        /// Regulate shifts from the WGS84 position, convert to plane coordinates, then subtract the
        /// truckpt offsets. Only x and y are used.
        /// </summary>
        private void CenterOnPosition(object sender, EventArgs e)
        {
            if ((!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo))
            {
                MessageBox.Show(Resources.ahi());
                return;
            }
            double b = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            double l = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            double h = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
            double x = 0.0;
            double y = 0.0;
            double z = 0.0;
            Document.BLH2XYh(b, l, h, ref x, ref y, ref z);
            x -= Document.ProjectData.truckpt.Dx;
            y -= Document.ProjectData.truckpt.Dy;
            z -= Document.ProjectData.truckpt.Dh;
            this.map.PosConvertor.CenterX = x;
            this.map.PosConvertor.CenterY = y;
            this.map.BeginDraw();
        }

        /// <summary>
        /// Records one cross-section point from the current fix. Early exits for no receiver, a
        /// repeated fix or a declined tolerance warning all happen before the button is disabled,
        /// so they need no restore.
        /// </summary>
        private void SurveyPoint(object sender, EventArgs e)
        {
            if ((!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo))
            {
                MessageBox.Show(Resources.ahi());
                return;
            }
            // PassMiliSecond equal to the value saved at the last record means no new fix has
            // arrived since, so the same epoch is not recorded twice.
            if ((Document.GpsMsg.Position.PassMiliSecond == Document.SurveySet.RecordMsgPassedMillSeconds))
            {
                MessageBox.Show(d.xUktaDd27RGLjXoDOh.alk(58230));
                return;
            }
            if (!this.IsToleranceChecked())
            {
                // Out-of-tolerance fixes may still be recorded, but only after confirmation;
                // Button2 is the default, so pressing Enter cancels.
                DialogResult result = MessageBox.Show(Resources.tFuVKGZr47(), Resources.jcRVaVhOFk(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if ((result == DialogResult.Cancel))
                {
                    return;
                }
            }
            // Disabling the button and pausing updates keeps the captured fix steady while the
            // confirmation dialog is open; both are restored on OK and Cancel alike.
            this.btnSurvey.Enabled = false;
            this.IsWorking = false;
            double b = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            double l = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            double h = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
            // antennaH keeps the height before the antenna is subtracted, so the height can be
            // recomputed after the dialog closes.
            double antennaH = h;
            h -= Document.EnvironmentSet.AntCurrent.AntH;
            GpsPositionType positionType = Document.GpsMsg.Position.Data.PositionType;
            double xRms = Document.GpsMsg.Position.Data.XRms;
            double yRms = Document.GpsMsg.Position.Data.YRms;
            double hRms = Document.GpsMsg.Position.Data.HRms;
            DateTime time = Document.GpsMsg.Time.Data;
            // The fix is marked as used before the dialog opens, so even a cancelled attempt
            // blocks re-recording this epoch.
            Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;
            double x = 0.0;
            double y = 0.0;
            double z = 0.0;
            Document.BLH2XYh(b, l, h, ref x, ref y, ref z);
            x -= Document.ProjectData.truckpt.Dx;
            y -= Document.ProjectData.truckpt.Dy;
            z -= Document.ProjectData.truckpt.Dh;
            Dms latitude = new Dms();
            latitude.Radian = b;
            Dms longitude = new Dms();
            longitude.Radian = l;
            string message = d.xUktaDd27RGLjXoDOh.alk(58254) + x.ToString(d.xUktaDd27RGLjXoDOh.alk(58262))
                + d.xUktaDd27RGLjXoDOh.alk(58270) + y.ToString(d.xUktaDd27RGLjXoDOh.alk(58282))
                + d.xUktaDd27RGLjXoDOh.alk(58290) + z.ToString(d.xUktaDd27RGLjXoDOh.alk(58302))
                + d.xUktaDd27RGLjXoDOh.alk(58310) + xRms.ToString(d.xUktaDd27RGLjXoDOh.alk(58324))
                + d.xUktaDd27RGLjXoDOh.alk(58332) + yRms.ToString(d.xUktaDd27RGLjXoDOh.alk(58346))
                + d.xUktaDd27RGLjXoDOh.alk(58354) + hRms.ToString(d.xUktaDd27RGLjXoDOh.alk(58368))
                + d.xUktaDd27RGLjXoDOh.alk(58376) + latitude.ToString(Dms.StringType.DegreeMinuteSecond, true, true)
                + d.xUktaDd27RGLjXoDOh.alk(58400) + longitude.ToString(Dms.StringType.DegreeMinuteSecond, true, false)
                + d.xUktaDd27RGLjXoDOh.alk(58424) + h.ToString(d.xUktaDd27RGLjXoDOh.alk(58448))
                + d.xUktaDd27RGLjXoDOh.alk(58456) + Resources.EodHVaw6DK() + Document.EnvironmentSet.AntCurrent.PoleVerticalHeight.ToString(d.xUktaDd27RGLjXoDOh.alk(58464))
                + d.xUktaDd27RGLjXoDOh.alk(58472) + Resources.aja() + QUADATIA.Data.Info.TypeToExplaination((int) positionType)
                + d.xUktaDd27RGLjXoDOh.alk(58480) + Resources.q0vcYeVjUY() + time.ToString();
            if ((frmCrossSectionPointInfo.Instance.ShowDialog(this, message) == DialogResult.OK))
            {
                // Recomputes height and plane coordinates with AntH read again after the dialog
                // closes, so the stored point uses the antenna height current at that moment.
                h = antennaH - Document.EnvironmentSet.AntCurrent.AntH;
                Document.BLH2XYh(b, l, h, ref x, ref y, ref z);
                x -= Document.ProjectData.truckpt.Dx;
                y -= Document.ProjectData.truckpt.Dy;
                z -= Document.ProjectData.truckpt.Dh;
                CrossSectionPoint ptCross = new CrossSectionPoint();
                ptCross.PointName = frmCrossSectionPointInfo.Instance.PointName;
                ptCross.Station = frmCrossSectionPointInfo.Instance.Station;
                // Distance from centre is measured from the section point at the tangent azimuth.
                // A point flagged as the centre point is forced to 0 whatever its measured
                // position.
                double distance = Geometry.GetPerDistanceByXYAzi(Document.MySet.RoadCrossSectionX, Document.MySet.RoadCrossSectionY, Document.MySet.RoadCrossSectionTangentLineAzimuth, x, y);
                ptCross.DistanceOfCenter = distance;
                if (frmCrossSectionPointInfo.Instance.IsCenterPoint)
                {
                    ptCross.DistanceOfCenter = 0.0;
                }
                ptCross.Blh84.B = b;
                ptCross.Blh84.L = l;
                ptCross.Blh84.H = h;
                ptCross.Xyh.x = x;
                ptCross.Xyh.y = y;
                ptCross.Xyh.h = z;
                ptCross.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
                ptCross.Solution = (int) positionType;
                ptCross.Xrms = xRms;
                ptCross.Yrms = yRms;
                ptCross.Hrms = hRms;
                // A single-epoch point has one timestamp, so the begin and end store times are the
                // same string.
                ptCross.StoreTime[0] = (ptCross.StoreTime[1] = time.ToString(d.xUktaDd27RGLjXoDOh.alk(58488)));
                // Added to the in-memory library and appended to its file, so the point persists
                // without a full save.
                Document.ProjectData.ListCrossSection.Add(ptCross);
                Document.ProjectData.ListCrossSection.AppendFile(ptCross);
            }
            this.btnSurvey.Enabled = true;
            this.IsWorking = true;
            this.map.BeginDraw();
            // Refreshes the preview of the next point name after a record, as Initialize does.
            if ((Document.ProjectData.ListStore.Count > 0))
            {
                this.txtPointName.Text = (Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString());
            }
        }

        /// <summary>
        /// Records a point averaged over many epochs by frmAverage. Unlike SurveyPoint it does not
        /// pause IsWorking, so GPS updates and redraws keep running behind the dialogs.
        /// </summary>
        private void SurveyAveragePoint(object sender, EventArgs e)
        {
            if ((!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo))
            {
                MessageBox.Show(Resources.ahi());
                return;
            }
            if ((frmAverage.Instance.ShowDialog(this) == DialogResult.OK))
            {
                // Position types are compared by numeric order, as in IsToleranceChecked: a value
                // above SolutionTolerance counts as a worse solution and needs confirmation.
                if (frmAverage.Instance.PositionType > Document.SurveySet.SolutionTolerance)
                {
                    DialogResult result = MessageBox.Show(Resources.tFuVKGZr47(), Resources.jcRVaVhOFk(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if ((result == DialogResult.Cancel))
                    {
                        return;
                    }
                }
                Dms latitude = new Dms();
                latitude.Radian = frmAverage.Instance.AverageBLH.B;
                Dms longitude = new Dms();
                longitude.Radian = frmAverage.Instance.AverageBLH.L;
                string message = d.xUktaDd27RGLjXoDOh.alk(58530) + frmAverage.Instance.AverageXYH.x.ToString(d.xUktaDd27RGLjXoDOh.alk(58538))
                    + d.xUktaDd27RGLjXoDOh.alk(58546) + frmAverage.Instance.AverageXYH.y.ToString(d.xUktaDd27RGLjXoDOh.alk(58558))
                    + d.xUktaDd27RGLjXoDOh.alk(58566) + frmAverage.Instance.AverageXYH.h.ToString(d.xUktaDd27RGLjXoDOh.alk(58578))
                    + d.xUktaDd27RGLjXoDOh.alk(58586) + frmAverage.Instance.DeltaX.ToString(d.xUktaDd27RGLjXoDOh.alk(58600))
                    + d.xUktaDd27RGLjXoDOh.alk(58608) + frmAverage.Instance.DeltaY.ToString(d.xUktaDd27RGLjXoDOh.alk(58622))
                    + d.xUktaDd27RGLjXoDOh.alk(58630) + frmAverage.Instance.DeltaH.ToString(d.xUktaDd27RGLjXoDOh.alk(58644))
                    + d.xUktaDd27RGLjXoDOh.alk(58652) + latitude.ToString(Dms.StringType.DegreeMinuteSecond, true, true)
                    + d.xUktaDd27RGLjXoDOh.alk(58676) + longitude.ToString(Dms.StringType.DegreeMinuteSecond, true, false)
                    + d.xUktaDd27RGLjXoDOh.alk(58700) + frmAverage.Instance.AverageBLH.H.ToString(d.xUktaDd27RGLjXoDOh.alk(58724))
                    + d.xUktaDd27RGLjXoDOh.alk(58732) + Resources.aja() + Resources.ajb()
                    + d.xUktaDd27RGLjXoDOh.alk(58740) + Resources.IcEHyVLypR() + frmAverage.Instance.AverageTime.ToString()
                    + d.xUktaDd27RGLjXoDOh.alk(58748) + Resources.RyqHY3FnwN() + frmAverage.Instance.DtBegin.ToString()
                    + d.xUktaDd27RGLjXoDOh.alk(58756) + Resources.ryBdg1WjRO() + frmAverage.Instance.DtEnd.ToString()
                    + d.xUktaDd27RGLjXoDOh.alk(58764) + Resources.EodHVaw6DK() + Document.EnvironmentSet.AntCurrent.PoleVerticalHeight.ToString(d.xUktaDd27RGLjXoDOh.alk(58772));
                // Declining the point-info dialog discards the averaged result without storing
                // anything.
                if ((frmCrossSectionPointInfo.Instance.ShowDialog(this, message) != DialogResult.OK))
                {
                    return;
                }
                CrossSectionPoint ptCross = new CrossSectionPoint();
                ptCross.PointName = frmCrossSectionPointInfo.Instance.PointName;
                ptCross.Station = frmCrossSectionPointInfo.Instance.Station;
                // Distance from centre is computed like the single-fix case, but from the averaged
                // plane coordinates; a point flagged as centre is stored with 0.
                double distance = Geometry.GetPerDistanceByXYAzi(Document.MySet.RoadCrossSectionX, Document.MySet.RoadCrossSectionY, Document.MySet.RoadCrossSectionTangentLineAzimuth, frmAverage.Instance.AverageXYH.x, frmAverage.Instance.AverageXYH.y);
                ptCross.DistanceOfCenter = distance;
                if (frmCrossSectionPointInfo.Instance.IsCenterPoint)
                {
                    ptCross.DistanceOfCenter = 0.0;
                }
                ptCross.Blh84.B = frmAverage.Instance.AverageBLH.B;
                ptCross.Blh84.L = frmAverage.Instance.AverageBLH.L;
                ptCross.Blh84.H = frmAverage.Instance.AverageBLH.H;
                // Plane coordinates are derived here from the averaged BLH with the struct
                // overload of BLH2XYh.
                Document.BLH2XYh(ptCross.Blh84, ref ptCross.Xyh);
                ptCross.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
                ptCross.Solution = (int) frmAverage.Instance.PositionType;
                // The spreads the averaging dialog reports are stored in the RMS fields, and the
                // averaging window's begin and end times fill the two store-time slots.
                ptCross.Xrms = frmAverage.Instance.DeltaX;
                ptCross.Yrms = frmAverage.Instance.DeltaY;
                ptCross.Hrms = frmAverage.Instance.DeltaH;
                ptCross.StoreTime[0] = frmAverage.Instance.DtBegin.ToString(d.xUktaDd27RGLjXoDOh.alk(58780));
                ptCross.StoreTime[1] = frmAverage.Instance.DtEnd.ToString(d.xUktaDd27RGLjXoDOh.alk(58822));
                ptCross.AverageTimes = frmAverage.Instance.AverageTime;
                Document.ProjectData.ListCrossSection.Add(ptCross);
                Document.ProjectData.ListCrossSection.AppendFile(ptCross);
                this.map.BeginDraw();
                if ((Document.ProjectData.ListStore.Count > 0))
                {
                    this.txtPointName.Text = (Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString());
                }
            }
        }

        /// <summary>
        /// Called by the position source's GetNewData event. Invoke runs ShowPosition on the
        /// control's UI thread and waits for it; the closure captures this fix.
        /// </summary>
        private void OnGpsNewData(GpsPoint point)
        {
            if (!this.IsWorking)
            {
                return;
            }
            EventHandler handler = delegate(object sender, EventArgs e)
            {
                this.ShowPosition(point);
            };
            // Any exception from Invoke or from ShowPosition is discarded, so a failed update
            // leaves the previous display in place.
            try
            {
                base.Invoke(handler);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts the fix to local coordinates, keeps the view following the point, fills the
        /// labels and decides whether the point is close enough to the section line to survey.
        /// </summary>
        private void ShowPosition(GpsPoint point)
        {
            this.currentB = point.Blh84.B - Document.ProjectData.Regulate.Db;
            this.currentL = point.Blh84.L - Document.ProjectData.Regulate.Dl;
            this.currentH = point.Blh84.H - Document.ProjectData.Regulate.Dh;
            // Antenna height is removed before conversion, so currentElevation refers to the
            // ground point rather than the antenna.
            this.currentH = this.currentH - Document.EnvironmentSet.AntCurrent.AntH;
            Document.BLH2XYh(this.currentB, this.currentL, this.currentH, ref this.currentX, ref this.currentY, ref this.currentElevation);
            this.currentX -= Document.ProjectData.truckpt.Dx;
            this.currentY -= Document.ProjectData.truckpt.Dy;
            this.currentElevation -= Document.ProjectData.truckpt.Dh;
            // The view is adjusted before the labels and the redraw, so the repaint requested at
            // the end uses the new centre.
            this.AutoAdjustView(this.map.PosConvertor, this.currentX, this.currentY);
            // Without a receiver or demo mode, the labels fall back to fixed placeholder texts
            // instead of values.
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                // BLHorXYH equal to 0 selects geodetic latitude, longitude and height; any other
                // value selects plane X, Y and elevation.
                if (Document.SurveySet.BLHorXYH == 0)
                {
                    this.lblCoordX.Text = d.xUktaDd27RGLjXoDOh.alk(190244);
                    this.lblCoordY.Text = d.xUktaDd27RGLjXoDOh.alk(190252);
                    this.lblCoordH.Text = d.xUktaDd27RGLjXoDOh.alk(190260);
                }
                else
                {
                    this.lblCoordX.Text = d.xUktaDd27RGLjXoDOh.alk(190268);
                    this.lblCoordY.Text = d.xUktaDd27RGLjXoDOh.alk(190276);
                    this.lblCoordH.Text = d.xUktaDd27RGLjXoDOh.alk(190284);
                }
                this.lblXrms.Text = d.xUktaDd27RGLjXoDOh.alk(190292);
                this.lblYrms.Text = d.xUktaDd27RGLjXoDOh.alk(190300);
                this.lblHrms.Text = d.xUktaDd27RGLjXoDOh.alk(190308);
                this.lblElevation.Text = Resources.SKcth9ek7J();
                this.lblVrms.Text = d.xUktaDd27RGLjXoDOh.alk(190316);
            }
            else if (Document.SurveySet.BLHorXYH == 0)
            {
                this.lblCoordX.Text = d.xUktaDd27RGLjXoDOh.alk(190324) + Dms.ToString(this.currentB, Dms.StringType.DegreeMinuteSecond, true, true);
                this.lblCoordY.Text = d.xUktaDd27RGLjXoDOh.alk(190332) + Dms.ToString(this.currentL, Dms.StringType.DegreeMinuteSecond, true, false);
                this.lblCoordH.Text = d.xUktaDd27RGLjXoDOh.alk(190340) + this.currentH.ToString(d.xUktaDd27RGLjXoDOh.alk(190348));
            }
            else
            {
                this.lblCoordX.Text = d.xUktaDd27RGLjXoDOh.alk(190356) + this.currentX.ToString(d.xUktaDd27RGLjXoDOh.alk(190364));
                this.lblCoordY.Text = d.xUktaDd27RGLjXoDOh.alk(190372) + this.currentY.ToString(d.xUktaDd27RGLjXoDOh.alk(190380));
                this.lblCoordH.Text = d.xUktaDd27RGLjXoDOh.alk(190388) + this.currentElevation.ToString(d.xUktaDd27RGLjXoDOh.alk(190396));
            }
            this.lblXrms.Text = d.xUktaDd27RGLjXoDOh.alk(190404) + point.XRms.ToString(d.xUktaDd27RGLjXoDOh.alk(190412));
            this.lblYrms.Text = d.xUktaDd27RGLjXoDOh.alk(190420) + point.YRms.ToString(d.xUktaDd27RGLjXoDOh.alk(190428));
            this.lblHrms.Text = d.xUktaDd27RGLjXoDOh.alk(190436) + point.HRms.ToString(d.xUktaDd27RGLjXoDOh.alk(190444));
            this.lblElevation.Text = Resources.SKcth9ek7J() + this.currentElevation.ToString(d.xUktaDd27RGLjXoDOh.alk(190452));
            // The vertical RMS label shows the fix's HRms, the same value as the H RMS label.
            this.lblVrms.Text = d.xUktaDd27RGLjXoDOh.alk(190460) + point.HRms.ToString(d.xUktaDd27RGLjXoDOh.alk(190468));
            if (Document.SurveySet.IsRoadProjection && (Document.SurveySet.RoadAlignment.Sections != null))
            {
                // The section-panel and position-panel labels get the same text, so either panel
                // shows the projection station and offset.
                this.lblSectionMileage.Text = this.lblMileage.Text = Resources.ojocWZE0s7() + this.FormatStation(Document.SurveySet.RoadProjectionStation);
                // The sign of offsetDistance picks one of two side prefixes and only the magnitude
                // is printed; an offset of exactly 0 takes the second prefix.
                this.lblSectionDistance.Text = this.lblDistance.Text = ((this.offsetDistance > 0.0) ? Resources.aiy() : Resources.qXVtveV9yL()) + Math.Abs(this.offsetDistance).ToString(d.xUktaDd27RGLjXoDOh.alk(190476));
            }
            if (Document.MySet.IsCrossSectionDefined)
            {
                // Signed perpendicular distance from the line through the section point along
                // azimuth A: dY * cos A - dX * sin A. For example, A = 0, section point (100, 200)
                // and current (105, 203) give 3 * 1 - 5 * 0 = 3.
                double sectionOffset = ((this.currentY - Document.MySet.RoadCrossSectionY) * Math.Cos(Document.MySet.RoadCrossSectionAzimuth)) - ((this.currentX - Document.MySet.RoadCrossSectionX) * Math.Sin(Document.MySet.RoadCrossSectionAzimuth));
                // The tolerance bound is inclusive. Draw reads this flag to show the green circle
                // around the current point.
                if (Math.Abs(sectionOffset) <= Document.SurveySet.CrossSectionSurveyTolerance)
                {
                    Document.MySet.IsCrossSurveyAllowed = true;
                }
                else
                {
                    Document.MySet.IsCrossSurveyAllowed = false;
                }
                this.lblSectionOffset.Text = Resources.Si4dHOYqNi() + sectionOffset.ToString(d.xUktaDd27RGLjXoDOh.alk(190484));
            }
            this.map.BeginDraw();
        }

        /// <summary>
        /// Splits a station in metres into whole kilometres and the remaining metres. 12345.678
        /// gives 12 and 345.678, and -1500 gives 1 and 500 with the negative prefix strings.
        /// Because the sign is removed first, the int cast truncates a non-negative value.
        /// </summary>
        private string FormatStation(double y)
        {
            bool negative = false;
            if ((y < 0.0))
            {
                y = -y;
                negative = true;
            }
            int kilometers = (int) (y / 1000.0);
            y -= (double) (kilometers * 1000);
            if (negative)
            {
                return (d.xUktaDd27RGLjXoDOh.alk(58864) + kilometers.ToString() + d.xUktaDd27RGLjXoDOh.alk(58872) + y.ToString(d.xUktaDd27RGLjXoDOh.alk(58878)));
            }
            return (d.xUktaDd27RGLjXoDOh.alk(58886) + kilometers.ToString() + d.xUktaDd27RGLjXoDOh.alk(58892) + y.ToString(d.xUktaDd27RGLjXoDOh.alk(58898)));
        }

        /// <summary>
        /// A fix passes only if all four limits hold, each inclusive: HRms within the vertical
        /// limit, XRms and YRms within the horizontal limit, and a position type no higher than the
        /// allowed solution.
        /// </summary>
        public bool IsToleranceChecked()
        {
            return ((((Document.GpsMsg.Position.Data.HRms <= Document.SurveySet.VRMSTolerance) && (Document.GpsMsg.Position.Data.XRms <= Document.SurveySet.HRMSTolerance)) && (Document.GpsMsg.Position.Data.YRms <= Document.SurveySet.HRMSTolerance)) && (Document.GpsMsg.Position.Data.PositionType <= Document.SurveySet.SolutionTolerance));
        }

        /// <summary>
        /// Inclusive on every edge, so a point lying exactly on the box boundary counts as visible.
        /// </summary>
        public bool IsInView(double px, double py, double minx, double miny, double maxx, double maxy)
        {
            return (((px <= maxx) && (px >= minx)) && ((py >= miny) && (py <= maxy)));
        }

        /// <summary>
        /// Recentres the map on the current fix when it falls outside the unrotated view box. It
        /// also stamps RecordMsgPassedMillSeconds, so SurveyPoint afterwards treats this fix as
        /// already recorded.
        /// </summary>
        public void AutoAdjustView(ScreenPointConvertor convertor)
        {
            if ((!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo))
            {
                return;
            }
            double b = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            double l = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            double h = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
            Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;
            double x = 0.0;
            double y = 0.0;
            double z = 0.0;
            Document.BLH2XYh(b, l, h, ref x, ref y, ref z);
            x -= Document.ProjectData.truckpt.Dx;
            y -= Document.ProjectData.truckpt.Dy;
            z -= Document.ProjectData.truckpt.Dh;
            // The X half-extent is derived from ParentHeight and the Y half-extent from
            // ParentWidth. For example, height 400, width 300 and Scale 4 give 50 either side of
            // CenterX and 37.5 either side of CenterY. Rotation is ignored here.
            double minX = convertor.CenterX - ((0.5 * convertor.ParentHeight) / convertor.Scale);
            double minY = convertor.CenterY - ((0.5 * convertor.ParentWidth) / convertor.Scale);
            double maxX = convertor.CenterX + ((0.5 * convertor.ParentHeight) / convertor.Scale);
            double maxY = convertor.CenterY + ((0.5 * convertor.ParentWidth) / convertor.Scale);
            if (!this.IsInView(x, y, minX, minY, maxX, maxY))
            {
                this.map.PosConvertor.CenterX = x;
                this.map.PosConvertor.CenterY = y;
            }
        }

        /// <summary>
        /// Keep-focus mode recentres on every fix. Auto-focus mode recentres only once the point
        /// leaves the view box, computed as in the other overload. With neither mode set, the view
        /// is left unchanged.
        /// </summary>
        public void AutoAdjustView(ScreenPointConvertor convertor, double X, double Y)
        {
            if (Document.SurveySet.IsKeepFocusCurrent)
            {
                this.map.PosConvertor.CenterX = X;
                this.map.PosConvertor.CenterY = Y;
            }
            else if (Document.SurveySet.IsAutoFocusCurrent)
            {
                double minX = convertor.CenterX - ((0.5 * convertor.ParentHeight) / convertor.Scale);
                double minY = convertor.CenterY - ((0.5 * convertor.ParentWidth) / convertor.Scale);
                double maxX = convertor.CenterX + ((0.5 * convertor.ParentHeight) / convertor.Scale);
                double maxY = convertor.CenterY + ((0.5 * convertor.ParentWidth) / convertor.Scale);
                if (!this.IsInView(X, Y, minX, minY, maxX, maxY))
                {
                    this.map.PosConvertor.CenterX = X;
                    this.map.PosConvertor.CenterY = Y;
                }
            }
        }

        /// <summary>
        /// The alignment handler is removed before the dialog, because the dialog may load new road
        /// data. When the dialog returns OK with sections, the new alignment is attached, and Draw
        /// is removed and re-added so it runs after the alignment painter. On cancel, or when no
        /// sections are loaded, the alignment stays unsubscribed.
        /// </summary>
        private void LoadRoadData(object sender, EventArgs e)
        {
            this.IsWorking = false;
            this.map.PaintMapCE -= Document.SurveySet.RoadAlignment.Draw;
            if (((frmRoadData.Instance.ShowDialog(this) == DialogResult.OK) && (Document.SurveySet.RoadAlignment.Sections != null)))
            {
                this.map.PaintMapCE += Document.SurveySet.RoadAlignment.Draw;
                this.map.PaintMapCE -= this.Draw;
                this.map.PaintMapCE += this.Draw;
                // Both the cross-section station and the stake sampling station restart at the
                // first section's starting station, and the stake dialog's remembered station is
                // synced to it.
                Document.MySet.RoadCrossSectionSurveyStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                frmStakeSamplePoint.Instance.oldStation = Document.SurveySet.RoadStakePtSamplingStation;
                // The station label is cleared until a new station is chosen through
                // SetSectionStation.
                this.lblStation.Text = "";
                this.map.BeginDraw();
            }
            this.IsWorking = true;
        }

        /// <summary>
        /// Keyboard counterpart of PanelButton_Click: shows the section panel and hides the
        /// position panel, keeping each toggle's check state in step with its panel.
        /// </summary>
        private void ShowSectionPanel(object sender, EventArgs e)
        {
            this.pnlPosition.Visible = this.btnPositionPanel.Checked = false;
            this.pnlSection.Visible = this.btnSectionPanel.Checked = true;
        }

        private void ShowPositionPanel(object sender, EventArgs e)
        {
            this.pnlPosition.Visible = this.btnPositionPanel.Checked = true;
            this.pnlSection.Visible = this.btnSectionPanel.Checked = false;
        }

        /// <summary>
        /// Both toggle buttons share this handler. Comparing the sender decides which panel becomes
        /// visible, so the two panels are never shown together from here.
        /// </summary>
        private void PanelButton_Click(object sender, EventArgs e)
        {
            this.pnlPosition.Visible = this.btnPositionPanel.Checked = ((ImageButton) sender) == this.btnPositionPanel;
            this.pnlSection.Visible = this.btnSectionPanel.Checked = ((ImageButton) sender) == this.btnSectionPanel;
        }

        /// <summary>
        /// Fits the view to the union of the extents of each enabled, non-empty library and the
        /// current fix. hasBounds marks whether the first extent has been taken, so later ones
        /// widen it. If nothing contributes, all four bounds stay 0.
        /// </summary>
        private void FullView(object sender, EventArgs e)
        {
            double maxX = 0.0;
            double minX = 0.0;
            double maxY = 0.0;
            double minY = 0.0;
            bool hasBounds = false;
            if (Document.SurveySet.IsPrintStorePtLib && (Document.ProjectData.ListStore.Count > 0))
            {
                if (!hasBounds)
                {
                    maxX = Document.ProjectData.ListStore.Xmax;
                    minX = Document.ProjectData.ListStore.Xmin;
                    maxY = Document.ProjectData.ListStore.Ymax;
                    minY = Document.ProjectData.ListStore.Ymin;
                    hasBounds = true;
                }
                else
                {
                    maxX = Math.Max(maxX, Document.ProjectData.ListStore.Xmax);
                    minX = Math.Min(minX, Document.ProjectData.ListStore.Xmin);
                    maxY = Math.Max(maxY, Document.ProjectData.ListStore.Ymax);
                    minY = Math.Min(minY, Document.ProjectData.ListStore.Ymin);
                }
            }
            if (Document.SurveySet.IsPrintStorePtLib && (Document.ProjectData.ListCrossSection.Count > 0))
            {
                if (!hasBounds)
                {
                    maxX = Document.ProjectData.ListCrossSection.Xmax;
                    minX = Document.ProjectData.ListCrossSection.Xmin;
                    maxY = Document.ProjectData.ListCrossSection.Ymax;
                    minY = Document.ProjectData.ListCrossSection.Ymin;
                    hasBounds = true;
                }
                else
                {
                    maxX = Math.Max(maxX, Document.ProjectData.ListCrossSection.Xmax);
                    minX = Math.Min(minX, Document.ProjectData.ListCrossSection.Xmin);
                    maxY = Math.Max(maxY, Document.ProjectData.ListCrossSection.Ymax);
                    minY = Math.Min(minY, Document.ProjectData.ListCrossSection.Ymin);
                }
            }
            if (Document.SurveySet.IsPrintControlPtLib && (Document.ProjectData.ListControl.Count > 0))
            {
                if (!hasBounds)
                {
                    maxX = Document.ProjectData.ListControl.Xmax;
                    minX = Document.ProjectData.ListControl.Xmin;
                    maxY = Document.ProjectData.ListControl.Ymax;
                    minY = Document.ProjectData.ListControl.Ymin;
                    hasBounds = true;
                }
                else
                {
                    maxX = Math.Max(maxX, Document.ProjectData.ListControl.Xmax);
                    minX = Math.Min(minX, Document.ProjectData.ListControl.Xmin);
                    maxY = Math.Max(maxY, Document.ProjectData.ListControl.Ymax);
                    minY = Math.Min(minY, Document.ProjectData.ListControl.Ymin);
                }
            }
            if (Document.SurveySet.IsPrintStakePtLib && (Document.ProjectData.ListStake.Count > 0))
            {
                if (!hasBounds)
                {
                    maxX = Document.ProjectData.ListStake.Xmax;
                    minX = Document.ProjectData.ListStake.Xmin;
                    maxY = Document.ProjectData.ListStake.Ymax;
                    minY = Document.ProjectData.ListStake.Ymin;
                    hasBounds = true;
                }
                else
                {
                    maxX = Math.Max(maxX, Document.ProjectData.ListStake.Xmax);
                    minX = Math.Min(minX, Document.ProjectData.ListStake.Xmin);
                    maxY = Math.Max(maxY, Document.ProjectData.ListStake.Ymax);
                    minY = Math.Min(minY, Document.ProjectData.ListStake.Ymin);
                }
            }
            // The fix joins the extent when the receiver is connected with a valid position type,
            // or in demo mode.
            if ((Document.EnvironmentSet.Gps.IsConnected && (Document.GpsMsg.Position.Data.PositionType != GpsPositionType.Invalid)) || Document.EnvironmentSet.Gps.IsDemo)
            {
                XYH position = new XYH();
                Document.BLH2XYh(Document.GpsMsg.Position.Data.Blh84, ref position);
                if (!hasBounds)
                {
                    maxX = (minX = position.x);
                    maxY = (minY = position.y);
                    hasBounds = true;
                }
                else
                {
                    maxX = Math.Max(maxX, position.x);
                    minX = Math.Min(minX, position.x);
                    maxY = Math.Max(maxY, position.y);
                    minY = Math.Min(minY, position.y);
                }
            }
            // The combined extent is passed to the map's own fitting routine, then a redraw is
            // requested.
            this.map.AutoAdjustView(minX, maxX, minY, maxY);
            this.map.BeginDraw();
        }

        /// <summary>
        /// Each call adds another subscription, and Release removes only one, so it is called once,
        /// from Initialize.
        /// </summary>
        public void RegGps()
        {
            Document.GpsMsg.Position.GetNewData += this.OnGpsNewData;
        }

        /// <summary>
        /// Release runs only when disposing with components set. InitializeComponent always creates
        /// components, so an initialised control detaches its handlers and saves its view on
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.Release();
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies their layout from the resource manager and wires the button
        /// clicks to the same handlers the accelerators use. The ScaleIndex set here is replaced in
        /// Initialize by the saved index.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ctlCrossSection));
            this.lblHrms = new Label();
            this.lblXrms = new Label();
            this.lblCoordH = new Label();
            this.lblCoordX = new Label();
            this.lblYrms = new Label();
            this.lblCoordY = new Label();
            this.map = new MapCE();
            this.txtPointName = new TextBox();
            this.lblStation = new Label();
            this.lblSectionOffset = new Label();
            this.btnSurvey = new QUADATIAButton(this.components);
            this.btnAverage = new QUADATIAButton(this.components);
            this.btnConfig = new QUADATIAButton(this.components);
            this.btnCenter = new QUADATIAButton(this.components);
            this.btnZoomOut = new QUADATIAButton(this.components);
            this.btnZoomIn = new QUADATIAButton(this.components);
            this.btnStation = new QUADATIAButton(this.components);
            this.btnRoadData = new QUADATIAButton(this.components);
            this.pnlPosition = new PanelEx(this.components);
            this.lblDistance = new Label();
            this.lblMileage = new Label();
            this.pnlSection = new PanelEx(this.components);
            this.lblSectionDistance = new Label();
            this.lblSectionMileage = new Label();
            this.lblElevation = new Label();
            this.lblVrms = new Label();
            this.btnFullView = new ImageButton();
            this.btnPositionPanel = new ImageButton();
            this.btnSectionPanel = new ImageButton();
            this.pnlPosition.SuspendLayout();
            this.pnlSection.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.lblHrms, d.xUktaDd27RGLjXoDOh.alk(58906));
            this.lblHrms.Name = d.xUktaDd27RGLjXoDOh.alk(58922);
            manager.ApplyResources(this.lblXrms, d.xUktaDd27RGLjXoDOh.alk(58938));
            this.lblXrms.Name = d.xUktaDd27RGLjXoDOh.alk(58954);
            manager.ApplyResources(this.lblCoordH, d.xUktaDd27RGLjXoDOh.alk(58970));
            this.lblCoordH.Name = d.xUktaDd27RGLjXoDOh.alk(58994);
            manager.ApplyResources(this.lblCoordX, d.xUktaDd27RGLjXoDOh.alk(59018));
            this.lblCoordX.Name = d.xUktaDd27RGLjXoDOh.alk(59042);
            manager.ApplyResources(this.lblYrms, d.xUktaDd27RGLjXoDOh.alk(59066));
            this.lblYrms.Name = d.xUktaDd27RGLjXoDOh.alk(59082);
            manager.ApplyResources(this.lblCoordY, d.xUktaDd27RGLjXoDOh.alk(59098));
            this.lblCoordY.Name = d.xUktaDd27RGLjXoDOh.alk(59122);
            manager.ApplyResources(this.map, d.xUktaDd27RGLjXoDOh.alk(59146));
            this.map.BorderStyle = BorderStyle.FixedSingle;
            this.map.Name = d.xUktaDd27RGLjXoDOh.alk(59162);
            this.map.ScaleIndex = 28;
            manager.ApplyResources(this.txtPointName, d.xUktaDd27RGLjXoDOh.alk(59178));
            this.txtPointName.Name = d.xUktaDd27RGLjXoDOh.alk(59204);
            manager.ApplyResources(this.lblStation, d.xUktaDd27RGLjXoDOh.alk(59230));
            this.lblStation.Name = d.xUktaDd27RGLjXoDOh.alk(59296);
            manager.ApplyResources(this.lblSectionOffset, d.xUktaDd27RGLjXoDOh.alk(59362));
            this.lblSectionOffset.Name = d.xUktaDd27RGLjXoDOh.alk(59396);
            manager.ApplyResources(this.btnSurvey, d.xUktaDd27RGLjXoDOh.alk(59430));
            this.btnSurvey.AsSwitch = false;
            this.btnSurvey.ButtonBackground = (Image) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(59450));
            this.btnSurvey.ButtonBorder = true;
            this.btnSurvey.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSurvey.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSurvey.ButtonBorderWidth = 1;
            this.btnSurvey.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSurvey.ButtonTransparanceBackground = false;
            this.btnSurvey.Checked = false;
            this.btnSurvey.DialogResult = DialogResult.None;
            this.btnSurvey.FlatApperance = false;
            this.btnSurvey.ForeColor = System.Drawing.Color.Black;
            this.btnSurvey.Name = d.xUktaDd27RGLjXoDOh.alk(59504);
            this.btnSurvey.Click += new EventHandler(this.SurveyPoint);
            manager.ApplyResources(this.btnAverage, d.xUktaDd27RGLjXoDOh.alk(59524));
            this.btnAverage.AsSwitch = false;
            this.btnAverage.ButtonBackground = (Image) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(59546));
            this.btnAverage.ButtonBorder = true;
            this.btnAverage.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnAverage.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnAverage.ButtonBorderWidth = 1;
            this.btnAverage.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnAverage.ButtonTransparanceBackground = false;
            this.btnAverage.Checked = false;
            this.btnAverage.DialogResult = DialogResult.None;
            this.btnAverage.FlatApperance = false;
            this.btnAverage.ForeColor = System.Drawing.Color.Black;
            this.btnAverage.Name = d.xUktaDd27RGLjXoDOh.alk(59602);
            this.btnAverage.Click += new EventHandler(this.SurveyAveragePoint);
            manager.ApplyResources(this.btnConfig, d.xUktaDd27RGLjXoDOh.alk(59624));
            this.btnConfig.AsSwitch = false;
            this.btnConfig.ButtonBackground = (Image) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(59638));
            this.btnConfig.ButtonBorder = true;
            this.btnConfig.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnConfig.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnConfig.ButtonBorderWidth = 1;
            this.btnConfig.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnConfig.ButtonTransparanceBackground = false;
            this.btnConfig.Checked = false;
            this.btnConfig.DialogResult = DialogResult.None;
            this.btnConfig.FlatApperance = false;
            this.btnConfig.ForeColor = System.Drawing.Color.Black;
            this.btnConfig.Name = d.xUktaDd27RGLjXoDOh.alk(59686);
            this.btnConfig.Click += new EventHandler(this.ShowConfig);
            manager.ApplyResources(this.btnCenter, d.xUktaDd27RGLjXoDOh.alk(59700));
            this.btnCenter.AsSwitch = false;
            this.btnCenter.ButtonBackground = (Image) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(59732));
            this.btnCenter.ButtonBorder = true;
            this.btnCenter.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnCenter.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCenter.ButtonBorderWidth = 1;
            this.btnCenter.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCenter.ButtonTransparanceBackground = false;
            this.btnCenter.Checked = false;
            this.btnCenter.DialogResult = DialogResult.None;
            this.btnCenter.FlatApperance = false;
            this.btnCenter.ForeColor = System.Drawing.Color.Black;
            this.btnCenter.Name = d.xUktaDd27RGLjXoDOh.alk(59798);
            this.btnCenter.Click += new EventHandler(this.CenterOnPosition);
            manager.ApplyResources(this.btnZoomOut, d.xUktaDd27RGLjXoDOh.alk(59830));
            this.btnZoomOut.AsSwitch = false;
            this.btnZoomOut.ButtonBackground = (Image) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(59852));
            this.btnZoomOut.ButtonBorder = true;
            this.btnZoomOut.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnZoomOut.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnZoomOut.ButtonBorderWidth = 1;
            this.btnZoomOut.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnZoomOut.ButtonTransparanceBackground = false;
            this.btnZoomOut.Checked = false;
            this.btnZoomOut.DialogResult = DialogResult.None;
            this.btnZoomOut.FlatApperance = false;
            this.btnZoomOut.ForeColor = System.Drawing.Color.Black;
            this.btnZoomOut.Name = d.xUktaDd27RGLjXoDOh.alk(59908);
            this.btnZoomOut.Click += new EventHandler(this.ZoomOut);
            manager.ApplyResources(this.btnZoomIn, d.xUktaDd27RGLjXoDOh.alk(59930));
            this.btnZoomIn.AsSwitch = false;
            this.btnZoomIn.ButtonBackground = (Image) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(59950));
            this.btnZoomIn.ButtonBorder = true;
            this.btnZoomIn.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnZoomIn.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnZoomIn.ButtonBorderWidth = 1;
            this.btnZoomIn.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnZoomIn.ButtonTransparanceBackground = false;
            this.btnZoomIn.Checked = false;
            this.btnZoomIn.DialogResult = DialogResult.None;
            this.btnZoomIn.FlatApperance = false;
            this.btnZoomIn.ForeColor = System.Drawing.Color.Black;
            this.btnZoomIn.Name = d.xUktaDd27RGLjXoDOh.alk(60004);
            this.btnZoomIn.Click += new EventHandler(this.ZoomIn);
            manager.ApplyResources(this.btnStation, d.xUktaDd27RGLjXoDOh.alk(60024));
            this.btnStation.AsSwitch = false;
            this.btnStation.ButtonBackground = (Image) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(60050));
            this.btnStation.ButtonBorder = true;
            this.btnStation.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnStation.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnStation.ButtonBorderWidth = 1;
            this.btnStation.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnStation.ButtonTransparanceBackground = false;
            this.btnStation.Checked = false;
            this.btnStation.DialogResult = DialogResult.None;
            this.btnStation.FlatApperance = false;
            this.btnStation.ForeColor = System.Drawing.Color.Black;
            this.btnStation.Name = d.xUktaDd27RGLjXoDOh.alk(60110);
            this.btnStation.Click += new EventHandler(this.SetSectionStation);
            manager.ApplyResources(this.btnRoadData, d.xUktaDd27RGLjXoDOh.alk(60136));
            this.btnRoadData.AsSwitch = false;
            this.btnRoadData.ButtonBackground = (Image) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(60160));
            this.btnRoadData.ButtonBorder = true;
            this.btnRoadData.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnRoadData.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnRoadData.ButtonBorderWidth = 1;
            this.btnRoadData.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnRoadData.ButtonTransparanceBackground = false;
            this.btnRoadData.Checked = false;
            this.btnRoadData.DialogResult = DialogResult.None;
            this.btnRoadData.FlatApperance = false;
            this.btnRoadData.ForeColor = System.Drawing.Color.Black;
            this.btnRoadData.Name = d.xUktaDd27RGLjXoDOh.alk(60218);
            this.btnRoadData.Click += new EventHandler(this.LoadRoadData);
            manager.ApplyResources(this.pnlPosition, d.xUktaDd27RGLjXoDOh.alk(60242));
            this.pnlPosition.BoardColor = System.Drawing.Color.Black;
            this.pnlPosition.BoardLine = true;
            this.pnlPosition.Controls.Add(this.lblDistance);
            this.pnlPosition.Controls.Add(this.lblMileage);
            this.pnlPosition.Controls.Add(this.lblCoordX);
            this.pnlPosition.Controls.Add(this.lblCoordY);
            this.pnlPosition.Controls.Add(this.lblYrms);
            this.pnlPosition.Controls.Add(this.lblCoordH);
            this.pnlPosition.Controls.Add(this.lblXrms);
            this.pnlPosition.Controls.Add(this.lblHrms);
            this.pnlPosition.Name = d.xUktaDd27RGLjXoDOh.alk(60262);
            manager.ApplyResources(this.lblDistance, d.xUktaDd27RGLjXoDOh.alk(60282));
            this.lblDistance.Name = d.xUktaDd27RGLjXoDOh.alk(60312);
            manager.ApplyResources(this.lblMileage, d.xUktaDd27RGLjXoDOh.alk(60342));
            this.lblMileage.Name = d.xUktaDd27RGLjXoDOh.alk(60372);
            manager.ApplyResources(this.pnlSection, d.xUktaDd27RGLjXoDOh.alk(60402));
            this.pnlSection.BoardColor = System.Drawing.Color.Black;
            this.pnlSection.BoardLine = true;
            this.pnlSection.Controls.Add(this.lblSectionDistance);
            this.pnlSection.Controls.Add(this.lblSectionMileage);
            this.pnlSection.Controls.Add(this.lblElevation);
            this.pnlSection.Controls.Add(this.lblVrms);
            this.pnlSection.Controls.Add(this.lblSectionOffset);
            this.pnlSection.Controls.Add(this.lblStation);
            this.pnlSection.Name = d.xUktaDd27RGLjXoDOh.alk(60422);
            manager.ApplyResources(this.lblSectionDistance, d.xUktaDd27RGLjXoDOh.alk(60442));
            this.lblSectionDistance.Name = d.xUktaDd27RGLjXoDOh.alk(60464);
            manager.ApplyResources(this.lblSectionMileage, d.xUktaDd27RGLjXoDOh.alk(60486));
            this.lblSectionMileage.Name = d.xUktaDd27RGLjXoDOh.alk(60508);
            manager.ApplyResources(this.lblElevation, d.xUktaDd27RGLjXoDOh.alk(60530));
            this.lblElevation.Name = d.xUktaDd27RGLjXoDOh.alk(60546);
            manager.ApplyResources(this.lblVrms, d.xUktaDd27RGLjXoDOh.alk(60562));
            this.lblVrms.Name = d.xUktaDd27RGLjXoDOh.alk(60580);
            manager.ApplyResources(this.btnFullView, d.xUktaDd27RGLjXoDOh.alk(60598));
            this.btnFullView.BorderColor = System.Drawing.Color.Black;
            this.btnFullView.BorderStyle = ImageButton.BorderStyleType.FixedSingle;
            this.btnFullView.ButtonStyle = ImageButton.ButtonStyleType.ButtonStyle_Toolbar;
            this.btnFullView.ChangeCheckWhenClick = true;
            this.btnFullView.Checked = false;
            this.btnFullView.DrawFocusLine = true;
            this.btnFullView.ImageAlign = ImageButton.Align.Center;
            this.btnFullView.ImageDisabled = (Bitmap) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(60624));
            this.btnFullView.ImageEnabled = (Bitmap) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(60678));
            this.btnFullView.ImageSize = new System.Drawing.Size(0, 0);
            this.btnFullView.IsCheckButton = false;
            this.btnFullView.MoveText = true;
            this.btnFullView.Name = d.xUktaDd27RGLjXoDOh.alk(60730);
            this.btnFullView.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnFullView.Space = 2;
            this.btnFullView.TransparenceImage = false;
            this.btnFullView.Click += new EventHandler(this.FullView);
            manager.ApplyResources(this.btnPositionPanel, d.xUktaDd27RGLjXoDOh.alk(60756));
            this.btnPositionPanel.BorderColor = System.Drawing.Color.Black;
            this.btnPositionPanel.BorderStyle = ImageButton.BorderStyleType.FixedSingle;
            this.btnPositionPanel.ButtonStyle = ImageButton.ButtonStyleType.ButtonStyle_Toolbar;
            this.btnPositionPanel.ChangeCheckWhenClick = false;
            this.btnPositionPanel.Checked = false;
            this.btnPositionPanel.DrawFocusLine = false;
            this.btnPositionPanel.ImageAlign = ImageButton.Align.Center;
            this.btnPositionPanel.ImageDisabled = (Bitmap) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(60782));
            this.btnPositionPanel.ImageEnabled = (Bitmap) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(60836));
            this.btnPositionPanel.ImageSize = new System.Drawing.Size(0, 0);
            this.btnPositionPanel.IsCheckButton = true;
            this.btnPositionPanel.MoveText = true;
            this.btnPositionPanel.Name = d.xUktaDd27RGLjXoDOh.alk(60888);
            this.btnPositionPanel.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnPositionPanel.Space = 2;
            this.btnPositionPanel.TransparenceImage = false;
            this.btnPositionPanel.Click += new EventHandler(this.PanelButton_Click);
            manager.ApplyResources(this.btnSectionPanel, d.xUktaDd27RGLjXoDOh.alk(60914));
            this.btnSectionPanel.BorderColor = System.Drawing.Color.Black;
            this.btnSectionPanel.BorderStyle = ImageButton.BorderStyleType.FixedSingle;
            this.btnSectionPanel.ButtonStyle = ImageButton.ButtonStyleType.ButtonStyle_Toolbar;
            this.btnSectionPanel.ChangeCheckWhenClick = false;
            this.btnSectionPanel.Checked = false;
            this.btnSectionPanel.DrawFocusLine = false;
            this.btnSectionPanel.ImageAlign = ImageButton.Align.Center;
            this.btnSectionPanel.ImageDisabled = (Bitmap) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(60944));
            this.btnSectionPanel.ImageEnabled = (Bitmap) manager.GetObject(d.xUktaDd27RGLjXoDOh.alk(61002));
            this.btnSectionPanel.ImageSize = new System.Drawing.Size(0, 0);
            this.btnSectionPanel.IsCheckButton = true;
            this.btnSectionPanel.MoveText = true;
            this.btnSectionPanel.Name = d.xUktaDd27RGLjXoDOh.alk(61058);
            this.btnSectionPanel.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnSectionPanel.Space = 2;
            this.btnSectionPanel.TransparenceImage = false;
            this.btnSectionPanel.Click += new EventHandler(this.PanelButton_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            manager.ApplyResources(this, d.xUktaDd27RGLjXoDOh.alk(61088));
            base.Controls.Add(this.btnSectionPanel);
            base.Controls.Add(this.btnPositionPanel);
            base.Controls.Add(this.btnFullView);
            base.Controls.Add(this.btnRoadData);
            base.Controls.Add(this.btnStation);
            base.Controls.Add(this.btnSurvey);
            base.Controls.Add(this.btnAverage);
            base.Controls.Add(this.btnConfig);
            base.Controls.Add(this.btnCenter);
            base.Controls.Add(this.btnZoomOut);
            base.Controls.Add(this.btnZoomIn);
            base.Controls.Add(this.map);
            base.Controls.Add(this.txtPointName);
            base.Controls.Add(this.pnlSection);
            base.Controls.Add(this.pnlPosition);
            base.Name = d.xUktaDd27RGLjXoDOh.alk(61102);
            this.pnlPosition.ResumeLayout(false);
            this.pnlSection.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
