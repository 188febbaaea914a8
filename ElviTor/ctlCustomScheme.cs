/*
 * Lets the user edit the colors of a scheme copy: each list entry picks one slot of the scheme's
 * ColorList, shown in the color block. Selecting an entry shows the block and enables the change
 * button; clicking either opens a color dialog, and on OK the slot and block are updated and an
 * enclosing scheme viewer, if any, redraws its preview. Restore must run first so that a scheme
 * exists to edit.
 */
using ElviTor.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
	public class ctlCustomScheme : UserControlEx
	{
		private IContainer components = null;

		private ListBox listBoxItems;

		private QUADATIAButton btChange;

		private ctlColorBlock ccBlock;

		/// <summary>
		/// Null until Restore or the csInEdit setter runs; the selection handler reads it without a
		/// check.
		/// </summary>
		private ColorScheme f_cs;

		public ColorScheme csInEdit
		{
			get
			{
				return this.f_cs;
			}
			set
			{
				this.f_cs = value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlCustomScheme));
			this.listBoxItems = new ListBox();
			this.ccBlock = new ctlColorBlock();
			this.btChange = new QUADATIAButton(this.components);
			base.SuspendLayout();
			resources.ApplyResources(this.listBoxItems, "listBoxItems");
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items1"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items2"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items3"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items4"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items5"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items6"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items7"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items8"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items9"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items10"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items11"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items12"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items13"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items14"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items15"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items16"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items17"));
			this.listBoxItems.Items.Add(resources.GetString("listBoxItems.Items18"));
			this.listBoxItems.Name = "listBoxItems";
			this.listBoxItems.SelectedIndexChanged += new EventHandler(this.listBoxItems_SelectedIndexChanged);
			resources.ApplyResources(this.ccBlock, "ccBlock");
			this.ccBlock.Name = "ccBlock";
			this.ccBlock.Click += new EventHandler(this.ccBlock_Clicked);
			resources.ApplyResources(this.btChange, "btChange");
			this.btChange.AsSwitch = false;
			this.btChange.ButtonBackground = null;
			this.btChange.ButtonBorder = true;
			this.btChange.ButtonBorderColor = Color.CornflowerBlue;
			this.btChange.ButtonBorderPressedColor = Color.Black;
			this.btChange.ButtonBorderWidth = 1;
			this.btChange.ButtonPressedColor = Color.LightBlue;
			this.btChange.ButtonTransparanceBackground = true;
			this.btChange.Checked = false;
			this.btChange.DialogResult = DialogResult.None;
			this.btChange.FlatApperance = false;
			this.btChange.ForeColor = Color.White;
			this.btChange.Name = "btChange";
			this.btChange.Click += new EventHandler(this.ChangeColor);
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			base.Controls.Add(this.ccBlock);
			base.Controls.Add(this.btChange);
			base.Controls.Add(this.listBoxItems);
			base.Name = "ctlCustomScheme";
			base.ResumeLayout(false);
		}

		public ctlCustomScheme()
		{
			this.InitializeComponent();
		}

		private void listBoxItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.listBoxItems.SelectedIndex != -1)
			{
				this.ccBlock.Visible = true;
				this.btChange.Enabled = true;
				// The list position is used directly as the ColorList index, so the entry order
				// must match the slot order.
				this.ccBlock.BackColor = this.csInEdit.ColorList[this.listBoxItems.SelectedIndex];
			}
			else
			{
				this.ccBlock.Visible = false;
				this.btChange.Enabled = false;
			}
		}

		private void ChangeColor(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ctlChangeColor ctlChangeColor = new ctlChangeColor();
			frmFrame frmFrame = new frmFrame(ctlChangeColor);
			frmFrame.Caption = Resources.cbChangeColor;
			frmFrame.btOK.Visible = true;
			if (Environment.OSVersion.Platform != PlatformID.WinCE || Screen.PrimaryScreen.Bounds.Width == 240)
			{
				frmFrame.btOK.Left = 215;
				frmFrame.btCancel.Left = 184;
			}
			// Relies on a selection; with none, the button is disabled and the block click is
			// ignored.
			ctlChangeColor.SetColor(this.csInEdit.ColorList[this.listBoxItems.SelectedIndex], this);
			Cursor.Current = Cursors.Default;
			frmFrame.Boss = this;
			if (frmFrame.ShowDialog() == DialogResult.OK)
			{
				this.csInEdit.ColorList[this.listBoxItems.SelectedIndex] = ctlChangeColor.Color;
				this.ccBlock.BackColor = ctlChangeColor.Color;
				// Preview only runs when the grandparent control is a scheme viewer.
				ctlColorSchemeViewer ctlColorSchemeViewer = base.Parent.Parent as ctlColorSchemeViewer;
				if (ctlColorSchemeViewer != null)
				{
					ctlColorSchemeViewer.Preview();
				}
			}
		}

		private void ccBlock_Clicked(object sender, EventArgs e)
		{
			if (this.listBoxItems.SelectedIndex != -1)
			{
				this.ChangeColor(this.btChange, e);
			}
		}

		public void Restore()
		{
			// Edits a copy, so the current scheme stays unchanged; resetting the selection to -1
			// hides the block and disables the button.
			this.f_cs = ColorSchemes.CurrentScheme.CreateCopy();
			this.f_cs.IsCustomScheme = true;
			this.listBoxItems.SelectedIndex = -1;
		}

		protected override void RegistAccelerator()
		{
			base.AddKey(this.btChange, Keys.C, new EventHandler(this.ChangeColor));
		}
	}
}
