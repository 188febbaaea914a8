using System;
using QUADATIA.CommunicationLibrary;

namespace ElviTor
{
    /// <summary>
    /// 测量界面的接收机数据接收点：frmSurvey 连接接收机时把接收机消息投递到 ctl_gps_console1 的窗口，
    /// 并把时间、位置的更新挂到 ShowConsoleTime 和 Current_GetCoordinate 上；这里保存最新的时间与位置。
    /// </summary>
    internal static class frmSurveySelectLevel
    {
        /// <summary>接收机消息的目标窗口（也是数据控制台）。第一次使用时在界面线程上建立。</summary>
        public static readonly ctl_gps_Console ctl_gps_console1 = new ctl_gps_Console();

        private static DateTime consoleTime = DateTime.MinValue;
        private static GpsPoint currentPoint;

        /// <summary>最近一次收到的接收机时间。</summary>
        public static DateTime ConsoleTime
        {
            get { return consoleTime; }
        }

        /// <summary>最近一次收到的位置，还没有收到时为 null。</summary>
        public static GpsPoint CurrentPoint
        {
            get { return currentPoint; }
        }

        public static void ShowConsoleTime(DateTime time)
        {
            consoleTime = time;
        }

        public static void Current_GetCoordinate(GpsPoint point)
        {
            currentPoint = point;
        }
    }
}
