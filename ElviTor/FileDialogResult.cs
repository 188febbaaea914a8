namespace ElviTor
{
    /// <summary>
    /// 文件保存对话框 返回值 类
    /// </summary>
    public class FileDialogResult
    {
        /// <summary>
        /// Plain public fields with no validation; the parameterless constructor leaves strings
        /// null, the index 0 and IsCovered false.
        /// </summary>
        public string SelectedFilterText;      //选择的文件过滤器 文本形式，例如“三维线型文件(*.e3d)”
        public string SelectedFileFullPath;    //选择的文件完整路径，例如“D:\012529806876.e3d”
        public string SelectedFileName;        //选择的文件名称，例如“012529806876.e3d”
        /// <summary>
        /// Holds whatever index the caller passes; no base is enforced here.
        /// </summary>
        public int SelectedFilterIndex;        //选择的文件过滤器序号，例如 1
        public bool IsCovered;                 //如果所选文件当前已存在，该文件是否已被覆盖，true为是，false为不是。例如 true

        public FileDialogResult()
        {
        }

        /// <summary>
        /// 保存文件对话框 返回值赋值
        /// </summary>
        /// <param name="ft">选择的文件过滤器 文本形式，例如“三维线型文件(*.e3d)”</param>
        /// <param name="ffp">选择的文件完整路径，例如“D:\012529806876.e3d”</param>
        /// <param name="fn">选择的文件名称，例如“012529806876.e3d”</param>
        /// <param name="sfi">选择的文件过滤器序号，例如 1</param>
        /// <param name="ic">如果所选文件当前已存在，该文件是否已被覆盖，true为是，false为不是。例如 true</param>
        public FileDialogResult(string ft, string ffp, string fn, int sfi, bool ic)
        {
            // Values are stored exactly as given, so the name and full path are not checked to
            // match each other.
            SelectedFilterText = ft;
            SelectedFileFullPath = ffp;
            SelectedFileName = fn;
            SelectedFilterIndex = sfi;
            IsCovered = ic;
        }
    }
}
