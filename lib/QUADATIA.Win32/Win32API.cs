using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace QUADATIA.Win32
{
    /// <summary>
    /// Windows CE 系统调用的托管实现。这里没有 CE 的 coredll.dll，每个调用给出能让调用者
    /// 照常运行的最朴素的托管行为：PostMessage 把消息排到界面线程上，交给 MessageFilterManager
    /// 的过滤器处理；磁盘、内存和电源信息从 .NET 取得；图标、模拟按键之类无事可做。
    /// </summary>
    public static class Win32API
    {
        /// <summary>消息过滤回调：返回 1 表示已处理，0 表示继续。</summary>
        public delegate int WndProc(IntPtr hWnd, uint msg, uint wParam, int lParam);

        public const uint WM_KEYDOWN = 0x0100;
        public const uint WM_KEYUP = 0x0101;
        public const uint WM_SYSKEYDOWN = 0x0104;
        public const uint WM_LBUTTONDOWN = 0x0201;
        public const uint WM_LBUTTONUP = 0x0202;
        public const uint WM_USER = 0x0400;
        public const int VK_NONAME = 0xFC;
        public const int INPUT_KEYBOARD = 1;

        public enum FillDirection
        {
            HORIZONTAL = 0,
            VERTICAL = 1,
        }

        /// <summary>电池状态（同 SYSTEM_POWER_STATUS_EX 的 BatteryFlag 位）</summary>
        public enum BatteryFlag : byte
        {
            High = 0x01,
            Low = 0x02,
            Critical = 0x04,
            Charging = 0x08,
            NoBattery = 0x80,
            Unknown = 0xFF,
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEM_POWER_STATUS
        {
            public byte ACLineStatus;
            public BatteryFlag BatteryFlag;
            public byte BatteryLifePercent;
            public byte Reserved1;
            public int BatteryLifeTime;
            public int BatteryFullLifeTime;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MemoryStatus
        {
            public uint Length;
            public uint MemoryLoad;
            public uint TotalPhysical;
            public uint AvailablePhysical;
            public uint TotalPageFile;
            public uint AvailablePageFile;
            public uint TotalVirtual;
            public uint AvailableVirtual;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct KEYBDINPUT
        {
            public ushort wVk;
            public ushort wScan;
            public uint dwFlags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct INPUT
        {
            public int type;
            public KEYBDINPUT ki;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FileInfomation
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        private static int lastError;
        private static readonly Dictionary<string, Mutex> mutexes = new Dictionary<string, Mutex>();
        private static readonly Dictionary<uint, string> mutexHandles = new Dictionary<uint, string>();
        private static uint nextHandle = 0x100;

        /// <summary>
        /// 把消息排到 hWnd 所属的界面线程上，在那里交给 MessageFilterManager 处理
        /// （先是 AllMessageFilter，再是该窗口的过滤器）。找不到窗口时交给任意一个打开的窗体。
        /// </summary>
        public static bool PostMessage(int hWnd, uint msg, int wParam, int lParam)
        {
            return QUADATIA.StaticMethod.MessageFilterManager.Post(new IntPtr(hWnd), msg, (uint)wParam, lParam);
        }

        public static bool PostMessage(IntPtr hWnd, uint msg, int wParam, int lParam)
        {
            return QUADATIA.StaticMethod.MessageFilterManager.Post(hWnd, msg, (uint)wParam, lParam);
        }

        public static bool PostMessage(int hWnd, int msg, int wParam, int lParam)
        {
            return PostMessage(hWnd, (uint)msg, wParam, lParam);
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            Control c = Control.FromHandle(hWnd);
            Form f = c == null ? null : c.FindForm();
            if (f == null)
            {
                return false;
            }
            f.Activate();
            return true;
        }

        public static int GetLastError()
        {
            return lastError;
        }

        /// <summary>命名互斥量（单实例检查）：已被别的实例持有时 GetLastError 返回 183。</summary>
        public static int CreateMutex(int attributes, int initialOwner, string name)
        {
            lastError = 0;
            bool created;
            Mutex m;
            try
            {
                m = new Mutex(false, "ElviTor_" + (name ?? string.Empty).Replace('\\', '_'), out created);
            }
            catch
            {
                return 0;
            }
            if (!created)
            {
                lastError = 183;
            }
            uint h = nextHandle++;
            mutexes[h.ToString()] = m;
            mutexHandles[h] = h.ToString();
            return (int)h;
        }

        public static bool CloseHandle(uint handle)
        {
            string key;
            if (mutexHandles.TryGetValue(handle, out key))
            {
                mutexHandles.Remove(handle);
                Mutex m;
                if (mutexes.TryGetValue(key, out m))
                {
                    mutexes.Remove(key);
                    m.Close();
                }
                return true;
            }
            return false;
        }

        public static bool CloseHandle(int handle)
        {
            return CloseHandle((uint)handle);
        }

        public static short GetKeyState(int key)
        {
            Keys k = (Keys)key;
            Keys mods = Control.ModifierKeys;
            bool down = (k == Keys.ControlKey && (mods & Keys.Control) != 0) ||
                (k == Keys.ShiftKey && (mods & Keys.Shift) != 0) ||
                (k == Keys.Menu && (mods & Keys.Alt) != 0);
            return (short)(down ? 0x80 : 0);
        }

        public static bool GetDiskFreeSpaceEx(string directory, out long freeBytesAvailable, out long totalBytes, out long totalFreeBytes)
        {
            freeBytesAvailable = totalBytes = totalFreeBytes = 0;
            try
            {
                string root = Path.GetPathRoot(Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory));
                DriveInfo best = null;
                string full = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    if (!d.IsReady) continue;
                    string name = d.Name;
                    if (full.StartsWith(name, StringComparison.Ordinal) && (best == null || name.Length > best.Name.Length))
                    {
                        best = d;
                    }
                }
                if (best == null)
                {
                    best = new DriveInfo(root);
                }
                freeBytesAvailable = best.AvailableFreeSpace;
                totalBytes = best.TotalSize;
                totalFreeBytes = best.TotalFreeSpace;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool GlobalMemoryStatus(out MemoryStatus status)
        {
            status = new MemoryStatus();
            status.Length = (uint)Marshal.SizeOf(typeof(MemoryStatus));
            long total = 0, free = 0;
            try
            {
                if (File.Exists("/proc/meminfo"))
                {
                    foreach (string line in File.ReadAllLines("/proc/meminfo"))
                    {
                        if (line.StartsWith("MemTotal:")) total = ParseKb(line);
                        else if (line.StartsWith("MemAvailable:")) free = ParseKb(line);
                    }
                }
            }
            catch
            {
            }
            status.TotalPhysical = (uint)System.Math.Min(total, uint.MaxValue);
            status.AvailablePhysical = (uint)System.Math.Min(free, uint.MaxValue);
            status.MemoryLoad = total > 0 ? (uint)(100 - free * 100 / total) : 0;
            return true;
        }

        private static long ParseKb(string line)
        {
            string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            long kb;
            return parts.Length > 1 && long.TryParse(parts[1], out kb) ? kb * 1024 : 0;
        }

        /// <summary>没有电池信息时报告交流供电、电量充足。</summary>
        public static bool GetSystemPowerStatus(out SYSTEM_POWER_STATUS status)
        {
            status = new SYSTEM_POWER_STATUS();
            status.ACLineStatus = 1;
            status.BatteryFlag = BatteryFlag.High;
            status.BatteryLifePercent = 100;
            status.BatteryLifeTime = -1;
            status.BatteryFullLifeTime = -1;
            return true;
        }

        public static string GetOemInfo()
        {
            return Environment.MachineName ?? string.Empty;
        }

        /// <summary>渐变填充。</summary>
        public static bool GradientFill(Graphics g, Rectangle rect, Color start, Color end, FillDirection direction)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return false;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, start, end,
                direction == FillDirection.VERTICAL ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
            {
                g.FillRectangle(brush, rect);
            }
            return true;
        }

        /// <summary>系统图标在这里取不到：返回空图标。</summary>
        public static IntPtr GetFileInfo(string path, uint attributes, ref FileInfomation info, int size, uint flags)
        {
            info.hIcon = IntPtr.Zero;
            info.szDisplayName = Path.GetFileName(path);
            return IntPtr.Zero;
        }

        public static bool DrawIconEx(IntPtr hdc, int x, int y, IntPtr hIcon, int width, int height, int step, IntPtr brush, int flags)
        {
            return hIcon != IntPtr.Zero;
        }

        public static bool DrawIconEx(IntPtr hdc, int x, int y, IntPtr hIcon, int width, int height, int step, int brush, int flags)
        {
            return hIcon != IntPtr.Zero;
        }

        /// <summary>释放 GetFileInfo 取得的图标：这里从不取得图标，空句柄无可释放。</summary>
        public static bool DestroyIcon(IntPtr hIcon)
        {
            return hIcon != IntPtr.Zero;
        }

        /// <summary>模拟按键：VK_NONAME 只用来唤醒屏幕，这里无事可做。</summary>
        public static uint SendInput(uint count, ref INPUT input, int size)
        {
            if (input.type == INPUT_KEYBOARD && input.ki.wVk != VK_NONAME)
            {
                Keys k = (Keys)input.ki.wVk;
                SendKeys.Send("{" + k.ToString().ToUpperInvariant() + "}");
            }
            return count;
        }
    }

    /// <summary>
    /// 播放提示音：wav 文件、wav 数据或流，异步播放；没有声音设备时静默。
    /// </summary>
    public static class MySoundPlayer
    {
        private static System.Media.SoundPlayer player;

        /// <summary>播放 wav 文件；成功开始播放时返回 1，否则 0。</summary>
        public static int Play(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return 0;
            }
            try
            {
                Stop();
                player = new System.Media.SoundPlayer(file);
                player.Play();
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>播放 wav 数据流；成功开始播放时返回 1，否则 0。</summary>
        public static int Play(Stream wav)
        {
            if (wav == null)
            {
                return 0;
            }
            try
            {
                Stop();
                if (wav.CanSeek)
                {
                    wav.Position = 0;
                }
                player = new System.Media.SoundPlayer(wav);
                player.Play();
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        public static int Play(byte[] wav)
        {
            if (wav == null || wav.Length == 0)
            {
                return 0;
            }
            return Play(new MemoryStream(wav));
        }

        public static void Stop()
        {
            try
            {
                if (player != null)
                {
                    player.Stop();
                    player.Dispose();
                    player = null;
                }
            }
            catch
            {
            }
        }
    }
}
