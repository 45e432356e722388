/*
 * Reads and writes contact cards held in a SQL Server Compact database. A card is a T_Linkman row
 * plus rows sharing its ID in T_Phone, T_Address and T_Internet, a note in T_Notes keyed by
 * RelatedID, and label links in T_labelLinkManRelation that point at T_Label rows. Apart from
 * SetImage and EscapeSqlLiteral, each method opens its own my_odbc on pmSys.Connectstring, runs
 * its queries, and copies columns out of the current row while the count from my_odbc_find or
 * my_odbc_nextrows stays positive. Failures inside the try are logged and the connection is closed
 * in finally. Rows are never removed: reads skip IsDeleted=1 and writes set the flag to 0 or 1.
 * UpdataContact collects every statement for one card, commits them together, then stores the
 * photo through SetImage.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections;
using ElraTra.Common.Tools;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share nothing except the database: a card
    /// written by UpdataContact becomes visible to the readers only after my_odbc_commit has run.
    /// </summary>
    class EditContactManager
    {
        //获取电话信息
        public static PhoneInformationManager GetPhoneInfo(string id)
        {
            // Builds a PhoneInformationManager from the live T_Phone row for this id. Each of the
            // eleven numbers starts as an empty string, so a contact with no phone row still gets
            // an object whose numbers are all empty.
            string MobilePhone = string.Empty;
            string homePhone = string.Empty;
            string AssistPhone = string.Empty;
            string BussinsPhone = string.Empty;
            string Bussinis2 = string.Empty;
            string Bussinis_fax = string.Empty;
            string CarPhone = string.Empty;
            string HomePhone2 = string.Empty;
            string HomePhone_fax = string.Empty;
            string OtherPhone = string.Empty;
            string OtherFax = string.Empty;
            // Stays null unless construction below is reached, which is what the caller receives
            // when the query throws.
            PhoneInformationManager tempPhone = null;
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            try
            {
                // The id is wrapped in quotes after EscapeSqlLiteral doubles its single quotes, so
                // an id such as a'b is sent as 'a''b' and still reads as one literal.
                int recordCount = my_db.my_odbc_find("select * from T_Phone where id='" + EscapeSqlLiteral(id) + "' and IsDeleted=0");
                // Only the current row is read; a second live phone row for the same id would be
                // ignored.
                if (recordCount > 0)
                {
                    // Columns phone0 to phone10 map in order to mobile, home, assistant, business,
                    // second business, business fax, car, second home, home fax, other and other
                    // fax, the same order UpdataContact uses when writing them.
                    my_db.my_odbc_result("phone0", out MobilePhone);
                    my_db.my_odbc_result("phone1", out homePhone);
                    my_db.my_odbc_result("phone2", out AssistPhone);
                    my_db.my_odbc_result("phone3", out BussinsPhone);
                    my_db.my_odbc_result("phone4", out Bussinis2);
                    my_db.my_odbc_result("phone5", out Bussinis_fax);
                    my_db.my_odbc_result("phone6", out CarPhone);
                    my_db.my_odbc_result("phone7", out HomePhone2);
                    my_db.my_odbc_result("phone8", out HomePhone_fax);
                    my_db.my_odbc_result("phone9", out OtherPhone);
                    my_db.my_odbc_result("phone10", out OtherFax);
                }

                // Reached both when a row was found and when none was, so a missing row produces
                // an object of empty strings rather than null.
                tempPhone = new PhoneInformationManager(
                            id,
                            MobilePhone,
                            homePhone,
                            AssistPhone,
                            BussinsPhone,
                            Bussinis2,
                            Bussinis_fax,
                            CarPhone,
                            HomePhone2,
                            HomePhone_fax,
                            OtherPhone,
                            OtherFax);
            }
            catch (Exception ex)
            {
                // The method name is padded to 30 characters so log columns line up;
                // "GetPhoneInfo" has 12 characters and gains 18 trailing spaces. The id goes in
                // the extra field so the failing contact can be traced.
                CommonLogger.Logger.ERROR("EditContactManager", "GetPhoneInfo".PadRight(30), ex.ToString(), "ID=" + id);
            }
            finally
            {
                // Runs on success and failure alike, so the connection opened above is released
                // before the method returns.
                my_db.my_odbc_disconnect();
            }
            return tempPhone;

        }
        //获取名片基本信息
        public static myContactManager GetMainInfo(string id)
        {
            // Assembles a myContactManager for one card from a single joined query, then attaches
            // its phone numbers through GetPhoneInfo. Every field has a default so a contact that
            // is missing or has no side rows still yields a complete object.
            string tId = string.Empty;
            string tName = string.Empty;
            // Starts as "0" so Enum.Parse below always receives a numeric string, even when no row
            // is found.
            string tGender = "0";
            string tAlias = string.Empty;
            // MinValue marks an unknown birthday; UpdataContact skips writing the column when it
            // sees this value.
            DateTime tBirthday = DateTime.MinValue;
            string tUnit = string.Empty;
            string tDepartment = string.Empty;
            string tPrincipalship = string.Empty;

            string tAddress = string.Empty;
            string tAddress1 = string.Empty;
            string tAddress2 = string.Empty;
            string tAddress3 = string.Empty;

            string tEmail = string.Empty;
            string tEmail2 = string.Empty;
            string tEmail3 = string.Empty;
            string tWWW = string.Empty;
            string tIM = string.Empty;

            string tMemo = string.Empty;

            tId = id;
            // Stays null when the card has no stored photo or no row is found.
            Image image = null;

            // Returned as null only when something throws before construction completes.
            myContactManager ManList = null;
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            try
            {
                // Left joins keep the contact row even if it has no live phone, address, internet
                // or note row; those columns then come back empty. Several live notes for one
                // contact would multiply the rows, but only the first row is read below.
                int recordCount = my_db.my_odbc_find("select * from T_Linkman left join T_Phone on (T_Linkman.ID = T_Phone.ID and T_Phone.IsDeleted = 0) left join  T_Address on (T_Linkman.ID = T_Address.ID and T_Address.IsDeleted = 0) left join T_Internet on (T_Linkman.ID = T_Internet.ID and T_Internet.IsDeleted = 0) left join T_Notes on (T_Linkman.ID = T_Notes.RelatedID and T_Notes.IsDeleted = 0)  where T_Linkman.ID='" + EscapeSqlLiteral(id) + "'and T_Linkman.IsDeleted = 0");
                if (recordCount > 0)
                {
                    // Overwrites tId with the stored ID, although the object below is built from
                    // the id argument instead.
                    my_db.my_odbc_result("id", out tId);
                    my_db.my_odbc_result("LastName", out tName);
                    my_db.my_odbc_result("Address0", out tAddress);
                    my_db.my_odbc_result("Email1", out tEmail);
                    my_db.my_odbc_result("WWW", out tWWW);
                    my_db.my_odbc_result("IM", out tIM);

                    // The stored Gender is a numeric code; the text read here is converted to
                    // EnumGender further down.
                    my_db.my_odbc_result("Gender", out tGender);
                    // A contact with no Gender value falls back to "0" so the parse below does not
                    // fail on an empty string.
                    if (string.IsNullOrEmpty(tGender)) tGender = "0";
                    my_db.my_odbc_result("Alias", out tAlias);
                    my_db.my_odbc_result("Birthday", out  tBirthday);
                    my_db.my_odbc_result("Unit", out  tUnit);
                    my_db.my_odbc_result("Department", out  tDepartment);
                    my_db.my_odbc_result("Principalship", out  tPrincipalship);

                    my_db.my_odbc_result("Address1", out  tAddress1);
                    my_db.my_odbc_result("Email2", out  tEmail2);
                    my_db.my_odbc_result("Email3", out  tEmail3);
                    my_db.my_odbc_result("Address2", out  tAddress2);
                    my_db.my_odbc_result("Address3", out  tAddress3);

                    // Content comes from the joined T_Notes row, so a contact without a live note
                    // gets an empty memo.
                    my_db.my_odbc_result("Content", out tMemo);
                    // Reads the photo bytes that SetImage stored, straight into an Image.
                    my_db.my_odbc_result("ImageByte", out image);
                }
                // Enum.Parse accepts the numeric text, so "1" becomes the EnumGender member whose
                // value is 1; the true argument makes name matching case-insensitive as well.
                ManList = new myContactManager(
                                               id,
                                               tName,
                                               tAddress,
                                               tEmail,
                                               tWWW,
                                               tIM,
                                               (EnumGender)Enum.Parse(typeof(EnumGender), tGender.ToString(), true),
                                                tAlias,
                                                tBirthday,
                                                tUnit,
                                                tDepartment,
                                                tPrincipalship,
                                                tAddress1,
                                                tEmail2,
                                                tEmail3,
                                                tAddress2,
                                                tAddress3,
                                                tMemo,
                                                image);
                // Phones come from a second query on its own connection inside GetPhoneInfo; that
                // method catches its own errors, so a phone failure leaves Phones null or empty
                // without discarding the rest of the card.
                ManList.Phones = GetPhoneInfo(id);
            }
            catch (Exception ex)
            {
                // Same log layout as GetPhoneInfo; "GetMainInfo" has 11 characters and is padded
                // with 19 spaces.
                CommonLogger.Logger.ERROR("EditContactManager", "GetMainInfo".PadRight(30), ex.ToString(), "ID=" + id);
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return ManList;
        }

        //获取联系人编辑界面的标签信息，也就是联系人修改名片时用到的界面
        public static TagInformationManager GetContactTags(string RelatedID)
        {

            // Returns every contact label (LabelType=1, HostType=1, not deleted) plus the subset
            // this contact belongs to, for the card editing screen. Both lists share the same
            // TagItem objects, so a selected item is the same instance as its entry in the full
            // list.
            string tId = string.Empty;
            string tName = string.Empty;
            // Holds the label's visible column; only the exact text "0" hides a label.
            string tVisible = string.Empty;// 与全联接交互的字段
            string tttText = string.Empty;
            // Relation table that links a label ID to a contact ID through its LabelID and
            // RelatedID columns.
            string relationTableName = "T_labelLinkManRelation";

            // Remains null if either query throws, since it is built only after both lists are
            // complete.
            TagInformationManager TagList = null;
            List<TagItem> AllItems = new List<TagItem>();//联系人所有的标签信息集合
            List<TagItem> SelectedItems = new List<TagItem>();//当前联系人所属于的标签集合

            my_odbc my_db = new my_odbc(pmSys.Connectstring);

            try
            {
                //查询所有的标签
                int iFind = my_db.my_odbc_find("select * from T_Label where LabelType=1 and HostType=1 and IsDeleted=0");
                // Declared once outside the loop; a new PersonTagItem is created for every row, so
                // list entries never share an object.
                PersonTagItem tag;
                // The loop runs while the cursor still reports rows; my_odbc_nextrows(1) at the
                // end advances one row and returns zero or less once the rows run out.
                while (iFind > 0)
                {
                    my_db.my_odbc_result("ID", out tId);
                    my_db.my_odbc_result("Name", out tName);
                    my_db.my_odbc_result("visible", out tVisible);
                    // Only "0" hides a label; "1", an empty string or any other value leaves it
                    // visible. Hidden labels are still added to AllItems, so they can show as
                    // selected.
                    if (tVisible == "0")
                    {

                        tag = new PersonTagItem(tId, tName);
                        tag.IsVisible = false;
                    }
                    else
                    {
                        tag = new PersonTagItem(tId, tName);
                        tag.IsVisible = true;
                    }
                    AllItems.Add(tag);
                    // The same my_db is reused for the relation query right after this loop, so
                    // the label loop must finish before that query starts.
                    iFind = my_db.my_odbc_nextrows(1);
                }

                //查询当前编辑联系人名片的标签信息
                iFind = my_db.my_odbc_find("SELECT * FROM  " + relationTableName + " where RelatedID='" + EscapeSqlLiteral(RelatedID) + "'and Isdeleted=0");

                //查出该联系人所含有的标签的集合
                List<LabelRelation> relationList = new List<LabelRelation>();

                // Collects every live relation row for this contact; a label may appear here more
                // than once if the table holds duplicate rows.
                while (iFind > 0)
                {
                    LabelRelation tempRelation;
                    tempRelation = new LabelRelation();
                    // The out arguments write straight into the struct fields of tempRelation
                    // before it is copied into the list.
                    my_db.my_odbc_result("LabelID", out tempRelation.LabelID);
                    my_db.my_odbc_result("RelatedID", out tempRelation.ID);
                    relationList.Add(tempRelation);

                    iFind = my_db.my_odbc_nextrows(1);
                }
                //将该联系人所拥有的标签的名称提取出来
                foreach (TagItem item in AllItems)
                {
                    // Walks the labels in AllItems order, so SelectedItems keeps the label order
                    // of the first query rather than the order of the relation rows.
                    tttText = item.ID;
                    // Compares each label ID against every relation, which costs labels times
                    // relations comparisons.
                    foreach (LabelRelation lr in relationList)
                    {
                        // The comparison is exact and case-sensitive on the ID text.
                        if (lr.LabelID == tttText)
                        {
                            // Break stops after the first match, so a label linked twice is still
                            // added to SelectedItems only once. A relation whose label is not in
                            // AllItems, such as one pointing at a deleted label, selects nothing.
                            SelectedItems.Add(item);
                            break;
                        }

                    }
                }
                // Wraps both lists; this is the only point where TagList becomes non-null.
                TagList = new TagInformationManager(AllItems, SelectedItems);

            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetContactTags".PadRight(30), ex.ToString(), "RelatedID=" + RelatedID);
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return TagList;

        }

        //更新联系人信息
        public static void UpdataContact(ContactEdit.ContactPerson m_ContactPerson)
        {
            // Saves a whole card: for each of T_Linkman, T_Phone, T_Address, T_Internet and
            // T_Notes it checks whether a row exists and stages an UPDATE or an INSERT, then
            // stages one statement per label in Tags. Nothing reaches the database until
            // my_odbc_commit sends the full list, so a failure while building statements writes
            // nothing.
            string tId = m_ContactPerson.Id;
            // Used only to test whether the birthday is MinValue after a round trip through text.
            DateTime tBirthday;//t_Linkman表中BirthDay列,保存联系人真实的birthday
            // Ordered list of SQL strings; the statements are committed in the order they are
            // added.
            ArrayList SqlArray = new ArrayList();
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            // The probe does not filter on IsDeleted, so a deleted contact with this ID takes the
            // update branch and is revived instead of getting a second row with the same ID.
            int recordCount = my_db.my_odbc_find("SELECT * FROM T_Linkman WHERE ID='" + EscapeSqlLiteral(tId) + "'");
            try
            {
                // Logs every call, since the same method covers both adding and editing.
                CommonLogger.Logger.INFO("EditContactManager", "UpdataContact", "更新(增加)联系人", m_ContactPerson.Id);
                // A positive count means a row with this ID already exists, live or deleted.
                if (recordCount > 0)
                {
                    //修改T_Linkman表             
                    my_db.my_odbc_set_new();
                    my_db.my_odbc_set("LastName", m_ContactPerson.name);
                    my_db.my_odbc_set("Unit", m_ContactPerson.Company);
                    my_db.my_odbc_set("Department", m_ContactPerson.Department);
                    my_db.my_odbc_set("Principalship", m_ContactPerson.Duty);

                    my_db.my_odbc_set("Gender", (int)m_ContactPerson.sex);
                    my_db.my_odbc_set("Alias", m_ContactPerson.alias);
                    
                    // The text round trip drops fractional seconds: 1990-05-01 08:30:15.750
                    // becomes 08:30:15. An unset birthday, which is DateTime.MinValue, formats as
                    // 0001-01-01 00:00:00 and parses back to MinValue.
                    tBirthday = DateTime.Parse(m_ContactPerson.birthday.ToString("yyyy-MM-dd HH:mm:ss"));
                    // When the birthday is MinValue the column is left out of the update, so the
                    // stored birthday is kept rather than overwritten.
                    if( tBirthday != DateTime.MinValue)
                    {
                        my_db.my_odbc_set("Birthday", m_ContactPerson.birthday.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    
                    // Stamped with the local clock at the moment the statement is built, not when
                    // it is committed.
                    my_db.my_odbc_set("LastModifyTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // Both pinyin columns are rebuilt from the current name on every save, so a
                    // renamed contact never keeps stale search keys.
                    my_db.my_odbc_set("PYM", Functions.atoPYM(m_ContactPerson.name));
                    my_db.my_odbc_set("FullPYM", Functions.Convert(m_ContactPerson.name));
                    // Clears the deleted mark, which revives a card that the probe found in the
                    // deleted state.
                    my_db.my_odbc_set("IsDeleted", 0);
                    // SyncStat is reset to 0 on every row this method writes.
                    my_db.my_odbc_set("SyncStat", 0);
                    // The WHERE clause reuses the escaped ID, so only this contact's row is
                    // updated.
                    SqlArray.Add(my_db.GenerateUpdateSql("T_Linkman", "ID='" + EscapeSqlLiteral(tId) + "'"));
                }
                else
                {
                    my_db.my_odbc_set_new();
                    // The insert branch writes ID explicitly; this ID is also the key for the
                    // phone, address and internet rows below.
                    my_db.my_odbc_set("ID", m_ContactPerson.Id);
                    my_db.my_odbc_set("LastName", m_ContactPerson.name);
                    my_db.my_odbc_set("Unit", m_ContactPerson.Company);
                    my_db.my_odbc_set("Department", m_ContactPerson.Department);
                    my_db.my_odbc_set("Principalship", m_ContactPerson.Duty);

                    my_db.my_odbc_set("Gender", (int)m_ContactPerson.sex);
                    my_db.my_odbc_set("Alias", m_ContactPerson.alias);
                    tBirthday = DateTime.Parse(m_ContactPerson.birthday.ToString("yyyy-MM-dd HH:mm:ss"));
                    // Same MinValue rule as the update branch; a new contact without a birthday
                    // gets no Birthday value from this statement.
                    if (tBirthday != DateTime.MinValue)
                    {
                        my_db.my_odbc_set("Birthday", m_ContactPerson.birthday.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    // CreateTime is written only on insert, so edits keep the original creation
                    // time.
                    my_db.my_odbc_set("CreateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    my_db.my_odbc_set("LastModifyTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    my_db.my_odbc_set("PYM", Functions.atoPYM(m_ContactPerson.name));
                    my_db.my_odbc_set("FullPYM", Functions.Convert(m_ContactPerson.name));
                    my_db.my_odbc_set("SyncStat", 0);
                    SqlArray.Add(my_db.GenerateInsertSql("T_Linkman"));
                }
                //修改T_Phone表 
                recordCount = my_db.my_odbc_find("SELECT * FROM T_Phone WHERE ID='" + EscapeSqlLiteral(tId) + "'");
                if (recordCount > 0)
                {
                    my_db.my_odbc_set_new();
                    // Phone0 to Phone10 follow the same order GetPhoneInfo uses when reading them.
                    my_db.my_odbc_set("Phone0", m_ContactPerson.Phone.MobilePhone);
                    my_db.my_odbc_set("Phone1", m_ContactPerson.Phone.homePhone);
                    my_db.my_odbc_set("Phone2", m_ContactPerson.Phone.AssistPhone);
                    my_db.my_odbc_set("Phone3", m_ContactPerson.Phone.BussinsPhone);
                    my_db.my_odbc_set("Phone4", m_ContactPerson.Phone.Bussinis2);
                    my_db.my_odbc_set("Phone5", m_ContactPerson.Phone.Bussinis_fax);
                    my_db.my_odbc_set("Phone6", m_ContactPerson.Phone.CarPhone);
                    my_db.my_odbc_set("Phone7", m_ContactPerson.Phone.HomePhone2);
                    my_db.my_odbc_set("Phone8", m_ContactPerson.Phone.HomePhone_fax);
                    my_db.my_odbc_set("Phone9", m_ContactPerson.Phone.OtherPhone);
                    my_db.my_odbc_set("Phone10", m_ContactPerson.Phone.OtherFax);
                    // Revives the row in case it was marked deleted.
                    my_db.my_odbc_set("IsDeleted", 0);
                    my_db.my_odbc_set("SyncStat", 0);
                    SqlArray.Add(my_db.GenerateUpdateSql("T_Phone", "ID='" + EscapeSqlLiteral(tId) + "'"));
                }
                else
                {
                    my_db.my_odbc_set_new();
                    // The phone row reuses the contact's ID as its key, one row per contact.
                    my_db.my_odbc_set("ID", tId);
                    my_db.my_odbc_set("Phone0", m_ContactPerson.Phone.MobilePhone);
                    my_db.my_odbc_set("Phone1", m_ContactPerson.Phone.homePhone);
                    my_db.my_odbc_set("Phone2", m_ContactPerson.Phone.AssistPhone);
                    my_db.my_odbc_set("Phone3", m_ContactPerson.Phone.BussinsPhone);
                    my_db.my_odbc_set("Phone4", m_ContactPerson.Phone.Bussinis2);
                    my_db.my_odbc_set("Phone5", m_ContactPerson.Phone.Bussinis_fax);
                    my_db.my_odbc_set("Phone6", m_ContactPerson.Phone.CarPhone);
                    my_db.my_odbc_set("Phone7", m_ContactPerson.Phone.HomePhone2);
                    my_db.my_odbc_set("Phone8", m_ContactPerson.Phone.HomePhone_fax);
                    my_db.my_odbc_set("Phone9", m_ContactPerson.Phone.OtherPhone);
                    my_db.my_odbc_set("Phone10", m_ContactPerson.Phone.OtherFax);
                    my_db.my_odbc_set("SyncStat", 0);
                    SqlArray.Add(my_db.GenerateInsertSql("T_Phone"));
                }

                //修改T_Address表 
                recordCount = my_db.my_odbc_find("SELECT * FROM T_Address WHERE ID='" + EscapeSqlLiteral(tId) + "'");
                if (recordCount > 0)
                {
                    my_db.my_odbc_set_new();
                    // Address0 holds the home address and Address1 the company address; the two
                    // other slots follow.
                    my_db.my_odbc_set("Address0", m_ContactPerson.Address.homeAddress);
                    my_db.my_odbc_set("Address1", m_ContactPerson.Address.companyAddresss);
                    my_db.my_odbc_set("Address2", m_ContactPerson.Address.otherAddress1);
                    my_db.my_odbc_set("Address3", m_ContactPerson.Address.otherAddress2);
                    my_db.my_odbc_set("IsDeleted", 0);
                    my_db.my_odbc_set("SyncStat", 0);
                    SqlArray.Add(my_db.GenerateUpdateSql("T_Address", "ID='" + EscapeSqlLiteral(tId) + "'"));
                }
                else
                {
                    my_db.my_odbc_set_new();
                    my_db.my_odbc_set("ID", tId);
                    my_db.my_odbc_set("Address0", m_ContactPerson.Address.homeAddress);
                    my_db.my_odbc_set("Address1", m_ContactPerson.Address.companyAddresss);
                    my_db.my_odbc_set("Address2", m_ContactPerson.Address.otherAddress1);
                    my_db.my_odbc_set("Address3", m_ContactPerson.Address.otherAddress2);
                    my_db.my_odbc_set("SyncStat", 0);
                    SqlArray.Add(my_db.GenerateInsertSql("T_Address"));
                }

                //修改T_Internet表 
                recordCount = my_db.my_odbc_find("SELECT * FROM T_Internet WHERE ID='" + EscapeSqlLiteral(tId) + "'");
                if (recordCount > 0)
                {
                    my_db.my_odbc_set_new();
                    // EMail1 is the personal address, EMail2 the company address and EMail3 the
                    // other one.
                    my_db.my_odbc_set("EMail1", m_ContactPerson.Email.personEmail);
                    my_db.my_odbc_set("EMail2", m_ContactPerson.Email.companyEmail);
                    my_db.my_odbc_set("EMail3", m_ContactPerson.Email.otherEmail);
                    my_db.my_odbc_set("WWW", m_ContactPerson.Email.personWWW);
                    my_db.my_odbc_set("IM", m_ContactPerson.Email.personIm);
                    my_db.my_odbc_set("IsDeleted", 0);
                    my_db.my_odbc_set("SyncStat", 0);
                    SqlArray.Add(my_db.GenerateUpdateSql("T_Internet", "ID='" + EscapeSqlLiteral(tId) + "'"));
                }
                else
                {
                    my_db.my_odbc_set_new();
                    my_db.my_odbc_set("ID", tId);
                    my_db.my_odbc_set("EMail1", m_ContactPerson.Email.personEmail);
                    my_db.my_odbc_set("EMail2", m_ContactPerson.Email.companyEmail);
                    my_db.my_odbc_set("EMail3", m_ContactPerson.Email.otherEmail);
                    my_db.my_odbc_set("WWW", m_ContactPerson.Email.personWWW);
                    my_db.my_odbc_set("IM", m_ContactPerson.Email.personIm);
                    my_db.my_odbc_set("SyncStat", 0);
                    SqlArray.Add(my_db.GenerateInsertSql("T_Internet"));
                }
                //备注信息
                recordCount = my_db.my_odbc_find("SELECT * FROM T_Notes WHERE RelatedID='" + EscapeSqlLiteral(tId) + "'"
                                                    +" and NoteType='" + ((int)NoteType.Person).ToString() +"'");
                // The note probe matches on RelatedID and the person NoteType, and it includes
                // deleted notes.
                if (recordCount > 0)
                {
                    //如果备注信息为“”或者为null
                    if (string.IsNullOrEmpty(m_ContactPerson.Memo))
                    {
                        // An empty or null memo marks the existing note deleted instead of storing
                        // an empty string; a later non-empty memo revives it through the else
                        // branch below.
                        my_db.my_odbc_set_new();
                        my_db.my_odbc_set("IsDeleted", 1);
                        my_db.my_odbc_set("SyncStat", 0);
                        SqlArray.Add(my_db.GenerateUpdateSql("T_Notes", "relatedID='" + EscapeSqlLiteral(tId) + "'"));
                    }
                    else
                    {
                        //备注内容可能包含回车换行,这里需要替换一下
                        my_db.my_odbc_set_new();
                        // Windows line breaks are reduced to a bare line feed, so "a\r\nb" is
                        // stored as "a\nb".
                        my_db.my_odbc_set("Content", m_ContactPerson.Memo.Replace("\r\n", "\n"));
                        my_db.my_odbc_set("SyncStat", 0);
                        // Setting IsDeleted=0 revives a note that was cleared on an earlier save.
                        my_db.my_odbc_set("IsDeleted", 0);
                        SqlArray.Add(my_db.GenerateUpdateSql("T_Notes", "relatedID='" + EscapeSqlLiteral(tId) + "'"));
                    }
                }
                else
                {

                    //如果备注信息不为“”且不为null
                    if (!string.IsNullOrEmpty(m_ContactPerson.Memo))
                    {
                        my_db.my_odbc_set_new();
                        // A note row gets its own new key from GetUniqueKey; the link to the
                        // contact goes through relatedID, not ID.
                        my_db.my_odbc_set("ID", Functions.GetUniqueKey());                      
                        //备注内容可能包含回车换行,这里需要替换一下
                        my_db.my_odbc_set("Content", m_ContactPerson.Memo.Replace("\r\n", "\n"));
                        // One timestamp string is shared so the created and last-modified times of
                        // a new note are identical.
                        string CurTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); ;
                        my_db.my_odbc_set("CreatedTime", CurTime);
                        my_db.my_odbc_set("LastModifiedTime", CurTime);
                        my_db.my_odbc_set("CreatorID", 0);
                        my_db.my_odbc_set("Status", "1");
                        my_db.my_odbc_set("relatedID", tId);
                        // The NoteType is written as its numeric text, which is the same value the
                        // probe above matches on.
                        my_db.my_odbc_set("NoteType", ((int)NoteType.Person).ToString());
                        my_db.my_odbc_set("SyncStat", 0);
                        my_db.my_odbc_set("IsDeleted", 0);
                        SqlArray.Add(my_db.GenerateInsertSql("T_Notes"));
                    }
                }
                //自定义标签
                string relationTableName = "T_labelLinkManRelation";
                string tStrGuid;
                bool isSelected;
                // Every tag the editor supplies gets exactly one statement, either to link the
                // contact or to unlink it.
                foreach (TagItem item in m_ContactPerson.Tags)
                {
                    tStrGuid = item.ID;
                    isSelected = item.Selected;
                    //标出的项
                    if (isSelected)
                    {
                        // This probe also ignores IsDeleted, so a relation that was removed
                        // earlier is found and revived below instead of being inserted a second
                        // time.
                        recordCount = my_db.my_odbc_find("select * from  " + relationTableName + " where RelatedID='" + EscapeSqlLiteral(m_ContactPerson.Id) + "' and LabelID='" + EscapeSqlLiteral(tStrGuid) + "'");
                        // No relation row exists at all, so a new one is inserted with only
                        // LabelID, RelatedID and SyncStat.
                        if (recordCount < 1)
                        {
                            my_db.my_odbc_set_new();

                            my_db.my_odbc_set("LabelID", tStrGuid);
                            my_db.my_odbc_set("RelatedID", m_ContactPerson.Id);
                            my_db.my_odbc_set("SyncStat", 0);

                            SqlArray.Add(my_db.GenerateInsertSql(relationTableName));
                        }
                        else
                        {
                            // The existing relation row, deleted or not, is revived, and its
                            // SyncStat is reset with it.
                            SqlArray.Add("update T_labelLinkManRelation"
                                                   + " set IsDeleted=0,SyncStat=0 "
                                                   + " where  RelatedID='" + EscapeSqlLiteral(m_ContactPerson.Id)
                                                   + "' and LabelID='" + EscapeSqlLiteral(tStrGuid)
                                                   + "'");

                        }
                    }
                    else
                    {
                        // An unselected tag marks the relation deleted. When no relation row
                        // exists the UPDATE matches nothing, so unselected tags that were never
                        // linked have no effect.
                        my_db.my_odbc_set_new();
                        my_db.my_odbc_set("IsDeleted", "1");
                        my_db.my_odbc_set("SyncStat", 0);
                        // The match is on both RelatedID and LabelID, so only this one
                        // contact-label pair is touched.
                        SqlArray.Add(my_db.GenerateUpdateSql(relationTableName,
                                                               "RelatedID='" + EscapeSqlLiteral(m_ContactPerson.Id)
                                                               + "' and LabelID='" + EscapeSqlLiteral(tStrGuid) + "' "));
                    }
                }
                // Sends every staged statement in one call; nothing above has changed the database
                // until this point.
                my_db.my_odbc_commit(SqlArray);
                // The photo goes through its own SqlCe connection after the commit, because its
                // UPDATE needs the T_Linkman row, which a new contact has only once the commit has
                // run. A null image leaves the stored photo unchanged.
                if (m_ContactPerson.image != null) SetImage(m_ContactPerson.Id, m_ContactPerson.image);
            }
            catch (Exception ex)
            {
                // Logs with the contact ID; statements not yet committed when the exception hit
                // are simply discarded.
                CommonLogger.Logger.ERROR("EditContactManager", "UpdataContact".PadRight(30), ex.ToString(), "ID=" + m_ContactPerson.Id);
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
        }

        //获取联系人信息
        public static ContactEdit.ContactPerson GetContactInfo(string id)
        {
            // Loads one card into a ContactEdit.ContactPerson for editing. It reads from the same
            // joined query as GetMainInfo but also fills the pinyin, Reserve and MemberID fields.
            string gender = string.Empty;
            // Created before the try, so the caller always gets an object; on a missing ID or a
            // failure its fields keep their defaults instead of the method returning null.
            ContactEdit.ContactPerson TempMember = new ContactEdit.ContactPerson();
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            try
            {
                // Same five-table left join as GetMainInfo; only the first row is read, so extra
                // live notes for the contact are ignored.
                int recordCount = my_db.my_odbc_find("select * from T_Linkman left join T_Phone on (T_Linkman.ID = T_Phone.ID and T_Phone.IsDeleted = 0) left join  T_Address on (T_Linkman.ID = T_Address.ID and T_Address.IsDeleted = 0) left join T_Internet on (T_Linkman.ID = T_Internet.ID and T_Internet.IsDeleted = 0) left join T_Notes on (T_Linkman.ID = T_Notes.RelatedID and T_Notes.IsDeleted = 0)"
                                             + " where T_Linkman.ID='" + EscapeSqlLiteral(id) + "'and T_Linkman.IsDeleted = 0");
                if (recordCount > 0)
                {
                    // Each out argument writes straight into a field of TempMember or of its
                    // Phone, Address and Email members.
                    my_db.my_odbc_result("id", out TempMember.Id);
                    my_db.my_odbc_result("LastName", out TempMember.name);

                    my_db.my_odbc_result("Phone0", out TempMember.Phone.MobilePhone);
                    my_db.my_odbc_result("Phone1", out TempMember.Phone.homePhone);
                    my_db.my_odbc_result("Address0", out TempMember.Address.homeAddress);
                    my_db.my_odbc_result("Email1", out TempMember.Email.personEmail);
                    my_db.my_odbc_result("Email2", out TempMember.Email.companyEmail);
                    my_db.my_odbc_result("Email3", out TempMember.Email.otherEmail);
                    my_db.my_odbc_result("WWW", out TempMember.Email.personWWW);
                    my_db.my_odbc_result("IM", out TempMember.Email.personIm);

                    my_db.my_odbc_result("Gender", out gender);
                    // An empty gender becomes "0" before parsing, so a contact saved without a
                    // gender loads as the EnumGender member with value 0.
                    if (string.IsNullOrEmpty(gender)) gender = "0";
                    // This parse is case-sensitive, unlike the one in GetMainInfo; numeric text
                    // parses the same way in both.
                    TempMember.sex = (EnumGender)Enum.Parse(typeof(EnumGender), gender);
                    my_db.my_odbc_result("PYM", out TempMember.PYM);
                    my_db.my_odbc_result("FullPYM", out TempMember.Full_PYM);
                    my_db.my_odbc_result("Alias", out TempMember.alias);
                    // The Reserve column is what fills IDNumber.
                    my_db.my_odbc_result("Reserve", out  TempMember.IDNumber);
                    my_db.my_odbc_result("MemberID", out TempMember.MemberID);
                    // A stored birthday is read straight into the DateTime field; UpdataContact
                    // treats MinValue as no birthday.
                    my_db.my_odbc_result("Birthday", out TempMember.birthday);

                    my_db.my_odbc_result("Unit", out  TempMember.Company);
                    my_db.my_odbc_result("Department", out  TempMember.Department);
                    my_db.my_odbc_result("Principalship", out  TempMember.Duty);
                    my_db.my_odbc_result("Address1", out TempMember.Address.companyAddresss);
                    my_db.my_odbc_result("Address2", out TempMember.Address.otherAddress1);
                    my_db.my_odbc_result("Address3", out TempMember.Address.otherAddress2);

                    my_db.my_odbc_result("Phone2", out TempMember.Phone.AssistPhone);
                    my_db.my_odbc_result("Phone3", out TempMember.Phone.BussinsPhone);
                    my_db.my_odbc_result("Phone4", out TempMember.Phone.Bussinis2);
                    my_db.my_odbc_result("Phone5", out TempMember.Phone.Bussinis_fax);
                    my_db.my_odbc_result("Phone6", out TempMember.Phone.CarPhone);
                    my_db.my_odbc_result("Phone7", out TempMember.Phone.HomePhone2);
                    my_db.my_odbc_result("Phone8", out TempMember.Phone.HomePhone_fax);
                    my_db.my_odbc_result("Phone9", out TempMember.Phone.OtherPhone);
                    my_db.my_odbc_result("Phone10", out TempMember.Phone.OtherFax);

                    // The memo comes from the joined T_Notes row; the line feeds stored by
                    // UpdataContact come back as bare "\n".
                    my_db.my_odbc_result("Content", out TempMember.Memo);

                    my_db.my_odbc_result("ImageByte", out TempMember.image);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetContactInfo".PadRight(30), ex.ToString(), "ID=" + id);
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            // The same instance created at the top of the method is returned, whether it was
            // filled, left at defaults or only partly filled before an exception.
            return TempMember;

        }
        //联系人查询
        public static Hashtable GetAllLinMan(string Filter)//查询名片夹界面上用到的LinkMan表查询的外部接口
        {
            // Lists full contact records for the card-holder view, optionally narrowed by a
            // caller-supplied condition, into a Hashtable keyed 0, 1, 2 and so on in query order.
            string gender = string.Empty;
            Hashtable TempHash = new Hashtable();
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            int iFind = -1;
            try
            {
                // With no Filter, contacts are sorted newest-created first; with one, most
                // recently modified first. Filter is pasted into the WHERE clause verbatim, so it
                // must be a complete SQL predicate over the columns of the joined tables.
                if (Filter == "" || Filter == null) iFind = my_db.my_odbc_find("select * from T_Linkman left join T_Phone on (T_Linkman.ID = T_Phone.ID and T_Phone.IsDeleted=0) left join  T_Address on (T_Linkman.ID = T_Address.ID and T_Address.IsDeleted=0) left join T_Internet on (T_Linkman.ID = T_Internet.ID and T_Internet.IsDeleted=0) where T_Linkman.IsDeleted = 0 order by CreateTime desc");
                else iFind = my_db.my_odbc_find("select * from T_Linkman left join T_Phone on (T_Linkman.ID = T_Phone.ID and T_Phone.IsDeleted = 0) left join  T_Address on (T_Linkman.ID = T_Address.ID and T_Address.IsDeleted = 0) left join T_Internet on (T_Linkman.ID = T_Internet.ID and T_Internet.IsDeleted = 0)  where " + Filter + " and T_Linkman.IsDeleted = 0 order by LastModifyTime desc ");
                // Row counter that becomes the Hashtable key, so entry i is the (i+1)th contact
                // the query returned.
                int i = 0;
                while (iFind > 0)
                {

                    ContactEdit.ContactPerson TempMember;
                    TempMember = new ContactEdit.ContactPerson();
                    my_db.my_odbc_result("id", out TempMember.Id);
                    my_db.my_odbc_result("LastName", out TempMember.name);
                    my_db.my_odbc_result("Phone0", out TempMember.Phone.MobilePhone);
                    my_db.my_odbc_result("Phone1", out TempMember.Phone.homePhone);
                    my_db.my_odbc_result("Address0", out TempMember.Address.homeAddress);
                    my_db.my_odbc_result("Email1", out TempMember.Email.personEmail);
                    my_db.my_odbc_result("Email2", out TempMember.Email.companyEmail);
                    my_db.my_odbc_result("Email3", out TempMember.Email.otherEmail);
                    my_db.my_odbc_result("WWW", out TempMember.Email.personWWW);
                    my_db.my_odbc_result("IM", out TempMember.Email.personIm);

                    // Same empty-to-"0" gender rule as GetContactInfo.
                    my_db.my_odbc_result("Gender", out gender);
                    if (string.IsNullOrEmpty(gender)) gender = "0";
                    TempMember.sex = (EnumGender)Enum.Parse(typeof(EnumGender), gender);
                    my_db.my_odbc_result("PYM", out TempMember.PYM);
                    my_db.my_odbc_result("FullPYM", out TempMember.Full_PYM);
                    my_db.my_odbc_result("Unit", out  TempMember.Company);
                    my_db.my_odbc_result("Department", out  TempMember.Department);
                    my_db.my_odbc_result("Principalship", out  TempMember.Duty);
                    my_db.my_odbc_result("Address1", out TempMember.Address.companyAddresss);
                    my_db.my_odbc_result("Address2", out TempMember.Address.otherAddress1);
                    my_db.my_odbc_result("Address3", out TempMember.Address.otherAddress2);

                    my_db.my_odbc_result("Phone2", out TempMember.Phone.AssistPhone);
                    my_db.my_odbc_result("Phone3", out TempMember.Phone.BussinsPhone);
                    my_db.my_odbc_result("Phone4", out TempMember.Phone.Bussinis2);
                    my_db.my_odbc_result("Phone5", out TempMember.Phone.Bussinis_fax);
                    my_db.my_odbc_result("Phone6", out TempMember.Phone.CarPhone);
                    my_db.my_odbc_result("Phone7", out TempMember.Phone.HomePhone2);
                    my_db.my_odbc_result("Phone8", out TempMember.Phone.HomePhone_fax);
                    my_db.my_odbc_result("Phone9", out TempMember.Phone.OtherPhone);
                    my_db.my_odbc_result("Phone10", out TempMember.Phone.OtherFax);
                    // Unlike GetContactInfo, this path does not read Alias, Birthday, Reserve or
                    // MemberID, so those fields keep their defaults.
                    TempHash.Add(i, TempMember);

                    ++i;
                    // Advances one row; the loop ends when the count drops to zero or below.
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetAllLinMan".PadRight(30), ex.ToString(), "Filter=" + Filter);
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return TempHash;
        }

        //获取最近联系人列表
        public static Hashtable GetLatestLinkMan()
        {
            // Returns contacts linked to a T_BoundLog entry that started within the last three
            // calendar days, newest first, as a Hashtable keyed 0, 1, 2 and so on, with each
            // contact appearing only once.
            string id;
            string gender = string.Empty;
            Hashtable TempHash = new Hashtable();
            // Tracks IDs already added so that later rows for the same contact are skipped.
            Hashtable TempIDHash = new Hashtable();
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            try
            {
                // DATEDIFF(day, ...) counts date boundaries crossed, so a call at 23:59 two days
                // ago gives 2 and is kept, while one from three calendar days ago gives 3 and is
                // dropped. Contacts without a matching log row have a null StartTime, which fails
                // the comparison, so they never appear.
                int iFind
                    = my_db.my_odbc_find("select * from T_Linkman left join T_Phone on  "
                                        + " (T_Linkman.ID = T_Phone.ID and T_Phone.IsDeleted=0)"
                                        + " left join  T_Address on (T_Linkman.ID = T_Address.ID and T_Address.IsDeleted=0)"
                                        + " left join T_Internet on (T_Linkman.ID = T_Internet.ID and T_Internet.IsDeleted=0) "
                                        + " left join T_BoundInfo on (T_Linkman.ID = T_BoundInfo.LinkManId and T_BoundInfo.IsDeleted=0)"
                                        + " left join T_BoundLog on (T_BoundLog.ID = T_BoundInfo.ID and T_BoundLog.IsDeleted=0) "
                                        + " where (ABS(DATEDIFF(day, T_BoundLog.StartTime, GETDATE())) < 3) and T_Linkman.IsDeleted = 0 order by T_BoundLog.StartTime desc");
                int i = 0;
                while (iFind > 0)
                {
                    // Reads the joined ID column first, only to decide whether the row can be used
                    // at all.
                    my_db.my_odbc_result("ID", out id);
                    // A row whose ID is empty or null is skipped, and the cursor is advanced
                    // before continue so the loop cannot spin on the same row.
                    if (id == "" || id == null)
                    {
                        iFind = my_db.my_odbc_nextrows(1);
                        continue;
                    }
                    ContactEdit.ContactPerson TempMember;
                    TempMember = new ContactEdit.ContactPerson();
                    my_db.my_odbc_result("id", out TempMember.Id);
                    my_db.my_odbc_result("LastName", out TempMember.name);
                    my_db.my_odbc_result("Phone0", out TempMember.Phone.MobilePhone);
                    my_db.my_odbc_result("Phone1", out TempMember.Phone.homePhone);
                    my_db.my_odbc_result("Address0", out TempMember.Address.homeAddress);
                    my_db.my_odbc_result("Email1", out TempMember.Email.personEmail);
                    my_db.my_odbc_result("Email2", out TempMember.Email.companyEmail);
                    my_db.my_odbc_result("Email3", out TempMember.Email.otherEmail);
                    my_db.my_odbc_result("WWW", out TempMember.Email.personWWW);
                    my_db.my_odbc_result("IM", out TempMember.Email.personIm);
                    my_db.my_odbc_result("Gender", out gender);
                    if (string.IsNullOrEmpty(gender)) gender = "0";
                    // Same empty-to-"0" gender rule as the other readers.
                    TempMember.sex = (EnumGender)Enum.Parse(typeof(EnumGender), gender);
                    my_db.my_odbc_result("PYM", out TempMember.PYM);
                    my_db.my_odbc_result("FullPYM", out TempMember.Full_PYM);
                    // This reader also fills Alias and Birthday, which GetAllLinMan does not.
                    my_db.my_odbc_result("Alias", out TempMember.alias);
                    my_db.my_odbc_result("Birthday", out TempMember.birthday);
                    my_db.my_odbc_result("Unit", out TempMember.Company);
                    my_db.my_odbc_result("Department", out TempMember.Department);
                    my_db.my_odbc_result("Principalship", out  TempMember.Duty);
                    my_db.my_odbc_result("Address1", out TempMember.Address.companyAddresss);
                    my_db.my_odbc_result("Address2", out TempMember.Address.otherAddress1);
                    my_db.my_odbc_result("Address3", out TempMember.Address.otherAddress2);
                    my_db.my_odbc_result("Phone2", out TempMember.Phone.AssistPhone);
                    my_db.my_odbc_result("Phone3", out TempMember.Phone.BussinsPhone);
                    my_db.my_odbc_result("Phone4", out TempMember.Phone.Bussinis2);
                    my_db.my_odbc_result("Phone5", out TempMember.Phone.Bussinis_fax);
                    my_db.my_odbc_result("Phone6", out TempMember.Phone.CarPhone);
                    my_db.my_odbc_result("Phone7", out TempMember.Phone.HomePhone2);
                    my_db.my_odbc_result("Phone8", out TempMember.Phone.HomePhone_fax);
                    my_db.my_odbc_result("Phone9", out TempMember.Phone.OtherPhone);
                    my_db.my_odbc_result("Phone10", out TempMember.Phone.OtherFax);
                    //去掉不能确定为一个人的纪录.业务上这样定义对一个人进来的通话,但是如果用手机呼一下自己,没有生成T_CallLog记录(生成的是T_IncomingCalLog记录),这样可能造成一个人有几条
                    //通话纪录的情况.

                    if (!TempIDHash.Contains(TempMember.Id))
                    {
                        // Rows come newest first, so the first row kept for a contact is its
                        // latest call. For example, A at 10:00 today, B at 09:00 and A yesterday
                        // give keys 0 = A and 1 = B, and the third row is dropped.
                        TempIDHash.Add(TempMember.Id, TempMember);
                        TempHash.Add(i, TempMember);
                        // The key only advances for rows that are kept, so the keys stay
                        // consecutive with no gaps.
                        ++i;
                    }
                    iFind = my_db.my_odbc_nextrows(1);
                }
                // The ID index was only needed while de-duplicating and is emptied before the
                // method returns.
                TempIDHash.Clear();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetLatestLinkMan".PadRight(30), ex.ToString(), "查询最近联系人");
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return TempHash;
        }

        //获取未分组联系人列表
        public static Hashtable GetNoGroupLinkMan()//获取未分组联系人
        {
            // Lists full contact records that have no live label relation, newest-created first,
            // in a Hashtable keyed 0, 1, 2 and so on.
            string gender = string.Empty;
            Hashtable TempHash = new Hashtable();
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            int iFind = -1;
            try
            {
                // NOT EXISTS drops any contact that has a relation row with IsDeleted=0. T_Label
                // itself is not consulted, so a live link to a deleted label still counts as
                // grouped.
                iFind = my_db.my_odbc_find("select * from T_Linkman left join T_Phone on  "
                                           + " (T_Linkman.ID = T_Phone.ID and T_Phone.IsDeleted=0)"
                                           + " left join  T_Address on (T_Linkman.ID = T_Address.ID and T_Address.IsDeleted=0)"
                                           + " left join T_Internet on (T_Linkman.ID = T_Internet.ID and T_Internet.IsDeleted=0)"
                                           + " where NOT EXISTS("
                                           + " select * from T_LabelLinkmanRelation where IsDeleted=0 AND T_LabelLinkmanRelation.RelatedID=T_Linkman.ID "
                                           + " ) and T_Linkman.IsDeleted = 0 order by CreateTime desc");
                int i = 0;
                while (iFind > 0)
                {
                    ContactEdit.ContactPerson TempMember;
                    TempMember = new ContactEdit.ContactPerson();

                    my_db.my_odbc_result("id", out TempMember.Id);
                    my_db.my_odbc_result("LastName", out TempMember.name);

                    my_db.my_odbc_result("Phone0", out TempMember.Phone.MobilePhone);
                    my_db.my_odbc_result("Phone1", out TempMember.Phone.homePhone);
                    my_db.my_odbc_result("Address0", out TempMember.Address.homeAddress);
                    my_db.my_odbc_result("Email1", out TempMember.Email.personEmail);
                    my_db.my_odbc_result("Email2", out TempMember.Email.companyEmail);
                    my_db.my_odbc_result("Email3", out TempMember.Email.otherEmail);
                    my_db.my_odbc_result("WWW", out TempMember.Email.personWWW);
                    my_db.my_odbc_result("IM", out TempMember.Email.personIm);

                    my_db.my_odbc_result("Gender", out gender);
                    if (string.IsNullOrEmpty(gender)) gender = "0";
                    TempMember.sex = (EnumGender)Enum.Parse(typeof(EnumGender), gender);
                    my_db.my_odbc_result("PYM", out TempMember.PYM);
                    my_db.my_odbc_result("FullPYM", out TempMember.Full_PYM);

                    my_db.my_odbc_result("Unit", out  TempMember.Company);
                    my_db.my_odbc_result("Department", out  TempMember.Department);
                    my_db.my_odbc_result("Principalship", out  TempMember.Duty);
                    my_db.my_odbc_result("Address1", out TempMember.Address.companyAddresss);
                    my_db.my_odbc_result("Address2", out TempMember.Address.otherAddress1);
                    my_db.my_odbc_result("Address3", out TempMember.Address.otherAddress2);

                    my_db.my_odbc_result("Phone2", out TempMember.Phone.AssistPhone);
                    my_db.my_odbc_result("Phone3", out TempMember.Phone.BussinsPhone);
                    my_db.my_odbc_result("Phone4", out TempMember.Phone.Bussinis2);
                    my_db.my_odbc_result("Phone5", out TempMember.Phone.Bussinis_fax);
                    my_db.my_odbc_result("Phone6", out TempMember.Phone.CarPhone);
                    my_db.my_odbc_result("Phone7", out TempMember.Phone.HomePhone2);
                    my_db.my_odbc_result("Phone8", out TempMember.Phone.HomePhone_fax);
                    my_db.my_odbc_result("Phone9", out TempMember.Phone.OtherPhone);
                    my_db.my_odbc_result("Phone10", out TempMember.Phone.OtherFax);


                    // Same sequential integer keys as GetAllLinMan.
                    TempHash.Add(i, TempMember);
                    ++i;
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetNoGroupLinkMan".PadRight(30), ex.ToString(), "查询未分组联系人");
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return TempHash;
        }
        //根据组(标签)id查询该组(标签)的成员
        public static Hashtable GetCardList(string id)//查询指定组(标签)下的所有成员(联系人)
        {
            // Lists full contact records for one label ID, driven by the relation table,
            // newest-created first, in a Hashtable keyed 0, 1, 2 and so on.
            string gender = string.Empty;
            Hashtable TempHash = new Hashtable();
            my_odbc my_db = new my_odbc(pmSys.Connectstring);

            try
            {
                // The query starts from live relation rows and left-joins the contact. If the
                // linked contact is deleted, the row still appears, but its T_Linkman columns come
                // back null.
                int iFind = my_db.my_odbc_find("select * from T_LabelLinkmanRelation left join T_Linkman on (T_LabelLinkmanRelation.RelatedID=T_Linkman.ID and T_Linkman.IsDeleted=0) left join T_Phone on  (T_LabelLinkmanRelation.RelatedID = T_Phone.ID and T_Phone.IsDeleted=0) left join  T_Address on (T_LabelLinkmanRelation.RelatedID = T_Address.ID and T_Address.IsDeleted=0) left join T_Internet on (T_LabelLinkmanRelation.RelatedID = T_Internet.ID and T_Internet.IsDeleted=0) where  T_LabelLinkmanRelation.LabelID='" + EscapeSqlLiteral(id) + "' and T_LabelLinkmanRelation.IsDeleted=0 order by CreateTime desc");
                int i = 0;
                while (iFind > 0)
                {

                    ContactEdit.ContactPerson TempMember;
                    TempMember = new ContactEdit.ContactPerson();
                    my_db.my_odbc_result("id", out TempMember.Id);
                    my_db.my_odbc_result("LastName", out TempMember.name);

                    my_db.my_odbc_result("Phone0", out TempMember.Phone.MobilePhone);
                    my_db.my_odbc_result("Phone1", out TempMember.Phone.homePhone);
                    my_db.my_odbc_result("Address0", out TempMember.Address.homeAddress);
                    my_db.my_odbc_result("Email1", out TempMember.Email.personEmail);
                    my_db.my_odbc_result("Email2", out TempMember.Email.companyEmail);
                    my_db.my_odbc_result("Email3", out TempMember.Email.otherEmail);
                    my_db.my_odbc_result("WWW", out TempMember.Email.personWWW);
                    my_db.my_odbc_result("IM", out TempMember.Email.personIm);

                    my_db.my_odbc_result("Gender", out gender);
                    if (string.IsNullOrEmpty(gender)) gender = "0";
                    TempMember.sex = (EnumGender)Enum.Parse(typeof(EnumGender), gender);
                    my_db.my_odbc_result("PYM", out TempMember.PYM);
                    my_db.my_odbc_result("FullPYM", out TempMember.Full_PYM);

                    my_db.my_odbc_result("Unit", out  TempMember.Company);
                    my_db.my_odbc_result("Department", out  TempMember.Department);
                    my_db.my_odbc_result("Principalship", out  TempMember.Duty);
                    my_db.my_odbc_result("Address1", out TempMember.Address.companyAddresss);
                    my_db.my_odbc_result("Address2", out TempMember.Address.otherAddress1);
                    my_db.my_odbc_result("Address3", out TempMember.Address.otherAddress2);

                    my_db.my_odbc_result("Phone2", out TempMember.Phone.AssistPhone);
                    my_db.my_odbc_result("Phone3", out TempMember.Phone.BussinsPhone);
                    my_db.my_odbc_result("Phone4", out TempMember.Phone.Bussinis2);
                    my_db.my_odbc_result("Phone5", out TempMember.Phone.Bussinis_fax);
                    my_db.my_odbc_result("Phone6", out TempMember.Phone.CarPhone);
                    my_db.my_odbc_result("Phone7", out TempMember.Phone.HomePhone2);
                    my_db.my_odbc_result("Phone8", out TempMember.Phone.HomePhone_fax);
                    my_db.my_odbc_result("Phone9", out TempMember.Phone.OtherPhone);
                    my_db.my_odbc_result("Phone10", out TempMember.Phone.OtherFax);
                    // Same sequential integer keys as the other Hashtable readers.
                    TempHash.Add(i, TempMember);
                    ++i;
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetCardList".PadRight(30), ex.ToString(), "id=" + id);
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return TempHash;
        }
        /*获取简单的联系人列表*/
        public static List<SimpleContactItem> GetSimpleAllLinMan(string Filter)//查询名片夹界面上用到的LinkMan表查询的外部接口
        {

            // Returns only ID and name for each live contact, which is the light version of
            // GetAllLinMan with the same Filter and ordering rules.
            string tID = string.Empty;
            string tName = string.Empty;

            List<SimpleContactItem> ContactList = new List<SimpleContactItem>();
            SimpleContactItem tempItem = null;

            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            int iFind = -1;

            try
            {
                // Only two columns are fetched; Filter is inserted verbatim as a predicate and
                // must refer only to T_Linkman columns.
                if (Filter == "" || Filter == null) iFind = my_db.my_odbc_find("select id,LastName from T_Linkman " + " where IsDeleted=0 order by CreateTime desc");
                else iFind = my_db.my_odbc_find("select id,LastName from T_Linkman" + " where " + Filter + " and IsDeleted=0 order by LastModifyTime desc ");
                while (iFind > 0)
                {
                    my_db.my_odbc_result("id", out tID);
                    my_db.my_odbc_result("LastName", out tName);

                    // A contact with no name gets a fixed placeholder name, so list entries never
                    // have empty text.
                    if (string.IsNullOrEmpty(tName)) tName = "未知姓名";
                    tempItem = new SimpleContactItem(tID, tName);
                    ContactList.Add(tempItem);
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetSimpleAllLinMan".PadRight(30), ex.ToString(), "Filter=" + Filter);
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return ContactList;
        }

        //获取简单的最近联系人列表
        public static List<SimpleContactItem> GetSimpleLatestLinkMan()
        {

            // ID-and-name version of GetLatestLinkMan, using the same three-day window, ordering
            // and one-entry-per-contact rule.
            string tID = string.Empty;
            string tName = string.Empty;

            Hashtable TempIDHash = new Hashtable();
            List<SimpleContactItem> ContactList = new List<SimpleContactItem>();
            SimpleContactItem tempItem = null;

            my_odbc my_db = new my_odbc(pmSys.Connectstring);

            try
            {
                // Same DATEDIFF window as GetLatestLinkMan: start times under three date
                // boundaries away, in either direction, are kept, and contacts with no log row are
                // excluded.
                int iFind = my_db.my_odbc_find("SELECT * FROM T_Linkman "
                                               + " left join T_BoundInfo on (T_Linkman.ID = T_BoundInfo.LinkManId and T_BoundInfo.IsDeleted=0)"
                                               + " left join T_BoundLog on (T_BoundLog.ID = T_BoundInfo.ID and T_BoundLog.IsDeleted=0) "
                                               + " where ABS(DATEDIFF(day, T_BoundLog.StartTime, GETDATE())) < 3 and T_Linkman.IsDeleted=0 order by T_BoundLog.StartTime desc");
                
                while (iFind > 0)
                {
                    my_db.my_odbc_result("id", out tID);
                    my_db.my_odbc_result("LastName", out tName);

                    // Same placeholder rule for empty names as GetSimpleAllLinMan.
                    if (string.IsNullOrEmpty(tName)) tName = "未知姓名";
                    tempItem = new SimpleContactItem(tID, tName);

                    //去掉不能确定为一个人的纪录.业务上这样定义对一个人进来的通话,但是如果用手机呼一下自己,没有生成T_CallLog记录(生成的是T_IncomingCalLog记录),这样可能造成一个人有几条
                    //通话纪录的情况.
                    if (!TempIDHash.Contains(tempItem.Id))
                    {
                        // The first row seen for each ID wins; since rows are ordered by StartTime
                        // descending, that row is the contact's latest call.
                        TempIDHash.Add(tempItem.Id, tempItem);
                        ContactList.Add(tempItem);
                    }
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetSimpleLatestLinkMan".PadRight(30), ex.ToString(), "获取最近通话联系人");
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            my_db.my_odbc_disconnect();
            return ContactList;
        }

        //获取简单的未分组联系人列表
        public static List<SimpleContactItem> GetSimpleNoGroupLinkman()//获取未分组联系人
        {
            // ID-and-name version of GetNoGroupLinkMan, newest-created first.
            string tID = string.Empty;
            string tName = string.Empty;

            List<SimpleContactItem> ContactList = new List<SimpleContactItem>();
            SimpleContactItem tempItem = null;
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            try
            {
                // A contact is listed when its ID is not among the RelatedID values of live
                // relation rows; as in GetNoGroupLinkMan, labels are not checked.
                int iFind = my_db.my_odbc_find("select id,LastName from T_Linkman where T_Linkman.id not in "
                                              + " (select RelatedID from T_LabelLinkmanRelation where T_LabelLinkmanRelation.IsDeleted=0 "
                                              + " ) and  T_Linkman.IsDeleted=0 order by CreateTime desc");
                

                while (iFind > 0)
                {
                    my_db.my_odbc_result("id", out tID);
                    my_db.my_odbc_result("LastName", out tName);

                    // Same placeholder rule for empty names.
                    if (string.IsNullOrEmpty(tName)) tName = "未知姓名";
                    tempItem = new SimpleContactItem(tID, tName);

                    ContactList.Add(tempItem);

                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetSimpleNoGroupLinkman".PadRight(30), ex.ToString(), "获取未分组联系人");
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return ContactList;
        }
        //获取简单的标签列表
        public static List<LinkGroup> GetSimpleLinkGroupInfo()
        {
            // Builds the label tree: every visible contact label together with its members. It
            // uses one query for the labels and a further query per label for that label's
            // members.
            List<LinkGroup> GroupList = new List<LinkGroup>();
            string lableId = string.Empty;
            string lableName = string.Empty;
            
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            // A second connection keeps the member queries from disturbing my_db's label cursor,
            // which is still being walked while members are read.
            my_odbc my_dt = new my_odbc(pmSys.Connectstring);
            try
            {
                // Only labels with visible='1' are returned, so labels that GetContactTags marks
                // hidden are left out of the tree.
                int iFind = my_db.my_odbc_find("SELECT id,name FROM T_Label where "
                                                + " LabelType='1' and HostType='1' "
                                                + "and visible='1' and IsDeleted=0 ");
                while (iFind > 0)
                {
                    LinkGroup TempGroup;
                    TempGroup = new LinkGroup();
                    // A label with no members still gets an empty list rather than null.
                    TempGroup.ContactList = new List<SimpleContactItem>();

                    my_db.my_odbc_result("id", out TempGroup.lableId);
                    my_db.my_odbc_result("name", out TempGroup.lableName);

                    // Members come from live relation rows with the contact left-joined; a
                    // relation to a deleted contact still yields a member, with a null LastName.
                    int iTempFind = my_dt.my_odbc_find("select RelatedID,LastName from T_LabelLinkmanRelation "
                                                       +" left join T_Linkman "
                                                       +" on (T_LabelLinkmanRelation.RelatedID = T_Linkman.ID and T_Linkman.IsDeleted=0)"
                                                       +" where LabelID='" + EscapeSqlLiteral(TempGroup.lableId) + "' " + " and T_LabelLinkmanRelation.IsDeleted=0 order by T_Linkman.CreateTime desc");
                    while (iTempFind > 0)
                    {
                        // lableId and lableName are reused here to hold each member's contact ID
                        // and name, not the label's.
                        my_dt.my_odbc_result("RelatedID", out lableId);
                        my_dt.my_odbc_result("LastName", out lableName);
                        // A member whose contact is missing or has no name gets the placeholder
                        // name, so it still shows in the tree.
                        if (string.IsNullOrEmpty(lableName)) lableName = "未知姓名";

                        SimpleContactItem tTempItem = new SimpleContactItem(lableId, lableName);

                        TempGroup.ContactList.Add(tTempItem);
                        iTempFind = my_dt.my_odbc_nextrows(1);
                    }
                    // Releases the member query after each label; my_db keeps its label cursor
                    // until the finally block.
                    my_dt.my_odbc_disconnect();
                    GroupList.Add(TempGroup);
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetSimpleNoGroupLinkman".PadRight(30), ex.ToString(), "获取自定义标签树形结构数据");
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return GroupList;
        }
        // 加载左侧的树形菜单，只查询标签，不查询标签成员
        public static List<LinkGroup> GetSimpleLinkGroupInfoWithoutMembers()
        {
            // Same visible-label query as GetSimpleLinkGroupInfo but without any member queries,
            // so the tree can be drawn with a single round trip.
            List<LinkGroup> GroupList = new List<LinkGroup>();
            string lableId = string.Empty;
            string lableName = string.Empty;
            my_odbc my_db = new my_odbc(pmSys.Connectstring);

            try
            {
                int iFind = my_db.my_odbc_find("SELECT id,name FROM T_Label where "
                                                + " LabelType='1' and HostType='1' "
                                                + "and visible='1' and IsDeleted=0 ");
                while (iFind > 0)
                {
                    LinkGroup TempGroup;
                    TempGroup = new LinkGroup();
                    // Members are left as an empty list; callers fill them on demand, for example
                    // through GetSimpleCardList.
                    TempGroup.ContactList = new List<SimpleContactItem>();

                    my_db.my_odbc_result("id", out TempGroup.lableId);
                    my_db.my_odbc_result("name", out TempGroup.lableName);

                    GroupList.Add(TempGroup);
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetSimpleLinkGroupInfoWithoutMembers".PadRight(30), ex.ToString(), "获取自定义标签树形结构数据 不包含标签成员");
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return GroupList;
        }
        //获取简单的标签列表（成员）
        public static List<SimpleContactItem> GetSimpleCardList(string GroupId)
        {
            // Lists ID and name for the members of one label, counting only live relations whose
            // contact is also live.
            List<SimpleContactItem> ContactList = new List<SimpleContactItem>();
            SimpleContactItem tempItem = null;
            string RelatedID = string.Empty;
            string RelatedName = string.Empty;
            my_odbc my_db = new my_odbc(pmSys.Connectstring);

            try
            {
                // The IN subquery drops relations to deleted contacts, which GetCardList and
                // GetSimpleLinkGroupInfo still return. Rows come in no specified order.
                int iFind = my_db.my_odbc_find("select * from T_LabelLinkmanRelation "
                                               + " left join T_Linkman on (T_LabelLinkmanRelation.RelatedID=T_Linkman.ID and T_Linkman.IsDeleted=0)"
                                               + " where T_LabelLinkmanRelation.RelatedID in"
                                               + " (select id from T_LinkMan where  T_LinkMan.IsDeleted=0)"
                                               + " and T_LabelLinkmanRelation.LabelID='" + EscapeSqlLiteral(GroupId) + "'"
                                               + " and T_LabelLinkmanRelation.IsDeleted=0");
                int i = 0;
                while (iFind > 0)
                {
                    my_db.my_odbc_result("RelatedID", out RelatedID);
                    my_db.my_odbc_result("LastName", out RelatedName);
                    // Same placeholder rule for an empty name.
                    if (string.IsNullOrEmpty(RelatedName)) RelatedName = "未知姓名";
                    tempItem = new SimpleContactItem(RelatedID, RelatedName);
                    ContactList.Add(tempItem);
                    ++i;
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetSimpleCardList".PadRight(30), ex.ToString(), "GroupId=" + GroupId);
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return ContactList;

        }
        public static void SetImage(string id, Image image)//将图片保存在数据库中 id是联系人的id号
        {
            // Stores a contact photo as BMP bytes in T_LinkMan.ImageByte and clears the contact's
            // deleted mark. It works on its own SqlCe connection, outside my_odbc.
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            // Re-encoding as BMP means the stored bytes are always a bitmap, whatever format the
            // image was loaded from.
            image.Save(memoryStream, ImageFormat.Bmp);
            byte[] buffer = new byte[0];
            buffer = memoryStream.ToArray();
            // The bytes and the ID are passed as parameters, so neither one is spliced into the
            // SQL text.
            string strCmdTxt = "update T_LinkMan set ImageByte=@ImageByte,IsDeleted=0 where id=@ID";
            SqlCeConnection connection = new SqlCeConnection(pmSys.Connectstring);
            try
            {


                SqlCeCommand command = new SqlCeCommand(strCmdTxt, connection);
                command.CommandType = CommandType.Text;
                // Declared with the Image type so the byte array is sent as binary data.
                SqlCeParameter param = new SqlCeParameter("@ImageByte", System.Data.SqlDbType.Image);
                param.Value = buffer;
                command.Parameters.Add(param);
                // A null id is sent as an empty string, which matches no contact, so nothing is
                // updated.
                command.Parameters.AddWithValue("@ID", (object)id ?? string.Empty);
                connection.Open();
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "SetImage".PadRight(30), ex.ToString(), "ID=" + id);
            }
            finally
            {
                // Closed in finally, so the connection is released even when Open or the update
                // throws.
                connection.Close();
            }
        }
        //判断名称是否重复
        //true 重名  false不重名
        public static bool ValidateLabelName(string gid, string name)
        {
            // Reports whether another live label already uses this name. Returns true for a clash
            // and false otherwise, and also false when the query throws.
            bool flag = false;
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            try
            {
                // Single quotes are doubled and a null becomes an empty string; this is the same
                // rule EscapeSqlLiteral applies.
                string safeName = (name ?? string.Empty).Replace("'", "''");
                string safeGid = (gid ?? string.Empty).Replace("'", "''");
                // Excluding gid lets a label being renamed keep its own name. For example, label 7
                // named "Work" passes its own check, but a new label with gid "" clashes with it.
                // Every label type is compared, not only contact labels.
                int iFind = my_db.my_odbc_find("SELECT * FROM T_Label where name='" + safeName + "' and IsDeleted=0 and id!='" + safeGid + "'");
                if (iFind > 0) flag = true;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "ValidateLabelName".PadRight(30), ex.ToString(), "");
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return flag;
        }
        /// <summary>
        /// Holds one row of the relation table while GetContactTags matches it against labels:
        /// LabelID is the label, and ID receives the RelatedID column, which is the contact.
        /// </summary>
        public struct LabelRelation
        {
            public string LabelID;
            public string ID;
        }

        /// <summary>
        /// Doubles every single quote and maps null to an empty string, so O'Brien becomes O''Brien
        /// and fits between the quotes the callers add around it.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        //联系人查询：只返回Phone表的记录，用于快速呼叫
        /// <summary>
        /// Only picking up the telephone recording, uses in the quick dialer fastly
        /// </summary>
        public static List<ContactEdit.S_Phone> GetAllLinManOnlyPhone(string Filter)//查询名片夹界面上用到的LinkMan表查询的外部接口
        {

            // Dialer version of GetAllLinMan: returns only the eleven phone numbers for each live
            // contact, with the same Filter rule and no ordering.
            List<ContactEdit.S_Phone> TempList = new List<ContactEdit.S_Phone>();

            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            int iFind = -1;
            try
            {
                if (Filter == "" || Filter == null)
                {
                    // Contacts without a live phone row still produce an entry, with every number
                    // empty.
                    iFind = my_db.my_odbc_find("select * from T_Linkman "
                                                + " left join T_Phone on (T_LinkMan.ID= T_Phone.ID and  T_Phone.IsDeleted=0) where T_Linkman.IsDeleted = 0 ");
                }
                else
                {
                    // Filter is pasted in verbatim as a predicate, as in GetAllLinMan.
                    iFind = my_db.my_odbc_find("select * from T_Linkman "
                                                  + " left join T_Phone on (T_LinkMan.ID= T_Phone.ID and  T_Phone.IsDeleted=0) where " + Filter + " and  T_Linkman.IsDeleted = 0 ");
                }
                int i = 0;
                while (iFind > 0)
                {
                    ContactEdit.S_Phone TempMember;
                    TempMember = new ContactEdit.S_Phone();
                    my_db.my_odbc_result("Phone0", out TempMember.MobilePhone);
                    my_db.my_odbc_result("Phone1", out TempMember.homePhone);

                    my_db.my_odbc_result("Phone2", out TempMember.AssistPhone);
                    my_db.my_odbc_result("Phone3", out TempMember.BussinsPhone);
                    my_db.my_odbc_result("Phone4", out TempMember.Bussinis2);
                    my_db.my_odbc_result("Phone5", out TempMember.Bussinis_fax);
                    my_db.my_odbc_result("Phone6", out TempMember.CarPhone);
                    my_db.my_odbc_result("Phone7", out TempMember.HomePhone2);
                    my_db.my_odbc_result("Phone8", out TempMember.HomePhone_fax);
                    my_db.my_odbc_result("Phone9", out TempMember.OtherPhone);
                    my_db.my_odbc_result("Phone10", out TempMember.OtherFax);
                    TempList.Add(TempMember);

                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetAllLinManOnlyPhone".PadRight(30), ex.ToString(), "Filter=" + Filter);
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return TempList;
        }
        /// <summary>
        /// Only picking up the telephone recording, uses in the quick dialer fastly
        /// </summary>
        public static List<ContactEdit.S_Phone> GetLatestLinkManOnlyPhone()
        {
            // Dialer version of GetLatestLinkMan: phone numbers for contacts with a log entry
            // inside the three-day window.
            string id;

            List<ContactEdit.S_Phone> TempList = new List<ContactEdit.S_Phone>();
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            // This query has no ORDER BY and the loop does no de-duplication, so a contact with
            // several recent log rows contributes one entry per row, in no specified order.
            int iFind
                = my_db.my_odbc_find("select * from T_Linkman "
                                    + " left join T_Phone on  (T_Linkman.ID = T_Phone.ID and T_Phone.IsDeleted=0) "
                                    + " left join T_BoundInfo on (T_Linkman.ID = T_BoundInfo.LinkManId and T_BoundInfo.IsDeleted=0)"
                                    + " left join T_BoundLog on (T_BoundLog.ID = T_BoundInfo.ID and T_BoundLog.IsDeleted=0) "
                                    + " where (ABS(DATEDIFF(day, T_BoundLog.StartTime, GETDATE())) < 3) and T_Linkman.IsDeleted = 0 ");
            int i = 0;
            try
            {
                while (iFind > 0)
                {
                    my_db.my_odbc_result("ID", out id);
                    // Rows with an empty or null ID are skipped, and the cursor moves on before
                    // continue.
                    if (id == "" || id == null)
                    {
                        iFind = my_db.my_odbc_nextrows(1);
                        continue;
                    }

                    ContactEdit.S_Phone TempMember;
                    TempMember = new ContactEdit.S_Phone();
                    my_db.my_odbc_result("Phone0", out TempMember.MobilePhone);
                    my_db.my_odbc_result("Phone1", out TempMember.homePhone);
                    my_db.my_odbc_result("Phone2", out TempMember.AssistPhone);
                    my_db.my_odbc_result("Phone3", out TempMember.BussinsPhone);
                    my_db.my_odbc_result("Phone4", out TempMember.Bussinis2);
                    my_db.my_odbc_result("Phone5", out TempMember.Bussinis_fax);
                    my_db.my_odbc_result("Phone6", out TempMember.CarPhone);
                    my_db.my_odbc_result("Phone7", out TempMember.HomePhone2);
                    my_db.my_odbc_result("Phone8", out TempMember.HomePhone_fax);
                    my_db.my_odbc_result("Phone9", out TempMember.OtherPhone);
                    my_db.my_odbc_result("Phone10", out TempMember.OtherFax);
                    TempList.Add(TempMember);
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetLatestLinkManOnlyPhone".PadRight(30), ex.ToString(), "查询最近联系人");
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return TempList;
        }
        /// <summary>
        /// Only picking up the telephone recording, uses in the quick dialer fastly
        /// </summary>
        public static List<ContactEdit.S_Phone> GetNoGroupLinkManOnlyPhone()//获取未分组联系人
        {
            // Dialer version of GetNoGroupLinkMan: phone numbers for every live contact with no
            // live label relation.
            string id;
            List<ContactEdit.S_Phone> TempList = new List<ContactEdit.S_Phone>();
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            int iFind = -1;
            try
            {
                // Uses the same NOT IN rule as GetSimpleNoGroupLinkman, so labels are not checked
                // here either.
                iFind = my_db.my_odbc_find("select * from T_Linkman left join T_Phone on  (T_Linkman.ID = T_Phone.ID and T_Phone.IsDeleted=0) where T_Linkman.id not in "
                                         + " (select RelatedID from T_LabelLinkmanRelation where IsDeleted=0 ) and T_Linkman.IsDeleted = 0");
                while (iFind > 0)
                {
                    ContactEdit.S_Phone TempMember;
                    TempMember = new ContactEdit.S_Phone();
                    my_db.my_odbc_result("Phone0", out TempMember.MobilePhone);
                    my_db.my_odbc_result("Phone1", out TempMember.homePhone);
                    my_db.my_odbc_result("Phone2", out TempMember.AssistPhone);
                    my_db.my_odbc_result("Phone3", out TempMember.BussinsPhone);
                    my_db.my_odbc_result("Phone4", out TempMember.Bussinis2);
                    my_db.my_odbc_result("Phone5", out TempMember.Bussinis_fax);
                    my_db.my_odbc_result("Phone6", out TempMember.CarPhone);
                    my_db.my_odbc_result("Phone7", out TempMember.HomePhone2);
                    my_db.my_odbc_result("Phone8", out TempMember.HomePhone_fax);
                    my_db.my_odbc_result("Phone9", out TempMember.OtherPhone);
                    my_db.my_odbc_result("Phone10", out TempMember.OtherFax);
                    TempList.Add(TempMember);
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetNoGroupLinkManOnlyPhone".PadRight(30), ex.ToString(), "查询未分组联系人");
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return TempList;
        }
        /// <summary>
        /// Only picking up the group recording, uses in the quick dialer fastly
        /// </summary>
        public static List<ContactEdit.S_Phone> GetCardListOnlyPhone(string GroupId)//查询指定组(标签)下的所有电话
        {
            // Dialer version of GetSimpleCardList: phone numbers for the live members of one
            // label.
            string id;
            List<ContactEdit.S_Phone> TempList = new List<ContactEdit.S_Phone>();
            my_odbc my_db = new my_odbc(pmSys.Connectstring);
            try
            {
                // Only the eleven phone columns are selected; the IN subquery drops relations to
                // deleted contacts, and a member without a live phone row yields all-empty
                // numbers.
                int iFind = my_db.my_odbc_find("select Phone0,Phone1,Phone2,Phone3,Phone4,Phone5,Phone6,Phone7,Phone8,Phone9,Phone10 from T_LabelLinkmanRelation "
                                              + " left join T_Linkman on (T_LabelLinkmanRelation.RelatedID=T_Linkman.ID and T_Linkman.IsDeleted=0)"
                                              + " left join T_Phone on (T_LabelLinkmanRelation.RelatedID=T_Phone.ID and T_Phone.IsDeleted=0)"
                                              + " where T_LabelLinkmanRelation.RelatedID  "
                                              + " in(select id from T_LinkMan where IsDeleted=0) and T_LabelLinkmanRelation.LabelID='" + EscapeSqlLiteral(GroupId) + "'"
                                              + " and T_LabelLinkmanRelation.IsDeleted=0");
                while (iFind > 0)
                {
                    ContactEdit.S_Phone TempMember;
                    TempMember = new ContactEdit.S_Phone();
                    my_db.my_odbc_result("Phone0", out TempMember.MobilePhone);
                    my_db.my_odbc_result("Phone1", out TempMember.homePhone);
                    my_db.my_odbc_result("Phone2", out TempMember.AssistPhone);
                    my_db.my_odbc_result("Phone3", out TempMember.BussinsPhone);
                    my_db.my_odbc_result("Phone4", out TempMember.Bussinis2);
                    my_db.my_odbc_result("Phone5", out TempMember.Bussinis_fax);
                    my_db.my_odbc_result("Phone6", out TempMember.CarPhone);
                    my_db.my_odbc_result("Phone7", out TempMember.HomePhone2);
                    my_db.my_odbc_result("Phone8", out TempMember.HomePhone_fax);
                    my_db.my_odbc_result("Phone9", out TempMember.OtherPhone);
                    my_db.my_odbc_result("Phone10", out TempMember.OtherFax);
                    TempList.Add(TempMember);
                    iFind = my_db.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("EditContactManager", "GetCardListOnlyPhone".PadRight(30), ex.ToString(), "根据组号查询组成员");
            }
            finally
            {
                my_db.my_odbc_disconnect();
            }
            return TempList;
        }
    }
}
