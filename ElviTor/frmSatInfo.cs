/*
 * A single reused borderless dialog shows GNSS receiver status in three switchable panels: a sky
 * plot with an elevation mask slider, a per-satellite signal list, and a position summary with
 * receiver reset buttons. MyShowDialog creates the form once and reshows it. Initialize reads the
 * receiver cutoff, requests logs and subscribes to the Position, Pdop and Ephemeris events, and
 * Release undoes the subscriptions and requests a different log set. Event data is marshalled onto
 * the form's thread with Invoke and drawn only into the panel whose toggle button is checked. Each
 * constellation checkbox in the plot panel is mirrored by one in the list panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTor.Properties;
using QUADATIA.CommunicationLibrary;
using QUADATIA.Data;
using QUADATIA.StaticMethod;
using QUADATIA.UI.Controls;
using QUADATIA.Win32;

namespace ElviTor
{
	public class frmSatInfo : FormEx
	{
		private IContainer components;
		private QUADATIAButton btnBoss;
		private ctlSkyPloter ctlSkyPlot;
		private TrackBar trackBar1;
		private CheckBox chkShowGps;
		private CheckBox chkShowGlonass;
		private CheckBox chkShowBds;
		private PanelEx pnMarkInfo;
		private PanelEx pnSatInfo;
		private PanelEx pnDataStream;
		private Label label45;
		private Label label54;
		private ListView SatData;
		private ColumnHeader Prn;
		private ColumnHeader Azimuth;
		private ColumnHeader Elevation;
		private ColumnHeader SnrL1;
		private ColumnHeader SnrL2;
		private Label label59;
		private Label label58;
		private Label label57;
		private Label label56;
		private Label label55;
		private Label label63;
		private Label label62;
		private Label label61;
		private Label label60;
		private Label label57n;
		private Label label114;
		private Label label1175;
		private CheckBox chkInfoShowGPS;
		private CheckBox chkInfoShowGlonass;
		private CheckBox chkInfoShowBDS;
		private QUADATIAButton btnSaveEphemeris;
		private QUADATIAButton btnSaveRTKData;
		private TextBox txtElern;
		private QUADATIAButton btnSetElevMask;
		private ImageButton btnSatSingnalInfoShow;
		private ImageButton btnPosiInfoShow;
		private ImageButton btnDataTransportInfoShow;
		private ImageButton btnSatAngleInfoShow;
		private ImageButton btnSatStarInfoShow;
		/// <summary>
		/// The one shared form, created lazily by MyShowDialog and kept between shows, so its field
		/// values carry over from one show to the next.
		/// </summary>
		private static frmSatInfo instance;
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
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSatInfo));
			btnBoss = new QUADATIAButton(components);
			ctlSkyPlot = new ctlSkyPloter();
			trackBar1 = new TrackBar();
			chkShowGps = new CheckBox();
			chkShowGlonass = new CheckBox();
			chkShowBds = new CheckBox();
			pnSatInfo = new PanelEx(components);
			txtElern = new TextBox();
			btnSetElevMask = new QUADATIAButton(components);
			pnDataStream = new PanelEx(components);
			chkInfoShowGPS = new CheckBox();
			SatData = new ListView();
			Prn = new ColumnHeader();
			Azimuth = new ColumnHeader();
			Elevation = new ColumnHeader();
			SnrL1 = new ColumnHeader();
			SnrL2 = new ColumnHeader();
			chkInfoShowGlonass = new CheckBox();
			chkInfoShowBDS = new CheckBox();
			pnMarkInfo = new PanelEx(components);
			btnSaveEphemeris = new QUADATIAButton(components);
			btnSaveRTKData = new QUADATIAButton(components);
			label63 = new Label();
			label62 = new Label();
			label61 = new Label();
			label60 = new Label();
			label59 = new Label();
			label58 = new Label();
			label57 = new Label();
			label57n = new Label();
			label56 = new Label();
			label55 = new Label();
			label45 = new Label();
			label54 = new Label();
			label114 = new Label();
			label1175 = new Label();
			btnSatSingnalInfoShow = new ImageButton();
			btnPosiInfoShow = new ImageButton();
			btnDataTransportInfoShow = new ImageButton();
			btnSatAngleInfoShow = new ImageButton();
			btnSatStarInfoShow = new ImageButton();
			((Control)pnSatInfo).SuspendLayout();
			((Control)pnDataStream).SuspendLayout();
			((Control)pnMarkInfo).SuspendLayout();
			base.SuspendLayout();
			btnBoss.AsSwitch = false;
			btnBoss.ButtonBackground = (Image)resources.GetObject("btnBoss.ButtonBackground");
			btnBoss.ButtonBorder = true;
			btnBoss.ButtonBorderColor = Color.White;
			btnBoss.ButtonBorderPressedColor = Color.Black;
			btnBoss.ButtonBorderWidth = 1;
			btnBoss.ButtonPressedColor = Color.LightBlue;
			btnBoss.ButtonTransparanceBackground = true;
			btnBoss.Checked = false;
			btnBoss.DialogResult = DialogResult.None;
			btnBoss.FlatApperance = false;
			resources.ApplyResources((object)btnBoss, "btnBoss");
			((Control)btnBoss).ForeColor = Color.White;
			((Control)btnBoss).Name = "btnBoss";
			((Control)btnBoss).Tag = (object)"FormHidden";
			((Control)btnBoss).Click += new EventHandler(btnBoss_Click);
			resources.ApplyResources((object)ctlSkyPlot, "ctlSkyPlot");
			((Control)ctlSkyPlot).Name = "ctlSkyPlot";
			resources.ApplyResources((object)trackBar1, "trackBar1");
			trackBar1.Maximum = 30;
			trackBar1.Name = "trackBar1";
			trackBar1.ValueChanged += new EventHandler(trackBar1_ValueChanged);
			chkShowGps.Checked = true;
			chkShowGps.CheckState = CheckState.Checked;
			resources.ApplyResources((object)chkShowGps, "chkShowGps");
			chkShowGps.Name = "chkShowGps";
			chkShowGps.CheckStateChanged += new EventHandler(ShowGPS_CheckStateChanged);
			chkShowGlonass.Checked = true;
			chkShowGlonass.CheckState = CheckState.Checked;
			resources.ApplyResources((object)chkShowGlonass, "chkShowGlonass");
			chkShowGlonass.Name = "chkShowGlonass";
			chkShowGlonass.CheckStateChanged += new EventHandler(chkShowBDSGlonass_CheckStateChanged);
			chkShowBds.Checked = true;
			chkShowBds.CheckState = CheckState.Checked;
			resources.ApplyResources((object)chkShowBds, "chkShowBds");
			chkShowBds.Name = "chkShowBds";
			chkShowBds.CheckStateChanged += new EventHandler(chkShowSBAS_CheckStateChanged);
			pnSatInfo.BoardColor = Color.Black;
			pnSatInfo.BoardLine = true;
			((Control)pnSatInfo).Controls.Add((Control)txtElern);
			((Control)pnSatInfo).Controls.Add((Control)btnSetElevMask);
			((Control)pnSatInfo).Controls.Add((Control)chkShowGps);
			((Control)pnSatInfo).Controls.Add((Control)ctlSkyPlot);
			((Control)pnSatInfo).Controls.Add((Control)chkShowBds);
			((Control)pnSatInfo).Controls.Add((Control)chkShowGlonass);
			((Control)pnSatInfo).Controls.Add((Control)trackBar1);
			resources.ApplyResources((object)pnSatInfo, "pnSatInfo");
			((Control)pnSatInfo).Name = "pnSatInfo";
			resources.ApplyResources((object)txtElern, "txtElern");
			txtElern.Name = "txtElern";
			btnSetElevMask.AsSwitch = false;
			btnSetElevMask.ButtonBorder = true;
			btnSetElevMask.ButtonBorderColor = Color.Black;
			btnSetElevMask.ButtonBorderPressedColor = Color.Black;
			btnSetElevMask.ButtonBorderWidth = 1;
			btnSetElevMask.ButtonPressedColor = Color.LightBlue;
			btnSetElevMask.ButtonTransparanceBackground = true;
			btnSetElevMask.Checked = false;
			btnSetElevMask.DialogResult = DialogResult.None;
			btnSetElevMask.FlatApperance = false;
			resources.ApplyResources((object)btnSetElevMask, "btnSetElevMask");
			((Control)btnSetElevMask).Name = "btnSetElevMask";
			((Control)btnSetElevMask).Click += new EventHandler(btnSetElevMask_Click);
			pnDataStream.BoardColor = Color.Black;
			pnDataStream.BoardLine = true;
			((Control)pnDataStream).Controls.Add((Control)chkInfoShowGPS);
			((Control)pnDataStream).Controls.Add((Control)SatData);
			((Control)pnDataStream).Controls.Add((Control)chkInfoShowGlonass);
			((Control)pnDataStream).Controls.Add((Control)chkInfoShowBDS);
			resources.ApplyResources((object)pnDataStream, "pnDataStream");
			((Control)pnDataStream).Name = "pnDataStream";
			chkInfoShowGPS.Checked = true;
			chkInfoShowGPS.CheckState = CheckState.Checked;
			resources.ApplyResources((object)chkInfoShowGPS, "chkInfoShowGPS");
			chkInfoShowGPS.Name = "chkInfoShowGPS";
			chkInfoShowGPS.CheckStateChanged += new EventHandler(ShowGPS_CheckStateChanged);
			SatData.Columns.Add(Prn);
			SatData.Columns.Add(Azimuth);
			SatData.Columns.Add(Elevation);
			SatData.Columns.Add(SnrL1);
			SatData.Columns.Add(SnrL2);
			resources.ApplyResources((object)SatData, "SatData");
			SatData.FullRowSelect = true;
			SatData.Name = "SatData";
			SatData.SmallImageList = ctlSkyPlot.Images;
			SatData.View = View.Details;
			resources.ApplyResources((object)Prn, "Prn");
			resources.ApplyResources((object)Azimuth, "Azimuth");
			resources.ApplyResources((object)Elevation, "jLaxMHLor");
			resources.ApplyResources((object)SnrL1, "TXqxMVFFR");
			resources.ApplyResources((object)SnrL2, "jEAxMs26i");
			chkInfoShowGlonass.Checked = true;
			chkInfoShowGlonass.CheckState = CheckState.Checked;
			resources.ApplyResources((object)chkInfoShowGlonass, "chkInfoShowGlonass");
			chkInfoShowGlonass.Name = "chkInfoShowGlonass";
			chkInfoShowGlonass.CheckStateChanged += new EventHandler(chkShowBDSGlonass_CheckStateChanged);
			chkInfoShowBDS.Checked = true;
			chkInfoShowBDS.CheckState = CheckState.Checked;
			resources.ApplyResources((object)chkInfoShowBDS, "chkInfoShowBDS");
			chkInfoShowBDS.Name = "chkInfoShowBDS";
			chkInfoShowBDS.CheckStateChanged += new EventHandler(chkShowSBAS_CheckStateChanged);
			pnMarkInfo.BoardColor = Color.Black;
			pnMarkInfo.BoardLine = true;
			((Control)pnMarkInfo).Controls.Add((Control)btnSaveEphemeris);
			((Control)pnMarkInfo).Controls.Add((Control)btnSaveRTKData);
			((Control)pnMarkInfo).Controls.Add((Control)label63);
			((Control)pnMarkInfo).Controls.Add((Control)label62);
			((Control)pnMarkInfo).Controls.Add((Control)label61);
			((Control)pnMarkInfo).Controls.Add((Control)label60);
			((Control)pnMarkInfo).Controls.Add((Control)label59);
			((Control)pnMarkInfo).Controls.Add((Control)label58);
			((Control)pnMarkInfo).Controls.Add((Control)label57);
			((Control)pnMarkInfo).Controls.Add((Control)label57n);
			((Control)pnMarkInfo).Controls.Add((Control)label56);
			((Control)pnMarkInfo).Controls.Add((Control)label55);
			((Control)pnMarkInfo).Controls.Add((Control)label45);
			((Control)pnMarkInfo).Controls.Add((Control)label54);
			((Control)pnMarkInfo).Controls.Add((Control)label114);
			((Control)pnMarkInfo).Controls.Add((Control)label1175);
			resources.ApplyResources((object)pnMarkInfo, "pnMarkInfo");
			((Control)pnMarkInfo).Name = "pnMarkInfo";
			btnSaveEphemeris.AsSwitch = false;
			btnSaveEphemeris.ButtonBorder = true;
			btnSaveEphemeris.ButtonBorderColor = Color.Black;
			btnSaveEphemeris.ButtonBorderPressedColor = Color.Black;
			btnSaveEphemeris.ButtonBorderWidth = 1;
			btnSaveEphemeris.ButtonPressedColor = Color.LightBlue;
			btnSaveEphemeris.ButtonTransparanceBackground = true;
			btnSaveEphemeris.Checked = false;
			btnSaveEphemeris.DialogResult = DialogResult.None;
			btnSaveEphemeris.FlatApperance = false;
			resources.ApplyResources((object)btnSaveEphemeris, "btnSaveEphemeris");
			((Control)btnSaveEphemeris).Name = "btnSaveEphemeris";
			((Control)btnSaveEphemeris).Click += new EventHandler(btnSaveEphemeris_Click);
			btnSaveRTKData.AsSwitch = false;
			btnSaveRTKData.ButtonBorder = true;
			btnSaveRTKData.ButtonBorderColor = Color.Black;
			btnSaveRTKData.ButtonBorderPressedColor = Color.Black;
			btnSaveRTKData.ButtonBorderWidth = 1;
			btnSaveRTKData.ButtonPressedColor = Color.LightBlue;
			btnSaveRTKData.ButtonTransparanceBackground = true;
			btnSaveRTKData.Checked = false;
			btnSaveRTKData.DialogResult = DialogResult.None;
			btnSaveRTKData.FlatApperance = false;
			resources.ApplyResources((object)btnSaveRTKData, "btnSaveRTKData");
			((Control)btnSaveRTKData).Name = "btnSaveRTKData";
			((Control)btnSaveRTKData).Click += new EventHandler(btnSaveRTKData_Click);
			resources.ApplyResources((object)label63, "label63");
			label63.Name = "label63";
			resources.ApplyResources((object)label62, "label62");
			label62.Name = "label62";
			resources.ApplyResources((object)label61, "label61");
			label61.Name = "label61";
			resources.ApplyResources((object)label60, "label60");
			label60.Name = "label60";
			resources.ApplyResources((object)label59, "label59");
			label59.Name = "label59";
			resources.ApplyResources((object)label58, "label58");
			label58.Name = "label58";
			resources.ApplyResources((object)label57, "label57");
			label57.Name = "label57";
			resources.ApplyResources((object)label57n, "label57n");
			label57n.Name = "label57n";
			resources.ApplyResources((object)label56, "label56");
			label56.Name = "label56";
			resources.ApplyResources((object)label55, "label55");
			label55.Name = "label55";
			resources.ApplyResources((object)label45, "label45");
			label45.Name = "label45";
			resources.ApplyResources((object)label54, "label54");
			label54.Name = "label54";
			resources.ApplyResources((object)label114, "label114");
			label114.Name = "label114";
			resources.ApplyResources((object)label1175, "label1175");
			label1175.Name = "label1175";
			btnSatSingnalInfoShow.BorderColor = Color.Black;
			btnSatSingnalInfoShow.BorderStyle = ImageButton.BorderStyleType.SINGLE;
			btnSatSingnalInfoShow.ButtonStyle = ImageButton.ButtonStyleType.checkButton;
			btnSatSingnalInfoShow.ChangeCheckWhenClick = false;
			btnSatSingnalInfoShow.Checked = false;
			btnSatSingnalInfoShow.DrawFocusLine = false;
			btnSatSingnalInfoShow.ImageAlign = ImageButton.Align.Middle;
			btnSatSingnalInfoShow.ImageSize = new Size(0, 0);
			btnSatSingnalInfoShow.IsCheckButton = true;
			resources.ApplyResources((object)btnSatSingnalInfoShow, "btnSatSingnalInfoShow");
			btnSatSingnalInfoShow.MoveText = true;
			((Control)btnSatSingnalInfoShow).Name = "btnSatSingnalInfoShow";
			btnSatSingnalInfoShow.PressedColorForSingleBorder = Color.LightCyan;
			btnSatSingnalInfoShow.Space = 2;
			btnSatSingnalInfoShow.TransparenceImage = false;
			((Control)btnSatSingnalInfoShow).Click += new EventHandler(btnSatSingnalInfoShow_Click);
			btnPosiInfoShow.BorderColor = Color.Black;
			btnPosiInfoShow.BorderStyle = ImageButton.BorderStyleType.None;
			btnPosiInfoShow.ButtonStyle = ImageButton.ButtonStyleType.checkButton;
			btnPosiInfoShow.ChangeCheckWhenClick = false;
			btnPosiInfoShow.Checked = false;
			btnPosiInfoShow.DrawFocusLine = false;
			btnPosiInfoShow.ImageAlign = ImageButton.Align.Middle;
			btnPosiInfoShow.ImageSize = new Size(0, 0);
			btnPosiInfoShow.IsCheckButton = true;
			resources.ApplyResources((object)btnPosiInfoShow, "btnPosiInfoShow");
			btnPosiInfoShow.MoveText = true;
			((Control)btnPosiInfoShow).Name = "btnPosiInfoShow";
			btnPosiInfoShow.PressedColorForSingleBorder = Color.LightCyan;
			btnPosiInfoShow.Space = 2;
			btnPosiInfoShow.TransparenceImage = false;
			btnDataTransportInfoShow.BorderColor = Color.Black;
			btnDataTransportInfoShow.BorderStyle = ImageButton.BorderStyleType.SINGLE;
			btnDataTransportInfoShow.ButtonStyle = ImageButton.ButtonStyleType.checkButton;
			btnDataTransportInfoShow.ChangeCheckWhenClick = false;
			btnDataTransportInfoShow.Checked = false;
			btnDataTransportInfoShow.DrawFocusLine = false;
			btnDataTransportInfoShow.ImageAlign = ImageButton.Align.Middle;
			btnDataTransportInfoShow.ImageSize = new Size(0, 0);
			btnDataTransportInfoShow.IsCheckButton = true;
			resources.ApplyResources((object)btnDataTransportInfoShow, "btnDataTransportInfoShow");
			btnDataTransportInfoShow.MoveText = true;
			((Control)btnDataTransportInfoShow).Name = "btnDataTransportInfoShow";
			btnDataTransportInfoShow.PressedColorForSingleBorder = Color.LightCyan;
			btnDataTransportInfoShow.Space = 2;
			btnDataTransportInfoShow.TransparenceImage = false;
			btnSatAngleInfoShow.BorderColor = Color.Black;
			btnSatAngleInfoShow.BorderStyle = ImageButton.BorderStyleType.SINGLE;
			btnSatAngleInfoShow.ButtonStyle = ImageButton.ButtonStyleType.checkButton;
			btnSatAngleInfoShow.ChangeCheckWhenClick = false;
			btnSatAngleInfoShow.Checked = false;
			btnSatAngleInfoShow.DrawFocusLine = false;
			btnSatAngleInfoShow.ImageAlign = ImageButton.Align.Middle;
			btnSatAngleInfoShow.ImageSize = new Size(0, 0);
			btnSatAngleInfoShow.IsCheckButton = true;
			resources.ApplyResources((object)btnSatAngleInfoShow, "btnSatAngleInfoShow");
			btnSatAngleInfoShow.MoveText = true;
			((Control)btnSatAngleInfoShow).Name = "btnSatAngleInfoShow";
			btnSatAngleInfoShow.PressedColorForSingleBorder = Color.LightCyan;
			btnSatAngleInfoShow.Space = 2;
			btnSatAngleInfoShow.TransparenceImage = false;
			((Control)btnSatAngleInfoShow).Click += new EventHandler(btnSatAngleInfoShow_Click);
			btnSatStarInfoShow.BorderColor = Color.Black;
			btnSatStarInfoShow.BorderStyle = ImageButton.BorderStyleType.SINGLE;
			btnSatStarInfoShow.ButtonStyle = ImageButton.ButtonStyleType.checkButton;
			btnSatStarInfoShow.ChangeCheckWhenClick = false;
			btnSatStarInfoShow.Checked = false;
			btnSatStarInfoShow.DrawFocusLine = false;
			btnSatStarInfoShow.ImageAlign = ImageButton.Align.Middle;
			btnSatStarInfoShow.ImageSize = new Size(0, 0);
			btnSatStarInfoShow.IsCheckButton = true;
			resources.ApplyResources((object)btnSatStarInfoShow, "btnSatStarInfoShow");
			btnSatStarInfoShow.MoveText = true;
			((Control)btnSatStarInfoShow).Name = "btnSatStarInfoShow";
			btnSatStarInfoShow.PressedColorForSingleBorder = Color.LightCyan;
			btnSatStarInfoShow.Space = 2;
			btnSatStarInfoShow.TransparenceImage = false;
			((Control)btnSatStarInfoShow).Click += new EventHandler(btnSatStarInfoShow_Click);
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			resources.ApplyResources((object)this, "$this");
			base.ControlBox = false;
			base.Controls.Add((Control)btnSatStarInfoShow);
			base.Controls.Add((Control)btnSatAngleInfoShow);
			base.Controls.Add((Control)btnSatSingnalInfoShow);
			base.Controls.Add((Control)pnMarkInfo);
			base.Controls.Add((Control)pnDataStream);
			base.Controls.Add((Control)pnSatInfo);
			base.Controls.Add((Control)btnBoss);
			base.FormBorderStyle = FormBorderStyle.None;
			base.MaximizeBox = false;
			base.Name = "SatInfoUC";
			((Control)pnSatInfo).ResumeLayout(false);
			((Control)pnDataStream).ResumeLayout(false);
			((Control)pnMarkInfo).ResumeLayout(false);
			base.ResumeLayout(false);
		}
		private int selectedIndex = -1;
		private frmSatInfo()
		{
			base.Visible = false;
			InitializeComponent();
			((Control)pnSatInfo).Visible = true;
			((Control)pnDataStream).Visible = false;
			((Control)pnMarkInfo).Visible = false;
			// Paired with the static instance so that closing the form leaves it available for the
			// next MyShowDialog call.
			KeepWhenClosing = true;
		}
		public static DialogResult MyShowDialog(Form boss)
		{
			// The wait cursor only matters on the first call, when the constructor builds every
			// control.
			Cursor.Current = Cursors.WaitCursor;
			if (instance == null)
			{
				instance = new frmSatInfo();
			}
			Cursor.Current = Cursors.Default;
			// Boss is reassigned on every call because each caller may be a different owner, and
			// Adjust and Initialize both branch on it.
			instance.Boss = boss;
			return instance.ShowDialog();
		}
		protected override void Adjust()
		{
			// With no owner, or the form as its own owner, the form is moved off screen by its own
			// size plus 100, so a 400x300 form lands at (-500, -400). Initialize then posts
			// message 1282, which closes it.
			if ((object)base.Boss == this || base.Boss == null)
			{
				((Control)this).Location = new Point(-base.Width - 100, -base.Height - 100);
			}
			else
			{
				base.Adjust();
			}
		}
		protected override void Initialize()
		{
			base.Initialize();
			// When the receiver is disconnected, the stored Ecutoff is used as is.
			if (Document.Gps.IsConnected)
			{
				Document.GpsMsg.GpsInformation.Data.Ecutoff = Document.Analyzer.GetElevMask();
			}
			selectedIndex = -1;
			// The receiver cutoff drives the sky plot's fixed elevation, the track bar and the
			// plot's limit line together; the track bar tops out at 30, so a larger cutoff is
			// capped at that maximum for the track bar and the limit line.
			ctlSkyPlot.LimitedElevation = (trackBar1.Value = Math.Min(trackBar1.Maximum, (ctlSkyPlot.Elevation = Document.GpsMsg.GpsInformation.Data.Ecutoff)));
			txtElern.Text = Document.GpsMsg.GpsInformation.Data.Ecutoff.ToString();
			if (Document.Gps.IsConnected)
			{
				// These logs feed this view. Release replaces them with four others, one of which
				// closes PSRPOS.
				RequestLog[] logs = new RequestLog[3]
				{
					new RequestLog(LogData.SATXYZ, LogType.Sample, 5, false),
					new RequestLog(LogData.BESTXYZ, LogType.Sample, 1, false),
					new RequestLog(LogData.BESTVEL, LogType.Sample, 1, false)
				};
				Document.Analyzer.MixLog(logs);
			}
			Document.GpsMsg.Position.GetNewData += Position_GetNewData;
			Document.GpsMsg.Pdop.GetNewData += Pdop_GetNewData;
			Document.GpsMsg.Ephemeris.GetNewData += Ephemeris_GetNewData;
			// Calling the handler directly shows the sky plot panel on every show, whichever panel
			// was left open last time. In message mode it also turns big-data mode on.
			btnSatAngleInfoShow_Click(btnSatAngleInfoShow, new EventArgs());
			if ((object)base.Boss == this || base.Boss == null)
			{
				// Only in the ownerless case: the filter receives the posted 1282 and closes the
				// form, so this show closes itself as soon as that message is processed.
				MessageFilterManager.MsgFilterMap[base.Handle].GetNewMessage += FrmSkyPlotSatInfo_GetNewMessage;
				Win32API.PostMessage(base.Handle.ToInt32(), 1282, 0, 0);
			}
			// Each receiver flag sets Checked and Enabled on both twin boxes. Setting Checked
			// raises CheckStateChanged, which pushes the value to the sky plot. The BDS boxes
			// follow the Sbas flag and drive IsViewSBAS.
			chkShowGps.Checked = (chkShowGps.Enabled = (chkInfoShowGPS.Checked = (chkInfoShowGPS.Enabled = Document.GpsMsg.GpsInformation.Data.Gps)));
			chkShowGlonass.Checked = (chkShowGlonass.Enabled = (chkInfoShowGlonass.Checked = (chkInfoShowGlonass.Enabled = Document.GpsMsg.GpsInformation.Data.Glonass)));
			chkShowBds.Checked = (chkShowBds.Enabled = (chkInfoShowBDS.Checked = (chkInfoShowBDS.Enabled = Document.GpsMsg.GpsInformation.Data.Sbas)));
		}
		private int FrmSkyPlotSatInfo_GetNewMessage(IntPtr hwnd, uint msg, uint wParam, int lParam)
		{
			// Returns 1 to mark 1282 as handled and 0 to let other messages through. The handler
			// unsubscribes before closing, so it runs once per show.
			if (msg == 1282)
			{
				MessageFilterManager.MsgFilterMap[base.Handle].GetNewMessage -= FrmSkyPlotSatInfo_GetNewMessage;
				base.Close();
				return 1;
			}
			return 0;
		}
		protected override void Release()
		{
			// Unsubscribing first stops further label and list updates after the form closes.
			Document.GpsMsg.Position.GetNewData -= Position_GetNewData;
			Document.GpsMsg.Pdop.GetNewData -= Pdop_GetNewData;
			Document.GpsMsg.Ephemeris.GetNewData -= Ephemeris_GetNewData;
			_ = Document.EnvironmentSet.Gps;
			if (Document.Gps.IsConnected)
			{
				RequestLog[] logs = new RequestLog[4]
				{
					new RequestLog(LogData.SATVIS, LogType.Sample, 1, false),
					new RequestLog(LogData.BESTXYZ, LogType.Sample, 1, false),
					new RequestLog(LogData.BESTVEL, LogType.Sample, 1, false),
					new RequestLog(LogData.PSRPOS, LogType.Close, 1, false)
				};
				Document.Analyzer.MixLog(logs);
			}
			// Clears the big-data mode that the sky plot and signal panels switch on.
			if (((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).IsMessageMode)
			{
				((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).blMessageBigDataMode = false;
			}
			base.Release();
		}
		private void btnBoss_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}
		private void trackBar1_ValueChanged(object sender, EventArgs e)
		{
			// The slider moves only the plot's limit line and the text box. The receiver cutoff
			// changes only in btnSetElevMask_Click.
			ctlSkyPlot.LimitedElevation = trackBar1.Value;
			txtElern.Text = trackBar1.Value.ToString();
			((Control)ctlSkyPlot).Invalidate();
		}
		private void ShowGPS_CheckStateChanged(object sender, EventArgs e)
		{
			// The changed box copies its state to its twin. The twin's event then fires back with
			// an equal value, which raises no further change, so the loop ends after one bounce.
			if (sender == chkShowGps)
			{
				chkInfoShowGPS.Checked = chkShowGps.Checked;
			}
			else
			{
				chkShowGps.Checked = chkInfoShowGPS.Checked;
			}
			ctlSkyPlot.IsViewGPS = chkShowGps.Checked;
			((Control)ctlSkyPlot).Invalidate();
		}
		private void chkShowBDSGlonass_CheckStateChanged(object sender, EventArgs e)
		{
			if (sender == chkShowGlonass)
			{
				chkInfoShowGlonass.Checked = chkShowGlonass.Checked;
			}
			else
			{
				chkShowGlonass.Checked = chkInfoShowGlonass.Checked;
			}
			ctlSkyPlot.IsViewGlonass = chkShowGlonass.Checked;
			((Control)ctlSkyPlot).Invalidate();
		}

		private void chkShowSBAS_CheckStateChanged(object sender, EventArgs e)
		{
			if (sender == chkShowBds)
			{
				chkInfoShowBDS.Checked = chkShowBds.Checked;
			}
			else
			{
				chkShowBds.Checked = chkInfoShowBDS.Checked;
			}
			ctlSkyPlot.IsViewSBAS = chkShowBds.Checked;
			((Control)ctlSkyPlot).Invalidate();
		}

		private void btnSatStarInfoShow_Click(object sender, EventArgs e)
		{
			// The position panel turns big-data mode off, while the sky plot and signal panels
			// turn it on.
			if (((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).IsMessageMode)
			{
				((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).blMessageBigDataMode = false;
			}
			_ = Document.Gps.IsConnected;
			// Each chained assignment sets a panel's visibility and its button's check state
			// together, so exactly one panel and its button are active.
			btnSatSingnalInfoShow.Checked = (((Control)pnDataStream).Visible = false);
			btnSatAngleInfoShow.Checked = (((Control)pnSatInfo).Visible = false);
			btnSatStarInfoShow.Checked = (((Control)pnMarkInfo).Visible = true);
		}
		private void btnSatAngleInfoShow_Click(object sender, EventArgs e)
		{
			if (((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).IsMessageMode)
			{
				((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).blMessageBigDataMode = true;
			}
			_ = Document.Gps.IsConnected;
			btnSatSingnalInfoShow.Checked = (((Control)pnDataStream).Visible = false);
			btnSatStarInfoShow.Checked = (((Control)pnMarkInfo).Visible = false);
			btnSatAngleInfoShow.Checked = (((Control)pnSatInfo).Visible = true);
		}
		private void btnSatSingnalInfoShow_Click(object sender, EventArgs e)
		{
			if (((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).IsMessageMode)
			{
				((Receive<ProtocolGps, GpsData>)Document.EnvironmentSet.Gps).blMessageBigDataMode = true;
			}
			_ = Document.Gps.IsConnected;
			btnSatStarInfoShow.Checked = (((Control)pnMarkInfo).Visible = false);
			btnSatAngleInfoShow.Checked = (((Control)pnSatInfo).Visible = false);
			btnSatSingnalInfoShow.Checked = (((Control)pnDataStream).Visible = true);
		}
		private void btnSaveRTKData_Click(object sender, EventArgs e)
		{
			// Both reset buttons do nothing while the receiver is disconnected.
			if (Document.Gps.IsConnected)
			{
				Document.Gps.Reset();
				MessageBox.Show(Resources.ResetGPSSuccess);
			}
		}
		private void btnSaveEphemeris_Click(object sender, EventArgs e)
		{
			if (Document.Gps.IsConnected)
			{
				Document.Gps.ResetRTK();
				MessageBox.Show(Resources.ResetRtk);
			}
		}
		private void btnSetElevMask_Click(object sender, EventArgs e)
		{
			if (Document.Gps.IsConnected)
			{
				// The value sent comes from the slider, not from txtElern, so it stays within 0 to
				// 30.
				int ecutoff = trackBar1.Value;
				Document.Analyzer.SetEcutoff(ecutoff);
				ctlSkyPlot.Elevation = ecutoff;
				// Clearing the plotted satellites keeps positions gathered under the old mask from
				// being drawn until the next ephemeris update.
				ctlSkyPlot.Ephemeris.Clear();
				((Control)ctlSkyPlot).Invalidate();
				MessageBox.Show(Resources.BenchWaveLimit);
			}
		}
		/// <summary>
		/// Invoke runs the update on the form's thread. Any exception it throws, for example when
		/// the handle does not exist, is swallowed and that update is lost.
		/// </summary>
		private void Ephemeris_GetNewData(Dictionary<int, satellite> mm)
		{
			EventHandler method = delegate
			{
				List<satellite> list = new List<satellite>();
				Dictionary<int, satellite>.Enumerator enumerator = mm.GetEnumerator();
				while (enumerator.MoveNext())
				{
					list.Add(enumerator.Current.Value);
				}
				// The order comes from satellite's own comparison and is used by both the plot and
				// the list.
				list.Sort();
				// Data arriving while the position panel is shown is dropped.
				if (btnSatAngleInfoShow.Checked)
				{
					ctlSkyPlot.Ephemeris = list;
					((Control)ctlSkyPlot).Invalidate();
				}
				else if (btnSatSingnalInfoShow.Checked)
				{
					SatData.Items.Clear();
					foreach (satellite item2 in list)
					{
						int imageIndexBySatInfo = ctlSkyPlot.GetImageIndexBySatInfo(item2);
						// Satellites that the sky plot has no icon for (index -1) are left out of
						// the list.
						if (imageIndexBySatInfo != -1)
						{
							ListViewItem listViewItem = new ListViewItem(item2.Prn.ToString());
							listViewItem.SubItems.Add(item2.Azimuth.ToString());
							listViewItem.SubItems.Add(item2.Elevation.ToString());
							listViewItem.SubItems.Add(item2.SignalToNoiseL1.ToString());
							listViewItem.SubItems.Add(item2.SignalToNoiseL2.ToString());
							listViewItem.ImageIndex = imageIndexBySatInfo;
							SatData.Items.Add(listViewItem);
						}
					}
				}
			};
			try
			{
				base.Invoke(method);
			}
			catch
			{
			}
		}
		private void Pdop_GetNewData(double dGetValue)
		{
			EventHandler method = delegate
			{
				label59.Text = dGetValue.ToString();
			};
			try
			{
				base.Invoke(method);
			}
			catch
			{
			}
		}
		private void Position_GetNewData(GpsPoint mm)
		{
			EventHandler method = delegate
			{
				label57.Text = Info.TypeToExplaination((int)mm.PositionType);
				// Only the first TrackNum entry is shown.
				label60.Text = mm.TrackNum[0].ToString();
				label61.Text = mm.SharedNum.ToString();
				label62.Text = mm.HRms.ToString("f2");
				double num = mm.XRms;
				double num2 = mm.YRms;
				// Horizontal RMS is the root of the summed squares of the X and Y RMS, so 0.03 and
				// 0.04 give 0.05, shown as "0.05".
				double num3 = num * num + num2 * num2;
				num3 = Math.Sqrt(num3);
				label63.Text = num3.ToString("f2");
				label58.Text = mm.log.ToString();
			};
			try
			{
				base.Invoke(method);
			}
			catch
			{
			}
		}
		protected override void RegistAccelerator()
		{
			// The shortcut keys call the same handlers as the buttons, including their
			// connected-receiver checks.
			base.AddKey((Control)btnSaveRTKData, Keys.A, new EventHandler(btnSaveRTKData_Click));
			base.AddKey((Control)btnSaveEphemeris, Keys.R, new EventHandler(btnSaveEphemeris_Click));
			base.AddKey((Control)btnSetElevMask, Keys.C, new EventHandler(btnSetElevMask_Click));
			base.AddKey((Control)btnBoss, Keys.Escape, new EventHandler(btnBoss_Click));
		}
	}
}
