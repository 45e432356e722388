/*
 * Wraps one task record (sAssignment) and exposes its fields as properties for grids and
 * comparers. Raw stored codes are turned into normalized text on the way out. Status, Type and
 * NeedRemind fall back to default codes. Flag and AccomplishedTime depend on whether the status
 * equals the Done code, and Time counts days to the end date. Enum codes are produced and compared
 * as the string of the enum member's GetHashCode().
 */
using System;
using System.Windows.Forms;
using NSuite.Sms;
using ElraTra.NSuite.Common.Global;
using ElraTra.Common.Tools;
using System.Security.Cryptography;
namespace NSuite
{
    /// <summary>
    /// 基类定义，还可以继续封装成各个具体的行类，并各自添加排序及过滤函数，包含一个具体行类集合
    /// </summary>
    public class CAssignment
    {
        /// <summary>
        /// The wrapped record; the getters read it, and the Status and Type getters also write
        /// defaults back into it.
        /// </summary>
        public sAssignment m_assign;
        

        public CAssignment(sAssignment assign)
        {
            m_assign = assign;
        }

        public String ID
        {
            get
            {
                return m_assign.id;
            }
        }


        public String Status
        {
            get
            {
                // Any status other than the Done code, null included, is overwritten with the
                // Undone code, so after the first read the stored status holds one of those two
                // codes.
                if (m_assign.status != null && m_assign.status.Equals(TaskStatus.Done.GetHashCode().ToString()))
                {
                }
                else
                {
                    m_assign.status = TaskStatus.Undone.GetHashCode().ToString();
                }
                return m_assign.status;
            }
        }

        public String Type
        {
            get
            {
                // A null or empty type is stored and returned as "0".
                if (string.IsNullOrEmpty(m_assign.type))
                {
                    m_assign.type = "0";
                }
                return m_assign.type;
            }
        }

        public String Title
        {
            get
            {
                return m_assign.title;
            }
        }

        public String Content
        {
            get
            {
                return m_assign.content;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return m_assign.startDate;
            }
           
        }

        public DateTime EndDate
        {
            get
            {
                return m_assign.endDate;
            }
        }

        public String Flag
        {
            get
            {
                // A finished task gets the TaskDone flag whatever its end date; otherwise the flag
                // comes from TaskManager.getFlag applied to the end date.
                if (m_assign.status != null && m_assign.status.Equals(TaskStatus.Done.GetHashCode().ToString()))
                {
                    return TaskFlag.TaskDone.GetHashCode().ToString();
                }
                else
                {
                    return TaskManager.getFlag(m_assign.endDate).GetHashCode().ToString();
                }
            }
        }

        /// <summary>
        /// 获得内建结构sAssignment类型的任务数据
        /// </summary>
        /// <returns></returns>
        public sAssignment GetSAssignment()
        {
            return m_assign;
        }

        public String NeedRemind
        {
            get
            {

                // Only an exact match of the Remind code yields Remind; null or any other text
                // reads as NoRemind.
                if (m_assign.needRemind != null && m_assign.needRemind.Equals(TaskNeedRemind.Remind.GetHashCode().ToString()))
                {
                    return TaskNeedRemind.Remind.GetHashCode().ToString();
                }
                else
                {
                    return TaskNeedRemind.NoRemind.GetHashCode().ToString();
                }
            }
        }

        public DateTime RemindTime
        {
            get
            {
                return m_assign.remindTime;
            }
        }

        public int Time
        {
            get
            {
                // Counts whole calendar days from today to the end date, ignoring the time of day:
                // an end date of tomorrow gives 1, today 0 and yesterday -1.
                TimeSpan ts = m_assign.endDate.Date.Subtract(DateTime.Today); 
                int dates = ts.Days;
               
                return dates;
            }
        }

        public DateTime AccomplishedTime
        {
            get
            {
                // Unfinished tasks report DateTime.MinValue instead of whatever completion time is
                // stored.
                if (m_assign.status!=null && m_assign.status.Equals(TaskStatus.Done.GetHashCode().ToString()))
                {
                    return m_assign.accomplishedTime;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            
        }

        public DateTime CreatedTime
        {
            get
            {
                return m_assign.createdTime;
            }
        }
    }
}
