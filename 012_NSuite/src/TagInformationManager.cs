/*
 * Holds the full list of available tags and the list of selected tags, which the constructor or
 * the setters supply. Each read of UnselectedTags derives the unselected tags from them, and
 * ToString returns the Id.
 */
using System;
using System.Collections.Generic;

namespace NSuite
{
    /// <summary>
    /// 标签页面需要使用的标签数据对象
    /// </summary>
    public class TagInformationManager
    {
        #region 标签信息的来源 所有标签、选择的标签、未选择的标签
        private List<TagItem> m_AllTags;
        private List<TagItem> m_SelectTags;
        private List<TagItem> m_UnselectedTags;
        #endregion
        #region Get Set
        public string Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }
        /// <summary>
        /// 全部可用的标签
        /// </summary>
        public List<TagItem> AllTags
        {
            get
            {
                return m_AllTags;
            }
            set
            {
                m_AllTags = value;
            }
        }
        /// <summary>
        /// 已选择的标签
        /// </summary>
        public List<TagItem> SelectTags
        {
            get
            {
                return m_SelectTags;
            }
            set
            {
                m_SelectTags = value;
            }
        }

        /// <summary>
        /// 未选择的可用Tags
        /// </summary>
        public List<TagItem> UnselectedTags
        {
            get
            {
                // The result is rebuilt on every get, so later changes to either list show up
                // without any other call.
                m_UnselectedTags = new List<TagItem>();
                // With no tags at all, the result is a new empty list.
                if (m_AllTags == null || m_AllTags.Count == 0) return m_UnselectedTags;
                // With nothing selected, the m_AllTags list itself is returned, not a copy.
                if (m_SelectTags == null || m_SelectTags.Count == 0) return m_AllTags;
                foreach (TagItem def in m_AllTags)
                {
                    // Uses List.Contains, so membership depends on TagItem's Equals. For example,
                    // all [A, B, C] with [B] selected gives [A, C].
                    if (!m_SelectTags.Contains(def))
                    {
                        m_UnselectedTags.Add(def);
                    }
                }
                return m_UnselectedTags;
            }
        }
        #endregion
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="alltags">包含所有标签</param>
        /// <param name="selecttags">已选择标签的列表</param>
        public TagInformationManager(List<TagItem> alltags,List<TagItem>selecttags)
        {
           AllTags=alltags ;
           SelectTags=selecttags ;
        }
        #region 属性、方法
        /// <summary>
        /// Starts empty, so ToString returns an empty string until Id is set.
        /// </summary>
        private string m_Id = string.Empty;
        public override string ToString()
        {
            return m_Id ;
        }
        #endregion
    }
}
