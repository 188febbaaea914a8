using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 放样点查找：按点名在放样点库中查找（不区分大小写，包含即算找到），列出找到的点供选择。
    /// 返回 OK 时 pointName、SearchResult_X/Y/H 和 selectIndex（在 ListStake 中的下标）为选中的点。
    /// </summary>
    public class frmStakeSearch : FormEx
    {
        private static frmStakeSearch instance;

        /// <summary>选中点的点名</summary>
        public string pointName = string.Empty;
        /// <summary>选中点的 X</summary>
        public double SearchResult_X;
        /// <summary>选中点的 Y</summary>
        public double SearchResult_Y;
        /// <summary>选中点的 H</summary>
        public double SearchResult_H;
        /// <summary>选中点在放样点库中的下标，没有选中时为 -1</summary>
        public int selectIndex = -1;

        private readonly List<int> hits = new List<int>();
        private Label lblName;
        private TextBox txtName;
        private QUADATIAButton btnSearch;
        private ListBox lstResult;
        private Label lblInfo;
        private QUADATIAButton btnOK;
        private QUADATIAButton btnCancel;

        /// <summary>共享实例，关闭后保留以便再次使用。</summary>
        public static frmStakeSearch Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new frmStakeSearch();
                }
                return instance;
            }
        }

        private frmStakeSearch()
        {
            InitializeComponent();
            this.KeepWhenClosing = true;
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnSearch = new QUADATIAButton();
            this.lstResult = new ListBox();
            this.lblInfo = new Label();
            this.btnOK = new QUADATIAButton();
            this.btnCancel = new QUADATIAButton();
            this.SuspendLayout();
            this.lblName.Text = "点名";
            this.lblName.Location = new Point(4, 8);
            this.lblName.Size = new Size(36, 18);
            this.txtName.Location = new Point(42, 6);
            this.txtName.Size = new Size(130, 21);
            this.btnSearch.Text = "查找";
            this.btnSearch.Location = new Point(176, 6);
            this.btnSearch.Size = new Size(56, 21);
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.lstResult.Location = new Point(4, 32);
            this.lstResult.Size = new Size(228, 130);
            this.lstResult.IntegralHeight = false;
            this.lstResult.SelectedIndexChanged += new EventHandler(this.lstResult_SelectedIndexChanged);
            this.lstResult.DoubleClick += new EventHandler(this.btnOK_Click);
            this.lblInfo.Location = new Point(4, 166);
            this.lblInfo.Size = new Size(228, 44);
            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(60, 214);
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(150, 214);
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(236, 264);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Text = "查找放样点";
            this.Name = "frmStakeSearch";
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lstResult);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 以 name 查找后显示；只找到一个点时也要用户确认。
        /// </summary>
        public DialogResult ShowDialog(Control boss, string name)
        {
            this.txtName.Text = name == null ? string.Empty : name.Trim();
            this.selectIndex = -1;
            Search();
            return this.ShowDialog(boss);
        }

        /// <summary>
        /// 在放样点库中查找点名包含 key 的点（不区分大小写）；点名与 key 相同的点排在前面。
        /// </summary>
        public static List<int> FindStakePoints(string key)
        {
            List<int> exact = new List<int>();
            List<int> partial = new List<int>();
            if (string.IsNullOrEmpty(key))
            {
                return exact;
            }
            for (int i = 0; i < Document.ProjectData.ListStake.Count; i++)
            {
                string name = Document.ProjectData.ListStake[i].PointName ?? string.Empty;
                if (string.Compare(name, key, true, CultureInfo.InvariantCulture) == 0)
                {
                    exact.Add(i);
                }
                else if (name.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    partial.Add(i);
                }
            }
            exact.AddRange(partial);
            return exact;
        }

        private void Search()
        {
            hits.Clear();
            lstResult.Items.Clear();
            hits.AddRange(FindStakePoints(txtName.Text.Trim()));
            foreach (int i in hits)
            {
                lstResult.Items.Add(Document.ProjectData.ListStake[i].PointName);
            }
            if (hits.Count > 0)
            {
                lstResult.SelectedIndex = 0;
            }
            else
            {
                lblInfo.Text = "没有找到点名含“" + txtName.Text.Trim() + "”的放样点";
            }
            btnOK.Enabled = hits.Count > 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void lstResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            int row = lstResult.SelectedIndex;
            if (row < 0 || row >= hits.Count)
            {
                lblInfo.Text = string.Empty;
                return;
            }
            var pt = Document.ProjectData.ListStake[hits[row]];
            lblInfo.Text = "X: " + pt.Xyh.x.ToString("0.000") + "\r\nY: " + pt.Xyh.y.ToString("0.000") + "\r\nH: " + pt.Xyh.h.ToString("0.000");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int row = lstResult.SelectedIndex;
            if (row < 0 || row >= hits.Count)
            {
                return;
            }
            selectIndex = hits[row];
            var pt = Document.ProjectData.ListStake[selectIndex];
            pointName = pt.PointName;
            SearchResult_X = pt.Xyh.x;
            SearchResult_Y = pt.Xyh.y;
            SearchResult_H = pt.Xyh.h;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnOK, Keys.Return, new EventHandler(this.btnOK_Click));
            base.AddKey(this.btnCancel, Keys.Escape, new EventHandler(this.btnCancel_Click));
        }
    }
}
