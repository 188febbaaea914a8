/*
 * A dialog edits a distance and a slope, holding the slope in Grade as a fraction and showing it
 * either as a percent or as a ratio (one over Grade). Each radio-button switch rebuilds the slope
 * text from Grade. OK parses the text boxes into Dist and Grade and closes with DialogResult.OK,
 * after which the caller reads Dist, Grade or Slope.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class frmTransectEditor : FormEx
    {
        /// <summary>
        /// Set only by btnOK_Click, so it stays null after Cancel.
        /// </summary>
        public string Dist;
        /// <summary>
        /// Slope as a fraction, so 5 percent is held as 0.05.
        /// </summary>
        public double Grade;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private QUADATIATextBox txtSlope;
        private QUADATIATextBox txtDist;
        private QUADATIAButton btnCancel;
        private QUADATIAButton btnOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbPercent;
        private System.Windows.Forms.RadioButton rbRatio;
        /// <summary>
        /// Percent text of Grade, so a Grade of 0.05 gives "5".
        /// </summary>
        public string Slope
        {
            get
            {
                return (Grade * 100).ToString();
            }
        }
        public frmTransectEditor()
        {
            InitializeComponent();
            rbPercent.Checked = true;
        }
        public frmTransectEditor(string iDist, string iSlope)
        {
            InitializeComponent();
            // Each QUADATIATextBox takes its input type from its Tag, which must parse as a byte or
            // construction throws.
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                if (c is QUADATIATextBox)
                {
                    (c as QUADATIATextBox).InputType = (InputType)byte.Parse(c.Tag.ToString());
                }
            }

            txtDist.Text = iDist;
            // iSlope is taken as a percent, so "5" becomes 0.05.
            Grade = double.Parse(iSlope) / 100;
            // Checking the button raises rbPercent_CheckedChanged, which fills txtSlope from
            // Grade.
            rbPercent.Checked = true;
        }
        private void btnOK_Click(object b, EventArgs c)
        {
            if (txtDist.Text.Length == 0 || txtSlope.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.u3JojFFIKj(), ElviTor.Properties.Resources.jcRVaVhOFk());
            }
            else
            {
                Dist = txtDist.Text;
                if (rbPercent.Checked)
                    Grade = double.Parse(txtSlope.Text) / 100;
                else
                {
                    // This fixed text sets Grade to zero instead of being inverted.
                    if (txtSlope.Text == d.xUktaDd27RGLjXoDOh.alk(95102))
                        Grade = 0;
                    else
                        Grade = 1 / double.Parse(txtSlope.Text);
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        private void btnCancel_Click(object b, EventArgs c)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        private void rbPercent_CheckedChanged(object b, EventArgs c)
        {
            if (rbPercent.Checked)
            {
                // Rebuilt from Grade, so ratio text typed since the last switch is not read here.
                txtSlope.Text = this.Slope;
            }
        }
        private void rbRatio_CheckedChanged(object b, EventArgs c)
        {
            if (rbRatio.Checked)
            {
                // The box still holds percent text here, so keep what was typed before rebuilding it.
                double typed;
                if (double.TryParse(txtSlope.Text, out typed))
                    Grade = typed / 100;
                if (Grade != 0)
                {
                    // A Grade of 0.05 shows as "20".
                    txtSlope.Text = (1 / Grade).ToString();
                }
                else
                {
                    txtSlope.Text = d.xUktaDd27RGLjXoDOh.alk(95108);
                }
            }
        }
        /// <summary>
        /// Return runs btnOK_Click and Escape runs btnCancel_Click through the base form's AddKey.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(btnOK, System.Windows.Forms.Keys.Return, new EventHandler(btnOK_Click));
            AddKey(btnCancel, System.Windows.Forms.Keys.Escape, new EventHandler(btnCancel_Click));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The two text box Tags set here are what the second constructor parses into InputType.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransectEditor));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSlope = new QUADATIATextBox();
            this.txtDist = new QUADATIATextBox();
            this.btnCancel = new QUADATIAButton(this.components);
            this.btnOK = new QUADATIAButton(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rbPercent = new System.Windows.Forms.RadioButton();
            this.rbRatio = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, d.xUktaDd27RGLjXoDOh.alk(95114));
            this.label1.Name = d.xUktaDd27RGLjXoDOh.alk(95130);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, d.xUktaDd27RGLjXoDOh.alk(95146));
            this.label2.Name = d.xUktaDd27RGLjXoDOh.alk(95162);
            // 
            // txtSlope
            // 
            resources.ApplyResources(this.txtSlope, d.xUktaDd27RGLjXoDOh.alk(95178));
            this.txtSlope.CaptionText = "";
            this.txtSlope.data = 0D;
            this.txtSlope.InputType = InputType.Text;
            this.txtSlope.Name = d.xUktaDd27RGLjXoDOh.alk(95206);
            this.txtSlope.Tag = d.xUktaDd27RGLjXoDOh.alk(95234);
            // 
            // txtDist
            // 
            resources.ApplyResources(this.txtDist, d.xUktaDd27RGLjXoDOh.alk(95240));
            this.txtDist.CaptionText = "";
            this.txtDist.data = 0D;
            this.txtDist.InputType = InputType.Double;
            this.txtDist.Name = d.xUktaDd27RGLjXoDOh.alk(95266);
            this.txtDist.Tag = d.xUktaDd27RGLjXoDOh.alk(95292);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, d.xUktaDd27RGLjXoDOh.alk(95298));
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = (System.Drawing.Image)resources.GetObject(d.xUktaDd27RGLjXoDOh.alk(95318));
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
            this.btnCancel.Name = d.xUktaDd27RGLjXoDOh.alk(95372);
            this.btnCancel.Tag = d.xUktaDd27RGLjXoDOh.alk(95392);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, d.xUktaDd27RGLjXoDOh.alk(95418));
            this.btnOK.AsSwitch = false;
            this.btnOK.ButtonBackground = (System.Drawing.Image)resources.GetObject(d.xUktaDd27RGLjXoDOh.alk(95430));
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
            this.btnOK.Name = d.xUktaDd27RGLjXoDOh.alk(95476);
            this.btnOK.Tag = d.xUktaDd27RGLjXoDOh.alk(95488);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, d.xUktaDd27RGLjXoDOh.alk(95514));
            this.label3.Name = d.xUktaDd27RGLjXoDOh.alk(95530);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, d.xUktaDd27RGLjXoDOh.alk(95546));
            this.label4.Name = d.xUktaDd27RGLjXoDOh.alk(95562);
            // 
            // rbPercent
            // 
            resources.ApplyResources(this.rbPercent, d.xUktaDd27RGLjXoDOh.alk(95578));
            this.rbPercent.Name = d.xUktaDd27RGLjXoDOh.alk(95600);
            this.rbPercent.CheckedChanged += new System.EventHandler(this.rbPercent_CheckedChanged);
            // 
            // rbRatio
            // 
            resources.ApplyResources(this.rbRatio, d.xUktaDd27RGLjXoDOh.alk(95622));
            this.rbRatio.Name = d.xUktaDd27RGLjXoDOh.alk(95640);
            this.rbRatio.CheckedChanged += new System.EventHandler(this.rbRatio_CheckedChanged);
            // 
            // frmTransectEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, d.xUktaDd27RGLjXoDOh.alk(95658));
            this.ControlBox = false;
            this.Controls.Add(this.rbRatio);
            this.Controls.Add(this.rbPercent);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtDist);
            this.Controls.Add(this.txtSlope);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = d.xUktaDd27RGLjXoDOh.alk(95672);
            this.ResumeLayout(false);
        }
    }
}
