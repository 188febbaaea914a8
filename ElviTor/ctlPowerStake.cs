/*
 * Drives a power-line staking page: a map that draws the project's point libraries, the chain of
 * power frames and the selected stake leg, with panels that show the live GPS position and the
 * offsets to the chosen reference. Each GPS fix arrives through OnGpsNewData and is corrected by
 * the same datum, antenna-height and offset steps used by centring and storing, then feeds the
 * labels and the map redraw. Choosing a peg in cmbPeg fills cmbLeg, and choosing a leg builds the
 * reference line that Draw and the stake panel read from Document.MySet. Map clicks pick the
 * nearest object and step a small measure-mode state machine for line, angle, add-peg and recheck
 * tasks. Initialize restores the saved map view and subscribes to GPS, and Release undoes both, so
 * the two must stay paired.
 */
namespace ElviTor
{
    using ElviTor.Properties;
    using rUHBvwwu75Tn9nAqTc;
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using QUADATIA;
    using QUADATIA.CommunicationLibrary;
    using QUADATIA.Data;
    using QUADATIA.UI;
    using QUADATIA.UI.Controls;

    /// <summary>
    /// A staking page built on UserControlEx whose state lives partly in its own fields and partly
    /// in Document.MySet and Document.SurveySet, which other pages read too, so clearing
    /// StakingPeg, ReferencePegLeg or IsRefLegSelected here changes what they see.
    /// </summary>
    public class ctlPowerStake : UserControlEx, IRoadStakeView
    {
        /// <summary>
        /// Owns the PanelEx and QUADATIAButton instances that InitializeComponent builds with it,
        /// so Dispose(true) releases them along with this container.
        /// </summary>
        private IContainer components;
        private Label lblLatitudeOrX;
        private Label lblLongitudeOrY;
        private MapCE mapView;
        private Label lblYRms;
        private Label lblXRms;
        private Label lblHRms;
        private Label lblHeight;
        private PanelEx pnlPosition;
        private PanelEx pnlInfo;
        private PanelEx pnlStake;
        private ComboBox cmbPeg;
        private Label lblDistance;
        private Label lblReference;
        private Label lblDeltaH;
        private Label lblAngle;
        private Label lblEndDistance;
        private Label lblStartDistance;
        private QUADATIAButton btnZoomIn;
        private QUADATIAButton btnZoomOut;
        private QUADATIAButton btnCenterCurrent;
        private QUADATIAButton btnFullExtent;
        private QUADATIAButton btnPowerFrameTable;
        private QUADATIAButton btnConfig;
        private TextBox txtInfo;
        private QUADATIAButton btnStore;
        private ComboBox cmbLeg;
        private ImageButton btnShowPosition;
        private ImageButton btnShowStake;
        private ImageButton btnShowInfo;
        private ImageButton btnAddPeg;
        private ImageButton btnRecheckPeg;
        private ImageButton btnMeasureAngle;
        private ImageButton btnMeasureLine;
        /// <summary>
        /// Set only in mapView_Click when a power frame lies inside the click box, together with
        /// SelectedPegIndex; clicks that hit only other point kinds leave both as they were. The
        /// add-peg and recheck modes (6 and 7) read them.
        /// </summary>
        public PowerFramePoint SelectedPeg;
        public int SelectedPegIndex;
        public double CurrentX;
        public double CurrentY;
        /// <summary>
        /// Pixel position of the last map click relative to the map control, taken from the mouse
        /// position at the time of the click.
        /// </summary>
        public int MouseClickMapX;
        public int MouseClickMapY;
        /// <summary>
        /// Cleared at the start of every map click and set when any object lies inside the click
        /// box; Draw rings the selection in red only while it is true.
        /// </summary>
        public bool IsPointSelected;
        /// <summary>
        /// The selected object's survey coordinates, filled from the same source as selectedX_Draw
        /// and selectedY_Draw in every branch of mapView_Click; the measure modes copy these into
        /// measurePoints.
        /// </summary>
        public double selectedX;
        public double selectedY;
        public double selectedH;
        public double selectedX_Draw;
        public double selectedY_Draw;
        /// <summary>
        /// 0 means no measurement is running; 1 is a two-point line, 2 a three-point angle, 6 add
        /// peg and 7 recheck peg, as set by SetMeasureMode and read by mapView_Click and Draw.
        /// </summary>
        private int measureMode;
        /// <summary>
        /// Keeps the kind of the last finished measurement after measureMode drops back to 0, so
        /// Draw can keep showing its green line (1) or angle legs (2) until a new mode is chosen.
        /// </summary>
        private int lastMeasureMode;
        /// <summary>
        /// How many slots of measurePoints are filled in the current measurement; reset to 0
        /// whenever a mode is entered, left or finished.
        /// </summary>
        private int measurePointCount;
        /// <summary>
        /// Latitude, longitude and height of the latest fix after removing the project's Regulate
        /// offsets and, for the height, the antenna height; shown when SurveySet.BLHorXYH is 0.
        /// </summary>
        private double currentB;
        private double currentL;
        private double currentH;
        /// <summary>
        /// Grid position of the latest fix after BLH2XYh and the truckpt offsets; Draw uses it for
        /// the position arrow and the dashed guide line to the leg start.
        /// </summary>
        private double currentGridX;
        private double currentGridY;
        private double currentGridH;
        /// <summary>
        /// Scratch pixel coordinates shared by Draw's ToClientPoint calls; each drawing step
        /// overwrites them, so none of these values carry meaning between steps.
        /// </summary>
        private int screenX;
        private int screenY;
        private int screenX1;
        private int screenY1;
        private int screenX2;
        private int screenY2;
        /// <summary>
        /// Heading taken from the direction filter at each Draw, robust or sensitive per
        /// SurveySet.IsRobustAzimuth; it is used in radians both for map rotation and for the arrow
        /// angle.
        /// </summary>
        private double azimuth;
        private double halfViewHeight;
        private double halfViewWidth;
        /// <summary>
        /// Survey-space bounding box of the visible map, recomputed at the start of every Draw from
        /// the four screen corners; point culling and the frame and leg Draw calls all test against
        /// it.
        /// </summary>
        private double viewMinX;
        private double viewMinY;
        private double viewMaxX;
        private double viewMaxY;
        /// <summary>
        /// Three slots: a line measurement fills indexes 0 and 1, an angle fills 0, 1 and 2 with
        /// the vertex at index 1.
        /// </summary>
        private PowerXYZ[] measurePoints = new PowerXYZ[3];
        /// <summary>
        /// One pen serves every shape in Draw; each coloured section sets its colour and sets it
        /// back to black afterwards, and the dashed section resets DashStyle to Solid, so later
        /// shapes start from a black solid pen.
        /// </summary>
        private Pen pen = new Pen(Color.Black);
        private Brush textBrush = new SolidBrush(Color.Black);
        private Brush descriptionBrush = new SolidBrush(Color.Green);
        /// <summary>
        /// Disposed in Release and created again in Initialize, as are pen and textBrush; Draw must
        /// not run between those two calls.
        /// </summary>
        private Font font = new Font(rUHBvwwu75Tn9nAqTc.u.aph(51586), 8f, FontStyle.Regular);

        /// <summary>
        /// Releases the designer container and the components registered with it before the base
        /// class disposes the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the page layout from the resource manager and wires every button, combo box and
        /// map click to its handler. The three info panels are laid over one another; Initialize
        /// places them at the same spot and shows only the position panel, and the ShowPosition,
        /// ShowStake and ShowInfo buttons switch which one is visible. The ScaleIndex set here is
        /// replaced in Initialize by the saved one.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlPowerStake));
            this.lblHeight = new Label();
            this.lblLatitudeOrX = new Label();
            this.lblLongitudeOrY = new Label();
            this.mapView = new MapCE();
            this.lblYRms = new Label();
            this.lblXRms = new Label();
            this.lblHRms = new Label();
            this.pnlPosition = new PanelEx(this.components);
            this.pnlInfo = new PanelEx(this.components);
            this.txtInfo = new TextBox();
            this.pnlStake = new PanelEx(this.components);
            this.lblAngle = new Label();
            this.lblStartDistance = new Label();
            this.lblEndDistance = new Label();
            this.lblReference = new Label();
            this.lblDistance = new Label();
            this.lblDeltaH = new Label();
            this.cmbPeg = new ComboBox();
            this.btnZoomIn = new QUADATIAButton(this.components);
            this.btnZoomOut = new QUADATIAButton(this.components);
            this.btnCenterCurrent = new QUADATIAButton(this.components);
            this.btnFullExtent = new QUADATIAButton(this.components);
            this.btnPowerFrameTable = new QUADATIAButton(this.components);
            this.btnConfig = new QUADATIAButton(this.components);
            this.btnStore = new QUADATIAButton(this.components);
            this.cmbLeg = new ComboBox();
            this.btnShowPosition = new ImageButton();
            this.btnShowStake = new ImageButton();
            this.btnShowInfo = new ImageButton();
            this.btnAddPeg = new ImageButton();
            this.btnRecheckPeg = new ImageButton();
            this.btnMeasureAngle = new ImageButton();
            this.btnMeasureLine = new ImageButton();
            this.pnlPosition.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlStake.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.lblHeight, rUHBvwwu75Tn9nAqTc.u.aph(49172));
            this.lblHeight.Name = rUHBvwwu75Tn9nAqTc.u.aph(49196);
            resources.ApplyResources(this.lblLatitudeOrX, rUHBvwwu75Tn9nAqTc.u.aph(49220));
            this.lblLatitudeOrX.Name = rUHBvwwu75Tn9nAqTc.u.aph(49244);
            resources.ApplyResources(this.lblLongitudeOrY, rUHBvwwu75Tn9nAqTc.u.aph(49268));
            this.lblLongitudeOrY.Name = rUHBvwwu75Tn9nAqTc.u.aph(49292);
            this.mapView.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.mapView, rUHBvwwu75Tn9nAqTc.u.aph(49316));
            this.mapView.Name = rUHBvwwu75Tn9nAqTc.u.aph(49332);
            this.mapView.ScaleIndex = 0x1c;
            this.mapView.Click += new EventHandler(this.mapView_Click);
            resources.ApplyResources(this.lblYRms, rUHBvwwu75Tn9nAqTc.u.aph(49348));
            this.lblYRms.Name = rUHBvwwu75Tn9nAqTc.u.aph(49364);
            resources.ApplyResources(this.lblXRms, rUHBvwwu75Tn9nAqTc.u.aph(49380));
            this.lblXRms.Name = rUHBvwwu75Tn9nAqTc.u.aph(49396);
            resources.ApplyResources(this.lblHRms, rUHBvwwu75Tn9nAqTc.u.aph(49412));
            this.lblHRms.Name = rUHBvwwu75Tn9nAqTc.u.aph(49428);
            this.pnlPosition.BoardColor = Color.Black;
            this.pnlPosition.BoardLine = true;
            this.pnlPosition.Controls.Add(this.lblLatitudeOrX);
            this.pnlPosition.Controls.Add(this.lblLongitudeOrY);
            this.pnlPosition.Controls.Add(this.lblYRms);
            this.pnlPosition.Controls.Add(this.lblHeight);
            this.pnlPosition.Controls.Add(this.lblXRms);
            this.pnlPosition.Controls.Add(this.lblHRms);
            resources.ApplyResources(this.pnlPosition, rUHBvwwu75Tn9nAqTc.u.aph(49444));
            this.pnlPosition.Name = rUHBvwwu75Tn9nAqTc.u.aph(49474);
            this.pnlInfo.BoardColor = Color.Black;
            this.pnlInfo.BoardLine = true;
            this.pnlInfo.Controls.Add(this.txtInfo);
            resources.ApplyResources(this.pnlInfo, rUHBvwwu75Tn9nAqTc.u.aph(49504));
            this.pnlInfo.Name = rUHBvwwu75Tn9nAqTc.u.aph(49536);
            resources.ApplyResources(this.txtInfo, rUHBvwwu75Tn9nAqTc.u.aph(49568));
            this.txtInfo.Name = rUHBvwwu75Tn9nAqTc.u.aph(49596);
            this.txtInfo.ReadOnly = true;
            this.pnlStake.BoardColor = Color.Black;
            this.pnlStake.BoardLine = true;
            this.pnlStake.Controls.Add(this.lblAngle);
            this.pnlStake.Controls.Add(this.lblStartDistance);
            this.pnlStake.Controls.Add(this.lblEndDistance);
            this.pnlStake.Controls.Add(this.lblReference);
            this.pnlStake.Controls.Add(this.lblDistance);
            this.pnlStake.Controls.Add(this.lblDeltaH);
            resources.ApplyResources(this.pnlStake, rUHBvwwu75Tn9nAqTc.u.aph(49624));
            this.pnlStake.Name = rUHBvwwu75Tn9nAqTc.u.aph(49658);
            resources.ApplyResources(this.lblAngle, rUHBvwwu75Tn9nAqTc.u.aph(49692));
            this.lblAngle.Name = rUHBvwwu75Tn9nAqTc.u.aph(49718);
            resources.ApplyResources(this.lblStartDistance, rUHBvwwu75Tn9nAqTc.u.aph(49744));
            this.lblStartDistance.Name = rUHBvwwu75Tn9nAqTc.u.aph(49772);
            resources.ApplyResources(this.lblEndDistance, rUHBvwwu75Tn9nAqTc.u.aph(49800));
            this.lblEndDistance.Name = rUHBvwwu75Tn9nAqTc.u.aph(49828);
            resources.ApplyResources(this.lblReference, rUHBvwwu75Tn9nAqTc.u.aph(49856));
            this.lblReference.Name = rUHBvwwu75Tn9nAqTc.u.aph(49886);
            resources.ApplyResources(this.lblDistance, rUHBvwwu75Tn9nAqTc.u.aph(49916));
            this.lblDistance.Name = rUHBvwwu75Tn9nAqTc.u.aph(49938);
            resources.ApplyResources(this.lblDeltaH, rUHBvwwu75Tn9nAqTc.u.aph(49960));
            this.lblDeltaH.Name = rUHBvwwu75Tn9nAqTc.u.aph(49980);
            resources.ApplyResources(this.cmbPeg, rUHBvwwu75Tn9nAqTc.u.aph(50000));
            this.cmbPeg.Name = rUHBvwwu75Tn9nAqTc.u.aph(50016);
            this.cmbPeg.SelectedIndexChanged += new EventHandler(this.cmbPeg_SelectedIndexChanged);
            this.btnZoomIn.AsSwitch = false;
            this.btnZoomIn.ButtonBackground = (Image) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(50032));
            this.btnZoomIn.ButtonBorder = true;
            this.btnZoomIn.ButtonBorderColor = Color.Black;
            this.btnZoomIn.ButtonBorderPressedColor = Color.Black;
            this.btnZoomIn.ButtonBorderWidth = 1;
            this.btnZoomIn.ButtonPressedColor = Color.LightBlue;
            this.btnZoomIn.ButtonTransparanceBackground = false;
            this.btnZoomIn.Checked = false;
            this.btnZoomIn.DialogResult = DialogResult.None;
            this.btnZoomIn.FlatApperance = false;
            resources.ApplyResources(this.btnZoomIn, rUHBvwwu75Tn9nAqTc.u.aph(50086));
            this.btnZoomIn.Name = rUHBvwwu75Tn9nAqTc.u.aph(50106);
            this.btnZoomIn.Click += new EventHandler(this.btnZoomIn_Click);
            this.btnZoomOut.AsSwitch = false;
            this.btnZoomOut.ButtonBackground = (Image) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(50126));
            this.btnZoomOut.ButtonBorder = true;
            this.btnZoomOut.ButtonBorderColor = Color.Black;
            this.btnZoomOut.ButtonBorderPressedColor = Color.Black;
            this.btnZoomOut.ButtonBorderWidth = 1;
            this.btnZoomOut.ButtonPressedColor = Color.LightBlue;
            this.btnZoomOut.ButtonTransparanceBackground = false;
            this.btnZoomOut.Checked = false;
            this.btnZoomOut.DialogResult = DialogResult.None;
            this.btnZoomOut.FlatApperance = false;
            resources.ApplyResources(this.btnZoomOut, rUHBvwwu75Tn9nAqTc.u.aph(50182));
            this.btnZoomOut.Name = rUHBvwwu75Tn9nAqTc.u.aph(50204);
            this.btnZoomOut.Click += new EventHandler(this.btnZoomOut_Click);
            this.btnCenterCurrent.AsSwitch = false;
            this.btnCenterCurrent.ButtonBackground = (Image) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(50226));
            this.btnCenterCurrent.ButtonBorder = true;
            this.btnCenterCurrent.ButtonBorderColor = Color.Black;
            this.btnCenterCurrent.ButtonBorderPressedColor = Color.Black;
            this.btnCenterCurrent.ButtonBorderWidth = 1;
            this.btnCenterCurrent.ButtonPressedColor = Color.LightBlue;
            this.btnCenterCurrent.ButtonTransparanceBackground = false;
            this.btnCenterCurrent.Checked = false;
            this.btnCenterCurrent.DialogResult = DialogResult.None;
            this.btnCenterCurrent.FlatApperance = false;
            resources.ApplyResources(this.btnCenterCurrent, rUHBvwwu75Tn9nAqTc.u.aph(50282));
            this.btnCenterCurrent.Name = rUHBvwwu75Tn9nAqTc.u.aph(50304);
            this.btnCenterCurrent.Click += new EventHandler(this.btnCenterCurrent_Click);
            this.btnFullExtent.AsSwitch = false;
            this.btnFullExtent.ButtonBackground = (Image) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(50326));
            this.btnFullExtent.ButtonBorder = true;
            this.btnFullExtent.ButtonBorderColor = Color.Black;
            this.btnFullExtent.ButtonBorderPressedColor = Color.Black;
            this.btnFullExtent.ButtonBorderWidth = 1;
            this.btnFullExtent.ButtonPressedColor = Color.LightBlue;
            this.btnFullExtent.ButtonTransparanceBackground = false;
            this.btnFullExtent.Checked = false;
            this.btnFullExtent.DialogResult = DialogResult.None;
            this.btnFullExtent.FlatApperance = false;
            resources.ApplyResources(this.btnFullExtent, rUHBvwwu75Tn9nAqTc.u.aph(50388));
            this.btnFullExtent.Name = rUHBvwwu75Tn9nAqTc.u.aph(50416);
            this.btnFullExtent.Click += new EventHandler(this.btnFullExtent_Click);
            this.btnPowerFrameTable.AsSwitch = false;
            this.btnPowerFrameTable.ButtonBackground = (Image) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(50444));
            this.btnPowerFrameTable.ButtonBorder = true;
            this.btnPowerFrameTable.ButtonBorderColor = Color.Black;
            this.btnPowerFrameTable.ButtonBorderPressedColor = Color.Black;
            this.btnPowerFrameTable.ButtonBorderWidth = 1;
            this.btnPowerFrameTable.ButtonPressedColor = Color.LightBlue;
            this.btnPowerFrameTable.ButtonTransparanceBackground = true;
            this.btnPowerFrameTable.Checked = false;
            this.btnPowerFrameTable.DialogResult = DialogResult.None;
            this.btnPowerFrameTable.FlatApperance = false;
            resources.ApplyResources(this.btnPowerFrameTable, rUHBvwwu75Tn9nAqTc.u.aph(50498));
            this.btnPowerFrameTable.Name = rUHBvwwu75Tn9nAqTc.u.aph(50518);
            this.btnPowerFrameTable.Click += new EventHandler(this.btnPowerFrameTable_Click);
            this.btnConfig.AsSwitch = false;
            this.btnConfig.ButtonBackground = (Image) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(50538));
            this.btnConfig.ButtonBorder = true;
            this.btnConfig.ButtonBorderColor = Color.Black;
            this.btnConfig.ButtonBorderPressedColor = Color.Black;
            this.btnConfig.ButtonBorderWidth = 1;
            this.btnConfig.ButtonPressedColor = Color.LightBlue;
            this.btnConfig.ButtonTransparanceBackground = false;
            this.btnConfig.Checked = false;
            this.btnConfig.DialogResult = DialogResult.None;
            this.btnConfig.FlatApperance = false;
            resources.ApplyResources(this.btnConfig, rUHBvwwu75Tn9nAqTc.u.aph(50592));
            this.btnConfig.Name = rUHBvwwu75Tn9nAqTc.u.aph(50612);
            this.btnConfig.Click += new EventHandler(this.btnConfig_Click);
            this.btnStore.AsSwitch = false;
            this.btnStore.ButtonBackground = (Image) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(50632));
            this.btnStore.ButtonBorder = true;
            this.btnStore.ButtonBorderColor = Color.Black;
            this.btnStore.ButtonBorderPressedColor = Color.Black;
            this.btnStore.ButtonBorderWidth = 1;
            this.btnStore.ButtonPressedColor = Color.LightBlue;
            this.btnStore.ButtonTransparanceBackground = false;
            this.btnStore.Checked = false;
            this.btnStore.DialogResult = DialogResult.None;
            this.btnStore.FlatApperance = false;
            resources.ApplyResources(this.btnStore, rUHBvwwu75Tn9nAqTc.u.aph(50686));
            this.btnStore.Name = rUHBvwwu75Tn9nAqTc.u.aph(50706);
            this.btnStore.Click += new EventHandler(this.btnStore_Click);
            resources.ApplyResources(this.cmbLeg, rUHBvwwu75Tn9nAqTc.u.aph(50726));
            this.cmbLeg.Name = rUHBvwwu75Tn9nAqTc.u.aph(50742);
            this.cmbLeg.SelectedIndexChanged += new EventHandler(this.cmbLeg_SelectedIndexChanged);
            this.btnShowPosition.BorderColor = Color.Black;
            this.btnShowPosition.BorderStyle = ImageButton.BorderStyleType.SingleWithDown;
            this.btnShowPosition.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.btnShowPosition.ChangeCheckWhenClick = true;
            this.btnShowPosition.Checked = false;
            this.btnShowPosition.DrawFocusLine = false;
            this.btnShowPosition.ImageAlign = ImageButton.Align.Left;
            this.btnShowPosition.ImageDisabled = null;
            this.btnShowPosition.ImageEnabled = (Bitmap) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(50758));
            this.btnShowPosition.ImageSize = new Size(0, 0);
            this.btnShowPosition.IsCheckButton = true;
            resources.ApplyResources(this.btnShowPosition, rUHBvwwu75Tn9nAqTc.u.aph(50806));
            this.btnShowPosition.MoveText = true;
            this.btnShowPosition.Name = rUHBvwwu75Tn9nAqTc.u.aph(50828);
            this.btnShowPosition.PressedColorForSingleBorder = Color.LightCyan;
            this.btnShowPosition.Space = 2;
            this.btnShowPosition.TransparenceImage = false;
            this.btnShowPosition.Click += new EventHandler(this.btnShowPosition_Click);
            this.btnShowStake.BorderColor = Color.Black;
            this.btnShowStake.BorderStyle = ImageButton.BorderStyleType.SingleWithDown;
            this.btnShowStake.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.btnShowStake.ChangeCheckWhenClick = true;
            this.btnShowStake.Checked = false;
            this.btnShowStake.DrawFocusLine = false;
            this.btnShowStake.ImageAlign = ImageButton.Align.Left;
            this.btnShowStake.ImageDisabled = null;
            this.btnShowStake.ImageEnabled = (Bitmap) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(50850));
            this.btnShowStake.ImageSize = new Size(0, 0);
            this.btnShowStake.IsCheckButton = true;
            resources.ApplyResources(this.btnShowStake, rUHBvwwu75Tn9nAqTc.u.aph(50904));
            this.btnShowStake.MoveText = true;
            this.btnShowStake.Name = rUHBvwwu75Tn9nAqTc.u.aph(50932);
            this.btnShowStake.PressedColorForSingleBorder = Color.LightCyan;
            this.btnShowStake.Space = 2;
            this.btnShowStake.TransparenceImage = false;
            this.btnShowStake.Click += new EventHandler(this.btnShowStake_Click);
            this.btnShowInfo.BorderColor = Color.Black;
            this.btnShowInfo.BorderStyle = ImageButton.BorderStyleType.SingleWithDown;
            this.btnShowInfo.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.btnShowInfo.ChangeCheckWhenClick = true;
            this.btnShowInfo.Checked = false;
            this.btnShowInfo.DrawFocusLine = false;
            this.btnShowInfo.ImageAlign = ImageButton.Align.Left;
            this.btnShowInfo.ImageDisabled = null;
            this.btnShowInfo.ImageEnabled = (Bitmap) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(50960));
            this.btnShowInfo.ImageSize = new Size(0, 0);
            this.btnShowInfo.IsCheckButton = true;
            resources.ApplyResources(this.btnShowInfo, rUHBvwwu75Tn9nAqTc.u.aph(51012));
            this.btnShowInfo.MoveText = true;
            this.btnShowInfo.Name = rUHBvwwu75Tn9nAqTc.u.aph(51038);
            this.btnShowInfo.PressedColorForSingleBorder = Color.LightCyan;
            this.btnShowInfo.Space = 2;
            this.btnShowInfo.TransparenceImage = false;
            this.btnShowInfo.Click += new EventHandler(this.btnShowInfo_Click);
            this.btnAddPeg.BackColor = Color.White;
            this.btnAddPeg.BorderColor = Color.Black;
            this.btnAddPeg.BorderStyle = ImageButton.BorderStyleType.SingleWithDown;
            this.btnAddPeg.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.btnAddPeg.ChangeCheckWhenClick = true;
            this.btnAddPeg.Checked = false;
            this.btnAddPeg.DrawFocusLine = false;
            this.btnAddPeg.ImageAlign = ImageButton.Align.Left;
            this.btnAddPeg.ImageDisabled = null;
            this.btnAddPeg.ImageEnabled = (Bitmap) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(51064));
            this.btnAddPeg.ImageSize = new Size(0, 0);
            this.btnAddPeg.IsCheckButton = true;
            resources.ApplyResources(this.btnAddPeg, rUHBvwwu75Tn9nAqTc.u.aph(51110));
            this.btnAddPeg.MoveText = true;
            this.btnAddPeg.Name = rUHBvwwu75Tn9nAqTc.u.aph(51130);
            this.btnAddPeg.PressedColorForSingleBorder = Color.Yellow;
            this.btnAddPeg.Space = 2;
            this.btnAddPeg.Tag = rUHBvwwu75Tn9nAqTc.u.aph(51150);
            this.btnAddPeg.TransparenceImage = true;
            this.btnAddPeg.Click += new EventHandler(this.btnAddPeg_Click);
            this.btnRecheckPeg.BackColor = Color.White;
            this.btnRecheckPeg.BorderColor = Color.Black;
            this.btnRecheckPeg.BorderStyle = ImageButton.BorderStyleType.SingleWithDown;
            this.btnRecheckPeg.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.btnRecheckPeg.ChangeCheckWhenClick = true;
            this.btnRecheckPeg.Checked = false;
            this.btnRecheckPeg.DrawFocusLine = false;
            this.btnRecheckPeg.ImageAlign = ImageButton.Align.Left;
            this.btnRecheckPeg.ImageDisabled = null;
            this.btnRecheckPeg.ImageEnabled = (Bitmap) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(51158));
            this.btnRecheckPeg.ImageSize = new Size(0, 0);
            this.btnRecheckPeg.IsCheckButton = true;
            resources.ApplyResources(this.btnRecheckPeg, rUHBvwwu75Tn9nAqTc.u.aph(51206));
            this.btnRecheckPeg.MoveText = true;
            this.btnRecheckPeg.Name = rUHBvwwu75Tn9nAqTc.u.aph(51228);
            this.btnRecheckPeg.PressedColorForSingleBorder = Color.Yellow;
            this.btnRecheckPeg.Space = 2;
            this.btnRecheckPeg.Tag = rUHBvwwu75Tn9nAqTc.u.aph(51250);
            this.btnRecheckPeg.TransparenceImage = true;
            this.btnRecheckPeg.Click += new EventHandler(this.btnRecheckPeg_Click);
            this.btnMeasureAngle.BackColor = Color.White;
            this.btnMeasureAngle.BorderColor = Color.Black;
            this.btnMeasureAngle.BorderStyle = ImageButton.BorderStyleType.SingleWithDown;
            this.btnMeasureAngle.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.btnMeasureAngle.ChangeCheckWhenClick = true;
            this.btnMeasureAngle.Checked = false;
            this.btnMeasureAngle.DrawFocusLine = false;
            this.btnMeasureAngle.ImageAlign = ImageButton.Align.Left;
            this.btnMeasureAngle.ImageDisabled = null;
            this.btnMeasureAngle.ImageEnabled = (Bitmap) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(51258));
            this.btnMeasureAngle.ImageSize = new Size(0, 0);
            this.btnMeasureAngle.IsCheckButton = true;
            resources.ApplyResources(this.btnMeasureAngle, rUHBvwwu75Tn9nAqTc.u.aph(51314));
            this.btnMeasureAngle.MoveText = true;
            this.btnMeasureAngle.Name = rUHBvwwu75Tn9nAqTc.u.aph(51344);
            this.btnMeasureAngle.PressedColorForSingleBorder = Color.Yellow;
            this.btnMeasureAngle.Space = 2;
            this.btnMeasureAngle.Tag = rUHBvwwu75Tn9nAqTc.u.aph(51374);
            this.btnMeasureAngle.TransparenceImage = true;
            this.btnMeasureAngle.Click += new EventHandler(this.btnMeasureAngle_Click);
            this.btnMeasureLine.BackColor = Color.White;
            this.btnMeasureLine.BorderColor = Color.Black;
            this.btnMeasureLine.BorderStyle = ImageButton.BorderStyleType.SingleWithDown;
            this.btnMeasureLine.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.btnMeasureLine.ChangeCheckWhenClick = true;
            this.btnMeasureLine.Checked = false;
            this.btnMeasureLine.DrawFocusLine = false;
            this.btnMeasureLine.ImageAlign = ImageButton.Align.Left;
            this.btnMeasureLine.ImageDisabled = null;
            this.btnMeasureLine.ImageEnabled = (Bitmap) resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(51382));
            this.btnMeasureLine.ImageSize = new Size(0, 0);
            this.btnMeasureLine.IsCheckButton = true;
            resources.ApplyResources(this.btnMeasureLine, rUHBvwwu75Tn9nAqTc.u.aph(51450));
            this.btnMeasureLine.MoveText = true;
            this.btnMeasureLine.Name = rUHBvwwu75Tn9nAqTc.u.aph(51492);
            this.btnMeasureLine.PressedColorForSingleBorder = Color.Yellow;
            this.btnMeasureLine.Space = 2;
            this.btnMeasureLine.Tag = rUHBvwwu75Tn9nAqTc.u.aph(51534);
            this.btnMeasureLine.TransparenceImage = true;
            this.btnMeasureLine.Click += new EventHandler(this.btnMeasureLine_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.btnMeasureLine);
            base.Controls.Add(this.btnMeasureAngle);
            base.Controls.Add(this.btnRecheckPeg);
            base.Controls.Add(this.btnAddPeg);
            base.Controls.Add(this.btnShowInfo);
            base.Controls.Add(this.btnShowStake);
            base.Controls.Add(this.btnShowPosition);
            base.Controls.Add(this.cmbLeg);
            base.Controls.Add(this.cmbPeg);
            base.Controls.Add(this.btnConfig);
            base.Controls.Add(this.btnStore);
            base.Controls.Add(this.btnPowerFrameTable);
            base.Controls.Add(this.btnFullExtent);
            base.Controls.Add(this.btnCenterCurrent);
            base.Controls.Add(this.btnZoomOut);
            base.Controls.Add(this.btnZoomIn);
            base.Controls.Add(this.pnlStake);
            base.Controls.Add(this.pnlInfo);
            base.Controls.Add(this.pnlPosition);
            base.Controls.Add(this.mapView);
            base.Name = rUHBvwwu75Tn9nAqTc.u.aph(51542);
            resources.ApplyResources(this, rUHBvwwu75Tn9nAqTc.u.aph(51572));
            this.pnlPosition.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlStake.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only builds the controls; GPS subscription, map restore and peg loading wait for
        /// Initialize so they happen each time the page is activated.
        /// </summary>
        public ctlPowerStake()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Called when the page becomes active; it rebuilds the drawing objects, reloads pegs,
        /// restores the saved view and starts listening to GPS, and Release undoes these steps in
        /// reverse.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // Release disposes these, so they are made again each time the page is shown.
            this.pen = new Pen(Color.Black);
            this.textBrush = new SolidBrush(Color.Black);
            this.font = new Font(rUHBvwwu75Tn9nAqTc.u.aph(51586), 8f, FontStyle.Regular);
            // Loading the peg list may select the current StakingPeg, which through
            // cmbPeg_SelectedIndexChanged also builds its legs and recentres the map on the peg,
            // so the stored view applied below still overrides that centre.
            this.RefreshPegCombox();
            // Hooked before the view is restored so the first repaint of the restored view already
            // draws the project data.
            this.mapView.PaintMapCE += new DrawObjectHandler(this.Draw);
            // Restores centre and scale factor saved by Release, then the scale step, so the map
            // reopens where the user left it.
            this.mapView.UpdateConvert(Document.SurveySet.CurrentX, Document.SurveySet.CurrentY, Document.SurveySet.CurrentScaleFactor);
            this.mapView.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
            // From here on fixes arrive through OnGpsNewData; Release removes the same handler.
            this.RegGps();
            // Width 0xf0 is 240 pixels and the panels sit at top 0xc6, 198 pixels, all three at
            // the same place so only the visible one is seen.
            base.Width = 0xf0;
            this.pnlInfo.Top = 0xc6;
            this.pnlInfo.Left = 2;
            this.pnlStake.Top = 0xc6;
            this.pnlStake.Left = 2;
            this.pnlPosition.Top = 0xc6;
            this.pnlPosition.Left = 2;
            // Starts on the position panel with its toggle button checked, matching what
            // btnShowPosition_Click sets.
            this.pnlInfo.Visible = false;
            this.pnlStake.Visible = false;
            this.pnlPosition.Visible = true;
            this.btnShowInfo.Checked = false;
            this.btnShowStake.Checked = false;
            this.btnShowPosition.Checked = true;
        }

        /// <summary>
        /// Undoes Initialize: frees the pen, brush and font, stops GPS and paint callbacks, and
        /// stores the current map centre, scale factor and scale step into SurveySet for the next
        /// Initialize.
        /// </summary>
        protected override void Release()
        {
            this.pen.Dispose();
            this.textBrush.Dispose();
            this.font.Dispose();
            // Removing the handler stops OnGpsNewData from calling Invoke on this control once the
            // page is inactive.
            Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(this.OnGpsNewData);
            this.mapView.PaintMapCE -= new DrawObjectHandler(this.Draw);
            // The saved values are read straight from the map's convertor, so whatever the user
            // panned or zoomed to is what Initialize restores.
            Document.SurveySet.CurrentX = this.mapView.PosConvertor.CenterX;
            Document.SurveySet.CurrentY = this.mapView.PosConvertor.CenterY;
            Document.SurveySet.CurrentScaleFactor = this.mapView.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = this.mapView.ScaleIndex;
        }

        /// <summary>
        /// Paint callback for the map. It first fixes rotation and the visible survey box, then
        /// draws in layers: point libraries, frame markers, optional frame legs, the frame-to-frame
        /// line, the staking peg in red, the reference leg in blue with a green dashed guide, the
        /// reference point, the selection ring, measurement marks, and last the GPS arrow, so later
        /// layers cover earlier ones.
        /// </summary>
        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            // The robust filter or the sensitive one supplies the heading, chosen by a survey
            // setting; the same value rotates the map and orients the arrow.
            if (Document.SurveySet.IsRobustAzimuth)
            {
                this.azimuth = Document.EnvironmentSet.DirectionFilter.GetRobustAzimuth();
            }
            else
            {
                this.azimuth = Document.EnvironmentSet.DirectionFilter.GetSensitiveAzimuth();
            }
            // In walking-direction mode the map is turned by minus the heading so travel points up
            // the screen; otherwise rotation is set back to 0.
            if (Document.SurveySet.IsWalkingDirection)
            {
                this.mapView.PosConvertor.Rotate = -this.azimuth;
            }
            else
            {
                this.mapView.PosConvertor.Rotate = 0.0;
            }
            this.halfViewHeight = (0.5 * convertor.ParentHeight) / convertor.Scale;
            this.halfViewWidth = (0.5 * convertor.ParentWidth) / convertor.Scale;
            this.viewMinX = convertor.CenterX - this.halfViewHeight;
            this.viewMinY = convertor.CenterY - this.halfViewWidth;
            this.viewMaxX = convertor.CenterX + this.halfViewHeight;
            this.viewMaxY = convertor.CenterY + this.halfViewWidth;
            double xSurvey = 0.0;
            double ySurvey = 0.0;
            double num9 = 0.0;
            double num10 = 0.0;
            double num11 = 0.0;
            double num12 = 0.0;
            double num13 = 0.0;
            double num14 = 0.0;
            // Converts all four screen corners to survey space because a rotated map makes the
            // visible area a tilted rectangle; taking min and max over the corners gives a box
            // that covers it. Example: at 45 degrees rotation, the box spans the outermost corner
            // coordinates, wider than the unrotated half-width and half-height would give.
            convertor.ToSurveyPoint(0, 0, ref xSurvey, ref ySurvey);
            convertor.ToSurveyPoint(0, (int) convertor.ParentHeight, ref num9, ref num10);
            convertor.ToSurveyPoint((int) convertor.ParentWidth, 0, ref num11, ref num12);
            convertor.ToSurveyPoint((int) convertor.ParentWidth, (int) convertor.ParentHeight, ref num13, ref num14);
            // These min and max values replace the unrotated estimates computed just above, so
            // every visibility test below uses the corner-derived box.
            this.viewMinX = Math.Min(Math.Min(num11, num13), Math.Min(xSurvey, num9));
            this.viewMaxX = Math.Max(Math.Max(num11, num13), Math.Max(xSurvey, num9));
            this.viewMinY = Math.Min(Math.Min(num12, num14), Math.Min(ySurvey, num10));
            this.viewMaxY = Math.Max(Math.Max(num12, num14), Math.Max(ySurvey, num10));
            // Each library is drawn only when its print flag is on, and each point only when
            // IsInView places it inside the box, which avoids converting and drawing off-screen
            // points.
            if (Document.SurveySet.IsPrintStorePtLib)
            {
                int count = Document.ProjectData.ListStore.Count;
                for (int i = 0; i < count; i++)
                {
                    if (this.IsInView(((StorePoint) Document.ProjectData.ListStore[i]).Xyh.x, ((StorePoint) Document.ProjectData.ListStore[i]).Xyh.y, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY))
                    {
                        convertor.ToClientPoint(((StorePoint) Document.ProjectData.ListStore[i]).Xyh.x, ((StorePoint) Document.ProjectData.ListStore[i]).Xyh.y, ref this.screenX, ref this.screenY);
                        // Store points are a 5-pixel plus sign; the name goes 15 pixels above and
                        // the description just below-right, each only if its setting is on.
                        g.DrawLine(this.pen, this.screenX, this.screenY - 2, this.screenX, this.screenY + 2);
                        g.DrawLine(this.pen, this.screenX - 2, this.screenY, this.screenX + 2, this.screenY);
                        if (Document.SurveySet.IsPrintName)
                        {
                            g.DrawString(((StorePoint) Document.ProjectData.ListStore[i]).PointName, this.font, this.textBrush, (float) (this.screenX + 2), (float) (this.screenY - 15));
                        }
                        if (Document.SurveySet.IsPringDescription)
                        {
                            g.DrawString(Document.ProjectData.ListStore[i].Description, this.font, this.descriptionBrush, (float) (this.screenX + 2), (float) (this.screenY + 2));
                        }
                    }
                }
            }
            // Power points are filtered twice: their PointType must be in
            // MySet.DrawPowerPointTypes and the point must be in view.
            if (Document.MySet.IsPrintPowerPtLib)
            {
                int num3 = Document.ProjectData.ListPowerPoint.Count;
                for (int j = 0; j < num3; j++)
                {
                    // Power points use the same plus marker and label offsets as store points, so
                    // the two kinds look alike on the map.
                    if (Document.MySet.DrawPowerPointTypes.Contains(Document.ProjectData.ListPowerPoint[j].PointType) && this.IsInView(Document.ProjectData.ListPowerPoint[j].Xyh.x, Document.ProjectData.ListPowerPoint[j].Xyh.y, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY))
                    {
                        convertor.ToClientPoint(Document.ProjectData.ListPowerPoint[j].Xyh.x, Document.ProjectData.ListPowerPoint[j].Xyh.y, ref this.screenX, ref this.screenY);
                        g.DrawLine(this.pen, this.screenX, this.screenY - 2, this.screenX, this.screenY + 2);
                        g.DrawLine(this.pen, this.screenX - 2, this.screenY, this.screenX + 2, this.screenY);
                        if (Document.SurveySet.IsPrintName)
                        {
                            g.DrawString(Document.ProjectData.ListPowerPoint[j].PointName, this.font, this.textBrush, (float) (this.screenX + 2), (float) (this.screenY - 15));
                        }
                        if (Document.SurveySet.IsPringDescription)
                        {
                            g.DrawString(Document.ProjectData.ListPowerPoint[j].Description, this.font, this.descriptionBrush, (float) (this.screenX + 2), (float) (this.screenY + 2));
                        }
                    }
                }
            }
            // Control points are drawn as an open triangle with its apex 4 pixels above the point
            // and its base 4 pixels below.
            if (Document.SurveySet.IsPrintControlPtLib)
            {
                int num4 = Document.ProjectData.ListControl.Count;
                for (int k = 0; k < num4; k++)
                {
                    if (this.IsInView(((ControlPoint) Document.ProjectData.ListControl[k]).Xyh.x, ((ControlPoint) Document.ProjectData.ListControl[k]).Xyh.y, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY))
                    {
                        convertor.ToClientPoint(((ControlPoint) Document.ProjectData.ListControl[k]).Xyh.x, ((ControlPoint) Document.ProjectData.ListControl[k]).Xyh.y, ref this.screenX, ref this.screenY);
                        g.DrawLine(this.pen, this.screenX, this.screenY - 4, this.screenX - 4, this.screenY + 4);
                        g.DrawLine(this.pen, this.screenX, this.screenY - 4, this.screenX + 4, this.screenY + 4);
                        g.DrawLine(this.pen, this.screenX - 4, this.screenY + 4, this.screenX + 4, this.screenY + 4);
                        if (Document.SurveySet.IsPrintName)
                        {
                            g.DrawString(((ControlPoint) Document.ProjectData.ListControl[k]).PointName, this.font, this.textBrush, (float) (this.screenX + 2), (float) (this.screenY - 15));
                        }
                    }
                }
            }
            // Stake points are a 10-pixel circle centred on the point, with only the name as a
            // label.
            if (Document.SurveySet.IsPrintStakePtLib)
            {
                int num5 = Document.ProjectData.ListStake.Count;
                for (int m = 0; m < num5; m++)
                {
                    if (this.IsInView(((StakePoint) Document.ProjectData.ListStake[m]).Xyh.x, ((StakePoint) Document.ProjectData.ListStake[m]).Xyh.y, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY))
                    {
                        convertor.ToClientPoint(((StakePoint) Document.ProjectData.ListStake[m]).Xyh.x, ((StakePoint) Document.ProjectData.ListStake[m]).Xyh.y, ref this.screenX, ref this.screenY);
                        g.DrawEllipse(this.pen, this.screenX - 5, this.screenY - 5, 10, 10);
                        if (Document.SurveySet.IsPrintName)
                        {
                            g.DrawString(((StakePoint) Document.ProjectData.ListStake[m]).PointName, this.font, this.textBrush, (float) (this.screenX + 2), (float) (this.screenY - 15));
                        }
                    }
                }
            }
            // Every power frame gets its name and a 4-pixel square, with no view test, so frames
            // far outside the map are still converted and drawn.
            int num6 = Document.ProjectData.ListPowerFrame.Count;
            for (int n = 0; n < num6; n++)
            {
                this.screenX1 = 0;
                this.screenY1 = 0;
                convertor.ToClientPoint(Document.ProjectData.ListPowerFrame[n].x, Document.ProjectData.ListPowerFrame[n].y, ref this.screenX1, ref this.screenY1);
                g.DrawString(Document.ProjectData.ListPowerFrame[n].Name, this.font, this.textBrush, (float) this.screenX1, (float) this.screenY1);
                g.DrawRectangle(this.pen, this.screenX1 - 2, this.screenY1 - 2, 4, 4);
            }
            // With IsDrawAllLegs each frame draws its own legs through its Draw method, passing
            // the shared view box, pen, brush and font.
            if (Document.MySet.IsDrawAllLegs)
            {
                num6 = Document.ProjectData.ListPowerFrame.Count;
                for (int num15 = 0; num15 < num6; num15++)
                {
                    Document.ProjectData.ListPowerFrame[num15].Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, this.pen, this.textBrush, this.font);
                }
            }
            double num16 = 0.0;
            double num17 = 0.0;
            double num18 = 0.0;
            double num19 = 0.0;
            // Consecutive frames n and n+1 are joined in list order, so reordering ListPowerFrame
            // changes the drawn line; a list of one frame gives no segments.
            int num20 = -1;
            this.pen.Color = Color.Black;
            int num21 = Document.ProjectData.ListPowerFrame.Count - 1;
            for (int num22 = 0; num22 < num21; num22++)
            {
                this.screenX1 = 0;
                this.screenY1 = 0;
                this.screenX2 = 0;
                this.screenY2 = 0;
                // GetP1P2 returns a positive count when there is a segment to draw inside the view
                // box and fills the four out values with its endpoints; zero or less skips the
                // segment.
                num20 = CoordinateGeometry.PowerLine.GetP1P2(Document.ProjectData.ListPowerFrame[num22].x, Document.ProjectData.ListPowerFrame[num22].y, Document.ProjectData.ListPowerFrame[num22 + 1].x, Document.ProjectData.ListPowerFrame[num22 + 1].y, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, ref num16, ref num17, ref num18, ref num19);
                if (num20 > 0)
                {
                    convertor.ToClientPoint(num16, num17, ref this.screenX1, ref this.screenY1);
                    convertor.ToClientPoint(num18, num19, ref this.screenX2, ref this.screenY2);
                    g.DrawLine(this.pen, this.screenX1, this.screenY1, this.screenX2, this.screenY2);
                }
            }
            // The frame being staked is drawn again in red over the black frame markers so it
            // stands out.
            if (Document.MySet.StakingPeg != null)
            {
                this.pen.Color = Color.Red;
                Document.MySet.StakingPeg.Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, this.pen, this.textBrush, this.font);
                this.pen.Color = Color.Black;
            }
            // Draws the selected leg in blue, then a green dashed line from the current GPS grid
            // position to the leg's start point (QDx, QDy) as a walking guide.
            if (Document.MySet.IsRefLegSelected)
            {
                this.pen.Color = Color.Blue;
                Document.MySet.ReferencePegLeg.Draw(g, convertor, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY, this.pen, this.textBrush, this.font);
                this.pen.Color = Color.Green;
                this.pen.DashStyle = DashStyle.Dash;
                convertor.ToClientPoint(this.currentGridX, this.currentGridY, ref this.screenX1, ref this.screenY1);
                convertor.ToClientPoint(Document.MySet.ReferencePegLeg.QDx, Document.MySet.ReferencePegLeg.QDy, ref this.screenX2, ref this.screenY2);
                g.DrawLine(this.pen, this.screenX1, this.screenY1, this.screenX2, this.screenY2);
                this.pen.Color = Color.Black;
                this.pen.DashStyle = DashStyle.Solid;
            }
            // The text brush is recoloured blue for the reference-point fill and back to black for
            // later text and the position marker.
            if (Document.MySet.IsRefPointAssigned)
            {
                convertor.ToClientPoint(Document.MySet.RefPoint.X, Document.MySet.RefPoint.Y, ref this.screenX, ref this.screenY);
                this.pen.Color = Color.Blue;
                ((SolidBrush)this.textBrush).Color = Color.Blue;
                g.DrawEllipse(this.pen, this.screenX - 5, this.screenY - 5, 10, 10);
                g.FillEllipse(this.textBrush, this.screenX - 3, this.screenY - 3, 6, 6);
                this.pen.Color = Color.Black;
                ((SolidBrush)this.textBrush).Color = Color.Black;
            }
            // The selection ring uses the _Draw copies of the coordinates set by mapView_Click.
            if (this.IsPointSelected)
            {
                convertor.ToClientPoint(this.selectedX_Draw, this.selectedY_Draw, ref this.screenX, ref this.screenY);
                this.pen.Color = Color.Red;
                g.DrawEllipse(this.pen, this.screenX - 5, this.screenY - 5, 10, 10);
                this.pen.Color = Color.Black;
            }
            // While a measurement is running, each collected point gets a green square and its
            // 1-based order number.
            if (this.measureMode != 0)
            {
                this.pen.Color = Color.Green;
                for (int num23 = 0; num23 < this.measurePointCount; num23++)
                {
                    convertor.ToClientPoint(this.measurePoints[num23].X, this.measurePoints[num23].Y, ref this.screenX, ref this.screenY);
                    g.DrawRectangle(this.pen, this.screenX - 3, this.screenY - 3, 6, 6);
                    g.DrawString((num23 + 1).ToString(), this.font, this.textBrush, (float) this.screenX, (float) this.screenY);
                }
                this.pen.Color = Color.Black;
            }
            // After a measurement completes, lastMeasureMode keeps its result on the map: case 1
            // joins points 0 and 1, case 2 draws both legs of the angle from points 0 and 2 to the
            // vertex at point 1.
            if (this.measureMode == 0)
            {
                this.pen.Color = Color.Green;
                switch (this.lastMeasureMode)
                {
                    case 1:
                        this.screenX1 = 0;
                        this.screenY1 = 0;
                        this.screenX2 = 0;
                        this.screenY2 = 0;
                        convertor.ToClientPoint(this.measurePoints[0].X, this.measurePoints[0].Y, ref this.screenX1, ref this.screenY1);
                        convertor.ToClientPoint(this.measurePoints[1].X, this.measurePoints[1].Y, ref this.screenX2, ref this.screenY2);
                        g.DrawLine(this.pen, this.screenX1, this.screenY1, this.screenX2, this.screenY2);
                        break;

                    case 2:
                        this.screenX1 = 0;
                        this.screenY1 = 0;
                        this.screenX2 = 0;
                        this.screenY2 = 0;
                        convertor.ToClientPoint(this.measurePoints[0].X, this.measurePoints[0].Y, ref this.screenX1, ref this.screenY1);
                        convertor.ToClientPoint(this.measurePoints[1].X, this.measurePoints[1].Y, ref this.screenX2, ref this.screenY2);
                        g.DrawLine(this.pen, this.screenX1, this.screenY1, this.screenX2, this.screenY2);
                        // screenX2 and screenY2 still hold the vertex from the line above, so only
                        // point 2 is converted before drawing the second leg.
                        convertor.ToClientPoint(this.measurePoints[2].X, this.measurePoints[2].Y, ref this.screenX1, ref this.screenY1);
                        g.DrawLine(this.pen, this.screenX1, this.screenY1, this.screenX2, this.screenY2);
                        break;
                }
                this.pen.Color = Color.Black;
            }
            // The position arrow appears only with a live or demo receiver, and only when the
            // current grid position is inside the view box.
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                convertor.ToClientPoint(this.currentGridX, this.currentGridY, ref this.screenX, ref this.screenY);
                if (this.IsInView(this.currentGridX, this.currentGridY, this.viewMinX, this.viewMinY, this.viewMaxX, this.viewMaxY))
                {
                    g.DrawEllipse(this.pen, this.screenX - 2, this.screenY - 2, 4, 4);
                    g.FillEllipse(this.textBrush, this.screenX - 2, this.screenY - 2, 4, 4);
                    // Arrow outline in a local frame before rotation, written as pairs (y, x),
                    // (num26, num27), (num28, num29), (num30, num31): tip (20, 0), back corners
                    // (-7, -7) and (-7, 7), and a notch at (-5, 0). The first value of each pair
                    // ends as the screen x offset and the second as the screen y offset.
                    double x = 0.0;
                    double y = 20.0;
                    double num26 = -7.0;
                    double num27 = -7.0;
                    double num28 = -7.0;
                    double num29 = 7.0;
                    double num30 = -5.0;
                    double num31 = 0.0;
                    double angle = 0.0;
                    // In walking mode the map already turns with the heading, so the arrow is
                    // fixed at minus a quarter turn, pointing up; otherwise it is turned by the
                    // heading minus a quarter turn. Example: heading 0 gives the same upward
                    // arrow, heading of a quarter turn gives angle 0 and the tip points right.
                    if (Document.SurveySet.IsWalkingDirection)
                    {
                        angle = -1.5707963267948966;
                    }
                    else
                    {
                        angle = this.azimuth - 1.5707963267948966;
                    }
                    // Rotates each vertex by angle. Worked for angle of minus a quarter turn (cos
                    // 0, sin -1): tip (20, 0) becomes (0, -20), 20 pixels above the point; corners
                    // become (-7, 7) and (7, 7); the notch becomes (0, 5).
                    double num34 = Math.Cos(angle);
                    double num35 = Math.Sin(angle);
                    double temp = y;
                    y = (temp * num34) - (x * num35);
                    x = (temp * num35) + (x * num34);
                    temp = num26;
                    num26 = (temp * num34) - (num27 * num35);
                    num27 = (temp * num35) + (num27 * num34);
                    temp = num28;
                    num28 = (temp * num34) - (num29 * num35);
                    num29 = (temp * num35) + (num29 * num34);
                    temp = num30;
                    num30 = (temp * num34) - (num31 * num35);
                    num31 = (temp * num35) + (num31 * num34);
                    // Shifts the rotated offsets onto the position's pixel location; y and the
                    // first of each pair get screenX, x and the second get screenY.
                    y += this.screenX;
                    x += this.screenY;
                    num26 += this.screenX;
                    num27 += this.screenY;
                    num28 += this.screenX;
                    num29 += this.screenY;
                    num30 += this.screenX;
                    num31 += this.screenY;
                    // Four lines make a closed arrowhead: both sides to the tip and both back
                    // edges to the notch.
                    g.DrawLine(this.pen, (int) num26, (int) num27, (int) y, (int) x);
                    g.DrawLine(this.pen, (int) num28, (int) num29, (int) y, (int) x);
                    g.DrawLine(this.pen, (int) num26, (int) num27, (int) num30, (int) num31);
                    g.DrawLine(this.pen, (int) num28, (int) num29, (int) num30, (int) num31);
                }
            }
        }

        /// <summary>
        /// GPS callback. The whole update is marshalled to the control's thread with Invoke because
        /// it writes labels and fields read by Draw. It corrects the fix to grid coordinates,
        /// recentres the map if asked, fills the position labels, fills the stake panel for either
        /// the reference point or the selected leg, and requests a redraw.
        /// </summary>
        private void OnGpsNewData(GpsPoint point)
        {
            try
            {
                // Any exception from Invoke or from inside the update is caught and discarded, so
                // a failing fix leaves the labels and fields from the previous one.
                base.Invoke(new EventHandler(delegate (object sender, EventArgs e) {
                    // Same correction chain as btnCenterCurrent_Click and btnStore_Click: subtract
                    // the project Regulate offsets from the WGS84 values and the antenna height
                    // from the height, convert with BLH2XYh, then subtract the truckpt offsets;
                    // keep the three in step when changing one.
                    this.currentB = point.Blh84.B - Document.ProjectData.Regulate.Db;
                    this.currentL = point.Blh84.L - Document.ProjectData.Regulate.Dl;
                    this.currentH = point.Blh84.H - Document.ProjectData.Regulate.Dh;
                    this.currentH -= Document.EnvironmentSet.AntCurrent.AntH;
                    Document.BLH2XYh(this.currentB, this.currentL, this.currentH, ref this.currentGridX, ref this.currentGridY, ref this.currentGridH);
                    this.currentGridX -= Document.ProjectData.truckpt.Dx;
                    this.currentGridY -= Document.ProjectData.truckpt.Dy;
                    this.currentGridH -= Document.ProjectData.truckpt.Dh;
                    // Recentring happens before the labels and before BeginDraw, so the redraw at
                    // the end already shows the new centre.
                    this.AutoAdjustView(this.mapView.PosConvertor, this.currentGridX, this.currentGridY);
                    // BLHorXYH 0 shows latitude, longitude and height in degree form; any other
                    // value shows grid X, Y and H to three decimals. The RMS labels below are
                    // shown in both cases.
                    if (Document.SurveySet.BLHorXYH == 0)
                    {
                        this.lblLatitudeOrX.Text = "纬\u00A0\u00A0度\u00A0:\u00A0" + Dms.ToString(this.currentB, Dms.StringType.StraightLineString, true, true);
                        this.lblLongitudeOrY.Text = "经\u00A0\u00A0度\u00A0:\u00A0" + Dms.ToString(this.currentL, Dms.StringType.StraightLineString, true, false);
                        this.lblHeight.Text = "高\u00A0\u00A0程\u00A0:\u00A0" + this.currentH.ToString("F3");
                    }
                    else
                    {
                        this.lblLatitudeOrX.Text = "X\u00A0:\u00A0" + this.currentGridX.ToString("F3");
                        this.lblLongitudeOrY.Text = "Y\u00A0:\u00A0" + this.currentGridY.ToString("F3");
                        this.lblHeight.Text = "H\u00A0:\u00A0" + this.currentGridH.ToString("F3");
                    }
                    this.lblXRms.Text = "X精度：" + point.XRms.ToString("F3");
                    this.lblYRms.Text = "Y精度：" + point.YRms.ToString("F3");
                    this.lblHRms.Text = "H精度：" + point.HRms.ToString("F3");
                    double num = 0.0;
                    int leftOrRight = 0;
                    double perDistance = 0.0;
                    double num5 = 0.0;
                    double num6 = 0.0;
                    double num7 = 0.0;
                    double num8 = 0.0;
                    // A reference point takes priority over a selected leg; with one set, the
                    // stake panel shows horizontal distance and height difference to it and clears
                    // the three leg-only labels.
                    if (Document.MySet.IsRefPointAssigned)
                    {
                        this.lblReference.Text = "参考点:\u00A0" + Document.MySet.RefPoint.Name;
                        num = CoordinateGeometry.Geometry.Distance(this.currentGridX, this.currentGridY, Document.MySet.RefPoint.X, Document.MySet.RefPoint.Y);
                        this.lblDistance.Text = "平距:\u00A0" + num.ToString("F3");
                        // Height difference is current minus reference, so standing 1.2 above the
                        // point shows 1.200 and below shows a negative value.
                        num = this.currentGridH - Document.MySet.RefPoint.Z;
                        this.lblDeltaH.Text = "高差:\u00A0" + num.ToString("F3");
                        this.lblStartDistance.Text = "";
                        this.lblEndDistance.Text = "";
                        this.lblAngle.Text = "";
                    }
                    else if (Document.MySet.IsRefLegSelected)
                    {
                        // GetPerDistance gives the side of the leg, the perpendicular distance and
                        // an angle in radians; a side of -1 puts a minus sign before both the
                        // distance and the angle labels, anything else a plus.
                        Document.MySet.ReferencePegLeg.GetPerDistance(this.currentGridX, this.currentGridY, out leftOrRight, out perDistance, out num5);
                        string str = "";
                        if (leftOrRight == -1)
                        {
                            str = "-";
                        }
                        else
                        {
                            str = "+";
                        }
                        this.lblReference.Text = str + "正交点:\u00A0" + perDistance.ToString("F3");
                        // Radians to degrees with six decimals; for example 0.5 rad shows as
                        // 28.647890°.
                        this.lblAngle.Text = str + "角\u00A0\u00A0度:\u00A0" + ((num5 * 180.0) / 3.1415926535897931).ToString("0.000000") + "°";
                        perDistance = Document.MySet.ReferencePegLeg.GetQDDeltaH(this.currentGridH);
                        this.lblDeltaH.Text = "高差:\u00A0" + perDistance.ToString("F3");
                        perDistance = Document.MySet.ReferencePegLeg.GetQDDistance(this.currentGridX, this.currentGridY);
                        this.lblStartDistance.Text = "起点距:\u00A0" + perDistance.ToString("F3");
                        perDistance = Document.MySet.ReferencePegLeg.GetZDDistance(this.currentGridX, this.currentGridY);
                        this.lblEndDistance.Text = "终点距:\u00A0" + perDistance.ToString("F3");
                        // For a tower the distance label shows GetS along the leg; for any other
                        // peg it shows a lower crossarm angle computed from a side pole.
                        if (Document.MySet.StakingPeg.IsTow)
                        {
                            perDistance = Document.MySet.ReferencePegLeg.GetS(this.currentGridX, this.currentGridY);
                            this.lblDistance.Text = "杆\u00A0\u00A0距:\u00A0" + perDistance.ToString("F3");
                        }
                        else
                        {
                            // Legs 0 and 1 are measured from SidePole[1] and the others from
                            // SidePole[0], the same poles cmbLeg_SelectedIndexChanged uses as
                            // their start points.
                            num6 = Document.MySet.StakingPeg.PoleHeight;
                            num7 = 0.0;
                            num8 = 0.0;
                            num5 = 0.0;
                            if ((this.cmbLeg.SelectedIndex == 0) || (this.cmbLeg.SelectedIndex == 1))
                            {
                                num8 = Document.MySet.StakingPeg.SidePole[1].x;
                                num5 = Document.MySet.StakingPeg.SidePole[1].y;
                            }
                            else
                            {
                                num8 = Document.MySet.StakingPeg.SidePole[0].x;
                                num5 = Document.MySet.StakingPeg.SidePole[0].y;
                            }
                            // Elevation angle from the user to the crossarm: rise is peg height
                            // minus current height plus pole height, run is the horizontal
                            // distance to the side pole. Example: peg h 100, current 90, pole 20
                            // gives rise 30; a distance of 30 gives atan(1), shown as 45.000. A
                            // distance of 0 gives an infinite ratio and atan returns ±90 degrees.
                            num7 = CoordinateGeometry.Geometry.Distance(num8, num5, this.currentGridX, this.currentGridY);
                            num = Document.MySet.StakingPeg.h - this.currentGridH;
                            num += num6;
                            num5 = Math.Atan(num / num7);
                            num5 = (num5 * 180.0) / 3.1415926535897931;
                            this.lblDistance.Text = "下横担角度:\u00A0" + num5.ToString("F3");
                        }
                    }
                    // One redraw per fix, so the arrow, guide line and auto-centred view follow
                    // each new position.
                    this.mapView.BeginDraw();
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// The three panel buttons act as a radio group: each shows its own panel, hides the other
        /// two and sets the check marks to match.
        /// </summary>
        private void btnShowPosition_Click(object sender, EventArgs e)
        {
            this.pnlInfo.Visible = false;
            this.pnlStake.Visible = false;
            this.pnlPosition.Visible = true;
            this.btnShowPosition.Checked = true;
            this.btnShowStake.Checked = false;
            this.btnShowInfo.Checked = false;
        }

        private void btnShowStake_Click(object sender, EventArgs e)
        {
            this.pnlInfo.Visible = false;
            this.pnlStake.Visible = true;
            this.pnlPosition.Visible = false;
            this.btnShowPosition.Checked = false;
            this.btnShowStake.Checked = true;
            this.btnShowInfo.Checked = false;
        }

        private void btnShowInfo_Click(object sender, EventArgs e)
        {
            this.pnlInfo.Visible = true;
            this.pnlStake.Visible = false;
            this.pnlPosition.Visible = false;
            this.btnShowPosition.Checked = false;
            this.btnShowStake.Checked = false;
            this.btnShowInfo.Checked = true;
        }

        /// <summary>
        /// Accepts the current fix only if height RMS is within the vertical tolerance, both X and
        /// Y RMS within the horizontal tolerance, and the solution type, as an integer, is no
        /// higher than SolutionTolerance. Example: XRms 0.03 with HRMSTolerance 0.02 fails at once,
        /// whatever the solution type.
        /// </summary>
        public bool IsToleranceChecked()
        {
            if (((Document.GpsMsg.Position.Data.HRms > Document.SurveySet.VRMSTolerance) || (Document.GpsMsg.Position.Data.XRms > Document.SurveySet.HRMSTolerance)) || (Document.GpsMsg.Position.Data.YRms > Document.SurveySet.HRMSTolerance))
            {
                return false;
            }
            return ((int) Document.GpsMsg.Position.Data.PositionType <= (int) Document.SurveySet.SolutionTolerance);
        }

        /// <summary>
        /// Inclusive bounds test, so a point exactly on an edge counts as inside; callers pass the
        /// view box in Draw and the click box in mapView_Click.
        /// </summary>
        public bool IsInView(double px, double py, double minx, double miny, double maxx, double maxy)
        {
            return ((px <= maxx) && ((px >= minx) && ((py >= miny) && (py <= maxy))));
        }

        /// <summary>
        /// KeepFocusCurrent recentres on every fix; otherwise AutoFocusCurrent recentres only when
        /// the position leaves the current view, so the map jumps by a screen rather than scrolling
        /// continuously.
        /// </summary>
        public void AutoAdjustView(ScreenPointConvertor convertor, double X, double Y)
        {
            if (Document.SurveySet.IsKeepFocusCurrent)
            {
                this.mapView.PosConvertor.CenterX = X;
                this.mapView.PosConvertor.CenterY = Y;
            }
            else if (Document.SurveySet.IsAutoFocusCurrent)
            {
                // Uses the unrotated extents around the centre, with the X span from ParentHeight
                // and the Y span from ParentWidth, the same pairing Draw starts from before its
                // corner pass.
                double minx = convertor.CenterX - ((0.5 * convertor.ParentHeight) / convertor.Scale);
                double miny = convertor.CenterY - ((0.5 * convertor.ParentWidth) / convertor.Scale);
                double maxx = convertor.CenterX + ((0.5 * convertor.ParentHeight) / convertor.Scale);
                double maxy = convertor.CenterY + ((0.5 * convertor.ParentWidth) / convertor.Scale);
                if (!this.IsInView(X, Y, minx, miny, maxx, maxy))
                {
                    this.mapView.PosConvertor.CenterX = X;
                    this.mapView.PosConvertor.CenterY = Y;
                }
            }
        }

        /// <summary>
        /// Empty text, text that double.Parse rejects under the current culture, and null all give
        /// 0.0 instead of an exception.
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

        /// <summary>
        /// Centres on the current fix using the same correction chain as OnGpsNewData, but directly
        /// from the latest stored GPS data, so it works between callbacks; without a connected or
        /// demo receiver nothing happens.
        /// </summary>
        private void btnCenterCurrent_Click(object sender, EventArgs e)
        {
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                double dbgt = (Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db);
                double dlyt = (Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl);
                double dHB = (Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh - Document.EnvironmentSet.AntCurrent.AntH);
                double num4 = 0.0;
                double num5 = 0.0;
                double num6 = 0.0;
                Document.BLH2XYh(dbgt, dlyt, dHB, ref num4, ref num5, ref num6);
                num4 -= Document.ProjectData.truckpt.Dx;
                num5 -= Document.ProjectData.truckpt.Dy;
                num6 -= Document.ProjectData.truckpt.Dh;
                this.mapView.PosConvertor.CenterX = num4;
                this.mapView.PosConvertor.CenterY = num5;
                this.mapView.BeginDraw();
            }
        }

        /// <summary>
        /// Zoom steps are handled by the map control; the zoom keys registered in RegistAccelerator
        /// call these same handlers.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            this.mapView.ZoomIn();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            this.mapView.ZoomOut();
        }

        /// <summary>
        /// Fits the map to all project data. Bounds are first seeded from one existing item so min
        /// and max start inside the data instead of at 0; with the origin as a seed, points near
        /// (3000000, 500000) would stretch the view back to zero. If every list is empty the bounds
        /// stay 0 and the map is fitted to a single point.
        /// </summary>
        private void btnFullExtent_Click(object sender, EventArgs e)
        {
            double num = 0.0;
            double num2 = 0.0;
            double x = 0.0;
            double y = 0.0;
            // The seed comes from the first non-empty list in the order store, control, power
            // point, line, power frame; a line seeds with its start and end extremes.
            if (Document.ProjectData.ListStore.Count > 0)
            {
                x = Document.ProjectData.ListStore[0].Xyh.x;
                num = Document.ProjectData.ListStore[0].Xyh.x;
                y = Document.ProjectData.ListStore[0].Xyh.y;
                num2 = Document.ProjectData.ListStore[0].Xyh.y;
            }
            else if (Document.ProjectData.ListControl.Count > 0)
            {
                x = Document.ProjectData.ListControl[0].Xyh.x;
                num = Document.ProjectData.ListControl[0].Xyh.x;
                y = Document.ProjectData.ListControl[0].Xyh.y;
                num2 = Document.ProjectData.ListControl[0].Xyh.y;
            }
            else if (Document.ProjectData.ListPowerPoint.Count > 0)
            {
                x = Document.ProjectData.ListPowerPoint[0].Xyh.x;
                num = Document.ProjectData.ListPowerPoint[0].Xyh.x;
                y = Document.ProjectData.ListPowerPoint[0].Xyh.y;
                num2 = Document.ProjectData.ListPowerPoint[0].Xyh.y;
            }
            else if (Document.ProjectData.ListLines.Count > 0)
            {
                x = Math.Max(Document.ProjectData.ListLines[0].QDx, Document.ProjectData.ListLines[0].ZDx);
                num = Math.Min(Document.ProjectData.ListLines[0].QDx, Document.ProjectData.ListLines[0].ZDx);
                y = Math.Max(Document.ProjectData.ListLines[0].QDy, Document.ProjectData.ListLines[0].ZDy);
                num2 = Math.Min(Document.ProjectData.ListLines[0].QDy, Document.ProjectData.ListLines[0].ZDy);
            }
            else if (Document.ProjectData.ListPowerFrame.Count > 0)
            {
                x = Math.Max(Document.ProjectData.ListPowerFrame[0].x, Document.ProjectData.ListPowerFrame[0].x);
                num = Math.Min(Document.ProjectData.ListPowerFrame[0].x, Document.ProjectData.ListPowerFrame[0].x);
                y = Math.Max(Document.ProjectData.ListPowerFrame[0].y, Document.ProjectData.ListPowerFrame[0].y);
                num2 = Math.Min(Document.ProjectData.ListPowerFrame[0].y, Document.ProjectData.ListPowerFrame[0].y);
            }
            // Each loop only widens the box; the order of lists does not change the result.
            int count = Document.ProjectData.ListStore.Count;
            for (int i = 0; i < count; i++)
            {
                if (Document.ProjectData.ListStore[i].Xyh.x > x)
                {
                    x = Document.ProjectData.ListStore[i].Xyh.x;
                }
                if (Document.ProjectData.ListStore[i].Xyh.x < num)
                {
                    num = Document.ProjectData.ListStore[i].Xyh.x;
                }
                if (Document.ProjectData.ListStore[i].Xyh.y > y)
                {
                    y = Document.ProjectData.ListStore[i].Xyh.y;
                }
                if (Document.ProjectData.ListStore[i].Xyh.y < num2)
                {
                    num2 = Document.ProjectData.ListStore[i].Xyh.y;
                }
            }
            count = Document.ProjectData.ListControl.Count;
            for (int j = 0; j < count; j++)
            {
                if (Document.ProjectData.ListControl[j].Xyh.x > x)
                {
                    x = Document.ProjectData.ListControl[j].Xyh.x;
                }
                if (Document.ProjectData.ListControl[j].Xyh.x < num)
                {
                    num = Document.ProjectData.ListControl[j].Xyh.x;
                }
                if (Document.ProjectData.ListControl[j].Xyh.y > y)
                {
                    y = Document.ProjectData.ListControl[j].Xyh.y;
                }
                if (Document.ProjectData.ListControl[j].Xyh.y < num2)
                {
                    num2 = Document.ProjectData.ListControl[j].Xyh.y;
                }
            }
            count = Document.ProjectData.ListPowerPoint.Count;
            for (int k = 0; k < count; k++)
            {
                if (Document.ProjectData.ListPowerPoint[k].Xyh.x > x)
                {
                    x = Document.ProjectData.ListPowerPoint[k].Xyh.x;
                }
                if (Document.ProjectData.ListPowerPoint[k].Xyh.x < num)
                {
                    num = Document.ProjectData.ListPowerPoint[k].Xyh.x;
                }
                if (Document.ProjectData.ListPowerPoint[k].Xyh.y > y)
                {
                    y = Document.ProjectData.ListPowerPoint[k].Xyh.y;
                }
                if (Document.ProjectData.ListPowerPoint[k].Xyh.y < num2)
                {
                    num2 = Document.ProjectData.ListPowerPoint[k].Xyh.y;
                }
            }
            count = Document.ProjectData.ListPowerFrame.Count;
            for (int m = 0; m < count; m++)
            {
                if (Document.ProjectData.ListPowerFrame[m].x > x)
                {
                    x = Document.ProjectData.ListPowerFrame[m].x;
                }
                if (Document.ProjectData.ListPowerFrame[m].x < num)
                {
                    num = Document.ProjectData.ListPowerFrame[m].x;
                }
                if (Document.ProjectData.ListPowerFrame[m].y > y)
                {
                    y = Document.ProjectData.ListPowerFrame[m].y;
                }
                if (Document.ProjectData.ListPowerFrame[m].y < num2)
                {
                    num2 = Document.ProjectData.ListPowerFrame[m].y;
                }
            }
            // AutoAdjustView takes min X, max X, min Y, max Y in that order.
            this.mapView.AutoAdjustView(num, x, num2, y);
            this.mapView.BeginDraw();
        }

        /// <summary>
        /// A redraw follows only an OK from the settings dialog, so changed print flags and
        /// point-type filters show at once.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == frmConfig.Instance.ShowDialog(this))
            {
                this.mapView.BeginDraw();
            }
        }

        /// <summary>
        /// Stores the current fix as a new power point. Without a receiver it only shows a message;
        /// with one, a fix outside tolerance asks for confirmation with Cancel as the default
        /// button. The point is built from the corrected fix, then completed in a dialog chosen by
        /// PowerPoint.Version, and on OK added to the list, appended to the project file and drawn.
        /// </summary>
        private void btnStore_Click(object sender, EventArgs e)
        {
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(Resources.Zs9kv3yNDw());
            }
            else
            {
                if (!this.IsToleranceChecked())
                {
                    DialogResult result = MessageBox.Show(Resources.sOhSwcd2PG(), Resources.amc(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // The same correction chain as OnGpsNewData, read from the latest stored fix so
                // the stored point matches what the labels last showed.
                double dbgt = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
                double dlyt = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
                double dHB = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
                dHB -= Document.EnvironmentSet.AntCurrent.AntH;
                GpsPositionType positionType = Document.GpsMsg.Position.Data.PositionType;
                double xRms = Document.GpsMsg.Position.Data.XRms;
                double yRms = Document.GpsMsg.Position.Data.YRms;
                double hRms = Document.GpsMsg.Position.Data.HRms;
                DateTime data = Document.GpsMsg.Time.Data;
                // Records the age of the position message at store time in SurveySet alongside the
                // point.
                Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;
                double num5 = 0.0;
                double num6 = 0.0;
                double num7 = 0.0;
                Document.BLH2XYh(dbgt, dlyt, dHB, ref num5, ref num6, ref num7);
                num5 -= Document.ProjectData.truckpt.Dx;
                num6 -= Document.ProjectData.truckpt.Dy;
                num7 -= Document.ProjectData.truckpt.Dh;
                // The raw accuracy values, antenna height, solution type and GPS date and time go
                // with the point so it can be judged later.
                PowerPoint point = new PowerPoint();
                point.Blh84.B = dbgt;
                point.Blh84.L = dlyt;
                point.Blh84.H = dHB;
                point.Xyh.x = num5;
                point.Xyh.y = num6;
                point.Xyh.h = num7;
                point.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
                point.Solution = (int) positionType;
                point.Hrms = hRms;
                point.Xrms = xRms;
                point.Yrms = yRms;
                point.StoreTime[0] = data.ToString("yyyy-MM-dd");
                point.StoreTime[1] = data.ToString("HH:mm:ss");
                // Version 1 opens the DH form with a 0.0 argument and version 2 the BH form with
                // false; for any other version no dialog opens and nothing is stored.
                if (PowerPoint.Version == 1)
                {
                    if (DialogResult.OK == frmStorePowerPointDH.Instance.ShowDialog(this, point, 0.0))
                    {
                        Document.ProjectData.ListPowerPoint.Add(frmStorePowerPointDH.Instance.PresentPowerPoint);
                        Document.ProjectData.ListPowerPoint.AppendFile(frmStorePowerPointDH.Instance.PresentPowerPoint);
                        this.mapView.BeginDraw();
                    }
                }
                else if ((PowerPoint.Version == 2) && (DialogResult.OK == frmStorePowerPointBH.Instance.ShowDialog(this, point, false)))
                {
                    Document.ProjectData.ListPowerPoint.Add(frmStorePowerPointBH.Instance.PresentPowerPoint);
                    Document.ProjectData.ListPowerPoint.AppendFile(frmStorePowerPointBH.Instance.PresentPowerPoint);
                    this.mapView.BeginDraw();
                }
            }
        }

        /// <summary>
        /// The frame table dialog gets this page as its Boss; after an OK the peg list is rebuilt,
        /// since frames may have been added, removed or renamed.
        /// </summary>
        private void btnPowerFrameTable_Click(object sender, EventArgs e)
        {
            frmPowerFrameTable table = new frmPowerFrameTable {
                Boss = this
            };
            if (DialogResult.OK == table.ShowDialog())
            {
                this.RefreshPegCombox();
                this.mapView.BeginDraw();
            }
        }

        /// <summary>
        /// Refills cmbPeg with frame names in list order, so combo index equals ListPowerFrame
        /// index, which every handler relies on. Clearing the items resets the selection, so
        /// setting SelectedIndex afterwards fires cmbPeg_SelectedIndexChanged and rebuilds the
        /// legs.
        /// </summary>
        public void RefreshPegCombox()
        {
            this.cmbPeg.Items.Clear();
            this.cmbPeg.Text = "";
            int count = Document.ProjectData.ListPowerFrame.Count;
            for (int i = 0; i < count; i++)
            {
                this.cmbPeg.Items.Add(Document.ProjectData.ListPowerFrame[i].Name);
            }
            // With no frames the staking peg is cleared so Draw and the stake panel stop using a
            // frame that no longer exists.
            if (this.cmbPeg.Items.Count == 0)
            {
                Document.MySet.StakingPeg = null;
            }
            // If the staking peg is not in the list, its legs are cleared too, so cmbLeg never
            // shows legs of a frame the combo no longer offers.
            int index = Document.ProjectData.ListPowerFrame.IndexOf(Document.MySet.StakingPeg);
            if (index >= 0)
            {
                this.cmbPeg.SelectedIndex = index;
            }
            else
            {
                this.cmbLeg.Items.Clear();
                this.cmbLeg.Text = "";
            }
        }

        /// <summary>
        /// A negative index occurs when the items are cleared; it is ignored so nothing points at a
        /// missing frame.
        /// </summary>
        private void cmbPeg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbPeg.SelectedIndex < 0)
            {
                return;
            }
            // The earlier peg's leg is dropped first: RefreshLegCombox then sets cmbLeg to index 0,
            // which runs cmbLeg_SelectedIndexChanged and selects the new peg's first leg.
            Document.MySet.IsRefLegSelected = false;
            this.RefreshLegCombox();
            Document.MySet.StakingPeg = Document.ProjectData.ListPowerFrame[this.cmbPeg.SelectedIndex];
            this.btnShowStake_Click(sender, e);
            // The map centres on the chosen peg and the stake panel is shown.
            this.mapView.PosConvertor.CenterX = Document.MySet.StakingPeg.x;
            this.mapView.PosConvertor.CenterY = Document.MySet.StakingPeg.y;
            this.mapView.BeginDraw();
        }

        /// <summary>
        /// Lists legs only for a frame with valid task points, in a fixed order that
        /// cmbLeg_SelectedIndexChanged maps back by index: 0 to 3 are the four task directions, 4
        /// to 11 the eight extra tower directions.
        /// </summary>
        public void RefreshLegCombox()
        {
            if (this.cmbPeg.SelectedIndex >= 0)
            {
                this.cmbLeg.Items.Clear();
                this.cmbLeg.Text = "";
                if (Document.ProjectData.ListPowerFrame[this.cmbPeg.SelectedIndex].IsTaskPointValid)
                {
                    this.cmbLeg.Items.Add("任务挡方向-小号");
                    this.cmbLeg.Items.Add("任务挡方向-大号");
                    this.cmbLeg.Items.Add("小号线路方向侧向线-小号");
                    this.cmbLeg.Items.Add("小号线路方向侧向线-大号");
                    // The eight extra legs are offered only for a tower whose AngleForSplit is
                    // nonzero, the only peg whose AddTaskPoints are computed and drawn.
                    if (Document.ProjectData.ListPowerFrame[this.cmbPeg.SelectedIndex].IsTow && Document.ProjectData.ListPowerFrame[this.cmbPeg.SelectedIndex].AngleForSplit != 0.0)
                    {
                        this.cmbLeg.Items.Add("任务方向补助1-小号");
                        this.cmbLeg.Items.Add("任务方向补助1-大号");
                        this.cmbLeg.Items.Add("任务方向补助2-小号");
                        this.cmbLeg.Items.Add("任务方向补助2-大号");
                        this.cmbLeg.Items.Add("任务方向补助3-小号");
                        this.cmbLeg.Items.Add("任务方向补助3-大号");
                        this.cmbLeg.Items.Add("任务方向补助4-小号");
                        this.cmbLeg.Items.Add("任务方向补助4-大号");
                    }
                    // Selecting the first leg runs cmbLeg_SelectedIndexChanged, so a valid frame
                    // always ends with a reference leg set; a frame without valid task points
                    // leaves cmbLeg empty.
                    this.cmbLeg.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Each measure button just passes its mode to SetMeasureMode.
        /// </summary>
        private void btnMeasureLine_Click(object sender, EventArgs e)
        {
            this.SetMeasureMode(1);
        }

        private void btnMeasureAngle_Click(object sender, EventArgs e)
        {
            this.SetMeasureMode(2);
        }

        private void btnAddPeg_Click(object sender, EventArgs e)
        {
            this.SetMeasureMode(6);
        }

        private void btnRecheckPeg_Click(object sender, EventArgs e)
        {
            this.SetMeasureMode(7);
        }

        /// <summary>
        /// Switches to the info panel and makes the four measure buttons exclusive. For modes 1, 2,
        /// 6 and 7 the button's Checked state decides whether the mode is entered or left; leaving
        /// also clears lastMeasureMode and the info text, which removes the last result from the
        /// map. Every mode change restarts the point count.
        /// </summary>
        private void SetMeasureMode(int mode)
        {
            this.pnlInfo.Visible = true;
            this.pnlStake.Visible = false;
            this.pnlPosition.Visible = false;
            this.btnShowPosition.Checked = false;
            this.btnShowStake.Checked = false;
            this.btnShowInfo.Checked = true;
            switch (mode)
            {
                // Mode 0 only clears all four check marks and leaves measureMode and the point
                // count alone; mapView_Click sets those itself before calling it.
                case 0:
                    this.btnMeasureLine.Checked = false;
                    this.btnMeasureAngle.Checked = false;
                    this.btnAddPeg.Checked = false;
                    this.btnRecheckPeg.Checked = false;
                    break;

                case 1:
                    this.btnMeasureAngle.Checked = false;
                    this.btnAddPeg.Checked = false;
                    this.btnRecheckPeg.Checked = false;
                    // The prompt is built from measurePointCount before it is reset just below.
                    if (this.btnMeasureLine.Checked)
                    {
                        this.measureMode = 1;
                        this.txtInfo.Text = rUHBvwwu75Tn9nAqTc.u.aph(52288) + (this.measurePointCount + 1).ToString() + rUHBvwwu75Tn9nAqTc.u.aph(52318);
                    }
                    else
                    {
                        this.measureMode = 0;
                        this.lastMeasureMode = 0;
                        this.txtInfo.Text = "";
                    }
                    this.measurePointCount = 0;
                    break;

                case 2:
                    this.btnMeasureLine.Checked = false;
                    this.btnAddPeg.Checked = false;
                    this.btnRecheckPeg.Checked = false;
                    if (this.btnMeasureAngle.Checked)
                    {
                        this.measureMode = 2;
                        this.txtInfo.Text = rUHBvwwu75Tn9nAqTc.u.aph(52332) + (this.measurePointCount + 1).ToString() + rUHBvwwu75Tn9nAqTc.u.aph(52358);
                    }
                    else
                    {
                        this.measureMode = 0;
                        this.lastMeasureMode = 0;
                        this.txtInfo.Text = "";
                    }
                    this.measurePointCount = 0;
                    break;

                case 6:
                    this.btnMeasureLine.Checked = false;
                    this.btnMeasureAngle.Checked = false;
                    this.btnRecheckPeg.Checked = false;
                    if (this.btnAddPeg.Checked)
                    {
                        this.measureMode = 6;
                        this.txtInfo.Text = "选择补杆位置";
                    }
                    else
                    {
                        this.measureMode = 0;
                        this.lastMeasureMode = 0;
                        this.txtInfo.Text = "";
                    }
                    this.measurePointCount = 0;
                    break;

                case 7:
                    this.btnMeasureLine.Checked = false;
                    this.btnMeasureAngle.Checked = false;
                    this.btnAddPeg.Checked = false;
                    if (this.btnRecheckPeg.Checked)
                    {
                        this.measureMode = 7;
                        this.txtInfo.Text = "选择要复测的分盘";
                    }
                    else
                    {
                        this.measureMode = 0;
                        this.lastMeasureMode = 0;
                        this.txtInfo.Text = "";
                    }
                    this.measurePointCount = 0;
                    break;
            }
        }

        /// <summary>
        /// Turns the chosen leg into the reference PowerLine stored in MySet, then redraws. For a
        /// tower the line runs from the tower to TaskPoints[i] for i below 4 and to AddTaskPoints[i
        /// - 4] above, so index 6 uses AddTaskPoints[2]. For other pegs it runs from a side pole to
        /// TaskPoints[i].
        /// </summary>
        private void cmbLeg_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.cmbPeg.SelectedIndex;
            if (selectedIndex < 0 || this.cmbLeg.SelectedIndex < 0)
            {
                return;
            }
            // Frames without valid task points never get legs from RefreshLegCombox, so nothing is
            // built and the previous reference line stays in MySet.
            if (Document.ProjectData.ListPowerFrame[selectedIndex].IsTaskPointValid)
            {
                CoordinateGeometry.PowerLine taskLine = new CoordinateGeometry.PowerLine {
                    ZDName = this.cmbLeg.Text
                };
                // The end name is the combo text for every leg, so the leg label comes from
                // RefreshLegCombox.
                if (Document.ProjectData.ListPowerFrame[selectedIndex].IsTow)
                {
                    taskLine.QDName = Document.ProjectData.ListPowerFrame[selectedIndex].Name;
                    taskLine.QDx = Document.ProjectData.ListPowerFrame[selectedIndex].x;
                    taskLine.QDy = Document.ProjectData.ListPowerFrame[selectedIndex].y;
                    taskLine.QDh = Document.ProjectData.ListPowerFrame[selectedIndex].h;
                    int num2 = this.cmbLeg.SelectedIndex;
                    if (num2 < 4)
                    {
                        taskLine.ZDx = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[num2].x;
                        taskLine.ZDy = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[num2].y;
                        taskLine.ZDh = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[num2].h;
                    }
                    else
                    {
                        taskLine.ZDx = Document.ProjectData.ListPowerFrame[selectedIndex].AddTaskPoints[num2 - 4].x;
                        taskLine.ZDy = Document.ProjectData.ListPowerFrame[selectedIndex].AddTaskPoints[num2 - 4].y;
                        taskLine.ZDh = Document.ProjectData.ListPowerFrame[selectedIndex].AddTaskPoints[num2 - 4].h;
                    }
                }
                else
                {
                    // Non-tower legs 0 and 1 start at SidePole[1], legs 2 and 3 at SidePole[0];
                    // both ends use the peg height h, so height difference along the leg is zero.
                    switch (this.cmbLeg.SelectedIndex)
                    {
                        case 0:
                            taskLine.QDName = "小号杆塔";
                            taskLine.QDx = Document.ProjectData.ListPowerFrame[selectedIndex].SidePole[1].x;
                            taskLine.QDy = Document.ProjectData.ListPowerFrame[selectedIndex].SidePole[1].y;
                            taskLine.QDh = Document.ProjectData.ListPowerFrame[selectedIndex].h;
                            taskLine.ZDx = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[0].x;
                            taskLine.ZDy = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[0].y;
                            taskLine.ZDh = Document.ProjectData.ListPowerFrame[selectedIndex].h;
                            break;

                        case 1:
                            taskLine.QDName = "大号杆塔";
                            taskLine.QDx = Document.ProjectData.ListPowerFrame[selectedIndex].SidePole[1].x;
                            taskLine.QDy = Document.ProjectData.ListPowerFrame[selectedIndex].SidePole[1].y;
                            taskLine.QDh = Document.ProjectData.ListPowerFrame[selectedIndex].h;
                            taskLine.ZDx = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[1].x;
                            taskLine.ZDy = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[1].y;
                            taskLine.ZDh = Document.ProjectData.ListPowerFrame[selectedIndex].h;
                            break;

                        case 2:
                            taskLine.QDName = "外小号杆塔";
                            taskLine.QDx = Document.ProjectData.ListPowerFrame[selectedIndex].SidePole[0].x;
                            taskLine.QDy = Document.ProjectData.ListPowerFrame[selectedIndex].SidePole[0].y;
                            taskLine.QDh = Document.ProjectData.ListPowerFrame[selectedIndex].h;
                            taskLine.ZDx = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[2].x;
                            taskLine.ZDy = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[2].y;
                            taskLine.ZDh = Document.ProjectData.ListPowerFrame[selectedIndex].h;
                            break;

                        case 3:
                            taskLine.QDName = "外大号杆塔";
                            taskLine.QDx = Document.ProjectData.ListPowerFrame[selectedIndex].SidePole[0].x;
                            taskLine.QDy = Document.ProjectData.ListPowerFrame[selectedIndex].SidePole[0].y;
                            taskLine.QDh = Document.ProjectData.ListPowerFrame[selectedIndex].h;
                            taskLine.ZDx = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[3].x;
                            taskLine.ZDy = Document.ProjectData.ListPowerFrame[selectedIndex].TaskPoints[3].y;
                            taskLine.ZDh = Document.ProjectData.ListPowerFrame[selectedIndex].h;
                            break;
                    }
                }
                // Setting IsRefLegSelected makes Draw show the blue leg and dashed guide and makes
                // OnGpsNewData fill the leg readouts, unless a reference point is assigned, which
                // takes priority there.
                Document.MySet.ReferencePegLeg = taskLine;
                Document.MySet.IsRefLegSelected = true;
                this.mapView.BeginDraw();
            }
        }

        /// <summary>
        /// Finds what the user tapped and feeds it to the current measure mode. The tap becomes a
        /// square of 10 pixels each side in survey units, every matching object overwrites the
        /// selection, and mode 1, 2, 6 or 7 then uses the final pick. Nothing is stored if the box
        /// is empty.
        /// </summary>
        private void mapView_Click(object sender, EventArgs e)
        {
            Point point = this.mapView.PointToClient(MousePosition);
            this.MouseClickMapX = point.X;
            this.MouseClickMapY = point.Y;
            double num6 = 0.0;
            double num7 = 0.0;
            double num8 = 0.0;
            double num9 = 0.0;
            // A clone of the map's convertor is used only to turn the tap into survey coordinates.
            ScreenPointConvertor convertor = (ScreenPointConvertor) this.mapView.PosConvertor.Clone();
            // 10 pixels divided by the scale gives the half-width in survey units; with Scale 2
            // the box reaches 5 units each way.
            double num10 = 10.0 / convertor.Scale;
            double xSurvey = 0.0;
            double ySurvey = 0.0;
            convertor.ToSurveyPoint(this.MouseClickMapX, this.MouseClickMapY, ref xSurvey, ref ySurvey);
            num6 = xSurvey - num10;
            num8 = ySurvey - num10;
            num7 = xSurvey + num10;
            num9 = ySurvey + num10;
            this.IsPointSelected = false;
            // In modes 6 and 7 the point libraries are skipped so only frames can be picked;
            // otherwise only libraries whose print flag is on can be picked, matching what Draw
            // shows.
            if (Document.SurveySet.IsPrintStorePtLib && ((this.measureMode != 6) && (this.measureMode != 7)))
            {
                int count = Document.ProjectData.ListStore.Count;
                for (int i = 0; i < count; i++)
                {
                    if (this.IsInView(Document.ProjectData.ListStore[i].Xyh.x, Document.ProjectData.ListStore[i].Xyh.y, num6, num8, num7, num9))
                    {
                        this.selectedName = Document.ProjectData.ListStore[i].PointName;
                        this.selectedX = Document.ProjectData.ListStore[i].Xyh.x;
                        this.selectedY = Document.ProjectData.ListStore[i].Xyh.y;
                        this.selectedH = Document.ProjectData.ListStore[i].Xyh.h;
                        this.selectedX_Draw = Document.ProjectData.ListStore[i].Xyh.x;
                        this.selectedY_Draw = Document.ProjectData.ListStore[i].Xyh.y;
                        this.IsPointSelected = true;
                    }
                }
            }
            if ((Document.SurveySet.IsPrintControlPtLib && (this.measureMode != 6)) && (this.measureMode != 7))
            {
                int num3 = Document.ProjectData.ListControl.Count;
                for (int j = 0; j < num3; j++)
                {
                    if (this.IsInView(Document.ProjectData.ListControl[j].Xyh.x, Document.ProjectData.ListControl[j].Xyh.y, num6, num8, num7, num9))
                    {
                        this.selectedName = Document.ProjectData.ListControl[j].PointName;
                        this.selectedX = Document.ProjectData.ListControl[j].Xyh.x;
                        this.selectedY = Document.ProjectData.ListControl[j].Xyh.y;
                        this.selectedH = Document.ProjectData.ListControl[j].Xyh.h;
                        this.selectedX_Draw = Document.ProjectData.ListControl[j].Xyh.x;
                        this.selectedY_Draw = Document.ProjectData.ListControl[j].Xyh.y;
                        this.IsPointSelected = true;
                    }
                }
            }
            if (Document.SurveySet.IsPrintStakePtLib && ((this.measureMode != 6) && (this.measureMode != 7)))
            {
                int num4 = Document.ProjectData.ListStake.Count;
                for (int m = 0; m < num4; m++)
                {
                    if (this.IsInView(Document.ProjectData.ListStake[m].Xyh.x, Document.ProjectData.ListStake[m].Xyh.y, num6, num8, num7, num9))
                    {
                        this.selectedName = Document.ProjectData.ListStake[m].PointName;
                        this.selectedX = Document.ProjectData.ListStake[m].Xyh.x;
                        this.selectedY = Document.ProjectData.ListStake[m].Xyh.y;
                        this.selectedH = Document.ProjectData.ListStake[m].Xyh.h;
                        this.selectedX_Draw = Document.ProjectData.ListStake[m].Xyh.x;
                        this.selectedY_Draw = Document.ProjectData.ListStake[m].Xyh.y;
                        this.IsPointSelected = true;
                    }
                }
            }
            if (Document.MySet.IsPrintPowerPtLib && ((this.measureMode != 6) && (this.measureMode != 7)))
            {
                int num5 = Document.ProjectData.ListPowerPoint.Count;
                for (int n = 0; n < num5; n++)
                {
                    if (this.IsInView(Document.ProjectData.ListPowerPoint[n].Xyh.x, Document.ProjectData.ListPowerPoint[n].Xyh.y, num6, num8, num7, num9))
                    {
                        this.selectedName = Document.ProjectData.ListPowerPoint[n].PointName;
                        this.selectedX = Document.ProjectData.ListPowerPoint[n].Xyh.x;
                        this.selectedY = Document.ProjectData.ListPowerPoint[n].Xyh.y;
                        this.selectedH = Document.ProjectData.ListPowerPoint[n].Xyh.h;
                        this.selectedX_Draw = Document.ProjectData.ListPowerPoint[n].Xyh.x;
                        this.selectedY_Draw = Document.ProjectData.ListPowerPoint[n].Xyh.y;
                        this.IsPointSelected = true;
                    }
                }
            }
            // Frames are checked last with no print flag, so a frame inside the box wins over any
            // point and also sets SelectedPeg and SelectedPegIndex; among frames, the last in list
            // order wins.
            int frameCount = Document.ProjectData.ListPowerFrame.Count;
            for (int k = 0; k < frameCount; k++)
            {
                if (this.IsInView(Document.ProjectData.ListPowerFrame[k].x, Document.ProjectData.ListPowerFrame[k].y, num6, num8, num7, num9))
                {
                    this.selectedName = Document.ProjectData.ListPowerFrame[k].Name;
                    this.selectedX = Document.ProjectData.ListPowerFrame[k].x;
                    this.selectedY = Document.ProjectData.ListPowerFrame[k].y;
                    this.selectedH = Document.ProjectData.ListPowerFrame[k].h;
                    this.selectedX_Draw = Document.ProjectData.ListPowerFrame[k].x;
                    this.selectedY_Draw = Document.ProjectData.ListPowerFrame[k].y;
                    this.IsPointSelected = true;
                    this.SelectedPeg = Document.ProjectData.ListPowerFrame[k];
                    this.SelectedPegIndex = k;
                }
            }
            double num12 = 0.0;
            if (this.IsPointSelected)
            {
                this.txtInfo.Text = "当前点：\u00A0" + this.selectedName + "\u00A0\u00A0X:\u00A0" + this.selectedX.ToString("F3") + "\u00A0\u00A0Y:\u00A0" + this.selectedY.ToString("F3") + "\u00A0\u00A0H:\u00A0" + this.selectedH.ToString("F3");
            }
            // Without a selected object the mode does not advance, so a tap on empty map leaves
            // the measurement where it was.
            if (this.IsPointSelected)
            {
                switch (this.measureMode)
                {
                    case 1:
                        // Line mode: the first two picks fill slots 0 and 1; the second pick
                        // completes the measurement, shows horizontal distance and height
                        // difference, lists both points, and moves the result to lastMeasureMode
                        // 1.
                        if (this.measurePointCount < 2)
                        {
                            this.measurePoints[this.measurePointCount].Name = this.selectedName;
                            this.measurePoints[this.measurePointCount].X = this.selectedX;
                            this.measurePoints[this.measurePointCount].Y = this.selectedY;
                            this.measurePoints[this.measurePointCount].Z = this.selectedH;
                            this.measurePointCount++;
                            this.txtInfo.Text = "当前点：\u00A0第" + (this.measurePointCount + 1).ToString() + "个线路点";
                        }
                        if (this.measurePointCount == 2)
                        {
                            this.txtInfo.Text = "线路已被记录";
                            TextBox textBox = this.txtInfo;
                            object text = textBox.Text;
                            // Height difference is second point minus first; picking Z 10.0 then
                            // 12.5 shows 2.500.
                            textBox.Text = string.Concat(new object[] { text, "\u00A0\u00A0平距:\u00A0", CoordinateGeometry.Geometry.Distance(this.measurePoints[0].X, this.measurePoints[0].Y, this.measurePoints[1].X, this.measurePoints[1].Y).ToString("F3"), rUHBvwwu75Tn9nAqTc.u.aph(51744), "\u00A0\u00A0高差:\u00A0", (this.measurePoints[1].Z - this.measurePoints[0].Z).ToString("F3"), rUHBvwwu75Tn9nAqTc.u.aph(51770) });
                            string str = "";
                            for (int j = 0; j < this.measurePointCount; j++)
                            {
                                str = string.Concat(new object[] { str, "\u00A0第", (j + 1).ToString(), "个:\u00A0", this.measurePoints[j].Name, "\u00A0\u00A0X:\u00A0", this.measurePoints[j].X, "\u00A0\u00A0Y:\u00A0", this.measurePoints[j].Y, "\u00A0\u00A0H:\u00A0", this.measurePoints[j].Z, "\u00A0" });
                            }
                            this.txtInfo.Text += str;
                            this.measurePointCount = 0;
                            this.measureMode = 0;
                            this.lastMeasureMode = 1;
                        }
                        return;

                    case 2:
                        // Angle mode works like line mode with three picks; the angle is measured
                        // at point 1 between the directions to points 0 and 2, matching the legs
                        // Draw shows for lastMeasureMode 2.
                        if (this.measurePointCount < 3)
                        {
                            this.measurePoints[this.measurePointCount].Name = this.selectedName;
                            this.measurePoints[this.measurePointCount].X = this.selectedX;
                            this.measurePoints[this.measurePointCount].Y = this.selectedY;
                            this.measurePoints[this.measurePointCount].Z = this.selectedH;
                            this.measurePointCount++;
                            this.txtInfo.Text = "当前点：\u00A0第" + (this.measurePointCount + 1).ToString() + "个线路点";
                        }
                        if (this.measurePointCount == 3)
                        {
                            this.txtInfo.Text = "线路已被记录";
                            int leftOrRight = 0;
                            num12 = 0.0;
                            // GetDirectionandAngel gives the turn side and the angle, shown in
                            // degree form; a side of -1 gives a minus sign, anything else a plus.
                            CoordinateGeometry.Geometry.GetDirectionandAngel(this.measurePoints[0].X, this.measurePoints[0].Y, this.measurePoints[1].X, this.measurePoints[1].Y, this.measurePoints[2].X, this.measurePoints[2].Y, ref leftOrRight, ref num12);
                            string str2 = "";
                            if (leftOrRight == -1)
                            {
                                str2 = "-";
                            }
                            else
                            {
                                str2 = "+";
                            }
                            TextBox textBox2 = this.txtInfo;
                            textBox2.Text = string.Concat(new object[] { textBox2.Text, "\u00A0\u00A0角度:\u00A0", str2, rUHBvwwu75Tn9nAqTc.u.aph(51932), Dms.ToString(num12, Dms.StringType.StraightLineString, false, false), "°" });
                            string str3 = "";
                            for (int k = 0; k < this.measurePointCount; k++)
                            {
                                str3 = string.Concat(new object[] { str3, "\u00A0第", (k + 1).ToString(), "个:\u00A0", this.measurePoints[k].Name, "\u00A0\u00A0X:\u00A0", this.measurePoints[k].X, "\u00A0\u00A0Y:\u00A0", this.measurePoints[k].Y, "\u00A0\u00A0H:\u00A0", this.measurePoints[k].Z, "\u00A0" });
                            }
                            this.txtInfo.Text += str3;
                            this.measurePointCount = 0;
                            this.measureMode = 0;
                            this.lastMeasureMode = 2;
                        }
                        return;

                    // Add-peg opens frmAddPeg for the selected frame and its index; the list is
                    // rebuilt only after an OK, and the mode is always left afterwards.
                    case 6:
                        // Needs at least two frames and a selection that is not the last one, so
                        // the new peg has a following frame.
                        if ((Document.ProjectData.ListPowerFrame.Count >= 2) && (this.SelectedPegIndex != (Document.ProjectData.ListPowerFrame.Count - 1)))
                        {
                            if (DialogResult.OK == frmAddPeg.Instance.ShowDialog(this, this.SelectedPeg, this.SelectedPegIndex))
                            {
                                this.RefreshPegCombox();
                            }
                            this.measurePointCount = 0;
                            this.measureMode = 0;
                            this.lastMeasureMode = 6;
                            this.SetMeasureMode(0);
                        }
                        else
                        {
                            MessageBox.Show(rUHBvwwu75Tn9nAqTc.u.aph(52026));
                            this.measurePointCount = 0;
                            this.measureMode = 0;
                            this.SetMeasureMode(0);
                        }
                        return;

                    // Recheck finds the selected frame's neighbours, null at the first or last
                    // position, and edits the frame with them for context.
                    case 7:
                    {
                        PowerFramePoint point2 = null;
                        PowerFramePoint point3 = null;
                        PowerFramePoint point4 = null;
                        if (Document.ProjectData.ListPowerFrame.Count < 2)
                        {
                            MessageBox.Show(rUHBvwwu75Tn9nAqTc.u.aph(52070));
                            this.measurePointCount = 0;
                            this.measureMode = 0;
                            this.SetMeasureMode(0);
                        }
                        else
                        {
                            // With two or more frames guaranteed here, the first frame always has
                            // a next neighbour and the last always has a previous one.
                            if (this.SelectedPegIndex == 0)
                            {
                                point2 = null;
                                point3 = this.SelectedPeg;
                                if (Document.ProjectData.ListPowerFrame.Count >= 2)
                                {
                                    point4 = Document.ProjectData.ListPowerFrame[this.SelectedPegIndex + 1];
                                }
                            }
                            else if (this.SelectedPegIndex == (Document.ProjectData.ListPowerFrame.Count - 1))
                            {
                                point3 = this.SelectedPeg;
                                point4 = null;
                                if (Document.ProjectData.ListPowerFrame.Count >= 2)
                                {
                                    point2 = Document.ProjectData.ListPowerFrame[this.SelectedPegIndex - 1];
                                }
                            }
                            else
                            {
                                point2 = Document.ProjectData.ListPowerFrame[this.SelectedPegIndex - 1];
                                point3 = this.SelectedPeg;
                                point4 = Document.ProjectData.ListPowerFrame[this.SelectedPegIndex + 1];
                            }
                            // The editor works on a copy, so Cancel leaves the real frame
                            // untouched; only OK copies the edits back, rebuilds both combo boxes
                            // and clears the reference leg, since its end points may have moved.
                            PowerFramePoint target = new PowerFramePoint();
                            point3.CopyTo(target);
                            Cursor.Current = Cursors.WaitCursor;
                            frmPowerFrameEditor editor = new frmPowerFrameEditor(point2, target, point4) {
                                Boss = this
                            };
                            Cursor.Current = Cursors.Default;
                            if (editor.ShowDialog() == DialogResult.OK)
                            {
                                // CopyTo writes into the existing frame object, so everything
                                // already holding it, such as MySet.StakingPeg, sees the new
                                // values.
                                target.CopyTo(point3);
                                this.RefreshPegCombox();
                                this.RefreshLegCombox();
                                Document.MySet.IsRefLegSelected = false;
                            }
                            this.measurePointCount = 0;
                            this.measureMode = 0;
                            this.lastMeasureMode = 7;
                            this.SetMeasureMode(0);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Keyboard shortcuts: F2, Enter and Space store a point; E fits all data; the arrow keys
        /// pan the map through its own view handlers.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnStore, Keys.F2, new EventHandler(this.btnStore_Click), Resources.Qr29q17LVs());
            base.AddKey(this.btnStore, Keys.Return, new EventHandler(this.btnStore_Click), Resources.Qr29q17LVs());
            base.AddKey(this.btnStore, Keys.Space, new EventHandler(this.btnStore_Click), Resources.Qr29q17LVs());
            // RButton, MButton and Space combine to 38, the value of Keys.Up, so this is Ctrl+Up
            // for zoom in.
            base.AddKey(this.btnZoomIn, Keys.RButton | Keys.MButton | Keys.Space | Keys.Control, new EventHandler(this.btnZoomIn_Click), Resources.amG0FZYJtc());
            // Back and Space combine to 40, the value of Keys.Down, so this is Ctrl+Down for zoom
            // out.
            base.AddKey(this.btnZoomOut, Keys.Back | Keys.Space | Keys.Control, new EventHandler(this.btnZoomOut_Click), Resources.oHB0Wmy84H());
            base.AddKey(this.btnFullExtent, Keys.E, new EventHandler(this.btnFullExtent_Click), rUHBvwwu75Tn9nAqTc.u.aph(52472));
            base.AddKey(this.mapView, Keys.Left, new EventHandler(this.mapView.ViewLeft), Resources.tcc9eZsww9());
            base.AddKey(this.mapView, Keys.Right, new EventHandler(this.mapView.ViewRight), Resources.TDW92Ou0km());
            base.AddKey(this.mapView, Keys.Up, new EventHandler(this.mapView.ViewUp), Resources.ESS9HlJlxa());
            base.AddKey(this.mapView, Keys.Down, new EventHandler(this.mapView.ViewDown), Resources.anx());
        }

        /// <summary>
        /// Each call adds one more handler; Initialize calls it once per activation and Release
        /// removes it, so the count stays at one.
        /// </summary>
        public void RegGps()
        {
            Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(this.OnGpsNewData);
        }

        /// <summary>
        /// Name of the object picked by the last map click, shown in the info text and copied into
        /// measurePoints.
        /// </summary>
        public string selectedName = "";
    }
}
