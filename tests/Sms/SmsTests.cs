using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElraTra.Common.JSON;
using Newtonsoft.Json.Linq;
using NSuite;
using NSuite.Login;
using NSuite.Service;
using NSuite.Sms;
using NSuite.Sms.SendSms;
using NSuite.SmsManage;
using NSuite.SmsTemplateManage;
using NSuite.User;
using NSuiteServer.Business;
using SMSApplication.SmsManager;
using Tests.Database;
using Tests.Settings;
using Xunit;

namespace Tests.Sms
{
    /// <summary>
    /// The SMS jobs of NSuite (send, folders, delivery reports, templates) through the
    /// program's own classes, against a copy of the template database and the business server
    /// stand-in in this process (Tests.Settings.StandIn), which serves as the application node.
    /// </summary>
    [Collection("NSuiteDatabase")]
    public class SmsTests : IDisposable
    {
        #region helpers

        private readonly string m_Connection;

        /// <summary>
        /// A fresh database copy (with the [sender] column the program's start-up repair adds), the
        /// seed enterprise's administrator as the user, and the stand-in as the application node.
        /// </summary>
        public SmsTests()
        {
            StandIn.EnsureSettingsFiles();
            m_Connection = UseNewDatabase();
            SetUser();
            ConfigManager.Instance.HelpDeskPath = StandIn.Server.AppNodeUrl;
        }

        /// <summary>
        /// Apart from the constructor: Mono runs pmSys's type initializer (which reads the settings
        /// files) when it compiles the method that names it, before the settings are in place.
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

        private static void SetUser()
        {
            UserData user = UserData.Instance;
            user.EntID = user.SmsCaller = "02088880001";
            user.SdId = "301";
            user.UserID = "10001";
            user.AreaCode = "020";
            user.SmsOnceLimitMessage = string.Empty;
            Dictionary<string, object> fields = new Dictionary<string, object> { { "adId", "3" }, { "smsOnceLimit", 3 } };
            foreach (string carrier in new[] { "ChinaMobile", "ChinaUnicom", "ChinaTelecom" })
            {
                fields["smsSplit" + carrier + "Encoding"] = "Unicode";
                fields["smsSplit" + carrier + "SmsLength"] = 70;
            }
            foreach (KeyValuePair<string, object> field in fields)
                typeof(UserData).GetField(field.Key, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(user, field.Value);
        }

        public void Dispose()
        {
            ConfigManager.Instance.HelpDeskPath = string.Empty;
        }

        private static JToken Sent(string uuid)
        {
            return StandIn.Server.Store.List("sms").First(s => (string)s["uuid"] == uuid);
        }

        private DataTable Rows(string sql)
        {
            DataTable table = new DataTable();
            using (SqlCeConnection connection = new SqlCeConnection(m_Connection))
            using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql, connection))
                adapter.Fill(table);
            return table;
        }

        private static SendObj To(string number)
        {
            return new SendObj { phonenumber = number, name = string.Empty, linkmanID = string.Empty, content = string.Empty };
        }

        /// <summary>
        /// Sends through SmsManager (as SendSmsController does) and returns the accepted count.
        /// </summary>
        private static int Send(string content, string sendTime, params string[] numbers)
        {
            List<SendObj> list = new List<SendObj>();
            foreach (string number in numbers)
            {
                SendObj o = To(number);
                o.content = content;
                list.Add(o);
            }
            string error = string.Empty;
            return SmsManager.SendSms(list, SmsClass.Normal, sendTime, ref error);
        }

        #endregion

        // the controller sends to each recipient through the SOAP sendSMS of the stand-in and files each one as sent
        [Fact]
        public void SendingReachesTheServiceAndFilesEachRecipientAsSent()
        {
            string error = string.Empty;
            Assert.True(SendSmsController.Instance.SendSms("$目标号码$ 您好，本周会员日全场八折。", new List<SendObj> { To("13300000011"), To("13800000012") },
                SmsClass.Normal, string.Empty, ref error));
            Assert.Equal("发送完成。", error);
            DataTable rows = Rows("SELECT PhoneNumber, Content, Status, MsgID FROM T_SmsOutbox ORDER BY PhoneNumber");
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("13300000011 您好，本周会员日全场八折。", rows.Rows[0]["Content"]);
            foreach (DataRow row in rows.Rows)
            {
                Assert.Equal(1, Convert.ToInt32(row["Status"]));
                Assert.Equal(row["PhoneNumber"], (string)Sent((string)row["MsgID"])["receiver"]);
            }
        }

        // the send form refuses, before anything is sent, no recipient, an empty message, a banned word and more recipients than one send may take
        [Fact]
        public void SendFormRefusesWhatItsChecksRefuse()
        {
            using (SqlCeConnection connection = new SqlCeConnection(m_Connection))
            {
                connection.Open();
                new SqlCeCommand("INSERT INTO T_BannedWord (ID, IsDeleted) VALUES ('发票', 0)", connection).ExecuteNonQuery();
            }
            SimpleWordFilter.Instance.SetBannedWords(DBQuery.GetBannedWords());
            using (SendSmsFormForYD form = new SendSmsFormForYD())
            {
                Func<string, string, string> refusal = delegate(string numbers, string content)
                {
                    ((TextBox)form.GetType().GetField("phoneNumberTextBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = numbers;
                    ((TextBox)form.GetType().GetField("smsContentTextBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = content;
                    Assert.False((bool)typeof(SendSmsFormForYD).GetMethod("validateInput", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null));
                    return ((Label)form.GetType().GetField("labelReminder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text;
                };
                Assert.Equal("请输入目标号码。", refusal("", "你好"));
                Assert.Equal("请输入短信内容。", refusal("13300000011", "  "));
                Assert.Equal("短信包含非法内容，拒绝发送。", refusal("13300000011", "代开发票"));
                Assert.Contains("超过3", refusal("13300000011;13300000012;13300000013;13300000014", "你好"));
            }
        }

        // the split settings the server gives count message parts by bytes: 70 Unicode characters are one part, one more makes two, and an
        // "EVERY" attachment takes room from each part
        [Fact]
        public void SplitConfigCountsPartsByBytes()
        {
            SmsSplitConfig config = new SmsSplitConfig();
            Assert.True(config.Decode(new JSONConvert().DeserializeObject(
                "{\"length\":\"70\",\"encoding\":\"Unicode\",\"multiAttached\":\"TRUE\",\"attachedRule\":\"every\",\"attachedContent\":\"退订回T\"}")));
            string seventy = new string('好', 70);

            Assert.Equal(1, SmsManager.GetSmsCount(config.Encoding, seventy, config.Length, config.AttachedContent, false, config.AttachedRule));
            Assert.Equal(2, SmsManager.GetSmsCount(config.Encoding, seventy + "好", config.Length, config.AttachedContent, false, config.AttachedRule));
            Assert.Equal(1, SmsManager.GetSmsCount(config.Encoding, seventy, config.Length, config.AttachedContent, config.MultiAttached, config.AttachedRule));
            Assert.Equal(3, SmsManager.GetSmsCount(config.Encoding, new string('好', 140), config.Length, config.AttachedContent, config.MultiAttached, config.AttachedRule));
        }

        // a banned word is found anywhere in the text, in any letter case, also when a longer banned word starts with it
        [Fact]
        public void BannedWordsAreFoundInsideTextWhateverTheCase()
        {
            SimpleWordFilter.Instance.SetBannedWords(new List<string> { "ab", "abcd", "赌博" });

            Assert.Equal(1, SimpleWordFilter.Instance.IsIncludeBannedWords("xxABx"));
            Assert.Equal(1, SimpleWordFilter.Instance.IsIncludeBannedWords("来赌博吗"));
            Assert.Equal(-1, SimpleWordFilter.Instance.IsIncludeBannedWords("a b c d 赌"));
            SimpleWordFilter.Instance.SetBannedWords(new List<string>());
        }

        // a draft goes to the trash, comes back, and is gone for good when the trash is emptied; a scheduled SMS is cancelled
        // at the server through cancelScheduledSMS
        [Fact]
        public void FolderMovesAndCancellingAScheduledSms()
        {
            SmsManager.SaveDraft(new List<CSmsReceiver> { new CSmsReceiver { number = "13300000021" } }, "草稿：周末到货", SmsClass.Normal);
            string id = SmsManager.GetAllSmsDraft()[0].ID;

            Assert.True(ModelForSmsManager.DeleteSmsByID(id));
            Assert.Empty(SmsManager.GetAllSmsDraft());
            Assert.Equal(SmsType.Draft, SmsManager.GetSmsDeleted().Single().smsType);
            Assert.True(SmsManager.revertSmsDeleted(id));
            Assert.Single(SmsManager.GetAllSmsDraft());
            ModelForSmsManager.DeleteSmsByID(id);
            Assert.True(ModelForSmsManager.FDeleteSmsByID(id));
            Assert.Empty(SmsManager.GetSmsDeleted());

            Assert.Equal(1, Send("明早九点开门", DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss"), "13300000022"));
            DataRow row = Rows("SELECT MsgID, Status FROM T_SmsOutbox WHERE PhoneNumber = '13300000022'").Rows[0];
            Assert.Equal((int)SmsStatus.Scheduler, Convert.ToInt32(row["Status"]));
            Assert.Equal(SmsStatus.Scheduler, ModelForRecentSms.GetRecentSmsOutbox().Single().status);
            SmsManager.CancelScheduledSMS((string)row["MsgID"]);
            Assert.Equal((int)SmsStatus.SchedulerCanceled, Convert.ToInt32(Rows("SELECT Status FROM T_SmsOutbox WHERE PhoneNumber = '13300000022'").Rows[0]["Status"]));
            Assert.Equal("cancelled", (string)Sent((string)row["MsgID"])["state"]);
        }

        // the report task asks getSmsStatus.do for each sent SMS and files what the server says of it: delivered, or failed for a
        // number no SMS reaches
        [Fact]
        public void ReportTaskFilesDeliveredAndFailed()
        {
            Assert.Equal(2, Send("到货通知", string.Empty, "13300000031", "1234"));
            SmsReportTask.Instance.RunTask();
            Assert.Equal(2, Rows("SELECT ID FROM T_SmsOutbox WHERE Status = 1").Rows.Count);

            Thread.Sleep(Store.DeliveryDelay + TimeSpan.FromMilliseconds(500));
            SmsReportTask.Instance.RunTask();
            DataTable rows = Rows("SELECT PhoneNumber, Status, ReturnCode FROM T_SmsOutbox ORDER BY PhoneNumber DESC");
            Assert.Equal((int)SmsStatus.Succeed, Convert.ToInt32(rows.Rows[0]["Status"]));
            Assert.Equal((int)SmsStatus.Failed, Convert.ToInt32(rows.Rows[1]["Status"]));
            Assert.Equal("1234", rows.Rows[1]["PhoneNumber"]);
        }

        // the system templates come from the server once (only newer ones later), grouped by category; personal templates and
        // categories are added, edited and deleted locally
        [Fact]
        public void SystemTemplatesDownloadOnceAndPersonalOnesAreKeptLocally()
        {
            string folder = Path.Combine(Path.GetTempPath(), "nsuite-sms-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            UserConfig.Instance.Init(folder);
            SmsTemplateService service = new SmsTemplateService();
            service.Init(folder);

            Assert.Equal(2, service.UpdateSmsTemplates().Rows.Count);
            Assert.Equal(0, service.UpdateSmsTemplates().Rows.Count);
            Assert.Equal(new[] { "节日祝福", "生日祝福" }, service.GetAllPublicCategorys().ToArray());

            string category = TemplateManager.AddCategory("店庆");
            TemplateManager.AddNewTemplate(new TemplateItem { id = "T1", Titel = "店庆", Content = "本店三周年店庆", Category = category });
            TemplateManager.UpdateTemplate(new TemplateItem { id = "T1", Titel = "店庆", Content = "本店三周年店庆，全场八折" });
            Assert.Equal("本店三周年店庆，全场八折", service.GetUserSmsTemplateByCategoryID(category).Single().Content);
            TemplateManager.DeleteTemplate("T1");
            TemplateManager.ClearCategoryWithoutTemplate();
            Assert.Empty(service.GetUserSmsTemplateByCategoryID(category));
            Assert.Empty(Rows("SELECT ID FROM T_SmsTemplateCategory WHERE IsDeleted = 0 AND ID = '" + category + "'").Rows);
        }

        // templates fetched while the template file cannot be written are fetched again once it can: the stored version moves on
        // only with a saved batch
        [Fact]
        public void TemplatesNotSavedAreFetchedAgain()
        {
            string folder = Path.Combine(Path.GetTempPath(), "nsuite-sms-tests-" + Guid.NewGuid().ToString("N"));
            string templateFolder = Path.Combine(folder, "templates");
            Directory.CreateDirectory(templateFolder);
            UserConfig.Instance.Init(folder);
            SmsTemplateService service = new SmsTemplateService();
            service.Init(templateFolder);
            Directory.Delete(templateFolder, true);

            Assert.Equal(2, service.UpdateSmsTemplates().Rows.Count);
            Assert.Equal("0", UserConfig.Instance.SmsTemplateLastDate);
            Directory.CreateDirectory(templateFolder);
            Assert.Equal(2, service.UpdateSmsTemplates().Rows.Count);
            Assert.True(File.Exists(Path.Combine(templateFolder, "smsTemplate.data")));
        }

        // the sent list searched by date keeps to the chosen days: an SMS sent today is found up to today, and not in a range that ended
        // two days ago, in all classes or in its own
        [Fact]
        public void OutboxSearchKeepsToTheChosenDays()
        {
            Assert.Equal(1, Send("周末到货", string.Empty, "13300000041"));
            ModelForSmsManager model = new ModelForSmsManager();
            DateTime monthAgo = DateTime.Today.AddMonths(-1);

            Assert.Single(model.QuerySmsOutBox("", "", "", monthAgo, DateTime.Today).Rows);
            Assert.Single(model.QuerySmsOutBoxBySmsClass("", "", "", monthAgo, DateTime.Today, SmsClass.Normal).Rows);
            Assert.Empty(model.QuerySmsOutBox("", "", "", monthAgo, DateTime.Today.AddDays(-2)).Rows);
            Assert.Empty(model.QuerySmsOutBoxBySmsClass("", "", "", monthAgo, DateTime.Today.AddDays(-2), SmsClass.Normal).Rows);
        }

        // the history view's search drops the bound of a date picker whose checkbox is cleared: with the end date two days ago
        // unchecked, an SMS sent today is found
        [Fact]
        public void HistorySearchIgnoresAnUncheckedDate()
        {
            Assert.Equal(1, Send("周末到货", string.Empty, "13300000042"));
            using (ViewForSmsManager view = new ViewForSmsManager())
            {
                DateTimePicker end = (DateTimePicker)typeof(ViewForSmsManager).GetField("DateTimePickerForDateTimeEnd", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                end.Value = DateTime.Today.AddDays(-2);
                end.Checked = false;
                typeof(ViewForSmsManager).GetMethod("ButtonExQuery_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
                DataGridView grid = (DataGridView)typeof(ViewForSmsManager).GetField("DataGridViewForSmsHistory", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                Assert.Single(((DataTable)grid.DataSource).Rows);
            }
        }

        // the month's count starts on the first day of the month: an SMS sent on the last day of the month before does not count
        [Fact]
        public void MonthCountStartsOnTheFirstDay()
        {
            Assert.Equal(2, Send("月底促销", string.Empty, "13300000051", "13300000052"));
            DateTime first = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            using (SqlCeConnection connection = new SqlCeConnection(m_Connection))
            {
                connection.Open();
                SqlCeCommand command = new SqlCeCommand("UPDATE T_SmsOutbox SET BoundTime = @time WHERE PhoneNumber = @number", connection);
                command.Parameters.AddWithValue("@time", first.AddHours(-12));
                command.Parameters.AddWithValue("@number", "13300000051");
                command.ExecuteNonQuery();
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@time", first);
                command.Parameters.AddWithValue("@number", "13300000052");
                command.ExecuteNonQuery();
            }

            Assert.Equal(1, SmsManager.GetSentMonthCountByDate(DateTime.Today));
        }
    }
}
