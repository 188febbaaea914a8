/*
 * Runs a map-based road stakeout screen that follows live GPS fixes and tells the user how to walk
 * to a chosen stake point. Each fix arrives in localGps_GetNewData, which is marshalled onto the
 * UI thread. There it is corrected by the project's Regulate and truckpt offsets and the antenna
 * height, converted to grid coordinates, projected onto the road alignment and turned into
 * guidance text and MoveIndicator values. The results are stored in fields that Draw reads on
 * every MapCE repaint, so the map always shows the last processed fix. Initialize hooks the paint
 * and GPS handlers, and Release unhooks them and saves the map view. IsWorking pauses both paths
 * while modal dialogs are open.
 */
namespace ElviTor
{
    using CoordinateGeometry;
    using ElviTor.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using QUADATIA;
    using QUADATIA.CommunicationLibrary;
    using QUADATIA.Data;
    using QUADATIA.UI.Controls;
    using QUADATIA.Win32;

    /// <summary>
    /// User control behind the road stakeout view. Its lifecycle runs through the Initialize,
    /// Release and RegistAccelerator overrides rather than the constructor, so handlers and drawing
    /// resources exist only between Initialize and Release.
    /// </summary>
    public class ctlStakeRoad : UserControlEx, IRoadStakeView
    {
        private IContainer components = null;
        /// <summary>
        /// Gate shared by the GPS callback and the painter. While it is false, localGps_GetNewData
        /// skips its Invoke and Draw returns at once. Initialize clears it during setup, and the
        /// dialog handlers clear it while their modal forms are open.
        /// </summary>
        public bool IsWorking = true;
        private Label label10;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private MapCE MapCE;
        private TextBox pointnametxt;
        private Label label16;
        private Label label18;
        private QUADATIAButton buttoni;
        private QUADATIAButton buttons;
        private QUADATIAButton buttond;
        private QUADATIAButton buttonr;
        private QUADATIAButton buttonv;
        private QUADATIAButton buttona;
        private QUADATIAButton buttonc;
        private QUADATIAButton buttonh;
        private PanelEx panel1;
        private PanelEx panel2;
        private ImageButton button1;
        private ImageButton button2;
        private ImageButton button3;
        private Label label1;
        private Label label9;
        private Label label17;
        private Label label2;
        private Label label24;
        private Label label25;
        private Label label26;
        private ImageButton button4;
        private PanelEx panel3;
        private Label label55;
        private Label label12;
        private Label label14;
        private Label label20;
        private Label label21;

        /// <summary>
        /// B0, Bij and Bn hold the latest fix's latitude, longitude and height after the Regulate
        /// corrections are subtracted. The antenna height is also removed from Bn.
        /// </summary>
        private double B0;
        private double Bij;
        private double Bn;
        /// <summary>
        /// EAST0 and NORTH0 receive the grid x and y from BLH2XYh, after the truckpt offsets are
        /// applied. Draw, AutoScale and the stake distance all use this as the current position.
        /// </summary>
        private double EAST0;
        /// <summary>
        /// EASTij receives the grid height output of BLH2XYh, not an easting. It feeds the height
        /// label and the height difference to the stake point.
        /// </summary>
        private double EASTij;
        private double EASTn;
        /// <summary>
        /// ma0 and mb0 are the screen pixel position of EAST0/NORTH0, written by Draw through
        /// ToClientPoint. They anchor the position cross and the heading arrow.
        /// </summary>
        private int ma0;
        private int mb0;
        private double NORTH0;
        private double NORTHij;
        private double NORTHn;
        /// <summary>
        /// p, pb, pbg and pf are created in Initialize and disposed in Release. Draw changes p's
        /// colour, width and dash style temporarily and sets them back, because the same pen is
        /// reused on every paint.
        /// </summary>
        private Pen p;
        private Brush pb;
        private Brush pbg;
        private Font pf;
        /// <summary>
        /// px, pn, pr and py form the survey-coordinate box of the visible map, recomputed at the
        /// start of each Draw. px is the minimum x, pn the maximum x, pr the minimum y and py the
        /// maximum y. The point lists, IsInView and PowerLine.GetP1P2 all take them in that order.
        /// </summary>
        private double pn;
        private double pr;
        private double px;
        private double py;
        /// <summary>
        /// Road_Xij and Road_Nij are the x and y of the current position's foot point on the
        /// alignment, as returned by Projection. Draw marks that point and links it to the position
        /// with a dashed line.
        /// </summary>
        private double Road_Nij;
        /// <summary>
        /// Road_W is the heading taken from the direction filter on each Draw. Road_Wij is the
        /// alignment azimuth at the projected station and drives the walking-direction rotation and
        /// the perpendicular offset.
        /// </summary>
        private double Road_W;
        private double Road_Wij;
        /// <summary>
        /// Road_X is the projected station along the alignment. It is copied into
        /// Document.SurveySet.RoadProjectionStation for the labels and the stake difference.
        /// </summary>
        private double Road_X;
        private double Road_Xij;
        /// <summary>
        /// Road_YeWeiOrNot is an extra output slot that Projection fills by reference.
        /// </summary>
        private bool Road_YeWeiOrNot;
        /// <summary>
        /// Roadstake_offsetij starts each update as the signed perpendicular distance from the
        /// alignment, where positive is reported as a left offset. During stakeout it is then
        /// reduced by the stake offset and may be replaced by its absolute value. buttoni_Click
        /// records whatever value the last update left here.
        /// </summary>
        private double Roadstake_offsetij;


        /// <summary>
        /// Only builds the child controls. Pens, event subscriptions and the restored view wait
        /// until Initialize runs.
        /// </summary>
        public ctlStakeRoad()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Release runs before the component container is disposed. This lets the GPS and paint
        /// handlers be unhooked and the view saved while MapCE still exists.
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
        /// Builds and lays out the child controls. Text, positions and images come from the
        /// resource manager under keys fetched from StringTable. button2, button3 and button4 share
        /// panelButton_Click to switch between the three info panels, and button1 zooms to the data
        /// extents. Layout is suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlStakeRoad));
            this.label10 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.MapCE = new MapCE();
            this.pointnametxt = new TextBox();
            this.label16 = new Label();
            this.label18 = new Label();
            this.buttoni = new QUADATIAButton(this.components);
            this.buttons = new QUADATIAButton(this.components);
            this.buttond = new QUADATIAButton(this.components);
            this.buttonr = new QUADATIAButton(this.components);
            this.buttonv = new QUADATIAButton(this.components);
            this.buttona = new QUADATIAButton(this.components);
            this.buttonc = new QUADATIAButton(this.components);
            this.buttonh = new QUADATIAButton(this.components);
            this.panel1 = new PanelEx(this.components);
            this.label26 = new Label();
            this.label2 = new Label();
            this.label17 = new Label();
            this.label9 = new Label();
            this.label1 = new Label();
            this.panel2 = new PanelEx(this.components);
            this.label24 = new Label();
            this.label25 = new Label();
            this.button1 = new ImageButton();
            this.button2 = new ImageButton();
            this.button3 = new ImageButton();
            this.button4 = new ImageButton();
            this.panel3 = new PanelEx(this.components);
            this.label55 = new Label();
            this.label12 = new Label();
            this.label14 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            // label10
            resources.ApplyResources(this.label10, StringTable.Get(1596));
            this.label10.Name = StringTable.Get(1612);
            // label3
            resources.ApplyResources(this.label3, StringTable.Get(1628));
            this.label3.Name = StringTable.Get(1644);
            // label4
            resources.ApplyResources(this.label4, StringTable.Get(1660));
            this.label4.Name = StringTable.Get(1684);
            // label5
            resources.ApplyResources(this.label5, StringTable.Get(1708));
            this.label5.Name = StringTable.Get(1732);
            // label6
            resources.ApplyResources(this.label6, StringTable.Get(1756));
            this.label6.Name = StringTable.Get(1772);
            // label7
            resources.ApplyResources(this.label7, StringTable.Get(1788));
            this.label7.Name = StringTable.Get(1812);
            // label8
            resources.ApplyResources(this.label8, StringTable.Get(1836));
            this.label8.Name = StringTable.Get(1854);
            // MapCE
            this.MapCE.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.MapCE, StringTable.Get(1872));
            this.MapCE.Name = StringTable.Get(1888);
            this.MapCE.ScaleIndex = 28;
            // pointnametxt
            resources.ApplyResources(this.pointnametxt, StringTable.Get(1904));
            this.pointnametxt.Name = StringTable.Get(1930);
            // label16
            resources.ApplyResources(this.label16, StringTable.Get(1956));
            this.label16.Name = StringTable.Get(1974);
            // label18
            resources.ApplyResources(this.label18, StringTable.Get(1992));
            this.label18.Name = StringTable.Get(2010);
            // buttoni
            this.buttoni.AsSwitch = false;
            this.buttoni.ButtonBackground = (Image)resources.GetObject(StringTable.Get(2028));
            this.buttoni.ButtonBorder = true;
            this.buttoni.ButtonBorderColor = Color.Gray;
            this.buttoni.ButtonBorderPressedColor = Color.Black;
            this.buttoni.ButtonBorderWidth = 1;
            this.buttoni.ButtonPressedColor = Color.LightBlue;
            this.buttoni.ButtonTransparanceBackground = false;
            this.buttoni.Checked = false;
            this.buttoni.DialogResult = DialogResult.None;
            this.buttoni.FlatApperance = false;
            this.buttoni.ForeColor = Color.Black;
            resources.ApplyResources(this.buttoni, StringTable.Get(2082));
            this.buttoni.Name = StringTable.Get(2102);
            this.buttoni.Tag = "";
            this.buttoni.Click += new EventHandler(this.buttoni_Click);
            // buttons
            this.buttons.AsSwitch = false;
            this.buttons.ButtonBackground = (Image)resources.GetObject(StringTable.Get(2122));
            this.buttons.ButtonBorder = true;
            this.buttons.ButtonBorderColor = Color.Gray;
            this.buttons.ButtonBorderPressedColor = Color.Black;
            this.buttons.ButtonBorderWidth = 1;
            this.buttons.ButtonPressedColor = Color.LightBlue;
            this.buttons.ButtonTransparanceBackground = false;
            this.buttons.Checked = false;
            this.buttons.DialogResult = DialogResult.None;
            this.buttons.FlatApperance = false;
            this.buttons.ForeColor = Color.Black;
            resources.ApplyResources(this.buttons, StringTable.Get(2178));
            this.buttons.Name = StringTable.Get(2200);
            this.buttons.Tag = "";
            this.buttons.Click += new EventHandler(this.buttons_Click);
            // buttond
            this.buttond.AsSwitch = false;
            this.buttond.ButtonBackground = (Image)resources.GetObject(StringTable.Get(2222));
            this.buttond.ButtonBorder = true;
            this.buttond.ButtonBorderColor = Color.Gray;
            this.buttond.ButtonBorderPressedColor = Color.Black;
            this.buttond.ButtonBorderWidth = 1;
            this.buttond.ButtonPressedColor = Color.LightBlue;
            this.buttond.ButtonTransparanceBackground = false;
            this.buttond.Checked = false;
            this.buttond.DialogResult = DialogResult.None;
            this.buttond.FlatApperance = false;
            this.buttond.ForeColor = Color.Black;
            resources.ApplyResources(this.buttond, StringTable.Get(2270));
            this.buttond.Name = StringTable.Get(2284);
            this.buttond.Tag = "";
            this.buttond.Click += new EventHandler(this.buttond_Click);
            // buttonr
            this.buttonr.AsSwitch = false;
            this.buttonr.ButtonBackground = (Image)resources.GetObject(StringTable.Get(2298));
            this.buttonr.ButtonBorder = true;
            this.buttonr.ButtonBorderColor = Color.Gray;
            this.buttonr.ButtonBorderPressedColor = Color.Black;
            this.buttonr.ButtonBorderWidth = 1;
            this.buttonr.ButtonPressedColor = Color.LightBlue;
            this.buttonr.ButtonTransparanceBackground = false;
            this.buttonr.Checked = false;
            this.buttonr.DialogResult = DialogResult.None;
            this.buttonr.FlatApperance = false;
            this.buttonr.ForeColor = Color.Black;
            resources.ApplyResources(this.buttonr, StringTable.Get(2364));
            this.buttonr.Name = StringTable.Get(2396);
            this.buttonr.Tag = "";
            this.buttonr.Click += new EventHandler(this.buttonr_Click);
            // buttonv
            this.buttonv.AsSwitch = false;
            this.buttonv.ButtonBackground = (Image)resources.GetObject(StringTable.Get(2428));
            this.buttonv.ButtonBorder = true;
            this.buttonv.ButtonBorderColor = Color.Gray;
            this.buttonv.ButtonBorderPressedColor = Color.Black;
            this.buttonv.ButtonBorderWidth = 1;
            this.buttonv.ButtonPressedColor = Color.LightBlue;
            this.buttonv.ButtonTransparanceBackground = false;
            this.buttonv.Checked = false;
            this.buttonv.DialogResult = DialogResult.None;
            this.buttonv.FlatApperance = false;
            resources.ApplyResources(this.buttonv, StringTable.Get(2484));
            this.buttonv.ForeColor = Color.Black;
            this.buttonv.Name = StringTable.Get(2506);
            this.buttonv.Tag = "";
            this.buttonv.Click += new EventHandler(this.buttonv_Click);
            // buttona
            this.buttona.AsSwitch = false;
            this.buttona.ButtonBackground = (Image)resources.GetObject(StringTable.Get(2528));
            this.buttona.ButtonBorder = true;
            this.buttona.ButtonBorderColor = Color.Gray;
            this.buttona.ButtonBorderPressedColor = Color.Black;
            this.buttona.ButtonBorderWidth = 1;
            this.buttona.ButtonPressedColor = Color.LightBlue;
            this.buttona.ButtonTransparanceBackground = false;
            this.buttona.Checked = false;
            this.buttona.DialogResult = DialogResult.None;
            this.buttona.FlatApperance = false;
            resources.ApplyResources(this.buttona, StringTable.Get(2582));
            this.buttona.ForeColor = Color.Black;
            this.buttona.Name = StringTable.Get(2602);
            this.buttona.Tag = "";
            this.buttona.Click += new EventHandler(this.buttona_Click);
            // buttonc
            this.buttonc.AsSwitch = false;
            this.buttonc.ButtonBackground = (Image)resources.GetObject(StringTable.Get(2622));
            this.buttonc.ButtonBorder = true;
            this.buttonc.ButtonBorderColor = Color.Gray;
            this.buttonc.ButtonBorderPressedColor = Color.Black;
            this.buttonc.ButtonBorderWidth = 1;
            this.buttonc.ButtonPressedColor = Color.LightBlue;
            this.buttonc.ButtonTransparanceBackground = false;
            this.buttonc.Checked = false;
            this.buttonc.DialogResult = DialogResult.None;
            this.buttonc.FlatApperance = false;
            this.buttonc.ForeColor = Color.Black;
            resources.ApplyResources(this.buttonc, StringTable.Get(2680));
            this.buttonc.Name = StringTable.Get(2704);
            this.buttonc.Tag = "";
            this.buttonc.Click += new EventHandler(this.buttonc_Click);
            // buttonh
            this.buttonh.AsSwitch = false;
            this.buttonh.ButtonBackground = (Image)resources.GetObject(StringTable.Get(2728));
            this.buttonh.ButtonBorder = true;
            this.buttonh.ButtonBorderColor = Color.Gray;
            this.buttonh.ButtonBorderPressedColor = Color.Black;
            this.buttonh.ButtonBorderWidth = 1;
            this.buttonh.ButtonPressedColor = Color.LightBlue;
            this.buttonh.ButtonTransparanceBackground = false;
            this.buttonh.Checked = false;
            this.buttonh.DialogResult = DialogResult.None;
            this.buttonh.FlatApperance = false;
            resources.ApplyResources(this.buttonh, StringTable.Get(2788));
            this.buttonh.ForeColor = Color.Black;
            this.buttonh.Name = StringTable.Get(2814);
            this.buttonh.Tag = "";
            this.buttonh.Click += new EventHandler(this.buttonh_Click);
            // panel1
            this.panel1.BoardColor = Color.Black;
            this.panel1.BoardLine = true;
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label8);
            resources.ApplyResources(this.panel1, StringTable.Get(2840));
            this.panel1.Name = StringTable.Get(2874);
            // label26
            resources.ApplyResources(this.label26, StringTable.Get(2908));
            this.label26.Name = StringTable.Get(2932);
            // label2
            resources.ApplyResources(this.label2, StringTable.Get(2956));
            this.label2.Name = StringTable.Get(2978);
            // label17
            resources.ApplyResources(this.label17, StringTable.Get(3000));
            this.label17.Name = StringTable.Get(3016);
            // label9
            resources.ApplyResources(this.label9, StringTable.Get(3032));
            this.label9.Name = StringTable.Get(3054);
            // label1
            resources.ApplyResources(this.label1, StringTable.Get(3076));
            this.label1.ForeColor = Color.Black;
            this.label1.Name = StringTable.Get(3094);
            // panel2
            this.panel2.BoardColor = Color.Black;
            this.panel2.BoardLine = true;
            this.panel2.Controls.Add(this.label24);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label3);
            resources.ApplyResources(this.panel2, StringTable.Get(3112));
            this.panel2.Name = StringTable.Get(3142);
            // label24
            resources.ApplyResources(this.label24, StringTable.Get(3172));
            this.label24.Name = StringTable.Get(3196);
            // label25
            resources.ApplyResources(this.label25, StringTable.Get(3220));
            this.label25.Name = StringTable.Get(3244);
            // button1
            this.button1.BorderColor = Color.Black;
            this.button1.BorderStyle = ImageButton.BorderStyleType.Single;
            this.button1.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.button1.ChangeCheckWhenClick = true;
            this.button1.Checked = false;
            this.button1.DrawFocusLine = true;
            this.button1.ImageAlign = ImageButton.Align.Center;
            this.button1.ImageDisabled = null;
            this.button1.ImageEnabled = (Bitmap)resources.GetObject(StringTable.Get(3268));
            this.button1.ImageSize = new Size(0, 0);
            this.button1.IsCheckButton = false;
            resources.ApplyResources(this.button1, StringTable.Get(3320));
            this.button1.MoveText = true;
            this.button1.Name = StringTable.Get(3346);
            this.button1.PressedColorForSingleBorder = Color.LightCyan;
            this.button1.Space = 2;
            this.button1.Tag = "";
            this.button1.TransparenceImage = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // button2
            this.button2.BorderColor = Color.Black;
            this.button2.BorderStyle = ImageButton.BorderStyleType.Single;
            this.button2.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.button2.ChangeCheckWhenClick = false;
            this.button2.Checked = false;
            this.button2.DrawFocusLine = false;
            this.button2.ImageAlign = ImageButton.Align.Center;
            this.button2.ImageDisabled = null;
            this.button2.ImageEnabled = (Bitmap)resources.GetObject(StringTable.Get(3372));
            this.button2.ImageSize = new Size(0, 0);
            this.button2.IsCheckButton = true;
            resources.ApplyResources(this.button2, StringTable.Get(3424));
            this.button2.MoveText = true;
            this.button2.Name = StringTable.Get(3450);
            this.button2.PressedColorForSingleBorder = Color.LightCyan;
            this.button2.Space = 2;
            this.button2.Tag = "";
            this.button2.TransparenceImage = false;
            this.button2.Click += new EventHandler(this.panelButton_Click);
            // button3
            this.button3.BorderColor = Color.Black;
            this.button3.BorderStyle = ImageButton.BorderStyleType.Single;
            this.button3.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.button3.ChangeCheckWhenClick = false;
            this.button3.Checked = false;
            this.button3.DrawFocusLine = false;
            this.button3.ImageAlign = ImageButton.Align.Center;
            this.button3.ImageDisabled = null;
            this.button3.ImageEnabled = (Bitmap)resources.GetObject(StringTable.Get(3476));
            this.button3.ImageSize = new Size(0, 0);
            this.button3.IsCheckButton = true;
            resources.ApplyResources(this.button3, StringTable.Get(3532));
            this.button3.MoveText = true;
            this.button3.Name = StringTable.Get(3562);
            this.button3.PressedColorForSingleBorder = Color.LightCyan;
            this.button3.Space = 2;
            this.button3.Tag = "";
            this.button3.TransparenceImage = false;
            this.button3.Click += new EventHandler(this.panelButton_Click);
            // button4
            this.button4.BorderColor = Color.Black;
            this.button4.BorderStyle = ImageButton.BorderStyleType.Single;
            this.button4.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.button4.ChangeCheckWhenClick = false;
            this.button4.Checked = false;
            this.button4.DrawFocusLine = false;
            this.button4.ImageAlign = ImageButton.Align.Center;
            this.button4.ImageDisabled = (Bitmap)resources.GetObject(StringTable.Get(3592));
            this.button4.ImageEnabled = (Bitmap)resources.GetObject(StringTable.Get(3636));
            this.button4.ImageSize = new Size(0, 0);
            this.button4.IsCheckButton = true;
            resources.ApplyResources(this.button4, StringTable.Get(3678));
            this.button4.MoveText = true;
            this.button4.Name = StringTable.Get(3694);
            this.button4.PressedColorForSingleBorder = Color.LightCyan;
            this.button4.Space = 2;
            this.button4.TransparenceImage = false;
            this.button4.Click += new EventHandler(this.panelButton_Click);
            // panel3
            this.panel3.BoardColor = Color.Black;
            this.panel3.BoardLine = true;
            this.panel3.Controls.Add(this.label55);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.label21);
            resources.ApplyResources(this.panel3, StringTable.Get(3710));
            this.panel3.Name = StringTable.Get(3746);
            // label55
            resources.ApplyResources(this.label55, StringTable.Get(3782));
            this.label55.Name = StringTable.Get(3814);
            // label12
            resources.ApplyResources(this.label12, StringTable.Get(3846));
            this.label12.Name = StringTable.Get(3878);
            // label14
            resources.ApplyResources(this.label14, StringTable.Get(3910));
            this.label14.Name = StringTable.Get(3942);
            // label20
            resources.ApplyResources(this.label20, StringTable.Get(3974));
            this.label20.Name = StringTable.Get(3990);
            // label21
            resources.ApplyResources(this.label21, StringTable.Get(4006));
            this.label21.Name = StringTable.Get(4034);
            // ctlStakeRoad
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.button4);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.buttoni);
            base.Controls.Add(this.buttons);
            base.Controls.Add(this.buttond);
            base.Controls.Add(this.buttonc);
            base.Controls.Add(this.buttonr);
            base.Controls.Add(this.buttonv);
            base.Controls.Add(this.buttonh);
            base.Controls.Add(this.buttona);
            base.Controls.Add(this.MapCE);
            base.Controls.Add(this.pointnametxt);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel3);
            resources.ApplyResources(this, StringTable.Get(4062));
            base.Name = StringTable.Get(4076);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Sets up the screen each time it is shown. Order matters: IsWorking stays false while
        /// handlers are attached, and it must be true before the final call on the last line,
        /// otherwise that call would skip its Invoke.
        /// </summary>
        protected override void Initialize()
        {
            this.IsWorking = false;
            // Drawing resources created here are disposed in Release, so Initialize and Release
            // must be called in pairs.
            this.p = new Pen(Color.Black);
            this.pb = new SolidBrush(Color.Black);
            this.pbg = new SolidBrush(Color.Green);
            this.pf = new Font(StringTable.Get(4104), 10f, FontStyle.Regular);
            // Restores the centre, scale factor and scale index that Release stored in SurveySet,
            // so the map reopens where the user left it.
            this.MapCE.UpdateConvert(Document.SurveySet.CurrentX, Document.SurveySet.CurrentY, Document.SurveySet.CurrentScaleFactor);
            this.MapCE.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
            if (Document.SurveySet.RoadAlignment.Sections != null)
            {
                // The alignment painter is attached only while a receiver is connected or demo
                // mode is on. Without GPS the handler is removed instead.
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                {
                    this.MapCE.PaintMapCE -= new DrawObjectHandler(Document.SurveySet.RoadAlignment.Draw);
                }
                else
                {
                    this.MapCE.PaintMapCE += new DrawObjectHandler(Document.SurveySet.RoadAlignment.Draw);
                }
            }
            this.MapCE.PaintMapCE += new DrawObjectHandler(this.Draw);
            this.RegGps();
            if (Document.ProjectData.ListStore.Count > 0)
            {
                // A point name is shown only when the store list already has points. It is built
                // from the family name plus the current ID, the same way buttoni_Click and
                // buttons_Click name new points.
                this.pointnametxt.Text = Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString();
            }
            // Chained assignment: button3 is checked and panel1 made visible, while button2 is
            // unchecked and panel2 hidden. panel3 keeps its designed visibility.
            this.panel1.Visible = this.button3.Checked = true;
            this.panel2.Visible = this.button2.Checked = false;
            this.IsWorking = true;
            // A synthetic call with an empty GpsPoint fills the labels and guidance straight away,
            // instead of waiting for the first real fix.
            this.localGps_GetNewData(new QUADATIA.CommunicationLibrary.GpsPoint());
        }

        /// <summary>
        /// Undoes Initialize. It disposes the drawing objects, stops any sound, and unhooks the GPS
        /// and both paint handlers. It then writes the map's current centre, scale and scale index
        /// back into SurveySet so the next Initialize can restore them.
        /// </summary>
        protected override void Release()
        {
            this.p.Dispose();
            this.pb.Dispose();
            this.pbg.Dispose();
            this.pf.Dispose();
            MySoundPlayer.Stop();
            // Removal must name the same method on this instance that RegGps added, otherwise the
            // GPS source would keep calling into a released control.
            Document.GpsMsg.Position.GetNewData -= new RealTimeData<QUADATIA.CommunicationLibrary.GpsPoint>.GetNewDataHandler(this.localGps_GetNewData);
            this.MapCE.PaintMapCE -= new DrawObjectHandler(Document.SurveySet.RoadAlignment.Draw);
            this.MapCE.PaintMapCE -= new DrawObjectHandler(this.Draw);
            Document.SurveySet.CurrentX = this.MapCE.PosConvertor.CenterX;
            Document.SurveySet.CurrentY = this.MapCE.PosConvertor.CenterY;
            Document.SurveySet.CurrentScaleFactor = this.MapCE.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = this.MapCE.ScaleIndex;
        }

        /// <summary>
        /// Binds keys to controls and handlers, each with a description resource. Letters and Tab
        /// map to record, average and clear. D1, D2, D3, F2 and Return repeat the same actions, and
        /// D5 and D6 switch panels. The arrow keys appear twice: once for panning MapCE and again,
        /// bound to this control, for showing the move indicator.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this.buttons, Keys.A, new EventHandler(this.buttons_Click), Resources.AlternativeOfA);
            base.AddKey(this.buttonh, Keys.Tab | Keys.Control, new EventHandler(this.buttonh_Click), Resources.ClearDataOrRecord);
            base.AddKey(this.buttoni, Keys.Space, new EventHandler(this.buttoni_Click), Resources.Record);
            base.AddKey(this.MapCE, Keys.Left, new EventHandler(this.MapCE.ViewLeft), Resources.MoveViewLeft);
            base.AddKey(this.MapCE, Keys.Right, new EventHandler(this.MapCE.ViewRight), Resources.MoveViewRight);
            base.AddKey(this.MapCE, Keys.Up, new EventHandler(this.MapCE.ViewUp), Resources.MoveViewUp);
            base.AddKey(this.MapCE, Keys.Down, new EventHandler(this.MapCE.ViewDown), Resources.MoveViewDown);
            base.AddKey(this.buttona, Keys.Up | Keys.Control, new EventHandler(this.buttona_Click), Resources.ZoomIn);
            base.AddKey(this.buttonv, Keys.Down | Keys.Control, new EventHandler(this.buttonv_Click), Resources.ZoomOut);
            base.AddKey(this.buttons, Keys.D2, new EventHandler(this.buttons_Click), Resources.AlternativeOfA);
            base.AddKey(this.buttonh, Keys.D1, new EventHandler(this.buttonh_Click), Resources.ClearDataOrRecord);
            base.AddKey(this.buttoni, Keys.D3, new EventHandler(this.buttoni_Click), Resources.Record);
            base.AddKey(this.buttoni, Keys.F2, new EventHandler(this.buttoni_Click), Resources.Record);
            base.AddKey(this.buttoni, Keys.Return, new EventHandler(this.buttoni_Click), Resources.Record);

            // Arrow keys bound to the control itself open the move indicator described in
            // ctlStakeRoad_shurukuaijian.
            base.AddKey(this, Keys.Left, new EventHandler(this.ctlStakeRoad_shurukuaijian), StringTable.Get(4118));
            base.AddKey(this, Keys.Right, new EventHandler(this.ctlStakeRoad_shurukuaijian), StringTable.Get(4130));
            base.AddKey(this, Keys.Up, new EventHandler(this.ctlStakeRoad_shurukuaijian), StringTable.Get(4142));
            base.AddKey(this, Keys.Down, new EventHandler(this.ctlStakeRoad_shurukuaijian), StringTable.Get(4154));
            base.AddKey(this.button2, Keys.D5, new EventHandler(this.ShowPanel2), StringTable.Get(4166));
            base.AddKey(this.button3, Keys.D6, new EventHandler(this.ShowPanel1), StringTable.Get(4176));
        }

        /// <summary>
        /// Shows the MoveIndicator only after a stake point has been chosen in buttonh_Click.
        /// Without one the key does nothing, since the indicator's directions and distances are
        /// only set in the stakeout branch of localGps_GetNewData.
        /// </summary>
        private void ctlStakeRoad_shurukuaijian(object sender, EventArgs e)
        {
            if (Document.SurveySet.IsStakeRoadDefined)
            {
                MoveIndicator.ShowIndicator();
            }
        }

        /// <summary>
        /// Paint callback registered on MapCE. It draws only from state prepared elsewhere:
        /// positions from localGps_GetNewData and the stake point from buttonh_Click. Any exception
        /// is swallowed, so a failure leaves a partly drawn frame rather than breaking the paint
        /// loop.
        /// </summary>
        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            try
            {
                if (!this.IsWorking)
                {
                    return;
                }
                int num22;
                int num23;
                // The arrow angle and the walking-direction rotation use a heading from the
                // direction filter, either the robust or the sensitive variant depending on the
                // survey setting.
                if (Document.SurveySet.IsRobustAzimuth)
                {
                    this.Road_W = Document.EnvironmentSet.DirectionFilter.GetRobustAzimuth();
                }
                else
                {
                    this.Road_W = Document.EnvironmentSet.DirectionFilter.GetSensitiveAzimuth();
                }
                double x = 0.0;
                double y = 0.0;
                // Chooses the map rotation in three modes. Fixed-azimuth mode turns by the stored
                // azimuth. Walking mode turns by the alignment azimuth at the projected station
                // when an alignment exists, and by the heading otherwise. Every other case leaves
                // the map north-up at zero.
                if (Document.SurveySet.IsFixAzi)
                {
                    this.MapCE.PosConvertor.Rotate = -Document.SurveySet.FixAzi;
                }
                else if (Document.SurveySet.IsWalkingDirection)
                {
                    if (Document.SurveySet.RoadAlignment.Sections != null)
                    {
                        this.MapCE.PosConvertor.Rotate = -this.Road_Wij;
                    }
                    else
                    {
                        this.MapCE.PosConvertor.Rotate = -this.Road_W;
                    }
                }
                else
                {
                    this.MapCE.PosConvertor.Rotate = 0.0;
                }
                // Automatic scaling applies only when an alignment is loaded and a stake point is
                // defined, because AutoScale frames the current position together with that stake
                // point.
                if ((Document.SurveySet.IsAutoScale && (Document.SurveySet.RoadAlignment.Sections != null)) && Document.SurveySet.IsStakeRoadDefined)
                {
                    this.AutoScale(this.MapCE.ScaleIndex);
                }
                double num2 = 0.0;
                double num3 = 0.0;
                double num4 = 0.0;
                double num5 = 0.0;
                double num6 = 0.0;
                double num7 = 0.0;
                double num8 = 0.0;
                double num9 = 0.0;
                // All four client corners are converted back to survey coordinates, and the min
                // and max are taken over all of them. The map may be rotated, so a single pair of
                // opposite corners would not bound the visible area.
                convertor.ToSurveyPoint(0, 0, ref num2, ref num3);
                convertor.ToSurveyPoint((int)this.MapCE.PosConvertor.ParentWidth, 0, ref num4, ref num5);
                convertor.ToSurveyPoint(0, (int)this.MapCE.PosConvertor.ParentHeight, ref num6, ref num7);
                convertor.ToSurveyPoint((int)this.MapCE.PosConvertor.ParentWidth, (int)this.MapCE.PosConvertor.ParentHeight, ref num8, ref num9);
                this.px = Math.Min(Math.Min(num2, num4), Math.Min(num6, num8));
                this.pn = Math.Max(Math.Max(num2, num4), Math.Max(num6, num8));
                this.pr = Math.Min(Math.Min(num3, num5), Math.Min(num7, num9));
                this.py = Math.Max(Math.Max(num3, num5), Math.Max(num7, num9));
                // Each point library is drawn only when its print option is enabled. With no
                // receiver connected and no demo mode, the method returns here and every later
                // layer is skipped as well.
                if (Document.SurveySet.IsPrintStorePtLib)
                {
                    if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    {
                        return;
                    }
                    Document.ProjectData.ListStore.Visable = Document.SurveySet.IsPrintStorePtLib;
                    Document.ProjectData.ListStore.DrawDescription = Document.SurveySet.IsPringDescription;
                    Document.ProjectData.ListStore.DrawPointName = Document.SurveySet.IsPrintName;
                    Document.ProjectData.ListStore.Draw(g, convertor, this.px, this.pr, this.pn, this.py);
                }
                if (Document.SurveySet.IsPrintControlPtLib)
                {
                    if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    {
                        return;
                    }
                    Document.ProjectData.ListControl.Visable = Document.SurveySet.IsPrintControlPtLib;
                    Document.ProjectData.ListControl.DrawPointName = Document.SurveySet.IsPrintName;
                    Document.ProjectData.ListControl.Draw(g, convertor, this.px, this.pr, this.pn, this.py);
                }
                if (Document.SurveySet.IsPrintStakePtLib)
                {
                    if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                    {
                        return;
                    }
                    Document.ProjectData.ListStake.Visable = Document.SurveySet.IsPrintStakePtLib;
                    Document.ProjectData.ListStake.DrawPointName = Document.SurveySet.IsPrintName;
                    Document.ProjectData.ListStake.Draw(g, convertor, this.px, this.pr, this.pn, this.py);
                }
                // Everything below depends on a live position, so without GPS or demo mode nothing
                // more is drawn.
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                {
                    return;
                }
                convertor.ToClientPoint(this.EAST0, this.NORTH0, ref this.ma0, ref this.mb0);
                if (this.IsInView(this.EAST0, this.NORTH0, this.px, this.pr, this.pn, this.py))
                {
                    // A small cross, 4 pixels across, marks the exact position.
                    g.DrawLine(this.p, this.ma0 - 2, this.mb0, this.ma0 + 2, this.mb0);
                    g.DrawLine(this.p, this.ma0, this.mb0 - 2, this.ma0, this.mb0 + 2);
                    // Outline of the heading arrow in pixels relative to the position: tip at
                    // (17,0), rear corners at (-6,-6) and (-6,6), and a notch at (-4,0). num20 is
                    // the angle it is rotated by.
                    double num12 = 17.0;
                    double num13 = 0.0;
                    double num14 = -6.0;
                    double num15 = -6.0;
                    double num16 = -6.0;
                    double num17 = 6.0;
                    double num18 = -4.0;
                    double num19 = 0.0;
                    double num20 = 0.0;
                    // In fixed-azimuth mode the map is already turned by FixAzi, so that amount is
                    // subtracted. In walking mode the map itself is turned, so the arrow stays at
                    // -π/2. For example, -π/2 gives cos 0 and sin -1, which moves the tip to
                    // (0,-17), straight up, since screen y grows downward. In north-up mode, a
                    // heading of π/2 gives an angle of 0 and the tip stays 17 pixels to the right.
                    if (Document.SurveySet.IsFixAzi)
                    {
                        num20 = (this.Road_W - 1.5707963267948966) - Document.SurveySet.FixAzi;
                    }
                    else if (Document.SurveySet.IsWalkingDirection)
                    {
                        num20 = -1.5707963267948966;
                    }
                    else
                    {
                        num20 = this.Road_W - 1.5707963267948966;
                    }
                    double num21 = Math.Cos(num20);
                    double num24 = Math.Sin(num20);
                    double num25 = num12;
                    // Standard 2D rotation of each vertex. num25 keeps the old x so the new y is
                    // computed from the unrotated coordinates.
                    num12 = (num25 * num21) - (num13 * num24);
                    num13 = (num25 * num24) + (num13 * num21);
                    num25 = num14;
                    num14 = (num25 * num21) - (num15 * num24);
                    num15 = (num25 * num24) + (num15 * num21);
                    num25 = num16;
                    num16 = (num25 * num21) - (num17 * num24);
                    num17 = (num25 * num24) + (num17 * num21);
                    num25 = num18;
                    num18 = (num25 * num21) - (num19 * num24);
                    num19 = (num25 * num24) + (num19 * num21);
                    // The chained assignments copy ma0 and mb0 into num22 and num23, then shift
                    // every rotated vertex by them, moving the arrow onto the position.
                    num12 += num22 = this.ma0;
                    num13 += num23 = this.mb0;
                    num14 += num22;
                    num15 += num23;
                    num16 += num22;
                    num17 += num23;
                    num18 += num22;
                    num19 += num23;
                    // Four segments form the arrow: both rear corners to the tip, and both rear
                    // corners to the notch.
                    g.DrawLine(this.p, (int)num14, (int)num15, (int)num12, (int)num13);
                    g.DrawLine(this.p, (int)num16, (int)num17, (int)num12, (int)num13);
                    g.DrawLine(this.p, (int)num14, (int)num15, (int)num18, (int)num19);
                    g.DrawLine(this.p, (int)num16, (int)num17, (int)num18, (int)num19);
                }
                // When road projection is on, the foot point on the alignment gets a small circle
                // with a cross. A dashed line then joins it to the current position.
                if ((Document.SurveySet.IsRoadProjection && (Document.SurveySet.RoadAlignment.Sections != null)) && Document.SurveySet.IsStakeRoadDefined)
                {
                    if (this.IsInView(this.Road_Xij, this.Road_Nij, this.px, this.pr, this.pn, this.py))
                    {
                        convertor.ToClientPoint(this.Road_Xij, this.Road_Nij, ref x, ref y);
                        g.DrawEllipse(this.p, (int)x - 3, (int)y - 3, 6, 6);
                        g.DrawLine(this.p, (int)x, (int)y - 3, (int)x, (int)y + 3);
                        g.DrawLine(this.p, (int)x - 3, (int)y, (int)x + 3, (int)y);
                    }
                    double x1 = 0.0;
                    double y1 = 0.0;
                    double x2 = 0.0;
                    double y2 = 0.0;
                    int v1 = 0;
                    int v2 = 0;
                    int v3 = 0;
                    int v4 = 0;
                    // GetP1P2 clips the segment to the visible box, and the line is drawn only
                    // when it returns non-zero. The pen's dash style is set back to solid
                    // afterwards because p is shared by all later drawing.
                    if (PowerLine.GetP1P2(this.EAST0, this.NORTH0, this.Road_Xij, this.Road_Nij, this.px, this.pr, this.pn, this.py, ref x1, ref y1, ref x2, ref y2) != 0)
                    {
                        convertor.ToClientPoint(x1, y1, ref v1, ref v2);
                        convertor.ToClientPoint(x2, y2, ref v3, ref v4);
                        this.p.DashStyle = DashStyle.Dash;
                        g.DrawLine(this.p, v1, v2, v3, v4);
                        this.p.DashStyle = DashStyle.Solid;
                    }
                }
                // Stake point graphics. The concentric rings show proximity: red when IsStakeoutOk
                // and green when IsStakeReminderOn. Both flags are set by the distance checks in
                // localGps_GetNewData.
                if (Document.SurveySet.IsStakeRoadDefined && (Document.SurveySet.RoadAlignment.Sections != null))
                {
                    int num26 = 0;
                    int num27 = 0;
                    convertor.ToClientPoint(Document.SurveySet.StakingPointRoad.Xyh.x, Document.SurveySet.StakingPointRoad.Xyh.y, ref num26, ref num27);
                    if (this.IsInView(Document.SurveySet.StakingPointRoad.Xyh.x, Document.SurveySet.StakingPointRoad.Xyh.y, this.px, this.pr, this.pn, this.py))
                    {
                        if (Document.SurveySet.IsStakeoutOk)
                        {
                            this.p.Color = Color.Red;
                            g.DrawEllipse(this.p, num26 - 20, num27 - 20, 40, 40);
                            g.DrawEllipse(this.p, num26 - 30, num27 - 30, 60, 60);
                            g.DrawEllipse(this.p, num26 - 40, num27 - 40, 80, 80);
                        }
                        else if (Document.SurveySet.IsStakeReminderOn)
                        {
                            this.p.Color = Color.Green;
                            g.DrawEllipse(this.p, num26 - 20, num27 - 20, 40, 40);
                            g.DrawEllipse(this.p, num26 - 30, num27 - 30, 60, 60);
                            g.DrawEllipse(this.p, num26 - 40, num27 - 40, 80, 80);
                        }
                    }
                    // The pen is reset to black and width 1 even if no rings were drawn, so the
                    // crosshair and the next paint start from a known state.
                    this.p.Color = Color.Black;
                    this.p.Width = 1f;
                    if (this.IsInView(Document.SurveySet.StakingPointRoad.Xyh.x, Document.SurveySet.StakingPointRoad.Xyh.y, this.px, this.pr, this.pn, this.py))
                    {
                        g.DrawEllipse(this.p, num26 - 10, num27 - 10, 20, 20);
                        g.DrawLine(this.p, num26, num27 - 10, num26, num27 + 10);
                        g.DrawLine(this.p, num26 - 10, num27, num26 + 10, num27);
                    }
                    double num28 = 0.0;
                    double num29 = 0.0;
                    double num30 = 0.0;
                    double num31 = 0.0;
                    int v1 = 0;
                    int v2 = 0;
                    int v3 = 0;
                    int v4 = 0;
                    // The dashed guide line runs from the current position toward the stake point,
                    // clipped to the view in the same way as the projection line.
                    if (PowerLine.GetP1P2(this.EAST0, this.NORTH0, Document.SurveySet.StakingPointRoad.Xyh.x, Document.SurveySet.StakingPointRoad.Xyh.y, this.px, this.pr, this.pn, this.py, ref num28, ref num29, ref num30, ref num31) != 0)
                    {
                        convertor.ToClientPoint(num28, num29, ref v1, ref v2);
                        convertor.ToClientPoint(num30, num31, ref v3, ref v4);
                        this.p.DashStyle = DashStyle.Dash;
                        g.DrawLine(this.p, v1, v2, v3, v4);
                        this.p.DashStyle = DashStyle.Solid;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picks the stake point. This needs a loaded alignment. After the sample-point dialog
        /// returns OK, the stake's grid position is computed from the chosen station, offset and
        /// side. Its height starts at 0 and is filled from the profile and cross-section data when
        /// they exist. The info labels then show the new stake, and the map is redrawn.
        /// </summary>
        private void buttonh_Click(object sender, EventArgs e)
        {
            if (Document.SurveySet.RoadAlignment.Sections != null)
            {
                if (frmStakeSamplePoint.Instance.ShowDialog(this) == DialogResult.OK)
                {
                    // The defined flag comes from the dialog and is set before the coordinates. An
                    // undefined stake still has its position computed, but Draw and
                    // localGps_GetNewData ignore it.
                    Document.SurveySet.IsStakeRoadDefined = frmStakeSamplePoint.Instance.IsStakeDefined;
                    double stakeX = 0.0;
                    double stakeY = 0.0;
                    Document.SurveySet.RoadAlignment.GetSidePosAtL(Document.SurveySet.RoadStakePtSamplingStation, Document.SurveySet.RoadStakePtSamplingOffset, Document.SurveySet.RoadStakePtSamplingDirection, ref stakeX, ref stakeY);
                    Document.SurveySet.StakingPointRoad.Milestone = Document.SurveySet.RoadStakePtSamplingStation;
                    Document.SurveySet.StakingPointRoad.Xyh.x = stakeX;
                    Document.SurveySet.StakingPointRoad.Xyh.y = stakeY;
                    Document.SurveySet.StakingPointRoad.Xyh.h = 0.0;
                    // An exactly zero offset counts as a centreline stake, which takes the profile
                    // height at the station. Off-centre stakes also need left cross-section data.
                    // Without a profile in either case, the height stays 0.
                    if (Document.SurveySet.RoadStakePtSamplingOffset == 0.0)
                    {
                        if ((Document.SurveySet.RoadProfile.ProfData != null) && (Document.SurveySet.RoadProfile.ProfData.Length > 0))
                        {
                            Document.SurveySet.RoadProfile.GetHeightAtL(Document.SurveySet.RoadStakePtSamplingStation, ref Document.SurveySet.StakingPointRoad.Xyh.h);
                        }
                    }
                    else if (((Document.SurveySet.RoadProfile.ProfData != null) && (Document.SurveySet.RoadProfile.ProfData.Length > 0)) && (Document.SurveySet.RoadTransect.LeftData.Length > 0))
                    {
                        Document.SurveySet.RoadProfile.GetHeightAtL(Document.SurveySet.RoadStakePtSamplingStation, ref Document.SurveySet.StakingPointRoad.Xyh.h);
                        // The centreline height is handed to the transect as text, and
                        // GetSideHeighAtD then overwrites the stake height with the value at the
                        // given offset and side.
                        Document.SurveySet.RoadTransect.MileStoneH = Document.SurveySet.StakingPointRoad.Xyh.h.ToString();
                        Document.SurveySet.RoadTransect.GetSideHeighAtD(Document.SurveySet.RoadStakePtSamplingOffset, Document.SurveySet.RoadStakePtSamplingDirection, ref Document.SurveySet.StakingPointRoad.Xyh.h);
                    }
                    this.label55.Text = StringTable.Get(4186) + Document.SurveySet.StakingPointRoad.Xyh.x.ToString(StringTable.Get(4196));
                    this.label12.Text = StringTable.Get(4204) + Document.SurveySet.StakingPointRoad.Xyh.y.ToString(StringTable.Get(4214));
                    this.label14.Text = StringTable.Get(4222) + Document.SurveySet.StakingPointRoad.Xyh.h.ToString(StringTable.Get(4232));
                    this.label21.Text = StringTable.Get(4240) + frmStakeSamplePoint.Instance.PtTypeStr;
                    this.MapCE.BeginDraw();
                }
            }
            else
            {
                MessageBox.Show(Resources.NoRoadAlignment);
            }
        }

        /// <summary>
        /// Zooms the map in by one step. It is also bound to Ctrl+Up in RegistAccelerator.
        /// </summary>
        private void buttona_Click(object sender, EventArgs e)
        {
            this.MapCE.ZoomIn();
        }

        /// <summary>
        /// Zooms the map out by one step. It is also bound to Ctrl+Down in RegistAccelerator.
        /// </summary>
        private void buttonv_Click(object sender, EventArgs e)
        {
            this.MapCE.ZoomOut();
        }

        /// <summary>
        /// Opens the configuration dialog with updates and drawing paused. Afterwards the JD
        /// drawing setting is copied onto whichever alignments are loaded, and the map is redrawn
        /// with the new settings.
        /// </summary>
        private void buttond_Click(object sender, EventArgs e)
        {
            this.IsWorking = false;
            frmConfig.Instance.ShowDialog(this);
            if (Document.SurveySet.RoadAlignment.Sections != null)
            {
                Document.SurveySet.RoadAlignment.IsDrawJDs = Document.SurveySet.IsDrawJDs;
            }
            if (Document.SurveySet.StakingSection.Sections != null)
            {
                Document.SurveySet.StakingSection.IsDrawJDs = Document.SurveySet.IsDrawJDs;
            }
            this.IsWorking = true;
            this.MapCE.BeginDraw();
        }

        /// <summary>
        /// Recentres the map on the receiver's current fix without changing the scale. It reads
        /// Document.GpsMsg directly and applies the same Regulate, antenna and truckpt corrections
        /// as localGps_GetNewData, so the result matches the drawn position.
        /// </summary>
        private void buttonr_Click(object sender, EventArgs e)
        {
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(Resources.PleaseConnectToReceiver);
                return;
            }
            double num = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            double num2 = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            double blhHigh = (Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh) - Document.EnvironmentSet.AntCurrent.AntH;
            double resEast = 0.0;
            double resNorth = 0.0;
            double resHigh = 0.0;
            Document.BLH2XYh(num, num2, blhHigh, ref resEast, ref resNorth, ref resHigh);
            resEast -= Document.ProjectData.truckpt.Dx;
            resNorth -= Document.ProjectData.truckpt.Dy;
            resHigh -= Document.ProjectData.truckpt.Dh;
            this.MapCE.PosConvertor.CenterX = resEast;
            this.MapCE.PosConvertor.CenterY = resNorth;
            this.MapCE.BeginDraw();
        }

        /// <summary>
        /// Records a single-epoch point from the current fix. If the RMS or solution checks fail,
        /// the user must confirm, and Cancel is the default button. The control is paused while the
        /// editor dialog is open so the fix is not redrawn behind it. The point is added to the
        /// store list and appended to its file only when the editor returns OK.
        /// </summary>
        private void buttoni_Click(object sender, EventArgs e)
        {
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(Resources.PleaseConnectToReceiver);
                return;
            }
            bool flag = this.IsToleranceChecked();
            if (!flag)
            {
                if (MessageBox.Show(Resources.thePrecisionsAreNotAs, Resources.RecordRoadStakesPoint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
            }
            // The record button is disabled and updates are paused for the whole dialog. Both are
            // restored whatever the dialog returns.
            this.buttoni.Enabled = false;
            this.IsWorking = false;
            QUADATIA.CommunicationLibrary.GpsPoint data = Document.GpsMsg.Position.Data;
            StorePoint wpt = new StorePoint();
            wpt.PointName = Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString();
            wpt.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
            // The Regulate corrections are subtracted and the antenna height removed before
            // conversion, so the stored BLH and XYh describe the ground mark.
            wpt.Blh84.B = data.Blh84.B - Document.ProjectData.Regulate.Db;
            wpt.Blh84.L = data.Blh84.L - Document.ProjectData.Regulate.Dl;
            wpt.Blh84.H = data.Blh84.H - Document.ProjectData.Regulate.Dh;
            wpt.Blh84.H -= wpt.AntHeight;
            Document.BLH2XYh(wpt.Blh84, ref wpt.Xyh);
            wpt.Xyh.x -= Document.ProjectData.truckpt.Dx;
            wpt.Xyh.y -= Document.ProjectData.truckpt.Dy;
            wpt.Xyh.h -= Document.ProjectData.truckpt.Dh;
            // A single-epoch record uses the same timestamp for start and end, and AverageTimes is
            // 1.
            wpt.StoreTime[0] = wpt.StoreTime[1] = Document.GpsMsg.Time.Data.ToString("yyyy/MM/dd HH:mm:ss.f");
            wpt.Xrms = data.XRms;
            wpt.Yrms = data.YRms;
            wpt.Hrms = data.HRms;
            wpt.Solution = (int)data.PositionType;
            wpt.AverageTimes = 1;
            // Depending on the setting, the description is either the stake sampling station or
            // the user's default description.
            wpt.Description = Document.SurveySet.IsUseCurrentMileAsPointStation ? Document.SurveySet.RoadStakePtSamplingStation.ToString() : Document.SurveySet.PointDescription;
            wpt.DiffAge = data.log;
            wpt.Pdop = Document.GpsMsg.Pdop.Data;
            wpt.Svs = Document.GpsMsg.Position.Data.TrackNum[0];
            wpt.SvsShared = Document.GpsMsg.Position.Data.SharedNum;
            // Stores the offset left by the last GPS update. In stakeout mode this may be the
            // remaining offset to the stake rather than the raw offset from the centreline.
            wpt.OffSet = this.Roadstake_offsetij;
            Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;
            DialogResult result = frmStorePointEditor.Instance.ShowDialog(wpt, this);
            this.buttoni.Enabled = true;
            this.IsWorking = true;
            if (result == DialogResult.OK)
            {
                Document.ProjectData.ListStore.Add(wpt);
                Document.ProjectData.ListStore.AppendFile(wpt);
                this.MapCE.BeginDraw();
                this.pointnametxt.Text = wpt.PointName;
            }
        }

        /// <summary>
        /// Records an averaged point from the averaging dialog. Only the solution type is checked
        /// against the tolerance here, with the same confirm step as buttoni_Click. The averaged
        /// BLH, XYH and deltas are taken as the dialog computed them, and no Regulate or truckpt
        /// offsets are applied in this method. The point is stored only if the editor returns OK.
        /// </summary>
        private void buttons_Click(object sender, EventArgs e)
        {
            bool flag;
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                MessageBox.Show(Resources.PleaseConnectToReceiver);
                return;
            }
            if (frmAverage.Instance.ShowDialog(this) == DialogResult.OK)
            {
                // Solution types are compared as integers. A value greater than SolutionTolerance
                // fails, and an equal value passes.
                if ((int)frmAverage.Instance.PositionType > (int)Document.SurveySet.SolutionTolerance)
                {
                    flag = MessageBox.Show(Resources.thePrecisionsAreNotAs, Resources.RecordRoadStakesPoint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK;
                    if (!flag)
                    {
                        return;
                    }
                }
                StorePoint wpt = new StorePoint();
                wpt.PointName = Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString();
                wpt.Blh84 = frmAverage.Instance.AverageBLH;
                wpt.Xyh = frmAverage.Instance.AverageXYH;
                wpt.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
                wpt.StoreTime[0] = frmAverage.Instance.DtBegin.ToString("yyyy/MM/dd HH:mm:ss.f");
                wpt.StoreTime[1] = frmAverage.Instance.DtEnd.ToString("yyyy/MM/dd HH:mm:ss.f");
                wpt.Xrms = frmAverage.Instance.DeltaX;
                wpt.Yrms = frmAverage.Instance.DeltaY;
                wpt.Hrms = frmAverage.Instance.DeltaH;
                wpt.Solution = (int)frmAverage.Instance.PositionType;
                wpt.AverageTimes = frmAverage.Instance.AverageTime;
                if (Document.SurveySet.IsUseCurrentMileAsPointStation)
                {
                    wpt.Description = Document.SurveySet.RoadStakePtSamplingStation.ToString();
                }
                else
                {
                    wpt.Description = Document.SurveySet.PointDescription;
                }
                // DiffAge is set to 0 for averaged points, while the PDOP and satellite counts
                // come from the latest message.
                wpt.DiffAge = 0.0;
                wpt.Pdop = Document.GpsMsg.Pdop.Data;
                wpt.Svs = Document.GpsMsg.Position.Data.TrackNum[0];
                wpt.SvsShared = Document.GpsMsg.Position.Data.SharedNum;
                if (frmStorePointEditor.Instance.ShowDialog(wpt, this) == DialogResult.OK)
                {
                    Document.ProjectData.ListStore.Add(wpt);
                    Document.ProjectData.ListStore.AppendFile(wpt);
                    this.MapCE.BeginDraw();
                    this.pointnametxt.Text = wpt.PointName;
                }
            }
        }

        /// <summary>
        /// Handler for each new position. The work is wrapped in a delegate and run with Invoke so
        /// that labels, fields and MoveIndicator change on the UI thread. Nothing runs while
        /// IsWorking is false. Exceptions from Invoke, such as when the control has no window
        /// handle, are swallowed, and the fix is simply dropped.
        /// </summary>
        private void localGps_GetNewData(QUADATIA.CommunicationLibrary.GpsPoint data)
        {
            EventHandler method = delegate (object s, EventArgs x) {
                // The Regulate offsets are subtracted and the antenna height removed, then BLH2XYh
                // writes grid x, y and height into EAST0, NORTH0 and EASTij. The truckpt offsets
                // are then subtracted from all three.
                this.B0 = data.Blh84.B - Document.ProjectData.Regulate.Db;
                this.Bij = data.Blh84.L - Document.ProjectData.Regulate.Dl;
                this.Bn = data.Blh84.H - Document.ProjectData.Regulate.Dh;
                this.Bn -= Document.EnvironmentSet.AntCurrent.AntH;
                Document.BLH2XYh(this.B0, this.Bij, this.Bn, ref this.EAST0, ref this.NORTH0, ref this.EASTij);
                this.EAST0 -= Document.ProjectData.truckpt.Dx;
                this.NORTH0 -= Document.ProjectData.truckpt.Dy;
                this.EASTij -= Document.ProjectData.truckpt.Dh;
                // The view is adjusted before the GPS check, using the position just computed.
                this.AutoAdjustView(this.MapCE.PosConvertor, this.EAST0, this.NORTH0);
                // Without a receiver or demo mode, the labels are reset to placeholder text.
                // BLHorXYH picks the geodetic or the grid set of captions.
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                {
                    if (Document.SurveySet.BLHorXYH == 0)
                    {
                        this.label5.Text = StringTable.Get(189332);
                        this.label7.Text = StringTable.Get(189340);
                        this.label4.Text = StringTable.Get(189348);
                    }
                    else
                    {
                        this.label5.Text = StringTable.Get(189356);
                        this.label7.Text = StringTable.Get(189364);
                        this.label4.Text = StringTable.Get(189372);
                    }
                    this.label3.Text = StringTable.Get(189380);
                    this.label6.Text = StringTable.Get(189388);
                    this.label10.Text = StringTable.Get(189396);
                    this.label1.Text = StringTable.Get(189404);
                    this.label18.Text = Resources.GoSouth;
                    this.label8.Text = Resources.GoWest;
                    this.label16.Text = Resources.HeightDifference;
                    this.label26.Text = "";
                }
                else if (Document.SurveySet.BLHorXYH == 0)
                {
                    this.label5.Text = StringTable.Get(189412) + Dms.ToString(this.B0, Dms.StringType.SignedPlainDegree, true, true);
                    this.label7.Text = StringTable.Get(189420) + Dms.ToString(this.Bij, Dms.StringType.SignedPlainDegree, true, false);
                    this.label4.Text = StringTable.Get(189428) + this.Bn.ToString(StringTable.Get(189436));
                }
                else
                {
                    this.label5.Text = StringTable.Get(189444) + this.EAST0.ToString(StringTable.Get(189452));
                    this.label7.Text = StringTable.Get(189460) + this.NORTH0.ToString(StringTable.Get(189468));
                    this.label4.Text = StringTable.Get(189476) + this.EASTij.ToString(StringTable.Get(189484));
                }
                // The precision labels show the receiver's RMS values.
                this.label3.Text = StringTable.Get(189492) + data.XRms.ToString(StringTable.Get(189500));
                this.label6.Text = StringTable.Get(189508) + data.YRms.ToString(StringTable.Get(189516));
                this.label10.Text = StringTable.Get(189524) + data.HRms.ToString(StringTable.Get(189532));
                this.label1.Text = StringTable.Get(189540) + data.HRms.ToString(StringTable.Get(189548));
                this.label17.Text = Resources.Height + this.EASTij.ToString(StringTable.Get(189556));
                // flag and argu are outputs of Projection. flag selects the in-range or
                // out-of-range text, and argu later widens the station difference.
                bool flag = false;
                double argu = 0.0;
                if (Document.SurveySet.RoadAlignment.Sections != null)
                {
                    // Projects the current grid position onto the alignment, giving the station,
                    // the foot point and the range outputs. The station is published to SurveySet,
                    // and the azimuth at that station is kept for the offset and for
                    // walking-direction rotation.
                    Document.SurveySet.RoadAlignment.Projection(this.EAST0, this.NORTH0, Document.SurveySet.RoadProjectionGoal, ref this.Road_X, ref this.Road_Xij, ref this.Road_Nij, ref argu, ref flag, ref this.Road_YeWeiOrNot);
                    Document.SurveySet.RoadProjectionStation = this.Road_X;
                    this.Road_Wij = Document.SurveySet.RoadAlignment.GetAziAtL(this.Road_X);
                    this.label26.Text = flag ? Resources.InProjRange : Resources.OutOfProjRange;
                }
                else
                {
                    this.label26.Text = "";
                }
                if (Document.SurveySet.IsRoadProjection && (Document.SurveySet.RoadAlignment.Sections != null))
                {
                    // Signed perpendicular distance from the alignment, where positive is shown as
                    // a left offset. For example, 2.5 reads as a left offset of 2.5, and -1.2 as a
                    // right offset of 1.2.
                    this.Roadstake_offsetij = Geometry.GetPerDistanceByXYAzi(this.Road_Xij, this.Road_Nij, this.Road_Wij, this.EAST0, this.NORTH0);
                    // The station text from ba and the offset text are each written to a label in
                    // panel1 and another in panel2.
                    this.label2.Text = this.label24.Text = Resources.Stake + this.ba(Document.SurveySet.RoadProjectionStation);
                    this.label9.Text = this.label25.Text = ((this.Roadstake_offsetij > 0.0) ? Resources.LeftOffset : Resources.RightOffset) + Math.Abs(this.Roadstake_offsetij).ToString(StringTable.Get(189564));
                }
                if (Document.SurveySet.IsStakeRoadDefined)
                {
                    // Road-relative guidance needs projection on, an alignment loaded, and
                    // north-east mode off. Otherwise the branch below gives guidance from plain
                    // grid differences.
                    if ((Document.SurveySet.IsRoadProjection && (Document.SurveySet.RoadAlignment.Sections != null)) && !Document.SurveySet.IsStakeStringByNorthEast)
                    {
                        // stationDiff is the current station minus the stake station. A side
                        // direction of -1 negates the stake offset before it is taken from the
                        // current offset. For example, a current offset of 1, a stake offset of 3
                        // and direction -1 give 1 - (-3) = 4.
                        double stationDiff = Document.SurveySet.RoadProjectionStation - Document.SurveySet.RoadStakePtSamplingStation;
                        double stakeOffset = Document.SurveySet.RoadStakePtSamplingOffset;
                        if (Document.SurveySet.RoadStakePtSamplingDirection == -1.0)
                        {
                            stakeOffset = -1.0 * stakeOffset;
                        }
                        this.Roadstake_offsetij -= stakeOffset;
                        // argu is added away from zero, which grows the magnitude whatever the
                        // sign. For example, 5 becomes 5.2 and -5 becomes -5.2 when argu is 0.2.
                        if (stationDiff > 0.0)
                        {
                            stationDiff += argu;
                        }
                        else
                        {
                            stationDiff -= argu;
                        }
                        // The sign of the sampling interval sets the convention. With an interval
                        // of zero or more, a positive difference means go back and a positive
                        // offset means go left, and a negative interval reverses both. For
                        // example, station 120 against a stake at 100 with interval 20 and argu 0
                        // reads "go back 20".
                        if (Document.SurveySet.RoadStakePtSamplingStationInterval >= 0.0)
                        {
                            if (stationDiff > 0.0)
                            {
                                this.label18.Text = Resources.GoBack + stationDiff.ToString(StringTable.Get(189572));
                                MoveIndicator.ForwardDirection = DIRECT.BACK;
                            }
                            else
                            {
                                stationDiff = Math.Abs(stationDiff);
                                this.label18.Text = Resources.GoForward + stationDiff.ToString(StringTable.Get(189580));
                                MoveIndicator.ForwardDirection = DIRECT.AHEAD;
                            }
                            MoveIndicator.ForwardDistance = stationDiff;
                            if (this.Roadstake_offsetij > 0.0)
                            {
                                this.label8.Text = Resources.GoLeft + this.Roadstake_offsetij.ToString(StringTable.Get(189588));
                                MoveIndicator.SideDirection = DIRECT.LEFT;
                            }
                            else
                            {
                                // Here the field is replaced by its absolute value, so later
                                // reads, such as the offset recorded by buttoni_Click, see only
                                // the magnitude.
                                this.Roadstake_offsetij = Math.Abs(this.Roadstake_offsetij);
                                this.label8.Text = Resources.GoRight + this.Roadstake_offsetij.ToString(StringTable.Get(189596));
                                MoveIndicator.SideDirection = DIRECT.RIGHT;
                            }
                            MoveIndicator.SideDistance = this.Roadstake_offsetij;
                        }
                        else
                        {
                            if (stationDiff > 0.0)
                            {
                                this.label18.Text = Resources.GoForward + stationDiff.ToString(StringTable.Get(189604));
                                MoveIndicator.ForwardDirection = DIRECT.AHEAD;
                            }
                            else
                            {
                                stationDiff = Math.Abs(stationDiff);
                                this.label18.Text = Resources.GoBack + stationDiff.ToString(StringTable.Get(189612));
                                MoveIndicator.ForwardDirection = DIRECT.BACK;
                            }
                            MoveIndicator.ForwardDistance = stationDiff;
                            if (this.Roadstake_offsetij > 0.0)
                            {
                                this.label8.Text = Resources.GoRight + this.Roadstake_offsetij.ToString(StringTable.Get(189620));
                                MoveIndicator.SideDirection = DIRECT.RIGHT;
                            }
                            else
                            {
                                this.Roadstake_offsetij = Math.Abs(this.Roadstake_offsetij);
                                this.label8.Text = Resources.GoLeft + this.Roadstake_offsetij.ToString(StringTable.Get(189628));
                                MoveIndicator.SideDirection = DIRECT.LEFT;
                            }
                            MoveIndicator.SideDistance = this.Roadstake_offsetij;
                        }
                    }
                    else
                    {
                        // Grid-based guidance. northDiff holds the x difference and eastDiff the y
                        // difference. A positive x difference is reported as go south, and a
                        // positive y difference as go west. For example, EAST0 = 105 against a
                        // stake x of 100 gives "go south 5".
                        double northDiff = this.EAST0 - Document.SurveySet.StakingPointRoad.Xyh.x;
                        double eastDiff = this.NORTH0 - Document.SurveySet.StakingPointRoad.Xyh.y;
                        if (northDiff > 0.0)
                        {
                            this.label18.Text = Resources.GoSouth + northDiff.ToString(StringTable.Get(189636));
                            MoveIndicator.ForwardDirection = DIRECT.SOUTH;
                        }
                        else
                        {
                            northDiff = Math.Abs(northDiff);
                            this.label18.Text = Resources.GoNorth + northDiff.ToString(StringTable.Get(189644));
                            MoveIndicator.ForwardDirection = DIRECT.NORTH;
                        }
                        MoveIndicator.ForwardDistance = northDiff;
                        if (eastDiff > 0.0)
                        {
                            this.label8.Text = Resources.GoWest + eastDiff.ToString(StringTable.Get(189652));
                            MoveIndicator.SideDirection = DIRECT.WEST;
                        }
                        else
                        {
                            eastDiff = Math.Abs(eastDiff);
                            this.label8.Text = Resources.GoEast + eastDiff.ToString(StringTable.Get(189660));
                            MoveIndicator.SideDirection = DIRECT.EAST;
                        }
                        MoveIndicator.SideDistance = eastDiff;
                    }
                    // The height difference is the current ground height minus the stake height,
                    // so a positive value means the position is above the stake.
                    double heightDiff = this.EASTij - Document.SurveySet.StakingPointRoad.Xyh.h;
                    this.label16.Text = Resources.HeightDifference + heightDiff.ToString(StringTable.Get(189668));
                    // Planar distance to the stake, used for the tolerance bands in every guidance
                    // mode. For example, dx 0.03 and dy 0.04 give 0.05, which is inside a
                    // tolerance of 0.1.
                    double dx = this.EAST0 - Document.SurveySet.StakingPointRoad.Xyh.x;
                    double dy = this.NORTH0 - Document.SurveySet.StakingPointRoad.Xyh.y;
                    double distance = Math.Sqrt((dx * dx) + (dy * dy));
                    if (distance < Document.SurveySet.StakeTolerance)
                    {
                        // The sound plays only on the transition into tolerance and only when
                        // sound is enabled. Playback errors are ignored. The flag set afterwards
                        // also turns Draw's rings red.
                        if (!Document.SurveySet.IsStakeoutOk && Document.SurveySet.IsSoundon)
                        {
                            string okSound = Document.EnvironmentSet.ApplicationPath + StringTable.Get(189676);
                            try
                            {
                                MySoundPlayer.Play(okSound);
                            }
                            catch
                            {
                            }
                        }
                        Document.SurveySet.IsStakeoutOk = true;
                    }
                    else
                    {
                        // Outside tolerance, the reminder band lies between StakeTolerance and
                        // StakeReminderTolerance. Its sound likewise plays only on entry. While
                        // the position is inside StakeTolerance the reminder flag keeps its
                        // previous value, but Draw checks IsStakeoutOk first.
                        Document.SurveySet.IsStakeoutOk = false;
                        if (distance < Document.SurveySet.StakeReminderTolerance)
                        {
                            if (!Document.SurveySet.IsStakeReminderOn && Document.SurveySet.IsSoundon)
                            {
                                string reminderSound = Document.EnvironmentSet.ApplicationPath + StringTable.Get(189706);
                                try
                                {
                                    MySoundPlayer.Play(reminderSound);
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
                    // With no stake defined, the guidance labels revert to their bare captions.
                    this.label18.Text = Resources.GoSouth;
                    this.label8.Text = Resources.GoWest;
                    this.label16.Text = Resources.HeightDifference;
                    this.label1.Text = StringTable.Get(189744);
                    this.label26.Text = "";
                }
                // This no-GPS check runs last, so its placeholders override any text computed
                // above from a stale or empty fix.
                if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
                {
                    this.label18.Text = Resources.GoSouth;
                    this.label8.Text = Resources.GoWest;
                    this.label16.Text = Resources.HeightDifference;
                    this.label3.Text = StringTable.Get(189752);
                    this.label6.Text = StringTable.Get(189760);
                    this.label10.Text = StringTable.Get(189768);
                    this.label1.Text = StringTable.Get(189776);
                    this.label26.Text = "";
                }
                // A repaint is requested after every field is updated, so Draw sees a consistent
                // position, projection and stake state.
                this.MapCE.BeginDraw();
            };
            if (this.IsWorking)
            {
                try
                {
                    base.Invoke(method);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Frames the current position and the stake point together. The current view box uses
        /// ParentHeight for the x half-span and ParentWidth for the y half-span, matching
        /// AutoAdjustView. If either point falls outside that box, or a different scale index fits
        /// better, the map is recentred on the midpoint and its scale is changed.
        /// </summary>
        private void AutoScale(int scaleIndex)
        {
            bool flag = false;
            int index = -1;
            double xpos = 0.0;
            double ypos = 0.0;
            double num5 = this.MapCE.PosConvertor.CenterX - ((0.5 * this.MapCE.PosConvertor.ParentHeight) / this.MapCE.PosConvertor.Scale);
            double num6 = this.MapCE.PosConvertor.CenterY - ((0.5 * this.MapCE.PosConvertor.ParentWidth) / this.MapCE.PosConvertor.Scale);
            double num7 = this.MapCE.PosConvertor.CenterX + ((0.5 * this.MapCE.PosConvertor.ParentHeight) / this.MapCE.PosConvertor.Scale);
            double num8 = this.MapCE.PosConvertor.CenterY + ((0.5 * this.MapCE.PosConvertor.ParentWidth) / this.MapCE.PosConvertor.Scale);
            if (!this.IsInView(this.EAST0, this.NORTH0, num5, num6, num7, num8) || !this.IsInView(Document.SurveySet.StakingPointRoad.Xyh.x, Document.SurveySet.StakingPointRoad.Xyh.y, num5, num6, num7, num8))
            {
                flag = true;
            }
            num7 = Math.Max(this.EAST0, Document.SurveySet.StakingPointRoad.Xyh.x);
            num5 = Math.Min(this.EAST0, Document.SurveySet.StakingPointRoad.Xyh.x);
            num8 = Math.Max(this.NORTH0, Document.SurveySet.StakingPointRoad.Xyh.y);
            num6 = Math.Min(this.NORTH0, Document.SurveySet.StakingPointRoad.Xyh.y);
            // When the two points coincide there is no span to fit, so the view is left unchanged.
            if ((num7 == num5) && (num8 == num6))
            {
                return;
            }
            xpos = (num7 + num5) / 2.0;
            ypos = (num8 + num6) / 2.0;
            // Walks ScaleDiction from the last entry downward and stops at the first scale where
            // both spans fit. For example, with ParentHeight 300, ParentWidth 240 and spans of 50
            // by 30, it stops at the first entry below 6. If none fits, index ends at -1 and is
            // later clamped to 0.
            index = this.MapCE.ScaleDiction.Length - 1;
            while (index >= 0)
            {
                double num9 = this.MapCE.PosConvertor.ParentHeight / this.MapCE.ScaleDiction[index];
                double num10 = this.MapCE.PosConvertor.ParentWidth / this.MapCE.ScaleDiction[index];
                if ((num9 > (num7 - num5)) && (num10 > (num8 - num6)))
                {
                    break;
                }
                index--;
            }
            index = Math.Min(index, 40);
            // The view changes only when a point is out of view or the index differs, so a steady
            // view is not reset on every repaint.
            if (flag || (index != scaleIndex))
            {
                this.MapCE.PosConvertor.CenterX = xpos;
                this.MapCE.PosConvertor.CenterY = ypos;
                index = Math.Min(53, index);
                this.MapCE.ScaleIndex = Math.Max(0, index);
                this.MapCE.PosConvertor.Scale = this.MapCE.ScaleDiction[this.MapCE.ScaleIndex];
            }
        }

        /// <summary>
        /// Formats a station as a kilometre count plus the remainder, with a different prefix for
        /// negative values. For example, 12345.6 splits into 12 and 345.6, and -1500 into 1 and
        /// 500. The int cast truncates toward zero.
        /// </summary>
        private string ba(double length)
        {
            bool flag = false;
            if (length < 0.0)
            {
                length = -length;
                flag = true;
            }
            int num = (int)(length / 1000.0);
            length -= 1000 * num;
            if (flag)
            {
                return (StringTable.Get(4378) + num.ToString() + StringTable.Get(4386) + length.ToString(StringTable.Get(4392)));
            }
            return (StringTable.Get(4400) + num.ToString() + StringTable.Get(4406) + length.ToString(StringTable.Get(4412)));
        }

        /// <summary>
        /// Checks the current fix against the survey limits: height RMS against VRMSTolerance, x
        /// and y RMS against HRMSTolerance, and the solution type against SolutionTolerance. A
        /// value equal to its limit still passes.
        /// </summary>
        public bool IsToleranceChecked()
        {
            if (((Document.GpsMsg.Position.Data.HRms > Document.SurveySet.VRMSTolerance) || (Document.GpsMsg.Position.Data.XRms > Document.SurveySet.HRMSTolerance)) || (Document.GpsMsg.Position.Data.YRms > Document.SurveySet.HRMSTolerance))
            {
                return false;
            }
            if ((int)Document.GpsMsg.Position.Data.PositionType > (int)Document.SurveySet.SolutionTolerance)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inclusive box test. A point exactly on an edge counts as in view. The px and py
        /// parameters hide the fields with the same names.
        /// </summary>
        public bool IsInView(double px, double py, double minx, double miny, double maxx, double maxy)
        {
            if ((px > maxx) || (px < minx) || (py < miny) || (py > maxy))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Recentres the map on the live fix only when the fix has left the current view box. The
        /// scale is never changed. It reads Document.GpsMsg directly and also refreshes
        /// RecordMsgPassedMillSeconds. Only the x and y results feed the view check.
        /// </summary>
        public void AutoAdjustView(ScreenPointConvertor convertor)
        {
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                return;
            }
            double north = Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db;
            double east = Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl;
            double blhHigh = Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh;
            Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;
            double resEast = 0.0;
            double resNorth = 0.0;
            double resHigh = 0.0;
            Document.BLH2XYh(north, east, blhHigh, ref resEast, ref resNorth, ref resHigh);
            resEast -= Document.ProjectData.truckpt.Dx;
            resNorth -= Document.ProjectData.truckpt.Dy;
            resHigh -= Document.ProjectData.truckpt.Dh;
            double minx = convertor.CenterX - ((0.5 * convertor.ParentHeight) / convertor.Scale);
            double miny = convertor.CenterY - ((0.5 * convertor.ParentWidth) / convertor.Scale);
            double maxx = convertor.CenterX + ((0.5 * convertor.ParentHeight) / convertor.Scale);
            double maxy = convertor.CenterY + ((0.5 * convertor.ParentWidth) / convertor.Scale);
            if (!this.IsInView(resEast, resNorth, minx, miny, maxx, maxy))
            {
                this.MapCE.PosConvertor.CenterX = resEast;
                this.MapCE.PosConvertor.CenterY = resNorth;
            }
        }

        /// <summary>
        /// Called on each GPS update with the corrected position. In auto-scale mode it does
        /// nothing, because Draw's AutoScale controls the view. Keep-focus mode always centres on
        /// the point. Auto-focus mode recentres only once the point leaves the view, and any other
        /// mode leaves panning to the user.
        /// </summary>
        public void AutoAdjustView(ScreenPointConvertor convertor, double X, double Y)
        {
            if (Document.SurveySet.IsAutoScale)
            {
                return;
            }
            if (Document.SurveySet.IsKeepFocusCurrent)
            {
                this.MapCE.PosConvertor.CenterX = X;
                this.MapCE.PosConvertor.CenterY = Y;
            }
            else if (Document.SurveySet.IsAutoFocusCurrent)
            {
                double minx = convertor.CenterX - ((0.5 * convertor.ParentHeight) / convertor.Scale);
                double miny = convertor.CenterY - ((0.5 * convertor.ParentWidth) / convertor.Scale);
                double maxx = convertor.CenterX + ((0.5 * convertor.ParentHeight) / convertor.Scale);
                double maxy = convertor.CenterY + ((0.5 * convertor.ParentWidth) / convertor.Scale);

                if (!this.IsInView(X, Y, minx, miny, maxx, maxy))
                {
                    this.MapCE.PosConvertor.CenterX = X;
                    this.MapCE.PosConvertor.CenterY = Y;
                }
            }
        }

        /// <summary>
        /// Opens the road data dialog with updates paused. The alignment painter is unhooked
        /// beforehand because the delegate is bound to the RoadAlignment object that existed then,
        /// and re-adding afterwards binds to the current one. Removing and re-adding this.Draw
        /// keeps it subscribed only once.
        /// </summary>
        private void buttonc_Click(object sender, EventArgs e)
        {
            this.IsWorking = false;
            this.MapCE.PaintMapCE -= new DrawObjectHandler(Document.SurveySet.RoadAlignment.Draw);
            if ((frmRoadData.Instance.ShowDialog(this) == DialogResult.OK) && (Document.SurveySet.RoadAlignment.Sections != null))
            {
                this.MapCE.PaintMapCE += new DrawObjectHandler(Document.SurveySet.RoadAlignment.Draw);
                this.MapCE.PaintMapCE -= new DrawObjectHandler(this.Draw);
                this.MapCE.PaintMapCE += new DrawObjectHandler(this.Draw);
                // After new road data is accepted, the stake sampling station is reset to the
                // start station of the first section. The sample-point dialog and the
                // cross-section station are kept in step with it.
                Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                frmStakeSamplePoint.Instance.oldStation = Document.SurveySet.RoadStakePtSamplingStation;
                Document.MySet.RoadCrossSectionSurveyStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                this.MapCE.BeginDraw();
            }
            else if (Document.SurveySet.RoadAlignment.Sections != null)
            {
                this.MapCE.PaintMapCE += new DrawObjectHandler(Document.SurveySet.RoadAlignment.Draw);
                this.MapCE.PaintMapCE -= new DrawObjectHandler(this.Draw);
                this.MapCE.PaintMapCE += new DrawObjectHandler(this.Draw);
                this.MapCE.BeginDraw();
            }
            this.IsWorking = true;
        }

        /// <summary>
        /// Keyboard path for showing panel1. It keeps each panel's visibility equal to its button's
        /// check state and hides the other two.
        /// </summary>
        private void ShowPanel1(object sender, EventArgs e)
        {
            this.panel2.Visible = this.button2.Checked = false;
            this.panel1.Visible = this.button3.Checked = true;
            this.panel3.Visible = this.button4.Checked = false;
        }

        /// <summary>
        /// Keyboard path for showing panel2, with the same state sync as ShowPanel1.
        /// </summary>
        private void ShowPanel2(object sender, EventArgs e)
        {
            this.panel2.Visible = this.button2.Checked = true;
            this.panel1.Visible = this.button3.Checked = false;
            this.panel3.Visible = this.button4.Checked = false;
        }

        /// <summary>
        /// Shared click handler for button2, button3 and button4. Comparing sender with each button
        /// checks exactly one button and shows its panel, and the other two are hidden.
        /// </summary>
        private void panelButton_Click(object sender, EventArgs e)
        {
            this.panel2.Visible = this.button2.Checked = sender == this.button2;
            this.panel1.Visible = this.button3.Checked = sender == this.button3;
            this.panel3.Visible = this.button4.Checked = sender == this.button4;
        }

        /// <summary>
        /// Zooms to the union of the data extents. The store list is included whenever it is
        /// printed, while the control and stake lists also need at least one point. The live
        /// position is added for a non-single-point solution or demo mode. flag marks that a box
        /// has been started, so the first source sets the bounds instead of merging with the
        /// initial zeros.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            double xmax = 0.0;
            double xmin = 0.0;
            double ymax = 0.0;
            double ymin = 0.0;
            bool flag = false;
            if (Document.SurveySet.IsPrintStorePtLib)
            {
                xmax = Document.ProjectData.ListStore.Xmax;
                xmin = Document.ProjectData.ListStore.Xmin;
                ymax = Document.ProjectData.ListStore.Ymax;
                ymin = Document.ProjectData.ListStore.Ymin;
                flag = true;
            }
            if (Document.SurveySet.IsPrintControlPtLib && (Document.ProjectData.ListControl.Count > 0))
            {
                if (!flag)
                {
                    xmax = Document.ProjectData.ListControl.Xmax;
                    xmin = Document.ProjectData.ListControl.Xmin;
                    ymax = Document.ProjectData.ListControl.Ymax;
                    ymin = Document.ProjectData.ListControl.Ymin;
                    flag = true;
                }
                else
                {
                    xmax = Math.Max(xmax, Document.ProjectData.ListControl.Xmax);
                    xmin = Math.Min(xmin, Document.ProjectData.ListControl.Xmin);
                    ymax = Math.Max(ymax, Document.ProjectData.ListControl.Ymax);
                    ymin = Math.Min(ymin, Document.ProjectData.ListControl.Ymin);
                }
            }
            if (Document.SurveySet.IsPrintStakePtLib && (Document.ProjectData.ListStake.Count > 0))
            {
                if (!flag)
                {
                    xmax = Document.ProjectData.ListStake.Xmax;
                    xmin = Document.ProjectData.ListStake.Xmin;
                    ymax = Document.ProjectData.ListStake.Ymax;
                    ymin = Document.ProjectData.ListStake.Ymin;
                    flag = true;
                }
                else
                {
                    xmax = Math.Max(xmax, Document.ProjectData.ListStake.Xmax);
                    xmin = Math.Min(xmin, Document.ProjectData.ListStake.Xmin);
                    ymax = Math.Max(ymax, Document.ProjectData.ListStake.Ymax);
                    ymin = Math.Min(ymin, Document.ProjectData.ListStake.Ymin);
                }
            }
            if ((Document.EnvironmentSet.Gps.IsConnected && (Document.GpsMsg.Position.Data.PositionType != GpsPositionType.SinglePoint)) || Document.EnvironmentSet.Gps.IsDemo)
            {
                XYH xyh = new XYH();
                Document.BLH2XYh(Document.GpsMsg.Position.Data.Blh84, ref xyh);
                if (!flag)
                {
                    xmin = xmax = xyh.x;
                    ymin = ymax = xyh.y;
                    flag = true;
                }
                else
                {
                    xmax = Math.Max(xmax, xyh.x);
                    xmin = Math.Min(xmin, xyh.x);
                    ymax = Math.Max(ymax, xyh.y);
                    ymin = Math.Min(ymin, xyh.y);
                }
            }
            this.MapCE.AutoAdjustView(xmin, xmax, ymin, ymax);
            this.MapCE.BeginDraw();
        }

        /// <summary>
        /// Subscribes to new-position events. Initialize calls it once, and Release removes the
        /// same handler, so each Initialize must be paired with a Release or fixes would be
        /// processed more than once.
        /// </summary>
        public void RegGps()
        {
            Document.GpsMsg.Position.GetNewData += new RealTimeData<QUADATIA.CommunicationLibrary.GpsPoint>.GetNewDataHandler(this.localGps_GetNewData);
        }
    }
}
