/*
 * Keeps one reused modal settings window that swaps setting pages into its body from a context
 * menu. MyShowDialog creates the single instance on first use and sets its Boss before ShowDialog.
 * Initialize and Release both go through menuItem_Click to bring the survey page to the front.
 * menuItem_Click builds each page the first time it is chosen and passes it to DisplayControl,
 * which pauses focus tracking during the swap. When Boss is null or the form itself, the window
 * moves off-screen and posts itself a message whose handler closes it. A separate menu entry
 * copies or loads a coordinate conversion file and can then rebuild the point library.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using ElviTor.Properties;
using QUADATIA.Win32;
using QUADATIA.StaticMethod;

namespace ElviTor
{
    /// <summary>
    /// 设置页面的窗口
    /// </summary>
    public partial class frmSetting : QUADATIA.UI.Controls.FormEx
    {
        /// <summary>
        /// 全局唯一实例
        /// </summary>
        static frmSetting instance = null;
        /// <summary>
        /// Setting pages are created lazily by menuItem_Click and stay null until first chosen;
        /// because the single instance is kept when closing, each page object is reused on every
        /// later show.
        /// </summary>
        ctl_Setting_Survey ctlSurvey;
        ctl_Setting_CalcSurveyParam ctlCalcSurveyParam;
        ctl_Setting_CheckPointParameter ctlCheckPointParameter;
        ctl_Setting_TruckPointParameter ctlTruckPointParameter;
        ctl_Setting_CalcPlanePara ctlCalcPlanePara;
        ctlHeightFix ctlHeightFixPage;
        ctl_Setting_Survey_Secret ctlSurveySecret;
        /// <summary>
        /// 获得控件当前聚焦情况，以便在点击完成界面之后，重新将焦点赋予这些控件
        /// </summary>
        QUADATIA.UI.PreviousFocusedControl previousFocusedControl = new QUADATIA.UI.PreviousFocusedControl();
        /// <summary>
        /// Designer使用的唯一构造函数，手动编辑软件时不要删除（设计界面显示用）
        /// </summary>
        private frmSetting()
        {
            // Hidden before the designer code runs, so the form does not flash while its controls
            // are being built.
            Visible = false;
            InitializeComponent();

            //表示程序关闭时，不要DISPOSE掉本对象
            KeepWhenClosing = true;

            // The item is taken out of the context menu right after creation, so the user cannot
            // reach it from the menu, but menuItem_Click still knows how to build its page if it
            // is sent as sender.
            menuFunctions.MenuItems.Remove(menuSurveySecret);
        }

        /// <summary>
        /// 窗口加载时初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Enabled only while the GPS document reports a connection, checked again on every
            // load.
            menuSurveySecret.Enabled = Document.Gps.IsConnected;

            Win32Wrap.ShowSystemIM(false);

            // Every load starts on the survey page, and the menu button's caption is reset to
            // match.
            instance.menuItem_Click(instance.menuSurvey, new EventArgs());

            // With no real owner the form only needs to open and close at once: it listens for the
            // posted message 0x502 on its own handle, and OnNewMessage closes the window when that
            // message arrives.
            if (Boss == this || Boss == null)
            {
                MessageFilterManager.MsgFilterMap[Handle].GetNewMessage += OnNewMessage;
                Win32API.PostMessage(Handle.ToInt32(), 0x502, 0, 0);
            }
        }

        /// <summary>
        /// 收到自定义消息后，解除监听并关闭窗口
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="msg"></param>
        /// <param name="wp"></param>
        /// <param name="lp"></param>
        /// <returns></returns>
        int OnNewMessage(IntPtr hWnd, uint msg, uint wp, int lp)
        {
            // Only 0x502 is handled; returning 0 for any other message leaves it to normal
            // processing.
            if (msg == 0x502)
            {
                // Unsubscribing before Close undoes the subscription made in Initialize, so a
                // later self-close on this reused instance does not find a stale handler still
                // attached.
                MessageFilterManager.MsgFilterMap[Handle].GetNewMessage -= OnNewMessage;
                Close();
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 窗口关闭时，进行清理
        /// </summary>
        protected override void Release()
        {
            // Hides the system input panel and resets to the survey page on close, so the next
            // show does not inherit an open keyboard or the last page used.
            Win32Wrap.ShowSystemIM(false);
            menuItem_Click(instance.menuSurvey, new EventArgs());
            base.Release();
        }

        /// <summary>
        /// 该窗口的显示方式，全局唯一
        /// </summary>
        /// <param name="bossControl"></param>
        /// <returns></returns>
        public static DialogResult MyShowDialog(Control bossControl)
        {
            // The wait cursor covers only the first construction; later calls reuse the existing
            // instance and skip the cost.
            Cursor.Current = Cursors.WaitCursor;
            if (instance == null)
            {
                instance = new frmSetting();
            }
            Cursor.Current = Cursors.Default;
            // Boss is reassigned on every call, so a null or self owner makes Initialize and
            // Adjust take their self-closing, off-screen path.
            instance.Boss = bossControl;
            return instance.ShowDialog();
        }

        /// <summary>
        /// 对窗体的位置进行调整，询问框未显示时，由于自己也没有显示
        /// 所以自己移到外头去，不能影响到询问框的显示
        /// </summary>
        protected override void Adjust()
        {
            if (Boss == this || Boss == null)
            {
                // Moves the form fully off-screen by its own size plus 100 pixels, for example a
                // 240x320 form goes to (-340, -420), so it cannot cover a dialog that is being
                // shown.
                Location = new Point(-Width - 100, -Height - 100);
            }
            else
            {
                base.Adjust();
            }
        }

        /// <summary>
        /// 点击完成按钮，关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 点击打开菜单，显示菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            // Opens the menu just under the button, anchored at its bottom-left corner.
            menuFunctions.Show(btnMenu, new Point(0, btnMenu.Height));
        }

        /// <summary>
        /// 菜单选项被点击，显示相互页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem_Click(object sender, EventArgs e)
        {
            // Remains null when the sender matches none of the page items; that case shows a
            // message and returns before any switch happens.
            Control functionControl = null;
            Cursor.Current = Cursors.WaitCursor;
            if (sender == menuSurvey)
            {
                // Only the survey page is refreshed with UpdateCtl when it is reused, so it shows
                // values that may have changed, for example after a coordinate file load. The
                // other pages are shown exactly as they were left.
                if (ctlSurvey == null)
                {
                    ctlSurvey = new ctl_Setting_Survey();
                }
                else
                {
                    ctlSurvey.UpdateCtl();
                }
                functionControl = ctlSurvey;
            }
            else if (sender == menuCalcSurveyParam)
            {
                if (ctlCalcSurveyParam == null)
                {
                    ctlCalcSurveyParam = new ctl_Setting_CalcSurveyParam();
                }
                functionControl = ctlCalcSurveyParam;
            }
            else if (sender == menuCalcPlanePara)
            {
                if (ctlCalcPlanePara == null)
                {
                    ctlCalcPlanePara = new ctl_Setting_CalcPlanePara();
                }
                functionControl = ctlCalcPlanePara;
            }
            else if (sender == menuHeightFix)
            {
                if (ctlHeightFixPage == null)
                {
                    ctlHeightFixPage = new ctlHeightFix();
                }
                functionControl = ctlHeightFixPage;
            }
            else if (sender == menuCheckPoint)
            {
                if (ctlCheckPointParameter == null)
                {
                    ctlCheckPointParameter = new ctl_Setting_CheckPointParameter();
                }
                functionControl = ctlCheckPointParameter;
            }
            else if (sender == menuTruckPoint)
            {
                if (ctlTruckPointParameter == null)
                {
                    ctlTruckPointParameter = new ctl_Setting_TruckPointParameter();
                }
                functionControl = ctlTruckPointParameter;
            }
            else if (sender == menuSurveySecret)
            {
                if (ctlSurveySecret == null)
                {
                    ctlSurveySecret = new ctl_Setting_Survey_Secret();
                }
                functionControl = ctlSurveySecret;
            }
            Cursor.Current = Cursors.Default;
            if (functionControl == null)
            {
                MessageBox.Show(ElviTor.Properties.Resources.KYcykinrdM());
                return;
            }
            // The caption is taken from the text after the first space. "1 Survey" gives index 1
            // and Substring(1) gives " Survey", keeping the space. Text with no space falls back
            // to index 0 and is used whole.
            string menuText = (sender as MenuItem).Text;
            int index = menuText.IndexOf(' ');
            if (index < 0)
            {
                index = 0;
            }
            //只有设置成功了，才也改变按钮的显示文字
            if (DisplayControl(functionControl))
            {
                // If DisplayControl reports failure, the old caption stays, so the button never
                // names a page that is not shown.
                btnMenu.Text = menuText.Substring(index);
            }
        }

        /// <summary>
        /// 加载坐标转换文件的菜单被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuLoadCoordFile_Click(object sender, EventArgs e)
        {
            LoadCoordinateFile();
        }

        /// <summary>
        /// CE系统下，打开系统键盘的处理
        /// 打开系统键盘时，并不会侦测此时是什么控件有焦点，所以对此进行记录，然后显示系统键盘，
        /// 将控件重新置为获取焦点状态，再接收键盘输入，之后关闭键盘的时候也要记得重新获取焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInputMethod_Click(object sender, EventArgs e)
        {
            // The input panel is only toggled on Windows CE, and only when a previously focused
            // control was recorded, so focus can go back to that control after the panel opens or
            // closes.
            if (Environment.OSVersion.Platform == PlatformID.WinCE && previousFocusedControl.PreviousControl != null)
            {
                Win32Wrap.ShowSystemIM(btnInputMethod.Checked);
                previousFocusedControl.PreviousControl.Focus();
            }
            else
            {
                // On any other platform, or with nothing to refocus, the switch is forced back off
                // so its checked state does not suggest an open keyboard.
                btnInputMethod.Checked = false;
            }
        }

        /// <summary>
        /// 窗口关闭时，如果是取消关闭，则重置九宫格的目标
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The base handler runs first and may cancel the close. Only then is the nine-patch
            // goal cleared, so a cancelled close leaves no pending goal behind.
            base.OnClosing(e);
            if (e.Cancel == true)
            {
                frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
            }
        }
        /// <summary>
        /// 以跳出一个文件对话框的方式，选择坐标转换文件并读取
        /// 读取成功后保存设置，并提示是否现在更新点库
        /// </summary>
        private void LoadCoordinateFile()
        {
            // The file dialog browses the application's Ref folder, while the active coordinate
            // file lives in the project's Ref folder. The copy step below moves a selected file
            // from one to the other.
            string directory = Document.GetPath(Document.EnvironmentSet.ApplicationPath) + @"\Ref";
            ListFileDialogResult result = new ListFileDialogResult();
            DialogResult dr = Document.SelectFile(this, Resources.anb(), Resources.YBVOD6dPbd(), directory, ref result);
            if (dr == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                bool loadResult = false;
                string newFilePostfix = Path.GetExtension(result.SelectedFileFullPath);
                //坐标转换文件
                if (string.Compare(newFilePostfix, Path.GetExtension(Settings.Default.TransESardst), true) == 0)
                {
                    //当前系统中坐标转换名
                    string oldDatumName = Document.ProjectData.PosConvert.DatumName;
                    // Both names are compared by extension without regard to case. A name whose
                    // extension differs from the selected file's gets a suffix appended, so the
                    // paths built below name actual files.
                    if (string.Compare(newFilePostfix, Path.GetExtension(oldDatumName), true) != 0)
                    {
                        oldDatumName = oldDatumName + ElviTor.frmNavigateHistory.BytePackFrame2(-7269, 1704365848);
                    }
                    string selectedFileName = result.SelectedFileName;
                    if (string.Compare(newFilePostfix, Path.GetExtension(selectedFileName), true) != 0)
                    {
                        selectedFileName = selectedFileName + ElviTor.frmNavigateHistory.BytePackFrame2(24433, 1284769628);
                    }
                    //当前系统中坐标转换文件的全名
                    string currentFile = Document.EnvironmentSet.ProjectPath + @"\Ref\" + oldDatumName;

                    string newFileFullName = result.SelectedFileFullPath.Trim();
                    string copiedFile = Document.EnvironmentSet.ProjectPath + @"\Ref\" + selectedFileName;
                    //选择文件的名称不同，且文件的扩展名相同，此时需要拷贝文件到指定目录
                    if (string.Compare(newFileFullName, currentFile, true) != 0)
                    {
                        // Copies the file into the project's Ref folder and overwrites any file of
                        // the same name. When the old and new names match, this copy replaces the
                        // current file in place.
                        File.Copy(newFileFullName, copiedFile, true);
                        // The old file is deleted only when the names differ, after DatumName has
                        // been switched. With equal names, deleting would remove the file that was
                        // just copied.
                        if (string.Compare(oldDatumName, selectedFileName, true) != 0)
                        {
                            Document.ProjectData.PosConvert.DatumName = Path.GetFileNameWithoutExtension(selectedFileName);
                            if (File.Exists(currentFile))
                            {
                                File.Delete(currentFile);
                            }
                        }
                        // PosConvert.Load reads from the project folder using DatumName. When the
                        // selected path already is the current file, no copy is made and the
                        // existing file is simply reloaded.
                        loadResult = Document.ProjectData.PosConvert.Load();
                    }
                    else
                    {
                        loadResult = Document.ProjectData.PosConvert.Load();
                    }
                }
                //转换参数文件
                else if (string.Compare(newFilePostfix, Path.GetExtension(Properties.Resources.s253VmIkJ2()), true) == 0)
                {
                    // This second file type is read straight from the selected path; nothing is
                    // copied into the project folder and DatumName is left unchanged. Any other
                    // extension leaves loadResult false and ends in the error message below.
                    loadResult = Document.ProjectData.PosConvert.LoadTrimbleDC(result.SelectedFileFullPath);
                }
                Cursor.Current = Cursors.Default;
                if (loadResult == true)
                {
                    //强制刷新界面上的坐标参数名称
                    if (ctlSurvey != null)
                    {
                        // Refreshes the survey page so it shows the new coordinate parameter name,
                        // then saves it. A page that has not been created yet has nothing to
                        // refresh.
                        ctlSurvey.UpdateCtl();
                        ctlSurvey.Save(false);
                    }
                    DialogResult drHaveLoadCoordPara = MessageBox.Show(Properties.Resources.Ul2iNkjqWy(), ElviTor.Properties.Resources.Nmv9GRFOF1(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (drHaveLoadCoordPara == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Rebuilding the point library is optional and runs only after the user
                        // answers Yes.
                        frmProject.UpdatePointLib();
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    MessageBox.Show(ElviTor.Properties.Resources.yjnivhgZGs() + Properties.Resources.als());
                }
            }
        }

        /// <summary>
        /// Bound to the Escape key. It opens the nine-patch dialog with the Setting goal and closes
        /// this window the same way the finish button does when that dialog returns OK.
        /// </summary>
        private void OnEscape(object sender, EventArgs e)
        {
            if (frmNinePatch.MyShowDialog(this, OneofNinePatch.Setting) == DialogResult.OK)
            {
                btnFinish_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// 切换功能界面
        /// 此时需要解除对控件的监视，防止控件移除之后，默认先获取焦点的控件由于无法获取焦点而导致异常
        /// </summary>
        /// <param name="functionControl"></param>
        /// <returns></returns>
        protected override bool DisplayControl(Control functionControl)
        {
            //解除监视，切换完成之后再继续监视
            previousFocusedControl.UnRegist();
            // The base call is wrapped by UnRegist and Regist, so the focus tracker is not
            // watching a control while it is being removed. Tracking resumes on this form whatever
            // the result.
            bool result = base.DisplayControl(functionControl);
            previousFocusedControl.Regist(this);
            return result;
        }

        /// <summary>
        /// 快捷键加载
        /// </summary>
        protected override void RegistAccelerator()
        {
            // The Print key opens the same menu as a tap on the menu button.
            AddKey(btnMenu, Keys.Print, btnMenu_Click);
            AddKey(this, Keys.Escape, OnEscape);
        }
        
        /// <summary>
        /// 选择一个文件并读取其内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadDataFile(object sender, EventArgs e)
        {
            FileDialogResult result = new FileDialogResult();
            DialogResult drFileName = Document.SelectFile(this, true, ElviTor.frmNavigateHistory.BytePackFrame2(12256, 1244232955), ElviTor.Properties.Resources.hOhXlcmIkl(), ref result);
            if (drFileName != DialogResult.OK)
            {
                return;
            }
            StreamReader sr = File.OpenText(result.SelectedFileFullPath);
            sr.ReadToEnd();
            double[] fPs = Document.ProjectData.PosConvert.PanDatumPar.FPs;
            double[] sPs = Document.ProjectData.PosConvert.PanDatumPar.SPs;
            double[] pPs = Document.ProjectData.PosConvert.PanDatumPar.PPs;
            double[] hPs = Document.ProjectData.PosConvert.PanDatumPar.HPs;
            sr.Close();
        }
        /// <summary>
        /// 将一段字符串，按照正则表达式匹配数据，返回第一个结果
        /// </summary>
        /// <param name="lookPattern">正则表达式</param>
        /// <param name="sourceString">需要被匹配的字符串</param>
        /// <returns></returns>
        private string MatchFirstGroup(string lookPattern, string sourceString)
        {
            // A fixed suffix is appended to the caller's pattern before matching. Only the first
            // match is used.
            Match match = Regex.Match(sourceString, lookPattern + ElviTor.frmNavigateHistory.BytePackFrame2(-14928, 1032682797));
            if (match.Success)
            {
                // Returns the text of capture group 1, so the combined pattern must define at
                // least one group.
                return match.Groups[1].Value;
            }
            // A failed match returns an empty string, which callers cannot tell apart from a group
            // 1 that matched nothing.
            return string.Empty;
        }
    }
}
