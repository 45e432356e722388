namespace NSuite
{
    /// <summary>
    /// T_ConsumeRecord.IsCanceled 的取值; 只有 1 算已取消
    /// </summary>
    public enum IsCanceled
    {
        Normal = 0,
        Cancel = 1,
    }
}
