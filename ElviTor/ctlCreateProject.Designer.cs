namespace ElviTor
{
    partial class ctlCreateProject
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlCreateProject));
            this.radioNewPrj = new System.Windows.Forms.RadioButton();
            this.radioCreate = new System.Windows.Forms.RadioButton();
            this.radioOpenPrj = new System.Windows.Forms.RadioButton();
            this.pnlPrjList = new QUADATIA.UI.Controls.BorderedPanel();
            this.lvProject = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.pnlCurPrj = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.lblCurPrj = new System.Windows.Forms.Label();
            this.pnlNamePrj = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.tbNewPrjName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.lblNewPrjName = new System.Windows.Forms.Label();
            this.pnlNamePoint = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.lblDatumName = new System.Windows.Forms.Label();
            this.tbDatumBss = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.pnlPrjList.SuspendLayout();
            this.pnlCurPrj.SuspendLayout();
            this.pnlNamePrj.SuspendLayout();
            this.pnlNamePoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioNewPrj
            // 
            resources.ApplyResources(this.radioNewPrj, "radioNewPrj");
            this.radioNewPrj.Name = "radioNewPrj";
            this.radioNewPrj.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // radioCreate
            // 
            resources.ApplyResources(this.radioCreate, "radioCreate");
            this.radioCreate.Name = "radioCreate";
            this.radioCreate.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // radioOpenPrj
            // 
            resources.ApplyResources(this.radioOpenPrj, "radioOpenPrj");
            this.radioOpenPrj.Name = "radioOpenPrj";
            this.radioOpenPrj.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // pnlPrjList
            // 
            this.pnlPrjList.Controls.Add(this.lvProject);
            this.pnlPrjList.FlatAppearance = false;
            resources.ApplyResources(this.pnlPrjList, "pnlPrjList");
            this.pnlPrjList.Name = "pnlPrjList";
            // 
            // lvProject
            // 
            this.lvProject.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lvProject.Columns.Add(this.columnHeader1);
            this.lvProject.FullRowSelect = true;
            this.lvProject.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.lvProject, "lvProject");
            this.lvProject.Name = "lvProject";
            this.lvProject.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // pnlCurPrj
            // 
            this.pnlCurPrj.BoardColor = System.Drawing.Color.Black;
            this.pnlCurPrj.BoardLine = false;
            this.pnlCurPrj.Controls.Add(this.label6);
            this.pnlCurPrj.Controls.Add(this.lblCurPrj);
            resources.ApplyResources(this.pnlCurPrj, "pnlCurPrj");
            this.pnlCurPrj.Name = "pnlCurPrj";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblCurPrj
            // 
            resources.ApplyResources(this.lblCurPrj, "lblCurPrj");
            this.lblCurPrj.Name = "lblCurPrj";
            // 
            // pnlNamePrj
            // 
            this.pnlNamePrj.BoardColor = System.Drawing.Color.Black;
            this.pnlNamePrj.BoardLine = false;
            this.pnlNamePrj.Controls.Add(this.tbNewPrjName);
            this.pnlNamePrj.Controls.Add(this.lblNewPrjName);
            resources.ApplyResources(this.pnlNamePrj, "pnlNamePrj");
            this.pnlNamePrj.Name = "pnlNamePrj";
            // 
            // tbNewPrjName
            // 
            this.tbNewPrjName.CaptionText = "";
            this.tbNewPrjName.data = 0d;
            resources.ApplyResources(this.tbNewPrjName, "tbNewPrjName");
            this.tbNewPrjName.InputType = default(QUADATIA.UI.InputType);
            this.tbNewPrjName.Max = 0d;
            this.tbNewPrjName.Min = 0d;
            this.tbNewPrjName.Name = "tbNewPrjName";
            this.tbNewPrjName.Sign = true;
            // 
            // lblNewPrjName
            // 
            resources.ApplyResources(this.lblNewPrjName, "lblNewPrjName");
            this.lblNewPrjName.Name = "lblNewPrjName";
            // 
            // pnlNamePoint
            // 
            this.pnlNamePoint.BoardColor = System.Drawing.Color.Black;
            this.pnlNamePoint.BoardLine = false;
            this.pnlNamePoint.Controls.Add(this.lblDatumName);
            this.pnlNamePoint.Controls.Add(this.tbDatumBss);
            resources.ApplyResources(this.pnlNamePoint, "pnlNamePoint");
            this.pnlNamePoint.Name = "pnlNamePoint";
            // 
            // lblDatumName
            // 
            resources.ApplyResources(this.lblDatumName, "lblDatumName");
            this.lblDatumName.Name = "lblDatumName";
            // 
            // tbDatumBss
            // 
            this.tbDatumBss.CaptionText = "";
            this.tbDatumBss.data = 0d;
            resources.ApplyResources(this.tbDatumBss, "tbDatumBss");
            this.tbDatumBss.InputType = default(QUADATIA.UI.InputType);
            this.tbDatumBss.Max = 0d;
            this.tbDatumBss.Min = 0d;
            this.tbDatumBss.Name = "tbDatumBss";
            this.tbDatumBss.Sign = true;
            // 
            // ctlCreateProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlPrjList);
            this.Controls.Add(this.pnlCurPrj);
            this.Controls.Add(this.pnlNamePrj);
            this.Controls.Add(this.pnlNamePoint);
            this.Controls.Add(this.radioOpenPrj);
            this.Controls.Add(this.radioNewPrj);
            this.Controls.Add(this.radioCreate);
            resources.ApplyResources(this, "$this");
            this.Name = "ctlCreateProject";
            this.pnlPrjList.ResumeLayout(false);
            this.pnlCurPrj.ResumeLayout(false);
            this.pnlNamePrj.ResumeLayout(false);
            this.pnlNamePoint.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private QUADATIA.UI.Controls.QUADATIATextBox tbDatumBss;
        private System.Windows.Forms.RadioButton radioNewPrj;
        private System.Windows.Forms.RadioButton radioCreate;
        private System.Windows.Forms.Label lblDatumName;
        private System.Windows.Forms.RadioButton radioOpenPrj;
        private QUADATIA.UI.Controls.PanelEx pnlNamePoint;
        private QUADATIA.UI.Controls.PanelEx pnlNamePrj;
        private System.Windows.Forms.Label lblNewPrjName;
        private QUADATIA.UI.Controls.QUADATIATextBox tbNewPrjName;
        private QUADATIA.UI.Controls.PanelEx pnlCurPrj;
        private QUADATIA.UI.Controls.BorderedPanel pnlPrjList;
        private System.Windows.Forms.ListView lvProject;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblCurPrj;
    }
}
