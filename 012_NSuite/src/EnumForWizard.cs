namespace NSuite
{
    /// <summary>
    /// 开店向导的步骤, 数值即 ViewForWizard.StepList 的下标
    /// </summary>
    public enum EnumForWizard
    {
        ModifyPassword,
        SetupBossPhoneNumber,
        SetupProductInfo,
        SetupManagementSMS,
        SetupHangupSMS,
        ImportContact,
    }
}
