using System;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 电池状态指示器的 Voltage 值，与系统电源状态的 BatteryFlag 位相同。
    /// </summary>
    public enum GPSPowerMark
    {
        Full = 0x01,
        Low = 0x02,
        Critical = 0x04,
        ChargingAC = 0x08,
        System = 0x80,
        Unknown = 0xFF,
    }
}
