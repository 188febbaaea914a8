namespace ElviTor
{
    /// <summary>
    /// 平面位置（测量坐标：X 向北、Y 向东），例如图上点击处对应的坐标。
    /// </summary>
    public struct Position
    {
        public double X;
        public double Y;

        public Position(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
