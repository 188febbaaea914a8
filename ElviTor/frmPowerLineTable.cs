/*
 * Shows the power lines in Document.ProjectData.ListLines as rows of listView1 and lets the user
 * append, insert, modify and delete them, load, create or save their file, and pick one as the
 * reference line. Every FastButton in Buttons raises one shared Clicked handler, which picks the
 * action from the button's position in that array, so reordering Buttons changes what each button
 * does. Row j of the list view must always stand for ListLines[j], because every handler uses the
 * selected row number directly as an index into ListLines. For that reason each edit changes the
 * collection and the view at the same position.
 */
using System;
using System.Windows.Forms;
using CoordinateGeometry;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public partial class frmPowerLineTable : FastFormEx
    {
        public frmPowerLineTable()
        {
            InitializeComponent();//创建框架
        }

        /// <summary>
        /// Wires every button to the shared handler, then fills the list and sets which buttons are
        /// enabled. The rows must exist before FastButtonUpdate runs, because it reads the
        /// selection count.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            foreach (FastButton fastButton in Buttons)
            {
                fastButton.Clicked += fastButton_Clicked;
            }
            listView1.Items.Clear();
            databind();
            FastButtonUpdate();
        }

        private void fastButton_Clicked(object sender, EventArgs e)
        {
            // The position of FocusedButton in Buttons, not the sender, decides the action; -1 or
            // any position above 8 falls through to default and does nothing.
            int index = Array.IndexOf(Buttons, FocusedButton);
            switch (index)
            {
                default:
                    break;
                case 0:
                    btnInsert_Clicked(sender, e);
                    break;
                case 1:
                    btnAdd_Clicked(sender, e);
                    break;
                case 2:
                    btnModify_Clicked(sender, e);
                    break;
                case 3:
                    btnDelete_Clicked(sender, e);
                    break;
                case 4:
                    btnOpenFile_Clicked(sender, e);
                    break;
                case 5:
                    btnNewFile_Clicked(sender, e);
                    break;
                case 6:
                    btnSaveFile_Clicked(sender, e);
                    break;
                case 7:
                    btnCancel_Clicked(sender, e);
                    break;
                case 8:
                    btnSelect_Clicked(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Fills one row as 13 columns, the item text plus 12 subitems, in the same order as the 13
        /// column headers. Text is set after SubItems.Clear so that an existing row being refreshed
        /// ends up with exactly 13 columns and not extra ones. E and N are shown with four
        /// decimals; mileage, length and H are shown with three.
        /// </summary>
        void addListViewItem(ListViewItem lvi, PowerLine powerline)
        {
            lvi.SubItems.Clear();
            lvi.Text = powerline.Name;
            lvi.SubItems.Add(powerline.S0.ToString("0.000"));
            lvi.SubItems.Add(powerline.Length.ToString("0.000"));
            lvi.SubItems.Add(powerline.QDName);
            lvi.SubItems.Add(powerline.QDx.ToString("0.0000"));
            lvi.SubItems.Add(powerline.QDy.ToString("0.0000"));
            lvi.SubItems.Add(powerline.QDh.ToString("0.000"));
            lvi.SubItems.Add(powerline.QDDescription);
            lvi.SubItems.Add(powerline.ZDName);
            lvi.SubItems.Add(powerline.ZDx.ToString("0.0000"));
            lvi.SubItems.Add(powerline.ZDy.ToString("0.0000"));
            lvi.SubItems.Add(powerline.ZDh.ToString("0.000"));
            lvi.SubItems.Add(powerline.ZDDescription);
        }

        /// <summary>
        /// Rebuilds every row from ListLines in collection order, which sets up the row-to-index
        /// link the handlers depend on.
        /// </summary>
        void databind()
        {
            listView1.Items.Clear();
            listView1.SuspendLayout();

            ListViewItem lvi;
            foreach (PowerLine shipLine in Document.ProjectData.ListLines)
            {
                lvi = new ListViewItem();
                addListViewItem(lvi, shipLine);
                listView1.Items.Add(lvi);
            }
            listView1.ResumeLayout();
        }

        /// <summary>
        /// Positions 2 (modify) and 3 (delete) need a selected row. Position 1 (insert before) also
        /// needs ListLines to be non-empty. Position 1 is only recomputed when the state of
        /// position 2 changes, because of the early return.
        /// </summary>
        void FastButtonUpdate()
        {
            bool enable = listView1.SelectedIndices.Count > 0;
            
            if (Buttons[2].Enabled == enable)
                return;

            Buttons[2].Enabled = enable;
            Buttons[3].Enabled = enable;
            Buttons[1].Enabled = enable && Document.ProjectData.ListLines.Count > 0;
        }

        /// <summary>
        /// Clears the selection and focus on every row, then selects and focuses the given row only
        /// when it is in range. An out-of-range index leaves nothing selected. For example, after
        /// deleting the last of three rows, SelectIndex(2) finds only two rows and so selects none.
        /// </summary>
        void SelectIndex(int index)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            listView1.SuspendLayout();
            for (int i = listView1.Items.Count - 1, j = 0; j <= i; j++)
            {
                listView1.Items[j].Selected = false;
                listView1.Items[j].Focused = false;
            }
            if (index >= 0 && index < listView1.Items.Count)
            {
                listView1.Items[index].Selected = true;
                listView1.Items[index].Focused = true;
            }
            listView1.ResumeLayout();
            listView1.Focus();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Position 8 and the Enter key both call this. It stores the selected line as the
        /// reference, or clears the reference if nothing is selected. It then closes with OK either
        /// way.
        /// </summary>
        private void btnSelect_Clicked(object sender, EventArgs e)
        {
            int index;
            
            if (listView1.SelectedIndices.Count > 0)
            {
                index = listView1.SelectedIndices[0];
                Document.MySet.IsRefLineSelected = true;
                Document.MySet.ReferencePowerLine = Document.ProjectData.ListLines[index];
            }
            else
            {
                Document.MySet.IsRefLineSelected = false;
                Document.MySet.ReferencePowerLine = null;
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Position 7 and the Escape key both call this; it closes the form with Cancel and leaves
        /// the reference setting unchanged.
        /// </summary>
        private void btnCancel_Clicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Position 4 calls CreateFile with the path the user chose. Only a failure returns early.
        /// A success, or a cancelled dialog, still rebuilds the rows and selects the first one.
        /// </summary>
        private void btnOpenFile_Clicked(object sender, EventArgs e)
        {
            FileDialogResult fileDialogResult = new FileDialogResult();
            DialogResult dialogResult = Document.SelectFile(this, false, RNLanguage.FilterNameDat, RNLanguage.FilterDataFiles, ref fileDialogResult);
            if (dialogResult == DialogResult.OK)
            {
                if (Document.ProjectData.ListLines.CreateFile(fileDialogResult.SelectedFileFullPath))
                {
                    MessageBox.Show(RNLanguage.CreateDesignPowerLineFileSuccessful);
                }
                else
                {
                    MessageBox.Show(RNLanguage.CreateDesignPowerLineFileFailed);
                    return;
                }
            }
            databind();
            SelectIndex(0);
            FastButtonUpdate();
        }

        /// <summary>
        /// Position 5 loads ListLines from the chosen file. If the dialog is cancelled, the current
        /// rows are simply rebuilt.
        /// </summary>
        private void btnNewFile_Clicked(object sender, EventArgs e)
        {
            FileDialogResult fileDialogResult = new FileDialogResult();
            DialogResult dialogResult = Document.SelectFile(this, true, RNLanguage.FilterNameDat, RNLanguage.FilterDataFiles, ref fileDialogResult);
            if (dialogResult == DialogResult.OK)
            {
                // The path is stored before LoadFile, which reads from FileFullPath. On failure
                // the previous path is restored and the view is not rebound.
                var previousFullPath = Document.ProjectData.ListLines.FileFullPath;
                Document.ProjectData.ListLines.FileFullPath = fileDialogResult.SelectedFileFullPath;
                if (!Document.ProjectData.ListLines.LoadFile())
                {
                    Document.ProjectData.ListLines.FileFullPath = previousFullPath;
                    MessageBox.Show(RNLanguage.OpenDesignPowerLineFileFailed);
                    return;
                }
            }
            databind();
            SelectIndex(0);
            FastButtonUpdate();
        }

        /// <summary>
        /// Position 6 saves the current ListLines and reports success or failure. The rows are not
        /// changed.
        /// </summary>
        private void btnSaveFile_Clicked(object sender, EventArgs e)
        {
            if (!Document.ProjectData.ListLines.SaveFile())
            {
                MessageBox.Show(RNLanguage.SaveDesignPowerLineFileFailed);
                return;
            }
            MessageBox.Show(RNLanguage.SaveDesignPowerLineFileSuccessful);
        }

        /// <summary>
        /// Position 0 appends a line after the last one and chains it on. The new start point is
        /// copied from the previous end point, and S0 continues from where that line stopped. For
        /// example, a previous S0 of 100 and Length of 250 give a new S0 of 350. When ListLines is
        /// empty, it starts with point names "000" and "001" instead.
        /// </summary>
        private void btnInsert_Clicked(object sender, EventArgs e)
        {
            PowerLine powerline = new PowerLine();
            PowerLine lastpowerline;
            if (Document.ProjectData.ListLines.Count > 0)
            {
                lastpowerline = Document.ProjectData.ListLines[Document.ProjectData.ListLines.Count-1];
                powerline.QDName = lastpowerline.ZDName;
                powerline.QDx = lastpowerline.ZDx;
                powerline.QDy = lastpowerline.ZDy;
                powerline.QDh = lastpowerline.ZDh;
                powerline.QDDescription = lastpowerline.ZDDescription;
                powerline.S0 = lastpowerline.S0 + lastpowerline.Length;
            }
            else
            {
                powerline.QDName = "000";
                powerline.ZDName = "001";
            }

            frmPowerLineEditor frm = new frmPowerLineEditor(powerline);
            frm.LabelCaption = RNLanguage.PowerLineEditorAdd;
            frm.Boss = this;
            // The collection and the view change only after the editor returns OK. Only the new
            // line is passed to AppendFile, while the other edits call SaveFile.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Document.ProjectData.ListLines.Add(powerline);
                ListViewItem lvi = new ListViewItem();

                addListViewItem(lvi, powerline);

                listView1.Items.Add(lvi);

                SelectIndex(listView1.Items.Count - 1);

                Document.ProjectData.ListLines.AppendFile(powerline);
            }
        }

        /// <summary>
        /// Position 1 inserts a new line in front of the selected row. In front of the first row,
        /// the new line's end point is copied from that row's start point. Anywhere else, its start
        /// point is copied from the end point of the row above.
        /// </summary>
        private void btnAdd_Clicked(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count <= 0)
                return;
            int index = listView1.SelectedIndices[0];

            PowerLine powerline = new PowerLine();
            PowerLine oldpowerline;
            if (index == 0)
            {
                oldpowerline = Document.ProjectData.ListLines[index];
                powerline.ZDName = oldpowerline.QDName;
                powerline.ZDx = oldpowerline.QDx;
                powerline.ZDy = oldpowerline.QDy;
                powerline.ZDh = oldpowerline.QDh;
                powerline.ZDDescription = oldpowerline.QDDescription;
            }
            else
            {
                oldpowerline = Document.ProjectData.ListLines[index - 1];
                powerline.QDName = oldpowerline.ZDName;
                powerline.QDx = oldpowerline.ZDx;
                powerline.QDy = oldpowerline.ZDy;
                powerline.QDh = oldpowerline.ZDh;
                powerline.QDDescription = oldpowerline.ZDDescription;
            }

            frmPowerLineEditor frm = new frmPowerLineEditor(powerline);
            frm.LabelCaption = RNLanguage.PowerLineEditorInsert;
            frm.Boss = this;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The line is inserted at the same index in both ListLines and the view, so row j
                // still matches ListLines[j].
                Document.ProjectData.ListLines.Insert(index, powerline);
                ListViewItem lvi = new ListViewItem();
                addListViewItem(lvi, powerline);

                listView1.Items.Insert(index, lvi);

                SelectIndex(index);

                Document.ProjectData.ListLines.SaveFile();
            }
        }

        /// <summary>
        /// Position 2 edits a copy of the selected line, so cancelling the editor leaves the stored
        /// line untouched. On OK, the copied fields are written back into the same object, its row
        /// is refreshed in place, and the file is saved.
        /// </summary>
        private void btnModify_Clicked(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count <= 0)
                return;
            int index = listView1.SelectedIndices[0];

            PowerLine powerlinenew = new PowerLine();
            PowerLine powerlineold = Document.ProjectData.ListLines[index];
            powerlinenew.QDName = powerlineold.QDName;
            powerlinenew.QDx = powerlineold.QDx;
            powerlinenew.QDy = powerlineold.QDy;
            powerlinenew.QDh = powerlineold.QDh;
            powerlinenew.QDDescription = powerlineold.QDDescription;
            powerlinenew.ZDName = powerlineold.ZDName;
            powerlinenew.ZDx = powerlineold.ZDx;
            powerlinenew.ZDy = powerlineold.ZDy;
            powerlinenew.ZDh = powerlineold.ZDh;
            powerlinenew.ZDDescription = powerlineold.ZDDescription;
            powerlinenew.S0 = powerlineold.S0;
            frmPowerLineEditor frm = new frmPowerLineEditor(powerlinenew);
            frm.LabelCaption = RNLanguage.PowerLineEditorModify;
            frm.Boss = this;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                powerlineold.QDName = powerlinenew.QDName;
                powerlineold.QDx = powerlinenew.QDx;
                powerlineold.QDy = powerlinenew.QDy;
                powerlineold.QDh = powerlinenew.QDh;
                powerlineold.QDDescription = powerlinenew.QDDescription;
                powerlineold.ZDName = powerlinenew.ZDName;
                powerlineold.ZDx = powerlinenew.ZDx;
                powerlineold.ZDy = powerlinenew.ZDy;
                powerlineold.ZDh = powerlinenew.ZDh;
                powerlineold.ZDDescription = powerlinenew.ZDDescription;
                powerlineold.S0 = powerlinenew.S0;
                ListViewItem lvi = listView1.Items[index];

                addListViewItem(lvi, powerlineold);

                SelectIndex(index);

                Document.ProjectData.ListLines.SaveFile();
            }
        }

        /// <summary>
        /// Position 3 asks for confirmation, then removes the selected line from both the
        /// collection and the view. It then selects the row that moved into the freed position, or
        /// none if the last row was removed.
        /// </summary>
        private void btnDelete_Clicked(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count <= 0)
                return;
            int index = listView1.SelectedIndices[0];

            if (MessageBox.Show(string.Concat(Language.DeleteItem, Document.ProjectData.ListLines[index].Name), Language.DeleteDesignPowerLineCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // When the line being deleted is the current reference line (compared with ==),
                // the reference is cleared before removal, so MySet does not keep pointing at the
                // removed line.
                if (Document.MySet.ReferencePowerLine == Document.ProjectData.ListLines[index])
                {
                    Document.MySet.IsRefLineSelected = false;
                    Document.MySet.ReferencePowerLine = null;
                }
                Document.ProjectData.ListLines.RemoveAt(index);

                listView1.Items.RemoveAt(index);
                SelectIndex(index);

                Document.ProjectData.ListLines.SaveFile();
            }
        }

        /// <summary>
        /// Re-runs the enable rules for the selection-dependent buttons each time the selection
        /// changes.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FastButtonUpdate();
        }

        /// <summary>
        /// Enter selects the reference line and Escape cancels, using the same handlers as
        /// positions 8 and 7.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(this, Keys.Enter, new EventHandler(btnSelect_Clicked));
            AddKey(this, Keys.Escape, new EventHandler(btnCancel_Clicked));
        }
    }
}
