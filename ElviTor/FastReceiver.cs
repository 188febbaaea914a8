using System;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;

namespace ElviTor
{
    /// <summary>
    /// 向导中使用的接收机数据接收者：
    /// 提供消息模式下接收机投递消息的窗口（MessageForm），
    /// 保存最新的接收机时间与位置（OnTimeData / OnPositionData 挂在 Document.GpsMsg 上），
    /// 并给出屏幕的纵向缩放比例 ScaleY（按 96 DPI 为 1）。
    /// </summary>
    internal sealed class FastReceiver
    {
        private static FastReceiver instance;

        private Form messageForm;
        private DateTime lastTime = DateTime.MinValue;
        private GpsPoint lastPosition;

        private FastReceiver()
        {
        }

        /// <summary>唯一实例，第一次使用时（在界面线程上）建立。</summary>
        public static FastReceiver Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FastReceiver();
                }
                return instance;
            }
        }

        /// <summary>
        /// 接收消息的隐藏窗口；读取 Handle 即建立窗口句柄，窗口本身从不显示。
        /// </summary>
        public Form MessageForm
        {
            get
            {
                if (messageForm == null || messageForm.IsDisposed)
                {
                    messageForm = new Form();
                    messageForm.ShowInTaskbar = false;
                    messageForm.FormBorderStyle = FormBorderStyle.None;
                    messageForm.Text = "FastReceiver";
                }
                return messageForm;
            }
        }

        /// <summary>屏幕纵向缩放比例，96 DPI 时为 1。</summary>
        public float ScaleY
        {
            get { return HDFunction.HDSet.ScaleY; }
        }

        /// <summary>最近一次收到的接收机时间；还没有收到时为 DateTime.MinValue。</summary>
        public DateTime LastTime
        {
            get { return lastTime; }
        }

        /// <summary>最近一次收到的位置；还没有收到时为 null。</summary>
        public GpsPoint LastPosition
        {
            get { return lastPosition; }
        }

        public void OnTimeData(DateTime data)
        {
            lastTime = data;
        }

        public void OnPositionData(GpsPoint data)
        {
            lastPosition = data;
        }
    }
}
