/*
 * A wizard page that has the user pick one of three modes: start an empty project, create a new
 * project from an existing one under a datum name, or reopen an existing project. The constructor
 * proposes a default name, selects the empty-project mode and fills the project list. Each radio
 * button runs checkedChanged, which shows the panels for the chosen mode. SaveData acts on the
 * chosen mode through Document.ProjectData and stores any project it created in
 * Document.EnvironmentSet.prjNameWizard. A later SaveData pass with a different name, or
 * ProjectRollBack, deletes that project's directory and drops it from the history list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using ElviTor.Properties;
using QUADATIA;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using QUADATIA.CommunicationLibrary;

namespace ElviTor
{
    public partial class ctlCreateProject : UserControlEx, SaveData
    {
        public ctlCreateProject()
        {
            InitializeComponent();
            // label6 shows the project that is open when the page is built; it sits in the panel
            // shown for the reopen mode.
            label6.Text = Document.EnvironmentSet.ProjectName;
            DateTime setPrnName = DateTime.Now;
            string templatePrjName;
            // The default name is the current date as a four-digit year followed by a two-digit
            // month and a two-digit day, with zero padding, so month 3 becomes "03".
            templatePrjName = string.Format("{0}{1}{2}",setPrnName.Year, setPrnName.Month.ToString().PadLeft(2, '0'),  setPrnName.Day.ToString().PadLeft(2, '0'));
            // The check looks for a .mdb file directly under the project root, and a hit appends
            // one underscore to the default name.
            string fullPrjName = Document.EnvironmentSet.ProjectRoot + "\\" + templatePrjName + ".mdb";
            if (File.Exists(fullPrjName))
            {
                templatePrjName += "_";
            }
                tbNewPrjName.Text = templatePrjName;
                tbDatumBss.Text = templatePrjName;
            // The radio starts unchecked, so setting it here raises CheckedChanged and
            // checkedChanged shows the name panel before the list is filled.
            radioNewPrj.Checked = true;
            FillProjectList();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }
      
        /// <summary>
        /// All three radios share this handler, which ignores the sender and reads the checked
        /// states. The final else covers radioOpenPrj and also the case where no radio is checked.
        /// </summary>
        private void checkedChanged(object sender, EventArgs e)
        {
            if (radioNewPrj.Checked)
            {
                this.pnlNamePrj.Visible = true;
                pnlNamePrj.BringToFront();
                this.pnlNamePoint.Visible = false;
                this.pnlCurPrj.Visible = false;
                this.pnlPrjList.Visible = false;
                
            }
            else if(radioCreate.Checked)
            {
                // The create mode shows the datum-name panel and the project list, because the
                // list item chosen there is the base project.
                pnlNamePrj.Visible = false;
                this.pnlNamePoint.Visible = true;
                this.pnlCurPrj.Visible = false;
                this.pnlPrjList.Visible = true;
                
            }
            else
            {
                // The reopen mode shows the current-project label and the list to choose from.
                pnlNamePrj.Visible = false;
                this.pnlNamePoint.Visible = false;
                this.pnlCurPrj.Visible = true;
                this.pnlPrjList.Visible = true;
                

            }
        }

        /// <summary>
        /// Undoes the wizard's effect by reopening OldProName. An empty OldProName means there is
        /// nothing to restore, so the method returns at once.
        /// </summary>
        public void ProjectRollBack()
        {
            if (Document.EnvironmentSet.OldProName.Length == 0)
            {
                return;
            }
            Document.EnvironmentSet.ProjectName = Document.EnvironmentSet.OldProName;
            // An empty prjNameWizard means SaveData created no project, so reopening and recording
            // the old project is enough.
            if (Document.EnvironmentSet.prjNameWizard.Length == 0)
            {
                Document.ProjectData.Open(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath);
                Document.EnvironmentSet.AddToProjectHistoryList(Document.EnvironmentSet.ProjectName);
            }
            else//向导被打断
            {
                Document.ProjectData.Open(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath);
                Document.EnvironmentSet.AddToProjectHistoryList(Document.EnvironmentSet.ProjectName);
                //目前只创建了一个工程，需要删除
                string wizProjectDir = Document.EnvironmentSet.ProjectRoot + "\\Project" + Document.EnvironmentSet.prjNameWizard;
                DirectoryInfo wizard = new DirectoryInfo(wizProjectDir);
                if (wizard.Exists)
                {
                    wizard.Delete(true);                //删除数据库
                }
                int hisprj = Document.EnvironmentSet.HistoryPrjList.IndexOf(Document.EnvironmentSet.prjNameWizard);//把删除的工程最新历史记录里移出
                if (hisprj != -1)
                {
                    Document.EnvironmentSet.HistoryPrjList.RemoveAt(hisprj);
                } 
            }
            // The list is rebuilt because the history list or the directories may have changed.
            FillProjectList();
        }

        /// <summary>
        /// Returning false shows a message and keeps the wizard on this page. Returning true lets
        /// it move on, with the EnvironmentSet flags set for the chosen mode.
        /// </summary>
        public bool SaveData(ref object ob)
        {
            if (radioNewPrj.Checked)//新建工程
            {
                // The trimmed text is written back, so the box shows exactly the name that is
                // checked and used.
                tbNewPrjName.Text = tbNewPrjName.Text.Trim();
                if (tbNewPrjName.Text == string.Empty)
                {
                    MessageBox.Show(Resources.NameEmpty());
                    return false;
                }
                // The name becomes part of a directory path, so a leading "." and any character
                // Windows forbids in file names are rejected.
                if (tbNewPrjName.Text.StartsWith(".") ||tbNewPrjName.Text.IndexOfAny("\\/:*?\"<>|".ToCharArray())!=-1)
                {
                    MessageBox.Show(Resources.NameInvalid());
                    return false;
                }
                string fullPrjName = Document.EnvironmentSet.ProjectRoot + "\\Project" + tbNewPrjName.Text;
                // An existing directory is only accepted when it is the project this wizard
                // created in an earlier pass, for example after Back then Next with the same name.
                if (Directory.Exists(fullPrjName) && tbNewPrjName.Text != (Document.EnvironmentSet.prjNameWizard))
                {
                    MessageBox.Show(string.Format(Resources.NameExists(), tbNewPrjName.Text));
                    return false;
                }
                // With the same name as the previous pass, nothing is recreated and only the flags
                // below are set.
                if (tbNewPrjName.Text != (Document.EnvironmentSet.prjNameWizard))
                {

                    // Clearing DatumName before Create makes the new project start with an empty
                    // datum name.
                    Document.ProjectData.PosConvert.DatumName = string.Empty;
                   string oldPrjName = Document.EnvironmentSet.ProjectName;
                    Document.EnvironmentSet.ProjectName = tbNewPrjName.Text;
                    // ProjectName is assigned first and then passed to Create. On failure it is
                    // set back to oldPrjName and the old project is reopened.
                    bool ok = Document.ProjectData.Create(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath, Document.ProjectData.PosConvert.DatumName);
                    if (ok)//成功
                    {
                        Document.EnvironmentSet.AddToProjectHistoryList(Document.EnvironmentSet.ProjectName);

                        // A differently named project from an earlier pass is deleted here. For
                        // example, if the first pass made "A" and the user returns and types "B",
                        // then B is created, ProjectRoot\ProjectA is removed and "A" leaves the
                        // history.
                        if (Document.EnvironmentSet.prjNameWizard != string.Empty)
                        {
                            //ok后删除原工程
                            string wizProjectDir = Document.EnvironmentSet.ProjectRoot + "\\Project" + Document.EnvironmentSet.prjNameWizard;
                            DirectoryInfo wizard = new DirectoryInfo(wizProjectDir);
                            if (wizard.Exists)
                            {
                                wizard.Delete(true);                //删除数据库
                            }
                            int hisprj = Document.EnvironmentSet.HistoryPrjList.IndexOf(Document.EnvironmentSet.prjNameWizard);//把删除的工程最新历史记录里移出
                            if (hisprj != -1)
                            {
                                Document.EnvironmentSet.HistoryPrjList.RemoveAt(hisprj);
                            } 
                             //刷新界面
                            FillProjectList();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.ProjectOperationFailed());
                        Document.EnvironmentSet.ProjectName = oldPrjName;
                        Document.ProjectData.Open(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath);
                        return false;

                    }
                }
                // The name is recorded so later passes and ProjectRollBack can find the
                // wizard-created project. The datum name stays editable in this mode.
                Document.EnvironmentSet.prjNameWizard = Document.EnvironmentSet.ProjectName;
                Document.EnvironmentSet.updataPointLib = false;
                Document.EnvironmentSet.isDatumNameReadOnly = false;
            }
            else if (radioCreate.Checked)//新建基准
            {
                tbDatumBss.Text = tbDatumBss.Text.Trim();
                if (tbDatumBss.Text == string.Empty)
                {
                    MessageBox.Show(Resources.NameEmpty());
                    return false;
                }
                // In this mode the rule rejects a leading "!" plus the same forbidden path
                // characters.
                if (tbDatumBss.Text.StartsWith("!") || tbDatumBss.Text.IndexOfAny("\\/:*?\"<>|".ToCharArray())!=-1)
                {
                    MessageBox.Show(Resources.NameInvalid());
                    return false;
                }
                string fullPrjName = Document.EnvironmentSet.ProjectRoot + "\\Project" + tbDatumBss.Text;
                if (Directory.Exists(fullPrjName) && tbDatumBss.Text != (Document.EnvironmentSet.prjNameWizard))
                {
                    MessageBox.Show(string.Format(Resources.NameExists(), tbDatumBss.Text));
                    return false;
                }
                if (tbDatumBss.Text != (Document.EnvironmentSet.prjNameWizard))
                {
                    // oldPrjName is kept so a failed open of the base project can reopen what was
                    // open before.
                    string oldPrjName = Document.EnvironmentSet.ProjectName;
                    
                    // With nothing selected, the first list item is used as the base; with an
                    // empty list the project already open stays the base.
                    if (lvProject.SelectedIndices.Count == 0)
                    {
                        if (lvProject.Items.Count > 0)
                            Document.EnvironmentSet.ProjectName = lvProject.Items[0].Text;
                    }
                    else
                          Document.EnvironmentSet.ProjectName = lvProject.Items[lvProject.SelectedIndices[0]].Text;

                    // The base project is opened first so that Create below builds from it. If the
                    // open fails, the previous project is reopened and the wizard stays on this page.
                    bool okold = Document.ProjectData.Open(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath);
                    if (okold)
                    {
                        Document.EnvironmentSet.AddToProjectHistoryList(Document.EnvironmentSet.ProjectName);
                      
                    }
                    else
                    {
                        MessageBox.Show(Resources.ProjectOperationFailed());
                        Document.EnvironmentSet.ProjectName = oldPrjName;
                        Document.ProjectData.Open(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath);
                        return false;
                    }
                    // Once the base is open, the new project and its datum both take the entered
                    // name, and Create builds from the opened base.
                    Document.EnvironmentSet.ProjectName = tbDatumBss.Text;
                    Document.ProjectData.PosConvert.DatumName = tbDatumBss.Text;
                    bool ok = Document.ProjectData.Create(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath, Document.ProjectData.PosConvert.DatumName);
                    if (!ok)
                    {
                        // This failure path returns without restoring ProjectName or reopening the
                        // previous project.
                        MessageBox.Show(Resources.DatumCreateFailed());
                        return false;
                    }
                    // The same cleanup as in the new-project branch runs here, so there is at most
                    // one wizard-created project per run.
                    if (Document.EnvironmentSet.prjNameWizard != string.Empty)
                    {
                        //ok后删除原工程
                        string wizProjectDir = Document.EnvironmentSet.ProjectRoot + "\\Project" + Document.EnvironmentSet.prjNameWizard;
                        DirectoryInfo wizard = new DirectoryInfo(wizProjectDir);
                        if (wizard.Exists)
                        {
                            wizard.Delete(true);                //删除数据库
                        }
                        int hisprj = Document.EnvironmentSet.HistoryPrjList.IndexOf(Document.EnvironmentSet.prjNameWizard);//把删除的工程最新历史记录里移出
                        if (hisprj != -1)
                        {
                            Document.EnvironmentSet.HistoryPrjList.RemoveAt(hisprj);
                        } 
                         FillProjectList();
                    }
                    Document.EnvironmentSet.AddToProjectHistoryList(Document.EnvironmentSet.ProjectName);
                    FillProjectList();

                }
                // The datum name is set read-only because it was fixed from the entered name
                // above.
                Document.EnvironmentSet.prjNameWizard = Document.EnvironmentSet.ProjectName;
                Document.EnvironmentSet.updataPointLib = false;
                Document.EnvironmentSet.isDatumNameReadOnly = true;
            }
            else//老工程
            {
                // With nothing selected, the current project stays open and the page still
                // succeeds.
                if (lvProject.SelectedIndices.Count == 0)
                {
                    Document.EnvironmentSet.updataPointLib = true;
                    Document.EnvironmentSet.isDatumNameReadOnly = true;
                    return true;
                }
                string oldPrjName = Document.EnvironmentSet.ProjectName;
                // The list item's text is used as the project name for Open.
                Document.EnvironmentSet.ProjectName = lvProject.Items[lvProject.SelectedIndices[0]].Text;

                bool ok = Document.ProjectData.Open(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath);
                if (ok)
                {
                    Document.EnvironmentSet.AddToProjectHistoryList(Document.EnvironmentSet.ProjectName);
                    FillProjectList();
                    
                }
                else
                {
                    // After a failed open the previous project is reopened, and execution falls
                    // through to return true.
                    MessageBox.Show(Resources.ProjectOperationFailed());
                    Document.EnvironmentSet.ProjectName = oldPrjName;
                    Document.ProjectData.Open(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath);

                }
                // updataPointLib is true in both reopen paths, unlike the two create modes.
                Document.EnvironmentSet.updataPointLib = true;
                Document.EnvironmentSet.isDatumNameReadOnly = true;

            }
            return true;

        }

        /// <summary>
        /// 把以往的工程名全部列出
        /// </summary>
        private void FillProjectList()
        {
            // Items are listed with history entries first, in history order, and then the other
            // project directories.
            Document.EnvironmentSet.CheckHistoryList();
            lvProject.SuspendLayout();
            lvProject.Items.Clear();
            DirectoryInfo dir = new DirectoryInfo(Document.EnvironmentSet.ProjectRoot);
            List<string> prj = new List<string>();

            // A subdirectory is listed when it holds at least one .mdb file and its name is not
            // already a history entry, so no name appears twice.
            foreach (DirectoryInfo d in dir.GetDirectories())
            {
                if (d.GetFiles("*.mdb").Length > 0 && Document.EnvironmentSet.HistoryPrjList.IndexOf(d.Name) == -1)
                {
                    prj.Add(d.Name);
                }
            }
            // m only advances when nothing is removed, so RemoveAt does not skip the entry that
            // shifts into slot m. For example, ["A","","B"] adds A, removes the empty entry at 1,
            // then adds B from the same index.
            for (int m = 0; m < Document.EnvironmentSet.HistoryPrjList.Count; )
            {
                if (Document.EnvironmentSet.HistoryPrjList[m] == string.Empty)
                {
                    Document.EnvironmentSet.HistoryPrjList.RemoveAt(m);
                }
                else
                {
                    ListViewItem lvPrj = new ListViewItem(Document.EnvironmentSet.HistoryPrjList[m]);
                    lvPrj.ImageIndex = 0;
                    lvProject.Items.Add(lvPrj);
                    m++;
                }
            }
            for (int n = 0; n < prj.Count; n++)
            {
                ListViewItem lvPrj = new ListViewItem(prj[n]);
                lvPrj.ImageIndex = 0;
                lvProject.Items.Add(lvPrj);
            }
            // SuspendLayout and ResumeLayout enclose the clear and re-add, so the view lays out
            // once after the rebuild.
            lvProject.ResumeLayout();
        }
    }
}
