using System;
using System.IO;
using System.Text;

namespace QUADATIA
{
    /// <summary>
    /// 程序目录和日志文件的简单读写
    /// </summary>
    public static class QUADATIA_IO
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// 程序所在目录，以目录分隔符结尾（如 "/opt/elvitor/" 或 "C:\ElviTor\"）
        /// </summary>
        public static string CurrentPath
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.GetDirectoryName(typeof(QUADATIA_IO).Assembly.Location);
                }
                if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    dir += Path.DirectorySeparatorChar;
                }
                return dir;
            }
        }

        /// <summary>
        /// 把文本追加到文件末尾（文件不存在时新建）。写不进去时返回 false，不抛出异常：
        /// 调用者多在异常处理里记日志，不能再因日志失败而出错。
        /// </summary>
        /// <summary>
        /// 追加文本; newLine 为 true 时在其后加换行。
        /// </summary>
        public static bool AppendStringToFile(string fileName, string text, bool newLine)
        {
            return AppendStringToFile(fileName, newLine ? text + Environment.NewLine : text);
        }

        public static bool AppendStringToFile(string fileName, string text)
        {
            try
            {
                lock (fileLock)
                {
                    File.AppendAllText(fileName, text ?? string.Empty, Encoding.UTF8);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
