/*
 * Looks up one yellow page entry in the local SQL Server Compact database at pmSys.Connectstring
 * by exact phone number, skipping rows flagged as deleted. Only the first matching row is read,
 * and each of its seven columns is copied into a YellowPageInfo, with database nulls turned into
 * empty strings by Text. An empty phone, no match or any exception gives null, and exceptions are
 * logged first.
 */
using System;
using System.Data.SqlServerCe;

namespace NSuite.YellowPage
{
    /// <summary>
    /// 号码百事通: 本地同步下来的黄页 (T_YellowPage)
    /// </summary>
    public static class YellowPageManager
    {
        /// <summary>
        /// 按电话号码查黄页条目; 没有或出错时返回 null
        /// </summary>
        public static YellowPageInfo getYellowPageInfoByPhone(string phone)
        {
            // An empty or null phone returns before a connection is created, so no database work
            // is done for it.
            if (string.IsNullOrEmpty(phone))
                return null;

            // The connection is closed in the finally block on every path, including the early
            // returns inside the try.
            SqlCeConnection connection = new SqlCeConnection(pmSys.Connectstring);
            try
            {
                SqlCeCommand command = new SqlCeCommand("select ID, tel, cust_id, cust_name, cust_region, cust_detail, cust_addr from T_YellowPage where tel=@TEL and IsDeleted=0", connection);
                command.Parameters.AddWithValue("@TEL", phone);
                connection.Open();
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    // Only the first row is read; if several rows share the number, the rest are
                    // ignored.
                    if (!reader.Read())
                        return null;

                    YellowPageInfo info = new YellowPageInfo();
                    // The indexes passed to Text follow the order of the select list, so a change
                    // to that list must change these indexes too.
                    info.ID = Text(reader, 0);
                    info.Tel = Text(reader, 1);
                    info.Cust_id = Text(reader, 2);
                    info.Cust_name = Text(reader, 3);
                    info.Cust_region = Text(reader, 4);
                    info.Cust_detail = Text(reader, 5);
                    info.Cust_addr = Text(reader, 6);
                    return info;
                }
            }
            catch (Exception ex)
            {
                // The method name is padded to 30 characters for the log call.
                CommonLogger.Logger.ERROR("YellowPageManager", "getYellowPageInfoByPhone".PadRight(30), ex.Message, ex.StackTrace);
                return null;
            }
            finally
            {
                connection.Close();
            }
        }

        private static string Text(SqlCeDataReader reader, int index)
        {
            // A database null reads as an empty string, so no field of the result is null.
            // GetString expects a string column and throws otherwise, which the caller's catch
            // turns into a null result.
            return reader.IsDBNull(index) ? string.Empty : reader.GetString(index);
        }
    }
}
