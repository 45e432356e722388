/*
 * Collects the consumption records for one contact and one outbound call so they can be saved
 * together. The three-argument constructor stamps a template record with the contact ID, call log
 * ID, contact name and phone number. AddConsumeRecord copies those fields onto each incoming
 * record and merges records that share a product, and DeleteConsumeRecord removes one; both keep a
 * running total in step. SaveConsumeRecord then hands every collected record to
 * ConsumeManager.AddConsumeRecord.
 */
using System;
using System.Collections.Generic;
using NSuite.SmsTemplateManage;
using NSuite.LinkmanManage;

namespace NSuite.ConsumeManage
{
    public class DataAddConsumeRecord
    {
        /// <summary>
        /// Template record: only its contact ID, call log ID, name and phone fields are read, and
        /// AddConsumeRecord stamps them onto every record it receives.
        /// </summary>
        private ConsumeRecord m_ConsumeRecord;      //消费记录对象
        private Linkman m_LinkmanInfo;                //联系人信息
        private BoundDetailInfo m_BoundDetailInfo;  //外呼日志信息
        private string m_PhoneNumber;               //电话号码
        /// <summary>
        /// Running sum of PayAmount (not ShouldPay) over records added and removed, exposed through
        /// StatisShoudPay.
        /// </summary>
        decimal statisShouldPay;                   //统计应收总额 
        /// <summary>
        /// Holds at most one entry per Products value, because AddConsumeRecord folds a duplicate
        /// into the existing entry.
        /// </summary>
        List<ConsumeRecord> m_ConsumeRecordList;    //消费记录列表


        /// <summary>
        /// Leaves the contact ID, call log ID, name and phone number unset, so records added later
        /// carry no contact.
        /// </summary>
        public DataAddConsumeRecord()
        {
            m_ConsumeRecord = new ConsumeRecord();
            m_LinkmanInfo = new Linkman();
            m_ConsumeRecordList = new List<ConsumeRecord>();
        }

        public DataAddConsumeRecord(string linkmanID, string boundLogID,string phoneNumber)
        {
            m_ConsumeRecord = new ConsumeRecord();
            m_ConsumeRecord.LinkmanID = linkmanID;
            m_ConsumeRecord.BoundLogID = boundLogID;
            // The lookup may give null; then the name stays unset and the phone number comes from
            // the argument.
            m_LinkmanInfo = LinkmanManager.GetLinkmanInfoByID(linkmanID);
            m_ConsumeRecordList = new List<ConsumeRecord>();
            // Call details are loaded only when a call log ID is given; otherwise
            // m_BoundDetailInfo stays null.
            if (!string.IsNullOrEmpty(boundLogID))
            {
                DAOForSQLServerCE.Instance.QueryBoundDetailInfoByBoundID4QuaroLix(boundLogID, out m_BoundDetailInfo);
            }

            // A non-empty phone number argument wins over the contact's own numbers. Without one,
            // the mobile number is preferred, then the landline, and if both are empty the number
            // stays null. The contact name is copied only on this branch, so passing a phone
            // number leaves LinkmanName unset.
            if (m_LinkmanInfo != null && string.IsNullOrEmpty(phoneNumber))
            {
                m_ConsumeRecord.LinkmanName = m_LinkmanInfo.Name;
                if (!string.IsNullOrEmpty(m_LinkmanInfo.MobilePhone))
                {
                    m_PhoneNumber = m_LinkmanInfo.MobilePhone;
                }
                else if (!string.IsNullOrEmpty(m_LinkmanInfo.TelePhone))
                {
                    m_PhoneNumber = m_LinkmanInfo.TelePhone;
                }
            }
            else
            {
                m_PhoneNumber = phoneNumber;
            }
            m_ConsumeRecord.PhoneNumber = m_PhoneNumber;
        }

        public string Phonenumber
        {
            get { return m_PhoneNumber; }
            set { m_PhoneNumber = value; }
        }
        public ConsumeRecord ConsumeRecord
        {
            get { return m_ConsumeRecord; }
        }
        public List<ConsumeRecord> ConsumeRecordList
        {
            get { return m_ConsumeRecordList; }
        }
        public Linkman LinkmanInfo
        {
            get { return m_LinkmanInfo; }
        }


        public decimal StatisShoudPay
        {
            get { return statisShouldPay; }
        }

        /// <summary>
        /// Sends each record with its fields unpacked. The list is not cleared, so a second call
        /// passes the same records again.
        /// </summary>
        public bool SaveConsumeRecord()
        {
            foreach(ConsumeRecord info in m_ConsumeRecordList)
            {
                ConsumeManager.AddConsumeRecord(info.LinkmanID, info.BoundLogID, info.MemberID, info.PayType,
                    info.ConsumeTime, info.ShouldPay, info.PayAmount, info.MemberPayAmount, info.MemberPayCount,
                    info.Points, info.Description, info.Products, info.Count, info.TotalAmount);
            }
            return true;
        }

        /// <summary>
        /// The incoming record's contact fields are overwritten first. Example: the list holds
        /// Products "Tea" with Count 2 and PayAmount 10; adding "Tea" with Count 1 and PayAmount 5
        /// leaves one entry with Count 3 and PayAmount 15 and raises the total by 5, and the passed
        /// object itself is not stored.
        /// </summary>
        public bool AddConsumeRecord(ConsumeRecord consumeRecord)
        {
            consumeRecord.LinkmanID = m_ConsumeRecord.LinkmanID;
            consumeRecord.BoundLogID = m_ConsumeRecord.BoundLogID;
            consumeRecord.PhoneNumber = m_ConsumeRecord.PhoneNumber;
            consumeRecord.LinkmanName = m_ConsumeRecord.LinkmanName;
            bool flag = false;
            foreach (ConsumeRecord info in m_ConsumeRecordList)
            {
                if ( info.Products.Equals(consumeRecord.Products))
                {
                    flag = true;
                    info.Count = info.Count + consumeRecord.Count;
                    info.PayAmount = info.PayAmount + consumeRecord.PayAmount;
                    info.Points = info.Points + consumeRecord.Points;
                    info.ShouldPay = info.ShouldPay + consumeRecord.ShouldPay;
                    info.MemberPayAmount = info.MemberPayAmount + consumeRecord.MemberPayAmount;
                    info.MemberPayCount = info.MemberPayCount + consumeRecord.MemberPayCount;
                    statisShouldPay += consumeRecord.PayAmount;
                }
            }
            if (!flag)
            {
                m_ConsumeRecordList.Add(consumeRecord);
                statisShouldPay += consumeRecord.PayAmount;
            }

            return true;
        }

        /// <summary>
        /// Removes only the first entry whose Products equals productName and subtracts its
        /// PayAmount from the total; returns false when nothing matches.
        /// </summary>
        public bool DeleteConsumeRecord(string productName)
        {
            foreach (ConsumeRecord info in m_ConsumeRecordList)
            {
                if (info.Products.Equals(productName))
                {
                    m_ConsumeRecordList.Remove(info);
                    statisShouldPay -= info.PayAmount;
                    // Returning straight after Remove ends the loop before the changed list's
                    // enumerator is advanced again.
                    return true;
                }
            }
            return false;
        }
    }
}
