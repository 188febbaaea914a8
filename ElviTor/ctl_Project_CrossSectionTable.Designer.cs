namespace ElviTor
{
    partial class ctl_Project_CrossSectionTable
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                Release();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_Project_CrossSectionTable));
            this.panelButtons = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.textLog = new System.Windows.Forms.TextBox();
            this.btnOutPut = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnDeletePoint = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnNew = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOpenFile = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.listView = new QUADATIA.UI.Controls.CustomListView();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.BoardColor = System.Drawing.Color.Black;
            this.panelButtons.BoardLine = false;
            this.panelButtons.Controls.Add(this.textLog);
            this.panelButtons.Controls.Add(this.btnOutPut);
            this.panelButtons.Controls.Add(this.btnDeletePoint);
            this.panelButtons.Controls.Add(this.btnNew);
            this.panelButtons.Controls.Add(this.btnOpenFile);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // textLog
            // 
            resources.ApplyResources(this.textLog, "textLog");
            this.textLog.Name = "textLog";
            // 
            // btnOutPut
            // 
            this.btnOutPut.AsSwitch = false;
            this.btnOutPut.ButtonBackground = (System.Drawing.Image)resources.GetObject("btnOutPut.ButtonBackground");
            this.btnOutPut.ButtonBorder = true;
            this.btnOutPut.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnOutPut.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOutPut.ButtonBorderWidth = 1;
            this.btnOutPut.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOutPut.ButtonTransparanceBackground = true;
            this.btnOutPut.Checked = false;
            this.btnOutPut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOutPut.FlatApperance = false;
            resources.ApplyResources(this.btnOutPut, "btnOutPut");
            this.btnOutPut.Name = "btnOutPut";
            this.btnOutPut.Click += new System.EventHandler(this.btn_OutPut_Click);
            // 
            // btnDeletePoint
            // 
            this.btnDeletePoint.AsSwitch = false;
            this.btnDeletePoint.ButtonBackground = (System.Drawing.Image)resources.GetObject("btnDeletePoint.ButtonBackground");
            this.btnDeletePoint.ButtonBorder = true;
            this.btnDeletePoint.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnDeletePoint.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnDeletePoint.ButtonBorderWidth = 1;
            this.btnDeletePoint.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnDeletePoint.ButtonTransparanceBackground = true;
            this.btnDeletePoint.Checked = false;
            this.btnDeletePoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDeletePoint.FlatApperance = false;
            resources.ApplyResources(this.btnDeletePoint, "btnDeletePoint");
            this.btnDeletePoint.Name = "btnDeletePoint";
            this.btnDeletePoint.Click += new System.EventHandler(this.btnDeletePoint_Click);
            // 
            // btnNew
            // 
            this.btnNew.AsSwitch = false;
            this.btnNew.ButtonBackground = (System.Drawing.Image)resources.GetObject("btnNew.ButtonBackground");
            this.btnNew.ButtonBorder = true;
            this.btnNew.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnNew.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnNew.ButtonBorderWidth = 1;
            this.btnNew.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnNew.ButtonTransparanceBackground = true;
            this.btnNew.Checked = false;
            this.btnNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNew.FlatApperance = false;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.AsSwitch = false;
            this.btnOpenFile.ButtonBackground = (System.Drawing.Image)resources.GetObject("btnOpenFile.ButtonBackground");
            this.btnOpenFile.ButtonBorder = true;
            this.btnOpenFile.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnOpenFile.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOpenFile.ButtonBorderWidth = 1;
            this.btnOpenFile.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOpenFile.ButtonTransparanceBackground = true;
            this.btnOpenFile.Checked = false;
            this.btnOpenFile.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpenFile.FlatApperance = false;
            resources.ApplyResources(this.btnOpenFile, "btnOpenFile");
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // listView
            // 
            this.listView.GridLine = true;
            this.listView.IsShowScrollbar = true;
            resources.ApplyResources(this.listView, "listView");
            this.listView.Name = "listView";
            this.listView.SelectColumnIndex = -1;
            this.listView.SelectRowIndex = -1;
            this.listView.SoBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView.zColItems = new QUADATIA.UI.Controls.subItem[0];
            this.listView.zItems = new QUADATIA.UI.Controls.CustomListViewItem[0];
            // 
            // ctl_Project_CrossSectionTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelButtons);
            this.Name = "ctl_Project_CrossSectionTable";
            resources.ApplyResources(this, "$this");
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private QUADATIA.UI.Controls.PanelEx panelButtons;
        private QUADATIA.UI.Controls.QUADATIAButton btnOutPut;
        private QUADATIA.UI.Controls.QUADATIAButton btnDeletePoint;
        private QUADATIA.UI.Controls.QUADATIAButton btnNew;
        private QUADATIA.UI.Controls.QUADATIAButton btnOpenFile;
        private System.Windows.Forms.TextBox textLog;
        private QUADATIA.UI.Controls.CustomListView listView;
    }
}
