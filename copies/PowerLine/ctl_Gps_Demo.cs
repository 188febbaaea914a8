/*
 * Edits the settings of a simulated position run and starts it. Initialize copies the shared
 * DemoMessage values into the controls, ChangeDirMode shows the direction inputs for the chosen
 * mode, and btnBegin_Click writes the controls back to DemoMessage, calls DemoMessage.Begin and
 * closes the host. The caption of borderedPanel3 is the only record of which system the three
 * coordinate boxes hold. btnChange_Click, SetPickValu and btnBegin_Click all branch on it, so they
 * must keep matching its BLH and XYH resource strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.Utility;

namespace ElviTor
{
    public partial class ctl_Gps_Demo : QUADATIA.UI.Controls.UserControlEx
    {
        public ctl_Gps_Demo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Range is stored divided by 100 and shown multiplied by 100, so a stored 0.03 appears as
        /// 3 and is saved back as 0.03.
        /// </summary>
        protected override void Initialize()
        {
            Size = new System.Drawing.Size(240, 293);
            // Both direction panels share one spot, and ChangeDirMode keeps at most one of them
            // visible.
            pnlMap.Location = pnlUser.Location = new System.Drawing.Point(78, 22);
            // The enum value is used as the combo index, so the combo items must stay in enum
            // order. When the index changes, SelectedIndexChanged runs ChangeDirMode and the
            // matching panel appears.
            cmbModeDir.SelectedIndex = (int)DemoMessage.DirectionMode;
            switch (DemoMessage.DirectionMap)
            {
                case DemoMessage.EmDirectionMap.N:
                    radUp.Checked = true;
                    break;
                case DemoMessage.EmDirectionMap.S:
                    radModeDown.Checked = true;
                    break;
                case DemoMessage.EmDirectionMap.E:
                    radRight.Checked = true;
                    break;
                case DemoMessage.EmDirectionMap.W:
                    radLeft.Checked = true;
                    break;
            }
            tbxUserDir.data = DemoMessage.Azi;
            chkRandRange.Checked = DemoMessage.RandRange;
            tbxRange.data = DemoMessage.Range * 100;
            chkRandSpeed.Checked = DemoMessage.RandSpeed;
            tbxSpeed.data = DemoMessage.Speed;
            tbxLat.data = DemoMessage.Blh.B;
            tbxLon.data = DemoMessage.Blh.L;
            // The height box shows the stored height minus the current antenna height.
            // btnBegin_Click adds that height back only when the boxes hold B, L and H.
            tbxH.data = DemoMessage.Blh.H - Document.EnvironmentSet.AntCurrent.AntH;
        }

        /// <summary>
        /// All three cases show the same coordinate controls and differ only in which direction
        /// panel is visible. Random, and any index outside the enum, hides both panels.
        /// </summary>
        private void ChangeDirMode(object sender, EventArgs e)
        {
            switch ((DemoMessage.EmDirectionMode)cmbModeDir.SelectedIndex)
            {
                case DemoMessage.EmDirectionMode.User:
                    {
                        pnlUser.Show();
                        pnlMap.Hide();
                        lblLUnit.Show();
                        lblBLUnit.Show();
                        tbxLon.Show();
                        tbxH.Show();
                        btnChange.Show();
                        btnPickGPS.Show();
                        break;
                    }
                case DemoMessage.EmDirectionMode.Map:
                    {
                        pnlMap.Show();
                        pnlUser.Hide();
                        lblLUnit.Show();
                        lblBLUnit.Show();
                        tbxLon.Show();
                        tbxH.Show();
                        btnChange.Show();
                        btnPickGPS.Show();
                        break;
                    }
                case DemoMessage.EmDirectionMode.Random:
                default:
                    {
                        pnlUser.Hide();
                        pnlMap.Hide();
                        lblLUnit.Show();
                        lblBLUnit.Show();
                        tbxLon.Show();
                        tbxH.Show();
                        btnChange.Show();
                        btnPickGPS.Show();
                        break;
                    }
            }
        }

        /// <summary>
        /// This runs from a click on borderedPanel3, not from btnChange. A BLH caption means the
        /// boxes hold x, y and h; they are converted to B, L and H and the caption becomes XYH. Any
        /// other caption converts B, L and H to x, y and h and sets the caption to BLH. Each branch
        /// also resets the unit labels and input types so the boxes accept the new kind of value.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (borderedPanel3.Text == ElviTor.Properties.Resources.BLH)
            {
                borderedPanel3.Text = ElviTor.Properties.Resources.XYH;
                lblHUnit.Text = ElviTor.Properties.Resources.m;
                lblLUnit.Text = ElviTor.Properties.Resources.km;
                lblBLUnit.Text = ElviTor.Properties.Resources.km;
                var xyh = new XYH();
                var blh = new BLH();
                xyh.x = tbxLat.data;
                xyh.y = tbxLon.data;
                xyh.h = tbxH.data;
                Document.xyh2BLH(xyh, ref blh);
                tbxLat.InputType = QUADATIA.UI.InputType.NumberSign;
                tbxLon.InputType = QUADATIA.UI.InputType.Number;
                tbxH.InputType = QUADATIA.UI.InputType.NumberDecimal;
                tbxLat.data = blh.B;
                tbxLon.data = blh.L;
                tbxH.data = blh.H;
            }
            else
            {
                borderedPanel3.Text = ElviTor.Properties.Resources.BLH;
                lblHUnit.Text = ElviTor.Properties.Resources.Degree;
                lblLUnit.Text = ElviTor.Properties.Resources.Degree;
                lblBLUnit.Text = ElviTor.Properties.Resources.m;
                BLH blh = new BLH();
                XYH xyh = new XYH();
                blh.B = tbxLat.data;
                blh.L = tbxLon.data;
                blh.H = tbxH.data;
                Document.BLH2XYh(blh, ref xyh);
                tbxLat.InputType = QUADATIA.UI.InputType.NumberDecimal;
                tbxLon.InputType = QUADATIA.UI.InputType.NumberDecimal;
                tbxH.InputType = QUADATIA.UI.InputType.NumberDecimal;
                tbxLat.data = xyh.x;
                tbxLon.data = xyh.y;
                tbxH.data = xyh.h;
            }
        }

        /// <summary>
        /// Bound to btnChange. The chosen point's plane coordinates go through SetPickValu, which
        /// converts them if the boxes hold B, L and H. A cancelled dialog leaves the boxes
        /// unchanged.
        /// </summary>
        private void btnPickOnMap_Click(object sender, EventArgs e)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                SetPickValu(frmPointFromGraph.Instance.SelectPt.Xyh);
            }
        }
        private void btnPickOnList_Click(object sender, EventArgs e)
        {
            // The list is set not to show BLH before each opening, because only the returned
            // point's Xyh is read.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                SetPickValu(frmPointFromList.Instance.ReturnPt.Xyh);
            }
        }
        /// <summary>
        /// Saves every control into DemoMessage, then starts the simulation. In Random mode no
        /// direction is stored, and in User mode only the azimuth is saved.
        /// </summary>
        private void btnBegin_Click(object sender, EventArgs e)
        {
            DemoMessage.DirectionMode = (DemoMessage.EmDirectionMode)cmbModeDir.SelectedIndex;
            switch (DemoMessage.DirectionMode)
            {
                case DemoMessage.EmDirectionMode.Map:
                    {
                        if (radUp.Checked)
                        {
                            DemoMessage.DirectionMap = DemoMessage.EmDirectionMap.N;
                        }
                        else if (radRight.Checked)
                        {
                            DemoMessage.DirectionMap = DemoMessage.EmDirectionMap.E;
                        }
                        else if (radLeft.Checked)
                        {
                            DemoMessage.DirectionMap = DemoMessage.EmDirectionMap.W;
                        }
                        else if (radModeDown.Checked)
                        {
                            DemoMessage.DirectionMap = DemoMessage.EmDirectionMap.S;
                        }
                        else
                        {
                            // If no radio button is checked, the direction falls back to north.
                            DemoMessage.DirectionMap = DemoMessage.EmDirectionMap.N;
                        }
                        break;
                    }
                case DemoMessage.EmDirectionMode.User:
                    {
                        DemoMessage.Azi = tbxUserDir.data;
                        break;
                    }
            }
            DemoMessage.RandRange = chkRandRange.Checked;
            DemoMessage.Range = tbxRange.data / 100;
            DemoMessage.RandSpeed = chkRandSpeed.Checked;
            DemoMessage.Speed = tbxSpeed.data;

            // With a BLH caption the boxes are plane values and are stored directly, then
            // converted into Blh. With an XYH caption they are geodetic values plus the antenna
            // height, converted into Xyh. Any other caption leaves both stored positions as they
            // were.
            if (borderedPanel3.Text == ElviTor.Properties.Resources.BLH)
            {
                DemoMessage.Xyh.x = tbxLat.data;
                DemoMessage.Xyh.y = tbxLon.data;
                DemoMessage.Xyh.h = tbxH.data;
                Document.xyh2BLH(DemoMessage.Xyh, ref DemoMessage.Blh);
            }
            else if (borderedPanel3.Text == ElviTor.Properties.Resources.XYH)
            {
                DemoMessage.Blh.B = tbxLat.data;
                DemoMessage.Blh.L = tbxLon.data;
                DemoMessage.Blh.H = tbxH.data + Document.EnvironmentSet.AntCurrent.AntH;
                Document.BLH2XYh(DemoMessage.Blh, ref DemoMessage.Xyh);
            }
            DemoMessage.Begin();

            MessageBox.Show(ElviTor.Properties.Resources.SimulationSet);
            // The parent is read before the control is removed, because removal clears Parent. If
            // the host is a Form, it is then closed.
            Form F = this.Parent as Form;
            this.Parent.Controls.Remove(this);
            if (F != null)
                F.Close();
        }
        /// <summary>
        /// Picked points always arrive as plane coordinates. They are copied directly under a BLH
        /// caption and converted to B, L and H under an XYH caption. Under any other caption the
        /// boxes are left unchanged.
        /// </summary>
        private void SetPickValu(XYH Xyh)
        {
            if (borderedPanel3.Text == ElviTor.Properties.Resources.BLH)
            {
                tbxLat.data = Xyh.x;
                tbxLon.data = Xyh.y;
                tbxH.data = Xyh.h;
            }
            else if (borderedPanel3.Text == ElviTor.Properties.Resources.XYH)
            {
                BLH Blh = new BLH();
                Document.xyh2BLH(Xyh, ref Blh);
                tbxLat.data = Blh.B;
                tbxLon.data = Blh.L;
                tbxH.data = Blh.H;
            }
        }
        /// <summary>
        /// The Return key starts the simulation the same way as clicking btnBegin.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(btnBegin, System.Windows.Forms.Keys.Return, btnBegin_Click);
        }
    }
}
