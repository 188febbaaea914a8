/*
 * A dialog for entering or editing one PowerPoint record (name, north/east/height coordinates,
 * mileage and point type) held in EditPoint. Initialize copies the point into the controls, and
 * the G, library and graph buttons can refill the coordinates from GPS, a point list or a graph
 * pick. btOK_Click writes the edited values back into EditPoint and sets DialogResult.OK; cancel
 * only sets DialogResult.Cancel. The caller reads the edited EditPoint object after the dialog
 * closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using QUADATIA.UI;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class frmPowerPointJZAdd : FormEx
    {
        private IContainer components;
        private QUADATIATextBox txtName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private RadioButton rbPole;

        private Label lblName;

        private QUADATIAButton btnGraph;

        private RadioButton rbBoundary;

        private QUADATIAButton btnLibrary;

        private Label lblNorth;

        private QUADATIAButton btnGps;

        private Label lblEast;

        private Label lblHeight;

        private Label lblType;

        private QUADATIATextBox txtEast;

        private QUADATIATextBox txtNorth;

        private QUADATIATextBox txtHeight;

        private TextBox txtLine;

        private Label lblCaption;

        public QUADATIA.UI.Controls.QUADATIAButton btOK;

        public QUADATIA.UI.Controls.QUADATIAButton btnCancel;

        private QUADATIATextBox txtMileage;

        private Label lblMileage;

        private RadioButton rbCorner;

        private RadioButton rbAssist;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPowerPointJZAdd));
            txtName = new QUADATIATextBox();
            rbPole = new System.Windows.Forms.RadioButton();
            lblName = new System.Windows.Forms.Label();
            btnGraph = new QUADATIAButton(components);
            rbBoundary = new System.Windows.Forms.RadioButton();
            btnLibrary = new QUADATIAButton(components);
            lblNorth = new System.Windows.Forms.Label();
            btnGps = new QUADATIAButton(components);
            lblEast = new System.Windows.Forms.Label();
            lblHeight = new System.Windows.Forms.Label();
            lblType = new System.Windows.Forms.Label();
            txtEast = new QUADATIATextBox();
            txtNorth = new QUADATIATextBox();
            txtHeight = new QUADATIATextBox();
            txtLine = new System.Windows.Forms.TextBox();
            lblCaption = new System.Windows.Forms.Label();
            btOK = new QUADATIAButton(components);
            btnCancel = new QUADATIAButton(components);
            txtMileage = new QUADATIATextBox();
            lblMileage = new System.Windows.Forms.Label();
            rbCorner = new System.Windows.Forms.RadioButton();
            rbAssist = new System.Windows.Forms.RadioButton();
            SuspendLayout();
            // 
            // txtName
            // 
            txtName.CaptionText = "";
            txtName.data = 0D;
            txtName.InputType = QUADATIA.UI.InputType.String;
            txtName.Location = new System.Drawing.Point(53, 56);
            txtName.Max = 0D;
            txtName.Min = 0D;
            txtName.Name = "Pbk33xhy7";
            txtName.Sign = true;
            txtName.Size = new System.Drawing.Size(90, 23);
            txtName.TabIndex = 42;
            txtName.Tag = "野外点点名";
            // 
            // rbPole
            // 
            rbPole.Location = new System.Drawing.Point(53, 227);
            rbPole.Name = "ni";
            rbPole.Size = new System.Drawing.Size(69, 20);
            rbPole.TabIndex = 49;
            rbPole.TabStop = false;
            rbPole.Text = "电线杆";
            // 
            // lblName
            // 
            lblName.Location = new System.Drawing.Point(6, 58);
            lblName.Name = "nj";
            lblName.Size = new System.Drawing.Size(41, 16);
            lblName.Text = "点名";
            lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnGraph
            // 
            btnGraph.AsSwitch = false;
            btnGraph.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("xkStj9YNJ.ButtonBackground")));
            btnGraph.ButtonBorder = true;
            btnGraph.ButtonBorderColor = System.Drawing.Color.Gray;
            btnGraph.ButtonBorderPressedColor = System.Drawing.Color.Black;
            btnGraph.ButtonBorderWidth = 1;
            btnGraph.ButtonPressedColor = System.Drawing.Color.LightBlue;
            btnGraph.ButtonTransparanceBackground = false;
            btnGraph.Checked = false;
            btnGraph.DialogResult = DialogResult.None;
            btnGraph.FlatApperance = false;
            btnGraph.Location = new System.Drawing.Point(200, 56);
            btnGraph.Name = "xkStj9YNJ";
            btnGraph.Size = new System.Drawing.Size(26, 23);
            btnGraph.TabIndex = 48;
            btnGraph.Text = "图";
            btnGraph.Click += new System.EventHandler(btnGraph_Click);
            // 
            // rbBoundary
            // 
            rbBoundary.Location = new System.Drawing.Point(53, 201);
            rbBoundary.Name = "rlfqdUH3C";
            rbBoundary.Size = new System.Drawing.Size(69, 20);
            rbBoundary.TabIndex = 50;
            rbBoundary.TabStop = false;
            rbBoundary.Text = "界桩点";
            // 
            // btnLibrary
            // 
            btnLibrary.AsSwitch = false;
            btnLibrary.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("hdoMlC4fH.ButtonBackground")));
            btnLibrary.ButtonBorder = true;
            btnLibrary.ButtonBorderColor = System.Drawing.Color.Gray;
            btnLibrary.ButtonBorderPressedColor = System.Drawing.Color.Black;
            btnLibrary.ButtonBorderWidth = 1;
            btnLibrary.ButtonPressedColor = System.Drawing.Color.LightBlue;
            btnLibrary.ButtonTransparanceBackground = false;
            btnLibrary.Checked = false;
            btnLibrary.DialogResult = DialogResult.None;
            btnLibrary.FlatApperance = false;
            btnLibrary.Location = new System.Drawing.Point(173, 56);
            btnLibrary.Name = "hdoMlC4fH";
            btnLibrary.Size = new System.Drawing.Size(26, 23);
            btnLibrary.TabIndex = 47;
            btnLibrary.Text = "库";
            btnLibrary.Click += new System.EventHandler(btnLibrary_Click);
            // 
            // lblNorth
            // 
            lblNorth.Location = new System.Drawing.Point(6, 87);
            lblNorth.Name = "nk";
            lblNorth.Size = new System.Drawing.Size(41, 16);
            lblNorth.Text = "北坐标";
            lblNorth.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnGps
            // 
            btnGps.AsSwitch = false;
            btnGps.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("G0ho3GbQG.ButtonBackground")));
            btnGps.ButtonBorder = true;
            btnGps.ButtonBorderColor = System.Drawing.Color.Gray;
            btnGps.ButtonBorderPressedColor = System.Drawing.Color.Black;
            btnGps.ButtonBorderWidth = 1;
            btnGps.ButtonPressedColor = System.Drawing.Color.LightBlue;
            btnGps.ButtonTransparanceBackground = false;
            btnGps.Checked = false;
            btnGps.DialogResult = DialogResult.None;
            btnGps.FlatApperance = false;
            btnGps.Location = new System.Drawing.Point(146, 56);
            btnGps.Name = "G0ho3GbQG";
            btnGps.Size = new System.Drawing.Size(26, 23);
            btnGps.TabIndex = 46;
            btnGps.Text = "G";
            btnGps.Click += new System.EventHandler(btnGps_Click);
            // 
            // lblEast
            // 
            lblEast.Location = new System.Drawing.Point(6, 116);
            lblEast.Name = "Vp0iFPZaK";
            lblEast.Size = new System.Drawing.Size(41, 16);
            lblEast.Text = "东坐标";
            lblEast.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHeight
            // 
            lblHeight.Location = new System.Drawing.Point(6, 145);
            lblHeight.Name = "nl";
            lblHeight.Size = new System.Drawing.Size(41, 16);
            lblHeight.Text = "高坐标";
            lblHeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblType
            // 
            lblType.Location = new System.Drawing.Point(6, 202);
            lblType.Name = "O4VcOY1co";
            lblType.Size = new System.Drawing.Size(41, 16);
            lblType.Text = "点类型";
            lblType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtEast
            // 
            txtEast.CaptionText = "";
            txtEast.data = 0D;
            txtEast.InputType = QUADATIA.UI.InputType.DoubleSign;
            txtEast.Location = new System.Drawing.Point(53, 114);
            txtEast.Max = 1.7976931348623157E+308D;
            txtEast.Min = -2147483648D;
            txtEast.Name = "BZjZLuwkg";
            txtEast.Sign = true;
            txtEast.Size = new System.Drawing.Size(90, 23);
            txtEast.TabIndex = 44;
            txtEast.Tag = "东坐标";
            txtEast.Text = "0.0";
            // 
            // txtNorth
            // 
            txtNorth.CaptionText = "";
            txtNorth.data = 0D;
            txtNorth.InputType = QUADATIA.UI.InputType.DoubleSign;
            txtNorth.Location = new System.Drawing.Point(53, 85);
            txtNorth.Max = 1.7976931348623157E+308D;
            txtNorth.Min = -2147483648D;
            txtNorth.Name = "foPv5LIml";
            txtNorth.Sign = true;
            txtNorth.Size = new System.Drawing.Size(90, 23);
            txtNorth.TabIndex = 43;
            txtNorth.Tag = "北坐标";
            txtNorth.Text = "0.0";
            // 
            // txtHeight
            // 
            txtHeight.CaptionText = "";
            txtHeight.data = 0D;
            txtHeight.InputType = QUADATIA.UI.InputType.DoubleSign;
            txtHeight.Location = new System.Drawing.Point(53, 143);
            txtHeight.Max = 1.7976931348623157E+308D;
            txtHeight.Min = -2147483648D;
            txtHeight.Name = "gWtKZAD4U";
            txtHeight.Sign = true;
            txtHeight.Size = new System.Drawing.Size(90, 23);
            txtHeight.TabIndex = 45;
            txtHeight.Tag = "高坐标";
            txtHeight.Text = "0.0";
            // 
            // txtLine
            // 
            txtLine.BackColor = System.Drawing.Color.Black;
            txtLine.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            txtLine.ForeColor = System.Drawing.Color.Black;
            txtLine.Location = new System.Drawing.Point(3, 27);
            txtLine.Multiline = true;
            txtLine.Name = "nm";
            txtLine.Size = new System.Drawing.Size(127, 1);
            txtLine.TabIndex = 59;
            // 
            // lblCaption
            // 
            lblCaption.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            lblCaption.Location = new System.Drawing.Point(3, 5);
            lblCaption.Name = "T5NeBmHZE";
            lblCaption.Size = new System.Drawing.Size(172, 19);
            lblCaption.Text = "点库坐标(点从点库获取)";
            // 
            // btOK
            // 
            btOK.AsSwitch = false;
            btOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btOK.ButtonBackground")));
            btOK.ButtonBorder = true;
            btOK.ButtonBorderColor = System.Drawing.Color.Black;
            btOK.ButtonBorderPressedColor = System.Drawing.Color.White;
            btOK.ButtonBorderWidth = 1;
            btOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            btOK.ButtonTransparanceBackground = true;
            btOK.Checked = false;
            btOK.DialogResult = DialogResult.None;
            btOK.FlatApperance = false;
            btOK.Font = new System.Drawing.Font("迷你简卡通", 28F, System.Drawing.FontStyle.Regular);
            btOK.ForeColor = System.Drawing.Color.White;
            btOK.Location = new System.Drawing.Point(212, 3);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(25, 25);
            btOK.TabIndex = 57;
            btOK.Tag = "TFP9863D";
            btOK.Click += new System.EventHandler(btOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.AsSwitch = false;
            btnCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCancel.ButtonBackground")));
            btnCancel.ButtonBorder = true;
            btnCancel.ButtonBorderColor = System.Drawing.Color.Black;
            btnCancel.ButtonBorderPressedColor = System.Drawing.Color.White;
            btnCancel.ButtonBorderWidth = 1;
            btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            btnCancel.ButtonTransparanceBackground = true;
            btnCancel.Checked = false;
            btnCancel.DialogResult = DialogResult.None;
            btnCancel.FlatApperance = false;
            btnCancel.Font = new System.Drawing.Font("迷你简卡通", 28F, System.Drawing.FontStyle.Regular);
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(181, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(25, 25);
            btnCancel.TabIndex = 58;
            btnCancel.Tag = "FP9863H";
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // txtMileage
            // 
            txtMileage.CaptionText = "";
            txtMileage.data = 0D;
            txtMileage.InputType = QUADATIA.UI.InputType.DoubleSign;
            txtMileage.Location = new System.Drawing.Point(53, 172);
            txtMileage.Max = 1.7976931348623157E+308D;
            txtMileage.Min = -2147483648D;
            txtMileage.Name = "FOXPOOa7Z";
            txtMileage.Sign = true;
            txtMileage.Size = new System.Drawing.Size(90, 23);
            txtMileage.TabIndex = 45;
            txtMileage.Tag = "电杆里程";
            txtMileage.Text = "0.0";
            // 
            // lblMileage
            // 
            lblMileage.Location = new System.Drawing.Point(6, 174);
            lblMileage.Name = "p9Y4ut6vD";
            lblMileage.Size = new System.Drawing.Size(41, 16);
            lblMileage.Text = "里程";
            lblMileage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbCorner
            // 
            rbCorner.Location = new System.Drawing.Point(53, 253);
            rbCorner.Name = "yLB2tjZ5j";
            rbCorner.Size = new System.Drawing.Size(69, 20);
            rbCorner.TabIndex = 50;
            rbCorner.TabStop = false;
            rbCorner.Text = "直角拐点";
            // 
            // rbAssist
            // 
            rbAssist.Location = new System.Drawing.Point(53, 279);
            rbAssist.Name = "buZuLbEWv";
            rbAssist.Size = new System.Drawing.Size(69, 20);
            rbAssist.TabIndex = 49;
            rbAssist.TabStop = false;
            rbAssist.Text = "辅助点";
            // 
            // frmPowerPointJZAdd
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(240, 320);
            ControlBox = false;
            Controls.Add(txtLine);
            Controls.Add(lblCaption);
            Controls.Add(btOK);
            Controls.Add(btnCancel);
            Controls.Add(txtName);
            Controls.Add(rbAssist);
            Controls.Add(rbPole);
            Controls.Add(lblName);
            Controls.Add(rbCorner);
            Controls.Add(btnGraph);
            Controls.Add(rbBoundary);
            Controls.Add(btnLibrary);
            Controls.Add(lblNorth);
            Controls.Add(btnGps);
            Controls.Add(lblEast);
            Controls.Add(lblMileage);
            Controls.Add(lblHeight);
            Controls.Add(lblType);
            Controls.Add(txtEast);
            Controls.Add(txtNorth);
            Controls.Add(txtMileage);
            Controls.Add(txtHeight);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmPowerPointJZAdd";
            Text = "野外采点";
            ResumeLayout(false);
        }

        /// <summary>
        /// Write-only; it replaces the bold heading text at the top of the form.
        /// </summary>
        public string LabelCaption
        {
            set
            {
                lblCaption.Text = value;
            }
        }

        public frmPowerPointJZAdd()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every control exists when the scheme is
            // applied.
            ColorSchemes.CurrentScheme.ApplyToControl(this);
        }

        protected override void Initialize()
        {
            base.Initialize();
            // The GPS button stays usable in demo mode even with no receiver connected.
            btnGps.Enabled = Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo;
            // The library and graph pickers are enabled only if at least one of the four project
            // point lists is non-empty.
            btnLibrary.Enabled = btnGraph.Enabled = Document.ProjectData.ListStore.Count > 0 || Document.ProjectData.ListStake.Count > 0 || Document.ProjectData.ListControl.Count > 0 || Document.ProjectData.ListPowerPoint.Count > 0;
            // EditPoint is dereferenced here, so it must be assigned before Initialize runs.
            txtNorth.data = this.EditPoint.Xyh.x;
            txtEast.data = this.EditPoint.Xyh.y;
            txtHeight.data = this.EditPoint.Xyh.h;
            txtMileage.data = this.EditPoint.Mileage;
            txtName.Text = this.EditPoint.PointName;
            // Only the boundary radio is restored; for any other stored type no radio starts
            // checked.
            rbBoundary.Checked = this.EditPoint.PointType == PointType.PT_J;
        }

        public PowerPoint EditPoint { get; set; }

        private void btnGps_Click(object sender, EventArgs e)
        {
            // The regulate offsets and antenna height are removed in geodetic form before
            // conversion. For example, H 50.0 with Dh 0.2 and AntH 1.8 becomes 48.0.
            this.EditPoint.Blh84 = Document.GpsMsg.Position.Data.Blh84;
            this.EditPoint.Blh84.B -= Document.ProjectData.Regulate.Db;
            this.EditPoint.Blh84.L -= Document.ProjectData.Regulate.Dl;
            this.EditPoint.Blh84.H -= Document.ProjectData.Regulate.Dh;
            this.EditPoint.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
            Document.BLH2XYh(this.EditPoint.Blh84, ref this.EditPoint.Xyh);
            // The truckpt offsets are applied after conversion because they are plane-grid values.
            this.EditPoint.Xyh.x -= Document.ProjectData.truckpt.Dx;
            this.EditPoint.Xyh.y -= Document.ProjectData.truckpt.Dy;
            this.EditPoint.Xyh.h -= Document.ProjectData.truckpt.Dh;
            txtNorth.data = this.EditPoint.Xyh.x;
            txtEast.data = this.EditPoint.Xyh.y;
            txtHeight.data = this.EditPoint.Xyh.h;
        }

        private void btnLibrary_Click(object sender, EventArgs e)
        {
            // The list dialog is a shared instance, so its BLH display flag is reset on every use.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.EditPoint.Xyh = frmPointFromList.Instance.ReturnPt.Xyh;
				// Blh84 is re-derived from the picked grid point so that both coordinate forms of
				// EditPoint stay in step.
				Document.xyh2BLH(EditPoint.Xyh ,ref EditPoint.Blh84 );
                txtNorth.data = this.EditPoint.Xyh.x;
                txtEast.data = this.EditPoint.Xyh.y;
                txtHeight.data = this.EditPoint.Xyh.h;
            }
        }

        private void btnGraph_Click(object sender, EventArgs e)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.EditPoint.Xyh = frmPointFromGraph.Instance.SelectPt.Xyh;
				// As with the library pick, only the coordinates change; name and mileage keep
				// their current values.
				Document.xyh2BLH(EditPoint.Xyh ,ref EditPoint.Blh84 );
                txtNorth.data = this.EditPoint.Xyh.x;
                txtEast.data = this.EditPoint.Xyh.y;
                txtHeight.data = this.EditPoint.Xyh.h;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // With an empty name the method returns without setting DialogResult, so the dialog
            // stays open.
            if (txtName.Text == string.Empty)
            {
                MessageBox.Show("点名为空，该点无法保存！");
                return;
            }
            this.EditPoint.PointName = this.EditPoint.PointNewName = txtName.Text;
            // The text boxes override any coordinates set earlier by the pickers, so hand edits
            // win. Blh84 is not recomputed here.
            this.EditPoint.Xyh.x = txtNorth.data;
            this.EditPoint.Xyh.y = txtEast.data;
            this.EditPoint.Xyh.h = txtHeight.data;
            this.EditPoint.Mileage = txtMileage.data;
            // Cleared even when the GPS button filled the coordinates.
            this.EditPoint.IsFromGPS = false;

            if (PowerPoint.Version == 1)
            {
                // Each checked radio overwrites PointType in turn; if none is checked, the
                // existing type is kept.
                if (rbPole.Checked) this.EditPoint.PointType = PointType.PT_Z;

                if (rbBoundary.Checked) this.EditPoint.PointType = PointType.PT_J;

                if (rbCorner.Checked) this.EditPoint.PointType = PointType.PT_DirectPt;

                if (rbAssist.Checked) this.EditPoint.PointType = PointType.PT_Assist;
            }
            else
            {
                // The order of checks decides the result, and when no radio is checked the point
                // falls through to the pole branch.
                if (rbAssist.Checked)
                {
                    this.EditPoint.PtType_BH = PointType_Eldelor.PT_Point;
                    this.EditPoint.EldelorItem = new Features(0, 91, "辅助点");
                }
                else if (rbCorner.Checked)
                {
                    this.EditPoint.PtType_BH = PointType_Eldelor.PT_Point;
                    this.EditPoint.EldelorItem = new Features(4, 95, "直角拐点");
                }
                else if (rbBoundary.Checked)
                {
                    this.EditPoint.PtType_BH = PointType_Eldelor.PT_Poling;
                    this.EditPoint.EldelorItem = new Features(1, 2, "界桩点");
                }
                else
                {
                    this.EditPoint.PtType_BH = PointType_Eldelor.PT_Poling;
                    this.EditPoint.EldelorItem = new Features(0, 1, "电线杆");
                }
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to EditPoint, but coordinates already set by the GPS, library or
            // graph buttons remain on it.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void RegistAccelerator()
        {
            // Escape cancels, Return confirms, and G, L and T trigger the three coordinate
            // sources.
            this.AddKey(btnCancel, Keys.Escape, btnCancel_Click);
            this.AddKey(btOK, Keys.Return, btOK_Click);
            base.AddKey(btnGps, Keys.G, btnGps_Click, Properties.Resources.hnA9Ol9UI3());
            base.AddKey(btnLibrary, Keys.L, btnLibrary_Click, Properties.Resources.bsG9w3SWLH());
            base.AddKey(btnGraph, Keys.T, btnGraph_Click, Properties.Resources.mPM90DvsHl());
        }
    }
}
