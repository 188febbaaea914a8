using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 工作区边界点编辑框(frmWorkArea 的增加、编辑): 点名与 X、Y、H。调用者先填 PointName 与 xyh,
    /// 确定后读回。坐标可手工输入, 或从点库选取。
    /// </summary>
    public class frmWorkAreaPointEditor : FormEx
    {
        public string PointName = "";
        public XYH xyh;

        private IContainer components;
        private Label labelName;
        private Label labelX;
        private Label labelY;
        private Label labelH;
        private QUADATIATextBox textBoxName;
        private QUADATIATextBox textBoxX;
        private QUADATIATextBox textBoxY;
        private QUADATIATextBox textBoxH;
        private QUADATIAButton btnFromList;
        private QUADATIAButton btnOK;
        private QUADATIAButton btnCancel;

        public frmWorkAreaPointEditor()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.textBoxName.Text = this.PointName;
            this.textBoxX.Text = this.xyh.x.ToString("F4");
            this.textBoxY.Text = this.xyh.y.ToString("F4");
            this.textBoxH.Text = this.xyh.h.ToString("F4");
        }

        private void btnFromList_Click(object sender, EventArgs e)
        {
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK && frmPointFromList.Instance.ReturnPt != null)
            {
                this.textBoxName.Text = frmPointFromList.Instance.ReturnPt.PointName;
                this.textBoxX.Text = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString("F4");
                this.textBoxY.Text = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString("F4");
                this.textBoxH.Text = frmPointFromList.Instance.ReturnPt.Xyh.h.ToString("F4");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double x, y, h = 0;
            if (this.textBoxName.Text.Trim().Length == 0 || !double.TryParse(this.textBoxX.Text, out x) || !double.TryParse(this.textBoxY.Text, out y)
                || (this.textBoxH.Text.Length > 0 && !double.TryParse(this.textBoxH.Text, out h)))
            {
                MessageBox.Show(Properties.Resources.WarningParamNull, Properties.Resources.QUADATIAInfo);
                return;
            }
            this.PointName = this.textBoxName.Text.Trim();
            this.xyh.x = x;
            this.xyh.y = y;
            this.xyh.h = h;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void RegistAccelerator()
        {
            AddKey(this.btnOK, Keys.Enter, new EventHandler(btnOK_Click));
            AddKey(this.btnCancel, Keys.Escape, new EventHandler(btnCancel_Click));
            AddKey(this.btnFromList, Keys.L, new EventHandler(btnFromList_Click));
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
            this.labelName = NewLabel("点名", 0);
            this.labelX = NewLabel("X", 1);
            this.labelY = NewLabel("Y", 2);
            this.labelH = NewLabel("H", 3);
            this.textBoxName = NewTextBox("textBoxName", 0);
            this.textBoxX = NewTextBox("textBoxX", 1);
            this.textBoxY = NewTextBox("textBoxY", 2);
            this.textBoxH = NewTextBox("textBoxH", 3);
            this.btnFromList = new QUADATIAButton(this.components);
            this.btnOK = new QUADATIAButton(this.components);
            this.btnCancel = new QUADATIAButton(this.components);
            this.SuspendLayout();
            this.btnFromList.Name = "btnFromList";
            this.btnFromList.Text = "点库";
            this.btnFromList.Location = new Point(8, 150);
            this.btnFromList.Size = new Size(70, 28);
            this.btnFromList.Click += new EventHandler(this.btnFromList_Click);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(84, 150);
            this.btnOK.Size = new Size(70, 28);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(160, 150);
            this.btnCancel.Size = new Size(70, 28);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(240, 190);
            this.ControlBox = false;
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelH);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.textBoxX);
            this.Controls.Add(this.textBoxY);
            this.Controls.Add(this.textBoxH);
            this.Controls.Add(this.btnFromList);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmWorkAreaPointEditor";
            this.Text = "工作区边界点";
            this.ResumeLayout(false);
        }

        private static Label NewLabel(string text, int row)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(8, 12 + row * 34);
            label.Size = new Size(60, 22);
            return label;
        }

        private static QUADATIATextBox NewTextBox(string name, int row)
        {
            QUADATIATextBox box = new QUADATIATextBox();
            box.Name = name;
            box.Location = new Point(72, 10 + row * 34);
            box.Size = new Size(158, 24);
            return box;
        }
    }
}
