namespace QUADATIA.Global
{
    /// <summary>
    /// 全局常量
    /// </summary>
    public static class QUADATIAGlobal
    {
        /// <summary>
        /// 文件过滤器的扩展名
        /// </summary>
        public static class FileFilter
        {
            public const string Ini_file = "*.ini";
            public const string Chk_file = "*.chk";
            public const string Woc_file = "*.woc";
            public const string All_file = "*.*";
            public const string All_file_Detail = "All files (*.*)";
        }
    }
}
