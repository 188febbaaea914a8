/*
 * Runs the control-point library panel. It keeps zControls as a working list taken from
 * Document.ProjectData.ListControl and shows it in listPoints with the rows reversed, so row r is
 * zControls[LvItemCount - 1 - r]. Buttons and keys add, insert, edit, delete, filter, import and
 * export points, and on confirmation each editing handler changes the library collection,
 * zControls and the list rows together before writing the library with SaveFile or AppendFile.
 * Creating or opening a library rebuilds zControls from the collection and redraws it through
 * UpdateList. UpdateStatus runs after selection changes and most actions, so the buttons match the
 * current selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;

using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 图形区控制点库工具。
    /// </summary>
    public class ctl_Project_ControlLib : UserControlEx
    {
        /// <summary>
        /// 控制点点名过滤器选项。
        /// </summary>
        private string[] fScript;

        /// <summary>
        /// 控制点高程及以上过滤器选项。
        /// </summary>
        private bool[] fCheck;

        /// <summary>
        /// Owns the PanelEx and the buttons created with it in InitializeComponent, and is disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelEx toolPanel;
        private QUADATIAButton btnOut;
        private QUADATIAButton FilterButton;
        private QUADATIAButton PointInsertButton;
        private QUADATIAButton PointNewButton;
        private QUADATIAButton PointDeleButton;
        private QUADATIAButton btnNewPointLib;
        private QUADATIAButton btnOpenPointLib;
        private QUADATIAButton PointEditButton;
        /// <summary>
        /// Holds the FileName of the current library, set by Initialize and by creating or opening
        /// a library.
        /// </summary>
        public System.Windows.Forms.TextBox PtLibPath;
        /// <summary>
        /// Rows are shown newest first: UpdateList fills them from the end of zControls, so row 0
        /// holds the last point in zControls.
        /// </summary>
        private CustomListView listPoints;
        private QUADATIAButton btnReadControl;

        /// <summary>
        /// 控制点集合。
        /// </summary>
        private List<ControlPoint> zControls = new List<ControlPoint>();

        /// <summary>
        /// Stays true while the constructor runs InitializeComponent and is then set to false, so
        /// the first Initialize call attaches the selection handler once and sets the flag back to
        /// true.
        /// </summary>
        private bool bInIt = true;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public ctl_Project_ControlLib()
        {
            InitializeComponent();

            bInIt = false;
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        protected override void Initialize()
        {
            if (!bInIt)
            {
                // Because of the flag, repeated Initialize calls do not add a second handler.
                listPoints.SelectedIndexChanged += new CustomListView.dSelectIndexChanged(RowIndexChanged);

                bInIt = true;
            }

            // The list is refilled from the whole library, so any filter applied earlier is
            // dropped.
            zControls.Clear();
            zControls.AddRange(Document.ProjectData.ListControl);

            PtLibPath.Text = Document.ProjectData.ListControl.FileName;

            // Row 0 selects the last point in zControls.
            UpdateList(0);
            UpdateStatus();
        }

        //--------------------------------------------------------------------------

        private void RowIndexChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        //运行----------------------------------------------------------------------

        /// <summary>
        /// 新增控制点事件响应。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">事件参数。</param>
        private void toolbtn_Add(object sender, EventArgs e)
        {
            frmControlPointEditor fCon = new frmControlPointEditor();
            fCon.LabelCaption = Properties.Resources.STR_ADD + Document.EnvironmentSet.ControlPointTypeAlias
                + Properties.Resources.STR_POINT;
            fCon.Boss = this;
            // The editor starts from an empty point, and nothing is stored unless the dialog
            // returns OK.
            fCon.EditPoint = new ControlPoint();
            if (fCon.ShowDialog() == DialogResult.OK)
            {
                // The new point goes to the end of both the library collection and zControls, and
                // this point alone is passed to AppendFile.
                Document.ProjectData.ListControl.Add(fCon.EditPoint);
                Document.ProjectData.ListControl.AppendFile(fCon.EditPoint);

                zControls.Add(fCon.EditPoint);

                // Because the rows are reversed, the end of zControls is row 0, so the new item
                // goes in at the top and is selected and scrolled into view.
                listPoints.Insert(0, newItem(fCon.EditPoint));
                listPoints.SelectRowIndex = 0;
                listPoints.EnSureVisible(listPoints.SelectRowIndex);
            }
        }

        /// <summary>
        /// 插入控制点事件响应。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">事件参数。</param>
        private void toolbtn_Insert(object sender, EventArgs e)
        {
            // Maps the selected row to its zControls index. With 5 rows and row 1 selected, index
            // is 5 - 1 - 1 = 3. A row must be selected, and UpdateStatus enables this button only
            // then.
            int index = listPoints.LvItemCount - 1 - listPoints.SelectRowIndex;

            frmControlPointEditor fCon = new frmControlPointEditor();
            fCon.LabelCaption = Properties.Resources.STR_INSERT + Document.EnvironmentSet.ControlPointTypeAlias
                + Properties.Resources.STR_POINT;
            fCon.Boss = this;
            fCon.EditPoint = new ControlPoint();

            if (fCon.ShowDialog() == DialogResult.OK)
            {
                // The new point goes right after the selected point. In the library its position
                // is found with IndexOf, because after filtering zControls may be a subset with
                // different positions. In zControls it goes to index + 1.
                Document.ProjectData.ListControl.Insert(Document.ProjectData.ListControl.IndexOf(zControls[index]) + 1, fCon.EditPoint);
                zControls.Insert(index + 1, fCon.EditPoint);

                // In the reversed rows, zControls[index + 1] sits just above the selected row, so
                // inserting at SelectRowIndex pushes the selected point down one. With 3 rows and
                // row 1 selected, index is 1, the new point becomes zControls[2], and it shows at
                // row 4 - 1 - 2 = 1.
                listPoints.Insert(listPoints.SelectRowIndex, newItem(fCon.EditPoint));

                Document.ProjectData.ListControl.SaveFile();
            }
        }

        /// <summary>
        /// 编辑控制点事件响应。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">事件参数。</param>
        private void toolbtn_Edit(object sender, EventArgs e)
        {
            int index = listPoints.LvItemCount - 1 - listPoints.SelectRowIndex;

            // The clone is taken first because the editor is given the live object from zControls,
            // not a copy. A cancelled edit is rolled back from this clone.
            ControlPoint pointOld = zControls[index].Clone() as ControlPoint;

            frmControlPointEditor fCon = new frmControlPointEditor();
            fCon.LabelCaption = Properties.Resources.STR_EDIT + Document.EnvironmentSet.ControlPointTypeAlias
                + Properties.Resources.STR_POINT;
            fCon.Boss = this;
            fCon.EditPoint = zControls[index];

            if (fCon.ShowDialog() == DialogResult.OK)
            {
                // The object already sits in both lists, so only its row is rebuilt from the
                // edited values before the whole file is saved.
                listPoints.RemoveAt(listPoints.SelectRowIndex);
                listPoints.Insert(listPoints.SelectRowIndex, newItem(fCon.EditPoint));

                Document.ProjectData.ListControl.SaveFile();
            }
            else
            {
                // On cancel the edited object is replaced by the clone in zControls and in the
                // project collection, so neither keeps the editor's changes.
                int libIndex = new List<ControlPoint>(Document.ProjectData.ListControl).IndexOf(zControls[index]);
                // The collection is copied into a List only to find the object's position. When
                // the object is absent (-1), only zControls is restored.
                if (libIndex > -1)
                {
                    Document.ProjectData.ListControl.Remove(zControls[index]);
                    Document.ProjectData.ListControl.Insert(libIndex, pointOld);
                }
                zControls.RemoveAt(index);
                zControls.Insert(index, pointOld);
            }
        }

        /// <summary>
        /// 删除控制点事件响应。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">事件参数。</param>
        private void toolbtn_Delete(object sender, EventArgs e)
        {
            // This index supplies the point name for the single-point prompt. The loop below
            // reassigns it, and its final value, taken from the last entry of SelectRowIndexList,
            // decides the new selection.
            int index = listPoints.LvItemCount - 1 - listPoints.SelectRowIndex;

            // With one row selected the prompt names the point; with several the batch prompt is
            // shown. Answering No returns with nothing changed.
            if (listPoints.SelectRowIndexList.Count == 1)
            {
                if (MessageBox.Show(Properties.Resources.STR_SUREDEL + Properties.Resources.STR_CONTROL_POINT + ": "
                    + zControls[index].PointName, Properties.Resources.STR_SYS_NAME,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1)
                    == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show(Properties.Resources.STR_SUREDEL + Properties.Resources.STR_BATCH_POINT,
                Properties.Resources.STR_SYS_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
            }

            // Points are collected first and removed afterwards by reference, because removing
            // inside the loop would shift zControls positions that are still to be read.
            List<ControlPoint> points = new List<ControlPoint>();
            List<int> rows = new List<int>();
            for (int i = 0; i < listPoints.SelectRowIndexList.Count; i++)
            {
                index = listPoints.LvItemCount - 1 - listPoints.SelectRowIndexList[i];
                points.Add(zControls[index]);
                rows.Add(listPoints.SelectRowIndexList[i]);
            }

            foreach (ControlPoint p in points)
            {
                Document.ProjectData.ListControl.Remove(p);
                zControls.Remove(p);
            }

            // Each selected row is removed on its own, from the highest row down, so earlier
            // removals do not shift rows still to be removed.
            rows.Sort();
            for (int i = rows.Count - 1; i > -1; i--)
            {
                listPoints.RemoveAt(rows[i]);
            }

            // If the final index is 1 or more, the selection moves up one row and is scrolled into
            // view. Otherwise it is cleared to -1, which makes UpdateStatus disable the point
            // buttons.
            if (index - 1 > -1)
            {
                listPoints.SelectRowIndex -= 1;
                listPoints.EnSureVisible(listPoints.SelectRowIndex);
            }
            else
            {
                listPoints.SelectRowIndex = -1;
            }

            // The file is saved after the collection removals, so the deletions are persisted.
            Document.ProjectData.ListControl.SaveFile();
            UpdateStatus();
        }

        /// <summary>
        /// 过滤控制点事件响应。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">事件参数。</param>
        private void toolbtn_Filter(object sender, EventArgs e)
        {
            // The dialog gets a fresh copy of the whole library, not zControls, so each filter
            // starts from all points. On OK that same list object becomes zControls.
            List<ControlPoint> points = new List<ControlPoint>();
            points.AddRange(Document.ProjectData.ListControl);
            frmPointFilter fCon = new frmPointFilter(points);
            // Unlike the point editor, this dialog's Boss is the parent control, not this control.
            fCon.Boss = this.Parent;

            // On the first run the dialog's own option arrays become the stored settings. Later
            // runs hand the stored arrays back, so the last choices reappear.
            if (fScript == null)
            {
                fScript = fCon.fs;
                fCheck = fCon.fc;
            }
            else
            {
                fCon.fs = fScript;
                fCon.fc = fCheck;
            }

            if (fCon.ShowDialog() == DialogResult.OK)
            {
                // Only the displayed list changes here. The library collection is neither modified
                // nor saved.
                zControls.Clear();
                zControls = points;

                // Row Count - 1 is the bottom row, which shows zControls[0].
                UpdateList(zControls.Count - 1);
                UpdateStatus();

                // The options are stored again only when the dialog returns OK.
                fScript = fCon.fs;
                fCheck = fCon.fc;
            }
        }

        /// <summary>
        /// 新建控制点库事件响应。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">事件参数。</param>
        private void btnNewPointLib_Click(object sender, EventArgs e)
        {
            string strFilter = String.Format("{0}(*.{1})|*.{1}|{2}(*.{3})|*.{3}",
                Properties.Resources.STR_NEWLIB, Properties.Resources.STR_TXT_EXT,
                Properties.Resources.STR_X_TEXT, Properties.Resources.STR_DAT_EXT);
            FileDialogResult dialogResult = new FileDialogResult();
            DialogResult result = Document.SelectFile(this, false, false, strFilter, Properties.Resources.STR_TITLE, ref dialogResult);
            if (result == System.Windows.Forms.DialogResult.OK)//需求是文件存在则不存，所以屏蔽overWritePrompt参数
            {
                // Only a path that does not exist yet is accepted. For an existing file a message
                // is shown and the method returns before the wait cursor is set.
                if (System.IO.File.Exists(dialogResult.SelectedFileFullPath))//新建
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.STR_NEW_ERROR);
                    return;
                }

                // CreateFile below receives PointLibraryPath and only the chosen file name, not
                // the full path picked in the dialog. zControls is then rebuilt from the new
                // collection.
                Cursor.Current = Cursors.WaitCursor;

                //创建控制点库
                Document.ProjectData.ListControl.CreateFile(Document.EnvironmentSet.PointLibraryPath, dialogResult.SelectedFileName);

                zControls = new List<ControlPoint>();
                zControls.AddRange(Document.ProjectData.ListControl);
                PtLibPath.Text = Document.ProjectData.ListControl.FileName;

                UpdateList(0);
                GC.Collect();//内存回收
            }
            // The cursor reset and UpdateStatus also run when the dialog is cancelled.
            Cursor.Current = Cursors.Default;
            UpdateStatus();
        }

        /// <summary>
        /// 打开控制点库事件响应。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">事件参数。</param>
        private void btnOpenPointLib_Click(object sender, EventArgs e)
        {
            string strFilter = String.Format("{0}(*.{1})|*.{1}|{2}(*.{3})|*.{3}",
                Properties.Resources.STR_OPEN, Properties.Resources.STR_TXT_EXT,
                Properties.Resources.STR_X_TEXT, Properties.Resources.STR_DAT_EXT);
            FileDialogResult dialogResult = new FileDialogResult();
            DialogResult result = Document.SelectFile(this, true, strFilter,
                Properties.Resources.STR_TITLE, ref dialogResult);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;

                // A missing collection is created first, so the path settings and LoadFile below
                // have an object to act on.
                if (Document.ProjectData.ListControl == null)
                {
                    Document.ProjectData.ListControl = new ControlPointCollection();
                }

                // Captures the file name without its extension: a run of characters other than
                // backslash, colon, *, ? and newline that is followed by a final .ext. For
                // C:\libs\site.v2.txt it yields site.v2. When nothing matches, an exception is
                // thrown.
                Regex sResult = new Regex(@"[^\\:*?\n]+(?=\.\w+$)", RegexOptions.Compiled);
                Match matchResult = sResult.Match(dialogResult.SelectedFileFullPath);
                if (!matchResult.Success)
                {
                    throw new Exception(Properties.Resources.STR_OPEN_FILE_ERROR);
                }

                // A file whose base name differs from ProjectName is copied into PointLibraryPath
                // and the copy is loaded, leaving the picked file as it was. A matching name only
                // sets FileName.
                if (Document.EnvironmentSet.ProjectName != matchResult.Value)
                {
                    string newFileName = Document.EnvironmentSet.PointLibraryPath + '\\' + dialogResult.SelectedFileName;
                    // If a file of the same name already exists there, a _yyyyMMdd_HHmmss stamp of
                    // the current time is inserted before the last dot, so lib.txt becomes
                    // lib_<stamp>.txt. File.Copy without overwrite throws when the target exists.
                    if (File.Exists(newFileName))
                    {
                        newFileName = newFileName.Insert(newFileName.LastIndexOf('.'),
                            System.DateTime.Now.ToString("_yyyyMMdd_HHmmss"));
                    }
                    File.Copy(dialogResult.SelectedFileFullPath, newFileName);

                    Document.ProjectData.ListControl.FileFullPath = newFileName;
                }
                else
                {
                    Document.ProjectData.ListControl.FileName = dialogResult.SelectedFileName;
                }
                // LoadFile reads whatever file the collection now names. zControls is then rebuilt
                // from it, dropping any filter.
                Document.ProjectData.ListControl.LoadFile();

                zControls = new List<ControlPoint>();
                zControls.AddRange(Document.ProjectData.ListControl);
                PtLibPath.Text = Document.ProjectData.ListControl.FileName;

                UpdateList(0);
                GC.Collect();//内存回收
            }
            Cursor.Current = Cursors.Default;

            UpdateStatus();
        }

        /// <summary>
        /// 读取控制点事件响应。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">事件参数。</param>
        private void btnReadControl_Click(object sender, EventArgs e)
        {
            FileDialogResult dialogResult = new FileDialogResult();

            DialogResult result = Document.SelectFile(this, true, Properties.Resources.STR_CONTROL_FILTER,
                Properties.Resources.STR_TXTFILE, ref dialogResult);

            if (result == DialogResult.OK)
            {
                ControlPoint point = new ControlPoint();

                // CustomInPut is given the selected file and a template point, and its readPtList
                // supplies the parsed points.
                CustomInPut<ControlPoint> cpIO = new CustomInPut<ControlPoint>(point,
                    dialogResult.SelectedFileFullPath, this);

                //填充属性
                foreach (ControlPoint point2 in cpIO.readPtList)
                {
                    // TrueType 0 always recomputes Xyh from Blh. Other types fill whichever triple
                    // is all zero: Blh from Xyh when Blh is all zero, otherwise Xyh from Blh when
                    // Xyh is all zero. When both triples are non-zero the values are kept as read.
                    if (point2.TrueType == 0) //控制点输入的是BLH坐标，进行BLH2XYh正算
                    {
                        Document.BLH2XYh(point2.Blh, ref point2.Xyh);
                    }
                    else
                    {
                        if ((point2.Blh.B == 0) && (point2.Blh.L == 0) && (point2.Blh.H == 0)) //BLH坐标为空，则由XYh坐标反算BLH
                        {
                            Document.xyh2BLH(point2.Xyh, ref point2.Blh);
                        }
                        else //XYh坐标为空，则由BLH坐标正算XYh
                        {
                            if ((point2.Xyh.x == 0) && (point2.Xyh.y == 0) && (point2.Xyh.h == 0))
                            {
                                Document.BLH2XYh(point2.Blh, ref point2.Xyh);
                            }
                        }
                    }

                    // Each imported point is appended to both zControls and the library, and the
                    // whole file is saved once after the loop.
                    zControls.Add(point2);
                    Document.ProjectData.ListControl.Add(point2);
                }

                UpdateList(0);
                Document.ProjectData.ListControl.SaveFile();
            }
        }

        /// <summary>
        /// 导出控制点事件响应。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">事件参数。</param>
        private void btnSaveControl_Click(object sender, EventArgs e)
        {

            string strFilter = String.Format("{0}(*.{1})|*.{1}|{2}(*.{3})|*.{3}", Properties.Resources.STR_EXPORT,
                Properties.Resources.STR_TXT_EXT, Properties.Resources.STR_X_TEXT, Properties.Resources.STR_DAT_EXT);
            FileDialogResult dialogResult = new FileDialogResult();
            DialogResult result = Document.SelectFile(this, false, strFilter, Properties.Resources.STR_EXPFILE_TITLE,
                ref dialogResult);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;

                string fileName = dialogResult.SelectedFileFullPath;

                // Filter index 0 writes DXF and index 1 writes the standard control-point text.
                // Any other index writes nothing and shows no message. Both formats export
                // zControls, so only the currently filtered points are written.
                switch (dialogResult.SelectedFilterIndex)
                {
                    case 0://DXF

                        //生成DXF文件，并写入内容
                        FileStream fs = new FileStream(fileName, FileMode.Create);
                        fs.Seek(0, SeekOrigin.Begin);
                        StreamWriter streamDXF = new StreamWriter(fs, Document.SystemEncoding);

                        streamDXF.Write(Properties.Resources.STR_DXF_HEADER);
                        streamDXF.Write("BLOCKS\n");

                        // tt1 is a running layer name that starts at 135 and goes up after every
                        // entity, so each circle and label gets its own layer. A named first point
                        // uses layers 135 and 136, and the next circle uses 137.
                        int tt2 = 0, tt1 = 135;
                        for (; tt2 < zControls.Count; tt2++)
                        {
                            //圆
                            streamDXF.Write("0\nCIRCLE\n8\n{0}\n", tt1);
                            // DXF X (code 10) takes Xyh.y and DXF Y (code 20) takes Xyh.x, with h
                            // as Z. Code 40 sets the circle radius to 0.8.
                            streamDXF.Write("10\n{0}\n20\n{1}\n30\n{2}\n40\n0.8\n", zControls[tt2].Xyh.y, zControls[tt2].Xyh.x, zControls[tt2].Xyh.h);
                            tt1++;

                            // A label is written only for a named point. It sits 0.5 units further
                            // along DXF X than the circle centre, with text height 2.5 and
                            // alignment codes 72 and 73 set to 0.
                            if (zControls[tt2].PointName.Length > 0)
                            {
                                streamDXF.Write("0\nTEXT\n8\n{0}\n", tt1);
                                streamDXF.Write("10\n{0}\n20\n{1}\n30\n{2}\n40\n2.5\n", zControls[tt2].Xyh.y + 0.5, zControls[tt2].Xyh.x, zControls[tt2].Xyh.h);
                                streamDXF.Write("1\n{0}\n", zControls[tt2].PointName);
                                streamDXF.Write("72\n0\n");
                                streamDXF.Write("73\n0\n");
                                tt1++;
                            }
                        }

                        streamDXF.Write("0\nENDSEC\n");
                        streamDXF.Write(Properties.Resources.STR_DXF_END);

                        streamDXF.Flush();
                        streamDXF.Close();
                        fs.Close();
                        MessageBox.Show(Properties.Resources.STR_OUTPUTINFO);
                        break;
                    case 1:

                        //生成标准控制点文件
                        FileStream fsControl = new FileStream(fileName, FileMode.Create);
                        fsControl.Seek(0, SeekOrigin.Begin);
                        StreamWriter streamControl = new StreamWriter(fsControl, Document.SystemEncoding);

                        // Two resource lines head the file, followed by one line per point from
                        // ControlPoint.ToString.
                        streamControl.WriteLine(Properties.Resources.STR_OUTPUT_CONTROL_FMT);
                        streamControl.WriteLine(Properties.Resources.STR_OUTPUT_CONTROL_FIELDS);

                        for (int i = 0; i < zControls.Count; i++)
                        {
                            streamControl.WriteLine(zControls[i].ToString());
                        }

                        streamControl.Flush();
                        streamControl.Close();
                        fsControl.Close();
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.STR_OUTPUTINFO);
                        break;
                }

                GC.Collect();
            }
            Cursor.Current = Cursors.Default;

            UpdateStatus();
        }

        /// <summary>
        /// 更新界面按钮状态。
        /// </summary>
        private void UpdateStatus()
        {
            // Insert, delete and edit all work on the selected row, so they are enabled only while
            // a row is selected. Export needs at least one point in zControls.
            bool enable = (listPoints.SelectRowIndex > -1);

            this.PointInsertButton.Enabled = this.PointDeleButton.Enabled = this.PointEditButton.Enabled = enable;

            this.btnOut.Enabled = (zControls.Count > 0);
        }

        //其他----------------------------------------------------------------

        /// <summary>
        /// 更新列表数据。
        /// </summary>
        /// <param name="page">页码。</param>
        public void UpdateList(int page)
        {
            // Rows are rebuilt from scratch, and page is used as the row to select.
            listPoints.ItemsClear();
            listPoints.Reposition();

            List<CustomListViewItem> items = new List<CustomListViewItem>();
            // Walking zControls backwards puts its last point in row 0. Every handler's
            // LvItemCount - 1 - row mapping relies on this reversed order.
            for (int i = zControls.Count - 1; i > -1; i--)
            {
                items.Add(newItem(zControls[i]));
            }
            listPoints.Add(items);

            // A page at or beyond the row count clears the selection to -1. On an empty list every
            // non-negative page does so.
            if (page < listPoints.LvItemCount)
            {
                listPoints.SelectRowIndex = page;
            }
            else
            {
                listPoints.SelectRowIndex = -1;
            }
            listPoints.Invalidate();
        }

        /// <summary>
        /// 根据物理对象查找列表索引位置。
        /// </summary>
        /// <param name="p">物理对象。</param>
        public int GetPageByPoint(ControlPoint p)
        {
            // Returns 0 for null input, an empty list or a point whose runtime type differs from
            // the first element's. Otherwise it returns the zControls index, not a display row,
            // which is -1 when the point is absent.
            if (zControls == null || p == null)
            {
                return 0;
            }

            if (zControls.Count == 0)
            {
                return 0;
            }

            if (p.GetType() != zControls[0].GetType())
            {
                return 0;
            }

            return zControls.IndexOf(p);
        }

        /// <summary>
        /// 根据物理对象生成列表占位节点元素。
        /// </summary>
        /// <param name="pt">物理对象。</param>
        public CustomListViewItem newItem(ControlPoint pt)
        {
            // Builds seven cells in the column order set in InitializeComponent: name; x, y and h
            // with TwoDataFormat; B and L as degree strings through Dms; then H.
            CustomListViewItem ret = new CustomListViewItem(pt.PointName);

            ret.Add(pt.Xyh.x.ToString(Document.ProjectData.SignificantFiguresVal.TwoDataFormat));
            ret.Add(pt.Xyh.y.ToString(Document.ProjectData.SignificantFiguresVal.TwoDataFormat));
            ret.Add(pt.Xyh.h.ToString(Document.ProjectData.SignificantFiguresVal.TwoDataFormat));
            ret.Add(Dms.ToString(pt.Blh.B, Dms.StringType.Degree, false, false));
            ret.Add(Dms.ToString(pt.Blh.L, Dms.StringType.Degree, false, false));
            ret.Add(pt.Blh.H.ToString(Document.ProjectData.SignificantFiguresVal.TwoDataFormat));

            return ret;
        }

        /// <summary>
        /// 添加控件快捷键响应事件。
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Each AddKey binds a key to a control and its handler. D and Delete both run
            // toolbtn_Delete.
            AddKey(PointNewButton, Keys.A, new System.EventHandler(this.toolbtn_Add), Properties.Resources.STR_ADD);
            AddKey(PointEditButton, Keys.E, new System.EventHandler(this.toolbtn_Edit), Properties.Resources.STR_EDIT);
            AddKey(PointDeleButton, Keys.D, new System.EventHandler(this.toolbtn_Delete), Properties.Resources.STR_DEL);
            AddKey(FilterButton, Keys.S, new System.EventHandler(this.toolbtn_Filter), Properties.Resources.STR_FILTER);
            AddKey(btnNewPointLib, Keys.N, new System.EventHandler(this.btnNewPointLib_Click), Properties.Resources.STR_NEWLIB);

            AddKey(PointDeleButton, Keys.Delete, new System.EventHandler(this.toolbtn_Delete), Properties.Resources.STR_DEL);

            // The arrow keys call the list's own move methods rather than this control's handlers.
            AddKey(listPoints, Keys.Left, new EventHandler(listPoints.MoveLeft));
            AddKey(listPoints, Keys.Right, new EventHandler(listPoints.MoveRight));
            AddKey(listPoints, Keys.Up, new EventHandler(listPoints.MoveUp));
            AddKey(listPoints, Keys.Down, new EventHandler(listPoints.MoveDown));
        }

        /// <summary>
        /// 释放资源。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // Release and components.Dispose run only during an explicit dispose when the
            // container exists. base.Dispose always runs.
            if (disposing && components != null)
            {
                Release();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面控件。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_Project_ControlLib));
            subItem colName = new subItem();
            subItem colX = new subItem();
            subItem colY = new subItem();
            subItem colh = new subItem();
            subItem colB = new subItem();
            subItem colL = new subItem();
            subItem colH = new subItem();
            this.listPoints = new CustomListView();
            this.toolPanel = new PanelEx(this.components);
            this.btnOut = new QUADATIAButton(this.components);
            this.PtLibPath = new System.Windows.Forms.TextBox();
            this.FilterButton = new QUADATIAButton(this.components);
            this.PointInsertButton = new QUADATIAButton(this.components);
            this.PointNewButton = new QUADATIAButton(this.components);
            this.PointDeleButton = new QUADATIAButton(this.components);
            this.btnNewPointLib = new QUADATIAButton(this.components);
            this.btnReadControl = new QUADATIAButton(this.components);
            this.btnOpenPointLib = new QUADATIAButton(this.components);
            this.PointEditButton = new QUADATIAButton(this.components);
            this.toolPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // listPoints
            // 
            this.listPoints.GridLine = true;
            this.listPoints.IsShowScrollbar = true;
            resources.ApplyResources(this.listPoints, "listPoints");
            this.listPoints.Name = "listPoints";
            this.listPoints.SelectColumnIndex = -1;
            this.listPoints.SelectRowIndex = -1;
            this.listPoints.SoBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            colName.Clickable = true;
            colName.Text = "点名";
            colName.Width = 60;
            colX.Clickable = true;
            colX.Text = "X";
            colX.Width = 100;
            colY.Clickable = true;
            colY.Text = "Y";
            colY.Width = 100;
            colh.Clickable = true;
            colh.Text = "h";
            colh.Width = 100;
            colB.Clickable = true;
            colB.Text = "B";
            colB.Width = 100;
            colL.Clickable = true;
            colL.Text = "L";
            colL.Width = 100;
            colH.Clickable = true;
            colH.Text = "H";
            colH.Width = 100;
            this.listPoints.zColItems = new subItem[] {
                colName,
                colX,
                colY,
                colh,
                colB,
                colL,
                colH};
            this.listPoints.zItems = new CustomListViewItem[0];
            // 
            // toolPanel
            // 
            this.toolPanel.BoardColor = System.Drawing.Color.Black;
            this.toolPanel.BoardLine = false;
            this.toolPanel.Controls.Add(this.btnOut);
            this.toolPanel.Controls.Add(this.PtLibPath);
            this.toolPanel.Controls.Add(this.FilterButton);
            this.toolPanel.Controls.Add(this.PointInsertButton);
            this.toolPanel.Controls.Add(this.PointNewButton);
            this.toolPanel.Controls.Add(this.PointDeleButton);
            this.toolPanel.Controls.Add(this.btnNewPointLib);
            this.toolPanel.Controls.Add(this.btnReadControl);
            this.toolPanel.Controls.Add(this.btnOpenPointLib);
            this.toolPanel.Controls.Add(this.PointEditButton);
            resources.ApplyResources(this.toolPanel, "toolPanel");
            this.toolPanel.Name = "toolPanel";
            // 
            // btnOut
            // 
            this.btnOut.AsSwitch = false;
            this.btnOut.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOut.ButtonBackground")));
            this.btnOut.ButtonBorder = true;
            this.btnOut.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnOut.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOut.ButtonBorderWidth = 1;
            this.btnOut.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOut.ButtonTransparanceBackground = false;
            this.btnOut.Checked = false;
            this.btnOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOut.FlatApperance = false;
            resources.ApplyResources(this.btnOut, "btnOut");
            this.btnOut.Name = "btnOut";
            this.btnOut.Click += new System.EventHandler(this.btnSaveControl_Click);
            // 
            // PtLibPath
            // 
            this.PtLibPath.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PtLibPath, "PtLibPath");
            this.PtLibPath.Name = "PtLibPath";
            // 
            // FilterButton
            // 
            this.FilterButton.AsSwitch = false;
            this.FilterButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("FilterButton.ButtonBackground")));
            this.FilterButton.ButtonBorder = true;
            this.FilterButton.ButtonBorderColor = System.Drawing.Color.Black;
            this.FilterButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.FilterButton.ButtonBorderWidth = 1;
            this.FilterButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.FilterButton.ButtonTransparanceBackground = false;
            this.FilterButton.Checked = false;
            this.FilterButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.FilterButton.FlatApperance = false;
            resources.ApplyResources(this.FilterButton, "FilterButton");
            this.FilterButton.Name = "FilterButton";
            this.FilterButton.Click += new System.EventHandler(this.toolbtn_Filter);
            // 
            // PointInsertButton
            // 
            this.PointInsertButton.AsSwitch = false;
            this.PointInsertButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("PointInsertButton.ButtonBackground")));
            this.PointInsertButton.ButtonBorder = true;
            this.PointInsertButton.ButtonBorderColor = System.Drawing.Color.Black;
            this.PointInsertButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.PointInsertButton.ButtonBorderWidth = 1;
            this.PointInsertButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.PointInsertButton.ButtonTransparanceBackground = false;
            this.PointInsertButton.Checked = false;
            this.PointInsertButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PointInsertButton.FlatApperance = false;
            resources.ApplyResources(this.PointInsertButton, "PointInsertButton");
            this.PointInsertButton.Name = "PointInsertButton";
            this.PointInsertButton.Click += new System.EventHandler(this.toolbtn_Insert);
            // 
            // PointNewButton
            // 
            this.PointNewButton.AsSwitch = false;
            this.PointNewButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("PointNewButton.ButtonBackground")));
            this.PointNewButton.ButtonBorder = true;
            this.PointNewButton.ButtonBorderColor = System.Drawing.Color.Black;
            this.PointNewButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.PointNewButton.ButtonBorderWidth = 1;
            this.PointNewButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.PointNewButton.ButtonTransparanceBackground = false;
            this.PointNewButton.Checked = false;
            this.PointNewButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PointNewButton.FlatApperance = false;
            resources.ApplyResources(this.PointNewButton, "PointNewButton");
            this.PointNewButton.Name = "PointNewButton";
            this.PointNewButton.Click += new System.EventHandler(this.toolbtn_Add);
            // 
            // PointDeleButton
            // 
            this.PointDeleButton.AsSwitch = false;
            this.PointDeleButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("PointDeleButton.ButtonBackground")));
            this.PointDeleButton.ButtonBorder = true;
            this.PointDeleButton.ButtonBorderColor = System.Drawing.Color.Black;
            this.PointDeleButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.PointDeleButton.ButtonBorderWidth = 1;
            this.PointDeleButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.PointDeleButton.ButtonTransparanceBackground = false;
            this.PointDeleButton.Checked = false;
            this.PointDeleButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PointDeleButton.FlatApperance = false;
            resources.ApplyResources(this.PointDeleButton, "PointDeleButton");
            this.PointDeleButton.Name = "PointDeleButton";
            this.PointDeleButton.Click += new System.EventHandler(this.toolbtn_Delete);
            // 
            // btnNewPointLib
            // 
            this.btnNewPointLib.AsSwitch = false;
            this.btnNewPointLib.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnNewPointLib.ButtonBackground")));
            this.btnNewPointLib.ButtonBorder = true;
            this.btnNewPointLib.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnNewPointLib.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnNewPointLib.ButtonBorderWidth = 1;
            this.btnNewPointLib.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnNewPointLib.ButtonTransparanceBackground = false;
            this.btnNewPointLib.Checked = false;
            this.btnNewPointLib.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNewPointLib.FlatApperance = false;
            resources.ApplyResources(this.btnNewPointLib, "btnNewPointLib");
            this.btnNewPointLib.Name = "btnNewPointLib";
            this.btnNewPointLib.Click += new System.EventHandler(this.btnNewPointLib_Click);
            // 
            // btnReadControl
            // 
            this.btnReadControl.AsSwitch = false;
            this.btnReadControl.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnReadControl.ButtonBackground")));
            this.btnReadControl.ButtonBorder = true;
            this.btnReadControl.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnReadControl.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnReadControl.ButtonBorderWidth = 1;
            this.btnReadControl.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnReadControl.ButtonTransparanceBackground = false;
            this.btnReadControl.Checked = false;
            this.btnReadControl.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReadControl.FlatApperance = false;
            resources.ApplyResources(this.btnReadControl, "btnReadControl");
            this.btnReadControl.Name = "btnReadControl";
            this.btnReadControl.Click += new System.EventHandler(this.btnReadControl_Click);
            // 
            // btnOpenPointLib
            // 
            this.btnOpenPointLib.AsSwitch = false;
            this.btnOpenPointLib.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOpenPointLib.ButtonBackground")));
            this.btnOpenPointLib.ButtonBorder = true;
            this.btnOpenPointLib.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnOpenPointLib.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOpenPointLib.ButtonBorderWidth = 1;
            this.btnOpenPointLib.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOpenPointLib.ButtonTransparanceBackground = false;
            this.btnOpenPointLib.Checked = false;
            this.btnOpenPointLib.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpenPointLib.FlatApperance = false;
            resources.ApplyResources(this.btnOpenPointLib, "btnOpenPointLib");
            this.btnOpenPointLib.Name = "btnOpenPointLib";
            this.btnOpenPointLib.Click += new System.EventHandler(this.btnOpenPointLib_Click);
            // 
            // PointEditButton
            // 
            this.PointEditButton.AsSwitch = false;
            this.PointEditButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("PointEditButton.ButtonBackground")));
            this.PointEditButton.ButtonBorder = true;
            this.PointEditButton.ButtonBorderColor = System.Drawing.Color.Black;
            this.PointEditButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.PointEditButton.ButtonBorderWidth = 1;
            this.PointEditButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.PointEditButton.ButtonTransparanceBackground = false;
            this.PointEditButton.Checked = false;
            this.PointEditButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PointEditButton.FlatApperance = false;
            resources.ApplyResources(this.PointEditButton, "PointEditButton");
            this.PointEditButton.Name = "PointEditButton";
            this.PointEditButton.Click += new System.EventHandler(this.toolbtn_Edit);
            // 
            // ctl_Project_ControlLib
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.listPoints);
            this.Controls.Add(this.toolPanel);
            this.Name = "ctl_Project_ControlLib";
            resources.ApplyResources(this, "$this");
            this.toolPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
