using System;
using System.Collections.Generic;

namespace QUADATIA.UI
{
    /// <summary>
    /// 输入辅助类（AngleInput 等）用到的格式串和正则表达式。角度框的文本固定为
    /// 符号加 DDD:MM:SS.SSSSSS。
    /// </summary>
    public static class InputResources
    {
        private static readonly Dictionary<string, string> table = new Dictionary<string, string>
        {
            { "String_Format_Int3", "000" },
            { "String_Format_Int2", "00" },
            { "String_Format_Double6", "00.000000" },
            { "String_Format_NumberZero", "0" },
            { "String_Label_Positive", "+" },
            { "String_Label_Negative", "-" },
            { "String_Label_Split", " " },
            { "String_AngleDMS", "+000:00:00.000000" },
            { "String_AngleDMS_NotExsit", "+000:00:00.000000" },
            { "String_DMSExpr", @"^(([0-2]\d\d)|(3[0-5]\d)):[0-5]\d:[0-5]\d\.\d{6}$" },
            { "String_DMSExpr2", @"^36\d" },
            { "Value_DMS_Split", "0:00:00.000000" },
        };

        /// <summary>按名取值；没有的名字返回空串。</summary>
        public static string Get(string name)
        {
            string value;
            return name != null && table.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}
