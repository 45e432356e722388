/*
 * Holds the database connection string, read once from ConfigManager when the type is first used,
 * and a tree-mode flag that starts false.
 */
using System.Windows.Forms;
using System.Data.SqlServerCe;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.ImportAndExport;
using ElraTra.NSuite.Tools;
using System.IO.Compression;

namespace NSuite
{
    public struct pmSys
    {
        public static string Connectstring = ConfigManager.Instance.ConnectionString;

        public static bool bTreeModelType = false;
    };
}
