/*
 * Produces MD5 digests as uppercase hexadecimal text, either of a string's bytes or of a file's
 * contents. Success comes back through the bool return and the text through a ref parameter.
 * Errors are printed to the console and give false.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace NSuite
{
    public static class CryptoHelper
    {
        /// <summary>
        /// The string is encoded with Encoding.Default, so the digest follows that encoding's
        /// bytes. Each of the 16 digest bytes becomes two uppercase hex digits through "X2" (0x0A
        /// gives "0A"). The resulting 32 characters are appended to whatever MD5Context already
        /// holds. A null strContext throws inside the try and yields false.
        /// </summary>
        public static bool GetMD5FormString(string strContext, ref string MD5Context)
        {
            bool isSucceed = false;

            try
            {
                MD5 md5 = new MD5CryptoServiceProvider();

                md5.ComputeHash(System.Text.Encoding.Default.GetBytes(strContext));

                byte[] arrBytes = md5.Hash;
                foreach (byte b in arrBytes)
                {
                    MD5Context += b.ToString("X2");
                }

                isSucceed = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("MD5Encrypt Exception : {0}", ex.Message);
            }

            return isSucceed;
        }

        /// <summary>
        /// 针对文件进行MD5加密
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="MD5Context"></param>
        /// <returns></returns>
        public static bool GetMD5ForFile(string strFileName, ref string MD5Context)
        {
            bool isSucceed = false;
            System.IO.FileStream fStream = null;

            try
            {
                // The file is opened read-only and hashed as a stream. The finally block closes it
                // even when hashing throws after the open succeeds.
                fStream = new System.IO.FileStream(strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                md5.ComputeHash(fStream);
                byte[] arrBytes = md5.Hash;

                foreach (byte b in arrBytes)
                {
                    MD5Context += b.ToString("X2");
                }

                fStream.Close();

                isSucceed = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("CheckIntegrity Exception :" + ex.Message);
            }
            finally
            {
                if (fStream != null)
                    fStream.Close();
            }

            return isSucceed;
        }
    }
}
