namespace NSuite
{
    /// <summary>
    /// 登录用户的角色, 与 ClientLoginResult.UserRole 比较
    /// </summary>
    public enum Role
    {
        Admin = 0, //管理员
        Seat = 1, //坐席
    }
}
