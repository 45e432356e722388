/*
 * Classifies a phone number by its first three digits. The number is trimmed and any +86, 86 or 0
 * prefix is stripped. It must then be exactly 11 digits starting with 1, or Other is returned.
 */
namespace NSuite.SmsManage
{
    /// <summary>
    /// 按号段判断手机号码所属的运营商
    /// </summary>
    public static class MobileNumberHelper
    {
        #region 号段

        private static readonly string[] CHINA_MOBILE = { "134", "135", "136", "137", "138", "139", "147", "150", "151", "152", "157", "158", "159", "172", "178", "182", "183", "184", "187", "188", "195", "197", "198" };
        private static readonly string[] CHINA_UNICOM = { "130", "131", "132", "145", "155", "156", "166", "167", "171", "175", "176", "185", "186", "196" };
        private static readonly string[] CHINA_TELECOM = { "133", "149", "153", "162", "173", "174", "177", "180", "181", "189", "190", "191", "193", "199" };

        #endregion

        /// <summary>
        /// 手机号码的运营商; 不是 11 位手机号(可带 +86、86 或 0 前缀)的返回 Other
        /// </summary>
        public static MobileType GetMobileTypeByNumber(string number)
        {
            if (string.IsNullOrEmpty(number))
                return MobileType.Other;

            string n = number.Trim();
            // "+86" is stripped at any length, while "86" needs a total of 13 characters and "0"
            // needs 12. For example, "8613812345678" becomes "13812345678".
            if (n.StartsWith("+86"))
                n = n.Substring(3);
            else if (n.StartsWith("86") && n.Length == 13)
                n = n.Substring(2);
            else if (n.StartsWith("0") && n.Length == 12)
                n = n.Substring(1);

            if (n.Length != 11 || n[0] != '1')
                return MobileType.Other;
            foreach (char c in n)
            {
                if (c < '0' || c > '9')
                    return MobileType.Other;
            }

            // The tables are searched in order and the first hit wins. "13812345678" gives "138",
            // which is in the first table. An unlisted prefix gives Other.
            string prefix = n.Substring(0, 3);
            if (System.Array.IndexOf(CHINA_MOBILE, prefix) >= 0)
                return MobileType.ChinaMobile;
            if (System.Array.IndexOf(CHINA_UNICOM, prefix) >= 0)
                return MobileType.ChinaUnicom;
            if (System.Array.IndexOf(CHINA_TELECOM, prefix) >= 0)
                return MobileType.ChinaTelecom;
            return MobileType.Other;
        }
    }
}
