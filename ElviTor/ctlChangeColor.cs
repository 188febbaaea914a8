using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 颜色编辑页（放在 frmFrame 中显示）：红、绿、蓝三个分量各用滑块调整，也可点选常用色，
    /// 预览块显示当前颜色；frmFrame 返回 OK 后由调用者读取 Color。
    /// </summary>
    public class ctlChangeColor : UserControlEx
    {
        private static readonly Color[] presetColors = new Color[]
        {
            Color.Black, Color.White, Color.Red, Color.Green, Color.Blue, Color.Yellow,
            Color.Cyan, Color.Magenta, Color.Gray, Color.Orange, Color.DodgerBlue, Color.LightBlue
        };

        private Label lblRed;
        private Label lblGreen;
        private Label lblBlue;
        private TrackBar tbRed;
        private TrackBar tbGreen;
        private TrackBar tbBlue;
        private Label lblRedValue;
        private Label lblGreenValue;
        private Label lblBlueValue;
        private ctlColorBlock ccOld;
        private ctlColorBlock ccNew;
        private Label lblOld;
        private Label lblNew;
        private Panel pnlPresets;
        private bool updating;
        private Color color = Color.Black;

        public ctlChangeColor()
        {
            InitializeComponent();
        }

        /// <summary>当前编辑的颜色。</summary>
        public Color Color
        {
            get { return color; }
            set
            {
                color = Color.FromArgb(value.R, value.G, value.B);
                ShowColor();
            }
        }

        /// <summary>
        /// 设置开始编辑的颜色，旧色块保留它以便对比。
        /// </summary>
        public void SetColor(Color oldColor, Control boss)
        {
            this.Boss = boss;
            this.ccOld.BackColor = oldColor;
            this.Color = oldColor;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblRed = NewLabel("R", 4, 8);
            this.lblGreen = NewLabel("G", 4, 48);
            this.lblBlue = NewLabel("B", 4, 88);
            this.tbRed = NewTrackBar(4);
            this.tbGreen = NewTrackBar(44);
            this.tbBlue = NewTrackBar(84);
            this.lblRedValue = NewLabel("0", 200, 8);
            this.lblGreenValue = NewLabel("0", 200, 48);
            this.lblBlueValue = NewLabel("0", 200, 88);
            this.lblOld = NewLabel("原色", 4, 128);
            this.lblNew = NewLabel("新色", 120, 128);
            this.ccOld = new ctlColorBlock();
            this.ccOld.Location = new Point(44, 126);
            this.ccOld.Size = new Size(60, 22);
            this.ccNew = new ctlColorBlock();
            this.ccNew.Location = new Point(160, 126);
            this.ccNew.Size = new Size(60, 22);
            this.pnlPresets = new Panel();
            this.pnlPresets.Location = new Point(4, 156);
            this.pnlPresets.Size = new Size(228, 44);
            for (int i = 0; i < presetColors.Length; i++)
            {
                ctlColorBlock block = new ctlColorBlock();
                block.BackColor = presetColors[i];
                block.Size = new Size(30, 18);
                block.Location = new Point((i % 6) * 37, (i / 6) * 22);
                block.Click += new EventHandler(this.preset_Click);
                this.pnlPresets.Controls.Add(block);
            }
            this.Controls.Add(this.lblRed);
            this.Controls.Add(this.lblGreen);
            this.Controls.Add(this.lblBlue);
            this.Controls.Add(this.tbRed);
            this.Controls.Add(this.tbGreen);
            this.Controls.Add(this.tbBlue);
            this.Controls.Add(this.lblRedValue);
            this.Controls.Add(this.lblGreenValue);
            this.Controls.Add(this.lblBlueValue);
            this.Controls.Add(this.lblOld);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.ccOld);
            this.Controls.Add(this.ccNew);
            this.Controls.Add(this.pnlPresets);
            this.Name = "ctlChangeColor";
            this.Size = new Size(240, 210);
            this.ResumeLayout(false);
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(x, y);
            label.Size = new Size(36, 18);
            return label;
        }

        private TrackBar NewTrackBar(int y)
        {
            TrackBar tb = new TrackBar();
            tb.Minimum = 0;
            tb.Maximum = 255;
            tb.TickFrequency = 32;
            tb.SmallChange = 1;
            tb.LargeChange = 16;
            tb.AutoSize = false;
            tb.Location = new Point(42, y);
            tb.Size = new Size(156, 36);
            tb.ValueChanged += new EventHandler(this.tb_ValueChanged);
            return tb;
        }

        private void tb_ValueChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            color = Color.FromArgb(tbRed.Value, tbGreen.Value, tbBlue.Value);
            ShowColor();
        }

        private void preset_Click(object sender, EventArgs e)
        {
            this.Color = ((Control)sender).BackColor;
        }

        private void ShowColor()
        {
            updating = true;
            tbRed.Value = color.R;
            tbGreen.Value = color.G;
            tbBlue.Value = color.B;
            updating = false;
            lblRedValue.Text = color.R.ToString();
            lblGreenValue.Text = color.G.ToString();
            lblBlueValue.Text = color.B.ToString();
            ccNew.BackColor = color;
        }
    }
}
