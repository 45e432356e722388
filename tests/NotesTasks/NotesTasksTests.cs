using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NSuite;
using NSuite.RemindManager;
using Tests.Database;
using Xunit;

namespace Tests.NotesTasks
{
    /// <summary>
    /// Notes, tasks and task reminders, through CNoteManager, TaskManager and the
    /// main window's alert manager, against a fresh copy of the template database. They share the
    /// static pmSys.Connectstring with the other database tests, so they are in that collection.
    /// </summary>
    [Collection("NSuiteDatabase")]
    public class NotesTasksTests
    {
        #region helpers

        private static string m_Connection;

        private static void NewDatabase()
        {
            // pmSys reads ConfigManager (internal), whose constructor looks for the settings files
            // beside Application.StartupPath, the SDK's folder under the test host: the copies
            // beside the tests are read instead, unless another test did so already.
            Type manager = typeof(pmSys).Assembly.GetType("NSuite.ConfigManager");
            FieldInfo instance = manager.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
            if (instance.GetValue(null) == null)
            {
                string bin = AppDomain.CurrentDomain.BaseDirectory;
                manager.GetField("ConfigTypeDic").SetValue(null, new Dictionary<ConfigType, string>
                {
                    { ConfigType.System, Path.Combine(bin, "System.config") },
                    { ConfigType.User, Path.Combine(bin, "User.config") },
                    { ConfigType.Prox, Path.Combine(bin, "ProxyOption.config") },
                    { ConfigType.DataSyn, Path.Combine(bin, "DataSyn.config") },
                });
                object config = FormatterServices.GetUninitializedObject(manager);
                manager.GetMethod("GetAllConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(config, null);
                instance.SetValue(null, config);
            }
            m_Connection = TemplateDatabase.Copy();
            // Through reflection: Mono runs pmSys's static constructor when it compiles a method
            // that names the field, which would be before the settings above are in place.
            typeof(pmSys).GetField("Connectstring").SetValue(null, m_Connection);
        }

        private static object Scalar(string sql)
        {
            using (SqlCeConnection connection = new SqlCeConnection(m_Connection))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Calls a static method of the internal NSuite.CNoteManager.
        /// </summary>
        private static object Notes(string method, Type[] types, params object[] args)
        {
            Type manager = typeof(NoteItemJ).Assembly.GetType("NSuite.CNoteManager");
            return manager.GetMethod(method, types).Invoke(null, args);
        }

        private static List<string> NoteContents(FilterType type)
        {
            List<NoteItemJ> notes = (List<NoteItemJ>)Notes("QueryNoteItemByType", new[] { typeof(FilterType) }, type);
            return notes.ConvertAll(n => n.Content);
        }

        private static string AddTask(string title, int dueInDays, string status = null)
        {
            sAssignment task = new sAssignment { title = title, startDate = DateTime.Today.AddDays(Math.Min(dueInDays, 0)), endDate = DateTime.Today.AddDays(dueInDays) };
            string id = TaskManager.AddAssignment(task).ID;
            if (status == "0")
                TaskManager.ChangeTaskStatus(id);
            return id;
        }

        private static List<string> Titles(TaskSearchType type)
        {
            List<string> titles = TaskManager.GetAssignmentList(type).ConvertAll(t => t.Title);
            titles.Sort(StringComparer.Ordinal);
            return titles;
        }

        #endregion

        // plain, contact and call notes are listed by kind; an edit and a delete reach every list
        [Fact]
        public void NotesAreListedByKindEditedAndDeleted()
        {
            NewDatabase();
            Type[] add = { typeof(string), typeof(NoteType), typeof(string) };
            Notes("AddNote", add, "plain", NoteType.Common, "");
            Notes("AddNote", add, "about Zhang", NoteType.Person, "linkman-1");
            string callNote = (string)Notes("AddNoteReturnID", add, "call back\r\nat 5", NoteType.BoundHistory, "call-1");

            Assert.Equal(new[] { "plain" }, NoteContents(FilterType.Common));
            Assert.Equal(new[] { "about Zhang" }, NoteContents(FilterType.Person));
            Assert.Equal(new[] { "call back\nat 5" }, NoteContents(FilterType.BoundHistory));
            Assert.Equal(3, NoteContents(FilterType.All).Count);

            Notes("UpdateNote", new[] { typeof(string), typeof(string) }, callNote, "called");
            Assert.Equal(new[] { "called" }, NoteContents(FilterType.BoundHistory));
            Assert.True((bool)Notes("DeleteNote", new[] { typeof(string) }, callNote));
            Assert.Empty(NoteContents(FilterType.BoundHistory));
            Assert.Equal(2, NoteContents(FilterType.All).Count);
        }

        // the note list control (a field of the home page) adds a quick note as a plain note and saves an in-place edit with bare line feeds
        [Fact]
        public void NoteListControlQuickAddsAndSavesInPlaceEdit()
        {
            NewDatabase();
            NoteListControl list = new NoteListControl();
            MethodInfo quickAdd = typeof(NoteListControl).GetMethod("quickAddItem_QuickAdd", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo modify = typeof(NoteListControl).GetMethod("noteList_ItemModify", BindingFlags.Instance | BindingFlags.NonPublic);

            quickAdd.Invoke(list, new object[] { "buy tea" });
            NoteItemJ note = ((List<NoteItemJ>)Notes("QueryNoteItemByType", new[] { typeof(FilterType) }, FilterType.Common))[0];
            note.Content = "buy tea\r\nand cups";
            modify.Invoke(list, new object[] { note });

            Assert.Equal("buy tea\nand cups", Scalar("SELECT Content FROM T_Notes WHERE ID = '" + note.ID + "'"));
            list.Dispose();
        }

        // to-do, all, expired, today and 7-day lists; a due flag moves a task, a delete hides it
        [Fact]
        public void TaskListsFollowDueDates()
        {
            NewDatabase();
            AddTask("a-late", -2);
            AddTask("b-late-done", -1, "0");
            AddTask("c-today", 0);
            AddTask("d-today-done", 0, "0");
            string soon = AddTask("e-in3days", 3);
            AddTask("f-in9days", 9);

            Assert.Equal(new[] { "a-late", "c-today", "e-in3days", "f-in9days" }, Titles(TaskSearchType.UnDone));
            Assert.Equal(6, Titles(TaskSearchType.All).Count);
            Assert.Equal(new[] { "a-late" }, Titles(TaskSearchType.Expire));
            Assert.Equal(new[] { "a-late", "c-today", "d-today-done" }, Titles(TaskSearchType.Totay));
            Assert.Equal(new[] { "a-late", "c-today", "d-today-done", "e-in3days" }, Titles(TaskSearchType.InSevenDay));

            CAssignment moved = TaskManager.ChangeTaskFlag(soon, ((int)TaskFlag.Today).ToString());
            Assert.Equal(DateTime.Today, moved.m_assign.endDate);
            Assert.Contains("e-in3days", Titles(TaskSearchType.Totay));
            Assert.True(TaskManager.DeleteAssignment(soon));
            Assert.DoesNotContain("e-in3days", Titles(TaskSearchType.All));
        }

        // a task whose reminder time has come is shown in the reminder window; snoozing hides it until the new time
        [Fact]
        public void DueReminderIsShownAndSnoozed()
        {
            NewDatabase();
            DateTime now = DateTime.Now;
            string id = TaskManager.AddAssignment(new sAssignment { title = "call Li", endDate = DateTime.Today, needRemind = "0", remindTime = now.AddMinutes(-1) }).ID;
            string later = TaskManager.AddAssignment(new sAssignment { title = "later", endDate = DateTime.Today, needRemind = "0", remindTime = now.AddHours(1) }).ID;

            NSuiteFormEx.AlertManager.CheckTasks(now);
            Assert.True(CAlertManager.g_CurrentTaskList.ContainsKey(id));
            Assert.False(CAlertManager.g_CurrentTaskList.ContainsKey(later));

            TaskRemindForm.ShowTasks();
            TaskRemindForm form = (TaskRemindForm)typeof(TaskRemindForm).GetField("m_Instance", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            List<string> shown = (List<string>)typeof(TaskRemindForm).GetField("m_TaskIDs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            Assert.True(form.Visible);
            Assert.Contains(id, shown);

            ((ListBox)typeof(TaskRemindForm).GetField("ListBoxTask", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).SelectedIndex = shown.IndexOf(id);
            typeof(TaskRemindForm).GetMethod("ButtonExForCancel_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
            Assert.False(CAlertManager.g_CurrentTaskList.ContainsKey(id));
            NSuiteFormEx.AlertManager.CheckTasks(now.AddMinutes(5));
            Assert.False(CAlertManager.g_CurrentTaskList.ContainsKey(id));
            NSuiteFormEx.AlertManager.CheckTasks(DateTime.Now.AddMinutes(11));
            Assert.True(CAlertManager.g_CurrentTaskList.ContainsKey(id));
            form.Close();
            NSuiteFormEx.AlertManager.ClearAlert(id);
            NSuiteFormEx.AlertManager.ClearAlert(later);
        }

        // reminders reloaded after a sync fire at the snoozed time when it is later, and not at all once cleared or done
        [Fact]
        public void ReloadedRemindersKeepSnoozeAndDropClearedAndDone()
        {
            NewDatabase();
            DateTime remind = DateTime.Today.AddHours(8);
            string snoozed = TaskManager.AddAssignment(new sAssignment { title = "snoozed", endDate = DateTime.Today, needRemind = "0", remindTime = remind }).ID;
            string cleared = TaskManager.AddAssignment(new sAssignment { title = "cleared", endDate = DateTime.Today, needRemind = "0", remindTime = remind }).ID;
            string done = TaskManager.AddAssignment(new sAssignment { title = "done", endDate = DateTime.Today, needRemind = "0", remindTime = remind }).ID;
            TaskManager.PauseTask(snoozed, remind.AddMinutes(30));
            TaskManager.ClearTask(cleared);
            TaskManager.ChangeTaskStatus(done);
            NSuiteFormEx.AlertManager.ClearAlert(snoozed);

            NSuiteFormEx.LoadAllTask();
            NSuiteFormEx.AlertManager.CheckTasks(remind.AddMinutes(29));
            Assert.False(CAlertManager.g_CurrentTaskList.ContainsKey(snoozed));
            NSuiteFormEx.AlertManager.CheckTasks(remind.AddMinutes(30));
            Assert.True(CAlertManager.g_CurrentTaskList.ContainsKey(snoozed));
            Assert.False(CAlertManager.g_CurrentTaskList.ContainsKey(cleared));
            Assert.False(CAlertManager.g_CurrentTaskList.ContainsKey(done));
            NSuiteFormEx.AlertManager.ClearAlert(snoozed);
        }

        // an expanded note widened through Size is as high as its text needs at the new width
        [Fact]
        public void ExpandedNoteWidenedIsMeasuredAtItsNewWidth()
        {
            using (ElraTra.Control.Component.CustomPaintControl host = new ElraTra.Control.Component.CustomPaintControl())
            using (TextBox box = new TextBox { Multiline = true })
            {
                CustomPaintNote note = new CustomPaintNote { TopParentControl = host };
                note.Text = string.Join(" ", new string('x', 400).ToCharArray());
                note.EditTextBox = box;
                note.NoteStatus = CustomPaintNoteStatus.Expand;
                note.Size = new System.Drawing.SizeF(100, 24);
                float narrow = note.Size.Height;

                note.Size = new System.Drawing.SizeF(600, 24);
                float wide = note.Size.Height;
                note.Size = new System.Drawing.SizeF(600, 24);
                Assert.True(wide < narrow);
                Assert.Equal(note.Size.Height, wide);
            }
        }
    }
}
