using System;

namespace ElviTor
{
    /// <summary>
    /// 外壳（shell）的文件夹与变更通知常量，以及特殊文件夹的定位。
    /// 特殊文件夹由 CSIDL 编号得到一个标识（GetPidlFromFolderID），再由标识取路径（GetPathFromPidl）；
    /// 标识即 CSIDL 编号本身，路径取自运行平台的特殊文件夹。
    /// </summary>
    public static class ShellNotifications
    {
        /// <summary>外壳变更通知的事件类型（SHChangeNotify 的 wEventId）。</summary>
        [Flags]
        public enum SHCNE : uint
        {
            SHCNE_RENAMEITEM = 0x00000001,
            SHCNE_CREATE = 0x00000002,
            SHCNE_DELETE = 0x00000004,
            SHCNE_MKDIR = 0x00000008,
            SHCNE_RMDIR = 0x00000010,
            SHCNE_MEDIAINSERTED = 0x00000020,
            SHCNE_MEDIAREMOVED = 0x00000040,
            SHCNE_DRIVEREMOVED = 0x00000080,
            SHCNE_DRIVEADD = 0x00000100,
            SHCNE_NETSHARE = 0x00000200,
            SHCNE_NETUNSHARE = 0x00000400,
            SHCNE_ATTRIBUTES = 0x00000800,
            SHCNE_UPDATEDIR = 0x00001000,
            SHCNE_UPDATEITEM = 0x00002000,
            SHCNE_SERVERDISCONNECT = 0x00004000,
            SHCNE_UPDATEIMAGE = 0x00008000,
            SHCNE_DRIVEADDGUI = 0x00010000,
            SHCNE_RENAMEFOLDER = 0x00020000,
            SHCNE_FREESPACE = 0x00040000,
            SHCNE_ASSOCCHANGED = 0x08000000,
            SHCNE_DISKEVENTS = 0x0002381F,
            SHCNE_GLOBALEVENTS = 0x0C0581E0,
            SHCNE_ALLEVENTS = 0x7FFFFFFF,
        }

        /// <summary>特殊文件夹编号。</summary>
        public enum CSIDL
        {
            CSIDL_DESKTOP = 0x0000,
            CSIDL_PROGRAMS = 0x0002,
            CSIDL_PERSONAL = 0x0005,
            CSIDL_FAVORITES = 0x0006,
            CSIDL_STARTUP = 0x0007,
            CSIDL_RECENT = 0x0008,
            CSIDL_STARTMENU = 0x000b,
            CSIDL_DESKTOPDIRECTORY = 0x0010,
            CSIDL_FONTS = 0x0014,
            CSIDL_APPDATA = 0x001a,
            CSIDL_WINDOWS = 0x0024,
            CSIDL_PROGRAM_FILES = 0x0026,
        }

        /// <summary>
        /// 特殊文件夹 folder 的标识；hwnd 不使用。
        /// </summary>
        public static IntPtr GetPidlFromFolderID(IntPtr hwnd, CSIDL folder)
        {
            // 加一，使 CSIDL_DESKTOP（0）的标识也不是 IntPtr.Zero。
            return new IntPtr((int)folder + 1);
        }

        /// <summary>
        /// 标识对应的文件夹路径；未知的标识为空串。
        /// </summary>
        public static string GetPathFromPidl(IntPtr pidl)
        {
            if (pidl == IntPtr.Zero)
            {
                return string.Empty;
            }
            CSIDL folder = (CSIDL)(pidl.ToInt32() - 1);
            Environment.SpecialFolder special;
            switch (folder)
            {
                case CSIDL.CSIDL_DESKTOP:
                case CSIDL.CSIDL_DESKTOPDIRECTORY: special = Environment.SpecialFolder.DesktopDirectory; break;
                case CSIDL.CSIDL_PROGRAMS: special = Environment.SpecialFolder.Programs; break;
                case CSIDL.CSIDL_PERSONAL: special = Environment.SpecialFolder.Personal; break;
                case CSIDL.CSIDL_FAVORITES: special = Environment.SpecialFolder.Favorites; break;
                case CSIDL.CSIDL_STARTUP: special = Environment.SpecialFolder.Startup; break;
                case CSIDL.CSIDL_RECENT: special = Environment.SpecialFolder.Recent; break;
                case CSIDL.CSIDL_STARTMENU: special = Environment.SpecialFolder.StartMenu; break;
                case CSIDL.CSIDL_FONTS: special = Environment.SpecialFolder.Fonts; break;
                case CSIDL.CSIDL_APPDATA: special = Environment.SpecialFolder.ApplicationData; break;
                case CSIDL.CSIDL_WINDOWS: special = Environment.SpecialFolder.Windows; break;
                case CSIDL.CSIDL_PROGRAM_FILES: special = Environment.SpecialFolder.ProgramFiles; break;
                default: return string.Empty;
            }
            string path = Environment.GetFolderPath(special);
            // 平台上没有该文件夹时（如某些系统没有桌面文件夹）退回到用户主目录。
            if (string.IsNullOrEmpty(path))
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            return path;
        }
    }
}
