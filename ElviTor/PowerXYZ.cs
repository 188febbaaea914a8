namespace ElviTor
{
    /// <summary>
    /// 电力测量中选取的一个点：点名和平面坐标 X、Y 及高程 Z。
    /// 值类型：数组元素可直接赋字段，复制后互不影响。
    /// </summary>
    public struct PowerXYZ
    {
        public string Name;
        public double X;
        public double Y;
        public double Z;

        public PowerXYZ(string name, double x, double y, double z)
        {
            Name = name;
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString()
        {
            return Name + "," + X.ToString("0.0000") + "," + Y.ToString("0.0000") + "," + Z.ToString("0.0000");
        }
    }
}
