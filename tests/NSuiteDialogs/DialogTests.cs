using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using NSuite;
using NSuite.ConsumeManage;
using NSuite.ContactEdit.Control;
using NSuite.ContactEdit.Control.PhoneInformation;
using NSuite.LinkmanManage;
using NSuite.Login;
using NSuite.PopUp.controls;
using NSuite.Task;
using Tests.Database;
using Xunit;

namespace Tests.NSuiteDialogs
{
    /// <summary>
    /// The dialogs, settings pages and forms of NSuite (issue 14), driven through their own handlers
    /// against a fresh copy of the template database. All tests of this class share the static
    /// pmSys.Connectstring, so they stay in one collection.
    /// </summary>
    [Collection("NSuiteDatabase")]
    public class DialogTests
    {
        #region helpers

        private static string m_Connection;

        /// <summary>
        /// Points the program at a fresh copy of the template database.
        /// </summary>
        private static void NewDatabase()
        {
            m_Connection = TemplateDatabase.Copy();
            pmSys.Connectstring = m_Connection;
        }

        private static void Exec(string sql)
        {
            using (SqlCeConnection connection = new SqlCeConnection(m_Connection))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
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
        /// Runs a private event handler (sender, EventArgs) of the window.
        /// </summary>
        private static void Click(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { target, EventArgs.Empty });
        }

        #endregion

        // the dialog base: content goes in the fill panel, the buttons in the bottom panel, the title on top
        [Fact]
        public void DialogBaseHostsTitleContentAndButtons()
        {
            using (NSuite.PopUp.FormMigration form = new NSuite.PopUp.FormMigration())
            {
                Assert.Same(Get<Control>(form, "PanelWithFillStyleForBottom"), Get<Control>(form, "ButtonExForConfirm").Parent);
                Assert.Same(Get<Control>(form, "PanelWithFillStyleForTop"), Get<Control>(form, "LabelText").Parent);
                Assert.Same(Get<Control>(form, "PanelWithFillStyleForFill"), Get<Control>(form, "LabelPrompt").Parent);
                // job 8: confirming the migration prompt answers Yes, cancelling No
                Assert.Equal(DialogResult.Yes, Get<Button>(form, "ButtonExForConfirm").DialogResult);
                Assert.Equal(DialogResult.No, Get<Button>(form, "ButtonExForCancel").DialogResult);
            }
        }

        // job 5: the saved enterprise numbers are offered, an empty one is refused, the chosen one goes to the login
        [Fact]
        public void SpecifyEntIDRefusesEmptyAndHandsChosenNumberToLogin()
        {
            using (FormSpecifyEntID form = new FormSpecifyEntID(LoginService.Instance))
            {
                form.SetNumbersAndPwd(new string[] { "E1", "", "E2" }, "8001", "pw");
                ComboBox combo = Get<ComboBox>(form, "ComboBoxEntID");
                Assert.Equal(2, combo.Items.Count);
                Assert.Equal("E1", combo.Text);

                combo.Text = "";
                Click(form, "ButtonExForConfirm_Click");
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("请输入企业号码", Get<Label>(form, "lblErrorTip").Text);

                combo.Text = "E2";
                Click(form, "ButtonExForConfirm_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("E2", Get<string>(LoginService.Instance, "specifiedEntID"));
                Assert.Equal("pw", Get<string>(LoginService.Instance, "password"));
            }
        }

        // job 9: the chosen close type is saved, and "do not ask again" turns the question off
        [Fact]
        public void CloseTypeChoiceIsSaved()
        {
            // ConfigManager is internal to NSuite; its settings are read and restored by name.
            Type configType = typeof(ViewForCloseType).Assembly.GetType("NSuite.ConfigManager");
            object config = configType.GetProperty("Instance").GetValue(null, null);
            PropertyInfo closeType = configType.GetProperty("CloseType");
            PropertyInfo isSelect = configType.GetProperty("IsSelectCloseType");
            object oldType = closeType.GetValue(config, null);
            object oldSelect = isSelect.GetValue(config, null);
            try
            {
                ViewForCloseType view = ViewForCloseType.Instance;
                Get<RadioButton>(view, "RadioButtonExit").Checked = true;
                Get<CheckBox>(view, "CheckBoxNoPrompt").Checked = true;
                Click(view, "ButtonExForConfirm_Click");
                Assert.Equal(DialogResult.OK, view.DialogResult);
                Assert.Equal(EnumCloseType.EXIT, closeType.GetValue(config, null));
                Assert.Equal(false, isSelect.GetValue(config, null));
            }
            finally
            {
                closeType.SetValue(config, oldType, null);
                isSelect.SetValue(config, oldSelect, null);
            }
        }

        // job 11: at the logout limit only exiting is offered
        [Fact]
        public void ReLoginNotifyOffersReloginOnlyBeforeTheLimit()
        {
            FormReLoginNotify form = FormReLoginNotify.Instance;
            form.Start(true);
            Assert.True(Get<Button>(form, "ButtonExForConfirm").Visible);
            form.Start(false);
            Assert.False(Get<Button>(form, "ButtonExForConfirm").Visible);
            Assert.Equal("确 定", Get<Button>(form, "ButtonExForCancel").Text);
            form.Hide();
        }

        // job 18: the pages write edits back into the shared contact and check the numbers before saving
        [Fact]
        public void ContactPagesWriteBackAndValidate()
        {
            NewDatabase();
            Linkman linkman = new Linkman();
            BasicInformation basic = new BasicInformation();
            string shownName = null;
            basic.NameChanged += delegate(object sender, string name) { shownName = name; };
            basic.LinkmanInfo = linkman;

            Get<TextBox>(basic, "TextBoxName").Text = " 张三 ";
            Get<TextBox>(basic, "TextBoxMobilePhone").Text = "138-0000 0001";
            Assert.Equal("张三", linkman.Name);
            Assert.Equal("张三", shownName);
            Assert.True(basic.bValidate && basic.bValidatefirstphone && basic.bValidateIDNumber);

            Get<TextBox>(basic, "TextBoxTelePhone").Text = "021abc";
            Get<TextBox>(basic, "TextBoxIDNumber").Text = "123";
            Assert.False(basic.bValidatehomephone);
            Assert.False(basic.bValidateIDNumber);
            Get<TextBox>(basic, "TextBoxName").Text = "";
            Assert.False(basic.bValidate);

            PhoneInfo phone = new PhoneInfo();
            phone.LinkmanInfo = linkman;
            Get<TextBox>(phone, "TextBoxBusinessFax").Text = "021-61234567";
            Assert.Equal("021-61234567", linkman.BusinessFax);
            Assert.True(phone.bValidate);
            Get<TextBox>(phone, "TextBoxOtherFax").Text = "fax";
            Assert.False(phone.bValidate);

            WorkInformation work = new WorkInformation();
            work.LinkmanInfo = linkman;
            Get<TextBox>(work, "TextBoxCompany").Text = "旺铺";
            Assert.Equal("旺铺", linkman.Company);
        }

        // job 20: the group page lists the contact groups only
        [Fact]
        public void ContactGroupPageListsContactGroups()
        {
            NewDatabase();
            Exec("INSERT INTO T_Label (ID, Name, HostType, Visible, IsDeleted) VALUES ('g1', '老客户', 1, 1, 0)");
            Exec("INSERT INTO T_Label (ID, Name, HostType, Visible, IsDeleted) VALUES ('g2', '已删除', 1, 1, 1)");
            Exec("INSERT INTO T_Label (ID, Name, HostType, Visible, IsDeleted) VALUES ('o1', '其他', 2, 1, 0)");
            ControlForContactGroup page = new ControlForContactGroup();
            page.LoadData();
            DataGridView grid = Get<DataGridView>(page, "dataGridViewGroup");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("老客户", grid.Rows[0].Cells[0].Value);
            Assert.Equal(true, grid.Rows[0].Cells[1].Value);
        }

        // job 28: the quick-add box hands on trimmed text on Enter and ignores blanks
        [Fact]
        public void QuickAddRaisesTrimmedContentOnEnter()
        {
            QuickAddItemControl control = new QuickAddItemControl("单击此处快速添加任务");
            List<string> added = new List<string>();
            control.QuickAdd += delegate(string content) { added.Add(content); };
            TextBox box = Get<TextBox>(control, "TextBoxContent");
            MethodInfo keyDown = typeof(QuickAddItemControl).GetMethod("TextBoxContent_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic);

            box.Text = "  ";
            keyDown.Invoke(control, new object[] { box, new KeyEventArgs(Keys.Enter) });
            box.Text = " 回访张三 ";
            keyDown.Invoke(control, new object[] { box, new KeyEventArgs(Keys.Enter) });

            Assert.Equal(new List<string> { "回访张三" }, added);
            Assert.Equal("", box.Text);
        }

        // job 28: the phrase panel grows with the words, asks to be moved, and hands on the clicked word
        [Fact]
        public void SimpleInputFormSizesToWordsAndHandsOnClickedWord()
        {
            SimpleInputForm form = new SimpleInputForm();
            int relocated = 0;
            string picked = null;
            form.ToRelocateEvent += delegate { relocated++; };
            form.SelectedWord += delegate(string word) { picked = word; };
            form.SetWords(new List<string> { "已回访" });
            int oneRow = form.ClientSize.Height;
            form.SetWords(new List<string> { "已回访", "需报价", "约见面" });
            Assert.True(form.ClientSize.Height > oneRow);
            Assert.True(relocated > 0);

            ListBox list = Get<ListBox>(form, "ListBoxWords");
            System.Drawing.Rectangle second = list.GetItemRectangle(1);
            typeof(SimpleInputForm).GetMethod("ListBoxWords_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { list, new MouseEventArgs(MouseButtons.Left, 1, second.X + 2, second.Y + 2, 0) });
            Assert.Equal("需报价", picked);
        }

        // job 28/35: products added to the consumption list are saved as records and reported
        [Fact]
        public void ConsumeRecordSavesListedProducts()
        {
            NewDatabase();
            Exec("INSERT INTO T_Product (ID, Name, Price, Credits, IsDeleted) VALUES ('p1', '洗车', 30, 3, 0)");
            Exec("INSERT INTO T_Linkman (ID, LastName, IsDeleted) VALUES ('m1', '张三', 0)");
            FormAddConsumeRecord form = FormAddConsumeRecord.GetInstance();
            int reported = 0;
            EventHandler<EventArgs> handler = delegate { reported++; };
            form.AddConsumeEvent += handler;
            try
            {
                form.ConsumeRecordData = new DataAddConsumeRecord("m1", "", "13800000001");
                Get<NumericUpDown>(form, "NumericUpDownCount").Value = 2;
                Assert.Equal("60.00", Get<TextBox>(form, "TextBoxAmount").Text);
                Click(form, "ButtonExAdd_Click");
                Click(form, "ButtonExAdd_Click");
                Assert.Equal(1, Get<DataGridView>(form, "dataGridViewRecords").Rows.Count);
                Click(form, "ButtonExForConfirm_Click");

                Assert.Equal(1, reported);
                Assert.Equal(4, Convert.ToInt32(Scalar("SELECT Count FROM T_ConsumeRecord WHERE LinkmanID = 'm1'")));
                Assert.Equal(12, Convert.ToInt32(Scalar("SELECT Points FROM T_ConsumeRecord WHERE LinkmanID = 'm1'")));
            }
            finally
            {
                form.AddConsumeEvent -= handler;
            }
        }

        // job 28: the incoming-call notice shows the caller and answers TRUE when opened
        [Fact]
        public void InfoNotifyShowsCallerAndAnswersTrueWhenOpened()
        {
            FormInfoNotify form = FormInfoNotify.GetInstance();
            string answer = null;
            InfoEventHandler handler = delegate(InfoEventArgs e) { answer = e.Info; };
            form.ReturnInfoEventHandler += handler;
            try
            {
                form.ShowContent = "2024-5-1 9:00:00;;02161234567【上海】";
                Assert.Contains("陌生号码", Get<Label>(form, "LabelInfo").Text);
                Assert.Contains("02161234567【上海】", Get<Label>(form, "LabelInfo").Text);
                form.GetType().GetMethod("LinkLabelView_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form, null });
                Assert.Equal("TRUE", answer);
            }
            finally
            {
                form.ReturnInfoEventHandler -= handler;
            }
        }

        // job 30: a new task is saved with its reminder and reported with its new id
        [Fact]
        public void AddTaskSavesNewTaskWithReminder()
        {
            NewDatabase();
            FormAddTask form = FormAddTask.GetTaskAddForm(new sAssignment());
            sAssignment saved = new sAssignment();
            form.TaskEvent += delegate(object sender, TaskEventArgs e) { saved = e.Assignment; };
            Get<TextBox>(form, "TextBoxTitle").Text = "回访张三";
            Get<CheckBox>(form, "CheckBoxRemind").Checked = true;
            Click(form, "ButtonExForConfirm_Click");

            Assert.False(string.IsNullOrEmpty(saved.id));
            Assert.Equal("回访张三", Scalar("SELECT Title FROM T_Assignment WHERE ID = '" + saved.id + "'"));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT NeedRemind FROM T_Assignment WHERE ID = '" + saved.id + "'")));
        }

        // job 30: a reminder set from the call pop-up creates the task and names the call it belongs to
        [Fact]
        public void RemindFormAutoCreatesTaskForTheCall()
        {
            NewDatabase();
            sAssignment task = new sAssignment { title = "张三 来电", type = "0" };
            AddRemindForm form = AddRemindForm.GetAddRemindForAutoCreate(true, "call-7", task);
            AutoCreateTaskEvent created = null;
            form.TaskEvent2 += delegate(object sender, AutoCreateTaskEvent e) { created = e; };
            Assert.True(Get<CheckBox>(form, "CheckBoxRemind").Checked);
            Click(form, "ButtonExForConfirm_Click");

            Assert.NotNull(created);
            Assert.Equal("call-7", created.Tag);
            Assert.Equal("张三 来电", Scalar("SELECT Title FROM T_Assignment WHERE ID = '" + created.TaskID + "'"));
        }

        // job 31: the contact picker filters by pinyin and hands on the ticked contacts
        [Fact]
        public void SelectContactsFiltersAndHandsOnTickedContacts()
        {
            NewDatabase();
            Exec("INSERT INTO T_Linkman (ID, LastName, PYM, FullPYM, IsDeleted) VALUES ('a', '张三', 'ZS', 'ZHANGSAN', 0)");
            Exec("INSERT INTO T_Linkman (ID, LastName, PYM, FullPYM, IsDeleted) VALUES ('b', '李四', 'LS', 'LISI', 0)");
            Exec("INSERT INTO T_Phone (ID, Phone0, IsDeleted) VALUES ('a', '13800000001', 0)");
            Exec("INSERT INTO T_Phone (ID, Phone0, IsDeleted) VALUES ('b', '13900000002', 0)");
            SelectContactsForm form = new SelectContactsForm();
            IList<CLinkMan> picked = null;
            form.SelectedEvent += delegate(object sender, IList<CLinkMan> list) { picked = list; };
            CheckedListBox list2 = Get<CheckedListBox>(form, "CheckedListBoxContacts");
            Assert.Equal(2, list2.Items.Count);

            Get<TextBox>(form, "TextBoxFilter").Text = "ls";
            Assert.Equal(1, list2.Items.Count);
            list2.SetItemChecked(0, true);
            Click(form, "ButtonExForConfirm_Click");

            Assert.Single(picked);
            Assert.Equal("李四", picked[0].name);
        }

        // job 34: a category needs a name; a new template is saved under it with a 20-character title
        [Fact]
        public void TemplateCategoryAndTemplateAreSaved()
        {
            NewDatabase();
            ViewForEditSMSTemplateGroup group = new ViewForEditSMSTemplateGroup();
            Click(group, "ButtonExForConfirm_Click");
            Assert.True(group.IsCancel);
            Get<TextBox>(group, "TextBoxCategory").Text = "节日问候";
            Click(group, "ButtonExForConfirm_Click");
            Assert.False(group.IsCancel);
            string categoryID = (string)Scalar("SELECT ID FROM T_SmsTemplateCategory WHERE Name = '节日问候'");

            ViewForEditSMSTemplate template = new ViewForEditSMSTemplate(categoryID, "", "节日问候");
            Get<TextBox>(template, "TextBoxContent").Text = "新春快乐 万事如意 恭喜发财 身体健康 阖家幸福 心想事成";
            Click(template, "ButtonExForConfirm_Click");
            Assert.False(template.IsCancel);
            Assert.Equal("新春快乐万事如意恭喜发财身体健康阖家幸福", Scalar("SELECT Title FROM T_SMSTemplate WHERE CategoryID = '" + categoryID + "'"));
        }

        // job 36: exchanging points takes them off the member
        [Fact]
        public void ExchangePointsDeductsFromMember()
        {
            NewDatabase();
            Exec("INSERT INTO T_Linkman (ID, LastName, Points, CashBalance, CountBalance, IsDeleted) VALUES ('m1', '张三', 50, 0, 0, 0)");
            FormExchangePoint form = FormExchangePoint.Instance;
            int exchanged = 0;
            EventHandler<EventArgs> handler = delegate { exchanged++; };
            form.ExchangePointEvent += handler;
            try
            {
                form.LoadData("m1", "张三", 50);
                NumericUpDown points = Get<NumericUpDown>(form, "NumericUpDownPoints");
                Assert.Equal(50m, points.Maximum);
                points.Value = 20;
                Click(form, "ButtonExForConfirm_Click");
                Assert.Equal(1, exchanged);
                Assert.Equal(30, Convert.ToInt32(Scalar("SELECT Points FROM T_Linkman WHERE ID = 'm1'")));

                form.LoadData("m2", "李四", 0);
                Assert.False(Get<Button>(form, "ButtonExForConfirm").Enabled);
            }
            finally
            {
                form.ExchangePointEvent -= handler;
            }
        }

        // job 37: a product is added, and a second one with the same name is refused
        [Fact]
        public void ProductIsAddedAndDuplicateNameRefused()
        {
            NewDatabase();
            int changes = 0;
            ViewForEditProduceInfo view = new ViewForEditProduceInfo();
            view.ProductListChangeHandler += delegate { changes++; };
            view.Product = new NSuite.ProductManage.Product();
            Get<TextBox>(view, "TextBoxName").Text = "洗车";
            Get<TextBox>(view, "TextBoxPrice").Text = "30";
            Click(view, "ButtonExForConfirm_Click");
            Assert.Equal(1, changes);

            ViewForEditProduceInfo second = new ViewForEditProduceInfo();
            second.Product = new NSuite.ProductManage.Product();
            Get<TextBox>(second, "TextBoxName").Text = "洗车";
            Get<TextBox>(second, "TextBoxPrice").Text = "20";
            Click(second, "ButtonExForConfirm_Click");
            Assert.Equal("已经存在相同名称的产品", Get<Label>(second, "lblErrorTip").Text);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM T_Product WHERE Name = '洗车'")));
        }

        // job 39: a blacklist entry must be a number before anything is sent
        [Fact]
        public void HangupBlacklistRefusesNonNumbers()
        {
            ControlForSetupHangupSMS control = new ControlForSetupHangupSMS();
            Get<TextBox>(control, "TextBoxBlacklist").Text = "13a";
            Click(control, "ButtonExAddBlacklist_Click");
            Assert.Equal("请输入正确的电话号码", Get<Label>(control, "lblErrorTip").Text);
            Assert.Equal(0, Get<ListBox>(control, "ListBoxBlacklist").Items.Count);
        }

        // job 40: the recipients come from the item, added numbers join it, and values set before loading are no edit
        [Fact]
        public void ManagementSmsKeepsRecipientsInTheItem()
        {
            ControlForSetupManagementSMS control = new ControlForSetupManagementSMS();
            control.BossSmsItem = new BossSmsItem { Tel = "13800000001,13800000002", Type = "2", Day = "3", TriggerClock = "19", Enable = true };
            control.ManagementSMSEnabled = false;
            Assert.Equal(2, control.CountForPhoneNumber);
            Assert.False(control.IsModify);

            Assert.True(control.AddPhoneNumber("13800000003"));
            BossSmsItem item = control.BossSmsItem;
            Assert.Equal("13800000001,13800000002,13800000003", item.Tel);
            Assert.Equal("2", item.Type);
            Assert.Equal("3", item.Day);
            Assert.Equal("19", item.TriggerClock);
        }

        // job 41: the merge question names the enterprise and answers Yes or No
        [Fact]
        public void MergeQuestionNamesTheEnterprise()
        {
            using (ViewForMerge view = new ViewForMerge { TenantID = "T100" })
            {
                Assert.Contains("T100", Get<Label>(view, "LabelPrompt").Text);
                Assert.Equal(DialogResult.Yes, Get<Button>(view, "ButtonExForConfirm").DialogResult);
            }
        }

        // job 42: note phrases are added once each and saved to the database
        [Fact]
        public void VocabularyAddsEachPhraseOnceAndSaves()
        {
            NewDatabase();
            ControlForVacabulary control = new ControlForVacabulary();
            control.LoadData();
            int changes = 0;
            control.ControlContentChange += delegate { changes++; };
            TextBox box = Get<TextBox>(control, "TextBoxWord");
            box.Text = "已回访";
            Click(control, "ButtonExAdd_Click");
            box.Text = "已回访";
            Click(control, "ButtonExAdd_Click");
            Assert.Equal(1, changes);
            Assert.True(control.IsModify);

            control.SaveData();
            Assert.False(control.IsModify);
            Assert.Equal("已回访", Scalar("SELECT Contents FROM T_Vocabulary WHERE IsDeleted = 0"));
        }
    }
}
