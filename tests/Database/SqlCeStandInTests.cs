using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.Report;
using Xunit;

namespace Tests.Database
{
    /// <summary>
    /// The T-SQL that the program sends, run on a copy of the template database through the SQL
    /// Server Compact stand-in: each statement gives the rows and value types it gives on SQL CE.
    /// </summary>
    public class SqlCeStandInTests
    {
        /// <summary>
        /// The birthday expression of LinkmanManager (linkmanBirthdaySql).
        /// </summary>
        private const string BirthdaySql = "(case when substring(convert(nvarchar(10),t_linkman.birthday,21),6,5) = '02-29' then '02-28' else  substring(convert(nvarchar(10),t_linkman.birthday,21),6,5) end) ";

        private static SqlCeConnection Open()
        {
            SqlCeConnection connection = new SqlCeConnection(TemplateDatabase.Copy());
            connection.Open();
            return connection;
        }

        private static void Execute(SqlCeConnection connection, string sql)
        {
            new SqlCeCommand(sql, connection).ExecuteNonQuery();
        }

        private static List<string> Column(SqlCeConnection connection, string sql, string name)
        {
            List<string> values = new List<string>();
            using (SqlCeDataReader reader = new SqlCeCommand(sql, connection).ExecuteReader())
            {
                while (reader.Read())
                {
                    values.Add(reader[name].ToString());
                }
            }
            return values;
        }

        [Fact]
        public void CallLogDateQueries()
        {
            using (SqlCeConnection connection = Open())
            {
                // BoundManager writes the times as DateTime.ToString() text of the current culture.
                DateTime yesterday = DateTime.Now.AddDays(-1);
                Execute(connection, "INSERT INTO T_BoundLog (ID, StartTime, AnswerTime, TimeSpan, BoundType) VALUES ('B1', '" + yesterday + "', '" + yesterday + "', '65', '0')");
                Execute(connection, "INSERT INTO T_BoundLog (ID, StartTime, AnswerTime, TimeSpan, BoundType) VALUES ('B2', '" + DateTime.Now.AddDays(-10) + "', null, '0', '1')");
                Execute(connection, "INSERT INTO T_BoundLog (ID, StartTime, AnswerTime, TimeSpan, BoundType) VALUES ('B3', '2020-03-14 15:30:00', '2020-03-14 15:30:05', '120', '0')");
                Execute(connection, "INSERT INTO T_BoundLog (ID, StartTime, AnswerTime, TimeSpan, BoundType) VALUES ('B4', '2020-03-14 18:00:00', '2020-03-14 18:00:09', '30', '0')");

                // GETDATE and DATEDIFF (EditContactManager, recent calls).
                Assert.Equal(new[] { "B1" }, Column(connection, "select ID from T_BoundLog where (ABS(DATEDIFF(day, T_BoundLog.StartTime, GETDATE())) < 3) and IsDeleted = 0 order by T_BoundLog.StartTime desc", "ID"));
                // CONVERT(datetime, 'yyyyMMdd', 112) (DBQuery.DoQueryCallCountByDate).
                Assert.Equal(new[] { "B3", "B4" }, Column(connection, "select ID from T_BoundLog where StartTime >= CONVERT(datetime, '20200314', 112) and StartTime < CONVERT(datetime, '20200315', 112) order by ID", "ID"));
                // DATEADD in a BETWEEN on culture dates (ConsumeManager).
                Assert.Equal(new[] { "B1" }, Column(connection, "select ID from T_BoundLog where StartTime between '" + yesterday.Date + "' and DateAdd(day,1,'" + yesterday.Date + "')", "ID"));

                // The call report (007 BoundStatistics): CONVERT(NVARCHAR(n), x, 102), SUM/COUNT.
                IReport report = FactoryForReport.Instance.GetReport(EnumReportQueryType.Bound);
                DateTime from = new DateTime(2020, 3, 1), to = new DateTime(2020, 3, 31);
                DataTable byDay = new DataTable();
                new SqlCeDataAdapter(report.MakeUpQuerySQL(EnumReportQueryTimeType.BYDAY, from, to, EnumBoundType.INCOMING), connection).Fill(byDay);
                Assert.Single(byDay.Rows);
                Assert.Equal("2020.03.14", byDay.Rows[0]["日期"]);
                Assert.Equal(2, byDay.Rows[0]["通话数"]);
                Assert.Equal(75, byDay.Rows[0]["平均通话时长"]);
                DataTable byMonth = new DataTable();
                new SqlCeDataAdapter(report.MakeUpQuerySQL(EnumReportQueryTimeType.MONTH, from, to, EnumBoundType.INCOMING), connection).Fill(byMonth);
                Assert.Equal("2020.03", byMonth.Rows[0]["日期"]);

                // datetime columns come back as DateTime, int columns as Int32.
                DataTable row = new DataTable();
                new SqlCeDataAdapter("select StartTime, TimeSpan from T_BoundLog where ID = 'B1'", connection).Fill(row);
                Assert.Equal(new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, yesterday.Hour, yesterday.Minute, yesterday.Second), (DateTime)row.Rows[0][0]);
                Assert.Equal(65, (int)row.Rows[0][1]);
            }
        }

        [Fact]
        public void SmsListQueries()
        {
            using (SqlCeConnection connection = Open())
            {
                DateTime now = DateTime.Now;
                Execute(connection, "INSERT INTO T_Linkman (ID, LastName) VALUES ('L1', '张三')");
                // SmsManager writes BoundTime as DateTime.ToString(); a scheduled SMS keeps its time in Description.
                Execute(connection, "INSERT INTO T_SmsOutbox (ID, LinkmanID, PhoneNumber, Status, Count, MsgID, BoundTime, Description) VALUES ('S1', 'L1', '13800000001', 4, 1, 'M1', '" + now + "', '" + now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss") + "')");
                Execute(connection, "INSERT INTO T_SmsOutbox (ID, LinkmanID, PhoneNumber, Status, Count, MsgID, BoundTime, Description) VALUES ('S2', 'L1', '13800000001', 4, 2, 'M2', '" + now + "', '" + now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "')");
                Execute(connection, "INSERT INTO T_SmsOutbox (ID, PhoneNumber, Status, Count, MsgID, BoundTime, Description) VALUES ('S3', '13800000002', 1, 3, 'M3', '" + now + "', '')");
                Execute(connection, "INSERT INTO T_SmsOutbox (ID, PhoneNumber, Status, Count, MsgID, BoundTime) VALUES ('S4', '13800000003', 3, 4, 'M4', '2020-01-01 08:00:00')");

                // CAST AS DATETIME, DATEDIFF(mi), LEN, CONVERT(NVARCHAR(10), x, 120), + on texts (ModelForSmsManager).
                string list = "select TS.ID, case when DATEDIFF(mi,getdate(),CAST(TS.description  AS DATETIME)) < 0 and TS.Status = '4' then 1 else TS.status end as Status, "
                    + "case  when TL.lastName is null or TL.lastName = '' then TS.PhoneNumber else TL.lastName+'('+TS.PhoneNumber+')' end  as Receiver "
                    + "from T_SmsOutbox as TS left outer join T_Linkman as TL on TS.LinkmanID = TL.ID "
                    + "where TS.Deleted <> '1' AND TS.BoundTime >= CONVERT(datetime, '" + now.AddDays(-1).ToString("yyyyMMdd") + "', 112) "
                    + "AND (TS.DESCRIPTION ='' OR TS.DESCRIPTION IS NULL OR (LEN(TS.DESCRIPTION) <>10 AND TS.DESCRIPTION <> CONVERT(NVARCHAR(10),TS.DESCRIPTION,120))) order by TS.ID";
                DataTable sms = new DataTable();
                new SqlCeDataAdapter(list, connection).Fill(sms);
                Assert.Equal(3, sms.Rows.Count);
                Assert.Equal(new object[] { "S1", 1, "张三(13800000001)" }, sms.Rows[0].ItemArray);
                Assert.Equal(new object[] { "S2", 4, "张三(13800000001)" }, sms.Rows[1].ItemArray);
                Assert.Equal(new object[] { "S3", 1, "13800000002" }, sms.Rows[2].ItemArray);

                // A CASE compared with a quoted number (ModelForSmsManager.GetNeedReportSmsIDs).
                Assert.Equal(new[] { "M1", "M3" }, Column(connection, "select MsgID from T_SmsOutbox where case when DATEDIFF(hh,getdate(),CAST(description  AS DATETIME)) < 0 and Status = '4' then 1 else status end = '1' and IsDeleted<>'1' and BoundTime>='" + now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss") + "' order by MsgID", "MsgID"));

                // SUBSTRING of CONVERT(nvarchar(10), x, 21) and the defaults SyncStat/Version = 0 (SmsCountService).
                object today = new SqlCeCommand("select sum(Count) from t_smsoutbox where STATUS != '3' and substring(convert(nvarchar(10),BOUNDTIME,21),1,10) =  '" + now.ToString("yyyy-MM-dd") + "' and (SyncStat ='0' or SyncStat = '1') and Version = '0'", connection).ExecuteScalar();
                Assert.Equal(6, today);
            }
        }

        [Fact]
        public void ContactQueries()
        {
            using (SqlCeConnection connection = Open())
            {
                DateTime today = DateTime.Today;
                Execute(connection, "INSERT INTO T_Linkman (ID, LastName, Birthday, Points) VALUES ('L1', '李四', '" + today.AddYears(-30).ToString("yyyy-MM-dd") + "', 5)");
                Execute(connection, "INSERT INTO T_Linkman (ID, LastName, Birthday) VALUES ('L2', 'Smith', '" + today.AddDays(10).AddYears(-40).ToString("yyyy-MM-dd") + "')");
                Execute(connection, "INSERT INTO T_Phone (ID, Phone0, IsDeleted) VALUES ('L1', '13800000001', 1)");

                // Birthdays within 3 days: CAST(SUBSTRING(CONVERT(..., GETDATE(), 21)) + ... AS DATETIME) (LinkmanManager).
                string birthdays = "SELECT ID,LastName,abs(datediff(day,getdate(),cast(substring(convert(nvarchar(10),getdate(),21),1,5) + {0} as datetime))) as daycount FROM T_Linkman  where abs(datediff(day,getdate(),cast(substring(convert(nvarchar(10),getdate(),21),1,5) + {0} as datetime))) <= 3 and T_Linkman.IsDeleted = 0";
                DataTable found = new DataTable();
                new SqlCeDataAdapter(string.Format(birthdays, BirthdaySql), connection).Fill(found);
                Assert.Single(found.Rows);
                Assert.Equal("L1", found.Rows[0]["ID"]);
                Assert.IsType<int>(found.Rows[0]["daycount"]);

                // [brackets], N'' literals, and text compared without case as SQL CE does.
                Assert.Equal(new[] { "L2" }, Column(connection, "select [ID] from T_Linkman where [LastName] = N'SMITH'", "ID"));

                // select * over a join: the reader finds the first column of a name, Fill numbers the repeats.
                string join = "select * from T_Linkman left join T_Phone on T_Linkman.ID = T_Phone.ID where T_Linkman.ID = 'L1'";
                using (SqlCeDataReader reader = new SqlCeCommand(join, connection).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(0, reader["IsDeleted"]);
                }
                DataTable contact = new DataTable();
                new SqlCeDataAdapter(join, connection).Fill(contact);
                Assert.Equal(1, contact.Rows[0]["IsDeleted1"]);
                Assert.Equal(typeof(DateTime), contact.Columns["Birthday"].DataType);
                Assert.Equal(typeof(int), contact.Columns["Points"].DataType);
                Assert.Equal(typeof(byte[]), contact.Columns["ImageByte"].DataType);

                // An image parameter (EditContactManager.SetImage), read back as my_odbc reads it.
                SqlCeCommand setImage = new SqlCeCommand("update T_LinkMan set ImageByte=@ImageByte where ID=@ID", connection);
                SqlCeParameter image = new SqlCeParameter("@ImageByte", SqlDbType.Image);
                image.Value = new byte[] { 66, 77, 1, 2, 3 };
                setImage.Parameters.Add(image);
                setImage.Parameters.AddWithValue("@ID", "L1");
                Assert.Equal(1, setImage.ExecuteNonQuery());
                using (SqlCeDataReader reader = new SqlCeCommand("select ImageByte from T_Linkman where ID = 'L1'", connection).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("image", reader.GetDataTypeName(0));
                    byte[] bytes = new byte[reader.GetBytes(0, 0, null, 0, int.MaxValue)];
                    reader.GetBytes(0, 0, bytes, 0, bytes.Length);
                    Assert.Equal(new byte[] { 66, 77, 1, 2, 3 }, bytes);
                }
            }
        }

        [Fact]
        public void SyncStatements()
        {
            using (SqlCeConnection connection = Open())
            {
                Execute(connection, "INSERT INTO T_Phone (ID, Phone0, Version) VALUES ('P1', '1', 3)");
                Execute(connection, "INSERT INTO T_Phone (ID, Phone0, Version) VALUES ('P2', '2', 7)");

                // TOP(n) and Int32 results (DataSyncService.GetVersion and its commit count).
                using (SqlCeDataReader reader = new SqlCeCommand("select top(1) version from t_phone order by version desc", connection).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(7, reader.GetInt32(0));
                    Assert.False(reader.Read());
                }
                Execute(connection, "update t_phone set SyncStat='1' where SyncStat='0' or SyncStat = null");
                using (SqlCeDataReader reader = new SqlCeCommand("select count(Version) from t_phone where SyncStat = '1'", connection).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(2, reader.GetInt32(0));
                }

                // DELETE without FROM (DataSyncService.ResolveCommitData).
                Execute(connection, "delete t_phone where SyncStat='1' and ID='P1'");
                Assert.Equal(new[] { "P2" }, Column(connection, "select ID from t_phone", "ID"));

                // The column template (where 0=1) keeps the declared types.
                DataTable template = new DataTable();
                new SqlCeDataAdapter("select * from t_phone where 0 = 1", connection).Fill(template);
                Assert.Equal(0, template.Rows.Count);
                Assert.Equal(typeof(int), template.Columns["Version"].DataType);

                // A transaction rolls back (DAO.QuickAddContact) or commits (DAO.ExecuteSql).
                SqlCeCommand insert = new SqlCeCommand("INSERT INTO T_Phone (ID) VALUES ('P3')", connection);
                insert.Transaction = connection.BeginTransaction();
                insert.ExecuteNonQuery();
                insert.Transaction.Rollback();
                insert.CommandText = "INSERT INTO T_Phone (ID) VALUES ('P4')";
                insert.Transaction = connection.BeginTransaction();
                insert.ExecuteNonQuery();
                insert.Transaction.Commit(CommitMode.Immediate);
                Assert.Equal(new[] { "P2", "P4" }, Column(connection, "select ID from t_phone order by ID", "ID"));
            }
        }
    }
}
