using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using com.ElraTra.pushserver.protocol;
using ElraTra.NSuite.Common.Global;
using NSuite;
using NSuite.Service;
using NSuiteServer.Push;
using Tests.Database;
using Xunit;

namespace Tests.Calls
{
    /// <summary>
    /// Calls: the archived call search, acting on a call record, dialling and
    /// incoming calls through the push stand-in, and the rules under them. The tests share the
    /// static pmSys.Connectstring and the PushClient singleton, so the class is in that collection.
    /// </summary>
    [Collection("NSuiteDatabase")]
    public class CallTests
    {
        #region helpers

        private static string m_Connection;

        /// <summary>
        /// pmSys reads ConfigManager, whose constructor looks for the settings files beside
        /// Application.StartupPath (the SDK's folder under the test host): the copies beside the
        /// tests are installed instead, unless another test did so already. This runs before any
        /// test method is compiled, as Mono runs pmSys's type initializer when it compiles a
        /// method that uses it.
        /// </summary>
        public CallTests()
        {
            FieldInfo instance = typeof(ConfigManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
            if (instance.GetValue(null) == null)
            {
                string bin = AppDomain.CurrentDomain.BaseDirectory;
                ConfigManager.ConfigTypeDic = new System.Collections.Generic.Dictionary<ConfigType, string>
                {
                    { ConfigType.System, System.IO.Path.Combine(bin, "System.config") },
                    { ConfigType.User, System.IO.Path.Combine(bin, "User.config") },
                    { ConfigType.Prox, System.IO.Path.Combine(bin, "ProxyOption.config") },
                    { ConfigType.DataSyn, System.IO.Path.Combine(bin, "DataSyn.config") },
                };
                ConfigManager config = (ConfigManager)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ConfigManager));
                typeof(ConfigManager).GetMethod("GetAllConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(config, null);
                instance.SetValue(null, config);
            }
        }

        private static void NewDatabase()
        {
            m_Connection = TemplateDatabase.Copy();
            pmSys.Connectstring = m_Connection;
            DAOForSQLServerCE.Instance.Ini();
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
        /// A call record as the call manager writes it when the call starts.
        /// </summary>
        private static void AddCall(string id, EnumBoundType type, string caller, string called, DateTime start, string linkmanID)
        {
            ContactHistory call = new ContactHistory { id = id, Caller = caller, Called = called, CallType = type, status = BoundHistoryStatus.Answered, LinkManId = linkmanID };
            call.sTime = call.eTime = call.aTime = start.ToString();
            Assert.True(BoundManager.AddBoundLogInfo(call));
        }

        private static void Raise(string handler, object message)
        {
            typeof(CallManagerForMultipleChannel).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(CallManagerForMultipleChannel.Instance, new[] { message });
        }

        /// <summary>
        /// The push stand-in on a free loopback port, with the push client logged in to it as
        /// enterprise 02088880001's number.
        /// </summary>
        private static PushServer StartPush()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            PushServer server = new PushServer();
            server.Start(port);
            ElraTra.PushClient.PushClient.Instance.Init("127.0.0.1", port, "02088880001", "02088880001", 10001u, false);
            Assert.Equal(0, ElraTra.PushClient.PushClient.Instance.RegisterToServer());
            return server;
        }

        #endregion

        // the archived search finds a number as the caller of incoming calls and the
        // callee of outbound ones, and a note's text
        [Fact]
        public void ArchivedSearchFindsCallsByNumberAndNote()
        {
            NewDatabase();
            DateTime now = DateTime.Now;
            AddCall("a1", EnumBoundType.InBoundAnswer, "13800000001", "02088880001", now.AddDays(-40), null);
            AddCall("a2", EnumBoundType.OutBoundAnswer, "02088880001", "13800000001", now.AddHours(-1), null);
            AddCall("a3", EnumBoundType.InBoundNoAnswer, "13900000002", "02088880001", now.AddMinutes(-5), null);
            CNoteManager.AddNoteReturnID("报价已发", NoteType.BoundHistory, "a3");
            ControllerForBoundHist controller = ControllerForBoundHist.Instance;
            SortInfo newestFirst = new SortInfo(4, ListSortDirection.Descending);

            string byNumber = new QueryObjectForHistBound("", "13800000001", "", now, now, false, false).ToString();
            Assert.True(controller.QueryBoundDetailInfoByBoundType(EnumBoundType.AllCall, newestFirst, byNumber));
            Assert.Equal(new[] { "a2", "a1" }, new[] { controller.DataTable.Rows[0]["BoundID"], controller.DataTable.Rows[1]["BoundID"] });

            string byNoteThisMonth = new QueryObjectForHistBound("", "", "报价", now.AddDays(-7), now, true, true).ToString();
            Assert.True(controller.QueryBoundDetailInfoByBoundType(EnumBoundType.AllCall, newestFirst, byNoteThisMonth));
            Assert.Equal(1, controller.DataTable.Rows.Count);
            BoundDetailInfo info = controller.GetBoundDetailInfoByIndex(0);
            Assert.Equal(EnumBoundType.InBoundNoAnswer, info.BoundType);
            Assert.Equal("13900000002", info.OppositeNumber);
        }

        // a call record gets a follow-up task that is then marked done, a call-back, and
        // its detail shows the note and the task
        [Fact]
        public void CallRecordTaskIsFlaggedAndDoneAndShownInTheDetail()
        {
            NewDatabase();
            AddCall("m1", EnumBoundType.InBoundNoAnswer, "13900000002", "02088880001", DateTime.Now.AddMinutes(-3), null);
            ControllerForBoundHist controller = ControllerForBoundHist.Instance;
            Assert.True(controller.QueryBoundDetailInfoByBoundType(EnumBoundType.AllCall, new SortInfo(4, ListSortDirection.Descending), ""));
            BoundDetailInfo info = controller.GetBoundDetailInfoByIndex(0);

            controller.AddTaskWithFlag(info, TaskFlag.Tomorrow);
            Assert.False(string.IsNullOrEmpty(info.TaskID));
            Assert.Equal("1", info.TaskStatus);
            Assert.Equal(DateTime.Today.AddDays(1), info.TaskEndTime.Date);
            controller.ChangeTaskStatus2(info);
            Assert.Equal("0", info.TaskStatus);
            Assert.Equal("0", controller.DataTable.Rows[0]["TaskStatus"].ToString());

            controller.CallBackByBoundDetailInfo(info);
            Assert.Equal(EnumReadState.CallBack, info.IsRead);

            CNoteManager.AddNoteReturnID("回电约周五", NoteType.BoundHistory, "m1");
            BoundDetailInfo detail;
            Assert.True(DAOForSQLServerCE.Instance.QueryBoundDetailInfoByBoundID4QuaroLix("m1", out detail));
            Assert.Equal("13900000002", detail.OppositeNumber);
            Assert.Equal("回电约周五", detail.NoteContent);
            Assert.Equal(info.TaskID, detail.TaskID);
            Assert.Contains("来自 (13900000002)", detail.TaskTitle);
        }

        // a call's detail window closed untouched adds no note; a note typed in it is saved
        [Fact]
        public void DetailWindowSavesOnlyATypedNote()
        {
            NewDatabase();
            AddCall("d1", EnumBoundType.InBoundAnswer, "13900000006", "02088880001", DateTime.Now.AddMinutes(-2), null);
            RelationFormViewEx detail = new RelationFormViewEx();
            detail.QueryContent("d1");
            detail.Show();
            detail.Close();
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM T_Notes WHERE RelatedID = 'd1'")));

            detail = new RelationFormViewEx();
            detail.QueryContent("d1");
            detail.Show();
            ((System.Windows.Forms.RichTextBox)typeof(RelationFormViewEx).GetField("RichTextBoxContent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(detail)).Text = "明天回电";
            detail.Close();
            Assert.Equal("明天回电", Scalar("SELECT Content FROM T_Notes WHERE RelatedID = 'd1'"));
        }

        // a dial goes to the push stand-in as a SetupRequest; its setup, ring, answer and
        // release come back as one answered outbound call, logged with the contact dialled
        [Fact]
        public void DialThroughThePushStandInIsLoggedAsAnsweredOutboundCall()
        {
            NewDatabase();
            PushServer server = StartPush();
            CallManagerForMultipleChannel manager = CallManagerForMultipleChannel.Instance;
            string outboundID = null;
            int answered = 0;
            ManualResetEvent finished = new ManualResetEvent(false);
            CallAppEventHandler4 onOut = delegate (string callID, string number, string contactID, int channel) { outboundID = callID; };
            CallAppEventHandler2 onAnswer = delegate (string callID, int channel) { if (callID == outboundID) answered++; };
            CallAppEventHandler2 onFinish = delegate (string callID, int channel) { if (callID == outboundID) finished.Set(); };
            manager.OutBoundCall += onOut;
            manager.AnswerCall += onAnswer;
            manager.FinishCall += onFinish;
            try
            {
                manager.DoStartDail("13800000001", "02088880001", "02088880001", "L1");
                Assert.True(finished.WaitOne(TimeSpan.FromSeconds(15)));
            }
            finally
            {
                manager.OutBoundCall -= onOut;
                manager.AnswerCall -= onAnswer;
                manager.FinishCall -= onFinish;
                ElraTra.PushClient.PushClient.Instance.DisConnect();
            }

            Assert.Equal(1, answered);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM T_BoundLog")));
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT BoundType FROM T_BoundLog WHERE ID = '" + outboundID + "'")));
            Assert.Equal("13800000001", Scalar("SELECT DNIS FROM T_BoundLog WHERE ID = '" + outboundID + "'"));
            Assert.Equal("L1", Scalar("SELECT LinkmanID FROM T_BoundInfo WHERE ID = '" + outboundID + "'"));
            Assert.True(Convert.ToInt32(Scalar("SELECT TimeSpan FROM T_BoundLog WHERE ID = '" + outboundID + "'")) >= 1);
        }

        // an incoming call pushed by the stand-in rings with the caller's number, whose
        // contact is found by its last digits, and is logged as answered when it is released
        [Fact]
        public void IncomingCallFromThePushStandInRingsAndIsLoggedWhenReleased()
        {
            NewDatabase();
            ContactManager.AddsLinkMan("L2", "广州天河路1号", "李四", "13800000002", "示例公司", "", "");
            PushServer server = StartPush();
            CallManagerForMultipleChannel manager = CallManagerForMultipleChannel.Instance;
            string ringingNumber = null, callID = null;
            ManualResetEvent finished = new ManualResetEvent(false);
            CallAppEventHandler3 onRing = delegate (string number, string id, int channel) { ringingNumber = number; callID = id; };
            CallAppEventHandler2 onFinish = delegate (string id, int channel) { if (id == callID) finished.Set(); };
            manager.Alerting += onRing;
            manager.FinishCall += onFinish;
            try
            {
                Assert.Equal(1, server.CallIn("02088880001", "013800000002"));
                Assert.True(finished.WaitOne(TimeSpan.FromSeconds(15)));
            }
            finally
            {
                manager.Alerting -= onRing;
                manager.FinishCall -= onFinish;
                ElraTra.PushClient.PushClient.Instance.DisConnect();
            }

            Assert.Equal("013800000002", ringingNumber);
            string number = ringingNumber;
            Assert.Equal(string.Empty, AreaCode.AreaCodeUtil.GetAreaString(ref number));
            System.Collections.Generic.IList<string> ids, names, addresses, companies, departments, birthdays;
            Assert.Equal(1, ContactManager.QuerySimpleInfoByEndWithPhone(number, out ids, out names, out addresses, out companies, out departments, out birthdays));
            Assert.Equal("李四", names[0]);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT BoundType FROM T_BoundLog WHERE ID = '" + callID + "'")));
            Assert.True(Convert.ToInt32(Scalar("SELECT TimeSpan FROM T_BoundLog WHERE ID = '" + callID + "'")) >= 1);
        }

        // a call that rings and is released unanswered is logged as missed (incoming) or as not
        // reached (outbound), and an incoming call ends a call still on the channel
        [Fact]
        public void UnansweredCallsAreLoggedAsMissedOrNotReached()
        {
            NewDatabase();
            Raise("Instance_RingingEvent", new RingRequestMessage { callId = "r1", callingNumber = "13900000003", calledNumber = "02088880001", callType = RingRequestMessage.CallType_In });
            Raise("Instance_RingingEvent", new RingRequestMessage { callId = "r2", callingNumber = "13900000004", calledNumber = "02088880001", callType = RingRequestMessage.CallType_External });
            Raise("Instance_FinishCallEvent", new ReleaseRequestMessage { callId = "r2" });
            Raise("Instance_OutBoundCallEvent", new SetupRequestMessage { callId = "s1", callingNumber = "02088880001", calledNumber = "13900000005" });
            Raise("Instance_FinishCallEvent", new ReleaseRequestMessage { callId = "s1" });

            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT BoundType FROM T_BoundLog WHERE ID = 'r1'")));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT BoundType FROM T_BoundLog WHERE ID = 'r2'")));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT TimeSpan FROM T_BoundLog WHERE ID = 'r2'")));
            Assert.Equal(3, Convert.ToInt32(Scalar("SELECT BoundType FROM T_BoundLog WHERE CallID = 's1'")));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT IsRead FROM T_BoundInfo WHERE ID = 'r1'")));
        }

        // the call list groups calls by day, then by person; one person's calls add up
        [Fact]
        public void CallsAreGroupedByDayThenPerson()
        {
            DateTime now = DateTime.Now;
            RootGroup root = new RootGroup();
            root.LoadCommunicationItemList(new System.Collections.Generic.List<CommunicationItem>
            {
                new CommunicationItem("c1", "张三", "p1", "13800000001", now.AddMinutes(-30), now.AddMinutes(-29), EnumBoundType.InBoundAnswer, "早"),
                new CommunicationItem("c2", "张三", "p1", "13800000001", now.AddMinutes(-10), now.AddMinutes(-8), EnumBoundType.OutBoundAnswer, "晚"),
                new CommunicationItem("c3", "李四", "p2", "13800000002", now.AddMinutes(-20), now.AddMinutes(-20), EnumBoundType.InBoundNoAnswer, ""),
                new CommunicationItem("c4", "张三", "p1", "13800000001", now.AddDays(-1), now.AddDays(-1).AddMinutes(1), EnumBoundType.InBoundAnswer, "")
            });

            Assert.Equal(2, root.TodayGroup.ChildsCount);
            PersonGroup first = root.TodayGroup.DictionaryPersonGroup["p1"];
            Assert.Equal(2, first.ChildsCount);
            Assert.Equal("晚", first.LastDescription);
            Assert.Equal("00:03:00", first.TimeSpanContent);
            Assert.Equal(1, root.YesterdayGroup.ChildsCount);
            Assert.Null(root.TheDayBeforeYesterdayGroup);
        }

        // a task deleted from a call record no longer shows in the call's detail
        [Fact]
        public void DeletedTaskLeavesTheCallDetail()
        {
            NewDatabase();
            AddCall("t1", EnumBoundType.InBoundNoAnswer, "13900000007", "02088880001", DateTime.Now.AddMinutes(-4), null);
            CAssignment task = TaskManager.AddTaskWithFlag("回电", "回电", TaskFlag.Tomorrow, "t1");
            Assert.True(TaskManager.DeleteAssignment(task.ID));
            BoundDetailInfo detail;
            Assert.True(DAOForSQLServerCE.Instance.QueryBoundDetailInfoByBoundID4QuaroLix("t1", out detail));
            Assert.Null(detail.TaskID);
        }
    }
}
