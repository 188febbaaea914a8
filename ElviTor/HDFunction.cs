using System;
using System.Drawing;

namespace ElviTor
{
    /// <summary>
    /// 界面公用的功能设置。HDSet 是唯一的实例。
    /// </summary>
    public sealed class HDFunction
    {
        private static readonly HDFunction hdSet = new HDFunction();

        private float scaleY = 1f;
        private bool scaleRead;

        private HDFunction()
        {
        }

        /// <summary>唯一实例</summary>
        public static HDFunction HDSet
        {
            get { return hdSet; }
        }

        /// <summary>
        /// 屏幕纵向缩放比例（96 DPI 为 1），绘图时按它放大以像素计的偏移。第一次读取时从屏幕取得。
        /// </summary>
        public float ScaleY
        {
            get
            {
                if (!scaleRead)
                {
                    scaleRead = true;
                    try
                    {
                        using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                        {
                            if (g.DpiY > 0)
                            {
                                scaleY = g.DpiY / 96f;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        scaleY = 1f;
                    }
                }
                return scaleY;
            }
        }

        /// <summary>沿线方向上应走的方向（AHEAD 或 BACK）。</summary>
        public DIRECT Direction = DIRECT.AHEAD;

        /// <summary>沿线方向上应走的距离（米，非负）。</summary>
        public double Distance;

        /// <summary>垂直于线的方向上应走的方向（LEFT 或 RIGHT）。</summary>
        public DIRECT SideDirection = DIRECT.LEFT;

        /// <summary>垂直于线的方向上应走的距离（米，非负）。</summary>
        public double SideDistance;

        /// <summary>最近一次定位给出的提示文字。</summary>
        public string LocateText = string.Empty;

        /// <summary>定位后触发（sender 为 HDSet），界面可据此显示 LocateText。</summary>
        public event EventHandler Located;

        /// <summary>
        /// 按当前的沿线与垂线方向和距离（线放样界面每次刷新时设定）给出走向提示，
        /// 例如“向后 3.200m，向右 1.500m”，存入 LocateText 并触发 Located。
        /// </summary>
        public void LocateByDeltaHAndDeltaD()
        {
            LocateText = DirectNames.Text(Direction) + " " + Distance.ToString("0.000") + "m，" +
                DirectNames.Text(SideDirection) + " " + SideDistance.ToString("0.000") + "m";
            EventHandler h = Located;
            if (h != null)
            {
                h(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>走向提示中方向的文字。</summary>
    public static class DirectNames
    {
        public static string Text(DIRECT d)
        {
            switch (d)
            {
                case DIRECT.AHEAD: return "向前";
                case DIRECT.BACK: return "向后";
                case DIRECT.LEFT: return "向左";
                case DIRECT.RIGHT: return "向右";
                case DIRECT.EAST: return "向东";
                case DIRECT.WEST: return "向西";
                case DIRECT.NORTH: return "向北";
                default: return "向南";
            }
        }
    }
}
