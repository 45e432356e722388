/*
 * Groups rows by a cell value, shown as a title row followed by member rows. Each group keeps its
 * member rows in m_Rows, which DataGridViewRowExtend.HostedGroup fills through SetMember. Setting
 * Collapsed reassigns the group to every registered row, and that setter then shows or hides the
 * row. The title reports ItemCount, which callers set; it is not counted from m_Rows. The
 * alphabetic subclass changes only how a cell value becomes a group key.
 */
using System;
using System.Collections.Generic;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 缺省大纲组：排序列上值相同的行为一组。
    /// </summary>
    public class DataGridViewRowDefaultGroup : IDataGridViewRowGroup
    {
        #region 成员变量

        private object m_Value;
        private bool m_Collapsed;
        /// <summary>
        /// Only Text reads this value, and nothing here keeps it equal to the number of rows in
        /// m_Rows.
        /// </summary>
        private int m_ItemCount;

        /// <summary>
        /// 以本组为所属组的成员行，折叠状态改变时随之显示或隐藏
        /// </summary>
        private readonly List<DataGridViewRowExtend> m_Rows = new List<DataGridViewRowExtend>();

        #endregion

        #region IDataGridViewRowGroup

        /// <summary>
        /// 组的值
        /// </summary>
        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// 组标题：值（空值显示为“(空)”）与成员数，如“北京 (3)”
        /// </summary>
        public virtual string Text
        {
            get
            {
                // Null, DBNull and values whose string form is empty all show as "(空)". A value of
                // 0 with ItemCount 2 gives "0 (2)".
                string text = (m_Value == null || m_Value == DBNull.Value || Convert.ToString(m_Value).Length == 0) ? "(空)" : Convert.ToString(m_Value);
                return string.Format("{0} ({1})", text, m_ItemCount);
            }
        }

        /// <summary>
        /// 是否折叠；改变时成员行随之隐藏或显示
        /// </summary>
        public bool Collapsed
        {
            get { return m_Collapsed; }
            set
            {
                m_Collapsed = value;
                // Reassigning HostedGroup makes each row call SetMember, which edits m_Rows, so
                // the loop walks a copy rather than the list being changed.
                foreach (DataGridViewRowExtend row in m_Rows.ToArray())
                {
                    row.HostedGroup = this;
                }
            }
        }

        /// <summary>
        /// 组内成员行数
        /// </summary>
        public int ItemCount
        {
            get { return m_ItemCount; }
            set { m_ItemCount = value; }
        }

        /// <summary>
        /// 分组键就是值本身
        /// </summary>
        public virtual object GetGroupValue(object value)
        {
            // DBNull becomes null, so both kinds of empty cell yield the same key.
            return value == DBNull.Value ? null : value;
        }

        /// <summary>
        /// 复制出同类型的新组（不带成员数与折叠状态）
        /// </summary>
        public virtual object Clone()
        {
            // The concrete type needs a public parameterless constructor. Only Value is copied, so
            // the clone starts expanded with ItemCount 0 and no member rows.
            DataGridViewRowDefaultGroup group = (DataGridViewRowDefaultGroup)Activator.CreateInstance(GetType());
            group.m_Value = m_Value;
            return group;
        }

        #endregion

        #region 成员行

        /// <summary>
        /// 登记或注销一个成员行
        /// </summary>
        internal void SetMember(DataGridViewRowExtend row, bool isMember)
        {
            // Removing first keeps a row in the list at most once; removing a row that is not
            // listed does nothing.
            m_Rows.Remove(row);
            if (isMember)
            {
                m_Rows.Add(row);
            }
        }

        #endregion
    }

    /// <summary>
    /// 按首字母分组：排序列上的文字首字符（英文转大写）相同的行为一组。
    /// </summary>
    public class DataGridViewRowAlphabeticGroup : DataGridViewRowDefaultGroup
    {
        /// <summary>
        /// 分组键为首字符的大写形式，空值或空串为空串
        /// </summary>
        public override object GetGroupValue(object value)
        {
            string text = (value == null || value == DBNull.Value) ? string.Empty : Convert.ToString(value).Trim();
            // " apple" trims to "apple" and gives "A". Null, DBNull or blank text all give the
            // empty string.
            return text.Length == 0 ? string.Empty : char.ToUpperInvariant(text[0]).ToString();
        }
    }
}
