namespace NSuite
{
    /// <summary>
    /// hangupSms/saveConfig.action 的返回, 只有返回码
    /// </summary>
    public class ResultForSaveConfig : ResultBase
    {
    }
}
