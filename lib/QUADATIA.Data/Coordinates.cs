using System;

namespace QUADATIA.Data
{
    /// <summary>
    /// 大地坐标：B、L 为弧度，H 为米。
    /// </summary>
    public struct BLH
    {
        public double B;
        public double L;
        public double H;

        public BLH(double b, double l, double h)
        {
            B = b;
            L = l;
            H = h;
        }

        public override string ToString()
        {
            return B.ToString() + "," + L.ToString() + "," + H.ToString();
        }
    }

    /// <summary>
    /// 平面坐标与高程（x 北向，y 东向，h 高程），单位米。
    /// </summary>
    public struct XYH
    {
        public double x;
        public double y;
        public double h;

        public XYH(double x, double y, double h)
        {
            this.x = x;
            this.y = y;
            this.h = h;
        }

        public override string ToString()
        {
            return x.ToString() + "," + y.ToString() + "," + h.ToString();
        }
    }

    /// <summary>
    /// 空间直角坐标，单位米。
    /// </summary>
    public struct XYZ
    {
        public double X;
        public double Y;
        public double Z;

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString()
        {
            return X.ToString() + "," + Y.ToString() + "," + Z.ToString();
        }
    }

    /// <summary>
    /// 角度显示方式。
    /// </summary>
    public enum AngleType
    {
        DEG,
        HD,
        SecondToAng,
    }
}
