namespace NSuite
{
    /// <summary>
    /// 申请验证码的用途, 数值作为 action 参数发给服务器
    /// </summary>
    public enum EnumForGenerateVerifyCode
    {
        SetupBossPhoneNumber = 1,
        ExportContact = 2,
        SetupHangupSMS = 3,
        SetupManagementSMS = 4,
    }
}
