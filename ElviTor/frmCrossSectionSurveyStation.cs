/*
 * Edits the road cross-section survey settings held in Document.MySet through a modal dialog. Each
 * call to ShowDialog(Control) sets Boss and runs Initialize, which refills every box from the
 * settings and offers the next station (the saved station plus the interval) as the starting
 * value. The plus and minus buttons step the station box by the interval box without touching the
 * settings. Only OK writes back: it rejects empty boxes, parses the four numeric boxes, then
 * stores them with the angle and the check state and closes with DialogResult.OK.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using System.ComponentModel;
using System.Drawing;

namespace ElviTor
{
    public class frmCrossSectionSurveyStation : FormEx
    {
        /// <summary>
        /// Holds the single instance handed out by Instance; it is created on first access and
        /// reused for every later showing.
        /// </summary>
        private static frmCrossSectionSurveyStation _defInstance;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private QUADATIAButton btnPlus;
        private QUADATIAButton btnMinus;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private QUADATIATextBox txtSurveyStationInterval;
        private QUADATIATextBox txtSurveyStation;
        private QUADATIATextBox txtRoadWidthRight;
        private QUADATIATextBox txtRoadWidthLeft;
        private QUADATIAButton btnOK;
        private QUADATIAButton btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private QUADATIATextBox txtCrossAngle;
        private System.Windows.Forms.Label label6;
        private CheckBox chkOrthogonal;

        public static frmCrossSectionSurveyStation Instance
        {
            get
            {
                if (_defInstance == null)
                {
                    _defInstance = new frmCrossSectionSurveyStation();
                }
                return _defInstance;
            }
        }

        /// <summary>
        /// Initialize runs before the base ShowDialog, so edits made during a cancelled showing are
        /// replaced from the settings the next time the dialog opens.
        /// </summary>
        public DialogResult ShowDialog(Control boss)
        {
            this.Boss = boss;
            this.Initialize();
            return this.ShowDialog();
        }

        public frmCrossSectionSurveyStation()
        {
            this.InitializeComponent();
            this.KeepWhenClosing = true;
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Example: a saved station of 100 with an interval of 20 gives 120, shown as "120.0"
            // because of the one-decimal format, while the other boxes use the default ToString
            // format.
            double surveyStation = Document.MySet.RoadCrossSectionSurveyStation + Document.MySet.RoadCrossSectionSurveyStationInterval;
            this.txtSurveyStation.Text = surveyStation.ToString("0.0");
            this.txtSurveyStationInterval.Text = Document.MySet.RoadCrossSectionSurveyStationInterval.ToString();
            this.txtRoadWidthLeft.Text = Document.MySet.RoadCrossSectionWidthLeft.ToString();
            this.txtRoadWidthRight.Text = Document.MySet.RoadCrossSectionWidthRight.ToString();
            this.txtCrossAngle.Text = Document.MySet.RoadCrossSectionAngle.ToString();
            this.chkOrthogonal.Checked = Document.MySet.IsCrossSectionDefined;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //判断是否为空
                if (this.txtSurveyStation.Text.Length == 0 || this.txtSurveyStationInterval.Text.Length == 0)
                {
                    // Setting DialogResult on a modal form closes it, so an empty box shows the
                    // message and then ends the dialog as Cancel with the settings unchanged.
                    MessageBox.Show(ElviTor.Properties.Resources.InputError5, ElviTor.Properties.Resources.Message);
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                    
                if (this.txtRoadWidthLeft.Text.Length == 0 || this.txtRoadWidthRight.Text.Length == 0)
                {
                    MessageBox.Show(ElviTor.Properties.Resources.InputError5, ElviTor.Properties.Resources.Message);
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                // All four boxes are parsed before any setting is assigned, so a failure leaves
                // the settings as they were; the catch below then shows the error and leaves
                // DialogResult as it was.
                double surveyStation = double.Parse(this.txtSurveyStation.Text);
                double surveyStationInterval = double.Parse(this.txtSurveyStationInterval.Text);
                double roadWidthLeft = double.Parse(this.txtRoadWidthLeft.Text);
                double roadWidthRight = double.Parse(this.txtRoadWidthRight.Text);
                Document.MySet.RoadCrossSectionSurveyStation = surveyStation;
                Document.MySet.RoadCrossSectionSurveyStationInterval = surveyStationInterval;
                Document.MySet.RoadCrossSectionWidthLeft = roadWidthLeft;
                Document.MySet.RoadCrossSectionWidthRight = roadWidthRight;
                // The angle comes from the box's data value rather than from parsing its text, so
                // it takes no part in the empty checks or the parse step above.
                Document.MySet.RoadCrossSectionAngle = this.txtCrossAngle.data;
                Document.MySet.IsCrossSectionDefined = this.chkOrthogonal.Checked;

                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                // Unlike the empty-box messages, this one is shown without the Message caption.
                MessageBox.Show(ElviTor.Properties.Resources.InputError5);
            }
        }

        private void btnPlus_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric entry in either box is caught and shown as an input error,
            // as OK does, and the station is left as typed. A negative interval makes plus step
            // backwards.
            try
            {
                double surveyStation = double.Parse(this.txtSurveyStation.Text);
                double surveyStationInterval = double.Parse(this.txtSurveyStationInterval.Text);

                surveyStation += surveyStationInterval;
                this.txtSurveyStation.Text = surveyStation.ToString();
            }
            catch
            {
                MessageBox.Show(ElviTor.Properties.Resources.InputError5);
            }
        }

        /// <summary>
        /// Mirrors btnPlus_Click with subtraction. For example, a station of 120 with an interval
        /// of 20 becomes "100", and parse failures are reported the same way.
        /// </summary>
        private void btnMinus_Click(object sender, EventArgs e)
        {
            try
            {
                double surveyStation = double.Parse(this.txtSurveyStation.Text);
                double surveyStationInterval = double.Parse(this.txtSurveyStationInterval.Text);

                surveyStation -= surveyStationInterval;
                this.txtSurveyStation.Text = surveyStation.ToString();
            }
            catch
            {
                MessageBox.Show(ElviTor.Properties.Resources.InputError5);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {          
            // Closes the modal dialog without writing anything to Document.MySet.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void RegistAccelerator()
        {
            // Return and Escape are routed to the same handlers as the OK and Cancel buttons, so
            // keyboard use goes through the same checks and parsing as a click.
            this.AddKey(this.btnOK, Keys.Return, new EventHandler(this.btnOK_Click));
            this.AddKey(this.btnCancel, Keys.Escape, new EventHandler(this.btnCancel_Click));
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container passed to the four buttons' constructors in
            // InitializeComponent, and it is checked for null before it is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCrossSectionSurveyStation));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPlus = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnMinus = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSurveyStationInterval = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtSurveyStation = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtRoadWidthRight = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtRoadWidthLeft = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCrossAngle = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkOrthogonal = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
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
            // btnPlus
            // 
            resources.ApplyResources(this.btnPlus, "btnPlus");
            this.btnPlus.AsSwitch = false;
            this.btnPlus.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnPlus.ButtonBackground")));
            this.btnPlus.ButtonBorder = true;
            this.btnPlus.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnPlus.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnPlus.ButtonBorderWidth = 1;
            this.btnPlus.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnPlus.ButtonTransparanceBackground = true;
            this.btnPlus.Checked = false;
            this.btnPlus.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPlus.FlatApperance = false;
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
            // 
            // btnMinus
            // 
            resources.ApplyResources(this.btnMinus, "btnMinus");
            this.btnMinus.AsSwitch = false;
            this.btnMinus.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnMinus.ButtonBackground")));
            this.btnMinus.ButtonBorder = true;
            this.btnMinus.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnMinus.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnMinus.ButtonBorderWidth = 1;
            this.btnMinus.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnMinus.ButtonTransparanceBackground = true;
            this.btnMinus.Checked = false;
            this.btnMinus.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMinus.FlatApperance = false;
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.Click += new System.EventHandler(this.btnMinus_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtSurveyStationInterval
            // 
            resources.ApplyResources(this.txtSurveyStationInterval, "txtSurveyStationInterval");
            this.txtSurveyStationInterval.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSurveyStationInterval.CaptionText = "";
            this.txtSurveyStationInterval.data = 0D;
            this.txtSurveyStationInterval.InputType = QUADATIA.UI.InputType.Numeric;
            this.txtSurveyStationInterval.Name = "txtSurveyStationInterval";
            this.txtSurveyStationInterval.Tag = ElviTor.Properties.Resources.frmSurveyPositionMessageError3_1;
            // 
            // txtSurveyStation
            // 
            resources.ApplyResources(this.txtSurveyStation, "txtSurveyStation");
            this.txtSurveyStation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSurveyStation.CaptionText = "";
            this.txtSurveyStation.data = 0D;
            this.txtSurveyStation.InputType = QUADATIA.UI.InputType.Numeric;
            this.txtSurveyStation.Name = "txtSurveyStation";
            this.txtSurveyStation.Tag = ElviTor.Properties.Resources.frmSurveyPositionMessageError4_2;
            // 
            // txtRoadWidthRight
            // 
            resources.ApplyResources(this.txtRoadWidthRight, "txtRoadWidthRight");
            this.txtRoadWidthRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtRoadWidthRight.CaptionText = "";
            this.txtRoadWidthRight.data = 0D;
            this.txtRoadWidthRight.InputType = QUADATIA.UI.InputType.Numeric;
            this.txtRoadWidthRight.Name = "txtRoadWidthRight";
            this.txtRoadWidthRight.Tag = ElviTor.Properties.Resources.frmSurveyPositionMessageError4_3;
            // 
            // txtRoadWidthLeft
            // 
            resources.ApplyResources(this.txtRoadWidthLeft, "txtRoadWidthLeft");
            this.txtRoadWidthLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtRoadWidthLeft.CaptionText = "";
            this.txtRoadWidthLeft.data = 0D;
            this.txtRoadWidthLeft.InputType = QUADATIA.UI.InputType.Numeric;
            this.txtRoadWidthLeft.Name = "txtRoadWidthLeft";
            this.txtRoadWidthLeft.Tag = ElviTor.Properties.Resources.frmSurveyPositionMessageError10;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AsSwitch = false;
            this.btnOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOK.ButtonBackground")));
            this.btnOK.ButtonBorder = true;
            this.btnOK.ButtonBorderColor = System.Drawing.Color.White;
            this.btnOK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOK.ButtonBorderWidth = 1;
            this.btnOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOK.ButtonTransparanceBackground = true;
            this.btnOK.Checked = false;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FlatApperance = false;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = ElviTor.Properties.Resources.AccelOK;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCancel.ButtonBackground")));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FlatApperance = false;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = ElviTor.Properties.Resources.AccelCancel;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtCrossAngle
            // 
            resources.ApplyResources(this.txtCrossAngle, "txtCrossAngle");
            this.txtCrossAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCrossAngle.CaptionText = "";
            this.txtCrossAngle.data = 90D;
            this.txtCrossAngle.InputType = QUADATIA.UI.InputType.Numeric;
            this.txtCrossAngle.Name = "txtCrossAngle";
            this.txtCrossAngle.Tag = ElviTor.Properties.Resources.frmSurveyPositionMessageError5;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // chkOrthogonal
            // 
            resources.ApplyResources(this.chkOrthogonal, "chkOrthogonal");
            this.chkOrthogonal.Name = "chkOrthogonal";
            // 
            // frmCrossSectionSurveyStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);            
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.chkOrthogonal);
            this.Controls.Add(this.txtCrossAngle);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSurveyStation);
            this.Controls.Add(this.txtRoadWidthLeft);
            this.Controls.Add(this.txtRoadWidthRight);
            this.Controls.Add(this.txtSurveyStationInterval);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnMinus);
            this.Controls.Add(this.btnPlus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmCrossSectionSurveyStation";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
