/*
 * A small borderless dialog, opened at a screen position the caller passes in, where the user
 * picks one of four point-type arrays from MySetting. On load it reads
 * Document.MySet.DrawPowerPointTypes and checks the radio button whose array it is. OK copies the
 * array for the checked button into the public SelectType field and closes with DialogResult.OK,
 * so the caller reads SelectType after the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElviTor
{
    public class frmConfigSubElc : QUADATIA.UI.Controls.FormEx
    {
        private System.Windows.Forms.Form _targetForm;
        /// <summary>
        /// Screen position applied in OnLoad; both stay 0 when the parameterless constructor is
        /// used.
        /// </summary>
        private int _x,_y;
        /// <summary>
        /// Holds the setting's array after load; OK replaces it with the chosen MySetting array.
        /// </summary>
        public PointType[] SelectType;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioButton_ConfigAll;
        private System.Windows.Forms.RadioButton radioButton_ConfigJZ;
        private System.Windows.Forms.RadioButton radioButton_ConfigJ;
        private System.Windows.Forms.RadioButton radioButton_ConfigZ;
        private QUADATIA.UI.Controls.QUADATIAButton quadatiaButton_OK;

        public frmConfigSubElc()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the position for OnLoad and keeps the parent form reference.
        /// </summary>
        public frmConfigSubElc(int x, int y, Form parentForm)
            :this()
        {
            this._x = x;
            this._y = y;
            this._targetForm = parentForm;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SelectType = Document.MySet.DrawPowerPointTypes;
            // Arrays compare by reference here, so only the MySetting arrays themselves match; any
            // other array, even with equal contents, leaves the designer default (All) checked.
            if (SelectType == MySetting.Dppt_All)           
                this.radioButton_ConfigAll.Checked = true;           
            else if (SelectType == MySetting.Dppt_JandZ)
                this.radioButton_ConfigJZ.Checked = true;
            else if (SelectType == MySetting.Dppt_JOnly)
                this.radioButton_ConfigJ.Checked = true;
            else if (SelectType == MySetting.Dppt_ZOnly)
                this.radioButton_ConfigZ.Checked = true;

            // Set after base.OnLoad so the caller's position and the fixed 162x108 size override
            // the designer layout.
            this.Top = this._y;
            this.Left = this._x;
            this.Size = new Size(162, 108);
        }

        private void quadatiaButton_OK_Click(object sender,System.EventArgs e)
        {
            
            // If no button is checked, SelectType keeps the value read at load.
            if (this.radioButton_ConfigAll.Checked)
            {
                this.SelectType = MySetting.Dppt_All;
            }
            else if (this.radioButton_ConfigJZ.Checked)
            {
                this.SelectType = MySetting.Dppt_JandZ;
            }
            else if (this.radioButton_ConfigJ.Checked)
            {
                this.SelectType = MySetting.Dppt_JOnly;
            }
            else if (this.radioButton_ConfigZ.Checked)
            {
                this.SelectType = MySetting.Dppt_ZOnly;
            }

            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }


        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Draws a 1-pixel black frame; Width-1 and Height-1 are used because DrawRectangle
            // includes the far edge, and the full size would fall off the client area.
            Pen pen = new Pen(Color.Black);
            e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            pen.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigSubElc));
            this.radioButton_ConfigAll = new System.Windows.Forms.RadioButton();
            this.radioButton_ConfigJZ = new System.Windows.Forms.RadioButton();
            this.radioButton_ConfigJ = new System.Windows.Forms.RadioButton();
            this.radioButton_ConfigZ = new System.Windows.Forms.RadioButton();
            this.quadatiaButton_OK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // radioButton_ConfigAll
            // 
            this.radioButton_ConfigAll.Checked = true;
            resources.ApplyResources(this.radioButton_ConfigAll, "radioButton_ConfigAll");
            this.radioButton_ConfigAll.Name = "radioButton_ConfigAll";
            // 
            // radioButton_ConfigJZ
            // 
            resources.ApplyResources(this.radioButton_ConfigJZ, "radioButton_ConfigJZ");
            this.radioButton_ConfigJZ.Name = "radioButton_ConfigJZ";
            this.radioButton_ConfigJZ.TabStop = false;
            // 
            // radioButton_ConfigJ
            // 
            resources.ApplyResources(this.radioButton_ConfigJ, "radioButton_ConfigJ");
            this.radioButton_ConfigJ.Name = "radioButton_ConfigJ";
            this.radioButton_ConfigJ.TabStop = false;
            // 
            // radioButton_ConfigZ
            // 
            resources.ApplyResources(this.radioButton_ConfigZ, "radioButton_ConfigZ");
            this.radioButton_ConfigZ.Name = "radioButton_ConfigZ";
            this.radioButton_ConfigZ.TabStop = false;
            // 
            // quadatiaButton_OK
            // 
            this.quadatiaButton_OK.AsSwitch = false;
            this.quadatiaButton_OK.ButtonBackground = null;
            this.quadatiaButton_OK.ButtonBorder = true;
            this.quadatiaButton_OK.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton_OK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton_OK.ButtonBorderWidth = 1;
            this.quadatiaButton_OK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton_OK.ButtonTransparanceBackground = true;
            this.quadatiaButton_OK.Checked = false;
            this.quadatiaButton_OK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton_OK.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton_OK, "quadatiaButton_OK");
            this.quadatiaButton_OK.Name = "quadatiaButton_OK";
            this.quadatiaButton_OK.Click += new System.EventHandler(this.quadatiaButton_OK_Click);
            // 
            // frmConfigSubElc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.quadatiaButton_OK);
            this.Controls.Add(this.radioButton_ConfigZ);
            this.Controls.Add(this.radioButton_ConfigJ);
            this.Controls.Add(this.radioButton_ConfigJZ);
            this.Controls.Add(this.radioButton_ConfigAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigSubElc";
            this.ResumeLayout(false);

        }
    }
}
