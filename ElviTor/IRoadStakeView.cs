namespace ElviTor
{
    /// <summary>
    /// 道路放样页面(ctlStakeRoad): 接收 GPS 定位并检查放样精度。
    /// </summary>
    public interface IRoadStakeView
    {
        /// <summary>注册 GPS 定位消息。</summary>
        void RegGps();

        /// <summary>当前定位是否满足放样精度要求。</summary>
        bool IsToleranceChecked();
    }
}
