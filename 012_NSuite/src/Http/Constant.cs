namespace NSuite.Http
{
    /// <summary>
    /// HTTP 调用用到的提示文字
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 服务器返回 Struts 错误页时的提示
        /// </summary>
        public const string SERVER_DISABLED = "服务器暂时不可用,请稍后再试";
    }
}
