using System;
using System.Collections.Generic;

namespace NSuite.ConsumeManage
{
    /// <summary>
    /// 消费记录列表的数据: 按查询类别或日期从本地库读出, 可按关键字过滤
    /// </summary>
    public class ConsumeListData
    {
        private ConsumeListSearchType m_SearchType = ConsumeListSearchType.All;
        private List<ConsumeRecord> m_ConsumeRecordList;

        /// <summary>
        /// 按类别读取: 全部, 或只取消费、充值、退单之一
        /// </summary>
        public ConsumeListData(ConsumeListSearchType searchType)
        {
            m_SearchType = searchType;
            switch (searchType)
            {
                case ConsumeListSearchType.Pay:
                    m_ConsumeRecordList = ConsumeManager.GetConsumeRecordByConsumeType(ConsumeType.Pay);
                    break;
                case ConsumeListSearchType.Recharge:
                    m_ConsumeRecordList = ConsumeManager.GetConsumeRecordByConsumeType(ConsumeType.Recharge);
                    break;
                case ConsumeListSearchType.CancelPay:
                    m_ConsumeRecordList = ConsumeManager.GetConsumeRecordByConsumeType(ConsumeType.CancelPay);
                    break;
                default:
                    m_ConsumeRecordList = ConsumeManager.GetAllConsumeRecord();
                    break;
            }
            if (m_ConsumeRecordList == null)
                m_ConsumeRecordList = new List<ConsumeRecord>();
        }

        /// <summary>
        /// 读取某一天的全部记录
        /// </summary>
        public ConsumeListData(DateTime currDate)
        {
            m_SearchType = ConsumeListSearchType.All;
            m_ConsumeRecordList = ConsumeManager.GetAllConsumeRecord(currDate);
            if (m_ConsumeRecordList == null)
                m_ConsumeRecordList = new List<ConsumeRecord>();
        }

        public ConsumeListSearchType SearchType
        {
            get { return m_SearchType; }
        }

        public List<ConsumeRecord> ConsumeRecordList
        {
            get { return m_ConsumeRecordList; }
        }

        /// <summary>
        /// 客户名称、号码、拼音码、商品或备注中含有关键字(不分大小写)的记录; 空关键字返回全部
        /// </summary>
        public List<ConsumeRecord> FilterData(string filter)
        {
            if (string.IsNullOrEmpty(filter))
                return m_ConsumeRecordList;

            string key = filter.ToUpperInvariant();
            return m_ConsumeRecordList.FindAll(delegate(ConsumeRecord record)
            {
                return Contains(record.LinkmanName, key) || Contains(record.PhoneNumber, key)
                    || Contains(record.PYM, key) || Contains(record.FullPYM, key)
                    || Contains(record.Products, key) || Contains(record.Description, key);
            });
        }

        private static bool Contains(string text, string key)
        {
            return text != null && text.ToUpperInvariant().Contains(key);
        }
    }
}
