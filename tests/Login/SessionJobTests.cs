using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using DataSynchronise.Synchronizer;
using ElraTra.NSuite.Common.Global;
using NSuite;
using NSuite.User;
using NSuiteServer.Business;
using Tests.Database;
using Xunit;

namespace Tests.Login
{
    /// <summary>
    /// What runs behind the main window once logged in: data sync, heartbeat
    /// and bulletins, through the program's own classes against the business server stand-in.
    /// </summary>
    [Collection("NSuiteLogin")]
    public class SessionJobTests : IDisposable
    {
        private const string EntId = "02088880001";

        public void Dispose()
        {
            LoginStandIn.Reset();
        }

        /// <summary>
        /// A fresh stand-in and a login of the seed administrator to it.
        /// </summary>
        private static BusinessServer LoggedIn()
        {
            BusinessServer server = LoginStandIn.NewServer();
            LoginStandIn.Use(server);
            Assert.Null(LoginStandIn.Login(EntId, "123456"));
            return server;
        }

        /// <summary>
        /// Points DataSyncService at a database copy of one computer and its user.ns (sync versions).
        /// </summary>
        private static SqlCeConnection Computer(BusinessServer server)
        {
            pmSys.Connectstring = TemplateDatabase.Copy();
            string folder = Path.Combine(LoginStandIn.Folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            UserConfig.Instance.Init(folder);
            SqlCeConnection connection = new SqlCeConnection(pmSys.Connectstring);
            connection.Open();
            // as the main window does at start, before the sync starts
            ElraTra.NSuite.Tools.CESelfRepair.Instance.Repair(connection);
            LoginStandIn.Call(Sync, "Init", server.AppNodeUrl);
            return connection;
        }

        /// <summary>
        /// NSuite.DataSync.DataSyncService.Instance (internal to the program).
        /// </summary>
        private static object Sync
        {
            get { return LoginStandIn.Instance("NSuite.DataSync.DataSyncService"); }
        }

        private static object Note(SqlCeConnection db, string column)
        {
            return new SqlCeCommand("select " + column + " from T_Notes where ID = 'n1'", db).ExecuteScalar();
        }

        private static void Edit(SqlCeConnection db, string content)
        {
            SqlCeCommand edit = new SqlCeCommand("update T_Notes set Content = @content, SyncStat = 0 where ID = 'n1'", db);
            edit.Parameters.AddWithValue("@content", content);
            edit.ExecuteNonQuery();
        }

        // a note written on one computer goes up, comes down on another with its version,
        // and the newer server version wins over a stale local edit
        [Fact]
        public void NotesSyncBothWaysAndTheNewerVersionWins()
        {
            BusinessServer server = LoggedIn();
            SqlCeConnection a = Computer(server);
            new SqlCeCommand("insert into T_Notes (ID, Content, NoteType, Status, IsDeleted, Version, SyncStat) values ('n1', '回访王先生', 0, 0, 0, 0, 0)", a).ExecuteNonQuery();
            LoginStandIn.Call(Sync, "CommitAll");
            int first = Convert.ToInt32(Note(a, "Version"));
            Assert.True(first > 0);
            Assert.Equal(2, Convert.ToInt32(Note(a, "SyncStat")));

            SqlCeConnection b = Computer(server);
            LoginStandIn.Call(Sync, "UpdateAll");
            Assert.Equal("回访王先生", Note(b, "Content"));
            Assert.Equal(first, Convert.ToInt32(Note(b, "Version")));
            // the server's version is kept in user.ns: the next pull asks only for newer rows
            Assert.True(int.Parse(UserConfig.Instance.GetValue("t_notes")) >= first);
            Edit(b, "王先生已下单");
            LoginStandIn.Call(Sync, "CommitAll");

            // back on the first computer: its edit of the older version loses to the server's
            pmSys.Connectstring = a.ConnectionString;
            LoginStandIn.Call(Sync, "Init", server.AppNodeUrl);
            Edit(a, "回访王先生（改）");
            LoginStandIn.Call(Sync, "CommitAll");
            LoginStandIn.Call(Sync, "UpdateAll");
            Assert.Equal("王先生已下单", Note(a, "Content"));
            Assert.True(Convert.ToInt32(Note(a, "Version")) > first);

            // a note deleted here is removed from the local table once the server has it
            new SqlCeCommand("update T_Notes set IsDeleted = 1, SyncStat = 0 where ID = 'n1'", a).ExecuteNonQuery();
            LoginStandIn.Call(Sync, "CommitAll");
            Assert.Null(Note(a, "ID"));
        }

        // a session the server no longer knows asks for a re-login, and the third time ends
        // the program
        [Fact]
        public void InvalidSessionAsksToLogInAgainThenForcesTheExit()
        {
            BusinessServer server = LoggedIn();
            int valid = 0, relogin = 0, exit = 0;
            InfoEventHandler onValid = delegate { valid++; }, onInvalid = delegate { relogin++; }, onLimit = delegate { exit++; };
            HeartBeat.Instance.HeartBeatOnlineValid += onValid;
            HeartBeat.Instance.HeartBeatOnlineInvalid += onInvalid;
            HeartBeat.Instance.HeartBeatOnlineInvalidUpToCount += onLimit;
            HeartBeat.FailCount = 0;
            HeartBeat.SuccessCount = 0;
            HeartBeat.Instance.IsLastHeartBeatValid = true;
            try
            {
                HeartBeat.Instance.RunTask();
                Assert.Equal(1, valid);
                for (int i = 1; i <= 3; i++)
                {
                    server.Command("kick");
                    HeartBeat.Instance.RunTask();
                    if (i < 3)
                    {
                        // FormReLoginNotify's 重新登录
                        Assert.Equal(i, relogin);
                        Assert.True(LoginStandIn.ReLogin());
                        HeartBeat.Instance.IsLastHeartBeatValid = true;
                    }
                }
                Assert.Equal(1, exit);
            }
            finally
            {
                HeartBeat.Instance.HeartBeatOnlineValid -= onValid;
                HeartBeat.Instance.HeartBeatOnlineInvalid -= onInvalid;
                HeartBeat.Instance.HeartBeatOnlineInvalidUpToCount -= onLimit;
            }
        }

        // a bulletin comes once, until read; a newly published one comes next
        [Fact]
        public void BulletinComesUntilReadThenTheNextOne()
        {
            BusinessServer server = LoggedIn();
            LoginStandIn.UserData.GetType().GetProperty("UserDataFolder").SetValue(LoginStandIn.UserData, LoginStandIn.Folder, null);
            LoginStandIn.SetField(ControllerForSystemNotify.Instance, "URL_BULLETIN", server.AppNodeUrl + "bulletin/getBulletinsAfterLogin.action");
            ResultForSystemNotify result = ControllerForSystemNotify.Instance.ResultForSystemNotify;

            Assert.True(ControllerForSystemNotify.Instance.GetBulletins());
            Assert.Equal("旺铺助手新版本上线", result.BulletinList[0].Title);
            // 立即查看 on the pop-up
            ControllerForSystemNotify.Instance.WriteTimeStamp(false);
            Assert.True(ControllerForSystemNotify.Instance.GetBulletins());
            Assert.Empty(result.BulletinList);

            server.Command("bulletin 系统维护通知|本周六凌晨系统维护两小时。");
            Assert.True(ControllerForSystemNotify.Instance.GetBulletins());
            Assert.Equal("系统维护通知", result.BulletinList[0].Title);

            // the main window's timer fetches it and shows it without a new login
            NSuiteFormEx main = new NSuiteFormEx();
            Assert.NotEqual(IntPtr.Zero, main.Handle);
            ViewForSystemNotify shown = TickForBulletin(main);
            Assert.Equal("系统维护通知", shown.Bulletin.Title);
            shown.Close();
        }

        /// <summary>
        /// One tick of the main window's bulletin timer; the bulletin pop-up it shows (its fetch runs
        /// on a thread of its own after 2 s), or null.
        /// </summary>
        private static ViewForSystemNotify TickForBulletin(NSuiteFormEx main)
        {
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)typeof(NSuiteFormEx).GetField("TimerForSystemNotify", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(timer, new object[] { EventArgs.Empty });
            FieldInfo view = typeof(NSuiteFormEx).GetField("m_ViewForSystemNotify", BindingFlags.Instance | BindingFlags.NonPublic);
            for (DateTime end = DateTime.Now.AddSeconds(6); DateTime.Now < end; System.Threading.Thread.Sleep(50))
            {
                System.Windows.Forms.Application.DoEvents();
                ViewForSystemNotify shown = (ViewForSystemNotify)view.GetValue(main);
                if (shown != null && !shown.IsDisposed && shown.Visible)
                    return shown;
            }
            return null;
        }

        // a row whose SyncStat is empty goes up like any unsynced row
        [Fact]
        public void RowWithEmptySyncStatGoesUp()
        {
            BusinessServer server = LoggedIn();
            SqlCeConnection a = Computer(server);
            new SqlCeCommand("insert into T_Notes (ID, Content, NoteType, Status, IsDeleted, Version, SyncStat) values ('n1', '回访王先生', 0, 0, 0, 0, null)", a).ExecuteNonQuery();
            LoginStandIn.Call(Sync, "CommitAll");
            Assert.Equal(2, Convert.ToInt32(Note(a, "SyncStat")));
            Assert.True(Convert.ToInt32(Note(a, "Version")) > 0);
        }

        // an upload of more than one batch that the server refuses ends the round, and the
        // rows go up in the next one
        [Fact]
        public void RefusedUploadOfManyRowsEndsTheRoundAndGoesUpNextTime()
        {
            BusinessServer server = LoggedIn();
            SqlCeConnection a = Computer(server);
            for (int i = 0; i < 201; i++)
                new SqlCeCommand("insert into T_Notes (ID, Content, NoteType, Status, IsDeleted, Version, SyncStat) values ('m" + i + "', '回访', 0, 0, 0, 0, 0)", a).ExecuteNonQuery();
            server.Command("kick");
            System.Threading.Thread round = new System.Threading.Thread(() => LoginStandIn.Call(Sync, "CommitAll")) { IsBackground = true };
            round.Start();
            Assert.True(round.Join(60000));

            Assert.Null(LoginStandIn.Login(EntId, "123456"));
            LoginStandIn.Call(Sync, "CommitAll");
            Assert.Equal(201, Convert.ToInt32(new SqlCeCommand("select count(*) from T_Notes where SyncStat = 2", a).ExecuteScalar()));
        }
    }
}
