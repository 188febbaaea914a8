/*
 * A small borderless dialog, placed at given coordinates, that switches the static
 * PowerPoint.Version between 1 and 2. OnLoad checks the radio button matching the current version.
 * OK writes the chosen version back, copies it to the project's power point collection and saves
 * that file. Cancel only closes the dialog. Enter and Escape are bound to the OK and Cancel
 * buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using QUADATIA.UI.Controls;
using QUADATIA.Win32;

using CoordinateGeometry;

namespace ElviTor
{
    //配置输电电力杆塔的版本
    public class frmConfigElcDataType : FormEx
    {
        private Container components = null;

        Form parentform;
        private RadioButton radioOldVersion;
        private RadioButton radioNewVersion;
        private QUADATIAButton quadatiaButton2;
        private QUADATIAButton quadatiaButton1;

        /// <summary>
        /// Screen position applied in OnLoad. Both are 0 when the parameterless constructor is
        /// used.
        /// </summary>
        int x, y;

        public frmConfigElcDataType()
        {
            InitializeComponent();
        }

        public frmConfigElcDataType(int x, int y, Form parentForm)
            : this()
        {
            this.x = x; this.y = y;
            this.parentform = parentForm;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // If the version is neither 1 nor 2, neither radio button starts checked.
            if (PowerPoint.Version == 1) radioOldVersion.Checked = true;
            else if (PowerPoint.Version == 2) radioNewVersion.Checked = true;
            
            Top = y; Left = x;
            // The fixed size replaces the designer size on every load.
            this.Size = new System.Drawing.Size(162, 108);
        }

        private void OnClickOk(object sender, EventArgs e)
        {
            // If neither radio button is checked, the version is unchanged, but the power point
            // file is still saved.
            if (radioOldVersion.Checked) PowerPoint.Version = 1;
            else if (radioNewVersion.Checked) PowerPoint.Version = 2;
            Document.ProjectData.ListPowerPoint.version = PowerPoint.Version;
            Document.ProjectData.ListPowerPoint.SaveFile();

            DialogResult = DialogResult.OK;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // The form has no border style, so a one-pixel black frame is drawn along its edge.
            Pen p = new Pen(Color.Black);
            e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
            p.Dispose();
        }

        protected override void RegistAccelerator()
        {
            AddKey(quadatiaButton1, Keys.Enter, new EventHandler(OnClickOk));
            AddKey(quadatiaButton2, Keys.Escape, new EventHandler(OnClickCancel));
        }

        private void OnClickCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigElcDataType));
            this.radioOldVersion = new System.Windows.Forms.RadioButton();
            this.radioNewVersion = new System.Windows.Forms.RadioButton();
            this.quadatiaButton1 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton2 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // radioOldVersion
            // 
            resources.ApplyResources(this.radioOldVersion, "radioOldVersion");
            this.radioOldVersion.Name = "radioOldVersion";
            this.radioOldVersion.TabStop = false;
            // 
            // radioNewVersion
            // 
            resources.ApplyResources(this.radioNewVersion, "radioNewVersion");
            this.radioNewVersion.Name = "radioNewVersion";
            this.radioNewVersion.TabStop = false;
            // 
            // quadatiaButton1
            // 
            this.quadatiaButton1.AsSwitch = false;
            this.quadatiaButton1.ButtonBackground = null;
            this.quadatiaButton1.ButtonBorder = true;
            this.quadatiaButton1.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton1.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton1.ButtonBorderWidth = 1;
            this.quadatiaButton1.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton1.ButtonTransparanceBackground = true;
            this.quadatiaButton1.Checked = false;
            this.quadatiaButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton1.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton1, "quadatiaButton1");
            this.quadatiaButton1.Name = "quadatiaButton1";
            this.quadatiaButton1.Click += new System.EventHandler(this.OnClickOk);
            // 
            // quadatiaButton2
            // 
            this.quadatiaButton2.AsSwitch = false;
            this.quadatiaButton2.ButtonBackground = null;
            this.quadatiaButton2.ButtonBorder = true;
            this.quadatiaButton2.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton2.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton2.ButtonBorderWidth = 1;
            this.quadatiaButton2.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton2.ButtonTransparanceBackground = true;
            this.quadatiaButton2.Checked = false;
            this.quadatiaButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton2.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton2, "quadatiaButton2");
            this.quadatiaButton2.Name = "quadatiaButton2";
            this.quadatiaButton2.Click += new System.EventHandler(this.OnClickCancel);
            // 
            // frmConfigElcDataType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.quadatiaButton2);
            this.Controls.Add(this.quadatiaButton1);
            this.Controls.Add(this.radioNewVersion);
            this.Controls.Add(this.radioOldVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigElcDataType";
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
