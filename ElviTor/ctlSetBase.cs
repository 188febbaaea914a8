/*
 * A Windows Forms panel that sets up the GPS base station for the current project. Three buttons
 * swap one of three lazily built child panels into view. Save checks the shown panel's input,
 * makes sure the base antenna was confirmed once and sends the base setting over the GPS
 * connection. It then stores the base as a control point and requests fresh logs. Save also needs
 * the position handler, subscribed in Initialize and removed in Release, to have fired since the
 * last Initialize.
 */
namespace ElviTor
{
    using Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using QUADATIA.CommunicationLibrary;
    using QUADATIA.Data;
    using QUADATIA.UI.Controls;

   

    public class ctlSetBase : UserControlEx
    {
        /// <summary>
        /// Static, so all instances share it. Save sets it after the antenna dialog closes, and
        /// Release clears it, so the dialog appears again on the next Save after a Release.
        /// </summary>
        public static bool IsConfimedAnt = false;
        /// <summary>
        /// Stays false until Position_GetNewData runs. Initialize resets it, so Save needs at least
        /// one position received after each activation.
        /// </summary>
        private bool isGetPosition;

        public ctlSetBase()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Created on first use and then reused, so values typed into this panel survive switching
        /// to another panel and back; the two properties below behave the same way.
        /// </summary>
        private ctlBaseLocation LocationForm
        {
            get
            {
                if (this.locationForm == null)
                {
                    this.locationForm = new ctlBaseLocation();
                }
                return this.locationForm;
            }
        }

        private ctlBaseDifference SolutionForm
        {
            get
            {
                if (this.solutionForm == null)
                {
                    this.solutionForm = new ctlBaseDifference();
                }
                return this.solutionForm;
            }
        }

        private ctlBaseDataLink LinkSetForm
        {
            get
            {
                if (this.linkSetForm == null)
                {
                    this.linkSetForm = new ctlBaseDataLink();
                }
                return this.linkSetForm;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSetBase));
            this.panelEx1 = new PanelEx(this.components);
            this.m_btLink = new ImageButton();
            this.m_btDLinkSet = new ImageButton();
            this.m_btPosition = new ImageButton();
            this.btSave = new QUADATIAButton(this.components);
            this.panelEx1.SuspendLayout();
            base.SuspendLayout();
            this.panelEx1.BoardColor = System.Drawing.Color.Black;
            this.panelEx1.BoardLine = true;
            this.panelEx1.Controls.Add(this.m_btLink);
            this.panelEx1.Controls.Add(this.m_btDLinkSet);
            this.panelEx1.Controls.Add(this.m_btPosition);
            this.panelEx1.Controls.Add(this.btSave);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.m_btLink.BorderColor = System.Drawing.Color.Black;
            this.m_btLink.BorderStyle = ImageButton.BorderStyleType.Flat;
            this.m_btLink.ButtonStyle = ImageButton.ButtonStyleType.Check;
            this.m_btLink.ChangeCheckWhenClick = false;
            this.m_btLink.Checked = false;
            this.m_btLink.DrawFocusLine = false;
            this.m_btLink.ImageAlign = ImageButton.Align.Top;
            this.m_btLink.ImageDisabled = null;
            this.m_btLink.ImageEnabled = null;
            this.m_btLink.ImageSize = new System.Drawing.Size(0, 0);
            this.m_btLink.IsCheckButton = true;
            resources.ApplyResources(this.m_btLink, "m_btLink");
            this.m_btLink.MoveText = true;
            this.m_btLink.Name = "m_btLink";
            this.m_btLink.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.m_btLink.Space = 2;
            this.m_btLink.TransparenceImage = false;
            this.m_btLink.Click += new System.EventHandler(this.n1_btLink_Click);
            this.m_btDLinkSet.BorderColor = System.Drawing.Color.Black;
            this.m_btDLinkSet.BorderStyle = ImageButton.BorderStyleType.Flat;
            this.m_btDLinkSet.ButtonStyle = ImageButton.ButtonStyleType.Check;
            this.m_btDLinkSet.ChangeCheckWhenClick = false;
            this.m_btDLinkSet.Checked = false;
            this.m_btDLinkSet.DrawFocusLine = false;
            this.m_btDLinkSet.ImageAlign = ImageButton.Align.Top;
            this.m_btDLinkSet.ImageDisabled = null;
            this.m_btDLinkSet.ImageEnabled = null;
            this.m_btDLinkSet.ImageSize = new System.Drawing.Size(0, 0);
            this.m_btDLinkSet.IsCheckButton = true;
            resources.ApplyResources(this.m_btDLinkSet, "m_btDLinkSet");
            this.m_btDLinkSet.MoveText = true;
            this.m_btDLinkSet.Name = "m_btDLinkSet";
            this.m_btDLinkSet.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.m_btDLinkSet.Space = 2;
            this.m_btDLinkSet.TransparenceImage = false;
            this.m_btDLinkSet.Click += new System.EventHandler(this.m_btDLinkSet_Click);
            this.m_btPosition.BorderColor = System.Drawing.Color.Black;
            this.m_btPosition.BorderStyle = ImageButton.BorderStyleType.Flat;
            this.m_btPosition.ButtonStyle = ImageButton.ButtonStyleType.Check;
            this.m_btPosition.ChangeCheckWhenClick = false;
            this.m_btPosition.Checked = true;
            this.m_btPosition.DrawFocusLine = false;
            this.m_btPosition.ImageAlign = ImageButton.Align.Top;
            this.m_btPosition.ImageDisabled = null;
            this.m_btPosition.ImageEnabled = null;
            this.m_btPosition.ImageSize = new System.Drawing.Size(0, 0);
            this.m_btPosition.IsCheckButton = true;
            resources.ApplyResources(this.m_btPosition, "m_btPosition");
            this.m_btPosition.MoveText = true;
            this.m_btPosition.Name = "m_btPosition";
            this.m_btPosition.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.m_btPosition.Space = 2;
            this.m_btPosition.TransparenceImage = false;
            this.m_btPosition.Click += new System.EventHandler(this.n1_btPosition_Click);
            this.btSave.AsSwitch = false;
            this.btSave.ButtonBackground = null;
            this.btSave.ButtonBorder = true;
            this.btSave.ButtonBorderColor = System.Drawing.Color.Black;
            this.btSave.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btSave.ButtonBorderWidth = 1;
            this.btSave.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btSave.ButtonTransparanceBackground = true;
            this.btSave.Checked = false;
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btSave.FlatApperance = false;
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Name = "btSave";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.panelEx1);
            base.Name = "ctlSetBase";
            resources.ApplyResources(this, "$this");
            this.panelEx1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        //保存设置
        private void btSave_Click(object sender, EventArgs e)
        {
            // The No button is the default. Answering No turns the active regional correction off
            // and saves the project at once; Yes leaves it in use.
            if (Document.ProjectData.Regulate.IsUsing)//存在当前设置成功的区域改正
            {
                if (System.Windows.Forms.MessageBox.Show(Resources.basesetting_SetCorrect, Resources.Hint,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    Document.ProjectData.Regulate.IsUsing = false;
                    Document.ProjectData.SaveProject();
                }
            }
            // The antenna dialog is modal. Its OK button also runs btAntConfirm_Click, which makes
            // the antenna manager save its own values.
            if (IsConfimedAnt == false)
            {
                System.Windows.Forms.MessageBox.Show(Resources.basesetting_SetAnt);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                ctlAntennaManager ctlAntManager = new ctlAntennaManager();
                ctlAntManager.Ant = Document.EnvironmentSet.AntBase;
                ElviTor.frmFrame form = new ElviTor.frmFrame(ctlAntManager);
                form.btOK.Click += btAntConfirm_Click;//这个click事件触发在ok按钮click之前
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                form.Boss = this;
                form.ShowDialog();
                
            }
            // This is set after the dialog closes, whichever way it was closed, so later saves
            // skip the dialog until Release.
            IsConfimedAnt = true;
            // Without a received position, Save stops here after the wait message; nothing is sent
            // or stored.
            if (!this.isGetPosition)
            {
                System.Windows.Forms.MessageBox.Show(Resources.basesetting_WaitTime);
            }
            
            else
            {
                // Asks the panel now shown to read its fields back into the settings; a failure
                // aborts the save.
                if (!this.CheckViewData())
                {
                    System.Windows.Forms.MessageBox.Show(Resources.basesetting_ReSet);
                }
                else
                {
                    // When the GPS connection is down, the save ends here with no message.
                    if (Document.Gps.IsConnected)
                    {
                        string msg = string.Empty;
                        if (Document.Gps.SetBase(Document.EnvironmentSet.OemBaseSet, Document.EnvironmentSet.QuadatiaBaseSet, ref msg))
                        {
                            //根据当前基准坐标查找控制点列表是否存在，如果存在重复控制点只需要修改高程（因为高程改变了），    不存在则直接添加，
                            //考虑重新设置bug情况下会导致增加重复点
                            ControlPoint freeBase = null;
                            // A stored point matches only if B and L are equal and its height
                            // equals the antenna height minus the antenna's height above ground.
                            // For example, BLH84.H 50.0 with AntH 1.5 matches a stored H of 48.5.
                            // This keeps repeated saves from adding duplicate points.
                            foreach (ControlPoint base2 in Document.ProjectData.ListControl)
                            {
                                if ((base2.Blh.B == Document.EnvironmentSet.OemBaseSet.BLH84.B) &&
                                    (base2.Blh.L == Document.EnvironmentSet.OemBaseSet.BLH84.L) &&
                                    (base2.Blh.H == (Document.EnvironmentSet.OemBaseSet.BLH84.H - Document.EnvironmentSet.AntBase.AntH)))
                                {
                                    freeBase = base2;
                                    break;
                                }
                            }
                            if (freeBase == null)
                            {
                                // A new point gets the ground height, its plane coordinates from
                                // BLH2XYh, the project's base name and TrueType 0. It is added to
                                // the list and also appended to the list's file.
                                freeBase = new ControlPoint();
                                freeBase.Blh = Document.EnvironmentSet.OemBaseSet.BLH84;
                                freeBase.Blh.H -= Document.EnvironmentSet.AntBase.AntH;
                                Document.BLH2XYh(freeBase.Blh, ref freeBase.Xyh);
                                // 获取对应的名字
                                freeBase.PointName = Document.ProjectData.baseName;
                                freeBase.TrueType = 0;
                                Document.ProjectData.ListControl.Add(freeBase);
                                Document.ProjectData.ListControl.AppendFile(freeBase);
                            }
                            else
                            {
                                // An existing point is refreshed in place and not appended again;
                                // the SaveProject call below persists it.
                                freeBase.Blh = Document.EnvironmentSet.OemBaseSet.BLH84;
                                freeBase.Blh.H -= Document.EnvironmentSet.AntBase.AntH;
                                Document.BLH2XYh(freeBase.Blh, ref freeBase.Xyh);
                                freeBase.PointName = Document.ProjectData.baseName;
                                freeBase.TrueType = 0;
                            }

                            Document.ProjectData.SaveProject();
                            System.Windows.Forms.MessageBox.Show(Resources.basesetting_GotoSearch);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(Resources.basesetting_Error, Resources.Hall,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        // These logs are requested whether SetBase succeeded or failed: base
                        // point, GPS point and PPPUseOem as BD logs, and the receiver setting as
                        // GPGGA.
                        QUADATIA.CommunicationLibrary.RequestLog[] requests = new QUADATIA.CommunicationLibrary.RequestLog[4];
                        requests[0] = new QUADATIA.CommunicationLibrary.RequestLog(LogData.BasePoint, LogType.BD, 1, false);
                        requests[1] = new QUADATIA.CommunicationLibrary.RequestLog(LogData.GpsPoint, LogType.BD, 1, false);
                        requests[2] = new QUADATIA.CommunicationLibrary.RequestLog(LogData.PPPUseOem, LogType.BD, 1, false);
                        requests[3] = new QUADATIA.CommunicationLibrary.RequestLog(LogData.ReceiverSetting, LogType.GPGGA, 1, false);
                        Document.Analyzer.MixLog(requests);
                    }
                }
            }
        }
        private void n1_btPosition_Click(object sender, EventArgs e)
        {
            // Loads the project's base position into the location panel and converts it to plane
            // coordinates before showing it. The check states are set by hand because the buttons
            // do not toggle on click.
            this.LocationForm.blh84 = Document.ProjectData.basePosition;
            Document.BLH2XYh(this.LocationForm.blh84, ref this.LocationForm.xyh);
            this.ShowContorl(this.LocationForm);
            this.m_btPosition.Checked = true;
            this.m_btLink.Checked = false;
            this.m_btDLinkSet.Checked = false;
        }

        private void m_btDLinkSet_Click(object sender, EventArgs e)
        {
            this.ShowContorl(this.LinkSetForm);
            this.m_btDLinkSet.Checked = true;
            this.m_btLink.Checked = false;
            this.m_btPosition.Checked = false;
        }

        private void n1_btLink_Click(object sender, EventArgs e)
        {
            this.ShowContorl(this.SolutionForm);
            this.m_btLink.Checked = true;
            this.m_btDLinkSet.Checked = false;
            this.m_btPosition.Checked = false;
        }

        /// <summary>
        /// Does nothing if the control is already shown. Otherwise it removes the first child that
        /// implements IGetViewData, which is the panel shown before. It then applies the colour
        /// scheme and docks the new panel to fill the control. panelEx1 does not implement the
        /// interface, so it stays.
        /// </summary>
        private void ShowContorl(Control c)
        {
            if (!this.Controls.Contains(c))
            {
                foreach (Control dcl in this.Controls)
                {
                    if (dcl is IGetViewData)
                    {
                        this.Controls.Remove(dcl);
                        break;
                    }
                }
                QUADATIA.UI.Controls.ColorSchemes.CurrentScheme.ApplyToControl(c);
                c.Visible = true;
                c.Location = new Point(0, 0);
                c.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Controls.Add(c);
            }
        }

        /// <summary>
        /// Returns false at the first child whose GetViewData fails. It returns true when all
        /// succeed or when no child implements the interface.
        /// </summary>
        private bool CheckViewData()
        {
            foreach (Control con in this.Controls)
            {
                if (con is IGetViewData)
                {
                    if (!((IGetViewData)con).GetViewData())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Requests GPS point and PPPUseOem logs only when connected, then subscribes to position
        /// updates. It opens the location panel, which is the default view, and clears the position
        /// flag last.
        /// </summary>
        protected override void Initialize()
        {
            if (Document.Gps.IsConnected)
            {
                QUADATIA.CommunicationLibrary.RequestLog[] requests = new QUADATIA.CommunicationLibrary.RequestLog[2];
                requests[0] = new QUADATIA.CommunicationLibrary.RequestLog(LogData.GpsPoint, LogType.BD, 1, false);
                requests[1] = new QUADATIA.CommunicationLibrary.RequestLog(LogData.PPPUseOem, LogType.BD, 1, false);
                Document.Analyzer.MixLog(requests);
            }
            Document.GpsMsg.Position.GetNewData += new QUADATIA.CommunicationLibrary.RealTimeData<GpsPoint>.GetNewDataHandler(this.Position_GetNewData);
            //系统默认选中基准位置
            this.n1_btPosition_Click(this.m_btDLinkSet, new EventArgs());
            this.isGetPosition = false;
        }

        protected override void Release()
        {
            // A new delegate built from the same target and method compares equal, so this removes
            // the handler added in Initialize.
            Document.GpsMsg.Position.GetNewData -= new QUADATIA.CommunicationLibrary.RealTimeData<GpsPoint>.GetNewDataHandler(this.Position_GetNewData);
            IsConfimedAnt = false;
        }

        /// <summary>
        /// Undulation is copied into the base setting only when the position type, taken as an
        /// integer, is 6 or less. The flag is set for every update, whatever its type.
        /// </summary>
        private void Position_GetNewData(GpsPoint data)
        {
            //定位模式：1-单点定位 2-差分定位 5-浮点解 4-固定解
            if ((int)data.PositionType <= 6)
            {
                Document.EnvironmentSet.OemBaseSet.UndulationHeight = data.undulation;
            }
            this.isGetPosition = true;
        }

        //总设置面板的确认按钮
        private void btAntConfirm_Click(object sender, EventArgs e)
        {
            // The sender is the frame's OK button, and its grandparent must be the frmFrame
            // hosting an antenna manager. Otherwise the method returns without saving. Any
            // exception raised while saving is swallowed, so the dialog still closes.
            try
            {
                //外部包含面板
                System.Windows.Forms.Control oFather = (sender as System.Windows.Forms.Control).Parent.Parent;
                if (!(oFather is ElviTor.frmFrame))
                {
                    return;
                }
                System.Windows.Forms.Control oInner = (oFather as ElviTor.frmFrame).InnerControl;
                if (!(oInner is ctlAntennaManager))
                {
                    return;
                }
                ((ctlAntennaManager)oInner).btSave_Click(((ctlAntennaManager)oInner).btSave, e);

            }
            catch
            {
            }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // P, D and E switch panels through the same handlers as the buttons, and Enter runs
            // Save.
            this.AddKey(this.m_btPosition, Keys.P, n1_btPosition_Click);
            this.AddKey(this.m_btDLinkSet, Keys.D, m_btDLinkSet_Click);
            this.AddKey(this.m_btLink, Keys.E, n1_btLink_Click);
            this.AddKey(this.btSave, Keys.Enter, btSave_Click);
        }
        private System.ComponentModel.IContainer components;
        private QUADATIAButton btSave;
        private PanelEx panelEx1;
        private ImageButton m_btLink;
        private ImageButton m_btDLinkSet;
        private ImageButton m_btPosition;
        private ctlBaseLocation locationForm;
        private ctlBaseDifference solutionForm;
        private ctlBaseDataLink linkSetForm;
    }
}
