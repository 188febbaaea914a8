/*
 * Draws a container with an etched two-tone frame whose top edge runs through the vertical middle
 * of the caption, with the caption painted over the frame on a patch of the back colour. The two
 * frame colours are kept in fields and recomputed by UpdateBorderColors when BackColor or
 * BorderStyle is set and once in the constructor; OnPaint only reads them. Standard derives both
 * colours from the back colour, while Shadow and Contrast use fixed colours.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 用户自定义组框
    /// </summary>
    public class GroupBox : ContainerControl
    {
        /// <summary>
        /// 边框样式类型
        /// </summary>
        public enum BorderStyleType
        {
            /// <summary>
            /// 标准
            /// </summary>
            Standard,
            /// <summary>
            /// 阴影
            /// </summary>
            Shadow,
            /// <summary>
            /// 对比
            /// </summary>
            Contrast,
            /// <summary>
            /// 无边框
            /// </summary>
            None,
            NoBorder = None
        }
        /// <summary>
        /// Blend factor for the Standard style: the light colour moves L this fraction of the way
        /// toward 100 and the dark colour moves it the same fraction toward 0. For example, L = 50
        /// gives a light L of about 85.4 and a dark L of about 14.6.
        /// </summary>
        private const double K50 = 0.70710678;
        /// <summary>
        /// Light and dark frame colours used by OnPaint and written only by UpdateBorderColors.
        /// </summary>
        private System.Drawing.Color _lightColor;
        private System.Drawing.Color _darkColor;
        /// <summary>
        /// Starts as Standard, the first enum member, so the BackColor assignment in the
        /// constructor already derives Standard colours.
        /// </summary>
        private BorderStyleType _borderStyle;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 背景颜色
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            // Recomputes the frame colours, because the Standard style derives them from the back
            // colour.
            set { base.BackColor = value; this.UpdateBorderColors(); }
        }
        
        /// <summary>
        /// 文本
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            // Invalidate so that both the caption and the gap cut into the frame behind it are
            // redrawn.
            set { base.Text = value; this.Invalidate(); }
        }
        
        /// <summary>
        /// 设定或获取边框样式
        /// </summary>
        public BorderStyleType BorderStyle
        {
            get { return this._borderStyle; }
            // Refresh repaints at once with the newly chosen colours.
            set { this._borderStyle = value; this.UpdateBorderColors(); this.Refresh(); }
        }

        public GroupBox()
        {
            InitializeComponent();
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.UpdateBorderColors();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // An empty caption is measured as a single space, so the frame top keeps the same
            // offset whether or not a caption is set.
            System.Drawing.SizeF sz = e.Graphics.MeasureString((this.Text == string.Empty) ? " " : this.Text, this.Font);
            // This is half the caption height, rounded: a height of 14.2 gives (14.2+0.99999)/2 =
            // 7.6, truncated to 7. The frame top is drawn at this y, so it crosses the middle of
            // the caption.
            int pat = (int)((sz.Height + 0.99999) / 2.0);
            System.Drawing.Pen darkPen = new System.Drawing.Pen(_darkColor);
            System.Drawing.Pen lightPen = new System.Drawing.Pen(_lightColor);
            // The dark rectangle is drawn first. Light lines then go one pixel inside on the top
            // and left and along the outer bottom and right edges, which gives the etched look.
            e.Graphics.DrawRectangle(darkPen, 0, pat, this.Width - 2, this.Height - pat - 2);
            e.Graphics.DrawLine(lightPen, 1, pat + 1, 1, this.Height - 3);
            e.Graphics.DrawLine(lightPen, 1, pat + 1, this.Width - 3, pat + 1);
            e.Graphics.DrawLine(lightPen, 0, this.Height - 1, this.Width - 1, this.Height - 1);
            e.Graphics.DrawLine(lightPen, this.Width - 1, this.Height - 1, this.Width - 1, pat);
            darkPen.Dispose();
            lightPen.Dispose();
            if (this.Text != string.Empty)
            {
                System.Drawing.Size p = sz.ToSize();
                // The caption starts 5 px right of pat and is centred vertically on the frame's
                // top line; with pat 7 and a text height of 14, y is 0.
                System.Drawing.Point textLocation = new System.Drawing.Point(pat + 5, pat - p.Height / 2);
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(this.BackColor))
                {
                    // Blanks the frame under the caption with the back colour, one pixel wider on
                    // each side, and then reuses the same brush for the text.
                    e.Graphics.FillRectangle(brush, textLocation.X - 1, textLocation.Y, p.Width + 2, p.Height);
                    brush.Color = this.ForeColor;
                    e.Graphics.DrawString(this.Text, this.Font, brush, textLocation.X, textLocation.Y);
                }
            }
        }

        /// <summary>
        /// 按边框样式设置边框的颜色
        /// </summary>
        private void UpdateBorderColors()
        {
            // Standard keeps the back colour's A and B and shifts only L by K50. Shadow and
            // Contrast assign fixed colours. None falls to the default branch and returns without
            // changing either colour.
            switch (this._borderStyle)
            {
                default:
                    return;
                case BorderStyleType.Standard:
                    {
                        Drawing.LabColor Lab = Drawing.LabColor.FromRGB(this.BackColor);
                        this._lightColor = Drawing.LabColor.ToRGB(
                            Drawing.LabColor.FromLAB(Lab.L + ((100 - Lab.L) * GroupBox.K50), Lab.A, Lab.B));
                        this._darkColor = Drawing.LabColor.ToRGB(
                            Drawing.LabColor.FromLAB(Lab.L - (Lab.L * GroupBox.K50), Lab.A, Lab.B));
                        return;
                    }
                case BorderStyleType.Shadow:
                    {
                        this._lightColor = System.Drawing.Color.Gray;
                        this._darkColor = System.Drawing.Color.Black;
                        return;
                    }
                case BorderStyleType.Contrast:
                    {
                        this._lightColor = System.Drawing.Color.White;
                        this._darkColor = System.Drawing.Color.Black;
                        return;
                    }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container created in InitializeComponent before the base
            // control is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
