/*
 * Keeps a local copy of the shared SMS templates in step with the server and answers template
 * queries. Init sets the data file path and request URL and loads the file into
 * publicSmsTemplates. Start then runs a background loop that calls UpdateSmsTemplates every 30
 * minutes; that method fetches templates newer than the stored version, merges them into the
 * in-memory table, writes the changes to the file and saves the highest sequence seen as the next
 * version. The same loop raises RemindNewTemplateEvent when templates arrive and
 * RemindNewBirthdayLinkmanEvent at most once a day. User-defined categories and templates are read
 * from the local SQL Server CE database instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using ElraTra.Common.JSON;
using ElraTra.NSuite.Common.Global;
using NSuite.User;
using NSuite.Login;
using NSuite.LinkmanManage;
using CommonLogger;

namespace NSuite.SmsTemplateManage
{
    class SmsTemplateService : BaseHttpService
    {
        #region 参数
        /// <summary>
        /// 30 minutes in milliseconds, passed to Thread.Sleep between passes of the loop.
        /// </summary>
        public const int SLEEPTIME = 30 * 60 * 1000;
        /// <summary>
        /// 10 000, passed as the timeout argument of DoRequest.
        /// </summary>
        public const int PIS_TIMEOUT = 10 * 1000;
        /// <summary>
        /// Appended directly to the folder given to Init, so that folder must not end with a
        /// separator.
        /// </summary>
        public const string SMS_TEMPLATE_FILENAME = @"\smsTemplate.data";
        public const string PIS_SMS_TEMPLATE = @"/sysSmsTmpl/getSysSmsTmpls.action";
        private string smsTemplateFileName;
        private string smsTemplateUrl;
        /// <summary>
        /// Highest "sequence" value seen in server replies since this instance was created;
        /// UpdateSmsTemplates stores it as the version for the next request.
        /// </summary>
        private long latestVersion = 0;
        /// <summary>
        /// Static, so this lock and the running flag are shared by every instance.
        /// </summary>
        private static object syncObj = new object();
        private static bool isRunning = false;

        /// <summary>
        /// Stays null if the data file fails to load in Init; the readers below then return empty
        /// lists.
        /// </summary>
        private DataTable publicSmsTemplates;

        public event InfoEventHandler RemindNewTemplateEvent;
        public event InfoEventHandler RemindNewBirthdayLinkmanEvent;
        /// <summary>
        /// Date of the last birthday reminder in yyyyMMdd form. The same text is kept in
        /// UserConfig, so a restart does not remind twice on one day.
        /// </summary>
        private string recentBirthdayLastRemindDate;
        private Thread smsTemplateTask;

        #endregion

        #region 初始化与任务
        /// <summary>
        /// Must run before Start or any update, because it sets the file name and URL the worker
        /// uses.
        /// </summary>
        public void Init(string userDataFolder)
        {
            smsTemplateFileName = userDataFolder + SMS_TEMPLATE_FILENAME;
            if (!File.Exists(smsTemplateFileName))
            {
                CreateEmptyDataFile();
            }

            smsTemplateUrl = UserData.Instance.AppNodeUrl + PIS_SMS_TEMPLATE;
            try
            {
                // A malformed file is logged and replaced with an empty one. publicSmsTemplates
                // then keeps its earlier value (null on a first call), and the reset version makes
                // the next request send "0".
                publicSmsTemplates = GetLocalPublicSmsTemplates();
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("短信模板文件格式错误。" + e.StackTrace);
                CreateEmptyDataFile();
            }

            recentBirthdayLastRemindDate = UserConfig.Instance.RecentBirthLastRemindDate;
        }

        public void Start()
        {
            // Stopping first keeps at most one worker thread per instance; as a background thread,
            // the worker does not keep the process alive.
            Stop();

            ThreadStart ts = new ThreadStart(GetSmsTemplateTask);
            smsTemplateTask = new Thread(ts);
            smsTemplateTask.IsBackground = true;
            smsTemplateTask.Start();
        }

        public void Stop()
        {
            if (smsTemplateTask != null && smsTemplateTask.IsAlive)
            {
                // Abort ends the worker even while it sleeps; with no live thread, Stop does
                // nothing.
                smsTemplateTask.Abort();
            }
        }

        public DataTable UpdateSmsTemplates()
        {
            // Callers that find an update in progress get null at once instead of waiting on the
            // lock.
            if (isRunning) return null;//同时只能运行一个更新任务
            DataTable newTemplates = null;
            lock (syncObj)
            {
                isRunning = true;
                try
                {
                    CommonLogger.Logger.DEBUG("SmsTemplateService", "UpdateSmsTemplate", "获取最新短信模板", UserData.Instance.AdId + ":" + UserConfig.Instance.SmsTemplateLastDate);
                    newTemplates = GetNewPublicSmsTemplate(UserData.Instance.AdId, UserConfig.Instance.SmsTemplateLastDate);
                    if ((newTemplates != null) && (newTemplates.Rows.Count > 0))
                    {
                        CommonLogger.Logger.DEBUG("SmsTemplateService", "UpdateSmsTemplate", "获取最新短信模板", newTemplates.Rows.Count.ToString());
                        // latestVersion was raised by the fetch just made. It is saved to
                        // UserConfig only after the file write succeeds, so if the merge or save
                        // throws, the stored version stays and the same templates are requested
                        // next time.
                        string lastTimeStamp = latestVersion.ToString();
                        DataTable newAllSmsTemplates = MergeSmsTempaltes(newTemplates, publicSmsTemplates);
                        publicSmsTemplates = newAllSmsTemplates;
                        SaveSmsTemplates(newAllSmsTemplates);
                        UserConfig.Instance.SmsTemplateLastDate = lastTimeStamp;
                    }
                }
                catch (Exception e)
                {
                    CommonLogger.Logger.ERROR(e.StackTrace);
                }
                finally
                {
                    isRunning = false;
                }
            }
            // Returns the fetched table, or null, even when the merge or save afterwards threw,
            // because the catch only logs.
            return newTemplates;
        }

        public List<string> GetAllPublicCategorys()
        {
            List<string> categoryNames = new List<string>();
            if (publicSmsTemplates != null)
            {
                // Collects distinct category names in the order they first appear in the table.
                foreach (DataRow dr in publicSmsTemplates.Rows)
                {
                    if(!categoryNames.Contains(dr["CategoryName"].ToString()))
                    {
                        categoryNames.Add(dr["CategoryName"].ToString());
                    }
                }
            }
            return categoryNames;
        }

        public List<SmsTemplate> GetSmsTemplatesByCategoryName(string categoryName)
        {
            List<SmsTemplate> templates = new List<SmsTemplate>();
            if (publicSmsTemplates != null)
            {
                foreach (DataRow dr in publicSmsTemplates.Rows)
                {
                    // Matches exactly with Equals; categoryName must not be null when the table
                    // has rows.
                    if (categoryName.Equals(dr["CategoryName"].ToString()))
                    {
                        SmsTemplate st = new SmsTemplate();
                        st.ID = dr["ID"].ToString();
                        st.CategoryName = dr["CategoryName"].ToString();
                        st.Content = dr["Content"].ToString();
                        st.SysTags = dr["SysTags"].ToString(); ;
                        st.CustomTags = dr["CustomTags"].ToString();
                        st.CreateTime = dr["CreateTime"].ToString();
                        st.ModifyTime = dr["ModifyTime"].ToString();
                        templates.Add(st);
                    }
                }
            }
            return templates;
        }

        private void SaveSmsTemplates(DataTable allTemplates)
        {
            DataTable dt;
            // Monitor locks are re-entrant, so taking syncObj here while UpdateSmsTemplates
            // already holds it does not block.
            lock (syncObj)
            {
                // GetChanges returns only added or modified rows, or null when there are none, in
                // which case nothing is written. The rows are written as a DiffGram that keeps
                // their row states.
                dt = allTemplates.GetChanges();
                if (dt != null)
                {
                    dt.WriteXml(smsTemplateFileName, XmlWriteMode.DiffGram, true);
                }
            }
        }

        private void GetSmsTemplateTask()
        {
            // The loop never ends on its own: every exception is logged, and the finally sleep
            // spaces out the next pass whether it succeeded or failed.
            while (true)
            {
                try
                {
                    DataTable newTemplates = UpdateSmsTemplates();
                    if (newTemplates != null && newTemplates.Rows.Count > 0)
                    {
                        OnNewTemplates(newTemplates.Rows.Count);
                    }
                    string today = DateTime.Today.ToString("yyyyMMdd");
                    // Checked on every pass, but the date is recorded only when at least one
                    // contact is found, so an empty result is retried on later passes the same
                    // day.
                    if (!today.Equals(recentBirthdayLastRemindDate))
                    {
                        List<Linkman> recentBirthdayLinkman = LinkmanManager.GetRecentBirthdayLinkman();
                        if (recentBirthdayLinkman != null && recentBirthdayLinkman.Count > 0)
                        {
                            OnNewBirthdayLinkman(recentBirthdayLinkman.Count);
                            recentBirthdayLastRemindDate = today;
                            UserConfig.Instance.RecentBirthLastRemindDate = today;
                        }
                    }
                }
                catch (Exception e)
                {
                    CommonLogger.Logger.ERROR(e.StackTrace);
                }
                finally
                {
                    Thread.Sleep(SLEEPTIME);
                }
            }
        }

        private void OnNewTemplates(int templateCount)
        {
            // The null check skips raising the event when there are no subscribers; the count is
            // passed as text.
            if (RemindNewTemplateEvent != null)
            {
                InfoEventArgs ie = new InfoEventArgs(templateCount.ToString());
                RemindNewTemplateEvent(ie);
            }
        }

        private void OnNewBirthdayLinkman(int linkmanCount)
        {
            if (RemindNewBirthdayLinkmanEvent != null)
            {
                InfoEventArgs ie = new InfoEventArgs(linkmanCount.ToString());
                RemindNewBirthdayLinkmanEvent(ie);
            }
        }

        private DataTable GetLocalPublicSmsTemplates()
        {
            // The schema is built first so ReadXml fills the seven string columns of the table
            // "SmsTemplate"; a malformed file throws back to Init.
            DataTable smsTempTable = GetSmsTemplateDataTable();
            smsTempTable.ReadXml(smsTemplateFileName);
            return smsTempTable;
        }

        private void CreateEmptyDataFile()
        {
            try
            {
                // Resetting the version goes with the empty file, so the next request sends
                // version "0".
                UserConfig.Instance.SmsTemplateLastDate = "0";
                DataTable smsTempTable = GetSmsTemplateDataTable();
                // Errors are logged and swallowed, so Init continues even when the file cannot be
                // written.
                smsTempTable.WriteXml(smsTemplateFileName);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR(e.StackTrace);
            }
        }

        /// <summary>
        /// Returns null when the request fails, the reply is not a JSON object, returnCode is not
        /// "0" or "sysTmpls" is missing. Returns an empty table when "sysTmpls" is not an array.
        /// </summary>
        private DataTable GetNewPublicSmsTemplate(string adId, string timeStamp)
        {
            NameValueCollection nVc = new NameValueCollection();
            nVc.Add("adId", adId);
            nVc.Add("version", timeStamp);

            string errMsg = string.Empty;
            string resInfo = string.Empty;
            bool ret = DoRequest(smsTemplateUrl, nVc, PIS_TIMEOUT, out errMsg, out resInfo);

            if (ret)
            {
                JSONConvert jsonConvert = new JSONConvert();
                JSONObject jsonObj = jsonConvert.DeserializeObject(resInfo);
                if (jsonObj != null)
                {
                    if (jsonObj.ContainsKey("returnCode") && jsonObj["returnCode"].ToString().Equals("0"))
                    {
                        if (jsonObj.ContainsKey("sysTmpls"))
                        {
                            DataTable dt = GetSmsTemplateDataTable();
                            JSONArray jsonArray = jsonObj["sysTmpls"] as JSONArray;
                            if (jsonArray == null) return dt;
                            foreach (JSONObject smsTemplateObj in jsonArray)
                            {
                                DataRow dr = dt.Rows.Add();
                                dr["ID"] = smsTemplateObj["id"].ToString();
                                dr["CategoryName"] = smsTemplateObj["categoryName"].ToString();
                                dr["Content"] = smsTemplateObj["content"].ToString();
                                dr["SysTags"] = smsTemplateObj["sysTags"].ToString();
                                dr["CustomTags"] = smsTemplateObj["customTags"].ToString();
                                DateTime dateTime = DateTime.Now;
                                // A date that fails to parse leaves the column DBNull; a parsed
                                // date is stored in the string column as text.
                                if(DateTime.TryParse(smsTemplateObj["createTime"].ToString(), out dateTime))
                                {
                                    dr["CreateTime"] = dateTime;
                                }
                                dateTime = DateTime.MinValue;
                                if (DateTime.TryParse(smsTemplateObj["modifyTime"].ToString(), out dateTime))
                                {
                                    dr["ModifyTime"] = dateTime;
                                }
                                long sequence = 0;
                                // Tracks the largest sequence across calls: with latestVersion 7
                                // and sequences 5, 12 and 9, it ends at 12. A sequence that cannot
                                // be parsed is skipped.
                                if (long.TryParse(smsTemplateObj["sequence"].ToString(), out sequence))
                                {
                                    if (sequence > latestVersion) latestVersion = sequence;
                                }
                            }
                            return dt;
                        }
                    }
                }
            }

            return null;
        }

        #endregion

        #region 合并短信模板
        private DataTable MergeSmsTempaltes(DataTable newSmsTemplates, DataTable localSmsTemplates)
        {
            // If either table is null, the other is returned unchanged, so a failed local load is
            // replaced by the fetched rows.
            if (newSmsTemplates == null) return localSmsTemplates;
            if (localSmsTemplates == null) return newSmsTemplates;
            foreach (DataRow dr in newSmsTemplates.Rows)
            {
                // Only the first local row with a matching ID is overwritten; unmatched rows are
                // appended. Either way the rows are marked modified or added, which is what
                // GetChanges in SaveSmsTemplates picks up.
                DataRow[] ds = localSmsTemplates.Select("ID=" + dr["ID"].ToString());
                if (ds != null && ds.Length > 0)
                {
                    DataRow localDr = ds[0];
                    localDr["ID"] = dr["ID"];
                    localDr["CategoryName"] = dr["CategoryName"];
                    localDr["Content"] = dr["Content"];
                    localDr["CreateTime"] = dr["CreateTime"];
                    localDr["ModifyTime"] = dr["ModifyTime"];
                    localDr["SysTags"] = dr["SysTags"];
                    localDr["CustomTags"] = dr["CustomTags"];
                }
                else
                {
                    DataRow localDr = localSmsTemplates.NewRow();
                    localDr["ID"] = dr["ID"];
                    localDr["CategoryName"] = dr["CategoryName"];
                    localDr["Content"] = dr["Content"];
                    localDr["CreateTime"] = dr["CreateTime"];
                    localDr["ModifyTime"] = dr["ModifyTime"];
                    localDr["SysTags"] = dr["SysTags"];
                    localDr["CustomTags"] = dr["CustomTags"];
                    localSmsTemplates.Rows.Add(localDr);
                }
            }
            return localSmsTemplates;
        }
        #endregion

        #region 获取模板相关
        /// <summary>
        /// Every column is string-typed, including the two times. The table name must stay
        /// "SmsTemplate" so files written and read with this schema line up.
        /// </summary>
        private DataTable GetSmsTemplateDataTable()
        {
            DataTable dt = new DataTable("SmsTemplate");
            DataColumn dc1 = new DataColumn("ID", typeof(string));
            DataColumn dc2 = new DataColumn("CategoryName", typeof(string));
            DataColumn dc3 = new DataColumn("Content", typeof(string));
            DataColumn dc4 = new DataColumn("CreateTime", typeof(string));
            DataColumn dc5 = new DataColumn("ModifyTime", typeof(string));
            DataColumn dc6 = new DataColumn("SysTags", typeof(string));
            DataColumn dc7 = new DataColumn("CustomTags", typeof(string));
            dt.Columns.Add(dc1);
            dt.Columns.Add(dc2);
            dt.Columns.Add(dc3);
            dt.Columns.Add(dc4);
            dt.Columns.Add(dc5);
            dt.Columns.Add(dc6);
            dt.Columns.Add(dc7);
            return dt;
        }

        public List<UserCategory> GetUserSmsTemplatesCatagorys()
        {
            List<UserCategory> userCategorys = new List<UserCategory>();
            DataTable dt = new DataTable();
            string strSql = "select ID,Name from t_SmsTemplateCategory where IsDeleted = 0;";
            // When UserData.Instance.IsAnhui is set, the default category from TemplateManager is
            // left out.
            if(UserData.Instance.IsAnhui)
                strSql = "select ID,Name from t_SmsTemplateCategory where IsDeleted = 0 and ID <> '" + TemplateManager.DEFAULT_CATEGORY_ID +  "';";

            // A failed query yields an empty list rather than null.
            if (DAOForSQLServerCE.Instance.ExecuteSql(strSql, ref dt) && dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    UserCategory category = new UserCategory();
                    category.Id = dr["ID"].ToString();
                    category.Name = dr["Name"].ToString();
                    userCategorys.Add(category);
                }
            }
            return userCategorys;
        }

        public List<SmsTemplate> GetUserSmsTemplateByCategoryID(string categoryID)
        {
            List<SmsTemplate> userSmsTemplates = new List<SmsTemplate>();
            // Single quotes are doubled to keep the ID inside the SQL literal, and null is treated
            // as empty.
            string strSql = "select ID,Contents,CreatTime from T_SmsTemplate where IsDeleted=0 and CategoryID='"
                + (categoryID ?? string.Empty).Replace("'", "''") + "';";
            DataTable dt = new DataTable();
            if (DAOForSQLServerCE.Instance.ExecuteSql(strSql, ref dt) && dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    SmsTemplate smsTempate = new SmsTemplate();
                    smsTempate.ID = dr["ID"].ToString();
                    smsTempate.Content = dr["Contents"].ToString();
                    smsTempate.CreateTime = dr["CreatTime"].ToString();
                    // Only a creation time is selected, so it also serves as the modification
                    // time; tags are empty and CategoryName is left null.
                    smsTempate.ModifyTime = smsTempate.CreateTime;
                    smsTempate.SysTags = string.Empty;
                    smsTempate.CustomTags = string.Empty;
                    userSmsTemplates.Add(smsTempate);
                }
            }
            return userSmsTemplates;
        }
        #endregion
    }

    /// <summary>
    /// 短信模板类
    /// </summary>
    public class SmsTemplate
    {
        /// <summary>
        /// Every field, times included, is kept as text, exactly as read from the table or the
        /// database.
        /// </summary>
        private string iD;
        private string categoryName;
        private string content;
        private string createTime;
        private string customTags;
        private string sysTags;
        private string modifyTime;

        public string ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        public string CustomTags
        {
            get { return customTags; }
            set { customTags = value; }
        }

        public string SysTags
        {
            get { return sysTags; }
            set { sysTags = value; }
        }

        public string ModifyTime
        {
            get { return modifyTime; }
            set { modifyTime = value; }
        }
    }
}
