/*
 * A Windows Forms user control that shows the project's store-point library in pages of 100 rows
 * and lets the user open, create, filter, edit, delete and export points. MyPoints is the working
 * list behind the view: it is refilled from Document.ProjectData.ListStore by Initialize, open and
 * new, and replaced by the filtered list after a filter. RefreshList fills the list view with one
 * page in reverse index order, and the edit and delete handlers map a row back into MyPoints
 * through page_start. The tpage box holds the 1-based page number, and its TextChanged handler
 * CtlPage_ValueChanged rewrites the caption and redraws. Initialize, open and new detach that
 * handler while setting the page text, then refresh once themselves. Edits and deletions are
 * written back with ListStore.SaveFile.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using QUADATIA.UI.Controls;
using QUADATIA.Data;
using static QUADATIA.Data.Dms;

namespace ElviTor
{
    /// <summary>
    /// 点库
    /// </summary>
    public class ctl_Project_StoreLib : UserControlEx
    {
        private System.ComponentModel.IContainer components;
        private PanelEx panelButtons;
        /// <summary>
        /// Public, as is PtLibPath; its rows show one page of MyPoints in reverse order, so row 0
        /// is the last point of the page.
        /// </summary>
        public CustomListView listviewPoints;
        /// <summary>
        /// Used as a caption: Initialize and CtlPage_ValueChanged write the PAGE resource into it
        /// with the current page, the page count and the library file name.
        /// </summary>
        public System.Windows.Forms.TextBox PtLibPath;
        private ImageButton bnPreviousPage;
        private ImageButton bnNextPage;
        /// <summary>
        /// Holds the 1-based page number; its Min and Max are reset to 1..page_count whenever
        /// MyPoints changes, and its TextChanged drives CtlPage_ValueChanged.
        /// </summary>
        private QUADATIATextBox tpage;
        private ImageButton bnPointsExport;
        private ImageButton bnPointsOpen;
        private ImageButton bnPointsNew;
        private ImageButton bnPointRemove;
        private ImageButton bnPointEdit;
        private ImageButton bnPointsFilter;
        /// <summary>
        /// Filter settings taken from frmPointFilter and handed to the next dialog, so repeated
        /// filtering starts from the kept choices; null until the first filter click.
        /// </summary>
        private string[] fs;
        /// <summary>
        /// Kept and handed back together with fs.
        /// </summary>
        private bool[] fc;

        /// <summary>
        /// 每页显示数量
        /// </summary>
        public readonly int page_size = 100;
        /// <summary>
        /// 当前页序号
        /// </summary>
        public int page_start;
        /// <summary>
        /// 总页数
        /// </summary>
        public int page_count
        {
            // Ceiling division of MyPoints.Count by page_size: 250 points give (250 + 99) / 100 =
            // 3 pages, 200 give 2, and an empty list gives 0, which several callers clamp to 1 for
            // tpage.Max.
            get { return (MyPoints.Count + page_size - 1) / page_size; }
        }
        /// <summary>
        /// 当前页
        /// </summary>
        public int CurPage { get { return (int)double.Parse(tpage.Text); } }

        /// <summary>
        /// Working list behind the view: either all of ListStore or the subset left by the last
        /// filter. Edit, delete and export index into it; its entries are taken from ListStore by
        /// AddRange.
        /// </summary>
        List<StorePoint> MyPoints = new List<StorePoint>();
        /// <summary>
        /// Starts true during InitializeComponent; the constructor clears it, and Initialize sets
        /// it again after adding its extra headers so they are added only once.
        /// </summary>
        private bool isInit = true;

        public ctl_Project_StoreLib()
        {
            InitializeComponent();
            isInit = false;
        }

        /// <summary>
        /// Release and the designer container are disposed only on an explicit dispose with a
        /// container present; the base class is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                Release();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the eight buttons, the caption box and the page box sit on
        /// panelButtons, images and layout come from the resource file, and the list view gets
        /// seven columns (Name, x, y, h, B, L, H); Initialize adds two more.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_Project_StoreLib));
            subItem columnName = new subItem();
            subItem columnX = new subItem();
            subItem columnY = new subItem();
            subItem columnH = new subItem();
            subItem columnB = new subItem();
            subItem columnL = new subItem();
            subItem columnGeoH = new subItem();
            this.panelButtons = new PanelEx(this.components);
            this.PtLibPath = new System.Windows.Forms.TextBox();
            this.bnPointsExport = new ImageButton();
            this.bnPointsOpen = new ImageButton();
            this.bnPointsNew = new ImageButton();
            this.bnPointRemove = new ImageButton();
            this.bnPointEdit = new ImageButton();
            this.bnPointsFilter = new ImageButton();
            this.bnPreviousPage = new ImageButton();
            this.bnNextPage = new ImageButton();
            this.tpage = new QUADATIATextBox();
            this.listviewPoints = new CustomListView();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.BoardColor = System.Drawing.Color.Black;
            this.panelButtons.BoardLine = false;
            this.panelButtons.Controls.Add(this.PtLibPath);
            this.panelButtons.Controls.Add(this.bnPointsExport);
            this.panelButtons.Controls.Add(this.bnPointsOpen);
            this.panelButtons.Controls.Add(this.bnPointsNew);
            this.panelButtons.Controls.Add(this.bnPointRemove);
            this.panelButtons.Controls.Add(this.bnPointEdit);
            this.panelButtons.Controls.Add(this.bnPointsFilter);
            this.panelButtons.Controls.Add(this.bnPreviousPage);
            this.panelButtons.Controls.Add(this.bnNextPage);
            this.panelButtons.Controls.Add(this.tpage);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // PtLibPath
            // 
            this.PtLibPath.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PtLibPath, "PtLibPath");
            this.PtLibPath.Name = "PtLibPath";
            // 
            // bnPointsExport
            // 
            this.bnPointsExport.BorderColor = System.Drawing.Color.Black;
            this.bnPointsExport.BorderStyle = ImageButton.BorderStyleType.Single;
            this.bnPointsExport.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.bnPointsExport.ChangeCheckWhenClick = true;
            this.bnPointsExport.Checked = false;
            this.bnPointsExport.DrawFocusLine = true;
            this.bnPointsExport.ImageAlign = ImageButton.Align.Center;
            this.bnPointsExport.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("bnPointsExport.ImageDisabled")));
            this.bnPointsExport.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("bnPointsExport.ImageEnabled")));
            this.bnPointsExport.ImageSize = new System.Drawing.Size(0, 0);
            this.bnPointsExport.IsCheckButton = false;
            resources.ApplyResources(this.bnPointsExport, "bnPointsExport");
            this.bnPointsExport.MoveText = true;
            this.bnPointsExport.Name = "bnPointsExport";
            this.bnPointsExport.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.bnPointsExport.Space = 2;
            this.bnPointsExport.Tag = "export";
            this.bnPointsExport.TransparenceImage = false;
            this.bnPointsExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // bnPointsOpen
            // 
            this.bnPointsOpen.BorderColor = System.Drawing.Color.Black;
            this.bnPointsOpen.BorderStyle = ImageButton.BorderStyleType.Single;
            this.bnPointsOpen.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.bnPointsOpen.ChangeCheckWhenClick = true;
            this.bnPointsOpen.Checked = false;
            this.bnPointsOpen.DrawFocusLine = true;
            this.bnPointsOpen.ImageAlign = ImageButton.Align.Center;
            this.bnPointsOpen.ImageDisabled = null;
            this.bnPointsOpen.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("bnPointsOpen.ImageEnabled")));
            this.bnPointsOpen.ImageSize = new System.Drawing.Size(0, 0);
            this.bnPointsOpen.IsCheckButton = false;
            resources.ApplyResources(this.bnPointsOpen, "bnPointsOpen");
            this.bnPointsOpen.MoveText = true;
            this.bnPointsOpen.Name = "bnPointsOpen";
            this.bnPointsOpen.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.bnPointsOpen.Space = 2;
            this.bnPointsOpen.TransparenceImage = false;
            this.bnPointsOpen.Click += new System.EventHandler(this.btnOpenLib_Click);
            // 
            // bnPointsNew
            // 
            this.bnPointsNew.BorderColor = System.Drawing.Color.Black;
            this.bnPointsNew.BorderStyle = ImageButton.BorderStyleType.Single;
            this.bnPointsNew.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.bnPointsNew.ChangeCheckWhenClick = true;
            this.bnPointsNew.Checked = false;
            this.bnPointsNew.DrawFocusLine = true;
            this.bnPointsNew.ImageAlign = ImageButton.Align.Center;
            this.bnPointsNew.ImageDisabled = null;
            this.bnPointsNew.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("bnPointsNew.ImageEnabled")));
            this.bnPointsNew.ImageSize = new System.Drawing.Size(0, 0);
            this.bnPointsNew.IsCheckButton = false;
            resources.ApplyResources(this.bnPointsNew, "bnPointsNew");
            this.bnPointsNew.MoveText = true;
            this.bnPointsNew.Name = "bnPointsNew";
            this.bnPointsNew.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.bnPointsNew.Space = 2;
            this.bnPointsNew.TransparenceImage = false;
            this.bnPointsNew.Click += new System.EventHandler(this.btnNewLib_Click);
            // 
            // bnPointRemove
            // 
            this.bnPointRemove.BorderColor = System.Drawing.Color.Black;
            this.bnPointRemove.BorderStyle = ImageButton.BorderStyleType.Single;
            this.bnPointRemove.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.bnPointRemove.ChangeCheckWhenClick = true;
            this.bnPointRemove.Checked = false;
            this.bnPointRemove.DrawFocusLine = true;
            this.bnPointRemove.ImageAlign = ImageButton.Align.Center;
            this.bnPointRemove.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("bnPointRemove.ImageDisabled")));
            this.bnPointRemove.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("bnPointRemove.ImageEnabled")));
            this.bnPointRemove.ImageSize = new System.Drawing.Size(0, 0);
            this.bnPointRemove.IsCheckButton = false;
            resources.ApplyResources(this.bnPointRemove, "bnPointRemove");
            this.bnPointRemove.MoveText = true;
            this.bnPointRemove.Name = "bnPointRemove";
            this.bnPointRemove.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.bnPointRemove.Space = 2;
            this.bnPointRemove.TransparenceImage = false;
            this.bnPointRemove.Click += new System.EventHandler(this.btnDelPts_Click);
            // 
            // bnPointEdit
            // 
            this.bnPointEdit.BorderColor = System.Drawing.Color.Black;
            this.bnPointEdit.BorderStyle = ImageButton.BorderStyleType.Single;
            this.bnPointEdit.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.bnPointEdit.ChangeCheckWhenClick = true;
            this.bnPointEdit.Checked = false;
            this.bnPointEdit.DrawFocusLine = true;
            this.bnPointEdit.ImageAlign = ImageButton.Align.Center;
            this.bnPointEdit.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("bnPointEdit.ImageDisabled")));
            this.bnPointEdit.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("bnPointEdit.ImageEnabled")));
            this.bnPointEdit.ImageSize = new System.Drawing.Size(0, 0);
            this.bnPointEdit.IsCheckButton = false;
            resources.ApplyResources(this.bnPointEdit, "bnPointEdit");
            this.bnPointEdit.MoveText = true;
            this.bnPointEdit.Name = "bnPointEdit";
            this.bnPointEdit.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.bnPointEdit.Space = 2;
            this.bnPointEdit.TransparenceImage = false;
            this.bnPointEdit.Click += new System.EventHandler(this.btnModifyPt_Click);
            // 
            // bnPointsFilter
            // 
            this.bnPointsFilter.BorderColor = System.Drawing.Color.Black;
            this.bnPointsFilter.BorderStyle = ImageButton.BorderStyleType.Single;
            this.bnPointsFilter.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.bnPointsFilter.ChangeCheckWhenClick = true;
            this.bnPointsFilter.Checked = false;
            this.bnPointsFilter.DrawFocusLine = true;
            this.bnPointsFilter.ImageAlign = ImageButton.Align.Center;
            this.bnPointsFilter.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("bnPointsFilter.ImageDisabled")));
            this.bnPointsFilter.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("bnPointsFilter.ImageEnabled")));
            this.bnPointsFilter.ImageSize = new System.Drawing.Size(0, 0);
            this.bnPointsFilter.IsCheckButton = false;
            resources.ApplyResources(this.bnPointsFilter, "bnPointsFilter");
            this.bnPointsFilter.MoveText = true;
            this.bnPointsFilter.Name = "bnPointsFilter";
            this.bnPointsFilter.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.bnPointsFilter.Space = 2;
            this.bnPointsFilter.TransparenceImage = false;
            this.bnPointsFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // bnPreviousPage
            // 
            this.bnPreviousPage.BackColor = System.Drawing.Color.White;
            this.bnPreviousPage.BorderColor = System.Drawing.Color.Black;
            this.bnPreviousPage.BorderStyle = ImageButton.BorderStyleType.Single;
            this.bnPreviousPage.ButtonStyle = ImageButton.ButtonStyleType.Flat;
            this.bnPreviousPage.ChangeCheckWhenClick = true;
            this.bnPreviousPage.Checked = false;
            this.bnPreviousPage.DrawFocusLine = false;
            this.bnPreviousPage.ImageAlign = ImageButton.Align.Center;
            this.bnPreviousPage.ImageDisabled = null;
            this.bnPreviousPage.ImageEnabled = null;
            this.bnPreviousPage.ImageSize = new System.Drawing.Size(0, 0);
            this.bnPreviousPage.IsCheckButton = false;
            resources.ApplyResources(this.bnPreviousPage, "bnPreviousPage");
            this.bnPreviousPage.MoveText = true;
            this.bnPreviousPage.Name = "bnPreviousPage";
            this.bnPreviousPage.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.bnPreviousPage.Space = 2;
            this.bnPreviousPage.TransparenceImage = false;
            this.bnPreviousPage.Click += new System.EventHandler(this.BnPreviousPage_Click);
            // 
            // bnNextPage
            // 
            this.bnNextPage.BackColor = System.Drawing.Color.White;
            this.bnNextPage.BorderColor = System.Drawing.Color.Black;
            this.bnNextPage.BorderStyle = ImageButton.BorderStyleType.Single;
            this.bnNextPage.ButtonStyle = ImageButton.ButtonStyleType.Flat;
            this.bnNextPage.ChangeCheckWhenClick = true;
            this.bnNextPage.Checked = false;
            this.bnNextPage.DrawFocusLine = false;
            this.bnNextPage.ImageAlign = ImageButton.Align.Center;
            this.bnNextPage.ImageDisabled = null;
            this.bnNextPage.ImageEnabled = null;
            this.bnNextPage.ImageSize = new System.Drawing.Size(0, 0);
            this.bnNextPage.IsCheckButton = false;
            resources.ApplyResources(this.bnNextPage, "bnNextPage");
            this.bnNextPage.MoveText = true;
            this.bnNextPage.Name = "bnNextPage";
            this.bnNextPage.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.bnNextPage.Space = 2;
            this.bnNextPage.TransparenceImage = false;
            this.bnNextPage.Click += new System.EventHandler(this.BnNextPage_Click);
            // 
            // tpage
            // 
            this.tpage.CaptionText = "";
            this.tpage.data = 100D;
            resources.ApplyResources(this.tpage, "tpage");
            this.tpage.InputType = QUADATIA.UI.InputType.Integer;
            this.tpage.Max = 0D;
            this.tpage.Min = 0D;
            this.tpage.Name = "tpage";
            this.tpage.Sign = true;
            this.tpage.TextChanged += new System.EventHandler(this.CtlPage_ValueChanged);
            // 
            // listviewPoints
            // 
            this.listviewPoints.GridLine = true;
            this.listviewPoints.IsShowScrollbar = true;
            resources.ApplyResources(this.listviewPoints, "listviewPoints");
            this.listviewPoints.Name = "listviewPoints";
            this.listviewPoints.SelectColumnIndex = -1;
            this.listviewPoints.SelectRowIndex = -1;
            this.listviewPoints.SoBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            columnName.Clickable = true;
            columnName.Text = "Name";
            columnName.Width = 60;
            columnX.Clickable = true;
            columnX.Text = "x";
            columnX.Width = 100;
            columnY.Clickable = true;
            columnY.Text = "y";
            columnY.Width = 100;
            columnH.Clickable = true;
            columnH.Text = "h";
            columnH.Width = 100;
            columnB.Clickable = true;
            columnB.Text = "B";
            columnB.Width = 100;
            columnL.Clickable = true;
            columnL.Text = "L";
            columnL.Width = 100;
            columnGeoH.Clickable = true;
            columnGeoH.Text = "H";
            columnGeoH.Width = 100;
            this.listviewPoints.zColItems = new subItem[] {
                columnName,
                columnX,
                columnY,
                columnH,
                columnB,
                columnL,
                columnGeoH};
            this.listviewPoints.zItems = new CustomListViewItem[0];
            // 
            // ctl_Project_StoreLib
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.listviewPoints);
            this.Controls.Add(this.panelButtons);
            this.Name = "ctl_Project_StoreLib";
            resources.ApplyResources(this, "$this");
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reloads MyPoints from the library, sets the page range to 1..page_count and shows the
        /// last page. The text is set with the TextChanged handler detached, so the list is drawn
        /// once by the explicit RefreshList. With an empty library Max and the text are 0, and
        /// RefreshList then just clears the view.
        /// </summary>
        protected override void Initialize()
        {
            if (!isInit)
            {
                // Two headers after the designer's seven, making nine columns to match the nine
                // values newItem puts into each row.
                listviewPoints.AddColHeader(
                    new subItem(Properties.Resources.NAME, 80));
                listviewPoints.AddColHeader(
                    new subItem(Properties.Resources.DETAILS, 80));
                listviewPoints.SelectedIndexChanged += PTS_RowSelect;
                isInit = true;
            }
            MyPoints.Clear();
            MyPoints.AddRange(Document.ProjectData.ListStore);
            tpage.Min = 1;
            tpage.Max = page_count;
            tpage.TextChanged -= CtlPage_ValueChanged;
            tpage.Text = page_count.ToString();
            PtLibPath.Text = string.Format(Properties.Resources.PAGE,
                tpage.Text,tpage.Max,((DataCollection<StorePoint>)Document.ProjectData.ListStore).FileName);
            tpage.TextChanged += CtlPage_ValueChanged;
            RefreshList(tpage.data);
            SetButtonEnabledState();
        }

        /// <summary>
        /// Same rule as SetButtonEnabledState, run on each selection change: edit and remove need a
        /// selected row, export needs at least one point in MyPoints.
        /// </summary>
        private void PTS_RowSelect(object sender, EventArgs e)
        {
            bool b = listviewPoints.SelectRowIndex > -1;
            bnPointEdit.Enabled = bnPointRemove.Enabled = b;
            bnPointsExport.Enabled = MyPoints.Count > 0;
        }
        //向前
        private void BnPreviousPage_Click(object sender, EventArgs e)
        {
            // Paging wraps: previous from page 1 goes to the last page (Max), so with 3 pages the
            // order is 1, 3, 2, 1. Only tpage.data is changed here; the list is redrawn through
            // tpage's TextChanged handler if that change raises it.
            if (tpage.data == 1)
            {
                tpage.data = tpage.Max;
            }
            else
                tpage.data -= 1;
        }
        //向后
        private void BnNextPage_Click(object sender, EventArgs e)
        {
            // Next from the last page wraps to 1, so with 3 pages the order is 1, 2, 3, 1.
            if (tpage.data == tpage.Max)
            {
                tpage.data = 1;
            }
            else
                tpage.data += 1;
        }
        private void btnModifyPt_Click(object sender, EventArgs e)
        {
            // Rows are in reverse index order, so a row maps back as page_start + rows - 1 - row:
            // on page 3 of 250 points page_start is 200 and the page has 50 rows, so row 0 is
            // MyPoints[249] and row 49 is MyPoints[200]. Assumes a selected row;
            // SetButtonEnabledState keeps the button disabled otherwise.
            int nIndex = page_start + listviewPoints.LvItemCount - 1 - listviewPoints.SelectRowIndex;
            // Copy taken before the dialog, which receives the point itself, so a cancel can put
            // the unchanged values back.
            StorePoint unDo = MyPoints[nIndex].Clone() as StorePoint;
            // The shared editor's caption and IsEdit flag are set for this call and restored
            // afterwards on both outcomes.
            string oldFormCaption = frmStorePointEditor.Instance.LabelCaption;
            frmStorePointEditor.Instance.LabelCaption = Properties.Resources.MODIFYPOINT
                + " - " + Properties.Resources.POINT_LIBRARY;
            frmStorePointEditor.Instance.IsEdit = true;
            if (frmStorePointEditor.Instance.ShowDialog(MyPoints[nIndex], this) ==
                System.Windows.Forms.DialogResult.OK)
            {
                // On OK the library file is saved and only the edited row is rebuilt from the
                // changed point; the rest of the page is left as it is.
                Document.ProjectData.ListStore.SaveFile();
                listviewPoints.RemoveAt(listviewPoints.SelectRowIndex);
                listviewPoints.Insert(listviewPoints.SelectRowIndex, newItem(MyPoints[nIndex]));
            }
            else
            {
                // On cancel, the edited object is swapped for the clone taken before the dialog
                // opened, at the same index, in the library as in the shown list.
                Document.ProjectData.ListStore[Document.ProjectData.ListStore.IndexOf(MyPoints[nIndex])] = unDo;
                MyPoints.RemoveAt(nIndex);
                MyPoints.Insert(nIndex, unDo);
            }
            frmStorePointEditor.Instance.IsEdit = false;
            frmStorePointEditor.Instance.LabelCaption = oldFormCaption;
        }

        private void btnDelPts_Click(object sender, EventArgs e)
        {
            // old_pageCount is taken before removal so a change in the page count can be seen
            // afterwards; nIndex is the selected row's point, named in the single-point prompt.
            int old_pageCount = page_count, nIndex =
                page_start + listviewPoints.LvItemCount - 1 - listviewPoints.SelectRowIndex;
            // One selected row gets a prompt naming the point, several get a general one; No
            // leaves everything unchanged.
            if(listviewPoints.SelectRowIndexList.Count == 1)
            {
                if (MessageBox.Show(Properties.Resources.DELETE +
                    Properties.Resources.SURE_THIS_POINT + ":" + MyPoints[nIndex].PointName, 
                    Properties.Resources.WARN, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, 
                    MessageBoxDefaultButton.Button1) == DialogResult.No)
                    return;
            }
            else if (MessageBox.Show(Properties.Resources.DELETE +
                Properties.Resources.PPSMINUS4, Properties.Resources.WARN, MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
                return;

            // Points and rows are collected before anything is removed, because each removal from
            // MyPoints would shift the indices the row-to-point mapping relies on.
            List<StorePoint> records = new List<StorePoint>();
            List<int> rows = new List<int>();
            for(int i=0; i<listviewPoints.SelectRowIndexList.Count; i++)
            {
                nIndex = page_start + listviewPoints.LvItemCount - 1 - listviewPoints.SelectRowIndexList[i];
                records.Add(MyPoints[nIndex]);
                rows.Add(listviewPoints.SelectRowIndexList[i]);
            }
            // Removal is by object, not by index, so the order of these removals does not matter.
            foreach (StorePoint pt in records)
            {
                Document.ProjectData.ListStore.Remove(pt);
                MyPoints.Remove(pt);
            }
            // Each selected row is removed on its own, from the highest row down, so earlier
            // removals do not shift rows still to be removed.
            rows.Sort();
            for (int i = rows.Count - 1; i > -1; i--)
            {
                listviewPoints.RemoveAt(rows[i]);
            }
            // Max never drops below 1, so an emptied library still has a valid page range.
            tpage.Min = 1;
            tpage.Max = page_count == 0 ? 1 : page_count;
            // nIndex is the point of the last selected row handled in the loop; when it is above 0
            // the selection moves one row up, after a redraw if deleting changed the page count,
            // otherwise the selection is cleared.
            if (nIndex - 1 > -1)
            {
                int nIndexNext = listviewPoints.SelectRowIndex - 1;
                if (tpage.Max != old_pageCount)
                    CtlPage_ValueChanged(this, new EventArgs());
                listviewPoints.SelectRowIndex = nIndexNext;
                listviewPoints.EnSureVisible(listviewPoints.SelectRowIndex);
            }
            else
            {
                listviewPoints.SelectRowIndex = -1;
            }
            // The library file is saved once, after all removals.
            Document.ProjectData.ListStore.SaveFile();
            SetButtonEnabledState();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // The dialog works on a fresh copy of the full library, so filtering starts from every
            // point, not from the previous filter result; on OK that copy, as the dialog leaves
            // it, becomes MyPoints.
            List<StorePoint> pts = new List<StorePoint>();
            pts.AddRange(Document.ProjectData.ListStore);
            frmPointFilter dlgFilter = new frmPointFilter(pts);
            dlgFilter.Boss = this.Parent;
            // First use takes the dialog's own settings; later uses give the dialog the settings
            // kept here.
            if(fs == null)
            {
                fs = dlgFilter.fs;
                fc = dlgFilter.fc;
            }
            else
            {
                dlgFilter.fs = this.fs;
                dlgFilter.fc = this.fc;
            }
            if (dlgFilter.ShowDialog() == DialogResult.OK)
            {
                MyPoints.Clear();
                // The view then jumps to the last page. The TextChanged handler stays attached
                // here, so setting tpage.Text runs CtlPage_ValueChanged when the text changes, in
                // addition to the explicit RefreshList.
                MyPoints = pts;
                tpage.Min = 1;
                tpage.Max = page_count == 0 ? 1 : page_count;
                tpage.Text = ((int)(tpage.Max)).ToString();
                RefreshList(this.page_count);
                SetButtonEnabledState();
                fs = dlgFilter.fs;
                fc = dlgFilter.fc;
            }
        }
        /// <summary>
        /// Handler for tpage.TextChanged, also called directly after opening or creating a library:
        /// rewrites the caption with page, page count and file name and shows the page in
        /// tpage.data.
        /// </summary>
        private void CtlPage_ValueChanged(object sender, EventArgs e)
        {
            tpage.Text = tpage.Text;
            PtLibPath.Text = string.Format( Properties.Resources.PAGE,
                tpage.Text, tpage.Max, ((DataCollection<StorePoint>)Document.ProjectData.ListStore).FileName);
            RefreshList(tpage.data);
        }

        private void btnNewLib_Click(object sender, EventArgs e)
        {
            //创建点文件
            FileDialogResult FileResult = new FileDialogResult();
            // The chosen path must not exist yet: an existing file only shows FILE_EXISTS and
            // returns, leaving the current library in place.
            if (Document.SelectFile(this, false, false,
                string.Format(Properties.Resources.PTFILTER,
                    Properties.Resources.PTFILTER_PTL,
                    Properties.Resources.PTFILTER_DAT,
                    Properties.Resources.PTFILTER_TXT,
                    Properties.Resources.PTFILTER_DCM), Properties.Resources.PTS_VIEW,
                ref FileResult) == DialogResult.OK)
            {
                if (File.Exists(FileResult.SelectedFileFullPath))
                {
                    MessageBox.Show(Properties.Resources.FILE_EXISTS);
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // CreateFile points ListStore at the new file; MyPoints is rebuilt from whatever
                // ListStore then holds and the page range is fixed at 1..1.
                Document.ProjectData.ListStore.CreateFile(FileResult.SelectedFileFullPath);
                MyPoints = new List<StorePoint>();
                MyPoints.AddRange(Document.ProjectData.ListStore);
                tpage.Min = tpage.Max = 1;
                // The handler is detached while the text is set, then called once directly so the
                // caption and list are refreshed a single time.
                tpage.TextChanged -= CtlPage_ValueChanged;
                tpage.Text = "1";
                tpage.TextChanged += CtlPage_ValueChanged;
                CtlPage_ValueChanged(this, e);
                GC.Collect();
            }
            // Cursor and button state are reset on both the created and the cancelled path.
            Cursor.Current = Cursors.Default;
            SetButtonEnabledState();
        }

        private void btnOpenLib_Click(object sender, EventArgs e)
        {
            FileDialogResult FileResult = new FileDialogResult();
            if (Document.SelectFile(this, true,
                string.Format(Properties.Resources.PTFILTER,
                    Properties.Resources.PTFILTER_ALL,
                    Properties.Resources.PTFILTER_DAT,
                    Properties.Resources.PTFILTER_TXT,
                    Properties.Resources.PTFILTER_DCM), Properties.Resources.PTS_VIEW,
                ref FileResult) == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                //打开点库
                if (Document.ProjectData.ListStore == null)
                    Document.ProjectData.ListStore = new StorePointCollection();
                // The library is emptied and its old path kept, so a failed load can fall back to
                // the previous file.
                Document.ProjectData.ListStore.Clear();
                string temp_fileFullPath = Document.ProjectData.ListStore.FileFullPath;
                Document.ProjectData.ListStore.FileFullPath = FileResult.SelectedFileFullPath;
                string filePath = FileResult.SelectedFileFullPath;//打开的文件
                // Splits at the last directory separator: for a path ending in lib followed by a
                // separator and pts.dat, path keeps the trailing separator and filename is
                // pts.dat.
                int index = filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                string path = filePath.Substring(0, index);//所在目录
                string filename = filePath.Substring(index);//文件名
                DirectoryInfo dir = new DirectoryInfo(path);
                // A file whose directory has no parent, or whose directory's parent is not the
                // project folder, is copied into PointLibraryPath, and the copy is loaded instead
                // of the chosen file.
                if (dir.Parent == null || !dir.Parent.FullName.Equals(Path.GetFullPath(Document.EnvironmentSet.ProjectPath)))
                {//不在工程文件夹中，拷贝文件到工程目录里
                    string copy_to = Document.EnvironmentSet.PointLibraryPath + '\\' + filename;
                    if (System.IO.File.Exists(copy_to))
                    {//将重复的文件名改为：名称+日期.扩展名
                        // A name clash keeps both files: an underscore and the current time as
                        // yyyyMMddHHmmss are inserted before the last '.', so pts.dat becomes pts_
                        // plus fourteen digits plus .dat.
                        copy_to = copy_to.Insert(copy_to.LastIndexOf('.'), DateTime.Now.ToString("_yyyyMMddHHmmss"));
                    }
                    System.IO.File.Copy(filePath, copy_to);
                    filePath = copy_to;
                    Document.ProjectData.ListStore.FileFullPath = copy_to;
                }

                Document.ProjectData.ListStore.FileFullPath = filePath;
                // If the file cannot be loaded, the previous path is restored and reloaded, and
                // the handler returns without touching MyPoints or the view.
                if (!Document.ProjectData.ListStore.LoadFile())
                {
                    MessageBox.Show(Properties.Resources.NO_ADAPT_FOEMAT);
                    Document.ProjectData.ListStore.FileFullPath = temp_fileFullPath;
                    Document.ProjectData.ListStore.LoadFile();
                    return;
                }
                // The last point's name is split into PointID and PointFamilyName and the number
                // is advanced, so the next new point continues after the library's last one.
                if (Document.ProjectData.ListStore.Count > 0)//更新当前点库点名
                {
                    StorePoint ptl = Document.ProjectData.ListStore[
                        Document.ProjectData.ListStore.Count - 1];
                    Document.ParseName(ptl.PointName, out Document.SurveySet.PointID, out Document.SurveySet.PointFamilyName);
                    Document.SurveySet.PointID++;
                }
                MyPoints.Clear();
                MyPoints.AddRange(Document.ProjectData.ListStore);
                // Same page reset as for a new library, but showing the last page.
                tpage.Min = 1;
                tpage.Max = page_count == 0 ? 1 : page_count;
                tpage.TextChanged -= CtlPage_ValueChanged;
                tpage.Text = ((int)tpage.Max).ToString();
                tpage.TextChanged += CtlPage_ValueChanged;
               
                
                CtlPage_ValueChanged(this, e);
                
                SetButtonEnabledState();
                GC.Collect();
            }
            Cursor.Current = Cursors.Default;
            SetButtonEnabledState();
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            FileDialogResult FileResult = new FileDialogResult();
            if (Document.SelectFile(this, false, // filter first, then the title (SelectFile's order)
                string.Format(Properties.Resources.PTFILTERALL,
                Properties.Resources.PTFILTER_EXPORT, Properties.Resources.PTFILTER_DAT, 
                Properties.Resources.PTFILTER_TXT, Properties.Resources.PTFILTER_DCM), Properties.Resources.PTSEXPORT,
                ref FileResult) != DialogResult.OK)
                return;
            Cursor.Current = Cursors.WaitCursor;
            string path = FileResult.SelectedFileFullPath;
            // The filter index picks the output format; an index with no case writes nothing but
            // still resets the cursor and buttons.
            switch (FileResult.SelectedFilterIndex)
            {
                case 0://EPS导出
                    #region DAT导出
                    {
                        // FileMode.Create replaces any existing file at the chosen path.
                        System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create);
                        fs.Seek(0, System.IO.SeekOrigin.Begin);
                        StreamWriter sw = new StreamWriter(fs, Document.SystemEncoding);
                        sw.Write(Properties.Resources.EPS_TITLE);
                        // Written with the plain Write(string) overload, so its braces reach the
                        // file literally instead of being formatted.
                        sw.Write("1\t0\t1\t1\tStation\t{0}\t{1, 11:F3}\t{2, 11:F3}\t{3, 8:F3}\r\n");
                        // Record counter written into each S line; it grows by one per S record,
                        // so a point with a name uses two numbers and one without uses one.
                        int r = 135;
                        string strDes = string.Empty;
                        for (int i = 0; i < MyPoints.Count; i++)
                        {
                            sw.Write("S\t{0}\t7\t2\t3\t4\t12345\t30\t7\t0\t100\t000\t000\t000\t000\t000\r\n", r);

                            // Coordinates go out as y, x, h, the reverse of the x, y order the
                            // list shows.
                            sw.Write("P\t{0, 15:F3}\t{1, 15:F3}\t{2, 7:F3}\r\n", MyPoints[i].Xyh.y, MyPoints[i].Xyh.x, MyPoints[i].Xyh.h);

                            r += 1;
                            // A named point gets a second S/P block, shifted 0.5 in y, plus code
                            // lines carrying strDes. Trailing 'T's are trimmed from name and
                            // description, and 'T' is appended only when a description exists:
                            // name P1 with description road gives P1-roadT, name P1T with no
                            // description gives P1.
                            if (MyPoints[i].PointName.Length > 0)
                            {
                                if (MyPoints[i].Description.Length > 0)
                                    strDes = MyPoints[i].PointName.TrimEnd('T') + '-' +
                                        MyPoints[i].Description.TrimEnd('T') + 'T';
                                else
                                    strDes = MyPoints[i].PointName.TrimEnd('T');
                                sw.Write("S\t{0}\t1\t1\t1\t0\t0\t1\t0\t1\t0\t0\t0\t111111\t0\t0\t0\t001\t??:??:??\t00:00\t0\t00.000\t00.000\t00.000\t000\t000\t000\t1\r\n", r);
                                sw.Write("P\t{0, 15:F3}\t{1, 15:F3}\t{2, 7:F3}\r\n", MyPoints[i].Xyh.y + 0.5, MyPoints[i].Xyh.x, MyPoints[i].Xyh.h);
                                sw.Write("L\r\nC\t{0}\t-1\t0\t0\tN\r\nC\t......-...\tN\t0\t0\r\nC\tCode\tR\r\nC\tRecording\tG\t1\r\n", strDes);
                                sw.Write("P\t*\rLP\t\t-1\r\nZL\t1\r\n");
                                r += 1;
                            }
                        }
                        // Closing record and the settings text from resources end the file after
                        // all points.
                        sw.Write("LL\r\n");
                        sw.Write(Properties.Resources.EPS_SETTING);
                        sw.Flush();
                        sw.Close();
                        fs.Close();
                        MessageBox.Show(Properties.Resources.COMPLETE);
                    }
                    #endregion
                    break;

                case 1: //Excel导出
                    #region Excel导出
                    {
                        System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create);
                        fs.Seek(0, System.IO.SeekOrigin.Begin);
                        StreamWriter sw = new StreamWriter(fs, Document.SystemEncoding);
                        // The format string holds a line break, so this writes two lines, the
                        // header tag with 1 and the name/x/y/h line, before the resource header
                        // and one StorePoint.ToString line per point.
                        sw.WriteLine("[header]\t{0}\r\nname\tx\ty\th", 1);
                        sw.WriteLine(Properties.Resources.EXCEL_HEADER);
                        for (int i = 0; i < MyPoints.Count; i++)
                        {
                            sw.WriteLine(MyPoints[i].ToString());
                        }
                        sw.Flush();
                        sw.Close();
                        fs.Close();
                        MessageBox.Show(Properties.Resources.COMPLETE);
                    }
                    #endregion
                    break;
                case 2: //CSV导出
                    #region CSV导出
                    {
                        System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create);
                        fs.Seek(0, System.IO.SeekOrigin.Begin);
                        StreamWriter sw = new StreamWriter(fs, Document.SystemEncoding);
                        for (int i = 0; i < MyPoints.Count; i++)
                        {
                            // One comma-separated line per point in the order name, description,
                            // y, x, h, with default number formatting and no header line.
                            sw.WriteLine("{0},{1},{2},{3},{4}",
                                MyPoints[i].PointName, MyPoints[i].Description,
                                MyPoints[i].Xyh.y, MyPoints[i].Xyh.x, MyPoints[i].Xyh.h);
                        }
                        sw.Flush();
                        sw.Close();
                        fs.Close();
                        MessageBox.Show(Properties.Resources.COMPLETE);
                    }
                    #endregion
                    break;
                case 3: //ASCII导出
                    #region ASCII导出
                    {
                        // File.CreateText writes UTF-8 rather than Document.SystemEncoding; the
                        // first line is the point count, then one space-separated line per point
                        // in the same order as the CSV output.
                        StreamWriter dataWrite = File.CreateText(path);
                        dataWrite.WriteLine(MyPoints.Count);
                        foreach (StorePoint pt in MyPoints)
                        {
                            dataWrite.Write(string.Format("{0} {1} {2} {3} {4}\r\n",
                                pt.PointName, pt.Description, pt.Xyh.y, pt.Xyh.x, pt.Xyh.h));
                        }
                        dataWrite.Flush();
                        dataWrite.Close();
                        MessageBox.Show(Properties.Resources.COMPLETE);
                    }
                    #endregion
                    break;
                case 4: //徕卡GSI导出
                    #region 徕卡GSI导出
                    {
                        System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create);
                        fs.Seek(0, System.IO.SeekOrigin.Begin);
                        StreamWriter sw = new StreamWriter(fs, Document.SystemEncoding);
                        for (int i = 0; i < MyPoints.Count; i++)
                        {
                            // Tab-separated name, y, x, h to three decimals, then description, one
                            // line per point.
                            sw.WriteLine("{0}\t{1, 15:F3}\t{2, 15:F3}\t{3, 7:F3}\t{4}",
                                MyPoints[i].PointName, MyPoints[i].Xyh.y, MyPoints[i].Xyh.x,
                                MyPoints[i].Xyh.h, MyPoints[i].Description);
                        }
                        sw.Flush();
                        sw.Close();
                        fs.Close();
                        MessageBox.Show(Properties.Resources.COMPLETE);
                    }
                    #endregion
                    break;
                case 5: //CASIO导出
                case 6: //SHARP导出
                    #region 自定义
                    // Both choices go to CustomOutPut with the list, the path and this control;
                    // the cursor is reset first, and nothing is written by this method.
                    Cursor.Current = Cursors.Default;
                    CustomOutPut<StorePoint> outDlg = new
                        CustomOutPut<StorePoint>(MyPoints, path, this);
                    #endregion
                    break;
                case 7://Trimble G2
                    #region Trimble G2
                    {
                        System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create);
                        fs.Seek(0, System.IO.SeekOrigin.Begin);
                        StreamWriter sw = new StreamWriter(fs, Document.SystemEncoding);
                        for (int i = 0; i < MyPoints.Count; i++)
                        {
                            // Each line comes from the point's own Trimble formatting, using
                            // StringType.Degree.
                            sw.WriteLine(MyPoints[i].ToTrimbleDefString(StringType.Degree));
                        }
                        sw.Flush();
                        sw.Close();
                        fs.Close();
                        MessageBox.Show(Properties.Resources.COMPLETE);
                    }
                    #endregion
                    break;
            }
            GC.Collect();
            Cursor.Current = Cursors.Default;
            SetButtonEnabledState();
        }
        /// <summary>
        /// Edit and remove need a selected row; export needs at least one point in MyPoints, which
        /// may be a filtered subset.
        /// </summary>
        private void SetButtonEnabledState()
        {
            bool b = listviewPoints.SelectRowIndex > -1;
            bnPointEdit.Enabled = bnPointRemove.Enabled = b;
            bnPointsExport.Enabled = MyPoints.Count > 0;
        }

        /// <summary>
        /// The double from tpage.data is truncated toward zero, so 2.9 shows page 2.
        /// </summary>
        public void RefreshList(double page)
        {
            RefreshList((int)page);
        }

        /// <summary>
        /// page is 1-based. An empty MyPoints clears the view and selection; a page outside
        /// 1..page_count leaves the view as it was.
        /// </summary>
        public void RefreshList(int page)
        {
            if (page_count == 0)
            {//无记录可显示
                listviewPoints.ItemsClear();
                listviewPoints.Reposition();
                listviewPoints.SelectRowIndex = -1;
                listviewPoints.Invalidate();
                return;
            }
            page--;
            if (page < 0 || page >= page_count || page_count == 0)
                return;


            listviewPoints.ItemsClear();
            listviewPoints.Reposition();
            //全部添加，节省时间
            if (page == page_count - 1)
            {//最后一页
                // The last page may be short: with 250 points it holds indices 249 down to 200, 50
                // rows.
                List<CustomListViewItem> items = new List<CustomListViewItem>();
                page_start = page * page_size;
                for (int i = MyPoints.Count - 1; i >= page * page_size; i--)
                {
                    items.Add(newItem(MyPoints[i]));
                }
                listviewPoints.Add(items);
            }
            else
            {
                List<CustomListViewItem> items = new List<CustomListViewItem>();
                page_start = page * page_size;
                // A full page is added from its highest index down: page 2 of 250 points adds 199
                // down to 100, and page_start records 100, the base the edit and delete handlers
                // use.
                for (int i = (page + 1) * page_size - 1; i >= page * page_size; i--)
                {
                    items.Add(newItem(MyPoints[i]));
                }
                listviewPoints.Add(items);
            }

            // The first row, the page's highest-index point, is selected after each redraw.
            listviewPoints.SelectRowIndex = 0;
            listviewPoints.Invalidate();
        }
        public CustomListViewItem newItem(StorePoint pt)
        {
            // Nine cells in column order: name; x, y, h to three decimals; B and L from Blh84 as
            // HDH angle strings; H from Blh84 to three decimals; then Station and Description
            // under the two headers added in Initialize.
            CustomListViewItem item = new CustomListViewItem(pt.PointName);
            item.Add(pt.Xyh.x.ToString("F3"));
            item.Add(pt.Xyh.y.ToString("F3"));
            item.Add(pt.Xyh.h.ToString("F3"));
            item.Add(Dms.ToString(pt.Blh84.B, StringType.HDH, false, false));//纬度
            item.Add(Dms.ToString(pt.Blh84.L, StringType.HDH, false, false));//经度
            item.Add(pt.Blh84.H.ToString("F3"));//大地高
            item.Add(pt.Station.ToString());
            item.Add(pt.Description);
            return item;
        }


       

        protected override void RegistAccelerator()
        {
            #region 设置快捷键
            // Both D and Delete run the delete handler, and the arrow keys move within the list
            // view; open, export and the paging buttons get no key here.
            AddKey(bnPointEdit, Keys.E, btnModifyPt_Click, Properties.Resources.MODIFYPOINT);
            AddKey(bnPointRemove, Keys.D, btnDelPts_Click, Properties.Resources.DELETESELECTEDPOINT);
            AddKey(bnPointsFilter, Keys.S, btnFilter_Click, Properties.Resources.SCREEN);
            AddKey(bnPointsNew, Keys.N, btnNewLib_Click, Properties.Resources.NEW_POINT_LIBRARY);
            AddKey(bnPointRemove, Keys.Delete, btnDelPts_Click, Properties.Resources.DELETESELECTEDPOINT);
            AddKey(listviewPoints, Keys.Left, listviewPoints.MoveLeft);
            AddKey(listviewPoints, Keys.Right, listviewPoints.MoveRight);
            AddKey(listviewPoints, Keys.Up, listviewPoints.MoveUp);
            AddKey(listviewPoints, Keys.Down, listviewPoints.MoveDown);
            #endregion
        }
    }
}
