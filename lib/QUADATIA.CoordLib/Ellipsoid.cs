using System;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 参考椭球：长半轴 A（米）与扁率倒数 F（如 WGS84 为 298.257223563）。
    /// </summary>
    public class QUADATIAEllipser
    {
        public string Name = string.Empty;
        public double A;
        public double F;

        public QUADATIAEllipser()
        {
        }

        public QUADATIAEllipser(string name, double a, double f)
        {
            Name = name;
            A = a;
            F = f;
        }

        /// <summary>第一偏心率平方 e² = f(2 - f)，f = 1/F。F 为 0 时按正球处理。</summary>
        public double E2
        {
            get
            {
                if (F == 0) return 0;
                double f = 1.0 / F;
                return f * (2 - f);
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// 坐标转换的临时参数：椭球表（由 Param\Ellip.dat 读入）。
    /// 读入之前先放一张常用椭球表，顺序与随程序的 Ellip.dat 相同。
    /// </summary>
    public class QUADATIATempPar
    {
        public QUADATIAEllipser[] pEllipser;

        public QUADATIATempPar()
        {
            pEllipser = new QUADATIAEllipser[]
            {
                new QUADATIAEllipser("WGS84", 6378137.0, 298.257223563),
                new QUADATIAEllipser("Beijing54", 6378245.0, 298.3),
                new QUADATIAEllipser("Xian80", 6378140.0, 298.257),
                new QUADATIAEllipser("CGCS2000", 6378137.0, 298.257222101),
            };
        }
    }
}
