/*
 * Reads and writes consumption records in T_ConsumeRecord, joined to the contact table T_Linkman,
 * and turns records into SMS text. Each lookup builds its SQL as a string, opens a my_odbc on
 * pmSys.Connectstring, and steps through rows with my_odbc_find, my_odbc_result and
 * my_odbc_nextrows. Each row becomes a ConsumeRecord. Failures are logged and the connection is
 * closed in a finally block. The Add methods insert one row and then adjust member balances
 * through MemberManager, and the cancel path also flags the original row. String inputs pass
 * through EscapeSqlValue before they go inside quoted literals, while dates and integers are
 * joined into the SQL directly.
 */
using System;
using System.Collections.Generic;
using NSuite.LinkmanManage;

namespace NSuite.ConsumeManage
{
    /// <summary>
    /// Every member is static and the class has no fields. Each method that touches the database
    /// creates its own my_odbc and disconnects it in finally, so calls never share a connection and
    /// can come in any order. The read methods map the same column set onto ConsumeRecord, and the
    /// Add methods pair an insert with calls into MemberManager.
    /// </summary>
    public class ConsumeManager
    {
        /// <summary>
        /// Doubles every single quote so the value stays inside the surrounding '...' literal when
        /// it is joined into SQL. For example, it's becomes it''s. A null input gives an empty
        /// string, so a null key ends up compared against '' rather than producing the text null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
                return string.Empty;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the SMS for one record and returns whatever
        /// TemplateManager.GetContentDefaultTemplate returns. It passes Products, PayAmount
        /// rendered by its default ToString, ConsumeTime and Count, plus the caller's contact and
        /// phone number. A null record returns an empty string at once, while linkmanInfo and
        /// phonenumber are passed on without checks.
        /// </summary>
        public static string GetConsumeSmsContent(ConsumeRecord consume,Linkman linkmanInfo,string phonenumber)
        {
            if (consume == null)
                return string.Empty;

            return TemplateManager.GetContentDefaultTemplate(linkmanInfo, consume.Products,consume.PayAmount.ToString(), consume.ConsumeTime, consume.Count, phonenumber);
        }

        /// <summary>
        /// Merges several records into one SMS. Product names are joined with a full-width comma,
        /// counts and pay amounts are summed, and the time shown is that of the last element. A
        /// null list returns an empty string, and a null element inside the list would throw when
        /// its properties are read.
        /// </summary>
        public static string GetConsumeSmsContent(List<ConsumeRecord> consumelist, Linkman linkmanInfo, string phonenumber)
        {
            if (consumelist == null)
                return string.Empty;

            int countall = 0;
            decimal priceall = 0;
            string nameall = string.Empty;
            // Only a starting value. It survives when the list is empty, and then the template
            // gets the current time, an empty product string and zero totals.
            DateTime datetime = DateTime.Now;

            // Each pass appends the separator after the name, so a non-empty list always leaves
            // exactly one trailing comma, even when a Products value is null and adds nothing.
            foreach(var consume in consumelist)
            {
                nameall += consume.Products;
                nameall += "，";
                countall += consume.Count;
                priceall += consume.PayAmount;
                // Overwritten on every pass, so the list's order decides which time is reported.
                // If the caller sorts newest first, the oldest record's time is the one used.
                datetime = consume.ConsumeTime;
            }

            // Drops the trailing separator; the full-width comma is a single char, so removing one
            // character is enough. Worked example: records ("A", count 2, pay 10) and ("B", count
            // 1, pay 5.5) build "A，B，", which is trimmed to "A，B", with count 3 and total 15.5.
            if (!string.IsNullOrEmpty(nameall))
            {
                nameall = nameall.Substring(0, nameall.Length - 1);
            }

            // The summed decimal goes to the template as its ToString text, in the same way the
            // single-record overload passes PayAmount.
            return TemplateManager.GetContentDefaultTemplate(linkmanInfo, nameall, priceall.ToString(), datetime, countall, phonenumber);
        }

        /// <summary>
        /// Returns up to icount of the newest rows that are not deleted, not canceled and have
        /// ConsumeType 0, each joined to its non-deleted contact. On an exception the error is
        /// logged and the rows collected so far are returned, and the connection is closed either
        /// way.
        /// </summary>
        public static List<ConsumeRecord> GetRecentConsumeRecordByCount(int icount)
        {
            var linkmanInfos = new List<ConsumeRecord>();
            // Declared outside try so finally can reach it. It stays null if the constructor
            // throws, which is why finally checks for null before disconnecting.
            my_odbc m_odbc = null;
            try
            {
                #region get Consume record infos
                m_odbc = new my_odbc(pmSys.Connectstring);

                // icount is an int, so ToString gives plain digits, and 20 produces select
                // top(20). The left join keeps records whose contact is missing or deleted; for
                // those, the LastName, PYM, FullPYM and MemberID columns come back empty from the
                // join.
                string cmd = @"select top(" + icount.ToString() + ") T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID,T_ConsumeRecord.Count, T_ConsumeRecord.IsCanceled ,T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName,T_Linkman.PYM,T_Linkman.FullPYM,"
                    + " T_Linkman.MemberID from T_ConsumeRecord left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled = 0 and ConsumeType = 0 order by ConsumeTime desc";

                // Runs the query. A positive result means a current row is ready to read, and the
                // same test drives the loop below.
                int aa = m_odbc.my_odbc_find(cmd);
                // The column buffers are declared once and refilled every row. A callee must
                // assign an out argument before it returns normally, so each record gets freshly
                // read values rather than the previous row's.
                int icount1 = 0;
                int shouldpay = 0;

                int memberamountpay = 0;
                int membercountpay = 0;
                int points = 0;
                int paytype = 0;
                int consumetype = 0;
                string strConsumeID = string.Empty;
                string strProducts = string.Empty;
                string strLinkmanID = string.Empty;
                string strBoundLogID = string.Empty;
                string strPhoneNumber = string.Empty;
                string strConsumeRecordID = string.Empty;
                string strDesc = string.Empty;
                string LastName = string.Empty;
                string strPYM = string.Empty;
                string strFullPYM = string.Empty;
                DateTime consumetime;
                int iscanceled;
                while (aa > 0)
                {
                    // All columns are read from the current row before the cursor is advanced. A
                    // new column read placed after my_odbc_nextrows would come from the next row
                    // instead.
                    m_odbc.my_odbc_result("ID", out strConsumeID);
                    m_odbc.my_odbc_result("LinkmanID", out strLinkmanID);
                    m_odbc.my_odbc_result("BoundLogID", out strBoundLogID);
                    // These amounts are read into int locals here, so the int overload of
                    // my_odbc_result is the one bound for TotalAmount, DisCount, PayAmount,
                    // CashPay and Change.
                    int totalamount = 0;
                    m_odbc.my_odbc_result("TotalAmount", out totalamount);
                    int discount = 0;
                    m_odbc.my_odbc_result("DisCount", out discount);
                    m_odbc.my_odbc_result("ShouldPay", out shouldpay);
                    int payamount = 0;
                    m_odbc.my_odbc_result("PayAmount", out payamount);
                    int cashpay = 0;
                    m_odbc.my_odbc_result("CashPay", out cashpay);
                    int change = 0;
                    m_odbc.my_odbc_result("Change", out change);
                    m_odbc.my_odbc_result("PayType", out paytype);
                    m_odbc.my_odbc_result("Points", out points);
                    m_odbc.my_odbc_result("MemberAmountPay", out memberamountpay);
                    m_odbc.my_odbc_result("MemberCountPay", out membercountpay);
                    m_odbc.my_odbc_result("ConsumeType", out consumetype);
                    m_odbc.my_odbc_result("ConsumeTime", out consumetime);
                    m_odbc.my_odbc_result("ConsumeRecordID", out strConsumeRecordID);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    m_odbc.my_odbc_result("LastName", out LastName);
                    m_odbc.my_odbc_result("PYM", out strPYM);
                    m_odbc.my_odbc_result("FullPYM", out strFullPYM);
                    // The contact's MemberID column is what ends up in the record's PhoneNumber
                    // property.
                    m_odbc.my_odbc_result("MemberID", out strPhoneNumber);
                    m_odbc.my_odbc_result("IsCanceled", out iscanceled);
                    DateTime cancelDate;
                    m_odbc.my_odbc_result("CancelDate", out cancelDate);
                    m_odbc.my_odbc_result("Products", out strProducts);
                    m_odbc.my_odbc_result("Count", out icount1);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    // Advances one row and refreshes the loop test. The record below is built only
                    // from locals already filled, so advancing first does not change its contents.
                    aa = m_odbc.my_odbc_nextrows(1);
                    ConsumeRecord con = new ConsumeRecord();
                    con.ID = strConsumeID;
                    con.LinkmanID = strLinkmanID;
                    con.BoundLogID = strBoundLogID;
                    con.TotalAmount = totalamount;
                    con.Discount = discount;
                    con.ShouldPay = shouldpay;
                    con.PayAmount = payamount;
                    con.CashPay = cashpay;
                    con.Change = change;
                    con.Points = points;
                    con.MemberPayAmount = memberamountpay;
                    con.MemberPayCount = membercountpay;
                    con.ConsumeTime = consumetime;
                    con.RelatedRecordID = strConsumeRecordID;
                    con.Description = strDesc;
                    con.LinkmanName = LastName;
                    con.PhoneNumber = strPhoneNumber;
                    // The stored integers are cast straight to the enums. C# enum casts do not
                    // validate, so a value with no named member is kept as that number.
                    con.ConsumeType = (ConsumeType)consumetype;
                    con.PayType = (PayType)paytype;
                    con.PYM = strPYM;
                    con.FullPYM = strFullPYM;
                    // Only the value 1 counts as canceled. CancelDate is copied only in that case,
                    // and otherwise the record keeps its default.
                    if (iscanceled == 1)
                    {
                        con.IsCanceled = true;
                        con.CancelDate = cancelDate;
                    }
                    else
                    {
                        con.IsCanceled = false;
                    }
                    con.Products = strProducts;
                    con.Count = icount1;
                    con.Description = strDesc;
                    linkmanInfos.Add(con);

                }
                #endregion

                // Normal exit with the complete list; an empty list means no row matched the
                // filters.
                return linkmanInfos;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. Control then goes through finally to
                // the last return, carrying whatever records were added before the failure.
                CommonLogger.Logger.ERROR("ConsumeManager", "GetAllConsumeRecord", ex.Message, ex.StackTrace);
            }
            finally
            {
                // Runs after the return inside try as well as after the catch, so the connection
                // is closed on every path once it has been created.
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }
            return linkmanInfos;
        }

        //获取近3天的消费记录
        public static List<ConsumeRecord> GetRecentConsumeRecord()
        {
            // The window runs from midnight three days back to midnight tomorrow. If now is any
            // hour on day D, the bounds are D-3 00:00 and D+1 00:00, so all of today's records
            // fall inside it. Filters, join and mapping match the count-limited query, with the
            // TOP replaced by this date range.
            DateTime NowDataTime = DateTime.Now;
            DateTime BeforeDateTime = NowDataTime.AddDays(-3);
            DateTime AfterDateTime = NowDataTime.AddDays(1);
            var linkmanInfos = new List<ConsumeRecord>();
            my_odbc m_odbc = null;
            try
            {
                #region get Consume record infos
                m_odbc = new my_odbc(pmSys.Connectstring);

                // Both bounds are joined through DateTime's default ToString, so their text
                // follows the current culture and must be a form the database accepts as a date.
                // SQL BETWEEN includes both end points.
                string cmd = @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID,T_ConsumeRecord.Count, T_ConsumeRecord.IsCanceled ,T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName,T_Linkman.PYM,T_Linkman.FullPYM,"
                    + " T_Linkman.MemberID from T_ConsumeRecord left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled = 0 and ConsumeType = 0 and "
                    + "ConsumeTime between '"+BeforeDateTime.Date+ "' and '"+AfterDateTime.Date+"' order by ConsumeTime desc";

                int aa = m_odbc.my_odbc_find(cmd);
                int icount1 = 0;
                // ShouldPay, TotalAmount and PayAmount are decimals in this method, while
                // DisCount, CashPay and Change stay ints. The my_odbc_result overload used for
                // each column follows the type of its local.
                decimal shouldpay = 0;

                int memberamountpay = 0;
                int membercountpay = 0;
                int points = 0;
                int paytype = 0;
                int consumetype = 0;
                string strConsumeID = string.Empty;
                string strProducts = string.Empty;
                string strLinkmanID = string.Empty;
                string strBoundLogID = string.Empty;
                string strPhoneNumber = string.Empty;
                string strConsumeRecordID = string.Empty;
                string strDesc = string.Empty;
                string LastName = string.Empty;
                string strPYM = string.Empty;
                string strFullPYM = string.Empty;
                DateTime consumetime;
                int iscanceled;
                // Same cycle as the count-limited query: read every column, advance, then build
                // and add the record.
                while (aa > 0)
                {
                    m_odbc.my_odbc_result("ID", out strConsumeID);
                    m_odbc.my_odbc_result("LinkmanID", out strLinkmanID);
                    m_odbc.my_odbc_result("BoundLogID", out strBoundLogID);
                    decimal totalamount = 0;
                    m_odbc.my_odbc_result("TotalAmount", out totalamount);
                    int discount = 0;
                    m_odbc.my_odbc_result("DisCount", out discount);
                    m_odbc.my_odbc_result("ShouldPay", out shouldpay);
                    decimal payamount = 0;
                    m_odbc.my_odbc_result("PayAmount", out payamount);
                    int cashpay = 0;
                    m_odbc.my_odbc_result("CashPay", out cashpay);
                    int change = 0;
                    m_odbc.my_odbc_result("Change", out change);
                    m_odbc.my_odbc_result("PayType", out paytype);
                    m_odbc.my_odbc_result("Points", out points);
                    m_odbc.my_odbc_result("MemberAmountPay", out memberamountpay);
                    m_odbc.my_odbc_result("MemberCountPay", out membercountpay);
                    m_odbc.my_odbc_result("ConsumeType", out consumetype);
                    m_odbc.my_odbc_result("ConsumeTime", out consumetime);
                    m_odbc.my_odbc_result("ConsumeRecordID", out strConsumeRecordID);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    m_odbc.my_odbc_result("LastName", out LastName);
                    m_odbc.my_odbc_result("PYM", out strPYM);
                    m_odbc.my_odbc_result("FullPYM", out strFullPYM);
                    m_odbc.my_odbc_result("MemberID", out strPhoneNumber);
                    m_odbc.my_odbc_result("IsCanceled", out iscanceled);
                    DateTime cancelDate;
                    m_odbc.my_odbc_result("CancelDate", out cancelDate);
                    m_odbc.my_odbc_result("Products", out strProducts);
                    m_odbc.my_odbc_result("Count", out icount1);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    // Advancing happens before the record is built, and the loop test on the next
                    // pass uses this new value.
                    aa = m_odbc.my_odbc_nextrows(1);
                    ConsumeRecord con = new ConsumeRecord();
                    con.ID = strConsumeID;
                    con.LinkmanID = strLinkmanID;
                    con.BoundLogID = strBoundLogID;
                    con.TotalAmount = totalamount;
                    con.Discount = discount;
                    con.ShouldPay = shouldpay;
                    con.PayAmount = payamount;
                    con.CashPay = cashpay;
                    con.Change = change;
                    con.Points = points;
                    con.MemberPayAmount = memberamountpay;
                    con.MemberPayCount = membercountpay;
                    con.ConsumeTime = consumetime;
                    con.RelatedRecordID = strConsumeRecordID;
                    con.Description = strDesc;
                    con.LinkmanName = LastName;
                    con.PhoneNumber = strPhoneNumber;
                    con.ConsumeType = (ConsumeType)consumetype;
                    con.PayType = (PayType)paytype;
                    con.PYM = strPYM;
                    con.FullPYM = strFullPYM;
                    if (iscanceled == 1)
                    {
                        con.IsCanceled = true;
                        con.CancelDate = cancelDate;
                    }
                    else
                    {
                        con.IsCanceled = false;
                    }
                    con.Products = strProducts;
                    con.Count = icount1;
                    con.Description = strDesc;
                    linkmanInfos.Add(con);

                }
                #endregion

                return linkmanInfos;
            }
            catch (Exception ex)
            {
                // Logged and swallowed like the other lookups, and the partial list is returned by
                // the final statement.
                CommonLogger.Logger.ERROR("ConsumeManager", "GetAllConsumeRecord", ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }
            return linkmanInfos;
        }

        /// <summary>
        /// Returns every non-deleted record on the calendar day of currdate. The query has no
        /// IsCanceled or ConsumeType filter, so canceled rows and every consume type are included.
        /// Count and Products are not selected, so those properties keep the ConsumeRecord
        /// defaults.
        /// </summary>
        public static List<ConsumeRecord> GetAllConsumeRecord(DateTime currdate)
        {
            var linkmanInfos = new List<ConsumeRecord>();
            my_odbc m_odbc = null;
            try
            {
                #region get Consume record infos
                m_odbc = new my_odbc(pmSys.Connectstring);

                // The day is bounded by currdate's midnight and DateAdd of one day on that same
                // text. A currdate at 15:30 on day D covers D 00:00 through D+1 00:00, both ends
                // included by BETWEEN.
                string cmd = @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID, T_ConsumeRecord.IsCanceled ,T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName,T_Linkman.PYM,T_Linkman.FullPYM,"
                    + " T_Linkman.MemberID from T_ConsumeRecord left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.IsDeleted = 0 and ConsumeTime between '" + currdate.Date + "' and DateAdd(day,1,'" + currdate.Date + "')";

                int aa = m_odbc.my_odbc_find(cmd);
                // Every amount buffer here is an int, including TotalAmount, ShouldPay and
                // PayAmount, so all of them are read through the int overload.
                int totalamount = 0;
                int discount = 0;
                int shouldpay = 0;
                int cashpay = 0;
                int change = 0;

                int memberamountpay = 0;
                int membercountpay = 0;
                int points = 0;
                int paytype = 0;
                int consumetype = 0;
                string strConsumeID = string.Empty;
                string strProducts = string.Empty;
                string strLinkmanID = string.Empty;
                string strBoundLogID = string.Empty;
                string strPhoneNumber = string.Empty;
                string strConsumeRecordID = string.Empty;
                string strDesc = string.Empty;
                string LastName = string.Empty;
                string strPYM = string.Empty;
                string strFullPYM = string.Empty;
                DateTime consumetime;
                int iscanceled;
                while (aa > 0)
                {
                    m_odbc.my_odbc_result("ID", out strConsumeID);
                    m_odbc.my_odbc_result("LinkmanID", out strLinkmanID);
                    m_odbc.my_odbc_result("BoundLogID", out strBoundLogID);
                    m_odbc.my_odbc_result("TotalAmount", out totalamount);
                    m_odbc.my_odbc_result("DisCount", out discount);
                    m_odbc.my_odbc_result("ShouldPay", out shouldpay);
                    int payamount = 0;
                    m_odbc.my_odbc_result("PayAmount", out payamount);
                    m_odbc.my_odbc_result("CashPay", out cashpay);
                    m_odbc.my_odbc_result("Change", out change);
                    m_odbc.my_odbc_result("PayType", out paytype);
                    m_odbc.my_odbc_result("Points", out points);
                    m_odbc.my_odbc_result("MemberAmountPay", out memberamountpay);
                    m_odbc.my_odbc_result("MemberCountPay", out membercountpay);
                    m_odbc.my_odbc_result("ConsumeType", out consumetype);
                    m_odbc.my_odbc_result("ConsumeTime", out consumetime);
                    m_odbc.my_odbc_result("ConsumeRecordID", out strConsumeRecordID);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    m_odbc.my_odbc_result("LastName", out LastName);
                    m_odbc.my_odbc_result("PYM", out strPYM);
                    m_odbc.my_odbc_result("FullPYM", out strFullPYM);
                    m_odbc.my_odbc_result("MemberID", out strPhoneNumber);
                    m_odbc.my_odbc_result("IsCanceled", out iscanceled);
                    DateTime cancelDate;
                    m_odbc.my_odbc_result("CancelDate", out cancelDate);
                    // Only IsCanceled and CancelDate follow the common columns in this method;
                    // Products and Count are never requested from this result set.
                    aa = m_odbc.my_odbc_nextrows(1);
                    ConsumeRecord con = new ConsumeRecord();
                    con.ID = strConsumeID;
                    con.LinkmanID = strLinkmanID;
                    con.BoundLogID = strBoundLogID;
                    con.TotalAmount = totalamount;
                    con.Discount = discount;
                    con.ShouldPay = shouldpay;
                    con.PayAmount = payamount;
                    con.CashPay = cashpay;
                    con.Change = change;
                    con.Points = points;
                    con.MemberPayAmount = memberamountpay;
                    con.MemberPayCount = membercountpay;
                    con.ConsumeTime = consumetime;
                    con.RelatedRecordID = strConsumeRecordID;
                    con.Description = strDesc;
                    con.LinkmanName = LastName;
                    con.PhoneNumber = strPhoneNumber;
                    con.ConsumeType = (ConsumeType)consumetype;
                    con.PayType = (PayType)paytype;
                    con.PYM = strPYM;
                    con.FullPYM = strFullPYM;
                    // Because canceled rows can appear in this query, this is the branch that
                    // fills CancelDate and sets IsCanceled to true.
                    if (iscanceled == 1)
                    {
                        con.IsCanceled = true;
                        con.CancelDate = cancelDate;
                    }
                    else
                    {
                        con.IsCanceled = false;
                    }
                    linkmanInfos.Add(con);

                }
                #endregion

                // Normal exit; the list can mix paid, recharge and canceled rows for the day.
                return linkmanInfos;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ConsumeManager", "GetAllConsumeRecord", ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }
            return linkmanInfos;
        }

        /// <summary>
        /// Returns all non-deleted, non-canceled records of every consume type, with Products and
        /// Count included. The query has no ORDER BY, so row order is whatever the database
        /// returns.
        /// </summary>
        public static List<ConsumeRecord> GetAllConsumeRecord()
        {
            var linkmanInfos = new List<ConsumeRecord>();
            my_odbc m_odbc = null;
            try
            {
                #region get Consume record infos
                m_odbc = new my_odbc(pmSys.Connectstring);

                // The IsCanceled test compares against the text '1', which leaves the conversion
                // to the database. Unlike the recent-record queries, there is no ConsumeType
                // condition here.
                string cmd = @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID, T_ConsumeRecord.Count, T_ConsumeRecord.IsCanceled ,T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName,T_Linkman.PYM,T_Linkman.FullPYM,"
                    + " T_Linkman.MemberID from T_ConsumeRecord left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled<>'1'";

                int aa = m_odbc.my_odbc_find(cmd);
                decimal totalamount = 0;
                int discount = 0;
                decimal shouldpay = 0;
                decimal payamount = 0;
                int cashpay = 0;
                int change = 0;

                int memberamountpay = 0;
                int membercountpay = 0;
                int points = 0;
                int paytype = 0;
                int consumetype = 0;
                string strConsumeID = string.Empty;
                string strProducts = string.Empty;
                string strLinkmanID = string.Empty;
                string strBoundLogID = string.Empty;
                string strPhoneNumber = string.Empty;
                string strConsumeRecordID = string.Empty;
                string strDesc = string.Empty;
                string LastName = string.Empty;
                string strPYM = string.Empty;
                string strFullPYM = string.Empty;
                DateTime consumetime;
                // icount is the per-row Count column here, not a limit on the number of rows.
                int icount = 0;
                int iscanceled;
                while (aa > 0)
                {
                    m_odbc.my_odbc_result("ID", out strConsumeID);
                    m_odbc.my_odbc_result("LinkmanID", out strLinkmanID);
                    m_odbc.my_odbc_result("BoundLogID", out strBoundLogID);
                    m_odbc.my_odbc_result("TotalAmount", out totalamount);
                    m_odbc.my_odbc_result("DisCount", out discount);
                    m_odbc.my_odbc_result("ShouldPay", out shouldpay);
                    m_odbc.my_odbc_result("PayAmount", out payamount);
                    m_odbc.my_odbc_result("CashPay", out cashpay);
                    m_odbc.my_odbc_result("Change", out change);
                    m_odbc.my_odbc_result("PayType", out paytype);
                    m_odbc.my_odbc_result("Points", out points);
                    m_odbc.my_odbc_result("MemberAmountPay", out memberamountpay);
                    m_odbc.my_odbc_result("MemberCountPay", out membercountpay);
                    m_odbc.my_odbc_result("ConsumeType", out consumetype);
                    m_odbc.my_odbc_result("ConsumeTime", out consumetime);
                    m_odbc.my_odbc_result("ConsumeRecordID", out strConsumeRecordID);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    m_odbc.my_odbc_result("LastName", out LastName);
                    m_odbc.my_odbc_result("PYM", out strPYM);
                    m_odbc.my_odbc_result("FullPYM", out strFullPYM);
                    m_odbc.my_odbc_result("MemberID", out strPhoneNumber);
                    m_odbc.my_odbc_result("IsCanceled", out iscanceled);
                    DateTime cancelDate;
                    m_odbc.my_odbc_result("CancelDate", out cancelDate);
                    m_odbc.my_odbc_result("Products", out strProducts);
                    m_odbc.my_odbc_result("Count", out icount);
                    aa = m_odbc.my_odbc_nextrows(1);
                    ConsumeRecord con = new ConsumeRecord();
                    con.ID = strConsumeID;
                    con.LinkmanID = strLinkmanID;
                    con.BoundLogID = strBoundLogID;
                    con.TotalAmount = totalamount;
                    con.Discount = discount;
                    con.ShouldPay = shouldpay;
                    con.PayAmount = payamount;
                    con.CashPay = cashpay;
                    con.Change = change;
                    con.Points = points;
                    con.MemberPayAmount = memberamountpay;
                    con.MemberPayCount = membercountpay;
                    con.ConsumeTime = consumetime;
                    con.RelatedRecordID = strConsumeRecordID;
                    con.Description = strDesc;
                    con.LinkmanName = LastName;
                    con.PhoneNumber = strPhoneNumber;
                    con.ConsumeType = (ConsumeType)consumetype;
                    con.PayType = (PayType)paytype;
                    con.PYM = strPYM;
                    con.FullPYM = strFullPYM;
                    con.Products = strProducts;
                    con.Count = icount;
                    if (iscanceled == 1)
                    {
                        con.IsCanceled = true;
                        con.CancelDate = cancelDate;
                    }
                    else
                    {
                        con.IsCanceled = false;
                    }
                    linkmanInfos.Add(con);

                }
                #endregion

                // Normal exit with every matching row; an exception instead lands in the catch and
                // then the final return.
                return linkmanInfos;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ConsumeManager", "GetAllConsumeRecord", ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }
            return linkmanInfos;
        }

        /// <summary>
        /// Returns non-deleted, non-canceled records of one consume type. The enum is cast to int
        /// and quoted, so a type whose underlying value is 2 adds ConsumeType = '2', and only
        /// digits and an optional minus sign reach the SQL text.
        /// </summary>
        public static List<ConsumeRecord> GetConsumeRecordByConsumeType(ConsumeType consumeType)
        {
            var linkmanInfos = new List<ConsumeRecord>();
            my_odbc m_odbc = null;
            try
            {
                #region get Consume record infos
                m_odbc = new my_odbc(pmSys.Connectstring);

                // Same columns as the other lookups, in a different select order. my_odbc_result
                // looks columns up by name, so the order here does not affect the mapping.
                string cmd = @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID, T_ConsumeRecord.Count, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID, T_ConsumeRecord.Description, T_ConsumeRecord.IsCanceled, T_ConsumeRecord.CancelDate,"
                    + " T_Linkman.LastName, T_Linkman.MemberID,T_Linkman.PYM,T_Linkman.FullPYM from T_ConsumeRecord left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled<>'1' and T_ConsumeRecord.ConsumeType = '" + (int)consumeType + "'";

                int aa = m_odbc.my_odbc_find(cmd);
                decimal totalamount = 0;
                int discount = 0;
                decimal shouldpay = 0;
                decimal payamount = 0;
                int cashpay = 0;
                int change = 0;

                int memberamountpay = 0;
                int membercountpay = 0;
                int points = 0;
                int paytype = 0;
                int consumetype = 0;
                string strConsumeID = string.Empty;
                string strProducts = string.Empty;
                string strLinkmanID = string.Empty;
                string strBoundLogID = string.Empty;
                string strPhoneNumber = string.Empty;
                string strConsumeRecordID = string.Empty;
                string strDesc = string.Empty;
                string LastName = string.Empty;
                string strPYM = string.Empty;
                string strFullPYM = string.Empty;
                DateTime consumetime;
                int icount = 0;
                // Initialised to 0 here, but the out read below overwrites it on every row before
                // it is tested.
                int iscanceled=0;
                while (aa > 0)
                {
                    m_odbc.my_odbc_result("ID", out strConsumeID);
                    m_odbc.my_odbc_result("LinkmanID", out strLinkmanID);
                    m_odbc.my_odbc_result("BoundLogID", out strBoundLogID);
                    m_odbc.my_odbc_result("TotalAmount", out totalamount);
                    m_odbc.my_odbc_result("DisCount", out discount);
                    m_odbc.my_odbc_result("ShouldPay", out shouldpay);
                    m_odbc.my_odbc_result("PayAmount", out payamount);
                    m_odbc.my_odbc_result("CashPay", out cashpay);
                    m_odbc.my_odbc_result("Change", out change);
                    m_odbc.my_odbc_result("PayType", out paytype);
                    m_odbc.my_odbc_result("Points", out points);
                    m_odbc.my_odbc_result("MemberAmountPay", out memberamountpay);
                    m_odbc.my_odbc_result("MemberCountPay", out membercountpay);
                    m_odbc.my_odbc_result("ConsumeType", out consumetype);
                    m_odbc.my_odbc_result("ConsumeTime", out consumetime);
                    m_odbc.my_odbc_result("ConsumeRecordID", out strConsumeRecordID);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    m_odbc.my_odbc_result("LastName", out LastName);
                    m_odbc.my_odbc_result("MemberID", out strPhoneNumber);
                    m_odbc.my_odbc_result("PYM",out strPYM);
                    m_odbc.my_odbc_result("FullPYM",out strFullPYM);
                    m_odbc.my_odbc_result("IsCanceled", out iscanceled);
                    DateTime cancelDate;
                    m_odbc.my_odbc_result("CancelDate", out cancelDate);
                    m_odbc.my_odbc_result("Products",out strProducts);
                    m_odbc.my_odbc_result("Count", out icount);
                    aa = m_odbc.my_odbc_nextrows(1);

                    ConsumeRecord con = new ConsumeRecord();
                    con.ID = strConsumeID;
                    con.LinkmanID = strLinkmanID;
                    con.BoundLogID = strBoundLogID;
                    con.TotalAmount = totalamount;
                    con.Discount = discount;
                    con.ShouldPay = shouldpay;
                    con.PayAmount = payamount;
                    con.CashPay = cashpay;
                    con.Change = change;
                    con.Points = points;
                    con.MemberPayAmount = memberamountpay;
                    con.MemberPayCount = membercountpay;
                    con.ConsumeTime = consumetime;
                    con.RelatedRecordID = strConsumeRecordID;
                    con.Description = strDesc;
                    con.LinkmanName = LastName;
                    con.PhoneNumber = strPhoneNumber;
                    con.ConsumeType = (ConsumeType)consumetype;
                    con.PayType = (PayType)paytype;
                    con.PYM = strPYM;
                    con.FullPYM = strFullPYM;
                    con.Products = strProducts;
                    con.Count = icount;
                    if (iscanceled == 1)
                    {
                        con.IsCanceled = true;
                        con.CancelDate = cancelDate;
                    }
                    else
                    {
                        con.IsCanceled = false;
                    }
                    linkmanInfos.Add(con);

                }
                #endregion

                // An empty list is also the result when no row has the requested type.
                return linkmanInfos;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ConsumeManager", "GetConsumeRecordByConsumeType", ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }
            return linkmanInfos;
        }

        /// <summary>
        /// Finds one contact's paid records (ConsumeType 0, not canceled, not deleted), newest
        /// first. A record matches when it carries the contact's LinkmanID directly, or when its
        /// BoundLogID is an ID listed in T_BoundInfo for that contact. A null or empty ID returns
        /// an empty list before any connection is opened.
        /// </summary>
        public static List<ConsumeRecord> GetConsumeRecordByLinkmanID(string linkmanID)
        {
            var consumeList = new List<ConsumeRecord>();
            if (string.IsNullOrEmpty(linkmanID))
                return consumeList;

            my_odbc m_odbc = null;
            try
            {
                #region get Consume record infos
                m_odbc = new my_odbc(pmSys.Connectstring);

                // The same escaped ID is used twice: once for the direct match and once inside the
                // T_BoundInfo subquery. The OR with IN tests each record row once, so a record
                // that matches both ways is not listed twice by the filter.
                string cmd = @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID, T_ConsumeRecord.Count, T_ConsumeRecord.IsCanceled, T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName, T_Linkman.MemberID,T_Linkman.PYM,T_Linkman.FullPYM from T_ConsumeRecord" +
                    " left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled = 0 and T_ConsumeRecord.ConsumeType = 0 and (T_ConsumeRecord.LinkmanID = '" + EscapeSqlValue(linkmanID) + "' or T_ConsumeRecord.BoundLogID in " +
                    "(select ID from T_BoundInfo where LinkmanID = '" + EscapeSqlValue(linkmanID)+"'))"+
                    " order by ConsumeTime desc";

                int aa = m_odbc.my_odbc_find(cmd);
                decimal totalamount = 0;
                int discount = 0;
                decimal shouldpay = 0;
                decimal payamount = 0;
                int cashpay = 0;
                int change = 0;

                int memberamountpay = 0;
                int membercountpay = 0;
                int points = 0;
                int paytype = 0;
                int consumetype = 0;
                string strConsumeID = string.Empty;
                string strProducts = string.Empty;
                string strBoundLogID = string.Empty;
                string strPhoneNumber = string.Empty;
                string strConsumeRecordID = string.Empty;
                string strDesc = string.Empty;
                string LastName = string.Empty;
                string strPYM = string.Empty;
                string strFullPYM = string.Empty;
                DateTime consumetime;
                int icount = 0;
                DateTime cancelDate;
                int iscanceled;
                while (aa > 0)
                {
                    m_odbc.my_odbc_result("ID", out strConsumeID);
                    // The linkmanID parameter is reused as the out buffer, so from the first row
                    // on it holds that row's LinkmanID instead of the caller's value. The SQL was
                    // finished earlier, so the query is unaffected, but code added after the loop
                    // must not rely on the input value.
                    m_odbc.my_odbc_result("LinkmanID", out linkmanID);
                    m_odbc.my_odbc_result("BoundLogID", out strBoundLogID);
                    m_odbc.my_odbc_result("TotalAmount", out totalamount);
                    m_odbc.my_odbc_result("DisCount", out discount);
                    m_odbc.my_odbc_result("ShouldPay", out shouldpay);
                    m_odbc.my_odbc_result("PayAmount", out payamount);
                    m_odbc.my_odbc_result("CashPay", out cashpay);
                    m_odbc.my_odbc_result("Change", out change);
                    m_odbc.my_odbc_result("PayType", out paytype);
                    m_odbc.my_odbc_result("Points", out points);
                    m_odbc.my_odbc_result("MemberAmountPay", out memberamountpay);
                    m_odbc.my_odbc_result("MemberCountPay", out membercountpay);
                    m_odbc.my_odbc_result("ConsumeType", out consumetype);
                    m_odbc.my_odbc_result("ConsumeTime", out consumetime);
                    m_odbc.my_odbc_result("ConsumeRecordID", out strConsumeRecordID);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    m_odbc.my_odbc_result("LastName", out LastName);
                    m_odbc.my_odbc_result("MemberID", out strPhoneNumber);
                    m_odbc.my_odbc_result("PYM", out strPYM);
                    m_odbc.my_odbc_result("FullPYM", out strFullPYM);
                    m_odbc.my_odbc_result("IsCanceled", out iscanceled);
                    // CancelDate is read for every row, but it is copied into the record only
                    // inside the canceled branch below.
                    m_odbc.my_odbc_result("CancelDate", out cancelDate);
                    
                    m_odbc.my_odbc_result("Products", out strProducts);
                    m_odbc.my_odbc_result("Count", out icount);
                    aa = m_odbc.my_odbc_nextrows(1);

                    ConsumeRecord con = new ConsumeRecord();
                    con.ID = strConsumeID;
                    con.LinkmanID = linkmanID;
                    con.BoundLogID = strBoundLogID;
                    con.TotalAmount = totalamount;
                    con.Discount = discount;
                    con.ShouldPay = shouldpay;
                    con.PayAmount = payamount;
                    con.CashPay = cashpay;
                    con.Change = change;
                    con.Points = points;
                    con.MemberPayAmount = memberamountpay;
                    con.MemberPayCount = membercountpay;
                    con.ConsumeTime = consumetime;
                    con.RelatedRecordID = strConsumeRecordID;
                    con.Description = strDesc;
                    con.LinkmanName = LastName;
                    con.PhoneNumber = strPhoneNumber;
                    con.ConsumeType = (ConsumeType)consumetype;
                    con.PayType = (PayType)paytype;
                    con.PYM = strPYM;
                    con.FullPYM = strFullPYM;
                    con.Count = icount;
                    con.Products = strProducts;
                    if (iscanceled == 1)
                    {
                        con.IsCanceled = true;
                        con.CancelDate = cancelDate;
                    }
                    else
                    {
                        con.IsCanceled = false;
                    }
                    consumeList.Add(con);
                }
                #endregion

                // Normal exit. The list may hold records under other LinkmanID values when they
                // were reached through the bound-info subquery.
                return consumeList;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ConsumeManager", "GetConsumeRecordByLinkmanID", ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }
            return consumeList;
        }

        //号码查询
        public static List<ConsumeRecord> GetConsumeRecordByLinkmanIDandNumber(string linkmanID,string boundNumber)
        {
            // Picks the search from the arguments. A non-empty boundNumber is used first, matching
            // records owned by linkmanID or tied to a T_BoundLog row whose ani or dnis equals the
            // number. Otherwise a non-empty linkmanID is matched through T_BoundInfo as in the
            // single-key lookup, and with both keys empty an empty list comes back.
            var consumeList = new List<ConsumeRecord>();
            my_odbc m_odbc = null;
            try
            {
                m_odbc = new my_odbc(pmSys.Connectstring);
                string cmd = string.Empty;
                // Checked first, so when both keys are given the number branch wins and
                // T_BoundInfo is not consulted. A null linkmanID in this branch escapes to '', so
                // the direct part becomes LinkmanID = ''.
                if(!string.IsNullOrEmpty(boundNumber))
                {
                    cmd= @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID, T_ConsumeRecord.Count, T_ConsumeRecord.IsCanceled, T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName, T_Linkman.MemberID,T_Linkman.PYM,T_Linkman.FullPYM from T_ConsumeRecord" +
                    " left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.ConsumeType = '0' and T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled<>'1'"
                    +"and (T_ConsumeRecord.LinkmanID = '" + EscapeSqlValue(linkmanID) + "' or T_ConsumeRecord.BoundLogID in " 
                    + "(select ID from T_BoundLog where T_BoundLog.ani = '" + EscapeSqlValue(boundNumber) + "' or T_BoundLog.dnis= '" + EscapeSqlValue(boundNumber) + "'))"
                    + " order by ConsumeTime desc";
                }
                else if(!string.IsNullOrEmpty(linkmanID))
                {
                    cmd = @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID, T_ConsumeRecord.Count, T_ConsumeRecord.IsCanceled, T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName, T_Linkman.MemberID,T_Linkman.PYM,T_Linkman.FullPYM from T_ConsumeRecord" +
                    " left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.ConsumeType = '0' and T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled<>'1'" +
                    "and (T_ConsumeRecord.LinkmanID = '" + EscapeSqlValue(linkmanID) + "' or T_ConsumeRecord.BoundLogID in (select ID from T_BoundInfo where LinkmanID = '" + EscapeSqlValue(linkmanID) + "'))" 
                    +"  order by ConsumeTime desc";
                }
                else
                {
                    // Early exit inside try. The connection opened above is still closed by
                    // finally.
                    return consumeList;
                }

                int aa = m_odbc.my_odbc_find(cmd);
                decimal totalamount = 0;
                int discount = 0;
                decimal shouldpay = 0;
                decimal payamount = 0;
                int cashpay = 0;
                int change = 0;

                int memberamountpay = 0;
                int membercountpay = 0;
                int points = 0;
                int paytype = 0;
                int consumetype = 0;
                string strConsumeID = string.Empty;
                string strProducts = string.Empty;
                string strBoundLogID = string.Empty;
                string strPhoneNumber = string.Empty;
                string strConsumeRecordID = string.Empty;
                string strDesc = string.Empty;
                string LastName = string.Empty;
                string strPYM = string.Empty;
                string strFullPYM = string.Empty;
                DateTime consumetime;
                int icount = 0;
                DateTime cancelDate;
                int iscanceled;
                while (aa > 0)
                {
                    m_odbc.my_odbc_result("ID", out strConsumeID);
                    // As in the single-key lookup, linkmanID becomes the row buffer here; the
                    // query text was already finished before this point.
                    m_odbc.my_odbc_result("LinkmanID", out linkmanID);
                    m_odbc.my_odbc_result("BoundLogID", out strBoundLogID);
                    m_odbc.my_odbc_result("TotalAmount", out totalamount);
                    m_odbc.my_odbc_result("DisCount", out discount);
                    m_odbc.my_odbc_result("ShouldPay", out shouldpay);
                    m_odbc.my_odbc_result("PayAmount", out payamount);
                    m_odbc.my_odbc_result("CashPay", out cashpay);
                    m_odbc.my_odbc_result("Change", out change);
                    m_odbc.my_odbc_result("PayType", out paytype);
                    m_odbc.my_odbc_result("Points", out points);
                    m_odbc.my_odbc_result("MemberAmountPay", out memberamountpay);
                    m_odbc.my_odbc_result("MemberCountPay", out membercountpay);
                    m_odbc.my_odbc_result("ConsumeType", out consumetype);
                    m_odbc.my_odbc_result("ConsumeTime", out consumetime);
                    m_odbc.my_odbc_result("ConsumeRecordID", out strConsumeRecordID);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    m_odbc.my_odbc_result("LastName", out LastName);
                    m_odbc.my_odbc_result("MemberID", out strPhoneNumber);
                    m_odbc.my_odbc_result("PYM", out strPYM);
                    m_odbc.my_odbc_result("FullPYM", out strFullPYM);
                    m_odbc.my_odbc_result("IsCanceled", out iscanceled);
                    m_odbc.my_odbc_result("CancelDate", out cancelDate);
                    m_odbc.my_odbc_result("Products", out strProducts);
                    m_odbc.my_odbc_result("Count", out icount);
                    aa = m_odbc.my_odbc_nextrows(1);

                    ConsumeRecord con = new ConsumeRecord();
                    con.ID = strConsumeID;
                    con.LinkmanID = linkmanID;
                    con.BoundLogID = strBoundLogID;
                    con.TotalAmount = totalamount;
                    con.Discount = discount;
                    con.ShouldPay = shouldpay;
                    con.PayAmount = payamount;
                    con.CashPay = cashpay;
                    con.Change = change;
                    con.Points = points;
                    con.MemberPayAmount = memberamountpay;
                    con.MemberPayCount = membercountpay;
                    con.ConsumeTime = consumetime;
                    con.RelatedRecordID = strConsumeRecordID;
                    con.Description = strDesc;
                    con.LinkmanName = LastName;
                    con.PhoneNumber = strPhoneNumber;
                    con.ConsumeType = (ConsumeType)consumetype;
                    con.PayType = (PayType)paytype;
                    con.PYM = strPYM;
                    con.FullPYM = strFullPYM;
                    con.Count = icount;
                    con.Products = strProducts;
                    if (iscanceled == 1)
                    {
                        con.IsCanceled = true;
                        con.CancelDate = cancelDate;
                    }
                    else
                    {
                        con.IsCanceled = false;
                    }
                    consumeList.Add(con);
                }

                // Normal exit; newest records first in both branches because each query ends with
                // the same ORDER BY.
                return consumeList;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ConsumeManager", "GetConsumeRecordByLinkmanID", ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }
            return consumeList;
        }

        /// <summary>
        /// The number search without the contact branch. Records match only when their BoundLogID
        /// is the ID of a T_BoundLog row whose ani or dnis equals the number, with type 0, not
        /// canceled and not deleted, newest first. An empty or null number returns an empty list,
        /// after the connection has been opened and then closed by finally.
        /// </summary>
        public static List<ConsumeRecord> GetConsumeRecordByNumber(string boundNumber)
        {
            var consumeList = new List<ConsumeRecord>();
            my_odbc m_odbc = null;
            try
            {
                m_odbc = new my_odbc(pmSys.Connectstring);
                string cmd = string.Empty;
                if (!string.IsNullOrEmpty(boundNumber))
                {
                    cmd = @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID, T_ConsumeRecord.Count, T_ConsumeRecord.IsCanceled, T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName, T_Linkman.MemberID,T_Linkman.PYM,T_Linkman.FullPYM from T_ConsumeRecord" +
                    " left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.ConsumeType = '0' and T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled<>'1'"
                    + "and T_ConsumeRecord.BoundLogID in " 
                    + "(select ID from T_BoundLog where T_BoundLog.ani = '" + EscapeSqlValue(boundNumber) + "' or T_BoundLog.dnis= '" + EscapeSqlValue(boundNumber) + "') "
                    + " order by ConsumeTime desc";
                }
                else
                {
                    return consumeList;
                }

                int aa = m_odbc.my_odbc_find(cmd);
                decimal totalamount = 0;
                int discount = 0;
                decimal shouldpay = 0;
                decimal payamount = 0;
                int cashpay = 0;
                int change = 0;

                int memberamountpay = 0;
                int membercountpay = 0;
                int points = 0;
                int paytype = 0;
                int consumetype = 0;
                string strConsumeID = string.Empty;
                string strProducts = string.Empty;
                string strBoundLogID = string.Empty;
                string strPhoneNumber = string.Empty;
                string strConsumeRecordID = string.Empty;
                string strDesc = string.Empty;
                string LastName = string.Empty;
                string strPYM = string.Empty;
                string strFullPYM = string.Empty;
                // A local buffer for each row's contact ID, since this method has no linkmanID
                // parameter to reuse.
                string linkmanID = string.Empty;
                DateTime consumetime;
                int icount = 0;
                DateTime cancelDate;
                int iscanceled;
                while (aa > 0)
                {
                    m_odbc.my_odbc_result("ID", out strConsumeID);
                    m_odbc.my_odbc_result("LinkmanID", out linkmanID);
                    m_odbc.my_odbc_result("BoundLogID", out strBoundLogID);
                    m_odbc.my_odbc_result("TotalAmount", out totalamount);
                    m_odbc.my_odbc_result("DisCount", out discount);
                    m_odbc.my_odbc_result("ShouldPay", out shouldpay);
                    m_odbc.my_odbc_result("PayAmount", out payamount);
                    m_odbc.my_odbc_result("CashPay", out cashpay);
                    m_odbc.my_odbc_result("Change", out change);
                    m_odbc.my_odbc_result("PayType", out paytype);
                    m_odbc.my_odbc_result("Points", out points);
                    m_odbc.my_odbc_result("MemberAmountPay", out memberamountpay);
                    m_odbc.my_odbc_result("MemberCountPay", out membercountpay);
                    m_odbc.my_odbc_result("ConsumeType", out consumetype);
                    m_odbc.my_odbc_result("ConsumeTime", out consumetime);
                    m_odbc.my_odbc_result("ConsumeRecordID", out strConsumeRecordID);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    m_odbc.my_odbc_result("LastName", out LastName);
                    m_odbc.my_odbc_result("MemberID", out strPhoneNumber);
                    m_odbc.my_odbc_result("PYM", out strPYM);
                    m_odbc.my_odbc_result("FullPYM", out strFullPYM);
                    m_odbc.my_odbc_result("IsCanceled", out iscanceled);
                    m_odbc.my_odbc_result("CancelDate", out cancelDate);
                    m_odbc.my_odbc_result("Products", out strProducts);
                    m_odbc.my_odbc_result("Count", out icount);
                    aa = m_odbc.my_odbc_nextrows(1);

                    ConsumeRecord con = new ConsumeRecord();
                    con.ID = strConsumeID;
                    con.LinkmanID = linkmanID;
                    con.BoundLogID = strBoundLogID;
                    con.TotalAmount = totalamount;
                    con.Discount = discount;
                    con.ShouldPay = shouldpay;
                    con.PayAmount = payamount;
                    con.CashPay = cashpay;
                    con.Change = change;
                    con.Points = points;
                    con.MemberPayAmount = memberamountpay;
                    con.MemberPayCount = membercountpay;
                    con.ConsumeTime = consumetime;
                    con.RelatedRecordID = strConsumeRecordID;
                    con.Description = strDesc;
                    con.LinkmanName = LastName;
                    con.PhoneNumber = strPhoneNumber;
                    con.ConsumeType = (ConsumeType)consumetype;
                    con.PayType = (PayType)paytype;
                    con.PYM = strPYM;
                    con.FullPYM = strFullPYM;
                    con.Count = icount;
                    con.Products = strProducts;
                    if (iscanceled == 1)
                    {
                        con.IsCanceled = true;
                        con.CancelDate = cancelDate;
                    }
                    else
                    {
                        con.IsCanceled = false;
                    }
                    consumeList.Add(con);
                }

                // Normal exit; rows whose number matches neither ani nor dnis never reach this
                // list.
                return consumeList;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ConsumeManager", "GetConsumeRecordByLinkmanID", ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }
            return consumeList;
        }

        /// <summary>
        /// Uses the same key selection as the two-argument overload, but the base query has no
        /// ConsumeType condition and no ordering. Both are appended afterwards, so the search type
        /// can narrow the result to one consume type or keep them all.
        /// </summary>
        public static List<ConsumeRecord> GetConsumeRecordByLinkmanIDandNumber(ConsumeListSearchType consumeListSearchType, string linkmanID,string boundNumber)
        {
            var consumeList = new List<ConsumeRecord>();
            my_odbc m_odbc = null;
            try
            {
                m_odbc = new my_odbc(pmSys.Connectstring);
                string cmd = string.Empty;
                // As in the other overload, a non-empty number takes precedence over linkmanID.
                if(!string.IsNullOrEmpty(boundNumber))
                {
                    cmd= @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID, T_ConsumeRecord.Count, T_ConsumeRecord.IsCanceled, T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName, T_Linkman.MemberID,T_Linkman.PYM,T_Linkman.FullPYM from T_ConsumeRecord" +
                    " left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled<>'1'"
                    +"and (T_ConsumeRecord.LinkmanID = '" + EscapeSqlValue(linkmanID) + "' or T_ConsumeRecord.BoundLogID in "
                    + "(select ID from T_BoundLog where T_BoundLog.ani = '" + EscapeSqlValue(boundNumber) + "' or T_BoundLog.dnis= '" + EscapeSqlValue(boundNumber) + "'))";
                }
                else if(!string.IsNullOrEmpty(linkmanID))
                {
                    cmd = @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID, T_ConsumeRecord.Count, T_ConsumeRecord.IsCanceled, T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName, T_Linkman.MemberID,T_Linkman.PYM,T_Linkman.FullPYM from T_ConsumeRecord" +
                    " left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled<>'1'" +
                    "and (T_ConsumeRecord.LinkmanID = '" + EscapeSqlValue(linkmanID) + "' or T_ConsumeRecord.BoundLogID in (select ID from T_BoundInfo where LinkmanID = '" + EscapeSqlValue(linkmanID) + "'))";
                }
                else
                {
                    return consumeList;
                }

                // Mapping of search type to filter: CancelPay filters on ConsumeType.CancelPay,
                // Recharge on ConsumeType.Recharge, and any other value except All keeps the
                // default ConsumeType.Pay. All appends nothing and returns every type.
                if(consumeListSearchType!=ConsumeListSearchType.All)
                {
                    ConsumeType consumeType = ConsumeType.Pay;
                    if (consumeListSearchType == ConsumeListSearchType.CancelPay)
                        consumeType = ConsumeType.CancelPay;
                    else if (consumeListSearchType == ConsumeListSearchType.Recharge)
                        consumeType = ConsumeType.Recharge;
                    else if (consumeType == ConsumeType.Pay)
                      consumeType = ConsumeType.Pay;

                    // Appended before the ordering, because a WHERE condition placed after ORDER
                    // BY is not valid SQL. The leading " and" joins it to the existing WHERE
                    // clause.
                    cmd += " and T_ConsumeRecord.ConsumeType = '" + (int)consumeType + "'";
                }
                // Added for every path that reaches here, so the results come newest first
                // whatever the search type.
                cmd += "order by T_ConsumeRecord.ConsumeTime desc";

                int aa = m_odbc.my_odbc_find(cmd);
                decimal totalamount = 0;
                int discount = 0;
                decimal shouldpay = 0;
                decimal payamount = 0;
                int cashpay = 0;
                int change = 0;

                int memberamountpay = 0;
                int membercountpay = 0;
                int points = 0;
                int paytype = 0;
                int consumetype = 0;
                string strConsumeID = string.Empty;
                string strProducts = string.Empty;
                string strBoundLogID = string.Empty;
                string strPhoneNumber = string.Empty;
                string strConsumeRecordID = string.Empty;
                string strDesc = string.Empty;
                string LastName = string.Empty;
                string strPYM = string.Empty;
                string strFullPYM = string.Empty;
                DateTime consumetime;
                int icount = 0;
                DateTime cancelDate;
                int iscanceled;
                while (aa > 0)
                {
                    m_odbc.my_odbc_result("ID", out strConsumeID);
                    // The linkmanID parameter again serves as the per-row buffer once the SQL text
                    // is complete.
                    m_odbc.my_odbc_result("LinkmanID", out linkmanID);
                    m_odbc.my_odbc_result("BoundLogID", out strBoundLogID);
                    m_odbc.my_odbc_result("TotalAmount", out totalamount);
                    m_odbc.my_odbc_result("DisCount", out discount);
                    m_odbc.my_odbc_result("ShouldPay", out shouldpay);
                    m_odbc.my_odbc_result("PayAmount", out payamount);
                    m_odbc.my_odbc_result("CashPay", out cashpay);
                    m_odbc.my_odbc_result("Change", out change);
                    m_odbc.my_odbc_result("PayType", out paytype);
                    m_odbc.my_odbc_result("Points", out points);
                    m_odbc.my_odbc_result("MemberAmountPay", out memberamountpay);
                    m_odbc.my_odbc_result("MemberCountPay", out membercountpay);
                    m_odbc.my_odbc_result("ConsumeType", out consumetype);
                    m_odbc.my_odbc_result("ConsumeTime", out consumetime);
                    m_odbc.my_odbc_result("ConsumeRecordID", out strConsumeRecordID);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    m_odbc.my_odbc_result("LastName", out LastName);
                    m_odbc.my_odbc_result("MemberID", out strPhoneNumber);
                    m_odbc.my_odbc_result("PYM", out strPYM);
                    m_odbc.my_odbc_result("FullPYM", out strFullPYM);
                    m_odbc.my_odbc_result("IsCanceled", out iscanceled);
                    m_odbc.my_odbc_result("CancelDate", out cancelDate);
                    m_odbc.my_odbc_result("Products", out strProducts);
                    m_odbc.my_odbc_result("Count", out icount);
                    aa = m_odbc.my_odbc_nextrows(1);

                    ConsumeRecord con = new ConsumeRecord();
                    con.ID = strConsumeID;
                    con.LinkmanID = linkmanID;
                    con.BoundLogID = strBoundLogID;
                    con.TotalAmount = totalamount;
                    con.Discount = discount;
                    con.ShouldPay = shouldpay;
                    con.PayAmount = payamount;
                    con.CashPay = cashpay;
                    con.Change = change;
                    con.Points = points;
                    con.MemberPayAmount = memberamountpay;
                    con.MemberPayCount = membercountpay;
                    con.ConsumeTime = consumetime;
                    con.RelatedRecordID = strConsumeRecordID;
                    con.Description = strDesc;
                    con.LinkmanName = LastName;
                    con.PhoneNumber = strPhoneNumber;
                    con.ConsumeType = (ConsumeType)consumetype;
                    con.PayType = (PayType)paytype;
                    con.PYM = strPYM;
                    con.FullPYM = strFullPYM;
                    con.Count = icount;
                    con.Products = strProducts;
                    if (iscanceled == 1)
                    {
                        con.IsCanceled = true;
                        con.CancelDate = cancelDate;
                    }
                    else
                    {
                        con.IsCanceled = false;
                    }
                    consumeList.Add(con);
                }

                // Normal exit with the filtered and ordered list.
                return consumeList;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ConsumeManager", "GetConsumeRecordByLinkmanID", ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }
            return consumeList;
        }

        /// <summary>
        /// Looks up one non-deleted, non-canceled record by its ID. It returns null when the ID is
        /// null or empty, when nothing matches, or when an exception is logged.
        /// </summary>
        public static ConsumeRecord GetConsumeRecordByID(string recordID)
        {
            ConsumeRecord consumeRecord = null;
            if (string.IsNullOrEmpty(recordID))
                return consumeRecord;

            my_odbc m_odbc = null;
            try
            {
                #region get Consume record infos
                m_odbc = new my_odbc(pmSys.Connectstring);

                string cmd = @"select T_ConsumeRecord.ID, "
                    + "T_ConsumeRecord.LinkmanID,T_ConsumeRecord.Count, T_ConsumeRecord.IsCanceled, T_ConsumeRecord.CancelDate, T_ConsumeRecord.BoundLogID, T_ConsumeRecord.TotalAmount, "
                    + "T_ConsumeRecord.DisCount, T_ConsumeRecord.ShouldPay, T_ConsumeRecord.PayAmount,T_ConsumeRecord.CashPay,T_ConsumeRecord.Change,"
                    + "T_ConsumeRecord.PayType,T_ConsumeRecord.Points,T_ConsumeRecord.MemberAmountPay,T_ConsumeRecord.MemberCountPay,T_ConsumeRecord.ConsumeType,T_ConsumeRecord.ConsumeTime,"
                    + "T_ConsumeRecord.Products,T_ConsumeRecord.ConsumeRecordID,T_ConsumeRecord.Description, T_Linkman.LastName, T_Linkman.MemberID,T_Linkman.PYM,T_Linkman.FullPYM from T_ConsumeRecord left join T_Linkman on (T_Linkman.ID = T_ConsumeRecord.LinkmanID and T_Linkman.IsDeleted = 0) "
                    + "where T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled<>'1' and  T_ConsumeRecord.ID = '" + EscapeSqlValue(recordID) + "'";

                // Only the first row of the result is used; the cursor is never advanced.
                int aa = m_odbc.my_odbc_find(cmd);
                decimal totalamount = 0;
                int discount = 0;
                decimal shouldpay = 0;
                decimal payamount = 0;
                int cashpay = 0;
                int change = 0;

                int memberamountpay = 0;
                int membercountpay = 0;
                int points = 0;
                int paytype = 0;
                int consumetype = 0;
                string strConsumeID = string.Empty;
                string strProducts = string.Empty;
                string strLinkmanID = string.Empty;
                string strBoundLogID = string.Empty;
                string strPhoneNumber = string.Empty;
                string strConsumeRecordID = string.Empty;
                string strDesc = string.Empty;
                string LastName = string.Empty;
                string strPYM = string.Empty;
                string strFullPYM = string.Empty;
                DateTime consumetime;
                int icount = 0;
                DateTime cancelDate;
                int iscanceled;
                // An if rather than a while: at most one record is mapped, and consumeRecord stays
                // null when the query returns no row.
                if (aa > 0)
                {
                    // recordID is overwritten with the row's ID, so the stored ID is the value
                    // read from the database rather than the caller's string.
                    m_odbc.my_odbc_result("ID", out recordID);
                    m_odbc.my_odbc_result("LinkmanID", out strLinkmanID);
                    m_odbc.my_odbc_result("BoundLogID", out strBoundLogID);
                    m_odbc.my_odbc_result("TotalAmount", out totalamount);
                    m_odbc.my_odbc_result("DisCount", out discount);
                    m_odbc.my_odbc_result("ShouldPay", out shouldpay);
                    m_odbc.my_odbc_result("PayAmount", out payamount);
                    m_odbc.my_odbc_result("CashPay", out cashpay);
                    m_odbc.my_odbc_result("Change", out change);
                    m_odbc.my_odbc_result("PayType", out paytype);
                    m_odbc.my_odbc_result("Points", out points);
                    m_odbc.my_odbc_result("MemberAmountPay", out memberamountpay);
                    m_odbc.my_odbc_result("MemberCountPay", out membercountpay);
                    m_odbc.my_odbc_result("ConsumeType", out consumetype);
                    m_odbc.my_odbc_result("ConsumeTime", out consumetime);
                    m_odbc.my_odbc_result("ConsumeRecordID", out strConsumeRecordID);
                    m_odbc.my_odbc_result("Description", out strDesc);
                    m_odbc.my_odbc_result("LastName", out LastName);
                    m_odbc.my_odbc_result("MemberID", out strPhoneNumber);
                    m_odbc.my_odbc_result("PYM", out strPYM);
                    m_odbc.my_odbc_result("FullPYM", out strFullPYM);
                    m_odbc.my_odbc_result("IsCanceled", out iscanceled);
                    m_odbc.my_odbc_result("CancelDate", out cancelDate);
                    m_odbc.my_odbc_result("Products", out strProducts);
                    m_odbc.my_odbc_result("Count", out icount);

                    consumeRecord = new ConsumeRecord();
                    consumeRecord.ID = recordID;
                    consumeRecord.LinkmanID = strLinkmanID;
                    consumeRecord.BoundLogID = strBoundLogID;
                    consumeRecord.TotalAmount = totalamount;
                    consumeRecord.Discount = discount;
                    consumeRecord.ShouldPay = shouldpay;
                    consumeRecord.PayAmount = payamount;
                    consumeRecord.CashPay = cashpay;
                    consumeRecord.Change = change;
                    consumeRecord.Points = points;
                    consumeRecord.MemberPayAmount = memberamountpay;
                    consumeRecord.MemberPayCount = membercountpay;
                    consumeRecord.ConsumeTime = consumetime;
                    consumeRecord.RelatedRecordID = strConsumeRecordID;
                    consumeRecord.Description = strDesc;
                    consumeRecord.LinkmanName = LastName;
                    consumeRecord.PhoneNumber = strPhoneNumber;
                    consumeRecord.ConsumeType = (ConsumeType)consumetype;
                    consumeRecord.PayType = (PayType)paytype;
                    consumeRecord.PYM = strPYM ;
                    consumeRecord.FullPYM = strFullPYM;
                    consumeRecord.Products = strProducts;
                    consumeRecord.Count = icount;
                    if (iscanceled == 1)
                    {
                        consumeRecord.IsCanceled = true;
                        consumeRecord.CancelDate = cancelDate;
                    }
                    else
                    {
                        consumeRecord.IsCanceled = false;
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ConsumeManager", "GetConsumeRecordByLinkmanID", ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }
            // Single exit for the hit, miss and failure cases; callers must handle null.
            return consumeRecord;
        }

        /// <summary>
        /// Inserts a paid record (ConsumeType.Pay), then settles the member side: it debits cash
        /// balance and/or count balance according to payType and credits points. It returns the new
        /// ID only when those member calls report success, and an empty string otherwise.
        /// </summary>
        public static string AddConsumeRecord(string linkmanID,string boundLogID,string phoneNumber,PayType payType,DateTime consumeTime, decimal shouldPay,decimal payAmount,int memberPayAmount,int memberPayCount,int points,string desc,string products,int count, decimal productPrice)
        {
            bool addOK = false;
            // The key is generated before connecting, so the same value is written as the row ID
            // and returned to the caller.
            string strID = Functions.GetUniqueKey();
            my_odbc m_odbc = null;
            try
            {
                m_odbc = new my_odbc(pmSys.Connectstring);
                // my_odbc_set_new comes before the my_odbc_set calls and my_odbc_addnew after
                // them; any new column must be set between the two.
                m_odbc.my_odbc_set_new();
                m_odbc.my_odbc_set("ID", strID);
                m_odbc.my_odbc_set("LinkmanID", linkmanID);
                m_odbc.my_odbc_set("MemberID", phoneNumber);
                m_odbc.my_odbc_set("ConsumeType", (int)ConsumeType.Pay);
                m_odbc.my_odbc_set("PayType", (int)payType);
                // Written as text in a fixed year-month-day, 24-hour pattern. An afternoon time
                // keeps hour 13, for example, rather than 1 PM.
                m_odbc.my_odbc_set("ConsumeTime", consumeTime.ToString("yyyy-MM-dd HH:mm:ss"));
                m_odbc.my_odbc_set("BoundLogID", boundLogID);
                m_odbc.my_odbc_set("ShouldPay", shouldPay);
                m_odbc.my_odbc_set("Products", products);
                m_odbc.my_odbc_set("Count", count);
                // TotalAmount takes productPrice as given; nothing here computes it from count or
                // shouldPay.
                m_odbc.my_odbc_set("TotalAmount", productPrice);
                // The creator is read from NSuite.User.UserData.Instance at the moment of the
                // call.
                m_odbc.my_odbc_set("CreatorID", NSuite.User.UserData.Instance.UserID);
                // Chooses which payment columns are written: Cash writes only PayAmount,
                // MemberCashBalance only MemberAmountPay, MemberCountBalance only MemberCountPay,
                // and Mixed all three. Any other PayType writes none of them. With Mixed,
                // payAmount 20, memberPayAmount 30 and memberPayCount 1, all three values are
                // stored.
                switch (payType)
                {
                    case PayType.Cash:
                        m_odbc.my_odbc_set("PayAmount", payAmount);
                        break;
                    case PayType.MemberCashBalance:
                        m_odbc.my_odbc_set("MemberAmountPay", memberPayAmount);
                        break;
                    case PayType.MemberCountBalance:
                        m_odbc.my_odbc_set("MemberCountPay", memberPayCount);
                        break;
                    case PayType.Mixed:
                        m_odbc.my_odbc_set("PayAmount", payAmount);
                        m_odbc.my_odbc_set("MemberAmountPay", memberPayAmount);
                        m_odbc.my_odbc_set("MemberCountPay", memberPayCount);
                        break;
                    default:
                        break;
                }
                m_odbc.my_odbc_set("Points", points);
                m_odbc.my_odbc_set("Description", desc);

                // The row is written here, before any balance call. A later false result therefore
                // leaves the row in T_ConsumeRecord while the method returns an empty string.
                m_odbc.my_odbc_addnew("T_ConsumeRecord");
                // Cash, and any type not listed below, skips the debit switch, so for them addOK
                // stays true going into the points step.
                addOK = true;
                // Debits go through MemberAcountPay keyed by phoneNumber. Mixed with
                // memberPayAmount 30 and memberPayCount 1 calls MemberAcountPay(phoneNumber, 30,
                // 1), and a false result there also skips the points credit that follows.
                switch (payType)
                {
                    case PayType.MemberCashBalance:
                        addOK = NSuite.MemberManage.MemberManager.MemberAcountPay(phoneNumber,memberPayAmount,0);
                        break;
                    case PayType.MemberCountBalance:
                        addOK = NSuite.MemberManage.MemberManager.MemberAcountPay(phoneNumber, 0, memberPayCount);
                        break;
                    case PayType.Mixed:
                        addOK = NSuite.MemberManage.MemberManager.MemberAcountPay(phoneNumber, memberPayAmount, memberPayCount);
                        break;
                    default:
                        break;
                }
                // Points are credited only when the debit above succeeded, and the returned ID
                // depends on both results. For Cash payments
                // this is the only balance call made.
                addOK = addOK && NSuite.MemberManage.MemberManager.RechargeMemberAcount(linkmanID, 0, 0, points);
            }
            catch (Exception ex)
            {
                // Logging only. addOK keeps whatever value it held when the exception was thrown,
                // and that value alone decides the return below; a throw before the insert
                // finishes leaves it false.
                CommonLogger.Logger.ERROR("ConsumeManager", "AddConsumeRecord".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }

            // A non-empty ID means success, and an empty string is the only failure signal callers
            // receive.
            if (addOK)
            {
                return strID;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Inserts a Recharge record with PayType.Cash and then credits the member account keyed by
        /// memberID. Unlike the payment path, every amount column is written regardless of pay
        /// type. For example, payAmount 100, memberPayAmount 120, memberPayCount 0 and points 10
        /// stores those values and calls RechargeMemberAcount(memberID, 120, 0, 10).
        /// </summary>
        public static string AddRechargeRecord(string linkmanID, string memberID, DateTime consumeTime, int payAmount, int memberPayAmount, int memberPayCount, int points, string desc)
        {
            bool addOK = false;
            string strID = Functions.GetUniqueKey();
            my_odbc m_odbc = null;
            try
            {
                m_odbc = new my_odbc(pmSys.Connectstring);
                m_odbc.my_odbc_set_new();
                m_odbc.my_odbc_set("ID", strID);
                m_odbc.my_odbc_set("LinkmanID", linkmanID);
                m_odbc.my_odbc_set("MemberID", memberID);
                m_odbc.my_odbc_set("ConsumeType", (int)ConsumeType.Recharge);
                m_odbc.my_odbc_set("PayType", (int)PayType.Cash);
                m_odbc.my_odbc_set("ConsumeTime", consumeTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // payAmount is stored on the record but is not passed to the account credit below;
                // only memberPayAmount, memberPayCount and points are.
                m_odbc.my_odbc_set("PayAmount", payAmount);
                m_odbc.my_odbc_set("MemberAmountPay", memberPayAmount);
                m_odbc.my_odbc_set("MemberCountPay", memberPayCount); 
                m_odbc.my_odbc_set("Points", points);
                m_odbc.my_odbc_set("Description", desc);

                m_odbc.my_odbc_addnew("T_ConsumeRecord");
                addOK = true;
                // The return value depends only on this call; its result replaces the true
                // assigned on the line before.
                addOK = NSuite.MemberManage.MemberManager.RechargeMemberAcount(memberID, memberPayAmount, memberPayCount, points);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ConsumeManager", "AddRechargeRecord".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }

            // An empty string can follow a successful insert when the credit call returns false.
            if (addOK)
            {
                return strID;
            }
            else
            {
                return string.Empty;
            }
        }      

        /// <summary>
        /// Reverses a payment in three steps. It inserts a CancelPay record that points back to
        /// consumeID, marks the original row canceled with the current time, and gives the member
        /// back amount and count while taking points away. An empty or null consumeID returns an
        /// empty string without opening a connection.
        /// </summary>
        public static string AddCancelRecord(string consumeID,string linkmanID, string boundLogID, string phoneNumber, PayType payType, DateTime consumeTime, decimal shouldPay, decimal payAmount, int memberPayAmount, int memberPayCount, int points, string desc,string products,int count,decimal totalAmount)
        {
            bool addOK = false;
            if (string.IsNullOrEmpty(consumeID))
            {
                return string.Empty;
            }

            string strID = Functions.GetUniqueKey();
            my_odbc m_odbc = null;
            try
            {
                m_odbc = new my_odbc(pmSys.Connectstring);
                m_odbc.my_odbc_set_new();
                m_odbc.my_odbc_set("ID", strID);
                m_odbc.my_odbc_set("LinkmanID", linkmanID);
                m_odbc.my_odbc_set("MemberID", phoneNumber);
                m_odbc.my_odbc_set("ConsumeType", (int)ConsumeType.CancelPay);
                m_odbc.my_odbc_set("PayType", (int)payType);
                m_odbc.my_odbc_set("ConsumeTime", consumeTime.ToString("yyyy-MM-dd HH:mm:ss"));
                m_odbc.my_odbc_set("BoundLogID", boundLogID);
                m_odbc.my_odbc_set("ShouldPay", shouldPay);
                m_odbc.my_odbc_set("PayAmount", payAmount);
                m_odbc.my_odbc_set("MemberAmountPay", memberPayAmount);
                m_odbc.my_odbc_set("MemberCountPay", memberPayCount);
                // Links the reversal to the record it cancels; the read methods expose this column
                // as RelatedRecordID.
                m_odbc.my_odbc_set("ConsumeRecordID", consumeID);
                m_odbc.my_odbc_set("Points", points);
                m_odbc.my_odbc_set("Description", desc);
                m_odbc.my_odbc_set("Products", products);
                m_odbc.my_odbc_set("Count", count);
                m_odbc.my_odbc_set("TotalAmount", totalAmount);

                m_odbc.my_odbc_addnew("T_ConsumeRecord");

                // The insert's instance is closed and a new one is opened, so the update's column
                // list is built on a separate object. The second instance is the one finally
                // closes.
                m_odbc.my_odbc_disconnect();
                m_odbc = new my_odbc(pmSys.Connectstring);
                m_odbc.my_odbc_set_new();
                // SyncStat is set to 0 in the same update that writes the cancel flag and the
                // cancel time.
                m_odbc.my_odbc_set("SyncStat", 0);
                m_odbc.my_odbc_set("IsCanceled", (int)IsCanceled.Cancel);
                m_odbc.my_odbc_set("CancelDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // Only the original row is targeted, matched by its escaped ID. The new CancelPay
                // row written above is not touched by this update.
                m_odbc.my_odbc_update("T_ConsumeRecord", "ID='" + EscapeSqlValue(consumeID) + "'");
                // The refund uses the amounts passed in, not values read from the original record,
                // and it negates points. memberPayAmount 30, memberPayCount 1 and points 5 call
                // RechargeMemberAcount(linkmanID, 30, 1, -5). This result alone decides the return
                // value.
                addOK = NSuite.MemberManage.MemberManager.RechargeMemberAcount(linkmanID, memberPayAmount, memberPayCount, -points);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ConsumeManager", "AddConsumeRecord".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (m_odbc != null)
                    m_odbc.my_odbc_disconnect();
            }

            // As in the other Add methods, an empty string signals failure, and both database
            // writes above may already have been made by then.
            if (addOK)
            {
                return strID;
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
