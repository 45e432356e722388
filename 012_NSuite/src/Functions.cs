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
            return ElraTra.Common.PINYIN.ConvertEngineForPinYin.Instance.ConvertToFirstPinYinCap(text);
        }

        /// <summary>
        /// 全拼字段的取值(小写, 不分隔)
        /// </summary>
        public static string Convert(string text)
        {
            return ElraTra.Common.PINYIN.ConvertEngineForPinYin.Instance.ConvertToFullPinYin(text);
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
