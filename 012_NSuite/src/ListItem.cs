/*
 * Holds a value and its display text for one entry in a search box's list, showing the text and
 * comparing entries by value alone.
 */
using System;

namespace NSuite
{
    /// <summary>
    /// 搜索框中所使用的列表项
    /// </summary>
    class ListItem
    {
        #region 成员

        //分组值
        public string Value
        {
            get
            {
                return m_sValue;
            }
        }

        //分组名称
        public string Text
        {
            get
            {
                return m_sText;
            }
        }

        private string m_sValue = string.Empty;
        private string m_sText = string.Empty;
        #endregion

        #region 构造/析构函数

        public ListItem(string value, string text)
        {
            m_sValue = value;
            m_sText = text;
        }
        #endregion

        #region 基类方法重写

        /// <summary>
        /// Controls that display items through ToString show the text, not the value.
        /// </summary>
        public override string ToString()
        {
            return m_sText;
        }

        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so a ListItem never equals an instance of a
            // derived type.
            if (obj != null && GetType().Equals(obj.GetType()))
            {
                ListItem li = (ListItem)obj;

                // Text is ignored, so items with the same value but different text are equal.
                return m_sValue.Equals(li.Value);
            }
            else
                return false;
        }

        public override int GetHashCode()
        {
            // Hashes only the value so it agrees with Equals; a null value makes this and Equals
            // throw.
            return m_sValue.GetHashCode();
        }
        #endregion
    }
}
