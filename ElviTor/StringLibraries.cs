using System.Collections.Generic;

namespace ElviTor
{
    /// <summary>
    /// 默认名称和文件名
    /// </summary>
    public static class TextLib
    {
        public const string PointFamilyName = "P";
        public const string RoadAlignment = "RoadAlignment.txt";
        public const string RoadProfile = "RoadProfile.txt";
        public const string RoadTransects = "RoadTransects.txt";
        public const string workarea = "WorkArea";
        public const string studyarea = "workarea.wka";
        public const string extstudyarea = ".wka";
    }

    /// <summary>
    /// 设计电力线表的提示文字
    /// </summary>
    public static class RNLanguage
    {
        public const string FilterNameDat = "Data files (*.dat)|*.dat";
        public const string FilterDataFiles = "Design power line file";
        public const string CreateDesignPowerLineFileSuccessful = "Design power line file created.";
        public const string CreateDesignPowerLineFileFailed = "Failed to create the design power line file.";
        public const string OpenDesignPowerLineFileFailed = "Failed to open the design power line file.";
        public const string SaveDesignPowerLineFileSuccessful = "Design power line file saved.";
        public const string SaveDesignPowerLineFileFailed = "Failed to save the design power line file.";
        public const string PowerLineEditorAdd = "Add power line";
        public const string PowerLineEditorInsert = "Insert power line";
        public const string PowerLineEditorModify = "Edit power line";
    }

    /// <summary>
    /// 删除提示文字
    /// </summary>
    public static class Language
    {
        public const string DeleteItem = "Delete ";
        public const string DeleteDesignPowerLineCaption = "Delete design power line";
    }

    /// <summary>
    /// 按键取界面文字
    /// </summary>
    public static class Lan
    {
        static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "725", "B:" }, { "726", "L:" }, { "727", "H:" },
            { "From1", "X:" }, { "To1", "Y:" }, { "Height1", "h:" },
        };

        public static string GetString(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
