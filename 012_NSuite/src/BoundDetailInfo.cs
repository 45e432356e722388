/*
 * A plain data holder for one call and the contact, note and task linked to it. Every property
 * reads and writes its own field without checks, except MyNumber, which picks DNIS or ANI from
 * BoundType. Contact name and note text start empty, the duration starts at zero and the read
 * state starts at Readed. The other strings start null, and the deleted flags start at their
 * enum's zero value.
 */
using System;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// 通话明细: 一次通话及其关联的联系人、便笺和任务, 由 DAOForSQLServerCE 按行填写
    /// </summary>
    public class BoundDetailInfo
    {
        #region 字段

        private EnumBoundType m_BoundType;
        private string m_ContactName = string.Empty;
        /// <summary>
        /// Stored on its own; nothing here derives it from ANI, DNIS or the call direction.
        /// </summary>
        private string m_OppositeNumber;
        private string m_ANI;
        private string m_DNIS;
        private string m_OANI;
        private string m_ODNIS;
        /// <summary>
        /// The start, answer and end times are separate from BoundTimeSpan, which is set on its own
        /// and is not computed from them.
        /// </summary>
        private DateTime m_BoundStartTime;
        private DateTime m_BoundAnswerTime;
        private DateTime m_BoundEndTime;
        private TimeSpan m_BoundTimeSpan = TimeSpan.Zero;
        private string m_NoteContent = string.Empty;
        private string m_TaskTitle;
        /// <summary>
        /// Read directly by RelationFormViewEx, so the field is public.
        /// </summary>
        public string m_TaskContent;
        /// <summary>
        /// Read directly by RelationFormViewEx, so the field is public.
        /// </summary>
        public DateTime m_TaskAccomplishedTime;
        private string m_TaskStatus;
        private DateTime m_TaskEndTime;
        private string m_ContactID;
        private string m_BoundID;
        private string m_NoteID;
        private string m_TaskID;
        /// <summary>
        /// A new record counts as read unless the code that fills it sets IsRead.
        /// </summary>
        private EnumReadState m_IsRead = EnumReadState.Readed;
        private EnumIsDeleted m_IsDeletedBoundInfo;
        private EnumIsDeleted m_IsDeletedLinkMan;
        private EnumIsDeleted m_IsDeletedNote;
        private EnumIsDeleted m_IsDeletedAssignment;
        private string m_CallID;
        private string m_AccessNO;
        private string m_PYM;
        private string m_FullPYM;

        #endregion

        #region 属性

        public EnumBoundType BoundType { get { return m_BoundType; } set { m_BoundType = value; } }
        public string ContactName { get { return m_ContactName; } set { m_ContactName = value; } }
        public string OppositeNumber { get { return m_OppositeNumber; } set { m_OppositeNumber = value; } }
        public string ANI { get { return m_ANI; } set { m_ANI = value; } }
        public string DNIS { get { return m_DNIS; } set { m_DNIS = value; } }
        public string OANI { get { return m_OANI; } set { m_OANI = value; } }
        public string ODNIS { get { return m_ODNIS; } set { m_ODNIS = value; } }

        /// <summary>
        /// 本方号码: 来电(BoundType 0, 1)是被叫号码, 去电是主叫号码
        /// </summary>
        public string MyNumber
        {
            // Relies on enum order: any BoundType at or below InBoundNoAnswer counts as inbound
            // and yields DNIS, and every later value yields ANI. With ANI 1001 and DNIS 2002, an
            // InBoundNoAnswer call returns 2002.
            get { return (int)m_BoundType <= (int)EnumBoundType.InBoundNoAnswer ? m_DNIS : m_ANI; }
        }

        public DateTime BoundStartTime { get { return m_BoundStartTime; } set { m_BoundStartTime = value; } }
        public DateTime BoundAnswerTime { get { return m_BoundAnswerTime; } set { m_BoundAnswerTime = value; } }
        public DateTime BoundEndTime { get { return m_BoundEndTime; } set { m_BoundEndTime = value; } }
        public TimeSpan BoundTimeSpan { get { return m_BoundTimeSpan; } set { m_BoundTimeSpan = value; } }
        public string NoteContent { get { return m_NoteContent; } set { m_NoteContent = value; } }
        public string TaskTitle { get { return m_TaskTitle; } set { m_TaskTitle = value; } }
        /// <summary>
        /// Shares storage with the public m_TaskContent field, so direct writes to that field show
        /// up here.
        /// </summary>
        public string TaskContent { get { return m_TaskContent; } set { m_TaskContent = value; } }
        /// <summary>
        /// Wraps the public m_TaskAccomplishedTime field; if it is never set, it is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime TaskAccomplishedTime { get { return m_TaskAccomplishedTime; } set { m_TaskAccomplishedTime = value; } }
        public string TaskStatus { get { return m_TaskStatus; } set { m_TaskStatus = value; } }
        public DateTime TaskEndTime { get { return m_TaskEndTime; } set { m_TaskEndTime = value; } }
        public string ContactID { get { return m_ContactID; } set { m_ContactID = value; } }
        public string BoundID { get { return m_BoundID; } set { m_BoundID = value; } }
        public string NoteID { get { return m_NoteID; } set { m_NoteID = value; } }
        public string TaskID { get { return m_TaskID; } set { m_TaskID = value; } }
        public EnumReadState IsRead { get { return m_IsRead; } set { m_IsRead = value; } }
        /// <summary>
        /// Four separate flags, one for each record kind; nothing keeps them in step.
        /// </summary>
        public EnumIsDeleted IsDeletedBoundInfo { get { return m_IsDeletedBoundInfo; } set { m_IsDeletedBoundInfo = value; } }
        public EnumIsDeleted IsDeletedLinkMan { get { return m_IsDeletedLinkMan; } set { m_IsDeletedLinkMan = value; } }
        public EnumIsDeleted IsDeletedNote { get { return m_IsDeletedNote; } set { m_IsDeletedNote = value; } }
        public EnumIsDeleted IsDeletedAssignment { get { return m_IsDeletedAssignment; } set { m_IsDeletedAssignment = value; } }
        public string CallID { get { return m_CallID; } set { m_CallID = value; } }
        public string AccessNO { get { return m_AccessNO; } set { m_AccessNO = value; } }
        public string PYM { get { return m_PYM; } set { m_PYM = value; } }
        /// <summary>
        /// PYM and FullPYM are stored as given; nothing here computes them from ContactName.
        /// </summary>
        public string FullPYM { get { return m_FullPYM; } set { m_FullPYM = value; } }

        #endregion
    }
}
