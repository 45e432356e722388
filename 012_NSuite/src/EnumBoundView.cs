namespace NSuite
{
    /// <summary>
    /// 通话模块显示的视图
    /// </summary>
    public enum EnumBoundView
    {
        Bound,
        BoundHist,
    }
}
