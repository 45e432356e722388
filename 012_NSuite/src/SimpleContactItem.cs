/*
 * Immutable ID/name pair: both values are fixed by the constructor, and ToString returns the name,
 * so formatting the item shows only its name.
 */
namespace NSuite
{
    /// <summary>
    /// 只含编号和名称的联系人(或分组)条目
    /// </summary>
    public class SimpleContactItem
    {
        private string m_Id;
        private string m_Name;

        public SimpleContactItem(string id, string name)
        {
            m_Id = id;
            m_Name = name;
        }

        public string Id
        {
            get { return m_Id; }
        }

        public string Name
        {
            get { return m_Name; }
        }

        public override string ToString()
        {
            return m_Name;
        }
    }
}
