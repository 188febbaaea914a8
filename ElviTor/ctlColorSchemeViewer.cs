/*
 * A user control for picking a color scheme, either a built-in one from the list or a custom one
 * edited in ctlCustomScheme1. Changing the selection previews the scheme by applying it to the
 * parent control. Apply stores a copy as ColorSchemes.CurrentScheme, pushes it to the parent and
 * the main form, then closes the enclosing Form. Reset reloads CurrentScheme into the UI and
 * reapplies it. Key sequences registered as accelerators can load the WYZ1 or WYZ2 schemes into
 * the custom editor.
 */
using System;
using QUADATIA.UI.Controls;
using System.Windows.Forms;

namespace ElviTor
{
    /// <summary>
    /// 色系编辑界面
    /// </summary>
    public partial class ctlColorSchemeViewer : UserControlEx
    {
        public ctlColorSchemeViewer()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it sets the controls that method
            // creates.
            LoadCurrentScheme();
        }

        private void LoadCurrentScheme()
        {
            this.ctlCustomScheme1.Restore();
            this.lstBuiltInSchemes.SelectedIndex = ColorSchemes.CurrentScheme.SchemeID;
            // A SchemeID that leaves nothing selected falls back to the first built-in entry.
            if (this.lstBuiltInSchemes.SelectedIndex == -1)
            {
                this.lstBuiltInSchemes.SelectedIndex = 0;
            }
            // Setting the radio buttons fires rbBuiltin's CheckedChanged handler, which switches
            // the visible panel and may preview.
            this.rbDiy.Checked = ColorSchemes.CurrentScheme.IsCustomScheme;
            this.rbBuiltin.Checked = !this.rbDiy.Checked;
        }

        private void rbDiy_CheckedChanged(object sender, EventArgs e)
        {
            this.lstBuiltInSchemes.Visible = this.rbBuiltin.Checked;
            this.ctlCustomScheme1.Visible = !this.rbBuiltin.Checked;
            if (this.rbBuiltin.Checked)
            {
                // The handler ignores its arguments, so passing nulls just reruns the
                // enable-and-preview logic for the current list selection.
                this.lstBuiltInSchemes_SelectedIndexChanged(null, null);
            }
            else
            {
                this.btnCancel.Enabled = true;
                this.btnApply.Enabled = true;
            }
        }

        private void btnDefult_Click(object sender, EventArgs e)
        {
            LoadCurrentScheme();
            // Undoes any preview by reapplying the stored current scheme.
            ColorSchemes.CurrentScheme.ApplyToControl(this.Parent);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ColorScheme cs;
            if (!this.rbDiy.Checked)
            {
                cs = ColorSchemes.FromID(this.lstBuiltInSchemes.SelectedIndex);
                // The result of CreateCopy becomes current, not the object FromID returned.
                cs = cs.CreateCopy();
            }
            else
            {
                cs = this.ctlCustomScheme1.csInEdit.CreateCopy();
            }
            ColorSchemes.CurrentScheme = cs;
            ColorSchemes.CurrentScheme.ApplyToControl(this.Parent);
            Program.mainForm.ApplyColorScheme(ColorSchemes.CurrentScheme);
            // Resyncs the list and radio buttons with the newly stored scheme.
            LoadCurrentScheme();
            MessageBox.Show(ElviTor.Properties.Resources.ColorSchemeAppliedMessage, "STR_MESSAGEBOX_TITLE_INFOR", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

            Control c = this.Parent;
            // Walk up the parents until one is a Form or there is none. If the top-most
            // control is not a Form, f stays null and nothing is closed.
            for (; c != null && !(c is Form); c = c.Parent) ;
            Form f = c as Form;
            if (f != null)
            {
                f.Close();
            }
        }

        private void lstBuiltInSchemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstBuiltInSchemes.SelectedIndex == -1)
            {
                this.btnCancel.Enabled = false;
                this.btnApply.Enabled = false;
            }
            else
            {
                this.btnCancel.Enabled = true;
                this.btnApply.Enabled = true;
                this.Preview();
            }
        }

        public void Preview()
        {
            ColorScheme s;
            if (this.rbDiy.Checked)
            {
                s = this.ctlCustomScheme1.csInEdit;
            }
            else
            {
                // Unlike Apply, the preview uses the scheme as returned, without CreateCopy.
                s = ColorSchemes.FromID(this.lstBuiltInSchemes.SelectedIndex); 
            }
            s.ApplyToControl(this.Parent);
        }

        /// <summary>
        /// Holds progress through a key sequence. W resets it to "1\n", and Y, Z, 1 and 2 append.
        /// For example, W,Y,Z,1 gives "1\n2\n3\n4\n", which matches WyzColor_1. W,Y,Z,1,2 gives
        /// "1\n2\n3\n4\n5\n", which matches WyzColor_2. W,Y,Z,2 gives "1\n2\n3\n5\n", which matches
        /// neither.
        /// </summary>
        private string keyin = string.Empty;
        public void WyzColor_W(Object sender, EventArgs e)
        {
            keyin = "1\n";
        }

        public void WyzColor_Y(Object sender, EventArgs e)
        {
            keyin += "2\n";
        }

        public void WyzColor_Z(Object sender, EventArgs e)
        {
            keyin += "3\n";
        }

        public void WyzColor_1(Object sender, EventArgs e)
        {
            keyin += "4\n";
            if (keyin == "1\n2\n3\n4\n")
            {
                this.rbDiy.Checked = true;
                // Switching to the custom panel first means the loaded scheme is shown in
                // ctlCustomScheme1's editor.
                this.ctlCustomScheme1.csInEdit = ColorSchemes.WYZ1;
                this.ctlCustomScheme1.csInEdit.ApplyToControl(this.Parent);
            }
        }

        public void WyzColor_2(Object sender, EventArgs e)
        {
            keyin += "5\n";
            if (keyin == "1\n2\n3\n4\n5\n")
            {
                this.rbDiy.Checked = true;
                this.ctlCustomScheme1.csInEdit = ColorSchemes.WYZ2;
                this.ctlCustomScheme1.csInEdit.ApplyToControl(this.Parent);
            }
        }

        protected override void RegistAccelerator()
        {
            // Binds A to apply and R to reset. Both digit rows and numpad keys feed the sequence.
            base.AddKey(this.btnApply, Keys.A, this.btnOK_Click);
            base.AddKey(this.btnCancel, Keys.R, this.btnDefult_Click);
            base.AddKey(this, Keys.W, this.WyzColor_W);
            base.AddKey(this, Keys.Y, this.WyzColor_Y);
            base.AddKey(this, Keys.Z, this.WyzColor_Z);
            base.AddKey(this, Keys.NumPad1, this.WyzColor_1);
            base.AddKey(this, Keys.D1, this.WyzColor_1);
            base.AddKey(this, Keys.NumPad2, this.WyzColor_2);
            base.AddKey(this, Keys.D2, this.WyzColor_2);
        }

    }
}
