/*
 * Shows a long list of strings one page at a time. Callers fill innerItems, and RefreshList copies
 * the current page's slice into a single-column ListView and writes "page/count", or just the
 * page, into the page box. Page is 1-based and TruePage is the same position 0-based. The four
 * buttons and typing a number in the page box all go through the Page setter, which ignores
 * invalid or unchanged pages and otherwise refreshes. _IsTextChangedAuto is raised while
 * RefreshList writes the page box, so its own write is not read back as user input.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PagedCombobox
{
    /// <summary>
    /// 自定义分页文本框。
    /// </summary>
    public class PagedListBox : System.Windows.Forms.UserControl
    {
        #region for designer support - this should be updated through the designer only
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox textboxPage;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonFirst;
        private System.Windows.Forms.Button buttonLast;
        public System.Windows.Forms.ListView listView1;
        #endregion for designer support - this should be updated through the designer only


        /// <summary>
        /// The PagedListBox constructor.
        /// </summary>

        public PagedListBox()
        {
            //this code is required for initialization of the form and its controls
            InitializeComponent();
            this.PageSize = 20;
            this.ShowPageCount = true;
            PageSplit = "/";

            // Gives the ListView its single column before any item is added, since Details view
            // shows no items without columns.
            CheckColumnWidth();
        }


        /// <summary>
        /// 内部Items,为原来的Items的反射。
        /// </summary>
        public List<string> innerItems = new List<string>();
        /// <summary>
        /// 获取内部Item页数。
        /// </summary>
        public int PageCount
        {
            get
            {
                // Rounds up by adding 0.999 before truncating: 45 items at 20 per page give 2.25 +
                // 0.999, so 3 pages. 40 items give 2.999, so 2 pages, and an empty list gives 0.
                return (int)(((double)innerItems.Count / (double)this.PageSize) + 0.999);
            }
        }

        private int _PageSize;
        /// <summary>
        /// 获取、设置分页大小。
        /// </summary>
        public int PageSize
        {
            get
            {
                return this._PageSize;
            }
            set
            {
                // Changing the size neither refreshes the list nor clamps Page; the new size takes
                // effect at the next RefreshList.
                this._PageSize = value;
            }
        }
        /// <summary>
        /// 获取、设置控件大小。
        /// </summary>
        public new System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // The base size is applied first so listView1, anchored on all sides, resizes
                // before the bottom row is placed under it. Hiding with new applies only when the
                // control is accessed as PagedListBox.
                base.Size = value;
                this.textboxPage.Left = buttonPrev.Right;
                // As in the Width setter, the box takes what the four buttons leave.
                this.textboxPage.Width = value.Width - this.buttonPrev.Width * 2 - this.buttonFirst.Width * 2 + 3;
                // The row overlaps the list's bottom edge by one pixel, and every button takes the
                // page box's height.
                this.textboxPage.Top = this.buttonFirst.Top = this.buttonPrev.Top = this.buttonNext.Top = this.buttonLast.Top = this.listView1.Bottom - 1;
                this.buttonFirst.Height = this.buttonPrev.Height = this.buttonNext.Height = this.buttonLast.Height = this.textboxPage.Height;

                this.CheckColumnWidth();

                // The height is finally taken from the bottom of the button row, so the height
                // passed in is not kept as given.
                this.Height = this.buttonFirst.Bottom;
            }
        }

        /// <summary>
        /// 检查并更正ListView的列宽
        /// </summary>
        public void CheckColumnWidth()
        {
            // Adds the single column if it is missing; otherwise makes the first column 15 pixels
            // narrower than the list.
            if (this.listView1.Columns.Count == 0)
            {
                this.listView1.Columns.Add("", this.listView1.Width, HorizontalAlignment.Left);
            }
            else
            {
                this.listView1.Columns[0].Width = this.listView1.Width - 15;
            }
        }

        /// <summary>
        /// 获取、设置控件宽度。
        /// </summary>
        public new int Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                // Width can only grow through this setter: it is at least 155 and never below the
                // current width. With a current width of 151, setting 100 gives 155; with 200,
                // setting 170 keeps 200.
                if (value < 155)
                {
                    value = 155;
                }
                if (value < base.Width)
                {
                    value = base.Width;
                }
                base.Width = value;
                this.textboxPage.Left = buttonPrev.Right;
                // With the designer buttons (< is 25 wide, |< is 29 wide) and a width of 155, the
                // page box gets 155 - 50 - 58 + 3 = 50 pixels.
                this.textboxPage.Width = value - this.buttonPrev.Width * 2 - this.buttonFirst.Width * 2 + 3;
                this.textboxPage.Top = this.buttonFirst.Top = this.buttonPrev.Top = this.buttonNext.Top = this.buttonLast.Top = this.listView1.Bottom - 1;
                this.buttonFirst.Height = this.buttonPrev.Height = this.buttonNext.Height = this.buttonLast.Height = this.textboxPage.Height;

                this.CheckColumnWidth();

                this.Height = this.buttonFirst.Bottom;
            }
        }

        private int intPage = 1;
        /// <summary>
        /// 获取、设置相对于获取总页数的相对页数的页数。
        /// </summary>
        public int Page
        {
            get
            {
                return intPage;
            }
            set
            {

                // No page can be chosen while innerItems is empty, values outside 1 to PageCount
                // are dropped silently, and setting the current page again does nothing. After
                // changing innerItems, call RefreshList directly to redraw.
                if (this.PageCount == 0)
                    return;
                if (value < 1 || value > this.PageCount)
                    return;
                if (intPage == value)
                    return;
                intPage = value;
                // -1 matches no item index, so no row is selected after a page change.
                this.RefreshList(-1);
            }
        }

        /// <summary>
        /// Starts false here; the constructor turns it on.
        /// </summary>
        bool _ShowPageCount = false;
        /// <summary>
        /// 获取、设置是否显示总页数。
        /// </summary>
        public bool ShowPageCount
        {
            get { return _ShowPageCount; }
            set { _ShowPageCount = value; }
        }

        /// <summary>
        /// While true, TextChanged on the page box is ignored. RefreshList raises it only for the
        /// duration of its own writes.
        /// </summary>
        bool _IsTextChangedAuto = false;
        /// <summary>
        /// 获取、设置textboxPage_TextChanged事件是否是自动触发的。
        /// </summary>
        public bool IsTextChangedAuto
        {
            get { return _IsTextChangedAuto; }
            set { _IsTextChangedAuto = value; }

        }

        string _PageSplit;
        /// <summary>
        /// 获取、设置分页分隔符。
        /// </summary>
        public string PageSplit
        {
            get { return _PageSplit; }
            set { _PageSplit = value; }
        }

        public void RefreshList(int selectionIndex)
        {
            this._IsTextChangedAuto = true;
            if (this.ShowPageCount)
            {
                string pageSplit = this.intPage.ToString() + this.PageSplit + this.PageCount.ToString();
                // Falls back to the bare page number when "page/count", measured in the box's
                // font, is wider than the box's client area. For example, "12/130" in a narrow box
                // shows "12".
                using (Graphics g = this.CreateGraphics())
                {
                    SizeF testPageSize = g.MeasureString(pageSplit, this.textboxPage.Font);
                    if (
                        testPageSize.Width
                        >
                        this.textboxPage.ClientSize.Width
                        )
                    {
                        this.textboxPage.Text = this.intPage.ToString();
                    }
                    else
                    {
                        this.textboxPage.Text = pageSplit;
                    }
                }
            }
            else
            {
                this.textboxPage.Text = this.intPage.ToString();
            }
            // startPosition is the 0-based page times PageSize, and stopPosition is the end of the
            // list when less than a full page remains. With 45 items and 20 per page, page 2 shows
            // indexes 20 to 39 and page 3 shows 40 to 44.
            int truePageCount = this.TruePage;
            int ps = this.PageSize;
            int startPosition = truePageCount * ps;
            int stopPosition = innerItems.Count - startPosition < ps ? innerItems.Count : startPosition + ps;
            this.listView1.Items.Clear();
            for (int i = startPosition; i < stopPosition; i++)
            {
                System.Windows.Forms.ListViewItem Item = new System.Windows.Forms.ListViewItem(innerItems[i]);
                this.listView1.Items.Add(Item);

                // selectionIndex is an index into innerItems, not into the page. EnsureVisible
                // needs the row within the ListView, hence the offset by startPosition.
                if (i == selectionIndex)
                {
                    Item.Selected = true;
                    Item.Focused = true;
                    this.listView1.EnsureVisible(i - startPosition);
                }
            }
            this._IsTextChangedAuto = false;
        }

        /// <summary>
        /// 获取、设置绝对于获取总页数的页数。
        /// </summary>
        public int TruePage
        {
            get
            {
                return intPage - 1;
            }
            // Sets the page without a range check or refresh; call RefreshList afterwards for the
            // view to change.
            set
            {
                intPage = value + 1;
            }
        }

        private void buttonFirst_Click(object sender, System.EventArgs e)
        {
            this.Page = 1;
        }

        private void buttonPrev_Click(object sender, System.EventArgs e)
        {
            // On page 1 this asks for page 0, which the Page setter ignores; Next on the last page
            // is ignored the same way.
            this.Page -= 1;
        }

        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            this.Page += 1;
        }

        private void buttonLast_Click(object sender, System.EventArgs e)
        {
            // With an empty list PageCount is 0 and the setter ignores it.
            this.Page = this.PageCount;
        }

        private void textboxPage_TextChanged(object sender, System.EventArgs e)
        {
            if (!_IsTextChangedAuto)
            {
                string pageText = textboxPage.Text;
                // Only the part before the separator is read, so editing "3/7" reads 3. Text that
                // does not parse or exceeds PageCount is ignored, and pages below 1 are dropped by
                // the Page setter.
                int indexOfPageSplit = pageText.IndexOf(this.PageSplit);
                if (indexOfPageSplit != -1)
                    pageText = pageText.Substring(0, indexOfPageSplit);
                int page;
                if (!int.TryParse(pageText, out page) || page > this.PageCount)
                    return;
                this.Page = page;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 151 by 172 list at the top and, below it at y 171, the row |&lt; &lt;
        /// page box &gt; &gt;| at x 0, 28, 53, 98 and 122. The left pair is anchored left, the
        /// right pair right, and the page box stretches between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.textboxPage = new System.Windows.Forms.TextBox();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonLast = new System.Windows.Forms.Button();
            this.buttonFirst = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // textboxPage
            // 
            this.textboxPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textboxPage.Location = new System.Drawing.Point(53, 171);
            this.textboxPage.Name = "textboxPage";
            this.textboxPage.Size = new System.Drawing.Size(45, 23);
            this.textboxPage.TabIndex = 13;
            this.textboxPage.Text = "1";
            this.textboxPage.TextChanged += new System.EventHandler(this.textboxPage_TextChanged);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonPrev.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.buttonPrev.Location = new System.Drawing.Point(28, 171);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(25, 21);
            this.buttonPrev.TabIndex = 10;
            this.buttonPrev.Tag = "Prev";
            this.buttonPrev.Text = "<";
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonNext.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.buttonNext.Location = new System.Drawing.Point(98, 171);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(25, 21);
            this.buttonNext.TabIndex = 11;
            this.buttonNext.Tag = "Next";
            this.buttonNext.Text = ">";
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonLast
            // 
            this.buttonLast.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonLast.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.buttonLast.Location = new System.Drawing.Point(122, 171);
            this.buttonLast.Name = "buttonLast";
            this.buttonLast.Size = new System.Drawing.Size(29, 21);
            this.buttonLast.TabIndex = 12;
            this.buttonLast.Tag = "Last";
            this.buttonLast.Text = ">|";
            this.buttonLast.Click += new System.EventHandler(this.buttonLast_Click);
            // 
            // buttonFirst
            // 
            this.buttonFirst.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonFirst.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.buttonFirst.Location = new System.Drawing.Point(0, 171);
            this.buttonFirst.Name = "buttonFirst";
            this.buttonFirst.Size = new System.Drawing.Size(29, 21);
            this.buttonFirst.TabIndex = 9;
            this.buttonFirst.Tag = "First";
            this.buttonFirst.Text = "|<";
            this.buttonFirst.Click += new System.EventHandler(this.buttonFirst_Click);
            // 
            // listView1
            // 
            this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(151, 172);
            this.listView1.TabIndex = 14;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // PagedListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonFirst);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.buttonLast);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.textboxPage);
            this.Name = "PagedListBox";
            this.Size = new System.Drawing.Size(151, 192);
            this.ResumeLayout(false);
        }
    }
}
