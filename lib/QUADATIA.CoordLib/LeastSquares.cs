using System;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 最小二乘：列先按其范数缩放，再用 Householder QR 解 min‖A·x − b‖。
    /// 列秩不足（某列在消去后近乎为零）时返回 null。
    /// </summary>
    internal static class LeastSquares
    {
        public static double[] Solve(double[,] a, double[] b)
        {
            int m = a.GetLength(0), n = a.GetLength(1);
            if (m < n) return null;
            double[,] q = (double[,])a.Clone();
            double[] y = (double[])b.Clone();
            double[] scale = new double[n];
            for (int j = 0; j < n; j++)
            {
                double s = 0;
                for (int i = 0; i < m; i++) s += q[i, j] * q[i, j];
                s = System.Math.Sqrt(s);
                if (s == 0) return null;
                scale[j] = s;
                for (int i = 0; i < m; i++) q[i, j] /= s;
            }
            double[] diag = new double[n];
            for (int k = 0; k < n; k++)
            {
                double norm = 0;
                for (int i = k; i < m; i++) norm += q[i, k] * q[i, k];
                norm = System.Math.Sqrt(norm);
                if (norm < 1e-12) return null;
                double alpha = q[k, k] > 0 ? -norm : norm;
                // v = x - alpha e1, kept in place in column k
                q[k, k] -= alpha;
                double vnorm2 = 0;
                for (int i = k; i < m; i++) vnorm2 += q[i, k] * q[i, k];
                for (int j = k + 1; j < n; j++)
                {
                    double dot = 0;
                    for (int i = k; i < m; i++) dot += q[i, k] * q[i, j];
                    double f = 2 * dot / vnorm2;
                    for (int i = k; i < m; i++) q[i, j] -= f * q[i, k];
                }
                {
                    double dot = 0;
                    for (int i = k; i < m; i++) dot += q[i, k] * y[i];
                    double f = 2 * dot / vnorm2;
                    for (int i = k; i < m; i++) y[i] -= f * q[i, k];
                }
                diag[k] = alpha;
            }
            double[] x = new double[n];
            for (int k = n - 1; k >= 0; k--)
            {
                double s = y[k];
                for (int j = k + 1; j < n; j++) s -= q[k, j] * x[j];
                x[k] = s / diag[k];
            }
            for (int j = 0; j < n; j++) x[j] /= scale[j];
            return x;
        }
    }
}
