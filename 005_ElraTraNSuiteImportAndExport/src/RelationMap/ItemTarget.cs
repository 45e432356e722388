/*
 * Describes one contact-model field that a column can be mapped to: its table, its column name
 * there and the caption shown to the user. All three values are set in the constructor and never
 * change.
 */
using System;
using ElraTra.NSuite.Common.Global;

namespace ElraTra.NSuite.ImportAndExport.RelationMap
{
    /// <summary>
    /// 目标模型(联系人资料)的一个字段: 所属表, 列名及显示名称.
    /// </summary>
    public class ItemTarget
    {
        #region 自身域
        private EnumTargetTable m_TargetTable;
        private string m_TargetFieldName;
        private string m_Caption;
        #endregion

        #region 构造函数
        public ItemTarget(EnumTargetTable targetTable, string targetFieldName, string caption)
        {
            m_TargetTable = targetTable;
            m_TargetFieldName = targetFieldName;
            m_Caption = caption;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Decides which MapManager dictionary a relation lands in when this target is passed to
        /// AddRelation.
        /// </summary>
        public EnumTargetTable TargetTable
        {
            get { return m_TargetTable; }
        }

        /// <summary>
        /// 目标表中的列名, 如 LastName, Phone0.
        /// </summary>
        public string TargetFieldName
        {
            get { return m_TargetFieldName; }
        }

        /// <summary>
        /// 显示名称, 取自<see cref="DEFAULTFORIMPORTANDEXPORT"/>, 如 "姓名".
        /// </summary>
        public string Caption
        {
            get { return m_Caption; }
        }
        #endregion

        /// <summary>
        /// Returning the caption makes a list or combo box bound to ItemTarget objects display the
        /// caption.
        /// </summary>
        public override string ToString()
        {
            return m_Caption;
        }
    }
}
