/*
 * Static helpers for input validation, run-at-logon registry settings and opening a web page. The
 * validators use regular expressions or digit checks. The ID check picks an 18- or 15-character
 * path by length; each path checks digits, a two-digit prefix list and a birth date, and the
 * 18-character form also checks a weighted checksum. SetAutoLogin and GetAutoLogin share one value
 * under the current user's Run key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
namespace NSuite
{
    public sealed class UtilityHelper
    {
        private static string AUTOLOGINNAME = "PlugIn";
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
            // At least one digit is required, and the value may not exceed 65535.
            int port;
            // A digit string too long for int fails TryParse, so 99999999999 is rejected instead
            // of overflowing.
            return regex.IsMatch(strPort) && int.TryParse(strPort, out port) && port <= 65535;
        }

        /// <summary>
        /// 验证字符串是否为有效的数字.
        /// </summary>
        /// <returns>true:是有效的数字 false：不是有效的数字</returns>
        public static bool IsValidNumber(string strNum)
        {
            // The * quantifier lets an empty string match, so an empty input returns true.
            Regex regex = new Regex("^[0-9]*$");
            return regex.IsMatch(strNum);
        }

        public static bool IsValidPY(string strPY)
        {
            // Requires at least one ASCII letter; digits, spaces and non-Latin characters fail.
            Regex regex = new Regex(@"^[A-Za-z]+$");
            return regex.IsMatch(strPY);
        }

        /// <summary>
        /// 验证是否是手机号
        /// </summary>
        public static bool IsMobileNum(string strInput)
        {
            if (String.IsNullOrEmpty(strInput))
                return false;

            if (strInput.Length!=11 || !strInput.StartsWith("1"))
                return false;

            // ASCIIEncoding turns any non-ASCII character into '?', byte 63, which lies outside
            // the 48-57 digit range, so full-width digits are rejected.
            ASCIIEncoding ascii = new ASCIIEncoding();
            byte[] byteArray = ascii.GetBytes(strInput);
            foreach (byte c in byteArray)
            {
                if (c < 48 || c > 57)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsValidID(string strIDNumber, out DateTime birthday)
        {
            bool bReturn = false;
            birthday = new DateTime();

            // Any exception, such as a null input throwing on Length, is swallowed and gives
            // false. Lengths other than 15 or 18 also return false, with birthday left at the
            // default DateTime.
            try
            {
                if (strIDNumber.Length == 18)
                {
                    bReturn = CheckIDCard18(strIDNumber, out birthday);
                }
                else if (strIDNumber.Length == 15)
                {
                    bReturn = CheckIDCard15(strIDNumber, out birthday);
                }
            }
            catch
            {

            }

            return bReturn;
        }

        #region 自动登陆
        public static bool SetAutoLogin(bool autoLogin,ref bool setSuccess)
        {
            try
            {
            // Resolves to NSuite.exe in an NSuite folder beside the executable's folder; for
            // example, an executable in C:\A\Bin gives C:\A\NSuite\NSuite.exe.
            String AppPath = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\..\\NSuite\\" + "NSuite.exe");
            System.Console.WriteLine("path:" + AppPath);
            // This is cleared only after the path is built, so an exception thrown before this
            // point returns the caller's incoming setSuccess. Later exceptions show a message, log
            // and return false.
            setSuccess = false;
            Microsoft.Win32.RegistryKey installRootKey = Microsoft.Win32.Registry.CurrentUser;
            // CreateSubKey opens the Run key and creates it if missing; the value named by
            // AUTOLOGINNAME is the one GetAutoLogin checks.
            Microsoft.Win32.RegistryKey myKey = installRootKey.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            if (autoLogin)
            {
                myKey.SetValue(AUTOLOGINNAME, AppPath);
                installRootKey.Close();
                setSuccess = true;
                return setSuccess;
            }
            else
            {
                // Disabling when no value exists leaves setSuccess false and returns false.
                if (myKey.GetValue(AUTOLOGINNAME) != null)
                {
                    myKey.DeleteValue(AUTOLOGINNAME, false);
                    installRootKey.Close();
                    setSuccess = true;
                    return setSuccess;
                }
            }

            }
            catch (Exception e)
            {
                //(360安全卫士 软件真的很强大，开启后，E话通的开机启动项不能开启了。)
                MessageBox.Show("修改开机启动失败，\r\n\r\n请检查您的系统是否安装了360安全卫士、杀毒软件等工具。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
                CommonLogger.Logger.ERROR("UtilityHelper", "SetAutoLogin".PadRight(30), "SetAutoLogin------异常:" + e.Message, string.Empty);
                
            }
            return setSuccess;
        }

        public static bool GetAutoLogin()
        {
            Boolean blAutoLogin = false;
            try
            {
            Microsoft.Win32.RegistryKey installRootKey = Microsoft.Win32.Registry.CurrentUser;
            Microsoft.Win32.RegistryKey myKey = installRootKey.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            // Uses the literal name instead of AUTOLOGINNAME, so the two must stay equal for both
            // methods to agree.
            if (myKey.GetValue("PlugIn") != null)
            {
                blAutoLogin = true;
                return blAutoLogin;
            }

            }
            catch (Exception e)
            {
                
                CommonLogger.Logger.ERROR("UtilityHelper", "GetAutoLogin".PadRight(30), "SetAutoLogin------异常:" + e.Message, string.Empty);

            }
            return blAutoLogin;
        }

        /// <summary>
        /// 在默认浏览器中打开网页。Mono 的外壳启动打不开网址，在 Mono 下交给 xdg-open。
        /// </summary>
        public static void OpenUrl(string url)
        {
            // Mono.Runtime is found only when running under Mono. There the address is quoted for
            // xdg-open, with embedded quotes turned into %22 so they cannot end the argument
            // early.
            if (Type.GetType("Mono.Runtime") == null)
                System.Diagnostics.Process.Start(url);
            else
                System.Diagnostics.Process.Start("xdg-open", "\"" + url.Replace("\"", "%22") + "\"");
        }
        #endregion

        #region 私有方法
        private static bool CheckIDCard18(string strIDNumber, out DateTime birthday)
        {
            bool bReturn = false;
            birthday = new DateTime();

            long n = 0;
            // The first 17 characters must parse as a number of at least 10^16, that is 17 digits
            // with no leading zero. The whole string must also parse once x or X is read as 0,
            // which allows only a digit or x as the last character.
            if (long.TryParse(strIDNumber.Remove(17), out n) == false
                || n < Math.Pow(10, 16) || long.TryParse(strIDNumber.Replace('x', '0').Replace('X', '0'), out n) == false)
            {
                return bReturn;//数字验证    
            }

            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            // The first two characters are digits by this point, so they can only match a whole
            // two-digit entry of the x-separated list.
            if (address.IndexOf(strIDNumber.Remove(2)) == -1)
            {
                return bReturn;//省份验证    
            }
            // For example, 19900101 becomes 199001-01 after the first insert and 1990-01-01 after
            // the second.
            string birth = strIDNumber.Substring(6, 8).Insert(6, "-").Insert(4, "-");
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                return bReturn;//生日验证    
            }
            birthday = time;

            string[] arrVarifyCode = ("1,0,x,9,8,7,6,5,4,3,2").Split(',');
            string[] Wi = ("7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2").Split(',');
            char[] Ai = strIDNumber.Remove(17).ToCharArray();
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                sum += int.Parse(Wi[i]) * int.Parse(Ai[i].ToString());
            }
            int y = -1;
            // The weighted sum modulo 11 indexes the check character table. For example, a sum of
            // 189 leaves 2, so the last character must be x, and ToLower lets X match as well.
            Math.DivRem(sum, 11, out y);
            if (arrVarifyCode[y] != strIDNumber.Substring(17, 1).ToLower())
            {
                return bReturn;//校验码验证    
            }

            return true;
        }

        private static bool CheckIDCard15(string strIDNumber, out DateTime birthday)
        {
            bool bReturn = false;
            birthday = new DateTime();

            long n = 0;
            if (long.TryParse(strIDNumber, out n) == false || n < Math.Pow(10, 14))
            {
                return bReturn;//数字验证    
            }

            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            if (address.IndexOf(strIDNumber.Remove(2)) == -1)
            {
                return bReturn;//省份验证 
            }

            // Characters 6-11 hold yyMMdd, which becomes 19yy-MM-dd; 15-digit IDs are for births
            // in the 1900s.
            string birth = "19" + strIDNumber.Substring(6, 6).Insert(4, "-").Insert(2, "-");
            DateTime time = new DateTime();
            // Parsing with an exact format and the invariant culture rejects impossible dates such
            // as month 13 or February 30.
            if (DateTime.TryParseExact(birth, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false)
            {
                return bReturn;//生日验证    
            }
            birthday = time;

            return true;
        }
        #endregion
    }
}
