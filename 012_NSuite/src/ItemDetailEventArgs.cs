/*
 * Immutable event data for a work-order detail event, holding navigation names, bound, note and
 * task item IDs and a CAssignment. Each public constructor fills only the fields for its case:
 * bound and note IDs; the full navigation set; a bound ID with an assignment; or bound and note
 * IDs with an assignment. Fields a constructor leaves unset keep string.Empty, or null for the
 * assignment, so handlers should check which values were supplied.
 */
using System;

namespace NSuite
{
    /// <summary>
    /// 工单详细情况事件参数
    /// </summary>
	public sealed class ItemDetailEventArgs : EventArgs
	{
        /// <summary>
        /// Strings start as string.Empty so unset values read as empty rather than null; a null
        /// argument passed to a constructor still replaces the default.
        /// </summary>
        private string  m_NavigatedButton   =   string.Empty;
        private string  m_NavigatedItem     =   string.Empty;
        private string  m_BoundItemID       =   string.Empty;
        private string  m_NoteItemID        =   string.Empty;
        private string  m_TaskItemID        =   string.Empty;
        /// <summary>
        /// Stays null unless one of the two constructors taking a CAssignment is used.
        /// </summary>
        private CAssignment m_CAssignment;

		
        /// <summary>
        /// 导航的Button的名称（Create，Accept，Handle，Archive）
        /// </summary>
        public string NavigatedButton
        {
            get { return m_NavigatedButton; }
        }
        /// <summary>
        /// 导航的Item名称（Create_To_Start_Acceptance，Create_To_Completed,...）
        /// </summary>
        public string NavigatedItem 
        {
            get { return m_NavigatedItem; } 
        }
        /// <summary>
        /// 绑定类型ID
        /// </summary>
        public string BoundItemID
        {
            get {   return m_BoundItemID; }
        }
        /// <summary>
        /// 笔记类型ID
        /// </summary>
        public string NoteItemID
        {
            get { return m_NoteItemID; }
        }
        /// <summary>
        /// 任务类型ID
        /// </summary>
        public string TaskItemID
        {
            get { return m_TaskItemID; }
        }
        /// <summary>
        /// 指派类型对象
        /// </summary>
        public CAssignment CAssignment
        {
            get { return m_CAssignment; }
        }

        /// <summary>
        /// Private so no instance can be built with every field left at its default.
        /// </summary>
        private ItemDetailEventArgs() {}
        

        /// <summary>
        /// 工单详细情况事件参数构造函数[用于绑定中间]
        /// </summary>
        /// <param name="boundItemID">绑定类型ID</param>
        /// <param name="noteItemID">笔记类型ID</param>
        public ItemDetailEventArgs(string boundItemID, 
                                   string noteItemID) 
        {
            // Navigation names, task ID and assignment keep their defaults here.
            m_BoundItemID = boundItemID;
            m_NoteItemID = noteItemID;
        }
        /// <summary>
        /// 工单详细情况事件参数构造函数[用于导航中间]
        /// </summary>
        /// <param name="navigatedButton"></param>
        /// <param name="navigatedItem"></param>
        /// <param name="boundItemID"></param>
        /// <param name="noteItemID"></param>
        /// <param name="taskItemID"></param>
        public ItemDetailEventArgs( string navigatedButton, 
                                    string navigatedItem, 
                                    string boundItemID, 
                                    string noteItemID,
                                    string taskItemID )
        {
            // The only constructor that sets the navigation names and the task ID; the assignment
            // stays null.
            m_NavigatedButton   =   navigatedButton;
            m_NavigatedItem     =   navigatedItem;
            m_BoundItemID       =   boundItemID;
            m_NoteItemID        =   noteItemID;
            m_TaskItemID        =   taskItemID;
        }
        /// <summary>
        /// 工单详细情况事件参数构造函数[用于绑定指派、跳转到归档列表]
        /// </summary>
        /// <param name="boundItemID">绑定类型ID</param>
        /// <param name="cAssignment">指派对象</param>
        public ItemDetailEventArgs(string boundItemID, CAssignment cAssignment)
        {
            // Note and task IDs stay empty; only the bound ID and the assignment are set.
            m_BoundItemID = boundItemID;
            m_CAssignment = cAssignment;
        }
        /// <summary>
        /// 工单详细情况事件参数构造函数[用于绑定笔记和指派]
        /// </summary>
        /// <param name="boundItemID"></param>
        /// <param name="noteItemID"></param>
        /// <param name="cAssignment"></param>
        public ItemDetailEventArgs(string boundItemID, string noteItemID, CAssignment cAssignment)
        {
            m_BoundItemID = boundItemID;
            m_NoteItemID = noteItemID;
            m_CAssignment = cAssignment;
        }
        
    }
}
