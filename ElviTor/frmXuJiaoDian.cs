/*
 * Computes a point P from the coordinates of points A, B, C and J with
 * CoordinateGeometry.XuJiaoGraphic.Solve, then shows the result and can save it to the project
 * point store. Each point's coordinates are typed in, or filled through a context menu from live
 * GPS, the point list or a graphic pick. The fields pt_temp (which X/Y boxes to fill), pt_temp_xh
 * (the fetched point) and candidate (the result to save) carry state between the handlers. ptCtrls
 * must be built in Initialize before any point button is clicked, and Compute must succeed before
 * Store is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using QUADATIA.Data;
using QUADATIA.UI;

namespace ElviTor
{
    public class frmXuJiaoDian : FormEx
    {
        #region 窗口控件

        /// <summary>
        /// X/Y boxes of the point whose button last opened the context menu; the three menu
        /// handlers write into these boxes.
        /// </summary>
        private PointControlGroup pt_temp;
        /// <summary>
        /// Groups A, B, C and J, in that order, each pairing a point button with its two coordinate
        /// boxes, so a clicked button can be mapped back to its boxes.
        /// </summary>
        private PointControlGroup[] ptCtrls;
        private System.ComponentModel.IContainer components;
        private QUADATIAButton btnQuit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbAngb;
        private System.Windows.Forms.TextBox txbDisab;
        private System.Windows.Forms.TextBox txbDisbc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbAngda;
        private System.Windows.Forms.TextBox txbAngdb;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txbDirectbc;
        private System.Windows.Forms.TextBox txbYp;
        private System.Windows.Forms.TextBox txbDirectab;
        private System.Windows.Forms.TextBox txbXp;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private QUADATIATextBox txbYj;
        private QUADATIATextBox txbXj;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private QUADATIATextBox txbYb;
        private QUADATIATextBox txbXb;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private QUADATIATextBox txbYc;
        private QUADATIATextBox txbXc;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private QUADATIATextBox txbYa;
        private QUADATIATextBox txbXa;
        private QUADATIAButton btnPointJ;
        private QUADATIAButton btnPointC;
        private QUADATIAButton btnPointB;
        private QUADATIAButton btnPointA;
        private QUADATIAButton btnCompute;
        private QUADATIAButton btnRevise;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private QUADATIAButton btnStore;
        private PanelEx panel_Input;
        private PanelEx panel_Result;

        #endregion

        #region 窗口创建与初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmXuJiaoDian()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 基础类初始化后事件处理
        /// </summary>
        protected override void Initialize()
        {
            // Filled here rather than in the constructor. Until this runs, ButtonFindControl2 has
            // nothing to search.
            this.ptCtrls = new PointControlGroup[4];
            ptCtrls[0].ButtonPoint = this.btnPointA;
            ptCtrls[0].TextBoxX = this.txbXa;
            ptCtrls[0].TextBoxY = this.txbYa;

            ptCtrls[1].ButtonPoint = this.btnPointB;
            ptCtrls[1].TextBoxX = this.txbXb;
            ptCtrls[1].TextBoxY = this.txbYb;

            ptCtrls[2].ButtonPoint = this.btnPointC;
            ptCtrls[2].TextBoxX = this.txbXc;
            ptCtrls[2].TextBoxY = this.txbYc;

            ptCtrls[3].ButtonPoint = this.btnPointJ;
            ptCtrls[3].TextBoxX = this.txbXj;
            ptCtrls[3].TextBoxY = this.txbYj;
        }

        #endregion

        #region 事件处理，回调函数
        /// <summary>
        /// 关闭按钮点击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QUADATIAButton1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form; the Escape key reaches this same handler
            // through RegistAccelerator.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 后方交会计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCompute_Click(object sender, EventArgs e)
        {
            // Reads the numeric data values of the input boxes, not their Text, so the values used
            // are the ones those boxes hold.
            CoordinateGeometry.MyPoint pA = new CoordinateGeometry.MyPoint(this.txbXa.data, this.txbYa.data), pB = new CoordinateGeometry.MyPoint(this.txbXb.data, this.txbYb.data), pC = new CoordinateGeometry.MyPoint(this.txbXc.data, this.txbYc.data), pJ = new CoordinateGeometry.MyPoint(this.txbXj.data, this.txbYj.data), pP = new CoordinateGeometry.MyPoint();
            double fa = 0, angA = 0, distAB = 0, angB = 0, distBC = 0;
            int directionAB = 0, directionBC = 0;
            double fdb = 0, fda = 0;
            try
            {
                // Solve fills P and the distance, angle and direction outputs through ref. Any
                // exception it throws lands in the catch below.
                CoordinateGeometry.XuJiaoGraphic.Solve(pA, pB, pC, pJ, ref pP, ref distAB, ref fa, ref distBC, ref angA, ref angB, ref directionAB, ref directionBC, ref fdb, ref fda);
                // Only X and Y are kept for saving. Height is forced to 0 in btnStore_Click.
                this.candidate.Xyh.x = pP.X;
                this.candidate.Xyh.y = pP.Y;
                txbXp.Text = pP.X.ToString();
                txbYp.Text = pP.Y.ToString();
                txbDisab.Text = distAB.ToString();
                txbDisbc.Text = fa.ToString();
                txbAngdb.Text = fdb.ToString();
                txbAngda.Text = fda.ToString();
                txbAngb.Text = distBC.ToString();
                // Each direction text joins the turn word from Direction2Str with the angle in
                // degrees.minutes.seconds from Rad2DMS.
                txbDirectab.Text = Direction2Str(directionAB) + Rad2DMS(angA);
                txbDirectbc.Text = Direction2Str(directionBC) + Rad2DMS(angB);
                this.HasResult = true;
            }
            catch
            {
                // On failure the input panel stays visible, and Store is not enabled for this
                // attempt.
                MessageBox.Show(Properties.Resources.CompuateFailed);
                return;
            }
            // The view switches to results only after every output box has been filled without
            // error.
            this.panel_Input.Visible = false;
            this.panel_Result.Visible = true;
            this.btnStore.Enabled = true;
        }
        /// <summary>
        /// 返回输入界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRevise_Click(object sender, EventArgs e)
        {
            // Returns to editing without clearing the results or changing whether Store is
            // enabled.
            this.panel_Input.Visible = true;
            this.panel_Result.Visible = false;
        }
        /// <summary>
        /// 从碎部点按钮点击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFromSuiBu_Click(object sender, EventArgs e)
        {
            // One handler is shared by all four point buttons. The sender tells which point the
            // menu will fill.
            QUADATIAButton btn = sender as QUADATIAButton;
            this.pt_temp = ButtonFindControl2(btn);

            // Opens the menu just below the clicked button's lower edge.
            contextMenu1.Show(btn, new System.Drawing.Point(0, btn.Height));
        }
        /// <summary>
        /// 查找按钮对应的点处理
        /// </summary>
        /// <param name="bbtn"></param>
        /// <returns></returns>
        private PointControlGroup ButtonFindControl2(QUADATIAButton bbtn)
        {
            // If no group matches, an empty group is returned instead.
            PointControlGroup mPtCtrl = new PointControlGroup();
            foreach (PointControlGroup tmp in ptCtrls)
            {
                // Compares by reference, because the groups hold the actual button instances set
                // in Initialize.
                if (System.Object.ReferenceEquals(bbtn, tmp.ButtonPoint))
                {
                    mPtCtrl = tmp;
                    break;
                }
            }
            return mPtCtrl;
        }

        /// <summary>
        /// 处理菜单弹出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
            // The GPS item is enabled only while a receiver is connected or demo mode is on.
            menuItem1.Enabled = Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo;
        }

        /// <summary>
        /// 刷新XY界面显示
        /// </summary>
        private void RefreshPointShow()
        {
            // Shows the fetched point with three decimals in the boxes chosen by the last button
            // click.
            pt_temp.TextBoxX.Text = this.pt_temp_xh.Xyh.x.ToString("0.000");
            pt_temp.TextBoxY.Text = this.pt_temp_xh.Xyh.y.ToString("0.000");
        }
        /// <summary>
        /// 菜单-从实时获取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetFromGps(object sender, EventArgs e)
        {
            // Starts from the latest GPS position, then removes the antenna height and the
            // project's B, L and H regulation offsets before projecting.
            this.pt_temp_xh.Blh84 = Document.GpsMsg.Position.Data.Blh84;

            this.pt_temp_xh.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
            this.pt_temp_xh.Blh84.B -= Document.ProjectData.Regulate.Db;
            this.pt_temp_xh.Blh84.L -= Document.ProjectData.Regulate.Dl;
            this.pt_temp_xh.Blh84.H -= Document.ProjectData.Regulate.Dh;

            // Projects to plane coordinates, then subtracts the plane offsets. The geodetic
            // corrections must come first, because they act on B, L and H.
            Document.BLH2XYh(this.pt_temp_xh.Blh84, ref this.pt_temp_xh.Xyh);
            this.pt_temp_xh.Xyh.x -= Document.ProjectData.truckpt.Dx;
            this.pt_temp_xh.Xyh.y -= Document.ProjectData.truckpt.Dy;
            this.pt_temp_xh.Xyh.h -= Document.ProjectData.truckpt.Dh;

            RefreshPointShow();
        }
        /// <summary>
        /// 菜单-从点列表获取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetFromList(object sender, EventArgs e)
        {
            // Only an OK result replaces the fetched point and refreshes the boxes. Cancelling
            // leaves them unchanged.
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.pt_temp_xh = frmPointFromList.Instance.ReturnPt as StorePoint;
                RefreshPointShow();
            }
        }
        /// <summary>
        /// 菜单-从图形选点获取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetFromGraph(object sender, EventArgs e)
        {
            // Same pattern as GetFromList, but the point comes from the graphic picker's SelectPt.
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.pt_temp_xh = frmPointFromGraph.Instance.SelectPt as StorePoint;
                RefreshPointShow();
            }
        }
        #endregion

        #region 特殊辅助的功能实现
        /// <summary>
        /// 重写成员方法，为该窗口注册快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnQuit, Keys.Escape, new EventHandler(this.QUADATIAButton1_Click));
        }
        #endregion

        #region 工具栏按钮功能实现

        /// <summary>
        /// 保存点成果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStore_Click(object sender, EventArgs e)
        {
            // Returns at once while Store is disabled, so a computed result can be saved at most
            // once.
            if (!this.btnStore.Enabled) return;

            string dlgtext =
                Properties.Resources.PointX +
                this.txbXp.Text +
                Properties.Resources.PointY +
                this.txbYp.Text +
                Properties.Resources.IsStoreTheStr; ;

            StorePoint pp;

            // This temporary point is built from the displayed result only to seed the editor
            // dialog. The point actually stored is candidate.
            pp = new StorePoint();
            // double.Parse reads back the text written by btnCompute_Click.
            pp.Xyh.x = double.Parse(this.txbXp.Text);    //x值
            pp.Xyh.y = double.Parse(this.txbYp.Text);    //y值
            pp.Xyh.h = 0.000;                          //前视直接存0
            pp.Solution = (int)frmAverage.Instance.PositionType;
            pp.DiffAge = 0;
            Document.xyh2BLH(pp.Xyh, ref pp.Blh84);


            // Cancelling the editor stores nothing and leaves Store enabled.
            if (frmStorePointEditor.Instance.ShowDialog(pp, this) != DialogResult.OK) return;
            this.candidate.Xyh.h = 0.000;//前视直接存0

            Document.xyh2BLH(this.candidate.Xyh, ref this.candidate.Blh84);//需要重新求解经纬度

            // Name and description come from the editor. The coordinates stay as computed.
            this.candidate.PointName = frmStorePointEditor.Instance.EditPoint.PointName;
            this.candidate.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
            this.candidate.Description = frmStorePointEditor.Instance.EditPoint.Description;

            DateTime dt = DateTime.Now;//存储时间
            // A fresh GPS time is used when one is available, cut to whole seconds. Otherwise the
            // local clock is used.
            if (Document.GpsMsg.Time.GetNew)
            {
                DateTime hdlttime = Document.GpsMsg.Time.Data;
                dt = new DateTime(hdlttime.Year, hdlttime.Month, hdlttime.Day, hdlttime.Hour, hdlttime.Minute, hdlttime.Second);
            }
            // Both time slots get the same stamp, for example "2000.01.02 03:04:05".
            candidate.StoreTime[0] = candidate.StoreTime[1] = dt.ToString("yyyy.MM.dd HH:mm:ss");



            // The point is added to the in-memory list and appended to the project file.
            Document.ProjectData.ListStore.Add(candidate);
            Document.ProjectData.ListStore.AppendFile(candidate);
            // A clone replaces candidate, so a later Compute does not change the object already
            // stored.
            this.candidate = this.candidate.Clone() as StorePoint;
            // Clears the new-position flag after storing.
            Document.GpsMsg.Position.GetNew = false;
            this.btnStore.Enabled = false;//防止重复保存
        }
        #endregion
        #region 特殊成员属性
        /// <summary>
        /// 转换点名解析
        /// </summary>
        private StorePoint pt_temp_xh = new StorePoint();
        /// <summary>
        /// 当前计算待保存的点
        /// </summary>
        private StorePoint candidate = new StorePoint();
        /// <summary>True once a virtual intersection point has been computed; ctlCenterLine then adds it to its table.</summary>
        public bool HasResult;
        /// <summary>The computed virtual intersection point.</summary>
        public XYH Result
        {
            // Returns candidate's coordinates, which btnCompute_Click sets. After a save, this is
            // the clone.
            get { return this.candidate.Xyh; }
        }
        #endregion

        /// <summary>
        /// 参数转换成度分秒格式
        /// </summary>
        /// <param name="rad"></param>
        /// <returns></returns>
        public static string Rad2DMS(double rad)
        {
            // A zero angle gives an empty string, so no angle text is shown.
            if (rad == 0)
            {
                return "";
            }
            int ddd = 0, fff = 0;
            double mmm = 0;
            ddd = (int)(rad / Math.PI * 180);
            rad -= ddd / 180.0 * Math.PI;
            fff = (int)(rad / Math.PI * 180 * 60);
            rad -= fff / 180.0 / 60.0 * Math.PI;
            mmm = rad / Math.PI * 180 * 60 * 60;
            return ddd.ToString("0") + "." + fff.ToString("00") + "." + mmm.ToString("00.00") + "";
        }
        /// <summary>
        /// 获取测量方向字符串
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        public static string Direction2Str(double direction)
        {
            // -1 maps to the clockwise text and 1 to the anticlockwise text. Any other value gives
            // an empty string.
            if (direction == -1)
                return Properties.Resources.ClockwiseAngle;
            else if (direction == 1)
                return Properties.Resources.AnticlockwiseAngle;
            else
                return "";
        }

        #region 窗口设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which owns the buttons and panels created with
            // it. Then it defers to the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources. It wires the four point buttons to btnFromSuiBu_Click
        /// and the three menu items to the GPS, list and graph handlers, and it adds both panels to
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmXuJiaoDian));
            this.btnQuit = new QUADATIAButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txbAngb = new System.Windows.Forms.TextBox();
            this.txbDisab = new System.Windows.Forms.TextBox();
            this.txbDisbc = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txbAngda = new System.Windows.Forms.TextBox();
            this.txbAngdb = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txbDirectbc = new System.Windows.Forms.TextBox();
            this.txbYp = new System.Windows.Forms.TextBox();
            this.txbDirectab = new System.Windows.Forms.TextBox();
            this.txbXp = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txbYj = new QUADATIATextBox();
            this.txbXj = new QUADATIATextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txbYb = new QUADATIATextBox();
            this.txbXb = new QUADATIATextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txbYc = new QUADATIATextBox();
            this.txbXc = new QUADATIATextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txbYa = new QUADATIATextBox();
            this.txbXa = new QUADATIATextBox();
            this.panel_Input = new PanelEx(this.components);
            this.btnCompute = new QUADATIAButton(this.components);
            this.btnPointJ = new QUADATIAButton(this.components);
            this.btnPointC = new QUADATIAButton(this.components);
            this.btnPointB = new QUADATIAButton(this.components);
            this.btnPointA = new QUADATIAButton(this.components);
            this.panel_Result = new PanelEx(this.components);
            this.btnStore = new QUADATIAButton(this.components);
            this.btnRevise = new QUADATIAButton(this.components);
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.panel_Input.SuspendLayout();
            this.panel_Result.SuspendLayout();
            this.SuspendLayout();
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
            this.btnQuit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQuit.FlatApperance = false;
            resources.ApplyResources(this.btnQuit, "btnQuit");
            this.btnQuit.ForeColor = System.Drawing.Color.White;
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Tag = "";
            this.btnQuit.Click += new System.EventHandler(this.QUADATIAButton1_Click);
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
            // txbAngb
            // 
            resources.ApplyResources(this.txbAngb, "txbAngb");
            this.txbAngb.Name = "txbAngb";
            this.txbAngb.ReadOnly = true;
            // 
            // txbDisab
            // 
            resources.ApplyResources(this.txbDisab, "txbDisab");
            this.txbDisab.Name = "txbDisab";
            this.txbDisab.ReadOnly = true;
            // 
            // txbDisbc
            // 
            resources.ApplyResources(this.txbDisbc, "txbDisbc");
            this.txbDisbc.Name = "txbDisbc";
            this.txbDisbc.ReadOnly = true;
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
            // txbAngda
            // 
            resources.ApplyResources(this.txbAngda, "txbAngda");
            this.txbAngda.Name = "txbAngda";
            this.txbAngda.ReadOnly = true;
            // 
            // txbAngdb
            // 
            resources.ApplyResources(this.txbAngdb, "txbAngdb");
            this.txbAngdb.Name = "txbAngdb";
            this.txbAngdb.ReadOnly = true;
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
            // txbDirectbc
            // 
            resources.ApplyResources(this.txbDirectbc, "txbDirectbc");
            this.txbDirectbc.Name = "txbDirectbc";
            this.txbDirectbc.ReadOnly = true;
            // 
            // txbYp
            // 
            resources.ApplyResources(this.txbYp, "txbYp");
            this.txbYp.Name = "txbYp";
            this.txbYp.ReadOnly = true;
            // 
            // txbDirectab
            // 
            resources.ApplyResources(this.txbDirectab, "txbDirectab");
            this.txbDirectab.Name = "txbDirectab";
            this.txbDirectab.ReadOnly = true;
            // 
            // txbXp
            // 
            resources.ApplyResources(this.txbXp, "txbXp");
            this.txbXp.Name = "txbXp";
            this.txbXp.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txbYj
            // 
            this.txbYj.CaptionText = "";
            this.txbYj.data = 0;
            this.txbYj.InputType = InputType.Double;
            resources.ApplyResources(this.txbYj, "txbYj");
            this.txbYj.Name = "txbYj";
            this.txbYj.Tag = "";
            // 
            // txbXj
            // 
            this.txbXj.CaptionText = "";
            this.txbXj.data = 0;
            this.txbXj.InputType = InputType.Double;
            resources.ApplyResources(this.txbXj, "txbXj");
            this.txbXj.Name = "txbXj";
            this.txbXj.Tag = "";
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
            // txbYb
            // 
            this.txbYb.CaptionText = "";
            this.txbYb.data = 0;
            this.txbYb.InputType = InputType.Double;
            resources.ApplyResources(this.txbYb, "txbYb");
            this.txbYb.Name = "txbYb";
            this.txbYb.Tag = "";
            // 
            // txbXb
            // 
            this.txbXb.CaptionText = "";
            this.txbXb.data = 0;
            this.txbXb.InputType = InputType.Double;
            resources.ApplyResources(this.txbXb, "txbXb");
            this.txbXb.Name = "txbXb";
            this.txbXb.Tag = "";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // txbYc
            // 
            this.txbYc.CaptionText = "";
            this.txbYc.data = 0;
            this.txbYc.InputType = InputType.Double;
            resources.ApplyResources(this.txbYc, "txbYc");
            this.txbYc.Name = "txbYc";
            this.txbYc.Tag = "";
            // 
            // txbXc
            // 
            this.txbXc.CaptionText = "";
            this.txbXc.data = 0;
            this.txbXc.InputType = InputType.Double;
            resources.ApplyResources(this.txbXc, "txbXc");
            this.txbXc.Name = "txbXc";
            this.txbXc.Tag = "";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // txbYa
            // 
            this.txbYa.CaptionText = "";
            this.txbYa.data = 0;
            this.txbYa.InputType = InputType.Double;
            resources.ApplyResources(this.txbYa, "txbYa");
            this.txbYa.Name = "txbYa";
            this.txbYa.Tag = "";
            // 
            // txbXa
            // 
            this.txbXa.CaptionText = "";
            this.txbXa.data = 0;
            this.txbXa.InputType = InputType.Double;
            resources.ApplyResources(this.txbXa, "txbXa");
            this.txbXa.Name = "txbXa";
            this.txbXa.Tag = "";
            // 
            // panel_Input
            // 
            this.panel_Input.BoardColor = System.Drawing.Color.Black;
            this.panel_Input.BoardLine = true;
            this.panel_Input.Controls.Add(this.btnCompute);
            this.panel_Input.Controls.Add(this.btnPointJ);
            this.panel_Input.Controls.Add(this.btnPointC);
            this.panel_Input.Controls.Add(this.btnPointB);
            this.panel_Input.Controls.Add(this.btnPointA);
            this.panel_Input.Controls.Add(this.label19);
            this.panel_Input.Controls.Add(this.txbXa);
            this.panel_Input.Controls.Add(this.txbYa);
            this.panel_Input.Controls.Add(this.label18);
            this.panel_Input.Controls.Add(this.label17);
            this.panel_Input.Controls.Add(this.txbYj);
            this.panel_Input.Controls.Add(this.label16);
            this.panel_Input.Controls.Add(this.txbXj);
            this.panel_Input.Controls.Add(this.txbXb);
            this.panel_Input.Controls.Add(this.txbYc);
            this.panel_Input.Controls.Add(this.txbYb);
            this.panel_Input.Controls.Add(this.txbXc);
            this.panel_Input.Controls.Add(this.label15);
            this.panel_Input.Controls.Add(this.label14);
            this.panel_Input.Controls.Add(this.label13);
            this.panel_Input.Controls.Add(this.label12);
            resources.ApplyResources(this.panel_Input, "panel_Input");
            this.panel_Input.Name = "panel_Input";
            // 
            // btnCompute
            // 
            this.btnCompute.AsSwitch = false;
            this.btnCompute.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCompute.ButtonBackground")));
            this.btnCompute.ButtonBorder = true;
            this.btnCompute.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnCompute.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCompute.ButtonBorderWidth = 1;
            this.btnCompute.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCompute.ButtonTransparanceBackground = true;
            this.btnCompute.Checked = false;
            this.btnCompute.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCompute.FlatApperance = false;
            resources.ApplyResources(this.btnCompute, "btnCompute");
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
            // 
            // btnPointJ
            // 
            this.btnPointJ.AsSwitch = false;
            this.btnPointJ.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnPointJ.ButtonBackground")));
            this.btnPointJ.ButtonBorder = true;
            this.btnPointJ.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnPointJ.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnPointJ.ButtonBorderWidth = 1;
            this.btnPointJ.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnPointJ.ButtonTransparanceBackground = true;
            this.btnPointJ.Checked = false;
            this.btnPointJ.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPointJ.FlatApperance = false;
            resources.ApplyResources(this.btnPointJ, "btnPointJ");
            this.btnPointJ.Name = "btnPointJ";
            this.btnPointJ.Click += new System.EventHandler(this.btnFromSuiBu_Click);
            // 
            // btnPointC
            // 
            this.btnPointC.AsSwitch = false;
            this.btnPointC.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnPointC.ButtonBackground")));
            this.btnPointC.ButtonBorder = true;
            this.btnPointC.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnPointC.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnPointC.ButtonBorderWidth = 1;
            this.btnPointC.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnPointC.ButtonTransparanceBackground = true;
            this.btnPointC.Checked = false;
            this.btnPointC.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPointC.FlatApperance = false;
            resources.ApplyResources(this.btnPointC, "btnPointC");
            this.btnPointC.Name = "btnPointC";
            this.btnPointC.Click += new System.EventHandler(this.btnFromSuiBu_Click);
            // 
            // btnPointB
            // 
            this.btnPointB.AsSwitch = false;
            this.btnPointB.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnPointB.ButtonBackground")));
            this.btnPointB.ButtonBorder = true;
            this.btnPointB.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnPointB.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnPointB.ButtonBorderWidth = 1;
            this.btnPointB.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnPointB.ButtonTransparanceBackground = true;
            this.btnPointB.Checked = false;
            this.btnPointB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPointB.FlatApperance = false;
            resources.ApplyResources(this.btnPointB, "btnPointB");
            this.btnPointB.Name = "btnPointB";
            this.btnPointB.Click += new System.EventHandler(this.btnFromSuiBu_Click);
            // 
            // btnPointA
            // 
            this.btnPointA.AsSwitch = false;
            this.btnPointA.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnPointA.ButtonBackground")));
            this.btnPointA.ButtonBorder = true;
            this.btnPointA.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnPointA.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnPointA.ButtonBorderWidth = 1;
            this.btnPointA.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnPointA.ButtonTransparanceBackground = true;
            this.btnPointA.Checked = false;
            this.btnPointA.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPointA.FlatApperance = false;
            resources.ApplyResources(this.btnPointA, "btnPointA");
            this.btnPointA.Name = "btnPointA";
            this.btnPointA.Click += new System.EventHandler(this.btnFromSuiBu_Click);
            // 
            // panel_Result
            // 
            this.panel_Result.BoardColor = System.Drawing.Color.Black;
            this.panel_Result.BoardLine = true;
            this.panel_Result.Controls.Add(this.btnStore);
            this.panel_Result.Controls.Add(this.btnRevise);
            this.panel_Result.Controls.Add(this.label10);
            this.panel_Result.Controls.Add(this.label8);
            this.panel_Result.Controls.Add(this.txbAngb);
            this.panel_Result.Controls.Add(this.txbDirectab);
            this.panel_Result.Controls.Add(this.txbDisab);
            this.panel_Result.Controls.Add(this.txbDirectbc);
            this.panel_Result.Controls.Add(this.txbDisbc);
            this.panel_Result.Controls.Add(this.label11);
            this.panel_Result.Controls.Add(this.label3);
            this.panel_Result.Controls.Add(this.txbXp);
            this.panel_Result.Controls.Add(this.label4);
            this.panel_Result.Controls.Add(this.txbYp);
            this.panel_Result.Controls.Add(this.label5);
            this.panel_Result.Controls.Add(this.label9);
            this.panel_Result.Controls.Add(this.label6);
            this.panel_Result.Controls.Add(this.txbAngdb);
            this.panel_Result.Controls.Add(this.label7);
            this.panel_Result.Controls.Add(this.txbAngda);
            resources.ApplyResources(this.panel_Result, "panel_Result");
            this.panel_Result.Name = "panel_Result";
            // 
            // btnStore
            // 
            this.btnStore.AsSwitch = false;
            this.btnStore.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnStore.ButtonBackground")));
            this.btnStore.ButtonBorder = true;
            this.btnStore.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnStore.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnStore.ButtonBorderWidth = 1;
            this.btnStore.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnStore.ButtonTransparanceBackground = true;
            this.btnStore.Checked = false;
            this.btnStore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStore.FlatApperance = false;
            resources.ApplyResources(this.btnStore, "btnStore");
            this.btnStore.Name = "btnStore";
            this.btnStore.Click += new System.EventHandler(this.btnStore_Click);
            // 
            // btnRevise
            // 
            this.btnRevise.AsSwitch = false;
            this.btnRevise.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnRevise.ButtonBackground")));
            this.btnRevise.ButtonBorder = true;
            this.btnRevise.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnRevise.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnRevise.ButtonBorderWidth = 1;
            this.btnRevise.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnRevise.ButtonTransparanceBackground = true;
            this.btnRevise.Checked = false;
            this.btnRevise.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRevise.FlatApperance = false;
            resources.ApplyResources(this.btnRevise, "btnRevise");
            this.btnRevise.Name = "btnRevise";
            this.btnRevise.Click += new System.EventHandler(this.btnRevise_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuItem1);
            this.contextMenu1.MenuItems.Add(this.menuItem2);
            this.contextMenu1.MenuItems.Add(this.menuItem3);
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.Click += new System.EventHandler(this.GetFromGps);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Click += new System.EventHandler(this.GetFromList);
            // 
            // menuItem3
            // 
            resources.ApplyResources(this.menuItem3, "menuItem3");
            this.menuItem3.Click += new System.EventHandler(this.GetFromGraph);
            // 
            // frmXuJiaoDian
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.panel_Input);
            this.Controls.Add(this.panel_Result);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmXuJiaoDian";
            this.panel_Input.ResumeLayout(false);
            this.panel_Result.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
