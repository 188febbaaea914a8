/*
 * Edits one PowerLine's start point, end point and S0 value in a borderless dialog. Initialize
 * copies the line's fields into the text boxes and attaches one handler to all eight toolbar
 * buttons. That handler picks an action by the focused button's index, and each action then uses
 * the sender to choose between the start row and the end row. The GPS, list and graph pickers only
 * change the text boxes. Values reach the PowerLine only in AcceptEdit, which writes every field
 * back and sets DialogResult to OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;
using CoordinateGeometry;

namespace ElviTor
{
	public class frmPowerLineEditor : FastFormEx
	{
		/// <summary>
		/// The line being edited; only AcceptEdit writes the dialog's values into its members.
		/// </summary>
		private PowerLine line;
		private IContainer components;
		private Label lblCaption;
		private Label label1;
		private QUADATIA.UI.Controls.QUADATIATextBox txtStartName;
		private QUADATIA.UI.Controls.QUADATIATextBox txtStartX;
		private QUADATIA.UI.Controls.QUADATIATextBox txtStartH;
		private Label label12z;
		private QUADATIA.UI.Controls.QUADATIATextBox txtStartY;
		private Label label12y;
		private Label label12x;
		private Label label9;
		private Label label2;
		private QUADATIA.UI.Controls.QUADATIATextBox txtStartDescription;
		private Label label5;
		private Label label4;
		private Label label6;
		private QUADATIA.UI.Controls.QUADATIATextBox txtEndY;
		private Label label12z3;
		private QUADATIA.UI.Controls.QUADATIATextBox txtEndH;
		private Label label12y3;
		private QUADATIA.UI.Controls.QUADATIATextBox txtEndDescription;
		private QUADATIA.UI.Controls.QUADATIATextBox txtEndX;
		private QUADATIA.UI.Controls.QUADATIATextBox txtEndName;
		private Label label12z4;
		private QUADATIA.UI.Controls.QUADATIATextBox txtS0;
		private CheckBox chkEdit;

		public string LabelCaption
		{
			set
			{
				this.lblCaption.Text = value;
			}
		}

		/// <summary>
		/// Only stores the line; the text boxes are filled later in Initialize, after the controls
		/// exist.
		/// </summary>
		public frmPowerLineEditor(PowerLine editLine)
		{
			this.InitializeComponent();
			this.line = editLine;
		}
				
		protected override void Initialize()
		{
			base.Initialize();
			this.txtStartName.Text = this.line.QDName;
			this.txtStartX.data = this.line.QDx;
			this.txtStartY.data = this.line.QDy;
			this.txtStartH.data = this.line.QDh;
			this.txtStartDescription.Text = this.line.QDDescription;
			this.txtEndName.Text = this.line.ZDName;
			this.txtEndX.data = this.line.ZDx;
			this.txtEndY.data = this.line.ZDy;
			this.txtEndH.data = this.line.ZDh;
			this.txtEndDescription.Text = this.line.ZDDescription;
			this.txtS0.data = this.line.S0;
			// Buttons 0 and 3 take a GPS fix for the start and end points, so they need a
			// connected or demo receiver. The list and graph buttons (1, 2, 4, 5) need at least
			// one point in any of the four project lists.
			base.Buttons[0].Enabled = (base.Buttons[3].Enabled = (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo));
			base.Buttons[1].Enabled = (base.Buttons[4].Enabled = (base.Buttons[2].Enabled = (base.Buttons[5].Enabled = (Document.ProjectData.ListControl.Count > 0 || Document.ProjectData.ListPowerPoint.Count > 0 || Document.ProjectData.ListStake.Count > 0 || Document.ProjectData.ListStore.Count > 0))));
			FastButton[] buttons = base.Buttons;
			for (int i = 0; i < buttons.Length; i++)
			{
				FastButton fastButton = buttons[i];
				fastButton.Clicked += new EventHandler(this.OnButtonClicked);
			}
			// Enter presses button 6 (accept) and Escape presses button 7 (cancel).
			base.Buttons[6].HotKey = Keys.Return;
			base.Buttons[7].HotKey = Keys.Escape;
		}

		private void OnButtonClicked(object sender, EventArgs e)
		{
			// Dispatch uses the focused button's position in Buttons, not the sender. An index of
			// -1 matches no case and does nothing. For example, index 3 calls GetFromGps, where
			// sender == Buttons[3] fills the end-point boxes.
			int num = Array.IndexOf<FastButton>(base.Buttons, base.FocusedButton);
			switch (num)
			{
			case 0:
			case 3:
				this.GetFromGps(sender, e);
				break;
			case 1:
			case 4:
				this.GetFromList(sender, e);
				break;
			case 2:
			case 5:
				this.GetFromGraph(sender, e);
				break;
			case 6:
				this.AcceptEdit(sender, e);
				break;
			case 7:
				this.CancelEdit(sender, e);
				break;
			}
		}

		private void AcceptEdit(object sender, EventArgs e)
		{
			// A blank start or end name shows a message and returns before anything is written, so
			// the dialog stays open.
			if (this.txtStartName.Text == string.Empty || this.txtEndName.Text == string.Empty)
			{
				MessageBox.Show("点号不能为空！");
				return;
			}
			this.line.QDName = this.txtStartName.Text;
			this.line.QDx = this.txtStartX.data;
			this.line.QDy = this.txtStartY.data;
			this.line.QDh = this.txtStartH.data;
			this.line.QDDescription = this.txtStartDescription.Text;
			this.line.ZDName = this.txtEndName.Text;
			this.line.ZDx = this.txtEndX.data;
			this.line.ZDy = this.txtEndY.data;
			this.line.ZDh = this.txtEndH.data;
			this.line.ZDDescription = this.txtEndDescription.Text;
			this.line.S0 = this.txtS0.data;
			base.DialogResult = DialogResult.OK;
		}

		private void CancelEdit(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		private void GetFromGps(object sender, EventArgs e)
		{
			// The receiver's BLH is shifted by the project's Db, Dl and Dh, and H also loses the
			// antenna height. For example, H 50.0 with Dh 0.2 and AntH 1.8 gives 48.0. The result
			// is then projected to plane coordinates, and the truckpt offsets are subtracted.
			XYH xYH = new XYH();
			BLH blh = Document.GpsMsg.Position.Data.Blh84;
			blh.B -= Document.ProjectData.Regulate.Db;
			blh.L -= Document.ProjectData.Regulate.Dl;
			blh.H -= Document.ProjectData.Regulate.Dh + Document.EnvironmentSet.AntCurrent.AntH;
			Document.BLH2XYh(blh, ref xYH);
			xYH.x -= Document.ProjectData.truckpt.Dx;
			xYH.y -= Document.ProjectData.truckpt.Dy;
			xYH.h -= Document.ProjectData.truckpt.Dh;
			// Only buttons 0 and 3 use the computed point; any other sender discards it.
			if (sender == base.Buttons[0])
			{
				this.txtStartX.data = xYH.x;
				this.txtStartY.data = xYH.y;
				this.txtStartH.data = xYH.h;
				return;
			}
			if (sender == base.Buttons[3])
			{
				this.txtEndX.data = xYH.x;
				this.txtEndY.data = xYH.y;
				this.txtEndH.data = xYH.h;
			}
		}

		private void GetFromList(object sender, EventArgs e)
		{
			// The picker is a shared instance, so its IsShowBLH flag is set before each showing.
			// On OK only the name and XYH are copied; the description boxes keep their text.
			frmPointFromList.Instance.IsShowBLH = false;
			if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
			{
				if (sender == base.Buttons[1])
				{
					this.txtStartName.Text = frmPointFromList.Instance.ReturnPt.PointName;
					this.txtStartX.data = frmPointFromList.Instance.ReturnPt.Xyh.x;
					this.txtStartY.data = frmPointFromList.Instance.ReturnPt.Xyh.y;
					this.txtStartH.data = frmPointFromList.Instance.ReturnPt.Xyh.h;
					return;
				}
				if (sender == base.Buttons[4])
				{
					this.txtEndName.Text = frmPointFromList.Instance.ReturnPt.PointName;
					this.txtEndX.data = frmPointFromList.Instance.ReturnPt.Xyh.x;
					this.txtEndY.data = frmPointFromList.Instance.ReturnPt.Xyh.y;
					this.txtEndH.data = frmPointFromList.Instance.ReturnPt.Xyh.h;
				}
			}
		}

		private void GetFromGraph(object sender, EventArgs e)
		{
			// Same flow as GetFromList, but it reads SelectPt from the graph picker. Buttons 2 and
			// 5 choose the start or end row.
			if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
			{
				if (sender == base.Buttons[2])
				{
					this.txtStartName.Text = frmPointFromGraph.Instance.SelectPt.PointName;
					this.txtStartX.data = frmPointFromGraph.Instance.SelectPt.Xyh.x;
					this.txtStartY.data = frmPointFromGraph.Instance.SelectPt.Xyh.y;
					this.txtStartH.data = frmPointFromGraph.Instance.SelectPt.Xyh.h;
					return;
				}
				if (sender == base.Buttons[5])
				{
					this.txtEndName.Text = frmPointFromGraph.Instance.SelectPt.PointName;
					this.txtEndX.data = frmPointFromGraph.Instance.SelectPt.Xyh.x;
					this.txtEndY.data = frmPointFromGraph.Instance.SelectPt.Xyh.y;
					this.txtEndH.data = frmPointFromGraph.Instance.SelectPt.Xyh.h;
				}
			}
		}

		private void chkEdit_CheckStateChanged(object sender, EventArgs e)
		{
			// Unlocks or locks the eight name and coordinate boxes together. The description and
			// S0 boxes are never read-only and are not touched here.
			this.txtStartName.ReadOnly = (this.txtStartX.ReadOnly = (this.txtStartY.ReadOnly = (this.txtStartH.ReadOnly = (this.txtEndName.ReadOnly = (this.txtEndX.ReadOnly = (this.txtEndY.ReadOnly = (this.txtEndH.ReadOnly = !this.chkEdit.Checked)))))));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The order of the Buttons array sets the indices OnButtonClicked and
		/// Initialize rely on: 0 to 2 form the start row at top 46, 3 to 5 the end row at top 159,
		/// and 6 and 7 sit at the top right. Reordering the array changes which action each button
		/// runs.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElviTor.frmPowerLineEditor));
            QUADATIA.UI.Controls.FastButton fastButton = new QUADATIA.UI.Controls.FastButton();
			QUADATIA.UI.Controls.FastButton fastButton2 = new QUADATIA.UI.Controls.FastButton();
			QUADATIA.UI.Controls.FastButton fastButton3 = new QUADATIA.UI.Controls.FastButton();
			QUADATIA.UI.Controls.FastButton fastButton4 = new QUADATIA.UI.Controls.FastButton();
			QUADATIA.UI.Controls.FastButton fastButton5 = new QUADATIA.UI.Controls.FastButton();
			QUADATIA.UI.Controls.FastButton fastButton6 = new QUADATIA.UI.Controls.FastButton();
			QUADATIA.UI.Controls.FastButton fastButton7 = new QUADATIA.UI.Controls.FastButton();
			QUADATIA.UI.Controls.FastButton fastButton8 = new QUADATIA.UI.Controls.FastButton();
			this.lblCaption = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtStartName = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtStartX = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtStartH = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.label12z = new System.Windows.Forms.Label();
			this.txtStartY = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.label12y = new System.Windows.Forms.Label();
			this.label12x = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtStartDescription = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtEndY = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.label12z3 = new System.Windows.Forms.Label();
			this.txtEndH = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.label12y3 = new System.Windows.Forms.Label();
			this.txtEndDescription = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtEndX = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtEndName = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.label12z4 = new System.Windows.Forms.Label();
			this.txtS0 = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.chkEdit = new System.Windows.Forms.CheckBox();
			base.SuspendLayout();
			resources.ApplyResources(this.lblCaption, "Label3");
			this.lblCaption.Name = "Label3";
			resources.ApplyResources(this.label1, "Label1");
			this.label1.Name = "Label1";
			this.txtStartName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtStartName.CaptionText = "";
			this.txtStartName.data = 0.0;
			this.txtStartName.InputType = QUADATIA.UI.InputType.String;
			resources.ApplyResources(this.txtStartName, "TextBox1");
			this.txtStartName.Max = 0.0;
			this.txtStartName.Min = 0.0;
			this.txtStartName.Name = "TextBox1";
			this.txtStartName.ReadOnly = true;
			this.txtStartName.Sign = true;
			this.txtStartName.Tag = "0";
			this.txtStartX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtStartX.CaptionText = "";
			this.txtStartX.data = 0.0;
			this.txtStartX.InputType = QUADATIA.UI.InputType.Distance;
			resources.ApplyResources(this.txtStartX, "TextBox2");
			this.txtStartX.Max = 1.7976931348623157E+308;
			this.txtStartX.Min = -2.147483648E+09;
			this.txtStartX.Name = "TextBox2";
			this.txtStartX.ReadOnly = true;
			this.txtStartX.Sign = true;
			this.txtStartX.Tag = "0";
			this.txtStartH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtStartH.CaptionText = "";
			this.txtStartH.data = 0.0;
			this.txtStartH.InputType = QUADATIA.UI.InputType.Distance;
			resources.ApplyResources(this.txtStartH, "TextBox2z");
			this.txtStartH.Max = 1.7976931348623157E+308;
			this.txtStartH.Min = -2.147483648E+09;
			this.txtStartH.Name = "TextBox2z";
			this.txtStartH.ReadOnly = true;
			this.txtStartH.Sign = true;
			this.txtStartH.Tag = "0";
			resources.ApplyResources(this.label12z, "Label12z");
			this.label12z.Name = "Label12z";
			this.txtStartY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtStartY.CaptionText = "";
			this.txtStartY.data = 0.0;
			this.txtStartY.InputType = QUADATIA.UI.InputType.Distance;
			resources.ApplyResources(this.txtStartY, "TextBox2y");
			this.txtStartY.Max = 1.7976931348623157E+308;
			this.txtStartY.Min = -2.147483648E+09;
			this.txtStartY.Name = "TextBox2y";
			this.txtStartY.ReadOnly = true;
			this.txtStartY.Sign = true;
			this.txtStartY.Tag = "0";
			resources.ApplyResources(this.label12y, "Label12y");
			this.label12y.Name = "Label12y";
			resources.ApplyResources(this.label12x, "Label12x");
			this.label12x.Name = "Label12x";
			resources.ApplyResources(this.label9, "Label9");
			this.label9.Name = "Label9";
			resources.ApplyResources(this.label2, "Label2");
			this.label2.Name = "Label2";
			this.txtStartDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtStartDescription.CaptionText = "";
			this.txtStartDescription.data = 0.0;
			this.txtStartDescription.InputType = QUADATIA.UI.InputType.String;
			resources.ApplyResources(this.txtStartDescription, "TextBox2x");
			this.txtStartDescription.Max = 0.0;
			this.txtStartDescription.Min = 0.0;
			this.txtStartDescription.Name = "TextBox2x";
			this.txtStartDescription.Sign = true;
			this.txtStartDescription.Tag = "0";
			resources.ApplyResources(this.label5, "Label5");
			this.label5.Name = "Label5";
			resources.ApplyResources(this.label4, "Label4");
			this.label4.Name = "Label4";
			resources.ApplyResources(this.label6, "Label6");
			this.label6.Name = "Label6";
			this.txtEndY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtEndY.CaptionText = "";
			this.txtEndY.data = 0.0;
			this.txtEndY.InputType = QUADATIA.UI.InputType.Distance;
			resources.ApplyResources(this.txtEndY, "TextBox2y3");
			this.txtEndY.Max = 1.7976931348623157E+308;
			this.txtEndY.Min = -2.147483648E+09;
			this.txtEndY.Name = "TextBox2y3";
			this.txtEndY.ReadOnly = true;
			this.txtEndY.Sign = true;
			this.txtEndY.Tag = "0";
			resources.ApplyResources(this.label12z3, "Label12z3");
			this.label12z3.Name = "Label12z3";
			this.txtEndH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtEndH.CaptionText = "";
			this.txtEndH.data = 0.0;
			this.txtEndH.InputType = QUADATIA.UI.InputType.Distance;
			resources.ApplyResources(this.txtEndH, "TextBox2z4");
			this.txtEndH.Max = 1.7976931348623157E+308;
			this.txtEndH.Min = -2.147483648E+09;
			this.txtEndH.Name = "TextBox2z4";
			this.txtEndH.ReadOnly = true;
			this.txtEndH.Sign = true;
			this.txtEndH.Tag = "0";
			resources.ApplyResources(this.label12y3, "Label12y3");
			this.label12y3.Name = "Label12y3";
			this.txtEndDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtEndDescription.CaptionText = "";
			this.txtEndDescription.data = 0.0;
			this.txtEndDescription.InputType = QUADATIA.UI.InputType.String;
			resources.ApplyResources(this.txtEndDescription, "TextBox2x5");
			this.txtEndDescription.Max = 0.0;
			this.txtEndDescription.Min = 0.0;
			this.txtEndDescription.Name = "TextBox2x5";
			this.txtEndDescription.Sign = true;
			this.txtEndDescription.Tag = "0";
			this.txtEndX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtEndX.CaptionText = "";
			this.txtEndX.data = 0.0;
			this.txtEndX.InputType = QUADATIA.UI.InputType.Distance;
			resources.ApplyResources(this.txtEndX, "TextBox2y6");
			this.txtEndX.Max = 1.7976931348623157E+308;
			this.txtEndX.Min = -2.147483648E+09;
			this.txtEndX.Name = "TextBox2y6";
			this.txtEndX.ReadOnly = true;
			this.txtEndX.Sign = true;
			this.txtEndX.Tag = "0";
			this.txtEndName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtEndName.CaptionText = "";
			this.txtEndName.data = 0.0;
			this.txtEndName.InputType = QUADATIA.UI.InputType.String;
			resources.ApplyResources(this.txtEndName, "TextBox1z");
			this.txtEndName.Max = 0.0;
			this.txtEndName.Min = 0.0;
			this.txtEndName.Name = "TextBox1z";
			this.txtEndName.ReadOnly = true;
			this.txtEndName.Sign = true;
			this.txtEndName.Tag = "0";
			resources.ApplyResources(this.label12z4, "Label12z4");
			this.label12z4.Name = "Label12z4";
			this.txtS0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtS0.CaptionText = "";
			this.txtS0.data = 0.0;
			this.txtS0.InputType = QUADATIA.UI.InputType.Distance;
			resources.ApplyResources(this.txtS0, "TextBox2x1");
			this.txtS0.Max = 1.7976931348623157E+308;
			this.txtS0.Min = -2.147483648E+09;
			this.txtS0.Name = "TextBox2x1";
			this.txtS0.Sign = true;
			this.txtS0.Tag = "0";
			resources.ApplyResources(this.chkEdit, "CheckBox1");
			this.chkEdit.Name = "CheckBox1";
			this.chkEdit.CheckStateChanged += new System.EventHandler(this.chkEdit_CheckStateChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			fastButton.BackColor = System.Drawing.Color.LightGray;
			fastButton.BorderColor = System.Drawing.Color.Black;
		    fastButton.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.HalfRaised;
			fastButton.Bottom = 69;
            fastButton.ButtonRectangle = new System.Drawing.Rectangle(135, 46, 26, 23);
		    fastButton.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Button;
			fastButton.Checked = false;
			fastButton.Description = null;
			fastButton.DrawFocusLine = true;
			fastButton.Enabled = true;
			fastButton.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular);
			fastButton.ForeColor = System.Drawing.Color.Black;
			fastButton.Height = 23;
		    fastButton.HotKey = Keys.None;
			fastButton.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.MiddleCenter;
			fastButton.ImageDisabled = (System.Drawing.Image)resources.GetObject("fastButton_ImageDisabled");
			fastButton.ImageEnabled = (System.Drawing.Image)resources.GetObject("Button1.ImageEnabled");
			fastButton.ImageSize = new System.Drawing.Size(0, 0);
			fastButton.IsCheckButton = false;
			fastButton.IsDown = false;
			fastButton.IsInRegion = false;
			fastButton.Left = 135;
			fastButton.PressedColorForSingleBorder = System.Drawing.Color.DarkGray;
			fastButton.Right = 161;
			fastButton.Size = new System.Drawing.Size(26, 23);
			fastButton.Space = 0;
			fastButton.Tag = "";
			fastButton.Text = "";
			fastButton.Top = 46;
			fastButton.TransparenceImage = false;
			fastButton.Width = 26;
			fastButton2.BackColor = System.Drawing.Color.LightGray;
			fastButton2.BorderColor = System.Drawing.Color.Black;
		    fastButton2.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.HalfRaised;
			fastButton2.Bottom = 69;
			fastButton2.ButtonRectangle = new System.Drawing.Rectangle(167, 46, 26, 23);
		    fastButton2.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Button;
			fastButton2.Checked = false;
			fastButton2.Description = null;
			fastButton2.DrawFocusLine = true;
			fastButton2.Enabled = true;
			fastButton2.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular);
			fastButton2.ForeColor = System.Drawing.Color.Black;
			fastButton2.Height = 23;
		    fastButton2.HotKey = Keys.None;
			fastButton2.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.MiddleCenter;
			fastButton2.ImageDisabled = (System.Drawing.Image)resources.GetObject("Button2.ImageDisabled");
			fastButton2.ImageEnabled = (System.Drawing.Image)resources.GetObject("Button2.ImageEnabled");
			fastButton2.ImageSize = new System.Drawing.Size(0, 0);
			fastButton2.IsCheckButton = false;
			fastButton2.IsDown = false;
			fastButton2.IsInRegion = false;
			fastButton2.Left = 167;
			fastButton2.PressedColorForSingleBorder = System.Drawing.Color.DarkGray;
			fastButton2.Right = 193;
			fastButton2.Size = new System.Drawing.Size(26, 23);
			fastButton2.Space = 0;
			fastButton2.Tag = "";
			fastButton2.Text = "";
			fastButton2.Top = 46;
			fastButton2.TransparenceImage = false;
			fastButton2.Width = 26;
			fastButton3.BackColor = System.Drawing.Color.LightGray;
			fastButton3.BorderColor = System.Drawing.Color.Black;
		    fastButton3.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.HalfRaised;
			fastButton3.Bottom = 69;
			fastButton3.ButtonRectangle = new System.Drawing.Rectangle(199, 46, 26, 23);
		    fastButton3.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Button;
			fastButton3.Checked = false;
			fastButton3.Description = null;
			fastButton3.DrawFocusLine = true;
			fastButton3.Enabled = true;
			fastButton3.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular);
			fastButton3.ForeColor = System.Drawing.Color.Black;
			fastButton3.Height = 23;
		    fastButton3.HotKey = Keys.None;
			fastButton3.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.MiddleCenter;
			fastButton3.ImageDisabled = (System.Drawing.Image)resources.GetObject("Button3.ImageDisabled");
			fastButton3.ImageEnabled = (System.Drawing.Image)resources.GetObject("Button3.ImageEnabled");
			fastButton3.ImageSize = new System.Drawing.Size(0, 0);
			fastButton3.IsCheckButton = false;
			fastButton3.IsDown = false;
			fastButton3.IsInRegion = false;
			fastButton3.Left = 199;
			fastButton3.PressedColorForSingleBorder = System.Drawing.Color.DarkGray;
			fastButton3.Right = 225;
			fastButton3.Size = new System.Drawing.Size(26, 23);
			fastButton3.Space = 0;
			fastButton3.Tag = "";
			fastButton3.Text = "";
			fastButton3.Top = 46;
			fastButton3.TransparenceImage = false;
			fastButton3.Width = 26;
			fastButton4.BackColor = System.Drawing.Color.LightGray;
			fastButton4.BorderColor = System.Drawing.Color.Black;
		    fastButton4.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.HalfRaised;
			fastButton4.Bottom = 182;
            fastButton4.ButtonRectangle = new System.Drawing.Rectangle(135, 159, 26, 23);
		    fastButton4.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Button;
			fastButton4.Checked = false;
			fastButton4.Description = null;
			fastButton4.DrawFocusLine = true;
			fastButton4.Enabled = true;
			fastButton4.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular);
			fastButton4.ForeColor = System.Drawing.Color.Black;
			fastButton4.Height = 23;
		    fastButton4.HotKey = Keys.None;
			fastButton4.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.MiddleCenter;
			fastButton4.ImageDisabled = (System.Drawing.Image)resources.GetObject("fastButton2_ImageDisabled");
			fastButton4.ImageEnabled = (System.Drawing.Image)resources.GetObject("Button4.ImageEnabled");
			fastButton4.ImageSize = new System.Drawing.Size(0, 0);
			fastButton4.IsCheckButton = false;
			fastButton4.IsDown = false;
			fastButton4.IsInRegion = false;
			fastButton4.Left = 135;
			fastButton4.PressedColorForSingleBorder = System.Drawing.Color.DarkGray;
			fastButton4.Right = 161;
			fastButton4.Size = new System.Drawing.Size(26, 23);
			fastButton4.Space = 0;
			fastButton4.Tag = "";
			fastButton4.Text = "";
			fastButton4.Top = 159;
			fastButton4.TransparenceImage = false;
			fastButton4.Width = 26;
			fastButton5.BackColor = System.Drawing.Color.LightGray;
			fastButton5.BorderColor = System.Drawing.Color.Black;
			fastButton5.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.HalfRaised;
			fastButton5.Bottom = 182;
            fastButton5.ButtonRectangle = new System.Drawing.Rectangle(167, 159, 26, 23);
			fastButton5.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Button;
			fastButton5.Checked = false;
			fastButton5.Description = null;
			fastButton5.DrawFocusLine = true;
			fastButton5.Enabled = true;
			fastButton5.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular);
			fastButton5.ForeColor = System.Drawing.Color.Black;
			fastButton5.Height = 23;
			fastButton5.HotKey = Keys.None;
			fastButton5.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.MiddleCenter;
			fastButton5.ImageDisabled = (System.Drawing.Image)resources.GetObject("fastButton3_ImageDisabled");
			fastButton5.ImageEnabled = (System.Drawing.Image)resources.GetObject("Button4.ImageEnabled1");
			fastButton5.ImageSize = new System.Drawing.Size(0, 0);
			fastButton5.IsCheckButton = false;
			fastButton5.IsDown = false;
			fastButton5.IsInRegion = false;
			fastButton5.Left = 167;
			fastButton5.PressedColorForSingleBorder = System.Drawing.Color.DarkGray;
			fastButton5.Right = 193;
			fastButton5.Size = new System.Drawing.Size(26, 23);
			fastButton5.Space = 0;
			fastButton5.Tag = "";
			fastButton5.Text = "";
			fastButton5.Top = 159;
			fastButton5.TransparenceImage = false;
			fastButton5.Width = 26;
			fastButton6.BackColor = System.Drawing.Color.LightGray;
			fastButton6.BorderColor = System.Drawing.Color.Black;
			fastButton6.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.HalfRaised;
			fastButton6.Bottom = 182;
			fastButton6.ButtonRectangle = new System.Drawing.Rectangle(199, 159, 26, 23);
			fastButton6.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Button;
			fastButton6.Checked = false;
			fastButton6.Description = null;
			fastButton6.DrawFocusLine = true;
			fastButton6.Enabled = true;
			fastButton6.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular);
			fastButton6.ForeColor = System.Drawing.Color.Black;
			fastButton6.Height = 23;
			fastButton6.HotKey = Keys.None;
			fastButton6.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.MiddleCenter;
			fastButton6.ImageDisabled = (System.Drawing.Image)resources.GetObject("fastButton4_ImageDisabled");
			fastButton6.ImageEnabled = (System.Drawing.Image)resources.GetObject("Button4.ImageEnabled2");
			fastButton6.ImageSize = new System.Drawing.Size(0, 0);
			fastButton6.IsCheckButton = false;
			fastButton6.IsDown = false;
			fastButton6.IsInRegion = false;
			fastButton6.Left = 199;
			fastButton6.PressedColorForSingleBorder = System.Drawing.Color.DarkGray;
			fastButton6.Right = 225;
			fastButton6.Size = new System.Drawing.Size(26, 23);
			fastButton6.Space = 0;
			fastButton6.Tag = "";
			fastButton6.Text = "";
			fastButton6.Top = 159;
			fastButton6.TransparenceImage = false;
			fastButton6.Width = 26;
			fastButton7.BackColor = System.Drawing.Color.LightGray;
			fastButton7.BorderColor = System.Drawing.Color.Black;
			fastButton7.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.HalfRaised;
			fastButton7.Bottom = 28;
			fastButton7.ButtonRectangle = new System.Drawing.Rectangle(181, 3, 25, 25);
			fastButton7.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Button;
			fastButton7.Checked = false;
			fastButton7.Description = null;
			fastButton7.DrawFocusLine = true;
			fastButton7.Enabled = true;
			fastButton7.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular);
			fastButton7.ForeColor = System.Drawing.Color.Black;
			fastButton7.Height = 25;
			fastButton7.HotKey = Keys.None;
			fastButton7.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.MiddleCenter;
			fastButton7.ImageDisabled = (System.Drawing.Image)resources.GetObject("Button7.ImageDisabled");
			fastButton7.ImageEnabled = (System.Drawing.Image)resources.GetObject("Button7.ImageEnabled");
			fastButton7.ImageSize = new System.Drawing.Size(0, 0);
			fastButton7.IsCheckButton = false;
			fastButton7.IsDown = false;
			fastButton7.IsInRegion = false;
			fastButton7.Left = 181;
			fastButton7.PressedColorForSingleBorder = System.Drawing.Color.DarkGray;
			fastButton7.Right = 206;
			fastButton7.Size = new System.Drawing.Size(25, 25);
			fastButton7.Space = 0;
			fastButton7.Tag = "CheckEdit";
			fastButton7.Text = "";
			fastButton7.Top = 3;
			fastButton7.TransparenceImage = true;
			fastButton7.Width = 25;
			fastButton8.BackColor = System.Drawing.Color.LightGray;
			fastButton8.BorderColor = System.Drawing.Color.Black;
			fastButton8.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.HalfRaised;
			fastButton8.Bottom = 28;
			fastButton8.ButtonRectangle = new System.Drawing.Rectangle(212, 3, 25, 25);
			fastButton8.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Button;
			fastButton8.Checked = false;
			fastButton8.Description = null;
			fastButton8.DrawFocusLine = true;
			fastButton8.Enabled = true;
			fastButton8.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular);
			fastButton8.ForeColor = System.Drawing.Color.Black;
			fastButton8.Height = 25;
			fastButton8.HotKey = Keys.None;
			fastButton8.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.MiddleCenter;
			fastButton8.ImageDisabled = (System.Drawing.Image)resources.GetObject("Button8.ImageDisabled");
			fastButton8.ImageEnabled = (System.Drawing.Image)resources.GetObject("Button8.ImageEnabled");
			fastButton8.ImageSize = new System.Drawing.Size(0, 0);
			fastButton8.IsCheckButton = false;
			fastButton8.IsDown = false;
			fastButton8.IsInRegion = false;
			fastButton8.Left = 212;
			fastButton8.PressedColorForSingleBorder = System.Drawing.Color.DarkGray;
			fastButton8.Right = 237;
			fastButton8.Size = new System.Drawing.Size(25, 25);
			fastButton8.Space = 0;
			fastButton8.Tag = "CloseTag";
			fastButton8.Text = "";
			fastButton8.Top = 3;
			fastButton8.TransparenceImage = true;
			fastButton8.Width = 25;
			base.Buttons = new QUADATIA.UI.Controls.FastButton[]
			{
				fastButton,
				fastButton2,
				fastButton3,
				fastButton4,
				fastButton5,
				fastButton6,
				fastButton7,
				fastButton8
			};
			resources.ApplyResources(this, "$this");
			base.Controls.Add(this.chkEdit);
			base.Controls.Add(this.txtEndName);
			base.Controls.Add(this.txtEndX);
			base.Controls.Add(this.txtStartName);
			base.Controls.Add(this.txtS0);
			base.Controls.Add(this.txtEndDescription);
			base.Controls.Add(this.label12z4);
			base.Controls.Add(this.txtStartX);
			base.Controls.Add(this.label12y3);
			base.Controls.Add(this.txtStartDescription);
			base.Controls.Add(this.txtEndH);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label12z3);
			base.Controls.Add(this.txtStartH);
			base.Controls.Add(this.txtEndY);
			base.Controls.Add(this.label12z);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.txtStartY);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label12y);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label12x);
			base.Controls.Add(this.label9);
			base.Controls.Add(this.lblCaption);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.MaximizeBox = false;
			base.MinimizeBox = true;
			base.Name = "frmPowerPointEditor";
			base.ResumeLayout(false);
		}
	}
}
