/*
 * Shows the horizontal alignment of a road as three read-only tables in one borderless dialog:
 * intersection points (JD), alignment sections, and key stations along the centre line. A caller
 * sets roadAlignment and then calls Refresh, which clears and rebuilds all three ListViews from
 * that object's JDdata and Sections arrays. The three panels are placed at the same spot, and the
 * three switch buttons act as tabs, so only one table is visible at a time. Angles are turned from
 * radians into degree, minute and second text by FormatAngle. OK, or the Return key, closes the
 * dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using CoordinateGeometry;

namespace ElviTor
{
	/// <summary>
	/// 平曲线要素查看对话框
	/// </summary>
	public class frmViewCenterLineDetail : QUADATIA.UI.Controls.FormEx
	{
		/// <summary>
		/// Container that owns the components created with it in InitializeComponent; Dispose
		/// releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private QUADATIA.UI.Controls.QUADATIAButton btnOk;
		private QUADATIA.UI.Controls.PanelEx panelEx3;
		/// <summary>
		/// Section table: one row per entry of roadAlignment.Sections, with nine columns that match
		/// the nine cells Refresh adds per row.
		/// </summary>
		public System.Windows.Forms.ListView listViewBlock;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		/// <summary>
		/// Panel holding listViewJD; despite its name, it is the JD tab that is shown first.
		/// </summary>
		private QUADATIA.UI.Controls.PanelEx BuildStyle;
		/// <summary>
		/// JD table with fourteen columns, matching the fourteen cells Refresh adds per row.
		/// </summary>
		private System.Windows.Forms.ListView listViewJD;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private QUADATIA.UI.Controls.QUADATIAButton btn_JDList;
		private QUADATIA.UI.Controls.QUADATIAButton btn_DesignList;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader24;
		private System.Windows.Forms.ColumnHeader columnHeader27;
		private System.Windows.Forms.ColumnHeader columnHeader28;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private QUADATIA.UI.Controls.PanelEx panelEx2;
		/// <summary>
		/// Key-station table; Refresh adds rows for sections from index 1 on, plus a midpoint row
		/// for each circular section.
		/// </summary>
		public System.Windows.Forms.ListView listViewKeystations;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.ColumnHeader columnHeader22;
		private System.Windows.Forms.ColumnHeader columnHeader23;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		private System.Windows.Forms.ColumnHeader columnHeader25;
		private System.Windows.Forms.ColumnHeader columnHeader26;
		private System.Windows.Forms.ColumnHeader columnHeader29;
		private System.Windows.Forms.ColumnHeader columnHeader31;
		private System.Windows.Forms.ColumnHeader columnHeader32;
		private QUADATIA.UI.Controls.QUADATIAButton btnDisplayKG;
		private System.Windows.Forms.ColumnHeader JD_ZH;

		/// <summary>
		/// 释放所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only on an explicit dispose are the owned components released; the finalizer path
			// skips them.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewCenterLineDetail));
            this.btnOk = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.panelEx3 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.listViewBlock = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.BuildStyle = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.listViewJD = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.btn_JDList = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btn_DesignList = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx2 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.listViewKeystations = new System.Windows.Forms.ListView();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.btnDisplayKG = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.JD_ZH = new System.Windows.Forms.ColumnHeader();
            this.panelEx3.SuspendLayout();
            this.BuildStyle.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.AsSwitch = false;
            this.btnOk.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOk.ButtonBackground")));
            this.btnOk.ButtonBorder = true;
            this.btnOk.ButtonBorderColor = System.Drawing.Color.White;
            this.btnOk.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOk.ButtonBorderWidth = 1;
            this.btnOk.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOk.ButtonTransparanceBackground = true;
            this.btnOk.Checked = false;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.FlatApperance = false;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.Tag = "Return";
            this.btnOk.Click += new System.EventHandler(this.OnOk);
            // 
            // panelEx3
            // 
            this.panelEx3.BoardColor = System.Drawing.Color.Black;
            this.panelEx3.BoardLine = true;
            this.panelEx3.Controls.Add(this.listViewBlock);
            resources.ApplyResources(this.panelEx3, "panelEx3");
            this.panelEx3.Name = "panelEx3";
            // 
            // listViewBlock
            // 
            this.listViewBlock.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            resources.ApplyResources(this.listViewBlock, "listViewBlock");
            this.listViewBlock.FullRowSelect = true;
            this.listViewBlock.Name = "listViewBlock";
            this.listViewBlock.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // columnHeader15
            // 
            resources.ApplyResources(this.columnHeader15, "columnHeader15");
            // 
            // columnHeader16
            // 
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            // 
            // columnHeader17
            // 
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            // 
            // BuildStyle
            // 
            this.BuildStyle.BoardColor = System.Drawing.Color.Black;
            this.BuildStyle.BoardLine = true;
            this.BuildStyle.Controls.Add(this.listViewJD);
            resources.ApplyResources(this.BuildStyle, "BuildStyle");
            this.BuildStyle.Name = "BuildStyle";
            // 
            // listViewJD
            // 
            this.listViewJD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader8,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader24,
            this.columnHeader27,
            this.columnHeader28,
            this.JD_ZH});
            resources.ApplyResources(this.listViewJD, "listViewJD");
            this.listViewJD.FullRowSelect = true;
            this.listViewJD.Name = "listViewJD";
            this.listViewJD.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader18
            // 
            resources.ApplyResources(this.columnHeader18, "columnHeader18");
            // 
            // columnHeader19
            // 
            resources.ApplyResources(this.columnHeader19, "columnHeader19");
            // 
            // columnHeader24
            // 
            resources.ApplyResources(this.columnHeader24, "columnHeader24");
            // 
            // columnHeader27
            // 
            resources.ApplyResources(this.columnHeader27, "columnHeader27");
            // 
            // columnHeader28
            // 
            resources.ApplyResources(this.columnHeader28, "columnHeader28");
            // 
            // btn_JDList
            // 
            this.btn_JDList.AsSwitch = true;
            this.btn_JDList.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_JDList.ButtonBackground")));
            this.btn_JDList.ButtonBorder = true;
            this.btn_JDList.ButtonBorderColor = System.Drawing.Color.Black;
            this.btn_JDList.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_JDList.ButtonBorderWidth = 1;
            this.btn_JDList.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_JDList.ButtonTransparanceBackground = true;
            this.btn_JDList.Checked = true;
            this.btn_JDList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_JDList.FlatApperance = false;
            resources.ApplyResources(this.btn_JDList, "btn_JDList");
            this.btn_JDList.Name = "btn_JDList";
            this.btn_JDList.Click += new System.EventHandler(this.ShowJD);
            // 
            // btn_DesignList
            // 
            this.btn_DesignList.AsSwitch = true;
            this.btn_DesignList.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_DesignList.ButtonBackground")));
            this.btn_DesignList.ButtonBorder = true;
            this.btn_DesignList.ButtonBorderColor = System.Drawing.Color.Black;
            this.btn_DesignList.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_DesignList.ButtonBorderWidth = 1;
            this.btn_DesignList.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_DesignList.ButtonTransparanceBackground = true;
            this.btn_DesignList.Checked = false;
            this.btn_DesignList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_DesignList.FlatApperance = false;
            resources.ApplyResources(this.btn_DesignList, "btn_DesignList");
            this.btn_DesignList.Name = "btn_DesignList";
            this.btn_DesignList.Click += new System.EventHandler(this.ShowDesign);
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
            // panelEx2
            // 
            this.panelEx2.BoardColor = System.Drawing.Color.Black;
            this.panelEx2.BoardLine = true;
            this.panelEx2.Controls.Add(this.listViewKeystations);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            // 
            // listViewKeystations
            // 
            this.listViewKeystations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader29,
            this.columnHeader31,
            this.columnHeader32});
            resources.ApplyResources(this.listViewKeystations, "listViewKeystations");
            this.listViewKeystations.FullRowSelect = true;
            this.listViewKeystations.Name = "listViewKeystations";
            this.listViewKeystations.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader20
            // 
            resources.ApplyResources(this.columnHeader20, "columnHeader20");
            // 
            // columnHeader21
            // 
            resources.ApplyResources(this.columnHeader21, "columnHeader21");
            // 
            // columnHeader22
            // 
            resources.ApplyResources(this.columnHeader22, "columnHeader22");
            // 
            // columnHeader23
            // 
            resources.ApplyResources(this.columnHeader23, "columnHeader23");
            // 
            // columnHeader25
            // 
            resources.ApplyResources(this.columnHeader25, "columnHeader25");
            // 
            // columnHeader26
            // 
            resources.ApplyResources(this.columnHeader26, "columnHeader26");
            // 
            // columnHeader29
            // 
            resources.ApplyResources(this.columnHeader29, "columnHeader29");
            // 
            // columnHeader31
            // 
            resources.ApplyResources(this.columnHeader31, "columnHeader31");
            // 
            // columnHeader32
            // 
            resources.ApplyResources(this.columnHeader32, "columnHeader32");
            // 
            // btnDisplayKG
            // 
            this.btnDisplayKG.AsSwitch = true;
            this.btnDisplayKG.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnDisplayKG.ButtonBackground")));
            this.btnDisplayKG.ButtonBorder = true;
            this.btnDisplayKG.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnDisplayKG.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnDisplayKG.ButtonBorderWidth = 1;
            this.btnDisplayKG.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnDisplayKG.ButtonTransparanceBackground = true;
            this.btnDisplayKG.Checked = false;
            this.btnDisplayKG.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDisplayKG.FlatApperance = false;
            resources.ApplyResources(this.btnDisplayKG, "btnDisplayKG");
            this.btnDisplayKG.Name = "btnDisplayKG";
            this.btnDisplayKG.Click += new System.EventHandler(this.ShowKG);
            // 
            // JD_ZH
            // 
            resources.ApplyResources(this.JD_ZH, "JD_ZH");
            // 
            // frmViewCenterLineDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.BuildStyle);
            this.Controls.Add(this.btn_JDList);
            this.Controls.Add(this.btnDisplayKG);
            this.Controls.Add(this.btn_DesignList);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmViewCenterLineDetail";
            this.panelEx3.ResumeLayout(false);
            this.BuildStyle.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		//平面要素文件
        private RoadAlgorithm.RoadAlignment _roadAlignment = new RoadAlgorithm.RoadAlignment(); public RoadAlgorithm.RoadAlignment roadAlignment { get { return _roadAlignment; } set { _roadAlignment = value; } }
		/// <summary>
		/// 构造函数
		/// </summary>
		public frmViewCenterLineDetail()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // All three panels get the same position so they overlap; the Show handlers then
            // choose which one is visible.
            BuildStyle.Top = 65;
            BuildStyle.Left = 1;

            panelEx3.Top = 65;
            panelEx3.Left = 1;

            panelEx2.Top = 65;
            panelEx2.Left = 1;

            // The JD table starts visible, in step with btn_JDList being Checked in the designer
            // settings.
            panelEx2.Visible = false;
            panelEx3.Visible = false;
            BuildStyle.Visible = true;
		}

        /// <summary>
        /// 绘制平曲线要素列表
        /// </summary>
        public void Refresh()
        {
            //显示交点表
            listViewJD.Items.Clear();
            // JDdata may be null; the JD table then stays empty, and key stations get no JD name
            // prefix further down.
            if (roadAlignment.JDdata != null)
            {
                for (int i = 0; i < roadAlignment.JDdata.Length; i++)
                {
                    // Cells are added in column order: name, X, Y, S, distance to the next JD,
                    // direction, angle, R, L1, L2, T1, T2, L, E.
                    ListViewItem item = new ListViewItem(roadAlignment.JDdata[i].Name);
                    item.SubItems.Add(roadAlignment.JDdata[i].X.ToString("f3"));
                    item.SubItems.Add(roadAlignment.JDdata[i].Y.ToString("f3"));
                    item.SubItems.Add(roadAlignment.JDdata[i].S.ToString("f3"));

                    // The distance is measured to the following JD, so the last JD has no
                    // neighbour and gets a blank cell instead.
                    if (i < roadAlignment.JDdata.Length - 1)
                    {
                        double distance = Geometry.Distance(roadAlignment.JDdata[i].X, roadAlignment.JDdata[i].Y, roadAlignment.JDdata[i + 1].X, roadAlignment.JDdata[i + 1].Y);
                        item.SubItems.Add(distance.ToString("f3"));
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }

                    // Only interior JDs carry curve data; the first and last JD add nine blanks,
                    // so every row has the same fourteen cells.
                    if (i < (roadAlignment.JDdata.Length - 1) && i > 0)
                    {
                        // Direction -1 is shown as left deflection; any other value is shown as
                        // right.
                        if (roadAlignment.JDdata[i].Direction == -1)
                        {
                            item.SubItems.Add(Properties.Resources.左偏);
                        }
                        else
                        {
                            item.SubItems.Add(Properties.Resources.右偏);
                        }
                        item.SubItems.Add(FormatAngle(7, roadAlignment.JDdata[i].A, false, false));
                        item.SubItems.Add(roadAlignment.JDdata[i].R.ToString("f3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].L1.ToString("f3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].L2.ToString("f3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].T1.ToString("f3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].T2.ToString("f3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].L.ToString("f3"));
                        item.SubItems.Add(roadAlignment.JDdata[i].E.ToString("f3"));
                    }
                    else
                    {
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                    }
                    listViewJD.Items.Add(item);
                }
            }

            //显示线形表
            listViewBlock.Items.Clear();
            // Sections is read with no null check, so it must be non-null before Refresh is
            // called.
            for (int i = 0; i < roadAlignment.Sections.Length; i++)
            {
                //线形表
                string kind = "";
                // Curvature at both ends selects the section kind: KA and KB both zero means
                // straight, equal and non-zero means circular, and any other pair means
                // transition.
                if (roadAlignment.Sections[i].KA == roadAlignment.Sections[i].KB && roadAlignment.Sections[i].KB == 0)
                {
                    kind = Properties.Resources.直线;
                }
                else if (roadAlignment.Sections[i].KA == roadAlignment.Sections[i].KB && roadAlignment.Sections[i].KB != 0)
                {
                    kind = Properties.Resources.圆曲线;
                }
                else
                {
                    kind = Properties.Resources.缓和曲线;
                }
                ListViewItem item = new ListViewItem(kind);
                item.SubItems.Add(roadAlignment.Sections[i].XA.ToString("f3"));
                item.SubItems.Add(roadAlignment.Sections[i].YA.ToString("f3"));
                item.SubItems.Add(roadAlignment.Sections[i].L0.ToString("f3"));
                item.SubItems.Add(FormatAngle(7, roadAlignment.Sections[i].aA, false, false));
                // The radius is shown as 1/K; a zero curvature gets a blank cell rather than a
                // division result.
                if (roadAlignment.Sections[i].KA == 0)
                    item.SubItems.Add("");
                else
                    item.SubItems.Add((1 / roadAlignment.Sections[i].KA).ToString("f3"));
                if (roadAlignment.Sections[i].KB == 0)
                    item.SubItems.Add("");
                else
                    item.SubItems.Add((1 / roadAlignment.Sections[i].KB).ToString("f3"));
                item.SubItems.Add(roadAlignment.Sections[i].Length.ToString("f3"));
                if (roadAlignment.Sections[i].Direction == -1)
                {
                    item.SubItems.Add(Properties.Resources.左偏);
                }
                else
                {
                    item.SubItems.Add(Properties.Resources.右偏);
                }

                listViewBlock.Items.Add(item);
            }

            // Any exception while building the key-station list is swallowed, so rows added before
            // the failure stay and the rest are left out.
            try
            {
                listViewKeystations.Items.Clear();
                // Starting at 1 leaves out the start of the first section and lets the last test
                // below read Sections[i - 1].
                for (int i = 1; i < roadAlignment.Sections.Length; i++)
                {
                    string jd = "";
                    if (roadAlignment.JDdata != null)
                    {
                        // The JD name is that of the first JD whose ZH_S to HZ_S station range
                        // contains the section's start station L0; a trailing space separates it
                        // from the point label.
                        for (int j = 0; j < roadAlignment.JDdata.Length; j++)
                        {
                            if (roadAlignment.Sections[i].L0 >= roadAlignment.JDdata[j].ZH_S && roadAlignment.Sections[i].L0 <= roadAlignment.JDdata[j].HZ_S)
                            {
                                jd = roadAlignment.JDdata[j].Name + " ";
                                break;
                            }
                        }
                    }

                    bool flag = false;
                    // Only sections that pass one of these four curvature tests get a key-station
                    // row; flag records whether one matched.
                    if (roadAlignment.Sections[i].KA == 0 && roadAlignment.Sections[i].KB != 0)
                    {
                        jd += Properties.Resources.直圆点;
                        flag = true;
                    }
                    else if (roadAlignment.Sections[i].KA == roadAlignment.Sections[i].KB && roadAlignment.Sections[i].KB != 0)
                    {
                        jd += Properties.Resources.圆直点;
                        flag = true;
                    }
                    else if (roadAlignment.Sections[i].KA != 0 && roadAlignment.Sections[i].KB == 0)
                    {
                        jd += Properties.Resources.圆直点;
                        flag = true;
                    }
                    else if (roadAlignment.Sections[i].KA == roadAlignment.Sections[i].KB && roadAlignment.Sections[i].KB == 0 && roadAlignment.Sections[i - 1].KA != 0 && roadAlignment.Sections[i - 1].KB == 0)
                    {
                        jd += Properties.Resources.圆直点;
                        flag = true;
                    }

                    if (flag == true)
                    {
                        // The nine cells match the nine key-station columns: label, station L0,
                        // XA, YA, start azimuth, start and end radius, length and direction.
                        ListViewItem item1 = new ListViewItem(jd);
                        item1.SubItems.Add(roadAlignment.Sections[i].L0.ToString("f3"));
                        item1.SubItems.Add(roadAlignment.Sections[i].XA.ToString("f3"));
                        item1.SubItems.Add(roadAlignment.Sections[i].YA.ToString("f3"));
                        item1.SubItems.Add(FormatAngle(7, roadAlignment.Sections[i].aA, false, false));
                        if (roadAlignment.Sections[i].KA == 0)
                            item1.SubItems.Add("");
                        else
                            item1.SubItems.Add((1 / roadAlignment.Sections[i].KA).ToString("f3"));
                        if (roadAlignment.Sections[i].KB == 0)
                            item1.SubItems.Add("");
                        else
                            item1.SubItems.Add((1 / roadAlignment.Sections[i].KB).ToString("f3"));
                        item1.SubItems.Add(roadAlignment.Sections[i].Length.ToString("f3"));
                        if (roadAlignment.Sections[i].Direction == -1)
                        {
                            item1.SubItems.Add(Properties.Resources.左偏);
                        }
                        else
                        {
                            item1.SubItems.Add(Properties.Resources.右偏);
                        }
                        listViewKeystations.Items.Add(item1);

                        // A circular section with positive length also gets a midpoint row after
                        // its start row.
                        if (roadAlignment.Sections[i].KA == roadAlignment.Sections[i].KB && roadAlignment.Sections[i].KB != 0 && roadAlignment.Sections[i].Length > 0)
                        {
                            // The midpoint label is the start label with its last two characters
                            // removed and the 中点 resource appended; a label shorter than two
                            // characters throws here and the catch ends the list.
                            ListViewItem item2 = new ListViewItem(jd.Substring(0, jd.Length - 2) + Properties.Resources.中点);
                            // The midpoint station is the start station plus half the length, for
                            // example L0 = 100 and Length = 50 give 125.000.
                            double xz = roadAlignment.Sections[i].L0 + roadAlignment.Sections[i].Length / 2;
                            item2.SubItems.Add(xz.ToString("f3"));
                            double xx = 0;
                            double yy = 0;
                            // GetPosAtL is given the half length measured from the section start,
                            // while the azimuth call on the next lines is given the mid station
                            // xz.
                            roadAlignment.Sections[i].GetPosAtL(roadAlignment.Sections[i].Length / 2, ref xx, ref yy);
                            item2.SubItems.Add(xx.ToString("f3"));
                            item2.SubItems.Add(yy.ToString("f3"));
                            item2.SubItems.Add(FormatAngle(7, roadAlignment.Sections[i].GetAziAtL(xz), false, false));
                            // Cells 5 to 8 of the start row (start radius, end radius, length and
                            // direction) are reused for the midpoint row.
                            item2.SubItems.Add(item1.SubItems[5]);
                            item2.SubItems.Add(item1.SubItems[6]);
                            item2.SubItems.Add(item1.SubItems[7]);
                            item2.SubItems.Add(item1.SubItems[8]);
                            listViewKeystations.Items.Add(item2);
                        }
                    }
                }
            }
            catch
            { }
        }

        private void OnOk(object sender, EventArgs e)
        {
            // Setting DialogResult closes a dialog shown modally and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void ShowDesign(object sender, EventArgs e)
        {
            // Each chained assignment sets a button's Checked state and its panel's visibility
            // together, so exactly one button is checked and one panel shown.
            this.btnDisplayKG.Checked = this.panelEx2.Visible = false;
            this.btn_DesignList.Checked = this.panelEx3.Visible = true;
            this.btn_JDList.Checked = this.BuildStyle.Visible = false;
        }

        private void ShowKG(object sender, EventArgs e)
        {
            this.btnDisplayKG.Checked = this.panelEx2.Visible = true;
            this.btn_DesignList.Checked = this.panelEx3.Visible = false;
            this.btn_JDList.Checked = this.BuildStyle.Visible = false;
        }

        private void ShowJD(object sender, EventArgs e)
        {
            this.btnDisplayKG.Checked = this.panelEx2.Visible = false;
            this.btn_DesignList.Checked = this.panelEx3.Visible = false;
            this.btn_JDList.Checked = this.BuildStyle.Visible = true;
        }

        /// <summary>
        /// 将弧度角格式化为度分秒字符串
        /// </summary>
        private string FormatAngle(int format, double angle, bool withSuffix, bool useFirstSuffix)
        {
            // suffix is set only when withSuffix is true; sign is set only when there is no suffix
            // and the angle is negative.
            string suffix = "";
            string sign = "";
            if (withSuffix)
            {
                if (useFirstSuffix)
                {
                    suffix = angle < 0 ? "<suffix-1-negative>" : "<suffix-1-positive>";
                }
                else
                {
                    suffix = angle < 0 ? "<suffix-2-negative>" : "<suffix-2-positive>";
                }
            }
            else if (angle < 0)
            {
                sign = "<sign>";
            }

            // Only format 7 produces text; every other format returns an empty string. All callers
            // here pass 7.
            if (format != 7)
                return "";

            // The sign has been captured above, so the rest works on the magnitude.
            if (angle < 0)
                angle = -angle;

            // Each unit takes the whole part and passes the remainder, times 60, down to the next.
            // For 0.5 rad: 28.6478898 degrees gives 28, 0.6478898 × 60 = 38.8733854 gives 38,
            // 0.8733854 × 60 = 52.4031235 gives 52, and the fraction is 403124.
            double degrees = angle * 180 / Math.PI;
            int deg = (int)degrees;
            double minutesPart = (degrees - deg) * 60;
            int min = (int)minutesPart;
            double secondsPart = (minutesPart - min) * 60;
            int sec = (int)secondsPart;
            // The fraction is seconds to six decimals, rounded half up, so it can reach 1000000.
            int fraction = (int)((secondsPart - sec) * Math.Pow(10, 6) + 0.5);
            // A fraction of 999999 or more is carried into the seconds, and the seconds and
            // minutes carry on at 60; for example 59′59.9999995″ becomes one more degree with
            // 0′0″.
            if (fraction >= Math.Pow(10, 6) - 1)
            {
                fraction = 0;
                sec++;
                if (sec >= 60)
                {
                    sec -= 60;
                    min++;
                }
                if (min >= 60)
                {
                    min -= 60;
                    deg++;
                }
            }
            // The sign, degrees, minutes, seconds, fraction and suffix go to the format string as
            // arguments 0 to 5.
            return string.Format("<angle-format>", sign, deg, min, sec, fraction, suffix);
        }

        protected override void RegistAccelerator()
        {
            // Return is bound to the same handler as the OK button, so pressing Enter also closes
            // the dialog with OK.
            this.AddKey(this.btnOk, Keys.Return, new EventHandler(this.OnOk));
        }

    }
}
