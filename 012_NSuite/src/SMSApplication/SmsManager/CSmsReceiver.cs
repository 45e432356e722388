namespace SMSApplication.SmsManager
{
    /// <summary>
    /// One recipient of a message, linked to it through smsId; the fields have no defaults and may
    /// be null.
    /// </summary>
    public class CSmsReceiver
    {
        /// <summary>
        /// 短信唯一编码
        /// </summary>
        public string smsId; //唯一ID

        public string number; //号码

        public string linkmanID; //联系人ID

        public string linkmanName; //联系人名称
    }
}
