/*
 * Finds contacts whose stored phone numbers match a given number in three ways: ending with it,
 * equal to it, or containing it. Each search opens its own my_odbc connection from
 * pmSys.Connectstring and builds a SQL string around the quote-doubled number. It steps through
 * rows with my_odbc_find and my_odbc_nextrows and turns each row into a DialerInfo. The connection
 * is closed in finally on every path. An exception is logged and ends the loop, so the caller gets
 * the rows read before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElraTra.Common.Tools;

namespace NSuite.Dialer
{
    class DialerManager
    {
        // 转义号码中的单引号
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        // 搜索结尾匹配指定号码的联系人信息
        public static List<DialerInfo> getDialerInfoEndwithPhone(string number)
        {
            // Created before the try, so the method returns an empty list rather than null even
            // when connecting fails.
            List<DialerInfo> list = new List<DialerInfo>();

            // Declared outside the try so finally can reach it. If the constructor throws it stays
            // null, and the null check skips the disconnect.
            my_odbc myodbc = null;

            try
            {
                myodbc = new my_odbc(pmSys.Connectstring);
                //数据库查询
                string sqlNumber = EscapeSql(number);
                // A leading '%' matches stored values that end with the number: "1234" matches
                // "5551234" but not "12345". Only rows whose contact and phone records both have
                // IsDeleted 0 qualify. A null number concatenates as empty, giving '%', which
                // matches every non-null phone value.
                string sql1 = "where T_Linkman.IsDeleted = 0 and T_Phone.IsDeleted = 0 and ( T_Phone.Phone0 like '%" + sqlNumber + "' or T_Phone.Phone1 like '%" + sqlNumber + "' or T_Phone.Phone2 like '%" + sqlNumber
                                        + "' or T_Phone.Phone3 like '%" + sqlNumber + "' or T_Phone.Phone4 like '%" + sqlNumber + "' or T_Phone.Phone5 like '%" + sqlNumber
                                        + "' or T_Phone.Phone6 like '%" + sqlNumber + "' or T_Phone.Phone7 like '%" + sqlNumber + "' or T_Phone.Phone8 like '%" + sqlNumber
                                        + "' or T_Phone.Phone9 like '%" + sqlNumber + "' or T_Phone.Phone10 like '%" + sqlNumber + "' )";
                // T_Phone rows join to T_Linkman by the same ID. Every joined row that passes the
                // filter becomes its own DialerInfo.
                string strSql = "select T_Linkman.LastName, T_Linkman.ID, T_Phone.Phone0, T_Phone.Phone1, T_Phone.Phone2, T_Phone.Phone3, T_Phone.Phone4, T_Phone.Phone5, T_Phone.Phone6, " +
                  "T_Phone.Phone7, T_Phone.Phone8, T_Phone.Phone9 from T_Linkman " +
                  "inner join T_Phone on T_Linkman.ID = T_Phone.ID " + sql1;

                // The return value decides whether a first row is available. Zero or below means
                // none, and the empty list is returned.
                int result = myodbc.my_odbc_find(strSql);
                while (result > 0)
                {
                    DialerInfo dInfo = new DialerInfo();
                    string ID, LastName, Phone0, Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8, Phone9;
                    // Values come from the current row by column name, so these names must match
                    // the select list above.
                    myodbc.my_odbc_result("ID", out ID);
                    myodbc.my_odbc_result("LastName", out LastName);
                    myodbc.my_odbc_result("Phone0", out Phone0);
                    myodbc.my_odbc_result("Phone1", out Phone1);
                    myodbc.my_odbc_result("Phone2", out Phone2);
                    myodbc.my_odbc_result("Phone3", out Phone3);
                    myodbc.my_odbc_result("Phone4", out Phone4);
                    myodbc.my_odbc_result("Phone5", out Phone5);
                    myodbc.my_odbc_result("Phone6", out Phone6);
                    myodbc.my_odbc_result("Phone7", out Phone7);
                    myodbc.my_odbc_result("Phone8", out Phone8);
                    myodbc.my_odbc_result("Phone9", out Phone9);

                    // Non-empty numbers are kept in column order, Phone0 to Phone9, with gaps
                    // closed. A row with values only in Phone0 and Phone3 gives a two-item list.
                    List<string> phoneList = new List<string>();
                    if (!string.IsNullOrEmpty(Phone0))
                    {
                        phoneList.Add(Phone0);
                    }
                    if (!string.IsNullOrEmpty(Phone1))
                    {
                        phoneList.Add(Phone1);
                    }
                    if (!string.IsNullOrEmpty(Phone2))
                    {
                        phoneList.Add(Phone2);
                    }
                    if (!string.IsNullOrEmpty(Phone3))
                    {
                        phoneList.Add(Phone3);
                    }
                    if (!string.IsNullOrEmpty(Phone4))
                    {
                        phoneList.Add(Phone4);
                    }
                    if (!string.IsNullOrEmpty(Phone5))
                    {
                        phoneList.Add(Phone5);
                    }
                    if (!string.IsNullOrEmpty(Phone6))
                    {
                        phoneList.Add(Phone6);
                    }
                    if (!string.IsNullOrEmpty(Phone7))
                    {
                        phoneList.Add(Phone7);
                    }
                    if (!string.IsNullOrEmpty(Phone8))
                    {
                        phoneList.Add(Phone8);
                    }
                    if (!string.IsNullOrEmpty(Phone9))
                    {
                        phoneList.Add(Phone9);
                    }
                    dInfo.PhoneList = phoneList;
                    // PhoneNumber holds the searched number as passed in, not the stored value it
                    // matched.
                    string phoneNumber = number;
                    string linkmanID = ID;
                    string lastName = LastName;
                    dInfo.LinkmanID = linkmanID;
                    dInfo.LinkmanName = lastName;
                    dInfo.PhoneNumber = phoneNumber;
                    list.Add(dInfo);
                    // Advances one row; the returned value drives the next loop test.
                    result = myodbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception error)
            {
                // Logging ends the search; entries added before the failure stay in the returned
                // list.
                CommonLogger.Logger.ERROR(error.ToString());
            }
            finally
            {
                // Runs after success and failure alike, so the connection is released before the
                // list is returned.
                if (myodbc != null)
                    myodbc.my_odbc_disconnect();
            }
            return list;
        }

        // 搜索精准匹配指定号码的联系人信息
        public static List<DialerInfo> getDialerInfoByPhone(string number)
        {
            // Created before the try, so connection or query failures still return an empty list.
            List<DialerInfo> list = new List<DialerInfo>();

            my_odbc myodbc = null;

            try
            {
                // Each call opens and closes its own connection; nothing is shared with the other
                // two searches.
                myodbc = new my_odbc(pmSys.Connectstring);
                //数据库查询
                string sqlNumber = EscapeSql(number);
                // Without wildcards, LIKE compares the whole value: "1234" matches a stored "1234"
                // but not "5551234". This pattern is the only difference from the suffix search.
                string sql1 = "where T_Linkman.IsDeleted = 0 and T_Phone.IsDeleted = 0 and ( T_Phone.Phone0 like '" + sqlNumber + "' or T_Phone.Phone1 like '" + sqlNumber + "' or T_Phone.Phone2 like '" + sqlNumber
                                        + "' or T_Phone.Phone3 like '" + sqlNumber + "' or T_Phone.Phone4 like '" + sqlNumber + "' or T_Phone.Phone5 like '" + sqlNumber
                                        + "' or T_Phone.Phone6 like '" + sqlNumber + "' or T_Phone.Phone7 like '" + sqlNumber + "' or T_Phone.Phone8 like '" + sqlNumber
                                        + "' or T_Phone.Phone9 like '" + sqlNumber + "' or T_Phone.Phone10 like '" + sqlNumber + "' )";
                string strSql = "select T_Linkman.LastName, T_Linkman.ID, T_Phone.Phone0, T_Phone.Phone1, T_Phone.Phone2, T_Phone.Phone3, T_Phone.Phone4, T_Phone.Phone5, T_Phone.Phone6, " +
                  "T_Phone.Phone7, T_Phone.Phone8, T_Phone.Phone9 from T_Linkman " +
                  "inner join T_Phone on T_Linkman.ID = T_Phone.ID " + sql1;

                // A positive value means a current row exists. The loop reads it, builds a
                // DialerInfo and advances until the value is no longer positive.
                int result = myodbc.my_odbc_find(strSql);
                while (result > 0)
                {
                    DialerInfo dInfo = new DialerInfo();
                    string ID, LastName, Phone0, Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8, Phone9;
                    // Read by column name from the current row, so these names must stay in step
                    // with the select list.
                    myodbc.my_odbc_result("ID", out ID);
                    myodbc.my_odbc_result("LastName", out LastName);
                    myodbc.my_odbc_result("Phone0", out Phone0);
                    myodbc.my_odbc_result("Phone1", out Phone1);
                    myodbc.my_odbc_result("Phone2", out Phone2);
                    myodbc.my_odbc_result("Phone3", out Phone3);
                    myodbc.my_odbc_result("Phone4", out Phone4);
                    myodbc.my_odbc_result("Phone5", out Phone5);
                    myodbc.my_odbc_result("Phone6", out Phone6);
                    myodbc.my_odbc_result("Phone7", out Phone7);
                    myodbc.my_odbc_result("Phone8", out Phone8);
                    myodbc.my_odbc_result("Phone9", out Phone9);

                    // Null or empty phone columns are dropped, so PhoneList holds only stored
                    // numbers, in column order.
                    List<string> phoneList = new List<string>();
                    if (!string.IsNullOrEmpty(Phone0))
                    {
                        phoneList.Add(Phone0);
                    }
                    if (!string.IsNullOrEmpty(Phone1))
                    {
                        phoneList.Add(Phone1);
                    }
                    if (!string.IsNullOrEmpty(Phone2))
                    {
                        phoneList.Add(Phone2);
                    }
                    if (!string.IsNullOrEmpty(Phone3))
                    {
                        phoneList.Add(Phone3);
                    }
                    if (!string.IsNullOrEmpty(Phone4))
                    {
                        phoneList.Add(Phone4);
                    }
                    if (!string.IsNullOrEmpty(Phone5))
                    {
                        phoneList.Add(Phone5);
                    }
                    if (!string.IsNullOrEmpty(Phone6))
                    {
                        phoneList.Add(Phone6);
                    }
                    if (!string.IsNullOrEmpty(Phone7))
                    {
                        phoneList.Add(Phone7);
                    }
                    if (!string.IsNullOrEmpty(Phone8))
                    {
                        phoneList.Add(Phone8);
                    }
                    if (!string.IsNullOrEmpty(Phone9))
                    {
                        phoneList.Add(Phone9);
                    }
                    dInfo.PhoneList = phoneList;
                    // As in the suffix search, this records the number that was searched, not the
                    // column that matched.
                    string phoneNumber = number;
                    string linkmanID = ID;
                    string lastName = LastName;
                    dInfo.LinkmanID = linkmanID;
                    dInfo.LinkmanName = lastName;
                    dInfo.PhoneNumber = phoneNumber;
                    list.Add(dInfo);
                    // Moves the cursor one row forward; zero or below ends the loop.
                    result = myodbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception error)
            {
                // A failure partway through leaves earlier matches in the returned list.
                CommonLogger.Logger.ERROR(error.ToString());
            }
            finally
            {
                // Disconnects whether the loop finished or an exception was caught.
                if (myodbc != null)
                    myodbc.my_odbc_disconnect();
            }
            return list;
        }
        /// <summary>
        /// 搜索联系人信息
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static List<DialerInfo> getDialerInfoLikeNumber(string number)
        {
            // Returned even when nothing matches or the query throws, so callers get an empty list
            // rather than null.
            List<DialerInfo> list = new List<DialerInfo>();

            my_odbc myodbc = null;

            try
            {
                // A fresh connection per call, closed in the finally below.
                myodbc = new my_odbc(pmSys.Connectstring);
                //数据库查询
                string sqlNumber = EscapeSql(number);
                // '%' on both sides matches the number anywhere in a stored value: "1234" matches
                // "5551234", "12345" and "1234". For the same input this search matches every row
                // the suffix and exact searches match, and possibly more.
                string sql1 = "where T_Linkman.IsDeleted = 0 and T_Phone.IsDeleted = 0 and ( T_Phone.Phone0 like '%" + sqlNumber + "%' or T_Phone.Phone1 like '%" + sqlNumber + "%' or T_Phone.Phone2 like '%" + sqlNumber
                                        + "%' or T_Phone.Phone3 like '%" + sqlNumber + "%' or T_Phone.Phone4 like '%" + sqlNumber + "%' or T_Phone.Phone5 like '%" + sqlNumber
                                        + "%' or T_Phone.Phone6 like '%" + sqlNumber + "%' or T_Phone.Phone7 like '%" + sqlNumber + "%' or T_Phone.Phone8 like '%" + sqlNumber
                                        + "%' or T_Phone.Phone9 like '%" + sqlNumber + "%' or T_Phone.Phone10 like '%" + sqlNumber + "%' )";
                string strSql = "select T_Linkman.LastName, T_Linkman.ID, T_Phone.Phone0, T_Phone.Phone1, T_Phone.Phone2, T_Phone.Phone3, T_Phone.Phone4, T_Phone.Phone5, T_Phone.Phone6, " +
                  "T_Phone.Phone7, T_Phone.Phone8, T_Phone.Phone9 from T_Linkman " +
                  "inner join T_Phone on T_Linkman.ID = T_Phone.ID " + sql1;

                // Runs the query and positions on the first row when one exists.
                int result = myodbc.my_odbc_find(strSql);
                // Each matching row is read in turn until nextrows returns zero or below.
                while (result > 0)
                {
                        DialerInfo dInfo = new DialerInfo();
                        string ID, LastName, Phone0, Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8, Phone9;
                        myodbc.my_odbc_result("ID", out ID);
                        myodbc.my_odbc_result("LastName", out LastName);
                        myodbc.my_odbc_result("Phone0", out Phone0);
                        myodbc.my_odbc_result("Phone1", out Phone1);
                        myodbc.my_odbc_result("Phone2", out Phone2);
                        myodbc.my_odbc_result("Phone3", out Phone3);
                        myodbc.my_odbc_result("Phone4", out Phone4);
                        myodbc.my_odbc_result("Phone5", out Phone5);
                        myodbc.my_odbc_result("Phone6", out Phone6);
                        myodbc.my_odbc_result("Phone7", out Phone7);
                        myodbc.my_odbc_result("Phone8", out Phone8);
                        myodbc.my_odbc_result("Phone9", out Phone9);

                        // Only non-empty phone columns are collected, keeping their Phone0 to
                        // Phone9 order.
                        List<string> phoneList = new List<string>();
                        if (!string.IsNullOrEmpty(Phone0))
                        {
                            phoneList.Add(Phone0);
                        }
                        if (!string.IsNullOrEmpty(Phone1))
                        {
                            phoneList.Add(Phone1);
                        }
                        if (!string.IsNullOrEmpty(Phone2))
                        {
                            phoneList.Add(Phone2);
                        }
                        if (!string.IsNullOrEmpty(Phone3))
                        {
                            phoneList.Add(Phone3);
                        }
                        if (!string.IsNullOrEmpty(Phone4))
                        {
                            phoneList.Add(Phone4);
                        }
                        if (!string.IsNullOrEmpty(Phone5))
                        {
                            phoneList.Add(Phone5);
                        }
                        if (!string.IsNullOrEmpty(Phone6))
                        {
                            phoneList.Add(Phone6);
                        }
                        if (!string.IsNullOrEmpty(Phone7))
                        {
                            phoneList.Add(Phone7);
                        }
                        if (!string.IsNullOrEmpty(Phone8))
                        {
                            phoneList.Add(Phone8);
                        }
                        if (!string.IsNullOrEmpty(Phone9))
                        {
                            phoneList.Add(Phone9);
                        }
                        dInfo.PhoneList = phoneList;
                        // Keeps the partial number that was typed, which is usually shorter than
                        // the stored numbers in PhoneList.
                        string phoneNumber = number;
                        string linkmanID = ID;
                        string lastName = LastName;
                        dInfo.LinkmanID = linkmanID;
                        dInfo.LinkmanName = lastName;
                        dInfo.PhoneNumber = phoneNumber;
                        list.Add(dInfo);
                        result = myodbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception error)
            {
                // Any exception from the query or from reading results ends up here; rows read
                // before it remain in the list.
                CommonLogger.Logger.ERROR(error.ToString());
            }
            finally
            {
                // Releases the connection on every path before the list is returned.
                if (myodbc != null)
                    myodbc.my_odbc_disconnect();
            }
            return list;
        }
    }
    /// <summary>
    /// Holds one search result: the contact's ID and name, its non-empty stored numbers, and the
    /// number that was searched.
    /// </summary>
    class DialerInfo
    {
        /// <summary>
        /// Null until assigned. Each search in DialerManager assigns it before adding the result to
        /// its list.
        /// </summary>
        private List<string> phoneList;
        public List<string> PhoneList
        {
            // Returns the stored list itself, so changes made through it are seen by every holder
            // of this DialerInfo.
            get { return phoneList; }
            set { phoneList = value; }
        }
        /// <summary>
        /// The string fields start as empty strings, so a value that was never set reads as empty
        /// rather than null.
        /// </summary>
        private string phoneNumber = string.Empty;
        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }
        private string linkmanName = string.Empty;
        public string LinkmanName
        {
            get { return linkmanName; }
            set { linkmanName = value; }
        }
        private string linkmanID = string.Empty;

        public string LinkmanID
        {
            get { return linkmanID; }
            set { linkmanID = value; }
        }

    }
}
