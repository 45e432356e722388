/*
 * Presents an outgoing message as a draft by wrapping a CSmsOutbox and reading each value from it
 * on every access instead of copying it. Later changes to the wrapped message therefore show up
 * here. The constructor stores the reference without checking it, so with null every data property
 * throws a NullReferenceException.
 */
using System.Data.SqlServerCe;
using System;

namespace SMSApplication.SmsManager
{
    /// <summary>
    /// sms草稿箱
    /// </summary>
    public class CSmsDraft
    {
        CSmsOutbox smsOut;

        public CSmsDraft(CSmsOutbox sms)
        {
            this.smsOut = sms;
        }

        public string ID
        {
            get { return this.smsOut.Id; }
        }

        /// <summary>
        /// 草稿箱不绑定
        /// </summary>
        public string BoundNumber
        {
            get { return this.smsOut.receiver; }
        }
        public string LinkmanID
        {
            get { return this.smsOut.linkmanId; }
        }
        public string LinkmanName
        {
            get { return this.smsOut.linkmanName; }
        }

        public String Content
        {
            get 
            { 
                return this.smsOut.content; 
            }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            // The draft's creation time is the boundTime of the wrapped message.
            get { return this.smsOut.boundTime; }
        }
        /// <summary>
        /// message:try
        /// </summary>
        public string Receiver 
        {
            get 
            {
                string name=this.smsOut.linkmanName;
                string number=this.smsOut.receiver;
                // Uses the same name(number) form as the other boxes: name "Office" with receiver
                // "12345" gives "Office(12345)", and an empty name gives just "12345".
                if(string.IsNullOrEmpty(name))
                {
                    return number;
                }
                else
                {
                    return name+"("+number+")";
                }
                
            }
        }
        /// <summary>
        /// sms类型
        /// </summary>
        public SmsClass SmsClass 
        { 
            get { return this.smsOut.SmsClass; } 
        }

        /// <summary>
        /// 所属url为全局变量
        /// </summary>
        public string OwnerID 
        {
            get { return this.smsOut.OwnerID; }
        }

        /// <summary>
        /// Fixed values that let a bound row offer transmit and delete actions; they don't depend
        /// on the wrapped message.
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
    }
}
