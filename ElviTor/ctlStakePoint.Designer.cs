namespace ElviTor
{
    partial class ctlStakePoint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                Release();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlStakePoint));
            this.TBPTName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelDistance = new System.Windows.Forms.Label();
            this.labelMistake = new System.Windows.Forms.Label();
            this.labelSolution = new System.Windows.Forms.Label();
            this.labelPosition1 = new System.Windows.Forms.Label();
            this.labelInstrumentType = new System.Windows.Forms.Label();
            this.labelReceiverCode = new System.Windows.Forms.Label();
            this.zbCountPoint = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.UCMap = new QUADATIA.UI.Controls.MapCE();
            this.zbstore = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.zbAverage = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.zbConfigration = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.zbWalkStatusBar = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.zbAutoView = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.zbZoomIn = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.zbZoomOut = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.labelStatus = new System.Windows.Forms.Label();
            this.zbSelPoint = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.AnchorReference = new QUADATIA.UI.Controls.ImageButton();
            this.m_pxyhPanel = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.labelPosition2 = new System.Windows.Forms.Label();
            this.labelPosition3 = new System.Windows.Forms.Label();
            this.pnCoord2 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.StatusMapScale = new QUADATIA.UI.Controls.ImageButton();
            this.StatusMap = new QUADATIA.UI.Controls.ImageButton();
            this.AverageMark = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.zbNearPoint = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.m_pxyhPanel.SuspendLayout();
            this.pnCoord2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TBPTName
            // 
            resources.ApplyResources(this.TBPTName, "TBPTName");
            this.TBPTName.Name = "TBPTName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelDistance
            // 
            resources.ApplyResources(this.labelDistance, "labelDistance");
            this.labelDistance.Name = "labelDistance";
            // 
            // labelMistake
            // 
            resources.ApplyResources(this.labelMistake, "labelMistake");
            this.labelMistake.Name = "labelMistake";
            // 
            // labelSolution
            // 
            resources.ApplyResources(this.labelSolution, "labelSolution");
            this.labelSolution.Name = "labelSolution";
            // 
            // labelPosition1
            // 
            resources.ApplyResources(this.labelPosition1, "labelPosition1");
            this.labelPosition1.Name = "labelPosition1";
            // 
            // labelInstrumentType
            // 
            resources.ApplyResources(this.labelInstrumentType, "labelInstrumentType");
            this.labelInstrumentType.Name = "labelInstrumentType";
            // 
            // labelReceiverCode
            // 
            resources.ApplyResources(this.labelReceiverCode, "labelReceiverCode");
            this.labelReceiverCode.Name = "labelReceiverCode";
            // 
            // zbCountPoint
            // 
            resources.ApplyResources(this.zbCountPoint, "zbCountPoint");
            this.zbCountPoint.AsSwitch = false;
            this.zbCountPoint.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zbCountPoint.ButtonBackground")));
            this.zbCountPoint.ButtonBorder = true;
            this.zbCountPoint.ButtonBorderColor = System.Drawing.Color.Gray;
            this.zbCountPoint.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.zbCountPoint.ButtonBorderWidth = 1;
            this.zbCountPoint.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.zbCountPoint.ButtonTransparanceBackground = false;
            this.zbCountPoint.Checked = false;
            this.zbCountPoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.zbCountPoint.FlatApperance = false;
            this.zbCountPoint.ForeColor = System.Drawing.Color.Black;
            this.zbCountPoint.Name = "zbCountPoint";
            this.zbCountPoint.Click += new System.EventHandler(this.zbSelPoint_Click);
            // 
            // UCMap
            // 
            resources.ApplyResources(this.UCMap, "UCMap");
            this.UCMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UCMap.Name = "UCMap";
            this.UCMap.ScaleIndex = 28;
            // 
            // zbstore
            // 
            resources.ApplyResources(this.zbstore, "zbstore");
            this.zbstore.AsSwitch = false;
            this.zbstore.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zbstore.ButtonBackground")));
            this.zbstore.ButtonBorder = true;
            this.zbstore.ButtonBorderColor = System.Drawing.Color.Gray;
            this.zbstore.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.zbstore.ButtonBorderWidth = 1;
            this.zbstore.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.zbstore.ButtonTransparanceBackground = false;
            this.zbstore.Checked = false;
            this.zbstore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.zbstore.FlatApperance = false;
            this.zbstore.ForeColor = System.Drawing.Color.Black;
            this.zbstore.Name = "zbstore";
            this.zbstore.Click += new System.EventHandler(this.zbstore_Click);
            // 
            // zbAverage
            // 
            resources.ApplyResources(this.zbAverage, "zbAverage");
            this.zbAverage.AsSwitch = false;
            this.zbAverage.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zbAverage.ButtonBackground")));
            this.zbAverage.ButtonBorder = true;
            this.zbAverage.ButtonBorderColor = System.Drawing.Color.Gray;
            this.zbAverage.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.zbAverage.ButtonBorderWidth = 1;
            this.zbAverage.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.zbAverage.ButtonTransparanceBackground = false;
            this.zbAverage.Checked = false;
            this.zbAverage.DialogResult = System.Windows.Forms.DialogResult.None;
            this.zbAverage.FlatApperance = false;
            this.zbAverage.ForeColor = System.Drawing.Color.Black;
            this.zbAverage.Name = "zbAverage";
            this.zbAverage.Click += new System.EventHandler(this.zbAverage_Click);
            // 
            // zbConfigration
            // 
            resources.ApplyResources(this.zbConfigration, "zbConfigration");
            this.zbConfigration.AsSwitch = false;
            this.zbConfigration.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zbConfigration.ButtonBackground")));
            this.zbConfigration.ButtonBorder = true;
            this.zbConfigration.ButtonBorderColor = System.Drawing.Color.Gray;
            this.zbConfigration.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.zbConfigration.ButtonBorderWidth = 1;
            this.zbConfigration.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.zbConfigration.ButtonTransparanceBackground = false;
            this.zbConfigration.Checked = false;
            this.zbConfigration.DialogResult = System.Windows.Forms.DialogResult.None;
            this.zbConfigration.FlatApperance = false;
            this.zbConfigration.ForeColor = System.Drawing.Color.Black;
            this.zbConfigration.Name = "zbConfigration";
            this.zbConfigration.Click += new System.EventHandler(this.zbConfigration_Click);
            // 
            // zbWalkStatusBar
            // 
            resources.ApplyResources(this.zbWalkStatusBar, "zbWalkStatusBar");
            this.zbWalkStatusBar.AsSwitch = false;
            this.zbWalkStatusBar.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zbWalkStatusBar.ButtonBackground")));
            this.zbWalkStatusBar.ButtonBorder = true;
            this.zbWalkStatusBar.ButtonBorderColor = System.Drawing.Color.Gray;
            this.zbWalkStatusBar.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.zbWalkStatusBar.ButtonBorderWidth = 1;
            this.zbWalkStatusBar.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.zbWalkStatusBar.ButtonTransparanceBackground = false;
            this.zbWalkStatusBar.Checked = false;
            this.zbWalkStatusBar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.zbWalkStatusBar.FlatApperance = false;
            this.zbWalkStatusBar.ForeColor = System.Drawing.Color.Black;
            this.zbWalkStatusBar.Name = "zbWalkStatusBar";
            this.zbWalkStatusBar.Click += new System.EventHandler(this.zbWalkStatusBar_Click);
            // 
            // zbAutoView
            // 
            resources.ApplyResources(this.zbAutoView, "zbAutoView");
            this.zbAutoView.AsSwitch = false;
            this.zbAutoView.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zbAutoView.ButtonBackground")));
            this.zbAutoView.ButtonBorder = true;
            this.zbAutoView.ButtonBorderColor = System.Drawing.Color.Gray;
            this.zbAutoView.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.zbAutoView.ButtonBorderWidth = 1;
            this.zbAutoView.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.zbAutoView.ButtonTransparanceBackground = false;
            this.zbAutoView.Checked = false;
            this.zbAutoView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.zbAutoView.FlatApperance = false;
            this.zbAutoView.ForeColor = System.Drawing.Color.Black;
            this.zbAutoView.Name = "zbAutoView";
            this.zbAutoView.Click += new System.EventHandler(this.zbZoomOut_Click);
            // 
            // zbZoomIn
            // 
            resources.ApplyResources(this.zbZoomIn, "zbZoomIn");
            this.zbZoomIn.AsSwitch = false;
            this.zbZoomIn.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zbZoomIn.ButtonBackground")));
            this.zbZoomIn.ButtonBorder = true;
            this.zbZoomIn.ButtonBorderColor = System.Drawing.Color.Gray;
            this.zbZoomIn.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.zbZoomIn.ButtonBorderWidth = 1;
            this.zbZoomIn.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.zbZoomIn.ButtonTransparanceBackground = false;
            this.zbZoomIn.Checked = false;
            this.zbZoomIn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.zbZoomIn.FlatApperance = false;
            this.zbZoomIn.ForeColor = System.Drawing.Color.Black;
            this.zbZoomIn.Name = "zbZoomIn";
            this.zbZoomIn.Click += new System.EventHandler(this.zbZoomIn_Click);
            // 
            // zbZoomOut
            // 
            resources.ApplyResources(this.zbZoomOut, "zbZoomOut");
            this.zbZoomOut.AsSwitch = false;
            this.zbZoomOut.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zbZoomOut.ButtonBackground")));
            this.zbZoomOut.ButtonBorder = true;
            this.zbZoomOut.ButtonBorderColor = System.Drawing.Color.Gray;
            this.zbZoomOut.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.zbZoomOut.ButtonBorderWidth = 1;
            this.zbZoomOut.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.zbZoomOut.ButtonTransparanceBackground = false;
            this.zbZoomOut.Checked = false;
            this.zbZoomOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.zbZoomOut.FlatApperance = false;
            this.zbZoomOut.ForeColor = System.Drawing.Color.Black;
            this.zbZoomOut.Name = "zbZoomOut";
            this.zbZoomOut.Click += new System.EventHandler(this.RefPointButton_Click);
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // zbSelPoint
            // 
            resources.ApplyResources(this.zbSelPoint, "zbSelPoint");
            this.zbSelPoint.AsSwitch = false;
            this.zbSelPoint.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zbSelPoint.ButtonBackground")));
            this.zbSelPoint.ButtonBorder = true;
            this.zbSelPoint.ButtonBorderColor = System.Drawing.Color.Gray;
            this.zbSelPoint.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.zbSelPoint.ButtonBorderWidth = 1;
            this.zbSelPoint.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.zbSelPoint.ButtonTransparanceBackground = false;
            this.zbSelPoint.Checked = false;
            this.zbSelPoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.zbSelPoint.FlatApperance = false;
            this.zbSelPoint.Name = "zbSelPoint";
            this.zbSelPoint.Click += new System.EventHandler(this.zbCountPoint_Click);
            // 
            // AnchorReference
            // 
            resources.ApplyResources(this.AnchorReference, "AnchorReference");
            this.AnchorReference.BorderColor = System.Drawing.Color.Black;
            this.AnchorReference.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Solid;
            this.AnchorReference.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.AnchorReference.ChangeCheckWhenClick = true;
            this.AnchorReference.Checked = false;
            this.AnchorReference.DrawFocusLine = true;
            this.AnchorReference.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.AnchorReference.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("AnchorReference.ImageDisabled")));
            this.AnchorReference.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("AnchorReference.ImageEnabled")));
            this.AnchorReference.ImageSize = new System.Drawing.Size(0, 0);
            this.AnchorReference.IsCheckButton = false;
            this.AnchorReference.MoveText = true;
            this.AnchorReference.Name = "AnchorReference";
            this.AnchorReference.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.AnchorReference.Space = 2;
            this.AnchorReference.TransparenceImage = false;
            this.AnchorReference.Click += new System.EventHandler(this.zbAutoView_Click);
            // 
            // m_pxyhPanel
            // 
            resources.ApplyResources(this.m_pxyhPanel, "m_pxyhPanel");
            this.m_pxyhPanel.BoardColor = System.Drawing.Color.Black;
            this.m_pxyhPanel.BoardLine = true;
            this.m_pxyhPanel.Controls.Add(this.labelPosition2);
            this.m_pxyhPanel.Controls.Add(this.labelPosition3);
            this.m_pxyhPanel.Controls.Add(this.labelStatus);
            this.m_pxyhPanel.Controls.Add(this.label1);
            this.m_pxyhPanel.Controls.Add(this.label3);
            this.m_pxyhPanel.Controls.Add(this.label2);
            this.m_pxyhPanel.Name = "m_pxyhPanel";
            // 
            // labelPosition2
            // 
            resources.ApplyResources(this.labelPosition2, "labelPosition2");
            this.labelPosition2.Name = "labelPosition2";
            // 
            // labelPosition3
            // 
            resources.ApplyResources(this.labelPosition3, "labelPosition3");
            this.labelPosition3.ForeColor = System.Drawing.Color.Black;
            this.labelPosition3.Name = "labelPosition3";
            // 
            // pnCoord2
            // 
            resources.ApplyResources(this.pnCoord2, "pnCoord2");
            this.pnCoord2.BoardColor = System.Drawing.Color.Black;
            this.pnCoord2.BoardLine = true;
            this.pnCoord2.Controls.Add(this.labelPosition1);
            this.pnCoord2.Controls.Add(this.labelReceiverCode);
            this.pnCoord2.Controls.Add(this.labelInstrumentType);
            this.pnCoord2.Controls.Add(this.labelSolution);
            this.pnCoord2.Controls.Add(this.labelMistake);
            this.pnCoord2.Controls.Add(this.labelDistance);
            this.pnCoord2.Name = "pnCoord2";
            // 
            // StatusMapScale
            // 
            resources.ApplyResources(this.StatusMapScale, "StatusMapScale");
            this.StatusMapScale.BorderColor = System.Drawing.Color.Black;
            this.StatusMapScale.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Solid;
            this.StatusMapScale.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.StatusMapScale.ChangeCheckWhenClick = true;
            this.StatusMapScale.Checked = false;
            this.StatusMapScale.DrawFocusLine = false;
            this.StatusMapScale.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.StatusMapScale.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("StatusMapScale.ImageDisabled")));
            this.StatusMapScale.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("StatusMapScale.ImageEnabled")));
            this.StatusMapScale.ImageSize = new System.Drawing.Size(0, 0);
            this.StatusMapScale.IsCheckButton = true;
            this.StatusMapScale.MoveText = true;
            this.StatusMapScale.Name = "StatusMapScale";
            this.StatusMapScale.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.StatusMapScale.Space = 2;
            this.StatusMapScale.TransparenceImage = false;
            this.StatusMapScale.Click += new System.EventHandler(this.DtButton_Click);
            // 
            // StatusMap
            // 
            resources.ApplyResources(this.StatusMap, "StatusMap");
            this.StatusMap.BorderColor = System.Drawing.Color.Black;
            this.StatusMap.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Solid;
            this.StatusMap.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.StatusMap.ChangeCheckWhenClick = true;
            this.StatusMap.Checked = false;
            this.StatusMap.DrawFocusLine = false;
            this.StatusMap.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.StatusMap.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("StatusMap.ImageDisabled")));
            this.StatusMap.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("StatusMap.ImageEnabled")));
            this.StatusMap.ImageSize = new System.Drawing.Size(0, 0);
            this.StatusMap.IsCheckButton = true;
            this.StatusMap.MoveText = true;
            this.StatusMap.Name = "StatusMap";
            this.StatusMap.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.StatusMap.Space = 2;
            this.StatusMap.TransparenceImage = false;
            this.StatusMap.Click += new System.EventHandler(this.DtButton_Click);
            // 
            // AverageMark
            // 
            resources.ApplyResources(this.AverageMark, "AverageMark");
            this.AverageMark.AsSwitch = false;
            this.AverageMark.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("AverageMark.ButtonBackground")));
            this.AverageMark.ButtonBorder = true;
            this.AverageMark.ButtonBorderColor = System.Drawing.Color.Gray;
            this.AverageMark.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.AverageMark.ButtonBorderWidth = 1;
            this.AverageMark.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.AverageMark.ButtonTransparanceBackground = false;
            this.AverageMark.Checked = false;
            this.AverageMark.DialogResult = System.Windows.Forms.DialogResult.None;
            this.AverageMark.FlatApperance = false;
            this.AverageMark.ForeColor = System.Drawing.Color.Black;
            this.AverageMark.Name = "AverageMark";
            this.AverageMark.Click += new System.EventHandler(this.zbSelectDXFPoint_Click);
            // 
            // zbNearPoint
            // 
            resources.ApplyResources(this.zbNearPoint, "zbNearPoint");
            this.zbNearPoint.AsSwitch = false;
            this.zbNearPoint.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zbNearPoint.ButtonBackground")));
            this.zbNearPoint.ButtonBorder = true;
            this.zbNearPoint.ButtonBorderColor = System.Drawing.Color.Gray;
            this.zbNearPoint.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.zbNearPoint.ButtonBorderWidth = 1;
            this.zbNearPoint.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.zbNearPoint.ButtonTransparanceBackground = false;
            this.zbNearPoint.Checked = false;
            this.zbNearPoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.zbNearPoint.FlatApperance = false;
            this.zbNearPoint.ForeColor = System.Drawing.Color.Black;
            this.zbNearPoint.Name = "zbNearPoint";
            this.zbNearPoint.Click += new System.EventHandler(this.zbSearchPoint_Click);
            // 
            // ctlStakePoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.zbNearPoint);
            this.Controls.Add(this.AverageMark);
            this.Controls.Add(this.StatusMap);
            this.Controls.Add(this.StatusMapScale);
            this.Controls.Add(this.m_pxyhPanel);
            this.Controls.Add(this.AnchorReference);
            this.Controls.Add(this.zbSelPoint);
            this.Controls.Add(this.zbCountPoint);
            this.Controls.Add(this.zbstore);
            this.Controls.Add(this.zbAverage);
            this.Controls.Add(this.zbConfigration);
            this.Controls.Add(this.zbZoomOut);
            this.Controls.Add(this.zbWalkStatusBar);
            this.Controls.Add(this.zbAutoView);
            this.Controls.Add(this.zbZoomIn);
            this.Controls.Add(this.UCMap);
            this.Controls.Add(this.TBPTName);
            this.Controls.Add(this.pnCoord2);
            this.Name = "ctlStakePoint";
            this.m_pxyhPanel.ResumeLayout(false);
            this.pnCoord2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox TBPTName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelDistance;
        private System.Windows.Forms.Label labelMistake;
        private System.Windows.Forms.Label labelSolution;
        private System.Windows.Forms.Label labelPosition1;
        private System.Windows.Forms.Label labelInstrumentType;
        private System.Windows.Forms.Label labelReceiverCode;
        private QUADATIA.UI.Controls.MapCE UCMap;
        private System.Windows.Forms.Label labelPosition2;
        private System.Windows.Forms.Label labelPosition3;
        private System.Windows.Forms.Label labelStatus;
        private QUADATIA.UI.Controls.QUADATIAButton zbNearPoint;
        private QUADATIA.UI.Controls.QUADATIAButton zbCountPoint;
        private QUADATIA.UI.Controls.QUADATIAButton zbstore;
        private QUADATIA.UI.Controls.QUADATIAButton zbAverage;
        private QUADATIA.UI.Controls.QUADATIAButton zbConfigration;
        private QUADATIA.UI.Controls.QUADATIAButton zbWalkStatusBar;
        private QUADATIA.UI.Controls.QUADATIAButton zbAutoView;
        private QUADATIA.UI.Controls.QUADATIAButton zbZoomIn;
        private QUADATIA.UI.Controls.QUADATIAButton zbZoomOut;
        private QUADATIA.UI.Controls.QUADATIAButton zbSelPoint;
        private QUADATIA.UI.Controls.ImageButton AnchorReference;
        private QUADATIA.UI.Controls.PanelEx m_pxyhPanel;
        private QUADATIA.UI.Controls.PanelEx pnCoord2;
        private QUADATIA.UI.Controls.ImageButton StatusMapScale;
        private QUADATIA.UI.Controls.ImageButton StatusMap;
        private QUADATIA.UI.Controls.QUADATIAButton AverageMark;
    }
}
