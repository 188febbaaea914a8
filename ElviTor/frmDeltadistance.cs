/*
 * Computes the horizontal distance, slope length, height difference and azimuth between a station
 * point and a target point. Each point is typed in by hand or filled from the current GPS
 * position, a list picker or a graph picker. Every filling handler writes a name and X, Y, H into
 * one of two groups of text boxes, and those boxes are the only input the compute handler reads.
 * Initialize enables the GPS buttons only while a GPS connection exists, and the picker buttons
 * only when the project holds points. The form is created lazily as one shared object, so the same
 * controls are reused each time it is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using CoordinateGeometry;
using QUADATIA.Data;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI;

namespace ElviTor
{
    /// <summary>
    /// 两点距离计算界面类
    /// </summary>
    public class frmDeltadistance : QUADATIA.UI.Controls.FormEx
    {
        #region 字段 ...

		/// <summary>
		/// Backing field for Instance; it stays null until Instance is first read.
		/// </summary>
		private static frmDeltadistance instance;

        #endregion

        #region 字段 ...

        private IContainer components = null;
        private QUADATIA.UI.Controls.GroupBox groupBox5;
        private QUADATIA.UI.Controls.ImageButton btnGO;
        private System.Windows.Forms.Label lblZ1;
        private System.Windows.Forms.Label lblY1;
        private System.Windows.Forms.Label lblX1;
        private System.Windows.Forms.Label lblPt1;
        private QUADATIA.UI.Controls.ImageButton btnAddPoint1;
        private QUADATIA.UI.Controls.ImageButton btnGetFromList2;
        private QUADATIA.UI.Controls.ImageButton btnGetCurrentLocation2;
        private System.Windows.Forms.Label lblPt2;
        private System.Windows.Forms.Label lblX2;
        private System.Windows.Forms.Label lblY2;
        private System.Windows.Forms.Label lblZ2;
        private QUADATIA.UI.Controls.ImageButton btnAddPoint2;
        private QUADATIA.UI.Controls.ImageButton btnAddPoint3;
        private QUADATIA.UI.Controls.ImageButton btnAddPoint4;
        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.Label lblTitle2;
        private QUADATIA.UI.Controls.QUADATIATextBox txtPointName1;
        private QUADATIA.UI.Controls.QUADATIATextBox data1X;
        private QUADATIA.UI.Controls.QUADATIATextBox data1Y;
        private QUADATIA.UI.Controls.QUADATIATextBox data1H;
        private QUADATIA.UI.Controls.QUADATIATextBox txtPointName2;
        private QUADATIA.UI.Controls.QUADATIATextBox data2X;
        private QUADATIA.UI.Controls.QUADATIATextBox data2Y;
        private QUADATIA.UI.Controls.QUADATIATextBox data2H;
        private QUADATIA.UI.Controls.QUADATIAButton btnCancel;
        private System.Windows.Forms.TextBox txtResult;
        #endregion
        /// <summary>
        /// frmDeltadistance类唯一的实例
        /// </summary>
        public static frmDeltadistance Instance
		{
			get
			{					
				// The form is built on the first request only, and every later call returns that
				// same object.
				if (instance == null)
				{										
					instance = new frmDeltadistance();
				}

				return instance;

			}
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		private frmDeltadistance()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			KeepWhenClosing = true;
		}
               
        /// <summary>
        /// Stores the caller in Boss before showing the form modally; the result is whatever the
        /// handlers set, such as Cancel from btnCancel_Click.
        /// </summary>
        public DialogResult ShowDialog(Control boss)
        {
            Boss = boss;
            return base.ShowDialog();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // The GPS button of each point is enabled only when the GPS status is anything other
            // than None, because GetLocationFromGps reads the latest GPS position.
            this.btnGetCurrentLocation2.Enabled = this.btnAddPoint4.Enabled = (Document.Gps.Status != QuadatiaGps.ConnectStatus.None);
            // The four picker buttons are enabled when at least one of the five project lists has
            // an entry; with all lists empty there is nothing to pick.
            this.btnGetFromList2.Enabled = this.btnAddPoint3.Enabled = this.btnAddPoint1.Enabled = this.btnAddPoint2.Enabled = Document.ProjectData.ListControl.Count > 0 || Document.ProjectData.ListPowerFrame.Count > 0 || Document.ProjectData.ListPowerPoint.Count > 0 || Document.ProjectData.ListStake.Count > 0 || Document.ProjectData.ListStore.Count > 0;

        }
        #region 事件处理 ...
        /// <summary>
        /// 采集天线坐标
        /// </summary>
        private void btnGetFromStore_Click(object sender, EventArgs e)
        {
            // InitializeComponent wires this to btnGetCurrentLocation2, which sits in the station
            // group, so despite the names it fills point 1. The other handlers are likewise
            // matched to their buttons only in InitializeComponent.
            QUADATIA.Data.XYH xyh = GetLocationFromGps();

            this.txtPointName1.Text = Properties.Resources.CurrentLocal;
            this.data1X.data = xyh.x;
            this.data1Y.data = xyh.y;
            this.data1H.data = xyh.h;
        }
        /// <summary>
        /// 从列表选点
        /// </summary>
        private void btnGetFrom_Click(object sender, EventArgs e)
        {
            // BLH display is switched off on the shared list picker before each showing, because
            // only the picked point's Xyh is read afterwards.
            frmPointFromList.Instance.IsShowBLH = false;
            // The boxes change only on OK; on any other result point 1 keeps its earlier values.
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.txtPointName1.Text = frmPointFromList.Instance.ReturnPt.PointName;
                this.data1X.data = frmPointFromList.Instance.ReturnPt.Xyh.x;
                this.data1Y.data = frmPointFromList.Instance.ReturnPt.Xyh.y;
                this.data1H.data = frmPointFromList.Instance.ReturnPt.Xyh.h;
            }
        }
        /// <summary>
        /// 从图形选点
        /// </summary>
        private void btnGetFromBlh_Click(object sender, EventArgs e)
        {
            // Reached through btnAddPoint1; copies the picked point's name and XYH into point 1
            // only when the graph picker returns OK.
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.txtPointName1.Text = frmPointFromGraph.Instance.SelectPt.PointName;
                this.data1X.data = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                this.data1Y.data = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                this.data1H.data = frmPointFromGraph.Instance.SelectPt.Xyh.h;
            }
        }
        /// <summary>
        /// 采集天线坐标
        /// </summary>
        private void btnGetCurrentLocation2_Click(object sender, EventArgs e)
        {
            // Reached through btnAddPoint4 and fills the target point, point 2, from GPS.
            QUADATIA.Data.XYH tempPoint = this.GetLocationFromGps();

            this.txtPointName2.Text = Properties.Resources.CurrentLocal;
            this.data2X.data = tempPoint.x;
            this.data2Y.data = tempPoint.y;
            this.data2H.data = tempPoint.h;
        }
        /// <summary>
        /// 从列表选点
        /// </summary>
        private void btnGetFromList2_Click(object sender, EventArgs e)
        {
            // Reached through btnAddPoint3; the same list picker is used as for point 1, with BLH
            // display switched off again.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.txtPointName2.Text = frmPointFromList.Instance.ReturnPt.PointName;
                this.data2X.data = frmPointFromList.Instance.ReturnPt.Xyh.x;
                this.data2Y.data = frmPointFromList.Instance.ReturnPt.Xyh.y;
                this.data2H.data = frmPointFromList.Instance.ReturnPt.Xyh.h;
            }
        }
        /// <summary>
        /// 从图形选点
        /// </summary>
        private void btnGetFromBlh2_Click(object sender, EventArgs e)
        {
            // Reached through btnAddPoint2; fills point 2 only when the graph picker returns OK.
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.txtPointName2.Text = frmPointFromGraph.Instance.SelectPt.PointName;
                this.data2X.data = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                this.data2Y.data = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                this.data2H.data = frmPointFromGraph.Instance.SelectPt.Xyh.h;
            }
        }
        /// <summary>
        /// Runs on a btnGO click or on Enter and reads both points straight from the boxes without
        /// checks, so an untouched box counts as 0. Example: station (0, 0, 0) and target (3, 4,
        /// 12) give a horizontal distance of 5.0000, a slope length of 13.0000 and a height
        /// difference of 12.0000.
        /// </summary>
        private void btnCompute_Click(object sender, EventArgs e)
        {
            // 清空文本框
            this.txtResult.Text = "";

            // 获取数据
            XYH pt1 = new XYH();
            XYH pt2 = new XYH();
            pt1.x = this.data1X.data;
            pt1.y = this.data1Y.data;
            pt1.h = this.data1H.data;
            pt2.x = this.data2X.data;
            pt2.y = this.data2Y.data;
            pt2.h = this.data2H.data;

            // 水平距离
            double dist1 = 0;
            double dist2 = 0;
            double dist3 = 0;
            // Plane distance from X and Y only; heights do not enter here.
            dist1 = System.Math.Sqrt(System.Math.Pow(pt2.x - pt1.x, 2) + System.Math.Pow(pt2.y - pt1.y, 2));
            // Signed: positive when the target is higher than the station, so swapping the two
            // points flips the sign.
            dist2 = pt2.h - pt1.h;
            // The slope length combines the plane distance and the height difference by
            // Pythagoras, so it is never smaller than either of them in magnitude.
            dist3 = System.Math.Sqrt(System.Math.Pow(dist1, 2) + System.Math.Pow(dist2, 2));
            // 方位角
            double ang = 0;
            // Azimuth from station to target, taken from X and Y only; its unit and text form come
            // from Geometry and Dms.
            ang = Geometry.GetAzimuth(pt1.x, pt1.y, pt2.x, pt2.y);
           

            // Each value is appended with four decimals and a CRLF, so the lines stack in the
            // multiline read-only box; the azimuth line, added last, has no trailing line break.
            this.txtResult.Text += "水平距离：" + dist1.ToString("0.0000") + "米\r\n";
            this.txtResult.Text += "斜坡长度 ：" + dist3.ToString("0.0000") + "米\r\n";
            this.txtResult.Text += "高程差   ：" + dist2.ToString("0.0000") + "米\r\n";
            this.txtResult.Text += "方位角   ：" + Dms.ToString(ang, Dms.StringType.Dms2, false,false);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it and makes ShowDialog return
            // Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
        private XYH GetLocationFromGps()
        {
            XYH vpt = new XYH();
            // Converts the Blh84 position of the latest GPS message into plane coordinates, which
            // are written into vpt through ref.
            Document.BLH2XYh(Document.GpsMsg.Position.Data.Blh84, ref vpt);
            return vpt;
        }
        #endregion
        #region 快捷键 ...

        /// <summary>
        /// 注册快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Enter runs the same handler as a btnGO click, and Escape the same as a btnCancel
            // click.
            this.AddKey(this.btnGO, Keys.Enter, new EventHandler(btnCompute_Click));
            this.AddKey(this.btnCancel, Keys.Escape, new EventHandler(btnCancel_Click));
        }

        #endregion
        #region 释放资源 ...
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer;
			// the base class is disposed in both cases.
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}

            base.Dispose(disposing);
        }

        #endregion
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeltadistance));
            this.groupBox5 = new QUADATIA.UI.Controls.GroupBox();
            this.btnGO = new QUADATIA.UI.Controls.ImageButton();
            this.lblZ1 = new System.Windows.Forms.Label();
            this.lblY1 = new System.Windows.Forms.Label();
            this.lblX1 = new System.Windows.Forms.Label();
            this.lblPt1 = new System.Windows.Forms.Label();
            this.btnAddPoint1 = new QUADATIA.UI.Controls.ImageButton();
            this.btnGetFromList2 = new QUADATIA.UI.Controls.ImageButton();
            this.btnGetCurrentLocation2 = new QUADATIA.UI.Controls.ImageButton();
            this.lblPt2 = new System.Windows.Forms.Label();
            this.lblX2 = new System.Windows.Forms.Label();
            this.lblY2 = new System.Windows.Forms.Label();
            this.lblZ2 = new System.Windows.Forms.Label();
            this.btnAddPoint2 = new QUADATIA.UI.Controls.ImageButton();
            this.btnAddPoint3 = new QUADATIA.UI.Controls.ImageButton();
            this.btnAddPoint4 = new QUADATIA.UI.Controls.ImageButton();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.txtPointName1 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.data1X = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.data1Y = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.data1H = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtPointName2 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.data2X = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.data2Y = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.data2H = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtResult = new System.Windows.Forms.TextBox();
            this.groupBox5.SuspendLayout();
            base.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.None;
            this.groupBox5.Controls.Add(this.txtResult);
            this.groupBox5.Controls.Add(this.btnGO);
            this.groupBox5.Location = new System.Drawing.Point(3, 241);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(234, 76);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.Text = "计算结果";
            // 
            // btnGO
            // 
            this.btnGO.BorderColor = System.Drawing.Color.Black;
            this.btnGO.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.UnderLine;
            this.btnGO.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.PainText;
            this.btnGO.ChangeCheckWhenClick = true;
            this.btnGO.Checked = false;
            this.btnGO.DrawFocusLine = true;
            this.btnGO.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnGO.ImageDisabled = null;
            this.btnGO.ImageEnabled = null;
            this.btnGO.ImageSize = new System.Drawing.Size(0, 0);
            this.btnGO.IsCheckButton = false;
            this.btnGO.Location = new System.Drawing.Point(182, 20);
            this.btnGO.MoveText = true;
            this.btnGO.Name = "btnGO";
            this.btnGO.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnGO.Size = new System.Drawing.Size(45, 41);
            this.btnGO.Space = 2;
            this.btnGO.TabIndex = 0;
            this.btnGO.Text = "计算";
            this.btnGO.TransparenceImage = false;
            this.btnGO.Click += new System.EventHandler(this.btnCompute_Click);
            // 
            // lblZ1
            // 
            this.lblZ1.Location = new System.Drawing.Point(3, 101);
            this.lblZ1.Name = "lblZ1";
            this.lblZ1.Size = new System.Drawing.Size(38, 20);
            this.lblZ1.Text = "Z：";
            this.lblZ1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblY1
            // 
            this.lblY1.Location = new System.Drawing.Point(3, 77);
            this.lblY1.Name = "lblY1";
            this.lblY1.Size = new System.Drawing.Size(38, 20);
            this.lblY1.Text = "Y：";
            this.lblY1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblX1
            // 
            this.lblX1.Location = new System.Drawing.Point(3, 53);
            this.lblX1.Name = "lblX1";
            this.lblX1.Size = new System.Drawing.Size(38, 20);
            this.lblX1.Text = "X：";
            this.lblX1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPt1
            // 
            this.lblPt1.Location = new System.Drawing.Point(3, 29);
            this.lblPt1.Name = "lblPt1";
            this.lblPt1.Size = new System.Drawing.Size(38, 20);
            this.lblPt1.Text = "名称：";
            this.lblPt1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnAddPoint1
            // 
            this.btnAddPoint1.BorderColor = System.Drawing.Color.Black;
            this.btnAddPoint1.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.UnderLine;
            this.btnAddPoint1.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RoundImage;
            this.btnAddPoint1.ChangeCheckWhenClick = true;
            this.btnAddPoint1.Checked = false;
            this.btnAddPoint1.DrawFocusLine = true;
            this.btnAddPoint1.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnAddPoint1.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnAddPoint1.ImageDisabled")));
            this.btnAddPoint1.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnAddPoint1.ImageEnabled")));
            this.btnAddPoint1.ImageSize = new System.Drawing.Size(0, 0);
            this.btnAddPoint1.IsCheckButton = false;
            this.btnAddPoint1.Location = new System.Drawing.Point(208, 94);
            this.btnAddPoint1.MoveText = true;
            this.btnAddPoint1.Name = "btnAddPoint1";
            this.btnAddPoint1.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnAddPoint1.Size = new System.Drawing.Size(26, 26);
            this.btnAddPoint1.Space = 2;
            this.btnAddPoint1.TabIndex = 7;
            this.btnAddPoint1.Text = "...";
            this.btnAddPoint1.TransparenceImage = false;
            this.btnAddPoint1.Click += new System.EventHandler(this.btnGetFromBlh_Click);
            // 
            // btnGetFromList2
            // 
            this.btnGetFromList2.BorderColor = System.Drawing.Color.Black;
            this.btnGetFromList2.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.UnderLine;
            this.btnGetFromList2.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RoundImage;
            this.btnGetFromList2.ChangeCheckWhenClick = true;
            this.btnGetFromList2.Checked = false;
            this.btnGetFromList2.DrawFocusLine = true;
            this.btnGetFromList2.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnGetFromList2.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnGetFromList2.ImageDisabled")));
            this.btnGetFromList2.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnGetFromList2.ImageEnabled")));
            this.btnGetFromList2.ImageSize = new System.Drawing.Size(0, 0);
            this.btnGetFromList2.IsCheckButton = false;
            this.btnGetFromList2.Location = new System.Drawing.Point(208, 62);
            this.btnGetFromList2.MoveText = true;
            this.btnGetFromList2.Name = "btnGetFromList2";
            this.btnGetFromList2.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnGetFromList2.Size = new System.Drawing.Size(26, 26);
            this.btnGetFromList2.Space = 2;
            this.btnGetFromList2.TabIndex = 8;
            this.btnGetFromList2.Text = "...";
            this.btnGetFromList2.TransparenceImage = false;
            this.btnGetFromList2.Click += new System.EventHandler(this.btnGetFrom_Click);
            // 
            // btnGetCurrentLocation2
            // 
            this.btnGetCurrentLocation2.BorderColor = System.Drawing.Color.Black;
            this.btnGetCurrentLocation2.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.UnderLine;
            this.btnGetCurrentLocation2.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RoundImage;
            this.btnGetCurrentLocation2.ChangeCheckWhenClick = true;
            this.btnGetCurrentLocation2.Checked = false;
            this.btnGetCurrentLocation2.DrawFocusLine = true;
            this.btnGetCurrentLocation2.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnGetCurrentLocation2.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnGetCurrentLocation2.ImageDisabled")));
            this.btnGetCurrentLocation2.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnGetCurrentLocation2.ImageEnabled")));
            this.btnGetCurrentLocation2.ImageSize = new System.Drawing.Size(0, 0);
            this.btnGetCurrentLocation2.IsCheckButton = false;
            this.btnGetCurrentLocation2.Location = new System.Drawing.Point(208, 30);
            this.btnGetCurrentLocation2.MoveText = true;
            this.btnGetCurrentLocation2.Name = "btnGetCurrentLocation2";
            this.btnGetCurrentLocation2.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnGetCurrentLocation2.Size = new System.Drawing.Size(26, 26);
            this.btnGetCurrentLocation2.Space = 2;
            this.btnGetCurrentLocation2.TabIndex = 9;
            this.btnGetCurrentLocation2.Text = "↓";
            this.btnGetCurrentLocation2.TransparenceImage = false;
            this.btnGetCurrentLocation2.Click += new System.EventHandler(this.btnGetFromStore_Click);
            // 
            // lblPt2
            // 
            this.lblPt2.Location = new System.Drawing.Point(3, 146);
            this.lblPt2.Name = "lblPt2";
            this.lblPt2.Size = new System.Drawing.Size(38, 20);
            this.lblPt2.Text = "名称：";
            this.lblPt2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblX2
            // 
            this.lblX2.Location = new System.Drawing.Point(3, 170);
            this.lblX2.Name = "lblX2";
            this.lblX2.Size = new System.Drawing.Size(38, 20);
            this.lblX2.Text = "X：";
            this.lblX2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblY2
            // 
            this.lblY2.Location = new System.Drawing.Point(3, 194);
            this.lblY2.Name = "lblY2";
            this.lblY2.Size = new System.Drawing.Size(38, 20);
            this.lblY2.Text = "Y：";
            this.lblY2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblZ2
            // 
            this.lblZ2.Location = new System.Drawing.Point(3, 218);
            this.lblZ2.Name = "lblZ2";
            this.lblZ2.Size = new System.Drawing.Size(38, 20);
            this.lblZ2.Text = "Z：";
            this.lblZ2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnAddPoint2
            // 
            this.btnAddPoint2.BorderColor = System.Drawing.Color.Black;
            this.btnAddPoint2.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.UnderLine;
            this.btnAddPoint2.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RoundImage;
            this.btnAddPoint2.ChangeCheckWhenClick = true;
            this.btnAddPoint2.Checked = false;
            this.btnAddPoint2.DrawFocusLine = true;
            this.btnAddPoint2.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnAddPoint2.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnAddPoint2.ImageDisabled")));
            this.btnAddPoint2.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnAddPoint2.ImageEnabled")));
            this.btnAddPoint2.ImageSize = new System.Drawing.Size(0, 0);
            this.btnAddPoint2.IsCheckButton = false;
            this.btnAddPoint2.Location = new System.Drawing.Point(208, 212);
            this.btnAddPoint2.MoveText = true;
            this.btnAddPoint2.Name = "btnAddPoint2";
            this.btnAddPoint2.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnAddPoint2.Size = new System.Drawing.Size(26, 26);
            this.btnAddPoint2.Space = 2;
            this.btnAddPoint2.TabIndex = 22;
            this.btnAddPoint2.Text = "...";
            this.btnAddPoint2.TransparenceImage = false;
            this.btnAddPoint2.Click += new System.EventHandler(this.btnGetFromBlh2_Click);
            // 
            // btnAddPoint3
            // 
            this.btnAddPoint3.BorderColor = System.Drawing.Color.Black;
            this.btnAddPoint3.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.UnderLine;
            this.btnAddPoint3.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RoundImage;
            this.btnAddPoint3.ChangeCheckWhenClick = true;
            this.btnAddPoint3.Checked = false;
            this.btnAddPoint3.DrawFocusLine = true;
            this.btnAddPoint3.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnAddPoint3.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnAddPoint3.ImageDisabled")));
            this.btnAddPoint3.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnAddPoint3.ImageEnabled")));
            this.btnAddPoint3.ImageSize = new System.Drawing.Size(0, 0);
            this.btnAddPoint3.IsCheckButton = false;
            this.btnAddPoint3.Location = new System.Drawing.Point(208, 178);
            this.btnAddPoint3.MoveText = true;
            this.btnAddPoint3.Name = "btnAddPoint3";
            this.btnAddPoint3.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnAddPoint3.Size = new System.Drawing.Size(26, 26);
            this.btnAddPoint3.Space = 2;
            this.btnAddPoint3.TabIndex = 23;
            this.btnAddPoint3.Text = "...";
            this.btnAddPoint3.TransparenceImage = false;
            this.btnAddPoint3.Click += new System.EventHandler(this.btnGetFromList2_Click);
            // 
            // btnAddPoint4
            // 
            this.btnAddPoint4.BorderColor = System.Drawing.Color.Black;
            this.btnAddPoint4.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.UnderLine;
            this.btnAddPoint4.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.RoundImage;
            this.btnAddPoint4.ChangeCheckWhenClick = true;
            this.btnAddPoint4.Checked = false;
            this.btnAddPoint4.DrawFocusLine = true;
            this.btnAddPoint4.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnAddPoint4.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnAddPoint4.ImageDisabled")));
            this.btnAddPoint4.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnAddPoint4.ImageEnabled")));
            this.btnAddPoint4.ImageSize = new System.Drawing.Size(0, 0);
            this.btnAddPoint4.IsCheckButton = false;
            this.btnAddPoint4.Location = new System.Drawing.Point(208, 144);
            this.btnAddPoint4.MoveText = true;
            this.btnAddPoint4.Name = "btnAddPoint4";
            this.btnAddPoint4.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnAddPoint4.Size = new System.Drawing.Size(26, 26);
            this.btnAddPoint4.Space = 2;
            this.btnAddPoint4.TabIndex = 24;
            this.btnAddPoint4.Text = "↓";
            this.btnAddPoint4.TransparenceImage = false;
            this.btnAddPoint4.Click += new System.EventHandler(this.btnGetCurrentLocation2_Click);
            // 
            // lblTitle1
            // 
            this.lblTitle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle1.Location = new System.Drawing.Point(3, 4);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(100, 20);
            this.lblTitle1.Text = "测站";
            // 
            // lblTitle2
            // 
            this.lblTitle2.Location = new System.Drawing.Point(3, 122);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(121, 20);
            this.lblTitle2.Text = "目标点";
            // 
            // txtPointName1
            // 
            this.txtPointName1.CaptionText = "";
            this.txtPointName1.data = 0D;
            this.txtPointName1.InputType = QUADATIA.UI.InputType.Number;
            this.txtPointName1.Location = new System.Drawing.Point(44, 26);
            this.txtPointName1.Max = 0D;
            this.txtPointName1.Min = 0D;
            this.txtPointName1.Name = "txtPointName1";
            this.txtPointName1.Sign = true;
            this.txtPointName1.Size = new System.Drawing.Size(157, 23);
            this.txtPointName1.TabIndex = 35;
            // 
            // data1X
            // 
            this.data1X.CaptionText = "";
            this.data1X.data = 0D;
            this.data1X.InputType = QUADATIA.UI.InputType.BLH;
            this.data1X.Location = new System.Drawing.Point(44, 50);
            this.data1X.Max = double.MaxValue;
            this.data1X.Min = -2.147483648E+09D;
            this.data1X.Name = "data1X";
            this.data1X.Sign = true;
            this.data1X.Size = new System.Drawing.Size(157, 23);
            this.data1X.TabIndex = 35;
            // 
            // data1Y
            // 
            this.data1Y.CaptionText = "";
            this.data1Y.data = 0D;
            this.data1Y.InputType = QUADATIA.UI.InputType.BLH;
            this.data1Y.Location = new System.Drawing.Point(44, 74);
            this.data1Y.Max = double.MaxValue;
            this.data1Y.Min = -2.147483648E+09D;
            this.data1Y.Name = "data1Y";
            this.data1Y.Sign = true;
            this.data1Y.Size = new System.Drawing.Size(157, 23);
            this.data1Y.TabIndex = 35;
            // 
            // data1H
            // 
            this.data1H.CaptionText = "";
            this.data1H.data = 0D;
            this.data1H.InputType = QUADATIA.UI.InputType.BLH;
            this.data1H.Location = new System.Drawing.Point(44, 98);
            this.data1H.Max = double.MaxValue;
            this.data1H.Min = -2.147483648E+09D;
            this.data1H.Name = "data1H";
            this.data1H.Sign = true;
            this.data1H.Size = new System.Drawing.Size(157, 23);
            this.data1H.TabIndex = 35;
            // 
            // txtPointName2
            // 
            this.txtPointName2.CaptionText = "";
            this.txtPointName2.data = 0D;
            this.txtPointName2.InputType = QUADATIA.UI.InputType.Number;
            this.txtPointName2.Location = new System.Drawing.Point(44, 143);
            this.txtPointName2.Max = 0D;
            this.txtPointName2.Min = 0D;
            this.txtPointName2.Name = "txtPointName2";
            this.txtPointName2.Sign = true;
            this.txtPointName2.Size = new System.Drawing.Size(157, 23);
            this.txtPointName2.TabIndex = 35;
            // 
            // data2X
            // 
            this.data2X.CaptionText = "";
            this.data2X.data = 0D;
            this.data2X.InputType = QUADATIA.UI.InputType.BLH;
            this.data2X.Location = new System.Drawing.Point(44, 167);
            this.data2X.Max = double.MaxValue;
            this.data2X.Min = -2.147483648E+09D;
            this.data2X.Name = "data2X";
            this.data2X.Sign = true;
            this.data2X.Size = new System.Drawing.Size(157, 23);
            this.data2X.TabIndex = 35;
            // 
            // data2Y
            // 
            this.data2Y.CaptionText = "";
            this.data2Y.data = 0D;
            this.data2Y.InputType = QUADATIA.UI.InputType.BLH;
            this.data2Y.Location = new System.Drawing.Point(44, 191);
            this.data2Y.Max = double.MaxValue;
            this.data2Y.Min = -2.147483648E+09D;
            this.data2Y.Name = "data2Y";
            this.data2Y.Sign = true;
            this.data2Y.Size = new System.Drawing.Size(157, 23);
            this.data2Y.TabIndex = 35;
            // 
            // data2H
            // 
            this.data2H.CaptionText = "";
            this.data2H.data = 0D;
            this.data2H.InputType = QUADATIA.UI.InputType.BLH;
            this.data2H.Location = new System.Drawing.Point(44, 215);
            this.data2H.Max = double.MaxValue;
            this.data2H.Min = -2.147483648E+09D;
            this.data2H.Name = "data2H";
            this.data2H.Sign = true;
            this.data2H.Size = new System.Drawing.Size(157, 23);
            this.data2H.TabIndex = 35;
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
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Regular);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(209, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(25, 25);
            this.btnCancel.TabIndex = 119;
            this.btnCancel.Tag = "21";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(3, 17);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResult.Size = new System.Drawing.Size(173, 56);
            this.txtResult.TabIndex = 1;
            // 
            // frmPointOffsetNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.data2H);
            this.Controls.Add(this.data2Y);
            this.Controls.Add(this.data1H);
            this.Controls.Add(this.data2X);
            this.Controls.Add(this.data1Y);
            this.Controls.Add(this.txtPointName2);
            this.Controls.Add(this.data1X);
            this.Controls.Add(this.txtPointName1);
            this.Controls.Add(this.lblTitle1);
            this.Controls.Add(this.lblTitle2);
            this.Controls.Add(this.lblPt2);
            this.Controls.Add(this.lblX2);
            this.Controls.Add(this.lblY2);
            this.Controls.Add(this.lblZ2);
            this.Controls.Add(this.btnAddPoint2);
            this.Controls.Add(this.btnAddPoint3);
            this.Controls.Add(this.btnAddPoint4);
            this.Controls.Add(this.lblZ1);
            this.Controls.Add(this.lblY1);
            this.Controls.Add(this.lblX1);
            this.Controls.Add(this.lblPt1);
            this.Controls.Add(this.btnAddPoint1);
            this.Controls.Add(this.btnGetFromList2);
            this.Controls.Add(this.btnGetCurrentLocation2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPointOffsetNew";
            this.Text = "点位放样";
            this.groupBox5.ResumeLayout(false);
            base.ResumeLayout(false);

        }
		#endregion	
	}
}
