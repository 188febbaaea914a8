/*
 * Hosts the project-management screen as one reused form. MyShowDialog creates the instance once,
 * and each page item in the task menu swaps a child control, built on first use, into the form
 * through DisplayControl. The task-switch button or the Print key opens that menu, Escape opens
 * the nine-patch menu, and the system button either returns to the project info page or closes the
 * form. When shown with no owner, the form places itself off-screen and posts itself a private
 * close message, so it closes as soon as that message is delivered. It also exports the datum
 * parameters and stored points to a text file, and it recomputes and saves point coordinates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using QUADATIA.UI;
using QUADATIA.StaticMethod;
using QUADATIA.Win32;
using QUADATIA.Data;
using QUADATIA.CoordLib;
using QUADATIA.UI.Controls;
using ElviTor.Properties;

namespace ElviTor
{
    /// <summary>
    /// 项目管理窗体
    /// </summary>
    public class frmProject : QUADATIA.UI.Controls.FormEx
    {
        #region --成员变量--
        /// <summary>
        /// 本窗体自发的关闭消息
        /// </summary>
        const uint WM_SELFCLOSE = 0x0502;
        /// <summary>
        /// 本窗体单实例
        /// </summary>
        static frmProject _this;

        /// <summary>
        /// 菜单
        /// </summary>
        ContextMenu cmnuChangeTask;
        /// <summary>
        /// 项目信息
        /// </summary>
        ProjectInfo _ProjectInfo;
        /// <summary>
        /// 项目库
        /// </summary>
        ctl_Project_ControlLib _ctl_Project_ControlLib;
        /// <summary>
        /// 放样库
        /// </summary>
        ctl_Project_StakeLib _ctl_Project_StakeLib;
        /// <summary>
        /// 坐标库
        /// </summary>
        ctl_Project_StoreLib _ctl_Project_StoreLib;
        /// <summary>
        /// 测量设置
        /// </summary>
        ctl_Setting_Survey _ctl_Setting_Survey;
        /// <summary>
        /// 横断面表
        /// </summary>
        ctl_Project_CrossSectionTable _ctl_Project_CrossSectionTable;
        private IContainer components;
        /// <summary>
        /// The six page items below are all handled by miProjectInfo_Click, told apart by sender;
        /// miProjectHelp runs the precision refresh and miExportPoints runs the export.
        /// </summary>
        private MenuItem miProjectInfo;
        private MenuItem miWuccCBRP;
        private MenuItem miProjectHelp;
        private PanelEx panelEx1;
        private QUADATIAButton btnSystemMenu;
        private MenuItem miSetting_Survey;
        private MenuItem miDevice;
        private MenuItem miConfigSolution;
        private MenuItem miElectronicBubble;
        private MenuItem miSeparator1;
        private MenuItem miSeparator2;
        private MenuItem miSeparator3;
        private QUADATIAButton btnSwitchProject;
        private QUADATIAButton btnIM;
        private MenuItem miExportPoints;
        /// <summary>
        /// 上一次获取焦点的控件
        /// </summary>
        PreviousFocusedControl pfc = new PreviousFocusedControl();
        #endregion

        #region --构造函数,初始化--
        /// <summary>
        /// 构造函数,窗体私有,外部无法创建实例
        /// </summary>
        frmProject()
        {
            //不显示
            this.Visible = false;
            // Because closing keeps the instance, this layout and the child pages cached in fields
            // are reused by each later MyShowDialog call.
            InitializeComponent();
            //本窗体在关闭状态下不销毁
            this.KeepWhenClosing = true;
        }

        /// <summary>
        /// 初始化窗体私有成员,在MyShowDialog时执行
        /// </summary>
        protected override void Initialize()
        {
            // Each showing starts with the input method hidden and the project info page
            // displayed. With no owner (Boss null or the form itself), the close-message handler
            // is hooked into the message filter and the message is posted, so the form closes once
            // the message loop delivers it.
            base.Initialize();

            //隐藏输入法
            Win32Wrap.ShowSystemIM(false);

            //默认显示的界面
            miProjectInfo_Click(miProjectInfo, new EventArgs());

            //无父窗体时
            if (this.Boss == this || this.Boss == null)
            {
                //登记消息
                MessageFilterManager.MsgFilterMap[this.Handle].GetNewMessage += new Win32API.WndProc(frmProject_GetNewMessage);
                //自发消息，用于关闭本窗体
                Win32API.PostMessage((int)this.Handle, WM_SELFCLOSE, (int)0, (int)0);
            }
            // Export is taken off the task menu on Windows CE; the menu belongs to the reused
            // instance, so the item stays removed for later showings.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                //CE平台菜单中去掉导出坐标
                this.cmnuChangeTask.MenuItems.Remove(this.miExportPoints);
            }
        }

        /// <summary>
        /// 消息处理
        /// </summary>
        /// <param name="Hwnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        int frmProject_GetNewMessage(IntPtr Hwnd, uint Msg, uint wParam, int lParam)
        {
            // Only the private close message is handled. The handler unsubscribes itself before
            // closing, so the next showing of the same instance, which subscribes again, does not
            // end up with two subscriptions.
            if (Msg == WM_SELFCLOSE)
            {
                //取消登记
                MessageFilterManager.MsgFilterMap[this.Handle].GetNewMessage -= new Win32API.WndProc(frmProject_GetNewMessage);
                //窗体关闭
                this.Close();
                // Returns 1 for the close message; any other message returns 0 and is left alone
                // here.
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 窗体释放相关资源
        /// </summary>
        protected override void Release()
        {
            //从控件窗体中移除UserControl
            foreach (Control c in this.Controls)
            {
                UserControlEx ucTemp = c as UserControlEx;
                if (ucTemp != null)
                {
                    // Detaches only the first UserControlEx found and stops. The page object is
                    // not disposed here and stays in its field for reuse the next time its menu
                    // item is chosen.
                    this.Controls.Remove(ucTemp);
                    break;
                }
            }
            //输入法隐藏
            Win32Wrap.ShowSystemIM(false);
            //释放资源
            base.Release();
        }

        /// <summary>
        /// 显示窗体,工厂模式,单实例
        /// </summary>
        /// <param name="boss">该窗体的父窗体</param>
        /// <returns>模式窗体的返回值</returns>
        public static DialogResult MyShowDialog(Form boss)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Creates the one shared instance on first use only; the wait cursor covers just this
            // construction.
            if (_this == null)
            {
                _this = new frmProject();
            }
            Cursor.Current = Cursors.Default;
            // The owner is set anew on each call, so Initialize and Adjust decide per showing
            // between the owned dialog and the self-closing, off-screen case.
            _this.Boss = boss;
            return _this.ShowDialog();
        }
        #endregion

        #region --事件响应--
        /// <summary>
        /// 重定位,找到窗体位置
        /// </summary>
        protected override void Adjust()
        {
            if (this.Boss == this || this.Boss == null)
            {
                // With no owner, the form is placed fully off-screen, one form size plus 100
                // pixels left of and above the origin: a 240x320 form goes to (-340, -420), so its
                // brief showing before the self-close is not visible.
                this.Location = new Point(-this.Width - 100, -this.Height - 100);
                return;
            }
            base.Adjust();
        }

        /// <summary>
        /// 触发返回事件,显示九宫格菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Escape_Click(object sender, EventArgs e)
        {
            // Closes this form only when the nine-patch menu returns OK; any other result keeps
            // the current page.
            if (frmNinePatch.MyShowDialog(this, OneofNinePatch.Project) == DialogResult.OK)
            {
                CloseMe();
            }
        }

        /// <summary>
        /// 触发菜单显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSwitchProject_Click(object sender, EventArgs e)
        {
            // Drops the task menu just below the button, aligned with its left edge.
            this.cmnuChangeTask.Show(this.btnSwitchProject, new Point(0, btnSwitchProject.Height));
        }

        /// <summary>
        /// 系统按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSystemMenu_Click(object sender, EventArgs e)
        {
            //检测是否有ProjectInfo这个控件
            bool isHavePI = false;
            // Scans every child for a ProjectInfo. When the info page is already shown the button
            // closes the form; otherwise it returns to the info page.
            foreach (Control c in this.Controls)
            {
                if (c is ProjectInfo)
                {
                    isHavePI = true;
                }
            }
            //没有则显示项目信息
            if (!isHavePI)
            {
                miProjectInfo_Click(miProjectInfo, new EventArgs());
            }
            else
            {
                //关闭窗体
                CloseMe();
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void CloseMe()
        {
            this.Close();
        }

        /// <summary>
        /// 菜单项目切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miProjectInfo_Click(object sender, System.EventArgs e)
        {
            // One handler serves all six page items: the sender picks which cached page to show,
            // and the page is created only the first time. Initialize and the system button call
            // it with miProjectInfo, so the cast to MenuItem below holds for those calls too.
            Cursor.Current = Cursors.WaitCursor;

            Control ControlToDisPlay = null;
            //项目管理
            if (sender == this.miProjectInfo)
            {
                if (_ProjectInfo == null)
                {
                    _ProjectInfo = new ProjectInfo();
                }
                ControlToDisPlay = this._ProjectInfo;
            }
                //测量设置
            else if (sender == this.miSetting_Survey)
            {
                if (_ctl_Setting_Survey == null)
                {
                    _ctl_Setting_Survey = new ctl_Setting_Survey();
                }
                ControlToDisPlay = this._ctl_Setting_Survey;
            }
                //项目库
            else if (sender == this.miWuccCBRP)
            {
                if (_ctl_Project_ControlLib == null)
                {
                    _ctl_Project_ControlLib = new ctl_Project_ControlLib();
                }
                ControlToDisPlay = this._ctl_Project_ControlLib;
            }
                //放样库
            else if (sender == this.miConfigSolution)
            {
                if (_ctl_Project_StakeLib == null)
                {
                    _ctl_Project_StakeLib = new ctl_Project_StakeLib();
                }
                ControlToDisPlay = this._ctl_Project_StakeLib;
            }
                //坐标库
            else if (sender == this.miDevice)
            {
                if (_ctl_Project_StoreLib == null)
                {
                    _ctl_Project_StoreLib = new ctl_Project_StoreLib();
                }
                ControlToDisPlay = this._ctl_Project_StoreLib;
            }
                //横断面图
            else if (sender == this.miElectronicBubble)
            {
                if (_ctl_Project_CrossSectionTable == null)
                {
                    _ctl_Project_CrossSectionTable = new ctl_Project_CrossSectionTable();
                }
                ControlToDisPlay = this._ctl_Project_CrossSectionTable;
            }
            else
            {
                // Reached only for a sender that is none of the six items; the method returns
                // before the button text or the displayed page is touched.
                MessageBox.Show("项目管理遭遇无法预知的菜单项目.\r\n如果您成功重现,请抛给开发者进行修正.");
                return;
            }

            //设置项目选择按钮的Text
            this.btnSwitchProject.Text = (sender as MenuItem).Text;
            //项目切换
            DisplayControl(ControlToDisPlay);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 导出坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miExportPoints_Click(object sender, EventArgs e)
        {
            FileDialogResult dr = new FileDialogResult();
            DialogResult result = Document.SelectFile(this, false, "请选择要导出的坐标成果文件", "文本文件|*.txt", ref dr);
            // Cancelling the file dialog ends the export before any file is created.
            if (result != DialogResult.OK)
            {
                return;
            }
            // File.CreateText overwrites an existing file at the chosen path; the next line makes
            // every line end with CR LF regardless of the platform default.
            StreamWriter sw = File.CreateText(dr.SelectedFileFullPath);
            sw.NewLine = "\r\n";
            // Header lines with the project name and fixed type fields, followed by a blank line
            // and the survey section.
            sw.WriteLine("#Project=    " + Document.EnvironmentSet.ProjectName + "    4.1");
            sw.WriteLine("#Time Type=2");
            sw.WriteLine("#CoordinateSystem Type=1");
            sw.WriteLine("");
            sw.WriteLine(@"#[Survey]");
            QUADATIADatumPar _datumPara = Document.ProjectData.PosConvert.PanDatumPar;
            QUADATIATempPar _temPara = Document.ProjectData.PosConvert.PanTemPar;
            // The ellipsoid is looked up in the parameter table by the datum's LocalEllips index;
            // A and F are written with 17 decimal places.
            sw.WriteLine("Ellips\tName={0}     A={1:F17}   F={2:F17}",
                _temPara.pEllipser[_datumPara.LocalEllips].Name,
                _temPara.pEllipser[_datumPara.LocalEllips].A,
                _temPara.pEllipser[_datumPara.LocalEllips].F);
            sw.WriteLine("LocalPar\t");
            sw.WriteLine(_datumPara.PPs.GetString());
            sw.WriteLine("SFactor\t");
            sw.WriteLine(_datumPara.SPs.GetString());
            sw.WriteLine("ProMap\t\t");
            // The projection section depends on PaneModel: values 1, 4 and 2 each write a
            // parameter set, 3 writes the grid file name, and any other value leaves only the
            // heading line.
            if (_datumPara.PaneModel == 1)
            {
                sw.WriteLine(_datumPara.FPs.GetString());
            }
            else if (_datumPara.PaneModel == 4)
            {
                sw.WriteLine(_datumPara.FFPs.GetString());
            }
            else if (_datumPara.PaneModel == 2)
            {
                sw.WriteLine(_datumPara.TFPs.GetString());
            }
            else if (_datumPara.PaneModel == 3)
            {
                sw.WriteLine("Name=" + _datumPara.XYGridFile);
            }
            sw.WriteLine("HFix\t\t");
            // The height section follows the same pattern with HFixModel: 1, 2 and 4 write a
            // parameter set, 3 writes the grid file name, and any other value writes nothing after
            // the heading.
            if (_datumPara.HFixModel == 1)
            {
                sw.WriteLine(_datumPara.HPs.GetString());
            }
            else if (_datumPara.HFixModel == 3)
            {
                sw.WriteLine("Name=" + _datumPara.HGridFile);
            }
            else if (_datumPara.HFixModel == 2)
            {
                sw.WriteLine(_datumPara.THPs.GetString());
            }
            else if (_datumPara.HFixModel == 4)
            {
                sw.WriteLine(_datumPara.FHPs.GetString());
            }
            // A blank line separates the parameters from the point list, in which each stored
            // point is written as one line from its ToString.
            sw.WriteLine(String.Empty);
            sw.WriteLine("#PointInfo");

            foreach (StorePoint point in Document.ProjectData.ListStore)
            {
                sw.WriteLine(point.ToString());
            }
            // Closing the writer flushes the buffered lines before the confirmation appears.
            sw.Close();
            //提示
            MessageBox.Show("导出完毕");
        }

        /// <summary>
        /// 关闭时处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmProject_Closing(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 切换输入法, 热键也可以触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIM_Click(object sender, EventArgs e)
        {
            // On Windows CE, with a remembered focus target, the switch state shows or hides the
            // input panel and focus goes back to that control so typing can continue there.
            // Otherwise the switch is turned back off.
            if (Environment.OSVersion.Platform == PlatformID.WinCE && pfc.PreviousControl != null)
            {
                Win32Wrap.ShowSystemIM(this.btnIM.Checked);
                pfc.PreviousControl.Focus();
                return;
            }
            this.btnIM.Checked = false;
        }

        /// <summary>
        /// 刷新坐标库精度,计算特征点成果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 刷新本地坐标库精度ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dlgr = MessageBox.Show(Resources.RefreshPrecisionConfirm, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            // Answering No cancels before any point is recomputed or saved.
            if (dlgr == DialogResult.No)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // Every point is recomputed and saved before the visible list is refreshed, so the
            // refreshed page shows the new values.
            UpdatePointLib();
            ctl_Project_StoreLib fCoordLib = null;
            foreach (Control control in this.Controls)
            {
                //当前窗体是坐标显示窗体
                if (control is ctl_Project_StoreLib)
                {
                    //刷新当前页面
                    fCoordLib = control as ctl_Project_StoreLib;
                    // Reloads the page holding the selected row, found by integer division of the
                    // row index by page_size: row 25 with page_size 10 gives page 2. This happens
                    // only when the store page is currently among the form's controls.
                    fCoordLib.RefreshList(fCoordLib.listviewPoints.SelectRowIndex / fCoordLib.page_size);
                }
            }
            Cursor.Current = Cursors.Default;
            MessageBox.Show(Resources.RefreshPrecisionDone);
        }

        /// <summary>
        /// Recomputes coordinates in place from the stored geodetic values and then saves the control
        /// and store files.
        /// </summary>
        public static void UpdatePointLib()
        {
            // Each stored point is projected from its Blh84 value into Xyh and then shifted by the
            // project's truckpt offsets: a computed x of 1000.0 with Dx 0.5 becomes 999.5.
            foreach (StorePoint point in Document.ProjectData.ListStore)
            {
                Document.BLH2XYh(point.Blh84, ref point.Xyh);
                point.Xyh.x -= Document.ProjectData.truckpt.Dx;
                point.Xyh.y -= Document.ProjectData.truckpt.Dy;
                point.Xyh.h -= Document.ProjectData.truckpt.Dh;
            }

            foreach (ControlPoint point in Document.ProjectData.ListControl)
            {
                // TrueType 0 treats BLH as the source and rebuilds XYh; any other value goes the
                // other way. Control points get no truckpt offset.
                if (point.TrueType == 0)
                {
                    Document.BLH2XYh(point.Blh, ref point.Xyh);
                }
                else
                {
                    Document.xyh2BLH(point.Xyh, ref point.Blh);
                }
            }
            // Both lists are saved only after every point has been recomputed, control list first.
            Document.ProjectData.ListControl.SaveFile();
            Document.ProjectData.ListStore.SaveFile();
        }
        #endregion

        #region --其他--
        /// <summary>
        /// 注册快捷键:菜单快捷键等
        /// </summary>
        protected override void RegistAccelerator()
        {
            // The Print key opens the task menu as the switch button does, and Escape on the form
            // opens the nine-patch menu.
            base.AddKey(this.btnSwitchProject, Keys.Print, new EventHandler(btnSwitchProject_Click));
            base.AddKey(this, Keys.Escape, new EventHandler(Escape_Click));
        }
        /// <summary>
        /// 自动关闭时处理
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Runs the base closing logic first; when that cancels the close, NinePatchGoal is
            // reset to Nothing so the goal set for this close is not kept.
            base.OnClosing(e);
            if (e.Cancel)
            {
                //手气不好,再来一次
                frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
            }
        }

        /// <summary>
        /// 切换子窗体,主要是处理可视控件对应的标签框保存问题
        /// </summary>
        /// <param name="functionControl">指定的功能控件</param>
        /// <returns>是否求解成功</returns>
        protected override bool DisplayControl(Control functionControl)
        {
            // Focus tracking is unregistered before the base switch and registered with this form
            // again afterwards, so it is rebuilt around the controls present once the new page is
            // in place.
            pfc.UnRegist();
            bool result = base.DisplayControl(functionControl);
            pfc.Regist(this);
            return result;
        }

        /// <summary>
        /// 释放所使用的资源。
        /// </summary>
        /// <param name="disposing">为 true 则释放托管资源和非托管资源；为 false 则仅释放非托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container that the panel and the three buttons were created
            // with.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProject));
            this.miProjectInfo = new System.Windows.Forms.MenuItem();
            this.miDevice = new System.Windows.Forms.MenuItem();
            this.cmnuChangeTask = new System.Windows.Forms.ContextMenu();
            this.miSetting_Survey = new System.Windows.Forms.MenuItem();
            this.miSeparator1 = new System.Windows.Forms.MenuItem();
            this.miWuccCBRP = new System.Windows.Forms.MenuItem();
            this.miConfigSolution = new System.Windows.Forms.MenuItem();
            this.miSeparator2 = new System.Windows.Forms.MenuItem();
            this.miElectronicBubble = new System.Windows.Forms.MenuItem();
            this.miSeparator3 = new System.Windows.Forms.MenuItem();
            this.miProjectHelp = new System.Windows.Forms.MenuItem();
            this.miExportPoints = new System.Windows.Forms.MenuItem();
            this.panelEx1 = new PanelEx(this.components);
            this.btnIM = new QUADATIAButton(this.components);
            this.btnSystemMenu = new QUADATIAButton(this.components);
            this.btnSwitchProject = new QUADATIAButton(this.components);
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.miProjectInfo, "miProjectInfo");
            this.miProjectInfo.Click += new System.EventHandler(this.miProjectInfo_Click);
            resources.ApplyResources(this.miDevice, "miDevice");
            this.miDevice.Click += new System.EventHandler(this.miProjectInfo_Click);
            this.cmnuChangeTask.MenuItems.Add(this.miProjectInfo);
            this.cmnuChangeTask.MenuItems.Add(this.miSetting_Survey);
            this.cmnuChangeTask.MenuItems.Add(this.miSeparator1);
            this.cmnuChangeTask.MenuItems.Add(this.miWuccCBRP);
            this.cmnuChangeTask.MenuItems.Add(this.miConfigSolution);
            this.cmnuChangeTask.MenuItems.Add(this.miDevice);
            this.cmnuChangeTask.MenuItems.Add(this.miSeparator2);
            this.cmnuChangeTask.MenuItems.Add(this.miElectronicBubble);
            this.cmnuChangeTask.MenuItems.Add(this.miSeparator3);
            this.cmnuChangeTask.MenuItems.Add(this.miProjectHelp);
            this.cmnuChangeTask.MenuItems.Add(this.miExportPoints);
            resources.ApplyResources(this.miSetting_Survey, "miSetting_Survey");
            this.miSetting_Survey.Click += new System.EventHandler(this.miProjectInfo_Click);
            resources.ApplyResources(this.miSeparator1, "miSeparator1");
            resources.ApplyResources(this.miWuccCBRP, "miWuccCBRP");
            this.miWuccCBRP.Click += new System.EventHandler(this.miProjectInfo_Click);
            resources.ApplyResources(this.miConfigSolution, "miConfigSolution");
            this.miConfigSolution.Click += new System.EventHandler(this.miProjectInfo_Click);
            resources.ApplyResources(this.miSeparator2, "miSeparator2");
            resources.ApplyResources(this.miElectronicBubble, "miElectronicBubble");
            this.miElectronicBubble.Click += new System.EventHandler(this.miProjectInfo_Click);
            resources.ApplyResources(this.miSeparator3, "miSeparator3");
            resources.ApplyResources(this.miProjectHelp, "miProjectHelp");
            this.miProjectHelp.Click += new System.EventHandler(this.刷新本地坐标库精度ToolStripMenuItem_Click);
            resources.ApplyResources(this.miExportPoints, "miExportPoints");
            this.miExportPoints.Click += new System.EventHandler(this.miExportPoints_Click);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(
                        System.Convert.ToInt32(((System.Byte)(192))),
                        System.Convert.ToInt32(((System.Byte)(192))),
                        System.Convert.ToInt32(((System.Byte)(192)))
                    );
            this.panelEx1.BoardColor = System.Drawing.Color.Black;
            this.panelEx1.BoardLine = true;
            this.panelEx1.Controls.Add(this.btnIM);
            this.panelEx1.Controls.Add(this.btnSystemMenu);
            this.panelEx1.Controls.Add(this.btnSwitchProject);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Tag = "无板子绘制到此窗口";
            resources.ApplyResources(this.btnIM, "btnIM");
            this.btnIM.AsSwitch = true;
            this.btnIM.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnIM.BackgroundImage")));
            this.btnIM.ButtonBorder = true;
            this.btnIM.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnIM.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnIM.ButtonBorderWidth = ((int)(1));
            this.btnIM.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnIM.ButtonTransparanceBackground = true;
            this.btnIM.Checked = false;
            this.btnIM.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIM.FlatApperance = false;
            this.btnIM.Name = "btnIM";
            this.btnIM.Click += new System.EventHandler(this.btnIM_Click);
            resources.ApplyResources(this.btnSystemMenu, "btnSystemMenu");
            this.btnSystemMenu.AsSwitch = false;
            this.btnSystemMenu.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSystemMenu.BackgroundImage")));
            this.btnSystemMenu.ButtonBorder = true;
            this.btnSystemMenu.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnSystemMenu.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSystemMenu.ButtonBorderWidth = ((int)(1));
            this.btnSystemMenu.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSystemMenu.ButtonTransparanceBackground = true;
            this.btnSystemMenu.Checked = false;
            this.btnSystemMenu.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSystemMenu.FlatApperance = false;
            this.btnSystemMenu.ForeColor = System.Drawing.Color.White;
            this.btnSystemMenu.Name = "btnSystemMenu";
            this.btnSystemMenu.Tag = "系统参数";
            this.btnSystemMenu.Click += new System.EventHandler(this.btnSystemMenu_Click);
            resources.ApplyResources(this.btnSwitchProject, "btnSwitchProject");
            this.btnSwitchProject.AsSwitch = false;
            this.btnSwitchProject.BackColor = System.Drawing.Color.FromArgb(
                        System.Convert.ToInt32(((System.Byte)(192))),
                        System.Convert.ToInt32(((System.Byte)(192))),
                        System.Convert.ToInt32(((System.Byte)(192)))
                    );
            this.btnSwitchProject.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSwitchProject.BackgroundImage")));
            this.btnSwitchProject.ButtonBorder = true;
            this.btnSwitchProject.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnSwitchProject.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btnSwitchProject.ButtonBorderWidth = ((int)(1));
            this.btnSwitchProject.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSwitchProject.ButtonTransparanceBackground = false;
            this.btnSwitchProject.Checked = false;
            this.btnSwitchProject.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSwitchProject.FlatApperance = false;
            this.btnSwitchProject.ForeColor = System.Drawing.Color.White;
            this.btnSwitchProject.Name = "btnSwitchProject";
            this.btnSwitchProject.Tag = "切换项目";
            this.btnSwitchProject.Click += new System.EventHandler(this.btnSwitchProject_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmProject";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmProject_Closing);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
