/*
 * Lets the user build an ordered list of named X/Y points and compute the area and perimeter of
 * the polygon they enclose. Points reach the three text boxes by typing, from a GPS fix, from a
 * point-list dialog or from a graph dialog. The append, insert and replace buttons then write them
 * into the list view, and the delete and move buttons change or reorder its rows. The list view
 * rows and the pts list are kept as parallel sequences: every handler that adds, removes or moves
 * a row makes the same change at the same index in pts, so the calculation, which reads only pts,
 * follows the on-screen order. Selecting a row copies it back into the text boxes for editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{   
    /// <summary>
    /// Derives from UserControlEx, whose AddKey method the RegistAccelerator override uses to bind
    /// keyboard shortcuts to the buttons.
    /// </summary>
    public class ctlArea : QUADATIA.UI.Controls.UserControlEx
    {
        /// <summary>
        /// Container passed to each custom button's constructor, so disposing it in Dispose
        /// releases those buttons with it.
        /// </summary>
        private IContainer components;
        private ListView listPoints;
        private ColumnHeader colName;
        private ColumnHeader colX;
        private ColumnHeader colY;
        private Label label1;
        private Label label2;
        private Label label3;
        private QUADATIAButton btnGps;
        private QUADATIAButton btnFromList;
        private QUADATIAButton btnFromGraph;
        private QUADATIAButton btnAppend;
        private QUADATIAButton btnCalculate;
        private QUADATIAButton btnDelete;
        private QUADATIAButton btnReplace;
        private QUADATIAButton btnInsert;
        private QUADATIATextBox txtX;
        private QUADATIATextBox txtY;
        private QUADATIATextBox txtName;
        private QUADATIAButton btnBottom;
        private QUADATIAButton btnTop;
        private QUADATIAButton btnDown;
        private QUADATIAButton btnUp;

        /// <summary>
        /// Polygon vertices in list order, where index i matches row i of listPoints; that pairing
        /// is what lets every handler remove and insert in both by the same selected index. The x
        /// and y come from the boxes' data values when a point is typed, or are reparsed from row
        /// text when a row is moved.
        /// </summary>
        List<CoordinateGeometry.SelectPoint> pts = new List<CoordinateGeometry.SelectPoint>();

        public ctlArea()
        {
            InitializeComponent();
            // The coordinate boxes are set to numeric input again after InitializeComponent; the
            // name box stays a text box.
            this.txtX.InputType = InputType.Numeric;
            this.txtY.InputType = InputType.Numeric;
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, not from a finalizer, then
        /// lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and applies layout and text from the resource file. Button
        /// field names differ from the handlers they are wired to: Insert runs rbtnAdd_Click,
        /// Replace runs rbtnInt_Click, Calculate runs button2_Click, Gps runs rbtn3rd_Click,
        /// FromList runs rbt13Txt_Click and FromGraph runs rbtn13Screen_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlArea));
            this.listPoints = new ListView();
            this.colName = new ColumnHeader();
            this.colX = new ColumnHeader();
            this.colY = new ColumnHeader();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtName = new QUADATIATextBox();
            this.txtY = new QUADATIATextBox();
            this.txtX = new QUADATIATextBox();
            this.btnInsert = new QUADATIAButton(this.components);
            this.btnReplace = new QUADATIAButton(this.components);
            this.btnDelete = new QUADATIAButton(this.components);
            this.btnCalculate = new QUADATIAButton(this.components);
            this.btnAppend = new QUADATIAButton(this.components);
            this.btnFromGraph = new QUADATIAButton(this.components);
            this.btnFromList = new QUADATIAButton(this.components);
            this.btnGps = new QUADATIAButton(this.components);
            this.btnBottom = new QUADATIAButton(this.components);
            this.btnTop = new QUADATIAButton(this.components);
            this.btnDown = new QUADATIAButton(this.components);
            this.btnUp = new QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // listPoints
            // 
            this.listPoints.Columns.Add(this.colName);
            this.listPoints.Columns.Add(this.colX);
            this.listPoints.Columns.Add(this.colY);
            this.listPoints.FullRowSelect = true;
            resources.ApplyResources(this.listPoints, "listPoints");
            this.listPoints.Name = "listPoints";
            this.listPoints.View = View.Details;
            this.listPoints.SelectedIndexChanged += new EventHandler(this.listPoints_SelectedIndexChanged);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colX
            // 
            resources.ApplyResources(this.colX, "colX");
            // 
            // colY
            // 
            resources.ApplyResources(this.colY, "colY");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtName
            // 
            this.txtName.CaptionText = null;
            this.txtName.data = 0D;
            this.txtName.InputType = InputType.Text;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Max = 0D;
            this.txtName.Min = 0D;
            this.txtName.Name = "txtName";
            this.txtName.Sign = true;
            this.txtName.Tag = "";
            // 
            // txtY
            // 
            this.txtY.CaptionText = null;
            this.txtY.data = 0D;
            this.txtY.InputType = InputType.Numeric;
            resources.ApplyResources(this.txtY, "txtY");
            this.txtY.Max = double.MaxValue;
            this.txtY.Min = -2147483648D;
            this.txtY.Name = "txtY";
            this.txtY.Sign = true;
            this.txtY.Tag = "";
            // 
            // txtX
            // 
            this.txtX.CaptionText = null;
            this.txtX.data = 0D;
            this.txtX.InputType = InputType.Numeric;
            resources.ApplyResources(this.txtX, "txtX");
            this.txtX.Max = double.MaxValue;
            this.txtX.Min = -2147483648D;
            this.txtX.Name = "txtX";
            this.txtX.Sign = true;
            this.txtX.Tag = "";
            // 
            // btnInsert
            // 
            this.btnInsert.AsSwitch = false;
            this.btnInsert.ButtonBackground = null;
            this.btnInsert.ButtonBorder = true;
            this.btnInsert.ButtonBorderColor = Color.White;
            this.btnInsert.ButtonBorderPressedColor = Color.Black;
            this.btnInsert.ButtonBorderWidth = 1;
            this.btnInsert.ButtonPressedColor = Color.LightBlue;
            this.btnInsert.ButtonTransparanceBackground = true;
            this.btnInsert.Checked = false;
            this.btnInsert.DialogResult = DialogResult.None;
            this.btnInsert.FlatApperance = false;
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Click += new EventHandler(this.rbtnAdd_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.AsSwitch = false;
            this.btnReplace.ButtonBackground = null;
            this.btnReplace.ButtonBorder = true;
            this.btnReplace.ButtonBorderColor = Color.White;
            this.btnReplace.ButtonBorderPressedColor = Color.Black;
            this.btnReplace.ButtonBorderWidth = 1;
            this.btnReplace.ButtonPressedColor = Color.LightBlue;
            this.btnReplace.ButtonTransparanceBackground = true;
            this.btnReplace.Checked = false;
            this.btnReplace.DialogResult = DialogResult.None;
            this.btnReplace.FlatApperance = false;
            resources.ApplyResources(this.btnReplace, "btnReplace");
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Click += new EventHandler(this.rbtnInt_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AsSwitch = false;
            this.btnDelete.ButtonBackground = null;
            this.btnDelete.ButtonBorder = true;
            this.btnDelete.ButtonBorderColor = Color.White;
            this.btnDelete.ButtonBorderPressedColor = Color.Black;
            this.btnDelete.ButtonBorderWidth = 1;
            this.btnDelete.ButtonPressedColor = Color.LightBlue;
            this.btnDelete.ButtonTransparanceBackground = true;
            this.btnDelete.Checked = false;
            this.btnDelete.DialogResult = DialogResult.None;
            this.btnDelete.FlatApperance = false;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new EventHandler(this.rbtnDel_Click);
            // 
            // btnCalculate
            // 
            this.btnCalculate.AsSwitch = false;
            this.btnCalculate.ButtonBackground = null;
            this.btnCalculate.ButtonBorder = true;
            this.btnCalculate.ButtonBorderColor = Color.White;
            this.btnCalculate.ButtonBorderPressedColor = Color.Black;
            this.btnCalculate.ButtonBorderWidth = 1;
            this.btnCalculate.ButtonPressedColor = Color.LightBlue;
            this.btnCalculate.ButtonTransparanceBackground = true;
            this.btnCalculate.Checked = false;
            this.btnCalculate.DialogResult = DialogResult.None;
            this.btnCalculate.FlatApperance = false;
            resources.ApplyResources(this.btnCalculate, "btnCalculate");
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Click += new EventHandler(this.button2_Click);
            // 
            // btnAppend
            // 
            this.btnAppend.AsSwitch = false;
            this.btnAppend.ButtonBackground = null;
            this.btnAppend.ButtonBorder = true;
            this.btnAppend.ButtonBorderColor = Color.White;
            this.btnAppend.ButtonBorderPressedColor = Color.Black;
            this.btnAppend.ButtonBorderWidth = 1;
            this.btnAppend.ButtonPressedColor = Color.LightBlue;
            this.btnAppend.ButtonTransparanceBackground = true;
            this.btnAppend.Checked = false;
            this.btnAppend.DialogResult = DialogResult.None;
            this.btnAppend.FlatApperance = false;
            resources.ApplyResources(this.btnAppend, "btnAppend");
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Click += new EventHandler(this.rbtnAppend_Click);
            // 
            // btnFromGraph
            // 
            this.btnFromGraph.AsSwitch = false;
            this.btnFromGraph.ButtonBackground = (Image)resources.GetObject("btnFromGraph.ButtonBackground");
            this.btnFromGraph.ButtonBorder = true;
            this.btnFromGraph.ButtonBorderColor = Color.Gray;
            this.btnFromGraph.ButtonBorderPressedColor = Color.Black;
            this.btnFromGraph.ButtonBorderWidth = 1;
            this.btnFromGraph.ButtonPressedColor = Color.LightBlue;
            this.btnFromGraph.ButtonTransparanceBackground = false;
            this.btnFromGraph.Checked = false;
            this.btnFromGraph.DialogResult = DialogResult.None;
            this.btnFromGraph.FlatApperance = false;
            resources.ApplyResources(this.btnFromGraph, "btnFromGraph");
            this.btnFromGraph.Name = "btnFromGraph";
            this.btnFromGraph.Click += new EventHandler(this.rbtn13Screen_Click);
            // 
            // btnFromList
            // 
            this.btnFromList.AsSwitch = false;
            this.btnFromList.ButtonBackground = (Image)resources.GetObject("btnFromList.ButtonBackground");
            this.btnFromList.ButtonBorder = true;
            this.btnFromList.ButtonBorderColor = Color.Gray;
            this.btnFromList.ButtonBorderPressedColor = Color.Black;
            this.btnFromList.ButtonBorderWidth = 1;
            this.btnFromList.ButtonPressedColor = Color.LightBlue;
            this.btnFromList.ButtonTransparanceBackground = false;
            this.btnFromList.Checked = false;
            this.btnFromList.DialogResult = DialogResult.None;
            this.btnFromList.FlatApperance = false;
            resources.ApplyResources(this.btnFromList, "btnFromList");
            this.btnFromList.Name = "btnFromList";
            this.btnFromList.Click += new EventHandler(this.rbt13Txt_Click);
            // 
            // btnGps
            // 
            this.btnGps.AsSwitch = false;
            this.btnGps.ButtonBackground = (Image)resources.GetObject("btnGps.ButtonBackground");
            this.btnGps.ButtonBorder = true;
            this.btnGps.ButtonBorderColor = Color.Gray;
            this.btnGps.ButtonBorderPressedColor = Color.Black;
            this.btnGps.ButtonBorderWidth = 1;
            this.btnGps.ButtonPressedColor = Color.LightBlue;
            this.btnGps.ButtonTransparanceBackground = false;
            this.btnGps.Checked = false;
            this.btnGps.DialogResult = DialogResult.None;
            this.btnGps.FlatApperance = false;
            resources.ApplyResources(this.btnGps, "btnGps");
            this.btnGps.Name = "btnGps";
            this.btnGps.Click += new EventHandler(this.rbtn3rd_Click);
            // 
            // btnBottom
            // 
            this.btnBottom.AsSwitch = false;
            this.btnBottom.ButtonBackground = (Image)resources.GetObject("btnBottom.ButtonBackground");
            this.btnBottom.ButtonBorder = true;
            this.btnBottom.ButtonBorderColor = Color.Black;
            this.btnBottom.ButtonBorderPressedColor = Color.Black;
            this.btnBottom.ButtonBorderWidth = 1;
            this.btnBottom.ButtonPressedColor = Color.LightBlue;
            this.btnBottom.ButtonTransparanceBackground = false;
            this.btnBottom.Checked = false;
            this.btnBottom.DialogResult = DialogResult.None;
            this.btnBottom.FlatApperance = false;
            resources.ApplyResources(this.btnBottom, "btnBottom");
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Click += new EventHandler(this.rbtnBottom_Click);
            // 
            // btnTop
            // 
            this.btnTop.AsSwitch = false;
            this.btnTop.ButtonBackground = (Image)resources.GetObject("btnTop.ButtonBackground");
            this.btnTop.ButtonBorder = true;
            this.btnTop.ButtonBorderColor = Color.Black;
            this.btnTop.ButtonBorderPressedColor = Color.Black;
            this.btnTop.ButtonBorderWidth = 1;
            this.btnTop.ButtonPressedColor = Color.LightBlue;
            this.btnTop.ButtonTransparanceBackground = false;
            this.btnTop.Checked = false;
            this.btnTop.DialogResult = DialogResult.None;
            this.btnTop.FlatApperance = false;
            resources.ApplyResources(this.btnTop, "btnTop");
            this.btnTop.Name = "btnTop";
            this.btnTop.Click += new EventHandler(this.rbtnTop_Click);
            // 
            // btnDown
            // 
            this.btnDown.AsSwitch = false;
            this.btnDown.ButtonBackground = (Image)resources.GetObject("btnDown.ButtonBackground");
            this.btnDown.ButtonBorder = true;
            this.btnDown.ButtonBorderColor = Color.Black;
            this.btnDown.ButtonBorderPressedColor = Color.Black;
            this.btnDown.ButtonBorderWidth = 1;
            this.btnDown.ButtonPressedColor = Color.LightBlue;
            this.btnDown.ButtonTransparanceBackground = false;
            this.btnDown.Checked = false;
            this.btnDown.DialogResult = DialogResult.None;
            this.btnDown.FlatApperance = false;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.Click += new EventHandler(this.rbtnLow_Click);
            // 
            // btnUp
            // 
            this.btnUp.AsSwitch = false;
            this.btnUp.ButtonBackground = (Image)resources.GetObject("btnUp.ButtonBackground");
            this.btnUp.ButtonBorder = true;
            this.btnUp.ButtonBorderColor = Color.Black;
            this.btnUp.ButtonBorderPressedColor = Color.Black;
            this.btnUp.ButtonBorderWidth = 1;
            this.btnUp.ButtonPressedColor = Color.LightBlue;
            this.btnUp.ButtonTransparanceBackground = false;
            this.btnUp.Checked = false;
            this.btnUp.DialogResult = DialogResult.None;
            this.btnUp.FlatApperance = false;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.Click += new EventHandler(this.rbtnUp_Click);
            // 
            // ctlArea
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnTop);
            this.Controls.Add(this.btnBottom);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.btnAppend);
            this.Controls.Add(this.btnFromGraph);
            this.Controls.Add(this.btnFromList);
            this.Controls.Add(this.btnGps);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listPoints);
            this.Name = "ctlArea";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds the typed point at the end of both the list view and pts, but only when all three
        /// boxes hold text; otherwise a resource message is shown and nothing changes. The row
        /// shows the raw typed text, while pts stores the boxes' data values.
        /// </summary>
        void rbtnAppend_Click(object sender, EventArgs e)
        {
            if (this.txtName.Text.Length > 0 && this.txtX.Text.Length > 0 && this.txtY.Text.Length > 0)
            {
                ListViewItem lvi = new ListViewItem(this.txtName.Text);
                lvi.SubItems.Add(this.txtX.Text);
                lvi.SubItems.Add(this.txtY.Text);
                this.listPoints.Items.Add(lvi);
                CoordinateGeometry.SelectPoint pt = new CoordinateGeometry.SelectPoint();
                pt.pName = this.txtName.Text;
                pt.x = this.txtX.data;
                pt.y = this.txtY.data;
                pts.Add(pt);
                // Clears every selection and focus, then makes the new last row the single
                // selection so it is highlighted. Selecting it raises SelectedIndexChanged, which
                // copies the same values back into the boxes.
                if (this.listPoints.Items.Count > 0)
                {
                    for (int i = 0; i < this.listPoints.Items.Count; i++)
                    {
                        this.listPoints.Items[i].Focused = false;
                        this.listPoints.Items[i].Selected = false;
                    }
                    this.listPoints.Items[this.listPoints.Items.Count - 1].Focused = true;
                    this.listPoints.Items[this.listPoints.Items.Count - 1].Selected = true;
                    this.listPoints.Focus();
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.alq());
            }
        }

        /// <summary>
        /// Inserts the typed point before the selected row, or appends it when no row is selected.
        /// With a selection at index 2, the new row and the new SelectPoint both go to index 2 and
        /// the old row shifts to 3, so the two sequences stay aligned.
        /// </summary>
        void rbtnAdd_Click(object sender, EventArgs e)
        {
            if (this.listPoints.SelectedIndices.Count > 0)
            {
                if (this.txtName.Text.Length > 0 && this.txtX.Text.Length > 0 && this.txtY.Text.Length > 0)
                {
                    int selIdx = this.listPoints.SelectedIndices[0];
                     
                    ListViewItem lvi = new ListViewItem(this.txtName.Text);
                    lvi.SubItems.Add(this.txtX.Text);
                    lvi.SubItems.Add(this.txtY.Text);
                    this.listPoints.Items.Insert(selIdx, lvi);
                    CoordinateGeometry.SelectPoint pt = new CoordinateGeometry.SelectPoint();
                    pt.pName = this.txtName.Text;
                    pt.x = this.txtX.data;
                    pt.y = this.txtY.data;
                    pts.Insert(selIdx, pt);
                    // After the insert the count is at least selIdx + 2, so this test passes and
                    // the new row at selIdx becomes the single selection.
                    if (this.listPoints.Items.Count > selIdx + 1)
                    {
                        for (int i = 0; i < this.listPoints.Items.Count; i++)
                        {
                            this.listPoints.Items[i].Focused = false;
                            this.listPoints.Items[i].Selected = false;
                        }
                        this.listPoints.Items[selIdx].Focused = true;
                        this.listPoints.Items[selIdx].Selected = true;
                        this.listPoints.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.alq());
                }
            }
            else
            {
                // With no selection this branch behaves the same as the Append button.
                if (this.txtName.Text.Length > 0 && this.txtX.Text.Length > 0 && this.txtY.Text.Length > 0)
                {
                    ListViewItem lvi = new ListViewItem(this.txtName.Text);
                    lvi.SubItems.Add(this.txtX.Text);
                    lvi.SubItems.Add(this.txtY.Text);
                    this.listPoints.Items.Add(lvi);
                    CoordinateGeometry.SelectPoint pt = new CoordinateGeometry.SelectPoint();
                    pt.pName = this.txtName.Text;
                    pt.x = this.txtX.data;
                    pt.y = this.txtY.data;
                    pts.Add(pt);
                    if (this.listPoints.Items.Count > 0)
                    {
                        for (int i = 0; i < this.listPoints.Items.Count; i++)
                        {
                            this.listPoints.Items[i].Focused = false;
                            this.listPoints.Items[i].Selected = false;
                        }
                        this.listPoints.Items[this.listPoints.Items.Count - 1].Focused = true;
                        this.listPoints.Items[this.listPoints.Items.Count - 1].Selected = true;
                        this.listPoints.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.alq());
                }
            }
        }

        /// <summary>
        /// Overwrites the selected row and its point in place by removing at selIdx and inserting
        /// the new values at the same index in both sequences. Without a selection, or with an
        /// empty box, it shows a message and changes nothing.
        /// </summary>
        void rbtnInt_Click(object sender, EventArgs e)
        {
            if (this.listPoints.SelectedIndices.Count > 0)
            {
                if (this.txtName.Text.Length > 0 && this.txtX.Text.Length > 0 && this.txtY.Text.Length > 0)
                {
                    int selIdx = this.listPoints.SelectedIndices[0];
                    this.listPoints.Items.RemoveAt(selIdx);
                    ListViewItem lvi = new ListViewItem(this.txtName.Text);
                    lvi.SubItems.Add(this.txtX.Text);
                    lvi.SubItems.Add(this.txtY.Text);
                    this.listPoints.Items.Insert(selIdx, lvi);
                    CoordinateGeometry.SelectPoint pt = new CoordinateGeometry.SelectPoint();
                    pt.pName = this.txtName.Text;
                    pt.x = this.txtX.data;
                    pt.y = this.txtY.data;
                    pts.RemoveAt(selIdx);
                    pts.Insert(selIdx, pt);
                    // Reselects the replaced row only when at least one row follows it: index 1 of
                    // 3 rows passes (3 > 2), but index 2 of 3 does not.
                    if (this.listPoints.Items.Count > selIdx + 1)
                    {
                        this.listPoints.Items[selIdx].Focused = true;
                        this.listPoints.Items[selIdx].Selected = true;
                        this.listPoints.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.alq());
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.nYXikZeQTT(), Properties.Resources.amc(),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Asks for a Yes/No confirmation, then removes the selected row and the point at the same
        /// index and clears all three boxes.
        /// </summary>
        void rbtnDel_Click(object sender, EventArgs e)
        {
            if (this.listPoints.SelectedIndices.Count > 0)
            {
                DialogResult mr = MessageBox.Show(Properties.Resources.k3wkSlFO9B(), Properties.Resources.amc(),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (mr == DialogResult.Yes)
                {
                    int selIdx = this.listPoints.SelectedIndices[0];
                    this.listPoints.Items.RemoveAt(selIdx);
                    pts.RemoveAt(selIdx);
                    this.txtName.Text = "";
                    this.txtX.Text = "";
                    this.txtY.Text = "";
                    // Picks the next selection from the shortened list. Deleting index 1 of 5
                    // leaves 4 rows (4 > 2), so index 1 is selected; deleting index 3 or 4 of 5
                    // leaves 4 rows and selects the last one, index 3. When no rows remain,
                    // nothing is selected.
                    if (this.listPoints.Items.Count > selIdx + 1)
                    {
                        this.listPoints.Items[selIdx].Focused = true;
                        this.listPoints.Items[selIdx].Selected = true;
                        this.listPoints.Focus();
                    }
                    else if (this.listPoints.Items.Count > 0)
                    {
                        this.listPoints.Items[this.listPoints.Items.Count - 1].Focused = true;
                        this.listPoints.Items[this.listPoints.Items.Count - 1].Selected = true;
                        this.listPoints.Focus();
                    }
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.nYXikZeQTT(), Properties.Resources.amc(),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        void rbtnUp_Click(object sender, EventArgs e)
        {
            if (this.listPoints.SelectedIndices.Count > 0)
            {
                int selIdx = this.listPoints.SelectedIndices[0];
                if (selIdx != 0)
                {
                    ListViewItem lv = new ListViewItem();
                    lv = this.listPoints.Items[selIdx];

                    string pname = lv.SubItems[0].Text;
                    string jd = lv.SubItems[1].Text;
                    string wd = lv.SubItems[2].Text;

                    // The row is removed before it is reinserted, because a ListViewItem cannot
                    // sit in the list twice. With selIdx 3 the row lands at 2, and pts gets the
                    // same RemoveAt(3) and Insert(2).
                    this.listPoints.Items.RemoveAt(selIdx);
                    this.listPoints.Items.Insert(selIdx - 1, lv);
                    CoordinateGeometry.SelectPoint pt = new CoordinateGeometry.SelectPoint();
                    pt.pName = pname;
                    pt.x = Convert.ToDouble(jd);
                    pt.y = Convert.ToDouble(wd);
                    pts.RemoveAt(selIdx);
                    pts.Insert(selIdx - 1, pt);
                    if (this.listPoints.Items.Count > 0)
                    {
                        this.listPoints.Items[selIdx - 1].Focused = true;
                        this.listPoints.Items[selIdx - 1].Selected = true;
                        this.listPoints.Focus();
                    }
                }
                else if (selIdx == 0)
                {
                    MessageBox.Show(Properties.Resources.alk(), Properties.Resources.amc(),
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.nYXikZeQTT(), Properties.Resources.amc(),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Mirror of the Up handler that moves the selected row one place down; the last row
        /// (selIdx + 1 == Count) gets a message instead. Removing at selIdx first shortens the
        /// list, so inserting at selIdx + 1 places the row after its former next neighbour: rows
        /// A,B,C with B at 1 become A,C,B.
        /// </summary>
        void rbtnLow_Click(object sender, EventArgs e)
        {
            if (this.listPoints.SelectedIndices.Count > 0)
            {
                int selIdx = this.listPoints.SelectedIndices[0];
                if (selIdx + 1 != this.listPoints.Items.Count)
                {
                    ListViewItem lv = new ListViewItem();
                    lv = this.listPoints.Items[selIdx];

                    string pname = lv.SubItems[0].Text;
                    string jd = lv.SubItems[1].Text;
                    string wd = lv.SubItems[2].Text;

                    this.listPoints.Items.RemoveAt(selIdx);
                    this.listPoints.Items.Insert(selIdx + 1, lv);
                    CoordinateGeometry.SelectPoint pt = new CoordinateGeometry.SelectPoint();
                    pt.pName = pname;
                    pt.x = Convert.ToDouble(jd);
                    pt.y = Convert.ToDouble(wd);
                    pts.RemoveAt(selIdx);
                    pts.Insert(selIdx + 1, pt);
                    if (this.listPoints.Items.Count > 0)
                    {
                        this.listPoints.Items[selIdx + 1].Focused = true;
                        this.listPoints.Items[selIdx + 1].Selected = true;
                        this.listPoints.Focus();
                    }
                }
                else if(selIdx + 1 == this.listPoints.Items.Count)
                {
                    MessageBox.Show(Properties.Resources.boKrfLnjNY(), Properties.Resources.amc(), 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.nYXikZeQTT(), Properties.Resources.amc(), 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Moves the selected row to index 0 in both sequences and shifts the rows above it down by
        /// one. A row already at the top gets the same message as the Up handler.
        /// </summary>
        void rbtnTop_Click(object sender, EventArgs e)
        {
            if (this.listPoints.SelectedIndices.Count > 0)
            {
                int selIdx = this.listPoints.SelectedIndices[0];
                if (selIdx != 0)
                {
                    ListViewItem lv = new ListViewItem();
                    lv = this.listPoints.Items[selIdx];

                    string pname = lv.SubItems[0].Text;
                    string jd = lv.SubItems[1].Text;
                    string wd = lv.SubItems[2].Text;

                    this.listPoints.Items.RemoveAt(selIdx);

                    this.listPoints.Items.Insert(0, lv);

                    CoordinateGeometry.SelectPoint pt = new CoordinateGeometry.SelectPoint();
                    pt.pName = pname;
                    pt.x = Convert.ToDouble(jd);
                    pt.y = Convert.ToDouble(wd);
                    pts.RemoveAt(selIdx);
                    pts.Insert(0, pt);
                    if (this.listPoints.Items.Count > 0)
                    {
                        this.listPoints.Items[0].Focused = true;
                        this.listPoints.Items[0].Selected = true;
                        this.listPoints.Focus();
                    }
                }
                else if (selIdx == 0)
                {
                    MessageBox.Show(Properties.Resources.alk(),Properties.Resources.amc(),
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.nYXikZeQTT(), Properties.Resources.amc(),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Moves the selected row to the end of both sequences with Add. A row already last gets
        /// the same message as the Down handler.
        /// </summary>
        void rbtnBottom_Click(object sender, EventArgs e)
        {
            if (this.listPoints.SelectedIndices.Count > 0)
            {
                int selIdx = this.listPoints.SelectedIndices[0];
                if (selIdx + 1 != this.listPoints.Items.Count)
                {
                    ListViewItem lv = new ListViewItem();
                    lv = this.listPoints.Items[selIdx];

                    string pname = lv.SubItems[0].Text;
                    string jd = lv.SubItems[1].Text;
                    string wd = lv.SubItems[2].Text;

                    this.listPoints.Items.RemoveAt(selIdx);

                    this.listPoints.Items.Add(lv);

                    CoordinateGeometry.SelectPoint pt = new CoordinateGeometry.SelectPoint();
                    pt.pName = pname;
                    pt.x = Convert.ToDouble(jd);
                    pt.y = Convert.ToDouble(wd);
                    pts.RemoveAt(selIdx);
                    pts.Add(pt);
                    if (this.listPoints.Items.Count > 0)
                    {
                        this.listPoints.Items[this.listPoints.Items.Count - 1].Focused = true;
                        this.listPoints.Items[this.listPoints.Items.Count - 1].Selected = true;
                        this.listPoints.Focus();
                    }
                }
                else if (selIdx + 1 == this.listPoints.Items.Count)
                {
                    MessageBox.Show(Properties.Resources.boKrfLnjNY(), Properties.Resources.amc(), 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.nYXikZeQTT(), Properties.Resources.amc(), 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Computes polygon area and perimeter from pts in list order, treating the last point as
        /// joined back to the first. With fewer than three points it shows a message and returns
        /// before any arithmetic.
        /// </summary>
        void button2_Click(object sender, EventArgs e)
        {
            if (this.pts.Count < 3)
            {
                MessageBox.Show(Properties.Resources.ali(), Properties.Resources.amc(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            double s = 0;
            double pm = 0;
            double sx = 0;

            int n = pts.Count;
            for (int i = 0; i < n; i++)
            {
                // The (i + 1) % n index wraps the last vertex back to vertex 0. Each step adds the
                // shoelace cross term and the length of one edge; for the unit square
                // (0,0),(1,0),(1,1),(0,1) the cross terms are 0, 1, 1, 0 and each edge is 1.
                s += pts[i].x * pts[(i + 1) % n].y - pts[(i + 1) % n].x * pts[i].y;
                pm += Math.Sqrt(Math.Pow(pts[i].x - pts[(i + 1) % n].x, 2) + Math.Pow(pts[i].y - pts[(i + 1) % n].y, 2));
            }
            // Half of the absolute sum gives the area whichever way the points wind, so the square
            // gives s = 1 and pm = 4. The list order must trace the boundary, because a crossing
            // order describes a different figure.
            s = Math.Abs(s * 0.5);
            // The third figure is the area multiplied by 0.0015, which is 0.0015 for the unit
            // square.
            sx = s * 0.0015;
            // The two resource strings are joined with a line break and used as one format string
            // for s, pm and sx.
            MessageBox.Show(string.Format(Properties.Resources.OsJ3ua1bWK() + "\r\n"+Properties.Resources.w7Ztm2MaXV(), s, pm, sx));
        }

        /// <summary>
        /// Fills the boxes from the current GPS fix when a receiver is connected or demo mode is
        /// on; otherwise it shows a message.
        /// </summary>
        void rbtn3rd_Click(object sender, EventArgs e)
        {
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                //WGS84坐标转换为工程坐标
                double x = 0, y = 0, h = 0;
                // Subtracts the project's Regulate corrections from B, L and H, and also the
                // current antenna height from H. Document.BLH2XYh then projects the result into x,
                // y and h through the ref arguments.
                Document.BLH2XYh(Document.GpsMsg.Position.Data.Blh84.B - Document.ProjectData.Regulate.Db,
                    Document.GpsMsg.Position.Data.Blh84.L - Document.ProjectData.Regulate.Dl,
                    Document.GpsMsg.Position.Data.Blh84.H - Document.ProjectData.Regulate.Dh - Document.EnvironmentSet.AntCurrent.AntH,
                    ref x, ref y, ref h);

                // The truckpt offsets are then taken off the projected values.
                x -= Document.ProjectData.truckpt.Dx;
                y -= Document.ProjectData.truckpt.Dy;
                h -= Document.ProjectData.truckpt.Dh;
                // Proposes a name made of the point family name and the next point ID. PointID
                // itself is not changed here, so repeated presses give the same name.
                int pid = Document.SurveySet.PointID + 1;
                this.txtName.Text = Document.SurveySet.PointFamilyName + pid.ToString();
                // Only the text boxes change, with four decimals; nothing enters the list until
                // Append, Insert or Replace is pressed.
                this.txtX.Text = x.ToString("0.0000");
                this.txtY.Text = y.ToString("0.0000");
            }
            else
                MessageBox.Show(Properties.Resources.Zs9kv3yNDw());
        }

        /// <summary>
        /// Opens the shared point-list dialog with its BLH display turned off. On OK it copies the
        /// chosen point's name and its x and y, at four decimals, into the boxes; the list itself
        /// is not changed.
        /// </summary>
        void rbt13Txt_Click(object sender, EventArgs e)
        {
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.txtName.Text = frmPointFromList.Instance.ReturnPt.PointName;
                this.txtX.Text = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString("0.0000");
                this.txtY.Text = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString("0.0000");
            }
        }

        /// <summary>
        /// Works like the list-dialog path, but the point is picked in the graph dialog and read
        /// from its SelectPt.
        /// </summary>
        void rbtn13Screen_Click(object sender, EventArgs e)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.txtName.Text = frmPointFromGraph.Instance.SelectPt.PointName;
                this.txtX.Text = frmPointFromGraph.Instance.SelectPt.Xyh.x.ToString("0.0000");
                this.txtY.Text = frmPointFromGraph.Instance.SelectPt.Xyh.y.ToString("0.0000");
            }
        }

        /// <summary>
        /// Copies the first selected row's three cells into the boxes, so a row can be edited and
        /// written back with Replace. When the selection is cleared, the boxes keep their text.
        /// </summary>
        void listPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            int count = listPoints.SelectedIndices.Count;
            if (count > 0)
            {
                int selIdx = listPoints.SelectedIndices[0];
                ListViewItem lvi = listPoints.Items[selIdx];
                this.txtName.Text = lvi.SubItems[0].Text;
                this.txtX.Text = lvi.SubItems[1].Text;
                this.txtY.Text = lvi.SubItems[2].Text;
            }
        }

        /// <summary>
        /// Binds letter keys to the buttons and their handlers, and Shift+Enter to the calculation.
        /// The GPS and the two dialog buttons also pass a resource string to AddKey.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(btnAppend, Keys.A, rbtnAppend_Click);
            AddKey(btnDelete, Keys.D, rbtnDel_Click);
            AddKey(btnReplace, Keys.E, rbtnInt_Click);
            AddKey(btnGps, Keys.G, rbtn3rd_Click, Properties.Resources.hnA9Ol9UI3());
            AddKey(btnInsert, Keys.I, rbtnAdd_Click);
            AddKey(btnFromList, Keys.L, rbt13Txt_Click, Properties.Resources.bsG9w3SWLH());
            AddKey(btnFromGraph, Keys.T, rbtn13Screen_Click, Properties.Resources.mPM90DvsHl());
            AddKey(btnCalculate, Keys.Shift | Keys.Enter, button2_Click);
        }
    }
}
