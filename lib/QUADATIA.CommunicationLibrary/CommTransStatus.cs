namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 通讯状态信息
    /// </summary>
    public class CommTransStatus
    {
        /// <summary>
        /// 通讯工作状态
        /// </summary>
        public enum RunStatus
        {
            /// <summary>
            /// 非工作状态
            /// </summary>
            Idle,
            /// <summary>
            /// 正在读取数据
            /// </summary>
            Reading,
            /// <summary>
            /// 正在发送数据
            /// </summary>
            Writing
        }
        /// <summary>
        /// 通讯模式
        /// </summary>
        public enum RunMode
        {
            /// <summary>
            /// 正常数据读取
            /// </summary>
            Data,
            /// <summary>
            /// 建立命令
            /// </summary>
            Command,
            /// <summary>
            /// 正在结束通讯模式
            /// </summary>
            Closing,
            /// <summary>原始数据直通：收到的字节不交给协议解析</summary>
            RAW,
            /// <summary>正在下载文件</summary>
            Download,
            /// <summary>恢复协议解析（即 Data）</summary>
            Protocol = Data
        }
        /// <summary>
        /// 当前通讯所处状态
        /// </summary>
        public RunStatus Status = RunStatus.Idle;
        /// <summary>
        /// 当前通讯模式
        /// </summary>
        public RunMode Mode = RunMode.Data;
    }
}
