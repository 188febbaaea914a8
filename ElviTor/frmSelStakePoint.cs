/*
 * Runs a modal dialog that picks the next stake-out target: a point name plus X, Y and H, taken by
 * default from the project's stake list. On each setup the boxes are preloaded with the unstaked
 * point nearest a reference position, or with the next unstaked point after the last defined
 * staking point in the configured direction. The user can also pick from the point-list or graph
 * dialogs, step to the next or previous unstaked point, type a name, or search. Confirming copies
 * the boxes into the public result fields and ReturnPtIndex. Flags track the boxes: _initialized
 * means they hold an unedited stake-list point, isPresentPoint false means a typed name matched
 * nothing, and _isFirstShow mutes the name lookup while code fills them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QUADATIA.Data;


namespace ElviTor
{
    public partial class frmSelStakePoint : QUADATIA.UI.Controls.FormEx
    {
        /// <summary>
        /// 静态唯一实例
        /// </summary>
        private static frmSelStakePoint instance = null;
        /// <summary>
        /// 静态唯一实例
        /// </summary>
        public static frmSelStakePoint Instance
        {
            get
            {
                // The form is created on first access and the same object is returned on every
                // later call, so fields such as _currentPoint and the result fields keep their
                // values between shows.
                if (instance == null)
                    instance = new frmSelStakePoint();
                return instance;
            }
        }
        /// <summary>
        /// 以参考点显示对话框
        /// </summary>
        public DialogResult ShowDialog(Control boss, XYH xyh)
        {
            // The reference coordinates are copied field by field into the form's own refPoint,
            // which the nearest-point search in ShowPointInfo measures from.
            refPoint.x = xyh.x;
            refPoint.y = xyh.y;
            refPoint.h = xyh.h;
            Boss = boss;
            return base.ShowDialog();
        }
        #region 返回值
        /// <summary>
        /// 目标点点名
        /// </summary>
        public string PointName = "";
        /// <summary>
        /// 目标点X
        /// </summary>
        public double X;
        /// <summary>
        /// 目标点Y
        /// </summary>
        public double Y;
        /// <summary>
        /// 目标点H
        /// </summary>
        public double H;

        /// <summary>
        /// 目标点位置
        /// </summary>
        public int ReturnPtIndex = -1;
        #endregion
        /// <summary>
        /// 放样点索引
        /// </summary>
        int selectedIndex = -1;
        /// <summary>
        /// 参考点
        /// </summary>
        XYH refPoint = new XYH();
        /// <summary>
        /// 正在填充点位信息
        /// </summary>
        private bool _isFirstShow = false;
        /// <summary>
        /// 点名跳转过来的
        /// </summary>
        private bool isPresentPoint = true;
        /// <summary>
        /// 当前放样点
        /// </summary>
        private StakePoint _currentPoint;
        /// <summary>
        /// 进入页面时的放样点
        /// </summary>
        private StakePoint _nextPoint;
        /// <summary>
        /// 目标点是否已放样
        /// </summary>
        private bool _isStaked;
        /// <summary>
        /// 目标点取自放样点库且未被修改
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmSelStakePoint() : base()
        {
            // KeepWhenClosing is set on the shared instance, which is reused rather than rebuilt
            // for each show.
            InitializeComponent();
            KeepWhenClosing = true;
        }
        /// <summary>
        /// 额外初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // The flags are reset before ShowPointInfo fills the boxes, so nothing from an earlier
            // show is taken as a selection from the stake list.
            _isStaked = false;
            _initialized = false;
            isPresentPoint = true;
            ShowPointInfo();
        }

        private void ShowPointInfo()
        {
            // _currentPoint is snapshotted into _nextPoint here; the Cancel handler restores it,
            // so stepping with Next or Previous and then cancelling leaves the starting point for
            // the next show unchanged.
            _isFirstShow = true;
            _nextPoint = _currentPoint;
            // Nearest mode: among unstaked points, choose the one closest to refPoint in plan (X,
            // Y only).
            if (Document.SurveySet.IsStakeNearestPoint)
            {
                if (Document.ProjectData.ListStake.Count > 0)
                {
                    // The first loop finds the first unstaked point as the starting candidate; if
                    // every point is staked, index ends equal to Count.
                    int index = 0;
                    double length = 0;
                    for (index = 0; index < Document.ProjectData.ListStake.InnerList.Count; index++)
                    {
                        if (Document.ProjectData.ListStake.InnerList[index].IsStaked == false)
                        {
                            length = GetLength(refPoint.x, refPoint.y, Document.ProjectData.ListStake.InnerList[index].Xyh.x, Document.ProjectData.ListStake.InnerList[index].Xyh.y);
                            selectedIndex = index;
                            break;
                        }
                    }
                    double newlength = 0;
                    // The remaining unstaked points replace the candidate only if they are closer
                    // by more than 1e-05 in squared units, so on a tie the earlier point stays.
                    // Example: refPoint (0,0), first unstaked point at (3,4) gives 25, a later one
                    // at (1,1) gives 2; 25 - 2 > 1e-05, so the later one is chosen.
                    for (int j = index + 1; j < Document.ProjectData.ListStake.InnerList.Count; j++)
                    {
                        if (Document.ProjectData.ListStake.InnerList[j].IsStaked == false)
                        {
                            newlength = GetLength(refPoint.x, refPoint.y, Document.ProjectData.ListStake.InnerList[j].Xyh.x, Document.ProjectData.ListStake.InnerList[j].Xyh.y);

                            if (length - newlength > 1e-05)
                            {
                                length = newlength;
                                selectedIndex = j;
                            }
                        }
                    }

                    // When all points are staked nothing is shown, and selectedIndex keeps
                    // whatever value it had before.
                    if (index < Document.ProjectData.ListStake.InnerList.Count)
                    {
                        // _initialized and isPresentPoint are set after the boxes are filled,
                        // because the TextChanged handlers of these boxes clear _initialized.
                        txtPtName.Text = Document.ProjectData.ListStake.InnerList[selectedIndex].PointName;
                        txtX.Text = Document.ProjectData.ListStake.InnerList[selectedIndex].Xyh.x.ToString();
                        txtY.Text = Document.ProjectData.ListStake.InnerList[selectedIndex].Xyh.y.ToString();
                        txtH.Text = Document.ProjectData.ListStake.InnerList[selectedIndex].Xyh.h.ToString();
                        _currentPoint = Document.ProjectData.ListStake.InnerList[selectedIndex];
                        _initialized = true;
                        isPresentPoint = true;
                    }
                }
                else
                {
                    // With an empty stake list, the name is cleared and the coordinate boxes get
                    // fixed strings from the lookup.
                    txtPtName.Text = "";
                    txtX.Text = rUHBvwwu75Tn9nAqTc.u.aph(103992);
                    txtY.Text = rUHBvwwu75Tn9nAqTc.u.aph(103998);
                    txtH.Text = rUHBvwwu75Tn9nAqTc.u.aph(104004);
                }
            }
            else
            {
                // Sequential mode: find the stake point whose name equals the last defined staking
                // point, then show the first unstaked point after it in the chosen direction.
                if (Document.SurveySet.IsStakePointDefined == true)
                {
                    if (Document.SurveySet.IsStakePointPositive == true)
                    {
                        // Forward scan. It stops before the last element, since no point follows
                        // it. Only the first name match is used, because of the break after the
                        // inner loop.
                        for (int i = 0; i < Document.ProjectData.ListStake.InnerList.Count - 1; i++)
                        {
                            if (Document.ProjectData.ListStake.InnerList[i].PointName ==
                                Document.SurveySet.StakingPointPoint.PointName)
                            {
                                // If every later point is staked, the boxes and selection are left
                                // unchanged.
                                for (int j = i + 1; j < Document.ProjectData.ListStake.InnerList.Count; j++)
                                {
                                    if (Document.ProjectData.ListStake.InnerList[j].IsStaked == false)
                                    {
                                        txtPtName.Text = Document.ProjectData.ListStake.InnerList[j].PointName;
                                        txtX.Text = Document.ProjectData.ListStake.InnerList[j].Xyh.x.ToString();
                                        txtY.Text = Document.ProjectData.ListStake.InnerList[j].Xyh.y.ToString();
                                        txtH.Text = Document.ProjectData.ListStake.InnerList[j].Xyh.h.ToString();
                                        _currentPoint = Document.ProjectData.ListStake.InnerList[j];
                                        selectedIndex = j;
                                        _initialized = true;
                                        isPresentPoint = true;
                                        break;
                                    }

                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Backward scan. It stops before index 0, since no point precedes it, then
                        // walks toward the start for an unstaked point.
                        for (int i = Document.ProjectData.ListStake.InnerList.Count - 1; i > 0; i--)
                        {
                            if (Document.ProjectData.ListStake.InnerList[i].PointName ==
                                Document.SurveySet.StakingPointPoint.PointName)
                            {
                                for (int j = i - 1; j >= 0; j--)
                                {
                                    if (Document.ProjectData.ListStake.InnerList[j].IsStaked == false)
                                    {
                                        txtPtName.Text = Document.ProjectData.ListStake.InnerList[j].PointName;
                                        txtX.Text = Document.ProjectData.ListStake.InnerList[j].Xyh.x.ToString();
                                        txtY.Text = Document.ProjectData.ListStake.InnerList[j].Xyh.y.ToString();
                                        txtH.Text = Document.ProjectData.ListStake.InnerList[j].Xyh.h.ToString();
                                        _currentPoint = Document.ProjectData.ListStake.InnerList[j];
                                        selectedIndex = j;
                                        _initialized = true;
                                        isPresentPoint = true;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // No staking point has been defined yet, so the boxes are reset as for an
                    // empty list.
                    txtPtName.Text = "";
                    txtX.Text = rUHBvwwu75Tn9nAqTc.u.aph(104010);
                    txtY.Text = rUHBvwwu75Tn9nAqTc.u.aph(104016);
                    txtH.Text = rUHBvwwu75Tn9nAqTc.u.aph(104022);
                }
            }
            // The lookup suppression ends here, so later typing by the user in the name box
            // triggers the stake-list lookup again.
            _isFirstShow = false;

            RefreshDataBtnEnabled();
        }

        private double GetLength(double x1, double y1, double x2, double y2)
        {
            // Returns the squared plan distance with no square root, which keeps the ordering of
            // candidates. Example: (0,0) to (3,4) gives 25.
            return (x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2);
        }


        /// <summary>
        /// 确定放样点
        /// </summary>
        private void btnStakeComplete_Click(object sender, EventArgs e)
        {
            try
            {
                // A typed name that matched no stake point needs a Yes from the user; No returns
                // and the dialog stays open.
                if (isPresentPoint == false)
                {
                    if (MessageBox.Show(string.Format(Properties.Resources.MTNS6ojs3x(), txtPtName.Text), Properties.Resources.amc(),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        return;
                }
                // Only an unedited stake-list point gets a list index; edited or free-typed
                // coordinates return -1 and skip the staked check.
                if (_initialized == false)
                {
                    _isStaked = false;
                    ReturnPtIndex = -1;
                }
                else
                {
                    // selectedIndex must be a valid index into ListStake whenever _initialized is
                    // true.
                    _isStaked = Document.ProjectData.ListStake[selectedIndex].IsStaked;
                    ReturnPtIndex = selectedIndex;
                }
                if (_isStaked == true)
                {
                    // An already staked target asks once more; declining keeps the dialog open
                    // with nothing returned.
                    DialogResult dr2 = MessageBox.Show(Properties.Resources.BiRSYGOwxS(), Properties.Resources.amc(),
                           MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (dr2 == DialogResult.Yes)
                    {
                        PointName = txtPtName.Text;
                        // double.Parse uses the current culture. A box that does not parse throws,
                        // and the catch below shows a message, leaving the dialog open and
                        // DialogResult unset.
                        X = double.Parse(txtX.Text);
                        Y = double.Parse(txtY.Text);
                        H = double.Parse(txtH.Text);
                        // Sets the flag that ShowPointInfo checks to choose sequential mode on
                        // later shows. Assigning DialogResult then closes the modal dialog.
                        Document.SurveySet.IsStakePointDefined = true;
                        this.DialogResult = DialogResult.OK;
                    }
                    else return;
                }
                else
                {
                    PointName = txtPtName.Text;
                    X = double.Parse(txtX.Text);
                    Y = double.Parse(txtY.Text);
                    H = double.Parse(txtH.Text);
                    Document.SurveySet.IsStakePointDefined = true;
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch
            {
                MessageBox.Show(Properties.Resources.alq());
            }
        }

        private void quadatiaCancelButton_Click(object sender, EventArgs e)
        {
            // Restores the point saved by ShowPointInfo before closing with Cancel.
            _currentPoint = _nextPoint;
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnInputFromLib_Click(object sender, EventArgs e)
        {
            // Suppresses the name lookup so the chosen point's own coordinates are not overwritten
            // by a name match in the stake list.
            _isFirstShow = true;
            // Preselection index 2 applies only to this call and is put back to 0 below, whether
            // or not the user confirmed.
            frmPointFromList.Instance.DefatultListSelectIndex = 2;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtPtName.Text = frmPointFromList.Instance.ReturnPt.PointName;
                txtX.Text = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString(rUHBvwwu75Tn9nAqTc.u.aph(104028));
                txtY.Text = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString(rUHBvwwu75Tn9nAqTc.u.aph(104036));
                txtH.Text = frmPointFromList.Instance.ReturnPt.Xyh.h.ToString(rUHBvwwu75Tn9nAqTc.u.aph(104044));
                // Any returned point counts as present. _initialized becomes true only for a
                // StakePoint; for other point types it stays cleared by the TextChanged handlers,
                // so confirming returns index -1.
                isPresentPoint = true;
                if (frmPointFromList.Instance.ReturnPt is QUADATIA.Data.StakePoint)
                {
                    _initialized = true;
                    _currentPoint = frmPointFromList.Instance.ReturnPt as QUADATIA.Data.StakePoint;
                    // selectedIndex is looked up by reference in ListStake, not by name.
                    selectedIndex = Document.ProjectData.ListStake.IndexOf(_currentPoint);
                }
            }
            frmPointFromList.Instance.DefatultListSelectIndex = 0; //恢复默认值
            _isFirstShow = false;
        }

        private void btnInputFromGraph_Click(object sender, EventArgs e)
        {
            // The graph pick follows the same steps as the list pick: suppress the lookup, fill
            // the boxes, and keep a stake index only for StakePoint selections.
            _isFirstShow = true;

            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtPtName.Text = frmPointFromGraph.Instance.SelectPt.PointName;
                txtX.Text = frmPointFromGraph.Instance.SelectPt.Xyh.x.ToString(rUHBvwwu75Tn9nAqTc.u.aph(104052));
                txtY.Text = frmPointFromGraph.Instance.SelectPt.Xyh.y.ToString(rUHBvwwu75Tn9nAqTc.u.aph(104060));
                txtH.Text = frmPointFromGraph.Instance.SelectPt.Xyh.h.ToString(rUHBvwwu75Tn9nAqTc.u.aph(104068));
                isPresentPoint = true;
                if (frmPointFromGraph.Instance.SelectPt is QUADATIA.Data.StakePoint)
                {
                    _initialized = true;
                    _currentPoint = frmPointFromGraph.Instance.SelectPt as QUADATIA.Data.StakePoint;
                    selectedIndex = Document.ProjectData.ListStake.IndexOf(_currentPoint);
                }
            }

            _isFirstShow = false;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            _isFirstShow = true;

            // The start is the position of _currentPoint, or -1 when there is none. The step below
            // moves -1 to 0 in either direction.
            int index = -1;
            if (_currentPoint != null)
                index = Document.ProjectData.ListStake.IndexOf(_currentPoint);
            // The step direction follows IsStakePointPositive and is clamped to the list ends.
            // Example: Count 5 and index 4 in forward mode stays 4.
            if (Document.SurveySet.IsStakePointPositive == true)
            {
                // The button is enabled only while the stake list is non-empty (see
                // RefreshDataBtnEnabled), which keeps index within 0..Count-1 here.
                if (index < Document.ProjectData.ListStake.Count - 1)
                    index++;
                else index = Document.ProjectData.ListStake.Count - 1;
            }
            else
            {
                if (index > 0)
                    index--;
                else index = 0;
            }

            bool found = false;
            // Walks in the same direction until an unstaked point is found or an end of the list
            // is reached. _currentPoint moves with each step even when nothing is found, so the
            // next press starts from where this one stopped.
            do
            {
                _currentPoint = Document.ProjectData.ListStake[index];

                if (_currentPoint.IsStaked == false)
                {
                    found = true;
                    break;
                }
                else
                {
                    if (Document.SurveySet.IsStakePointPositive == true)
                    {
                        if (index < Document.ProjectData.ListStake.Count - 1)
                            index++;
                        else break;
                    }
                    else
                    {
                        if (index > 0)
                            index--;
                        else break;
                    }
                }
            } while (true);

            if (found)
            {
                txtPtName.Text = Document.ProjectData.ListStake[index].PointName;
                // Coordinates are set through the boxes' data property rather than as formatted
                // text.
                txtX.data = Document.ProjectData.ListStake[index].Xyh.x;
                txtY.data = Document.ProjectData.ListStake[index].Xyh.y;
                txtH.data = Document.ProjectData.ListStake[index].Xyh.h;
                selectedIndex = index;

                // Set after filling the boxes, because their change handlers clear _initialized.
                _initialized = true;
                isPresentPoint = true;
            }

            _isFirstShow = false;
        }

        /// <summary>
        /// Mirrors btnNext_Click with the directions swapped: forward mode steps toward the start,
        /// reverse mode toward the end.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            _isFirstShow = true;

            int index = -1;
            if (_currentPoint != null)
                index = Document.ProjectData.ListStake.IndexOf(_currentPoint);

            if (Document.SurveySet.IsStakePointPositive == true)
            {
                if (index > 0)
                    index--;
                else index = 0;
            }
            else
            {
                if (index < Document.ProjectData.ListStake.Count - 1)
                    index++;
                else index = Document.ProjectData.ListStake.Count - 1;
            }
            bool found = false;
            do
            {
                _currentPoint = Document.ProjectData.ListStake[index];

                if (_currentPoint.IsStaked == false)
                {
                    found = true;
                    break;
                }
                else
                {
                    if (Document.SurveySet.IsStakePointPositive == true)
                    {
                        if (index > 0)
                            index--;
                        else break;
                    }
                    else
                    {
                        if (index < Document.ProjectData.ListStake.Count - 1)
                            index++;
                        else break;
                    }

                }
            } while (true);

            if (found)
            {
                _currentPoint = Document.ProjectData.ListStake[index];
                txtPtName.Text = Document.ProjectData.ListStake[index].PointName;
                txtX.data = Document.ProjectData.ListStake[index].Xyh.x;
                txtY.data = Document.ProjectData.ListStake[index].Xyh.y;
                txtH.data = Document.ProjectData.ListStake[index].Xyh.h;
                selectedIndex = index;
                _initialized = true;
                isPresentPoint = true;
            }
            _isFirstShow = false;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Search needs a name to search for and a non-empty stake list; otherwise a
                // message is shown and nothing happens.
                if (txtPtName.Text == "")
                {
                    MessageBox.Show(Properties.Resources.BZ30XMlSGc());
                    return;
                }
                if (Document.ProjectData.ListStake.Count == 0)
                {
                    MessageBox.Show(Properties.Resources.HlO10VX1ZV());
                    return;
                }
                // An OK from the search dialog closes this form at once with the search results,
                // without the confirmation steps of btnStakeComplete_Click.
                if (frmStakeSearch.Instance.ShowDialog(this, txtPtName.Text) == DialogResult.OK)
                {
                    PointName = frmStakeSearch.Instance.pointName;
                    X = frmStakeSearch.Instance.SearchResult_X;
                    Y = frmStakeSearch.Instance.SearchResult_Y;
                    H = frmStakeSearch.Instance.SearchResult_H;
                    ReturnPtIndex = frmStakeSearch.Instance.selectIndex;
                    Document.SurveySet.IsStakePointDefined = true;
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查找出错！" + ex.Message);
            }
        }

        private void txtPtName_TextChanged(object sender, EventArgs e)
        {
            // Any change to the name drops the link to a stake-list point until a match restores
            // it.
            _initialized = false;
            if (!_isFirstShow)
            {
                // While the user is typing, the name counts as absent unless a stake point's name
                // matches it case-insensitively. Example: "p12" matches "P12". The first match in
                // list order wins and fills the coordinates.
                isPresentPoint = false;
                for (int i = 0; i < Document.ProjectData.ListStake.Count; i++)
                {
                    if (Document.ProjectData.ListStake[i].PointName.Equals(txtPtName.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        selectedIndex = i;
                        txtX.data = Document.ProjectData.ListStake[selectedIndex].Xyh.x;
                        txtY.data = Document.ProjectData.ListStake[selectedIndex].Xyh.y;
                        txtH.data = Document.ProjectData.ListStake[selectedIndex].Xyh.h;
                        _initialized = true;
                        isPresentPoint = true;
                        return;
                    }
                }
            }
        }

        private void txtX_TextChanged(object sender, EventArgs e)
        {
            // Editing X means the boxes no longer hold an untouched stake point, so confirming
            // returns index -1 and skips the staked check.
            _initialized = false;
        }

        private void txtY_TextChanged(object sender, EventArgs e)
        {
            // Editing Y has the same effect as editing X.
            _initialized = false;
        }

        private void txtH_TextChanged(object sender, EventArgs e)
        {
            // Editing H has the same effect as editing X.
            _initialized = false;
        }

        private void RefreshDataBtnEnabled()
        {
            // Next and Previous need stake points. The list and graph pickers are enabled when any
            // of the stake, store or control lists has points. ShowPointInfo calls this method
            // when it finishes.
            btnNext.Enabled = btnPrevious.Enabled = Document.ProjectData.ListStake.Count > 0;
            btnInputFromGraph.Enabled = btnInputFromLib.Enabled = (Document.ProjectData.ListStake.Count > 0 || Document.ProjectData.ListStore.Count > 0 || Document.ProjectData.ListControl.Count > 0);
        }

        /// <summary>
        /// 功能按键注册
        /// </summary>
        protected override void RegistAccelerator()
        {
            // The keyboard shortcuts call the same handlers as the buttons: L and T for the
            // pickers, Enter to confirm, Escape to cancel.
            this.AddKey(btnInputFromLib, Keys.L, new EventHandler(btnInputFromLib_Click), Properties.Resources.bsG9w3SWLH());
            this.AddKey(this.btnInputFromGraph, Keys.T, new EventHandler(btnInputFromGraph_Click), Properties.Resources.mPM90DvsHl());
            this.AddKey(this.quadatiaButton1, Keys.Return, new EventHandler(btnStakeComplete_Click));
            this.AddKey(this.btnClose, Keys.Escape, new EventHandler(quadatiaCancelButton_Click));
        }
        /// <summary>
        /// 资源释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, and then the base
            // form releases its own resources.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelStakePoint));
            this.btnClose = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton1 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtPtName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnInputFromGraph = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnInputFromLib = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnPrevious = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnNext = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSearch = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AsSwitch = false;
            this.btnClose.ButtonBackground = ((System.Drawing.Image)(resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(104112))));
            this.btnClose.ButtonBorder = true;
            this.btnClose.ButtonBorderColor = System.Drawing.Color.White;
            this.btnClose.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnClose.ButtonBorderWidth = 1;
            this.btnClose.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnClose.ButtonTransparanceBackground = true;
            this.btnClose.Checked = false;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.FlatApperance = false;
            resources.ApplyResources(this.btnClose, rUHBvwwu75Tn9nAqTc.u.aph(104166));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Name = rUHBvwwu75Tn9nAqTc.u.aph(104186);
            this.btnClose.Tag = rUHBvwwu75Tn9nAqTc.u.aph(104206);
            this.btnClose.Click += new System.EventHandler(this.quadatiaCancelButton_Click);
            // 
            // quadatiaButton1
            // 
            this.quadatiaButton1.AsSwitch = false;
            this.quadatiaButton1.ButtonBackground = ((System.Drawing.Image)(resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(104232))));
            this.quadatiaButton1.ButtonBorder = true;
            this.quadatiaButton1.ButtonBorderColor = System.Drawing.Color.White;
            this.quadatiaButton1.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton1.ButtonBorderWidth = 1;
            this.quadatiaButton1.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton1.ButtonTransparanceBackground = true;
            this.quadatiaButton1.Checked = false;
            this.quadatiaButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton1.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton1, rUHBvwwu75Tn9nAqTc.u.aph(104278));
            this.quadatiaButton1.ForeColor = System.Drawing.Color.White;
            this.quadatiaButton1.Name = rUHBvwwu75Tn9nAqTc.u.aph(104290);
            this.quadatiaButton1.Tag = rUHBvwwu75Tn9nAqTc.u.aph(104302);
            this.quadatiaButton1.Click += new System.EventHandler(this.btnStakeComplete_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, rUHBvwwu75Tn9nAqTc.u.aph(104328));
            this.label1.Name = rUHBvwwu75Tn9nAqTc.u.aph(104344);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, rUHBvwwu75Tn9nAqTc.u.aph(104360));
            this.label2.Name = rUHBvwwu75Tn9nAqTc.u.aph(104376);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, rUHBvwwu75Tn9nAqTc.u.aph(104392));
            this.label5.Name = rUHBvwwu75Tn9nAqTc.u.aph(104408);
            // 
            // txtY
            // 
            this.txtY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtY.CaptionText = "";
            this.txtY.data = 0;
            this.txtY.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtY, rUHBvwwu75Tn9nAqTc.u.aph(104424));
            this.txtY.Max = 1.7976931348623157E+308;
            this.txtY.Min = -2147483648;
            this.txtY.Name = rUHBvwwu75Tn9nAqTc.u.aph(104434);
            this.txtY.Sign = true;
            this.txtY.Tag = rUHBvwwu75Tn9nAqTc.u.aph(104444);
            this.txtY.TextChanged += new System.EventHandler(this.txtY_TextChanged);
            // 
            // txtX
            // 
            this.txtX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtX.CaptionText = "";
            this.txtX.data = 0;
            this.txtX.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtX, rUHBvwwu75Tn9nAqTc.u.aph(104450));
            this.txtX.Max = 1.7976931348623157E+308;
            this.txtX.Min = -2147483648;
            this.txtX.Name = rUHBvwwu75Tn9nAqTc.u.aph(104460);
            this.txtX.Sign = true;
            this.txtX.Tag = rUHBvwwu75Tn9nAqTc.u.aph(104470);
            this.txtX.TextChanged += new System.EventHandler(this.txtX_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, rUHBvwwu75Tn9nAqTc.u.aph(104476));
            this.label3.Name = rUHBvwwu75Tn9nAqTc.u.aph(104492);
            // 
            // txtH
            // 
            this.txtH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtH.CaptionText = "";
            this.txtH.data = 0;
            this.txtH.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtH, rUHBvwwu75Tn9nAqTc.u.aph(104508));
            this.txtH.Max = 1.7976931348623157E+308;
            this.txtH.Min = -2147483648;
            this.txtH.Name = rUHBvwwu75Tn9nAqTc.u.aph(104518);
            this.txtH.Sign = true;
            this.txtH.Tag = rUHBvwwu75Tn9nAqTc.u.aph(104528);
            this.txtH.TextChanged += new System.EventHandler(this.txtH_TextChanged);
            // 
            // txtPtName
            // 
            this.txtPtName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPtName.CaptionText = "";
            this.txtPtName.data = 0;
            this.txtPtName.InputType = QUADATIA.UI.InputType.Text;
            resources.ApplyResources(this.txtPtName, rUHBvwwu75Tn9nAqTc.u.aph(104534));
            this.txtPtName.Max = 0;
            this.txtPtName.Min = 0;
            this.txtPtName.Name = rUHBvwwu75Tn9nAqTc.u.aph(104554);
            this.txtPtName.Sign = true;
            this.txtPtName.Tag = rUHBvwwu75Tn9nAqTc.u.aph(104574);
            this.txtPtName.TextChanged += new System.EventHandler(this.txtPtName_TextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, rUHBvwwu75Tn9nAqTc.u.aph(104580));
            this.label7.Name = rUHBvwwu75Tn9nAqTc.u.aph(104596);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, rUHBvwwu75Tn9nAqTc.u.aph(104612));
            this.label10.Name = rUHBvwwu75Tn9nAqTc.u.aph(104628);
            // 
            // btnInputFromGraph
            // 
            this.btnInputFromGraph.AsSwitch = false;
            this.btnInputFromGraph.ButtonBackground = ((System.Drawing.Image)(resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(104644))));
            this.btnInputFromGraph.ButtonBorder = true;
            this.btnInputFromGraph.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnInputFromGraph.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnInputFromGraph.ButtonBorderWidth = 1;
            this.btnInputFromGraph.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnInputFromGraph.ButtonTransparanceBackground = false;
            this.btnInputFromGraph.Checked = false;
            this.btnInputFromGraph.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInputFromGraph.FlatApperance = false;
            resources.ApplyResources(this.btnInputFromGraph, rUHBvwwu75Tn9nAqTc.u.aph(104700));
            this.btnInputFromGraph.Name = rUHBvwwu75Tn9nAqTc.u.aph(104722);
            this.btnInputFromGraph.Click += new System.EventHandler(this.btnInputFromGraph_Click);
            // 
            // btnInputFromLib
            // 
            this.btnInputFromLib.AsSwitch = false;
            this.btnInputFromLib.ButtonBackground = ((System.Drawing.Image)(resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(104744))));
            this.btnInputFromLib.ButtonBorder = true;
            this.btnInputFromLib.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnInputFromLib.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnInputFromLib.ButtonBorderWidth = 1;
            this.btnInputFromLib.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnInputFromLib.ButtonTransparanceBackground = false;
            this.btnInputFromLib.Checked = false;
            this.btnInputFromLib.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInputFromLib.FlatApperance = false;
            resources.ApplyResources(this.btnInputFromLib, rUHBvwwu75Tn9nAqTc.u.aph(104790));
            this.btnInputFromLib.Name = rUHBvwwu75Tn9nAqTc.u.aph(104802);
            this.btnInputFromLib.Click += new System.EventHandler(this.btnInputFromLib_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.AsSwitch = false;
            this.btnPrevious.ButtonBackground = ((System.Drawing.Image)(resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(104814))));
            this.btnPrevious.ButtonBorder = true;
            this.btnPrevious.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnPrevious.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnPrevious.ButtonBorderWidth = 1;
            this.btnPrevious.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnPrevious.ButtonTransparanceBackground = true;
            this.btnPrevious.Checked = false;
            this.btnPrevious.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrevious.FlatApperance = false;
            resources.ApplyResources(this.btnPrevious, rUHBvwwu75Tn9nAqTc.u.aph(104878));
            this.btnPrevious.Name = rUHBvwwu75Tn9nAqTc.u.aph(104908);
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.AsSwitch = false;
            this.btnNext.ButtonBackground = ((System.Drawing.Image)(resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(104938))));
            this.btnNext.ButtonBorder = true;
            this.btnNext.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnNext.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnNext.ButtonBorderWidth = 1;
            this.btnNext.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnNext.ButtonTransparanceBackground = true;
            this.btnNext.Checked = false;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.FlatApperance = false;
            resources.ApplyResources(this.btnNext, rUHBvwwu75Tn9nAqTc.u.aph(105000));
            this.btnNext.Name = rUHBvwwu75Tn9nAqTc.u.aph(105028);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AsSwitch = false;
            this.btnSearch.ButtonBackground = ((System.Drawing.Image)(resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(105056))));
            this.btnSearch.ButtonBorder = true;
            this.btnSearch.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnSearch.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSearch.ButtonBorderWidth = 1;
            this.btnSearch.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSearch.ButtonTransparanceBackground = false;
            this.btnSearch.Checked = false;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.FlatApperance = false;
            resources.ApplyResources(this.btnSearch, rUHBvwwu75Tn9nAqTc.u.aph(105114));
            this.btnSearch.Name = rUHBvwwu75Tn9nAqTc.u.aph(105138);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // frmSelStakePoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, rUHBvwwu75Tn9nAqTc.u.aph(105162));
            this.ControlBox = false;
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnInputFromGraph);
            this.Controls.Add(this.btnInputFromLib);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtPtName);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.txtH);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.quadatiaButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = rUHBvwwu75Tn9nAqTc.u.aph(105176);
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
