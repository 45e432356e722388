/*
 * Polls a web service for delivery reports of sent SMS messages and records the results in a local
 * database. Run loops forever, calling RunTask and then waiting taskInterval seconds in 10 ms
 * steps. While offline, RunTask backs the interval off by 10 seconds per round up to 600. Once
 * online it resets the interval to 60, checks the report URL, and getSmsReport posts each pending
 * message ID through callGetSmsReport and stores every final status. One shared instance is
 * obtained through Instance.
 */
namespace NSuite.SmsManage
{
    using ElraTra.NSuite.Common.Global;
    using CommonLogger;
    using DataSynchronise.Synchronizer;
    using NSuite.Login;
    using SMSApplication.SmsManager;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Threading;
    using System.Windows.Forms;

    internal class SmsReportTask : TaskThread
    {
        /// <summary>
        /// A report reply that begins with "1" means delivered and one that begins with "0" means
        /// failed.
        /// </summary>
        public const string SMSREPORT_FAILED = "0";
        public const string SMSREPORT_SUCCESS = "1";
        private static SmsReportTask m_Instance;
        private int reqTimeOut;
        private string smsReportPath;
        private string smsReportServerAddress;
        private string smsReportUrl;
        private int minInterval;
        private int maxInterval;
        /// <summary>
        /// Seconds between polling rounds. RunTask sets it before every wait, so its zero start
        /// value never sets a wait.
        /// </summary>
        private int taskInterval;

        public event InfoEventHandler SmsStatusReportArrived;

        private SmsReportTask()
        {
            this.smsReportServerAddress = "";
            // The 10000 is passed as the request timeout to HttpHelper; the round interval ranges
            // from 60 to 600 seconds.
            this.reqTimeOut = 0x2710;
            this.minInterval = 0x3c;
            this.maxInterval = 600;
            this.smsReportUrl = string.Empty;
            this.smsReportPath = "getSmsStatus.do";
        }

        private void OnSmsStatusReportArrived(InfoEventArgs e)
        {
            if (this.SmsStatusReportArrived != null)
            {
                CommonLogger.Logger.DEBUG(base.GetType().Name, "事件-状态报告".PadRight(30), "状态报告到达", string.Empty);
                this.SmsStatusReportArrived(e);
            }
        }

        public SmsStatus callGetSmsReport(string msgID)
        {
            CommonLogger.Logger.DEBUG(base.GetType().Name, "callGetSmsReport".PadRight(30), "调用获取短信状态报告接口", msgID);
            // Sent stands for "no final result yet". It is returned when the request fails, the
            // reply is empty or begins with anything else, or an exception is caught.
            SmsStatus sent = SmsStatus.Sent;
            try
            {
                // The URL is rebuilt from configuration on every call, so a changed help-desk path
                // is picked up without a restart.
                this.smsReportUrl = ConfigManager.Instance.HelpDeskPath;
                this.smsReportUrl = this.smsReportUrl + this.smsReportPath;
                bool result = false;
                string stringResult = string.Empty;
                NameValueCollection parameters = new NameValueCollection(1);
                parameters.Add("uuid", msgID);
                // The proxy is used only when it is enabled and both its IP and its port pass
                // validation; otherwise the request goes out directly.
                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    result = HttpHelper.SendHttpRequest_POST(this.smsReportUrl, parameters, this.reqTimeOut, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref stringResult);
                    CommonLogger.Logger.DEBUG(base.GetType().Name, "callGetSmsReport".PadRight(30), "使用代理，请求状态报告, 地址 " + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort + ";", string.Empty);
                }
                else
                {
                    CommonLogger.Logger.DEBUG(base.GetType().Name, "CallCommit".PadRight(30), "请求状态报告, 地址 " + this.smsReportUrl + ";", msgID);
                    result = HttpHelper.SendHttpRequest_POST(this.smsReportUrl, parameters, this.reqTimeOut, ref stringResult);
                }
                if (result)
                {
                    if (string.IsNullOrEmpty(stringResult))
                    {
                        return sent;
                    }
                    if (stringResult.StartsWith("1"))
                    {
                        sent = SmsStatus.Succeed;
                    }
                    else if (stringResult.StartsWith("0"))
                    {
                        sent = SmsStatus.Failed;
                    }
                    CommonLogger.Logger.DEBUG(base.GetType().Name, new object[] { "callGetSmsReport".PadRight(30), msgID + "收到返回的状态" + stringResult, sent });
                }
            }
            catch (Exception exception)
            {
                CommonLogger.Logger.ERROR(base.GetType().Name, "callGetSmsReport".PadRight(30), exception.Message, exception.StackTrace);
            }
            return sent;
        }

        public static int GetSmsStatusReturnCode(int returnCode)
        {
            // Shifts a status code into the 2000 range; a code of 3, for example, gives 2003.
            return (0x7d0 + returnCode);
        }

        private void getSmsReport()
        {
            // Locking on the instance keeps two rounds from working through the same pending list
            // at once.
            lock (this)
            {
                try
                {
                    List<string> needReportSmsIDs = DAOForSQLServerCE.Instance.GetNeedReportSmsIDs();
                    // A null list means there is nothing to report on this round.
                    if (needReportSmsIDs != null)
                    {
                        SmsStatus sent = SmsStatus.Sent;
                        int status = 0;
                        foreach (string str in needReportSmsIDs)
                        {
                            sent = this.callGetSmsReport(str);
                            if (sent == SmsStatus.Succeed)
                            {
                                status = 2;
                            }
                            else if (sent == SmsStatus.Failed)
                            {
                                status = 3;
                            }
                            // Messages still in Sent are not written, so they stay pending and are
                            // asked about again next round. Delivered messages are stored with
                            // status 2 and failed ones with 3.
                            if (sent != SmsStatus.Sent)
                            {
                                int returnCode = Convert.ToInt32(sent);
                                returnCode = GetSmsStatusReturnCode(returnCode);
                                DAOForSQLServerCE.Instance.SetSmsStatus(str, status, returnCode);
                                // Yields the thread and pumps pending window messages between
                                // database writes.
                                Thread.Sleep(0);
                                Application.DoEvents();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    CommonLogger.Logger.ERROR(base.GetType().Name, "getSmsReport".PadRight(30), "获取短信状态报告时出错", string.Empty);
                }
            }
        }

        public override void Run()
        {
            CommonLogger.Logger.INFO(base.GetType().Name, "Run".PadRight(30), "收取短信状态报告", string.Empty);
            while (true)
            {
                this.RunTask();
                // taskInterval times 100 sleeps of 10 ms comes to about taskInterval seconds; 60
                // gives 6000 passes, roughly one minute.
                for (int i = 0; i < (this.taskInterval * 100); i++)
                {
                    Thread.Sleep(10);
                    // Under Mono a worker thread pumping the shared X connection takes events the
                    // UI thread waits for, and the window hangs; this thread owns no window.
                    if (Type.GetType("Mono.Runtime") == null)
                        Application.DoEvents();
                }
            }
        }

        public override void RunTask()
        {
            // While offline, each round adds 10 seconds to the wait; from 60 it takes 54 rounds to
            // reach 600, after which the else branch holds it there.
            if (LoginService.Instance.OnlineStatus != OnlineStatus.Online)
            {
                if (this.taskInterval < this.maxInterval)
                {
                    this.taskInterval += 10;
                    CommonLogger.Logger.INFO(base.GetType().Name, "RunTask".PadRight(30), "脱机状态，不收取状态报告", "周期为:" + this.taskInterval);
                }
                else
                {
                    this.taskInterval = this.maxInterval;
                    CommonLogger.Logger.INFO(base.GetType().Name, "RunTask".PadRight(30), "脱机状态，不收取状态报告", "周期为:" + this.taskInterval);
                }
                return;
            }
            else
            {
                this.taskInterval = this.minInterval;
                this.smsReportUrl = ConfigManager.Instance.HelpDeskPath;
                this.smsReportUrl = this.smsReportUrl + this.smsReportPath;
                try
                {
                    // The Uri constructor serves only to validate the address. A malformed URL
                    // skips the round, and the interval has already been reset to 60.
                    Uri uri = new Uri(this.smsReportUrl);
                }
                catch
                {
                    CommonLogger.Logger.ERROR(base.GetType().Name, "RunTask".PadRight(30), "短信状态报告请求地址错误" + this.smsReportUrl, string.Empty);
                    return;
                }
            }
            this.getSmsReport();
        }

        public static SmsReportTask Instance
        {
            get
            {
                // Double-checked locking builds the single instance once, even when several
                // threads ask for it at the same time.
                if (m_Instance == null)
                {
                    lock (typeof(SmsReportTask))
                    {
                        if (m_Instance == null)
                        {
                            m_Instance = new SmsReportTask();
                        }
                    }
                }
                return m_Instance;
            }
        }
    }
}
