namespace NSuite
{
    /// <summary>
    /// 更新老板短信的查询结果结构
    /// </summary>
    public class ResultForUpdateManagementSMS : ResultBase
    {
    }
}
