/*
 * Computes a new point from two known points and the angle measured at each, then stores it in the
 * project's point list. Both known points share one set of X, Y and H boxes. The mode combo, or
 * the A and B buttons, picks which point those boxes edit, and status remembers the point last
 * shown so its values are written back before the boxes switch. A point's coordinates can be
 * typed, taken from a GPS fix or picked from the list or map dialogs, and each of these paths
 * marks the point as set by giving it a resource name. Calculate solves the triangle, intersects,
 * interpolates the height and enables Save; Save stores stPt and starts a fresh one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using CoordinateGeometry;
using QUADATIA.Win32;

namespace ElviTor
{
    /// <summary>
    /// 间接角度放样控件
    /// </summary>
    public class frmIndirectD: FormEx
    {
        #region 变量
        /// <summary>
        /// 记录输入方式
        /// </summary>
        private int status = 0;
        /// <summary>
        /// 临时存放点A
        /// </summary>
        private StorePoint tempPt;
        /// <summary>
        /// 临时存放点B
        /// </summary>
        private StorePoint tempPt2;
        /// <summary>
        /// 保存的成果点
        /// </summary>
        private StorePoint stPt;
        /// <summary>
        /// Angle values read from tbpt2LineA and tbpt2LineB on each calculation; they keep the last
        /// values entered even when that calculation is rejected.
        /// </summary>
        private double _AngLineA;
        private double _AngLineB;
        #endregion

        /// <summary>
        /// 对该控件进行初始化
        /// </summary>
        public frmIndirectD()
        {
            InitializeComponent();
            tempPt = new StorePoint();
            tempPt2 = new StorePoint();
            stPt = new StorePoint();
            // Selecting the first entry raises cbinputmode_SelectedIndexChanged while status is
            // still 0, so point A takes the boxes' current values and its name. status is then set
            // again to match.
            cbinputmode.SelectedIndex = 0;
            status = 0;
            tbpt2ZoomH.InputType = InputType.Double;
            tbpt2ZoomX.InputType = InputType.Double;
            tbpt2ZoomY.InputType = InputType.Double;

            // Save stays disabled until a calculation succeeds.
            btnSave.Enabled = false;
            labSolution.Text = Properties.Resources.pp_solu_Factory;
        }

        #region 属性
        /// <summary>
        /// 获取或设置保存的点
        /// </summary>
        public StorePoint StpP
        {
            // Returns the live result object; btnSave_Click replaces it with a new StorePoint
            // after each save, so a reference taken earlier keeps pointing at the saved point.
            get { return stPt; }
            set { stPt = value; }
        }
        #endregion

        #region 事件
        /// <summary>
        /// cbinputmode选择项改变时显示对应的点参数
        /// </summary>
        private void cbinputmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            //把前一个选择项中的值保存到内存中
            switch (status)
            {
                // Writes the boxes back into the point that was shown before the change, as
                // recorded in status, so switching never loses typed values. Writing also stamps
                // the resource name, which later counts as set.
                case 0:
                    tempPt.Xyh.x = tbpt2ZoomX.data;
                    tempPt.Xyh.y = tbpt2ZoomY.data;
                    tempPt.Xyh.h = tbpt2ZoomH.data;
                    tempPt.PointName = Properties.Resources.pp_dirD_tempPtName;
                    break;
                case 1:
                    tempPt2.Xyh.x = tbpt2ZoomX.data;
                    tempPt2.Xyh.y = tbpt2ZoomY.data;
                    tempPt2.Xyh.h = tbpt2ZoomH.data;
                    tempPt2.PointName = Properties.Resources.pp_dirD_tempPtName2;
                    break;
                default:
                    break;
            }

            //把内存值显示在当前选择项中
            status = cbinputmode.SelectedIndex;
            // status now follows the new selection, so the next change writes back into this
            // point.
            switch (status)
            {
                case 0:
                    // A point whose name matches its resource name has been set by one of the
                    // input paths, so its stored coordinates are shown to three decimals;
                    // otherwise the per-point default texts from resources fill the boxes.
                    if (tempPt.PointName != null && tempPt.PointName.Equals(Properties.Resources.pp_dirD_tempPtName))
                    {
                        tbpt2ZoomX.Text = tempPt.Xyh.x.ToString("f3");
                        tbpt2ZoomY.Text = tempPt.Xyh.y.ToString("f3");
                        tbpt2ZoomH.Text = tempPt.Xyh.h.ToString("f3");
                    }
                    else
                    {
                        tbpt2ZoomX.Text = Properties.Resources.pp_dirD_pt1X_value;
                        tbpt2ZoomY.Text = Properties.Resources.pp_dirD_pt1Y_value;
                        tbpt2ZoomH.Text = Properties.Resources.pp_dirD_pt1H_value;
                    }
                    break;
                case 1:
                    if (tempPt2.PointName != null && tempPt2.PointName.Equals(Properties.Resources.pp_dirD_tempPtName2))
                    {
                        tbpt2ZoomX.Text = tempPt2.Xyh.x.ToString("f3");
                        tbpt2ZoomY.Text = tempPt2.Xyh.y.ToString("f3");
                        tbpt2ZoomH.Text = tempPt2.Xyh.h.ToString("f3");
                    }
                    else
                    {
                        tbpt2ZoomX.Text = Properties.Resources.pp_dirD_pt2X_value;
                        tbpt2ZoomY.Text = Properties.Resources.pp_dirD_pt2Y_value;
                        tbpt2ZoomH.Text = Properties.Resources.pp_dirD_pt2H_value;
                    }
                    break;
                default:
                    break;
            }


        }

        private void rdbtngpsP1_Click(object sender, EventArgs e)
        {
            // Changing the index raises cbinputmode_SelectedIndexChanged, which saves the shown
            // point and loads point A; clicking while A is already selected changes nothing.
            cbinputmode.SelectedIndex = 0;
        }

        private void rdbtngpsP2_Click(object sender, EventArgs e)
        {
            cbinputmode.SelectedIndex = 1;
        }

        /// <summary>
        /// 当点击GPS定位按钮
        /// </summary>
        private void btnGpsPosition_Click(object sender, EventArgs e)
        {
            //判断当前是否连接GPS
            if (!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
            {
                // Demo mode passes this check even without a connection, so a position is read in
                // either state.
                MessageBox.Show(Properties.Resources.err_Device_No_Connect);
            }
            else
            {
                // The fix goes into whichever point the combo selects now; this matches status
                // after every selection change.
                int _tempStatus = cbinputmode.SelectedIndex;
                switch (_tempStatus)
                {
                    case 0:
                        {
                            //赋值‘系统控制参数’的定位坐标给当前点
                            tempPt.Blh84 = Document.GpsMsg.Position.Data.Blh84;

                            //归算点镜
                            tempPt.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                            // The antenna height and the project's regulate values are taken off
                            // the geodetic position before projection. The truckpt offsets are
                            // taken off only after projection, because they act on grid x, y and
                            // h.
                            tempPt.Blh84.B -= Document.ProjectData.Regulate.Db;
                            tempPt.Blh84.L -= Document.ProjectData.Regulate.Dl;
                            tempPt.Blh84.H -= Document.ProjectData.Regulate.Dh;

                            // BLH2XYh fills tempPt.Xyh from the corrected geodetic position; the
                            // grid offsets below must come after it.
                            Document.BLH2XYh(tempPt.Blh84, ref tempPt.Xyh);

                            //加工程校正数
                            tempPt.Xyh.x -= Document.ProjectData.truckpt.Dx;
                            tempPt.Xyh.y -= Document.ProjectData.truckpt.Dy;
                            tempPt.Xyh.h -= Document.ProjectData.truckpt.Dh;

                            // Naming the point marks it as set for the checks in the combo handler
                            // and in btnCalculate_Click.
                            tempPt.PointName = Properties.Resources.pp_dirD_tempPtName;
                            //把xyh显示在当前文本框中
                            this.tbpt2ZoomX.Text = tempPt.Xyh.x.ToString("f3");
                            this.tbpt2ZoomY.Text = tempPt.Xyh.y.ToString("f3");
                            this.tbpt2ZoomH.Text = tempPt.Xyh.h.ToString("f3");

                        }
                        break;
                    case 1:
                        {
                            //赋值‘系统控制参数’的定位坐标给当前点
                            tempPt2.Blh84 = Document.GpsMsg.Position.Data.Blh84;

                            //归算点镜
                            tempPt2.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                            // Same reduction as for point A, applied to point B.
                            tempPt2.Blh84.B -= Document.ProjectData.Regulate.Db;
                            tempPt2.Blh84.L -= Document.ProjectData.Regulate.Dl;
                            tempPt2.Blh84.H -= Document.ProjectData.Regulate.Dh;

                            Document.BLH2XYh(tempPt2.Blh84, ref tempPt2.Xyh);

                            //加工程校正数
                            tempPt2.Xyh.x -= Document.ProjectData.truckpt.Dx;
                            tempPt2.Xyh.y -= Document.ProjectData.truckpt.Dy;
                            tempPt2.Xyh.h -= Document.ProjectData.truckpt.Dh;

                            tempPt2.PointName = Properties.Resources.pp_dirD_tempPtName2;

                            //把xyh显示在当前文本框中
                            this.tbpt2ZoomX.Text = tempPt2.Xyh.x.ToString("f3");
                            this.tbpt2ZoomY.Text = tempPt2.Xyh.y.ToString("f3");
                            this.tbpt2ZoomH.Text = tempPt2.Xyh.h.ToString("f3");
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 当点击列表选点按钮
        /// </summary>
        private void btnSelectPtFromList_Click(object sender, EventArgs e)
        {
            // The list dialog is told not to show BLH. Only the returned point's x, y and h are
            // copied, and the name is replaced to mark the point as set.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                //把浏览窗口返回的点显示在当前文本框中
                int _tempStatus = cbinputmode.SelectedIndex;
                switch (_tempStatus)
                {
                    case 0:
                        tempPt.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                        tempPt.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                        tempPt.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                        tempPt.PointName = Properties.Resources.pp_dirD_tempPtName;

                        //把xyh显示在当前文本框中
                        this.tbpt2ZoomX.Text = tempPt.Xyh.x.ToString("f3");
                        this.tbpt2ZoomY.Text = tempPt.Xyh.y.ToString("f3");
                        this.tbpt2ZoomH.Text = tempPt.Xyh.h.ToString("f3");

                        break;
                    case 1:
                        tempPt2.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                        tempPt2.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                        tempPt2.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                        tempPt2.PointName = Properties.Resources.pp_dirD_tempPtName2;

                        //把xyh显示在当前文本框中
                        this.tbpt2ZoomX.Text = tempPt2.Xyh.x.ToString("f3");
                        this.tbpt2ZoomY.Text = tempPt2.Xyh.y.ToString("f3");
                        this.tbpt2ZoomH.Text = tempPt2.Xyh.h.ToString("f3");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 当点击图中选点按钮
        /// </summary>
        private void btnSelectPtFromMap_Click(object sender, EventArgs e)
        {
            // Only the chosen point's x, y and h are copied; the name is replaced with the point A
            // or B resource name to mark it as set.
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                //把浏览窗口返回的点显示在当前文本框中
                int _tempStatus = cbinputmode.SelectedIndex;
                switch (_tempStatus)
                {
                    case 0:
                        tempPt.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                        tempPt.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                        tempPt.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                        tempPt.PointName = Properties.Resources.pp_dirD_tempPtName;

                        //把xyh显示在当前文本框中
                        this.tbpt2ZoomX.Text = tempPt.Xyh.x.ToString("f3");
                        this.tbpt2ZoomY.Text = tempPt.Xyh.y.ToString("f3");
                        this.tbpt2ZoomH.Text = tempPt.Xyh.h.ToString("f3");

                        break;
                    case 1:
                        tempPt2.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                        tempPt2.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                        tempPt2.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                        tempPt2.PointName = Properties.Resources.pp_dirD_tempPtName2;

                        //把xyh显示在当前文本框中
                        this.tbpt2ZoomX.Text = tempPt2.Xyh.x.ToString("f3");
                        this.tbpt2ZoomY.Text = tempPt2.Xyh.y.ToString("f3");
                        this.tbpt2ZoomH.Text = tempPt2.Xyh.h.ToString("f3");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 当点击放样位置及角度的计算
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            //先更新内存值
            int _tempStatus = cbinputmode.SelectedIndex;
            // The shown boxes are written into the selected point first, so values typed without
            // switching points take part in the calculation.
            switch (_tempStatus)
            {
                case 0:
                    tempPt.Xyh.x = tbpt2ZoomX.data;
                    tempPt.Xyh.y = tbpt2ZoomY.data;
                    tempPt.Xyh.h = tbpt2ZoomH.data;
                    tempPt.PointName = Properties.Resources.pp_dirD_tempPtName;
                    break;
                case 1:
                    tempPt2.Xyh.x = tbpt2ZoomX.data;
                    tempPt2.Xyh.y = tbpt2ZoomY.data;
                    tempPt2.Xyh.h = tbpt2ZoomH.data;
                    tempPt2.PointName = Properties.Resources.pp_dirD_tempPtName2;
                    break;
                default:
                    break;
            }

            //然后分别计算出角度,在输入框输入的角度都是角度制的
             _AngLineA = tbpt2LineA.data;
             _AngLineB = tbpt2LineB.data;

            //判断角度是否符合实际情况
            double angSum = _AngLineA + _AngLineB - Math.PI;
            if (angSum >= 0)
            {
                MessageBox.Show(Properties.Resources.err_inAngleNoIntersect);
                return;
            }

            //判断两点是否都已设置且角度有效
            if (tempPt.PointName != null && tempPt2.PointName != null && tempPt.PointName.Equals(Properties.Resources.pp_dirD_tempPtName) && tempPt2.PointName.Equals(Properties.Resources.pp_dirD_tempPtName2) && _AngLineA > 0 && _AngLineB > 0)
            {
                // Both points must have been set and both angles must be positive; a zero or
                // negative angle falls through to the same error message as a failed intersection.
                Triangle tri = new Triangle();
                // The triangle is solved from angle A, the base length between the two known
                // points and angle B. Its sides tri.c and tri.b are then passed as the two
                // distances for the intersection, which writes x and y straight into stPt.
                tri.AngleSideAngle(_AngLineA, Geometry.Distance(tempPt.Xyh.x, tempPt.Xyh.y, tempPt2.Xyh.x, tempPt2.Xyh.y), _AngLineB);
                Intersection.GetIntersection(tempPt.Xyh.x, tempPt.Xyh.y, tempPt2.Xyh.x, tempPt2.Xyh.y, tri.c, tri.b, ref stPt.Xyh.x, ref stPt.Xyh.y);
                // The height is a weighted mean of the two known heights, with weights tri.b and
                // tri.c. For example, with hA = 10, hB = 20, c = 30 and b = 10: (10*10 + 20*30) /
                // 40 = 17.5. If c + b is 0 the division gives NaN, so both sides must be non-zero.
                stPt.Xyh.h = (tempPt.Xyh.h * tri.b + tempPt2.Xyh.h * tri.c) / (tri.c + tri.b);
                // The grid result is converted back to geodetic coordinates, so stPt carries both
                // forms before it can be saved.
                Document.xyh2BLH(stPt.Xyh, ref stPt.Blh84);

                //更新界面，下面的保存点才会变成可以使用的状态
                btnSave.Enabled = true;

                // Results are shown to three decimals in the read-only result boxes.
                tbresultPtX.Text = stPt.Xyh.x.ToString("f3");
                tbresultPtY.Text = stPt.Xyh.y.ToString("f3");
                tbresultPtH.Text = stPt.Xyh.h.ToString("f3");
            }
            else
            {
                // Reached when a point is unset or an angle is not positive. Save keeps its
                // previous state, so a result from an earlier successful run can still be saved.
                MessageBox.Show(Properties.Resources.err_inAngleNoIntersect, Properties.Resources.mb_title_Error);    
            }
        }

        /// <summary>
        /// 当点击保存点按钮
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            //如果保存点按钮没有激活则直接跳出
            if (!btnSave.Enabled)
            {
                // The handler is also bound to the S key in RegistAccelerator, so this check keeps
                // a save from happening before a successful calculation.
                return;
            }

            // The solution code is set before the editor opens, so the dialog sees it.
            stPt.Solution = 8;
            //弹出保存点对话框
            if (frmStorePointEditor.Instance.ShowDialog(stPt, this) != DialogResult.OK)
            {
                // Cancelling the editor leaves stPt and the Save button unchanged, so the user can
                // try again.
                return;
            }
            // Both store-time entries get the current GPS message time, formatted to milliseconds.
            stPt.StoreTime[0] = stPt.StoreTime[1] = Document.GpsMsg.Time.Data.ToString("yyyy-MM-dd HH:mm:ss.fff");
            // The point is added to the in-memory list and also appended to the project's file.
            Document.ProjectData.ListStore.Add(stPt);
            Document.ProjectData.ListStore.AppendFile(stPt);
            // A fresh object is needed because the saved instance now belongs to the list; reusing
            // it would let the next calculation overwrite a stored point. Disabling Save forces a
            // new calculation before the next save.
            stPt = new StorePoint();
            btnSave.Enabled = false;
        }

        /// <summary>
        /// 当在窗体中点击退出按钮
        /// </summary>
        private void btnQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 快捷方式处理
        /// <summary>
        /// Binds keys to the same handlers the buttons use; where a fourth argument is given, it is
        /// the button's tooltip text.
        /// </summary>
        protected override void RegistAccelerator()
        {
            //鼠标放在按钮上显示文本
            AddKey(btnSelectPtFromMap, Keys.T, btnSelectPtFromMap_Click, Properties.Resources.btnTT_SelectForMap);
            AddKey(btnSelectPtFromlist, Keys.L, btnSelectPtFromList_Click, Properties.Resources.btnTT_SelectForList);
            AddKey(btnSave, Keys.S, btnSave_Click);
            AddKey(btnQuit, Keys.Escape, btnQuit_Click);
            AddKey(btnCal, Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift, btnCalculate_Click);
            AddKey(btnGpsPosition, Keys.G, btnGpsPosition_Click, Properties.Resources.btnTT_getGPS);
            AddKey(rdbtngpsP1, Keys.A, rdbtngpsP1_Click);
            AddKey(rdbtngpsP2, Keys.B, rdbtngpsP2_Click);
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on an explicit dispose, and the
            // base form's cleanup always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// The two angle boxes use the Angle input type and the coordinate boxes use Double. The
        /// three result boxes are read-only, and btnQuit carries DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIndirectD));
            this.cbinputmode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labSolution = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnQuit = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSave = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCal = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSelectPtFromMap = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSelectPtFromlist = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnGpsPosition = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.tbpt2ZoomX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbpt2ZoomY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbpt2LineA = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbpt2ZoomH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbpt2LineB = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.rdbtngpsP2 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.rdbtngpsP1 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.tbresultPtH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbresultPtX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.tbresultPtY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.SuspendLayout();
            // 
            // cbinputmode
            // 
            this.cbinputmode.Items.Add(resources.GetString("cbinputmode.Items"));
            this.cbinputmode.Items.Add(resources.GetString("cbinputmode.Items1"));
            resources.ApplyResources(this.cbinputmode, "cbinputmode");
            this.cbinputmode.Name = "cbinputmode";
            this.cbinputmode.SelectedIndexChanged += new System.EventHandler(this.cbinputmode_SelectedIndexChanged);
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
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            // 
            // labSolution
            // 
            resources.ApplyResources(this.labSolution, "labSolution");
            this.labSolution.Name = "labSolution";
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
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // btnQuit
            // 
            this.btnQuit.AsSwitch = false;
            this.btnQuit.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnQuit.ButtonBackground")));
            this.btnQuit.ButtonBorder = true;
            this.btnQuit.ButtonBorderColor = System.Drawing.Color.White;
            this.btnQuit.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnQuit.ButtonBorderWidth = 1;
            this.btnQuit.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnQuit.ButtonTransparanceBackground = true;
            this.btnQuit.Checked = false;
            this.btnQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnQuit.FlatApperance = false;
            resources.ApplyResources(this.btnQuit, "btnQuit");
            this.btnQuit.ForeColor = System.Drawing.Color.White;
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Tag = "";
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // btnSave
            // 
            this.btnSave.AsSwitch = false;
            this.btnSave.ButtonBackground = null;
            this.btnSave.ButtonBorder = true;
            this.btnSave.ButtonBorderColor = System.Drawing.Color.White;
            this.btnSave.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSave.ButtonBorderWidth = 1;
            this.btnSave.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSave.ButtonTransparanceBackground = true;
            this.btnSave.Checked = false;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FlatApperance = false;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCal
            // 
            this.btnCal.AsSwitch = false;
            this.btnCal.ButtonBackground = null;
            this.btnCal.ButtonBorder = true;
            this.btnCal.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCal.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCal.ButtonBorderWidth = 1;
            this.btnCal.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCal.ButtonTransparanceBackground = true;
            this.btnCal.Checked = false;
            this.btnCal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCal.FlatApperance = false;
            resources.ApplyResources(this.btnCal, "btnCal");
            this.btnCal.Name = "btnCal";
            this.btnCal.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnSelectPtFromMap
            // 
            this.btnSelectPtFromMap.AsSwitch = false;
            this.btnSelectPtFromMap.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSelectPtFromMap.ButtonBackground")));
            this.btnSelectPtFromMap.ButtonBorder = true;
            this.btnSelectPtFromMap.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSelectPtFromMap.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSelectPtFromMap.ButtonBorderWidth = 1;
            this.btnSelectPtFromMap.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSelectPtFromMap.ButtonTransparanceBackground = false;
            this.btnSelectPtFromMap.Checked = false;
            this.btnSelectPtFromMap.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectPtFromMap.FlatApperance = false;
            resources.ApplyResources(this.btnSelectPtFromMap, "btnSelectPtFromMap");
            this.btnSelectPtFromMap.Name = "btnSelectPtFromMap";
            this.btnSelectPtFromMap.Click += new System.EventHandler(this.btnSelectPtFromMap_Click);
            // 
            // btnSelectPtFromlist
            // 
            this.btnSelectPtFromlist.AsSwitch = false;
            this.btnSelectPtFromlist.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSelectPtFromlist.ButtonBackground")));
            this.btnSelectPtFromlist.ButtonBorder = true;
            this.btnSelectPtFromlist.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSelectPtFromlist.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSelectPtFromlist.ButtonBorderWidth = 1;
            this.btnSelectPtFromlist.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSelectPtFromlist.ButtonTransparanceBackground = false;
            this.btnSelectPtFromlist.Checked = false;
            this.btnSelectPtFromlist.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectPtFromlist.FlatApperance = false;
            resources.ApplyResources(this.btnSelectPtFromlist, "btnSelectPtFromlist");
            this.btnSelectPtFromlist.Name = "btnSelectPtFromlist";
            this.btnSelectPtFromlist.Click += new System.EventHandler(this.btnSelectPtFromList_Click);
            // 
            // btnGpsPosition
            // 
            this.btnGpsPosition.AsSwitch = false;
            this.btnGpsPosition.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnGpsPosition.ButtonBackground")));
            this.btnGpsPosition.ButtonBorder = true;
            this.btnGpsPosition.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnGpsPosition.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnGpsPosition.ButtonBorderWidth = 1;
            this.btnGpsPosition.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnGpsPosition.ButtonTransparanceBackground = false;
            this.btnGpsPosition.Checked = false;
            this.btnGpsPosition.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGpsPosition.FlatApperance = false;
            resources.ApplyResources(this.btnGpsPosition, "btnGpsPosition");
            this.btnGpsPosition.Name = "btnGpsPosition";
            this.btnGpsPosition.Click += new System.EventHandler(this.btnGpsPosition_Click);
            // 
            // tbpt2ZoomX
            // 
            this.tbpt2ZoomX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbpt2ZoomX.CaptionText = "";
            this.tbpt2ZoomX.data = 0D;
            this.tbpt2ZoomX.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.tbpt2ZoomX, "tbpt2ZoomX");
            this.tbpt2ZoomX.Max = double.MaxValue;
            this.tbpt2ZoomX.Min = -2147483648D;
            this.tbpt2ZoomX.Name = "tbpt2ZoomX";
            this.tbpt2ZoomX.Sign = true;
            this.tbpt2ZoomX.Tag = "";
            // 
            // tbpt2ZoomY
            // 
            this.tbpt2ZoomY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbpt2ZoomY.CaptionText = "";
            this.tbpt2ZoomY.data = 0D;
            this.tbpt2ZoomY.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.tbpt2ZoomY, "tbpt2ZoomY");
            this.tbpt2ZoomY.Max = double.MaxValue;
            this.tbpt2ZoomY.Min = -2147483648D;
            this.tbpt2ZoomY.Name = "tbpt2ZoomY";
            this.tbpt2ZoomY.Sign = true;
            this.tbpt2ZoomY.Tag = "";
            // 
            // tbpt2LineA
            // 
            this.tbpt2LineA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbpt2LineA.CaptionText = "";
            this.tbpt2LineA.data = 0D;
            this.tbpt2LineA.InputType = QUADATIA.UI.InputType.Angle;
            resources.ApplyResources(this.tbpt2LineA, "tbpt2LineA");
            this.tbpt2LineA.Max = double.MaxValue;
            this.tbpt2LineA.Min = -2147483648D;
            this.tbpt2LineA.Name = "tbpt2LineA";
            this.tbpt2LineA.Sign = true;
            this.tbpt2LineA.Tag = "";
            // 
            // tbpt2ZoomH
            // 
            this.tbpt2ZoomH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbpt2ZoomH.CaptionText = "";
            this.tbpt2ZoomH.data = 0D;
            this.tbpt2ZoomH.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.tbpt2ZoomH, "tbpt2ZoomH");
            this.tbpt2ZoomH.Max = double.MaxValue;
            this.tbpt2ZoomH.Min = -2147483648D;
            this.tbpt2ZoomH.Name = "tbpt2ZoomH";
            this.tbpt2ZoomH.Sign = true;
            this.tbpt2ZoomH.Tag = "";
            // 
            // tbpt2LineB
            // 
            this.tbpt2LineB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbpt2LineB.CaptionText = "";
            this.tbpt2LineB.data = 0D;
            this.tbpt2LineB.InputType = QUADATIA.UI.InputType.Angle;
            resources.ApplyResources(this.tbpt2LineB, "tbpt2LineB");
            this.tbpt2LineB.Max = double.MaxValue;
            this.tbpt2LineB.Min = -2147483648D;
            this.tbpt2LineB.Name = "tbpt2LineB";
            this.tbpt2LineB.Sign = true;
            this.tbpt2LineB.Tag = "";
            // 
            // rdbtngpsP2
            // 
            this.rdbtngpsP2.AsSwitch = false;
            this.rdbtngpsP2.ButtonBackground = null;
            this.rdbtngpsP2.ButtonBorder = true;
            this.rdbtngpsP2.ButtonBorderColor = System.Drawing.Color.White;
            this.rdbtngpsP2.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.rdbtngpsP2.ButtonBorderWidth = 1;
            this.rdbtngpsP2.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.rdbtngpsP2.ButtonTransparanceBackground = true;
            this.rdbtngpsP2.Checked = false;
            this.rdbtngpsP2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.rdbtngpsP2.FlatApperance = false;
            resources.ApplyResources(this.rdbtngpsP2, "rdbtngpsP2");
            this.rdbtngpsP2.Name = "rdbtngpsP2";
            this.rdbtngpsP2.Click += new System.EventHandler(this.rdbtngpsP2_Click);
            // 
            // rdbtngpsP1
            // 
            this.rdbtngpsP1.AsSwitch = false;
            this.rdbtngpsP1.ButtonBackground = null;
            this.rdbtngpsP1.ButtonBorder = true;
            this.rdbtngpsP1.ButtonBorderColor = System.Drawing.Color.White;
            this.rdbtngpsP1.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.rdbtngpsP1.ButtonBorderWidth = 1;
            this.rdbtngpsP1.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.rdbtngpsP1.ButtonTransparanceBackground = true;
            this.rdbtngpsP1.Checked = false;
            this.rdbtngpsP1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.rdbtngpsP1.FlatApperance = false;
            resources.ApplyResources(this.rdbtngpsP1, "rdbtngpsP1");
            this.rdbtngpsP1.Name = "rdbtngpsP1";
            this.rdbtngpsP1.Click += new System.EventHandler(this.rdbtngpsP1_Click);
            // 
            // tbresultPtH
            // 
            this.tbresultPtH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbresultPtH.CaptionText = "";
            this.tbresultPtH.data = 0D;
            this.tbresultPtH.InputType = QUADATIA.UI.InputType.Integer;
            resources.ApplyResources(this.tbresultPtH, "tbresultPtH");
            this.tbresultPtH.Max = double.MaxValue;
            this.tbresultPtH.Min = -2147483648D;
            this.tbresultPtH.Name = "tbresultPtH";
            this.tbresultPtH.ReadOnly = true;
            this.tbresultPtH.Sign = true;
            this.tbresultPtH.Tag = "";
            // 
            // tbresultPtX
            // 
            this.tbresultPtX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbresultPtX.CaptionText = "";
            this.tbresultPtX.data = 0D;
            this.tbresultPtX.InputType = QUADATIA.UI.InputType.Integer;
            resources.ApplyResources(this.tbresultPtX, "tbresultPtX");
            this.tbresultPtX.Max = double.MaxValue;
            this.tbresultPtX.Min = -2147483648D;
            this.tbresultPtX.Name = "tbresultPtX";
            this.tbresultPtX.ReadOnly = true;
            this.tbresultPtX.Sign = true;
            this.tbresultPtX.Tag = "";
            // 
            // tbresultPtY
            // 
            this.tbresultPtY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbresultPtY.CaptionText = "";
            this.tbresultPtY.data = 0D;
            this.tbresultPtY.InputType = QUADATIA.UI.InputType.Integer;
            resources.ApplyResources(this.tbresultPtY, "tbresultPtY");
            this.tbresultPtY.Max = double.MaxValue;
            this.tbresultPtY.Min = -2147483648D;
            this.tbresultPtY.Name = "tbresultPtY";
            this.tbresultPtY.ReadOnly = true;
            this.tbresultPtY.Sign = true;
            this.tbresultPtY.Tag = "";
            // 
            // frmIndirectD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.tbresultPtX);
            this.Controls.Add(this.tbresultPtY);
            this.Controls.Add(this.tbresultPtH);
            this.Controls.Add(this.rdbtngpsP2);
            this.Controls.Add(this.rdbtngpsP1);
            this.Controls.Add(this.tbpt2LineB);
            this.Controls.Add(this.tbpt2ZoomX);
            this.Controls.Add(this.tbpt2ZoomY);
            this.Controls.Add(this.tbpt2LineA);
            this.Controls.Add(this.tbpt2ZoomH);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCal);
            this.Controls.Add(this.btnSelectPtFromMap);
            this.Controls.Add(this.btnSelectPtFromlist);
            this.Controls.Add(this.btnGpsPosition);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.cbinputmode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labSolution);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmIndirectD";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The X, Y and H boxes are shared by both known points; cbinputmode decides which point
        /// they hold.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbinputmode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labSolution;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private QUADATIA.UI.Controls.QUADATIAButton btnQuit;
        private QUADATIA.UI.Controls.QUADATIAButton btnSave;
        private QUADATIA.UI.Controls.QUADATIAButton btnCal;
        private QUADATIA.UI.Controls.QUADATIAButton btnSelectPtFromMap;
        private QUADATIA.UI.Controls.QUADATIAButton btnSelectPtFromlist;
        private QUADATIA.UI.Controls.QUADATIAButton btnGpsPosition;
        private QUADATIA.UI.Controls.QUADATIATextBox tbpt2ZoomX;
        private QUADATIA.UI.Controls.QUADATIATextBox tbpt2ZoomY;
        private QUADATIA.UI.Controls.QUADATIATextBox tbpt2LineA;
        private QUADATIA.UI.Controls.QUADATIATextBox tbpt2ZoomH;
        private QUADATIA.UI.Controls.QUADATIATextBox tbpt2LineB;
        private QUADATIA.UI.Controls.QUADATIAButton rdbtngpsP2;
        private QUADATIA.UI.Controls.QUADATIAButton rdbtngpsP1;
        private QUADATIA.UI.Controls.QUADATIATextBox tbresultPtH;
        private QUADATIA.UI.Controls.QUADATIATextBox tbresultPtX;
        private QUADATIA.UI.Controls.QUADATIATextBox tbresultPtY;
    }
}
