using System;
using System.Runtime.InteropServices;

namespace QUADATIA
{
    /// <summary>
    /// 用接收机给出的时间校正本机时钟
    /// </summary>
    public static class QUADATIA_Time
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct Timespec
        {
            public IntPtr tv_sec;
            public IntPtr tv_nsec;
        }

        [DllImport("kernel32.dll", EntryPoint = "SetSystemTime", SetLastError = true)]
        private static extern bool Win32SetSystemTime(ref SYSTEMTIME st);

        [DllImport("libc", EntryPoint = "clock_settime", SetLastError = true)]
        private static extern int clock_settime(int clockId, ref Timespec tp);

        /// <summary>
        /// 把本机时钟设为 utcTime（UTC）。系统不允许（权限不够）时返回 false，时钟不变。
        /// </summary>
        public static bool SetSystemTime(DateTime utcTime)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
                {
                    long ticks = (utcTime - new DateTime(1970, 1, 1)).Ticks;
                    Timespec ts = new Timespec();
                    ts.tv_sec = new IntPtr(ticks / TimeSpan.TicksPerSecond);
                    ts.tv_nsec = new IntPtr((ticks % TimeSpan.TicksPerSecond) * 100);
                    // CLOCK_REALTIME = 0
                    return clock_settime(0, ref ts) == 0;
                }
                SYSTEMTIME st = new SYSTEMTIME();
                st.wYear = (ushort)utcTime.Year;
                st.wMonth = (ushort)utcTime.Month;
                st.wDayOfWeek = (ushort)utcTime.DayOfWeek;
                st.wDay = (ushort)utcTime.Day;
                st.wHour = (ushort)utcTime.Hour;
                st.wMinute = (ushort)utcTime.Minute;
                st.wSecond = (ushort)utcTime.Second;
                st.wMilliseconds = (ushort)utcTime.Millisecond;
                return Win32SetSystemTime(ref st);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
