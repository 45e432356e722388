using System;

namespace NSuite.ConsumeManage
{
    /// <summary>
    /// 一条消费(充值、退单)记录, T_ConsumeRecord 的一行
    /// </summary>
    public class ConsumeRecord
    {
        #region 字段

        private string m_ID = string.Empty;
        private string m_LinkmanID = string.Empty;
        private string m_LinkmanName = string.Empty;
        private string m_BoundLogID = string.Empty;
        private string m_PhoneNumber = string.Empty;
        private string m_RelatedRecordID = string.Empty;
        private ConsumeType m_ConsumeType = ConsumeType.Pay;
        private PayType m_PayType = PayType.Cash;
        private DateTime m_ConsumeTime;
        private DateTime m_CancelDate;
        private bool m_IsCanceled;
        private decimal m_TotalAmount;
        private int m_Discount;
        private decimal m_ShouldPay;
        private decimal m_PayAmount;
        private int m_CashPay;
        private int m_Change;
        private int m_MemberPayAmount;
        private int m_MemberPayCount;
        private int m_Points;
        private int m_Count;
        private string m_Products = string.Empty;
        private string m_Description = string.Empty;
        private string m_PYM = string.Empty;
        private string m_FullPYM = string.Empty;

        #endregion

        #region 属性

        public string ID { get { return m_ID; } set { m_ID = value; } }
        public string LinkmanID { get { return m_LinkmanID; } set { m_LinkmanID = value; } }
        public string LinkmanName { get { return m_LinkmanName; } set { m_LinkmanName = value; } }
        public string BoundLogID { get { return m_BoundLogID; } set { m_BoundLogID = value; } }
        /// <summary>消费时的电话号码(会员号)</summary>
        public string PhoneNumber { get { return m_PhoneNumber; } set { m_PhoneNumber = value; } }
        /// <summary>会员号, 与 PhoneNumber 同一列 (MemberID)</summary>
        public string MemberID { get { return m_PhoneNumber; } }
        /// <summary>退单所对应的原消费记录</summary>
        public string RelatedRecordID { get { return m_RelatedRecordID; } set { m_RelatedRecordID = value; } }
        public ConsumeType ConsumeType { get { return m_ConsumeType; } set { m_ConsumeType = value; } }
        public PayType PayType { get { return m_PayType; } set { m_PayType = value; } }
        public DateTime ConsumeTime { get { return m_ConsumeTime; } set { m_ConsumeTime = value; } }
        public DateTime CancelDate { get { return m_CancelDate; } set { m_CancelDate = value; } }
        public bool IsCanceled { get { return m_IsCanceled; } set { m_IsCanceled = value; } }
        public decimal TotalAmount { get { return m_TotalAmount; } set { m_TotalAmount = value; } }
        public int Discount { get { return m_Discount; } set { m_Discount = value; } }
        public decimal ShouldPay { get { return m_ShouldPay; } set { m_ShouldPay = value; } }
        public decimal PayAmount { get { return m_PayAmount; } set { m_PayAmount = value; } }
        public int CashPay { get { return m_CashPay; } set { m_CashPay = value; } }
        public int Change { get { return m_Change; } set { m_Change = value; } }
        public int MemberPayAmount { get { return m_MemberPayAmount; } set { m_MemberPayAmount = value; } }
        public int MemberPayCount { get { return m_MemberPayCount; } set { m_MemberPayCount = value; } }
        public int Points { get { return m_Points; } set { m_Points = value; } }
        public int Count { get { return m_Count; } set { m_Count = value; } }
        public string Products { get { return m_Products; } set { m_Products = value; } }
        public string Description { get { return m_Description; } set { m_Description = value; } }
        public string PYM { get { return m_PYM; } set { m_PYM = value; } }
        public string FullPYM { get { return m_FullPYM; } set { m_FullPYM = value; } }

        #endregion
    }
}
