using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 一个坐标系统（.dam 文件）的全部转换参数。
    /// ConvertModel：0 不做基准转换（在源椭球上投影），1 布尔莎七参数，2 三参数，3 莫洛金斯基七参数。
    /// PaneModel：0 无，1 四参数 FPs，2 带原点的平面改正 TFPs，3 平面格网，4 四参数 FFPs。
    /// HeightModel：0 无，1 高程拟合 HPs（拟合方式 HFixModel），2 倾斜平面 THPs，3 高程格网，4 高程拟合 FHPs。
    /// </summary>
    public class QUADATIADatumPar : ICloneable
    {
        public int SouceEllips;
        public int LocalEllips;
        public int ProjModel;
        public QUADATIAProjPar PPs = QUADATIAProjPar.Default;
        public int ConvertModel;
        public QUADATIASevenPar SPs;
        public int PaneModel;
        public QUADATIAFourPar FPs;
        public QUADATIAFourPar TFPs;
        public QUADATIAFourPar FFPs;
        public int HeightModel;
        public int HFixModel = 1;
        public ZHDHFixPar HPs;
        public QUADATIAInclinedPar THPs;
        public ZHDHFixPar FHPs;
        public string XYGridFile = string.Empty;
        public string XYGridFile2 = string.Empty;
        public int IsEnable2ndXYGrid;
        public string HGridFile = string.Empty;
        public ZHDBINHead pXYGrid = new ZHDBINHead();
        public ZHDBINHead pXYGrid2 = new ZHDBINHead();
        public ZHDBINHead pHFixGrid = new ZHDBINHead();
        public int processingmode;

        private const string FileHead = "[QUADATIA Datum]";

        public QUADATIADatumPar()
        {
            FPs.K = 1;
            TFPs.K = 1;
            FFPs.K = 1;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>两组参数按参数文件中的各项比较：各项的值都相同即相等。</summary>
        public static bool operator ==(QUADATIADatumPar a, QUADATIADatumPar b)
        {
            if (ReferenceEquals(a, b)) return true;
            if ((object)a == null || (object)b == null) return false;
            return a.Pairs().SequenceEqual(b.Pairs());
        }

        public static bool operator !=(QUADATIADatumPar a, QUADATIADatumPar b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as QUADATIADatumPar;
        }

        public override int GetHashCode()
        {
            return string.Join(";", Pairs()).GetHashCode();
        }

        /// <summary>
        /// 写或读参数文件。bWrite 为 true 时把参数写到 sw；为 false 时从 sr 读入参数，
        /// 文件中没有的项保持原值。文件是 "键=值" 的文本行，数值按不变区域书写，角度为弧度。
        /// </summary>
        public void DataTextOut(StreamWriter sw, StreamReader sr, bool bWrite)
        {
            if (bWrite)
            {
                sw.WriteLine(FileHead);
                foreach (KeyValuePair<string, string> kv in Pairs())
                    sw.WriteLine(kv.Key + "=" + kv.Value);
                sw.Flush();
                return;
            }

            string line;
            bool headSeen = false;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == FileHead) { headSeen = true; continue; }
                int k = line.IndexOf('=');
                if (k <= 0) continue;
                Set(line.Substring(0, k).Trim(), line.Substring(k + 1).Trim());
            }
            if (!headSeen)
                throw new InvalidDataException("Not a datum parameter file");
        }

        private List<KeyValuePair<string, string>> Pairs()
        {
            List<KeyValuePair<string, string>> p = new List<KeyValuePair<string, string>>();
            Action<string, string> add = (k, v) => p.Add(new KeyValuePair<string, string>(k, v));
            CultureInfo ci = CultureInfo.InvariantCulture;
            add("Version", "1");
            add("SouceEllips", SouceEllips.ToString(ci));
            add("LocalEllips", LocalEllips.ToString(ci));
            add("ProjModel", ProjModel.ToString(ci));
            add("PPs", PPs.ToText());
            add("ConvertModel", ConvertModel.ToString(ci));
            add("SPs", SPs.ToText());
            add("PaneModel", PaneModel.ToString(ci));
            add("FPs", FPs.ToText());
            add("TFPs", TFPs.ToText());
            add("FFPs", FFPs.ToText());
            add("HeightModel", HeightModel.ToString(ci));
            add("HFixModel", HFixModel.ToString(ci));
            add("HPs", HPs.ToText());
            add("THPs", THPs.ToText());
            add("FHPs", FHPs.ToText());
            add("XYGridFile", XYGridFile);
            add("XYGridFile2", XYGridFile2);
            add("IsEnable2ndXYGrid", IsEnable2ndXYGrid.ToString(ci));
            add("HGridFile", HGridFile);
            add("processingmode", processingmode.ToString(ci));
            return p;
        }

        private void Set(string key, string value)
        {
            switch (key)
            {
                case "SouceEllips": SouceEllips = Int(value, SouceEllips); break;
                case "LocalEllips": LocalEllips = Int(value, LocalEllips); break;
                case "ProjModel": ProjModel = Int(value, ProjModel); break;
                case "PPs": PPs.FromText(value); break;
                case "ConvertModel": ConvertModel = Int(value, ConvertModel); break;
                case "SPs": SPs.FromText(value); break;
                case "PaneModel": PaneModel = Int(value, PaneModel); break;
                case "FPs": FPs.FromText(value); break;
                case "TFPs": TFPs.FromText(value); break;
                case "FFPs": FFPs.FromText(value); break;
                case "HeightModel": HeightModel = Int(value, HeightModel); break;
                case "HFixModel": HFixModel = Int(value, HFixModel); break;
                case "HPs": HPs.FromText(value); break;
                case "THPs": THPs.FromText(value); break;
                case "FHPs": FHPs.FromText(value); break;
                case "XYGridFile": XYGridFile = value; break;
                case "XYGridFile2": XYGridFile2 = value; break;
                case "IsEnable2ndXYGrid": IsEnable2ndXYGrid = Int(value, IsEnable2ndXYGrid); break;
                case "HGridFile": HGridFile = value; break;
                case "processingmode": processingmode = Int(value, processingmode); break;
            }
        }

        private static int Int(string s, int dflt)
        {
            int v;
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : dflt;
        }
    }
}
