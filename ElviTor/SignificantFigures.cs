namespace ElviTor
{
    /// <summary>
    /// 坐标、高程等数据显示的有效位数（小数位数）。
    /// </summary>
    public class SignificantFigures
    {
        private int decimals = 3;

        /// <summary>小数位数，0 到 10，默认 3（毫米）。</summary>
        public int Decimals
        {
            get { return decimals; }
            set { decimals = value < 0 ? 0 : (value > 10 ? 10 : value); }
        }

        /// <summary>平面坐标和高程的格式串，如 "F3"。</summary>
        public string TwoDataFormat
        {
            get { return "F" + decimals.ToString(); }
        }
    }
}
