/*
 * Value type for one reminder: its id key, title, content and due time.
 */
using System;

namespace NSuite.RemindManager
{
    /// <summary>
    /// 一条待提醒的任务
    /// </summary>
    public struct sTask
    {
        /// <summary>任务编号</summary>
        public string lID;
        public string strTitle;
        public string strContent;
        /// <summary>提醒时间</summary>
        public DateTime time;
    }
}
