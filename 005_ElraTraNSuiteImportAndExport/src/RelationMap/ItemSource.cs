/*
 * Describes one spreadsheet column for mapping: its header, a sample value shown to the user and
 * its position in the data row. Only the selection flag can change after construction; the other
 * values are read-only.
 */
using System;

namespace ElraTra.NSuite.ImportAndExport.RelationMap
{
    /// <summary>
    /// 数据源(Excel)的一列: 列名, 列序号及当前行的样本数据.
    /// </summary>
    public class ItemSource
    {
        #region 自身域
        /// <summary>
        /// The only mutable state in the class, changed through the IsSelected setter.
        /// </summary>
        private bool m_IsSelected;
        private string m_SourceFieldName;
        private string m_SampleData;
        /// <summary>
        /// Not checked against any row width in this class.
        /// </summary>
        private int m_SourceFieldIndex;
        #endregion

        #region 构造函数
        /// <param name="isSelected">是否已被选中(已建立映射)</param>
        /// <param name="sourceFieldName">列名</param>
        /// <param name="sampleData">样本数据</param>
        /// <param name="sourceFieldIndex">列在数据行中的序号</param>
        public ItemSource(bool isSelected, string sourceFieldName, string sampleData, int sourceFieldIndex)
        {
            m_IsSelected = isSelected;
            m_SourceFieldName = sourceFieldName;
            m_SampleData = sampleData;
            m_SourceFieldIndex = sourceFieldIndex;
        }
        #endregion

        #region 属性
        public bool IsSelected
        {
            get { return m_IsSelected; }
            set { m_IsSelected = value; }
        }

        public string SourceFieldName
        {
            get { return m_SourceFieldName; }
        }

        public string SampleData
        {
            get { return m_SampleData; }
        }

        public int SourceFieldIndex
        {
            get { return m_SourceFieldIndex; }
        }
        #endregion

        /// <summary>
        /// 列表中显示为 "列名 (样本)".
        /// </summary>
        public override string ToString()
        {
            // Falls back to the bare header when there is no sample. Header 'Phone' with sample
            // '123' shows 'Phone (123)'; with a null or empty sample it shows just 'Phone'.
            return string.IsNullOrEmpty(m_SampleData) ? m_SourceFieldName : m_SourceFieldName + " (" + m_SampleData + ")";
        }
    }
}
