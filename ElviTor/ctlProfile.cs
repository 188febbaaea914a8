/*
 * Edits a table of road profile control points and moves it between the table, comma-separated
 * text files and the shared road profile on Document.SurveySet. Each row holds five numbers, S, H,
 * i1, i2 and R, kept as text in a ListView. Row edits go through frmProfileEditor dialogs and
 * clear IsSaved; writing a file sets it again and records profileFilePath. btnSave first offers to
 * write unsaved rows, then hands that recorded path, not the table, to the survey set's
 * RoadProfile.LoadFile, so a file must be written or read before the profile is applied. The view
 * button instead parses the table straight into the control's own RoadProfile and shows it.
 */
using ElviTor.Properties;
using RoadAlgorithm;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
	/// <summary>
	/// Implements IClosecheckable through CloseCheck, which asks whether unsaved rows may be
	/// dropped; BtnReadProf calls it too before replacing the table.
	/// </summary>
	public class ctlProfile : UserControlEx, IClosecheckable
	{
		private IContainer components;

		private ListView listView;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader4;

		private ColumnHeader columnHeader5;

		private QUADATIAButton BtnDel;

		private QUADATIAButton BtnEdit;

		private QUADATIAButton BtnNew;

		private QUADATIAButton BtnInsert;

		private QUADATIAButton BtnReadProf;

		private QUADATIAButton BtnWriteProf;

		private QUADATIAButton BtnRoadStakeToEngineeringPoint;

		private QUADATIAButton btnSave;

		/// <summary>
		/// The control's own profile, separate from Document.SurveySet.RoadProfile; only the view
		/// button fills it, and it is the instance passed to frmShowProfile.
		/// </summary>
		public RoadProfile roadProfile
		{
			get
			{
				return this._roadProfile;
			}
			set
			{
				this._roadProfile = value;
			}
		}

		public ctlProfile()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// When the survey set has no stake road defined, the table is emptied so no rows are left
		/// from before; IsSaved is left as it is.
		/// </summary>
		protected override void Initialize()
		{
			if (!Document.SurveySet.IsStakeRoadDefined)
			{
				this.listView.Items.Clear();
			}
		}

		/// <summary>
		/// Appends the edited point at the end of the table. The five editor strings go in column
		/// order S, H, i1, i2, R, which every later parse reads as subitems 0 to 4. A cancelled
		/// dialog leaves the table and IsSaved untouched.
		/// </summary>
		private void BtnNew_Click(object S, EventArgs E)
		{
			frmProfileEditor frmProfileEditor = new frmProfileEditor();
			frmProfileEditor.Boss = this;
			if (frmProfileEditor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				ListViewItem listViewItem = new ListViewItem(frmProfileEditor.S);
				listViewItem.SubItems.Add(frmProfileEditor.H);
				listViewItem.SubItems.Add(frmProfileEditor.i1);
				listViewItem.SubItems.Add(frmProfileEditor.i2);
				listViewItem.SubItems.Add(frmProfileEditor.R);
				this.listView.Items.Add(listViewItem);
				this.IsSaved = false;
			}
		}

		private void BtnInsert_Click(object S, EventArgs E)
		{
			if (this.listView.SelectedIndices.Count > 0)
			{
				// Only the first selected index is used; the new row is inserted at that index, so
				// the selected row and all after it move down by one.
				int index = this.listView.SelectedIndices[0];
				frmProfileEditor frmProfileEditor = new frmProfileEditor();
				frmProfileEditor.Boss = this;
				if (frmProfileEditor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					ListViewItem listViewItem = new ListViewItem(frmProfileEditor.S);
					listViewItem.SubItems.Add(frmProfileEditor.H);
					listViewItem.SubItems.Add(frmProfileEditor.i1);
					listViewItem.SubItems.Add(frmProfileEditor.i2);
					listViewItem.SubItems.Add(frmProfileEditor.R);
					this.listView.Items.Insert(index, listViewItem);
					this.IsSaved = false;
				}
			}
			else
			{
				MessageBox.Show(Resources.请先选择桩号);
			}
		}

		private void BtnEdit_Click(object S, EventArgs E)
		{
			if (this.listView.SelectedIndices.Count > 0)
			{
				int index = this.listView.SelectedIndices[0];
				ListViewItem listViewItem = this.listView.Items[index];
				// The editor opens filled with the row's five texts.
				frmProfileEditor frmProfileEditor = new frmProfileEditor(listViewItem.SubItems[0].Text, listViewItem.SubItems[1].Text, listViewItem.SubItems[2].Text, listViewItem.SubItems[3].Text, listViewItem.SubItems[4].Text);
				frmProfileEditor.Boss = this;
				if (frmProfileEditor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The old row is removed and the new one inserted at the same index, so the
					// point keeps its place in the list; cancelling keeps the old row.
					this.listView.Items.RemoveAt(index);
					ListViewItem listViewItem2 = new ListViewItem(frmProfileEditor.S);
					listViewItem2.SubItems.Add(frmProfileEditor.H);
					listViewItem2.SubItems.Add(frmProfileEditor.i1);
					listViewItem2.SubItems.Add(frmProfileEditor.i2);
					listViewItem2.SubItems.Add(frmProfileEditor.R);
					this.listView.Items.Insert(index, listViewItem2);
					this.IsSaved = false;
				}
			}
			else
			{
				MessageBox.Show(Resources.请先选择桩号);
			}
		}

		private void BtnDel_Click(object S, EventArgs E)
		{
			if (this.listView.SelectedIndices.Count > 0)
			{
				if (MessageBox.Show(Resources.确认要删除选定的桩号, Resources.提示, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
				{
					// Only the first selected row is removed, and only after the user answers Yes.
					int index = this.listView.SelectedIndices[0];
					this.listView.Items.RemoveAt(index);
					this.IsSaved = false;
				}
			}
			else
			{
				MessageBox.Show(Resources.请先选择桩号, Resources.提示, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		private void BtnWriteProf_Click(object S, EventArgs E)
		{
			if (this.listView.Items.Count > 0)
			{
				FileDialogResult fileDialogResult = new FileDialogResult();
				if (Document.SelectFile(this, false, Resources.文本文件_txt__txt, Resources.文本文件扩展名, ref fileDialogResult) == System.Windows.Forms.DialogResult.OK)
				{
					StreamWriter streamWriter = new StreamWriter(fileDialogResult.SelectedFileFullPath);
					// The path is kept so btnSave can later load this file into the survey set.
					this.profileFilePath = fileDialogResult.SelectedFileFullPath;
					int count = this.listView.Items.Count;
					ProfileData[] array = new ProfileData[count];
					for (int i = 0; i < count; i++)
					{
						ListViewItem listViewItem = this.listView.Items[i];
						array[i].S = this.MydoubleParse(listViewItem.SubItems[0].Text);
						array[i].H = this.MydoubleParse(listViewItem.SubItems[1].Text);
						array[i].i1 = this.MydoubleParse(listViewItem.SubItems[2].Text);
						array[i].i2 = this.MydoubleParse(listViewItem.SubItems[3].Text);
						array[i].R = this.MydoubleParse(listViewItem.SubItems[4].Text);
					}
					streamWriter.WriteLine("S,H,i1,i2,R");
					int num = count - 1;
					for (int j = 0; j <= num; j++)
					{
						// Numbers are written and read back with the invariant culture, so the
						// commas only ever separate the fields.
						streamWriter.WriteLine(array[j].S.ToString(CultureInfo.InvariantCulture) + "," + array[j].H.ToString(CultureInfo.InvariantCulture) + "," + array[j].i1.ToString(CultureInfo.InvariantCulture) + "," + array[j].i2.ToString(CultureInfo.InvariantCulture) + "," + array[j].R.ToString(CultureInfo.InvariantCulture));
					}
					streamWriter.Close();
					MessageBox.Show(Resources.保存路基平纵断面控制点成功);
					// Only a completed write marks the table saved, which is what CloseCheck reads
					// back after calling this handler.
					this.IsSaved = true;
				}
			}
			else
			{
				MessageBox.Show(Resources.列表为空_请读取或手工输入);
			}
		}

		/// <summary>
		/// Turns a cell's text into a number: the empty string gives 0.0, and any other text goes
		/// to double.Parse with the current culture, which throws on text it cannot read.
		/// </summary>
		public double MydoubleParse(string str)
		{
			double result;
			if (str == "")
			{
				result = 0.0;
			}
			else
			{
				result = double.Parse(str);
			}
			return result;
		}

		private void btnSave_Click(object S, EventArgs E)
		{
			// The save offer needs at least two rows and unsaved changes; the prompt has only an
			// OK button, and the write below runs when it returns OK.
			if (this.listView.Items.Count > 1 && !this.IsSaved)
			{
				System.Windows.Forms.DialogResult dialogResult = MessageBox.Show(Resources.数据已经修改_是否要保存, Resources.提示, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if (System.Windows.Forms.DialogResult.OK == dialogResult)
				{
					FileDialogResult fileDialogResult = new FileDialogResult();
					System.Windows.Forms.DialogResult dialogResult2 = Document.SelectFile(this, false, Resources.文本文件_txt__txt, Resources.文本文件扩展名, ref fileDialogResult);
					if (dialogResult2 == System.Windows.Forms.DialogResult.OK)
					{
						StreamWriter streamWriter = new StreamWriter(fileDialogResult.SelectedFileFullPath);
						this.profileFilePath = fileDialogResult.SelectedFileFullPath;
						int count = this.listView.Items.Count;
						ProfileData[] array = new ProfileData[count];
						for (int i = 0; i < count; i++)
						{
							ListViewItem listViewItem = this.listView.Items[i];
							array[i].S = this.MydoubleParse(listViewItem.SubItems[0].Text);
							array[i].H = this.MydoubleParse(listViewItem.SubItems[1].Text);
							array[i].i1 = this.MydoubleParse(listViewItem.SubItems[2].Text);
							array[i].i2 = this.MydoubleParse(listViewItem.SubItems[3].Text);
							array[i].R = this.MydoubleParse(listViewItem.SubItems[4].Text);
						}
						streamWriter.WriteLine("S,H,i1,i2,R");
						int num = count - 1;
						for (int j = 0; j <= num; j++)
						{
							streamWriter.WriteLine(array[j].S.ToString(CultureInfo.InvariantCulture) + "," + array[j].H.ToString(CultureInfo.InvariantCulture) + "," + array[j].i1.ToString(CultureInfo.InvariantCulture) + "," + array[j].i2.ToString(CultureInfo.InvariantCulture) + "," + array[j].R.ToString(CultureInfo.InvariantCulture));
						}
						streamWriter.Close();
						this.IsSaved = true;
					}
				}
			}
			// LoadFile receives profileFilePath, the last path this control read or wrote, rather
			// than the rows in the table.
			if (this.listView.Items.Count > 1)
			{
				if (Document.SurveySet.RoadProfile.LoadFile(this.profileFilePath))
				{
					Document.SurveySet.RoadProfileFilePath = this.profileFilePath;
					// After a successful load, the height at the survey set's sampling station is
					// written by reference into the staking point's h, and the stake road is then
					// marked defined.
					Document.SurveySet.RoadProfile.GetHeightAtL(Document.SurveySet.RoadStakePtSamplingStation, ref Document.SurveySet.StakingPointRoad.Xyh.h);
					Document.SurveySet.IsStakeRoadDefined = true;
					MessageBox.Show(Resources.成功设置路基平纵断面控制点);
				}
				else
				{
					// A false from LoadFile only shows a message; IsStakeRoadDefined and
					// RoadProfileFilePath keep their earlier values.
					MessageBox.Show("控制点坡度解算出错，控制点(临时值或文件)设置不正确|需要重新检查");
				}
			}
			else if (this.listView.Items.Count == 1)
			{
				// One row gets the message asking for at least two control points; no rows get the
				// empty-table message.
				MessageBox.Show(Resources.控制点数至少为2个点 + Environment.NewLine + Resources.高程反算也称陡坡线计算);
			}
			else
			{
				MessageBox.Show(Resources.列表为空_请读取或手工输入 + Environment.NewLine + Resources.高程反算也称陡坡线计算);
			}
		}

		/// <summary>
		/// Needs at least two rows. Parses the table, not any file, into the control's own
		/// roadProfile, calls MakeJDData on it and shows the result modally in frmShowProfile;
		/// Document.SurveySet is not changed here.
		/// </summary>
		private void BtnRoadStakeToEngineeringPoint_Click(object S, EventArgs E)
		{
			if (this.listView.Items.Count > 1)
			{
				int count = this.listView.Items.Count;
				ProfileData[] profData = new ProfileData[count];
				for (int i = 0; i < count; i++)
				{
					ListViewItem listViewItem = this.listView.Items[i];
					profData[i].S = this.MydoubleParse(listViewItem.SubItems[0].Text);
					profData[i].H = this.MydoubleParse(listViewItem.SubItems[1].Text);
					profData[i].i1 = this.MydoubleParse(listViewItem.SubItems[2].Text);
					profData[i].i2 = this.MydoubleParse(listViewItem.SubItems[3].Text);
					profData[i].R = this.MydoubleParse(listViewItem.SubItems[4].Text);
				}
				this.roadProfile.ProfData = profData;
				this.roadProfile.MakeJDData();
				frmShowProfile frmShowProfile = new frmShowProfile();
				frmShowProfile.roadProfile = this.roadProfile;
				frmShowProfile.Boss = this;
				frmShowProfile.ShowDialog();
			}
			else
			{
				MessageBox.Show(Resources.控制点数至少为2个点, Resources.提示, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Replaces the table with a file's rows; if the table has rows and CloseCheck returns
		/// false, the handler returns before any dialog.
		/// </summary>
		private void BtnReadProf_Click(object S, EventArgs E)
		{
			try
			{
				if (this.listView.Items.Count > 0 && !this.CloseCheck())
				{
					return;
				}
				FileDialogResult fileDialogResult = new FileDialogResult();
				if (Document.SelectFile(this, true, Resources.文本文件_txt__txt, Resources.文本文件扩展名, ref fileDialogResult) == System.Windows.Forms.DialogResult.OK)
				{
					// A first pass only counts lines so the array can be sized as that count minus
					// the header line; a second reader then skips the header and parses each line.
					int lineCount = 0;
					string text;
					StreamReader streamReader = new StreamReader(fileDialogResult.SelectedFileFullPath);
					this.profileFilePath = fileDialogResult.SelectedFileFullPath;
					while (!streamReader.EndOfStream)
					{
						text = streamReader.ReadLine();
						lineCount++;
					}
					streamReader.Close();
					// An empty file gives a length of -1, which throws and ends in the catch's
					// message.
					ProfileData[] array = new ProfileData[lineCount - 1];
					streamReader = new StreamReader(fileDialogResult.SelectedFileFullPath);
					text = streamReader.ReadLine();
					for (int i = 0; i < lineCount - 1; i++)
					{
						text = streamReader.ReadLine();
						// Each line is split on commas and fields 0 to 4 are parsed with the
						// invariant culture; a short line or unreadable number throws before the
						// table is cleared, so the old rows stay.
						string[] fields = text.Split(new char[]
						{
							','
						});
						array[i].S = double.Parse(fields[0], CultureInfo.InvariantCulture);
						array[i].H = double.Parse(fields[1], CultureInfo.InvariantCulture);
						array[i].i1 = double.Parse(fields[2], CultureInfo.InvariantCulture);
						array[i].i2 = double.Parse(fields[3], CultureInfo.InvariantCulture);
						array[i].R = double.Parse(fields[4], CultureInfo.InvariantCulture);
					}
					streamReader.Close();
					// The table is cleared only after the whole file has parsed, and the numbers
					// are shown with the current culture's ToString, the format MydoubleParse
					// reads back.
					this.listView.Items.Clear();
					for (int j = 0; j < array.Length; j++)
					{
						ListViewItem listViewItem = new ListViewItem(array[j].S.ToString());
						listViewItem.SubItems.Add(array[j].H.ToString());
						listViewItem.SubItems.Add(array[j].i1.ToString());
						listViewItem.SubItems.Add(array[j].i2.ToString());
						listViewItem.SubItems.Add(array[j].R.ToString());
						this.listView.Items.Add(listViewItem);
					}
				}
			}
			catch
			{
				MessageBox.Show(Resources.读取所选文件出错);
			}
		}

		/// <summary>
		/// When the control has no parent, its child controls are removed before the base paint
		/// runs.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (base.Parent == null)
			{
				base.Controls.Clear();
			}
			base.OnPaint(e);
		}

		/// <summary>
		/// Binds keys to buttons and their handlers through the base class; both D and Delete reach
		/// BtnDel_Click.
		/// </summary>
		protected override void RegistAccelerator()
		{
			base.AddKey(this.BtnNew, Keys.A, new EventHandler(this.BtnNew_Click), Resources.新建);
			base.AddKey(this.BtnDel, Keys.D, new EventHandler(this.BtnDel_Click), Resources.删除);
			base.AddKey(this.BtnDel, Keys.Delete, new EventHandler(this.BtnDel_Click), Resources.删除);
			base.AddKey(this.BtnEdit, Keys.E, new EventHandler(this.BtnEdit_Click), Resources.编辑);
			base.AddKey(this.BtnInsert, Keys.I, new EventHandler(this.BtnInsert_Click), Resources.插入);
			base.AddKey(this.BtnReadProf, Keys.L, new EventHandler(this.BtnReadProf_Click), Resources.读取);
			base.AddKey(this.BtnWriteProf, Keys.S, new EventHandler(this.BtnWriteProf_Click), Resources.保存);
			base.AddKey(this.BtnRoadStakeToEngineeringPoint, Keys.V, new EventHandler(this.BtnRoadStakeToEngineeringPoint_Click), Resources.查看);
			base.AddKey(this.btnSave, Keys.L, new EventHandler(this.btnSave_Click));
		}

		/// <summary>
		/// Returns false only when the user cancels, here or in the file dialog. Yes writes the rows
		/// through the file-save path, and No discards them. Otherwise the caller may go on.
		/// </summary>
		public bool CloseCheck()
		{
			bool result;
			if (this.listView.Items.Count > 0 && !this.IsSaved)
			{
				System.Windows.Forms.DialogResult dialogResult = MessageBox.Show(Resources.当前断面路线未保存_是否保存, Resources.提示, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (System.Windows.Forms.DialogResult.Yes == dialogResult)
				{
					EventArgs e = new EventArgs();
					this.BtnWriteProf_Click(this, e);
					result = this.IsSaved;
				}
				else if (System.Windows.Forms.DialogResult.No == dialogResult)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = true;
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The five columns are added in the order the handlers read as subitems 0 to 4, and each
		/// button's Click is wired to its handler; texts, sizes and images come from the control's
		/// resources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ctlProfile));
			this.listView = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader5 = new ColumnHeader();
			this.BtnDel = new QUADATIAButton(this.components);
			this.BtnEdit = new QUADATIAButton(this.components);
			this.BtnInsert = new QUADATIAButton(this.components);
			this.BtnNew = new QUADATIAButton(this.components);
			this.BtnReadProf = new QUADATIAButton(this.components);
			this.BtnWriteProf = new QUADATIAButton(this.components);
			this.BtnRoadStakeToEngineeringPoint = new QUADATIAButton(this.components);
			this.btnSave = new QUADATIAButton(this.components);
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.listView, "listView");
			ListView.ColumnHeaderCollection columns = this.listView.Columns;
			ColumnHeader[] value = new ColumnHeader[]
			{
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5
			};
			columns.AddRange(value);
			this.listView.FullRowSelect = true;
			this.listView.Name = "listView";
			this.listView.View = View.Details;
			componentResourceManager.ApplyResources(this.columnHeader1, "columnHeader1");
			componentResourceManager.ApplyResources(this.columnHeader2, "columnHeader2");
			componentResourceManager.ApplyResources(this.columnHeader3, "columnHeader3");
			componentResourceManager.ApplyResources(this.columnHeader4, "columnHeader4");
			componentResourceManager.ApplyResources(this.columnHeader5, "columnHeader5");
			componentResourceManager.ApplyResources(this.BtnDel, "BtnDel");
			this.BtnDel.AsSwitch = false;
			this.BtnDel.ButtonBackground = (Image)componentResourceManager.GetObject("BtnDel.ButtonBackground");
			this.BtnDel.ButtonBorder = true;
			this.BtnDel.ButtonBorderColor = Color.Gray;
			this.BtnDel.ButtonBorderPressedColor = Color.Black;
			this.BtnDel.ButtonBorderWidth = 1;
			this.BtnDel.ButtonPressedColor = Color.LightBlue;
			this.BtnDel.ButtonTransparanceBackground = false;
			this.BtnDel.Checked = false;
			this.BtnDel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.BtnDel.FlatApperance = false;
			this.BtnDel.ForeColor = Color.Black;
			this.BtnDel.Name = "BtnDel";
			this.BtnDel.Click += new EventHandler(this.BtnDel_Click);
			componentResourceManager.ApplyResources(this.BtnEdit, "BtnEdit");
			this.BtnEdit.AsSwitch = false;
			this.BtnEdit.ButtonBackground = (Image)componentResourceManager.GetObject("BtnEdit.ButtonBackground");
			this.BtnEdit.ButtonBorder = true;
			this.BtnEdit.ButtonBorderColor = Color.Gray;
			this.BtnEdit.ButtonBorderPressedColor = Color.Black;
			this.BtnEdit.ButtonBorderWidth = 1;
			this.BtnEdit.ButtonPressedColor = Color.LightBlue;
			this.BtnEdit.ButtonTransparanceBackground = false;
			this.BtnEdit.Checked = false;
			this.BtnEdit.DialogResult = System.Windows.Forms.DialogResult.None;
			this.BtnEdit.FlatApperance = false;
			this.BtnEdit.ForeColor = Color.Black;
			this.BtnEdit.Name = "BtnEdit";
			this.BtnEdit.Click += new EventHandler(this.BtnEdit_Click);
			componentResourceManager.ApplyResources(this.BtnInsert, "BtnInsert");
			this.BtnInsert.AsSwitch = false;
			this.BtnInsert.ButtonBackground = (Image)componentResourceManager.GetObject("BtnInsert.ButtonBackground");
			this.BtnInsert.ButtonBorder = true;
			this.BtnInsert.ButtonBorderColor = Color.Gray;
			this.BtnInsert.ButtonBorderPressedColor = Color.Black;
			this.BtnInsert.ButtonBorderWidth = 1;
			this.BtnInsert.ButtonPressedColor = Color.LightBlue;
			this.BtnInsert.ButtonTransparanceBackground = false;
			this.BtnInsert.Checked = false;
			this.BtnInsert.DialogResult = System.Windows.Forms.DialogResult.None;
			this.BtnInsert.FlatApperance = false;
			this.BtnInsert.ForeColor = Color.Black;
			this.BtnInsert.Name = "BtnInsert";
			this.BtnInsert.Click += new EventHandler(this.BtnInsert_Click);
			componentResourceManager.ApplyResources(this.BtnNew, "BtnNew");
			this.BtnNew.AsSwitch = false;
			this.BtnNew.ButtonBackground = (Image)componentResourceManager.GetObject("BtnNew.ButtonBackground");
			this.BtnNew.ButtonBorder = true;
			this.BtnNew.ButtonBorderColor = Color.Gray;
			this.BtnNew.ButtonBorderPressedColor = Color.Black;
			this.BtnNew.ButtonBorderWidth = 1;
			this.BtnNew.ButtonPressedColor = Color.LightBlue;
			this.BtnNew.ButtonTransparanceBackground = false;
			this.BtnNew.Checked = false;
			this.BtnNew.DialogResult = System.Windows.Forms.DialogResult.None;
			this.BtnNew.FlatApperance = false;
			this.BtnNew.ForeColor = Color.Black;
			this.BtnNew.Name = "BtnNew";
			this.BtnNew.Click += new EventHandler(this.BtnNew_Click);
			componentResourceManager.ApplyResources(this.BtnReadProf, "BtnReadProf");
			this.BtnReadProf.AsSwitch = false;
			this.BtnReadProf.ButtonBackground = (Image)componentResourceManager.GetObject("BtnReadProf.ButtonBackground");
			this.BtnReadProf.ButtonBorder = true;
			this.BtnReadProf.ButtonBorderColor = Color.Gray;
			this.BtnReadProf.ButtonBorderPressedColor = Color.Black;
			this.BtnReadProf.ButtonBorderWidth = 1;
			this.BtnReadProf.ButtonPressedColor = Color.LightBlue;
			this.BtnReadProf.ButtonTransparanceBackground = false;
			this.BtnReadProf.Checked = false;
			this.BtnReadProf.DialogResult = System.Windows.Forms.DialogResult.None;
			this.BtnReadProf.FlatApperance = false;
			this.BtnReadProf.ForeColor = Color.Black;
			this.BtnReadProf.Name = "BtnReadProf";
			this.BtnReadProf.Click += new EventHandler(this.BtnReadProf_Click);
			componentResourceManager.ApplyResources(this.BtnWriteProf, "BtnWriteProf");
			this.BtnWriteProf.AsSwitch = false;
			this.BtnWriteProf.ButtonBackground = (Image)componentResourceManager.GetObject("BtnWriteProf.ButtonBackground");
			this.BtnWriteProf.ButtonBorder = true;
			this.BtnWriteProf.ButtonBorderColor = Color.Gray;
			this.BtnWriteProf.ButtonBorderPressedColor = Color.Black;
			this.BtnWriteProf.ButtonBorderWidth = 1;
			this.BtnWriteProf.ButtonPressedColor = Color.LightBlue;
			this.BtnWriteProf.ButtonTransparanceBackground = false;
			this.BtnWriteProf.Checked = false;
			this.BtnWriteProf.DialogResult = System.Windows.Forms.DialogResult.None;
			this.BtnWriteProf.FlatApperance = false;
			this.BtnWriteProf.ForeColor = Color.Black;
			this.BtnWriteProf.Name = "BtnWriteProf";
			this.BtnWriteProf.Click += new EventHandler(this.BtnWriteProf_Click);
			componentResourceManager.ApplyResources(this.BtnRoadStakeToEngineeringPoint, "BtnRoadStakeToEngineeringPoint");
			this.BtnRoadStakeToEngineeringPoint.AsSwitch = false;
			this.BtnRoadStakeToEngineeringPoint.ButtonBackground = (Image)componentResourceManager.GetObject("BtnRoadStakeToEngineeringPoint.ButtonBackground");
			this.BtnRoadStakeToEngineeringPoint.ButtonBorder = true;
			this.BtnRoadStakeToEngineeringPoint.ButtonBorderColor = Color.Gray;
			this.BtnRoadStakeToEngineeringPoint.ButtonBorderPressedColor = Color.Black;
			this.BtnRoadStakeToEngineeringPoint.ButtonBorderWidth = 1;
			this.BtnRoadStakeToEngineeringPoint.ButtonPressedColor = Color.LightBlue;
			this.BtnRoadStakeToEngineeringPoint.ButtonTransparanceBackground = false;
			this.BtnRoadStakeToEngineeringPoint.Checked = false;
			this.BtnRoadStakeToEngineeringPoint.DialogResult = System.Windows.Forms.DialogResult.None;
			this.BtnRoadStakeToEngineeringPoint.FlatApperance = false;
			this.BtnRoadStakeToEngineeringPoint.ForeColor = Color.Black;
			this.BtnRoadStakeToEngineeringPoint.Name = "BtnRoadStakeToEngineeringPoint";
			this.BtnRoadStakeToEngineeringPoint.Click += new EventHandler(this.BtnRoadStakeToEngineeringPoint_Click);
			componentResourceManager.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.AsSwitch = false;
			this.btnSave.BackColor = Color.White;
			this.btnSave.ButtonBackground = (Image)componentResourceManager.GetObject("btnSave.ButtonBackground");
			this.btnSave.ButtonBorder = true;
			this.btnSave.ButtonBorderColor = Color.Gray;
			this.btnSave.ButtonBorderPressedColor = Color.Black;
			this.btnSave.ButtonBorderWidth = 1;
			this.btnSave.ButtonPressedColor = Color.LightBlue;
			this.btnSave.ButtonTransparanceBackground = false;
			this.btnSave.Checked = false;
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSave.FlatApperance = false;
			this.btnSave.ForeColor = SystemColors.ControlLight;
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			componentResourceManager.ApplyResources(this, "$this");
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.BtnDel);
			base.Controls.Add(this.BtnEdit);
			base.Controls.Add(this.BtnInsert);
			base.Controls.Add(this.BtnNew);
			base.Controls.Add(this.BtnReadProf);
			base.Controls.Add(this.BtnWriteProf);
			base.Controls.Add(this.BtnRoadStakeToEngineeringPoint);
			base.Controls.Add(this.listView);
			base.Name = "ctlProfile";
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Starts true so a fresh, empty table needs no save prompt; edits set it false and a
		/// completed file write sets it true.
		/// </summary>
		public bool IsSaved = true;

		/// <summary>
		/// Last file path read or written here; btnSave passes it to LoadFile and stores it as the
		/// survey set's profile path.
		/// </summary>
		private string profileFilePath = string.Empty;

		private RoadProfile _roadProfile = new RoadProfile();
	}
}
