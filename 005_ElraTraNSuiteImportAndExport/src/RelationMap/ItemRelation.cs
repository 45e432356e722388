/*
 * Pairs one source column with one target field. Both are fixed at construction and only readable
 * afterwards, so changing a mapping means creating a new pair, as MapManager.AddRelation does.
 */
using System;

namespace ElraTra.NSuite.ImportAndExport.RelationMap
{
    /// <summary>
    /// 一个映射关系: 数据源的一列写入目标模型的一个字段.
    /// </summary>
    public class ItemRelation
    {
        #region 自身域
        private ItemSource m_ItemSource;
        private ItemTarget m_ItemTarget;
        #endregion

        #region 构造函数
        /// <summary>
        /// Neither argument is checked for null. The references are stored as given, so later
        /// changes to the ItemSource's IsSelected flag show through this pair.
        /// </summary>
        public ItemRelation(ItemSource itemSource, ItemTarget itemTarget)
        {
            m_ItemSource = itemSource;
            m_ItemTarget = itemTarget;
        }
        #endregion

        #region 属性
        public ItemSource ItemSource
        {
            get { return m_ItemSource; }
        }

        public ItemTarget ItemTarget
        {
            get { return m_ItemTarget; }
        }
        #endregion
    }
}
