using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 接收机电量指示：Voltage 为接收机报告的电量百分比（1..100；0 或负值表示尚无读数），画成电池图形并标出数值。
    /// </summary>
    public class ctlReceiverBatteryStatusIndicator : UserControl
    {
        private int voltage;

        public ctlReceiverBatteryStatusIndicator()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(40, 18);
        }

        public int Voltage
        {
            get { return voltage; }
            set
            {
                if (voltage != value)
                {
                    voltage = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle body = new Rectangle(1, 2, System.Math.Max(4, Width - 6), System.Math.Max(4, Height - 5));
            Rectangle tip = new Rectangle(body.Right, body.Top + body.Height / 4, 3, System.Math.Max(2, body.Height / 2));
            using (Pen pen = new Pen(ForeColor))
            {
                g.DrawRectangle(pen, body);
                g.FillRectangle(new SolidBrush(ForeColor), tip);
            }
            if (voltage > 0)
            {
                int v = System.Math.Min(100, voltage);
                Color fill = v > 50 ? Color.LimeGreen : (v > 20 ? Color.Orange : Color.Red);
                int w = (body.Width - 2) * v / 100;
                using (SolidBrush b = new SolidBrush(fill))
                {
                    g.FillRectangle(b, body.Left + 1, body.Top + 1, w, body.Height - 1);
                }
            }
            string text = voltage > 0 ? System.Math.Min(100, voltage).ToString() + "%" : "--";
            TextRenderer.DrawText(g, text, Font, body, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
