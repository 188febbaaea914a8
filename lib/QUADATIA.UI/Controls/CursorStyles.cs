using System.Windows.Forms;
using System.Resources;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 下拉框光标样式
    /// </summary>
    public enum CursorStyles
    {
        /// <summary>
        /// 箭头
        /// </summary>
        Arrow,

        /// <summary>
        /// 三角形        
        /// </summary>
        Triangle,


    }
}
