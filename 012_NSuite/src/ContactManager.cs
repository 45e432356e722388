/*
 * Reads and writes contact records spread over the tables T_Linkman, T_Phone, T_Address and
 * T_Internet, plus labels in T_Label that are linked to contacts through T_LabelLinkmanRelation.
 * Each method that touches the database creates its own my_odbc from pmSys.Connectstring and runs
 * one SQL text built by string concatenation, with EscapeSql around every quoted value. It reads
 * the current row with my_odbc_result, moves on with my_odbc_nextrows(1) while the returned int
 * stays positive, and then disconnects. Rows are hidden through IsDeleted columns rather than
 * removed, and every write also sets SyncStat to 0. Error handling differs by method: some
 * rethrow, some log and return defaults, and some swallow the error silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows;
using System.Reflection;

namespace NSuite
{
    class ContactManager
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal without ending
        /// it early. For example, O'Neil becomes O''Neil, so the query text reads = 'O''Neil'. A
        /// null input stays null. Percent and underscore are left as they are, so in the LIKE
        /// searches below they still act as wildcards.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads every live contact with its phone, address and internet columns and its labels,
        /// newest CreateTime first. The IsDeleted tests on the left-joined tables use = 0, and a
        /// contact with no T_Phone, T_Address or T_Internet row has NULL there, which fails that
        /// test. Such contacts are therefore left out here, whereas GetAllSimpleLinkMan accepts
        /// NULL.
        /// </summary>
        public static List<CLinkMan> GetAllLinkMan()
        {
            List<CLinkMan> linkManList = new List<CLinkMan>();
            // Declared before the try so that the finally block can reach it.
            my_odbc myodbc = null;
            try
            {
                myodbc = new my_odbc(pmSys.Connectstring);
                // The -1 is replaced by the return of my_odbc_find before the loop first tests it.
                int resInt = -1;


                resInt = myodbc.my_odbc_find("select * from T_Linkman left join T_Phone on  T_Linkman.ID = T_Phone.ID left join  T_Address on T_Linkman.ID = T_Address.ID left join T_Internet on T_Linkman.ID = T_Internet.ID " +
                 " where T_Linkman.IsDeleted = 0  and  T_Phone.IsDeleted = 0 and T_Address.IsDeleted = 0 and  T_Internet.IsDeleted = 0  order by CreateTime desc");

                // The loop reads the current row while the value from my_odbc_find or
                // my_odbc_nextrows is positive, and stops at zero or below. A query with no match
                // therefore returns an empty list.
                while (resInt > 0)
                {
                    CLinkMan linkManTemp = new CLinkMan();
                    
                    myodbc.my_odbc_result("ID", out linkManTemp.Id);
                    // FirstName fills surName and LastName fills name. AddsLinkMan and
                    // UpdatesLinkMan write the single name they receive into LastName, so for
                    // those contacts the value appears in name.
                    myodbc.my_odbc_result("FirstName", out linkManTemp.surName);
                    myodbc.my_odbc_result("LastName", out linkManTemp.name);
                    myodbc.my_odbc_result("Gender", out linkManTemp.gender);
                    myodbc.my_odbc_result("Unit", out linkManTemp.company);
                    myodbc.my_odbc_result("Department", out linkManTemp.department);
                    myodbc.my_odbc_result("Principalship", out linkManTemp.duty);
                    // CreateTime and LastModifyTime are read as text into creatTime and
                    // modifyTime. The writers below store them in yyyy-MM-dd HH:mm:ss form.
                    myodbc.my_odbc_result("CreateTime", out linkManTemp.creatTime);
                    myodbc.my_odbc_result("LastModifyTime", out linkManTemp.modifyTime);
                    myodbc.my_odbc_result("Alias", out linkManTemp.description);
                    myodbc.my_odbc_result("PYM", out linkManTemp.PYM);
                    myodbc.my_odbc_result("FullPYM", out linkManTemp.Full_PYM);
                    myodbc.my_odbc_result("Birthday", out linkManTemp.birthday);
                    // The numbered columns do not follow field order: Phone0 fills p_CompanyPhone,
                    // Phone1 p_Residential, Phone2 p_Assistant and so on. The same mapping is
                    // repeated in every reader in this class, so changing it here means changing
                    // all of them. AddsLinkMan writes its number into phone0.
                    myodbc.my_odbc_result("Phone2", out linkManTemp.phone.p_Assistant);
                    myodbc.my_odbc_result("Phone3", out linkManTemp.phone.p_Business);
                    myodbc.my_odbc_result("Phone5", out linkManTemp.phone.f_Business_Fax);
                    myodbc.my_odbc_result("Phone4", out linkManTemp.phone.p_Business_Secd);
                    myodbc.my_odbc_result("Phone6", out linkManTemp.phone.p_CarPhone);
                    myodbc.my_odbc_result("Phone0", out linkManTemp.phone.p_CompanyPhone);
                    myodbc.my_odbc_result("Phone10", out linkManTemp.phone.f_OtherFax);
                    myodbc.my_odbc_result("Phone9", out linkManTemp.phone.p_OtherPhone);
                    myodbc.my_odbc_result("Phone1", out linkManTemp.phone.p_Residential);
                    myodbc.my_odbc_result("Phone8", out linkManTemp.phone.f_Residential_Fax);
                    myodbc.my_odbc_result("Phone7", out linkManTemp.phone.p_Residential_Secd);
                    // Address0 fills HomeAddress and Address1 fills CompanyAddress. The phone
                    // searches, UpdatesLinkMan and AddsLinkMan only touch Address0.
                    myodbc.my_odbc_result("Address1", out linkManTemp.address.CompanyAddress);
                    myodbc.my_odbc_result("Address0", out linkManTemp.address.HomeAddress);
                    myodbc.my_odbc_result("Address2", out linkManTemp.address.OtherAddress);
                    myodbc.my_odbc_result("Address3", out linkManTemp.address.OtherAddress2);
                    // Each EMailN column holds an address, and the matching EMailNAlias fills the
                    // EmailAppear field of the same position.
                    myodbc.my_odbc_result("EMail1", out linkManTemp.email.Email_First);
                    myodbc.my_odbc_result("EMail1Alias", out linkManTemp.email.EmailAppear_First);
                    myodbc.my_odbc_result("EMail2", out linkManTemp.email.Email_Second);
                    myodbc.my_odbc_result("EMail2Alias", out linkManTemp.email.EmailAppear_Second);
                    myodbc.my_odbc_result("EMail3", out linkManTemp.email.Email_Third);
                    myodbc.my_odbc_result("EMail3Alias", out linkManTemp.email.EmailAppear_Third);
                    myodbc.my_odbc_result("WWW", out linkManTemp.email.NetworkAddress);
                    myodbc.my_odbc_result("IM", out linkManTemp.email.IMAddress);
                    // Labels are loaded per row through GetLabelByContactID, which builds another
                    // my_odbc and runs its own query, so N contacts cost N further queries. A
                    // failure there is swallowed and yields an empty or partial label list rather
                    // than failing this load.
                    List<CContactLabel> contactLabelTemp = GetLabelByContactID(linkManTemp.ID);
                    linkManTemp.labelList = contactLabelTemp;
                    linkManList.Add(linkManTemp);
                    // Advances one row. The returned value is what the while condition tests next.
                    resInt = myodbc.my_odbc_nextrows(1);

                }
            }
            catch
            {
                // Rethrows the same exception with its stack. The finally block still disconnects
                // before the exception reaches the caller.
                throw;
            }
            finally
            {
                // Runs whether the loop finished or threw.
                myodbc.my_odbc_disconnect();
            }

            return linkManList;
        }

        /// <summary>
        /// Loads live contacts that no relation row with IsDeleted other than '1' points to, newest
        /// CreateTime first. The tests here use &lt;&gt; 1, so any IsDeleted value other than 1
        /// counts as live. NULL on a joined table still fails the comparison, so such a contact is
        /// dropped.
        /// </summary>
        public static List<CLinkMan> GetLinkmanNoTags()
        {
            List<CLinkMan> linkManList = new List<CLinkMan>();
            my_odbc myodbc = null;
            try
            {
                myodbc = new my_odbc(pmSys.Connectstring);
                // Overwritten by my_odbc_find before the loop reads it.
                int resInt = -1;

                // T_Notes is joined but none of its columns are read. A contact comes back once,
                // however many notes it has.
                resInt = myodbc.my_odbc_find("select * from T_Linkman left join T_Phone on  T_Linkman.ID = T_Phone.ID left join  T_Address on T_Linkman.ID = T_Address.ID left join T_Internet on T_Linkman.ID = T_Internet.ID " +
                " left join (select distinct RelatedID from T_Notes) T_Notes on  T_Linkman.ID = T_Notes.RelatedID " +
                 "where T_Linkman.id not in (select RelatedID from T_LabelLinkmanRelation where IsDeleted <> '1' ) and T_Linkman.IsDeleted <> 1  and  T_Phone.IsDeleted <> 1 and T_Address.IsDeleted <> 1 and  T_Internet.IsDeleted <> 1 order by CreateTime desc");

                // Same row walk as GetAllLinkMan: read while positive, then advance one row.
                while (resInt > 0)
                {
                    CLinkMan linkManTemp = new CLinkMan();

                    myodbc.my_odbc_result("ID", out linkManTemp.Id);
                    myodbc.my_odbc_result("FirstName", out linkManTemp.surName);
                    myodbc.my_odbc_result("LastName", out linkManTemp.name);
                    myodbc.my_odbc_result("Gender", out linkManTemp.gender);
                    myodbc.my_odbc_result("Unit", out linkManTemp.company);
                    myodbc.my_odbc_result("Department", out linkManTemp.department);
                    myodbc.my_odbc_result("Principalship", out linkManTemp.duty);
                    myodbc.my_odbc_result("CreateTime", out linkManTemp.creatTime);
                    myodbc.my_odbc_result("LastModifyTime", out linkManTemp.modifyTime);
                    myodbc.my_odbc_result("Alias", out linkManTemp.description);
                    myodbc.my_odbc_result("PYM", out linkManTemp.PYM);
                    myodbc.my_odbc_result("FullPYM", out linkManTemp.Full_PYM);
                    myodbc.my_odbc_result("Birthday", out linkManTemp.birthday);
                    myodbc.my_odbc_result("Phone2", out linkManTemp.phone.p_Assistant);
                    myodbc.my_odbc_result("Phone3", out linkManTemp.phone.p_Business);
                    myodbc.my_odbc_result("Phone5", out linkManTemp.phone.f_Business_Fax);
                    myodbc.my_odbc_result("Phone4", out linkManTemp.phone.p_Business_Secd);
                    myodbc.my_odbc_result("Phone6", out linkManTemp.phone.p_CarPhone);
                    myodbc.my_odbc_result("Phone0", out linkManTemp.phone.p_CompanyPhone);
                    myodbc.my_odbc_result("Phone10", out linkManTemp.phone.f_OtherFax);
                    myodbc.my_odbc_result("Phone9", out linkManTemp.phone.p_OtherPhone);
                    myodbc.my_odbc_result("Phone1", out linkManTemp.phone.p_Residential);
                    myodbc.my_odbc_result("Phone8", out linkManTemp.phone.f_Residential_Fax);
                    myodbc.my_odbc_result("Phone7", out linkManTemp.phone.p_Residential_Secd);
                    myodbc.my_odbc_result("Address1", out linkManTemp.address.CompanyAddress);
                    myodbc.my_odbc_result("Address0", out linkManTemp.address.HomeAddress);
                    myodbc.my_odbc_result("Address2", out linkManTemp.address.OtherAddress);
                    myodbc.my_odbc_result("Address3", out linkManTemp.address.OtherAddress2);
                    myodbc.my_odbc_result("EMail1", out linkManTemp.email.Email_First);
                    myodbc.my_odbc_result("EMail1Alias", out linkManTemp.email.EmailAppear_First);
                    myodbc.my_odbc_result("EMail2", out linkManTemp.email.Email_Second);
                    myodbc.my_odbc_result("EMail2Alias", out linkManTemp.email.EmailAppear_Second);
                    myodbc.my_odbc_result("EMail3", out linkManTemp.email.Email_Third);
                    myodbc.my_odbc_result("EMail3Alias", out linkManTemp.email.EmailAppear_Third);
                    myodbc.my_odbc_result("WWW", out linkManTemp.email.NetworkAddress);
                    myodbc.my_odbc_result("IM", out linkManTemp.email.IMAddress);

                    // Filled the same way as in GetAllLinkMan, through one GetLabelByContactID
                    // query per contact.
                    linkManTemp.labelList = GetLabelByContactID(linkManTemp.ID);

                    linkManList.Add(linkManTemp);
                    resInt = myodbc.my_odbc_nextrows(1);

                }
            }
            catch
            {
                // Rethrows unchanged once the finally block has disconnected.
                throw;
            }
            finally
            {
                myodbc.my_odbc_disconnect();
            }

            return linkManList;
        }

        /// <summary>
        /// Loads all live contacts ordered by PYM ascending, without labels. Each joined IsDeleted
        /// test also accepts NULL, so a contact with no T_Phone, T_Address or T_Internet row is
        /// still returned.
        /// </summary>
        public static List<CLinkMan> GetAllSimpleLinkMan()
        {
            List<CLinkMan> linkManList = new List<CLinkMan>();
            my_odbc myodbc = null;
            try
            {
                // Created inside the try. If construction throws, myodbc stays null when the
                // finally block runs.
                myodbc = new my_odbc(pmSys.Connectstring);
                int resInt = -1;

                resInt = myodbc.my_odbc_find("select * from T_Linkman left join T_Phone on  T_Linkman.ID = T_Phone.ID left join  T_Address on T_Linkman.ID = T_Address.ID left join T_Internet on T_Linkman.ID = T_Internet.ID " +
                 "where T_Linkman.IsDeleted = 0  and (T_Phone.IsDeleted = 0 or T_Phone.IsDeleted is null) and (T_Address.IsDeleted = 0 or T_Address.IsDeleted is null) and  (T_Internet.IsDeleted = 0 or T_Internet.IsDeleted is null) order by T_Linkman.PYM asc");

                // Reads while the value from my_odbc_find or my_odbc_nextrows is positive.
                while (resInt > 0)
                {
                    CLinkMan linkManTemp = new CLinkMan();
                    myodbc.my_odbc_result("ID", out linkManTemp.Id);
                    myodbc.my_odbc_result("FirstName", out linkManTemp.surName);
                    myodbc.my_odbc_result("LastName", out linkManTemp.name);
                    myodbc.my_odbc_result("Gender", out linkManTemp.gender);
                    myodbc.my_odbc_result("Unit", out linkManTemp.company);
                    myodbc.my_odbc_result("Department", out linkManTemp.department);
                    myodbc.my_odbc_result("Principalship", out linkManTemp.duty);
                    myodbc.my_odbc_result("CreateTime", out linkManTemp.creatTime);
                    myodbc.my_odbc_result("LastModifyTime", out linkManTemp.modifyTime);
                    myodbc.my_odbc_result("Alias", out linkManTemp.description);
                    myodbc.my_odbc_result("PYM", out linkManTemp.PYM);
                    myodbc.my_odbc_result("FullPYM", out linkManTemp.Full_PYM);
                    myodbc.my_odbc_result("Birthday", out linkManTemp.birthday);
                    myodbc.my_odbc_result("Phone2", out linkManTemp.phone.p_Assistant);
                    myodbc.my_odbc_result("Phone3", out linkManTemp.phone.p_Business);
                    myodbc.my_odbc_result("Phone5", out linkManTemp.phone.f_Business_Fax);
                    myodbc.my_odbc_result("Phone4", out linkManTemp.phone.p_Business_Secd);
                    myodbc.my_odbc_result("Phone6", out linkManTemp.phone.p_CarPhone);
                    myodbc.my_odbc_result("Phone0", out linkManTemp.phone.p_CompanyPhone);
                    myodbc.my_odbc_result("Phone10", out linkManTemp.phone.f_OtherFax);
                    myodbc.my_odbc_result("Phone9", out linkManTemp.phone.p_OtherPhone);
                    myodbc.my_odbc_result("Phone1", out linkManTemp.phone.p_Residential);
                    myodbc.my_odbc_result("Phone8", out linkManTemp.phone.f_Residential_Fax);
                    myodbc.my_odbc_result("Phone7", out linkManTemp.phone.p_Residential_Secd);
                    myodbc.my_odbc_result("Address1", out linkManTemp.address.CompanyAddress);
                    myodbc.my_odbc_result("Address0", out linkManTemp.address.HomeAddress);
                    myodbc.my_odbc_result("Address2", out linkManTemp.address.OtherAddress);
                    myodbc.my_odbc_result("Address3", out linkManTemp.address.OtherAddress2);
                    myodbc.my_odbc_result("EMail1", out linkManTemp.email.Email_First);
                    myodbc.my_odbc_result("EMail1Alias", out linkManTemp.email.EmailAppear_First);
                    myodbc.my_odbc_result("EMail2", out linkManTemp.email.Email_Second);
                    myodbc.my_odbc_result("EMail2Alias", out linkManTemp.email.EmailAppear_Second);
                    myodbc.my_odbc_result("EMail3", out linkManTemp.email.Email_Third);
                    myodbc.my_odbc_result("EMail3Alias", out linkManTemp.email.EmailAppear_Third);
                    myodbc.my_odbc_result("WWW", out linkManTemp.email.NetworkAddress);
                    myodbc.my_odbc_result("IM", out linkManTemp.email.IMAddress);
                    
                    // No label lookup happens here, so labelList stays as the CLinkMan constructor
                    // leaves it, and the whole list costs one query.
                    linkManList.Add(linkManTemp);
                    resInt = myodbc.my_odbc_nextrows(1);

                }
            }
            catch
            {
                // Rethrows unchanged after the finally block disconnects.
                throw;
            }
            finally
            {
                myodbc.my_odbc_disconnect();
            }

            return linkManList;
        }

        /// <summary>
        /// Returns the live labels linked to one contact: labels with IsDeleted = 0 whose ID
        /// appears in a relation row for that contact that also has IsDeleted = 0. Any exception is
        /// swallowed, so a failure returns an empty list or the labels read so far. Callers cannot
        /// tell that apart from a contact that simply has fewer labels.
        /// </summary>
        public static List<CContactLabel> GetLabelByContactID(string contactID)
        {
            List<CContactLabel> clList = new List<CContactLabel>();
            CContactLabel cl = new CContactLabel();
            my_odbc myodbc = null;
            try
            {
                myodbc = new my_odbc(pmSys.Connectstring);
                int resInt = -1;
                // The contact ID is escaped and placed in quotes, so it is compared as text
                // against RelatedID.
                resInt=myodbc.my_odbc_find("select * from T_Label where ID in (select LabelID from T_LabelLinkmanRelation where RelatedID ='" + EscapeSql(contactID) + "' and IsDeleted=0) and T_Label.IsDeleted=0");
                while (resInt > 0)
                {
                    // A new CContactLabel is created for each row before it is added to the list.
                    cl = new CContactLabel();
                    myodbc.my_odbc_result("ID", out cl.Id);
                    myodbc.my_odbc_result("Name", out cl.name);
                    clList.Add(cl);
                    resInt = myodbc.my_odbc_nextrows(1);
                }
            }
            catch { }
            finally
            {
                // The null check covers a my_odbc constructor that throws before myodbc is
                // assigned.
                if (myodbc != null)
                    myodbc.my_odbc_disconnect();
            }
          
            // Returned even after a swallowed error, holding whatever rows were added before it.
            return clList;
        }

        /// <summary>
        /// Returns every live label whose LabelType and HostType are both '1'. There is no order
        /// by, so the order is whatever the database yields. Errors are swallowed here just as in
        /// GetLabelByContactID, leaving an empty or partial list.
        /// </summary>
        public static List<CContactLabel> GetAllContactLabel()
        {
            List<CContactLabel> clList = new List<CContactLabel>();
            CContactLabel cl = new CContactLabel();
            my_odbc myodbc = null;
            try
            {
                myodbc = new my_odbc(pmSys.Connectstring);
                int resInt = -1;

                resInt = myodbc.my_odbc_find("select * from T_Label where LabelType ='1' and HostType = '1' and T_Label.IsDeleted=0");


                // One CContactLabel per row, with only ID and Name read.
                while (resInt > 0)
                {
                    cl = new CContactLabel();
                    myodbc.my_odbc_result("ID", out cl.Id);
                    myodbc.my_odbc_result("Name", out cl.name);
                    clList.Add(cl);
                    resInt = myodbc.my_odbc_nextrows(1);
                }
            }
            catch { }
            finally
            {
                // Skips disconnecting when the constructor itself failed.
                if (myodbc != null)
                    myodbc.my_odbc_disconnect();
            }

            return clList;
        }

        /// <summary>
        /// Loads live members of one label, given its ID, ordered by PYM ascending and with their
        /// labels. A contact qualifies through a relation row to that label with IsDeleted '0'.
        /// Missing phone, address or internet rows are tolerated through the IS NULL branches.
        /// </summary>
        public static List<CLinkMan> GetLinkmanByGroupID(string groupId)
        {
            List<CLinkMan> linkManList = new List<CLinkMan>();
            my_odbc myodbc = null;
            try
            {
                myodbc = new my_odbc(pmSys.Connectstring);
                int resInt = -1;
                
                // The label ID is escaped and quoted inside the subquery on
                // T_LabelLinkmanRelation.
                resInt = myodbc.my_odbc_find("select * from T_Linkman left join T_Phone on  T_Linkman.ID = T_Phone.ID left join  T_Address on T_Linkman.ID = T_Address.ID left join T_Internet on T_Linkman.ID = T_Internet.ID " +
                "where T_Linkman.ID in (select RelatedID from T_LabelLinkmanRelation where LabelID ='" + EscapeSql(groupId) + "' and T_LabelLinkmanRelation.IsDeleted='0' ) and T_Linkman.IsDeleted = 0   and (T_Phone.IsDeleted = 0 or T_Phone.IsDeleted is null) and (T_Address.IsDeleted = 0 or T_Address.IsDeleted is null) and  (T_Internet.IsDeleted = 0 or T_Internet.IsDeleted is null) order by T_Linkman.PYM asc");

                while (resInt > 0)
                {
                    CLinkMan linkManTemp = new CLinkMan();



                    myodbc.my_odbc_result("ID", out linkManTemp.Id);
                    myodbc.my_odbc_result("FirstName", out linkManTemp.surName);
                    myodbc.my_odbc_result("LastName", out linkManTemp.name);
                    myodbc.my_odbc_result("Gender", out linkManTemp.gender);
                    myodbc.my_odbc_result("Unit", out linkManTemp.company);
                    myodbc.my_odbc_result("Department", out linkManTemp.department);
                    myodbc.my_odbc_result("Principalship", out linkManTemp.duty);
                    myodbc.my_odbc_result("CreateTime", out linkManTemp.creatTime);
                    myodbc.my_odbc_result("LastModifyTime", out linkManTemp.modifyTime);
                    myodbc.my_odbc_result("Alias", out linkManTemp.description);
                    myodbc.my_odbc_result("PYM", out linkManTemp.PYM);
                    myodbc.my_odbc_result("FullPYM", out linkManTemp.Full_PYM);
                    myodbc.my_odbc_result("Birthday", out linkManTemp.birthday);
                    myodbc.my_odbc_result("Phone2", out linkManTemp.phone.p_Assistant);
                    myodbc.my_odbc_result("Phone3", out linkManTemp.phone.p_Business);
                    myodbc.my_odbc_result("Phone5", out linkManTemp.phone.f_Business_Fax);
                    myodbc.my_odbc_result("Phone4", out linkManTemp.phone.p_Business_Secd);
                    myodbc.my_odbc_result("Phone6", out linkManTemp.phone.p_CarPhone);
                    myodbc.my_odbc_result("Phone0", out linkManTemp.phone.p_CompanyPhone);
                    myodbc.my_odbc_result("Phone10", out linkManTemp.phone.f_OtherFax);
                    myodbc.my_odbc_result("Phone9", out linkManTemp.phone.p_OtherPhone);
                    myodbc.my_odbc_result("Phone1", out linkManTemp.phone.p_Residential);
                    myodbc.my_odbc_result("Phone8", out linkManTemp.phone.f_Residential_Fax);
                    myodbc.my_odbc_result("Phone7", out linkManTemp.phone.p_Residential_Secd);
                    myodbc.my_odbc_result("Address1", out linkManTemp.address.CompanyAddress);
                    myodbc.my_odbc_result("Address0", out linkManTemp.address.HomeAddress);
                    myodbc.my_odbc_result("Address2", out linkManTemp.address.OtherAddress);
                    myodbc.my_odbc_result("Address3", out linkManTemp.address.OtherAddress2);
                    myodbc.my_odbc_result("EMail1", out linkManTemp.email.Email_First);
                    myodbc.my_odbc_result("EMail1Alias", out linkManTemp.email.EmailAppear_First);
                    myodbc.my_odbc_result("EMail2", out linkManTemp.email.Email_Second);
                    myodbc.my_odbc_result("EMail2Alias", out linkManTemp.email.EmailAppear_Second);
                    myodbc.my_odbc_result("EMail3", out linkManTemp.email.Email_Third);
                    myodbc.my_odbc_result("EMail3Alias", out linkManTemp.email.EmailAppear_Third);
                    myodbc.my_odbc_result("WWW", out linkManTemp.email.NetworkAddress);
                    myodbc.my_odbc_result("IM", out linkManTemp.email.IMAddress);

                    // Each member gets all of its labels, not only the one searched for.
                    linkManTemp.labelList=GetLabelByContactID(linkManTemp.ID);

                    linkManList.Add(linkManTemp);
                    resInt = myodbc.my_odbc_nextrows(1);

                }
            }
            catch
            {
                // Rethrows unchanged after the finally block disconnects.
                throw;
            }
            finally
            {
                myodbc.my_odbc_disconnect();
            }

            return linkManList;
        }

        /// <summary>
        /// Matches on the group name, not the ID. If several labels share the name, members of all
        /// of them are returned. Only link rows and label rows with IsDeleted = 0 are followed
        /// here.
        /// </summary>
        public static List<CLinkMan> GetLinkmanByGroupName(string groupName)
        {
            List<CLinkMan> linkManList = new List<CLinkMan>();
            my_odbc myodbc = null;
            try
            {
                myodbc = new my_odbc(pmSys.Connectstring);
                int resInt = -1;
              
                // Unlike GetLinkmanByGroupID, the joined IsDeleted tests here have no IS NULL
                // branch, so members without a T_Phone, T_Address or T_Internet row are dropped.
                // The order is newest CreateTime first, not PYM.
                resInt = myodbc.my_odbc_find("select * from T_Linkman left join T_Phone on  T_Linkman.ID = T_Phone.ID left join  T_Address on T_Linkman.ID = T_Address.ID left join T_Internet on T_Linkman.ID = T_Internet.ID " +
                "where T_Linkman.ID in (select RelatedID from T_LabelLinkmanRelation where IsDeleted=0 and LabelID in (select ID from T_Label where Name ='" + EscapeSql(groupName) + "' and IsDeleted=0 )) and T_Linkman.IsDeleted = 0  and  T_Phone.IsDeleted = 0 and T_Address.IsDeleted = 0 and  T_Internet.IsDeleted = 0 order by CreateTime desc");

                while (resInt > 0)
                {
                    CLinkMan linkManTemp = new CLinkMan();

                    myodbc.my_odbc_result("ID", out linkManTemp.Id);
                    myodbc.my_odbc_result("FirstName", out linkManTemp.surName);
                    myodbc.my_odbc_result("LastName", out linkManTemp.name);
                    myodbc.my_odbc_result("Gender", out linkManTemp.gender);
                    myodbc.my_odbc_result("Unit", out linkManTemp.company);
                    myodbc.my_odbc_result("Department", out linkManTemp.department);
                    myodbc.my_odbc_result("Principalship", out linkManTemp.duty);
                    myodbc.my_odbc_result("CreateTime", out linkManTemp.creatTime);
                    myodbc.my_odbc_result("LastModifyTime", out linkManTemp.modifyTime);
                    myodbc.my_odbc_result("Alias", out linkManTemp.description);
                    myodbc.my_odbc_result("PYM", out linkManTemp.PYM);
                    myodbc.my_odbc_result("FullPYM", out linkManTemp.Full_PYM);
                    myodbc.my_odbc_result("Birthday", out linkManTemp.birthday);
                    myodbc.my_odbc_result("Phone2", out linkManTemp.phone.p_Assistant);
                    myodbc.my_odbc_result("Phone3", out linkManTemp.phone.p_Business);
                    myodbc.my_odbc_result("Phone5", out linkManTemp.phone.f_Business_Fax);
                    myodbc.my_odbc_result("Phone4", out linkManTemp.phone.p_Business_Secd);
                    myodbc.my_odbc_result("Phone6", out linkManTemp.phone.p_CarPhone);
                    myodbc.my_odbc_result("Phone0", out linkManTemp.phone.p_CompanyPhone);
                    myodbc.my_odbc_result("Phone10", out linkManTemp.phone.f_OtherFax);
                    myodbc.my_odbc_result("Phone9", out linkManTemp.phone.p_OtherPhone);
                    myodbc.my_odbc_result("Phone1", out linkManTemp.phone.p_Residential);
                    myodbc.my_odbc_result("Phone8", out linkManTemp.phone.f_Residential_Fax);
                    myodbc.my_odbc_result("Phone7", out linkManTemp.phone.p_Residential_Secd);
                    myodbc.my_odbc_result("Address1", out linkManTemp.address.CompanyAddress);
                    myodbc.my_odbc_result("Address0", out linkManTemp.address.HomeAddress);
                    myodbc.my_odbc_result("Address2", out linkManTemp.address.OtherAddress);
                    myodbc.my_odbc_result("Address3", out linkManTemp.address.OtherAddress2);
                    myodbc.my_odbc_result("EMail1", out linkManTemp.email.Email_First);
                    myodbc.my_odbc_result("EMail1Alias", out linkManTemp.email.EmailAppear_First);
                    myodbc.my_odbc_result("EMail2", out linkManTemp.email.Email_Second);
                    myodbc.my_odbc_result("EMail2Alias", out linkManTemp.email.EmailAppear_Second);
                    myodbc.my_odbc_result("EMail3", out linkManTemp.email.Email_Third);
                    myodbc.my_odbc_result("EMail3Alias", out linkManTemp.email.EmailAppear_Third);
                    myodbc.my_odbc_result("WWW", out linkManTemp.email.NetworkAddress);
                    myodbc.my_odbc_result("IM", out linkManTemp.email.IMAddress);

                    // A member of a label with this name also receives its labels with other
                    // names.
                    linkManTemp.labelList=GetLabelByContactID(linkManTemp.ID);

                    linkManList.Add(linkManTemp);
                    resInt = myodbc.my_odbc_nextrows(1);

                }
            }
            catch
            {
                throw;
            }
            finally
            {
                myodbc.my_odbc_disconnect();
            }

            return linkManList;
        }

         /// <summary>
         /// 获取联系人详细信息
         /// </summary>
         /// <param name="LinkmanID"></param>
         /// <returns></returns>
        public static LinkMan GetLinkManInfo(string LinkmanID)
        {
            // Fills a LinkMan, not a CLinkMan, for one contact ID. Query errors are logged and
            // swallowed, so an unknown ID, a contact without live phone, address and internet
            // rows, or a failed query all return a LinkMan holding only what its constructor set,
            // plus the tag lists.
            LinkMan linkman = new LinkMan();

            // Created outside the try, so an exception from the constructor reaches the caller
            // instead of being logged.
            my_odbc myodbc = new my_odbc(pmSys.Connectstring);
            int resInt = -1;
            try
            {
                resInt = myodbc.my_odbc_find(
                    "select * from T_Linkman left join T_Phone on  T_Linkman.ID = T_Phone.ID left join  T_Address on T_Linkman.ID = T_Address.ID left join T_Internet on T_Linkman.ID = T_Internet.ID "
                    + "where T_Linkman.ID='" + EscapeSql(LinkmanID) + "' and  T_Linkman.IsDeleted = 0  and  T_Phone.IsDeleted = 0 and T_Address.IsDeleted = 0 and  T_Internet.IsDeleted = 0");

                // Only the first row is read. Gender is not copied into the LinkMan here.
                if (resInt > 0)
                {
                    myodbc.my_odbc_result("ID", out linkman.Id);
                    myodbc.my_odbc_result("FirstName", out linkman.surName);
                    myodbc.my_odbc_result("LastName", out linkman.name);
                    myodbc.my_odbc_result("Unit", out linkman.Company);
                    myodbc.my_odbc_result("Department", out linkman.Department);
                    myodbc.my_odbc_result("Principalship", out linkman.Duty);
                    myodbc.my_odbc_result("CreateTime", out linkman.CreatTime);
                    myodbc.my_odbc_result("LastModifyTime", out linkman.ModifyTime);
                    myodbc.my_odbc_result("Alias", out linkman.Description);
                    myodbc.my_odbc_result("PYM", out linkman.PYM);
                    myodbc.my_odbc_result("FullPYM", out linkman.Full_PYM);
                    myodbc.my_odbc_result("Birthday", out linkman.birthday);
                    myodbc.my_odbc_result("Phone2", out linkman.Phone.p_Assistant);
                    myodbc.my_odbc_result("Phone3", out linkman.Phone.p_Business);
                    myodbc.my_odbc_result("Phone5", out linkman.Phone.f_Business_Fax);
                    myodbc.my_odbc_result("Phone4", out linkman.Phone.p_Business_Secd);
                    myodbc.my_odbc_result("Phone6", out linkman.Phone.p_CarPhone);
                    myodbc.my_odbc_result("Phone0", out linkman.Phone.p_CompanyPhone);
                    myodbc.my_odbc_result("Phone10", out linkman.Phone.f_OtherFax);
                    myodbc.my_odbc_result("Phone9", out linkman.Phone.p_OtherPhone);
                    myodbc.my_odbc_result("Phone1", out linkman.Phone.p_Residential);
                    myodbc.my_odbc_result("Phone8", out linkman.Phone.f_Residential_Fax);
                    myodbc.my_odbc_result("Phone7", out linkman.Phone.p_Residential_Secd);
                    myodbc.my_odbc_result("Address1", out linkman.Address.CompanyAddress);
                    myodbc.my_odbc_result("Address0", out linkman.Address.HomeAddress);
                    myodbc.my_odbc_result("Address2", out linkman.Address.OtherAddress);
                    myodbc.my_odbc_result("Address3", out linkman.Address.OtherAddress2);
                    myodbc.my_odbc_result("EMail1", out linkman.Email.Email_First);
                    myodbc.my_odbc_result("EMail1Alias", out linkman.Email.EmailAppear_First);
                    myodbc.my_odbc_result("EMail2", out linkman.Email.Email_Second);
                    myodbc.my_odbc_result("EMail2Alias", out linkman.Email.EmailAppear_Second);
                    myodbc.my_odbc_result("EMail3", out linkman.Email.Email_Third);
                    myodbc.my_odbc_result("EMail3Alias", out linkman.Email.EmailAppear_Third);
                    myodbc.my_odbc_result("WWW", out linkman.Email.NetworkAddress);
                    myodbc.my_odbc_result("IM", out linkman.Email.IMAddress);
                }
            }
            catch (Exception e)
            {
                // Logged with the class and method names. The method then carries on to the tag
                // lookup below.
                CommonLogger.Logger.ERROR("ContactManager", "GetLinkManInfo", e.ToString(), "");
            }
            finally
            {
                // Runs before the tag lookup, so that lookup does not share this connection.
                if (myodbc != null)
                    myodbc.my_odbc_disconnect();
            }
            // Runs after disconnecting and outside the try, using linkman.Id as read above. When
            // no row matched, Id is whatever LinkMan starts with. Any exception from this call is
            // not caught here.
            DBQuery.GetTagsByType("1", "1", out linkman.AllContactTagItems, out linkman.SelectedContactTagItems, linkman.Id);

            return linkman;
        }

        /// <summary>
        /// 通过电话查询联系人
        /// </summary>
        public static int QuerySimpleInfoByEndWithPhone(string phoneNumber, out IList<string> manIDs, out IList<string> names, out IList<string> addresses, out IList<string> companies)
        {
            // Finds contacts whose phone columns end with phoneNumber. With 5678 the pattern is
            // LIKE '%5678', which matches 01012345678 but not 56781. The four lists are filled in
            // step, so index i in each belongs to the same row, and the return is the number of
            // rows read. Because T_Phone is inner-joined, contacts with no phone row never match.
            manIDs = new List<string>();
            names = new List<string>();
            addresses = new List<string>();
            companies = new List<string>();
            int iCount = 0;

            my_odbc myODbc = null;

            try
            {
                myODbc = new my_odbc(pmSys.Connectstring);

                // This overload has no IS NULL branch: NULL fails IsDeleted = 0, so a contact
                // without a live T_Address row cannot match. The {0} placeholder is reused, so the
                // escaped number is tested against each of Phone0 to Phone10.
                string findStr = string.Format("where T_Linkman.IsDeleted = 0 and T_Phone.IsDeleted = 0 and T_Address.IsDeleted = 0 and" +
                    " ( T_Phone.Phone0 like '%{0}' or T_Phone.Phone1 like '%{0}' or T_Phone.Phone2 like '%{0}' or T_Phone.Phone3 like '%{0}' or T_Phone.Phone4 like '%{0}' or" +
                    " T_Phone.Phone5 like '%{0}' or T_Phone.Phone6 like '%{0}' or T_Phone.Phone7 like '%{0}' or T_Phone.Phone8 like '%{0}' or T_Phone.Phone9 like '%{0}' or" +
                    " T_Phone.Phone10 like '%{0}' )", EscapeSql(phoneNumber));

                // Only four columns are selected, and these are the only names read back below.
                string sqlString = "select T_Linkman.LastName, T_Linkman.Unit, T_Linkman.ID, T_Address.Address0 from T_Linkman" +
                    " inner join T_Phone on T_Linkman.ID = T_Phone.ID" +
                    " left join T_Address on T_Linkman.ID = T_Address.ID " + findStr;

                // The return value drives the loop in the same way as in the list loaders.
                int findCnt = myODbc.my_odbc_find(sqlString);
                // Every matching row is collected. On an error the lists may still hold the rows
                // read so far while 0 is returned.
                while (findCnt > 0)
                {
                    string manID, name, address, company;
                    myODbc.my_odbc_result("ID", out manID);
                    myODbc.my_odbc_result("Address0", out address);
                    myODbc.my_odbc_result("LastName", out name);
                    myODbc.my_odbc_result("Unit", out company);

                    manIDs.Add(manID);
                    names.Add(name);
                    addresses.Add(address);
                    companies.Add(company);

                    // When the loop ends normally, iCount equals the Count of each of the four
                    // lists.
                    iCount++;

                    findCnt = myODbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                iCount = 0;
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                // The null check guards against the my_odbc constructor throwing.
                if (myODbc != null)
                    myODbc.my_odbc_disconnect();
            }

            return iCount;
        }

        /// <summary>
        /// 通过电话查询联系人
        /// </summary>
        public static int QuerySimpleInfoByEndWithPhone(string phoneNumber, out IList<string> manIDs, out IList<string> names, out IList<string> addresses, out IList<string> companies, out IList<string> departments, out IList<string> birthdays)
        {
            // Same suffix search as the four-list overload, also returning department and
            // birthday. Here the phone and address IsDeleted tests accept NULL, so a contact
            // without an address row can still match.
            manIDs = new List<string>();
            names = new List<string>();
            addresses = new List<string>();
            companies = new List<string>();
            departments = new List<string>();
            birthdays = new List<string>();            
            int iCount = 0;

            my_odbc myODbc = null;

            try
            {
                myODbc = new my_odbc(pmSys.Connectstring);

                string findStr = string.Format("where T_Linkman.IsDeleted = 0 and (T_Phone.IsDeleted = 0 or T_Phone.IsDeleted is null) and (T_Address.IsDeleted=0 or T_Address.IsDeleted is null) and" +
                    " ( T_Phone.Phone0 like '%{0}' or T_Phone.Phone1 like '%{0}' or T_Phone.Phone2 like '%{0}' or T_Phone.Phone3 like '%{0}' or T_Phone.Phone4 like '%{0}' or" +
                    " T_Phone.Phone5 like '%{0}' or T_Phone.Phone6 like '%{0}' or T_Phone.Phone7 like '%{0}' or T_Phone.Phone8 like '%{0}' or T_Phone.Phone9 like '%{0}' or" +
                    " T_Phone.Phone10 like '%{0}' )", EscapeSql(phoneNumber));

                // The selected columns are the only ones read below, in the same index-aligned
                // way.
                string sqlString = "select T_Linkman.LastName, T_Linkman.Unit,t_Linkman.department, t_Linkman.birthday, T_Linkman.ID, T_Address.Address0 from T_Linkman" +
                    " inner join T_Phone on T_Linkman.ID = T_Phone.ID" +
                    " left join T_Address on T_Linkman.ID = T_Address.ID " + findStr;               

                int findCnt = myODbc.my_odbc_find(sqlString);
                while (findCnt > 0)
                {
                    string manID, name, address, company, department, birthday;
                    myODbc.my_odbc_result("ID", out manID);
                    myODbc.my_odbc_result("Address0", out address);
                    myODbc.my_odbc_result("LastName", out name);
                    myODbc.my_odbc_result("Unit", out company);
                    // The department and birthday column names are written in lower case, both
                    // here and in the select list.
                    myODbc.my_odbc_result("department", out department);
                    myODbc.my_odbc_result("birthday", out birthday);

                    manIDs.Add(manID);
                    names.Add(name);
                    addresses.Add(address);
                    companies.Add(company);
                    departments.Add(department);
                    birthdays.Add(birthday);

                    // Kept equal to each list's Count unless an exception resets it.
                    iCount++;

                    findCnt = myODbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                // The count becomes 0, but the six lists are not cleared and may still hold rows
                // read before the error.
                iCount = 0;
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (myODbc != null)
                    myODbc.my_odbc_disconnect();
            }

            return iCount;
        }

        /// <summary>
        /// 通过电话查询联系人
        /// </summary>
        public static bool QuerySimpleInfoByPhone(string phoneNumber, out string manID, out string name, out string address, out string company)
        {
            // Exact-match lookup of one contact by phone. No % is added, so LIKE acts as equality
            // unless phoneNumber itself holds % or _. All four outputs start as null and stay null
            // when nothing matches or the query fails. The return tells whether a row was read.
            bool bSucceed = false;
            manID = name = address = company = null;

            my_odbc myODbc = null;

            try
            {
                myODbc = new my_odbc(pmSys.Connectstring);
                
                string findStr = string.Format("where T_Linkman.IsDeleted = 0 and (T_Phone.IsDeleted = 0 or T_Phone.IsDeleted is null) and (T_Address.IsDeleted=0 or T_Address.IsDeleted is null) and" +
                    " ( T_Phone.Phone0 like '{0}' or T_Phone.Phone1 like '{0}' or T_Phone.Phone2 like '{0}' or T_Phone.Phone3 like '{0}' or T_Phone.Phone4 like '{0}' or" +
                    " T_Phone.Phone5 like '{0}' or T_Phone.Phone6 like '{0}' or T_Phone.Phone7 like '{0}' or T_Phone.Phone8 like '{0}' or T_Phone.Phone9 like '{0}' or" +
                    " T_Phone.Phone10 like '{0}' )", EscapeSql(phoneNumber));

                string sqlString = "select T_Linkman.LastName, T_Linkman.ID, T_Linkman.Unit, T_Address.Address0 from T_Linkman" +
                    " inner join T_Phone on T_Linkman.ID = T_Phone.ID" +
                    " left join T_Address on T_Linkman.ID = T_Address.ID " + findStr;

                int findCnt = myODbc.my_odbc_find(sqlString);
                // Only the first row is used. The query has no order by, so when several contacts
                // match, which one is chosen is up to the database.
                if (findCnt > 0)
                {
                    myODbc.my_odbc_result("ID", out manID);
                    myODbc.my_odbc_result("Address0", out address);
                    myODbc.my_odbc_result("LastName", out name);
                    myODbc.my_odbc_result("Unit", out company);

                    bSucceed = true;
                }
            }
            catch (Exception ex)
            {
                // Outputs assigned before the error keep their values even though false is
                // returned.
                bSucceed = false;
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (myODbc != null)
                    myODbc.my_odbc_disconnect();
            }

            return bSucceed;
        }

        /// <summary>
        /// 通过电话查询联系人
        /// </summary>
        public static bool QuerySimpleInfoByPhone(string phoneNumber, out string manID, out string name, out string address, out string company, out string department, out string birthday)
        {
            // Same as the four-output overload, also returning Department and Birthday of the
            // first match. All six outputs are null when false is returned without an exception.
            bool bSucceed = false;
            manID = name = address = company = department = birthday = null;

            my_odbc myODbc = null;

            try
            {
                myODbc = new my_odbc(pmSys.Connectstring);

                string findStr = string.Format("where T_Linkman.IsDeleted = 0 and (T_Phone.IsDeleted = 0 or T_Phone.IsDeleted is null) and (T_Address.IsDeleted=0 or T_Address.IsDeleted is null) and" +
                    " ( T_Phone.Phone0 like '{0}' or T_Phone.Phone1 like '{0}' or T_Phone.Phone2 like '{0}' or T_Phone.Phone3 like '{0}' or T_Phone.Phone4 like '{0}' or" +
                    " T_Phone.Phone5 like '{0}' or T_Phone.Phone6 like '{0}' or T_Phone.Phone7 like '{0}' or T_Phone.Phone8 like '{0}' or T_Phone.Phone9 like '{0}' or" +
                    " T_Phone.Phone10 like '{0}' )", EscapeSql(phoneNumber));

                string sqlString = "select T_Linkman.LastName, T_Linkman.ID, T_Linkman.Unit, T_Linkman.Department, T_Linkman.Birthday, T_Address.Address0 from T_Linkman" +
                    " inner join T_Phone on T_Linkman.ID = T_Phone.ID" +
                    " left join T_Address on T_Linkman.ID = T_Address.ID " + findStr;

                int findCnt = myODbc.my_odbc_find(sqlString);
                // Reads the first row only, with the same choice among several matches as the
                // four-output overload.
                if (findCnt > 0)
                {
                    myODbc.my_odbc_result("ID", out manID);
                    myODbc.my_odbc_result("Address0", out address);
                    myODbc.my_odbc_result("LastName", out name);
                    myODbc.my_odbc_result("Unit", out company);
                    myODbc.my_odbc_result("Department", out department);
                    myODbc.my_odbc_result("Birthday", out birthday);

                    bSucceed = true;
                }
            }
            catch (Exception ex)
            {
                bSucceed = false;
                CommonLogger.Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (myODbc != null)
                    myODbc.my_odbc_disconnect();
            }

            return bSucceed;
        }

        /// <summary>
        /// 通过电话获取联系人
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static sLinkMan GetLinkManFromPhone(string phone)
        {
            // Returns the live contact whose phone column exactly equals phone, choosing the most
            // recently created one when several match. Address and internet rows are not filtered
            // on IsDeleted here. With no match, or after a logged error, the sLinkMan comes back
            // as its constructor made it.
            my_odbc myodbc = null;
            sLinkMan item = new sLinkMan();

            try
            {
                myodbc = new my_odbc(pmSys.Connectstring);
                int resInt = -1;

                // Escaped once and reused in all eleven comparisons.
                string safePhone = EscapeSql(phone);

                // Uses equality, not LIKE, so % or _ in phone has no wildcard meaning. Each of
                // Phone0 to Phone10 is compared.
                resInt = myodbc.my_odbc_find("select * from T_Linkman left join T_Phone on  T_Linkman.ID = T_Phone.ID left join  T_Address on T_Linkman.ID = T_Address.ID left join T_Internet on T_Linkman.ID = T_Internet.ID " +
                    "where  (T_Phone.Phone0='" + safePhone + "' or T_Phone.Phone1='" + safePhone + "'or T_Phone.Phone2='" + safePhone + "'or T_Phone.Phone3='" + safePhone + "' or T_Phone.Phone4='" + safePhone + "'or T_Phone.Phone5='" + safePhone + "'or T_Phone.Phone6='" + safePhone + "'or T_Phone.Phone7='" + safePhone + "'or T_Phone.Phone8='" + safePhone + "'or T_Phone.Phone9='" + safePhone + "'or T_Phone.Phone10='" + safePhone + "')" +
                 "and T_Linkman.IsDeleted = 0  and  T_Phone.IsDeleted = 0 order by T_Linkman.CreateTime desc");

                // Only the top row of the CreateTime desc ordering is copied into item.
                if (resInt > 0)
                {                

                    myodbc.my_odbc_result("ID", out item.Id);
                    myodbc.my_odbc_result("FirstName", out item.surName);
                    myodbc.my_odbc_result("LastName", out item.name);
                    myodbc.my_odbc_result("Gender", out item.gender);
                    myodbc.my_odbc_result("Unit", out item.company);
                    myodbc.my_odbc_result("Department", out item.department);
                    myodbc.my_odbc_result("Principalship", out item.duty);
                    myodbc.my_odbc_result("CreateTime", out item.creatTime);
                    myodbc.my_odbc_result("LastModifyTime", out item.modifyTime);
                    myodbc.my_odbc_result("Alias", out item.description);
                    myodbc.my_odbc_result("PYM", out item.PYM);
                    myodbc.my_odbc_result("FullPYM", out item.Full_PYM);
                    myodbc.my_odbc_result("Birthday", out item.birthday);
                    myodbc.my_odbc_result("Phone2", out item.phone.p_Assistant);
                    myodbc.my_odbc_result("Phone3", out item.phone.p_Business);
                    myodbc.my_odbc_result("Phone5", out item.phone.f_Business_Fax);
                    myodbc.my_odbc_result("Phone4", out item.phone.p_Business_Secd);
                    myodbc.my_odbc_result("Phone6", out item.phone.p_CarPhone);
                    myodbc.my_odbc_result("Phone0", out item.phone.p_CompanyPhone);
                    myodbc.my_odbc_result("Phone10", out item.phone.f_OtherFax);
                    myodbc.my_odbc_result("Phone9", out item.phone.p_OtherPhone);
                    myodbc.my_odbc_result("Phone1", out item.phone.p_Residential);
                    myodbc.my_odbc_result("Phone8", out item.phone.f_Residential_Fax);
                    myodbc.my_odbc_result("Phone7", out item.phone.p_Residential_Secd);
                    myodbc.my_odbc_result("Address1", out item.address.CompanyAddress);
                    myodbc.my_odbc_result("Address0", out item.address.HomeAddress);
                    myodbc.my_odbc_result("Address2", out item.address.OtherAddress);
                    myodbc.my_odbc_result("Address3", out item.address.OtherAddress2);
                    myodbc.my_odbc_result("EMail1", out item.email.Email_First);
                    myodbc.my_odbc_result("EMail1Alias", out item.email.EmailAppear_First);
                    myodbc.my_odbc_result("EMail2", out item.email.Email_Second);
                    myodbc.my_odbc_result("EMail2Alias", out item.email.EmailAppear_Second);
                    myodbc.my_odbc_result("EMail3", out item.email.Email_Third);
                    myodbc.my_odbc_result("EMail3Alias", out item.email.EmailAppear_Third);
                    myodbc.my_odbc_result("WWW", out item.email.NetworkAddress);
                    myodbc.my_odbc_result("IM", out item.email.IMAddress);

                    resInt = myodbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception e)
            {
                // The error is logged and item is still returned, possibly partly filled.
                CommonLogger.Logger.ERROR(e.ToString());
            }
            finally
            {
                if (myodbc != null)
                    myodbc.my_odbc_disconnect();
            }

            return item;
        }

        /// <summary>
        /// 通过ID获取联系人
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static sLinkMan GetLinkManByID(string id)
        {
            // Looks up one live contact by ID. There is no try block, so an exception from my_odbc
            // reaches the caller and the disconnect below is skipped. Gender is not read.
            sLinkMan item = new sLinkMan();

            my_odbc myodbc = new my_odbc(pmSys.Connectstring);
            int resInt = -1;

            // Requires live rows in all four tables, since NULL fails each IsDeleted = 0 test.
            resInt = myodbc.my_odbc_find("select * from T_Linkman left join T_Phone on  T_Linkman.ID = T_Phone.ID left join  T_Address on T_Linkman.ID = T_Address.ID left join T_Internet on T_Linkman.ID = T_Internet.ID " +
                "where T_Linkman.ID='" + EscapeSql(id) + "' and T_Linkman.IsDeleted = 0  and  T_Phone.IsDeleted = 0 and T_Address.IsDeleted = 0 and  T_Internet.IsDeleted = 0");

            if (resInt > 0)
            {
                myodbc.my_odbc_result("FirstName", out item.surName);
                myodbc.my_odbc_result("LastName", out item.name);
                myodbc.my_odbc_result("Unit", out item.company);
                myodbc.my_odbc_result("Department", out item.department);
                myodbc.my_odbc_result("Principalship", out item.duty);
                myodbc.my_odbc_result("CreateTime", out item.creatTime);
                myodbc.my_odbc_result("LastModifyTime", out item.modifyTime);
                myodbc.my_odbc_result("Alias", out item.description);
                myodbc.my_odbc_result("PYM", out item.PYM);
                myodbc.my_odbc_result("FullPYM", out item.Full_PYM);
                myodbc.my_odbc_result("Birthday", out item.birthday);
                myodbc.my_odbc_result("Phone2", out item.phone.p_Assistant);
                myodbc.my_odbc_result("Phone3", out item.phone.p_Business);
                myodbc.my_odbc_result("Phone5", out item.phone.f_Business_Fax);
                myodbc.my_odbc_result("Phone4", out item.phone.p_Business_Secd);
                myodbc.my_odbc_result("Phone6", out item.phone.p_CarPhone);
                myodbc.my_odbc_result("Phone0", out item.phone.p_CompanyPhone);
                myodbc.my_odbc_result("Phone10", out item.phone.f_OtherFax);
                myodbc.my_odbc_result("Phone9", out item.phone.p_OtherPhone);
                myodbc.my_odbc_result("Phone1", out item.phone.p_Residential);
                myodbc.my_odbc_result("Phone8", out item.phone.f_Residential_Fax);
                myodbc.my_odbc_result("Phone7", out item.phone.p_Residential_Secd);
                myodbc.my_odbc_result("Address1", out item.address.CompanyAddress);
                myodbc.my_odbc_result("Address0", out item.address.HomeAddress);
                myodbc.my_odbc_result("Address2", out item.address.OtherAddress);
                myodbc.my_odbc_result("Address3", out item.address.OtherAddress2);
                myodbc.my_odbc_result("EMail1", out item.email.Email_First);
                myodbc.my_odbc_result("EMail1Alias", out item.email.EmailAppear_First);
                myodbc.my_odbc_result("EMail2", out item.email.Email_Second);
                myodbc.my_odbc_result("EMail2Alias", out item.email.EmailAppear_Second);
                myodbc.my_odbc_result("EMail3", out item.email.Email_Third);
                myodbc.my_odbc_result("EMail3Alias", out item.email.EmailAppear_Third);
                myodbc.my_odbc_result("WWW", out item.email.NetworkAddress);
                myodbc.my_odbc_result("IM", out item.email.IMAddress);
            }
            // Reached only when nothing above threw.
            myodbc.my_odbc_disconnect();

            // Id is set from the argument whether or not a row was found, so a non-matching ID
            // still returns an sLinkMan carrying that ID. Its other fields stay as constructed,
            // and the ID column is never read.
            item.Id = id;

            return item;
        }

        /// <summary>
        /// 修改联系人
        /// </summary>
        public static void UpdatesLinkMan(string linkmanID, string address, string name,string company,string department,string birthday)
        {
            // Updates the name, company, department, optional birthday, PYM fields and
            // LastModifyTime of one contact, then writes Address0. The address is updated in the
            // live T_Address row, or added as a new row when none exists. Nothing here catches
            // database errors.
            string safeID = EscapeSql(linkmanID);

            my_odbc myODbc = new my_odbc(pmSys.Connectstring);
            // Each write in this method follows the same order: my_odbc_set_new, then one
            // my_odbc_set per column, then my_odbc_update or my_odbc_addnew.
            myODbc.my_odbc_set_new();
            myODbc.my_odbc_set("LastName", name);
            myODbc.my_odbc_set("Unit", company);
            myODbc.my_odbc_set("department", department);
            try
            {
                DateTime dt = new DateTime();
                // The birthday column is written only when birthday parses. TryParse returns false
                // for null or text such as abc, and the stored birthday is then left unchanged. A
                // parsed value is stored as yyyy-MM-dd, so 1990/3/5 becomes 1990-03-05.
                if (DateTime.TryParse(birthday, out dt))
                    myODbc.my_odbc_set("birthday", dt.ToString("yyyy-MM-dd"));
            }
            catch { }
            // PYM and FullPYM are recomputed from the new name by Functions.atoPYM and
            // Functions.Convert, so they follow LastName.
            myODbc.my_odbc_set("PYM", Functions.atoPYM(name));
            myODbc.my_odbc_set("FullPYM", Functions.Convert(name));
            myODbc.my_odbc_set("LastModifyTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            myODbc.my_odbc_set("SyncStat", 0);
            // The where-clause has no IsDeleted test, so the T_Linkman row with this id is updated
            // whatever its IsDeleted value.
            myODbc.my_odbc_update("T_Linkman", "id='" + safeID + "'");

            // Only a row with IsDeleted = 0 counts as existing. Otherwise a new row is added even
            // if a deleted one is present.
            int resCount = myODbc.my_odbc_find("select * from T_Address where id='" + safeID + "' and IsDeleted=0");
            if (resCount > 0)
            {
                myODbc.my_odbc_set_new();
                myODbc.my_odbc_set("Address0", address);
                myODbc.my_odbc_set("SyncStat", 0);
                myODbc.my_odbc_update("T_Address", "id='" + safeID + "'");
            }
            else
            {
                myODbc.my_odbc_set_new();
                myODbc.my_odbc_set("Address0", address);
                // safeID is only used inside the quoted where-clauses. The id column is given
                // linkmanID itself.
                myODbc.my_odbc_set("id", linkmanID);
                myODbc.my_odbc_set("SyncStat", 0);
                myODbc.my_odbc_addnew("T_Address");
            }

            myODbc.my_odbc_disconnect();
        }

         /// <summary>
        /// 添加联系人
        /// </summary>
        /// <param name="linkmanID"></param>
        /// <param name="address"></param>
        /// <param name="name"></param>
        /// <param name="phoneNumber"></param>
        public static void AddsLinkMan(string linkmanID, string address, string name, string phoneNumber, string company, string department, string birthday)
        {
            // Creates each missing part of a contact. T_Linkman, T_Address, T_Phone and T_Internet
            // are checked one at a time for a live row with this id, and a row is inserted only
            // where none exists. Existing rows are never updated, so calling this for a known
            // contact with a new name or number leaves those tables as they were.
            string safeID = EscapeSql(linkmanID);

            my_odbc myODbc = new my_odbc(pmSys.Connectstring);

            int resCount = myODbc.my_odbc_find("select * from T_Linkman  where id='" + safeID + "' and Isdeleted=0");
            // Only a live T_Linkman row counts as existing. A deleted one does not stop a new
            // insert with the same id.
            if (resCount <= 0)//不存在这个联系人
            {
                myODbc.my_odbc_set_new();

                myODbc.my_odbc_set("LastName", name);
                myODbc.my_odbc_set("id", linkmanID);
                // CreateTime and LastModifyTime are both set to the current time in yyyy-MM-dd
                // HH:mm:ss, each from its own DateTime.Now call.
                myODbc.my_odbc_set("CreateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                myODbc.my_odbc_set("LastModifyTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                myODbc.my_odbc_set("Unit", company);
                myODbc.my_odbc_set("department", department);
                try
                {
                    DateTime dt = new DateTime();
                    // Same birthday handling as UpdatesLinkMan: the column is set only when the
                    // text parses.
                    if (DateTime.TryParse(birthday, out dt))
                        myODbc.my_odbc_set("birthday", dt.ToString("yyyy-MM-dd"));
                }
                catch { }

                // State is given the string "0" while SyncStat is given the integer 0.
                myODbc.my_odbc_set("State", "0");
                myODbc.my_odbc_set("SyncStat", 0);
                myODbc.my_odbc_set("PYM", Functions.atoPYM(name));
                myODbc.my_odbc_set("FullPYM", Functions.Convert(name));
                myODbc.my_odbc_addnew("T_Linkman");
            }

            resCount = myODbc.my_odbc_find("select * from T_Address where id='" + safeID + "' and IsDeleted=0");
            if (resCount <= 0)//不存在这个联系人
            {
                myODbc.my_odbc_set_new();
                myODbc.my_odbc_set("Address0", address);
                myODbc.my_odbc_set("id", linkmanID);
                myODbc.my_odbc_set("SyncStat", 0);
                myODbc.my_odbc_addnew("T_Address");
            }

            resCount = myODbc.my_odbc_find("select * from T_Phone where id='" + safeID + "'and IsDeleted=0");
            if (resCount <= 0)//不存在这个联系人
            {
                myODbc.my_odbc_set_new();
                myODbc.my_odbc_set("id", linkmanID);
                // The number goes only into phone0, which the readers above map to p_CompanyPhone.
                myODbc.my_odbc_set("phone0", phoneNumber);
                myODbc.my_odbc_set("SyncStat", 0);
                myODbc.my_odbc_addnew("T_Phone");
            }

            resCount = myODbc.my_odbc_find("select * from T_Internet where id='" + safeID + "' and IsDeleted=0");
            if (resCount <= 0)//不存在这个联系人
            {
                // This row carries only id and SyncStat. With it present, the contact passes the
                // T_Internet.IsDeleted = 0 test in GetAllLinkMan and GetLinkManByID.
                myODbc.my_odbc_set_new();
                myODbc.my_odbc_set("id", linkmanID);
                myODbc.my_odbc_set("SyncStat", 0);
                myODbc.my_odbc_addnew("T_Internet");
            }

            // Reached only when every step above completed without throwing.
            myODbc.my_odbc_disconnect();
        }

        /// <summary>
        /// 通过标签ID得到联系人
        /// </summary>
        /// <param name="TagId"></param>
        /// <returns></returns>
        public static List<sLinkMan> GetTagMemberFromTagId(string TagId)
        {
            // Returns live members of a label, given its ID, as sLinkMan items, newest CreateTime
            // first, without their labels. There is no try block, so an exception reaches the
            // caller.
            List<sLinkMan> resultList = new List<sLinkMan>();

            my_odbc myodbc = new my_odbc(pmSys.Connectstring);
            int resInt = -1;

            // LabelID and IsDeleted of the left-joined relation table are tested in the
            // where-clause, so only contacts with a live relation row to TagId remain. Every
            // joined table must also have a live row, since NULL fails the IsDeleted = 0 tests.
            resInt = myodbc.my_odbc_find("select * from T_Linkman left join T_Phone on  T_Linkman.ID = T_Phone.ID left join  T_Address on T_Linkman.ID = T_Address.ID left join T_Internet on T_Linkman.ID = T_Internet.ID " +
                "left join (select distinct RelatedID from T_Notes) T_Notes on  T_Linkman.ID = T_Notes.RelatedID " +
                "left join T_LabelLinkmanRelation  on T_LabelLinkmanRelation.RelatedID = T_Linkman.ID " +
                " where T_LabelLinkmanRelation.LabelID='" + EscapeSql(TagId) + "' and T_LabelLinkmanRelation.IsDeleted = 0 and T_LabelLinkmanRelation.RelatedID in (select id from T_LinkMan where T_Linkman.IsDeleted='0') and T_Linkman.IsDeleted = 0  and  T_Phone.IsDeleted = 0 and T_Address.IsDeleted = 0 and  T_Internet.IsDeleted = 0 order by T_Linkman.CreateTime desc");

            while (resInt > 0)
            {
                sLinkMan item = new sLinkMan();
                // Gender is not read for these items.
                myodbc.my_odbc_result("ID", out item.Id);

                myodbc.my_odbc_result("FirstName", out item.surName);
                myodbc.my_odbc_result("LastName", out item.name);
                myodbc.my_odbc_result("Unit", out item.company);
                myodbc.my_odbc_result("Department", out item.department);
                myodbc.my_odbc_result("Principalship", out item.duty);
                myodbc.my_odbc_result("CreateTime", out item.creatTime);
                myodbc.my_odbc_result("LastModifyTime", out item.modifyTime);
                myodbc.my_odbc_result("Alias", out item.description);
                myodbc.my_odbc_result("PYM", out item.PYM);
                myodbc.my_odbc_result("FullPYM", out item.Full_PYM);
                myodbc.my_odbc_result("Birthday", out item.birthday);
                myodbc.my_odbc_result("Phone2", out item.phone.p_Assistant);
                myodbc.my_odbc_result("Phone3", out item.phone.p_Business);
                myodbc.my_odbc_result("Phone5", out item.phone.f_Business_Fax);
                myodbc.my_odbc_result("Phone4", out item.phone.p_Business_Secd);
                myodbc.my_odbc_result("Phone6", out item.phone.p_CarPhone);
                myodbc.my_odbc_result("Phone0", out item.phone.p_CompanyPhone);
                myodbc.my_odbc_result("Phone10", out item.phone.f_OtherFax);
                myodbc.my_odbc_result("Phone9", out item.phone.p_OtherPhone);
                myodbc.my_odbc_result("Phone1", out item.phone.p_Residential);
                myodbc.my_odbc_result("Phone8", out item.phone.f_Residential_Fax);
                myodbc.my_odbc_result("Phone7", out item.phone.p_Residential_Secd);
                myodbc.my_odbc_result("Address1", out item.address.CompanyAddress);
                myodbc.my_odbc_result("Address0", out item.address.HomeAddress);
                myodbc.my_odbc_result("Address2", out item.address.OtherAddress);
                myodbc.my_odbc_result("Address3", out item.address.OtherAddress2);
                myodbc.my_odbc_result("EMail1", out item.email.Email_First);
                myodbc.my_odbc_result("EMail1Alias", out item.email.EmailAppear_First);
                myodbc.my_odbc_result("EMail2", out item.email.Email_Second);
                myodbc.my_odbc_result("EMail2Alias", out item.email.EmailAppear_Second);
                myodbc.my_odbc_result("EMail3", out item.email.Email_Third);
                myodbc.my_odbc_result("EMail3Alias", out item.email.EmailAppear_Third);
                myodbc.my_odbc_result("WWW", out item.email.NetworkAddress);
                myodbc.my_odbc_result("IM", out item.email.IMAddress);

                // Added in query order, so the list stays newest first.
                resultList.Add(item);
                resInt = myodbc.my_odbc_nextrows(1);
            }

            // Disconnects only after the whole result has been walked.
            myodbc.my_odbc_disconnect();

            return resultList;
        }

        /// <summary>
        /// 查询联系人的第一个有效联系电话
        /// </summary>
        /// <param name="linkman">指定的联系人</param>
        /// <returns>第一个有效联系电话</returns>
        public static string GetFirstValidPhoneNumber(CLinkMan linkman)
        {
            // Reflects over the public instance fields of the phone object's runtime type. Returns
            // the first non-empty string held by a field whose name starts with p_, taking fields
            // in the order GetFields yields them. Fields starting with f_, such as f_Business_Fax,
            // are skipped, so if only that field is set the result is null.
            FieldInfo[] fields = linkman.phone.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);

            foreach (FieldInfo fld in fields)
            {
                // The prefix test is case-sensitive and ordinal, so only names beginning exactly
                // with p_ pass.
                if (!fld.Name.StartsWith("p_"))
                {
                    continue;
                }

                // The as cast gives null for a non-string field, which IsNullOrEmpty then skips.
                string value = fld.GetValue(linkman.phone) as string;
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
            }

            // Returned when every p_ field is null, empty or not a string.
            return null;
        }

        /// <summary>
        /// 获取联系人所有的非空联系电话号码
        /// </summary>
        /// <param name="phone">联系人号码对象</param>
        /// <returns>非空联系电话号码集合</returns>
        public static List<string> GetAllNotNullNumbers(T_Phone phone)
        {
            // Collects, in GetFields order, every non-empty string held by a public instance field
            // of the T_Phone whose name starts with p_. Fax fields with the f_ prefix are left
            // out. Duplicates are kept, so the same number in two fields appears twice. When no
            // field qualifies, the result is an empty list, not null.
            List<string> ret = new List<string>();

            FieldInfo[] fields = phone.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);

            foreach (FieldInfo fld in fields)
            {
                if (!fld.Name.StartsWith("p_"))
                {
                    continue;
                }

                // Non-string fields give null here and are not added.
                string value = fld.GetValue(phone) as string;
                if (!string.IsNullOrEmpty(value))
                {
                    ret.Add(value);
                }
            }

            return ret;
        }
    }
}
