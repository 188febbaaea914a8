using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PagedCombobox
{
    /// <summary>
    /// 分页下拉框：文本框加一个按钮，按钮展开一个 PagedListBox 分页显示条目。
    /// EgetData 在选中项改变时触发。
    /// </summary>
    public class PagedComboBox : UserControl
    {
        public delegate void DGetData();

        public event DGetData EgetData;

        private readonly TextBox textBox = new TextBox();
        private readonly Button buttonList = new Button();
        private readonly PagedListBox listBox = new PagedListBox();
        private List<string> items = new List<string>();
        private int selectedIndex = -1;
        private bool expend;

        public PagedComboBox()
        {
            textBox.ReadOnly = true;
            textBox.Dock = DockStyle.Fill;
            buttonList.Text = "▼";
            buttonList.Width = 22;
            buttonList.Dock = DockStyle.Right;
            buttonList.Click += buttonList_Click;
            Controls.Add(textBox);
            Controls.Add(buttonList);
            Height = textBox.PreferredHeight;
            listBox.Visible = false;
            listBox.listView1.SelectedIndexChanged += OnListSelected;
        }

        /// <summary>列表是否展开</summary>
        public bool Expend
        {
            get { return expend; }
            set
            {
                expend = value;
                ShowList(value);
            }
        }

        public int Page
        {
            get { return listBox.Page; }
            set { listBox.Page = value; }
        }

        public int PageSize
        {
            get { return listBox.PageSize; }
            set { listBox.PageSize = value; }
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= items.Count)
                {
                    value = -1;
                }
                selectedIndex = value;
                textBox.Text = value >= 0 ? items[value] : string.Empty;
                DGetData h = EgetData;
                if (h != null)
                {
                    h();
                }
            }
        }

        public List<string> GetItems()
        {
            return items;
        }

        public void SetItems(List<string> list)
        {
            items = list ?? new List<string>();
            listBox.innerItems = items;
            listBox.RefreshList(-1);
        }

        public void ClearItem()
        {
            items.Clear();
            listBox.innerItems = items;
            selectedIndex = -1;
            textBox.Text = string.Empty;
        }

        public void buttonList_Click(object sender, EventArgs e)
        {
            Expend = !expend;
        }

        private void ShowList(bool show)
        {
            Form form = FindForm();
            if (!show || form == null)
            {
                if (listBox.Parent != null)
                {
                    listBox.Parent.Controls.Remove(listBox);
                }
                listBox.Visible = false;
                return;
            }
            listBox.innerItems = items;
            Point p = form.PointToClient(PointToScreen(new Point(0, Height)));
            listBox.Location = p;
            listBox.Width = System.Math.Max(Width, 120);
            if (listBox.Parent != form)
            {
                form.Controls.Add(listBox);
            }
            listBox.RefreshList(selectedIndex);
            listBox.Visible = true;
            listBox.BringToFront();
        }

        private void OnListSelected(object sender, EventArgs e)
        {
            if (listBox.listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            int index = listBox.TruePage * listBox.PageSize + listBox.listView1.SelectedIndices[0];
            if (index >= 0 && index < items.Count && index != selectedIndex)
            {
                expend = false;
                ShowList(false);
                SelectedIndex = index;
            }
        }
    }
}
