/*
 * Tests NSuite's window-level views against a fresh copy of a template SQL Server CE database, or
 * against in-memory data. To reach what a user would click, the tests read private fields and call
 * private handlers through reflection. Database tests first call NewDatabase, which sets the
 * static connection string shared by the program and the Exec and Scalar helpers, then seed rows
 * with raw SQL before building the view. The constructor installs the settings files before each
 * test body runs. The remaining tests build the SMS grid, the note list and the painted task list
 * in memory and check grouping, titles and click handling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using ElraTra.Control.Component;
using ElraTra.NSuite.Common.Global;
using NSuite;
using OutlookStyleControls;
using SMSApplication.SmsManager;
using Tests.Database;
using Xunit;

namespace Tests.NSuiteWindows
{
    /// <summary>
    /// The main window's embedded views and small controls of NSuite: call history,
    /// notes, the SMS grid, the painted task list, and the forms' embedded resources. The
    /// database tests share the static pmSys.Connectstring, so the class is in that collection.
    /// </summary>
    [Collection("NSuiteDatabase")]
    public class WindowTests
    {
        #region helpers

        /// <summary>
        /// Connection string of the current database copy. Only NewDatabase sets it and Exec and
        /// Scalar read it, so those helpers work only after NewDatabase has run in the same test.
        /// </summary>
        private static string m_Connection;

        /// <summary>
        /// Installs the settings files first: the program's settings are read when pmSys is first
        /// touched, and Mono may do that as soon as a test method that uses it is compiled.
        /// </summary>
        public WindowTests()
        {
            Tests.Settings.StandIn.UseSettingsFiles();
        }

        /// <summary>
        /// Points the program at a fresh copy of the template database.
        /// </summary>
        private static void NewDatabase()
        {
            // Each call makes a new copy, so rows seeded by another test never appear. Ini runs
            // after the connection string is assigned, so it starts from the new copy.
            m_Connection = TemplateDatabase.Copy();
            pmSys.Connectstring = m_Connection;
            DAOForSQLServerCE.Instance.Ini();
        }

        /// <summary>
        /// Opens a separate connection for each statement and closes it on return, so each insert
        /// is committed before the view under test reads the database.
        /// </summary>
        private static void Exec(string sql)
        {
            using (SqlCeConnection connection = new SqlCeConnection(m_Connection))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Seeds one call as two rows sharing the same id: a T_BoundLog row with fixed numbers and
        /// a one-minute span, and an unread, undeleted T_BoundInfo row. For example, a start of
        /// 10:00:00 gives an EndTime of 10:01:00 and a TimeSpan of 60. boundType is written as its
        /// integer value.
        /// </summary>
        private static void AddCall(string id, int boundType, DateTime start)
        {
            Exec("INSERT INTO T_BoundLog (ID, StartTime, EndTime, AnswerTime, TimeSpan, BoundType, ANI, DNIS, OANI, ODNIS, IsDeleted) VALUES ('"
                + id + "', '" + start.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + start.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss") + "', '"
                + start.ToString("yyyy-MM-dd HH:mm:ss") + "', 60, " + boundType + ", '13800000001', '02500000000', '02500000000', '13800000001', 0)");
            Exec("INSERT INTO T_BoundInfo (ID, IsRead, IsDeleted) VALUES ('" + id + "', 0, 0)");
        }

        /// <summary>
        /// Walks from the object's own type up through its base types because GetField with
        /// NonPublic does not return private fields declared on a base class. Throws
        /// MissingFieldException when no type in the chain has the field; the cast throws if the
        /// field holds another type.
        /// </summary>
        private static T Get<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Searches type by type with DeclaredOnly, so the most derived declaration wins. GetMethod
        /// throws AmbiguousMatchException if one type declares overloads of the name, and
        /// exceptions from the method arrive wrapped in TargetInvocationException.
        /// </summary>
        private static void Invoke(object target, string method, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (info != null)
                {
                    info.Invoke(target, args);
                    return;
                }
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        /// <summary>
        /// Returns the first column of the first row; the note tests use it to read back saved
        /// text.
        /// </summary>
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
        /// The returned item has the same id and content as the inserted row, so the view's
        /// in-memory note and the database start out equal.
        /// </summary>
        private static NoteItemJ AddNote(string id, string content)
        {
            Exec("INSERT INTO T_Notes (ID, Content, RelatedID, NoteType, CreatorID, CreatedTime, LastModifiedTime, Status, IsDeleted) VALUES ('"
                + id + "', '" + content + "', '', 0, 'u', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', 0, 0)");
            return new NoteItemJ(id, content, DateTime.Now, "u", 0, "0");
        }

        /// <summary>
        /// Sets the logged-in user's "classified call log" setting (UserData is internal).
        /// </summary>
        private static void SetCallLogClassification(bool value)
        {
            // The internal type is found by name in the program's assembly, and its static
            // Instance gives the object whose private field is set. The value stays on that shared
            // instance for the rest of the run, so every test that depends on it sets it first.
            Type userData = typeof(ResultFormNoteItem).Assembly.GetType("NSuite.User.UserData");
            object instance = userData.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public).GetValue(null, null);
            userData.GetField("callLogClassification", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(instance, value);
        }

        /// <summary>
        /// Data rows and group-row texts of an OutlookGrid.
        /// </summary>
        private static List<string> Groups(OutlookGrid grid, out int dataRows)
        {
            // Group header rows contribute their trimmed text and all other rows count as data
            // rows. Every row is cast to OutlookGridRow, so a row of another type fails the cast.
            List<string> groups = new List<string>();
            dataRows = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                OutlookGridRow outlookRow = (OutlookGridRow)row;
                if (outlookRow.IsGroupRow)
                    groups.Add(outlookRow.Group.Text.Trim());
                else
                    dataRows++;
            }
            return groups;
        }

        #endregion

        // every form's designer look-ups (images, icons, image lists, list items, colour tables) load from the embedded .resources
        [Fact]
        public void EveryFormResourceSetLoads()
        {
            // Each manifest resource ending in .resources is opened under its base name, which is
            // the name minus that suffix. Every entry is then enumerated, so a set that cannot be
            // read fails the test.
            Assembly assembly = typeof(ResultFormNoteItem).Assembly;
            int sets = 0;
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (!name.EndsWith(".resources"))
                    continue;
                ResourceManager manager = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
                foreach (DictionaryEntry entry in manager.GetResourceSet(CultureInfo.InvariantCulture, true, true))
                    Assert.NotNull(entry.Key);
                sets++;
            }
            // The count is a lower bound; the message reports the actual number when the check
            // fails.
            Assert.True(sets >= 41, "resource sets: " + sets);
            // ComponentResourceManager looks up by the form's type, the way designer code does.
            // The list item must read back as its own item type with its text intact.
            System.ComponentModel.ComponentResourceManager edit = new System.ComponentModel.ComponentResourceManager(typeof(NSuite.ContactEdit.EditContactEx));
            Assert.Equal("个人信息", ((RalreRio.ListBoxExItem)edit.GetObject("listBoxEx3.Items")).Text);
            // the first class in ViewForAdminNumberVerifyCode.cs is another one: its set needs its own name
            Assert.NotNull(new System.ComponentModel.ComponentResourceManager(typeof(ViewForAdminNumberVerifyCode)).GetObject("ButtonForVerifyCode.Image"));
        }

        // the call history shows the chosen kind only, newest first under day groups
        [Fact]
        public void CallHistoryShowsTheChosenKindGroupedByDay()
        {
            NewDatabase();
            // Classification is switched on so that the UnAccept filter lists only its own kind.
            // The three calls are 10 minutes, 5 minutes and 20 days old, so the All view spans two
            // day groups.
            SetCallLogClassification(true);
            AddCall("b1", 1, DateTime.Now.AddMinutes(-10));
            AddCall("b2", 0, DateTime.Now.AddMinutes(-5));
            AddCall("b3", 2, DateTime.Now.AddDays(-20));
            ResultFormBoundHistoryEx view = new ResultFormBoundHistoryEx(null);
            OutlookGrid grid = Get<OutlookGrid>(view, "outlookGridBoundHistory");

            // Setting FilterBoundType reloads the grid at once, because the checks read it
            // straight afterwards with no other call.
            view.FilterBoundType = EnumBoundType.UnAccept;
            int rows;
            List<string> groups = Groups(grid, out rows);
            Assert.Equal(1, rows);
            // Row 0 is the day's group header, so the first data row is at index 1.
            Assert.Equal("b1", grid.Rows[1].Cells["BoundID"].Value);
            Assert.Equal(new[] { "今天  总数: 1" }, groups.ToArray());

            view.FilterBoundType = EnumBoundType.All;
            groups = Groups(grid, out rows);
            Assert.Equal(3, rows);
            Assert.Equal(2, groups.Count);
            // Newest first: b2, five minutes old, comes before b1, ten minutes old, in today's
            // group.
            Assert.Equal("b2", grid.Rows[1].Cells["BoundID"].Value);
            Assert.Equal("所有通话(3)", Get<Label>(view, "lblTitle").Text);
            view.Dispose();
        }

        // answered calls take in the missed ones when the call log is not classified ("来话记录")
        [Fact]
        public void AnsweredCallsIncludeMissedOnesUnlessTheLogIsClassified()
        {
            NewDatabase();
            AddCall("c1", 1, DateTime.Now.AddMinutes(-10));
            AddCall("c2", 0, DateTime.Now.AddMinutes(-5));
            AddCall("c3", 3, DateTime.Now.AddMinutes(-1));
            ResultFormBoundHistoryEx view = new ResultFormBoundHistoryEx(null);
            OutlookGrid grid = Get<OutlookGrid>(view, "outlookGridBoundHistory");
            int rows;

            // The setting is changed after the view is built. With classification off, the Accept
            // filter lists two of the three calls and titles them as incoming calls.
            SetCallLogClassification(false);
            view.FilterBoundType = EnumBoundType.Accept;
            Groups(grid, out rows);
            Assert.Equal(2, rows);
            Assert.StartsWith("来话记录", Get<Label>(view, "lblTitle").Text);

            SetCallLogClassification(true);
            // ReShow reloads with the unchanged filter, so the new setting takes effect and only
            // one row remains.
            view.ReShow();
            Groups(grid, out rows);
            Assert.Equal(1, rows);

            view.FilterBoundType = EnumBoundType.OB;
            Groups(grid, out rows);
            Assert.Equal(1, rows);
            view.Dispose();
        }

        // a note edited in the edit window is saved and the notes view reads its notes again
        [Fact]
        public void EditedNoteIsSavedAndTheListReloads()
        {
            NewDatabase();
            NoteItemJ note = AddNote("n1", "旧内容");
            ResultFormNoteItem view = new ResultFormNoteItem(null);
            view.InitContent();
            view.HostType = FilterType.Common;
            view.NoteItemList = new List<NoteItemJ> { note };

            // OpenEditForm is private, so it is invoked by name; the form it opens is then read
            // from NoteItemEditForm.
            Invoke(view, "OpenEditForm", note);
            NoteItemEditForm edit = view.NoteItemEditForm;
            Get<TextBox>(edit, "TextBoxContent").Text = "新内容\r\n第二行";
            // The confirm handler is called directly, with the form as sender, so no message loop
            // or real click is needed.
            Invoke(edit, "ButtonExForConfirm_Click", edit, EventArgs.Empty);

            // The \r\n typed into the box is stored as \n, both in the database and in the
            // reloaded list item.
            Assert.Equal("新内容\n第二行", Scalar("SELECT Content FROM T_Notes WHERE ID = 'n1'"));
            // NotSame shows that the list was read again rather than the old item being edited in
            // place.
            Assert.NotSame(note, view.NoteItemList[0]);
            Assert.Equal("新内容\n第二行", view.NoteItemList[0].Content);
            Assert.True(edit.IsDisposed);
            view.Dispose();
        }

        // switching modules closes the edit window without asking and without saving
        [Fact]
        public void ForcedCloseDropsUnsavedNoteText()
        {
            NewDatabase();
            NoteItemJ note = AddNote("n2", "原文");
            // The form is shown non-modally, so Close both closes and disposes it.
            NoteItemEditForm edit = new NoteItemEditForm(note);
            edit.Show();
            Get<TextBox>(edit, "TextBoxContent").Text = "未保存";

            // IsCloseEvent marks the close as forced; the row still holding the old text shows
            // that nothing was written.
            edit.IsCloseEvent = true;
            edit.Close();

            Assert.True(edit.IsDisposed);
            Assert.Equal("原文", Scalar("SELECT Content FROM T_Notes WHERE ID = 'n2'"));
        }

        // a click opens a note to its full text; a second click on it closes it again
        [Fact]
        public void ClickOpensAndClosesANote()
        {
            // The view is itself a Form. It is made a non-top-level child of a shown host so it
            // gets a size and can be painted and clicked as it would be inside the main window.
            ResultFormNoteItemForHomePage view = new ResultFormNoteItemForHomePage();
            view.TopLevel = false;
            Form host = new Form();
            host.Controls.Add(view);
            view.Dock = DockStyle.Fill;
            host.Show();
            view.Show();
            view.InitContent();
            view.HostType = FilterType.All;
            view.NoteItemList = new List<NoteItemJ> { new NoteItemJ("n1", "一", DateTime.Now, "u", 0, "0"), new NoteItemJ("n2", "二", DateTime.Now, "u", 0, "0") };
            Control panel = Get<Control>(view, "panelNoteList");
            // Refresh repaints the panel at once, before each click, so the click is measured
            // against the current layout.
            panel.Refresh();
            ValriVel.ListModelNote model = Get<ValriVel.ListModelNote>(view, "m_ListModel");
            Assert.False(Get<Control>(view, "FBPanelTitle").Visible);

            // The click at (40, 10) falls in the first note's row, so SelectedRow becomes 0. The
            // same click again sets it back to -1, meaning no row is open.
            Invoke(view, "panelNoteList_MouseClick", panel, new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0));
            Assert.Equal(0, model.SelectedRow);
            panel.Refresh();
            Invoke(view, "panelNoteList_MouseClick", panel, new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0));
            Assert.Equal(-1, model.SelectedRow);
            host.Close();
        }

        // the SMS folder grid has an image column per button and names its groups as the grid shows them
        [Fact]
        public void SmsGridMakesButtonColumnsAndNamesGroups()
        {
            OutlookGrid grid = new OutlookGrid();
            // Without this, the empty new-row line would be counted by Groups as a fifth data row.
            grid.AllowUserToAddRows = false;
            GridExtend4SmsManager extend = new GridExtend4SmsManager();
            List<CSmsOutbox> list = new List<CSmsOutbox>();
            // Messages 0 and 1 belong to linkman L1, and 2 and 3 have no linkman. Even indexes
            // succeed and odd ones fail, so each grouping below yields two groups of two.
            for (int i = 0; i < 4; i++)
            {
                CSmsOutbox sms = new CSmsOutbox();
                sms.Id = "s" + i;
                sms.receiver = "1380000000" + i;
                sms.linkmanId = i < 2 ? "L1" : string.Empty;
                sms.linkmanName = i < 2 ? "张三" : string.Empty;
                sms.status = i % 2 == 0 ? SmsStatus.Succeed : SmsStatus.Failed;
                sms.boundTime = DateTime.Now;
                list.Add(sms);
            }
            grid.BindData(list, null, extend);
            Assert.IsType<DataGridViewImageColumn>(grid.Columns["Delete"]);
            Assert.IsType<DataGridViewImageColumn>(grid.Columns["Transmit"]);
            Assert.IsType<DataGridViewTextBoxColumn>(grid.Columns["Content"]);
            int rows;
            Groups(grid, out rows);
            Assert.Equal(4, rows);

            // Setting a group template bound to a column and then sorting on that column produces
            // the group headers. Messages without a linkman are grouped under the stranger label.
            grid.GroupTemplate = new GridExtend4SmsManager.OutlookGridLinkmanGroup();
            grid.GroupTemplate.Column = grid.Columns["LinkmanID"];
            // A descending sort on LinkmanID puts L1 before the empty id, so the named group comes
            // first.
            grid.Sort(new SMSInboxEx.SmsOutboxComparer(grid.Columns["LinkmanID"].Index, System.ComponentModel.ListSortDirection.Descending));
            Assert.Equal(new[] { "联系人: 张三  总数: 2", "联系人: 陌生人  总数: 2" }, Groups(grid, out rows).ToArray());

            grid.GroupTemplate = new GridExtend4SmsManager.OutlookGridStatusGroup();
            grid.GroupTemplate.Column = grid.Columns["Status"];
            // The descending status sort is expected to list succeeded messages before failed
            // ones.
            grid.Sort(new SMSInboxEx.SmsOutboxComparer(grid.Columns["Status"].Index, System.ComponentModel.ListSortDirection.Descending));
            Assert.Equal(new[] { "状态: 发送成功  总数: 2", "状态: 发送失败  总数: 2" }, Groups(grid, out rows).ToArray());
        }

        // a task row's box toggles and reports the click, its text reports its own click, the list grows with its rows
        [Fact]
        public void TaskRowBoxAndTextClicks()
        {
            CustomPaintControl canvas = new CustomPaintControl();
            CustomPaintList list = new CustomPaintList();
            // The list starts only 10 units high at (10, 10) on the canvas, so its growth is
            // visible once rows are added.
            list.Location = new System.Drawing.PointF(10, 10);
            list.Size = new System.Drawing.SizeF(300, 10);
            canvas.AddComponent(list);
            int heights = 0, boxClicks = 0, textClicks = 0;
            list.SizeChanged += delegate { heights++; };
            CustomPaintTaskItem first = new CustomPaintTaskItem();
            first.Text = "回访";
            first.CheckBoxClicked += delegate { boxClicks++; };
            first.TextClick += delegate { textClicks++; };
            // AddItemBat adds both rows in one batch, so SizeChanged fires exactly once and
            // heights ends at 1.
            list.AddItemBat(new List<CustomPaintTaskItem> { first, new CustomPaintTaskItem() });
            Assert.Equal(1, heights);
            Assert.True(list.Height > 2 * CustomPaintTaskItem.DefaultTaskItemHeight);

            // The click is given in absolute coordinates from the row's AbsLeft and AbsTop. An
            // offset of 8 into the row hits the check box, which toggles IsChecked and raises
            // CheckBoxClicked.
            list.WndProc(new MouseEventArgs(MouseButtons.Left, 1, (int)first.AbsLeft + 8, (int)first.AbsTop + 10, 0), EventID.Click);
            Assert.Equal(1, boxClicks);
            Assert.True(first.IsChecked);
            // An offset of 80 lands on the text, which raises TextClick only; the box count stays
            // at 1.
            list.WndProc(new MouseEventArgs(MouseButtons.Left, 1, (int)first.AbsLeft + 80, (int)first.AbsTop + 10, 0), EventID.Click);
            Assert.Equal(1, textClicks);
            Assert.Equal(1, boxClicks);

            // ClearAll removes every row, and the list shrinks back below one default row height.
            list.ClearAll();
            Assert.True(list.Height < CustomPaintTaskItem.DefaultTaskItemHeight);
        }
    }
}
