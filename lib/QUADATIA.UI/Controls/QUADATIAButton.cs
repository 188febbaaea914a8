/*
 * A button control drawn entirely in OnPaintBackground into an off-screen bitmap, which is then
 * copied to the screen; OnPaint is empty. Mouse handlers drive a private pressed flag, and each
 * visual property setter invalidates or refreshes so the next paint picks up the change. The look
 * comes from the flat, border, switch and enabled settings: a shadow border drawn by
 * Drawing.Border, a flat rectangle in the normal or pressed colour, or no border. Each click flips
 * the checked state and, when DialogResult is not None, assigns that result to the nearest
 * ancestor Form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 用户自定义Button，可自行设置边框样式
    /// </summary>
    public class QUADATIAButton : System.Windows.Forms.Control
    {
        /// <summary>
        /// True while the left button is held with the cursor over the control; it is set only
        /// through the Pressed property.
        /// </summary>
        private bool _pressed;
        private int _borderwidth = 1;
        private Color _color = Color.Black;
        private Color _pressedcolor = Color.Black;
        private bool _buttonborder = true;
        private bool _flatapperance = false;
        /// <summary>
        /// _toggle holds the AsSwitch setting and _toggled the Checked state. The checked state
        /// affects drawing only when _toggle is true.
        /// </summary>
        private bool _toggle = false;
        private bool _toggled = false;
        private System.Drawing.Image _background;
        private Color _pressedbackcolor = Color.LightBlue;
        /// <summary>
        /// When true, the background image's top-left pixel colour is treated as transparent while
        /// drawing.
        /// </summary>
        private bool _torspcolor = true;
        private System.Windows.Forms.DialogResult _DialogResult = System.Windows.Forms.DialogResult.None;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Colour-key attributes that are reused and cleared before each transparent image draw.
        /// </summary>
        private System.Drawing.Imaging.ImageAttributes iA = new ImageAttributes();
        /// <summary>
        /// Off-screen buffer shared by every instance because it is static. It is replaced only
        /// when it is smaller than the control being painted, so it can be larger than that
        /// control.
        /// </summary>
        private static Bitmap bmp = null;

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设定被按下时按键的边框颜色
        /// </summary>
        public Color ButtonBorderPressedColor
        {
            get { return _pressedcolor; }
            set { _pressedcolor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设定按键是否有边框
        /// </summary>
        [DefaultValue(true)]
        public bool ButtonBorder
        {
            get { return _buttonborder; }
            set { _buttonborder = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设定按键是否为平面样式
        /// </summary>
        public bool FlatApperance
        {
            get { return _flatapperance; }
            set
            {
                // XOR of two bools is true only when they differ, so Refresh runs only on an
                // actual change.
                if (_flatapperance ^ value)
                {
                    _flatapperance = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// 设定按键为开关按键
        /// </summary>
        public bool AsSwitch
        {
            get { return _toggle; }
            set
            {
                // Clears the checked state whenever the mode changes or the button is currently
                // checked. For example, a plain button clicked once has _toggled true; setting
                // AsSwitch to true resets it to false.
                if (_toggled || _toggle ^ value)
                {
                    _toggled = false;
                    _toggle = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// 获取按键是否处于开关状态
        /// </summary>
        public bool Checked
        {
            get { return _toggled; }
            set
            {
                if (_toggled ^ value)
                {
                    _toggled = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// 设定按键正常时按键的边框颜色
        /// </summary>
        public Color ButtonBorderColor
        {
            get { return _color; }
            set { _color = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设定按键的边框宽度
        /// </summary>
        public int ButtonBorderWidth
        {
            get { return _borderwidth; }
            // Also used to inset the flat border, so a thick pen stays inside the control.
            set { _borderwidth = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设定按键背景透明
        /// </summary>
        [DefaultValue(true)]
        public bool ButtonTransparanceBackground
        {
            get { return _torspcolor; }
            set { _torspcolor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设定或获取按键的背景图
        /// </summary>
        public Image ButtonBackground
        {
            get { return _background; }
            set
            {
                _background = value;
                // Setting null only stores the value and does not request a repaint.
                if (value != null) { this.Invalidate(); }
            }
        }

        /// <summary>
        /// 按键按下时的背景颜色
        /// </summary>
        public System.Drawing.Color ButtonPressedColor
        {
            get { return _pressedbackcolor; }
            set { _pressedbackcolor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设定或获取按键的DialogResult值
        /// </summary>
        public System.Windows.Forms.DialogResult DialogResult
        {
            get { return _DialogResult; }
            set
            {
                // Read in OnClick, where any value other than None is passed to the containing
                // Form.
                _DialogResult = value;
            }
        }

        private bool Pressed
        {
            set
            {
                // Repaints immediately but only on a real change, so a stream of mouse-move events
                // does not cause repeated redraws.
                if (_pressed ^ value)
                {
                    _pressed = value;
                    this.Refresh();
                }
            }
        }

        public QUADATIAButton()
        {
            InitializeComponent();
        }
        public QUADATIAButton(IContainer container)
        {
            // Adds the button to the given container so that it is disposed along with it.
            container.Add(this);
            InitializeComponent();
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Invalidate followed by Update forces the new enabled or disabled look to be painted
            // right away.
            this.Invalidate();
            this.Update();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken first so the focus rectangle shows; only the left mouse button
            // produces the pressed look.
            this.Focus(); this.Pressed = e.Button == MouseButtons.Left; base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.Pressed = false; base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // While the left button is held, dragging out of the client area releases the pressed
            // look and dragging back in restores it.
            this.Pressed = this.ClientRectangle.Contains(e.X, e.Y) && e.Button == MouseButtons.Left;
            base.OnMouseMove(e);
        }

        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
            // Gives a one-pixel offset to the image, text and focus rectangle when the 3D border
            // is drawn pressed, meaning the button is pressed or is a checked switch, so the
            // contents look pushed in. Flat or borderless buttons get 0.
            int pat = (this._flatapperance == true || this._buttonborder == false || !(this._pressed || (this._toggle && this._toggled))) ? 0 : 1;
            if (bmp != null)
            {
                // When either dimension is too small, the buffer is replaced at the current
                // control's size. For example, after an 80x30 button, painting a 40x60 button
                // creates a 40x60 bitmap, and the 80x30 button then creates a new one again.
                if (bmp.Width < this.Width || bmp.Height < this.Height)
                {
                    bmp.Dispose();
                    bmp = new Bitmap(this.Width, this.Height);
                }
            }
            else
            {
                bmp = new Bitmap(this.Width, this.Height);
            }
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Rectangle rec = new Rectangle(pat, pat, this.Width + pat, this.Height + pat);
                System.Drawing.SolidBrush b = null;
                System.Drawing.SizeF size = g.MeasureString(this.Text, this.Font);
                // Text origin centred in the control and shifted by pat.
                Point p = new Point((int)((this.Width - size.Width) / 2f) + pat, (int)((this.Height - size.Height) / 2f) + pat);
                if (this.Enabled)
                {
                    if (this._pressed && this._flatapperance)
                    {
                        g.Clear(this._pressedbackcolor);
                        if (this._background == null)
                        {
                            // XOR with 0xffffff inverts the RGB bits and keeps alpha. LightBlue,
                            // 0xFFADD8E6, becomes 0xFF522719, so the caption contrasts with the
                            // pressed fill.
                            b = new System.Drawing.SolidBrush(Color.FromArgb(_pressedbackcolor.ToArgb() ^ 0xffffff));
                        }
                        else
                        {
                            b = new System.Drawing.SolidBrush(this.ForeColor);
                        }
                    }
                    else
                    {
                        g.Clear(this.BackColor);
                        b = new System.Drawing.SolidBrush(this.ForeColor);
                    }
                }
                else
                {
                    // Disabled buttons get a fixed fill and a white brush; the text is later drawn
                    // twice with it.
                    g.Clear(Color.FromArgb(0xd4, 0xd0, 0xc8));
                    b = new System.Drawing.SolidBrush(Color.White);
                }
                if (this._background != null)
                {
                    if (this._torspcolor)
                    {
                        // Requires the background image to be a Bitmap. Its pixel at (0,0) becomes
                        // the colour key, so pixels of that colour are left out when the image is
                        // stretched into rec.
                        Color clr = (this._background as Bitmap).GetPixel(0, 0);
                        iA.ClearColorKey();
                        iA.SetColorKey(clr, clr);
                        g.DrawImage(this._background, rec, 0, 0, this._background.Width, this._background.Height, GraphicsUnit.Pixel, iA);
                    }
                    else
                    {
                        g.DrawImage(this._background, rec, new Rectangle(0, 0, this._background.Width, this._background.Height), GraphicsUnit.Pixel);
                    }
                }
                if (this._buttonborder)
                {
                    if (!this._flatapperance)
                    {
                        Color clr = BackColor;

                        if (!this.Enabled)
                        {
                            clr = Color.FromArgb(0xd4, 0xd0, 0xc8);
                        }
                        // The last argument is true only when the button is neither pressed nor a
                        // checked switch.
                        QUADATIA.UI.Drawing.Border.DrawShadowBorder(g, new Point(0, 0), this.Size,
                            clr, !(this._pressed || (this._toggle && this._toggled)));
                    }
                    else if (this.Enabled)
                    {
                        System.Drawing.Pen pen;
                        if (this._pressed)
                        {
                            pen = new Pen(this._pressedcolor, (float)this._borderwidth);
                        }
                        else
                        {
                            pen = new Pen(this._color, (float)this._borderwidth);
                        }
                        // The rectangle is centred on the pen's width: for width 3 it starts at 1
                        // and spans Width-3, keeping the whole stroke inside the control.
                        g.DrawRectangle(pen, (int)(pen.Width / 2), (int)(pen.Width / 2), this.ClientRectangle.Width - (int)pen.Width, this.Height - (int)pen.Width);
                        pen.Dispose();
                    }
                }

                if (this.Focused)
                {
                    // A dashed focus rectangle inset 3 px, in the inverted pressed or back colour
                    // and shifted by pat like the text.
                    System.Drawing.Pen pen = new Pen(Color.FromArgb(((this._pressed) ? ButtonPressedColor : BackColor).ToArgb() ^ 0xffffff));
                    try
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        g.DrawRectangle(pen, 3 + pat, 3 + pat, this.Width - 7, this.Height - 7);
                    }
                    finally
                    {
                        if (pen != null) { ((IDisposable)pen).Dispose(); }
                    }
                }
                bool drawText = true;
                if (this._background != null)
                {
                    // A background image of at least 2x2 pixels replaces the caption; a smaller
                    // image still lets the text be drawn.
                    drawText = (this._background.Width < 2 || this._background.Height < 2);
                }
                if (this.Text != null && this.Text != "")
                {
                    if (drawText)
                    {
                        if (this.Enabled)
                        {
                            g.DrawString(this.Text, this.Font, b, (int)p.X, (int)p.Y);
                        }
                        else
                        {
                            // Disabled text is drawn as a white copy one pixel down and right,
                            // with grey text on top.
                            g.DrawString(this.Text, this.Font, b, (int)p.X + 1, (int)p.Y + 1);
                            b.Color = Color.FromArgb(128, 128, 128);
                            g.DrawString(this.Text, this.Font, b, (int)p.X, (int)p.Y);
                        }
                    }
                }
                if (b != null) { b.Dispose(); }
            }
            e.Graphics.DrawImage(bmp, 0, 0);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Refresh redraws the control so the focus rectangle appears or disappears.
            this.Refresh();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Refresh();
        }

        /// <summary>
        /// 执行Click事件
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">EventArgs</param>
        public void PerformClick(object sender, System.EventArgs e)
        {
            // sender is unused. Routing through OnClick runs the same toggle and DialogResult
            // handling as a mouse click.
            OnClick(e);
        }
        protected override void OnClick(EventArgs e)
        {
            // Flips the checked state on every click, even when AsSwitch is false; drawing uses it
            // only in switch mode.
            this._toggled ^= true;
            base.OnClick(new EventArgs());
            if (_DialogResult != System.Windows.Forms.DialogResult.None)
            {
                try
                {
                    // Walks up the parent chain to the first Form. An InvalidOperationException
                    // raised while setting its DialogResult is ignored.
                    for (Control c = this.Parent; c != null; c = c.Parent)
                    {
                        if (c is Form)
                        {
                            (c as Form).DialogResult = this._DialogResult;
                            break;
                        }
                    }
                }
                catch (InvalidOperationException) { }
            }
        }
        /// <summary>
        /// Left empty because all drawing, including the text, happens in OnPaintBackground.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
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
            components = new System.ComponentModel.Container();
        }
    }
}
