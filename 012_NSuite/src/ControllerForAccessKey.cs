/*
 * Fetches an access key from a server path built on the application node URL, then opens a browser
 * page with that key as a query parameter. One shared instance is built when the type is
 * initialized, and its constructor builds the request URL once from the user's AppNodeUrl.
 * GetAccessKey sends the request through the inherited DoRequest and stores the parsed reply in
 * ResultForAccessKey. The one-argument Navigation reads the key from that stored result, so it
 * should follow a successful GetAccessKey.
 */
using System;
using CommonLogger;
using ElraTra.Common.JSON;
using System.Windows.Forms;
using CommonPopup;
namespace NSuite
{
    public class ControllerForAccessKey : ControllerBase
    {
        #region Constructors
        private ControllerForAccessKey()
        {
            // Field initializers run before this body, so THIRD_GETACCESSKEY already holds the
            // path when Initialize joins it; AppNodeUrl is read only here, so a later change to it
            // needs another Initialize call.
            this.Initialize(NSuite.User.UserData.Instance.AppNodeUrl);
        }
        #endregion

        #region Singleton
        /// <summary> 
        /// 单例实例
        /// </summary>
        public static ControllerForAccessKey Instance
        {
            get { return m_Instance; }
        }
        #endregion

        #region Result
        private ResultForAccessKey m_ResultForAccessKey;

        /// <summary>
        /// 通信结果集
        /// </summary>
        [ System.ComponentModel.Category( "Result" ),
        System.ComponentModel.Description( "申请迁移码返回结果." ) ]
        public ResultForAccessKey ResultForAccessKey
        {
            get 
            {
                // Created lazily, so callers reading AccessKey never get a null result object,
                // even after the setter was given null.
                if ( m_ResultForAccessKey == null )
                    m_ResultForAccessKey = new ResultForAccessKey();
                return m_ResultForAccessKey; 
            }
            set { m_ResultForAccessKey = value; }
        }
        #endregion

        #region Methods
        public bool GetAccessKey()
        {
            return GetAccessKey( this.URL_THIRD_GETACCESSKEY );
        }
        public bool GetAccessKey( string strUrl )
        {
            bool bRet = false;

            try
            {
                JSONObject jsobj = this.DoRequest( strUrl );
                // Any exception from the request or the parsing is logged and turns into false;
                // the result object is kept, not reset.
                bRet = this.ResultForAccessKey.Parse( jsobj );
            }
            catch ( System.Exception ex )
            {
                CommonLogger.Logger.ERROR( "ControllerForAccessKey", "GetAccessKey".PadRight( 30 ), ex.Message, ex.StackTrace );
            }

            return bRet;
        }
        /// <summary>
        /// 导航至指定页面
        /// </summary>
        /// <param name="strUrl"></param>
        public void Navigation(string strUrl)
        {
            this.Navigation( strUrl, this.ResultForAccessKey.AccessKey );
        }

        /// <summary>
        /// 导航至指定页面
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="accessKey"></param>
        public void Navigation(string strUrl, string accessKey)
        {
            try
            {
                //拼接AccessKey参数
                string stringForUDB = "?AccessKey=" + accessKey + "&PageNo=1";
                //在浏览器中打开指定页面
                ElraTra.Common.Tools.IEHelper.Instance.Navigate(strUrl + stringForUDB, string.Empty);
            }
            catch (System.Exception ex)
            {
                CommonLogger.Logger.ERROR("ControllerForAccessKey", "Navigation".PadRight(30), ex.Message, ex.StackTrace);
            }
        }
        #endregion

        #region URLs
        private string THIRD_GETACCESSKEY       = "third/getVsoftAccessKey.action";

        private string URL_THIRD_GETACCESSKEY   = string.Empty;
        #endregion

        #region 初始化URL
        public void Initialize( string AppNodeUrl )
        {
            // Plain concatenation, so AppNodeUrl must end with whatever separator the relative
            // path needs.
            URL_THIRD_GETACCESSKEY = AppNodeUrl + THIRD_GETACCESSKEY;
        }
        #endregion

        #region static Members
        private static ControllerForAccessKey m_Instance = new ControllerForAccessKey();        
        #endregion
    }
}
