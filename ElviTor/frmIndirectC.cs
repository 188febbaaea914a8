/*
 * Computes a point P on the line through two known points A and B, extended past B by a distance
 * d, with its height extrapolated along the A–B slope. One set of X/Y/H boxes serves both A and B.
 * The combo box, or buttons A and B, chooses which point the boxes show, and switching writes the
 * boxes back into the point being left before loading the other. A point's coordinates can be
 * typed or taken from the GPS receiver, the point list or the graphic picker, and each of these
 * marks the point as entered by naming it "A" or "B". Calc needs both points marked; it fills the
 * read-only result boxes and enables Save, which stores the result in the project's point list and
 * file.
 */
using System;
using System.Windows.Forms;
using ElviTor.Properties;
using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>间接法</summary>
    public class frmIndirectC : FormEx
    {
        /// <summary>
        /// Index of the point (0 = A, 1 = B) whose values the X/Y/H boxes currently hold. It lags
        /// the combo box during a change, so the old values can be saved first.
        /// </summary>
        int mode;
        /// <summary>
        /// pt1 and pt2 hold A and B, and a PointName of "A" or "B" doubles as the flag that the
        /// point has been entered. stpP receives the computed point.
        /// </summary>
        private StorePoint pt1, pt2, stpP;
        /// <summary>
        /// Distance beyond B, read from txtDistance on each Calc.
        /// </summary>
        private double d;

        /// <summary>
        /// Designer-built layout: creates the controls, applies their localized resources and hooks
        /// each button and the combo box to its handler below.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElviTor.frmIndirectC));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cboPoint = new System.Windows.Forms.ComboBox();
            this.btnGraph = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnList = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnGps = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtDistance = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnClose = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnB = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnA = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtResultH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtResultY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtResultX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnCalc = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSave = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.SuspendLayout();
            resources.ApplyResources(this.label1, "VPXskW1Td");
            this.label1.Name = "VPXskW1Td";
            resources.ApplyResources(this.label2, "v9W8DmFye");
            this.label2.Name = "v9W8DmFye";
            resources.ApplyResources(this.label3, "XAcSjdMFb");
            this.label3.Name = "XAcSjdMFb";
            resources.ApplyResources(this.label4, "xNKqTWJ5g");
            this.label4.Name = "xNKqTWJ5g";
            resources.ApplyResources(this.pictureBox1, "nBHLfxNMn");
            this.pictureBox1.Name = "nBHLfxNMn";
            resources.ApplyResources(this.label5, "uqow40lvs");
            this.label5.Name = "uqow40lvs";
            resources.ApplyResources(this.label6, "dRAHNKEeO");
            this.label6.Name = "dRAHNKEeO";
            resources.ApplyResources(this.label7, "Cgg4hQrRG");
            this.label7.Name = "Cgg4hQrRG";
            resources.ApplyResources(this.label8, "IKlYGi8cg");
            this.label8.Name = "IKlYGi8cg";
            resources.ApplyResources(this.label9, "N1Mgi0ytO");
            this.label9.Name = "N1Mgi0ytO";
            resources.ApplyResources(this.label10, "X0yJvslHv");
            this.label10.Name = "X0yJvslHv";
            this.cboPoint.Items.Add(resources.GetString("BerAFUKKx.Items"));
            this.cboPoint.Items.Add(resources.GetString("BerAFUKKx.Items1"));
            resources.ApplyResources(this.cboPoint, "BerAFUKKx");
            this.cboPoint.Name = "BerAFUKKx";
            this.cboPoint.SelectedIndexChanged += new System.EventHandler(this.cboPoint_SelectedIndexChanged);
            this.btnGraph.AsSwitch = false;
            this.btnGraph.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("m55nnpUuy.ButtonBackground")));
            this.btnGraph.ButtonBorder = true;
            this.btnGraph.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnGraph.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnGraph.ButtonBorderWidth = 1;
            this.btnGraph.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnGraph.ButtonTransparanceBackground = false;
            this.btnGraph.Checked = false;
            this.btnGraph.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGraph.FlatApperance = false;
            resources.ApplyResources(this.btnGraph, "m55nnpUuy");
            this.btnGraph.Name = "m55nnpUuy";
            this.btnGraph.Click += new System.EventHandler(this.btnGraph_Click);
            this.btnList.AsSwitch = false;
            this.btnList.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("GMIbrwt8e.ButtonBackground")));
            this.btnList.ButtonBorder = true;
            this.btnList.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnList.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnList.ButtonBorderWidth = 1;
            this.btnList.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnList.ButtonTransparanceBackground = false;
            this.btnList.Checked = false;
            this.btnList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnList.FlatApperance = false;
            resources.ApplyResources(this.btnList, "GMIbrwt8e");
            this.btnList.Name = "GMIbrwt8e";
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            this.btnGps.AsSwitch = false;
            this.btnGps.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("DAD26gb5J.ButtonBackground")));
            this.btnGps.ButtonBorder = true;
            this.btnGps.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnGps.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnGps.ButtonBorderWidth = 1;
            this.btnGps.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnGps.ButtonTransparanceBackground = false;
            this.btnGps.Checked = false;
            this.btnGps.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGps.FlatApperance = false;
            resources.ApplyResources(this.btnGps, "DAD26gb5J");
            this.btnGps.Name = "DAD26gb5J";
            this.btnGps.Click += new System.EventHandler(this.btnGps_Click);
            this.txtX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtX.CaptionText = "";
            this.txtX.data = 0;
            this.txtX.InputType = QUADATIA.UI.InputType.Float;
            resources.ApplyResources(this.txtX, "gg");
            this.txtX.Max = 1.7976931348623157E+308;
            this.txtX.Min = -2147483648;
            this.txtX.Name = "gg";
            this.txtX.Sign = true;
            this.txtX.Tag = "200$500$98$1";
            this.txtY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtY.CaptionText = "";
            this.txtY.data = 0;
            this.txtY.InputType = QUADATIA.UI.InputType.Float;
            resources.ApplyResources(this.txtY, "XwWe4aAvR");
            this.txtY.Max = 1.7976931348623157E+308;
            this.txtY.Min = -2147483648;
            this.txtY.Name = "XwWe4aAvR";
            this.txtY.Sign = true;
            this.txtY.Tag = "200$550$98$1";
            this.txtH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtH.CaptionText = "";
            this.txtH.data = 0;
            this.txtH.InputType = QUADATIA.UI.InputType.Float;
            resources.ApplyResources(this.txtH, "vEZdCVE85");
            this.txtH.Max = 1.7976931348623157E+308;
            this.txtH.Min = -2147483648;
            this.txtH.Name = "vEZdCVE85";
            this.txtH.Sign = true;
            this.txtH.Tag = "200$600$98$1";
            this.txtDistance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDistance.CaptionText = "";
            this.txtDistance.data = 0;
            this.txtDistance.InputType = QUADATIA.UI.InputType.Float;
            resources.ApplyResources(this.txtDistance, "at21jf2L6");
            this.txtDistance.Max = 1.7976931348623157E+308;
            this.txtDistance.Min = -2147483648;
            this.txtDistance.Name = "at21jf2L6";
            this.txtDistance.Sign = true;
            this.txtDistance.Tag = "200$650$98$1";
            this.btnClose.AsSwitch = false;
            this.btnClose.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("gh.ButtonBackground")));
            this.btnClose.ButtonBorder = true;
            this.btnClose.ButtonBorderColor = System.Drawing.Color.White;
            this.btnClose.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnClose.ButtonBorderWidth = 1;
            this.btnClose.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnClose.ButtonTransparanceBackground = true;
            this.btnClose.Checked = false;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatApperance = false;
            resources.ApplyResources(this.btnClose, "gh");
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "gh";
            this.btnClose.Tag = "80$34$2$2$";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnB.AsSwitch = false;
            this.btnB.ButtonBackground = null;
            this.btnB.ButtonBorder = true;
            this.btnB.ButtonBorderColor = System.Drawing.Color.White;
            this.btnB.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnB.ButtonBorderWidth = 1;
            this.btnB.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnB.ButtonTransparanceBackground = true;
            this.btnB.Checked = false;
            this.btnB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnB.FlatApperance = false;
            resources.ApplyResources(this.btnB, "ZhTRJnddI");
            this.btnB.Name = "ZhTRJnddI";
            this.btnB.Click += new System.EventHandler(this.btnB_Click);
            this.btnA.AsSwitch = false;
            this.btnA.ButtonBackground = null;
            this.btnA.ButtonBorder = true;
            this.btnA.ButtonBorderColor = System.Drawing.Color.White;
            this.btnA.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnA.ButtonBorderWidth = 1;
            this.btnA.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnA.ButtonTransparanceBackground = true;
            this.btnA.Checked = false;
            this.btnA.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnA.FlatApperance = false;
            resources.ApplyResources(this.btnA, "EN9TaGob2");
            this.btnA.Name = "EN9TaGob2";
            this.btnA.Click += new System.EventHandler(this.btnA_Click);
            this.txtResultH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtResultH.CaptionText = "";
            this.txtResultH.data = 0;
            this.txtResultH.InputType = QUADATIA.UI.InputType.Float;
            resources.ApplyResources(this.txtResultH, "eoTmhfHnG");
            this.txtResultH.Max = 1.7976931348623157E+308;
            this.txtResultH.Min = -2147483648;
            this.txtResultH.Name = "eoTmhfHnG";
            this.txtResultH.ReadOnly = true;
            this.txtResultH.Sign = true;
            this.txtResultH.Tag = "200$800$98$1";
            this.txtResultY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtResultY.CaptionText = "";
            this.txtResultY.data = 0;
            this.txtResultY.InputType = QUADATIA.UI.InputType.Float;
            resources.ApplyResources(this.txtResultY, "tkVx3mwvl");
            this.txtResultY.Max = 1.7976931348623157E+308;
            this.txtResultY.Min = -2147483648;
            this.txtResultY.Name = "tkVx3mwvl";
            this.txtResultY.ReadOnly = true;
            this.txtResultY.Sign = true;
            this.txtResultY.Tag = "200$850$98$1";
            this.txtResultX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtResultX.CaptionText = "";
            this.txtResultX.data = 0;
            this.txtResultX.InputType = QUADATIA.UI.InputType.Float;
            resources.ApplyResources(this.txtResultX, "gi");
            this.txtResultX.Max = 1.7976931348623157E+308;
            this.txtResultX.Min = -2147483648;
            this.txtResultX.Name = "gi";
            this.txtResultX.ReadOnly = true;
            this.txtResultX.Sign = true;
            this.txtResultX.Tag = "200$900$98$1";
            this.btnCalc.AsSwitch = false;
            this.btnCalc.ButtonBackground = null;
            this.btnCalc.ButtonBorder = true;
            this.btnCalc.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCalc.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCalc.ButtonBorderWidth = 1;
            this.btnCalc.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCalc.ButtonTransparanceBackground = true;
            this.btnCalc.Checked = false;
            this.btnCalc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCalc.FlatApperance = false;
            resources.ApplyResources(this.btnCalc, "ongkkXDoa");
            this.btnCalc.Name = "ongkkXDoa";
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            this.btnSave.AsSwitch = false;
            this.btnSave.ButtonBackground = null;
            this.btnSave.ButtonBorder = true;
            this.btnSave.ButtonBorderColor = System.Drawing.Color.White;
            this.btnSave.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSave.ButtonBorderWidth = 1;
            this.btnSave.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSave.ButtonTransparanceBackground = true;
            this.btnSave.Checked = false;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FlatApperance = false;
            resources.ApplyResources(this.btnSave, "gNiE2QIS7");
            this.btnSave.Name = "gNiE2QIS7";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.txtResultY);
            this.Controls.Add(this.txtResultX);
            this.Controls.Add(this.txtResultH);
            this.Controls.Add(this.btnB);
            this.Controls.Add(this.btnA);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.txtH);
            this.Controls.Add(this.txtDistance);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.btnGraph);
            this.Controls.Add(this.btnList);
            this.Controls.Add(this.btnGps);
            this.Controls.Add(this.cboPoint);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmIndirectC";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboPoint;
        private QUADATIAButton btnGraph;
        private QUADATIAButton btnList;
        private QUADATIAButton btnGps;
        private QUADATIATextBox txtX;
        private QUADATIATextBox txtY;
        private QUADATIATextBox txtH;
        private QUADATIATextBox txtDistance;
        private QUADATIAButton btnClose;
        private QUADATIAButton btnB;
        private QUADATIAButton btnA;
        private QUADATIATextBox txtResultH;
        private QUADATIATextBox txtResultY;
        private QUADATIATextBox txtResultX;
        private QUADATIAButton btnCalc;
        private QUADATIAButton btnSave;

        /// <summary>Initializes a new instance of the <see cref="frmIndirectC" /> class.</summary>
        public frmIndirectC()
        {
            InitializeComponent();
            this.pt1 = new StorePoint();
            this.pt2 = new StorePoint();
            this.stpP = new StorePoint();
            // Setting the index raises SelectedIndexChanged. With mode still 0, the handler copies
            // the boxes into pt1 and names it "A", so A counts as entered from the start.
            this.cboPoint.SelectedIndex = 0;
            this.mode = 0;
            this.txtX.InputType = InputType.Float;
            this.txtY.InputType = InputType.Float;
            this.txtH.InputType = InputType.Float;
            // Stays disabled until Calc produces a result.
            this.btnSave.Enabled = false;
            this.label6.Text = Resources.tBUrOX7miP();
        }

        /// <summary>
        /// The computed point; the setter replaces the instance that Calc writes into and Save
        /// stores.
        /// </summary>
        public StorePoint StpP
        {
            get { return this.stpP; }
            set { this.stpP = value; }
        }
        
        /// <summary>
        /// Order matters here. The first switch saves the boxes into the point for the old mode
        /// before mode is updated; otherwise typed values would be lost or written to the wrong
        /// point. A point never marked shows 0.000.
        /// </summary>
        private void cboPoint_SelectedIndexChanged(object b, EventArgs c)
        {
            int a = this.mode;
            switch (a)
            {
                case 0:
                    {
                        this.pt1.Xyh.x = this.txtX.data;
                        this.pt1.Xyh.y = this.txtY.data;
                        this.pt1.Xyh.h = this.txtH.data;
                        this.pt1.PointName = "A";
                        break;
                    }
                case 1:
                    {
                        this.pt2.Xyh.x = this.txtX.data;
                        this.pt2.Xyh.y = this.txtY.data;
                        this.pt2.Xyh.h = this.txtH.data;
                        this.pt2.PointName = "B";
                        break;
                    }
            }
            this.mode = this.cboPoint.SelectedIndex;
            switch (this.mode)
            {
                case 0:
                    {
                        if (this.pt1.PointName != null && this.pt1.PointName.Equals("A"))
                        {
                            this.txtX.Text = this.pt1.Xyh.x.ToString("f3");
                            this.txtY.Text = this.pt1.Xyh.y.ToString("f3");
                            this.txtH.Text = this.pt1.Xyh.h.ToString("f3");
                        }
                        else
                        {
                            this.txtX.Text = "0.000";
                            this.txtY.Text = "0.000";
                            this.txtH.Text = "0.000";
                        }
                        break;
                    }
                case 1:
                    {
                        if (this.pt2.PointName != null && this.pt2.PointName.Equals("B"))
                        {
                            this.txtX.Text = this.pt2.Xyh.x.ToString("f3");
                            this.txtY.Text = this.pt2.Xyh.y.ToString("f3");
                            this.txtH.Text = this.pt2.Xyh.h.ToString("f3");
                        }
                        else
                        {
                            this.txtX.Text = "0.000";
                            this.txtY.Text = "0.000";
                            this.txtH.Text = "0.000";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Only changes the selection; the swap of box values happens in
        /// cboPoint_SelectedIndexChanged.
        /// </summary>
        private void btnA_Click(object b, EventArgs c)
        {
            this.cboPoint.SelectedIndex = 0;
        }

        private void btnB_Click(object b, EventArgs c)
        {
            this.cboPoint.SelectedIndex = 1;
        }

        private void btnGps_Click(object b, EventArgs c)
        {
            // Demo mode is accepted as well as a live connection. Otherwise a message is shown and
            // no point changes.
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                int a = this.cboPoint.SelectedIndex;
                switch (a)
                {
                    case 0:
                        {
                            // Reduces the GPS position to ground: antenna height comes off H, then
                            // the project's Regulate offsets come off B, L and H, then the
                            // position is projected to plane XYh, then the truckpt Dx/Dy/Dh shifts
                            // come off the plane coordinates. The offsets act in different spaces,
                            // so their order relative to BLH2XYh must be kept.
                            this.pt1.Blh84 = Document.GpsMsg.Position.Data.Blh84;
                            this.pt1.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                            this.pt1.Blh84.B -= Document.ProjectData.Regulate.Db;
                            this.pt1.Blh84.L -= Document.ProjectData.Regulate.Dl;
                            this.pt1.Blh84.H -= Document.ProjectData.Regulate.Dh;
                            Document.BLH2XYh(this.pt1.Blh84, ref this.pt1.Xyh);
                            this.pt1.Xyh.x -= Document.ProjectData.truckpt.Dx;
                            this.pt1.Xyh.y -= Document.ProjectData.truckpt.Dy;
                            this.pt1.Xyh.h -= Document.ProjectData.truckpt.Dh;
                            this.pt1.PointName = "A";
                            this.txtX.Text = this.pt1.Xyh.x.ToString("f3");
                            this.txtY.Text = this.pt1.Xyh.y.ToString("f3");
                            this.txtH.Text = this.pt1.Xyh.h.ToString("f3");
                            break;
                        }
                    case 1:
                        {
                            // Same reduction as for A, applied to B.
                            this.pt2.Blh84 = Document.GpsMsg.Position.Data.Blh84;
                            this.pt2.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                            this.pt2.Blh84.B -= Document.ProjectData.Regulate.Db;
                            this.pt2.Blh84.L -= Document.ProjectData.Regulate.Dl;
                            this.pt2.Blh84.H -= Document.ProjectData.Regulate.Dh;
                            Document.BLH2XYh(this.pt2.Blh84, ref this.pt2.Xyh);
                            this.pt2.Xyh.x -= Document.ProjectData.truckpt.Dx;
                            this.pt2.Xyh.y -= Document.ProjectData.truckpt.Dy;
                            this.pt2.Xyh.h -= Document.ProjectData.truckpt.Dh;
                            this.pt2.PointName = "B";
                            this.txtX.Text = this.pt2.Xyh.x.ToString("f3");
                            this.txtY.Text = this.pt2.Xyh.y.ToString("f3");
                            this.txtH.Text = this.pt2.Xyh.h.ToString("f3");
                            break;
                        }
                }
            }
            else
            {
                MessageBox.Show(Resources.Zs9kv3yNDw());
            }
        }

        private void btnList_Click(object b, EventArgs c)
        {
            // The list is opened with BLH display off, and only the returned point's XYh is
            // copied.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                int a = this.cboPoint.SelectedIndex;
                switch (a)
                {
                    case 0:
                        {
                            this.pt1.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                            this.pt1.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                            this.pt1.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                            this.pt1.PointName = "A";
                            this.txtX.Text = this.pt1.Xyh.x.ToString("f3");
                            this.txtY.Text = this.pt1.Xyh.y.ToString("f3");
                            this.txtH.Text = this.pt1.Xyh.h.ToString("f3");
                            break;
                        }
                    case 1:
                        {
                            this.pt2.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                            this.pt2.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                            this.pt2.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                            this.pt2.PointName = "B";
                            this.txtX.Text = this.pt2.Xyh.x.ToString("f3");
                            this.txtY.Text = this.pt2.Xyh.y.ToString("f3");
                            this.txtH.Text = this.pt2.Xyh.h.ToString("f3");
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Only XYh is taken from the picked point; the target point's Blh84 keeps whatever it
        /// held.
        /// </summary>
        private void btnGraph_Click(object b, EventArgs c)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                int a = this.cboPoint.SelectedIndex;
                switch (a)
                {
                    case 0:
                        {
                            this.pt1.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                            this.pt1.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                            this.pt1.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                            this.pt1.PointName = "A";
                            this.txtX.Text = this.pt1.Xyh.x.ToString("f3");
                            this.txtY.Text = this.pt1.Xyh.y.ToString("f3");
                            this.txtH.Text = this.pt1.Xyh.h.ToString("f3");
                            break;
                        }
                    case 1:
                        {
                            this.pt2.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                            this.pt2.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                            this.pt2.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                            this.pt2.PointName = "B";
                            this.txtX.Text = this.pt2.Xyh.x.ToString("f3");
                            this.txtY.Text = this.pt2.Xyh.y.ToString("f3");
                            this.txtH.Text = this.pt2.Xyh.h.ToString("f3");
                            break;
                        }
                }
            }
        }

        private void btnCalc_Click(object b, EventArgs c)
        {
            // Values typed into the boxes are saved to the selected point first, since they
            // otherwise reach pt1/pt2 only when the selection changes.
            int a = this.cboPoint.SelectedIndex;
            switch (a)
            {
                case 0:
                    this.pt1.Xyh.x = this.txtX.data;
                    this.pt1.Xyh.y = this.txtY.data;
                    this.pt1.Xyh.h = this.txtH.data;
                    this.pt1.PointName = "A";
                    break;
                case 1:
                    this.pt2.Xyh.x = this.txtX.data;
                    this.pt2.Xyh.y = this.txtY.data;
                    this.pt2.Xyh.h = this.txtH.data;
                    this.pt2.PointName = "B";
                    break;
            }
            this.d = this.txtDistance.data;
            if (this.pt1.PointName != null && this.pt2.PointName != null && this.pt1.PointName.Equals("A") && this.pt2.PointName.Equals("B"))
            {
                // If A and B are closer than 1e-6 in both X and Y, there is no direction and the
                // divisor below is zero, so the calculation stops with a message.
                if (Math.Abs(this.pt1.Xyh.x - this.pt2.Xyh.x) < 0.000001 && Math.Abs(this.pt1.Xyh.y - this.pt2.Xyh.y) < 0.000001)
                {
                    MessageBox.Show(Resources.alq(), Resources.amc());
                    return;
                }
                // l is the horizontal A–B distance, and (B−A)/l is the unit direction, so P = B +
                // d·unit. Example: A=(0,0,10), B=(3,4,12), d=5 gives l=5 and P=(3+5·3/5,
                // 4+5·4/5)=(6,8). A negative d places P back toward A, and d=0 gives B.
                double l = Math.Sqrt(Math.Pow(this.pt2.Xyh.x - this.pt1.Xyh.x, 2.0) + Math.Pow(this.pt2.Xyh.y - this.pt1.Xyh.y, 2.0));
                this.stpP.Xyh.x = this.pt2.Xyh.x + this.d * (this.pt2.Xyh.x - this.pt1.Xyh.x) / l;
                this.stpP.Xyh.y = this.pt2.Xyh.y + this.d * (this.pt2.Xyh.y - this.pt1.Xyh.y) / l;
                // Height follows the A–B grade: the height difference times d, divided by the
                // horizontal distance. In the example, (12−10)·5/5=2, so P's height is 14.
                double h = (this.pt2.Xyh.h - this.pt1.Xyh.h) * this.d / CoordinateGeometry.Geometry.Distance(this.pt1.Xyh.x, this.pt1.Xyh.y, this.pt2.Xyh.x, this.pt2.Xyh.y);
                this.stpP.Xyh.h = this.pt2.Xyh.h + h;
                // Fills BLH from the plane result, so the stored point carries both.
                Document.xyh2BLH(this.stpP.Xyh, ref this.stpP.Blh84);
                this.btnSave.Enabled = true;
                this.txtResultX.Text = this.stpP.Xyh.x.ToString("f3");
                this.txtResultY.Text = this.stpP.Xyh.y.ToString("f3");
                this.txtResultH.Text = this.stpP.Xyh.h.ToString("f3");
            }
            else
            {
                // Reached when either point has not been marked "A" or "B".
                MessageBox.Show(Resources.alq(), Resources.amc());
            }
        }

        private void btnSave_Click(object b, EventArgs c)
        {
            // Re-checks Enabled because the handler is also bound to the S key. Enabled is true
            // only between a successful Calc and the next save.
            if (this.btnSave.Enabled)
            {
                this.stpP.Solution = 8;
                // The editor gets the point before it is stored, and only an OK stores it.
                if (frmStorePointEditor.Instance.ShowDialog(this.stpP, this) == DialogResult.OK)
                {
                    // Both StoreTime entries get the current GPS message time, with millisecond
                    // precision.
                    this.stpP.StoreTime[0] = this.stpP.StoreTime[1] = Document.GpsMsg.Time.Data.ToString("yyyy/MM/dd HH:mm:ss.fff");
                    Document.ProjectData.ListStore.Add(this.stpP);
                    Document.ProjectData.ListStore.AppendFile(this.stpP);
                    // A new instance holds the next result, and Save stays disabled until Calc
                    // runs again.
                    this.stpP = new StorePoint();
                    this.btnSave.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Binds keyboard shortcuts to the same handlers as the buttons: A and B select the point,
        /// G, L and T fetch coordinates, S saves and Escape closes.
        /// </summary>
        protected override void RegistAccelerator()
        {
            this.AddKey(this.btnA, Keys.A, btnA_Click);
            this.AddKey(this.btnB, Keys.B, btnB_Click);
            this.AddKey(this.btnGps, Keys.G, btnGps_Click, Resources.hnA9Ol9UI3());
            this.AddKey(this.btnList, Keys.L, btnList_Click, Resources.bsG9w3SWLH());
            this.AddKey(this.btnSave, Keys.S, btnSave_Click);
            this.AddKey(this.btnGraph, Keys.T, btnGraph_Click, Resources.mPM90DvsHl());
            this.AddKey(this.btnCalc, Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift, btnCalc_Click);
            this.AddKey(this.btnClose, Keys.Escape, btnClose_Click);
        }

        private void btnClose_Click(object b, EventArgs c)
        {
            this.Close();
        }

        /// <summary>
        /// Releases the designer container's components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
