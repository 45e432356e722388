namespace NSuite
{
    /// <summary>
    /// 联系人模块当前选中的是分组还是联系人, 以及它们的编号
    /// </summary>
    public static class LinkManFlag
    {
        /// <summary>选中的是联系人(true)还是分组(false)</summary>
        public static bool IsLinkman = false;
        /// <summary>分组编号</summary>
        public static string gid = string.Empty;
        /// <summary>联系人编号</summary>
        public static string id = string.Empty;
    }
}
