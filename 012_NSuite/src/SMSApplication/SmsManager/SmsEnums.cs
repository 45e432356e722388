namespace SMSApplication.SmsManager
{
    /// <summary>
    /// Normal through HangUp are each one higher than the same-named SmsClass member. For example,
    /// HangUp is 6 here and 5 there.
    /// </summary>
    public enum SmsSearchType
    {
        All = 0,    //全部短信
        Normal = 1, //常规短信
        Manager = 2,        //通知短信
        Abandon = 3,        //催未接短信
        Consume = 4,        //催消费短信
        Statistics = 5,     //数据统计通知
        HangUp = 6,     // 挂机短信
        Inbox = 7,      //收件箱
        Draft = 8,      //草稿箱
        Deleted = 9,    //已删除
        SetupTemplate = 10, //管理信息模板的搜索类型
    }

    /// <summary>
    /// Succeed=2 and Failed=3 match SmsSendStatus, but 0 and 1 do not. An unset field reads as
    /// Draft.
    /// </summary>
    public enum SmsStatus
    {
        Draft = 0,      //草稿态
        Sent = 1,       //已发送
        Succeed = 2,    //成功
        Failed = 3,     //失败
        Scheduler = 4,  //定时发送       
        SchedulerCanceled = 5,//定时发送取消
    }

    /// <summary>
    /// All=6 comes after the concrete classes, while SmsSearchType puts All at 0.
    /// </summary>
    public enum SmsClass
    {
        Normal = 0,     //M1 短信中心的类别，常规短信
        Manager = 1,    //M1 短信中心的类别，短信管理:通知短信
        Abandon = 2,    //M1 短信中心的类别,短信管理:催未接短信
        Consume = 3,    //M1 短信中心的类别,短信管理:催消费短信
        Statistics = 4, //M1 短信中心的类别,短信管理:数据统计通知
        HangUp = 5,     //M1 短信中心的类别,挂机短信
        All = 6,        // 添加所有类别
    }

    public enum SmsIsRead
    {
        UnRead = 0,
        Read = 1,
    }

    public enum SmsDeleted
    {
        NotDeleted = 0,
        Deleted = 1,
    }

    public enum SmsBtn
    {
        Delete = 0,     //删除
        Revert = 1,     //重发
        Reply = 2,      //回复
        Transmit = 3,   //转发
    }

}
