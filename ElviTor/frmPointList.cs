/*
 * A borderless dialog that shows a list of points as rows of name, x, y and h, and reports which
 * row the user picked. Clicking the confirm button or pressing Enter closes it with OK, and the
 * caller then reads SelectIndex. Cancel and Escape close it with Cancel. The confirm button is
 * enabled only while a row is selected.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class frmPointList : QUADATIA.UI.Controls.FormEx
    {
        /// <summary>
        /// Starts at 0, so SelectIndex is 0 until the user selects a row.
        /// </summary>
        private int m_SelectIndex = 0;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lstFilePoint;
        private System.Windows.Forms.ColumnHeader ptCol;
        private System.Windows.Forms.ColumnHeader hCol;
        private System.Windows.Forms.ColumnHeader xCol;
        private System.Windows.Forms.ColumnHeader yCol;
        private QUADATIA.UI.Controls.QUADATIAButton cmdCenter;
        private QUADATIA.UI.Controls.QUADATIAButton cmdCancel;
        private System.Windows.Forms.Label lblStartPointName;
        private System.Windows.Forms.Label lblStartPoint;

       public frmPointList()
        {
            this.InitializeComponent();
        }
       public frmPointList(List<QUADATIA.Data.HDPoint> listPoint)
           : this()
       {
           // Each row is inserted at index i in list order, so a row's index in the view matches
           // the point's index in listPoint. An empty list gives an empty view.
           int max = listPoint.Count;
           for (int i = 0; i < max; i++)
           {
                   ListViewItem item = new ListViewItem(listPoint[i].PointName);
                   // Subitems are added as x, y, h to match the column order ptCol, xCol, yCol,
                   // hCol.
                   item.SubItems.Add(listPoint[i].Xyh.x.ToString());
                   item.SubItems.Add(listPoint[i].Xyh.y.ToString());
                   item.SubItems.Add(listPoint[i].Xyh.h.ToString());
                   this.lstFilePoint.Items.Insert(i, item);
           }
       }

        public int SelectIndex
        {
            get
            {
                return this.m_SelectIndex;
            }
            set
            {
                this.m_SelectIndex = value;
            }
        }

        void Center_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns this value from
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
        void Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        protected override void RegistAccelerator()
        {
            // Enter and Escape call the same handlers as clicking the buttons.
            base.AddKey(cmdCenter, Keys.Return, Center_Click);
            base.AddKey(cmdCancel, Keys.Escape, Close_Click);
        }

        private void lstvDot_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int selectedCount = this.lstFilePoint.SelectedIndices.Count;
            // When the selection is cleared, SelectIndex keeps the last row that was picked.
            if (selectedCount > 0)
            {
                // Only the first selected index is kept.
                this.SelectIndex = this.lstFilePoint.SelectedIndices[0];
                this.cmdCenter.Enabled = true;
            }
            else
            {
                this.cmdCenter.Enabled = false;
            }
        }

       

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPointList));
            this.lstFilePoint = new System.Windows.Forms.ListView();
            this.ptCol = new System.Windows.Forms.ColumnHeader();
            this.xCol = new System.Windows.Forms.ColumnHeader();
            this.yCol = new System.Windows.Forms.ColumnHeader();
            this.hCol = new System.Windows.Forms.ColumnHeader();
            this.cmdCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.cmdCenter = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.lblStartPointName = new System.Windows.Forms.Label();
            this.lblStartPoint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lstFilePoint
            // 
            resources.ApplyResources(this.lstFilePoint, "lstFilePoint");
            this.lstFilePoint.Columns.Add(this.ptCol);
            this.lstFilePoint.Columns.Add(this.xCol);
            this.lstFilePoint.Columns.Add(this.yCol);
            this.lstFilePoint.Columns.Add(this.hCol);
            this.lstFilePoint.FullRowSelect = true;
            this.lstFilePoint.Name = "lstFilePoint";
            this.lstFilePoint.View = System.Windows.Forms.View.Details;
            this.lstFilePoint.SelectedIndexChanged += new System.EventHandler(this.lstvDot_SelectedIndexChanged);
            // 
            // ptCol
            // 
            resources.ApplyResources(this.ptCol, "ptCol");
            // 
            // xCol
            // 
            resources.ApplyResources(this.xCol, "xCol");
            // 
            // yCol
            // 
            resources.ApplyResources(this.yCol, "yCol");
            // 
            // hCol
            // 
            resources.ApplyResources(this.hCol, "hCol");
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.AsSwitch = false;
            this.cmdCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("cmdCancel.ButtonBackground")));
            this.cmdCancel.ButtonBorder = true;
            this.cmdCancel.ButtonBorderColor = System.Drawing.Color.White;
            this.cmdCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.cmdCancel.ButtonBorderWidth = 1;
            this.cmdCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.cmdCancel.ButtonTransparanceBackground = true;
            this.cmdCancel.Checked = false;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdCancel.FlatApperance = false;
            this.cmdCancel.ForeColor = System.Drawing.Color.White;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Tag = "button";
            this.cmdCancel.Click += new System.EventHandler(this.Close_Click);
            // 
            // cmdCenter
            // 
            resources.ApplyResources(this.cmdCenter, "cmdCenter");
            this.cmdCenter.AsSwitch = false;
            this.cmdCenter.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("cmdCenter.ButtonBackground")));
            this.cmdCenter.ButtonBorder = true;
            this.cmdCenter.ButtonBorderColor = System.Drawing.Color.White;
            this.cmdCenter.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.cmdCenter.ButtonBorderWidth = 1;
            this.cmdCenter.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.cmdCenter.ButtonTransparanceBackground = true;
            this.cmdCenter.Checked = false;
            this.cmdCenter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdCenter.FlatApperance = false;
            this.cmdCenter.ForeColor = System.Drawing.Color.White;
            this.cmdCenter.Name = "cmdCenter";
            this.cmdCenter.Tag = "button";
            this.cmdCenter.Click += new System.EventHandler(this.Center_Click);
            // 
            // lblStartPointName
            // 
            resources.ApplyResources(this.lblStartPointName, "lblStartPointName");
            this.lblStartPointName.Name = "lblStartPointName";
            // 
            // lblStartPoint
            // 
            resources.ApplyResources(this.lblStartPoint, "lblStartPoint");
            this.lblStartPoint.Name = "lblStartPoint";
            // 
            // frmPointList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdCenter);
            this.Controls.Add(this.lstFilePoint);
            this.Controls.Add(this.lblStartPointName);
            this.Controls.Add(this.lblStartPoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPointList";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
