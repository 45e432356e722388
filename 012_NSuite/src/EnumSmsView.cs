namespace NSuite
{
    /// <summary>
    /// 短信模块显示的视图
    /// </summary>
    public enum EnumSmsView
    {
        Recent,
        History,
    }
}
