namespace NSuite
{
    /// <summary>
    /// HTTP 请求是否经代理发出
    /// </summary>
    public enum EnumHttpMode
    {
        Direct = 0, //直接连接
        Proxy = 1, //经代理
    }
}
