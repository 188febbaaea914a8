using System;
using System.Text;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using ElviTor.Properties;
using QUADATIA.UI;

namespace ElviTor
{
    public class frmSectionCurveEditor:FormEx
    {
        #region Instance

        /// <summary>
        /// Created on first access and then reused. The constructor sets KeepWhenClosing, so the
        /// same form and its public string fields live on between dialogs.
        /// </summary>
        private static frmSectionCurveEditor _Instance;
        public static frmSectionCurveEditor Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmSectionCurveEditor();
                }

                return _Instance;
            }
        }

        /// <summary>
        /// Sets Boss before showing the form modally. The caller reads S, A, LS, K1, K2 and Direct
        /// only after this returns DialogResult.OK.
        /// </summary>
        public DialogResult ShowDialog(Control boss)
        {
            Boss = boss;
            return base.ShowDialog();
        }

        #endregion

        #region Field

        private frmSectionCurveEditor()
        {
            InitializeComponent();
            KeepWhenClosing = true;
        }

        #endregion

        #region Override

        /// <summary>
        /// Runs before each showing. It refills the inputs from the document's staking section, so
        /// the values shown come from the document, not from the last edit.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Each QUADATIATextBox takes its InputType from its Tag string. For example, the
            // designer gives Tag "1" to txt_A and "4" to the other three boxes. txt_StartPoint is
            // a plain TextBox, so it is skipped.
            foreach(Control c in Controls)
            {
                if (c is QUADATIATextBox)
                {
                    (c as QUADATIATextBox).InputType=(InputType)(byte)int.Parse(c.Tag.ToString());
                }
            }
            
            cmb_Direct.SelectedIndex = 0;

            if (Document.SurveySet.IsStakeLineDefined == true)
            {
                if (Document.SurveySet.StakingSection.Sections != null)
                {
                    // Edits are loaded only when the first section has a nonzero KA equal to KB,
                    // which is a constant-curvature arc. Any other section loads only the sampling
                    // station into txt_S.
                    if ((Document.SurveySet.StakingSection.Sections[0].KA != 0.0
                    && Document.SurveySet.StakingSection.Sections[0].KA == Document.SurveySet.StakingSection.Sections[0].KB))
                    {
                        txt_A.data = Document.SurveySet.StakingSection.Sections[0].aA;
                        txt_S.Text = Document.SurveySet.StakingSection.Sections[0].L0.ToString();
                        txt_LS.Text = Document.SurveySet.StakingSection.Sections[0].Length.ToString();
                        // A Direction of -1.0 selects item 0, and every other value selects item
                        // 1. btn_Save_Click reverses this mapping.
                        if (Document.SurveySet.StakingSection.Sections[0].Direction == -1.0)
                            cmb_Direct.SelectedIndex = 0;
                        else
                            cmb_Direct.SelectedIndex = 1;

                        // KA is stored as a curvature, and the box shows it as a radius. For
                        // example, KA = 0.002 gives R = 500.
                        double R = Document.SurveySet.StakingSection.Sections[0].KA;
                        R = 1.0 / R;
                        txt_K1.Text = R.ToString();
                        txt_StartPoint.Text = Document.SurveySet.StakingSection_Pt1Name;
                        // X and Y are held as strings so that btn_Save_Click can parse them back
                        // into the document.
                        X = Document.SurveySet.StakingSection_Pt1X.ToString();
                        Y = Document.SurveySet.StakingSection_Pt1Y.ToString();
                    }
                    else
                    {
                        txt_S.Text = Document.SurveySet.RoadStakePtSamplingStation.ToString();
                    }
                }
                else
                {
                    txt_S.Text = "";
                }
            }
            else
            {
                // With no stake line defined, every field is cleared. X and Y become null, so
                // saving fails until a start point is picked.
                txt_A.data = 0.0;
                txt_S.Text = "";
                txt_LS.Text = "";
                cmb_Direct.SelectedIndex = 0;
                txt_K1.Text = "";
                X = null;
                Y = null;
                txt_StartPoint.Text = "";
            }
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// Results are exposed as strings for the caller. X and Y are filled by Initialize or
        /// btn_GetStart_Click, not by the text boxes.
        /// </summary>
        public string X;
        public string Y;
        public string S;
        public string A;
        public string K1;
        public string K2;
        public string LS;

        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                S = txt_S.Text;
                A = txt_A.data.ToString();
                LS = txt_LS.Text;

                if (cmb_Direct.SelectedIndex == 0)
                    Direct = "-1";
                else//右偏
                    Direct = "1";

                // txt_K1 holds a radius, and the curve may not exceed one full circle. With R = 10
                // the circumference is about 62.83, so LS = 70 is rejected and LS = 60 is
                // accepted.
                if (txt_StartPoint.Text.Length == 0 
                || txt_A.Text.Length == 0 
                || txt_K1.data <= 0.0 
                || txt_S.Text.Length == 0 
                || txt_LS.data <= 0.0 
                || txt_LS.data - 2 * Math.PI * txt_K1.data > 0
                )
                {
                    System.Windows.Forms.MessageBox.Show(Resources.请检查中线参数设置是否合法);
                    return;
                }

                // The local K1 hides the field, so the curvature 1/R1 is stored through this.K1.
                // K2 is set equal to K1, which mirrors the KA == KB test in Initialize.
                double R1 = double.Parse(txt_K1.Text);
                double K1 = 1.0 / R1;
                this.K1 = K1.ToString();

                this.K2 = this.K1;


                Document.SurveySet.StakingSection_Pt1Name = txt_StartPoint.Text;
                // If X or Y is still null because no point was picked, double.Parse throws. The
                // catch then shows the same message, and the dialog stays open.
                Document.SurveySet.StakingSection_Pt1X = double.Parse(X);
                Document.SurveySet.StakingSection_Pt1Y = double.Parse(Y);

                // Setting DialogResult ends the modal loop. Nothing is set here on the failure
                // paths.
                DialogResult = DialogResult.OK;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(Resources.请检查中线参数设置是否合法);
            }
        }

        /// <summary>
        /// Starts at "-1" to match item 0, the default selection of cmb_Direct.
        /// </summary>
        public string Direct = "-1";
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Only an OK from the point list changes the start point. The coordinates are kept
        /// formatted to three decimals.
        /// </summary>
        private void btn_GetStart_Click(object sender, EventArgs e)
        {
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txt_StartPoint.Text = frmPointFromList.Instance.ReturnPt.PointName;
                X = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString("F3");
                Y = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString("F3");
            }
        }
        #endregion

        /// <summary>
        /// Binds L to picking the start point, Return to saving and Escape to cancelling. All three
        /// go through the same handlers as the buttons.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(btn_GetStart, Keys.L, new EventHandler(btn_GetStart_Click), Resources.X开头_Ctrl + Resources._);
            base.AddKey(btn_Save, Keys.Return, new EventHandler(btn_Save_Click));
            base.AddKey(btn_Cancel, Keys.Escape, new EventHandler(btn_Cancel_Click));
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private QUADATIA.UI.Controls.QUADATIAButton btn_GetStart;
        private System.Windows.Forms.TextBox txt_StartPoint;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_Direct;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private QUADATIA.UI.Controls.QUADATIATextBox txt_A;
        private QUADATIA.UI.Controls.QUADATIATextBox txt_K1;
        private QUADATIA.UI.Controls.QUADATIATextBox txt_S;
        private QUADATIA.UI.Controls.QUADATIATextBox txt_LS;
        private QUADATIA.UI.Controls.QUADATIAButton btn_Cancel;
        private QUADATIA.UI.Controls.QUADATIAButton btn_Save;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the two cmb_Direct items matters, because index 0 means -1 and index 1
        /// means 1. The Tag values set here are what Initialize parses into InputType.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSectionCurveEditor));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_GetStart = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txt_StartPoint = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_Direct = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_A = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txt_K1 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txt_S = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txt_LS = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btn_Cancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btn_Save = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            // btn_GetStart
            // 
            resources.ApplyResources(this.btn_GetStart, "btn_GetStart");
            this.btn_GetStart.AsSwitch = false;
            this.btn_GetStart.BackColor = System.Drawing.Color.White;
            this.btn_GetStart.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_GetStart.ButtonBackground")));
            this.btn_GetStart.ButtonBorder = true;
            this.btn_GetStart.ButtonBorderColor = System.Drawing.Color.Black;
            this.btn_GetStart.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_GetStart.ButtonBorderWidth = 1;
            this.btn_GetStart.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_GetStart.ButtonTransparanceBackground = false;
            this.btn_GetStart.Checked = false;
            this.btn_GetStart.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_GetStart.FlatApperance = false;
            this.btn_GetStart.Name = "btn_GetStart";
            this.btn_GetStart.Click += new System.EventHandler(this.btn_GetStart_Click);
            // 
            // txt_StartPoint
            // 
            resources.ApplyResources(this.txt_StartPoint, "txt_StartPoint");
            this.txt_StartPoint.Name = "txt_StartPoint";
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
            // cmb_Direct
            // 
            resources.ApplyResources(this.cmb_Direct, "cmb_Direct");
            this.cmb_Direct.Items.Add(resources.GetString("cmb_Direct.Items"));
            this.cmb_Direct.Items.Add(resources.GetString("cmb_Direct.Items1"));
            this.cmb_Direct.Name = "cmb_Direct";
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
            // txt_A
            // 
            resources.ApplyResources(this.txt_A, "txt_A");
            this.txt_A.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_A.CaptionText = "";
            this.txt_A.data = 0d;
            this.txt_A.InputType = QUADATIA.UI.InputType.Angle;
            this.txt_A.Name = "txt_A";
            this.txt_A.Tag = "1";
            // 
            // txt_K1
            // 
            resources.ApplyResources(this.txt_K1, "txt_K1");
            this.txt_K1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_K1.CaptionText = "";
            this.txt_K1.data = 0d;
            this.txt_K1.InputType = QUADATIA.UI.InputType.Double;
            this.txt_K1.Name = "txt_K1";
            this.txt_K1.Tag = "4";
            // 
            // txt_S
            // 
            resources.ApplyResources(this.txt_S, "txt_S");
            this.txt_S.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_S.CaptionText = "";
            this.txt_S.data = 0d;
            this.txt_S.InputType = QUADATIA.UI.InputType.Double;
            this.txt_S.Name = "txt_S";
            this.txt_S.Tag = "4";
            // 
            // txt_LS
            // 
            resources.ApplyResources(this.txt_LS, "txt_LS");
            this.txt_LS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_LS.CaptionText = "";
            this.txt_LS.data = 0d;
            this.txt_LS.InputType = QUADATIA.UI.InputType.Double;
            this.txt_LS.Name = "txt_LS";
            this.txt_LS.Tag = "4";
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.AsSwitch = false;
            this.btn_Cancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.ButtonBackground")));
            this.btn_Cancel.ButtonBorder = true;
            this.btn_Cancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_Cancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_Cancel.ButtonBorderWidth = 1;
            this.btn_Cancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_Cancel.ButtonTransparanceBackground = true;
            this.btn_Cancel.Checked = false;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Cancel.FlatApperance = false;
            this.btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Tag = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Save
            // 
            resources.ApplyResources(this.btn_Save, "btn_Save");
            this.btn_Save.AsSwitch = false;
            this.btn_Save.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_Save.ButtonBackground")));
            this.btn_Save.ButtonBorder = true;
            this.btn_Save.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_Save.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_Save.ButtonBorderWidth = 1;
            this.btn_Save.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_Save.ButtonTransparanceBackground = true;
            this.btn_Save.Checked = false;
            this.btn_Save.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Save.FlatApperance = false;
            this.btn_Save.ForeColor = System.Drawing.Color.White;
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Tag = "Save";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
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
            // frmSectionCurveEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.txt_StartPoint);
            this.Controls.Add(this.txt_LS);
            this.Controls.Add(this.txt_S);
            this.Controls.Add(this.txt_K1);
            this.Controls.Add(this.txt_A);
            this.Controls.Add(this.cmb_Direct);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_GetStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmSectionCurveEditor";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
