/*
 * Keeps a local SQL Server CE database in step with a remote HTTP endpoint by pulling server
 * changes into each listed table and pushing rows changed locally. One shared instance is prepared
 * by Init, which opens the single connection every query uses, caches an empty schema table per
 * synchronized table and creates per-table busy flags. Start then runs a background loop that,
 * while the login service reports online, calls UpdateAll and then CommitAll, then sleeps for a
 * configured number of seconds. Updates page through the server's reply, merge each row by key and
 * version, and save the last version the server reported in the user configuration. Commits track
 * rows through the SyncStat column (0 or null pending, 1 being sent, 2 in sync), send them as
 * JSON, and then confirm, delete or re-queue each row according to the conflict list the server
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections.Specialized;
using System.Web.Services.Protocols;

using NSuite;
using NSuite.Login;
using NSuite.User;
using CommonLogger;
using ElraTra.Common.JSON;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

namespace NSuite.DataSync
{
	/// <summary>
	/// Every server call goes through DoRequest from BaseHttpService. The private constructor and
	/// the static instance field make Instance the only way in. Most state is static and is rebuilt
	/// by each call to Init.
	/// </summary>
	class DataSyncService : BaseHttpService
	{

		#region 公共返回状态常量
		
		/// <summary>
		/// CallCommit and CallUpdate match these codes with StartsWith against the start of the raw
		/// server reply. On a match they write the code itself into resultData, so callers log the
		/// code rather than the reply. RESULT_CONFLICT begins with the text of RESULT_NOTLOGIN, so
		/// a test for the conflict code must come first.
		/// </summary>
		public const string RESULT_CONFLICT = "-20";

		public const string RESULT_NOTLOGIN = "-2";

		public const string RESULT_SERVERERROR = "-1";

		public const string RESULT_SUCCESS = "0";

		/// <summary>
		/// Stored in resultData whenever DoRequest returns false, whatever the actual cause of the
		/// failure.
		/// </summary>
		public const string RESULT_TIMEOUT = "100";

		/// <summary>
		/// Used when DoRequest succeeds but the reply body is null or empty.
		/// </summary>
		public const string RESULT_NORESPONSESTR = "101";

		public const string RESULT_UNKNOWN = "102";

        #endregion

        #region 数据同步事件

        public delegate void DataSyncHandler();

        /// <summary>
        /// Raised at the end of UpdateAll once every table has been tried, whether or not each
        /// update succeeded. It runs on the thread that called UpdateAll, which is the sync thread
        /// when DoDataSync drives it, so a handler that touches Windows Forms controls runs off the
        /// UI thread.
        /// </summary>
        public event DataSyncHandler DataSyncDone;

        #endregion

        #region 常量定义


        //和wap服务器接口常量定义
        public const string DATASYNC_URL = "SyncData.do";



        /// <summary>
        /// 通信超时值（双向同时生效）,毫秒
        /// </summary>
        public const int TIME_OUT = 30000;

        /// <summary>
        /// 每次刷新数据的条数，与服务器端保持一致
        /// </summary>
        public const int PAGE_SIZE = 200;

        #endregion

        #region 数据成员

        /// <summary>
        /// Created by Init. UpdateTable and TransformJsonToDataTable dereference it, so both throw
        /// a NullReferenceException if they are called before Init.
        /// </summary>
        private JSONConvert jsonConvert;

        /// <summary>
        /// 需要同步的表的名称
        /// </summary>
        private static List<string> needSyncTableNames;

        /// <summary>
        /// 保存表名和相应的DataTable的Dictionary，可以理解为一个表结构的缓存
        /// </summary>
        private static Dictionary<string, DataTable> dataTableDic;

        /// <summary>
        /// Held only around the check-and-set of a flag in updateStatusDic, not for the whole
        /// update. An update of one table therefore never blocks an update of another.
        /// </summary>
        private static object updateLock = new object();

        /// <summary>
        /// A separate lock with separate flags from the update side, so an update and a commit of
        /// the same table can run at the same time.
        /// </summary>
        private static object commitLock = new object();

        /// <summary>
        /// 保存数据提交时状态的Dictionary,在对表进行数据提交时要保证不会重入
        /// </summary>
        private static Dictionary<string, bool> commitStatusDic;

        /// <summary>
        /// 保存数据更新时状态的Dictionary,在对表进行数据更新时要保证不会重入
        /// </summary>
        private static Dictionary<string, bool> updateStatusDic;

        private string connectionString;

        /// <summary>
        /// 数据同步间隔，单位：秒
        /// </summary>
        private int dataSyncInterval;

        /// <summary>
        /// 最小数据同步间隔，单位：秒
        /// </summary>
        private int minInterval;

        /// <summary>
        /// 最大数据同步间隔，单位：秒
        /// </summary>
        private int maxInterval;

        /// <summary>
        /// Null until Init runs. Start and Stop test IsAlive on it, and Start replaces it with a
        /// fresh Thread because a Thread that has already been started cannot be started again.
        /// </summary>
        private Thread taskThread;

        /// <summary>
        /// Init builds it as appNodeUrl followed directly by DATASYNC_URL with no separator, so
        /// appNodeUrl needs its trailing slash. Both remote calls post to this address.
        /// </summary>
        private string requestUrl = string.Empty;

        /// <summary>
        /// 离线时同步间隔的增量，单位：秒
        /// </summary>
        private int intervalIncreament = 10;

        /// <summary>
        /// Created when the class is first used. The constructor does nothing, so the instance
        /// cannot sync anything until Init has run.
        /// </summary>
        private static DataSyncService instance = new DataSyncService();

        #endregion

        #region 构造方法
        private DataSyncService()
		{
            
        }

        #endregion

        #region 公有方法

        public static DataSyncService Instance
        {
            get
            {
                return instance;
            }
        }
        /// <summary>
        /// 初始化方法，传入wap接入号的首节点地址http://IP:port/
        /// </summary>
        /// <param name="appNodeUrl">接入号的访问地址,例如http://203.0.113.10:8095/BMOnlineServer/</param>
        public void Init(string appNodeUrl)
        {
            // Init must run before Start, UpdateAll, CommitAll or SetAllNeedUpdate. Its steps feed
            // one another: the table list drives both the template cache and the flag
            // dictionaries, so every listed name has a template and a flag when UpdateTable or
            // CommitTable indexes them by name.
            requestUrl = appNodeUrl + DATASYNC_URL;

            //数据库连接字符串
            connectionString = pmSys.Connectstring;
            // The connection has to be open before GetDateTableTemplateDic, because GetDataTable
            // fills each template through m_Connection.
            m_Connection = new SqlCeConnection(connectionString);
            m_Connection.Open();

            jsonConvert = new JSONConvert();
            //获取需要同步的表名
            needSyncTableNames = GetNeedSyncTableNames();
            //获取需要同步的表结构缓存
            dataTableDic = GetDateTableTemplateDic(needSyncTableNames);

            // Rebuilds both flag dictionaries, with every listed table marked as idle.
            InitStatusDic(needSyncTableNames);

           
            

            // Both bounds are in seconds. DoDataSync waits minInterval after an online pass, and
            // minInterval plus intervalIncreament, capped at maxInterval, after an offline one.
            minInterval = ConfigManager.Instance.MinDataSynInterval;
            maxInterval = ConfigManager.Instance.MaxDataSynInterval;           


            // The thread is created here but runs only after Start, which starts a new one each
            // time.
            ThreadStart ts = new ThreadStart(DoDataSync);
            taskThread = new Thread(ts);


        }



        public void Start()
        {
            // Does nothing before Init, because taskThread is still null. It also does nothing
            // while the sync thread is alive, so a second call made while the loop runs is
            // ignored.
            if (taskThread != null && !taskThread.IsAlive)
            {
                //启动同步任务
                Logger.INFO("DataSyncService", "Start", "===启动数据同步===", string.Empty);
                taskThread = new Thread(new ThreadStart(DoDataSync));
                taskThread.Start();
            }
        }

        public void Stop()
        {
            if (taskThread != null && taskThread.IsAlive)
            {
                Logger.INFO("DataSyncService", "Stop", "===停止数据同步===", string.Empty);
                // Thread.Abort raises a ThreadAbortException in the sync thread. The finally
                // blocks in CommitTable and UpdateTable still run during the unwind and clear that
                // table's busy flag. Rows already marked with SyncStat 1 keep the mark, and the
                // next commit selects them.
                taskThread.Abort();
            }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化数据提交和数据更新的状态Dictionary
        /// </summary>
        /// <param name="tableNameList">需要同步的表名列表</param>
        private void InitStatusDic(List<string> tableNameList)
        {
            // A name listed twice gets one entry. Every flag starts false, meaning no commit or
            // update is running for that table.
            commitStatusDic = new Dictionary<string, bool>();
            updateStatusDic = new Dictionary<string, bool>();
            foreach (string tableName in tableNameList)
            {
                if (!commitStatusDic.ContainsKey(tableName))
                {
                    commitStatusDic.Add(tableName, false);
                }
                if (!updateStatusDic.ContainsKey(tableName))
                {
                    updateStatusDic.Add(tableName, false);
                }
            }
        }

        private void DoDataSync()
        {
            // Runs for the life of the thread, and only Stop ends it. Going offline skips both
            // sync steps, but the loop keeps polling the status.
            while (true)
            {
                // The online status is read once per pass. Going offline partway through a pass
                // does not stop the update or commit already running.
                if (LoginService.Instance.OnlineStatus == OnlineStatus.Online)
                {
                    // Each online pass resets the wait to the minimum.
                    dataSyncInterval = minInterval;

                    UpdateAll();

                    CommitAll();
                }
                else
                {
                    // The offline wait is computed from minInterval on each pass, not from the
                    // previous wait, so it stays fixed. With a minimum of 30 and a maximum of 35
                    // it is capped at 35; with a maximum of 60 it is 40.
                    dataSyncInterval = minInterval + intervalIncreament;
                    if (dataSyncInterval > maxInterval)
                        dataSyncInterval = maxInterval;
                }
                // dataSyncInterval times 100 sleeps of 10 ms add up to dataSyncInterval seconds
                // plus loop overhead; a 30-second wait, for example, is 3000 iterations. Splitting
                // the wait into slices lets the message pump below run between them.
                for (int i = 0; i < dataSyncInterval * 100; i++)
                {
                    System.Threading.Thread.Sleep(10);

                    // Under Mono a worker thread pumping the shared X connection takes events the
                    // UI thread waits for, and the window hangs; this thread owns no window.
                    if (Type.GetType("Mono.Runtime") == null)
                        System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// 获取需要进行同步的表名
        /// </summary>
        /// <returns>表名列表</returns>
        private List<string> GetNeedSyncTableNames()
        {
            // UpdateAll and CommitAll visit the tables in this order. Names must stay lower case
            // for two reasons. GetDataTable and GetNeedCommitData choose column lists with
            // case-sensitive Equals. Each name also becomes a DataTable's TableName, which is the
            // key TransformJsonToDataTable looks up in the server JSON.
            List<string> result = new List<string>()
				{
					"t_phone",
					"t_address",
					"t_internet",
                    "t_product",
					"t_linkman",
                    "t_boundlog",
                    "t_boundinfo",
					"t_notes",
					"t_label",
					"t_labellinkmanrelation",
                    "t_consumerecord",
                    "t_assignment",
					"t_smsoutbox",
					"t_smstemplate",
					"t_yellowpage",
                    "t_vocabulary",
                    "t_smstemplatecategory",
                    "t_bannedword"
                };
            return result;
        }

        public void SetAllNeedUpdate()
        {
            // Writing "0" as a table's saved version makes the next UpdateTable ask from version 0
            // whenever the local table has rows with a Version above 0. Local rows are not
            // cleared, and UpdateDatabase rewrites only those whose server Version is higher.
            foreach (string tablename in needSyncTableNames)
            {
                UserConfig.Instance.SetValue(tablename, "0");
            }
        }
        /// <summary>
        /// 更新所有的表
        /// </summary>
        public void UpdateAll()
        {
            // Tables are updated one after another on the calling thread. A failed table is only
            // logged inside UpdateTable, and the loop moves on. A table whose update is already
            // running on another thread is skipped for this pass.
            Logger.INFO("DataSyncService", "UpdateAll", "===更新数据===", string.Empty);
            foreach (string tableName in needSyncTableNames)
            {
                UpdateTable(tableName);
                System.Threading.Thread.Sleep(10);

                if (Type.GetType("Mono.Runtime") == null)
                    System.Windows.Forms.Application.DoEvents();
            }

            // Raised even when some tables failed or were skipped.
            if (DataSyncDone != null)
            {
                DataSyncDone();
            }
        }

        /// <summary>
        /// 提交所有的表
        /// </summary>
        public void CommitAll()
        {
            // Works like UpdateAll, but pauses 100 ms between tables and raises no event.
            // DoDataSync calls it after UpdateAll, so server changes are merged before local
            // changes are sent.
            Logger.INFO("DataSyncService", "CommitAll", "===提交数据===", string.Empty);
            foreach (string tableName in needSyncTableNames)
            {
                CommitTable(tableName);
                System.Threading.Thread.Sleep(100);

                if (Type.GetType("Mono.Runtime") == null)
                    System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// 向服务器提交数据，数据成功提交后，使用返回数据更新本地库的SyncStat字段
        /// 使用CommitStatusDic来确保同一表只有一个线程在进行数据提交
        /// </summary>
        /// <param name="tableName">需要提交的表名</param>
        /// <returns>成功返回true，其他情况返回false</returns>
        private bool CommitTable(string tableName)
        {
            // Claiming the table is a check-and-set under commitLock, so two callers cannot both
            // claim it. The caller that finds the flag set returns false before the try, so the
            // finally below never clears a flag that this call did not set.
            lock (commitLock)
            {
                if (commitStatusDic[tableName]) return false;
                else commitStatusDic[tableName] = true;
            }

            try
            {
                /* 日志输出格式串*/
                string strLog = "{0}，本次提交{1}条，冲突{2}条，耗时{3}，已总共提交{4}条";

                /*用来记录数据同步时间*/
                System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();

                bool isAllDone = false; //是否已经更新完毕，批处理分批次更新的标记
                int totalCount = 0; //通过CommitTable成功提交的数据量
                while (!isAllDone)
                {
                    //获取需要提交的新数据
                    try
                    {
                        // GetNeedCommitData marks pending rows and reports through isAllDone
                        // whether more than one batch of 200 remains, and the loop keeps
                        // committing batches until it does, or until a batch fails or meets
                        // conflicts. If a call throws, the method leaves
                        // and the remaining marked rows wait for the next round.
                        DataTable dataTable = GetNeedCommitData(tableName, out isAllDone);

                        // A null or empty batch sends nothing. The loop still ends, because
                        // GetNeedCommitData then leaves isAllDone true.
                        if (dataTable != null && dataTable.Rows.Count > 0)
                        {
                            //将数据转化，用于提交同步数据
                            string strData = GetJsonFromDataTableWithTableName(dataTable);

                            //调用远程服务
                            int remoteRet = 0;
                            string remoteResult = string.Empty;

                            // Every commit sends version "0". remoteRet receives the number that
                            // prefixes the server reply, and ResolveCommitData writes it as the
                            // new Version of each accepted row.
                            if (CallCommit("0", strData, out remoteRet, out remoteResult))
                            {
                                // The reply lists the rows the server refused as conflicts, under
                                // the table name. The cached template is only read:
                                // TransformJsonToDataTable returns a new filled clone, or null
                                // when the list is absent or empty, which counts as zero
                                // conflicts.
                                DataTable remoteDT = dataTableDic[tableName];
                                remoteDT = TransformJsonToDataTable(remoteResult, ref remoteDT);
                                int remoteCount = 0;
                                //获取冲突条数
                                if (remoteDT != null)
                                    remoteCount = remoteDT.Rows.Count;

                                //获取提交的条数
                                int count = dataTable.Rows.Count;
                                // Counts every row sent across batches, conflicting rows included.
                                totalCount += count;

                                //如果成功调用，则根据返回的结果，pda端对数据进行确认提交
                                //返回的结果包括两种：
                                //1、将数据设置为已经提交
                                //2、将服务器端的最新数据更新本地数据
                                ResolveCommitData(dataTable, remoteDT, remoteRet.ToString());
                                // ResolveCommitData puts conflicting rows back to SyncStat 0. The
                                // next GetNeedCommitData would mark and resend them at once, so
                                // the loop stops here and leaves them for the next round.
                                if (remoteCount > 0)
                                {
                                    isAllDone = true;
                                }

                                stopWatch.Stop();
                                string strDataSyncTime = string.Format(strLog, new string[] { tableName, count.ToString(), remoteCount.ToString(), stopWatch.ElapsedMilliseconds.ToString(), totalCount.ToString() });
                                Logger.INFO("DataSyncService", "CommitTable", "===提交数据===", strDataSyncTime);
                            }
                            else
                            {
                                // remoteResult now holds a result code, or the raw reply when its
                                // version prefix could not be read. The batch keeps SyncStat 1, so
                                // the next GetNeedCommitData selects it again.
                                Logger.INFO("DataSyncService", "CommitTable", "===提交数据出错===", "表名：" + tableName + "，原因：" + remoteResult);
                                return false;
                            }
                        }
                        System.Threading.Thread.Sleep(100);

                        if (Type.GetType("Mono.Runtime") == null)
                            System.Windows.Forms.Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        Logger.ERROR("DataSyncService", "CommitTable", "===提交数据出错===", "表名：" + tableName + "，原因：" + ex.StackTrace);
                        return false;
                    }
                }
                // True means every batch was sent and resolved. The server may still have reported
                // conflicts.
                return true;
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.StackTrace);
                return false;
            }
            finally
            {
                // A plain write outside commitLock that runs on every exit from the try, including
                // the returns and exceptions inside the loop.
                commitStatusDic[tableName] = false;
            }
        }

        private bool UpdateTable(string tableName)
        {
            // Uses the same claim pattern as CommitTable, with its own lock and its own flags.
            lock (updateLock)
            {
                if (updateStatusDic[tableName]) return false;
                else updateStatusDic[tableName] = true;
            }

            /*用来记录数据同步时间，每次更新循环开始重置*/
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            
            try
            {
                // The cached template is filled with no rows, so every request carries an empty
                // array under the table name.
                JSONArray localDTJsonArray = GetJsonArrayFromDataTable(dataTableDic[tableName]);

                //根据本地表的结构获取本地版本
                int localVersion = GetVersion(tableName);
                // How the start version is chosen, with a local maximum Version of 120. A saved
                // value of 95 makes the request start from 95. A saved value of 150, an absent
                // value or a non-numeric value leaves it at 120. An empty local table always asks
                // from 0 and ignores the saved value.
                string remoteVersion = localVersion.ToString();

                //如果本地版本不是0，则与用户配置中保存的版本号比较
                //如果保存的版本号小于本地版本，则根据保存的版本号拉取数据
                if (localVersion > 0)
                {
                    string currentUserConfigVersion = UserConfig.Instance.GetValue(tableName);
                    int remoteUserConfigVersion = 0;
                    if (int.TryParse(currentUserConfigVersion, out remoteUserConfigVersion))
                    {
                        if (localVersion > remoteUserConfigVersion)
                        {
                            remoteVersion = remoteUserConfigVersion.ToString();
                        }
                    }
                }


                string remoteResultStr = string.Empty;

                //用来保存服务器返回的版本号
                int tmpRemoteResultVersion = 0;

                //表明需要获取的数据总数
                int dataSize = 0;

                //分页获取的数据总数
                int totalCount = 0;

                //单批结果数，且上次已经同步的总数
                int count = -1;

                // The table name is the fifth format argument, matching the order of the array
                // passed to string.Format below.
                string dataSizeformat = "表名：{4}，总条数：{0}，已更新{1}，本次更新{2}，耗时{3}。";

                // count starts at -1 to force the first request, and afterwards holds the size of
                // the last page, so paging continues only after a full page of PAGE_SIZE rows.
                // With 450 rows waiting, requests use startIndex 0, 200 and 400 and stop after the
                // 50-row page. With exactly 400 rows a third request is sent; if it brings no
                // rows, count becomes 0 and the loop ends.
                while (count == -1 || count == PAGE_SIZE)
                {
                    try
                    {
                        /*用来记录数据同步时间，每次更新循环开始重置*/
                        
                        stopWatch.Reset();

                        stopWatch.Start();
                        //创建请求的json参数
                        JSONObject parmJson = new JSONObject();
                        // startIndex advances by the number of rows received so far. The version
                        // sent stays the one chosen above for every page.
                        parmJson.Add("startIndex", totalCount);
                        parmJson.Add("pageSize", PAGE_SIZE);
                        parmJson.Add(tableName, localDTJsonArray);
                        string parm = jsonConvert.SerializeObject(parmJson);

                        //调用远程服务
                        if (CallUpdate(remoteVersion, parm, out remoteResultStr, out tmpRemoteResultVersion))
                        {
                            // On success, remoteResultStr holds only the JSON object, and
                            // tmpRemoteResultVersion holds the reply's version prefix. Each later
                            // page overwrites that version, so the version saved after the loop
                            // comes from the last page.
                            JSONObject remoteJson = jsonConvert.DeserializeObject(remoteResultStr);
                            //获取需要更新的数据总量
                            if (remoteJson.ContainsKey("dataSize"))
                            {
                                // A missing or non-numeric dataSize counts as 0, meaning nothing
                                // to download. count then stays -1, and the finally below turns it
                                // into 0, which ends the loop.
                                string tempCountStr = remoteJson["dataSize"].ToString();
                                if (!int.TryParse(tempCountStr, out dataSize))
                                {
                                    dataSize = 0;
                                }
                            }
                            else
                            {
                                dataSize = 0;
                            }
                            //需要更新的数据数量大于0的时候开始下载数据
                            if (dataSize > 0)
                            {
                                DataTable remoteDT = dataTableDic[tableName];
                                remoteDT = TransformJsonToDataTable(remoteResultStr, ref remoteDT);

                                //总数据计数
                                if (remoteDT != null)
                                {
                                    // count is the number of rows actually parsed, not dataSize.
                                    // TransformJsonToDataTable skips entries that are not JSON
                                    // objects, so a page of 200 entries containing one such entry
                                    // yields 199 rows and ends the paging.
                                    count = remoteDT.Rows.Count;
                                    totalCount += count;

                                    //更新数据
                                    UpdateDatabase(remoteDT);

                                    stopWatch.Stop();
                                    string strDataSyncTime = string.Format(dataSizeformat, new string[] { dataSize.ToString(), totalCount.ToString(), remoteDT.Rows.Count.ToString(), (stopWatch.ElapsedMilliseconds).ToString(),tableName });
                                    Logger.INFO("DataSyncService", "UpdateAll", "===更新表成功===", strDataSyncTime);                                
                                }
                                else
                                {
                                    //重置count值
                                    count = 0;
                                }
                            }
                        }
                        else
                        {
                            Logger.INFO("DataSyncService", "UpdateTable", "===更新表出错===", "表名：" + tableName + "，原因：" + remoteResultStr);
                            // Returning here skips saving the version, so the next round asks from
                            // the same version again.
                            return false;
                        }

                    }
                    catch (Exception ex)
                    {
                        Logger.INFO("DataSyncService", "UpdateTable", "===更新表出错===", "表名：" + tableName + "，原因：" + ex.StackTrace);
                        return false;
                    }
                    finally
                    {
        
                        //finlly中的-1一定要有，表示数据全部更新完了、
                        if (count < 0)
                        {
                            // Without this reset, a dataSize of 0 would leave count at -1, and the
                            // while condition would request the same page forever.
                            count = 0;
                        }

                        System.Threading.Thread.Sleep(10);
                        if (Type.GetType("Mono.Runtime") == null)
                            System.Windows.Forms.Application.DoEvents();
                    }
                }
                //最后，如果全部操作都ok，设置同步版本号
                UserConfig.Instance.SetValue(tableName, tmpRemoteResultVersion.ToString());
                // Reaching this point means every page request succeeded. The version saved just
                // above is the one the next UpdateTable compares with the local maximum.
                return true;
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.StackTrace);
                return false;
            }
            finally
            {
                // The flag is cleared on every exit, so an exception in GetVersion or in the JSON
                // code does not lock the table out of later updates.
                updateStatusDic[tableName] = false;
            }

        }


        /// <summary>
        /// 将服务端的数据转化为DataTable
        /// </summary>
        /// <param name="strJson">服务器端的数据</param>
        /// <param name="templateDataTable">用来作为模板的DataTable，仅用到结构，数据被忽略</param>
        /// <returns>与templateDataTable结构相同但数据更新了的DataTable</returns>
        public DataTable TransformJsonToDataTable(string strJson, ref DataTable templateDataTable)
        {
            // Returns null, not an empty table, for four cases: an empty reply, a reply without
            // the table's key, a value that is not an array, or an empty array. Callers treat null
            // as zero rows.
            if (string.IsNullOrEmpty(strJson)) return null;

            JSONObject outerJsonObj = jsonConvert.DeserializeObject(strJson);
            if (outerJsonObj == null || !outerJsonObj.ContainsKey(templateDataTable.TableName)) return null;

            JSONArray innerJsonArray = outerJsonObj[templateDataTable.TableName] as JSONArray;
            if (innerJsonArray == null || innerJsonArray.Count == 0) return null;

            // Clone copies the columns and constraints but no rows, so the cached template stays
            // empty and can be reused.
            DataTable resultTable = templateDataTable.Clone();

            foreach (object obj in innerJsonArray)
            {
                JSONObject innerJsonObj = obj as JSONObject;
                if (innerJsonObj == null) continue;

                DataRow newRow = resultTable.NewRow();
                // Keys with no matching column are ignored. Null or empty values are skipped,
                // which leaves the column at its default, normally DBNull.
                foreach (string columnName in innerJsonObj.Keys)
                {
                    //j加上日期类型的转化
                    string value = null;
                    if (innerJsonObj[columnName] != null)
                    {
                        value = innerJsonObj[columnName].ToString();
                    }

                    if (string.IsNullOrEmpty(value))
                    {
                        continue;
                    }
                    if (resultTable.Columns.Contains(columnName))
                    {
                        if (resultTable.Columns[columnName].DataType == typeof(DateTime))
                        {
                            // Only the 14-digit form written by StringFromSimpleObject is read.
                            // Inserting at positions 4, 7, 10, 13 and 16 turns yyyyMMddHHmmss into
                            // yyyy-MM-dd HH:mm:ss; each position counts the separators already
                            // added. Any other length, or text that DateTime.TryParse rejects,
                            // leaves the column unset.
                            if (value.Length == 14)
                            {
                                value = value.Insert(4, "-");
                                value = value.Insert(7, "-");
                                value = value.Insert(10, " ");
                                value = value.Insert(13, ":");
                                value = value.Insert(16, ":");
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(value, out date))
                                {
                                    newRow[columnName] = date;
                                }
                            }
                        }
                        else
                        {
                            // Non-date values are stored as the raw JSON value, and the DataRow
                            // converts them to the column type. A value it cannot convert throws
                            // out of this method.
                            newRow[columnName] = innerJsonObj[columnName];
                        }
                    }

                }
                resultTable.Rows.Add(newRow);
            }
            return resultTable;
        }



        /// <summary>
        /// 根据DataTable生成符合上述格式的JOSN字符串,指定表名称
        /// </summary>
        /// <param name="dataTable">需要转化为字符串的DataTable</param>
        /// <returns>json字符串</returns>
        public string GetJsonFromDataTableWithTableName(DataTable dataTable)
        {
            // Wraps the array as {"tablename":[...]} with the name lower-cased. A null table gives
            // an empty string rather than JSON.
            if (dataTable == null) return string.Empty;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("{\"");
            stringBuilder.Append(dataTable.TableName.ToLower());
            stringBuilder.Append("\":");

            string data = GetJsonFromDataTable(dataTable);
            stringBuilder.Append(data);
            stringBuilder.Append("}");

            return stringBuilder.ToString();
        }


        /// <summary>
        /// 根据DataTable生成符合上述格式的JOSN字符串
        /// </summary>
        /// <param name="dataTable">需要转化为字符串的DataTable</param>
        /// <returns>json字符串</returns>
        public string GetJsonFromDataTable(DataTable dataTable)
        {
            if (dataTable == null) return string.Empty;
            StringBuilder stringBuilder = new StringBuilder();
            // The JSON text is built by hand. Every value is written as a quoted string by
            // StringFromSimpleObject, and column names are lower-cased. A row with ID 5 and Name x
            // gives [{"id":"5","name":"x"}], and an empty table gives [].
            stringBuilder.Append("[");

            foreach (DataRow dataRow in dataTable.Rows)
            {
                stringBuilder.Append("{");
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    string columnName = dataColumn.ColumnName.ToLower();
                    string columnValue = StringFromSimpleObject(dataRow[dataColumn.ColumnName]);

                    stringBuilder.Append("\"" + columnName + "\":");
                    stringBuilder.Append(columnValue);
                    stringBuilder.Append(",");
                }
                // Drops the comma after the last column. The same check after the loop drops the
                // comma after the last row.
                if (stringBuilder.ToString().EndsWith(",")) stringBuilder.Remove(stringBuilder.Length - 1, 1);

                stringBuilder.Append("}");
                stringBuilder.Append(",");
            }

            if (stringBuilder.ToString().EndsWith(",")) stringBuilder.Remove(stringBuilder.Length - 1, 1);
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        public JSONArray GetJsonArrayFromDataTable(DataTable dataTable)
        {
            // A null table gives null instead of an array.
            if (dataTable == null) return null;

            JSONArray jsonArray = new JSONArray();
            foreach (DataRow dataRow in dataTable.Rows)
            {
                JSONObject jsonObj = new JSONObject();
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    jsonObj.Add(dataColumn.ColumnName, dataRow[dataColumn.ColumnName]);
                }
            }
            return jsonArray;
        }


        /// <summary>
        /// Always returns a quoted string. Strings pass through EscapeEncode, and DateTime values
        /// are written as yyyyMMddHHmmss, the form TransformJsonToDataTable reads back. Anything
        /// else is lower-cased and escaped, so true becomes "true". DBNull converts to an empty
        /// string, giving "". A null argument throws at GetType, and the empty catch turns that
        /// into "" as well.
        /// </summary>
        public string StringFromSimpleObject(object objContent)
        {
            string objString = "\"";
            try
            {
                Type o = objContent.GetType();
                if (o == typeof(string))
                {
                    objString += ElraTra.Common.JSON.Global.EscapeEncode(System.Convert.ToString(objContent));
                }
                else if (o == typeof(DateTime))
                {
                    // The value is converted to text and parsed back under the current culture
                    // before it is formatted.
                    objString += DateTime.Parse(System.Convert.ToString(objContent)).ToString("yyyyMMddHHmmss");
                }
                else
                {
                    objString += ElraTra.Common.JSON.Global.EscapeEncode(System.Convert.ToString(objContent).ToLower());
                }
            }
            catch
            {
            }

            objString += "\"";
            return objString;
        }

        #endregion

        #region 远程调用部分

        /// <summary>
        /// 调用服务端数据提交方法
        /// </summary>
        /// <param name="version">http echo中的数据版本质量</param>
        /// <param name="data">需要提交的数据</param>
        /// <param name="resultVersion">返回的数据版本号</param>
        /// <param name="resultData">返回的数据非0则为返回的数据，否则为冲突时返回的数据</param>
        /// <returns>成功返回true,同步不成功返回false</returns>
        private bool CallCommit(string version, string data, out int resultVersion, out string resultData)
        {
            // The expected reply is a version number followed by the JSON object:
            // 57{"t_phone":[...]} gives resultVersion 57, and resultData starts at the brace. On a
            // false return, resultData holds one of the result codes, or the raw reply when the
            // prefix is missing or is not an integer.
            resultVersion = 0;
            resultData = string.Empty;

            bool isSucessfully = false;
            string strDetailMsg = string.Empty;

            NameValueCollection parameters = new NameValueCollection(2);
            parameters.Add("version", version);
            parameters.Add("data", data);
            // Only the first 50 characters of the payload are logged.
            string datastr = data.Length > 50 ? data.Substring(0, 50) : data;

            Logger.DEBUG("DataSyncService", "CallCommit", "提交数据", datastr);

            isSucessfully = DoRequest(requestUrl, parameters, TIME_OUT, out strDetailMsg, out resultData);

            if (isSucessfully)
            {
                // 没有辨别出来的返回值，按照超时处理
                if (string.IsNullOrEmpty(resultData))
                {
                    resultData = RESULT_NORESPONSESTR;
                    return false;
                }// 未登录
                else if (resultData.StartsWith(RESULT_NOTLOGIN))
                {
                    resultData = RESULT_NOTLOGIN;
                    return false;
                }// 服务器后端问题
                else if (resultData.StartsWith(RESULT_SERVERERROR))
                {
                    resultData = RESULT_SERVERERROR;
                    return false;
                }
                else
                {
                    int startindex = 0;
                    startindex = resultData.IndexOf('{');
                    string remoteVersionStr = string.Empty;
                    // The brace must not be the first character. A reply that starts with {
                    // carries no version and returns false, and so does a reply with no brace at
                    // all, where IndexOf gives -1.
                    if (startindex > 0)
                    {
                        remoteVersionStr = resultData.Substring(0, startindex).Trim();
                        if (int.TryParse(remoteVersionStr, out resultVersion))
                        {
                            resultData = resultData.Substring(startindex);
                            // CRLF pairs are removed from the JSON before it is returned.
                            resultData = resultData.Replace("\r\n", "");
                            return true;
                        }
                    }
                    return false;
                }
            }
            else
            {
                resultData = RESULT_TIMEOUT;
                return isSucessfully;
            }
 
        }



        /// <summary>
        /// 调用服务端数据更新方法
        /// </summary>
        /// <param name="version">http echo中的数据版本质量</param>
        /// <param name="data">需要提交的数据</param>
        /// <param name="resultVersion">返回的数据版本号</param>
        /// <param name="resultData">返回的数据非0则为返回的数据，否则为冲突时返回的数据</param>
        /// <returns>成功返回true，超时返回false</returns>
        private bool CallUpdate(string version, string data, out string resultData, out int resultVersion)
        {
            // Uses the same reply format as CallCommit, but adds download=1 to the form and puts
            // the out parameters in the opposite order: data first, version second.
            // RESULT_CONFLICT is tested before RESULT_NOTLOGIN because a reply starting with the
            // conflict code also starts with the not-logged-in code.
            resultData = string.Empty;
            resultVersion = 0;

            string strDetailMsg = string.Empty;
            bool isSucessfully = false;

            NameValueCollection parameters = new NameValueCollection(3);
            parameters.Add("version", version);
            parameters.Add("data", data);
            parameters.Add("download", "1");

            string tmpDataLog = "更新数据，data：{0}，version：{1}";
            // Logs the whole request body at debug level, whereas CallCommit logs only 50
            // characters.
            string dataLog = string.Format(tmpDataLog, data, version);
            Logger.DEBUG("DataSyncService", "CallUpdate", dataLog, string.Empty);


            isSucessfully = DoRequest(requestUrl, parameters, TIME_OUT, out strDetailMsg, out resultData);
            if (isSucessfully)
            {
                //解析返回数据，格式为(result pda)：
                if (string.IsNullOrEmpty(resultData))
                {
                    resultData = RESULT_NORESPONSESTR;
                    return false;
                }
                else if (resultData.StartsWith(RESULT_CONFLICT))
                {
                    resultData = RESULT_CONFLICT;
                    return false;
                }
                else if (resultData.StartsWith(RESULT_NOTLOGIN))
                {
                    resultData = RESULT_NOTLOGIN;
                    return false;
                }
                else if (resultData.StartsWith(RESULT_SERVERERROR))
                {
                    resultData = RESULT_SERVERERROR;
                    return false;
                }
                else
                {
                    int startIndex = 0;
                    //取得“{”的下标位置
                    startIndex = resultData.IndexOf('{');
                    //当字符串中有“{”时表示是合法的json格式
                    if (startIndex > 0)
                    {
                        //取到“{”符号前面的字符串
                        string endStr = resultData.Substring(0, startIndex).Trim();

                        if (int.TryParse(endStr, out resultVersion))
                        {
                            //depart the version
                            resultData = resultData.Substring(startIndex);
                            resultData = resultData.Replace("\r\n", "");
                            return true;
                        }
                    }
                    return false;
                }
            }
            else
            {
                resultData = RESULT_TIMEOUT;
                return false;
            }

        }

        #endregion

        #region 数据库部分操作
        /// <summary>
        /// The single connection opened by Init. Every query in the class runs on it, from the sync
        /// thread and from callers of the public methods alike.
        /// </summary>
        private SqlCeConnection m_Connection = null;

        public Dictionary<string, DataTable> GetDateTableTemplateDic(List<string> nameList)
        {
            // Keys are the names exactly as given. A repeated name keeps its first table, although
            // GetDataTable still runs for the duplicate.
            Dictionary<string, DataTable> templateDic = new Dictionary<string, DataTable>();
            foreach (string tableName in nameList)
            {
                DataTable templateTable = GetDataTable(tableName);
                if (!templateDic.ContainsKey(tableName))
                {
                    templateDic.Add(tableName, templateTable);
                }
            }
            return templateDic;
        }


        public int GetVersion(string tableName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Reads the highest Version in the table, or 0 when the table has no rows. The name is
            // concatenated into the SQL, so it must be a real table name.
            stringBuilder.Append("select top(1) version from ");
            stringBuilder.Append(tableName);
            stringBuilder.Append(" order by version desc");

            string sqlCmd = stringBuilder.ToString();

            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = this.m_Connection;
            cmd.CommandText = sqlCmd;
            using (SqlCeDataReader dr = cmd.ExecuteReader())
            {
                if (dr.Read())
                {
                    int version = dr.GetInt32(0);
                    return version;
                }
            }
            return 0;
        }

        public DataTable GetDataTable(string tableName)
        {
            // Every query carries the always-false filter 0=1, so Fill builds the columns and
            // their types with no rows. The column list chosen here decides which JSON fields
            // TransformJsonToDataTable keeps and which columns UpdateDatabase writes.
            // GetNeedCommitData keeps its own lists for what is sent. Names are compared
            // case-sensitively, and an unlisted name falls back to every column of that table.
            DataTable dt = new DataTable(tableName);
            string strSQL = "";
            
            if (tableName.Equals("t_smsinbox"))
            {
                strSQL = "select ID, BoundTime, Status, Content, IsDeleted, LinkmanID, OwnerID, Description, PhoneNumber, CreatorID, CreatedTime, LastModifyTime, Version, Deleted from T_SmsInbox where 0=1";
            }
            else if (tableName.Equals("t_smsoutbox"))
            {
                strSQL = "SELECT ID, Content, BoundTime, SmsType, Status, ReportTime, IsDeleted, OwnerID, Description, CreatedTime, Priority, LastModifyTime, MsgID, ServerID, LinkmanID, PhoneNumber, OrderID, Version, Deleted, ReturnCode, IsDraft,Count, sender FROM T_SmsOutbox where 0=1";
            }
            else if (tableName.Equals("t_histsmsinbox"))
            {
                strSQL = "select ID, BoundTime, Status, Content, IsDeleted, LinkmanID, OwnerID, Description, PhoneNumber, CreatorID, CreatedTime, LastModifyTime, Version, Deleted from T_HistSmsInbox where 0=1";
            }
            else if (tableName.Equals("t_histsmsoutbox"))
            {
                strSQL = "SELECT ID, Content, BoundTime, SmsType, Status, ReportTime, IsDeleted, OwnerID, Description, CreatedTime, Priority, LastModifyTime, MsgID, ServerID, LinkmanID, PhoneNumber, OrderID, Version, Deleted FROM T_HistSmsOutbox where 0=1";
            }
            else if (tableName.Equals("t_smstemplate"))
            {
                strSQL = "SELECT ID, Title, Contents, CreatTime, Type, IsDeleted, Version, CategoryID FROM T_SmsTemplate where 0 = 1";
            }
            else if (tableName.Equals("t_type"))
            {
                strSQL = "SELECT ID, Name, Value, Type, IsDeleted, Version FROM  T_Type where 0 = 1";
            }
            else if (tableName.Equals("t_vocabulary"))
            {
                strSQL = "SELECT ID, Contents, Type, Level, DisplayID, CreatorID, IsDeleted, Version FROM T_Vocabulary where 0 = 1";
            }
            else if (tableName.Equals("t_phone"))
            {
                strSQL = "SELECT  Phone0, Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8, Phone9, Phone10, Phone11, ID, IsDeleted, Version FROM  T_Phone where 0=1";
            }
            else if (tableName.Equals("t_notes"))
            {
                strSQL = "SELECT  ID, Content, RelatedID, NoteType, CreatorID, CreatedTime, LastModifiedTime, Status, IsDeleted, Version FROM T_Notes where 0 = 1";
            }
            else if (tableName.Equals("t_linkman"))
            {
                strSQL = "SELECT ID, Alias, Principalship, Department, Unit, LastName, FirstName, CreateTime, State, Gender, LastModifyTime, Birthday, ClassID, PYM, FullPYM, CreatorID, Description, Reserve, Version, IsDeleted, LastContactInfo,MemberID, MemberLevelID, Points, CashBalance,CountBalance FROM T_Linkman where 0 = 1";
            }
            else if (tableName.Equals("t_labellinkmanrelation"))
            {
                strSQL = "SELECT  LabelID, RelatedID, IsDeleted, Version FROM  T_LabelLinkmanRelation where 0 = 1";
            }
            else if (tableName.Equals("t_label"))
            {
                strSQL = "SELECT ID, Name, State, LabelType, HostType, Visible, CreatorID, IsDeleted, Version FROM T_Label where 0 = 1";
            }
            else if (tableName.Equals("t_internet"))
            {
                strSQL = "SELECT ID, EMail1, EMail2, EMail3, EMail1Alias, EMail2Alias, EMail3Alias, WWW, IM, IsDeleted, Version FROM T_Internet where 0 = 1";
            }
            else if (tableName.Equals("t_histboundhistory"))
            {
                strSQL = "SELECT   ID, LinkmanID, StartTime, EndTime, TimeSpan, BoundType, Status, ANI, DNIS, OwnerID, Description, AnswerTime, IsDeleted, Version, IsRead FROM T_HistBoundHistory where 0 = 1";
            }
            else if (tableName.Equals("t_assignment"))
            {
                strSQL = "SELECT   ID, Title, StartTime, Content, EndTime, NeedRemind, RemindTime, RemindCount, Status, DelayTime, Type, CreatedTime, UpdatedTime, RelatedID, AccomplishedTime, CreatorID, IsDeleted, Version FROM T_Assignment where 0 = 1";
            }
            else if (tableName.Equals("t_address"))
            {
                strSQL = "SELECT   ID, Address0, Address1, Address2, Address3, IsDeleted, Version FROM T_Address where 0 = 1";
            }
            else if (tableName.Equals("t_smstemplatecategory"))
            {
                strSQL = "SELECT   ID, Name, IsDeleted, Version FROM T_SmsTemplateCategory where 0 = 1";
            }
            else if (tableName.Equals("t_bannedword"))
            {
                strSQL = "SELECT   ID, IsDeleted, Version FROM T_BannedWord where 0 = 1";
            }
            else if (tableName.Equals("t_boundinfo"))
            {
                strSQL = "SELECT   ID, LinkmanID, OwnerID,Description, IsRead, IsDeleted, Version FROM T_BoundInfo where 0 = 1";
            }
            else if (tableName.Equals("t_boundlog"))
            {
                strSQL = "SELECT   ID, CallID, StartTime, EndTime, AnswerTime, AccessNO, TimeSpan, BoundType, Status, ANI, DNIS, OANI, ODNIS, OwnerID, Cause, IsDeleted, Version FROM T_BoundLog where 0 = 1";
            }
            else if (tableName.Equals("t_histboundinfo"))
            {
                strSQL = "SELECT   ID, LinkmanID, OwnerID,Description, IsRead, IsDeleted, Version FROM T_BoundInfo where 0 = 1";
            }
            else if (tableName.Equals("t_histboundlog"))
            {
                strSQL = "SELECT   ID, CallID, StartTime, EndTime, AnswerTime, TimeSpan, BoundType, Status, AccessNO, ANI, DNIS, OANI, ODNIS, OwnerID, Cause, IsDeleted, Version FROM T_HistBoundLog where 0 = 1";
            }
            else if (tableName.Equals("t_yellowpage")) {
                strSQL = "SELECT ID, IsDeleted, Version, tel, cust_id,cust_name, cust_region, cust_detail, cust_addr, HasScan,LastContactTime from T_YellowPage where 0=1";
            }
            else if (tableName.Equals("t_memberlevel"))
            {
                strSQL = "SELECT ID, LevelName, Amount, Points, Description, IsDeleted, Version, CreateTime, UpdateTime, CreatorID from T_MemberLevel where 0 = 1";
            }
            else if (tableName.Equals("t_consumerecord"))
            {
                strSQL = "SELECT ID, ConsumeType, ConsumeTime, Count, LinkmanID, BoundLogID, TotalAmount, Discount, ShouldPay, PayType, CashPay, Change, PayAmount, MemberAmountPay, MemberCountPay, Products, MemberID, ConsumeRecordID, Points, Description, IsDeleted, Version, IsCanceled, CancelDate, CreatedTime,CreatorID from T_ConsumeRecord where 0 = 1 ";
            }
            else if (tableName.Equals("t_product"))
            {
                strSQL = "SELECT ID, Name,Description, Price, IsDeleted,Credits, CreatorID, Version from T_Product where 0 = 1";
            }
            else
            {
                //为了拓展性方便加的一个字段
                strSQL = "select * from " + tableName + " where 0 = 1";
            }

            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = this.m_Connection;
            cmd.CommandText = strSQL;
            SqlCeDataAdapter sda = new SqlCeDataAdapter(cmd);
            sda.Fill(dt);
            return dt;
        }


        public void UpdateDatabase(DataTable remoteDt)
        {
            // Merges server rows into the local table by key: LabelID plus RelatedID for
            // t_labellinkmanrelation, ID for every other table. A known row is deleted or
            // rewritten only when the server Version is higher, and left alone otherwise. An
            // unknown row is inserted whatever its IsDeleted value. Every row written this way
            // gets SyncStat 2.
            string tableName = remoteDt == null ? string.Empty : remoteDt.TableName;
            //如果remoteDt为空或DataTable的行数为0时，不需要更新任何内容
            if (remoteDt == null || remoteDt.Rows.Count == 0)
            {
                Logger.DEBUG("DataSyncService", "UpdateDatabase".PadRight(30), tableName + "没有新的数据需要更新", string.Empty);
                return;
            }

            // The whole local table is loaded once as a snapshot, and rows written by this loop
            // are not added to it. Two server rows with the same key in one batch therefore both
            // take the insert path.
            string strSql = "select * from " + tableName;

            DataTable localDt;

            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = this.m_Connection;
            cmd.CommandText = strSql;
            SqlCeDataAdapter sda = new SqlCeDataAdapter(cmd);
            localDt = new DataTable(tableName);
            sda.Fill(localDt);

            string strCollum = "";
            object strValue = "";

            //从结果集遍历每一行，拿行中的主键和本地表进行比较，判断该行是需要insert到本地，还是update本地。
            foreach (DataRow remoteRow in remoteDt.Rows)
            {
                // Each row has its own try, so a failing statement is logged and the rest of the
                // batch continues.
                try
                {
                    bool update = false;
                    // This comparison upper-cases the name, unlike the exact lower-case tests used
                    // elsewhere.
                    if (tableName.ToUpper().Equals("T_LABELLINKMANRELATION"))
                    {
                        StringBuilder strBuilder = new StringBuilder();
                        strBuilder.Append("LabelID='");
                        // Single quotes are doubled so that the key can sit inside a quoted Select
                        // filter.
                        strBuilder.Append(remoteRow["LabelID"].ToString().Replace("'", "''"));
                        strBuilder.Append("' and RelatedID='");
                        strBuilder.Append(remoteRow["RelatedID"].ToString().Replace("'", "''"));
                        strBuilder.Append("'");
                        string strPK = strBuilder.ToString();

                        DataRow[] foundRows = localDt.Select(strPK);

                        if (foundRows != null && foundRows.Length > 0)
                        {
                            update = true;

                            foreach (DataRow dr in foundRows)
                            {
                                DataRow row = dr;
                                // The casts unbox, so both Version values must be Int32; DBNull or
                                // any other type throws, and the catch skips the row. With a local
                                // Version of 7, a server Version of 9 rewrites the row, while 7 or
                                // lower leaves it. update is true either way, so no insert
                                // follows.
                                if ((int)remoteRow["Version"] > (int)row["Version"])
                                {
                                    strBuilder = new StringBuilder();
                                    string isDelete = remoteRow["IsDeleted"].ToString();
                                    if (isDelete.Equals("1"))
                                    {
                                        strBuilder.Append("delete ");
                                        strBuilder.Append(tableName);
                                    }
                                    else
                                    {
                                        strBuilder.Append("update ");
                                        strBuilder.Append(tableName);
                                        strBuilder.Append(" set ");

                                        foreach (DataColumn column in remoteDt.Columns)
                                        {
                                            strCollum = column.ColumnName;
                                            // The key columns are not set. The where clause below
                                            // matches on the local row's key values.
                                            if (strCollum.Equals("LabelID") || strCollum.Equals("RelatedID")) continue;

                                            strValue = remoteRow[strCollum];
                                            // DBNull gives an empty ToString and is written as
                                            // null, and so is an empty string. Every other value
                                            // goes in as a quoted literal from ToString, and the
                                            // database converts it to the column type.
                                            if (string.IsNullOrEmpty(strValue.ToString()))
                                            {
                                                strBuilder.Append(strCollum);
                                                strBuilder.Append("=null,");
                                            }
                                            else
                                            {
                                                strBuilder.Append(strCollum);
                                                strBuilder.Append("='");
                                                strBuilder.Append(strValue.ToString().Replace("'", "''"));
                                                strBuilder.Append("',");
                                            }
                                        }
                                        // SyncStat 2 marks the row as matching the server, so
                                        // GetNeedCommitData does not resend it.
                                        strBuilder.Append("SyncStat = 2");
                                    }
                                    strBuilder.Append(" where (LabelID='");
                                    strBuilder.Append(row["LabelID"].ToString().Replace("'", "''"));
                                    strBuilder.Append("' AND RelatedID='");
                                    strBuilder.Append(row["RelatedID"].ToString().Replace("'", "''"));
                                    strBuilder.Append("')");
                                    string strSqlUpdate = strBuilder.ToString();
                                    cmd = new SqlCeCommand();
                                    cmd.Connection = this.m_Connection;
                                    cmd.CommandText = strSqlUpdate;
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                    else
                    {
                        StringBuilder strBuilder = new StringBuilder();
                        strBuilder.Append("ID='");
                        strBuilder.Append(remoteRow["ID"].ToString().Replace("'", "''"));
                        strBuilder.Append("'");
                        string strPK = strBuilder.ToString();

                        DataRow[] foundRows = localDt.Select(strPK);

                        if (foundRows != null && foundRows.Length > 0)
                        {
                            update = true;

                            foreach (DataRow dr in foundRows)
                            {
                                DataRow row = dr;
                                if ((int)remoteRow["Version"] > (int)row["Version"])
                                {
                                    strBuilder = new StringBuilder();
                                    string isDelete = remoteRow["IsDeleted"].ToString();
                                    if (isDelete.Equals("1"))
                                    {
                                        strBuilder.Append("delete ");
                                        strBuilder.Append(tableName);
                                    }
                                    else
                                    {
                                        strBuilder.Append("update ");
                                        strBuilder.Append(tableName);
                                        strBuilder.Append(" set ");

                                        foreach (DataColumn column in remoteDt.Columns)
                                        {
                                            strCollum = column.ColumnName;
                                            // ID is the key, so it is not set. The where clause
                                            // below matches on the local row's ID.
                                            if (strCollum.Equals("ID")) continue;

                                            strValue = remoteRow[strCollum];
                                            if (string.IsNullOrEmpty(strValue.ToString()))
                                            {
                                                strBuilder.Append(strCollum);
                                                strBuilder.Append("=null,");
                                            }
                                            else
                                            {
                                                strBuilder.Append(strCollum);
                                                strBuilder.Append("='");
                                                strBuilder.Append(strValue.ToString().Replace("'", "''"));
                                                strBuilder.Append("',");
                                            }
                                        }
                                        strBuilder.Append("SyncStat = 2");
                                    }

                                    strBuilder.Append(" where ID='");
                                    strBuilder.Append(row["ID"].ToString().Replace("'", "''"));
                                    strBuilder.Append("'");
                                    string strSqlUpdate = strBuilder.ToString();
                                    cmd = new SqlCeCommand();
                                    cmd.Connection = this.m_Connection;
                                    cmd.CommandText = strSqlUpdate;
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    }

                    // Reached when no local row has the key. The insert lists every template
                    // column plus SyncStat, with values in the same order: columns ID, Name,
                    // IsDeleted and Version give insert into t
                    // (ID,Name,IsDeleted,Version,SyncStat) values('1','a','0','3',2).
                    if (!update)
                    {
                        StringBuilder strBuilder = new StringBuilder();
                        strBuilder.Append("insert into ");
                        strBuilder.Append(tableName);
                        strBuilder.Append(" (");

                        StringBuilder stb1_1 = new StringBuilder();
                        StringBuilder stb1_2 = new StringBuilder();

                        foreach (DataColumn column in remoteDt.Columns)
                        {
                            strCollum = column.ColumnName;
                            stb1_1.Append(strCollum);
                            stb1_1.Append(",");
                            strValue = remoteRow[strCollum];
                            if (string.IsNullOrEmpty(strValue.ToString()))
                            {
                                stb1_2.Append("null,");
                            }
                            else
                            {
                                stb1_2.Append("'");

                                //防止数据意外出现单引号导致入库失败
                                stb1_2.Append(strValue.ToString().Replace("'", "''"));
                                stb1_2.Append("'");
                                stb1_2.Append(",");
                            }
                        }

                        stb1_1.Append("SyncStat");
                        stb1_2.Append("2");

                        strBuilder.Append(stb1_1.ToString());
                        strBuilder.Append(") values(");

                        strBuilder.Append(stb1_2);
                        strBuilder.Append(")");
                        string strSqlInsert = strBuilder.ToString();
                        cmd = new SqlCeCommand();
                        cmd.Connection = this.m_Connection;
                        cmd.CommandText = strSqlInsert;
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Logger.ERROR(ex.Message + ex.StackTrace);
                }
            }
        }


        /// <summary>
        /// 获取需要提交的新数据，并进行标记
        /// </summary>
        /// <param name="tableName">需要提交的数据表名称</param>
        /// <returns>需要提交的数据表</returns>
        public DataTable GetNeedCommitData(string tableName, out bool isAllDone)
        {
            // isAllDone turns false only when more rows are marked than this batch returns.
            isAllDone = true;
            string tableCmd = "";
            string sqlCmd = "";
            string sqlResult = "";
            StringBuilder stringBuilder = new StringBuilder();

            // First marks every pending row, SyncStat 0 or null, with 1. Rows left at 1 by an
            // earlier failed or interrupted commit already carry the mark, so both kinds are
            // counted and sent.
            stringBuilder.Append("update ");
            stringBuilder.Append(tableName);
            stringBuilder.Append(" set SyncStat = '1' where SyncStat = '0' or SyncStat is null");
            tableCmd = stringBuilder.ToString();

            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = this.m_Connection;
            cmd.CommandText = tableCmd;
            cmd.ExecuteNonQuery();


            stringBuilder = new StringBuilder();
            // count(Version) counts only rows whose Version is not null. The reader is read once,
            // for this single value.
            stringBuilder.Append("select count(Version) from ");
            stringBuilder.Append(tableName);
            stringBuilder.Append(" where SyncStat = '1'");
            tableCmd = stringBuilder.ToString();

            cmd = new SqlCeCommand();
            cmd.Connection = this.m_Connection;
            cmd.CommandText = tableCmd;
            SqlCeDataReader dr = cmd.ExecuteReader();
            int totalCount = 0;
            if (dr.Read())
            {
                totalCount = dr.GetInt32(0);
            }

            stringBuilder = new StringBuilder();
            // The batch size of 200 is written here as a literal, not taken from PAGE_SIZE. With
            // 450 marked rows the first call returns 200 with isAllDone false. Once
            // ResolveCommitData moves those rows out of state 1, later calls see 250 and then 50,
            // and at 50 isAllDone stays true.
            stringBuilder.Append("select top(200) ");



            // Column lists are chosen by exact name, as in GetDataTable. A name without a branch
            // sends every column of its table.
            if (tableName.Equals("t_smsinbox"))
            {
                sqlCmd = "ID, BoundTime, Status, Content, IsDeleted, LinkmanID, OwnerID, Description, PhoneNumber, CreatorID, CreatedTime, LastModifyTime, Version, Deleted from T_SmsInbox where SyncStat = '1'";
            }
            else if (tableName.Equals("t_histsmsinbox"))
            {
                sqlCmd = "ID, BoundTime, Status, Content, IsDeleted, LinkmanID, OwnerID, Description, PhoneNumber, CreatorID, CreatedTime, LastModifyTime, Version, Deleted from T_HistSmsInbox where SyncStat = '1'";
            }
            else if (tableName.Equals("t_smsoutbox"))
            {
                sqlCmd = "ID, Content, BoundTime, SmsType, Status, ReportTime, IsDeleted, OwnerID, Description, CreatedTime, Priority, LastModifyTime, MsgID, ServerID, LinkmanID, PhoneNumber, OrderID, Version, Deleted, ReturnCode, IsDraft,Count, sender FROM T_SmsOutbox where SyncStat = '1'";
            }
            else if (tableName.Equals("t_histsmsoutbox"))
            {
                sqlCmd = "ID, Content, BoundTime, SmsType, Status, ReportTime, IsDeleted, OwnerID, Description, CreatedTime, Priority, LastModifyTime, MsgID, ServerID, LinkmanID, PhoneNumber, OrderID, Version, Deleted FROM T_HistSmsOutbox where SyncStat = '1'";
            }
            else if (tableName.Equals("t_smstemplate"))
            {
                sqlCmd = "ID, Title, Contents, CreatTime, Type, IsDeleted, Version, CategoryID FROM T_SMSTemplate where SyncStat = '1'";
            }
            else if (tableName.Equals("t_type"))
            {
                sqlCmd = "ID, Name, Value, Type, IsDeleted, Version FROM  T_Type where SyncStat = '1'";
            }
            else if (tableName.Equals("t_vocabulary"))
            {
                sqlCmd = "ID, Contents, Type, Level, DisplayID, CreatorID, IsDeleted, Version FROM T_Vocabulary where SyncStat = '1'";
            }
            else if (tableName.Equals("t_phone"))
            {
                sqlCmd = "Phone0, Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8, Phone9, Phone10, Phone11, ID, IsDeleted, Version FROM  T_Phone where SyncStat = '1'";
            }
            else if (tableName.Equals("t_notes"))
            {
                sqlCmd = "ID, Content, RelatedID, NoteType, CreatorID, CreatedTime, LastModifiedTime, Status, IsDeleted, Version FROM T_Notes where SyncStat = '1'";
            }
            else if (tableName.Equals("t_linkman"))
            {
                sqlCmd = "ID, Alias, Principalship, Department, Unit, LastName, FirstName, CreateTime, State, Gender, LastModifyTime, Birthday, ClassID, PYM, FullPYM, CreatorID, Description, Reserve, Version, IsDeleted, LastContactInfo, MemberID, MemberLevelID, Points, CashBalance, CountBalance FROM T_Linkman where SyncStat = '1'";
            }
            else if (tableName.Equals("t_labellinkmanrelation"))
            {
                sqlCmd = "LabelID, RelatedID, IsDeleted, Version FROM  T_LabelLinkmanRelation where SyncStat = '1'";
            }
            else if (tableName.Equals("t_label"))
            {
                sqlCmd = "ID, Name, State, LabelType, HostType, Visible, CreatorID, IsDeleted, Version FROM T_Label where SyncStat = '1'";
            }
            else if (tableName.Equals("t_internet"))
            {
                sqlCmd = "ID, EMail1, EMail2, EMail3, EMail1Alias, EMail2Alias, EMail3Alias, WWW, IM, IsDeleted, Version FROM T_Internet where SyncStat = '1'";
            }
            else if (tableName.Equals("t_histboundhistory"))
            {
                sqlCmd = "ID, LinkmanID, StartTime, EndTime, TimeSpan, BoundType, Status, ANI, DNIS, OwnerID, Description, AnswerTime, IsDeleted, Version, IsRead FROM T_HistBoundHistory where SyncStat = '1'";
            }
            else if (tableName.Equals("t_assignment"))
            {
                sqlCmd = "ID, Title, StartTime, Content, EndTime, NeedRemind, RemindTime, RemindCount, Status, DelayTime, Type, CreatedTime, UpdatedTime, RelatedID, AccomplishedTime, CreatorID, IsDeleted, Version FROM T_Assignment where SyncStat = '1'";
            }
            else if (tableName.Equals("t_address"))
            {
                sqlCmd = "ID, Address0, Address1, Address2, Address3, IsDeleted, Version FROM T_Address where SyncStat = '1'";
            }
            else if (tableName.Equals("t_smstemplatecategory"))
            {
                sqlCmd = "ID, Name, IsDeleted, Version FROM T_SmsTemplateCategory where SyncStat = '1'";
            }
            else if (tableName.Equals("t_bannedword"))
            {
                sqlCmd = "ID, IsDeleted, Version FROM T_BannedWord where SyncStat = '1'";
            }
            else if (tableName.Equals("t_boundinfo"))
            {
                sqlCmd = "ID, LinkmanID, OwnerID,Description, IsRead, IsDeleted, Version FROM T_BoundInfo where SyncStat = '1'";
            }
            else if (tableName.Equals("t_boundlog"))
            {
                sqlCmd = "ID, CallID, Cause, StartTime, EndTime, AccessNO, AnswerTime, TimeSpan, BoundType, Status, ANI, DNIS, OANI, ODNIS, OwnerID, IsDeleted, Version FROM T_BoundLog where SyncStat = '1'";
            }
            else if (tableName.Equals("t_histboundinfo"))
            {
                sqlCmd = "ID, LinkmanID, OwnerID,Description, IsRead, IsDeleted, Version FROM T_HistBoundInfo where SyncStat = '1'";
            }
            else if (tableName.Equals("t_histboundlog"))
            {
                sqlCmd = "ID, CallID, StartTime, EndTime, AnswerTime, TimeSpan, BoundType, Status, AccessNO, Cause, ANI, DNIS, OANI, ODNIS, OwnerID, IsDeleted, Version FROM T_HistBoundLog where SyncStat = '1'";
            }
            else if (tableName.Equals("t_yellowpage")) {
                sqlCmd = "ID, IsDeleted, Version, tel, cust_id,cust_name, cust_region, cust_detail, cust_addr, HasScan from T_YellowPage where SyncStat = '1'";
            }
            else if (tableName.Equals("t_memberlevel"))
            {
                sqlCmd = "ID, LevelName, Amount, Points, Description, IsDeleted, Version, CreateTime, UpdateTime, CreatorID from T_MemberLevel where SyncStat = '1'";
            }
            else if (tableName.Equals("t_comsumerecord")) {
				sqlCmd = "ID, ConsumeType, ConsumeTime, Count, LinkmanID, BoundLogID, TotalAmount, Discount, ShouldPay, PayType, CashPay, Change, PayAmount, MemberAmountPay, MemberCountPay, Products, MemberID, ConsumeRecordID, Points, Description, IsDeleted, Version, IsCanceled, CancelDate,CreatorID,CreatedTime from T_ConsumeRecord where SyncStat = '1' ";
            }
            else if (tableName.Equals("t_product"))
            {
                sqlCmd = "ID, Name, Price,Description,Credits, IsDeleted,CreatorID, Version from T_Product where SyncStat = '1'";
            }
            else
            {
                sqlCmd = "* from " + tableName + " where SyncStat = '1'";
            }


            stringBuilder.Append(sqlCmd);
            // Highest versions come first, so when more than 200 rows are marked, the
            // higher-versioned ones go in the first batch.
            stringBuilder.Append(" order by Version desc");
            sqlCmd = stringBuilder.ToString();

            cmd = new SqlCeCommand();
            cmd.Connection = this.m_Connection;
            cmd.CommandText = sqlCmd;
            SqlCeDataAdapter sda = new SqlCeDataAdapter(cmd);
            DataTable localDt = new DataTable(tableName);
            sda.Fill(localDt);

            if (totalCount > localDt.Rows.Count)
            {
                isAllDone = false;
            }
            return localDt;
        }




        /// <summary>
        /// Job方法，根据数据提交的情况，修改PDA端的数据的SyncStat值，删除或更新数据，是一个循环处理的过程，该方法为JOB分配
        /// </summary>
        /// <param name="commitDataTable">提交的DataTable</param>
        /// <param name="returnDataTable">提交返回的DataTable，来自于GetCommitData的返回结果</param>
        /// <param name="version">提交返回的版本号</param>
        public void ResolveCommitData(DataTable commitDataTable, DataTable returnDataTable, string version)
        {
            // For each row that was sent, the server's conflict table decides what happens,
            // matched by key. A listed row goes back to SyncStat 0 for a later round. An unlisted
            // row with IsDeleted 1 is removed locally. Any other unlisted row takes the returned
            // version and SyncStat 2. If A, B and C are sent, B is listed and C is deleted: B
            // returns to 0, C is removed, and A gets the reply's version.
            string tableName = commitDataTable.TableName;
            string tableCmd = string.Empty;
            StringBuilder stringBuilder = new StringBuilder();


            foreach (DataRow localRow in commitDataTable.Rows)
            {
                bool find = false;

                // With no conflict table, every row counts as accepted.
                if (returnDataTable == null || returnDataTable.Rows.Count == 0) find = false;
                else
                {
                    stringBuilder = new StringBuilder();
                    if (tableName.Equals("t_labellinkmanrelation"))
                    {
                        stringBuilder.Append("LabelID='");
                        stringBuilder.Append(localRow["LabelID"].ToString().Replace("'", "''"));
                        stringBuilder.Append("' and RelatedID='");
                        stringBuilder.Append(localRow["RelatedID"].ToString().Replace("'", "''"));
                        stringBuilder.Append("'");
                    }
                    else
                    {
                        stringBuilder.Append("ID='");
                        stringBuilder.Append(localRow["ID"].ToString().Replace("'", "''"));
                        stringBuilder.Append("'");
                    }
                    string primaryKeyStr = stringBuilder.ToString();
                    DataRow[] foundRows = returnDataTable.Select(primaryKeyStr);
                    if (foundRows != null && foundRows.Length > 0) find = true;
                }

                if (find)
                {
                    stringBuilder = new StringBuilder();
                    stringBuilder.Append("update ");
                    stringBuilder.Append(tableName);
                    //为了处理服务端的异常设定的机制
                    stringBuilder.Append(" set SyncStat = '0' where SyncStat = '1' and ");

                    if (tableName.Equals("t_labellinkmanrelation"))
                    {
                        stringBuilder.Append("LabelID='");
                        stringBuilder.Append(localRow["LabelID"].ToString().Replace("'", "''"));
                        stringBuilder.Append("' and RelatedID='");
                        stringBuilder.Append(localRow["RelatedID"].ToString().Replace("'", "''"));
                        stringBuilder.Append("'");
                    }
                    else
                    {
                        stringBuilder.Append("ID='");
                        stringBuilder.Append(localRow["ID"].ToString().Replace("'", "''"));
                        stringBuilder.Append("'");
                    }
                    tableCmd = stringBuilder.ToString();

                    SqlCeCommand updateCmd = new SqlCeCommand();
                    updateCmd.Connection = this.m_Connection;
                    updateCmd.CommandText = tableCmd;
                    updateCmd.ExecuteNonQuery();
                }
                else
                {
                    stringBuilder = new StringBuilder();
                    if (localRow["IsDeleted"].ToString().Equals("1"))
                    {
                        stringBuilder.Append("delete ");
                        stringBuilder.Append(tableName);
                        // The SyncStat and IsDeleted conditions limit the delete to a row that is
                        // still marked 1 and still flagged as deleted.
                        stringBuilder.Append(" where SyncStat='1' and IsDeleted='1' and ");
                        if (tableName.Equals("t_labellinkmanrelation"))
                        {
                            stringBuilder.Append("LabelID='");
                            stringBuilder.Append(localRow["LabelID"].ToString().Replace("'", "''"));
                            stringBuilder.Append("' and RelatedID='");
                            stringBuilder.Append(localRow["RelatedID"].ToString().Replace("'", "''"));
                            stringBuilder.Append("'");
                        }
                        else
                        {
                            stringBuilder.Append("ID='");
                            stringBuilder.Append(localRow["ID"].ToString().Replace("'", "''"));
                            stringBuilder.Append("'");
                        }
                        tableCmd = stringBuilder.ToString();

                        SqlCeCommand deleteCmd = new SqlCeCommand();
                        deleteCmd.Connection = this.m_Connection;
                        deleteCmd.CommandText = tableCmd;
                        deleteCmd.ExecuteNonQuery();
                    }
                    else
                    {
                        stringBuilder.Append("update ");
                        stringBuilder.Append(tableName);
                        stringBuilder.Append(" set Version='");
                        // Every accepted row in the batch receives the same value: the number that
                        // prefixed the server reply, passed in as text.
                        stringBuilder.Append(version == null ? version : version.Replace("'", "''"));
                        stringBuilder.Append("',SyncStat='2' where SyncStat='1' and ");
                        if (tableName.Equals("t_labellinkmanrelation"))
                        {
                            stringBuilder.Append("LabelID='");
                            stringBuilder.Append(localRow["LabelID"].ToString().Replace("'", "''"));
                            stringBuilder.Append("' and RelatedID='");
                            stringBuilder.Append(localRow["RelatedID"].ToString().Replace("'", "''"));
                            stringBuilder.Append("'");
                        }
                        else
                        {
                            stringBuilder.Append("ID='");
                            stringBuilder.Append(localRow["ID"].ToString().Replace("'", "''"));
                            stringBuilder.Append("'");
                        }
                        tableCmd = stringBuilder.ToString();

                        SqlCeCommand updateCmd = new SqlCeCommand();
                        updateCmd.Connection = this.m_Connection;
                        updateCmd.CommandText = tableCmd;
                        updateCmd.ExecuteNonQuery();
                    }
                }
            }
        }


        #endregion
    }
}
