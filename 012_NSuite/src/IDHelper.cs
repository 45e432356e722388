namespace NSuite
{
    /// <summary>
    /// 新记录的主键
    /// </summary>
    public static class IDHelper
    {
        /// <summary>
        /// 生成唯一键, 与 Functions.GetUniqueKey 相同
        /// </summary>
        public static string CreateUniqKey()
        {
            return Functions.GetUniqueKey();
        }
    }
}
