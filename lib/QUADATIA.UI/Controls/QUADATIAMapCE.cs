/*
 * A Windows Forms control that shows survey coordinates as a pannable, zoomable map, using a
 * ScreenPointConvertor to convert between client pixels and survey units. Painting happens
 * entirely in OnPaintBackground: it syncs the converter's parent size to the control, then
 * RenderScreen builds a frame from a cached background bitmap (grid, scale bar, DrawBackground
 * handlers), the DrawCurrentCursor handlers, the drag feedback and the border. The cached
 * background is only redrawn after InvalidBackground clears backgroundValid. A mouse press records
 * where a drag starts. On release, the current DragMode pans, zooms to a rectangle or raises
 * DragSelect. Each view change refreshes the survey coordinates of the control's corners.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Drawing;
using QUADATIA.UI.Properties;

namespace QUADATIA.UI.Controls
{
  public class QUADATIAMapCE : Control
  {
        /// <summary>
        /// Mutable pair of doubles used for survey points and cursor polygon vertices; as a struct,
        /// array elements are edited in place.
        /// </summary>
        private struct DoublePoint
        {
            public double X;

            public double Y;

            public DoublePoint(double x, double y)
            {
                this.X = x;
                this.Y = y;
            }
        }

        public enum DragMode
        {
            Move = 0,
            ZoomIn = 1,
            ZoomOut = 2,
            Select = 3
        }

        /// <summary>
        /// OnMouseUp passes survey-space bounds: L and R are the smaller and larger X, T and B the
        /// smaller and larger Y, whichever way the survey axis runs; W and H are their absolute
        /// differences.
        /// </summary>
        public delegate void DragSelectHandler(double L, double T, double R, double B, double W, double H);

        /// <summary>
        /// Orange is a sentinel meaning "not read yet"; GetMoveEndKeyColor replaces it on first
        /// use.
        /// </summary>
        private static Color moveEndKeyColor = Color.Orange;

        private static Color moveStartKeyColor = Color.Orange;

        /// <summary>
        /// Shared by every instance and every draw call, so each user sets its colour key
        /// immediately before drawing.
        /// </summary>
        private static ImageAttributes imageAttributes = new ImageAttributes();

        private IContainer components;

        private CustomBorderStyle1 borderStyle = CustomBorderStyle1.Single;

        private ScreenPointConvertor converter = new ScreenPointConvertor();

        /// <summary>
        /// Client coordinates of the last press; compared with the release point to decide whether
        /// a drag happened.
        /// </summary>
        private Point mouseDownPoint = default(Point);

        /// <summary>
        /// Screen coordinates of the last press; compared on release to decide whether to raise
        /// Click.
        /// </summary>
        private Point mouseDownScreenPosition = default(Point);

        /// <summary>
        /// Derived from BackColor by UpdateDerivedColors; tints the selection rectangle.
        /// </summary>
        private Color selectionColor = System.Drawing.Color.White;

        private Color gridColor = System.Drawing.Color.LightGray;

        private Font scaleFont = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Regular);

        /// <summary>
        /// The three bitmaps are always created, replaced and sized together in RenderScreen to
        /// match the control.
        /// </summary>
        private Bitmap screenBitmap;

        private Bitmap backgroundBitmap;

        private Bitmap selectionBitmap;

        /// <summary>
        /// Set once in OnHandleCreated; RenderScreen does nothing until then.
        /// </summary>
        private bool handleInitialized;

        /// <summary>
        /// True only while a press that began with the left button alone is held; drives
        /// DrawDragFeedback.
        /// </summary>
        private bool isDragging;

        private DragMode dragMode;

        /// <summary>
        /// Cleared by InvalidBackground and by bitmap reallocation; RenderScreen redraws
        /// backgroundBitmap only when it is false.
        /// </summary>
        private bool backgroundValid;

        /// <summary>
        /// The four bounds hold the survey coordinates of client points (0,0) and (Width,Height),
        /// refreshed by UpdateScreenSurveyBounds.
        /// </summary>
        private double screenSurveyLeft;

        private double screenSurveyRight;

        private double screenSurveyTop;

        private double screenSurveyBottom;

        /// <summary>
        /// Invoked only from RenderBackground, so its output is cached until the background is
        /// invalidated.
        /// </summary>
        private DrawObjectHandler drawBackground;

        /// <summary>
        /// Invoked on every render, drawing over the cached background with the live converter.
        /// </summary>
        private DrawObjectHandler drawCurrentCursor;

        private DragSelectHandler dragSelect;

        /// <summary>
        /// Accessors are Synchronized, so concurrent subscribe and unsubscribe calls on one
        /// instance are serialized; the other two events follow the same pattern.
        /// </summary>
        public event DrawObjectHandler DrawBackground
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                drawBackground = (DrawObjectHandler)Delegate.Combine(drawBackground, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                drawBackground = (DrawObjectHandler)Delegate.Remove(drawBackground, value);
            }
        }

        public event DrawObjectHandler DrawCurrentCursor
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                drawCurrentCursor = (DrawObjectHandler)Delegate.Combine(drawCurrentCursor, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                drawCurrentCursor = (DrawObjectHandler)Delegate.Remove(drawCurrentCursor, value);
            }
        }

        public event DragSelectHandler DragSelect
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                dragSelect = (DragSelectHandler)Delegate.Combine(dragSelect, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                dragSelect = (DragSelectHandler)Delegate.Remove(dragSelect, value);
            }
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

        /// <summary>
        /// The setter does not repaint; a new style appears on the next paint.
        /// </summary>
        public CustomBorderStyle1 BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                borderStyle = value;
            }
        }

        /// <summary>
        /// Code that changes the converter directly should call BeginDraw so the cached bounds and
        /// background follow.
        /// </summary>
        public ScreenPointConvertor Converter
        {
            get
            {
                return converter;
            }
            private set
            {
                converter = value;
            }
        }

        /// <summary>
        /// Read both while drawing drag feedback and at mouse-up, so changing it mid-drag affects
        /// both.
        /// </summary>
        public DragMode CurrentDragMode
        {
            get
            {
                return dragMode;
            }
            set
            {
                dragMode = value;
            }
        }

        /// <summary>
        /// Lazily reads the top-left pixel of the Resources.bo() image, which DrawDragFeedback uses
        /// as the transparent key when drawing that image. If that pixel is itself Orange, it is
        /// simply read again on each call.
        /// </summary>
        private static Color GetMoveEndKeyColor()
        {
            if (moveEndKeyColor == Color.Orange)
            {
                moveEndKeyColor = QUADATIA.UI.Properties.Resources.bo().GetPixel(0, 0);
            }
            return moveEndKeyColor;
        }

        /// <summary>
        /// Same lazy read for the Resources.JNKXbVACd() image used at the drag start point.
        /// </summary>
        private static Color GetMoveStartKeyColor()
        {
            if (moveStartKeyColor == Color.Orange)
            {
                moveStartKeyColor = QUADATIA.UI.Properties.Resources.JNKXbVACd().GetPixel(0, 0);
            }
            return moveStartKeyColor;
        }

        /// <summary>
        /// Hides the base property, so the derived grid and selection colours update only when the
        /// colour is set through this type, not through a Control reference.
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                UpdateDerivedColors(value);
            }
        }



        /// <summary>
        /// These setters only overwrite the cached value; they do not move the view, and the next
        /// UpdateScreenSurveyBounds replaces them.
        /// </summary>
        public double DScreenSurveyLeft
        {
            get
            {
                return screenSurveyLeft;
            }
            set
            {
                screenSurveyLeft = value;
            }
        }

        public double DScreenSurveyTop
        {
            get
            {
                return screenSurveyTop;
            }
            set
            {
                screenSurveyTop = value;
            }
        }

        public double DScreenSurveyRight
        {
            get
            {
                return screenSurveyRight;
            }
            set
            {
                screenSurveyRight = value;
            }
        }

        public double DScreenSurveyBottom
        {
            get
            {
                return screenSurveyBottom;
            }
            set
            {
                screenSurveyBottom = value;
            }
        }

        /// <summary>
        /// Derives the grid and selection colours from the inherited default BackColor, since the
        /// hiding setter has not run.
        /// </summary>
        public QUADATIAMapCE()
        {
            InitializeComponent();
            UpdateDerivedColors(BackColor);
        }

        /// <summary>
        /// Registers with the container before initialising, so the container's disposal reaches
        /// this control.
        /// </summary>
        public QUADATIAMapCE(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            UpdateDerivedColors(BackColor);
        }

        /// <summary>
        /// The scale font is released only here.
        /// </summary>
        ~QUADATIAMapCE()
        {
            scaleFont.Dispose();
        }

        /// <summary>
        /// The converter needs the current client size before rendering, because its conversions
        /// and UpdateScreenSurveyBounds depend on it.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (converter.ParentWidth != Width)
            {
                converter.ParentWidth = Width;
            }
            if (converter.ParentHeight != Height)
            {
                converter.ParentHeight = Height;
            }
            RenderScreen();
            e.Graphics.DrawImage(screenBitmap, 0, 0);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The check below is exact equality, so a press with another button also held does not
            // start drag feedback.
            mouseDownScreenPosition = Control.MousePosition;
            isDragging = Control.MouseButtons == MouseButtons.Left;
            mouseDownPoint.X = e.X;
            mouseDownPoint.Y = e.Y;
            base.OnMouseDown(e);
            // Repaints at once so drag feedback can begin.
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Repaints on each move while the left button is down so the feedback follows the
            // cursor.
            if (e.Button == MouseButtons.Left)
            {
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Cleared first so the repaint triggered below draws no feedback.
            isDragging = false;
            base.OnMouseUp(e);
            DoublePoint startPoint = default(DoublePoint);
            DoublePoint endPoint = default(DoublePoint);
            // With no movement the only visible change is removing feedback, so a plain repaint is
            // enough.
            if (mouseDownPoint.X != e.X || mouseDownPoint.Y != e.Y)
            {
                // A drag along one axis gives a zero extent, which would make the zoom ratios
                // infinite; only Move proceeds, and the early return also skips the click check.
                if (mouseDownPoint.X == e.X || mouseDownPoint.Y == e.Y)
                {
                    if (dragMode != DragMode.Move)
                    {
                        return;
                    }
                }
                converter.ToSurveyPoint(mouseDownPoint.X, mouseDownPoint.Y, ref startPoint.X, ref startPoint.Y);
                converter.ToSurveyPoint(e.X, e.Y, ref endPoint.X, ref endPoint.Y);
                switch (dragMode)
                {
                    case DragMode.Move:
                        // Subtracting the survey delta makes content follow the cursor: dragging
                        // from survey X 100 to 110 lowers CenterX by 10.
                        converter.CenterX -= endPoint.X - startPoint.X;
                        converter.CenterY -= endPoint.Y - startPoint.Y;
                        UpdateScreenSurveyBounds();
                        break;
                    case DragMode.ZoomIn:
                        // Scale grows by the smaller fit ratio so the whole box fills the view: on
                        // a 600x400 control a 150x200 box gives ratios 4 and 2, so Scale doubles.
                        converter.Scale *= Math.Min((double)Width / Math.Abs(mouseDownPoint.X - e.X), (double)Height / Math.Abs(mouseDownPoint.Y - e.Y));
                        converter.CenterX = (endPoint.X + startPoint.X) / 2.0;
                        converter.CenterY = (endPoint.Y + startPoint.Y) / 2.0;
                        UpdateScreenSurveyBounds();
                        break;
                    case DragMode.ZoomOut:
                        // Dividing by the larger ratio zooms out further: the 150x200 box on
                        // 600x400 divides Scale by 4.
                        converter.Scale /= Math.Max((double)Width / Math.Abs(mouseDownPoint.X - e.X), (double)Height / Math.Abs(mouseDownPoint.Y - e.Y));
                        converter.CenterX = (endPoint.X + startPoint.X) / 2.0;
                        converter.CenterY = (endPoint.Y + startPoint.Y) / 2.0;
                        UpdateScreenSurveyBounds();
                        break;
                    case DragMode.Select:
                        if (dragSelect != null)
                        {
                            // Orders the corners so the handler receives min/max bounds whatever
                            // direction the drag went.
                            double num = Math.Min(startPoint.X, endPoint.X);
                            double num2 = Math.Max(startPoint.X, endPoint.X);
                            double num3 = Math.Min(startPoint.Y, endPoint.Y);
                            double num4 = Math.Max(startPoint.Y, endPoint.Y);
                            dragSelect(num, num3, num2, num4, Math.Abs(num2 - num), Math.Abs(num4 - num3));
                        }
                        break;
                }
                // Every handled drag, Select included, invalidates the background so it is redrawn
                // for the new view.
                InvalidBackground();
            }
            else
            {
                Invalidate();
            }
            // Click is raised only when the pointer is back where it was pressed, measured in
            // screen coordinates.
            if (mouseDownScreenPosition.X == Control.MousePosition.X && mouseDownScreenPosition.Y == Control.MousePosition.Y)
            {
                base.OnClick(e);
            }
        }

        /// <summary>
        /// Left empty so the base class's own click handling raises nothing; Click comes only from
        /// OnMouseUp.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!handleInitialized)
            {
                handleInitialized = true;
                // The first bounds are computed once a handle exists, and never again from here.
                UpdateScreenSurveyBounds();
            }
        }

        private void RenderScreen()
        {
            if (!handleInitialized)
            {
                return;
            }
            // Bitmaps are allocated lazily on the first render after the handle exists.
            if (screenBitmap == null)
            {
                screenBitmap = new Bitmap(Width, Height);
                backgroundBitmap = new Bitmap(Width, Height);
                selectionBitmap = new Bitmap(Width, Height);
                backgroundValid = false;
            }
            // On resize all three bitmaps are recreated and the background is marked invalid,
            // since the old cache has the wrong size.
            if (screenBitmap.Width != Width || screenBitmap.Height != Height)
            {
                screenBitmap.Dispose();
                backgroundBitmap.Dispose();
                selectionBitmap.Dispose();
                screenBitmap = new Bitmap(Width, Height);
                backgroundBitmap = new Bitmap(Width, Height);
                selectionBitmap = new Bitmap(Width, Height);
                backgroundValid = false;
            }
            Graphics graphics = Graphics.FromImage(screenBitmap);
            graphics.Clear(BackColor);
            if (!backgroundValid)
            {
                RenderBackground();
            }
            // Layer order matters: the cursor draws over the background, and drag feedback comes
            // after the cursor because Select mode copies pixels already on screenBitmap.
            graphics.DrawImage(backgroundBitmap, 0, 0);
            if (drawCurrentCursor != null)
            {
                drawCurrentCursor(graphics, converter);
            }
            DrawDragFeedback(graphics);
            DrawBorder(graphics);
            graphics.Dispose();
        }

        /// <summary>
        /// Draws the border inside the client area according to BorderStyle. Each style except None
        /// draws with the pens made here, apart from Standard, which calls Border.DrawShadowBorder.
        /// The pens are disposed after the switch.
        /// </summary>
        private void DrawBorder(Graphics g)
        {
            Pen pen = new Pen(Color.Black);
            Pen pen2 = new Pen(Color.Gray);
            Pen pen3 = new Pen(Color.White);
            switch (BorderStyle)
            {
                case CustomBorderStyle1.Single:
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                    break;
                case CustomBorderStyle1.Flat:
                    g.DrawRectangle(pen2, 1, 1, Width - 2, Height - 2);
                    g.DrawRectangle(pen3, 2, 2, Width - 4, Height - 4);
                    break;
                case CustomBorderStyle1.Standard:
                    Border.DrawShadowBorder(g, new Point(0, 0), Size, BackColor, true);
                    break;
                case CustomBorderStyle1.Thin:
                    g.DrawLine(pen3, 1, 1, Width - 2, 1);
                    g.DrawLine(pen3, 1, 1, 1, Height - 2);
                    g.DrawLine(pen, Width - 1, 1, Width - 1, Height - 1);
                    g.DrawLine(pen, 1, Height - 1, Width - 1, Height - 1);
                    break;
                case CustomBorderStyle1.None:
                    break;
            }
            pen.Dispose();
            pen2.Dispose();
            pen3.Dispose();
        }

        /// <summary>
        /// Redraws the cached background: a 6x6 dashed grid, a scale bar, then the DrawBackground
        /// handlers. Integer division sets the cell size, so a 600x400 control gets 100x66 pixel
        /// cells; lines run from index 0 to 5, so none is drawn at the far edges.
        /// </summary>
        private void RenderBackground()
        {
            Graphics graphics = Graphics.FromImage(backgroundBitmap);
            graphics.Clear(BackColor);
            Pen pen = new Pen(gridColor);
            pen.DashStyle = DashStyle.Dash;
            Brush brush = new SolidBrush(Color.Blue);
            int width = Width;
            int height = Height;
            int num = width / 6;
            int num2 = height / 6;
            for (int i = 0; i < 6; i++)
            {
                graphics.DrawLine(pen, num * i, 0, num * i, height);
                graphics.DrawLine(pen, 0, num2 * i, width, num2 * i);
            }
            pen.Dispose();
            pen = new Pen(Color.Black);
            // The scale bar runs from grid column 4 to column 6, at 5.8 cells down, with 2-pixel
            // end ticks and a 2-pixel-thick bar.
            graphics.DrawLine(pen, num * 4, (int)((double)num2 * 5.8 - 2.0), num * 4, (int)((double)num2 * 5.8));
            graphics.DrawLine(pen, num * 6, (int)((double)num2 * 5.8 - 2.0), num * 6, (int)((double)num2 * 5.8));
            graphics.DrawLine(pen, num * 4, (int)((double)num2 * 5.8 - 1.0), num * 6, (int)((double)num2 * 5.8 - 1.0));
            graphics.DrawLine(pen, num * 4, (int)((double)num2 * 5.8), num * 6, (int)((double)num2 * 5.8));
            string text = string.Empty;
            string unit = hEdG5BxFoupXbHF5ja.V9uB0LnVq2puEoEmy2.uRIAmbydA(148);
            // The bar covers two cells, so its length in survey units is 2·cell/Scale: 100-pixel
            // cells at Scale 0.5 give 400.
            double num3 = (double)num / converter.Scale * 2.0;
            // Lengths over 1000 are divided by 1000 and those under 0.01 multiplied by 100, each
            // with its own unit string.
            if (num3 > 1000.0)
            {
                num3 /= 1000.0;
                unit = hEdG5BxFoupXbHF5ja.V9uB0LnVq2puEoEmy2.uRIAmbydA(154);
            }
            else if (num3 < 0.01)
            {
                num3 *= 100.0;
                unit = hEdG5BxFoupXbHF5ja.V9uB0LnVq2puEoEmy2.uRIAmbydA(162);
            }
            text = num3.ToString(hEdG5BxFoupXbHF5ja.V9uB0LnVq2puEoEmy2.uRIAmbydA(170)) + unit;
            SizeF sizeF = graphics.MeasureString(text, scaleFont);
            // The label sits above the bar, starting at column 4, offset by its measured height.
            graphics.DrawString(text, scaleFont, brush, (float)(num * 4), (float)((int)((double)num2 * 5.8 - (double)sizeF.Height)));
            pen.Dispose();
            brush.Dispose();
            if (drawBackground != null)
            {
                // Each handler is called in subscription order, and all of them share the one
                // object returned by converter.Clone().
                ScreenPointConvertor clone = converter.Clone() as ScreenPointConvertor;
                Delegate[] invocationList = drawBackground.GetInvocationList();
                for (int j = 0; j < invocationList.Length; j++)
                {
                    DrawObjectHandler handler = (DrawObjectHandler)invocationList[j];
                    handler(graphics, clone);
                }
            }
            graphics.Dispose();
        }

        /// <summary>
        /// Marks the cache stale and repaints; the next RenderScreen rebuilds the background,
        /// including DrawBackground output.
        /// </summary>
        public void InvalidBackground()
        {
            backgroundValid = false;
            Invalidate();
        }

        /// <summary>
        /// Scales Lab lightness for even perceptual darkening: L 100 becomes 95 for the selection
        /// tint and 80 for the grid.
        /// </summary>
        private void UpdateDerivedColors(Color color)
        {
            QUADATIA.UI.Drawing.LabColor labColor = QUADATIA.UI.Drawing.LabColor.FromRGB(color);
            labColor.L *= 0.95;
            selectionColor = QUADATIA.UI.Drawing.LabColor.ToRGB(labColor);
            labColor = QUADATIA.UI.Drawing.LabColor.FromRGB(color);
            labColor.L *= 0.8;
            gridColor = QUADATIA.UI.Drawing.LabColor.ToRGB(labColor);
        }

        /// <summary>
        /// Static helper a DrawCurrentCursor handler can call to draw a pointer at survey point (x,
        /// y) with heading azi in radians. Points that convert to NaN draw nothing. Only the Arrow
        /// and Triangle styles have templates, defined in a 20x20 box whose tip is at (10, 0).
        /// </summary>
        public static void DefaultDrawCurrentCursor(double x, double y, double azi, Color color, Graphics g, ScreenPointConvertor spc, CursorStyles cs, QUADATIAMapCE zmc)
        {
            Pen pen = new Pen(color);
            double num = 0.0;
            double num2 = 0.0;
            DoublePoint[] array = null;
            spc.ToClientPoint(x, y, ref x, ref y);
            if (double.IsNaN(x) || double.IsNaN(y))
            {
                return;
            }
            if (azi != 0.0)
            {
                // These are −sin(azi) and cos(azi), used as the rotation coefficients below.
                num = Math.Cos(azi + Math.PI / 2.0);
                num2 = Math.Sin(azi + Math.PI / 2.0);
            }
            switch (cs)
            {
                case CursorStyles.Arrow:
                    array = new DoublePoint[4]
                    {
                        new DoublePoint(2.8, 17.2),
                        new DoublePoint(10.0, 0.0),
                        new DoublePoint(16.8, 17.2),
                        new DoublePoint(10.0, 12.4)
                    };
                    break;
                case CursorStyles.Triangle:
                    array = new DoublePoint[3]
                    {
                        new DoublePoint(2.0, 17.2),
                        new DoublePoint(10.0, 0.0),
                        new DoublePoint(17.6, 17.2)
                    };
                    break;
            }
            Point[] array2 = new Point[array.Length];
            // These offsets put the template centre (10,10) exactly on (x, y) after rotation.
            double num3 = x - (10.0 * num - 10.0 * num2);
            double num4 = y - (10.0 * num2 + 10.0 * num);
            for (int i = 0; i < array.Length; i++)
            {
                if (azi != 0.0)
                {
                    double pointX = array[i].X;
                    array[i].X = pointX * num - array[i].Y * num2 + num3;
                    array[i].Y = pointX * num2 + array[i].Y * num + num4;
                }
                else
                {
                    // With azi exactly 0 no rotation is applied; template point (10,10) lands at
                    // (x+0.2, y+1.4), and the tip points up.
                    array[i].X += num3 - 9.8;
                    array[i].Y += num4 - 8.6;
                }
                array2[i] = new Point((int)array[i].X, (int)array[i].Y);
            }
            Brush brush = new SolidBrush(Color.LightBlue);
            Brush brush2 = new SolidBrush(Color.Red);
            g.FillPolygon(brush, array2);
            // After the fill, the 20x20 patch of the map's cached background is redrawn with its
            // BackColor keyed out, so grid lines and drawn objects show through the cursor.
            imageAttributes.SetColorKey(zmc.BackColor, zmc.BackColor);
            Rectangle destRect = new Rectangle((int)(x - 10.0), (int)(y - 10.0), 20, 20);
            g.DrawImage(zmc.backgroundBitmap, destRect, (int)(x - 10.0), (int)(y - 10.0), 20, 20, GraphicsUnit.Pixel, imageAttributes);
            g.FillRectangle(brush2, new Rectangle((int)(x - 1.0), (int)(y - 1.0), 2, 2));
            g.DrawPolygon(pen, array2);
            brush.Dispose();
            brush2.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Draws the live drag preview from the press point to the current mouse position, read
        /// directly rather than from an event. Nothing is drawn while the pointer is still on the
        /// press point.
        /// </summary>
        private void DrawDragFeedback(Graphics g)
        {
            if (isDragging)
            {
                Point val = PointToClient(Control.MousePosition);
                if (val.X == mouseDownPoint.X && val.Y == mouseDownPoint.Y)
                {
                    return;
                }
                Pen pen = new Pen(Color.FromArgb(64, 64, 64));
                double num = Math.Min(mouseDownPoint.X, val.X);
                double num2 = Math.Max(mouseDownPoint.X, val.X);
                double num3 = Math.Min(mouseDownPoint.Y, val.Y);
                double num4 = Math.Max(mouseDownPoint.Y, val.Y);
                Rectangle val2 = new Rectangle((int)num, (int)num3, (int)(num2 - num), (int)(num4 - num3));
                switch (dragMode)
                {
                    case DragMode.Move:
                        // Each 16x16 icon is centred on its point, and its own top-left pixel
                        // colour is keyed out as transparent.
                        imageAttributes.SetColorKey(GetMoveStartKeyColor(), GetMoveStartKeyColor());
                        g.DrawImage(global::QUADATIA.UI.Properties.Resources.JNKXbVACd(), new Rectangle(mouseDownPoint.X - 8, mouseDownPoint.Y - 8, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel, imageAttributes);
                        imageAttributes.SetColorKey(GetMoveEndKeyColor(), GetMoveEndKeyColor());
                        pen.DashStyle = DashStyle.Dash;
                        g.DrawLine(pen, mouseDownPoint.X, mouseDownPoint.Y, val.X, val.Y);
                        g.DrawImage(QUADATIA.UI.Properties.Resources.bo(), new Rectangle(val.X - 8, val.Y - 8, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel, imageAttributes);
                        break;
                    case DragMode.ZoomIn:
                    case DragMode.ZoomOut:
                        pen.DashStyle = DashStyle.Dash;
                        g.DrawRectangle(pen, val2);
                        break;
                    case DragMode.Select:
                        {
                            // The selected region of selectionBitmap is filled with the tint, then
                            // screenBitmap's matching pixels are copied over it with BackColor
                            // keyed out. Plain background becomes tinted while drawn content stays
                            // visible, and the result is copied back onto the frame.
                            SolidBrush solidBrush = new SolidBrush(selectionColor);
                            Graphics graphics = Graphics.FromImage(selectionBitmap);
                            graphics.FillRectangle(solidBrush, val2);
                            imageAttributes.SetColorKey(BackColor, BackColor);
                            graphics.DrawImage(screenBitmap, val2, val2.Left, val2.Top, val2.Width, val2.Height, GraphicsUnit.Pixel, imageAttributes);
                            g.DrawImage(selectionBitmap, val2, val2, GraphicsUnit.Pixel);
                            pen.DashStyle = DashStyle.Solid;
                            g.DrawRectangle(pen, val2);
                            solidBrush.Dispose();
                            graphics.Dispose();
                            break;
                        }
                }
                pen.Dispose();
            }
        }

        public void ZoomIn()
        {
            // Fixed 1.5x step; ZoomOut divides by the same factor, so one of each restores the
            // scale.
            converter.Scale *= 1.50;
            UpdateScreenSurveyBounds();
            InvalidBackground();
        }

        public void ZoomOut()
        {
            converter.Scale /= 1.5;
            UpdateScreenSurveyBounds();
            InvalidBackground();
        }

        /// <summary>
        /// Note the parameter order: each maximum comes before its minimum. A zero extent on either
        /// axis is ignored to avoid division by zero. For X 0..100 and Y 0..50 on a 600x400
        /// control, Scale becomes min(6, 8) = 6, centred at (50, 25).
        /// </summary>
        public void AutoFit(double MaxX, double MinX, double MaxY, double MinY)
        {
            if (MaxX != MinX && MaxY != MinY)
            {
                converter.CenterX = (MaxX + MinX) / 2.0;
                converter.CenterY = (MaxY + MinY) / 2.0;
                converter.Scale = Math.Min((double)Width / Math.Abs(MaxX - MinX), (double)Height / Math.Abs(MaxY - MinY));
                UpdateScreenSurveyBounds();
                InvalidBackground();
            }
        }

        /// <summary>
        /// Depends on the converter's current parent size, which OnPaintBackground keeps in step
        /// with the control.
        /// </summary>
        private void UpdateScreenSurveyBounds()
        {
            converter.ToSurveyPoint(0, 0, ref screenSurveyLeft, ref screenSurveyTop);
            converter.ToSurveyPoint(Width, Height, ref screenSurveyRight, ref screenSurveyBottom);
        }

        /// <summary>
        /// Call after changing the converter or the data the DrawBackground handlers draw, so
        /// bounds and the cached background are rebuilt.
        /// </summary>
        public void BeginDraw()
        {
            UpdateScreenSurveyBounds();
            InvalidBackground();
        }
    }
}
