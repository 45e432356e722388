namespace NSuite
{
    /// <summary>
    /// T_SmsOutbox.Status 的取值, 数值与 SMSApplication.SmsManager.SmsStatus 相同
    /// </summary>
    public enum EnumSmsStatus
    {
        Drafts = 0, //草稿
        Outbox = 1, //已发送
        /// <summary>
        /// Same value as Outbox: the two compare equal, and 1 may print as either name.
        /// </summary>
        ConnectingServer = 1, //已提交服务器, 等状态报告
        SendBox = 2, //发送成功
        ErrorSendBox = 3, //发送失败
        Scheduler = 4, //定时待发
        Cancel = 5, //已取消
        WaitingSyncStatus = 6, //等待同步状态报告
    }
}
