/*
 * A modal dialog for editing the survey's working area, a list of named X/Y/H points held in
 * Document.SurveySet.WorkingArea and shown either as a list or drawn on a map control. Add, edit
 * and delete change the shared area and the list view at the same index, so the two must stay in
 * the same order. Point edits, check-box toggles and point-list imports set a dirty flag. Saving
 * through the file dialog or loading a .wk file clears that flag. OK and loading a file ask first
 * whether to save pending changes. Cancel undoes the session by reloading the area's file or by
 * restoring the points snapshot taken in Initialize.
 */
namespace ElviTor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using QUADATIA.UI.Controls;
    using QUADATIA.Data;

    /// <summary>
    /// 平面绘图窗口
    /// </summary>
    public partial class frmWorkArea : FormEx
    {
        /// <summary>
        /// Dirty flag for this session. QueryUseChanged offers to save only while it is true.
        /// </summary>
        private bool _UsingManu = false;

        /// <summary>
        /// Copies of the area's points as the dialog found them, put back by Cancel when there is
        /// no file to reload.
        /// </summary>
        private List<WorkAreaPoint> _Original = new List<WorkAreaPoint>();

        #region INITIAL

        /// <summary>
        /// 类实例的构造函数
        /// </summary>
        public frmWorkArea()
        {
            InitializeComponent();
        }

        #region ---| INITIAL SUBFUNCTIONS |---

        /// <summary>
        /// 初始化函数 
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // The check boxes mirror the area's two settings, and only SaveWorkAreaFile writes
            // them back.
            this.xChkIsCheckWorkArea.Checked = Document.SurveySet.WorkingArea.BoundCheck;
            this.xchkUseAuto.Checked = Document.SurveySet.WorkingArea.Visable;

            RefresListView();

            // The snapshot is retaken on every Initialize, so Cancel returns to the state at
            // opening.
            this._Original.Clear();
            foreach (WorkAreaPoint wp in Document.SurveySet.WorkingArea)
            {
                this._Original.Add(new WorkAreaPoint { Name = wp.Name, Item = wp.Item });
            }

            //注册各控件事件
            mceWorkArea.PaintMapCE += new DrawObjectHandler(mceWorkArea_PaintMapCE);

            // Setting Checked above can raise CheckStateChanged, whose handlers mark the session
            // dirty. Resetting the flag here keeps a freshly opened dialog from asking to save
            // untouched data.
            this._UsingManu = false;
        }

        protected override void Release()
        {
            base.Release();
        }

        #endregion

        #endregion

        #region EVENT HANDLE

        /// <summary>
        /// 添加点
        /// </summary>
        private void AddPoint(object sender, EventArgs e)
        {
            frmWorkAreaPointEditor form = new frmWorkAreaPointEditor {Boss = this};

            // A cancelled editor leaves the area, the list and the dirty flag untouched.
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            WorkAreaPoint Item = new WorkAreaPoint();

            Item.Name = form.PointName;
            // Height is cast to float for the XCoord constructor, while X and Y pass through as
            // they are.
            Item.Item = new QUADATIA.QuadatiaMath.XCoord(form.xyh.x, form.xyh.y, (float) form.xyh.h);

            // Appending to both the area and the list view keeps their indices aligned, which
            // DeletePoint and EditPoint rely on.
            Document.SurveySet.WorkingArea.Add(Item);

            System.Windows.Forms.ListViewItem sItem = new System.Windows.Forms.ListViewItem(Item.Name);
            // F4 shows four decimals, e.g. 512.34567 is shown as 512.3457.
            sItem.SubItems.Add(Item.Item.X.ToString("F4"));
            sItem.SubItems.Add(Item.Item.Y.ToString("F4"));
            sItem.SubItems.Add(Item.Item.H.ToString("F4"));

            this.lvwPointList.Items.Add(sItem);

            this._UsingManu = true;
        }

        /// <summary>
        /// 删除当前选定点
        /// </summary>
        private void DeletePoint(object sender, EventArgs e)
        {
            // With nothing selected there is nothing to delete. With several rows selected, only
            // the first is used.
            if (this.lvwPointList.SelectedIndices.Count == 0)
            {
                return;
            }

            // The list row index is used directly as the index into the area.
            int idx = this.lvwPointList.SelectedIndices[0];
            if (MessageBox.Show(Properties.Resources.SCxqepGjWA + "\n" + Document.SurveySet.WorkingArea[idx].Name, Properties.Resources.k57PIegAxk, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return;
            }

            // The point is removed from the area and then the row at the same index is removed, so
            // both collections shift down together and stay aligned.
            Document.SurveySet.WorkingArea.RemoveAt(idx);

            this.lvwPointList.Items.RemoveAt(idx);

            this._UsingManu = true;
        }

        /// <summary>
        /// 修改点
        /// </summary>
        private void EditPoint(object sender, EventArgs e)
        {
            if (this.lvwPointList.SelectedIndices.Count == 0)
            {
                return;
            }

            int idx = this.lvwPointList.SelectedIndices[0];

            // The editor is preloaded with the selected point, so it opens showing the current
            // name and coordinates.
            frmWorkAreaPointEditor form = new frmWorkAreaPointEditor {Boss = this};
            form.xyh.x = Document.SurveySet.WorkingArea[idx].Item.X;
            form.xyh.y = Document.SurveySet.WorkingArea[idx].Item.Y;
            form.xyh.h = Document.SurveySet.WorkingArea[idx].Item.H;
            form.PointName = Document.SurveySet.WorkingArea[idx].Name;

            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The existing point object is updated in place rather than replaced, and then its row
            // text is rewritten to match.
            Document.SurveySet.WorkingArea[idx].Name = form.PointName;
            Document.SurveySet.WorkingArea[idx].Item.X = form.xyh.x;
            Document.SurveySet.WorkingArea[idx].Item.Y = form.xyh.y;
            Document.SurveySet.WorkingArea[idx].Item.H = form.xyh.h;

            this.lvwPointList.Items[idx].Text = form.PointName;
            this.lvwPointList.Items[idx].SubItems[1].Text = form.xyh.x.ToString("F4");
            this.lvwPointList.Items[idx].SubItems[2].Text = form.xyh.y.ToString("F4");
            this.lvwPointList.Items[idx].SubItems[3].Text = form.xyh.h.ToString("F4");

            this._UsingManu = true;
        }

        /// <summary>
        /// 切换是否显示地图
        /// </summary>
        private void ConvertViewStyle(object sender, EventArgs e)
        {
            // The list and the map take turns being visible. The map is redrawn each time it is
            // switched on.
            if (this.IbtnView.Checked)
            {
                this.mceWorkArea.Show();
                this.mceWorkArea.BeginDraw();
                this.lvwPointList.Visible = false;
            }
            else
            {
                this.lvwPointList.Visible = true;
                this.mceWorkArea.Hide();
            }
        }

        /// <summary>
        /// 保存工作区设置及工作区文件
        /// </summary>
        private void SaveWorkAreaFile(object sender, EventArgs e)
        {
            // Check-box states are copied into the area before either save path, so they are
            // written together with the points.
            Document.SurveySet.WorkingArea.Visable = this.xchkUseAuto.Checked;
            Document.SurveySet.WorkingArea.BoundCheck = this.xChkIsCheckWorkArea.Checked;

            // An area that already has a file on disk is overwritten without a prompt. Only an
            // area with no file asks for a .wk path.
            if (File.Exists(Document.SurveySet.WorkingArea.FileFullPath))
            {
                Document.SurveySet.WorkingArea.SaveFile();
                return;
            }

            FileDialogResult result = new FileDialogResult();
            DialogResult reslut = Document.SelectFile(this, false, Properties.Resources.hewEYtHC3c + "|*.wk", Properties.Resources.wde54Xseun + Properties.Resources.hewEYtHC3c, ref result);
            // Cancelling the file dialog leaves the path and the dirty flag as they were.
            // QueryUseChanged detects this through File.Exists.
            if (reslut != DialogResult.OK)
            {
                return;
            }

            Document.SurveySet.WorkingArea.FileFullPath = result.SelectedFileFullPath;
            Document.SurveySet.WorkingArea.SaveFile();
            this._UsingManu = false;
        }

        /// <summary>
        /// 载入工作文件
        /// </summary>
        void LoadWorkAreaFile(object sender, System.EventArgs e)
        {
            // Unsaved edits are offered for saving first. Cancelling there, or abandoning the
            // save, aborts the load.
            if (!QueryUseChanged())
            {
                return;
            }

            FileDialogResult result = new FileDialogResult();
            DialogResult reslut = Document.SelectFile(this, true, Properties.Resources.hewEYtHC3c + "|*.wk|" + Properties.Resources.V0QGlm8955 + "|*.dat|", Properties.Resources.O3znx0MJKo + Properties.Resources.hewEYtHC3c, ref result);

            if (reslut != DialogResult.OK)
            {
                return;
            }

            switch (result.SelectedFilterIndex)
            {
                // Index 0 is the first filter entry, a work area file. It becomes the area's
                // backing file and is loaded whole, so the area counts as saved.
                case 0:
                    Document.SurveySet.WorkingArea.FileFullPath = result.SelectedFileFullPath;
                    Document.SurveySet.WorkingArea.LoadFile();
                    this._UsingManu = false;
                    break;
                // Index 1 imports a point list, which replaces every point in the area.
                // FileFullPath is not touched, so the imported points count as unsaved.
                case 1:
                    HDPoint template = new HDPoint();
                    List<HDPoint> pts = new List<HDPoint>();
                    CustomInPut<HDPoint> loader = new CustomInPut<HDPoint>(template, result.SelectedFileFullPath, this);
                    pts.AddRange(loader.readPtList);

                    Document.SurveySet.WorkingArea.Clear();
                    foreach (HDPoint pt in pts)
                    {
                        WorkAreaPoint item = new WorkAreaPoint();
                        item.Name = pt.PointName;
                        item.Item = new QUADATIA.QuadatiaMath.XCoord(pt.Xyh.x, pt.Xyh.y, (float) pt.Xyh.h);
                        Document.SurveySet.WorkingArea.Add(item);
                    }

                    this._UsingManu = true;
                    break;
            }

            // Both branches end here. The list is rebuilt, the map view is fitted to the area's
            // X/Y extent and redrawn, and the check boxes are synced to settings the load may have
            // changed.
            this.RefresListView();

            this.mceWorkArea.AutoAdjustView(Document.SurveySet.WorkingArea.Xmin, Document.SurveySet.WorkingArea.Xmax,Document.SurveySet.WorkingArea.Ymin, Document.SurveySet.WorkingArea.Ymax);
            this.mceWorkArea.BeginDraw();
            this.xChkIsCheckWorkArea.Checked = Document.SurveySet.WorkingArea.BoundCheck;
            this.xchkUseAuto.Checked = Document.SurveySet.WorkingArea.Visable;
        }

        /// <summary>
        /// Toggling this check box marks the session dirty.
        /// </summary>
        private void varToSrc(object sender, EventArgs e)
        {
            this._UsingManu = true;
        }

        private void xChkIsCheckWorkArea_CheckStateChanged(object sender, EventArgs e)
        {
            this._UsingManu = true;
        }

        /// <summary>
        /// 取消并返回，重新载入原工作区文件
        /// </summary>
        private void ExitClick(object sender, EventArgs e)
        {
            // Cancel discards in-dialog edits by reloading the area from its file; if there is no
            // file, the points the dialog found are put back.
            if (File.Exists(Document.SurveySet.WorkingArea.FileFullPath))
            {
                Document.SurveySet.WorkingArea.LoadFile();
            }
            else
            {
                Document.SurveySet.WorkingArea.Clear();
                Document.SurveySet.WorkingArea.AddRange(this._Original);
            }

            // Setting DialogResult closes the modal dialog with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// MapCE绘制工作区
        /// </summary>
        /// <param name="g">绘图句柄</param>
        /// <param name="converter">屏幕和实地坐标的转换器</param>
        private void mceWorkArea_PaintMapCE(Graphics g, ScreenPointConvertor converter)
        {
            double xmin = 0, ymin = 0;
            double x2 = 0, y2 = 0;
            double x3 = 0, y3 = 0, x4 = 0, y4 = 0;

            converter.ToSurveyPoint(0, 0, ref xmin, ref ymin);
            converter.ToSurveyPoint((int)mceWorkArea.PosConvertor.ParentWidth, 0, ref x2, ref y2);
            converter.ToSurveyPoint(0, (int)mceWorkArea.PosConvertor.ParentHeight, ref x3, ref y3);
            converter.ToSurveyPoint((int)mceWorkArea.PosConvertor.ParentWidth, (int)mceWorkArea.PosConvertor.ParentHeight, ref x4, ref y4);

            // Visable is forced on only for the DrawWorkArea call and then put back, so the stored
            // setting is the same after painting as it was before.
            bool visable = Document.SurveySet.WorkingArea.Visable;
            Document.SurveySet.WorkingArea.Visable = true;
            Document.SurveySet.WorkingArea.DrawWorkArea(g, converter);
            Document.SurveySet.WorkingArea.Visable = visable;
        }

        /// <summary>
        /// 确定并返回时首先查询是否要保存修改
        /// </summary>
        private void SaveWorkAreaFiles(object sender, EventArgs e)
        {
            // OK closes only once the save question is resolved. Answering No closes with the
            // edits kept in memory but not written to a file.
            if (!QueryUseChanged())
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true when the caller may go ahead: there are no pending changes, the user
        /// declined to save, or the save left a file on disk. Returns false on Cancel or when no
        /// file exists after the save attempt.
        /// </summary>
        private bool QueryUseChanged()
        {
            if (this._UsingManu)
            {
                DialogResult result = MessageBox.Show(Properties.Resources.NE5LWqTCWf, Properties.Resources.k57PIegAxk, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                switch (result)
                {
                    case DialogResult.Yes:
                        // Saving may still be abandoned inside the file dialog, in which case the
                        // caller does not go ahead.
                        this.SaveWorkAreaFile(this.IbtnSaveToFile, new EventArgs());
                        if (!File.Exists(Document.SurveySet.WorkingArea.FileFullPath))
                        {
                            return false;
                        }
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        return false;
                }
            }

            return true;
        }

        #endregion

        #region SUB FUNCTION

        private void RefresListView()
        {
            // Rows are rebuilt in enumeration order, so row i is area point i. Layout is suspended
            // while the rows are added.
            this.lvwPointList.SuspendLayout();
            this.lvwPointList.Items.Clear();

            IEnumerator<WorkAreaPoint> enm = Document.SurveySet.WorkingArea.GetEnumerator();

            while (enm.MoveNext())
            {
                System.Windows.Forms.ListViewItem sItem = new System.Windows.Forms.ListViewItem(enm.Current.Name);
                sItem.SubItems.Add(enm.Current.Item.X.ToString("F4"));
                sItem.SubItems.Add(enm.Current.Item.Y.ToString("F4"));
                sItem.SubItems.Add(enm.Current.Item.H.ToString("F4"));

                this.lvwPointList.Items.Add(sItem);
            }

            this.lvwPointList.ResumeLayout();
        }

        private void xbtnZoomIn_Click(object sender, EventArgs e)
        {
            this.mceWorkArea.ZoomIn();
        }

        private void xbtnZoomOut_Click(object sender, EventArgs e)
        {
            this.mceWorkArea.ZoomOut();
        }

        protected override void RegistAccelerator()
        {
            //执行接受操作
            this.AddKey(this.btnOK, Keys.Enter, SaveWorkAreaFiles);
            //执行取消操作
            this.AddKey(this.btnCancel, Keys.Escape, ExitClick);
            //平面图放大
            this.AddKey(this.mceWorkArea, Keys.RButton | Keys.MButton | Keys.Space | Keys.Control, xbtnZoomIn_Click, Properties.Resources.CMCBEc1YQd);
            //平面图缩小
            this.AddKey(this.mceWorkArea, Keys.LButton | Keys.Space | Keys.Control, xbtnZoomOut_Click, Properties.Resources.AQH2Cuedog);
            //平面图左移
            this.AddKey(this.mceWorkArea, Keys.Left, this.mceWorkArea.ViewLeft, Properties.Resources.CIChJ7Q71n);
            //平面图右移
            this.AddKey(this.mceWorkArea, Keys.Right, this.mceWorkArea.ViewRight, Properties.Resources.EeZiyAlSaC);
            //平面图上移
            this.AddKey(this.mceWorkArea, Keys.Up, this.mceWorkArea.ViewUp, Properties.Resources.vb4cF5oCef);
            //平面图下移
            this.AddKey(this.mceWorkArea, Keys.Down, this.mceWorkArea.ViewDown, Properties.Resources.KF3gueJj72);
        }

        #endregion
    }
}
