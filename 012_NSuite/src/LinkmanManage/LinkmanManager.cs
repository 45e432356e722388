/*
 * Reads and writes contact records. Each contact is spread over T_Linkman and the side tables
 * T_Phone, T_Address, T_Internet and T_Notes, with label links in T_labelLinkManRelation and call
 * links in T_BoundInfo and T_BoundLog. Each method opens its own my_odbc on pmSys.Connectstring,
 * builds SQL text by concatenation with values passed through EscapeSql, and disconnects in a
 * finally block. Reads call my_odbc_find, copy columns with my_odbc_result and step with
 * my_odbc_nextrows(1); writes collect statements in an ArrayList and submit them with one
 * my_odbc_commit call. Deletion is soft (IsDeleted=1, SyncStat=0), and the contact queries filter
 * on IsDeleted. Most failures are caught inside the method, so callers get an empty, partial or
 * null result or false rather than an exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using CommonLogger;
using ElraTra.NSuite.Common.Global;

namespace NSuite.LinkmanManage
{
    class LinkmanManager
    {
        /// <summary>
        /// SQL fragment that turns T_linkman.birthday into its month and day as text, for use as
        /// the {0} placeholder in the birthday queries. convert(nvarchar(10), birthday, 21) gives
        /// the first ten characters of style 21, the yyyy-mm-dd part, and substring(..., 6, 5)
        /// keeps 'mm-dd'; a birthday on the 15th of July yields '07-15'. '02-29' is mapped to
        /// '02-28' so that gluing it onto a non-leap year's 'yyyy-' prefix still casts to a valid
        /// datetime. The trailing space keeps the fragment apart from the text that follows it.
        /// </summary>
        public const string linkmanBirthdaySql = "(case when substring(convert(nvarchar(10),t_linkman.birthday,21),6,5) = '02-29' then '02-28' else  substring(convert(nvarchar(10),t_linkman.birthday,21),6,5) end) ";

        /// <summary>
        /// Doubles every single quote so the value stays inside the '...' literal it is pasted
        /// into: a'b becomes a''b. A null input returns null, and concatenating null into a C#
        /// string adds nothing, so the SQL ends up comparing against ''. Only quotes are touched;
        /// LIKE wildcards such as % and _ pass through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 联系人管理

        /// <summary>
        /// Loads one contact with its phones, addresses, internet data and note in a single joined
        /// query. Returns a new, unfilled Linkman rather than null when no row matches or the query
        /// fails, so callers cannot use a null check to detect a missing contact. Only the first
        /// row returned is read.
        /// </summary>
        public static Linkman GetLinkmanInfoByID(string id)
        {
            Linkman linkman = new Linkman();
            string linkmanID = id; 
            string linkmanName = string.Empty;
            string alias = string.Empty;
            DateTime birthday;
            string idNumber = String.Empty;
            int gender = 0;
            string company = String.Empty;
            string duty = string.Empty;
            string pym = string.Empty;
            string fullpym = string.Empty;
            string department = string.Empty;
            string memberID = string.Empty;
            string memberLevelID = string.Empty;
            int points = 0;
            int CashBalance = 0;
            int CountBalance = 0;
            string mobilePhone=string.Empty;
            string telephone= string.Empty;
            string otherPhone = string.Empty;
            string homeAddress = string.Empty;
            string companyAddress = string.Empty;
            string otherAddress = string.Empty;
            string otherAddress2 = string.Empty;
            string email = string.Empty;
            string otherEmail = string.Empty;
            string im = string.Empty;
            string personalWeb = string.Empty;
            string note = string.Empty;
            string businessFax = string.Empty;
            string otherFax = string.Empty;
            DateTime lastModifyTime;
            DateTime createdTime;

            // Starts as null so the finally block can tell whether the constructor got far enough
            // to need a disconnect.
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // The IsDeleted tests for the side tables sit inside each LEFT JOIN's ON clause,
                // not in the WHERE. A soft-deleted phone, address, internet or note row therefore
                // yields nulls in those columns instead of dropping the contact. T_Notes is joined
                // on RelatedID, not ID. If several live note rows share the RelatedID, the join
                // returns one row per note, and only the first is read below.
                string sql = "select T_Linkman.ID, T_Linkman.LastName, T_Linkman.Alias, T_Linkman.Birthday,T_Linkman.Reserve, T_Linkman.Gender, T_Linkman.PYM, T_Linkman.FULLPYM, T_Linkman.Unit,T_Linkman.Department, T_Linkman.Principalship, T_Linkman.CreateTime,T_Linkman.LastModifyTime, T_Linkman.MemberID, T_Linkman.MemberLevelID, T_Linkman.Points, T_Linkman.CashBalance, T_Linkman.CountBalance, T_Phone.Phone0, T_Phone.Phone1, T_Phone.Phone2,T_Phone.Phone3,T_Phone.Phone4, T_Address.Address0, T_Address.Address1,T_Address.Address2,T_Address.Address3,T_Notes.Content,T_Internet.Email1,T_Internet.Email2,T_Internet.Email3,T_Internet.IM,T_Internet.WWW from T_Linkman left join T_Phone on (T_Linkman.ID = T_Phone.ID and T_Phone.IsDeleted = 0) left join T_Address on (T_Linkman.ID = T_Address.ID and T_Address.IsDeleted = 0) left join T_Internet on (T_Linkman.ID = T_Internet.ID and T_Internet.IsDeleted = 0) left join T_Notes on (T_Linkman.ID = T_Notes.RelatedID and T_Notes.IsDeleted = 0) where T_Linkman.ID='" + EscapeSql(linkmanID) + "'and T_Linkman.IsDeleted = 0";

                int result = database.my_odbc_find(sql);
                // my_odbc_find's return value is treated as a row count: anything above zero means
                // the cursor is on a matching row. Zero or less leaves every field of linkman at
                // its default.
                if (result > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out linkmanName);
                    database.my_odbc_result("Alias", out alias);
                    database.my_odbc_result("Birthday", out birthday);
                    // The Reserve column carries the value exposed as Linkman.IDNumber;
                    // UpdateLinkman writes IDNumber back to the same column.
                    database.my_odbc_result("Reserve", out idNumber);
                    database.my_odbc_result("Gender", out gender);
                    database.my_odbc_result("Unit", out company);
                    database.my_odbc_result("Department", out department);
                    database.my_odbc_result("Principalship", out duty);
                    database.my_odbc_result("PYM", out pym);
                    database.my_odbc_result("FULLPYM", out fullpym);
                    database.my_odbc_result("CreateTime", out createdTime);
                    database.my_odbc_result("LastModifyTime", out lastModifyTime);
                    database.my_odbc_result("MemberID", out memberID);
                    database.my_odbc_result("MemberLevelID", out memberLevelID);
                    database.my_odbc_result("Points", out points);
                    database.my_odbc_result("CashBalance", out CashBalance);
                    database.my_odbc_result("CountBalance", out CountBalance);
                    // The five phone columns map in a fixed order: Phone0 mobile, Phone1
                    // telephone, Phone2 other phone, Phone3 business fax, Phone4 other fax.
                    // UpdateLinkman writes them back in the same order, so a change to the mapping
                    // must be made in both methods.
                    database.my_odbc_result("Phone0", out mobilePhone);
                    database.my_odbc_result("Phone1", out telephone);
                    database.my_odbc_result("Phone2", out otherPhone);
                    database.my_odbc_result("Phone3", out businessFax);
                    database.my_odbc_result("Phone4", out otherFax);
                    // Address0 to Address3 are home, company, other and second other address, the
                    // same order UpdateLinkman uses when writing them.
                    database.my_odbc_result("Address0", out homeAddress);
                    database.my_odbc_result("Address1", out companyAddress);
                    database.my_odbc_result("Address2", out otherAddress);
                    database.my_odbc_result("Address3", out otherAddress2);
                    database.my_odbc_result("Email1", out email);
                    database.my_odbc_result("Email2", out otherEmail);
                    database.my_odbc_result("IM", out im);
                    database.my_odbc_result("WWW", out personalWeb);
                    database.my_odbc_result("Content", out note);

                    Phone phone = new Phone();
                    phone.MobilePhone = mobilePhone;
                    phone.TelePhone = telephone;
                    phone.OtherPhone = otherPhone;
                    phone.BusinessFax = businessFax;
                    phone.OtherFax = otherFax;

                    Address address = new Address();
                    address.CompanyAddress = companyAddress;
                    address.HomeAddress = homeAddress;
                    address.OtherAddress = otherAddress;
                    address.OtherAddress2 = otherAddress2;

                    // Email1 becomes PersonalEmail and Email2 becomes CompanyEmail, matching the
                    // EMail1 and EMail2 columns that UpdateLinkman writes.
                    InternetInfo internetInfo = new InternetInfo();
                    internetInfo.PersonalEmail = email;
                    internetInfo.CompanyEmail = otherEmail;
                    internetInfo.IM = im;
                    internetInfo.PersonalSite = personalWeb;

                    linkman.ID = linkmanID;
                    linkman.Name = linkmanName;
                    linkman.Alias = alias;
                    linkman.Birthday = birthday;
                    linkman.IDNumber = idNumber;

                    // The stored Gender column is an integer: 1 maps to Female, 2 to Male, and
                    // anything else, including 0 or a value read from a null column, maps to
                    // Unknown. The same three-way mapping is repeated in every list reader below.
                    if (gender == 1)
                    {
                        linkman.Gender = Gender.Female;
                    }
                    else if (gender == 2)
                    {
                        linkman.Gender = Gender.Male;
                    }
                    else
                    {
                        linkman.Gender = Gender.Unknown;
                    }
                    linkman.Company = company;
                    linkman.Department = department;
                    linkman.Duty = duty;
                    linkman.pym = pym;
                    linkman.fullpym = fullpym;
                    linkman.createdTime = createdTime;
                    linkman.lastModifyTime = lastModifyTime;
                    linkman.MemberID = memberID;
                    linkman.phone = phone;
                    // The four address strings are copied straight onto address0 to address3 in
                    // column order: home, company, other, second other.
                    linkman.address0 = homeAddress;
                    linkman.address1 = companyAddress;
                    linkman.address2 = otherAddress;
                    linkman.address3 = otherAddress2;
                    linkman.internet = internetInfo;
                    linkman.Note = note;
                    linkman.points = points;
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged, and the method falls through to return the
                // Linkman as filled so far.
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            // Never null: either the filled contact or the blank Linkman created at the top.
            return linkman;
        }

        /// <summary>
        /// Returns the ID of a live contact with the given MemberID, or an empty string when none
        /// matches or the query fails. The query has no ORDER BY, so if several contacts share a
        /// member ID, the one returned depends on the order the database delivers rows in.
        /// </summary>
        public static string GetLinkmanIDByMemberID(string memberID)
        {
            String linkmanId = string.Empty;
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                string sql = "select T_Linkman.ID from T_Linkman where T_Linkman.MemberID='" + EscapeSql(memberID) + "'and T_Linkman.IsDeleted = 0";
               
                int flag = database.my_odbc_find(sql);
                if (flag > 0)
                {
                    database.my_odbc_result("ID", out linkmanId);
                }
            }
            catch (Exception ex)
            {
                // Logs the message and stack trace; linkmanId keeps its empty-string start value.
                CommonLogger.Logger.ERROR("LinkmanManager", "GetLinkmanIDBYMemberID".PadRight(30),ex.Message,ex.StackTrace);
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return linkmanId;
        }

        /// <summary>
        /// Builds the label picker for one contact. It loads every live label of LabelType 1 and
        /// HostType 1, then the contact's live label links, and marks the labels the contact
        /// belongs to. Both queries run one after the other on the same connection. The first loop
        /// must finish before the second my_odbc_find starts, because that call replaces the result
        /// set being walked.
        /// </summary>
        public static TagInformationManager GetContactTags(string linkmanID)
        {
            string labelID = string.Empty;
            string labelName = string.Empty;
            string visible = string.Empty;
            string ContactID = string.Empty;
            string contactField = "T_labelLinkManRelation";
            TagInformationManager tagManager = null;
            List<TagItem> allItem = new List<TagItem>();
            List<TagItem> contactTags = new List<TagItem>();
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);

                // Each row becomes a PersonTagItem kept in allItem in the order the database
                // returns it; that order later decides the order of contactTags too.
                int success = database.my_odbc_find("select * from T_Label where LabelType=1 and HostType=1 and IsDeleted=0");
                while (success > 0)
                {
                    database.my_odbc_result("ID", out labelID);
                    database.my_odbc_result("Name", out labelName);
                    database.my_odbc_result("visible", out visible);

                    PersonTagItem item;
                    // Only the exact text "0" hides a label. Any other value, including an empty
                    // or null visible column read as a string, leaves IsVisible true.
                    if (visible == "0")
                    {
                        item = new PersonTagItem(labelID,labelName);
                        item.IsVisible = false;
                    }
                    else
                    {
                        item = new PersonTagItem(labelID,labelName);
                        item.IsVisible = true;
                    }
                    allItem.Add(item);

                    success=database.my_odbc_nextrows(1);
                }

                // Reads the contact's live relation rows into LabelRelation values. The table name
                // comes from contactField, which differs in letter case from the
                // T_LabelLinkmanRelation spelling used elsewhere.
                success = database.my_odbc_find("SELECT * FROM  " + contactField + " where RelatedID='" + EscapeSql(linkmanID) + "'and Isdeleted=0");
                List<LabelRelation> list = new List<LabelRelation>();
                while (success > 0)
                {
                    LabelRelation lr;
                    lr = new LabelRelation();
                    database.my_odbc_result("LabelID", out lr.LabelID);
                    database.my_odbc_result("RelatedID", out lr.ID);
                    list.Add(lr);
                    success = database.my_odbc_nextrows(1);
                }

                // Keeps each label from allItem whose ID appears in at least one relation. The
                // break stops after the first match, so a label linked twice still enters
                // contactTags once. Cost is labels × relations, which stays small for per-contact
                // links.
                foreach (TagItem item in allItem)
                {
                    foreach (LabelRelation lr in list)
                    {
                        if (lr.LabelID == item.ID)
                        {
                            contactTags.Add(item);
                            break;
                        }
                    }
                }
                // tagManager is created only after both queries succeed, so any exception before
                // this point makes the method return null.
                tagManager = new TagInformationManager(allItem, contactTags);
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetContactTags".PadRight(30), ex.ToString(), "RelatedID=" + linkmanID);
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return tagManager;
        }

        /// <summary>
        /// One row of T_labelLinkManRelation: LabelID is the label's ID and ID holds the row's
        /// RelatedID, the contact's ID. Public fields are used so they can be passed directly as
        /// out arguments to my_odbc_result.
        /// </summary>
        public struct LabelRelation
        {
            public string LabelID;
            public string ID;
        }

        /// <summary>
        /// Saves a whole contact as one batch: T_Linkman, T_Phone, T_Address and T_Internet are
        /// each updated if a row exists and inserted otherwise, and the note row is updated,
        /// inserted or soft-deleted. Every existence check runs first and only collects SQL;
        /// nothing is written until my_odbc_commit at the end. Returns a Linkman built from the
        /// arguments, not re-read from the database, or null if anything throws.
        /// </summary>
        public static Linkman UpdateLinkman(string linkmanID, string linkmanName, 
            string idNumber, Gender gender, DateTime birthday,
            string company, string department, string duty, 
            string memberID, string memberLevelID,
            string mobilePhone, string telephone, string otherPhone, string businessFax, string otherFax,
            string note, 
            string homeAddress, string companyAddress, string otherAddress1, string otherAddress2,
            string personalEmail, string companyEmail, string im, string persionSite)
        {
            my_odbc database = null;
            Linkman linkman = new Linkman();
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // Statements collected here are submitted together at the end, after all the
                // existence checks below.
                ArrayList sqlLinkman = new ArrayList();
                linkman.ID = linkmanID;
                linkman.Name = linkmanName;
                linkman.IDNumber = idNumber;
                linkman.Company = company;
                linkman.Birthday = birthday;
                linkman.Department = department;
                linkman.Duty = duty;
                linkman.Gender = gender;
                linkman.MemberID = memberID;
                linkman.MemberLevelID = memberLevelID;
                linkman.Note = note;

                // The existence check ignores IsDeleted. Saving an ID whose row was soft-deleted
                // therefore takes the update branch, and that branch sets IsDeleted back to 0,
                // which brings the contact back.
                int flag = database.my_odbc_find("SELECT * FROM T_Linkman WHERE ID='" + EscapeSql(linkmanID) + "'");
                if (flag > 0)
                {
                    // my_odbc_set_new is called before each group of my_odbc_set calls, so each
                    // Generate...Sql call builds from only the fields set since then.
                    database.my_odbc_set_new();
                    database.my_odbc_set("LastName", linkman.Name);
                    database.my_odbc_set("Unit", linkman.Company);
                    database.my_odbc_set("Department", linkman.Department);
                    database.my_odbc_set("Principalship", linkman.Duty);
                    database.my_odbc_set("Gender", (int)linkman.Gender);
                    database.my_odbc_set("Reserve", linkman.IDNumber);
                    database.my_odbc_set("MemberID", linkman.MemberID);
                    database.my_odbc_set("MemberLevelID", linkman.MemberLevelID);
                    // A Birthday equal to DateTime.MinValue, the default for an unset DateTime, is
                    // treated as "no birthday". The column is then left out: an update keeps the
                    // stored birthday, and an insert leaves it unset.
                    if (linkman.Birthday.CompareTo(DateTime.MinValue) > 0)
                    {
                        database.my_odbc_set("Birthday", linkman.Birthday.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    // LastModifyTime is stamped with the local clock on every save.
                    // GetRecentModifiedLinkman selects on this column.
                    database.my_odbc_set("LastModifyTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // PYM and FullPYM are recomputed from the new name on every save, so they
                    // follow renames. The list readers sort by PYM.
                    database.my_odbc_set("PYM", Functions.atoPYM(linkmanName));
                    database.my_odbc_set("FullPYM", Functions.Convert(linkmanName));
                    // IsDeleted=0 revives a soft-deleted row, and SyncStat=0 sets the same flag
                    // value that the delete statements write.
                    database.my_odbc_set("IsDeleted", 0);
                    database.my_odbc_set("SyncStat", 0);
                    sqlLinkman.Add(database.GenerateUpdateSql("T_Linkman", "ID='" + EscapeSql(linkmanID) + "'"));
                }
                else
                {
                    database.my_odbc_set_new();
                    // A new contact gets a fresh key from Functions.GetUniqueKey, and the
                    // linkmanID argument is not stored. The returned Linkman carries the new key,
                    // so callers must read linkman.ID afterwards to learn it.
                    linkman.ID = Functions.GetUniqueKey();
                    database.my_odbc_set("ID", linkman.ID);
                    database.my_odbc_set("LastName", linkman.Name);
                    database.my_odbc_set("Unit", linkman.Company);
                    database.my_odbc_set("Department", linkman.Department);
                    database.my_odbc_set("Principalship", linkman.Duty);
                    database.my_odbc_set("Gender", (int)linkman.Gender);
                    database.my_odbc_set("Reserve", linkman.IDNumber);
                    database.my_odbc_set("MemberID", linkman.MemberID);
                    database.my_odbc_set("MemberLevelID", linkman.MemberLevelID);
                    if (linkman.Birthday.CompareTo(DateTime.MinValue) > 0)
                    {
                        database.my_odbc_set("Birthday", linkman.Birthday.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    database.my_odbc_set("CreateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    database.my_odbc_set("LastModifyTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    database.my_odbc_set("PYM", Functions.atoPYM(linkmanName));
                    database.my_odbc_set("FullPYM", Functions.Convert(linkmanName));
                    sqlLinkman.Add(database.GenerateInsertSql("T_Linkman"));
                }

                Phone phone = new Phone();
                phone.MobilePhone = mobilePhone;
                phone.TelePhone = telephone;
                phone.OtherPhone = otherPhone;
                phone.BusinessFax = businessFax;
                phone.OtherFax = otherFax;
                linkman.phone = phone;

                // Same update-or-insert pattern for the phone row. The check, like the one on
                // T_Linkman, does not filter on IsDeleted, so the update branch also resets
                // IsDeleted to 0.
                flag = database.my_odbc_find("SELECT * FROM T_Phone WHERE ID='" + EscapeSql(linkmanID) + "'");
                if (flag > 0)
                {
                    database.my_odbc_set_new();
                    database.my_odbc_set("Phone0", phone.MobilePhone);
                    database.my_odbc_set("Phone1", phone.TelePhone);
                    database.my_odbc_set("Phone2", phone.OtherPhone);
                    database.my_odbc_set("Phone3", phone.BusinessFax);
                    database.my_odbc_set("Phone4", phone.OtherFax);
                    database.my_odbc_set("IsDeleted", 0);
                    database.my_odbc_set("SyncStat", 0);
                    sqlLinkman.Add(database.GenerateUpdateSql("T_Phone", "ID='" + EscapeSql(linkmanID) + "'"));
                }
                else
                {
                    database.my_odbc_set_new();
                    // Inserted side rows use linkman.ID, which for a new contact is the key
                    // generated above, so the phone row points at the new T_Linkman row.
                    database.my_odbc_set("ID", linkman.ID);
                    database.my_odbc_set("Phone0", phone.MobilePhone);
                    database.my_odbc_set("Phone1", phone.TelePhone);
                    database.my_odbc_set("Phone2", phone.OtherPhone);
                    database.my_odbc_set("Phone3", phone.BusinessFax);
                    database.my_odbc_set("Phone4", phone.OtherFax);
                    sqlLinkman.Add(database.GenerateInsertSql("T_Phone"));
                }

                linkman.address0 = homeAddress;
                linkman.address1 = companyAddress;
                linkman.address2 = otherAddress1;
                linkman.address3 = otherAddress2;

                // Address row, keyed by the contact ID, updated or inserted with the four address
                // slots in home, company, other, second-other order.
                flag = database.my_odbc_find("SELECT * FROM T_Address WHERE ID='" + EscapeSql(linkmanID) + "'");

                if (flag > 0)
                {
                    database.my_odbc_set_new();
                    database.my_odbc_set("Address0", homeAddress);
                    database.my_odbc_set("Address1", companyAddress);
                    database.my_odbc_set("Address2", otherAddress1);
                    database.my_odbc_set("Address3", otherAddress2);
                    database.my_odbc_set("IsDeleted", 0);
                    database.my_odbc_set("SyncStat", 0);
                    sqlLinkman.Add(database.GenerateUpdateSql("T_Address", "ID='" + EscapeSql(linkmanID) + "'"));
                }
                else
                {
                    database.my_odbc_set_new();
                    database.my_odbc_set("ID", linkman.ID);
                    database.my_odbc_set("Address0", homeAddress);
                    database.my_odbc_set("Address1", companyAddress);
                    database.my_odbc_set("Address2", otherAddress1);
                    database.my_odbc_set("Address3", otherAddress2);
                    database.my_odbc_set("SyncStat", 0);
                    sqlLinkman.Add(database.GenerateInsertSql("T_Address"));
                }

                InternetInfo internetInfo = new InternetInfo();
                internetInfo.PersonalEmail = personalEmail;
                internetInfo.CompanyEmail = companyEmail;
                internetInfo.IM = im;
                internetInfo.PersonalSite = persionSite;
                linkman.internet = internetInfo;

                // Internet row: EMail1 carries the personal email, EMail2 the company email, and
                // WWW the personal site.
                flag = database.my_odbc_find("SELECT * FROM T_Internet WHERE ID='" + EscapeSql(linkmanID) + "'");
                if (flag > 0)
                {
                    database.my_odbc_set_new();
                    database.my_odbc_set("EMail1", internetInfo.PersonalEmail);
                    database.my_odbc_set("EMail2", internetInfo.CompanyEmail);
                    database.my_odbc_set("EMail3", internetInfo.OtherEmail);
                    database.my_odbc_set("WWW", internetInfo.PersonalSite);
                    database.my_odbc_set("IM", internetInfo.IM);
                    database.my_odbc_set("IsDeleted", 0);
                    database.my_odbc_set("SyncStat", 0);
                    sqlLinkman.Add(database.GenerateUpdateSql("T_Internet", "ID='" + EscapeSql(linkmanID) + "'"));
                }
                else
                {
                    database.my_odbc_set_new();
                    database.my_odbc_set("ID", linkman.ID);
                    database.my_odbc_set("EMail1", internetInfo.PersonalEmail);
                    database.my_odbc_set("EMail2", internetInfo.CompanyEmail);
                    database.my_odbc_set("EMail3", internetInfo.OtherEmail);
                    database.my_odbc_set("WWW", internetInfo.PersonalSite);
                    database.my_odbc_set("IM", internetInfo.IM);
                    database.my_odbc_set("SyncStat", 0);
                    sqlLinkman.Add(database.GenerateInsertSql("T_Internet"));
                }
                // The note is the T_Notes row with RelatedID equal to the contact and NoteType
                // '1'. Its own ID is set to the contact ID on insert.
                flag = database.my_odbc_find("SELECT * FROM T_Notes WHERE RelatedID='" + EscapeSql(linkmanID) + "' and NoteType='1'");
                if (flag > 0)
                {
                    // A null or empty note soft-deletes the existing row instead of storing blank
                    // content. The update's WHERE uses relatedID alone, without the NoteType test
                    // applied in the lookup.
                    if (string.IsNullOrEmpty(linkman.Note))
                    {
                        database.my_odbc_set_new();
                        database.my_odbc_set("IsDeleted", 1);
                        database.my_odbc_set("SyncStat", 0);
                        sqlLinkman.Add(database.GenerateUpdateSql("T_Notes", "relatedID='" + EscapeSql(linkmanID) + "'"));
                    }
                    else
                    {
                        database.my_odbc_set_new();
                        // CRLF pairs are reduced to LF before storage, so a note edited on Windows
                        // is stored with bare \n line breaks.
                        database.my_odbc_set("Content", linkman.Note.Replace("\r\n", "\n"));
                        database.my_odbc_set("SyncStat", 0);
                        database.my_odbc_set("IsDeleted", 0);
                        sqlLinkman.Add(database.GenerateUpdateSql("T_Notes", "relatedID='" + EscapeSql(linkmanID) + "'"));
                    }
                }
                else
                {
                    // With no note row and an empty note, no statement is added, so clearing a
                    // note that never existed writes nothing.
                    if (!string.IsNullOrEmpty(linkman.Note))
                    {
                        database.my_odbc_set_new();
                        database.my_odbc_set("ID", linkman.ID);
                        database.my_odbc_set("Content", linkman.Note.Replace("\r\n", "\n"));
                        string nowtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        database.my_odbc_set("CreatedTime", nowtime);
                        database.my_odbc_set("LastModifiedTime", nowtime);
                        database.my_odbc_set("CreatorID", "0");
                        database.my_odbc_set("Status", "1");
                        database.my_odbc_set("relatedID", linkman.ID);
                        database.my_odbc_set("NoteType", "1");
                        database.my_odbc_set("SyncStat", 0);
                        database.my_odbc_set("IsDeleted", 0);
                        sqlLinkman.Add(database.GenerateInsertSql("T_Notes"));
                    }
                }
                // All collected statements go to the database in one call, only after every lookup
                // has succeeded. An exception in any earlier step leaves the database untouched.
                database.my_odbc_commit(sqlLinkman);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "UpdataContact".PadRight(30), ex.ToString(), "ID=" + linkmanID);
                // null marks failure for the caller; the exception text and the ID are in the log.
                linkman = null;
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return linkman;
        }

        /// <summary>
        /// Brings a contact's label links in line with tagItems. Each selected tag is inserted or
        /// revived, and each unselected tag is soft-deleted. Tags not in the list are left as they
        /// are. Returns true only if the batch commit returns without throwing; failures are not
        /// logged.
        /// </summary>
        public static bool UpdateLinkmanTagItem(string linkmanID,List<TagItem> tagItems)
        {
            my_odbc database = null;
            bool result = false;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                ArrayList sqlLabel = new ArrayList();
                string strTableName = "T_labelLinkManRelation";
                foreach (TagItem item in tagItems)
                {
                    
                    string labelID = item.ID;
                    bool tagIsSelected = item.Selected;
                    if (tagIsSelected)
                    {
                        // One lookup per selected tag, run before anything is written. The lookup
                        // ignores IsDeleted, so a soft-deleted link is found and revived by the
                        // update below instead of being inserted a second time.
                        int success = database.my_odbc_find("select * from  "+ strTableName +" where RelatedID='" + EscapeSql(linkmanID) + "' and LabelID='" + EscapeSql(labelID) + "'");
                        if (success < 1)
                        {
                            database.my_odbc_set_new();
                            database.my_odbc_set("LabelID", labelID);
                            database.my_odbc_set("RelatedID", linkmanID);
                            database.my_odbc_set("SyncStat", 0);
                            sqlLabel.Add(database.GenerateInsertSql(strTableName));
                        }
                        else
                        {
                            // sqlLabel1 refers to the same list as sqlLabel, so this statement
                            // joins the same batch.
                            ArrayList sqlLabel1 = sqlLabel;
                            sqlLabel1.Add("update T_labelLinkManRelation set IsDeleted=0,SyncStat=0 where  RelatedID='" + EscapeSql(linkmanID) + "' and LabelID='" + EscapeSql(labelID) + "'");
                        }
                    }
                    else
                    {
                        // Unselected tags get a soft-delete update without a lookup. If no link
                        // row exists, the update matches nothing, which is harmless.
                        database.my_odbc_set_new();
                        database.my_odbc_set("IsDeleted", "1");
                        database.my_odbc_set("SyncStat", 0);
                        sqlLabel.Add(database.GenerateUpdateSql(strTableName, "RelatedID='" + EscapeSql(linkmanID) + "' and LabelID='" + EscapeSql(labelID) + "' "));
                    }
                }
                
                // Every statement goes in one commit. An empty tagItems list submits an empty
                // batch and still returns true.
                database.my_odbc_commit(sqlLabel);
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return result;
        }

        /// <summary>
        /// Lists every live label of LabelType 1 and HostType 1 as ID/name pairs. Any exception is
        /// swallowed without logging, so a failure mid-read returns the labels read so far, and a
        /// failure before the first row returns an empty list.
        /// </summary>
        public static List<LinkmanLabel> GetAllLinkmanLabel()
        {
            my_odbc database = null;
            List<LinkmanLabel> result = new List<LinkmanLabel>();

            try
            {
                database = new my_odbc(pmSys.Connectstring);
                LinkmanLabel Label = new LinkmanLabel();
                int flag = database.my_odbc_find("select * from T_Label where LabelType ='1' and HostType = '1' and T_Label.IsDeleted=0");
                while (flag > 0)
                {
                    // A new LinkmanLabel is made for each row so each list entry holds only its
                    // own row's values.
                    Label = new LinkmanLabel();
                    database.my_odbc_result("ID", out Label.labelID);
                    database.my_odbc_result("Name", out Label.labelName);
                    result.Add(Label);
                    flag = database.my_odbc_nextrows(1);
                }
            }
            catch
            {
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return result;
        }

        /// <summary>
        /// Finds a live contact whose live phone row holds phoneNumber exactly in any of the five
        /// phone slots. On a match it returns true and sets linkmanID; otherwise it returns false
        /// with linkmanID null.
        /// </summary>
        public static bool GetLinkmanIDbyPhone(string phoneNumber, out string linkmanID)
        {
            linkmanID = null;
            bool result = false;
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // The same escaped number fills all five {0} slots. Because T_Phone.IsDeleted = 0
                // is in the WHERE, the LEFT JOIN behaves like an inner join: a contact with no
                // phone row, or only a deleted one, can never match.
                string selectPhoneNumber = string.Format("where T_Linkman.IsDeleted = 0 and T_Phone.IsDeleted = 0 and ( T_Phone.Phone0='{0}' or T_Phone.Phone1= '{0}' or T_Phone.Phone2= '{0}' or T_Phone.Phone3= '{0}'  or T_Phone.Phone4= '{0}')", EscapeSql(phoneNumber));
                string proc = "select T_Linkman.ID";
                string sql = proc + " from T_Linkman left join T_Phone on T_Linkman.ID = T_Phone.ID " + selectPhoneNumber;
                int success = database.my_odbc_find(sql);
                if (success > 0)
                {
                    // With no ORDER BY, the first matching row is taken when several contacts
                    // share the number.
                    database.my_odbc_result("ID", out linkmanID);
                    result = true;
                }

            }
            catch (Exception e)
            {
                result = false;
                CommonLogger.Logger.ERROR(e.ToString());
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return result;
        }

        /// <summary>
        /// 通话姓名查询 基本信息查寻
        /// </summary>
        /// <param name="phoneNumber">电话号码</param>
        /// <param name="linkmanID">联系人ID</param>
        /// <param name="name">联系人姓名</param>
        /// <param name="address">联系人地址 用来填充来电弹屏上的地址值</param>
        /// <returns></returns>
        public static bool GetLinkmanBasicInfoByPhone(string phoneNumber, out string linkmanID, out string name, out string address,out MemberManage.MemberInfo memberInfo)
        {
            // Looks up the caller on an incoming number: exact match on any phone slot, returning
            // the contact's ID, LastName and first address (Address0, the home slot). Outputs
            // start as null and stay null when nothing matches or the query fails. memberInfo is
            // set before the try so it is assigned on every path, as C# requires for out
            // parameters.
            linkmanID = null;
            name = null;
            address = null;
            string memberId =null;
            string memberLevelID = null;
            memberInfo = new MemberManage.MemberInfo();

            bool result = false;
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // Unlike GetLinkmanIDbyPhone, T_Phone.IsDeleted is not tested here. A number is
                // matched against phone rows whether or not they are flagged deleted, as long as
                // the contact is live.
                string selectPhoneNumber = string.Format("where T_Linkman.IsDeleted = 0 and ( T_Phone.Phone0='{0}' or T_Phone.Phone1= '{0}' or T_Phone.Phone2= '{0}' or T_Phone.Phone3= '{0}'  or T_Phone.Phone4= '{0}')", EscapeSql(phoneNumber));
                string proc = "select T_Linkman.ID";
                string queryColumn = ", T_Linkman.LastName, T_Linkman.MemberID, T_Linkman.MemberLevelID, T_Address.Address0";
                string sql = proc + queryColumn + " from T_Linkman left join T_Phone on T_Linkman.ID = T_Phone.ID left join T_Address on T_Linkman.ID = T_Address.ID " + selectPhoneNumber;

                int success = database.my_odbc_find(sql);
                if (success > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out name);
                    // The displayed address comes from Address0, the home slot. With no address
                    // row the LEFT JOIN yields null.
                    database.my_odbc_result("Address0", out address);
                    database.my_odbc_result("MemberID", out memberId);
                    database.my_odbc_result("MemberLevelID", out memberLevelID);
                    result = true;
                }

            }
            catch (Exception e)
            {
                result = false;
                CommonLogger.Logger.ERROR(e.ToString());
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return result; 
        }

        /// <summary>
        /// 通话姓名查询 基本信息查寻
        /// </summary>
        /// <param name="phoneNumber">电话号码</param>
        /// <param name="linkmanID">联系人ID</param>
        /// <param name="name">联系人姓名</param>
        /// <param name="address">联系人地址 用来填充来电弹屏上的地址值</param>
        /// <returns></returns>
        public static bool GetLinkmanBasicInfoByEndWithPhone(string phoneNumber, out string linkmanID, out string name, out string address, out MemberManage.MemberInfo memberInfo)
        {
            // Same lookup as GetLinkmanBasicInfoByPhone, but matches numbers that end with
            // phoneNumber, so the caller can pass a trailing part of a number.
            linkmanID = null;
            name = null;
            address = null;

            string memberId = null;
            string memberLevelID = null;
            memberInfo = new MemberManage.MemberInfo();

            bool result = false;
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // LIKE '%x' is a suffix match: "5678" matches a stored "12345678". An empty
                // phoneNumber becomes LIKE '%', which matches any non-null phone.
                // T_Address.IsDeleted=0 is in the WHERE, so contacts without a live address row
                // are excluded even though the join is a LEFT JOIN.
                string selectPhoneNumber = string.Format("where T_Linkman.IsDeleted = 0 and T_Phone.IsDeleted = 0 and T_Address.IsDeleted=0 and ( T_Phone.Phone0 like '%{0}' or T_Phone.Phone1 like '%{0}' or T_Phone.Phone2 like '%{0}' or T_Phone.Phone3 like '%{0}' or T_Phone.Phone4 like '%{0}' )", EscapeSql(phoneNumber));
                string proc = "select T_Linkman.ID";
                string queryColumn = ", T_Linkman.LastName, T_Linkman.MemberID, T_Linkman.MemberLevelID, T_Address.Address0";
                string sql = proc + queryColumn + " from T_Linkman left join T_Phone on T_Linkman.ID = T_Phone.ID left join T_Address on T_Linkman.ID = T_Address.ID " + selectPhoneNumber;

                int success = database.my_odbc_find(sql);
                if (success > 0)
                {
                    // Only the first matching row is read; when several contacts share the suffix,
                    // the database's row order decides which one is returned.
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out name);
                    database.my_odbc_result("Address0", out address);
                    database.my_odbc_result("MemberID", out memberId);
                    database.my_odbc_result("MemberLevelID", out memberLevelID);
                    result = true;
                }

            }
            catch (Exception e)
            {
                result = false;
                CommonLogger.Logger.ERROR(e.ToString());
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return result;
        }


        /// <summary>
        /// Soft-deletes one contact and its label links, notes, phone, address and internet rows,
        /// all submitted in one commit. SyncStat is reset to 0 on each row.
        /// </summary>
        public static void DeleteLinkmanByID(string linkmanID)
        {
            ArrayList sqlList = new ArrayList();
            // The connection is created outside the try, so a failure in the constructor reaches
            // the caller instead of being logged.
            my_odbc database = new my_odbc(pmSys.Connectstring);
            try
            {
                CommonLogger.Logger.INFO("LinkmanManager", "DelteLinmanById", "ID=" + linkmanID, "删除联系人");
                // Label links and notes are matched on RelatedID; the phone, address, internet and
                // contact rows are matched on ID.
                sqlList.Add("update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 WHERE RelatedID='" + EscapeSql(linkmanID) + "'");
                sqlList.Add("update T_Notes set IsDeleted=1,SyncStat=0 WHERE RelatedID='" + EscapeSql(linkmanID) + "'");
                sqlList.Add("update T_Phone set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(linkmanID) + "'");
                sqlList.Add("update T_Address set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(linkmanID) + "'");
                sqlList.Add("update T_Internet set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(linkmanID) + "'");
                sqlList.Add("update T_Linkman set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(linkmanID) + "'");
                // All six updates go in one my_odbc_commit. If building the list throws, nothing
                // is submitted.
                database.my_odbc_commit(sqlList);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("DBQuery", "DelteLinmanById".PadRight(30), e.ToString(), linkmanID);
            }
            finally
            {
                database.my_odbc_disconnect();
            }
        }

        /// <summary>
        /// Soft-deletes several contacts in one batch: six updates per contact, all committed
        /// together. An empty list submits an empty batch. A null entry throws while the list is
        /// being built, which is logged, and then nothing is committed.
        /// </summary>
        public static void DeleteLinkman(List<Linkman> deleteList)
        {
            int loop = 0;
            ArrayList sqlList = new ArrayList();
            my_odbc database = new my_odbc(pmSys.Connectstring);
            try
            {
                foreach (Linkman linkman in deleteList)
                {
                    CommonLogger.Logger.INFO("LinkmanManager", "DelteLinman(List<Linkman> List)", "ID=" + linkman.ID, "删除联系人");
                    sqlList.Add("update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 WHERE RelatedID='" + EscapeSql(linkman.ID) + "'");
                    sqlList.Add("update T_Notes set IsDeleted=1,SyncStat=0 WHERE RelatedID='" + EscapeSql(linkman.ID) + "'");
                    sqlList.Add("update T_Phone set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(linkman.ID) + "'");
                    sqlList.Add("update T_Address set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(linkman.ID) + "'");
                    sqlList.Add("update T_Internet set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(linkman.ID) + "'");
                    sqlList.Add("update T_Linkman set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(linkman.ID) + "'");
                    CommonLogger.Logger.InfoLog("LinkmanManager", "DelteLinman(List<Linkman> List)", "Id=" + linkman.ID, "删除联系人");
                }
                // One commit for every contact in the list, after every statement has been built.
                database.my_odbc_commit(sqlList);
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("LinkmanManager", "DelteLinman(List<Linkman> List)".PadRight(30), e.ToString(),"");
            }
            finally
            {
                database.my_odbc_disconnect();
            }
        }

        /// <summary>
        /// Removes a single label link by soft-deleting it. It runs immediately through my_odbc_do
        /// instead of being batched, and a missing link simply updates no row.
        /// </summary>
        public static void DeleteLinkmanFromLabel(string linkmanID, string labelID)
        {
            my_odbc database = new my_odbc(pmSys.Connectstring);
            try
            {
                CommonLogger.Logger.INFO("LinkmanManager", "DeleteLinkmanFromLabel", "LabelId=" + labelID + " ;LinkmanID=" + linkmanID, "删除标签关系");
                database.my_odbc_do("update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 where LabelId='" + EscapeSql(labelID) + "'and RelatedId='" + EscapeSql(linkmanID) + "'");
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("LinkmanManager", "DeleteLinkmanFromLabel".PadRight(30),e.ToString(),"删除标签关系");
            }
            finally
            {
                database.my_odbc_disconnect();
            }
        }

        /// <summary>
        /// Returns every live contact for the main list, sorted by PYM. Each Linkman is only partly
        /// filled: name, company, duty, PYM values, birthday, times, gender, points, the first two
        /// phones and the first two addresses. Other fields keep their defaults. A failure mid-read
        /// returns the contacts read so far.
        /// </summary>
        public static List<Linkman> GetAllLinkman()
        {
            List<Linkman> linkmanList = new List<Linkman>();
            string linkmanID = string.Empty;
            string linkmanName = string.Empty;
            DateTime birthday;
            int gender = 0;
            string company = string.Empty;
            string duty = string.Empty;
            string pym = string.Empty;
            string fullpym = string.Empty;
            string memberID = string.Empty;
            string memberLevelID = string.Empty;
            int points = 0;
            string phone0 = string.Empty;
            string phone1 = string.Empty;
            string address0 = string.Empty;
            string address1 = string.Empty;
            DateTime lastModifyTime;
            DateTime createdTime;
            
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // The "IsDeleted = 0 or IsDeleted is null" tests keep contacts that have no phone
                // or address row, where the LEFT JOIN supplies nulls. A contact whose phone or
                // address row exists but is flagged deleted fails the test and is left out.
                string condition = String.Format("where T_Linkman.IsDeleted = 0 and (T_Phone.IsDeleted = 0 or T_Phone.IsDeleted is null) and (T_Address.IsDeleted=0 or T_Address.IsDeleted is null)  order by T_Linkman.PYM asc");
                string jointSql = "select T_Linkman.ID, T_Linkman.LastName, T_Linkman.Birthday, T_Linkman.Gender, T_Linkman.PYM, T_Linkman.FULLPYM, T_Linkman.Unit, T_Linkman.Principalship, T_Linkman.CreateTime,T_Linkman.LastModifyTime, T_Linkman.MemberID, T_Linkman.MemberLevelID, T_Linkman.Points, T_Phone.Phone0, T_Phone.Phone1, T_Address.Address0, T_Address.Address1"
                                    +" from T_Linkman left join T_Phone on T_Linkman.ID = T_Phone.ID left join T_Address on T_Linkman.ID = T_Address.ID " + condition;
                int success = database.my_odbc_find(jointSql);
                while (success > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out linkmanName);
                    database.my_odbc_result("Birthday", out birthday);
                    database.my_odbc_result("Gender", out gender);
                    database.my_odbc_result("Unit", out company);
                    database.my_odbc_result("Principalship", out duty);
                    database.my_odbc_result("PYM", out pym);
                    database.my_odbc_result("FULLPYM", out fullpym);
                    database.my_odbc_result("CreateTime", out createdTime);
                    database.my_odbc_result("LastModifyTime", out lastModifyTime);
                    database.my_odbc_result("MemberID", out memberID);
                    database.my_odbc_result("MemberLevelID", out memberLevelID);
                    database.my_odbc_result("Points", out points);
                    database.my_odbc_result("Phone0", out phone0);
                    database.my_odbc_result("Phone1", out phone1);
                    database.my_odbc_result("Address0", out address0);
                    database.my_odbc_result("Address1", out address1);

                    // Phone0 and Phone1 fill MobilePhone and TelePhone, matching the slot order
                    // used by GetLinkmanInfoByID.
                    Phone phone = new Phone();
                    phone.MobilePhone = phone0;
                    phone.TelePhone = phone1;

                    Address address = new Address();
                    address.CompanyAddress = address1;
                    address.HomeAddress = address0;

                    Linkman linkman = new Linkman();
                    // points is copied here and in GetLinkmanByLabel; the other list readers leave
                    // it at its default.
                    linkman.points = points;
                    linkman.ID = linkmanID;
                    linkman.Name = linkmanName;
                    linkman.Company = company;
                    linkman.Duty = duty;
                    linkman.pym = pym;
                    linkman.fullpym = fullpym;
                    linkman.Birthday = birthday;
                    linkman.createdTime = createdTime;
                    linkman.lastModifyTime = lastModifyTime;
                    if (gender == 1)
                    {
                        linkman.Gender = Gender.Female;
                    }
                    else if (gender == 2)
                    {
                        linkman.Gender = Gender.Male;
                    }
                    else
                    {
                        linkman.Gender = Gender.Unknown;
                    }
                    linkman.phone = phone;
                    // Only the home (Address0) and company (Address1) slots are loaded; address2
                    // and address3 stay at their defaults.
                    linkman.address0 = address0;
                    linkman.address1 = address1;
                    linkmanList.Add(linkman);

                    // Advance to the next row; a result of zero or less ends the loop.
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return linkmanList;
        }

        /// <summary>
        /// Same shape and filters as GetAllLinkman, limited to contacts with no live label link at
        /// all, sorted by PYM.
        /// </summary>
        public static List<Linkman> GetNoGroupLinkman()
        {
            List<Linkman> linkmanList = new List<Linkman>();
            string linkmanID = string.Empty;
            string linkmanName = string.Empty;
            DateTime birthday;
            int gender = 0;
            string company = string.Empty;
            string duty = string.Empty;
            string pym = string.Empty;
            string fullpym = string.Empty;
            string memberID = string.Empty;
            string memberLevelID = string.Empty;
            int points = 0;
            string phone0 = string.Empty;
            string phone1 = string.Empty;
            string address0 = string.Empty;
            string address1 = string.Empty;
            DateTime lastModifyTime;
            DateTime createdTime;

            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // NOT EXISTS tests each contact against live relation rows only, so a contact
                // whose links were all soft-deleted counts as ungrouped.
                string condition = String.Format("where NOT EXISTS(select * from T_LabelLinkmanRelation where IsDeleted=0 AND T_LabelLinkmanRelation.RelatedID=T_Linkman.ID ) and T_Linkman.IsDeleted = 0 and (T_Phone.IsDeleted = 0 or T_Phone.IsDeleted is null) and (T_Address.IsDeleted=0 or T_Address.IsDeleted is null) order by T_Linkman.PYM asc");
                string jointSql = "select T_Linkman.ID, T_Linkman.LastName, T_Linkman.Birthday, T_Linkman.Gender, T_Linkman.PYM, T_Linkman.FULLPYM, T_Linkman.Unit, T_Linkman.Principalship, T_Linkman.CreateTime,T_Linkman.LastModifyTime, T_Linkman.MemberID, T_Linkman.MemberLevelID, T_Linkman.Points, T_Phone.Phone0, T_Phone.Phone1, T_Address.Address0, T_Address.Address1"
                                    + " from T_Linkman left join T_Phone on T_Linkman.ID = T_Phone.ID left join T_Address on T_Linkman.ID = T_Address.ID " + condition;
                int success = database.my_odbc_find(jointSql);
                while (success > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out linkmanName);
                    database.my_odbc_result("Birthday", out birthday);
                    database.my_odbc_result("Gender", out gender);
                    database.my_odbc_result("Unit", out company);
                    database.my_odbc_result("Principalship", out duty);
                    database.my_odbc_result("PYM", out pym);
                    database.my_odbc_result("FULLPYM", out fullpym);
                    database.my_odbc_result("CreateTime", out createdTime);
                    database.my_odbc_result("LastModifyTime", out lastModifyTime);
                    database.my_odbc_result("MemberID", out memberID);
                    database.my_odbc_result("MemberLevelID", out memberLevelID);
                    database.my_odbc_result("Points", out points);
                    database.my_odbc_result("Phone0", out phone0);
                    database.my_odbc_result("Phone1", out phone1);
                    database.my_odbc_result("Address0", out address0);
                    database.my_odbc_result("Address1", out address1);

                    Phone phone = new Phone();
                    phone.MobilePhone = phone0;
                    phone.TelePhone = phone1;

                    Address address = new Address();
                    address.CompanyAddress = address1;
                    address.HomeAddress = address0;

                    Linkman linkman = new Linkman();
                    linkman.ID = linkmanID;
                    linkman.Name = linkmanName;
                    linkman.Company = company;
                    linkman.Duty = duty;
                    linkman.pym = pym;
                    linkman.fullpym = fullpym;
                    linkman.Birthday = birthday;
                    linkman.createdTime = createdTime;
                    linkman.lastModifyTime = lastModifyTime;

                    if (gender == 1)
                    {
                        linkman.Gender = Gender.Female;
                    }
                    else if (gender == 2)
                    {
                        linkman.Gender = Gender.Male;
                    }
                    else
                    {
                        linkman.Gender = Gender.Unknown;
                    }
                    linkman.phone = phone;
                    linkman.address0 = address0;
                    linkman.address1 = address1;
                    linkmanList.Add(linkman);
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return linkmanList;
        }

        /// <summary>
        /// Same shape as GetAllLinkman, limited to contacts whose LastModifyTime is within 3 days
        /// of now, sorted by PYM.
        /// </summary>
        public static List<Linkman> GetRecentModifiedLinkman()
        {
            List<Linkman> linkmanList = new List<Linkman>();
            string linkmanID = string.Empty;
            string linkmanName = string.Empty;
            DateTime birthday;
            int gender = 0;
            string company = string.Empty;
            string duty = string.Empty;
            string pym = string.Empty;
            string fullpym = string.Empty;
            string memberID = string.Empty;
            string memberLevelID = string.Empty;
            int points = 0;
            string phone0 = string.Empty;
            string phone1 = string.Empty;
            string address0 = string.Empty;
            string address1 = string.Empty;
            DateTime lastModifyTime;
            DateTime createdTime;
            
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // datediff(day, ...) counts calendar-day boundaries, not 24-hour spans: a change
                // at 23:59 yesterday counts as 1. abs() also admits a LastModifyTime up to 3 days
                // in the future.
                string condition = String.Format("where abs(datediff(day, T_Linkman.LastModifyTime, getdate())) <= 3 and T_Linkman.IsDeleted = 0 and (T_Phone.IsDeleted = 0 or T_Phone.IsDeleted is null) and (T_Address.IsDeleted=0 or T_Address.IsDeleted is null) order by T_Linkman.PYM asc");
                string jointSql = "select T_Linkman.ID, T_Linkman.LastName, T_Linkman.Birthday, T_Linkman.Gender, T_Linkman.PYM, T_Linkman.FULLPYM, T_Linkman.Unit, T_Linkman.Principalship, T_Linkman.CreateTime,T_Linkman.LastModifyTime, T_Linkman.MemberID, T_Linkman.MemberLevelID, T_Linkman.Points, T_Phone.Phone0, T_Phone.Phone1, T_Address.Address0, T_Address.Address1"
                                    + " from T_Linkman left join T_Phone on T_Linkman.ID = T_Phone.ID left join T_Address on T_Linkman.ID = T_Address.ID " + condition;
                int success = database.my_odbc_find(jointSql);
                while (success > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out linkmanName);
                    database.my_odbc_result("Birthday", out birthday);
                    database.my_odbc_result("Gender", out gender);
                    database.my_odbc_result("Unit", out company);
                    database.my_odbc_result("Principalship", out duty);
                    database.my_odbc_result("PYM", out pym);
                    database.my_odbc_result("FULLPYM", out fullpym);
                    database.my_odbc_result("CreateTime", out createdTime);
                    database.my_odbc_result("LastModifyTime", out lastModifyTime);
                    database.my_odbc_result("MemberID", out memberID);
                    database.my_odbc_result("MemberLevelID", out memberLevelID);
                    database.my_odbc_result("Points", out points);
                    database.my_odbc_result("Phone0", out phone0);
                    database.my_odbc_result("Phone1", out phone1);
                    database.my_odbc_result("Address0", out address0);
                    database.my_odbc_result("Address1", out address1);

                    Phone phone = new Phone();
                    phone.MobilePhone = phone0;
                    phone.TelePhone = phone1;

                    Address address = new Address();
                    address.CompanyAddress = address1;
                    address.HomeAddress = address0;

                    Linkman linkman = new Linkman();
                    linkman.ID = linkmanID;
                    linkman.Name = linkmanName;
                    linkman.Company = company;
                    linkman.Duty = duty;
                    linkman.pym = pym;
                    linkman.fullpym = fullpym;
                    linkman.Birthday = birthday;
                    linkman.createdTime = createdTime;
                    linkman.lastModifyTime = lastModifyTime;

                    if (gender == 1)
                    {
                        linkman.Gender = Gender.Female;
                    }
                    else if (gender == 2)
                    {
                        linkman.Gender = Gender.Male;
                    }
                    else
                    {
                        linkman.Gender = Gender.Unknown;
                    }
                    linkman.phone = phone;
                    linkman.address0 = address0;
                    linkman.address1 = address1;
                    linkmanList.Add(linkman);

                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return linkmanList;
        }


        /// <summary>
        /// Lists live contacts whose next birthday falls within the configured number of days,
        /// nearest first. The day count comes from User.UserConfig.Instance.LinkmanRecentBirth.
        /// </summary>
        public static List<Linkman> GetRecentBirthdayLinkman()
        {
            string ConfigDay = User.UserConfig.Instance.LinkmanRecentBirth;
            int dayCount = 3;
            // int.TryParse writes 0 into dayCount when the setting is null or not a number,
            // replacing the 3 set above. In that case only birthdays falling today match.
            int.TryParse(ConfigDay, out dayCount);
            DateTime expireTime = DateTime.Today.AddDays(dayCount);
            List<Linkman> linkmanList = new List<Linkman>();
            string linkmanID = string.Empty;
            string linkmanName = string.Empty;
            DateTime birthday;
            int gender = 0;
            string company = string.Empty;
            string duty = string.Empty;
            string pym = string.Empty;
            string fullpym = string.Empty;
            string memberID = string.Empty;
            string memberLevelID = string.Empty;
            int points = 0;
            string phone0 = string.Empty;
            string phone1 = string.Empty;
            string address0 = string.Empty;
            string address1 = string.Empty;
            DateTime lastModifyTime;
            DateTime createdTime;
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // Days until the next birthday. 'yyyy-' from today's date plus the contact's
                // 'mm-dd' gives this year's birthday. If datediff from today to it is zero or
                // more, that is the count, with 0 meaning today. Otherwise the birthday has
                // passed, and the prefix comes from dateadd(yy,1,getdate()), giving next year's.
                // For a month-day of '01-02' seen in late December, this year's date is far back,
                // so next year's is used and the count is a few days.
                string condition = " where (case when datediff(day,getdate(),cast(substring(convert(nvarchar(10),getdate(),21),1,5) + {0} as datetime)) >=0 then datediff(day,getdate(),cast(substring(convert(nvarchar(10),getdate(),21),1,5) + {0} as datetime)) else datediff(day,getdate(),cast(substring(convert(nvarchar(10),dateadd(yy,1,getdate()),21),1,5) + {0} as datetime)) end) <= ";
                // dayCount is appended as an integer literal, and rows are ordered by the daycount
                // alias computed in the select list, nearest birthday first.
                condition += dayCount + " and T_Linkman.IsDeleted = 0 order by daycount asc";
                
                // The daycount expression is repeated in the select list so the ORDER BY can use
                // its alias. Contacts with no birthday produce null daycount, which fails the <=
                // test, so they are not listed.
                string sql = "select T_Linkman.ID, T_Linkman.LastName, T_Linkman.Birthday, T_Linkman.Gender, T_Linkman.PYM, T_Linkman.FULLPYM, T_Linkman.Unit, T_Linkman.Principalship, T_Linkman.CreateTime,T_Linkman.LastModifyTime, T_Linkman.MemberID, T_Linkman.MemberLevelID, T_Linkman.Points, T_Phone.Phone0, T_Phone.Phone1, T_Address.Address0, T_Address.Address1, (case when datediff(day,getdate(),cast(substring(convert(nvarchar(10),getdate(),21),1,5) + {0} as datetime)) >=0 then datediff(day,getdate(),cast(substring(convert(nvarchar(10),getdate(),21),1,5) + {0} as datetime)) else datediff(day,getdate(),cast(substring(convert(nvarchar(10),dateadd(yy,1,getdate()),21),1,5) + {0} as datetime)) end) as daycount from T_Linkman left join T_Phone on T_Linkman.ID = T_Phone.ID left join T_Address on T_Linkman.ID = T_Address.ID " + condition;
                // string.Format drops linkmanBirthdaySql into each of the six {0} slots, in both
                // the select and the where clause.
                sql = string.Format(sql, linkmanBirthdaySql);
                int success = database.my_odbc_find(sql);

                while (success > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out linkmanName);
                    database.my_odbc_result("Birthday", out birthday);
                    database.my_odbc_result("Gender", out gender);
                    database.my_odbc_result("Unit", out company);
                    database.my_odbc_result("Principalship", out duty);
                    database.my_odbc_result("PYM", out pym);
                    database.my_odbc_result("FULLPYM", out fullpym);
                    database.my_odbc_result("CreateTime", out createdTime);
                    database.my_odbc_result("LastModifyTime", out lastModifyTime);
                    database.my_odbc_result("MemberID", out memberID);
                    database.my_odbc_result("MemberLevelID", out memberLevelID);
                    database.my_odbc_result("Points", out points);
                    database.my_odbc_result("Phone0", out phone0);
                    database.my_odbc_result("Phone1", out phone1);
                    database.my_odbc_result("Address0", out address0);
                    database.my_odbc_result("Address1", out address1);
                    
                    Phone phone = new Phone();
                    phone.MobilePhone = phone0;
                    phone.TelePhone = phone1;

                    Address address = new Address();
                    address.CompanyAddress = address1;
                    address.HomeAddress = address0;

                    Linkman linkman = new Linkman();
                    linkman.ID = linkmanID;
                    linkman.Name = linkmanName;
                    linkman.Company = company;
                    linkman.Duty = duty;
                    linkman.pym = pym;
                    linkman.fullpym = fullpym;
                    linkman.Birthday = birthday;
                    linkman.createdTime = createdTime;
                    linkman.lastModifyTime = lastModifyTime; if (gender == 1)
                    {
                        linkman.Gender = Gender.Female;
                    }
                    else if (gender == 2)
                    {
                        linkman.Gender = Gender.Male;
                    }
                    else
                    {
                        linkman.Gender = Gender.Unknown;
                    }
                    linkman.phone = phone;
                    linkman.address0 = address0;
                    linkman.address1 = address1;
                    linkmanList.Add(linkman);
                    success = database.my_odbc_nextrows(1);

                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return linkmanList;
        }

        /// <summary>
        /// Lists live contacts linked to a call whose T_BoundLog.StartTime is within 3 days, newest
        /// call first. The query has no DISTINCT, so a contact with several such calls appears once
        /// per call.
        /// </summary>
        public static List<Linkman> GetRecentLinksLinkman()
        {
            List<Linkman> linkmanList = new List<Linkman>();
            string linkmanID = string.Empty;
            string linkmanName = string.Empty;
            DateTime birthday;
            int gender = 0;
            string company = string.Empty;
            string duty = string.Empty;
            string pym = string.Empty;
            string fullpym = string.Empty;
            string memberID = string.Empty;
            string memberLevelID = string.Empty;
            int points = 0;
            string phone0 = string.Empty;
            string phone1 = string.Empty;
            string address0 = string.Empty;
            string address1 = string.Empty;
            DateTime lastModifyTime;
            DateTime createdTime;
            
           my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // datediff on a null StartTime yields null, which fails the < 3 test. This turns
                // the LEFT JOINs into a filter: contacts with no logged call are dropped.
                string condition = " where ABS(DATEDIFF(day, T_BoundLog.StartTime, GETDATE())) < 3 and T_Linkman.IsDeleted=0 order by T_BoundLog.StartTime desc";
                
                // T_BoundInfo is matched on LinkManId and T_BoundLog on ID; neither call table is
                // filtered on IsDeleted here, unlike GetLatestLinkManIDAndName.
                string sql = "select T_Linkman.ID, T_Linkman.LastName, T_Linkman.Birthday, T_Linkman.Gender, T_Linkman.PYM, T_Linkman.FULLPYM, T_Linkman.Unit, T_Linkman.Principalship, T_Linkman.CreateTime,T_Linkman.LastModifyTime, T_Linkman.MemberID, T_Linkman.MemberLevelID, T_Linkman.Points, T_Phone.Phone0, T_Phone.Phone1, T_Address.Address0, T_Address.Address1 from T_Linkman left join T_Phone on T_Linkman.ID = T_Phone.ID left join T_Address on T_Linkman.ID = T_Address.ID left join T_BoundInfo on (T_Linkman.ID = T_BoundInfo.LinkManId) left join T_BoundLog on (T_BoundLog.ID = T_BoundInfo.ID)" + condition;
                int success = database.my_odbc_find(sql);
                while (success > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out linkmanName);
                    database.my_odbc_result("Birthday", out birthday);
                    database.my_odbc_result("Gender", out gender);
                    database.my_odbc_result("Unit", out company);
                    database.my_odbc_result("Principalship", out duty);
                    database.my_odbc_result("PYM", out pym);
                    database.my_odbc_result("FULLPYM", out fullpym);
                    database.my_odbc_result("CreateTime", out createdTime);
                    database.my_odbc_result("LastModifyTime", out lastModifyTime);
                    database.my_odbc_result("MemberID", out memberID);
                    database.my_odbc_result("MemberLevelID", out memberLevelID);
                    database.my_odbc_result("Points", out points);
                    database.my_odbc_result("Phone0", out phone0);
                    database.my_odbc_result("Phone1", out phone1);
                    database.my_odbc_result("Address0", out address0);
                    database.my_odbc_result("Address1", out address1);
                    
                    Phone phone = new Phone();
                    phone.MobilePhone = phone0;
                    phone.TelePhone = phone1;

                    Address address = new Address();
                    address.CompanyAddress = address1;
                    address.HomeAddress = address0;

                    Linkman linkman = new Linkman();
                    linkman.ID = linkmanID;
                    linkman.Name = linkmanName;
                    linkman.Company = company;
                    linkman.Duty = duty;
                    linkman.pym = pym;
                    linkman.fullpym = fullpym;
                    linkman.Birthday = birthday;
                    linkman.createdTime = createdTime;
                    linkman.lastModifyTime = lastModifyTime;
                    if (gender == 1)
                    {
                        linkman.Gender = Gender.Female;
                    }
                    else if (gender == 2)
                    {
                        linkman.Gender = Gender.Male;
                    }
                    else
                    {
                        linkman.Gender = Gender.Unknown;
                    }
                    linkman.phone = phone;
                    linkman.address0 = address0;
                    linkman.address1 = address1;
                    linkmanList.Add(linkman);
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return linkmanList;
        }

        /// <summary>
        /// Same shape as GetAllLinkman, limited to contacts with a live link to labelID, sorted by
        /// PYM.
        /// </summary>
        public static List<Linkman> GetLinkmanByLabel(string labelID)
        {
            List<Linkman> linkmanList = new List<Linkman>();
            string linkmanID = string.Empty;
            string linkmanName = string.Empty;
            DateTime birthday;
            int gender = 0;
            string company = string.Empty;
            string duty = string.Empty;
            string pym = string.Empty;
            string fullpym = string.Empty;
            string memberID = string.Empty;
            string memberLevelID = string.Empty;
            int points = 0;
            string phone0 = string.Empty;
            string phone1 = string.Empty;
            string address0 = string.Empty;
            string address1 = string.Empty;
            DateTime lastModifyTime;
            DateTime createdTime;
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // The IN subquery selects the RelatedIDs of live links for this label, so a
                // contact appears once even if linked twice.
                string condition = String.Format("where T_Linkman.id in (select RelatedID from T_LabelLinkmanRelation where T_LabelLinkmanRelation.IsDeleted=0 and T_LabelLinkmanRelation.LabelID = '"+ EscapeSql(labelID) +"' ) and T_Linkman.IsDeleted = 0 and (T_Phone.IsDeleted = 0 or T_Phone.IsDeleted is null) and (T_Address.IsDeleted=0 or T_Address.IsDeleted is null) order by T_Linkman.PYM asc");
                string jointSql = "select T_Linkman.ID, T_Linkman.LastName, T_Linkman.Birthday, T_Linkman.Gender, T_Linkman.PYM, T_Linkman.FULLPYM, T_Linkman.Unit, T_Linkman.Principalship, T_Linkman.CreateTime,T_Linkman.LastModifyTime, T_Linkman.MemberID, T_Linkman.MemberLevelID, T_Linkman.Points, T_Phone.Phone0, T_Phone.Phone1, T_Address.Address0, T_Address.Address1"
                                    + " from T_Linkman left join T_Phone on T_Linkman.ID = T_Phone.ID left join T_Address on T_Linkman.ID = T_Address.ID " + condition;
                int success = database.my_odbc_find(jointSql);
                while (success > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out linkmanName);
                    database.my_odbc_result("Birthday", out birthday);
                    database.my_odbc_result("Gender", out gender);
                    database.my_odbc_result("Unit", out company);
                    database.my_odbc_result("Principalship", out duty);
                    database.my_odbc_result("PYM", out pym);
                    database.my_odbc_result("FULLPYM", out fullpym);
                    database.my_odbc_result("CreateTime", out createdTime);
                    database.my_odbc_result("LastModifyTime", out lastModifyTime);
                    database.my_odbc_result("MemberID", out memberID);
                    database.my_odbc_result("MemberLevelID", out memberLevelID);
                    database.my_odbc_result("Points", out points);
                    database.my_odbc_result("Phone0", out phone0);
                    database.my_odbc_result("Phone1", out phone1);
                    database.my_odbc_result("Address0", out address0);
                    database.my_odbc_result("Address1", out address1);

                    Phone phone = new Phone();
                    phone.MobilePhone = phone0;
                    phone.TelePhone = phone1;

                    Address address = new Address();
                    address.CompanyAddress = address1;
                    address.HomeAddress = address0;

                    Linkman linkman = new Linkman();
                    linkman.points = points;
                    linkman.ID = linkmanID;
                    linkman.Name = linkmanName;
                    linkman.Company = company;
                    linkman.Duty = duty;
                    linkman.pym = pym;
                    linkman.fullpym = fullpym;
                    linkman.Birthday = birthday;
                    linkman.createdTime = createdTime;
                    linkman.lastModifyTime = lastModifyTime;
                    if (gender == 1)
                    {
                        linkman.Gender = Gender.Female;
                    }
                    else if (gender == 2)
                    {
                        linkman.Gender = Gender.Male;
                    }
                    else
                    {
                        linkman.Gender = Gender.Unknown;
                    }
                    linkman.phone = phone;
                    linkman.address0 = address0;
                    linkman.address1 = address1;
                    linkmanList.Add(linkman);

                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return linkmanList;
        }


        /// <summary>
        /// Returns ID/name pairs for the contact picker. With no Filter, all live contacts are
        /// listed by PYM and then newest first. Otherwise the rows matching Filter are listed by
        /// LastName descending and then most recently modified.
        /// </summary>
        public static List<LinkmanNode> GetLinkManIDAndNameByFilter(string Filter)
        {
            string linkmanID = string.Empty;
            string displayName = string.Empty;
            List<LinkmanNode> linkmanList = new List<LinkmanNode>();
            my_odbc database = new my_odbc(pmSys.Connectstring);
            int success = -1;
            try
            {
                // Filter is pasted in unchanged as a SQL condition ahead of "and IsDeleted=0". It
                // is not passed through EscapeSql, so callers must pass ready-made SQL with any
                // quoting already done.
                if(string.IsNullOrEmpty(Filter))
                    success = database.my_odbc_find("select id,LastName from T_Linkman  where IsDeleted=0 order by PYM asc, CreateTime desc");
                else
                    success = database.my_odbc_find("select id,LastName from T_Linkman where " + Filter + " and IsDeleted=0 order by LastName desc, LastModifyTime desc ");
                while (success > 0)
                {
                    database.my_odbc_result("id", out linkmanID);
                    database.my_odbc_result("LastName", out displayName);
                    LinkmanNode linkman = new LinkmanNode();
                    linkman.linkmanID = linkmanID;
                    linkman.name = displayName;
                    linkmanList.Add(linkman);
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("LinkmanManager", "GetLinkManIDAndName".PadRight(30), ex.ToString(), "Filter=" + Filter);
            }
            finally
            {
                database.my_odbc_disconnect();
            }
            return linkmanList;
        }


        /// <summary>
        /// ID/name pairs of live contacts with a live call record started within 3 days, newest
        /// call first. A contact appears once per qualifying call.
        /// </summary>
        public static List<LinkmanNode> GetLatestLinkManIDAndName()
        {
            string linkmanID = string.Empty;
            string displayName = string.Empty;
            List<LinkmanNode> linkmanList = new List<LinkmanNode>();
            my_odbc database = new my_odbc(pmSys.Connectstring);
            int success = -1;
            try
            {
                // The IsDeleted tests for T_BoundInfo and T_BoundLog sit in the join conditions. A
                // deleted call record gives a null StartTime, which the WHERE then rejects.
                success=database.my_odbc_find("SELECT ID,LastName FROM T_Linkman  left join T_BoundInfo on (T_Linkman.ID = T_BoundInfo.LinkManId and T_BoundInfo.IsDeleted=0) left join T_BoundLog on (T_BoundLog.ID = T_BoundInfo.ID and T_BoundLog.IsDeleted=0)  where ABS(DATEDIFF(day, T_BoundLog.StartTime, GETDATE())) < 3 and T_Linkman.IsDeleted=0 order by T_BoundLog.StartTime desc");
                while (success > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out displayName);
                    LinkmanNode linkman = new LinkmanNode();
                    linkman.linkmanID = linkmanID;
                    linkman.name = displayName;
                    linkmanList.Add(linkman);
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("LinkmanManager", "GetLatestLinkManIDAndName".PadRight(30) , ex.ToString(), String.Empty);
            }
            finally
            {
                database.my_odbc_disconnect();
            }
            return linkmanList;
        }

        /// <summary>
        /// ID/name pairs of live contacts whose birthday, placed in the current year, lies within
        /// dayCount days of today, before or after. Unlike GetRecentBirthdayLinkman, abs() admits
        /// birthdays already passed, and there is no wrap into next year. Late in December, a
        /// birthday early in January is hundreds of days away and does not match.
        /// </summary>
        public static List<LinkmanNode> GetRecentBirthdayLinkmanIDAndName(int dayCount)
        {
            string linkmanID = string.Empty;
            string displayName = string.Empty;
            List<LinkmanNode> linkmanList = new List<LinkmanNode>();
            my_odbc database = new my_odbc(pmSys.Connectstring);
            int success = -1;
            try
            {
                string cmd = "SELECT ID,LastName,abs(datediff(day,getdate(),cast(substring(convert(nvarchar(10),getdate(),21),1,5) + {0} as datetime))) as daycount FROM T_Linkman  where abs(datediff(day,getdate(),cast(substring(convert(nvarchar(10),getdate(),21),1,5) + {0} as datetime))) <= ";
                cmd = cmd + dayCount + " and T_Linkman.IsDeleted = 0";
                // linkmanBirthdaySql fills both {0} slots. The computed daycount column is
                // selected, but the rows are not ordered by it.
                string sql = string.Format(cmd, linkmanBirthdaySql);
                success = database.my_odbc_find(sql);
                while (success > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out displayName);
                    LinkmanNode linkman = new LinkmanNode();
                    linkman.linkmanID = linkmanID;
                    linkman.name = displayName;
                    linkmanList.Add(linkman);
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("LinkmanManager", "GetRecentBirthdayLinkmanIDAndName".PadRight(30), ex.ToString(), String.Empty);
            }
            finally
            {
                database.my_odbc_disconnect();
            }
            return linkmanList;
        }

        /// <summary>
        /// ID/name pairs of live contacts with no live label link, newest created first.
        /// </summary>
        public static List<LinkmanNode> GetNoGroupLinkmanIDAndName()
        {
            string linkmanID = string.Empty;
            string displayName = string.Empty;
            List<LinkmanNode> linkmanList = new List<LinkmanNode>();
            my_odbc database = new my_odbc(pmSys.Connectstring);
            int success = -1;
            try
            {
                // Soft-deleted links are excluded from the subquery, so a contact whose links were
                // all removed is listed as ungrouped.
                success=database.my_odbc_find("select id,LastName from T_Linkman where T_Linkman.id not in (select RelatedID from T_LabelLinkmanRelation where T_LabelLinkmanRelation.IsDeleted=0 ) and  T_Linkman.IsDeleted=0 order by CreateTime desc");
                while(success>0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out displayName);
                    LinkmanNode linkman = new LinkmanNode();
                    linkman.linkmanID = linkmanID;
                    linkman.name = displayName;
                    linkmanList.Add(linkman);
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetSimpleAllLinMan".PadRight(30),ex.ToString(), String.Empty);
            }
            finally
            {
                database.my_odbc_disconnect();
            } 
            return linkmanList;
        }

        /// <summary>
        /// ID/name pairs of live contacts linked to labelID through a live relation row, newest
        /// created first.
        /// </summary>
        public static List<LinkmanNode> GetLinkmanIDAndNameByLabel(string labelID)
        {
            string linkmanID = string.Empty;
            string displayName = string.Empty;
            List<LinkmanNode> linkmanList = new List<LinkmanNode>();
            my_odbc database = new my_odbc(pmSys.Connectstring);
            int success = -1;
            try
            {
                success = database.my_odbc_find("select id,LastName from T_Linkman where T_Linkman.id in (select RelatedID from T_LabelLinkmanRelation where T_LabelLinkmanRelation.IsDeleted=0 and T_LabelLinkmanRelation.LabelID = '" + EscapeSql(labelID) + "' ) and  T_Linkman.IsDeleted=0 order by CreateTime desc");
                while (success > 0)
                {
                    database.my_odbc_result("ID", out linkmanID);
                    database.my_odbc_result("LastName", out displayName);
                    LinkmanNode linkman = new LinkmanNode();
                    linkman.linkmanID = linkmanID;
                    linkman.name = displayName;
                    linkmanList.Add(linkman);
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetSimpleAllLinMan".PadRight(30), ex.ToString(), String.Empty);
            }
            finally
            {
                database.my_odbc_disconnect();
            }
            return linkmanList;
        }

        /// <summary>
        /// Builds the label tree: one node per visible live label of LabelType 1 and HostType 1,
        /// each holding the contacts linked to it. The member query runs once per label, so the
        /// cost grows with the number of labels.
        /// </summary>
        public static List<LinkGroupNode> GetLinkGroupNode()
        {
            List<LinkGroupNode> linkGroupList = new List<LinkGroupNode>();
            string linkmanID = string.Empty;
            string displayName = string.Empty;
            string groupID = string.Empty;
            string groupName = string.Empty;
            my_odbc database = new my_odbc(pmSys.Connectstring);
            // Member rows are read through a second my_odbc, database1, while database is still
            // stepping through the label rows.
            my_odbc database1 = new my_odbc(pmSys.Connectstring);
            
            try
            {
                int success = database.my_odbc_find("SELECT id,name FROM T_Label where LabelType='1' and HostType='1' and visible='1' and IsDeleted=0 ");
                while (success > 0)
                {
                    LinkGroupNode linkGroup = new LinkGroupNode();
                    database.my_odbc_result("id", out groupID);
                    database.my_odbc_result("name", out groupName);
                    linkGroup.groupID = groupID;
                    linkGroup.groupName = groupName;

                    List<LinkmanNode> linkmanList = new List<LinkmanNode>();

                    // The LEFT JOIN keeps the deleted-contact test in its ON clause. A live link
                    // to a soft-deleted contact still yields a node, with LastName null and so a
                    // null name.
                    int success1 = database1.my_odbc_find("select RelatedID,LastName from T_LabelLinkmanRelation  left join T_Linkman  on (T_LabelLinkmanRelation.RelatedID = T_Linkman.ID and T_Linkman.IsDeleted=0) where LabelID='" + EscapeSql(groupID) + "'  and T_LabelLinkmanRelation.IsDeleted=0 order by T_Linkman.CreateTime desc");
                    while (success1 > 0)
                    {
                        database1.my_odbc_result("RelatedID", out linkmanID);
                        database1.my_odbc_result("LastName", out displayName);
                        LinkmanNode linkman = new LinkmanNode();
                        linkman.linkmanID = linkmanID;
                        linkman.name = displayName;
                        
                        linkmanList.Add(linkman);
                        success1 = database1.my_odbc_nextrows(1);
                    }
                    linkGroup.linkmans = linkmanList;

                    linkGroupList.Add(linkGroup);
                    // database1 is disconnected after each label and then used again by the next
                    // label's my_odbc_find; it is not touched in the finally block.
                    database1.my_odbc_disconnect();
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("LinkmanManager", "GetLinkGroupNode".PadRight(30), ex.ToString(), "获取自定义标签树形结构数据");
            }
            finally
            {
                // Only the outer connection is closed here.
                database.my_odbc_disconnect();
            }
            return linkGroupList;
        }

        /// <summary>
        /// Same label list as GetLinkGroupNode, but with one query and without loading members;
        /// linkmans keeps whatever LinkGroupNode starts with.
        /// </summary>
        public static List<LinkGroupNode> GetLinkGroupNodeWithoutGroupMembers()
        {
            List<LinkGroupNode> linkGroupList = new List<LinkGroupNode>();
            string groupID = string.Empty;
            string groupName = string.Empty;
           my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                int success = database.my_odbc_find("SELECT id,name FROM T_Label where LabelType='1' and HostType='1' and visible='1' and IsDeleted=0 ");
                while (success > 0)
                {
                    LinkGroupNode linkGroup = new LinkGroupNode();
                    database.my_odbc_result("id", out groupID);
                    database.my_odbc_result("name", out groupName);
                    linkGroup.groupID = groupID;
                    linkGroup.groupName = groupName;
                    linkGroupList.Add(linkGroup);
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("LinkmanManager", "GetLinkGroupNodeWithoutGroupMembers".PadRight(30), ex.ToString(), "获取自定义标签树形结构数据");
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return linkGroupList;
        }

        /// <summary>
        /// Lists call records on or after searchDate that have no live contact attached and have
        /// not been scanned, newest first. The time of day in searchDate is ignored:
        /// ToString("yyyyMMdd") keeps only the date, and CONVERT style 112 reads it back as
        /// midnight.
        /// </summary>
        public static List<BoundDetailInfo> GetBoundDetailNoLinkmanByDate(DateTime searchDate)
        {
            List<BoundDetailInfo> boundDetailList = new List<BoundDetailInfo>();
            my_odbc database = null;
            try
            {
                database = new my_odbc(pmSys.Connectstring);
                // The RIGHT JOIN keeps every T_BoundInfo row, and rows failing its ON tests
                // (IsScanned=0, and LinkmanID null or not the ID of a contact whose IsDeleted is
                // not 1) get null T_BoundLog columns. The WHERE on StartTime then rejects those
                // nulls, so only qualifying calls remain. T_BoundInfo.ID is matched to
                // T_BoundLog.CallID. A call with several live notes or assignments returns one row
                // for each.
                string sql = string.Format(
                    "select " +
                    "BL.ID, BL.CallID, BL.ANI, BL.DNIS, BL.OANI, BL.ODNIS, BL.BoundType, BL.AccessNO, BL.StartTime, BL.AnswerTime, BL.EndTime, " +
                    "BI.LinkmanID, " +
                    "N.ID as NoteID,N.Content," +
                    "A.ID as TaskID,A.Title,A.Content as TaskContent,A.Status as TaskStatus,A.EndTime as TaskEndTime,A.AccomplishedTime " +
                    "from " +
                    "T_BoundLog BL " +
                    "right join T_BoundInfo BI on BL.CallID=BI.ID and BI.IsScanned=0 and ( BI.LinkmanID is NULL or BI.LinkmanID not in ( select L.ID from T_Linkman L where L.IsDeleted<>1)) " +
                    "left join T_Notes N on N.RelatedID = BL.ID and N.IsDeleted<>'1' " +
                    "left join T_Assignment A on A.RelatedID = BL.ID and A.IsDeleted<>'1' " +
                    "where BL.StartTime >= CONVERT(datetime,'{0}',112) order by BL.StartTime Desc"
                    , searchDate.ToString("yyyyMMdd"));
                int success = database.my_odbc_find(sql);
                string boundLogId = string.Empty;
                string callId = string.Empty;
                string ani = string.Empty;
                string dnis = string.Empty;
                string oAni = string.Empty;
                string oDNIS = string.Empty;
                DateTime boundStartTime = DateTime.MinValue;
                DateTime boundEndTime = DateTime.MinValue;
                DateTime boundAnswerTime = DateTime.MinValue;
                int boundType;
                string noteContent = string.Empty;
                string noteID = string.Empty;
                string taskTitle = string.Empty;
                string taskId = string.Empty;
                string taskStatus = string.Empty;
                DateTime taskEndTime = DateTime.MinValue;
                string taskContent = string.Empty;
                DateTime taskAccomplishedTime = DateTime.MinValue;
                string accessNo = string.Empty;
                // The locals declared above are reused on every row; my_odbc_result overwrites
                // each call-log column before the row's BoundDetailInfo is filled.
                while (success > 0)
                {
                    database.my_odbc_result("ID", out boundLogId);
                    database.my_odbc_result("CallID", out callId);
                    database.my_odbc_result("BoundType", out boundType);
                    database.my_odbc_result("StartTime", out boundStartTime);
                    database.my_odbc_result("AnswerTime", out boundAnswerTime);
                    database.my_odbc_result("EndTime", out boundEndTime);
                    database.my_odbc_result("AccessNO", out accessNo);
                    database.my_odbc_result("ANI", out ani);
                    database.my_odbc_result("DNIS", out dnis);
                    database.my_odbc_result("OANI", out oAni);
                    database.my_odbc_result("ODNIS", out oDNIS);

                    BoundDetailInfo boundDetail = new BoundDetailInfo();
                    boundDetail.BoundID = boundLogId;
                    boundDetail.CallID = callId;
                    boundDetail.BoundStartTime = boundStartTime;
                    boundDetail.BoundAnswerTime = boundAnswerTime;
                    boundDetail.BoundEndTime = boundEndTime;
                    boundDetail.ANI = ani;
                    boundDetail.DNIS = dnis;
                    boundDetail.OANI = oAni;
                    boundDetail.ODNIS = oDNIS;
                    // The stored integer is cast straight to EnumBoundType without a range check.
                    boundDetail.BoundType = (EnumBoundType)boundType;
                    boundDetail.AccessNO = accessNo;
                    boundDetail.NoteContent = noteContent;
                    boundDetail.NoteID = noteID;
                    boundDetail.TaskTitle = taskTitle;
                    boundDetail.TaskID = taskId;
                    boundDetail.TaskStatus = taskStatus;
                    boundDetail.TaskEndTime = taskEndTime;
                    boundDetail.TaskContent = taskContent;
                    boundDetail.TaskAccomplishedTime = taskAccomplishedTime;
                    boundDetailList.Add(boundDetail);
                    success = database.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("LinkmanManager", "GetBoundDetailNoLinkmanByDate".PadRight(30),ex.Message,ex.StackTrace);
            }
            finally
            {
                if (database != null)
                    database.my_odbc_disconnect();
            }
            return boundDetailList;
        }

        /// <summary>
        /// Attaches the listed call records to one contact by writing LinkmanID into T_BoundInfo,
        /// matching each entry against T_BoundInfo.ID. That is the column the query in
        /// GetBoundDetailNoLinkmanByDate joins to T_BoundLog.CallID. Returns true once the batch
        /// commit returns, and false after a logged failure.
        /// </summary>
        public static bool SetBoundLogToLinkman(List<string> boundLogIdList, string linkmanID)
        {
            bool flag = false;
            my_odbc database = null;
            try
            {
                ArrayList sqlList = new ArrayList();
                string sql = "";
                // Statements are built before the connection is opened. A null list throws in the
                // foreach and is caught, and the method returns false without ever connecting.
                foreach(string boundLogId in boundLogIdList)
                {
                    if (!string.IsNullOrEmpty(boundLogId))
                        sql = "Update T_BoundInfo set LinkmanID='" + EscapeSql(linkmanID) + "' where ID ='" + EscapeSql(boundLogId) + "'";
                    sqlList.Add(sql);
                }
                database = new my_odbc(pmSys.Connectstring);
                // All updates go in one commit; an empty list submits an empty batch and still
                // returns true.
                database.my_odbc_commit(sqlList);
                flag = true;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("LinkmanManager", "SetBoundLogToLinkman".PadRight(30), ex.Message,ex.StackTrace);
            }
            finally
            {
                if (database != null)
                {
                    database.my_odbc_disconnect();
                }
            }
            return flag;
        }

        #endregion
    }
}
