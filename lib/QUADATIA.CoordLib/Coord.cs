using System;
using System.Globalization;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 坐标计算：大地坐标与空间直角坐标互换、基准转换（布尔莎七参数、三参数、莫洛金斯基）及其解算、
    /// 投影（高斯-克吕格/横轴墨卡托、墨卡托、兰伯特）正反算、平面四参数与高程拟合。
    /// 角度一律为弧度；平面坐标 x 向北、y 向东。椭球以长半轴 a 与扁率倒数 f 给出。
    /// </summary>
    public static class Coord
    {
        /// <summary>投影方式（QUADATIADatumPar.ProjModel 的取值）。</summary>
        public enum ProjectionEnum
        {
            /// <summary>高斯-克吕格投影</summary>
            GaussKruger = 0,
            /// <summary>UTM 投影</summary>
            UTM = 1,
            /// <summary>墨卡托投影</summary>
            Mercator = 2,
            /// <summary>兰伯特等角圆锥投影（单标准纬线）</summary>
            Lambert1SP = 3,
            /// <summary>横轴墨卡托投影</summary>
            TransverseMercator = 4,
            /// <summary>兰伯特等角圆锥投影（双标准纬线）</summary>
            Lambert2SP = 6,
        }

        /// <summary>基准参数的解算方式。</summary>
        public enum ConvertEnum
        {
            /// <summary>布尔莎七参数（ConvertModel 1），至少三个点</summary>
            Three = 1,
            /// <summary>三参数平移（ConvertModel 2），用第一个点</summary>
            Five = 2,
            ThreeParameter = 2,
            静态化 = 2,
            /// <summary>莫洛金斯基七参数，绕公共点重心旋转（ConvertModel 3），至少三个点</summary>
            Four = 3,
        }

        /// <summary>高程拟合方式（QUADATIADatumPar.HFixModel 的取值）。</summary>
        public enum HFixEnum
        {
            /// <summary>固定差（常数），至少一个点</summary>
            Fixed = 1,
            /// <summary>平面拟合，至少三个点</summary>
            Plane = 2,
            /// <summary>二次曲面拟合，至少六个点</summary>
            Surface = 3,
        }

        public static int Now_Year = DateTime.Now.Year;
        public static int Now_Month = DateTime.Now.Month;
        public static int Now_Day = DateTime.Now.Day;
        public static string ReceiverID = string.Empty;

        private const double SecToRad = System.Math.PI / 180.0 / 3600.0;

        #region 大地坐标与空间直角坐标

        private static double E2(double f)
        {
            if (f == 0) return 0;
            double fl = 1.0 / f;
            return fl * (2 - fl);
        }

        public static void BtoX(double a, double f, double B, double L, double H, ref double X, ref double Y, ref double Z)
        {
            double e2 = E2(f);
            double sb = System.Math.Sin(B);
            double N = a / System.Math.Sqrt(1 - e2 * sb * sb);
            X = (N + H) * System.Math.Cos(B) * System.Math.Cos(L);
            Y = (N + H) * System.Math.Cos(B) * System.Math.Sin(L);
            Z = (N * (1 - e2) + H) * sb;
        }

        public static void XtoB(double a, double f, double X, double Y, double Z, ref double B, ref double L, ref double H)
        {
            double e2 = E2(f);
            double p = System.Math.Sqrt(X * X + Y * Y);
            L = System.Math.Atan2(Y, X);
            if (p < 1e-9)
            {
                B = Z >= 0 ? System.Math.PI / 2 : -System.Math.PI / 2;
                H = System.Math.Abs(Z) - a * System.Math.Sqrt(1 - e2);
                return;
            }
            double b = System.Math.Atan2(Z, p * (1 - e2));
            double h = 0;
            for (int i = 0; i < 20; i++)
            {
                double sb = System.Math.Sin(b);
                double N = a / System.Math.Sqrt(1 - e2 * sb * sb);
                double cb = System.Math.Cos(b);
                h = System.Math.Abs(cb) > 0.1 ? p / cb - N : Z / sb - N * (1 - e2);
                double nb = System.Math.Atan2(Z, p * (1 - e2 * N / (N + h)));
                if (System.Math.Abs(nb - b) < 1e-14) { b = nb; break; }
                b = nb;
            }
            {
                double sb = System.Math.Sin(b);
                double N = a / System.Math.Sqrt(1 - e2 * sb * sb);
                double cb = System.Math.Cos(b);
                h = System.Math.Abs(cb) > 0.1 ? p / cb - N : Z / sb - N * (1 - e2);
            }
            B = b;
            H = h;
        }

        #endregion

        #region 投影正反算

        /// <summary>大地坐标 → 平面坐标。H 不变（投影面高程由 PPs.PH 计入尺度）。</summary>
        public static void Btox(ProjectionEnum proj, double a, double f, QUADATIAProjPar PPs, double B, double L, ref double H, ref double x, ref double y, bool North, bool Eath)
        {
            double k0 = (PPs.Ko == 0 ? 1.0 : PPs.Ko) * (a + PPs.PH) / a;
            double n, e;
            switch (proj)
            {
                case ProjectionEnum.Mercator:
                    MercatorForward(a, f, k0, PPs.Lo, B, L, out n, out e);
                    break;
                case ProjectionEnum.Lambert1SP:
                case ProjectionEnum.Lambert2SP:
                    LambertForward(proj == ProjectionEnum.Lambert2SP, a, f, k0, PPs, B, L, out n, out e);
                    break;
                default:
                    // 高斯、UTM、横轴墨卡托及其他未单列的方式都按横轴墨卡托计算。
                    TMForward(a, f, k0, PPs.Lo, PPs.Bo, B, L, out n, out e);
                    break;
            }
            x = n + PPs.NF;
            y = e + PPs.EF;
            if (!North) x = -x;
            if (!Eath) y = -y;
        }

        /// <summary>平面坐标 → 大地坐标。H 取 h。</summary>
        public static void xtoB(ProjectionEnum proj, double a, double f, QUADATIAProjPar PPs, double x, double y, double h, ref double B, ref double L, ref double H, bool North, bool Eath)
        {
            double k0 = (PPs.Ko == 0 ? 1.0 : PPs.Ko) * (a + PPs.PH) / a;
            if (!North) x = -x;
            if (!Eath) y = -y;
            double n = x - PPs.NF;
            double e = y - PPs.EF;
            switch (proj)
            {
                case ProjectionEnum.Mercator:
                    MercatorInverse(a, f, k0, PPs.Lo, n, e, out B, out L);
                    break;
                case ProjectionEnum.Lambert1SP:
                case ProjectionEnum.Lambert2SP:
                    LambertInverse(proj == ProjectionEnum.Lambert2SP, a, f, k0, PPs, n, e, out B, out L);
                    break;
                default:
                    TMInverse(a, f, k0, PPs.Lo, PPs.Bo, n, e, out B, out L);
                    break;
            }
            H = h;
        }

        private static double[] Alpha(double n)
        {
            double n2 = n * n, n3 = n2 * n, n4 = n3 * n, n5 = n4 * n, n6 = n5 * n;
            return new double[]
            {
                0,
                n / 2 - 2 * n2 / 3 + 5 * n3 / 16 + 41 * n4 / 180 - 127 * n5 / 288 + 7891 * n6 / 37800,
                13 * n2 / 48 - 3 * n3 / 5 + 557 * n4 / 1440 + 281 * n5 / 630 - 1983433 * n6 / 1935360,
                61 * n3 / 240 - 103 * n4 / 140 + 15061 * n5 / 26880 + 167603 * n6 / 181440,
                49561 * n4 / 161280 - 179 * n5 / 168 + 6601661 * n6 / 7257600,
                34729 * n5 / 80640 - 3418889 * n6 / 1995840,
                212378941 * n6 / 319334400,
            };
        }

        private static double[] Beta(double n)
        {
            double n2 = n * n, n3 = n2 * n, n4 = n3 * n, n5 = n4 * n, n6 = n5 * n;
            return new double[]
            {
                0,
                n / 2 - 2 * n2 / 3 + 37 * n3 / 96 - n4 / 360 - 81 * n5 / 512 + 96199 * n6 / 604800,
                n2 / 48 + n3 / 15 - 437 * n4 / 1440 + 46 * n5 / 105 - 1118711 * n6 / 3870720,
                17 * n3 / 480 - 37 * n4 / 840 - 209 * n5 / 4480 + 5569 * n6 / 90720,
                4397 * n4 / 161280 - 11 * n5 / 504 - 830251 * n6 / 7257600,
                4583 * n5 / 161280 - 108847 * n6 / 3991680,
                20648693 * n6 / 638668800,
            };
        }

        private static double Atanh(double x)
        {
            return 0.5 * System.Math.Log((1 + x) / (1 - x));
        }

        /// <summary>等角纬度的正切 tanχ。</summary>
        private static double ConformalTan(double e, double B)
        {
            double s = System.Math.Sin(B);
            return System.Math.Sinh(Atanh(s) - e * Atanh(e * s));
        }

        /// <summary>由等角纬度的正切求大地纬度（牛顿迭代）。</summary>
        private static double LatFromConformalTan(double e, double t)
        {
            double e2 = e * e;
            double tau = t;
            for (int i = 0; i < 15; i++)
            {
                double s = System.Math.Sqrt(1 + tau * tau);
                double sig = System.Math.Sinh(e * Atanh(e * tau / s));
                double tp = tau * System.Math.Sqrt(1 + sig * sig) - sig * s;
                double dtau = (t - tp) / (System.Math.Sqrt(1 + tp * tp)) * (1 + (1 - e2) * tau * tau) / ((1 - e2) * s);
                tau += dtau;
                if (System.Math.Abs(dtau) < 1e-15 * System.Math.Max(1.0, System.Math.Abs(tau))) break;
            }
            return System.Math.Atan(tau);
        }

        private static void TMRaw(double a, double f, double B, double dL, out double xi, out double eta, out double A, out double[] alpha, out double e)
        {
            double fl = f == 0 ? 0 : 1.0 / f;
            double n = fl / (2 - fl);
            e = System.Math.Sqrt(fl * (2 - fl));
            A = a / (1 + n) * (1 + n * n / 4 + n * n * n * n / 64 + System.Math.Pow(n, 6) / 256);
            alpha = Alpha(n);
            double t = ConformalTan(e, B);
            double xip = System.Math.Atan2(t, System.Math.Cos(dL));
            double etap = Atanh(System.Math.Sin(dL) / System.Math.Sqrt(1 + t * t));
            xi = xip;
            eta = etap;
            for (int j = 1; j <= 6; j++)
            {
                xi += alpha[j] * System.Math.Sin(2 * j * xip) * System.Math.Cosh(2 * j * etap);
                eta += alpha[j] * System.Math.Cos(2 * j * xip) * System.Math.Sinh(2 * j * etap);
            }
        }

        private static void TMForward(double a, double f, double k0, double L0, double B0, double B, double L, out double n, out double e)
        {
            double xi, eta, A, ecc;
            double[] alpha;
            TMRaw(a, f, B, NormalizeLon(L - L0), out xi, out eta, out A, out alpha, out ecc);
            double xi0 = 0;
            if (B0 != 0)
            {
                double eta0, A0, e0;
                double[] al0;
                TMRaw(a, f, B0, 0, out xi0, out eta0, out A0, out al0, out e0);
            }
            n = k0 * A * (xi - xi0);
            e = k0 * A * eta;
        }

        private static void TMInverse(double a, double f, double k0, double L0, double B0, double n, double e, out double B, out double L)
        {
            double fl = f == 0 ? 0 : 1.0 / f;
            double nn = fl / (2 - fl);
            double ecc = System.Math.Sqrt(fl * (2 - fl));
            double A = a / (1 + nn) * (1 + nn * nn / 4 + nn * nn * nn * nn / 64 + System.Math.Pow(nn, 6) / 256);
            double xi0 = 0;
            if (B0 != 0)
            {
                double eta0, A0, e0;
                double[] al0;
                TMRaw(a, f, B0, 0, out xi0, out eta0, out A0, out al0, out e0);
            }
            double xi = n / (k0 * A) + xi0;
            double eta = e / (k0 * A);
            double[] beta = Beta(nn);
            double xip = xi, etap = eta;
            for (int j = 1; j <= 6; j++)
            {
                xip -= beta[j] * System.Math.Sin(2 * j * xi) * System.Math.Cosh(2 * j * eta);
                etap -= beta[j] * System.Math.Cos(2 * j * xi) * System.Math.Sinh(2 * j * eta);
            }
            double tchi = System.Math.Sin(xip) / System.Math.Sqrt(System.Math.Sinh(etap) * System.Math.Sinh(etap) + System.Math.Cos(xip) * System.Math.Cos(xip));
            B = LatFromConformalTan(ecc, tchi);
            double dL = System.Math.Atan2(System.Math.Sinh(etap), System.Math.Cos(xip));

            // 以正算回代，把级数截断的残差再迭代消去，使正反算严格互逆。
            for (int it = 0; it < 3; it++)
            {
                double n1, e1;
                TMForward(a, f, k0, 0, B0, B, dL, out n1, out e1);
                double dn = n - n1, de = e - e1;
                if (System.Math.Abs(dn) < 1e-9 && System.Math.Abs(de) < 1e-9) break;
                double e2 = ecc * ecc;
                double sb = System.Math.Sin(B);
                double w = System.Math.Sqrt(1 - e2 * sb * sb);
                double M = a * (1 - e2) / (w * w * w) * k0;
                double N = a / w * k0;
                // 子午线收敛角 γ 使平面方向相对经纬方向旋转
                double gamma = System.Math.Atan(System.Math.Tan(dL) * sb);
                double dNorth = dn * System.Math.Cos(gamma) - de * System.Math.Sin(gamma);
                double dEast = dn * System.Math.Sin(gamma) + de * System.Math.Cos(gamma);
                B += dNorth / M;
                dL += dEast / (N * System.Math.Cos(B));
            }
            L = NormalizeLon(dL + L0);
        }

        private static double NormalizeLon(double l)
        {
            while (l > System.Math.PI) l -= 2 * System.Math.PI;
            while (l < -System.Math.PI) l += 2 * System.Math.PI;
            return l;
        }

        private static void MercatorForward(double a, double f, double k0, double L0, double B, double L, out double n, out double e)
        {
            double e2 = E2(f);
            double ecc = System.Math.Sqrt(e2);
            e = a * k0 * NormalizeLon(L - L0);
            double tc = ConformalTan(ecc, B);
            n = a * k0 * System.Math.Log(tc + System.Math.Sqrt(tc * tc + 1));
        }

        private static void MercatorInverse(double a, double f, double k0, double L0, double n, double e, out double B, out double L)
        {
            double ecc = System.Math.Sqrt(E2(f));
            B = LatFromConformalTan(ecc, System.Math.Sinh(n / (a * k0)));
            L = NormalizeLon(e / (a * k0) + L0);
        }

        private static double LccM(double e2, double B)
        {
            double s = System.Math.Sin(B);
            return System.Math.Cos(B) / System.Math.Sqrt(1 - e2 * s * s);
        }

        private static double LccT(double ecc, double B)
        {
            double s = System.Math.Sin(B);
            return System.Math.Tan(System.Math.PI / 4 - B / 2) / System.Math.Pow((1 - ecc * s) / (1 + ecc * s), ecc / 2);
        }

        private static void LambertConst(bool twoSP, double a, double f, double k0, QUADATIAProjPar PPs, out double nc, out double aF, out double rF, out double ecc)
        {
            double e2 = E2(f);
            ecc = System.Math.Sqrt(e2);
            double F;
            if (twoSP && System.Math.Abs(PPs.B1 - PPs.B2) > 1e-12)
            {
                double m1 = LccM(e2, PPs.B1), m2 = LccM(e2, PPs.B2);
                double t1 = LccT(ecc, PPs.B1), t2 = LccT(ecc, PPs.B2);
                nc = (System.Math.Log(m1) - System.Math.Log(m2)) / (System.Math.Log(t1) - System.Math.Log(t2));
                F = m1 / (nc * System.Math.Pow(t1, nc));
            }
            else
            {
                double b1 = twoSP ? PPs.B1 : PPs.Bo;
                nc = System.Math.Sin(b1);
                if (System.Math.Abs(nc) < 1e-12) nc = 1e-12;
                F = LccM(e2, b1) / (nc * System.Math.Pow(LccT(ecc, b1), nc));
            }
            aF = a * F * k0;
            rF = aF * System.Math.Pow(LccT(ecc, PPs.Bo), nc);
        }

        private static void LambertForward(bool twoSP, double a, double f, double k0, QUADATIAProjPar PPs, double B, double L, out double n, out double e)
        {
            double nc, aF, rF, ecc;
            LambertConst(twoSP, a, f, k0, PPs, out nc, out aF, out rF, out ecc);
            double r = aF * System.Math.Pow(LccT(ecc, B), nc);
            double th = nc * NormalizeLon(L - PPs.Lo);
            e = r * System.Math.Sin(th);
            n = rF - r * System.Math.Cos(th);
        }

        private static void LambertInverse(bool twoSP, double a, double f, double k0, QUADATIAProjPar PPs, double n, double e, out double B, out double L)
        {
            double nc, aF, rF, ecc;
            LambertConst(twoSP, a, f, k0, PPs, out nc, out aF, out rF, out ecc);
            double dy = rF - n;
            double sg = nc >= 0 ? 1 : -1;
            double r = sg * System.Math.Sqrt(e * e + dy * dy);
            double th = System.Math.Atan2(sg * e, sg * dy);
            double t = System.Math.Pow(r / aF, 1 / nc);
            double b = System.Math.PI / 2 - 2 * System.Math.Atan(t);
            for (int i = 0; i < 20; i++)
            {
                double s = System.Math.Sin(b);
                double nb = System.Math.PI / 2 - 2 * System.Math.Atan(t * System.Math.Pow((1 - ecc * s) / (1 + ecc * s), ecc / 2));
                if (System.Math.Abs(nb - b) < 1e-15) { b = nb; break; }
                b = nb;
            }
            B = b;
            L = NormalizeLon(th / nc + PPs.Lo);
        }

        #endregion

        #region 基准转换

        /// <summary>按 ConvertModel 把源椭球的空间直角坐标换到目标椭球。</summary>
        public static void SevenTrans(int model, QUADATIASevenPar SPs, double X, double Y, double Z, out double X2, out double Y2, out double Z2)
        {
            if (model == 2)
            {
                X2 = X + SPs.DX; Y2 = Y + SPs.DY; Z2 = Z + SPs.DZ;
                return;
            }
            if (model != 1 && model != 3)
            {
                X2 = X; Y2 = Y; Z2 = Z;
                return;
            }
            double cx = model == 3 ? SPs.X0 : 0, cy = model == 3 ? SPs.Y0 : 0, cz = model == 3 ? SPs.Z0 : 0;
            double ex = SPs.sWX * SecToRad, ey = SPs.sWY * SecToRad, ez = SPs.sWZ * SecToRad, k = SPs.K * 1e-6;
            double vx = X - cx, vy = Y - cy, vz = Z - cz;
            X2 = cx + SPs.DX + (1 + k) * (vx + ez * vy - ey * vz);
            Y2 = cy + SPs.DY + (1 + k) * (-ez * vx + vy + ex * vz);
            Z2 = cz + SPs.DZ + (1 + k) * (ey * vx - ex * vy + vz);
        }

        /// <summary>SevenTrans 的严格逆变换。</summary>
        public static void SevenTransInverse(int model, QUADATIASevenPar SPs, double X2, double Y2, double Z2, out double X, out double Y, out double Z)
        {
            if (model == 2)
            {
                X = X2 - SPs.DX; Y = Y2 - SPs.DY; Z = Z2 - SPs.DZ;
                return;
            }
            if (model != 1 && model != 3)
            {
                X = X2; Y = Y2; Z = Z2;
                return;
            }
            double cx = model == 3 ? SPs.X0 : 0, cy = model == 3 ? SPs.Y0 : 0, cz = model == 3 ? SPs.Z0 : 0;
            double ex = SPs.sWX * SecToRad, ey = SPs.sWY * SecToRad, ez = SPs.sWZ * SecToRad, k = SPs.K * 1e-6;
            double[,] r = new double[,] { { 1, ez, -ey }, { -ez, 1, ex }, { ey, -ex, 1 } };
            double s = 1 + k;
            double[] v = Solve3(r, (X2 - cx - SPs.DX) / s, (Y2 - cy - SPs.DY) / s, (Z2 - cz - SPs.DZ) / s);
            X = v[0] + cx; Y = v[1] + cy; Z = v[2] + cz;
        }

        private static double[] Solve3(double[,] m, double b0, double b1, double b2)
        {
            double det = m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
                       - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
                       + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
            double x = (b0 * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1]) - m[0, 1] * (b1 * m[2, 2] - m[1, 2] * b2) + m[0, 2] * (b1 * m[2, 1] - m[1, 1] * b2)) / det;
            double y = (m[0, 0] * (b1 * m[2, 2] - m[1, 2] * b2) - b0 * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0]) + m[0, 2] * (m[1, 0] * b2 - b1 * m[2, 0])) / det;
            double z = (m[0, 0] * (m[1, 1] * b2 - b1 * m[2, 1]) - m[0, 1] * (m[1, 0] * b2 - b1 * m[2, 0]) + b0 * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0])) / det;
            return new double[] { x, y, z };
        }

        /// <summary>
        /// 由公共点解算基准参数。源坐标为 B/L/H（源椭球），目标为平面 x/y 与高程 h：
        /// 目标平面坐标先按 proj/PPs 在目标椭球上反算为大地坐标（以 h 作大地高），再求空间直角坐标。
        /// Three：布尔莎七参数（最小二乘，至少三点）；Four：莫洛金斯基七参数（至少三点）；
        /// Five/ThreeParameter/静态化：用第一个点求三参数平移。
        /// </summary>
        public static bool GetSevenPar(QUADATIACalusSeven[] pts, ConvertEnum type, ProjectionEnum proj, QUADATIAProjPar PPs, double srcA, double srcF, double locA, double locF, out QUADATIASevenPar SPs)
        {
            SPs = new QUADATIASevenPar();
            if (pts == null || pts.Length == 0) return false;
            int n = pts.Length;
            double[] sx = new double[n], sy = new double[n], sz = new double[n];
            double[] tx = new double[n], ty = new double[n], tz = new double[n];
            for (int i = 0; i < n; i++)
            {
                BtoX(srcA, srcF, pts[i].B, pts[i].L, pts[i].H, ref sx[i], ref sy[i], ref sz[i]);
                double b = 0, l = 0, hh = 0;
                xtoB(proj, locA, locF, PPs, pts[i].x, pts[i].y, pts[i].h, ref b, ref l, ref hh, PPs.North, PPs.Eath);
                BtoX(locA, locF, b, l, hh, ref tx[i], ref ty[i], ref tz[i]);
            }
            if (type == ConvertEnum.Five)
            {
                SPs.DX = tx[0] - sx[0];
                SPs.DY = ty[0] - sy[0];
                SPs.DZ = tz[0] - sz[0];
                return true;
            }
            if (n < 3) return false;

            double cx = 0, cy = 0, cz = 0;
            if (type == ConvertEnum.Four)
            {
                for (int i = 0; i < n; i++) { cx += sx[i]; cy += sy[i]; cz += sz[i]; }
                cx /= n; cy /= n; cz /= n;
            }
            // p = DX, DY, DZ, ex, ey, ez, k（弧度与比例），高斯-牛顿迭代
            double[] p = new double[7];
            for (int i = 0; i < n; i++)
            {
                p[0] += (tx[i] - sx[i]) / n;
                p[1] += (ty[i] - sy[i]) / n;
                p[2] += (tz[i] - sz[i]) / n;
            }
            for (int it = 0; it < 10; it++)
            {
                double[,] A = new double[3 * n, 7];
                double[] r = new double[3 * n];
                double ex = p[3], ey = p[4], ez = p[5], s = 1 + p[6];
                for (int i = 0; i < n; i++)
                {
                    double vx = sx[i] - cx, vy = sy[i] - cy, vz = sz[i] - cz;
                    double rx = vx + ez * vy - ey * vz;
                    double ry = -ez * vx + vy + ex * vz;
                    double rz = ey * vx - ex * vy + vz;
                    r[3 * i] = tx[i] - (cx + p[0] + s * rx);
                    r[3 * i + 1] = ty[i] - (cy + p[1] + s * ry);
                    r[3 * i + 2] = tz[i] - (cz + p[2] + s * rz);
                    A[3 * i, 0] = 1; A[3 * i, 4] = -s * vz; A[3 * i, 5] = s * vy; A[3 * i, 6] = rx;
                    A[3 * i + 1, 1] = 1; A[3 * i + 1, 3] = s * vz; A[3 * i + 1, 5] = -s * vx; A[3 * i + 1, 6] = ry;
                    A[3 * i + 2, 2] = 1; A[3 * i + 2, 3] = -s * vy; A[3 * i + 2, 4] = s * vx; A[3 * i + 2, 6] = rz;
                }
                double[] d = LeastSquares.Solve(A, r);
                if (d == null) return false;
                double step = 0;
                for (int j = 0; j < 7; j++) p[j] += d[j];
                step = System.Math.Abs(d[0]) + System.Math.Abs(d[1]) + System.Math.Abs(d[2]) + 6.4e6 * (System.Math.Abs(d[3]) + System.Math.Abs(d[4]) + System.Math.Abs(d[5]) + System.Math.Abs(d[6]));
                if (step < 1e-7) break;
            }
            SPs.DX = p[0];
            SPs.DY = p[1];
            SPs.DZ = p[2];
            SPs.sWX = p[3] / SecToRad;
            SPs.sWY = p[4] / SecToRad;
            SPs.sWZ = p[5] / SecToRad;
            SPs.K = p[6] * 1e6;
            SPs.X0 = cx;
            SPs.Y0 = cy;
            SPs.Z0 = cz;
            return true;
        }

        #endregion

        #region 平面四参数与高程拟合

        /// <summary>由公共点最小二乘解算平面四参数（至少两点）。</summary>
        public static bool GetFourPar(QUADATIACalusFour[] pts, int count, out QUADATIAFourPar FPs)
        {
            FPs = new QUADATIAFourPar();
            FPs.K = 1;
            if (pts == null) return false;
            int n = System.Math.Min(count, pts.Length);
            if (n < 2) return false;
            double csx = 0, csy = 0, cdx = 0, cdy = 0;
            for (int i = 0; i < n; i++)
            {
                csx += pts[i].SX; csy += pts[i].SY; cdx += pts[i].DX; cdy += pts[i].DY;
            }
            csx /= n; csy /= n; cdx /= n; cdy /= n;
            double sxx = 0, sab = 0, sba = 0;
            for (int i = 0; i < n; i++)
            {
                double u = pts[i].SX - csx, v = pts[i].SY - csy;
                double p = pts[i].DX - cdx, q = pts[i].DY - cdy;
                sxx += u * u + v * v;
                sab += u * p + v * q;
                sba += u * q - v * p;
            }
            if (sxx < 1e-12) return false;
            double a = sab / sxx;   // K·cosT
            double b = sba / sxx;   // K·sinT
            FPs.K = System.Math.Sqrt(a * a + b * b);
            FPs.T = System.Math.Atan2(b, a);
            FPs.DX = cdx - (a * csx - b * csy);
            FPs.DY = cdy - (b * csx + a * csy);
            return true;
        }

        /// <summary>用四参数改正平面坐标。</summary>
        public static void xtox(QUADATIAFourPar FPs, ref double x, ref double y)
        {
            double c = System.Math.Cos(FPs.T) * FPs.K, s = System.Math.Sin(FPs.T) * FPs.K;
            double u = x - FPs.X0, v = y - FPs.Y0;
            x = FPs.X0 + FPs.DX + c * u - s * v;
            y = FPs.Y0 + FPs.DY + s * u + c * v;
        }

        /// <summary>xtox 的逆运算。</summary>
        public static void xtoxInverse(QUADATIAFourPar FPs, ref double x, ref double y)
        {
            double k = FPs.K == 0 ? 1 : FPs.K;
            double c = System.Math.Cos(FPs.T), s = System.Math.Sin(FPs.T);
            double p = (x - FPs.X0 - FPs.DX) / k, q = (y - FPs.Y0 - FPs.DY) / k;
            x = FPs.X0 + c * p + s * q;
            y = FPs.Y0 - s * p + c * q;
        }

        /// <summary>由拟合点解算高程异常 ζ = Z − H 的拟合参数。</summary>
        public static bool GetHFixPar(QUADATIACalusH[] pts, int count, HFixEnum mode, out ZHDHFixPar HPs)
        {
            HPs = new ZHDHFixPar();
            if (pts == null) return false;
            int n = System.Math.Min(count, pts.Length);
            int m = mode == HFixEnum.Fixed ? 1 : mode == HFixEnum.Plane ? 3 : 6;
            if (n < m) return false;
            for (int i = 0; i < n; i++) { HPs.X0 += pts[i].X / n; HPs.Y0 += pts[i].Y / n; }
            double[,] A = new double[n, m];
            double[] z = new double[n];
            for (int i = 0; i < n; i++)
            {
                double u = (pts[i].X - HPs.X0) / 1000.0, v = (pts[i].Y - HPs.Y0) / 1000.0;
                double[] row = { 1, u, v, u * u, v * v, u * v };
                for (int j = 0; j < m; j++) A[i, j] = row[j];
                z[i] = pts[i].Z - pts[i].H;
            }
            double[] c = LeastSquares.Solve(A, z);
            if (c == null) return false;
            HPs.A = c[0];
            if (m >= 3) { HPs.B = c[1]; HPs.C = c[2]; }
            if (m >= 6) { HPs.D = c[3]; HPs.E = c[4]; HPs.F = c[5]; }
            return true;
        }

        /// <summary>拟合的高程异常 ζ（正常高 = 大地高 − ζ）。</summary>
        public static double HFixCalus(HFixEnum mode, ZHDHFixPar HPs, double x, double y)
        {
            double u = (x - HPs.X0) / 1000.0, v = (y - HPs.Y0) / 1000.0;
            switch (mode)
            {
                case HFixEnum.Fixed:
                    return HPs.A;
                case HFixEnum.Plane:
                    return HPs.A + HPs.B * u + HPs.C * v;
                default:
                    return HPs.A + HPs.B * u + HPs.C * v + HPs.D * u * u + HPs.E * v * v + HPs.F * u * v;
            }
        }

        private static double Inclined(QUADATIAInclinedPar p, double x, double y)
        {
            return p.H0 + p.Kb * 1e-6 * (x - p.N0) + p.Kl * 1e-6 * (y - p.E0);
        }

        #endregion

        #region 整体转换

        private static QUADATIAEllipser Ellipser(QUADATIATempPar tempPar, int index)
        {
            if (tempPar == null || tempPar.pEllipser == null || tempPar.pEllipser.Length == 0)
                return new QUADATIAEllipser("WGS84", 6378137.0, 298.257223563);
            if (index < 0 || index >= tempPar.pEllipser.Length) index = 0;
            return tempPar.pEllipser[index];
        }

        /// <summary>
        /// 源椭球大地坐标（接收机坐标）→ 当地平面坐标与高程：基准转换、投影、平面改正、高程改正。
        /// 格网改正（PaneModel/HeightModel 3）只读了格网文件头，不作改正。
        /// </summary>
        public static void BLHtoxyh(QUADATIADatumPar datumPar, QUADATIATempPar tempPar, double B, double L, double H, ref double x, ref double y, ref double h)
        {
            QUADATIAEllipser src = Ellipser(tempPar, datumPar.SouceEllips);
            QUADATIAEllipser loc = Ellipser(tempPar, datumPar.LocalEllips);
            double b = B, l = L, hh = H;
            QUADATIAEllipser proj = src;
            if (datumPar.ConvertModel >= 1 && datumPar.ConvertModel <= 3)
            {
                double X = 0, Y = 0, Z = 0, X2, Y2, Z2;
                BtoX(src.A, src.F, B, L, H, ref X, ref Y, ref Z);
                SevenTrans(datumPar.ConvertModel, datumPar.SPs, X, Y, Z, out X2, out Y2, out Z2);
                XtoB(loc.A, loc.F, X2, Y2, Z2, ref b, ref l, ref hh);
                proj = loc;
            }
            double x0 = 0, y0 = 0;
            Btox((ProjectionEnum)datumPar.ProjModel, proj.A, proj.F, datumPar.PPs, b, l, ref hh, ref x0, ref y0, datumPar.PPs.North, datumPar.PPs.Eath);
            double px = x0, py = y0;
            switch (datumPar.PaneModel)
            {
                case 1: xtox(datumPar.FPs, ref px, ref py); break;
                case 2: xtox(datumPar.TFPs, ref px, ref py); break;
                case 4: xtox(datumPar.FFPs, ref px, ref py); break;
            }
            double ph = hh;
            switch (datumPar.HeightModel)
            {
                case 1: ph = hh - HFixCalus((HFixEnum)datumPar.HFixModel, datumPar.HPs, x0, y0); break;
                case 2: ph = hh + Inclined(datumPar.THPs, px, py); break;
                case 4: ph = hh - HFixCalus((HFixEnum)datumPar.HFixModel, datumPar.FHPs, x0, y0); break;
            }
            x = px;
            y = py;
            h = ph;
        }

        /// <summary>BLHtoxyh 的逆运算：当地平面坐标与高程 → 源椭球大地坐标。</summary>
        public static void xyhtoBLH(QUADATIADatumPar datumPar, QUADATIATempPar tempPar, double x, double y, double h, ref double B, ref double L, ref double H)
        {
            QUADATIAEllipser src = Ellipser(tempPar, datumPar.SouceEllips);
            QUADATIAEllipser loc = Ellipser(tempPar, datumPar.LocalEllips);
            double x0 = x, y0 = y;
            switch (datumPar.PaneModel)
            {
                case 1: xtoxInverse(datumPar.FPs, ref x0, ref y0); break;
                case 2: xtoxInverse(datumPar.TFPs, ref x0, ref y0); break;
                case 4: xtoxInverse(datumPar.FFPs, ref x0, ref y0); break;
            }
            double hh = h;
            switch (datumPar.HeightModel)
            {
                case 1: hh = h + HFixCalus((HFixEnum)datumPar.HFixModel, datumPar.HPs, x0, y0); break;
                case 2: hh = h - Inclined(datumPar.THPs, x, y); break;
                case 4: hh = h + HFixCalus((HFixEnum)datumPar.HFixModel, datumPar.FHPs, x0, y0); break;
            }
            bool shift = datumPar.ConvertModel >= 1 && datumPar.ConvertModel <= 3;
            QUADATIAEllipser proj = shift ? loc : src;
            double b = 0, l = 0, h2 = 0;
            xtoB((ProjectionEnum)datumPar.ProjModel, proj.A, proj.F, datumPar.PPs, x0, y0, hh, ref b, ref l, ref h2, datumPar.PPs.North, datumPar.PPs.Eath);
            if (shift)
            {
                double X2 = 0, Y2 = 0, Z2 = 0, X, Y, Z;
                BtoX(loc.A, loc.F, b, l, h2, ref X2, ref Y2, ref Z2);
                SevenTransInverse(datumPar.ConvertModel, datumPar.SPs, X2, Y2, Z2, out X, out Y, out Z);
                XtoB(src.A, src.F, X, Y, Z, ref b, ref l, ref h2);
            }
            B = b;
            L = l;
            H = h2;
        }

        #endregion

        /// <summary>
        /// 弧度转文字。type：1 十进制度 "123.456789"，2 度分秒紧凑 "123.4530"（ddd.mmss），
        /// 3 度分秒 "123°45'30.12""，其他为弧度。signed 为 false 时先把角度归算到 0~360°。
        /// </summary>
        public static string RadianStrOut(int type, double radian, bool signed)
        {
            if (double.IsNaN(radian) || double.IsInfinity(radian)) return "--";
            double deg = radian * 180.0 / System.Math.PI;
            if (!signed)
            {
                deg %= 360.0;
                if (deg < 0) deg += 360.0;
            }
            CultureInfo ci = CultureInfo.InvariantCulture;
            string sign = deg < 0 ? "-" : string.Empty;
            double ad = System.Math.Abs(deg);
            int d = (int)System.Math.Floor(ad);
            int m = (int)System.Math.Floor((ad - d) * 60);
            double s = ((ad - d) * 60 - m) * 60;
            if (s >= 59.995) { s = 0; m++; }
            if (m >= 60) { m = 0; d++; }
            switch (type)
            {
                case 1:
                    return deg.ToString("0.000000", ci);
                case 2:
                    return sign + d.ToString(ci) + "." + m.ToString("00", ci) + ((int)System.Math.Round(s * 100)).ToString("0000", ci);
                case 3:
                    return sign + d.ToString(ci) + "°" + m.ToString("00", ci) + "'" + s.ToString("00.00", ci) + "\"";
                default:
                    return radian.ToString("0.000000000", ci);
            }
        }
    }
}
