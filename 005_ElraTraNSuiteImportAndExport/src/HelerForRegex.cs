/*
 * Validates imported phone-number and e-mail text with two precompiled patterns shared by all
 * callers. Null or empty input is rejected before any matching.
 */
using System;
using System.Text.RegularExpressions;

namespace ElraTra.NSuite.ImportAndExport
{
    /// <summary>
    /// 导入数据的格式校验.
    /// </summary>
    public static class HelerForRegex
    {
        #region 自身域
        /// <summary>
        /// Matches digits with an optional leading '+', then any number of '-' groups that each
        /// need digits after them. '+86-10-1234' matches. '10--1', '-10' and '10-' do not, and
        /// spaces or parentheses are never accepted.
        /// </summary>
        private static readonly Regex m_Number = new Regex(@"^\+?\d+(-\d+)*$");
        private static readonly Regex m_Email = new Regex(@"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        #endregion

        #region 自身操作方法集
        /// <summary>
        /// 是否为号码: 数字, 可带前导 '+' 及分隔的 '-'(如 010-88886666).
        /// </summary>
        public static bool IsNumberic(string text)
        {
            return !string.IsNullOrEmpty(text) && m_Number.IsMatch(text);
        }

        /// <summary>
        /// 是否为电子邮件地址.
        /// </summary>
        public static bool IsEmail(string text)
        {
            return !string.IsNullOrEmpty(text) && m_Email.IsMatch(text);
        }
        #endregion
    }
}
