using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using QUADATIA.Data;

namespace RoadAlgorithm
{
    /// <summary>
    /// 纵断面: 变坡点 ProfData(桩号递增), 变坡点处设二次抛物线竖曲线, 竖曲线半径 R,
    /// 切线长 T = R·|i2 - i1| / 2, 曲线上高程 = 切线高程 + sign(i2 - i1)·x² / (2R)。
    /// </summary>
    public class RoadProfile
    {
        public ProfileData[] ProfData;

        /// <summary>
        /// 读纵断面文件: 首行表头 "S,H,i1,i2,R", 其后每行一个变坡点; 读后计算坡度。
        /// 文件为 XML 时按 LandXML 的 ProfAlign 读取。
        /// </summary>
        public bool LoadFile(string path)
        {
            List<ProfileData> list = new List<ProfileData>();
            try
            {
                if (LandXml.IsXml(path))
                    return LoadLandXml(path);
                string[] lines = File.ReadAllLines(path);
                for (int i = 1; i < lines.Length; i++)
                {
                    if (lines[i].Trim().Length == 0)
                        continue;
                    string[] f = lines[i].Split(',');
                    if (f.Length < 2)
                        return false;
                    ProfileData p = new ProfileData();
                    p.S = RoadAlignment.ParseNumber(f[0]);
                    p.H = RoadAlignment.ParseNumber(f[1]);
                    if (f.Length > 2) RoadAlignment.TryParseNumber(f[2], out p.i1);
                    if (f.Length > 3) RoadAlignment.TryParseNumber(f[3], out p.i2);
                    if (f.Length > 4) RoadAlignment.TryParseNumber(f[4], out p.R);
                    list.Add(p);
                }
            }
            catch
            {
                return false;
            }
            ProfileData[] old = ProfData;
            ProfData = list.ToArray();
            if (!MakeJDData())
            {
                ProfData = old;
                return false;
            }
            return true;
        }

        private bool LoadLandXml(string path)
        {
            List<double> curveLength;
            List<ProfileData> list = LandXml.ReadProfile(path, out curveLength);
            if (list == null || list.Count < 2)
                return false;
            ProfileData[] old = ProfData;
            ProfData = list.ToArray();
            // 先按无竖曲线求坡度, 再把竖曲线长换算为半径
            for (int k = 0; k < ProfData.Length; k++)
            {
                if (curveLength[k] > 0)
                    ProfData[k].R = 0;
            }
            if (MakeJDData())
            {
                for (int k = 1; k < ProfData.Length - 1; k++)
                {
                    double di = Math.Abs(ProfData[k].i2 - ProfData[k].i1);
                    if (curveLength[k] > 0 && di > 0)
                        ProfData[k].R = curveLength[k] / di;
                }
                if (MakeJDData())
                    return true;
            }
            ProfData = old;
            return false;
        }

        /// <summary>
        /// 由相邻变坡点的桩号与高程计算各变坡点前后坡度 i1/i2。少于两点、桩号不递增或相邻竖曲线重叠时返回 false。
        /// </summary>
        public bool MakeJDData()
        {
            if (ProfData == null || ProfData.Length < 2)
                return false;
            int n = ProfData.Length;
            for (int k = 0; k < n - 1; k++)
            {
                double ds = ProfData[k + 1].S - ProfData[k].S;
                if (ds <= 0)
                    return false;
                double g = (ProfData[k + 1].H - ProfData[k].H) / ds;
                ProfData[k].i2 = g;
                ProfData[k + 1].i1 = g;
            }
            ProfData[0].i1 = ProfData[0].i2;
            ProfData[n - 1].i2 = ProfData[n - 1].i1;
            for (int k = 0; k < n - 1; k++)
            {
                if (Tangent(k) + Tangent(k + 1) > ProfData[k + 1].S - ProfData[k].S + 1e-6)
                    return false;
            }
            return true;
        }

        /// <summary>变坡点 k 的竖曲线切线长(首末点为 0)。</summary>
        public double Tangent(int k)
        {
            if (k <= 0 || k >= ProfData.Length - 1 || ProfData[k].R <= 0)
                return 0;
            return ProfData[k].R * Math.Abs(ProfData[k].i2 - ProfData[k].i1) / 2.0;
        }

        /// <summary>桩号 L 处的设计高程。L 在首末变坡点之外时按首末坡度延伸, 返回 false。</summary>
        public bool GetHeightAtL(double L, ref double h)
        {
            if (ProfData == null || ProfData.Length < 2)
                return false;
            int n = ProfData.Length;
            if (L < ProfData[0].S)
            {
                h = ProfData[0].H + ProfData[0].i2 * (L - ProfData[0].S);
                return false;
            }
            if (L > ProfData[n - 1].S)
            {
                h = ProfData[n - 1].H + ProfData[n - 1].i1 * (L - ProfData[n - 1].S);
                return false;
            }
            // 竖曲线范围内
            for (int k = 1; k < n - 1; k++)
            {
                double t = Tangent(k);
                if (t > 0 && L >= ProfData[k].S - t && L <= ProfData[k].S + t)
                {
                    double x = L - (ProfData[k].S - t);
                    double hb = ProfData[k].H - ProfData[k].i1 * t;
                    double sign = ProfData[k].i2 >= ProfData[k].i1 ? 1.0 : -1.0;
                    h = hb + ProfData[k].i1 * x + sign * x * x / (2.0 * ProfData[k].R);
                    return true;
                }
            }
            // 直坡段
            for (int k = 0; k < n - 1; k++)
            {
                if (L <= ProfData[k + 1].S)
                {
                    h = ProfData[k].H + ProfData[k].i2 * (L - ProfData[k].S);
                    return true;
                }
            }
            h = ProfData[n - 1].H;
            return true;
        }

        /// <summary>画纵断面: 地图纵轴(X)为高程, 横轴(Y)为桩号。</summary>
        public void Draw(Graphics g, ScreenPointConvertor convertor)
        {
            if (ProfData == null || ProfData.Length < 2)
                return;
            int n = ProfData.Length;
            double s0 = ProfData[0].S, s1 = ProfData[n - 1].S;
            int steps = 400;
            using (Pen pen = new Pen(Color.Blue, 2))
            using (Pen tangent = new Pen(Color.Gray, 1))
            {
                tangent.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                double px = 0, py = 0;
                for (int k = 0; k < n; k++)
                {
                    double cx = 0, cy = 0;
                    convertor.ToClientPoint(ProfData[k].H, ProfData[k].S, ref cx, ref cy);
                    if (k > 0)
                        RoadAlignment.DrawClippedLine(g, tangent, px, py, cx, cy);
                    if (Math.Abs(cx) < 1e5 && Math.Abs(cy) < 1e5)
                        g.DrawRectangle(Pens.Red, (float)cx - 3, (float)cy - 3, 6, 6);
                    px = cx; py = cy;
                }
                for (int i = 0; i <= steps; i++)
                {
                    double L = s0 + (s1 - s0) * i / steps;
                    double h = 0, cx = 0, cy = 0;
                    GetHeightAtL(L, ref h);
                    convertor.ToClientPoint(h, L, ref cx, ref cy);
                    if (i > 0)
                        RoadAlignment.DrawClippedLine(g, pen, px, py, cx, cy);
                    px = cx; py = cy;
                }
            }
        }
    }
}
