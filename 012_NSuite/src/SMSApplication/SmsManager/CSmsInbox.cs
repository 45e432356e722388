/*
 * Holds one received message as public fields filled by other code, with read-only properties that
 * expose them for binding. Every string field starts as an empty string, and the Sender, Reply and
 * Delete properties shape what a list row shows.
 */
using System;
using System.Data.SqlServerCe;

namespace SMSApplication.SmsManager
{
	/// <summary>
	/// CSms_Inbox 的摘要说明。
	/// </summary>
	public class CSmsInbox
	{
        public string Id="";
		public string content="";
        public string sender ="";
        public DateTime boundTime;
        public string status="";
        public string isDeleted = "";
        public string linkmanId="";
		public string linkmanName="";
        public string ownerId = string.Empty;
        public string description="";

		public CSmsInbox()
		{
			
		}

        public string ID
        {
            get { return Id; }
        }
        
        /// <summary>
        /// Returns the raw status string; no conversion to a boolean is made.
        /// </summary>
        public string IsRead 
        {
            get { return this.status; }
        }
        
		/// <summary>
		/// message try
		/// </summary>
        public String BoundNumber
		{
			get{return sender;}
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
        /// 发送方显示信息
        /// </summary>
		public String Sender
        {
            get 
			{
                // An empty or null name shows only the sender; otherwise the result has the form
                // name(sender), for example "Office(12345)".
                if (string.IsNullOrEmpty(linkmanName))
                {
                    return this.sender;
                }
                else
                {
                    return linkmanName + "(" + sender + ")";
                }
            }
        }

        public String Content
        {
            get 
			{
                return this.content; 
			}
        }

        public DateTime ReceivedTime
        {
            get { return this.boundTime; }
        }

		public SmsBtn Reply
		{
			get 
			{
				return SmsBtn.Reply;
			}
		}

		public SmsBtn Delete
		{
			get 
			{
				return SmsBtn.Delete;
			}
		}
	}
}
