/*
 * Keeps a list of note items and a node index built from it, one node per item in the same order.
 * Both node lists start empty, while the item list stays null until LoadItemList runs, and each
 * successful load replaces the node index.
 */
using System.Collections.Generic;

namespace NSuite
{
    /// <summary>
    /// RootGroupNote class
    /// </summary>
    public sealed class RootGroupNote : IRootGroupNote
    {
        private List<INode> m_NodeIndex = null;
        private List<INode> m_VisiableNodeIndex = null;
        /// <summary>
        /// Null until LoadItemList is called; ItemList returns it as stored.
        /// </summary>
        private List<NoteItemJ> m_ItemList = null;

        public int FirstRow = 0;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public RootGroupNote()
        {
            this.m_NodeIndex = new List<INode>();
            this.m_VisiableNodeIndex = new List<INode>();
        }
        /// <summary>
        /// NodeIndex
        /// </summary>
        public List<INode> NodeIndex
        {
            get { return this.m_NodeIndex; }
        }

        /// <summary>
        /// VisiableNodeIndex
        /// </summary>
        public List<INode> VisiableNodeIndex
        {
            get { return this.m_VisiableNodeIndex; }
        }

        public List<NoteItemJ> ItemList
        {
            get { return this.m_ItemList; }
        }
        /// <summary>
        /// LoadItemList
        /// </summary>
        /// <param name="itemList"></param>
        public bool LoadItemList(List<NoteItemJ> itemList)
        {
            bool success = false;
            try
            {
                this.m_ItemList = itemList;
                // ConvertAll builds a new list, so NodeIndex is replaced, not appended to; a null
                // itemList throws here, is caught, and yields false after m_ItemList was already
                // set.
                this.m_NodeIndex = this.m_ItemList.ConvertAll<INode>(ItemToNode);
                success = true;
            }
            catch
            {
            }
            return success;
        }

        /// <summary>
        /// ItemToNode
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public INode ItemToNode(NoteItemJ item)
        {
            // Returns the item itself as its node, so NodeIndex holds the same objects as
            // ItemList.
            return item;
        }
        
    }
}
