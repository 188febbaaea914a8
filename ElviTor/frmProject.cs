/*
 * Hosts a project workspace that shows one page control at a time, chosen from a context menu
 * under the desk button, for project info, survey settings and the point libraries. Only one
 * instance exists: MyShowDialog builds it on first use and reuses it on every later call. Each
 * page is created the first time it is picked and is then kept in a field for reuse. When the form
 * has no owning Boss it runs standalone: it parks itself off screen, posts itself a private
 * message and closes once that message arrives. The menu also recomputes the stored point
 * libraries' coordinates and exports the conversion parameters and store points to a text file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;

using QUADATIA.CoordLib;
using QUADATIA.Data;
using QUADATIA.StaticMethod;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using ElviTor.Properties;

namespace ElviTor
{
    /// <summary>
    ///管理对工程的操作,它并不处理每条具体的信息记录
    /// </summary>
    public class frmProject : FormEx
    {
        #region Windows Forms Designer generated code
        /// <summary>
        /// Releases the designer component container only on an explicit dispose, then defers to
        /// the base form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProject));
            this.menuItemProjectInfo = new System.Windows.Forms.MenuItem();
            this.menuItemStorePointLibrary = new System.Windows.Forms.MenuItem();
            this.menuDeskMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemDatumSet = new System.Windows.Forms.MenuItem();
            this.menuItemSplit1 = new System.Windows.Forms.MenuItem();
            this.menuItemControlPointLibrary = new System.Windows.Forms.MenuItem();
            this.menuItemStakePointLibrary = new System.Windows.Forms.MenuItem();
            this.menuItemSplit2 = new System.Windows.Forms.MenuItem();
            this.menuItemPowerPointLib = new System.Windows.Forms.MenuItem();
            this.menuItemSectionPtLib = new System.Windows.Forms.MenuItem();
            this.menuItemCrossSectionTable = new System.Windows.Forms.MenuItem();
            this.menuItemSplit3 = new System.Windows.Forms.MenuItem();
            this.menuItemUpdateLib = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.panelEx1 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.buttonDesk = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.buttonExit = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuItemProjectInfo
            // 
            resources.ApplyResources(this.menuItemProjectInfo, "menuItemProjectInfo");
            this.menuItemProjectInfo.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // menuItemStorePointLibrary
            // 
            resources.ApplyResources(this.menuItemStorePointLibrary, "menuItemStorePointLibrary");
            this.menuItemStorePointLibrary.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // menuDeskMenu
            // 
            this.menuDeskMenu.MenuItems.Add(this.menuItemProjectInfo);
            this.menuDeskMenu.MenuItems.Add(this.menuItemDatumSet);
            this.menuDeskMenu.MenuItems.Add(this.menuItemSplit1);
            this.menuDeskMenu.MenuItems.Add(this.menuItemControlPointLibrary);
            this.menuDeskMenu.MenuItems.Add(this.menuItemStakePointLibrary);
            this.menuDeskMenu.MenuItems.Add(this.menuItemStorePointLibrary);
            this.menuDeskMenu.MenuItems.Add(this.menuItemSplit2);
            this.menuDeskMenu.MenuItems.Add(this.menuItemPowerPointLib);
            this.menuDeskMenu.MenuItems.Add(this.menuItemSectionPtLib);
            this.menuDeskMenu.MenuItems.Add(this.menuItemCrossSectionTable);
            this.menuDeskMenu.MenuItems.Add(this.menuItemSplit3);
            this.menuDeskMenu.MenuItems.Add(this.menuItemUpdateLib);
            this.menuDeskMenu.MenuItems.Add(this.menuItem4);
            // 
            // menuItemDatumSet
            // 
            resources.ApplyResources(this.menuItemDatumSet, "menuItemDatumSet");
            this.menuItemDatumSet.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // menuItemSplit1
            // 
            resources.ApplyResources(this.menuItemSplit1, "menuItemSplit1");
            // 
            // menuItemControlPointLibrary
            // 
            resources.ApplyResources(this.menuItemControlPointLibrary, "menuItemControlPointLibrary");
            this.menuItemControlPointLibrary.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // menuItemStakePointLibrary
            // 
            resources.ApplyResources(this.menuItemStakePointLibrary, "menuItemStakePointLibrary");
            this.menuItemStakePointLibrary.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // menuItemSplit2
            // 
            resources.ApplyResources(this.menuItemSplit2, "menuItemSplit2");
            // 
            // menuItemPowerPointLib
            // 
            resources.ApplyResources(this.menuItemPowerPointLib, "menuItemPowerPointLib");
            this.menuItemPowerPointLib.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // menuItemSectionPtLib
            // 
            resources.ApplyResources(this.menuItemSectionPtLib, "menuItemSectionPtLib");
            this.menuItemSectionPtLib.Click += new System.EventHandler(this.MenuItem_Click);
            // menuItemCrossSectionTable (横断面表, from the road edition)
            this.menuItemCrossSectionTable.Text = "横断面表";
            this.menuItemCrossSectionTable.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // menuItemSplit3
            // 
            resources.ApplyResources(this.menuItemSplit3, "menuItemSplit3");
            // 
            // menuItemUpdateLib
            // 
            resources.ApplyResources(this.menuItemUpdateLib, "menuItemUpdateLib");
            this.menuItemUpdateLib.Click += new System.EventHandler(this.OnMenu_UpDataPointLib);
            // 
            // menuItem4
            // 
            resources.ApplyResources(this.menuItem4, "menuItem4");
            this.menuItem4.Click += new System.EventHandler(this.OnMenu_Export);
            // 
            // panelEx1
            // 
            this.panelEx1.BoardColor = System.Drawing.Color.Black;
            this.panelEx1.BoardLine = true;
            this.panelEx1.Controls.Add(this.buttonDesk);
            this.panelEx1.Controls.Add(this.buttonExit);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Tag = "ElviTor Control";
            // 
            // buttonDesk
            // 
            this.buttonDesk.AsSwitch = false;
            this.buttonDesk.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonDesk.ButtonBackground")));
            this.buttonDesk.ButtonBorder = true;
            this.buttonDesk.ButtonBorderColor = System.Drawing.Color.Black;
            this.buttonDesk.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.buttonDesk.ButtonBorderWidth = 1;
            this.buttonDesk.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonDesk.ButtonTransparanceBackground = false;
            this.buttonDesk.Checked = false;
            this.buttonDesk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonDesk.FlatApperance = false;
            this.buttonDesk.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonDesk, "buttonDesk");
            this.buttonDesk.Name = "buttonDesk";
            this.buttonDesk.Tag = "ElviTor Control";
            this.buttonDesk.Click += new System.EventHandler(this.ButtonDesk_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.AsSwitch = false;
            this.buttonExit.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonExit.ButtonBackground")));
            this.buttonExit.ButtonBorder = true;
            this.buttonExit.ButtonBorderColor = System.Drawing.Color.Black;
            this.buttonExit.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonExit.ButtonBorderWidth = 1;
            this.buttonExit.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonExit.ButtonTransparanceBackground = true;
            this.buttonExit.Checked = false;
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonExit.FlatApperance = false;
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.ForeColor = System.Drawing.Color.White;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Tag = "ElviTor Control";
            this.buttonExit.Click += new System.EventHandler(this.Buttonexit_Click);
            // 
            // frmProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmProject";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing_FrmProject);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 属性、字段

        /// <summary>
        /// Private message id that Initialize posts to this window and GetNewMessage_HandleNothing
        /// recognises.
        /// </summary>
        const int WM_GETNEWMESSAGE = 0x502;

        /// <summary>
        /// Single shared instance, created by the first MyShowDialog call and reused after that.
        /// </summary>
        static frmProject m_Projectpattern;  //进入的时候就是他
        PreviousFocusedControl m_LastFocused = new PreviousFocusedControl();  //在关闭时强制还原最后一个编辑的表格



        //接下来是主窗口上的控件
        //先是没有实际添加进Control的主控件
        ProjectInfo m_ctl_Proper;
        /// <summary>
        /// Page controls stay null until their menu item is first chosen in MenuItem_Click, so code
        /// that touches them must check for null first.
        /// </summary>
        ctl_Project_ControlLib m_ctl_ControlLib;
        ctl_Project_StakeLib m_ctl_StakeLib;
        ctl_Project_StoreLib m_ctl_StoreLib;
        ctl_Project_PowerPointsTable m_ctl_TranseMeridian;
        ctl_Project_SectionPtLib m_ctl_SectionPtLib;
        ctl_Project_CrossSectionTable m_ctl_CrossSectionTable;
        ctl_Setting_Survey m_ctl_SetSurvey;

        //菜单
        IContainer components;
        ContextMenu menuDeskMenu;   //工具菜单
        PanelEx panelEx1;
        QUADATIAButton buttonDesk;
        public MenuItem menuItemProjectInfo;
        public MenuItem menuItemStorePointLibrary;
        public MenuItem menuItemStakePointLibrary;
        public MenuItem menuItemControlPointLibrary;
        public MenuItem menuItemDatumSet;
        public MenuItem menuItemUpdateLib;
        public MenuItem menuItemPowerPointLib;
        MenuItem menuItemSplit1;
        QUADATIAButton buttonExit;
        MenuItem menuItemSectionPtLib;
        MenuItem menuItemCrossSectionTable;
        private MenuItem menuItemSplit2;
        private MenuItem menuItemSplit3;
        private MenuItem menuItem4;


        #endregion



        private frmProject()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            //坚决不允许关闭了打开,凡是要关闭的,都直接隐藏掉第N次保存空间的
            //以省去在Show中进行的分配空间工作
            KeepWhenClosing = true;
        }

        /// <summary>
        /// Runs after base initialization: hides the soft keyboard, opens the project info page
        /// and, in standalone mode, arranges for the form to close itself.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            //先确保关闭掉软键盘,节省空间
            Win32Wrap.ShowSystemIM(false);

            //开机默认指向项目信息
            MenuItem_Click(menuItemProjectInfo, new EventArgs());
            //如果本窗口不是测量操作界面的下属的话,那么就是独立模式了,
            //这时如果没有新的消息,那么就强制自己稍稍延迟一下,以便让别人有机会进入
            if (Boss == this || Boss == null)
            {
                //如果当前窗体没有获得任何消息的话,那就强制自己发送一个
                MessageFilterManager.MsgFilterMap[this.Handle].GetNewMessage
                    += new QUADATIA.Win32.Win32API.WndProc(GetNewMessage_HandleNothing);
                // Posting rather than calling directly lets the form's message loop start before
                // the handler closes the window.
                QUADATIA.Win32.Win32API.PostMessage(this.Handle.ToInt32(), WM_GETNEWMESSAGE, 0, 0);
            }
            // The export menu item is removed on Windows CE, so OnMenu_Export can only be reached
            // on other platforms.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
                menuDeskMenu.MenuItems.Remove(this.menuItem4);
        }
        /// <summary>
        /// Handles the posted message once: it unsubscribes before closing so a repeat cannot close
        /// again, and returns 1 for that message and 0 for any other.
        /// </summary>
        int GetNewMessage_HandleNothing(IntPtr hWnd, uint msg, uint wParam, int lParam)
        {
            if (msg == WM_GETNEWMESSAGE)
            {
                MessageFilterManager.MsgFilterMap[this.Handle].GetNewMessage
                    -= new QUADATIA.Win32.Win32API.WndProc(GetNewMessage_HandleNothing);
                //这个窗口只存在几毫秒钟就消失掉了
                Close();
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Only the first UserControlEx found is removed, which matches DisplayControl showing a
        /// single page at a time.
        /// </summary>
        protected override void Release()
        {
            foreach (Control ctl in Controls)
            {
                UserControlEx ctlEx = ctl as UserControlEx;
                if (ctlEx == null) continue;
                Controls.Remove(ctlEx);
                break;
            }//本函数目的是将已经加进来的主控件剔除掉

            //接下来关闭软键盘
            Win32Wrap.ShowSystemIM(false);

            base.Release();
        }

        #region 对外接口
        /// <summary>
        /// Shows a wait cursor only while the form may be under construction, sets the owner, then
        /// shows it modally.
        /// </summary>
        public static DialogResult MyShowDialog(Form boss)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (m_Projectpattern == null)
            {
                m_Projectpattern = new frmProject();//构造本窗口
            }
            Cursor.Current = Cursors.Default;
            m_Projectpattern.Boss = boss;
            return m_Projectpattern.ShowDialog();
        }
        #endregion

        /// <summary>
        /// In standalone mode the form is placed fully off screen, beyond its own size. For
        /// example, a 240 by 320 form goes to (-340, -420). Otherwise the base layout applies.
        /// </summary>
        protected override void Adjust()
        {
            if (Boss == this || Boss == null)
            {
                this.Location = new Point(-Width - 100, -Height - 100);
                return;
            }
            base.Adjust();
        }

        /// <summary>
        /// Bound to the Escape key in RegistAccelerator; closes the form only when the nine-patch
        /// dialog returns OK.
        /// </summary>
        private void frmMonitor_EnterKey(object sender, EventArgs e)
        {

            if (frmNinePatch.MyShowDialog(this, OneofNinePatch.Project) == DialogResult.OK)
                ExitByCollection();

        }


        private void ButtonDesk_Click(object sender, EventArgs e)
        {
            // Drops the menu just below the button by offsetting it by the button height.
            menuDeskMenu.Show(buttonDesk, new Point(0, buttonDesk.Height));
        }
        /// <summary>
        /// Exiting takes two steps: from any other page the first press returns to project info,
        /// and only a press made while that page is shown closes the form.
        /// </summary>
        private void Buttonexit_Click(object sender, EventArgs e)
        {
            bool bHaveProperPage = false;
            foreach (Control ctl in this.Controls)
            {
                if (ctl is ProjectInfo)
                {
                    bHaveProperPage = true;
                    break; // 一发现就退出

                }
            }
            if (!bHaveProperPage)
            {
                MenuItem_Click(this.menuItemProjectInfo, new EventArgs());
            }
            else
                ExitByCollection();
        }

        void ExitByCollection()
        {
            Close();
        }

        /// <summary>
        /// Dispatches on the sender's identity, so only these menu item instances are recognised.
        /// Each page is built once and reused. The button caption takes the chosen item's text, so
        /// it names the page on show.
        /// </summary>
        public void MenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Control ctlNeed = null;
            if (sender == menuItemProjectInfo)
            {
                if (m_ctl_Proper == null)
                    m_ctl_Proper = new ProjectInfo();
                ctlNeed = m_ctl_Proper;
            }
            else if (sender == menuItemDatumSet)
            {
                if (m_ctl_SetSurvey == null)
                    m_ctl_SetSurvey = new ctl_Setting_Survey();
                ctlNeed = m_ctl_SetSurvey;
            }
            else if (sender == menuItemControlPointLibrary)
            {
                if (m_ctl_ControlLib == null)
                    m_ctl_ControlLib = new ctl_Project_ControlLib();
                ctlNeed = m_ctl_ControlLib;
            }
            else if (sender == menuItemStakePointLibrary)
            {
                if (m_ctl_StakeLib == null)
                    m_ctl_StakeLib = new ctl_Project_StakeLib();
                ctlNeed = m_ctl_StakeLib;
            }
            else if (sender == menuItemStorePointLibrary)
            {
                if (m_ctl_StoreLib == null)
                    m_ctl_StoreLib = new ctl_Project_StoreLib();
                ctlNeed = m_ctl_StoreLib;
            }
            else if (sender == menuItemPowerPointLib)
            {
                if (m_ctl_TranseMeridian == null)
                    m_ctl_TranseMeridian = new ctl_Project_PowerPointsTable();
                ctlNeed = m_ctl_TranseMeridian;
            }
            else if (sender == menuItemSectionPtLib)
            {
                if (m_ctl_SectionPtLib == null)
                    m_ctl_SectionPtLib = new ctl_Project_SectionPtLib();
                ctlNeed = m_ctl_SectionPtLib;
            }
            else if (sender == menuItemCrossSectionTable)
            {
                if (m_ctl_CrossSectionTable == null)
                    m_ctl_CrossSectionTable = new ctl_Project_CrossSectionTable();
                ctlNeed = m_ctl_CrossSectionTable;
            }
            else
            {
                // Any other sender shows a message and returns before the caption or the page
                // changes.
                MessageBox.Show("未知菜单项");
                return;
            }

            buttonDesk.Text = (sender as MenuItem).Text;

            DisplayControl(ctlNeed);
            Cursor.Current = Cursors.Default;
        }

        private void OnClosing_FrmProject(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        /// <summary>
        /// Asks for confirmation first; answering No leaves all data untouched.
        /// </summary>
        void OnMenu_UpDataPointLib(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.UpDataStore,
                "更新数据供参考",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1) == DialogResult.No)
                return;
            Cursor.Current = Cursors.WaitCursor;
            UpdatePointLib();

            // Only pages already created are refreshed. The store and section pages stay on their
            // current page, and the power point table is updated from 0.
            if (m_ctl_StoreLib != null)
                m_ctl_StoreLib.RefreshList(m_ctl_StoreLib.CurPage);
            if (m_ctl_TranseMeridian != null)
                m_ctl_TranseMeridian.UpdateList(0);
            if (m_ctl_SectionPtLib != null)
                m_ctl_SectionPtLib.RefreshList(m_ctl_SectionPtLib.CurPage);

            Cursor.Current = Cursors.Default;
            MessageBox.Show(Resources.UpData);
        }

        /// <summary>
        /// Writes a plain-text report of the project name, the datum conversion parameters and
        /// every store point to a file the user chooses.
        /// </summary>
        void OnMenu_Export(object sender, EventArgs e)
        {
            FileDialogResult m_FileDialogResult = new FileDialogResult();
            // The suggested file name is a new GUID in "N" format, 32 hex digits with no hyphens,
            // so each export gets a fresh default name.
            DialogResult result = Document.SelectFile(
            this, false, "文本(*.txt)|*.txt", Guid.NewGuid().ToString("N") + ".txt", ref m_FileDialogResult);
            if (result != DialogResult.OK)
                return;
            var fileStream = File.CreateText(m_FileDialogResult.SelectedFileFullPath);
            // Lines end with a bare line feed rather than the platform default.
            fileStream.NewLine = "\n";
            fileStream.WriteLine("项目名称:\t" + Document.EnvironmentSet.ProjectName + "\t之设计平面坐标点位");
            fileStream.WriteLine("");
            fileStream.WriteLine("");
            fileStream.WriteLine("");
            fileStream.WriteLine("转换参数:");
            var datumPar = Document.ProjectData.PosConvert.PanDatumPar;
            var temPar = Document.ProjectData.PosConvert.PanTemPar;

            // The ellipsoid name is right-aligned in 9 characters, the semi-major axis in 11 with
            // 3 decimals, and the flattening in 15 with 9 decimals.
            fileStream.WriteLine("{0,9}椭球   长轴：{1,11:F3}    扁率：{2,15:F9}",
                temPar.pEllipser[datumPar.LocalEllips].Name,
                temPar.pEllipser[datumPar.LocalEllips].A,
                temPar.pEllipser[datumPar.LocalEllips].F);
            fileStream.WriteLine("固定模型:");
            fileStream.WriteLine(datumPar.PPs.GetString());
            fileStream.WriteLine("七参数:");
            fileStream.WriteLine(datumPar.SPs.GetString());
            fileStream.WriteLine("网格            纬差(度)幂 纬差(度)-2幂 经差(度)幂  经差(度)-2幂");
            // Only PaneModel values 1, 4 and 2 write a grid parameter row; any other value leaves
            // just the header line.
            if (datumPar.PaneModel == 1)
                fileStream.WriteLine(datumPar.FPs.GetString());
            else if (datumPar.PaneModel == 4)
                fileStream.WriteLine(datumPar.FFPs.GetString());
            else if (datumPar.PaneModel == 2)
                fileStream.WriteLine(datumPar.TFPs.GetString());

            fileStream.WriteLine("高程拟合平面参数:	C0     C1     C2");
            // The height fitting parameters are written only when HFixModel is 1.
            if (datumPar.HFixModel == 1)
                fileStream.WriteLine(datumPar.HPs.GetString());

            fileStream.WriteLine(string.Empty);
            fileStream.WriteLine("设计平面点（注：该点未经过重合度校正）：");
            foreach (StorePoint pt in Document.ProjectData.ListStore)
            {
                fileStream.WriteLine(pt.ToString());
            }
            fileStream.Close();
            MessageBox.Show("导成Text成功");
        }
        /// <summary>
        /// Recomputes the derived coordinates of each library from its stored geodetic or plane
        /// values, then saves each list to its file.
        /// </summary>
        public static void UpdatePointLib()
        {
            //库
            foreach (StorePoint pt in Document.ProjectData.ListStore)
            {
                Document.BLH2XYh(pt.Blh84, ref pt.Xyh);
                // Store points get plane coordinates shifted by the project's truckpt offsets. For
                // example, x 1000.0 with Dx 2.5 becomes 997.5.
                pt.Xyh.x -= Document.ProjectData.truckpt.Dx;
                pt.Xyh.y -= Document.ProjectData.truckpt.Dy;
                pt.Xyh.h -= Document.ProjectData.truckpt.Dh;
            }
            Document.ProjectData.ListStore.SaveFile();
            //栅格点
            foreach (PowerPoint pt in Document.ProjectData.ListPowerPoint)
            {
                // Only power points taken from GPS are recomputed; any other power point keeps its
                // plane coordinates.
                if (!pt.IsFromGPS)
                    continue;
                Document.BLH2XYh(pt.Blh84, ref pt.Xyh);
            }
            //控制点
            foreach (ControlPoint pt in Document.ProjectData.ListControl)
            {
                // As when the project is opened: a TrueType of 0 converts BLH to plane coordinates,
                // XYZ converts the other way, and an XYH point keeps both its x/y/h and its B/L/H.
                if (pt.TrueType == 0)
                    Document.BLH2XYh(pt.Blh, ref pt.Xyh);
                else if (pt.TrueType == HDPoint.PropertyType.XYZ)
                {
                    // XYZ control points convert from plane coordinates back to BLH, the opposite
                    // direction to TrueType 0.
                    Document.xyh2BLH(pt.Xyh, ref pt.Blh);
                }
            }
            // The control and power point lists are saved only after both loops finish; TSP points
            // are converted and saved last.
            Document.ProjectData.ListControl.SaveFile();
            Document.ProjectData.ListPowerPoint.SaveFile();
            //TSP点
            foreach (TSPPoint pt in Document.ProjectData.listStoreTSP)
            {
                Document.BLH2XYh(pt.Blh84, ref pt.Xyh);
            }
            Document.ProjectData.listStoreTSP.SaveFile();
        }
        /// <summary>
        /// Print opens the desk menu, and Escape opens the nine-patch dialog handled by
        /// frmMonitor_EnterKey.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(buttonDesk, Keys.Print, this.ButtonDesk_Click);
            AddKey(this, Keys.Escape, this.frmMonitor_EnterKey);
        }

        /// <summary>
        /// When the close is cancelled, the nine-patch target is reset to Nothing so no pending
        /// navigation remains.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            if (e.Cancel == true)
                frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
        }
        /// <summary>
        /// Focus tracking is released before the page switch and registered again on this form
        /// afterwards, so the last edited control is tracked on the page now shown.
        /// </summary>
        protected override bool DisplayControl(Control functionControl)
        {
            m_LastFocused.UnRegist();
            bool bRes = base.DisplayControl(functionControl);
            m_LastFocused.Regist(this);
            return bRes;
        }
    }
}
