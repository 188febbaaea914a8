/*
 * Dialog for choosing the next road stake sampling point: a station, its step interval, a lateral
 * offset with its increment, and a direction, all read from and written back to
 * Document.SurveySet. One form is shared through Instance and opened with ShowDialog(boss), and
 * the boss's Name selects either the staking section or the road alignment. Initialize proposes
 * the station, preferring a section start, end or vertex that TryGetVertexStation finds within the
 * next step and otherwise taking oldStation plus the interval. Step buttons move the station,
 * snapping to boundaries with a sound, and also move the offset. On OK, UpdateMode decides whether
 * oldStation and PtTypeStr are refreshed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using ElviTor.Properties;
using RoadAlgorithm;
using QUADATIA.Win32;
namespace ElviTor
{
    public class frmStakeSamplePoint : FormEx
    {
		/// <summary>
		/// The single form handed out by Instance. It is created on first use and returned on every
		/// later call, so fields such as oldStation, UpdateMode and PtTypeStr keep their values
		/// from one opening to the next.
		/// </summary>
		private static frmStakeSamplePoint uniqueInstance;
		/// <summary>
		/// True when the proposed station came from a section start, end or vertex found by
		/// TryGetVertexStation in the alignment case. While it is true, OK leaves oldStation and
		/// PtTypeStr alone, so the regular step grid continues from the last regular station.
		/// Typing into textBox1 clears it.
		/// </summary>
		private bool UpdateMode;
		/// <summary>
		/// Last regular sampling station. Initialize adds the interval to it when no vertex is
		/// found, and TryGetVertexStation uses oldStation + interval as the far end of its
		/// alignment search window. OK sets it only when UpdateMode is false.
		/// </summary>
		public double oldStation;
		/// <summary>
		/// Copied from checkBox1 when OK succeeds. Initialize ticks the box when SurveySet has a
		/// stake line or a stake road defined.
		/// </summary>
		public bool IsStakeDefined;
		private IContainer components;
		private Label labelX13;
		private Label labelX14;
		private Label labelX11;
		private Label labelX12;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private QUADATIAButton buttonLeft;
		private QUADATIAButton buttonRight;
		private QUADATIAButton buttonDown;
		private QUADATIAButton buttonUp;
		private QUADATIATextBox textBox1;
		private QUADATIATextBox textBox2;
		private QUADATIATextBox textBox3;
		private QUADATIATextBox textBox4;
		private QUADATIAButton buttonCancel;
		private QUADATIAButton buttonOK;
		private Label label16;
		private Label label15;
		private CheckBox checkBox1;
		/// <summary>
		/// Point-kind label for the proposed station, taken from a resource string.
		/// TryGetVertexStation fills it through ptTypeStr during Initialize, and OK empties it when
		/// UpdateMode is false.
		/// </summary>
		public string PtTypeStr
		{
			get
			{
				return this.ptTypeStr;
			}
			set
			{
				this.ptTypeStr = value;
			}
		}
		/// <summary>
		/// Lazily creates the form on first access; every call after that returns the same object.
		/// </summary>
		public static frmStakeSamplePoint Instance
		{
			get
			{
				bool flag = frmStakeSamplePoint.uniqueInstance == null;
				if (flag)
				{
					frmStakeSamplePoint.uniqueInstance = new frmStakeSamplePoint();
				}
				return frmStakeSamplePoint.uniqueInstance;
			}
		}
		/// <summary>
		/// Boss must be set before the station logic runs, because TryGetVertexStation and both
		/// station step handlers read Boss.Name. A boss named ctlStakeSection selects
		/// StakingSection.Sections[0]; any other name selects RoadAlignment.
		/// </summary>
		public DialogResult ShowDialog(Control boss)
		{
			base.Boss = boss;
			return base.ShowDialog();
		}
		private string ptTypeStr = string.Empty;
        /// <summary>
        /// Private, so the form is obtained only through Instance.
        /// </summary>
        private frmStakeSamplePoint()
        {
            this.InitializeComponent();
            this.KeepWhenClosing = true;
        }
        /// <summary>
        /// Proposes the next station: a boundary or vertex from TryGetVertexStation if one lies in
        /// the coming step, otherwise oldStation + interval. Example: oldStation 120, interval 20
        /// and nothing in between gives 140.000. The offset, interval, increment, direction and
        /// check box are filled from SurveySet.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            double num = 0.0;
            // ptTypeStr is passed by ref, so the point kind found lands directly in the backing
            // field. The staking-section branch does not touch it.
            bool flag = !this.TryGetVertexStation(ref num, ref this.ptTypeStr);
            if (flag)
            {
                num = oldStation + Document.SurveySet.RoadStakePtSamplingStationInterval;
            }
            // The handler is detached while the text is set, so this programmatic change does not
            // clear the UpdateMode that TryGetVertexStation may just have set.
            textBox1.TextChanged -= new EventHandler(this.textBox1_TextChanged);
            textBox1.Text = num.ToString("f3");
            textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            textBox2.Text = Document.SurveySet.RoadStakePtSamplingStationInterval.ToString();
            // The offset field is pre-advanced by one increment from the last stored offset; for
            // example, offset 2 and increment 0.5 give 2.5.
            double num2 = Document.SurveySet.RoadStakePtSamplingOffset + Document.SurveySet.RoadStakePtSamplingOffestIncrement;
            textBox3.Text = num2.ToString();
            textBox4.Text = Document.SurveySet.RoadStakePtSamplingOffestIncrement.ToString();
            // Only exactly -1 selects radioButton2; any other stored value, including 0, selects
            // radioButton1.
            bool flag2 = Document.SurveySet.RoadStakePtSamplingDirection == -1.0;
            if (flag2)
            {
                radioButton2.Checked = true;
            }
            else
            {
                radioButton1.Checked = true;
            }
            bool flag3 = Document.SurveySet.IsStakeLineDefined || Document.SurveySet.IsStakeRoadDefined;
            if (flag3)
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
        }
        /// <summary>
        /// Writes the fields back to SurveySet. If any field is empty, a message is shown and the
        /// dialog closes with Cancel. A parse failure is caught, and the message is shown without
        /// setting DialogResult, so the dialog stays open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                bool flag = textBox1.Text.Length == 0 || textBox3.Text.Length == 0 || textBox2.Text.Length == 0 || textBox4.Text.Length == 0;
                if (flag)
                {
                    MessageBox.Show(Resources.P0637_TXT10_SamplingLenNull, Resources.P0638_BTN2_OK);
                    base.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    Document.SurveySet.RoadStakePtSamplingStation = double.Parse(textBox1.Text);
                    // Only a station that is not a proposed vertex becomes the new oldStation.
                    // After vertex 135 is accepted between regular stations 120 and 140, the next
                    // opening searches (135, 140] and, finding nothing, still proposes 120 + 20 =
                    // 140.
                    bool flag2 = !this.UpdateMode;
                    if (flag2)
                    {
                        this.oldStation = Document.SurveySet.RoadStakePtSamplingStation;
                    }
                    Document.SurveySet.RoadStakePtSamplingOffset = double.Parse(textBox3.Text);
                    Document.SurveySet.RoadStakePtSamplingStationInterval = double.Parse(textBox2.Text);
                    Document.SurveySet.RoadStakePtSamplingOffestIncrement = double.Parse(textBox4.Text);
                    // radioButton2 maps to -1 and radioButton1 to +1, the same mapping Initialize
                    // uses to restore the choice.
                    bool @checked = radioButton2.Checked;
                    if (@checked)
                    {
                        Document.SurveySet.RoadStakePtSamplingDirection = -1.0;
                    }
                    else
                    {
                        Document.SurveySet.RoadStakePtSamplingDirection = 1.0;
                    }
                    this.IsStakeDefined = checkBox1.Checked;
                    // The point-kind label is kept only while the accepted station is a proposed
                    // vertex.
                    bool flag3 = !this.UpdateMode;
                    if (flag3)
                    {
                        this.PtTypeStr = string.Empty;
                    }
                    base.DialogResult = DialogResult.OK;
                }
            }
            catch
            {
                MessageBox.Show(Resources.P0637_TXT10_SamplingLenNull);
            }
        }
        /// <summary>
        /// Runs for buttonLeft (see InitializeComponent). Adds the interval to the station, but
        /// stops on a boundary if the step would reach or cross it. For the staking section, the
        /// end of section 0 is tested before its start; for the alignment, the first section's
        /// start is tested before the last section's end.
        /// </summary>
        private void stationForward_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric station or interval leaves the fields as they are.
            double num, num2;
            if (!double.TryParse(textBox1.Text, out num) || !double.TryParse(textBox2.Text, out num2))
            {
                return;
            }
            bool flag = base.Boss.Name.Equals("ctlStakeSection");
            if (flag)
            {
                // The second half of each test covers a negative interval stepping downward across
                // the boundary. The 0.0001 margin means a station already sitting on a boundary
                // does not snap there again.
                bool flag2 = (num + 0.0001 < Document.SurveySet.StakingSection.Sections[0].L0 && num + num2 >= Document.SurveySet.StakingSection.Sections[0].L0) || (num > Document.SurveySet.StakingSection.Sections[0].L0 + 0.0001 && num + num2 <= Document.SurveySet.StakingSection.Sections[0].L0);
                // Example: L0 100, Length 50, station 140, interval 20. Since 140.0001 < 150 and
                // 160 >= 150, the station snaps to 150. On the next press from 150, both tests
                // fail and the station becomes 170.
                bool flag3 = (num + 0.0001 < Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length && num + num2 >= Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length) || (num > 0.0001 + Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length && num + num2 <= Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length);
                bool flag4 = flag3;
                if (flag4)
                {
                    num = Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length;
                    // Any exception from the player is swallowed, so a failed playback does not
                    // stop the station update.
                    string str = Document.EnvironmentSet.ApplicationPath + "\\Sound\\ReachSectionEnd.wav";
                    try
                    {
                        MySoundPlayer.Play(str);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    bool flag5 = flag2;
                    if (flag5)
                    {
                        num = Document.SurveySet.StakingSection.Sections[0].L0;
                        string str = Document.EnvironmentSet.ApplicationPath + "\\Sound\\ReachSectionStart.wav";
                        try
                        {
                            MySoundPlayer.Play(str);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        num += num2;
                    }
                }
            }
            else
            {
                int num3 = 0;
                // Only the first section's start and the last section's end act as boundaries
                // here; joins between interior sections are stepped over.
                bool flag6 = (num + 0.0001 < Document.SurveySet.RoadAlignment.Sections[num3].L0 && num + num2 >= Document.SurveySet.RoadAlignment.Sections[num3].L0) || (num > Document.SurveySet.RoadAlignment.Sections[num3].L0 + 0.0001 && num + num2 <= Document.SurveySet.RoadAlignment.Sections[num3].L0);
                bool flag7 = flag6;
                if (flag7)
                {
                    num = Document.SurveySet.RoadAlignment.Sections[num3].L0;
                    string str = Document.EnvironmentSet.ApplicationPath + "\\Sound\\ReachSectionStart.wav";
                    try
                    {
                        MySoundPlayer.Play(str);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // The last section, whose L0 + Length is the end of the alignment.
                    num3 = Document.SurveySet.RoadAlignment.Sections.Length - 1;
                    bool flag8 = (num + 0.0001 < Document.SurveySet.RoadAlignment.Sections[num3].L0 + Document.SurveySet.RoadAlignment.Sections[num3].Length && num + num2 >= Document.SurveySet.RoadAlignment.Sections[num3].L0 + Document.SurveySet.RoadAlignment.Sections[num3].Length) || (num > 0.0001 + Document.SurveySet.RoadAlignment.Sections[num3].L0 + Document.SurveySet.RoadAlignment.Sections[num3].Length && num + num2 <= Document.SurveySet.RoadAlignment.Sections[num3].L0 + Document.SurveySet.RoadAlignment.Sections[num3].Length);
                    bool flag9 = flag8;
                    if (flag9)
                    {
                        num = Document.SurveySet.RoadAlignment.Sections[num3].L0 + Document.SurveySet.RoadAlignment.Sections[num3].Length;
                        string str = Document.EnvironmentSet.ApplicationPath + "\\Sound\\ReachSectionEnd.wav";
                        try
                        {
                            MySoundPlayer.Play(str);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        num += num2;
                    }
                }
            }
            // As in Initialize, the handler is detached, so stepping does not count as typing and
            // UpdateMode stays as it was.
            this.textBox1.TextChanged -= new EventHandler(this.textBox1_TextChanged);
            this.textBox1.Text = num.ToString("f3");
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
        }
        /// <summary>
        /// Wired to buttonRight. Mirrors stationForward_Click but subtracts the interval, and it
        /// tests the start boundary before the end in both cases. TryParse makes a non-numeric
        /// station or interval return without any change.
        /// </summary>
        private void buttonLeft_Click(object sender, EventArgs e)
        {
            double num, num2;
            if (!double.TryParse(textBox1.Text, out num) || !double.TryParse(textBox2.Text, out num2))
            {
                return;
            }
            bool flag = base.Boss.Name.Equals("ctlStakeSection");
            if (flag)
            {
                // The start test has no 0.0001 margin, but its strict comparisons still let a
                // station sitting exactly on L0 step away. Example: L0 100, station 110, interval
                // 20 gives 110 > 100 and 90 <= 100, so the station snaps to 100. From 100 it moves
                // on to 80.
                bool flag2 = (num > Document.SurveySet.StakingSection.Sections[0].L0 && num - num2 <= Document.SurveySet.StakingSection.Sections[0].L0) || (num < Document.SurveySet.StakingSection.Sections[0].L0 && num - num2 >= Document.SurveySet.StakingSection.Sections[0].L0);
                // The end test does carry the margin. It is used only when the start test fails.
                bool flag3 = (num > 0.0001 + Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length && num - num2 <= Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length) || (num + 0.0001 < Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length && num - num2 >= Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length);
                bool flag4 = flag2;
                if (flag4)
                {
                    num = Document.SurveySet.StakingSection.Sections[0].L0;
                    string str = Document.EnvironmentSet.ApplicationPath + "\\Sound\\ReachSectionStart.wav";
                    try
                    {
                        MySoundPlayer.Play(str);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    bool flag5 = flag3;
                    if (flag5)
                    {
                        num = Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length;
                        string str = Document.EnvironmentSet.ApplicationPath + "\\Sound\\ReachSectionEnd.wav";
                        try
                        {
                            MySoundPlayer.Play(str);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        num -= num2;
                    }
                }
            }
            else
            {
                // Same rule applied to the alignment: the first section's start, then the last
                // section's end.
                bool flag6 = (num > Document.SurveySet.RoadAlignment.Sections[0].L0 && num - num2 <= Document.SurveySet.RoadAlignment.Sections[0].L0) || (num < Document.SurveySet.RoadAlignment.Sections[0].L0 && num - num2 >= Document.SurveySet.RoadAlignment.Sections[0].L0);
                bool flag7 = flag6;
                if (flag7)
                {
                    num = Document.SurveySet.RoadAlignment.Sections[0].L0;
                    string str = Document.EnvironmentSet.ApplicationPath + "\\Sound\\ReachSectionStart.wav";
                    try
                    {
                        MySoundPlayer.Play(str);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    int num3 = Document.SurveySet.RoadAlignment.Sections.Length - 1;
                    bool flag8 = (num > Document.SurveySet.RoadAlignment.Sections[num3].L0 + Document.SurveySet.RoadAlignment.Sections[num3].Length && num - num2 <= Document.SurveySet.RoadAlignment.Sections[num3].L0 + Document.SurveySet.RoadAlignment.Sections[num3].Length) || (num < Document.SurveySet.RoadAlignment.Sections[num3].L0 + Document.SurveySet.RoadAlignment.Sections[num3].Length && num - num2 >= Document.SurveySet.RoadAlignment.Sections[num3].L0 + Document.SurveySet.RoadAlignment.Sections[num3].Length);
                    bool flag9 = flag8;
                    if (flag9)
                    {
                        num = Document.SurveySet.RoadAlignment.Sections[num3].L0 + Document.SurveySet.RoadAlignment.Sections[num3].Length;
                        string str = Document.EnvironmentSet.ApplicationPath + "\\Sound\\ReachSectionEnd.wav";
                        try
                        {
                            MySoundPlayer.Play(str);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        num -= num2;
                    }
                }
            }
            this.textBox1.TextChanged -= new EventHandler(this.textBox1_TextChanged);
            this.textBox1.Text = num.ToString("f3");
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
        }
        /// <summary>
        /// Wired to buttonUp. Lowers the offset by one increment, for example 2.5 - 0.5 = 2. The
        /// result uses default formatting rather than the three decimals used for stations.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            double num, num2;
            if (!double.TryParse(textBox3.Text, out num) || !double.TryParse(textBox4.Text, out num2))
            {
                return;
            }
            num -= num2;
            textBox3.Text = num.ToString();
        }
        /// <summary>
        /// Wired to buttonDown. Raises the offset by one increment. An empty or non-numeric offset
        /// or increment leaves the field unchanged.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            double num, num2;
            if (!double.TryParse(textBox3.Text, out num) || !double.TryParse(textBox4.Text, out num2))
            {
                return;
            }
            num += num2;
            textBox3.Text = num.ToString();
        }
        /// <summary>
        /// Reached by the Cancel button and by Escape through RegistAccelerator; nothing is written
        /// to SurveySet.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Returns true with stationValue set when a boundary or vertex lies in the next step. The
        /// window opens just after RoadStakePtSamplingStation, the last accepted station. For the
        /// staking section it closes at that station + interval and never sets UpdateMode. For the
        /// alignment it closes at oldStation + interval, and a hit sets UpdateMode and ptType.
        /// </summary>
        private bool TryGetVertexStation(ref double stationValue, ref string ptType)
        {
            bool flag = base.Boss.Name.Equals("ctlStakeSection");
            bool result;
            if (flag)
            {
                // Staking-section hits are not treated as vertices, so OK still moves oldStation
                // onto them.
                this.UpdateMode = false;
                bool flag2 = (Document.SurveySet.RoadStakePtSamplingStation < Document.SurveySet.StakingSection.Sections[0].L0 && Document.SurveySet.RoadStakePtSamplingStation + Document.SurveySet.RoadStakePtSamplingStationInterval >= Document.SurveySet.StakingSection.Sections[0].L0) || (Document.SurveySet.RoadStakePtSamplingStation > Document.SurveySet.StakingSection.Sections[0].L0 && Document.SurveySet.RoadStakePtSamplingStation + Document.SurveySet.RoadStakePtSamplingStationInterval <= Document.SurveySet.StakingSection.Sections[0].L0);
                bool flag3 = flag2;
                if (flag3)
                {
                    stationValue = Document.SurveySet.StakingSection.Sections[0].L0;
                    result = true;
                }
                else
                {
                    bool flag4 = (Document.SurveySet.RoadStakePtSamplingStation < Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length && Document.SurveySet.RoadStakePtSamplingStation + Document.SurveySet.RoadStakePtSamplingStationInterval >= Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length) || (Document.SurveySet.RoadStakePtSamplingStation > Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length && Document.SurveySet.RoadStakePtSamplingStation + Document.SurveySet.RoadStakePtSamplingStationInterval <= Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length);
                    bool flag5 = flag4;
                    if (flag5)
                    {
                        stationValue = Document.SurveySet.StakingSection.Sections[0].L0 + Document.SurveySet.StakingSection.Sections[0].Length;
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            else
            {
                // If the alignment start falls in the window in either direction, it is proposed
                // and labelled with Resources.P0774_RB_LineStart.
                bool flag6 = (Document.SurveySet.RoadAlignment.Sections[0].L0 > Document.SurveySet.RoadStakePtSamplingStation && Document.SurveySet.RoadAlignment.Sections[0].L0 <= oldStation + Document.SurveySet.RoadStakePtSamplingStationInterval) || (Document.SurveySet.RoadAlignment.Sections[0].L0 < Document.SurveySet.RoadStakePtSamplingStation && Document.SurveySet.RoadAlignment.Sections[0].L0 >= oldStation + Document.SurveySet.RoadStakePtSamplingStationInterval);
                bool flag7 = flag6;
                if (flag7)
                {
                    stationValue = Document.SurveySet.RoadAlignment.Sections[0].L0;
                    this.UpdateMode = true;
                    ptType = Resources.P0774_RB_LineStart;
                    result = true;
                }
        		else
        		{
        		    int num = 0;
        		    bool found = false;
        		    // Sections are checked in array order, and the first section whose start or
        		    // midpoint passes CheckSectionVertex supplies the station and label.
        		    while (num < Document.SurveySet.RoadAlignment.Sections.Length)
        		    {
        		        bool flag8 = this.CheckSectionVertex(Document.SurveySet.RoadAlignment.Sections[num], Document.SurveySet.RoadStakePtSamplingStation, oldStation + Document.SurveySet.RoadStakePtSamplingStationInterval, ref stationValue, ref ptType);
                        bool flag9 = flag8;
                        if (flag9)
                        {
                            found = true;
                            break;
                        }
        		        num++;
        		    }
        		    if (found)
        		    {
        		        this.UpdateMode = true;
        		        result = true;
        		    }
        		    else
        		    {
        		        // After the loop, num equals Sections.Length, so num - 1 is the last
        		        // section and its end is tested as the end of the alignment.
        		        bool flag10 = (Document.SurveySet.RoadAlignment.Sections[num - 1].L0 + Document.SurveySet.RoadAlignment.Sections[num - 1].Length > Document.SurveySet.RoadStakePtSamplingStation && Document.SurveySet.RoadAlignment.Sections[num - 1].L0 + Document.SurveySet.RoadAlignment.Sections[num - 1].Length <= oldStation + Document.SurveySet.RoadStakePtSamplingStationInterval) || (Document.SurveySet.RoadAlignment.Sections[num - 1].L0 + Document.SurveySet.RoadAlignment.Sections[num - 1].Length < Document.SurveySet.RoadStakePtSamplingStation && Document.SurveySet.RoadAlignment.Sections[num - 1].L0 + Document.SurveySet.RoadAlignment.Sections[num - 1].Length >= oldStation + Document.SurveySet.RoadStakePtSamplingStationInterval);
        		        bool flag11 = flag10;
        		        if (flag11)
        		        {
        		            stationValue = Document.SurveySet.RoadAlignment.Sections[num - 1].L0 + Document.SurveySet.RoadAlignment.Sections[num - 1].Length;
        		            this.UpdateMode = true;
        		            ptType = Resources.P0775_RB_LineEnd;
        		            result = true;
        		        }
        		        else
        		        {
        		            // With no hit, UpdateMode is cleared, so OK treats the fallback
        		            // oldStation + interval as a regular station.
        		            this.UpdateMode = false;
        		            result = false;
        		        }
        		    }
        		}
            }
            return result;
        }
    	/// <summary>
    	/// Tests one section against the window (nearestTotalStation, curTotalStation]: first its
    	/// start, then, for a section with equal nonzero KA and KB, its midpoint. The point must
    	/// lie more than 0.0001 beyond nearestTotalStation, so the station just accepted is not
    	/// found again.
    	/// </summary>
    	private bool CheckSectionVertex(RoadAlgorithm.RoadSection section, double nearestTotalStation, double curTotalStation, ref double vertexAlignmentTotalStation, ref string vertexPtType)
        {
            bool flag = section.L0 - nearestTotalStation > 0.0001 && section.L0 <= curTotalStation;
            bool result;
            if (flag)
            {
                vertexAlignmentTotalStation = section.L0;
                // The label is chosen from the KA/KB pair: zero then nonzero, equal and nonzero,
                // nonzero then zero, or both zero. When KA and KB differ and both are nonzero,
                // vertexPtType keeps the value passed in.
                bool flag2 = section.KA == 0.0 && section.KB != 0.0;
                if (flag2)
                {
                    vertexPtType = Resources.P0777_ckhxlx_JdZH1;
                }
                else
                {
                    bool flag3 = section.KA == section.KB && section.KB != 0.0;
                    if (flag3)
                    {
                        vertexPtType = Resources.P0778_ckhxlx_JdZH2;
                    }
                    else
                    {
                        bool flag4 = section.KA != 0.0 && section.KB == 0.0;
                        if (flag4)
                        {
                            vertexPtType = Resources.P0779_ckhxlx_JdZH3;
                        }
                        else
                        {
                            bool flag5 = section.KA == section.KB && section.KB == 0.0;
                            if (flag5)
                            {
                                vertexPtType = Resources.P0780_ckhxlx_JdZH4;
                            }
                        }
                    }
                }
                result = true;
            }
            else
            {
                // Example: L0 200, Length 60, KA = KB = 0.002, window (205, 240]. The start fails
                // because 200 - 205 < 0, but the midpoint 230 lies inside, so 230 is returned.
                bool flag6 = section.KA == section.KB && section.KB != 0.0 && section.L0 + section.Length / 2.0 - nearestTotalStation > 0.0001 && section.L0 + section.Length / 2.0 <= curTotalStation;
                if (flag6)
                {
                    vertexAlignmentTotalStation = section.L0 + section.Length / 2.0;
                    vertexPtType = Resources.P0781_ckhxlx_JdDQ;
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the first of ZH_S, HY_S, HY_S + L3 / 2, YH_S and HZ_S, checked in that order,
        /// that lies more than 0.0001 past nearestTotalStation and at or before curTotalStation.
        /// Returns false when none does.
        /// </summary>
        private bool CheckVertexStation(RoadAlgorithm.JDData vertex, double nearestTotalStation, double curTotalStation, ref double vertexAlignmentTotalStation)
        {
            bool flag = vertex.ZH_S - nearestTotalStation > 0.0001 && vertex.ZH_S <= curTotalStation;
            bool result;
            if (flag)
            {
                vertexAlignmentTotalStation = vertex.ZH_S;
                result = true;
            }
            else
            {
                bool flag2 = vertex.HY_S - nearestTotalStation > 0.0001 && vertex.HY_S <= curTotalStation;
                if (flag2)
                {
                    vertexAlignmentTotalStation = vertex.HY_S;
                    result = true;
                }
                else
                {
                    bool flag3 = vertex.HY_S + vertex.L3 / 2.0 - nearestTotalStation > 0.0001 && vertex.HY_S + vertex.L3 / 2.0 <= curTotalStation;
                    if (flag3)
                    {
                        vertexAlignmentTotalStation = vertex.HY_S + vertex.L3 / 2.0;
                        result = true;
                    }
                    else
                    {
                        bool flag4 = vertex.YH_S - nearestTotalStation > 0.0001 && vertex.YH_S <= curTotalStation;
                        if (flag4)
                        {
                            vertexAlignmentTotalStation = vertex.YH_S;
                            result = true;
                        }
                        else
                        {
                            bool flag5 = vertex.HZ_S - nearestTotalStation > 0.0001 && vertex.HZ_S <= curTotalStation;
                            if (flag5)
                            {
                                vertexAlignmentTotalStation = vertex.HZ_S;
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Enter runs the OK handler and Escape runs the Cancel handler, registered through the
        /// base form's AddKey.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this.buttonOK, Keys.Return, new EventHandler(this.buttonOK_Click));
            base.AddKey(this.buttonCancel, Keys.Escape, new EventHandler(this.buttonCancel_Click));
        }
        /// <summary>
        /// Any change to the station text ends UpdateMode, so an edited station is stored as a
        /// regular one on OK. Code that sets textBox1 detaches this handler first.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            this.UpdateMode = false;
        }
        /// <summary>
        /// Releases the container that owns the designer-created buttons, then lets the base form
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The Click wiring is crossed: buttonLeft runs stationForward_Click,
        /// buttonRight runs buttonLeft_Click, buttonDown runs buttonUp_Click, and buttonUp runs
        /// buttonDown_Click. textBox1's TextChanged is hooked here, and radioButton2 starts checked
        /// until Initialize sets the direction.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStakeSamplePoint));
            this.labelX13 = new System.Windows.Forms.Label();
            this.labelX14 = new System.Windows.Forms.Label();
            this.labelX11 = new System.Windows.Forms.Label();
            this.labelX12 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.buttonLeft = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.buttonRight = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.buttonDown = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.buttonUp = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.textBox1 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.textBox2 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.textBox3 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.textBox4 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.buttonCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.buttonOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // labelX13
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.Name = "labelX13";
            // labelX14
            resources.ApplyResources(this.labelX14, "labelX14");
            this.labelX14.Name = "labelX14";
            // labelX11
            resources.ApplyResources(this.labelX11, "labelX11");
            this.labelX11.Name = "labelX11";
            // labelX12
            resources.ApplyResources(this.labelX12, "labelX12");
            this.labelX12.Name = "labelX12";
            // radioButton1
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = false;
            // radioButton2
            this.radioButton2.Checked = true;
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            // buttonLeft
            this.buttonLeft.AsSwitch = false;
            this.buttonLeft.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonLeft.ButtonBackground")));
            this.buttonLeft.ButtonBorder = true;
            this.buttonLeft.ButtonBorderColor = System.Drawing.Color.Black;
            this.buttonLeft.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonLeft.ButtonBorderWidth = 1;
            this.buttonLeft.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonLeft.ButtonTransparanceBackground = true;
            this.buttonLeft.Checked = false;
            this.buttonLeft.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonLeft.FlatApperance = false;
            resources.ApplyResources(this.buttonLeft, "buttonLeft");
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Click += new System.EventHandler(this.stationForward_Click);
            // buttonRight
            this.buttonRight.AsSwitch = false;
            this.buttonRight.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonRight.ButtonBackground")));
            this.buttonRight.ButtonBorder = true;
            this.buttonRight.ButtonBorderColor = System.Drawing.Color.Black;
            this.buttonRight.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonRight.ButtonBorderWidth = 1;
            this.buttonRight.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonRight.ButtonTransparanceBackground = true;
            this.buttonRight.Checked = false;
            this.buttonRight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonRight.FlatApperance = false;
            resources.ApplyResources(this.buttonRight, "buttonRight");
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Click += new System.EventHandler(this.buttonLeft_Click);
            // buttonDown
            this.buttonDown.AsSwitch = false;
            this.buttonDown.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonDown.ButtonBackground")));
            this.buttonDown.ButtonBorder = true;
            this.buttonDown.ButtonBorderColor = System.Drawing.Color.Black;
            this.buttonDown.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonDown.ButtonBorderWidth = 1;
            this.buttonDown.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonDown.ButtonTransparanceBackground = true;
            this.buttonDown.Checked = false;
            this.buttonDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonDown.FlatApperance = false;
            resources.ApplyResources(this.buttonDown, "buttonDown");
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Click += new System.EventHandler(this.buttonUp_Click);
            // buttonUp
            this.buttonUp.AsSwitch = false;
            this.buttonUp.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonUp.ButtonBackground")));
            this.buttonUp.ButtonBorder = true;
            this.buttonUp.ButtonBorderColor = System.Drawing.Color.Black;
            this.buttonUp.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonUp.ButtonBorderWidth = 1;
            this.buttonUp.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonUp.ButtonTransparanceBackground = true;
            this.buttonUp.Checked = false;
            this.buttonUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonUp.FlatApperance = false;
            resources.ApplyResources(this.buttonUp, "buttonUp");
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Click += new System.EventHandler(this.buttonDown_Click);
            // textBox1
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox1.CaptionText = "";
            this.textBox1.data = 0D;
            this.textBox1.InputType = QUADATIA.UI.InputType.Numeric;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Max = 1.7976931348623157E+308;
            this.textBox1.Min = -2147483648D;
            this.textBox1.Name = "textBox1";
            this.textBox1.Sign = true;
            this.textBox1.Tag = "";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // textBox2
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox2.CaptionText = "";
            this.textBox2.data = 0D;
            this.textBox2.InputType = QUADATIA.UI.InputType.Numeric;
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Max = 1.7976931348623157E+308;
            this.textBox2.Min = -2147483648D;
            this.textBox2.Name = "textBox2";
            this.textBox2.Sign = true;
            this.textBox2.Tag = "";
            // textBox3
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox3.CaptionText = "";
            this.textBox3.data = 0D;
            this.textBox3.InputType = QUADATIA.UI.InputType.Numeric;
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Max = 1.7976931348623157E+308;
            this.textBox3.Min = -2147483648D;
            this.textBox3.Name = "textBox3";
            this.textBox3.Sign = true;
            this.textBox3.Tag = "";
            // textBox4
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox4.CaptionText = "";
            this.textBox4.data = 0D;
            this.textBox4.InputType = QUADATIA.UI.InputType.Numeric;
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Max = 1.7976931348623157E+308;
            this.textBox4.Min = -2147483648D;
            this.textBox4.Name = "textBox4";
            this.textBox4.Sign = true;
            this.textBox4.Tag = "";
            // buttonCancel
            this.buttonCancel.AsSwitch = false;
            this.buttonCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonCancel.ButtonBackground")));
            this.buttonCancel.ButtonBorder = true;
            this.buttonCancel.ButtonBorderColor = System.Drawing.Color.White;
            this.buttonCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonCancel.ButtonBorderWidth = 1;
            this.buttonCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonCancel.ButtonTransparanceBackground = true;
            this.buttonCancel.Checked = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonCancel.FlatApperance = false;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Tag = "";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // buttonOK
            this.buttonOK.AsSwitch = false;
            this.buttonOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonOK.ButtonBackground")));
            this.buttonOK.ButtonBorder = true;
            this.buttonOK.ButtonBorderColor = System.Drawing.Color.White;
            this.buttonOK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonOK.ButtonBorderWidth = 1;
            this.buttonOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonOK.ButtonTransparanceBackground = true;
            this.buttonOK.Checked = false;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOK.FlatApperance = false;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.ForeColor = System.Drawing.Color.White;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Tag = "";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // label16
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // label15
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // checkBox1
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            // frmStakeSamplePoint
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonRight);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonLeft);
            this.Controls.Add(this.labelX11);
            this.Controls.Add(this.labelX12);
            this.Controls.Add(this.labelX14);
            this.Controls.Add(this.labelX13);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmStakeSamplePoint";
            this.ResumeLayout(false);
        }
    }
}
