namespace NSuite
{
    /// <summary>
    /// 关闭主窗口的方式; System.config 的 CloseType 存其数值
    /// </summary>
    public enum EnumCloseType
    {
        MIN = 0, //最小化到托盘
        EXIT = 1, //退出程序
    }
}
