using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using NSuite;
using NSuite.ContactEdit.Control;
using NSuite.ContactEdit.Control.PhoneInformation;
using NSuite.LinkmanManage;
using NSuite.Login;
using NSuite.Task;
using Xunit;

namespace Tests.NSuiteDialogs
{
    /// <summary>
    /// The dialogs, settings pages and forms of NSuite, driven through their own handlers.
    /// Only paths that stay off the local database are taken: the database is reached through
    /// pmSys, whose ConfigManager reads System.config beside Application.StartupPath (the test
    /// host's folder under dotnet test) and ends the process when it is missing.
    /// </summary>
    public class DialogTests
    {
        #region helpers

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
        /// Runs a private handler of the window with the given arguments (sender, EventArgs by default).
        /// </summary>
        private static void Call(object target, string handler, params object[] args)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, args.Length == 0 ? new object[] { target, EventArgs.Empty } : args);
        }

        #endregion

        // the dialog base: title on top, content in the fill panel, buttons at the bottom; it answers Yes / No
        [Fact]
        public void DialogBaseHostsTitleContentAndButtons()
        {
            using (NSuite.PopUp.FormMigration form = new NSuite.PopUp.FormMigration())
            {
                Assert.Same(Get<Control>(form, "PanelWithFillStyleForBottom"), Get<Control>(form, "ButtonExForConfirm").Parent);
                Assert.Same(Get<Control>(form, "PanelWithFillStyleForTop"), Get<Control>(form, "LabelText").Parent);
                Assert.Same(Get<Control>(form, "PanelWithFillStyleForFill"), Get<Control>(form, "LabelPrompt").Parent);
                Assert.Equal(DialogResult.Yes, Get<Button>(form, "ButtonExForConfirm").DialogResult);
                Assert.Equal(DialogResult.No, Get<Button>(form, "ButtonExForCancel").DialogResult);
            }
        }

        // the saved enterprise numbers are offered, an empty one is refused, the chosen one goes to the login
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
                Call(form, "ButtonExForConfirm_Click");
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("请输入企业号码", Get<Label>(form, "lblErrorTip").Text);

                combo.Text = "E2";
                Call(form, "ButtonExForConfirm_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("E2", Get<string>(LoginService.Instance, "specifiedEntID"));
                Assert.Equal("pw", Get<string>(LoginService.Instance, "password"));
            }
        }

        // before the limit the user may log in again; at the limit only exiting is offered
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

        // the pages write edits back into the shared contact and check the numbers before saving
        [Fact]
        public void ContactPagesWriteBackAndValidate()
        {
            Linkman linkman = new Linkman();
            PhoneInfo phone = new PhoneInfo();
            phone.LinkmanInfo = linkman;
            Get<TextBox>(phone, "TextBoxBusinessFax").Text = "021-61234567";
            Assert.Equal("021-61234567", linkman.BusinessFax);
            Assert.True(phone.bValidate);
            Get<TextBox>(phone, "TextBoxOtherFax").Text = "fax";
            Assert.False(phone.bValidate);

            WorkInformation work = new WorkInformation();
            work.LinkmanInfo = linkman;
            Get<TextBox>(work, "TextBoxCompany").Text = " 旺铺 ";
            Assert.Equal("旺铺", linkman.Company);
        }

        // name required, numbers only digits and separators, ID numbers checked; the title follows the name
        [Fact]
        public void BasicInformationChecksNameNumbersAndIDNumber()
        {
            BasicInformation basic = new BasicInformation();
            string shownName = null;
            basic.NameChanged += delegate(object sender, string name) { shownName = name; };
            Get<TextBox>(basic, "TextBoxName").Text = " 张三 ";
            Get<TextBox>(basic, "TextBoxMobilePhone").Text = "+86 138-0000(0001)";
            Assert.Equal("张三", shownName);
            Assert.True(basic.bValidate && basic.bValidatefirstphone && basic.bValidateIDNumber && basic.bValidatepersonim);

            Get<TextBox>(basic, "TextBoxTelePhone").Text = "021abc";
            Get<TextBox>(basic, "TextBoxIDNumber").Text = "123";
            Get<TextBox>(basic, "TextBoxIM").Text = "qq 123";
            Get<TextBox>(basic, "TextBoxName").Text = "";
            Assert.False(basic.bValidatehomephone);
            Assert.False(basic.bValidateIDNumber);
            Assert.False(basic.bValidatepersonim);
            Assert.False(basic.bValidate);
        }

        // the quick-add box hands on trimmed text on Enter and ignores blanks
        [Fact]
        public void QuickAddRaisesTrimmedContentOnEnter()
        {
            QuickAddItemControl control = new QuickAddItemControl("单击此处快速添加任务");
            List<string> added = new List<string>();
            control.QuickAdd += delegate(string content) { added.Add(content); };
            TextBox box = Get<TextBox>(control, "TextBoxContent");

            box.Text = "  ";
            Call(control, "TextBoxContent_KeyDown", box, new KeyEventArgs(Keys.Enter));
            box.Text = " 回访张三 ";
            Call(control, "TextBoxContent_KeyDown", box, new KeyEventArgs(Keys.Enter));

            Assert.Equal(new List<string> { "回访张三" }, added);
            Assert.Equal("", box.Text);
        }

        // the phrase panel grows with the words, asks to be moved, and hands on the clicked word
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
            Call(form, "ListBoxWords_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, second.X + 2, second.Y + 2, 0));
            Assert.Equal("需报价", picked);
        }

        // the incoming-call notice shows the caller (a stranger when nameless) and answers TRUE when opened
        [Fact]
        public void InfoNotifyShowsCallerAndAnswersTrueWhenOpened()
        {
            FormInfoNotify form = FormInfoNotify.GetInstance();
            // The main window's call pop-up answers the notice too once another test has built the
            // main window; it is held aside so that no main window opens here without a login.
            FieldInfo subscribers = typeof(FormInfoNotify).GetField("ReturnInfoEventHandler", BindingFlags.Instance | BindingFlags.NonPublic);
            object others = subscribers.GetValue(form);
            subscribers.SetValue(form, null);
            string answer = null;
            InfoEventHandler handler = delegate(InfoEventArgs e) { answer = e.Info; };
            form.ReturnInfoEventHandler += handler;
            try
            {
                form.ShowContent = "2024-5-1 9:00:00;;02161234567【上海】";
                Assert.Contains("陌生号码", Get<Label>(form, "LabelInfo").Text);
                Assert.Contains("02161234567【上海】", Get<Label>(form, "LabelInfo").Text);
                Call(form, "LinkLabelView_LinkClicked", form, null);
                Assert.Equal("TRUE", answer);
            }
            finally
            {
                form.ReturnInfoEventHandler -= handler;
                subscribers.SetValue(form, others);
            }
        }

        // an existing task can be marked done or deleted; a new one cannot; the reminder follows the task
        [Fact]
        public void TaskFormsShowTheTask()
        {
            sAssignment task = new sAssignment { id = "t1", title = "回访张三", endDate = new DateTime(2024, 5, 2), needRemind = "0", remindTime = new DateTime(2024, 5, 1, 8, 0, 0), status = "1" };
            FormAddTask edit = FormAddTask.GetTaskAddForm(task);
            FormAddTask add = FormAddTask.GetTaskAddForm(new sAssignment());
            AddRemindForm remind = AddRemindForm.GetAddRemind(true, new sAssignment { title = "来电" });
            edit.Show();
            add.Show();
            remind.Show();
            try
            {
                Assert.True(Get<Button>(edit, "ButtonExDelete").Visible);
                Assert.True(Get<CheckBox>(edit, "CheckBoxRemind").Checked);
                Assert.False(Get<Button>(add, "ButtonExDelete").Visible);
                Assert.False(Get<DateTimePicker>(add, "DateTimePickerRemind").Enabled);

                Assert.True(Get<CheckBox>(remind, "CheckBoxRemind").Checked);
                Assert.False(Get<Button>(remind, "ButtonExClear").Visible);
                remind.loadData(task);
                Assert.Equal(new DateTime(2024, 5, 2), Get<DateTimePicker>(remind, "DateTimePickerEnd").Value.Date);
                Assert.True(Get<Button>(remind, "ButtonExClear").Visible);
            }
            finally
            {
                edit.Close();
                add.Close();
                remind.Close();
            }
        }

        // a category or a template needs text before anything is saved
        [Fact]
        public void TemplateEditorsRefuseEmptyText()
        {
            ViewForEditSMSTemplateGroup group = new ViewForEditSMSTemplateGroup();
            Call(group, "ButtonExForConfirm_Click");
            Assert.True(group.IsCancel);
            Assert.Equal("分类名称不能为空", Get<Label>(group, "lblErrorTip").Text);

            ViewForEditSMSTemplate template = new ViewForEditSMSTemplate("CT001", "", "默认");
            Get<TextBox>(template, "TextBoxContent").Text = "  ";
            Call(template, "ButtonExForConfirm_Click");
            Assert.True(template.IsCancel);
            Assert.Equal("模板内容不能为空", Get<Label>(template, "LabelLength").Text);
        }

        // no more points can be exchanged than the member has
        [Fact]
        public void ExchangePointsIsLimitedToTheMembersPoints()
        {
            FormExchangePoint form = FormExchangePoint.Instance;
            form.LoadData("m1", "张三", 50);
            Assert.Equal(50m, Get<NumericUpDown>(form, "NumericUpDownPoints").Maximum);
            Assert.True(Get<Button>(form, "ButtonExForConfirm").Enabled);
            form.LoadData("m2", "李四", 0);
            Assert.False(Get<Button>(form, "ButtonExForConfirm").Enabled);
        }

        // a product needs a name and a price before the database is asked
        [Fact]
        public void ProductNeedsNameAndPrice()
        {
            ViewForEditProduceInfo view = new ViewForEditProduceInfo();
            view.Product = new NSuite.ProductManage.Product();
            Call(view, "ButtonExForConfirm_Click");
            Assert.Equal("产品名称不能为空", Get<Label>(view, "lblErrorTip").Text);
            Get<TextBox>(view, "TextBoxName").Text = "洗车";
            Get<TextBox>(view, "TextBoxPrice").Text = "三十";
            Call(view, "ButtonExForConfirm_Click");
            Assert.Equal("请输入正确的价格", Get<Label>(view, "lblErrorTip").Text);
        }

        // a blacklist entry must be a number before anything is sent
        [Fact]
        public void HangupBlacklistRefusesNonNumbers()
        {
            ControlForSetupHangupSMS control = new ControlForSetupHangupSMS();
            Get<TextBox>(control, "TextBoxBlacklist").Text = "13a";
            Call(control, "ButtonExAddBlacklist_Click");
            Assert.Equal("请输入正确的电话号码", Get<Label>(control, "lblErrorTip").Text);
            Assert.Equal(0, Get<ListBox>(control, "ListBoxBlacklist").Items.Count);
        }

        // the recipients come from the item, added numbers join it, and values set before loading are no edit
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

        // the merge question names the enterprise and answers Yes or No
        [Fact]
        public void MergeQuestionNamesTheEnterprise()
        {
            using (ViewForMerge view = new ViewForMerge { TenantID = "T100" })
            {
                Assert.Contains("T100", Get<Label>(view, "LabelPrompt").Text);
                Assert.Equal(DialogResult.Yes, Get<Button>(view, "ButtonExForConfirm").DialogResult);
            }
        }

        // a note phrase is added once, and each change is reported
        [Fact]
        public void VocabularyAddsEachPhraseOnce()
        {
            ControlForVacabulary control = new ControlForVacabulary();
            int changes = 0;
            control.ControlContentChange += delegate { changes++; };
            TextBox box = Get<TextBox>(control, "TextBoxWord");
            box.Text = "已回访";
            Call(control, "ButtonExAdd_Click");
            box.Text = "已回访";
            Call(control, "ButtonExAdd_Click");
            Assert.Equal(1, changes);
            Assert.True(control.IsModify);
            Assert.Equal(1, Get<ListBox>(control, "ListBoxWords").Items.Count);
        }

        // a phone picked by double-click at one login is not kept when the phone list is later closed without a pick
        [Fact]
        public void PhoneListClosedWithoutPickKeepsNoEarlierPhone()
        {
            FormPhonesSelect form = FormPhonesSelect.Instance;
            form.Refresh(new List<PhoneWapper> { new PhoneWapper("13800000001"), new PhoneWapper("13800000002") });
            ListBox list = Get<ListBox>(form, "ItemListBox");
            form.Show();
            list.SelectedIndex = 1;
            Call(form, "ItemListBox_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.Equal("13800000002", NSuite.User.UserData.Instance.SpecifyPhoneWapper.PhoneNumber);

            form.Show();
            form.Close();
            Assert.Null(NSuite.User.UserData.Instance.SpecifyPhoneWapper);
        }
    }
}
