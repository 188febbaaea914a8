/*
 * Edits the settings of a simulated position feed, held in the static DemoMessage fields, and
 * starts it. Initialize copies DemoMessage into the controls, and the mode combo's handler decides
 * which of the three overlapping panels and point fields are visible. The point box's caption text
 * doubles as state: the QE7WTOwOst resource text means the three point fields hold plane x/y/h,
 * and the sIGWVp7RKa text means they hold B/L/H. brd_Point_Click, SetControlData and OnEnter all
 * branch on that caption. OnEnter, run by the switch button or the Return key, writes the fields
 * back, calls DemoMessage.Begin and removes the control.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElviTor
{
    public partial class ctl_Gps_Demo : QUADATIA.UI.Controls.UserControlEx
    {
        public ctl_Gps_Demo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after construction and loads DemoMessage into the controls; the steps that write to
        /// cbo_Mode and the radio buttons also fire their change handlers.
        /// </summary>
        protected override void Initialize()
        {
            this.Size = new Size(240, 293);
            // The map, user and road panels share one location, so the mode handler must show only
            // one of them at a time.
            pnl_Map.Location = new Point(78, 22);
            pnl_User.Location = new Point(78, 22);
            pnl_Road.Location = new Point(78, 22);
            // Setting SelectedIndex raises cbo_Mode_SelectedIndexChanged when the index changes,
            // so panels, labels and input types are arranged before the values below are written.
            // In mode 0 that handler has already put the first section's L0 in the location box,
            // and the Milestone written further down replaces it.
            cbo_Mode.SelectedIndex = (int)DemoMessage.DirectionMode;
            // If none of the four cases matches, no direction radio button is checked here.
            switch(DemoMessage.DirectionMap)
             {
                 case DemoMessage.EmDirectionMap.N:
                     rdb_ModeN.Checked = true;
                     break;
                 case DemoMessage.EmDirectionMap.S:
                    rdb_ModeS.Checked = true;
                     break;
                 case DemoMessage.EmDirectionMap.E:
                     rdb_ModeE.Checked = true;
                     break;
                 case DemoMessage.EmDirectionMap.W:
                     rdb_ModeW.Checked = true;
                     break;

             }
             dbe_Azi.data = DemoMessage.Azi;

            ckb_TimeOpen.Checked = DemoMessage.RandRange;
            // The stored Range is shown multiplied by 100, and OnEnter divides by 100 again. For
            // example, 0.03 is shown as 3, and a typed 3 is stored back as 0.03.
            dbe_Time.data = DemoMessage.Range * 100;

            ckb_SpeedOpen.Checked = DemoMessage.RandSpeed;
            dbe_Speed.data = DemoMessage.Speed;

            // Mode 0 shows a milestone only when a road alignment or staking section exists;
            // otherwise it falls back to the geodetic point, like the other modes.
            if ((int)DemoMessage.DirectionMode == 0)
            {
                if (Document.SurveySet.RoadAlignment.Sections != null ||
                    Document.SurveySet.StakingSection.Sections != null)
                {
                    dbe_Location.data = DemoMessage.Milestone;
                }
                else
                {
                    dbe_Location.data = DemoMessage.Blh.B;
                    dbe_Longitude.data = DemoMessage.Blh.L;
                    // The stored height includes the current antenna height, so it is subtracted
                    // for display. For example, H 105.2 with AntH 1.8 shows 103.4, and OnEnter
                    // adds the 1.8 back.
                    dbe_Latitude.data = DemoMessage.Blh.H - Document.EnvironmentSet.AntCurrent.AntH;
                }
            }
            else
            {
                dbe_Location.data = DemoMessage.Blh.B;
                dbe_Longitude.data = DemoMessage.Blh.L;
                dbe_Latitude.data = DemoMessage.Blh.H - Document.EnvironmentSet.AntCurrent.AntH;
            }

        }



        /// <summary>
        /// 类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbo_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the default label offset, which the Road case moves to sit beside dbe_Location.
            lab_Location.Top = dbe_Longitude.Top + 3;
            switch ((DemoMessage.EmDirectionMode)cbo_Mode.SelectedIndex)
            {
                case DemoMessage.EmDirectionMode.Road:

                    pnl_Road.Show();
                    pnl_Map.Hide();
                    pnl_User.Hide();
                    lab_Longitude.Hide();
                    lab_Latitude.Hide();
                    dbe_Longitude.Hide();
                    dbe_Latitude.Hide();
                    btn_PointFromList.Hide();
                    btn_PointFromGraph.Hide();

                    // In Road mode the caption matches neither point-format text, so
                    // SetControlData writes nothing and OnEnter stores only the milestone.
                    brd_Point.Text = ElviTor.Properties.Resources.agv();
                    lab_Location.Text = "里程";
                    lab_Location.Top = dbe_Location.Top + 3;
                    dbe_Location.InputType = QUADATIA.UI.InputType.PositiveDouble;
                        // Checking a radio button fires rdb_Road_CheckedChanged, which writes L0
                        // as a number. The Text assignment after it then shows the same L0 with
                        // three decimals.
                        if (Document.SurveySet.RoadAlignment.Sections != null)
                        {
                            rdb_RoadP.Checked = true;
                            dbe_Location.Text = Document.SurveySet.RoadAlignment.Sections[0].L0.ToString("0.000");
                        }
                        else if (Document.SurveySet.StakingSection.Sections != null)
                        {
                            rdb_RoadS.Checked = true;
                            dbe_Location.Text = Document.SurveySet.StakingSection.Sections[0].L0.ToString("0.000");
                        }
                        else
                        {
                            // With no sections at all, Road mode is refused. The combo jumps to
                            // its last item, which re-enters this handler and arranges the
                            // controls for whatever mode that item maps to.
                            System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.U6foRceufU());
                            cbo_Mode.SelectedIndex = cbo_Mode.Items.Count - 1;
                            return;
                        }


                    break;

                case DemoMessage.EmDirectionMode.User:
                    pnl_User.Show();
                    pnl_Road.Hide();
                    pnl_Map.Hide();
                    lab_Longitude.Show();
                    lab_Latitude.Show();
                    dbe_Longitude.Show();
                    dbe_Latitude.Show();
                    btn_PointFromList.Show();
                    btn_PointFromGraph.Show();

                    // The labels and input types are reset only when the caption is not already
                    // the geodetic one. An existing B/L/H entry keeps its values when the user
                    // moves between these modes.
                    if (brd_Point.Text != ElviTor.Properties.Resources.sIGWVp7RKa())
                    {
                        brd_Point.Text = ElviTor.Properties.Resources.sIGWVp7RKa();
                        lab_Location.Text = "经度";
                        lab_Longitude.Text = "纬度";
                        lab_Latitude.Text = "高程";
                        dbe_Location.InputType = QUADATIA.UI.InputType.NormalDouble;
                        dbe_Longitude.InputType = QUADATIA.UI.InputType.DMSAngle;
                    }

                    break;

                case DemoMessage.EmDirectionMode.Map:
                    pnl_Map.Show();
                    pnl_User.Hide();
                    pnl_Road.Hide();
                    lab_Longitude.Show();
                    lab_Latitude.Show();
                    dbe_Longitude.Show();
                    dbe_Latitude.Show();
                    btn_PointFromList.Show();
                    btn_PointFromGraph.Show();
                    if (brd_Point.Text != ElviTor.Properties.Resources.sIGWVp7RKa())
                    {
                        brd_Point.Text = ElviTor.Properties.Resources.sIGWVp7RKa();
                        lab_Location.Text = "经度";
                        lab_Longitude.Text = "纬度";
                        lab_Latitude.Text = "高程：";
                        dbe_Location.InputType = QUADATIA.UI.InputType.NormalDouble;
                        dbe_Longitude.InputType = QUADATIA.UI.InputType.DMSAngle;
                    }
                    break;

                default:
                    pnl_User.Hide();
                    pnl_Road.Hide();
                    pnl_Map.Hide();
                    lab_Longitude.Show();
                    lab_Latitude.Show();
                    dbe_Longitude.Show();
                    dbe_Latitude.Show();
                    btn_PointFromList.Show();
                    btn_PointFromGraph.Show();
                    if (brd_Point.Text != ElviTor.Properties.Resources.sIGWVp7RKa())
                    {
                        brd_Point.Text = ElviTor.Properties.Resources.sIGWVp7RKa();
                        lab_Location.Text = "经度";
                        lab_Longitude.Text = "纬度";
                        lab_Latitude.Text = "高程：";
                        dbe_Location.InputType = QUADATIA.UI.InputType.NormalDouble;
                        dbe_Longitude.InputType = QUADATIA.UI.InputType.DMSAngle;
                    }
                    break;
            }
         
 
        }

        /// <summary>
        /// 输入模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void brd_Point_Click(object sender, EventArgs e)
        {
            // Index 0 (and no selection) has no point format to toggle.
            if (cbo_Mode.SelectedIndex <= 0)
                return;
            // Flips between plane and geodetic form and converts the three current values through
            // Document, so the same point stays in the fields. Leaving plane form, the x/y/h
            // fields are converted to B/L/H and the longitude field switches to DMS input.
            if (brd_Point.Text == ElviTor.Properties.Resources.QE7WTOwOst())
            {
                brd_Point.Text = ElviTor.Properties.Resources.sIGWVp7RKa();
                lab_Location.Text = "经度";
                lab_Longitude.Text = "纬度";
                lab_Latitude.Text = "高程";
                
                QUADATIA.Data.XYH xyh = new QUADATIA.Data.XYH();
                QUADATIA.Data.BLH blh = new QUADATIA.Data.BLH();
                xyh.x = dbe_Location.data;
                xyh.y = dbe_Longitude.data;
                xyh.h = dbe_Latitude.data;
                Document.xyh2BLH(xyh, ref blh);
                dbe_Location.InputType = QUADATIA.UI.InputType.NormalDouble;
                dbe_Longitude.InputType = QUADATIA.UI.InputType.DMSAngle;
                dbe_Latitude.InputType = QUADATIA.UI.InputType.PositiveDouble;
                dbe_Location.data = blh.B;
                dbe_Longitude.data = blh.L;
                dbe_Latitude.data = blh.H;
            }
            else
            {
                // Going from geodetic to plane form, B/L/H are converted to x/y/h, and all three
                // fields switch to positive-number input.
                brd_Point.Text = ElviTor.Properties.Resources.QE7WTOwOst();
                lab_Location.Text = "东坐标";
                lab_Longitude.Text = "北坐标";
                lab_Latitude.Text = "高程";

                QUADATIA.Data.BLH blh=new QUADATIA.Data.BLH();
                QUADATIA.Data.XYH xyh = new QUADATIA.Data.XYH();
                blh.B = dbe_Location.data;
                blh.L = dbe_Longitude.data;
                blh.H = dbe_Latitude.data;
                Document.BLH2XYh(blh, ref xyh);
                dbe_Location.InputType = QUADATIA.UI.InputType.PositiveDouble;
                dbe_Longitude.InputType = QUADATIA.UI.InputType.PositiveDouble;
                dbe_Latitude.InputType = QUADATIA.UI.InputType.PositiveDouble;
                dbe_Location.data = xyh.x;
                dbe_Longitude.data = xyh.y;
                dbe_Latitude.data = xyh.h;
            }


        }

        /// <summary>
        /// 地图选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PointFromGraph_Click(object sender, EventArgs e)
        {
            // Picking a point is disabled in mode 0.
            if (cbo_Mode.SelectedIndex == 0)
                return;

            // The picked point arrives as plane coordinates; SetControlData converts it to match
            // the caption's current form.
            if (frmPointFromGraph.Instance.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                SetControlData(frmPointFromGraph.Instance.SelectPt.Xyh);
            }
        }

        /// <summary>
        /// 点库选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PointFromList_Click(object sender, EventArgs e)
        {
            if (cbo_Mode.SelectedIndex == 0)
                return;
            // Set before each ShowDialog because the shared Instance keeps the value from earlier
            // callers.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                SetControlData(frmPointFromList.Instance.ReturnPt.Xyh);
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEnter(object sender, EventArgs e)
        {
             // Saves the chosen mode first; the switch below and the location step at the end both
             // read it back from DemoMessage.
             DemoMessage.DirectionMode =(DemoMessage.EmDirectionMode) cbo_Mode.SelectedIndex;
            switch (DemoMessage.DirectionMode)
            {
                case DemoMessage.EmDirectionMode.Road:
                    DemoMessage.Road = rdb_RoadP.Checked;
                    // Without sections this only warns: it neither returns nor changes the mode,
                    // and the rest of the settings are still saved and Begin is still called.
                    if (Document.SurveySet.RoadAlignment.Sections == null)
                    {
                        if (Document.SurveySet.StakingSection.Sections == null)
                        {
                            System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.GqVWoBMs7e());
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.cfeWWp7ZHv());
                        }
                    }
                    break;
                case DemoMessage.EmDirectionMode.Map:
                    // The first checked button wins in the order N, E, W, S; if none is checked, N
                    // is used.
                    if (rdb_ModeN.Checked)
                        DemoMessage.DirectionMap =
                                DemoMessage.EmDirectionMap.N;

                    else if (rdb_ModeE.Checked)
                        DemoMessage.DirectionMap =
                            DemoMessage.EmDirectionMap.E;

                    else if (rdb_ModeW.Checked)
                        DemoMessage.DirectionMap =
                            DemoMessage.EmDirectionMap.W;

                    else if (rdb_ModeS.Checked)
                        DemoMessage.DirectionMap =
                            DemoMessage.EmDirectionMap.S;

                    else
                        DemoMessage.DirectionMap =
                            DemoMessage.EmDirectionMap.N;
                    break;
                case DemoMessage.EmDirectionMode.User:
                     DemoMessage.Azi = dbe_Azi.data;

                     break;
            }

            DemoMessage.RandRange=ckb_TimeOpen.Checked;
            DemoMessage.Range = dbe_Time.data / 100;

            DemoMessage.RandSpeed = ckb_SpeedOpen.Checked;
            DemoMessage.Speed = dbe_Speed.data;

            // Mode 0 stores only the milestone; other modes store both point forms, converting
            // whichever one the caption says the fields hold.
            if ((int)DemoMessage.DirectionMode == 0)
            {
                DemoMessage.Milestone = dbe_Location.data;
            }
            else
            {
                if (brd_Point.Text == ElviTor.Properties.Resources.QE7WTOwOst())
                {
                    DemoMessage.Xyh.x = dbe_Location.data;
                    DemoMessage.Xyh.y = dbe_Longitude.data;
                    DemoMessage.Xyh.h = dbe_Latitude.data;
                    Document.xyh2BLH(DemoMessage.Xyh, ref DemoMessage.Blh);
                }
                else if (brd_Point.Text == ElviTor.Properties.Resources.sIGWVp7RKa())
                {
                    DemoMessage.Blh.B = dbe_Location.data;
                    DemoMessage.Blh.L = dbe_Longitude.data;
                    // The antenna height subtracted for display in Initialize is added back before
                    // the geodetic point is converted to plane coordinates.
                    DemoMessage.Blh.H = dbe_Latitude.data
                        + Document.EnvironmentSet.AntCurrent.AntH;
                    Document.BLH2XYh(DemoMessage.Blh, ref DemoMessage.Xyh);
                }
            }

            // Begin runs only after every DemoMessage field above has been written.
            DemoMessage.Begin();

            System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.WhuBXZIRnC());

            // The parent is read before Remove, because removing the control clears its Parent. A
            // hosting Form is then closed as well.
            Form formTemp = this.Parent as Form;
            this.Parent.Controls.Remove(this);
            if (formTemp != null)
                formTemp.Close();
        }


        #region 设置控件数据
        /// <summary>
        /// 设置控件数据
        /// </summary>
        /// <param name="xyh">点</param>
        private void SetControlData(QUADATIA.Data.XYH xyh)
        {
            // Plane caption: the point goes in unchanged. Geodetic caption: it is converted to
            // B/L/H. Any other caption, such as the Road one, leaves the fields as they are.
            if (brd_Point.Text == ElviTor.Properties.Resources.QE7WTOwOst())
            {
                dbe_Location.data = xyh.x;
                dbe_Longitude.data = xyh.y;
                dbe_Latitude.data = xyh.h;
            }
            else if (brd_Point.Text == ElviTor.Properties.Resources.sIGWVp7RKa())
            {
                QUADATIA.Data.BLH blh = new QUADATIA.Data.BLH();
                Document.xyh2BLH(xyh, ref blh);
                dbe_Location.data = blh.B;
                dbe_Longitude.data = blh.L;
                dbe_Latitude.data = blh.H;
            }
        }
        #endregion

        /// <summary>
        /// 按钮切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdb_Road_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so it runs for the button being unchecked as
            // well as the one being checked, and it fills the location from whichever one is now
            // checked. L0 of the first section is used only when that section list exists.
            if (rdb_RoadP.Checked)
            {
                if (Document.SurveySet.RoadAlignment.Sections != null)
                    dbe_Location.data = Document.SurveySet.RoadAlignment.Sections[0].L0;
            }
            else if (rdb_RoadS.Checked)
            {
                if (Document.SurveySet.StakingSection.Sections != null)
                    dbe_Location.data = Document.SurveySet.StakingSection.Sections[0].L0;
            }
        }

        protected override void RegistAccelerator()
        {
            // Return runs the same OnEnter as clicking the switch button.
            this.AddKey(btn_PointSwitch, Keys.Return, new EventHandler(OnEnter));
        }

    }
}
