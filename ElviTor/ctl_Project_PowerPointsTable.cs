/*
 * Shows the project's known-point library in a list view and lets the user add, insert, edit,
 * delete and filter points, and create, open or export library files. CloneList is the working set
 * of points on screen, filled from Document.ProjectData.ListPowerPoint, and the view lists it in
 * reverse order, so row r is CloneList[Count - 1 - r]. Every edit handler maps the selected row
 * back through that rule, then changes the project list, CloneList and the view together, and then
 * writes the library file. Initialize and the new/open handlers rebuild CloneList from the project
 * list and redraw through UpdateList, and SetControlsEnabled keeps the row-dependent buttons off
 * while nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;
using ElviTor.Properties;

namespace ElviTor
{
    /// <summary>
    /// 已知点库数据性质
    /// </summary>
    public class ctl_Project_PowerPointsTable : UserControlEx
    {
        #region 字段

        /// <summary>
        /// Filter settings kept between runs of the filter dialog; null until the first filter, so
        /// the first run takes the dialog's own defaults.
        /// </summary>
        string[] field;
        bool[] condition;
        /// <summary>
        /// The points currently shown, which is either the whole library or the last filter result;
        /// the view shows it newest first, so with 5 points row 0 is index 4 and row 4 is index 0.
        /// </summary>
        List<PowerPoint> CloneList = new List<PowerPoint>();
        /// <summary>
        /// Starts true, and the constructor sets it false once the designer setup has run, so the
        /// first Initialize call after construction does the one-time column and event setup and
        /// sets it back to true.
        /// </summary>
        bool isFirstInitialized = true;

        private IContainer components;
        private PanelEx pnlToolbar;
        private QUADATIAButton btnPtLibPathSaveAs;
        private QUADATIAButton btnSkipped;
        private QUADATIAButton btnPtLibPathNew;
        private QUADATIAButton btnModify;
        private QUADATIAButton btnPtLibPathOpen;
        private QUADATIAButton btnDelete;
        private QUADATIAButton btnInsert;
        private QUADATIAButton btnFilter;
        /// <summary>
        /// Shows the library's file name; every handler that replaces the library refreshes it.
        /// </summary>
        public TextBox PtLibPath;
        public CustomListView listviewPoints;

        #endregion

        #region 构造函数

        /// <summary>
        /// Initializes a new instance of the <see cref="ctl_Project_PowerPointsTable"/> class.
        /// </summary>
        public ctl_Project_PowerPointsTable()
        {
            InitializeComponent();
            // Arms the one-time setup in Initialize.
            this.isFirstInitialized = false;
        }

        #endregion

        #region 重写方法

        /// <summary>
        /// 加载时初始化列表
        /// </summary>
        protected override void Initialize()
        {
            // Runs only once per instance, so the extra column headers and the selection handler
            // are not added again on later calls.
            if (!this.isFirstInitialized)
            {
                listviewPoints.AddColHeader(new subItem(Resources.A03C95CF5FF085BF88, 80));
                listviewPoints.AddColHeader(new subItem(Resources.A9AFCF52DA0CA9D6ED, 80));
                // Keeps the row-dependent buttons in step with the selection as the user clicks in
                // the view.
                listviewPoints.SelectedIndexChanged += new CustomListView.dSelectIndexChanged(this.listviewPoints_SelectedIndexChanged);
                this.isFirstInitialized = true;
            }

            // Each Initialize reloads the full library into CloneList, which drops any filter
            // result shown before.
            this.CloneList.Clear();
            this.CloneList.AddRange(Document.ProjectData.ListPowerPoint);
            PtLibPath.Text = Document.ProjectData.ListPowerPoint.FileName;
            // Selects row 0, the last point in the library, or nothing when the library is empty.
            UpdateList(0);
            this.SetControlsEnabled();
        }

        private void listviewPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Modify, Delete and Insert all turn the selected row into a CloneList index, so they
            // are enabled only while a row is selected.
            bool state = listviewPoints.SelectRowIndex > -1;
            this.btnModify.Enabled = this.btnDelete.Enabled = this.btnInsert.Enabled = state;
        }

        #endregion

        #region 单个控件事件

        /// <summary>
        /// 添加已知点坐标事件
        /// </summary>
        private void btnSkipped_Click(object sender, EventArgs e)
        {
            // The dialog fills a new point; on OK it is added at the end of the library and of
            // CloneList.
            frmPowerPointJZAdd frm = new frmPowerPointJZAdd();
            frm.LabelCaption = Resources.CASkipPt;
            frm.Boss = this;
            frm.EditPoint = new PowerPoint();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Document.ProjectData.ListPowerPoint.Add(frm.EditPoint);
                // Only the new point is appended to the file here; the other handlers rewrite the
                // whole file with SaveFile.
                Document.ProjectData.ListPowerPoint.AppendFile(frm.EditPoint);
                this.CloneList.Add(frm.EditPoint);
                // The end of CloneList is the top of the reversed view, so the new row goes in at
                // row 0 and is selected and scrolled into view.
                listviewPoints.Insert(0, newItem(frm.EditPoint));
                listviewPoints.SelectRowIndex = 0;
                listviewPoints.EnSureVisible(listviewPoints.SelectRowIndex);
            }
        }

        /// <summary>
        /// 插入已知点坐标事件
        /// </summary>
        private void btnInsert_Click(object b, EventArgs c)
        {
            // CloneList index of the selected row; with 10 rows and row 2 selected this is 10 - 1
            // - 2 = 7.
            int index = this.listviewPoints.LvItemCount - 1 - this.listviewPoints.SelectRowIndex;
            frmPowerPointJZAdd frm = new frmPowerPointJZAdd();
            frm.LabelCaption = Resources.CAInsertPt;
            frm.Boss = this;
            frm.EditPoint = new PowerPoint();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The library position is looked up by object, because after a filter CloneList
                // order need not match the library; the new point goes just after the selected
                // one, or at the front when IndexOf finds nothing and returns -1.
                Document.ProjectData.ListPowerPoint.Insert(Document.ProjectData.ListPowerPoint.IndexOf(this.CloneList[index]) + 1, frm.EditPoint);
                this.CloneList.Insert(index + 1, frm.EditPoint);
                // Putting the point after index in CloneList puts it above the selected row in the
                // reversed view: with n points and row r selected, the new index n - r maps back
                // to row (n + 1) - 1 - (n - r) = r.
                listviewPoints.Insert(this.listviewPoints.SelectRowIndex, newItem(frm.EditPoint));
                Document.ProjectData.ListPowerPoint.SaveFile();
            }
        }

        /// <summary>
        /// 修改已知点坐标事件
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            int index = this.listviewPoints.LvItemCount - 1 - this.listviewPoints.SelectRowIndex;
            // Copy taken before any dialog can change the point, so a cancel can put back the
            // values as they were.
            PowerPoint pclone = (this.CloneList[index] as PowerPoint).Clone() as PowerPoint;
            if (PowerPoint.Version == 1)
            {
                // This editor is given the CloneList object itself and edits it in place; as the
                // library holds the same object, the library changes too.
                frmPowerPointEditor frm = new frmPowerPointEditor(this.CloneList[index]);
                frm.Boss = this;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The row is rebuilt from the edited point so the view shows its new values.
                    listviewPoints.RemoveAt(listviewPoints.SelectRowIndex);
                    listviewPoints.Insert(listviewPoints.SelectRowIndex, newItem(this.CloneList[index]));
                    Document.ProjectData.ListPowerPoint.SaveFile();
                }
                else
                {
                    // On cancel the edited object is swapped for the saved copy in CloneList and
                    // in the project list, so neither keeps changes the dialog made before
                    // cancelling and both still hold the same object.
                    int libIndex = Document.ProjectData.ListPowerPoint.IndexOf(this.CloneList[index]);
                    if (libIndex > -1)
                    {
                        Document.ProjectData.ListPowerPoint.RemoveAt(libIndex);
                        Document.ProjectData.ListPowerPoint.Insert(libIndex, pclone);
                    }
                    this.CloneList.RemoveAt(index);
                    this.CloneList.Insert(index, pclone);
                }
            }
            else if (PowerPoint.Version == 2)
            {
                // This dialog is handed the point, and on OK its PresentPowerPoint holds the
                // edited result.
                DialogResult dr = frmStorePowerPointBH.Instance.ShowDialog(this, this.CloneList[index], true);
                if (dr == DialogResult.OK)
                {
                    PowerPoint old = this.CloneList[index];
                    int libIndex = Document.ProjectData.ListPowerPoint.IndexOf(old);
                    // A copy of the dialog's result replaces the old point in CloneList, and the
                    // same object takes the old point's place in the library, so both lists still
                    // share one object.
                    this.CloneList[index] = frmStorePowerPointBH.Instance.PresentPowerPoint.Clone() as PowerPoint;
                    if (libIndex > -1)
                    {
                        Document.ProjectData.ListPowerPoint.Remove(old);
                        Document.ProjectData.ListPowerPoint.Insert(libIndex, this.CloneList[index]);
                    }
                    listviewPoints.RemoveAt(listviewPoints.SelectRowIndex);
                    listviewPoints.Insert(listviewPoints.SelectRowIndex, newItem(this.CloneList[index]));
                    Document.ProjectData.ListPowerPoint.SaveFile();
                }
                else
                {
                    // Cancel puts back the copy taken before the dialog, in the same way as the
                    // version 1 branch.
                    int libIndex = Document.ProjectData.ListPowerPoint.IndexOf(this.CloneList[index]);
                    if (libIndex > -1)
                    {
                        Document.ProjectData.ListPowerPoint.RemoveAt(libIndex);
                        Document.ProjectData.ListPowerPoint.Insert(libIndex, pclone);
                    }
                    this.CloneList.RemoveAt(index);
                    this.CloneList.Insert(index, pclone);
                }
            }
        }

        /// <summary>
        /// 删除已知点坐标事件
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // CloneList index of the selected row, used to name the point in the single-point
            // prompt.
            int index = this.listviewPoints.LvItemCount - 1 - this.listviewPoints.SelectRowIndex;
            // A single selected row gets a prompt naming the point; more than one gets a general
            // prompt.
            bool oneClickDeleted = listviewPoints.SelectRowIndexList.Count == 1;
            if (oneClickDeleted)
            {
                DialogResult result = MessageBox.Show(Resources.D00461E0E6B69C8CFB637B3520FA2F12 + this.CloneList[index].PointName, Resources.D1C546FD140BBE071F, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                DialogResult result = MessageBox.Show(Resources.C8F2AF3F447B5DA0D7BF95AB3040457B + Resources.B342091EE1E83A406C, Resources.D209077B20A7C71A81, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.No)
                {
                    return;
                }
            }

            // The points are collected before any is removed, because removing from CloneList
            // changes Count and would shift the row-to-index mapping for the rows still to be
            // read.
            List<PowerPoint> delete = new List<PowerPoint>();
            List<int> rows = new List<int>();
            for (int j = 0; j < this.listviewPoints.SelectRowIndexList.Count; j++)
            {
                // Each selected row is mapped through the same reversed-order rule to its point in
                // CloneList.
                index = this.listviewPoints.LvItemCount - 1 - this.listviewPoints.SelectRowIndexList[j];
                delete.Add(this.CloneList[index]);
                rows.Add(this.listviewPoints.SelectRowIndexList[j]);
            }
            foreach (PowerPoint select in delete)
            {
                // Points are removed from both lists by reference, so their positions in the
                // library do not matter.
                Document.ProjectData.ListPowerPoint.Remove(select);
                this.CloneList.Remove(select);
            }

            // Each selected row is removed on its own, from the highest row down, so earlier
            // removals do not shift rows still to be removed.
            rows.Sort();
            for (int j = rows.Count - 1; j > -1; j--)
            {
                listviewPoints.RemoveAt(rows[j]);
            }
            // index now belongs to the last entry in SelectRowIndexList; when it was 0, the oldest
            // point at the bottom of the view, the selection is cleared, otherwise it moves up one
            // row.
            if (index - 1 > -1)
            {
                this.listviewPoints.SelectRowIndex -= 1;
                this.listviewPoints.EnSureVisible(this.listviewPoints.SelectRowIndex);
            }
            else
            {
                this.listviewPoints.SelectRowIndex = -1;
            }
            // The whole file is rewritten once after all removals.
            Document.ProjectData.ListPowerPoint.SaveFile();
            this.SetControlsEnabled();
        }

        /// <summary>
        /// 条件查询已知点坐标事件
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            // The filter dialog is given its own copy of the full library, so filtering never
            // changes the library itself.
            List<PowerPoint> list = new List<PowerPoint>();
            list.AddRange(Document.ProjectData.ListPowerPoint);
            frmPointFilter frm = new frmPointFilter(list);
            // The dialog's owner is this control's parent rather than the control.
            frm.Boss = this.Parent;
            if (this.field == null)
            {
                this.field = frm.fs;
                this.condition = frm.fc;
            }
            else
            {
                frm.fs = this.field;
                frm.fc = this.condition;
            }

            // On OK the list as the dialog left it becomes CloneList, and the settings used are
            // kept for the next run.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.CloneList.Clear();
                this.CloneList = list;
                // Selects the bottom row, which is the first point of the filter result; when the
                // result is empty this is -1 and nothing is selected.
                this.UpdateList(this.CloneList.Count - 1);
                this.SetControlsEnabled();
                this.field = frm.fs;
                this.condition = frm.fc;
            }
        }

        #endregion

        #region 新建、打开、保存、另存为已知点库文件事件

        /// <summary>
        /// 新建已知点库文件路径事件
        /// </summary>
        private void btnPtLibPathNew_Click(object sender, EventArgs e)
        {
            FileDialogResult filedialog = new FileDialogResult();
            // Asks for the new library's name; only the chosen file name is used below, not its
            // folder.
            DialogResult result = Document.SelectFile(this, false, false, Resources.F32F3978049984D4A2 + "(PowerPoint1.0.pt0)", Resources.DAE9EC3201D241B971E498AE517044F1135EBDA67F23D8E46D65E491EE2C928D959F55F08F3C7BBB29E05F61721D50BE1620230D9C00C59A4BFD3B66B1FCB62B, ref filedialog);

            if (result == DialogResult.OK)
            {
                // An existing file at the chosen path is not overwritten; the handler shows a
                // message and stops.
                if (File.Exists(filedialog.SelectedFileFullPath))
                {
                    MessageBox.Show(Resources.B94627A1EBA073266C328373A0D758FD53E0263A17E185D9B1);
                    return;
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The new file is created in the environment's point-library folder under the
                    // chosen name, and the project list now refers to it.
                    Document.ProjectData.ListPowerPoint.CreateFile(Document.EnvironmentSet.PointLibraryPath,
                                                                        filedialog.SelectedFileName);
                    // CloneList is rebuilt from the new library, which drops any filter result,
                    // and the view selects row 0.
                    this.CloneList = new List<PowerPoint>();
                    this.CloneList.AddRange(Document.ProjectData.ListPowerPoint);
                    PtLibPath.Text = Document.ProjectData.ListPowerPoint.FileName;
                    UpdateList(0);
                    GC.Collect();
                }
            }
            Cursor.Current = Cursors.Default;
            this.SetControlsEnabled();
        }

        /// <summary>
        /// 打开已知点库文件路径事件
        /// </summary>
        private void btnPtLibPathOpen_Click(object sender, EventArgs e)
        {
            FileDialogResult filedialog = new FileDialogResult();
            // Lets the user pick an existing library file, using the filter and extension
            // registered for PowerPointCollection.
            DialogResult result = Document.SelectFile(this, true, HDProjectManager.SearchOpenFilterString(typeof(PowerPointCollection)), HDProjectManager.SearchOpenFileExtension(typeof(PowerPointCollection)), ref filedialog);
            if (result == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;

                // A project without a library gets an empty collection before the file is loaded
                // into it.
                if (Document.ProjectData.ListPowerPoint == null)
                {
                    Document.ProjectData.ListPowerPoint = new PowerPointCollection();
                }
                // Takes the text after the last backslash, the file name: "C:\data\pts.pt0" gives
                // "pts.pt0"; a path with no backslash throws.
                Match mc = Regex.Match(filedialog.SelectedFileFullPath, @"(?<=\\)[^\\]+$");
                if (!mc.Success)
                {
                    throw new Exception(Resources.C6A9E0F810849AD202752B848C473B17);
                }

                // When that name differs from the project name, the chosen file is copied into the
                // point-library folder and the library then refers to the copy.
                if (Document.EnvironmentSet.ProjectName != mc.Value)
                {
                    string filefullpath = Document.EnvironmentSet.PointLibraryPath + '\\' + filedialog.SelectedFileName;
                    if (File.Exists(filefullpath))
                    {
                        // If a file of that name is already in the folder, the current time,
                        // formatted by a resource pattern, is inserted before the extension so the
                        // copy does not clash with it.
                        filefullpath = filefullpath.Insert(filefullpath.LastIndexOf('.'), DateTime.Now.ToString(Resources.AA6D732A2B187032317336263F));
                    }
                    File.Copy(filedialog.SelectedFileFullPath, filefullpath);
                    Document.ProjectData.ListPowerPoint.FileFullPath = filefullpath;
                }
                else
                {
                    // Otherwise only the library's file name is set before loading.
                    Document.ProjectData.ListPowerPoint.FileName = filedialog.SelectedFileName;
                }
                // Loads the points from the file the library now refers to, and CloneList and the
                // view are rebuilt from them.
                Document.ProjectData.ListPowerPoint.LoadFile();

                this.CloneList = new List<PowerPoint>();
                this.CloneList.AddRange(Document.ProjectData.ListPowerPoint);
                PtLibPath.Text = Document.ProjectData.ListPowerPoint.FileName;

                UpdateList(0);
                GC.Collect();
            }
            Cursor.Current = Cursors.Default;
            this.SetControlsEnabled();
        }

        /// <summary>
        /// 另存已知点库文件路径事件
        /// </summary>
        private void btnPtLibPathSaveAs_Click(object sender, EventArgs e)
        {
            // The export choices depend on the static PowerPoint.Version.
            if (PowerPoint.Version == 1)
            {
                FileDialogResult filedialog = new FileDialogResult();
                DialogResult result = Document.SelectFile(this, false, ("选文本文件(*.txt)|*.txt|" + "所有类型(*.*)|*.*"), Resources.E3AE40E65ED548B3DC77A0211E63C97B, ref filedialog);
                if (result != DialogResult.OK)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // The library file is written out before the export.
                Document.ProjectData.ListPowerPoint.SaveFile();
                string selectedfile = filedialog.SelectedFileFullPath;
                // Only the first filter exports; any other filter returns without writing
                // anything.
                switch (filedialog.SelectedFilterIndex)
                {
                    case 0:
                        Cursor.Current = Cursors.Default;
                        // Constructing the output object is the whole export step; it gets
                        // CloneList, so a filter result is exported as shown, not the whole
                        // library.
                        CustomOutPut<PowerPoint> csvoutput = new CustomOutPut<PowerPoint>(this.CloneList, selectedfile, this);
                        break;

                    default:
                        return;
                }
            }
            else if (PowerPoint.Version == 2)
            {
                FileDialogResult filedialog = new FileDialogResult();
                // Filter string for the XML library format, put before a further filter from
                // resources.
                string propxml = HDProjectManager.SearchOpenFilterString(typeof(PtLibBHXMLSave));
                DialogResult result = Document.SelectFile(this, false, Resources.E7EAFF74A182894BCEEB38BF6E73574B283681132DB8CD97E1, propxml + Resources.CC53A76BC9297C743BBA554152C9D0E9C00B066B3BA8F87DE8, ref filedialog);
                if (result != DialogResult.OK)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                string selectedfile = filedialog.SelectedFileFullPath;
                switch (filedialog.SelectedFilterIndex)
                {
                    case 0:
                        // The first filter writes the whole project library, not just the shown
                        // rows, and reports the result in a message.
                        if (Document.ProjectData.ListPowerPoint.WriteBaiheFile(selectedfile))
                        {
                            MessageBox.Show(Resources.EC4D23748B663C1DC502248AC2204210B16BC8894D7D88F9D5);
                        }
                        else
                        {
                            MessageBox.Show(Resources.CCA62CEC9D18A51A23052EA6603D6495CBC6EBDBF15B44A3A2);
                        }
                        Cursor.Current = Cursors.Default;
                        break;
                    case 1:
                        Cursor.Current = Cursors.Default;
                        // The second filter exports CloneList, the rows as shown, like the version
                        // 1 export.
                        CustomOutPut<PowerPoint> csvoutput = new CustomOutPut<PowerPoint>(this.CloneList, selectedfile, this);
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        #region 控制控件激活方法

        /// <summary>
        /// 设置控件激活方法
        /// </summary>
        private void SetControlsEnabled()
        {
            // With no row selected the row-to-index mapping would give index Count, past the end
            // of CloneList, so these buttons stay off.
            bool state = listviewPoints.SelectRowIndex > -1;
            this.btnModify.Enabled = this.btnDelete.Enabled = this.btnInsert.Enabled = state;
        }

        #endregion

        #region 已知点表格控制方法

        /// <summary>
        /// 更新列表
        /// </summary>
        /// <param name="page">选择</param>
        public void UpdateList(int page)
        {
            // The view is cleared and rebuilt on each call, so after any change to CloneList this
            // call is enough to redraw it.
            this.listviewPoints.ItemsClear();
            this.listviewPoints.Reposition();
            List<CustomListViewItem> listviewitems = new List<CustomListViewItem>();
            // CloneList is walked from the end, so the newest point is row 0.
            for (int i = this.CloneList.Count - 1; i > -1; i--)
            {
                listviewitems.Add(newItem(this.CloneList[i]));
            }
            listviewPoints.Add(listviewitems);
            // page is a view row, not a CloneList index; with 3 points, 0 selects CloneList[2],
            // and 5 leaves nothing selected.
            if (page < listviewPoints.LvItemCount)
            {
                listviewPoints.SelectRowIndex = page;
            }
            else
            {
                listviewPoints.SelectRowIndex = -1;
            }

            this.listviewPoints.Invalidate();
        }

        /// <summary>
        /// 根据包含的点对象，获取点对象序列号（索引值）
        /// </summary>
        /// <param name="p">点对象</param>
        /// <returns>索引值</returns>
        public int GetPageByPoint(PowerPoint p)
        {
            // Returns a CloneList index, or 0 for a null list, a null point, an empty list or a
            // point of a different runtime type than the first element; IndexOf gives -1 when the
            // point is not in the list. Turning the result into a UpdateList row needs Count - 1 -
            // index.
            if (this.CloneList == null)
            {
                return 0;
            }

            if (p == null)
            {
                return 0;
            }

            if (this.CloneList.Count == 0)
            {
                return 0;
            }

            if (p.GetType() != this.CloneList[0].GetType())
            {
                return 0;
            }

            return this.CloneList.IndexOf(p);
        }

        /// <summary>
        /// 创建已知点列表列
        /// </summary>
        /// <param name="pt">点对象</param>
        /// <returns>列组合</returns>
        public CustomListViewItem newItem(PowerPoint pt)
        {
            // One view row: name, the x/y/h coordinates, latitude, longitude and height, a type
            // column and the description.
            CustomListViewItem newItem = new CustomListViewItem(pt.PointName);
            newItem.Add(pt.Xyh.x.ToString(Resources.EC07F479056D9BDA5F250EEA4CCC7AC3B9));
            newItem.Add(pt.Xyh.y.ToString(Resources.E0924EEF73C2B1A04AE7C6E1DA3144598C));
            newItem.Add(pt.Xyh.h.ToString(Resources.AA6D732A2B187032285E0A337F));
            // Latitude and longitude are shown as degree-minute-second text.
            newItem.Add(Dms.ToString(pt.Blh84.B, Dms.StringType.LatLon, false, false));
            newItem.Add(Dms.ToString(pt.Blh84.L, Dms.StringType.LatLon, false, false));
            newItem.Add(pt.Blh84.H.ToString(Resources.AA6D732A2B187032290C4421));
            // The type column depends on Version; for any other value it is left out and the
            // description moves one column left.
            if (PowerPoint.Version == 1)
            {
                // The modulo keeps the index inside the name table; with a 4-entry table, type 5
                // shows entry 1.
                newItem.Add(PowerPointString.string_PointType[(int)pt.PointType % PowerPointString.string_PointType.Length]);
            }
            else if (PowerPoint.Version == 2)
            {
                newItem.Add(pt.BaiheItem.StringForShow);
            }

            newItem.Add(pt.Description);
            return newItem;
        }

        #endregion

        #region 键盘快捷键

        /// <summary>
        /// 注册快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Both D and Delete run the delete handler, and the arrow keys move the list
            // selection.
            AddKey(this.btnSkipped, Keys.A, new EventHandler(this.btnSkipped_Click), Resources.HK_New);
            AddKey(this.btnModify, Keys.E, new EventHandler(this.btnModify_Click), Resources.HK_Enter);
            AddKey(this.btnDelete, Keys.D, new EventHandler(this.btnDelete_Click), Resources.HK_Del);
            AddKey(this.btnFilter, Keys.S, new EventHandler(this.btnFilter_Click), Resources.HK_Search);
            AddKey(this.btnPtLibPathNew, Keys.N, new EventHandler(this.btnPtLibPathNew_Click), Resources.HK_Alt_N);
            AddKey(this.btnDelete, Keys.Delete, new EventHandler(this.btnDelete_Click), Resources.HK_Del);
            AddKey(listviewPoints, Keys.Left, new EventHandler(listviewPoints.MoveLeft));
            AddKey(listviewPoints, Keys.Right, new EventHandler(listviewPoints.MoveRight));
            AddKey(listviewPoints, Keys.Up, new EventHandler(listviewPoints.MoveUp));
            AddKey(listviewPoints, Keys.Down, new EventHandler(listviewPoints.MoveDown));
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container that the designer-created buttons and panel were
            // added to.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The view starts with seven empty columns, Initialize adds two more,
        /// and newItem fills nine values per row when Version is 1 or 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctl_Project_PowerPointsTable));
            subItem subItem1 = new subItem();
            subItem subItem2 = new subItem();
            subItem subItem3 = new subItem();
            subItem subItem4 = new subItem();
            subItem subItem5 = new subItem();
            subItem subItem6 = new subItem();
            subItem subItem7 = new subItem();
            this.PtLibPath = new TextBox();
            this.listviewPoints = new CustomListView();
            this.pnlToolbar = new PanelEx(this.components);
            this.btnPtLibPathSaveAs = new QUADATIAButton(this.components);
            this.btnFilter = new QUADATIAButton(this.components);
            this.btnSkipped = new QUADATIAButton(this.components);
            this.btnPtLibPathNew = new QUADATIAButton(this.components);
            this.btnModify = new QUADATIAButton(this.components);
            this.btnPtLibPathOpen = new QUADATIAButton(this.components);
            this.btnDelete = new QUADATIAButton(this.components);
            this.btnInsert = new QUADATIAButton(this.components);
            this.pnlToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // PtLibPath
            // 
            this.PtLibPath.BackColor = Color.White;
            resources.ApplyResources(this.PtLibPath, "PtLibPath");
            this.PtLibPath.Name = "PtLibPath";
            // 
            // listviewPoints
            // 
            this.listviewPoints.GridLine = true;
            this.listviewPoints.IsShowScrollbar = true;
            resources.ApplyResources(this.listviewPoints, "listviewPoints");
            this.listviewPoints.Name = "listviewPoints";
            this.listviewPoints.SelectColumnIndex = -1;
            this.listviewPoints.SelectRowIndex = -1;
            this.listviewPoints.SoBorderStyle = BorderStyle.FixedSingle;
            subItem1.Clickable = true;
            subItem1.Text = "";
            subItem1.Width = 60;
            subItem2.Clickable = true;
            subItem2.Text = "";
            subItem2.Width = 100;
            subItem3.Clickable = true;
            subItem3.Text = "";
            subItem3.Width = 100;
            subItem4.Clickable = true;
            subItem4.Text = "";
            subItem4.Width = 100;
            subItem5.Clickable = true;
            subItem5.Text = "";
            subItem5.Width = 100;
            subItem6.Clickable = true;
            subItem6.Text = "";
            subItem6.Width = 100;
            subItem7.Clickable = true;
            subItem7.Text = "";
            subItem7.Width = 100;
            this.listviewPoints.zColItems = new subItem[] {
                subItem1,
                subItem2,
                subItem3,
                subItem4,
                subItem5,
                subItem6,
                subItem7};
            this.listviewPoints.zItems = new CustomListViewItem[0];
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.BoardColor = Color.Black;
            this.pnlToolbar.BoardLine = false;
            this.pnlToolbar.Controls.Add(this.PtLibPath);
            this.pnlToolbar.Controls.Add(this.btnPtLibPathSaveAs);
            this.pnlToolbar.Controls.Add(this.btnFilter);
            this.pnlToolbar.Controls.Add(this.btnSkipped);
            this.pnlToolbar.Controls.Add(this.btnPtLibPathNew);
            this.pnlToolbar.Controls.Add(this.btnModify);
            this.pnlToolbar.Controls.Add(this.btnPtLibPathOpen);
            this.pnlToolbar.Controls.Add(this.btnDelete);
            this.pnlToolbar.Controls.Add(this.btnInsert);
            resources.ApplyResources(this.pnlToolbar, "pnlToolbar");
            this.pnlToolbar.Name = "pnlToolbar";
            // 
            // btnPtLibPathSaveAs
            // 
            this.btnPtLibPathSaveAs.AsSwitch = false;
            this.btnPtLibPathSaveAs.ButtonBackground = ((Image)(resources.GetObject("btnPtLibPathSaveAs.ButtonBackground")));
            this.btnPtLibPathSaveAs.ButtonBorder = true;
            this.btnPtLibPathSaveAs.ButtonBorderColor = Color.Black;
            this.btnPtLibPathSaveAs.ButtonBorderPressedColor = Color.Black;
            this.btnPtLibPathSaveAs.ButtonBorderWidth = 1;
            this.btnPtLibPathSaveAs.ButtonPressedColor = Color.LightBlue;
            this.btnPtLibPathSaveAs.ButtonTransparanceBackground = false;
            this.btnPtLibPathSaveAs.Checked = false;
            this.btnPtLibPathSaveAs.DialogResult = DialogResult.None;
            this.btnPtLibPathSaveAs.FlatApperance = false;
            resources.ApplyResources(this.btnPtLibPathSaveAs, "btnPtLibPathSaveAs");
            this.btnPtLibPathSaveAs.Name = "btnPtLibPathSaveAs";
            this.btnPtLibPathSaveAs.Click += new EventHandler(this.btnPtLibPathSaveAs_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.AsSwitch = false;
            this.btnFilter.ButtonBackground = ((Image)(resources.GetObject("btnFilter.ButtonBackground")));
            this.btnFilter.ButtonBorder = true;
            this.btnFilter.ButtonBorderColor = Color.Black;
            this.btnFilter.ButtonBorderPressedColor = Color.Black;
            this.btnFilter.ButtonBorderWidth = 1;
            this.btnFilter.ButtonPressedColor = Color.LightBlue;
            this.btnFilter.ButtonTransparanceBackground = false;
            this.btnFilter.Checked = false;
            this.btnFilter.DialogResult = DialogResult.None;
            this.btnFilter.FlatApperance = false;
            resources.ApplyResources(this.btnFilter, "btnFilter");
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Click += new EventHandler(this.btnFilter_Click);
            // 
            // btnSkipped
            // 
            this.btnSkipped.AsSwitch = false;
            this.btnSkipped.ButtonBackground = ((Image)(resources.GetObject("btnSkipped.ButtonBackground")));
            this.btnSkipped.ButtonBorder = true;
            this.btnSkipped.ButtonBorderColor = Color.Black;
            this.btnSkipped.ButtonBorderPressedColor = Color.Black;
            this.btnSkipped.ButtonBorderWidth = 1;
            this.btnSkipped.ButtonPressedColor = Color.LightBlue;
            this.btnSkipped.ButtonTransparanceBackground = false;
            this.btnSkipped.Checked = false;
            this.btnSkipped.DialogResult = DialogResult.None;
            this.btnSkipped.FlatApperance = false;
            resources.ApplyResources(this.btnSkipped, "btnSkipped");
            this.btnSkipped.Name = "btnSkipped";
            this.btnSkipped.Click += new EventHandler(this.btnSkipped_Click);
            // 
            // btnPtLibPathNew
            // 
            this.btnPtLibPathNew.AsSwitch = false;
            this.btnPtLibPathNew.ButtonBackground = ((Image)(resources.GetObject("btnPtLibPathNew.ButtonBackground")));
            this.btnPtLibPathNew.ButtonBorder = true;
            this.btnPtLibPathNew.ButtonBorderColor = Color.Black;
            this.btnPtLibPathNew.ButtonBorderPressedColor = Color.Black;
            this.btnPtLibPathNew.ButtonBorderWidth = 1;
            this.btnPtLibPathNew.ButtonPressedColor = Color.LightBlue;
            this.btnPtLibPathNew.ButtonTransparanceBackground = false;
            this.btnPtLibPathNew.Checked = false;
            this.btnPtLibPathNew.DialogResult = DialogResult.None;
            this.btnPtLibPathNew.FlatApperance = false;
            resources.ApplyResources(this.btnPtLibPathNew, "btnPtLibPathNew");
            this.btnPtLibPathNew.Name = "btnPtLibPathNew";
            this.btnPtLibPathNew.Click += new EventHandler(this.btnPtLibPathNew_Click);
            // 
            // btnModify
            // 
            this.btnModify.AsSwitch = false;
            this.btnModify.ButtonBackground = ((Image)(resources.GetObject("btnModify.ButtonBackground")));
            this.btnModify.ButtonBorder = true;
            this.btnModify.ButtonBorderColor = Color.Black;
            this.btnModify.ButtonBorderPressedColor = Color.Black;
            this.btnModify.ButtonBorderWidth = 1;
            this.btnModify.ButtonPressedColor = Color.LightBlue;
            this.btnModify.ButtonTransparanceBackground = false;
            this.btnModify.Checked = false;
            this.btnModify.DialogResult = DialogResult.None;
            this.btnModify.FlatApperance = false;
            resources.ApplyResources(this.btnModify, "btnModify");
            this.btnModify.Name = "btnModify";
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            // 
            // btnPtLibPathOpen
            // 
            this.btnPtLibPathOpen.AsSwitch = false;
            this.btnPtLibPathOpen.ButtonBackground = ((Image)(resources.GetObject("btnPtLibPathOpen.ButtonBackground")));
            this.btnPtLibPathOpen.ButtonBorder = true;
            this.btnPtLibPathOpen.ButtonBorderColor = Color.Black;
            this.btnPtLibPathOpen.ButtonBorderPressedColor = Color.Black;
            this.btnPtLibPathOpen.ButtonBorderWidth = 1;
            this.btnPtLibPathOpen.ButtonPressedColor = Color.LightBlue;
            this.btnPtLibPathOpen.ButtonTransparanceBackground = false;
            this.btnPtLibPathOpen.Checked = false;
            this.btnPtLibPathOpen.DialogResult = DialogResult.None;
            this.btnPtLibPathOpen.FlatApperance = false;
            resources.ApplyResources(this.btnPtLibPathOpen, "btnPtLibPathOpen");
            this.btnPtLibPathOpen.Name = "btnPtLibPathOpen";
            this.btnPtLibPathOpen.Click += new EventHandler(this.btnPtLibPathOpen_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AsSwitch = false;
            this.btnDelete.ButtonBackground = ((Image)(resources.GetObject("btnDelete.ButtonBackground")));
            this.btnDelete.ButtonBorder = true;
            this.btnDelete.ButtonBorderColor = Color.Black;
            this.btnDelete.ButtonBorderPressedColor = Color.Black;
            this.btnDelete.ButtonBorderWidth = 1;
            this.btnDelete.ButtonPressedColor = Color.LightBlue;
            this.btnDelete.ButtonTransparanceBackground = false;
            this.btnDelete.Checked = false;
            this.btnDelete.DialogResult = DialogResult.None;
            this.btnDelete.FlatApperance = false;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.AsSwitch = false;
            this.btnInsert.ButtonBackground = ((Image)(resources.GetObject("btnInsert.ButtonBackground")));
            this.btnInsert.ButtonBorder = true;
            this.btnInsert.ButtonBorderColor = Color.Black;
            this.btnInsert.ButtonBorderPressedColor = Color.Black;
            this.btnInsert.ButtonBorderWidth = 1;
            this.btnInsert.ButtonPressedColor = Color.LightBlue;
            this.btnInsert.ButtonTransparanceBackground = false;
            this.btnInsert.Checked = false;
            this.btnInsert.DialogResult = DialogResult.None;
            this.btnInsert.FlatApperance = false;
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Click += new EventHandler(this.btnInsert_Click);
            // 
            // ctl_Project_PowerPointsTable
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.listviewPoints);
            this.Controls.Add(this.pnlToolbar);
            this.Name = "ctl_Project_PowerPointsTable";
            resources.ApplyResources(this, "$this");
            this.pnlToolbar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
