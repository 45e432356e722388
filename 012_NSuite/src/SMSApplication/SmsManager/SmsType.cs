namespace SMSApplication.SmsManager
{
	/// <summary>
	/// These numbers differ from SmsSearchType. Inbox is 0 here and 7 there, so a plain cast
	/// mismatches.
	/// </summary>
	public enum SmsType
	{
	    Inbox = 0,    //收件箱
        Outbox = 1,   //发件箱
        Draft = 2,    //草稿箱
        Deleted = 3,  //已删除
	}
}
