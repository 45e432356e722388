/*
 * Edits one task's end date and reminder. A factory builds the form, and loadData copies the task
 * into the controls. On Confirm the controls are written back, ResolveBoundTask may swap in an
 * already stored task, and then the task is added if it has no id or updated if it does. Clear
 * deletes the task. Both paths end in OnTaskEvent and Close, and only an auto-create add also
 * raises TaskEvent2.
 */
using System;
using System.Windows.Forms;
using NSuite.PopUp.controls;

namespace NSuite.Task
{
    /// <summary>
    /// 为任务自定义截止日期与提醒时间的小窗口。保存时更新任务(任务尚不存在时新建)，
    /// 清除时删除任务；之后引发 TaskEvent。自动创建模式(来电弹屏)下新建任务后引发 TaskEvent2，
    /// 其 Tag 为通话编号。Tag 为 sMenuParam 时随 TaskEventArgs 交回调用方。
    /// </summary>
    public partial class AddRemindForm : ViewForDialog
    {
        #region 事件

        /// <summary>
        /// 任务保存或删除后引发
        /// </summary>
        public event EventHandler<TaskEventArgs> TaskEvent;

        /// <summary>
        /// 自动创建模式下新建任务后引发
        /// </summary>
        public event EventHandler<AutoCreateTaskEvent> TaskEvent2;

        #endregion

        #region 成员变量

        /// <summary>
        /// 正在设置的任务
        /// </summary>
        private sAssignment m_Assignment;

        /// <summary>
        /// 是否为来电弹屏的自动创建模式
        /// </summary>
        private bool m_IsAutoCreate = false;

        #endregion

        #region 构造函数

        /// <summary>
        /// The constructor is private, so forms come only from the factories below.
        /// </summary>
        private AddRemindForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 新的设置窗口，调用方随后 loadData
        /// </summary>
        public static AddRemindForm GetAddRemind()
        {
            return new AddRemindForm();
        }

        /// <summary>
        /// 设置已有任务的窗口
        /// </summary>
        /// <param name="isDefaultToSetRemind">是否默认勾选提醒</param>
        /// <param name="assignment">任务</param>
        public static AddRemindForm GetAddRemind(bool isDefaultToSetRemind, sAssignment assignment)
        {
            AddRemindForm form = new AddRemindForm();
            form.loadData(assignment);
            // loadData has already set the box from needRemind, so this can only turn the reminder
            // on, never off.
            if (isDefaultToSetRemind)
                form.CheckBoxRemind.Checked = true;
            return form;
        }

        /// <summary>
        /// 为来电自动创建任务的窗口，保存后以通话编号为 Tag 引发 TaskEvent2
        /// </summary>
        public static AddRemindForm GetAddRemindForAutoCreate(bool isDefaultToSetRemind, string callID, sAssignment assignment)
        {
            AddRemindForm form = GetAddRemind(isDefaultToSetRemind, assignment);
            form.m_IsAutoCreate = true;
            // Tag then holds the call ID string rather than an sMenuParam, so TaskEvent from this
            // form carries a new, empty sMenuParam.
            form.Tag = callID;
            return form;
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 填入任务的截止日期与提醒
        /// </summary>
        public void loadData(sAssignment assignment)
        {
            m_Assignment = assignment;
            LabelTitleContent.Text = assignment.title;
            // DateTime.MinValue means unset; an unset end date shows today.
            DateTimePickerEnd.Value = assignment.endDate > DateTime.MinValue ? assignment.endDate : DateTime.Today;
            // The needRemind value "0" means the reminder is on; Confirm writes the same mapping
            // back.
            CheckBoxRemind.Checked = assignment.needRemind == "0";
            // An unset reminder time defaults to 08:00 on the end date.
            DateTimePickerRemind.Value = assignment.remindTime > DateTime.MinValue ? assignment.remindTime : DateTimePickerEnd.Value.Date.AddHours(8);
            // Set directly because assigning Checked raises CheckedChanged only when the value
            // actually changes.
            DateTimePickerRemind.Enabled = CheckBoxRemind.Checked;
            // Clear is offered only for a task that already has an id, since DeleteAssignment is
            // keyed on it.
            ButtonExClear.Visible = !string.IsNullOrEmpty(assignment.id);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 通话任务在窗口打开后可能已由调用方建立，按通话编号找回其任务编号，避免重复新建
        /// </summary>
        private void ResolveBoundTask()
        {
            // Runs only for a task with no id that is linked to a call through relatedId.
            if (!string.IsNullOrEmpty(m_Assignment.id) || string.IsNullOrEmpty(m_Assignment.relatedId))
                return;
            BoundDetailInfo info;
            if (DAOForSQLServerCE.Instance.QueryBoundDetailInfoByBoundID4QuaroLix(m_Assignment.relatedId, out info) && info != null && !string.IsNullOrEmpty(info.TaskID))
            {
                sAssignment stored = TaskManager.GetAssignmentByID(info.TaskID);
                // The stored task is kept, but the dates and reminder the user just entered are
                // copied onto it.
                if (!string.IsNullOrEmpty(stored.id))
                {
                    stored.endDate = m_Assignment.endDate;
                    stored.needRemind = m_Assignment.needRemind;
                    stored.remindTime = m_Assignment.remindTime;
                    m_Assignment = stored;
                }
            }
        }

        private void OnTaskEvent()
        {
            // Any Tag that is not an sMenuParam, including null or a call ID, is replaced by a new
            // sMenuParam.
            if (TaskEvent != null)
                TaskEvent(this, new TaskEventArgs(m_Assignment, Tag is sMenuParam ? (sMenuParam)Tag : new sMenuParam()));
        }

        #endregion

        #region 事件处理

        private void CheckBoxRemind_CheckedChanged(object sender, EventArgs e)
        {
            DateTimePickerRemind.Enabled = CheckBoxRemind.Checked;
        }

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // .Date drops the time, so the end date is stored as midnight.
            m_Assignment.endDate = DateTimePickerEnd.Value.Date;
            m_Assignment.needRemind = CheckBoxRemind.Checked ? "0" : "1";
            // With the reminder off, the time is stored as MinValue, which loadData reads back as
            // unset.
            m_Assignment.remindTime = CheckBoxRemind.Checked ? DateTimePickerRemind.Value : DateTime.MinValue;
            // This must come after the control values are copied, because it copies them onto the
            // stored task. It must also come before the id test, so that a found task is updated
            // rather than added twice.
            ResolveBoundTask();
            if (string.IsNullOrEmpty(m_Assignment.id))
            {
                if (m_Assignment.startDate == DateTime.MinValue)
                    m_Assignment.startDate = DateTime.Today;
                // m_Assignment is replaced with what AddAssignment returns, so the id in
                // TaskEvent2 and TaskEvent comes from that result.
                m_Assignment = TaskManager.AddAssignment(m_Assignment).m_assign;
                if (m_IsAutoCreate && TaskEvent2 != null)
                    TaskEvent2(this, new AutoCreateTaskEvent(m_Assignment.id, Tag));
            }
            else
            {
                m_Assignment = TaskManager.UpdateAssignment(m_Assignment).m_assign;
            }
            OnTaskEvent();
            Close();
        }

        private void ButtonExClear_Click(object sender, EventArgs e)
        {
            // If the delete fails, no event is raised, but the form still closes.
            if (TaskManager.DeleteAssignment(m_Assignment.id))
            {
                // isDelete is set on the form's copy so that TaskEvent handlers can tell a
                // deletion from a save.
                m_Assignment.isDelete = true;
                OnTaskEvent();
            }
            Close();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
