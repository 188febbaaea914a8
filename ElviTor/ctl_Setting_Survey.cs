/*
 * Hosts a coordinate-setting child control and keeps its datum settings in step with the project's
 * position converter. The constructor and Initialize copy paths, the datum name and the parameters
 * from the project into the child. Save and CloseCheck copy edits back through UseCoord.
 * CloseCheck compares the edited datum with the project's, asks about unsaved changes, and returns
 * false only when the user cancels, so the caller can keep the page open; every other close saves
 * the project.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static ElviTor.Document;
using QUADATIA.UI.Controls;
using QUADATIA.CoordLib;

namespace ElviTor
{
	public class ctl_Setting_Survey : UserControlEx, IClosecheckable
	{
		private IContainer components = null;

		private QUADATIA.CoordSetCE.CoordSetCE coordSetCE;
		public ctl_Setting_Survey()
		{
			InitializeComponent();
            // GeoPath and ProjPath both take the project path, and only SysPath takes the system
            // path. InitControl runs after every path and list is set.
            this.coordSetCE.GeoPath = ProjectData.PosConvert.ProjectPath;
            this.coordSetCE.SysPath = ProjectData.PosConvert.SysPath;
            this.coordSetCE.ProjPath = ProjectData.PosConvert.ProjectPath;
            this.coordSetCE.ArrayCountry = ProjectData.PosConvert.Countrys;
            this.coordSetCE.tempPar = ProjectData.PosConvert.PanTemPar;
            coordSetCE.InitControl();
		}

		/// <summary>
		/// Forces the datum name to read-only, then loads a Clone() of the project's datum
		/// parameters, so edits in the child are not made on the project's own object until
		/// UseCoord copies them back.
		/// </summary>
		protected override void Initialize()
		{
            if (!coordSetCE.IsReadOnlyDatumName)
            {
                coordSetCE.IsReadOnlyDatumName = true;
            }
            coordSetCE.tempPar = ProjectData.PosConvert.PanTemPar;
            coordSetCE.datumPar = (QUADATIADatumPar)ProjectData.PosConvert.PanDatumPar.Clone();
            coordSetCE.DatumName = ProjectData.PosConvert.DatumName;
            coordSetCE.ShowDatum();
		}
        /// <summary>
        /// Used after the project path changes. It refreshes GeoPath and ProjPath but not SysPath,
        /// then reloads the datum through Initialize.
        /// </summary>
        public void UpdateCtl()
        {
            coordSetCE.GeoPath = ProjectData.PosConvert.ProjectPath;
            coordSetCE.ProjPath = ProjectData.PosConvert.ProjectPath;            
            Initialize();
        }
        /// <summary>
        /// With Ischeck true, pending edits are committed and pushed into the project before
        /// saving. With false, only the child's datum is saved and the project keeps its previous
        /// values; the result is that of SaveDatumWithoutCheck.
        /// </summary>
        public bool Save(bool Ischeck)
        {
            if (Ischeck)
            {
                coordSetCE.EnterValue();
                UseCoord();
            }         
            return coordSetCE.SaveDatumWithoutCheck();
        }

        public bool CloseCheck()
        {
            coordSetCE.EnterValue();
            // When the grid file differs, the grid objects are copied into the project at once,
            // whatever the later prompt decides. A failure only shows a message and closing
            // continues.
            if (ProjectData.PosConvert.PanDatumPar.XYGridFile != this.coordSetCE.datumPar.XYGridFile)
            {
                try
                {
                    ProjectData.PosConvert.PanDatumPar.pXYGrid = this.coordSetCE.datumPar.pXYGrid;
                    ProjectData.PosConvert.PanDatumPar.pHFixGrid = this.coordSetCE.datumPar.pHFixGrid;
                }
                catch
                {
                    MessageBox.Show("加载格网数据失败，请检查格网数据");
                }
            }
            // A changed name takes precedence, and the parameter comparison below runs only when
            // the names match.
            if (ProjectData.PosConvert.DatumName != coordSetCE.DatumName)
            {
                if (coordSetCE.IsSaved == true)
                {
                    UseCoord();                   
                    frmProject.UpdatePointLib();
                }
                else
                {
                    DialogResult ans = MessageBox.Show(Properties.Resources.QkrUwHD_, Properties.Resources.XFnLhRf_, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    // No neither saves nor applies the edits but lets closing go on. Cancel
                    // returns before the project is saved.
                    switch (ans)
                    {
                        case DialogResult.Yes:
                            // If saving fails, the edits are not applied, yet closing still
                            // continues.
                            if (coordSetCE.SaveDatumWithoutCheck())
                            {
                                UseCoord();
                                frmProject.UpdatePointLib();
                            }
                            break;
                        case DialogResult.Cancel:
                            return false;
                    }
                }

            }
            else if (this.coordSetCE.datumPar != ProjectData.PosConvert.PanDatumPar)
            {
                if (coordSetCE.IsSaved == true)
                {
                    UseCoord();
                    frmProject.UpdatePointLib();
                }
                else
                {
                    DialogResult ans = MessageBox.Show(Properties.Resources.DhnwB_Zo, Properties.Resources.XFnLhRf_, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    switch (ans)
                    {
                        case DialogResult.Yes:
                            if (coordSetCE.SaveDatumWithoutCheck())
                            {
                                UseCoord();
                                frmProject.UpdatePointLib();
                            }
                            break;
                        case DialogResult.Cancel:
                            return false;
                    }
                }
            }
            // Records the project's datum name, which is the new one only if UseCoord ran.
            EnvironmentSet.LastDatumName = ProjectData.PosConvert.DatumName;
            ProjectData.SaveProject();
            return true;
        }

        /// <summary>
        /// The datum parameters are stored as a Clone(), while tempPar is assigned directly without
        /// one.
        /// </summary>
        private void UseCoord()
        {
            ProjectData.PosConvert.DatumName = coordSetCE.DatumName;
            ProjectData.PosConvert.PanDatumPar = (QUADATIADatumPar)coordSetCE.datumPar.Clone();
            ProjectData.PosConvert.PanTemPar = coordSetCE.tempPar;
        }

        #region 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.coordSetCE = new QUADATIA.CoordSetCE.CoordSetCE();
            this.SuspendLayout();
            // 
            // coordSetCE
            // 
            this.coordSetCE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.coordSetCE.DatumName = "";
            this.coordSetCE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coordSetCE.Font = new System.Drawing.Font("SimSun", 8F);
            this.coordSetCE.GeoPath = "";
            this.coordSetCE.Location = new System.Drawing.Point(0, 0);
            this.coordSetCE.Name = "coordSetCE";
            this.coordSetCE.ProjPath = "";
            this.coordSetCE.Size = new System.Drawing.Size(240, 293);
            this.coordSetCE.SysPath = "";
            this.coordSetCE.TabIndex = 0;
            // 
            // ctl_Setting_Survey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.coordSetCE);
            this.Name = "ctl_Setting_Survey";
            this.Size = new System.Drawing.Size(240, 293);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
