using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 断面点库（塔基断面测量所存的点，Document.ProjectData.listStoreTSP）：分页列出，
    /// 可用 frmSectionPointEditor 修改、删除和导出。每页 page_size 个点，页码从 1 开始，打开时显示最后一页（最新的点）。
    /// </summary>
    public class ctl_Project_SectionPtLib : UserControlEx
    {
        /// <summary>每页的点数</summary>
        public readonly int page_size = 100;

        private int curPage = 1;
        private ListView listPoints;
        private Panel panelButtons;
        private QUADATIAButton btnPrev;
        private QUADATIAButton btnNext;
        private Label lblPage;
        private QUADATIAButton btnEdit;
        private QUADATIAButton btnDelete;
        private QUADATIAButton btnExport;

        public ctl_Project_SectionPtLib()
        {
            InitializeComponent();
        }

        /// <summary>当前页（从 1 开始）</summary>
        public int CurPage
        {
            get { return curPage; }
        }

        /// <summary>总页数，没有点时为 1。</summary>
        public int PageCount
        {
            get { return Math.Max(1, (Document.ProjectData.listStoreTSP.Count + page_size - 1) / page_size); }
        }

        private QUADATIAButton NewButton(string text, int x, int width, EventHandler click)
        {
            QUADATIAButton b = new QUADATIAButton();
            b.Text = text;
            b.Location = new Point(x, 2);
            b.Size = new Size(width, 22);
            b.Click += click;
            this.panelButtons.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            this.listPoints = new ListView();
            this.panelButtons = new Panel();
            this.SuspendLayout();
            this.panelButtons.Dock = DockStyle.Top;
            this.panelButtons.Height = 26;
            this.btnPrev = NewButton("<", 2, 24, new EventHandler(this.btnPrev_Click));
            this.lblPage = new Label();
            this.lblPage.Location = new Point(28, 6);
            this.lblPage.Size = new Size(50, 18);
            this.lblPage.TextAlign = ContentAlignment.MiddleCenter;
            this.panelButtons.Controls.Add(this.lblPage);
            this.btnNext = NewButton(">", 80, 24, new EventHandler(this.btnNext_Click));
            this.btnEdit = NewButton("编辑", 108, 40, new EventHandler(this.btnEdit_Click));
            this.btnDelete = NewButton("删除", 150, 40, new EventHandler(this.btnDelete_Click));
            this.btnExport = NewButton("导出", 192, 44, new EventHandler(this.btnExport_Click));
            this.listPoints.Dock = DockStyle.Fill;
            this.listPoints.View = View.Details;
            this.listPoints.FullRowSelect = true;
            this.listPoints.GridLines = true;
            this.listPoints.HideSelection = false;
            this.listPoints.MultiSelect = false;
            this.listPoints.Columns.Add("点名", 60);
            this.listPoints.Columns.Add("x", 90);
            this.listPoints.Columns.Add("y", 90);
            this.listPoints.Columns.Add("h", 70);
            this.listPoints.Columns.Add("桩号", 70);
            this.listPoints.Columns.Add("描述", 80);
            this.listPoints.SelectedIndexChanged += new EventHandler(this.listPoints_SelectedIndexChanged);
            this.listPoints.DoubleClick += new EventHandler(this.btnEdit_Click);
            this.Controls.Add(this.listPoints);
            this.Controls.Add(this.panelButtons);
            this.Name = "ctl_Project_SectionPtLib";
            this.Size = new Size(240, 260);
            this.ResumeLayout(false);
        }

        protected override void Initialize()
        {
            base.Initialize();
            // 打开时显示最后一页，最新的点在那里。
            RefreshList(PageCount);
        }

        /// <summary>
        /// 显示第 page 页；超出范围时取最近的有效页。
        /// </summary>
        public void RefreshList(int page)
        {
            StoreTSPCollection list = Document.ProjectData.listStoreTSP;
            curPage = Math.Max(1, Math.Min(page, PageCount));
            int start = (curPage - 1) * page_size;
            int end = Math.Min(start + page_size, list.Count);
            listPoints.BeginUpdate();
            listPoints.Items.Clear();
            for (int i = start; i < end; i++)
            {
                listPoints.Items.Add(NewItem(list[i], i));
            }
            listPoints.EndUpdate();
            lblPage.Text = curPage.ToString() + "/" + PageCount.ToString();
            SetButtonState();
        }

        private static ListViewItem NewItem(StorePoint pt, int index)
        {
            ListViewItem item = new ListViewItem(pt.PointName);
            item.SubItems.Add(pt.Xyh.x.ToString("0.000"));
            item.SubItems.Add(pt.Xyh.y.ToString("0.000"));
            item.SubItems.Add(pt.Xyh.h.ToString("0.000"));
            item.SubItems.Add(pt.Station.ToString("0.000"));
            item.SubItems.Add(pt.Description);
            item.Tag = index;
            return item;
        }

        /// <summary>选中行对应点在点库中的下标，没有选中时为 -1。</summary>
        private int SelectedIndex
        {
            get
            {
                if (listPoints.SelectedItems.Count == 0)
                {
                    return -1;
                }
                return (int)listPoints.SelectedItems[0].Tag;
            }
        }

        private void SetButtonState()
        {
            bool selected = SelectedIndex >= 0;
            btnEdit.Enabled = btnDelete.Enabled = selected;
            btnExport.Enabled = Document.ProjectData.listStoreTSP.Count > 0;
        }

        private void listPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonState();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // 第一页再向前回到最后一页。
            RefreshList(curPage <= 1 ? PageCount : curPage - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            RefreshList(curPage >= PageCount ? 1 : curPage + 1);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex;
            if (index < 0)
            {
                return;
            }
            TSPPoint pt = Document.ProjectData.listStoreTSP[index];
            string oldCaption = frmSectionPointEditor.Instance.LabelCaption;
            frmSectionPointEditor.Instance.IsEdit = true;
            // The editor moves the height by the pole height typed there, and DeltaH with it.
            double oldH = pt.Xyh.h;
            DialogResult result = frmSectionPointEditor.Instance.ShowDialog(pt, this);
            frmSectionPointEditor.Instance.IsEdit = false;
            frmSectionPointEditor.Instance.LabelCaption = oldCaption;
            if (result == DialogResult.OK)
            {
                pt.DeltaH += pt.Xyh.h - oldH;
                Document.ProjectData.listStoreTSP.SaveFile();
                int row = listPoints.SelectedItems[0].Index;
                listPoints.Items[row] = NewItem(pt, index);
                listPoints.Items[row].Selected = true;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex;
            if (index < 0)
            {
                return;
            }
            TSPPoint pt = Document.ProjectData.listStoreTSP[index];
            if (MessageBox.Show("删除点 " + pt.PointName + "？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            Document.ProjectData.listStoreTSP.RemoveAt(index);
            Document.ProjectData.listStoreTSP.SaveFile();
            RefreshList(curPage);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            FileDialogResult result = new FileDialogResult();
            if (Document.SelectFile(this, false, "csv", Properties.Resources.SaveAs(), ref result) != DialogResult.OK)
            {
                return;
            }
            List<TSPPoint> points = new List<TSPPoint>(Document.ProjectData.listStoreTSP);
            new CustomOutPut<TSPPoint>(points, result.SelectedFileFullPath, this);
        }

        protected override void RegistAccelerator()
        {
            AddKey(btnEdit, Keys.E, new EventHandler(this.btnEdit_Click));
            AddKey(btnDelete, Keys.Delete, new EventHandler(this.btnDelete_Click));
            AddKey(btnPrev, Keys.PageUp, new EventHandler(this.btnPrev_Click));
            AddKey(btnNext, Keys.PageDown, new EventHandler(this.btnNext_Click));
        }
    }
}
