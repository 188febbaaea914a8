namespace ElviTor
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public partial class CustomInPut<T>
    {
        /// <summary>
        /// 按用户选择的列与字段的对应读入 strPath：每个非空行生成一个点，各列用分隔符拆开后
        /// 依次交给 SetString；有一列不能解析（如表头行）的行整行跳过。读到至少一个点时返回 true。
        /// </summary>
        private bool ImportData()
        {
            this.readPtList.Clear();
            string split = CustomFormat.SplitText(this.splitChar);
            List<int> columns = this.tempFormat.ImportList;
            try
            {
                using (StreamReader sr = new StreamReader(this.strPath, Document.SystemEncoding))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Trim().Length == 0)
                        {
                            continue;
                        }
                        string[] fields = split == " "
                            ? line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                            : line.Split(new string[] { split }, StringSplitOptions.None);
                        T pt = new T();
                        bool ok = true;
                        for (int i = 0; i < columns.Count && i < fields.Length; i++)
                        {
                            if (columns[i] < 0)
                            {
                                continue;
                            }
                            if (!pt.SetString(columns[i], fields[i].Trim(), this._agType))
                            {
                                ok = false;
                                break;
                            }
                        }
                        if (ok)
                        {
                            this.readPtList.Add(pt);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Document.EnvironmentSet.AppendLog(ex);
                return false;
            }
            return this.readPtList.Count > 0;
        }
    }
}
