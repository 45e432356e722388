namespace NSuite
{
    /// <summary>
    /// ConfigManager 管理的配置文件种类
    /// </summary>
    public enum ConfigType
    {
        System,
        User,
        DataSyn,
        Prox,
    }
}
