using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    partial class frmPowerLineTable
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPowerLineTable));
            this.okButton = new QUADATIA.UI.Controls.FastButton();
            this.cancelButton = new QUADATIA.UI.Controls.FastButton();
            this.btnInsert = new QUADATIA.UI.Controls.FastButton();
            this.btnDelete = new QUADATIA.UI.Controls.FastButton();
            this.btnOpenFile = new QUADATIA.UI.Controls.FastButton();
            this.btnNewFile = new QUADATIA.UI.Controls.FastButton();
            this.btnSaveFile = new QUADATIA.UI.Controls.FastButton();
            this.fastButton1 = new QUADATIA.UI.Controls.FastButton();
            this.fastButton2 = new QUADATIA.UI.Controls.FastButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.Gainsboro;
            this.okButton.BorderColor = System.Drawing.Color.Black;
            this.okButton.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.Single;
            this.okButton.Bottom = 317;
            this.okButton.ButtonRectangle = new System.Drawing.Rectangle(3, 289, 26, 26);
            this.okButton.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Normal;
            this.okButton.Checked = false;
            this.okButton.DrawFocusLine = false;
            this.okButton.Enabled = true;
            this.okButton.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.okButton.ForeColor = System.Drawing.Color.Black;
            this.okButton.Height = 26;
            this.okButton.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.Center;
            this.okButton.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("okButton.ImageDisabled")));
            this.okButton.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("okButton.ImageEnabled")));
            this.okButton.ImageSize = new System.Drawing.Size(30, 30);
            this.okButton.IsCheckButton = false;
            this.okButton.IsDown = false;
            this.okButton.IsInRegion = false;
            this.okButton.Left = 3;
            this.okButton.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.okButton.Right = 29;
            this.okButton.Size = new System.Drawing.Size(26, 26);
            this.okButton.Space = 0;
            this.okButton.TabIndex = 0;
            this.okButton.Text = "";
            this.okButton.TransparenceImage = false;
            this.okButton.Top = 291;
            this.okButton.Width = 26;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.Gainsboro;
            this.cancelButton.BorderColor = System.Drawing.Color.Black;
            this.cancelButton.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.Single;
            this.cancelButton.Bottom = 317;
            this.cancelButton.ButtonRectangle = new System.Drawing.Rectangle(36, 289, 26, 26);
            this.cancelButton.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Normal;
            this.cancelButton.Checked = false;
            this.cancelButton.DrawFocusLine = false;
            this.cancelButton.Enabled = true;
            this.cancelButton.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Height = 26;
            this.cancelButton.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.Center;
            this.cancelButton.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("cancelButton.ImageDisabled")));
            this.cancelButton.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("cancelButton.ImageEnabled")));
            this.cancelButton.ImageSize = new System.Drawing.Size(30, 30);
            this.cancelButton.IsCheckButton = false;
            this.cancelButton.IsDown = false;
            this.cancelButton.IsInRegion = false;
            this.cancelButton.Left = 36;
            this.cancelButton.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cancelButton.Right = 62;
            this.cancelButton.Size = new System.Drawing.Size(26, 26);
            this.cancelButton.Space = 0;
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "";
            this.cancelButton.TransparenceImage = false;
            this.cancelButton.Top = 291;
            this.cancelButton.Width = 26;
            // 
            // btnInsert
            // 
            this.btnInsert.BackColor = System.Drawing.Color.Gainsboro;
            this.btnInsert.BorderColor = System.Drawing.Color.Black;
            this.btnInsert.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.Single;
            this.btnInsert.Bottom = 317;
            this.btnInsert.ButtonRectangle = new System.Drawing.Rectangle(76, 289, 26, 26);
            this.btnInsert.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Normal;
            this.btnInsert.Checked = false;
            this.btnInsert.DrawFocusLine = false;
            this.btnInsert.Enabled = true;
            this.btnInsert.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInsert.ForeColor = System.Drawing.Color.Black;
            this.btnInsert.Height = 26;
            this.btnInsert.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.Center;
            this.btnInsert.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnInsert.ImageDisabled")));
            this.btnInsert.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnInsert.ImageEnabled")));
            this.btnInsert.ImageSize = new System.Drawing.Size(30, 30);
            this.btnInsert.IsCheckButton = false;
            this.btnInsert.IsDown = false;
            this.btnInsert.IsInRegion = false;
            this.btnInsert.Left = 76;
            this.btnInsert.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnInsert.Right = 102;
            this.btnInsert.Size = new System.Drawing.Size(26, 26);
            this.btnInsert.Space = 0;
            this.btnInsert.TabIndex = 3;
            this.btnInsert.Text = "";
            this.btnInsert.TransparenceImage = false;
            this.btnInsert.Top = 291;
            this.btnInsert.Width = 26;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDelete.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.Single;
            this.btnDelete.Bottom = 317;
            this.btnDelete.ButtonRectangle = new System.Drawing.Rectangle(109, 289, 26, 26);
            this.btnDelete.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Normal;
            this.btnDelete.Checked = false;
            this.btnDelete.DrawFocusLine = false;
            this.btnDelete.Enabled = true;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Height = 26;
            this.btnDelete.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.Center;
            this.btnDelete.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageDisabled")));
            this.btnDelete.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageEnabled")));
            this.btnDelete.ImageSize = new System.Drawing.Size(30, 30);
            this.btnDelete.IsCheckButton = false;
            this.btnDelete.IsDown = false;
            this.btnDelete.IsInRegion = false;
            this.btnDelete.Left = 109;
            this.btnDelete.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDelete.Right = 135;
            this.btnDelete.Size = new System.Drawing.Size(26, 26);
            this.btnDelete.Space = 0;
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "";
            this.btnDelete.TransparenceImage = false;
            this.btnDelete.Top = 291;
            this.btnDelete.Width = 26;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.BackColor = System.Drawing.Color.Gainsboro;
            this.btnOpenFile.BorderColor = System.Drawing.Color.Black;
            this.btnOpenFile.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.Single;
            this.btnOpenFile.Bottom = 317;
            this.btnOpenFile.ButtonRectangle = new System.Drawing.Rectangle(146, 289, 26, 26);
            this.btnOpenFile.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Normal;
            this.btnOpenFile.Checked = false;
            this.btnOpenFile.DrawFocusLine = false;
            this.btnOpenFile.Enabled = true;
            this.btnOpenFile.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenFile.ForeColor = System.Drawing.Color.Black;
            this.btnOpenFile.Height = 26;
            this.btnOpenFile.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.Center;
            this.btnOpenFile.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnOpenFile.ImageDisabled")));
            this.btnOpenFile.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnOpenFile.ImageEnabled")));
            this.btnOpenFile.ImageSize = new System.Drawing.Size(30, 30);
            this.btnOpenFile.IsCheckButton = false;
            this.btnOpenFile.IsDown = false;
            this.btnOpenFile.IsInRegion = false;
            this.btnOpenFile.Left = 146;
            this.btnOpenFile.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOpenFile.Right = 172;
            this.btnOpenFile.Size = new System.Drawing.Size(26, 26);
            this.btnOpenFile.Space = 0;
            this.btnOpenFile.TabIndex = 5;
            this.btnOpenFile.Text = "";
            this.btnOpenFile.TransparenceImage = false;
            this.btnOpenFile.Top = 291;
            this.btnOpenFile.Width = 26;
            // 
            // btnNewFile
            // 
            this.btnNewFile.BackColor = System.Drawing.Color.Gainsboro;
            this.btnNewFile.BorderColor = System.Drawing.Color.Black;
            this.btnNewFile.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.Single;
            this.btnNewFile.Bottom = 317;
            this.btnNewFile.ButtonRectangle = new System.Drawing.Rectangle(179, 289, 26, 26);
            this.btnNewFile.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Normal;
            this.btnNewFile.Checked = false;
            this.btnNewFile.DrawFocusLine = false;
            this.btnNewFile.Enabled = true;
            this.btnNewFile.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNewFile.ForeColor = System.Drawing.Color.Black;
            this.btnNewFile.Height = 26;
            this.btnNewFile.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.Center;
            this.btnNewFile.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnNewFile.ImageDisabled")));
            this.btnNewFile.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnNewFile.ImageEnabled")));
            this.btnNewFile.ImageSize = new System.Drawing.Size(30, 30);
            this.btnNewFile.IsCheckButton = false;
            this.btnNewFile.IsDown = false;
            this.btnNewFile.IsInRegion = false;
            this.btnNewFile.Left = 179;
            this.btnNewFile.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnNewFile.Right = 205;
            this.btnNewFile.Size = new System.Drawing.Size(26, 26);
            this.btnNewFile.Space = 0;
            this.btnNewFile.TabIndex = 6;
            this.btnNewFile.Text = "";
            this.btnNewFile.TransparenceImage = false;
            this.btnNewFile.Top = 291;
            this.btnNewFile.Width = 26;
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSaveFile.BorderColor = System.Drawing.Color.Black;
            this.btnSaveFile.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.Single;
            this.btnSaveFile.Bottom = 317;
            this.btnSaveFile.ButtonRectangle = new System.Drawing.Rectangle(213, 289, 26, 26);
            this.btnSaveFile.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Normal;
            this.btnSaveFile.Checked = false;
            this.btnSaveFile.DrawFocusLine = false;
            this.btnSaveFile.Enabled = true;
            this.btnSaveFile.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveFile.ForeColor = System.Drawing.Color.Black;
            this.btnSaveFile.Height = 26;
            this.btnSaveFile.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.Center;
            this.btnSaveFile.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnSaveFile.ImageDisabled")));
            this.btnSaveFile.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnSaveFile.ImageEnabled")));
            this.btnSaveFile.ImageSize = new System.Drawing.Size(30, 30);
            this.btnSaveFile.IsCheckButton = false;
            this.btnSaveFile.IsDown = false;
            this.btnSaveFile.IsInRegion = false;
            this.btnSaveFile.Left = 213;
            this.btnSaveFile.PressedColorForSingleBorder = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSaveFile.Right = 239;
            this.btnSaveFile.Size = new System.Drawing.Size(26, 26);
            this.btnSaveFile.Space = 0;
            this.btnSaveFile.TabIndex = 7;
            this.btnSaveFile.Text = "";
            this.btnSaveFile.TransparenceImage = false;
            this.btnSaveFile.Top = 291;
            this.btnSaveFile.Width = 26;
            // 
            // fastButton1
            // 
            this.fastButton1.BackColor = System.Drawing.SystemColors.Control;
            this.fastButton1.BorderColor = System.Drawing.Color.Black;
            this.fastButton1.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.Single;
            this.fastButton1.Bottom = 25;
            this.fastButton1.ButtonRectangle = new System.Drawing.Rectangle(175, 0, 25, 25);
            this.fastButton1.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Normal;
            this.fastButton1.Checked = false;
            this.fastButton1.DrawFocusLine = false;
            this.fastButton1.Enabled = true;
            this.fastButton1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fastButton1.ForeColor = System.Drawing.Color.Black;
            this.fastButton1.Height = 25;
            this.fastButton1.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.Center;
            this.fastButton1.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("fastButton1.ImageDisabled")));
            this.fastButton1.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("fastButton1.ImageEnabled")));
            this.fastButton1.ImageSize = new System.Drawing.Size(25, 25);
            this.fastButton1.IsCheckButton = false;
            this.fastButton1.IsDown = false;
            this.fastButton1.IsInRegion = false;
            this.fastButton1.Left = 175;
            this.fastButton1.PressedColorForSingleBorder = System.Drawing.Color.Gray;
            this.fastButton1.Right = 200;
            this.fastButton1.Size = new System.Drawing.Size(25, 25);
            this.fastButton1.Space = 0;
            this.fastButton1.TabIndex = 8;
            this.fastButton1.Tag = "Help.html#作业设置:设计线路:航带编辑表";
            this.fastButton1.Text = "";
            this.fastButton1.TransparenceImage = true;
            this.fastButton1.Top = 0;
            this.fastButton1.Width = 25;
            // 
            // fastButton2
            // 
            this.fastButton2.BackColor = System.Drawing.SystemColors.Control;
            this.fastButton2.BorderColor = System.Drawing.Color.Black;
            this.fastButton2.BorderStyle = QUADATIA.UI.Controls.FastButton.BorderStyleType.Single;
            this.fastButton2.Bottom = 25;
            this.fastButton2.ButtonRectangle = new System.Drawing.Rectangle(208, 0, 25, 25);
            this.fastButton2.ButtonStyle = QUADATIA.UI.Controls.FastButton.ButtonStyleType.Normal;
            this.fastButton2.Checked = false;
            this.fastButton2.DrawFocusLine = false;
            this.fastButton2.Enabled = true;
            this.fastButton2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fastButton2.ForeColor = System.Drawing.Color.Black;
            this.fastButton2.Height = 25;
            this.fastButton2.ImageAlign = QUADATIA.UI.Controls.FastButton.Align.Center;
            this.fastButton2.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("fastButton2.ImageDisabled")));
            this.fastButton2.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("fastButton2.ImageEnabled")));
            this.fastButton2.ImageSize = new System.Drawing.Size(25, 25);
            this.fastButton2.IsCheckButton = false;
            this.fastButton2.IsDown = false;
            this.fastButton2.IsInRegion = false;
            this.fastButton2.Left = 208;
            this.fastButton2.PressedColorForSingleBorder = System.Drawing.Color.Gray;
            this.fastButton2.Right = 233;
            this.fastButton2.Size = new System.Drawing.Size(25, 25);
            this.fastButton2.Space = 0;
            this.fastButton2.TabIndex = 9;
            this.fastButton2.Tag = "Help.html#作业设置:设计线路:航带编辑表";
            this.fastButton2.Text = "";
            this.fastButton2.TransparenceImage = true;
            this.fastButton2.Top = 0;
            this.fastButton2.Width = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = false;
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 15);
            this.label1.TabIndex = 17;
            this.label1.Text = "当前线路库";
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.Location = new System.Drawing.Point(75, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 15);
            this.label2.TabIndex = 16;
            this.label2.Text = "共0条全局航带：";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(6, 17);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(231, 270);
            this.listView1.TabIndex = 15;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "航带名称";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "起始里程";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "航带长度";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "起点名称";
            this.columnHeader5.Width = 60;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "E";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "N";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "H";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "起点描述";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "终点名称";
            this.columnHeader9.Width = 60;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "E";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "N";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "H";
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "终点描述";
            // 
            // frmPowerLineTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Buttons = new QUADATIA.UI.Controls.FastButton[] {
        this.okButton,
        this.cancelButton,
        this.btnInsert,
        this.btnDelete,
        this.btnOpenFile,
        this.btnNewFile,
        this.btnSaveFile,
        this.fastButton1,
        this.fastButton2};
            this.ClientSize = new System.Drawing.Size(240, 315);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = true;
            this.Name = "frmPowerLineTable";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private QUADATIA.UI.Controls.FastButton okButton;
        private QUADATIA.UI.Controls.FastButton cancelButton;
        private QUADATIA.UI.Controls.FastButton btnInsert;
        private QUADATIA.UI.Controls.FastButton btnDelete;
        private QUADATIA.UI.Controls.FastButton btnOpenFile;
        private QUADATIA.UI.Controls.FastButton btnNewFile;
        private QUADATIA.UI.Controls.FastButton btnSaveFile;
        private QUADATIA.UI.Controls.FastButton fastButton1;
        private QUADATIA.UI.Controls.FastButton fastButton2;
        private Label label1;
        private Label label2;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
    }
}
