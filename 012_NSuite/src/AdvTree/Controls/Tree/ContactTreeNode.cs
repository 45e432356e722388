/*
 * A contact node for the navigation tree that carries the contact id, group id, tag type and flag,
 * next to the text and image it gets from Node. The properties are plain wrappers, so LinkmanID
 * and _Id read and write the same value.
 */
using System;
using System.Drawing;

namespace AdvTree.Controls.Tree
{
    /// <summary>
    /// 通讯录中的联系人节点, 挂在分组节点(ContactGroupTreeNode)下
    /// </summary>
    public class ContactTreeNode : Node
    {
        #region 属性声明
        /// <summary>
        /// Contact id and group id; NavigationConatact reads these fields directly when it raises
        /// ContactClicked.
        /// </summary>
        public String _Id;
        public String _Gid;
        private TagType m_TagType;
        private String m_Flag;

        /// <summary>联系人编号</summary>
        public String LinkmanID
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>所在分组的编号</summary>
        public String Gid
        {
            get { return _Gid; }
            set { _Gid = value; }
        }

        /// <summary>固定分组下的节点还是自定义分组下的节点</summary>
        public TagType TagType
        {
            get { return m_TagType; }
            set { m_TagType = value; }
        }

        /// <summary>创建者给的标记, 未分组联系人为 "1", 其余为 "0"</summary>
        public String Flag
        {
            get { return m_Flag; }
            set { m_Flag = value; }
        }
        #endregion

        /// <summary>
        /// The name goes to the Node base constructor and isSplit to the base IsSplit; the other
        /// arguments are stored as given, without checks.
        /// </summary>
        public ContactTreeNode(string name, Image image, String linkmanID, String gid, bool isSplit, TagType tagType, String flag)
            : base(name)
        {
            Image = image;
            _Id = linkmanID;
            _Gid = gid;
            IsSplit = isSplit;
            m_TagType = tagType;
            m_Flag = flag;
        }
    }
}
