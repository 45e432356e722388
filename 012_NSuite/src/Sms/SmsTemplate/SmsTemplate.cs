namespace NSuite.Sms.SmsTemplate
{
    /// <summary>
    /// 引入委托StringArgHandler
    /// </summary>
    public delegate void StringArgHandler(object sender, string info);
}
