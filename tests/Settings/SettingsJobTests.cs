/*
 * Drives the settings controllers, settings pages, setup wizard and hotline window the way the
 * user would, and checks that saved values come back, bad input is refused and settings survive a
 * reload. Controller tests first call StandIn.LoginAs so that requests carry a session for one
 * seed enterprise. Tests that swap the settings files keep ConfigManager.ConfigTypeDic and restore
 * it in finally, and tests that change UserData restore the old values, so no state reaches the
 * next test. Private controls and handlers are reached by reflection through Get and Call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NSuite;
using Tests.Database;
using Xunit;

namespace Tests.Settings
{
    /// <summary>
    /// Settings, the setup wizard and help, through the program's controllers,
    /// settings pages and ConfigManager, against the server stand-in on loopback. The class shares
    /// the static pmSys.Connectstring and HttpHelper session with the other database tests.
    /// </summary>
    [Collection("NSuiteDatabase")]
    public class SettingsJobTests
    {
        #region helpers

        /// <summary>
        /// Returns the named instance field of any visibility, searching from the runtime type up
        /// through its base types, because GetField does not return private fields declared on a
        /// base class. The first match wins, so a derived field hides a base field of the same
        /// name.
        /// </summary>
        private static T Get<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            // Reached only when no type in the chain, up to object, declares the field.
            throw new MissingFieldException(target.GetType().Name, name);
        }

        private static void Call(object target, string handler)
        {
            // Searches only the runtime type itself, not its bases, and passes the target as
            // sender, as a WinForms handler wired on the control would receive it.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        /// <summary>
        /// Sets a field of UserData (as the login would) and returns its earlier value.
        /// </summary>
        private static object SetUserData(string field, object value)
        {
            // Only non-public instance fields declared on UserData itself are found.
            FieldInfo info = typeof(NSuite.User.UserData).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
            object old = info.GetValue(NSuite.User.UserData.Instance);
            info.SetValue(NSuite.User.UserData.Instance, value);
            return old;
        }

        public SettingsJobTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test. It
            // installs settings files only while no ConfigManager instance exists yet.
            StandIn.EnsureSettingsFiles();
        }

        #endregion

        // a policy, a line's monthly limit and the exception list are kept by the server
        [Fact]
        public void HangupSmsPolicyLimitAndExceptionListAreKeptByTheServer()
        {
            StandIn.LoginAs("02088880001");
            ControllerForSetupHangupSMS hangup = ControllerForSetupHangupSMS.Instance;

            Assert.True(hangup.GetAgentTels());
            Assert.Equal(new[] { "02088880001", "02088880002" }, hangup.ResultForGetAgentTels.AgentTels);
            // The time bounds come back joined as "08:00 - 12:00", and the sixth argument comes
            // back as SmsPolicy.
            Assert.True(hangup.SaveConfig("", "02088880002", "08:00", "12:00", "1", "2", "谢谢来电"));
            Assert.True(hangup.GetAll());
            // Single throws unless exactly one stored policy belongs to this line.
            HangUpsmsConfig saved = hangup.ResultForGetAll.HangUpsmsConfigs.Single(c => c.AgentTel == "02088880002");
            Assert.Equal("08:00 - 12:00", saved.TimeBound);
            Assert.Equal("2", saved.SmsPolicy);

            // The fourth argument is read back as the line's MonthlyLimit.
            Assert.True(hangup.SaveAgentTelConfigs("02088880002", "2024-01-01", "", "100"));
            Assert.True(hangup.GetAgentTelConfigs("02088880002"));
            Assert.Equal("100", hangup.ResultForGetAgentTelConfigs.Configs.Single().MonthlyLimit);

            Assert.True(hangup.AddBlacklist("13912345678", "hangupsms"));
            // A malformed number is refused, so the list read next holds only the one accepted
            // number.
            Assert.False(hangup.AddBlacklist("12-34", "hangupsms"));
            Assert.True(hangup.GetBlacklist("hangupsms"));
            Assert.Equal(new[] { "13912345678" }, hangup.ResultForBlackListGetAll.BlackList);

            Assert.True(hangup.DeleteConfig(saved));
            Assert.True(hangup.DeleteBlacklist("13912345678", "hangupsms"));

            ControllerForAccessKey.Instance.Initialize(StandIn.Server.AppNodeUrl);
            Assert.True(ControllerForAccessKey.Instance.GetAccessKey());
            Assert.NotEmpty(ControllerForAccessKey.Instance.ResultForAccessKey.AccessKey);
        }

        // two policies of one line may not overlap in time unless their call types differ
        [Fact]
        public void PolicyEditorRefusesOverlappingTimesOfTheSameCallType()
        {
            using (ControlForSetupHangupSMS page = new ControlForSetupHangupSMS())
            using (ViewForEditHangupSMSForPolicy editor = new ViewForEditHangupSMSForPolicy())
            {
                page.HangUpsmsConfigList.Add(new HangUpsmsConfig { Id = "7", AgentTel = "02088880001", BeginTime = "08:00", EndTime = "12:00", SmsType = "1" });
                editor.HostControl = page;

                // 11:00 to 13:00 overlaps 08:00 to 12:00 on the same line and type, so it is
                // refused. Type 0 is refused as well, while type 2 is accepted.
                Assert.False(editor.CheckTimeValidate("", "02088880001", "1", "11:00", "13:00"));
                Assert.False(editor.CheckTimeValidate("", "02088880001", "0", "11:00", "13:00"));
                Assert.True(editor.CheckTimeValidate("", "02088880001", "2", "11:00", "13:00"));
                // Starting exactly at 12:00, where the stored policy ends, counts as no overlap.
                Assert.True(editor.CheckTimeValidate("", "02088880001", "1", "12:00", "13:00"));
                Assert.True(editor.CheckTimeValidate("", "02088880002", "1", "11:00", "13:00"));
                // Passing id 7 leaves policy 7 out of the comparison, so editing a policy never
                // clashes with its own old times.
                Assert.True(editor.CheckTimeValidate("7", "02088880001", "1", "09:00", "11:00"));
            }
        }

        // business SMS to the boss: recipients, weekly day and hour come back as saved
        [Fact]
        public void BusinessSmsSettingsComeBackAsSavedAndBadOnesAreRefused()
        {
            StandIn.LoginAs("02088880001");
            ControllerForSetupManagementSMS boss = ControllerForSetupManagementSMS.Instance;

            // The comma-separated Tel string comes back split into separate numbers. TriggerClock
            // comes back as TriggerTime and Day as TriggerForDayOfWeek.
            Assert.True(boss.UpdateManagementSMS(new BossSmsItem { Tel = "13300000001,18900000002", Enable = true, TriggerClock = "19", Type = "2", Day = "5" }));
            Assert.True(boss.QueryManagementSMS());
            ResultForQueryManagementSMS result = boss.ResultForQueryManagementSMS;
            Assert.Equal(new[] { "13300000001", "18900000002" }, result.Tels);
            Assert.True(result.Enabled);
            Assert.Equal("19", result.TriggerTime);
            Assert.Equal("5", result.TriggerForDayOfWeek);

            // The string overload with a letter in the number fails, and the reply's return code
            // is kept for the caller.
            Assert.False(boss.UpdateManagementSMS("1330000000x", "True", "19", "1", ""));
            Assert.Equal("2", boss.ResultForUpdateManagementSMS.ReturnCode);
        }

        // SMS code, boss number, boss password and the merge with the enterprise of the same boss
        [Fact]
        public void BossNumberNeedsTheServersCodeAndOffersTheMerge()
        {
            // A different enterprise from the one the other tests use, so the merge step below has
            // another enterprise to offer.
            StandIn.LoginAs("02088880100");
            ControllerForSetupBossPhoneNumber boss = ControllerForSetupBossPhoneNumber.Instance;

            Assert.True(boss.GenerateSetupBossPhoneNumberVerifyCode("13300000001", ""));
            string code = StandIn.CodeFor("13300000001");
            Assert.False(boss.VerifySetupBossPhoneNumberVerifyCode("13300000001", code == "123456" ? "654321" : "123456"));
            Assert.Equal("1", boss.ResultForVerifyCode.ReturnCode);
            Assert.True(boss.VerifySetupBossPhoneNumberVerifyCode("13300000001", code));

            Assert.False(boss.UpdateAdminNumber("13800000000"));
            Assert.Equal("13", boss.ResultForUpdateAdminNumber.ReturnCode);
            Assert.True(boss.UpdateAdminNumber("18900000009"));
            Assert.Equal("0", boss.ResultForUpdateAdminNumber.ReturnCode);
            Assert.True(boss.InitAdminPassword("888888", false));
            Assert.Equal("0", boss.ResultForBossPhoneNumberInitPassword.ReturnCode);

            // For this number the update succeeds but answers return code 1 with MainTenantId set.
            // That id is the one Merge and MergeDone take.
            Assert.True(boss.UpdateAdminNumber("13300000001"));
            Assert.Equal("1", boss.ResultForUpdateAdminNumber.ReturnCode);
            Assert.Equal("02088880001", boss.ResultForUpdateAdminNumber.MainTenantId);
            Assert.True(boss.Merge("02088880001"));
            Assert.True(boss.MergeDone("02088880001"));
        }

        // the general page writes User.config / System.config, and the next start reads it back
        [Fact]
        public void GeneralSettingsSurviveTheNextStart()
        {
            // Kept so that finally can reread the original files.
            Dictionary<ConfigType, string> previous = ConfigManager.ConfigTypeDic;
            try
            {
                // Fresh copies in a new folder. The folder is returned so that the files can be
                // read again below.
                string folder = StandIn.UseSettingsFiles();
                using (ControlForNormal page = new ControlForNormal())
                {
                    page.LoadData();
                    // IsModify stays false after loading and turns true once any of the three
                    // controls changes.
                    Assert.False(page.IsModify);
                    Get<RadioButton>(page, "RadioButtonExit").Checked = true;
                    Get<NumericUpDown>(page, "NumericUpDownTaskDays").Value = 7;
                    Get<ComboBox>(page, "ComboBoxNoteType").SelectedIndex = 2;
                    Assert.True(page.IsModify);
                    page.SaveData();
                }

                // Builds a new ConfigManager over the same files, as the next start of the program
                // would.
                StandIn.UseSettingsFiles(folder);
                Assert.Equal(EnumCloseType.EXIT, ConfigManager.Instance.CloseType);
                Assert.Equal("7", ConfigManager.Instance.TaskDelayDays);
                Assert.Equal((NoteType)2, ConfigManager.Instance.noteType);
            }
            finally
            {
                StandIn.RestoreSettingsFiles(previous);
            }
        }

        // a table's sync version is saved, and the next start reads it back
        [Fact]
        public void SyncVersionSurvivesTheNextStart()
        {
            Dictionary<ConfigType, string> previous = ConfigManager.ConfigTypeDic;
            try
            {
                string folder = StandIn.UseSettingsFiles();
                // No save call follows, so the value has to reach the files through this setter
                // alone to be read back after the reload.
                ConfigManager.Instance.t_address = 42;

                StandIn.UseSettingsFiles(folder);
                Assert.Equal(42, ConfigManager.Instance.t_address);
            }
            finally
            {
                StandIn.RestoreSettingsFiles(previous);
            }
        }

        // note phrases saved on the page are the ones the call pop-up is offered
        [Fact]
        public void SavedNotePhrasesAreTheOnesOffered()
        {
            // A new database copy, so phrases saved by earlier tests are not counted.
            pmSys.Connectstring = TemplateDatabase.Copy();
            using (ControlForVacabulary page = new ControlForVacabulary())
            {
                page.LoadData();
                ListBox words = Get<ListBox>(page, "ListBoxWords");
                int before = words.Items.Count;
                Get<TextBox>(page, "TextBoxWord").Text = "已回访";
                Call(page, "ButtonExAdd_Click");
                Get<TextBox>(page, "TextBoxWord").Text = "已回访";
                // The same phrase is added twice, but the list grows by one only, so the page
                // drops duplicates.
                Call(page, "ButtonExAdd_Click");
                Assert.Equal(before + 1, words.Items.Count);
                page.SaveData();
                // SaveData clears the modified flag.
                Assert.False(page.IsModify);
            }

            Assert.Contains("已回访", ConfigManager.Instance.Vacabulary);
            // The call pop-up's source reads the same saved phrases as ConfigManager.
            Assert.Contains("已回访", VocabularyManager.GetSimpleStringVocabulary());
        }

        // User.config asks for the wizard; the wizard walks every step and stops at both ends
        [Fact]
        public void WizardIsAskedForAndWalksEveryStep()
        {
            Dictionary<ConfigType, string> previous = ConfigManager.ConfigTypeDic;
            // The copied User.config asks for the wizard. The restore sits in finally below.
            StandIn.UseSettingsFiles();
            Assert.True(ConfigManager.Instance.NeedShowWizard);
            ControllerForWizard wizard = ControllerForWizard.Instance;
            // The controller is a singleton, so the step is reset here and again in finally.
            wizard.SetCurrentStepDefault();
            List<EnumForWizard> seen = new List<EnumForWizard>();
            string refused = null;
            // Records each step reached and the last refusal text. Both handlers are detached in
            // finally so that the singleton keeps no reference into this test.
            ControllerForWizard.ChangeStepEventHandler changed = () => seen.Add(wizard.CurrentStep);
            ControllerForWizard.ChangeStepFailEventHandler failed = info => refused = info;
            wizard.StepChanged += changed;
            wizard.StepChangeFailed += failed;
            try
            {
                // A refused move raises StepChangeFailed but not StepChanged, so seen stays empty
                // here.
                wizard.PrevStep();
                Assert.Equal("已经是第一步", refused);
                for (int i = 0; i < 5; i++)
                    wizard.NextStep();
                // Five moves from the first step reach the last step, so the wizard has six steps.
                // The sixth move is refused.
                wizard.NextStep();
                Assert.Equal("已经是最后一步", refused);
                Assert.Equal(new[] { EnumForWizard.SetupBossPhoneNumber, EnumForWizard.SetupProductInfo, EnumForWizard.SetupManagementSMS,
                    EnumForWizard.SetupHangupSMS, EnumForWizard.ImportContact }, seen.ToArray());

                ConfigManager.Instance.NeedShowWizard = false;
                Assert.False(ConfigManager.Instance.NeedShowWizard);
            }
            finally
            {
                wizard.StepChanged -= changed;
                wizard.StepChangeFailed -= failed;
                wizard.SetCurrentStepDefault();
                StandIn.RestoreSettingsFiles(previous);
            }
        }

        // the hotline window offers dialling only when outbound calls are in the package, and never in the Anhui edition
        [Fact]
        public void HotlineDialFollowsTheOutboundEntitlement()
        {
            // Both UserData values are saved first, because UserData.Instance is shared and
            // finally puts them back.
            object adId = SetUserData("adId", "3"), outbound = SetUserData("isOutboundEnabled", true);
            try
            {
                using (NSuite.PopUp.FormPhoneService window = new NSuite.PopUp.FormPhoneService())
                {
                    Assert.Equal("4001234567", Get<Label>(window, "labelPhone").Text.Replace(" ", ""));
                    Assert.True(Get<Control>(window, "pictureButtonDialer").Enabled);
                }
                // The window reads the entitlement when it is built, so each case constructs a new
                // window.
                SetUserData("isOutboundEnabled", false);
                using (NSuite.PopUp.FormPhoneService window = new NSuite.PopUp.FormPhoneService())
                    Assert.False(Get<Control>(window, "pictureButtonDialer").Enabled);
                SetUserData("adId", "8");
                SetUserData("isOutboundEnabled", true);
                using (NSuite.PopUp.FormPhoneService window = new NSuite.PopUp.FormPhoneService())
                {
                    // WinForms reports Visible as false for any control on a form that is not
                    // shown. The form is shown so that the check reflects the dialler's own
                    // setting.
                    window.Show();
                    Assert.False(Get<Control>(window, "pictureButtonDialer").Visible);
                }
            }
            finally
            {
                SetUserData("adId", adId);
                SetUserData("isOutboundEnabled", outbound);
            }
        }
    }
}
