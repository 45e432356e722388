/*
 * Drives two steps of moving an enterprise through a single shared controller. The first step asks
 * the server for a migration verification code. The second opens a browser page that carries that
 * code. Initialize must be called first, because both action URLs start out empty and are built
 * from the application node's base URL. The request goes through DoRequest from ControllerBase,
 * and the JSON reply is parsed into a ResultForMigration kept on the instance for later reading.
 */
using System;
using System.Diagnostics;
using System.Collections.Specialized;
using System.Web;
using ElraTra.Common.JSON;
using CommonLogger;

namespace NSuite
{
    public class ControllerForMigration : ControllerBase
    {
        private static ControllerForMigration m_Instance = new ControllerForMigration();
        public static ControllerForMigration Instance
        {
            get
            {
                return m_Instance;
            }
        }

        private ResultForMigration m_ResultForMigration;
        [System.ComponentModel.Description("申请迁移码返回结果.")]
        [System.ComponentModel.Category("Result")]
        public ResultForMigration ResultForMigration
        {
            // Created lazily on first access, so callers never get null unless null is assigned
            // through the setter.
            get
            {
                if (m_ResultForMigration == null)
                    m_ResultForMigration = new ResultForMigration();
                return m_ResultForMigration;
            }
            set
            {
                m_ResultForMigration = value;
            }
        }

        private string MIGRATION_GENERATEVERIFYCODE = "selfMigration!getSelfMigrationCode.action";
        private string MIGRATION_DO = "selfMigration.action";

        private string URL_MIGRATION_GENERATEVERIFYCODE = String.Empty;
        private string URL_MIGRATION_DO = String.Empty;

        private ControllerForMigration()
        {
        }

        /// <summary>
        /// The parts are joined by plain concatenation with no separator, so AppNodeUrl must
        /// already end with one. A base ending in "/app/" gives ".../app/selfMigration.action".
        /// </summary>
        public void Initialize(string AppNodeUrl)
        {
            URL_MIGRATION_GENERATEVERIFYCODE = AppNodeUrl + MIGRATION_GENERATEVERIFYCODE;
            URL_MIGRATION_DO = AppNodeUrl + MIGRATION_DO;
        }

        /**
        * 申请企业克隆迁移验证码
        **/
        public bool GenerateMigrationVerifyCode(string enterpriseID, string loginUserName, string password)
        {
            // Stays false if the request or the parsing throws, so any failure looks the same to
            // the caller as a refused request.
            bool ret = false;
            try
            {
                NameValueCollection _params = new NameValueCollection(5);
                _params.Add("entId", enterpriseID);
                _params.Add("ln", loginUserName);
                _params.Add("pwd", password);

                JSONObject _result = DoRequest(URL_MIGRATION_GENERATEVERIFYCODE, _params);
                // The parsed reply goes into ResultForMigration, and the caller reads the details
                // from there.
                ret = ResultForMigration.Parse(_result);
            }
            catch (Exception e)
            {
                Logger.ERROR(this.GetType().Name, "GenerateMigrationVerifyCode".PadRight(30), e.Message, e.StackTrace);
            }
            return ret;
        }

        public void Navigation(string enterpriseID, string userName, string migrationVerifyCode)
        {
            try
            {
                // Each query value is URL-encoded, so IDs or codes containing characters such as &
                // or = reach the page intact.
                UtilityHelper.OpenUrl(
                    URL_MIGRATION_DO + "?entId=" + HttpUtility.UrlEncode(enterpriseID)
                    + "&ln=" + HttpUtility.UrlEncode(userName)
                    + "&migrationCode=" + HttpUtility.UrlEncode(migrationVerifyCode));
                // The logged URL carries the raw enterprise ID and user name, but the migration
                // code is replaced by "***".
                Logger.INFO(this.GetType().Name, "Open_webbrowse".PadRight(30),
                    URL_MIGRATION_DO + "?entId=" + enterpriseID + "&userId=" + userName + "&migrationCode=" + "***", "");
            }
            catch (Exception e)
            {
                Logger.ERROR(this.GetType().Name, "Open_webbrowse".PadRight(30), e.Message, e.StackTrace);
            }
        }
    }
}
