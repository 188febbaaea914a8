/*
 * Shows a small glyph on the left and two lines of text: the common and in-view satellite counts
 * as two-digit numbers, and PDOP with one decimal. Values live in public fields that properties
 * also expose. Neither path triggers a repaint, so callers must invalidate the control to show new
 * values. Painting happens in OnPaintBackground into a per-instance bitmap that Draw fills before
 * it is copied to the screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 实时显示接收机可用的卫星数量
    /// </summary>
    public class ctlSatInViewIndicator : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 共视卫星
        /// </summary>
        public int _SatInCommon;
        /// <summary>
        /// 可视衞星
        /// </summary>
        public int _SatInView;
        /// <summary>
        /// PDOP
        /// </summary>
        public double _PDOP;
        /// <summary>
        /// Per-instance buffer, recreated whenever its size differs from the control's size.
        /// </summary>
        Bitmap _memBitmap = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "ctlSatInViewIndicator";
            this.Size = new System.Drawing.Size(38, 38);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public ctlSatInViewIndicator()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 共视卫星
        /// </summary>
        public int SatInCommon
        {
            get { return _SatInCommon; }
            set { _SatInCommon = value; }
        }
        /// <summary>
        /// 接通天线的卫星数量
        /// </summary>
        public int SatInView
        {
            get { return _SatInView; }
            set { _SatInView = value; }
        }
        /// <summary>
        /// 当前位置精度因子
        /// </summary>
        public double PDOP
        {
            get { return _PDOP; }
            set { _PDOP = value; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (_memBitmap != null)
            {
                if (_memBitmap.Width != this.Width || _memBitmap.Height != this.Height)
                {
                    _memBitmap.Dispose();
                    _memBitmap = new Bitmap(this.Width, this.Height);
                }
            }
            else
            {
                _memBitmap = new Bitmap(this.Width, this.Height);
            }
            Graphics g = Graphics.FromImage(_memBitmap);
            g.Clear(this.BackColor);
            Draw(g, this.Width, this.Height);
            e.Graphics.DrawImage(_memBitmap, 0, 0);
            g.Dispose();
        }
        private void Draw(System.Drawing.Graphics g, int width, int height)
        {
            double scale = 1.0;
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // On Windows CE the glyph's horizontal sizes and the text offset scale with the
                // primary screen width; on other platforms scale stays at 1.
                scale = Screen.PrimaryScreen.Bounds.Width / 240.0; ;
            }
            Pen pen = new Pen(Color.Black);
            pen.Width = 1;
            SolidBrush brush = new SolidBrush(Color.Black);
            // Two vertical bars 3*scale wide run from y=8 to 5 px above the bottom. A line joins
            // them near mid-height, and a filled circle 4*scale across sits between them.
            g.FillRectangle(brush, 1, 8, (int)(3 * scale), height - 13);
            g.FillRectangle(brush, (int)(13 * scale), 8, (int)(3 * scale), height - 13);
            g.DrawLine(pen, 1, (int)(height / 2 + scale), (int)(13 * scale), height / 2 + 1);
            g.DrawEllipse(pen, (int)(6 * scale), (int)(height / 2 - scale), (int)(4 * scale), (int)(4 * scale));
            g.FillEllipse(brush, (int)(6 * scale), (int)(height / 2 - scale), (int)(4 * scale), (int)(4 * scale));
            // Counts are padded to two digits, so 5 and 12 give "05/12"; the line is drawn at the
            // top, right of the glyph.
            string Str = SatInCommon.ToString("00") + "/" + SatInView.ToString("00");
            g.DrawString(Str, this.Font, brush, (int)(17 * scale), 0);
            // One decimal place, so 1.96 prints as "2.0"; this line is drawn in the lower half,
            // starting at mid-height.
            Str = PDOP.ToString("0.0");
            g.DrawString(Str, new Font("Tahoma", 8, FontStyle.Regular), brush, (int)(17 * scale), height / 2);
            pen.Dispose();
            brush.Dispose();
        }
    }
}
