/*
 * Application context that drives the flow from login to the main window as one shared instance.
 * Its private constructor sets up logging, subscribes to the LoginService events, creates the SMS
 * template service, initializes SystemConfig and shows the login form. isUDBLogin, set by
 * ShowLoginForm, decides whether each LoginService event goes to the ordinary or the UDB login
 * form. On success it prepares the user's data folder, database, config and templates, makes the
 * main window the MainForm, closes the login forms and starts the SMS template service.
 */
using System;
using System.Windows.Forms;
using System.IO;
using CommonLogger;
using NSuite.Config;
using NSuite.User;
using NSuite.SmsTemplateManage;

namespace NSuite.Login
{
    class NSuiteContext : ApplicationContext
    {
        /// <summary>
        /// Database name in the connection string that CreateUserDatabase replaces with the
        /// per-user key.
        /// </summary>
        private const string DEFAULTDB = "CommunicationManager";
        private LoginService loginService;
        private SmsTemplateService smsTemplateService;
        private FormLogin loginForm;
        private FormUDBLogin udbLoginForm;
        /// <summary>
        /// Created during type initialization, so the first access to Instance runs the
        /// constructor, and that shows the login form.
        /// </summary>
        private static NSuiteContext instance = new NSuiteContext();
        public static NSuiteContext Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// 获取短信模板对象
        /// </summary>
        internal SmsTemplateService SmsTemplateService
        {
            get
            {
                return smsTemplateService;
            }
        }

        public string UserDataPath
        {
            get
            {
                return userDataPath;
            }
        }

        private string userDataPath = string.Empty;
        private bool isUDBLogin = false;
        private static string udbLoginUrl;


        private NSuiteContext()
        {
            //Logger对象初始化
            Logger.Instance.IniLogger(Level.ALL, Path.Combine(Application.StartupPath, "LOG"), "NSuite");

            loginService = LoginService.Instance;
            // Handlers are attached before ShowLoginForm runs, so a login form is never shown
            // without them.
            loginService.LoginStatusChanged += new LoginService.LoginEventHandler(loginService_LoginStatusChanged);
            loginService.LoginSuccess += new LoginService.LoginEventHandler(loginService_LoginSuccess);
            loginService.LoginFailed += new LoginService.LoginEventHandler(loginService_LoginFailed);
            loginService.PhoneSpecifying += new LoginService.LoginEventHandler(loginService_PhoneSpecifying);

            //短信模板对象
            smsTemplateService = new SmsTemplateService();
            SystemConfig.Instance.Init();

            ShowLoginForm(false);
        }

        /// <summary>
        /// 显示登陆窗口
        /// </summary>
        /// <param name="isUDB">是否是来自于新统一数据平台的登陆</param>
        public void ShowLoginForm(bool isUDB)
        {
            isUDBLogin = isUDB;
            if (isUDBLogin)
            {
                if (udbLoginForm == null || udbLoginForm.IsDisposed) udbLoginForm = new FormUDBLogin();

                // MainForm is switched before the other form closes. An ApplicationContext ends
                // its message loop when its MainForm closes, so closing the current main form
                // first would exit the application.
                MainForm = udbLoginForm;
                if (loginForm != null) loginForm.Close();
                udbLoginForm.Show();
                udbLoginForm.OpenAuthPage();
            }
            else
            {
                // A form that was closed earlier is disposed, so a new one is created instead of
                // reusing it.
                if (loginForm == null || loginForm.IsDisposed) loginForm = new FormLogin();

                MainForm = loginForm;
                if (udbLoginForm != null) udbLoginForm.Close();
                loginForm.Show();
            }
        }

        /// <summary>
        /// 关闭登陆窗口
        /// </summary>
        public void CloseLoginForm()
        {
            // The exit is logged before UnInitLogger ends logging.
            Logger.INFO("FormLogin", ("PictureButtonClose_MouseClick").PadRight(30), "执行退出逻辑.按钮点击", string.Empty);
            DAOForSQLServerCE.Instance.CloseConnection();               //关闭数据链接
            Logger.Instance.UnInitLogger();                            //结束记录日志

            if (udbLoginForm != null) udbLoginForm.SafeClose();
            if (loginForm != null) loginForm.SafeClose();
        }

        public void Login()
        {
            loginService.Login();
        }

        /// <summary>
        /// 用来自UDB的TokenID登陆
        /// </summary>
        /// <param name="tokenID"></param>
        public void UDBLogin(string tokenID)
        {
            loginService.TokenID = tokenID;
            loginService.UDBLogin();
        }
        /// <summary>
        /// A failure is reported only to the form that isUDBLogin selects; the other form, if open,
        /// is not told.
        /// </summary>
        private void loginService_LoginFailed(string status)
        {
            if (isUDBLogin)
            {
                if (udbLoginForm != null) udbLoginForm.OnLoginFailed(status);
            }
            else
            {
                //登录窗口已经被显示出来
                if (loginForm != null)
                {
                    loginForm.OnLoginFailed(status);
                }
            }
        }

        private void loginService_LoginSuccess(string status)
        {
            if (isUDBLogin)
            {
                if (udbLoginForm != null) udbLoginForm.OnLoginSuccess(status);
            }
            else
            {
                //登录窗口已经被显示出来
                if (loginForm != null)
                {
                    loginForm.OnLoginSuccess(status);
                }
            }

            // GenerateUserKey builds the key from EntID, EntName and LoginUserName. The key names
            // both the user data folder and the user's database file.
            string userKey = GenerateUserKey(UserData.Instance.EntName + "_" + UserData.Instance.LoginUserName);
            UserData.Instance.UserDataFolder = UserConfig.GenerateUserDataPath(userKey);
            // An exception thrown from here, such as for an empty key or a failed template copy,
            // leaves the LoginSuccess handler before the main window is shown.
            CreateUserDatabase(userKey);
            //用户配置初始化
            
            UserConfig.Instance.Init(UserData.Instance.UserDataFolder);
            smsTemplateService.Init(UserData.Instance.UserDataFolder);
            ConfigManager.Instance.GetAllVocabularyList();

            // 重新设置最后一次心跳包有效
            DataSynchronise.Synchronizer.HeartBeat.Instance.IsLastHeartBeatValid = true;

            // As in ShowLoginForm, the main window becomes MainForm before the login forms close,
            // so the application keeps running.
            MainForm = NSuiteFormEx.GetInstance();
            if (udbLoginForm != null) udbLoginForm.SafeClose();
            if (loginForm != null) loginForm.SafeClose();
            ShowMainForm();
            // The template service starts last, after Init has received the user folder and the
            // main window is shown.
            smsTemplateService.Start();
        }

        private void loginService_LoginStatusChanged(string status)
        {
            // A re-login from the main window reports to no one: the login form is closed then
            // (Mono throws on marshalling to a control without a handle).
            //登录窗口已经被显示出来
            if (isUDBLogin)
            {
                if (udbLoginForm != null && !udbLoginForm.IsDisposed)
                {
                    udbLoginForm.ShowLoginStatus(status);
                }
            }
            else
            {
                //登录窗口已经被显示出来
                if (loginForm != null && !loginForm.IsDisposed)
                {
                    loginForm.ShowLoginStatus(status);
                }
            }
        }

        private void loginService_PhoneSpecifying(string status)
        {
            FormPhonesSelect.Instance.RefreshDefault();
            // On a re-login from the main window the login form is closed (disposed): the main
            // window owns the dialog then.
            if (isUDBLogin)
            {
                if (udbLoginForm != null) FormPhonesSelect.Instance.ShowDialog(udbLoginForm.IsDisposed ? MainForm : udbLoginForm);
            }
            else
            {
                if (loginForm != null) FormPhonesSelect.Instance.ShowDialog(loginForm.IsDisposed ? MainForm : loginForm);
            }
        }
        /// <summary>
        /// 创建用户数据库
        /// </summary>
        /// <param name="userID">用户ID</param>
        private void CreateUserDatabase(string userID)
        {
            // An empty key stops the login with an InfoInvalidException that asks the user to
            // check the network.
            if (string.IsNullOrEmpty(userID))
            {
                throw new InfoInvalidException(string.Format("请检查您的网络是否已正确连接.", ConfigManager.Instance.CompanyNumber, SystemConfig.Instance.LoginName));
            }
            // Points the shared connection string at the per-user database by putting the key in
            // place of DEFAULTDB.
            pmSys.Connectstring = pmSys.Connectstring.Replace(DEFAULTDB, userID);
            UserData.Instance.UserDatabasePath = Application.StartupPath + "\\Database\\" + userID + ".sdf";

            FileInfo fi = new FileInfo(UserData.Instance.UserDatabasePath);
            // An existing per-user file is reused as it is. Otherwise the Database folder is
            // created, which does nothing if it already exists, and the template database is
            // copied in; File.Copy throws if the template file is missing.
            if (fi.Exists)
            {
                Logger.INFO("FormLogin", ("DatabaseVerify").PadRight(30), "指定的目标数据库存在,不用再复制模板数据库了!", string.Empty);
            }
            else
            {
                Logger.INFO("FormLogin", ("DatabaseVerify").PadRight(30), "指定的目标数据库不存在,复制模板数据库到:" + UserData.Instance.UserDatabasePath, string.Empty);
                Directory.CreateDirectory(Application.StartupPath + "\\Database\\");
                File.Copy(Application.StartupPath + "\\Template_Database\\CommunicationManager.sdf", UserData.Instance.UserDatabasePath);
            }
        }

        /// <summary>
        /// Joins UserData's EntID, EntName and LoginUserName with underscores and passes the result
        /// through CryptoHelper.GetMD5FormString, which fills userID_MD5 by reference.
        /// </summary>
        private string GenerateUserKey(string userID)
        {
            string userID_MD5 = string.Empty;
            CryptoHelper.GetMD5FormString(UserData.Instance.EntID + "_" + UserData.Instance.EntName + "_" + UserData.Instance.LoginUserName, ref userID_MD5);
            return userID_MD5;
        }

        private void ShowMainForm()
        {
            // Shows whatever MainForm currently is; its only caller has just set that to the main
            // window.
            MainForm.Show();
        }
    }
}
