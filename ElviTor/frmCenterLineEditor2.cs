/*
 * A modal dialog that edits one centerline section as strings in public fields: the section kind,
 * two radii, a length and a direction. The five-argument constructor copies the caller's values
 * into the fields and then into the controls. The radio-button and checkbox handlers decide which
 * radius boxes can be edited and fill locked boxes with 99999.9999999. OK reads the controls back
 * into the fields and sets DialogResult only when parsing succeeds and no value is empty. Cancel,
 * Escape and Enter go through the same click handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class frmCenterLineEditor2 : FormEx
    {
        /// <summary>
        /// Public fields that the caller reads after the dialog closes with OK; a radius holds
        /// either "直线" or number text.
        /// </summary>
        public string SectionName;
        public string R1;
        public string R2;
        public string LS;
        public string Direct;

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label5;
        private ComboBox comboBox1;
        private CheckBox chkL;
        private CheckBox chkR;
        private QUADATIATextBox textBoxR1;
        private QUADATIATextBox textBoxR2;
        private QUADATIATextBox textBoxLs;
        private QUADATIAButton btnCancel;
        private QUADATIAButton btnOK;
        private Label label4;
        private Label label6;
        private RadioButton radPoint;
        private RadioButton radL1;
        private RadioButton radL2;
        private Label label7;

        public frmCenterLineEditor2()
        {
            InitializeComponent();
            // This change fires radPoint_CheckedChanged, which locks both radius boxes at the
            // placeholder and hides the direction combo. The next line needs the two items that
            // InitializeComponent adds.
            this.radPoint.Checked = true;
            this.comboBox1.SelectedIndex = 0;
        }

        public frmCenterLineEditor2(string iName, string iR1, string iR2, string iLS, string iDirect)
            : this()
        {
            this.SectionName = iName;
            this.R1 = iR1;
            this.R2 = iR2;
            this.LS = iLS;
            this.Direct = iDirect;

            // Every QUADATIATextBox must carry a numeric Tag: a null or non-numeric Tag throws here.
            // The Tag value replaces the InputType set in InitializeComponent.
            foreach (Control c in this.Controls)
                if (c is QUADATIATextBox)
                    (c as QUADATIATextBox).InputType = (QUADATIA.UI.InputType)(byte)int.Parse(c.Tag.ToString());

            // "直圆" leaves the state set by the default constructor, because radPoint is already
            // checked and no event fires. Any unknown name also keeps that state. None of the
            // radio handlers tests Checked, so unchecking a button also runs its handler.
            switch (SectionName)
            {
                case "直缓":
                    this.radL2.Checked = true;
                    break;
                case "缓直":
                    this.radL1.Checked = true;
                    break;
                case "直圆":
                    this.radPoint.Checked = true;
                    break;
            }
            // Setting chkL.Checked also runs radClacR1_CheckStateChanged, which writes the same
            // placeholder and disables the box.
            if (R1 == "直线")
            {
                this.textBoxR1.Text = "99999.9999999";
                this.textBoxR1.Enabled = false;
                this.chkL.Checked = true;
            }
            else
                this.textBoxR1.Text = R1;
            if (R2 == "直线")
            {
                this.textBoxR2.Text = "99999.9999999";
                this.textBoxR2.Enabled = false;
                this.chkR.Checked = true;
            }
            else
                this.textBoxR2.Text = R2;
            this.textBoxLs.Text = LS;
            // A null Direct throws here. Any value other than "顺" selects the second item.
            if (Direct.Equals("顺")) this.comboBox1.SelectedIndex = 0;
            else this.comboBox1.SelectedIndex = 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radL1.Checked)
                {
                    // For this kind, R2 is taken from R1, so the two stored radii are equal.
                    SectionName = "缓直";
                    textBoxR2.Text = textBoxR1.Text;
                }
                else if (this.radPoint.Checked)
                    SectionName = "直圆";
                else
                    SectionName = "直缓";

                LS = textBoxLs.Text;

                // The checkboxes write the placeholder, not "直线", so a locked radius comes back as
                // a parsed number. Parsing and ToString normalise the text under the current
                // culture, for example "120.50" becomes "120.5".
                if (textBoxR1.Text == "直线") R1 = "直线";
                else
                {
                    // Empty or non-numeric text throws here and is handled by the catch.
                    // SectionName and LS have already been overwritten by this point.
                    double R = double.Parse(textBoxR1.Text);
                    R1 = R.ToString();
                }
                if (textBoxR2.Text == "直线") R2 = "直线";
                else
                {
                    double R = double.Parse(textBoxR2.Text);
                    R2 = R.ToString();
                }

                if (comboBox1.SelectedIndex == 0) Direct = "顺";
                else Direct = "逆";

                // An empty radius has already thrown in double.Parse, so in practice only an empty
                // LS reaches this message.
                if (textBoxR1.Text.Length == 0 || textBoxR2.Text.Length == 0 || LS.Length == 0)
                {
                    MessageBox.Show(Properties.Resources.WarningParamNull, Properties.Resources.QUADATIAInfo);
                    return;
                }
                // Setting DialogResult closes the dialog when it was shown with ShowDialog.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                MessageBox.Show(Properties.Resources.WarningParamNull);
                return;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs on every change of chkL, including changes made by the radio handlers. Checked
        /// locks the placeholder value, and unchecked clears the box for typing.
        /// </summary>
        private void radClacR1_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chkL.Checked)
            {
                this.textBoxR1.Text = "99999.9999999";
                this.textBoxR1.Enabled = false;
            }
            else
            {
                this.textBoxR1.Text = "";
                this.textBoxR1.Enabled = true;
            }
        }

        private void radClacR2_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chkR.Checked)
            {
                this.textBoxR2.Text = "99999.9999999";
                this.textBoxR2.Enabled = false;
            }
            else
            {
                this.textBoxR2.Text = "";
                this.textBoxR2.Enabled = true;
            }
        }

        /// <summary>
        /// Both radii are forced to the placeholder and the direction is hidden. Changing chkL and
        /// chkR here also runs their checkbox handlers.
        /// </summary>
        private void radPoint_CheckedChanged(object sender, EventArgs e)
        {
            this.chkL.Enabled = false;
            this.chkL.Checked = true;
            this.textBoxR1.Text = "99999.9999999";
            this.textBoxR1.Enabled = false;
            this.chkR.Enabled = false;
            this.chkR.Checked = true;
            this.textBoxR2.Text = "99999.9999999";
            this.textBoxR2.Enabled = false;
            this.comboBox1.Enabled = false;
            this.comboBox1.Visible = false;
            this.label5.Visible = false;
        }
        
        /// <summary>
        /// Only R1 can be edited; R2 stays disabled and empty until btnOK_Click copies R1 into it.
        /// </summary>
        private void radL1_CheckedChanged(object sender, EventArgs e)
        {
            this.chkL.Enabled = true;
            this.chkL.Checked = false;
            this.textBoxR1.Text = "";
            this.textBoxR1.Enabled = true;
            this.comboBox1.Enabled = true;
            this.comboBox1.Visible = true;
            this.label5.Visible = true;
            this.chkR.Enabled = false;
            this.chkR.Checked = false;
            this.textBoxR2.Text = "";
            this.textBoxR2.Enabled = false;
        }

        /// <summary>
        /// Both radii and the direction can be edited, and both boxes start empty.
        /// </summary>
        private void radL2_CheckedChanged(object sender, EventArgs e)
        {
            this.chkL.Enabled = true;
            this.chkL.Checked = false;
            this.textBoxR1.Text = "";
            this.textBoxR1.Enabled = true;
            this.comboBox1.Enabled = true;
            this.comboBox1.Visible = true;
            this.label5.Visible = true;
            this.chkR.Enabled = true;
            this.chkR.Checked = false;
            this.textBoxR2.Text = "";
            this.textBoxR2.Enabled = true;
        }

        /// <summary>
        /// Binds Enter and Escape to the same handlers as the OK and Cancel buttons, using FormEx's
        /// AddKey.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(this.btnOK, Keys.Enter, new EventHandler(btnOK_Click));
            AddKey(this.btnCancel, Keys.Escape, new EventHandler(btnCancel_Click));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tag strings set here are parsed into InputType by the five-argument constructor. The
        /// default constructor keeps the InputType values assigned here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCenterLineEditor2));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label5 = new Label();
            this.comboBox1 = new ComboBox();
            this.chkL = new CheckBox();
            this.chkR = new CheckBox();
            this.textBoxR1 = new QUADATIATextBox();
            this.textBoxR2 = new QUADATIATextBox();
            this.textBoxLs = new QUADATIATextBox();
            this.btnCancel = new QUADATIAButton(this.components);
            this.btnOK = new QUADATIAButton(this.components);
            this.label4 = new Label();
            this.label6 = new Label();
            this.radPoint = new RadioButton();
            this.radL1 = new RadioButton();
            this.radL2 = new RadioButton();
            this.label7 = new Label();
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items1"));
            this.comboBox1.Name = "comboBox1";
            // 
            // chkL
            // 
            resources.ApplyResources(this.chkL, "chkL");
            this.chkL.Name = "chkL";
            this.chkL.CheckStateChanged += new EventHandler(this.radClacR1_CheckStateChanged);
            // 
            // chkR
            // 
            resources.ApplyResources(this.chkR, "chkR");
            this.chkR.Name = "chkR";
            this.chkR.CheckStateChanged += new EventHandler(this.radClacR2_CheckStateChanged);
            // 
            // textBoxR1
            // 
            resources.ApplyResources(this.textBoxR1, "textBoxR1");
            this.textBoxR1.BorderStyle = BorderStyle.Fixed3D;
            this.textBoxR1.CaptionText = "";
            this.textBoxR1.data = 0d;
            this.textBoxR1.InputType = QUADATIA.UI.InputType.Double;
            this.textBoxR1.Name = "textBoxR1";
            this.textBoxR1.Tag = "0";
            // 
            // textBoxR2
            // 
            resources.ApplyResources(this.textBoxR2, "textBoxR2");
            this.textBoxR2.BorderStyle = BorderStyle.Fixed3D;
            this.textBoxR2.CaptionText = "";
            this.textBoxR2.data = 0d;
            this.textBoxR2.InputType = QUADATIA.UI.InputType.Double;
            this.textBoxR2.Name = "textBoxR2";
            this.textBoxR2.Tag = "0";
            // 
            // textBoxLs
            // 
            resources.ApplyResources(this.textBoxLs, "textBoxLs");
            this.textBoxLs.BorderStyle = BorderStyle.Fixed3D;
            this.textBoxLs.CaptionText = "";
            this.textBoxLs.data = 0d;
            this.textBoxLs.InputType = QUADATIA.UI.InputType.UnsignedDouble;
            this.textBoxLs.Name = "textBoxLs";
            this.textBoxLs.Tag = "4";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = (Image)resources.GetObject("btnCancel.ButtonBackground");
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = Color.White;
            this.btnCancel.ButtonBorderPressedColor = Color.Black;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = DialogResult.None;
            this.btnCancel.FlatApperance = false;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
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
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // radPoint
            // 
            resources.ApplyResources(this.radPoint, "radPoint");
            this.radPoint.Name = "radPoint";
            this.radPoint.CheckedChanged += new EventHandler(this.radPoint_CheckedChanged);
            // 
            // radL1
            // 
            resources.ApplyResources(this.radL1, "radL1");
            this.radL1.Name = "radL1";
            this.radL1.CheckedChanged += new EventHandler(this.radL1_CheckedChanged);
            // 
            // radL2
            // 
            resources.ApplyResources(this.radL2, "radL2");
            this.radL2.Name = "radL2";
            this.radL2.CheckedChanged += new EventHandler(this.radL2_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // frmCenterLineEditor2
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.radL2);
            this.Controls.Add(this.radL1);
            this.Controls.Add(this.radPoint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textBoxR2);
            this.Controls.Add(this.textBoxR1);
            this.Controls.Add(this.textBoxLs);
            this.Controls.Add(this.chkR);
            this.Controls.Add(this.chkL);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmCenterLineEditor2";
            this.ResumeLayout(false);
        }
    }
}
