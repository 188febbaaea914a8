using System;

namespace ElviTor
{
    /// <summary>
    /// 道路放样的走向提示: ctlStakeRoad 每次定位后写入前进方向/距离与横向方向/距离,
    /// 按方向键时 ShowIndicator 用语音播报(Program.PlayNavigation)。
    /// </summary>
    public static class MoveIndicator
    {
        public static DIRECT ForwardDirection = DIRECT.AHEAD;
        public static double ForwardDistance;
        public static DIRECT SideDirection = DIRECT.LEFT;
        public static double SideDistance;

        public static void ShowIndicator()
        {
            Program.NavDirection1 = ForwardDirection;
            Program.NavDistance1 = Math.Abs(ForwardDistance);
            Program.NavDirection2 = SideDirection;
            Program.NavDistance2 = Math.Abs(SideDistance);
            Program.PlayNavigation();
        }
    }
}
