namespace ElviTor
{
    partial class frmSetting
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetting));
            this.menuFunctions = new System.Windows.Forms.ContextMenu();
            this.menuSurvey = new System.Windows.Forms.MenuItem();
            this.menuCalcSurveyParam = new System.Windows.Forms.MenuItem();
            this.menuCalcPlanePara = new System.Windows.Forms.MenuItem();
            this.menuHeightFix = new System.Windows.Forms.MenuItem();
            this.menuCheckPoint = new System.Windows.Forms.MenuItem();
            this.menuTruckPoint = new System.Windows.Forms.MenuItem();
            this.menuSeparator = new System.Windows.Forms.MenuItem();
            this.menuSurveySecret = new System.Windows.Forms.MenuItem();
            this.menuLoadCoordFile = new System.Windows.Forms.MenuItem();
            this.panelTop = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.btnInputMethod = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnFinish = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnMenu = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuFunctions
            // 
            this.menuFunctions.MenuItems.Add(this.menuSurvey);
            this.menuFunctions.MenuItems.Add(this.menuCalcSurveyParam);
            this.menuFunctions.MenuItems.Add(this.menuCalcPlanePara);
            this.menuFunctions.MenuItems.Add(this.menuHeightFix);
            this.menuFunctions.MenuItems.Add(this.menuCheckPoint);
            this.menuFunctions.MenuItems.Add(this.menuTruckPoint);
            this.menuFunctions.MenuItems.Add(this.menuSeparator);
            this.menuFunctions.MenuItems.Add(this.menuSurveySecret);
            this.menuFunctions.MenuItems.Add(this.menuLoadCoordFile);
            // 
            // menuSurvey
            // 
            resources.ApplyResources(this.menuSurvey, "EWL1H7MKt");
            this.menuSurvey.Click += new System.EventHandler(this.menuItem_Click);
            // 
            // menuCalcSurveyParam
            // 
            resources.ApplyResources(this.menuCalcSurveyParam, "PQxG0IgxB");
            this.menuCalcSurveyParam.Click += new System.EventHandler(this.menuItem_Click);
            // 
            // menuCalcPlanePara
            // 
            resources.ApplyResources(this.menuCalcPlanePara, "L0jV9FOT6");
            this.menuCalcPlanePara.Click += new System.EventHandler(this.menuItem_Click);
            // 
            // menuHeightFix
            // 
            resources.ApplyResources(this.menuHeightFix, "aju");
            this.menuHeightFix.Click += new System.EventHandler(this.menuItem_Click);
            // 
            // menuCheckPoint
            // 
            resources.ApplyResources(this.menuCheckPoint, "Nt3nVZVdd");
            this.menuCheckPoint.Click += new System.EventHandler(this.menuItem_Click);
            // 
            // menuTruckPoint
            // 
            resources.ApplyResources(this.menuTruckPoint, "eW0YHyCfR");
            this.menuTruckPoint.Click += new System.EventHandler(this.menuItem_Click);
            // 
            // menuSeparator
            // 
            resources.ApplyResources(this.menuSeparator, "cOWyxMk6O");
            // 
            // menuSurveySecret
            // 
            resources.ApplyResources(this.menuSurveySecret, "weywcvPVQ");
            this.menuSurveySecret.Click += new System.EventHandler(this.menuItem_Click);
            // 
            // menuLoadCoordFile
            // 
            resources.ApplyResources(this.menuLoadCoordFile, "ibC5BUbE8");
            this.menuLoadCoordFile.Click += new System.EventHandler(this.menuLoadCoordFile_Click);
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "M4iA49PDw");
            this.panelTop.BoardColor = System.Drawing.Color.Black;
            this.panelTop.BoardLine = true;
            this.panelTop.Controls.Add(this.btnInputMethod);
            this.panelTop.Controls.Add(this.btnFinish);
            this.panelTop.Controls.Add(this.btnMenu);
            this.panelTop.Name = "M4iA49PDw";
            this.panelTop.Tag = "TabFlat";
            // 
            // btnInputMethod
            // 
            resources.ApplyResources(this.btnInputMethod, "ajt");
            this.btnInputMethod.AsSwitch = true;
            this.btnInputMethod.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("ajt.ButtonBackground")));
            this.btnInputMethod.ButtonBorder = true;
            this.btnInputMethod.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnInputMethod.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnInputMethod.ButtonBorderWidth = 1;
            this.btnInputMethod.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnInputMethod.ButtonTransparanceBackground = true;
            this.btnInputMethod.Checked = false;
            this.btnInputMethod.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInputMethod.FlatApperance = false;
            this.btnInputMethod.Name = "ajt";
            this.btnInputMethod.Click += new System.EventHandler(this.btnInputMethod_Click);
            // 
            // btnFinish
            // 
            resources.ApplyResources(this.btnFinish, "OE6O0oL2a");
            this.btnFinish.AsSwitch = false;
            this.btnFinish.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("OE6O0oL2a.ButtonBackground")));
            this.btnFinish.ButtonBorder = true;
            this.btnFinish.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnFinish.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnFinish.ButtonBorderWidth = 1;
            this.btnFinish.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnFinish.ButtonTransparanceBackground = true;
            this.btnFinish.Checked = false;
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFinish.FlatApperance = false;
            this.btnFinish.ForeColor = System.Drawing.Color.White;
            this.btnFinish.Name = "OE6O0oL2a";
            this.btnFinish.Tag = "TabWhite";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnMenu
            // 
            resources.ApplyResources(this.btnMenu, "cb99iDAvK");
            this.btnMenu.AsSwitch = false;
            this.btnMenu.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("cb99iDAvK.ButtonBackground")));
            this.btnMenu.ButtonBorder = true;
            this.btnMenu.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnMenu.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnMenu.ButtonBorderWidth = 1;
            this.btnMenu.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnMenu.ButtonTransparanceBackground = false;
            this.btnMenu.Checked = false;
            this.btnMenu.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMenu.FlatApperance = false;
            this.btnMenu.ForeColor = System.Drawing.Color.Black;
            this.btnMenu.Name = "cb99iDAvK";
            this.btnMenu.Tag = "TabWhite";
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panelTop);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSetting";
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private QUADATIA.UI.Controls.PanelEx panelTop;
        private QUADATIA.UI.Controls.QUADATIAButton btnFinish;
        private QUADATIA.UI.Controls.QUADATIAButton btnMenu;
        private System.Windows.Forms.ContextMenu menuFunctions;
        private System.Windows.Forms.MenuItem menuSurvey;
        private System.Windows.Forms.MenuItem menuCalcSurveyParam;
        private QUADATIA.UI.Controls.QUADATIAButton btnInputMethod;
        private System.Windows.Forms.MenuItem menuCheckPoint;
        private System.Windows.Forms.MenuItem menuCalcPlanePara;
        private System.Windows.Forms.MenuItem menuHeightFix;
        private System.Windows.Forms.MenuItem menuSeparator;
        private System.Windows.Forms.MenuItem menuSurveySecret;
        private System.Windows.Forms.MenuItem menuLoadCoordFile;
        private System.Windows.Forms.MenuItem menuTruckPoint;

    }
}
