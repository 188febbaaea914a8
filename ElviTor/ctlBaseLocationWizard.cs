/*
 * Collects the base station position for a setup wizard page. The user can type it as geodetic BLH
 * or as plane x, y, h, average it from the GPS, or pick a stored point. The structs blh84 and xyh
 * hold the position, and _blh84 records which of them the three shared text boxes show; SetBLHXYH
 * converts between the two through Document when the radio choice flips. Initialize resets state
 * and shows BLH, and Release calls GetViewData to write the name and position back into Document.
 * After an averaging run, pole-slant edits shift the shown height by the change in antenna height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;
using ElviTor.Properties;
using QUADATIA.CommunicationLibrary;
using QUADATIA.CoordLib;
using QUADATIA.UI;

namespace ElviTor
{
	public class ctlBaseLocationWizard : UserControlEx, IGetViewData
	{
		private System.ComponentModel.IContainer components;

		private QUADATIATextBox tbBaseB;

		private QUADATIATextBox tbBaseL;

		private QUADATIATextBox tbBaseH;

		private QUADATIATextBox tbName;

		private Label label2;

		private Label label1;

		private Label label3;

		private Label label4;

		private ImageButton btConfirmBase;

		private RadioButton rdbBLH;

		private RadioButton rdbXYH;

		private QUADATIATextBox tbBasePantH;

		private ImageButton btAverage;

		private ImageButton btSelectPoint;

		private ImageButton ImageButton3;

		private Label label6;

		private Label label5;

		public BLH blh84 = default(BLH);

		public XYH xyh = default(XYH);

		/// <summary>
		/// True while tbBaseB, tbBaseL and tbBaseH hold B, L, H; false while they hold x, y, h.
		/// SetBLHXYH uses it to know what the boxes contain before it overwrites them.
		/// </summary>
		private bool _blh84 = true;

		/// <summary>
		/// AntBase.AntH as captured when averaging started; a later pole-slant edit corrects the
		/// height by the difference from it.
		/// </summary>
		private double antH;

		/// <summary>
		/// Set only by a successful average and cleared by any height edit, so the antenna
		/// correction applies only to an untouched averaged height.
		/// </summary>
		private bool hasKeepAntHAlready;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBaseLocationWizard));
			tbBaseB = new QUADATIA.UI.Controls.QUADATIATextBox();
			tbBaseL = new QUADATIA.UI.Controls.QUADATIATextBox();
			tbBaseH = new QUADATIA.UI.Controls.QUADATIATextBox();
			tbName = new QUADATIA.UI.Controls.QUADATIATextBox();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			btConfirmBase = new QUADATIA.UI.Controls.ImageButton();
			rdbBLH = new System.Windows.Forms.RadioButton();
			rdbXYH = new System.Windows.Forms.RadioButton();
			tbBasePantH = new QUADATIA.UI.Controls.QUADATIATextBox();
			btAverage = new QUADATIA.UI.Controls.ImageButton();
			btSelectPoint = new QUADATIA.UI.Controls.ImageButton();
			this.ImageButton3 = new QUADATIA.UI.Controls.ImageButton();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			base.SuspendLayout();
			tbBaseB.CaptionText = "";
			tbBaseB.data = 0.0;
			tbBaseB.InputType = QUADATIA.UI.InputType.Lat;
			resources.ApplyResources(tbBaseB, "TaqZEVDE6");
			tbBaseB.Max = 1.7976931348623157E+308;
			tbBaseB.Min = -2147483648.0;
			tbBaseB.Name = "tbBaseB";
			tbBaseB.Sign = true;
			tbBaseL.CaptionText = "";
			tbBaseL.data = 0.0;
			tbBaseL.InputType = QUADATIA.UI.InputType.Lon;
			resources.ApplyResources(tbBaseL, "BrADdbqhS");
			tbBaseL.Max = 1.7976931348623157E+308;
			tbBaseL.Min = -2147483648.0;
			tbBaseL.Name = "tbBaseL";
			tbBaseL.Sign = true;
			tbBaseH.CaptionText = "";
			tbBaseH.data = 0.0;
			tbBaseH.InputType = QUADATIA.UI.InputType.Hight;
			resources.ApplyResources(tbBaseH, "FUplzLh33");
			tbBaseH.Max = 1.7976931348623157E+308;
			tbBaseH.Min = -2147483648.0;
			tbBaseH.Name = "tbBaseH";
			tbBaseH.Sign = true;
			tbBaseH.TextChanged += new System.EventHandler(tbBaseH_TextChanged);
			tbName.CaptionText = "";
			tbName.data = 0.0;
			tbName.InputType = QUADATIA.UI.InputType.Text;
			resources.ApplyResources(tbName, "Vy3SypsDz");
			tbName.Max = 0.0;
			tbName.Min = 0.0;
			tbName.Name = "tbName";
			tbName.Sign = true;
			resources.ApplyResources(label2, "F4kcwvbJO");
			label2.Name = "label2";
			resources.ApplyResources(label1, "GdGLT7mU7");
			label1.Name = "label1";
			resources.ApplyResources(label3, "eO5GBhfoB");
			label3.Name = "label3";
			resources.ApplyResources(label4, "AK6IiEFeG");
			label4.Name = "label4";
			btConfirmBase.BorderColor = System.Drawing.Color.Black;
			btConfirmBase.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Flat;
			btConfirmBase.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Flat;
			btConfirmBase.ChangeCheckWhenClick = true;
			btConfirmBase.Checked = false;
			btConfirmBase.DrawFocusLine = false;
			resources.ApplyResources(btConfirmBase, "CGbiz6ZJF");
			btConfirmBase.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
			btConfirmBase.ImageDisabled = null;
			btConfirmBase.ImageEnabled = null;
			btConfirmBase.ImageSize = new System.Drawing.Size(0, 0);
			btConfirmBase.IsCheckButton = false;
			btConfirmBase.MoveText = true;
			btConfirmBase.Name = "btConfirmBase";
			btConfirmBase.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
			btConfirmBase.Space = 2;
			btConfirmBase.TransparenceImage = false;
			btConfirmBase.Click += new System.EventHandler(btConfirmBase_Click);
			rdbBLH.Checked = true;
			resources.ApplyResources(rdbBLH, "UhRGmEqiQ");
			rdbBLH.Name = "rdbBLH";
			rdbBLH.Tag = "";
			rdbBLH.CheckedChanged += new System.EventHandler(rdbBLH_CheckedChanged);
			resources.ApplyResources(rdbXYH, "XXqSy883f");
			rdbXYH.Name = "rdbXYH";
			rdbXYH.TabStop = false;
			rdbXYH.Tag = "";
			rdbXYH.CheckedChanged += new System.EventHandler(rdbBLH_CheckedChanged);
			tbBasePantH.CaptionText = "";
			tbBasePantH.data = 0.0;
			tbBasePantH.InputType = QUADATIA.UI.InputType.Hight;
			resources.ApplyResources(tbBasePantH, "qy6TaoAz9");
			tbBasePantH.Max = 1.7976931348623157E+308;
			tbBasePantH.Min = -2147483648.0;
			tbBasePantH.Name = "tbBasePantH";
			tbBasePantH.Sign = true;
			tbBasePantH.TextChanged += new System.EventHandler(tbBasePantH_TextChanged);
			btAverage.BorderColor = System.Drawing.Color.Black;
			btAverage.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Flat;
			btAverage.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Flat;
			btAverage.ChangeCheckWhenClick = true;
			btAverage.Checked = false;
			btAverage.DrawFocusLine = false;
			resources.ApplyResources(btAverage, "fQCJOudI4");
			btAverage.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
			btAverage.ImageDisabled = null;
			btAverage.ImageEnabled = null;
			btAverage.ImageSize = new System.Drawing.Size(0, 0);
			btAverage.IsCheckButton = false;
			btAverage.MoveText = true;
			btAverage.Name = "btAverage";
			btAverage.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
			btAverage.Space = 2;
			btAverage.TransparenceImage = false;
			btAverage.Click += new System.EventHandler(btAverage_Click);
			btSelectPoint.BorderColor = System.Drawing.Color.Black;
			btSelectPoint.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Flat;
			btSelectPoint.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Flat;
			btSelectPoint.ChangeCheckWhenClick = true;
			btSelectPoint.Checked = false;
			btSelectPoint.DrawFocusLine = false;
			resources.ApplyResources(btSelectPoint, "I3RZd95nH");
			btSelectPoint.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
			btSelectPoint.ImageDisabled = null;
			btSelectPoint.ImageEnabled = null;
			btSelectPoint.ImageSize = new System.Drawing.Size(0, 0);
			btSelectPoint.IsCheckButton = false;
			btSelectPoint.MoveText = true;
			btSelectPoint.Name = "btSelectPoint";
			btSelectPoint.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
			btSelectPoint.Space = 2;
			btSelectPoint.TransparenceImage = false;
			btSelectPoint.Click += new System.EventHandler(btSelectPoint_Click);
			this.ImageButton3.BorderColor = System.Drawing.Color.Black;
			this.ImageButton3.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Flat;
			this.ImageButton3.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Flat;
			this.ImageButton3.ChangeCheckWhenClick = true;
			this.ImageButton3.Checked = false;
			this.ImageButton3.DrawFocusLine = false;
			resources.ApplyResources(this.ImageButton3, "ImageButton3");
			this.ImageButton3.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
			this.ImageButton3.ImageDisabled = null;
			this.ImageButton3.ImageEnabled = null;
			this.ImageButton3.ImageSize = new System.Drawing.Size(0, 0);
			this.ImageButton3.IsCheckButton = false;
			this.ImageButton3.MoveText = true;
			this.ImageButton3.Name = "ImageButton3";
			this.ImageButton3.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
			this.ImageButton3.Space = 2;
			this.ImageButton3.TransparenceImage = true;
			this.ImageButton3.Click += new System.EventHandler(this.ImageButton3_Click);
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.Controls.Add(tbBasePantH);
			base.Controls.Add(this.ImageButton3);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label6);
			base.Controls.Add(tbBaseH);
			base.Controls.Add(btSelectPoint);
			base.Controls.Add(tbBaseB);
			base.Controls.Add(tbName);
			base.Controls.Add(btAverage);
			base.Controls.Add(label2);
			base.Controls.Add(tbBaseL);
			base.Controls.Add(label1);
			base.Controls.Add(btConfirmBase);
			base.Controls.Add(label3);
			base.Controls.Add(rdbXYH);
			base.Controls.Add(label4);
			base.Controls.Add(rdbBLH);
			base.Name = "ctlBaseLocationWizard";
			resources.ApplyResources(this, "$this");
			base.ResumeLayout(false);
		}

		public ctlBaseLocationWizard()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clears the antenna-height bookkeeping so that a correction from an earlier visit does
		/// not carry over, then shows blh84 without reading the boxes.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();
			rdbBLH.Checked = true;
			tbBasePantH.Text = Document.EnvironmentSet.AntBase.PoleSlantHeight.ToString(Settings.Default.TcnN6GBy30());
			tbName.Text = Document.ProjectData.baseName;
			antH = 0.0;
			hasKeepAntHAlready = false;
			SetBLHXYH(true);
		}

		/// <summary>
		/// Saves the view into Document before the base class releases the page.
		/// </summary>
		protected override void Release()
		{
			GetViewData();
			base.Release();
		}

		/// <summary>
		/// Opens the antenna manager on AntBase in a modal frame whose OK button also saves through
		/// btAntOk_Click, then shows the possibly changed pole slant height.
		/// </summary>
		private void ImageButton3_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			ctlAntennaManager ctlAntennaManager = new ctlAntennaManager();
			ctlAntennaManager.Ant = Document.EnvironmentSet.AntBase;
			frmFrame frmFrame = new frmFrame(ctlAntennaManager);
			((Control)frmFrame.btOK).Click += new System.EventHandler(btAntOk_Click);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			frmFrame.Boss = this;
			frmFrame.ShowDialog();
			tbBasePantH.Text = Document.EnvironmentSet.AntBase.PoleSlantHeight.ToString(Settings.Default.TcnN6GBy30());
			ctlSetBaseWizard.IsConfimedAnt = true;
		}

		private void btAntOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Expects the OK button two levels below the frame; with any other layout, or a
				// missing antenna manager, it returns quietly, and exceptions from the save are
				// swallowed.
				frmFrame frmFrame = (sender as System.Windows.Forms.Control).Parent.Parent as frmFrame;
				if (frmFrame == null)
				{
					return;
				}
				ctlAntennaManager ctlAntennaManager = frmFrame.InnerControl as ctlAntennaManager;
				if (ctlAntennaManager == null)
				{
					return;
				}
				ctlAntennaManager.btSave_Click(ctlAntennaManager.btSave, e);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Both radio buttons share this handler, so it also runs for the button being unchecked.
		/// </summary>
		private void rdbBLH_CheckedChanged(object sender, System.EventArgs e)
		{
			// Confirm reads the boxes as x, y, h, so it is enabled only in the plane view.
			btConfirmBase.Enabled = rdbXYH.Checked;
			if (rdbBLH.Checked)
			{
				label1.Text = Settings.Default.fU7aLsaZY();
				label3.Text = Settings.Default.IFlac0cbS();
				label4.Text = Settings.Default.NIYa6cx84();
			}
			else
			{
				label1.Text = Settings.Default.akuafgMZN();
				label3.Text = Settings.Default.I2mayKgKv();
				label4.Text = Settings.Default.foaakHTCz();
			}
			RefreshCoordinateView();
		}

		/// <summary>
		/// Pairs the typed plane coordinates with a GPS-averaged BLH and derives datum parameters
		/// from that single point.
		/// </summary>
		private void btConfirmBase_Click(object sender, System.EventArgs e)
		{
			xyh.x = tbBaseB.data;
			xyh.y = tbBaseL.data;
			xyh.h = tbBaseH.data;
			Document.xyh2BLH(xyh, ref blh84);
			if (Document.Gps.Status == QuadatiaGps.ConnectStatus.未连接)
			{
				System.Windows.Forms.MessageBox.Show(Resources.Zs9kv3yNDw());
				return;
			}
			Document.Analyzer.FixNone();
			// The current averaging limit is cloned and replaced by a fresh AverageCondition for
			// this dialog only, and it is restored whatever the dialog result.
			AverageCondition averageLimit = (AverageCondition)Document.SurveySet.AverageLimit.Clone();
			Document.SurveySet.AverageLimit = new AverageCondition();
			System.Windows.Forms.DialogResult dialogResult = frmAverage.Instance.ShowDialog(this);
			Document.SurveySet.AverageLimit = averageLimit;
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				QUADATIACalusSeven quadaTiaCalusSeven = default(QUADATIA.CoordLib.QUADATIACalusSeven);
				quadaTiaCalusSeven.x = xyh.x;
				quadaTiaCalusSeven.y = xyh.y;
				quadaTiaCalusSeven.h = xyh.h;
				quadaTiaCalusSeven.B = frmAverage.Instance.AverageBLH.B;
				quadaTiaCalusSeven.L = frmAverage.Instance.AverageBLH.L;
				quadaTiaCalusSeven.H = frmAverage.Instance.AverageBLH.H;
				// All three models are zeroed before GetSevenPar so the computation starts from a
				// plain state.
				Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 0;
				Document.ProjectData.PosConvert.PanDatumPar.HeightModel = 0;
				Document.ProjectData.PosConvert.PanDatumPar.PaneModel = 0;
				QUADATIA.CoordLib.QUADATIACalusSeven[] ss = new QUADATIA.CoordLib.QUADATIACalusSeven[1]
				{
					quadaTiaCalusSeven
				};
				// Uses the projection, PPs and the A and F of the source and local ellipsoids,
				// writing the result straight into PanDatumPar.SPs.
				QUADATIA.CoordLib.Coord.GetSevenPar(ss, QUADATIA.CoordLib.Coord.ConvertEnum.静态化, (QUADATIA.CoordLib.Coord.ProjectionEnum)Document.ProjectData.PosConvert.PanDatumPar.ProjModel, Document.ProjectData.PosConvert.PanDatumPar.PPs, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.SouceEllips].A, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.SouceEllips].F, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.LocalEllips].A, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.LocalEllips].F, out Document.ProjectData.PosConvert.PanDatumPar.SPs);
				// Shows DX, DY and DZ; Yes switches ConvertModel to 2 and applies it with Set,
				// while No calls Load instead.
				if (System.Windows.Forms.MessageBox.Show(string.Format(Settings.Default.wOySRspXns64939() + Resources.r6NSU9VkgP() + Settings.Default.BhiMEkfkX(), Document.ProjectData.PosConvert.PanDatumPar.SPs.DX, Document.ProjectData.PosConvert.PanDatumPar.SPs.DY, Document.ProjectData.PosConvert.PanDatumPar.SPs.DZ), Resources.DDD3FNNFHi(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
				{
					Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 2;
					Document.ProjectData.PosConvert.PanDatumPar.HeightModel = 0;
					Document.ProjectData.PosConvert.PanDatumPar.PaneModel = 0;
					Document.ProjectData.PosConvert.Set(this);
				}
				else
				{
					Document.ProjectData.PosConvert.Load();
				}
			}
		}

		private void btAverage_Click(object sender, System.EventArgs e)
		{
			if (!Document.Gps.IsConnected && !Document.Gps.IsDemo)
			{
				System.Windows.Forms.MessageBox.Show(Resources.Zs9kv3yNDw());
				return;
			}
			antH = Document.EnvironmentSet.AntBase.AntH;
			// Unhooked so that filling the fields from the average does not run
			// tbBaseH_TextChanged and clear the flag set below; it is rehooked at the end.
			tbBaseH.TextChanged -= new System.EventHandler(tbBaseH_TextChanged);
			Document.Analyzer.FixNone();
			AverageCondition averageLimit = (AverageCondition)Document.SurveySet.AverageLimit.Clone();
			Document.SurveySet.AverageLimit = new AverageCondition();
			if (frmAverage.Instance.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				hasKeepAntHAlready = true;
				xyh = frmAverage.Instance.AverageXYH;
				blh84 = frmAverage.Instance.AverageBLH;
				RefreshCoordinateView();
				if (tbName.Text == string.Empty)
				{
					Document.ProjectData.baseName = (tbName.Text = Settings.Default.g7EnkpIk6b());
				}
			}
			Document.SurveySet.AverageLimit = averageLimit;
			tbBaseH.TextChanged += new System.EventHandler(tbBaseH_TextChanged);
		}

		private void btSelectPoint_Click(object sender, System.EventArgs e)
		{
			// The list opens at index 1 for this call only and is reset to 0 afterwards.
			frmPointFromList.Instance.DefatultListSelectIndex = 1;
			System.Windows.Forms.DialogResult dialogResult = frmPointFromList.Instance.ShowDialog(this);
			frmPointFromList.Instance.DefatultListSelectIndex = 0;
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// A ControlPoint supplies both coordinate sets. A StorePoint supplies only BLH84,
				// so xyh is derived from it, and any other point supplies Xyh, so BLH is derived.
				if (frmPointFromList.Instance.ReturnPt is ControlPoint)
				{
					ControlPoint controlPoint = frmPointFromList.Instance.ReturnPt as ControlPoint;
					xyh = ((HDPoint)controlPoint).Xyh;
					blh84 = controlPoint.Blh;
				}
				else if (frmPointFromList.Instance.ReturnPt is StorePoint)
				{
					StorePoint storePoint = frmPointFromList.Instance.ReturnPt as StorePoint;
					blh84 = storePoint.Blh84;
					Document.BLH2XYh(blh84, ref xyh);
				}
				else
				{
					xyh = frmPointFromList.Instance.ReturnPt.Xyh;
					Document.xyh2BLH(xyh, ref blh84);
				}
				RefreshCoordinateView();
				// The picked point's name becomes both the shown and the stored base name.
				Document.ProjectData.baseName = (tbName.Text = frmPointFromList.Instance.ReturnPt.PointName);
			}
		}

		/// <summary>
		/// Negative input is clamped to 0 before it is stored as AntBase.PoleSlantHeight; any
		/// nonzero value marks the antenna as confirmed.
		/// </summary>
		private void tbBasePantH_TextChanged(object sender, System.EventArgs e)
		{
			if (tbBasePantH.data < 0.0)
			{
				tbBasePantH.data = 0.0;
			}
			tbBasePantH.Text = tbBasePantH.Text;
			Document.EnvironmentSet.AntBase.PoleSlantHeight = tbBasePantH.data;
			if (tbBasePantH.data != 0.0)
			{
				if (hasKeepAntHAlready)
				{
					tbBaseH.TextChanged -= new System.EventHandler(tbBaseH_TextChanged);
					// For example, with antH 1.5 saved at averaging and AntBase.AntH now 1.8, a
					// height of 100.0 becomes 99.7, and antH becomes 1.8 so that the next edit
					// corrects only by the new difference.
					tbBaseH.data = tbBaseH.data + antH - Document.EnvironmentSet.AntBase.AntH;
					tbBaseH.TextChanged += new System.EventHandler(tbBaseH_TextChanged);
					antH = Document.EnvironmentSet.AntBase.AntH;
				}
				ctlSetBaseWizard.IsConfimedAnt = true;
			}
		}

		/// <summary>
		/// Any change to the height text stops later pole edits from shifting it.
		/// </summary>
		private void tbBaseH_TextChanged(object sender, System.EventArgs e)
		{
			antH = 0.0;
			hasKeepAntHAlready = false;
		}

		private void RefreshCoordinateView()
		{
			SetBLHXYH(false);
		}

		/// <summary>
		/// isFirst skips reading the boxes, whose contents may be stale, and only displays the
		/// current struct.
		/// </summary>
		private void SetBLHXYH(bool isFirst)
		{
			if (rdbBLH.Checked)
			{
				// When leaving the plane view, the boxes still hold x, y, h, so they are converted
				// into blh84 before being overwritten.
				if (!_blh84 && !isFirst)
				{
					xyh.x = tbBaseB.data;
					xyh.y = tbBaseL.data;
					xyh.h = tbBaseH.data;
					Document.xyh2BLH(xyh, ref blh84);
				}
				tbBaseB.InputType = QUADATIA.UI.InputType.Lat;
				tbBaseL.InputType = QUADATIA.UI.InputType.Lon;
				tbBaseB.data = blh84.B;
				tbBaseL.data = blh84.L;
				tbBaseH.data = blh84.H;
				_blh84 = true;
			}
			else
			{
				// The reverse case: the B, L, H still shown are converted into xyh first.
				if (_blh84 && !isFirst)
				{
					blh84.B = tbBaseB.data;
					blh84.L = tbBaseL.data;
					blh84.H = tbBaseH.data;
					Document.BLH2XYh(blh84, ref xyh);
				}
				tbBaseB.InputType = QUADATIA.UI.InputType.Hight;
				tbBaseL.InputType = QUADATIA.UI.InputType.Hight;
				tbBaseB.data = xyh.x;
				tbBaseL.data = xyh.y;
				tbBaseH.data = xyh.h;
				_blh84 = false;
			}
		}

		/// <summary>
		/// Binds the C, S and F keys to confirm, average and select point.
		/// </summary>
		protected override void RegistAccelerator()
		{
			AddKey(btConfirmBase, Keys.C, btConfirmBase_Click);
			AddKey(btAverage, Keys.S, btAverage_Click);
			AddKey(btSelectPoint, Keys.F, btSelectPoint_Click);
		}

		/// <summary>
		/// Reads the boxes in whatever view is active, converting from plane coordinates when
		/// needed, and always returns true.
		/// </summary>
		public bool GetViewData()
		{
			if (!_blh84)
			{
				xyh.x = tbBaseB.data;
				xyh.y = tbBaseL.data;
				xyh.h = tbBaseH.data;
				Document.xyh2BLH(xyh, ref blh84);
			}
			else
			{
				blh84.B = tbBaseB.data;
				blh84.L = tbBaseL.data;
				blh84.H = tbBaseH.data;
			}
			Document.ProjectData.baseName = tbName.Text;
			Document.EnvironmentSet.OemBaseSet.BLH84 = blh84;
			// The OEM base height is raised by the antenna height; for example, H 50.0 with AntH
			// 1.8 gives 51.8.
			Document.EnvironmentSet.OemBaseSet.BLH84.H += Document.EnvironmentSet.AntBase.AntH;
			Document.ProjectData.basePosition = blh84;
			return true;
		}
	}
}
