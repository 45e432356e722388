namespace NSuite.Login
{
    /// <summary>
    /// 企业的服务状态
    /// </summary>
    public enum OnlineStatus
    {
        /// <summary>
        /// 企业开启的情况下有效，用户状态设置为启用/不启用
        /// </summary>
        Online,
        /// <summary>
        /// 企业没有开启的情况下，用户启用/不启用默认为无权限，而且企业管理器将只读设置
        /// </summary>
        Offline
    }

    /// <summary>
    /// Values run explicitly from Biz=0 to Ult=2, and an unset field reads as Biz.
    /// </summary>
    public enum AppType
    {
        Biz = 0,        //销售坐席
        Std = 1,        //标准坐席
        Ult = 2         //超级坐席
    }

    /// <summary>
    /// Values are implicit, so an unset field reads as Normal.
    /// </summary>
    public enum LoginMode
    {
        /// <summary>
        /// 标准模式
        /// </summary>
        Normal,
        /// <summary>
        /// 高级模式
        /// </summary>
        Advanced,
        /// <summary>
        /// 管理员模式
        /// </summary>
        Admin
    }
}
