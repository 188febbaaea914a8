/*
 * Edits the project's coordinate datum through an embedded editor control, csd, and writes the
 * edits back to the project's position-conversion settings. The constructor gives the editor its
 * paths and country list and calls InitControl. Initialize loads a clone of the datum parameters,
 * the datum name and the read-only flag, then calls ShowDatum; UpdateCtl refreshes the paths and
 * runs Initialize again. CloseCheck and SaveData both compare the editor's name and parameters
 * with the project's copies and copy changes back, asking the user in some cases. CloseCheck can
 * cancel and ends by saving the project; SaveData never cancels and always returns true.
 */
using System.IO;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;
using ElviTor.Properties;
namespace ElviTor
{
    public class ctl_Setting_SurveyWizard : UserControlEx, IClosecheckable, SaveData
    {
        #region 成员构造
        /// <summary>
        /// Every project value reaches the user and comes back through this editor. It is null
        /// until InitializeComponent creates it.
        /// </summary>
        QUADATIA.CoordSetCE.CoordSetCE csd;
        #endregion 成员构造

        #region 控件初始化
        /// <summary>
        /// 重载
        /// </summary>
        public ctl_Setting_SurveyWizard()
        {
            // This call must come first: it creates csd, and the assignments below would throw on
            // a null field without it.
            InitializeComponent();

            // GeoPath and ProjPath both take the project path; only SysPath comes from a separate
            // setting.
            csd.GeoPath = Document.ProjectData.PosConvert.ProjectPath;
            csd.SysPath = Document.ProjectData.PosConvert.SysPath;
            csd.ProjPath = Document.ProjectData.PosConvert.ProjectPath;
            csd.ArrayCountry = Document.ProjectData.PosConvert.Countrys;
            csd.tempPar = Document.ProjectData.PosConvert.PanTemPar;
            // InitControl is called only after every path, the country list and tempPar have been
            // assigned.
            csd.InitControl();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Initialize()
        {
            csd.tempPar = Document.ProjectData.PosConvert.PanTemPar;
            // The editor gets a clone rather than the project's own object. The project copy stays
            // unchanged until SavePosConvert or SaveData copies the editor's values back.
            csd.datumPar = (QUADATIA.CoordLib.QUADATIADatumPar)Document.ProjectData.PosConvert.PanDatumPar.Clone();
            csd.DatumName = Document.ProjectData.PosConvert.DatumName;

            if (Document.EnvironmentSet.isDatumNameReadOnly)
                csd.IsReadOnlyDatumName = true;
            else
                csd.IsReadOnlyDatumName = false;
            // ShowDatum is called last, after the parameters, name and read-only flag are all
            // assigned.
            csd.ShowDatum();
        }

        /// <summary>
        /// 更新当前控件的信息
        /// </summary>
        public void UpdateCtl()
        {
            // Only the two project-based paths are refreshed; SysPath and the country list keep
            // their constructor values.
            csd.GeoPath = Document.ProjectData.PosConvert.ProjectPath;
            csd.ProjPath = Document.ProjectData.PosConvert.ProjectPath;
            Initialize();
        }
        #endregion 控件初始化

        #region 检查设置是否需要保存
        /// <summary>
        /// 检查是否需要保存参数设置，完成项目切换前的保存工作
        /// </summary>
        /// <returns>用户如果选择了Canncel则返回false</returns>
        public bool CloseCheck()
        {
            // Once the wizard has ended, this returns true at once, without reading the editor or
            // saving the project.
            if (Document.EnvironmentSet.IsEndWizard)
                return true;
            // EnterValue is called on the editor before any of its values are compared below.
            csd.EnterValue();
            // When the grid file name differs, only the two grid objects are copied into the
            // project's parameters. If that copy throws, a message is shown and the check goes on.
            if (Document.ProjectData.PosConvert.PanDatumPar.XYGridFile !=
                csd.datumPar.XYGridFile)
            {
                try
                {
                    Document.ProjectData.PosConvert.PanDatumPar.pXYGrid = csd.datumPar.pXYGrid;
                    Document.ProjectData.PosConvert.PanDatumPar.pHFixGrid = csd.datumPar.pHFixGrid;
                }
                catch
                {
                    MessageBox.Show(Resources.UnavailableGridFile);
                }
            }
            // For a changed name: if the editor reports IsSaved, the values are copied back and
            // the point library is refreshed without asking. Otherwise the user gets
            // Yes/No/Cancel.
            if (Document.ProjectData.PosConvert.DatumName != csd.DatumName)
            {
                if (csd.IsSaved)
                {
                    SavePosConvert();
                    frmProject.UpdatePointLib();
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        Resources.SaveChangeQuestion,
                        Resources.SaveParams,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1
                        );
                    // Cancel returns false before the project is saved. Yes copies the values back
                    // only if SaveDatumWithoutCheck returns true. No leaves the project values as
                    // they were.
                    switch (result)
                    {
                        case DialogResult.Cancel:
                            return false;
                        case DialogResult.Yes:
                            if (csd.SaveDatumWithoutCheck())
                            {
                                SavePosConvert();
                                frmProject.UpdatePointLib();
                            }
                            break;
                        default:
                            break;
                    }

                }
            }
            // This runs after the name check, so a changed name and changed parameters can each
            // prompt, giving up to two dialogs in one close.
            if (csd.datumPar != Document.ProjectData.PosConvert.PanDatumPar)
            {
                if (csd.IsSaved)
                {
                    SavePosConvert();
                    frmProject.UpdatePointLib();
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        Resources.DatumChange,
                        Resources.SaveParams,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1
                        );
                    // There is no default case here; any result other than Cancel or Yes leaves
                    // the project values untouched.
                    switch (result)
                    {
                        case DialogResult.Cancel:
                            return false;
                        case DialogResult.Yes:
                            if (csd.SaveDatumWithoutCheck())
                            {
                                SavePosConvert();
                                frmProject.UpdatePointLib();
                            }
                            break;
                    }
                }
            }
            // Every path except Cancel reaches this point. The project's current datum name is
            // recorded as the last one used, and the project is saved.
            Document.EnvironmentSet.LastDatumName = Document.ProjectData.PosConvert.DatumName;
            Document.ProjectData.SaveProject();
            return true;
        }

        /// <summary>
        /// 保存坐标转换参数
        /// </summary>
        private void SavePosConvert()
        {
            // The name and a clone of the parameters are stored; tempPar is assigned as is,
            // without a clone.
            Document.ProjectData.PosConvert.DatumName = csd.DatumName;
            Document.ProjectData.PosConvert.PanDatumPar = (QUADATIA.CoordLib.QUADATIADatumPar)csd.datumPar.Clone();
            Document.ProjectData.PosConvert.PanTemPar = csd.tempPar;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public bool SaveData(ref object ob)
        {
            // Unlike CloseCheck, this offers no Cancel. It always returns true and does not save
            // the project itself.
            if (csd.DatumName != Document.ProjectData.PosConvert.DatumName)
            {
                if (!csd.IsSaved)
                {
                    // The caption is empty and only Yes/No is offered. On Yes, the editor saves,
                    // and the .prj file named after the old project datum name is deleted. That
                    // name is still the old one because it is only reassigned further down.
                    if (MessageBox.Show(
                        Resources.SaveChangeQuestion,
                        "",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1
                        ) == DialogResult.Yes)
                    {
                        csd.SaveDatumWithoutCheck();
                        FileInfo info =
                        new FileInfo(Document.EnvironmentSet.ProjectPath + @"\" +
                        Document.ProjectData.PosConvert.DatumName + ".prj");
                        if (info.Exists)
                        {
                            info.Delete();
                        }
                    }
                }
                else
                {
                    // When the editor already reports IsSaved, the .par file under the old name is
                    // deleted instead, without asking.
                    FileInfo info =
                    new FileInfo(Document.EnvironmentSet.ProjectPath + @"\" +
                    Document.ProjectData.PosConvert.DatumName + ".par");
                    if (info.Exists)
                    {
                        info.Delete();
                    }
                }
                // The project takes the editor's name whatever the user answered.
                Document.ProjectData.PosConvert.DatumName = csd.DatumName;
            }
            // Differing parameters are saved and copied back without asking, whatever
            // SaveDatumWithoutCheck returns. The point library is refreshed only when the
            // environment's updataPointLib flag is set.
            if (csd.datumPar != Document.ProjectData.PosConvert.PanDatumPar)
            {
                csd.SaveDatumWithoutCheck();
                Document.ProjectData.PosConvert.DatumName = csd.DatumName;
                Document.ProjectData.PosConvert.PanDatumPar = (QUADATIA.CoordLib.QUADATIADatumPar)csd.datumPar.Clone();
                Document.ProjectData.PosConvert.PanTemPar = csd.tempPar;
                if (Document.EnvironmentSet.updataPointLib)
                    frmProject.UpdatePointLib();
            }
            return true;
        }

        #endregion 检查设置是否需要保存
        #region 成员变量
        private System.ComponentModel.IContainer components = null;
        #endregion 成员变量
        #region 窗体代码

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 描述
        /// </summary>
        private void InitializeComponent()
        {
            this.csd = new QUADATIA.CoordSetCE.CoordSetCE();
            this.SuspendLayout();
            // 
            // csd
            // 
            this.csd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csd.DatumName = "";
            this.csd.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.csd.GeoPath = "";
            this.csd.IsReadOnlyDatumName = false;
            this.csd.Location = new System.Drawing.Point(0, 0);
            this.csd.Name = "csd";
            this.csd.ProjPath = "";
            this.csd.Size = new System.Drawing.Size(240, 262);
            this.csd.SysPath = "";
            this.csd.TabIndex = 0;
            // 
            // ctl_Setting_SurveyWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.csd);
            this.Name = "ctl_Setting_SurveyWizard";
            this.Size = new System.Drawing.Size(240, 262);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion 窗体代码
    }
}
