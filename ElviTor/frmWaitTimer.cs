/*
 * Shows a borderless message strip that can close itself after a set number of seconds. The caller
 * sets Msg and Sec before showing the form. On load the label receives the message and a one-shot
 * thread-pool timer starts. The timer's callback moves the close onto the UI thread through
 * Invoke.
 */
using d;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ElviTor
{
	public class frmWaitTimer : Form
	{

		public string Msg
		{
			get
			{
				return this.msg;
			}
			set
			{
				this.msg = value;
			}
		}

		public int Sec
		{
			get
			{
				return this.sec;
			}
			set
			{
				// Stored in milliseconds: setting 3 stores 3000, and the getter then returns 3000,
				// not 3.
				this.sec = value * 1000;
			}
		}

		public frmWaitTimer()
		{
			this.InitializeComponent();
		}

		private void OnCloseClick(object b, EventArgs c)
		{
			base.Close();
		}

		private void frmWaitTimer_Load(object b, EventArgs c)
		{
			base.Height = 30;
			this.lblMessage.Text = this.Msg;
			// The timer fires once after Sec (in milliseconds) and calls CloseSelf; with no Sec
			// set it stays disabled, so closing relies on a caller invoking CloseSelf.
			this.timer = new System.Threading.Timer(new TimerCallback(this.CloseSelf), null, this.Sec > 0 ? this.Sec : -1, -1);
		}

		public void CloseSelf(object NoUse)
		{
			EventHandler eventHandler = new EventHandler(this.DoClose);
			try
			{
				// The timer callback runs on a thread-pool thread, so the close is marshalled to
				// the UI thread; exceptions, such as when the form has already been disposed, are
				// swallowed.
				base.Invoke(eventHandler);
			}
			catch
			{
			}
		}

		private void CloseOnUiThread()
		{
			EventHandler eventHandler = new EventHandler(this.DoCloseInternal);
			try
			{
				base.Invoke(eventHandler);
			}
			catch
			{
			}
		}

		private void DoClose(object b, EventArgs c)
		{
			base.Close();
		}

		private void DoCloseInternal(object b, EventArgs c)
		{
			base.Close();
		}

		private string msg = string.Empty;
		private int sec;
		private System.Threading.Timer timer;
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
			ComponentResourceManager A_ = new ComponentResourceManager(typeof(frmWaitTimer));
			this.lblMessage = new Label();
			base.SuspendLayout();
			A_.ApplyResources(this.lblMessage, d.xUktaDd27RGLjXoDOh.alk(17784));
			this.lblMessage.ForeColor = Color.White;
			this.lblMessage.Name = d.xUktaDd27RGLjXoDOh.alk(17798);
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			A_.ApplyResources(this, d.xUktaDd27RGLjXoDOh.alk(17812));
			this.BackColor = SystemColors.AppWorkspace;
			base.ControlBox = false;
			base.Controls.Add(this.lblMessage);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = d.xUktaDd27RGLjXoDOh.alk(17826);
			base.Load += new EventHandler(this.frmWaitTimer_Load);
			base.ResumeLayout(false);
		}

		private IContainer components;
		private Label lblMessage;
	}
}
