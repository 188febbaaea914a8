/*
 * Edits surveying, drawing and printing options as one reused dialog. ShowDialog runs Initialize,
 * which copies flags from Document.SurveySet, Document.MySet and Document.EnvironmentSet into the
 * check boxes and radio buttons. okButton_Click writes every control back, saves the project and
 * the configuration, and returns OK. Cancel writes nothing. Two sub-dialogs, the reference point
 * and the power point types, change the settings as soon as they return OK, so cancelling this
 * form does not undo them.
 */
namespace ElviTor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using QUADATIA.UI.Controls;

    public class frmConfig : FormEx
    {
        private static frmConfig instance;
        private IContainer components;
        private RadioButton rbXYH;
        private RadioButton rbBLH;
        private Label label5;
        private Label label6;
        private CheckBox chkPrintName;
        private CheckBox chkSoundon;
        private Label label7;
        private CheckBox chkRoadProjection;
        private CheckBox chkAutoFocusCurrent;
        private CheckBox chkPrintDescription;
        private QUADATIAButton cancelButton;
        private QUADATIAButton okButton;
        private CheckBox chkPrintPTLib;
        private CheckBox chkPrintControl;
        private CheckBox chkPrintStake;
        private Label label8;
        private CheckBox chkRobustAzimuth;
        private CheckBox chkWalkingDirection;
        private QUADATIAButton btnTolset;
        private CheckBox chkKeepFocusCurrent;
        private Label label9;
        private Label label10;
        private CheckBox chkPrintPower;
        private CheckBox chkAllLines;
        private CheckBox chkCKD;
        private QUADATIAButton btnSetRefPoint;
        private CheckBox chkAllLegs;
        private Label label1;
        private QUADATIAButton btnChangePP;
        private Label label2;
        private Panel panel1;
        private RadioButton rbStakePointLeft;
        private RadioButton rbStakePointRight;
        private CheckBox chkAllPtInLine;
        private CheckBox chkStakeNearestPoint;

        /// <summary>
        /// Created on first read and then reused, so control states stay from the previous showing;
        /// that is why Initialize reloads every control.
        /// </summary>
        public static frmConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new frmConfig();
                }
                return instance;
            }
        }

        private frmConfig()
        {
            this.InitializeComponent();
            base.KeepWhenClosing = true;
        }

        /// <summary>
        /// Boss is set and Initialize runs before the modal loop starts, so each showing starts
        /// from the current settings. The result is OK only after okButton_Click and Cancel only
        /// after cancelButton_Click.
        /// </summary>
        public DialogResult ShowDialog(Control boss)
        {
            base.Boss = boss;
            this.Initialize();
            return base.ShowDialog();
        }

        /// <summary>
        /// The tolerances dialog is shown modally over this form, and its result is ignored here.
        /// </summary>
        private void btnTolset_Click(object sender, EventArgs e)
        {
            new frmTolerances { Boss = this }.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void Initialize()
        {
            base.Initialize();
            // The handler is detached while loading, because setting chkPrintPower.Checked to true
            // would otherwise open the power type sub-dialog during Initialize. It is attached
            // again at the end of loading.
            this.chkPrintPower.CheckStateChanged -= new EventHandler(chkPrintPower_CheckStateChanged);
            // A stored 0 selects rbXYH and any other value selects rbBLH. okButton_Click writes
            // back only 1 or 0, so a stored 2 becomes 1 after OK.
            if (Document.SurveySet.BLHorXYH == 0)
            {
                this.rbXYH.Checked = true;
            }
            else
            {
                this.rbBLH.Checked = true;
            }
            this.chkPrintPTLib.Checked = Document.SurveySet.IsPrintStorePtLib;
            this.chkPrintControl.Checked = Document.SurveySet.IsPrintControlPtLib;
            this.chkPrintStake.Checked = Document.SurveySet.IsPrintStakePtLib;
            this.chkPrintName.Checked = Document.SurveySet.IsPrintName;
            this.chkPrintDescription.Checked = Document.SurveySet.IsPringDescription;
            this.chkRoadProjection.Checked = Document.SurveySet.IsRoadProjection;
            this.chkAutoFocusCurrent.Checked = Document.SurveySet.IsAutoFocusCurrent;
            this.chkKeepFocusCurrent.Checked = Document.SurveySet.IsKeepFocusCurrent;
            this.chkSoundon.Checked = Document.SurveySet.IsSoundon;
            this.chkRobustAzimuth.Checked = Document.SurveySet.IsRobustAzimuth;
            this.chkWalkingDirection.Checked = Document.SurveySet.IsWalkingDirection;
            this.chkPrintPower.Checked = Document.MySet.IsPrintPowerPtLib;
            this.chkAllLines.Checked = Document.MySet.IsDrawAllLines;
            this.chkCKD.Checked = Document.MySet.IsRefPointAssigned;
            this.chkAllLegs.Checked = Document.MySet.IsDrawAllLegs;
            this.chkStakeNearestPoint.Checked = Document.SurveySet.IsStakeNearestPoint;
            // PowerPoint.Version 1 and 2 each pick their own caption, and any other value picks
            // the third. The same expression in btnChangePP_Click must be kept in step with this
            // one.
            this.btnChangePP.Text = (PowerPoint.Version == 1) ? "修改版本（当前：左下至右上）" : ((PowerPoint.Version == 2) ? "修改版本（当前：线划同心圆）" : "修改版本（当前：90度扇形）");
            // The version can be changed only while ListPowerPoint is empty.
            this.btnChangePP.Enabled = Document.ProjectData.ListPowerPoint.Count == 0;
            this.chkAllPtInLine.Checked = Document.EnvironmentSet.IsAllPtInline;
            this.chkPrintPower.CheckStateChanged += new EventHandler(chkPrintPower_CheckStateChanged);
            // Both stake radio buttons sit in panel1, so they form a group apart from rbXYH and
            // rbBLH.
            if (Document.SurveySet.IsStakePointPositive)
            {
                this.rbStakePointRight.Checked = true;
            }
            else
            {
                this.rbStakePointLeft.Checked = true;
            }
        }

        private void btnSetRefPoint_Click(object sender, EventArgs e)
        {
            // The coordinates are copied into MySet.RefPoint as soon as this sub-dialog returns
            // OK, not when this form's OK is pressed. chkCKD alone sets IsRefPointAssigned.
            if (frmAssignRefPoint.Instance.ShowDialog(this) == DialogResult.OK)
            {
                Document.MySet.RefPoint.Name = frmAssignRefPoint.Instance.CKDName;
                Document.MySet.RefPoint.X = frmAssignRefPoint.Instance.CKDx;
                Document.MySet.RefPoint.Y = frmAssignRefPoint.Instance.CKDy;
                Document.MySet.RefPoint.Z = frmAssignRefPoint.Instance.CKDh;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.rbBLH.Checked)
            {
                Document.SurveySet.BLHorXYH = 1;
            }
            else
            {
                Document.SurveySet.BLHorXYH = 0;
            }
            Document.SurveySet.IsPrintStorePtLib = this.chkPrintPTLib.Checked;
            Document.SurveySet.IsPrintControlPtLib = this.chkPrintControl.Checked;
            Document.SurveySet.IsPrintStakePtLib = this.chkPrintStake.Checked;
            Document.SurveySet.IsPrintName = this.chkPrintName.Checked;
            Document.SurveySet.IsRoadProjection = this.chkRoadProjection.Checked;
            Document.SurveySet.IsPringDescription = this.chkPrintDescription.Checked;
            Document.SurveySet.IsAutoFocusCurrent = this.chkAutoFocusCurrent.Checked;
            Document.SurveySet.IsKeepFocusCurrent = this.chkKeepFocusCurrent.Checked;
            Document.SurveySet.IsSoundon = this.chkSoundon.Checked;
            Document.SurveySet.IsRobustAzimuth = this.chkRobustAzimuth.Checked;
            Document.SurveySet.IsWalkingDirection = this.chkWalkingDirection.Checked;
            Document.SurveySet.IsStakeNearestPoint = this.chkStakeNearestPoint.Checked;
            Document.MySet.IsDrawAllLines = this.chkAllLines.Checked;
            Document.MySet.IsPrintPowerPtLib = this.chkPrintPower.Checked;
            Document.MySet.IsRefPointAssigned = this.chkCKD.Checked;
            Document.MySet.IsDrawAllLegs = this.chkAllLegs.Checked;
            Document.EnvironmentSet.IsAllPtInline = this.chkAllPtInLine.Checked;
            Document.SurveySet.IsStakePointPositive = this.rbStakePointRight.Checked;
            // Both saves run before DialogResult is set, so if either throws, the form does not
            // close with OK.
            Document.ProjectData.SaveProject();
            Document.EnvironmentSet.SaveConfig();
            // Setting DialogResult on a modal form ends its ShowDialog call.
            base.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The T, Return and Escape keys call the same handlers as clicking the buttons.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnTolset, Keys.T, new EventHandler(this.btnTolset_Click));
            base.AddKey(this.okButton, Keys.Return, new EventHandler(this.okButton_Click));
            base.AddKey(this.cancelButton, Keys.Escape, new EventHandler(this.cancelButton_Click));
        }

        private void btnChangePP_Click(object sender, EventArgs e)
        {
            // 0x55 is 85. A button whose top-left is at (200, 300) places the sub-dialog at client
            // (140, 215), which is then turned into screen coordinates.
            Point location = new Point(this.btnChangePP.Left - 60, this.btnChangePP.Top - 0x55);
            location = base.PointToScreen(location);
            // The caption is refreshed only on OK, because only then can PowerPoint.Version have
            // changed.
            if (new frmConfigElcDataType(location.X, location.Y, this).ShowDialog() == DialogResult.OK)
            {
                this.btnChangePP.Text = (PowerPoint.Version == 1) ? "修改版本（当前：左下至右上）" : ((PowerPoint.Version == 2) ? "修改版本（当前：线划同心圆）" : "修改版本（当前：90度扇形）");
            }
        }

        /// <summary>
        /// Text, sizes and positions come from the resource file. The defaults set here, such as
        /// rbBLH being checked, are replaced by Initialize before each showing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmConfig));
            this.rbXYH = new RadioButton();
            this.rbBLH = new RadioButton();
            this.label5 = new Label();
            this.label6 = new Label();
            this.chkPrintName = new CheckBox();
            this.chkSoundon = new CheckBox();
            this.label7 = new Label();
            this.chkRoadProjection = new CheckBox();
            this.chkAutoFocusCurrent = new CheckBox();
            this.chkPrintDescription = new CheckBox();
            this.cancelButton = new QUADATIAButton(this.components);
            this.okButton = new QUADATIAButton(this.components);
            this.chkPrintPTLib = new CheckBox();
            this.chkPrintControl = new CheckBox();
            this.chkPrintStake = new CheckBox();
            this.label8 = new Label();
            this.chkRobustAzimuth = new CheckBox();
            this.chkWalkingDirection = new CheckBox();
            this.btnTolset = new QUADATIAButton(this.components);
            this.chkKeepFocusCurrent = new CheckBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.chkPrintPower = new CheckBox();
            this.chkAllLines = new CheckBox();
            this.chkCKD = new CheckBox();
            this.btnSetRefPoint = new QUADATIAButton(this.components);
            this.chkAllLegs = new CheckBox();
            this.label1 = new Label();
            this.btnChangePP = new QUADATIAButton(this.components);
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.rbStakePointLeft = new RadioButton();
            this.rbStakePointRight = new RadioButton();
            this.chkAllPtInLine = new CheckBox();
            this.chkStakeNearestPoint = new CheckBox();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.rbXYH, "rbStakePoint");
            this.rbXYH.Name = "rbStakePoint";
            this.rbXYH.TabStop = false;
            resources.ApplyResources(this.rbBLH, "rbBLH");
            this.rbBLH.Checked = true;
            this.rbBLH.Name = "rbBLH";
            resources.ApplyResources(this.label5, "Label5");
            this.label5.Name = "Label5";
            resources.ApplyResources(this.label6, "Label6");
            this.label6.Name = "Label6";
            resources.ApplyResources(this.chkPrintName, "chkPrintName");
            this.chkPrintName.Name = "chkPrintName";
            resources.ApplyResources(this.chkSoundon, "chkSoundon");
            this.chkSoundon.Name = "chkSoundon";
            resources.ApplyResources(this.label7, "Label7");
            this.label7.Name = "Label7";
            resources.ApplyResources(this.chkRoadProjection, "chkRoadProjection");
            this.chkRoadProjection.Name = "chkRoadProjection";
            resources.ApplyResources(this.chkAutoFocusCurrent, "chkAutoFocusCurrent");
            this.chkAutoFocusCurrent.Name = "chkAutoFocusCurrent";
            resources.ApplyResources(this.chkPrintDescription, "chkPrintDescription");
            this.chkPrintDescription.Name = "chkPrintDescription";
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.AsSwitch = false;
            this.cancelButton.ButtonBackground = (Image)resources.GetObject("cancelButton.ButtonBackground");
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
            this.cancelButton.Tag = "退出菜单1";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.AsSwitch = false;
            this.okButton.ButtonBackground = (Image)resources.GetObject("okButton.ButtonBackground");
            this.okButton.ButtonBorder = true;
            this.okButton.ButtonBorderColor = Color.White;
            this.okButton.ButtonBorderPressedColor = Color.Black;
            this.okButton.ButtonBorderWidth = 1;
            this.okButton.ButtonPressedColor = Color.LightBlue;
            this.okButton.ButtonTransparanceBackground = true;
            this.okButton.Checked = false;
            this.okButton.DialogResult = DialogResult.None;
            this.okButton.FlatApperance = false;
            this.okButton.ForeColor = Color.White;
            this.okButton.Name = "okButton";
            this.okButton.Tag = "退出菜单1";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            resources.ApplyResources(this.chkPrintPTLib, "chkPrintPTLib");
            this.chkPrintPTLib.Name = "chkPrintPTLib";
            resources.ApplyResources(this.chkPrintControl, "chkPrintControl");
            this.chkPrintControl.Name = "chkPrintControl";
            resources.ApplyResources(this.chkPrintStake, "chkPrintStake");
            this.chkPrintStake.Name = "chkPrintStake";
            resources.ApplyResources(this.label8, "Label8");
            this.label8.Name = "Label8";
            resources.ApplyResources(this.chkRobustAzimuth, "chkRobustAzimuth");
            this.chkRobustAzimuth.Name = "chkRobustAzimuth";
            resources.ApplyResources(this.chkWalkingDirection, "chkWalkingDirection");
            this.chkWalkingDirection.Name = "chkWalkingDirection";
            resources.ApplyResources(this.btnTolset, "btnTolset");
            this.btnTolset.AsSwitch = false;
            this.btnTolset.ButtonBackground = (Image)resources.GetObject("btnTolset.ButtonBackground");
            this.btnTolset.ButtonBorder = true;
            this.btnTolset.ButtonBorderColor = Color.White;
            this.btnTolset.ButtonBorderPressedColor = Color.Black;
            this.btnTolset.ButtonBorderWidth = 1;
            this.btnTolset.ButtonPressedColor = Color.LightBlue;
            this.btnTolset.ButtonTransparanceBackground = true;
            this.btnTolset.Checked = false;
            this.btnTolset.DialogResult = DialogResult.None;
            this.btnTolset.FlatApperance = false;
            this.btnTolset.ForeColor = Color.Black;
            this.btnTolset.Name = "btnTolset";
            this.btnTolset.Click += new EventHandler(this.btnTolset_Click);
            resources.ApplyResources(this.chkKeepFocusCurrent, "chkKeepFocusCurrent");
            this.chkKeepFocusCurrent.Name = "chkKeepFocusCurrent";
            resources.ApplyResources(this.label9, "Label9");
            this.label9.Name = "Label9";
            resources.ApplyResources(this.label10, "Label10");
            this.label10.Name = "Label10";
            resources.ApplyResources(this.chkPrintPower, "chkPrintPower");
            this.chkPrintPower.Name = "chkPrintPower";
            this.chkPrintPower.CheckStateChanged += new EventHandler(this.chkPrintPower_CheckStateChanged);
            resources.ApplyResources(this.chkAllLines, "chkAllLines");
            this.chkAllLines.Name = "chkAllLines";
            resources.ApplyResources(this.chkCKD, "chkCKD");
            this.chkCKD.Name = "chkCKD";
            resources.ApplyResources(this.btnSetRefPoint, "btnSetRefPoint");
            this.btnSetRefPoint.AsSwitch = false;
            this.btnSetRefPoint.ButtonBackground = (Image)resources.GetObject("btnSetRefPoint.ButtonBackground");
            this.btnSetRefPoint.ButtonBorder = true;
            this.btnSetRefPoint.ButtonBorderColor = Color.White;
            this.btnSetRefPoint.ButtonBorderPressedColor = Color.Black;
            this.btnSetRefPoint.ButtonBorderWidth = 1;
            this.btnSetRefPoint.ButtonPressedColor = Color.LightBlue;
            this.btnSetRefPoint.ButtonTransparanceBackground = true;
            this.btnSetRefPoint.Checked = false;
            this.btnSetRefPoint.DialogResult = DialogResult.None;
            this.btnSetRefPoint.FlatApperance = false;
            this.btnSetRefPoint.ForeColor = Color.Black;
            this.btnSetRefPoint.Name = "btnSetRefPoint";
            this.btnSetRefPoint.Click += new EventHandler(this.btnSetRefPoint_Click);
            resources.ApplyResources(this.chkAllLegs, "chkAllLegs");
            this.chkAllLegs.Name = "chkAllLegs";
            resources.ApplyResources(this.label1, "Label1");
            this.label1.Name = "Label1";
            resources.ApplyResources(this.btnChangePP, "btnChangePP");
            this.btnChangePP.AsSwitch = false;
            this.btnChangePP.ButtonBackground = (Image)resources.GetObject("btnChangePP.ButtonBackground");
            this.btnChangePP.ButtonBorder = true;
            this.btnChangePP.ButtonBorderColor = Color.White;
            this.btnChangePP.ButtonBorderPressedColor = Color.Black;
            this.btnChangePP.ButtonBorderWidth = 1;
            this.btnChangePP.ButtonPressedColor = Color.LightBlue;
            this.btnChangePP.ButtonTransparanceBackground = true;
            this.btnChangePP.Checked = false;
            this.btnChangePP.DialogResult = DialogResult.None;
            this.btnChangePP.FlatApperance = false;
            this.btnChangePP.ForeColor = Color.Black;
            this.btnChangePP.Name = "btnChangePP";
            this.btnChangePP.Click += new EventHandler(this.btnChangePP_Click);
            resources.ApplyResources(this.label2, "Label2");
            this.label2.Name = "Label2";
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.rbStakePointLeft);
            this.panel1.Controls.Add(this.rbStakePointRight);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.rbStakePointLeft, "rbStakePointLeft");
            this.rbStakePointLeft.Name = "rbStakePointLeft";
            resources.ApplyResources(this.rbStakePointRight, "rbStakePointRight");
            this.rbStakePointRight.Name = "rbStakePointRight";
            resources.ApplyResources(this.chkAllPtInLine, "chkAllPtInLine");
            this.chkAllPtInLine.Name = "chkAllPtInLine";
            resources.ApplyResources(this.chkStakeNearestPoint, "chkStakeNearestPoint");
            this.chkStakeNearestPoint.Name = "chkStakeNearestPoint";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.chkStakeNearestPoint);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.btnSetRefPoint);
            base.Controls.Add(this.btnChangePP);
            base.Controls.Add(this.btnTolset);
            base.Controls.Add(this.chkSoundon);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.chkRobustAzimuth);
            base.Controls.Add(this.chkWalkingDirection);
            base.Controls.Add(this.chkKeepFocusCurrent);
            base.Controls.Add(this.chkAutoFocusCurrent);
            base.Controls.Add(this.chkPrintDescription);
            base.Controls.Add(this.chkPrintStake);
            base.Controls.Add(this.chkPrintControl);
            base.Controls.Add(this.chkAllLegs);
            base.Controls.Add(this.chkAllLines);
            base.Controls.Add(this.chkPrintPower);
            base.Controls.Add(this.chkPrintPTLib);
            base.Controls.Add(this.chkCKD);
            base.Controls.Add(this.chkPrintName);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.rbBLH);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.rbXYH);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.chkRoadProjection);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.chkAllPtInLine);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.Name = "frmConfig";
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// This fires on every state change but acts only when the box becomes checked, so
        /// unchecking opens nothing. The sub-dialog opens below the box's lower-left corner.
        /// DrawPowerPointTypes is updated at once on OK; if the sub-dialog is cancelled, the box
        /// stays checked and the earlier types are kept.
        /// </summary>
        private void chkPrintPower_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chkPrintPower.Checked)
            {
                Point location = new Point(this.chkPrintPower.Left, this.chkPrintPower.Bottom);
                location = base.PointToScreen(location);
                frmConfigSubElc subElc = new frmConfigSubElc(location.X, location.Y, this);
                if (subElc.ShowDialog() == DialogResult.OK)
                {
                    Document.MySet.DrawPowerPointTypes = subElc.SelectType;
                }
            }
        }
    }
}
