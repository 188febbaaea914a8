using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 控制点编辑界面（新增、插入、修改）：点名、已知平面坐标 x/y/h 和 WGS84 大地坐标 B/L/H。
    /// 大地坐标可取自接收机当前位置（去掉天线高）。点在确定时才写回 EditPoint。
    /// </summary>
    public class frmControlPointEditor : FormEx
    {
        private ControlPoint editPoint;
        private double shownX, shownY;
        private Label lblCaption;
        private Label lblName;
        private QUADATIATextBox tbName;
        private Label lblX;
        private QUADATIATextBox tbX;
        private Label lblY;
        private QUADATIATextBox tbY;
        private Label lblh;
        private QUADATIATextBox tbh;
        private Label lblB;
        private QUADATIATextBox tbB;
        private Label lblL;
        private QUADATIATextBox tbL;
        private Label lblH;
        private QUADATIATextBox tbH;
        private QUADATIAButton btnFromGps;
        private QUADATIAButton btnFromList;
        /// <summary>确定按钮</summary>
        public QUADATIAButton btOK;
        /// <summary>取消按钮</summary>
        public QUADATIAButton btnCancel;

        public frmControlPointEditor()
        {
            InitializeComponent();
        }

        /// <summary>编辑的控制点；确定后字段被改写，取消时不变。</summary>
        public ControlPoint EditPoint
        {
            get { return editPoint; }
            set { editPoint = value; }
        }

        /// <summary>标签标题</summary>
        public string LabelCaption
        {
            get { return this.lblCaption.Text; }
            set { this.lblCaption.Text = value; }
        }

        private Label NewLabel(string text, int y)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(4, y + 2);
            l.Size = new Size(40, 18);
            this.Controls.Add(l);
            return l;
        }

        private QUADATIATextBox NewBox(int y, InputType type)
        {
            QUADATIATextBox t = new QUADATIATextBox();
            t.InputType = type;
            t.Location = new Point(46, y);
            t.Size = new Size(186, 21);
            this.Controls.Add(t);
            return t;
        }

        private QUADATIAButton NewButton(string text, Point location, EventHandler click)
        {
            QUADATIAButton b = new QUADATIAButton();
            b.Text = text;
            b.Location = location;
            b.Size = new Size(110, 24);
            b.Click += click;
            this.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblCaption = new Label();
            this.lblCaption.Location = new Point(4, 4);
            this.lblCaption.Size = new Size(228, 18);
            this.lblCaption.Font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);
            this.Controls.Add(this.lblCaption);
            this.lblName = NewLabel("点名", 24);
            this.tbName = NewBox(24, InputType.ASCII);
            this.lblX = NewLabel("x", 48);
            this.tbX = NewBox(48, InputType.Double);
            this.lblY = NewLabel("y", 72);
            this.tbY = NewBox(72, InputType.Double);
            this.lblh = NewLabel("h", 96);
            this.tbh = NewBox(96, InputType.Double);
            this.lblB = NewLabel("B", 122);
            this.tbB = NewBox(122, InputType.Latitude);
            this.lblL = NewLabel("L", 146);
            this.tbL = NewBox(146, InputType.Longitude);
            this.lblH = NewLabel("H", 170);
            this.tbH = NewBox(170, InputType.Double);
            this.btnFromGps = NewButton("GPS 取 BLH", new Point(4, 196), new EventHandler(this.btnFromGps_Click));
            this.btnFromList = NewButton("列表取点", new Point(122, 196), new EventHandler(this.btnFromList_Click));
            this.btOK = NewButton("确定", new Point(4, 224), new EventHandler(this.btOK_Click));
            this.btnCancel = NewButton("取消", new Point(122, 224), new EventHandler(this.btnCancel_Click));
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(236, 274);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Text = "控制点";
            this.Name = "frmControlPointEditor";
            this.ResumeLayout(false);
        }

        protected override void Initialize()
        {
            base.Initialize();
            if (this.editPoint == null)
            {
                this.editPoint = new ControlPoint();
            }
            this.tbName.Text = this.editPoint.PointName;
            this.tbX.data = this.editPoint.Xyh.x;
            this.tbY.data = this.editPoint.Xyh.y;
            this.shownX = this.tbX.data;
            this.shownY = this.tbY.data;
            this.tbh.data = this.editPoint.Xyh.h;
            this.tbB.data = this.editPoint.Blh.B;
            this.tbL.data = this.editPoint.Blh.L;
            this.tbH.data = this.editPoint.Blh.H;
            // 接收机取点只在接收机连接或演示时可用。
            this.btnFromGps.Enabled = Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo;
        }

        /// <summary>
        /// 接收机当前 WGS84 位置，高程去掉天线高，即地面点的大地坐标（不做工程改正，供参数计算用）。
        /// </summary>
        private void btnFromGps_Click(object sender, EventArgs e)
        {
            if (!(Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo))
            {
                return;
            }
            BLH blh = Document.GpsMsg.Position.Data.Blh84;
            blh.H -= Document.EnvironmentSet.AntCurrent.AntH;
            this.tbB.data = blh.B;
            this.tbL.data = blh.L;
            this.tbH.data = blh.H;
        }

        /// <summary>
        /// 从点库取点：平面坐标取点的 x/y/h；采集点和控制点同时带出其大地坐标。
        /// </summary>
        private void btnFromList_Click(object sender, EventArgs e)
        {
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) != DialogResult.OK || frmPointFromList.Instance.ReturnPt == null)
            {
                return;
            }
            HDPoint pt = frmPointFromList.Instance.ReturnPt;
            if (this.tbName.Text.Trim().Length == 0)
            {
                this.tbName.Text = pt.PointName;
            }
            this.tbX.data = pt.Xyh.x;
            this.tbY.data = pt.Xyh.y;
            this.tbh.data = pt.Xyh.h;
            if (pt is StorePoint)
            {
                BLH blh = ((StorePoint)pt).Blh84;
                this.tbB.data = blh.B;
                this.tbL.data = blh.L;
                this.tbH.data = blh.H;
            }
            else if (pt is ControlPoint)
            {
                BLH blh = ((ControlPoint)pt).Blh;
                this.tbB.data = blh.B;
                this.tbL.data = blh.L;
                this.tbH.data = blh.H;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string name = this.tbName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show(ElviTor.Properties.Resources.PointNameEmpty);
                return;
            }
            this.editPoint.PointName = name;
            // 改了 x/y 的点以 xyh 为输入（同时填的经纬度也保留），只填了经纬度的点以 BLH 为输入（重算时由它算 xyh）。
            if (this.tbX.data != this.shownX || this.tbY.data != this.shownY)
                this.editPoint.TrueType = HDPoint.PropertyType.XYH;
            else if (this.tbX.data == 0 && this.tbY.data == 0)
                this.editPoint.TrueType = HDPoint.PropertyType.BLH;
            this.editPoint.Xyh.x = this.tbX.data;
            this.editPoint.Xyh.y = this.tbY.data;
            this.editPoint.Xyh.h = this.tbh.data;
            this.editPoint.Blh.B = this.tbB.data;
            this.editPoint.Blh.L = this.tbL.data;
            this.editPoint.Blh.H = this.tbH.data;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void RegistAccelerator()
        {
            this.AddKey(this.btnCancel, Keys.Escape, new EventHandler(this.btnCancel_Click));
            this.AddKey(this.btOK, Keys.Enter, new EventHandler(this.btOK_Click));
        }
    }
}
