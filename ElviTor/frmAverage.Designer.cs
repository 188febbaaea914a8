namespace ElviTor
{
    partial class frmAverage
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAverage));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAvgX = new System.Windows.Forms.Label();
            this.lblAvgY = new System.Windows.Forms.Label();
            this.lblAvgH = new System.Windows.Forms.Label();
            this.txtH0 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtTime = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtX0 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txty0 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOk = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnAvgStart = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.chkType = new System.Windows.Forms.CheckBox();
            this.chkRMS = new System.Windows.Forms.CheckBox();
            this.chkIsTime = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRmsH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtRmsY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtRmsX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.btnPoints = new QUADATIA.UI.Controls.ImageButton();
            this.btnAverage = new QUADATIA.UI.Controls.ImageButton();
            this.btnResult = new QUADATIA.UI.Controls.ImageButton();
            this.gpnPoints = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.cmbs = new System.Windows.Forms.ComboBox();
            this.lblAvgType = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.gpanel4 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.btnCharts = new QUADATIA.UI.Controls.ImageButton();
            this.chart = new QUADATIA.UI.Controls.ctlRmsChart();
            this.gpanel7 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.btnDelete = new QUADATIA.UI.Controls.ImageButton();
            this.gpnPoints.SuspendLayout();
            this.gpanel4.SuspendLayout();
            this.gpanel7.SuspendLayout();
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblAvgX
            // 
            resources.ApplyResources(this.lblAvgX, "lblAvgX");
            this.lblAvgX.Name = "lblAvgX";
            // 
            // lblAvgY
            // 
            resources.ApplyResources(this.lblAvgY, "lblAvgY");
            this.lblAvgY.Name = "lblAvgY";
            // 
            // lblAvgH
            // 
            resources.ApplyResources(this.lblAvgH, "lblAvgH");
            this.lblAvgH.Name = "lblAvgH";
            // 
            // txtH0
            // 
            resources.ApplyResources(this.txtH0, "txtH0");
            this.txtH0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtH0.CaptionText = "";
            this.txtH0.data = 0D;
            this.txtH0.InputType = QUADATIA.UI.InputType.Double;
            this.txtH0.Name = "txtH0";
            this.txtH0.Tag = "";
            // 
            // txtTime
            // 
            resources.ApplyResources(this.txtTime, "txtTime");
            this.txtTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTime.CaptionText = "";
            this.txtTime.data = 0D;
            this.txtTime.InputType = QUADATIA.UI.InputType.Double;
            this.txtTime.Name = "txtTime";
            this.txtTime.Tag = "";
            // 
            // txtX0
            // 
            resources.ApplyResources(this.txtX0, "txtX0");
            this.txtX0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtX0.CaptionText = "";
            this.txtX0.data = 0D;
            this.txtX0.InputType = QUADATIA.UI.InputType.Double;
            this.txtX0.Name = "txtX0";
            this.txtX0.Tag = "";
            // 
            // txty0
            // 
            resources.ApplyResources(this.txty0, "txty0");
            this.txty0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txty0.CaptionText = "";
            this.txty0.data = 0D;
            this.txty0.InputType = QUADATIA.UI.InputType.Double;
            this.txty0.Name = "txty0";
            this.txty0.Tag = "";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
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
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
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
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.Tag = "";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAvgStart
            // 
            resources.ApplyResources(this.btnAvgStart, "btnAvgStart");
            this.btnAvgStart.AsSwitch = false;
            this.btnAvgStart.ButtonBackground = null;
            this.btnAvgStart.ButtonBorder = true;
            this.btnAvgStart.ButtonBorderColor = System.Drawing.Color.White;
            this.btnAvgStart.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnAvgStart.ButtonBorderWidth = 1;
            this.btnAvgStart.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnAvgStart.ButtonTransparanceBackground = true;
            this.btnAvgStart.Checked = false;
            this.btnAvgStart.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAvgStart.FlatApperance = false;
            this.btnAvgStart.ForeColor = System.Drawing.Color.Black;
            this.btnAvgStart.Name = "btnAvgStart";
            this.btnAvgStart.Click += new System.EventHandler(this.btnAvgStart_Click);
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
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            // 
            // chkType
            // 
            resources.ApplyResources(this.chkType, "chkType");
            this.chkType.Name = "chkType";
            this.chkType.CheckStateChanged += new System.EventHandler(this.chkType_CheckStateChanged);
            // 
            // chkRMS
            // 
            resources.ApplyResources(this.chkRMS, "chkRMS");
            this.chkRMS.Name = "chkRMS";
            this.chkRMS.CheckStateChanged += new System.EventHandler(this.chkRMS_CheckStateChanged);
            // 
            // chkIsTime
            // 
            resources.ApplyResources(this.chkIsTime, "chkIsTime");
            this.chkIsTime.Checked = true;
            this.chkIsTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsTime.Name = "chkIsTime";
            this.chkIsTime.CheckStateChanged += new System.EventHandler(this.chkIsTime_CheckStateChanged);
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
            // txtRmsH
            // 
            resources.ApplyResources(this.txtRmsH, "txtRmsH");
            this.txtRmsH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtRmsH.CaptionText = "";
            this.txtRmsH.data = 0.03D;
            this.txtRmsH.InputType = QUADATIA.UI.InputType.Double;
            this.txtRmsH.Name = "txtRmsH";
            this.txtRmsH.Tag = "";
            // 
            // txtRmsY
            // 
            resources.ApplyResources(this.txtRmsY, "txtRmsY");
            this.txtRmsY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtRmsY.CaptionText = "";
            this.txtRmsY.data = 0.02D;
            this.txtRmsY.InputType = QUADATIA.UI.InputType.Double;
            this.txtRmsY.Name = "txtRmsY";
            this.txtRmsY.Tag = "";
            // 
            // txtRmsX
            // 
            resources.ApplyResources(this.txtRmsX, "txtRmsX");
            this.txtRmsX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtRmsX.CaptionText = "";
            this.txtRmsX.data = 0.02D;
            this.txtRmsX.InputType = QUADATIA.UI.InputType.Double;
            this.txtRmsX.Name = "txtRmsX";
            this.txtRmsX.Tag = "";
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Columns.Add(this.columnHeader1);
            this.listView1.Columns.Add(this.columnHeader2);
            this.listView1.Columns.Add(this.columnHeader3);
            this.listView1.Columns.Add(this.columnHeader4);
            this.listView1.Columns.Add(this.columnHeader5);
            this.listView1.Columns.Add(this.columnHeader6);
            this.listView1.Columns.Add(this.columnHeader7);
            this.listView1.Columns.Add(this.columnHeader8);
            this.listView1.Columns.Add(this.columnHeader9);
            this.listView1.Columns.Add(this.columnHeader10);
            this.listView1.Columns.Add(this.columnHeader11);
            this.listView1.Columns.Add(this.columnHeader12);
            this.listView1.Columns.Add(this.columnHeader13);
            this.listView1.Columns.Add(this.columnHeader14);
            this.listView1.FullRowSelect = true;
            this.listView1.Name = "listView1";
            this.listView1.View = System.Windows.Forms.View.Details;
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
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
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
            // btnPoints
            // 
            resources.ApplyResources(this.btnPoints, "btnPoints");
            this.btnPoints.BorderColor = System.Drawing.Color.Black;
            this.btnPoints.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnPoints.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.btnPoints.ChangeCheckWhenClick = false;
            this.btnPoints.Checked = true;
            this.btnPoints.DrawFocusLine = false;
            this.btnPoints.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.btnPoints.ImageDisabled = null;
            this.btnPoints.ImageEnabled = null;
            this.btnPoints.ImageSize = new System.Drawing.Size(0, 0);
            this.btnPoints.IsCheckButton = true;
            this.btnPoints.MoveText = true;
            this.btnPoints.Name = "btnPoints";
            this.btnPoints.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnPoints.Space = 2;
            this.btnPoints.TransparenceImage = false;
            this.btnPoints.Click += new System.EventHandler(this.btnPoints_Click);
            // 
            // btnAverage
            // 
            resources.ApplyResources(this.btnAverage, "btnAverage");
            this.btnAverage.BorderColor = System.Drawing.Color.Black;
            this.btnAverage.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnAverage.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.btnAverage.ChangeCheckWhenClick = false;
            this.btnAverage.Checked = false;
            this.btnAverage.DrawFocusLine = false;
            this.btnAverage.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.btnAverage.ImageDisabled = null;
            this.btnAverage.ImageEnabled = null;
            this.btnAverage.ImageSize = new System.Drawing.Size(0, 0);
            this.btnAverage.IsCheckButton = true;
            this.btnAverage.MoveText = true;
            this.btnAverage.Name = "btnAverage";
            this.btnAverage.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnAverage.Space = 2;
            this.btnAverage.TransparenceImage = false;
            this.btnAverage.Click += new System.EventHandler(this.btnPoints_Click);
            // 
            // btnResult
            // 
            resources.ApplyResources(this.btnResult, "btnResult");
            this.btnResult.BorderColor = System.Drawing.Color.Black;
            this.btnResult.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnResult.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.btnResult.ChangeCheckWhenClick = false;
            this.btnResult.Checked = false;
            this.btnResult.DrawFocusLine = false;
            this.btnResult.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.btnResult.ImageDisabled = null;
            this.btnResult.ImageEnabled = null;
            this.btnResult.ImageSize = new System.Drawing.Size(0, 0);
            this.btnResult.IsCheckButton = true;
            this.btnResult.MoveText = true;
            this.btnResult.Name = "btnResult";
            this.btnResult.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnResult.Space = 2;
            this.btnResult.TransparenceImage = false;
            this.btnResult.Click += new System.EventHandler(this.btnPoints_Click);
            // 
            // gpnPoints
            // 
            resources.ApplyResources(this.gpnPoints, "gpnPoints");
            this.gpnPoints.BoardColor = System.Drawing.Color.Black;
            this.gpnPoints.BoardLine = true;
            this.gpnPoints.Controls.Add(this.cmbs);
            this.gpnPoints.Controls.Add(this.lblAvgType);
            this.gpnPoints.Controls.Add(this.label2);
            this.gpnPoints.Controls.Add(this.lblAvgX);
            this.gpnPoints.Controls.Add(this.lblAvgH);
            this.gpnPoints.Controls.Add(this.label12);
            this.gpnPoints.Controls.Add(this.label3);
            this.gpnPoints.Controls.Add(this.txty0);
            this.gpnPoints.Controls.Add(this.txtH0);
            this.gpnPoints.Controls.Add(this.label1);
            this.gpnPoints.Controls.Add(this.lblAvgY);
            this.gpnPoints.Controls.Add(this.txtX0);
            this.gpnPoints.Name = "gpnPoints";
            // 
            // cmbs
            // 
            resources.ApplyResources(this.cmbs, "cmbs");
            this.cmbs.Items.Add(resources.GetString("cmbs.Items"));
            this.cmbs.Items.Add(resources.GetString("cmbs.Items1"));
            this.cmbs.Items.Add(resources.GetString("cmbs.Items2"));
            this.cmbs.Items.Add(resources.GetString("cmbs.Items3"));
            this.cmbs.Name = "cmbs";
            this.cmbs.SelectedIndexChanged += new System.EventHandler(this.cmbs_SelectedIndexChanged);
            // 
            // lblAvgType
            // 
            resources.ApplyResources(this.lblAvgType, "lblAvgType");
            this.lblAvgType.Name = "lblAvgType";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // gpanel4
            // 
            resources.ApplyResources(this.gpanel4, "gpanel4");
            this.gpanel4.BoardColor = System.Drawing.Color.Black;
            this.gpanel4.BoardLine = true;
            this.gpanel4.Controls.Add(this.comboBox1);
            this.gpanel4.Controls.Add(this.chkIsTime);
            this.gpanel4.Controls.Add(this.chkType);
            this.gpanel4.Controls.Add(this.txtTime);
            this.gpanel4.Controls.Add(this.chkRMS);
            this.gpanel4.Controls.Add(this.txtRmsX);
            this.gpanel4.Controls.Add(this.txtRmsY);
            this.gpanel4.Controls.Add(this.label6);
            this.gpanel4.Controls.Add(this.txtRmsH);
            this.gpanel4.Controls.Add(this.label7);
            this.gpanel4.Controls.Add(this.label11);
            this.gpanel4.Controls.Add(this.label8);
            this.gpanel4.Controls.Add(this.label10);
            this.gpanel4.Controls.Add(this.label9);
            this.gpanel4.Name = "gpanel4";
            // 
            // btnCharts
            // 
            resources.ApplyResources(this.btnCharts, "btnCharts");
            this.btnCharts.BorderColor = System.Drawing.Color.Black;
            this.btnCharts.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnCharts.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.btnCharts.ChangeCheckWhenClick = false;
            this.btnCharts.Checked = false;
            this.btnCharts.DrawFocusLine = false;
            this.btnCharts.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.btnCharts.ImageDisabled = null;
            this.btnCharts.ImageEnabled = null;
            this.btnCharts.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCharts.IsCheckButton = true;
            this.btnCharts.MoveText = true;
            this.btnCharts.Name = "btnCharts";
            this.btnCharts.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnCharts.Space = 2;
            this.btnCharts.TransparenceImage = false;
            this.btnCharts.Click += new System.EventHandler(this.btnPoints_Click);
            // 
            // chart
            // 
            resources.ApplyResources(this.chart, "chart");
            this.chart.Appearance = QUADATIA.UI.Controls.ctlRmsChart.ChartType.All;
            this.chart.AverageColor = System.Drawing.Color.Black;
            this.chart.ItemCountColor = System.Drawing.Color.Blue;
            this.chart.Name = "chart";
            this.chart.PillarColor = System.Drawing.Color.LightGreen;
            // 
            // gpanel7
            // 
            resources.ApplyResources(this.gpanel7, "gpanel7");
            this.gpanel7.BoardColor = System.Drawing.Color.Black;
            this.gpanel7.BoardLine = true;
            this.gpanel7.Controls.Add(this.chart);
            this.gpanel7.Name = "gpanel7";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnDelete.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Image;
            this.btnDelete.ChangeCheckWhenClick = true;
            this.btnDelete.Checked = false;
            this.btnDelete.DrawFocusLine = true;
            this.btnDelete.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.btnDelete.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btnDelete.ImageDisabled")));
            this.btnDelete.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btnDelete.ImageEnabled")));
            this.btnDelete.ImageSize = new System.Drawing.Size(22, 22);
            this.btnDelete.IsCheckButton = false;
            this.btnDelete.MoveText = true;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnDelete.Space = 10;
            this.btnDelete.TransparenceImage = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmAverage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCharts);
            this.Controls.Add(this.btnResult);
            this.Controls.Add(this.btnAverage);
            this.Controls.Add(this.btnPoints);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnAvgStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gpnPoints);
            this.Controls.Add(this.gpanel4);
            this.Controls.Add(this.gpanel7);
            this.Controls.Add(this.listView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmAverage";
            this.gpnPoints.ResumeLayout(false);
            this.gpanel4.ResumeLayout(false);
            this.gpanel7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblAvgX;
        private System.Windows.Forms.Label lblAvgY;
        private System.Windows.Forms.Label lblAvgH;
        private QUADATIA.UI.Controls.QUADATIATextBox txtH0;
        private QUADATIA.UI.Controls.QUADATIATextBox txtTime;
        private QUADATIA.UI.Controls.QUADATIATextBox txtX0;
        private QUADATIA.UI.Controls.QUADATIATextBox txty0;
        private QUADATIA.UI.Controls.QUADATIAButton btnCancel;
        private QUADATIA.UI.Controls.QUADATIAButton btnOk;
        private QUADATIA.UI.Controls.QUADATIAButton btnAvgStart;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private QUADATIA.UI.Controls.QUADATIATextBox txtRmsX;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.CheckBox chkRMS;
        private System.Windows.Forms.CheckBox chkIsTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private QUADATIA.UI.Controls.QUADATIATextBox txtRmsH;
        private QUADATIA.UI.Controls.QUADATIATextBox txtRmsY;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox chkType;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private QUADATIA.UI.Controls.ImageButton btnPoints;
        private QUADATIA.UI.Controls.ImageButton btnAverage;
        private QUADATIA.UI.Controls.ImageButton btnResult;
        private QUADATIA.UI.Controls.PanelEx gpnPoints;
        private QUADATIA.UI.Controls.PanelEx gpanel4;
        private System.Windows.Forms.Label lblAvgType;
        private QUADATIA.UI.Controls.ImageButton btnCharts;
        private QUADATIA.UI.Controls.ctlRmsChart chart;
        private QUADATIA.UI.Controls.PanelEx gpanel7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbs;
        private QUADATIA.UI.Controls.ImageButton btnDelete;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
    }
}
