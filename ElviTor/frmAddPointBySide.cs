/*
 * Shows a modal dialog that computes one new point, X, Y and H, from a start point, an end point,
 * a reference point, a lateral distance, a height difference, an angle and a turn direction. Each
 * of the three points can be typed in, picked from a point list dialog, or picked from a graph
 * dialog. Initialize prefills the points from the selected reference power line. btnOK_Click
 * checks and parses every numeric box into the public fields, calls Geometry.GetSidePoint for X
 * and Y, adds DeltaH to the reference height for H, and closes with OK, after which callers read
 * X, Y and H. One shared instance is reused through Instance, so the boxes and fields keep their
 * last values between openings.
 */
#region 命名空间
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using QUADATIA.Win32;
using CoordinateGeometry;
#endregion

namespace ElviTor
{
    /// <summary>
    /// 此类用于输入坐标进行侧方点的计算
    /// </summary>
    public class frmAddPointBySide : QUADATIA.UI.Controls.FormEx
    {

        /// <summary>
        /// Public and settable from outside; Instance fills it on first read and returns the same
        /// form on every later read.
        /// </summary>
        public static frmAddPointBySide s_Instance;
        public static frmAddPointBySide Instance
        {
            get
            {
                if (s_Instance == null)
                    s_Instance = new frmAddPointBySide();
                return s_Instance;
            }
        }
        //输入参数提取及定义

        public double QDx, QDy, QDh;                //起点坐标
        public double ZDx, ZDy, ZDh;                //终点坐标
        public double CKDx, CKDy, CKDh;              //侧出点坐标
        /// <summary>
        /// Both come only from the text boxes in btnOK_Click; DeltaH is added to CKDh to give H.
        /// </summary>
        public double Distance, DeltaH;             //侧出点横向距离和高差
        /// <summary>
        /// Read from txtAngle.data rather than parsed from the box text like the other inputs.
        /// </summary>
        public double Angle;                        //插值内插角

        //输出参数
        public double X, Y, H;                      //侧出点坐标

        #region 控件
        /// <summary>
        /// Owns the buttons created with it in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private QUADATIA.UI.Controls.QUADATIAButton btnCalInn;
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private QUADATIA.UI.Controls.QUADATIAButton btnEndPointSet;
        private QUADATIA.UI.Controls.QUADATIAButton btnStartPointSet;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDName;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDX;
        private QUADATIA.UI.Controls.QUADATIATextBox txtQDName;
        private QUADATIA.UI.Controls.QUADATIATextBox txtQDX;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDH;
        private System.Windows.Forms.Label label3;
        private QUADATIA.UI.Controls.QUADATIATextBox txtQDH;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDY;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private QUADATIA.UI.Controls.QUADATIATextBox txtQDY;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private QUADATIA.UI.Controls.QUADATIATextBox txtDeltaH;
        private System.Windows.Forms.Label label12;
        private QUADATIA.UI.Controls.QUADATIATextBox txtDistance;
        private System.Windows.Forms.RadioButton rdbClockWise;
        private System.Windows.Forms.RadioButton rdbAntiClockWise;
        private QUADATIA.UI.Controls.QUADATIATextBox txtAngle;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCKDY;
        private System.Windows.Forms.Label label16;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCKDH;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCKDX;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCKDName;
        private QUADATIA.UI.Controls.QUADATIAButton btnSidePtSet;
        private System.Windows.Forms.Label label17;
        private QUADATIA.UI.Controls.QUADATIAButton btnQDSelectFromGraph;
        private QUADATIA.UI.Controls.QUADATIAButton btnZDSelectFromGraph;
        private QUADATIA.UI.Controls.QUADATIAButton btnCKDSelectFromGraph;
        private System.Windows.Forms.CheckBox chkEdit;
        #endregion

        /// <summary>
        /// Stores the caller in the base-class Boss member before showing modally; the result is OK
        /// after a successful btnOK_Click and Cancel after btnCancal_Click.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.Control boss)
        {
            Boss = boss;
            return ShowDialog();
        }

        #region # 逆时针偏移是-1; 顺时针偏移是1默认是逆时针 -1 #
        /// <summary>
        /// 逆时针偏移是-1; 顺时针偏移是1
        /// 默认是逆时针 -1
        /// </summary>
        public int direction = -1;
        #endregion

        /// <summary>
        /// Private, so Instance is the only way to get the form.
        /// </summary>
        private frmAddPointBySide()
        {
            InitializeComponent();
            KeepWhenClosing = true;
        }
        #region 初始化

        /// <summary>
        /// Runs base.Initialize first, then overwrites the point boxes only when a reference line
        /// is selected; otherwise the boxes keep what the shared instance last held.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            if (Document.MySet.IsRefLineSelected)
            {
                txtQDName.Text = Document.MySet.ReferencePowerLine.QDName;
                txtQDX.Text =
              Document.MySet.ReferencePowerLine.QDx.ToString("F6");
                txtQDY.Text =
              Document.MySet.ReferencePowerLine.QDy.ToString("F6");
                txtQDH.Text =
            Document.MySet.ReferencePowerLine.QDh.ToString("F6");
                txtZDName.Text = Document.MySet.ReferencePowerLine.ZDName;
                txtZDX.Text =
             Document.MySet.ReferencePowerLine.ZDx.ToString("F6");
                txtZDY.Text =
             Document.MySet.ReferencePowerLine.ZDy.ToString("F6");
                txtZDH.Text =
            Document.MySet.ReferencePowerLine.ZDh.ToString("F6");

                // The reference point defaults to the line's end point, so the new point is offset
                // from the end unless another point is picked.
                txtCKDName.Text =
              Document.MySet.ReferencePowerLine.ZDName;
                txtCKDX.Text =
            Document.MySet.ReferencePowerLine.ZDx.ToString("F6");
                txtCKDY.Text =
            Document.MySet.ReferencePowerLine.ZDy.ToString("F6");
                txtCKDH.Text =
            Document.MySet.ReferencePowerLine.ZDh.ToString("F6");





            }
        }



        #endregion

        #region 确定按钮的响应
        ///计算出侧方点的坐标值并传递到成员变量中
        private void btnOK_Click(object sender, EventArgs e)
        {
            #region # 如果文本框的值为空，那么就提示请检查输入!#
            // Blank text, or text that does not parse as a number, is rejected here. The angle box
            // and the point names are not checked.
            if (txtQDX.Text == "" || txtQDY.Text == "" || txtQDH.Text == "" ||
                        txtZDX.Text == "" || txtZDY.Text == "" || txtZDH.Text == ""
                         || txtCKDX.Text == "" || txtCKDY.Text == "" || txtCKDH.Text == ""
                        || txtDistance.Text == "" || txtDeltaH.Text == ""
                        || !IsNumber(txtQDX.Text) || !IsNumber(txtQDY.Text) || !IsNumber(txtQDH.Text)
                        || !IsNumber(txtZDX.Text) || !IsNumber(txtZDY.Text) || !IsNumber(txtZDH.Text)
                        || !IsNumber(txtCKDX.Text) || !IsNumber(txtCKDY.Text) || !IsNumber(txtCKDH.Text)
                        || !IsNumber(txtDistance.Text) || !IsNumber(txtDeltaH.Text)
                        )
            {
                // On failure the dialog stays open and none of the public fields change.
                MessageBox.Show("请检查输入!");
                return;
            }
            #endregion

            #region 输入参数提取
            //起点 
            QDx = MyDoubleParser(txtQDX.Text); QDy = MyDoubleParser(txtQDY.Text); QDh = MyDoubleParser(txtQDH.Text);

            //终点
            ZDx = MyDoubleParser(txtZDX.Text); ZDy = MyDoubleParser(txtZDY.Text); ZDh = MyDoubleParser(txtZDH.Text);

            //侧出点
            CKDx = MyDoubleParser(txtCKDX.Text); CKDy = MyDoubleParser(txtCKDY.Text); CKDh = MyDoubleParser(txtCKDH.Text);

            //侧出距离及高差
            Distance = MyDoubleParser(txtDistance.Text);
            // MyDoubleParser's fallback to 0 is not reached here, because the check above already
            // rejected empty or unparseable text. Example: with the reference height box at 102.5
            // and the height difference at -1.2, H becomes 101.3.
            DeltaH = MyDoubleParser(txtDeltaH.Text);

            //角度内插值
            Angle = txtAngle.data;

            #region # 设置偏移方向 #
            // The field is overwritten on every OK, so a value set on it beforehand has no effect
            // on the result; anticlockwise is checked by default in InitializeComponent.
            if (rdbAntiClockWise.Checked)
            {
                // -1 is passed to GetSidePoint for anticlockwise.
                direction = -1;
            }
            else
            {
                // 1 is passed for clockwise.
                direction = 1;
            }
            #endregion

            #endregion


            #region 计算侧出点的坐标值
            //基于插入点的方位角来计算并赋值给X,Y,H

            Geometry.GetSidePoint(QDx, QDy, ZDx, ZDy,
                CKDx, CKDy, direction, Angle, Distance, ref X, ref Y);

            //侧出点高程等于参考点的高程加上填写的高差值
            H = CKDh + DeltaH;


            #endregion
            // X, Y and H are all set before this, so a caller reading them after ShowDialog
            // returns OK sees the new point.
            DialogResult = DialogResult.OK;
        }
        #endregion
        #region 取消按钮的响应
        /// <summary>
        /// Leaves X, Y, H and the input fields as an earlier OK left them.
        /// </summary>
        private void btnCancal_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 检查输入是否正确的函数
        //根据不同类型的输入参数，进行数据转换
        public double MyDoubleParser(string str)
        {
            // Returns 0 for empty text and for any text double.Parse rejects, so "abc" gives 0
            // instead of throwing.
            try
            {
                if (str == "")
                    return 0;
                else
                    return double.Parse(str);
            }
            catch (System.Exception)
            {
                // Any parse exception, including an overflow, becomes 0.
                return 0;
            }

        }

        /// <summary>
        /// Uses the same current-culture number rules as double.Parse in MyDoubleParser: "12.5"
        /// gives true, while "" and "abc" give false.
        /// </summary>
        private static bool IsNumber(string str)
        {
            double value;
            return double.TryParse(str, out value);
        }
        #endregion 

        #region 起点设置
        /// <summary>
        /// Turns off IsShowBLH on the shared list dialog before showing it. On OK it copies the
        /// picked name and x, y, h into the start boxes using plain ToString, not the six decimals
        /// Initialize uses.
        /// </summary>
        private void btnStartPointSet_Click(object sender, EventArgs e)
        {
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this)
                == System.Windows.Forms.DialogResult.OK)
            {
                txtQDName.Text
                    = frmPointFromList.Instance.ReturnPt.PointName;
                txtQDX.Text
                    = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString();
                txtQDY.Text
                    = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString();
                txtQDH.Text
                    = frmPointFromList.Instance.ReturnPt.Xyh.h.ToString();
            }

        }
        #endregion 

        #region 终点设置
        /// <summary>
        /// Same as the start-point picker, but fills the end boxes.
        /// </summary>
        private void btnEndPointSet_Click(object sender, EventArgs e)
        {
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this)
                == System.Windows.Forms.DialogResult.OK)
            {
                txtZDName.Text
                    = frmPointFromList.Instance.ReturnPt.PointName;
                txtZDX.Text
                    = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString();
                txtZDY.Text
                    = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString();
                txtZDH.Text
                    = frmPointFromList.Instance.ReturnPt.Xyh.h.ToString();
            }
        }
        #endregion 

        #region 侧方点设置
        /// <summary>
        /// Same list picker, filling the reference point boxes whose height becomes the base for H.
        /// </summary>
        private void btnSidePtSet_Click(object sender, EventArgs e)
        {
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this)
                == System.Windows.Forms.DialogResult.OK)
            {
                txtCKDName.Text
                    = frmPointFromList.Instance.ReturnPt.PointName;
                txtCKDX.Text
                    = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString();
                txtCKDY.Text
                    = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString();
                txtCKDH.Text
                    = frmPointFromList.Instance.ReturnPt.Xyh.h.ToString();
            }
        }
        #endregion

        #region 从图中选择起点

        /// <summary>
        /// Uses the shared graph dialog and copies its SelectPt into the start boxes only when it
        /// returns OK.
        /// </summary>
        private void btnQDSelectFromGraph_Click(object sender, EventArgs e)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtQDName.Text
                    = frmPointFromGraph.Instance.SelectPt.PointName;
                txtQDX.Text
                    = frmPointFromGraph.Instance.SelectPt.Xyh.x.ToString();
                txtQDY.Text
                    = frmPointFromGraph.Instance.SelectPt.Xyh.y.ToString();
                txtQDH.Text
                    = frmPointFromGraph.Instance.SelectPt.Xyh.h.ToString();
            }
        }

        #endregion

        #region 从图中选择终点

        /// <summary>
        /// Graph pick for the end point; a cancelled pick leaves the boxes unchanged.
        /// </summary>
        private void btnZDSelectFromGraph_Click(object sender, EventArgs e)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtZDName.Text
                    = frmPointFromGraph.Instance.SelectPt.PointName;
                txtZDX.Text
                    = frmPointFromGraph.Instance.SelectPt.Xyh.x.ToString();
                txtZDY.Text
                    = frmPointFromGraph.Instance.SelectPt.Xyh.y.ToString();
                txtZDH.Text
                    = frmPointFromGraph.Instance.SelectPt.Xyh.h.ToString();
            }
        }

        #endregion
        
        
        #region 从图中选择侧方点

        /// <summary>
        /// Graph pick for the reference point.
        /// </summary>
        private void btnCKDSelectFromGraph_Click(object sender, EventArgs e)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtCKDName.Text
                    = frmPointFromGraph.Instance.SelectPt.PointName;
                txtCKDX.Text
                    = frmPointFromGraph.Instance.SelectPt.Xyh.x.ToString();
                txtCKDY.Text
                    = frmPointFromGraph.Instance.SelectPt.Xyh.y.ToString();
                txtCKDH.Text
                    = frmPointFromGraph.Instance.SelectPt.Xyh.h.ToString();
            }
        }

        #endregion
        /// <summary>
        /// Enter runs btnOK_Click and Escape runs btnCancal_Click through the base-class AddKey.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(btnOK, Keys.Enter, new EventHandler(btnOK_Click));
            AddKey(btnCalInn, Keys.Escape, new EventHandler(btnCancal_Click));
        }
        
        //# 复选框点击操作
        private void chkEdit_CheckStateChanged(object sender, EventArgs e)
        {
            // The check box switches the coordinate boxes and the angle box between read-only and
            // editable. The name boxes stay read-only, and the distance and height-difference
            // boxes are always editable, so until it is checked the angle stays at the designer
            // default of 0.
            txtCKDH.ReadOnly
            = txtCKDX.ReadOnly = txtCKDY.ReadOnly
             = txtZDH.ReadOnly = txtQDX.ReadOnly
                = txtQDY.ReadOnly = txtQDH.ReadOnly
                = txtZDX.ReadOnly = txtZDY.ReadOnly
                = txtAngle.ReadOnly
                =   !(chkEdit.Checked);
        }

        /// <summary>
        /// Disposes the container, and with it the buttons it owns, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null-checked because Dispose(false) or a failed InitializeComponent
            // can reach here without it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 界面布局
        /// <summary>
        /// Designer layout: the point coordinate, name and angle boxes start read-only, numeric
        /// boxes get their input types and limits, Click handlers are wired to the buttons, and the
        /// anticlockwise option starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddPointBySide));
            this.btnCalInn = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEndPointSet = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnStartPointSet = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtZDName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtZDX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtQDName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtQDX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtZDH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQDH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtZDY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtQDY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDeltaH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDistance = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.rdbClockWise = new System.Windows.Forms.RadioButton();
            this.rdbAntiClockWise = new System.Windows.Forms.RadioButton();
            this.txtAngle = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCKDY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCKDH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtCKDX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtCKDName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnSidePtSet = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.btnQDSelectFromGraph = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnZDSelectFromGraph = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCKDSelectFromGraph = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.chkEdit = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnCalInn
            // 
            this.btnCalInn.AsSwitch = false;
            this.btnCalInn.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCalInn.ButtonBackground")));
            this.btnCalInn.ButtonBorder = true;
            this.btnCalInn.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCalInn.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCalInn.ButtonBorderWidth = 1;
            this.btnCalInn.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCalInn.ButtonTransparanceBackground = true;
            this.btnCalInn.Checked = false;
            this.btnCalInn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCalInn.FlatApperance = false;
            resources.ApplyResources(this.btnCalInn, "btnCalInn");
            this.btnCalInn.ForeColor = System.Drawing.Color.White;
            this.btnCalInn.Name = "btnCalInn";
            this.btnCalInn.Click += new System.EventHandler(this.btnCancal_Click);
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
            // btnEndPointSet
            // 
            this.btnEndPointSet.AsSwitch = false;
            this.btnEndPointSet.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnEndPointSet.ButtonBackground")));
            this.btnEndPointSet.ButtonBorder = true;
            this.btnEndPointSet.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnEndPointSet.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnEndPointSet.ButtonBorderWidth = 1;
            this.btnEndPointSet.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnEndPointSet.ButtonTransparanceBackground = false;
            this.btnEndPointSet.Checked = false;
            this.btnEndPointSet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEndPointSet.FlatApperance = false;
            resources.ApplyResources(this.btnEndPointSet, "btnEndPointSet");
            this.btnEndPointSet.Name = "btnEndPointSet";
            this.btnEndPointSet.Click += new System.EventHandler(this.btnEndPointSet_Click);
            // 
            // btnStartPointSet
            // 
            this.btnStartPointSet.AsSwitch = false;
            this.btnStartPointSet.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnStartPointSet.ButtonBackground")));
            this.btnStartPointSet.ButtonBorder = true;
            this.btnStartPointSet.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnStartPointSet.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnStartPointSet.ButtonBorderWidth = 1;
            this.btnStartPointSet.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnStartPointSet.ButtonTransparanceBackground = false;
            this.btnStartPointSet.Checked = false;
            this.btnStartPointSet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStartPointSet.FlatApperance = false;
            resources.ApplyResources(this.btnStartPointSet, "btnStartPointSet");
            this.btnStartPointSet.Name = "btnStartPointSet";
            this.btnStartPointSet.Click += new System.EventHandler(this.btnStartPointSet_Click);
            // 
            // txtZDName
            // 
            this.txtZDName.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtZDName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDName.CaptionText = "";
            this.txtZDName.data = 0D;
            this.txtZDName.InputType = QUADATIA.UI.InputType.String;
            resources.ApplyResources(this.txtZDName, "txtZDName");
            this.txtZDName.Max = 0D;
            this.txtZDName.Min = 0D;
            this.txtZDName.Name = "txtZDName";
            this.txtZDName.ReadOnly = true;
            this.txtZDName.Sign = true;
            // 
            // txtZDX
            // 
            this.txtZDX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDX.CaptionText = "";
            this.txtZDX.data = 0D;
            this.txtZDX.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtZDX, "txtZDX");
            this.txtZDX.Max = double.MaxValue;
            this.txtZDX.Min = -2147483648D;
            this.txtZDX.Name = "txtZDX";
            this.txtZDX.ReadOnly = true;
            this.txtZDX.Sign = true;
            // 
            // txtQDName
            // 
            this.txtQDName.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtQDName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtQDName.CaptionText = "";
            this.txtQDName.data = 0D;
            this.txtQDName.InputType = QUADATIA.UI.InputType.String;
            resources.ApplyResources(this.txtQDName, "txtQDName");
            this.txtQDName.Max = 0D;
            this.txtQDName.Min = 0D;
            this.txtQDName.Name = "txtQDName";
            this.txtQDName.ReadOnly = true;
            this.txtQDName.Sign = true;
            // 
            // txtQDX
            // 
            this.txtQDX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtQDX.CaptionText = "";
            this.txtQDX.data = 0D;
            this.txtQDX.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtQDX, "txtQDX");
            this.txtQDX.Max = double.MaxValue;
            this.txtQDX.Min = -2147483648D;
            this.txtQDX.Name = "txtQDX";
            this.txtQDX.ReadOnly = true;
            this.txtQDX.Sign = true;
            // 
            // txtZDH
            // 
            this.txtZDH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDH.CaptionText = "";
            this.txtZDH.data = 0D;
            this.txtZDH.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtZDH, "txtZDH");
            this.txtZDH.Max = double.MaxValue;
            this.txtZDH.Min = -2147483648D;
            this.txtZDH.Name = "txtZDH";
            this.txtZDH.ReadOnly = true;
            this.txtZDH.Sign = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtQDH
            // 
            this.txtQDH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtQDH.CaptionText = "";
            this.txtQDH.data = 0D;
            this.txtQDH.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtQDH, "txtQDH");
            this.txtQDH.Max = double.MaxValue;
            this.txtQDH.Min = -2147483648D;
            this.txtQDH.Name = "txtQDH";
            this.txtQDH.ReadOnly = true;
            this.txtQDH.Sign = true;
            // 
            // txtZDY
            // 
            this.txtZDY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDY.CaptionText = "";
            this.txtZDY.data = 0D;
            this.txtZDY.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtZDY, "txtZDY");
            this.txtZDY.Max = double.MaxValue;
            this.txtZDY.Min = -2147483648D;
            this.txtZDY.Name = "txtZDY";
            this.txtZDY.ReadOnly = true;
            this.txtZDY.Sign = true;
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
            // txtQDY
            // 
            this.txtQDY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtQDY.CaptionText = "";
            this.txtQDY.data = 0D;
            this.txtQDY.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtQDY, "txtQDY");
            this.txtQDY.Max = double.MaxValue;
            this.txtQDY.Min = -2147483648D;
            this.txtQDY.Name = "txtQDY";
            this.txtQDY.ReadOnly = true;
            this.txtQDY.Sign = true;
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
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtDeltaH
            // 
            this.txtDeltaH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDeltaH.CaptionText = "";
            this.txtDeltaH.data = 0D;
            this.txtDeltaH.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtDeltaH, "txtDeltaH");
            this.txtDeltaH.Max = double.MaxValue;
            this.txtDeltaH.Min = -2147483648D;
            this.txtDeltaH.Name = "txtDeltaH";
            this.txtDeltaH.Sign = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtDistance
            // 
            this.txtDistance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDistance.CaptionText = "";
            this.txtDistance.data = 0D;
            this.txtDistance.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtDistance, "txtDistance");
            this.txtDistance.Max = double.MaxValue;
            this.txtDistance.Min = -2147483648D;
            this.txtDistance.Name = "txtDistance";
            this.txtDistance.Sign = true;
            // 
            // rdbClockWise
            // 
            resources.ApplyResources(this.rdbClockWise, "rdbClockWise");
            this.rdbClockWise.Name = "rdbClockWise";
            this.rdbClockWise.TabStop = false;
            // 
            // rdbAntiClockWise
            // 
            this.rdbAntiClockWise.Checked = true;
            resources.ApplyResources(this.rdbAntiClockWise, "rdbAntiClockWise");
            this.rdbAntiClockWise.Name = "rdbAntiClockWise";
            // 
            // txtAngle
            // 
            this.txtAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtAngle.CaptionText = "";
            this.txtAngle.data = 0D;
            this.txtAngle.InputType = QUADATIA.UI.InputType.Angle;
            resources.ApplyResources(this.txtAngle, "txtAngle");
            this.txtAngle.Max = double.MaxValue;
            this.txtAngle.Min = -2147483648D;
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.ReadOnly = true;
            this.txtAngle.Sign = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // txtCKDY
            // 
            this.txtCKDY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCKDY.CaptionText = "";
            this.txtCKDY.data = 0D;
            this.txtCKDY.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtCKDY, "txtCKDY");
            this.txtCKDY.Max = double.MaxValue;
            this.txtCKDY.Min = -2147483648D;
            this.txtCKDY.Name = "txtCKDY";
            this.txtCKDY.ReadOnly = true;
            this.txtCKDY.Sign = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // txtCKDH
            // 
            this.txtCKDH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCKDH.CaptionText = "";
            this.txtCKDH.data = 0D;
            this.txtCKDH.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtCKDH, "txtCKDH");
            this.txtCKDH.Max = double.MaxValue;
            this.txtCKDH.Min = -2147483648D;
            this.txtCKDH.Name = "txtCKDH";
            this.txtCKDH.ReadOnly = true;
            this.txtCKDH.Sign = true;
            // 
            // txtCKDX
            // 
            this.txtCKDX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCKDX.CaptionText = "";
            this.txtCKDX.data = 0D;
            this.txtCKDX.InputType = QUADATIA.UI.InputType.Double;
            resources.ApplyResources(this.txtCKDX, "txtCKDX");
            this.txtCKDX.Max = double.MaxValue;
            this.txtCKDX.Min = -2147483648D;
            this.txtCKDX.Name = "txtCKDX";
            this.txtCKDX.ReadOnly = true;
            this.txtCKDX.Sign = true;
            // 
            // txtCKDName
            // 
            this.txtCKDName.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtCKDName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCKDName.CaptionText = "";
            this.txtCKDName.data = 0D;
            this.txtCKDName.InputType = QUADATIA.UI.InputType.String;
            resources.ApplyResources(this.txtCKDName, "txtCKDName");
            this.txtCKDName.Max = 0D;
            this.txtCKDName.Min = 0D;
            this.txtCKDName.Name = "txtCKDName";
            this.txtCKDName.ReadOnly = true;
            this.txtCKDName.Sign = true;
            // 
            // btnSidePtSet
            // 
            this.btnSidePtSet.AsSwitch = false;
            this.btnSidePtSet.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSidePtSet.ButtonBackground")));
            this.btnSidePtSet.ButtonBorder = true;
            this.btnSidePtSet.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSidePtSet.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSidePtSet.ButtonBorderWidth = 1;
            this.btnSidePtSet.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSidePtSet.ButtonTransparanceBackground = false;
            this.btnSidePtSet.Checked = false;
            this.btnSidePtSet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSidePtSet.FlatApperance = false;
            resources.ApplyResources(this.btnSidePtSet, "btnSidePtSet");
            this.btnSidePtSet.Name = "btnSidePtSet";
            this.btnSidePtSet.Click += new System.EventHandler(this.btnSidePtSet_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // btnQDSelectFromGraph
            // 
            this.btnQDSelectFromGraph.AsSwitch = false;
            this.btnQDSelectFromGraph.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnQDSelectFromGraph.ButtonBackground")));
            this.btnQDSelectFromGraph.ButtonBorder = true;
            this.btnQDSelectFromGraph.ButtonBorderColor = System.Drawing.Color.White;
            this.btnQDSelectFromGraph.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnQDSelectFromGraph.ButtonBorderWidth = 1;
            this.btnQDSelectFromGraph.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnQDSelectFromGraph.ButtonTransparanceBackground = false;
            this.btnQDSelectFromGraph.Checked = false;
            this.btnQDSelectFromGraph.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQDSelectFromGraph.FlatApperance = false;
            resources.ApplyResources(this.btnQDSelectFromGraph, "btnQDSelectFromGraph");
            this.btnQDSelectFromGraph.Name = "btnQDSelectFromGraph";
            this.btnQDSelectFromGraph.Click += new System.EventHandler(this.btnQDSelectFromGraph_Click);
            // 
            // btnZDSelectFromGraph
            // 
            this.btnZDSelectFromGraph.AsSwitch = false;
            this.btnZDSelectFromGraph.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnZDSelectFromGraph.ButtonBackground")));
            this.btnZDSelectFromGraph.ButtonBorder = true;
            this.btnZDSelectFromGraph.ButtonBorderColor = System.Drawing.Color.White;
            this.btnZDSelectFromGraph.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnZDSelectFromGraph.ButtonBorderWidth = 1;
            this.btnZDSelectFromGraph.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnZDSelectFromGraph.ButtonTransparanceBackground = false;
            this.btnZDSelectFromGraph.Checked = false;
            this.btnZDSelectFromGraph.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZDSelectFromGraph.FlatApperance = false;
            resources.ApplyResources(this.btnZDSelectFromGraph, "btnZDSelectFromGraph");
            this.btnZDSelectFromGraph.Name = "btnZDSelectFromGraph";
            this.btnZDSelectFromGraph.Click += new System.EventHandler(this.btnZDSelectFromGraph_Click);
            // 
            // btnCKDSelectFromGraph
            // 
            this.btnCKDSelectFromGraph.AsSwitch = false;
            this.btnCKDSelectFromGraph.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCKDSelectFromGraph.ButtonBackground")));
            this.btnCKDSelectFromGraph.ButtonBorder = true;
            this.btnCKDSelectFromGraph.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCKDSelectFromGraph.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCKDSelectFromGraph.ButtonBorderWidth = 1;
            this.btnCKDSelectFromGraph.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCKDSelectFromGraph.ButtonTransparanceBackground = false;
            this.btnCKDSelectFromGraph.Checked = false;
            this.btnCKDSelectFromGraph.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCKDSelectFromGraph.FlatApperance = false;
            resources.ApplyResources(this.btnCKDSelectFromGraph, "btnCKDSelectFromGraph");
            this.btnCKDSelectFromGraph.Name = "btnCKDSelectFromGraph";
            this.btnCKDSelectFromGraph.Click += new System.EventHandler(this.btnCKDSelectFromGraph_Click);
            // 
            // chkEdit
            // 
            resources.ApplyResources(this.chkEdit, "chkEdit");
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.CheckStateChanged += new System.EventHandler(this.chkEdit_CheckStateChanged);
            // 
            // frmAddPointBySide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.chkEdit);
            this.Controls.Add(this.btnZDSelectFromGraph);
            this.Controls.Add(this.btnCKDSelectFromGraph);
            this.Controls.Add(this.btnQDSelectFromGraph);
            this.Controls.Add(this.rdbClockWise);
            this.Controls.Add(this.rdbAntiClockWise);
            this.Controls.Add(this.btnSidePtSet);
            this.Controls.Add(this.btnEndPointSet);
            this.Controls.Add(this.btnStartPointSet);
            this.Controls.Add(this.txtCKDName);
            this.Controls.Add(this.txtCKDX);
            this.Controls.Add(this.txtZDName);
            this.Controls.Add(this.txtZDX);
            this.Controls.Add(this.txtQDName);
            this.Controls.Add(this.txtAngle);
            this.Controls.Add(this.txtDistance);
            this.Controls.Add(this.txtQDX);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtCKDH);
            this.Controls.Add(this.txtDeltaH);
            this.Controls.Add(this.txtZDH);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCKDY);
            this.Controls.Add(this.txtQDH);
            this.Controls.Add(this.txtZDY);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtQDY);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCalInn);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddPointBySide";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
