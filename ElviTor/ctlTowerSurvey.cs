/*
 * Runs a map page for staking tower legs from live GPS fixes. Each fix is corrected by the project
 * offsets and converted to plane coordinates, then shown in labels and compared with either the
 * assigned reference point or the reference line. Draw paints the point libraries, frames, lines
 * and a heading arrow. The tower combo lists only frames with IsTow set, and choosing a leg builds
 * the shared reference line in Document.MySet. Initialize and Release bracket the page's life:
 * they hook and unhook the paint and GPS events, create and dispose the drawing resources, and
 * restore and save the view.
 */
namespace ElviTor
{
    using CoordinateGeometry;
    using ElviTor.Properties;
    using rUHBvwwu75Tn9nAqTc;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using QUADATIA.CommunicationLibrary;
    using QUADATIA.Data;
    using QUADATIA.UI.Controls;

    /// <summary>
    /// The GPS fields below are written by ShowPosition and read by Draw, so the map always shows
    /// the last fix handled. deltaH also carries the reference-line height difference from the last
    /// fix into the store handlers.
    /// </summary>
    public class ctlTowerSurvey : UserControlEx, IRoadStakeView
    {
        private IContainer components = null;
        private Label lblCoordX;
        private Label lblCoordY;
        private MapCE map;
        private Label lblYRms;
        private Label lblXRms;
        private Label lblHRms;
        private Label lblCoordH;
        private PanelEx pnlPosition;
        private PanelEx pnlReference;
        private Label lblDistance;
        private Label lblRefInfo;
        private Label lblDeltaH;
        private Label lblAngle;
        private Label lblEndDistance;
        private Label lblStartDistance;
        private QUADATIAButton btnZoomIn;
        private QUADATIAButton btnZoomOut;
        private QUADATIAButton btnCenterCurrent;
        private QUADATIAButton btnViewAll;
        private QUADATIAButton btnPowerFrameTable;
        private QUADATIAButton btnConfig;
        private QUADATIAButton btnAddPointOnLine;
        private QUADATIAButton btnStore;
        private QUADATIAButton btnAddPointBySide;
        private ImageButton btnShowPosition;
        private ImageButton btnShowReference;
        private ComboBox cmbLeg;
        private ComboBox cmbPeg;
        private ImageButton btnSeparateFrame;
        public double CurrentX;
        public double CurrentY;
        public int MouseClickMapX;
        public int MouseClickMapY;
        /// <summary>
        /// Geodetic values after the regulate offsets and antenna height are taken off; they feed
        /// the labels when BLHorXYH is 0.
        /// </summary>
        private double latitude;
        private double longitude;
        private double ellipsoidHeight;
        /// <summary>
        /// Plane coordinates of the last fix after the truckpt offsets; before any fix has arrived
        /// they keep their default of 0.
        /// </summary>
        private double gpsX;
        private double gpsY;
        private double gpsH;
        /// <summary>
        /// Scratch pixel coordinates reused by each drawing step in Draw; they carry no meaning
        /// between paints.
        /// </summary>
        private int clientX;
        private int clientY;
        private int lineX1;
        private int lineY1;
        private int lineX2;
        private int lineY2;
        /// <summary>
        /// Heading chosen at the start of each Draw, from the robust or the sensitive filter; it
        /// sets both the map rotation and the arrow angle.
        /// </summary>
        private double azimuth;
        private double halfHeight;
        private double halfWidth;
        /// <summary>
        /// Axis-aligned survey box around the visible area, rebuilt on every Draw and passed to
        /// each list's Draw and to GetP1P2 for culling.
        /// </summary>
        private double viewMinX;
        private double viewMinY;
        private double viewMaxX;
        private double viewMaxY;
        /// <summary>
        /// Filled by GetPerDistance in ShowPosition: sideFlag picks the side text, and the angle is
        /// in radians until it is formatted in degrees.
        /// </summary>
        private int sideFlag;
        private double perpendicularAngle;
        private double perpendicularDistance;
        /// <summary>
        /// Height difference to the reference line from GetQDDeltaH. It changes only while a
        /// reference line is selected and no reference point is assigned, so a store uses the value
        /// from the last such fix.
        /// </summary>
        private double deltaH;
        private List<Node> _listNode = new List<Node>();
        /// <summary>
        /// Draw recolours these objects and sets them back afterwards; Initialize recreates them
        /// each time because Release disposes them.
        /// </summary>
        private Pen blackPen = new Pen(Color.Black);
        private Brush blackBrush = new SolidBrush(Color.Black);
        private Pen greenPen = new Pen(Color.Green);
        private Brush greenBrush = new SolidBrush(Color.Green);
        private Font font = new Font(u.aph(114228), 8f, FontStyle.Regular);
        /// <summary>
        /// Four corners around a separate frame, filled by CalcSeparateCorners; Draw joins corners
        /// 0 to 2 and 1 to 3 in green.
        /// </summary>
        private XYH[] separateCorners = new XYH[4];
        /// <summary>
        /// Static, so it is shared by every instance; it is passed by ref to the separate-frame
        /// editor and added to ListPowerFrame only once.
        /// </summary>
        private static PowerFramePoint separateFrame = new PowerFramePoint();

        /// <summary>
        /// Gives each corner slot an XYH before CalcSeparateCorners writes into it through ref and
        /// before Draw reads it.
        /// </summary>
        public ctlTowerSurvey()
        {
            this.InitializeComponent();
            this.separateCorners[0] = new XYH();
            this.separateCorners[1] = new XYH();
            this.separateCorners[2] = new XYH();
            this.separateCorners[3] = new XYH();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, applies their resources by name and wires the click and
        /// selection handlers. pnlPosition and pnlReference are later put at the same spot, and
        /// only one of them is visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ctlTowerSurvey));
            this.lblCoordH = new Label();
            this.lblCoordX = new Label();
            this.lblCoordY = new Label();
            this.map = new MapCE();
            this.lblYRms = new Label();
            this.lblXRms = new Label();
            this.lblHRms = new Label();
            this.pnlPosition = new PanelEx(this.components);
            this.pnlReference = new PanelEx(this.components);
            this.lblAngle = new Label();
            this.lblStartDistance = new Label();
            this.lblEndDistance = new Label();
            this.lblRefInfo = new Label();
            this.lblDistance = new Label();
            this.lblDeltaH = new Label();
            this.btnZoomIn = new QUADATIAButton(this.components);
            this.btnZoomOut = new QUADATIAButton(this.components);
            this.btnCenterCurrent = new QUADATIAButton(this.components);
            this.btnViewAll = new QUADATIAButton(this.components);
            this.btnPowerFrameTable = new QUADATIAButton(this.components);
            this.btnConfig = new QUADATIAButton(this.components);
            this.btnAddPointOnLine = new QUADATIAButton(this.components);
            this.btnStore = new QUADATIAButton(this.components);
            this.btnAddPointBySide = new QUADATIAButton(this.components);
            this.btnShowPosition = new ImageButton();
            this.btnShowReference = new ImageButton();
            this.cmbLeg = new ComboBox();
            this.cmbPeg = new ComboBox();
            this.btnSeparateFrame = new ImageButton();
            this.pnlPosition.SuspendLayout();
            this.pnlReference.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.lblCoordH, u.aph(112060));
            this.lblCoordH.Name = u.aph(112084);
            manager.ApplyResources(this.lblCoordX, u.aph(112108));
            this.lblCoordX.Name = u.aph(112132);
            manager.ApplyResources(this.lblCoordY, u.aph(112156));
            this.lblCoordY.Name = u.aph(112180);
            this.map.BorderStyle = BorderStyle.FixedSingle;
            manager.ApplyResources(this.map, u.aph(112204));
            this.map.Name = u.aph(112220);
            this.map.ScaleIndex = 28;
            manager.ApplyResources(this.lblYRms, u.aph(112236));
            this.lblYRms.Name = u.aph(112252);
            manager.ApplyResources(this.lblXRms, u.aph(112268));
            this.lblXRms.Name = u.aph(112284);
            manager.ApplyResources(this.lblHRms, u.aph(112300));
            this.lblHRms.Name = u.aph(112316);
            this.pnlPosition.BoardColor = Color.Black;
            this.pnlPosition.BoardLine = true;
            this.pnlPosition.Controls.Add(this.lblCoordX);
            this.pnlPosition.Controls.Add(this.lblCoordY);
            this.pnlPosition.Controls.Add(this.lblYRms);
            this.pnlPosition.Controls.Add(this.lblCoordH);
            this.pnlPosition.Controls.Add(this.lblXRms);
            this.pnlPosition.Controls.Add(this.lblHRms);
            manager.ApplyResources(this.pnlPosition, u.aph(112332));
            this.pnlPosition.Name = u.aph(112362);
            this.pnlReference.BoardColor = Color.Black;
            this.pnlReference.BoardLine = true;
            this.pnlReference.Controls.Add(this.lblAngle);
            this.pnlReference.Controls.Add(this.lblStartDistance);
            this.pnlReference.Controls.Add(this.lblEndDistance);
            this.pnlReference.Controls.Add(this.lblRefInfo);
            this.pnlReference.Controls.Add(this.lblDistance);
            this.pnlReference.Controls.Add(this.lblDeltaH);
            manager.ApplyResources(this.pnlReference, u.aph(112392));
            this.pnlReference.Name = u.aph(112426);
            manager.ApplyResources(this.lblAngle, u.aph(112460));
            this.lblAngle.Name = u.aph(112486);
            manager.ApplyResources(this.lblStartDistance, u.aph(112512));
            this.lblStartDistance.Name = u.aph(112540);
            manager.ApplyResources(this.lblEndDistance, u.aph(112568));
            this.lblEndDistance.Name = u.aph(112596);
            manager.ApplyResources(this.lblRefInfo, u.aph(112624));
            this.lblRefInfo.Name = u.aph(112654);
            manager.ApplyResources(this.lblDistance, u.aph(112684));
            this.lblDistance.Name = u.aph(112706);
            manager.ApplyResources(this.lblDeltaH, u.aph(112728));
            this.lblDeltaH.Name = u.aph(112748);
            this.btnZoomIn.AsSwitch = false;
            this.btnZoomIn.ButtonBackground = (Image) manager.GetObject(u.aph(112768));
            this.btnZoomIn.ButtonBorder = true;
            this.btnZoomIn.ButtonBorderColor = Color.Black;
            this.btnZoomIn.ButtonBorderPressedColor = Color.Black;
            this.btnZoomIn.ButtonBorderWidth = 1;
            this.btnZoomIn.ButtonPressedColor = Color.LightBlue;
            this.btnZoomIn.ButtonTransparanceBackground = false;
            this.btnZoomIn.Checked = false;
            this.btnZoomIn.DialogResult = DialogResult.None;
            this.btnZoomIn.FlatApperance = false;
            manager.ApplyResources(this.btnZoomIn, u.aph(112822));
            this.btnZoomIn.Name = u.aph(112842);
            this.btnZoomIn.Click += new EventHandler(this.btnZoomIn_Click);
            this.btnZoomOut.AsSwitch = false;
            this.btnZoomOut.ButtonBackground = (Image) manager.GetObject(u.aph(112862));
            this.btnZoomOut.ButtonBorder = true;
            this.btnZoomOut.ButtonBorderColor = Color.Black;
            this.btnZoomOut.ButtonBorderPressedColor = Color.Black;
            this.btnZoomOut.ButtonBorderWidth = 1;
            this.btnZoomOut.ButtonPressedColor = Color.LightBlue;
            this.btnZoomOut.ButtonTransparanceBackground = false;
            this.btnZoomOut.Checked = false;
            this.btnZoomOut.DialogResult = DialogResult.None;
            this.btnZoomOut.FlatApperance = false;
            manager.ApplyResources(this.btnZoomOut, u.aph(112918));
            this.btnZoomOut.Name = u.aph(112940);
            this.btnZoomOut.Click += new EventHandler(this.btnZoomOut_Click);
            this.btnCenterCurrent.AsSwitch = false;
            this.btnCenterCurrent.ButtonBackground = (Image) manager.GetObject(u.aph(112962));
            this.btnCenterCurrent.ButtonBorder = true;
            this.btnCenterCurrent.ButtonBorderColor = Color.Black;
            this.btnCenterCurrent.ButtonBorderPressedColor = Color.Black;
            this.btnCenterCurrent.ButtonBorderWidth = 1;
            this.btnCenterCurrent.ButtonPressedColor = Color.LightBlue;
            this.btnCenterCurrent.ButtonTransparanceBackground = false;
            this.btnCenterCurrent.Checked = false;
            this.btnCenterCurrent.DialogResult = DialogResult.None;
            this.btnCenterCurrent.FlatApperance = false;
            manager.ApplyResources(this.btnCenterCurrent, u.aph(113018));
            this.btnCenterCurrent.Name = u.aph(113040);
            this.btnCenterCurrent.Click += new EventHandler(this.btnCenterCurrent_Click);
            this.btnViewAll.AsSwitch = false;
            this.btnViewAll.ButtonBackground = (Image) manager.GetObject(u.aph(113062));
            this.btnViewAll.ButtonBorder = true;
            this.btnViewAll.ButtonBorderColor = Color.Black;
            this.btnViewAll.ButtonBorderPressedColor = Color.Black;
            this.btnViewAll.ButtonBorderWidth = 1;
            this.btnViewAll.ButtonPressedColor = Color.LightBlue;
            this.btnViewAll.ButtonTransparanceBackground = false;
            this.btnViewAll.Checked = false;
            this.btnViewAll.DialogResult = DialogResult.None;
            this.btnViewAll.FlatApperance = false;
            manager.ApplyResources(this.btnViewAll, u.aph(113124));
            this.btnViewAll.Name = u.aph(113152);
            this.btnViewAll.Click += new EventHandler(this.btnViewAll_Click);
            this.btnPowerFrameTable.AsSwitch = false;
            this.btnPowerFrameTable.ButtonBackground = (Image) manager.GetObject(u.aph(113180));
            this.btnPowerFrameTable.ButtonBorder = true;
            this.btnPowerFrameTable.ButtonBorderColor = Color.Black;
            this.btnPowerFrameTable.ButtonBorderPressedColor = Color.Black;
            this.btnPowerFrameTable.ButtonBorderWidth = 1;
            this.btnPowerFrameTable.ButtonPressedColor = Color.LightBlue;
            this.btnPowerFrameTable.ButtonTransparanceBackground = true;
            this.btnPowerFrameTable.Checked = false;
            this.btnPowerFrameTable.DialogResult = DialogResult.None;
            this.btnPowerFrameTable.FlatApperance = false;
            manager.ApplyResources(this.btnPowerFrameTable, u.aph(113238));
            this.btnPowerFrameTable.Name = u.aph(113262);
            this.btnPowerFrameTable.Click += new EventHandler(this.btnPowerFrameTable_Click);
            this.btnConfig.AsSwitch = false;
            this.btnConfig.ButtonBackground = (Image) manager.GetObject(u.aph(113286));
            this.btnConfig.ButtonBorder = true;
            this.btnConfig.ButtonBorderColor = Color.Black;
            this.btnConfig.ButtonBorderPressedColor = Color.Black;
            this.btnConfig.ButtonBorderWidth = 1;
            this.btnConfig.ButtonPressedColor = Color.LightBlue;
            this.btnConfig.ButtonTransparanceBackground = false;
            this.btnConfig.Checked = false;
            this.btnConfig.DialogResult = DialogResult.None;
            this.btnConfig.FlatApperance = false;
            manager.ApplyResources(this.btnConfig, u.aph(113340));
            this.btnConfig.Name = u.aph(113360);
            this.btnConfig.Click += new EventHandler(this.btnConfig_Click);
            this.btnAddPointOnLine.AsSwitch = false;
            this.btnAddPointOnLine.ButtonBackground = (Image) manager.GetObject(u.aph(113380));
            this.btnAddPointOnLine.ButtonBorder = true;
            this.btnAddPointOnLine.ButtonBorderColor = Color.Black;
            this.btnAddPointOnLine.ButtonBorderPressedColor = Color.Black;
            this.btnAddPointOnLine.ButtonBorderWidth = 1;
            this.btnAddPointOnLine.ButtonPressedColor = Color.LightBlue;
            this.btnAddPointOnLine.ButtonTransparanceBackground = true;
            this.btnAddPointOnLine.Checked = false;
            this.btnAddPointOnLine.DialogResult = DialogResult.None;
            this.btnAddPointOnLine.FlatApperance = false;
            manager.ApplyResources(this.btnAddPointOnLine, u.aph(113446));
            this.btnAddPointOnLine.Name = u.aph(113478);
            this.btnAddPointOnLine.Click += new EventHandler(this.btnAddPointOnLine_Click);
            this.btnStore.AsSwitch = false;
            this.btnStore.ButtonBackground = (Image) manager.GetObject(u.aph(113510));
            this.btnStore.ButtonBorder = true;
            this.btnStore.ButtonBorderColor = Color.Black;
            this.btnStore.ButtonBorderPressedColor = Color.Black;
            this.btnStore.ButtonBorderWidth = 1;
            this.btnStore.ButtonPressedColor = Color.LightBlue;
            this.btnStore.ButtonTransparanceBackground = false;
            this.btnStore.Checked = false;
            this.btnStore.DialogResult = DialogResult.None;
            this.btnStore.FlatApperance = false;
            manager.ApplyResources(this.btnStore, u.aph(113564));
            this.btnStore.Name = u.aph(113584);
            this.btnStore.Click += new EventHandler(this.btnStore_Click);
            this.btnAddPointBySide.AsSwitch = false;
            this.btnAddPointBySide.ButtonBackground = (Image) manager.GetObject(u.aph(113604));
            this.btnAddPointBySide.ButtonBorder = true;
            this.btnAddPointBySide.ButtonBorderColor = Color.Black;
            this.btnAddPointBySide.ButtonBorderPressedColor = Color.Black;
            this.btnAddPointBySide.ButtonBorderWidth = 1;
            this.btnAddPointBySide.ButtonPressedColor = Color.LightBlue;
            this.btnAddPointBySide.ButtonTransparanceBackground = true;
            this.btnAddPointBySide.Checked = false;
            this.btnAddPointBySide.DialogResult = DialogResult.None;
            this.btnAddPointBySide.FlatApperance = false;
            manager.ApplyResources(this.btnAddPointBySide, u.aph(113678));
            this.btnAddPointBySide.Name = u.aph(113718);
            this.btnAddPointBySide.Click += new EventHandler(this.btnAddPointBySide_Click);
            this.btnShowPosition.BorderColor = Color.Black;
            this.btnShowPosition.BorderStyle = ImageButton.BorderStyleType.OneBorder;
            this.btnShowPosition.ButtonStyle = ImageButton.ButtonStyleType.Copy;
            this.btnShowPosition.ChangeCheckWhenClick = true;
            this.btnShowPosition.Checked = false;
            this.btnShowPosition.DrawFocusLine = false;
            this.btnShowPosition.ImageAlign = ImageButton.Align.Center;
            this.btnShowPosition.ImageDisabled = null;
            this.btnShowPosition.ImageEnabled = (Bitmap) manager.GetObject(u.aph(113758));
            this.btnShowPosition.ImageSize = new Size(0, 0);
            this.btnShowPosition.IsCheckButton = true;
            manager.ApplyResources(this.btnShowPosition, u.aph(113806));
            this.btnShowPosition.MoveText = true;
            this.btnShowPosition.Name = u.aph(113828);
            this.btnShowPosition.PressedColorForSingleBorder = Color.LightCyan;
            this.btnShowPosition.Space = 2;
            this.btnShowPosition.TransparenceImage = false;
            this.btnShowPosition.Click += new EventHandler(this.btnShowPosition_Click);
            this.btnShowReference.BorderColor = Color.Black;
            this.btnShowReference.BorderStyle = ImageButton.BorderStyleType.OneBorder;
            this.btnShowReference.ButtonStyle = ImageButton.ButtonStyleType.Copy;
            this.btnShowReference.ChangeCheckWhenClick = true;
            this.btnShowReference.Checked = false;
            this.btnShowReference.DrawFocusLine = false;
            this.btnShowReference.ImageAlign = ImageButton.Align.Center;
            this.btnShowReference.ImageDisabled = null;
            this.btnShowReference.ImageEnabled = (Bitmap) manager.GetObject(u.aph(113850));
            this.btnShowReference.ImageSize = new Size(0, 0);
            this.btnShowReference.IsCheckButton = true;
            manager.ApplyResources(this.btnShowReference, u.aph(113904));
            this.btnShowReference.MoveText = true;
            this.btnShowReference.Name = u.aph(113932);
            this.btnShowReference.PressedColorForSingleBorder = Color.LightCyan;
            this.btnShowReference.Space = 2;
            this.btnShowReference.TransparenceImage = false;
            this.btnShowReference.Click += new EventHandler(this.btnShowReference_Click);
            manager.ApplyResources(this.cmbLeg, u.aph(113960));
            this.cmbLeg.Name = u.aph(113976);
            this.cmbLeg.SelectedIndexChanged += new EventHandler(this.cmbLeg_SelectedIndexChanged);
            manager.ApplyResources(this.cmbPeg, u.aph(113992));
            this.cmbPeg.Name = u.aph(114008);
            this.cmbPeg.SelectedIndexChanged += new EventHandler(this.cmbPeg_SelectedIndexChanged);
            this.btnSeparateFrame.BorderColor = Color.Black;
            this.btnSeparateFrame.BorderStyle = ImageButton.BorderStyleType.OneBorder;
            this.btnSeparateFrame.ButtonStyle = ImageButton.ButtonStyleType.Copy;
            this.btnSeparateFrame.ChangeCheckWhenClick = true;
            this.btnSeparateFrame.Checked = false;
            this.btnSeparateFrame.DrawFocusLine = false;
            this.btnSeparateFrame.ImageAlign = ImageButton.Align.Center;
            this.btnSeparateFrame.ImageDisabled = null;
            this.btnSeparateFrame.ImageEnabled = (Bitmap) manager.GetObject(u.aph(114024));
            this.btnSeparateFrame.ImageSize = new Size(0, 0);
            this.btnSeparateFrame.IsCheckButton = true;
            manager.ApplyResources(this.btnSeparateFrame, u.aph(114094));
            this.btnSeparateFrame.MoveText = true;
            this.btnSeparateFrame.Name = u.aph(114138);
            this.btnSeparateFrame.PressedColorForSingleBorder = Color.LightCyan;
            this.btnSeparateFrame.Space = 2;
            this.btnSeparateFrame.TransparenceImage = false;
            this.btnSeparateFrame.Click += new EventHandler(this.btnSeparateFrame_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.btnSeparateFrame);
            base.Controls.Add(this.cmbLeg);
            base.Controls.Add(this.cmbPeg);
            base.Controls.Add(this.btnShowReference);
            base.Controls.Add(this.btnShowPosition);
            base.Controls.Add(this.btnConfig);
            base.Controls.Add(this.btnStore);
            base.Controls.Add(this.btnAddPointBySide);
            base.Controls.Add(this.btnAddPointOnLine);
            base.Controls.Add(this.btnPowerFrameTable);
            base.Controls.Add(this.btnViewAll);
            base.Controls.Add(this.btnCenterCurrent);
            base.Controls.Add(this.btnZoomOut);
            base.Controls.Add(this.btnZoomIn);
            base.Controls.Add(this.pnlReference);
            base.Controls.Add(this.pnlPosition);
            base.Controls.Add(this.map);
            base.Name = u.aph(114182);
            manager.ApplyResources(this, u.aph(114214));
            this.pnlPosition.ResumeLayout(false);
            this.pnlReference.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Paint handler hooked to map.PaintMapCE. Layers are drawn in a fixed order: libraries,
        /// stored points, frames, lines, reference items and finally the GPS marker. Later layers
        /// cover earlier ones.
        /// </summary>
        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            if (Document.SurveySet.IsRobustAzimuth)
            {
                this.azimuth = Document.EnvironmentSet.DirectionFilter.GetRobustAzimuth();
            }
            else
            {
                this.azimuth = Document.EnvironmentSet.DirectionFilter.GetSensitiveAzimuth();
            }
            // With walking direction on, the map turns by the negative heading so travel points
            // up; the arrow below then uses a fixed angle instead.
            if (Document.SurveySet.IsWalkingDirection)
            {
                this.map.PosConvertor.Rotate = -this.azimuth;
            }
            else
            {
                this.map.PosConvertor.Rotate = 0.0;
            }
            // These first bounds use the unrotated half extents, with X taken from ParentHeight
            // and Y from ParentWidth; the corner transforms below replace them.
            this.halfHeight = 0.5 * convertor.ParentHeight / convertor.Scale;
            this.halfWidth = 0.5 * convertor.ParentWidth / convertor.Scale;
            this.viewMinX = convertor.CenterX - this.halfHeight;
            this.viewMinY = convertor.CenterY - this.halfWidth;
            this.viewMaxX = convertor.CenterX + this.halfHeight;
            this.viewMaxY = convertor.CenterY + this.halfWidth;
            double topLeftX = 0.0;
            double topLeftY = 0.0;
            double bottomLeftX = 0.0;
            double bottomLeftY = 0.0;
            double topRightX = 0.0;
            double topRightY = 0.0;
            double bottomRightX = 0.0;
            double bottomRightY = 0.0;
            // The four screen corners are mapped back to survey coordinates and their min and max
            // taken. The resulting box still covers the screen when the map is rotated; at 45
            // degrees, for example, it is larger than the screen itself.
            convertor.ToSurveyPoint(0, 0, ref topLeftX, ref topLeftY);
            convertor.ToSurveyPoint(0, (int) convertor.ParentHeight, ref bottomLeftX, ref bottomLeftY);
            convertor.ToSurveyPoint((int) convertor.ParentWidth, 0, ref topRightX, ref topRightY);
            convertor.ToSurveyPoint((int) convertor.ParentWidth, (int) convertor.ParentHeight, ref bottomRightX, ref bottomRightY);
            this.viewMinX = Math.Min(Math.Min(topRightX, bottomRightX), Math.Min(topLeftX, bottomLeftX));
            this.viewMaxX = Math.Max(Math.Max(topRightX, bottomRightX), Math.Max(topLeftX, bottomLeftX));
            this.viewMinY = Math.Min(Math.Min(topRightY, bottomRightY), Math.Min(topLeftY, bottomLeftY));
            this.viewMaxY = Math.Max(Math.Max(topRightY, bottomRightY), Math.Max(topLeftY, bottomLeftY));
            // The library draws itself after its visibility and label flags are copied from the
            // survey settings.
            if (Document.SurveySet.IsPrintStorePtLib)
            {
                Document.ProjectData.ListStore.Visable = Document.SurveySet.IsPrintStorePtLib;
                Document.ProjectData.ListStore.DrawDescription = Document.SurveySet.IsPringDescription;
                Document.ProjectData.ListStore.DrawPointName = Document.SurveySet.IsPrintName;
                Document.ProjectData.ListStore.Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY);
            }
            // A power point is drawn only when its PointType is in DrawPowerPointTypes and its
            // position lies inside the view box.
            if (Document.MySet.IsPrintPowerPtLib)
            {
                for (int i = 0; i < Document.ProjectData.ListPowerPoint.Count; i++)
                {
                    if (((IList) Document.MySet.DrawPowerPointTypes).Contains(Document.ProjectData.ListPowerPoint[i].PointType) && this.IsInView(Document.ProjectData.ListPowerPoint[i].Xyh.x, Document.ProjectData.ListPowerPoint[i].Xyh.y, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY))
                    {
                        convertor.ToClientPoint(Document.ProjectData.ListPowerPoint[i].Xyh.x, Document.ProjectData.ListPowerPoint[i].Xyh.y, ref this.clientX, ref this.clientY);
                        // Each point is marked by a cross of two lines reaching 2 pixels either
                        // side of the centre.
                        g.DrawLine(this.blackPen, this.clientX, this.clientY - 2, this.clientX, this.clientY + 2);
                        g.DrawLine(this.blackPen, this.clientX - 2, this.clientY, this.clientX + 2, this.clientY);
                        if (Document.SurveySet.IsPrintName)
                        {
                            // The name goes up and to the right at y minus 15, and the description
                            // goes below in green at y plus 2.
                            g.DrawString(Document.ProjectData.ListPowerPoint[i].PointName, this.font, this.blackBrush, (float) (this.clientX + 2), (float) (this.clientY - 15));
                        }
                        if (Document.SurveySet.IsPringDescription)
                        {
                            g.DrawString(Document.ProjectData.ListPowerPoint[i].Description, this.font, this.greenBrush, (float) (this.clientX + 2), (float) (this.clientY + 2));
                        }
                    }
                }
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
            // Stored tower points have no visibility setting; every one inside the view is drawn
            // with the same cross and labels.
            for (int j = 0; j < Document.ProjectData.listStoreTSP.Count; j++)
            {
                if (this.IsInView(Document.ProjectData.listStoreTSP[j].Xyh.x, Document.ProjectData.listStoreTSP[j].Xyh.y, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY))
                {
                    convertor.ToClientPoint(Document.ProjectData.listStoreTSP[j].Xyh.x, Document.ProjectData.listStoreTSP[j].Xyh.y, ref this.clientX, ref this.clientY);
                    g.DrawLine(this.blackPen, this.clientX, this.clientY - 2, this.clientX, this.clientY + 2);
                    g.DrawLine(this.blackPen, this.clientX - 2, this.clientY, this.clientX + 2, this.clientY);
                    if (Document.SurveySet.IsPrintName)
                    {
                        g.DrawString(Document.ProjectData.listStoreTSP[j].PointName, this.font, this.blackBrush, (float) (this.clientX + 2), (float) (this.clientY - 15));
                    }
                    if (Document.SurveySet.IsPringDescription)
                    {
                        g.DrawString(Document.ProjectData.listStoreTSP[j].Description, this.font, this.greenBrush, (float) (this.clientX + 2), (float) (this.clientY + 2));
                    }
                }
            }
            // Each frame gets its name and a 4 by 4 pixel square at its centre, whether or not it
            // is in view.
            for (int k = 0; k < Document.ProjectData.ListPowerFrame.Count; k++)
            {
                this.lineX1 = 0;
                this.lineY1 = 0;
                convertor.ToClientPoint(Document.ProjectData.ListPowerFrame[k].x, Document.ProjectData.ListPowerFrame[k].y, ref this.lineX1, ref this.lineY1);
                g.DrawString(Document.ProjectData.ListPowerFrame[k].Name, this.font, this.blackBrush, (float) this.lineX1, (float) this.lineY1);
                g.DrawRectangle(this.blackPen, this.lineX1 - 2, this.lineY1 - 2, 4, 4);
            }
            // Full leg geometry is drawn only when IsDrawAllLegs is set; otherwise only the
            // centres above appear.
            if (Document.MySet.IsDrawAllLegs)
            {
                for (int m = 0; m < Document.ProjectData.ListPowerFrame.Count; m++)
                {
                    Document.ProjectData.ListPowerFrame[m].Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, this.blackPen, this.blackBrush, this.font);
                }
            }
            double startX = 0.0;
            double endX = 0.0;
            double startY = 0.0;
            double endY = 0.0;
            int visible = -1;
            // A later step may leave the pen blue, so its colour is set back before the
            // frame-to-frame lines are drawn.
            this.blackPen.Color = Color.Black;
            // Each pair of neighbouring frames, n and n+1, is passed with the view box to GetP1P2,
            // and a line is drawn only for a positive result. With N frames there are N-1
            // segments, so a list of zero or one frame draws nothing here.
            for (int n = 0; n < Document.ProjectData.ListPowerFrame.Count - 1; n++)
            {
                this.lineX1 = 0;
                this.lineY1 = 0;
                this.lineX2 = 0;
                this.lineY2 = 0;
                visible = PowerLine.GetP1P2(Document.ProjectData.ListPowerFrame[n].x, Document.ProjectData.ListPowerFrame[n].y, Document.ProjectData.ListPowerFrame[n + 1].x, Document.ProjectData.ListPowerFrame[n + 1].y, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, ref startX, ref startY, ref endX, ref endY);
                if (visible > 0)
                {
                    convertor.ToClientPoint(startX, startY, ref this.lineX1, ref this.lineY1);
                    convertor.ToClientPoint(endX, endY, ref this.lineX2, ref this.lineY2);
                    g.DrawLine(this.blackPen, this.lineX1, this.lineY1, this.lineX2, this.lineY2);
                }
            }
            // The reference line is drawn with the shared pen turned blue, which is set back to
            // black at once so later layers keep their colour.
            if (Document.MySet.IsRefLineSelected)
            {
                this.blackPen.Color = Color.Blue;
                Document.MySet.ReferencePowerLine.Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, this.blackPen, this.blackBrush, this.font);
                this.blackPen.Color = Color.Black;
            }
            // For a separate point, the two lines from the neighbouring poles to the peg are
            // drawn, then the two green diagonals through the corners set by CalcSeparateCorners.
            if ((Document.MySet.StakingPeg != null) && Document.MySet.StakingPeg.IsSeparatePt)
            {
                Document.MySet.PowerlineForSeparate[0].Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, this.blackPen, this.blackBrush, this.font);
                Document.MySet.PowerlineForSeparate[1].Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, this.blackPen, this.blackBrush, this.font);
                visible = PowerLine.GetP1P2(this.separateCorners[0].x, this.separateCorners[0].y, this.separateCorners[2].x, this.separateCorners[2].y, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, ref startX, ref startY, ref endX, ref endY);
                if (visible > 0)
                {
                    convertor.ToClientPoint(startX, startY, ref this.lineX1, ref this.lineY1);
                    convertor.ToClientPoint(endX, endY, ref this.lineX2, ref this.lineY2);
                    g.DrawLine(this.greenPen, this.lineX1, this.lineY1, this.lineX2, this.lineY2);
                }
                visible = PowerLine.GetP1P2(this.separateCorners[1].x, this.separateCorners[1].y, this.separateCorners[3].x, this.separateCorners[3].y, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, ref startX, ref startY, ref endX, ref endY);
                if (visible > 0)
                {
                    convertor.ToClientPoint(startX, startY, ref this.lineX1, ref this.lineY1);
                    convertor.ToClientPoint(endX, endY, ref this.lineX2, ref this.lineY2);
                    g.DrawLine(this.greenPen, this.lineX1, this.lineY1, this.lineX2, this.lineY2);
                }
            }
            // The reference point is drawn as a blue ring of radius 5 with a 6-pixel filled dot.
            // The brush is cast to SolidBrush to change its colour, which matches how Initialize
            // creates it.
            if (Document.MySet.IsRefPointAssigned)
            {
                convertor.ToClientPoint(Document.MySet.RefPoint.X, Document.MySet.RefPoint.Y, ref this.clientX, ref this.clientY);
                this.blackPen.Color = Color.Blue;
                ((SolidBrush)this.blackBrush).Color = Color.Blue;
                g.DrawEllipse(this.blackPen, this.clientX - 5, this.clientY - 5, 10, 10);
                g.FillEllipse(this.blackBrush, this.clientX - 3, this.clientY - 3, 6, 6);
                this.blackPen.Color = Color.Black;
                ((SolidBrush)this.blackBrush).Color = Color.Black;
            }
            // Without a connected or demo receiver, the paint stops here and no position marker is
            // drawn.
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                return;
            }
            // gpsX and gpsY come from the last ShowPosition call, so the marker lags until the
            // next fix arrives.
            convertor.ToClientPoint(this.gpsX, this.gpsY, ref this.clientX, ref this.clientY);
            if (this.IsInView(this.gpsX, this.gpsY, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY))
            {
                g.DrawEllipse(this.blackPen, this.clientX - 2, this.clientY - 2, 4, 4);
                g.FillEllipse(this.blackBrush, this.clientX - 2, this.clientY - 2, 4, 4);
                // The arrow is built in pixel units pointing along positive x: tip at 20, wings at
                // (-7, -7) and (-7, 7), and a tail notch at -5.
                double tipX = 20.0;
                double tipY = 0.0;
                double leftX = -7.0;
                double leftY = -7.0;
                double rightX = -7.0;
                double rightY = 7.0;
                double tailX = -5.0;
                double tailY = 0.0;
                double angle = 0.0;
                // Screen y grows downward, so turning by minus pi/2 points the arrow up. A heading
                // of 0 therefore points up, and pi/2 gives an angle of 0, which points right; in
                // walking mode the map is already turned, so the arrow always points up.
                if (Document.SurveySet.IsWalkingDirection)
                {
                    angle = -1.5707963267948966;
                }
                else
                {
                    angle = this.azimuth - 1.5707963267948966;
                }
                double temp;
                // A plain 2-D rotation of each vertex about the origin; temp keeps the old x
                // because x is overwritten before y is computed.
                double cos = Math.Cos(angle);
                double sin = Math.Sin(angle);
                temp = tipX;
                tipX = (temp * cos) - (tipY * sin);
                tipY = (temp * sin) + (tipY * cos);
                temp = leftX;
                leftX = (temp * cos) - (leftY * sin);
                leftY = (temp * sin) + (leftY * cos);
                temp = rightX;
                rightX = (temp * cos) - (rightY * sin);
                rightY = (temp * sin) + (rightY * cos);
                temp = tailX;
                tailX = (temp * cos) - (tailY * sin);
                tailY = (temp * sin) + (tailY * cos);
                // The rotated vertices are shifted onto the marker's pixel position.
                tipX += this.clientX;
                tipY += this.clientY;
                leftX += this.clientX;
                leftY += this.clientY;
                rightX += this.clientX;
                rightY += this.clientY;
                tailX += this.clientX;
                tailY += this.clientY;
                // Four lines join the wings to the tip and to the tail notch, giving an arrowhead
                // with a notched back.
                g.DrawLine(this.blackPen, (int) leftX, (int) leftY, (int) tipX, (int) tipY);
                g.DrawLine(this.blackPen, (int) rightX, (int) rightY, (int) tipX, (int) tipY);
                g.DrawLine(this.blackPen, (int) leftX, (int) leftY, (int) tailX, (int) tailY);
                g.DrawLine(this.blackPen, (int) rightX, (int) rightY, (int) tailX, (int) tailY);
            }
        }

        /// <summary>
        /// Prepares the page each time it is shown, and must be paired with Release. Without that
        /// pairing, the paint and GPS handlers would be added more than once.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // Release disposes these, so they are made again each time the page is shown.
            this.blackPen = new Pen(Color.Black);
            this.blackBrush = new SolidBrush(Color.Black);
            this.greenPen = new Pen(Color.Green);
            this.greenBrush = new SolidBrush(Color.Green);
            this.font = new Font(u.aph(114228), 8f, FontStyle.Regular);
            // Filling the peg combo can select a tower and run cmbPeg_SelectedIndexChanged, which
            // recentres the map and shows the reference panel. The lines at the end of this method
            // then return to the position panel.
            this.RefreshPegCombox();
            this.map.PaintMapCE += new DrawObjectHandler(this.Draw);
            // Restores the centre, scale and scale index that Release saved last time.
            this.map.UpdateConvert(Document.SurveySet.CurrentX, Document.SurveySet.CurrentY, Document.SurveySet.CurrentScaleFactor);
            this.map.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
            this.RegGps();
            // Fixed layout: both panels share the position (2, 198), and the page opens on the
            // position panel.
            base.Width = 240;
            this.pnlReference.Top = 198;
            this.pnlReference.Left = 2;
            this.pnlPosition.Top = 198;
            this.pnlPosition.Left = 2;
            this.pnlReference.Visible = false;
            this.pnlPosition.Visible = true;
            this.btnShowReference.Checked = false;
            this.btnShowPosition.Checked = true;
        }

        /// <summary>
        /// Mirrors Initialize. It disposes the drawing resources, removes both handlers and saves
        /// the map centre, scale and scale index into SurveySet for the next Initialize.
        /// </summary>
        protected override void Release()
        {
            this.blackPen.Dispose();
            this.blackBrush.Dispose();
            this.greenPen.Dispose();
            this.greenBrush.Dispose();
            this.font.Dispose();
            Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(this.OnGpsDataReceived);
            this.map.PaintMapCE -= new DrawObjectHandler(this.Draw);
            Document.SurveySet.CurrentX = this.map.PosConvertor.CenterX;
            Document.SurveySet.CurrentY = this.map.PosConvertor.CenterY;
            Document.SurveySet.CurrentScaleFactor = this.map.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = this.map.ScaleIndex;
        }

        /// <summary>
        /// The GPS event may be raised off the UI thread, so the update is marshalled with Invoke.
        /// Any exception from Invoke or ShowPosition is discarded, and that fix is simply not
        /// shown.
        /// </summary>
        private void OnGpsDataReceived(GpsPoint point)
        {
            EventHandler method = (sender, e) => this.ShowPosition(point);
            try
            {
                base.Invoke(method);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts one fix and refreshes the page. WGS84 B, L and H are reduced by the regulate
        /// offsets and H also by the antenna height. The result is converted to plane X, Y, h and
        /// reduced by the truckpt offsets, then the view, labels and reference values follow.
        /// </summary>
        private void ShowPosition(GpsPoint point)
        {
            this.latitude = point.Blh84.B - Document.ProjectData.Regulate.Db;
            this.longitude = point.Blh84.L - Document.ProjectData.Regulate.Dl;
            this.ellipsoidHeight = point.Blh84.H - Document.ProjectData.Regulate.Dh;
            this.ellipsoidHeight -= Document.EnvironmentSet.AntCurrent.AntH;
            Document.BLH2XYh(this.latitude, this.longitude, this.ellipsoidHeight, ref this.gpsX, ref this.gpsY, ref this.gpsH);
            this.gpsX -= Document.ProjectData.truckpt.Dx;
            this.gpsY -= Document.ProjectData.truckpt.Dy;
            this.gpsH -= Document.ProjectData.truckpt.Dh;
            // Passes the map's own convertor, so AutoAdjustView measures and moves the same view.
            this.AutoAdjustView(this.map.PosConvertor, this.gpsX, this.gpsY);
            // A BLHorXYH of 0 shows the geodetic values in DMS; any other value shows the plane
            // coordinates.
            if (Document.SurveySet.BLHorXYH == 0)
            {
                this.lblCoordX.Text = u.aph(224896) + Dms.ToString(this.latitude, Dms.StringType.DMS, true, true);
                this.lblCoordY.Text = u.aph(224904) + Dms.ToString(this.longitude, Dms.StringType.DMS, true, false);
                this.lblCoordH.Text = u.aph(224912) + this.ellipsoidHeight.ToString(u.aph(224920));
            }
            else
            {
                this.lblCoordX.Text = u.aph(224928) + this.gpsX.ToString(u.aph(224936));
                this.lblCoordY.Text = u.aph(224944) + this.gpsY.ToString(u.aph(224952));
                this.lblCoordH.Text = u.aph(224960) + this.gpsH.ToString(u.aph(224968));
            }
            this.lblXRms.Text = u.aph(224976) + point.XRms.ToString(u.aph(224984));
            this.lblYRms.Text = u.aph(224992) + point.YRms.ToString(u.aph(225000));
            this.lblHRms.Text = u.aph(225008) + point.HRms.ToString(u.aph(225016));
            // An assigned reference point takes precedence over a reference line. Distance is
            // horizontal, dH is the fix height minus the point's Z, and the line-only labels are
            // blanked.
            if (Document.MySet.IsRefPointAssigned)
            {
                double value = 0.0;
                this.lblRefInfo.Text = u.aph(225024) + Document.MySet.RefPoint.Name;
                value = Geometry.Distance(this.gpsX, this.gpsY, Document.MySet.RefPoint.X, Document.MySet.RefPoint.Y);
                this.lblDistance.Text = u.aph(225036) + value.ToString(u.aph(225046));
                value = this.gpsH - Document.MySet.RefPoint.Z;
                this.lblDeltaH.Text = u.aph(225054) + value.ToString(u.aph(225064));
                this.lblStartDistance.Text = "";
                this.lblEndDistance.Text = "";
                this.lblAngle.Text = "";
            }
            else if (Document.MySet.IsRefLineSelected)
            {
                double distance = 0.0;
                // Kept in the field so the store handlers can subtract the stored point's height
                // from it.
                this.deltaH = Document.MySet.ReferencePowerLine.GetQDDeltaH(this.gpsH);
                this.lblDeltaH.Text = u.aph(225072) + this.deltaH.ToString(u.aph(225082));
                distance = Document.MySet.ReferencePowerLine.GetQDDistance(this.gpsX, this.gpsY);
                this.lblStartDistance.Text = u.aph(225090) + distance.ToString(u.aph(225100));
                distance = Document.MySet.ReferencePowerLine.GetZDDistance(this.gpsX, this.gpsY);
                this.lblEndDistance.Text = u.aph(225108) + distance.ToString(u.aph(225118));
                distance = Document.MySet.ReferencePowerLine.GetS(this.gpsX, this.gpsY);
                this.lblDistance.Text = u.aph(225126) + distance.ToString(u.aph(225136));
                // Measures against the line from QD to ZD. The angle comes back in radians and is
                // shown in degrees, so pi/6 appears as 30.
                Document.MySet.ReferencePowerLine.GetPerDistance(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDx, Document.MySet.ReferencePowerLine.ZDy, this.gpsX, this.gpsY, ref this.sideFlag, ref this.perpendicularDistance, ref this.perpendicularAngle);
                string side = "";
                // A sideFlag of -1 selects the first side text; any other value, including 0,
                // selects the second.
                if (this.sideFlag == -1)
                {
                    side = u.aph(225144);
                }
                else
                {
                    side = u.aph(225150);
                }
                this.lblAngle.Text = side + u.aph(225156) + (this.perpendicularAngle * 180.0 / Math.PI).ToString(u.aph(225164)) + u.aph(225172);
                this.lblRefInfo.Text = side + u.aph(225178) + this.perpendicularDistance.ToString(u.aph(225186));
            }
            // Repaints so Draw picks up the new gpsX and gpsY.
            this.map.BeginDraw();
        }

        /// <summary>
        /// The two check buttons act as a pair: each handler sets both Checked states so only one
        /// panel is ever shown.
        /// </summary>
        private void btnShowPosition_Click(object sender, EventArgs e)
        {
            this.pnlReference.Visible = false;
            this.pnlPosition.Visible = true;
            this.btnShowPosition.Checked = true;
            this.btnShowReference.Checked = false;
        }

        private void btnShowReference_Click(object sender, EventArgs e)
        {
            this.pnlReference.Visible = true;
            this.pnlPosition.Visible = false;
            this.btnShowPosition.Checked = false;
            this.btnShowReference.Checked = true;
        }

        /// <summary>
        /// Reads the receiver's current data directly, not the last value ShowPosition handled.
        /// HRms is tested against the vertical tolerance and X and Y RMS against the horizontal
        /// one. The solution type must not be larger as an int; equal values pass, so with a
        /// tolerance of 0.05 an XRms of 0.05 passes and 0.051 fails.
        /// </summary>
        public bool IsToleranceChecked()
        {
            if (Document.GpsMsg.Position.Data.HRms > Document.SurveySet.VRMSTolerance)
            {
                return false;
            }
            if (Document.GpsMsg.Position.Data.XRms > Document.SurveySet.HRMSTolerance)
            {
                return false;
            }
            if (Document.GpsMsg.Position.Data.YRms > Document.SurveySet.HRMSTolerance)
            {
                return false;
            }
            if ((int) Document.GpsMsg.Position.Data.PositionType > (int) Document.SurveySet.SolutionTolerance)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The bounds are inclusive, so a point exactly on an edge counts as in view.
        /// </summary>
        public bool IsInView(double px, double py, double minx, double miny, double maxx, double maxy)
        {
            if (((px > maxx) || (px < minx)) || ((py < miny) || (py > maxy)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keep-focus takes precedence and recentres on every fix. Auto-focus recentres only when
        /// the point leaves the unrotated box. For example, with ParentHeight 300 and Scale 10, X
        /// may move 15 either side of CenterX before the view jumps.
        /// </summary>
        public void AutoAdjustView(ScreenPointConvertor convertor, double X, double Y)
        {
            if (Document.SurveySet.IsKeepFocusCurrent)
            {
                this.map.PosConvertor.CenterX = X;
                this.map.PosConvertor.CenterY = Y;
                return;
            }
            if (Document.SurveySet.IsAutoFocusCurrent)
            {
                double minX = convertor.CenterX - 0.5 * convertor.ParentHeight / convertor.Scale;
                double minY = convertor.CenterY - 0.5 * convertor.ParentWidth / convertor.Scale;
                double maxX = convertor.CenterX + 0.5 * convertor.ParentHeight / convertor.Scale;
                double maxY = convertor.CenterY + 0.5 * convertor.ParentWidth / convertor.Scale;
                if (!this.IsInView(X, Y, minX, minY, maxX, maxY))
                {
                    this.map.PosConvertor.CenterX = X;
                    this.map.PosConvertor.CenterY = Y;
                }
            }
        }

        /// <summary>
        /// Returns 0 for an empty string and for anything double.Parse rejects, including null,
        /// because every exception is caught. Parsing follows the current culture.
        /// </summary>
        public double MyDoubleParser(string str)
        {
            try
            {
                if (str == "")
                {
                    return 0.0;
                }
                return double.Parse(str);
            }
            catch
            {
                return 0.0;
            }
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            this.map.ZoomIn();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            this.map.ZoomOut();
        }

        /// <summary>
        /// Opens the frame table with this page as Boss. On OK it refills the tower combo and, if a
        /// reference line exists, fits the view to the box spanned by its two ends;
        /// map.AutoAdjustView takes minX, maxX, minY, maxY in that order.
        /// </summary>
        private void btnPowerFrameTable_Click(object sender, EventArgs e)
        {
            frmPowerFrameTable table = new frmPowerFrameTable {
                Boss = this
            };
            if (DialogResult.OK == table.ShowDialog())
            {
                this.RefreshPegCombox();
                if (Document.MySet.IsRefLineSelected)
                {
                    double x = 0.0;
                    double y = 0.0;
                    double num3 = 0.0;
                    double num4 = 0.0;
                    x = Math.Min(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.ZDx);
                    y = Math.Min(Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDy);
                    num3 = Math.Max(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.ZDx);
                    num4 = Math.Max(Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDy);
                    this.map.AutoAdjustView(x, num3, y, num4);
                }
            }
        }

        /// <summary>
        /// Fits the view to the stored, control and power points and to both ends of every line.
        /// The first point seeds the box through the first flag. If all four lists are empty, the
        /// box stays at (0, 0, 0, 0).
        /// </summary>
        private void btnViewAll_Click(object sender, EventArgs e)
        {
            double minX = 0.0;
            double minY = 0.0;
            double maxX = 0.0;
            double maxY = 0.0;
            bool first = true;
            Action<double, double> include = (px, py) =>
            {
                if (first)
                {
                    minX = maxX = px;
                    minY = maxY = py;
                    first = false;
                    return;
                }
                if (px > maxX)
                {
                    maxX = px;
                }
                if (px < minX)
                {
                    minX = px;
                }
                if (py > maxY)
                {
                    maxY = py;
                }
                if (py < minY)
                {
                    minY = py;
                }
            };
            for (int i = 0; i < Document.ProjectData.ListStore.Count; i++)
            {
                include(Document.ProjectData.ListStore[i].Xyh.x, Document.ProjectData.ListStore[i].Xyh.y);
            }
            for (int j = 0; j < Document.ProjectData.ListControl.Count; j++)
            {
                include(Document.ProjectData.ListControl[j].Xyh.x, Document.ProjectData.ListControl[j].Xyh.y);
            }
            for (int k = 0; k < Document.ProjectData.ListPowerPoint.Count; k++)
            {
                include(Document.ProjectData.ListPowerPoint[k].Xyh.x, Document.ProjectData.ListPowerPoint[k].Xyh.y);
            }
            for (int m = 0; m < Document.ProjectData.ListLines.Count; m++)
            {
                include(Document.ProjectData.ListLines[m].QDx, Document.ProjectData.ListLines[m].QDy);
                include(Document.ProjectData.ListLines[m].ZDx, Document.ProjectData.ListLines[m].ZDy);
            }
            this.map.AutoAdjustView(minX, maxX, minY, maxY);
            this.map.BeginDraw();
        }

        /// <summary>
        /// Centres on the receiver's current data using the same correction chain as ShowPosition.
        /// It returns without action when there is no connected or demo receiver.
        /// </summary>
        private void btnCenterCurrent_Click(object sender, EventArgs e)
        {
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                return;
            }
            double b = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            double l = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            double h = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
            h -= Document.EnvironmentSet.AntCurrent.AntH;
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
        /// Settings from the dialog decide what Draw shows, so an OK answer repaints.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == frmConfig.Instance.ShowDialog(this))
            {
                this.map.BeginDraw();
            }
        }

        /// <summary>
        /// Stores the live fix as a tower point. The guards run in order: receiver offline, no
        /// tower or leg chosen, then out of tolerance. The tolerance prompt defaults to its second
        /// button, so the user must choose to continue.
        /// </summary>
        private void btnStore_Click(object sender, EventArgs e)
        {
            if (Document.Gps.Status == QuadatiaGps.ConnectStatus.Offline)
            {
                MessageBox.Show(Resources.Zs9kv3yNDw());
                return;
            }
            if ((this.cmbLeg.SelectedIndex < 0) || (this.cmbPeg.SelectedIndex < 0))
            {
                MessageBox.Show(u.aph(114242));
                return;
            }
            if (!this.IsToleranceChecked())
            {
                DialogResult result = MessageBox.Show(Resources.sOhSwcd2PG(), Resources.amc(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            // The button stays disabled while the editor dialog is open and is enabled again
            // whatever the dialog returns.
            this.btnStore.Enabled = false;
            // The fix is read once so the coordinates and quality fields all come from the same
            // receiver data.
            GpsPoint data = Document.GpsMsg.Position.Data;
            TSPPoint point = new TSPPoint();
            // The name is the family name followed by the current PointID, for example family "P"
            // and ID 12 give "P12".
            point.PointName = Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString();
            point.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
            point.Blh84.B = data.Blh84.B - Document.ProjectData.Regulate.Db;
            point.Blh84.L = data.Blh84.L - Document.ProjectData.Regulate.Dl;
            // Same height reduction as ShowPosition: regulate offset first, then antenna height.
            point.Blh84.H = (data.Blh84.H - Document.ProjectData.Regulate.Dh) - point.AntHeight;
            Document.BLH2XYh(point.Blh84, ref point.Xyh);
            point.Xyh.x -= Document.ProjectData.truckpt.Dx;
            point.Xyh.y -= Document.ProjectData.truckpt.Dy;
            point.Xyh.h -= Document.ProjectData.truckpt.Dh;
            // Both store times get the same epoch, matching an AverageTimes of 1.
            point.StoreTime[0] = point.StoreTime[1] = Document.GpsMsg.Time.Data.ToString(u.aph(114260));
            point.Xrms = data.XRms;
            point.Yrms = data.YRms;
            point.Hrms = data.HRms;
            point.Solution = (int) data.PositionType;
            point.AverageTimes = 1;
            string description;
            if (!Document.SurveySet.IsUseCurrentMileAsPointStation)
            {
                description = Document.SurveySet.PointDescription;
            }
            else
            {
                description = Document.SurveySet.RoadStakePtSamplingStation.ToString();
            }
            point.Description = description;
            point.DiffAge = data.log;
            point.Pdop = Document.GpsMsg.Pdop.Data;
            point.Svs = Document.GpsMsg.Position.Data.TrackNum[0];
            // TspIndex is the leg index plus one, so the first leg is stored as 1.
            PowerFramePoint frame = this.GetTowerFrame(this.cmbPeg.SelectedIndex);
            point.TspIndexName = frame.Name;
            point.TspIndex = this.cmbLeg.SelectedIndex + 1;
            // Horizontal distance from the frame centre; a point at (3, 4) from a centre at (0, 0)
            // gives 5.
            point.OffSet = Math.Sqrt(Math.Pow(point.Xyh.x - frame.x, 2.0) + Math.Pow(point.Xyh.y - frame.y, 2.0));
            // The editor moves the height by the pole height typed there, and DeltaH with it.
            point.DeltaH = this.deltaH - point.Xyh.h;
            Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;
            DialogResult result2 = frmStorePointEditor.Instance.ShowDialog(point, this);
            this.btnStore.Enabled = true;
            if (result2 != DialogResult.OK)
            {
                return;
            }
            // Adds back the height as it stands after the editor. With deltaH 10 and h 2, DeltaH
            // is first 8; if the editor leaves h at 2.5, the final value is 10.5.
            point.DeltaH += point.Xyh.h;
            // The point is added to the in-memory list and also appended to the list's file.
            Document.ProjectData.listStoreTSP.Add(point);
            Document.ProjectData.listStoreTSP.AppendFile(point);
            this.map.BeginDraw();
        }

        /// <summary>
        /// Records a point whose coordinates come from the on-line dialog, not from GPS. BLH is
        /// derived from them with xyh2BLH, while the quality fields, time and description still
        /// come from the current receiver data.
        /// </summary>
        private void btnAddPointOnLine_Click(object sender, EventArgs e)
        {
            if (this.cmbPeg.SelectedIndex < 0)
            {
                MessageBox.Show(u.aph(114242));
                return;
            }
            if (frmAddPointOnLine.Instance.ShowDialog(this) == DialogResult.OK)
            {
                GpsPoint data = Document.GpsMsg.Position.Data;
                TSPPoint point = new TSPPoint();
                point.PointName = Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString();
                point.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
                point.Xyh.x = frmAddPointOnLine.Instance.X;
                point.Xyh.y = frmAddPointOnLine.Instance.Y;
                point.Xyh.h = frmAddPointOnLine.Instance.H;
                Document.xyh2BLH(point.Xyh, ref point.Blh84);
                point.StoreTime[0] = point.StoreTime[1] = Document.GpsMsg.Time.Data.ToString(u.aph(114302));
                point.Xrms = data.XRms;
                point.Yrms = data.YRms;
                point.Hrms = data.HRms;
                point.Solution = (int) data.PositionType;
                point.AverageTimes = 1;
                string description;
                if (!Document.SurveySet.IsUseCurrentMileAsPointStation)
                {
                    description = Document.SurveySet.PointDescription;
                }
                else
                {
                    description = Document.SurveySet.RoadStakePtSamplingStation.ToString();
                }
                point.Description = description;
                point.DiffAge = data.log;
                point.Pdop = Document.GpsMsg.Pdop.Data;
                point.Svs = Document.GpsMsg.Position.Data.TrackNum[0];
                PowerFramePoint frame = this.GetTowerFrame(this.cmbPeg.SelectedIndex);
                point.TspIndexName = frame.Name;
                // Only the tower is checked above, so with no leg selected SelectedIndex is -1 and
                // TspIndex becomes 0.
                point.TspIndex = this.cmbLeg.SelectedIndex + 1;
                point.OffSet = Math.Sqrt(Math.Pow(point.Xyh.x - frame.x, 2.0) + Math.Pow(point.Xyh.y - frame.y, 2.0));
                point.DeltaH = this.deltaH - point.Xyh.h;
                Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;
                DialogResult result = frmStorePointEditor.Instance.ShowDialog(point, this);
                this.btnStore.Enabled = true;
                if (result != DialogResult.OK)
                {
                    return;
                }
                point.DeltaH += point.Xyh.h;
                Document.ProjectData.listStoreTSP.Add(point);
                Document.ProjectData.listStoreTSP.AppendFile(point);
                this.map.BeginDraw();
            }
        }

        /// <summary>
        /// Builds a power point from the side dialog's X, Y, H and their BLH conversion, marked
        /// IsSwepPt. The list receives the second dialog's PresentPowerPoint, not the local object,
        /// and the power point list and file are updated only when both dialogs return OK.
        /// </summary>
        private void btnAddPointBySide_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == frmAddPointBySide.Instance.ShowDialog(this))
            {
                PowerPoint point = new PowerPoint();
                point.Xyh.x = frmAddPointBySide.Instance.X;
                point.Xyh.y = frmAddPointBySide.Instance.Y;
                point.Xyh.h = frmAddPointBySide.Instance.H;
                double b = 0.0;
                double l = 0.0;
                double h = 0.0;
                Document.xyh2BLH(frmAddPointBySide.Instance.X, frmAddPointBySide.Instance.Y, frmAddPointBySide.Instance.H, ref b, ref l, ref h);
                point.Blh84.B = b;
                point.Blh84.L = l;
                point.Blh84.H = h;
                point.IsSwepPt = true;
                if (frmStorePowerPointDH.Instance.ShowDialog(this, point, 0.0) == DialogResult.OK)
                {
                    Document.ProjectData.ListPowerPoint.Add(frmStorePowerPointDH.Instance.PresentPowerPoint);
                    Document.ProjectData.ListPowerPoint.AppendFile(frmStorePowerPointDH.Instance.PresentPowerPoint);
                    this.map.BeginDraw();
                }
            }
        }

        /// <summary>
        /// Rebuilding the leg list can select leg 0 and set the reference line through
        /// cmbLeg_SelectedIndexChanged. Only then is the peg stored in StakingPeg, and the leg flag
        /// cleared. A SelectedIndex of -1 makes GetTowerFrame return null, so the map is not
        /// recentred.
        /// </summary>
        private void cmbPeg_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshLegCombox();
            Document.MySet.IsRefLegSelected = false;
            Document.MySet.StakingPeg = this.GetTowerFrame(this.cmbPeg.SelectedIndex);
            this.btnShowReference_Click(sender, e);
            if (Document.MySet.StakingPeg != null)
            {
                this.map.PosConvertor.CenterX = Document.MySet.StakingPeg.x;
                this.map.PosConvertor.CenterY = Document.MySet.StakingPeg.y;
            }
            this.map.BeginDraw();
        }

        /// <summary>
        /// The check button is cleared at once so it acts as a push button. The dialog edits the
        /// static separateFrame and PoleForAdd through ref.
        /// </summary>
        private void btnSeparateFrame_Click(object sender, EventArgs e)
        {
            this.btnSeparateFrame.Checked = false;
            if (frmSeparatePowerFrameEditor.MyShowDialog(base.Parent as frmElectric, ref separateFrame, ref Document.MySet.PoleForAdd) == DialogResult.OK)
            {
                separateFrame.flag = true;
                separateFrame.IsSeparatePt = true;
                this.cmbPeg.Items.Clear();
                this.cmbPeg.Text = "";
                // IndexOf stops the shared separate frame from being added again on later edits.
                if (Document.ProjectData.ListPowerFrame.IndexOf(separateFrame) == -1)
                {
                    Document.ProjectData.ListPowerFrame.Add(separateFrame);
                }
                Document.MySet.StakingPeg = separateFrame;
                // The frame appears in the combo only if IsTow is set, because RefreshPegCombox
                // lists only those frames.
                this.RefreshPegCombox();
                // The corner span is twice Length[0], so each green diagonal in Draw is four times
                // Length[0] long.
                this.CalcSeparateCorners(Document.MySet.PoleForAdd[0].Xyh.x, Document.MySet.PoleForAdd[0].Xyh.y, Document.MySet.StakingPeg.x, Document.MySet.StakingPeg.y, Document.MySet.PoleForAdd[1].Xyh.x, Document.MySet.PoleForAdd[1].Xyh.y, Document.MySet.StakingPeg.Length[0] * 2.0, ref this.separateCorners[0].x, ref this.separateCorners[0].y, ref this.separateCorners[1].x, ref this.separateCorners[1].y, ref this.separateCorners[2].x, ref this.separateCorners[2].y, ref this.separateCorners[3].x, ref this.separateCorners[3].y);
                Document.MySet.PowerlineForSeparate[0].QDName = Document.MySet.PoleForAdd[0].PointName;
                Document.MySet.PowerlineForSeparate[0].QDx = Document.MySet.PoleForAdd[0].Xyh.x;
                Document.MySet.PowerlineForSeparate[0].QDy = Document.MySet.PoleForAdd[0].Xyh.y;
                Document.MySet.PowerlineForSeparate[0].QDh = Document.MySet.PoleForAdd[0].Xyh.h;
                Document.MySet.PowerlineForSeparate[0].ZDName = Document.MySet.StakingPeg.Name;
                Document.MySet.PowerlineForSeparate[0].ZDx = Document.MySet.StakingPeg.x;
                Document.MySet.PowerlineForSeparate[0].ZDy = Document.MySet.StakingPeg.y;
                Document.MySet.PowerlineForSeparate[0].ZDh = Document.MySet.StakingPeg.h;
                Document.MySet.PowerlineForSeparate[1].QDName = Document.MySet.StakingPeg.Name;
                Document.MySet.PowerlineForSeparate[1].QDx = Document.MySet.StakingPeg.x;
                Document.MySet.PowerlineForSeparate[1].QDy = Document.MySet.StakingPeg.y;
                Document.MySet.PowerlineForSeparate[1].QDh = Document.MySet.StakingPeg.h;
                Document.MySet.PowerlineForSeparate[1].ZDName = Document.MySet.PoleForAdd[1].PointName;
                Document.MySet.PowerlineForSeparate[1].ZDx = Document.MySet.PoleForAdd[1].Xyh.x;
                Document.MySet.PowerlineForSeparate[1].ZDy = Document.MySet.PoleForAdd[1].Xyh.y;
                Document.MySet.PowerlineForSeparate[1].ZDh = Document.MySet.PoleForAdd[1].Xyh.h;
                if (Document.MySet.IsRefLineSelected)
                {
                    double x = 0.0;
                    double y = 0.0;
                    double num3 = 0.0;
                    double num4 = 0.0;
                    x = Math.Min(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.ZDx);
                    y = Math.Min(Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDy);
                    num3 = Math.Max(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.ZDx);
                    num4 = Math.Max(Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDy);
                    this.map.AutoAdjustView(x, num3, y, num4);
                }
            }
        }

        /// <summary>
        /// Builds the reference line from the chosen frame's centre to the chosen leg point.
        /// Nothing happens without a frame or without valid task points, and a leg index of -1 is
        /// ignored.
        /// </summary>
        private void cmbLeg_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.cmbPeg.SelectedIndex;
            PowerFramePoint point = this.GetTowerFrame(index);
            if (point == null)
            {
                return;
            }
            if (!point.IsTaskPointValid)
            {
                return;
            }
            if (this.cmbLeg.SelectedIndex != -1)
            {
                PowerLine line = new PowerLine();
                line.QDName = point.Name;
                line.QDx = point.x;
                line.QDy = point.y;
                line.QDh = point.h;
                line.ZDName = this.GetLegName(this.cmbLeg.SelectedIndex);
                // Indexes 0 to 3 read TaskPoints; higher indexes read AddTaskPoints shifted by 4,
                // so index 6 uses AddTaskPoints[2].
                if (this.cmbLeg.SelectedIndex < 4)
                {
                    line.ZDx = point.TaskPoints[this.cmbLeg.SelectedIndex].x;
                    line.ZDy = point.TaskPoints[this.cmbLeg.SelectedIndex].y;
                    line.ZDh = point.TaskPoints[this.cmbLeg.SelectedIndex].h;
                }
                else
                {
                    line.ZDx = point.AddTaskPoints[this.cmbLeg.SelectedIndex - 4].x;
                    line.ZDy = point.AddTaskPoints[this.cmbLeg.SelectedIndex - 4].y;
                    line.ZDh = point.AddTaskPoints[this.cmbLeg.SelectedIndex - 4].h;
                }
                // The line is stored in Document.MySet so Draw and ShowPosition use it. The
                // reference panel is then shown and the view fitted to the line's box.
                Document.MySet.ReferencePowerLine = line;
                Document.MySet.IsRefLineSelected = true;
                this.map.BeginDraw();
                this.btnShowReference_Click(sender, e);
                if (Document.MySet.IsRefLineSelected)
                {
                    double x = 0.0;
                    double y = 0.0;
                    double num3 = 0.0;
                    double num4 = 0.0;
                    x = Math.Min(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.ZDx);
                    y = Math.Min(Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDy);
                    num3 = Math.Max(Document.MySet.ReferencePowerLine.QDx, Document.MySet.ReferencePowerLine.ZDx);
                    num4 = Math.Max(Document.MySet.ReferencePowerLine.QDy, Document.MySet.ReferencePowerLine.ZDy);
                    this.map.AutoAdjustView(x, num3, y, num4);
                }
            }
        }

        /// <summary>
        /// Gives the twelve names for indexes 0 to 11, matching the most the leg combo can hold (4
        /// plus 8); any other index gets an empty string.
        /// </summary>
        private string GetLegName(int legIndex)
        {
            switch (legIndex)
            {
                case 0:
                    return u.aph(114344);

                case 1:
                    return u.aph(114350);

                case 2:
                    return u.aph(114356);

                case 3:
                    return u.aph(114362);

                case 4:
                    return u.aph(114368);

                case 5:
                    return u.aph(114378);

                case 6:
                    return u.aph(114388);

                case 7:
                    return u.aph(114398);

                case 8:
                    return u.aph(114408);

                case 9:
                    return u.aph(114418);

                case 10:
                    return u.aph(114428);

                case 11:
                    return u.aph(114438);

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Lists the IsTow frames by name and clears StakingPeg when there are none. With no
        /// StakingPeg, the first entry is chosen, or -1 when the list is empty. Otherwise the entry
        /// matching the peg's name is selected, and with duplicate names the first match wins.
        /// Selecting an entry raises cmbPeg_SelectedIndexChanged.
        /// </summary>
        public void RefreshPegCombox()
        {
            this.cmbPeg.Items.Clear();
            this.cmbPeg.Text = "";
            for (int i = 0; i < Document.ProjectData.ListPowerFrame.Count; i++)
            {
                if (Document.ProjectData.ListPowerFrame[i].IsTow)
                {
                    this.cmbPeg.Items.Add(Document.ProjectData.ListPowerFrame[i].Name);
                }
            }
            if (this.cmbPeg.Items.Count == 0)
            {
                Document.MySet.StakingPeg = null;
            }
            if (Document.MySet.StakingPeg == null)
            {
                if (this.cmbPeg.Items.Count > 0)
                {
                    this.cmbPeg.SelectedIndex = 0;
                    return;
                }
                this.cmbPeg.SelectedIndex = -1;
                return;
            }
            int index = this.cmbPeg.Items.IndexOf(Document.MySet.StakingPeg.Name);
            if (index >= 0)
            {
                this.cmbPeg.SelectedIndex = index;
                return;
            }
            // The stored peg's name is not in the list, so no tower stays selected and the leg
            // list is emptied.
            this.cmbLeg.Items.Clear();
            this.cmbLeg.Text = "";
        }

        /// <summary>
        /// Fills the leg list for the selected tower: four legs always, and eight more when
        /// AngleForSplit is not 0. Selecting leg 0 raises cmbLeg_SelectedIndexChanged, which sets
        /// the reference line. If the task points are not valid, the list is left empty.
        /// </summary>
        public void RefreshLegCombox()
        {
            if (this.cmbPeg.SelectedIndex >= 0)
            {
                this.cmbLeg.Items.Clear();
                PowerFramePoint point = this.GetTowerFrame(this.cmbPeg.SelectedIndex);
                if (point == null)
                {
                    return;
                }
                if (point.IsTaskPointValid)
                {
                    this.cmbLeg.Items.Add(u.aph(114448));
                    this.cmbLeg.Items.Add(u.aph(114454));
                    this.cmbLeg.Items.Add(u.aph(114460));
                    this.cmbLeg.Items.Add(u.aph(114466));
                    if (point.AngleForSplit != 0.0)
                    {
                        this.cmbLeg.Items.Add(u.aph(114472));
                        this.cmbLeg.Items.Add(u.aph(114482));
                        this.cmbLeg.Items.Add(u.aph(114492));
                        this.cmbLeg.Items.Add(u.aph(114502));
                        this.cmbLeg.Items.Add(u.aph(114512));
                        this.cmbLeg.Items.Add(u.aph(114522));
                        this.cmbLeg.Items.Add(u.aph(114532));
                        this.cmbLeg.Items.Add(u.aph(114542));
                    }
                    this.cmbLeg.SelectedIndex = 0;
                }
            }
            else
            {
                this.cmbLeg.Items.Clear();
                this.cmbLeg.Text = "";
            }
        }

        /// <summary>
        /// Turns a combo index into a ListPowerFrame entry by counting only IsTow frames. With
        /// frames [tower, other, tower], index 1 returns the third. A negative or too-large index
        /// returns null.
        /// </summary>
        private PowerFramePoint GetTowerFrame(int towerIndex)
        {
            int count = 0;
            for (int i = 0; i < Document.ProjectData.ListPowerFrame.Count; i++)
            {
                if (Document.ProjectData.ListPowerFrame[i].IsTow)
                {
                    if (count == towerIndex)
                    {
                        return Document.ProjectData.ListPowerFrame[i];
                    }
                    count++;
                }
            }
            return null;
        }

        /// <summary>
        /// F2, Return and Space all store a point. The zoom bindings use the combined Keys values
        /// as written, E fits all points, and the arrow keys pan the map.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnStore, Keys.F2, new EventHandler(this.btnStore_Click), Resources.Qr29q17LVs());
            base.AddKey(this.btnStore, Keys.Return, new EventHandler(this.btnStore_Click), Resources.Qr29q17LVs());
            base.AddKey(this.btnStore, Keys.Space, new EventHandler(this.btnStore_Click), Resources.Qr29q17LVs());
            base.AddKey(this.btnZoomIn, ((Keys.RButton | Keys.MButton) | Keys.Space) | Keys.Control, new EventHandler(this.btnZoomIn_Click), Resources.amG0FZYJtc());
            base.AddKey(this.btnZoomOut, (Keys.Back | Keys.Space) | Keys.Control, new EventHandler(this.btnZoomOut_Click), Resources.oHB0Wmy84H());
            base.AddKey(this.btnViewAll, Keys.E, new EventHandler(this.btnViewAll_Click), u.aph(114552));
            base.AddKey(this.map, Keys.Left, new EventHandler(this.map.ViewLeft), Resources.tcc9eZsww9());
            base.AddKey(this.map, Keys.Right, new EventHandler(this.map.ViewRight), Resources.TDW92Ou0km());
            base.AddKey(this.map, Keys.Up, new EventHandler(this.map.ViewUp), Resources.ESS9HlJlxa());
            base.AddKey(this.map, Keys.Down, new EventHandler(this.map.ViewDown), Resources.anx());
        }

        /// <summary>
        /// Release removes the same handler method, so each RegGps call needs one matching Release.
        /// </summary>
        public void RegGps()
        {
            Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(this.OnGpsDataReceived);
        }

        /// <summary>
        /// Places four points at distance size from the peg along two crossing axes. The axes are
        /// turned to the azimuth from the first pole to the peg, plus or minus half the angle at
        /// the peg, depending on direction. With a rotation of 0 they sit at (-size, 0), (0,
        /// -size), (size, 0) and (0, size) around the centre.
        /// </summary>
        private void CalcSeparateCorners(double x1, double y1, double centerX, double centerY, double x2, double y2, double size, ref double corner0X, ref double corner0Y, ref double corner1X, ref double corner1Y, ref double corner2X, ref double corner2Y, ref double corner3X, ref double corner3Y)
        {
            int direction = 0;
            double angle = 0.0;
            // Fills direction and the angle between the two pole directions at the centre point;
            // direction -1 makes the bisector turn the other way.
            Geometry.GetDirectionandAngel(x1, y1, centerX, centerY, x2, y2, ref direction, ref angle);
            double halfAngle = angle / 2.0;
            double lineAzimuth = Geometry.GetAzimuth(x1, y1, centerX, centerY);
            double rotation = 0.0;
            if (direction == -1)
            {
                rotation = lineAzimuth - halfAngle;
            }
            else
            {
                rotation = lineAzimuth + halfAngle;
            }
            corner0X = -size;
            corner0Y = 0.0;
            corner1X = 0.0;
            corner1Y = -size;
            corner2X = size;
            corner2Y = 0.0;
            corner3X = 0.0;
            corner3Y = size;
            double temp = 0.0;
            // The same rotation as Draw's arrow: temp keeps each old x while y is computed from
            // it.
            temp = corner0X;
            corner0X = Math.Cos(rotation) * corner0X - Math.Sin(rotation) * corner0Y;
            corner0Y = temp * Math.Sin(rotation) + corner0Y * Math.Cos(rotation);
            temp = corner1X;
            corner1X = Math.Cos(rotation) * corner1X - Math.Sin(rotation) * corner1Y;
            corner1Y = temp * Math.Sin(rotation) + corner1Y * Math.Cos(rotation);
            temp = corner2X;
            corner2X = Math.Cos(rotation) * corner2X - Math.Sin(rotation) * corner2Y;
            corner2Y = temp * Math.Sin(rotation) + corner2Y * Math.Cos(rotation);
            temp = corner3X;
            corner3X = Math.Cos(rotation) * corner3X - Math.Sin(rotation) * corner3Y;
            corner3Y = temp * Math.Sin(rotation) + corner3Y * Math.Cos(rotation);
            // The rotated offsets are moved onto the peg so the corners end up in survey
            // coordinates.
            corner0X += centerX;
            corner0Y += centerY;
            corner1X += centerX;
            corner1Y += centerY;
            corner2X += centerX;
            corner2Y += centerY;
            corner3X += centerX;
            corner3Y += centerY;
        }
    }
}
