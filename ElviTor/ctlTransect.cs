/*
 * Edits a road cross-section as two lists of points, left and right, where each row holds a
 * distance and a slope in percent. Toolbar buttons and single-key accelerators add, edit and
 * delete points. They act on whichever list last took focus, or on both lists at the same index
 * while copy mode is on. Points are saved to and loaded from a three-line text file: the first
 * line is skipped on load, and the next two lines hold the left and right points as distance,slope
 * pairs joined by colons, with slopes stored as fractions. Add, edit and delete clear IsSaved, a
 * finished save sets it, and CloseCheck reads it before work is dropped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using RoadAlgorithm;

namespace ElviTor
{
    /// <summary>
    /// 可视化横断面编辑器
    /// IsSaved:指示是否保存过所有点
    /// </summary>
    public class ctlTransect : UserControlEx, IClosecheckable
    {
        /// <summary>
        /// Path of the last successfully loaded file. When it is non-empty, it is the start
        /// location of the save dialog; otherwise the point library path from the environment
        /// settings is used.
        /// </summary>
        public string TPL_File_String = "";
        public bool IsSaved = true;
        /// <summary>
        /// Filled by ShowTransectSelf just before it is handed to the viewer dialog. The setter
        /// replaces the whole object.
        /// </summary>
        private RoadTransect transect = new RoadTransect();
        public RoadTransect roadTransect { get { return transect; } set { transect = value; } }

        public ctlTransect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Focusing the left list raises its GotFocus, so TransectWindow_GetFocus makes it the
        /// current window and sets the side switches to match.
        /// </summary>
        protected override void Initialize()
        {
            this.LstL.Focus();
        }

        /// <summary>
        /// Toggles copy mode. While it is on, the side switches and the right list are disabled and
        /// both switches show checked. Turning it on replaces the right list with a copy of the
        /// left rows. Turning it off leaves both lists as they are.
        /// </summary>
        private void TnC_Click(object sender, EventArgs e)
        {
            this.TransectCopyModeActived = !this.TransectCopyModeActived;

            this.tbtnLeft.Enabled = this.tbtnRight.Enabled = this.LstR.Enabled = !this.TransectCopyModeActived;
            this.tbtnLeft.Checked = this.tbtnRight.Checked = this.TransectCopyModeActived;

            if (this.TransectCopyModeActived == true)//右侧断面同步左侧设置
            {
                this.LstR.Items.Clear();
                for (int I = 0; I < this.LstL.Items.Count; I++)
                {
                    // Copies the display text as is, so both lists then hold the same distance and
                    // slope strings row for row.
                    ListViewItem Item = new ListViewItem(this.LstL.Items[I].SubItems[0].Text);
                    Item.SubItems.Add(this.LstL.Items[I].SubItems[1].Text);
                    this.LstR.Items.Add(Item);
                }
            }
        }

        /// <summary>
        /// Opens the point editor and, on OK, appends one row built from F.Dist and F.Slope. Copy
        /// mode gets two separate items because a WinForms ListViewItem can belong to only one
        /// ListView, and adding the same instance to a second list throws.
        /// </summary>
        private void TransectPointAdd(object sender, EventArgs e)
        {
            frmTransectEditor F = new frmTransectEditor();
            F.Boss = this;
            if (F.ShowDialog() == DialogResult.OK)
            {
                ListViewItem Item = new ListViewItem(F.Dist);
                Item.SubItems.Add(F.Slope);

                ListViewItem ItemR = new ListViewItem(F.Dist);
                ItemR.SubItems.Add(F.Slope);

                if (this.TransectCopyModeActived == true)
                {
                    this.LstL.Items.Add(Item);
                    this.LstR.Items.Add(ItemR);
                }
                else
                    this.CurrentWindow.Items.Add(Item);
                this.IsSaved = false;
            }
        }
        /// <summary>
        /// Replaces the first selected row of the current window with the edited values. The old
        /// row is removed and the new one is inserted at the same index, so the row keeps its
        /// position. In copy mode the same index is replaced in both lists, which relies on the
        /// lists matching row for row, as entering copy mode and the paired add, edit and delete
        /// keep them.
        /// </summary>
        private void TransectPointEdit(object sender, EventArgs e)
        {
            if (this.CurrentWindow.SelectedIndices.Count > 0)
            {
                int Index = this.CurrentWindow.SelectedIndices[0];

                ListViewItem OldItem = this.CurrentWindow.Items[Index];

                frmTransectEditor F = new frmTransectEditor(OldItem.SubItems[0].Text, OldItem.SubItems[1].Text);
                F.Boss = this;
                if (F.ShowDialog() == DialogResult.OK)
                {
                    if (this.TransectCopyModeActived == true)
                    {
                        LstL.Items.RemoveAt(Index);
                        LstR.Items.RemoveAt(Index);

                        ListViewItem Item = new ListViewItem(F.Dist);
                        Item.SubItems.Add(F.Slope);
                        LstL.Items.Insert(Index, Item);

                        ListViewItem ItemR = new ListViewItem(F.Dist);
                        ItemR.SubItems.Add(F.Slope);
                        LstR.Items.Insert(Index, ItemR);
                    }
                    else
                    {
                        this.CurrentWindow.Items.RemoveAt(Index);
                        ListViewItem Item = new ListViewItem(F.Dist);
                        Item.SubItems.Add(F.Slope);
                        this.CurrentWindow.Items.Insert(Index, Item);
                    }
                    this.IsSaved = false;
                }
            }
            else
                MessageBox.Show(Properties.Resources.SelectPointFirst, Properties.Resources.ObmeVik_ElviTor, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// After a Yes confirmation, removes the first selected row of the current window. In copy
        /// mode it removes that index from both lists so they stay aligned.
        /// </summary>
        private void TransectPointDel(object sender, EventArgs e)
        {
            if (this.CurrentWindow.SelectedIndices.Count > 0)
            {
                if (MessageBox.Show(Properties.Resources.DelPointAsk, Properties.Resources.ObmeVik_ElviTor, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    int Index = this.CurrentWindow.SelectedIndices[0];
                    if (this.TransectCopyModeActived == true)
                    {
                        this.LstL.Items.RemoveAt(Index);
                        this.LstR.Items.RemoveAt(Index);
                    }
                    else
                    {
                        this.CurrentWindow.Items.RemoveAt(Index);
                    }
                    this.IsSaved = false;
                }
            }
            else
                MessageBox.Show(Properties.Resources.SelectPointFirst, Properties.Resources.ObmeVik_ElviTor, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }


        private ListView currentWindow;
        /// <summary>
        /// List that add, edit and delete act on outside copy mode. Until a list has taken focus
        /// the backing field is null, and the left list is the target.
        /// </summary>
        private ListView CurrentWindow
        {
            get { return this.currentWindow ?? this.LstL; }
            set { this.currentWindow = value; }
        }
        /// <summary>
        /// False at start and toggled only by TnC_Click.
        /// </summary>
        private bool TransectCopyModeActived;
        /// <summary>
        /// Wired to GotFocus of both lists. A focused left list checks the left switch and checks
        /// the right switch only in copy mode. A focused right list checks the right switch alone.
        /// </summary>
        private void TransectWindow_GetFocus(object sender, EventArgs e)
        {
            this.CurrentWindow = sender as ListView;
            if (this.CurrentWindow == this.LstL)
            {
                tbtnLeft.Checked = true;
                tbtnRight.Checked = this.TransectCopyModeActived;
            }
            else
            {
                tbtnLeft.Checked = false;
                tbtnRight.Checked = true;
            }
        }


        /// <summary>
        /// Requires at least one left point. Slopes are divided by 100 on the way out, so left rows
        /// (15, 2) and (20, 5) give the line "15,0.02:20,0.05".
        /// </summary>
        private void TransectSaveTo(object sender, EventArgs e)
        {
            if (this.LstL.Items.Count > 0)
            {
                FileDialogResult R = new FileDialogResult();
                DialogResult D = Document.SelectFile(this, false, Properties.Resources.TransectFileFilter, Properties.Resources.SelectPointFile, this.TPL_File_String != string.Empty ? this.TPL_File_String : Document.EnvironmentSet.PointLibraryPath, ref R);
                if (D == DialogResult.OK)
                {
                    StreamWriter F = new StreamWriter(R.SelectedFileFullPath);
                    Transection[] A = new Transection[this.LstL.Items.Count];
                    Transection[] B = new Transection[this.LstR.Items.Count];

                    for (int I = 0; I < this.LstL.Items.Count; I++)
                    {
                        A[I].distance = double.Parse(this.LstL.Items[I].SubItems[0].Text);
                        A[I].slope = double.Parse(this.LstL.Items[I].SubItems[1].Text) / 100.0;
                    }
                    for (int I = 0; I < this.LstR.Items.Count; I++)
                    {
                        B[I].distance = double.Parse(this.LstR.Items[I].SubItems[0].Text);
                        B[I].slope = double.Parse(this.LstR.Items[I].SubItems[1].Text) / 100.0;
                    }

                    // Fixed header line; TransectLoadFrom reads it and throws it away.
                    F.WriteLine(@"Example: 0-15,0.03:15,0.02:20,0.05");
                    string Content = "";
                    // Every pair except the last ends with a colon. A has at least one element
                    // because of the count check above, so indexing A.Length - 1 is in range.
                    for (int I = 0; I < A.Length - 1; I++)
                        Content += A[I].distance.ToString() + "," + A[I].slope.ToString() + ":";
                    Content += A[A.Length - 1].distance.ToString() + "," + A[A.Length - 1].slope.ToString();
                    F.WriteLine(Content);

                    Content = "";
                    // The right line writes B[B.Length - 1] only when the right list holds a point;
                    // an empty right list gives an empty line, which loads back as no points.
                    for (int I = 0; I < B.Length - 1; I++)
                        Content += B[I].distance.ToString() + "," + B[I].slope.ToString() + ":";
                    if (B.Length > 0)
                        Content += B[B.Length - 1].distance.ToString() + "," + B[B.Length - 1].slope.ToString();
                    F.WriteLine(Content);
                    F.Close();
                    MessageBox.Show(Properties.Resources.SaveSucess);
                    // Set only after the file is written and closed. A cancelled file dialog
                    // leaves IsSaved false, which CloseCheck returns as a refusal to close.
                    IsSaved = true;
                }
            }
            else
                MessageBox.Show(Properties.Resources.ClearAllPoint, Properties.Resources.ObmeVik_ElviTor, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Converts both lists the same way as the save does, dividing slopes by 100, stores them
        /// in roadTransect and shows it in a modal dialog. It needs at least one left point, while
        /// the right side may be empty.
        /// </summary>
        private void ShowTransectSelf(object sender, EventArgs e)
        {
            if (this.LstL.Items.Count > 0)
            {
                Transection[] A = new Transection[this.LstL.Items.Count];
                Transection[] B = new Transection[this.LstR.Items.Count];

                for (int I = 0; I < this.LstL.Items.Count; I++)
                {
                    A[I].distance = double.Parse(this.LstL.Items[I].SubItems[0].Text);
                    A[I].slope = double.Parse(this.LstL.Items[I].SubItems[1].Text) / 100.0;
                }
                for (int I = 0; I < this.LstR.Items.Count; I++)
                {
                    B[I].distance = double.Parse(this.LstR.Items[I].SubItems[0].Text);
                    B[I].slope = double.Parse(this.LstR.Items[I].SubItems[1].Text) / 100.0;
                }

                this.roadTransect.LeftData = A;
                this.roadTransect.RightData = B;
                frmShowTransect F = new frmShowTransect();
                F.roadTransect = this.roadTransect;
                F.Boss = this;
                F.ShowDialog();
            }
            else
                MessageBox.Show(Properties.Resources.ClearAllPoint, Properties.Resources.ObmeVik_ElviTor, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// With points already loaded, CloseCheck may first offer to save, and Cancel aborts the
        /// load. Any exception while parsing, such as bad number text or a missing line that leaves
        /// Line null, is caught and reported as a file error.
        /// </summary>
        private void TransectLoadFrom(object sender, EventArgs e)
        {
            try
            {
                if (this.LstL.Items.Count > 0)
                {
                    if (this.CloseCheck() == false)
                        return;
                }
                FileDialogResult R = new FileDialogResult();
                DialogResult D = Document.SelectFile(this, true, Properties.Resources.TransectFileFilter, Properties.Resources.SelectPointFile, ref R);
                if (D == DialogResult.OK)
                {
                    StreamReader F = new StreamReader(R.SelectedFileFullPath);
                    string Line = F.ReadLine();
                    // The second read replaces the header line, so Line now holds the left points.
                    Line = F.ReadLine();

                    // Splitting on both separators gives alternating distance and slope tokens:
                    // "15,0.02:20,0.05" becomes four tokens and two points. An odd trailing token
                    // is dropped by the division by 2, and an empty line splits into one empty
                    // token, which gives zero points.
                    string[] Separator = Line.Split(',', ':');
                    Transection[] A = new Transection[Separator.Length / 2];
                    for (int I = 0; I < A.Length; I++)
                    {
                        A[I].distance = double.Parse(Separator[2 * I]);
                        A[I].slope = double.Parse(Separator[2 * I + 1]);
                    }
                    Line = F.ReadLine();
                    Separator = Line.Split(',', ':');
                    Transection[] B = new Transection[Separator.Length / 2];
                    for (int I = 0; I < B.Length; I++)
                    {
                        B[I].distance = double.Parse(Separator[2 * I]);
                        B[I].slope = double.Parse(Separator[2 * I + 1]);
                    }
                    F.Close();

                    // The lists are cleared only after both lines parsed, so a parse failure
                    // leaves the current points untouched. Slopes are multiplied by 100 for
                    // display, so 0.02 shows as 2.
                    this.LstL.Items.Clear();
                    for (int I = 0; I < A.Length; I++)
                    {
                        ListViewItem L = new ListViewItem(A[I].distance.ToString());
                        L.SubItems.Add((A[I].slope * 100).ToString());
                        this.LstL.Items.Add(L);
                    }
                    this.LstR.Items.Clear();
                    for (int I = 0; I < B.Length; I++)
                    {
                        ListViewItem L = new ListViewItem(B[I].distance.ToString());
                        L.SubItems.Add((B[I].slope * 100).ToString());
                        this.LstR.Items.Add(L);
                    }

                    // Remembered so the next save dialog opens at the loaded file.
                    TPL_File_String = R.SelectedFileFullPath;
                }
            }
            catch
            {
                MessageBox.Show(Properties.Resources.FileError);
            }
        }

        #region IClosecheckable 成员

        public bool CloseCheck()
        {
            // Only a non-empty left list with unsaved edits prompts. Yes saves and allows closing
            // only if the save finished, No discards, and Cancel returns false so the caller keeps the control open.
            if (this.LstL.Items.Count > 0 && this.IsSaved == false)
            {
                DialogResult Ret = MessageBox.Show(Properties.Resources.YetSave, Properties.Resources.ObmeVik_ElviTor, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes == Ret)
                {
                    EventArgs e = new EventArgs();
                    // The outer check guarantees a non-empty left list, so the save handler goes
                    // on to its file dialog instead of its empty-list message.
                    TransectSaveTo(this, e);
                    return this.IsSaved;
                }
                else if (DialogResult.No == Ret)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        #endregion

        /// <summary>
        /// Wired to the left switch's Click. Focusing the list lets its GotFocus handler make it
        /// current.
        /// </summary>
        private void ctlTransect_Enter(object sender, EventArgs e)
        {
            this.LstL.Focus();
        }

        /// <summary>
        /// Wired to the right switch's Click, and works through GotFocus in the same way.
        /// </summary>
        private void LstR_Enter(object sender, EventArgs e)
        {
            this.LstR.Focus();
        }

        /// <summary>
        /// Pairs each toolbar button with a key and the same handler its Click runs. Both D and
        /// Delete map to deletion.
        /// </summary>
        protected override void RegistAccelerator()
        {
            this.AddKey(tbtnAdd, Keys.A, TransectPointAdd, Properties.Resources.TransectPointAdd);
            this.AddKey(tbtnDel, Keys.D, TransectPointDel, Properties.Resources.TransectPointDelete);
            this.AddKey(tbtnDel, Keys.Delete, TransectPointDel, Properties.Resources.TransectPointDelete);
            this.AddKey(tbtnEdit, Keys.E, TransectPointEdit, Properties.Resources.TransectPointEdit);
            this.AddKey(tbtnLoad, Keys.L, TransectLoadFrom, Properties.Resources.LoadTransectFile);
            this.AddKey(tbtnSave, Keys.S, TransectSaveTo, Properties.Resources.SaveTransectFile);
            this.AddKey(tbtnShow, Keys.V, ShowTransectSelf, Properties.Resources.ViewTransectCurrent);
        }

        /// <summary>
        /// components is the container passed to each toolbar button's constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        /// <summary>
        /// Column 0 holds the distance text and column 1 the slope in percent. The same holds for
        /// LstR, and every handler reads SubItems in that order.
        /// </summary>
        private ListView LstL;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ListView LstR;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private CheckBox TnC;
        private QUADATIAButton tbtnLeft;
        private QUADATIAButton tbtnRight;
        private QUADATIAButton tbtnDel;
        private QUADATIAButton tbtnEdit;
        private QUADATIAButton tbtnAdd;
        private QUADATIAButton tbtnLoad;
        private QUADATIAButton tbtnSave;
        private QUADATIAButton tbtnShow;

        /// <summary>
        /// Builds the child controls and applies layout and text from resources. It hooks GotFocus
        /// of both lists to TransectWindow_GetFocus and each button's Click to its handler.
        /// tbtnLeft starts checked, matching the left list as the default current window.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlTransect));
            this.LstL = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.LstR = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.TnC = new CheckBox();
            this.tbtnLeft = new QUADATIAButton(this.components);
            this.tbtnRight = new QUADATIAButton(this.components);
            this.tbtnDel = new QUADATIAButton(this.components);
            this.tbtnEdit = new QUADATIAButton(this.components);
            this.tbtnAdd = new QUADATIAButton(this.components);
            this.tbtnLoad = new QUADATIAButton(this.components);
            this.tbtnSave = new QUADATIAButton(this.components);
            this.tbtnShow = new QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // LstL
            // 
            this.LstL.Columns.Add(this.columnHeader1);
            this.LstL.Columns.Add(this.columnHeader2);
            this.LstL.FullRowSelect = true;
            resources.ApplyResources(this.LstL, "LstL");
            this.LstL.Name = "LstL";
            this.LstL.View = View.Details;
            this.LstL.GotFocus += new EventHandler(this.TransectWindow_GetFocus);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // LstR
            // 
            this.LstR.Columns.Add(this.columnHeader3);
            this.LstR.Columns.Add(this.columnHeader4);
            this.LstR.FullRowSelect = true;
            resources.ApplyResources(this.LstR, "LstR");
            this.LstR.Name = "LstR";
            this.LstR.View = View.Details;
            this.LstR.GotFocus += new EventHandler(this.TransectWindow_GetFocus);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // TnC
            // 
            resources.ApplyResources(this.TnC, "TnC");
            this.TnC.Name = "TnC";
            this.TnC.Click += new EventHandler(this.TnC_Click);
            // 
            // tbtnLeft
            // 
            this.tbtnLeft.AsSwitch = true;
            this.tbtnLeft.ButtonBackground = null;
            this.tbtnLeft.ButtonBorder = true;
            this.tbtnLeft.ButtonBorderColor = Color.Black;
            this.tbtnLeft.ButtonBorderPressedColor = Color.Black;
            this.tbtnLeft.ButtonBorderWidth = 1;
            this.tbtnLeft.ButtonPressedColor = Color.LightBlue;
            this.tbtnLeft.ButtonTransparanceBackground = true;
            this.tbtnLeft.Checked = true;
            this.tbtnLeft.DialogResult = DialogResult.None;
            this.tbtnLeft.FlatApperance = false;
            resources.ApplyResources(this.tbtnLeft, "tbtnLeft");
            this.tbtnLeft.Name = "tbtnLeft";
            this.tbtnLeft.Click += new EventHandler(this.ctlTransect_Enter);
            // 
            // tbtnRight
            // 
            this.tbtnRight.AsSwitch = true;
            this.tbtnRight.ButtonBackground = null;
            this.tbtnRight.ButtonBorder = true;
            this.tbtnRight.ButtonBorderColor = Color.Black;
            this.tbtnRight.ButtonBorderPressedColor = Color.Black;
            this.tbtnRight.ButtonBorderWidth = 1;
            this.tbtnRight.ButtonPressedColor = Color.LightBlue;
            this.tbtnRight.ButtonTransparanceBackground = true;
            this.tbtnRight.Checked = false;
            this.tbtnRight.DialogResult = DialogResult.None;
            this.tbtnRight.FlatApperance = false;
            resources.ApplyResources(this.tbtnRight, "tbtnRight");
            this.tbtnRight.Name = "tbtnRight";
            this.tbtnRight.Click += new EventHandler(this.LstR_Enter);
            // 
            // tbtnDel
            // 
            this.tbtnDel.AsSwitch = false;
            this.tbtnDel.ButtonBackground = (Image)resources.GetObject("tbtnDel.ButtonBackground");
            this.tbtnDel.ButtonBorder = true;
            this.tbtnDel.ButtonBorderColor = Color.Gray;
            this.tbtnDel.ButtonBorderPressedColor = Color.Black;
            this.tbtnDel.ButtonBorderWidth = 1;
            this.tbtnDel.ButtonPressedColor = Color.LightBlue;
            this.tbtnDel.ButtonTransparanceBackground = false;
            this.tbtnDel.Checked = false;
            this.tbtnDel.DialogResult = DialogResult.None;
            this.tbtnDel.FlatApperance = false;
            this.tbtnDel.ForeColor = Color.Black;
            resources.ApplyResources(this.tbtnDel, "tbtnDel");
            this.tbtnDel.Name = "tbtnDel";
            this.tbtnDel.Click += new EventHandler(this.TransectPointDel);
            // 
            // tbtnEdit
            // 
            this.tbtnEdit.AsSwitch = false;
            this.tbtnEdit.ButtonBackground = (Image)resources.GetObject("tbtnEdit.ButtonBackground");
            this.tbtnEdit.ButtonBorder = true;
            this.tbtnEdit.ButtonBorderColor = Color.Gray;
            this.tbtnEdit.ButtonBorderPressedColor = Color.Black;
            this.tbtnEdit.ButtonBorderWidth = 1;
            this.tbtnEdit.ButtonPressedColor = Color.LightBlue;
            this.tbtnEdit.ButtonTransparanceBackground = false;
            this.tbtnEdit.Checked = false;
            this.tbtnEdit.DialogResult = DialogResult.None;
            this.tbtnEdit.FlatApperance = false;
            this.tbtnEdit.ForeColor = Color.Black;
            resources.ApplyResources(this.tbtnEdit, "tbtnEdit");
            this.tbtnEdit.Name = "tbtnEdit";
            this.tbtnEdit.Click += new EventHandler(this.TransectPointEdit);
            // 
            // tbtnAdd
            // 
            this.tbtnAdd.AsSwitch = false;
            this.tbtnAdd.ButtonBackground = (Image)resources.GetObject("tbtnAdd.ButtonBackground");
            this.tbtnAdd.ButtonBorder = true;
            this.tbtnAdd.ButtonBorderColor = Color.Gray;
            this.tbtnAdd.ButtonBorderPressedColor = Color.Black;
            this.tbtnAdd.ButtonBorderWidth = 1;
            this.tbtnAdd.ButtonPressedColor = Color.LightBlue;
            this.tbtnAdd.ButtonTransparanceBackground = false;
            this.tbtnAdd.Checked = false;
            this.tbtnAdd.DialogResult = DialogResult.None;
            this.tbtnAdd.FlatApperance = false;
            this.tbtnAdd.ForeColor = Color.Black;
            resources.ApplyResources(this.tbtnAdd, "tbtnAdd");
            this.tbtnAdd.Name = "tbtnAdd";
            this.tbtnAdd.Click += new EventHandler(this.TransectPointAdd);
            // 
            // tbtnLoad
            // 
            this.tbtnLoad.AsSwitch = false;
            this.tbtnLoad.ButtonBackground = (Image)resources.GetObject("tbtnLoad.ButtonBackground");
            this.tbtnLoad.ButtonBorder = true;
            this.tbtnLoad.ButtonBorderColor = Color.Gray;
            this.tbtnLoad.ButtonBorderPressedColor = Color.Black;
            this.tbtnLoad.ButtonBorderWidth = 1;
            this.tbtnLoad.ButtonPressedColor = Color.LightBlue;
            this.tbtnLoad.ButtonTransparanceBackground = false;
            this.tbtnLoad.Checked = false;
            this.tbtnLoad.DialogResult = DialogResult.None;
            this.tbtnLoad.FlatApperance = false;
            this.tbtnLoad.ForeColor = Color.Black;
            resources.ApplyResources(this.tbtnLoad, "tbtnLoad");
            this.tbtnLoad.Name = "tbtnLoad";
            this.tbtnLoad.Click += new EventHandler(this.TransectLoadFrom);
            // 
            // tbtnSave
            // 
            this.tbtnSave.AsSwitch = false;
            this.tbtnSave.ButtonBackground = (Image)resources.GetObject("tbtnSave.ButtonBackground");
            this.tbtnSave.ButtonBorder = true;
            this.tbtnSave.ButtonBorderColor = Color.Gray;
            this.tbtnSave.ButtonBorderPressedColor = Color.Black;
            this.tbtnSave.ButtonBorderWidth = 1;
            this.tbtnSave.ButtonPressedColor = Color.LightBlue;
            this.tbtnSave.ButtonTransparanceBackground = false;
            this.tbtnSave.Checked = false;
            this.tbtnSave.DialogResult = DialogResult.None;
            this.tbtnSave.FlatApperance = false;
            this.tbtnSave.ForeColor = Color.Black;
            resources.ApplyResources(this.tbtnSave, "tbtnSave");
            this.tbtnSave.Name = "tbtnSave";
            this.tbtnSave.Click += new EventHandler(this.TransectSaveTo);
            // 
            // tbtnShow
            // 
            this.tbtnShow.AsSwitch = false;
            this.tbtnShow.ButtonBackground = (Image)resources.GetObject("tbtnShow.ButtonBackground");
            this.tbtnShow.ButtonBorder = true;
            this.tbtnShow.ButtonBorderColor = Color.Gray;
            this.tbtnShow.ButtonBorderPressedColor = Color.Black;
            this.tbtnShow.ButtonBorderWidth = 1;
            this.tbtnShow.ButtonPressedColor = Color.LightBlue;
            this.tbtnShow.ButtonTransparanceBackground = false;
            this.tbtnShow.Checked = false;
            this.tbtnShow.DialogResult = DialogResult.None;
            this.tbtnShow.FlatApperance = false;
            this.tbtnShow.ForeColor = Color.Black;
            resources.ApplyResources(this.tbtnShow, "tbtnShow");
            this.tbtnShow.Name = "tbtnShow";
            this.tbtnShow.Click += new EventHandler(this.ShowTransectSelf);
            // 
            // ctlTransect
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tbtnDel);
            this.Controls.Add(this.tbtnEdit);
            this.Controls.Add(this.tbtnAdd);
            this.Controls.Add(this.tbtnLoad);
            this.Controls.Add(this.tbtnSave);
            this.Controls.Add(this.tbtnShow);
            this.Controls.Add(this.tbtnRight);
            this.Controls.Add(this.tbtnLeft);
            this.Controls.Add(this.TnC);
            this.Controls.Add(this.LstR);
            this.Controls.Add(this.LstL);
            resources.ApplyResources(this, "$this");
            this.Name = "ctlTransect";
            this.ResumeLayout(false);
        }
    }


}
