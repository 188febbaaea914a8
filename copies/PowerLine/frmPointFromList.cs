/*
 * A single reusable modal dialog lets the user pick one point from one of four sets (store,
 * control, stake or power-line points), taken either from the project's data or from a file loaded
 * through the dialog. Choosing a set in cmbSet rebuilds the paged name list through
 * UpdateComboxAndData, which selects the first name and calls CmbList_EgetData to set ReturnPt.
 * CmbList_EgetData then fills the three coordinate boxes, as XYH or BLH, through
 * rdoXYH_CheckedChanged. For power-line points the four type checkboxes filter the list, and
 * ResultPoints keeps the filtered points in list order so that a list index maps straight to a
 * point. Callers choose the set through PointListSelectIndex or DefatultListSelectIndex before
 * showing the dialog; Initialize applies that choice and Release forgets it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ElviTor.Properties;
using QUADATIA.UI.Controls;
using PagedCombobox;
using QUADATIA.UI;
using PagedCombobox.classes;
using System.Collections;
using QUADATIA.Data;
using QUADATIA.Common;
using QUADATIA.UI.Mapper;

namespace ElviTor
{
    /// <summary>
    /// 点列表选点界面 
    /// </summary>
    public partial class frmPointFromList : FormEx
    {
        /// <summary>
        /// Created on the first read of Instance, after which the same object is returned, so every
        /// instance field below, including points loaded from files, stays with that object between
        /// showings.
        /// </summary>
        private static frmPointFromList _instance;
        /// <summary>
        /// 单例本体
        /// </summary>
        public static frmPointFromList Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmPointFromList();

                }
                return _instance;
            }
        }

        #region Fields
        /// <summary>
        /// True once a caller has chosen the set since the last Release; while it is false,
        /// Initialize falls back to set 3.
        /// </summary>
        private bool DefaultIndexSetted;
        private HDPoint _returnPt;
        /// <summary>
        /// These four collections hold only points read from files by OpenFile, one per set; the
        /// project's own lists are read from Document.ProjectData instead.
        /// </summary>
        private StorePointCollection storePtLib = new StorePointCollection();
        private ControlPointCollection ctrlPtLib = new ControlPointCollection();
        private StakePointCollection stakePtLib = new StakePointCollection();
        private PowerPointCollection powerPtLib = new PowerPointCollection();
        /// <summary>
        /// Filtered power-line points, appended in the same order as their names in cmbList, so
        /// cmbList index i is ResultPoints[i]; it must be cleared before each rebuild or the
        /// indexes drift.
        /// </summary>
        private List<PowerPoint> ResultPoints = new List<PowerPoint>();
        private bool _isFromFile = false;
        /// <summary>
        /// One more than the cmbSet index at the last successful file load (1 to 4), and 0 before
        /// any load; CmbList_EgetData uses it to pick the file collection.
        /// </summary>
        private int _preIndex = 0;
        /// <summary>
        /// Shared by both index setters; Initialize copies it into cmbSet.SelectedIndex.
        /// </summary>
        private int _lastSelectIndex;
        #endregion

        #region Constructors
        private frmPointFromList()
        {
            InitializeComponent();
            KeepWhenClosing = true;
        }
        #endregion

        #region Overrides
        protected override void Initialize()
        {
            base.Initialize();
            // Picking a name in the paged list runs CmbList_EgetData, which reads
            // cmbList.SelectedIndex into ReturnPt.
            this.cmbList.EgetData += CmbList_EgetData;
            // When no caller has set DefatultListSelectIndex or PointListSelectIndex since the last Release, the dialog
            // opens on set 3, the power-line points.
            if (!DefaultIndexSetted)
            {
                DefatultListSelectIndex = 3;
            }
            // Each showing starts from project data, even if the previous showing loaded a file.
            this.IsFromFile = false;
            this.ResultPoints.Clear();
            // Assigning an index equal to the current one raises no SelectedIndexChanged, so the
            // handler is called directly to be sure the list is filled.
            this.cmbSet.SelectedIndex = DefatultListSelectIndex;
            this.cmbSet_SelectedIndexChanged(cmbSet, new EventArgs());
        }

        protected override void Release()
        {
            this.DefaultIndexSetted = false;
            base.Release();
        }

        private void btnOK_Click(object b, EventArgs c)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so no Close call is needed here.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="boss"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(Control boss)
        {
            // Boss is stored before the modal loop starts.
            this.Boss = boss;
            return this.ShowDialog();
        }
        #endregion

        #region Properties
        /// <summary>
        /// 是否显示是用BLH格式显示坐标
        /// </summary>
        public bool IsShowBLH
        {
            set
            {
                // The two radio buttons share a container, so checking one unchecks the other and
                // rdoXYH's CheckedChanged handler refreshes the boxes in both directions.
                if (value)
                {
                    this.rdoBLH.Checked = true;
                }
                else
                {
                    this.rdoXYH.Checked = true;
                }
            }
        }
        /// <summary>
        /// 返回已选的点
        /// </summary>
        public HDPoint ReturnPt
        {
            get { return this._returnPt; }
            private set
            {
                this._returnPt = value;
                // OK stays disabled while no point is chosen, for example when the chosen set is
                // empty.
                this.btnOK.Enabled = value != null;
            }
        }

        /// <summary>
        /// 指示点是从文件载入还是项目数据，true从文件
        /// </summary>
        public bool IsFromFile
        {
            get { return _isFromFile; }
            set { _isFromFile = value; }
        }
        /// <summary>
        /// 设置载入点的集合
        /// </summary>
        public int PointListSelectIndex
        {
            set
            {
                if (cmbSet.Items.Count == 0)
                {
                    return;
                }
                // Out-of-range values are clamped: with 4 items, 7 becomes 3 and -2 becomes 0.
                if (value >= cmbSet.Items.Count)
                {
                    value = cmbSet.Items.Count - 1;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                cmbSet.SelectedIndex = value;
                // Locks the user to this set for the showing.
                cmbSet.Enabled = false;
                _lastSelectIndex = value;
                DefaultIndexSetted = true;
            }
        }
        /// <summary>
        /// 设置载入点集合的默认索引值
        /// </summary>
        public int DefatultListSelectIndex
        {
            get { return _lastSelectIndex; }
            set
            {
                // Marked before the empty check, so Initialize keeps its own default out even when
                // cmbSet has no items.
                DefaultIndexSetted = true;
                if (cmbSet.Items.Count == 0)
                {
                    return;
                }
                if (value >= cmbSet.Items.Count)
                {
                    value = cmbSet.Items.Count - 1;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                _lastSelectIndex = value;
                // Unlike PointListSelectIndex, this leaves the selection alone and the user free
                // to change sets; Initialize applies the stored index.
                cmbSet.Enabled = true;
            }
        }

        #endregion

        #region Event Handlers
        private void cmbSet_SelectedIndexChanged(object b, EventArgs c)
        {
            int _curSelectIndex = this.cmbSet.SelectedIndex;
            // UpdateComboxAndData(List<PowerPoint>) only appends, so the old filtered points must
            // go first.
            ResultPoints.Clear();

            // In file mode the switch reads the collections OpenFile filled, so sets never loaded
            // from a file show as empty lists.
            if (_isFromFile)
            {
                switch (_curSelectIndex)
                {
                    case 0:
                        UpdateComboxAndData(storePtLib.InnerList);
                        this.panel1.Visible = false;
                        break;
                    case 1:
                        UpdateComboxAndData(ctrlPtLib.InnerList);
                        this.panel1.Visible = false;
                        break;
                    case 2:
                        UpdateComboxAndData(stakePtLib.InnerList);
                        this.panel1.Visible = false;
                        break;
                    case 3:
                        UpdateComboxAndData(powerPtLib.InnerList);
                        // The type-filter checkboxes in panel1 are shown only for set 3.
                        this.panel1.Visible = true;
                        break;
                }
            }
            else
            {
                switch (_curSelectIndex)
                {
                    case 0:
                        UpdateComboxAndData(Document.ProjectData.ListStore.InnerList);
                        this.panel1.Visible = false;
                        break;
                    case 1:
                        UpdateComboxAndData(Document.ProjectData.ListControl.InnerList);
                        this.panel1.Visible = false;
                        break;
                    case 2:
                        UpdateComboxAndData(Document.ProjectData.ListStake.InnerList);
                        this.panel1.Visible = false;
                        break;
                    case 3:
                        UpdateComboxAndData(Document.ProjectData.ListPowerPoint.InnerList);
                        this.panel1.Visible = true;
                        break;
                }
            }

            // If the paged list is open, it is reset to closed and its button-click path is run
            // again with the new items.
            if (cmbList.Expend)
            {
                this.cmbList.Expend = false;
                this.cmbList.buttonList_Click(b, c);
            }
        }

        private void CmbList_EgetData()
        {
            int _inputIndex = this.cmbList.SelectedIndex; //当前用户选择的索引值
            if (_isFromFile)
            {
                // _preIndex is the set index plus one, so case 1 is the store set and case 4 is
                // the power-line set.
                switch (_preIndex)
                {
                    case 1:
                        ReturnPt = (HDPoint)storePtLib[_inputIndex].Clone();
                        break;
                    case 2:
                        ReturnPt = (HDPoint)ctrlPtLib[_inputIndex].Clone();
                        break;
                    case 3:
                        ReturnPt = (HDPoint)stakePtLib[_inputIndex].Clone();
                        break;
                    case 4:
                        // Power-line points come from the filtered list: with types [PT_Z,
                        // PT_FACE, PT_DirectPt] and chkZ cleared, the names are [face, direct],
                        // and index 1 gives the PT_DirectPt point rather than powerPtLib[1].
                        ReturnPt = (HDPoint)ResultPoints[_inputIndex].Clone();
                        break;
                }
            }
            else
            {
                switch (this.cmbSet.SelectedIndex)
                {
                    case 0:
                        // Project store, control and stake points are assigned as the indexer
                        // returns them, without Clone, unlike every other case here.
                        ReturnPt = this.Document.ProjectData.ListStore[_inputIndex];
                        break;
                    case 1:
                        ReturnPt = this.Document.ProjectData.ListControl[_inputIndex];
                        break;
                    case 2:
                        ReturnPt = this.Document.ProjectData.ListStake[_inputIndex];
                        break;
                    case 3:
                        ReturnPt = (HDPoint)ResultPoints[_inputIndex].Clone();
                        break;
                }
            }

            // Called whichever radio button is checked; the handler tests rdoXYH.Checked itself.
            rdoXYH_CheckedChanged(rdoXYH, new EventArgs());
        }

        private void rdoXYH_CheckedChanged(object b, EventArgs c)
        {
            if (rdoXYH.Checked)
            {
                txtB.InputType = InputType.DOUBLE;
                txtL.InputType = InputType.DOUBLE;
                if (ReturnPt != null)
                {
                    txtB.data = ReturnPt.Xyh.x;
                    txtL.data = ReturnPt.Xyh.y;
                    txtH.data = ReturnPt.Xyh.h;
                }
            }
            else
            {
                // BLH mode changes the input kinds of the B and L boxes; H keeps its kind.
                txtB.InputType = InputType.POSITIVEINTEGER;
                txtL.InputType = InputType.NEGATIVEINTEGER;
                if (ReturnPt != null)
                {
                    // Each case casts ReturnPt to the point type of the current set, so ReturnPt
                    // must have come from that same set; store and power points give Blh84, and
                    // control points give Blh.
                    switch (cmbSet.SelectedIndex)
                    {
                        case 0:
                            txtB.data = (ReturnPt as StorePoint).Blh84.B;
                            txtL.data = (ReturnPt as StorePoint).Blh84.L;
                            txtH.data = (ReturnPt as StorePoint).Blh84.H;
                            break;
                        case 1:
                            txtB.data = (ReturnPt as ControlPoint).Blh.B;
                            txtL.data = (ReturnPt as ControlPoint).Blh.L;
                            txtH.data = (ReturnPt as ControlPoint).Blh.H;
                            break;
                        case 2:
                            // Stake points carry no stored BLH here, so BLH is computed from their
                            // XYH through Document.xyh2BLH.
                            double B = 0, L = 0, H = 0;
                            Document.xyh2BLH(ReturnPt.Xyh.x, ReturnPt.Xyh.y, ReturnPt.Xyh.h, ref B, ref L, ref H);
                            txtB.data = B;
                            txtL.data = L;
                            txtH.data = H;
                            break;
                        case 3:
                            txtB.data = (ReturnPt as PowerPoint).Blh84.B;
                            txtL.data = (ReturnPt as PowerPoint).Blh84.L;
                            txtH.data = (ReturnPt as PowerPoint).Blh84.H;
                            break;
                    }

                }
            }
        }

        private void OpenFile(object sender, EventArgs e)
        {

            string _name = string.Empty;
            // Captured before the file dialog opens; it then fixes both the collection to load and
            // _preIndex.
            int _curIndex = cmbSet.SelectedIndex;
            switch (cmbSet.SelectedIndex)
            {
                case 0:
                    _name = Resources.frmPointFromList_OpenFile_所有已知点_原始数据__spt__compts;
                    break;
                case 1:
                    _name = Resources.frmPointFromList_OpenFile_所有控制点文件_rtkctrlpt__compts;
                    break;
                case 2:
                    _name = Resources.frmPointFromList_OpenFile_所有放样放线点文件_stakelinept__stkpts__compts;
                    break;
                case 3:
                    _name = Resources.frmPointFromList_OpenFile_所有定位点文件_PowerPoints__compts;
                    break;
                default:
                    break;
            }
            FileDialogResult dr = new FileDialogResult();
            DialogResult isok = Document.SelectFile(this, true, _name, Resources.frmPointFromList_OpenFile_打开文件, ref dr);
            if (isok == DialogResult.OK)
            {
                this._isFromFile = true;
                // Example: loading a file while set 2 (stake) is selected stores 3, which matches
                // case 3 in CmbList_EgetData.
                this._preIndex = _curIndex + 1;
                // cmbSet is locked so the shown set stays the one whose file was loaded.
                cmbSet.Enabled = false;
                switch (_curIndex)
                {
                    case 0:
                        LoadPoints<StorePoint>(dr.SelectedFileFullPath, storePtLib);
                        break;
                    case 1:
                        LoadPoints<ControlPoint>(dr.SelectedFileFullPath, ctrlPtLib);
                        break;
                    case 2:
                        LoadPoints<StakePoint>(dr.SelectedFileFullPath, stakePtLib);
                        break;
                    case 3:
                        LoadPoints<PowerPoint>(dr.SelectedFileFullPath, powerPtLib);
                        break;
                }
                // Rebuilds the list from the collection just loaded; a cancelled dialog leaves
                // everything unchanged.
                cmbSet_SelectedIndexChanged(cmbSet, e);
            }
        }

        private void UpdateComboxAndData(IList ptLib)
        {
            // On an empty set the list and boxes are cleared, and ReturnPt becomes null, which
            // also disables OK.
            if (ptLib.Count == 0)
            {
                cmbList.ClearItem();
                txtB.data = 0;
                txtL.data = 0;
                txtH.data = 0;
                ReturnPt = null;
                return;
            }
            else
            {
                List<string> strLib = new List<string>();
                this.cmbList.GetItems().Clear();
                // Every entry is cast to HDPoint only to read PointName.
                foreach (var item in ptLib)
                {
                    var realPoint = item as HDPoint;
                    strLib.Add(realPoint.PointName);
                }
                cmbList.SetItems(strLib);
                if (cmbList.GetItems().Count > 0)
                {
                    // The first name is selected, and CmbList_EgetData is called directly so
                    // ReturnPt and the boxes follow it.
                    cmbList.SelectedIndex = 0;
                    CmbList_EgetData();
                }
                else
                {
                    cmbList.Text = "";
                }
            }
        }
        private void UpdateComboxAndData(List<PowerPoint> ptLib)
        {
            if (ptLib.Count == 0)
            {
                cmbList.ClearItem();
                txtB.data = 0;
                txtL.data = 0;
                txtH.data = 0;
                ReturnPt = null;
                return;
            }
            cmbList.GetItems().Clear();
            List<string> selectedpts = new List<string>();
            foreach (PowerPoint item in ptLib)
            {
                // PT_FACE is shown under chkVZNot1, PT_Z under chkZ, PT_DirectPt under chkGD, and
                // every other type under chkV2.
                if (item.PointType == PointType.PT_FACE)
                {
                    if (this.chkVZNot1.Checked)
                    {
                        selectedpts.Add(item.PointName);
                        ResultPoints.Add(item);
                    }
                }
                else if (item.PointType == PointType.PT_Z)
                {
                    if (this.chkZ.Checked)
                    {
                        selectedpts.Add(item.PointName);
                        ResultPoints.Add(item);
                    }
                }
                else if (item.PointType == PointType.PT_DirectPt)
                {
                    if (this.chkGD.Checked)
                    {
                        selectedpts.Add(item.PointName);
                        ResultPoints.Add(item);
                    }
                }
                else
                {
                    if (this.chkV2.Checked)
                    {
                        selectedpts.Add(item.PointName);
                        ResultPoints.Add(item);
                    }
                }

            }
            cmbList.SetItems(selectedpts);
            if (cmbList.GetItems().Count > 0)
            {
                cmbList.SelectedIndex = 0;
                CmbList_EgetData();
            }
            else
            {
                // When the checkboxes filter out every point, the list is left with no items and
                // blank text.
                cmbList.Text = "";
            }
        }

        private void LoadPoints<T>(string _path, DataCollection<T> ptLib) where T : HDPoint
        {
            // The path is set before LoadFile, which reads into this same collection object.
            ptLib.FileFullPath = _path;
            ptLib.LoadFile();
        }

        /// <summary>
        /// 向窗体对象注册快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // L opens a file, Enter confirms and Escape cancels, through the same handlers as the
            // buttons.
            AddKey(btnLoadPts, Keys.L, new EventHandler(OpenFile));
            AddKey(btnOK, Keys.Enter, new EventHandler(btnOK_Click));
            AddKey(btnClose, Keys.Escape, new EventHandler(btnClose_Click));
        }

        #endregion

        private void chkPointType_CheckStateChanged(object sender, EventArgs e)
        {
            // All four type checkboxes share this handler; it reruns the set handler, which clears
            // ResultPoints, reapplies the filter and selects the first remaining point again.
            cmbSet_SelectedIndexChanged(sender, e);
        }
    }
}
