namespace NSuite.Sms.SendSms
{
    
    /// <summary>
    /// 定义发送短信的类型结构体
    /// <remarks>
    /// 发送短信的类型：分为立刻发送和挂机时发送两种发送类型
    /// </remarks>
    /// </summary>
    public enum SmsSendType
    {
        /// <summary>
        /// Immediately is 0, so an unset send type means sending at once.
        /// </summary>
        Immediately = 0,
        FinishCall = 1,
    }

    /// <summary>
    /// 定义发送短信的状态结构体
    /// </summary>
    public enum SmsSendStatus
    {
        /// <summary>
        ///准备状态
        /// </summary>
        Preparing =0,
        /// <summary>
        ///正在发送状态
        /// </summary>
        Sending =1,
        /// <summary>
        ///成功状态
        /// </summary>
        Success =2,
        /// <summary>
        ///失败状态
        /// </summary>
        Failed =3,
    }  
}
