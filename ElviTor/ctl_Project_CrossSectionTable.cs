/*
 * Lists the points of the project's cross-section library, one row per point showing station,
 * distance from center and height, and lets the user create or open a library file, delete
 * selected points and export the data. Initialize and the open/new handlers fill
 * _CrossSectionPointList, and InitUI then builds the list rows from it in the same order. Row i of
 * the list view stands for element i of that list, and deletion depends on this, so any code that
 * changes one must rebuild the other. Every handler ends with SetControlsEnable so the delete and
 * output buttons follow the current selection and content.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

using QUADATIA.Coordinate;
using QUADATIA.Data;
using QUADATIA.UI.Controls;
using ElviTor.Properties;

namespace ElviTor
{
    /// <summary>
    /// 断面点库的管理界面
    /// </summary>
    public partial class ctl_Project_CrossSectionTable : UserControlEx
    {
        /// <summary>
        /// Starts true and is set to false by the constructor after InitializeComponent. The first
        /// Initialize call after construction therefore adds the columns and the selection handler,
        /// then sets it back to true so later calls only reload the points.
        /// </summary>
        private bool isInitialize = true;
        /// <summary>
        /// Backs the list view row by row: index i here is row i in listView.
        /// </summary>
        private CrossSectionPointCollection _CrossSectionPointList = new CrossSectionPointCollection();
        /// <summary>
        /// 重新排序后的断面点列表(输出用)
        /// </summary>
        private List<CrossSectionPoint> _PointListOut = new List<CrossSectionPoint>();
        public ctl_Project_CrossSectionTable()
        {
            InitializeComponent();
            isInitialize = false;
        }
        /// <summary>
        /// 自定义初始化
        /// </summary>
        protected override void Initialize()
        {
            if (!isInitialize)
            {
                // Column order here must match the cell order InitUI adds: station, distance from
                // center, height.
                this.listView.AddColHeader(new subItem(Resources.StationIndex, 85));
                this.listView.AddColHeader(new subItem(Resources.DistanceOfCenter, 70));
                this.listView.AddColHeader(new subItem(Resources.Height, 70));
                this.listView.SelectedIndexChanged += new CustomListView.dSelectIndexChanged(listView_SelectedIndexChanged);
                isInitialize = true;
            }

            // Points are collected one station at a time in StationList order, and each group is
            // sorted before it is appended, so the rows come out grouped by station.
            List<double> stationList = Document.ProjectData.ListCrossSection.StationList;
            _CrossSectionPointList.Clear();
            _PointListOut.Clear(); //需要重新排序后，重新复制
            foreach (double station in stationList)
            {
                CrossSectionPointCollection pts = Document.ProjectData.ListCrossSection.GetPointsByStation(station);
                pts.Sort();
                _CrossSectionPointList.AddRange(pts);
                _PointListOut.AddRange(pts);
            }
            InitUI();
        }
        /// <summary>
        /// 删除断面点
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnDeletePoint_Click(object sender, EventArgs e)
        {
            // For a single selection the confirmation shows cell 0 of the selected row, which is
            // the station text written by InitUI.
            int nSelectedIndex = listView.SelectRowIndex;
            if (listView.SelectRowIndexList.Count == 1)
            {
                if (MessageBox.Show(Resources.ConfirmDeletePoints + listView[nSelectedIndex, 0], Resources.Notice, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show(Resources.ConfirmDeletePoints + Resources.Line, Resources.Notice, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
            }
            // Points are looked up by row index before anything is removed; removing inside this
            // loop would shift the indexes of rows still to be read.
            List<CrossSectionPoint> delPtList = new List<CrossSectionPoint>();
            for (int i = 0; i < listView.SelectRowIndexList.Count; i++)
            {
                nSelectedIndex = listView.SelectRowIndexList[i];
                delPtList.Add(_CrossSectionPointList[nSelectedIndex]);

            }
            // Each point leaves both the local list and the library, so the two stay aligned with
            // the remaining rows.
            foreach (CrossSectionPoint p in delPtList)
            {
                //点编辑列表
                _CrossSectionPointList.Remove(p);
                //断面点库
                Document.ProjectData.ListCrossSection.Remove(p);               
            }
            // Each selected row is removed on its own, from the highest row down, so earlier
            // removals do not shift rows still to be removed.
            List<int> rows = new List<int>(listView.SelectRowIndexList);
            rows.Sort();
            for (int i = rows.Count - 1; i > -1; i--)
                this.listView.RemoveAt(rows[i]);
            // After the loop above, nSelectedIndex holds the last entry of SelectRowIndexList, and
            // selection moves to the row above it. For example, if the last selected row was 5,
            // row 4 is selected; if it was row 0, nothing is selected.
            if (nSelectedIndex - 1 > -1)
            {
                this.listView.SelectRowIndex = nSelectedIndex - 1;
                this.listView.EnSureVisible(nSelectedIndex - 1);
            }
            else
            {
                this.listView.SelectRowIndex = -1;
            }
            //重新写入磁盘
            Document.ProjectData.ListCrossSection.SaveFile();
            // Runs after SaveFile so the delete button reflects the new selection and the output
            // button reflects whether any points remain.
            SetControlsEnable();
        }
        /// <summary>
        /// 文件新建
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            FileDialogResult SelectObj = new FileDialogResult();
            DialogResult res = Document.SelectFile(this, false, false, Resources.ChainsFilter + Resources.ChainFile, Resources.FindFile, ref SelectObj);
            if (res == DialogResult.OK)
            {
                // An existing file is refused with a message rather than overwritten; that early
                // return leaves the cursor and button state unchanged.
                if (File.Exists(SelectObj.SelectedFileFullPath))
                {
                    MessageBox.Show(Resources.FileFail);
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                Document.ProjectData.ListCrossSection.CreateFile(SelectObj.SelectedFileFullPath);
                // Only the local list is cleared, so the view is emptied to match the newly
                // created file; _PointListOut is left as it was.
                _CrossSectionPointList.Clear();
                InitUI();
            }
            // Reached whether or not the dialog was confirmed, so the wait cursor set above is
            // always cleared here.
            Cursor.Current = Cursors.Default;
            SetControlsEnable();

        }

        /// <summary>
        /// 文件打开
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            FileDialogResult SelectObj = new FileDialogResult();
            DialogResult res = Document.SelectFile(this, true, Resources.ChainsOpenFilter + Resources.ChainFile, Resources.FindFile, ref SelectObj);
            if (res == DialogResult.OK)
            {
                //在读取文件之前就将之前的点移除
                Cursor.Current = Cursors.WaitCursor;
                Document.ProjectData.ListCrossSection.Clear();
                #region xxx
                string _f = SelectObj.SelectedFileFullPath;
                // Splits the chosen path after its last separator: "C:\data\lib\a.txt" gives _dir
                // "C:\data\lib\" and _file "a.txt".
                int _pos = _f.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                string _dir = _f.Substring(0, _pos);
                string _file = _f.Substring(_pos);
                DirectoryInfo dirInfo = new DirectoryInfo(_dir);
                // The file is used in place only when its folder's parent equals the full project
                // path, compared exactly. For example, with ProjectPath "C:\proj", a file in
                // "C:\proj\lib\" is loaded directly, while a file in "C:\other\" is first copied
                // into PointLibraryPath and the copy is loaded.
                if (dirInfo.Parent == null || !dirInfo.Parent.FullName.Equals(Path.GetFullPath(Document.EnvironmentSet.ProjectPath)))
                {
                    //在目录中寻找_file文件，如果存在则加时分秒后缀，防止覆盖原点库
                    string new_file = Document.EnvironmentSet.PointLibraryPath + '\\' + _file;
                    if (File.Exists(new_file))
                    {
                        // The current time is inserted before the last '.', turning "name.ext"
                        // into "name-yyyyMMdd-HHmmss.ext". InitUI later finds this same digit
                        // pattern in the path.
                        new_file = new_file.Insert(new_file.LastIndexOf('.'), DateTime.Now.ToString("-yyyyMMdd-HHmmss"));
                    }
                    File.Copy(SelectObj.SelectedFileFullPath, new_file);
                    _f = new_file;
                }
                #endregion
                // The path must be set before LoadFile, which reads from FileFullPath. The local
                // list is then refilled in the library's loaded order, without the per-station
                // sort that Initialize applies.
                Document.ProjectData.ListCrossSection.FileFullPath = _f;
                Document.ProjectData.ListCrossSection.LoadFile();
                _CrossSectionPointList.Clear();
                _CrossSectionPointList.AddRange(Document.ProjectData.ListCrossSection);
                InitUI();
            }
            Cursor.Current = Cursors.Default;
            SetControlsEnable();
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btn_OutPut_Click(object sender, EventArgs e)
        {
            // Builds one export entry per station, in ascending station order. A station is
            // skipped when GetCenter returns null, and its X, Y and H come from that center point.
            CoordinateGeometry.CrossSection cs = new CoordinateGeometry.CrossSection();

            List<double> stationList = Document.ProjectData.ListCrossSection.StationList;
            stationList.Sort();
            for (int i = 0; i < stationList.Count; ++i)
            {
                CrossSectionPointCollection pts = Document.ProjectData.ListCrossSection.GetPointsByStation(stationList[i]);
                CrossSectionPoint ptC = pts.GetCenter();
                if (ptC != null)
                {
                    //将数据转换为cs的格式
                    CoordinateGeometry.CrossSectionSOne one = new CoordinateGeometry.CrossSectionSOne();
                    // The station is stored as the default ToString text of the double, not the
                    // "F3" form shown in the list.
                    one.Station = stationList[i].ToString();
                    one.X = ptC.Xyh.x;
                    one.Y = ptC.Xyh.y;
                    one.H = ptC.Xyh.h;

                    foreach (CrossSectionPoint pt in pts)
                    {
                        CoordinateGeometry.CrossSectionNode node = new CoordinateGeometry.CrossSectionNode();
                        node.Name = pt.PointName;
                        node.X = pt.Xyh.x;
                        node.Y = pt.Xyh.y;
                        node.H = pt.Xyh.h;
                        node.D = pt.DistanceOfCenter;

                        one.RawData.Add(node);
                    }
                    // Each entry carries every point of its station as a raw node, including the
                    // center point, each with its own distance from center.
                    cs.ListData.Add(one);
                }
            }
            //计算
            cs.CalculateWithDKnown();

            //保存
            FileDialogResult res = new FileDialogResult();
            DialogResult dlgRes = Document.SelectFile(this, false, Resources.OutFilterChains, Resources.Table + Resources.Cross_Section, ref res);
            if (dlgRes == DialogResult.OK)
            {
                Boolean ok = false;
                // Filter index 0 or 1 is passed straight to Save2File as the format, and 3 goes to
                // CustomOutPut. Any other index produces no output and no message.
                switch (res.SelectedFilterIndex)
                {
                    case 0:
                        ok = cs.Save2File(res.SelectedFileFullPath, 0);
                        if (ok)
                        {
                            MessageBox.Show(Resources.Succeed_To_Output);
                        }
                        else
                        {
                            MessageBox.Show(Resources.Failure_To_Output);
                        }
                        break;
                    case 1:
                        ok = cs.Save2File(res.SelectedFileFullPath, 1);
                        if (ok)
                        {
                            MessageBox.Show(Resources.Succeed_To_Output);
                        }
                        else
                        {
                            MessageBox.Show(Resources.Failure_To_Output);
                        }
                        break;
                    case 3:
                        // The point list is refilled from the current rows so that deletions made
                        // since Initialize are reflected in the output.
                        _PointListOut.Clear();
                        _PointListOut.AddRange(_CrossSectionPointList);
                        Cursor.Current = Cursors.Default;
                        CustomOutPut<CrossSectionPoint> frm = new CustomOutPut<CrossSectionPoint>(_PointListOut, res.SelectedFileFullPath, this);
                        break;
                }
            }

            SetControlsEnable();
        }

        /// <summary>
        /// 单击断面点列表,设置操作按钮状态
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControlsEnable();
        }
        private void InitUI()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Clears all existing rows before rebuilding them one per point from
            // _CrossSectionPointList. For example, station 12.5, distance 3 and height 101.23456
            // become "12.500", "3.000" and "101.2346".
            this.listView.ItemsClear();
            this.listView.Reposition();
            List<CustomListViewItem> items = new List<CustomListViewItem>();
            CustomListViewItem item;
            foreach (CrossSectionPoint pt in this._CrossSectionPointList)
            {
                item = new CustomListViewItem(pt.Station.ToString("F3"));//3位小数
                item.Add(pt.DistanceOfCenter.ToString("F3"));//3位小数
                item.Add(pt.Xyh.h.ToString("F4"));//4位小数
                items.Add(item);
            }
            this.listView.Add(items);
            // The first row is selected whenever there are rows, so after any reload the delete
            // button is enabled for a non-empty list.
            if (this.listView.LvItemCount > 0)
            {
                this.listView.SelectRowIndex = 0;
            }
            else
            {
                this.listView.SelectRowIndex = -1;
            }
            this.listView.Invalidate();
            //读取最新点库
            Match m = Regex.Match(Document.ProjectData.ListCrossSection.FileFullPath, @"\d{8}-\d{6}");
            if (m.Success)
            {
                this.textLog.Text = m.Value;//指示文件
            }
            else
            {
                this.textLog.Text = "历史文件(暂无最新)";//指示文件
            }
            Cursor.Current = Cursors.Default;
            SetControlsEnable();
        }
        /// <summary>
        /// 控件控制
        /// </summary>
        private void SetControlsEnable()
        {
            // Delete needs a selected row, and output needs at least one point in the local list.
            btnDeletePoint.Enabled = listView.SelectRowIndex > -1;
            btnOutPut.Enabled = _CrossSectionPointList.Count > 0;//有内容才能输出
        }

        /// <summary>
        /// 注册加速键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Both D and Delete trigger deletion, N opens a file, and the arrow keys move the list
            // view's selection.
            base.AddKey(btnDeletePoint, Keys.D, new EventHandler(btnDeletePoint_Click), Resources.Delete);
            base.AddKey(btnOpenFile, Keys.N, new EventHandler(btnOpen_Click), Resources.OpenFile);
            base.AddKey(btnDeletePoint, Keys.Delete, new EventHandler(btnDeletePoint_Click), Resources.Delete);
            base.AddKey(this.listView, Keys.Left, new System.EventHandler(this.listView.MoveLeft));
            base.AddKey(this.listView, Keys.Right, new System.EventHandler(this.listView.MoveRight));
            base.AddKey(this.listView, Keys.Up, new System.EventHandler(this.listView.MoveUp));
            base.AddKey(this.listView, Keys.Down, new System.EventHandler(this.listView.MoveDown));
        }

    }
}
