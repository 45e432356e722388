/*
 * Adds a nullable sender column to the T_SmsOutBox table of a SQL Server Compact database when the
 * column is missing, through one shared instance. Repair hands the work to the outbox check. That
 * check queries the schema catalog for the column and alters the table only when no row comes
 * back. It returns success as a boolean and logs any exception instead of throwing. Running it
 * again after a success finds the column and leaves the table unchanged.
 */
using System;
using System.Data.SqlServerCe;
using CommonLogger;
namespace ElraTra.NSuite.Tools
{
    public class CESelfRepair
    {
        /// <summary>
        /// Created once during class initialization; the private constructor keeps callers from
        /// making more.
        /// </summary>
        private static CESelfRepair m_Instance = new CESelfRepair();
        public static CESelfRepair Instance
        {
            get { return CESelfRepair.m_Instance; }
        }
        /// <summary>
        /// Yields a row only when the sender column already exists.
        /// </summary>
        private string m_FetchForSmsOutBox = "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='T_SmsOutBox' AND COLUMN_NAME = 'sender'";
        private string m_AlterForSmsOutBox = "ALTER TABLE T_SmsOutBox ADD [sender] NVARCHAR(32) NULL";
        private CESelfRepair()
        {

        }


        public bool Repair(SqlCeConnection connection)
        {
            return this.RepairForSMSOutBox(connection);
        }
        /// <summary>
        /// 为T_SMSOutBox表添加发送者.
        /// </summary>
        public bool RepairForSMSOutBox(SqlCeConnection connection)
        {
            bool result = false;
            try
            {
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = this.m_FetchForSmsOutBox;
                SqlCeDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    Logger.INFO("CESelfRepair", "RepairForSMSOutBox",
                        "指定的表[T_SmsOutBox]中的字段[sender]已存在,不执行创建表活动。", string.Empty);
                }
                else
                {
                    Logger.INFO("CESelfRepair", "RepairForSMSOutBox",
                        "指定的表[T_SmsOutBox]中的字段[sender]不存在,执行创建字段......", string.Empty);
                    // Reuses the same command for the ALTER statement.
                    command.CommandText = this.m_AlterForSmsOutBox;
                    command.ExecuteNonQuery();
                    Logger.INFO("CESelfRepair", "RepairForSMSOutBox",
                         "指定的表[T_SmsOutBox]中的字段[sender]不存在,执行创建字段完成", string.Empty);
                }
                result = true;
            }
            catch (Exception exp)
            {
                // Any failure is logged here and leaves result false, so callers see false instead
                // of an exception.
                Logger.ERROR("CESelfRepair", "RepairForSMSOutBox", exp.Message, string.Empty);
            }
            return result;
        }
    }
}
