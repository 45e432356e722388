namespace NSuite
{
    /// <summary>
    /// 联系人电话的状态
    /// </summary>
    public enum CState
    {
        None,
    }
}
