/*
 * Runs a setup wizard in one borderless form that shows one page control at a time below a caption
 * strip. The page properties create each page on first use. SwitchControl places a page and
 * decides which navigation buttons show. The Next, Back and Finish handlers first let the current
 * page save through its SaveData method, then pick the following page by comparing
 * CurrentControl.Name with fixed strings. Progress lives in Document.EnvironmentSet flags reset by
 * the constructor, and the first Next step can also swap and reopen the active GPS receiver.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;
using Resources = ElviTor.Properties.Resources;

namespace ElviTor
{
    public partial class frmFrameWizard : FormEx
    {
        /// <summary>
        /// Set only by the private constructor; the public constructor leaves it null, so
        /// InnerControl returns null for the normal wizard.
        /// </summary>
        private System.Windows.Forms.Control _InnerControl;
        /// <summary>
        /// The page now shown. SwitchControl updates it, and every button handler reads its Name to
        /// decide what to do, so a page must be switched in before any button is clicked.
        /// </summary>
        private System.Windows.Forms.Control _CurrentControl;
        /// <summary>
        /// The page fields start null and are filled on the first read of the matching property;
        /// SwitchControl also replaces _ctlBase and _ctlRover with new instances.
        /// </summary>
        private ctlCreateProject _ctlCreateProject;
        private ctl_Setting_SurveyWizard _ctlSettingSurveyWizard;
        private QUADATIA.CommunicationLibrary.ctlConnectSet _ctlConnectSet;
        private ctlSetBaseWizard _ctlBase;
        private ctlSetRoverWizard _ctlRover;
        private ctlGpsInformation _ctlGpsInfo;

        /// <summary>
        /// 构造
        /// </summary>
        public frmFrameWizard()
        {
            InitializeComponent();

            #region 全局配置信息初始化
            // Resets the shared wizard flags each time a wizard form is built, so a previous run's
            // RoverMode or IsEndWizard value does not carry over.
            Document.EnvironmentSet.isDatumNameReadOnly = true; //只读
            Document.EnvironmentSet.IsEndWizard = false;    //end wizard
            Document.EnvironmentSet.prjNameWizard = string.Empty;

            //全面使用数传，是否设置基准站
            Document.EnvironmentSet.isSetBase = true;

            //流动站模式
            Document.EnvironmentSet.RoverMode = false;

            // Snapshot of the current project name taken before any page has run.
            Document.EnvironmentSet.OldProName = Document.EnvironmentSet.ProjectName;
            #endregion

            // Starts on the create-project page; SwitchControl also sets CurrentControl, which
            // Next and Back depend on.
            Caption = Resources.frmManageProject_ctlCreateProject;
            SwitchControl(this.ctlCreateProject);
        }

        /// <summary>
        /// Hosts one given control filling the whole form in place of the wizard pages; being
        /// private, it is reachable only from inside this class.
        /// </summary>
        private frmFrameWizard(Control ctl)
        {
            InitializeComponent();

            _InnerControl = ctl;
            // A null control is rejected before anything is added to Controls.
            if (_InnerControl == null) throw new NullReferenceException();
            this.Controls.Add(_InnerControl);
            _InnerControl.Show();
            _InnerControl.BringToFront();
            _InnerControl.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Escape is routed through btnClose_Click, which asks via frmNinePatch before the cancel
        /// confirmation appears.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this, Keys.Escape, new EventHandler(this.btnClose_Click));
        }

        /// <summary>
        /// Saves the current page and advances; if SaveData returns false the page stays. The
        /// create-project page passes Document.Gps by ref so SaveData can hand back a receiver
        /// object, while the other pages pass null.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {

            //下一步 保存当前控件数据
            if (this.CurrentControl.Name == "ctlCreateProject")
            {
                object txz = Document.Gps;
                #region 当前控件界面是新建工程

                if (!((SaveData)CurrentControl).SaveData(ref txz)) { return; }



                #region 弹出询问窗口， 是否断开基准的连接？ yes-断开， 保存数据 / No--保存\数据

                // Abort stands for no connection, so no question was asked; it is treated like Yes
                // below, while No keeps the running connection and skips the receiver swap.
                DialogResult dr = DialogResult.Abort;
                if (Document.Gps.IsConnected)
                {
                    dr = MessageBox.Show(Resources.frmFrameWizard_btn_Next_Click_, "",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                }

                if (dr == DialogResult.Yes)
                {
                    //停止数传的线程
                    Document.Gps.Close();
                }

                // Trace: not connected gives Abort, and Yes disconnects first; both then reconnect
                // with the receiver from SaveData. No skips straight to the connection check at
                // the end.
                if (dr == DialogResult.Abort || dr == DialogResult.Yes)
                {
                    #region 参考界面设置，基准站截面 数传连接成功

                    // The time and position handlers are detached before the receiver changes and
                    // attached again afterwards, so repeated Next clicks leave each handler
                    // attached once.
                    Document.GpsMsg.Time.GetNewData -= FastReceiver.Instance.OnTimeData;
                    Document.GpsMsg.Position.GetNewData -= FastReceiver.Instance.OnPositionData;

                    // The object returned by SaveData becomes the active receiver, so it must be a
                    // QuadatiaGps. A different type gives null here.
                    Document.EnvironmentSet.Gps = txz as QuadatiaGps;

                    // Message mode and the message window handle are copied onto the receiver
                    // before Open so they apply to the new connection.
                    Document.EnvironmentSet.Gps.IsMessageMode = Document.EnvironmentSet.MessageMode;
                    Document.EnvironmentSet.Gps.nMessageHandle = FastReceiver.Instance.MessageForm.Handle.ToInt32();

                    Document.Gps.Open();

                    Document.Gps.TestQUADATIAGps(this, true);

                    Document.GpsMsg.Time.GetNewData += FastReceiver.Instance.OnTimeData;
                    Document.GpsMsg.Position.GetNewData += FastReceiver.Instance.OnPositionData;

                    // Config is saved and the startup log requests are sent only when the test
                    // left the receiver connected.
                    if (Document.Gps.IsConnected)
                    {
                        Document.EnvironmentSet.SaveConfig();

                        RequestLog[] rls = new RequestLog[]
                        {
                            new RequestLog(LogData.OnHand, LogType.SingleQuery, 1, false),
                            new RequestLog(LogData.GSV, LogType.SingleQuery, 1, false),
                            new RequestLog(LogData.RTCM32, LogType.SingleQuery, 1, false),
                            new RequestLog(LogData.BroadcastEphemeris, LogType.FirstDetect, 1, false)
                        };
                        Document.Analyzer.MixLog(rls);
                    }
                    #endregion

                }

                #endregion

                #endregion

                // Without a connection the wizard stays on the create-project page, so the user
                // can try Next again.
                if (Document.Gps.IsConnected)
                {
                    SwitchControl(ctlGpsInfo);
                    CurrentControl = ctlGpsInfo;
                    Caption = Resources.frmManageProject_ctlProgress;
                }
            }
            else
            {
                object tmp = null;
                // SaveData gets a null object here; only its return value decides whether the
                // wizard moves on.
                if (!((SaveData)CurrentControl).SaveData(ref tmp)) { return; }


                #region 当前界面为位置主机界面时

                // The GPS info page branches on isSetBase, which the constructor sets to true.
                if (CurrentControl.Name == "ctlGpsInfo")
                {
                    //基准站 则跳转到输入基准站的界面
                    if (Document.EnvironmentSet.isSetBase)
                    {
                        SwitchControl(ctlBase);
                        CurrentControl = ctlBase;
                        Caption = Resources.frmManageProject_ctlDatum;
                    }
                    else
                    { //流动站 点击下一步，跳转至 流动站界面
                        SwitchControl(ctlRover);
                        CurrentControl = ctlRover;
                        Caption = Resources.frmManageProject_ctlRoverWizard;
                    }
                }

                #endregion
                #region 设置基准站，输入信息 --> 流动站模式 -->

                else if (CurrentControl.Name == "ctlSetBaseWizard")
                {

                    // No ends the whole wizard here. Yes switches to rover mode, drops any base
                    // connection and opens the connection page to connect again.
                    DialogResult dr = MessageBox.Show(Resources.ctlGpsInfo_RoverMode, "",
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.No)
                    {
                        this.Close();
                        return;
                    }

                    Document.EnvironmentSet.RoverMode = true;

                    if (Document.Gps.IsConnected)
                    {
                        Document.Gps.Close();
                    }

                    SwitchControl(this.ctlConnectSet);
                    CurrentControl = ctlConnectSet;
                    Caption = Resources.frmManageProject_ctlConnectSet;
                }
                #region 设置流动站的信息

                else if (CurrentControl.Name == "ctlRover")
                {
                    // The wait cursor covers building the survey page, whose UpdateCtl call runs
                    // inside SwitchControl.
                    Cursor.Current = Cursors.WaitCursor;

                    SwitchControl(ctlSettingSurveyWizard);
                    //设置标题
                    Caption = Resources.frmManageProject_ctlSettingSurvey;
                    CurrentControl = ctlSettingSurveyWizard;
                    Cursor.Current = Cursors.Default;
                }
                #endregion

                #region 设置测区信息
                else if (CurrentControl.Name == "ctlSetting_SurveyWizard")
                {
                    // Last Next step; SwitchControl hides Next on the connection page, leaving
                    // Finish to end the wizard from there.
                    Cursor.Current = Cursors.WaitCursor;


                    SwitchControl(ctlConnectSet);
                    Caption = Resources.frmManageProject_ctlConnectSet;

                    CurrentControl = ctlConnectSet;
                    Cursor.Current = Cursors.Default;
                }
                #endregion

                #endregion

            }
        }

        /// <summary>
        /// Finish closes only after the current page saves successfully; when SaveData returns
        /// false the form stays open.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            object tmp = null;
            if (!((SaveData)CurrentControl).SaveData(ref tmp)) { return; }
            this.Close();
        }

        /// <summary>
        /// Back goes to a fixed page chosen by the current page's name, not to the page shown
        /// before. For example, from the rover page or the survey page it always returns to the GPS
        /// info page.
        /// </summary>
        private void btnPoint_Click(object sender, EventArgs e)
        {

            string strctlName = CurrentControl.Name;
            switch (strctlName)
            {
                case "ctlGpsInfo":
                    {
                        //转至连接基准界面
                        if (Document.Gps.IsConnected)
                        {
                            // The default button is No; answering No returns early, leaving both
                            // the connection and the page as they are.
                            if (MessageBox.Show(Resources.frmFrameWizard_btnPoint_Click,
                                    "",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                Document.Gps.Close();
                            }
                            else return;

                        }
                        SwitchControl(ctlConnectSet);
                        Caption = Resources.frmManageProject_ctlConnectSet;

                        CurrentControl = ctlConnectSet;
                        break;

                    }
                case "ctlCreateProject":
                    {
                        SwitchControl(ctlGpsInfo);
                        Caption = Resources.frmManageProject_ctlProgress;


                        CurrentControl = ctlGpsInfo;
                    }
                    break;
                // From the connection page Back returns to the first page.
                case "ctlConnectSet":
                    {
                        SwitchControl(this.ctlCreateProject);
                        Caption = Resources.frmManageProject_ctlCreateProject;

                        CurrentControl = this.ctlCreateProject;
                    }
                    break;
                case "ctlSetting_SurveyWizard":
                    {
                        SwitchControl(ctlGpsInfo);
                        Caption = Resources.frmManageProject_ctlProgress;

                        CurrentControl = ctlGpsInfo;
                    }
                    break;
                case "ctlRover":
                    {
                        SwitchControl(ctlGpsInfo);
                        Caption = Resources.frmManageProject_ctlProgress;

                        CurrentControl = ctlGpsInfo;
                    }
                    break;
                // Names without a case, such as the base page's, reach PreControl, whose body is
                // empty, so nothing changes.
                default:
                    {
                        PreControl();
                        break;
                    }
            }
        }

        /// <summary>
        /// Cancel confirmation. No only resets the nine-patch goal and keeps the wizard open; Yes
        /// calls ProjectRollBack on the create-project page, marks the wizard ended and closes.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(Resources.frmMapSet_Ok_Click_, "",
               MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
               MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.No)
            {
                frmNinePatch.NinePatchGoal = OneofNinePatch.Nothing;
            }
            else
            {
                //新建工程回滚
                this.ctlCreateProject.ProjectRollBack();
                Document.EnvironmentSet.IsEndWizard = true;
                this.Close();
            }
        }

        /// <summary>
        /// Escape handler: the cancel confirmation runs only if the nine-patch dialog for the
        /// wizard returns OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (frmNinePatch.MyShowDialog(this, OneofNinePatch.Wizard) == DialogResult.OK)
            {
                btClose_Click(sender, e);
            }
        }

        /// <summary>
        /// 外部关闭界面
        /// </summary>
        public void myClose()
        {
            // Lets other code close the wizard without the cancel confirmation or the rollback.
            this.Close();
        }

        /// <summary>
        /// PreControl and NextControl have empty bodies; the default case of btnPoint_Click calls
        /// PreControl.
        /// </summary>
        public void PreControl()
        {

        }

        public void NextControl()
        {

        }

        /// <summary>
        /// Maps a page index to its caption: 0 create project, 1 survey settings, 2 connection, 3
        /// progress, 4 datum, 5 rover; any other index gives an empty string.
        /// </summary>
        private string GetTitleName(int index)
        {
            switch (index)
            {
                case 0:
                    return Resources.frmManageProject_ctlCreateProject;
                case 1:
                    return Resources.frmManageProject_ctlSettingSurvey;
                case 2:
                    return Resources.frmManageProject_ctlConnectSet;
                case 3:
                    return Resources.frmManageProject_ctlProgress;
                case 4:
                    return Resources.frmManageProject_ctlDatum;
                case 5:
                    return Resources.frmManageProject_ctlRoverWizard;
                default:
                    return "";

            }
        }

        /// <summary>
        /// Shows the given page and sets the buttons for it. The base and rover pages are rebuilt
        /// as new instances on every visit, so they open with fresh contents; setting Parent adds
        /// them to Controls, so they take the first branch below.
        /// </summary>
        public void SwitchControl(Control currentControl)
        {
            if (currentControl.Name == "ctlSetBaseWizard")//基准站界面
            {
                // The old base page is taken out of Controls before a new one takes its place in
                // _ctlBase.
                if (this.Controls.Contains(_ctlBase))
                {
                    this.Controls.Remove(_ctlBase);
                }
                _ctlBase = new ctlSetBaseWizard();
                _ctlBase.Parent = this;
                currentControl = _ctlBase;
                Caption = Resources.frmManageProject_ctlDatum;
            }
            if (currentControl.Name == "ctlRover")
            {
                _ctlRover = new ctlSetRoverWizard();
                _ctlRover.Name = "ctlRover";
                _ctlRover.Parent = this;
                currentControl = _ctlRover;
                Caption = Resources.frmManageProject_ctlRoverWizard;
            }
            // The survey page is kept and refreshed with UpdateCtl rather than rebuilt.
            if (currentControl.Name == "ctlSetting_SurveyWizard")
            {
                ctlSettingSurveyWizard.UpdateCtl();
                Caption = Resources.frmManageProject_ctlSettingSurvey;
            }
            // A page already in Controls is reused; otherwise it is added. Both paths place it
            // below the caption strip at 28 pixels scaled by ScaleY (56 when ScaleY is 2), apply
            // the current color scheme, show it and bring it to the front.
            if (this.Controls.Contains(currentControl))
            {
                currentControl.Location = new Point(0, (int)(28 * FastReceiver.Instance.ScaleY));
                ColorScheme _HackColorScheme = ColorSchemes.CurrentScheme as ColorScheme;
                _HackColorScheme.ApplyToControl(currentControl);
                currentControl.Visible = true;
                currentControl.BringToFront();
                CurrentControl = currentControl;
                // Button rules: the first page hides Back, the connection page hides Next, the GPS
                // info page shows Back but disables it in rover mode, and any other page shows and
                // enables both.
                if (CurrentControl.Name == "ctlCreateProject")
                {
                    this.btnPoint.Enabled = true;
                    this.btnPoint.Visible = false;
                    this.btnNext.Visible = true;
                }
                else if (CurrentControl.Name == "ctlConnectSet")
                {
                    this.btnPoint.Enabled = true;
                    this.btnNext.Visible = false;
                }
                else if (CurrentControl.Name == "ctlGpsInfo")
                {
                    // The GPS info page is told whether base setup is on each time it is shown.
                    this.ctlGpsInfo.BaseChecked(Document.EnvironmentSet.isSetBase);
                    this.btnPoint.Visible = true;
                    if (Document.EnvironmentSet.RoverMode)
                    {
                        this.btnPoint.Enabled = false;
                    }
                }
                else
                {
                    this.btnPoint.Enabled = true;
                    this.btnPoint.Visible = true;
                    this.btnNext.Visible = true;
                }
            }
            else
            {
                ((ColorScheme)ColorSchemes.CurrentScheme).ApplyToControl(currentControl);
                currentControl.Visible = true;
                currentControl.Location = new Point(0, (int)(28 * FastReceiver.Instance.ScaleY));
                this.Controls.Add(currentControl);
                currentControl.BringToFront();
                CurrentControl = currentControl;
                // Unlike the branch above, this one leaves btnNext's visibility as it was when the
                // first page is shown.
                if (CurrentControl.Name == "ctlCreateProject")
                {
                    this.btnPoint.Enabled = true;
                    this.btnPoint.Visible = false;
                }
                else if (CurrentControl.Name == "ctlConnectSet")
                {
                    this.btnPoint.Enabled = true;
                    this.btnNext.Visible = false;
                }
                else if (CurrentControl.Name == "ctlGpsInfo")
                {
                    this.ctlGpsInfo.BaseChecked(Document.EnvironmentSet.isSetBase);
                    this.btnPoint.Visible = true;
                    if (Document.EnvironmentSet.RoverMode)
                    {
                        this.btnPoint.Enabled = false;
                    }
                }
                else
                {
                    this.btnPoint.Enabled = true;
                    this.btnPoint.Visible = true;
                    this.btnNext.Visible = true;
                }
            }
        }

        /// <summary>
        /// The wait cursor is set and reset at once, and boss is not used; ShowDialog is called
        /// with no owner argument and its DialogResult is returned.
        /// </summary>
        public DialogResult MyShowDialog(Form boss)
        {
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Current = Cursors.Default;

            return this.ShowDialog();
        }
    }
}
