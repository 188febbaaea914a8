/*
 * A Windows Forms control that draws a sky plot: compass axes, elevation rings, a dashed and a
 * solid elevation-limit circle, and each satellite in Ephemeris as a coloured icon with its Prn on
 * top. The constructor builds eight icons in Images, four colours each drawn as a circle and as a
 * square. On Windows CE the icon size is scaled to the screen width. All drawing happens in
 * OnPaintBackground, into a bitmap kept at the control's size, which is then copied to the screen
 * in one call. For each satellite at or above LimitedElevation, GetImageIndexBySatInfo chooses an
 * icon (or -1 to skip it) from status or SNR and the Prn range. AzinEle2XY then turns azimuth and
 * elevation into pixels, using Width for both axes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using QUADATIA.CommunicationLibrary;
using QUADATIA.Data;

namespace QUADATIA.CommunicationLibrary
{
    public class ctlSkyPloter : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public ctlSkyPloter()
        {
            InitializeComponent();
            // Must follow InitializeComponent and run before painting, because
            // GetImageIndexBySatInfo returns indexes into Images.
            InitializeImageList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.Name = "ctlSkyPloter";
            this.Size = new System.Drawing.Size(188, 180);
            this.ResumeLayout(false);
        }

        #region ImageListGenerate
        /// <summary>
        /// A shared signature lets the icon loop choose the circle or the square drawer by array
        /// index.
        /// </summary>
        private delegate void DrawTypeF(Graphics g, Brush b, Pen p,
                                int x, int y, int w, int h);

        /// <summary>
        /// 8种卫星预置ImageList（绿-已观测  金-可视  红-失星 圆形-GPS  方形-Glonass）
        /// </summary>
        private void generateImageListResource()
        {
            // The base size of 20 pixels is multiplied by scale; for example, scale 2 gives 40x40
            // icons.
            Images.ImageSize = new Size((int)(20 * scale), (int)(20 * scale));
            // One pixel less than the bitmap width, because GDI+ draws an outline of width w
            // across w+1 pixels; the outline then fits inside the bitmap.
            int Diameter = Images.ImageSize.Width-1;
            Color[] statusColors = new Color[] {Color.Green,Color.Lime,Color.Orange,Color.Red};
            const int systemCount = 2;
            int max = statusColors.Length * systemCount;
            Pen p= new Pen(Color.Black);
            SolidBrush b;

            DrawTypeF[] dtf=new DrawTypeF[2] { drawCircleSatellite, drawSquareSatellite }; ;
            b = new SolidBrush(Color.Black);
            for (int n = 0; n < max; n++)
            {
                Bitmap bit = new Bitmap(Images.ImageSize.Width, Images.ImageSize.Height);
                Graphics g = Graphics.FromImage(bit);
                // n/2 picks the colour and n%2 picks the shape. For example, n=5 gives
                // statusColors[2] (Orange) drawn as a square.
                b.Color = statusColors[n/systemCount];
                // The white background is later made transparent by SetColorKey(White) in
                // showBitMapOnDc, so only the shape shows on the plot.
                g.Clear(Color.White);
                dtf[n%systemCount](g, b, p, 0, 0, Diameter, Diameter);
                Images.Images.Add(bit);
                g.Dispose();
            }
        }

        /// <summary>
        /// 圆形卫星图标
        /// </summary>
        private void drawCircleSatellite(Graphics g, Brush b, Pen p, int x, int y, int w, int h)
        {
            g.FillEllipse(b, x, y, w, h);
            g.DrawEllipse(p, x, y, w, h);
        }

        /// <summary>
        /// 方形卫星图标
        /// </summary>
        private void drawSquareSatellite(Graphics g, Brush b, Pen p, int x, int y, int w, int h)
        {
            g.FillRectangle(b, x, y, w, h);
            g.DrawRectangle(p, x, y, w, h);
        }
        #endregion

        #region Variable Defines
        /// <summary>
        /// 高度角度
        /// </summary>
        public int Elevation = 5;

        /// <summary>
        ///离界值红色虚线
        /// </summary>
        public int LimitedElevation = 5;
        /// <summary>
        /// Read only when the icons are built, so changing it afterwards does not resize the
        /// existing images.
        /// </summary>
        public double scale = 1;

        /// <summary>
        /// 是否显示gps
        /// </summary>
        public bool IsViewGPS = true;
        /// <summary>
        /// 是否显示Glonass
        /// </summary>
        public bool IsViewGlonass = true;
        /// <summary>
        /// 是否显示SBAS
        /// </summary>
        public bool IsViewSBAS = true;
        /// <summary>
        /// 以list的形式进行显示
        /// </summary>
        public List<QUADATIA.CommunicationLibrary.satellite> Ephemeris;

        /// <summary>
        /// 非常重要的一个Perinit，
        /// </summary>
        public ImageList Images { get; private set; }= new ImageList();
        #endregion

        #region 卫星云图绘制

        #region Handle Erase
        /// <summary>
        /// Handle Erase the Picture Box
        /// </summary>
        private Bitmap m_myBitmap = null;
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The offscreen bitmap is rebuilt whenever the control's size changes, so it always
            // matches Width and Height.
            if (m_myBitmap != null)
            {
                //? When User Resize the control, we should resize the m_myBitmap.
                if ((m_myBitmap.Width != this.Width) || (m_myBitmap.Height != this.Height))
                {
                    m_myBitmap.Dispose();
                    m_myBitmap = new Bitmap(this.Width, this.Height);
                }
            }
            else
            {
                m_myBitmap = new Bitmap(this.Width, this.Height);
            }

            // Drawing into the offscreen bitmap and then copying it once keeps half-drawn frames
            // off the screen.
            Graphics g_buf = Graphics.FromImage(m_myBitmap);
            g_buf.Clear(base.BackColor);

            if (Ephemeris != null)
            {
                // Only Width is passed, and the plot uses it for both axes, so it assumes a square
                // area.
                DrawSkyPlot(g_buf, Width);
            }
            e.Graphics.DrawImage(m_myBitmap, 0, 0);
            g_buf.Dispose();
        }

        /// <summary>
        /// Draw the sky plot
        /// </summary>
        /// <param name="skypic">Graphic Object</param>
        /// <param name="w">宽度</param>
        private void DrawSkyPlot(Graphics skypic, int w)
        {
            // Any exception while drawing is caught and ignored, so the frame keeps whatever was
            // drawn before the error.
            try
            {
                Pen MyPen = new Pen(Color.Black);
                SolidBrush b;
                b = new SolidBrush(Color.White);

                skypic.Clear(this.BackColor);

                DrawSkyCicle(w, skypic, MyPen);

                double X, Y;
                X = 0;
                Y = 0;

                for (int i = 0; i < Ephemeris.Count; i++)
                {
                    satellite ge_eph = Ephemeris[i];
                    // Satellites below LimitedElevation are skipped completely, with no icon and
                    // no number.
                    if (ge_eph.Elevation >= LimitedElevation)
                    {
                        
                        int imageIndex = GetImageIndexBySatInfo(ge_eph);
                        if (imageIndex == -1)
                            continue;
                        Bitmap satImg = Images.Images[imageIndex] as Bitmap;
                        if (satImg == null) 
                            continue;
                        AzinEle2XY(ge_eph.Azimuth, ge_eph.Elevation, w, ref X, ref Y);
                        // showBitMapOnDc centres the icon on (X, Y).
                        showBitMapOnDc(skypic,satImg, (int)X, (int)Y, Color.White);
                        // Subtracting half the measured text size centres the Prn on the icon.
                        SizeF sz = skypic.MeasureString(ge_eph.Prn.ToString(), this.Font);
                        //? Draw the number of the Satellite. 
                        skypic.DrawString(Ephemeris[i].Prn.ToString(), this.Font, b, (float)X - sz.Width / 2, (float)Y - sz.Height / 2);

                        
                    }
                }
                b.Dispose();
                MyPen.Dispose();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Convert Azimuth & Height to XY
        /// Azimuth from clock-wise north
        /// Height from horison
        /// </summary>
        /// <param name="Azi">角度</param>
        /// <param name="Ele">高度</param>
        /// <param name="W">w=wide 天空图宽度</param>
        /// <param name="X">x坐标</param>
        /// <param name="Y">y坐标</param>
        public void AzinEle2XY(int Azi, int Ele, int W, ref double X, ref double Y)
        {
         
            // Turns the clockwise-from-north azimuth into an angle counter-clockwise from the x
            // axis, which equals 450 minus Azi. Azi 0 gives 450, which points straight up; Azi 90
            // gives 360, which points right.
            double dAzi = 360 - (Azi - 90); //Map to counter-clock
            double dRad = dAzi / 180 * Math.PI; //convert to radian
            // Works in a 180-unit square where the radius is 90 minus the elevation. For Azi 0 and
            // Ele 30, X = 90 and Y = 90 - 60 = 30, a point above the centre. Ele 90 lands on the
            // centre and Ele 0 on the edge.
            X = ((90) + ((90 - Ele) * Math.Cos(dRad)));
            Y = ((90) - ((90 - Ele) * Math.Sin(dRad)));
            // Scales the 180-unit square to W pixels; with W = 360 the point (90, 30) becomes
            // (180, 60).
            double factor = W / 180.0;
            X = X * factor;
            Y = Y * factor;
            return;
        }

        /// <summary>
        /// Draw circle at x,y
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="r">r: radius</param>
        /// <param name="g">g: grahpic</param>
        /// <param name="p">p:pen</param>
        public void DrawCircle(int x, int y, int r, Graphics g, Pen p)
        {
            // DrawEllipse takes a bounding box, so the centre and radius are turned into its
            // corner and its size.
            g.DrawEllipse(p, x - r, y - r, 2 * r, 2 * r);
        }

     
       

        /// <summary>
        /// 将一个Bitmap经过相应的ImageAttributes设置叠加绘制到Graphics上
        /// </summary>
        /// <param name="g">Graphics画布</param>
        /// <param name="ColorKey">需要去掉的Bitmap的颜色特征</param>
        /// <param name="cell">需要绘制的Bitmap</param>
        private void showBitMapOnDc(Graphics g,Image cell,int Xoffset, int Yoffset,Color ColorKey)
        {
           
            System.Drawing.Imaging.ImageAttributes imageattr = new System.Drawing.Imaging.ImageAttributes();
            // Pure white pixels in the icon become transparent; none of the status colours are
            // white.
            imageattr.SetColorKey(ColorKey, ColorKey);
            g.DrawImage(cell,new Rectangle(Xoffset-cell.Width/2, Yoffset-cell.Height/2, 
                cell.Width,cell.Height), 0, 0, cell.Width, cell.Height, GraphicsUnit.Pixel, imageattr);
        }
        /// <summary>
        ///Draw Sky Circle and Coordinate
        /// </summary>
        /// <param name="w">Width</param>
        /// <param name="gskypic">Graphic'Graph</param>
        /// <param name="MyPen">!!Pen</param>
        public void DrawSkyCicle(int w, Graphics gskypic, Pen MyPen)
        {
            // The factor d is about 0.1464, which is w/2 - (w/2)/√2 divided by w. That is the
            // offset at which a 45-degree line from the centre meets the outer circle. For w =
            // 180, ixywidth = 26 + 1 = 27 and se = 153.
            double d = 0.5 - 1.00 / (2 * Math.Sqrt(2));
            int ixywidth = (int)(w * d)+1;
            int se = w - ixywidth;
            int w2 = w / 2;

            //Draw Coordinate system, XY
            gskypic.DrawLine(MyPen, ixywidth, ixywidth, se, se);
            gskypic.DrawLine(MyPen, se, ixywidth, ixywidth, se);

            // The horizontal and vertical axes run across the full width.
            gskypic.DrawLine(MyPen, 1 ,w2, w, w2);//x
            gskypic.DrawLine(MyPen, w2, 1, w2, w);//y
            
            //Draw Circle's Frame, determined by dlimitdegree
            DrawCircle(w / 2, w / 2, w / 2-1, gskypic, MyPen);
            DrawCircle(w / 2, w / 2, w / 3, gskypic, MyPen);//30
            DrawCircle(w / 2, w / 2, w / 6, gskypic, MyPen);//60

            //Red Circle
            Pen p = new Pen(Color.Red);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // For example, with LimitedElevation 5 and w = 180, (85/90) * 90 - 1 gives a dashed
            // circle of radius 84.
            double dRedAngle = 90 - LimitedElevation;//1-90
            dRedAngle = dRedAngle / 90;
            int iRedDot = (int)(dRedAngle * w2-1);//0-150
            DrawCircle(w / 2, w/2, iRedDot, gskypic, p);

            //Solid Circle
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // The same formula is used, but with Elevation, and drawn as a solid line.
            dRedAngle = 90 - Elevation;//1-90
            dRedAngle = dRedAngle / 90;
            iRedDot = (int)(dRedAngle * w2-1);//0-150
            DrawCircle(w2, w2, iRedDot, gskypic, p);
            p.Dispose();

            // Marking
            Brush b;
            b = new SolidBrush(Color.Black);
            //Draw N
            gskypic.DrawString("N", this.Font, b, w2 + 2, 2);
            gskypic.DrawString("E", this.Font, b, w - 10, w2);
            gskypic.DrawString("W", this.Font, b, 2, w2);
            gskypic.DrawString("S", this.Font, b, w2 + 2, w - 15);

            // Elevation grid number
            gskypic.DrawString("60", this.Font, b, w2 + w / 3 + 2, w2);
            gskypic.DrawString("30", this.Font, b, w2 + w / 6 + 2, w2);
        }
        #endregion
        /// <summary>
        /// 主控件生成的时候调用，初始化ImageList的一些参数
        /// </summary>
        private void InitializeImageList()
        {
            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // For example, a screen 480 pixels wide gives scale 2 and 40-pixel icons.
                scale = Screen.PrimaryScreen.Bounds.Width / 240.0;
            }
            generateImageListResource();
        }
        /// <summary>
        /// Get the image index from list<satelite>,from Image key[8]
        /// |0,绿圆|1,绿方|2,浅绿圆|3,浅绿方|4,金圆|5,金方|6,红圆|7,红方|
        /// 偶数为GPS/SBAS，奇数为Glonass
        /// 状态为0时按信噪比取色：SNR>50为绿色，41~50浅绿，31~40金色，其余红色
        /// </summary>
        /// <returns>图像序号，不显示时为-1</returns>
        public int GetImageIndexBySatInfo(satellite sat)
        {

            // A non-zero Status is doubled to give the colour's circle index. Status 0 falls back to choosing
            // a colour from SNR.
            int cnt = (int)sat.Status * 2;//range among 0~3
            if (cnt == 0)
            {
                // Integer division sorts SNR into bands. SNR 55 gives 34/10 = 3, then 3 - 3 = 0,
                // so index 0 (green circle). SNR 45 gives 2, so 1 and index 2 (lime). SNR 35 gives
                // 1, so 2 and index 4 (orange). SNR 25 or less, including negative values, gives
                // 0, so 3 and index 6 (red).
                cnt = Math.Max(0,3-Math.Max(0,(sat.SignalToNoiseL1-21)/10))*2;
            }
            // Prn up to 32 counts as GPS and 33 to 64 as SBAS; each is hidden by its own flag.
            if (sat.Prn <= 32 && !IsViewGPS)
                return -1;
            if (sat.Prn > 32 && sat.Prn <= 64 && !IsViewSBAS)
            {
                return -1;
            }
            // Prn 65 to 96 counts as Glonass; a Prn above 96 passes through unfiltered and keeps
            // the circle index.
            if (sat.Prn >64 && sat.Prn <=96)
            {
                if(IsViewGlonass)
                {
                    // Adding 1 moves to the odd index, which is the square icon in the same
                    // colour.
                    cnt++;
                }
                else
                {
                    return -1;
                }
              
            }
            return cnt;
        }
        #endregion
    }
}
