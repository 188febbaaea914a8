/*
 * Keeps an ordered table of profile points (S, H, i1, i2, R) in a list view and lets the user add,
 * insert, edit, delete, save, load and calculate them. Every editing handler opens
 * frmProfileEditor and writes its five returned strings into a row, so columns 0 to 4 always hold
 * S, H, i1, i2 and R in that order. Save and calculate rebuild a ProfileData array from the rows
 * through MydoubleParse, while load fills the rows from a comma-separated file. The IsSaved flag
 * ties editing, saving and CloseCheck together so that unsaved rows prompt before they are lost.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public partial class ctlProfile : UserControlEx, IClosecheckable
    {
        public ctlProfile()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Backing object for roadProfile; the same instance is reused by every calculation unless
        /// a caller replaces it through the setter.
        /// </summary>
        RoadAlgorithm.RoadProfile _roadProfile = new RoadAlgorithm.RoadProfile();
        public RoadAlgorithm.RoadProfile roadProfile
        {
            get { return _roadProfile; }
            set { _roadProfile = value; }
        }
        /// <summary>
        /// Starts true for an empty table; new, insert, edit and delete set it false, and only a
        /// completed save sets it true again, while loading a file does not change it.
        /// </summary>
        public bool IsSaved = true;
        /// <summary>
        /// 单击“新建”按钮的处理函数
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数对象</param>
        private void btnNew_Click(Object sender, EventArgs e)
        {
            frmProfileEditor frmProED = new frmProfileEditor();
            frmProED.Boss = this;
            if (frmProED.ShowDialog() == DialogResult.OK)
            {
                // Row text comes straight from the editor's strings, with S as the main item and
                // the other four as subitems, matching the column order that save, calculate and
                // edit read by index.
                ListViewItem li = new ListViewItem(frmProED.S);
                li.SubItems.Add(frmProED.H);
                li.SubItems.Add(frmProED.i1);
                li.SubItems.Add(frmProED.i2);
                li.SubItems.Add(frmProED.R);
                listViewData.Items.Add(li);
                IsSaved = false;
               
            }
        }
        /// <summary>
        /// 单击在前插入“按钮”事件的处理函数
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数对象</param>
        private void btnInsert_Click(Object sender, EventArgs e)
        {
            // Only the first selected row is used, even if several are selected.
            if (listViewData.SelectedIndices.Count > 0)
            {
                Int32 index = listViewData.SelectedIndices[0];
                frmProfileEditor frmProED = new frmProfileEditor();
                frmProED.Boss = this;
                if (frmProED.ShowDialog() == DialogResult.OK)
                {
                    ListViewItem li = new ListViewItem(frmProED.S);
                    li.SubItems.Add(frmProED.H);
                    li.SubItems.Add(frmProED.i1);
                    li.SubItems.Add(frmProED.i2);
                    li.SubItems.Add(frmProED.R);
                    // Inserting at the selected index places the new row before it; with row 2
                    // selected, the new row becomes index 2 and the old one moves to 3.
                    listViewData.Items.Insert(index, li);
                    IsSaved = false;

                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.L_NotSelected);
            }
        }
        private void btnEdit_Click(Object sender, EventArgs e)
        {
            if (listViewData.SelectedIndices.Count > 0)
            {
                Int32 index = listViewData.SelectedIndices[0];
                ListViewItem li = listViewData.Items[index];
                // The editor is seeded with the row's current five texts so the user changes
                // existing values rather than retyping them.
                frmProfileEditor frmProED = new frmProfileEditor(li.SubItems[0].Text, li.SubItems[1].Text, li.SubItems[2].Text, li.SubItems[3].Text, li.SubItems[4].Text);
                frmProED.Boss = this;
                if (frmProED.ShowDialog() == DialogResult.OK)
                {
                    // The old row is removed and the new one inserted at the same index, so the
                    // edited point keeps its position in the table.
                    listViewData.Items.RemoveAt(index);
                    ListViewItem li1 = new ListViewItem(frmProED.S);
                    li1.SubItems.Add(frmProED.H);
                    li1.SubItems.Add(frmProED.i1);
                    li1.SubItems.Add(frmProED.i2);
                    li1.SubItems.Add(frmProED.R);

                    listViewData.Items.Insert(index, li1);
                    IsSaved = false;
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.L_NotSelected);
            }
        }
        /// <summary>
        /// 单击“删除”按钮的处理函数
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数对象</param>
        private void btnDelete_Click(Object sender, EventArgs e)
        {
            if (listViewData.SelectedIndices.Count > 0)
            {
                // Nothing is removed unless the user answers Yes; No leaves the table and IsSaved
                // unchanged.
                if (MessageBox.Show(Properties.Resources.L_ConfirmDelete, Properties.Resources.L_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Int32 index = listViewData.SelectedIndices[0];
                    // Deleting clears IsSaved, so removing a point triggers the unsaved-changes
                    // prompt.
                    listViewData.Items.RemoveAt(index);
                    IsSaved = false;
                   

                }

            }
            else
            {
                MessageBox.Show(Properties.Resources.L_NotSelected, Properties.Resources.L_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// 单击“存储”按钮
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数对象</param>
        private void btnSave_Click(Object sender, EventArgs e)
        {
            // An empty table is not written; the user gets a message instead.
            if (listViewData.Items.Count > 0)
            {
                FileDialogResult res = new FileDialogResult();
                DialogResult result = Document.SelectFile(this, false, Properties.Resources.L_ProfileFileFilter, Properties.Resources.L_ProfileFileType, ref res);
                if (result == DialogResult.OK)
                {
                    // StreamWriter on a path creates the file or overwrites an existing one.
                    System.IO.StreamWriter swWrite = new System.IO.StreamWriter(res.SelectedFileFullPath);
                    RoadAlgorithm.ProfileData[] proData;
                    int iData = listViewData.Items.Count;
                    proData = new RoadAlgorithm.ProfileData[iData];
                    for (int i = 0; i < iData; i++)
                    {
                        ListViewItem li = listViewData.Items[i];
                        // Rows are converted through MydoubleParse, so an empty cell is written as
                        // 0 and non-numeric text throws.
                        proData[i].S = MydoubleParse(li.SubItems[0].Text);
                        proData[i].H = MydoubleParse(li.SubItems[1].Text);
                        proData[i].i1 = MydoubleParse(li.SubItems[2].Text);
                        proData[i].i2 = MydoubleParse(li.SubItems[3].Text);
                        proData[i].R = MydoubleParse(li.SubItems[4].Text);
                    }
                    // This header line is what btnLoad_Click skips when reading the file back.
                    swWrite.WriteLine("S, H, i1, i2, R");
                    for (int i = 0; i < iData; i++)
                        swWrite.WriteLine(proData[i].S.ToString(CultureInfo.InvariantCulture) + ", " + proData[i].H.ToString(CultureInfo.InvariantCulture) + ", " + proData[i].i1.ToString(CultureInfo.InvariantCulture) + ", " + proData[i].i2.ToString(CultureInfo.InvariantCulture) + ", " + proData[i].R.ToString(CultureInfo.InvariantCulture));
                    swWrite.Close();
                    MessageBox.Show(Properties.Resources.L_ProfileSaved);
                    // Set only after the file is written, so cancelling the file dialog leaves
                    // IsSaved false and CloseCheck then reports the data as not closed.
                    IsSaved = true;
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.L_NoDataToSave);
            }
        }
        /// <summary>
        /// Turns a cell's text into a double: an empty string gives 0.0, anything else goes through
        /// Double.Parse with the current culture and throws on text it cannot read.
        /// </summary>
        public double MydoubleParse(String  str)
        {
            if (str == "")
                return 0.0;
            else
                return Double.Parse(str);
        }
        /// <summary>
        /// 单击“计算”按钮的处理函数
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数对象</param>
        private void btnCalculate_Click(Object sender, EventArgs e)
        {
            // At least two rows are needed; with zero or one row only a warning is shown.
            if (listViewData.Items.Count > 1)
            {
                RoadAlgorithm.ProfileData[] proData;
                int iData = listViewData.Items.Count;
                proData = new RoadAlgorithm.ProfileData[iData];
                for (int i = 0; i < iData; i++)
                {
                    ListViewItem li = listViewData.Items[i];
                    proData[i].S = MydoubleParse(li.SubItems[0].Text);
                    proData[i].H = MydoubleParse(li.SubItems[1].Text);
                    proData[i].i1 = MydoubleParse(li.SubItems[2].Text);
                    proData[i].i2 = MydoubleParse(li.SubItems[3].Text);
                    proData[i].R = MydoubleParse(li.SubItems[4].Text);
                }
                // The rows replace roadProfile's data before MakeJDData is called, and the same
                // object is then handed to the display form.
                roadProfile.ProfData = proData;
                roadProfile.MakeJDData();
                frmShowProfile frm = new frmShowProfile();
                frm.roadProfile = roadProfile;
                frm.Boss = this;
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show(Properties.Resources.L_ProfileTooFewData, Properties.Resources.L_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// 单击“打开”按钮
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数对象</param>
        private void btnLoad_Click(Object sender, EventArgs e)
        {
            try
            {
                // With rows already present, CloseCheck may ask to save; a false result (Cancel,
                // or Yes with an unfinished save) stops the load before any file is chosen.
                if (listViewData.Items.Count>0)
                {
                    if (!CloseCheck())
                        return;
                }
                    
                FileDialogResult res = new FileDialogResult();
                DialogResult result = Document.SelectFile(this, true, Properties.Resources.L_ProfileFileFilter, Properties.Resources.L_ProfileFileType, ref res);
                if (result == DialogResult.OK)
                {
                    int iData = 0;
                    System.IO.StreamReader srRead = new System.IO.StreamReader(res.SelectedFileFullPath);
                    string str;
                    // First pass only counts lines, header included, so the array can be sized
                    // before parsing.
                    while (!srRead.EndOfStream)
                    {
                        str = srRead.ReadLine();
                        iData++;
                    }
                    srRead.Close();
                    // One line is the header, so a file with a header and three points gives iData
                    // 4 and an array of 3.
                    RoadAlgorithm.ProfileData[] proData = new RoadAlgorithm.ProfileData[iData - 1];
                    srRead = new System.IO.StreamReader(res.SelectedFileFullPath);
                    // Reads and discards the header line.
                    str = srRead.ReadLine();
                    for (int i = 0; i < iData - 1; i++)
                    {
                        str = srRead.ReadLine();
                        // Splitting "12.5, 100" gives "12.5" and " 100"; the leading space is
                        // accepted because double.Parse allows leading white space by default.
                        string[] temp_strings = str.Split(',');
                        proData[i].S = double.Parse(temp_strings[0], CultureInfo.InvariantCulture);
                        proData[i].H = double.Parse(temp_strings[1], CultureInfo.InvariantCulture);
                        proData[i].i1 = double.Parse(temp_strings[2], CultureInfo.InvariantCulture);
                        proData[i].i2 = double.Parse(temp_strings[3], CultureInfo.InvariantCulture);
                        proData[i].R = double.Parse(temp_strings[4], CultureInfo.InvariantCulture);

                    }
                    srRead.Close();
                    // The table is cleared only after the whole file has been parsed, so an
                    // exception while reading jumps to the catch and leaves the existing rows in
                    // place.
                    listViewData.Items.Clear();
                    for (int i = 0; i < proData.Length; i++)
                    {
                        // Values are shown with the current culture's formatting, which is the
                        // form MydoubleParse reads back with the current culture.
                        ListViewItem li = new ListViewItem(proData[i].S.ToString());
                        li.SubItems.Add(proData[i].H.ToString());
                        li.SubItems.Add(proData[i].i1.ToString());
                        li.SubItems.Add(proData[i].i2.ToString());
                        li.SubItems.Add(proData[i].R.ToString());
                        listViewData.Items.Add(li);
                    }
                }
            }
            catch
            {
                // Any exception during the dialog, reading or parsing ends up here with a single
                // message.
                MessageBox.Show(Properties.Resources.L_CheckFile);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // When painted without a parent, the control removes its child controls before the
            // base paint runs.
            if (this.Parent == null)
                this.Controls.Clear();
            base.OnPaint(e);
        }
        /// <summary>
        /// Binds keys to the same click handlers the buttons use; delete is bound twice, to D and
        /// to the Delete key.
        /// </summary>
        protected override void RegistAccelerator()
        {
            this.AddKey(btnNew, Keys.A, new EventHandler(btnNew_Click), Properties.Resources.L_Alt_A);
            this.AddKey(btnDelete, Keys.D, new EventHandler(btnDelete_Click), Properties.Resources.L_Alt_D);
            this.AddKey(btnDelete, Keys.Delete, new EventHandler(btnDelete_Click), Properties.Resources.L_Alt_D);
            this.AddKey(btnEdit, Keys.E, new EventHandler(btnEdit_Click), Properties.Resources.L_UserPrifile_ModifyData);
            this.AddKey(btnInsert, Keys.I, new EventHandler(btnInsert_Click), Properties.Resources.L_Alt_I);
            this.AddKey(btnLoad, Keys.L, new EventHandler(btnLoad_Click), Properties.Resources.L_UserPrifile_LoadData);
            this.AddKey(btnSave, Keys.S, new EventHandler(btnSave_Click), Properties.Resources.L_UserPrifile_SaveData);
            this.AddKey(btnCalculate, Keys.V, new EventHandler(btnCalculate_Click), Properties.Resources.L_UserPrifile_CalcData);
        }
        /// <summary>
        /// 窗口关闭的动作
        /// </summary>
        public bool CloseCheck()
        {
            // Nothing can be lost when the table is empty or already saved, so closing is allowed
            // without a prompt.
            if (listViewData.Items.Count > 0 && !IsSaved)
            {
                // Yes saves first, No discards and allows closing, and Cancel or closing the box
                // returns false; the default button is No.
                DialogResult res = MessageBox.Show(Properties.Resources.L_NotSavedSaveNow, Properties.Resources.L_Tip, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes == res)
                {
                    EventArgs e = new EventArgs();
                    // Returns true only if the save completed; cancelling the file dialog keeps
                    // the data open.
                    btnSave_Click(this, e);
                    return IsSaved;

                }
                else if (DialogResult.No == res)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }
     
    }
}
