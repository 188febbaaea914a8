using System;
using System.Collections.Generic;
using QUADATIA.UI.Controls;
using System.Windows.Forms;
using System.Drawing;
using ElviTor.Properties;

namespace ElviTor
{
    partial class ctlProfile
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlProfile));
            this.listViewData = new ListView();
            this.clmn_s = new System.Windows.Forms.ColumnHeader();
            this.clmn_H = new System.Windows.Forms.ColumnHeader();
            this.clmn_i1 = new System.Windows.Forms.ColumnHeader();
            this.clmn_i2 = new System.Windows.Forms.ColumnHeader();
            this.clmn_R = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnEdit = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnInsert = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnNew = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnLoad = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSave = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCalculate = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // listViewData
            // 
            this.listViewData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmn_s,
            this.clmn_H,
            this.clmn_i1,
            this.clmn_i2,
            this.clmn_R});
            this.listViewData.FullRowSelect = true;
            resources.ApplyResources(this.listViewData, "listViewData");
            this.listViewData.Name = "listViewData";
            this.listViewData.View = System.Windows.Forms.View.Details;
            // 
            // clmn_s
            // 
            resources.ApplyResources(this.clmn_s, "clmn_s");
            // 
            // clmn_H
            // 
            resources.ApplyResources(this.clmn_H, "clmn_H");
            // 
            // clmn_i1
            // 
            resources.ApplyResources(this.clmn_i1, "clmn_i1");
            // 
            // clmn_i2
            // 
            resources.ApplyResources(this.clmn_i2, "clmn_i2");
            // 
            // clmn_R
            // 
            resources.ApplyResources(this.clmn_R, "clmn_R");
            // 
            // btnDelete
            // 
            this.btnDelete.AsSwitch = false;
            this.btnDelete.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnDelete.ButtonBackground")));
            this.btnDelete.ButtonBorder = true;
            this.btnDelete.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnDelete.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnDelete.ButtonBorderWidth = 1;
            this.btnDelete.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnDelete.ButtonTransparanceBackground = false;
            this.btnDelete.Checked = false;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.FlatApperance = false;
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AsSwitch = false;
            this.btnEdit.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnEdit.ButtonBackground")));
            this.btnEdit.ButtonBorder = true;
            this.btnEdit.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnEdit.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnEdit.ButtonBorderWidth = 1;
            this.btnEdit.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnEdit.ButtonTransparanceBackground = false;
            this.btnEdit.Checked = false;
            this.btnEdit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEdit.FlatApperance = false;
            this.btnEdit.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.AsSwitch = false;
            this.btnInsert.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnInsert.ButtonBackground")));
            this.btnInsert.ButtonBorder = true;
            this.btnInsert.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnInsert.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnInsert.ButtonBorderWidth = 1;
            this.btnInsert.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnInsert.ButtonTransparanceBackground = false;
            this.btnInsert.Checked = false;
            this.btnInsert.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInsert.FlatApperance = false;
            this.btnInsert.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnNew
            // 
            this.btnNew.AsSwitch = false;
            this.btnNew.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnNew.ButtonBackground")));
            this.btnNew.ButtonBorder = true;
            this.btnNew.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnNew.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnNew.ButtonBorderWidth = 1;
            this.btnNew.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnNew.ButtonTransparanceBackground = false;
            this.btnNew.Checked = false;
            this.btnNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNew.FlatApperance = false;
            this.btnNew.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.AsSwitch = false;
            this.btnLoad.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnLoad.ButtonBackground")));
            this.btnLoad.ButtonBorder = true;
            this.btnLoad.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnLoad.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnLoad.ButtonBorderWidth = 1;
            this.btnLoad.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnLoad.ButtonTransparanceBackground = false;
            this.btnLoad.Checked = false;
            this.btnLoad.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLoad.FlatApperance = false;
            this.btnLoad.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.AsSwitch = false;
            this.btnSave.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSave.ButtonBackground")));
            this.btnSave.ButtonBorder = true;
            this.btnSave.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSave.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSave.ButtonBorderWidth = 1;
            this.btnSave.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSave.ButtonTransparanceBackground = false;
            this.btnSave.Checked = false;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FlatApperance = false;
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCalculate
            // 
            this.btnCalculate.AsSwitch = false;
            this.btnCalculate.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCalculate.ButtonBackground")));
            this.btnCalculate.ButtonBorder = true;
            this.btnCalculate.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnCalculate.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCalculate.ButtonBorderWidth = 1;
            this.btnCalculate.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCalculate.ButtonTransparanceBackground = false;
            this.btnCalculate.Checked = false;
            this.btnCalculate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCalculate.FlatApperance = false;
            this.btnCalculate.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnCalculate, "btnCalculate");
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // ctlProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.listViewData);
            resources.ApplyResources(this, "$this");
            this.Name = "ctlProfile";
            this.ResumeLayout(false);
        }

        #endregion

        private ListView listViewData;
        private System.Windows.Forms.ColumnHeader clmn_s;
        private System.Windows.Forms.ColumnHeader clmn_H;
        private System.Windows.Forms.ColumnHeader clmn_i1;
        private System.Windows.Forms.ColumnHeader clmn_i2;
        private System.Windows.Forms.ColumnHeader clmn_R;
        private QUADATIA.UI.Controls.QUADATIAButton btnDelete;
        private QUADATIA.UI.Controls.QUADATIAButton btnEdit;
        private QUADATIA.UI.Controls.QUADATIAButton btnInsert;
        private QUADATIA.UI.Controls.QUADATIAButton btnNew;
        private QUADATIA.UI.Controls.QUADATIAButton btnLoad;
        private QUADATIA.UI.Controls.QUADATIAButton btnSave;
        private QUADATIA.UI.Controls.QUADATIAButton btnCalculate;
    }
}
