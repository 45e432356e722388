/*
 * Holds one note's ID, content, type, creator, related ID, timestamps and status behind simple
 * get/set properties, and also serves as a tree node whose kind is fixed to NoteItem. Constructors
 * either fill every field from arguments or build a fresh note whose related ID is empty and whose
 * last-modified time equals its creation time. Node matching compares object identity only, and
 * the text form joins the ID and content with a tab.
 */
using System;
using System.Drawing.Design;

namespace NSuite
{
    public class NoteItemJ : INoteItemJ, INode
    {
        #region 私有变量

        private string m_ID = string.Empty;
        private string m_Content = string.Empty;
        private string m_RelatedID = string.Empty;
        private string m_NoteType = string.Empty;
        private string m_CreatorID = string.Empty;
        /// <summary>
        /// With no initializer, this stays at the DateTime default when the parameterless
        /// constructor is used.
        /// </summary>
        private DateTime m_CreatedTime;
        private DateTime m_LastModifiedTime;
        /// <summary>
        /// A plain int with no range check; 0 is what an item built without arguments reports.
        /// </summary>
        private int m_Status = 0;
        private string m_Name = string.Empty;
        /// <summary>
        /// Assigned only here and exposed through a getter alone, so every instance reports
        /// NoteItem.
        /// </summary>
        private NodeType m_NodeType = NodeType.NoteItem;
        /// <summary>
        /// Starts at -1, and no member of this class assigns it, so Index reads -1 for every
        /// instance.
        /// </summary>
        private int m_Index = -1;
        private bool m_IsExpand = false;
        #endregion

        #region 接口实现
        public string ID
        {
            get
            {
                return this.m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }

        public string Content
        {
            get
            {
                return this.m_Content;
            }
            set 
            {
                this.m_Content = value;
            }
        }

        public string RelatedID
        {
            get
            {
                return this.m_RelatedID;
            }
            set
            {
                this.m_RelatedID = value;
            }
        }

        public string NoteType
        {
            get
            {
                return this.m_NoteType;
            }
            set 
            {
                this.m_NoteType = value;
            }
        }

        public string CreatorID
        {
            get
            {
                return this.m_CreatorID;
            }
            set
            {
                this.m_CreatorID = value;
            }
        }

        public DateTime CreatedTime
        {
            get
            {
                return m_CreatedTime;
            }
            set
            {
                m_CreatedTime = value;
            }
        }

        public DateTime LastModifiedTime
        {
            get
            {
                return m_LastModifiedTime;
            }
            set
            {
                m_LastModifiedTime = value;
            }
        }

        public int Status
        {
            get 
            {
                return m_Status;
            }
            set 
            {
                m_Status = value;
            }
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set 
            {
                this.m_Name = value;
            }
        }
        public NodeType NodeType
        {
            get { return this.m_NodeType; }            
        }
        public int Index
        {
            get { 
                try {
                    return m_Index;
                }
                catch{
                    return m_Index;
                }
            }            
        }

        public bool IsExpand
        {
            get
            {
                return m_IsExpand;
            }
            set {
            }
        }

        /// <summary>
        /// Matches only the very same instance through ReferenceEquals, so a different object with
        /// identical ID and content returns false, as does null.
        /// </summary>
        public bool PredicateMatch(INode node) 
        {
            bool b = false;
            if (object.ReferenceEquals(node, this)) 
            {
                b = true;
            }
            return b;
        }

        /// <summary>
        /// For ID "n1" and content "hello", this returns "n1", a tab, then "hello"; null fields
        /// become empty text in the concatenation.
        /// </summary>
        public override string ToString() 
        {
            return this.m_ID + "\t" + this.m_Content;
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// Leaves every string field empty, the index at -1, status at 0 and both times at the
        /// DateTime default.
        /// </summary>
        public NoteItemJ()
        {
        }

        /// <summary>
        /// For a new note, the related ID is forced to empty and the last-modified time starts
        /// equal to the creation time; Name stays empty in both argument constructors.
        /// </summary>
        public NoteItemJ(string noteid, string content, DateTime createtime, string creatorid, int status, string notetype)
        {
            this.m_ID = noteid;
            this.m_Content = content;
            this.m_RelatedID = string.Empty;
            this.m_NoteType = notetype;
            this.m_CreatorID = creatorid;
            this.m_CreatedTime = createtime;
            this.m_LastModifiedTime = createtime;
            this.m_Status = status;
        }

        /// <summary>
        /// Copies each argument as given, null strings included, with no checks, so the
        /// last-modified time may differ from or precede the creation time.
        /// </summary>
        public NoteItemJ(string noteid, string content, string relatedid, string notetype, string creatorid, DateTime createtime, DateTime lastmodifiedtime, int status)
        {
            this.m_ID = noteid;
            this.m_Content = content;
            this.m_RelatedID = relatedid;
            this.m_NoteType = notetype;
            this.m_CreatorID = creatorid;
            this.m_CreatedTime = createtime;
            this.m_LastModifiedTime = lastmodifiedtime;
            this.m_Status = status;
        }
        #endregion
    }
}
