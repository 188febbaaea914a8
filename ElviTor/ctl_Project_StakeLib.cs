/*
 * Manages the project's stake-point library held in Document.ProjectData.ListStake: listing,
 * adding, inserting, editing, deleting, filtering, creating, opening, importing and exporting
 * points. Initialize copies the collection into readPtList, and UpdateList fills the list view
 * from it in reverse, so row r holds readPtList[LvItemCount - 1 - r] and the newest point sits at
 * the top. Add, insert, delete and import change ListStake and readPtList together by the same
 * point objects, update the view and write the file through AppendFile or SaveFile. usePt holds a
 * copy of the latest point as the starting values for the next add or insert, and EnableButtons
 * decides which buttons are active after each action.
 */
using System;

using ElviTor.Properties;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using QUADATIA.Data;
using QUADATIA.Global;

using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// A UserControlEx page whose overrides Initialize, RegistAccelerator and Dispose hook it into
    /// its host, while the click handlers below do the work.
    /// </summary>
    public class ctl_Project_StakeLib : UserControlEx
    {
        #region 控件事件

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Builds the button panel, the path box and a seven-column list view. Button fields and
        /// their handlers pair as follows: quadatiaButton5 exports, quadatiaButton4 filters,
        /// quadatiaButton3 inserts, quadatiaButton2 adds, quadatiaButton1 deletes, btnExportTotal
        /// imports, btnOpen opens, btnNew creates and btnSave edits.
        /// </summary>
        private void InitializeComponent()
        {

            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_Project_StakeLib));
            QUADATIA.UI.Controls.subItem subItem1 = new QUADATIA.UI.Controls.subItem();
            QUADATIA.UI.Controls.subItem subItem2 = new QUADATIA.UI.Controls.subItem();
            QUADATIA.UI.Controls.subItem subItem3 = new QUADATIA.UI.Controls.subItem();
            QUADATIA.UI.Controls.subItem subItem4 = new QUADATIA.UI.Controls.subItem();
            QUADATIA.UI.Controls.subItem subItem5 = new QUADATIA.UI.Controls.subItem();
            QUADATIA.UI.Controls.subItem subItem6 = new QUADATIA.UI.Controls.subItem();
            QUADATIA.UI.Controls.subItem subItem7 = new QUADATIA.UI.Controls.subItem();
            this.panelEx1 = new PanelEx(this.components);
            this.PtLibPath = new System.Windows.Forms.TextBox();
            this.quadatiaButton5 = new QUADATIAButton(this.components);//导出
            this.quadatiaButton4 = new QUADATIAButton(this.components);//筛选
            this.quadatiaButton3 = new QUADATIAButton(this.components);//修改
            this.quadatiaButton2 = new QUADATIAButton(this.components);//添加
            this.quadatiaButton1 = new QUADATIAButton(this.components);//删除
            this.btnNew = new QUADATIAButton(this.components);//新建
            this.btnExportTotal = new QUADATIAButton(this.components);//导入
            this.btnOpen = new QUADATIAButton(this.components);//打开
            this.btnSave = new QUADATIAButton(this.components);//编辑
            this.pointNListView = new QUADATIA.UI.Controls.CustomListView();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BoardColor = System.Drawing.Color.Black;
            this.panelEx1.BoardLine = false;

            this.panelEx1.Controls.Add(this.PtLibPath);
            this.panelEx1.Controls.Add(this.quadatiaButton5);
            this.panelEx1.Controls.Add(this.quadatiaButton4);
            this.panelEx1.Controls.Add(this.quadatiaButton3);
            this.panelEx1.Controls.Add(this.quadatiaButton2);
            this.panelEx1.Controls.Add(this.quadatiaButton1);
            this.panelEx1.Controls.Add(this.btnNew);
            this.panelEx1.Controls.Add(this.btnExportTotal);
            this.panelEx1.Controls.Add(this.btnOpen);
            this.panelEx1.Controls.Add(this.btnSave);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            // 
            // PtLibPath
            // 
            this.PtLibPath.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PtLibPath, "PtLibPath");
            this.PtLibPath.Name = "PtLibPath";
            // 
            // quadatiaButton5
            // 
            this.quadatiaButton5.AsSwitch = false;
            this.quadatiaButton5.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("chkFilter.ButtonBackground")));
            this.quadatiaButton5.ButtonBorder = true;
            this.quadatiaButton5.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton5.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton5.ButtonBorderWidth = 1;
            this.quadatiaButton5.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton5.ButtonTransparanceBackground = false;
            this.quadatiaButton5.Checked = false;
            this.quadatiaButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton5.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton5, "btnChkMptFilter");
            this.quadatiaButton5.Name = "btnChkMptFilter";
            this.quadatiaButton5.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // quadatiaButton4
            // 
            this.quadatiaButton4.AsSwitch = false;
            this.quadatiaButton4.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSave.ButtonBackground")));
            this.quadatiaButton4.ButtonBorder = true;
            this.quadatiaButton4.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton4.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton4.ButtonBorderWidth = 1;
            this.quadatiaButton4.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton4.ButtonTransparanceBackground = false;
            this.quadatiaButton4.Checked = false;
            this.quadatiaButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton4.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton4, "btnChkAdd");
            this.quadatiaButton4.Name = "btnChkAdd";
            this.quadatiaButton4.Click += new System.EventHandler(this.btnFilterEx_Click);
            // 
            // quadatiaButton3
            // 
            this.quadatiaButton3.AsSwitch = false;
            this.quadatiaButton3.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnEdit.ButtonBackground")));
            this.quadatiaButton3.ButtonBorder = true;
            this.quadatiaButton3.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton3.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton3.ButtonBorderWidth = 1;
            this.quadatiaButton3.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton3.ButtonTransparanceBackground = false;
            this.quadatiaButton3.Checked = false;
            this.quadatiaButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton3.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton3, "btnChkInsert");
            this.quadatiaButton3.Name = "btnChkInsert";
            this.quadatiaButton3.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // quadatiaButton2
            // 
            this.quadatiaButton2.AsSwitch = false;
            this.quadatiaButton2.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnDelete.ButtonBackground")));
            this.quadatiaButton2.ButtonBorder = true;
            this.quadatiaButton2.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton2.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton2.ButtonBorderWidth = 1;
            this.quadatiaButton2.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton2.ButtonTransparanceBackground = false;
            this.quadatiaButton2.Checked = false;
            this.quadatiaButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton2.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton2, "btnChkModify");
            this.quadatiaButton2.Name = "btnChkModify";
            this.quadatiaButton2.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // quadatiaButton1
            // 
            this.quadatiaButton1.AsSwitch = false;
            this.quadatiaButton1.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnChkException.ButtonBackground")));
            this.quadatiaButton1.ButtonBorder = true;
            this.quadatiaButton1.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton1.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton1.ButtonBorderWidth = 1;
            this.quadatiaButton1.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton1.ButtonTransparanceBackground = false;
            this.quadatiaButton1.Checked = false;
            this.quadatiaButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton1.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton1, "btnChkException");
            this.quadatiaButton1.Name = "btnChkException";
            this.quadatiaButton1.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.AsSwitch = false;
            this.btnNew.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOk.ButtonBackground")));
            this.btnNew.ButtonBorder = true;
            this.btnNew.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnNew.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnNew.ButtonBorderWidth = 1;
            this.btnNew.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnNew.ButtonTransparanceBackground = false;
            this.btnNew.Checked = false;
            this.btnNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNew.FlatApperance = false;
            resources.ApplyResources(this.btnNew, "btnChkNew");
            this.btnNew.Name = "btnChkNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnExportTotal
            // 
            this.btnExportTotal.AsSwitch = false;
            this.btnExportTotal.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnReopen.ButtonBackground")));
            this.btnExportTotal.ButtonBorder = true;
            this.btnExportTotal.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnExportTotal.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnExportTotal.ButtonBorderWidth = 1;
            this.btnExportTotal.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnExportTotal.ButtonTransparanceBackground = false;
            this.btnExportTotal.Checked = false;
            this.btnExportTotal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExportTotal.FlatApperance = false;
            resources.ApplyResources(this.btnExportTotal, "btnChkReOpen");
            this.btnExportTotal.Name = "btnChkReOpen";
            this.btnExportTotal.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.AsSwitch = false;
            this.btnOpen.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOpen.ButtonBackground")));
            this.btnOpen.ButtonBorder = true;
            this.btnOpen.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnOpen.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOpen.ButtonBorderWidth = 1;
            this.btnOpen.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOpen.ButtonTransparanceBackground = false;
            this.btnOpen.Checked = false;
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpen.FlatApperance = false;
            resources.ApplyResources(this.btnOpen, "btnChkLoad");
            this.btnOpen.Name = "btnChkLoad";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.AsSwitch = false;
            this.btnSave.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSave.ButtonBackground")));
            this.btnSave.ButtonBorder = true;
            this.btnSave.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnSave.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSave.ButtonBorderWidth = 1;
            this.btnSave.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSave.ButtonTransparanceBackground = false;
            this.btnSave.Checked = false;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FlatApperance = false;
            resources.ApplyResources(this.btnSave, "btnChkSave");
            this.btnSave.Name = "btnChkSave";
            this.btnSave.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // pointNListView
            // 
            this.pointNListView.GridLine = true;
            this.pointNListView.IsShowScrollbar = true;
            resources.ApplyResources(this.pointNListView, "pointNListView");
            this.pointNListView.Name = "pointNListView";
            this.pointNListView.SelectColumnIndex = -1;
            this.pointNListView.SelectRowIndex = -1;
            this.pointNListView.SoBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            subItem1.Clickable = true;
            subItem1.Text = "点名";
            subItem1.Width = 60;
            subItem2.Clickable = true;
            subItem2.Text = "X(m)";
            subItem2.Width = 100;
            subItem3.Clickable = true;
            subItem3.Text = "Y(m)";
            subItem3.Width = 100;
            subItem4.Clickable = true;
            subItem4.Text = "H(m)";
            subItem4.Width = 100;
            subItem5.Clickable = true;
            subItem5.Text = "B";
            subItem5.Width = 100;
            subItem6.Clickable = true;
            subItem6.Text = "L";
            subItem6.Width = 100;
            subItem7.Clickable = true;
            subItem7.Text = "H(m)";
            subItem7.Width = 100;
            this.pointNListView.zColItems = new QUADATIA.UI.Controls.subItem[] {
            subItem1,
            subItem2,
            subItem3,
            subItem4,
            subItem5,
            subItem6,
            subItem7};
            this.pointNListView.zItems = new QUADATIA.UI.Controls.CustomListViewItem[0];
            // 
            // ctl_Project_StakeLib
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pointNListView);
            this.Controls.Add(this.panelEx1);
            this.Name = "ctl_Project_StakeLib";
            resources.ApplyResources(this, "$this");
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 原变量区
        /// <summary>
        /// 点库路径。
        /// </summary>
        public TextBox PtLibPath;
        /// <summary>
        /// Points currently listed, in library order; the view shows them reversed, and after a
        /// filter this list holds only the filtered points.
        /// </summary>
        List<StakePoint> readPtList = new List<StakePoint>();
        private QUADATIAButton quadatiaButton5;
        /// <summary>
        /// Starting values for the add and insert dialogs; it is re-cloned after each accepted
        /// point so it is not an object already stored in the lists.
        /// </summary>
        private StakePoint usePt;

        private QUADATIAButton quadatiaButton1; //删除
        private QUADATIAButton btnNew; //新建
        private QUADATIAButton quadatiaButton2; //添加
        private QUADATIAButton quadatiaButton3; //修改
        private QUADATIAButton quadatiaButton4; //筛选
        private QUADATIAButton btnExportTotal; //导入
        private QUADATIAButton btnOpen; //打开
        private QUADATIAButton btnSave; //编辑
        private QUADATIA.UI.Controls.CustomListView pointNListView;
        private PanelEx panelEx1;
        /// <summary>
        /// Filter dialog settings carried from one opening to the next; null until the filter has
        /// been opened once.
        /// </summary>
        string[] ptFieldsShow;
        bool[] ptCheckStaus;

        #endregion

        #region Protected 方法
        /// <summary>
        /// Release runs only when disposing with a non-null components container, and before that
        /// container is disposed; a call with disposing false goes straight to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                Release();
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// Starts true and is cleared only once the constructor has run, so the first Initialize
        /// after construction adds the extra headers and hooks the selection handler once;
        /// repeating that would double the headers and the handler calls.
        /// </summary>
        bool nInited = true;
        public ctl_Project_StakeLib()
        {
            InitializeComponent();
            nInited = false;
        }
        #endregion

        protected override void Initialize()
        {
            if (!nInited)
            {
                // These two headers give the eighth and ninth columns, which newItem fills with
                // the milestone and the staked state after the seven designer columns.
                this.pointNListView.AddColHeader(new subItem(Resources.PointName, 100));
                this.pointNListView.AddColHeader(new subItem(Resources.drawLineType, 100));

                this.pointNListView.SelectedIndexChanged += PointNListView_SelectedIndexChanged;
                nInited = true;
            }

            readPtList.Clear();
            // readPtList is a separate list holding the same point objects as ListStake, so later
            // Remove and IndexOf calls on either find the same references.
            readPtList.AddRange(Document.ProjectData.ListStake);

            if (readPtList.Count > 0)
            {
                // 默认选择最后一点，所以需要复制点位
                usePt = readPtList[readPtList.Count - 1].Clone() as StakePoint;
            }
            else
            {
                usePt = new StakePoint();
            }

            this.PtLibPath.Text = Document.ProjectData.ListStake.FileName;
            // Row 0 shows the last point of readPtList, so the newest point starts selected when
            // there is one.
            UpdateList(0);
            EnableButtons();
        }

        /// <summary>
        /// Same rules as EnableButtons: insert, delete and edit need a selected row, export needs
        /// at least one point in readPtList.
        /// </summary>
        private void PointNListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool t_EnableBtn = this.pointNListView.SelectRowIndex > -1;
            this.quadatiaButton3.Enabled = this.quadatiaButton1.Enabled = this.btnSave.Enabled = t_EnableBtn;
            this.quadatiaButton5.Enabled = this.readPtList.Count > 0;
        }

        #region 控件事件

        /// <summary>
        /// Adds the entered point at the end of both lists and appends only that point to the file.
        /// Because the view is reversed, the end of readPtList is row 0, so the new row is inserted
        /// and selected at the top.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e) // 添加
        {
            string t_title = Resources.AddNewPoint + "-" + Resources.StaticPoint;
            if (frmStakePointEditor.Instance.ShowDialog(usePt, t_title, this) == DialogResult.OK)
            {
                frmStakePointEditor.Instance.EditPoint.IsStaked = false;
                Document.ProjectData.ListStake.Add(frmStakePointEditor.Instance.EditPoint);

                Document.ProjectData.ListStake.AppendFile(frmStakePointEditor.Instance.EditPoint);
                readPtList.Add(frmStakePointEditor.Instance.EditPoint);

                this.pointNListView.Insert(0, newItem(frmStakePointEditor.Instance.EditPoint));
                this.pointNListView.SelectRowIndex = 0;
                this.pointNListView.EnSureVisible(this.pointNListView.SelectRowIndex);
                // 需重新复制点位，否则会引用上次创建的点位
                usePt = frmStakePointEditor.Instance.EditPoint.Clone() as StakePoint;
            }
        }

        /// <summary>
        /// Inserts the entered point right after the selected one. Example: 5 points with row 1
        /// selected give ptId 3; the point goes to readPtList index 4, and with 6 items that index
        /// shows at row 6 - 1 - 4 = 1, so the view inserts at the selected row and the old row 1
        /// moves down.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e) // 插入
        {
            // Row-to-index mapping for the reversed view, taken before the dialog while the row
            // count still matches readPtList.
            int ptId = this.pointNListView.LvItemCount - 1 - this.pointNListView.SelectRowIndex;
            string t_title = Resources.InsertPoint + "--" + Resources.StaticPoint;
            if (frmStakePointEditor.Instance.ShowDialog(usePt, t_title, this) == DialogResult.OK)
            {
                frmStakePointEditor.Instance.EditPoint.IsStaked = false;
                // The position in ListStake is found by reference, since after a filter readPtList
                // indexes need not match ListStake indexes; the whole file is rewritten because
                // the point is not at the end.
                Document.ProjectData.ListStake.Insert(Document.ProjectData.ListStake.IndexOf(readPtList[ptId]) + 1, frmStakePointEditor.Instance.EditPoint);
                readPtList.Insert(ptId + 1, frmStakePointEditor.Instance.EditPoint);

                this.pointNListView.Insert(this.pointNListView.SelectRowIndex, newItem(frmStakePointEditor.Instance.EditPoint));

                Document.ProjectData.ListStake.SaveFile();
                usePt = frmStakePointEditor.Instance.EditPoint.Clone() as StakePoint;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e) // 编辑
        {
            int ptId = this.pointNListView.LvItemCount - 1 - this.pointNListView.SelectRowIndex;
            // The clone is taken before the dialog because the editor receives the listed object
            // itself.
            StakePoint ptCopy = readPtList[ptId].Clone() as StakePoint;

            string t_title = Resources.EditPoint + "-" + Resources.StaticPoint;

            if (frmStakePointEditor.Instance.ShowDialog(readPtList[ptId], t_title, this) == DialogResult.OK)
            {
                // The row is rebuilt from EditPoint: the old item is removed and a new one
                // inserted at the same row index.
                this.pointNListView.RemoveAt(this.pointNListView.SelectRowIndex);
                this.pointNListView.Insert(this.pointNListView.SelectRowIndex, newItem(frmStakePointEditor.Instance.EditPoint));

                // The whole library file is rewritten with the edited values.
                Document.ProjectData.ListStake.SaveFile();
                usePt = frmStakePointEditor.Instance.EditPoint.Clone() as StakePoint;
            }
            else
            {
                // On cancel the saved clone replaces the entry, in the library as in readPtList,
                // so both keep the values they had before the dialog opened.
                Document.ProjectData.ListStake[Document.ProjectData.ListStake.IndexOf(readPtList[ptId])] = ptCopy;
                readPtList.RemoveAt(ptId);
                readPtList.Insert(ptId, ptCopy);
            }
        }

        // 删除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // This ptId serves only the single-row prompt; the loop below reassigns it for each
            // selected row.
            int ptId = this.pointNListView.LvItemCount - 1 - this.pointNListView.SelectRowIndex;
            // 多选删除
            if (this.pointNListView.SelectRowIndexList.Count == 1)
            {
                string t_str = Resources.Delete + Resources.PointName + "？" + readPtList[ptId].PointName;
                if (MessageBox.Show(t_str, Resources.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show(Resources.Delete + Resources.Area_Point, Resources.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
            }

            // Points and rows are gathered before any removal, since removing first would shift
            // the row-to-index mapping used for the later selections.
            List<StakePoint> removePoints = new List<StakePoint>();
            List<int> rows = new List<int>();

            // 第一步标记删除
            for (int i = 0; i < this.pointNListView.SelectRowIndexList.Count; i++)
            {
                ptId = this.pointNListView.LvItemCount - 1 - this.pointNListView.SelectRowIndexList[i];
                removePoints.Add(readPtList[ptId]);
                rows.Add(this.pointNListView.SelectRowIndexList[i]);
            }

            // 开始删除
            foreach (var rmpt in removePoints)
            {
                // Removal is by reference, so each selected object leaves both lists even where
                // readPtList is a filtered subset.
                Document.ProjectData.ListStake.Remove(rmpt);
                this.readPtList.Remove(rmpt);
            }

            // Each selected row is removed on its own, from the highest row down, so earlier
            // removals do not shift rows still to be removed.
            rows.Sort();
            for (int i = rows.Count - 1; i > -1; i--)
            {
                this.pointNListView.RemoveAt(rows[i]);
            }

            // ptId now belongs to the last entry of SelectRowIndexList; when that point's list
            // index was 1 or more the selection moves up one row, otherwise it is cleared.
            if (ptId - 1 > -1)
            {
                this.pointNListView.SelectRowIndex -= 1;
                this.pointNListView.EnSureVisible(this.pointNListView.SelectRowIndex);
            }
            else
                this.pointNListView.SelectRowIndex = -1;

            // 重新写入磁盘
            Document.ProjectData.ListStake.SaveFile();

            EnableButtons();
        }

        // 筛选
        private void btnFilterEx_Click(object sender, EventArgs e)
        {
            // The filter works on a fresh copy of the whole library, not on readPtList, so each
            // filter starts from all points.
            List<StakePoint> readers = new List<StakePoint>();
            readers.AddRange(Document.ProjectData.ListStake);

            frmPointFilter t_filter = new frmPointFilter(readers);
            t_filter.Boss = this.Parent;
            // 保存上次加载时设置的状态
            if (ptFieldsShow == null)
            {
                // On the first opening the dialog's own fs and fc arrays become the stored state;
                // later openings hand the stored arrays back to the dialog.
                ptFieldsShow = t_filter.fs;
                ptCheckStaus = t_filter.fc;
            }
            else
            {
                t_filter.fs = ptFieldsShow;
                t_filter.fc = ptCheckStaus;
            }

            if (t_filter.ShowDialog() == DialogResult.OK)
            {
                // readPtList is replaced by readers, so the view and later edits, deletes and
                // exports work on the filtered points until Initialize, open or new reloads the
                // full library.
                readPtList.Clear();
                readPtList = readers;
                // Row Count - 1 is the bottom row, which shows readers[0]; with no points the
                // value -1 ends up as the selection.
                UpdateList(readPtList.Count - 1);
                EnableButtons();
                // 记录本次加载时设置的状态
                ptFieldsShow = t_filter.fs;
                ptCheckStaus = t_filter.fc;
            }
        }

        private void btnNew_Click(object sender, EventArgs e) // 新建
        {
            // Asks for a new file path, refuses one that already exists, has ListStake create the
            // file, and reloads readPtList and the path box from the collection.
            FileDialogResult t_result = new FileDialogResult();
            DialogResult t_drst = Document.SelectFile(this, false, false, string.Format(Resources.PtLibExtFilter,
                                                        QUADATIAGlobal.FileFilter.Ini_file,
                                                        QUADATIAGlobal.FileFilter.Chk_file,
                                                        QUADATIAGlobal.FileFilter.All_file,
                                                        QUADATIAGlobal.FileFilter.All_file_Detail), Resources.OpenFile, ref t_result);

            if (t_drst == DialogResult.OK)
            {
                if (File.Exists(t_result.SelectedFileFullPath))
                {
                    MessageBox.Show(Resources.NewFileNameExist);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                Document.ProjectData.ListStake.CreateFile(t_result.SelectedFileFullPath);
                readPtList = new List<StakePoint>();
                readPtList.AddRange(Document.ProjectData.ListStake);
                this.PtLibPath.Text = Document.ProjectData.ListStake.FileName;

                UpdateList(0);
                System.GC.Collect();
            }

            // The cursor reset and button update also run when the dialog is cancelled.
            Cursor.Current = Cursors.Default;
            EnableButtons();
        }

        private void btnOpen_Click(object sender, EventArgs e) // 打开
        {
            FileDialogResult t_result = new FileDialogResult();
            DialogResult t_drst = Document.SelectFile(this, true, string.Format(Resources.PtLibExtFilter,
                                                        QUADATIAGlobal.FileFilter.Ini_file,
                                                        QUADATIAGlobal.FileFilter.Chk_file,
                                                        QUADATIAGlobal.FileFilter.All_file,
                                                        QUADATIAGlobal.FileFilter.All_file_Detail), Resources.OpenFile, ref t_result);

            if (t_drst == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;

                // 读取前清空集合
                if (Document.ProjectData.ListStake == null)
                {
                    Document.ProjectData.ListStake = new StakePointCollection();
                }
                // Clearing before loading keeps old points out of the new library; for filter
                // entries other than the first nothing is loaded below, so the library stays
                // empty.
                Document.ProjectData.ListStake.Clear();

                Document.ProjectData.ListStake.FileFullPath = t_result.SelectedFileFullPath;

                // 拷贝至默认文件夹中
                string t_CopyFilePath = t_result.SelectedFileFullPath;
                // t_filePath keeps the trailing separator and t_fileName is the bare name; for
                // example D:\work\pts.ini splits into D:\work\ and pts.ini.
                int t_pos = t_CopyFilePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                string t_filePath = t_CopyFilePath.Substring(0, t_pos);
                string t_fileName = t_CopyFilePath.Substring(t_pos);
                DirectoryInfo t_fileDirectory = new DirectoryInfo(t_filePath);
                // The file is copied unless its folder sits directly inside the project path.
                // Example: with ProjectPath C:\proj, C:\proj\lib\pts.ini is used in place, while
                // D:\work\pts.ini, whose folder's parent is D:\, is copied into the point library
                // folder.
                if (t_fileDirectory.Parent == null || !t_fileDirectory.Parent.FullName.Equals(Path.GetFullPath(Document.EnvironmentSet.ProjectPath)))
                {
                    string t_toCopy = Document.EnvironmentSet.PointLibraryPath + '\\' + t_fileName;
                    if (File.Exists(t_toCopy))
                    {
                        // On a name clash a 14-digit local timestamp is inserted before the last
                        // dot, so the copy does not reuse the existing name.
                        t_toCopy = t_toCopy.Insert(t_toCopy.LastIndexOf('.'), DateTime.Now.ToString("yyyyMMddHHmmss"));
                    }
                    File.Copy(t_CopyFilePath, t_toCopy);

                    t_CopyFilePath = t_toCopy;

                    // From here on the collection points at the copy, so later saves go there
                    // rather than to the selected file.
                    Document.ProjectData.ListStake.FileFullPath = t_toCopy;
                }

                switch (t_result.SelectedFilterIndex)
                {
                    case 0:
                        // For the first filter entry, the library loads from the copy made above,
                        // or from the selected file where none was made.
                        Document.ProjectData.ListStake.FileFullPath = t_CopyFilePath;
                        Document.ProjectData.ListStake.LoadFile();
                        break;
                }

                // A new list object is built, so anything still holding the previous readPtList
                // keeps the old points.
                readPtList = new List<StakePoint>();
                readPtList.AddRange(Document.ProjectData.ListStake);
                this.PtLibPath.Text = Document.ProjectData.ListStake.FileName;
                UpdateList(0);
                System.GC.Collect();
            }
            Cursor.Current = Cursors.Default;
            EnableButtons();
        }

        /// <summary>
        /// 点库导入
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            FileDialogResult t_result = new FileDialogResult();
            // Reads the chosen text or data file through CustomInPut, given a new StakePoint and
            // the path, and takes the parsed points from its readPtList.
            DialogResult t_drst = Document.SelectFile(this, true, Resources.PTFILTER_TXT + "|" + Resources.PTFILTER_DAT + "|" + Resources.PTFILTER_ALL, Resources.LibImport, ref t_result);

            if (t_drst == DialogResult.OK)
            {
                StakePoint pt = new StakePoint();
                CustomInPut<StakePoint> cip_StakePoints = new CustomInPut<StakePoint>(pt, t_result.SelectedFileFullPath, this);

                // Imported points go to the end of both lists, so after UpdateList(0) they appear
                // at the top of the view; the whole file is then rewritten.
                readPtList.AddRange(cip_StakePoints.readPtList);

                Document.ProjectData.ListStake.AddRange(cip_StakePoints.readPtList);

                UpdateList(0);
                Document.ProjectData.ListStake.SaveFile();
            }
        }

        // 导出
        private void btnSave_Click(object sender, EventArgs e)
        {
            FileDialogResult t_result = new FileDialogResult();

            DialogResult t_drst = Document.SelectFile(this, false, string.Format(Resources.PtLibExtFilter,
                                                                        QUADATIAGlobal.FileFilter.Woc_file,
                                                                        QUADATIAGlobal.FileFilter.Chk_file,
                                                                        QUADATIAGlobal.FileFilter.All_file,
                                                                        QUADATIAGlobal.FileFilter.All_file_Detail), Resources.LibExport, ref t_result);

            if (t_drst == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;

                string fullPath = t_result.SelectedFileFullPath;

                // Export writes readPtList, which may be a filtered subset; only the first two
                // filter entries write a file, and FileMode.Create replaces any existing one.
                switch (t_result.SelectedFilterIndex)
                {
                    case 0:
                        System.IO.FileStream Fs = new System.IO.FileStream(fullPath, System.IO.FileMode.Create);
                        Fs.Seek(0, System.IO.SeekOrigin.Begin);
                        System.IO.StreamWriter sw = new StreamWriter(Fs, Document.SystemEncoding);
                        sw.Write(Resources.CesvsoftCoordinaFileOne);
                        sw.Write("7\r\n");
                        int ind = 0;
                        // Each point writes a code-20 record with y before x, then h, at 4
                        // decimals; a named point adds a code-21 record with 0.5 added to its
                        // first value and the name appended. Ids run on from 135 across both
                        // kinds: a named point A then an unnamed one give 135 (20), 136 (21, A),
                        // 137 (20).
                        int id = 135;
                        for (; ind < readPtList.Count; ind++)
                        {
                            sw.Write(@"{0}, 20, ", id);
                            sw.Write(@"{0:F4}, {1:F4}, {2:F4}", readPtList[ind].Xyh.y, readPtList[ind].Xyh.x, readPtList[ind].Xyh.h);
                            sw.Write("\r\n");
                            id += 1;
                            if (readPtList[ind].PointName.Length > 0)
                            {
                                sw.Write(@"{0}, 21, ", id);
                                sw.Write(@"{0:F4}, {1:F4}, {2:F4}", readPtList[ind].Xyh.y + 0.5, readPtList[ind].Xyh.x, readPtList[ind].Xyh.h);
                                sw.Write(@", NULL, 0, 0, 1, 2,{0},1", readPtList[ind].PointName);
                                sw.Write("\r\n");
                                id += 1;
                            }
                        }
                        sw.Write("\r\n");
                        sw.Write(Resources.CesvsoftScaleModuleDistribution);
                        sw.Flush();
                        sw.Close();
                        Fs.Close();
                        MessageBox.Show(Resources.ExportSuccess);
                        break;
                    case 1:
                        System.IO.FileStream f = new System.IO.FileStream(fullPath, System.IO.FileMode.Create);
                        f.Seek(0, System.IO.SeekOrigin.Begin);
                        System.IO.StreamWriter streamWriter = new StreamWriter(f, Document.SystemEncoding);
                        // The format repeats its one argument, so the line written is
                        // H2,2,NULL,12.
                        streamWriter.WriteLine(@"H{0},{0},NULL,1{0}", 2);
                        streamWriter.WriteLine(@"A,E,N,H");

                        for (int i = 0; i < readPtList.Count; i++)
                        {
                            // Each point line is StakePoint.ToString as it stands.
                            streamWriter.WriteLine(readPtList[i].ToString());
                        }

                        streamWriter.Flush();
                        streamWriter.Close();
                        f.Close();
                        MessageBox.Show(Resources.ExportSuccess);
                        break;
                }
                System.GC.Collect();
            }
            Cursor.Current = Cursors.Default;
            EnableButtons();
        }

        #endregion
        #region 保护方法


        #region 辅助方法
        /// <summary>
        /// Insert, delete and edit need a selected row; export needs at least one point in
        /// readPtList, even when nothing is selected.
        /// </summary>
        void EnableButtons()
        {
            bool t_EnableBtn = this.pointNListView.SelectRowIndex > -1;
            this.quadatiaButton3.Enabled = this.quadatiaButton1.Enabled = this.btnSave.Enabled = t_EnableBtn;
            this.quadatiaButton5.Enabled = this.readPtList.Count > 0;
        }
        // 页面跳转时更新
        public void UpdateList(int page)
        {
            // Rebuilds every row from readPtList, walking it from the end so row 0 is its last
            // point.
            this.pointNListView.ItemsClear();
            this.pointNListView.Reposition();

            List<CustomListViewItem> t_ptItems = new List<CustomListViewItem>();

            for (int i = readPtList.Count - 1; i > -1; i--)
            {
                t_ptItems.Add(newItem(readPtList[i]));
            }

            this.pointNListView.Add(t_ptItems);

            // page is a view row, not a readPtList index. Example: with 3 points, UpdateList(0)
            // selects readPtList[2], and a page of 3 or more leaves nothing selected.
            if (page < pointNListView.LvItemCount)
                this.pointNListView.SelectRowIndex = page;
            else
                this.pointNListView.SelectRowIndex = -1;

            this.pointNListView.Invalidate();
        }

        /// <summary>
        /// Builds one row of nine cells in header order: name, x, y and h at 6 decimals, B and L as
        /// Dms.ToString strings, the converted H at 6 decimals, the milestone and the staked text.
        /// </summary>
        public CustomListViewItem newItem(StakePoint pt)
        {
            CustomListViewItem t_item = new CustomListViewItem(pt.PointName);

            BLH t_blh = new BLH();
            // xyh2BLH fills t_blh from the point's plane coordinates; only its B, L and H are
            // shown.
            Document.xyh2BLH(pt.Xyh, ref t_blh);
            t_item.Add(pt.Xyh.x.ToString("F6"));
            t_item.Add(pt.Xyh.y.ToString("F6"));
            t_item.Add(pt.Xyh.h.ToString("F6"));
            t_item.Add(Dms.ToString(t_blh.B, Dms.StringType.Dd, false, false));
            t_item.Add(Dms.ToString(t_blh.L, Dms.StringType.Dd, false, false));
            t_item.Add(t_blh.H.ToString("F6"));

            t_item.Add(pt.Milestone.ToString());
            if (pt.IsStaked)
            {
                t_item.Add(Resources.PointHasStaked);
            }
            else
            {
                t_item.Add(Resources.PointHasNoStake);
            }

            return t_item;
        }

        /// <summary>
        /// Returns the point's index in readPtList, or -1 when it is not there; 0 comes back both
        /// for the first point and for a null or empty list, a null point or a point of another
        /// runtime type. The view shows index i at row count - 1 - i.
        /// </summary>
        public int GetPageByPoint(StakePoint p)
        {
            if (readPtList == null || p == null)
                return 0;
            if (readPtList.Count == 0)
                return 0;
            if (p.GetType() != readPtList[0].GetType())
                return 0;
            return readPtList.IndexOf(p);
        }
        #endregion

        /// <summary>
        /// Binds keys to the same handlers as the buttons: A add, E edit, D delete, S filter, N new
        /// library, and the arrow keys move within the list view.
        /// </summary>
        protected override void RegistAccelerator()
        {
            // 添加
            base.AddKey(this.quadatiaButton2, Keys.A, new EventHandler(btnInsert_Click), Resources.AddNewPoint);
            // 编辑
            base.AddKey(this.btnSave, Keys.E, new EventHandler(btnEdit_Click), Resources.EditPoint);
            // 删除
            base.AddKey(this.quadatiaButton1, Keys.D, new EventHandler(btnDelete_Click), Resources.DeletePoint);
            // 筛选
            base.AddKey(this.quadatiaButton4, Keys.S, new EventHandler(btnFilterEx_Click), Resources.PointFilter);
            // 点库新建
            base.AddKey(this.btnNew, Keys.N, new EventHandler(btnNew_Click), Resources.PtLibNew);

            // Delete is a second key for the same delete handler as D.
            base.AddKey(this.quadatiaButton1, Keys.Delete, new EventHandler(btnDelete_Click), Resources.DeletePoint);

            // 完善功能键
            base.AddKey(this.pointNListView, Keys.Left, new EventHandler(this.pointNListView.MoveLeft));
            base.AddKey(this.pointNListView, Keys.Right, new EventHandler(this.pointNListView.MoveRight));
            base.AddKey(this.pointNListView, Keys.Up, new EventHandler(this.pointNListView.MoveUp));
            base.AddKey(this.pointNListView, Keys.Down, new EventHandler(this.pointNListView.MoveDown));
        }
        #endregion

    }
}
