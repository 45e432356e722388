namespace NSuite.Sms.SendSms
{
    /// <summary>
    /// One outgoing text message with its recipient number, contact name and contact link.
    /// </summary>
    public class SendObj
    {
        /// <summary>
        /// 电话号码（CLID）
        /// </summary>
        public string phonenumber;
        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string name;
        /// <summary>
        /// 联系人关联ID
        /// </summary>
        public string linkmanID;
        /// <summary>
        /// 发送的短信内容
        /// </summary>
        public string content;
    }
}
