/*
 * Collects the attributes of one surveyed point and writes them onto a copy of that point:
 * category and feature from two combo boxes, a name, an antenna height, a description and up to
 * four numeric properties. Callers go through Instance and ShowDialog(boss, pt, isEdit).
 * ShowDialog sets the edit flag, clones the point and runs Initialize, which selects the category
 * and loads descriptions from MyPointDescription.hdx. It then refills the feature list, shows the
 * coordinates and, when editing, the stored values. On OK the typed name is parsed back into the
 * running name counters on Document.MySet, which are shared with later points. The height is
 * shifted if the antenna height changed, the properties are stored as integers, a counter is
 * advanced and the sweep settings are captured.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using QUADATIA.Data;
using System.IO;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using ElviTor.Properties;

namespace ElviTor
{
    public partial class frmStorePowerPointBH : FormEx
    {
        /// <summary>
        /// Created on first access to Instance and reused afterwards, so fields such as _isEdit and
        /// presentPoint keep their values between showings until ShowDialog sets them again.
        /// </summary>
        private static frmStorePowerPointBH m_instance = null;

        /// <summary>
        /// 返回 frmStorePowerPoingBH 的唯一实例。
        /// </summary>
        public static frmStorePowerPointBH Instance
        {
            get
            {
                // The constructor is private, so this lazy creation is the only way an instance
                // comes into existence.
                if (m_instance == null)
                {
                    m_instance = new frmStorePowerPointBH();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// 显示/测量成果录入窗体外壳。
        /// </summary>
        /// <param name="boss">WinForm框架内窗体的父屏幕Control，不可为空</param>
        /// <param name="presentPt">当前点</param>
        /// <param name="isEdit">是否属于编辑成果的修改状态true/编辑点位置false/录入测量成果新点</param>
        /// <returns>
        /// DialogResult.Cancel：取消操作，不影响原有的成果。
        /// DialogResult.OK：完成录入操作, PresentPowerPoint属性对象包含当前状态的测量成果点。
        /// </returns>
        public DialogResult ShowDialog(Control boss, PowerPoint presentPt, bool isEdit)
        {
            Boss = boss;

            // Must be set before Initialize and LoadComboBox, which both branch on it to pick the
            // default category, the sweep option and the description to select.
            _isEdit = isEdit;

            // The point is cloned, so Cancel leaves the caller's point untouched. This runs before
            // Initialize, which in edit mode reads PresentPowerPoint.
            PresentPowerPoint = presentPt.Clone() as PowerPoint;

            Initialize();

            EventArgs ev = new EventArgs();
            // Initialize assigns cbItemType.SelectedIndex, but WinForms raises
            // SelectedIndexChanged only when the index really changes. Calling the handler
            // directly makes sure the feature list, property boxes and proposed name are rebuilt
            // on every showing.
            cbItemType_SelectedIndexChanged(this, ev);

            // rdoGaosi starts checked. In grid mode the boxes show x, y and h; in geodetic mode
            // nbFrm_L receives B and nbFrm_B receives L.
            if (rdoGaosi.Checked)
            {
                nbFrm_L.data = PresentPowerPoint.Xyh.x;
                nbFrm_B.data = PresentPowerPoint.Xyh.y;
                nbFrm_H.data = PresentPowerPoint.Xyh.h;
            }
            else if (rdoZero.Checked)
            {
                nbFrm_L.data = PresentPowerPoint.Blh84.B;
                nbFrm_B.data = PresentPowerPoint.Blh84.L;
                nbFrm_H.data = PresentPowerPoint.Blh84.H;
            }

            // The box shows AntHeight minus the antenna's phase offset; for example, AntHeight
            // 1.80 with offset 0.06 shows 1.74.
            nbAntH.data = PresentPowerPoint.AntHeight - Document.EnvironmentSet.AntCurrent.AntSet.PhaseOffset;

            // Runs after the category handler so the stored feature and name overwrite the
            // defaults that handler just proposed.
            if (_isEdit) //编辑模式
            {
                controlshow(); //显示成果数据
            }

            // Returns whatever DialogResult btOK_Click or btCancel_Click assigns; on OK the clone
            // is read back through PresentPowerPoint.
            return base.ShowDialog();
        }

        /// <summary>
        /// 待添加的测量成果对象。
        /// </summary>
        public PowerPoint PresentPowerPoint
        {
            // Holds the clone made in ShowDialog, not the caller's object.
            get { return presentPoint; }
            set { presentPoint = value; }
        }

        /// <summary>
        /// 获取当前窗体放样点是否为扫动放样。
        /// </summary>
        public bool IsSweptStore
        {
            // Written only by btOK_Click for new points; after an edit it keeps the value from an
            // earlier showing.
            get { return _isSweepStore; }
            set { _isSweepStore = value; }
        }
        public double PerDist
        {
            // Copied from nbInterval on OK only when sweeping is checked; otherwise the previous
            // value stays.
            get { return perDist; }
            set { perDist = value; }
        }
        public double PerH
        {
            // Copied from nbEndHeight under the same condition as PerDist.
            get { return perH; }
            set { perH = value; }
        }
        public bool AntHEnabled
        {
            // Write-only switch that enables or disables the antenna height box.
            set { nbAntH.Enabled = value; }
        }

        /// <summary>
        /// Replaced by a fresh clone on every ShowDialog call.
        /// </summary>
        private PowerPoint presentPoint = new PowerPoint();


        private frmStorePowerPointBH()
        {
            InitializeComponent();
            KeepWhenClosing = true;
            // The category list is filled once. Its order must match the case numbers 0–9 used in
            // cbItemType_SelectedIndexChanged and btOK_Click, and the cast to PointType_Eldelor.
            foreach (string itemType in EldelorV1v2.PointTypes)
            {
                cbItemType.Items.Add(itemType);
            }

            // Makes PT_Z the default category used by Initialize for new points.
            Document.MySet.PresentPtType = PointType.PT_Z;
        }

        protected override void Initialize()
        {
            base.Initialize();

            // In edit mode the stored category of the point decides the selection; for a new point
            // the last category kept in Document.MySet does.
            int defaultIndex = (int)(_isEdit ? (PointType)PresentPowerPoint.PtType_BH : Document.MySet.PresentPtType);

            // Sweep storing is offered only for new points and only while a reference line is
            // selected, and it always starts unchecked.
            ckFollow.Enabled = _isEdit ? false : Document.MySet.IsRefLineSelected;
            ckFollow.Checked = false;

            // An index past the end falls back to the first category; with no categories at all
            // nothing is selected.
            if (cbItemType.Items.Count > defaultIndex)
            {
                cbItemType.SelectedIndex = (int)defaultIndex;
            }
            else
            {
                if (cbItemType.Items.Count > 0)
                {
                    cbItemType.SelectedIndex = 0;
                }
            }

            // Called last because it reads _isEdit and presentPoint.Description.
            LoadComboBox(); //加载组合框控件信息。

        }

        protected override void RegistAccelerator()
        {
            // Keyboard shortcuts: A opens antenna settings, C checks the name, Enter confirms,
            // Escape cancels.
            AddKey(this.btAdd, Keys.A, btAdd_Click);
            AddKey(this.btCheckName, Keys.C, nbLName_Click);
            AddKey(this.btOK, Keys.Enter, btOK_Click);
            AddKey(this.btCancel, Keys.Escape, btCancel_Click);
        }

        /// <summary>
        /// Fills the feature list for the chosen category and shows only the property boxes that
        /// category uses. Cases 0–1 show none, cases 2, 3, 4, 7 and 8 show properties 0–1, cases
        /// 5–6 show 0–2, and case 9 shows all four. The save switch in btOK_Click mirrors these
        /// groups.
        /// </summary>
        private void cbItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbItemName.Items.Clear();
            int itemType = cbItemType.SelectedIndex;
            switch (itemType)
            {
                case 0:
                    foreach (Features item in EldelorV1v2.BH_FH)
                    {
                        cbItemName.Items.Add(item.StringForShow);
                    }
                    _nbInvisible();
                    break;
                case 1:
                    foreach (Features item in EldelorV1v2.BH_JD)
                    {
                        cbItemName.Items.Add(item.StringForShow);
                    }
                    _nbInvisible();
                    break;
                case 2:
                    foreach (Features item in EldelorV1v2.BH_SKI_RESORT)
                    {
                        cbItemName.Items.Add(item.StringForShow);
                    }
                    _otherConfig();
                    label12.Text = "单位：°";
                    label21.Text = "单位：m";
                    break;

                case 3:
                    foreach (Features item in EldelorV1v2.BH_Line)
                    {
                        cbItemName.Items.Add(item.StringForShow);
                    }
                    _otherConfig();
                    label12.Text = "单位：°";
                    label21.Text = "单位：m";
                    break;

                case 4:
                    foreach (Features item in EldelorV1v2.BH_Elecreate)
                    {
                        cbItemName.Items.Add(item.StringForShow);
                    }
                    _otherConfig();
                    label12.Text = "单位：°";
                    label21.Text = "单位：m";
                    break;

                case 5:
                    foreach (Features item in EldelorV1v2.BH_Route)
                    {
                        cbItemName.Items.Add(item.StringForShow);
                    }
                    _nbVisible();
                    label7.Visible = nbProperty3.Visible = false;
                    label12.Text = "单位：°";
                    label21.Text = "单位：m";
                    label1.Text = "单位：m";
                    break;

                case 6:
                    foreach (Features item in EldelorV1v2.BH_Others)
                    {
                        cbItemName.Items.Add(item.StringForShow);
                    }
                    _nbVisible();
                    label7.Visible = nbProperty3.Visible = false;
                    label12.Text = "单位：°";
                    label21.Text = "单位：m";
                    label1.Text = "单位：m";
                    break;
                case 7:
                    foreach (Features item in EldelorV1v2.ClearWay)
                    {
                        cbItemName.Items.Add(item.StringForShow);
                    }
                    _otherConfig();
                    label12.Text = "单位:°";
                    label21.Text = "单位：m";
                    break;
                case 8:
                    foreach (Features item in EldelorV1v2.BH_Pipeline)
                    {
                        cbItemName.Items.Add(item.StringForShow);
                    }
                    _otherConfig();
                    label12.Text = "单位：°";
                    label21.Text = "单位：m";
                    break;
                case 9:
                    foreach (Features item in EldelorV1v2.BH_Optical_Cable)
                    {
                        cbItemName.Items.Add(item.StringForShow);
                    }
                    _nbVisible();
                    label12.Text = "单位：°";
                    label21.Text = "单位：m";
                    label7.Text = "单位：cm";
                    label1.Text = "单位：m";
                    break;
            }
            // Items.Clear has reset the selection to -1, so this assignment always raises
            // cbItemName_SelectedIndexChanged and proposes a fresh name. It needs at least one
            // feature in the list.
            cbItemName.SelectedIndex = 0;

        }


        private void cbItemName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Category 0 keeps two counters: the first feature uses the Z prefix and number, every
            // other feature uses the J pair. All other categories share one counter. For example,
            // prefix "Z" with ID 12 proposes "Z12".
            if (cbItemType.SelectedIndex == 0)
            {
                //设置点名
                if (cbItemName.SelectedIndex == 0)
                    nbName.Text = (string.Format("{0}{1}", Document.MySet.PointZName, Document.MySet.PointZID));
                else
                    nbName.Text = (string.Format("{0}{1}", Document.MySet.PointJName, Document.MySet.PointJID));
            }
            else
            {
                nbName.Text = (string.Format("{0}{1}", Document.MySet.PointOtherName, Document.MySet.PointOtherID));
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Name and antenna height are both required; nothing is changed before this check
            // passes.
            if (nbName.Text.Length < 1 || nbAntH.Text.Length < 1)
            {
                MessageBox.Show(Resources.InputIncompleteMessage());
                return;
            }

            bool isParseSuccess = false;

            // ParseName writes straight into the same counter pair used to propose names, so the
            // next proposal continues from whatever name the user typed.
            if (cbItemType.SelectedIndex == 0)
            {
                if (cbItemName.SelectedIndex == 0)
                {
                    isParseSuccess = Document.ParseName(nbName.Text, out Document.MySet.PointZID, out Document.MySet.PointZName);
                }
                else
                {
                    isParseSuccess = Document.ParseName(nbName.Text, out Document.MySet.PointJID, out Document.MySet.PointJName);
                }
            }
            else
            {
                isParseSuccess = Document.ParseName(nbName.Text, out Document.MySet.PointOtherID, out Document.MySet.PointOtherName);
            }
            if (!isParseSuccess)
            {
                MessageBox.Show("点名格式解析失败，无法继录！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // The combo index is cast directly to the category enum, which relies on the list
            // order set in the constructor.
            presentPoint.PtType_BH = (PointType_Eldelor)cbItemType.SelectedIndex;
            presentPoint.PointName = nbName.Text;
            presentPoint.PointNewName = nbName.Text;
            presentPoint.Description = cbItemDescription.Text;

            #region 天线高换算

            // Runs only when the antenna height changed. The new pole height is stored, the WGS84
            // height is shifted by the old AntHeight minus the new AntH, and grid coordinates are
            // recomputed. AntHeight is updated last because the shift needs the old value.
            // Example: old 2.0 and new 1.5 raise H by 0.5.
            if (nbAntH.data != Document.EnvironmentSet.AntCurrent.PoleVerticalHeight)
            {
                Document.EnvironmentSet.AntCurrent.PoleVerticalHeight = nbAntH.data;

                presentPoint.Blh84.H = presentPoint.Blh84.H + (presentPoint.AntHeight - Document.EnvironmentSet.AntCurrent.AntH);

                Document.BLH2XYh(presentPoint.Blh84, ref presentPoint.Xyh);

                presentPoint.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
            }
            #endregion
            #region 保存数据
            // Properties are stored as integers in thousandths, and the cast truncates, so 0.5
            // becomes 500 and 2.0007 becomes 2000. Categories 0 and 1 leave Properties untouched.
            switch (cbItemType.SelectedIndex)
            {
                case 2:
                case 3:
                case 4:
                case 7:
                case 8:
                    presentPoint.Properties[0] = (int)(nbProperty0.data * 1000);
                    presentPoint.Properties[1] = (int)(nbProperty1.data * 1000);
                    break;
                case 5:
                case 6:
                    presentPoint.Properties[0] = (int)(nbProperty0.data * 1000);
                    presentPoint.Properties[1] = (int)(nbProperty1.data * 1000);
                    presentPoint.Properties[2] = (int)(nbProperty2.data * 1000);
                    break;
                case 9:
                    presentPoint.Properties[0] = (int)(nbProperty0.data * 1000);
                    presentPoint.Properties[1] = (int)(nbProperty1.data * 1000);
                    presentPoint.Properties[2] = (int)(nbProperty2.data * 1000);
                    presentPoint.Properties[3] = (int)(nbProperty3.data * 1000);
                    break;
            }
            #endregion

            // Built from both indexes; controlshow later reads EldelorItem.Index back into
            // cbItemName.
            presentPoint.EldelorItem = EldelorV1v2.GetEldelorItem(cbItemType.SelectedIndex, cbItemName.SelectedIndex);

            // 点号自动递增
            if (cbItemType.SelectedIndex == 0)
            {
                // Advances the counter that ParseName has just set, so the next proposed name is
                // one higher. This also happens when editing.
                if (cbItemName.SelectedIndex == 0)
                {
                    Document.MySet.PointZID++;
                }
                else
                {
                    Document.MySet.PointJID++;
                }
            }
            else
            {
                Document.MySet.PointOtherID++;
            }
            //扫动放样
            if (!_isEdit)
            {
                // Sweep settings are taken only for new points; in edit mode the earlier values
                // remain.
                _isSweepStore = ckFollow.Checked;
                if (_isSweepStore)
                {
                    this.perDist = nbInterval.data;
                    this.perH = nbEndHeight.data;
                }
            }

            // Assigning DialogResult closes the modal dialog, and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // A new antenna manager and frame are built on every click, and the wait cursor covers
            // only their construction.
            Cursor.Current = Cursors.WaitCursor;
            ctlAntennaManager ctlAnt = new ctlAntennaManager();
            frmFrame frmFr = new frmFrame(ctlAnt);
            // The frame's OK button also triggers the manager's save through
            // antennaSettingOk_Click.
            frmFr.btOK.Click += new EventHandler(antennaSettingOk_Click);
            Cursor.Current = Cursors.Default;
            frmFr.Caption = Resources.AntennaSettingCaption();
            frmFr.Boss = this;
            if (frmFr.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // If the user confirms, the displayed height moves by the old box value minus the new
            // pole height. The point's height and grid coordinates are then corrected in the same
            // way as in btOK_Click.
            nbFrm_H.data += (nbAntH.data - Document.EnvironmentSet.AntCurrent.PoleVerticalHeight);
            nbAntH.data = Document.EnvironmentSet.AntCurrent.PoleVerticalHeight;
            presentPoint.Blh84.H = presentPoint.Blh84.H + (presentPoint.AntHeight - Document.EnvironmentSet.AntCurrent.AntH);
            Document.BLH2XYh(presentPoint.Blh84, ref presentPoint.Xyh);
            presentPoint.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
            return;
        }
        private void antennaSettingOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is expected to be the frame's OK button, two parents below the
                // frmFrame. Any other layout returns quietly, and any exception from saving is
                // swallowed.
                frmFrame par = (sender as Control).Parent.Parent as frmFrame;
                if (par == null)
                {
                    return;
                }
                ctlAntennaManager ctlAntHSetting = par.InnerControl as ctlAntennaManager;
                if (ctlAntHSetting == null)
                {
                    return;
                }
                ctlAntHSetting.btSave_Click(ctlAntHSetting.btSave, e);
            }
            catch
            {
            }
        }
        private void rdoZero_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged when the choice flips, so each handler acts
            // only for the button that became checked.
            if (rdoZero.Checked)
            {
                label5.Text = "B(纬度):";
                label8.Text = "L(经度):";
                // nbFrm_L now holds latitude B and nbFrm_B holds longitude L, both taken from the
                // WGS84 coordinates of the point.
                nbFrm_L.InputType = InputType.Latitude;
                nbFrm_B.InputType = InputType.Longitude;
                nbFrm_L.data = presentPoint.Blh84.B;
                nbFrm_B.data = presentPoint.Blh84.L;
                nbFrm_H.data = presentPoint.Blh84.H;
            }
        }

        private void rdoGaosi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoGaosi.Checked)
            {
                label5.Text = "x(北坐标):";
                label8.Text = "y(东坐标):";
                // Returns the boxes to plain numbers showing the grid x, y and h.
                nbFrm_L.InputType = InputType.FloatNumber;
                nbFrm_B.InputType = InputType.FloatNumber;
                nbFrm_L.data = presentPoint.Xyh.x;
                nbFrm_B.data = presentPoint.Xyh.y;
                nbFrm_H.data = presentPoint.Xyh.h;
            }
        }
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void nbLName_Click(object sender, EventArgs e)
        {
            // Reports the first project point whose name matches exactly under string.CompareTo,
            // which is culture-sensitive; it changes nothing.
            foreach (PowerPoint item in Document.ProjectData.ListPowerPoint)
            {
                if (item.PointName.CompareTo(nbName.Text) == 0)
                {
                    MessageBox.Show("测量成果点名冲突，请调整目标点号！");
                    return;
                }
            }
            MessageBox.Show("点名检查通过。");
        }
        private void ckFollow_CheckStateChanged(object sender, EventArgs e)
        {
            // Interval and end height can be edited only while sweeping is checked.
            nbInterval.Enabled = nbEndHeight.Enabled = ckFollow.Checked;
        }
        private void btnColumnDirection_Click(object sender, EventArgs e)
        {
            // Shortcuts are switched off while the input box is open and switched back on along
            // every exit path.
            AcceleratorManager.Enabled = false;
            MyInputBox.CaptionText = Resources.PointDescriptionCaption();
            MyInputBox.InputText = "";
            MyInputBox.InputType = InputType.Text;
            MyInputBox.Boss = this;
            if (MyInputBox.ShowDialog() == DialogResult.OK)
            {
                // The empty check runs on the untrimmed text.
                if (MyInputBox.InputText == string.Empty)
                {
                    AcceleratorManager.Enabled = true;
                    return;
                }

                MyInputBox.InputText = MyInputBox.InputText.Trim();
                cbItemDescription.Items.Add(MyInputBox.InputText);
                // The new description is added to the list and selected at once, before it is
                // saved to the file.
                cbItemDescription.SelectedIndex = cbItemDescription.Items.Count - 1;

                bool canAppend = true;
                // Checks whether the file already ends with CRLF. If its last two characters
                // contain no line break, an extra WriteLine first ends that line so the new entry
                // is not joined to it. Files of two characters or fewer count as ready to append.
                if (File.Exists(QUADATIA.QUADATIA_IO.CurrentPath + "MyPointDescription.hdx"))
                {
                    StreamReader sr = File.OpenText(QUADATIA.QUADATIA_IO.CurrentPath + @"MyPointDescription.hdx");
                    string contents = sr.ReadToEnd();
                    if (contents.Length > 2)
                    {
                        if (contents.Substring(contents.Length - 2).IndexOf("\r\n") != -1)
                            canAppend = true;
                        else
                            canAppend = false;
                    }
                    sr.Close();
                }

                StreamWriter sw = new StreamWriter(QUADATIA.QUADATIA_IO.CurrentPath + "MyPointDescription.hdx", true, Encoding.Default);
                if (!canAppend)
                    sw.WriteLine();
                sw.WriteLine(MyInputBox.InputText);
                sw.Close();
            }
            AcceleratorManager.Enabled = true;
        }
        /// <summary>
        /// 显示点成果信息。
        /// </summary>
        private void controlshow()
        {
            // The handler is detached so that selecting the stored feature does not replace the
            // name with a fresh proposal; it is reattached right after.
            cbItemName.SelectedIndexChanged -= cbItemName_SelectedIndexChanged;
            cbItemName.SelectedIndex = presentPoint.EldelorItem.Index;
            cbItemName.SelectedIndexChanged += cbItemName_SelectedIndexChanged;
            nbName.Text = presentPoint.PointName;
            // Reverses the thousandths scaling used on save, so 1500 is shown as 1.5. Properties
            // must have at least four entries.
            nbProperty0.data = presentPoint.Properties[0] / 1000.0;
            nbProperty1.data = presentPoint.Properties[1] / 1000.0;
            nbProperty2.data = presentPoint.Properties[2] / 1000.0;
            nbProperty3.data = presentPoint.Properties[3] / 1000.0;
        }
        private void _nbInvisible()
        {
            // Hides all four property boxes and their unit labels, as used by categories 0 and 1.
            label21.Visible = label12.Visible = label7.Visible =
            label1.Visible = nbProperty1.Visible = nbProperty0.Visible =
            nbProperty3.Visible = nbProperty2.Visible = false;
        }
        private void _nbVisible()
        {
            // Shows all four property boxes; callers hide or relabel individual ones afterwards.
            label21.Visible = label12.Visible = label7.Visible =
            label1.Visible = nbProperty1.Visible = nbProperty0.Visible =
            nbProperty3.Visible = nbProperty2.Visible = true;
        }
        private void _otherConfig()
        {
            // Shows only properties 0 and 1 with their labels.
            label21.Visible = label12.Visible =
             nbProperty1.Visible = nbProperty0.Visible = true;
            label7.Visible = label1.Visible = nbProperty3.Visible = nbProperty2.Visible = false;
        }
        /// <summary>
        /// 读取配置文件中自定义的点描述信息
        /// </summary>
        private void LoadComboBox()
        {
            // Each line of MyPointDescription.hdx becomes one entry, empty lines included, read in
            // the system encoding from Document.
            cbItemDescription.Items.Clear();
            string file = QUADATIA.QUADATIA_IO.CurrentPath + "MyPointDescription.hdx";
            if (File.Exists(file))
            {
                StreamReader sr = new StreamReader(file, Document.SystemEncoding);
                while (sr.Peek() != -1)
                {
                    string strTemp = sr.ReadLine();
                    cbItemDescription.Items.Add(strTemp);
                }
                sr.Close();
            }
            if (cbItemDescription.Items.Count > 0)
            {
                int i;
                if (_isEdit)
                {
                    // When editing, the description stored on the point is selected; for a new
                    // point the current survey default is. If it is not found, the first entry is
                    // used.
                    i = cbItemDescription.Items.IndexOf(presentPoint.Description);
                }
                else
                {
                    i = cbItemDescription.Items.IndexOf(Document.SurveySet.PointDescription);
                }
                cbItemDescription.SelectedIndex = i > -1 ? i : 0;
            }
        }
        /// <summary>
        /// Set on every ShowDialog call; it controls the default category, the sweep option, the
        /// description choice and whether stored values are shown.
        /// </summary>
        private bool _isEdit;
        private bool _isSweepStore;
        private double perDist;
        private double perH;
    }
}
