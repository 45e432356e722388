/*
 * Provides two string transforms for unified-authentication requests. The first is a SHA-1 digest
 * of UTF-8 text as uppercase hex. The second is Triple DES encryption keyed by the MD5 of the key
 * text, returned as Base64. Null text or a null key is treated as empty.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace NSuite.UDB
{
    /// <summary>
    /// 统一认证(UDB)请求的摘要与加密
    /// </summary>
    public static class Cryptogram
    {
        /// <summary>
        /// UTF-8 文本的 SHA-1 摘要, 大写十六进制
        /// </summary>
        public static string ComputeHashString(string text)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                byte[] hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
                // SHA-1 gives 20 bytes, and X2 writes two hex characters per byte, so the result
                // is always 40 characters.
                StringBuilder result = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                    result.Append(b.ToString("X2"));
                return result.ToString();
            }
        }

        /// <summary>
        /// 用密钥加密 UTF-8 文本: 三重 DES (ECB, PKCS7), 密钥取自密钥文本的 MD5, 结果为 Base64
        /// </summary>
        public static string EncryptByKey(string text, string key)
        {
            using (MD5 md5 = MD5.Create())
            using (TripleDES des = TripleDES.Create())
            {
                // MD5 gives 16 bytes, which is a two-key Triple DES key length.
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
                using (ICryptoTransform encryptor = des.CreateEncryptor())
                {
                    // PKCS7 pads to 8-byte blocks. For example, 5 UTF-8 bytes become one block and
                    // 12 Base64 characters, while exactly 8 bytes become 16 bytes and 24
                    // characters.
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }
    }
}
