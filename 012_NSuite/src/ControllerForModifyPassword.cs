/*
 * Sends a password change for one login to the server through one shared instance. ModifyPassword
 * packs the enterprise ID, login names and old and new passwords into a form collection. It posts
 * them with the inherited DoRequest to a URL fixed when the instance is built. Only when that
 * request reports success does it hand the reply text to the lazily created
 * ResultForModifyPassword for parsing; callers can read that object afterwards.
 */
using System;
using System.Collections.Specialized;

using CommonLogger;
using NSuite;

namespace NSuite
{
    public class ControllerForModifyPassword : ControllerBase
    {

        /// <summary>
        /// The single instance, built by the static initializer below when the type is first used.
        /// </summary>
        public static ControllerForModifyPassword Instance
        {
            get { return m_Instance; }
        }

        private ResultForModifyPassword m_ResultForModifyPassword; 

        [System.ComponentModel.Category("Result")]
        [System.ComponentModel.Description("修改密码返回结果.")]
        public ResultForModifyPassword ResultForModifyPassword
        {
            // Created on first read so callers never get null; assigning null just makes the next
            // read create a fresh empty result.
            get
            {
                if (m_ResultForModifyPassword == null)
                    m_ResultForModifyPassword = new ResultForModifyPassword();
                return m_ResultForModifyPassword;
            }
            set { m_ResultForModifyPassword = value; }
        }

        private string PASSWORD_UPDATE = "updatePassword.action";
        private readonly string URL_PASSWORD_UPDATE = string.Empty;

        /// <summary>
        /// Private so Instance is the only object; AppNodeUrl is read once here, so a later change
        /// to it does not reach this controller.
        /// </summary>
        private ControllerForModifyPassword()
        {
            URL_PASSWORD_UPDATE = NSuite.User.UserData.Instance.AppNodeUrl + PASSWORD_UPDATE;
        }

        public bool ModifyPassword(string enterpriseID, string loginUserName, string orgPassword, string operateLoginUserName, 
            string newPassword, string phoneNumberList)
        {
            bool result = false;
            try
            {
                string content = string.Empty;

                //组装http请求
                NameValueCollection nameValues = new NameValueCollection(5);
                nameValues.Add("tid", enterpriseID);
                nameValues.Add("ln", loginUserName);
                nameValues.Add("pw", orgPassword);
                nameValues.Add("opLn", operateLoginUserName);
                nameValues.Add("newPw", newPassword);

                // When DoRequest returns false the content is not parsed and false is returned.
                result = DoRequest(URL_PASSWORD_UPDATE, nameValues, out content);
                if (result)
                {
                    result = this.ResultForModifyPassword.Parse(content);
                }
            }
            catch(Exception ex)
            {
                // The exception is logged under the method name padded to 30 characters and not
                // rethrown.
                Logger.ERROR("ControllerForModifyPassword", "ModifyPassword".PadRight(30), ex.Message, ex.StackTrace);
            }

            return result;
        }

        private static ControllerForModifyPassword m_Instance = new ControllerForModifyPassword(); 
    }
}
