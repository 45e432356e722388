/*
 * Keeps reminders in two dictionaries keyed by task id: tasks still waiting, and tasks already due
 * in the static g_CurrentTaskList. addTask, ModifyTask and pauseAlert (re)queue a task as waiting,
 * and ClearAlert drops it from both lists. A WinForms timer created by Start calls CheckTasks
 * every few seconds; CheckTasks moves due tasks across under m_Lock and then raises TaskAlert
 * once, outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NSuite.RemindManager
{
    /// <summary>
    /// 任务提醒: 保存待提醒的任务, 定时检查, 到时的任务移入 g_CurrentTaskList 并触发 TaskAlert.
    /// 计时器在界面线程上运行, 所以 TaskAlert 也在界面线程上触发.
    /// </summary>
    public class CAlertManager
    {
        #region Members

        /// <summary>
        /// The check period is in milliseconds, so a reminder can surface up to about five seconds
        /// after its time.
        /// </summary>
        private const int CHECK_INTERVAL = 5000;

        /// <summary>
        /// 已经到时、正在提醒的任务, 以任务编号为键
        /// </summary>
        public static Dictionary<string, sTask> g_CurrentTaskList = new Dictionary<string, sTask>();

        /// <summary>
        /// 尚未到时的任务
        /// </summary>
        private Dictionary<string, sTask> m_WaitingTaskList = new Dictionary<string, sTask>();

        /// <summary>
        /// Stays null until Start runs; a non-null value is what makes a second Start return early.
        /// </summary>
        private Timer m_Timer = null;

        /// <summary>
        /// 数据同步线程(LoadAllTask)与界面线程的计时器同时改动两个列表, 改动时加锁
        /// </summary>
        private static readonly object m_Lock = new object();

        /// <summary>
        /// 有任务到时
        /// </summary>
        public event TaskAlertHandler TaskAlert;

        #endregion

        /// <summary>
        /// 开始定时检查; 重复调用不会再建计时器
        /// </summary>
        public void Start()
        {
            if (m_Timer != null)
                return;
            m_Timer = new Timer();
            m_Timer.Interval = CHECK_INTERVAL;
            m_Timer.Tick += new EventHandler(Timer_Tick);
            m_Timer.Start();
        }

        /// <summary>
        /// 加入(或替换同编号的)待提醒任务
        /// </summary>
        public void addTask(sTask task)
        {
            if (string.IsNullOrEmpty(task.lID))
                return;
            lock (m_Lock)
            {
                // Removing the id from the due list first means re-adding a task that is currently
                // alerting puts it back to waiting, so it alerts again at its new time.
                g_CurrentTaskList.Remove(task.lID);
                // The indexer overwrites a waiting entry with the same id instead of throwing on a
                // duplicate.
                m_WaitingTaskList[task.lID] = task;
            }
        }

        /// <summary>
        /// 任务内容或时间改变: 以新内容重新等待提醒
        /// </summary>
        public void ModifyTask(string id, sTask task)
        {
            ClearAlert(id);
            // sTask is a struct passed by value, so setting lID changes only this copy before it
            // is queued.
            task.lID = id;
            addTask(task);
        }

        /// <summary>
        /// 推迟提醒到 delayTime
        /// </summary>
        public void pauseAlert(string id, DateTime delayTime)
        {
            sTask task;
            lock (m_Lock)
            {
                // The due list is searched first, then the waiting list; an unknown id changes
                // nothing.
                if (!g_CurrentTaskList.TryGetValue(id, out task) && !m_WaitingTaskList.TryGetValue(id, out task))
                    return;
            }
            // task is a local copy of the struct, so the new time only counts once addTask stores
            // it back.
            task.time = delayTime;
            addTask(task);
        }

        /// <summary>
        /// 取消任务的提醒(已完成或已删除)
        /// </summary>
        public void ClearAlert(string id)
        {
            if (string.IsNullOrEmpty(id))
                return;
            lock (m_Lock)
            {
                g_CurrentTaskList.Remove(id);
                m_WaitingTaskList.Remove(id);
            }
        }

        /// <summary>
        /// 把到时的任务移入当前提醒列表; 有新到的就触发 TaskAlert
        /// </summary>
        public void CheckTasks(DateTime now)
        {
            // Ids are collected first and moved afterwards, because a Dictionary cannot be
            // modified while it is being enumerated.
            List<string> arrived = new List<string>();
            lock (m_Lock)
            {
                foreach (KeyValuePair<string, sTask> pair in m_WaitingTaskList)
                {
                    // A time equal to now counts as due: a task set for 10:00:00 and checked at
                    // 10:00:00 moves across.
                    if (pair.Value.time <= now)
                        arrived.Add(pair.Key);
                }
                if (arrived.Count == 0)
                    return;

                foreach (string id in arrived)
                {
                    g_CurrentTaskList[id] = m_WaitingTaskList[id];
                    m_WaitingTaskList.Remove(id);
                }
            }

            // The handler takes no arguments and is called once per check, however many tasks
            // arrived, so the new tasks can only be found in g_CurrentTaskList.
            TaskAlertHandler handler = TaskAlert;
            if (handler != null)
                handler();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            CheckTasks(DateTime.Now);
        }
    }
}
