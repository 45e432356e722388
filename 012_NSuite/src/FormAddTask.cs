/*
 * Edits one task in a dialog created fresh by GetTaskAddForm, which loads the given assignment
 * into the controls. Confirm validates the title and the date order, copies the fields back, and
 * either adds or updates the task through TaskManager depending on whether id is empty. It then
 * raises TaskEvent with the assignment the manager returned. Delete asks for confirmation and
 * raises the event with isDelete set only when the manager reports success; both paths close the
 * form.
 */
using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 新建或编辑任务的窗口。id 为空的任务保存为新任务，否则更新；已有任务可删除。
    /// 保存或删除后引发 TaskEvent(删除时 Assignment.isDelete 为 true)。
    /// </summary>
    public partial class FormAddTask : ViewForDialog
    {
        #region 事件

        /// <summary>
        /// 任务保存或删除后引发
        /// </summary>
        public event EventHandler<TaskEventArgs> TaskEvent;

        #endregion

        #region 成员变量

        /// <summary>
        /// 正在编辑的任务
        /// </summary>
        private sAssignment m_Assignment;

        #endregion

        #region 构造函数

        /// <summary>
        /// Private, so instances come only from GetTaskAddForm, each call building a new window.
        /// </summary>
        private FormAddTask()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开编辑任务的窗口；assignment.id 为空时为新建
        /// </summary>
        public static FormAddTask GetTaskAddForm(sAssignment assignment)
        {
            FormAddTask form = new FormAddTask();
            form.LoadData(assignment);
            return form;
        }

        #endregion

        #region 私有方法

        private void LoadData(sAssignment assignment)
        {
            m_Assignment = assignment;
            bool isNew = string.IsNullOrEmpty(assignment.id);
            LabelText.Text = isNew ? "新建任务" : "编辑任务";
            TextBoxTitle.Text = assignment.title;
            TextBoxContent.Text = assignment.content;
            // DateTime.MinValue marks an unset date, which is shown as today.
            DateTimePickerStart.Value = assignment.startDate > DateTime.MinValue ? assignment.startDate : DateTime.Today;
            DateTimePickerEnd.Value = assignment.endDate > DateTime.MinValue ? assignment.endDate : DateTime.Today;
            // The flags use "0" for on: needRemind "0" means remind and status "0" means done, the
            // same mapping Confirm writes back.
            CheckBoxRemind.Checked = assignment.needRemind == "0";
            // With no stored reminder the default is 08:00 on the end date shown.
            DateTimePickerRemind.Value = assignment.remindTime > DateTime.MinValue ? assignment.remindTime : DateTimePickerEnd.Value.Date.AddHours(8);
            DateTimePickerRemind.Enabled = CheckBoxRemind.Checked;
            CheckBoxDone.Checked = assignment.status == "0";
            CheckBoxDone.Visible = ButtonExDelete.Visible = !isNew;
        }

        private void OnTaskEvent()
        {
            if (TaskEvent != null)
                TaskEvent(this, new TaskEventArgs(m_Assignment, new sMenuParam()));
        }

        #endregion

        #region 事件处理

        private void CheckBoxRemind_CheckedChanged(object sender, EventArgs e)
        {
            DateTimePickerRemind.Enabled = CheckBoxRemind.Checked;
        }

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            if (TextBoxTitle.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "任务主题不能为空", "任务", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TextBoxTitle.Focus();
                return;
            }
            // Only the dates are compared, so a start and end on the same day pass.
            if (DateTimePickerEnd.Value.Date < DateTimePickerStart.Value.Date)
            {
                MessageBox.Show(this, "截止日期不能早于开始日期", "任务", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateTimePickerEnd.Focus();
                return;
            }
            m_Assignment.title = TextBoxTitle.Text.Trim();
            m_Assignment.content = TextBoxContent.Text;
            m_Assignment.startDate = DateTimePickerStart.Value.Date;
            m_Assignment.endDate = DateTimePickerEnd.Value.Date;
            m_Assignment.needRemind = CheckBoxRemind.Checked ? "0" : "1";
            // A reminder turned off is stored as DateTime.MinValue, which LoadData reads back as
            // unset.
            m_Assignment.remindTime = CheckBoxRemind.Checked ? DateTimePickerRemind.Value : DateTime.MinValue;
            if (string.IsNullOrEmpty(m_Assignment.id))
            {
                // The assignment is replaced by the one the manager returns, so the event carries
                // that result rather than the edited copy.
                m_Assignment = TaskManager.AddAssignment(m_Assignment).m_assign;
            }
            else
            {
                // Status and completion time are written only for existing tasks; a new task keeps
                // the status it was loaded with.
                m_Assignment.status = CheckBoxDone.Checked ? "0" : "1";
                // The completion time is stamped only the first time a task is marked done, so
                // later saves keep it.
                if (CheckBoxDone.Checked && m_Assignment.accomplishedTime == DateTime.MinValue)
                    m_Assignment.accomplishedTime = DateTime.Now;
                m_Assignment = TaskManager.UpdateAssignment(m_Assignment).m_assign;
            }
            OnTaskEvent();
            Close();
        }

        private void ButtonExDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "确实要删除此任务吗？", "删除任务", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // When the delete fails no event is raised, but the form still closes.
            if (TaskManager.DeleteAssignment(m_Assignment.id))
            {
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
