/*
 * Presents one shared dialog that loads a DXF drawing into a map view and lists its layers with
 * check boxes. It also lets the user change scale with a scroll bar and pick entities by clicking.
 * Its lasting state lives in Document.SurveySet: Initialize restores the map centre and scale from
 * there, and Release writes them back. Loading a file replaces SurveySet.dxf, refreshes the layer
 * list and hooks Draw2 as the map's painter. A click on the map converts the pointer to survey
 * coordinates and stores the picked point, line, polyline and lightweight polyline in public
 * fields. CtrlVisible enables the view controls once a drawing with extents is present.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;

using QUADATIA.UI.Controls;

using QUADATIA.Win32;


namespace ElviTor
{
	/// <summary>
	/// frmDXF 
	/// </summary>
	public class frmDXF : FormEx
	{
		#region UI部件
		private System.ComponentModel.IContainer components = null;
        private QUADATIAButton button_OK;
		private MapCE mapce;
		private ImageButton ImageButton_Update;
		private System.Windows.Forms.Button button_SelectFolder;
		private System.Windows.Forms.ListView ListView_Folder;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label label_Pwd;
		private System.Windows.Forms.VScrollBar VScrollBar_Scale;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox1;
        private Label label_infor;
        #region Release Resources
        /// <summary>
        /// Release all used resources
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container, then lets the base form finish.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDXF));
			this.button_OK = new QUADATIAButton(components);
			this.mapce = new MapCE();
			this.ImageButton_Update = new ImageButton();
			this.button_SelectFolder = new System.Windows.Forms.Button();
			this.ListView_Folder = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.label_Pwd = new System.Windows.Forms.Label();
			this.VScrollBar_Scale = new System.Windows.Forms.VScrollBar();
			this.label2 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label_infor = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.AsSwitch = false;
			this.button_OK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("button_OK.ButtonBackground")));
			this.button_OK.ButtonBorder = true;
			this.button_OK.ButtonBorderColor = System.Drawing.Color.White;
			this.button_OK.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.button_OK.ButtonBorderWidth = 1;
			this.button_OK.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.button_OK.ButtonTransparanceBackground = true;
			this.button_OK.Checked = false;
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.button_OK.FlatApperance = false;
			this.button_OK.ForeColor = System.Drawing.Color.White;
			this.button_OK.Name = "button_OK";
			this.button_OK.Tag = "不用语言管理";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// mapce
			// 
			resources.ApplyResources(this.mapce, "mapce");
			this.mapce.BackColor = System.Drawing.Color.White;
			this.mapce.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mapce.Name = "mapce";
			this.mapce.ScaleIndex = 28;
			this.mapce.Click += new System.EventHandler(this.mapce_Click);
			// 
			// ImageButton_Update
			// 
			resources.ApplyResources(this.ImageButton_Update, "ImageButton_Update");
			this.ImageButton_Update.BorderColor = System.Drawing.Color.Black;
			this.ImageButton_Update.BorderStyle = ImageButton.BorderStyleType.Single;
			this.ImageButton_Update.ButtonStyle = ImageButton.ButtonStyleType.DialogBox;
			this.ImageButton_Update.ChangeCheckWhenClick = true;
			this.ImageButton_Update.Checked = false;
			this.ImageButton_Update.DrawFocusLine = true;
			this.ImageButton_Update.ImageAlign = ImageButton.Align.ImageLeftCenter;
			this.ImageButton_Update.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("ImageButton_Update.ImageDisabled")));
			this.ImageButton_Update.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("ImageButton_Update.ImageEnabled")));
			this.ImageButton_Update.ImageSize = new System.Drawing.Size(0, 0);
			this.ImageButton_Update.IsCheckButton = false;
			this.ImageButton_Update.MoveText = true;
			this.ImageButton_Update.Name = "ImageButton_Update";
			this.ImageButton_Update.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
			this.ImageButton_Update.Space = 2;
			this.ImageButton_Update.TransparenceImage = false;
			this.ImageButton_Update.Click += new System.EventHandler(this.ImageButton_Update_Click);
			// 
			// button_SelectFolder
			// 
			resources.ApplyResources(this.button_SelectFolder, "button_SelectFolder");
			this.button_SelectFolder.Name = "button_SelectFolder";
			this.button_SelectFolder.Click += new System.EventHandler(this.button_SelectFolder_Click);
			// 
			// ListView_Folder
			// 
			resources.ApplyResources(this.ListView_Folder, "ListView_Folder");
			this.ListView_Folder.CheckBoxes = true;
			this.ListView_Folder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.ListView_Folder.Name = "ListView_Folder";
			this.ListView_Folder.View = System.Windows.Forms.View.Details;
			this.ListView_Folder.SelectedIndexChanged += new System.EventHandler(this.ListView_Folder_SelectedIndexChanged);
			this.ListView_Folder.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ListView_Folder_ItemCheck);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// label_Pwd
			// 
			resources.ApplyResources(this.label_Pwd, "label_Pwd");
			this.label_Pwd.Name = "label_Pwd";
			// 
			// VScrollBar_Scale
			// 
			resources.ApplyResources(this.VScrollBar_Scale, "VScrollBar_Scale");
			this.VScrollBar_Scale.Maximum = 63;
			this.VScrollBar_Scale.Name = "VScrollBar_Scale";
			this.VScrollBar_Scale.ValueChanged += new System.EventHandler(this.VScrollBar_Scale_ValueChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// checkBox1
			// 
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
			// 
			// label_infor
			// 
			resources.ApplyResources(this.label_infor, "label_infor");
			this.label_infor.Name = "label_infor";
			// 
			// frmDXF
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.VScrollBar_Scale);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.ListView_Folder);
			this.Controls.Add(this.button_SelectFolder);
			this.Controls.Add(this.ImageButton_Update);
			this.Controls.Add(this.mapce);
			this.Controls.Add(this.label_Pwd);
			this.Controls.Add(this.label_infor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.Name = "frmDXF";
			this.Load += new System.EventHandler(this.frmUFPath_Load);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		/// <summary>
		/// 单件化
		/// </summary>
		#region 单件化
		private static frmDXF UniqueInstance = null;
		/// <summary>
		/// 获得唯一的DXF绘图窗体
		/// </summary>
		public static frmDXF Instance
		{
			get
			{
				// Created on first access, and since only this getter assigns the private field,
				// the same form is reused from then on.
				if(UniqueInstance == null)
				{
					UniqueInstance = new frmDXF();		
				}
				return UniqueInstance;
			}
		}
		/// <summary>
		/// 窗体以对话框方式显示
		/// </summary>
		/// <param name="boss">魔术师</param>
		/// <returns>对话框结果</returns>
		public new DialogResult ShowDialog(Control boss)
		{
			// Records the given control as Boss before showing the form modally. The new modifier
			// hides the base ShowDialog only for calls made through a frmDXF reference.
			this.Boss = boss;
			return base.ShowDialog();
		}
		#endregion

        /// <summary>
        /// Results of the most recent map click, all refreshed together by mapce_Click.
        /// </summary>
        public AutoDXF.Point SelectedPoint;
        public AutoDXF.Line SelectedLine;
        public AutoDXF.Polyline SelectedPolyline;
        public AutoDXF.LwPolyline SelectedLwPolyline;
        /// <summary>
        /// Survey coordinates of the most recent map click.
        /// </summary>
        public double CurrentX;
        public double CurrentY;

        /// <summary>
        /// Pen, brush and font shared by every Draw2 call.
        /// </summary>
        System.Drawing.Pen pen_point = new System.Drawing.Pen(System.Drawing.Color.Black);
        System.Drawing.Brush brush_font = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        System.Drawing.Font font_dxftext = new System.Drawing.Font("黑体", 10, FontStyle.Regular);
        /// <summary>
        /// While false, ListView_Folder_ItemCheck ignores check changes. Showlayers clears it so
        /// that filling the list does not alter layer colors.
        /// </summary>
        bool bflag_ListView_Checked_First = true;


        public frmDXF()
		{
            this.InitializeComponent();
            this.KeepWhenClosing = true;
        }

		/// <summary>
		/// 窗体初始化方法（界面部件的具体查询和初始操作在这里执行）
		/// </summary>
		protected override void Initialize()
		{
            // Restores the map centre and scale saved by Release.
            this.mapce.UpdateConvert(Document.SurveySet.CurrentX, Document.SurveySet.CurrentY, Document.SurveySet.CurrentScaleFactor);
            this.mapce.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
            checkBox1.Checked = Document.SurveySet.IsEnableDXFbg;

            // The scroll bar runs opposite to the scale index, with value = 53 - ScaleIndex, so
            // ScaleIndex 28 gives 25. Setting Value raises ValueChanged, which writes the same
            // scale index back.
            VScrollBar_Scale.Value = 53 - mapce.ScaleIndex;

            base.Initialize();
            CtrlVisible();
        }
		/// <summary>
		/// 窗体释放方法
		/// </summary>
		protected override void Release()
		{
            // Saves the current view so the next Initialize can restore it.
            Document.SurveySet.CurrentX = this.mapce.PosConvertor.CenterX;
            Document.SurveySet.CurrentY = this.mapce.PosConvertor.CenterY;
            Document.SurveySet.CurrentScaleFactor = this.mapce.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = this.mapce.ScaleIndex;
			base.Release();
        }

        /// <summary>
        /// 显示刷新当前DXF文件的图层列表
        /// </summary>
        public void Showlayers()
        {
            bflag_ListView_Checked_First = false;
            if (Document.SurveySet.dxf != null && Document.SurveySet.dxf.fPath != null)
            {
                this.ListView_Folder.Items.Clear();

                // Each layer becomes one row in the same order, so a row's index equals its
                // layer's index in ListLayer(), which ItemCheck relies on. When no file is loaded
                // the list is left as it was.
                for (int i = 0; i < Document.SurveySet.dxf.ListLayer().Count; ++i)
                {
                    ListViewItem item = new ListViewItem(Document.SurveySet.dxf.ListLayer()[i].name);
                    item.Checked = Document.SurveySet.dxf.ListLayer()[i].IsLayerVisible;

                    this.ListView_Folder.Items.Add(item);
                }
            }
            bflag_ListView_Checked_First = true;
        }

        #region 消息响应

        private void button_OK_Click(object sender, EventArgs e)
		{
            // Setting DialogResult closes the modal dialog, and this button always reports Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        ///改变图形视图的参数,自动调整地图坐标，使图像全部显示在窗口内
        private void ImageButton_Update_Click(object sender, EventArgs e)
        {
            // Fits the view to the drawing's EXTMIN/EXTMAX extents, then syncs the scroll bar to
            // the resulting scale index.
            this.mapce.AutoAdjustView(Document.SurveySet.dxf.header.EXTMIN.x, Document.SurveySet.dxf.header.EXTMAX.x, Document.SurveySet.dxf.header.EXTMIN.y, Document.SurveySet.dxf.header.EXTMAX.y);
            VScrollBar_Scale.Value = 53 - mapce.ScaleIndex;
        }
		///从文件夹中选择dxf文件
		private void button_SelectFolder_Click(object sender, System.EventArgs e)
		{
			FileDialogResult result = new FileDialogResult();
            DialogResult dialogResult = Document.SelectFile(this, true, "DXF文件(*.dxf)|*.dxf", Paras.DXFFilesDir, ref result);
            //如果用户有选择文件的行为，直接转到图形视图
            if (dialogResult == DialogResult.OK)
            {
                // The previous drawing is replaced before reading, so SurveySet.dxf already holds
                // the new object while Read runs.
                Document.SurveySet.dxf = new AutoDXF.DXF();

                int starttime = System.Environment.TickCount;
                Cursor.Current = Cursors.WaitCursor;
                Document.SurveySet.dxf.Read(result.SelectedFileFullPath);
                Cursor.Current = Cursors.Default;

                Showlayers();

                // Removing Draw2 before adding it keeps a single subscription across repeated
                // loads.
                this.mapce.PaintMapCE -= new QUADATIA.Data.DrawObjectHandler(Draw2);
                this.mapce.PaintMapCE += new QUADATIA.Data.DrawObjectHandler(Draw2);
                this.mapce.BeginDraw();

                // Shows at most the last 30 characters of the path.
                label_Pwd.Text = ReSetPwdstr(Document.SurveySet.dxf.fPath, 30);
                this.mapce.AutoAdjustView(Document.SurveySet.dxf.header.EXTMIN.x, Document.SurveySet.dxf.header.EXTMAX.x, Document.SurveySet.dxf.header.EXTMIN.y, Document.SurveySet.dxf.header.EXTMAX.y);
            }

            // Runs whether or not a file was chosen, so the controls reflect whatever drawing is
            // now loaded.
            CtrlVisible();
        }
        /// <summary>
        /// 在图形视图的客户区绘制图形
        /// </summary>
        public void Draw2(Graphics g, QUADATIA.Data.ScreenPointConvertor Convertor)
        {
            Document.SurveySet.dxf.Draw(g, pen_point, brush_font, font_dxftext, Convertor);
        }

        /// <summary>
        /// 地图点击响应
        /// </summary>
        private void mapce_Click(object sender, EventArgs e)
        {
            if (Document.SurveySet.dxf == null || Document.SurveySet.dxf.fPath == null)
                return;
            // MousePosition is in screen coordinates, so it is converted to map client coordinates
            // before the survey conversion.
            System.Drawing.Point p1 = this.mapce.PointToClient(MousePosition);
            this.mapce.PosConvertor.ToSurveyPoint(p1.X, p1.Y, ref CurrentX, ref CurrentY);

            Document.SurveySet.dxf.PickWindowLen = 7;
            // Earlier picks are cleared, then all four entity kinds are picked at the same survey
            // point.
            Document.SurveySet.dxf.ClearPick();

            SelectedPoint = Document.SurveySet.dxf.PickPoint(CurrentX, CurrentY, mapce.PosConvertor);
            SelectedLine = Document.SurveySet.dxf.PickLine(CurrentX, CurrentY, mapce.PosConvertor);
            SelectedPolyline = Document.SurveySet.dxf.PickPolyLine(CurrentX, CurrentY, mapce.PosConvertor);
            SelectedLwPolyline = Document.SurveySet.dxf.PickLwPolyline(CurrentX, CurrentY, mapce.PosConvertor);

            mapce.BeginDraw();
        }

        /// <summary>
        /// 图层发生改变时处理
        /// </summary>
        private void ListView_Folder_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (bflag_ListView_Checked_First == false)
                return;
            try
            {
                int i = e.Index;
                // ItemCheck fires before Checked changes, so Checked still holds the old state.
                // Clearing a box makes the layer color negative; setting one makes it positive.
                // Any exception, such as when no drawing is loaded, is swallowed and the redraw is
                // skipped.
                if (ListView_Folder.Items[i].Checked)
                    Document.SurveySet.dxf.ListLayer()[i].color = -Math.Abs(Document.SurveySet.dxf.ListLayer()[i].color);
                else Document.SurveySet.dxf.ListLayer()[i].color = Math.Abs(Document.SurveySet.dxf.ListLayer()[i].color);

                mapce.BeginDraw();
            }
            catch (Exception)
            {
            }
        }

        private void ListView_Folder_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private string ReSetPwdstr(string temp, int length)
        {
            // Keeps the tail of the string behind a leading "...". A 40-character path with length
            // 30 becomes "..." plus its last 30 characters, 33 in all. Strings no longer than
            // length come back unchanged.
            if (temp.Length <= length)
                return temp;
            string str = temp.Substring(temp.Length - length, length);

            str = "..." + str;
            return str;
        }

        //改变地图视图比例尺
        private void VScrollBar_Scale_ValueChanged(object sender, EventArgs e)
        {
            // Inverse of the mapping in Initialize, so scroll value 25 gives scale index 28.
            mapce.SetScaleIndex(53 - VScrollBar_Scale.Value);
        }
        #endregion

        private void frmUFPath_Load(object sender, EventArgs e)
        {

        }
        //点击是否显示背景图
        private void checkBox1_CheckStateChanged(object sender, EventArgs e)
        {
            // Only stores the setting in SurveySet; no redraw is requested here.
            Document.SurveySet.IsEnableDXFbg = checkBox1.Checked;
        }

        private void ListView_Folder_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 按钮控件显示设置
        /// </summary>
        private void CtrlVisible()
        {
            bool bflag = true;

            // The view controls need the drawing, its header and EXTMAX all present. If any is
            // null, the fit button, the check box and the scroll bar are disabled.
            if (Document.SurveySet.dxf == null)
                bflag = false;
            else if (Document.SurveySet.dxf.header == null)
                bflag = false;
            else if (Document.SurveySet.dxf.header.EXTMAX == null)
                bflag = false;

            ImageButton_Update.Enabled = checkBox1.Enabled = VScrollBar_Scale.Enabled = bflag;
        }

    }
}
