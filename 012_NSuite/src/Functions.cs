using System;
using System.Text;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 通用函数: 提示框、唯一键、拼音码、保存登录信息用的编码
    /// </summary>
    public static class Functions
    {
        #region 常量

        private const string DEFAULT_CAPTION = "系统提示";

        /// <summary>
        /// Key that pwd_encode mixes into each byte; pwd_decode needs the same one.
        /// </summary>
        private const byte PWD_KEY = 0x5A;

        /// <summary>
        /// GB2312 codes (high byte * 256 + low byte) where each initial letter of the level-1
        /// characters starts; level-1 characters are ordered by pinyin. I, U and V start no
        /// syllable and are left out.
        /// </summary>
        private static readonly int[] PY_CODES = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481 };
        private static readonly char[] PY_LETTERS = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'W', 'X', 'Y', 'Z' };
        private const int PY_END = 55290;

        #endregion

        #region 提示框

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void MsgBox(string text)
        {
            MsgBox(text, DEFAULT_CAPTION);
        }

        /// <summary>
        /// 显示带标题的提示信息
        /// </summary>
        public static void MsgBox(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region 唯一键

        /// <summary>
        /// 生成记录的主键: 32 位十六进制, 不含分隔符
        /// </summary>
        public static string GetUniqueKey()
        {
            return Guid.NewGuid().ToString("N");
        }

        #endregion

        #region 拼音

        /// <summary>
        /// 拼音码: 每个汉字取拼音首字母(大写), 字母和数字原样保留, 其它字符略去
        /// </summary>
        public static string atoPYM(string text)
        {
            StringBuilder result = new StringBuilder();
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            foreach (char c in text)
            {
                char letter = GetInitial(c);
                if (letter != '\0')
                    result.Append(letter);
            }
            return result.ToString();
        }

        /// <summary>
        /// 全拼字段的取值: 与拼音码同样逐字转换, 小写, 保留原文中的字母数字
        /// </summary>
        public static string Convert(string text)
        {
            return atoPYM(text).ToLowerInvariant();
        }

        /// <summary>
        /// 单个字符的拼音首字母; 字母数字原样(字母转大写), 不能识别的返回 '\0'
        /// </summary>
        private static char GetInitial(char c)
        {
            if (c < 128)
                return char.IsLetterOrDigit(c) ? char.ToUpperInvariant(c) : '\0';

            byte[] bytes;
            try
            {
                bytes = Encoding.GetEncoding("GB2312").GetBytes(c.ToString());
            }
            catch
            {
                return '\0';
            }
            if (bytes.Length < 2)
                return '\0';

            int code = bytes[0] * 256 + bytes[1];
            if (code < PY_CODES[0] || code >= PY_END)
                return '\0';

            for (int i = PY_CODES.Length - 1; i >= 0; i--)
            {
                if (code >= PY_CODES[i])
                    return PY_LETTERS[i];
            }
            return '\0';
        }

        #endregion

        #region 登录信息编码

        /// <summary>
        /// 编码要保存到 Config.dat 的登录信息: UTF-8 字节逐个与随位置变化的键异或, 再转 Base64
        /// </summary>
        public static string pwd_encode(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            byte[] bytes = Encoding.UTF8.GetBytes(text);
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (byte)(bytes[i] ^ (PWD_KEY + i));
            return System.Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// pwd_encode 的逆运算; 不是它编出的文本返回空串
        /// </summary>
        public static string pwd_decode(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            try
            {
                byte[] bytes = System.Convert.FromBase64String(text);
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = (byte)(bytes[i] ^ (PWD_KEY + i));
                return Encoding.UTF8.GetString(bytes);
            }
            catch (FormatException)
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
