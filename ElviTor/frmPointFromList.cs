/*
 * Runs a single reusable modal dialog in which the user picks one point and reads its coordinates.
 * The point comes from one of four project point lists chosen in cmbPointList, or from a point
 * file loaded for list kinds 0 to 2. Choosing a list kind fills the paged name list cmbDatas and
 * sets ReturnPt to the first named point. Picking a name raises EgetData, whose handler maps the
 * shown position back to the source list through GetListIndex. m_bIsFromFile picks project lists
 * or loaded lists, and m_bHasData decides whether UpdateDisplayPointPosition shows coordinates or
 * zeros. Callers set the list and display properties, call ShowDialog, and read ReturnPt after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace  ElviTor
{
    /// <summary>
    /// 获取点的界面
    /// </summary>
    public class frmPointFromList :  FormEx    
    {
        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbPointList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbtnXyh;
        private System.Windows.Forms.RadioButton rbtnBLH;
        private QUADATIA.UI.Controls.QUADATIAButton btnCancel;
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        private QUADATIA.UI.Controls.QUADATIAButton btnOpenPointFile;
        /// <summary>
        /// txtX_B and txtY_L show X and Y in XYH mode, or B and L in BLH mode. Their InputType is
        /// switched between Point and Bj/Lj whenever the radio buttons change.
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIATextBox txtX_B;
        private QUADATIA.UI.Controls.QUADATIATextBox txtH;
        private QUADATIA.UI.Controls.QUADATIATextBox txtY_L;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Paged list of point names. Its positions count only points whose name is not null, so
        /// they can differ from positions in the source list, and GetListIndex translates between
        /// the two.
        /// </summary>
        private PagedCombobox.PagedComboBox cmbDatas;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer's non-control components. base.Dispose(disposing) then
            // disposes the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the form's resources. cmbPointList gets four resource items,
        /// and the rest of the code treats index 0 as store points, 1 as control points, 2 as stake
        /// points and 3 as cross-section points. Only rbtnXyh has a CheckedChanged handler. That is
        /// enough because checking either radio button changes rbtnXyh's state. rbtnXyh.Checked is
        /// set before the handler is attached, so the handler does not run during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPointFromList));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPointList = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtnXyh = new System.Windows.Forms.RadioButton();
            this.rbtnBLH = new System.Windows.Forms.RadioButton();
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOpenPointFile = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtX_B = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtY_L = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbDatas = new PagedCombobox.PagedComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbPointList
            // 
            this.cmbPointList.Items.Add(resources.GetString("cmbPointList.Items"));
            this.cmbPointList.Items.Add(resources.GetString("cmbPointList.Items1"));
            this.cmbPointList.Items.Add(resources.GetString("cmbPointList.Items2"));
            this.cmbPointList.Items.Add(resources.GetString("cmbPointList.Items3"));
            resources.ApplyResources(this.cmbPointList, "cmbPointList");
            this.cmbPointList.Name = "cmbPointList";
            this.cmbPointList.SelectedIndexChanged += new System.EventHandler(this.cmbPointList_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rbtnXyh
            // 
            this.rbtnXyh.Checked = true;
            resources.ApplyResources(this.rbtnXyh, "rbtnXyh");
            this.rbtnXyh.Name = "rbtnXyh";
            this.rbtnXyh.CheckedChanged += new System.EventHandler(this.rbtnBLH_CheckedChanged);
            // 
            // rbtnBLH
            // 
            resources.ApplyResources(this.rbtnBLH, "rbtnBLH");
            this.rbtnBLH.Name = "rbtnBLH";
            // 
            // btnCancel
            // 
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCancel.ButtonBackground")));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FlatApperance = false;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AsSwitch = false;
            this.btnOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOK.ButtonBackground")));
            this.btnOK.ButtonBorder = true;
            this.btnOK.ButtonBorderColor = System.Drawing.Color.White;
            this.btnOK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOK.ButtonBorderWidth = 1;
            this.btnOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOK.ButtonTransparanceBackground = true;
            this.btnOK.Checked = false;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FlatApperance = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOpenPointFile
            // 
            this.btnOpenPointFile.AsSwitch = false;
            this.btnOpenPointFile.ButtonBackground = null;
            this.btnOpenPointFile.ButtonBorder = true;
            this.btnOpenPointFile.ButtonBorderColor = System.Drawing.Color.White;
            this.btnOpenPointFile.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOpenPointFile.ButtonBorderWidth = 1;
            this.btnOpenPointFile.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOpenPointFile.ButtonTransparanceBackground = true;
            this.btnOpenPointFile.Checked = false;
            this.btnOpenPointFile.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpenPointFile.FlatApperance = false;
            resources.ApplyResources(this.btnOpenPointFile, "btnOpenPointFile");
            this.btnOpenPointFile.Name = "btnOpenPointFile";
            this.btnOpenPointFile.Click += new System.EventHandler(this.btnOpenPointFile_Click);
            // 
            // txtX_B
            // 
            this.txtX_B.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtX_B.CaptionText = "";
            this.txtX_B.data = 0D;
            resources.ApplyResources(this.txtX_B, "txtX_B");
            this.txtX_B.InputType = InputType.Point;
            this.txtX_B.Max = double.MaxValue;
            this.txtX_B.Min = -2147483648D;
            this.txtX_B.Name = "txtX_B";
            this.txtX_B.Sign = true;
            // 
            // txtH
            // 
            this.txtH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtH.CaptionText = "";
            this.txtH.data = 0D;
            resources.ApplyResources(this.txtH, "txtH");
            this.txtH.InputType = InputType.Point;
            this.txtH.Max = double.MaxValue;
            this.txtH.Min = -2147483648D;
            this.txtH.Name = "txtH";
            this.txtH.Sign = true;
            // 
            // txtY_L
            // 
            this.txtY_L.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtY_L.CaptionText = "";
            this.txtY_L.data = 0D;
            resources.ApplyResources(this.txtY_L, "txtY_L");
            this.txtY_L.InputType = InputType.Point;
            this.txtY_L.Max = double.MaxValue;
            this.txtY_L.Min = -2147483648D;
            this.txtY_L.Name = "txtY_L";
            this.txtY_L.Sign = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmbDatas
            // 
            this.cmbDatas.Expend = false;
            resources.ApplyResources(this.cmbDatas, "cmbDatas");
            this.cmbDatas.Name = "cmbDatas";
            this.cmbDatas.Page = 1;
            this.cmbDatas.PageSize = 20;
            this.cmbDatas.SelectedIndex = -1;
            // 
            // frmPointFromList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.cmbDatas);
            this.Controls.Add(this.txtY_L);
            this.Controls.Add(this.txtH);
            this.Controls.Add(this.txtX_B);
            this.Controls.Add(this.btnOpenPointFile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rbtnBLH);
            this.Controls.Add(this.rbtnXyh);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbPointList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmPointFromList";
            this.ResumeLayout(false);
        }

        #endregion

        #region 事件
        #endregion

        #region 方法
        #endregion    
        #region 属性
        /// <summary>
        /// 是否显示为BLH坐标，false为显示XYH
        /// </summary>
        public bool IsShowBLH
        {
            // Write-only. Checking one radio button clears the other, and rbtnXyh.CheckedChanged
            // then refreshes the three text boxes. Assigning the mode that is already shown
            // changes nothing and raises no event.
            set
            {
                if (value)
                    this.rbtnBLH.Checked = true;
                else
                    this.rbtnXyh.Checked = true;
            }
        }

        /// <summary>
        /// 返回的点
        /// </summary>
        public HDPoint ReturnPt
        {
            // In project mode this is the element of the project list itself. After a file load or
            // a pick in file mode, it is the result of Clone() on the loaded element.
            get { return m_ptReturnPt; }
            set { m_ptReturnPt = value; }
        }

        /// <summary>
        /// 是否从文件加载数据
        /// </summary>
        public bool IsFromFile
        {
            // Chooses, in cmbDatas_EgetData, whether the picked index is looked up in
            // listStore/listControl/listStake or in the project lists. Initialize resets it to
            // false.
            get { return m_bIsFromFile; }
            set { m_bIsFromFile = value; }
        }

        /// <summary>
        /// 设定点来自那个文件
        /// </summary>
        public int PointListSelectIndex
        {
            // Clamps the value into the item range and then locks the list. With 4 items, 7
            // becomes 3 and -2 becomes 0. With no items the call is ignored. Setting SelectedIndex
            // raises SelectedIndexChanged only when the index actually changes.
            set
            {
                if (cmbPointList.Items.Count == 0)
                    return;

                if (value >= cmbPointList.Items.Count)
                    value = cmbPointList.Items.Count - 1;
                else if (value < 0)
                    value = 0;

                cmbPointList.SelectedIndex = value;
                cmbPointList.Enabled = false;
            }
        }

        /// <summary>
        /// 设定默认的点来自那个文件
        /// </summary>
        public int DefatultListSelectIndex
        {
            // Only the clamped value is stored, using the same rule as PointListSelectIndex.
            // Initialize applies it later to cmbPointList. The setter also re-enables the list so
            // the user may change the kind.
            get { return m_iDefatultListSelectIndex; }
            set
            {
                if (cmbPointList.Items.Count == 0)
                    return;

                if (value >= cmbPointList.Items.Count)
                    value = cmbPointList.Items.Count - 1;
                else if (value < 0)
                    value = 0;

                m_iDefatultListSelectIndex = value;
                cmbPointList.Enabled = true;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Created lazily by Instance and then reused, so the form's fields keep their state
        /// between showings.
        /// </summary>
        private static frmPointFromList m_Instance;
        private HDPoint m_ptReturnPt;
        private bool m_bIsFromFile = false;
        /// <summary>
        /// True when the current source list had entries. UpdateDisplayPointPosition shows
        /// ReturnPt's coordinates only when this is true, otherwise zeros.
        /// </summary>
        private bool m_bHasData = false;
        /// <summary>
        /// Kind of the last loaded file, stored as cmbPointList index + 1 (1 = store, 2 = control,
        /// 3 = stake). It is 0 before any load.
        /// </summary>
        private int m_iSelectFileType = 0;
        /// <summary>
        /// These collections hold points read from a file. All three are cleared before each load,
        /// so only the last loaded file is ever used.
        /// </summary>
        private QUADATIA.Data.StorePointCollection listStore = new StorePointCollection();
        private QUADATIA.Data.ControlPointCollection listControl = new ControlPointCollection();
        private QUADATIA.Data.StakePointCollection listStake = new StakePointCollection();
        private int m_iDefatultListSelectIndex = 0;

        /// <summary>
        /// 私有构造函数
        /// </summary>
        private frmPointFromList()
        {
            // Private, so Instance is the only way to get the form.
            InitializeComponent();

            //窗体关闭时不释放窗体
            this.KeepWhenClosing = true;
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        protected override void Initialize()
        {
            // Resets the dialog to project mode with the list enabled and DefatultListSelectIndex
            // selected. Any earlier PointListSelectIndex lock is therefore lifted here.
            base.Initialize();

            // EgetData is the paged list's notification that a name was picked. cmbDatas_EgetData
            // turns that into ReturnPt.
            this.cmbDatas.EgetData += new PagedCombobox.PagedComboBox.DGetData(cmbDatas_EgetData);
            cmbPointList.Enabled = true;
            IsFromFile = false;
            cmbPointList.SelectedIndex = DefatultListSelectIndex;
            // Called directly because assigning the index the list already has raises no
            // SelectedIndexChanged. This guarantees cmbDatas and ReturnPt are rebuilt from current
            // project data each time.
            cmbPointList_SelectedIndexChanged(cmbPointList, new EventArgs());
        }

        /// <summary>
        /// Returns the one shared form, creating it on first access.
        /// </summary>
        public static frmPointFromList Instance
        {
            get
            {
                if (m_Instance == null)
                    m_Instance = new frmPointFromList();
                return m_Instance;
            }
        }
        #endregion

        #region IUI接口实现

        /// <summary>
        /// 界面显示类型
        /// </summary>
        public DialogResult ShowDialog(Control boss)
        {
            // Sets the owning control and shows the form modally. The result is set by btnOK_Click
            // or btnCancel_Click.
            this.Boss = boss;
            return this.ShowDialog();
        }

        /// <summary>
        /// Maps L to loading a file, Enter to OK and Escape to Cancel, using the same handlers as
        /// the buttons.
        /// </summary>
        protected override void RegistAccelerator()
        {
            this.AddKey(btnOpenPointFile, System.Windows.Forms.Keys.L, new EventHandler(btnOpenPointFile_Click));
            this.AddKey(btnOK, System.Windows.Forms.Keys.Enter, new EventHandler(btnOK_Click));
            this.AddKey(btnCancel, System.Windows.Forms.Keys.Escape, new EventHandler(btnCancel_Click));
        }
        #endregion

        /// <summary>
        /// Rebuilds cmbDatas from the chosen project list, sets ReturnPt to its first named point
        /// and enables or disables OK. It then refreshes the text boxes. Initialize and a failed
        /// file load also call it directly.
        /// </summary>
        private void cmbPointList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.cmbPointList.SelectedIndex;
            // Index -1, when nothing is selected, also passes this test, so the load button is
            // enabled.
            if (index < 3)
            {
                this.btnOpenPointFile.Enabled = true;
            }
            else if (index == 3)
            {
                //界址点加载未实现 
                this.btnOpenPointFile.Enabled = false;

            }

            switch (index)
            {
                case 0:   //如果选择的是基准站文件
                    {
                        #region 保存的点

                        // An empty list takes the else branch: items cleared, OK disabled, and
                        // m_bHasData false, so the boxes show zeros.
                        if (Document.ProjectData.ListStore.Count > 0)
                        {
                            this.cmbDatas.GetItems().Clear();
                            List<string> ls = new List<string>();
                            for (int i = 0; i < Document.ProjectData.ListStore.Count; i++)
                            {
                                // 以防 出现 添加了 空点名 点的情况， 尤其是 在 添加坐标文件时
                                if (Document.ProjectData.ListStore[i].PointName != null)
                                {
                                    ls.Add(Document.ProjectData.ListStore[i].PointName);
                                }
                            }
                            this.cmbDatas.SetItems(ls);
                            if (ls.Count > 0)
                            {
                                // Display position 0 is mapped to the first non-null name. For
                                // names [null, "A", "B"], ls is ["A", "B"] and GetListIndex
                                // returns 1, so ReturnPt is the "A" point shown first.
                                this.cmbDatas.SelectedIndex = 0;
                                // The first point with a name is returned, matching the first
                                // listed item.
                                this.ReturnPt = Document.ProjectData.ListStore[GetListIndex(k => Document.ProjectData.ListStore[k].PointName, Document.ProjectData.ListStore.Count, 0)] as HDPoint;
                                this.btnOK.Enabled = true;
                            }

                            m_bHasData = true;
                        }
                        else
                        {
                            this.cmbDatas.ClearItem();
                            this.btnOK.Enabled = false;
                            m_bHasData = false;
                        }

                        #endregion
                    }
                    break;
                case 1:  //如果选择的是已知点文件
                    {
                        #region 控制点文件

                        if (Document.ProjectData.ListControl.Count > 0)
                        {
                            this.cmbDatas.GetItems().Clear();
                            List<string> ls = new List<string>();
                            for (int i = 0; i < Document.ProjectData.ListControl.Count; i++)
                            {
                                // 以防 出现 添加了 空点名 点的情况， 尤其是 在 添加坐标文件时
                                if (Document.ProjectData.ListControl[i].PointName != null)
                                {
                                    ls.Add(Document.ProjectData.ListControl[i].PointName);
                                }
                            }
                            this.cmbDatas.SetItems(ls);
                            if (ls.Count > 0)
                            {
                                this.cmbDatas.SelectedIndex = 0;
                                // Same mapping as the store case, applied to the control point
                                // list.
                                this.ReturnPt = Document.ProjectData.ListControl[GetListIndex(k => Document.ProjectData.ListControl[k].PointName, Document.ProjectData.ListControl.Count, 0)];
                                this.btnOK.Enabled = true;
                            }
                            m_bHasData = true;
                        }
                        else
                        {
                            this.cmbDatas.ClearItem();
                            this.btnOK.Enabled = false;
                            m_bHasData = false;
                        }

                        #endregion
                    }
                    break;
                case 2:  //如果选择的是放样点文件
                    {
                        #region 放样点文件

                        if (Document.ProjectData.ListStake.Count > 0)
                        {
                            this.cmbDatas.GetItems().Clear();
                            List<string> ls = new List<string>();
                            for (int i = 0; i < Document.ProjectData.ListStake.Count; i++)
                            {
                                // 以防 出现 添加了 空点名 点的情况， 尤其是 在 添加坐标文件时
                                if (Document.ProjectData.ListStake[i].PointName != null)
                                {
                                    ls.Add(Document.ProjectData.ListStake[i].PointName);
                                }
                            }
                            this.cmbDatas.SetItems(ls);
                            if (ls.Count > 0)
                            {
                                this.cmbDatas.SelectedIndex = 0;
                                this.ReturnPt = Document.ProjectData.ListStake[GetListIndex(k => Document.ProjectData.ListStake[k].PointName, Document.ProjectData.ListStake.Count, 0)];
                                this.btnOK.Enabled = true;
                            }
                            m_bHasData = true;
                        }
                        else
                        {
                            this.cmbDatas.ClearItem();
                            this.btnOK.Enabled = false;
                            m_bHasData = false;
                        }
                        #endregion
                    }
                    break;
                case 3:  //如果选择的是界址点文件
                    {
                        #region 界址点文件

                        if (Document.ProjectData.ListCrossSection.Count > 0)
                        {
                            this.cmbDatas.GetItems().Clear();
                            List<string> ls = new List<string>();
                            for (int i = 0; i < Document.ProjectData.ListCrossSection.Count; i++)
                            {
                                // 以防 出现 添加了 空点名 点的情况， 尤其是 在 添加坐标文件时
                                if (Document.ProjectData.ListCrossSection[i].PointName != null)
                                {
                                    ls.Add(Document.ProjectData.ListCrossSection[i].PointName);
                                }
                            }
                            this.cmbDatas.SetItems(ls);
                            if (ls.Count > 0)
                            {
                                this.cmbDatas.SelectedIndex = 0;
                                this.ReturnPt = Document.ProjectData.ListCrossSection[GetListIndex(k => Document.ProjectData.ListCrossSection[k].PointName, Document.ProjectData.ListCrossSection.Count, 0)];
                                this.btnOK.Enabled = true;
                            }
                            m_bHasData = true;
                        }
                        else
                        {
                            this.cmbDatas.ClearItem();
                            this.btnOK.Enabled = false;
                            m_bHasData = false;
                        }
                        #endregion
                    }
                    break;
            }

            // Runs after every branch, so the boxes always match the new ReturnPt or drop to zero
            // when there is no data.
            UpdateDisplayPointPosition();

            // The expanded state is checked only after the items and ReturnPt above have been
            // replaced. The flag is cleared before the control's own button handler runs.
            if (this.cmbDatas.Expend)
            {
                this.cmbDatas.Expend = false;
                this.cmbDatas.buttonList_Click(sender,  e);
            }
        }

        /// <summary>
        /// Handles a pick in the paged list by setting ReturnPt from the source that is currently
        /// active and refreshing the coordinates.
        /// </summary>
        private void cmbDatas_EgetData()
        {
            // A position among named points only, not a position in the source list.
            int selectIndex = this.cmbDatas.SelectedIndex;
         
            // When a file was loaded, the index into cmbDatas is mapped onto the loaded list,
            // skipping null names in the same way as when the list is filled.
            if (this.m_bIsFromFile)
            {
                // Case numbers here are m_iSelectFileType values, one higher than the cmbPointList
                // indices used in the project branch below. File mode stores Clone() results,
                // whereas the project branch stores the list element itself.
                switch (this.m_iSelectFileType)
                {
                    case 1: //如果选择的是基准站文件
                        this.m_ptReturnPt = (this.listStore[GetListIndex(k => this.listStore[k].PointName, this.listStore.Count, selectIndex)] as HDPoint).Clone() as HDPoint;
                        break;
                    case 2:  //如果选择的是已知点文件
                        this.m_ptReturnPt = (this.listControl[GetListIndex(k => this.listControl[k].PointName, this.listControl.Count, selectIndex)] as HDPoint).Clone() as HDPoint;
                        break;
                    case 3:  //如果选择的是放样点文件
                        this.m_ptReturnPt = (this.listStake[GetListIndex(k => this.listStake[k].PointName, this.listStake.Count, selectIndex)] as HDPoint).Clone() as HDPoint;
                        break;
                }
            }
            else
            {
                // In project mode the current list kind (0 to 3) picks the project collection.
                int index = this.cmbPointList.SelectedIndex;

                switch (index)
                {
                    case 0:   //如果选择的是基准站文件
                        this.m_ptReturnPt = Document.ProjectData.ListStore[GetListIndex(k => Document.ProjectData.ListStore[k].PointName, Document.ProjectData.ListStore.Count, selectIndex)];
                        break;
                    case 1:  //如果选择的是已知点文件
                        this.m_ptReturnPt = Document.ProjectData.ListControl[GetListIndex(k => Document.ProjectData.ListControl[k].PointName, Document.ProjectData.ListControl.Count, selectIndex)];
                        break;
                    case 2:  //如果选择的是放样点文件
                        this.m_ptReturnPt = Document.ProjectData.ListStake[GetListIndex(k => Document.ProjectData.ListStake[k].PointName, Document.ProjectData.ListStake.Count, selectIndex)];
                        break;
                    case 3:  //如果选择的是界址点文件
                        this.m_ptReturnPt = Document.ProjectData.ListCrossSection[GetListIndex(k => Document.ProjectData.ListCrossSection[k].PointName, Document.ProjectData.ListCrossSection.Count, selectIndex)];
                        break;
                }
            }

            //显示坐标
            UpdateDisplayPointPosition();
        }

        /// <summary>
        /// Runs for both radio buttons. In XYH mode the boxes take ReturnPt.Xyh directly. In BLH
        /// mode the source depends on the list kind. Values are written only when cmbDatas has
        /// items.
        /// </summary>
        private void rbtnBLH_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnXyh.Checked)
            {
                this.txtX_B.InputType = InputType.Point;
                this.txtY_L.InputType = InputType.Point;


                if (this.cmbDatas.GetItems().Count > 0)
                {
                    this.txtX_B.data = this.ReturnPt.Xyh.x;
                    this.txtY_L.data = this.ReturnPt.Xyh.y;
                    this.txtH.data = this.ReturnPt.Xyh.h;
                }
            }
            else
            {
                // Bj and Lj input types are used for latitude and longitude, in place of Point for
                // plane values.
                this.txtX_B.InputType = InputType.Bj;
                this.txtY_L.InputType = InputType.Lj;


                if (this.cmbDatas.GetItems().Count > 0)
                {

                    // Store points supply Blh84 and control points supply Blh. Stake and
                    // cross-section points only have Xyh, which is converted with
                    // Document.xyh2BLH. In file mode the list is disabled after loading, so this
                    // index still matches the loaded point type.
                    int index = this.cmbPointList.SelectedIndex;
                    switch (index)
                    {
                        case 0:   
                            txtX_B.data = (ReturnPt as StorePoint).Blh84.B;
                            txtY_L.data = (ReturnPt as StorePoint).Blh84.L;
                            txtH.data = (ReturnPt as StorePoint).Blh84.H;
                            break;
                        case 1:  
                            txtX_B.data = (ReturnPt as ControlPoint).Blh.B;
                            txtY_L.data = (ReturnPt as ControlPoint).Blh.L;
                            txtH.data = (ReturnPt as ControlPoint).Blh.H;
                            break;
                        case 2:  
                        case 3:  
                            {
                                double b = 0;
                                double l = 0;
                                double h = 0;
                                // b, l and h start at 0 and receive the converted values through
                                // the ref parameters.
                                Document.xyh2BLH(ReturnPt.Xyh.x, ReturnPt.Xyh.y, ReturnPt.Xyh.h, ref b, ref l, ref h);
                                txtX_B.data = b;
                                txtY_L.data = l;
                                txtH.data = h;
                            }
                            break;
                    }

                }

            }
          
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form ends ShowDialog with OK. KeepWhenClosing keeps
            // the instance for the next use.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Asks for a point file matching the current list kind, loads it into the matching
        /// collection and switches the dialog to file mode. A failed load returns to the project
        /// list.
        /// </summary>
        private void btnOpenPointFile_Click(object sender, EventArgs e)
        {
            int selected_cmbPointList_SelectedIndex = this.cmbPointList.SelectedIndex;
            string format = string.Empty;
            // Each list kind has its own file filter. Index 3 leaves the filter empty, but the
            // load button is disabled for that kind.
            switch (selected_cmbPointList_SelectedIndex)
            {
                case 0:  // 基准站坐标站点
                    format = Properties.Resources.FullPointFileFormat;
                    break;
                case 1:  // 已知控制点
                    format = Properties.Resources.SimplePointFileFormat;
                    break;
                case 2:  // 放样点
                    format = Properties.Resources.PointFileFormat;
                    break;
                default:
                    break;
            }
            FileDialogResult opendlg = new FileDialogResult();
            // The kind-specific filter is passed together with an all-files filter. Nothing
            // changes unless the user confirms with OK.
            DialogResult result = Document.SelectFile(this, true, format, Properties.Resources.AllFileFormat, ref opendlg);
            if (result == DialogResult.OK)
            {
                // File mode is switched on before loading. The failure paths below switch it off
                // again.
                this.IsFromFile = true;
                string fileName = opendlg.SelectedFileFullPath;
                // For example, control points at index 1 give type 2, which cmbDatas_EgetData maps
                // to listControl.
                this.m_iSelectFileType = selected_cmbPointList_SelectedIndex + 1;

                // 清除 已有的所有数据
                this.listStore.Clear();
                this.listStake.Clear();
                this.listControl.Clear();

                switch (selected_cmbPointList_SelectedIndex)
                {
                    case 0:   //如果选择的是基准站文件
                        // The path is set first because LoadFile reads from FileFullPath. It
                        // returns false when loading fails.
                        this.listStore.FileFullPath = fileName;
                        if (!this.listStore.LoadFile())
                        {
                            MessageBox.Show(Properties.Resources.LoadFailed);
                            // A failed load leaves file mode and refills cmbDatas from the
                            // project data before returning.
                            this.IsFromFile = false;
                            cmbPointList_SelectedIndexChanged(cmbPointList, EventArgs.Empty);
                            return;
                        }
                        else
                        {
                            if (this.listStore.Count > 0)
                            {
                                this.cmbDatas.GetItems().Clear();
                                List<string> ls = new List<string>();
                                for (int i = 0; i < listStore.Count; i++)
                                {
                                    // 以防 出现 添加了 空点名 点的情况， 尤其是 在 添加坐标文件时
                                    if (listStore[i].PointName != null)
                                    {
                                        ls.Add(listStore[i].PointName);
                                    }
                                }

                                this.cmbDatas.SetItems(ls);
                                this.cmbDatas.SelectedIndex = 0;
                                // First named loaded point, cloned, so later picks and this
                                // initial value both come from Clone().
                                this.ReturnPt = listStore[GetListIndex(k => listStore[k].PointName, listStore.Count, 0)].Clone() as HDPoint;
                                this.btnOK.Enabled = true;
                                m_bHasData = true;
                            }
                            else
                            {
                                // A file that loads but holds no points keeps file mode on. OK is
                                // disabled and the boxes show zeros.
                                this.cmbDatas.ClearItem();
                                this.btnOK.Enabled = false;
                                m_bHasData = false;
                            }
                        }
                        break;
                    case 1:  //如果选择的是已知点文件
                        {
                            this.listControl.FileFullPath = fileName;
                            if (!this.listControl.LoadFile())
                            {
                                MessageBox.Show(Properties.Resources.LoadFailed);
                                this.IsFromFile = false;
                                cmbPointList_SelectedIndexChanged(cmbPointList, EventArgs.Empty);
                                return;
                            }
                            else
                            {
                                if (this.listControl.Count > 0)
                                {
                                    this.cmbDatas.GetItems().Clear();
                                    List<string> ls = new List<string>();
                                    for (int i = 0; i < this.listControl.Count; i++)
                                    {
                                        // 以防 出现 添加了 空点名 点的情况， 尤其是 在 添加坐标文件时
                                        if (this.listControl[i].PointName != null)
                                        {
                                            ls.Add(this.listControl[i].PointName);
                                        }
                                    }

                                    this.cmbDatas.SetItems(ls);
                                    this.cmbDatas.SelectedIndex = 0;
                                    this.ReturnPt = this.listControl[GetListIndex(k => this.listControl[k].PointName, this.listControl.Count, 0)].Clone() as HDPoint;
                                    this.btnOK.Enabled = true;
                                    m_bHasData = true;
                                }
                                else
                                {
                                    this.cmbDatas.ClearItem();
                                    this.btnOK.Enabled = false;
                                    m_bHasData = false;
                                }
                            }
                        }
                        break;
                    case 2:  //如果选择的是放样点文件
                        {
                            this.listStake.FileFullPath = fileName;
                            if (!this.listStake.LoadFile())
                            {
                                MessageBox.Show(Properties.Resources.LoadFailed);
                                this.IsFromFile = false;
                                cmbPointList_SelectedIndexChanged(cmbPointList, EventArgs.Empty);
                                return;
                            }
                            else
                            {
                                if (this.listStake.Count > 0)
                                {
                                    this.cmbDatas.GetItems().Clear();
                                    List<string> ls = new List<string>();
                                    for (int i = 0; i < this.listStake.Count; i++)
                                    {
                                        // 以防 出现 添加了 空点名 点的情况， 尤其是 在 添加坐标文件时
                                        if (this.listStake[i].PointName != null)
                                        {
                                            ls.Add(this.listStake[i].PointName);
                                        }
                                    }
                                    this.cmbDatas.SetItems(ls);
                                    this.cmbDatas.SelectedIndex = 0;
                                    this.ReturnPt = this.listStake[GetListIndex(k => this.listStake[k].PointName, this.listStake.Count, 0)].Clone() as HDPoint;
                                    this.btnOK.Enabled = true;
                                    m_bHasData = true;
                                }
                                else
                                {
                                    this.cmbDatas.ClearItem();
                                    this.btnOK.Enabled = false;
                                    m_bHasData = false;
                                }
                            }
                        }
                        break;
                    default:
                        // Reached after a file was chosen when the list index is not 0 to 2, for
                        // example -1 with nothing selected.
                        throw new Exception(Properties.Resources.UnsettedFileType);
                }

                UpdateDisplayPointPosition();
                // Locks the list kind so it stays in step with m_iSelectFileType and with the BLH
                // branch, which reads cmbPointList.SelectedIndex. Initialize unlocks it.
                this.cmbPointList.Enabled = false;
            }
        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Ends ShowDialog with Cancel. ReturnPt is left as it was, so callers should read it
            // only after OK.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 将显示序号映射为列表序号（跳过空点名）
        /// </summary>
        private static int GetListIndex(Func<int, string> nameAt, int count, int displayIndex)
        {
            // Walks the source list and counts only non-null names until displayIndex is used up.
            // For names [null, "A", null, "B"] and displayIndex 1, the nulls are skipped without
            // decrementing because && short-circuits. "A" compares 1 == 0, which is false, and
            // decrements displayIndex to 0. "B" then matches, so the result is 3.
            for (int i = 0; i < count; i++)
            {
                // The post-decrement compares first and then decrements, so display position 0
                // matches the first named entry.
                if (nameAt(i) != null && displayIndex-- == 0)
                    return i;
            }
            // Returned when count is 0 or there are fewer named entries than displayIndex + 1.
            return -1;
        }


       

        /// <summary>
        /// 更新 和点的 坐标类型 相匹配 显示的 点型坐标
        /// </summary>
        private void UpdateDisplayPointPosition()
        {

            // m_bHasData guards against an empty list. Without data the boxes are zeroed instead
            // of reading ReturnPt.
            if(m_bHasData)
            {
                if (rbtnXyh.Checked)
                {
                    this.txtX_B.data = this.ReturnPt.Xyh.x;
                    this.txtY_L.data = this.ReturnPt.Xyh.y;
                    this.txtH.data = this.ReturnPt.Xyh.h;
                }
                else
                {

                    // Uses the same per-kind BLH source as rbtnBLH_CheckedChanged: Blh84 for store
                    // points, Blh for control points, and a conversion from Xyh for kinds 2 and 3.
                    int index = this.cmbPointList.SelectedIndex;
                    switch (index)
                    {
                        case 0:
                            txtX_B.data = (ReturnPt as StorePoint).Blh84.B;
                            txtY_L.data = (ReturnPt as StorePoint).Blh84.L;
                            txtH.data = (ReturnPt as StorePoint).Blh84.H;
                            break;
                        case 1:
                            txtX_B.data = (ReturnPt as ControlPoint).Blh.B;
                            txtY_L.data = (ReturnPt as ControlPoint).Blh.L;
                            txtH.data = (ReturnPt as ControlPoint).Blh.H;
                            break;
                        case 2:
                        case 3:
                            {
                                double b = 0;
                                double l = 0;
                                double h = 0;
                                Document.xyh2BLH(ReturnPt.Xyh.x, ReturnPt.Xyh.y, ReturnPt.Xyh.h, ref b, ref l, ref h);
                                txtX_B.data = b;
                                txtY_L.data = l;
                                txtH.data = h;
                            }
                            break;
                    }
                }
            }
            else
            {
                txtX_B.data = 0;
                txtY_L.data = 0;
                txtH.data = 0;
            }
        }
    }
}
