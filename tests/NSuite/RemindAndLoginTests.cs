/*
 * Runs the reminder manager and the auth-answer parser on fixed times and JSON. CAlertManager
 * keeps due tasks in the static g_CurrentTaskList, which every instance shares, so each reminder
 * test clears it first. CheckTasks takes the current time as an argument, so results don't depend
 * on the clock.
 */
using System;
using ElraTra.Common.JSON;
using NSuite.Login;
using NSuite.RemindManager;
using Xunit;

namespace Tests.NSuiteCore
{
    /// <summary>
    /// Task reminders and the SDM auth answer.
    /// </summary>
    public class RemindAndLoginTests
    {
        /// <summary>
        /// Builds a minimal task: only its id, a fixed title and its due time are set.
        /// </summary>
        private static sTask Task(string id, DateTime time)
        {
            sTask task = new sTask();
            task.lID = id;
            task.strTitle = "回访";
            task.time = time;
            return task;
        }

        [Fact]
        public void DueTaskMovesToCurrentListAndRaisesAlert()
        {
            CAlertManager manager = new CAlertManager();
            CAlertManager.g_CurrentTaskList.Clear();
            int alerts = 0;
            manager.TaskAlert += delegate { alerts++; };
            DateTime now = new DateTime(2024, 5, 1, 9, 0, 0);
            // One task is a minute overdue and one is due in an hour, so a single check must move
            // only the first and raise TaskAlert once.
            manager.addTask(Task("due", now.AddMinutes(-1)));
            manager.addTask(Task("later", now.AddHours(1)));

            manager.CheckTasks(now);

            Assert.Equal(1, alerts);
            Assert.True(CAlertManager.g_CurrentTaskList.ContainsKey("due"));
            Assert.False(CAlertManager.g_CurrentTaskList.ContainsKey("later"));
        }

        [Fact]
        public void PausedTaskLeavesCurrentListUntilItsNewTime()
        {
            CAlertManager manager = new CAlertManager();
            CAlertManager.g_CurrentTaskList.Clear();
            DateTime now = new DateTime(2024, 5, 1, 9, 0, 0);
            manager.addTask(Task("t1", now));
            manager.CheckTasks(now);

            // Pausing removes the task from the current list at once and reschedules it to ten
            // minutes later.
            manager.pauseAlert("t1", now.AddMinutes(10));
            Assert.False(CAlertManager.g_CurrentTaskList.ContainsKey("t1"));
            manager.CheckTasks(now.AddMinutes(5));
            Assert.False(CAlertManager.g_CurrentTaskList.ContainsKey("t1"));
            // A task whose time equals the check time counts as due, so the check at +5 min leaves
            // it out and the one at +10 min puts it back.
            manager.CheckTasks(now.AddMinutes(10));
            Assert.True(CAlertManager.g_CurrentTaskList.ContainsKey("t1"));

            manager.ClearAlert("t1");
            Assert.False(CAlertManager.g_CurrentTaskList.ContainsKey("t1"));
        }

        [Fact]
        public void AuthAnswerGivesNodeAndAccount()
        {
            JSONObject json = new JSONConvert().DeserializeObject(
                "{\"returnCode\":\"00\",\"returnMsg\":\"ok\",\"extraInfo\":{\"entId\":\"E1\",\"loginName\":\"8001\",\"agentTel\":\"02161234567\","
                + "\"appNodeUrl\":\"http://127.0.0.1:18080/\",\"pushNodeUrl\":\"127.0.0.1:18090\",\"appType\":\"1\",\"isDefaultPwd\":true}}");
            AuthResult result = new AuthResult();

            // A "00" answer returns true and fills the fields from extraInfo; pushNodeUrl is kept
            // as given, with no scheme.
            Assert.True(result.Decode(json));
            Assert.Equal("E1", result.EntId);
            Assert.Equal("http://127.0.0.1:18080/", result.AppNodeUrl);
            Assert.Equal("127.0.0.1:18090", result.PushNodeUrl);
            Assert.True(result.IsDefaultPwd);
        }

        [Fact]
        public void SeveralEnterprisesAnswerKeepsTheListForTheChooser()
        {
            JSONObject json = new JSONConvert().DeserializeObject("{\"returnCode\":\"22\",\"returnMsg\":\"pick\",\"telList\":\"E1,E2\"}");
            AuthResult result = new AuthResult();

            // Code "22" means several enterprises match; telList is kept as the raw
            // comma-separated string for the chooser.
            Assert.True(result.DecodeAuthResult(json));
            Assert.Equal("22", result.ReturnCode);
            Assert.Equal("E1,E2", result.TelList);
        }
    }
}
