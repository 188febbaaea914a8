/*
 * Runs the survey screen as one reused modal form. It holds a status panel of GPS indicators and a
 * menu that swaps among three lazily built point controls, opens point libraries and switches the
 * receiver on or off. MyShowDialog creates the instance once and sets its Boss on each call.
 * Initialize then hooks the receiver's position event and the power event, and Release unhooks
 * them. Every position update marshals RefreshStatus onto the UI thread to redraw the indicators.
 * When the form is its own Boss, or has none, it is moved off-screen and closes itself through a
 * posted message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using QUADATIA.StaticMethod;

using QUADATIA.Win32;

using QUADATIA.UI.Controls;
using QUADATIA.CommunicationLibrary;

namespace ElviTor
{
	/// <summary>
	/// 主界面
	/// </summary>
	public class frmSurvey : FormEx
	{
		/// <summary>
		/// 控件实例
		/// </summary>
		#region private ctlStakePoint ctlStakePoint1 = null;
		private ctlStakePoint ctlStakePoint1 = null;
		#endregion

		/// <summary>
		/// 控件实例 
		/// </summary>
		/// <remarks>
		/// 创建于:2013/06/20
		/// </remarks>
		#region private ctlStakeSection ctlStakeSection1 = null;
		private ctlStakeSection ctlStakeSection1 = null;
		#endregion

		/// <summary>
		/// 控支实例 
		/// </summary>
		/// <remarks>
		/// 创建于:2013/06/19
		/// </remarks>
		#region private ctlStorePoint ctlStorePoint1 = null;
		private ctlStorePoint ctlStorePoint1 = null;
		#endregion

		/// <summary>
		/// 更新电瓶电量计数器
		/// </summary>
		#region private int CounterBatteryVoltage = 0;
		private int CounterBatteryVoltage = 0;
		#endregion

		/// <summary>
		/// 单态 
		/// </summary>
		#region private static frmSurvey Singleton = null;
		private static frmSurvey Singleton = null;
		#endregion

		/// <summary>
		/// 延迟关闭窗口的自定义消息
		/// </summary>
		private const int WM_USER_CLOSE = 1282;

		/// <summary>
		/// 界面构建
		/// </summary>
		#region private frmSurvey()
		/// <summary>
		/// 构造
		/// </summary>
		/// <remarks>
		/// 创建于:2013/5/23
		/// </remarks>
		private frmSurvey()
		{
			// Kept hidden during construction; Adjust and Initialize decide later where and
			// whether it is seen.
			Visible = false;

			#region 控件初始化
			InitializeComponent();
			#endregion

			// Lets the singleton instance be kept when closed, so later MyShowDialog calls can
			// show it again.
			KeepWhenClosing = true;
		}
		#endregion

		#region protected override void Initialize()
		/// <summary>
		/// 界面初始化
		/// </summary>
		/// <remarks>
		/// 创建于:2013/5/23
		/// </remarks>
		protected override void Initialize()
		{
			// The base setup runs first, before the store control is shown and the handlers are
			// attached.
			base.Initialize();

			// Passes the store menu item as the sender, so the branch matching it in
			// menu_PtsLib_Click shows the store control as the default view.
			menu_PtsLib_Click(menu_PtsLibStore, new EventArgs());

			#region 测试GPS是否连接, 显示设置测试
			// Each new position from the receiver drives RefreshStatus through
			// Current_GetGpsCoordinateFromReceiver, and Release detaches the handler again.
			Document.GpsMsg.Position.GetNewData += Current_GetGpsCoordinateFromReceiver;
			MainForm.PowerStatusUpdated += MainForm_PowerStatusUpdated;
			// One direct call paints the indicators at once, showing the disconnected defaults
			// when no receiver is open, instead of waiting for the first fix.
			Current_GetGpsCoordinateFromReceiver(null);
			#endregion

			#region 如果是测量的主界面, 在若干事件后退出menu_sub0_Close
			// With no separate owner, this instance acts only as a hidden host: Adjust moves it
			// off-screen and the posted message below closes it.
			if (Boss == this || Boss == null)
			{
				// The filter must be registered before the message is posted so that it is there
				// to intercept WM_USER_CLOSE when the queue reaches it.
				MessageFilterManager.MsgFilterMap[Handle].GetNewMessage += new Win32API.WndProc(frmSurvey_GetNewMessage);
				//通过投递自定义消息延迟关闭, 不想在标准的界面上搞特殊!
				Win32API.PostMessage(Handle.ToInt32(), WM_USER_CLOSE, 0, 0);
			}
			#endregion
		}
		#endregion
		#region private int frmSurvey_GetNewMessage(IntPtr hWnd, uint msg, uint wParam, int lParam)
		/// <summary>
		/// 消息过滤器, 使窗口在若干事件推出menu_sub0_Close
		/// </summary>
		/// <returns>是否废弃消息</returns>
		/// <remarks>
		/// 2013/12/7
		/// </remarks>
		private int frmSurvey_GetNewMessage(IntPtr hWnd, uint msg, uint wParam, int lParam)
		{
			// Only the private close message is consumed; every other message returns 0 and passes
			// through.
			if (msg == WM_USER_CLOSE)
			{
				// Unhooks itself first so the filter handles the close message just once and holds
				// no reference to a form being closed.
				MessageFilterManager.MsgFilterMap[Handle].GetNewMessage -= new QUADATIA.Win32.Win32API.WndProc(frmSurvey_GetNewMessage);
				Close();
				// Returning 1 marks the message as handled, as the doc comment above describes.
				return 1;
			}
			return 0;
		}
		#endregion
		#region protected override void Release()
		/// <summary>
		/// 释放内存
		/// </summary>
		/// <remarks>
		/// 创建于:2008/8/12
		/// </remarks>
		protected override void Release()
		{
			// Mirrors the two subscriptions made in Initialize, so a kept instance does not
			// receive events while closed.
			Document.GpsMsg.Position.GetNewData -= Current_GetGpsCoordinateFromReceiver;
			MainForm.PowerStatusUpdated -= MainForm_PowerStatusUpdated;


			// Removes only the first UserControlEx found, which is the point control that
			// DisplayControl placed on the form.
			foreach (Control C in Controls)
			{
				UserControlEx ctl = C as UserControlEx;
				if (ctl != null)
				{
					Controls.Remove(ctl);
					// The break stops the foreach right after the collection being enumerated has
					// been changed.
					break;
				}
			}

			base.Release();
		}
		#endregion

		#region public static DialogResult MyShowDialog(Form boss)
		/// <summary>
		/// 显示并懒加载
		/// </summary>
		/// <remarks>
		/// 创建于:2008/11/5
		/// </remarks>
		public static DialogResult MyShowDialog(Form boss)
		{
			Cursor.Current = Cursors.WaitCursor;

			// The form is built on the first call only, and later calls reuse the same instance
			// together with its cached child controls.
			if (Singleton == null)
			{
				Singleton = new frmSurvey();
			}

			Cursor.Current = Cursors.Default;

			// Set on every call, because the reused instance would otherwise keep the owner from
			// the last call, and Initialize and Adjust both branch on Boss.
			Singleton.Boss = boss;

			return Singleton.ShowDialog();
		}
		#endregion
		#region protected override void Adjust()
		/// <summary>
		/// 界面布局器
		/// </summary>
		/// <remarks>
		/// 创建于:2008/7/24
		/// </remarks>
		protected override void Adjust()
		{
			#region 位置和大小
			// The same test as in Initialize, where an ownerless or self-owned form is the one
			// that closes itself.
			if (Boss == this || Boss == null)
			{
				// Places the form fully off-screen by at least 100 pixels on each axis; a 240 by
				// 320 form goes to (-340, -420).
				Location = new Point(-Width - 100, -Height - 100);
			}
			else
			{
				base.Adjust();
			}
			#endregion
		}
		#endregion

		#region private void menu_sub0_Close(object sender, EventArgs e)
		private void menu_sub0_Close(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region private void menu_show_hide_Click(object sender, EventArgs e)
		/// <summary>
		/// 弹出菜单
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menu_show_hide_Click(object sender, EventArgs e)
		{
			// Opens the menu at the sender's left edge, just below its bottom, since the y offset
			// equals the sender's height.
			menu_main.Show(this, new Point(0, (sender as Control).Height));
		}
		#endregion

		#region private void menu_PopSat_Click(object sender, EventArgs e)
		/// <summary>
		/// 卫星信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menu_PopSat_Click(object sender, EventArgs e)
		{
			frmSatInfo.MyShowDialog(this);
		}
		#endregion

		#region private void Navigation_Click(object sender, EventArgs e)
		/// <summary>
		/// 导航
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// 2013/5/24
		/// </remarks>
		private void Navigation_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			// A new frame and navigation control are built on each click rather than cached.
			frmFrame frm = new frmFrame(new ctl_gps_Navigation());
			frm.Caption = Properties.Resources.Str000136;
			// The wait cursor is reset before ShowDialog because the modal call does not return
			// until the frame closes.
			Cursor.Current = Cursors.Default;
			frm.Boss = this;
			frm.ShowDialog();
		}
		#endregion

		#region private void menu_PtsLib_Click(object sender, EventArgs e)
		/// <summary>
		/// Each of the three point controls is created on first selection and reused afterwards,
		/// and the button caption is changed to name the active view.
		/// </summary>
		private void menu_PtsLib_Click(object sender, EventArgs e)
		{
			#region 界面显示
			Cursor.Current = Cursors.WaitCursor;

			Control ctl = null;
			if (sender == menu_PtsLibStore)
			{
				if (ctlStorePoint1 == null)
				{
					ctlStorePoint1 = new ctlStorePoint();
				}
				ctl = ctlStorePoint1;
				menu_show_hide.Text = Properties.Resources.Survey_Store;
			}
			else if (sender == menu_PtsLibCP)
			{
				if (ctlStakePoint1 == null)
				{
					ctlStakePoint1 = new ctlStakePoint();
				}
				ctl = ctlStakePoint1;
				menu_show_hide.Text = Properties.Resources.Survey_Stake;
			}
			else if (sender == menu_PtsLibSA)
			{
				if (ctlStakeSection1 == null)
				{
					ctlStakeSection1 = new ctlStakeSection();
				}
				ctl = ctlStakeSection1;
				menu_show_hide.Text = Properties.Resources.survey_segment;
			}
			// If the sender matches none of the three items, ctl stays null and null is what
			// DisplayControl receives.
			DisplayControl(ctl);

			Cursor.Current = Cursors.Default;
			#endregion
		}
		#endregion
		#region private void menu_ptsLibMgr_Click(object sender, EventArgs e)
		/// <summary>
		/// 点库管理
		/// </summary>
		/// <remarks>
		/// 创建于:2008/6/30
		/// </remarks>
		private void menu_ptsLibMgr_Click(object sender, EventArgs e)
		{
			// Routes the three point-library menu items to the matching launcher by comparing the
			// sender.
			if (sender == menuOpenStorePtsLib)
			{
				PointsLibLauncher.OpenStorePointsLib(this);
			}
			else if (sender == menuOpenCtrlPtsLib)
			{
				PointsLibLauncher.OpenControlPointsLib(this);
			}
			else if (sender == menuOpenStkPtsLib)
			{
				PointsLibLauncher.OpenStakePointsLib(this);
			}
		}
		#endregion

		#region private void menu_gps_Popup(object sender, EventArgs e)
		private void menu_gps_Popup(object sender, EventArgs e)
		{
			// Runs when the menu pops up, so the item always shows the demo label, or close or
			// open depending on whether the receiver is connected.
			menu_gps.Text = Document.EnvironmentSet.Gps.IsDemo ? Properties.Resources.Str001002 :
							Document.EnvironmentSet.Gps.IsConnected ? Properties.Resources.Survey_Gps_Close : Properties.Resources.Survey_Gps_Open;

			// Switching the receiver is disabled while the communication status is in Download
			// mode.
			menu_gps.Enabled = Document.Gps.CTS.Mode != CommTransStatus.RunMode.Download;
		}
		#endregion

		#region private void menu_gps_Click(object sender, EventArgs e)
		/// <summary>
		///GPS开关
		/// </summary>
		/// <param name="sender">事件的发送者</param>
		/// <param name="e">事件</param>
		/// <returns>无返回值</returns>
		/// <remarks>
		/// 创建于:2008/6/28
		/// </remarks>
		private void menu_gps_Click(object sender, EventArgs e)
		{
			// Three exclusive cases: a connected receiver is closed after confirmation, demo mode
			// is ended, and otherwise a receiver is selected and opened.
			if (Document.Gps.IsConnected)
			{
				#region 关闭GPS
				if (!DoCloseReceiver())
				{
					return;
				}

				Cursor.Current = Cursors.WaitCursor;

				Document.Gps.Close();
				// Redraws right away, since no more position events will arrive to do it.
				Current_GetGpsCoordinateFromReceiver(null);

				Cursor.Current = Cursors.Default;

				#endregion
				return;
			}

			if (Document.Gps.IsDemo)
			{
				DemoMessage.End();
				Current_GetGpsCoordinateFromReceiver(null);
				// Demo mode is ended by detaching the position handlers here instead of closing a
				// receiver.
				Document.GpsMsg.Position.GetNewData -= Current_GetGpsCoordinateFromReceiver;
				Document.GpsMsg.Position.GetNewData -= frmSurveySelectLevel.Current_GetCoordinate;
				return;
			}

			#region 开启GPS
			Form boss = this;
			QuadatiaGps quadatiaGps = Document.GetGps(this, Document.EnvironmentSet.IsShowHpcConfig);
			// A null result means no receiver was selected, and nothing changes.
			if (quadatiaGps != null)
			{
				#region 接收机连接

				#region 关闭旧的活动的接收机
				// Handlers are removed before they are added again below; += on an event adds a
				// duplicate each time, so this keeps exactly one subscription per handler.
				Document.GpsMsg.Time.GetNewData -= new RealTimeData<DateTime>.GetNewDataHandler(frmSurveySelectLevel.ShowConsoleTime);
				Document.GpsMsg.Position.GetNewData -= frmSurveySelectLevel.Current_GetCoordinate;
				Document.GpsMsg.Position.GetNewData -= Current_GetGpsCoordinateFromReceiver;
				#endregion

				#region 切换接收机
				Document.EnvironmentSet.Gps = quadatiaGps;
				Document.EnvironmentSet.Gps.IsMessageMode = Document.EnvironmentSet.MessageMode;
				// Receiver messages are directed to the console control's window handle.
				Document.EnvironmentSet.Gps.nMessageHandle = frmSurveySelectLevel.ctl_gps_console1.Handle.ToInt32();
				#endregion

				Document.Gps.Open();

				Document.Gps.TestQUADATIAGps(boss, true);

				#region 刷新事件绑定
				Document.GpsMsg.Time.GetNewData += new RealTimeData<DateTime>.GetNewDataHandler(frmSurveySelectLevel.ShowConsoleTime);
				Document.GpsMsg.Position.GetNewData += frmSurveySelectLevel.Current_GetCoordinate;
				// Reattached only after Open and TestQUADATIAGps, so the handlers follow the newly
				// swapped receiver.
				Document.GpsMsg.Position.GetNewData += Current_GetGpsCoordinateFromReceiver;
				#endregion
				#endregion

				#region 初始化旧的属性窗口
				// Each ctlGpsBase on the form re-registers against the new receiver.
				foreach (Control C in Controls)
				{
					if (C is ctlGpsBase)
					{
						((ctlGpsBase)C).RegGps();
					}
				}
				#endregion

				#region 初始化
				// The configuration is saved and the four log requests are passed to the analyzer
				// only when the open actually connected.
				if (Document.Gps.IsConnected)
				{
					Document.EnvironmentSet.SaveConfig();

					RequestLog[] requestLogs = new RequestLog[]{
								new RequestLog(LogData.GPV,LogType.IN,1,false),
								new RequestLog(LogData.GSV,LogType.IN,1,false),
								new RequestLog(LogData.GGA,LogType.IN,1,false),
								new RequestLog(LogData.SNV,LogType.OUT,1,false),
							};
					Document.Analyzer.MixLog(requestLogs);
				}
				if (!menu_show_hide.Focused)
				{
					menu_show_hide.Focus();
				}
				#endregion
			}
			#endregion
		}
		#endregion

		#region private void btnGpsVoltage_Click(object sender, EventArgs e)
		/// <summary>
		/// 刷新电压
		/// </summary>
		/// <remarks>
		/// 创建于:2013/06/18
		/// </remarks>
		private void btnGpsVoltage_Click(object sender, EventArgs e)
		{
			// Asks the receiver for its voltage, and RefreshStatus shows the value on its next
			// run.
			Document.Gps.QuadatiaCmd.GetGpsVol();
		}
		#endregion

		#region private void menu_ok_Click(object sender, EventArgs e)
		/// <summary>
		/// 返回
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// 创建于:2008/6/10
		/// </remarks>
		private void menu_ok_Click(object sender, EventArgs e)
		{
			// Closes only when the nine-patch dialog returns OK; any other result keeps the survey
			// screen open.
			if (frmNinePatch.MyShowDialog(this, OneofNinePatch.Survey) == DialogResult.OK)
			{
				menu_sub0_Close(this, new EventArgs());
			}
		}
		#endregion

		#region 窗口函数

		#region private bool DoCloseReceiver()
		/// <summary>
		/// 关闭GPS接收机
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// 创建于:2013/06/24
		/// </remarks>
		private bool DoCloseReceiver()
		{
			bool bResult = false;

			#region  询问是否关闭接收机
			// The No button is the default, so pressing Enter keeps the receiver open.
			DialogResult dr = MessageBox.Show(Properties.Resources.Survey_MsgCloseGps, Constant.App.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (dr == DialogResult.Yes)
			{
				bResult = true;
			}
			else
			{
				bResult = false;
			}
			#endregion

			// True only when the user answers Yes.
			return bResult;
		}
		#endregion



		#endregion

		/// <summary>
		/// 获取坐标
		/// </summary>
		/// <param name="msg"></param>
		/// <remarks>
		/// 创建于:2013/5/23
		/// </remarks>
		private void Current_GetGpsCoordinateFromReceiver(GpsPoint msg)
		{
			// Invoke runs RefreshStatus on the UI thread, because position events may be raised
			// from another thread.
			EventHandler act = RefreshStatus;
			try
			{
				// Any exception from Invoke is swallowed, and that update is skipped.
				Invoke(act);
			}
			catch
			{
			}
		}

		/// <summary>
		/// 刷新状态栏
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RefreshStatus(object sender, EventArgs e)
		{
			// With neither a real receiver nor demo mode, the indicators are reset to zero and
			// level 7, the same values the designer starts with.
			if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
			{
				ctl_gps_sol_ql1.DifferentialAge = 0f;
				ctl_gps_sol_ql1.SolutionTypeLevel = 7;
				ctl_gps_sol_ql1.Refresh();
				ctl_gps_IView1.PDOP = 0d;
				ctl_gps_IView1.SatInView = 0;
				ctl_gps_IView1.SatInCommon = 0;
				ctl_gps_IView1.Refresh();
			}
			else
			{
				ctl_gps_sol_ql1.DifferentialAge = (float)Document.GpsMsg.Position.Data.log;
				ctl_gps_sol_ql1.SolutionTypeLevel = (int)Document.GpsMsg.Position.Data.PositionType;
				ctl_gps_sol_ql1.Refresh();
				ctl_gps_IView1.PDOP = Document.GpsMsg.Pdop.Data;
				// The first entry of TrackNum is shown as the number of satellites in view.
				ctl_gps_IView1.SatInView = Document.GpsMsg.Position.Data.TrackNum[0];
				ctl_gps_IView1.SatInCommon = Document.GpsMsg.Position.Data.SharedNum;
				ctl_gps_IView1.Refresh();
			}

			#region 定时刷新接收机电量
			// Requests a voltage reading on every 120th refresh: when the counter is at 119, it
			// goes to 120, wraps to 0, and the command is sent; from a fresh start, the first
			// request comes on the 120th call.
			CounterBatteryVoltage++;
			CounterBatteryVoltage %= 120;
			if (CounterBatteryVoltage == 0)
			{
				Document.Gps.QuadatiaCmd.GetGpsVol();
			}
			// The cached voltage is shown on every pass, even when no new request was sent on this
			// one.
			double voltage = Document.EnvironmentSet.Gps.QuadatiaCmd.Setting.VoltagePresent;
			ctlReceiverBattery1.Voltage = (int)voltage;
			#endregion
		}

		/// <summary>
		/// 电瓶电量更新事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// 创建于:2013/06/12
		/// </remarks>
		private void MainForm_PowerStatusUpdated(object sender, EventArgs e)
		{
			//调用此方法在跨线程中容易出问题, 暂时捕获消去.
			try
			{
				// The cast to int drops any fractional part of the flag.
				pctlGpsVersion1.Voltage = (int)Document.EnvironmentSet.PPCBatteryFlag;
			}
			catch { }
		}

		/// <summary>
		/// 生成快捷调用映射
		/// </summary>
		/// <remarks>
		/// 创建于:2013/06/27
		/// </remarks>
		protected override void RegistAccelerator()
		{
			// Keyboard shortcuts for the menu button, for Escape to go back, and for the
			// navigation, satellite and GPS toggle actions; the last three also take a caption.
			AddKey(menu_show_hide, Keys.Print, menu_show_hide_Click);
			AddKey(this, Keys.Escape, menu_ok_Click);

			AddKey(ctl_gps_sol_ql1, Keys.B, Navigation_Click, Properties.Resources.Survey_Menu_Beacon);
			AddKey(ctl_gps_IView1, Keys.C, menu_PopSat_Click, Properties.Resources.Survey_Menu_Satinfo);
			// The caption is taken from menu_gps.Text at registration time, and menu_gps_Popup
			// changes that text later.
			AddKey(this, Keys.Control | Keys.ShiftKey | Keys.Space, menu_gps_Click, menu_gps.Text);
		}

		#region 界面设计器代码
		private System.ComponentModel.IContainer components = null;
		private ContextMenu menu_main;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private MenuItem menu_PtsLibStore;
		private MenuItem menu_PtsLibCP;
		private MenuItem menu_PtsLibSA;
		private PanelEx panelStatus;
		private ctlSatInViewIndicator ctl_gps_IView1;
		private ctlSolutionTypeIndicator ctl_gps_sol_ql1;
		private ctlPPCBatteryStatusIndicator pctlGpsVersion1;
		private ctlReceiverBatteryStatusIndicator ctlReceiverBattery1;
		private QUADATIAButton btnClose;
		private QUADATIAButton menu_show_hide;
		private MenuItem menuItemSeparator1;
		private MenuItem menuOpenCtrlPtsLib;
		private MenuItem menuOpenStkPtsLib;
		private MenuItem menuOpenStorePtsLib;
		private MenuItem menuItemSeparator2;
		private MenuItem menu_gps;

		/// <summary>
		/// 清理所有正在使用的资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer's component container is disposed here; the cached point controls
			// are not in it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the status panel and the context menu. Popup is wired to menu_gps_Popup so the
		/// GPS item is relabelled each time the menu opens, and clicks on the indicators open
		/// satellite info, navigation or a voltage request.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSurvey));
			menu_main = new ContextMenu();
			menu_PtsLibStore = new MenuItem();
			menu_PtsLibCP = new MenuItem();
			menu_PtsLibSA = new MenuItem();
			menuItemSeparator1 = new MenuItem();
			menuOpenCtrlPtsLib = new MenuItem();
			menuOpenStkPtsLib = new MenuItem();
			menuOpenStorePtsLib = new MenuItem();
			menuItemSeparator2 = new MenuItem();
			menu_gps = new MenuItem();
			menuItem1 = new MenuItem();
			menuItem2 = new MenuItem();
			panelStatus = new PanelEx(components);
			menu_show_hide = new QUADATIAButton(components);
			btnClose = new QUADATIAButton(components);
			ctl_gps_IView1 = new ctlSatInViewIndicator();
			ctl_gps_sol_ql1 = new ctlSolutionTypeIndicator();
			pctlGpsVersion1 = new ctlPPCBatteryStatusIndicator();
			ctlReceiverBattery1 = new ctlReceiverBatteryStatusIndicator();
			panelStatus.SuspendLayout();
			SuspendLayout();
			// 
			// menu_main
			// 
			menu_main.MenuItems.Add(menu_PtsLibStore);
			menu_main.MenuItems.Add(menu_PtsLibCP);
			menu_main.MenuItems.Add(menu_PtsLibSA);
			menu_main.MenuItems.Add(menuItemSeparator1);
			menu_main.MenuItems.Add(menuOpenCtrlPtsLib);
			menu_main.MenuItems.Add(menuOpenStkPtsLib);
			menu_main.MenuItems.Add(menuOpenStorePtsLib);
			menu_main.MenuItems.Add(menuItemSeparator2);
			menu_main.MenuItems.Add(menu_gps);
			menu_main.Popup += new EventHandler(menu_gps_Popup);
			// 
			// menu_PtsLibStore
			// 
			resources.ApplyResources(menu_PtsLibStore, "menu_PtsLibStore");
			menu_PtsLibStore.Click += new EventHandler(menu_PtsLib_Click);
			// 
			// menu_PtsLibCP
			// 
			resources.ApplyResources(menu_PtsLibCP, "menu_PtsLibCP");
			menu_PtsLibCP.Click += new EventHandler(menu_PtsLib_Click);
			// 
			// menu_PtsLibSA
			// 
			resources.ApplyResources(menu_PtsLibSA, "menu_PtsLibSA");
			menu_PtsLibSA.Click += new EventHandler(menu_PtsLib_Click);
			// 
			// menuItemSeparator1
			// 
			resources.ApplyResources(menuItemSeparator1, "menuItemSeparator1");
			// 
			// menuOpenCtrlPtsLib
			// 
			resources.ApplyResources(menuOpenCtrlPtsLib, "menuOpenCtrlPtsLib");
			menuOpenCtrlPtsLib.Click += new EventHandler(menu_ptsLibMgr_Click);
			// 
			// menuOpenStkPtsLib
			// 
			resources.ApplyResources(menuOpenStkPtsLib, "menuOpenStkPtsLib");
			menuOpenStkPtsLib.Click += new EventHandler(menu_ptsLibMgr_Click);
			// 
			// menuOpenStorePtsLib
			// 
			resources.ApplyResources(menuOpenStorePtsLib, "menuOpenStorePtsLib");
			menuOpenStorePtsLib.Click += new EventHandler(menu_ptsLibMgr_Click);
			// 
			// menuItemSeparator2
			// 
			resources.ApplyResources(menuItemSeparator2, "menuItemSeparator2");
			// 
			// menu_gps
			// 
			resources.ApplyResources(menu_gps, "menu_gps");
			menu_gps.Click += new EventHandler(menu_gps_Click);
			// 
			// menuItem1
			// 
			resources.ApplyResources(menuItem1, "menuItem1");
			// 
			// menuItem2
			// 
			resources.ApplyResources(menuItem2, "menuItem2");
			// 
			// panelStatus
			// 
			resources.ApplyResources(panelStatus, "panelStatus");
			panelStatus.BoardColor = Color.Black;
			panelStatus.BoardLine = true;
			panelStatus.Controls.Add(menu_show_hide);
			panelStatus.Controls.Add(btnClose);
			panelStatus.Controls.Add(ctl_gps_IView1);
			panelStatus.Controls.Add(ctl_gps_sol_ql1);
			panelStatus.Controls.Add(pctlGpsVersion1);
			panelStatus.Controls.Add(ctlReceiverBattery1);
			panelStatus.Name = "panelStatus";
			panelStatus.Tag = "";
			// 
			// menu_show_hide
			// 
			resources.ApplyResources(menu_show_hide, "menu_show_hide");
			menu_show_hide.AsSwitch = false;
			menu_show_hide.ButtonBackground = (Image)resources.GetObject("menu_show_hide.ButtonBackground");
			menu_show_hide.ButtonBorder = true;
			menu_show_hide.ButtonBorderColor = Color.Black;
			menu_show_hide.ButtonBorderPressedColor = Color.Black;
			menu_show_hide.ButtonBorderWidth = 1;
			menu_show_hide.ButtonPressedColor = Color.LightBlue;
			menu_show_hide.ButtonTransparanceBackground = false;
			menu_show_hide.Checked = false;
			menu_show_hide.DialogResult = DialogResult.None;
			menu_show_hide.FlatApperance = false;
			menu_show_hide.ForeColor = Color.Black;
			menu_show_hide.Name = "menu_show_hide";
			menu_show_hide.Tag = "menu_show_hide";
			menu_show_hide.Click += new EventHandler(menu_show_hide_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(btnClose, "btnClose");
			btnClose.AsSwitch = false;
			btnClose.ButtonBackground = (Image)resources.GetObject("btnClose.ButtonBackground");
			btnClose.ButtonBorder = true;
			btnClose.ButtonBorderColor = Color.Black;
			btnClose.ButtonBorderPressedColor = Color.Black;
			btnClose.ButtonBorderWidth = 1;
			btnClose.ButtonPressedColor = Color.LightBlue;
			btnClose.ButtonTransparanceBackground = true;
			btnClose.Checked = false;
			btnClose.DialogResult = DialogResult.None;
			btnClose.FlatApperance = false;
			btnClose.ForeColor = Color.White;
			btnClose.Name = "btnClose";
			btnClose.Tag = "btnClose";
			btnClose.Click += new EventHandler(menu_sub0_Close);
			// 
			// ctl_gps_IView1
			// 
			resources.ApplyResources(ctl_gps_IView1, "ctl_gps_IView1");
			ctl_gps_IView1.Name = "ctl_gps_IView1";
			ctl_gps_IView1.PDOP = 0d;
			ctl_gps_IView1.SatInCommon = 0;
			ctl_gps_IView1.SatInView = 0;
			ctl_gps_IView1.Click += new EventHandler(menu_PopSat_Click);
			// 
			// ctl_gps_sol_ql1
			// 
			resources.ApplyResources(ctl_gps_sol_ql1, "ctl_gps_sol_ql1");
			ctl_gps_sol_ql1.DifferentialAge = 0f;
			ctl_gps_sol_ql1.Name = "ctl_gps_sol_ql1";
			ctl_gps_sol_ql1.SolutionTypeLevel = 7;
			ctl_gps_sol_ql1.Click += new EventHandler(Navigation_Click);
			// 
			// pctlGpsVersion1
			// 
			resources.ApplyResources(pctlGpsVersion1, "pctlGpsVersion1");
			pctlGpsVersion1.Name = "pctlGpsVersion1";
			pctlGpsVersion1.Voltage = 0;
			// 
			// ctlReceiverBattery1
			// 
			resources.ApplyResources(ctlReceiverBattery1, "ctlReceiverBattery1");
			ctlReceiverBattery1.Name = "ctlReceiverBattery1";
			ctlReceiverBattery1.Voltage = 0;
			ctlReceiverBattery1.Click += new EventHandler(btnGpsVoltage_Click);
			// 
			// frmSurvey
			// 
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			ControlBox = false;
			Controls.Add(panelStatus);
			FormBorderStyle = FormBorderStyle.None;
			Name = "frmSurvey";
			panelStatus.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
