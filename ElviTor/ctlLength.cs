/*
 * A WinForms user control that measures between two points and shows the horizontal distance,
 * slope distance and azimuth. Each point can be typed in, taken from the current GPS fix, picked
 * from a list dialog, or picked from a map dialog. The pick handlers for the first point write
 * into itpoint1 and the tb54 boxes, and those for the second write into itpoint2 and the tb84
 * boxes. btnExecLength_Click then reads both points back from the text boxes, computes the results
 * and writes them into lbl. RegistAccelerator binds keyboard shortcuts to the same handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class ctlLength : UserControlEx
    {
        public ctlLength()
        {
            InitializeComponent();

            tb84x.InputType = QUADATIA.UI.InputType.Float;
            tb84y.InputType = QUADATIA.UI.InputType.Float;
            tb84h.InputType = QUADATIA.UI.InputType.Float;
            tb54h.InputType = QUADATIA.UI.InputType.Float;
            tb54x.InputType = QUADATIA.UI.InputType.Float;
            tb54y.InputType = QUADATIA.UI.InputType.Float;

            // Shows zeroed placeholders in the same three-line layout that btnExecLength_Click
            // later fills with computed values.
            lbl.Text = Properties.Resources.LenResult1 + "0.0000m\n" + Properties.Resources.LenResult2 + "0.0000m\n" + Properties.Resources.LenResult3 + "0°00′00″";
        }

        private void btnCaluHome54_Click(object sender, EventArgs e)
        {
            // The GPS position is read only when a receiver is connected or demo mode is on;
            // otherwise a prompt is shown and the first point's fields stay unchanged.
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                //投影坐标
                QUADATIA.Data.BLH blhNow = Document.GpsMsg.Position.Data.Blh84;
                // The project's Regulate offsets are removed from latitude, longitude and height,
                // and the antenna height is removed from H, before projection, so the projected
                // point refers to the ground mark.
                blhNow.B -= Document.ProjectData.Regulate.Db;
                blhNow.L -= Document.ProjectData.Regulate.Dl;
                blhNow.H -= Document.ProjectData.Regulate.Dh;
                blhNow.H -= Document.EnvironmentSet.AntCurrent.AntH;

                // BLH2XYh fills itpoint1.Xyh through the ref argument; the truckpt offsets are
                // then subtracted in plane coordinates.
                Document.BLH2XYh(blhNow, ref itpoint1.Xyh);
                itpoint1.Xyh.x -= Document.ProjectData.truckpt.Dx;
                itpoint1.Xyh.y -= Document.ProjectData.truckpt.Dy;
                itpoint1.Xyh.h -= Document.ProjectData.truckpt.Dh;

                // Values are echoed with four decimals, and btnExecLength_Click reads the point
                // back from these boxes rather than from itpoint1.
                tb54h.Text = itpoint1.Xyh.h.ToString("0.0000");
                tb54x.Text = itpoint1.Xyh.x.ToString("0.0000");
                tb54y.Text = itpoint1.Xyh.y.ToString("0.0000");
            }
            else
            {
                MessageBox.Show(Properties.Resources.LenPromptt1);
            }
        }

        private void btnSelectHomeList54_Click(object sender, EventArgs e)
        {
            // A shared dialog instance is used; the point is taken only when the dialog returns
            // OK, so cancelling leaves the current values as they were.
            frmPointFromList dlg = frmPointFromList.Instance;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                itpoint1.Xyh = dlg.ReturnPt.Xyh;

                tb54x.Text = itpoint1.Xyh.x.ToString("0.0000");
                tb54y.Text = itpoint1.Xyh.y.ToString("0.0000");
                tb54h.Text = itpoint1.Xyh.h.ToString("0.0000");
            }
        }

        private void btnNortEast54_Click(object sender, EventArgs e)
        {
            frmPointFromGraph dlg = frmPointFromGraph.Instance;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                itpoint1.Xyh = dlg.SelectPt.Xyh;

                tb54x.Text = itpoint1.Xyh.x.ToString("0.0000");
                tb54y.Text = itpoint1.Xyh.y.ToString("0.0000");
                tb54h.Text = itpoint1.Xyh.h.ToString("0.0000");
            }
        }

        private void btnCaluHome84_Click(object sender, EventArgs e)
        {
            // Same sequence as btnCaluHome54_Click, but the result goes into itpoint2 and the tb84
            // boxes.
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                //投影坐标
                QUADATIA.Data.BLH blhNow = Document.GpsMsg.Position.Data.Blh84;
                blhNow.B -= Document.ProjectData.Regulate.Db;
                blhNow.L -= Document.ProjectData.Regulate.Dl;
                blhNow.H -= Document.ProjectData.Regulate.Dh;
                blhNow.H -= Document.EnvironmentSet.AntCurrent.AntH;

                Document.BLH2XYh(blhNow, ref itpoint2.Xyh);
                itpoint2.Xyh.x -= Document.ProjectData.truckpt.Dx;
                itpoint2.Xyh.y -= Document.ProjectData.truckpt.Dy;
                itpoint2.Xyh.h -= Document.ProjectData.truckpt.Dh;

                tb84h.Text = itpoint2.Xyh.h.ToString("0.0000");
                tb84x.Text = itpoint2.Xyh.x.ToString("0.0000");
                tb84y.Text = itpoint2.Xyh.y.ToString("0.0000");
            }
            else
            {
                MessageBox.Show(Properties.Resources.LenPromptt1);
            }
        }

        private void btnSelectHomeList84_Click(object sender, EventArgs e)
        {
            frmPointFromList dlg = frmPointFromList.Instance;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                itpoint2.Xyh = dlg.ReturnPt.Xyh;

                tb84x.Text = itpoint2.Xyh.x.ToString("0.0000");
                tb84y.Text = itpoint2.Xyh.y.ToString("0.0000");
                tb84h.Text = itpoint2.Xyh.h.ToString("0.0000");
            }
        }

        private void btnNortEast84_Click(object sender, EventArgs e)
        {
            frmPointFromGraph dlg = frmPointFromGraph.Instance;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                itpoint2.Xyh = dlg.SelectPt.Xyh;
                tb84x.Text = itpoint2.Xyh.x.ToString("0.0000");
                tb84y.Text = itpoint2.Xyh.y.ToString("0.0000");
                tb84h.Text = itpoint2.Xyh.h.ToString("0.0000");
            }
        }

        private void btnExecLength_Click(object sender, EventArgs e)
        {
            // Both points are overwritten from the text boxes, so any value typed by hand takes
            // precedence over what a GPS or dialog pick stored.
            itpoint1.Xyh.x = tb54x.data;
            itpoint1.Xyh.y = tb54y.data;
            itpoint1.Xyh.h = tb54h.data;

            itpoint2.Xyh.x = tb84x.data;
            itpoint2.Xyh.y = tb84y.data;
            itpoint2.Xyh.h = tb84h.data;

            double hlen = 0; //水平距离
            double slen = 0; //倾斜距离
            double az = 0; //方位角

            // Planar distance from x and y only. For example, with point 1 at (0,0,0) and point 2
            // at (3,4,12), hlen is 5.
            hlen = Math.Sqrt(Math.Pow(itpoint1.Xyh.x - itpoint2.Xyh.x, 2)
                           + Math.Pow(itpoint1.Xyh.y - itpoint2.Xyh.y, 2));

            // Azimuth from point 1 towards point 2; its units and convention come from GetAzimuth
            // and must match what Dms.ToString expects below.
            az = CoordinateGeometry.Geometry.GetAzimuth(itpoint1.Xyh.x, itpoint1.Xyh.y, itpoint2.Xyh.x, itpoint2.Xyh.y);

            // When checked, the slope distance becomes a straight-line chord in Cartesian XYZ.
            // Each planar point is converted back to B and L, its height is attached, and it is
            // converted to XYZ. hlen and az stay planar in both cases.
            if (CB19.Checked)
            {
                QUADATIA.Data.XYZ ptk = new QUADATIA.Data.XYZ();
                QUADATIA.Data.XYZ ptk1 = new QUADATIA.Data.XYZ();
                QUADATIA.Data.BLH blh = new QUADATIA.Data.BLH();

                Document.ProjectData.PosConvert.xtoBAtLocal(itpoint1.Xyh.x, itpoint1.Xyh.y, ref blh.B, ref blh.L);
                blh.H = itpoint1.Xyh.h;
                Document.ProjectData.PosConvert.BtoXAtLocal(blh, ref ptk);

                // The same blh object is reused for the second point; B and L are overwritten by
                // this call and H is reassigned, so nothing carries over from the first point.
                Document.ProjectData.PosConvert.xtoBAtLocal(itpoint2.Xyh.x, itpoint2.Xyh.y, ref blh.B, ref blh.L);
                blh.H = itpoint2.Xyh.h;
                Document.ProjectData.PosConvert.BtoXAtLocal(blh, ref ptk1);

                slen = Math.Sqrt(Math.Pow(ptk.X - ptk1.X, 2)
                           + Math.Pow(ptk.Y - ptk1.Y, 2)
                           + Math.Pow(ptk.Z - ptk1.Z, 2));
            }
            else
            {
                // Plain 3D distance over x, y and h; with the example above this gives
                // sqrt(9+16+144) = 13.
                slen = Math.Sqrt(Math.Pow(itpoint1.Xyh.x - itpoint2.Xyh.x, 2)
                               + Math.Pow(itpoint1.Xyh.y - itpoint2.Xyh.y, 2)
                               + Math.Pow(itpoint1.Xyh.h - itpoint2.Xyh.h, 2));
            }

            // hlen and slen are formatted with default double formatting, not with the four
            // decimals used by the placeholder text set in the constructor.
            lbl.Text = string.Format("{0}{1}m\n{2}{3}m\n{4}{5}",
                Properties.Resources.LenResult1, hlen,
                Properties.Resources.LenResult2, slen,
                Properties.Resources.LenResult3, QUADATIA.Data.Dms.ToString(az, QUADATIA.Data.Dms.StringType.Symbol, false, false));
        }

        /// <summary>
        /// G, L and T act on the first point; the same keys with Shift act on the second.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(btnCaluHome54, Keys.G,
                new EventHandler(btnCaluHome54_Click), Properties.Resources.HomeCaptial + Properties.Resources.Locate);
            base.AddKey(btnSelectHomeList54, Keys.L,
                new EventHandler(btnSelectHomeList54_Click), Properties.Resources.List + Properties.Resources.Locate);
            base.AddKey(btnNortEast54, Keys.T,
                new EventHandler(btnNortEast54_Click), Properties.Resources.Map + Properties.Resources.Locate);
            base.AddKey(btnCaluHome84, Keys.G | Keys.Shift,
                new EventHandler(btnCaluHome84_Click), Properties.Resources.HomeCaptial + Properties.Resources.Locate2);
            base.AddKey(btnSelectHomeList84, Keys.L | Keys.Shift,
                new EventHandler(btnSelectHomeList84_Click), Properties.Resources.List + Properties.Resources.Locate2);
            base.AddKey(btnNortEast84, Keys.T | Keys.Shift,
                new EventHandler(btnNortEast84_Click), Properties.Resources.Map + Properties.Resources.Locate2);
            // LButton (1), MButton (4) and Back (8) combine to 13, the value of Keys.Enter, so
            // this binds Shift+Enter to the calculation; unlike the other bindings, no caption
            // text is passed.
            base.AddKey(btnExecLength,
                Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift,
                new EventHandler(btnExecLength_Click));
        }

        #region IDisposable Support

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the designer container that owns the buttons, then lets the base class dispose
        /// the remaining controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlLength));
            this.tb54x = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tb54y = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tb54h = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tb84x = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tb84y = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tb84h = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.lbl = new System.Windows.Forms.Label();
            this.btnExecLength = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCaluHome54 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSelectHomeList54 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnNortEast54 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCaluHome84 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSelectHomeList84 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnNortEast84 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.CB19 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tb54x
            // 
            resources.ApplyResources(this.tb54x, "tb54x");
            this.tb54x.CaptionText = null;
            this.tb54x.data = 0D;
            this.tb54x.InputType = QUADATIA.UI.InputType.Float;
            this.tb54x.Max = 1.7976931348623157E+308D;
            this.tb54x.Min = -2147483648D;
            this.tb54x.Name = "tb54x";
            this.tb54x.Sign = true;
            this.tb54x.Tag = "";
            // 
            // tb54y
            // 
            resources.ApplyResources(this.tb54y, "tb54y");
            this.tb54y.CaptionText = null;
            this.tb54y.data = 0D;
            this.tb54y.InputType = QUADATIA.UI.InputType.Float;
            this.tb54y.Max = 1.7976931348623157E+308D;
            this.tb54y.Min = -2147483648D;
            this.tb54y.Name = "tb54y";
            this.tb54y.Sign = true;
            this.tb54y.Tag = "";
            // 
            // tb54h
            // 
            resources.ApplyResources(this.tb54h, "tb54h");
            this.tb54h.CaptionText = null;
            this.tb54h.data = 0D;
            this.tb54h.InputType = QUADATIA.UI.InputType.Float;
            this.tb54h.Max = 1.7976931348623157E+308D;
            this.tb54h.Min = -2147483648D;
            this.tb54h.Name = "tb54h";
            this.tb54h.Sign = true;
            this.tb54h.Tag = "";
            // 
            // tb84x
            // 
            resources.ApplyResources(this.tb84x, "tb84x");
            this.tb84x.CaptionText = null;
            this.tb84x.data = 0D;
            this.tb84x.InputType = QUADATIA.UI.InputType.Float;
            this.tb84x.Max = 1.7976931348623157E+308D;
            this.tb84x.Min = -2147483648D;
            this.tb84x.Name = "tb84x";
            this.tb84x.Sign = true;
            this.tb84x.Tag = "";
            // 
            // tb84y
            // 
            resources.ApplyResources(this.tb84y, "tb84y");
            this.tb84y.CaptionText = null;
            this.tb84y.data = 0D;
            this.tb84y.InputType = QUADATIA.UI.InputType.Float;
            this.tb84y.Max = 1.7976931348623157E+308D;
            this.tb84y.Min = -2147483648D;
            this.tb84y.Name = "tb84y";
            this.tb84y.Sign = true;
            this.tb84y.Tag = "";
            // 
            // tb84h
            // 
            resources.ApplyResources(this.tb84h, "tb84h");
            this.tb84h.CaptionText = null;
            this.tb84h.data = 0D;
            this.tb84h.InputType = QUADATIA.UI.InputType.Float;
            this.tb84h.Max = 1.7976931348623157E+308D;
            this.tb84h.Min = -2147483648D;
            this.tb84h.Name = "tb84h";
            this.tb84h.Sign = true;
            this.tb84h.Tag = "";
            // 
            // lbl
            // 
            resources.ApplyResources(this.lbl, "lbl");
            this.lbl.Name = "lbl";
            // 
            // btnExecLength
            // 
            resources.ApplyResources(this.btnExecLength, "btnExecLength");
            this.btnExecLength.AsSwitch = false;
            this.btnExecLength.ButtonBackground = null;
            this.btnExecLength.ButtonBorder = true;
            this.btnExecLength.ButtonBorderColor = System.Drawing.Color.White;
            this.btnExecLength.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnExecLength.ButtonBorderWidth = 1;
            this.btnExecLength.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnExecLength.ButtonTransparanceBackground = true;
            this.btnExecLength.Checked = false;
            this.btnExecLength.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExecLength.FlatApperance = false;
            this.btnExecLength.Name = "btnExecLength";
            this.btnExecLength.Click += new System.EventHandler(this.btnExecLength_Click);
            // 
            // btnCaluHome54
            // 
            resources.ApplyResources(this.btnCaluHome54, "btnCaluHome54");
            this.btnCaluHome54.AsSwitch = false;
            this.btnCaluHome54.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCaluHome54.ButtonBackground")));
            this.btnCaluHome54.ButtonBorder = true;
            this.btnCaluHome54.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnCaluHome54.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCaluHome54.ButtonBorderWidth = 1;
            this.btnCaluHome54.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCaluHome54.ButtonTransparanceBackground = false;
            this.btnCaluHome54.Checked = false;
            this.btnCaluHome54.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCaluHome54.FlatApperance = false;
            this.btnCaluHome54.Name = "btnCaluHome54";
            this.btnCaluHome54.Click += new System.EventHandler(this.btnCaluHome54_Click);
            // 
            // btnSelectHomeList54
            // 
            resources.ApplyResources(this.btnSelectHomeList54, "btnSelectHomeList54");
            this.btnSelectHomeList54.AsSwitch = false;
            this.btnSelectHomeList54.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSelectHomeList54.ButtonBackground")));
            this.btnSelectHomeList54.ButtonBorder = true;
            this.btnSelectHomeList54.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSelectHomeList54.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSelectHomeList54.ButtonBorderWidth = 1;
            this.btnSelectHomeList54.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSelectHomeList54.ButtonTransparanceBackground = false;
            this.btnSelectHomeList54.Checked = false;
            this.btnSelectHomeList54.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectHomeList54.FlatApperance = false;
            this.btnSelectHomeList54.Name = "btnSelectHomeList54";
            this.btnSelectHomeList54.Click += new System.EventHandler(this.btnSelectHomeList54_Click);
            // 
            // btnNortEast54
            // 
            resources.ApplyResources(this.btnNortEast54, "btnNortEast54");
            this.btnNortEast54.AsSwitch = false;
            this.btnNortEast54.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnNortEast54.ButtonBackground")));
            this.btnNortEast54.ButtonBorder = true;
            this.btnNortEast54.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnNortEast54.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnNortEast54.ButtonBorderWidth = 1;
            this.btnNortEast54.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnNortEast54.ButtonTransparanceBackground = false;
            this.btnNortEast54.Checked = false;
            this.btnNortEast54.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNortEast54.FlatApperance = false;
            this.btnNortEast54.Name = "btnNortEast54";
            this.btnNortEast54.Click += new System.EventHandler(this.btnNortEast54_Click);
            // 
            // btnCaluHome84
            // 
            resources.ApplyResources(this.btnCaluHome84, "btnCaluHome84");
            this.btnCaluHome84.AsSwitch = false;
            this.btnCaluHome84.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCaluHome84.ButtonBackground")));
            this.btnCaluHome84.ButtonBorder = true;
            this.btnCaluHome84.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnCaluHome84.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCaluHome84.ButtonBorderWidth = 1;
            this.btnCaluHome84.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCaluHome84.ButtonTransparanceBackground = false;
            this.btnCaluHome84.Checked = false;
            this.btnCaluHome84.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCaluHome84.FlatApperance = false;
            this.btnCaluHome84.Name = "btnCaluHome84";
            this.btnCaluHome84.Click += new System.EventHandler(this.btnCaluHome84_Click);
            // 
            // btnSelectHomeList84
            // 
            resources.ApplyResources(this.btnSelectHomeList84, "btnSelectHomeList84");
            this.btnSelectHomeList84.AsSwitch = false;
            this.btnSelectHomeList84.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSelectHomeList84.ButtonBackground")));
            this.btnSelectHomeList84.ButtonBorder = true;
            this.btnSelectHomeList84.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSelectHomeList84.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSelectHomeList84.ButtonBorderWidth = 1;
            this.btnSelectHomeList84.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSelectHomeList84.ButtonTransparanceBackground = false;
            this.btnSelectHomeList84.Checked = false;
            this.btnSelectHomeList84.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectHomeList84.FlatApperance = false;
            this.btnSelectHomeList84.Name = "btnSelectHomeList84";
            this.btnSelectHomeList84.Click += new System.EventHandler(this.btnSelectHomeList84_Click);
            // 
            // btnNortEast84
            // 
            resources.ApplyResources(this.btnNortEast84, "btnNortEast84");
            this.btnNortEast84.AsSwitch = false;
            this.btnNortEast84.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnNortEast84.ButtonBackground")));
            this.btnNortEast84.ButtonBorder = true;
            this.btnNortEast84.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnNortEast84.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnNortEast84.ButtonBorderWidth = 1;
            this.btnNortEast84.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnNortEast84.ButtonTransparanceBackground = false;
            this.btnNortEast84.Checked = false;
            this.btnNortEast84.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNortEast84.FlatApperance = false;
            this.btnNortEast84.Name = "btnNortEast84";
            this.btnNortEast84.Click += new System.EventHandler(this.btnNortEast84_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // CB19
            // 
            resources.ApplyResources(this.CB19, "CB19");
            this.CB19.Name = "CB19";
            // 
            // ctlLength
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnNortEast84);
            this.Controls.Add(this.btnSelectHomeList84);
            this.Controls.Add(this.btnNortEast54);
            this.Controls.Add(this.btnCaluHome84);
            this.Controls.Add(this.btnSelectHomeList54);
            this.Controls.Add(this.btnCaluHome54);
            this.Controls.Add(this.btnExecLength);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.tb84h);
            this.Controls.Add(this.tb54h);
            this.Controls.Add(this.tb84y);
            this.Controls.Add(this.tb54y);
            this.Controls.Add(this.tb84x);
            this.Controls.Add(this.tb54x);
            this.Controls.Add(this.CB19);
            this.Name = "ctlLength";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Coordinate inputs: the tb54 boxes hold the first point and the tb84 boxes hold the
        /// second; their data values are what the calculation uses.
        /// </summary>
        private QUADATIATextBox tb54x;
        private QUADATIATextBox tb54y;
        private QUADATIATextBox tb54h;
        private QUADATIATextBox tb84h;
        private QUADATIATextBox tb84x;
        private QUADATIATextBox tb84y;
        private System.Windows.Forms.Label lbl;
        private QUADATIAButton btnExecLength;
        private QUADATIAButton btnSelectHomeList54;
        private QUADATIAButton btnNortEast54;
        private QUADATIAButton btnSelectHomeList84;
        private QUADATIAButton btnNortEast84;
        private QUADATIAButton btnCaluHome84;
        private QUADATIAButton btnCaluHome54;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox CB19;

        /// <summary>
        /// The two endpoints. The pick handlers fill them, and btnExecLength_Click overwrites them
        /// from the text boxes before computing.
        /// </summary>
        private QUADATIA.Data.HDPoint itpoint1 = new QUADATIA.Data.HDPoint();
        private QUADATIA.Data.HDPoint itpoint2 = new QUADATIA.Data.HDPoint();
    }
}
