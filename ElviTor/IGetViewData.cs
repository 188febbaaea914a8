using System.Windows.Forms;

namespace ElviTor
{
    /// <summary>
    /// 用于获取控件对象的值
    /// </summary>
    public interface IGetViewData
    {
        /// <summary>
        /// 获取控件对象的值
        /// </summary>
        /// <returns>是否成功</returns>
        bool GetViewData();
    }
}
