using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 程序各处使用的地图控件：QUADATIAMapCE 之上加比例尺档位（ScaleDiction/ScaleIndex）、
    /// PaintMapCE 绘制事件和上下左右平移。
    /// </summary>
    public class MapCE : QUADATIAMapCE
    {
        /// <summary>比例尺档位：每米像素数，档位越大越放大。</summary>
        public readonly double[] ScaleDiction;

        private int scaleIndex = 28;

        public MapCE()
        {
            ScaleDiction = new double[54];
            for (int i = 0; i < ScaleDiction.Length; i++)
            {
                ScaleDiction[i] = 5.0 * System.Math.Pow(2.0, (i - 28) / 2.0);
            }
            PosConvertor.Scale = ScaleDiction[scaleIndex];
        }

        /// <summary>坐标换算器</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScreenPointConvertor PosConvertor
        {
            get { return Converter; }
        }

        /// <summary>绘制图上内容</summary>
        public event DrawObjectHandler PaintMapCE
        {
            add { DrawBackground += value; }
            remove { DrawBackground -= value; }
        }

        public new BorderStyle BorderStyle
        {
            get
            {
                switch (base.BorderStyle)
                {
                    case CustomBorderStyle1.None: return BorderStyle.None;
                    case CustomBorderStyle1.Standard: return BorderStyle.Fixed3D;
                    default: return BorderStyle.FixedSingle;
                }
            }
            set
            {
                base.BorderStyle = value == BorderStyle.None ? CustomBorderStyle1.None :
                    (value == BorderStyle.Fixed3D ? CustomBorderStyle1.Standard : CustomBorderStyle1.Single);
            }
        }

        /// <summary>当前比例尺档位（0..ScaleDiction.Length-1）</summary>
        [DefaultValue(28)]
        public int ScaleIndex
        {
            get { return scaleIndex; }
            set { SetScaleIndex(value); }
        }

        public void SetScaleIndex(int index)
        {
            if (index < 0) index = 0;
            if (index >= ScaleDiction.Length) index = ScaleDiction.Length - 1;
            scaleIndex = index;
            PosConvertor.Scale = ScaleDiction[index];
            BeginDraw();
        }

        /// <summary>以 (x, y) 为中心、scale 为每米像素数重绘。</summary>
        public void UpdateConvert(double x, double y, double scale)
        {
            PosConvertor.CenterX = x;
            PosConvertor.CenterY = y;
            if (scale > 0)
            {
                PosConvertor.Scale = scale;
            }
            SyncSize();
            BeginDraw();
        }

        /// <summary>
        /// 调整中心和比例尺档位使 [minX,maxX]×[minY,maxY]（x 向北、y 向东）整个可见。
        /// </summary>
        public void AutoAdjustView(double minX, double maxX, double minY, double maxY)
        {
            SyncSize();
            PosConvertor.CenterX = (minX + maxX) / 2.0;
            PosConvertor.CenterY = (minY + maxY) / 2.0;
            double h = System.Math.Abs(maxX - minX);
            double w = System.Math.Abs(maxY - minY);
            int index = ScaleDiction.Length - 1;
            while (index > 0 && (w * ScaleDiction[index] > Width * 0.9 || h * ScaleDiction[index] > Height * 0.9))
            {
                index--;
            }
            scaleIndex = index;
            PosConvertor.Scale = ScaleDiction[index];
            BeginDraw();
        }

        public new void ZoomIn()
        {
            SetScaleIndex(scaleIndex + 1);
        }

        public new void ZoomOut()
        {
            SetScaleIndex(scaleIndex - 1);
        }

        public void ZoomIn(object sender, EventArgs e) { ZoomIn(); }
        public void ZoomOut(object sender, EventArgs e) { ZoomOut(); }

        /// <summary>平移四分之一屏。</summary>
        public void ViewUp(object sender, EventArgs e) { Pan(0.25, 0); }
        public void ViewDown(object sender, EventArgs e) { Pan(-0.25, 0); }
        public void ViewLeft(object sender, EventArgs e) { Pan(0, -0.25); }
        public void ViewRight(object sender, EventArgs e) { Pan(0, 0.25); }

        private void Pan(double north, double east)
        {
            SyncSize();
            PosConvertor.CenterX += north * Height / PosConvertor.Scale;
            PosConvertor.CenterY += east * Width / PosConvertor.Scale;
            BeginDraw();
        }

        private void SyncSize()
        {
            PosConvertor.ParentWidth = Width;
            PosConvertor.ParentHeight = Height;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SyncSize();
            InvalidBackground();
        }
    }
}
