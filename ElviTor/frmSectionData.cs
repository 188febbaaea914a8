/*
 * Lets the user pick one of three section kinds (line, curve, spiral) and turns the chosen
 * editor's values into the single road section used for staking. The form is a lazily created
 * singleton that is shown modally through ShowDialog(boss). Each section button, or its
 * accelerator key, opens its editor with this form as owner. When the editor reports OK, the
 * handler parses the editor's values into a new RoadSection and writes it into Document.SurveySet,
 * along with the start station and the staking point.
 */
namespace ElviTor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using QUADATIA.UI.Controls;

    public class frmSectionData : FormEx
    {
        private IContainer components;
        private QUADATIAButton LineSectionbutton;
        private QUADATIAButton CurveSectionbutton;
        private QUADATIAButton S_LineSectionbutton;
        private QUADATIAButton cancelButton;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Backing field for Instance; nothing in this class clears it once it is set.
        /// </summary>
        private static frmSectionData _default;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmSectionData));
            this.LineSectionbutton = new QUADATIAButton(this.components);
            this.CurveSectionbutton = new QUADATIAButton(this.components);
            this.S_LineSectionbutton = new QUADATIAButton(this.components);
            this.cancelButton = new QUADATIAButton(this.components);
            this.label2 = new Label();
            this.label1 = new Label();
            base.SuspendLayout();
            manager.ApplyResources(this.LineSectionbutton, "LineSectionBackup");
            this.LineSectionbutton.AsSwitch = false;
            this.LineSectionbutton.ButtonBackground = (Image) manager.GetObject("LineSectionBackup.ButtonBackground");
            this.LineSectionbutton.ButtonBorder = true;
            this.LineSectionbutton.ButtonBorderColor = Color.Black;
            this.LineSectionbutton.ButtonBorderPressedColor = Color.Black;
            this.LineSectionbutton.ButtonBorderWidth = 1;
            this.LineSectionbutton.ButtonPressedColor = Color.LightBlue;
            this.LineSectionbutton.ButtonTransparanceBackground = true;
            this.LineSectionbutton.Checked = false;
            this.LineSectionbutton.DialogResult = DialogResult.OK;
            this.LineSectionbutton.FlatApperance = false;
            this.LineSectionbutton.Name = "LineSectionbutton";
            this.LineSectionbutton.Click += new EventHandler(this.LineSectionbutton_Click);
            manager.ApplyResources(this.CurveSectionbutton, "CurveSectionBackup");
            this.CurveSectionbutton.AsSwitch = false;
            this.CurveSectionbutton.ButtonBackground = (Image) manager.GetObject("CurveSectionBackup.ButtonBackground");
            this.CurveSectionbutton.ButtonBorder = true;
            this.CurveSectionbutton.ButtonBorderColor = Color.Black;
            this.CurveSectionbutton.ButtonBorderPressedColor = Color.Black;
            this.CurveSectionbutton.ButtonBorderWidth = 1;
            this.CurveSectionbutton.ButtonPressedColor = Color.LightBlue;
            this.CurveSectionbutton.ButtonTransparanceBackground = true;
            this.CurveSectionbutton.Checked = false;
            this.CurveSectionbutton.DialogResult = DialogResult.OK;
            this.CurveSectionbutton.FlatApperance = false;
            this.CurveSectionbutton.Name = "CurveSectionbutton";
            this.CurveSectionbutton.Click += new EventHandler(this.CurveSectionbutton_Click);
            manager.ApplyResources(this.S_LineSectionbutton, "S_LineSectionBackup");
            this.S_LineSectionbutton.AsSwitch = false;
            this.S_LineSectionbutton.ButtonBackground = (Image) manager.GetObject("S_LineSectionBackup.ButtonBackground");
            this.S_LineSectionbutton.ButtonBorder = true;
            this.S_LineSectionbutton.ButtonBorderColor = Color.Black;
            this.S_LineSectionbutton.ButtonBorderPressedColor = Color.Black;
            this.S_LineSectionbutton.ButtonBorderWidth = 1;
            this.S_LineSectionbutton.ButtonPressedColor = Color.LightBlue;
            this.S_LineSectionbutton.ButtonTransparanceBackground = true;
            this.S_LineSectionbutton.Checked = false;
            this.S_LineSectionbutton.DialogResult = DialogResult.OK;
            this.S_LineSectionbutton.FlatApperance = false;
            this.S_LineSectionbutton.Name = "S_LineSectionbutton";
            this.S_LineSectionbutton.Click += new EventHandler(this.S_LineSectionbutton_Click);
            manager.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.AsSwitch = false;
            this.cancelButton.ButtonBackground = (Image) manager.GetObject("cancelButton.ButtonBackground");
            this.cancelButton.ButtonBorder = true;
            this.cancelButton.ButtonBorderColor = Color.White;
            this.cancelButton.ButtonBorderPressedColor = Color.Black;
            this.cancelButton.ButtonBorderWidth = 1;
            this.cancelButton.ButtonPressedColor = Color.LightBlue;
            this.cancelButton.ButtonTransparanceBackground = true;
            this.cancelButton.Checked = false;
            this.cancelButton.DialogResult = DialogResult.None;
            this.cancelButton.FlatApperance = false;
            this.cancelButton.ForeColor = Color.White;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Tag = "%ui_Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            manager.ApplyResources(this, "$this");
            base.ControlBox = false;
            base.Controls.Add(this.label2);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.S_LineSectionbutton);
            base.Controls.Add(this.CurveSectionbutton);
            base.Controls.Add(this.LineSectionbutton);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.Name = "frmSectionData";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The first access builds the form through the private constructor. Every later access
        /// returns that same object, so field values and editor state carry over between showings.
        /// There is no locking around the null check.
        /// </summary>
        public static frmSectionData Instance
        {
            get
            {
                if (_default == null)
                {
                    _default = new frmSectionData();
                }
                return _default;
            }
        }

        /// <summary>
        /// Boss is set before the modal call so that it holds the owning control for this showing.
        /// </summary>
        public DialogResult ShowDialog(Control boss)
        {
            base.Boss = boss;
            return base.ShowDialog();
        }

        private frmSectionData()
        {
            this.InitializeComponent();
            base.KeepWhenClosing = true;
        }

        protected override void Initialize()
        {
            base.Initialize();
        }

        private void LineSectionbutton_Click(object sender, EventArgs e)
        {
            // A section is built only when the editor returns OK; any other result leaves the
            // survey set exactly as it was.
            if (frmSectionLineEditor.Instance.ShowDialog(this) == DialogResult.OK)
            {
                RoadAlgorithm.RoadSection section = new RoadAlgorithm.RoadSection();
                // X and Y from the line editor are assigned without parsing. Every other value
                // goes through double.Parse, which uses the current culture and throws
                // FormatException on non-numeric text; nothing in this handler catches that.
                section.XA = frmSectionLineEditor.Instance.X;
                section.YA = frmSectionLineEditor.Instance.Y;
                section.L0 = double.Parse(frmSectionLineEditor.Instance.S);
                section.Length = double.Parse(frmSectionLineEditor.Instance.LS);
                section.KA = double.Parse(frmSectionLineEditor.Instance.K1);
                section.KB = double.Parse(frmSectionLineEditor.Instance.K2);
                section.aA = double.Parse(frmSectionLineEditor.Instance.A);
                section.Direction = double.Parse(frmSectionLineEditor.Instance.Direct);
                // Assigning a one-element array discards any previous sections, so staking works
                // on this section alone.
                Document.SurveySet.StakingSection.Sections = new RoadAlgorithm.RoadSection[] { section };
                Document.SurveySet.StakingSection.InitSectionBoundBox();
                Document.SurveySet.IsStakeLineDefined = true;
                // Staking starts at the section's own start station. For example, if the editor's
                // S is "1200.5", both L0 and RoadStakePtSamplingStation become 1200.5.
                Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.StakingSection.Sections[0].L0;
                // Runs after the new section array is in place, so the lookup uses this section.
                // GetPosAtL writes the coordinates at L0 straight into the staking point through
                // the ref arguments, placing it at the section start.
                Document.SurveySet.StakingSection.GetPosAtL(section.L0, ref Document.SurveySet.StakingPointLine.Xyh.x, ref Document.SurveySet.StakingPointLine.Xyh.y);
            }
        }

        private void CurveSectionbutton_Click(object sender, EventArgs e)
        {
            if (frmSectionCurveEditor.Instance.ShowDialog(this) == DialogResult.OK)
            {
                RoadAlgorithm.RoadSection section = new RoadAlgorithm.RoadSection();
                // Unlike the line handler, X and Y here come from the editor as text and are
                // parsed like the rest. After that, the steps match the line handler.
                section.XA = double.Parse(frmSectionCurveEditor.Instance.X);
                section.YA = double.Parse(frmSectionCurveEditor.Instance.Y);
                section.L0 = double.Parse(frmSectionCurveEditor.Instance.S);
                section.Length = double.Parse(frmSectionCurveEditor.Instance.LS);
                section.KA = double.Parse(frmSectionCurveEditor.Instance.K1);
                section.KB = double.Parse(frmSectionCurveEditor.Instance.K2);
                section.aA = double.Parse(frmSectionCurveEditor.Instance.A);
                section.Direction = double.Parse(frmSectionCurveEditor.Instance.Direct);
                // Same replacement, bound box, flag, start station and staking-point update as for
                // a straight line.
                Document.SurveySet.StakingSection.Sections = new RoadAlgorithm.RoadSection[] { section };
                Document.SurveySet.StakingSection.InitSectionBoundBox();
                Document.SurveySet.IsStakeLineDefined = true;
                Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.StakingSection.Sections[0].L0;
                Document.SurveySet.StakingSection.GetPosAtL(section.L0, ref Document.SurveySet.StakingPointLine.Xyh.x, ref Document.SurveySet.StakingPointLine.Xyh.y);
            }
        }

        private void S_LineSectionbutton_Click(object sender, EventArgs e)
        {
            if (frmSectionSpiralEditor.Instance.ShowDialog(this) == DialogResult.OK)
            {
                RoadAlgorithm.RoadSection section = new RoadAlgorithm.RoadSection();
                // The spiral editor's values are parsed the same way as the curve editor's,
                // including X and Y.
                section.XA = double.Parse(frmSectionSpiralEditor.Instance.X);
                section.YA = double.Parse(frmSectionSpiralEditor.Instance.Y);
                section.L0 = double.Parse(frmSectionSpiralEditor.Instance.S);
                section.Length = double.Parse(frmSectionSpiralEditor.Instance.LS);
                section.KA = double.Parse(frmSectionSpiralEditor.Instance.K1);
                section.KB = double.Parse(frmSectionSpiralEditor.Instance.K2);
                section.aA = double.Parse(frmSectionSpiralEditor.Instance.A);
                section.Direction = double.Parse(frmSectionSpiralEditor.Instance.Direct);
                // As in the other handlers, the new section replaces all earlier ones, and the
                // staking point is moved to its start station L0.
                Document.SurveySet.StakingSection.Sections = new RoadAlgorithm.RoadSection[] { section };
                Document.SurveySet.StakingSection.InitSectionBoundBox();
                Document.SurveySet.IsStakeLineDefined = true;
                Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.StakingSection.Sections[0].L0;
                Document.SurveySet.StakingSection.GetPosAtL(section.L0, ref Document.SurveySet.StakingPointLine.Xyh.x, ref Document.SurveySet.StakingPointLine.Xyh.y);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult ends the modal ShowDialog; the value handed back to the caller
            // is OK.
            this.DialogResult = DialogResult.OK;
        }

        protected override void RegistAccelerator()
        {
            // Each key is bound to the same handler as its button's click, so the keyboard path
            // runs identical code, editor dialog included.
            base.AddKey(this.LineSectionbutton, Keys.L, new EventHandler(this.LineSectionbutton_Click));
            base.AddKey(this.CurveSectionbutton, Keys.A, new EventHandler(this.CurveSectionbutton_Click));
            base.AddKey(this.S_LineSectionbutton, Keys.C, new EventHandler(this.S_LineSectionbutton_Click));
            base.AddKey(this.cancelButton, Keys.Escape, new EventHandler(this.cancelButton_Click));
        }
    }
}
