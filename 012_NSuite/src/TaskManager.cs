/*
 * Reads, writes and soft-deletes task rows in the T_Assignment table, and keeps the in-memory
 * reminder alerts held by AlertManager in line with those rows. Each database method opens its own
 * my_odbc connection from pmSys.Connectstring and disconnects in a finally block. Errors are
 * logged and not rethrown, so callers get an empty list, a partly filled result or a default
 * object instead of an exception. Edit operations follow one path: load a row by ID, change the
 * sAssignment fields, then call UpdateAssignment or UpdateAssignment2. Those write through
 * DUpdateAssignment or DUpdateAssignment2, then add, clear or move the alert depending on how
 * NeedRemind and RemindTime changed. The static constructor fills the shared icon dictionaries and
 * LeftClickFlag before any member is used.
 */
using ElraTra.NSuite.Common.Global;
using static NSuite.NSuiteFormEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// Has only static members, so every caller shares the image dictionaries and LeftClickFlag.
    /// Status, NeedRemind and Type are handled as strings throughout: "0" means done for Status and
    /// "remind on" for NeedRemind, and "1" is the opposite in both columns.
    /// </summary>
    public class TaskManager
    {

        /// <summary>
        /// This is the date display format. TMFORMAT below adds hours and minutes.
        /// </summary>
        public const string DTFORMAT = "yyyy年MM月dd日";

        public const string TMFORMAT = "yyyy年MM月dd日 HH时mm分";

        //需要双击打开TaskForm的类型，1:任务， 其他: 绑定历史记录任务，该默认值也是双击打开BoundHistoryForm的标志， 默认表示”今天到期“的任务
        public static string LeftClickFlag;
        //静态图片：任务状态，提醒，分类，紧急度
        public static Dictionary<string, Bitmap> statusImageDic;
        /// <summary>
        /// Keyed by the NeedRemind column text: "0" gives the bell image and "1" the blank flag.
        /// Only these two keys are present.
        /// </summary>
        public static Dictionary<string, Bitmap> remindImageDic;
        /// <summary>
        /// Keyed "-1" to "6". Keys "1" and "6" share the same Bitmap instance, and "0" shares its
        /// instance with statusImageDic["0"], so disposing one entry affects the other.
        /// </summary>
        public static Dictionary<string, Bitmap> flagImageDic;
        /// <summary>
        /// Holds only keys "0" and "2". Any other Type value has no entry, and a lookup through the
        /// indexer with such a key throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, Bitmap> typeImageDic;

        /// <summary>
        /// The runtime runs this once, before the first access to any static member, so the
        /// dictionaries and LeftClickFlag are never read before they are filled.
        /// </summary>
        static TaskManager()
        {
            loadImageDic();
        }

        /// <summary>
        /// Each resource is wrapped in a new Bitmap. Several dictionary entries then point at the
        /// same object: imgFinish is used twice, imgNofinish twice and imgToday twice.
        /// </summary>
        private static void loadImageDic()
        {
            Bitmap imgFinish = new Bitmap(Properties.Resources.完成1);
            // Flag_Blank is loaded into two separate Bitmaps. The status dictionary and the remind
            // dictionary therefore hold different objects for the blank image.
            Bitmap imgNofinish = new Bitmap(Properties.Resources.Flag_Blank);
            Bitmap imgRemind = new Bitmap(Properties.Resources.Bell);
            Bitmap imgNoRemind = new Bitmap(Properties.Resources.Flag_Blank);
            Bitmap imgToday = new Bitmap(Properties.Resources.今天);
            Bitmap imgTomorrow = new Bitmap(Properties.Resources.明天);
            Bitmap imgThisWeek = new Bitmap(Properties.Resources.本周);
            Bitmap imgNextWeek = new Bitmap(Properties.Resources.下周);
            Bitmap imgOther = new Bitmap(Properties.Resources.自定义);
            Bitmap imgNoFlag = new Bitmap(Properties.Resources.Flag_Null);

            // Dictionary.Add throws on a duplicate key. The keys added to each dictionary here are
            // distinct, so these calls succeed.
            flagImageDic = new Dictionary<string, Bitmap>();
            flagImageDic.Add("-1", imgNofinish);
            flagImageDic.Add("0", imgFinish); //已完成
            flagImageDic.Add("1", imgToday); //今天到期
            flagImageDic.Add("2", imgTomorrow); //明天到期
            flagImageDic.Add("3", imgThisWeek); //本周到期
            flagImageDic.Add("4", imgNextWeek); //下周到期
            flagImageDic.Add("5", imgOther); //其他
            flagImageDic.Add("6", imgToday); //已过期

            Bitmap imgCommon = new Bitmap(Properties.Resources.普通);
            Bitmap imgPhoneTask = new Bitmap(Properties.Resources.通话);

            remindImageDic = new Dictionary<string, Bitmap>();
            remindImageDic.Add("1", imgNoRemind);
            remindImageDic.Add("0", imgRemind);

            statusImageDic = new Dictionary<string, Bitmap>();
            statusImageDic.Add("0", imgFinish);
            statusImageDic.Add("1", imgNofinish);

            typeImageDic = new Dictionary<string, Bitmap>();
            typeImageDic.Add("0", imgCommon);
            typeImageDic.Add("2", imgPhoneTask);

            // For an enum backed by int, GetHashCode returns the underlying integer. The flag is
            // therefore stored as the member's number in text form, matching the string keys used
            // above.
            LeftClickFlag = TaskFlag.Today.GetHashCode().ToString();
        }

        /// <summary>
        /// Returns every row with NeedRemind '0', a Status other than '0' (not done) and IsDeleted
        /// other than '1'. This is the set that still needs an alert. It is the only list query
        /// here that also reads DelayTime.
        /// </summary>
        public static List<CAssignment> GetAllAssignmentNeedRemind()
        {
            List<CAssignment> assignmentList = new List<CAssignment>();
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                // A single sAssignment variable is reused. Each row overwrites its fields through
                // the out arguments before a new CAssignment is built from it.
                sAssignment ass = new sAssignment();
                // A positive return means a row is current. my_odbc_nextrows(1) moves to the next
                // row, and the loop ends when it returns zero or less. With no matching rows, an
                // empty list comes back.
                int ret = db.my_odbc_find("SELECT * FROM T_Assignment where ( NeedRemind = '0' and Status <> '0' and IsDeleted <> '1')");
                while (ret > 0)
                {
                    db.my_odbc_result("ID", out ass.id);
                    db.my_odbc_result("Title", out ass.title);
                    db.my_odbc_result("Content", out ass.content);
                    db.my_odbc_result("StartTime", out ass.startDate);
                    db.my_odbc_result("EndTime", out ass.endDate);
                    db.my_odbc_result("NeedRemind", out ass.needRemind);
                    db.my_odbc_result("RemindTime", out ass.remindTime);
                    db.my_odbc_result("Status", out ass.status);
                    db.my_odbc_result("Type", out ass.type);
                    db.my_odbc_result("RelatedID", out ass.relatedId);
                    db.my_odbc_result("CreatedTime", out ass.createdTime);
                    db.my_odbc_result("UpdatedTime", out ass.updatedTime);
                    db.my_odbc_result("AccomplishedTime", out ass.accomplishedTime);
                    db.my_odbc_result("DelayTime", out ass.delayTime);

                    CAssignment assignment = new CAssignment(ass);
                    assignmentList.Add(assignment);
                    ret = db.my_odbc_nextrows(1);
                }
            }
            catch (Exception e)
            {
                // The log tag is "GetAllAssignmentList", not the method name, so entries from this
                // method appear under that tag. Rows read before the failure remain in the
                // returned list.
                CommonLogger.Logger.ERROR("TaskManager", "GetAllAssignmentList".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                // The check covers the case where the my_odbc constructor itself threw, which
                // leaves db null.
                if (db != null)
                    db.my_odbc_disconnect();
            }
            return assignmentList;
        }

        /// <summary>
        /// Computes the upper bound as today at midnight plus day days, then delegates. For
        /// example, day 7 returns rows whose EndTime falls from today up to, but not including, the
        /// seventh day ahead. Day 1 covers today only, and day 0 or a negative value gives an empty
        /// range.
        /// </summary>
        public static List<CAssignment> GetAssignmentListInDays(int day)
        {
            List<CAssignment> assignList;
            DateTime end = DateTime.Today.AddDays(day);
            assignList = GetAssignmentBeforeDay(end);
            return assignList;
        }

        /// <summary>
        /// Returns rows due from the start of today up to the day of dt, not inside it. Done tasks
        /// are included because no Status filter is applied. Only the date part of dt is used,
        /// because it is formatted as yyyyMMdd.
        /// </summary>
        public static List<CAssignment> GetAssignmentBeforeDay(DateTime dt)
        {
            List<CAssignment> assignList = new List<CAssignment>();
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                CAssignment ass;
                sAssignment sass = new sAssignment();
                string sql = "SELECT * FROM T_Assignment ";
                // CONVERT style 112 parses yyyymmdd text. Both bounds are therefore midnight
                // values: the lower bound is inclusive, the upper bound exclusive, and the time of
                // day of Now and dt is dropped.
                string where = "WHERE T_Assignment.EndTime >= CONVERT(datetime, '" + DateTime.Now.ToString("yyyyMMdd") + "', 112) and T_Assignment.EndTime < CONVERT(datetime, '" + dt.ToString("yyyyMMdd") + "', 112) ";

                where += "AND IsDeleted <> '1' ";
                // Results come newest due date first. Callers that show the list get the farthest
                // deadline at the top.
                string order = "ORDER BY EndTime DESC";
                sql += where + order;
                int ret = db.my_odbc_find(sql);
                while (ret > 0)
                {
                    db.my_odbc_result("ID", out sass.id);
                    db.my_odbc_result("Title", out sass.title);
                    db.my_odbc_result("Content", out sass.content);
                    db.my_odbc_result("StartTime", out sass.startDate);
                    db.my_odbc_result("EndTime", out sass.endDate);
                    db.my_odbc_result("NeedRemind", out sass.needRemind);
                    db.my_odbc_result("RemindTime", out sass.remindTime);
                    db.my_odbc_result("Status", out sass.status);
                    db.my_odbc_result("Type", out sass.type);
                    db.my_odbc_result("RelatedID", out sass.relatedId);
                    db.my_odbc_result("CreatedTime", out sass.createdTime);
                    db.my_odbc_result("UpdatedTime", out sass.updatedTime);
                    // DelayTime is not read here, so that field keeps the value new sAssignment()
                    // gave it.
                    db.my_odbc_result("AccomplishedTime", out sass.accomplishedTime);

                    ass = new CAssignment(sass);
                    assignList.Add(ass);
                    ret = db.my_odbc_nextrows(1);
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "GetAssignmentBeforeDay".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
            }
            return assignList;
        }

        /// <summary>
        /// Returns undone, undeleted rows whose EndTime is before midnight today. A task due today
        /// is therefore not counted as expired.
        /// </summary>
        public static List<CAssignment> GetExpireAssignmentList()
        {
            List<CAssignment> assignList = new List<CAssignment>();
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                CAssignment ass;
                sAssignment sass = new sAssignment();
                string sql = "SELECT * FROM T_Assignment ";
                // Uses the same style 112 midnight conversion as GetAssignmentBeforeDay. The
                // cutoff is the start of the current day, not the current time.
                string where = "WHERE EndTime < CONVERT(datetime, '" + DateTime.Now.ToString("yyyyMMdd") + "', 112) AND Status <> '0' AND IsDeleted <> '1' ";
                string order = "ORDER BY EndTime DESC";
                sql += where + order;
                int ret = db.my_odbc_find(sql);
                while (ret > 0)
                {
                    db.my_odbc_result("ID", out sass.id);
                    db.my_odbc_result("Title", out sass.title);
                    db.my_odbc_result("Content", out sass.content);
                    db.my_odbc_result("StartTime", out sass.startDate);
                    db.my_odbc_result("EndTime", out sass.endDate);
                    db.my_odbc_result("NeedRemind", out sass.needRemind);
                    db.my_odbc_result("RemindTime", out sass.remindTime);
                    db.my_odbc_result("Status", out sass.status);
                    db.my_odbc_result("Type", out sass.type);
                    db.my_odbc_result("RelatedID", out sass.relatedId);
                    db.my_odbc_result("CreatedTime", out sass.createdTime);
                    db.my_odbc_result("UpdatedTime", out sass.updatedTime);
                    db.my_odbc_result("AccomplishedTime", out sass.accomplishedTime);
                    ass = new CAssignment(sass);
                    assignList.Add(ass);
                    ret = db.my_odbc_nextrows(1);
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "GetExpireAssignmentList".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
            }
            return assignList;
        }

        /// <summary>
        /// Turns a TaskSearchType into a WHERE clause and passes it to GetAssignmentBy. Only the
        /// member names tested below are recognised.
        /// </summary>
        public static List<CAssignment> GetAssignmentList(TaskSearchType searchType)
        {
            List<CAssignment> assignList = new List<CAssignment>();
            string where = "";
            // Today is formatted as midnight text ("yyyy-MM-dd 00:00:00"), which matches EndTime
            // values written date-only by the save methods. Totay matches rows due exactly today
            // plus every undone overdue row. InSevenDay matches today through day six plus the
            // same overdue rows. Any other search type leaves where empty, which returns all rows,
            // deleted ones included.
            if (searchType.Equals(TaskSearchType.UnDone))
            {
                where = "WHERE Status <> '0' AND IsDeleted <> '1'";
            }
            else if (searchType.Equals(TaskSearchType.All))
            {
                where = "WHERE IsDeleted <> '1'";
            }
            else if (searchType.Equals(TaskSearchType.Expire))
            {
                where = "WHERE EndTime < '" + DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Status <> '0' AND IsDeleted <> '1'";
            }
            else if (searchType.Equals(TaskSearchType.Totay))
            {
                where = "WHERE ((EndTime = '" + DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") + "' AND IsDeleted <> '1') OR( EndTime < '" + DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Status<> '0' AND IsDeleted <> '1'))";
            }
            else if (searchType.Equals(TaskSearchType.InSevenDay))
            {
                where = "WHERE (( EndTime < '" + DateTime.Today.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss") + "' AND EndTime >= '" + DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") + "' AND IsDeleted <> '1')OR( EndTime < '" + DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Status<> '0' AND IsDeleted <> '1'))";
            }
            // The clause is passed as built. An empty string yields an unfiltered query ordered by
            // EndTime.
            assignList = GetAssignmentBy(where);
            return assignList;
        }

        /// <summary>
        /// Inserts the caller's text verbatim between "SELECT * FROM T_Assignment " and "ORDER BY
        /// EndTime desc", adding no space after it. The text must be empty or start with WHERE, and
        /// it must not contain its own ORDER BY.
        /// </summary>
        public static List<CAssignment> GetAssignmentBy(string where)
        {
            List<CAssignment> assignList = new List<CAssignment>();
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                CAssignment ass;
                sAssignment sass = new sAssignment();
                string sql = "SELECT * FROM T_Assignment ";
                string order = "ORDER BY EndTime desc";
                // Nothing is added here to filter deleted rows. Each caller's clause must include
                // IsDeleted <> '1' if soft-deleted tasks should be hidden.
                sql += where;
                sql += order;
                int ret = db.my_odbc_find(sql);
                while (ret > 0)
                {
                    db.my_odbc_result("ID", out sass.id);
                    db.my_odbc_result("Title", out sass.title);
                    db.my_odbc_result("Content", out sass.content);
                    db.my_odbc_result("StartTime", out sass.startDate);
                    db.my_odbc_result("EndTime", out sass.endDate);
                    db.my_odbc_result("NeedRemind", out sass.needRemind);
                    db.my_odbc_result("RemindTime", out sass.remindTime);
                    db.my_odbc_result("Status", out sass.status);
                    db.my_odbc_result("Type", out sass.type);
                    db.my_odbc_result("RelatedID", out sass.relatedId);
                    db.my_odbc_result("CreatedTime", out sass.createdTime);
                    db.my_odbc_result("UpdatedTime", out sass.updatedTime);
                    db.my_odbc_result("AccomplishedTime", out sass.accomplishedTime);

                    ass = new CAssignment(sass);
                    assignList.Add(ass);
                    ret = db.my_odbc_nextrows(1);
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "GetAssignmentBy".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
            }
            return assignList;
        }

        /// <summary>
        /// Loads one undeleted row by ID into a new sAssignment. If no row matches, the row is
        /// soft-deleted, or the query fails, the fields keep their defaults from new sAssignment().
        /// UpdatedTime and DelayTime are not read.
        /// </summary>
        public static sAssignment GetAssignmentByID(string strId)
        {
            sAssignment ass = new sAssignment();
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                // The ID is passed through SqlValue so that embedded single quotes are doubled
                // inside the literal.
                int ret = db.my_odbc_find("select * from T_Assignment where ID='" + SqlValue(strId) + "' and IsDeleted <> '1'");
                if (ret > 0)
                {
                    db.my_odbc_result("ID", out ass.id);
                    db.my_odbc_result("Title", out ass.title);
                    db.my_odbc_result("Content", out ass.content);
                    db.my_odbc_result("StartTime", out ass.startDate);
                    db.my_odbc_result("EndTime", out ass.endDate);
                    db.my_odbc_result("NeedRemind", out ass.needRemind);
                    db.my_odbc_result("RemindTime", out ass.remindTime);
                    db.my_odbc_result("Status", out ass.status);
                    db.my_odbc_result("Type", out ass.type);
                    db.my_odbc_result("RelatedID", out ass.relatedId);
                    db.my_odbc_result("CreatedTime", out ass.createdTime);
                    db.my_odbc_result("AccomplishedTime", out ass.accomplishedTime);
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "GetAssignmentByID".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
            }

            return ass;
        }
        /// <summary>
        /// Like GetAssignmentByID, but it also finds soft-deleted rows and reports them through
        /// isDelete. ChangeTaskStatus2, ChangeTaskFlag2 and UpdateAssignment2 rely on it to reach
        /// deleted tasks.
        /// </summary>
        public static sAssignment GetAssignmentByID2(string strId)
        {
            sAssignment ass = new sAssignment();
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                int ret = db.my_odbc_find("select * from T_Assignment where ID='" + SqlValue(strId) + "'");
                if (ret > 0)
                {
                    db.my_odbc_result("ID", out ass.id);
                    db.my_odbc_result("Title", out ass.title);
                    db.my_odbc_result("Content", out ass.content);
                    db.my_odbc_result("StartTime", out ass.startDate);
                    db.my_odbc_result("EndTime", out ass.endDate);
                    db.my_odbc_result("NeedRemind", out ass.needRemind);
                    db.my_odbc_result("RemindTime", out ass.remindTime);
                    db.my_odbc_result("Status", out ass.status);
                    db.my_odbc_result("Type", out ass.type);
                    db.my_odbc_result("RelatedID", out ass.relatedId);
                    db.my_odbc_result("CreatedTime", out ass.createdTime);
                    db.my_odbc_result("AccomplishedTime", out ass.accomplishedTime);
                    string isdelete = "";
                    db.my_odbc_result("IsDeleted", out isdelete);
                    // "1" gives true, while "0", an empty value or null give false. Non-numeric
                    // text makes Convert.ToInt32 throw FormatException; that is caught and logged,
                    // and the fields already read are kept.
                    if (!string.IsNullOrEmpty(isdelete) && Convert.ToInt32(isdelete) == 1)
                    {
                        ass.isDelete = true;
                    }
                    else
                    {
                        ass.isDelete = false;
                    }
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "GetAssignmentByID2".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
            }

            return ass;
        }
        /// <summary>
        /// Overwrites assign in every case. It returns true only when id is non-null afterwards,
        /// which happens when GetAssignmentByID read an undeleted row.
        /// </summary>
        public static bool TryGetAssignmentByID(string id, ref sAssignment assign)
        {
            assign = GetAssignmentByID(id);
            return assign.id != null;
        }
        /// <summary>
        /// 根据通话记录的参数生成任务
        /// </summary>
        /// <param name="LinkManName"></param>
        /// <param name="PhoneNumber"></param>
        /// <param name="boundType"></param>
        /// <param name="dtBoundTime"></param>
        /// <param name="boundID"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static sAssignment GetSAssignmentByParam(string LinkManName, string PhoneNumber, EnumBoundType boundType, DateTime dtBoundTime, string boundID, TaskFlag flag)
        {
            // Builds an unsaved bound-history task. id and needRemind are left unset, so
            // DAddAssignment will generate an ID and store NeedRemind as "1".
            sAssignment assignment = new sAssignment();
            string title = null;
            string phoneNumber = null;
            string content = "需后续操作！";
            // With a contact name, the text becomes name(number): name "X" and number "100" give
            // "X(100)". Without a name, the bare number is used.
            if (string.IsNullOrEmpty(LinkManName))
                phoneNumber = PhoneNumber;
            else
                phoneNumber = LinkManName + "(" + PhoneNumber + ")";

            DateTime startDate = DateTime.Now;
            // The title is the call time in "yyyy年MM月dd日 HH:mm " form, followed by the phone text
            // and a suffix. The two inbound bound types share one suffix and the two callout types
            // share the other. Any other bound type gives an empty title.
            switch (boundType)
            {
                case EnumBoundType.HasBounded:
                    title = dtBoundTime.ToString("yyyy年MM月dd日 HH:mm ") + phoneNumber + "的来电任务";
                    break;
                case EnumBoundType.NewBounded:
                    title = dtBoundTime.ToString("yyyy年MM月dd日 HH:mm ") + phoneNumber + "的来电任务";
                    break;
                case EnumBoundType.HasCalloutBounded:
                    title = dtBoundTime.ToString("yyyy年MM月dd日 HH:mm ") + phoneNumber + "的去电任务";
                   break;
                case EnumBoundType.NewCalloutBounded:
                    title = dtBoundTime.ToString("yyyy年MM月dd日 HH:mm ") + phoneNumber + "的去电任务";
                    break;
                default:
                    title = string.Empty;
                    break;
            }
            assignment.title = title;
            assignment.content = content;
            assignment.startDate = DateTime.Today;
            // The due date is whatever DateUtil.getDay returns for the flag. The start date is
            // midnight today, not the call time.
            assignment.endDate = DateUtil.getDay(flag);
            // The numeric text of TaskType.BoundHistory makes DAddAssignment write RelatedID.
            // Without this type, boundID would not be stored.
            assignment.type = TaskType.BoundHistory.GetHashCode().ToString();
            assignment.relatedId = boundID;
            return assignment;
        }

        /// <summary>
        /// Builds the bound-history task and saves it through AddAssignment. needRemind is unset,
        /// so DAddAssignment stores "1" and AddAssignment does not schedule an alert.
        /// </summary>
        public static CAssignment AddBoundAssignment(string LinkManName, string PhoneNumber, EnumBoundType boundType, DateTime dtBoundTime, string boundID, TaskFlag flag)
        {
            sAssignment assignment = GetSAssignmentByParam(LinkManName, PhoneNumber, boundType, dtBoundTime, boundID, flag);
            CAssignment oAssignment = new CAssignment(assignment);
            oAssignment = AddAssignment(assignment);
            return oAssignment;
        }

        /// <summary>
        /// Saves by ID. A null or empty id gets a new key from Functions.GetUniqueKey, and no row
        /// exists for a new key, so the insert branch runs. A caller-supplied id that already
        /// exists takes the update branch. The update branch clears IsDeleted, so a soft-deleted
        /// row is brought back. The sAssignment is normalised in place, and on success the returned
        /// CAssignment is built from those normalised values.
        /// </summary>
        public static CAssignment DAddAssignment(sAssignment assignment)
        {
            CAssignment oAssignment = new CAssignment(assignment);
            string assignID = assignment.id;
            if (assignment.id == null || string.Empty.Equals(assignment.id))
            {
                assignID = Functions.GetUniqueKey();
            }
            bool isSuccess = false;
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                // Only whether a row exists matters here. The columns of the found row are never
                // read.
                int ret = db.my_odbc_find("select * from T_Assignment where ID='" + SqlValue(assignID) + "'");
                if (!(ret > 0))
                {
                    db.my_odbc_set_new();
                    db.my_odbc_set("ID", assignID);
                    db.my_odbc_set("Title", assignment.title);
                    db.my_odbc_set("Content", assignment.content);
                    // DateTime.MinValue.CompareTo(x) < 0 holds only when x is later than MinValue.
                    // An unset date therefore leaves its column unwritten. Dates are saved as
                    // yyyy-MM-dd, which drops any time of day.
                    if (DateTime.MinValue.CompareTo(assignment.startDate) < 0)
                    {
                        db.my_odbc_set("StartTime", assignment.startDate.ToString("yyyy-MM-dd"));
                    }
                    if (DateTime.MinValue.CompareTo(assignment.endDate) < 0)
                    {
                        db.my_odbc_set("EndTime", assignment.endDate.ToString("yyyy-MM-dd"));
                    }
                    // Only "0" turns reminders on. Any other value, including null, falls to the
                    // else branch and is stored as "1".
                    if (assignment.needRemind != null && assignment.needRemind.Equals("0"))
                    {
                        if (DateTime.MinValue.CompareTo(assignment.remindTime) >= 0)
                        {
                            // With no remind time, the default is 08:00 on the day before the due
                            // date: an end date D at midnight gives D minus one day at 08:00. If
                            // endDate is also unset, AddDays(-1) on MinValue throws
                            // ArgumentOutOfRangeException; the catch logs it and the save is
                            // reported as failed.
                            assignment.remindTime = assignment.endDate.AddDays(-1).AddHours(8);
                        }
                        db.my_odbc_set("RemindTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                        // DelayTime is set to the same value as RemindTime. Any earlier pause
                        // written by PauseTask is replaced, and AddTask then schedules at the
                        // remind time.
                        db.my_odbc_set("DelayTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                    }
                    else
                    {
                        assignment.needRemind = "1";
                    }
                    db.my_odbc_set("NeedRemind", assignment.needRemind);
                    // New rows are always stored as not done, whatever assignment.status holds.
                    // The status field itself is left as the caller set it.
                    db.my_odbc_set("Status", "1");
                    // A missing type becomes the numeric text of TaskType.Common, so the Type
                    // column is never written as empty.
                    if (string.IsNullOrEmpty(assignment.type))
                    {
                        assignment.type = TaskType.Common.GetHashCode().ToString();
                    }
                    // RelatedID is written only for bound-history tasks. For other types, an
                    // insert leaves the column at its database default.
                    if (assignment.type.Equals(TaskType.BoundHistory.GetHashCode().ToString()))
                    {
                        db.my_odbc_set("RelatedID", assignment.relatedId);
                    }
                    db.my_odbc_set("Type", assignment.type);
                    db.my_odbc_set("CreatedTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    db.my_odbc_addnew("T_Assignment");
                    // The generated key is copied back only after the insert call returns. The
                    // CAssignment built in finally then carries the new ID.
                    assignment.id = assignID;
                }
                else
                {
                    // The update branch starts a fresh set of column values. Only the columns set
                    // below are changed, and ID and CreatedTime stay as they were.
                    db.my_odbc_set_new();
                    db.my_odbc_set("Title", assignment.title);
                    db.my_odbc_set("Content", assignment.content);
                    if (DateTime.MinValue.CompareTo(assignment.startDate) < 0)
                    {
                        db.my_odbc_set("StartTime", assignment.startDate.ToString("yyyy-MM-dd"));
                    }
                    if (DateTime.MinValue.CompareTo(assignment.endDate) < 0)
                    {
                        db.my_odbc_set("EndTime", assignment.endDate.ToString("yyyy-MM-dd"));
                    }
                    // A done status forces needRemind to "1" before the remind check below runs.
                    // The remind block is then skipped, so a completed task never gets a new
                    // RemindTime. AccomplishedTime is written only when it is set.
                    if (assignment.status != null && assignment.status.Equals("0"))
                    {
                        assignment.status = "0";
                        assignment.needRemind = "1";
                        if (DateTime.MinValue.CompareTo(assignment.accomplishedTime) < 0)
                        {
                            db.my_odbc_set("AccomplishedTime", assignment.accomplishedTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else
                    {
                        assignment.status = "1";
                    }
                    if (assignment.needRemind != null && assignment.needRemind.Equals("0"))
                    {
                        if (DateTime.MinValue.CompareTo(assignment.remindTime) >= 0)
                        {
                            assignment.remindTime = assignment.endDate.AddDays(-1).AddHours(8);
                        }
                        db.my_odbc_set("RemindTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                        db.my_odbc_set("DelayTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                    }
                    else
                    {
                        assignment.needRemind = "1";
                    }
                    db.my_odbc_set("NeedRemind", assignment.needRemind);
                    db.my_odbc_set("Status", assignment.status);
                    if (string.IsNullOrEmpty(assignment.type))
                    {
                        assignment.type = TaskType.Common.GetHashCode().ToString();
                    }
                    if (assignment.type.Equals(TaskType.BoundHistory.GetHashCode().ToString()))
                    {
                        db.my_odbc_set("RelatedID", assignment.relatedId);
                    }
                    db.my_odbc_set("Type", assignment.type);
                    db.my_odbc_set("UpdatedTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // SyncStat '0' is the same value that DeleteAssignment, PauseTask and
                    // ClearTask write whenever they change a row.
                    db.my_odbc_set("SyncStat", 0);
                    //IsDeleted 是为了修复iphone bug 新建任务后无法删除的问题
                    db.my_odbc_set("IsDeleted", 0);
                    // The WHERE uses assignment.id. This branch is reached only when the caller
                    // supplied an existing id, so it equals assignID.
                    db.my_odbc_update("T_Assignment", "ID='" + SqlValue(assignment.id) + "'");
                }
                // Reached only if every database call above returned without throwing. isSuccess
                // controls whether the result is rebuilt in finally.
                isSuccess = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "AddAssignment".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
                // The rebuild runs after disconnecting. On success it reflects the normalised
                // fields and the generated ID; otherwise the CAssignment built on entry is
                // returned.
                if (isSuccess)
                    oAssignment = new CAssignment(assignment);
            }
            return oAssignment;
        }


        /// <summary>
        /// Writes by assignment.id without generating a key. An existing row is updated, otherwise
        /// a row is inserted with that ID. Unlike DAddAssignment and DUpdateAssignment2, the update
        /// branch does not touch IsDeleted, so a soft-deleted row stays deleted. The field
        /// normalisation (status "0"/"1", needRemind, default remind time, default type) follows
        /// the same rules as DAddAssignment.
        /// </summary>
        public static CAssignment DUpdateAssignment(sAssignment assignment)
        {
            CAssignment oAssignment = new CAssignment(assignment);
            bool isSuccess = false;
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                // SqlValue returns null for a null id, and string concatenation turns null into
                // empty text, so the lookup becomes ID=''.
                int ret = db.my_odbc_find("SELECT * FROM T_Assignment WHERE ID='" + SqlValue(assignment.id) + "'");
                if (ret > 0)
                {
                    db.my_odbc_set_new();
                    db.my_odbc_set("Title", assignment.title);
                    db.my_odbc_set("Content", assignment.content);
                    if (DateTime.MinValue.CompareTo(assignment.startDate) < 0)
                    {
                        db.my_odbc_set("StartTime", assignment.startDate.ToString("yyyy-MM-dd"));
                    }
                    if (DateTime.MinValue.CompareTo(assignment.endDate) < 0)
                    {
                        db.my_odbc_set("EndTime", assignment.endDate.ToString("yyyy-MM-dd"));
                    }
                    // Completing a task switches its reminder off here. UpdateAssignment then sees
                    // NeedRemind change to "1" and clears the alert.
                    if (assignment.status != null && assignment.status.Equals("0"))
                    {
                        assignment.status = "0";
                        assignment.needRemind = "1";
                        if (DateTime.MinValue.CompareTo(assignment.accomplishedTime) < 0)
                        {
                            db.my_odbc_set("AccomplishedTime", assignment.accomplishedTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else
                    {
                        assignment.status = "1";
                    }
                    if (assignment.needRemind != null && assignment.needRemind.Equals("0"))
                    {
                        if (DateTime.MinValue.CompareTo(assignment.remindTime) >= 0)
                        {
                            // The same default as in DAddAssignment: 08:00 on the day before the
                            // due date, used only when no remind time is set.
                            assignment.remindTime = assignment.endDate.AddDays(-1).AddHours(8);
                        }
                        db.my_odbc_set("RemindTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                        db.my_odbc_set("DelayTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                    }
                    else
                    {
                        assignment.needRemind = "1";
                    }
                    db.my_odbc_set("NeedRemind", assignment.needRemind);
                    db.my_odbc_set("Status", assignment.status);
                    if (string.IsNullOrEmpty(assignment.type))
                    {
                        assignment.type = TaskType.Common.GetHashCode().ToString();
                    }
                    if (assignment.type.Equals(TaskType.BoundHistory.GetHashCode().ToString()))
                    {
                        db.my_odbc_set("RelatedID", assignment.relatedId);
                    }
                    db.my_odbc_set("Type", assignment.type);

                    // SyncStat is reset together with UpdatedTime on every update through this
                    // path.
                    db.my_odbc_set("SyncStat", 0);
                    db.my_odbc_set("UpdatedTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    db.my_odbc_update("T_Assignment", "ID='" + SqlValue(assignment.id) + "'");
                }
                else
                {
                    db.my_odbc_set_new();
                    db.my_odbc_set("ID", assignment.id);
                    db.my_odbc_set("Title", assignment.title);
                    db.my_odbc_set("Content", assignment.content);
                    if (DateTime.MinValue.CompareTo(assignment.startDate) < 0)
                    {
                        db.my_odbc_set("StartTime", assignment.startDate.ToString("yyyy-MM-dd"));
                    }
                    if (DateTime.MinValue.CompareTo(assignment.endDate) < 0)
                    {
                        db.my_odbc_set("EndTime", assignment.endDate.ToString("yyyy-MM-dd"));
                    }
                    if (assignment.needRemind != null && assignment.needRemind.Equals("0"))
                    {
                        if (DateTime.MinValue.CompareTo(assignment.remindTime) >= 0)
                        {
                            assignment.remindTime = assignment.endDate.AddDays(-1).AddHours(8);
                        }
                        db.my_odbc_set("RemindTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                        db.my_odbc_set("DelayTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                    }
                    else
                    {
                        assignment.needRemind = "1";
                    }
                    db.my_odbc_set("NeedRemind", assignment.needRemind);
                    if (assignment.status != null && assignment.status.Equals("0"))
                    {
                        assignment.status = "0";
                        assignment.needRemind = "1";
                        if (DateTime.MinValue.CompareTo(assignment.accomplishedTime) < 0)
                        {
                            db.my_odbc_set("AccomplishedTime", assignment.accomplishedTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else
                    {
                        assignment.status = "1";
                    }
                    if (string.IsNullOrEmpty(assignment.type))
                    {
                        assignment.type = TaskType.Common.GetHashCode().ToString();
                    }
                    if (assignment.type.Equals(TaskType.BoundHistory.GetHashCode().ToString()))
                    {
                        db.my_odbc_set("RelatedID", assignment.relatedId);
                    }
                    db.my_odbc_set("Type", assignment.type);
                    DateTime createdTime = DateTime.MinValue;
                    db.my_odbc_set("CreatedTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    db.my_odbc_addnew("T_Assignment");
                }
                isSuccess = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "UpdateAssignment".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
                if (isSuccess)
                {
                    oAssignment = new CAssignment(assignment);
                }
            }
            return oAssignment;
        }

        /// <summary>
        /// Same logic as DUpdateAssignment, except the update branch writes IsDeleted 0. Saving a
        /// soft-deleted task through this method restores it. It pairs with GetAssignmentByID2 and
        /// UpdateAssignment2, which can read deleted rows.
        /// </summary>
        public static CAssignment DUpdateAssignment2(sAssignment assignment)
        {
            CAssignment oAssignment = new CAssignment(assignment);
            bool isSuccess = false;
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                int ret = db.my_odbc_find("SELECT * FROM T_Assignment WHERE ID='" + SqlValue(assignment.id) + "'");
                if (ret > 0)
                {
                    db.my_odbc_set_new();
                    db.my_odbc_set("Title", assignment.title);
                    db.my_odbc_set("Content", assignment.content);
                    //IsDeleted 是为了修复iphone bug 新建任务后无法删除的问题
                    db.my_odbc_set("IsDeleted", 0);
                    if (DateTime.MinValue.CompareTo(assignment.startDate) < 0)
                    {
                        db.my_odbc_set("StartTime", assignment.startDate.ToString("yyyy-MM-dd"));
                    }
                    if (DateTime.MinValue.CompareTo(assignment.endDate) < 0)
                    {
                        db.my_odbc_set("EndTime", assignment.endDate.ToString("yyyy-MM-dd"));
                    }
                    if (assignment.status != null && assignment.status.Equals("0"))
                    {
                        assignment.status = "0";
                        assignment.needRemind = "1";
                        if (DateTime.MinValue.CompareTo(assignment.accomplishedTime) < 0)
                        {
                            db.my_odbc_set("AccomplishedTime", assignment.accomplishedTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else
                    {
                        assignment.status = "1";
                    }
                    if (assignment.needRemind != null && assignment.needRemind.Equals("0"))
                    {
                        if (DateTime.MinValue.CompareTo(assignment.remindTime) >= 0)
                        {
                            assignment.remindTime = assignment.endDate.AddDays(-1).AddHours(8);
                        }
                        db.my_odbc_set("RemindTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                        db.my_odbc_set("DelayTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                    }
                    else
                    {
                        assignment.needRemind = "1";
                    }
                    db.my_odbc_set("NeedRemind", assignment.needRemind);
                    db.my_odbc_set("Status", assignment.status);
                    if (string.IsNullOrEmpty(assignment.type))
                    {
                        assignment.type = TaskType.Common.GetHashCode().ToString();
                    }
                    if (assignment.type.Equals(TaskType.BoundHistory.GetHashCode().ToString()))
                    {
                        db.my_odbc_set("RelatedID", assignment.relatedId);
                    }
                    db.my_odbc_set("Type", assignment.type);

                    db.my_odbc_set("SyncStat", 0);
                    db.my_odbc_set("UpdatedTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    db.my_odbc_update("T_Assignment", "ID='" + SqlValue(assignment.id) + "'");
                }
                else
                {
                    // This insert branch matches DUpdateAssignment's insert branch, so a row
                    // created here has the same columns written.
                    db.my_odbc_set_new();
                    db.my_odbc_set("ID", assignment.id);
                    db.my_odbc_set("Title", assignment.title);
                    db.my_odbc_set("Content", assignment.content);
                    if (DateTime.MinValue.CompareTo(assignment.startDate) < 0)
                    {
                        db.my_odbc_set("StartTime", assignment.startDate.ToString("yyyy-MM-dd"));
                    }
                    if (DateTime.MinValue.CompareTo(assignment.endDate) < 0)
                    {
                        db.my_odbc_set("EndTime", assignment.endDate.ToString("yyyy-MM-dd"));
                    }
                    if (assignment.needRemind != null && assignment.needRemind.Equals("0"))
                    {
                        if (DateTime.MinValue.CompareTo(assignment.remindTime) >= 0)
                        {
                            assignment.remindTime = assignment.endDate.AddDays(-1).AddHours(8);
                        }
                        db.my_odbc_set("RemindTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                        db.my_odbc_set("DelayTime", assignment.remindTime.ToString("yyyy-MM-dd HH:mm"));
                    }
                    else
                    {
                        assignment.needRemind = "1";
                    }
                    db.my_odbc_set("NeedRemind", assignment.needRemind);
                    if (assignment.status != null && assignment.status.Equals("0"))
                    {
                        assignment.status = "0";
                        assignment.needRemind = "1";
                        if (DateTime.MinValue.CompareTo(assignment.accomplishedTime) < 0)
                        {
                            db.my_odbc_set("AccomplishedTime", assignment.accomplishedTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else
                    {
                        assignment.status = "1";
                    }
                    if (string.IsNullOrEmpty(assignment.type))
                    {
                        assignment.type = TaskType.Common.GetHashCode().ToString();
                    }
                    if (assignment.type.Equals(TaskType.BoundHistory.GetHashCode().ToString()))
                    {
                        db.my_odbc_set("RelatedID", assignment.relatedId);
                    }
                    db.my_odbc_set("Type", assignment.type);
                    DateTime createdTime = DateTime.MinValue;
                    db.my_odbc_set("CreatedTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    db.my_odbc_addnew("T_Assignment");
                }
                isSuccess = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "UpdateAssignment2".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
                if (isSuccess)
                {
                    oAssignment = new CAssignment(assignment);
                }
            }
            return oAssignment;
        }

        /// <summary>
        /// 通话历史生成任务
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="flag"></param>
        /// <param name="boundHistoryID"></param>
        /// <returns></returns>
        public static CAssignment AddTaskWithFlag(string title, string content, TaskFlag flag, string boundHistoryID)
        {
            // Builds a bound-history task due on the date DateUtil.getDay gives for flag, and
            // saves it through AddAssignment. needRemind stays unset, so it is stored as "1" and
            // no alert is scheduled.
            sAssignment ass = new sAssignment();
            // This CAssignment is returned only if building or saving throws. Otherwise it is
            // replaced by AddAssignment's result.
            CAssignment oAssignment = new CAssignment(ass);
            try
            {
                ass.title = title;
                ass.content = content;
                ass.startDate = DateTime.Today;
                ass.endDate = DateUtil.getDay(flag);
                ass.type = TaskType.BoundHistory.GetHashCode().ToString();
                ass.relatedId = boundHistoryID;
                oAssignment = AddAssignment(ass);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "AddTaskWithFlag".PadRight(30), e.Message, e.StackTrace);
            }

            return oAssignment;
        }

        /// <summary>
        /// Toggles a task between done and not done. Completing it also records the current time
        /// and switches the reminder off, and UpdateAssignment then clears the alert. The lookup
        /// skips soft-deleted rows; ChangeTaskStatus2 is the variant that sees them.
        /// </summary>
        public static CAssignment ChangeTaskStatus(string taskId)
        {
            CAssignment oAssignment = null;
            try
            {
                sAssignment assignment = TaskManager.GetAssignmentByID(taskId);
                // The status is compared with the numeric text of TaskStatus.Done, but the
                // replacement values are the literal strings "1" and "0".
                if (assignment.status != null && assignment.status.Equals(TaskStatus.Done.GetHashCode().ToString()))
                {
                    assignment.status = "1";
                }
                else
                {
                    assignment.status = "0";
                    assignment.accomplishedTime = DateTime.Now;
                    assignment.needRemind = TaskNeedRemind.NoRemind.GetHashCode().ToString();
                }
                oAssignment = TaskManager.UpdateAssignment(assignment);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "ChangeTaskStatus".PadRight(30), e.Message, e.StackTrace);
            }
            return oAssignment;
        }

        /// <summary>
        /// Same toggle as ChangeTaskStatus, but it reads deleted rows too and saves through
        /// UpdateAssignment2, which writes IsDeleted 0.
        /// </summary>
        public static CAssignment ChangeTaskStatus2(string taskId)
        {
            CAssignment oAssignment = null;
            try
            {
                sAssignment assignment = TaskManager.GetAssignmentByID2(taskId);
                if (assignment.status != null && assignment.status.Equals(TaskStatus.Done.GetHashCode().ToString()))
                {
                    assignment.status = "1";
                }
                else
                {
                    // A deleted task that is not done is restored as undone, not completed. For
                    // example, a deleted row with status "1" keeps "1", gets NoRemind and is
                    // undeleted by DUpdateAssignment2.
                    if (assignment.isDelete)
                    {
                        assignment.status = "1";
                        assignment.accomplishedTime = DateTime.Now;
                        assignment.needRemind = TaskNeedRemind.NoRemind.GetHashCode().ToString();
                    }
                    else
                    {
                        assignment.status = "0";
                        assignment.accomplishedTime = DateTime.Now;
                        assignment.needRemind = TaskNeedRemind.NoRemind.GetHashCode().ToString();
                    }
                }
                oAssignment = TaskManager.UpdateAssignment2(assignment);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "ChangeTaskStatus2".PadRight(30), e.Message, e.StackTrace);
            }
            return oAssignment;
        }
        /// <summary>
        /// 更改任务的紧急程度
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="flag">紧急状态</param>
        /// <returns></returns>
        public static CAssignment ChangeTaskFlag(String taskId, String flag)
        {
            CAssignment oAssignment = null;
            try
            {
                sAssignment assignment = TaskManager.GetAssignmentByID(taskId);
                oAssignment = new CAssignment(assignment);
                oAssignment = SetTaskFlag(assignment, flag);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "ChangeTaskFlag".PadRight(30), e.Message, e.StackTrace);
            }
            return oAssignment;
        }
        /// <summary>
        /// Variant that loads deleted rows too and saves through SetTaskFlag2 and
        /// UpdateAssignment2, so the task is also undeleted.
        /// </summary>
        public static CAssignment ChangeTaskFlag2(String taskId, String flag)
        {
            CAssignment oAssignment = null;
            try
            {
                sAssignment assignment = TaskManager.GetAssignmentByID2(taskId);
                oAssignment = new CAssignment(assignment);
                oAssignment = SetTaskFlag2(assignment, flag);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "ChangeTaskFlag2".PadRight(30), e.Message, e.StackTrace);
            }
            return oAssignment;
        }

        /// <summary>
        /// 更改任务的紧急程度
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static CAssignment ChangeTaskFlag(string taskId, TaskFlag flag)
        {
            sAssignment assignment = TaskManager.GetAssignmentByID(taskId);
            CAssignment oAssignment = new CAssignment(assignment);
            try
            {
                oAssignment = SetTaskFlag(assignment, flag);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "ChangeTaskFlag".PadRight(30), e.Message, e.StackTrace);
            }
            return oAssignment;
        }

        /// <summary>
        /// 更改任务的紧急程度
        /// </summary>
        /// <param name="ass"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private static CAssignment SetTaskFlag(sAssignment ass, TaskFlag flag)
        {
            CAssignment assignment = new CAssignment(ass);
            try
            {
                // The two branches are joined with else if. When the status is changed to done,
                // needRemind is set directly instead of being checked.
                if (flag == TaskFlag.TaskDone)
                {
                    if (ass.status != null && !ass.status.Equals(TaskStatus.Done.GetHashCode().ToString()))
                    {
                        ass.status = TaskStatus.Done.GetHashCode().ToString();
                        ass.accomplishedTime = DateTime.Now;
                        ass.needRemind = TaskNeedRemind.NoRemind.GetHashCode().ToString();
                    }
                    else if (ass.needRemind != null && ass.needRemind.Equals(TaskNeedRemind.Remind.GetHashCode().ToString()))
                    {
                        ass.needRemind = TaskNeedRemind.NoRemind.GetHashCode().ToString();
                    }
                }
                else
                {
                    ass.status = TaskStatus.Undone.GetHashCode().ToString();
                    ass.endDate = DateUtil.getDay(flag);
                }
                assignment = UpdateAssignment(ass);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "SetTaskFlag".PadRight(30), e.Message, e.StackTrace);
            }
            return assignment;
        }

        /// <summary>
        /// The flag arrives as the numeric text of a TaskFlag member, with "0" meaning done. A null
        /// flag makes Equals throw NullReferenceException; it is logged, and the CAssignment built
        /// on entry is returned without any write.
        /// </summary>
        private static CAssignment SetTaskFlag(sAssignment ass, String flag)
        {
            CAssignment assignment = new CAssignment(ass);
            try
            {
                if (flag.Equals("0"))
                {
                    // Unlike the enum overload, the two checks are independent. An
                    // already-completed task with an active reminder still has its reminder
                    // switched off.
                    if (ass.status != null && !ass.status.Equals(TaskStatus.Done.GetHashCode().ToString()))
                    {
                        ass.status = TaskStatus.Done.GetHashCode().ToString();
                        ass.accomplishedTime = DateTime.Now;
                    }
                    if (ass.needRemind != null && ass.needRemind.Equals(TaskNeedRemind.Remind.GetHashCode().ToString()))
                    {
                        ass.needRemind = TaskNeedRemind.NoRemind.GetHashCode().ToString();
                    }
                }
                else
                {
                    // Every flag other than "0" reopens the task first. A flag matching none of
                    // the four cases below, such as the text for Other, changes only the status
                    // and leaves the dates alone.
                    ass.status = TaskStatus.Undone.GetHashCode().ToString();
                    if (flag.Equals(TaskFlag.Today.GetHashCode().ToString()))
                    {
                        // "Today" sets both start and end dates, while the other flags move only
                        // the end date. This keeps a task due today from starting after its due
                        // date.
                        DateTime today = DateTime.Now.Date;
                        ass.startDate = today;
                        ass.endDate = today;
                    }
                    else if (flag.Equals(TaskFlag.Tomorrow.GetHashCode().ToString()))
                    {
                        DateTime tommorow = DateUtil.getDay(TaskFlag.Tomorrow);

                        ass.endDate = tommorow;
                    }
                    else if (flag.Equals(TaskFlag.ThisWeek.GetHashCode().ToString()))
                    {
                        DateTime endDate = DateUtil.getDay(TaskFlag.ThisWeek);
                        ass.endDate = endDate;
                    }
                    else if (flag.Equals(TaskFlag.NextWeek.GetHashCode().ToString()))
                    {
                        DateTime endDate = DateUtil.getDay(TaskFlag.NextWeek);
                        ass.endDate = endDate;
                    }
                }
                assignment = UpdateAssignment(ass);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "SetTaskFlag".PadRight(30), e.Message, e.StackTrace);
            }
            return assignment;
        }

        /// <summary>
        /// Same as the string SetTaskFlag, but saved through UpdateAssignment2. A task loaded by
        /// GetAssignmentByID2 is saved with IsDeleted 0.
        /// </summary>
        private static CAssignment SetTaskFlag2(sAssignment ass, String flag)
        {
            CAssignment assignment = new CAssignment(ass);
            try
            {
                if (flag.Equals("0"))
                {
                    if (ass.status != null && !ass.status.Equals(TaskStatus.Done.GetHashCode().ToString()))
                    {
                        ass.status = TaskStatus.Done.GetHashCode().ToString();
                        ass.accomplishedTime = DateTime.Now;
                    }
                    if (ass.needRemind != null && ass.needRemind.Equals(TaskNeedRemind.Remind.GetHashCode().ToString()))
                    {
                        ass.needRemind = TaskNeedRemind.NoRemind.GetHashCode().ToString();
                    }
                }
                else
                {
                    ass.status = TaskStatus.Undone.GetHashCode().ToString();
                    if (flag.Equals(TaskFlag.Today.GetHashCode().ToString()))
                    {
                        DateTime today = DateTime.Now.Date;
                        ass.startDate = today;
                        ass.endDate = today;
                    }
                    else if (flag.Equals(TaskFlag.Tomorrow.GetHashCode().ToString()))
                    {
                        DateTime tommorow = DateUtil.getDay(TaskFlag.Tomorrow);

                        ass.endDate = tommorow;
                    }
                    else if (flag.Equals(TaskFlag.ThisWeek.GetHashCode().ToString()))
                    {
                        DateTime endDate = DateUtil.getDay(TaskFlag.ThisWeek);
                        ass.endDate = endDate;
                    }
                    else if (flag.Equals(TaskFlag.NextWeek.GetHashCode().ToString()))
                    {
                        DateTime endDate = DateUtil.getDay(TaskFlag.NextWeek);
                        ass.endDate = endDate;
                    }
                }
                // UpdateAssignment2 compares against a snapshot that includes deleted rows, so
                // alert changes for a restored task follow its previous stored values.
                assignment = UpdateAssignment2(ass);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "SetTaskFlag2".PadRight(30), e.Message, e.StackTrace);
            }
            return assignment;
        }
        /// <summary>
        /// 改变任务的需要提醒状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public static CAssignment ChangeTaskNeedRemind(String taskId)
        {
            sAssignment assignment = TaskManager.GetAssignmentByID(taskId);
            CAssignment oAssignment = new CAssignment(assignment);
            try
            {
                if (assignment.status != null && assignment.status.Equals(TaskStatus.Done.GetHashCode().ToString()))
                {
                    System.Console.WriteLine("task is done, can't change to need remind");
                }
                else
                {
                    if (assignment.needRemind != null && assignment.needRemind.Equals(TaskNeedRemind.Remind.GetHashCode().ToString()))
                    {
                        assignment.needRemind = TaskNeedRemind.NoRemind.GetHashCode().ToString();
                    }
                    else
                    {
                        assignment.needRemind = TaskNeedRemind.Remind.GetHashCode().ToString();
                        // When reminders are turned on with no remind time, the default here is
                        // 08:00 on the due date itself, for example end date D gives D 08:00. If
                        // there is no due date, 08:00 today is used. Because a time is now set,
                        // DUpdateAssignment keeps it instead of applying its own day-before
                        // default.
                        if (DateTime.MinValue.CompareTo(assignment.remindTime) >= 0)
                        {
                            if (DateTime.MinValue.CompareTo(assignment.endDate) < 0)
                            {
                                assignment.remindTime = assignment.endDate.AddHours(8);
                            }
                            else
                            {
                                assignment.remindTime = DateTime.Today.AddHours(8);
                            }
                        }
                    }
                    // UpdateAssignment sees NeedRemind change and adds or clears the alert to
                    // match.
                    oAssignment = TaskManager.UpdateAssignment(assignment);
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "ChangeTaskNeedRemind".PadRight(30), e.Message, e.StackTrace);
            }
            return oAssignment;
        }

        /// <summary>
        /// Saves first and schedules afterwards, so AddTask can read the stored row, including
        /// DelayTime. An alert is added only when the saved NeedRemind is "0".
        /// </summary>
        public static CAssignment AddAssignment(sAssignment ass)
        {
            CAssignment assignment = DAddAssignment(ass);
            try
            {
                if (assignment.NeedRemind.Equals("0"))
                {
                    AddTask(assignment);
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "AddAssignment".PadRight(30), e.Message, e.StackTrace);
            }
            return assignment;
        }

        /// <summary>
        /// Null or empty text is ignored. Otherwise a common task due today is created with the
        /// text as its title. needRemind is unset, so it is stored as "1" and no alert is
        /// scheduled.
        /// </summary>
        public static void QuickAddAssignment(string content)
        {
            try
            {
                if (string.IsNullOrEmpty(content))
                    return;
                AddAssignment(new sAssignment() { title = content, type = TaskType.Common.GetHashCode().ToString(), startDate = DateTime.Now.Date, endDate = DateTime.Now.Date });
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "QuickAddAssignment".PadRight(30), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// The previous stored state must be read before DUpdateAssignment writes. Reading
        /// afterwards would give identical values and no alert change would be detected. Reminder
        /// turned on: AddTask. Turned off: ClearAlert. Unchanged but RemindTime different:
        /// ModifyTask. The snapshot excludes deleted rows.
        /// </summary>
        public static CAssignment UpdateAssignment(sAssignment ass)
        {
            CAssignment oldAssignment = new CAssignment(GetAssignmentByID(ass.id));
            CAssignment assignment = DUpdateAssignment(ass);
            try
            {
                if (!assignment.NeedRemind.Equals(oldAssignment.NeedRemind))
                {
                    if (assignment.NeedRemind.Equals("0"))
                    {
                        AddTask(assignment);
                    }
                    else
                    {
                        AlertManager.ClearAlert(assignment.ID);
                    }
                }
                else
                {
                    if (assignment.RemindTime.CompareTo(oldAssignment.RemindTime) != 0)
                    {
                        ModifyTask(assignment);
                    }
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "UpdateAssignment".PadRight(30), e.Message, e.StackTrace);
            }
            return assignment;
        }
        /// <summary>
        /// Same alert rules as UpdateAssignment. The snapshot comes from GetAssignmentByID2 and the
        /// write from DUpdateAssignment2, so deleted rows are compared with their real previous
        /// values and then undeleted.
        /// </summary>
        public static CAssignment UpdateAssignment2(sAssignment ass)
        {
            CAssignment oldAssignment = new CAssignment(GetAssignmentByID2(ass.id));
            CAssignment assignment = DUpdateAssignment2(ass);
            try
            {
                if (!assignment.NeedRemind.Equals(oldAssignment.NeedRemind))
                {
                    if (assignment.NeedRemind.Equals("0"))
                    {
                        AddTask(assignment);
                    }
                    else
                    {
                        AlertManager.ClearAlert(assignment.ID);
                    }
                }
                else
                {
                    if (assignment.RemindTime.CompareTo(oldAssignment.RemindTime) != 0)
                    {
                        ModifyTask(assignment);
                    }
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "UpdateAssignment2".PadRight(30), e.Message, e.StackTrace);
            }
            return assignment;
        }

        /// <summary>
        /// Soft delete: the row stays in the table with IsDeleted '1' and SyncStat '0'. Returns
        /// true when the statement ran without an exception, whether or not a row matched. The
        /// alert is cleared only in that case.
        /// </summary>
        public static bool DeleteAssignment(string strId)
        {
            bool isSuccess = false;
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                db.my_odbc_do("update T_Assignment set IsDeleted = '1',SyncStat='0' where ID = '" + SqlValue(strId) + "'");
                isSuccess = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "DeleteAssignment".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
                if (isSuccess)
                {
                    AlertManager.ClearAlert(strId);
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// Classifies a due date against today. The week is counted as Sunday to Saturday, since
        /// DayOfWeek has Sunday 0 through Saturday 6. TimeSpan.Days truncates toward zero, so a
        /// time within 24 hours before midnight today, such as noon yesterday, gives 0 and counts
        /// as Today.
        /// </summary>
        public static TaskFlag getFlag(DateTime eDate)
        {
            TimeSpan tsDate = eDate.Subtract(DateTime.Today);
            int sDate = tsDate.Days;
            int todayDayOfWeek = DateTime.Today.DayOfWeek.GetHashCode();
            // todayDiff is the number of days left until Saturday, and nextDiff reaches the
            // Saturday after that. On a Wednesday (3) these are 3 and 10: +2 and +3 are ThisWeek,
            // +4 through +10 are NextWeek and +11 is Other. On a Saturday todayDiff is 0, so +2
            // through +7 are NextWeek.
            int todayDiff = 6 - todayDayOfWeek;
            int nextDiff = todayDiff + 7;
            //到期时间早于今天，为“已过期”任务
            if (sDate < 0)
            {
                return TaskFlag.Expire;
            }//到期时间等于今天，为“今天到期”任务
            else if (sDate == 0)
            {
                return TaskFlag.Today;
            }//到期时间为明天，为“明天到期”任务
            else if (sDate == 1)
            {
                return TaskFlag.Tomorrow;
            }//周六，一周起始日为周日
            else if (sDate <= todayDiff)
            {
                return TaskFlag.ThisWeek;
            }
            else if (sDate <= nextDiff)
            {
                return TaskFlag.NextWeek;
            }
            else
            {
                return TaskFlag.Other;
            }
        }

        /// <summary>
        /// Registers an alert for a saved task. The remind and delay times stored in the row are
        /// compared, and the later one decides the alert time. If the row has reminders off or is
        /// deleted, GetTaskById returns a default TaskItem.
        /// </summary>
        public static void AddTask(CAssignment ass)
        {
            try
            {
                CommonLogger.Logger.INFO("TaskManager", "AddTask".PadRight(30), "新增提醒", ass.ID);
                TaskItem delayAss = GetTaskById(ass.ID);
                RemindManager.sTask task = new RemindManager.sTask();
                //暂停时间晚于提醒时间时，按暂停时间提醒
                if (delayAss.remindtime.CompareTo(delayAss.delaytime) < 0)
                {
                    task.lID = ass.ID;
                    task.strContent = ass.Content;
                    task.strTitle = ass.Title;
                    task.time = delayAss.delaytime;
                }
                else
                {
                    task.lID = ass.ID;
                    task.strContent = ass.Content;
                    task.strTitle = ass.Title;
                    task.time = ass.RemindTime;
                }
                // Only AlertManager holds the scheduled alert. The database changes above do
                // nothing on their own until this call.
                AlertManager.addTask(task);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "AddTask".PadRight(30), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Moves an existing alert to assign.RemindTime. DelayTime is not consulted. The save
        /// methods write DelayTime equal to RemindTime whenever a reminder is on, so the two agree
        /// after an update.
        /// </summary>
        public static void ModifyTask(CAssignment assign)
        {
            try
            {
                CommonLogger.Logger.INFO("TaskManager", "ModifyTask".PadRight(30), "变更提醒", assign.ID);
                RemindManager.sTask newTask = new RemindManager.sTask();
                newTask.lID = assign.ID;
                newTask.strContent = assign.Content;
                newTask.strTitle = assign.Title;
                newTask.time = assign.RemindTime;
                AlertManager.ModifyTask(assign.ID, newTask);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "ModifyTask".PadRight(30), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Stores the pause in DelayTime, marks the row with SyncStat '0', then pauses the
        /// in-memory alert. If the update throws, pauseAlert is not reached, so the alert keeps its
        /// old time. The log entry uses the tag "ModifyTask".
        /// </summary>
        public static void PauseTask(String id, DateTime delayTime)
        {
            try
            {
                CommonLogger.Logger.INFO("TaskManager", "ModifyTask".PadRight(30), "暂停提醒", id);
                my_odbc db = null;
                db = new my_odbc(pmSys.Connectstring);
                String sql = "";
                // The pause time is saved in the same format as the other DelayTime writes before
                // the in-memory alert is paused, so the paused time is still there when the task
                // is read back.
                sql = "update T_Assignment set DelayTime ='" + delayTime.ToString("yyyy-MM-dd HH:mm") + "',SyncStat='0' where ID ='" + SqlValue(id) + "'";
                db.my_odbc_do(sql);
                db.my_odbc_disconnect();
                AlertManager.pauseAlert(id, delayTime);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "PauseTask".PadRight(30), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Switches the reminder off by setting NeedRemind '1', leaving Status as it is, then
        /// removes the in-memory alert. If the update throws, ClearAlert is not called. The log
        /// entry uses the tag "ModifyTask".
        /// </summary>
        public static void ClearTask(String id)
        {
            try
            {
                CommonLogger.Logger.INFO("TaskManager", "ModifyTask".PadRight(30), "消除提醒", id);
                my_odbc db = null;
                db = new my_odbc(pmSys.Connectstring);
                String sql = "";
                sql = "update T_Assignment set NeedRemind='1',SyncStat='0' where ID='" + SqlValue(id) + "'";
                db.my_odbc_do(sql);
                db.my_odbc_disconnect();
                AlertManager.ClearAlert(id);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "ClearTask".PadRight(30), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Returns the remind data of an undeleted task whose reminder is on. Otherwise it returns
        /// a new TaskItem with default fields. NeedRemind is compared with the unquoted number 0,
        /// while other queries here compare it with the text '0'.
        /// </summary>
        public static TaskItem GetTaskById(String id)
        {
            TaskItem task = new TaskItem();
            my_odbc db = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                int ret = db.my_odbc_find("select * from T_Assignment where NeedRemind=0 and id='" + SqlValue(id) + "' AND IsDeleted <> '1'");
                if (ret > 0)
                {
                    db.my_odbc_result("ID", out task.id);
                    db.my_odbc_result("Title", out task.title);
                    db.my_odbc_result("RemindTime", out task.remindtime);
                    db.my_odbc_result("EndTime", out task.etime);
                    db.my_odbc_result("DelayTime", out task.delaytime);
                    db.my_odbc_result("RemindCount", out task.RemindCount);
                    ret = db.my_odbc_nextrows(1);
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("TaskManager", "GetTaskByID".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null) db.my_odbc_disconnect();
            }
            return task;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal: "it's"
        /// becomes "it''s". A null value returns null, which concatenates as empty text.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
