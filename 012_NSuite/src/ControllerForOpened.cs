/*
 * Checks whether a trial tenant has been opened by requesting a fixed action path under the app
 * node URL and handing the response text to a result object that parses it. The static field
 * initializer builds the only instance through the private constructor. That means the URL is read
 * from UserData.Instance.AppNodeUrl once, when that initializer runs, and later changes to
 * AppNodeUrl are not seen. Opened returns false when the response is null or when anything throws.
 */
using ElraTra.Common.JSON;
using ElraTra.Common.UI;
using System;
using System.ComponentModel;

namespace NSuite
{
    /// <summary>
    ///  验证体验租户是否开通.
    /// </summary> 
    public class ControllerForOpened : ControllerBase
    {
        private static ControllerForOpened m_Instance = new ControllerForOpened();

        /// <summary>
        /// 实体(Singleton)
        /// </summary>
        public static ControllerForOpened Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Stays null until the getter is first read. Setting it to null makes the next read create
        /// a new, empty ResultForOpened.
        /// </summary>
        private ResultForOpened m_ResultForOpened = null;

        /// <summary>
        /// 获取或设置 体验租户开通验证返回结果.
        /// </summary>
        [Category("Result"), Description("修改密码返回结果.")]
        public ResultForOpened ResultForOpened
        {
            get
            {
                if (m_ResultForOpened == null)
                    m_ResultForOpened = new ResultForOpened();
                return m_ResultForOpened;
            }
            set
            {
                m_ResultForOpened = value;
            }
        }

        #region URL
        /// <summary>
        /// 获取租户开通地址.[tenant/open.action]
        /// </summary>
        private string WIZARD_OPEN = "tenant/open.action";

        /// <summary>
        /// 获取租户开通地址.
        /// </summary>
        private readonly string URL_WIZARD_OPEN = string.Empty;
        #endregion

        /// <summary>
        /// 构造函数:体验接口相关控制类.
        /// </summary>
        private ControllerForOpened()
        {
            // The base URL is joined straight to the relative path with no separator, so any slash
            // must already end AppNodeUrl.
            this.URL_WIZARD_OPEN = User.UserData.Instance.AppNodeUrl + WIZARD_OPEN;
        }
   
        /// <summary>
        /// 验证体验租户是否开通.
        /// </summary> 
        /// <returns></returns>
        public bool Opened()
        {
            bool retValue = false;
            try
            {
                // Only a non-null response is parsed; a null response leaves retValue false.
                var responseText = this.DoRequest(URL_WIZARD_OPEN);

                if (responseText != null) {
                    // The method returns whatever Parse returns.
                    retValue = this.ResultForOpened.Parse(responseText);
                }
            }
            catch (System.Exception ex)
            {
                // Failures from the request or the parse are logged with the class name and the
                // method name padded to 30 characters, then swallowed, so the caller just gets
                // false.
                CommonLogger.Logger.ERROR("ControllerForOpened", "Opened".PadRight(30), ex.Message, ex.StackTrace);
            }
            return retValue;
        }
    }
}
