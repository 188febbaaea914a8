using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 纵断面变坡点编辑框(ctlProfile 的新建、插入、编辑): 桩号 S、高程 H、坡度 i1/i2、竖曲线半径 R。
    /// 确定后调用者读取 S, H, i1, i2, R 五个文本字段。S 与 H 必填且须为数; i1、i2、R 可空(空为 0)。
    /// 坡度在应用时由 RoadProfile.MakeJDData 按相邻变坡点重新计算。
    /// </summary>
    public class frmProfileEditor : FormEx
    {
        public string S = "";
        public string H = "";
        public string i1 = "";
        public string i2 = "";
        public string R = "";

        private IContainer components;
        private Label labelS;
        private Label labelH;
        private Label labelI1;
        private Label labelI2;
        private Label labelR;
        private QUADATIATextBox textBoxS;
        private QUADATIATextBox textBoxH;
        private QUADATIATextBox textBoxI1;
        private QUADATIATextBox textBoxI2;
        private QUADATIATextBox textBoxR;
        private QUADATIAButton btnOK;
        private QUADATIAButton btnCancel;

        public frmProfileEditor()
        {
            InitializeComponent();
        }

        public frmProfileEditor(string iS, string iH, string iI1, string iI2, string iR)
            : this()
        {
            this.S = iS;
            this.H = iH;
            this.i1 = iI1;
            this.i2 = iI2;
            this.R = iR;
            this.textBoxS.Text = iS;
            this.textBoxH.Text = iH;
            this.textBoxI1.Text = iI1;
            this.textBoxI2.Text = iI2;
            this.textBoxR.Text = iR;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double d;
            if (!double.TryParse(this.textBoxS.Text, out d) || !double.TryParse(this.textBoxH.Text, out d)
                || !OptionalNumber(this.textBoxI1.Text) || !OptionalNumber(this.textBoxI2.Text) || !OptionalNumber(this.textBoxR.Text))
            {
                MessageBox.Show(Properties.Resources.WarningParamNull, Properties.Resources.QUADATIAInfo);
                return;
            }
            this.S = this.textBoxS.Text;
            this.H = this.textBoxH.Text;
            this.i1 = this.textBoxI1.Text;
            this.i2 = this.textBoxI2.Text;
            this.R = this.textBoxR.Text;
            this.DialogResult = DialogResult.OK;
        }

        private static bool OptionalNumber(string text)
        {
            double d;
            return text.Length == 0 || double.TryParse(text, out d);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void RegistAccelerator()
        {
            AddKey(this.btnOK, Keys.Enter, new EventHandler(btnOK_Click));
            AddKey(this.btnCancel, Keys.Escape, new EventHandler(btnCancel_Click));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelS = NewLabel("桩号 S", 0);
            this.labelH = NewLabel("高程 H", 1);
            this.labelI1 = NewLabel("坡度 i1", 2);
            this.labelI2 = NewLabel("坡度 i2", 3);
            this.labelR = NewLabel("竖曲线半径 R", 4);
            this.textBoxS = NewTextBox("textBoxS", 0);
            this.textBoxH = NewTextBox("textBoxH", 1);
            this.textBoxI1 = NewTextBox("textBoxI1", 2);
            this.textBoxI2 = NewTextBox("textBoxI2", 3);
            this.textBoxR = NewTextBox("textBoxR", 4);
            this.btnOK = new QUADATIAButton(this.components);
            this.btnCancel = new QUADATIAButton(this.components);
            this.SuspendLayout();
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(30, 190);
            this.btnOK.Size = new Size(80, 28);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(130, 190);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(240, 230);
            this.ControlBox = false;
            this.Controls.Add(this.labelS);
            this.Controls.Add(this.labelH);
            this.Controls.Add(this.labelI1);
            this.Controls.Add(this.labelI2);
            this.Controls.Add(this.labelR);
            this.Controls.Add(this.textBoxS);
            this.Controls.Add(this.textBoxH);
            this.Controls.Add(this.textBoxI1);
            this.Controls.Add(this.textBoxI2);
            this.Controls.Add(this.textBoxR);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmProfileEditor";
            this.Text = "纵断面变坡点";
            this.ResumeLayout(false);
        }

        private static Label NewLabel(string text, int row)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(8, 12 + row * 34);
            label.Size = new Size(100, 22);
            return label;
        }

        private static QUADATIATextBox NewTextBox(string name, int row)
        {
            QUADATIATextBox box = new QUADATIATextBox();
            box.Name = name;
            box.Location = new Point(112, 10 + row * 34);
            box.Size = new Size(118, 24);
            return box;
        }
    }
}
