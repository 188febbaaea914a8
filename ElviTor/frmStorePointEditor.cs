/*
 * A single reusable WinForms dialog shows a stored survey point. The user sets its name, station,
 * description and antenna height, and the changes go back into the point and into the shared
 * Document settings. Callers set IsEdit and can set LabelCaption, then call ShowDialog(pt, boss).
 * The Initialize override reads EditPoint and IsEdit to fill the fields. On OK, the WGS84 height
 * is corrected for the antenna height change, the grid coordinates are recomputed and shifted, and
 * for new points the point counter and defaults advance. Descriptions are kept one per line in a
 * text file under the current path; it fills the combo box and gets each new entry appended.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ElviTor.Properties;
using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using QUADATIA;

namespace ElviTor
{
	public class frmStorePointEditor : FormEx
	{
		/// <summary>
		/// The point shown by the dialog; btnOK_Click changes its fields in place.
		/// </summary>
		private StorePoint _editPoint;

		/// <summary>
		/// True when an already stored point is edited. When false, a new point is being stored,
		/// and OK also updates the survey defaults and the point counter.
		/// </summary>
		private bool _isEdit;

		/// <summary>
		/// The one shared form, created lazily by Instance, since the constructor is private.
		/// </summary>
		private static frmStorePointEditor _instance;

		private IContainer components;

		private Label Label11;

		private TextBox TxtInfo;

		private Label Label2;

		private Label Label7;

		private Label Label8;

		private CheckBox CBUseCurrentMile;

		private QUADATIATextBox TxtPtNameInput;

		private QUADATIATextBox TxtPtDscrpInput;

		private QUADATIATextBox TxtStationInput;

		private QUADATIAButton btnCancel;

		private QUADATIAButton btnOK;

		private QUADATIATextBox TxtAntHeightInput;

		private Label LabelAntHeight;

		private QUADATIAButton btnAntMgr;

		private Label TitleLabel;

		private Label PointNameLabel;

		private ComboBox CBDescriptionList;

		private QUADATIAButton BtnAddDescription;

		public static frmStorePointEditor Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new frmStorePointEditor();
				}
				return _instance;
			}
		}

		public StorePoint EditPoint
		{
			get
			{
				return _editPoint;
			}
			set
			{
				_editPoint = value;
			}
		}

		public bool IsEdit
		{
			get
			{
				return _isEdit;
			}
			set
			{
				_isEdit = value;
			}
		}

		public string LabelCaption
		{
			get
			{
				return TitleLabel.Text;
			}
			set
			{
				TitleLabel.Text = value;
			}
		}

		private frmStorePointEditor()
		{
			InitializeComponent();
			base.KeepWhenClosing = true;
		}

		protected override void Initialize()
		{
			base.Initialize();
			TxtPtNameInput.Text = EditPoint.PointName;
			// New points start with the last description used in SurveySet; edited points show
			// their own.
			TxtPtDscrpInput.Text = ((!IsEdit) ? Document.SurveySet.PointDescription : EditPoint.Description);
			btnAntMgr.Enabled = !IsEdit;
			// The box excludes the phase offset: an AntHeight of 1.860 with a PhaseOffset of 0.060
			// shows 1.800, and btnOK_Click adds the offset back.
			TxtAntHeightInput.data = EditPoint.AntHeight - Document.EnvironmentSet.AntCurrent.AntSet.PhaseOffset;
			if (CultureInfo.CurrentCulture.Name == "en-US")
			{
				LabelAntHeight.Text = Resources.strInputAntHeightLabel + ((!Document.EnvironmentSet.AntCurrent.Isbase) ? Resources.str427 : Resources.str426);
			}
			// Ticked only for new points, and only when the survey setting is on.
			CBUseCurrentMile.Checked = !IsEdit & Document.SurveySet.IsUseCurrentMileAsPointStation;
			if (_isEdit)
			{
				TxtStationInput.Text = EditPoint.Station.ToString();
			}
			else if (Document.SurveySet.WorkingArea.BoundCheck && !Document.SurveySet.WorkingArea.Contains(EditPoint.Xyh.x, EditPoint.Xyh.y))
			{
				// Only a warning; the dialog still opens for a point outside the working area.
				MessageBox.Show(Resources.strPtObjIsNotInPermisssion);
			}
			CBUseCurrentMile.Visible = !IsEdit;
			TxtInfo.Text = $"N:{EditPoint.Xyh.x:f3}\r\nE:{EditPoint.Xyh.y:f3}\r\nH:{EditPoint.Xyh.h:f3}\r\nX:{EditPoint.Xrms:f3}\r\nY:{EditPoint.Yrms:f3}\r\nZ:{EditPoint.Hrms:f3}\r\nB:{Dms.ToString(EditPoint.Blh84.B, Dms.StringType.DegMinSec, true, true)}\r\nL:{Dms.ToString(EditPoint.Blh84.L, Dms.StringType.DegMinSec, true, false)}\r\nH:{EditPoint.Blh84.H:f3}\r\n{Resources.str449}{Info.TypeToExplaination(EditPoint.Solution)}\r\n{Resources.str412}{EditPoint.StoreTime[1]}\r\n{Resources.str413}{EditPoint.Svs}\r\nPDop:{EditPoint.Pdop}";
			if (_isEdit)
			{
				TxtStationInput.Enabled = true;
			}
			else
			{
				// Setting Checked above raises CheckStateChanged only when the value changes, so
				// the station field is set up here directly, with the same logic as
				// CBUseCurrentMile_CheckedChanged.
				Document.SurveySet.IsUseCurrentMileAsPointStation = CBUseCurrentMile.Checked;
				if (Document.SurveySet.IsUseCurrentMileAsPointStation)
				{
					TxtStationInput.Text = Document.SurveySet.RoadProjectionStation.ToString("0.00");
					TxtStationInput.Enabled = false;
				}
				else
				{
					TxtStationInput.Enabled = true;
					TxtStationInput.Text = Document.SurveySet.RoadStakePtSamplingStation.ToString("0.00");
				}
			}
			// Runs last; if the description file has entries, it overwrites TxtPtDscrpInput with
			// the matching or first entry.
			InitDescriptionList();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Name and antenna height are required; a blank station is allowed and becomes 0
			// below.
			if (TxtAntHeightInput.Text == string.Empty || TxtPtNameInput.Text == string.Empty)
			{
				MessageBox.Show(Resources.strmsgLuxun);
				return;
			}
			EditPoint.PointName = TxtPtNameInput.Text;
			try
			{
				// Any text that won't parse also becomes station 0, with no message.
				EditPoint.Station = double.Parse(TxtStationInput.Text);
			}
			catch
			{
				EditPoint.Station = 0.0;
			}
			EditPoint.Description = TxtPtDscrpInput.Text;
			EditPoint.Blh84.H += EditPoint.AntHeight - TxtAntHeightInput.data - Document.EnvironmentSet.AntCurrent.AntSet.PhaseOffset;
			// Grid coordinates are recomputed from the corrected BLH, then the project's truckpt
			// offsets are subtracted.
			Document.BLH2XYh(EditPoint.Blh84, ref EditPoint.Xyh);
			EditPoint.Xyh.x -= Document.ProjectData.truckpt.Dx;
			EditPoint.Xyh.y -= Document.ProjectData.truckpt.Dy;
			EditPoint.Xyh.h -= Document.ProjectData.truckpt.Dh;
			EditPoint.AntHeight = TxtAntHeightInput.data + Document.EnvironmentSet.AntCurrent.AntSet.PhaseOffset;
			if (!IsEdit)
			{
				// Unless stations serve as point names, the typed name is parsed back into
				// SurveySet's number and family name. The increment below then moves on from that
				// number.
				if (!Document.SurveySet.IsStationOFstakepointName)
				{
					Document.ParseName(TxtPtNameInput.Text, out Document.SurveySet.PointID, out Document.SurveySet.PointFamilyName);
				}
				Document.SurveySet.PointID++;
				Document.SurveySet.PointDescription = TxtPtDscrpInput.Text;
				// Keeps the pole height without the offset as the default for the next point.
				Document.EnvironmentSet.AntCurrent.PoleVerticalHeight = TxtAntHeightInput.data;
			}
			// A non-blank description not yet in the list is added to the combo box and appended
			// to the file. Selecting it raises SelectedIndexChanged, which writes the same text
			// back into the box.
			if (TxtPtDscrpInput.Text.Trim() != string.Empty && CBDescriptionList.Items.IndexOf(TxtPtDscrpInput.Text) == -1)
			{
				CBDescriptionList.Items.Add(TxtPtDscrpInput.Text);
				CBDescriptionList.SelectedIndex = CBDescriptionList.Items.Count - 1;
				bool newLine = true;
				if (File.Exists(QUADATIA.QUADATIA_IO.CurrentPath + "备注.txt"))
				{
					StreamReader streamReader = File.OpenText(QUADATIA.QUADATIA_IO.CurrentPath + "备注.txt");
					string text = streamReader.ReadToEnd();
					if (text.Length > 2)
					{
						// If neither of the last two characters is '\r', the file does not end in
						// a line break, so one is written first. Files of two characters or fewer
						// count as ending in one.
						if (text.Substring(text.Length - 2).IndexOf("\r") != -1)
						{
							newLine = true;
						}
						else
						{
							newLine = false;
						}
					}
					streamReader.Close();
				}
				StreamWriter streamWriter = new StreamWriter(QUADATIA.QUADATIA_IO.CurrentPath + "备注.txt", append: true, Encoding.Default);
				if (!newLine)
				{
					streamWriter.WriteLine();
				}
				streamWriter.WriteLine(TxtPtDscrpInput.Text);
				streamWriter.Close();
			}
			base.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Only the point and owner are set here; IsEdit keeps its last value, so callers must set
		/// it before each call.
		/// </summary>
		public DialogResult ShowDialog(StorePoint pt, Control boss)
		{
			_editPoint = pt;
			base.Boss = boss;
			return base.ShowDialog();
		}

		/// <summary>
		/// Wired to CheckStateChanged. Ticked: the current road projection station is shown and the
		/// field is locked. Unticked: the sampling station is shown and can be edited.
		/// </summary>
		private void CBUseCurrentMile_CheckedChanged(object sender, EventArgs e)
		{
			Document.SurveySet.IsUseCurrentMileAsPointStation = CBUseCurrentMile.Checked;
			if (Document.SurveySet.IsUseCurrentMileAsPointStation)
			{
				TxtStationInput.Text = Document.SurveySet.RoadProjectionStation.ToString("0.00");
				TxtStationInput.Enabled = false;
			}
			else
			{
				TxtStationInput.Text = Document.SurveySet.RoadStakePtSamplingStation.ToString("0.00");
				TxtStationInput.Enabled = true;
			}
		}

		/// <summary>
		/// Opens the antenna manager in a frame. On OK, the height box is refreshed from the
		/// current antenna's pole height.
		/// </summary>
		private void btnAntMgr_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ctlAntennaManager control = new ctlAntennaManager();
			frmFrame frmFrame = new frmFrame(control);
			Cursor.Current = Cursors.Default;
			frmFrame.Boss = this;
			if (frmFrame.ShowDialog() == DialogResult.OK)
			{
				TxtAntHeightInput.Text = Document.EnvironmentSet.AntCurrent.PoleVerticalHeight.ToString("0.000");
				if (CultureInfo.CurrentCulture.Name == "en-US")
				{
					LabelAntHeight.Text = Resources.strInputAntHeightLabel + ((!Document.EnvironmentSet.AntCurrent.Isbase) ? "(Pole)" : "(Foot)");
				}
			}
		}

		private void BtnAddDescription_Click(object sender, EventArgs e)
		{
			// Accelerators are off while the input box is open, so Space or Return there can't
			// trigger OK here. Every exit path turns them back on.
			AcceleratorManager.Enabled = false;
			MyInputBox.CaptionText = Resources.str447;
			MyInputBox.InputText = "";
			MyInputBox.InputType = InputType.NoCheck;
			MyInputBox.Boss = this;
			if (MyInputBox.ShowDialog() == DialogResult.OK)
			{
				// Empty input adds nothing to the list or the file.
				if (MyInputBox.InputText == string.Empty)
				{
					AcceleratorManager.Enabled = true;
					return;
				}
				// Unlike btnOK_Click, this path adds the entry even if it is already in the list.
				MyInputBox.InputText = MyInputBox.InputText.Trim();
				CBDescriptionList.Items.Add(MyInputBox.InputText);
				CBDescriptionList.SelectedIndex = CBDescriptionList.Items.Count - 1;
				bool newLine = true;
				if (File.Exists(QUADATIA.QUADATIA_IO.CurrentPath + "备注.txt"))
				{
					StreamReader streamReader = File.OpenText(QUADATIA.QUADATIA_IO.CurrentPath + "备注.txt");
					string text = streamReader.ReadToEnd();
					if (text.Length > 2)
					{
						if (text.Substring(text.Length - 2).IndexOf("\r") != -1)
						{
							newLine = true;
						}
						else
						{
							newLine = false;
						}
					}
					streamReader.Close();
				}
				StreamWriter streamWriter = new StreamWriter(QUADATIA.QUADATIA_IO.CurrentPath + "备注.txt", append: true, Encoding.Default);
				if (!newLine)
				{
					streamWriter.WriteLine();
				}
				streamWriter.WriteLine(MyInputBox.InputText);
				streamWriter.Close();
			}
			AcceleratorManager.Enabled = true;
		}

		/// <summary>
		/// Reloads the combo box with one item per file line, keeping blank and duplicate lines. It
		/// selects the description that matches the new or edited point, or else the first item,
		/// and copies it into the text box.
		/// </summary>
		private void InitDescriptionList()
		{
			CBDescriptionList.Items.Clear();
			string text = QUADATIA.QUADATIA_IO.CurrentPath + "备注.txt";
			if (File.Exists(text))
			{
				StreamReader streamReader = new StreamReader(text, Document.SystemEncoding);
				while (streamReader.Peek() != -1)
				{
					string text2 = streamReader.ReadLine();
					CBDescriptionList.Items.Add(text2);
				}
				streamReader.Close();
			}
			if (CBDescriptionList.Items.Count > 0)
			{
				int selectedIndex = (!_isEdit) ? CBDescriptionList.Items.IndexOf(Document.SurveySet.PointDescription) : CBDescriptionList.Items.IndexOf(EditPoint.Description);
				CBDescriptionList.SelectedIndex = ((selectedIndex > -1) ? selectedIndex : 0);
				TxtPtDscrpInput.Text = CBDescriptionList.Text;
			}
		}

		protected override void RegistAccelerator()
		{
			// A opens the antenna manager, Space and Return confirm, and Escape cancels.
			AddKey(btnAntMgr, Keys.A, new EventHandler(btnAntMgr_Click));
			AddKey(btnOK, Keys.Space, new EventHandler(btnOK_Click));
			AddKey(btnOK, Keys.Return, new EventHandler(btnOK_Click));
			AddKey(btnCancel, Keys.Escape, new EventHandler(btnCancel_Click));
		}

		private void CBDescriptionList_SelectedIndexChanged(object sender, EventArgs e)
		{
			TxtPtDscrpInput.Text = CBDescriptionList.Items[CBDescriptionList.SelectedIndex].ToString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Label11 = new System.Windows.Forms.Label();
			TxtInfo = new System.Windows.Forms.TextBox();
			Label2 = new System.Windows.Forms.Label();
			Label7 = new System.Windows.Forms.Label();
			Label8 = new System.Windows.Forms.Label();
			CBUseCurrentMile = new System.Windows.Forms.CheckBox();
			TxtPtDscrpInput = new QUADATIA.UI.Controls.QUADATIATextBox();
			TxtPtNameInput = new QUADATIA.UI.Controls.QUADATIATextBox();
			TxtStationInput = new QUADATIA.UI.Controls.QUADATIATextBox();
			btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(components);
			btnOK = new QUADATIA.UI.Controls.QUADATIAButton(components);
			TxtAntHeightInput = new QUADATIA.UI.Controls.QUADATIATextBox();
			LabelAntHeight = new System.Windows.Forms.Label();
			btnAntMgr = new QUADATIA.UI.Controls.QUADATIAButton(components);
			TitleLabel = new System.Windows.Forms.Label();
			PointNameLabel = new System.Windows.Forms.Label();
			CBDescriptionList = new System.Windows.Forms.ComboBox();
			BtnAddDescription = new QUADATIA.UI.Controls.QUADATIAButton(components);
			SuspendLayout();
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStorePointEditor));
			resources.ApplyResources(Label11, "Label11");
			Label11.Name = "Label11";
			resources.ApplyResources(TxtInfo, "TxtInfo");
			TxtInfo.Name = "TxtInfo";
			TxtInfo.ReadOnly = true;
			resources.ApplyResources(Label2, "Label2");
			Label2.Name = "Label2";
			resources.ApplyResources(Label7, "Label7");
			Label7.Name = "Label7";
			resources.ApplyResources(Label8, "Label8");
			Label8.Name = "Label8";
			resources.ApplyResources(CBUseCurrentMile, "CBUseCurrentMile");
			CBUseCurrentMile.Name = "CBUseCurrentMile";
			CBUseCurrentMile.CheckStateChanged += new System.EventHandler(CBUseCurrentMile_CheckedChanged);
			TxtPtNameInput.BorderStyle = BorderStyle.Fixed3D;
			TxtPtNameInput.CaptionText = "";
			TxtPtNameInput.data = 0.0;
			TxtPtNameInput.InputType = InputType.NoCheck;
			resources.ApplyResources(TxtPtNameInput, "TxtPtNameInput");
			TxtPtNameInput.Max = 0.0;
			TxtPtNameInput.Min = 0.0;
			TxtPtNameInput.Name = "TxtPtNameInput";
			TxtPtNameInput.Sign = true;
			TxtPtNameInput.Tag = "";
			TxtStationInput.BorderStyle = BorderStyle.Fixed3D;
			TxtStationInput.CaptionText = "";
			TxtStationInput.data = 0.0;
			TxtStationInput.InputType = InputType.Any;
			resources.ApplyResources(TxtStationInput, "TxtStationInput");
			TxtStationInput.Max = double.MaxValue;
			TxtStationInput.Min = int.MinValue;
			TxtStationInput.Name = "TxtStationInput";
			TxtStationInput.Sign = true;
			TxtStationInput.Tag = "";
			TxtPtDscrpInput.BorderStyle = BorderStyle.Fixed3D;
			TxtPtDscrpInput.CaptionText = "";
			TxtPtDscrpInput.data = 0.0;
			TxtPtDscrpInput.InputType = InputType.NoCheck;
			resources.ApplyResources(TxtPtDscrpInput, "TxtPtDscrpInput");
			TxtPtDscrpInput.Max = 0.0;
			TxtPtDscrpInput.Min = 0.0;
			TxtPtDscrpInput.Name = "TxtPtDscrpInput";
			TxtPtDscrpInput.Sign = true;
			TxtPtDscrpInput.Tag = "";
			btnCancel.AsSwitch = false;
			btnCancel.ButtonBackground = (System.Drawing.Image)resources.GetObject("btnCancel.ButtonBackground");
			btnCancel.ButtonBorder = true;
			btnCancel.ButtonBorderColor = System.Drawing.Color.White;
			btnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
			btnCancel.ButtonBorderWidth = 1;
			btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
			btnCancel.ButtonTransparanceBackground = true;
			btnCancel.Checked = false;
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			btnCancel.FlatApperance = false;
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.ForeColor = System.Drawing.Color.White;
			btnCancel.Name = "btnCancel";
			btnCancel.Tag = "";
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			btnOK.AsSwitch = false;
			btnOK.ButtonBackground = (System.Drawing.Image)resources.GetObject("btnOK.ButtonBackground");
			btnOK.ButtonBorder = true;
			btnOK.ButtonBorderColor = System.Drawing.Color.White;
			btnOK.ButtonBorderPressedColor = System.Drawing.Color.Black;
			btnOK.ButtonBorderWidth = 1;
			btnOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
			btnOK.ButtonTransparanceBackground = true;
			btnOK.Checked = false;
			btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			btnOK.FlatApperance = false;
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.ForeColor = System.Drawing.Color.White;
			btnOK.Name = "btnOK";
			btnOK.Tag = "";
			btnOK.Click += new System.EventHandler(btnOK_Click);
			TxtAntHeightInput.BorderStyle = BorderStyle.Fixed3D;
			TxtAntHeightInput.CaptionText = "";
			TxtAntHeightInput.data = 0.0;
			TxtAntHeightInput.InputType = InputType.Any;
			resources.ApplyResources(TxtAntHeightInput, "TxtAntHeightInput");
			TxtAntHeightInput.Max = double.MaxValue;
			TxtAntHeightInput.Min = int.MinValue;
			TxtAntHeightInput.Name = "TxtAntHeightInput";
			TxtAntHeightInput.Sign = true;
			TxtAntHeightInput.Tag = "";
			resources.ApplyResources(LabelAntHeight, "LabelAntHeight");
			LabelAntHeight.Name = "LabelAntHeight";
			btnAntMgr.AsSwitch = false;
			btnAntMgr.ButtonBackground = null;
			btnAntMgr.ButtonBorder = true;
			btnAntMgr.ButtonBorderColor = System.Drawing.Color.Black;
			btnAntMgr.ButtonBorderPressedColor = System.Drawing.Color.Black;
			btnAntMgr.ButtonBorderWidth = 1;
			btnAntMgr.ButtonPressedColor = System.Drawing.Color.LightBlue;
			btnAntMgr.ButtonTransparanceBackground = true;
			btnAntMgr.Checked = false;
			btnAntMgr.DialogResult = System.Windows.Forms.DialogResult.None;
			btnAntMgr.FlatApperance = false;
			resources.ApplyResources(btnAntMgr, "btnAntMgr");
			btnAntMgr.Name = "btnAntMgr";
			btnAntMgr.Click += new System.EventHandler(btnAntMgr_Click);
			resources.ApplyResources(TitleLabel, "TitleLabel");
			TitleLabel.Name = "TitleLabel";
			resources.ApplyResources(PointNameLabel, "PointNameLabel");
			PointNameLabel.Name = "PointNameLabel";
			resources.ApplyResources(CBDescriptionList, "CBDescriptionList");
			CBDescriptionList.Name = "CBDescriptionList";
			CBDescriptionList.SelectedIndexChanged += new System.EventHandler(CBDescriptionList_SelectedIndexChanged);
			BtnAddDescription.AsSwitch = false;
			BtnAddDescription.ButtonBackground = (System.Drawing.Image)resources.GetObject("BtnAddDescription.ButtonBackground");
			BtnAddDescription.ButtonBorder = true;
			BtnAddDescription.ButtonBorderColor = System.Drawing.Color.Black;
			BtnAddDescription.ButtonBorderPressedColor = System.Drawing.Color.Black;
			BtnAddDescription.ButtonBorderWidth = 1;
			BtnAddDescription.ButtonPressedColor = System.Drawing.Color.LightBlue;
			BtnAddDescription.ButtonTransparanceBackground = false;
			BtnAddDescription.Checked = false;
			BtnAddDescription.DialogResult = System.Windows.Forms.DialogResult.None;
			BtnAddDescription.FlatApperance = false;
			resources.ApplyResources(BtnAddDescription, "BtnAddDescription");
			BtnAddDescription.Name = "BtnAddDescription";
			BtnAddDescription.Click += new System.EventHandler(BtnAddDescription_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			ControlBox = false;
			base.Controls.Add(TxtPtDscrpInput);
			base.Controls.Add(BtnAddDescription);
			base.Controls.Add(CBDescriptionList);
			base.Controls.Add(TitleLabel);
			base.Controls.Add(PointNameLabel);
			base.Controls.Add(btnAntMgr);
			base.Controls.Add(btnCancel);
			base.Controls.Add(btnOK);
			base.Controls.Add(TxtAntHeightInput);
			base.Controls.Add(TxtStationInput);
			base.Controls.Add(TxtPtNameInput);
			base.Controls.Add(CBUseCurrentMile);
			base.Controls.Add(Label2);
			base.Controls.Add(LabelAntHeight);
			base.Controls.Add(Label11);
			base.Controls.Add(TxtInfo);
			base.Controls.Add(Label8);
			base.Controls.Add(Label7);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			MaximizeBox = false;
			base.Name = "frmStorePointEditor";
			ResumeLayout(false);
		}
	}
}
