using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElviTor
{
    /// <summary>
    /// 色块：以背景色填满并画黑色边框，用来显示配色方案中选中项的颜色；点击它可修改颜色。
    /// </summary>
    public class ctlColorBlock : Control
    {
        public ctlColorBlock()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            this.Size = new Size(40, 20);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(this.BackColor))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
            using (Pen pen = new Pen(Color.Black))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
            base.OnPaint(e);
        }
    }
}
