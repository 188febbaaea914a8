using System;
using System.Globalization;
using System.IO;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 格网文件的文件头：范围与间隔（度）、行列数。只读文件头，格网数据本身不读。
    /// 类型：1 ZGF、2 GGF、3 BIN 为二进制头（小端：南纬、西经、纬差、经差四个 double，
    /// 行数、列数、数据类型三个 int）；4 GRD 为 Surfer 文本格网（DSAA：列行数、x 范围、y 范围）。
    /// </summary>
    public class ZHDBINHead
    {
        public string FilePath = string.Empty;
        public int Type;
        public double MinB;
        public double MinL;
        public double DB;
        public double DL;
        public int Rows;
        public int Cols;
        public int Kind;

        public double MaxB
        {
            get { return MinB + DB * (Rows - 1); }
        }

        public double MaxL
        {
            get { return MinL + DL * (Cols - 1); }
        }

        /// <summary>
        /// 读平面格网文件头。文件不存在或读不了时抛出异常（由调用者处理）。
        /// </summary>
        public static void ReadXYGridFileHead(string filePath, int type, ref ZHDBINHead head)
        {
            ZHDBINHead h = ReadHead(filePath, type);
            if (h == null)
                throw new InvalidDataException("Unknown grid file: " + filePath);
            head = h;
        }

        /// <summary>
        /// 读高程格网文件头。文件不存在时抛出异常；类型不认识或文件头不对时返回 false。
        /// </summary>
        public static bool ReadHGridFileHead(string filePath, int type, ref ZHDBINHead head)
        {
            ZHDBINHead h = ReadHead(filePath, type);
            if (h == null)
                return false;
            head = h;
            return true;
        }

        private static ZHDBINHead ReadHead(string filePath, int type)
        {
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                ZHDBINHead h = new ZHDBINHead();
                h.Type = type;
                h.FilePath = filePath;
                switch (type)
                {
                    case 1:
                    case 2:
                    case 3:
                        {
                            BinaryReader br = new BinaryReader(fs);
                            if (fs.Length < 44) return null;
                            h.MinB = br.ReadDouble();
                            h.MinL = br.ReadDouble();
                            h.DB = br.ReadDouble();
                            h.DL = br.ReadDouble();
                            h.Rows = br.ReadInt32();
                            h.Cols = br.ReadInt32();
                            h.Kind = br.ReadInt32();
                            if (h.Rows <= 0 || h.Cols <= 0 || h.DB <= 0 || h.DL <= 0) return null;
                            return h;
                        }
                    case 4:
                        {
                            StreamReader sr = new StreamReader(fs);
                            if (sr.ReadLine()?.Trim() != "DSAA") return null;
                            double[] n = Numbers(sr.ReadLine());
                            double[] xr = Numbers(sr.ReadLine());
                            double[] yr = Numbers(sr.ReadLine());
                            if (n.Length < 2 || xr.Length < 2 || yr.Length < 2 || n[0] < 2 || n[1] < 2) return null;
                            h.Cols = (int)n[0];
                            h.Rows = (int)n[1];
                            h.MinL = xr[0];
                            h.MinB = yr[0];
                            h.DL = (xr[1] - xr[0]) / (h.Cols - 1);
                            h.DB = (yr[1] - yr[0]) / (h.Rows - 1);
                            return h;
                        }
                    default:
                        return null;
                }
            }
        }

        private static double[] Numbers(string line)
        {
            if (line == null) return new double[0];
            string[] s = line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            double[] v = new double[s.Length];
            for (int i = 0; i < s.Length; i++)
                v[i] = double.Parse(s[i], CultureInfo.InvariantCulture);
            return v;
        }
    }
}
