namespace QUADATIA.Globals
{
    /// <summary>
    /// 界面文字表: 键即为文字
    /// </summary>
    public static class Languages
    {
        public const string TargetTruckPointFileExportDialog = "Export grid shift point file";
        public const string TargetTruckPointFileImportDialog = "Import grid shift point file";

        public static string GetString(string key)
        {
            return key;
        }
    }
}
