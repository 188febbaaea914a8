namespace ElviTor
{
    /// <summary>
    /// 订阅接收机数据的功能页。切换接收机后，原来的订阅指向旧接收机，
    /// 宿主窗体（frmSurvey）对每个这样的页调用 RegGps 重新订阅。
    /// </summary>
    internal interface ctlGpsBase : ElviTor.Registration.IGpsRegistration
    {
    }

    /// <summary>
    /// 可重新订阅接收机数据的测量页（ctlStakeSection）。
    /// </summary>
    internal interface IGpsRegistrable : ctlGpsBase
    {
    }

    /// <summary>
    /// 放样导航页（ctlStakePoint）：跟随接收机位置导航，切换接收机后同样要重新订阅。
    /// </summary>
    internal interface INavigationView : ctlGpsBase
    {
    }
}
