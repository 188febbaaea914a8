namespace QUADATIA.Globals
{
    /// <summary>
    /// 界面文字表: 键即为文字
    /// </summary>
    public static class Languages
    {
        public const string TargetTruckPointFileExportDialog = "Grid Shift Point File";
        public const string TargetTruckPointFileImportDialog = "Grid Shift Point File";

        public static string GetString(string key)
        {
            return key;
        }
    }
}
