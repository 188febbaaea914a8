/*
 * Lets the user build an ordered list of point names for a custom export, with a separator, a
 * precision and an angle format, and shows a joined preview of the list. The constructor only
 * stores the full point list, the preselected indices and a tag line. Initialize fills the
 * controls from those and from Document.EnvironmentSet. Add, Remove and Load keep
 * m_listStrForOutPut and lst_PtNamesOutPut in the same order, and each change to the list or the
 * separator rebuilds the preview through JoinStrs. Save writes the settings and each chosen
 * point's position in m_ptList, and Load reads them back only when the file's first line equals
 * the tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;


namespace ElviTor
{
    /// <summary>
    /// 自定义导出控制器
    /// </summary>
    public partial class frmCustomExport : QUADATIA.UI.Controls.FormEx
    {
        /// <summary>
        /// Ordered names to export; it must stay position-aligned with lst_PtNamesOutPut, because
        /// Remove uses the list box's SelectedIndex to delete from both.
        /// </summary>
        private List<string> m_listStrForOutPut = new List<string>();

        /// <summary>
        /// 待导出列表
        /// </summary>
        public List<string> ListStrForOutPut
        {
            get { return m_listStrForOutPut; }
            set { m_listStrForOutPut = value; }
        }
        /// <summary>
        /// Separator used by JoinStrs; the tab default corresponds to splitter type 1.
        /// </summary>
        private string m_splitChar = "\t";

        /// <summary>
        /// 分隔符
        /// </summary>
        public string SplitChar
        {
            get { return m_splitChar; }
            set { m_splitChar = value; }
        }
        /// <summary>
        /// The default "3" lasts only until cmb_Precision's selection changes, which Initialize
        /// triggers by setting SelectedIndex.
        /// </summary>
        private string m_precision = "3";

        /// <summary>
        /// 精度
        /// </summary>
        public string Precision
        {
            get { return m_precision; }
            set { m_precision = value; }
        }
        /// <summary>
        /// OK sets this by casting cmb_BLFormat.SelectedIndex, so the combo's item order must
        /// follow the enum's values.
        /// </summary>
        private AngleType m_agType = AngleType.HD;

        /// <summary>
        /// 角度类型
        /// </summary>
        public AngleType AgType
        {
            get { return m_agType; }
            set { m_agType = value; }
        }
        /// <summary>
        /// Full point list; saved files store positions in this list, not names.
        /// </summary>
        List<string> m_ptList = new List<string>();
        /// <summary>
        /// First line of saved files; Load rejects any file whose first line differs.
        /// </summary>
        string m_TagString = string.Empty;
        List<int> m_IndexList = new List<int>();
        /// <summary>
        /// Separator code 1 to 4 (tab, comma, space, semicolon), set only by the menu handlers and
        /// stored in settings and files.
        /// </summary>
        byte m_SplitterType = 0x01;
        /// <summary>
        /// 自定义导出器构造函数
        /// </summary>
        /// <param name="ptList">点名列表</param>
        /// <param name="indexList">支持多选的listbox选择的索引，以每个点在原始列表中的索引为值集</param>
        /// <param name="tagString">文件首行识别字样，防止载入文件时不匹配</param>
        public frmCustomExport(List<string> ptList,List<int> indexList,string tagString)
        {
            // The controls are filled later in Initialize, not here.
            InitializeComponent();
         
            m_ptList = ptList;
            m_TagString = tagString;
            this.m_IndexList = indexList;
        }
        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="boss"></param>
        /// <returns></returns>
        public  DialogResult ShowDialog(Control boss)
        {
            // The parent control is kept in Boss and the dialog is then shown through the
            // parameterless overload.
            this.Boss = boss;
            return base.ShowDialog();
        }
        protected override void Initialize()
        {
            base.Initialize();
            for (int i = 0; i < m_ptList.Count; i++)
            {
                lst_PtNames.Items.Add(m_ptList[i]);
            }
            // Assigning SelectedIndex raises cmb_Precision_SelectedIndexChanged, which sets
            // Precision.
            this.cmb_Precision.SelectedIndex = Document.EnvironmentSet.PrecisionIndex;
            this.cmb_BLFormat.SelectedIndex = Document.EnvironmentSet.BLFormatIndex;
            // A throwaway MenuItem carries the label, because each separator handler reads only
            // the sender's Text; e.g. SplitterIndex 2 puts "Comma" in tbx_Split and sets SplitChar
            // to ",". Any other value leaves the tab default with an empty text box.
            MenuItem m = new MenuItem();
            switch (Document.EnvironmentSet.SplitterIndex)
            {
                case 1:
                    m.Text = "Tab";
                    this.mnu_Blank(m,new EventArgs());
                    break;
                case 2:
                    m.Text = "Comma";
                    this.mnu_Comma(m, new EventArgs());
                    break;
                case 3:
                    m.Text = "Space";
                    this.mnu_Space(m, new EventArgs());
                    break;
                case 4:
                    m.Text = "Semicolon";
                    this.mnu_Semicolon(m, new EventArgs());
                    break;
                default:
                    break;
            }
    
            // Indices outside m_ptList are skipped; with 5 points, -1 or 5 is ignored. Order and
            // repeats in m_IndexList are kept.
            foreach (int item in m_IndexList)
            {
                if (item >= 0 && item < m_ptList.Count)
                {
                    m_listStrForOutPut.Add(m_ptList[item]);
                    lst_PtNamesOutPut.Items.Add(m_ptList[item]);
                }
            }
            tbx_Result.Text = JoinStrs();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // An empty separator box or an empty output list shows an error and keeps the dialog
            // open.
            if ((this.tbx_Split.Text.Length == 0) || (this.ListStrForOutPut.Count == 0))
            {
                MessageBox.Show(Properties.Resources.FmrCustemExport_Error1);
                return;
            }

            //记录本次设置参数
            Document.EnvironmentSet.BLFormatIndex = this.cmb_BLFormat.SelectedIndex;
            // Settings are stored only after the check passes. m_SplitterType keeps the last menu
            // choice even if a custom separator was typed afterwards.
            Document.EnvironmentSet.PrecisionIndex = this.cmb_Precision.SelectedIndex;
            Document.EnvironmentSet.SplitterIndex = m_SplitterType;

            this.AgType = (AngleType)cmb_BLFormat.SelectedIndex;
            // btn_OK's own DialogResult is None, so only this assignment closes the dialog with
            // OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // The same item is appended to both lists, so a name can be added more than once.
            lst_PtNamesOutPut.Items.Add(lst_PtNames.Items[lst_PtNames.SelectedIndex]);
            this.ListStrForOutPut.Add(lst_PtNames.SelectedItem.ToString());
            tbx_Result.Text = JoinStrs();
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            // The index is kept so the selection can move to the next item, or to the previous one
            // when the last is removed; removing index 2 of 3 items selects index 1.
            int selecedIndex = lst_PtNamesOutPut.SelectedIndex;
            this.ListStrForOutPut.RemoveAt(lst_PtNamesOutPut.SelectedIndex);
            lst_PtNamesOutPut.Items.RemoveAt(lst_PtNamesOutPut.SelectedIndex);
            if (lst_PtNamesOutPut.Items.Count > selecedIndex)
            {
                lst_PtNamesOutPut.SelectedIndex = selecedIndex;
            }
            else if (selecedIndex > 0)
            {
                lst_PtNamesOutPut.SelectedIndex = selecedIndex - 1;
            }
            tbx_Result.Text = JoinStrs();
        }

        private void lst_PtNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Add works only with a source selection, so the button follows it.
            btn_Add.Enabled = (this.lst_PtNames.SelectedIndex > -1);
        }

        private void lst_PtNamesOutPut_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove works only with an output selection, so the button follows it.
            btn_Remove.Enabled = (this.lst_PtNamesOutPut.SelectedIndex > -1);
        }

        private void cmb_Precision_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The precision string is "0" followed by the combo index; index 3 gives "03".
            this.Precision = "0" + this.cmb_Precision.SelectedIndex.ToString();
        }

        /// <summary>
        /// Opens the separator menu just below tbx_Split, in form coordinates.
        /// </summary>
        private void btn_Setting_Click(object sender, EventArgs e)
        {
            //鼠标位于 btn_Setting按钮的左下侧
            this.cmnSetting.Show(this, new Point(this.tbx_Split.Left, this.tbx_Split.Top + this.tbx_Split.Height));
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            FileDialogResult fdResult = new FileDialogResult();
            DialogResult result = Document.SelectFile(this, false, "dat", ElviTor.Properties.Resources.SaveAs(), ref fdResult);
            // Cancelling the file dialog returns before any setting is stored or file written.
            if (result != DialogResult.OK)
            {
                return;
            }

            //记录本次设置参数
            Document.EnvironmentSet.BLFormatIndex = this.cmb_BLFormat.SelectedIndex;
            Document.EnvironmentSet.PrecisionIndex = this.cmb_Precision.SelectedIndex;
            Document.EnvironmentSet.SplitterIndex = m_SplitterType;

            // CreateText replaces any existing file. The layout is: tag, description line, angle
            // format index, precision index, separator code, count, then one point index per line.
            System.IO.StreamWriter sw = System.IO.File.CreateText(fdResult.SelectedFileFullPath);
            sw.WriteLine(m_TagString);
            sw.WriteLine("Format:0-BLTypeIndex,1-PrecisionTypeIndex,2-SplitType:1-Blank 2-Comma 3-Space 4-Semicolon,3-Number of Outputs,4-PtsIndex");
            sw.WriteLine(cmb_BLFormat.SelectedIndex.ToString());
            sw.WriteLine(cmb_Precision.SelectedIndex.ToString());
            sw.WriteLine(m_SplitterType.ToString());
            sw.WriteLine(m_listStrForOutPut.Count.ToString());
            for (int i = 0; i < m_listStrForOutPut.Count; i++)
            {
                // IndexOf gives the first position of a name, so equal names in m_ptList are saved
                // as the same index.
                sw.WriteLine(m_ptList.IndexOf(m_listStrForOutPut[i]).ToString());
            }
            sw.Close();
            MessageBox.Show(ElviTor.Properties.Resources.FmrCustemExport_SaveSuccess);
        }

        private void btn_Load_Click(object sender, EventArgs e)
        {
            FileDialogResult fdResult = new FileDialogResult();
            DialogResult result = Document.SelectFile(this, true, "dat", ElviTor.Properties.Resources.Code9205(),ref fdResult);
            if (result != DialogResult.OK)
            {
                return;
            }

            System.IO.StreamReader sr = System.IO.File.OpenText(fdResult.SelectedFileFullPath);
            // Only the tag line is checked; the lines after it are read by position.
            if (sr.ReadLine() == m_TagString)
            {
                // The description line is skipped, and later the count line too; indices are read
                // until Peek reports no more input.
                sr.ReadLine();
                string strBLIndex = sr.ReadLine();
                string strPrecision = sr.ReadLine();
                string strMySplit = sr.ReadLine();
                sr.ReadLine();
                int index = 0;
                List<string> loaded = new List<string>();
                while (sr.Peek() > 0)
                {
                    index = int.Parse(sr.ReadLine());
                    // Indices outside the current m_ptList are dropped, so a file saved for a
                    // longer point list loads only the points that still exist.
                    if (index >= 0 && index < m_ptList.Count)
                    {
                        loaded.Add(m_ptList[index]);
                    }
                }
                sr.Close();
                
                // Setting the combos here raises their change handlers as in Initialize.
                cmb_Precision.SelectedIndex = byte.Parse(strPrecision);
                cmb_BLFormat.SelectedIndex = byte.Parse(strBLIndex);
                // Same MenuItem label trick as Initialize; a code other than 1 to 4 leaves the
                // current separator unchanged.
                MenuItem m = new MenuItem();
                //用strMySplit
                switch (strMySplit)
                {
                    case "1":
                        m.Text = "Tab";
                        this.mnu_Blank(m, new EventArgs());
                        break;
                    case "2":
                        m.Text = "Comma";
                        this.mnu_Comma(m, new EventArgs());
                        break;
                    case "3":
                        m.Text = "Space";
                        this.mnu_Space(m, new EventArgs());
                        break;
                    case "4":
                        m.Text = "Semicolon";
                        this.mnu_Semicolon(m, new EventArgs());
                        break;
                    default:
                        break;
                }
                //记录本次设置参数
                Document.EnvironmentSet.BLFormatIndex = this.cmb_BLFormat.SelectedIndex;
                Document.EnvironmentSet.PrecisionIndex = this.cmb_Precision.SelectedIndex;
                // The separator code is stored as read from the file, not from m_SplitterType.
                Document.EnvironmentSet.SplitterIndex = int.Parse(strMySplit);

                // The list and the list box are rebuilt together to keep them aligned.
                m_listStrForOutPut.Clear();
                m_listStrForOutPut.AddRange(loaded);
                lst_PtNamesOutPut.Items.Clear();
                foreach (string item in m_listStrForOutPut)
                {
                    lst_PtNamesOutPut.Items.Add(item);
                }
                tbx_Result.Text = JoinStrs();
            }
            else
            {
                MessageBox.Show(ElviTor.Properties.Resources.FmrCustemExport_Error2);
            }
        }


        private void tbx_Split_TextChanged(object sender, EventArgs e)
        {
            // A typed separator changes SplitChar and the preview but not m_SplitterType.
            SplitChar = tbx_Split.Text;
            tbx_Result.Text = JoinStrs();
        }

        private void mnu_Blank(object sender, EventArgs e)
        {
            // As for Space and Semicolon, the handler is detached while the menu text is shown, and
            // SplitChar holds the actual tab character.
            this.tbx_Split.TextChanged -= tbx_Split_TextChanged;
            this.tbx_Split.Text = (sender as MenuItem).Text;//制表符
            this.tbx_Split.TextChanged += tbx_Split_TextChanged;
            // SplitChar is set after the label text, so the preview uses the real tab character,
            // not the word shown in the box.
            SplitChar = "\t";
            tbx_Result.Text = JoinStrs();
            // The code saved by OK, Save and Load follows the menu item chosen last.
            m_SplitterType = 0x01;
        }

        private void mnu_Comma(object sender, EventArgs e)
        {
            this.tbx_Split.TextChanged -= tbx_Split_TextChanged;
            this.tbx_Split.Text = (sender as MenuItem).Text;//逗号
            this.tbx_Split.TextChanged += tbx_Split_TextChanged;
            // The text box shows the label, while SplitChar holds the comma itself.
            SplitChar = ",";
            tbx_Result.Text = JoinStrs();
            m_SplitterType = 0x02;
        }

        private void mnu_Space(object sender, EventArgs e)
        {
            this.tbx_Split.TextChanged -= tbx_Split_TextChanged;
            this.tbx_Split.Text = (sender as MenuItem).Text;//空格
            this.tbx_Split.TextChanged += tbx_Split_TextChanged;
            // A single space character; the box shows its label instead, so it stays visible.
            SplitChar = " ";
            tbx_Result.Text = JoinStrs();
            m_SplitterType = 0x03;
        }

        private void mnu_Semicolon(object sender, EventArgs e)
        {
            this.tbx_Split.TextChanged -= tbx_Split_TextChanged;
            this.tbx_Split.Text = (sender as MenuItem).Text;//分号
            this.tbx_Split.TextChanged += tbx_Split_TextChanged;
            // The semicolon code 4 matches case "4" in Load and case 4 in Initialize.
            SplitChar = ";";
            tbx_Result.Text = JoinStrs();
            m_SplitterType = 0x04;
        }

        /// <summary>
        /// Appends each name followed by SplitChar, then strips the trailing separator; names A and
        /// B with "," give "A,B," and then "A,B". An empty list returns an empty string.
        /// </summary>
        private string JoinStrs()
        {
            string result = string.Empty;
            for (int i = 0; i < m_listStrForOutPut.Count; i++)
            {
                result = result + m_listStrForOutPut[i] + SplitChar;
            }
            if (result.Length > m_splitChar.Length)
            {
                return result.Remove(result.Length - SplitChar.Length, SplitChar.Length);
            }
            else
            {
                return result;
            }
        }
    }
}
