using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 分塔编辑：在两基相邻杆塔（PoleForAdd[0]、PoleForAdd[1]）之间确定一基分塔的名称、中心坐标和根开（Length[0]），
    /// 相邻杆塔从杆塔库中选取。返回 OK 时写回传入的分塔和相邻杆塔。
    /// </summary>
    public class frmSeparatePowerFrameEditor : FormEx
    {
        private PowerFramePoint frame;
        private HDPoint[] poles;

        private Label lblPrev;
        private ComboBox cmbPrev;
        private Label lblNext;
        private ComboBox cmbNext;
        private Label lblName;
        private TextBox txtName;
        private Label lblX;
        private TextBox txtX;
        private Label lblY;
        private TextBox txtY;
        private Label lblH;
        private TextBox txtH;
        private Label lblLength;
        private TextBox txtLength;
        private QUADATIAButton btnMiddle;
        private QUADATIAButton btnOK;
        private QUADATIAButton btnCancel;

        public frmSeparatePowerFrameEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 编辑分塔 frame 及其两侧杆塔 poles（两个元素）。取消时两者都不改变。
        /// </summary>
        public static DialogResult MyShowDialog(Form boss, ref PowerFramePoint frame, ref HDPoint[] poles)
        {
            if (frame == null)
            {
                frame = new PowerFramePoint();
            }
            if (poles == null || poles.Length < 2)
            {
                poles = new HDPoint[] { new HDPoint(), new HDPoint() };
            }
            using (frmSeparatePowerFrameEditor dlg = new frmSeparatePowerFrameEditor())
            {
                dlg.frame = frame;
                dlg.poles = poles;
                return dlg.ShowDialog(boss);
            }
        }

        private Label NewLabel(string text, int y)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(4, y + 2);
            l.Size = new Size(64, 18);
            this.Controls.Add(l);
            return l;
        }

        private TextBox NewText(int y)
        {
            TextBox t = new TextBox();
            t.Location = new Point(70, y);
            t.Size = new Size(162, 21);
            this.Controls.Add(t);
            return t;
        }

        private ComboBox NewCombo(int y)
        {
            ComboBox c = new ComboBox();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Location = new Point(70, y);
            c.Size = new Size(162, 21);
            this.Controls.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblPrev = NewLabel("前一基", 4);
            this.cmbPrev = NewCombo(4);
            this.lblNext = NewLabel("后一基", 28);
            this.cmbNext = NewCombo(28);
            this.lblName = NewLabel("分塔名", 52);
            this.txtName = NewText(52);
            this.lblX = NewLabel("X", 76);
            this.txtX = NewText(76);
            this.lblY = NewLabel("Y", 100);
            this.txtY = NewText(100);
            this.lblH = NewLabel("H", 124);
            this.txtH = NewText(124);
            this.lblLength = NewLabel("半根开(m)", 148);
            this.txtLength = NewText(148);
            this.btnMiddle = new QUADATIAButton();
            this.btnMiddle.Text = "取两基中点";
            this.btnMiddle.Location = new Point(4, 172);
            this.btnMiddle.Size = new Size(228, 22);
            this.btnMiddle.Click += new EventHandler(this.btnMiddle_Click);
            this.btnOK = new QUADATIAButton();
            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(60, 198);
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel = new QUADATIAButton();
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(150, 198);
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnMiddle);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(236, 246);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Text = "分塔";
            this.Name = "frmSeparatePowerFrameEditor";
            this.ResumeLayout(false);
        }

        private static string F(double v)
        {
            return v.ToString("0.0000", CultureInfo.InvariantCulture);
        }

        private static bool TryRead(TextBox box, out double value)
        {
            return double.TryParse(box.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        protected override void Initialize()
        {
            base.Initialize();
            cmbPrev.Items.Clear();
            cmbNext.Items.Clear();
            // 分塔本身（IsSeparatePt）不作为相邻杆塔列出。
            for (int i = 0; i < Document.ProjectData.ListPowerFrame.Count; i++)
            {
                PowerFramePoint p = Document.ProjectData.ListPowerFrame[i];
                if (p.IsSeparatePt)
                {
                    continue;
                }
                cmbPrev.Items.Add(new FrameItem(p));
                cmbNext.Items.Add(new FrameItem(p));
            }
            SelectByName(cmbPrev, poles[0].PointName, 0);
            SelectByName(cmbNext, poles[1].PointName, 1);
            txtName.Text = frame.Name;
            txtX.Text = F(frame.x);
            txtY.Text = F(frame.y);
            txtH.Text = F(frame.h);
            txtLength.Text = F(frame.Length[0]);
            if (frame.Name.Length == 0 && frame.x == 0 && frame.y == 0)
            {
                btnMiddle_Click(this, EventArgs.Empty);
            }
        }

        private static void SelectByName(ComboBox box, string name, int fallback)
        {
            for (int i = 0; i < box.Items.Count; i++)
            {
                if (((FrameItem)box.Items[i]).Frame.Name == name)
                {
                    box.SelectedIndex = i;
                    return;
                }
            }
            if (box.Items.Count > fallback)
            {
                box.SelectedIndex = fallback;
            }
            else if (box.Items.Count > 0)
            {
                box.SelectedIndex = 0;
            }
        }

        private void btnMiddle_Click(object sender, EventArgs e)
        {
            FrameItem a = cmbPrev.SelectedItem as FrameItem;
            FrameItem b = cmbNext.SelectedItem as FrameItem;
            if (a == null || b == null)
            {
                return;
            }
            txtX.Text = F((a.Frame.x + b.Frame.x) / 2);
            txtY.Text = F((a.Frame.y + b.Frame.y) / 2);
            txtH.Text = F((a.Frame.h + b.Frame.h) / 2);
            if (txtName.Text.Trim().Length == 0)
            {
                txtName.Text = a.Frame.Name + "+1";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            FrameItem a = cmbPrev.SelectedItem as FrameItem;
            FrameItem b = cmbNext.SelectedItem as FrameItem;
            if (a == null || b == null || a.Frame == b.Frame)
            {
                MessageBox.Show("请选择两基不同的相邻杆塔");
                return;
            }
            double x, y, h, length;
            if (!TryRead(txtX, out x) || !TryRead(txtY, out y) || !TryRead(txtH, out h) || !TryRead(txtLength, out length))
            {
                MessageBox.Show("请输入正确的数值");
                return;
            }
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入分塔名");
                return;
            }
            if (length <= 0)
            {
                MessageBox.Show("根开应大于 0");
                return;
            }
            frame.Name = txtName.Text.Trim();
            frame.x = x;
            frame.y = y;
            frame.h = h;
            frame.Length[0] = length;
            poles[0] = new HDPoint(a.Frame.Name, a.Frame.x, a.Frame.y, a.Frame.h);
            poles[1] = new HDPoint(b.Frame.Name, b.Frame.x, b.Frame.y, b.Frame.h);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnCancel, Keys.Escape, new EventHandler(this.btnCancel_Click));
            base.AddKey(this.btnOK, Keys.Return, new EventHandler(this.btnOK_Click));
        }

        /// <summary>下拉框中的一基杆塔，显示其名称。</summary>
        private sealed class FrameItem
        {
            public readonly PowerFramePoint Frame;

            public FrameItem(PowerFramePoint frame)
            {
                Frame = frame;
            }

            public override string ToString()
            {
                return Frame.Name;
            }
        }
    }
}
