using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using NSuite;
using NSuite.ContactEdit;
using NSuite.LinkmanManage;
using NSuite.Sms;
using NSuite.Sms.SendSms;
using NSuite.User;
using SMSApplication.SmsManager;
using Tests.Database;
using Tests.Settings;
using Xunit;

namespace Tests.NSuiteContacts
{
    /// <summary>
    /// The main window, home page and contacts through NSuite's own
    /// managers and windows, against a fresh copy of the template database (and the business
    /// server stand-in where the job asks the server). The class shares pmSys.Connectstring with
    /// the other database tests, so it is in their collection.
    /// </summary>
    [Collection("NSuiteDatabase")]
    public class ContactTests
    {
        #region helpers

        private static readonly Lazy<string> m_Settings = new Lazy<string>(() => StandIn.UseSettingsFiles());
        private readonly string m_Connection;

        public ContactTests()
        {
            string settings = m_Settings.Value;
            m_Connection = UseNewDatabase();
            // the logged-in user's edition (not the SMS-only one), which the views read
            typeof(UserData).GetField("adId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(UserData.Instance, "3");
        }

        /// <summary>
        /// Apart from the constructor: Mono runs pmSys's type initializer (which reads the settings
        /// files) when it compiles the method that names it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string UseNewDatabase()
        {
            string connection = TemplateDatabase.Copy();
            pmSys.Connectstring = connection;
            DAOForSQLServerCE.Instance.Ini();
            ElraTra.NSuite.Tools.CESelfRepair.Instance.Repair(DAOForSQLServerCE.Instance.Connection);
            return connection;
        }

        private void Exec(string sql)
        {
            using (SqlCeConnection connection = new SqlCeConnection(m_Connection))
            {
                connection.Open();
                new SqlCeCommand(sql, connection).ExecuteNonQuery();
            }
        }

        private object Scalar(string sql)
        {
            using (SqlCeConnection connection = new SqlCeConnection(m_Connection))
            {
                connection.Open();
                return new SqlCeCommand(sql, connection).ExecuteScalar();
            }
        }

        /// <summary>
        /// Saves a new contact as the edit window does (an empty ID adds one).
        /// </summary>
        private static Linkman Add(string name, string mobile, DateTime birthday)
        {
            return LinkmanManager.UpdateLinkman("", name, "", Gender.Male, birthday, "示例公司", "", "", "", "",
                mobile, "", "", "", "", "", "", "", "", "", "", "", "", "");
        }

        /// <summary>
        /// A group as EditGroupMem's new-group page saves it, with the given members.
        /// </summary>
        private static string Group(string name, params Linkman[] members)
        {
            string gid = LabelManager.AddData(name, "1", "1");
            foreach (Linkman member in members)
            {
                TagInformationManager tags = LinkmanManager.GetContactTags(member.ID);
                foreach (TagItem tag in tags.AllTags)
                    tag.Selected = tag.ID == gid || tags.SelectTags.Exists(t => t.ID == tag.ID);
                LinkmanManager.UpdateLinkmanTagItem(member.ID, tags.AllTags);
            }
            return gid;
        }

        private static List<string> Names(List<Linkman> list)
        {
            return list.ConvertAll(l => l.Name);
        }

        /// <summary>
        /// An inbound answered call (BoundType 0) from a number, not yet tied to any contact.
        /// </summary>
        private void AddInboundCall(string id, string caller, DateTime start)
        {
            Exec("INSERT INTO T_BoundLog (ID, StartTime, EndTime, AnswerTime, TimeSpan, BoundType, ANI, DNIS, OANI, ODNIS, IsDeleted) VALUES ('"
                + id + "', '" + start.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + start.AddMinutes(2).ToString("yyyy-MM-dd HH:mm:ss") + "', '"
                + start.ToString("yyyy-MM-dd HH:mm:ss") + "', 120, 0, '" + caller + "', '02088880001', '" + caller + "', '02088880001', 0)");
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null,
                Array.ConvertAll(args, a => a.GetType()), null).Invoke(target, args);
        }

        #endregion

        // the fixed groups and a user group list the right contacts, in pinyin order
        [Fact]
        public void GroupsListTheirContactsInPinyinOrder()
        {
            string userFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nsuite-contact-tests", Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(userFolder);
            UserConfig.Instance.Init(userFolder);
            Linkman zhang = Add("张三", "13800000001", DateTime.Today.AddYears(-30));
            Linkman li = Add("李四", "13900000002", DateTime.MinValue);
            Linkman wang = Add("王五", "13700000003", DateTime.MinValue);
            string friends = Group("朋友", zhang, wang);

            Assert.Equal(new[] { "李四", "王五", "张三" }, Names(LinkmanManager.GetAllLinkman()));
            Assert.Equal(new[] { "王五", "张三" }, Names(LinkmanManager.GetLinkmanByLabel(friends)));
            Assert.Equal(new[] { "李四" }, Names(LinkmanManager.GetNoGroupLinkman()));
            Assert.Equal(new[] { "张三" }, Names(LinkmanManager.GetRecentBirthdayLinkman()));
            Assert.Equal(3, LinkmanManager.GetRecentModifiedLinkman().Count);
            Assert.Equal(new[] { "朋友" }, LinkmanManager.GetLinkGroupNodeWithoutGroupMembers().ConvertAll(g => g.groupName));
        }

        // the edit window adds a contact into the group it was opened from, and refuses an empty name and a malformed number
        [Fact]
        public void EditWindowSavesNewContactIntoItsGroupAndRefusesMistakes()
        {
            string gid = LabelManager.AddData("客户", "1", "1");
            Func<string, string, EditContactEx> save = delegate(string name, string mobile)
            {
                EditContactEx form = (EditContactEx)Activator.CreateInstance(typeof(EditContactEx), BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new object[] { Functions.GetUniqueKey(), new List<TagItem> { new PersonTagItem(gid, "客户") } }, null);
                Call(form, "initData", "");
                object person = Field<object>(form, "m_PersonForm");
                Field<TextBox>(person, "TextBoxName").Text = name;
                Field<TextBox>(person, "TextBoxMobilePhone").Text = mobile;
                Call(form, "btnSave_Click", form, EventArgs.Empty);
                return form;
            };

            save("", "13800000001").Dispose();
            save("王五", "138-abc").Dispose();
            Assert.Empty(LinkmanManager.GetAllLinkman());

            save("王五", "(025) 8888-1234").Dispose();
            List<Linkman> members = LinkmanManager.GetLinkmanByLabel(gid);
            Assert.Equal(new[] { "王五" }, Names(members));
            Linkman saved = LinkmanManager.GetLinkmanInfoByID(members[0].ID);
            Assert.Equal("(025) 8888-1234", saved.MobilePhone);
            Assert.Equal("WW", saved.pym);

            Linkman edited = LinkmanManager.UpdateLinkman(saved.ID, "王小五", "", Gender.Female, DateTime.MinValue, "", "", "", "", "",
                "13900000009", "", "", "", "", "老客户", "家", "", "", "", "a@example.com", "", "", "");
            saved = LinkmanManager.GetLinkmanInfoByID(saved.ID);
            Assert.Equal(new object[] { "王小五", Gender.Female, "13900000009", "老客户", "家", "a@example.com" },
                new object[] { saved.Name, saved.Gender, saved.MobilePhone, saved.Note, saved.HomeAddress, saved.PersionalEmail });
            Assert.Single(LinkmanManager.GetAllLinkman());
        }

        // the group that the edit window was opened from can be unticked, and the new contact is then saved outside it
        [Fact]
        public void EditWindowSavesNewContactOutsideUntickedPresetGroup()
        {
            string gid = LabelManager.AddData("客户", "1", "1");
            EditContactEx form = (EditContactEx)Activator.CreateInstance(typeof(EditContactEx), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { Functions.GetUniqueKey(), new List<TagItem> { new PersonTagItem(gid, "客户") } }, null);
            Call(form, "initData", "");
            object person = Field<object>(form, "m_PersonForm");
            Field<TextBox>(person, "TextBoxName").Text = "王五";
            Field<TextBox>(person, "TextBoxMobilePhone").Text = "13800000001";
            FlowLayoutPanel buttons = Field<FlowLayoutPanel>(Field<TagInformation>(form, "m_TagForm"), "FillBorderPanel");
            CheckBox group = null;
            foreach (Control button in buttons.Controls)
                if (((TagItem)button.Tag).ID == gid)
                    group = (CheckBox)button;
            Assert.True(group.Checked);
            group.Checked = false;
            Call(form, "btnSave_Click", form, EventArgs.Empty);
            form.Dispose();

            Assert.Equal(new[] { "王五" }, Names(LinkmanManager.GetAllLinkman()));
            Assert.Empty(LinkmanManager.GetLinkmanByLabel(gid));
        }

        // quick-saving a caller's number makes a contact that owns the earlier calls from it, and marks those calls for upload;
        // a second number joins an existing contact
        [Fact]
        public void QuickSaveTiesCallerNumberAndItsCallsToContact()
        {
            AddInboundCall("call1", "02566667777", DateTime.Now.AddHours(-1));
            Exec("INSERT INTO T_BoundInfo (ID, IsRead, IsDeleted, SyncStat) VALUES ('call1', 0, 0, 2)");
            DataTable phones = new DataTable();
            phones.Columns.Add("号码类别");
            phones.Columns.Add("字段名称");
            phones.Columns.Add("电话号码");
            phones.Rows.Add("手机号码", "Phone0", "");
            phones.Rows.Add("固定电话", "Phone1", "02566667777");
            EnumExecResult result;
            string error = string.Empty;

            Assert.True(DAOForSQLServerCE.Instance.QuickAddContact("02566667777", "赵六", phones, out result, ref error), error);
            string id;
            Assert.True(LinkmanManager.GetLinkmanIDbyPhone("02566667777", out id));
            List<ContactHistory> calls = DBQuery.GetHistoryFromId(id, "02566667777", EnumBoundType.None, true);
            Assert.Equal("call1", Assert.Single(calls).id);
            Assert.Equal("赵六", EditContactManager.GetContactInfo(id).name);
            Assert.Equal(id, Scalar("SELECT LinkmanID FROM T_BoundInfo WHERE ID = 'call1'"));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT SyncStat FROM T_BoundInfo WHERE ID = 'call1'")));
            // the details' message tab lists the contact's messages without opening another history inside its list
            Exec("INSERT INTO T_SmsOutbox (ID, LinkmanID, PhoneNumber, Content, BoundTime, Status, Count) VALUES ('m1', '" + id + "', '02566667777', '到货了', '"
                + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', 1, 1)");
            using (Form window = new Form())
            {
                NSuite.ConsumeHistoryControl.ControlContactHistory details = new NSuite.ConsumeHistoryControl.ControlContactHistory(NSuite.ConsumeHistoryControl.ShowType.SmsHist);
                details.Dock = DockStyle.Fill;
                window.Controls.Add(details);
                window.Show();
                details.loadData(id, "02566667777");
                Application.DoEvents();
                Assert.Single(Field<List<CSmsOutbox>>(Field<SMSInboxEx>(details, "m_SmsForm"), "m_SmsOutboxList"));
            }

            phones.Rows[0][2] = "13811112222";
            Assert.True(DAOForSQLServerCE.Instance.QuickModifyContact("13811112222", id, "赵六", phones, out result, ref error), error);
            string again;
            Assert.True(LinkmanManager.GetLinkmanIDbyPhone("13811112222", out again));
            Assert.Equal(id, again);
            Assert.Single(LinkmanManager.GetAllLinkman());
        }

        // removing a group's members keeps the contacts; deleting contacts of a group spares those in another group and those with
        // open purchases; deleting the group keeps its former members
        [Fact]
        public void GroupMembersAreRemovedAndDeletedByTheRules()
        {
            Linkman a = Add("甲", "13800000011", DateTime.MinValue);
            Linkman b = Add("乙", "13800000012", DateTime.MinValue);
            Linkman c = Add("丙", "13800000013", DateTime.MinValue);
            string vip = Group("VIP", a, b, c);
            string other = Group("其他", b);
            Exec("INSERT INTO T_ConsumeRecord (ID, LinkmanID, ConsumeType, IsCanceled, IsDeleted) VALUES ('r1', '" + c.ID + "', 0, 0, 0)");

            bool warned = false;
            Assert.True(DBQuery.DeleteGroupLinkman(vip, LinkmanManager.GetLinkmanByLabel(vip), false, ref warned));
            Assert.True(warned);
            Assert.Equal(new[] { "丙", "乙" }, Names(LinkmanManager.GetAllLinkman()));

            Assert.True(DBQuery.DeleteGroupLinkman(other));
            Assert.Empty(LinkmanManager.GetLinkmanByLabel(other));
            DBQuery.DeleteTag(vip);
            Assert.Equal(new[] { "其他" }, LinkmanManager.GetLinkGroupNodeWithoutGroupMembers().ConvertAll(g => g.groupName));
            Assert.Equal(2, LinkmanManager.GetNoGroupLinkman().Count);
        }

        // renaming a group from the group menu saves the new name and marks the group for upload
        [Fact]
        public void RenamedGroupIsMarkedForUpload()
        {
            string gid = Group("VIP");
            Exec("UPDATE T_Label SET SyncStat = 2 WHERE ID = '" + gid + "'");
            using (EditGroupMem window = (EditGroupMem)Activator.CreateInstance(typeof(EditGroupMem),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { gid, "EDIT" }, null))
            {
                Field<TextBox>(window, "txtgroup").Text = "贵宾";
                window.UpdateGroup();
            }
            Assert.Equal("贵宾", Scalar("SELECT Name FROM T_Label WHERE ID = '" + gid + "'"));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT SyncStat FROM T_Label WHERE ID = '" + gid + "'")));
        }

        // sending to a group opens the send window with every member that has a mobile number
        [Fact]
        public void GroupSmsOpensSendWindowWithMembersNumbers()
        {
            StandIn.LoginAs("02088880001");
            UserData.Instance.AppNodeUrl = StandIn.Server.AppNodeUrl;
            foreach (string carrier in new[] { "ChinaMobile", "ChinaUnicom", "ChinaTelecom" })
            {
                typeof(UserData).GetField("smsSplit" + carrier + "Encoding", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(UserData.Instance, "Unicode");
                typeof(UserData).GetField("smsSplit" + carrier + "SmsLength", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(UserData.Instance, 70);
            }
            string gid = Group("群发", Add("张三", "13800000001", DateTime.MinValue), Add("李四", "", DateTime.MinValue), Add("王五", "13700000003", DateTime.MinValue));

            SendSmsController.Instance.ShowSmsSendFormMultiple(LinkmanManager.GetLinkmanByLabel(gid), string.Empty, SmsClass.Normal);
            Form form = Field<Form>(SendSmsController.Instance, "sendSmsForm");
            try
            {
                Assert.Equal("\"王五\"<13700000003>; \"张三\"<13800000001>; ", Field<TextBox>(form, "phoneNumberTextBox").Text);
            }
            finally
            {
                form.Hide();
            }
        }

        // the month's count comes from the server plus the messages not yet synced, and the "send beyond the bundle" answer is kept
        [Fact]
        public void SmsCountAddsUnsyncedMessagesAndKeepsBeyondBundleAnswer()
        {
            StandIn.LoginAs("02088880001");
            UserData.Instance.AppNodeUrl = StandIn.Server.AppNodeUrl;
            Exec("INSERT INTO T_SmsOutbox (ID, PhoneNumber, Content, BoundTime, Count, Status, SyncStat, Version, sender) VALUES ('s1', '13800000001', 'x', '"
                + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', 2, 0, 0, 0, '')");
            SmsCountService service = new SmsCountService();

            Assert.True(service.GetAllSmsCount());
            int server = service.SmsCountThisMonth;
            Assert.True(service.GetUnCommitSmsCount());
            Assert.Equal(2, service.UnSyncSmsCountThisMonth);

            service.SetOutSideProdInfoMark(true);
            Assert.True(service.GetOutSideProdInfoMark());
            service.SetOutSideProdInfoMark(false);
            Assert.False(service.GetOutSideProdInfoMark());
            Assert.True(server >= 0);
        }

        // the home page counts today's answered, missed and outbound calls
        [Fact]
        public void HomePageCountsTodaysCallsByKind()
        {
            DateTime now = DateTime.Now;
            AddInboundCall("in1", "13800000001", now);
            Exec("INSERT INTO T_BoundLog (ID, StartTime, EndTime, TimeSpan, BoundType, ANI, DNIS, IsDeleted) VALUES ('miss1', '"
                + now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + now.ToString("yyyy-MM-dd HH:mm:ss") + "', 0, 1, '13800000002', '02088880001', 0)");
            Exec("INSERT INTO T_BoundLog (ID, StartTime, EndTime, AnswerTime, TimeSpan, BoundType, ANI, DNIS, IsDeleted) VALUES ('out1', '"
                + now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + now.ToString("yyyy-MM-dd HH:mm:ss") + "', 30, 2, '02088880001', '13800000003', 0)");
            int answered, missed, outbound, yesterday;

            Assert.True(DBQuery.QueryCountInAnsweredByDate(now.Date, out answered));
            Assert.True(DBQuery.QueryCountInNoAnswerByDate(now.Date, out missed));
            Assert.True(DBQuery.QueryCountOutBoundByeDate(now.Date, out outbound));
            Assert.True(DBQuery.QueryCountInAnsweredByDate(now.Date.AddDays(-1), out yesterday));
            Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { answered, missed, outbound, yesterday });
        }

        // every module opens by its navigation button, and the consumption list opens on a date (the button it names exists)
        [Fact]
        public void MainWindowSwitchesModulesAndOpensConsumptionByDate()
        {
            // not disposed: the contact pane in it is the program-wide NavigationConatact.Instance
            NSuiteFormEx main = new NSuiteFormEx();
            List<string> opened = new List<string>();
            foreach (MT.WindowsUI.NavigationPane.NavigateBarButton button in new List<MT.WindowsUI.NavigationPane.NavigateBarButton>(main.NavigateBarLeft.NavigateBarButtons))
            {
                button.PerformClick();
                Assert.Same(button, main.NavigateBarLeft.SelectedButton);
                Assert.NotNull(button.RelatedControl);
                opened.Add(button.Name);
            }
            Assert.Contains("NBButtonReport", opened);
            main.SetSelectedButton(main.NavigateBarLeft, main.NBButtonDic["NBButtonHomePage"]);

            Call(main, "OpenConsume", DateTime.Today, "全部");
            Assert.Equal("NBButtonConsume", main.NavigateBarLeft.SelectedButton.Name);
        }

        // the floating window's pending count takes the missed calls not yet seen, not the seen ones
        [Fact]
        public void PendingCountTakesMissedCallsNotYetSeen()
        {
            foreach (string id in new[] { "seen", "unseen1", "unseen2" })
            {
                ContactHistory call = new ContactHistory { id = id, Caller = "13800000002", Called = "02088880001", CallType = EnumBoundType.InBoundNoAnswer, isRead = id == "seen" };
                call.sTime = call.eTime = call.aTime = DateTime.Now.ToString();
                Assert.True(BoundManager.AddBoundLogInfo(call));
            }
            int missed, sms, tasks;
            Assert.True(DBQuery.QueryCountNoProcessItems(out missed, out sms, out tasks));
            Assert.Equal(2, missed);
        }

        // 删除只属于该组联系人 leaves a member of another group in this group too
        [Fact]
        public void DeletingContactsOnlyInGroupKeepsSharedMemberInIt()
        {
            Linkman a = Add("甲", "13800000021", DateTime.MinValue);
            Linkman b = Add("乙", "13800000022", DateTime.MinValue);
            string vip = Group("VIP", a, b);
            Group("其他", b);
            bool warned = false;
            Assert.True(DBQuery.DeleteGroupLinkman(vip, LinkmanManager.GetLinkmanByLabel(vip), false, ref warned));
            Assert.Equal(new[] { "乙" }, Names(LinkmanManager.GetLinkmanByLabel(vip)));
        }

        // every contact whose number ends in the digits looked up is found, not only the first
        [Fact]
        public void NumberEndingFindsEveryContactWithIt()
        {
            Add("甲", "13800001234", DateTime.MinValue);
            Add("乙", "13900001234", DateTime.MinValue);
            IList<string> ids, names, addresses, companies, departments, birthdays;
            Assert.Equal(2, ContactManager.QuerySimpleInfoByEndWithPhone("00001234", out ids, out names, out addresses, out companies, out departments, out birthdays));
            Assert.Contains("甲", names);
            Assert.Contains("乙", names);
            Assert.Equal(2, ContactManager.QuerySimpleInfoByEndWithPhone("00001234", out ids, out names, out addresses, out companies));
            Assert.Equal(2, names.Count);
        }
    }
}
