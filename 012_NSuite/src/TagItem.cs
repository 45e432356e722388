/*
 * Mutable tag entry implementing ITagItem. It starts as a visible, unselected Person tag. ItemType
 * is fixed to Tag.
 */
namespace NSuite
{
    /// <summary>
    /// 联系人的标签(分组)
    /// </summary>
    public class TagItem : ITagItem
    {
        private string m_ID;
        private string m_Name;
        private bool m_Selected;
        private bool m_IsVisible = true;
        private FilterType m_HostType = FilterType.Person;

        public TagItem(string id, string name)
        {
            m_ID = id;
            m_Name = name;
        }

        #region ITagItem 成员

        public string ID { get { return m_ID; } set { m_ID = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public FilterType HostType { get { return m_HostType; } set { m_HostType = value; } }
        /// <summary>
        /// ItemType has no setter and always reports Tag.
        /// </summary>
        public ItemType ItemType { get { return ItemType.Tag; } }

        #endregion

        /// <summary>联系人是否属于此标签</summary>
        public bool Selected { get { return m_Selected; } set { m_Selected = value; } }

        /// <summary>标签是否显示在编辑界面中</summary>
        public bool IsVisible { get { return m_IsVisible; } set { m_IsVisible = value; } }

        /// <summary>
        /// Returns the name, so anything that formats the item shows that name.
        /// </summary>
        public override string ToString()
        {
            return m_Name;
        }
    }
}
