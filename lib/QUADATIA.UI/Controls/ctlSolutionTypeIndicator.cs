/*
 * Draws a solution-type indicator: a small symbol chosen by SolutionTypeLevel on the left, a text
 * label for that level on the top half, and DifferentialAge rounded to a whole number on the
 * bottom half. Painting is done in OnPaintBackground into a reused offscreen bitmap, which is then
 * copied to the screen in one call. The property setters only store values and do not repaint, so
 * callers must invalidate the control after changing them. For levels 2 to 4, every paint also
 * advances Convergence, which cycles the symbol's circle through large, small and absent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    public class ctlSolutionTypeIndicator : Control
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts at level 5, so a new control shows the circle-and-crosshair symbol with the
        /// level-5 label. Because this is a public field, writes that bypass SolutionTypeLevel take
        /// effect the same way.
        /// </summary>
        public int _mSolutionTypeLevel = 5;
        
        /// <summary>
        /// Animation step for levels 2 to 4, cycling 0, 1, 2. It is public, so it can be reset from
        /// outside.
        /// </summary>
        public int Convergence = 0;
        public float _DifferentialAge = 0;

        private Bitmap CtlBackBitmap;

        public ctlSolutionTypeIndicator()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 获取、设置定位类型图标的状态
        /// </summary>
        public int SolutionTypeLevel
        {
            get
            {
                return this._mSolutionTypeLevel;
            }
            // Stores the level only. Values outside 0 to 7 draw no symbol and an empty label.
            set
            {
                this._mSolutionTypeLevel = value;
            }
        }
        /// <summary>
        /// 获取、设置差分龄期的显示
        /// </summary>
        public float DifferentialAge
        {
            get
            {
                return this._DifferentialAge;
            }
            // Not repainted here; the new value appears on the next paint.
            set
            {
                this._DifferentialAge = value;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.CtlBackBitmap != null)
            {
                // Recreated on resize so the buffer always matches the control; the old bitmap is
                // disposed before it is replaced.
                if (this.CtlBackBitmap.Width != Width || this.CtlBackBitmap.Height != Height)
                {
                    this.CtlBackBitmap.Dispose();
                    CtlBackBitmap = new Bitmap(Width, Height);
                }
            }
            else
            {
                CtlBackBitmap = new Bitmap(Width, Height);
            }
            Graphics graphicsBuffer = Graphics.FromImage(CtlBackBitmap);
            // 控件来自内存，最前方再贴到屏幕上，在内存中输出背景色、从A点到B点画线完成后，整体贴到屏幕上。之前一个一个画的现象就不用看了

            graphicsBuffer.Clear(this.BackColor);

            DrawTypeIcon(graphicsBuffer, this.Width, this.Height);
            e.Graphics.DrawImage(CtlBackBitmap, 0,0);

            graphicsBuffer.Dispose();
        }

        private void DrawTypeIcon(Graphics g, int w, int h)
        {
            // Coordinates are scaled against a 240-pixel-wide screen on Windows CE. For example,
            // 480 / 240.0 = 2, so (int)(8 * Ratio) becomes 16. Elsewhere Ratio stays 1 and the
            // numbers are used as pixels.
            double Ratio = 1;
            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                Ratio = Screen.PrimaryScreen.Bounds.Width / 240.0;
            }

            Pen BoarderPen = new Pen(Color.Black);
            Brush WhiteBrush = new SolidBrush(Color.White);
            {
                switch (this._mSolutionTypeLevel)
                {
                    case 0:
                        // Level 0: a triangle with its apex at (8, 4) and its base from (2, 18) to
                        // (14, 18), in unscaled units.
                        g.DrawLine(BoarderPen, (int)(8 * Ratio), (int)(4 * Ratio), (int)(2 * Ratio), (int)(18 * Ratio));
                        g.DrawLine(BoarderPen, (int)(8 * Ratio), (int)(4 * Ratio), (int)(14 * Ratio), (int)(18 * Ratio));
                        g.DrawLine(BoarderPen, (int)(2 * Ratio), (int)(18 * Ratio), (int)(14 * Ratio), (int)(18 * Ratio));
                        break;
                    case 1:
                        // Level 1: a crosshair through (8, 10) with a small square at its center.
                        // The square's interior is filled white so the vertical line does not show
                        // through it.
                        g.DrawLine(BoarderPen, 0, (int)(10 * Ratio), (int)(16 * Ratio), (int)(10 * Ratio));
                        g.DrawLine(BoarderPen, (int)(8 * Ratio), (int)(2 * Ratio), (int)(8 * Ratio), (int)(18 * Ratio));

                        g.DrawRectangle(BoarderPen, (int)(6 * Ratio), (int)(8 * Ratio), (int)(4 * Ratio), (int)(4 * Ratio));
                        g.FillRectangle(WhiteBrush, (int)(7 * Ratio), (int)(9 * Ratio), (int)(3 * Ratio), (int)(3 * Ratio));
                        break;
                    case 2:
                    case 3:
                    case 4:
                        // The circle depends on the current step: 0 draws the 16-unit circle, 1
                        // draws a 10-unit circle centered on the same point (8, 10), and 2 draws
                        // none.
                        switch (Convergence)
                        {
                            case 0:
                                g.DrawEllipse(BoarderPen, 0, (int)(2 * Ratio), (int)(16 * Ratio), (int)(16 * Ratio));
                                break;
                            case 1:
                                g.DrawEllipse(BoarderPen, (int)(3 * Ratio), (int)(5 * Ratio), (int)(10 * Ratio), (int)(10 * Ratio));
                                break;
                            case 2:
                                //Nothing
                                break;
                        }
                        g.DrawLine(BoarderPen, 0, (int)(10 * Ratio), (int)(16 * Ratio), (int)(10 * Ratio));
                        g.DrawLine(BoarderPen, (int)(8 * Ratio), (int)(2 * Ratio), (int)(8 * Ratio), (int)(18 * Ratio));

                        g.DrawRectangle(BoarderPen, (int)(6 * Ratio), (int)(8 * Ratio), (int)(4 * Ratio), (int)(4 * Ratio));
                        g.FillRectangle(WhiteBrush, (int)(7 * Ratio), (int)(9 * Ratio), (int)(3 * Ratio), (int)(3 * Ratio));
                        // The step advances on every paint of these levels, so the pulse speed
                        // follows how often the control is repainted; after 2 it wraps to 0.
                        Convergence++;
                        if (Convergence >= 3)
                        {
                            Convergence = 0;
                        }
                        break;
                    case 5:
                    case 6:
                        // Levels 5 and 6: the full circle is always drawn with the crosshair, with
                        // no animation.
                        g.DrawEllipse(BoarderPen, 0, (int)(2 * Ratio), (int)(16 * Ratio), (int)(16 * Ratio));

                        g.DrawLine(BoarderPen, 0, (int)(10 * Ratio), (int)(16 * Ratio), (int)(10 * Ratio));
                        g.DrawLine(BoarderPen, (int)(8 * Ratio), (int)(2 * Ratio), (int)(8 * Ratio), (int)(18 * Ratio));

                        g.DrawRectangle(BoarderPen, (int)(6 * Ratio), (int)(8 * Ratio), (int)(4 * Ratio), (int)(4 * Ratio));
                        g.FillRectangle(WhiteBrush, (int)(7 * Ratio), (int)(9 * Ratio), (int)(3 * Ratio), (int)(3 * Ratio));
                        break;
                    case 7:
                        // Level 7 draws the circle alone.
                        g.DrawEllipse(BoarderPen, 0, (int)(2 * Ratio), (int)(16 * Ratio), (int)(16 * Ratio));
                        break;
                }

                Brush BlackBrush = new SolidBrush(Color.Black);
                string s = "";
                // Each level also picks its label and font; level 7 uses 9 point where the others
                // use 8. For levels outside 0 to 7 the label stays empty and the font from the
                // previous paint is reused.
                switch (_mSolutionTypeLevel)
                {
                    case 0: s = Properties.Resources.professional; default_Font = new Font("Tahoma", 8, FontStyle.Regular); break;
                    case 1: s = Properties.Resources.normal; default_Font = new Font("tahoma", 8, FontStyle.Regular); break;
                    case 2: s = Properties.Resources.NONE; default_Font = new Font("tahoma", 8, FontStyle.Regular); break;
                    case 3: s = Properties.Resources.Code; default_Font = new Font("tahoma", 8, FontStyle.Regular); break;
                    case 4: s = Properties.Resources.single; default_Font = new Font("tahoma", 8, FontStyle.Regular); break;
                    case 5: s = Properties.Resources.fixedorientation; default_Font = new Font("tahoma", 8, FontStyle.Regular); break;
                    case 6: s = Properties.Resources.RTX; default_Font = new Font("tahoma", 8, FontStyle.Regular); break;
                    case 7: s = Properties.Resources.GNSS; default_Font = new Font("tahoma", 9, FontStyle.Regular); break;
                }
                
                // The label starts just right of the 16-unit symbol at the top edge. The (int)
                // cast truncates the scaled x the same way as the symbol's coordinates.
                g.DrawString(s, default_Font, BlackBrush, (float)(int)(17 * Ratio), 0);

                // "F0" rounds to a whole number, for example 3.6 prints as "4". The text is placed
                // at h / 2 in integer arithmetic, so at y 19 for the default height of 38.
                s = DifferentialAge.ToString("F0");
                g.DrawString(s, default_Font, BlackBrush, (float)(int)(17 * Ratio), (float)(h / 2));

                BoarderPen.Dispose();
                BlackBrush.Dispose();
                WhiteBrush.Dispose();
            }
        }

        /// <summary>
        /// Starting font, used until a paint with a level from 0 to 7 replaces it.
        /// </summary>
        private Font default_Font = new Font("Tahoma", 8, FontStyle.Regular);

        private void iStatus_Click(object sender, EventArgs e)
        {
        }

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
            // 
            // ctlSolutionTypeIndicator
            // 
            this.Name = "ctlSolutionTypeIndicator";
            this.Size = new System.Drawing.Size(38, 38);
            this.Click += new System.EventHandler(this.iStatus_Click);
            this.ResumeLayout(false);
        }
    }
}
