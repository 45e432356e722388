/*
 * Represents one deleted message for display. Its public fields are filled by other code, and its
 * read-only properties expose them for binding. PhoneNumber combines the contact name with the
 * number, and Revert always yields SmsBtn.Revert so each row can carry that action.
 */
using System;

namespace SMSApplication.SmsManager
{

	/// <summary>
	/// CSms_Deleted 的摘要说明。
	/// </summary>
	public class CSmsDeleted
	{
        public string smsId = string.Empty;
        public string smsContent = string.Empty;
        public string phoneNumber = string.Empty;     //接收方或发送方
        public string linkmanId = string.Empty;
        public string linkmanName = string.Empty;
        /// <summary>
        /// Has no initializer, so a time that is never set reads as DateTime.MinValue.
        /// </summary>
        public DateTime boundTime;
        public string ownerID = string.Empty;
        /// <summary>
        /// New entries default to the Normal class, and to the Sent status below, until other code
        /// sets them.
        /// </summary>
        public SmsClass smsClass = SmsClass.Normal;
        public SmsType smsType;
        public SmsStatus smsStatus = SmsStatus.Sent;
      
        public string ID
        {
            get { return this.smsId; }
        }
       
		/// <summary>
		/// message try
		/// </summary>
        public string BoundNumber
		{
            get { return this.phoneNumber; }
		}
        public string LinkmanID
        {
            get { return this.linkmanId; }
        }
        public string LinkmanName
        {
            get { return this.linkmanName; }
        }
        public String Content
        {
            get 
			{
                return this.smsContent; 
			}
        }
	
        public DateTime BoundTime
        {
            get { return this.boundTime; }
        }

        public string PhoneNumber
        {
            get 
            { 
                // With linkmanName "Office" and phoneNumber "12345" this gives "Office(12345)"; an
                // empty or null name shows the number alone.
                if(string.IsNullOrEmpty(linkmanName))
                {
                    return this.phoneNumber;
                }
                else
                {
                    return linkmanName+"("+phoneNumber+")";
                
                }
            }
        }

        public SmsClass SmsClass
        {
            get { return this.smsClass; }
        }
        public SmsType Type
        {
            get { return this.smsType; }
        }
        public SmsBtn Revert 
        {
            get
            {
                return SmsBtn.Revert;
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
