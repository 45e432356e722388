/*
 * Checks IP and port text and compares dotted version strings.
 */
using System;
using System.Text.RegularExpressions;

namespace CommonAutoUpdate
{
    /// <summary>
    /// 校验及版本比较辅助类(IsValidIP、IsValidPort取自NSuite.UtilityHelper)
    /// </summary>
    public sealed class UtilityHelper
    {
        /// <summary>
        /// 验证字符串是否为有效的IP.
        /// </summary>
        /// <returns>true:是有效的IP地址 false：不是有效的IP地址</returns>
        public static bool IsValidIP(string strIP)
        {
            Regex regex = new Regex(@"^(0|[1-9][0-9]?|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.(0|[1-9][0-9]?|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.(0|[1-9][0-9]?|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.(0|[1-9][0-9]?|1[0-9]{2}|2[0-4][0-9]|25[0-5])$");
            return regex.IsMatch(strIP);
        }

        /// <summary>
        /// 验证字符串是否是有效端口.
        /// </summary>
        /// <returns>true:是 false：不是</returns>
        public static bool IsValidPort(string strPort)
        {
            /* 验证端口. */
            Regex regex = new Regex(@"^[0-9]+$");
            int port;
            // The regex allows digits only, so signs and spaces fail; TryParse fails on numbers
            // too large for an int, and "0" passes since only the upper bound is checked.
            return regex.IsMatch(strPort) && int.TryParse(strPort, out port) && port <= 65535;
        }

        /// <summary>
        /// 比较两个版本号(如 1.0.0.4),逐段比较:两段都是数字时按数值,否则按字符串;缺少的段视为0.
        /// </summary>
        /// <returns>1:version1较新 0:相同 -1:version2较新</returns>
        public static int VerisonCompare(string version1, string version2)
        {
            string[] parts1 = (version1 ?? string.Empty).Trim().Split('.');
            string[] parts2 = (version2 ?? string.Empty).Trim().Split('.');
            // The shorter version is padded with "0" segments, so "1.0" and "1.0.0" compare equal.
            int count = Math.Max(parts1.Length, parts2.Length);
            for (int i = 0; i < count; i++)
            {
                string part1 = i < parts1.Length && parts1[i].Length > 0 ? parts1[i] : "0";
                string part2 = i < parts2.Length && parts2[i].Length > 0 ? parts2[i] : "0";
                long number1, number2;
                int result;
                // Numeric segments compare by value: "1.0.10" against "1.0.9" gives 10 over 9, so
                // 1. If either segment is not a number, ordinal string order decides, so "1.0.a"
                // against "1.0.b" gives -1.
                if (long.TryParse(part1, out number1) && long.TryParse(part2, out number2))
                    result = number1.CompareTo(number2);
                else
                    result = string.CompareOrdinal(part1, part2);
                if (result != 0)
                    return result > 0 ? 1 : -1;
            }
            return 0;
        }
    }
}
