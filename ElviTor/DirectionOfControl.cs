namespace ElviTor
{
    /// <summary>
    /// 控制方向
    /// </summary>
    public enum DirectionOfControl
    {
        /// <summary>
        /// 往左
        /// </summary>
        Left = 0,
        /// <summary>
        /// 往右
        /// </summary>
        Right = 1,
        /// <summary>
        /// 往上
        /// </summary>
        Up = 2,
        /// <summary>
        /// 往下
        /// </summary>
        Down = 3
    }
}
