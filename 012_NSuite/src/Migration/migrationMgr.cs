/*
 * Requests a migration code from the server over HTTP POST, reads it out of the JSON reply and
 * then opens the migration page in the browser. The calls must run in that order: ValidateCode
 * stores the reply in the static response field and the derived address in migrationUrl,
 * ParseValidateCode reads response, and Open_webbrowse builds on migrationUrl. All of this state
 * is static, so repeated or concurrent flows share and overwrite it.
 */
using System;
using System.Collections.Specialized;
using ElraTra.Common.JSON;
using Microsoft.VisualBasic.Devices;
using System.Diagnostics;
using CommonLogger;

namespace NSuite.Migration
{
    public class migrationMgr
    {
        public static string response = "";
        private static string migrationUrl = "";
        public static bool noMigration = false;

        public const string VALIDATE_CODEING = "正在获取行业版迁移标准版验证码.";
        public const string VALIDATE_CODE_SUCCESS = "获取行业版迁移标准版验证码成功.";
        public const string VALIDATE_CODE_FAIL = "获取行业版迁移标准版验证码失败，请从新登陆获取.";
        public const string MIGRATION_ING = "正在迁移至新版本。";
        public const string OPEN_WEB_INFO = "请在浏览器操作迁移，该程序即将关闭.";
        //获取验证码.
        public static bool ValidateCode(String entId, String ln, String pwd, String request)
        {
            NameValueCollection nv = new NameValueCollection(3);
            nv.Add("entId", entId);
            nv.Add("ln", ln);
            nv.Add("pwd", pwd);
            migrationUrl = request;
            // Drops the last path segment of the request address; for example x/app/login.action
            // becomes x/app, and then x/app/selfMigration!getSelfMigrationCode.action. An address
            // with no slash makes Substring throw.
            migrationUrl = migrationUrl.Substring(0, migrationUrl.LastIndexOf('/'));
            migrationUrl += "/selfMigration!getSelfMigrationCode.action";
            return getValidateCode(migrationUrl, nv, 5000, out response);
        }

        public static bool ParseValidateCode(string res, ref string migrationCode)
        {
            bool resBool = false;
            // The JSON is read from the shared response field. Only return code 00 gives true and
            // fills migrationCode. Any other code leaves false and replaces response with the
            // server's returnMsg, while a parse failure or a missing key returns false with
            // response unchanged.
            noMigration = false;
            try
            {
                JSONObject jsonObj = new JSONConvert().DeserializeObject(response);
                string returnCode = jsonObj["returnCode"].ToString();
                string returnMsg = jsonObj["returnMsg"].ToString();
                switch (returnCode)
                {
                    case "32":
                        break;
                    case "11":
                        break;
                    case "12":
                        break;
                    case "31":
                        break;
                    case "00":
                        migrationCode = jsonObj["migrationCode"].ToString();
                        resBool = true;
                        break;
                    default:
                        break;
                }
                if (!resBool)
                    response = returnMsg;
            }
            catch (System.Exception)
            {
                resBool = false;
            }
            return resBool;
        }

        public static void Open_webbrowse(string entId, string userId, string migrationCode)
        {
            // Strips the action segment that ValidateCode appended, which gives back the base
            // address before the query is added; each further call would strip one more segment.
            migrationUrl = migrationUrl.Substring(0, migrationUrl.LastIndexOf('/'));
            migrationUrl += "/selfMigration.action?entId=" + entId + "&userId=" + userId + "&migrationCode=" + migrationCode;
            UtilityHelper.OpenUrl(migrationUrl);
        }

        #region 私有方法
        //获取验证码 返回code
        private static bool getValidateCode(string req, NameValueCollection nv, int timeout, out string res)
        {
            res = "";
            bool ret = false;
            Network network = new Network();
            // When the network is unavailable or the request throws, res carries a readable
            // message and the result stays false.
            if (network.IsAvailable)
            {
                try
                {
                    ret = HttpHelper.SendHttpRequest_POST(req, nv, timeout, ref res);
                    Logger.INFO("getValidateCode is :" + res);
                    Console.WriteLine("getValidateCode is :" + res);
                }
                catch (System.Exception E)
                {
                    Logger.INFO("getValidateCode exception :" + E.Message);
                    Console.WriteLine("getValidateCode exception :" + E.Message);
                    res = "获取验证码异常";
                }
            }
            else
            {
                res = "网络不可用，请稍候重试";
            }
            return ret;            
        }
        #endregion

    }
}
