/*
 * Event data holding a task id and a tag object. Both are fixed at construction and exposed
 * read-only, and neither is checked for null.
 */
using System;

namespace NSuite.PopUp.controls
{
    /// <summary>
    /// 来电弹屏中自动创建任务后的事件参数: 新任务的编号, Tag 为所属通话的编号
    /// </summary>
    public class AutoCreateTaskEvent : EventArgs
    {
        private string m_TaskID;
        private object m_Tag;

        public AutoCreateTaskEvent(string taskID, object tag)
        {
            m_TaskID = taskID;
            m_Tag = tag;
        }

        public string TaskID
        {
            get { return m_TaskID; }
        }

        public object Tag
        {
            get { return m_Tag; }
        }
    }
}
