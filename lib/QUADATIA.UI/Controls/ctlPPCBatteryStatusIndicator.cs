/*
 * Draws a small battery icon whose fill color and height follow the Voltage code, and shows a text
 * description of that code when clicked. Setting Voltage stores the code, advances a four-step
 * charging animation when the code is ChargingAC, and calls Refresh. The whole icon is then drawn
 * in OnPaintBackground onto a reused offscreen bitmap and copied to the screen in one step.
 * GetPowerStatusDescription is static, so other code can turn the same codes into text without a
 * control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace QUADATIA.UI.Controls
{
    public class ctlPPCBatteryStatusIndicator : UserControl
    {
        private System.ComponentModel.IContainer components = null;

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
            // GPSPPCBatteryStatusIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "GPSPPCBatteryStatusIndicator";
            this.Size = new System.Drawing.Size(38, 38);
            this.Click += new System.EventHandler(this.GPSPPCBatteryStatusIndicator_Click);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Charging animation step, kept in 0..3. It advances only when Voltage is set to
        /// ChargingAC, so the bar grows once per such assignment rather than on a timer.
        /// </summary>
        private int flickerIndex = 0;

        private int _Voltage;

        public ctlPPCBatteryStatusIndicator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取、设置控件电池状态显示
        /// </summary>
        public int Voltage
        {
            get
            {
                return this._Voltage;
            }
            set
            {
                this._Voltage = value;
                // Example: four successive ChargingAC assignments starting from 0 give steps 1, 2,
                // 3, 0, which draw the bar at one third, two thirds, full and empty.
                if ((int)GPSPowerMark.ChargingAC == value)
                {
                    flickerIndex++;
                    flickerIndex = flickerIndex % 4;
                }
                // Refresh repaints synchronously, so the new state is on screen when the setter
                // returns.
                this.Refresh();
            }
        }

        /// <summary>
        /// Offscreen buffer reused across paints; it is recreated only when the control's size
        /// changes.
        /// </summary>
        private Bitmap ctlBackBitmap;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.ctlBackBitmap != null)
            {
                // Replaced on resize so the drawing always covers exactly Width by Height; the old
                // bitmap is disposed before the new one is made.
                if (this.ctlBackBitmap.Width != this.Width || this.ctlBackBitmap.Height != this.Height)
                {
                    this.ctlBackBitmap.Dispose();
                    ctlBackBitmap = new Bitmap(this.Width, this.Height);
                }
            }
            else
            {
                ctlBackBitmap = new Bitmap(this.Width, this.Height);
            }
            Graphics graphicsBuffer = Graphics.FromImage(ctlBackBitmap);
            // 控件来自内存，最前方再贴到屏幕上，在内存中输出背景色、从A点到B点画线完成后，整体贴到屏幕上。之前一个一个画的现象就不用看了
            graphicsBuffer.Clear(this.BackColor);

            // The icon is painted onto the buffer during the background pass, then the finished
            // buffer is copied at the control's origin.
            DrawBatteryStateIcon(graphicsBuffer, this.Width, this.Height);
            e.Graphics.DrawImage(ctlBackBitmap, 0, 0);

            graphicsBuffer.Dispose();
        }

        /// <summary>
        /// Worked with the default 38 by 38 size: h becomes 34, so the body outline spans y 3 to 37
        /// and the full bar barH is 31, filling from y 5 to 36 between x 3 and 36. Low gives 31*2/3
        /// = 20 and Critical 31/3 = 10 in integer arithmetic, and the fill keeps its bottom edge
        /// fixed.
        /// </summary>
        private void DrawBatteryStateIcon(Graphics g, int w, int h)
        {
            h -= 4;
            int barH = h - 3;

            Brush FillBrush;
            switch (Voltage)
            {
                case (int)GPSPowerMark.Full:
                    FillBrush = new SolidBrush(Color.Green);
                    break;
                case (int)GPSPowerMark.Low:
                    FillBrush = new SolidBrush(Color.Yellow);
                    barH = barH * 2 / 3;
                    break;
                case (int)GPSPowerMark.Critical:
                    FillBrush = new SolidBrush(Color.Red);
                    barH = barH / 3;
                    break;
                case (int)GPSPowerMark.ChargingAC:
                    FillBrush = new SolidBrush(Color.Orange);
                    barH = barH * flickerIndex / 3;
                    break;
                // Codes with no case here, including System, fill with the background color, so
                // the battery outline looks empty.
                default:
                    FillBrush = new SolidBrush(this.BackColor);
                    break;
            }

            Pen BoundaryPen = new Pen(Color.Black);
            // Small terminal nub centered on top, above the body outline.
            g.DrawRectangle(BoundaryPen, w / 2 - 1, 1, 3, 2);
            g.DrawRectangle(BoundaryPen, 1, 3, w - 2, h);
            g.FillRectangle(FillBrush, 3, h + 2 - barH, w - 5, barH);

            BoundaryPen.Dispose();
            FillBrush.Dispose();
        }

        private void GPSPPCBatteryStatusIndicator_Click(object sender, EventArgs e)
        {
            // Uses the stored code rather than a fresh reading, so the message matches the icon
            // last drawn.
            MessageBox.Show(QUADATIA.UI.Properties.Resources.description + GetPowerStatusDescription(this._Voltage));
        }

        /// <summary>
        /// Maps a power code to its localized resource string. System has its own text even though
        /// the icon draws it as empty, and any unknown code yields Resources.Other.
        /// </summary>
        public static string GetPowerStatusDescription(int flag)
        {
            switch (flag)
            {
                case (int)GPSPowerMark.Full:
                    return QUADATIA.UI.Properties.Resources.Full;
                case (int)GPSPowerMark.Low:
                    return QUADATIA.UI.Properties.Resources.Low;
                case (int)GPSPowerMark.Critical:
                    return QUADATIA.UI.Properties.Resources.Critical;
                case (int)GPSPowerMark.ChargingAC:
                    return QUADATIA.UI.Properties.Resources.Charging;
                case (int)GPSPowerMark.System:
                    return QUADATIA.UI.Properties.Resources.NoSystemBattery;
                default:
                    return QUADATIA.UI.Properties.Resources.Other;
            }
        }
    }

}
