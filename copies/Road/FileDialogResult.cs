/*
 * Carries one file selection's filter text and index, full path, file name and overwrite flag as
 * public fields, set by the constructor or one by one.
 */
namespace ElviTor
{
    public class FileDialogResult
    {
        public string SelectedFilterText;

        public string SelectedFileFullPath;

        public string SelectedFileName;

        public int SelectedFilterIndex;

        public bool IsCovered;

        /// <summary>
        /// Leaves strings null, index 0 and IsCovered false until fields are set.
        /// </summary>
        public FileDialogResult() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ft">选择的文件类型</param>
        /// <param name="ffp">选择的文件全路径</param>
        /// <param name="fn">选择的文件名</param>
        /// <param name="ic">选择的文件路径是否被覆盖</param>
        /// <param name="sfi">选择的文件类型对应的Index</param>
        public FileDialogResult(string ft, string ffp, string fn, int sfi, bool ic)
        {
            // Index comes fourth and flag fifth.
            this.SelectedFilterText = ft;
            this.SelectedFileFullPath = ffp;
            this.SelectedFileName = fn;
            this.SelectedFilterIndex = sfi;
            this.IsCovered = ic;
        }
    }
}
