namespace NSuite
{
    /// <summary>
    /// T_BoundInfo.IsRead 的取值: 0 已阅, 1 未阅 (与 BoundManager 的写法一致)
    /// </summary>
    public enum EnumReadState
    {
        Readed = 0, //已阅
        Unread = 1, //未阅
        New = 2, //新记录, 尚未标为未阅
        CallBack = 3, //已回拨
    }
}
