using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 专业功能框架（主界面的“专业”格子）：标题按钮的菜单在电力测量（电力点采集、杆塔放样、
    /// 塔基断面测量）和道路测量（中线、纵断面、横断面、断面采集、道路放样）的功能页之间切换，
    /// 一次显示一个功能页；道路测量菜单的“作业区域”打开作业区域（frmWorkArea）对话框。
    /// </summary>
    public class frmElectric : FormEx
    {
        private IContainer components;
        private PanelEx pnlTop;
        private QUADATIAButton cmdCaption;
        private QUADATIAButton cmdClose;
        private ContextMenu mnuMain;
        private MenuItem mItmPowerMenu;
        private MenuItem mItmStorePowerPoint;
        private MenuItem mItmPowerStake;
        private MenuItem mItmTowerSurvey;
        private MenuItem mItmRoadMenu;
        private MenuItem mItmCenterLine;
        private MenuItem mItmProfile;
        private MenuItem mItmCrossSection;
        private MenuItem mItmTransect;
        private MenuItem mItmStakeRoad;
        private MenuItem mItmWorkArea;

        private ctlStorePowerPoint ucStorePowerPoint;
        private ctlPowerStake ucPowerStake;
        private ctlTowerSurvey ucTowerSurvey;
        private ctlCenterLine ucCenterLine;
        private ctlProfile ucProfile;
        private ctlCrossSection ucCrossSection;
        private ctlTransect ucTransect;
        private ctlStakeRoad ucStakeRoad;

        public frmElectric()
        {
            this.InitializeComponent();
            this.cmdClose.Visible = true;
            // 打开时先显示电力点采集页，窗体不会没有功能页，标题也由该菜单项设定。
            this.mItmPowerPoint_Click(this.mItmStorePowerPoint, new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // 没有显示着的功能页不在 Controls 中，要单独释放，它们的接收机订阅随之解除。
                Control[] pages = new Control[] { ucStorePowerPoint, ucPowerStake, ucTowerSurvey, ucCenterLine,
                    ucProfile, ucCrossSection, ucTransect, ucStakeRoad };
                foreach (Control page in pages)
                {
                    if (page != null && !page.IsDisposed && !this.Controls.Contains(page))
                    {
                        page.Dispose();
                    }
                }
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.mnuMain = new ContextMenu();
            this.mItmPowerMenu = new MenuItem();
            this.mItmStorePowerPoint = new MenuItem();
            this.mItmPowerStake = new MenuItem();
            this.mItmTowerSurvey = new MenuItem();
            this.mItmRoadMenu = new MenuItem();
            this.mItmCenterLine = new MenuItem();
            this.mItmProfile = new MenuItem();
            this.mItmCrossSection = new MenuItem();
            this.mItmTransect = new MenuItem();
            this.mItmStakeRoad = new MenuItem();
            this.mItmWorkArea = new MenuItem();
            this.pnlTop = new PanelEx();
            this.cmdCaption = new QUADATIAButton(this.components);
            this.cmdClose = new QUADATIAButton(this.components);
            this.pnlTop.SuspendLayout();
            base.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.Add(this.mItmPowerMenu);
            this.mnuMain.MenuItems.Add(this.mItmRoadMenu);
            this.mItmPowerMenu.Text = "电力测量";
            this.mItmPowerMenu.MenuItems.Add(this.mItmStorePowerPoint);
            this.mItmPowerMenu.MenuItems.Add(this.mItmPowerStake);
            this.mItmPowerMenu.MenuItems.Add(this.mItmTowerSurvey);
            this.mItmStorePowerPoint.Text = "电力点采集";
            this.mItmStorePowerPoint.Click += new EventHandler(this.mItmPowerPoint_Click);
            this.mItmPowerStake.Text = "杆塔放样";
            this.mItmPowerStake.Click += new EventHandler(this.mItmPowerPoint_Click);
            this.mItmTowerSurvey.Text = "塔基断面测量";
            this.mItmTowerSurvey.Click += new EventHandler(this.mItmPowerPoint_Click);
            this.mItmRoadMenu.Text = "道路测量";
            this.mItmRoadMenu.MenuItems.Add(this.mItmCenterLine);
            this.mItmRoadMenu.MenuItems.Add(this.mItmProfile);
            this.mItmRoadMenu.MenuItems.Add(this.mItmCrossSection);
            this.mItmRoadMenu.MenuItems.Add(this.mItmTransect);
            this.mItmRoadMenu.MenuItems.Add(this.mItmStakeRoad);
            this.mItmRoadMenu.MenuItems.Add(this.mItmWorkArea);
            this.mItmCenterLine.Text = "中线";
            this.mItmCenterLine.Click += new EventHandler(this.mItmPowerPoint_Click);
            this.mItmProfile.Text = "纵断面";
            this.mItmProfile.Click += new EventHandler(this.mItmPowerPoint_Click);
            this.mItmCrossSection.Text = "横断面";
            this.mItmCrossSection.Click += new EventHandler(this.mItmPowerPoint_Click);
            this.mItmTransect.Text = "断面采集";
            this.mItmTransect.Click += new EventHandler(this.mItmPowerPoint_Click);
            this.mItmStakeRoad.Text = "道路放样";
            this.mItmStakeRoad.Click += new EventHandler(this.mItmPowerPoint_Click);
            this.mItmWorkArea.Text = "作业区域";
            this.mItmWorkArea.Click += new EventHandler(this.mItmPowerPoint_Click);
            // 
            // cmdCaption
            // 
            this.cmdCaption.AsSwitch = false;
            this.cmdCaption.ButtonBackground = null;
            this.cmdCaption.ButtonBorder = true;
            this.cmdCaption.ButtonBorderColor = Color.Gray;
            this.cmdCaption.ButtonBorderPressedColor = Color.Black;
            this.cmdCaption.ButtonBorderWidth = 1;
            this.cmdCaption.ButtonPressedColor = Color.LightBlue;
            this.cmdCaption.ButtonTransparanceBackground = false;
            this.cmdCaption.Checked = false;
            this.cmdCaption.DialogResult = DialogResult.None;
            this.cmdCaption.FlatApperance = false;
            this.cmdCaption.ForeColor = Color.Black;
            this.cmdCaption.Dock = DockStyle.Fill;
            this.cmdCaption.Name = "cmdCaption";
            this.cmdCaption.Tag = "MENU";
            this.cmdCaption.Click += new EventHandler(this.cmdCaption_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.AsSwitch = false;
            this.cmdClose.ButtonBorder = true;
            this.cmdClose.ButtonBorderColor = Color.Gray;
            this.cmdClose.ButtonBorderPressedColor = Color.Black;
            this.cmdClose.ButtonBorderWidth = 1;
            this.cmdClose.ButtonPressedColor = Color.LightBlue;
            this.cmdClose.ButtonTransparanceBackground = false;
            this.cmdClose.Checked = false;
            this.cmdClose.DialogResult = DialogResult.None;
            this.cmdClose.FlatApperance = false;
            this.cmdClose.BackColor = Color.Firebrick;
            this.cmdClose.ForeColor = Color.White;
            this.cmdClose.Dock = DockStyle.Right;
            this.cmdClose.Size = new Size(28, 24);
            this.cmdClose.Text = "X";
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Tag = "CLOSE";
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BoardColor = Color.Black;
            this.pnlTop.BoardLine = true;
            this.pnlTop.Controls.Add(this.cmdCaption);
            this.pnlTop.Controls.Add(this.cmdClose);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Size = new Size(240, 24);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Tag = "Dialog";
            // 
            // frmElectric
            // 
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = DefaultFrameSize();
            base.ControlBox = false;
            base.Controls.Add(this.pnlTop);
            base.FormBorderStyle = FormBorderStyle.None;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Name = "frmElectric";
            this.Text = "专业";
            this.pnlTop.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// 与主界面同大小；没有主界面时取屏幕大小，限制在 240x320 到 480x640 之间。
        /// </summary>
        private static Size DefaultFrameSize()
        {
            if (Program.mainForm != null && Program.mainForm.ClientSize.Width > 0)
            {
                return Program.mainForm.ClientSize;
            }
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            int w = Math.Max(240, Math.Min(480, screen.Width));
            int h = Math.Max(320, Math.Min(640, screen.Height));
            return new Size(w, h);
        }

        private void cmdCaption_Click(object sender, EventArgs e)
        {
            // 菜单从按钮左下角向下弹出。
            this.mnuMain.Show(this.cmdCaption, new Point(0, this.cmdCaption.Height));
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void cmdABOUT_Click(object sender, EventArgs e)
        {
            // 九宫菜单返回 OK（选了别的功能）时关闭本窗体，由主界面打开目标功能。
            if (frmNinePatch.MyShowDialog(this, OneofNinePatch.Profession) == DialogResult.OK)
            {
                this.cmdClose_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// 所有功能菜单项共用的处理：功能页在第一次选中时创建，以后重复使用，已输入的内容保留。
        /// </summary>
        private void mItmPowerPoint_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Control outerC = null;
            if (sender == this.mItmStorePowerPoint)
            {
                if (this.ucStorePowerPoint == null)
                {
                    this.ucStorePowerPoint = new ctlStorePowerPoint();
                }
                outerC = this.ucStorePowerPoint;
            }
            else if (sender == this.mItmPowerStake)
            {
                if (this.ucPowerStake == null)
                {
                    this.ucPowerStake = new ctlPowerStake();
                }
                outerC = this.ucPowerStake;
            }
            else if (sender == this.mItmTowerSurvey)
            {
                if (this.ucTowerSurvey == null)
                {
                    this.ucTowerSurvey = new ctlTowerSurvey();
                }
                outerC = this.ucTowerSurvey;
            }
            else if (sender == this.mItmCenterLine)
            {
                if (this.ucCenterLine == null)
                {
                    this.ucCenterLine = new ctlCenterLine();
                }
                outerC = this.ucCenterLine;
            }
            else if (sender == this.mItmProfile)
            {
                if (this.ucProfile == null)
                {
                    this.ucProfile = new ctlProfile();
                }
                outerC = this.ucProfile;
            }
            else if (sender == this.mItmCrossSection)
            {
                if (this.ucCrossSection == null)
                {
                    this.ucCrossSection = new ctlCrossSection();
                }
                outerC = this.ucCrossSection;
            }
            else if (sender == this.mItmTransect)
            {
                if (this.ucTransect == null)
                {
                    this.ucTransect = new ctlTransect();
                }
                outerC = this.ucTransect;
            }
            else if (sender == this.mItmStakeRoad)
            {
                if (this.ucStakeRoad == null)
                {
                    this.ucStakeRoad = new ctlStakeRoad();
                }
                outerC = this.ucStakeRoad;
            }
            else if (sender == this.mItmWorkArea)
            {
                new frmWorkArea().ShowDialog(this);
            }
            // 当前页不同意切换（IClosecheckable）时保留原页和原标题。
            if (outerC != null && this.DisplayControl(outerC))
            {
                this.cmdCaption.Text = (sender as MenuItem).Text;
            }
            Cursor.Current = Cursors.Default;
        }

        protected override void RegistAccelerator()
        {
            base.AddKey(this.cmdCaption, Keys.Print, new EventHandler(this.cmdCaption_Click));
            // Esc 经过九宫菜单，只有它返回 OK 时才关闭。
            base.AddKey(this, Keys.Escape, new EventHandler(this.cmdABOUT_Click));
        }
    }
}
