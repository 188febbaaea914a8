namespace ElviTor
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using QUADATIA.Data;

    /// <summary>
    /// 自定义格式导出：构造时即弹出 frmCustomExport，让用户选择要导出的字段、次序、分隔符、
    /// 小数位数和角度格式，确定后把 points 逐点写成一行到 path。
    /// 字段名取自点类型的 InitialInPutList，每个字段的文本由点的 GetString 给出。
    /// 本次选择的字段按点类型（TagString）记住，下次导出同类点时作为默认。
    /// </summary>
    public class CustomOutPut<T> where T : HDPoint, new()
    {
        private static readonly Dictionary<string, List<int>> lastSelections = new Dictionary<string, List<int>>();

        private readonly IList<T> points;
        private readonly string strPath;
        private readonly Control tagBoss;
        private readonly T tempFormat = new T();
        private bool succeeded;

        public CustomOutPut(IList<T> points, string path, Control boss)
        {
            this.points = points ?? new List<T>();
            this.strPath = path;
            this.tagBoss = boss;
            this.ShowExportDialog();
        }

        /// <summary>是否已导出成功。</summary>
        public bool Succeeded
        {
            get { return succeeded; }
        }

        /// <summary>
        /// 可选的字段名：InitialInPutList 去掉首项占位的 "0" 和末尾的空串。
        /// </summary>
        private List<string> FieldNames(List<string> all)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < all.Count; i++)
            {
                if ((i == 0 && all[i] == "0") || string.IsNullOrEmpty(all[i]))
                {
                    continue;
                }
                names.Add(all[i]);
            }
            return names;
        }

        private void ShowExportDialog()
        {
            List<string> all = this.tempFormat.InitialInPutList();
            List<string> names = this.FieldNames(all);
            string tag = this.tempFormat.TagString;
            List<int> defaults;
            if (!lastSelections.TryGetValue(tag, out defaults))
            {
                // 第一次导出这种点时默认导出全部字段。
                defaults = new List<int>();
                for (int i = 0; i < names.Count; i++)
                {
                    defaults.Add(i);
                }
            }
            frmCustomExport export = new frmCustomExport(names, defaults, tag);
            if (export.ShowDialog(this.tagBoss) != DialogResult.OK)
            {
                return;
            }
            List<int> selected = new List<int>();
            List<int> columns = new List<int>();
            foreach (string name in export.ListStrForOutPut)
            {
                selected.Add(names.IndexOf(name));
                columns.Add(all.IndexOf(name));
            }
            lastSelections[tag] = selected;
            string format = CustomFormat.PrecisionFormat(export.Precision);
            string split = CustomFormat.SplitText(export.SplitChar);
            this.succeeded = this.Export(columns, split, format, export.AgType);
            MessageBox.Show(this.succeeded ? Properties.Resources.ExportSuccess : Properties.Resources.FmrCustemExport_Error2);
        }

        /// <summary>
        /// 每点一行，按 columns 的次序写出各字段，字段间用 split 分隔。
        /// </summary>
        private bool Export(List<int> columns, string split, string format, AngleType agType)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(this.strPath, false, Document.SystemEncoding))
                {
                    foreach (T pt in this.points)
                    {
                        string[] fields = new string[columns.Count];
                        for (int i = 0; i < columns.Count; i++)
                        {
                            fields[i] = columns[i] < 0 ? string.Empty : pt.GetString(columns[i], format, agType);
                        }
                        sw.WriteLine(string.Join(split, fields));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Document.EnvironmentSet.AppendLog(ex);
                return false;
            }
        }
    }

    /// <summary>
    /// 自定义导入、导出共用的格式换算。
    /// </summary>
    public static class CustomFormat
    {
        /// <summary>
        /// frmCustomExport 的精度是小数位数的文本（如 "03"），换成数值格式串（"F3"）。
        /// </summary>
        public static string PrecisionFormat(string precision)
        {
            int digits;
            if (!int.TryParse(precision, out digits) || digits < 0)
            {
                digits = 3;
            }
            return "F" + digits.ToString();
        }

        /// <summary>
        /// 分隔符：菜单项的名称（制表符、逗号、空格、分号）换成对应的字符，其余照原样使用。
        /// </summary>
        public static string SplitText(string split)
        {
            if (string.IsNullOrEmpty(split))
            {
                return "\t";
            }
            switch (split.Trim().ToLowerInvariant())
            {
                case "tab":
                case "制表符":
                case "\\t":
                    return "\t";
                case "comma":
                case "逗号":
                    return ",";
                case "space":
                case "空格":
                    return " ";
                case "semicolon":
                case "分号":
                    return ";";
            }
            return split;
        }
    }
}
