namespace RoadAlgorithm
{
    /// <summary>
    /// 交点(JD)数据。Name, X, Y, S, R, L1, L2 是输入: X 北坐标, Y 东坐标, S 桩号(只用起点的 S 作起始桩号,
    /// 其余由 RoadAlignment.MakeJDData 重新推算), R 圆曲线半径, L1/L2 第一/第二缓和曲线长。
    /// 其余字段由 MakeJDData 算出: A 转角(弧度, 取绝对值), Direction 偏向(-1 左偏, 1 右偏),
    /// T1/T2 切线长, L 曲线总长, E 外矢距, L3 圆曲线长, ZH_S/HY_S/YH_S/HZ_S 主点桩号。
    /// </summary>
    public struct JDData
    {
        public string Name;
        public double X;
        public double Y;
        public double S;
        public double R;
        public double L1;
        public double L2;
        public double A;
        public double Direction;
        public double T1;
        public double T2;
        public double L;
        public double E;
        public double L3;
        public double ZH_S;
        public double HY_S;
        public double YH_S;
        public double HZ_S;
    }

    /// <summary>
    /// 纵断面变坡点: S 桩号, H 高程, i1/i2 前后坡度(小数, 上坡为正), R 竖曲线半径(0 为无竖曲线)。
    /// </summary>
    public struct ProfileData
    {
        public double S;
        public double H;
        public double i1;
        public double i2;
        public double R;
    }

    /// <summary>
    /// 横断面的一段: distance 该段的水平宽度, slope 横坡(小数, 正值为自中线向外下降)。
    /// X/Y 是该段外端点相对中桩的高差和偏距(左为负), 由 RoadTransect 算出; x/y 是屏幕坐标, 由绘图者填写。
    /// </summary>
    public struct Transection
    {
        public double distance;
        public double slope;
        public double X;
        public double Y;
        public double x;
        public double y;
    }
}
