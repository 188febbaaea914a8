/*
 * Shows live receiver status in a WinForms control: position, distance to base, RMS values,
 * heading, speed, fix type and UTC time, and sends reset, time and network commands. Initialize
 * requests receiver logs and subscribes to the position, time and base-position feeds. Release
 * swaps the log request and unsubscribes those same handlers. Each feed handler updates the shared
 * fields result, BP or date, then calls ShowGpsPosInfo. That method marshals _ShowGpsPosInfo onto
 * the UI thread, which redraws every label from those fields.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using QUADATIA;
using QUADATIA.CoordLib;
using QUADATIA.CommunicationLibrary;
using QUADATIA.StaticMethod;
using QUADATIA.Data;
using QUADATIA.UI.Controls;




namespace ElviTor
{
	/// <summary>Summary description for ctl_gps_Navigation.</summary>
	public class ctl_gps_Navigation:UserControlEx
	{
		/// <summary>
		/// Values of TurnCoordTypeFlag: 0 shows B/L in degrees-minutes-seconds with ellipsoid
		/// height, 1 shows projected x/y/h.
		/// </summary>
		private const int CoordType = 0;
		private const int HeightType = 1;

		/// <summary>
		/// Starts at 0 (CoordType) by default and is flipped by buttonCoordCtrl_Click.
		/// </summary>
		private int TurnCoordTypeFlag;

		private IContainer components;

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private QUADATIAButton quadatiaButton_3;
		private QUADATIAButton quadatiaButton_4;
		private QUADATIAButton btn_reset;
		private QUADATIAButton btn_resetRTK;
		private QUADATIAButton btn_shutdown;
		private QUADATIAButton ZHDbtn_eleNelink;

		private System.Windows.Forms.Label label1;
		private QUADATIAButton quadatiaButton_9;
		private QUADATIAButton ZHDbtn_eleNetFF;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		/// <summary>
		/// Replaced by DisplayGpsTime and again by each _ShowGpsPosInfo run, which also reads
		/// buttonTime_Click.
		/// </summary>
		private System.DateTime date = Document.GpsMsg.Time.Data;
		private ImageButton ZHDbtn_ItToQUADATIANo1;
		private ImageButton ZHDbtn_ItToQUADATIANo0;
		/// <summary>
		/// Latest corrected position, read by _ShowGpsPosInfo on the UI thread.
		/// </summary>
		private GpsPoint result = new GpsPoint();
		/// <summary>
		/// Base station Earth-centred XYZ; zero in any component hides the base distance.
		/// </summary>
		private XYZ BP = new XYZ();

		public ctl_gps_Navigation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Initialize()//消息绑定
		{
			QuadatiaGps gps = Document.EnvironmentSet.Gps;
		
			// Both network buttons need QUADATIA command support and hardware version 5.0 or later.
			ZHDbtn_ItToQUADATIANo1.Enabled 
				= ZHDbtn_ItToQUADATIANo0.Enabled
				= ProtocolQuadatiaGps.SupportQuadatiaCommand && Document.GpsQuadatiaMsg.HardwareVersion >= 5.0;

			// Logs are requested only while connected, but the three handlers below are subscribed
			// either way.
			if (gps.IsConnected)
			{
				RequestLog[] logType = new RequestLog[]{
					new RequestLog(LogData.QUADATIA_POS,LogType.Repeated,1),
					new RequestLog(LogData.QUADATIA_TIME,LogType.Repeated,1),
					new RequestLog(LogData.NMEA_GGA,LogType.Onnew,0,true)
				};

				Document.Analyzer.MixLog(logType);
			}

			// Each of the three feeds triggers a full redraw, so one epoch can redraw the labels
			// up to three times.
			Document.GpsMsg.Position.GetNewData += new RealTimeData<GpsPoint>.GetNewDataHandler(DisplayGpsPosInfo);
			Document.GpsMsg.Time.GetNewData += new RealTimeData<DateTime>.GetNewDataHandler(DisplayGpsTime);
			Document.GpsMsg.BasePos.GetNewData += new RealTimeData<BasePoint>.GetNewDataHandler(GetBasePos);
		}
		protected override void Release()
		{
			// Differs from Initialize: adds QUADATIA_EPH_DIFF and requests GGA with 1 instead of 0
			// and no fourth argument.
			RequestLog[] logType = new RequestLog[]{
												new RequestLog(LogData.QUADATIA_EPH_DIFF,LogType.Repeated,1),	//要求主机将新的差分改正是否有效以及参考站的卫星状态信息以ZHD编码格式输出
												new RequestLog(LogData.QUADATIA_POS,LogType.Repeated,1),			//要求主机输出高精度定位数据
												new RequestLog(LogData.QUADATIA_TIME,LogType.Repeated,1),		//要求主机将经过GPS解析的标准时间以ZHD编码格式输出
												new RequestLog(LogData.NMEA_GGA,LogType.Onnew,1)		//要求主机每观测历元输出一帧$Nmea-GGA数据集
											};
			Document.Analyzer.MixLog(logType);

			// Removal works with new delegate instances because delegates compare equal by target
			// and method.
			Document.GpsMsg.Position.GetNewData -= new RealTimeData<GpsPoint>.GetNewDataHandler(DisplayGpsPosInfo);
			Document.GpsMsg.Time.GetNewData -= new RealTimeData<DateTime>.GetNewDataHandler(DisplayGpsTime);
			Document.GpsMsg.BasePos.GetNewData -= new RealTimeData<BasePoint>.GetNewDataHandler(GetBasePos);
		}

		private void DisplayGpsPosInfo(GpsPoint data)
		{
			// The corrections below are applied to the Clone result, not to data.
			result = (GpsPoint)data.Clone();
			// Regulate offsets apply only outside Base mode; antenna height is always removed,
			// e.g. H 45.300 − Dh 0.020 − AntH 1.800 = 43.480.
			if (Document.GpsQuadatiaMsg.WorkMode != WorkMode.Base)
			{
				result.Blh84.B -= Document.ProjectData.Regulate.Db;
				result.Blh84.L -= Document.ProjectData.Regulate.Dl;
				result.Blh84.H -= Document.ProjectData.Regulate.Dh;
			}
			result.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
			ShowGpsPosInfo();
		}

		private void GetBasePos(BasePoint data)
		{
			if (data.IsBLH)
			{
				// Converts base BLH to Earth-centred XYZ on the WGS84 ellipsoid (semi-major axis
				// 6378137 m, inverse flattening 298.257223563).
				Coord.BtoX(6378137.0, 298.257223563, data.posBLH.B, data.posBLH.L, data.posBLH.H,
					ref BP.X, ref BP.Y, ref BP.Z);
			}
			else
			{
				// Assigns the received XYZ object itself to BP.
				BP = data.posXYZ;
			}

			ShowGpsPosInfo();
		}
		private void DisplayGpsTime(DateTime data)
		{
			// Drops fractions of a second, e.g. 12:30:45.800 becomes 12:30:45.
			date = new DateTime(data.Year, data.Month, data.Day, data.Hour, data.Minute, data.Second);
			ShowGpsPosInfo();
		}

		/// <summary>
		/// Wired to btn_resetRTK's Click; sets the system clock from date, which may already have
		/// been replaced by _ShowGpsPosInfo.
		/// </summary>
		private void buttonTime_Click(object sender, EventArgs e)//对时
		{
			if (Document.Gps.Status != QuadatiaGps.ConnectStatus.Connected)
				return;

			QUADATIA_Time.SetSystemTime(date);
			MessageBox.Show(global::ElviTor.Properties.Resources.s_ResetTimeSuccess);
		}

		private void btn_Net_koch_Click(object sender, EventArgs e)//Net开搬
		{
			// Runs from ZHDbtn_ItToQUADATIANo1, which Initialize enables only for QUADATIA command
			// support and hardware 5.0 or later.
			Document.Gps.QuadatiaCmd.SetNetStatusV8HD6K(true);
		}

		private void btn_Net_No_Click(object sender, EventArgs e)//NetNo
		{
			// Runs from ZHDbtn_ItToQUADATIANo0, under the same enabling rule as
			// btn_Net_koch_Click.
			Document.Gps.QuadatiaCmd.SetNetStatusV8HD6K(false);
		}
		/// <summary>
		/// Only changes the flag and caption; the labels change at the next redraw.
		/// </summary>
		private void buttonCoordCtrl_Click(object sender, EventArgs e)
		{
			if (TurnCoordTypeFlag == CoordType)
			{
				quadatiaButton_4.Text = global::ElviTor.Properties.Resources.s_Other;
				TurnCoordTypeFlag = HeightType;
			}
			else
			{
				quadatiaButton_4.Text = global::ElviTor.Properties.Resources.s_Project;
				TurnCoordTypeFlag = CoordType;
			}
		}

		/// <summary>
		/// Runs from btn_shutdown's Click and the A key; does nothing when disconnected or in demo
		/// mode.
		/// </summary>
		private void btn_reset_Click(object sender, EventArgs e)
		{
			if (!Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
				return;

			Document.EnvironmentSet.Gps.Reset();
			MessageBox.Show(global::ElviTor.Properties.Resources.s_XBPowerShutDown);
		}

		/// <summary>
		/// Runs from ZHDbtn_eleNelink's Click and the R key, with the same connection and demo
		/// guard.
		/// </summary>
		private void btn_resetRTK_Click(object sender, EventArgs e)
		{
			if (!Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
				return;

			Document.EnvironmentSet.Gps.ResetRTK();
			MessageBox.Show(global::ElviTor.Properties.Resources.s_RevApplySuccess);
		}

		/// <summary>
		/// Wired to quadatiaButton_9's Click.
		/// </summary>
		private void btn_shutdown_Click(object sender, EventArgs e)
		{
			if (!Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
				return;
		}

		protected override void RegistAccelerator()
		{
			// The keys call the same handlers as the Click events of these buttons.
			base.AddKey(btn_shutdown, Keys.A, new EventHandler(btn_reset_Click));
			base.AddKey(ZHDbtn_eleNelink, Keys.R, new EventHandler(btn_resetRTK_Click));
		}

		private void ShowGpsPosInfo()
		{
			EventHandler handler = new EventHandler(_ShowGpsPosInfo);
			try
			{
				// Invoke blocks until the redraw finishes on the UI thread; the catch swallows
				// failures such as a missing or disposed handle and any exception thrown by the
				// redraw.
				base.Invoke(handler);
			}
			catch { }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_gps_Navigation));
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.quadatiaButton_3 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.quadatiaButton_4 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.btn_reset = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.btn_resetRTK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.btn_shutdown = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.ZHDbtn_eleNelink = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.quadatiaButton_9 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.ZHDbtn_eleNetFF = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.label13 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.ZHDbtn_ItToQUADATIANo1 = new QUADATIA.UI.Controls.ImageButton();
			this.ZHDbtn_ItToQUADATIANo0 = new QUADATIA.UI.Controls.ImageButton();
			this.SuspendLayout();
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// quadatiaButton_3
			// 
			this.quadatiaButton_3.AsSwitch = false;
			this.quadatiaButton_3.ButtonBackground = null;
			this.quadatiaButton_3.ButtonBorder = true;
			this.quadatiaButton_3.ButtonBorderColor = System.Drawing.Color.Black;
			this.quadatiaButton_3.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.quadatiaButton_3.ButtonBorderWidth = 1;
			this.quadatiaButton_3.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.quadatiaButton_3.ButtonTransparanceBackground = true;
			this.quadatiaButton_3.Checked = false;
			this.quadatiaButton_3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.quadatiaButton_3.FlatApperance = true;
			resources.ApplyResources(this.quadatiaButton_3, "quadatiaButton_3");
			this.quadatiaButton_3.Name = "quadatiaButton_3";
			// 
			// quadatiaButton_4
			// 
			this.quadatiaButton_4.AsSwitch = false;
			this.quadatiaButton_4.ButtonBackground = null;
			this.quadatiaButton_4.ButtonBorder = true;
			this.quadatiaButton_4.ButtonBorderColor = System.Drawing.Color.Black;
			this.quadatiaButton_4.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.quadatiaButton_4.ButtonBorderWidth = 1;
			this.quadatiaButton_4.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.quadatiaButton_4.ButtonTransparanceBackground = true;
			this.quadatiaButton_4.Checked = false;
			this.quadatiaButton_4.DialogResult = System.Windows.Forms.DialogResult.None;
			this.quadatiaButton_4.FlatApperance = false;
			resources.ApplyResources(this.quadatiaButton_4, "quadatiaButton_4");
			this.quadatiaButton_4.Name = "quadatiaButton_4";
			this.quadatiaButton_4.Click += new System.EventHandler(this.buttonCoordCtrl_Click);
			// 
			// btn_reset
			// 
			this.btn_reset.AsSwitch = false;
			this.btn_reset.ButtonBackground = null;
			this.btn_reset.ButtonBorder = true;
			this.btn_reset.ButtonBorderColor = System.Drawing.Color.Black;
			this.btn_reset.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btn_reset.ButtonBorderWidth = 1;
			this.btn_reset.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btn_reset.ButtonTransparanceBackground = true;
			this.btn_reset.Checked = false;
			this.btn_reset.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_reset.FlatApperance = true;
			resources.ApplyResources(this.btn_reset, "btn_reset");
			this.btn_reset.Name = "btn_reset";
			// 
			// btn_resetRTK
			// 
			this.btn_resetRTK.AsSwitch = false;
			this.btn_resetRTK.ButtonBackground = null;
			this.btn_resetRTK.ButtonBorder = true;
			this.btn_resetRTK.ButtonBorderColor = System.Drawing.Color.Black;
			this.btn_resetRTK.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btn_resetRTK.ButtonBorderWidth = 1;
			this.btn_resetRTK.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btn_resetRTK.ButtonTransparanceBackground = true;
			this.btn_resetRTK.Checked = false;
			this.btn_resetRTK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_resetRTK.FlatApperance = false;
			resources.ApplyResources(this.btn_resetRTK, "btn_resetRTK");
			this.btn_resetRTK.Name = "btn_resetRTK";
			this.btn_resetRTK.Click += new System.EventHandler(this.buttonTime_Click);
			// 
			// btn_shutdown
			// 
			this.btn_shutdown.AsSwitch = false;
			this.btn_shutdown.ButtonBackground = null;
			this.btn_shutdown.ButtonBorder = true;
			this.btn_shutdown.ButtonBorderColor = System.Drawing.Color.Black;
			this.btn_shutdown.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btn_shutdown.ButtonBorderWidth = 1;
			this.btn_shutdown.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btn_shutdown.ButtonTransparanceBackground = true;
			this.btn_shutdown.Checked = false;
			this.btn_shutdown.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_shutdown.FlatApperance = false;
			resources.ApplyResources(this.btn_shutdown, "btn_shutdown");
			this.btn_shutdown.Name = "btn_shutdown";
			this.btn_shutdown.Click += new System.EventHandler(this.btn_reset_Click);
			// 
			// ZHDbtn_eleNelink
			// 
			this.ZHDbtn_eleNelink.AsSwitch = false;
			this.ZHDbtn_eleNelink.ButtonBackground = null;
			this.ZHDbtn_eleNelink.ButtonBorder = true;
			this.ZHDbtn_eleNelink.ButtonBorderColor = System.Drawing.Color.Black;
			this.ZHDbtn_eleNelink.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.ZHDbtn_eleNelink.ButtonBorderWidth = 1;
			this.ZHDbtn_eleNelink.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.ZHDbtn_eleNelink.ButtonTransparanceBackground = true;
			this.ZHDbtn_eleNelink.Checked = false;
			this.ZHDbtn_eleNelink.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ZHDbtn_eleNelink.FlatApperance = false;
			resources.ApplyResources(this.ZHDbtn_eleNelink, "ZHDbtn_eleNelink");
			this.ZHDbtn_eleNelink.Name = "ZHDbtn_eleNelink";
			this.ZHDbtn_eleNelink.Click += new System.EventHandler(this.btn_resetRTK_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// quadatiaButton_9
			// 
			this.quadatiaButton_9.AsSwitch = false;
			this.quadatiaButton_9.ButtonBackground = null;
			this.quadatiaButton_9.ButtonBorder = true;
			this.quadatiaButton_9.ButtonBorderColor = System.Drawing.Color.Black;
			this.quadatiaButton_9.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.quadatiaButton_9.ButtonBorderWidth = 1;
			this.quadatiaButton_9.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.quadatiaButton_9.ButtonTransparanceBackground = true;
			this.quadatiaButton_9.Checked = false;
			this.quadatiaButton_9.DialogResult = System.Windows.Forms.DialogResult.None;
			this.quadatiaButton_9.FlatApperance = true;
			resources.ApplyResources(this.quadatiaButton_9, "quadatiaButton_9");
			this.quadatiaButton_9.Name = "quadatiaButton_9";
			this.quadatiaButton_9.Click += new System.EventHandler(this.btn_shutdown_Click);
			// 
			// ZHDbtn_eleNetFF
			// 
			this.ZHDbtn_eleNetFF.AsSwitch = false;
			this.ZHDbtn_eleNetFF.ButtonBackground = null;
			this.ZHDbtn_eleNetFF.ButtonBorder = true;
			this.ZHDbtn_eleNetFF.ButtonBorderColor = System.Drawing.Color.Black;
			this.ZHDbtn_eleNetFF.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.ZHDbtn_eleNetFF.ButtonBorderWidth = 1;
			this.ZHDbtn_eleNetFF.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.ZHDbtn_eleNetFF.ButtonTransparanceBackground = true;
			this.ZHDbtn_eleNetFF.Checked = false;
			this.ZHDbtn_eleNetFF.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ZHDbtn_eleNetFF.FlatApperance = true;
			resources.ApplyResources(this.ZHDbtn_eleNetFF, "ZHDbtn_eleNetFF");
			this.ZHDbtn_eleNetFF.Name = "ZHDbtn_eleNetFF";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// ZHDbtn_ItToQUADATIANo1
			// 
			this.ZHDbtn_ItToQUADATIANo1.BorderColor = System.Drawing.Color.Black;
			this.ZHDbtn_ItToQUADATIANo1.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
			this.ZHDbtn_ItToQUADATIANo1.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.NormalButton;
			this.ZHDbtn_ItToQUADATIANo1.ChangeCheckWhenClick = true;
			this.ZHDbtn_ItToQUADATIANo1.Checked = false;
			this.ZHDbtn_ItToQUADATIANo1.DrawFocusLine = true;
			resources.ApplyResources(this.ZHDbtn_ItToQUADATIANo1, "ZHDbtn_ItToQUADATIANo1");
			this.ZHDbtn_ItToQUADATIANo1.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.VH;
			this.ZHDbtn_ItToQUADATIANo1.ImageDisabled = null;
			this.ZHDbtn_ItToQUADATIANo1.ImageEnabled = null;
			this.ZHDbtn_ItToQUADATIANo1.ImageSize = new System.Drawing.Size(0, 0);
			this.ZHDbtn_ItToQUADATIANo1.IsCheckButton = false;
			this.ZHDbtn_ItToQUADATIANo1.MoveText = true;
			this.ZHDbtn_ItToQUADATIANo1.Name = "ZHDbtn_ItToQUADATIANo1";
			this.ZHDbtn_ItToQUADATIANo1.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
			this.ZHDbtn_ItToQUADATIANo1.Space = 2;
			this.ZHDbtn_ItToQUADATIANo1.TransparenceImage = false;
			this.ZHDbtn_ItToQUADATIANo1.Click += new System.EventHandler(this.btn_Net_koch_Click);
			// 
			// ZHDbtn_ItToQUADATIANo0
			// 
			this.ZHDbtn_ItToQUADATIANo0.BorderColor = System.Drawing.Color.Black;
			this.ZHDbtn_ItToQUADATIANo0.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
			this.ZHDbtn_ItToQUADATIANo0.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.NormalButton;
			this.ZHDbtn_ItToQUADATIANo0.ChangeCheckWhenClick = true;
			this.ZHDbtn_ItToQUADATIANo0.Checked = false;
			this.ZHDbtn_ItToQUADATIANo0.DrawFocusLine = true;
			resources.ApplyResources(this.ZHDbtn_ItToQUADATIANo0, "ZHDbtn_ItToQUADATIANo0");
			this.ZHDbtn_ItToQUADATIANo0.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.VH;
			this.ZHDbtn_ItToQUADATIANo0.ImageDisabled = null;
			this.ZHDbtn_ItToQUADATIANo0.ImageEnabled = null;
			this.ZHDbtn_ItToQUADATIANo0.ImageSize = new System.Drawing.Size(0, 0);
			this.ZHDbtn_ItToQUADATIANo0.IsCheckButton = false;
			this.ZHDbtn_ItToQUADATIANo0.MoveText = true;
			this.ZHDbtn_ItToQUADATIANo0.Name = "ZHDbtn_ItToQUADATIANo0";
			this.ZHDbtn_ItToQUADATIANo0.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
			this.ZHDbtn_ItToQUADATIANo0.Space = 2;
			this.ZHDbtn_ItToQUADATIANo0.TransparenceImage = false;
			this.ZHDbtn_ItToQUADATIANo0.Click += new System.EventHandler(this.btn_Net_No_Click);
			// 
			// ctl_gps_Navigation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.ZHDbtn_ItToQUADATIANo0);
			this.Controls.Add(this.ZHDbtn_ItToQUADATIANo1);
			this.Controls.Add(this.quadatiaButton_9);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.quadatiaButton_4);
			this.Controls.Add(this.btn_resetRTK);
			this.Controls.Add(this.ZHDbtn_eleNelink);
			this.Controls.Add(this.btn_shutdown);
			this.Controls.Add(this.btn_reset);
			this.Controls.Add(this.ZHDbtn_eleNetFF);
			this.Controls.Add(this.quadatiaButton_3);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label5);
			this.Name = "ctl_gps_Navigation";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);

		}
		#endregion

		private void _ShowGpsPosInfo(object sender, EventArgs e)
		{
			XYH xyh = new XYH();
			XYZ xyz = new XYZ();
			// Projects result into project grid coordinates, then removes the truckpt offsets.
			Document.BLH2XYh(result.Blh84, ref xyh);
			xyh.x -= Document.ProjectData.truckpt.Dx;
			xyh.y -= Document.ProjectData.truckpt.Dy;
			xyh.h -= Document.ProjectData.truckpt.Dh;
			// Rover Earth-centred XYZ, used to rebuild BP and to measure the base distance.
			Coord.BtoX(6378137.0, 298.257223563, result.Blh84.B, result.Blh84.L, result.Blh84.H, ref xyz.X, ref xyz.Y, ref xyz.Z);
			GpsPositionType[] ary = new GpsPositionType[] { GpsPositionType.SINGLE, GpsPositionType.NARROW_FLOAT, GpsPositionType.NARROW_INT };
			if (!Document.GpsMsg.IsBasePos)
			{
				// Without a base position, BP becomes rover XYZ plus the BaseDistance vector; an
				// all-zero vector zeroes BP.
				if (Document.GpsMsg.BaseDistance.Data.X == 0 && Document.GpsMsg.BaseDistance.Data.Y == 0 && Document.GpsMsg.BaseDistance.Data.Z == 0)
					BP.X = BP.Y = BP.Z = 0;
				else
				{
					BP.X = Document.GpsMsg.BaseDistance.Data.X + xyz.X;
					BP.Y = Document.GpsMsg.BaseDistance.Data.Y + xyz.Y;
					BP.Z = Document.GpsMsg.BaseDistance.Data.Z + xyz.Z;
				}
			}
			// Outside these three fix types, or with any zero BP component, label1 keeps its
			// previous text.
			if (((IList)ary).Contains(result.PositionType) && BP.X != 0 && BP.Y != 0 && BP.Z != 0)
			{
				double baseLeSum = 0;
				if (!Document.GpsMsg.IsBasePos)
				{
					// Length of the BaseDistance vector, e.g. (3, 4, 12) gives 13.000.
					baseLeSum = Math.Sqrt(Document.GpsMsg.BaseDistance.Data.X * Document.GpsMsg.BaseDistance.Data.X + Document.GpsMsg.BaseDistance.Data.Y * Document.GpsMsg.BaseDistance.Data.Y + Document.GpsMsg.BaseDistance.Data.Z * Document.GpsMsg.BaseDistance.Data.Z);
				}
				else
				{
					// Straight-line distance between the base and rover XYZ.
					baseLeSum = Math.Sqrt(Math.Pow(BP.X - xyz.X, 2) + Math.Pow(BP.Y - xyz.Y, 2) + Math.Pow(BP.Z - xyz.Z, 2));
				}

				if (double.IsNaN(baseLeSum))
					label1.Text = string.Empty;
				else
					label1.Text = baseLeSum.ToString("0.000");
			}

			if (TurnCoordTypeFlag == CoordType)
			{
				label6.Text = Dms.ToString(result.Blh84.B, Dms.StringType.PointSecond, true, true);
				label5.Text = Dms.ToString(result.Blh84.L, Dms.StringType.PointSecond, true, false);
				label17.Text = result.Blh84.H.ToString("0.000");
			}
			else
			{
				label6.Text = "Y:" + xyh.x.ToString("0.000");
				label5.Text = "X:" + xyh.y.ToString("0.000");
				label17.Text = xyh.h.ToString("0.000");
			}

			label21.Text = "Sx:" + result.XRms.ToString("0.000");
			label20.Text = "Sy:" + result.YRms.ToString("0.000");
			label19.Text = "Sz:" + result.HRms.ToString("0.000");

			double dir;
			if (Document.SurveySet.IsRobustAzimuth)
				dir = Document.EnvironmentSet.DirectionFilter.GetRobustAzimuth();
			else
				dir = Document.EnvironmentSet.DirectionFilter.GetSensitiveAzimuth();
			label7.Text = Coord.RadianStrOut(3, dir, false);

			// A NaN speed leaves label4 showing the previous value.
			double robustSpeedValue = Document.EnvironmentSet.DirectionFilter.GetRobustVelocity();
			if (!double.IsNaN(robustSpeedValue))
				label4.Text = robustSpeedValue.ToString("0.00");

			//锁定状态
			label13.Text = Info.TypeToExplaination((int)result.PositionType);
			//时间
			date = Document.GpsMsg.Time.Data;

			label2.Text = string.Format("UTC：{0}", date.ToString("yyyy年MM月dd日   HH时mm分ss秒"));

			// label16 is shown only while the fix uses GLONASS.
			label16.Visible = result.UseGlonass;
		}
	}
}
