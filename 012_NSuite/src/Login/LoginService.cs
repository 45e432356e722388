/*
 * Runs the client's sign-in as a chain of HTTP calls and keeps the results in one shared
 * singleton. Login and UDBLogin set the proxy mode and call the private Login(out), which goes
 * through authentication, client login, phone-number selection, system config, enterprise config,
 * enterprise info and, for some roles, push-server registration. Each step stores its decoded
 * result in an instance field that later steps read, and caches the raw response in SystemConfig.
 * When the servers give no usable answer, the login can instead be rebuilt from those cached
 * values and the persisted LoginInfo. Progress, success, failure and phone choice are reported
 * through events.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using ElraTra.Common.JSON;
using ElraTra.PushClient;
using CommonLogger;
using NSuite.Config;
using NSuite.User;
using ElraTra.Common.Tools;

namespace NSuite.Login
{
	/// <summary>
	/// LoginService 的摘要说明。
	/// </summary>
	public class LoginService:BaseHttpService
	{
		/// <summary>
		/// Every event raised here passes a single human-readable status string.
		/// </summary>
		public delegate void LoginEventHandler(string status);
		/// <summary>
		/// Raised with progress and error text at each step of the private Login and of
		/// OffLineLogin(ref); listeners must cope with many calls during one login.
		/// </summary>
		public event LoginEventHandler LoginStatusChanged;
		public event LoginEventHandler LoginSuccess;
		public event LoginEventHandler LoginFailed;
		/// <summary>
		/// Raised only when the client-login result binds more than one phone number;
		/// SpecifyPhoneNumber reads UserData.Instance.SpecifyPhoneWapper right after raising it, so
		/// a handler has to set that wrapper before it returns.
		/// </summary>
		public event LoginEventHandler PhoneSpecifying;
		#region 【常量定义】
		/// <summary>
		/// SDM_TIMEOUT is the timeout for the two authentication requests (AuthAndRoute,
		/// UDBLoginSDM); HD_TIMEOUT is used for every request sent to authResult.AppNodeUrl.
		/// </summary>
		private const int SDM_TIMEOUT = 10000;
		private const int HD_TIMEOUT = 20000;
		#endregion
		#region 【单件实例构造】
		/// <summary>
		/// Private so the only instance is the one Instance creates.
		/// </summary>
		private LoginService()
		{
		}

		/// <summary>
		/// volatile so a thread that skips the lock still sees a fully constructed instance once
		/// the reference is non-null.
		/// </summary>
		private static volatile LoginService m_Instance;
		private static object syncRoot = new object();
		public static LoginService Instance
		{
			get
			{
				// The first check avoids taking the lock on every access after the instance
				// exists.
				if (m_Instance == null)
				{
					// 双重锁定
					lock (syncRoot)
					{
						// The second check, inside the lock, stops two threads that both passed
						// the first check from each creating an instance.
						if (m_Instance == null)
							m_Instance = new LoginService();
					}
				}
				return m_Instance;
			}
		}
		#endregion
		#region 【构造变量】
		private LoginMode loginMode;	//登录模式
		private string loginID;			//老板号或分机号
		private string userName;		//管理员账户或分机号
		private string password;		//密码
		private string phoneNumber;		//话机号码
		/// <summary>
		/// Sent as tokenId by UDBLoginSDM and UDBLoginHelpdesk; it has to be set through TokenID
		/// before UDBLogin is called.
		/// </summary>
		private string tokenID;         //SSL票据
		/// <summary>
		/// Set by Login or UDBLogin and read by the private Login to choose URLs and branches;
		/// ReLogin reuses whatever value the last call left.
		/// </summary>
		private bool isUDBLogin;        //判断是否UDB登录
		/// <summary>
		/// The two dialogs are kept across logins and only recreated when null or disposed, so a
		/// repeated "22" reply reuses the same window.
		/// </summary>
		FormSpecifyEntID formSpecifyEntID;
		FormSpecifyUDBEntID formSpecifyUDBEntID;
		/// <summary>
		/// Cleared at the start of every private Login and then filled by SpecifyEntIDAndPwd or
		/// SpecifyEntID while a selection dialog is open; the retry request sends it as lv.
		/// </summary>
		private string specifiedEntID;  //客户指定企业ID

		/// <summary>
		/// The five results are filled in order by the private Login or OffLineLogin(ref);
		/// GetSysConfig, GetEntConfig, QueryEntInfo, LogoutHelpdesk and UpdateSmsSignature all
		/// build URLs from authResult.AppNodeUrl, so they need an earlier authentication to have
		/// set authResult.
		/// </summary>
		private AuthResult authResult = null;
		private ClientLoginResult clientLoginResult = null;
		private GetSysConfigResult sysConfigResult = null;
		private EntConfigResult entConfigResult = null;
		private QueryEntInfoResult entInfoResult = null;

		public string LoginID
		{
			get { return loginID; }
		}

		public string Password
		{
			get { return password; }
		}

		public string TokenID
		{
			get { return tokenID; }
			set { tokenID = value; }
		}

	    private OnlineStatus onlineStatus = OnlineStatus.Online;

	    public OnlineStatus OnlineStatus
	    {
            get { return onlineStatus; }
            set { onlineStatus = value; }
	    }

	    #endregion
		#region 【上报状态】
		private void ReportStatus(string status)
		{
			if (LoginStatusChanged != null)
			{
				LoginStatusChanged(status);
			}
		}
		#endregion
		#region 【登录成功和登录失败】
		/// <summary>
		/// Hands the stored results to UserData before raising LoginSuccess, so handlers already
		/// see the filled user data; entConfigResult has to be non-null by this point.
		/// </summary>
		private void OnLoginSuccess()
		{
			UserData.Instance.InitUserData(authResult, clientLoginResult, entInfoResult, sysConfigResult, password);
			UserData.Instance.IsUDBLogin = isUDBLogin;
			UserData.Instance.LoadSmsSignatureConfig(entConfigResult.SmsSignature, entConfigResult.SmsSignatureEnabled);
			if (LoginSuccess != null)
				LoginSuccess("登录成功");

		}

		private void OnLoginFail(string errorStr)
		{
			if (LoginFailed != null)
				LoginFailed(errorStr);
		}
		#endregion
		#region 【保存系统配置信息到内存】
		/// <summary>
		/// LoginMode, loginID, userName and password are persisted as LoginInfo only for non-UDB
		/// logins, so a later offline check in UDB mode compares against what an earlier normal
		/// login saved.
		/// </summary>
		public void SaveLoginUserInfo()
		{
			ConfigManager.Instance.LcInterfaceParm = "3";
			// This overwrites the LoginName that SaveAuthResultInfo wrote from authResult, because
			// Login calls SaveAuthResultInfo first; the auth fallback later restores
			// authResult.LoginName from this value.
			SystemConfig.Instance.LoginName = clientLoginResult.LoginName;
			ConfigManager.Instance.CompanyAlias = clientLoginResult.EntAlias;
			ConfigManager.Instance.SeatTelephone = clientLoginResult.AgentTel;
			if (!isUDBLogin)
			{
				SystemConfig.Instance.LoginID = loginID;
				LoginConfigInfo info = new LoginConfigInfo("3", loginID, userName, password, clientLoginResult.EntAlias, authResult.AgentTel);
				SerializedManager.Instance.LoginInfo = info;
			}
		}
		#endregion
		#region 【保存网络配置信息到内存】
		/// <summary>
		/// Copies the authentication result into ConfigManager and under the "auth..." keys in
		/// SystemConfig; the private Login reads those same keys back to rebuild authResult when
		/// the authentication server does not answer.
		/// </summary>
		public void SaveAuthResultInfo()
		{
			ConfigManager.Instance.LoginMethod = loginMode;
			ConfigManager.Instance.CompanyNumber = authResult.EntId;
			ConfigManager.Instance.AppType = authResult.AppType;
			ConfigManager.Instance.ReturnCode = authResult.ReturnCode;
			ConfigManager.Instance.PushNodeUrl = authResult.PushNodeUrl;
			ConfigManager.Instance.AgentTel = authResult.AgentTel;
			ConfigManager.Instance.HelpDeskPath = authResult.AppNodeUrl;	
			SystemConfig.Instance.LoginMethod = loginMode;
			SystemConfig.Instance.LoginName = authResult.LoginName;
			SystemConfig.Instance.SetValue("authAppType", authResult.AppType);
			SystemConfig.Instance.SetValue("authcompanyNumber", authResult.EntId);
			SystemConfig.Instance.SetValue("authReturndCode", authResult.ReturnCode);
			SystemConfig.Instance.SetValue("authPushNodeUrl", authResult.PushNodeUrl);
			SystemConfig.Instance.SetValue("authAgentTel", authResult.AgentTel);
			SystemConfig.Instance.SetValue("authHelpDeskPath", authResult.AppNodeUrl);
		}

		#endregion

		/// <summary>
		/// Returns true only when both the persisted LoginID and LoginPwd equal the current loginID
		/// and password; unlike the ref overload it restores nothing and reports no status.
		/// </summary>
		public bool OffLineLogin()
		{
			LoginConfigInfo info = SerializedManager.Instance.LoginInfo;
			if (info.LoginID.Equals(loginID) && info.LoginPwd.Equals(password))
			{
				return true;
			}
			return false;
		}

		#region 【初始化登录信息结构体-公开接口】
		/// <summary>
		/// Only stores the credentials; it has to be called before Login so that the private Login
		/// has loginID, userName and password to send.
		/// </summary>
		public void InitLoginInfo(LoginMode loginMode, string loginName, string userName, string password)
		{
			this.loginMode = loginMode;
			this.loginID = loginName;
			this.userName = userName;
			this.password = password;
		}
		#endregion
		#region 【登录开始-公开接口】
		/// <summary>
		/// 常规登录
		/// </summary>
		public void Login()
		{
			// Marks this run as a normal login, which selects the authAndRouteNew and clientLogin3
			// endpoints in the private Login.
			isUDBLogin = false;
			// HttpHelper.ProxyMode is static, so the mode chosen here applies to every later
			// request, including those made by ReLogin.
			if (ProxyConfiguration.Instance.IsProxyEnabled)
				HttpHelper.ProxyMode = EnumHttpMode.Proxy;
			else
				HttpHelper.ProxyMode = EnumHttpMode.Direct;
			
			ReportStatus("开始登录...");

			string returnMsg = string.Empty;
			//没有特殊情况，调用Login方法
			if (Login(out returnMsg))
			{
                OnLoginSuccess();
			}
			else
			{
                OnLoginFail(returnMsg);
			}
		}

        /// <summary>
        /// UDB单点登录
        /// </summary>
        public void UDBLogin()
        {
            // Selects the token-based endpoints; TokenID has to be set first because it is the
            // only credential sent.
            isUDBLogin = true;
            if (ProxyConfiguration.Instance.IsProxyEnabled)
                HttpHelper.ProxyMode = EnumHttpMode.Proxy;
            else
                HttpHelper.ProxyMode = EnumHttpMode.Direct;

            ReportStatus("开始登录...");

            string returnMsg = string.Empty;
            //没有特殊情况，调用Login方法
            if (Login(out returnMsg))
            {
                // Set just before OnLoginSuccess; this replaces the Offline status the private
                // Login sets when it succeeds through OffLineLogin(ref).
                OnlineStatus = OnlineStatus.Online; 
                OnLoginSuccess();
            }
            else
            {
                OnLoginFail(returnMsg);
            }
        }


		#endregion

		//FormNOrPwd/FormUDBEntID中确定时调用
		public void SpecifyEntIDAndPwd(string entID,string passwordStr)
		{
			// The password given here replaces the one from InitLoginInfo and is used for the
			// retried authentication and for every later step of the same login.
			specifiedEntID = entID;
			password = passwordStr;
		}
		//FormUDB中确定时调用
		public void SpecifyEntID(string entID)
		{
			specifiedEntID = entID;
		}

		#region 【登录公共方法】
		/// <summary>
		/// Returns true when every required step succeeds, or when authentication works but the
		/// client login fails and OffLineLogin(ref) can restore cached data; on any failure
		/// returnMsg carries text for OnLoginFail, and most failures are also reported through
		/// ReportStatus. It does not raise LoginSuccess or LoginFailed itself.
		/// </summary>
		private bool Login(out string returnMsg)
		{
			//初始化
			returnMsg = string.Empty;
			// Clearing here keeps an enterprise ID chosen in an earlier attempt from leaking into
			// this one's retry.
			specifiedEntID = string.Empty;
			// In Normal mode no user name is sent, so ln goes out empty in AuthAndRoute.
			if (LoginMode.Normal == loginMode)
				userName = string.Empty;

			#region 【参数AUTH】
			ReportStatus("正在认证用户身份...");
            string authUrl = string.Empty;
            // Both URLs are built from ConfigManager.loginIp and loginPort; only the path and the
            // request parameters differ.
            if (isUDBLogin)
            {
                authUrl = "http://" + ConfigManager.Instance.loginIp + ":" + ConfigManager.Instance.loginPort + "/sdm/loginByToken.action";
                authResult = UDBLoginSDM(authUrl, tokenID, string.Empty, ClientVersion, out returnMsg);
            }
            else
            {
                 authUrl = "http://" + ConfigManager.Instance.loginIp + ":" + ConfigManager.Instance.loginPort + "/sdm/authAndRouteNew.action";
                authResult = AuthAndRoute(authUrl, loginID, userName, password, string.Empty, out returnMsg);                
            }
		    // A null result or a null ReturnCode means no decodable answer; the branch below then
		    // tries to rebuild authResult from cached configuration.
		    if (authResult == null || authResult.ReturnCode == null)
			{
				authResult = new AuthResult();
				// The fallback only continues when the persisted LoginID and LoginPwd are both
				// non-empty and equal the entered loginID and password; otherwise it fails with
				// "认证失败，无法登录...".
				if(string.IsNullOrEmpty(SerializedManager.Instance.LoginInfo.LoginID) || loginID != SerializedManager.Instance.LoginInfo.LoginID
					|| string.IsNullOrEmpty(SerializedManager.Instance.LoginInfo.LoginPwd) || SerializedManager.Instance.LoginInfo.LoginPwd != password)
				{
					returnMsg = "认证失败，无法登录...";
					ReportStatus(returnMsg);
					return false;
				}
				// Each key read here is one that SaveAuthResultInfo wrote during an earlier
				// successful login, so this rebuilds the previous authentication result;
				// IsDefaultPwd is forced to false.
				authResult.AppNodeUrl = SystemConfig.Instance.GetValue("authHelpDeskPath");
				authResult.LoginName = SystemConfig.Instance.LoginName;
				authResult.AgentTel = SystemConfig.Instance.GetValue("authAgentTel");
				authResult.AppType = SystemConfig.Instance.GetValue("authAppType");
				authResult.ReturnCode = SystemConfig.Instance.GetValue("authReturndCode");
				authResult.PushNodeUrl = SystemConfig.Instance.GetValue("authPushNodeUrl");
				authResult.EntId = SystemConfig.Instance.GetValue("authcompanyNumber");
				authResult.IsDefaultPwd = false;
				// HelpDeskPath is the ConfigManager value SaveAuthResultInfo sets from AppNodeUrl;
				// when it is empty the method returns false and leaves returnMsg as the request
				// left it. The fallback path skips DealAuthResult and the "00" checks below.
				if(string.IsNullOrEmpty(ConfigManager.Instance.HelpDeskPath))
				{
					return false;
				}
				
			}
			else
			{
				//BUG 38013 添加对SDM中返回需要锁定的逻辑判断
				if ( authResult != null && authResult.ReturnCode.Equals("22"))
				{
                    // A "22" reply opens an enterprise selection: in normal mode the choices come
                    // from SystemConfig stored under the loginID key, and in UDB mode they come
                    // from authResult.TelList.
                    if (!isUDBLogin)
                    {
                        //表示需要等到企业号码和密码
                        if (formSpecifyEntID == null || formSpecifyEntID.IsDisposed)
                        {
                            formSpecifyEntID = new FormSpecifyEntID(this);
                        }
                        // Hidden first so that ShowDialog can show it modally even when the form
                        // has been shown before.
                        formSpecifyEntID.Visible = false;

                        //从配置文件获取parent应该申请的number和password
                        string entIDArrayStr = SystemConfig.Instance.GetValue(loginID);
                        // The stored value is a comma-separated list of enterprise IDs that
                        // earlier successful retries saved for this loginID.
                        string[] entIDArray = entIDArrayStr.Split(',');
                        // The current loginID and password are handed to the dialog, and the retry
                        // below sends whatever specifiedEntID and password hold once ShowDialog
                        // returns.
                        formSpecifyEntID.SetNumbersAndPwd(entIDArray, loginID, password);
                        formSpecifyEntID.ShowDialog();
                        //重新认证
                        if (formSpecifyEntID.DialogResult == DialogResult.OK)
                        {
                            // The retry sends the chosen enterprise ID as lv and the original
                            // loginID as adminNo; the first attempt sends an empty adminNo.
                            authResult = AuthAndRoute(authUrl, specifiedEntID, userName, password, loginID, out returnMsg);
                            if (authResult != null)
                            {
                                if (authResult.ReturnCode.Equals("00"))
                                {
                                    //成功则将企业ID做配置 box_1=xxx
                                    if (string.IsNullOrEmpty(entIDArrayStr))
                                    {
                                        // With nothing stored yet, the chosen ID becomes the whole
                                        // list; for example, choosing "A" saves "A".
                                        SystemConfig.Instance.SetValue(loginID, specifiedEntID);
                                    }
                                    else
                                    {
                                        // Split always returns at least one element, so in
                                        // practice the duplicate search below is what decides.
                                        bool alreadySaved = false;
                                        if (entIDArray == null || entIDArray.Length == 0)
                                        {
                                            alreadySaved = false;
                                        }
                                        else
                                        {
                                            foreach (string number in entIDArray)
                                            {
                                                if (number.Equals(specifiedEntID))
                                                {
                                                    alreadySaved = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!alreadySaved)
                                        {
                                            //追加
                                            string saveStr = entIDArrayStr + "," + specifiedEntID;
                                            // Example: stored "A,B" with choice "C" saves "A,B,C";
                                            // choosing "B" matches an existing entry and leaves
                                            // the list unchanged.
                                            SystemConfig.Instance.SetValue(loginID, saveStr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //UDB登录选择账户
                        if (formSpecifyUDBEntID == null || formSpecifyUDBEntID.IsDisposed)
                            formSpecifyUDBEntID = new FormSpecifyUDBEntID(this);
                        formSpecifyUDBEntID.Visible = false;
                        // With an empty TelList no dialog is shown, and authResult keeps the "22"
                        // reply, which then fails the "00" check below.
                        string entIDArrayStr = authResult.TelList;
                        if (!string.IsNullOrEmpty(entIDArrayStr))
                        {
                            string[] entIDArray = entIDArrayStr.Split(',');
                            formSpecifyUDBEntID.SetNumbersAndPwd(entIDArray);
                            formSpecifyUDBEntID.ShowDialog();
                            //重新认证
                            if (formSpecifyUDBEntID.DialogResult == DialogResult.OK)
                            {
                                // The retry sends the chosen ID as lv; the first UDB request sent
                                // an empty lv.
                                authResult = UDBLoginSDM(authUrl, tokenID, specifiedEntID, ClientVersion, out returnMsg);
                            }
                        }
                    }
				}
				else if (!authResult.ReturnCode.Equals("00"))
				{
					if(string.IsNullOrEmpty(returnMsg))
						returnMsg = "用户身份认证失败";
					ReportStatus(returnMsg);
					return false;
				}
				//处理认证结果				
				if (!DealAuthResult(authResult, out returnMsg))
				{
					ReportStatus(returnMsg);
					return false;
				}
				// This check catches results DealAuthResult passes without checking the code. For
				// example, when the selection dialog is cancelled, authResult still holds "22",
				// DealAuthResult returns true with "认证成功", and login fails here with "用户身份认证失败".
				if (!"00".Equals(authResult.ReturnCode))
				{
					returnMsg = "用户身份认证失败";
					ReportStatus(returnMsg);
					return false;
				}
			}
			// Clears the "认证成功" text left by DealAuthResult so it is not shown as an error if a
			// later step fails without its own message.
			returnMsg = string.Empty;
			#endregion
			#region 【参数LGINCLIENT】
			ReportStatus("认证通过，正在登录...");
			string clientLoginUrl = string.Empty;			
			// Both client-login URLs are relative to authResult.AppNodeUrl, which may have come
			// from the server or from the cached fallback.
			if (isUDBLogin)
			{
				clientLoginUrl = authResult.AppNodeUrl + "/privilege/UDBclientLogin.action";
				clientLoginResult = UDBLoginHelpdesk(clientLoginUrl, tokenID, ClientVersion, out returnMsg);
			}
			else
			{
				clientLoginUrl = authResult.AppNodeUrl + "/privilege/clientLogin3.action";
				clientLoginResult = ClientLogin(clientLoginUrl, authResult.EntId, authResult.LoginName, password, authResult.AgentTel, authResult.SessionIdOfSameUser, authResult.NodeUrlOfSameUser, out returnMsg);
			}
		    // With no decodable client-login reply, the login can still succeed offline from
		    // cached responses, and in that case no data is saved and no phone number or push
		    // registration is attempted.
		    if(clientLoginResult == null || clientLoginResult.ReturnCode == null)
			{
				if(OffLineLogin(ref returnMsg))
				{
					// Offline success returns before SaveAuthResultInfo and SaveLoginUserInfo, so
					// persisted data is only refreshed after an online client login.
					OnlineStatus = OnlineStatus.Offline;
					return true;
				}
					return false;
			}
			else if (!clientLoginResult.ReturnCode.Equals("00"))
			{
				if(string.IsNullOrEmpty(returnMsg))
					returnMsg = "用户登录失败";
				ReportStatus(returnMsg);
				return false;
			}
			if (clientLoginResult.ReturnCode.Equals("00"))
			{
				// BaseHttpService.RESULTSTR is read right after this request and before the next
				// one, and is cached under "ClientLogin" for OffLineLogin(ref) to decode later;
				// the same pattern is used for "SysConfig", "EntConfig" and "EntInfo".
				SystemConfig.Instance.SetValue("ClientLogin",BaseHttpService.RESULTSTR);
			}
			#endregion
			#region 【保存登录认证返回数据】
			//保存登录认证返回数据
			SaveAuthResultInfo();
			#endregion
			#region 【保存登录返回数据】
			//保存登录返回数据
			SaveLoginUserInfo();
			#endregion
			#region 【指定号码】
			//指定号码			
			phoneNumber = SpecifyPhoneNumber();
			// An empty number can only come from an unset or empty selected wrapper in
			// SpecifyPhoneNumber; the saved PhoneNumber is what OffLineLogin(ref) restores.
			if (string.IsNullOrEmpty(phoneNumber))
			{
				returnMsg = "登录失败，没有选择正确的号码";
				ReportStatus(returnMsg);
				return false;
			}
			SystemConfig.Instance.SetValue("PhoneNumber", phoneNumber);
			#endregion
			#region 【参数GET_SYS_CONFIG】
			returnMsg = string.Empty;
			ReportStatus("正在获取业务配置信息...");
			sysConfigResult = GetSysConfig(out returnMsg);
			// The three configuration steps share one pattern: any null result, null code or code
			// other than "00" fails, and the step's own default text is used only when the request
			// left returnMsg empty.
			if (sysConfigResult == null || sysConfigResult.ReturnCode == null || !sysConfigResult.ReturnCode.Equals("00"))
			{
				if(string.IsNullOrEmpty(returnMsg))
					returnMsg = "获取业务配置信息失败";
				ReportStatus(returnMsg);
				return false;
			}
			if (sysConfigResult.ReturnCode.Equals("00"))
			{
				SystemConfig.Instance.SetValue("SysConfig",BaseHttpService.RESULTSTR);
			}
			#endregion
			#region 【参数ENT_CONFIG】
			returnMsg = string.Empty;
			ReportStatus("正在获取企业配置...");
			// The empty argument has no effect on the request; GetEntConfig always sends a fixed
			// key list.
			entConfigResult = GetEntConfig(string.Empty, out returnMsg);
			if (entConfigResult == null || entConfigResult.ReturnCode == null || !entConfigResult.ReturnCode.Equals("00"))
			{
				if(string.IsNullOrEmpty(returnMsg))
					returnMsg = "获取企业配置失败";
				ReportStatus(returnMsg);
				return false;
			}
			if (entConfigResult.ReturnCode.Equals("00"))
			{
				SystemConfig.Instance.SetValue("EntConfig",BaseHttpService.RESULTSTR);
			}
			#endregion
			#region 【参数QUERY_ENT_INFO】
			returnMsg = string.Empty;
			ReportStatus("正在获取企业信息...");
			entInfoResult = QueryEntInfo(string.Empty, out returnMsg);
			if (entInfoResult == null || entInfoResult.ReturnCode == null || !entInfoResult.ReturnCode.Equals("00"))
			{
				if(string.IsNullOrEmpty(returnMsg))
					returnMsg = "获取企业信息失败";
				ReportStatus(returnMsg);
				return false;
			}
			if (entInfoResult.ReturnCode.Equals("00"))
			{
				SystemConfig.Instance.SetValue("EntInfo",BaseHttpService.RESULTSTR);
			}
			#endregion
			#region 【注册到PUSH服务器】
			// A Seat user without OutboundOnAdmin finishes here without a push connection, and
			// OnlineStatus is left as it was.
			if (clientLoginResult.UserRole.Equals(Role.Seat) && !sysConfigResult.OutboundOnAdmin)
			{
				//普通的分机术语，在办理业务时并不需要连接电话客户端，这里并不需要做PUSH服务器的连接
				return true;
			}
			else
			{
				ReportStatus("正在连接电话服务...");
				// PushNodeUrl must split into exactly two parts; for example "host:9000" gives
				// host and port "9000", while a value containing any other colon fails the check.
				string[] pushServerArray = (authResult.PushNodeUrl).Split(':');
				if (pushServerArray.Length != 2) 
				{
					returnMsg = "登录失败，连接电话服务失败";
					return false;
				}
				string pushServerIp = pushServerArray[0];
				string pushServerPort = pushServerArray[1];
				// An EntType of "2" is passed to the push client as the switchboard flag.
				bool isSwitchBoard = clientLoginResult.EntType.Equals("2");
				// UserId is passed in the loginID slot and must convert to a UInt32, otherwise
				// registerToPushServer catches the exception and returns false.
				bool success = registerToPushServer(pushServerIp, pushServerPort, authResult.EntId, authResult.AgentTel, clientLoginResult.UserId, isSwitchBoard);
				if (success)
					ReportStatus("成功连接到电话服务...");
				else
				{
					returnMsg = "登录失败，连接电话服务失败";
				}
				if (success)
					this.OnlineStatus = OnlineStatus.Online;
				return success;
			}
			#endregion
		}

		/// <summary>
		/// Rebuilds a login from cached data: the persisted LoginID and LoginPwd must match, then
		/// the cached client-login, phone number, system config, enterprise config and enterprise
		/// info responses are decoded back into the fields. A missing "ClientLogin" or "SysConfig"
		/// entry is skipped, but a missing "EntConfig" or "EntInfo" entry fails. Any exception is
		/// logged and gives false.
		/// </summary>
		public bool OffLineLogin(ref string returnMsg)
		{
			try
			{
				// An empty persisted LoginID always fails here, so offline login needs an earlier
				// normal login that saved LoginInfo.
				if(string.IsNullOrEmpty(SerializedManager.Instance.LoginInfo.LoginID) || loginID != SerializedManager.Instance.LoginInfo.LoginID)
				{
					returnMsg = "用户登录失败.";
					ReportStatus(returnMsg);
					return false;
				}
				if(SerializedManager.Instance.LoginInfo.LoginPwd != password)
				{
					returnMsg = "用户名或密码错误...";
					ReportStatus(returnMsg);
					return false;
				}
				returnMsg = string.Empty;
				JSONConvert convert = new JSONConvert();
				// When DeserializeObject yields null, clientLoginResult keeps its current value,
				// which is null after a failed online client login.
				JSONObject jsonObj = convert.DeserializeObject(SystemConfig.Instance.GetValue("ClientLogin"));
				if(jsonObj != null)
				{
					clientLoginResult = new ClientLoginResult();
					if (clientLoginResult.Decode(jsonObj))
					{
						returnMsg = clientLoginResult.ReturnMsg;
					}
					else
					{
						returnMsg = "解析登录返回值出错";
						return false;
					}
				}
				// The phone wrapper is rebuilt from the saved number before the empty check, so
				// UserData gets a wrapper even when that check fails.
				phoneNumber = SystemConfig.Instance.GetValue("PhoneNumber");
				UserData.Instance.SpecifyPhoneWapper = new PhoneWapper(phoneNumber);
				UserData.Instance.SpecifyPhoneWapper.PhoneNumber = phoneNumber;
				if (string.IsNullOrEmpty(phoneNumber))
				{
					returnMsg = "登录失败，没有选择正确的号码";
					ReportStatus(returnMsg);
					return false;
				}	
			
				#region 【参数GET_SYS_CONFIG】
				ReportStatus("正在获取业务配置信息...");
				jsonObj = convert.DeserializeObject(SystemConfig.Instance.GetValue("SysConfig"));
				// A failed decode returns false without a ReportStatus call, unlike the
				// missing-entry failures below.
				if(jsonObj != null)
				{
					sysConfigResult = new GetSysConfigResult();
					if (sysConfigResult.Decode(jsonObj))
					{
						returnMsg = sysConfigResult.ReturnMsg;
					}
					else
					{
						returnMsg = "解析业务配置信息出错";
						return false;
					}
				}
			
				#endregion
				#region 【参数ENT_CONFIG】
				returnMsg = string.Empty;
				ReportStatus("正在获取企业配置...");
				// From here on, a missing cached entry is an error, because OnLoginSuccess needs
				// entConfigResult and entInfoResult.
				jsonObj = convert.DeserializeObject(SystemConfig.Instance.GetValue("EntConfig"));
				if(jsonObj != null)
				{
					entConfigResult = new EntConfigResult();
					if (entConfigResult.Decode(jsonObj))
					{
						returnMsg = entConfigResult.ReturnMsg;
					}
					else
					{
						returnMsg = "解析业务配置信息出错";
						return false;
					}
				}
				else
				{
					returnMsg = "获取企业配置失败";
					ReportStatus(returnMsg);
					return false;
				}
				#endregion
				#region 【参数QUERY_ENT_INFO】
				returnMsg = string.Empty;
				ReportStatus("正在获取企业信息...");
				jsonObj = convert.DeserializeObject(SystemConfig.Instance.GetValue("EntInfo"));
				if(jsonObj != null)
				{
					entInfoResult = new QueryEntInfoResult();
					if (entInfoResult.Decode(jsonObj))
					{
						returnMsg = entInfoResult.ReturnMsg;
					}
					else
					{
						returnMsg = "解析业务配置信息出错";
						return false;
					}
				}
				else
				{
					returnMsg = "获取企业信息失败";
					ReportStatus(returnMsg);
					return false;
				}
				#endregion
				return true;

			}
			catch(Exception ex)
			{
				// Only the stack trace is logged; returnMsg keeps whatever text it had when the
				// exception occurred.
				Logger.ERROR(ex.StackTrace);
			}
			return false;
		}

        /// <summary>
        /// Sends the UDB token to the auth endpoint and decodes the reply with DecodeAuthResult
        /// rather than Decode; it returns null when there is no reply or the decode fails, with
        /// returnMsg set in the second case.
        /// </summary>
        private AuthResult UDBLoginSDM(string udbLoginUrl, string tokenID, string entID, string clientVersion, out string returnMsg)
        {
            returnMsg = string.Empty;
            NameValueCollection paramList = new NameValueCollection(4);
            paramList.Add("tokenId", tokenID);
            paramList.Add("vr", clientVersion);
            paramList.Add("client", "1");//取值1
            // entID is empty on the first request and is the chosen enterprise ID on the retry
            // after a "22" reply.
            paramList.Add("lv", entID);

            JSONObject jsonObj = DoRequest(udbLoginUrl, paramList, SDM_TIMEOUT, out returnMsg);
                // UDB登录SDM
                if (jsonObj != null)
                {
                    AuthResult authResult = new AuthResult();
                    if (authResult.DecodeAuthResult(jsonObj))
                    {
                        returnMsg = authResult.ReturnMsg;
                        return authResult;
                    }
                    returnMsg = "解析认证返回值出错";
                }
                return null;
        }

        /// <summary>
        /// Logs in to the client node with the token and client version only; on success returnMsg
        /// becomes the server's ReturnMsg, and null means no reply or an undecodable one.
        /// </summary>
        private ClientLoginResult UDBLoginHelpdesk(string udbHelpdeskUrl, string tokenID, string clientVersion, out string returnMsg)
        {
            returnMsg = string.Empty;
            NameValueCollection paramList = new NameValueCollection(3);
            paramList.Add("tokenId", tokenID);
            paramList.Add("client", "1");
            paramList.Add("vr", clientVersion);
            JSONObject jsonObj = DoRequest(udbHelpdeskUrl, paramList, HD_TIMEOUT, out returnMsg);
            // UDB登录Helpdesk
            if (jsonObj != null)
            {
                ClientLoginResult clientLoginResult = new ClientLoginResult();
                if (clientLoginResult.Decode(jsonObj))
                {
                    returnMsg = clientLoginResult.ReturnMsg;
                    return clientLoginResult;
                }
                returnMsg = "解析登录返回值出错";
            }
            return null;
        }

		/// <summary>
		/// Repeats the whole private Login with the credentials, mode and proxy setting already
		/// stored, but raises neither LoginSuccess nor LoginFailed; callers get only the boolean.
		/// </summary>
		public bool ReLogin()
		{
			string msg = string.Empty;
			return this.Login(out msg);
		}

		/// <summary>
		/// Posts an empty form to AppNodeUrl plus HelpDeskLogoutPath. The result is true whenever
		/// the HTTP send succeeds, whatever text comes back. If no login has set authResult, the
		/// exception is caught and logged and the result is false.
		/// </summary>
		public bool LogoutHelpdesk()
		{
			bool isSucc = false;
			string returnMsg = string.Empty;
			try
			{
				//注销本地Helpdesk
				StringBuilder logoutPath = new StringBuilder();
				logoutPath.Append(authResult.AppNodeUrl);
				logoutPath.Append(ConfigManager.Instance.HelpDeskLogoutPath);
				Logger.DEBUG("LoginModel", "LogoutHelpdesk".PadRight(30), "注销Helpdesk", logoutPath.ToString());
				NameValueCollection paramList = new NameValueCollection(0);
				// The explicit proxy is used only when it is enabled and its IP and port both pass
				// validation; otherwise the request is sent without one, whatever
				// HttpHelper.ProxyMode says.
				if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
					isSucc = HttpHelper.SendHttpRequest_POST(logoutPath.ToString(), paramList, DEFAULT_TIMEOUT, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref returnMsg);
				else
					isSucc = HttpHelper.SendHttpRequest_POST(logoutPath.ToString(), paramList, DEFAULT_TIMEOUT, ref returnMsg);
				Logger.DEBUG("LoginModel", "LogoutHelpdesk", "登出Helpdesk返回", returnMsg);
				// A reply text of "00" is logged as a successful logout and anything else as a
				// failure, but only isSucc decides the return value.
				if (isSucc)
				{
					if (string.IsNullOrEmpty(returnMsg))
					{
						Logger.DEBUG("LoginModel", "LogoutHelpdesk".PadRight(30), "注销失败Helpdesk", returnMsg);
					}
					else if (returnMsg.Equals("00"))
					{
						Logger.DEBUG("LoginModel", "LogoutHelpdesk".PadRight(30), "成功注销Helpdesk", returnMsg);
					}
					else
					{
						Logger.DEBUG("LoginModel", "LogoutHelpdesk".PadRight(30), "注销失败Helpdesk", returnMsg);
					}
				}
				else
				{
					Logger.DEBUG("LoginModel", "LogoutHelpdesk".PadRight(30), "注销失败Helpdesk", isSucc);
				}
			}
			catch (Exception ex)
			{
				Logger.ERROR("LoginModel", "LogoutHelpdesk".PadRight(30), "注销失败Helpdesk", ex.StackTrace);
			}
			return isSucc;
		}

        /// <summary>
        /// Saves the SMS signature on the client node and, on success, loads the values the server
        /// echoes back into UserData. It returns true only when the reply has a non-empty extraInfo
        /// object; otherwise returnMsg falls back to the timeout text when the request left it
        /// empty.
        /// </summary>
        public bool UpdateSmsSignature(bool isEnabled, string smsSignature, out string returnMsg)
        {
            returnMsg = string.Empty;
            try
            {
                string clientLoginUrl = authResult.AppNodeUrl + "/business/saveSmsSignature.action";
                NameValueCollection paramList = new NameValueCollection(2);
                // bool.ToString gives "True" or "False", and the check on the echoed value ignores
                // case.
                paramList.Add("smsSignatureEnabled", isEnabled.ToString());
                paramList.Add("smsSignature_bz", smsSignature);
                JSONObject jsonObj = DoRequest(clientLoginUrl, paramList, HD_TIMEOUT, out returnMsg);

                if (jsonObj != null && jsonObj.ContainsKey("extraInfo") && !string.IsNullOrEmpty(jsonObj["extraInfo"].ToString()))
                {
                    JSONObject smsSignatureConfig = (JSONObject)jsonObj["extraInfo"];

                    string smsSignatureEnabled = smsSignatureConfig["smsSignatureEnabled"].ToString();
                    string newSmsSignature = smsSignatureConfig["smsSignature_bz"].ToString();
                    // The signature is taken from the server's echo, not from the argument, so
                    // UserData shows what the server actually stored.
                    UserData.Instance.LoadSmsSignatureConfig(newSmsSignature, smsSignatureEnabled != null && smsSignatureEnabled.ToUpper().Equals("TRUE"));       
                    return true;
                }
                if (string.IsNullOrEmpty(returnMsg))
                    returnMsg = "操作超时或网络不通";
                return false;
            }
            catch (Exception err)
            { 
                Logger.ERROR("LoginService","UpdateSmsSignature".PadRight(30), err.Message,err.StackTrace);
            }
            return false;
        }

		/// <summary>
		/// 3.0改版 四级账户，内外选三
		/// </summary>
		/// <returns></returns>
		private string SpecifyPhoneNumber()
		{
			// No bound numbers means the enterprise ID itself is used as the phone number.
			if (clientLoginResult.BindingTels == null || clientLoginResult.BindingTels.GetLength(0) == 0)
			{
				return authResult.EntId;
			}
			else
			{
				// With several numbers, UserData gets one wrapper per number and listeners are
				// asked to pick. For example, BindingTels {"x","y"} gives two wrappers built by
				// PhoneNumberToPhoneWapper.
				if (clientLoginResult.BindingTels.GetLength(0) > 1)
				{
					UserData.Instance.PhoneWapperList = Array.ConvertAll(clientLoginResult.BindingTels, PhoneNumberToPhoneWapper);
					if (PhoneSpecifying != null)
					{
						PhoneSpecifying("正在选择号码");  
					}	
				}
				else
				{
					// A single bound number is selected directly; if its wrapper reports an empty
					// PhoneNumber, the enterprise ID is used instead.
					UserData.Instance.SpecifyPhoneWapper = new PhoneWapper(clientLoginResult.BindingTels[0]);
					if(string.IsNullOrEmpty(UserData.Instance.SpecifyPhoneWapper.PhoneNumber))
						UserData.Instance.SpecifyPhoneWapper.PhoneNumber = authResult.EntId;
				}
				// Returns empty when no wrapper was selected, which makes the private Login fail
				// with "没有选择正确的号码".
				return UserData.Instance.SpecifyPhoneWapper!=null?UserData.Instance.SpecifyPhoneWapper.PhoneNumber:string.Empty;
			}
		}

		/// <summary>
		/// Used as the converter for Array.ConvertAll; the wrapper is built with an empty first
		/// argument and the number as the second.
		/// </summary>
		public PhoneWapper PhoneNumberToPhoneWapper(string phoneNumber)
		{
			PhoneWapper pw = new PhoneWapper(string.Empty, phoneNumber);
			return pw;
		}
		#endregion

		#region 【处理认证结果】

		/// <summary>
		/// Returns true only for AppType "1" with a code other than "23", and does not itself
		/// require "00", which is why the private Login checks the code again afterwards. Every
		/// other case returns false with a message, and may first show migration dialogs.
		/// </summary>
		private bool DealAuthResult(AuthResult ar, out string returnMsg)
		{
			if (ar == null)
			{
				returnMsg = "认证失败";
				return false;
			}
			//非5.0提示老数据用户
			if (!ar.AppType.Equals("1"))
			{
				// Set first so this text remains the result when the migration request fails or
				// throws.
				returnMsg = "账户类型错误，无法登录";
				bool isSuccess = false;
				try
				{
					ControllerForMigration.Instance.Initialize("http://" + ConfigManager.Instance.loginIp + ":" + ConfigManager.Instance.loginPort + "/sdm/");
					// Password is read through the singleton Instance, which is this same object,
					// so it is the current password field.
					isSuccess = ControllerForMigration.Instance.GenerateMigrationVerifyCode(ar.EntId,ar.LoginName,Instance.Password);
					if (isSuccess)
					{
						// Only a "00" migration reply shows FormMigration; answering Yes calls
						// Navigation with the returned verify code, and either way the login
						// fails.
						if (ControllerForMigration.Instance.ResultForMigration.ReturnCode == "00")
						{
						    #region 【提示数据尚未迁移】

						    returnMsg = "数据尚未迁移，请迁移后重新登录";
                            NSuite.PopUp.FormMigration f = new NSuite.PopUp.FormMigration();
						    f.ShowDialog();
						    if (f.DialogResult == DialogResult.Yes)
						    {
						        ControllerForMigration.Instance.Navigation(ar.EntId, ar.LoginName,
						                                                   ControllerForMigration.Instance
						                                                       .ResultForMigration.VerifyCode);
						    }
						    return false;
						}
					    #endregion
					}
				    #region 【提示该账户尚未在V5.0开户】

				    // Reached when the verify-code request fails or its reply code is not "00"; a
				    // modal message box is shown before returning false.
				    returnMsg = "登录失败，未在新版本开户";
				    MessageBox.Show(@"登录失败，未在新版本开户。", @"迁移", MessageBoxButtons.OK);
				    return false;
				    #endregion
				
				}
				catch (Exception e)
				{
                    // The exception goes only to the console, and returnMsg keeps the account-type
                    // message.
                    System.Console.WriteLine("DecodeExtInfo GenerateMigrationVerifyCode exception " + e.Message);
                    return false;
                }
				
			}
			else if (ar.ReturnCode.Equals("23"))
			{
				// Reached only for AppType "1" replies.
				returnMsg = "老板号和企业电话登录对应多个企业，请尝试使用企业电话登录";
				return false;
			}
			else
			{
				// This text is cleared by the caller after the later "00" check passes.
				returnMsg = "认证成功";
				return true;
			}
			
		}
		#endregion		
		
		#region 【提供给参数AUTH】

		/// <summary>
		/// Sends lv, ln, pw, vr and adminNo to the auth URL; on a decoded reply it returns the
		/// result with returnMsg set to the server text. It returns null on no reply, a failed
		/// decode or an exception, which is logged.
		/// </summary>
		private AuthResult AuthAndRoute(string authUrl,string loginID, string userName, string password, string adminNumber, out string returnMsg)
		{
			returnMsg = string.Empty;
			try
			{
				NameValueCollection paramList = new NameValueCollection(5);
				paramList.Add("lv", loginID);
				paramList.Add("ln", userName);
				paramList.Add("pw", password);
				paramList.Add("vr", ClientVersion);
				paramList.Add("adminNo", adminNumber);
				JSONObject jsonObj = DoRequest(authUrl, paramList, SDM_TIMEOUT, out returnMsg);
				if (jsonObj != null)
				{
					AuthResult authResult = new AuthResult();
					if (authResult.Decode(jsonObj))
					{
						returnMsg = authResult.ReturnMsg;
						return authResult;
					}					
					returnMsg = "解析认证返回值出错";
				}
			}
			catch (Exception ex)
			{
				Logger.ERROR("LoginService", "AuthAndRoute".PadRight(30), ex.Message, ex.StackTrace);
			}
			return null;
		}
		#endregion

		#region 【提供给参数CLIENTLOGIN】

		/// <summary>
		/// Sends the tenant, credentials, agent phone, client version and the same-user session
		/// values that authentication returned. It returns null on no reply, a failed decode or an
		/// exception, which is logged.
		/// </summary>
		private ClientLoginResult ClientLogin(string clientLoginUrl, string tenantId, string loginName, string password, string agentTel, string sessionIdOfSameUser, string nodeUrlOfSameUser, out string returnMsg)
		{
			returnMsg = string.Empty;
			try
			{
				NameValueCollection paramList = new NameValueCollection(7);
				paramList.Add("tenantId", tenantId);
				paramList.Add("loginName", loginName);
				paramList.Add("password", password);
				paramList.Add("agentTel", agentTel);
				paramList.Add("clientVersion", ClientVersion);
				paramList.Add("sessionIdOfSameUser", sessionIdOfSameUser);
				paramList.Add("nodeUrlOfSameUser", nodeUrlOfSameUser);
				JSONObject jsonObj = DoRequest(clientLoginUrl, paramList, HD_TIMEOUT, out returnMsg);
				if (jsonObj != null)
				{
					ClientLoginResult clientLoginResult = new ClientLoginResult();
					if (clientLoginResult.Decode(jsonObj))
					{
						returnMsg = clientLoginResult.ReturnMsg;
						return clientLoginResult;
					}
					returnMsg = "解析登录返回值出错";
				}
			}
			catch (Exception ex)
			{
				Logger.ERROR("LoginService", "ClientLogin".PadRight(30), ex.Message, ex.StackTrace);
			}
			return null;
		}
		#endregion

		#region 【提供给参数GET_SYS_CONFIG】

		/// <summary>
		/// Posts with no parameters to the system-config action under AppNodeUrl; returns null on
		/// no reply, a failed decode or an exception.
		/// </summary>
		private GetSysConfigResult GetSysConfig(out string returnMsg)
		{
			returnMsg = string.Empty;
			try
			{
				string getSysConfig = authResult.AppNodeUrl + "/privilege/getSysConfigSupportLimit.action";
				JSONObject jsonObj = DoRequest(getSysConfig,new NameValueCollection(0),HD_TIMEOUT, out returnMsg);
				if (jsonObj != null)
				{
					GetSysConfigResult result = new GetSysConfigResult();
					if (result.Decode(jsonObj))
					{
						returnMsg = result.ReturnMsg;
						return result;
					}
					returnMsg = "解析业务配置信息出错";
				}
			}
			catch (Exception ex)
			{
				Logger.ERROR("LoginService", "GetSysConfig".PadRight(30), ex.Message, ex.StackTrace);
			}
			return null;
		}
		#endregion

		#region 【提供给参数ENT_CONFIG】

		private EntConfigResult GetEntConfig(string key, out string returnMsg)
		{
			returnMsg = string.Empty;
			try
			{
				string getEntConfig = authResult.AppNodeUrl + "/business/getEntConfig.action";
				NameValueCollection paramList = new NameValueCollection(1);
				// The requested keys are fixed to these three, whatever the key argument holds.
				paramList.Add("key", "smsSignature,telSmsStrategy,entSmsStrategy");
				JSONObject jsonObj = DoRequest(getEntConfig, paramList, HD_TIMEOUT, out returnMsg);
				if (jsonObj != null)
				{
					EntConfigResult entConfigResult = new EntConfigResult();
					if (entConfigResult.Decode(jsonObj))
					{
						returnMsg = entConfigResult.ReturnMsg;
						return entConfigResult;
					}
					returnMsg = "解析企业配置信息出错";
				}
			}
			catch (Exception ex)
			{
				Logger.ERROR("LoginService", "GetEntConfig".PadRight(30), ex.Message, ex.StackTrace);
				// Unlike the other request helpers, an exception here also sets returnMsg, so the
				// private Login reports this text instead of its generic default.
				returnMsg = "解析企业配置信息出错";
			}
			return null;
		}
		#endregion

		#region 【提供给参数QUERY_ENT_INFO】

		/// <summary>
		/// Requests a fixed comma-separated list of enterprise-info fields; returns null on no
		/// reply, a failed decode or an exception, which is logged under "QueryEntConfig".
		/// </summary>
		private QueryEntInfoResult QueryEntInfo(string param, out string returnMsg)
		{
			returnMsg = string.Empty;
			try
			{
				NameValueCollection paramList = new NameValueCollection(1);
				paramList.Add("param", "linkTel,bindingTel,adminNo,prod,merger,funcInfo,funcExt,opened");
				string queryEntInfo = authResult.AppNodeUrl + "/business/queryEntInfo.action";
				JSONObject jsonObj = DoRequest(queryEntInfo, paramList, HD_TIMEOUT, out returnMsg);
				if (jsonObj != null)
				{
					QueryEntInfoResult result = new QueryEntInfoResult();
					if (result.Decode(jsonObj))
					{
						returnMsg = result.ReturnMsg;
						return result;
					}
					returnMsg = "解析企业信息出错";
				}
			}
			catch (Exception ex)
			{
				Logger.ERROR("LoginService", "QueryEntConfig".PadRight(30), ex.Message, ex.StackTrace);
			}
			return null;
		}
		#endregion

		#region 【注册到PUSH服务器】

		/// <summary>
		/// Initialises the push client singleton and registers it; a non-numeric port or ID makes
		/// Convert throw, which is logged and gives false.
		/// </summary>
		private bool registerToPushServer(string pushServerIp, string pushServerPort, string entId, string phoneNumber, string loginID, bool isSwitchBoard)
		{
			bool isSucc = false;
			try
			{
				// loginID here is the caller's UserId and must fit a UInt32; the port must fit an
				// Int32.
				PushClient.Instance.Init(pushServerIp, Convert.ToInt32(pushServerPort), entId, phoneNumber, Convert.ToUInt32(loginID), isSwitchBoard);
				// Only a return value of 0 from RegisterToServer counts as success.
				isSucc = (PushClient.Instance.RegisterToServer() == 0);
			}
			catch (Exception ex)
			{
				Logger.ERROR("LoginService", "RegisterToPushServer".PadRight(30), ex.Message, ex.StackTrace);
			}
			return isSucc;
		}
		#endregion

		/// <summary>
		/// Read once from the application's product version and sent as vr or clientVersion in
		/// every login request.
		/// </summary>
		private static string ClientVersion = Application.ProductVersion;
	}
}
