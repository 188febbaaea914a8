/*
 * Hosts a caller-supplied control inside a borderless dialog with OK and Cancel buttons and a
 * caption label. OK or Cancel, by click or by the Return and Escape keys passed to AddKey, only
 * sets DialogResult, which closes the form when it is shown modally.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QUADATIA.UI.Controls;

namespace ElviTor
{
	public class frmFrame : FormEx
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region MyRegion

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(frmFrame));
			this.btOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.btCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.pnlMain = new QUADATIA.UI.Controls.PanelEx(this.components);
			this.lblCaption = new System.Windows.Forms.Label();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.AsSwitch = false;
			this.btOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btOK.ButtonBackground")));
			this.btOK.ButtonBorder = true;
			this.btOK.ButtonBorderColor = System.Drawing.Color.Black;
			this.btOK.ButtonBorderPressedColor = System.Drawing.Color.White;
			this.btOK.ButtonBorderWidth = 1;
			this.btOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btOK.ButtonTransparanceBackground = true;
			this.btOK.Checked = false;
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btOK.FlatApperance = false;
			resources.ApplyResources(this.btOK, "btOK");
			this.btOK.ForeColor = System.Drawing.Color.White;
			this.btOK.Name = "btOK";
			this.btOK.Tag = "1;";
			this.btOK.Click += new System.EventHandler(OnOK);
			// 
			// btCancel
			// 
			this.btCancel.AsSwitch = false;
			this.btCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btCancel.ButtonBackground")));
			this.btCancel.ButtonBorder = true;
			this.btCancel.ButtonBorderColor = System.Drawing.Color.Black;
			this.btCancel.ButtonBorderPressedColor = System.Drawing.Color.White;
			this.btCancel.ButtonBorderWidth = 1;
			this.btCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btCancel.ButtonTransparanceBackground = true;
			this.btCancel.Checked = false;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btCancel.FlatApperance = false;
			resources.ApplyResources(this.btCancel, "btCancel");
			this.btCancel.ForeColor = System.Drawing.Color.White;
			this.btCancel.Name = "btCancel";
			this.btCancel.Tag = "1;";
			this.btCancel.Click += new System.EventHandler(OnCancel);
			// 
			// pnlMain
			// 
			this.pnlMain.BoardColor = System.Drawing.Color.Black;
			this.pnlMain.BoardLine = false;
			this.pnlMain.Controls.Add(this.lblCaption);
			this.pnlMain.Controls.Add(this.btOK);
			this.pnlMain.Controls.Add(this.btCancel);
			resources.ApplyResources(this.pnlMain, "YLAivyuKb");
			this.pnlMain.Name = "YLAivyuKb";
			// 
			// lblCaption
			// 
			resources.ApplyResources(this.lblCaption, "TgeTPiClh");
			this.lblCaption.Name = "TgeTPiClh";
			// 
			// frmFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.pnlMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmFrame";
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private PanelEx pnlMain;
		public QUADATIAButton btOK;
		public QUADATIAButton btCancel;
		Label lblCaption;

		public string Caption
		{
			set
			{
				lblCaption.Text = value;
			}
		}

		Control innerControl;
		public Control InnerControl
		{
			get
			{
				return innerControl;
			}
		}

		public frmFrame(Control ctl)
		{
			InitializeComponent();
			innerControl = ctl;
			// A null control throws here, after the designer controls already exist.
			if (innerControl == null)
			{
				throw new NullReferenceException();
			}
			Controls.Add(innerControl);
			innerControl.Show();
			// Bringing it to the front makes WinForms dock it last, so Fill takes only the space
			// left by other docked controls.
			innerControl.BringToFront();
			innerControl.Dock = DockStyle.Fill;
		}

		protected override void RegistAccelerator()
		{
			AddKey(btOK, Keys.Return, this.OnOK);
			AddKey(btCancel, Keys.Escape, this.OnCancel);
		}

		private void OnOK(object b, EventArgs c)
		{
			DialogResult = DialogResult.OK;
		}

		private void OnCancel(object b, EventArgs c)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
