// Part of the stand-in for Microsoft SQL Server Compact (System.Data.SqlServerCe): the T-SQL
// functions that SQLite lacks (GETDATE, DATEDIFF, DATEADD, CONVERT, LEN), registered as SQLite
// functions, and the value conversions between SQLite's storage and SQL CE's types.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Date and type helpers shared by the reader, the command and the SQL functions. Dates are
    /// stored as text in the form yyyy-MM-dd HH:mm:ss, which sorts and compares as dates do.
    /// </summary>
    internal static class SqlCeFunctions
    {
        #region Constants
        public const string IsoFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly string[] m_DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss",
            "yyyyMMdd", "yyyyMMddHHmmss", "yyyy年MM月dd日 HH时mm分", "yyyy年M月d日 H时m分", "yyyy年MM月dd日"
        };
        private static readonly Regex m_DateTimeText = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$");
        #endregion

        #region Registration
        /// <summary>
        /// Makes the T-SQL functions known to every SQLite connection opened afterwards (called
        /// once, by SqlCeConnection's static constructor).
        /// </summary>
        public static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(GetDateFunction));
            SqliteFunction.RegisterFunction(typeof(DateDiffFunction));
            SqliteFunction.RegisterFunction(typeof(DateAddFunction));
            SqliteFunction.RegisterFunction(typeof(ConvertFunction));
            SqliteFunction.RegisterFunction(typeof(LenFunction));
        }
        #endregion

        #region Dates
        /// <summary>
        /// Reads a date from a stored value: ISO text, yyyyMMdd, the Chinese form, or the current
        /// culture's DateTime.ToString() text. Null when it is no date.
        /// </summary>
        public static DateTime? ToDate(object value)
        {
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            string text = value as string;
            if (text == null)
            {
                return null;
            }
            text = text.Trim();
            DateTime result;
            if (DateTime.TryParseExact(text, m_DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out result)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// True for text in the stored date form (yyyy-MM-dd HH:mm:ss).
        /// </summary>
        public static bool IsDateTimeText(string text)
        {
            return m_DateTimeText.IsMatch(text);
        }
        #endregion

        #region Types
        /// <summary>
        /// The .NET type SQL CE gives for a declared type name.
        /// </summary>
        public static Type TypeOf(string typeName)
        {
            switch (typeName)
            {
                case "int": case "integer": return typeof(int);
                case "bigint": return typeof(long);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bit": return typeof(bool);
                case "datetime": case "date": return typeof(DateTime);
                case "money": case "decimal": case "numeric": return typeof(decimal);
                case "float": case "real": case "double": return typeof(double);
                case "image": case "varbinary": case "binary": case "blob": return typeof(byte[]);
                default: return typeof(string);
            }
        }

        /// <summary>
        /// The SQL CE type name for a .NET type (for columns with no declared type).
        /// </summary>
        public static string NameOf(Type type)
        {
            if (type == typeof(int)) return "int";
            if (type == typeof(long)) return "bigint";
            if (type == typeof(decimal)) return "numeric";
            if (type == typeof(double)) return "float";
            if (type == typeof(DateTime)) return "datetime";
            if (type == typeof(byte[])) return "image";
            return "nvarchar";
        }

        /// <summary>
        /// Converts a stored value to a column type; a value that does not convert is NULL.
        /// </summary>
        public static object ChangeType(object value, Type type)
        {
            if (value == DBNull.Value || value.GetType() == type)
            {
                return value;
            }
            if (type == typeof(DateTime))
            {
                DateTime? date = ToDate(value);
                return date.HasValue ? (object)date.Value : DBNull.Value;
            }
            if (type == typeof(string))
            {
                return value is DateTime ? ((DateTime)value).ToString(IsoFormat) : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            try
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return DBNull.Value;
            }
        }
        #endregion

        #region SQL functions
        /// <summary>
        /// GETDATE(): the local time now.
        /// </summary>
        [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
        private class GetDateFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateTime.Now.ToString(IsoFormat);
            }
        }

        /// <summary>
        /// DATEDIFF(unit, start, end): the number of unit boundaries crossed from start to end.
        /// </summary>
        [SqliteFunction(Name = "datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
        private class DateDiffFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? start = ToDate(args[1]);
                DateTime? end = ToDate(args[2]);
                if (!start.HasValue || !end.HasValue)
                {
                    return null;
                }
                DateTime a = start.Value;
                DateTime b = end.Value;
                switch (Unit(args[0]))
                {
                    case "year": return (long)(b.Year - a.Year);
                    case "month": return (long)((b.Year - a.Year) * 12 + b.Month - a.Month);
                    case "day": return (long)(b.Date - a.Date).TotalDays;
                    case "hour": return (long)(Truncate(b, TimeSpan.TicksPerHour) - Truncate(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                    case "minute": return (long)(Truncate(b, TimeSpan.TicksPerMinute) - Truncate(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                    default: return (long)(Truncate(b, TimeSpan.TicksPerSecond) - Truncate(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                }
            }

            private static long Truncate(DateTime value, long unit)
            {
                return value.Ticks - value.Ticks % unit;
            }
        }

        /// <summary>
        /// DATEADD(unit, number, date).
        /// </summary>
        [SqliteFunction(Name = "dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
        private class DateAddFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = ToDate(args[2]);
                if (!date.HasValue || args[1] == null || args[1] == DBNull.Value)
                {
                    return null;
                }
                int n = Convert.ToInt32(args[1], CultureInfo.InvariantCulture);
                DateTime d = date.Value;
                switch (Unit(args[0]))
                {
                    case "year": d = d.AddYears(n); break;
                    case "month": d = d.AddMonths(n); break;
                    case "day": d = d.AddDays(n); break;
                    case "hour": d = d.AddHours(n); break;
                    case "minute": d = d.AddMinutes(n); break;
                    default: d = d.AddSeconds(n); break;
                }
                return d.ToString(IsoFormat);
            }
        }

        /// <summary>
        /// CONVERT('type', value [, style]) (the translator quotes the type): to datetime, reads
        /// the value as a date; to nvarchar(n), writes a date in the style's form (20/120
        /// yyyy-MM-dd HH:mm:ss, 21/121 with milliseconds, 23, 102 yyyy.MM.dd, 111, 112 yyyyMMdd)
        /// or takes other text as it is, cut to n characters.
        /// </summary>
        [SqliteFunction(Name = "convert", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class ConvertFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                object value = args[1];
                if (value == null || value == DBNull.Value)
                {
                    return null;
                }
                string type = Convert.ToString(args[0]).ToLowerInvariant().Replace(" ", string.Empty);
                int style = args.Length > 2 && args[2] != null && args[2] != DBNull.Value ? Convert.ToInt32(args[2]) : 0;
                if (type == "datetime")
                {
                    // As in SQL Server, empty text is the base date.
                    DateTime? date = value as string == string.Empty ? new DateTime(1900, 1, 1) : ToDate(value);
                    return date.HasValue ? date.Value.ToString(IsoFormat) : null;
                }
                string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                DateTime? stored = value is string && Regex.IsMatch(text, @"^\d{4}-\d\d-\d\d( |$)") ? ToDate(text) : null;
                if (stored.HasValue)
                {
                    text = stored.Value.ToString(StyleFormat(style), CultureInfo.InvariantCulture);
                }
                Match length = Regex.Match(type, @"\((\d+)\)");
                int n = length.Success ? int.Parse(length.Groups[1].Value) : 30;
                return text.Length > n ? text.Substring(0, n) : text;
            }

            private static string StyleFormat(int style)
            {
                switch (style)
                {
                    case 21: case 121: case 25: return "yyyy-MM-dd HH:mm:ss.fff";
                    case 23: return "yyyy-MM-dd";
                    case 102: return "yyyy.MM.dd";
                    case 111: return "yyyy/MM/dd";
                    case 112: return "yyyyMMdd";
                    default: return IsoFormat;
                }
            }
        }

        /// <summary>
        /// LEN(text): the length without trailing blanks.
        /// </summary>
        [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class LenFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] == DBNull.Value)
                {
                    return null;
                }
                return (long)Convert.ToString(args[0], CultureInfo.InvariantCulture).TrimEnd(' ').Length;
            }
        }

        /// <summary>
        /// The full name of a DATEDIFF/DATEADD unit (yy, mm, dd, hh, mi, ss and their long forms).
        /// </summary>
        private static string Unit(object unit)
        {
            switch (Convert.ToString(unit).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "month": case "mm": case "m": return "month";
                case "day": case "dd": case "d": case "dy": case "y": return "day";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                default: return "second";
            }
        }
        #endregion
    }
}
