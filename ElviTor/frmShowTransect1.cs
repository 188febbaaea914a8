/*
 * Draws the cross-section profile of the current survey station. The constructor gathers that
 * station's points and splits them by the sign of their distance from the centre. Each point is
 * stored as its distance and its height relative to the centre point, then rendered onto a 230×260
 * bitmap that the picture box shows. ComputeMax must run before Draw, because Draw's call to
 * Makexy and DataChange reads the scale factors and spans it sets. Left-side points are drawn in
 * blue and right-side points in green, each chain joined to the canvas centre, with a dashed
 * vertical centre line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using QUADATIA.Data;

namespace ElviTor
{
    public class frmShowTransect1 : FormEx
    {
        /// <summary>
        /// Points with negative distance from centre: Y holds the distance, X the height above the
        /// centre point, and x and y the pixel position. The array is sized to the station's full
        /// point count, and only the first Up entries are filled.
        /// </summary>
        private RoadAlgorithm.Transection[] S_CaiChuanTu_Up;

        /// <summary>
        /// Points with positive distance from centre, laid out the same way; only the first Down
        /// entries are filled.
        /// </summary>
        private RoadAlgorithm.Transection[] S_CaiChuanTu_Down;

        private int Down;

        private int Up;

        /// <summary>
        /// Elevation of the point at distance zero, subtracted from every height. It stays 0 if no
        /// such point exists, and takes the last one if there are several.
        /// </summary>
        private double MidYXuanGao;

        private double Max_y;

        /// <summary>
        /// Height span that ComputeMax sets and DataChange tests to choose between multiplying and
        /// dividing by Xbili.
        /// </summary>
        private double Max_YPiancha_X;

        private double Max_Ypiancha;

        /// <summary>
        /// Despite its name, this holds the span of distances (largest minus smallest), used for
        /// horizontal scaling.
        /// </summary>
        private double Min_Ypiancha;

        private double Mini_yPiancha;

        private double Max_XPiancha;

        private double Min_XPiancha;

        private double Max_x;

        /// <summary>
        /// Factor applied to heights. It stays 1.0 until ComputeMax replaces it.
        /// </summary>
        private double Xbili = 1.0;

        private double Ybili = 1.0;

        private CrossSectionPointCollection cspoints = new CrossSectionPointCollection();

        private IContainer components;

        private QUADATIAButton btnYes;

        private Label label1;

        private Label label2;

        private PictureBox pictureBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a borderless form without a control box, so btnYes is the way to close
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmShowTransect1));
            btnYes = new QUADATIAButton(components);
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            SuspendLayout();
            componentResourceManager.ApplyResources(btnYes, "btnYes");
            btnYes.AsSwitch = false;
            btnYes.ButtonBackground = (System.Drawing.Image)componentResourceManager.GetObject("断面图.ButtonBackground");
            btnYes.ButtonBorder = true;
            btnYes.ButtonBorderColor = System.Drawing.Color.White;
            btnYes.ButtonBorderPressedColor = System.Drawing.Color.Black;
            btnYes.ButtonBorderWidth = 1;
            btnYes.ButtonPressedColor = System.Drawing.Color.LightBlue;
            btnYes.ButtonTransparanceBackground = true;
            btnYes.Checked = false;
            btnYes.DialogResult = System.Windows.Forms.DialogResult.None;
            btnYes.FlatApperance = false;
            btnYes.ForeColor = System.Drawing.Color.White;
            btnYes.Name = "btnYes";
            btnYes.Tag = "0";
            btnYes.Click += new System.EventHandler(btnYes_Click);
            componentResourceManager.ApplyResources(label1, "label1");
            label1.Name = "label1";
            componentResourceManager.ApplyResources(label2, "label2");
            label2.Name = "label2";
            componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            componentResourceManager.ApplyResources(this, "$this");
            base.ControlBox = false;
            base.Controls.Add(pictureBox1);
            base.Controls.Add(label2);
            base.Controls.Add(label1);
            base.Controls.Add(btnYes);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Name = "frmShowTransect1";
            ResumeLayout(false);
        }

        public frmShowTransect1()
        {
            InitializeComponent();
            //指定计算到当前桩号
            cspoints = Document.ProjectData.ListCrossSection.GetPointsByStation(Document.MySet.RoadCrossSectionSurveyStation);

            cspoints.Sort();

            // Both arrays take the total count because the split is not known yet; the centre
            // point itself goes into neither.
            this.S_CaiChuanTu_Up = new RoadAlgorithm.Transection[cspoints.InnerList.Count];
            this.S_CaiChuanTu_Down = new RoadAlgorithm.Transection[cspoints.InnerList.Count];
            for (int i = 0; i < cspoints.InnerList.Count; i++)
            {
                if (cspoints.InnerList[i].DistanceOfCenter == 0.0)
                {
                    this.MidYXuanGao = cspoints.InnerList[i].Xyh.h;
                }
            }

            for (int i = 0; i < cspoints.InnerList.Count; i++)
            {
                if (cspoints.InnerList[i].DistanceOfCenter > 0)
                {
                    // Distance goes into Y and relative height into X, because DataChange maps Y
                    // to the screen's horizontal axis and X to its vertical one.
                    this.S_CaiChuanTu_Down[this.Down].Y = cspoints.InnerList[i].DistanceOfCenter;
                    this.S_CaiChuanTu_Down[this.Down].X = cspoints.InnerList[i].Xyh.h - this.MidYXuanGao;
                    this.Down++;
                }
                if (cspoints.InnerList[i].DistanceOfCenter < 0)
                {
                    this.S_CaiChuanTu_Up[this.Up].Y = cspoints.InnerList[i].DistanceOfCenter;
                    this.S_CaiChuanTu_Up[this.Up].X = cspoints.InnerList[i].Xyh.h - this.MidYXuanGao;
                    this.Up++;
                }
            }

            try
            {
                Image Bitmap = new Bitmap(230, 260);
                Graphics Photo = Graphics.FromImage(Bitmap);
                // Scales must be computed before Draw converts points to pixels. Any exception in
                // this block is caught, and the form still opens.
                this.ComputeMax();
                Photo.Clear(Color.White);
                this.Draw(Photo);
                this.pictureBox1.BackColor = Color.White;
                this.pictureBox1.Image = Bitmap;
            }
            catch (Exception)
            {
            }
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        public void Makexy()
        {
            int tempX = 0;
            int tempY = 0;
            int i = 0;
            for (i = 0; i < this.Up; i++)
            {
                this.DataChange(this.S_CaiChuanTu_Up[i].X, this.S_CaiChuanTu_Up[i].Y, ref tempX, ref tempY);
                //控制点横坐标屏幕
                this.S_CaiChuanTu_Up[i].x = tempX;
                //控制点纵坐标屏幕
                this.S_CaiChuanTu_Up[i].y = tempY;
            }
            for (i = 0; i < this.Down; i++)
            {
                this.DataChange(this.S_CaiChuanTu_Down[i].X, this.S_CaiChuanTu_Down[i].Y, ref tempX, ref tempY);
                //控制点横坐标屏幕
                this.S_CaiChuanTu_Down[i].x = tempX;
                //控制点纵坐标屏幕
                this.S_CaiChuanTu_Down[i].y = tempY;
            }
        }

        /// <summary>
        /// Scales a height x and a distance y, then offsets them from the canvas centre. For
        /// example, with a height span of 4 (Xbili 30) and a distance span of 40 (Ybili 2.625),
        /// height 2 and distance -10 become pixel (89, 70).
        /// </summary>
        private void DataChange(double x, double y, ref int zoomx, ref int zoomy)
        {
            //应用线性度，使得图形成比例
            if (this.Max_YPiancha_X < 130.0)
            {
                x *= this.Xbili;
            }
            else
            {
                x /= this.Xbili;
            }
            if (this.Min_Ypiancha < 115.0)
            {
                y *= this.Ybili;
            }
            else
            {
                y /= this.Ybili;
            }

            //从右至左从上到下设置画布
            zoomx = 115 + (int)y;
            // The centre (115,130) is the middle of the 230×260 bitmap. Height is subtracted
            // because screen y grows downward.
            zoomy = 130 - (int)x;
        }

        public void Draw(Graphics g)
        {
            // Refreshes every point's pixel position from the current scales before drawing.
            Makexy();
            Pen pen = new Pen(Color.Green);
            Pen pen_s = new Pen(Color.Blue);
            Pen pen_line = new Pen(Color.Black);
            int k;
            if (this.Up > 0)
            {
                // The left chain starts at the centre, goes to the last filled Up entry, then
                // walks back to index 0, marking each point with a 4-pixel circle.
                g.DrawLine(pen_s, 115, 130, (int)this.S_CaiChuanTu_Up[this.Up - 1].x, (int)this.S_CaiChuanTu_Up[this.Up - 1].y);
                g.DrawEllipse(pen_s, (int)this.S_CaiChuanTu_Up[this.Up - 1].x - 2, (int)this.S_CaiChuanTu_Up[this.Up - 1].y - 2, 4, 4);
                for (k = this.Up - 1; k > 0; k--)
                {
                    g.DrawLine(pen_s, (int)this.S_CaiChuanTu_Up[k].x, (int)this.S_CaiChuanTu_Up[k].y, (int)this.S_CaiChuanTu_Up[k - 1].x, (int)this.S_CaiChuanTu_Up[k - 1].y);
                    g.DrawEllipse(pen_s, (int)this.S_CaiChuanTu_Up[k - 1].x - 2, (int)this.S_CaiChuanTu_Up[k - 1].y - 2, 4, 4);
                }
            }
            if (this.Down > 0)
            {
                // The right chain runs from the centre to Down[0], then forward through the filled
                // entries.
                g.DrawLine(pen, 115, 130, (int)this.S_CaiChuanTu_Down[0].x, (int)this.S_CaiChuanTu_Down[0].y);
                g.DrawEllipse(pen, (int)this.S_CaiChuanTu_Down[0].x - 2, (int)this.S_CaiChuanTu_Down[0].y - 2, 4, 4);
                for (k = 0; k < this.Down - 1; k++)
                {
                    g.DrawLine(pen, (int)this.S_CaiChuanTu_Down[k].x, (int)this.S_CaiChuanTu_Down[k].y, (int)this.S_CaiChuanTu_Down[k + 1].x, (int)this.S_CaiChuanTu_Down[k + 1].y);
                    g.DrawEllipse(pen, (int)this.S_CaiChuanTu_Down[k + 1].x - 2, (int)this.S_CaiChuanTu_Down[k + 1].y - 2, 4, 4);
                }
            }
            int x = 115;
            int y = 0;
            int x_e = 115;
            int y_e = 266;
            pen_line.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // The dashed line marks the centre at x=115 and runs slightly past the 260-pixel
            // bitmap height.
            g.DrawLine(pen_line, x, y, x_e, y_e);
            pen_s.Dispose();
            pen.Dispose();
            pen_line.Dispose();
        }

        private void ComputeMax()
        {
            // Both extremes start at 0, so every span includes zero. Because of the else-if, a
            // value is tested against the minimum only when it does not raise the maximum.
            for (int i = 0; i < S_CaiChuanTu_Down.Length; i++)
            {
                if (this.Max_XPiancha < S_CaiChuanTu_Down[i].X)
                {
                    this.Max_XPiancha = S_CaiChuanTu_Down[i].X;
                }
                else if (this.Min_XPiancha > S_CaiChuanTu_Down[i].X)
                {
                    this.Min_XPiancha = S_CaiChuanTu_Down[i].X;
                }
                if (this.Max_Ypiancha < S_CaiChuanTu_Down[i].Y)
                {
                    this.Max_Ypiancha = S_CaiChuanTu_Down[i].Y;
                }
                else if (this.Mini_yPiancha > S_CaiChuanTu_Down[i].Y)
                {
                    this.Mini_yPiancha = S_CaiChuanTu_Down[i].Y;
                }
            }
            for (int i = 0; i < S_CaiChuanTu_Up.Length; i++)
            {
                if (this.Max_XPiancha < S_CaiChuanTu_Up[i].X)
                {
                    this.Max_XPiancha = S_CaiChuanTu_Up[i].X;
                }
                else if (this.Min_XPiancha > S_CaiChuanTu_Up[i].X)
                {
                    this.Min_XPiancha = S_CaiChuanTu_Up[i].X;
                }
                if (this.Max_Ypiancha < S_CaiChuanTu_Up[i].Y)
                {
                    this.Max_Ypiancha = S_CaiChuanTu_Up[i].Y;
                }
                else if (this.Mini_yPiancha > S_CaiChuanTu_Up[i].Y)
                {
                    this.Mini_yPiancha = S_CaiChuanTu_Up[i].Y;
                }
            }
            this.Min_Ypiancha = this.Max_Ypiancha - this.Mini_yPiancha;
            //找到x的偏移量大小
            this.Max_YPiancha_X = this.Max_XPiancha - this.Min_XPiancha;
            this.Max_x = System.Math.Max(System.Math.Abs(this.Max_XPiancha), System.Math.Abs(this.Min_XPiancha));
            this.Max_y = System.Math.Max(System.Math.Abs(this.Max_Ypiancha), System.Math.Abs(this.Mini_yPiancha));
            //如果a，b符号相同，那么可以直接求解，不符合要求
            if (this.Max_XPiancha < 0 || this.Min_XPiancha > 0)
            {
                // When both extremes share a sign, the larger magnitude is used as the span
                // instead of their difference.
                this.Max_YPiancha_X = this.Max_x;
            }
            // Spans up to 130 get 120/span, which DataChange multiplies by; larger spans get
            // span/120, which DataChange divides by. Either way the span maps to about 120 pixels:
            // a span of 4 gives a factor of 30, and 240 gives 2.
            if (this.Max_YPiancha_X <= 130)
            {
                this.Xbili = 120 / this.Max_YPiancha_X;
            }
            else
            {
                this.Xbili = this.Max_YPiancha_X / 120;
            }
            //线性度中纵坐标
            if (this.Max_Ypiancha < 0 || this.Mini_yPiancha > 0)
            {
                this.Min_Ypiancha = this.Max_y;
            }
            // Same rule for distances with 105 pixels: a span of 40 gives 2.625, and a span of 210
            // gives 2.
            if (this.Min_Ypiancha <= 115)
            {
                this.Ybili = 105 / this.Min_Ypiancha;
            }
            else
            {
                this.Ybili = this.Min_Ypiancha / 105;
            }
        }
    }
}
