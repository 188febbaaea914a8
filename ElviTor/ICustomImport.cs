using System.Collections.Generic;
using QUADATIA.Data;

namespace ElviTor
{
    /// <summary>
    /// 可用自定义格式（CustomInPut / frmCustomImport）从文本文件读入的点。
    /// 字段编号与点的 GetString / InitialInPutList 一致。
    /// </summary>
    public interface ICustomImport
    {
        /// <summary>可读入的字段名，下标即字段编号。</summary>
        List<string> StringList { get; }

        /// <summary>文件各列依次对应的字段编号（上次导入的选择，供下次作默认）。</summary>
        List<int> ImportList { get; set; }

        /// <summary>格式文件首行的识别字样。</summary>
        string TagString { get; }

        /// <summary>由文本设置编号为 index 的字段；文本不能解析时返回 false。</summary>
        bool SetString(int index, string text, AngleType agType);
    }
}
