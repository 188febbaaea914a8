/*
 * Shows a panel for the current project: its name, the counts of four project lists, the datum
 * name and the free disk space. It also lists the project folders and offers buttons to create,
 * open, import from and delete projects. All shared state lives in Document.EnvironmentSet and
 * Document.ProjectData. Each action that changes projects saves the current project first and then
 * calls LoadProjectInfo again to rebuild the whole display. While the shared input box is in use,
 * shortcut keys are turned off, and they are turned back on before each return after that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElviTor
{
	public class ProjectInfo : QUADATIA.UI.Controls.UserControlEx
	{
		/// <summary>
		/// Toggled by listViewHistory_ItemActivate so that only every other activation opens a
		/// project; it is public, so outside code can reset it.
		/// </summary>
		public bool runOnce = false;

		#region 初始化窗体
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelAvailableSpace;
		private System.Windows.Forms.ListView listViewHistory;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private QUADATIA.UI.Controls.BorderedPanel borderedPanelCurrent;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Label labelCount;
		private System.Windows.Forms.Label labelUsed;
		private System.Windows.Forms.Label labelUnused;
		private QUADATIA.UI.Controls.BorderedPanel borderedPanelAction;
		private System.Windows.Forms.Label labelDatum;
		private QUADATIA.UI.Controls.QUADATIAButton buttonImportResult;
		private QUADATIA.UI.Controls.QUADATIAButton buttonNewProject;
		private QUADATIA.UI.Controls.QUADATIAButton buttonOpenProject;
		private QUADATIA.UI.Controls.QUADATIAButton buttonDeleteProject;

		public ProjectInfo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs after construction, so the labels and history list are filled only once the base
		/// control has set itself up.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize ();

			// load project info
			LoadProjectInfo();
		}

		/// <summary>
		/// Builds the layout from resources and wires the list and button events; listViewHistory
		/// uses imageList1, whose single image is index 0.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectInfo));
			this.labelAvailableSpace = new System.Windows.Forms.Label();
			this.listViewHistory = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.borderedPanelCurrent = new QUADATIA.UI.Controls.BorderedPanel();
			this.labelDatum = new System.Windows.Forms.Label();
			this.labelType = new System.Windows.Forms.Label();
			this.labelCount = new System.Windows.Forms.Label();
			this.labelUsed = new System.Windows.Forms.Label();
			this.labelUnused = new System.Windows.Forms.Label();
			this.borderedPanelAction = new QUADATIA.UI.Controls.BorderedPanel();
			this.buttonImportResult = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.buttonNewProject = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.buttonOpenProject = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.buttonDeleteProject = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.borderedPanelCurrent.SuspendLayout();
			this.borderedPanelAction.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAvailableSpace
			// 
			resources.ApplyResources(this.labelAvailableSpace, rUHBvwwu75Tn9nAqTc.u.aph(139486));
			this.labelAvailableSpace.Name = rUHBvwwu75Tn9nAqTc.u.aph(139520);
			// 
			// listViewHistory
			// 
			this.listViewHistory.Activation = System.Windows.Forms.ItemActivation.TwoClick;
			this.listViewHistory.Columns.Add(this.columnHeader1);
			this.listViewHistory.FullRowSelect = true;
			this.listViewHistory.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			resources.ApplyResources(this.listViewHistory, rUHBvwwu75Tn9nAqTc.u.aph(139554));
			this.listViewHistory.Name = rUHBvwwu75Tn9nAqTc.u.aph(139580);
			this.listViewHistory.SmallImageList = this.imageList1;
			this.listViewHistory.View = System.Windows.Forms.View.Details;
			this.listViewHistory.ItemActivate += new System.EventHandler(this.listViewHistory_ItemActivate);
			this.listViewHistory.SelectedIndexChanged += new System.EventHandler(this.listViewHistory_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, rUHBvwwu75Tn9nAqTc.u.aph(139606));
			// 
			// imageList1
			// 
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject(rUHBvwwu75Tn9nAqTc.u.aph(139636)))));
			// 
			// borderedPanelCurrent
			// 
			this.borderedPanelCurrent.Controls.Add(this.labelDatum);
			this.borderedPanelCurrent.Controls.Add(this.labelType);
			this.borderedPanelCurrent.Controls.Add(this.labelCount);
			this.borderedPanelCurrent.Controls.Add(this.labelUsed);
			this.borderedPanelCurrent.Controls.Add(this.labelUnused);
			this.borderedPanelCurrent.FlatAppearance=false;
			resources.ApplyResources(this.borderedPanelCurrent, rUHBvwwu75Tn9nAqTc.u.aph(139656));
			this.borderedPanelCurrent.Name = rUHBvwwu75Tn9nAqTc.u.aph(139688);
			// 
			// labelDatum
			// 
			this.labelDatum.ForeColor = System.Drawing.Color.Blue;
			resources.ApplyResources(this.labelDatum, rUHBvwwu75Tn9nAqTc.u.aph(139720));
			this.labelDatum.Name = rUHBvwwu75Tn9nAqTc.u.aph(139738);
			// 
			// labelType
			// 
			this.labelType.ForeColor = System.Drawing.Color.Blue;
			resources.ApplyResources(this.labelType, rUHBvwwu75Tn9nAqTc.u.aph(139756));
			this.labelType.Name = rUHBvwwu75Tn9nAqTc.u.aph(139800);
			// 
			// labelCount
			// 
			this.labelCount.ForeColor = System.Drawing.Color.Blue;
			resources.ApplyResources(this.labelCount, rUHBvwwu75Tn9nAqTc.u.aph(139844));
			this.labelCount.Name = rUHBvwwu75Tn9nAqTc.u.aph(139874);
			// 
			// labelUsed
			// 
			this.labelUsed.ForeColor = System.Drawing.Color.Blue;
			resources.ApplyResources(this.labelUsed, rUHBvwwu75Tn9nAqTc.u.aph(139904));
			this.labelUsed.Name = rUHBvwwu75Tn9nAqTc.u.aph(139938);
			// 
			// labelUnused
			// 
			this.labelUnused.ForeColor = System.Drawing.Color.Blue;
			resources.ApplyResources(this.labelUnused, rUHBvwwu75Tn9nAqTc.u.aph(139972));
			this.labelUnused.Name = rUHBvwwu75Tn9nAqTc.u.aph(140006);
			// 
			// borderedPanelAction
			// 
			this.borderedPanelAction.Controls.Add(this.buttonImportResult);
			this.borderedPanelAction.Controls.Add(this.buttonNewProject);
			this.borderedPanelAction.Controls.Add(this.buttonOpenProject);
			this.borderedPanelAction.Controls.Add(this.buttonDeleteProject);
			this.borderedPanelAction.Controls.Add(this.listViewHistory);
			this.borderedPanelAction.FlatAppearance=false;
			resources.ApplyResources(this.borderedPanelAction, rUHBvwwu75Tn9nAqTc.u.aph(140040));
			this.borderedPanelAction.Name = rUHBvwwu75Tn9nAqTc.u.aph(140072);
			// 
			// buttonImportResult
			// 
			this.buttonImportResult.AsSwitch = false;
			this.buttonImportResult.ButtonBackground = null;
			this.buttonImportResult.ButtonBorder = true;
			this.buttonImportResult.ButtonBorderColor = System.Drawing.Color.Black;
			this.buttonImportResult.ButtonBorderPressedColor = System.Drawing.Color.White;
			this.buttonImportResult.ButtonBorderWidth = 1;
			this.buttonImportResult.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.buttonImportResult.ButtonTransparanceBackground = true;
			this.buttonImportResult.Checked = false;
			this.buttonImportResult.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonImportResult.FlatApperance=false;
			resources.ApplyResources(this.buttonImportResult, rUHBvwwu75Tn9nAqTc.u.aph(140104));
			this.buttonImportResult.Name = rUHBvwwu75Tn9nAqTc.u.aph(140130);
			this.buttonImportResult.Click += new System.EventHandler(this.buttonImportResult_Click);
			// 
			// buttonNewProject
			// 
			this.buttonNewProject.AsSwitch = false;
			this.buttonNewProject.ButtonBackground = null;
			this.buttonNewProject.ButtonBorder = true;
			this.buttonNewProject.ButtonBorderColor = System.Drawing.Color.Black;
			this.buttonNewProject.ButtonBorderPressedColor = System.Drawing.Color.White;
			this.buttonNewProject.ButtonBorderWidth = 1;
			this.buttonNewProject.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.buttonNewProject.ButtonTransparanceBackground = true;
			this.buttonNewProject.Checked = false;
			this.buttonNewProject.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonNewProject.FlatApperance=false;
			resources.ApplyResources(this.buttonNewProject, rUHBvwwu75Tn9nAqTc.u.aph(140156));
			this.buttonNewProject.Name = rUHBvwwu75Tn9nAqTc.u.aph(140178);
			this.buttonNewProject.Click += new System.EventHandler(this.buttonNewProject_Click);
			// 
			// buttonOpenProject
			// 
			this.buttonOpenProject.AsSwitch = false;
			this.buttonOpenProject.ButtonBackground = null;
			this.buttonOpenProject.ButtonBorder = true;
			this.buttonOpenProject.ButtonBorderColor = System.Drawing.Color.Black;
			this.buttonOpenProject.ButtonBorderPressedColor = System.Drawing.Color.White;
			this.buttonOpenProject.ButtonBorderWidth = 1;
			this.buttonOpenProject.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.buttonOpenProject.ButtonTransparanceBackground = true;
			this.buttonOpenProject.Checked = false;
			this.buttonOpenProject.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonOpenProject.FlatApperance=false;
			resources.ApplyResources(this.buttonOpenProject, rUHBvwwu75Tn9nAqTc.u.aph(140200));
			this.buttonOpenProject.Name = rUHBvwwu75Tn9nAqTc.u.aph(140224);
			this.buttonOpenProject.Click += new System.EventHandler(this.buttonOpenProject_Click);
			// 
			// buttonDeleteProject
			// 
			this.buttonDeleteProject.AsSwitch = false;
			this.buttonDeleteProject.ButtonBackground = null;
			this.buttonDeleteProject.ButtonBorder = true;
			this.buttonDeleteProject.ButtonBorderColor = System.Drawing.Color.Black;
			this.buttonDeleteProject.ButtonBorderPressedColor = System.Drawing.Color.White;
			this.buttonDeleteProject.ButtonBorderWidth = 1;
			this.buttonDeleteProject.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.buttonDeleteProject.ButtonTransparanceBackground = true;
			this.buttonDeleteProject.Checked = false;
			this.buttonDeleteProject.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonDeleteProject.FlatApperance=false;
			resources.ApplyResources(this.buttonDeleteProject, rUHBvwwu75Tn9nAqTc.u.aph(140248));
			this.buttonDeleteProject.Name = rUHBvwwu75Tn9nAqTc.u.aph(140276);
			this.buttonDeleteProject.Click += new System.EventHandler(this.buttonDeleteProject_Click);
			// 
			// ProjectInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.borderedPanelAction);
			this.Controls.Add(this.borderedPanelCurrent);
			this.Controls.Add(this.labelAvailableSpace);
			this.Name = rUHBvwwu75Tn9nAqTc.u.aph(140304);
			resources.ApplyResources(this, rUHBvwwu75Tn9nAqTc.u.aph(140330));
			this.borderedPanelCurrent.ResumeLayout(false);
			this.borderedPanelAction.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion 

		/// <summary>
		/// Releases the components container, which owns the four buttons created with it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 按键处理
		/// <summary>
		/// Registers N, O and D as shortcuts; Delete is a second key for the same delete handler as
		/// D.
		/// </summary>
		protected override void RegistAccelerator()
		{
			this.AddKey(this.buttonNewProject,System.Windows.Forms.Keys.N , new EventHandler(this.buttonNewProject_Click) , ElviTor.Properties.Resources.mLuu3FUQ4N());
			this.AddKey(this.buttonOpenProject,System.Windows.Forms.Keys.O , new EventHandler(this.buttonOpenProject_Click) , ElviTor.Properties.Resources.Xu2uu2pGxI());
			this.AddKey(this.buttonDeleteProject,System.Windows.Forms.Keys.D , new EventHandler(this.buttonDeleteProject_Click) , ElviTor.Properties.Resources.amy());
			this.AddKey(this.buttonDeleteProject,System.Windows.Forms.Keys.Delete , new EventHandler(this.buttonDeleteProject_Click) , ElviTor.Properties.Resources.amy());
		}
		#endregion

		/// <summary>
		/// Rebuilds every displayed value from the shared document state; it clears the history
		/// list first, so repeated calls never duplicate items.
		/// </summary>
		private void LoadProjectInfo()
		{
			// Runs before the history list is read below, so that list is checked first.
			Document.EnvironmentSet.CheckHistoryList();

			// show available space
			if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				// On Windows CE no disk query is made, and the stored spaceAvailable value is
				// formatted instead.
				labelAvailableSpace.Text = ElviTor.Properties.Resources.C0ZOS7GkZn() + ElviTor.MainForm.StorageSpace(Document.EnvironmentSet.spaceAvailable);
			}
			else
			{
				// 磁盘物理名称
				string theDrive = Document.EnvironmentSet.ProjectFullPath.Substring(0, 3);

				// The drive passed below is the first three characters of ProjectFullPath, so the
				// path must be at least three characters long. If GetDiskFreeSpaceEx fails, the
				// label keeps whatever text it had before.
				long lpFreeBytesAvailable;
				long lpTotalNumberOfBytes;
				long lpTotalNumberOfFreeBytes;

				// 获取工程所在磁盘的可用空间大小
				if (QUADATIA.Win32.Win32API.GetDiskFreeSpaceEx(theDrive, out lpFreeBytesAvailable, out lpTotalNumberOfBytes, out lpTotalNumberOfFreeBytes))
				{
					// Shows the bytes available to the caller, not the total number of free bytes.
					labelAvailableSpace.Text = ElviTor.Properties.Resources.C0ZOS7GkZn() + ElviTor.MainForm.StorageSpace(lpFreeBytesAvailable);
				}
			}

			// 当前项目信息
			borderedPanelCurrent.Text = Document.EnvironmentSet.ProjectName;
			// Each label is a resource prefix plus a live value: the counts of ListStore,
			// ListStake, ListControl and ListPowerPoint, then the datum name.
			labelUnused.Text = ElviTor.Properties.Resources.KgYrSMGYcw() + Document.ProjectData.ListStore.Count.ToString();
			labelUsed.Text = ElviTor.Properties.Resources.Puirk9g9nB() + Document.ProjectData.ListStake.Count.ToString();
			labelCount.Text = ElviTor.Properties.Resources.y3lrWKZUqM() + Document.ProjectData.ListControl.Count.ToString();
			labelType.Text = rUHBvwwu75Tn9nAqTc.u.aph(139454) + Document.ProjectData.ListPowerPoint.Count.ToString();
			labelDatum.Text = ElviTor.Properties.Resources.neJAk1cyrr() + Document.ProjectData.PosConvert.DatumName;

			// 历史工程列表
			listViewHistory.SuspendLayout();
			listViewHistory.Items.Clear();

			// ProjectRoot must exist; its subfolders supply any projects that are not yet in the
			// history list.
			DirectoryInfo di = new DirectoryInfo(Document.EnvironmentSet.ProjectRoot);
			List<string> newPrjList = new List<string>();

			foreach (DirectoryInfo item in di.GetDirectories())
			{
				// A folder counts as a project only if it has at least one file matching the
				// pattern and its name is not already in HistoryPrjList.
				if( item.GetFiles( rUHBvwwu75Tn9nAqTc.u.aph(139466) ).Length > 0 && !Document.EnvironmentSet.HistoryPrjList.Contains( item.Name ) )
				{
					newPrjList.Add(item.Name);
				}
			}

			// The index moves only when an item is added, because RemoveAt shifts the next entry
			// into slot i. For example, ["A","","B"] adds A, removes "", then adds B at index 1.
			// Empty names are removed from the shared list itself, not just from the display.
			for (int i = 0; i < Document.EnvironmentSet.HistoryPrjList.Count; )
			{
				if (Document.EnvironmentSet.HistoryPrjList[i] == string.Empty)
				{
					Document.EnvironmentSet.HistoryPrjList.RemoveAt(i);
				}
				else
				{
					System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(Document.EnvironmentSet.HistoryPrjList[i]);
					item.ImageIndex = 0;
					listViewHistory.Items.Add(item);
					i++;
				}
			}

			// Folder-found projects come after the history entries, and they are shown without
			// being added to HistoryPrjList.
			for (int i = 0; i < newPrjList.Count; i++)
			{
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(newPrjList[i]);
				item.ImageIndex = 0;
				listViewHistory.Items.Add(item);
			}

			listViewHistory.ResumeLayout();
		}

		/// <summary>
		/// Creates an empty project under a name the user confirms. The current project is saved
		/// before anything else, so leaving a failed or cancelled dialog keeps the saved state.
		/// </summary>
		private void buttonNewProject_Click(object sender, System.EventArgs e)
		{
			// 先保存原工程
			Document.ProjectData.SaveProject();

			// 获取默认工程名
			QUADATIA.UI.Controls.AcceleratorManager.Enabled = false;
			QUADATIA.UI.Controls.MyInputBox.CaptionText = ElviTor.Properties.Resources.ald();

			DateTime t = DateTime.Now;

			// The default name is the four-digit year plus the month and day padded to two digits,
			// so month 3 and day 7 become 03 and 07.
			string projName = t.Year.ToString() + t.Month.ToString().PadLeft(2, '0') + t.Day.ToString().PadLeft(2, '0');
			string projPath = Document.EnvironmentSet.ProjectRoot + rUHBvwwu75Tn9nAqTc.u.aph(139138) + projName + rUHBvwwu75Tn9nAqTc.u.aph(139144);

			// If that file already exists, a single suffix is appended; the name with the suffix
			// is not checked again here.
			if (File.Exists(projPath))
			{
				projName = projName + rUHBvwwu75Tn9nAqTc.u.aph(139166);
			}

			QUADATIA.UI.Controls.MyInputBox.InputText = projName;
			QUADATIA.UI.Controls.MyInputBox.InputType = 0;

			QUADATIA.UI.Controls.MyInputBox.Boss = this;
			// MyInputBox is static and shared, so its caption, text, type and owner are all set
			// before every ShowDialog.
			if (QUADATIA.UI.Controls.MyInputBox.ShowDialog() == DialogResult.OK)
			{
				QUADATIA.UI.Controls.MyInputBox.InputText = QUADATIA.UI.Controls.MyInputBox.InputText.Trim();

				if (QUADATIA.UI.Controls.MyInputBox.InputText == string.Empty)
				{
					// An empty name after trimming is rejected, and so is a name with the banned
					// prefix or any of the listed characters.
					System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.scCiWJO3v5());
					QUADATIA.UI.Controls.AcceleratorManager.Enabled = true;
					return;
				}
				else if (QUADATIA.UI.Controls.MyInputBox.InputText.StartsWith(rUHBvwwu75Tn9nAqTc.u.aph(139172)) || QUADATIA.UI.Controls.MyInputBox.InputText.IndexOfAny(rUHBvwwu75Tn9nAqTc.u.aph(139178).ToCharArray()) != -1)
				{
					System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.alv());
					QUADATIA.UI.Controls.AcceleratorManager.Enabled = true;
					return;
				}
				else
				{
					projPath = Document.EnvironmentSet.ProjectRoot + rUHBvwwu75Tn9nAqTc.u.aph(139202) + QUADATIA.UI.Controls.MyInputBox.InputText + rUHBvwwu75Tn9nAqTc.u.aph(139208);
					// A name whose project file already exists is refused rather than overwritten.
					if (File.Exists(projPath))
					{
						System.Windows.Forms.MessageBox.Show(System.String.Format(ElviTor.Properties.Resources.Np8impIv8r(), QUADATIA.UI.Controls.MyInputBox.InputText));
						QUADATIA.UI.Controls.AcceleratorManager.Enabled = true;
						return;
					}
					else
					{
						// The datum is cleared so the new project is created with an empty datum
						// name.
						Document.ProjectData.PosConvert.DatumName = string.Empty;

						Document.EnvironmentSet.ProjectName = QUADATIA.UI.Controls.MyInputBox.InputText;
						// ProjectName is assigned first, and ProjectPath and PointLibraryPath are
						// read after that assignment.
						Document.ProjectData.Create(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath, Document.ProjectData.PosConvert.DatumName);
						Document.EnvironmentSet.AddToProjectHistoryList(Document.EnvironmentSet.ProjectName);

						LoadProjectInfo();
					}
				}
			}

			QUADATIA.UI.Controls.AcceleratorManager.Enabled = true;
		}

		/// <summary>
		/// Loads the selected project's data, then creates a new project under a new name while
		/// that data is loaded.
		/// </summary>
		private void buttonImportResult_Click(object sender, System.EventArgs e)
		{
			if (listViewHistory.SelectedIndices.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.nYXikZeQTT());
				return;
			}

			// 先保存原工程
			Document.ProjectData.SaveProject();

			// Only the first selected item is used.
			string projNameOld = listViewHistory.Items[listViewHistory.SelectedIndices[0]].Text;

			string caption = ElviTor.Properties.Resources.alu() + rUHBvwwu75Tn9nAqTc.u.aph(139230) + projNameOld + rUHBvwwu75Tn9nAqTc.u.aph(139238) + ElviTor.Properties.Resources.IlWiu3f2kK();
			if (System.Windows.Forms.MessageBox.Show(caption, ElviTor.Properties.Resources.alt(), System.Windows.Forms.MessageBoxButtons.YesNo, 
				System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				return;
			}

			// 获取默认工程名
			QUADATIA.UI.Controls.AcceleratorManager.Enabled = false;
			DateTime t = DateTime.Now;
			string projName = t.Year.ToString() + t.Month.ToString().PadLeft(2, '0') + t.Day.ToString().PadLeft(2, '0');
			string projPath = Document.EnvironmentSet.ProjectRoot + rUHBvwwu75Tn9nAqTc.u.aph(139246) + projName + rUHBvwwu75Tn9nAqTc.u.aph(139252);

			if (File.Exists(projPath))
			{
				projName = projName + rUHBvwwu75Tn9nAqTc.u.aph(139274);
			}

			QUADATIA.UI.Controls.MyInputBox.CaptionText = ElviTor.Properties.Resources.ald();
			QUADATIA.UI.Controls.MyInputBox.InputText = projName;
			QUADATIA.UI.Controls.MyInputBox.InputType = 0;
			QUADATIA.UI.Controls.MyInputBox.Boss = this;
			if (QUADATIA.UI.Controls.MyInputBox.ShowDialog() == DialogResult.OK)
			{
				QUADATIA.UI.Controls.MyInputBox.InputText = QUADATIA.UI.Controls.MyInputBox.InputText.Trim();

				if (QUADATIA.UI.Controls.MyInputBox.InputText == string.Empty)
				{
					System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.scCiWJO3v5());
					QUADATIA.UI.Controls.AcceleratorManager.Enabled = true;
					return;
				}
				else if (QUADATIA.UI.Controls.MyInputBox.InputText.StartsWith(rUHBvwwu75Tn9nAqTc.u.aph(139280)) || QUADATIA.UI.Controls.MyInputBox.InputText.IndexOfAny(rUHBvwwu75Tn9nAqTc.u.aph(139286).ToCharArray()) != -1)
				{
					System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.alv());
					QUADATIA.UI.Controls.AcceleratorManager.Enabled = true;
					return;
				}
				else
				{
					projPath = Document.EnvironmentSet.ProjectRoot + rUHBvwwu75Tn9nAqTc.u.aph(139310) + QUADATIA.UI.Controls.MyInputBox.InputText + rUHBvwwu75Tn9nAqTc.u.aph(139316);

					// While the project file exists, the first two digits of a random number are
					// added and the box is shown again. For example, a seed of 81234 turns "A"
					// into "A81"; a one-digit number adds that one digit. Cancelling ends the
					// import.
					while (File.Exists(projPath))
					{
						System.Windows.Forms.MessageBox.Show(System.String.Format(ElviTor.Properties.Resources.Np8impIv8r(), QUADATIA.UI.Controls.MyInputBox.InputText));

						int nSeed = new Random(Environment.TickCount).Next();

						string s = nSeed.ToString();

						QUADATIA.UI.Controls.MyInputBox.InputText += (s.Length >= 2) ? s.Substring(0, 2) : s;

						QUADATIA.UI.Controls.MyInputBox.Boss = this;
						if (QUADATIA.UI.Controls.MyInputBox.ShowDialog() != DialogResult.OK)
						{
							QUADATIA.UI.Controls.AcceleratorManager.Enabled = true;
							return;
						}
						projPath = Document.EnvironmentSet.ProjectRoot + rUHBvwwu75Tn9nAqTc.u.aph(139338) + QUADATIA.UI.Controls.MyInputBox.InputText + rUHBvwwu75Tn9nAqTc.u.aph(139344);
					}

					string srcPath = Document.EnvironmentSet.ProjectRoot + rUHBvwwu75Tn9nAqTc.u.aph(139366) + projNameOld;
					// The source data file path comes from Document.GetPath on the source folder
					// plus a fixed suffix.
					string srcMDBPath = Document.GetPath(srcPath) + rUHBvwwu75Tn9nAqTc.u.aph(139372);

					// open
					bool rtv = Document.ProjectData.LoadProject(projNameOld, srcPath, srcMDBPath);

					// If the old project cannot be loaded, nothing is created and the current name
					// is left unchanged.
					if (!rtv)
					{
						System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.yjnivhgZGs());
						QUADATIA.UI.Controls.AcceleratorManager.Enabled = true;
						return;
					}

					Document.EnvironmentSet.ProjectName = QUADATIA.UI.Controls.MyInputBox.InputText.Trim();
					// DatumName is given the same trimmed input text as the project name.
					Document.ProjectData.PosConvert.DatumName = QUADATIA.UI.Controls.MyInputBox.InputText.Trim();
					Document.ProjectData.Create(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath, Document.ProjectData.PosConvert.DatumName);
					Document.EnvironmentSet.AddToProjectHistoryList(Document.EnvironmentSet.ProjectName);

					LoadProjectInfo();
				}
			}

			QUADATIA.UI.Controls.AcceleratorManager.Enabled = true;
		}

		/// <summary>
		/// Opens the selected project. If opening fails, the previous name is restored and that
		/// project is opened again, so the environment does not point at the failed one.
		/// </summary>
		private void buttonOpenProject_Click(object sender, System.EventArgs e)
		{
			if (listViewHistory.SelectedIndices.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.nYXikZeQTT());
				return;
			}

			// 先保存原工程
			Document.ProjectData.SaveProject();

			// Saved so it can be restored in the failure branch below.
			string strTmpName = Document.EnvironmentSet.ProjectName;

			Document.EnvironmentSet.ProjectName = listViewHistory.Items[listViewHistory.SelectedIndices[0]].Text;

			// open
			bool rtv = Document.ProjectData.Open(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath);

			if (rtv)
			{
				System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.iyPiGntjXp());
				Document.EnvironmentSet.AddToProjectHistoryList(Document.EnvironmentSet.ProjectName);

				LoadProjectInfo();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.UFai0gHEe6());
				Document.EnvironmentSet.ProjectName = strTmpName;

				Document.ProjectData.Open(Document.EnvironmentSet.ProjectName, Document.EnvironmentSet.ProjectPath, Document.EnvironmentSet.PointLibraryPath);
			}
		}

		/// <summary>
		/// With two-click activation, the first activation opens the selected project and sets
		/// runOnce. The next activation only clears runOnce, so a project opens on alternate
		/// activations.
		/// </summary>
		private void listViewHistory_ItemActivate(object sender, System.EventArgs e)
		{
			if (runOnce)
			{
				runOnce = false;
				return;
			}

			runOnce = true;
			buttonOpenProject_Click(buttonOpenProject, new System.EventArgs());
		}

		private void listViewHistory_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Deletes a project folder, offering a zip backup first, and drops its name from the
		/// history.
		/// </summary>
		private void buttonDeleteProject_Click(object sender, System.EventArgs e)
		{
			if (listViewHistory.SelectedIndices.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.nYXikZeQTT());
				return;
			}

			int selIndex = listViewHistory.SelectedIndices[0];
			string projName = listViewHistory.Items[selIndex].Text;

			// 当前工程不能删除
			if (projName == Document.EnvironmentSet.ProjectName)
			{
				System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.all());
				return;
			}

			string projPath = Document.EnvironmentSet.ProjectRoot + rUHBvwwu75Tn9nAqTc.u.aph(139388) + projName;
			DirectoryInfo di = new DirectoryInfo(projPath);

			// Yes deletes without a backup, No backs up and then deletes, and Cancel does nothing.
			// The second button, No, is the default.
			DialogResult result = System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.GM9Skx00Mx() + projName + ElviTor.Properties.Resources.mXySFqSRqc(), ElviTor.Properties.Resources.amc(), System.Windows.Forms.MessageBoxButtons.YesNoCancel,
				System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Cancel)
			{
				return;
			}

			// If the folder is already gone, nothing is deleted on disk, but the history entry is
			// still removed below.
			if (di.Exists)
			{
				// 删除前先备份
				if (result == DialogResult.No)
				{
					string backupDir = Document.EnvironmentSet.ProjectRoot + rUHBvwwu75Tn9nAqTc.u.aph(139394);
					// The backup folder is created on first use.
					if (!Directory.Exists(backupDir))
					{
						Directory.CreateDirectory(backupDir);
					}

					string backupPath = backupDir + rUHBvwwu75Tn9nAqTc.u.aph(139412) + projName + rUHBvwwu75Tn9nAqTc.u.aph(139418);
					// If a backup with that name exists, a month-and-day stamp such as 0307 is
					// added to the new name.
					if (File.Exists(backupPath))
					{
						DateTime t = DateTime.Now;
						string dateStamp = t.Month.ToString().PadLeft(2, '0') + t.Day.ToString().PadLeft(2, '0');
						backupPath = backupDir + rUHBvwwu75Tn9nAqTc.u.aph(139430) + projName + rUHBvwwu75Tn9nAqTc.u.aph(139436) + dateStamp + rUHBvwwu75Tn9nAqTc.u.aph(139442);
					}

					Program.ZipDirectory(projPath, backupPath, string.Empty);
				}

				// The delete is recursive, so the whole project folder and its contents go.
				di.Delete(true);
			}

			// Looks the history up by the DirectoryInfo name, which is the last segment of the
			// built path.
			int historyIndex = Document.EnvironmentSet.HistoryPrjList.IndexOf(di.Name);
			if (historyIndex != -1)
			{
				Document.EnvironmentSet.HistoryPrjList.RemoveAt(historyIndex);
			}

			// Refreshes the display, so the deleted project no longer appears in the list.
			LoadProjectInfo();
		}
	}
}
