using System.Windows.Forms;

namespace ElviTor
{
    /// <summary>
    /// 列表选文件的结果（与 FileDialogResult 相同的字段）。
    /// </summary>
    public class ListFileDialogResult : FileDialogResult
    {
        public ListFileDialogResult()
        {
        }

        public ListFileDialogResult(FileDialogResult r)
            : base(r.SelectedFilterText, r.SelectedFileFullPath, r.SelectedFileName, r.SelectedFilterIndex, r.IsCovered)
        {
        }
    }

    /// <summary>
    /// 只在给定文件夹（InitPath）中列出文件供打开的对话框：即 TvEnable 为 false 的 MyFileDialog，不能换到别的文件夹。
    /// </summary>
    public class MyListFileDialog : MyFileDialog
    {
        public MyListFileDialog(Control b)
            : base(b)
        {
            this.TvEnable = false;
            this.IsSave = false;
        }

        /// <summary>选中的文件；没有结果时为 null。</summary>
        public new ListFileDialogResult MyResult
        {
            get
            {
                FileDialogResult r = base.MyResult;
                return r == null ? null : new ListFileDialogResult(r);
            }
        }
    }
}
