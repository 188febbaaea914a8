using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 图片按钮：可用/不可用两张图、文字、边框样式，可作复选按钮（IsCheckButton，单击时
    /// 若 ChangeCheckWhenClick 则切换 Checked）。获得焦点时回车或空格等同单击。
    /// </summary>
    public class ImageButton : Control
    {
        public enum Align
        {
            Center, Left, Right, Top, Middle = Center, MiddleCenter = Center, TOP = Top, BottomLeft, OnButton = Center,
            VH = Center, ImageAboveText = Top, CENTER = Center, BottomCenter, ImageLeftCenter = Left, CenterCenter = Center,
        }

        public enum ButtonStyleType
        {
            Normal, Flat, Rectangle, Default = Normal, FlatButton = Flat, ThreeBorderHighLight, RectButton = Rectangle,
            RoundImage, normal = Normal, checkButton, Standard = Normal, Single = Rectangle, Common = Normal, ToggleSwitch = checkButton,
            Micro = Flat, ImageText = Normal, Copy = Normal, Check = checkButton, ButtonStyle_Toolbar = Flat, TwoStatus = checkButton,
            Text = Normal, TEXT = Normal, Radio = checkButton, NormalButton = Normal, IconButton = Flat, Diagonally = Normal,
            TransparentButton = Flat, SemiTransparency = Flat, PainText = Normal, Image = Flat, DialogBox = Normal,
        }

        public enum BorderStyleType
        {
            Single, SingleBorder = Single, Flat, FixedSingle = Single, UnderLine, SingleWithDown, SINGLE = Single, Fixed3DRaised,
            AlwaysShowSingleBorder = Single, Solid = Single, OneBorder = Single, All = Single, Double, Black = Single,
            BOTTOM_LINE = UnderLine, Auto = Single, SingleWithShadow = Fixed3DRaised, OuterBorder3D = Fixed3DRaised, None,
        }

        private Image imageEnabled;
        private Image imageDisabled;
        private bool isCheckButton;
        private bool isChecked;
        private bool changeCheckWhenClick = true;
        private bool drawFocusLine = true;
        private bool moveText = true;
        private bool transparenceImage;
        private int space = 2;
        private Size imageSize = Size.Empty;
        private Align imageAlign = Align.Center;
        private ButtonStyleType buttonStyle = ButtonStyleType.Normal;
        private BorderStyleType borderStyle = BorderStyleType.Single;
        private Color borderColor = Color.Black;
        private Color pressedColor = Color.LightCyan;
        private bool pressed;
        private bool mouseInside;

        public ImageButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            TabStop = true;
        }

        public Image ImageEnabled { get { return imageEnabled; } set { imageEnabled = value; Invalidate(); } }
        public Image ImageDisabled { get { return imageDisabled; } set { imageDisabled = value; Invalidate(); } }
        [DefaultValue(false)] public bool IsCheckButton { get { return isCheckButton; } set { isCheckButton = value; Invalidate(); } }
        [DefaultValue(false)]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    Invalidate();
                    OnCheckedChanged(EventArgs.Empty);
                }
            }
        }
        [DefaultValue(true)] public bool ChangeCheckWhenClick { get { return changeCheckWhenClick; } set { changeCheckWhenClick = value; } }
        [DefaultValue(true)] public bool DrawFocusLine { get { return drawFocusLine; } set { drawFocusLine = value; Invalidate(); } }
        [DefaultValue(true)] public bool MoveText { get { return moveText; } set { moveText = value; } }
        [DefaultValue(false)] public bool TransparenceImage { get { return transparenceImage; } set { transparenceImage = value; Invalidate(); } }
        [DefaultValue(2)] public int Space { get { return space; } set { space = value; Invalidate(); } }
        public Size ImageSize { get { return imageSize; } set { imageSize = value; Invalidate(); } }
        public Align ImageAlign { get { return imageAlign; } set { imageAlign = value; Invalidate(); } }
        public ButtonStyleType ButtonStyle { get { return buttonStyle; } set { buttonStyle = value; Invalidate(); } }
        public BorderStyleType BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public Color PressedColorForSingleBorder { get { return pressedColor; } set { pressedColor = value; Invalidate(); } }

        public event EventHandler CheckedChanged;

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            EventHandler h = CheckedChanged;
            if (h != null)
            {
                h(this, e);
            }
        }

        private static string AlignKind(Align a)
        {
            if (a == Align.Left) return "Left";
            if (a == Align.Right) return "Right";
            if (a == Align.Top) return "Top";
            if (a == Align.BottomLeft) return "BottomLeft";
            if (a == Align.BottomCenter) return "BottomCenter";
            return "Center";
        }

        public void PerformClick()
        {
            if (Enabled)
            {
                OnClick(EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (isCheckButton && changeCheckWhenClick)
            {
                Checked = !Checked;
            }
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                pressed = true;
                mouseInside = true;
                if (CanFocus)
                {
                    Focus();
                }
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (pressed)
            {
                bool inside = ClientRectangle.Contains(e.Location);
                if (inside != mouseInside)
                {
                    mouseInside = inside;
                    Invalidate();
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Return || keyData == Keys.Space || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space) && e.Modifiers == Keys.None)
            {
                e.Handled = true;
                PerformClick();
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool down = (pressed && mouseInside) || (isCheckButton && isChecked);
            ButtonPainter.Paint(e.Graphics, ClientRectangle, BackColor, ForeColor, Font, Text, Enabled,
                Enabled ? (imageEnabled ?? imageDisabled) : (imageDisabled ?? imageEnabled), imageSize, AlignKind(imageAlign),
                space, transparenceImage, down, moveText, borderStyle == BorderStyleType.None ? 0 :
                (borderStyle == BorderStyleType.UnderLine ? 2 : (borderStyle == BorderStyleType.Fixed3DRaised ? 3 : 1)),
                borderColor, pressedColor, drawFocusLine && Focused);
        }
    }

    /// <summary>
    /// ImageButton 和 FastButton 共用的绘制。
    /// </summary>
    internal static class ButtonPainter
    {
        /// <param name="border">0 无边框，1 单线，2 下划线，3 立体</param>
        public static void Paint(Graphics g, Rectangle rect, Color back, Color fore, Font font, string text, bool enabled,
            Image image, Size imageSize, string align, int space, bool transparent, bool down, bool moveText,
            int border, Color borderColor, Color pressedColor, bool focusLine)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (SolidBrush bg = new SolidBrush(down ? pressedColor : back))
            {
                g.FillRectangle(bg, rect);
            }
            int offset = down && moveText ? 1 : 0;
            Rectangle inner = Rectangle.Inflate(rect, -space, -space);
            inner.Offset(offset, offset);
            Rectangle textRect = inner;
            if (image != null)
            {
                Size sz = imageSize.Width > 0 && imageSize.Height > 0 ? imageSize : image.Size;
                sz = new Size(System.Math.Min(sz.Width, System.Math.Max(1, inner.Width)), System.Math.Min(sz.Height, System.Math.Max(1, inner.Height)));
                Rectangle ir;
                bool hasText = !string.IsNullOrEmpty(text);
                switch (align)
                {
                    case "Left":
                        ir = new Rectangle(inner.Left, inner.Top + (inner.Height - sz.Height) / 2, sz.Width, sz.Height);
                        textRect = new Rectangle(ir.Right + space, inner.Top, System.Math.Max(0, inner.Right - ir.Right - space), inner.Height);
                        break;
                    case "Right":
                        ir = new Rectangle(inner.Right - sz.Width, inner.Top + (inner.Height - sz.Height) / 2, sz.Width, sz.Height);
                        textRect = new Rectangle(inner.Left, inner.Top, System.Math.Max(0, ir.Left - inner.Left - space), inner.Height);
                        break;
                    case "Top":
                        ir = new Rectangle(inner.Left + (inner.Width - sz.Width) / 2, inner.Top, sz.Width, sz.Height);
                        textRect = new Rectangle(inner.Left, ir.Bottom, inner.Width, System.Math.Max(0, inner.Bottom - ir.Bottom));
                        break;
                    case "BottomLeft":
                        ir = new Rectangle(inner.Left, inner.Bottom - sz.Height, sz.Width, sz.Height);
                        break;
                    case "BottomCenter":
                        ir = new Rectangle(inner.Left + (inner.Width - sz.Width) / 2, inner.Bottom - sz.Height, sz.Width, sz.Height);
                        break;
                    default:
                        ir = new Rectangle(inner.Left + (inner.Width - sz.Width) / 2, inner.Top + (inner.Height - sz.Height) / 2, sz.Width, sz.Height);
                        break;
                }
                if (transparent && image is Bitmap)
                {
                    using (ImageAttributes ia = new ImageAttributes())
                    {
                        Color key = ((Bitmap)image).GetPixel(0, 0);
                        ia.SetColorKey(key, key);
                        g.DrawImage(image, ir, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, ia);
                    }
                }
                else
                {
                    g.DrawImage(image, ir);
                }
                if (!hasText)
                {
                    textRect = Rectangle.Empty;
                }
            }
            if (!string.IsNullOrEmpty(text) && textRect.Width > 0 && textRect.Height > 0)
            {
                TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                TextRenderer.DrawText(g, text, font, textRect, enabled ? fore : SystemColors.GrayText, flags);
            }
            Rectangle b = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            switch (border)
            {
                case 1:
                    using (Pen p = new Pen(borderColor))
                    {
                        g.DrawRectangle(p, b);
                    }
                    break;
                case 2:
                    using (Pen p = new Pen(borderColor))
                    {
                        g.DrawLine(p, b.Left, b.Bottom, b.Right, b.Bottom);
                    }
                    break;
                case 3:
                    QUADATIA.UI.Drawing.Border.DrawShadowBorder(g, rect, back, !down);
                    break;
            }
            if (focusLine)
            {
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rect, -2, -2));
            }
        }
    }

    /// <summary>
    /// 轻量按钮：不是控件，由所在的 FastFormEx 绘制和做点击判断（ButtonRectangle 为其区域）。
    /// </summary>
    public class FastButton
    {
        public enum Align { Center, MiddleCenter = Center, Left, Right, Top }
        public enum ButtonStyleType { Normal, Button }
        public enum BorderStyleType { Single, HalfRaised, None }

        private Rectangle rect;

        public event EventHandler Clicked;

        internal FastFormEx Owner;

        public FastButton()
        {
            BackColor = SystemColors.Control;
            ForeColor = Color.Black;
            BorderColor = Color.Black;
            PressedColorForSingleBorder = Color.LightCyan;
            Font = Control.DefaultFont;
            Enabled = true;
            Visible = true;
            Text = string.Empty;
        }

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Color PressedColorForSingleBorder { get; set; }
        public Font Font { get; set; }
        public string Text { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool Checked { get; set; }
        public bool IsCheckButton { get; set; }
        public bool DrawFocusLine { get; set; }
        public bool TransparenceImage { get; set; }
        public bool IsDown { get; set; }
        public bool IsInRegion { get; set; }
        public int Space { get; set; }
        public int TabIndex { get; set; }
        public object Tag { get; set; }
        /// <summary>按下即等于单击本按钮的键</summary>
        public Keys HotKey { get; set; }
        /// <summary>说明文字</summary>
        public string Description { get; set; }
        public Image ImageEnabled { get; set; }
        public Image ImageDisabled { get; set; }
        public Size ImageSize { get; set; }
        public Align ImageAlign { get; set; }
        public ButtonStyleType ButtonStyle { get; set; }
        public BorderStyleType BorderStyle { get; set; }

        public Rectangle ButtonRectangle
        {
            get { return rect; }
            set { rect = value; }
        }

        public int Left { get { return rect.Left; } set { rect.X = value; } }
        public int Top { get { return rect.Top; } set { rect.Y = value; } }
        public int Width { get { return rect.Width; } set { rect.Width = value; } }
        public int Height { get { return rect.Height; } set { rect.Height = value; } }
        public int Right { get { return rect.Right; } set { rect.Width = System.Math.Max(0, value - rect.X); } }
        public int Bottom { get { return rect.Bottom; } set { rect.Height = System.Math.Max(0, value - rect.Y); } }
        public Size Size { get { return rect.Size; } set { rect.Size = value; } }
        public Point Location { get { return rect.Location; } set { rect.Location = value; } }

        public void PerformClick()
        {
            if (!Enabled)
            {
                return;
            }
            if (IsCheckButton)
            {
                Checked = !Checked;
            }
            if (Owner != null)
            {
                Owner.FocusedButton = this;
            }
            EventHandler h = Clicked;
            if (h != null)
            {
                h(this, EventArgs.Empty);
            }
        }

        public void Draw(Graphics g, bool focused)
        {
            bool down = (IsDown && IsInRegion) || (IsCheckButton && Checked);
            ButtonPainter.Paint(g, rect, BackColor, ForeColor, Font ?? Control.DefaultFont, Text, Enabled,
                Enabled ? (ImageEnabled ?? ImageDisabled) : (ImageDisabled ?? ImageEnabled), ImageSize, ImageAlign == Align.Left ? "Left" : ImageAlign == Align.Right ? "Right" : ImageAlign == Align.Top ? "Top" : "Center",
                Space, TransparenceImage, down, true, BorderStyle == BorderStyleType.None ? 0 : (BorderStyle == BorderStyleType.HalfRaised ? 3 : 1),
                BorderColor, PressedColorForSingleBorder, DrawFocusLine && focused);
        }
    }
}
