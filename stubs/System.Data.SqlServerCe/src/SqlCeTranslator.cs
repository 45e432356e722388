// Part of the stand-in for Microsoft SQL Server Compact (System.Data.SqlServerCe): rewrites the
// T-SQL that the program sends into SQL that gives the same result on SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// T-SQL to SQLite. String literals are set aside first, so that nothing inside them is
    /// touched; then, per statement: TOP(n) becomes LIMIT n, DELETE gets its FROM, the unit of
    /// DATEDIFF/DATEADD and the type of CONVERT become text arguments of the registered
    /// functions, CAST(x AS DATETIME) becomes CONVERT('datetime', x), + between texts becomes
    /// ||, a CASE compared with a quoted number compares with the number, INFORMATION_SCHEMA.COLUMNS
    /// and SYSOBJECTS read SQLite's catalog, text columns of new tables compare without case
    /// as SQL CE's do, and their money columns become "money real" (REAL affinity keeps 27 a
    /// real, so money divides with its fractions as in SQL CE). Date literals in other forms
    /// than yyyy-MM-dd are written as yyyy-MM-dd HH:mm:ss, the form dates are stored in.
    /// </summary>
    internal static class SqlCeTranslator
    {
        #region Constants
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex m_Literal = new Regex("\u0001(\\d+)\u0002");
        private static readonly Regex m_Top = new Regex(@"^(\s*select\s+)top\s*(?:\(\s*(\d+)\s*\)|(\d+))", Options);
        private static readonly Regex m_Delete = new Regex(@"^(\s*delete)\s+(?!from\b)", Options);
        private static readonly Regex m_DateUnit = new Regex(@"\b(datediff|dateadd)\s*\(\s*(\w+)\s*,", Options);
        private static readonly Regex m_ConvertType = new Regex(@"\bconvert\s*\(\s*(datetime|n?varchar\s*(?:\(\s*\d+\s*\))?)\s*,", Options);
        private static readonly Regex m_CastDateTime = new Regex(@"^(.*)\s+as\s+datetime\s*$", Options);
        private static readonly Regex m_CaseNumber = new Regex("\\b(end\\s*(?:=|<>|!=)\\s*)\u0001(\\d+)\u0002", Options);
        private static readonly Regex m_TextType = new Regex(@"\b(n?varchar|n?char|ntext)\b(\s*\(\s*\d+\s*\))?", Options);
        private static readonly Regex m_MoneyType = new Regex(@"\bmoney\b", Options);
        private static readonly Regex m_OtherDate = new Regex(@"^\s*(\d{1,4}[-/]\d{1,2}[-/]\d{1,4}(\s+\d{1,2}:\d\d(:\d\d)?(\s*[AaPp][Mm])?)?|\d{4}年\d{1,2}月\d{1,2}日(\s*\d{1,2}时\d{1,2}分)?)\s*$");
        private static readonly Regex m_IsoDate = new Regex(@"^\d{4}-\d\d-\d\d( \d\d:\d\d(:\d\d(\.\d+)?)?)?$");
        private static readonly string[] m_TextFunctions = { "substring", "substr", "convert", "ltrim", "rtrim", "upper", "lower", "replace" };
        private const string ColumnsView = "(SELECT m.name COLLATE NOCASE AS TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME, p.type AS DATA_TYPE, p.cid + 1 AS ORDINAL_POSITION FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table')";
        private const string ObjectsView = "(SELECT name COLLATE NOCASE AS NAME, 'U' AS TYPE FROM sqlite_master WHERE type = 'table')";
        #endregion

        #region Methods
        /// <summary>
        /// Rewrites a command text (one or more statements joined by ';').
        /// </summary>
        public static string Translate(string sql)
        {
            List<string> literals = new List<string>();
            string code = LiftLiterals(sql, literals);
            string[] statements = code.Split(';');
            for (int i = 0; i < statements.Length; i++)
            {
                statements[i] = TranslateStatement(statements[i], literals);
            }
            return m_Literal.Replace(string.Join(";", statements), m => "'" + literals[int.Parse(m.Groups[1].Value)].Replace("'", "''") + "'");
        }

        /// <summary>
        /// Replaces each '...' literal (and its N prefix) by a numbered mark and keeps its text.
        /// </summary>
        private static string LiftLiterals(string sql, List<string> literals)
        {
            StringBuilder code = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] != '\'')
                {
                    code.Append(sql[i]);
                    continue;
                }
                StringBuilder text = new StringBuilder();
                int j = i + 1;
                for (; j < sql.Length; j++)
                {
                    if (sql[j] == '\'')
                    {
                        if (j + 1 < sql.Length && sql[j + 1] == '\'')
                        {
                            text.Append('\'');
                            j++;
                            continue;
                        }
                        break;
                    }
                    text.Append(sql[j]);
                }
                int last = code.Length - 1;
                if (last >= 0 && (code[last] == 'N' || code[last] == 'n') && (last == 0 || !IsWordChar(code[last - 1])))
                {
                    code.Length = last;
                }
                code.Append('\u0001').Append(literals.Count).Append('\u0002');
                literals.Add(NormalizeDate(text.ToString()));
                i = j;
            }
            return code.ToString();
        }

        /// <summary>
        /// A date literal in another form (culture DateTime.ToString(), yyyy/M/d, the Chinese
        /// form) becomes yyyy-MM-dd HH:mm:ss; ISO forms and other text stay as they are.
        /// </summary>
        private static string NormalizeDate(string text)
        {
            if (m_IsoDate.IsMatch(text) || !m_OtherDate.IsMatch(text))
            {
                return text;
            }
            DateTime? date = SqlCeFunctions.ToDate(text);
            return date.HasValue ? date.Value.ToString(SqlCeFunctions.IsoFormat) : text;
        }

        private static string TranslateStatement(string sql, List<string> literals)
        {
            Match top = m_Top.Match(sql);
            if (top.Success)
            {
                sql = top.Groups[1].Value + sql.Substring(top.Length).TrimEnd() + " LIMIT " + top.Groups[2].Value + top.Groups[3].Value;
            }
            sql = m_Delete.Replace(sql, "$1 FROM ");
            sql = m_DateUnit.Replace(sql, "$1('$2',");
            sql = m_ConvertType.Replace(sql, m => "convert('" + Regex.Replace(m.Groups[1].Value, @"\s", string.Empty) + "',");
            sql = RewriteCasts(sql);
            sql = RewriteConcatenation(sql);
            sql = m_CaseNumber.Replace(sql, m =>
            {
                string number = literals[int.Parse(m.Groups[2].Value)].Trim();
                return Regex.IsMatch(number, @"^-?\d+$") ? m.Groups[1].Value + number : m.Value;
            });
            sql = Regex.Replace(sql, @"\binformation_schema\.columns\b", ColumnsView, Options);
            sql = Regex.Replace(sql, @"\bsysobjects\b", ObjectsView, Options);
            if (Regex.IsMatch(sql, @"^\s*(create|alter)\s+table\b", Options))
            {
                sql = m_TextType.Replace(sql, "$0 COLLATE NOCASE");
                sql = m_MoneyType.Replace(sql, "$0 real");
            }
            return sql;
        }

        /// <summary>
        /// CAST(x AS DATETIME) → convert('datetime', x), innermost first.
        /// </summary>
        private static string RewriteCasts(string sql)
        {
            MatchCollection casts = Regex.Matches(sql, @"\bcast\s*\(", Options);
            for (int c = casts.Count - 1; c >= 0; c--)
            {
                int open = casts[c].Index + casts[c].Length - 1;
                int close = MatchingParen(sql, open);
                if (close < 0)
                {
                    continue;
                }
                Match inner = m_CastDateTime.Match(sql.Substring(open + 1, close - open - 1));
                if (inner.Success)
                {
                    sql = sql.Substring(0, casts[c].Index) + "convert('datetime', " + inner.Groups[1].Value + ")" + sql.Substring(close + 1);
                }
            }
            return sql;
        }

        /// <summary>
        /// A + with a text on either side (a literal, or a text function such as SUBSTRING or
        /// CONVERT to nvarchar) joins texts, as || does in SQLite; other + stay additions.
        /// </summary>
        private static string RewriteConcatenation(string sql)
        {
            StringBuilder result = new StringBuilder(sql);
            for (int i = sql.Length - 1; i >= 0; i--)
            {
                if (sql[i] == '+' && (IsTextBefore(sql, i) || IsTextAfter(sql, i)))
                {
                    result.Remove(i, 1).Insert(i, "||");
                }
            }
            return result.ToString();
        }

        private static bool IsTextBefore(string sql, int at)
        {
            int i = at - 1;
            while (i >= 0 && char.IsWhiteSpace(sql[i]))
            {
                i--;
            }
            if (i >= 0 && sql[i] == '\u0002')
            {
                return true;
            }
            if (i < 0 || sql[i] != ')')
            {
                return false;
            }
            int depth = 0;
            for (; i >= 0; i--)
            {
                if (sql[i] == ')')
                {
                    depth++;
                }
                else if (sql[i] == '(' && --depth == 0)
                {
                    break;
                }
            }
            int end = i;
            while (end > 0 && char.IsWhiteSpace(sql[end - 1]))
            {
                end--;
            }
            int start = end;
            while (start > 0 && IsWordChar(sql[start - 1]))
            {
                start--;
            }
            return IsTextFunction(sql.Substring(start, end - start));
        }

        private static bool IsTextAfter(string sql, int at)
        {
            int i = at + 1;
            while (i < sql.Length && char.IsWhiteSpace(sql[i]))
            {
                i++;
            }
            if (i < sql.Length && sql[i] == '\u0001')
            {
                return true;
            }
            int start = i;
            while (i < sql.Length && IsWordChar(sql[i]))
            {
                i++;
            }
            string word = sql.Substring(start, i - start);
            while (i < sql.Length && char.IsWhiteSpace(sql[i]))
            {
                i++;
            }
            return i < sql.Length && sql[i] == '(' && IsTextFunction(word);
        }

        private static bool IsTextFunction(string word)
        {
            return Array.IndexOf(m_TextFunctions, word.ToLowerInvariant()) >= 0;
        }

        private static int MatchingParen(string sql, int open)
        {
            int depth = 0;
            for (int i = open; i < sql.Length; i++)
            {
                if (sql[i] == '(')
                {
                    depth++;
                }
                else if (sql[i] == ')' && --depth == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }
        #endregion
    }
}
