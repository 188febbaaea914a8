/*
 * Provides a borderless modal dialog that edits one survey point: its name, antenna height,
 * description or altitude, type, and, for some types, four integer properties stored in
 * thousandths. The default constructor fills the combo boxes from the PowerPointString lists. The
 * PowerPoint overload then copies the point's values into the controls and selects a type index;
 * that selection fires comType_SelectedIndexChanged, which enables or hides the property controls.
 * OK always calls SaveEditData, while Cancel first asks isDataChanged and may still save. Edits
 * are written into m_pt only inside SaveEditData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using QUADATIA.Win32;
using System.ComponentModel;
namespace ElviTor
{
    /// <summary>
    /// 电子手簿通用编码点属性编辑对话框类
    /// </summary>
    public class frmPowerPointEditor : FormEx
    {
        /// <summary>
        /// 编码点
        /// </summary>
        private PowerPoint m_pt;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        public QUADATIA.UI.Controls.QUADATIAButton btOK;
        public QUADATIA.UI.Controls.QUADATIAButton btCancel;
        private QUADATIA.UI.Controls.PanelEx panelEx1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Outside the three-item list that the PowerPoint constructor builds, the selected index
        /// is used directly as the PointType value, and SaveEditData switches on it.
        /// </summary>
        private System.Windows.Forms.ComboBox comType;
        private QUADATIA.UI.Controls.QUADATIATextBox txtName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private QUADATIA.UI.Controls.QUADATIATextBox txtAntHeight;
        private QUADATIA.UI.Controls.QUADATIATextBox txtLevel;
        private QUADATIA.UI.Controls.QUADATIATextBox txtHeight;
        private System.Windows.Forms.ComboBox ComboSpanObject;
        private System.Windows.Forms.ComboBox cmbLines;
        private QUADATIA.UI.Controls.QUADATIATextBox txtD;
        private System.Windows.Forms.ComboBox ComboPoleType;
        /// <summary>
        /// Holds the description text, except for swept points, where it holds the altitude and is
        /// read back through its data value.
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIATextBox txtDescribe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_TypeName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_span;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmPowerPointEditor()
        {
            // Runs first because it creates the combo boxes and hooks their SelectedIndexChanged
            // handlers before any items or indices are set.
            InitializeComponent();
            //类型
            foreach (string item in PowerPointString.string_PointType)
            {
                comType.Items.Add(item);
            }
            // Stays disabled unless the point is common, feature or assist; in that case the
            // PowerPoint constructor swaps in a reduced list.
            comType.Enabled = false;
            //电杆样式
            foreach (string item in PowerPointString.string_PoleStyle)
            {
                ComboPoleType.Items.Add(item);
            }
            // An item is selected only when the list has items; an empty list leaves SelectedIndex
            // at -1, which SaveEditData would store as -1000.
            if (ComboPoleType.Items.Count > 0) { ComboPoleType.SelectedIndex = 0; }
            //附属设施
            foreach (string item in PowerPointString.string_SpanObject)
            {
                ComboSpanObject.Items.Add(item);
            }
            // Setting index 0 fires ComboSpanObject_SelectedIndexChanged, so the span labels start
            // with the text of its final branch.
            if (ComboSpanObject.Items.Count > 0) { ComboSpanObject.SelectedIndex = 0; }
            foreach (string item in PowerPointString.string_SpanLines)
            {
                cmbLines.Items.Add(item);
            }
            if (cmbLines.Items.Count > 0) { cmbLines.SelectedIndex = 0; }
        }
        /// <summary>
        /// Chains to the default constructor so the lists are filled before the point's stored
        /// indices are selected from them.
        /// </summary>
        public frmPowerPointEditor(PowerPoint pt)
            : this()
        {
            this.m_pt = pt;
            txtName.Text = this.m_pt.PointName;
            // The same ToString form is used in isDataChanged, so an untouched field compares
            // equal to the stored value.
            txtAntHeight.Text = this.m_pt.AntHeight.ToString();
            txtDescribe.Text = this.m_pt.Description;
            // Antenna height can be edited only for GPS points that are not swept points.
            if (!pt.IsFromGPS)
            { this.txtAntHeight.Enabled = false; }
            // For swept points the description box is reused for altitude, for example h = 12.3 is
            // shown as "12.30"; the description itself is not shown.
            if (pt.IsSwepPt) {
                this.txtAntHeight.Enabled = false;
                label1.Text = "海拔：";
                txtDescribe.InputType = InputType.InputDoubleOrNull;
                txtDescribe.Text = this.m_pt.Xyh.h.ToString("F2");
            }
            // Reduced list mapping: index 0 is PT_Common, 1 is PT_Z and 2 is PT_Assist.
            // SaveEditData turns index 2 into PT_Assist only while comType is enabled.
            if (this.m_pt.PointType == PointType.PT_Common || this.m_pt.PointType == PointType.PT_Z || this.m_pt.PointType == PointType.PT_Assist)
            {
                comType.Enabled = true;
                comType.Items.Clear();
                comType.Items.Add("点");
                comType.Items.Add("特征点");
                comType.Items.Add("辅助点");
                if (this.m_pt.PointType == PointType.PT_Assist)
                {
                    comType.SelectedIndex = 2;
                }
                else if (this.m_pt.PointType == PointType.PT_Common)
                {
                    comType.SelectedIndex = 0;
                }
                else if (this.m_pt.PointType == PointType.PT_Z)////////////////特征点
                {
                    comType.SelectedIndex = 1;
                }
            }
            else
            {
                // Relies on string_PointType being in the same order as the PointType values;
                // selecting the index also sets up the property controls for that type.
                comType.SelectedIndex = (int)this.m_pt.PointType;
            }

            // Properties are stored in thousandths, so Properties[0] = 12500 shows "12.5", and a
            // combo index stored as 3000 becomes index 3 through integer division.
            switch (this.m_pt.PointType)
            {
                // For this type, slot 2 holds the line choice and slot 3 the pole style, both as
                // index × 1000.
                case PointType.PT_K1_label: 
                    txtHeight.Text = (m_pt.Properties[0] / 1000.0).ToString();
                    txtLevel.Text = (m_pt.Properties[1] / 1000.0).ToString();
                    cmbLines.SelectedIndex = m_pt.Properties[2] / 1000;
                    ComboPoleType.SelectedIndex = m_pt.Properties[3] / 1000;
                    break;
                // For this type, slot 2 holds the span object index and slot 3 the distance shown
                // in txtD.
                case PointType.PT_K1:
                    txtHeight.Text = (m_pt.Properties[0] / 1000.0).ToString();
                    txtLevel.Text = (m_pt.Properties[1] / 1000.0).ToString();
                    ComboSpanObject.SelectedIndex = m_pt.Properties[2] / 1000;
                    txtD.Text = (m_pt.Properties[3] / 1000.0).ToString();
                    break;
                case PointType.PT_K2:
                    txtHeight.Text = (m_pt.Properties[0] / 1000.0).ToString();
                    txtLevel.Text = (m_pt.Properties[1] / 1000.0).ToString();
                    ComboSpanObject.SelectedIndex = m_pt.Properties[2] / 1000;
                    break;
                case PointType.PT_K3:
                    txtHeight.Text = (m_pt.Properties[0] / 1000.0).ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Indices 0 to 4 only disable the property controls and leave their visibility as it was.
        /// Indices 5 to 8 set up the same fields that SaveEditData writes for those indices.
        /// </summary>
        private void comType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comType.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    txtHeight.Enabled = false;
                    txtLevel.Enabled = false;
                    txtD.Enabled = false;
                    ComboPoleType.Enabled = false;
                    cmbLines.Enabled = false;
                    ComboSpanObject.Enabled = false;
                    break;
                // Layout with line choice and pole style: the span object combo and the distance
                // box are hidden.
                case 5:
                    txtHeight.Enabled = true;
                    txtLevel.Enabled = true;
                    cmbLines.Visible = true;
                    ComboSpanObject.Visible = false;
                    cmbLines.Enabled = true;
                    ComboSpanObject.Enabled = false;
                    txtD.Visible = false;
                    ComboPoleType.Visible = true;
                    txtD.Enabled = false;
                    ComboPoleType.Enabled = true;
                    break;
                // Layout with span object and distance: the line choice and pole style are hidden.
                case 6:
                    txtHeight.Enabled = true;
                    txtLevel.Enabled = true;
                    cmbLines.Visible = false;
                    ComboSpanObject.Visible = true;
                    cmbLines.Enabled = false;
                    ComboSpanObject.Enabled = true;
                    txtD.Visible = true;
                    ComboPoleType.Visible = false;
                    txtD.Enabled = true;
                    ComboPoleType.Enabled = false;
                    break;
                // Only the span object combo is editable here; the pole style and the distance box
                // stay visible but disabled.
                case 7:
                    txtHeight.Enabled = true;
                    txtLevel.Enabled = true;
                    cmbLines.Visible = false;
                    ComboSpanObject.Visible = true;
                    cmbLines.Enabled = false;
                    ComboSpanObject.Enabled = true;
                    txtD.Visible = true;
                    ComboPoleType.Visible = true;
                    txtD.Enabled = false;
                    ComboPoleType.Enabled = false;
                    break;
                // Only the height box is editable; every other property control is visible but
                // disabled.
                case 8:
                    txtHeight.Enabled = true;
                    txtLevel.Enabled = false;
                    cmbLines.Visible = true;
                    ComboSpanObject.Visible = true;
                    cmbLines.Enabled = false;
                    ComboSpanObject.Enabled = false;
                    txtD.Visible = true;
                    ComboPoleType.Visible = true;
                    txtD.Enabled = false;
                    ComboPoleType.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// When nothing differs from the stored point, the dialog closes as Cancel with no prompt.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            if (isDataChanged())
            {
                // Answering No here saves the edits and returns OK; answering Yes discards them.
                if (MessageBox.Show("操作未完成，确认放弃修改？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    SaveEditData();
                    DialogResult = DialogResult.OK;
                }
                else { DialogResult = DialogResult.Cancel; }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Saves without checking isDataChanged, so pressing OK rewrites the height and BLH even
        /// when nothing was edited.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            SaveEditData();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Escape and Enter call the same handlers as the buttons, so Escape also goes through the
        /// change prompt.
        /// </summary>
        protected override void RegistAccelerator()
        {

            AddKey(this.btCancel, Keys.Escape, new EventHandler(btCancel_Click));
            AddKey(this.btOK, Keys.Enter, new EventHandler(btOK_Click));
        }

        private void ComboSpanObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 13 to 18 select the auto-grading labels and index 20 the building-proximity
            // labels. Every other index, including 19, falls to the last branch.
            if (ComboSpanObject.SelectedIndex > 12 && ComboSpanObject.SelectedIndex < 19)
            {
                lbl_TypeName.Text = "跨树带小径级";
                label_span.Text = "自动分级";
            }
            else if (ComboSpanObject.SelectedIndex == 20)
            {
                lbl_TypeName.Text = "建筑物接近";
                label_span.Text = "接近距离：";
            }
            else
            {
                lbl_TypeName.Text = "线下树带大径级";
                label_span.Text = "匹配径级：";
            }
        }

        #region 私有方法

        /// <summary>
        /// 判断点属性是否修改
        /// </summary>
        /// <returns>boolean</returns>
        private bool isDataChanged()
        {

            // Compares the control text with the stored values for each point type. Numbers are
            // compared after converting the stored thousandths back, for example "12.5" against
            // 12500 / 1000.0. Point types not listed return false, so Cancel closes without
            // asking. txtName is not compared in any case.
            switch (this.m_pt.PointType)
            {
                case PointType.PT_J:
                case PointType.PT_Z:
                    if (txtAntHeight.Text != this.m_pt.AntHeight.ToString() ||
                        txtDescribe.Text != this.m_pt.Description)
                    {
                        return true;
                    }
                    return false;

                case PointType.PT_Assist:
                    bool isDifferent = false;

                    // For swept points the description box holds the altitude, so it is compared
                    // with the same F2 string the constructor wrote.
                    if (this.m_pt.IsSwepPt)
                    {
                        isDifferent = txtAntHeight.Text != this.m_pt.AntHeight.ToString()
                            || txtDescribe.Text != this.m_pt.Xyh.h.ToString("F2");
                    }
                    else
                    {
                        isDifferent = txtAntHeight.Text != this.m_pt.AntHeight.ToString()
                            || txtDescribe.Text != this.m_pt.Description;
                    }

                    if (isDifferent == true)
                    {
                        return true;
                    }
                    return false;

                // Slot 3 is checked against the pole style and slot 2 against the line choice,
                // matching the constructor's layout for this type.
                case PointType.PT_K1_label:
                    if (txtAntHeight.Text != this.m_pt.AntHeight.ToString() ||
                        txtDescribe.Text != this.m_pt.Description ||
                        double.Parse(txtHeight.Text) != this.m_pt.Properties[0] / 1000.0 ||
                        double.Parse(txtLevel.Text) != this.m_pt.Properties[1] / 1000.0 ||
                        ComboPoleType.SelectedIndex != this.m_pt.Properties[3] / 1000 ||
                        cmbLines.SelectedIndex != this.m_pt.Properties[2] / 1000
                        )
                    {
                        return true;
                    }
                    return false;
                // Checks all four slots, with slot 3 compared as the distance value in txtD.
                case PointType.PT_K1:
                    if (txtAntHeight.Text != this.m_pt.AntHeight.ToString() ||
                        txtDescribe.Text != this.m_pt.Description ||
                        double.Parse(txtHeight.Text) != this.m_pt.Properties[0] / 1000.0 ||
                        double.Parse(txtLevel.Text) != this.m_pt.Properties[1] / 1000.0 ||
                        ComboSpanObject.SelectedIndex != this.m_pt.Properties[2] / 1000 ||
                        double.Parse(txtD.Text) != this.m_pt.Properties[3] / 1000.0
                        )
                    {
                        return true;
                    }
                    return false;
                // Only slots 0 to 2 are checked, because this type has no distance or pole style.
                case PointType.PT_K2:
                    if (txtAntHeight.Text != this.m_pt.AntHeight.ToString() ||
                        txtDescribe.Text != this.m_pt.Description ||
                        double.Parse(txtHeight.Text) != this.m_pt.Properties[0] / 1000.0 ||
                        double.Parse(txtLevel.Text) != this.m_pt.Properties[1] / 1000.0 ||
                        ComboSpanObject.SelectedIndex != this.m_pt.Properties[2] / 1000
                        )
                    {
                        return true;
                    }
                    return false;
                // Only the height in slot 0 is checked for this type.
                case PointType.PT_K3:
                    if (txtAntHeight.Text != this.m_pt.AntHeight.ToString() ||
                        txtDescribe.Text != this.m_pt.Description ||
                        double.Parse(txtHeight.Text) != this.m_pt.Properties[0] / 1000.0
                        )
                    {
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// 保存编辑数据
        /// </summary>
        private void SaveEditData()
        {
            // Stores the name for every point type, even though isDataChanged never compares it.
            this.m_pt.PointName = txtName.Text;
            // double.Parse throws on an empty or non-numeric antenna height, so it is read
            // before Xyh.h is changed.
            double antHeight = double.Parse(this.txtAntHeight.Text);
            // The stored height has the antenna height removed. The old antenna height is added
            // back, the new one is stored, and then the new one is subtracted: with h = 100.0, old
            // 1.5 and new 2.0, the steps give 101.5 and then 99.5.
            this.m_pt.Xyh.h = this.m_pt.Xyh.h + this.m_pt.AntHeight;
            this.m_pt.AntHeight = antHeight;
            this.m_pt.Xyh.h = this.m_pt.Xyh.h - this.m_pt.AntHeight;
            if (this.m_pt.IsSwepPt){
                // For swept points the altitude typed in the description box replaces the height
                // just adjusted, and Description is left unchanged.
                this.m_pt.Xyh.h = this.txtDescribe.data;
            }
            else
            {
                this.m_pt.Description = this.txtDescribe.Text;
            }
            // BLH is recomputed from the corrected Xyh, so this call must come after the antenna
            // adjustment and the altitude assignment.
            Document.xyh2BLH(m_pt.Xyh, ref this.m_pt.Blh84);

            // The point type is written back for indices 0, 1 and 4, and for index 2 of the
            // reduced list. Indices 5 to 8 write only Properties, and 3 writes nothing.
            switch (this.comType.SelectedIndex)
            {
                case 0:
                    this.m_pt.PointType = (PointType)this.comType.SelectedIndex;
                    break;
                case 1:
                    this.m_pt.PointType = (PointType)this.comType.SelectedIndex;
                    break;
                case 4:
                    this.m_pt.PointType = (PointType)this.comType.SelectedIndex;
                    break;
                case 5:
                    // Values are scaled to thousandths and truncated toward zero, so 12.3456 is
                    // stored as 12345 and -1.2345 as -1234.
                    this.m_pt.Properties[0] = (int)(double.Parse(txtHeight.Text) * 1000);
                    this.m_pt.Properties[1] = (int)(double.Parse(txtLevel.Text) * 1000);
                    // Combo choices are stored as index × 1000, matching the division by 1000 in
                    // the constructor.
                    this.m_pt.Properties[2] = (int)cmbLines.SelectedIndex * (int)1000;
                    this.m_pt.Properties[3] = (int)ComboPoleType.SelectedIndex * (int)1000;
                    break;
                case 6:
                    this.m_pt.Properties[0] = (int)(double.Parse(txtHeight.Text) * 1000);
                    this.m_pt.Properties[1] = (int)(double.Parse(txtLevel.Text) * 1000);
                    this.m_pt.Properties[2] = (int)ComboSpanObject.SelectedIndex * (int)1000;
                    // The distance goes into slot 3, which is the slot the constructor reads back
                    // into txtD for PT_K1.
                    this.m_pt.Properties[3] = (int)(double.Parse(txtD.Text) * 1000);
                    break;
                case 7:
                    this.m_pt.Properties[0] = (int)(double.Parse(txtHeight.Text) * 1000);
                    this.m_pt.Properties[1] = (int)(double.Parse(txtLevel.Text) * 1000);
                    this.m_pt.Properties[2] = (int)ComboSpanObject.SelectedIndex * (int)1000;
                    break;
                case 8:
                    this.m_pt.Properties[0] = (int)(double.Parse(txtHeight.Text) * 1000);
                    break;

                // With the reduced list enabled, index 2 means the assist point type. With the
                // full list, index 2 writes nothing.
                case 2:
                    if (this.comType.Enabled)
                    {
                        this.m_pt.PointType = PointType.PT_Assist;
                    }
                    break;
                case 3:
                    break;

                default:
                    break;
            }

        }
        #endregion

        /// <summary>
        /// Disposes the components container, which owns the buttons and panel created with it,
        /// before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout mostly from the form's resources. It hooks the two buttons and the two
        /// combo boxes that have SelectedIndexChanged handlers, and starts txtLevel's data value at
        /// 90.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPowerPointEditor));
            this.lblTitle = new System.Windows.Forms.Label();
            this.btOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.panelEx1 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.ComboSpanObject = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comType = new System.Windows.Forms.ComboBox();
            this.txtName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAntHeight = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtLevel = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtHeight = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.cmbLines = new System.Windows.Forms.ComboBox();
            this.txtDescribe = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_TypeName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_span = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtD = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.ComboPoleType = new System.Windows.Forms.ComboBox();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // btOK
            // 
            this.btOK.AsSwitch = false;
            this.btOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btOK.ButtonBackground")));
            this.btOK.ButtonBorder = true;
            this.btOK.ButtonBorderColor = System.Drawing.Color.Black;
            this.btOK.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btOK.ButtonBorderWidth = 1;
            this.btOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btOK.ButtonTransparanceBackground = true;
            this.btOK.Checked = false;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btOK.FlatApperance = false;
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.ForeColor = System.Drawing.Color.White;
            this.btOK.Name = "btOK";
            this.btOK.Tag = "";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.AsSwitch = false;
            this.btCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btCancel.ButtonBackground")));
            this.btCancel.ButtonBorder = true;
            this.btCancel.ButtonBorderColor = System.Drawing.Color.Black;
            this.btCancel.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btCancel.ButtonBorderWidth = 1;
            this.btCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btCancel.ButtonTransparanceBackground = true;
            this.btCancel.Checked = false;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btCancel.FlatApperance = false;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.ForeColor = System.Drawing.Color.White;
            this.btCancel.Name = "btCancel";
            this.btCancel.Tag = "";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BoardColor = System.Drawing.Color.Black;
            this.panelEx1.BoardLine = true;
            this.panelEx1.Controls.Add(this.ComboSpanObject);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.comType);
            this.panelEx1.Controls.Add(this.txtName);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.txtAntHeight);
            this.panelEx1.Controls.Add(this.txtLevel);
            this.panelEx1.Controls.Add(this.txtHeight);
            this.panelEx1.Controls.Add(this.cmbLines);
            this.panelEx1.Controls.Add(this.txtDescribe);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.lbl_TypeName);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Controls.Add(this.label_span);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.txtD);
            this.panelEx1.Controls.Add(this.ComboPoleType);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            // 
            // ComboSpanObject
            // 
            resources.ApplyResources(this.ComboSpanObject, "ComboSpanObject");
            this.ComboSpanObject.Name = "ComboSpanObject";
            this.ComboSpanObject.SelectedIndexChanged += new System.EventHandler(this.ComboSpanObject_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comType
            // 
            resources.ApplyResources(this.comType, "comType");
            this.comType.Name = "comType";
            this.comType.SelectedIndexChanged += new System.EventHandler(this.comType_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.CaptionText = "";
            this.txtName.data = 0D;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.InputType = InputType.InputString;
            this.txtName.Name = "txtName";
            this.txtName.Tag = "";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtAntHeight
            // 
            this.txtAntHeight.CaptionText = "";
            this.txtAntHeight.data = 0D;
            resources.ApplyResources(this.txtAntHeight, "txtAntHeight");
            this.txtAntHeight.InputType = InputType.InputDoubleOrNull;
            this.txtAntHeight.Name = "txtAntHeight";
            this.txtAntHeight.Tag = "";
            // 
            // txtLevel
            // 
            this.txtLevel.CaptionText = "";
            this.txtLevel.data = 90D;
            resources.ApplyResources(this.txtLevel, "txtLevel");
            this.txtLevel.InputType = InputType.InputDoubleOrNull;
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.Tag = "";
            // 
            // txtHeight
            // 
            this.txtHeight.CaptionText = "";
            this.txtHeight.data = 0D;
            resources.ApplyResources(this.txtHeight, "txtHeight");
            this.txtHeight.InputType = InputType.InputDoubleOrNull;
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Tag = "";
            // 
            // cmbLines
            // 
            resources.ApplyResources(this.cmbLines, "cmbLines");
            this.cmbLines.Name = "cmbLines";
            // 
            // txtDescribe
            // 
            this.txtDescribe.CaptionText = "";
            this.txtDescribe.data = 0D;
            resources.ApplyResources(this.txtDescribe, "txtDescribe");
            this.txtDescribe.InputType = InputType.InputString;
            this.txtDescribe.Name = "txtDescribe";
            this.txtDescribe.Tag = "";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lbl_TypeName
            // 
            resources.ApplyResources(this.lbl_TypeName, "lbl_TypeName");
            this.lbl_TypeName.Name = "lbl_TypeName";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label_span
            // 
            resources.ApplyResources(this.label_span, "label_span");
            this.label_span.Name = "label_span";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtD
            // 
            this.txtD.CaptionText = "";
            this.txtD.data = 0D;
            resources.ApplyResources(this.txtD, "txtD");
            this.txtD.InputType = InputType.InputDoubleOrNull;
            this.txtD.Name = "txtD";
            this.txtD.Tag = "";
            // 
            // ComboPoleType
            // 
            resources.ApplyResources(this.ComboPoleType, "ComboPoleType");
            this.ComboPoleType.Name = "ComboPoleType";
            // 
            // frmPowerPointEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPowerPointEditor";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
