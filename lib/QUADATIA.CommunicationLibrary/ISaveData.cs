namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 向导页面：按“下一步”时保存本页设置。ob 传入当前接收机，页面可换成新的接收机对象传回。
    /// 返回 false 表示本页设置不完整，向导停留在本页。
    /// 页面类实现 SaveData 接口；保存方法也叫 SaveData，成员不能与所在接口同名，
    /// 所以方法声明在 ISaveData 中，SaveData 继承它。
    /// </summary>
    public interface ISaveData
    {
        bool SaveData(ref object ob);
    }

    /// <summary>
    /// 向导页面接口（见 ISaveData）
    /// </summary>
    public interface SaveData : ISaveData
    {
    }
}
