/*
 * A dialog for building an ordered list of fields chosen from a list of format strings, with a
 * separator and an angle type, and a live preview of the joined result. The constructor receives
 * the available strings, the preselected positions and a tag string, and Initialize fills both
 * list boxes from them. Adding, removing and loading keep ListStrForOutPut and listBox_use in step
 * by position, and each change refreshes textBox2 through objectElement. The chosen fields can be
 * saved to a file as the tag line followed by their positions, and loaded back only when the first
 * line matches the tag. OK closes the dialog only when a separator and at least one field are
 * present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using QUADATIA.Data;
using QUADATIA.UI.Controls;
using ElviTor.Properties;

namespace ElviTor
{
    public class frmCustomImport : QUADATIA.UI.Controls.FormEx
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBox_total;
        private System.Windows.Forms.ListBox listBox_use;
        private System.Windows.Forms.TextBox textBox2;
        private QUADATIA.UI.Controls.QUADATIAButton quadatiaButton1;
        private QUADATIA.UI.Controls.QUADATIAButton quadatiaButton2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private QUADATIA.UI.Controls.QUADATIAButton quadatiaButton3;
        private QUADATIA.UI.Controls.QUADATIAButton quadatiaButton4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private QUADATIA.UI.Controls.ImageButton imageButton1;
        private QUADATIA.UI.Controls.ImageButton imageButton2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            // components owns the four QUADATIAButtons, which were created with it, so they are
            // disposed here only on a managed dispose.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomImport));
            this.label = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listBox_total = new System.Windows.Forms.ListBox();
            this.listBox_use = new System.Windows.Forms.ListBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.quadatiaButton1 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton2 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.quadatiaButton3 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton4 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.imageButton1 = new QUADATIA.UI.Controls.ImageButton();
            this.imageButton2 = new QUADATIA.UI.Controls.ImageButton();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // listBox_total
            // 
            resources.ApplyResources(this.listBox_total, "listBox_total");
            this.listBox_total.Name = "listBox_total";
            this.listBox_total.SelectedIndexChanged += new System.EventHandler(this.listBox_total_SelectedIndexChanged);
            // 
            // listBox_use
            // 
            resources.ApplyResources(this.listBox_use, "listBox_use");
            this.listBox_use.Name = "listBox_use";
            this.listBox_use.SelectedIndexChanged += new System.EventHandler(this.listBox_use_SelectedIndexChanged);
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // quadatiaButton1
            // 
            resources.ApplyResources(this.quadatiaButton1, "quadatiaButton1");
            this.quadatiaButton1.AsSwitch = false;
            this.quadatiaButton1.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton1.ButtonBackground")));
            this.quadatiaButton1.ButtonBorder = true;
            this.quadatiaButton1.ButtonBorderColor = System.Drawing.Color.White;
            this.quadatiaButton1.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton1.ButtonBorderWidth = 1;
            this.quadatiaButton1.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton1.ButtonTransparanceBackground = true;
            this.quadatiaButton1.Checked = false;
            this.quadatiaButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.quadatiaButton1.FlatApperance = false;
            this.quadatiaButton1.ForeColor = System.Drawing.Color.White;
            this.quadatiaButton1.Name = "quadatiaButton1";
            this.quadatiaButton1.Tag = "CommonUI.Button.Cancel";
            // 
            // quadatiaButton2
            // 
            resources.ApplyResources(this.quadatiaButton2, "quadatiaButton2");
            this.quadatiaButton2.AsSwitch = false;
            this.quadatiaButton2.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton2.ButtonBackground")));
            this.quadatiaButton2.ButtonBorder = true;
            this.quadatiaButton2.ButtonBorderColor = System.Drawing.Color.White;
            this.quadatiaButton2.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton2.ButtonBorderWidth = 1;
            this.quadatiaButton2.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton2.ButtonTransparanceBackground = true;
            this.quadatiaButton2.Checked = false;
            this.quadatiaButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton2.FlatApperance = false;
            this.quadatiaButton2.ForeColor = System.Drawing.Color.White;
            this.quadatiaButton2.Name = "quadatiaButton2";
            this.quadatiaButton2.Tag = "CommonUI.Button.Ok";
            this.quadatiaButton2.Click += new System.EventHandler(this.button3_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // quadatiaButton3
            // 
            resources.ApplyResources(this.quadatiaButton3, "quadatiaButton3");
            this.quadatiaButton3.AsSwitch = false;
            this.quadatiaButton3.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton3.ButtonBackground")));
            this.quadatiaButton3.ButtonBorder = true;
            this.quadatiaButton3.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton3.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton3.ButtonBorderWidth = 1;
            this.quadatiaButton3.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton3.ButtonTransparanceBackground = false;
            this.quadatiaButton3.Checked = false;
            this.quadatiaButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton3.FlatApperance = false;
            this.quadatiaButton3.Name = "quadatiaButton3";
            this.quadatiaButton3.Click += new System.EventHandler(this.button4_Click);
            // 
            // quadatiaButton4
            // 
            resources.ApplyResources(this.quadatiaButton4, "quadatiaButton4");
            this.quadatiaButton4.AsSwitch = false;
            this.quadatiaButton4.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton4.ButtonBackground")));
            this.quadatiaButton4.ButtonBorder = true;
            this.quadatiaButton4.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton4.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton4.ButtonBorderWidth = 1;
            this.quadatiaButton4.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton4.ButtonTransparanceBackground = false;
            this.quadatiaButton4.Checked = false;
            this.quadatiaButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton4.FlatApperance = false;
            this.quadatiaButton4.Name = "quadatiaButton4";
            this.quadatiaButton4.Click += new System.EventHandler(this.button5_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuItem1);
            this.contextMenu1.MenuItems.Add(this.menuItem2);
            this.contextMenu1.MenuItems.Add(this.menuItem3);
            this.contextMenu1.MenuItems.Add(this.menuItem4);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click_1);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click_1);
            // 
            // menuItem3
            // 
            resources.ApplyResources(this.menuItem3, "menuItem3");
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            resources.ApplyResources(this.menuItem4, "menuItem4");
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // imageButton1
            // 
            resources.ApplyResources(this.imageButton1, "imageButton1");
            this.imageButton1.BackColor = System.Drawing.Color.White;
            this.imageButton1.BorderColor = System.Drawing.Color.Black;
            this.imageButton1.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.imageButton1.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.imageButton1.ChangeCheckWhenClick = true;
            this.imageButton1.Checked = false;
            this.imageButton1.DrawFocusLine = true;
            this.imageButton1.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.BottomCenter;
            this.imageButton1.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton1.ImageDisabled")));
            this.imageButton1.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton1.ImageEnabled")));
            this.imageButton1.ImageSize = new System.Drawing.Size(0, 0);
            this.imageButton1.IsCheckButton = false;
            this.imageButton1.MoveText = true;
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imageButton1.Space = 2;
            this.imageButton1.Tag = "CommonUI.Button.Load";
            this.imageButton1.TransparenceImage = true;
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // imageButton2
            // 
            resources.ApplyResources(this.imageButton2, "imageButton2");
            this.imageButton2.BackColor = System.Drawing.Color.White;
            this.imageButton2.BorderColor = System.Drawing.Color.Black;
            this.imageButton2.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.imageButton2.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.imageButton2.ChangeCheckWhenClick = true;
            this.imageButton2.Checked = false;
            this.imageButton2.DrawFocusLine = true;
            this.imageButton2.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.BottomCenter;
            this.imageButton2.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton2.ImageDisabled")));
            this.imageButton2.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imageButton2.ImageEnabled")));
            this.imageButton2.ImageSize = new System.Drawing.Size(0, 0);
            this.imageButton2.IsCheckButton = false;
            this.imageButton2.MoveText = true;
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imageButton2.Space = 2;
            this.imageButton2.Tag = "CommonUI.Button.Save";
            this.imageButton2.TransparenceImage = true;
            this.imageButton2.Click += new System.EventHandler(this.imageButton2_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1"),
            resources.GetString("comboBox1.Items2"),
            resources.GetString("comboBox1.Items3"),
            resources.GetString("comboBox1.Items4"),
            resources.GetString("comboBox1.Items5"),
            resources.GetString("comboBox1.Items6")});
            this.comboBox1.Name = "comboBox1";
            // 
            // frmCustomImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.quadatiaButton3);
            this.Controls.Add(this.quadatiaButton4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.quadatiaButton1);
            this.Controls.Add(this.quadatiaButton2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.listBox_use);
            this.Controls.Add(this.listBox_total);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmCustomImport";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 输出结果
        /// </summary>
        private List<String> m_ListStr = new List<string>();
        /// <summary>
        /// 分割字符
        /// </summary>
        private String m_Split = "-";
        /// <summary>
        /// 格式串
        /// </summary>
        private List<String> fileFormat = new List<string>();
        /// <summary>
        /// Written as the first line of every saved file and compared with the first line on load,
        /// so files whose first line differs are rejected.
        /// </summary>
        private String tagString = string.Empty;

        /// <summary>
        /// 输出结果
        /// </summary>
        public List<String> ListStrForOutPut
        {
            get { return m_ListStr; }
            set { m_ListStr = value; }
        }

        /// <summary>
        /// 分割字符
        /// </summary>
        public String SplitChar
        {
            get { return m_Split; }
            set { m_Split = value; }
        }

        /// <summary>
        /// Positions into ptList that start out selected; Initialize skips any outside the list,
        /// and a repeated position adds the same field twice.
        /// </summary>
        private List<int> indexList = new List<int>();

        /// <summary>
        /// 自定义导点
        /// </summary>
        /// <param name="ptList">点名集合</param>
        /// <param name="indexList">已选序号集合</param>
        public frmCustomImport(List<string> ptList, List<int> indexList, String tagString)
        {
            InitializeComponent();
            // The field keeps the caller's list object itself, and both saving and loading
            // translate between positions and strings through it.
            fileFormat = ptList;
            this.tagString = tagString;
            this.indexList = indexList;
        }

        private AngleType angleType = AngleType.DEG;
        public AngleType AgType
        {
            get
            {
                return this.angleType;
            }
            set
            {
                this.angleType = value;
                // Assumes the combo items are in the same order as the AngleType values, since the
                // enum's integer value is used directly as the item index.
                comboBox1.SelectedIndex = (int)this.angleType;
            }
        }

        public DialogResult ShowDialog(Control boss)
        {
            base.Boss = boss;
            return base.ShowDialog();
        }

        /// <summary>
        /// 初始化格式列表
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            for (int i = 0; i < fileFormat.Count; i++)
            {
                listBox_total.Items.Add(fileFormat[i]);
            }
            foreach (int index in indexList)
            {
                if (index >= 0 && index < fileFormat.Count)
                {
                    // The output list and listBox_use get the same item in the same order, which
                    // the remove handler depends on.
                    ListStrForOutPut.Add(fileFormat[index]);
                    listBox_use.Items.Add(fileFormat[index]);
                }
            }
            textBox2.Text = objectElement();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // quadatiaButton2 has DialogResult None, so returning here leaves the dialog open
            // after the message.
            if (textBox1.Text.Length == 0 || ListStrForOutPut.Count == 0)
            {
                MessageBox.Show(Resources.MsgNoFormat());
                return;
            }
            // The angle type is read back from the combo only on a confirmed OK, so a cancelled
            // dialog keeps the earlier value.
            angleType = (AngleType)comboBox1.SelectedIndex;
            this.DialogResult = DialogResult.OK;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The UI list and ListStrForOutPut are kept in step by adding to both. This relies on
            // quadatiaButton3 being enabled only while an item in listBox_total is selected.
            listBox_use.Items.Add(listBox_total.Items[listBox_total.SelectedIndex]);
            ListStrForOutPut.Add(listBox_total.SelectedItem.ToString());
            textBox2.Text = objectElement();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The position is saved first so that it can be reselected after the item is gone.
            int index = listBox_use.SelectedIndex;
            ListStrForOutPut.RemoveAt(listBox_use.SelectedIndex);
            listBox_use.Items.RemoveAt(listBox_use.SelectedIndex);
            // Selection moves to the item that slid into the removed slot, or else to the one
            // before it. Example: removing position 2 of three leaves two items, 2 is not less
            // than 2, so position 1 is selected. Removing the only item leaves nothing selected.
            if (listBox_use.Items.Count > index)
            {
                listBox_use.SelectedIndex = index;
            }
            else if (index > 0)
            {
                listBox_use.SelectedIndex = index - 1;
            }
            textBox2.Text = objectElement();
        }

        private void listBox_total_SelectedIndexChanged(object sender, EventArgs e)
        {
            quadatiaButton3.Enabled = listBox_total.SelectedIndex > -1;
        }

        private void listBox_use_SelectedIndexChanged(object sender, EventArgs e)
        {
            quadatiaButton4.Enabled = listBox_use.SelectedIndex > -1;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the separator menu just below textBox1.
            contextMenu1.Show(this, new Point(textBox1.Left, textBox1.Top + textBox1.Height));
        }

        private void imageButton2_Click(object sender, EventArgs e)
        {
            FileDialogResult fdr = new FileDialogResult();
            DialogResult dr = Document.SelectFile(this, false, Resources.FileFilter_CompPts(), "CommonUI.FileDialog.Title.CompPts", ref fdr);
            if (dr != DialogResult.OK)
            {
                return;
            }
            // File.CreateText overwrites any existing file at that path.
            StreamWriter sw = File.CreateText(fdr.SelectedFileFullPath);
            sw.WriteLine(tagString);
            for (int i = 0; i < ListStrForOutPut.Count; i++)
            {
                // Each field is stored as its position in fileFormat, found by IndexOf, so a
                // repeated string always maps to its first position. Example: available [A, B, C]
                // and chosen [C, A] give the lines tag, 2, 0.
                sw.WriteLine((fileFormat.IndexOf(ListStrForOutPut[i])).ToString());
            }
            sw.Close();
            MessageBox.Show(Resources.MsgCompPtsSaveOk());
        }

        private void imageButton1_Click(object sender, EventArgs e)
        {
            FileDialogResult fdr = new FileDialogResult();
            DialogResult dr = Document.SelectFile(this, true, Resources.FileFilter_OpenCompPts(), "CommonUI.FileDialog.Title.OpenCompPts", ref fdr);
            if (dr != DialogResult.OK)
            {
                return;
            }
            StreamReader sr = File.OpenText(fdr.SelectedFileFullPath);
            // Only the first line is checked against tagString before any positions are read.
            if (sr.ReadLine() != tagString)
            {
                sr.Close();
                MessageBox.Show(Resources.MsgBadCompPtFormat());
                return;
            }
            else
            {
                int temp = 0;
                List<String> loaded = new List<string>();
                // Peek returns -1 at end of stream, so this loop stops there. A line that is not a
                // whole number makes int.Parse throw partway through, before the list is replaced.
                while (sr.Peek() > 0)
                {
                    temp = int.Parse(sr.ReadLine());
                    // Positions outside the available list are skipped without a message.
                    if (temp >= 0 && temp < fileFormat.Count)
                    {
                        loaded.Add(fileFormat[temp]);
                    }
                }
                sr.Close();
                // The output list and listBox_use are replaced only after the whole file has been
                // read.
                ListStrForOutPut.Clear();
                ListStrForOutPut.AddRange(loaded);
                listBox_use.Items.Clear();
                foreach (string str in ListStrForOutPut)
                {
                    listBox_use.Items.Add(str);
                }
                textBox2.Text = objectElement();
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Every edit makes the typed text the separator, so clearing the box joins fields with
            // no separator.
            SplitChar = textBox1.Text;
            textBox2.Text = objectElement();
        }

        private void menuItem1_Click_1(object sender, EventArgs e)
        {
            // Selecting this item puts its text in textBox1, and the TextChanged handler then
            // makes that text the separator.
            textBox1.Text = (sender as MenuItem).Text;
        }

        private void menuItem2_Click_1(object sender, EventArgs e)
        {
            textBox1.Text = (sender as MenuItem).Text;
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            // The handler is detached so that the menu's label only appears in textBox1 and is
            // never used as the separator; the actual tab is set just after. Typing in textBox1
            // later replaces it again.
            textBox1.TextChanged -= new EventHandler(textBox1_TextChanged);
            textBox1.Text = (sender as MenuItem).Text;
            textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            SplitChar = "\t";
            textBox2.Text = objectElement();
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            // Same pattern as the tab item: the label is shown in textBox1 while the separator
            // becomes a semicolon.
            textBox1.TextChanged -= new EventHandler(textBox1_TextChanged);
            textBox1.Text = (sender as MenuItem).Text;
            textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            SplitChar = ";";
            textBox2.Text = objectElement();
        }

        /// <summary>
        /// Builds the preview by adding the separator after every field and then cutting off the
        /// final one. Example: [X, Y, Z] with "-" builds "X-Y-Z-", which is longer than "-", so the
        /// last character is removed to give "X-Y-Z". An empty list returns an empty string.
        /// </summary>
        private String objectElement()
        {
            String temp = string.Empty;
            for (int i = 0; i < ListStrForOutPut.Count; i++)
            {
                temp = temp + ListStrForOutPut[i] + SplitChar;
            }
            if (temp.Length > m_Split.Length)
                return temp.Remove(temp.Length - SplitChar.Length, SplitChar.Length);
            return temp;
        }
    }
}
