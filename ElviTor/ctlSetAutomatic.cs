using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 自动设置：选定接收机开机后自动进入的工作模式（基准站、移动站或静态），
    /// 以接收机已保存的数据链和差分设置工作。读取和写入都经 QuadatiaCmd 的设置命令。
    /// </summary>
    public class ctlSetAutomatic : UserControlEx
    {
        private Label lblCurrent;
        private RadioButton rbBase;
        private RadioButton rbRover;
        private RadioButton rbStatic;
        private QUADATIAButton btnRead;
        private QUADATIAButton btnApply;
        private Label lblInfo;

        public ctlSetAutomatic()
        {
            InitializeComponent();
        }

        private RadioButton NewRadio(string text, int y)
        {
            RadioButton rb = new RadioButton();
            rb.Text = text;
            rb.Location = new Point(12, y);
            rb.Size = new Size(200, 20);
            this.Controls.Add(rb);
            return rb;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblCurrent = new Label();
            this.lblCurrent.Location = new Point(4, 6);
            this.lblCurrent.Size = new Size(228, 18);
            this.Controls.Add(this.lblCurrent);
            this.rbBase = NewRadio("基准站", 30);
            this.rbRover = NewRadio("移动站", 54);
            this.rbStatic = NewRadio("静态", 78);
            this.rbRover.Checked = true;
            this.btnRead = new QUADATIAButton();
            this.btnRead.Text = "读取";
            this.btnRead.Location = new Point(4, 108);
            this.btnRead.Size = new Size(110, 24);
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            this.btnApply = new QUADATIAButton();
            this.btnApply.Text = "设置";
            this.btnApply.Location = new Point(122, 108);
            this.btnApply.Size = new Size(110, 24);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.lblInfo = new Label();
            this.lblInfo.Location = new Point(4, 140);
            this.lblInfo.Size = new Size(228, 54);
            this.lblInfo.Text = "接收机开机后按所选模式和已保存的设置自动工作。";
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblInfo);
            this.Name = "ctlSetAutomatic";
            this.Size = new Size(240, 200);
            this.ResumeLayout(false);
        }

        protected override void Initialize()
        {
            base.Initialize();
            ShowSetting();
        }

        private static string ModeText(WorkMode mode)
        {
            switch (mode)
            {
                case WorkMode.BaseStation: return "基准站";
                case WorkMode.RoverStation: return "移动站";
                case WorkMode.StaticStation: return "静态";
                default: return mode.ToString();
            }
        }

        /// <summary>按接收机最近一次读到的设置显示当前模式；未连接时按钮不可用。</summary>
        private void ShowSetting()
        {
            bool connected = Document.Gps.IsConnected;
            this.btnRead.Enabled = this.btnApply.Enabled = connected;
            if (!connected)
            {
                this.lblCurrent.Text = "接收机未连接";
                return;
            }
            WorkMode mode = Document.GpsQuadatiaMsg.WorkMode;
            this.lblCurrent.Text = "当前模式: " + ModeText(mode);
            this.rbBase.Checked = mode == WorkMode.BaseStation;
            this.rbRover.Checked = mode == WorkMode.RoverStation;
            this.rbStatic.Checked = mode == WorkMode.StaticStation;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool ok = Document.Gps.QuadatiaCmd.GetSetting();
            Cursor.Current = Cursors.Default;
            if (!ok)
            {
                MessageBox.Show("读取接收机设置失败");
            }
            ShowSetting();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            WorkMode mode = this.rbBase.Checked ? WorkMode.BaseStation
                : this.rbStatic.Checked ? WorkMode.StaticStation : WorkMode.RoverStation;
            WorkMode old = Document.GpsQuadatiaMsg.WorkMode;
            Document.GpsQuadatiaMsg.WorkMode = mode;
            Cursor.Current = Cursors.WaitCursor;
            bool ok = Document.Gps.QuadatiaCmd.SetSetting();
            Cursor.Current = Cursors.Default;
            if (ok)
            {
                MessageBox.Show("设置成功");
            }
            else
            {
                // 接收机没有接受时恢复原来的模式，显示与接收机一致。
                Document.GpsQuadatiaMsg.WorkMode = old;
                MessageBox.Show("设置失败");
            }
            ShowSetting();
        }
    }
}
