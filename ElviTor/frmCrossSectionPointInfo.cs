/*
 * Collects the name, pole height and center-point flag for a cross-section survey point in one
 * reused modal dialog. ShowDialog fills the fields from the shared Document settings and proposes
 * the next point ID as the stored ID plus one. The OK handler validates the input and rejects a
 * second center point at the same station. It then writes the family name, ID and pole height back
 * to Document and closes with OK. Callers read PointName, Station and IsCenterPoint after an OK
 * result, and the antenna button reloads the pole height after the antenna manager closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTor.Properties;
using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using d;

namespace ElviTor
{
	public class frmCrossSectionPointInfo : FormEx
	{
		/// <summary>
		/// Lazily creates one shared instance; KeepWhenClosing in the constructor lets the same
		/// form be shown again on later calls.
		/// </summary>
		public static frmCrossSectionPointInfo Instance
		{
			get
			{
				if (frmCrossSectionPointInfo.instance == null)
				{
					frmCrossSectionPointInfo.instance = new frmCrossSectionPointInfo();
				}
				return frmCrossSectionPointInfo.instance;
			}
		}

		public DialogResult ShowDialog(Control boss, string info)
		{
			base.Boss = boss;
			this.txtInfo.Text = info;
			// Example: a stored PointID of 7 proposes 8; the stored ID changes only when OK
			// succeeds.
			int num = Document.SurveySet.PointID + 1;
			this.txtPointID.Text = num.ToString();
			this.txtPointFamilyName.Text = Document.SurveySet.PointFamilyName;
			this.txtPoleHeight.Text = Document.EnvironmentSet.AntCurrent.PoleVerticalHeight.ToString(d.xUktaDd27RGLjXoDOh.alk(17854));
			this.IsCenterPoint = false;
			this.chkCenterPoint.Checked = false;
			// The station box is filled only during a cross survey; otherwise it keeps its earlier
			// text, and an empty station blocks OK.
			if (Document.MySet.IsDoingCrossSurvey)
			{
				this.txtStation.Text = Document.MySet.RoadCrossSectionSurveyStation.ToString();
			}
			this.chkCenterPoint.Checked = false;
			return base.ShowDialog();
		}

		private frmCrossSectionPointInfo()
		{
			this.InitializeComponent();
			this.KeepWhenClosing = true;
		}

		protected override void Initialize()
		{
			base.Initialize();
		}

		private void btnOK_Click(object b, EventArgs c)
		{
			try
			{
				// Any empty required field shows a message and leaves DialogResult unset, so the
				// dialog stays open.
				if (this.txtPoleHeight.Text == "" || this.txtPointFamilyName.Text == "" || this.txtStation.Text == "")
				{
					MessageBox.Show(Resources.u3JojFFIKj());
				}
				else
				{
					// Example: family "CS" and ID "8" give the point name "CS8".
					this.PointName = this.txtPointFamilyName.Text + this.txtPointID.Text;
					this.Station = Document.MySet.RoadCrossSectionSurveyStation;
					this.IsCenterPoint = this.chkCenterPoint.Checked;
					if (this.IsCenterPoint)
					{
						// A center point is one at distance 0.0 from the center; a second one with
						// the same station is refused and the dialog stays open.
						foreach (CrossSectionPoint crossSectionPoint in Document.ProjectData.ListCrossSection)
						{
							if (crossSectionPoint.DistanceOfCenter == 0.0 && crossSectionPoint.Station == this.Station)
							{
								MessageBox.Show(Resources.ryyooHd6b5());
								return;
							}
						}
					}

					Document.SurveySet.PointFamilyName = this.txtPointFamilyName.Text;
					if (this.txtPointID.Text != "")
					{
						// A non-numeric ID makes int.Parse throw into the catch, which shows the
						// same message as empty input.
						Document.SurveySet.PointID = int.Parse(this.txtPointID.Text);
					}
					Document.EnvironmentSet.AntCurrent.PoleVerticalHeight = this.txtPoleHeight.data;
					base.DialogResult = DialogResult.OK;
				}
			}
			catch
			{
				MessageBox.Show(Resources.u3JojFFIKj());
			}
		}

		private void btnCancel_Click(object b, EventArgs c)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		private void btnAntenna_Click(object b, EventArgs c)
		{
			Cursor.Current = Cursors.WaitCursor;
			ctlAntennaManager ctlAntennaManager = new ctlAntennaManager();
			frmFrame frmFrame = new frmFrame(ctlAntennaManager);
			Cursor.Current = Cursors.Default;
			frmFrame.Caption = Resources.qEVWu61I2x();
			frmFrame.Boss = this;
			frmFrame.ShowDialog();
			// Reloads the pole height, since the antenna manager may have changed the current
			// antenna's value.
			this.txtPoleHeight.Text = Document.EnvironmentSet.AntCurrent.PoleVerticalHeight.ToString(d.xUktaDd27RGLjXoDOh.alk(17862));
		}

		protected override void RegistAccelerator()
		{
			// A opens the antenna manager, Space or Enter confirm, Escape cancels.
			base.AddKey(this.btnAntenna, Keys.A, new EventHandler(this.btnAntenna_Click));
			base.AddKey(this.btnOK, Keys.Space, new EventHandler(this.btnOK_Click));
			base.AddKey(this.btnOK, Keys.Return, new EventHandler(this.btnOK_Click));
			base.AddKey(this.btnCancel, Keys.Escape, new EventHandler(this.btnCancel_Click));
		}

		private void chkCenterPoint_CheckStateChanged(object b, EventArgs c)
		{
			this.IsCenterPoint = this.chkCenterPoint.Checked;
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
			ComponentResourceManager A_ = new ComponentResourceManager(typeof(frmCrossSectionPointInfo));
			this.lblInfo = new Label();
			this.txtInfo = new TextBox();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.chkCenterPoint = new CheckBox();
			this.txtPointFamilyName = new QUADATIATextBox();
			this.txtPointID = new QUADATIATextBox();
			this.txtStation = new QUADATIATextBox();
			this.btnCancel = new QUADATIAButton(this.components);
			this.btnOK = new QUADATIAButton(this.components);
			this.txtPoleHeight = new QUADATIATextBox();
			this.label5 = new Label();
			this.btnAntenna = new QUADATIAButton(this.components);
			this.label6 = new Label();
			this.label7 = new Label();
			base.SuspendLayout();
			A_.ApplyResources(this.lblInfo, d.xUktaDd27RGLjXoDOh.alk(17870));
			this.lblInfo.Name = d.xUktaDd27RGLjXoDOh.alk(17886);
			A_.ApplyResources(this.txtInfo, d.xUktaDd27RGLjXoDOh.alk(17902));
			this.txtInfo.Name = d.xUktaDd27RGLjXoDOh.alk(17918);
			this.txtInfo.ReadOnly = true;
			A_.ApplyResources(this.label2, d.xUktaDd27RGLjXoDOh.alk(17934));
			this.label2.Name = d.xUktaDd27RGLjXoDOh.alk(17950);
			A_.ApplyResources(this.label3, d.xUktaDd27RGLjXoDOh.alk(17966));
			this.label3.Name = d.xUktaDd27RGLjXoDOh.alk(17982);
			A_.ApplyResources(this.label4, d.xUktaDd27RGLjXoDOh.alk(17998));
			this.label4.Name = d.xUktaDd27RGLjXoDOh.alk(18014);
			A_.ApplyResources(this.chkCenterPoint, d.xUktaDd27RGLjXoDOh.alk(18030));
			this.chkCenterPoint.Name = d.xUktaDd27RGLjXoDOh.alk(18064);
			this.chkCenterPoint.CheckStateChanged += new EventHandler(this.chkCenterPoint_CheckStateChanged);
			this.txtPointFamilyName.BorderStyle = BorderStyle.Fixed3D;
			this.txtPointFamilyName.CaptionText = "";
			this.txtPointFamilyName.data = 0.0;
			A_.ApplyResources(this.txtPointFamilyName, d.xUktaDd27RGLjXoDOh.alk(18098));
			this.txtPointFamilyName.InputType = InputType.Text;
			this.txtPointFamilyName.Max = 0.0;
			this.txtPointFamilyName.Min = 0.0;
			this.txtPointFamilyName.Name = d.xUktaDd27RGLjXoDOh.alk(18136);
			this.txtPointFamilyName.Sign = true;
			this.txtPointFamilyName.Tag = d.xUktaDd27RGLjXoDOh.alk(18174);
			this.txtPointID.BorderStyle = BorderStyle.Fixed3D;
			this.txtPointID.CaptionText = "";
			this.txtPointID.data = 0.0;
			A_.ApplyResources(this.txtPointID, d.xUktaDd27RGLjXoDOh.alk(18180));
			this.txtPointID.InputType = InputType.Int;
			this.txtPointID.Max = 1.7976931348623157E+308;
			this.txtPointID.Min = -2147483648.0;
			this.txtPointID.Name = d.xUktaDd27RGLjXoDOh.alk(18202);
			this.txtPointID.Sign = true;
			this.txtPointID.Tag = d.xUktaDd27RGLjXoDOh.alk(18224);
			this.txtStation.BorderStyle = BorderStyle.Fixed3D;
			this.txtStation.CaptionText = "";
			this.txtStation.data = 0.0;
			A_.ApplyResources(this.txtStation, d.xUktaDd27RGLjXoDOh.alk(18230));
			this.txtStation.InputType = InputType.Text;
			this.txtStation.Max = 0.0;
			this.txtStation.Min = 0.0;
			this.txtStation.Name = d.xUktaDd27RGLjXoDOh.alk(18276);
			this.txtStation.Sign = true;
			this.txtStation.Tag = d.xUktaDd27RGLjXoDOh.alk(18322);
			this.btnCancel.AsSwitch = false;
			this.btnCancel.ButtonBackground = (Image)A_.GetObject(d.xUktaDd27RGLjXoDOh.alk(18328));
			this.btnCancel.ButtonBorder = true;
			this.btnCancel.ButtonBorderColor = Color.White;
			this.btnCancel.ButtonBorderPressedColor = Color.Black;
			this.btnCancel.ButtonBorderWidth = 1;
			this.btnCancel.ButtonPressedColor = Color.LightBlue;
			this.btnCancel.ButtonTransparanceBackground = true;
			this.btnCancel.Checked = false;
			this.btnCancel.DialogResult = DialogResult.None;
			this.btnCancel.FlatApperance = false;
			A_.ApplyResources(this.btnCancel, d.xUktaDd27RGLjXoDOh.alk(18382));
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.Name = d.xUktaDd27RGLjXoDOh.alk(18402);
			this.btnCancel.Tag = d.xUktaDd27RGLjXoDOh.alk(18422);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnOK.AsSwitch = false;
			this.btnOK.ButtonBackground = (Image)A_.GetObject(d.xUktaDd27RGLjXoDOh.alk(18448));
			this.btnOK.ButtonBorder = true;
			this.btnOK.ButtonBorderColor = Color.White;
			this.btnOK.ButtonBorderPressedColor = Color.Black;
			this.btnOK.ButtonBorderWidth = 1;
			this.btnOK.ButtonPressedColor = Color.LightBlue;
			this.btnOK.ButtonTransparanceBackground = true;
			this.btnOK.Checked = false;
			this.btnOK.DialogResult = DialogResult.None;
			this.btnOK.FlatApperance = false;
			A_.ApplyResources(this.btnOK, d.xUktaDd27RGLjXoDOh.alk(18494));
			this.btnOK.ForeColor = Color.White;
			this.btnOK.Name = d.xUktaDd27RGLjXoDOh.alk(18506);
			this.btnOK.Tag = d.xUktaDd27RGLjXoDOh.alk(18518);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.txtPoleHeight.BorderStyle = BorderStyle.Fixed3D;
			this.txtPoleHeight.CaptionText = "";
			this.txtPoleHeight.data = 0.0;
			A_.ApplyResources(this.txtPoleHeight, d.xUktaDd27RGLjXoDOh.alk(18544));
			this.txtPoleHeight.InputType = InputType.Numeric;
			this.txtPoleHeight.Max = 1.7976931348623157E+308;
			this.txtPoleHeight.Min = -2147483648.0;
			this.txtPoleHeight.Name = d.xUktaDd27RGLjXoDOh.alk(18578);
			this.txtPoleHeight.Sign = true;
			this.txtPoleHeight.Tag = d.xUktaDd27RGLjXoDOh.alk(18612);
			A_.ApplyResources(this.label5, d.xUktaDd27RGLjXoDOh.alk(18618));
			this.label5.Name = d.xUktaDd27RGLjXoDOh.alk(18634);
			this.btnAntenna.AsSwitch = false;
			this.btnAntenna.ButtonBackground = (Image)A_.GetObject(d.xUktaDd27RGLjXoDOh.alk(18650));
			this.btnAntenna.ButtonBorder = true;
			this.btnAntenna.ButtonBorderColor = Color.Black;
			this.btnAntenna.ButtonBorderPressedColor = Color.Black;
			this.btnAntenna.ButtonBorderWidth = 1;
			this.btnAntenna.ButtonPressedColor = Color.LightBlue;
			this.btnAntenna.ButtonTransparanceBackground = true;
			this.btnAntenna.Checked = false;
			this.btnAntenna.DialogResult = DialogResult.None;
			this.btnAntenna.FlatApperance = false;
			A_.ApplyResources(this.btnAntenna, d.xUktaDd27RGLjXoDOh.alk(18716));
			this.btnAntenna.Name = d.xUktaDd27RGLjXoDOh.alk(18748);
			this.btnAntenna.Click += new EventHandler(this.btnAntenna_Click);
			A_.ApplyResources(this.label6, d.xUktaDd27RGLjXoDOh.alk(18780));
			this.label6.Name = d.xUktaDd27RGLjXoDOh.alk(18796);
			A_.ApplyResources(this.label7, d.xUktaDd27RGLjXoDOh.alk(18812));
			this.label7.Name = d.xUktaDd27RGLjXoDOh.alk(18828);
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			A_.ApplyResources(this, d.xUktaDd27RGLjXoDOh.alk(18844));
			base.ControlBox = false;
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.btnAntenna);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.txtPoleHeight);
			base.Controls.Add(this.txtStation);
			base.Controls.Add(this.txtPointID);
			base.Controls.Add(this.txtPointFamilyName);
			base.Controls.Add(this.chkCenterPoint);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.lblInfo);
			base.Controls.Add(this.txtInfo);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.FormBorderStyle = FormBorderStyle.None;
			base.MaximizeBox = false;
			base.Name = d.xUktaDd27RGLjXoDOh.alk(18858);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Shared dialog handed out by Instance.
		/// </summary>
		private static frmCrossSectionPointInfo instance;
		/// <summary>
		/// Result fields that callers read after an OK result.
		/// </summary>
		public string PointName;
		public double Station;
		public string Datainfo;
		public bool IsCenterPoint;
		private IContainer components;
		private Label lblInfo;
		private TextBox txtInfo;
		private Label label2;
		private Label label3;
		private Label label4;
		private CheckBox chkCenterPoint;
		private QUADATIATextBox txtPointFamilyName;
		private QUADATIATextBox txtPointID;
		private QUADATIATextBox txtStation;
		private QUADATIAButton btnCancel;
		private QUADATIAButton btnOK;
		private QUADATIATextBox txtPoleHeight;
		private Label label5;
		private QUADATIAButton btnAntenna;
		private Label label6;
		private Label label7;
	}
}
