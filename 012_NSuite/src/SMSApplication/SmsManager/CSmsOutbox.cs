/*
 * Holds one sent or queued message as public fields filled by other code, and exposes read-only
 * properties for binding. These include the name(number) receiver text and a message count.
 * CSmsDraft wraps an instance of this class, so these fields also back draft rows.
 */
using System;
using System.Data.SqlServerCe;

namespace SMSApplication.SmsManager
{
	/// <summary>
	/// CSms_Outbox 的摘要说明。
	/// </summary>
	public class CSmsOutbox
	{
        public string Id = string.Empty;
        public string linkmanId = string.Empty;
        public string linkmanName=string.Empty;

        public string receiver = string.Empty;
        public string content = string.Empty;
        public DateTime boundTime;
        /// <summary>
        /// Has no initializer, so status is the SmsStatus value with numeric value 0 until it is
        /// set.
        /// </summary>
        public SmsStatus status;
        public SmsClass smsClass = SmsClass.Normal;
        public string description = string.Empty;
        public string orderId=string.Empty;
        public DateTime reportTime;
        public int returnCode;
        public string msgId=string.Empty;
        /// <summary>
        /// 企业，帐号，所属url为全局变量
        /// </summary>
        public string ownerID = string.Empty;
        /// <summary>
        /// 发送短信的条数
        /// </summary>
        public int count = 0;

		public CSmsOutbox()
		{
		}
		
        public string ID
        {
            get { return Id; }
        }

        public string OrderID
        {
            get { return orderId; }
        }
        /// <summary>
        /// 在界面上绑定
        /// </summary>
        public String BoundNumber
        {
            get { return receiver; }
        }
        /// <summary>
        /// 联系人ID,绑定的时候用判断
        /// </summary>
        public string LinkmanID
        {
            get { return this.linkmanId; }
        }
        
		/// <summary>
		/// 联系人名称
		/// </summary>
        public String LinkmanName
        {
            get
            {
                return this.linkmanName;
            }
        }

		/// <summary>
		/// message try
		/// </summary>
        public String Receiver
        {

            get 
			{
				// An empty name gives the bare receiver; otherwise "Office" with "12345" gives
				// "Office(12345)".
				if(String.IsNullOrEmpty(linkmanName))
				{
					return receiver;
				}
				else
				{
					return linkmanName+"("+receiver+")";
				}
			}
        }
        public DateTime SendTime 
        {
            get { return this.boundTime; }
        }

        public String Content
        {
            get 
			{
                return this.content; 
			}
        }
        
        public int Count
        {
            get
            {
                // A count of 0, the default when nothing has set it, is reported as 1, so an unset
                // count shows as one message; 3 stays 3, and a negative value passes through
                // unchanged.
                if (count == 0) return 1;
                return count;
            }
        }

        public SmsStatus Status
        {
            get { return this.status; }
        }
        public SmsClass SmsClass
        {
            get { return this.smsClass; }
        }
		

		/// <summary>
		/// Fixed button values so each bound row can offer transmit and delete.
		/// </summary>
		public SmsBtn Transmit
		{
			get 
			{
				return SmsBtn.Transmit;
			}
		}
		public SmsBtn Delete
		{
			get 
			{
				return SmsBtn.Delete;
			}
		}
        /// <summary>
        /// 所属url为全局变量
        /// </summary>
        public string OwnerID
        {
            get { return this.ownerID; }
        }
	}
}
