/*
 * Runs the SQL CE self-repair against a fresh copy of the template database and counts the sender
 * column of T_SmsOutBox before and after. A second test gives the repair a new empty database with
 * no table and expects it to report failure.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using ElraTra.NSuite.Tools;
using Xunit;

namespace Tests.Database
{
    public class CESelfRepairTests
    {
        /// <summary>
        /// Asks INFORMATION_SCHEMA how many columns of T_SmsOutBox are named sender; the answer is
        /// 0 or 1.
        /// </summary>
        private static int CountSenderColumns(SqlCeConnection connection)
        {
            SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='T_SmsOutBox' AND COLUMN_NAME = 'sender'", connection);
            return (int)command.ExecuteScalar();
        }

        [Fact]
        public void RepairAddsTheSenderColumnOnceAndOnlyOnce()
        {
            // Each test opens its own copy of the template, so a repair here leaves other tests
            // untouched.
            using (SqlCeConnection connection = new SqlCeConnection(TemplateDatabase.Copy()))
            {
                connection.Open();
                // The template starts without the column, so the repair has something to add.
                Assert.Equal(0, CountSenderColumns(connection));

                Assert.True(CESelfRepair.Instance.Repair(connection));
                Assert.Equal(1, CountSenderColumns(connection));
                // A second repair on the repaired table still succeeds and adds no duplicate
                // column.
                Assert.True(CESelfRepair.Instance.Repair(connection));
                Assert.Equal(1, CountSenderColumns(connection));

                // The SMS counters' filter on the new column now runs.
                new SqlCeCommand("INSERT INTO T_SmsOutbox (ID, Count, sender) VALUES ('S1', 2, '13800000000')", connection).ExecuteNonQuery();
                // The table name is written in lower case here, so the query resolves it
                // regardless of case; the row inserted above sets no Version.
                object sum = new SqlCeCommand("select sum(Count) from t_smsoutbox where Version = '0' and (sender = '' or sender='13800000000')", connection).ExecuteScalar();
                Assert.Equal(2, sum);
            }
        }

        [Fact]
        public void RepairReportsFailureWhenTheTableIsMissing()
        {
            // A new empty .sdf in the temp folder, holding no T_SmsOutbox table.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sdf");
            new SqlCeEngine("Data Source=" + path).CreateDatabase();
            using (SqlCeConnection connection = new SqlCeConnection("Data Source=" + path))
            {
                connection.Open();
                // With the table missing the repair returns false instead of succeeding.
                Assert.False(CESelfRepair.Instance.RepairForSMSOutBox(connection));
            }
            File.Delete(path);
        }
    }
}
