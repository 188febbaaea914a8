using System;

namespace QUADATIA.UI
{
    /// <summary>
    /// 经度输入的固定格式：DDD:MM:SS.SSSSS 加半球字母，共 16 个字符（与 MaxLength 相同）。
    /// </summary>
    public partial class LongitudeInput
    {
        /// <summary>零经度的文本</summary>
        private const string strZeroDeg = "000:00:00.00000E";
    }
}
