/*
 * Lets the user enter a road centre line in one of two forms and view it in frmShowCenterLine. One
 * form is a list of intersection rows (name, S, X, Y, R, L1, L2); the other is a list of segment
 * rows (name, R1, R2, LS, direction) plus a start point, L0 and a start direction. Two overlapping
 * panels hold the lists, and btnSwitchToBigPicture.Checked, set by the two switch buttons, tells
 * every toolbar button and shortcut key which list to act on. Each list is edited through a modal
 * editor dialog, loaded from and saved to text files, and turned into a new
 * RoadAlgorithm.RoadAlignment for the viewer. IsSaved and IsBlockSaved track unsaved edits per
 * list, and CloseCheck uses them to offer a save before a load replaces rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.IO;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

using ElviTor.Properties;


namespace ElviTor
{
	/// <summary>
	/// Implements IClosecheckable through CloseCheck and overrides RegistAccelerator from
	/// UserControlEx to bind shortcut keys.
	/// </summary>
	public class ctlCenterLine : UserControlEx, IClosecheckable
	{
		private IContainer components = null;

		/// <summary>
		/// Intersection rows, shown in panel1; every handler reads a row's cells by position: name,
		/// S, X, Y, R, L1, L2.
		/// </summary>
		private ListView listViewJD;

		private ColumnHeader columnHeaderJD;

		private ColumnHeader columnHeaderX;

		private ColumnHeader columnHeaderY;

		private ColumnHeader columnHeaderS;

		private ColumnHeader columnHeaderR;

		private ColumnHeader columnHeaderL1;

		ColumnHeader columnHeaderL2;

		/// <summary>
		/// Segment rows, shown in panelEx1 next to the start-value boxes; cells are name, R1, R2,
		/// LS, direction.
		/// </summary>
		public ListView listViewBlock;

		private ColumnHeader columnHeaderSectionName;

		private ColumnHeader columnHeaderR1;

		private ColumnHeader columnHeaderR2;

		ColumnHeader columnHeaderLS;

		private ColumnHeader columnHeaderDirect;

		PanelEx panelEx1;

		PanelEx panel1;

		QUADATIAButton Control_btn_Save;

		QUADATIAButton Control_btn_Help;

		QUADATIAButton Control_btnInsertBlock;

		QUADATIAButton Control_btnDeleteBlock;

		QUADATIAButton Control_btnEdiltBlock;

		QUADATIAButton Control_btnDesignASection;

		QUADATIAButton Control_btnOutputJDdata;

		/// <summary>
		/// Holds the start direction as DMS text; Dms.FromString turns it into the number put into
		/// each section's aA and written to the segment file.
		/// </summary>
		private QUADATIATextBox quadaTiaTextDirect;

		private QUADATIATextBox quadaTiaTextL0;

		private QUADATIATextBox quadaTiaTextB;

		/// <summary>
		/// A, B and L0 are float boxes whose text is parsed with double.Parse when drawing and
		/// copied as typed into the segment file.
		/// </summary>
		private QUADATIATextBox quadaTiaTextA;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label label1;

		System.Windows.Forms.Label label5;

		private ImageButton btnSwitchToSmallPicture;
		private ImageButton btnSwitchToBigPicture;

		/// <summary>
		/// Exposes the alignment built by the last draw action; each draw replaces it with a fresh
		/// instance rather than adding to the old one.
		/// </summary>
		public RoadAlgorithm.RoadAlignment roadAlignment
		{
			get { return job; }
			set { job = value; }
		}

		/// <summary>
		/// Set to false by every add, insert, edit or delete of an intersection row, and set back
		/// to true by its save or load. CloseCheck reads it to decide whether to prompt before
		/// discarding rows.
		/// </summary>
		public bool IsSaved = true;
		/// <summary>
		/// The same for the segment rows, so saving or loading one list does not count as saving
		/// the other.
		/// </summary>
		public bool IsBlockSaved = true;
		/// <summary>
		/// Backing field for roadAlignment, an empty alignment until a draw action replaces it.
		/// </summary>
		private RoadAlgorithm.RoadAlignment job = new RoadAlgorithm.RoadAlignment();
		/// <summary>
		/// Both panels are placed at the same spot under the switch buttons, so only their Visible
		/// flags decide which list shows. Starting with panel1 visible matches
		/// btnSwitchToBigPicture starting checked, which the dispatchers read.
		/// </summary>
		public ctlCenterLine()
		{
			InitializeComponent();
			this.Width = 240;
			this.Height = 293;
			this.panel1.Top = 24;
			this.panel1.Left = 1;
			this.panelEx1.Top = 24;
			this.panelEx1.Left = 1;
			this.panelEx1.Visible = false;
			this.panel1.Visible = true;
			this.quadaTiaTextDirect.InputType = InputType.DMS;
		}


		/// <summary>
		/// Turns a list cell into a number for the intersection handlers. An empty cell counts as
		/// 0; any other text goes to double.Parse, which throws if the text is not a number.
		/// </summary>
		public double MydoubleParse(string str)
		{
			if (str == "")
			{
				return 0;
			}
			else
			{
				return double.Parse(str);
			}
		}

		/// <summary>
		/// Appends one intersection row. The editor receives the current row count, e.g. 4 when
		/// four rows exist, and its values are stored in the list's column order.
		/// </summary>
		private void Control_btnDesignByJDdata_Click(object sender, EventArgs e)//按交点绘制
		{
			int sNumber = listViewJD.Items.Count;

			frmCenterLineEditor form1 = new frmCenterLineEditor(sNumber);
			form1.Boss = this;
			if (form1.ShowDialog() == DialogResult.OK)
			{
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(form1.pointName);
				lvi.SubItems.Add(form1.S);
				lvi.SubItems.Add(form1.X);
				lvi.SubItems.Add(form1.Y);
				lvi.SubItems.Add(form1.R);
				lvi.SubItems.Add(form1.L1);
				lvi.SubItems.Add(form1.L2);
				listViewJD.Items.Add(lvi);
				IsSaved = false;
			}
		}

		private void Control_btnEditData_Click(object sender, EventArgs e)//编辑交点资料
		{
			if (listViewJD.SelectedIndices.Count > 0)
			{
				int selectItem = listViewJD.SelectedIndices[0];
				System.Windows.Forms.ListViewItem lvi = listViewJD.Items[selectItem];
				// The editor constructor takes its values as name, X, Y, S, R, L1, L2, so the
				// cells are passed in the order 0, 2, 3, 1, 4, 5, 6 rather than in column order.
				frmCenterLineEditor form1 = new frmCenterLineEditor(lvi.SubItems[0].Text, lvi.SubItems[2].Text, lvi.SubItems[3].Text, lvi.SubItems[1].Text, lvi.SubItems[4].Text, lvi.SubItems[5].Text, lvi.SubItems[6].Text);
				form1.Boss = this;

				if (form1.ShowDialog() == DialogResult.OK)
				{
					// Removing and reinserting at the same index keeps the row's position; on
					// Cancel the row is left untouched.
					listViewJD.Items.RemoveAt(selectItem);
					System.Windows.Forms.ListViewItem lvii = new System.Windows.Forms.ListViewItem(form1.pointName);
					lvii.SubItems.Add(form1.S);
					lvii.SubItems.Add(form1.X);
					lvii.SubItems.Add(form1.Y);
					lvii.SubItems.Add(form1.R);
					lvii.SubItems.Add(form1.L1);
					lvii.SubItems.Add(form1.L2);
					listViewJD.Items.Insert(selectItem, lvii);
					IsSaved = false;
				}
			}
			else
			{
				MessageBox.Show(Resources.SelectAItemFrist, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Inserts a new row above the first selected one.
		/// </summary>
		private void Control_btnInsertData_Click(object sender, EventArgs e)//在该行之前插入
		{
			if (listViewJD.SelectedIndices.Count > 0)
			{
				int selectItem = listViewJD.SelectedIndices[0];
				// The editor gets the selected index plus one: with the third row (index 2)
				// selected it gets 3, and the new row then takes index 2, pushing the selected row
				// down.
				frmCenterLineEditor form1 = new frmCenterLineEditor(selectItem + 1);
				form1.Boss = this;

				if (form1.ShowDialog() == DialogResult.OK)
				{
					System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(form1.pointName);
					lvi.SubItems.Add(form1.S);
					lvi.SubItems.Add(form1.X);
					lvi.SubItems.Add(form1.Y);
					lvi.SubItems.Add(form1.R);
					lvi.SubItems.Add(form1.L1);
					lvi.SubItems.Add(form1.L2);
					listViewJD.Items.Insert(selectItem, lvi);
					IsSaved = false;
				}
			}
			else
			{
				MessageBox.Show(Resources.SelectAItemFrist, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		private void Control_btnDeleteJDData_Click(object sender, EventArgs e)//删除该行
		{
			if (listViewJD.SelectedIndices.Count > 0)
			{
				if (MessageBox.Show(Resources.ConfirmDeleteSelectedItems, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// Only SelectedIndices[0] is removed, so when several rows are selected just
					// the first of them goes.
					int selectItem = listViewJD.SelectedIndices[0];
					listViewJD.Items.RemoveAt(selectItem);
					IsSaved = false;
				}
			}
			else
			{
				MessageBox.Show(Resources.SelectAItemFrist, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Builds a fresh alignment from all intersection rows and shows it. A non-numeric cell
		/// makes MydoubleParse throw out of this handler, while an empty cell becomes 0.
		/// </summary>
		private void Control_btnDesignByJDdatas_Click(object sender, EventArgs e)//按交点绘制路线
		{
			if (listViewJD.Items.Count > 0)
			{
				int number = listViewJD.Items.Count;
				RoadAlgorithm.JDData[] veJD = new RoadAlgorithm.JDData[number];
				for (int i = 0; i < number; i++)
				{
					System.Windows.Forms.ListViewItem lvi = listViewJD.Items[i];
					veJD[i].Name = lvi.SubItems[0].Text;
					veJD[i].S = MydoubleParse(lvi.SubItems[1].Text);
					veJD[i].X = MydoubleParse(lvi.SubItems[2].Text);
					veJD[i].Y = MydoubleParse(lvi.SubItems[3].Text);
					veJD[i].R = MydoubleParse(lvi.SubItems[4].Text);
					veJD[i].L1 = MydoubleParse(lvi.SubItems[5].Text);
					veJD[i].L2 = MydoubleParse(lvi.SubItems[6].Text);
				}
				// JDdata must be set before MakeJDData, and MakeAlignmentSections runs only after
				// MakeJDData returns true. A false from either one shows the same message and no
				// viewer.
				this.roadAlignment = new RoadAlgorithm.RoadAlignment();
				roadAlignment.JDdata = veJD;
				if (this.roadAlignment.MakeJDData() == true)
				{
					if (this.roadAlignment.MakeAlignmentSections() == true)
					{
						// The bounding box is set up after the sections exist and before the
						// viewer receives the alignment.
						this.roadAlignment.InitSectionBoundBox();

						// The wait cursor covers only the construction of the viewer form and is
						// reset before the modal ShowDialog.
						Cursor.Current = Cursors.WaitCursor;
						frmShowCenterLine form = new frmShowCenterLine();
						Cursor.Current = Cursors.Default;
						form.roadAlignment = this.roadAlignment;
						form.Boss = this;
						form.ShowDialog();
					}
					else
					{
						MessageBox.Show(Resources.ProblemCouldNotDone1, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					MessageBox.Show(Resources.ProblemCouldNotDone1, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				MessageBox.Show(Resources.NoJDdata, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

		}

		/// <summary>
		/// Saves the intersection rows: a header line, then one comma-separated line per row in the
		/// order name, X, Y, S, R, L1, L2, unlike the list's column order. The filter 0 branch of
		/// the import reads this order back.
		/// </summary>
		private void Control_btnOutputJDdataFile_Click(object sender, EventArgs e)//导出交点法路线
		{
			if (listViewJD.Items.Count > 0)
			{
				FileDialogResult fileDialogResult = new FileDialogResult();
				System.Windows.Forms.DialogResult result = Document.SelectFile(this, false, Resources.OpenOrCreateRoadFromJDFile, Resources.UiRoadFileFilter, ref fileDialogResult);
				if (result == DialogResult.OK)
				{
					System.IO.StreamWriter sw = new System.IO.StreamWriter(fileDialogResult.SelectedFileFullPath);
					int number = listViewJD.Items.Count;
					// Cells are parsed and reformatted rather than copied, so empty cells are
					// written as 0. For example, a row with name JD1, empty S, X 100, Y 200 and
					// the rest empty becomes JD1,100,200,0,0,0,0.
					RoadAlgorithm.JDData[] veJD = new RoadAlgorithm.JDData[number];
					for (int i = 0; i < number; i++)
					{
						System.Windows.Forms.ListViewItem lvi = listViewJD.Items[i];
						veJD[i].Name = lvi.SubItems[0].Text;
						veJD[i].S = MydoubleParse(lvi.SubItems[1].Text);
						veJD[i].X = MydoubleParse(lvi.SubItems[2].Text);
						veJD[i].Y = MydoubleParse(lvi.SubItems[3].Text);
						veJD[i].R = MydoubleParse(lvi.SubItems[4].Text);
						veJD[i].L1 = MydoubleParse(lvi.SubItems[5].Text);
						veJD[i].L2 = MydoubleParse(lvi.SubItems[6].Text);
					}

					sw.WriteLine("ElviTor;JDdata;1.0");
					for (int ijj = 0; ijj < number; ijj++)
					{
						sw.WriteLine(veJD[ijj].Name + "," + veJD[ijj].X + "," + veJD[ijj].Y + "," + veJD[ijj].S + "," + veJD[ijj].R + "," + veJD[ijj].L1 + "," + veJD[ijj].L2);
					}
					sw.Close();
					MessageBox.Show(Resources.OutputFileSucceeded);
					// IsSaved is set only after the file is closed; cancelling the dialog leaves
					// it unchanged, which CloseCheck relies on to learn whether the save happened.
					IsSaved = true;
				}
			}
			else
			{
				MessageBox.Show(Resources.NoJDdata, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

		}

		/// <summary>
		/// Replaces the intersection rows with rows read from a file. If rows already exist,
		/// CloseCheck may save them first, and a Cancel there aborts the load. Any exception in the
		/// block, from opening the file to parsing it, is caught and reported with ErrorInputFile.
		/// </summary>
		private void Control_btnInputJDdataFile_Click(object sender, EventArgs e)//导入交点法路线
		{
			try
			{
				if (listViewJD.Items.Count > 0 && !CloseCheck())
				{
					return;
				}

				FileDialogResult fileDialogResult = new FileDialogResult();
				System.Windows.Forms.DialogResult result = Document.SelectFile(this, true, Resources.OpenOrCreateRoadFromJDFile, Resources.UiRoadFileFilter, ref fileDialogResult);
				if (result == DialogResult.OK)
				{
					// The first pass counts only lines longer than 10 characters; e.g. a header
					// plus three data rows gives 4.
					int number = 0;
					string strs;
					string[] strss;
					System.IO.StreamReader sr = new System.IO.StreamReader(fileDialogResult.SelectedFileFullPath);
					while (!sr.EndOfStream)
					{
						strs = sr.ReadLine();
						if (strs.Length > 10)
						{
							number++;
						}
					}
					sr.Close();

					RoadAlgorithm.JDData[] veJD = null;
					// Filter index 0 is the comma layout this control writes. The first line is
					// taken as the header and skipped, so number - 1 rows are read, 3 in the
					// example above.
					if (fileDialogResult.SelectedFilterIndex == 0)
					{
						veJD = new RoadAlgorithm.JDData[number - 1];

						sr = new System.IO.StreamReader(fileDialogResult.SelectedFileFullPath);
						strs = sr.ReadLine();
						for (int i = 0; i < (number - 1); i++)
						{
							strs = sr.ReadLine();
							strss = strs.Split(',');
							veJD[i].Name = strss[0];
							veJD[i].X = Double.Parse(strss[1]);
							veJD[i].Y = Double.Parse(strss[2]);
							veJD[i].S = Double.Parse(strss[3]);
							veJD[i].R = Double.Parse(strss[4]);
							veJD[i].L1 = Double.Parse(strss[5]);
							veJD[i].L2 = Double.Parse(strss[6]);
						}
						sr.Close();
					}
					else if (fileDialogResult.SelectedFilterIndex == 1)
					{
						// Filter index 1 reads a file with no header, each row's fields separated
						// by single spaces in the order name, X, Y, L1, R, L2, with S set to 0.
						// Two spaces in a row give an empty field, which double.Parse rejects.
						veJD = new RoadAlgorithm.JDData[number];
						sr = new System.IO.StreamReader(fileDialogResult.SelectedFileFullPath);

						for (int i = 0; i < number; i++)
						{
							strs = sr.ReadLine();
							strss = strs.Split(' ');

							if (strs.Length >= 6)
							{
								veJD[i].Name = strss[0];
								veJD[i].X = Double.Parse(strss[1]);
								veJD[i].Y = Double.Parse(strss[2]);
								veJD[i].S = 0;
								veJD[i].R = Double.Parse(strss[4]);
								veJD[i].L1 = Double.Parse(strss[3]);
								veJD[i].L2 = Double.Parse(strss[5]);
							}
							else
							{
								// A line shorter than 6 characters takes no array slot: i is
								// stepped back so the next line fills the same slot.
								i--;
							}
						}
						sr.Close();
					}
					// The list is cleared only after the whole file has been parsed, so a file
					// that fails leaves the existing rows as they were.
					listViewJD.Items.Clear();
					for (int i = 0; i < veJD.Length; i++)
					{
						System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(veJD[i].Name);
						lvi.SubItems.Add(veJD[i].S.ToString());
						lvi.SubItems.Add(veJD[i].X.ToString());
						lvi.SubItems.Add(veJD[i].Y.ToString());
						lvi.SubItems.Add(veJD[i].R.ToString());
						lvi.SubItems.Add(veJD[i].L1.ToString());
						lvi.SubItems.Add(veJD[i].L2.ToString());
						listViewJD.Items.Add(lvi);
					}
					// Rows just loaded count as saved.
					IsSaved = true;
				}
			}
			catch
			{
				MessageBox.Show(Resources.ErrorInputFile);
			}
		}


		/// <summary>
		/// Appends one segment row; the dialog returns name, R1, R2, LS and direction as text,
		/// stored in that column order.
		/// </summary>
		private void Control_btnDesignByBlocks_Click(object sender, EventArgs e)//按分段绘制
		{
			frmCenterLineEditor2 form1 = new frmCenterLineEditor2();
			form1.Boss = this;
			if (form1.ShowDialog() == DialogResult.OK)
			{
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(form1.SectionName);
				lvi.SubItems.Add(form1.R1);
				lvi.SubItems.Add(form1.R2);
				lvi.SubItems.Add(form1.LS);
				lvi.SubItems.Add(form1.Direct);
				listViewBlock.Items.Add(lvi);
				IsBlockSaved = false;
			}
		}

		/// <summary>
		/// Inserts a new segment row above the first selected one, using an editor opened without
		/// values.
		/// </summary>
		private void Control_btnInputBlock_Click(object sender, EventArgs e)//插入分段
		{
			if (listViewBlock.SelectedIndices.Count > 0)
			{
				int selectItem = listViewBlock.SelectedIndices[0];
				frmCenterLineEditor2 form1 = new frmCenterLineEditor2();
				form1.Boss = this;
				if (form1.ShowDialog() == DialogResult.OK)
				{
					System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(form1.SectionName);
					lvi.SubItems.Add(form1.R1);
					lvi.SubItems.Add(form1.R2);
					lvi.SubItems.Add(form1.LS);
					lvi.SubItems.Add(form1.Direct);
					listViewBlock.Items.Insert(selectItem, lvi);
					IsBlockSaved = false;
				}
			}
			else
			{
				MessageBox.Show(Resources.SelectAItemFrist, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		private void Control_btnEdiltBlock_Click(object sender, EventArgs e)//编辑分段资料
		{
			if (listViewBlock.SelectedIndices.Count > 0)
			{
				int selectItem = listViewBlock.SelectedIndices[0];
				System.Windows.Forms.ListViewItem lvi = listViewBlock.Items[selectItem];
				// Unlike the intersection editor, this editor takes the cells in column order. The
				// row is then removed and reinserted at the same index.
				frmCenterLineEditor2 form1 = new frmCenterLineEditor2(lvi.SubItems[0].Text, lvi.SubItems[1].Text, lvi.SubItems[2].Text, lvi.SubItems[3].Text, lvi.SubItems[4].Text);
				form1.Boss = this;
				if (form1.ShowDialog() == DialogResult.OK)
				{
					listViewBlock.Items.RemoveAt(selectItem);
					System.Windows.Forms.ListViewItem lvii = new System.Windows.Forms.ListViewItem(form1.SectionName);
					lvii.SubItems.Add(form1.R1);
					lvii.SubItems.Add(form1.R2);
					lvii.SubItems.Add(form1.LS);
					lvii.SubItems.Add(form1.Direct);
					listViewBlock.Items.Insert(selectItem, lvii);
					IsBlockSaved = false;
				}
			}
			else
			{
				MessageBox.Show(Resources.SelectAItemFrist, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

		}

		private void Control_btnDeleteBlock_Click(object sender, EventArgs e)//删除选中行
		{
			if (listViewBlock.SelectedIndices.Count > 0)
			{
				if (MessageBox.Show(Resources.ConfirmDeleteSelectedItems, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// Removes only the first selected segment row, and only after the user
					// confirms.
					int selectItem = listViewBlock.SelectedIndices[0];
					listViewBlock.Items.RemoveAt(selectItem);
					IsBlockSaved = false;
				}
			}
			else
			{
				MessageBox.Show(Resources.SelectAItemFrist, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Builds a fresh alignment from the segment rows and shows it. It runs only when there are
		/// rows and the A, B and L0 boxes are not empty; the direction box is not checked here.
		/// </summary>
		private void Control_btnDesignASection_Click(object sender, EventArgs e)//绘制本段
		{
			if (listViewBlock.Items.Count > 0 && quadaTiaTextA.Text != "" && quadaTiaTextB.Text != "" && quadaTiaTextL0.Text != "")
			{
				// Any exception, e.g. a non-numeric radius or length, is swallowed and nothing is
				// shown.
				try
				{
					int number = listViewBlock.Items.Count;
					RoadAlgorithm.RoadSection[] road = new RoadAlgorithm.RoadSection[number];
					double A = double.Parse(quadaTiaTextA.Text);
					double B = double.Parse(quadaTiaTextB.Text);
					double L0 = double.Parse(quadaTiaTextL0.Text);
					double a = 0;
					Dms.FromString(quadaTiaTextDirect.Text, Dms.StringType.DMS, false, out a);
					for (int i = 0; i < number; i++)
					{
						road[i] = new RoadAlgorithm.RoadSection();
						System.Windows.Forms.ListViewItem lvi = listViewBlock.Items[i];
						road[i].Name = lvi.SubItems[0].Text;
						// Every section gets the same start values A, B, L0 and direction; only
						// the per-row fields differ.
						road[i].XA = A;
						road[i].YA = B;
						road[i].L0 = L0;
						road[i].aA = a;
						// A radius cell of ∞ means curvature 0; otherwise the curvature is the
						// radius's reciprocal, e.g. 250 gives 0.004.
						if (lvi.SubItems[1].Text == "∞")
						{
							road[i].KA = 0;
						}
						else
						{
							road[i].KA = 1 / double.Parse(lvi.SubItems[1].Text);
						}

						if (lvi.SubItems[2].Text == "∞")
						{
							road[i].KB = 0;

						}
						else
						{
							road[i].KB = 1 / double.Parse(lvi.SubItems[2].Text);
						}
						road[i].Length = double.Parse(lvi.SubItems[3].Text);
						// Only the exact text 左 gives Direction -1; any other text, including
						// empty, gives +1.
						if (lvi.SubItems[4].Text == "左")
						{
							road[i].Direction = -1;
						}
						else
						{
							road[i].Direction = 1;
						}
					}

					// Sections must be set before MakeSectionData and InitSectionBoundBox run, in
					// that order.
					this.roadAlignment = new RoadAlgorithm.RoadAlignment();
					this.roadAlignment.Sections = road;
					this.roadAlignment.MakeSectionData();
					this.roadAlignment.InitSectionBoundBox();

					Cursor.Current = Cursors.WaitCursor;
					frmShowCenterLine form = new frmShowCenterLine();
					Cursor.Current = Cursors.Default;
					form.roadAlignment = this.roadAlignment;
					form.Boss = this;
					form.ShowDialog();
				}
				catch
				{ }
			}
			else
			{
				MessageBox.Show(Resources.NoJDdata, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}


		/// <summary>
		/// Saves the segment file as four parts in order. First a header line, then a line with A,
		/// B, L0 and the direction as the number from Dms.FromString. Then a column-name line, and
		/// finally one comma-separated line per row.
		/// </summary>
		private void Control_btnOutputBlockFile_Click(object sender, EventArgs e)//导出分段法路线
		{
			if (listViewBlock.Items.Count > 0)
			{
				FileDialogResult fileDialogResult = new FileDialogResult();
				System.Windows.Forms.DialogResult result = Document.SelectFile(this, false, Resources.OpenOrCreateRoadFromBlockFile, Resources.UiRoadFileFilter, ref fileDialogResult);
				if (result == DialogResult.OK)
				{
					System.IO.StreamWriter sw = new System.IO.StreamWriter(fileDialogResult.SelectedFileFullPath);

					double a;
					Dms.FromString(quadaTiaTextDirect.Text, Dms.StringType.DMS, false, out a);
					sw.WriteLine("ElviTor;BlockRoad;1.0");
					// A, B and L0 are written as typed, but the direction is written as a number,
					// so the import has to turn it back into DMS text.
					sw.WriteLine(quadaTiaTextA.Text + "," + quadaTiaTextB.Text + "," + quadaTiaTextL0.Text + "," + a);
					sw.WriteLine("sectionName,R1,R2,ls,Direction");

					for (int i = 0; i < listViewBlock.Items.Count; i++)
					{
						System.Windows.Forms.ListViewItem lvi = listViewBlock.Items[i];

						string rr;
						string r1;

						// ∞ radii are written as Infinity, the form the import turns back into ∞.
						if (lvi.SubItems[1].Text == "∞")
						{
							r1 = "Infinity";
						}
						else
						{
							r1 = lvi.SubItems[1].Text;
						}

						if (lvi.SubItems[2].Text == "∞")
						{
							rr = "Infinity";
						}
						else
						{
							rr = lvi.SubItems[2].Text;
						}
						sw.WriteLine(lvi.SubItems[0].Text + "," + r1 + "," + rr + "," + lvi.SubItems[3].Text + "," + lvi.SubItems[4].Text);
					}
					sw.Close();
					MessageBox.Show(Resources.OutputFileSucceeded);
					// The flag is set only once the write has finished, so a cancelled dialog
					// leaves IsBlockSaved false for CloseCheck.
					IsBlockSaved = true;
				}
			}
			else
			{
				MessageBox.Show(Resources.NoJDdata);
			}

		}

		/// <summary>
		/// Loads a segment file in the layout the export writes. The CloseCheck prompt sits outside
		/// the try; inside it, any exception is swallowed without a message.
		/// </summary>
		private void Control_btnInputBlockFile_Click(object sender, EventArgs e)//导入分段法路线
		{
			if (listViewBlock.Items.Count > 0 && !CloseCheck())
			{
				return;
			}
			try
			{
				FileDialogResult fileDialogResult = new FileDialogResult();
				System.Windows.Forms.DialogResult result = Document.SelectFile(this, true, Resources.OpenOrCreateRoadFromBlockFile, Resources.UiRoadFileFilter, ref fileDialogResult);
				if (result == DialogResult.OK)
				{
					int number = 0;
					string strs;
					string[] strss;
					System.IO.StreamReader sr = new System.IO.StreamReader(fileDialogResult.SelectedFileFullPath);
					// This count includes every line, blank ones too. Three fixed lines plus 5
					// rows gives 8, and the loop below reads 8 - 3 = 5 rows.
					while (!sr.EndOfStream)
					{
						strs = sr.ReadLine();
						number++;
					}
					sr.Close();

					sr = new System.IO.StreamReader(fileDialogResult.SelectedFileFullPath);
					// The header line is skipped, and the second line sets the start boxes, with
					// the direction number shown again in DMS form.
					strs = sr.ReadLine();
					strs = sr.ReadLine();
					string[] s = strs.Split(',');
					quadaTiaTextA.Text = s[0];
					quadaTiaTextB.Text = s[1];
					quadaTiaTextL0.Text = s[2];
					double a = double.Parse(s[3]);
					quadaTiaTextDirect.Text = Dms.ToString(a, Dms.StringType.DMS, false, false);

					// The list is cleared before the rows are parsed. A row that fails therefore
					// leaves the start boxes updated and only the rows before it in the list.
					listViewBlock.Items.Clear();
					// Skips the column-name line.
					strs = sr.ReadLine();
					for (int i = 0; i < number - 3; i++)
					{
						strs = sr.ReadLine();
						strss = strs.Split(',');
						System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(strss[0]);
						// Infinity in the file becomes ∞ again, the text that the draw and export
						// handlers test for.
						if (strss[1] == "Infinity")
						{
							lvi.SubItems.Add("∞");
						}
						else
						{
							lvi.SubItems.Add(strss[1]);
						}
						if (strss[2] == "Infinity")
						{
							lvi.SubItems.Add("∞");
						}
						else
						{
							lvi.SubItems.Add(strss[2]);
						}
						lvi.SubItems.Add(strss[3]);
						lvi.SubItems.Add(strss[4]);
						listViewBlock.Items.Add(lvi);
					}
					sr.Close();
					IsBlockSaved = true;
				}
			}
			catch
			{ }

		}
		/// <summary>
		/// Shows the intersection panel. Each chained assignment sets Visible first and copies the
		/// same value into Checked, and btnSwitchToBigPicture.Checked is the flag every dispatcher
		/// below reads.
		/// </summary>
		private void viewSC_Click(object sender, EventArgs e)//查看交点
		{
			btnSwitchToSmallPicture.Checked = panelEx1.Visible = false;
			btnSwitchToBigPicture.Checked = panel1.Visible = true;
		}

		/// <summary>
		/// Shows the segment panel and clears btnSwitchToBigPicture.Checked, which sends the
		/// dispatchers to the segment handlers.
		/// </summary>
		private void viewFD_Click(object sender, EventArgs e)//查看分段
		{
			btnSwitchToSmallPicture.Checked = panelEx1.Visible = true;
			btnSwitchToBigPicture.Checked = panel1.Visible = false;
		}

		/// <summary>
		/// Returns false when the user picks Cancel on the save prompt. Yes saves whichever of
		/// the two lists has rows and returns true only if the save completed. No returns true and discards the changes.
		/// If there are no rows or nothing has changed, it returns true without asking.
		/// </summary>
		public bool CloseCheck()
		{
			// With both lists empty there is nothing to lose, so no prompt appears.
			if (this.listViewBlock.Items.Count > 0 || this.listViewJD.Items.Count > 0)
			{
				if (this.IsSaved == false || this.IsBlockSaved == false)
				{
					// Button2 makes No the default answer.
					DialogResult dr = MessageBox.Show(Resources.SaveFileOrNot, Resources.uiMsgBoxCaptionPrompt, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

					if (DialogResult.Yes == dr)
					{
						EventArgs e = new EventArgs();
						bool saved = true;
						// Each save reports success only through its flag, which it sets after
						// writing. If the intersection save dialog is cancelled, IsSaved stays
						// false and the result is false even when the segment save succeeds.
						if (this.listViewJD.Items.Count > 0)
						{
							Control_btnOutputJDdataFile_Click(this, e);
							saved = this.IsSaved;
						}
						// When both lists have rows, both save dialogs appear, even if only one
						// list has changes.
						if (this.listViewBlock.Items.Count > 0)
						{
							Control_btnOutputBlockFile_Click(this, e);
							saved = saved && this.IsBlockSaved;
						}
						return saved;
					}
					else if (DialogResult.No == dr)
					{
						return true;
					}
					else
						return false;
				}
			}

			return true;
		}

		protected override void RegistAccelerator()
		{
			// Each key is paired with the button whose Click runs the same dispatcher in
			// InitializeComponent. For example, E goes with Control_btnInsertBlock, whose click
			// runs EditItemDatas, and both D and Delete map to deletion.
			this.AddKey(this.Control_btn_Save, Keys.A, new EventHandler(ItemSectionAdd_Click), Resources.AddJD);
			this.AddKey(this.Control_btnDeleteBlock, Keys.D, new EventHandler(DeleteSelectedItems), Resources.DeleteSelectedItems);
			this.AddKey(this.Control_btnDeleteBlock, Keys.Delete, new EventHandler(DeleteSelectedItems), Resources.DeleteSelectedItems);
			this.AddKey(this.Control_btnInsertBlock, Keys.E, new EventHandler(EditItemDatas), Resources.ModifyJDdata);
			this.AddKey(this.Control_btnEdiltBlock, Keys.I, new EventHandler(ItemDataAdd_Click), Resources.InsertJD);
			// L and S act on the data of whichever panel is showing.
			this.AddKey(this.Control_btnOutputJDdata, Keys.L, new EventHandler(Control_btnInputFile_Click), Resources.ReadCenterlineFileForBlock);
			this.AddKey(this.Control_btn_Help, Keys.S, new EventHandler(Control_btnSaveFile02_Click), Resources.SavePropertiesRightBelow);
			this.AddKey(this.Control_btnDesignASection, Keys.V, new EventHandler(ItemFinish_Click), Resources.ViewTheCenterLine);
		}

		///按钮相关事件
		#region
		private void ItemSectionAdd_Click(object sender, EventArgs e)
		{
			// Each dispatcher in this region calls the intersection handler when
			// btnSwitchToBigPicture.Checked is true and the segment handler otherwise.
			if (this.btnSwitchToBigPicture.Checked)
			{
				this.Control_btnDesignByJDdata_Click(sender, e);
			}
			else
			{
				this.Control_btnDesignByBlocks_Click(sender, e);
			}
		}

		private void ItemDataAdd_Click(object sender, EventArgs e)
		{
			if (this.btnSwitchToBigPicture.Checked)
			{
				this.Control_btnInsertData_Click(sender, e);
			}
			else
			{
				this.Control_btnInputBlock_Click(sender, e);
			}
		}

		private void EditItemDatas(object sender, EventArgs e)
		{
			if (this.btnSwitchToBigPicture.Checked)
			{
				this.Control_btnEditData_Click(sender, e);
			}
			else
			{
				this.Control_btnEdiltBlock_Click(sender, e);
			}
		}

		private void DeleteSelectedItems(object sender, EventArgs e)
		{
			if (this.btnSwitchToBigPicture.Checked)
			{
				this.Control_btnDeleteJDData_Click(sender, e);
			}
			else
			{
				this.Control_btnDeleteBlock_Click(sender, e);
			}
		}

		private void Control_btnInputFile_Click(object sender, EventArgs e)//导入
		{
			if (this.btnSwitchToBigPicture.Checked)
			{
				// Only the visible panel's import runs, so its CloseCheck prompt depends on that
				// panel's list having rows, although CloseCheck itself then looks at both lists.
				this.Control_btnInputJDdataFile_Click(sender, e);
			}
			else
			{
				this.Control_btnInputBlockFile_Click(sender, e);
			}
		}
		private void Control_btnSaveFile02_Click(object sender, EventArgs e)
		{
			if ((this.btnSwitchToBigPicture.Checked))
			{
				this.Control_btnOutputJDdataFile_Click(sender, e);
			}
			else
			{
				this.Control_btnOutputBlockFile_Click(sender, e);
			}
		}

		private void ItemFinish_Click(object sender, EventArgs e)
		{
			if (this.btnSwitchToBigPicture.Checked)
			{
				this.Control_btnDesignByJDdatas_Click(sender, e);
			}
			else
			{
				this.Control_btnDesignASection_Click(sender, e);
			}
		}

		#endregion

		#region 组件设计器生成的代码
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The panels and buttons were constructed with this container, so disposing it
			// releases them before the base control is disposed.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// What each button does is decided by the Click wiring here, not by its name.
		/// Control_btn_Save adds a row and Control_btnEdiltBlock inserts one.
		/// Control_btnInsertBlock edits, Control_btnDeleteBlock deletes and Control_btnOutputJDdata
		/// loads a file. Control_btn_Help saves and Control_btnDesignASection shows the centre
		/// line, each through the dispatcher for the visible panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlCenterLine));
			this.listViewJD = new System.Windows.Forms.ListView();
			this.columnHeaderJD = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderS = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderX = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderY = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderR = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderL1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderL2 = new System.Windows.Forms.ColumnHeader();
			this.listViewBlock = new System.Windows.Forms.ListView();
			this.columnHeaderSectionName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderR1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderR2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLS = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDirect = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new QUADATIA.UI.Controls.PanelEx(this.components);
			this.Control_btnDeleteBlock = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.Control_btnInsertBlock = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.Control_btnEdiltBlock = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.Control_btn_Save = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.Control_btnOutputJDdata = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.Control_btn_Help = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.Control_btnDesignASection = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.panelEx1 = new QUADATIA.UI.Controls.PanelEx(this.components);
			this.quadaTiaTextDirect = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.quadaTiaTextL0 = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.quadaTiaTextB = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.quadaTiaTextA = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.btnSwitchToSmallPicture = new QUADATIA.UI.Controls.ImageButton();
			this.btnSwitchToBigPicture = new QUADATIA.UI.Controls.ImageButton();
			this.panel1.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewJD
			// 
			this.listViewJD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderJD,
            this.columnHeaderS,
            this.columnHeaderX,
            this.columnHeaderY,
            this.columnHeaderR,
            this.columnHeaderL1,
            this.columnHeaderL2});
			resources.ApplyResources(this.listViewJD, "listViewJD");
			this.listViewJD.FullRowSelect = true;
			this.listViewJD.Name = "listViewJD";
			this.listViewJD.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderJD
			// 
			resources.ApplyResources(this.columnHeaderJD, "columnHeaderJD");
			// 
			// columnHeaderS
			// 
			resources.ApplyResources(this.columnHeaderS, "columnHeaderS");
			// 
			// columnHeaderX
			// 
			resources.ApplyResources(this.columnHeaderX, "columnHeaderX");
			// 
			// columnHeaderY
			// 
			resources.ApplyResources(this.columnHeaderY, "columnHeaderY");
			// 
			// columnHeaderR
			// 
			resources.ApplyResources(this.columnHeaderR, "columnHeaderR");
			// 
			// columnHeaderL1
			// 
			resources.ApplyResources(this.columnHeaderL1, "columnHeaderL1");
			// 
			// columnHeaderL2
			// 
			resources.ApplyResources(this.columnHeaderL2, "columnHeaderL2");
			// 
			// listViewBlock
			// 
			this.listViewBlock.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSectionName,
            this.columnHeaderR1,
            this.columnHeaderR2,
            this.columnHeaderLS,
            this.columnHeaderDirect});
			this.listViewBlock.FullRowSelect = true;
			resources.ApplyResources(this.listViewBlock, "listViewBlock");
			this.listViewBlock.Name = "listViewBlock";
			this.listViewBlock.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderSectionName
			// 
			resources.ApplyResources(this.columnHeaderSectionName, "columnHeaderSectionName");
			// 
			// columnHeaderR1
			// 
			resources.ApplyResources(this.columnHeaderR1, "columnHeaderR1");
			// 
			// columnHeaderR2
			// 
			resources.ApplyResources(this.columnHeaderR2, "columnHeaderR2");
			// 
			// columnHeaderLS
			// 
			resources.ApplyResources(this.columnHeaderLS, "columnHeaderLS");
			// 
			// columnHeaderDirect
			// 
			resources.ApplyResources(this.columnHeaderDirect, "columnHeaderDirect");
			// 
			// panel1
			// 
			this.panel1.BoardColor = System.Drawing.Color.Black;
			this.panel1.BoardLine = true;
			this.panel1.Controls.Add(this.listViewJD);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// Control_btnDeleteBlock
			// 
			this.Control_btnDeleteBlock.AsSwitch = false;
			this.Control_btnDeleteBlock.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("Control_btnDeleteBlock.ButtonBackground")));
			this.Control_btnDeleteBlock.ButtonBorder = true;
			this.Control_btnDeleteBlock.ButtonBorderColor = System.Drawing.Color.Gray;
			this.Control_btnDeleteBlock.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.Control_btnDeleteBlock.ButtonBorderWidth = 1;
			this.Control_btnDeleteBlock.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.Control_btnDeleteBlock.ButtonTransparanceBackground = false;
			this.Control_btnDeleteBlock.Checked = false;
			this.Control_btnDeleteBlock.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Control_btnDeleteBlock.FlatApperance = false;
			this.Control_btnDeleteBlock.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.Control_btnDeleteBlock, "Control_btnDeleteBlock");
			this.Control_btnDeleteBlock.Name = "Control_btnDeleteBlock";
			this.Control_btnDeleteBlock.Click += new System.EventHandler(this.DeleteSelectedItems);
			// 
			// Control_btnInsertBlock
			// 
			this.Control_btnInsertBlock.AsSwitch = false;
			this.Control_btnInsertBlock.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("Control_btnInsertBlock.ButtonBackground")));
			this.Control_btnInsertBlock.ButtonBorder = true;
			this.Control_btnInsertBlock.ButtonBorderColor = System.Drawing.Color.Gray;
			this.Control_btnInsertBlock.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.Control_btnInsertBlock.ButtonBorderWidth = 1;
			this.Control_btnInsertBlock.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.Control_btnInsertBlock.ButtonTransparanceBackground = false;
			this.Control_btnInsertBlock.Checked = false;
			this.Control_btnInsertBlock.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Control_btnInsertBlock.FlatApperance = false;
			this.Control_btnInsertBlock.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.Control_btnInsertBlock, "Control_btnInsertBlock");
			this.Control_btnInsertBlock.Name = "Control_btnInsertBlock";
			this.Control_btnInsertBlock.Click += new System.EventHandler(this.EditItemDatas);
			// 
			// Control_btnEdiltBlock
			// 
			this.Control_btnEdiltBlock.AsSwitch = false;
			this.Control_btnEdiltBlock.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("Control_btnEdiltBlock.ButtonBackground")));
			this.Control_btnEdiltBlock.ButtonBorder = true;
			this.Control_btnEdiltBlock.ButtonBorderColor = System.Drawing.Color.Gray;
			this.Control_btnEdiltBlock.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.Control_btnEdiltBlock.ButtonBorderWidth = 1;
			this.Control_btnEdiltBlock.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.Control_btnEdiltBlock.ButtonTransparanceBackground = false;
			this.Control_btnEdiltBlock.Checked = false;
			this.Control_btnEdiltBlock.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Control_btnEdiltBlock.FlatApperance = false;
			this.Control_btnEdiltBlock.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.Control_btnEdiltBlock, "Control_btnEdiltBlock");
			this.Control_btnEdiltBlock.Name = "Control_btnEdiltBlock";
			this.Control_btnEdiltBlock.Click += new System.EventHandler(this.ItemDataAdd_Click);
			// 
			// Control_btn_Save
			// 
			this.Control_btn_Save.AsSwitch = false;
			this.Control_btn_Save.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("Control_btn_Save.ButtonBackground")));
			this.Control_btn_Save.ButtonBorder = true;
			this.Control_btn_Save.ButtonBorderColor = System.Drawing.Color.Gray;
			this.Control_btn_Save.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.Control_btn_Save.ButtonBorderWidth = 1;
			this.Control_btn_Save.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.Control_btn_Save.ButtonTransparanceBackground = false;
			this.Control_btn_Save.Checked = false;
			this.Control_btn_Save.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Control_btn_Save.FlatApperance = false;
			this.Control_btn_Save.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.Control_btn_Save, "Control_btn_Save");
			this.Control_btn_Save.Name = "Control_btn_Save";
			this.Control_btn_Save.Click += new System.EventHandler(this.ItemSectionAdd_Click);
			// 
			// Control_btnOutputJDdata
			// 
			this.Control_btnOutputJDdata.AsSwitch = false;
			this.Control_btnOutputJDdata.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("Control_btnOutputJDdata.ButtonBackground")));
			this.Control_btnOutputJDdata.ButtonBorder = true;
			this.Control_btnOutputJDdata.ButtonBorderColor = System.Drawing.Color.Gray;
			this.Control_btnOutputJDdata.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.Control_btnOutputJDdata.ButtonBorderWidth = 1;
			this.Control_btnOutputJDdata.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.Control_btnOutputJDdata.ButtonTransparanceBackground = false;
			this.Control_btnOutputJDdata.Checked = false;
			this.Control_btnOutputJDdata.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Control_btnOutputJDdata.FlatApperance = false;
			this.Control_btnOutputJDdata.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.Control_btnOutputJDdata, "Control_btnOutputJDdata");
			this.Control_btnOutputJDdata.Name = "Control_btnOutputJDdata";
			this.Control_btnOutputJDdata.Click += new System.EventHandler(this.Control_btnInputFile_Click);
			// 
			// Control_btn_Help
			// 
			this.Control_btn_Help.AsSwitch = false;
			this.Control_btn_Help.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("Control_btn_Help.ButtonBackground")));
			this.Control_btn_Help.ButtonBorder = true;
			this.Control_btn_Help.ButtonBorderColor = System.Drawing.Color.Gray;
			this.Control_btn_Help.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.Control_btn_Help.ButtonBorderWidth = 1;
			this.Control_btn_Help.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.Control_btn_Help.ButtonTransparanceBackground = false;
			this.Control_btn_Help.Checked = false;
			this.Control_btn_Help.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Control_btn_Help.FlatApperance = false;
			this.Control_btn_Help.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.Control_btn_Help, "Control_btn_Help");
			this.Control_btn_Help.Name = "Control_btn_Help";
			this.Control_btn_Help.Click += new System.EventHandler(this.Control_btnSaveFile02_Click);
			// 
			// Control_btnDesignASection
			// 
			this.Control_btnDesignASection.AsSwitch = false;
			this.Control_btnDesignASection.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("Control_btnDesignASection.ButtonBackground")));
			this.Control_btnDesignASection.ButtonBorder = true;
			this.Control_btnDesignASection.ButtonBorderColor = System.Drawing.Color.Gray;
			this.Control_btnDesignASection.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.Control_btnDesignASection.ButtonBorderWidth = 1;
			this.Control_btnDesignASection.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.Control_btnDesignASection.ButtonTransparanceBackground = false;
			this.Control_btnDesignASection.Checked = false;
			this.Control_btnDesignASection.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Control_btnDesignASection.FlatApperance = false;
			this.Control_btnDesignASection.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.Control_btnDesignASection, "Control_btnDesignASection");
			this.Control_btnDesignASection.Name = "Control_btnDesignASection";
			this.Control_btnDesignASection.Click += new System.EventHandler(this.ItemFinish_Click);
			// 
			// panelEx1
			// 
			this.panelEx1.BoardColor = System.Drawing.Color.Black;
			this.panelEx1.BoardLine = true;
			this.panelEx1.Controls.Add(this.quadaTiaTextDirect);
			this.panelEx1.Controls.Add(this.quadaTiaTextL0);
			this.panelEx1.Controls.Add(this.quadaTiaTextB);
			this.panelEx1.Controls.Add(this.listViewBlock);
			this.panelEx1.Controls.Add(this.quadaTiaTextA);
			this.panelEx1.Controls.Add(this.label4);
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Controls.Add(this.label3);
			this.panelEx1.Controls.Add(this.label2);
			this.panelEx1.Controls.Add(this.label5);
			resources.ApplyResources(this.panelEx1, "panelEx1");
			this.panelEx1.Name = "panelEx1";
			// 
			// quadaTiaTextDirect
			// 
			this.quadaTiaTextDirect.CaptionText = "";
			this.quadaTiaTextDirect.data = 0;
			this.quadaTiaTextDirect.InputType = QUADATIA.UI.InputType.DMS;
			resources.ApplyResources(this.quadaTiaTextDirect, "quadaTiaTextDirect");
			this.quadaTiaTextDirect.Name = "quadaTiaTextDirect";
			this.quadaTiaTextDirect.Tag = "Dms";
			// 
			// quadaTiaTextL0
			// 
			this.quadaTiaTextL0.CaptionText = "";
			this.quadaTiaTextL0.data = 0;
			this.quadaTiaTextL0.InputType = QUADATIA.UI.InputType.Float;
			resources.ApplyResources(this.quadaTiaTextL0, "quadaTiaTextL0");
			this.quadaTiaTextL0.Name = "quadaTiaTextL0";
			this.quadaTiaTextL0.Tag = "Float";
			// 
			// quadaTiaTextB
			// 
			this.quadaTiaTextB.CaptionText = "";
			this.quadaTiaTextB.data = 0;
			this.quadaTiaTextB.InputType = QUADATIA.UI.InputType.Float;
			resources.ApplyResources(this.quadaTiaTextB, "quadaTiaTextB");
			this.quadaTiaTextB.Name = "quadaTiaTextB";
			this.quadaTiaTextB.Tag = "Float";
			// 
			// quadaTiaTextA
			// 
			this.quadaTiaTextA.CaptionText = "";
			this.quadaTiaTextA.data = 0;
			this.quadaTiaTextA.InputType = QUADATIA.UI.InputType.Float;
			resources.ApplyResources(this.quadaTiaTextA, "quadaTiaTextA");
			this.quadaTiaTextA.Name = "quadaTiaTextA";
			this.quadaTiaTextA.Tag = "Float";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// btnSwitchToSmallPicture
			// 
			this.btnSwitchToSmallPicture.BorderColor = System.Drawing.Color.Black;
			this.btnSwitchToSmallPicture.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.FixedSingle;
			this.btnSwitchToSmallPicture.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Radio;
			this.btnSwitchToSmallPicture.ChangeCheckWhenClick = false;
			this.btnSwitchToSmallPicture.Checked = false;
			this.btnSwitchToSmallPicture.DrawFocusLine = false;
			this.btnSwitchToSmallPicture.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
			this.btnSwitchToSmallPicture.ImageDisabled = null;
			this.btnSwitchToSmallPicture.ImageEnabled = null;
			this.btnSwitchToSmallPicture.ImageSize = new System.Drawing.Size(0, 0);
			this.btnSwitchToSmallPicture.IsCheckButton = true;
			resources.ApplyResources(this.btnSwitchToSmallPicture, "btnSwitchToSmallPicture");
			this.btnSwitchToSmallPicture.MoveText = true;
			this.btnSwitchToSmallPicture.Name = "btnSwitchToSmallPicture";
			this.btnSwitchToSmallPicture.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
			this.btnSwitchToSmallPicture.Space = 2;
			this.btnSwitchToSmallPicture.TransparenceImage = false;
			this.btnSwitchToSmallPicture.Click += new System.EventHandler(this.viewFD_Click);
			// 
			// btnSwitchToBigPicture
			// 
			this.btnSwitchToBigPicture.BorderColor = System.Drawing.Color.Black;
			this.btnSwitchToBigPicture.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.FixedSingle;
			this.btnSwitchToBigPicture.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Radio;
			this.btnSwitchToBigPicture.ChangeCheckWhenClick = false;
			this.btnSwitchToBigPicture.Checked = true;
			this.btnSwitchToBigPicture.DrawFocusLine = false;
			this.btnSwitchToBigPicture.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
			this.btnSwitchToBigPicture.ImageDisabled = null;
			this.btnSwitchToBigPicture.ImageEnabled = null;
			this.btnSwitchToBigPicture.ImageSize = new System.Drawing.Size(0, 0);
			this.btnSwitchToBigPicture.IsCheckButton = true;
			resources.ApplyResources(this.btnSwitchToBigPicture, "btnSwitchToBigPicture");
			this.btnSwitchToBigPicture.MoveText = true;
			this.btnSwitchToBigPicture.Name = "btnSwitchToBigPicture";
			this.btnSwitchToBigPicture.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
			this.btnSwitchToBigPicture.Space = 2;
			this.btnSwitchToBigPicture.TransparenceImage = false;
			this.btnSwitchToBigPicture.Click += new System.EventHandler(this.viewSC_Click);
			// 
			// ctlCenterLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnSwitchToSmallPicture);
			this.Controls.Add(this.btnSwitchToBigPicture);
			this.Controls.Add(this.Control_btnDeleteBlock);
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.Control_btnInsertBlock);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Control_btnEdiltBlock);
			this.Controls.Add(this.Control_btn_Save);
			this.Controls.Add(this.Control_btnOutputJDdata);
			this.Controls.Add(this.Control_btn_Help);
			this.Controls.Add(this.Control_btnDesignASection);
			resources.ApplyResources(this, "$this");
			this.Name = "ctlCenterLine";
			this.panel1.ResumeLayout(false);
			this.panelEx1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
