using System;
using System.Security.Cryptography;

namespace CommonAutoUpdate
{
    /// <summary>
    /// 文件完整性校验(取自NSuite.CryptoHelper.GetMD5ForFile)
    /// </summary>
    public static class CryptoHelper
    {
        /// <summary>
        /// 计算文件的MD5,以32位大写十六进制追加到MD5Context
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="MD5Context"></param>
        /// <returns>文件可读并算出MD5时为true</returns>
        public static bool CheckIntegrity(string strFileName, ref string MD5Context)
        {
            bool isSucceed = false;
            System.IO.FileStream fStream = null;

            try
            {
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
