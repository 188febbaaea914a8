/*
 * A borderless parameter window whose title panel holds a close button and a button that drops a
 * context menu. Picking Soft Settings, Color Scheme or About from that menu creates the matching
 * user control on first use and keeps it in a field. It copies the entry's text onto the menu
 * button and passes the control to the inherited DisplayControl. The constructor opens with Soft
 * Settings. Keyboard accelerators also open the menu or show a dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using QUADATIA.UI.Controls;
using System.Windows.Forms;


namespace ElviTor
{
	/// <summary>
	/// Form of Parameter
	/// </summary>
	public class frmParameter : FormEx
	{
		/// <summary>
		/// Owns the title panel and both buttons, which are created with it, so disposing it
		/// releases them.
		/// </summary>
		private IContainer components;

		private ContextMenu contextMenu;

		private MenuItem menuSoftSettings;

		private MenuItem menuColorSchemeSettings;

		private MenuItem menuAbout;

		private MenuItem menuKeyboardShortcut;

        private PanelEx pTitle;

        private QUADATIAButton btnClose;

        private QUADATIAButton btnShortcut;

        private MenuItem menuItem1;

        private MenuItem menuItem2;

        private MenuItem menuItem3;

        /// <summary>
        /// This field and the two below stay null until their menu entry is first chosen, then hold
        /// the same instance for reuse.
        /// </summary>
        private ctl_Parameter_SoftSetting ctlParameter_SoftSetting;

        private ctlColorSchemeViewer ctlColorSchemeSettings;

        private ctl_About ctlAbout;


        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameter));
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuSoftSettings = new System.Windows.Forms.MenuItem();
            this.menuColorSchemeSettings = new System.Windows.Forms.MenuItem();
            this.menuAbout = new System.Windows.Forms.MenuItem();
            this.menuKeyboardShortcut = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.pTitle = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.btnClose = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnShortcut = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.pTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.Add(this.menuSoftSettings);
            this.contextMenu.MenuItems.Add(this.menuColorSchemeSettings);
            this.contextMenu.MenuItems.Add(this.menuAbout);
            // 
            // menuSoftSettings
            // 
            resources.ApplyResources(this.menuSoftSettings, "menuSoftSettings");
            this.menuSoftSettings.Click += new System.EventHandler(this.OnMenuSelected);
            // 
            // menuColorSchemeSettings
            // 
            resources.ApplyResources(this.menuColorSchemeSettings, "menuColorSchemeSettings");
            this.menuColorSchemeSettings.Click += new System.EventHandler(this.OnMenuSelected);
            // 
            // menuAbout
            // 
            resources.ApplyResources(this.menuAbout, "menuAbout");
            this.menuAbout.Click += new System.EventHandler(this.OnMenuSelected);
            // 
            // menuKeyboardShortcut
            // 
            resources.ApplyResources(this.menuKeyboardShortcut, "menuKeyboardShortcut");
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            // 
            // menuItem3
            // 
            resources.ApplyResources(this.menuItem3, "menuItem3");
            // 
            // pTitle
            // 
            resources.ApplyResources(this.pTitle, "pTitle");
            this.pTitle.BoardColor = System.Drawing.Color.Black;
            this.pTitle.BoardLine = true;
            this.pTitle.Controls.Add(this.btnClose);
            this.pTitle.Controls.Add(this.btnShortcut);
            this.pTitle.Name = "pTitle";
            this.pTitle.Tag = "canSetLang";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.AsSwitch = false;
            this.btnClose.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnClose.ButtonBackground")));
            this.btnClose.ButtonBorder = true;
            this.btnClose.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnClose.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnClose.ButtonBorderWidth = 1;
            this.btnClose.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnClose.ButtonTransparanceBackground = true;
            this.btnClose.Checked = false;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.FlatApperance = false;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Tag = "canSetLang,settingInModule";
            this.btnClose.Click += new System.EventHandler(this.OnHandleCloseClicked);
            // 
            // btnShortcut
            // 
            resources.ApplyResources(this.btnShortcut, "btnShortcut");
            this.btnShortcut.AsSwitch = false;
            this.btnShortcut.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnShortcut.ButtonBackground")));
            this.btnShortcut.ButtonBorder = true;
            this.btnShortcut.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnShortcut.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnShortcut.ButtonBorderWidth = 1;
            this.btnShortcut.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnShortcut.ButtonTransparanceBackground = false;
            this.btnShortcut.Checked = false;
            this.btnShortcut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnShortcut.FlatApperance = false;
            this.btnShortcut.ForeColor = System.Drawing.Color.Black;
            this.btnShortcut.Name = "btnShortcut";
            this.btnShortcut.Tag = "canSetLang,settingInModule";
            this.btnShortcut.Click += new System.EventHandler(this.OnHandleShortcutClicked);
            // 
            // frmParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.pTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmParameter";
            this.pTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region frmParameter

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmParameter()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because OnMenuSelected reads menuSoftSettings and
            // btnShortcut, which exist only after it runs.
            this.OnMenuSelected(this.menuSoftSettings, new EventArgs());
        }

        #endregion
        #region Popmenu Selected
        /// <summary>
        /// 快捷键表格显示
        /// </summary>
        private void Contentsettings_Clicked(Object sender, EventArgs e)
        {
            // Only an OK result from the dialog closes this form; any other result leaves it open.
            if (DialogResult.OK == frmNinePatch.MyShowDialog(this, OneofNinePatch.Parameter))
                OnHandleCloseClicked(this, new EventArgs());
        }

        /// <summary>
        /// 在按钮下方弹出菜单
        /// </summary>
        private void OnHandleShortcutClicked(Object sender, EventArgs e)
        {
            // The point is relative to the button, so y equal to its height places the menu's
            // top-left corner at the button's bottom-left.
            this.contextMenu.Show(this.btnShortcut, new Point(0, this.btnShortcut.Height));
        }

        /// <summary>
        /// 当选择菜单的时候相应的类不会重新实例化
        /// </summary>
        private void OnMenuSelected(Object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Control ctrl = null;
            // Senders are matched by reference, so the same menu item always maps to the same
            // cached control.
            if (sender == this.menuSoftSettings) //软件设置
            {
            if (this.ctlParameter_SoftSetting == null)
                this.ctlParameter_SoftSetting = new ctl_Parameter_SoftSetting();
            ctrl = this.ctlParameter_SoftSetting;
            }
            else if (sender == menuColorSchemeSettings) //配色方案
            {
            if (this.ctlColorSchemeSettings == null)
                this.ctlColorSchemeSettings = new ctlColorSchemeViewer();
            ctrl = ctlColorSchemeSettings;
            }
            else if (sender == menuAbout)   //关于面板
            {
            if (this.ctlAbout == null)
                this.ctlAbout = new ctl_About();
            ctrl = ctlAbout;
            }

            // The button caption follows the chosen entry, e.g. it shows the About text after
            // About is picked.
            btnShortcut.Text = (sender as MenuItem).Text;
            //根据设置，显示所选择菜单对应的UserControl
            this.DisplayControl(ctrl);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 点选关闭图片时触发该事件
        /// </summary>
        private void OnHandleCloseClicked(Object sender, EventArgs e)
        {
            this.Close();
        }


        #endregion
        /// <summary>
        /// 快捷键表格表格注册
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Print goes to the same handler as clicking btnShortcut, so it opens the menu too.
            base.AddKey(this.btnShortcut, Keys.Print, this.OnHandleShortcutClicked);
            base.AddKey(this, Keys.Escape, this.Contentsettings_Clicked);
        }


    }
}
