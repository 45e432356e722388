/*
 * Keeps one reminder window that lists every task in CAlertManager.g_CurrentTaskList and pins it
 * to the bottom-right corner of the primary screen's working area. ShowTasks creates the window
 * when needed and reloads it. Each button applies a TaskManager call to the selected tasks, or to
 * all tasks when none is selected, then reloads the list. The window hides itself once no tasks
 * remain. m_TaskIDs runs parallel to the list rows, so a row index is also an index into the ID
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NSuite.RemindManager;

namespace NSuite
{
    /// <summary>
    /// 任务提醒窗口(共用一个实例)：在屏幕右下角列出提醒时间已到的任务(CAlertManager.g_CurrentTaskList)。
    /// “关闭提醒”消除所选任务的提醒，“稍后提醒”把所选任务推迟十分钟；未选任务时对全部任务生效。
    /// </summary>
    public partial class TaskRemindForm : ViewForDialog
    {
        #region 成员变量

        /// <summary>
        /// 稍后提醒推迟的分钟数
        /// </summary>
        private const int DELAY_MINUTES = 10;

        /// <summary>
        /// ShowTasks recreates this instance when it is null or disposed, so reminders still work
        /// after the window has been disposed.
        /// </summary>
        private static TaskRemindForm m_Instance;

        /// <summary>
        /// 列表中各行任务的编号
        /// </summary>
        private List<string> m_TaskIDs = new List<string>();

        #endregion

        #region 构造函数

        private TaskRemindForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 列出当前到时的任务并显示窗口；没有到时的任务时隐藏窗口
        /// </summary>
        public static void ShowTasks()
        {
            if (m_Instance == null || m_Instance.IsDisposed)
                m_Instance = new TaskRemindForm();
            m_Instance.LoadTasks();
        }

        /// <summary>
        /// 隐藏提醒窗口
        /// </summary>
        public static void HideTasks()
        {
            if (m_Instance != null && !m_Instance.IsDisposed)
                m_Instance.Hide();
        }

        #endregion

        #region 私有方法

        private void LoadTasks()
        {
            ListBoxTask.Items.Clear();
            m_TaskIDs.Clear();
            // The values are copied before looping. Each task adds its ID and its row together,
            // which keeps list index i matched to m_TaskIDs[i].
            foreach (sTask task in new List<sTask>(CAlertManager.g_CurrentTaskList.Values))
            {
                m_TaskIDs.Add(task.lID);
                // Each row shows the month and day with their suffixes, then the 24-hour time, two
                // spaces and the title.
                ListBoxTask.Items.Add(task.time.ToString("MM月dd日 HH:mm") + "  " + task.strTitle);
            }
            if (m_TaskIDs.Count == 0)
            {
                Hide();
                return;
            }
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // The right and bottom edges line up with the working area. For example, a 1920x1040
            // area and the borderless 447x186 size put the top-left corner at (1473, 854).
            Location = new Point(area.Right - Width, area.Bottom - Height);
            // A reload while the window is visible only refreshes the rows and the position.
            if (!Visible)
                Show();
        }

        /// <summary>
        /// 所选任务的编号，未选时为全部任务
        /// </summary>
        private List<string> SelectedIDs()
        {
            // With no selection the action covers every listed task. A copy is returned so the
            // caller's list stays independent of m_TaskIDs.
            if (ListBoxTask.SelectedIndices.Count == 0)
                return new List<string>(m_TaskIDs);
            List<string> ids = new List<string>();
            foreach (int index in ListBoxTask.SelectedIndices)
                ids.Add(m_TaskIDs[index]);
            return ids;
        }

        #endregion

        #region 事件处理

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            foreach (string id in SelectedIDs())
                TaskManager.ClearTask(id);
            // Reloading removes the cleared tasks and hides the window once nothing is left.
            LoadTasks();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            // The delay time is computed once, so every selected task is pushed to the same moment
            // ten minutes from now.
            DateTime delayTime = DateTime.Now.AddMinutes(DELAY_MINUTES);
            foreach (string id in SelectedIDs())
                TaskManager.PauseTask(id, delayTime);
            LoadTasks();
        }

        #endregion
    }
}
