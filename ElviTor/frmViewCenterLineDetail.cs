/*
 * Shows a road alignment read-only in three switchable tables: intersection points, sections, and
 * control points derived from section curvatures. The constructor only builds the controls, so the
 * caller sets roadAlignment and then calls Refresh to fill all three ListViews. Refresh writes
 * each row's cells in the order the designer added that table's columns. The three toggle buttons
 * each show one panel, hide the other two, and keep each button's Checked state equal to its
 * panel's visibility. GetShortDescription formats every angle, and OK or Enter closes the dialog
 * with DialogResult.OK.
 */
using ElviTor.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ElviTor
{
    /// <summary>
    /// 查看中心线详情窗体
    /// 显示中心线交点、路段和控制点信息
    /// </summary>
    public class frmViewCenterLineDetail : QUADATIA.UI.Controls.FormEx
    {
        /// <summary>
        /// Holds the custom buttons and panels that are constructed with it, so Dispose can release
        /// them together.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 确定按钮
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        /// <summary>
        /// 路段数据面板
        /// </summary>
        private QUADATIA.UI.Controls.PanelEx panelBlockData;
        /// <summary>
        /// 路段列表视图
        /// </summary>
        public ListView listViewBlock;
        /// <summary>
        /// 类型列
        /// </summary>
        private ColumnHeader columnType;
        /// <summary>
        /// 起点X列
        /// </summary>
        private ColumnHeader columnXA;
        /// <summary>
        /// 起点Y列
        /// </summary>
        private ColumnHeader columnYA;
        /// <summary>
        /// 桩号列
        /// </summary>
        private ColumnHeader columnStation;
        /// <summary>
        /// 方位角列
        /// </summary>
        private ColumnHeader columnAzi;
        /// <summary>
        /// 起点曲率半径列
        /// </summary>
        private ColumnHeader columnQDRadius;
        /// <summary>
        /// 终点曲率半径列
        /// </summary>
        private ColumnHeader columnZDRadius;
        /// <summary>
        /// 长度列
        /// </summary>
        private ColumnHeader columnL;
        /// <summary>
        /// 方向列
        /// </summary>
        private ColumnHeader columnDirection;
        /// <summary>
        /// 交点数据面板
        /// </summary>
        private QUADATIA.UI.Controls.PanelEx panelData;
        /// <summary>
        /// 交点列表视图
        /// </summary>
        private ListView listViewJDinfo;
        /// <summary>
        /// 交点名称列
        /// </summary>
        private ColumnHeader columnJDName;
        /// <summary>
        /// 交点X列
        /// </summary>
        private ColumnHeader columnJDX;
        /// <summary>
        /// 交点Y列
        /// </summary>
        private ColumnHeader columnJDY;
        /// <summary>
        /// 桩号列
        /// </summary>
        private ColumnHeader columnJDS;
        /// <summary>
        /// L1列
        /// </summary>
        private ColumnHeader columnJDL1;
        /// <summary>
        /// 半径列
        /// </summary>
        private ColumnHeader columnJDR;
        /// <summary>
        /// L2列
        /// </summary>
        private ColumnHeader columnJDL2;
        /// <summary>
        /// T1列
        /// </summary>
        private ColumnHeader columnJDT1;
        /// <summary>
        /// 长度列
        /// </summary>
        private ColumnHeader columnJDL;
        /// <summary>
        /// 外距列
        /// </summary>
        private ColumnHeader columnJDE;
        /// <summary>
        /// T2列
        /// </summary>
        private ColumnHeader columnJDT2;
        /// <summary>
        /// 方向列
        /// </summary>
        private ColumnHeader columnJDD;
        /// <summary>
        /// 方位角列
        /// </summary>
        private ColumnHeader columnJDAzi;
        /// <summary>
        /// 交点按钮
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIAButton btnJingDian;
        /// <summary>
        /// 路段按钮
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIAButton btnRoad;
        /// <summary>
        /// 相邻交点长度
        /// </summary>
        private ColumnHeader columnJDDis;
        /// <summary>
        /// 表格标题
        /// </summary>
        private Label lblTitle;
        /// <summary>
        /// 控制点标题
        /// </summary>
        private Label lblControlPointTitle;
        /// <summary>
        /// 控制点面板
        /// </summary>
        private QUADATIA.UI.Controls.PanelEx panelControlPoint;
        /// <summary>
        /// 控制点列表视图
        /// </summary>
        public ListView listViewKeystations;
        /// <summary>
        /// 控制点名称列
        /// </summary>
        private ColumnHeader columnKPName;
        /// <summary>
        /// 桩号列
        /// </summary>
        private ColumnHeader columnKPS;
        /// <summary>
        /// X列
        /// </summary>
        private ColumnHeader columnKPX;
        /// <summary>
        /// Y列
        /// </summary>
        private ColumnHeader columnKPY;
        /// <summary>
        /// 方位角列
        /// </summary>
        private ColumnHeader columnKPAzi;
        /// <summary>
        /// 起点曲率半径列
        /// </summary>
        private ColumnHeader columnKPRA;
        /// <summary>
        /// 终点曲率半径列
        /// </summary>
        private ColumnHeader columnKPRB;
        /// <summary>
        /// 曲线长度
        /// </summary>
        private ColumnHeader columnKPL;
        /// <summary>
        /// 方向列
        /// </summary>
        private ColumnHeader columnKPDirection;
        /// <summary>
        /// 控制点按钮
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIAButton btnKeyPoint;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer, and only
            // if the designer created the container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, sizes and positions come from the resource file through ApplyResources. The order
        /// in which columns are added to each ListView fixes the cell order that Refresh must
        /// follow: 14 cells for intersection points, and 9 each for sections and control points.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmViewCenterLineDetail));
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.panelBlockData = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.listViewBlock = new ListView();
            this.columnType = new ColumnHeader();
            this.columnXA = new ColumnHeader();
            this.columnYA = new ColumnHeader();
            this.columnStation = new ColumnHeader();
            this.columnAzi = new ColumnHeader();
            this.columnQDRadius = new ColumnHeader();
            this.columnZDRadius = new ColumnHeader();
            this.columnL = new ColumnHeader();
            this.columnDirection = new ColumnHeader();
            this.panelData = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.listViewJDinfo = new ListView();
            this.columnJDName = new ColumnHeader();
            this.columnJDX = new ColumnHeader();
            this.columnJDY = new ColumnHeader();
            this.columnJDS = new ColumnHeader();
            this.columnJDDis = new ColumnHeader();
            this.columnJDD = new ColumnHeader();
            this.columnJDAzi = new ColumnHeader();
            this.columnJDR = new ColumnHeader();
            this.columnJDL1 = new ColumnHeader();
            this.columnJDL2 = new ColumnHeader();
            this.columnJDT1 = new ColumnHeader();
            this.columnJDT2 = new ColumnHeader();
            this.columnJDL = new ColumnHeader();
            this.columnJDE = new ColumnHeader();
            this.btnJingDian = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnRoad = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.lblTitle = new Label();
            this.lblControlPointTitle = new Label();
            this.panelControlPoint = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.listViewKeystations = new ListView();
            this.columnKPName = new ColumnHeader();
            this.columnKPS = new ColumnHeader();
            this.columnKPX = new ColumnHeader();
            this.columnKPY = new ColumnHeader();
            this.columnKPAzi = new ColumnHeader();
            this.columnKPRA = new ColumnHeader();
            this.columnKPRB = new ColumnHeader();
            this.columnKPL = new ColumnHeader();
            this.columnKPDirection = new ColumnHeader();
            this.btnKeyPoint = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.panelBlockData.SuspendLayout();
            this.panelData.SuspendLayout();
            this.panelControlPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AsSwitch = false;
            this.btnOK.ButtonBackground = (Image)resources.GetObject("btnOK.ButtonBackground");
            this.btnOK.ButtonBorder = true;
            this.btnOK.ButtonBorderColor = Color.White;
            this.btnOK.ButtonBorderPressedColor = Color.Black;
            this.btnOK.ButtonBorderWidth = 1;
            this.btnOK.ButtonPressedColor = Color.LightBlue;
            this.btnOK.ButtonTransparanceBackground = true;
            this.btnOK.Checked = false;
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.FlatApperance = false;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panelBlockData
            // 
            resources.ApplyResources(this.panelBlockData, "panelBlockData");
            this.panelBlockData.BoardColor = Color.Black;
            this.panelBlockData.BoardLine = true;
            this.panelBlockData.Controls.Add(this.listViewBlock);
            this.panelBlockData.Name = "panelBlockData";
            // 
            // listViewBlock
            // 
            resources.ApplyResources(this.listViewBlock, "listViewBlock");
            this.listViewBlock.Columns.Add(this.columnType);
            this.listViewBlock.Columns.Add(this.columnXA);
            this.listViewBlock.Columns.Add(this.columnYA);
            this.listViewBlock.Columns.Add(this.columnStation);
            this.listViewBlock.Columns.Add(this.columnAzi);
            this.listViewBlock.Columns.Add(this.columnQDRadius);
            this.listViewBlock.Columns.Add(this.columnZDRadius);
            this.listViewBlock.Columns.Add(this.columnL);
            this.listViewBlock.Columns.Add(this.columnDirection);
            this.listViewBlock.FullRowSelect = true;
            this.listViewBlock.Name = "listViewBlock";
            this.listViewBlock.View = View.Details;
            // 
            // listViewBlock columns
            // 
            resources.ApplyResources(this.columnType, "columnType");
            resources.ApplyResources(this.columnXA, "columnXA");
            resources.ApplyResources(this.columnYA, "columnYA");
            resources.ApplyResources(this.columnStation, "columnStation");
            resources.ApplyResources(this.columnAzi, "columnAzi");
            resources.ApplyResources(this.columnQDRadius, "columnQDRadius");
            resources.ApplyResources(this.columnZDRadius, "columnZDRadius");
            resources.ApplyResources(this.columnL, "columnL");
            resources.ApplyResources(this.columnDirection, "columnDirection");
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.BoardColor = Color.Black;
            this.panelData.BoardLine = true;
            this.panelData.Controls.Add(this.listViewJDinfo);
            this.panelData.Name = "panelData";
            // 
            // listViewJDinfo
            // 
            resources.ApplyResources(this.listViewJDinfo, "listViewJDinfo");
            this.listViewJDinfo.Columns.Add(this.columnJDName);
            this.listViewJDinfo.Columns.Add(this.columnJDX);
            this.listViewJDinfo.Columns.Add(this.columnJDY);
            this.listViewJDinfo.Columns.Add(this.columnJDS);
            this.listViewJDinfo.Columns.Add(this.columnJDDis);
            this.listViewJDinfo.Columns.Add(this.columnJDD);
            this.listViewJDinfo.Columns.Add(this.columnJDAzi);
            this.listViewJDinfo.Columns.Add(this.columnJDR);
            this.listViewJDinfo.Columns.Add(this.columnJDL1);
            this.listViewJDinfo.Columns.Add(this.columnJDL2);
            this.listViewJDinfo.Columns.Add(this.columnJDT1);
            this.listViewJDinfo.Columns.Add(this.columnJDT2);
            this.listViewJDinfo.Columns.Add(this.columnJDL);
            this.listViewJDinfo.Columns.Add(this.columnJDE);
            this.listViewJDinfo.FullRowSelect = true;
            this.listViewJDinfo.Name = "listViewJDinfo";
            this.listViewJDinfo.View = View.Details;
            // 
            // listViewJDinfo columns
            // 
            resources.ApplyResources(this.columnJDName, "columnJDName");
            resources.ApplyResources(this.columnJDX, "columnJDX");
            resources.ApplyResources(this.columnJDY, "columnJDY");
            resources.ApplyResources(this.columnJDS, "columnJDS");
            resources.ApplyResources(this.columnJDDis, "columnJDDis");
            resources.ApplyResources(this.columnJDD, "columnJDD");
            resources.ApplyResources(this.columnJDAzi, "columnJDAzi");
            resources.ApplyResources(this.columnJDR, "columnJDR");
            resources.ApplyResources(this.columnJDL1, "columnJDL1");
            resources.ApplyResources(this.columnJDL2, "columnJDL2");
            resources.ApplyResources(this.columnJDT1, "columnJDT1");
            resources.ApplyResources(this.columnJDT2, "columnJDT2");
            resources.ApplyResources(this.columnJDL, "columnJDL");
            resources.ApplyResources(this.columnJDE, "columnJDE");
            // 
            // btnJingDian
            // 
            resources.ApplyResources(this.btnJingDian, "btnJingDian");
            this.btnJingDian.AsSwitch = true;
            this.btnJingDian.ButtonBackground = (Image)resources.GetObject("btnJingDian.ButtonBackground");
            this.btnJingDian.ButtonBorder = true;
            this.btnJingDian.ButtonBorderColor = Color.Black;
            this.btnJingDian.ButtonBorderPressedColor = Color.Black;
            this.btnJingDian.ButtonBorderWidth = 1;
            this.btnJingDian.ButtonPressedColor = Color.LightBlue;
            this.btnJingDian.ButtonTransparanceBackground = true;
            this.btnJingDian.Checked = true;
            this.btnJingDian.DialogResult = DialogResult.None;
            this.btnJingDian.FlatApperance = false;
            this.btnJingDian.Name = "btnJingDian";
            this.btnJingDian.Click += new EventHandler(this.btnJingDian_Click);
            // 
            // btnRoad
            // 
            resources.ApplyResources(this.btnRoad, "btnRoad");
            this.btnRoad.AsSwitch = true;
            this.btnRoad.ButtonBackground = (Image)resources.GetObject("btnRoad.ButtonBackground");
            this.btnRoad.ButtonBorder = true;
            this.btnRoad.ButtonBorderColor = Color.Black;
            this.btnRoad.ButtonBorderPressedColor = Color.Black;
            this.btnRoad.ButtonBorderWidth = 1;
            this.btnRoad.ButtonPressedColor = Color.LightBlue;
            this.btnRoad.ButtonTransparanceBackground = true;
            this.btnRoad.Checked = false;
            this.btnRoad.DialogResult = DialogResult.None;
            this.btnRoad.FlatApperance = false;
            this.btnRoad.Name = "btnRoad";
            this.btnRoad.Click += new EventHandler(this.btnRoad_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblControlPointTitle
            // 
            resources.ApplyResources(this.lblControlPointTitle, "lblControlPointTitle");
            this.lblControlPointTitle.Name = "lblControlPointTitle";
            // 
            // panelControlPoint
            // 
            resources.ApplyResources(this.panelControlPoint, "panelControlPoint");
            this.panelControlPoint.BoardColor = Color.Black;
            this.panelControlPoint.BoardLine = true;
            this.panelControlPoint.Controls.Add(this.listViewKeystations);
            this.panelControlPoint.Name = "panelControlPoint";
            // 
            // listViewKeystations
            // 
            resources.ApplyResources(this.listViewKeystations, "listViewKeystations");
            this.listViewKeystations.Columns.Add(this.columnKPName);
            this.listViewKeystations.Columns.Add(this.columnKPS);
            this.listViewKeystations.Columns.Add(this.columnKPX);
            this.listViewKeystations.Columns.Add(this.columnKPY);
            this.listViewKeystations.Columns.Add(this.columnKPAzi);
            this.listViewKeystations.Columns.Add(this.columnKPRA);
            this.listViewKeystations.Columns.Add(this.columnKPRB);
            this.listViewKeystations.Columns.Add(this.columnKPL);
            this.listViewKeystations.Columns.Add(this.columnKPDirection);
            this.listViewKeystations.FullRowSelect = true;
            this.listViewKeystations.Name = "listViewKeystations";
            this.listViewKeystations.View = View.Details;
            // 
            // listViewKeystations columns
            // 
            resources.ApplyResources(this.columnKPName, "columnKPName");
            resources.ApplyResources(this.columnKPS, "columnKPS");
            resources.ApplyResources(this.columnKPX, "columnKPX");
            resources.ApplyResources(this.columnKPY, "columnKPY");
            resources.ApplyResources(this.columnKPAzi, "columnKPAzi");
            resources.ApplyResources(this.columnKPRA, "columnKPRA");
            resources.ApplyResources(this.columnKPRB, "columnKPRB");
            resources.ApplyResources(this.columnKPL, "columnKPL");
            resources.ApplyResources(this.columnKPDirection, "columnKPDirection");
            // 
            // btnKeyPoint
            // 
            resources.ApplyResources(this.btnKeyPoint, "btnKeyPoint");
            this.btnKeyPoint.AsSwitch = true;
            this.btnKeyPoint.ButtonBackground = (Image)resources.GetObject("btnKeyPoint.ButtonBackground");
            this.btnKeyPoint.ButtonBorder = true;
            this.btnKeyPoint.ButtonBorderColor = Color.Black;
            this.btnKeyPoint.ButtonBorderPressedColor = Color.Black;
            this.btnKeyPoint.ButtonBorderWidth = 1;
            this.btnKeyPoint.ButtonPressedColor = Color.LightBlue;
            this.btnKeyPoint.ButtonTransparanceBackground = true;
            this.btnKeyPoint.Checked = false;
            this.btnKeyPoint.DialogResult = DialogResult.None;
            this.btnKeyPoint.FlatApperance = false;
            this.btnKeyPoint.Name = "btnKeyPoint";
            this.btnKeyPoint.Click += new EventHandler(this.btnKeyPoint_Click);
            // 
            // frmViewCenterLineDetail
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panelControlPoint);
            this.Controls.Add(this.panelBlockData);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.btnJingDian);
            this.Controls.Add(this.btnKeyPoint);
            this.Controls.Add(this.btnRoad);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblControlPointTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmViewCenterLineDetail";
            this.panelBlockData.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelControlPoint.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 获取路线结构数据
        /// </summary>
        public RoadAlgorithm.RoadAlignment roadAlignment { get; set; } = new RoadAlgorithm.RoadAlignment();

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public frmViewCenterLineDetail()
        {
            InitializeComponent();
            // Starts on the intersection-point panel, which matches btnJingDian being the only
            // button checked by the designer.
            panelControlPoint.Visible = false;
            panelBlockData.Visible = false;
            panelData.Visible = true;
        }

        /// <summary>
        /// 刷新数据显示
        /// </summary>
        public void Refresh()
        {
            // Each table is cleared before it is filled, so calling Refresh again replaces rows
            // instead of appending duplicates.
            this.listViewJDinfo.Items.Clear();
            // With no intersection data the first table stays empty, and the control-point names
            // below get no prefix.
            if (roadAlignment.JDdata != null)
            {
                for (int i = 0; i < roadAlignment.JDdata.Length; i++)
                {
                    // The name becomes the first cell, and the remaining 13 cells follow in column
                    // order.
                    ListViewItem item = new ListViewItem(roadAlignment.JDdata[i].Name);
                    //X
                    item.SubItems.Add(roadAlignment.JDdata[i].X.ToString("F4"));
                    //Y
                    item.SubItems.Add(roadAlignment.JDdata[i].Y.ToString("F4"));
                    //桩号
                    item.SubItems.Add(roadAlignment.JDdata[i].S.ToString("F3"));
                    // The distance goes to the next point, for example (0,0) to (3,4) gives 5.000.
                    // The last point has no successor and shows "/".
                    if (i < roadAlignment.JDdata.Length - 1)
                    {
                        double Dis = CoordinateGeometry.Geometry.Distance(roadAlignment.JDdata[i].X, roadAlignment.JDdata[i].Y, roadAlignment.JDdata[i + 1].X, roadAlignment.JDdata[i + 1].Y);
                        item.SubItems.Add(Dis.ToString("F3"));
                    }
                    else
                    {
                        item.SubItems.Add("/");
                    }
                    // Only interior points carry curve elements. The first and last points get
                    // nine "/" cells for the nine columns from direction to E, so with exactly two
                    // points both rows are all slashes after the distance.
                    if (i < roadAlignment.JDdata.Length - 1 && i > 0)
                    {
                        //方向
                        if (roadAlignment.JDdata[i].Direction == -1)
                        {
                            // A Direction of -1 selects the not-yet-generated text, and any other
                            // value selects the already-generated text.
                            item.SubItems.Add(Resources.ControlPoints_NotGeneratedYet);
                        }
                        else
                        {
                            item.SubItems.Add(Resources.ControlPoints_AlreadyGenerated);
                        }

                        // Azimuth A is shown as a degrees-minutes-seconds string, with a leading
                        // minus when A is negative.
                        item.SubItems.Add(GetShortDescription(7, roadAlignment.JDdata[i].A, false, false));
                        item.SubItems.Add(roadAlignment.JDdata[i].R.ToString("F3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].L1.ToString("F3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].L2.ToString("F3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].T1.ToString("F3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].T2.ToString("F3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].L.ToString("F3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].E.ToString("F3"));
                    }
                    else
                    {
                        //方向
                        item.SubItems.Add("/");
                        // Together with the slash above, these fill the remaining columns so every
                        // row has all 14 cells.
                        item.SubItems.Add("/");
                        item.SubItems.Add("/");
                        item.SubItems.Add("/");
                        item.SubItems.Add("/");
                        item.SubItems.Add("/");
                        item.SubItems.Add("/");
                        item.SubItems.Add("/");
                        item.SubItems.Add("/");
                    }
                    this.listViewJDinfo.Items.Add(item);
                }
            }

            this.listViewBlock.Items.Clear();
            for (int i = 0; i < roadAlignment.Sections.Length; i++)
            {
                // The type comes from start curvature KA and end curvature KB. Both zero means
                // straight, equal and nonzero means arc, and anything else means clothoid, for
                // example KA = 0 and KB = 0.002.
                string secType = "";
                //直线路段
                if (roadAlignment.Sections[i].KA == 0 && roadAlignment.Sections[i].KB == 0)
                {
                    secType = Resources.Straight_Section;
                }
                else if (roadAlignment.Sections[i].KA == roadAlignment.Sections[i].KB && roadAlignment.Sections[i].KB != 0)
                {
                    secType = Resources.Arc_Section;
                }
                else
                {
                    secType = Resources.Clothoid_Section;
                }

                ListViewItem item = new ListViewItem(secType);
                //起点X
                item.SubItems.Add(roadAlignment.Sections[i].XA.ToString("F4"));
                //起点Y
                item.SubItems.Add(roadAlignment.Sections[i].YA.ToString("F4"));
                //桩号
                item.SubItems.Add(roadAlignment.Sections[i].L0.ToString("F3"));
                // aA is the section's start azimuth, formatted the same way as the
                // intersection-point azimuths.
                item.SubItems.Add(GetShortDescription(7, roadAlignment.Sections[i].aA, false, false));
                // Radius is shown as 1/K, and zero curvature is shown as ∞. For example, KA =
                // 0.002 gives 500.000 and KA = -0.002 gives -500.000.
                if (roadAlignment.Sections[i].KA == 0)
                {
                    item.SubItems.Add("∞");
                }
                else
                {
                    double R = 1 / roadAlignment.Sections[i].KA;
                    item.SubItems.Add(R.ToString("F3"));
                }
                if (roadAlignment.Sections[i].KB == 0)
                {
                    item.SubItems.Add("∞");
                }
                else
                {
                    double R = 1 / roadAlignment.Sections[i].KB;
                    item.SubItems.Add(R.ToString("F3"));
                }
                item.SubItems.Add(roadAlignment.Sections[i].Length.ToString("F3"));
                //方向
                if (roadAlignment.Sections[i].Direction == -1)
                {
                    item.SubItems.Add(Resources.ControlPoints_NotGeneratedYet);
                }
                else
                {
                    item.SubItems.Add(Resources.ControlPoints_AlreadyGenerated);
                }
                this.listViewBlock.Items.Add(item);
            }
            //插入控制点

            try
            {
                // The loop starts at 1, so the first section never yields a control point, and the
                // YZ test can safely read Sections[i - 1]. Any exception while building this table
                // is swallowed by the empty catch, which keeps the rows added so far and leaves
                // the first two tables filled.
                this.listViewKeystations.Items.Clear();
                for (int i = 1; i < roadAlignment.Sections.Length; i++)
                {
                    // Rows get the name of the first intersection point whose ZH_S to HZ_S station
                    // range contains the section's start station L0, plus "-". Both ends count,
                    // and with no match the name has no prefix.
                    string blockName = "";
                    //路段名称

                    if (roadAlignment.JDdata != null)
                    {
                        for (int j = 0; j < roadAlignment.JDdata.Length; j++)
                        {
                            if (roadAlignment.Sections[i].L0 >= roadAlignment.JDdata[j].ZH_S && roadAlignment.Sections[i].L0 <= roadAlignment.JDdata[j].HZ_S)
                            {
                                blockName = roadAlignment.JDdata[j].Name + "-";
                                break;
                            }
                        }
                    }

                    // Marks whether this section's start is listed as a control point.
                    bool Signal = false;

                    // Tests are checked in order and the first match wins: KA = 0 with nonzero KB
                    // gives YH, equal nonzero gives YY, nonzero KA with KB = 0 gives HY, and a
                    // straight section following a section with nonzero KA and zero KB gives YZ.
                    // Other combinations, such as straight after straight or a clothoid between
                    // two nonzero curvatures, add no row.
                    if (roadAlignment.Sections[i].KA == 0 && roadAlignment.Sections[i].KB != 0)
                    {
                        blockName += "YH";//缓和曲线起点
                        Signal = true;
                    }
                    else if (roadAlignment.Sections[i].KA == roadAlignment.Sections[i].KB && roadAlignment.Sections[i].KB != 0)
                    {
                        blockName += "YY"; //缓和曲线终点
                        Signal = true;
                    }
                    else if (roadAlignment.Sections[i].KA != 0 && roadAlignment.Sections[i].KB == 0)
                    {
                        blockName += "HY"; //缓和曲线起点
                        Signal = true;
                    }
                    else if (roadAlignment.Sections[i].KA == roadAlignment.Sections[i].KB && roadAlignment.Sections[i].KB == 0 && roadAlignment.Sections[i - 1].KA != 0 && roadAlignment.Sections[i - 1].KB == 0)
                    {
                        blockName += "YZ"; //缓和曲线终点
                        Signal = true;
                    }

                    if (Signal)
                    {
                        // Cells follow the control-point column order: station, X, Y, azimuth,
                        // start radius, end radius, length, direction.
                        ListViewItem item = new ListViewItem(blockName);
                        //起点桩号
                        item.SubItems.Add(roadAlignment.Sections[i].L0.ToString("F3"));
                        //起点X
                        item.SubItems.Add(roadAlignment.Sections[i].XA.ToString("F4"));
                        //起点Y
                        item.SubItems.Add(roadAlignment.Sections[i].YA.ToString("F4"));
                        item.SubItems.Add(GetShortDescription(7, roadAlignment.Sections[i].aA, false, false));
                        // The same ∞-or-1/K rule as the section table, kept as strings so the
                        // midpoint row can reuse them.
                        string RA;
                        if (roadAlignment.Sections[i].KA == 0)
                        {
                            RA = "∞";
                        }
                        else
                        {
                            double R = 1 / roadAlignment.Sections[i].KA;
                            RA = R.ToString("F3");
                        }
                        string RB;
                        if (roadAlignment.Sections[i].KB == 0)
                        {
                            RB = "∞";
                        }
                        else
                        {
                            double R = 1 / roadAlignment.Sections[i].KB;
                            RB = R.ToString("F3");
                        }
                        string length = roadAlignment.Sections[i].Length.ToString("F3");
                        string direction;
                        if (roadAlignment.Sections[i].Direction == -1)
                        {
                            direction = Resources.ControlPoints_NotGeneratedYet;
                        }
                        else
                        {
                            direction = Resources.ControlPoints_AlreadyGenerated;
                        }
                        item.SubItems.Add(RA);
                        item.SubItems.Add(RB);
                        item.SubItems.Add(length);
                        item.SubItems.Add(direction);
                        this.listViewKeystations.Items.Add(item);

                        // Arc sections with positive length get an extra midpoint row. Its name
                        // replaces the trailing "YY" with "QD", so "JD3-YY" becomes "JD3-QD". Its
                        // station is L0 + Length/2, for example 1200 + 80/2 = 1240.000.
                        if (roadAlignment.Sections[i].KA == roadAlignment.Sections[i].KB && roadAlignment.Sections[i].KB != 0 && roadAlignment.Sections[i].Length > 0)
                        {
                            ListViewItem item2 = new ListViewItem(blockName.Substring(0, blockName.Length - 2) + "QD");
                            //曲中桩号
                            double l = roadAlignment.Sections[i].L0 + roadAlignment.Sections[i].Length / 2;
                            item2.SubItems.Add(l.ToString("F3"));
                            //曲中X
                            double x = 0; double y = 0;
                            // X and Y come back through the ref arguments, with the half length
                            // passed as the distance along the section.
                            roadAlignment.Sections[i].GetPosAtL(roadAlignment.Sections[i].Length / 2, ref x, ref y);
                            item2.SubItems.Add(x.ToString("F4"));
                            //曲中Y
                            item2.SubItems.Add(y.ToString("F4"));
                            // The azimuth is taken from GetAziAtL at the midpoint station l.
                            item2.SubItems.Add(GetShortDescription(7, roadAlignment.Sections[i].GetAziAtL(l), false, false));

                            // Radius, length and direction are the arc's own values, identical to
                            // those on its YY row.
                            item2.SubItems.Add(RA);
                            item2.SubItems.Add(RB);
                            item2.SubItems.Add(length);
                            item2.SubItems.Add(direction);
                            this.listViewKeystations.Items.Add(item2);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 只能查看不能修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form. The form writes nothing back to
            // roadAlignment.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 交点按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnJingDian_Click(object sender, EventArgs e)
        {
            // Each assignment expression yields the assigned bool, so the button's Checked state
            // always equals its panel's visibility. After this handler, only the
            // intersection-point panel is visible.
            btnKeyPoint.Checked = this.panelControlPoint.Visible = false;
            btnRoad.Checked = this.panelBlockData.Visible = false;
            btnJingDian.Checked = this.panelData.Visible = true;
        }
        /// <summary>
        /// 路段按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRoad_Click(object sender, EventArgs e)
        {
            // Same pattern as the intersection-point handler, leaving only the section panel
            // visible.
            btnKeyPoint.Checked = this.panelControlPoint.Visible = false;
            btnRoad.Checked = this.panelBlockData.Visible = true;
            btnJingDian.Checked = this.panelData.Visible = false;
        }
        /// <summary>
        /// 控制点按钮点击事件，显示控制点视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyPoint_Click(object sender, EventArgs e)
        {
            // Same pattern, leaving only the control-point panel visible.
            btnKeyPoint.Checked = this.panelControlPoint.Visible = true;
            btnRoad.Checked = this.panelBlockData.Visible = false;
            btnJingDian.Checked = this.panelData.Visible = false;
        }
        /// <summary>
        /// 角度(弧度)转为度分秒字符串
        /// 仅支持类型7，其它类型返回空字符串
        /// </summary>
        /// <param name="orderType"></param>
        /// <param name="v"></param>
        /// <param name="DDMM"></param>
        /// <param name="Signal"></param>
        /// <returns></returns>
        private string GetShortDescription(int orderType, double v, bool DDMM, bool Signal)
        {
            //弧度转换成度分秒
            string strSign = "";
            // With DDMM set, the sign becomes a letter suffix: W/E when Signal is set, otherwise
            // N/S. Without DDMM, negatives get a leading "-". Every call in this form passes
            // false, false, so only the minus sign is produced here.
            string Sign = "";
            if (DDMM)
            {
                if (Signal)
                {
                    if (v < 0)
                    {
                        strSign = "W";
                    }
                    else
                    {
                        strSign = "E";
                    }
                }
                else
                {
                    if (v < 0)
                    {
                        strSign = "N";
                    }
                    else
                    {
                        strSign = "S";
                    }
                }
            }
            else
            {
                if (v < 0)
                {
                    Sign = "-";
                }
            }

            // Only orderType 7 is formatted, and any other value returns an empty string.
            switch (orderType)
            {
                case 7:
                    {
                        if (v < 0)
                        {
                            // The magnitude is formatted because the sign is already held in Sign
                            // or strSign.
                            v = -v;
                        }
                        // BSeconds holds decimal degrees. The next lines truncate it to degrees,
                        // minutes and whole seconds, then round the remaining fraction of a second
                        // to six digits. For example, v = 0.5 gives 28.6478897565°, which becomes
                        // 28, 38, 52 and 403124.
                        double BSeconds = v * 180 / Math.PI;
                        int Bdegrees = (int)BSeconds;
                        int Bminutes = (int)((BSeconds - Bdegrees) * 60);
                        int Bseconds = (int)(((BSeconds - Bdegrees) * 60 - Bminutes) * 60);
                        int B0Seconds = (int)((((BSeconds - Bdegrees) * 60 - Bminutes) * 60 - Bseconds) * Math.Pow(10, 6) + 0.5);
                        // A rounded fraction of 999999 or more is treated as a full second. The
                        // carry then moves up into minutes and degrees, for example 59.9999995"
                        // becomes 0 seconds and one more minute.
                        if (B0Seconds >= (Math.Pow(10, 6) - 1))
                        {
                            B0Seconds = 0;
                            Bseconds += 1;
                            if (Bseconds >= 60)
                            {
                                Bseconds -= 60;
                                Bminutes += 1;
                            }
                            if (Bminutes >= 60)
                            {
                                Bminutes -= 60;
                                Bdegrees += 1;
                            }
                        }
                        // There is no separator between degrees, minutes and seconds. The example
                        // above prints 283852.403124" followed by any suffix letter.
                        StringBuilder sb = new StringBuilder();
                        sb.Append(string.Format("{0}{1}{2:00}{3:00}.{4:000000}\"{5}", Sign, Bdegrees, Bminutes, Bseconds, B0Seconds, strSign));
                        return sb.ToString();
                    }
                default:
                    return "";
            }
        }

        /// <summary>
        /// 注册快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Binds the Enter key to the same handler as the OK button through the base form's
            // accelerator support.
            this.AddKey(this.btnOK, Keys.Enter, btnOK_Click);
        }
    }
}
