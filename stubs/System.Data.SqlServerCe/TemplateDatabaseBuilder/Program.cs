// Build tool of the SQL Server Compact stand-in: makes a database file (such as NSuite's
// Template_Database\CommunicationManager.sdf) from a schema SQL file.
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Text.RegularExpressions;

namespace TemplateDatabaseBuilder
{
    /// <summary>
    /// TemplateDatabaseBuilder &lt;schema.sql&gt; &lt;database.sdf&gt;: creates the database and
    /// runs the script's statements (each ending with ';' at the end of a line, '--' lines are
    /// comments) one by one, as SQL CE runs one statement per command.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: TemplateDatabaseBuilder <schema.sql> <database.sdf>");
                return 1;
            }
            Build(args[0], args[1]);
            return 0;
        }

        /// <summary>
        /// Writes a new database built from the script to sdfPath, replacing any older one.
        /// </summary>
        public static void Build(string sqlPath, string sdfPath)
        {
            string work = Path.GetFullPath(sdfPath) + ".tmp";
            Directory.CreateDirectory(Path.GetDirectoryName(work));
            File.Delete(work);
            string connectionString = "Data Source=" + work + ";";
            new SqlCeEngine(connectionString).CreateDatabase();
            using (SqlCeConnection connection = new SqlCeConnection(connectionString))
            {
                connection.Open();
                foreach (string statement in Regex.Split(File.ReadAllText(sqlPath), @";[ \t]*\r?\n"))
                {
                    string text = Regex.Replace(statement, @"^\s*--.*$", string.Empty, RegexOptions.Multiline).Trim().TrimEnd(';');
                    if (text.Length > 0)
                    {
                        new SqlCeCommand(text, connection).ExecuteNonQuery();
                    }
                }
            }
            File.Copy(work, sdfPath, true);
            File.Delete(work);
        }
    }
}
