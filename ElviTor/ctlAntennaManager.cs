/*
 * A WinForms user control for editing one GPS antenna's setup: the antenna model, base or rover
 * mounting, and pole height measured either vertically or on the slant. The constructor fills the
 * model list from AntennaSetting.AntennaSettingList. Initialize then works on a clone of the
 * current antenna held in Ant and selects the matching list entries. Changing the model or the
 * mounting enables or hides inputs, and switching height mode swaps values in the single height
 * box. Saving writes the inputs back into Ant, stores a clone as the current antenna, saves the
 * config and closes the host form with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
namespace ElviTor
{
    public class ctlAntennaManager : QUADATIA.UI.Controls.UserControlEx
    {
        /// <summary>
        /// Working copy that the control edits. If a caller assigns it before Initialize runs, that
        /// antenna is edited; otherwise a clone of the current antenna is used.
        /// </summary>
        public GpsAntenna Ant;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbAntName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbAnts;
        private QUADATIA.UI.Controls.QUADATIATextBox tbOffset;
        private QUADATIA.UI.Controls.QUADATIATextBox tbRadius;
        private QUADATIA.UI.Controls.QUADATIATextBox tbHeight;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbSite;
        private System.Windows.Forms.RadioButton rbOffice;
        private System.Windows.Forms.PictureBox pbSlant;
        public QUADATIA.UI.Controls.QUADATIAButton btSave;
        private System.Windows.Forms.Label lbAntType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbBases;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlAntennaManager));
            this.lbAntName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAnts = new System.Windows.Forms.ComboBox();
            this.btSave = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.tbRadius = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbOffset = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbHeight = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.rbOffice = new System.Windows.Forms.RadioButton();
            this.rbSite = new System.Windows.Forms.RadioButton();
            this.pbSlant = new System.Windows.Forms.PictureBox();
            this.lbAntType = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbBases = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbAntName
            // 
            resources.ApplyResources(this.lbAntName, "lbAntName");
            this.lbAntName.Name = "lbAntName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // cmbAnts
            // 
            resources.ApplyResources(this.cmbAnts, "cmbAnts");
            this.cmbAnts.Name = "cmbAnts";
            this.cmbAnts.SelectedIndexChanged += new System.EventHandler(this.cmbAnts_SelectedIndexChanged);
            // 
            // btSave
            // 
            this.btSave.AsSwitch = false;
            this.btSave.ButtonBackground = null;
            this.btSave.ButtonBorder = true;
            this.btSave.ButtonBorderColor = System.Drawing.Color.White;
            this.btSave.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btSave.ButtonBorderWidth = 1;
            this.btSave.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btSave.ButtonTransparanceBackground = true;
            this.btSave.Checked = false;
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btSave.FlatApperance = false;
            this.btSave.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Name = "btSave";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // tbRadius
            // 
            this.tbRadius.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbRadius.CaptionText = "";
            this.tbRadius.data = 0D;
            this.tbRadius.InputType = ((QUADATIA.UI.InputType)(4));
            resources.ApplyResources(this.tbRadius, "tbRadius");
            this.tbRadius.Max = 1.7976931348623157E+308D;
            this.tbRadius.Min = -2147483648D;
            this.tbRadius.Name = "tbRadius";
            this.tbRadius.Sign = true;
            this.tbRadius.Tag = "inputCtrl";
            // 
            // tbOffset
            // 
            this.tbOffset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbOffset.CaptionText = "";
            this.tbOffset.data = 0D;
            this.tbOffset.InputType = ((QUADATIA.UI.InputType)(4));
            resources.ApplyResources(this.tbOffset, "tbOffset");
            this.tbOffset.Max = 1.7976931348623157E+308D;
            this.tbOffset.Min = -2147483648D;
            this.tbOffset.Name = "tbOffset";
            this.tbOffset.Sign = true;
            this.tbOffset.Tag = "inputCtrl";
            // 
            // tbHeight
            // 
            this.tbHeight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbHeight.CaptionText = "";
            this.tbHeight.data = 0D;
            this.tbHeight.InputType = ((QUADATIA.UI.InputType)(4));
            resources.ApplyResources(this.tbHeight, "tbHeight");
            this.tbHeight.Max = 1.7976931348623157E+308D;
            this.tbHeight.Min = -2147483648D;
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.Sign = true;
            this.tbHeight.Tag = "inputCtrl";
            // 
            // rbOffice
            // 
            this.rbOffice.Checked = true;
            resources.ApplyResources(this.rbOffice, "rbOffice");
            this.rbOffice.Name = "rbOffice";
            // 
            // rbSite
            // 
            resources.ApplyResources(this.rbSite, "rbSite");
            this.rbSite.Name = "rbSite";
            this.rbSite.TabStop = false;
            this.rbSite.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // pbSlant
            // 
            resources.ApplyResources(this.pbSlant, "pbSlant");
            this.pbSlant.Name = "pbSlant";
            // 
            // lbAntType
            // 
            resources.ApplyResources(this.lbAntType, "C64pl6u3B9ztk7X01WQ");
            this.lbAntType.Name = "C64pl6u3B9ztk7X01WQ";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbBases
            // 
            this.cmbBases.Items.Add(resources.GetString("cmbBases.Items"));
            this.cmbBases.Items.Add(resources.GetString("cmbBases.Items1"));
            resources.ApplyResources(this.cmbBases, "cmbBases");
            this.cmbBases.Name = "cmbBases";
            this.cmbBases.SelectedIndexChanged += new System.EventHandler(this.cmbBases_SelectedIndexChanged);
            // 
            // ctlAntennaManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbBases);
            this.Controls.Add(this.lbAntName);
            this.Controls.Add(this.rbSite);
            this.Controls.Add(this.pbSlant);
            this.Controls.Add(this.rbOffice);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbRadius);
            this.Controls.Add(this.tbOffset);
            this.Controls.Add(this.tbHeight);
            this.Controls.Add(this.cmbAnts);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbAntType);
            this.Name = "ctlAntennaManager";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        public ctlAntennaManager()
        {
            InitializeComponent();
            foreach (AntennaSetting x in AntennaSetting.AntennaSettingList)
            {
                cmbAnts.Items.Add(x.Name);
            }
        }

        protected override void Initialize()
        {
            base.Initialize();
            if (Ant == null) Ant = Document.EnvironmentSet.AntCurrent.Clone();

            // Compares references, so io is true only when Ant is the same instance as AntRover.
            bool io = Ant == Document.EnvironmentSet.AntRover;
            lbAntType.Text = io ? Properties.Resources.RoverAntennaText() : Properties.Resources.BaseAntennaText();
            // IndexOf gives -1 when the name is not in the list, which leaves nothing selected.
            cmbAnts.SelectedIndex = cmbAnts.Items.IndexOf(Ant.AntSet.Name);
            if (Ant.Isbase)
                cmbBases.SelectedIndex = 1;
            else
                cmbBases.SelectedIndex = 0;
        }

        private void cmbAnts_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cmbAnts.SelectedIndex;
            // -1 means no selection, and the bound check keeps the index inside
            // AntennaSettingList.
            if (index == -1 || index >= AntennaSetting.AntennaSettingList.Length) return;
            cmbBases.Enabled = true;
            // Models past index 1 force mounting choice 0 and lock it, so only the first two
            // models can be set as a base.
            if (index > 1)
            {
                cmbBases.SelectedIndex = 0;
                cmbBases.Enabled = false;
            }
            AntennaSetting set = null;
            Ant.AntSet = set = AntennaSetting.AntennaSettingList[index];
            tbOffset.data = set.PhaseOffset;
            tbRadius.data = set.Radius;
            // In vertical mode the box shows the current antenna's vertical height, less
            // BaseToPhase when it is a base. For example, 2.0 with BaseToPhase 0.1 shows 1.9.
            if (!rbSite.Checked)
                tbHeight.data = Document.EnvironmentSet.AntCurrent.PoleVerticalHeight - (Document.EnvironmentSet.AntCurrent.Isbase ? Document.EnvironmentSet.AntCurrent.AntSet.BaseToPhase : 0);
            // Radius and phase offset can be edited only for models at index 3 and above.
            tbRadius.Enabled = index >= 3;
            tbOffset.Enabled = index >= 3;
        }

        private void cmbBases_SelectedIndexChanged(object sender, EventArgs e)
        {
            int n = cmbBases.SelectedIndex;
            switch (n)
            {
                case 0:
                    rbSite.Visible = rbOffice.Visible = true;
                    break;
                case 1:
                    // Base mounting forces vertical mode and hides the mode choice.
                    rbOffice.Checked = true;
                    rbSite.Visible = rbOffice.Visible = false;
                    break;
            }
        }

        public void btSave_Click(object sender, EventArgs e)
        {
            int index = cmbAnts.SelectedIndex;
            if (index == -1 || index >= AntennaSetting.AntennaSettingList.Length)
            {
                MessageBox.Show(Properties.Resources.SelectAntennaText());
                return;
            }
            var set = Ant.AntSet = AntennaSetting.AntennaSettingList[index];
            // For these models, radius and phase offset are taken from the inputs.
            if (index >= 2)
            {
                set.Radius = tbRadius.data;
                set.PhaseOffset = tbOffset.data;
            }
            if (cmbBases.SelectedIndex == 1)
            {
                // Adds BaseToPhase back, reversing the subtraction made when the height was shown.
                // For example, 1.9 + 0.1 stores 2.0.
                tbHeight.data += Ant.AntSet.BaseToPhase;
                Ant.Isbase = true;
            }
            else
            {
                Ant.Isbase = false;
            }

            // rbOffice checked means the box holds a vertical height; otherwise it holds a slant
            // height.
            if (rbOffice.Checked)
                Ant.PoleVerticalHeight = tbHeight.data;
            else Ant.PoleSlantHeight = tbHeight.data;

            Document.EnvironmentSet.AntCurrent = Ant.Clone();
            Document.EnvironmentSet.SaveConfig();
            // Parent is read before the control removes itself, because Parent is null after
            // removal.
            Form form = this.Parent as Form;
            this.Parent.Controls.Remove(this);
            if (form != null)
            {
                form.DialogResult = DialogResult.OK;
                form.Close();
            }
        }

        /// <summary>
        /// Only rbSite raises this event. The box's value is first stored into the mode being left,
        /// then the other mode's value is shown, so both heights survive switching back and forth.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (rbSite.Checked)
            {
                Ant.PoleVerticalHeight = tbHeight.data;
                tbHeight.data = Ant.PoleSlantHeight;
            }
            else
            {
                Ant.PoleSlantHeight = tbHeight.data;
                tbHeight.data = Ant.PoleVerticalHeight;
            }
        }
    }
}
