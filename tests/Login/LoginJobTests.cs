using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NSuite;
using NSuite.Login;
using NSuite.PopUp;
using NSuiteServer.Business;
using Xunit;

namespace Tests.Login
{
    /// <summary>
    /// Signing in to NSuite through LoginService and the login window's
    /// helpers, against the business server stand-in on loopback.
    /// </summary>
    [Collection("NSuiteLogin")]
    public class LoginJobTests : IDisposable
    {
        private const string EntId = "02088880001";

        /// <summary>
        /// xUnit disposes the class after each test, so the next test starts with the push client,
        /// proxy mode and user data reset.
        /// </summary>
        public void Dispose()
        {
            LoginStandIn.Reset();
        }

        // a login saves the account (Config.dat, sysdata.ns) that "remember" and auto-login read
        [Fact]
        public void LoginKeepsTheAccountForTheNextStart()
        {
            LoginStandIn.Use(LoginStandIn.Server);

            // Null means LoginFailed was never raised.
            Assert.Null(LoginStandIn.Login(EntId, "123456"));

            Assert.Equal("示例商贸有限公司", LoginStandIn.Get(LoginStandIn.UserData, "EntName"));
            Assert.Equal(OnlineStatus.Online, LoginService.Instance.OnlineStatus);
            Assert.Equal(EntId, LoginStandIn.SysData("LoginID"));
            // The remembered account kept in Config.dat holds the password as typed.
            object saved = LoginStandIn.Get(LoginStandIn.Instance("NSuite.SerializedManager"), "LoginInfo");
            Assert.Equal("123456", LoginStandIn.Get(saved, "LoginPwd"));
            // the check boxes write sysdata.ns on every change, also over an earlier value
            object sys = LoginStandIn.Instance("NSuite.Config.SystemConfig");
            // Writing true and then false and reading back false shows the second write replaces
            // the first.
            sys.GetType().GetProperty("AutoLogin").SetValue(sys, true, null);
            sys.GetType().GetProperty("AutoLogin").SetValue(sys, false, null);
            Assert.False((bool)LoginStandIn.Get(sys, "AutoLogin"));
        }

        // the server's refusals reach the login window with the texts the code knows for its codes
        [Fact]
        public void RefusedLoginShowsTheReason()
        {
            LoginStandIn.Use(LoginStandIn.Server);

            // Each line is one refusal: a wrong password, an unknown enterprise, an unknown user
            // in Advanced mode, and an empty password.
            Assert.Equal("用户密码不正确.", LoginStandIn.Login(EntId, "999999"));
            Assert.Equal("企业不存在或者已被注销.", LoginStandIn.Login("02011112222", "123456"));
            Assert.Equal("用户不存在.", LoginStandIn.Login(EntId, "123456", LoginMode.Advanced, "8009"));
            Assert.Equal("参数不正确.", LoginStandIn.Login(EntId, string.Empty));
        }

        // the proxy saved on the login window carries the sign-in (to a name only it reaches)
        [Fact]
        public void ProxySetOnTheLoginWindowCarriesTheSignIn()
        {
            List<string> requests = new List<string>();
            int proxyPort = StartProxy(LoginStandIn.Server.Port, requests);
            // The login host is a name that only the proxy resolves, so a successful login shows
            // that the proxy carried it.
            LoginStandIn.Use(LoginStandIn.Server, "sdm.nsuite.test");
            try
            {
                // what the window's 保存 button does
                ProxyConfiguration.Instance.IsProxyEnabled = true;
                ProxyConfiguration.Instance.ProxyIP = "127.0.0.1";
                ProxyConfiguration.Instance.ProxyPort = proxyPort.ToString();
                // Save writes the proxy file, and LoadEx reads it back as the program does on
                // start.
                Assert.True(ConfigurationHelper.Instance.Save());
                ConfigurationHelper.Instance.LoadEx(Path.Combine(LoginStandIn.Folder, "ProxyOption.config"));

                Assert.Null(LoginStandIn.Login(EntId, "123456"));
                // A request sent through a proxy carries the absolute URL in its request line, so
                // the line names the login host and port.
                Assert.Contains(requests, r => r.StartsWith("POST http://sdm.nsuite.test:" + LoginStandIn.Server.Port + "/sdm/authAndRouteNew.action"));
            }
            finally
            {
                // Later tests connect directly again; HttpHelper.ProxyMode would otherwise stay on
                // the proxy.
                ProxyConfiguration.Instance.IsProxyEnabled = false;
                HttpHelper.ProxyMode = EnumHttpMode.Direct;
            }
        }

        // "start with Windows" is the Run value PlugIn (Mono keeps the registry in a file)
        [Fact]
        public void StartWithWindowsWritesTheRunValue()
        {
            // The current user's Run key; the PlugIn value found before the test is put back
            // afterwards.
            const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            object before;
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey))
                before = run.GetValue("PlugIn");
            bool done = false;
            try
            {
                // UtilityHelper writes the Run value; GetAutoLogin reads whether it is there.
                Assert.True(UtilityHelper.SetAutoLogin(true, ref done));
                Assert.True(UtilityHelper.GetAutoLogin());
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey))
                    Assert.EndsWith("NSuite.exe", (string)run.GetValue("PlugIn"));
                Assert.True(UtilityHelper.SetAutoLogin(false, ref done));
                Assert.False(UtilityHelper.GetAutoLogin());
            }
            finally
            {
                // Restores the earlier value, or removes the test's value; DeleteValue with false
                // does not throw when the value is absent.
                using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey))
                    if (before != null)
                        run.SetValue("PlugIn", before);
                    else
                        run.DeleteValue("PlugIn", false);
            }
        }

        // the carrier sign-on page answers with a token, which logs in
        [Fact]
        public void CarrierSignOnLogsInWithThePagesToken()
        {
            LoginStandIn.Use(LoginStandIn.Server);
            // The helper type is internal, so its static GetRequestUrl is invoked by reflection
            // with no target.
            string url = (string)LoginStandIn.Internal("NSuite.UDB.UDBHelpder").GetMethod("GetRequestUrl").Invoke(null, null);
            string page;
            using (WebClient browser = new WebClient { Encoding = Encoding.UTF8 })
            {
                browser.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // Posts the account form as a browser would and keeps the answer page.
                page = browser.UploadString(url, "account=02088880100&password=123456");
            }
            // FormUDBLogin reads these two fields of the answer page
            Assert.Contains("id=\"returnCode\" name=\"returnCode\" value=\"00\"", page);
            string failure = null;
            LoginService.LoginEventHandler failed = delegate(string status) { failure = status; };
            LoginService.Instance.LoginFailed += failed;
            try
            {
                // The token is the word characters in the hidden tokenId field of the page.
                LoginService.Instance.TokenID = Regex.Match(page, "id=\"tokenId\" name=\"tokenId\" value=\"(\\w+)\"").Groups[1].Value;
                LoginService.Instance.UDBLogin();
            }
            finally
            {
                LoginService.Instance.LoginFailed -= failed;
            }

            // No failure event and the signed-in enterprise is the one from the page.
            Assert.Null(failure);
            Assert.Equal("02088880100", LoginStandIn.Get(LoginStandIn.UserData, "EntID"));
            Assert.True((bool)LoginStandIn.Get(LoginStandIn.UserData, "IsUDBLogin"));
        }

        // a boss number of two enterprises (auth answers 22) asks which one, and remembers it
        [Fact]
        public void BossNumberOfSeveralEnterprisesPicksOne()
        {
            LoginStandIn.Use(LoginStandIn.Server);
            // The timer fires inside FormSpecifyEntID's modal loop; the answer picks the
            // enterprise and closes the dialog with OK, which lets Login continue.
            LoginStandIn.Answer<FormSpecifyEntID>(delegate(FormSpecifyEntID dialog)
            {
                LoginService.Instance.SpecifyEntIDAndPwd("02088880100", "666666");
                dialog.DialogResult = DialogResult.OK;
            });

            // The boss phone number is used as the login number.
            Assert.Null(LoginStandIn.Login("13300000001", "666666"));

            Assert.Equal("02088880100", LoginStandIn.Get(LoginStandIn.UserData, "EntID"));
            // sysdata.ns maps the phone number to the chosen enterprise, so the choice is
            // remembered.
            Assert.Equal("02088880100", LoginStandIn.SysData("13300000001"));
        }

        // with several bound phones the chosen one is the number the client works with
        [Fact]
        public void ChosenBoundPhoneIsKept()
        {
            LoginStandIn.Use(LoginStandIn.Server);

            // phone: 1 picks the second bound phone when PhoneSpecifying is raised.
            Assert.Null(LoginStandIn.Login(EntId, "123456", phone: 1));

            Assert.Equal("02088880002", LoginStandIn.SysData("PhoneNumber"));
        }

        // with the server stopped the saved account logs in offline, and only with its password
        [Fact]
        public void StoppedServerLogsInOfflineFromTheSavedAccount()
        {
            // Its own server, because this test stops it and the shared one must stay up.
            BusinessServer server = LoginStandIn.NewServer();
            LoginStandIn.Use(server);
            // This online login saves the account that the offline login checks against.
            Assert.Null(LoginStandIn.Login(EntId, "123456"));
            LoginStandIn.Stop(server);

            // Offline, a password that differs from the saved one is refused.
            Assert.Equal("认证失败，无法登录...", LoginStandIn.Login(EntId, "654321"));
            Assert.Null(LoginStandIn.Login(EntId, "123456"));

            // The second login succeeded offline, with the enterprise name taken from the saved
            // account.
            Assert.Equal(OnlineStatus.Offline, LoginService.Instance.OnlineStatus);
            Assert.Equal("示例商贸有限公司", LoginStandIn.Get(LoginStandIn.UserData, "EntName"));
        }

        // a product or SMS strategy whose counts and texts the server leaves empty still logs in
        [Fact]
        public void EmptyProductAndSmsStrategyValuesStillLogIn()
        {
            // A separate server, so the blanked settings do not reach other tests.
            BusinessServer server = LoginStandIn.NewServer();
            Newtonsoft.Json.Linq.JObject ent = server.Store.FindEnt(EntId);
            server.Store.Setting(ent, "entProd", true)["smsSendLimit"] = string.Empty;
            Newtonsoft.Json.Linq.JObject config = server.Store.Setting(ent, "entConfig", true);
            config["entSmsStrategy"]["remind"]["message"] = Newtonsoft.Json.Linq.JValue.CreateNull();
            config["telSmsStrategy"]["limitNumber"] = Newtonsoft.Json.Linq.JValue.CreateNull();
            LoginStandIn.Use(server);

            Assert.Null(LoginStandIn.Login(EntId, "123456"));
            Assert.Equal(OnlineStatus.Online, LoginService.Instance.OnlineStatus);
        }

        // the boss phone gets a new password by SMS; it logs in and must be changed
        [Fact]
        public void ForgottenPasswordIsResetBySmsToTheBossPhone()
        {
            BusinessServer server = LoginStandIn.NewServer();
            LoginStandIn.Use(server);

            // Checks that the boss phone belongs to the enterprise; the returned item carries the
            // values the reset needs.
            VertifySuccessItem account = ResetPwdBySmsManager.Instance.VerifyAdminNo("13300000001", EntId, string.Empty);
            Assert.True(ResetPwdBySmsManager.Instance.ResetPassword(account.AminNo, account.EntId, account.LoginName, string.Empty));
            // The new password is the first six-digit run in the last SMS sent to the boss phone.
            string password = Regex.Match(LoginStandIn.LastSmsTo(server, "13300000001"), @"\d{6}").Value;

            Assert.Equal("用户密码不正确.", LoginStandIn.Login(EntId, "123456"));
            Assert.Null(LoginStandIn.Login(EntId, password));
            // A password set by the reset counts as the default and must be changed.
            Assert.True((bool)LoginStandIn.Get(LoginStandIn.UserData, "IsDefaultPwd"));
        }

        // an old-version account is sent to the migration page, and logs in once migrated
        [Fact]
        public void OldAccountLogsInOnceMigrated()
        {
            BusinessServer server = LoginStandIn.NewServer();
            LoginStandIn.Use(server);
            // Answering the migration dialog with No makes Login return the not-migrated failure
            // text.
            LoginStandIn.Answer<FormMigration>(delegate(FormMigration dialog) { dialog.DialogResult = DialogResult.No; });

            Assert.Equal("数据尚未迁移，请迁移后重新登录", LoginStandIn.Login("02088880200", "123456"));
            // the page ControllerForMigration.Navigation opens in the browser
            using (WebClient browser = new WebClient())
                browser.DownloadString("http://127.0.0.1:" + server.Port + "/sdm/selfMigration.action?entId=02088880200&ln=admin&migrationCode="
                    + ControllerForMigration.Instance.ResultForMigration.VerifyCode);

            // After the migration page has been opened, the same account logs in.
            Assert.Null(LoginStandIn.Login("02088880200", "123456"));
        }

        // a changed password is the one that works next, and no longer counts as the default
        [Fact]
        public void ChangedPasswordIsTheOneThatWorksNext()
        {
            BusinessServer server = LoginStandIn.NewServer();
            LoginStandIn.Use(server);
            Assert.Null(LoginStandIn.Login(EntId, "123456"));
            // The update URL is fixed when the controller is built, so it is pointed at this
            // test's server.
            LoginStandIn.SetField(ControllerForModifyPassword.Instance, "URL_PASSWORD_UPDATE", server.AppNodeUrl + "updatePassword.action");

            Assert.True(ControllerForModifyPassword.Instance.ModifyPassword(EntId, "admin", "123456", "admin", "abc12345", string.Empty));

            Assert.Equal("00", ControllerForModifyPassword.Instance.ResultForModifyPassword.ReturnCode);
            // The old password is refused and the new one works.
            Assert.Equal("用户密码不正确.", LoginStandIn.Login(EntId, "123456"));
            Assert.Null(LoginStandIn.Login(EntId, "abc12345"));
            Assert.False((bool)LoginStandIn.Get(LoginStandIn.UserData, "IsDefaultPwd"));
        }

        /// <summary>
        /// A plain HTTP proxy on loopback: it notes each request line and hands the request to the
        /// stand-in, whatever host the request names.
        /// </summary>
        private static int StartProxy(int targetPort, List<string> requests)
        {
            // Port 0 lets the system choose a free loopback port, returned at the end.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A background thread, so it does not keep the test process alive after the tests end.
            new Thread(delegate()
            {
                // Serves one connection at a time, each with one request, until the process ends.
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        StringBuilder head = new StringBuilder();
                        // Reads the header one byte at a time until the blank line, taking each
                        // byte as a character.
                        while (!head.ToString().EndsWith("\r\n\r\n"))
                            head.Append((char)stream.ReadByte());
                        string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        lock (requests)
                            requests.Add(lines[0]);
                        // The body length comes from Content-Length, which the forwarded requests
                        // here carry.
                        byte[] body = new byte[int.Parse(Regex.Match(head.ToString(), @"Content-Length: (\d+)", RegexOptions.IgnoreCase).Groups[1].Value)];
                        // Read can return fewer bytes than asked for, so it loops until the body
                        // is full.
                        for (int read = 0; read < body.Length; )
                            read += stream.Read(body, read, body.Length - read);
                        HttpWebRequest forward = (HttpWebRequest)WebRequest.Create(Regex.Replace(lines[0].Split(' ')[1], "^http://[^/]+", "http://127.0.0.1:" + targetPort));
                        forward.Method = "POST";
                        forward.Proxy = null;
                        forward.ContentType = "application/x-www-form-urlencoded";
                        using (Stream s = forward.GetRequestStream())
                            s.Write(body, 0, body.Length);
                        byte[] answer;
                        using (WebResponse response = forward.GetResponse())
                        using (MemoryStream copy = new MemoryStream())
                        {
                            // The whole answer is buffered so its length can go into
                            // Content-Length.
                            response.GetResponseStream().CopyTo(copy);
                            answer = copy.ToArray();
                        }
                        // Connection: close matches the socket being closed when the using block
                        // ends.
                        byte[] status = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n");
                        stream.Write(status, 0, status.Length);
                        stream.Write(answer, 0, answer.Length);
                    }
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }
    }
}
