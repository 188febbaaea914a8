namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// CSI 主板信标接收状态（$PCSI 报文）
    /// </summary>
    public class PCSIData
    {
        /// <summary>通道：0 或 1</summary>
        public int Channel;
        /// <summary>信标频率（kHz）</summary>
        public float Frequency;
        /// <summary>跟踪方式：0 自动，1 手动，0xff 未知</summary>
        public int TrackMode;
        /// <summary>MSK 比特率</summary>
        public int MSKRate;
        /// <summary>RTCM 速率</summary>
        public string RTCMRate = string.Empty;
        /// <summary>信号强度（dBμV/m）</summary>
        public float SignalStrength;
        /// <summary>信噪比（dB）</summary>
        public float SignalNoiseRatio;
        /// <summary>报文通过率（%）</summary>
        public float MessageThroughput;
        /// <summary>信号质量</summary>
        public float Quality;
        /// <summary>信标台号</summary>
        public string StationID = string.Empty;
    }
}
