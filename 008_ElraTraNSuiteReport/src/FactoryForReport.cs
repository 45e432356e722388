/*
 * Hands out report objects by query type through one process-wide instance, building each report
 * class on first request and returning the same cached object for later requests of that type.
 * GetReport checks the dictionary, adds a new statistics object if the key is absent, stores the
 * result in m_Report and returns it, so all callers asking for one type share one report instance.
 */
using System.Collections.Generic;
using ElraTra.NSuite.Common.Global;

namespace ElraTra.NSuite.Report
{
    /// <summary>
    /// 工厂生产报表的工厂(单例设计模式)
    /// </summary>
    public sealed class FactoryForReport
    {
        /// <summary>
        /// Private so the static field below is the only instance; the dictionary starts empty and
        /// fills as types are requested.
        /// </summary>
        private FactoryForReport()
        {
            m_DictionaryForReport = new Dictionary<EnumReportQueryType, IReport>();
        }

        /// <summary>
        /// Created when the type is first initialized, so Instance never returns null.
        /// </summary>
        private static FactoryForReport m_Instance = new FactoryForReport();

        /// <summary>
        /// 当前类的实例
        /// </summary>
        public static FactoryForReport Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// 根据查询类型决定查询哪种统计方式的继承自IRport的报表
        /// </summary>
        /// <returns>指定类型的报表</returns>
        public IReport GetReport(EnumReportQueryType queryType)
        {
            bool IsContain = false;
            switch (queryType)
            {
                case EnumReportQueryType.Customer:
                    //判断查询的报表是否被缓存在当前工厂中
                    IsContain = m_DictionaryForReport.ContainsKey(EnumReportQueryType.Customer);
                    // Add runs only when the key is missing, so the indexer on the next line
                    // cannot throw KeyNotFoundException.
                    if (!IsContain) m_DictionaryForReport.Add(EnumReportQueryType.Customer, new CustomerStatistics());//如果没有被缓存
                    //保存当前查询的类型
                    m_Report = m_DictionaryForReport[EnumReportQueryType.Customer];
                    break;
                case EnumReportQueryType.Product:
                    //判断查询的报表是否被缓存在当前工厂中
                    IsContain = m_DictionaryForReport.ContainsKey(EnumReportQueryType.Product);
                    if (!IsContain) m_DictionaryForReport.Add(EnumReportQueryType.Product, new ProductStatistics());//如果没有被缓存
                    //保存当前查询的类型
                    m_Report = m_DictionaryForReport[EnumReportQueryType.Product];
                    break;
                case EnumReportQueryType.Bound:
                    //判断查询的报表是否被缓存在当前工厂中
                    IsContain = m_DictionaryForReport.ContainsKey(EnumReportQueryType.Bound);
                    if (!IsContain) m_DictionaryForReport.Add(EnumReportQueryType.Bound, new BoundStatistics());//如果没有被缓存
                    //保存当前查询的类型
                    m_Report = m_DictionaryForReport[EnumReportQueryType.Bound];
                    break;
                // Any value not matched above, including Sale itself or an undefined enum value,
                // lands here and yields the cached SaleStatistics under the Sale key.
                default:
                    //判断查询的报表是否被缓存在当前工厂中
                    IsContain = m_DictionaryForReport.ContainsKey(EnumReportQueryType.Sale);
                    if (!IsContain) m_DictionaryForReport.Add(EnumReportQueryType.Sale, new SaleStatistics());//如果没有被缓存
                    //保存当前查询的类型
                    m_Report = m_DictionaryForReport[EnumReportQueryType.Sale];
                    break;
            }
            return m_Report;
        }

        /// <summary>
        /// 当前销售统计方式
        /// </summary>
        private IReport m_Report;

        /// <summary>
        /// 当前工厂所缓存的已查询过的报表集合
        /// </summary>
        private Dictionary<EnumReportQueryType, IReport> m_DictionaryForReport;
    }
}
