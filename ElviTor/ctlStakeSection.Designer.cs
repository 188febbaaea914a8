using System;

namespace ElviTor
{
    partial class ctlStakeSection : QUADATIA.UI.Controls.UserControlEx, IGpsRegistrable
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
                Release();
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlStakeSection));
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.map = new QUADATIA.UI.Controls.MapCE();
            this.m_txtNextPtName = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.btnAutoAdjustView = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnZoomIn = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnZoomOut = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSnap = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnAverageSnap = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnConfig = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSection = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.button1 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.btnHelp = new QUADATIA.UI.Controls.ImageButton();
            this.panelEx4 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.panelEx3 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.btnGoText = new QUADATIA.UI.Controls.ImageButton();
            this.btnGoEx = new QUADATIA.UI.Controls.ImageButton();
            this.InitButton = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // map
            // 
            resources.ApplyResources(this.map, "map");
            this.map.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.map.Name = "map";
            this.map.ScaleIndex = 28;
            // 
            // m_txtNextPtName
            // 
            resources.ApplyResources(this.m_txtNextPtName, "m_txtNextPtName");
            this.m_txtNextPtName.Name = "m_txtNextPtName";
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
            // btnAutoAdjustView
            // 
            resources.ApplyResources(this.btnAutoAdjustView, "btnAutoAdjustView");
            this.btnAutoAdjustView.AsSwitch = false;
            this.btnAutoAdjustView.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnAutoAdjustView.ButtonBackground")));
            this.btnAutoAdjustView.ButtonBorder = true;
            this.btnAutoAdjustView.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnAutoAdjustView.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnAutoAdjustView.ButtonBorderWidth = 1;
            this.btnAutoAdjustView.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnAutoAdjustView.ButtonTransparanceBackground = false;
            this.btnAutoAdjustView.Checked = false;
            this.btnAutoAdjustView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAutoAdjustView.FlatApperance = false;
            this.btnAutoAdjustView.ForeColor = System.Drawing.Color.Black;
            this.btnAutoAdjustView.Name = "btnAutoAdjustView";
            this.btnAutoAdjustView.Click += new System.EventHandler(this.btnGotoMe_Click);
            // 
            // btnZoomIn
            // 
            resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
            this.btnZoomIn.AsSwitch = false;
            this.btnZoomIn.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.ButtonBackground")));
            this.btnZoomIn.ButtonBorder = true;
            this.btnZoomIn.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnZoomIn.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnZoomIn.ButtonBorderWidth = 1;
            this.btnZoomIn.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnZoomIn.ButtonTransparanceBackground = false;
            this.btnZoomIn.Checked = false;
            this.btnZoomIn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZoomIn.FlatApperance = false;
            this.btnZoomIn.ForeColor = System.Drawing.Color.Black;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomOut
            // 
            resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
            this.btnZoomOut.AsSwitch = false;
            this.btnZoomOut.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.ButtonBackground")));
            this.btnZoomOut.ButtonBorder = true;
            this.btnZoomOut.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnZoomOut.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnZoomOut.ButtonBorderWidth = 1;
            this.btnZoomOut.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnZoomOut.ButtonTransparanceBackground = false;
            this.btnZoomOut.Checked = false;
            this.btnZoomOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZoomOut.FlatApperance = false;
            this.btnZoomOut.ForeColor = System.Drawing.Color.Black;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnSnap
            // 
            resources.ApplyResources(this.btnSnap, "btnSnap");
            this.btnSnap.AsSwitch = false;
            this.btnSnap.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSnap.ButtonBackground")));
            this.btnSnap.ButtonBorder = true;
            this.btnSnap.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSnap.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSnap.ButtonBorderWidth = 1;
            this.btnSnap.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSnap.ButtonTransparanceBackground = false;
            this.btnSnap.Checked = false;
            this.btnSnap.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSnap.FlatApperance = false;
            this.btnSnap.ForeColor = System.Drawing.Color.Black;
            this.btnSnap.Name = "btnSnap";
            this.btnSnap.Click += new System.EventHandler(this.btnSnapData_Click);
            // 
            // btnAverageSnap
            // 
            resources.ApplyResources(this.btnAverageSnap, "btnAverageSnap");
            this.btnAverageSnap.AsSwitch = false;
            this.btnAverageSnap.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnAverageSnap.ButtonBackground")));
            this.btnAverageSnap.ButtonBorder = true;
            this.btnAverageSnap.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnAverageSnap.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnAverageSnap.ButtonBorderWidth = 1;
            this.btnAverageSnap.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnAverageSnap.ButtonTransparanceBackground = false;
            this.btnAverageSnap.Checked = false;
            this.btnAverageSnap.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAverageSnap.FlatApperance = false;
            this.btnAverageSnap.ForeColor = System.Drawing.Color.Black;
            this.btnAverageSnap.Name = "btnAverageSnap";
            this.btnAverageSnap.Click += new System.EventHandler(this.btnAverage_Click);
            // 
            // btnConfig
            // 
            resources.ApplyResources(this.btnConfig, "btnConfig");
            this.btnConfig.AsSwitch = false;
            this.btnConfig.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnConfig.ButtonBackground")));
            this.btnConfig.ButtonBorder = true;
            this.btnConfig.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnConfig.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnConfig.ButtonBorderWidth = 1;
            this.btnConfig.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnConfig.ButtonTransparanceBackground = false;
            this.btnConfig.Checked = false;
            this.btnConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConfig.FlatApperance = false;
            this.btnConfig.ForeColor = System.Drawing.Color.Black;
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnSection
            // 
            resources.ApplyResources(this.btnSection, "btnSection");
            this.btnSection.AsSwitch = false;
            this.btnSection.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSection.ButtonBackground")));
            this.btnSection.ButtonBorder = true;
            this.btnSection.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSection.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSection.ButtonBorderWidth = 1;
            this.btnSection.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSection.ButtonTransparanceBackground = false;
            this.btnSection.Checked = false;
            this.btnSection.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSection.FlatApperance = false;
            this.btnSection.ForeColor = System.Drawing.Color.Black;
            this.btnSection.Name = "btnSection";
            this.btnSection.Click += new System.EventHandler(this.btnSection_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.AsSwitch = false;
            this.button1.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("button1.ButtonBackground")));
            this.button1.ButtonBorder = true;
            this.button1.ButtonBorderColor = System.Drawing.Color.Gray;
            this.button1.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.button1.ButtonBorderWidth = 1;
            this.button1.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.button1.ButtonTransparanceBackground = false;
            this.button1.Checked = false;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button1.FlatApperance = false;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.BorderColor = System.Drawing.Color.Black;
            this.btnHelp.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Flat;
            this.btnHelp.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Micro;
            this.btnHelp.ChangeCheckWhenClick = true;
            this.btnHelp.Checked = false;
            this.btnHelp.DrawFocusLine = true;
            this.btnHelp.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.btnHelp.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnHelp.ImageDisabled")));
            this.btnHelp.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnHelp.ImageEnabled")));
            this.btnHelp.ImageSize = new System.Drawing.Size(0, 0);
            this.btnHelp.IsCheckButton = false;
            this.btnHelp.MoveText = true;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnHelp.Space = 2;
            this.btnHelp.TransparenceImage = false;
            this.btnHelp.Click += new System.EventHandler(this.btnAutoAdjustView_Click);
            // 
            // panelEx4
            // 
            resources.ApplyResources(this.panelEx4, "panelEx4");
            this.panelEx4.BoardColor = System.Drawing.Color.Black;
            this.panelEx4.BoardLine = true;
            this.panelEx4.Controls.Add(this.label12);
            this.panelEx4.Controls.Add(this.label14);
            this.panelEx4.Controls.Add(this.label13);
            this.panelEx4.Controls.Add(this.label11);
            this.panelEx4.Controls.Add(this.label10);
            this.panelEx4.Controls.Add(this.label1);
            this.panelEx4.Name = "panelEx4";
            // 
            // panelEx3
            // 
            resources.ApplyResources(this.panelEx3, "panelEx3");
            this.panelEx3.BoardColor = System.Drawing.Color.Black;
            this.panelEx3.BoardLine = true;
            this.panelEx3.Controls.Add(this.label23);
            this.panelEx3.Controls.Add(this.label21);
            this.panelEx3.Controls.Add(this.label19);
            this.panelEx3.Controls.Add(this.label15);
            this.panelEx3.Controls.Add(this.label20);
            this.panelEx3.Name = "panelEx3";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Name = "label23";
            // 
            // btnGoText
            // 
            resources.ApplyResources(this.btnGoText, "btnGoText");
            this.btnGoText.BorderColor = System.Drawing.Color.Black;
            this.btnGoText.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Flat;
            this.btnGoText.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Micro;
            this.btnGoText.ChangeCheckWhenClick = true;
            this.btnGoText.Checked = false;
            this.btnGoText.DrawFocusLine = false;
            this.btnGoText.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.btnGoText.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnGoText.ImageDisabled")));
            this.btnGoText.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnGoText.ImageEnabled")));
            this.btnGoText.ImageSize = new System.Drawing.Size(0, 0);
            this.btnGoText.IsCheckButton = true;
            this.btnGoText.MoveText = true;
            this.btnGoText.Name = "btnGoText";
            this.btnGoText.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnGoText.Space = 2;
            this.btnGoText.TransparenceImage = false;
            this.btnGoText.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnGoEx
            // 
            resources.ApplyResources(this.btnGoEx, "btnGoEx");
            this.btnGoEx.BorderColor = System.Drawing.Color.Black;
            this.btnGoEx.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Flat;
            this.btnGoEx.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Micro;
            this.btnGoEx.ChangeCheckWhenClick = true;
            this.btnGoEx.Checked = false;
            this.btnGoEx.DrawFocusLine = false;
            this.btnGoEx.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.btnGoEx.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnGoEx.ImageDisabled")));
            this.btnGoEx.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnGoEx.ImageEnabled")));
            this.btnGoEx.ImageSize = new System.Drawing.Size(0, 0);
            this.btnGoEx.IsCheckButton = true;
            this.btnGoEx.MoveText = true;
            this.btnGoEx.Name = "btnGoEx";
            this.btnGoEx.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnGoEx.Space = 2;
            this.btnGoEx.TransparenceImage = false;
            this.btnGoEx.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // InitButton
            // 
            resources.ApplyResources(this.InitButton, "InitButton");
            this.InitButton.AsSwitch = false;
            this.InitButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("InitButton.ButtonBackground")));
            this.InitButton.ButtonBorder = true;
            this.InitButton.ButtonBorderColor = System.Drawing.Color.Gray;
            this.InitButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.InitButton.ButtonBorderWidth = 1;
            this.InitButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.InitButton.ButtonTransparanceBackground = false;
            this.InitButton.Checked = false;
            this.InitButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.InitButton.FlatApperance = false;
            this.InitButton.ForeColor = System.Drawing.Color.Black;
            this.InitButton.Name = "InitButton";
            this.InitButton.Click += new System.EventHandler(this.InitButton_Click);
            // 
            // ctlStakeSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.InitButton);
            this.Controls.Add(this.btnAverageSnap);
            this.Controls.Add(this.btnGoEx);
            this.Controls.Add(this.btnGoText);
            this.Controls.Add(this.btnSection);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSnap);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.map);
            this.Controls.Add(this.m_txtNextPtName);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnAutoAdjustView);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx4);
            this.Name = "ctlStakeSection";
            this.panelEx4.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private QUADATIA.UI.Controls.MapCE map;
        private System.Windows.Forms.TextBox m_txtNextPtName;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private QUADATIA.UI.Controls.QUADATIAButton btnAutoAdjustView;
        private QUADATIA.UI.Controls.QUADATIAButton btnZoomIn;
        private QUADATIA.UI.Controls.QUADATIAButton btnZoomOut;
        private QUADATIA.UI.Controls.QUADATIAButton btnSnap;
        private QUADATIA.UI.Controls.QUADATIAButton btnAverageSnap;
        private QUADATIA.UI.Controls.QUADATIAButton btnConfig;
        private QUADATIA.UI.Controls.QUADATIAButton btnSection;
        private QUADATIA.UI.Controls.QUADATIAButton button1;
        private System.Windows.Forms.Label label21;
        private QUADATIA.UI.Controls.ImageButton btnHelp;
        private QUADATIA.UI.Controls.PanelEx panelEx4;
        private QUADATIA.UI.Controls.PanelEx panelEx3;
        private QUADATIA.UI.Controls.ImageButton btnGoEx;
        private QUADATIA.UI.Controls.ImageButton btnGoText;
        private System.Windows.Forms.Label label23;
        private QUADATIA.UI.Controls.QUADATIAButton InitButton;
    }
}
