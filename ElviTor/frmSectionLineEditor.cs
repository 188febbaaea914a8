/*
 * Edits a straight staking line in one of two modes: by a start and an end point, or by a start
 * point plus an azimuth and a length. A single reused form instance is filled by Initialize from
 * Document.SurveySet. rbnStaff_CheckedChanged switches which inputs are usable for the chosen
 * mode, and btnOK_Click checks the inputs, writes the line parameters into the public fields and
 * saves the points back to SurveySet. Coordinates can be typed, picked from the point list dialog
 * or read from the current GPS position. The public fields carry the result once the dialog closes
 * with OK.
 */
using System;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using CoordinateGeometry;
using QUADATIA.Data;

namespace ElviTor
{
    public partial class frmSectionLineEditor : FormEx
    {
        /// <summary>
        /// Holds the one form instance handed out by Instance.
        /// </summary>
        private static frmSectionLineEditor _instance;

        /// <summary>
        /// Created on first access, and every later access returns the same form. Controls
        /// therefore keep the values of the previous session, except those that Initialize
        /// rewrites.
        /// </summary>
        public static frmSectionLineEditor Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmSectionLineEditor();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 作为子窗体显示
        /// </summary>
        /// <param name="boss"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(Control boss)
        {
            // The owning control is stored in Boss before the modal loop starts.
            Boss = boss;
            return ShowDialog();
        }

        /// <summary>
        /// Result of the last accepted dialog. X and Y are the start point; X2 and Y2 are the end
        /// point and are only updated in two-point mode.
        /// </summary>
        public  double X;
        public  double Y;
        public  double X2;
        public  double Y2;
        /// <summary>
        /// S is the start station text, A the azimuth as text and LS the length as text. K1 and K2
        /// are set to "0" on every OK.
        /// </summary>
        public  string S;
        public  string A;
        public  string K1;
        public  string K2;
        public  string LS;

        /// <summary>
        /// Defaults to "1", and both OK branches set it to "1" again.
        /// </summary>
        public  string Direct = "1";

        /// <summary>
        /// 窗体构造函数
        /// </summary>
        private frmSectionLineEditor()
        {
            InitializeComponent();

            KeepWhenClosing = true;
        }

        protected override void Initialize()
        {
            base.Initialize();

            // Three cases are handled. If a usable single straight section is stored, it is
            // loaded. If other sections are stored, only the sampling station is shown. If no
            // sections or no line exist, the form resets to two-point mode.
            if (Document.SurveySet.IsStakeLineDefined)
            {
                //计算成果不为空
                if (Document.SurveySet.StakingSection.Sections!=null)
                {
                    //&&只有一条直线
                    if (Document.SurveySet.StakingSection.Sections.Length == 1 &&
                        Document.SurveySet.StakingSection.Sections[0].KA == 0 &&
                        Document.SurveySet.StakingSection.Sections[0].KA ==
                        Document.SurveySet.StakingSection.Sections[0].KB)
                    {
                        //是两点法
                        if (Document.SurveySet.StakingSection_Is2Pt)
                        {
                            quadaTiaTextBox1.data = Document.SurveySet.StakingSection.Sections[0].aA;
                            textBox4.Text =
                                Document.SurveySet.StakingSection.Sections[0].L0.ToString();
                            txtLength.Text =
                                Document.SurveySet.StakingSection.Sections[0].Length.ToString();

                            txtPt1Name.Text = Document.SurveySet.StakingSection_Pt1Name;
                            // The chained assignment fills both the result field and the text box
                            // with the stored value.
                            X = txtX1.data = Document.SurveySet.StakingSection_Pt1X;
                            Y = txtY1.data = Document.SurveySet.StakingSection_Pt1Y;
                            textBox3.Text = Document.SurveySet.StakingSection_Pt2Name;
                            X2 = txtX2.data = Document.SurveySet.StakingSection_Pt2X;
                            Y2 = quadaTiaTextBox2.data = Document.SurveySet.StakingSection_Pt2Y;

                            #region InitCtrls

                            // The control states are set explicitly because setting Checked to the
                            // value it already holds raises no CheckedChanged event, so
                            // rbnStaff_CheckedChanged would not run.
                            rbnStaff.Checked = true;
                            label3.Visible = false;
                            txtLength.Visible = false;
                            label8.Enabled = false;
                            quadaTiaTextBox1.Enabled = false;
                            btnMeasure.Enabled = true;
                            btnLoadFromGPS2.Enabled = true;

                            textBox3.Enabled = true;
                            txtX2.Enabled = quadaTiaTextBox2.Enabled = true;

                            #endregion

                        }
                        else
                        {
                            quadaTiaTextBox1.data = Document.SurveySet.StakingSection.Sections[0].aA;
                            textBox4.Text =
                                Document.SurveySet.StakingSection.Sections[0].L0.ToString();
                            txtLength.Text =
                                Document.SurveySet.StakingSection.Sections[0].Length.ToString();

                            txtPt1Name.Text = Document.SurveySet.StakingSection_Pt1Name;
                            X = txtX1.data = Document.SurveySet.StakingSection_Pt1X;
                            Y = txtY1.data = Document.SurveySet.StakingSection_Pt1Y;

                            #region InitCtrls

                            // Checking rbnFree unchecks rbnStaff, since both sit directly on the
                            // form and form one group. If rbnStaff was checked, this also raises
                            // rbnStaff_CheckedChanged.
                            rbnFree.Checked = true;
                            label3.Visible = true;
                            txtLength.Visible = true;
                            label8.Enabled = true;
                            quadaTiaTextBox1.Enabled = true;
                            btnMeasure.Enabled = false;
                            btnLoadFromGPS2.Enabled = false;

                            textBox3.Enabled = false;
                            txtX2.Enabled = quadaTiaTextBox2.Enabled = false;

                            #endregion
                        }
                    }
                    else
                    {
                        // Only the station box is rewritten here. All other controls keep what
                        // they held in the previous session of the reused instance.
                        textBox4.Text =
                            Document.SurveySet.RoadStakePtSamplingStation.ToString();
                    }
                }
                else
                {
                    #region InitCtrls

                    label3.Visible = false;
                    txtLength.Visible = false;
                    label8.Enabled = false;
                    quadaTiaTextBox1.Enabled = false;
                    btnMeasure.Enabled = true;
                    btnLoadFromGPS2.Enabled = true;

                    textBox3.Enabled = true;
                    txtX2.Enabled = quadaTiaTextBox2.Enabled = true;

                    #endregion
                    textBox4.Text = "0.000";
                    rbnStaff.Checked = true;
                }

            }
            else
            {
                // With no line defined, every value is cleared to zero and two-point mode is
                // forced.
                quadaTiaTextBox1.data = 0;
                textBox4.Text = "0.000";
                txtLength.Text = "";
                txtX1.data =
                    txtY1.data =
                    txtX2.data =
                    quadaTiaTextBox2.data = 0;

                #region InitCtrls

                label3.Visible = false;
                txtLength.Visible = false;
                label8.Enabled = false;
                quadaTiaTextBox1.Enabled = false;
                btnMeasure.Enabled = true;
                btnLoadFromGPS2.Enabled = true;

                textBox3.Enabled = true;
                txtX2.Enabled = quadaTiaTextBox2.Enabled = true;

                #endregion

                rbnStaff.Checked = true;
            }
        }

        /// <summary>
        /// Checks the inputs for the selected mode, fills the public result fields, saves the start
        /// point (and, in two-point mode, the end point and mode flag) into SurveySet, and then
        /// closes with OK.
        /// </summary>
        private void btnOK_Click(object b, EventArgs c)
        {
            try
            {
                //如果是两点定线,则进行点检查问题
                if (rbnStaff.Checked)
                {
                    // Only the two point names and the station text must be non-empty. Coordinates
                    // are read through the data properties.
                    if (txtPt1Name.Text.Length == 0 || textBox3.Text.Length == 0 ||
                        textBox4.Text.Length == 0)
                    {
                        MessageBox.Show(Properties.Resources.alq());
                        return;
                    }
                    X = txtX1.data;
                    Y = txtY1.data;
                    X2 = txtX2.data;
                    Y2 = quadaTiaTextBox2.data;
                    K1 = "0";
                    K2 = "0";
                    S = textBox4.Text;
                    //计算出值
                    LS = Geometry.Distance(X, Y, X2,
                                           Y2).ToString();
                    Direct = "1";
                    // The azimuth is computed from the start point towards the end point, so
                    // swapping the points changes A.
                    var tAngle =
                        Geometry.GetAzimuth(X, Y, X2, Y2);
                    A = tAngle.ToString();

                    Document.SurveySet.StakingSection_Pt1Name = txtPt1Name.Text;
                    Document.SurveySet.StakingSection_Pt1X = X;
                    Document.SurveySet.StakingSection_Pt1Y = Y;

                    Document.SurveySet.StakingSection_Pt2Name = textBox3.Text;
                    Document.SurveySet.StakingSection_Pt2X = X2;
                    Document.SurveySet.StakingSection_Pt2Y = Y2;

                    // Saving the flag lets the next Initialize restore two-point mode together
                    // with both points.
                    Document.SurveySet.StakingSection_Is2Pt = true;
                }
                else
                {
                    // Free mode additionally needs the angle and the length text, but not an end
                    // point.
                    if (txtPt1Name.Text.Length == 0 || quadaTiaTextBox1.Text.Length == 0 ||
                        txtLength.Text.Length == 0 || textBox4.Text.Length == 0)
                    {
                        MessageBox.Show(Properties.Resources.alq());
                        return;
                    }
                    X = txtX1.data;
                    Y = txtY1.data;
                    K1 = "0";
                    K2 = "0";
                    S = textBox4.Text;
                    LS = txtLength.Text;
                    // A is taken from the angle box's data value, while LS keeps the length text
                    // exactly as typed.
                    A = quadaTiaTextBox1.data.ToString();

                    Direct = "1";

                    Document.SurveySet.StakingSection_Pt1Name = txtPt1Name.Text;
                    Document.SurveySet.StakingSection_Pt1X = X;
                    Document.SurveySet.StakingSection_Pt1Y = Y;

                    Document.SurveySet.StakingSection_Is2Pt = false;
                }

                // Setting DialogResult closes the modal form. The early returns above leave it
                // open so the input can be corrected.
                DialogResult = DialogResult.OK;
            }
            catch
            {
                // Any exception while reading or saving shows the same message as failed
                // validation, and the form stays open.
                MessageBox.Show(Properties.Resources.alq());
            }
        }

        private void btnCancel_Click(object b, EventArgs c)
        {
            // The form closes with Cancel. Neither the result fields nor SurveySet are changed.
            Close();
            DialogResult = DialogResult.Cancel;
        }

        private void btnLoadFromGPS_Click(object b, EventArgs c)
        {
            // Reading a position needs either a connected receiver or demo mode.
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                var m_Blh84 = Document.GpsMsg.Position.Data.Blh84;
                // H is reduced by the current antenna height before conversion. Only x and y of
                // the converted point are used afterwards.
                m_Blh84.H = m_Blh84.H - Document.EnvironmentSet.AntCurrent.AntH;
                var m_xyh = new XYH();
                Document.BLH2XYh(m_Blh84, ref m_xyh);

                // Only the coordinates are filled; the start point name is left as it was.
                // Two-point OK still needs that name to be non-empty.
                txtX1.Text = m_xyh.x.ToString("0.0000");
                txtY1.Text = m_xyh.y.ToString("0.0000");
            }
            else
            {
                MessageBox.Show(Properties.Resources.Zs9kv3yNDw());
            }
        }


        /// <summary>
        /// Fills the end point from the GPS position in the same way as btnLoadFromGPS_Click.
        /// </summary>
        private void btnLoadFromGPS2_Click(object b, EventArgs c)
        {
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                var m_Blh84 = Document.GpsMsg.Position.Data.Blh84;
                m_Blh84.H = m_Blh84.H - Document.EnvironmentSet.AntCurrent.AntH;
                var m_xyh = new XYH();
                Document.BLH2XYh(m_Blh84, ref m_xyh);
                txtX2.Text = m_xyh.x.ToString("0.0000");
                quadaTiaTextBox2.Text = m_xyh.y.ToString("0.0000");
            }
            else
            {
                MessageBox.Show(Properties.Resources.Zs9kv3yNDw());
            }
        }

        private void btnPtCode_Click(object b, EventArgs c)
        {
            // If the list dialog is cancelled, the start point controls stay unchanged.
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                var pt = frmPointFromList.Instance.ReturnPt;
                txtPt1Name.Text = pt.PointName;
                txtX1.Text = pt.Xyh.x.ToString("0.0000");
                txtY1.Text = pt.Xyh.y.ToString("0.0000");
            }
        }

        private void btnInput_CodeOrBlh2_Click(object b, EventArgs c)
        {
            // Returns in free mode, where the end point is unused, whichever way the handler was
            // invoked.
            if (!btnMeasure.Enabled)
            {
                return;
            }

            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                var pt = frmPointFromList.Instance.ReturnPt;
                textBox3.Text = pt.PointName;
                txtX2.Text = pt.Xyh.x.ToString("0.0000");
                quadaTiaTextBox2.Text = pt.Xyh.y.ToString("0.0000");
            }
        }

        /// <summary>
        /// Runs when rbnStaff is checked and also when it is unchecked, so choosing rbnFree arrives
        /// here with Checked false. Two-point mode hides the length and disables the angle; free
        /// mode does the reverse and disables all end-point inputs.
        /// </summary>
        private void rbnStaff_CheckedChanged(object b, EventArgs c)
        {
            if (rbnStaff.Checked)
            {
                label3.Visible = false;
                txtLength.Visible = false;
                label8.Enabled = false;
                quadaTiaTextBox1.Enabled = false;
                btnMeasure.Enabled = true;
                btnLoadFromGPS2.Enabled = true;

                textBox3.Enabled = true;
                txtX2.Enabled = quadaTiaTextBox2.Enabled = true;
            }
            else
            {
                label3.Visible = true;
                txtLength.Visible = true;
                label8.Enabled = true;
                quadaTiaTextBox1.Enabled = true;
                btnMeasure.Enabled = false;
                btnLoadFromGPS2.Enabled = false;

                textBox3.Enabled = false;
                txtX2.Enabled = quadaTiaTextBox2.Enabled = false;
            }
        }

        /// <summary>
        /// Binds the shortcuts: S picks the start point from the list, E picks the end point, G
        /// reads the GPS position into the start point, Shift+G reads it into the end point, Enter
        /// confirms and Escape cancels. The help texts are built from resource strings.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(btnPtCode, Keys.S, btnPtCode_Click,
                Properties.Resources.bsG9w3SWLH() + Properties.Resources.Hw69P90olG());
            AddKey(btnMeasure, Keys.E, btnInput_CodeOrBlh2_Click,
                Properties.Resources.L9Z9k0VoQF());

            AddKey(btnLoadFromGPS, Keys.G, btnLoadFromGPS_Click,
                   Properties.Resources.hnA9Ol9UI3() + Properties.Resources.jWU9UOqJXQ());
            AddKey(btnLoadFromGPS2, Keys.G | Keys.Shift, btnLoadFromGPS2_Click,
                   Properties.Resources.hnA9Ol9UI3() + Properties.Resources.L9Z9k0VoQF());

            AddKey(btnOK, Keys.Enter, btnOK_Click);
            AddKey(btnCancel, Keys.Escape, btnCancel_Click);
        }
    }
}
