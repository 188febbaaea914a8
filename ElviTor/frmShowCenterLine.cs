/*
 * A form that draws a road alignment's center line on a map and converts between survey
 * coordinates and station/offset in both directions. The alignment is shared state, and callers
 * assign it through roadAlignment before the form loads. The Load handler then hooks the
 * alignment's Draw method into the map's paint event and positions the view at the first section's
 * start point. Button clicks and the keyboard accelerators registered in RegistAccelerator route
 * to the same handlers for zooming, panning, fitting the view and opening a detail dialog.
 */
namespace ElviTor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using QUADATIA.UI;
    using QUADATIA.UI.Controls;

    public class frmShowCenterLine : FormEx
    {
        private IContainer components = null;
        public QUADATIAButton btCheckSta;
        private MapCE centerMap;
        private QUADATIAButton goRight1;
        private QUADATIAButton goUp1;
        private QUADATIAButton okButton;
        public QUADATIAButton btViewDetail;
        private QUADATIATextBox quadatiaTextBoxL;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtY;
        private TextBox txtX;
        private TextBox txtRight;
        public QUADATIAButton quadatiaButton1;
        private QUADATIAButton quadatiaButton2;
        private Label label6;
        private Label label7;

        /// <summary>
        /// Starts as a fresh alignment, so the getter returns null only if a caller assigns null.
        /// </summary>
        private RoadAlgorithm.RoadAlignment alignment = new RoadAlgorithm.RoadAlignment();

        public RoadAlgorithm.RoadAlignment roadAlignment
        {
            get
            {
                return this.alignment;
            }
            set
            {
                this.alignment = value;
                // Each assignment copies the key-point drawing flag from the global survey
                // settings onto the new alignment; assigning null throws here because the flag is
                // set on the value.
                this.alignment.IsDrawJDs = Document.SurveySet.IsDrawJDs;
            }
        }

        public frmShowCenterLine()
        {
            this.InitializeComponent();
        }

        private void frmShowCenterLine_Load(object sender, EventArgs e)
        {
            // Sections[0] is read below, so this branch expects at least one section whenever
            // Sections is non-null.
            if ((this.roadAlignment != null) && (this.roadAlignment.Sections != null))
            {
                // After this subscription, each map repaint calls the alignment's Draw, so the
                // line is redrawn on every zoom or pan.
                this.centerMap.PaintMapCE += new QUADATIA.Data.DrawObjectHandler(this.roadAlignment.Draw);
                // Centers the coordinate conversion on the first section's start point (XA, YA) at
                // the current scale factor, then restores the saved scale index.
                this.centerMap.UpdateConvert(this.roadAlignment.Sections[0].XA, this.roadAlignment.Sections[0].YA, Document.SurveySet.CurrentScaleFactor);
                this.centerMap.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
            }
        }

        /// <summary>
        /// Converts the X/Y typed by the user to a station and a signed perpendicular offset.
        /// Projection finds the station and foot point, and the offset is measured from that foot
        /// point against the alignment azimuth at that station. Any parse or projection failure is
        /// swallowed, leaving both result boxes unchanged.
        /// </summary>
        private void quadatiaButton1_Click(object sender, EventArgs e)
        {
            try
            {
                double master = double.Parse(this.txtX.Text);
                double y = double.Parse(this.txtY.Text);
                double footX = 0.0;
                double footY = 0.0;
                double station = 0.0;
                this.roadAlignment.Projection(master, y, 0.01, ref station, ref footX, ref footY);
                double aziAtL = this.roadAlignment.GetAziAtL(station);
                double perDistanceByXYAzi = CoordinateGeometry.Geometry.GetPerDistanceByXYAzi(footX, footY, aziAtL, master, y);
                // Snaps offsets smaller than a millimetre-scale 0.001 to exactly zero so a point
                // on the line shows a clean zero.
                if (Math.Abs(perDistanceByXYAzi) < 0.001)
                {
                    perDistanceByXYAzi = 0.0;
                }
                this.quadatiaTextBoxL.Text = station.ToString("F3");
                this.txtRight.Text = perDistanceByXYAzi.ToString("f3");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Fits the view to the whole alignment by growing a bounding box from section 0 over every
        /// later section. For example, section 0 spanning X 100..200 and section 1 spanning X
        /// 150..300 give xmin 100 and xmax 300.
        /// </summary>
        private void quadatiaButton2_Click(object sender, EventArgs e)
        {
            double xmax = 0.0;
            double xmin = 0.0;
            double ymax = 0.0;
            double ymin = 0.0;
            xmax = this.roadAlignment.Sections[0].MaxX;
            xmin = this.roadAlignment.Sections[0].MinX;
            ymax = this.roadAlignment.Sections[0].MaxY;
            ymin = this.roadAlignment.Sections[0].MinY;
            for (int i = 1; i < this.roadAlignment.Sections.Length; i++)
            {
                if (xmax < this.roadAlignment.Sections[i].MaxX)
                {
                    xmax = this.roadAlignment.Sections[i].MaxX;
                }
                if (xmin > this.roadAlignment.Sections[i].MinX)
                {
                    xmin = this.roadAlignment.Sections[i].MinX;
                }
                if (ymax < this.roadAlignment.Sections[i].MaxY)
                {
                    ymax = this.roadAlignment.Sections[i].MaxY;
                }
                if (ymin > this.roadAlignment.Sections[i].MinY)
                {
                    ymin = this.roadAlignment.Sections[i].MinY;
                }
            }
            this.centerMap.AutoAdjustView(xmin, xmax, ymin, ymax);
        }

        /// <summary>
        /// Inverse of the projection: takes the station and offset from the boxes, computes the
        /// side coordinates and the azimuth, and shows them in a message. An empty station box, or
        /// any parse failure such as an empty offset box, shows the same prompt message.
        /// </summary>
        private void btCheckSta_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.quadatiaTextBoxL.Text != "")
                {
                    double master = double.Parse(this.quadatiaTextBoxL.Text);
                    double offset = double.Parse(this.txtRight.Text);
                    double y = 0.0;
                    double sidex = 0.0;
                    this.roadAlignment.GetSidePosAtL(master, offset, 1.0, ref y, ref sidex);
                    double aziAtL = this.roadAlignment.GetAziAtL(master);
                    MessageBox.Show(Properties.Resources.ajh() + master + Properties.Resources.YMfuKK8jQW() + y.ToString("F3") + Properties.Resources.SSvH2XUbwE() + sidex.ToString("F3") + Properties.Resources.SSvH2XUbwE() + this.FormatAngle(7, aziAtL, false, false));
                }
                else
                {
                    MessageBox.Show(Properties.Resources.u3JojFFIKj());
                }
            }
            catch
            {
                MessageBox.Show(Properties.Resources.u3JojFFIKj());
            }
        }

        /// <summary>
        /// Zooms the map out; Ctrl+Down triggers the same handler.
        /// </summary>
        private void goRight1_Click(object sender, EventArgs e)
        {
            this.centerMap.ZoomOut();
        }

        /// <summary>
        /// Formats an angle in radians as degrees.minutes'seconds.microseconds". Only format 7
        /// yields text; any other format returns an empty string. With withDirection, a compass
        /// letter replaces the minus sign.
        /// </summary>
        private string FormatAngle(int format, double angle, bool withDirection, bool isLongitude)
        {
            int degrees;
            int minutes;
            int seconds;
            int fraction;
            string direction = "";
            string sign = "";
            if (withDirection)
            {
                if (isLongitude)
                {
                    if (angle < 0.0)
                    {
                        direction = "W";
                    }
                    else
                    {
                        direction = "E";
                    }
                }
                else if (angle < 0.0)
                {
                    direction = "S";
                }
                else
                {
                    direction = "N";
                }
            }
            else if (angle < 0.0)
            {
                sign = "-";
            }
            if (format == 7)
            {
                if (angle < 0.0)
                {
                    angle = -angle;
                }
                // The magnitude is split into whole degrees, minutes and seconds by truncation,
                // and the rest becomes a rounded six-digit fraction. For example, 30.5 degrees
                // gives 30, 30, 0 and 0, printed as 30.30'00.000000".
                double totalDegrees = angle * 180.0 / 3.1415926535897931;
                degrees = (int) totalDegrees;
                minutes = (int) ((totalDegrees - degrees) * 60.0);
                seconds = (int) (((((totalDegrees - degrees) * 60.0) - minutes) * 60.0));
                fraction = (int) ((((((totalDegrees - degrees) * 60.0) - minutes) * 60.0) - seconds) * Math.Pow(10.0, 6.0) + 0.5);
                // When rounding pushes the fraction to 999999 or more, it is carried into seconds,
                // and from there into minutes and degrees, so no field prints as 60.
                if (fraction >= (Math.Pow(10.0, 6.0) - 1.0))
                {
                    fraction = 0;
                    seconds++;
                    if (seconds >= 60)
                    {
                        seconds -= 60;
                        minutes++;
                    }
                    if (minutes >= 60)
                    {
                        minutes -= 60;
                        degrees++;
                    }
                }
                StringBuilder builder = new StringBuilder();
                builder.Append(string.Format("{0}{1:D}.{2:D2}'{3:D2}.{4:D6}\"{5}", new object[] { sign, degrees, minutes, seconds, fraction, direction }));
                return builder.ToString();
            }
            return "";
        }

        private void goUp1_Click(object sender, EventArgs e)
        {
            this.centerMap.ZoomIn();
        }

        /// <summary>
        /// The wait cursor covers only the construction of the detail form. The detail form gets
        /// the same alignment instance and this form as its Boss, and it is shown modally.
        /// </summary>
        private void btViewDetail_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmViewCenterLineDetail detail = new frmViewCenterLineDetail();
            Cursor.Current = Cursors.Default;
            detail.roadAlignment = this.roadAlignment;
            detail.Refresh();
            detail.Boss = this;
            detail.ShowDialog();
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
        /// Designer-generated layout. The initial map ScaleIndex is replaced in the Load handler
        /// whenever an alignment with sections is present.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmShowCenterLine));
            this.btCheckSta = new QUADATIAButton(this.components);
            this.centerMap = new MapCE();
            this.goRight1 = new QUADATIAButton(this.components);
            this.goUp1 = new QUADATIAButton(this.components);
            this.btViewDetail = new QUADATIAButton(this.components);
            this.okButton = new QUADATIAButton(this.components);
            this.quadatiaTextBoxL = new QUADATIATextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtRight = new TextBox();
            this.txtY = new TextBox();
            this.txtX = new TextBox();
            this.quadatiaButton1 = new QUADATIAButton(this.components);
            this.quadatiaButton2 = new QUADATIAButton(this.components);
            this.label6 = new Label();
            this.label7 = new Label();
            base.SuspendLayout();
            this.btCheckSta.AsSwitch = false;
            this.btCheckSta.ButtonBackground = (Image) resources.GetObject("btCheckSta.ButtonBackground");
            this.btCheckSta.ButtonBorder = true;
            this.btCheckSta.ButtonBorderColor = Color.Black;
            this.btCheckSta.ButtonBorderPressedColor = Color.Black;
            this.btCheckSta.ButtonBorderWidth = 1;
            this.btCheckSta.ButtonPressedColor = Color.LightBlue;
            this.btCheckSta.ButtonTransparanceBackground = true;
            this.btCheckSta.Checked = false;
            this.btCheckSta.DialogResult = DialogResult.None;
            this.btCheckSta.FlatApperance = false;
            resources.ApplyResources(this.btCheckSta, "btCheckSta");
            this.btCheckSta.Name = "btCheckSta";
            this.btCheckSta.Click += new EventHandler(this.btCheckSta_Click);
            this.centerMap.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.centerMap, "centerMap");
            this.centerMap.Name = "centerMap";
            this.centerMap.ScaleIndex = 0x1c;
            this.goRight1.AsSwitch = false;
            this.goRight1.BackColor = Color.White;
            this.goRight1.ButtonBackground = (Image) resources.GetObject("goRight1.ButtonBackground");
            this.goRight1.ButtonBorder = true;
            this.goRight1.ButtonBorderColor = Color.Black;
            this.goRight1.ButtonBorderPressedColor = Color.Black;
            this.goRight1.ButtonBorderWidth = 1;
            this.goRight1.ButtonPressedColor = Color.LightBlue;
            this.goRight1.ButtonTransparanceBackground = false;
            this.goRight1.Checked = false;
            this.goRight1.DialogResult = DialogResult.None;
            this.goRight1.FlatApperance = false;
            resources.ApplyResources(this.goRight1, "goRight1");
            this.goRight1.Name = "goRight1";
            this.goRight1.Click += new EventHandler(this.goRight1_Click);
            this.goUp1.AsSwitch = false;
            this.goUp1.BackColor = Color.White;
            this.goUp1.ButtonBackground = (Image) resources.GetObject("goUp1.ButtonBackground");
            this.goUp1.ButtonBorder = true;
            this.goUp1.ButtonBorderColor = Color.Black;
            this.goUp1.ButtonBorderPressedColor = Color.Black;
            this.goUp1.ButtonBorderWidth = 1;
            this.goUp1.ButtonPressedColor = Color.LightBlue;
            this.goUp1.ButtonTransparanceBackground = false;
            this.goUp1.Checked = false;
            this.goUp1.DialogResult = DialogResult.None;
            this.goUp1.FlatApperance = false;
            resources.ApplyResources(this.goUp1, "goUp1");
            this.goUp1.Name = "goUp1";
            this.goUp1.Click += new EventHandler(this.goUp1_Click);
            this.btViewDetail.AsSwitch = false;
            this.btViewDetail.ButtonBackground = (Image) resources.GetObject("btViewDetail.ButtonBackground");
            this.btViewDetail.ButtonBorder = true;
            this.btViewDetail.ButtonBorderColor = Color.Black;
            this.btViewDetail.ButtonBorderPressedColor = Color.Black;
            this.btViewDetail.ButtonBorderWidth = 1;
            this.btViewDetail.ButtonPressedColor = Color.LightBlue;
            this.btViewDetail.ButtonTransparanceBackground = true;
            this.btViewDetail.Checked = false;
            this.btViewDetail.DialogResult = DialogResult.None;
            this.btViewDetail.FlatApperance = false;
            resources.ApplyResources(this.btViewDetail, "btViewDetail");
            this.btViewDetail.Name = "btViewDetail";
            this.btViewDetail.Click += new EventHandler(this.btViewDetail_Click);
            this.okButton.AsSwitch = false;
            this.okButton.ButtonBackground = (Image) resources.GetObject("okButton.ButtonBackground");
            this.okButton.ButtonBorder = true;
            this.okButton.ButtonBorderColor = Color.White;
            this.okButton.ButtonBorderPressedColor = Color.Black;
            this.okButton.ButtonBorderWidth = 1;
            this.okButton.ButtonPressedColor = Color.LightBlue;
            this.okButton.ButtonTransparanceBackground = true;
            this.okButton.Checked = false;
            this.okButton.DialogResult = DialogResult.None;
            this.okButton.FlatApperance = false;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.ForeColor = Color.White;
            this.okButton.Name = "okButton";
            this.okButton.Tag = "DialogResult=OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.quadatiaTextBoxL.BorderStyle = BorderStyle.Fixed3D;
            this.quadatiaTextBoxL.CaptionText = "";
            this.quadatiaTextBoxL.data = 0.0;
            this.quadatiaTextBoxL.InputType = InputType.Positive;
            resources.ApplyResources(this.quadatiaTextBoxL, "quadatiaTextBoxL");
            this.quadatiaTextBoxL.Max = 1.7976931348623157E+308;
            this.quadatiaTextBoxL.Min = -2147483648.0;
            this.quadatiaTextBoxL.Name = "quadatiaTextBoxL";
            this.quadatiaTextBoxL.Sign = true;
            this.quadatiaTextBoxL.Tag = "";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this.txtRight, "txtRight");
            this.txtRight.Name = "txtRight";
            resources.ApplyResources(this.txtY, "txtY");
            this.txtY.Name = "txtY";
            resources.ApplyResources(this.txtX, "txtX");
            this.txtX.Name = "txtX";
            this.quadatiaButton1.AsSwitch = false;
            this.quadatiaButton1.ButtonBackground = (Image) resources.GetObject("quadatiaButton1.ButtonBackground");
            this.quadatiaButton1.ButtonBorder = true;
            this.quadatiaButton1.ButtonBorderColor = Color.Black;
            this.quadatiaButton1.ButtonBorderPressedColor = Color.Black;
            this.quadatiaButton1.ButtonBorderWidth = 1;
            this.quadatiaButton1.ButtonPressedColor = Color.LightBlue;
            this.quadatiaButton1.ButtonTransparanceBackground = true;
            this.quadatiaButton1.Checked = false;
            this.quadatiaButton1.DialogResult = DialogResult.None;
            this.quadatiaButton1.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton1, "quadatiaButton1");
            this.quadatiaButton1.Name = "quadatiaButton1";
            this.quadatiaButton1.Click += new EventHandler(this.quadatiaButton1_Click);
            this.quadatiaButton2.AsSwitch = false;
            this.quadatiaButton2.BackColor = Color.White;
            this.quadatiaButton2.ButtonBackground = (Image) resources.GetObject("quadatiaButton2.ButtonBackground");
            this.quadatiaButton2.ButtonBorder = true;
            this.quadatiaButton2.ButtonBorderColor = Color.Black;
            this.quadatiaButton2.ButtonBorderPressedColor = Color.Black;
            this.quadatiaButton2.ButtonBorderWidth = 1;
            this.quadatiaButton2.ButtonPressedColor = Color.LightBlue;
            this.quadatiaButton2.ButtonTransparanceBackground = false;
            this.quadatiaButton2.Checked = false;
            this.quadatiaButton2.DialogResult = DialogResult.None;
            this.quadatiaButton2.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton2, "quadatiaButton2");
            this.quadatiaButton2.Name = "quadatiaButton2";
            this.quadatiaButton2.Click += new EventHandler(this.quadatiaButton2_Click);
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            base.ControlBox = false;
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.quadatiaButton2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.txtRight);
            base.Controls.Add(this.txtY);
            base.Controls.Add(this.txtX);
            base.Controls.Add(this.quadatiaButton1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.quadatiaTextBoxL);
            base.Controls.Add(this.btViewDetail);
            base.Controls.Add(this.btCheckSta);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.centerMap);
            base.Controls.Add(this.goRight1);
            base.Controls.Add(this.goUp1);
            base.Controls.Add(this.label2);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MinimizeBox = false;
            base.Name = "frmShowCenterLine";
            base.Load += new EventHandler(this.frmShowCenterLine_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Keys: C converts a station, D opens details, Ctrl+Up and Ctrl+Down zoom in and out,
        /// Enter confirms, the arrow keys pan the map, and Q fits the whole alignment.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this.btCheckSta, Keys.C, new EventHandler(this.btCheckSta_Click));
            base.AddKey(this.btViewDetail, Keys.D, new EventHandler(this.btViewDetail_Click));
            base.AddKey(this.goUp1, Keys.Control | Keys.Up, new EventHandler(this.goUp1_Click), Properties.Resources.ajt());
            base.AddKey(this.goRight1, Keys.Control | Keys.Down, new EventHandler(this.goRight1_Click), Properties.Resources.KtwyWfCD9Y());
            base.AddKey(this.okButton, Keys.Return, new EventHandler(this.okButton_Click));
            base.AddKey(this.centerMap, Keys.Left, new EventHandler(this.centerMap.ViewLeft), Properties.Resources.nAWFMeh0d9());
            base.AddKey(this.centerMap, Keys.Right, new EventHandler(this.centerMap.ViewRight), Properties.Resources.ZNOFDtFmIT());
            base.AddKey(this.centerMap, Keys.Up, new EventHandler(this.centerMap.ViewUp), Properties.Resources.ajs());
            base.AddKey(this.centerMap, Keys.Down, new EventHandler(this.centerMap.ViewDown), Properties.Resources.a5lFGqp7MF());
            base.AddKey(this.centerMap, Keys.Q, new EventHandler(this.quadatiaButton2_Click), Properties.Resources.FdAIXad3QC());
        }
    }
}
