using System;
using System.Globalization;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 参数结构共用的文本换算：数值之间以逗号分隔，按不变区域、可往返的格式写出。
    /// </summary>
    internal static class ParText
    {
        public static string Join(params double[] v)
        {
            string[] s = new string[v.Length];
            for (int i = 0; i < v.Length; i++)
                s[i] = v[i].ToString("R", CultureInfo.InvariantCulture);
            return string.Join(",", s);
        }

        /// <summary>读出逗号分隔的数值；缺少或不能解析的项保持 dflt 中的值。</summary>
        public static double[] Split(string text, double[] dflt)
        {
            double[] v = (double[])dflt.Clone();
            if (string.IsNullOrEmpty(text)) return v;
            string[] s = text.Split(',');
            for (int i = 0; i < s.Length && i < v.Length; i++)
            {
                double d;
                if (double.TryParse(s[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    v[i] = d;
            }
            return v;
        }

        public static string F(double v, string fmt)
        {
            return v.ToString(fmt, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// 七参数（布尔莎模型）。DX/DY/DZ 平移（米），sWX/sWY/sWZ 旋转（角秒），K 尺度（ppm）。
    /// X0/Y0/Z0 为莫洛金斯基模型（ConvertModel 3）的旋转中心，布尔莎模型中为 0。
    /// </summary>
    public struct QUADATIASevenPar
    {
        public double DX;
        public double DY;
        public double DZ;
        public double sWX;
        public double sWY;
        public double sWZ;
        public double K;
        public double X0;
        public double Y0;
        public double Z0;

        public string GetString()
        {
            return string.Format("DX={0} DY={1} DZ={2} RX={3} RY={4} RZ={5} K={6}",
                ParText.F(DX, "F4"), ParText.F(DY, "F4"), ParText.F(DZ, "F4"),
                ParText.F(sWX, "F6"), ParText.F(sWY, "F6"), ParText.F(sWZ, "F6"), ParText.F(K, "F6"));
        }

        internal string ToText()
        {
            return ParText.Join(DX, DY, DZ, sWX, sWY, sWZ, K, X0, Y0, Z0);
        }

        internal void FromText(string text)
        {
            double[] v = ParText.Split(text, (double[])this);
            DX = v[0]; DY = v[1]; DZ = v[2]; sWX = v[3]; sWY = v[4]; sWZ = v[5]; K = v[6]; X0 = v[7]; Y0 = v[8]; Z0 = v[9];
        }

        public static implicit operator double[](QUADATIASevenPar p)
        {
            return new double[] { p.DX, p.DY, p.DZ, p.sWX, p.sWY, p.sWZ, p.K, p.X0, p.Y0, p.Z0 };
        }
    }

    /// <summary>
    /// 平面四参数：x' = X0 + DX + K[cosT(x-X0) - sinT(y-Y0)]，y' = Y0 + DY + K[sinT(x-X0) + cosT(y-Y0)]。
    /// T 为旋转角（弧度），K 为尺度因子（接近 1）。X0/Y0 为旋转原点，一般四参数为 0。
    /// </summary>
    public struct QUADATIAFourPar
    {
        public double DX;
        public double DY;
        public double T;
        public double K;
        public double X0;
        public double Y0;

        public string GetString()
        {
            return string.Format("DX={0} DY={1} T={2} K={3}",
                ParText.F(DX, "F4"), ParText.F(DY, "F4"), ParText.F(T, "F10"), ParText.F(K, "F12"));
        }

        internal string ToText()
        {
            return ParText.Join(DX, DY, T, K, X0, Y0);
        }

        internal void FromText(string text)
        {
            double[] v = ParText.Split(text, (double[])this);
            DX = v[0]; DY = v[1]; T = v[2]; K = v[3]; X0 = v[4]; Y0 = v[5];
        }

        public static implicit operator double[](QUADATIAFourPar p)
        {
            return new double[] { p.DX, p.DY, p.T, p.K, p.X0, p.Y0 };
        }
    }

    /// <summary>
    /// 高程拟合参数：高程异常 ζ = A + B·u + C·v + D·u² + E·v² + F·u·v，
    /// u = (x - X0)/1000，v = (y - Y0)/1000（千米），X0/Y0 为拟合点的重心。
    /// 正常高 h = H - ζ。
    /// </summary>
    public struct ZHDHFixPar
    {
        public double A;
        public double B;
        public double C;
        public double D;
        public double E;
        public double F;
        public double X0;
        public double Y0;

        public string GetString()
        {
            return string.Format("A={0} B={1} C={2} D={3} E={4} F={5} X0={6} Y0={7}",
                ParText.F(A, "F6"), ParText.F(B, "F8"), ParText.F(C, "F8"), ParText.F(D, "F10"),
                ParText.F(E, "F10"), ParText.F(F, "F10"), ParText.F(X0, "F3"), ParText.F(Y0, "F3"));
        }

        internal string ToText()
        {
            return ParText.Join(A, B, C, D, E, F, X0, Y0);
        }

        internal void FromText(string text)
        {
            double[] v = ParText.Split(text, (double[])this);
            A = v[0]; B = v[1]; C = v[2]; D = v[3]; E = v[4]; F = v[5]; X0 = v[6]; Y0 = v[7];
        }

        public static implicit operator double[](ZHDHFixPar p)
        {
            return new double[] { p.A, p.B, p.C, p.D, p.E, p.F, p.X0, p.Y0 };
        }
    }

    /// <summary>
    /// 倾斜平面高程改正：Δh = H0 + Kb·1e-6·(x - N0) + Kl·1e-6·(y - E0)，Kb/Kl 为北、东向坡度（ppm）。
    /// </summary>
    public struct QUADATIAInclinedPar
    {
        public double N0;
        public double E0;
        public double H0;
        public double Kb;
        public double Kl;

        public string GetString()
        {
            return string.Format("N0={0} E0={1} H0={2} Kb={3} Kl={4}",
                ParText.F(N0, "F4"), ParText.F(E0, "F4"), ParText.F(H0, "F4"), ParText.F(Kb, "F6"), ParText.F(Kl, "F6"));
        }

        internal string ToText()
        {
            return ParText.Join(N0, E0, H0, Kb, Kl);
        }

        internal void FromText(string text)
        {
            double[] v = ParText.Split(text, (double[])this);
            N0 = v[0]; E0 = v[1]; H0 = v[2]; Kb = v[3]; Kl = v[4];
        }

        public static implicit operator double[](QUADATIAInclinedPar p)
        {
            return new double[] { p.N0, p.E0, p.H0, p.Kb, p.Kl };
        }
    }

    /// <summary>
    /// 投影参数。Lo 中央子午线、Bo 原点纬度、B1/B2 标准纬线、Bc 真原点纬度（弧度）；
    /// EF/NF 东、北加常数（米）；Ko 尺度因子；PH 投影面高程（米）；
    /// North/Eath 为 false 时 x 轴朝南、y 轴朝西（南向、西向坐标）。
    /// </summary>
    public struct QUADATIAProjPar
    {
        public double Lo;
        public double Bo;
        public double Bc;
        public double B1;
        public double B2;
        public double EF;
        public double NF;
        public double Ko;
        public double PH;
        public bool North;
        public bool Eath;

        /// <summary>高斯投影的常用默认值：中央子午线 0、东加常数 500000、尺度 1。</summary>
        public static QUADATIAProjPar Default
        {
            get
            {
                QUADATIAProjPar p = new QUADATIAProjPar();
                p.EF = 500000;
                p.Ko = 1;
                p.North = true;
                p.Eath = true;
                return p;
            }
        }

        public string GetString()
        {
            const double d = 180.0 / System.Math.PI;
            return string.Format("L0={0} B0={1} EF={2} NF={3} K0={4} PH={5} B1={6} B2={7}",
                ParText.F(Lo * d, "F8"), ParText.F(Bo * d, "F8"), ParText.F(EF, "F4"), ParText.F(NF, "F4"),
                ParText.F(Ko, "F10"), ParText.F(PH, "F4"), ParText.F(B1 * d, "F8"), ParText.F(B2 * d, "F8"));
        }

        internal string ToText()
        {
            return ParText.Join(Lo, Bo, Bc, B1, B2, EF, NF, Ko, PH, North ? 1 : 0, Eath ? 1 : 0);
        }

        internal void FromText(string text)
        {
            double[] v = ParText.Split(text, new double[] { Lo, Bo, Bc, B1, B2, EF, NF, Ko, PH, North ? 1 : 0, Eath ? 1 : 0 });
            Lo = v[0]; Bo = v[1]; Bc = v[2]; B1 = v[3]; B2 = v[4]; EF = v[5]; NF = v[6]; Ko = v[7]; PH = v[8];
            North = v[9] != 0; Eath = v[10] != 0;
        }

        public static implicit operator double[](QUADATIAProjPar p)
        {
            return new double[] { p.Lo, p.Bo, p.Bc, p.B1, p.B2, p.EF, p.NF, p.Ko, p.PH, p.North ? 1 : 0, p.Eath ? 1 : 0 };
        }
    }

    /// <summary>七参数（三参数）解算用的公共点：源大地坐标 B/L（弧度）/H，目标平面 x/y 与高程 h。</summary>
    public struct QUADATIACalusSeven
    {
        public double B;
        public double L;
        public double H;
        public double x;
        public double y;
        public double h;
    }

    /// <summary>四参数解算用的公共点：源平面 SX/SY，目标平面 DX/DY。</summary>
    public struct QUADATIACalusFour
    {
        public double SX;
        public double SY;
        public double DX;
        public double DY;
    }

    /// <summary>高程拟合用的点：平面 X/Y，目标正常高 H，源（椭球）高 Z。</summary>
    public struct QUADATIACalusH
    {
        public double X;
        public double Y;
        public double H;
        public double Z;
    }
}
