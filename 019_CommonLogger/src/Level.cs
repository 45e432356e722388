namespace CommonLogger
{
    /// <summary>
    /// 日志级别：初始化时给定的级别及以上的日志才写入文件
    /// </summary>
    public enum Level
    {
        /// <summary>
        /// Levels are compared numerically, so keep them in ascending order.
        /// </summary>
        ALL = 0,
        DEBUG = 1,
        INFO = 2,
        WARN = 3,
        ERROR = 4,
        IMPORTANT = 5,
        OFF = 6
    }
}
