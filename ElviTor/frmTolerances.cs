/*
 * A modal dialog for viewing and editing the survey tolerances stored in Document.SurveySet.
 * Initialize copies six numeric values into text boxes and turns the solution-tolerance enum into
 * a combo-box index. The OK handler parses the six boxes, writes them back, turns the combo index
 * back into the enum and closes with OK. Cancel closes without writing anything. One lazily
 * created instance is shared through Instance, and Enter and Escape run the same handlers as the
 * two buttons.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QUADATIA;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class frmTolerances : FormEx
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance.
        /// </summary>
        private static frmTolerances instance;

        private IContainer components;
        private ComboBox cmbSolutionTolerance;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private QUADATIATextBox txtHRMS;
        private QUADATIATextBox txtVRMS;
        private QUADATIATextBox txtProjection;
        private QUADATIATextBox txtStakeTolerance;
        private QUADATIATextBox txtStakeReminderTolerance;
        private QUADATIATextBox txtCSTolerance;
        private QUADATIAButton tbCancel;
        private QUADATIAButton btnOK;
        private Label label8;
        private Label label9;

        /// <summary>
        /// 单例实例
        /// </summary>
        public static frmTolerances Instance
        {
            get
            {
                // The first access constructs the form, and every later access returns that same
                // object.
                if (instance == null)
                {
                    instance = new frmTolerances();
                }
                return instance;
            }
        }

        /// <summary>
        /// Stores the caller in Boss and then shows the form modally. The result is whatever the OK
        /// or Cancel handler writes to DialogResult.
        /// </summary>
        public DialogResult ShowDialog(Control boss)
        {
            Boss = boss;
            return ShowDialog();
        }

        /// <summary>实例化frmTolerances对象</summary>
        public frmTolerances()
        {
            InitializeComponent();
            this.KeepWhenClosing = true;
        }

        /// <summary>加载配置。</summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Each run overwrites the boxes from Document.SurveySet, so text left in them from an
            // earlier showing is replaced.
            this.txtHRMS.Text = Document.SurveySet.HRMSTolerance.ToString();
            this.txtVRMS.Text = Document.SurveySet.VRMSTolerance.ToString();
            this.txtStakeTolerance.Text = Document.SurveySet.StakeTolerance.ToString();
            this.txtStakeReminderTolerance.Text = Document.SurveySet.StakeReminderTolerance.ToString();
            this.txtProjection.Text = Document.SurveySet.RoadProjectionGoal.ToString();

            // The case order must match the combo items added in InitializeComponent and the
            // reverse switch in btnOK_Click. For example, Hrtk selects index 2, and index 2 maps
            // back to Hrtk. Any other enum value leaves the current selection unchanged.
            switch (Document.SurveySet.SolutionTolerance)
            {
                case GpsPositionType.Autonomy:
                    this.cmbSolutionTolerance.SelectedIndex = 0;
                    break;
                case GpsPositionType.AutonomyIntegratedNavigation:
                    this.cmbSolutionTolerance.SelectedIndex = 1;
                    break;
                case GpsPositionType.Hrtk:
                    this.cmbSolutionTolerance.SelectedIndex = 2;
                    break;
                case GpsPositionType.HrtkIntegratedNavigation:
                    this.cmbSolutionTolerance.SelectedIndex = 3;
                    break;
                case GpsPositionType.Psrdif:
                    this.cmbSolutionTolerance.SelectedIndex = 4;
                    break;
                default:
                    break;
            }
            
            this.txtCSTolerance.Text = Document.SurveySet.CrossSectionSurveyTolerance.ToString();
        }
        

        /// <summary>
        /// All six fields are parsed before any is stored, so if a field fails to parse, no setting
        /// changes and the dialog remains open with an error.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // double.Parse reads with the current culture. An empty or non-numeric box throws,
                // and control jumps to the catch block.
                double projection = double.Parse(this.txtProjection.Text);
                double hrms = double.Parse(this.txtHRMS.Text);
                double vrms = double.Parse(this.txtVRMS.Text);
                double stake = double.Parse(this.txtStakeTolerance.Text);
                double stakeReminder = double.Parse(this.txtStakeReminderTolerance.Text);
                double crossSection = double.Parse(this.txtCSTolerance.Text);

                Document.SurveySet.RoadProjectionGoal = projection;

                Document.SurveySet.HRMSTolerance = hrms;
                Document.SurveySet.VRMSTolerance = vrms;
                Document.SurveySet.StakeTolerance = stake;
                Document.SurveySet.StakeReminderTolerance = stakeReminder;
                Document.SurveySet.CrossSectionSurveyTolerance = crossSection;
                // Index -1 (no selection) or any index above 4 falls to default, which leaves
                // SolutionTolerance as it was.
                switch (this.cmbSolutionTolerance.SelectedIndex)
                {
                    case 0:
                        Document.SurveySet.SolutionTolerance = GpsPositionType.Autonomy;
                        break;
                    case 1:
                        Document.SurveySet.SolutionTolerance = GpsPositionType.AutonomyIntegratedNavigation;
                        break;
                    case 2:
                        Document.SurveySet.SolutionTolerance = GpsPositionType.Hrtk;
                        break;
                    case 3:
                        Document.SurveySet.SolutionTolerance = GpsPositionType.HrtkIntegratedNavigation;
                        break;
                    case 4:
                        Document.SurveySet.SolutionTolerance = GpsPositionType.Psrdif;
                        break;
                    default:
                        break;
                }
                // Setting DialogResult here is what closes the modal dialog, and it runs only
                // after every parse and assignment has succeeded.
                DialogResult = DialogResult.OK;
            }
            catch
            {
                // The catch accepts any exception from the try block and shows a message taken
                // from resources.
                MessageBox.Show(ElviTor.Properties.Resources.alq());
            }
        }
        private void tbCancel_Click(object sender, EventArgs e)
        {
            // No values are written back, so Document.SurveySet keeps its earlier settings.
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 注册快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // The keyboard shortcuts call the click handlers directly, so they follow the same
            // parse-and-store path and the same closing rules as the buttons.
            this.AddKey(this.btnOK, Keys.Enter, this.btnOK_Click);
            this.AddKey(this.tbCancel, Keys.Escape, this.tbCancel_Click);
        }

        protected override void Dispose(bool disposing)
        {
            // components was passed to both buttons' constructors in InitializeComponent, and it
            // is disposed together with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies their resources. The five combo items are added in the
        /// order that both index switches depend on. Both buttons have DialogResult None, so the
        /// form closes only when a handler sets DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTolerances));
            this.cmbSolutionTolerance = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.tbCancel = new QUADATIAButton(this.components);
            this.txtHRMS = new QUADATIATextBox();
            this.txtVRMS = new QUADATIATextBox();
            this.txtProjection = new QUADATIATextBox();
            this.txtStakeTolerance = new QUADATIATextBox();
            this.txtStakeReminderTolerance = new QUADATIATextBox();
            this.txtCSTolerance = new QUADATIATextBox();
            this.btnOK = new QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // cmbSolutionTolerance
            // 
            resources.ApplyResources(this.cmbSolutionTolerance, "cmbSolutionTolerance");
            this.cmbSolutionTolerance.Items.Add(resources.GetString("cmbSolutionTolerance.Items"));
            this.cmbSolutionTolerance.Items.Add(resources.GetString("cmbSolutionTolerance.Items1"));
            this.cmbSolutionTolerance.Items.Add(resources.GetString("cmbSolutionTolerance.Items2"));
            this.cmbSolutionTolerance.Items.Add(resources.GetString("cmbSolutionTolerance.Items3"));
            this.cmbSolutionTolerance.Items.Add(resources.GetString("cmbSolutionTolerance.Items4"));
            this.cmbSolutionTolerance.Name = "cmbSolutionTolerance";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // tbCancel
            // 
            this.tbCancel.AsSwitch = false;
            this.tbCancel.ButtonBackground = (Image)resources.GetObject("tbCancel.ButtonBackground");
            this.tbCancel.ButtonBorder = true;
            this.tbCancel.ButtonBorderColor = Color.White;
            this.tbCancel.ButtonBorderPressedColor = Color.Black;
            this.tbCancel.ButtonBorderWidth = 1;
            this.tbCancel.ButtonPressedColor = Color.LightBlue;
            this.tbCancel.ButtonTransparanceBackground = true;
            this.tbCancel.Checked = false;
            this.tbCancel.DialogResult = DialogResult.None;
            this.tbCancel.FlatApperance = false;
            resources.ApplyResources(this.tbCancel, "tbCancel");
            this.tbCancel.ForeColor = Color.White;
            this.tbCancel.Name = "tbCancel";
            this.tbCancel.Tag = "";
            this.tbCancel.Click += new EventHandler(this.tbCancel_Click);
            // 
            // txtHRMS
            // 
            this.txtHRMS.BorderStyle = BorderStyle.Fixed3D;
            this.txtHRMS.CaptionText = "";
            this.txtHRMS.data = 0d;
            resources.ApplyResources(this.txtHRMS, "txtHRMS");
            this.txtHRMS.InputType = InputType.Double;
            this.txtHRMS.Name = "txtHRMS";
            this.txtHRMS.Tag = "";
            // 
            // txtVRMS
            // 
            this.txtVRMS.BorderStyle = BorderStyle.Fixed3D;
            this.txtVRMS.CaptionText = "";
            this.txtVRMS.data = 0d;
            resources.ApplyResources(this.txtVRMS, "txtVRMS");
            this.txtVRMS.InputType = InputType.Double;
            this.txtVRMS.Name = "txtVRMS";
            this.txtVRMS.Tag = "";
            // 
            // txtProjection
            // 
            this.txtProjection.BorderStyle = BorderStyle.Fixed3D;
            this.txtProjection.CaptionText = "";
            this.txtProjection.data = 0d;
            resources.ApplyResources(this.txtProjection, "txtProjection");
            this.txtProjection.InputType = InputType.Double;
            this.txtProjection.Name = "txtProjection";
            this.txtProjection.Tag = "";
            // 
            // txtStakeTolerance
            // 
            this.txtStakeTolerance.BorderStyle = BorderStyle.Fixed3D;
            this.txtStakeTolerance.CaptionText = "";
            this.txtStakeTolerance.data = 0d;
            resources.ApplyResources(this.txtStakeTolerance, "txtStakeTolerance");
            this.txtStakeTolerance.InputType = InputType.Double;
            this.txtStakeTolerance.Name = "txtStakeTolerance";
            this.txtStakeTolerance.Tag = "";
            // 
            // txtStakeReminderTolerance
            // 
            this.txtStakeReminderTolerance.BorderStyle = BorderStyle.Fixed3D;
            this.txtStakeReminderTolerance.CaptionText = "";
            this.txtStakeReminderTolerance.data = 0d;
            resources.ApplyResources(this.txtStakeReminderTolerance, "txtStakeReminderTolerance");
            this.txtStakeReminderTolerance.InputType = InputType.Double;
            this.txtStakeReminderTolerance.Name = "txtStakeReminderTolerance";
            this.txtStakeReminderTolerance.Tag = "";
            // 
            // txtCSTolerance
            // 
            this.txtCSTolerance.BorderStyle = BorderStyle.Fixed3D;
            this.txtCSTolerance.CaptionText = "";
            this.txtCSTolerance.data = 0d;
            resources.ApplyResources(this.txtCSTolerance, "txtCSTolerance");
            this.txtCSTolerance.InputType = InputType.Double;
            this.txtCSTolerance.Name = "txtCSTolerance";
            this.txtCSTolerance.Tag = "";
            // 
            // btnOK
            // 
            this.btnOK.AsSwitch = false;
            this.btnOK.ButtonBackground = (Image)resources.GetObject("btnOK.ButtonBackground");
            this.btnOK.ButtonBorder = true;
            this.btnOK.ButtonBorderColor = Color.White;
            this.btnOK.ButtonBorderPressedColor = Color.Black;
            this.btnOK.ButtonBorderWidth = 1;
            this.btnOK.ButtonPressedColor = Color.LightBlue;
            this.btnOK.ButtonTransparanceBackground = true;
            this.btnOK.Checked = false;
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.FlatApperance = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // frmTolerances
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtStakeTolerance);
            this.Controls.Add(this.txtStakeReminderTolerance);
            this.Controls.Add(this.txtCSTolerance);
            this.Controls.Add(this.txtProjection);
            this.Controls.Add(this.txtVRMS);
            this.Controls.Add(this.txtHRMS);
            this.Controls.Add(this.cmbSolutionTolerance);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmTolerances";
            this.ResumeLayout(false);
        }
    }
}
