/*
 * Shows the radio module's status, firmware and hardware versions, channel, model, work mode and
 * power or signal-to-noise value, read from Document.GpsQuadatiaMsg when the control is
 * initialized. In rover mode a one-second UI timer keeps the signal-to-noise label fresh. Each
 * tick queues a thread-pool item that calls GetSetting and then marshals back through Invoke to
 * rewrite that label. The volatile _flag is set while a refresh runs, and ticks skip while it is
 * set. Release stops and disposes the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using System.Threading;

namespace ElviTor
{
    /// <summary>
    /// 模块信息控件
    /// </summary>
    public class ctlModuleInfo : UserControlEx
    {
        /// <summary>
        /// 保证当前时刻只能传输一次
        /// </summary>
        private volatile bool _flag;
        #region 控件成员

        #region 1.固件版本
        private Label label1;
        private Label lblInfo1; //显示固件版本信息
        #endregion

        #region 2.硬件版本
        private Label label2;
        private Label lblInfo2; //显示硬件版本信息
        #endregion

        #region 3.射频信道
        private Label label3;
        private Label lblInfo3; //显示射频信道信息
        #endregion

        #region 4.模块型号
        private Label label4;
        private Label lblInfo4; //显示模块型号信息
        #endregion

        #region 5.工作模式
        private Label lblInfo5; //显示工作模式信息
        #endregion

        #region 6.功率/信噪比
        private Label lblInfo6; //显示功率或信噪比信息
        #endregion

        #region 7.模块状态
        private Label label7;
        private Label lblInfo7;  //显示模块状态信息
        #endregion

        private ImageButton imageButton1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, so it is not placed in
        /// components; Release disposes it.
        /// </summary>
        private System.Windows.Forms.Timer _wait; //信噪比刷新定时器

        #endregion

        public ctlModuleInfo()
        {
            InitializeComponent();
            _wait = new System.Windows.Forms.Timer();
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlModuleInfo));
            this.label3 = new System.Windows.Forms.Label();
            this.lblInfo3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblInfo4 = new System.Windows.Forms.Label();
            this.lblInfo5 = new System.Windows.Forms.Label();
            this.lblInfo6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblInfo7 = new System.Windows.Forms.Label();
            this.imageButton1 = new QUADATIA.UI.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblInfo3
            // 
            resources.ApplyResources(this.lblInfo3, "lblInfo3");
            this.lblInfo3.Name = "lblInfo3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblInfo1
            // 
            resources.ApplyResources(this.lblInfo1, "lblInfo1");
            this.lblInfo1.Name = "lblInfo1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblInfo2
            // 
            resources.ApplyResources(this.lblInfo2, "lblInfo2");
            this.lblInfo2.Name = "lblInfo2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblInfo4
            // 
            resources.ApplyResources(this.lblInfo4, "lblInfo4");
            this.lblInfo4.Name = "lblInfo4";
            // 
            // lblInfo5
            // 
            resources.ApplyResources(this.lblInfo5, "lblInfo5");
            this.lblInfo5.Name = "lblInfo5";
            // 
            // lblInfo6
            // 
            resources.ApplyResources(this.lblInfo6, "lblInfo6");
            this.lblInfo6.Name = "lblInfo6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblInfo7
            // 
            resources.ApplyResources(this.lblInfo7, "lblInfo7");
            this.lblInfo7.Name = "lblInfo7";
            // 
            // imageButton1
            // 
            resources.ApplyResources(this.imageButton1, "imageButton1");
            this.imageButton1.BorderColor = System.Drawing.Color.Black;
            this.imageButton1.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleWithShadow;
            this.imageButton1.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Default;
            this.imageButton1.ChangeCheckWhenClick = false;
            this.imageButton1.Checked = false;
            this.imageButton1.DrawFocusLine = false;
            this.imageButton1.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.imageButton1.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton1.ImageDisabled")));
            this.imageButton1.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton1.ImageEnabled")));
            this.imageButton1.ImageSize = new System.Drawing.Size(162, 106);
            this.imageButton1.IsCheckButton = false;
            this.imageButton1.MoveText = false;
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imageButton1.Space = 2;
            this.imageButton1.Tag = "1";
            this.imageButton1.TransparenceImage = true;
            // 
            // ctlModuleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblInfo3);
            this.Controls.Add(this.lblInfo7);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblInfo6);
            this.Controls.Add(this.lblInfo5);
            this.Controls.Add(this.lblInfo4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblInfo2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblInfo1);
            this.Controls.Add(this.label1);
            this.Name = "ctlModuleInfo";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs the base setup first, then fills every label once from the current module data.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            ShowInformation();
        }

         private void ShowInformation()
        {
            // The colour-scheme colours are applied to the button only on Windows CE, and only
            // when the scheme holds more than two colours; index 0 becomes the back colour and
            // index 1 the fore colour.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                ColorScheme cs = ColorSchemes.CurrentScheme;
                if (cs.ColorList.Length > 2)
                {
                    this.imageButton1.BackColor = ColorSchemes.CurrentScheme.ColorList[0];
                    this.imageButton1.ForeColor = ColorSchemes.CurrentScheme.ColorList[1];
                }
            }
            //状态
            if (Document.GpsQuadatiaMsg.V30CurrentModule.StatusMark == QUADATIA.CommunicationLibrary.V30Module.ErrorMark.Success)
            {
                lblInfo7.Text = Properties.Resources.ModleNormal;
            }
            else if (Document.GpsQuadatiaMsg.V30CurrentModule.StatusMark == QUADATIA.CommunicationLibrary.V30Module.ErrorMark.NormalUserMode)
            {
                lblInfo7.Text = Properties.Resources.ModelEncription;
            }
            else if (Document.GpsQuadatiaMsg.V30CurrentModule.StatusMark == QUADATIA.CommunicationLibrary.V30Module.ErrorMark.ExtendUserMode)
            {
                lblInfo7.Text = Properties.Resources.ModelUnEncription;
            }
            else
            {
                lblInfo7.Text = Properties.Resources.ModelException;
            }
            lblInfo1.Text = Document.GpsQuadatiaMsg.V30CurrentModule.FirmwareVersion.ToString();//固件版本
            lblInfo2.Text = Document.GpsQuadatiaMsg.V30CurrentModule.HardwareVersion.ToString();//硬件版本
            // The channel label stays "---" unless the module type below is ER310L, UM330III_9600
            // or UM330III_Plus, which overwrite it with RadioChannel.
            lblInfo3.Text = "---"; //射频信道
            //模块类型
            if (Document.GpsQuadatiaMsg.V30CurrentModule.Type == QUADATIA.CommunicationLibrary.V30Module.ModuleAllType.ER40)
            {
                lblInfo4.Text = Properties.Resources.ModelERU40; //内置ER40
            }
            else if (Document.GpsQuadatiaMsg.V30CurrentModule.Type == QUADATIA.CommunicationLibrary.V30Module.ModuleAllType.ER300L)
            {
                lblInfo4.Text = Properties.Resources.ModelERU300; //内置ER300l
            }
            else if (Document.GpsQuadatiaMsg.V30CurrentModule.Type == QUADATIA.CommunicationLibrary.V30Module.ModuleAllType.ER310L)
            {
                lblInfo3.Text = Document.GpsQuadatiaMsg.RadioChannel.ToString(); //射频信道
                lblInfo4.Text = Properties.Resources.ModelJK10B; //ER310
            }
            else if (Document.GpsQuadatiaMsg.V30CurrentModule.Type == QUADATIA.CommunicationLibrary.V30Module.ModuleAllType.UM330III_9600)
            {
                lblInfo3.Text = Document.GpsQuadatiaMsg.RadioChannel.ToString(); //射频信道
                lblInfo4.Text = Properties.Resources.ModelUM330III_9600; //UM330III/9600
            }
            else if (Document.GpsQuadatiaMsg.V30CurrentModule.Type == QUADATIA.CommunicationLibrary.V30Module.ModuleAllType.UM330III_Plus)
            {
                lblInfo3.Text = Document.GpsQuadatiaMsg.RadioChannel.ToString(); //射频信道
                lblInfo4.Text = Properties.Resources.ModelUM330III_19200; //UM330III/19200
            }
            else
            {
                lblInfo4.Text = Properties.Resources.ModelUnknow;//模块型号不能识别
            }
            //工作模式 0:基准站 1:ROVER站
            if (Document.GpsQuadatiaMsg.WorkMode == QUADATIA.CommunicationLibrary.WorkMode.Base)
            {
                lblInfo5.Text = Properties.Resources.JZZ;
                //功率
                if ((int)Document.GpsQuadatiaMsg.V30CurrentModule.Power == 128)
                {
                    lblInfo6.Text = Properties.Resources.P1W;
                }
                else if ((int)Document.GpsQuadatiaMsg.V30CurrentModule.Power == 129)
                {
                    lblInfo6.Text = Properties.Resources.P3W;
                }
                else if ((int)Document.GpsQuadatiaMsg.V30CurrentModule.Power == 130)
                {
                    lblInfo6.Text = Properties.Resources.P10W;
                }
                else
                {
                    lblInfo6.Text = Properties.Resources.Unknow;
                }
            }
            else if (Document.GpsQuadatiaMsg.WorkMode == QUADATIA.CommunicationLibrary.WorkMode.Rover)
            {
                lblInfo5.Text = Properties.Resources.ROVER;
                lblInfo6.Text = ((int)Document.GpsQuadatiaMsg.RadioSignalToNoise).ToString();
                // Only the rover branch starts the timer; the base and other modes show a single
                // snapshot with no refresh.
                _wait.Tick += new EventHandler(_wait_Tick);
                _wait.Interval = 1000;
                _wait.Enabled = true;
            }
            else//备用
            {
                // Any work mode other than Base or Rover is shown with the rover text and a single
                // signal-to-noise reading.
                lblInfo5.Text = Properties.Resources.ROVER;
                lblInfo6.Text = ((int)Document.GpsQuadatiaMsg.RadioSignalToNoise).ToString();
            }
        }

         /// <summary>
         /// Runs on the UI thread; the work is queued to the thread pool so the GetSetting call
         /// runs off the UI thread.
         /// </summary>
         private void _wait_Tick(object sender, EventArgs e)
         {
             if (_flag) return;
             WaitCallback WCD_p = new WaitCallback(Dispatcher_p);
             ThreadPool.QueueUserWorkItem(WCD_p);
         }


        /// <summary>
        /// Called on a pool thread. GetSetting refreshes the settings, and RenewInformationUI then
        /// reads the new signal-to-noise value. Invoke blocks until the UI thread has run it, and
        /// any exception from either step is swallowed, leaving the label unchanged.
        /// </summary>
        private void RenewInformation()
        {
            _flag = true;
            try
            {
                Document.Gps.QuadatiaCmd.GetSetting();
                EventHandler eh = new EventHandler(RenewInformationUI);
                // From the pool thread InvokeRequired is true, so the label update is marshalled
                // onto the UI thread; the direct call covers the case where no marshalling is
                // needed.
                if (this.InvokeRequired)
                    this.Invoke(eh);
                else
                    eh(this, new EventArgs());
            }
            catch (Exception)
            {
            }
            finally
            {
                // Cleared once the label update has run through Invoke or the refresh has failed,
                // so the next tick can start one new refresh.
                _flag = false;
            }
        }

        /// <summary>
        /// Base release runs first. The timer is detached and stopped only if it was started, which
        /// happens only in rover mode, and is disposed in every case.
        /// </summary>
        protected override void Release()
        {
            base.Release();
            if (_wait.Enabled)
            {
                _wait.Enabled = false;
                _wait.Tick -= new EventHandler(_wait_Tick);
                _flag = false;
            }
            _wait.Dispose();
        }

        /// <summary>
        /// Adapts the WaitCallback signature to RenewInformation; the state argument is not used.
        /// </summary>
        private void Dispatcher_p(object param)
        {
            RenewInformation();
        }

        /// <summary>
        /// Runs on the UI thread and rewrites only the signal-to-noise label, using the same
        /// integer conversion as ShowInformation.
        /// </summary>
        private void RenewInformationUI(object param, EventArgs param1)
        {
            //信噪比
            lblInfo6.Text = ((int)Document.GpsQuadatiaMsg.RadioSignalToNoise).ToString();
        }
    }
}
