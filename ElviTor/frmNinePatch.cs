using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 九宫跳转菜单（各功能窗体按 Esc 时弹出）。内容是 NinePatchMenu 控件，九个格子对应主界面的九个功能。
    /// 选中当前功能以外的格子时返回 OK，并把目标记在 NinePatchGoal 中，调用者随即关闭自己，
    /// 由 MainForm.HandleNinePatchGoal 打开目标功能；选中当前功能或按 Esc 时返回 Cancel。
    /// </summary>
    public class frmNinePatch : FormEx
    {
        /// <summary>
        /// 九宫格菜单跳转的目标；Nothing 表示没有待处理的跳转。
        /// </summary>
        public static OneofNinePatch NinePatchGoal = OneofNinePatch.Nothing;

        /// <summary>格子文字，次序与 OneofNinePatch 的值一致（0..8）。</summary>
        private static readonly string[] itemTexts = new string[]
        {
            "工程", "GPS", "设置", "向导", "测量", "专业", "计算", "参数", "退出"
        };

        private NinePatchMenu menu;
        private OneofNinePatch current = OneofNinePatch.Nothing;

        public frmNinePatch()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            // 菜单边长取屏幕短边的 3/4，240x320 的屏幕上为 180 像素。
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            int side = Math.Min(screen.Width, screen.Height) * 3 / 4;
            if (side < 150)
            {
                side = 150;
            }
            if (side > 360)
            {
                side = 360;
            }
            this.menu = new NinePatchMenu(side, side);
            this.SuspendLayout();
            this.menu.BackColor = Color.White;
            this.menu.Name = "menu";
            this.menu.Click += new EventHandler(this.menu_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(side, side);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmNinePatch";
            this.Text = "";
            this.Controls.Add(this.menu);
            this.ResumeLayout(false);
            // 格子图标要在控件尺寸确定后创建：Items 的赋值按当前大小建立绘图缓冲。
            NinePatchItemCollections items = new NinePatchItemCollections();
            int cell = side / 3;
            for (int i = 0; i < itemTexts.Length; i++)
            {
                NinePatchItem item = new NinePatchItem();
                item.Index = i;
                item.ItemText = itemTexts[i];
                item.Icon = CreateIcon(itemTexts[i], cell, false);
                item.PressIcon = CreateIcon(itemTexts[i], cell, true);
                items.Add(item);
            }
            this.menu.Items = items;
        }

        /// <summary>
        /// 画格子图标：左上角像素是背景色，NinePatchMenu 把它当作透明色。
        /// </summary>
        private static Image CreateIcon(string text, int cell, bool pressed)
        {
            int size = Math.Max(cell - 8, 16);
            Bitmap bmp = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Color back = pressed ? Color.Magenta : Color.White;
                g.Clear(back);
                // 不做抗锯齿：左上角的背景色被当作透明色，混色的边缘会留下背景色的杂边。
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                using (Pen pen = new Pen(pressed ? Color.Navy : Color.DodgerBlue, 2))
                {
                    g.DrawRectangle(pen, 3, 3, size - 7, size - 7);
                }
                using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(size / 6, 7), FontStyle.Bold))
                using (Brush brush = new SolidBrush(pressed ? Color.Navy : Color.Black))
                {
                    SizeF ts = g.MeasureString(text, font);
                    g.DrawString(text, font, brush, (size - ts.Width) / 2, (size - ts.Height) / 2);
                }
            }
            return bmp;
        }

        /// <summary>
        /// 以 current 为当前功能打开菜单：当前功能的格子预先按下，Esc 时回到它。
        /// </summary>
        public static DialogResult MyShowDialog(Control boss, OneofNinePatch current)
        {
            using (frmNinePatch dlg = new frmNinePatch())
            {
                dlg.current = current;
                int index = (int)current;
                for (int i = 0; i < dlg.menu.Items.Count; i++)
                {
                    dlg.menu.Items[i].Press = (i == index);
                }
                dlg.menu.First_PressIconIndex = (index >= 0 && index < dlg.menu.Items.Count) ? index : -1;
                return dlg.ShowDialog(boss);
            }
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.menu.Focus();
        }

        /// <summary>
        /// 点击格子或按回车/Esc（NinePatchMenu 把它们转成 Click）时决定结果。
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            NinePatchItem item = this.menu.SelectedItem;
            if (item == null || item.Index == (int)this.current)
            {
                NinePatchGoal = OneofNinePatch.Nothing;
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            NinePatchGoal = (OneofNinePatch)item.Index;
            this.DialogResult = DialogResult.OK;
        }

        protected override void RegistAccelerator()
        {
            // 数字键 1-9 直接选对应格子。
            base.AddKey(this, Keys.D1, delegate { Choose(0); });
            base.AddKey(this, Keys.D2, delegate { Choose(1); });
            base.AddKey(this, Keys.D3, delegate { Choose(2); });
            base.AddKey(this, Keys.D4, delegate { Choose(3); });
            base.AddKey(this, Keys.D5, delegate { Choose(4); });
            base.AddKey(this, Keys.D6, delegate { Choose(5); });
            base.AddKey(this, Keys.D7, delegate { Choose(6); });
            base.AddKey(this, Keys.D8, delegate { Choose(7); });
            base.AddKey(this, Keys.D9, delegate { Choose(8); });
            // 方向键在九宫格中移动选中格（上下隔三格，左右相邻，越界回绕）。
            base.AddKey(this, Keys.Up, delegate { MoveSelection(-3); });
            base.AddKey(this, Keys.Down, delegate { MoveSelection(3); });
            base.AddKey(this, Keys.Left, delegate { MoveSelection(-1); });
            base.AddKey(this, Keys.Right, delegate { MoveSelection(1); });
            base.AddKey(this, Keys.Return, new EventHandler(this.menu_Click));
            base.AddKey(this, Keys.Escape, delegate { Choose((int)this.current); });
        }

        private void MoveSelection(int step)
        {
            int count = this.menu.Items.Count;
            if (count == 0)
            {
                return;
            }
            NinePatchItem item = this.menu.SelectedItem;
            int index = item == null ? 0 : ((item.Index + step) % count + count) % count;
            for (int i = 0; i < count; i++)
            {
                this.menu.Items[i].Press = (i == index);
            }
            this.menu.Invalidate();
        }

        private void Choose(int index)
        {
            for (int i = 0; i < this.menu.Items.Count; i++)
            {
                this.menu.Items[i].Press = (i == index);
            }
            this.menu.Invalidate();
            menu_Click(this.menu, EventArgs.Empty);
        }
    }
}
