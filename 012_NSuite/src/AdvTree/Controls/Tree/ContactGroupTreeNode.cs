/*
 * Holds one contact group for a tree: its tag type, display text, group id, optional image and
 * member list, all plain get/set pairs over private fields with no checks. Neither constructor
 * creates the member list, so Member stays null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace AdvTree.Controls.Tree
{
    /// <summary>
    /// 通讯录节点
    /// </summary>
    public class ContactGroupTreeNode : Node
    {
        #region 属性声明
        private DefaultContactTag m_Type;
        private String m_Text;
        private String m_Gid;
        private List<ContactTreeNode> m_Member;
        private Image _image;


        public DefaultContactTag Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public String Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        public String Gid
        {
            get { return m_Gid; }
            set { m_Gid = value; }
        }

        public List<ContactTreeNode> Member
        {
            get { return m_Member; }
            set { m_Member = value; }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }
        #endregion


        public ContactGroupTreeNode(DefaultContactTag type, string gname, String gid, Image image)
        {
            m_Type = type;
            m_Text = gname;
            m_Gid = gid;
            _image = image;
        }
        /// <summary>
        /// Leaves the image null; use the four-argument form when the group needs an icon.
        /// </summary>
        public ContactGroupTreeNode(DefaultContactTag type, string gname, String gid)
        {
            m_Type = type;
            m_Text = gname;
            m_Gid = gid;
        }
    }
}
