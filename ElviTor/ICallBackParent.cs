namespace ElviTor
{
    /// <summary>
    /// 功能页的宿主窗体：页面把自己不能完成的操作（如关闭接收机）交回宿主。
    /// 返回值是操作之后的状态（如接收机是否连接）。
    /// </summary>
    public interface ICallBackParent
    {
        bool CallBack();
    }
}
