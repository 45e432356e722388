using System;
using System.IO;

namespace Tests.Database
{
    /// <summary>
    /// Copies of the template database, built once from 012's schema SQL file by the same tool
    /// that the build uses (stubs/System.Data.SqlServerCe/TemplateDatabaseBuilder).
    /// </summary>
    internal static class TemplateDatabase
    {
        private static readonly Lazy<string> m_Template = new Lazy<string>(Build);

        /// <summary>
        /// A connection string to a fresh copy of the template, in the program's form: a Windows
        /// path with backslashes and another letter case.
        /// </summary>
        public static string Copy()
        {
            string path = Path.Combine(Path.GetDirectoryName(m_Template.Value), Guid.NewGuid().ToString("N") + ".sdf");
            File.Copy(m_Template.Value, path);
            return "Data Source=" + path.Replace('/', '\\').Replace(".sdf", ".SDF") + ";";
        }

        private static string Build()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "012_NSuite", "Template_Database", "CommunicationManager.sql")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                if (dir == null)
                {
                    throw new FileNotFoundException("012_NSuite/Template_Database/CommunicationManager.sql is not above " + AppDomain.CurrentDomain.BaseDirectory);
                }
            }
            string folder = Path.Combine(Path.GetTempPath(), "nsuite-database-tests");
            Directory.CreateDirectory(folder);
            string template = Path.Combine(folder, "CommunicationManager.sdf");
            TemplateDatabaseBuilder.Program.Build(Path.Combine(dir, "012_NSuite", "Template_Database", "CommunicationManager.sql"), template);
            return template;
        }
    }
}
