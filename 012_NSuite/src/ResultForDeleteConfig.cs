namespace NSuite
{
    /// <summary>
    /// hangupSms/deleteConfig.action 的返回, 只有返回码
    /// </summary>
    public class ResultForDeleteConfig : ResultBase
    {
    }
}
