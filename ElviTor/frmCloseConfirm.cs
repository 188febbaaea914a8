/*
 * Shows a borderless confirmation dialog centred on the main form, with two checkboxes whose
 * states are copied into the public IsShutGps and IsShutHPC fields. The shut path stops sound and
 * sets DialogResult to OK, and the cancel path sets Cancel. Keys registered in RegistAccelerator
 * call the same handlers as clicks and checkbox toggles. Mouse handlers on the form and the
 * message label let the user drag the window.
 */
using ElviTor.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using QUADATIA.UI.Drawing;
using QUADATIA.Win32;

namespace ElviTor
{
	public class frmCloseConfirm : FormEx
	{
		private int mouseDownX;

		private int mouseDownY;

		public bool IsShutHPC;

		public bool IsShutGps;

		public bool IsDown;

		private IContainer components;

		private CheckBox chkSleepGps;

		private CheckBox chkCloseHandPC;

		private Label lblCloseMsg;

		private ImageButton btnShut;

		private ImageButton btnCancel;

		public frmCloseConfirm()
		{
			this.InitializeComponent();
		}

		protected override void Initialize()
		{
			// The GPS checkbox is enabled only if the GPS reports a connection when Initialize
			// runs.
			this.chkSleepGps.Enabled = Document.EnvironmentSet.Gps.IsConnected;
			// Centres the dialog over the main form. For example, a main Left of 100, a main Width
			// of 800 and a dialog Width of 300 give 100 + 250 = 350.
			base.Left = Program.MainForm.Left + (Program.MainForm.Width - base.Width) / 2;
			base.Top = Program.MainForm.Top + (Program.MainForm.Height - base.Height) / 2;
			this.btnCancel.Focus();
		}

		private void frmCloseConfirm_Paint(object sender, PaintEventArgs e)
		{
			Border.DrawShadowBorder(e.Graphics, new Point(0, 0), base.Size, Color.LightGray, true);
		}

		private void frmCloseConfirm_MouseDown(object sender, MouseEventArgs e)
		{
			this.IsDown = false;
			// Stores the cursor offset inside the window, so a drag keeps the same grab point.
			this.mouseDownX = e.X;
			this.mouseDownY = e.Y;
			this.IsDown = true;
		}

		private void frmCloseConfirm_MouseUp(object sender, MouseEventArgs e)
		{
			this.IsDown = false;
		}

		private void frmCloseConfirm_MouseMove(object sender, MouseEventArgs e)
		{
			// The label has no MouseUp handler, so a move with no button held is what ends a drag
			// started on it.
			bool flag = e.Button == MouseButtons.None;
			if (flag)
			{
				this.IsDown = false;
			}
			bool isDown = this.IsDown;
			if (isDown)
			{
				// For example, a grab at (40,10) with the cursor at screen (500,300) moves the
				// window to Left 460, Top 290.
				base.Left = Control.MousePosition.X - this.mouseDownX;
				base.Top = Control.MousePosition.Y - this.mouseDownY;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ColorSchemes.CurrentScheme.ApplyToControl(this);
		}

		private void SwitchFocus(object sender, EventArgs e)
		{
			// If neither button has focus, Shut gets it.
			bool focused = this.btnShut.Focused;
			if (focused)
			{
				this.btnCancel.Focus();
			}
			else
			{
				this.btnShut.Focus();
			}
		}

		private void ConfirmFocused(object sender, EventArgs e)
		{
			// Enter does nothing when neither button has focus.
			bool focused = this.btnShut.Focused;
			if (focused)
			{
				this.btnShut_Click(sender, e);
			}
			else
			{
				bool focused2 = this.btnCancel.Focused;
				if (focused2)
				{
					this.btnCancel_Click(sender, e);
				}
			}
		}

		protected override void RegistAccelerator()
		{
			base.AddKey(this.chkSleepGps, Keys.D1, ToggleSleepGps);
			base.AddKey(this.chkCloseHandPC, Keys.D2, ToggleCloseHandPC);
			base.AddKey(this, Keys.Return, ConfirmFocused, Resources.KeyTipConfirm());
			base.AddKey(this, Keys.Escape, btnCancel_Click, Resources.KeyTipShortcut());
			base.AddKey(this, Keys.Y, btnShut_Click, Resources.KeyTipShortcut());
			base.AddKey(this, Keys.N, btnCancel_Click, Resources.KeyTipShortcut());
			base.AddKey(this, Keys.Right, SwitchFocus, "caichow");
			base.AddKey(this, Keys.Left, SwitchFocus, "pressdirectional");
		}

		private void btnShut_Click(object sender, EventArgs e)
		{
			MySoundPlayer.Stop();
			base.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		private void ToggleSleepGps(object sender, EventArgs e)
		{
			this.chkSleepGps.Checked = !this.chkSleepGps.Checked;
		}

		private void ToggleCloseHandPC(object sender, EventArgs e)
		{
			this.chkCloseHandPC.Checked = !this.chkCloseHandPC.Checked;
		}

		private void chkSleepGps_CheckStateChanged(object sender, EventArgs e)
		{
			// This also runs when Checked is toggled by key, because the toggle sets Checked.
			this.IsShutGps = this.chkSleepGps.Checked;
		}

		private void chkCloseHandPC_CheckStateChanged(object sender, EventArgs e)
		{
			this.IsShutHPC = this.chkCloseHandPC.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose.
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmCloseConfirm));
			this.chkSleepGps = new CheckBox();
			this.chkCloseHandPC = new CheckBox();
			this.lblCloseMsg = new Label();
			this.btnShut = new ImageButton();
			this.btnCancel = new ImageButton();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.chkSleepGps, "chk_SleepGPS");
			this.chkSleepGps.Name = "chk_SleepGPS";
			this.chkSleepGps.CheckStateChanged += this.chkSleepGps_CheckStateChanged;
			componentResourceManager.ApplyResources(this.chkCloseHandPC, "chk_CloseHandPC");
			this.chkCloseHandPC.Name = "chk_CloseHandPC";
			this.chkCloseHandPC.CheckStateChanged += this.chkCloseHandPC_CheckStateChanged;
			componentResourceManager.ApplyResources(this.lblCloseMsg, "lbl_CloseMsg");
			this.lblCloseMsg.Name = "lbl_CloseMsg";
			this.lblCloseMsg.Tag = "no_theme";
			this.lblCloseMsg.MouseMove += this.frmCloseConfirm_MouseMove;
			this.lblCloseMsg.MouseDown += this.frmCloseConfirm_MouseDown;
			componentResourceManager.ApplyResources(this.btnShut, "btn_CloseSet2");
			this.btnShut.BorderColor = Color.Black;
			this.btnShut.BorderStyle = ImageButton.BorderStyleType.Black;
			this.btnShut.ButtonStyle = ImageButton.ButtonStyleType.Text;
			this.btnShut.ChangeCheckWhenClick = true;
			this.btnShut.Checked = false;
			this.btnShut.DrawFocusLine = true;
			this.btnShut.ImageAlign = ImageButton.Align.Center;
			this.btnShut.ImageDisabled = null;
			this.btnShut.ImageEnabled = null;
			this.btnShut.ImageSize = new Size(0, 0);
			this.btnShut.IsCheckButton = false;
			this.btnShut.MoveText = true;
			this.btnShut.Name = "btn_shut";
			this.btnShut.PressedColorForSingleBorder = Color.LightCyan;
			this.btnShut.Space = 2;
			this.btnShut.TransparenceImage = false;
			this.btnShut.Click += this.btnShut_Click;
			componentResourceManager.ApplyResources(this.btnCancel, "btn_Cancle");
			this.btnCancel.BorderColor = Color.Black;
			this.btnCancel.BorderStyle = ImageButton.BorderStyleType.Black;
			this.btnCancel.ButtonStyle = ImageButton.ButtonStyleType.Text;
			this.btnCancel.ChangeCheckWhenClick = true;
			this.btnCancel.Checked = false;
			this.btnCancel.DrawFocusLine = true;
			this.btnCancel.ImageAlign = ImageButton.Align.Center;
			this.btnCancel.ImageDisabled = null;
			this.btnCancel.ImageEnabled = null;
			this.btnCancel.ImageSize = new Size(0, 0);
			this.btnCancel.IsCheckButton = false;
			this.btnCancel.MoveText = true;
			this.btnCancel.Name = "btn_CloseHide";
			this.btnCancel.PressedColorForSingleBorder = Color.LightCyan;
			this.btnCancel.Space = 2;
			this.btnCancel.TransparenceImage = false;
			this.btnCancel.Click += this.btnCancel_Click;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			componentResourceManager.ApplyResources(this, "$this");
			base.ControlBox = false;
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnShut);
			base.Controls.Add(this.lblCloseMsg);
			base.Controls.Add(this.chkCloseHandPC);
			base.Controls.Add(this.chkSleepGps);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "frmCloseConfirm";
			this.MouseUp += this.frmCloseConfirm_MouseUp;
			this.Paint += this.frmCloseConfirm_Paint;
			this.MouseDown += this.frmCloseConfirm_MouseDown;
			this.MouseMove += this.frmCloseConfirm_MouseMove;
			base.ResumeLayout(false);
		}
	}
}
