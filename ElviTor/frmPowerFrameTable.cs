/*
 * Shows the project's tower point list (Document.ProjectData.ListPowerFrame) in a list view and
 * lets the user insert, edit, copy, delete, load and save those points. ReList rebuilds every row
 * from the shared list and recomputes each shown point's corner value from its neighbours, and
 * SetListViewItem fills one row. The insert, edit, copy and delete handlers change the shared
 * list, update the matching row and write the list back with SaveFile. Row indices from the list
 * view are used directly as indices into ListPowerFrame. Points whose flag is true get no row, and
 * OK stores the selected point in Document.MySet.StakingPeg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using Microsoft.Win32;
using QUADATIA;

namespace ElviTor
{
	/// <summary>
	/// 类包含了窗体frmPowerFrameTable中的所有对象以及过程
	/// </summary>
	public class frmPowerFrameTable : QUADATIA.UI.Controls.FormEx
	{
		#region -- Controls' defination ---

        /// <summary>
        /// Container passed to the btnOK and btnCancel constructors; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// SetListViewItem fills the cells in column order: name, tow or strain type, X, Y, H,
        /// mileage, corner. columnHeader7 (mileage) is added before columnHeader6 (corner) to match
        /// that order.
        /// </summary>
        private ListView lstTaskDesign;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private Label label2;
		/// <summary>
		/// Closes the form with DialogResult.Cancel; RegistAccelerator also binds it to Escape.
		/// </summary>
		private QUADATIA.UI.Controls.QUADATIAButton btnCancel;
        /// <summary>
        /// Stores the selected point as StakingPeg and closes with OK; RegistAccelerator also binds
        /// it to Enter.
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        /// <summary>
        /// Sized 127 by 1 pixel and black, so it shows as a thin rule under the title label rather
        /// than as an input box.
        /// </summary>
        private TextBox textBox3;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ImageList imageList1;
        /// <summary>
        /// Asks for a file path and passes it to CreateFile, then relists.
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton imageButton5;
        /// <summary>
        /// Deletes the selected point after asking for confirmation.
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton imageButton4;
        /// <summary>
        /// Appends a new point after the last shown one.
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton imageButton1;
        /// <summary>
        /// Edits a copy of the selected point and writes it back only on OK.
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton imageButton3;
        /// <summary>
        /// Inserts a new point before the selected one; it starts disabled until a row is selected.
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton imageButton2;
        /// <summary>
        /// Loads the point list from a chosen text file.
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton imageButton6;
        /// <summary>
        /// Saves the list to its current path, with no new path asked for.
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton imageButton7;

		#endregion

		#region -- Windows 窗体设计器生成的代码 --
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}										  
		#region -- Windows Form Designer generated code ---

		/// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPowerFrameTable));
            this.lstTaskDesign = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.imageButton1 = new QUADATIA.UI.Controls.ImageButton();
            this.imageButton2 = new QUADATIA.UI.Controls.ImageButton();
            this.imageButton3 = new QUADATIA.UI.Controls.ImageButton();
            this.imageButton4 = new QUADATIA.UI.Controls.ImageButton();
            this.imageButton5 = new QUADATIA.UI.Controls.ImageButton();
            this.imageButton6 = new QUADATIA.UI.Controls.ImageButton();
            this.imageButton7 = new QUADATIA.UI.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // lstTaskDesign
            // 
            this.lstTaskDesign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lstTaskDesign.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader7,
            this.columnHeader6});
            this.lstTaskDesign.FullRowSelect = true;
            this.lstTaskDesign.Location = new System.Drawing.Point(3, 34);
            this.lstTaskDesign.Name = "lstTaskDesign";
            this.lstTaskDesign.Size = new System.Drawing.Size(234, 251);
            this.lstTaskDesign.TabIndex = 0;
            this.lstTaskDesign.View = System.Windows.Forms.View.Details;
            this.lstTaskDesign.SelectedIndexChanged += new System.EventHandler(this.lstTaskDesign_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "点名";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "类型";
            this.columnHeader2.Width = 60;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "X";
            this.columnHeader3.Width = 93;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Y";
            this.columnHeader4.Width = 93;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "H";
            this.columnHeader5.Width = 93;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "里程";
            this.columnHeader7.Width = 60;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "转角";
            this.columnHeader6.Width = 60;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "杆塔序列";
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.Black;
            this.textBox3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.textBox3.ForeColor = System.Drawing.Color.Black;
            this.textBox3.Location = new System.Drawing.Point(3, 27);
            this.textBox3.MaximumSize = new System.Drawing.Size(127, 1);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(127, 1);
            this.textBox3.TabIndex = 31;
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
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(181, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(25, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Tag = "cancel";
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
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(212, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(25, 25);
            this.btnOK.TabIndex = 12;
            this.btnOK.Tag = "ok";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // imageList1
            // 
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images"))));
            // 
            // imageButton1
            // 
            this.imageButton1.BorderColor = System.Drawing.Color.Black;
            this.imageButton1.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.imageButton1.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.ThreeBorderHighLight;
            this.imageButton1.ChangeCheckWhenClick = true;
            this.imageButton1.Checked = false;
            this.imageButton1.DrawFocusLine = true;
            this.imageButton1.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.imageButton1.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton1.ImageDisabled")));
            this.imageButton1.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton1.ImageEnabled")));
            this.imageButton1.ImageSize = new System.Drawing.Size(0, 0);
            this.imageButton1.IsCheckButton = false;
            this.imageButton1.Location = new System.Drawing.Point(3, 291);
            this.imageButton1.MoveText = true;
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imageButton1.Size = new System.Drawing.Size(26, 26);
            this.imageButton1.Space = 2;
            this.imageButton1.TabIndex = 39;
            this.imageButton1.Text = "插入";
            this.imageButton1.TransparenceImage = false;
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // imageButton2
            // 
            this.imageButton2.BorderColor = System.Drawing.Color.Black;
            this.imageButton2.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.imageButton2.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.ThreeBorderHighLight;
            this.imageButton2.ChangeCheckWhenClick = true;
            this.imageButton2.Checked = false;
            this.imageButton2.DrawFocusLine = true;
            this.imageButton2.Enabled = false;
            this.imageButton2.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.imageButton2.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton2.ImageDisabled")));
            this.imageButton2.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton2.ImageEnabled")));
            this.imageButton2.ImageSize = new System.Drawing.Size(0, 0);
            this.imageButton2.IsCheckButton = false;
            this.imageButton2.Location = new System.Drawing.Point(35, 291);
            this.imageButton2.MoveText = true;
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imageButton2.Size = new System.Drawing.Size(26, 26);
            this.imageButton2.Space = 2;
            this.imageButton2.TabIndex = 39;
            this.imageButton2.Text = "修改";
            this.imageButton2.TransparenceImage = false;
            this.imageButton2.Click += new System.EventHandler(this.imageButton2_Click);
            // 
            // imageButton3
            // 
            this.imageButton3.BorderColor = System.Drawing.Color.Black;
            this.imageButton3.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.imageButton3.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.ThreeBorderHighLight;
            this.imageButton3.ChangeCheckWhenClick = true;
            this.imageButton3.Checked = false;
            this.imageButton3.DrawFocusLine = true;
            this.imageButton3.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.imageButton3.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton3.ImageDisabled")));
            this.imageButton3.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton3.ImageEnabled")));
            this.imageButton3.ImageSize = new System.Drawing.Size(0, 0);
            this.imageButton3.IsCheckButton = false;
            this.imageButton3.Location = new System.Drawing.Point(67, 291);
            this.imageButton3.MoveText = true;
            this.imageButton3.Name = "imageButton3";
            this.imageButton3.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imageButton3.Size = new System.Drawing.Size(26, 26);
            this.imageButton3.Space = 2;
            this.imageButton3.TabIndex = 39;
            this.imageButton3.Text = "复制";
            this.imageButton3.TransparenceImage = false;
            this.imageButton3.Click += new System.EventHandler(this.imageButton3_Click);
            // 
            // imageButton4
            // 
            this.imageButton4.BorderColor = System.Drawing.Color.Black;
            this.imageButton4.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.imageButton4.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.ThreeBorderHighLight;
            this.imageButton4.ChangeCheckWhenClick = true;
            this.imageButton4.Checked = false;
            this.imageButton4.DrawFocusLine = true;
            this.imageButton4.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.imageButton4.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton4.ImageDisabled")));
            this.imageButton4.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton4.ImageEnabled")));
            this.imageButton4.ImageSize = new System.Drawing.Size(0, 0);
            this.imageButton4.IsCheckButton = false;
            this.imageButton4.Location = new System.Drawing.Point(99, 291);
            this.imageButton4.MoveText = true;
            this.imageButton4.Name = "imageButton4";
            this.imageButton4.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imageButton4.Size = new System.Drawing.Size(26, 26);
            this.imageButton4.Space = 2;
            this.imageButton4.TabIndex = 39;
            this.imageButton4.Text = "删除";
            this.imageButton4.TransparenceImage = false;
            this.imageButton4.Click += new System.EventHandler(this.imageButton4_Click);
            // 
            // imageButton5
            // 
            this.imageButton5.BorderColor = System.Drawing.Color.Black;
            this.imageButton5.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.imageButton5.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.ThreeBorderHighLight;
            this.imageButton5.ChangeCheckWhenClick = true;
            this.imageButton5.Checked = false;
            this.imageButton5.DrawFocusLine = true;
            this.imageButton5.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.imageButton5.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton5.ImageDisabled")));
            this.imageButton5.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton5.ImageEnabled")));
            this.imageButton5.ImageSize = new System.Drawing.Size(0, 0);
            this.imageButton5.IsCheckButton = false;
            this.imageButton5.Location = new System.Drawing.Point(149, 291);
            this.imageButton5.MoveText = true;
            this.imageButton5.Name = "imageButton5";
            this.imageButton5.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imageButton5.Size = new System.Drawing.Size(26, 26);
            this.imageButton5.Space = 2;
            this.imageButton5.TabIndex = 39;
            this.imageButton5.Text = "存盘";
            this.imageButton5.TransparenceImage = false;
            this.imageButton5.Click += new System.EventHandler(this.imageButton5_Click);
            // 
            // imageButton6
            // 
            this.imageButton6.BorderColor = System.Drawing.Color.Black;
            this.imageButton6.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.imageButton6.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.ThreeBorderHighLight;
            this.imageButton6.ChangeCheckWhenClick = true;
            this.imageButton6.Checked = false;
            this.imageButton6.DrawFocusLine = true;
            this.imageButton6.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.imageButton6.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton6.ImageDisabled")));
            this.imageButton6.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton6.ImageEnabled")));
            this.imageButton6.ImageSize = new System.Drawing.Size(0, 0);
            this.imageButton6.IsCheckButton = false;
            this.imageButton6.Location = new System.Drawing.Point(181, 291);
            this.imageButton6.MoveText = true;
            this.imageButton6.Name = "imageButton6";
            this.imageButton6.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imageButton6.Size = new System.Drawing.Size(26, 26);
            this.imageButton6.Space = 2;
            this.imageButton6.TabIndex = 39;
            this.imageButton6.Text = "打开";
            this.imageButton6.TransparenceImage = false;
            this.imageButton6.Click += new System.EventHandler(this.imageButton6_Click);
            // 
            // imageButton7
            // 
            this.imageButton7.BorderColor = System.Drawing.Color.Black;
            this.imageButton7.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.imageButton7.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.ThreeBorderHighLight;
            this.imageButton7.ChangeCheckWhenClick = true;
            this.imageButton7.Checked = false;
            this.imageButton7.DrawFocusLine = true;
            this.imageButton7.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Right;
            this.imageButton7.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton7.ImageDisabled")));
            this.imageButton7.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton7.ImageEnabled")));
            this.imageButton7.ImageSize = new System.Drawing.Size(0, 0);
            this.imageButton7.IsCheckButton = false;
            this.imageButton7.Location = new System.Drawing.Point(211, 291);
            this.imageButton7.MoveText = true;
            this.imageButton7.Name = "imageButton7";
            this.imageButton7.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imageButton7.Size = new System.Drawing.Size(26, 26);
            this.imageButton7.Space = 2;
            this.imageButton7.TabIndex = 39;
            this.imageButton7.Text = "另存";
            this.imageButton7.TransparenceImage = false;
            this.imageButton7.Click += new System.EventHandler(this.imageButton7_Click);
            // 
            // frmPowerFrameTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.imageButton7);
            this.Controls.Add(this.imageButton6);
            this.Controls.Add(this.imageButton3);
            this.Controls.Add(this.imageButton5);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.imageButton4);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstTaskDesign);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPowerFrameTable";
            this.Text = "frmDesignTask";
            this.Load += new System.EventHandler(this.frmSelectTask_Load);
            this.ResumeLayout(false);

        }



		#endregion

		#endregion

		#region -- 构造与析构 ---
		/// <summary>
		/// 构造
		/// </summary>
		public frmPowerFrameTable()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		#endregion

		#region -- AniRTK 重载 ---

        /// <summary>
        /// 加载
        /// </summary>
		protected override void Initialize()
		{
			// ReList fills the rows, selects row 0 and ends with its own OnButtonStatus call, so
			// this earlier call only sets the buttons for the still-empty list.
			base.Initialize();
			
			OnButtonStatus();
            ReList();
		}

		#endregion

		#region -- 文档访问 ---
        /// <summary>
        /// 刷新
        /// </summary>
        private void ReList()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.lstTaskDesign.SuspendLayout();
            this.lstTaskDesign.Items.Clear();
            // i runs over the whole list, flagged points included, so the neighbours used for the
            // corner at i can be flagged points even though those get no row.
            for (int i = 0; i < Document.ProjectData.ListPowerFrame.Count; i++)
            {
                if (Document.ProjectData.ListPowerFrame[i].flag == false)
                {
                    // The first and last points have only one neighbour, so their CornerR is set
                    // to 0, and SetListViewItem then leaves their corner cell blank.
                    if (i == 0 || i == Document.ProjectData.ListPowerFrame.Count - 1)
                        Document.ProjectData.ListPowerFrame[i].CornerR = 0;
                    else
                    {
                        // GetDirectionandAngel takes the previous, current and next x/y and
                        // returns m and a by ref. CornerR is their product: for example, m = -1
                        // and a = 35.5 give -35.5, and if either is 0 the result is 0 and the cell
                        // is blank.
                        int m = 0; double a = 0;
                        CoordinateGeometry.Geometry.GetDirectionandAngel(Document.ProjectData.ListPowerFrame[i - 1].x, Document.ProjectData.ListPowerFrame[i - 1].y, Document.ProjectData.ListPowerFrame[i].x, Document.ProjectData.ListPowerFrame[i].y, Document.ProjectData.ListPowerFrame[i + 1].x, Document.ProjectData.ListPowerFrame[i + 1].y, ref m, ref a);
                        Document.ProjectData.ListPowerFrame[i].CornerR = a * m;
                    }
                    ListViewItem itmCCD = new ListViewItem();
                    SetListViewItem(itmCCD, Document.ProjectData.ListPowerFrame[i]);
                    this.lstTaskDesign.Items.Add(itmCCD);
                }
            }
            this.lstTaskDesign.ResumeLayout();
            Cursor.Current = Cursors.Default;
            // Selects the first row and refreshes the buttons; on an empty list SetListSelected
            // returns without selecting anything.
            SetListSelected(0);
            OnButtonStatus();
        }
        /// <summary>
        /// 设置ListViewItem的属性
        /// </summary>
        /// <param name="itm">ListViewItem.</param>
        /// <param name="stDesign"></param>
        private void SetListViewItem(ListViewItem itm, PowerFramePoint stDesign)
        {
            // Clearing first lets an existing row be refilled, as the copy handler does, without
            // appending duplicate cells.
            itm.SubItems.Clear();

            itm.Text = stDesign.Name;
            // IsTow picks the type text, tow when true and strain otherwise. Coordinates get two
            // decimals and mileage gets three.
            itm.SubItems.Add(stDesign.IsTow == true ? "牵引" : "耐张");
            itm.SubItems.Add(stDesign.x.ToString("F2"));
            itm.SubItems.Add(stDesign.y.ToString("F2"));
            itm.SubItems.Add(stDesign.h.ToString("F2"));
            itm.SubItems.Add(stDesign.Mileage.ToString("F3"));
            // The blank test reads CornerR, which ReList sets, but the cell shows CornerA. A point
            // whose CornerR is 0 gets an empty corner cell.
            if (stDesign.CornerR == 0)
                itm.SubItems.Add("");
            else
                itm.SubItems.Add(stDesign.CornerA.ToString("F2"));
        }
        /// <summary>
        /// 按钮
        /// </summary>
        private void OnButtonStatus()
        {
            // imageButton2's Enabled state stands for all three selection-dependent buttons (2, 3
            // and 4). If it already matches the selection, nothing changes and focus is left where
            // it is.
            bool bIndex = this.lstTaskDesign.SelectedIndices.Count > 0;
            if (this.imageButton2.Enabled == bIndex)
            {
                return;
            }
            this.imageButton2.Enabled = bIndex;
            this.imageButton3.Enabled = bIndex;
            this.imageButton4.Enabled = bIndex;
            this.lstTaskDesign.Focus();
        }
        private void SetListSelected(int index)
        {
            // An empty list has nothing to select, so the method leaves the list view untouched.
            if (this.lstTaskDesign.Items.Count <= 0)
                return;

            Cursor.Current = Cursors.WaitCursor;
            this.lstTaskDesign.SuspendLayout();

            int i = this.lstTaskDesign.Items.Count;
            // Every row is deselected and unfocused first, so only one row ends up selected.
            for (int j = 0; j < i; j++)
            {
                this.lstTaskDesign.Items[j].Selected = false;
                this.lstTaskDesign.Items[j].Focused = false;
            }

            // Out-of-range indexes are clamped. A negative index selects the first row, and an
            // index at or past the end selects the last row. For example, after the last of 5 rows
            // is deleted, index 4 against 4 remaining rows selects row 3.
            if ((index < 0) && (this.lstTaskDesign.Items.Count > 0))
            {
                this.lstTaskDesign.Items[0].Selected = true;
                this.lstTaskDesign.Items[0].Focused = true;
            }
            else
                if ((index >= this.lstTaskDesign.Items.Count) && (this.lstTaskDesign.Items.Count > 0))
                {
                    this.lstTaskDesign.Items[this.lstTaskDesign.Items.Count - 1].Selected = true;
                    this.lstTaskDesign.Items[this.lstTaskDesign.Items.Count - 1].Focused = true;
                }
                else
                {
                    this.lstTaskDesign.Items[index].Selected = true;
                    this.lstTaskDesign.Items[index].Focused = true;
                }
            this.lstTaskDesign.ResumeLayout();
            this.lstTaskDesign.Focus();
            Cursor.Current = Cursors.Default;
        }

		#endregion

		#region -- 事件处理 ---

		private void btnOK_Click(object sender, System.EventArgs e)
		{
            // The selected row index is used as the ListPowerFrame index. The dialog still closes
            // with OK when nothing is selected, and StakingPeg is then left unchanged.
            if (this.lstTaskDesign.SelectedIndices.Count > 0)
            {
                int index = this.lstTaskDesign.SelectedIndices[0];
                Document.MySet.StakingPeg=Document.ProjectData.ListPowerFrame[index];
            }
			DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{	DialogResult = DialogResult.Cancel ;}

		private void lstTaskDesign_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps the enabled state of the edit, copy and delete buttons in step with the
			// selection.
			OnButtonStatus();
		}
        /// <summary>
        /// 搜索桩点
        /// </summary>
        private void SarchingStakePoint(PowerFramePoint p1, ref PowerFramePoint p2, PowerFramePoint p3)
        {
            // Tow points go to GetPegLegs with the four Length values, and other points go to
            // GetPoleLegs with the pole radians, height and left and right widths. Both write p2's
            // four TaskPoints in place; p2 is read before any null check, so it must not be null.
            if (p2.IsTow)
            {
                // The first argument picks the case from the neighbours present: 1 when p1 and p3
                // both exist, 2 when only the previous point p1 exists, and 0 when only the next
                // point p3 exists, which then goes in the second coordinate slot. If both are
                // null, nothing is written.
                if (p1 != null && p3 != null && p2 != null)
                    CoordinateGeometry.Geometry.GetPegLegs(1, (int)p2.TowType, p1.x, p1.y, p2.x, p2.y, p3.x, p3.y
                   , p2.Length[0], p2.Length[1], p2.Length[2], p2.Length[3], ref p2.TaskPoints[0].x, ref p2.TaskPoints[0].y
                   , ref p2.TaskPoints[1].x, ref p2.TaskPoints[1].y, ref p2.TaskPoints[2].x, ref p2.TaskPoints[2].y
                   , ref p2.TaskPoints[3].x, ref p2.TaskPoints[3].y);
                else if (p1 != null && p2 != null)
                    CoordinateGeometry.Geometry.GetPegLegs(2, (int)p2.TowType, p1.x, p1.y, p2.x, p2.y, 0, 0
                   , p2.Length[0], p2.Length[1], p2.Length[2], p2.Length[3], ref p2.TaskPoints[0].x, ref p2.TaskPoints[0].y
                   , ref p2.TaskPoints[1].x, ref p2.TaskPoints[1].y, ref p2.TaskPoints[2].x, ref p2.TaskPoints[2].y
                   , ref p2.TaskPoints[3].x, ref p2.TaskPoints[3].y);
                else if (p3 != null && p2 != null)
                    CoordinateGeometry.Geometry.GetPegLegs(0, (int)p2.TowType, p2.x, p2.y, p3.x, p3.y, 0, 0
                   , p2.Length[0], p2.Length[1], p2.Length[2], p2.Length[3], ref p2.TaskPoints[0].x, ref p2.TaskPoints[0].y
                   , ref p2.TaskPoints[1].x, ref p2.TaskPoints[1].y, ref p2.TaskPoints[2].x, ref p2.TaskPoints[2].y
                   , ref p2.TaskPoints[3].x, ref p2.TaskPoints[3].y);
            }
            else
            {
                // Uses the same neighbour cases and mode numbers as the tow branch, and this call
                // also fills p2.SidePole[0] and [1].
                if (p1 != null && p3 != null && p2 != null)
                {
                    CoordinateGeometry.Geometry.GetPoleLegs(1, p1.x, p1.y, p2.x, p2.y, p3.x, p3.y
                       , p2.RadianOfPole, p2.RadianOfGround, p2.PoleHeight, p2.LeftWidth, p2.RightWidth,
                       ref p2.TaskPoints[0].x, ref p2.TaskPoints[0].y,
                       ref p2.TaskPoints[1].x, ref p2.TaskPoints[1].y, ref p2.TaskPoints[2].x, ref p2.TaskPoints[2].y,
                       ref p2.TaskPoints[3].x, ref p2.TaskPoints[3].y,
                       ref p2.SidePole[0].x, ref p2.SidePole[0].y, ref p2.SidePole[1].x, ref p2.SidePole[1].y);
                }
                else if (p1 != null && p2 != null)
                {
                    CoordinateGeometry.Geometry.GetPoleLegs(2, p1.x, p1.y, p2.x, p2.y, 0, 0
                       , p2.RadianOfPole, p2.RadianOfGround, p2.PoleHeight, p2.LeftWidth, p2.RightWidth,
                       ref p2.TaskPoints[0].x, ref p2.TaskPoints[0].y,
                       ref p2.TaskPoints[1].x, ref p2.TaskPoints[1].y, ref p2.TaskPoints[2].x, ref p2.TaskPoints[2].y,
                       ref p2.TaskPoints[3].x, ref p2.TaskPoints[3].y,
                       ref p2.SidePole[0].x, ref p2.SidePole[0].y, ref p2.SidePole[1].x, ref p2.SidePole[1].y);
                }
                else if (p3 != null && p2 != null)
                {
                    CoordinateGeometry.Geometry.GetPoleLegs(0, p2.x, p2.y, p3.x, p3.y, 0, 0
                       , p2.RadianOfPole, p2.RadianOfGround, p2.PoleHeight, p2.LeftWidth, p2.RightWidth,
                       ref p2.TaskPoints[0].x, ref p2.TaskPoints[0].y,
                       ref p2.TaskPoints[1].x, ref p2.TaskPoints[1].y, ref p2.TaskPoints[2].x, ref p2.TaskPoints[2].y,
                       ref p2.TaskPoints[3].x, ref p2.TaskPoints[3].y,
                       ref p2.SidePole[0].x, ref p2.SidePole[0].y, ref p2.SidePole[1].x, ref p2.SidePole[1].y);
                }
            }
        }

        private void imageButton3_Click(object sender, EventArgs e)
        {
            if (lstTaskDesign.SelectedIndices.Count <= 0) return;
            int index = (int)lstTaskDesign.SelectedIndices[0];
            PowerFramePoint n = new PowerFramePoint();
            PowerFramePoint p = null; PowerFramePoint l = null;
            // The editor works on n, a copy of the selected point. Only on OK is n copied back
            // over the original at the same index, so Cancel leaves the data unchanged.
            Document.ProjectData.ListPowerFrame[index].CopyTo(n);
            // l becomes the previous point and p the next one; each stays null at its end of the
            // list.
            if (index > 0)
                l = Document.ProjectData.ListPowerFrame[index - 1];
            if (index < Document.ProjectData.ListPowerFrame.Count - 1)
                p = Document.ProjectData.ListPowerFrame[index + 1];
            frmPowerFrameEditor dlg = new frmPowerFrameEditor(l, n, p);
            dlg.LabelCaption = "复制坐标值";
            dlg.Boss = this; //设置嵌入父体
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                n.CopyTo(Document.ProjectData.ListPowerFrame[index]);
                ListViewItem itmCCD = lstTaskDesign.Items[index];
                // The existing row object is refilled in place, so the row count stays the same.
                SetListViewItem(itmCCD, n);
                SetListSelected(index);
                Document.ProjectData.ListPowerFrame.SaveFile();
            }
        }

        private void imageButton1_Click(object sender, EventArgs e)
        {
            PowerFramePoint p = new PowerFramePoint();
            // The previous neighbour is the last shown point. If the final list entry is flagged,
            // the entry before it is used, and if the list holds only a flagged entry there is no
            // previous point.
            PowerFramePoint l = null;
            if (Document.ProjectData.ListPowerFrame.Count > 0)
            {
                l = Document.ProjectData.ListPowerFrame[Document.ProjectData.ListPowerFrame.Count - 1];
                if (l.flag == true)
                {
                    if (Document.ProjectData.ListPowerFrame.Count > 1)
                        l = Document.ProjectData.ListPowerFrame[Document.ProjectData.ListPowerFrame.Count - 2];
                    else l = null;
                }
            }
            frmPowerFrameEditor dlg = new frmPowerFrameEditor(l, p, null);
            dlg.LabelCaption = "插入杆塔";
            dlg.Boss = this; //设置嵌入父体
            // On OK, p is appended to both the rows and the list. Then the first flagged point
            // found is moved to the end: for example, [A, B, F] plus C becomes [A, B, C, F]. The
            // loop breaks right after changing the list, so at most one flagged point is moved.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ListViewItem itmCCD = new ListViewItem();
                SetListViewItem(itmCCD, p);
                lstTaskDesign.Items.Add(itmCCD);
                Document.ProjectData.ListPowerFrame.Add(p);
                foreach (PowerFramePoint item in Document.ProjectData.ListPowerFrame)
                {
                    if (item.flag == true)
                    {
                        PowerFramePoint a = item;
                        Document.ProjectData.ListPowerFrame.RemoveAt(Document.ProjectData.ListPowerFrame.IndexOf(item));
                        Document.ProjectData.ListPowerFrame.Add(a);
                        break;
                    }
                }
                // The whole list is rewritten so that the file keeps the same order as the
                // list.
                Document.ProjectData.ListPowerFrame.SaveFile();
                // Selects the new point's row, which is the last row in the list view.
                SetListSelected(lstTaskDesign.Items.Count - 1);
            }
        }

        private void imageButton2_Click(object sender, EventArgs e)
        {
            if (lstTaskDesign.SelectedIndices.Count <= 0) return;
            int index = (int)lstTaskDesign.SelectedIndices[0];
            // Builds a new point n and gives the editor the previous point and the selected point
            // as its neighbours. On OK, n is inserted at the selected index in both the rows and
            // the list, so the selected point moves down one place unchanged.
            PowerFramePoint n = new PowerFramePoint();
            PowerFramePoint p = null;
            if (index > 0)
                p = Document.ProjectData.ListPowerFrame[index - 1];
            frmPowerFrameEditor dlg = new frmPowerFrameEditor(p, n, Document.ProjectData.ListPowerFrame[index]);
            dlg.LabelCaption = "修改坐标值";
            dlg.Boss = this; //设置嵌入父体
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ListViewItem itmCCD = new ListViewItem();
                SetListViewItem(itmCCD, n);
                this.lstTaskDesign.Items.Insert(index, itmCCD);
                Document.ProjectData.ListPowerFrame.Insert(index, n);
                Document.ProjectData.ListPowerFrame.SaveFile();
                this.SetListSelected(index);
            }
        }

        private void imageButton6_Click(object sender, EventArgs e)
        {
            FileDialogResult fileDialogResult = new FileDialogResult();

            //打开文件
            DialogResult result = Document.SelectFile(this, true, ".txt|*.txt", "请打开耐张塔设计点文件", ref fileDialogResult);
            // On OK, the list's path is switched and the file is reloaded. A failed load shows an
            // error and returns before relisting, while a cancelled dialog still rebuilds the rows
            // from the current data.
            if (result == DialogResult.OK)
            {
                Document.ProjectData.ListPowerFrame.FileFullPath =
                    fileDialogResult.SelectedFileFullPath;
                if (!Document.ProjectData.ListPowerFrame.LoadFile())
                {
                    MessageBox.Show("数据文件错误！");
                    return;
                }
            }

            ReList();
            // ReList has already selected row 0 and refreshed the buttons, so these two calls
            // repeat that work.
            SetListSelected(0);
            OnButtonStatus();
        }

        private void imageButton7_Click(object sender, EventArgs e)
        {
            // Writes the list to its existing FileFullPath and reports success or failure in a
            // message box.
            if (!Document.ProjectData.ListPowerFrame.SaveFile())
            {
                MessageBox.Show("设计点数据文件另存出错！");
                return;
            }

            MessageBox.Show("设计点数据文件另存成功！");
        }

        private void imageButton5_Click(object sender, EventArgs e)
        {
            FileDialogResult fileDialogResult = new FileDialogResult();

            // SelectFile gets false here, where the open handler passes true, and the chosen path
            // goes to CreateFile.
            DialogResult result = Document.SelectFile(this, false, ".txt|*.txt", "请选择要创建的项目设计点数据文件",
                ref fileDialogResult);


            // A CreateFile failure shows an error and skips the relist; a cancelled dialog still
            // relists.
            if (result == DialogResult.OK)
            {
                if (!Document.ProjectData.ListPowerFrame.CreateFile(fileDialogResult.SelectedFileFullPath))
                {
                    MessageBox.Show("项目设计点数据文件操作错误！");
                    return;
                }
            }
            ReList();
            SetListSelected(0);
            OnButtonStatus();
        }

        private void imageButton4_Click(object sender, EventArgs e)
        {
            if (lstTaskDesign.SelectedIndices.Count <= 0) return;
            int index = (int)lstTaskDesign.SelectedIndices[0];
            // The confirmation names the point at the selected index, and only Yes deletes it.
            if (MessageBox.Show("真的要删除->" + Document.ProjectData.ListPowerFrame[index].Name, "删除设计点", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                PowerFramePoint p1 = null; PowerFramePoint p2 = null; PowerFramePoint p3 = null;
                PowerFramePoint p4 = null; PowerFramePoint p5 = null; PowerFramePoint p6 = null;
                // With more than two points, the two neighbours' stake points are recomputed as if
                // the deleted point were already gone. The previous point p3 gets p1 (two back)
                // and p5 (one after), and the next point p4 gets p2 (one back) and p6 (two after);
                // flagged points are dropped as following neighbours. For example, deleting index
                // 2 of [A, B, C, D, E] recomputes B with A and D, and D with B and E.
                if (Document.ProjectData.ListPowerFrame.Count > 2)
                {
                    if (index > 1)
                        p1 = Document.ProjectData.ListPowerFrame[index - 2];
                    if (index > 0)
                        p3 = Document.ProjectData.ListPowerFrame[index - 1];
                    if (index < Document.ProjectData.ListPowerFrame.Count - 1)
                        p5 = Document.ProjectData.ListPowerFrame[index + 1];
                    if (p5 != null && p5.flag == true)
                        p5 = null;
                    if (p3 != null)
                        SarchingStakePoint(p1, ref p3, p5);

                    if (index > 0)
                        p2 = Document.ProjectData.ListPowerFrame[index - 1];
                    if (index < Document.ProjectData.ListPowerFrame.Count - 1)
                        p4 = Document.ProjectData.ListPowerFrame[index + 1];
                    if (p4 != null && p4.flag == true)
                        p4 = null;
                    if (index < Document.ProjectData.ListPowerFrame.Count - 2)
                        p6 = Document.ProjectData.ListPowerFrame[index + 2];
                    if (p6 != null && p6.flag == true)
                        p6 = null;
                    if (p4 != null)
                        SarchingStakePoint(p2, ref p4, p6);
                }
                // The list entry and the row are removed at the same index. SetListSelected then
                // clamps, so deleting the last row selects the new last row.
                Document.ProjectData.ListPowerFrame.RemoveAt(index);
                this.lstTaskDesign.Items.RemoveAt(index);
                SetListSelected(index);
                Document.ProjectData.ListPowerFrame.SaveFile();
            }
        }

        protected override void RegistAccelerator()
        {
            // Through the base form's AddKey, Enter runs the OK handler and Escape runs the Cancel
            // handler.
            this.AddKey(this.btnOK, Keys.Return, this.btnOK_Click);
            this.AddKey(this.btnCancel, Keys.Escape, this.btnCancel_Click);
        }
	#endregion

		/// <summary>
        ///frmSelectTask 的加载事件
		/// </summary>
        private void frmSelectTask_Load(object sender, EventArgs e)
		{
        }

	}
}
