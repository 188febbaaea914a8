using ElviTor.Properties;

namespace ElviTor
{
    partial class frmFrameWizard
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private QUADATIA.UI.Controls.PanelEx panelEx1;
        public QUADATIA.UI.Controls.QUADATIAButton btCancel;
        private System.Windows.Forms.Label lb_Caption;
        private System.Windows.Forms.Label label;
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFrameWizard));
            this.btCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.panelEx1 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.lb_Caption = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.btnNext = new QUADATIA.UI.Controls.ImageButton();
            this.btnFinish = new QUADATIA.UI.Controls.ImageButton();
            this.btnPoint = new QUADATIA.UI.Controls.ImageButton();
            this.lb_Version = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.AsSwitch = false;
            this.btCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btCancel.ButtonBackground")));
            this.btCancel.ButtonBorder = true;
            this.btCancel.ButtonBorderColor = System.Drawing.Color.Black;
            this.btCancel.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btCancel.ButtonBorderWidth = 1;
            this.btCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btCancel.ButtonTransparanceBackground = true;
            this.btCancel.Checked = false;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btCancel.FlatApperance = false;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.ForeColor = System.Drawing.Color.White;
            this.btCancel.Name = "btCancel";
            this.btCancel.Tag = "";
            this.btCancel.Click += new System.EventHandler(this.btClose_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BoardColor = System.Drawing.Color.Black;
            this.panelEx1.BoardLine = false;
            this.panelEx1.Controls.Add(this.btCancel);
            this.panelEx1.Controls.Add(this.lb_Caption);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            // 
            // lb_Caption
            // 
            resources.ApplyResources(this.lb_Caption, "lb_Caption");
            this.lb_Caption.Name = "lb_Caption";
            // 
            // label1
            // 
            resources.ApplyResources(this.label, "label1");
            this.label.Name = "label1";
            // 
            // btnNext
            // 
            this.btnNext.BorderColor = System.Drawing.Color.Black;
            this.btnNext.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnNext.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.ImageText;
            this.btnNext.ChangeCheckWhenClick = false;
            this.btnNext.Checked = false;
            this.btnNext.DrawFocusLine = false;
            resources.ApplyResources(this.btnNext, "btn_Next");
            this.btnNext.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Top;
            this.btnNext.ImageDisabled = null;
            this.btnNext.ImageEnabled = null;
            this.btnNext.ImageSize = new System.Drawing.Size(0, 0);
            this.btnNext.IsCheckButton = true;
            this.btnNext.MoveText = true;
            this.btnNext.Name = "btnNext";
            this.btnNext.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnNext.Space = 2;
            this.btnNext.TransparenceImage = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.BorderColor = System.Drawing.Color.Black;
            this.btnFinish.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnFinish.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.ImageText;
            this.btnFinish.ChangeCheckWhenClick = false;
            this.btnFinish.Checked = false;
            this.btnFinish.DrawFocusLine = false;
            resources.ApplyResources(this.btnFinish, "btn_Finish");
            this.btnFinish.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Top;
            this.btnFinish.ImageDisabled = null;
            this.btnFinish.ImageEnabled = null;
            this.btnFinish.ImageSize = new System.Drawing.Size(0, 0);
            this.btnFinish.IsCheckButton = true;
            this.btnFinish.MoveText = true;
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnFinish.Space = 2;
            this.btnFinish.TransparenceImage = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnPoint
            // 
            this.btnPoint.BorderColor = System.Drawing.Color.Black;
            this.btnPoint.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnPoint.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.ImageText;
            this.btnPoint.ChangeCheckWhenClick = false;
            this.btnPoint.Checked = false;
            this.btnPoint.DrawFocusLine = false;
            resources.ApplyResources(this.btnPoint, "btn_Point");
            this.btnPoint.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Top;
            this.btnPoint.ImageDisabled = null;
            this.btnPoint.ImageEnabled = null;
            this.btnPoint.ImageSize = new System.Drawing.Size(0, 0);
            this.btnPoint.IsCheckButton = true;
            this.btnPoint.MoveText = true;
            this.btnPoint.Name = "btnPoint";
            this.btnPoint.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnPoint.Space = 2;
            this.btnPoint.TransparenceImage = false;
            this.btnPoint.Click += new System.EventHandler(this.btnPoint_Click);
            // 
            // lb_Version
            // 
            resources.ApplyResources(this.lb_Version, "lb_Version");
            this.lb_Version.Name = "lb_Version";
            // 
            // frmFrameWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(189, 239, 255);
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnPoint);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.lb_Version);
            this.Controls.Add(this.label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFrameWizard";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public string Caption
        {
            set { this.lb_Caption.Text = value; }
        }

        private QUADATIA.UI.Controls.ImageButton btnNext;
        private QUADATIA.UI.Controls.ImageButton btnFinish;
        private QUADATIA.UI.Controls.ImageButton btnPoint;
        private System.Windows.Forms.Label lb_Version;
        /// <summary>
        /// 当前的子控件
        /// </summary>
        public System.Windows.Forms.Control InnerControl
        {
            get { return _InnerControl; }
        }

        public System.Windows.Forms.Control CurrentControl
        {
            get { return _CurrentControl; }
            set { _CurrentControl = value; }
        }

        public ctlSetBaseWizard ctlBase
        {
            get
            {
                if (_ctlBase == null)
                {
                    _ctlBase = new ctlSetBaseWizard();
                }
                return _ctlBase;
            }
        }

        public ctlSetRoverWizard ctlRover
        {
            get
            {
                if (_ctlRover == null)
                {
                    _ctlRover = new ctlSetRoverWizard();
                    _ctlRover.Name = "ctlRover";
                }
                return _ctlRover;
            }
        }

        public QUADATIA.CommunicationLibrary.ctlConnectSet ctlConnectSet
        {
            get
            {
                if (_ctlConnectSet == null)
                {
                    _ctlConnectSet = new QUADATIA.CommunicationLibrary.ctlConnectSet();
                }
                return _ctlConnectSet;
            }
        }

        public ctlGpsInformation ctlGpsInfo
        {
            get
            {
                if (_ctlGpsInfo == null)
                {
                    _ctlGpsInfo = new ctlGpsInformation();
                    _ctlGpsInfo.Name = "ctlGpsInfo";
                }
                return _ctlGpsInfo;
            }
        }

        public ctlCreateProject ctlCreateProject
        {
            get
            {
                if (_ctlCreateProject == null)
                {
                    _ctlCreateProject = new ctlCreateProject();
                }
                return _ctlCreateProject;
            }
        }

        public ctl_Setting_SurveyWizard ctlSettingSurveyWizard
        {
            get
            {
                if (_ctlSettingSurveyWizard == null)
                {
                    _ctlSettingSurveyWizard = new ctl_Setting_SurveyWizard();
                    _ctlSettingSurveyWizard.Name = "ctlSetting_SurveyWizard";
                }

                return _ctlSettingSurveyWizard;
            }
        }

    }
}
