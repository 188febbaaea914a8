/*
 * Shows a borderless splash form with version labels, centered on the primary screen. While it is
 * visible, it can open the main forms one after another unless quick start is set.
 * Application.DoEvents runs between these steps so the splash keeps repainting while they load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Win32;


namespace ElviTor
{
    public class frmLogo : Form
    {
        public frmLogo()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The three setters are write-only and only change their labels' text.
        /// </summary>
        public string VersionType
        {
            set { this.lbName.Text = value; }
        }
        public string Version
        {
            set
            {
                this.lbVersion.Text = value;
            }
        }
        public string UpdateTime
        {
            set
            {
                this.lbUpdateTo.Text = value;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Centers on the primary screen, not on the screen that owns the form; with height
            // 1080 and form height 300, Top = 0 + 390.
            this.Top = Screen.PrimaryScreen.Bounds.Top + (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Left + (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
        }
        /// <summary>
        /// Show and SetForegroundWindow come first so the splash is visible and in front before the
        /// slower form loading begins.
        /// </summary>
        public  void Display()
        {
            Show();
            Win32API.SetForegroundWindow(Handle);
            Application.DoEvents();
            if (!Document.EnvironmentSet.SpeedForStart)
            {//如果没有设置快速启动模式
                // Each form is opened through MyShowDialog with a null argument, and messages are
                // pumped after each one.
                ElviTor.frmSatInfo.MyShowDialog(null);
                Application.DoEvents();
                ElviTor.frmProject.MyShowDialog(null);
                Application.DoEvents();
                ElviTor.frmGPS.MyShowDialog(null);
                Application.DoEvents();
                ElviTor.frmSurvey.MyShowDialog(null);
                Application.DoEvents();
                ElviTor.frmSetting.MyShowDialog(null);
                Application.DoEvents();
            }
        }
       protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            //画边框
            Pen b = new Pen(Color.Black, 2);
            // The rectangle starts at -1,-1 with the form's full size, so the 2-pixel pen sits
            // over the form's outer edges.
            e.Graphics.DrawRectangle(b, -1, -1, this.Width, this.Height);
            b.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogo));
            this.pic = new System.Windows.Forms.PictureBox();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lb_Version = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lb_UpdateTo = new System.Windows.Forms.Label();
            this.lbUpdateTo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pic
            // 
            resources.ApplyResources(this.pic, "pic");
            this.pic.Name = "pic";
            // 
            // lbVersion
            // 
            resources.ApplyResources(this.lbVersion, "lbVersion");
            this.lbVersion.Name = "lbVersion";
            // 
            // lb_Version
            // 
            resources.ApplyResources(this.lb_Version, "lb_Version");
            this.lb_Version.Name = "lb_Version";
            // 
            // lbName
            // 
            resources.ApplyResources(this.lbName, "lbName");
            this.lbName.Name = "lbName";
            // 
            // lb_UpdateTo
            // 
            resources.ApplyResources(this.lb_UpdateTo, "lb_UpdateTo");
            this.lb_UpdateTo.Name = "lb_UpdateTo";
            // 
            // lbUpdateTo
            // 
            resources.ApplyResources(this.lbUpdateTo, "lbUpdateTo");
            this.lbUpdateTo.Name = "lbUpdateTo";
            // 
            // frmLogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbUpdateTo);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lb_UpdateTo);
            this.Controls.Add(this.lb_Version);
            this.Controls.Add(this.pic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogo";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private PictureBox pic;
        public Label lbVersion;
        public Label lb_Version;
        public Label lbName;
        public Label lb_UpdateTo;
        public Label lbUpdateTo;
    }
}
