/*
 * A modal settings dialog that mirrors the document's SurveySet options into radio buttons, check
 * boxes and one angle box, and writes them back only when OK is pressed. Initialize copies each
 * setting into its control, and btnOk_Click copies each control back into the same property. The
 * fixed azimuth is held in radians in SurveySet but shown in degrees. One shared instance is
 * created lazily through Instance and reused for every showing. The Tolerances button opens a
 * second dialog on top of this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
	public class frmConfig : FormEx
	{
		/// <summary>
		/// Holds the single form built by Instance; it is never reset in this class, so later calls
		/// return the same object.
		/// </summary>
		private static frmConfig instance;

		private IContainer components;

		private RadioButton rbBLH;

		private RadioButton rbXYH;

		private Label label2;

		private Label label1;

		private CheckBox cbPrintName;

		private CheckBox cbSoundOn;

		private Label label4;

		private CheckBox cbRoadProjection;

		private CheckBox cbAutoFocusCurrent;

		private CheckBox cbPrintDescription;

		private QUADATIAButton btnCancel;

		private QUADATIAButton btnOk;

		private CheckBox cbStorePtLib;

		private CheckBox cbControlPtLib;

		private CheckBox cbStakePtLib;

		private Label label3;

		private CheckBox cbRobustAzimuth;

		private CheckBox cbWalkingDirection;

		private QUADATIAButton btnTolerances;

		private CheckBox cbKeepFocusCurrent;

		private Label lblGaussAngle;

		private Label lblKeepFocusList;

		private CheckBox cbDrawJDs;

		private CheckBox cbAutoScale;

		private CheckBox cbFixAzi;

		private QUADATIATextBox tbFixAzi;

		private Panel panelNorthEast;

		private RadioButton rbNorthEast;

		private RadioButton rbEastNorth;

		private Label lblNoN;

		private Label lblNoE;

		private Panel panelPositiveNegative;

		private Label lblPositiveNegative;

		private RadioButton rbNegative;

		private RadioButton rbPositive;

		private CheckBox cbStakeNearestPoint;

		public static frmConfig Instance
		{
			get
			{
				if (frmConfig.instance == null)
				{
					frmConfig.instance = new frmConfig();
				}
				return frmConfig.instance;
			}
		}

		/// <summary>
		/// Stores the caller in Boss before the modal show; btnTolerances_Click passes this form to
		/// frmTolerances the same way.
		/// </summary>
		public DialogResult ShowDialog(Control boss)
		{
			base.Boss = boss;
			return base.ShowDialog();
		}

		/// <summary>
		/// Private, so the form can only be reached through Instance.
		/// </summary>
		private frmConfig()
		{
			this.InitializeComponent();
			base.KeepWhenClosing = true;
		}

		protected override void Initialize()
		{
			base.Initialize();
			// A BLHorXYH of 0 selects BLH and any other value selects XYH, while saving writes
			// back only 0 or 1.
			if (base.Document.SurveySet.BLHorXYH == 0)
			{
				this.rbBLH.Checked = true;
			}
			else
			{
				this.rbXYH.Checked = true;
			}
			this.cbStorePtLib.Checked = base.Document.SurveySet.IsPrintStorePtLib;
			this.cbControlPtLib.Checked = base.Document.SurveySet.IsPrintControlPtLib;
			this.cbStakePtLib.Checked = base.Document.SurveySet.IsPrintStakePtLib;
			this.cbPrintName.Checked = base.Document.SurveySet.IsPrintName;
			this.cbPrintDescription.Checked = base.Document.SurveySet.IsPringDescription;
			this.cbRoadProjection.Checked = base.Document.SurveySet.IsRoadProjection;
			this.cbAutoFocusCurrent.Checked = base.Document.SurveySet.IsAutoFocusCurrent;
			this.cbKeepFocusCurrent.Checked = base.Document.SurveySet.IsKeepFocusCurrent;
			this.cbSoundOn.Checked = base.Document.SurveySet.IsSoundon;
			this.cbRobustAzimuth.Checked = base.Document.SurveySet.IsRobustAzimuth;
			this.cbWalkingDirection.Checked = base.Document.SurveySet.IsWalkingDirection;
			this.cbDrawJDs.Checked = base.Document.SurveySet.IsDrawJDs;
			this.cbAutoScale.Checked = base.Document.SurveySet.IsAutoScale;
			this.cbFixAzi.Checked = base.Document.SurveySet.IsFixAzi;
			// Radians to degrees for display, for example a stored value of pi/2 shows as 90.
			this.tbFixAzi.data = base.Document.SurveySet.FixAzi / 3.1415926535897931 * 180.0;
			this.cbStakeNearestPoint.Checked = base.Document.SurveySet.IsStakeNearestPoint;
			// A false flag selects the east-north order. The same either-or pattern sets the
			// positive or negative choice below.
			if (base.Document.SurveySet.IsStakeStringByNorthEast)
			{
				this.rbNorthEast.Checked = true;
			}
			else
			{
				this.rbEastNorth.Checked = true;
			}
			if (base.Document.SurveySet.IsStakePointPositive)
			{
				this.rbPositive.Checked = true;
				// Returns early only to skip the rbNegative line; nothing else follows.
				return;
			}
			this.rbNegative.Checked = true;
		}

		/// <summary>
		/// Writes every control back into SurveySet in one pass, so all the changes made in the
		/// dialog take effect together on OK.
		/// </summary>
		private void btnOk_Click(object b, EventArgs c)
		{
			if (this.rbXYH.Checked)
			{
				base.Document.SurveySet.BLHorXYH = 1;
			}
			else
			{
				base.Document.SurveySet.BLHorXYH = 0;
			}
			base.Document.SurveySet.IsPrintStorePtLib = this.cbStorePtLib.Checked;
			base.Document.SurveySet.IsPrintControlPtLib = this.cbControlPtLib.Checked;
			base.Document.SurveySet.IsPrintStakePtLib = this.cbStakePtLib.Checked;
			base.Document.SurveySet.IsPrintName = this.cbPrintName.Checked;
			base.Document.SurveySet.IsRoadProjection = this.cbRoadProjection.Checked;
			base.Document.SurveySet.IsPringDescription = this.cbPrintDescription.Checked;
			base.Document.SurveySet.IsAutoFocusCurrent = this.cbAutoFocusCurrent.Checked;
			base.Document.SurveySet.IsKeepFocusCurrent = this.cbKeepFocusCurrent.Checked;
			base.Document.SurveySet.IsSoundon = this.cbSoundOn.Checked;
			base.Document.SurveySet.IsStakeNearestPoint = this.cbStakeNearestPoint.Checked;
			base.Document.SurveySet.IsRobustAzimuth = this.cbRobustAzimuth.Checked;
			base.Document.SurveySet.IsWalkingDirection = this.cbWalkingDirection.Checked;
			base.Document.SurveySet.IsDrawJDs = this.cbDrawJDs.Checked;
			base.Document.SurveySet.IsAutoScale = this.cbAutoScale.Checked;
			base.Document.SurveySet.IsFixAzi = this.cbFixAzi.Checked;
			// Degrees back to radians, the inverse of the conversion in Initialize, for example 90
			// becomes about 1.5708.
			base.Document.SurveySet.FixAzi = this.tbFixAzi.data / 180.0 * 3.1415926535897931;
			if (this.rbNorthEast.Checked)
			{
				base.Document.SurveySet.IsStakeStringByNorthEast = true;
			}
			else
			{
				base.Document.SurveySet.IsStakeStringByNorthEast = false;
			}
			if (this.rbPositive.Checked)
			{
				base.Document.SurveySet.IsStakePointPositive = true;
			}
			else
			{
				base.Document.SurveySet.IsStakePointPositive = false;
			}
			// Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
			base.DialogResult = DialogResult.OK;
		}

		private void btnTolerances_Click(object b, EventArgs c)
		{
			frmTolerances.Instance.ShowDialog(this);
		}

		private void btnCancel_Click(object b, EventArgs c)
		{
			// Closes the dialog without writing any control values back to SurveySet.
			base.DialogResult = DialogResult.Cancel;
		}

		protected override void RegistAccelerator()
		{
			// T, Enter and Escape call the same handlers as clicking the three buttons.
			base.AddKey(this.btnTolerances, Keys.T, btnTolerances_Click);
			base.AddKey(this.btnOk, Keys.Return, btnOk_Click);
			base.AddKey(this.btnCancel, Keys.Escape, btnCancel_Click);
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
		/// Designer layout; text and positions come from resource keys. Defaults set here, such as
		/// rbXYH and rbNorthEast being checked, are replaced by Initialize from the stored
		/// settings.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmConfig));
			this.rbBLH = new RadioButton();
			this.rbXYH = new RadioButton();
			this.label2 = new Label();
			this.label1 = new Label();
			this.cbPrintName = new CheckBox();
			this.cbSoundOn = new CheckBox();
			this.label4 = new Label();
			this.cbRoadProjection = new CheckBox();
			this.cbAutoFocusCurrent = new CheckBox();
			this.cbPrintDescription = new CheckBox();
			this.btnCancel = new QUADATIAButton(this.components);
			this.btnOk = new QUADATIAButton(this.components);
			this.cbStorePtLib = new CheckBox();
			this.cbControlPtLib = new CheckBox();
			this.cbStakePtLib = new CheckBox();
			this.label3 = new Label();
			this.cbRobustAzimuth = new CheckBox();
			this.cbWalkingDirection = new CheckBox();
			this.btnTolerances = new QUADATIAButton(this.components);
			this.cbKeepFocusCurrent = new CheckBox();
			this.lblGaussAngle = new Label();
			this.lblKeepFocusList = new Label();
			this.cbDrawJDs = new CheckBox();
			this.cbAutoScale = new CheckBox();
			this.cbFixAzi = new CheckBox();
			this.tbFixAzi = new QUADATIATextBox();
			this.panelNorthEast = new Panel();
			this.rbNorthEast = new RadioButton();
			this.rbEastNorth = new RadioButton();
			this.lblNoN = new Label();
			this.lblNoE = new Label();
			this.panelPositiveNegative = new Panel();
			this.rbNegative = new RadioButton();
			this.rbPositive = new RadioButton();
			this.lblPositiveNegative = new Label();
			this.cbStakeNearestPoint = new CheckBox();
			this.panelNorthEast.SuspendLayout();
			this.panelPositiveNegative.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.rbBLH, "radioButton1");
			this.rbBLH.Name = "radioButton1";
			this.rbBLH.TabStop = false;
			componentResourceManager.ApplyResources(this.rbXYH, "radioButton2");
			this.rbXYH.Checked = true;
			this.rbXYH.Name = "radioButton2";
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.cbPrintName, "idcb_0");
			this.cbPrintName.Name = "idcb_0";
			componentResourceManager.ApplyResources(this.cbSoundOn, "idcb_SoundOn");
			this.cbSoundOn.Name = "idcb_SoundOn";
			componentResourceManager.ApplyResources(this.label4, "label1");
			this.label4.Name = "label1";
			componentResourceManager.ApplyResources(this.cbRoadProjection, "idcbRoadProjectOrLocal");
			this.cbRoadProjection.Name = "idcbRoadProjectOrLocal";
			componentResourceManager.ApplyResources(this.cbAutoFocusCurrent, "idcb_zidongzhidao");
			this.cbAutoFocusCurrent.Name = "idcb_zidongzhidao";
			componentResourceManager.ApplyResources(this.cbPrintDescription, "idcb_shuoming");
			this.cbPrintDescription.Name = "idcb_shuoming";
			componentResourceManager.ApplyResources(this.btnCancel, "idbtn_quxiao");
			this.btnCancel.AsSwitch = false;
			this.btnCancel.ButtonBackground = (Image)componentResourceManager.GetObject("idbtn_quxiao.ButtonBackground");
			this.btnCancel.ButtonBorder = true;
			this.btnCancel.ButtonBorderColor = Color.White;
			this.btnCancel.ButtonBorderPressedColor = Color.Black;
			this.btnCancel.ButtonBorderWidth = 1;
			this.btnCancel.ButtonPressedColor = Color.LightBlue;
			this.btnCancel.ButtonTransparanceBackground = true;
			this.btnCancel.Checked = false;
			this.btnCancel.DialogResult = DialogResult.None;
			this.btnCancel.FlatApperance = false;
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.Name = "idbtn_quxiao";
			this.btnCancel.Tag = "idbtn_quxiao";
			this.btnCancel.Click += btnCancel_Click;
			componentResourceManager.ApplyResources(this.btnOk, "idbtn_queding");
			this.btnOk.AsSwitch = false;
			this.btnOk.ButtonBackground = (Image)componentResourceManager.GetObject("idbtn_queding.ButtonBackground");
			this.btnOk.ButtonBorder = true;
			this.btnOk.ButtonBorderColor = Color.White;
			this.btnOk.ButtonBorderPressedColor = Color.Black;
			this.btnOk.ButtonBorderWidth = 1;
			this.btnOk.ButtonPressedColor = Color.LightBlue;
			this.btnOk.ButtonTransparanceBackground = true;
			this.btnOk.Checked = false;
			this.btnOk.DialogResult = DialogResult.None;
			this.btnOk.FlatApperance = false;
			this.btnOk.ForeColor = Color.White;
			this.btnOk.Name = "idbtn_queding";
			this.btnOk.Tag = "idbtn_queding";
			this.btnOk.Click += btnOk_Click;
			componentResourceManager.ApplyResources(this.cbStorePtLib, "storeptlib");
			this.cbStorePtLib.Name = "storeptlib";
			componentResourceManager.ApplyResources(this.cbControlPtLib, "con_ptlib");
			this.cbControlPtLib.Name = "con_ptlib";
			componentResourceManager.ApplyResources(this.cbStakePtLib, "stk_ptlib");
			this.cbStakePtLib.Name = "stk_ptlib";
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.cbRobustAzimuth, "idcb_difangzhenbuzhi");
			this.cbRobustAzimuth.Name = "idcb_difangzhenbuzhi";
			componentResourceManager.ApplyResources(this.cbWalkingDirection, "idcb_xingzoudefangxiang");
			this.cbWalkingDirection.Name = "idcb_xingzoudefangxiang";
			componentResourceManager.ApplyResources(this.btnTolerances, "idbtn_tolerances");
			this.btnTolerances.AsSwitch = false;
			this.btnTolerances.ButtonBackground = null;
			this.btnTolerances.ButtonBorder = true;
			this.btnTolerances.ButtonBorderColor = Color.White;
			this.btnTolerances.ButtonBorderPressedColor = Color.Black;
			this.btnTolerances.ButtonBorderWidth = 1;
			this.btnTolerances.ButtonPressedColor = Color.LightBlue;
			this.btnTolerances.ButtonTransparanceBackground = true;
			this.btnTolerances.Checked = false;
			this.btnTolerances.DialogResult = DialogResult.None;
			this.btnTolerances.FlatApperance = false;
			this.btnTolerances.ForeColor = Color.Black;
			this.btnTolerances.Name = "idbtn_tolerances";
			this.btnTolerances.Click += btnTolerances_Click;
			componentResourceManager.ApplyResources(this.cbKeepFocusCurrent, "idcb_KeepFocusList");
			this.cbKeepFocusCurrent.Name = "idcb_KeepFocusList";
			componentResourceManager.ApplyResources(this.lblGaussAngle, "idlbl_gaosijiao");
			this.lblGaussAngle.Name = "idlbl_gaosijiao";
			componentResourceManager.ApplyResources(this.lblKeepFocusList, "idlbl_KeepFocusList");
			this.lblKeepFocusList.Name = "idlbl_KeepFocusList";
			componentResourceManager.ApplyResources(this.cbDrawJDs, "idcb_shanchuxingzouzongzhong");
			this.cbDrawJDs.Name = "idcb_shanchuxingzouzongzhong";
			componentResourceManager.ApplyResources(this.cbAutoScale, "idcbAutoScale");
			this.cbAutoScale.Name = "idcbAutoScale";
			componentResourceManager.ApplyResources(this.cbFixAzi, "idcbFixAzi");
			this.cbFixAzi.Name = "idcbFixAzi";
			componentResourceManager.ApplyResources(this.tbFixAzi, "idtbFixAzi");
			this.tbFixAzi.BorderStyle = BorderStyle.Fixed3D;
			this.tbFixAzi.CaptionText = "";
			this.tbFixAzi.data = 0.0;
			this.tbFixAzi.InputType = InputType.Netangle;
			this.tbFixAzi.Max = double.MaxValue;
			this.tbFixAzi.Min = -2147483648.0;
			this.tbFixAzi.Name = "idcb_shanchuxingzouzongzhong";
			this.tbFixAzi.Sign = true;
			this.tbFixAzi.Tag = "idtbfixazi";
			componentResourceManager.ApplyResources(this.panelNorthEast, "idpNorthEast");
			this.panelNorthEast.Controls.Add(this.rbNorthEast);
			this.panelNorthEast.Controls.Add(this.rbEastNorth);
			this.panelNorthEast.Name = "idpNorthEast";
			componentResourceManager.ApplyResources(this.rbNorthEast, "radioButtonNorthEast");
			this.rbNorthEast.Checked = true;
			this.rbNorthEast.Name = "radioButtonNorthEast";
			componentResourceManager.ApplyResources(this.rbEastNorth, "radioButtonEastNorth");
			this.rbEastNorth.Name = "radioButtonEastNorth";
			this.rbEastNorth.TabStop = false;
			componentResourceManager.ApplyResources(this.lblNoN, "idlbl_NoN");
			this.lblNoN.Name = "idlbl_NoN";
			componentResourceManager.ApplyResources(this.lblNoE, "idlable_NoE");
			this.lblNoE.Name = "idlable_NoE";
			componentResourceManager.ApplyResources(this.panelPositiveNegative, "idpPositiveNegtive");
			this.panelPositiveNegative.Controls.Add(this.rbNegative);
			this.panelPositiveNegative.Controls.Add(this.rbPositive);
			this.panelPositiveNegative.Name = "idpPositiveNegtive";
			componentResourceManager.ApplyResources(this.rbNegative, "radNegative");
			this.rbNegative.Name = "radNegative";
			componentResourceManager.ApplyResources(this.rbPositive, "radPositive");
			this.rbPositive.Name = "radPositive";
			componentResourceManager.ApplyResources(this.lblPositiveNegative, "idlbl_paiduizhengfu");
			this.lblPositiveNegative.Name = "idlbl_paiduizhengfu";
			componentResourceManager.ApplyResources(this.cbStakeNearestPoint, "idcbNearestPoint");
			this.cbStakeNearestPoint.Name = "idcbNearestPoint";
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			componentResourceManager.ApplyResources(this, "$this");
			base.ControlBox = false;
			base.Controls.Add(this.cbStakeNearestPoint);
			base.Controls.Add(this.lblPositiveNegative);
			base.Controls.Add(this.panelPositiveNegative);
			base.Controls.Add(this.panelNorthEast);
			base.Controls.Add(this.lblNoN);
			base.Controls.Add(this.lblNoE);
			base.Controls.Add(this.tbFixAzi);
			base.Controls.Add(this.lblGaussAngle);
			base.Controls.Add(this.btnTolerances);
			base.Controls.Add(this.cbFixAzi);
			base.Controls.Add(this.cbAutoScale);
			base.Controls.Add(this.cbDrawJDs);
			base.Controls.Add(this.cbSoundOn);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.cbRobustAzimuth);
			base.Controls.Add(this.cbWalkingDirection);
			base.Controls.Add(this.cbKeepFocusCurrent);
			base.Controls.Add(this.cbAutoFocusCurrent);
			base.Controls.Add(this.cbPrintDescription);
			base.Controls.Add(this.cbStakePtLib);
			base.Controls.Add(this.cbControlPtLib);
			base.Controls.Add(this.cbStorePtLib);
			base.Controls.Add(this.cbPrintName);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.rbXYH);
			base.Controls.Add(this.rbBLH);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.cbRoadProjection);
			base.Controls.Add(this.lblKeepFocusList);
			base.FormBorderStyle = FormBorderStyle.None;
			base.MaximizeBox = false;
			base.Name = "frmConfig";
			this.panelNorthEast.ResumeLayout(false);
			this.panelPositiveNegative.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
