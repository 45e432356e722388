/*
 * Builds the address of an external login page, with an encoded request attached for this client.
 * GenerateRequestParam puts together a return URL from the configured login IP and port, a local
 * timestamp, and a digest over the device number, timestamp and return URL. It joins the
 * timestamp, return URL and digest with "$", encrypts them with the key, and puts the device
 * number in front. The whole string is then URL-encoded. GetRequestUrl adds the result to the
 * configured page, or to the small page when none is set. Intermediate values are written to the
 * console.
 */
using System;
using System.Web;
using System.Text;

namespace NSuite.UDB
{
    class UDBHelpder
    {
        public const string UDB_PAGE_S = "http://sso-portal.example/Logon/UDBCommon/S/PassportLogin.aspx";
        public const string UDB_PAGE_M = "http://sso-portal.example/Logon/UDBCommon/M/PassportLogin.aspx";
        public const string UDB_PAGE_L = "http://sso-portal.example/Logon/UDBCommon/L/PassportLogin.aspx";
        public const string SS_DEVICE_NO = "YOUR_DEVICE_NO";
        public const string UDB_KEY = "YOUR_UDB_KEY";        
        public const string UDB_RETURN_URL = "/sdm/UDBauth.action";
        public const string UDB_PARAM = "?PassportLoginRequest=";

        private static string GenerateRequestParam()
        {
            // The return URL always uses http and the configured IP and port, so it points back at
            // this deployment's authentication action.
            string returnUrl = "http://" + ConfigManager.Instance.loginIp + ":" + ConfigManager.Instance.loginPort + UDB_RETURN_URL;
            // Local time, formatted to the second. Each call builds a new timestamp, so two calls
            // produce different request strings.
            string requestTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Console.WriteLine("========GenereteRequestParam===========");
            Console.WriteLine(requestTime);
            // The digest input is the device number, timestamp and return URL joined with no
            // separators. The encrypted part below uses "$" between its fields instead.
            string src = SS_DEVICE_NO + requestTime + returnUrl;
            string digest = Cryptogram.ComputeHashString(src);
            Console.WriteLine("digest: " + digest);
            string dest = Cryptogram.EncryptByKey(requestTime + "$" + returnUrl + "$" + digest, UDB_KEY);
            Console.WriteLine("encry to base64: " + dest);
            string requestParam = SS_DEVICE_NO + "$" + dest;
            // The Base64-style encrypted text and the "$" separators would otherwise break the
            // query string, so the whole string is URL-encoded as UTF-8.
            string param = HttpUtility.UrlEncode(requestParam, Encoding.UTF8);
            Console.WriteLine("urlEncode: " + param);
            return param;
        }

        //获取跳转的url
        public static string GetRequestUrl()
        {
            string param = GenerateRequestParam();
            string page = ConfigManager.Instance.udbPage;
            // An empty or missing page setting falls back to UDB_PAGE_S. The encoded request
            // follows as the PassportLoginRequest query value.
            return (string.IsNullOrEmpty(page) ? UDB_PAGE_S : page) + UDB_PARAM + param;
        }
    }
}
