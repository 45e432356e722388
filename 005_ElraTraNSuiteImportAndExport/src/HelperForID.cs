/*
 * Produces new record keys from Guid.NewGuid and validates identity numbers, returning the birth
 * date they encode. IsValidID first checks the length and digit layout, including the weighted
 * check character for 18 digits. It then parses the embedded date, which must be a real date and
 * not in the future.
 */
using System;
using System.Globalization;

namespace ElraTra.NSuite.ImportAndExport
{
    /// <summary>
    /// 标识相关: 新记录的主键, 以及身份证号码的校验.
    /// </summary>
    public static class HelperForID
    {
        #region 自身域
        /// <summary>
        /// 18位身份证号码前17位的加权因子.
        /// </summary>
        private static readonly int[] m_Weights = new int[] { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };

        /// <summary>
        /// 加权和模11所对应的校验码.
        /// </summary>
        private const string CHECKCODES = "10X98765432";
        #endregion

        #region 自身操作方法集
        /// <summary>
        /// 生成唯一键(32位十六进制, 不含分隔符).
        /// </summary>
        public static string CreateUniqKey()
        {
            // The "N" format gives 32 hex digits without hyphens, where "D" would give 36
            // characters.
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// 校验身份证号码: 15位(6位地区码, yyMMdd 生日, 3位顺序码, 19xx年)或18位(yyyyMMdd 生日, 末位校验码).
        /// </summary>
        /// <param name="id">身份证号码</param>
        /// <param name="birthday">出参, 号码中的出生日期; 号码无效时为 DateTime.MinValue</param>
        /// <returns>号码有效返回true</returns>
        public static bool IsValidID(string id, out DateTime birthday)
        {
            // Set before any early return, so callers get MinValue on every failure path.
            birthday = DateTime.MinValue;
            if (string.IsNullOrEmpty(id))
                return false;
            // Trimming lets padded spreadsheet cells pass, and upper-casing makes a lowercase 'x'
            // check character compare equal to 'X'.
            id = id.Trim().ToUpperInvariant();

            string strBirthday;
            if (id.Length == 18)
            {
                int sum = 0;
                for (int i = 0; i < 17; i++)
                {
                    // Only the first 17 characters must be digits. The 18th may be 'X' and is
                    // checked against CHECKCODES below.
                    if (id[i] < '0' || id[i] > '9')
                        return false;
                    sum += (id[i] - '0') * m_Weights[i];
                }
                // Worked example: a weighted sum of 100 gives 100 % 11 = 1, which selects
                // CHECKCODES[1], so the last character must be '0'. A remainder of 2 requires 'X'.
                if (id[17] != CHECKCODES[sum % 11])
                    return false;
                strBirthday = id.Substring(6, 8);
            }
            else if (id.Length == 15)
            {
                foreach (char c in id)
                {
                    if (c < '0' || c > '9')
                        return false;
                }
                // Fifteen-digit numbers carry a two-digit year, taken as 19xx: characters 6-11
                // '850101' become '19850101'. This format has no check character.
                strBirthday = "19" + id.Substring(6, 6);
            }
            else
            {
                return false;
            }

            DateTime value;
            // ParseExact rejects impossible dates such as month 13 or 19850230. A date later than
            // today also makes the number invalid.
            if (!DateTime.TryParseExact(strBirthday, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out value) || value > DateTime.Today)
                return false;
            birthday = value;
            return true;
        }
        #endregion
    }
}
