/*
 * Runs a background loop that POSTs to the configured heartbeat URL, reads the reply, and changes
 * the polling interval, the shared counters and the subscribed handlers to match. Run reads the
 * minimum and maximum interval from ConfigManager, then repeats forever: RunTask, then a wait of
 * about heartBeatInterval seconds. RunTask rebuilds and checks the URL, and calls DoHeartBeat,
 * which goes through the configured proxy when one is valid. It then treats the reply as "00"
 * success, "11" invalid user, "-1" server error, or anything else (an empty reply included) as
 * unreachable. Most outcomes raise one of seven events, chosen by whether LoginService reports the
 * client online. The static FailCount and SuccessCount and the instance flag IsLastHeartBeatValid
 * carry state from one beat to the next; the single instance comes from Instance.
 */
using System;
using System.Collections.Specialized;
using ElraTra.NSuite.Common.Global;
using System.Threading;
using NSuite;

namespace DataSynchronise.Synchronizer
{
    /// <summary>
    /// Carries a relogin flag and the success and fail counts; the three-argument constructor
    /// copies its arguments into the fields unchanged.
    /// </summary>
    public class HeartBeatEventArgs : EventArgs
    {
        public bool allowRelogin=false;
        public int s_Count =0;
        public int f_Count =0;
        public HeartBeatEventArgs()
        {
         
        }
        public HeartBeatEventArgs(bool param,int s,int f)
        {
            this.allowRelogin = param;
            this.s_Count = s;
            this.f_Count = f;
        }
    }
    public class HeartBeat : TaskThread
    {    
        /// <summary>
        /// 心跳返回成功
        /// </summary>
        public const string HEART_BEAT_SUCCESS = "00";

        /// <summary>
        /// 心跳返回失败
        /// </summary>
        public const string HEART_BEAT_FAIL = "11";

        /// <summary>
        /// 心跳出错
        /// </summary>
        public const string HEART_BEAT_ERROR = "-1";
        /// <summary>
        /// Created on the first read of Instance and returned by every later read.
        /// </summary>
        private static HeartBeat m_Instance;

        //心跳失败数
        public static int FailCount = 0;
        //心跳成功数
        public static int SuccessCount = 0;
        //心跳最近一次是返回成功
        public bool IsLastHeartBeatValid = false;
        /// <summary>
        /// Private backing delegates: each public event below forwards add and remove to one of
        /// these, and the matching On... method invokes it.
        /// </summary>
        private event InfoEventHandler HeartBeatOnlineValidEvent;
        private event InfoEventHandler HeartBeatOnlineInvalidEvent;
        private event InfoEventHandler HeartBeatOnlineInvalidUpToCountEvent;
        private event InfoEventHandler HeartBeatOnlineTimeoutEvent;
        private event InfoEventHandler HeartBeatOffLineValidEvent;
        private event InfoEventHandler HeartBeatOfflineInvalidEvent;
        private event InfoEventHandler HeartBeatOfflineTimeoutEvent;
        
        //心跳请求路径        
        public string heartBeatUrl = string.Empty;
        //请求超时 5000ms
        private int reqTimeOut = 5000;
        //心跳周期 60s
        private int heartBeatInterval = 60;
        /// <summary>
        /// Seconds added to the interval after each unanswered beat. With the defaults (60 to 600),
        /// the interval goes 60, 70, …, 600 over 54 misses in a row and then stays at 600.
        /// </summary>
        private int intervalIncreament = 10;
        /// <summary>
        /// Defaults only; Run replaces both with configured values before the first request.
        /// </summary>
        private int minInterval = 60;
        private int maxInterval = 600;
        /// <summary>
        /// 单例的外部访问点
        /// </summary>
        public static HeartBeat Instance
        {
            get
            {
                if (null == m_Instance)
                {
                    m_Instance = new HeartBeat();
                }
                return HeartBeat.m_Instance;
            }
        }
        #region 事件定义
        /// <summary>
        /// Subscribers are stored in the private delegates declared above; removing a handler that
        /// was never added has no effect.
        /// </summary>
        public event InfoEventHandler HeartBeatOnlineValid
        {
            add { this.HeartBeatOnlineValidEvent += value; }
            remove { this.HeartBeatOnlineValidEvent -= value; }
        }
        public event InfoEventHandler HeartBeatOnlineInvalid
        {
            add { this.HeartBeatOnlineInvalidEvent += value; }
            remove { this.HeartBeatOnlineInvalidEvent -= value; }
        }
        public event InfoEventHandler HeartBeatOnlineInvalidUpToCount
        {
            add { this.HeartBeatOnlineInvalidUpToCountEvent += value; }
            remove { this.HeartBeatOnlineInvalidUpToCountEvent -= value; }
        }
        public event InfoEventHandler HeartBeatOnlineTimeout
        {
            add { this.HeartBeatOnlineTimeoutEvent += value; }
            remove { this.HeartBeatOnlineTimeoutEvent -= value; }
        }
        public event InfoEventHandler HeartBeatOffLineValid
        {
            add { this.HeartBeatOffLineValidEvent += value; }
            remove { this.HeartBeatOffLineValidEvent -= value; }
        }
        public event InfoEventHandler HeartBeatOfflineInvalid
        {
            add { this.HeartBeatOfflineInvalidEvent += value; }
            remove { this.HeartBeatOfflineInvalidEvent -= value; }
        }

        public event InfoEventHandler HeartBeatOfflineTimeout
        {
            add { this.HeartBeatOfflineTimeoutEvent += value; }
            remove { this.HeartBeatOfflineTimeoutEvent -= value; }
        }

        /// <summary>
        /// 触发“在线状态下心跳返回合法用户”事件
        /// </summary>
        /// <param name="e"></param>
        private void OnHeartBeatOnlineValid(InfoEventArgs e)
        {
            // The event is raised, and the debug line written, only when at least one handler is
            // subscribed; with none, the outcome is dropped without a trace in the log.
            if (null != HeartBeatOnlineValidEvent)
            {
                HeartBeatOnlineValidEvent(e);
                // PadRight(30) pads the second log column to a fixed width so entries line up.
                CommonLogger.Logger.DEBUG(GetType().Name,"事件-心跳".PadRight(30), "在线状态下心跳返回用户合法","");
            }
        }

        /// <summary>
        /// 触发“在线状态下心跳返回非法用户”事件
        /// </summary>
        /// <param name="e"></param>
        private void OnHeartBeatOnlineInvalid(InfoEventArgs e)
        {
            if (null != HeartBeatOnlineInvalidEvent)
            {
                HeartBeatOnlineInvalidEvent(e);
                CommonLogger.Logger.DEBUG(GetType().Name, "事件-心跳".PadRight(30), "在线状态下心跳返回用户非法", "");
            }
        }

        /// <summary>
        /// 触发“在线状态下心跳返回非法用户达到重试上限”事件
        /// </summary>
        /// <param name="e"></param>
        private void OnHeartBeatOnlineInvalidUpToCount(InfoEventArgs e)
        {
            if (null != HeartBeatOnlineInvalidUpToCountEvent)
            {
                HeartBeatOnlineInvalidUpToCountEvent(e);
                CommonLogger.Logger.DEBUG(GetType().Name, "事件-心跳".PadRight(30), "在线状态下心跳返回用户非法", "到达重试上限");
            }
        }

        /// <summary>
        /// 触发“在线状态下心跳超时”事件
        /// </summary>
        /// <param name="e"></param>
        private void OnHeartBeatOnlineTimeout(InfoEventArgs e)
        {
            if (null != HeartBeatOnlineTimeoutEvent)
            {
                HeartBeatOnlineTimeoutEvent(e);
                CommonLogger.Logger.DEBUG(GetType().Name, "事件-心跳".PadRight(30), "在线状态下心跳超时", "");
            }
        }

        /// <summary>
        /// 触发“离线状态下心跳返回合法用户”事件
        /// </summary>
        /// <param name="e"></param>
        private void OnHeartBeatOffLineValid(InfoEventArgs e)
        {
            if (null != HeartBeatOffLineValidEvent)
            {
                HeartBeatOffLineValidEvent(e);
                CommonLogger.Logger.DEBUG(GetType().Name, "事件-心跳".PadRight(30), "离线状态下心跳返回用户合法", "");
            }
        }

        /// <summary>
        /// 触发“离线状态下心跳返回非法用户”事件
        /// </summary>
        /// <param name="e"></param>
        private void OnHeartBeatOfflineInvalid(InfoEventArgs e)
        {
            if (null != HeartBeatOfflineInvalidEvent)
            {
                HeartBeatOfflineInvalidEvent(e);
                CommonLogger.Logger.DEBUG(GetType().Name, "事件-心跳".PadRight(30), "离线状态下心跳返回用户非法", "");
            }
        }

        /// <summary>
        /// 触发“离线状态下心跳超时”事件
        /// </summary>
        /// <param name="e"></param>
        private void OnHeartBeatOfflineTimeout(InfoEventArgs e)
        {
            if (null != HeartBeatOfflineTimeoutEvent)
            {
                HeartBeatOfflineTimeoutEvent(e);
                CommonLogger.Logger.DEBUG(GetType().Name, "事件-心跳".PadRight(30), "离线状态下心跳超时", "");
            }
        }
        #endregion
        /// <summary>
        /// Private, so the only way to get an instance is the Instance property.
        /// </summary>
        private HeartBeat()
        {       
        } 
        /// <summary>
        /// Never returns; the thread stays in this loop for its whole life.
        /// </summary>
        public override void Run()
        {
            CommonLogger.Logger.InfoLog(GetType().Name, "Run".PadRight(30), "启动心跳线程", string.Empty);
            minInterval = NSuite.ConfigManager.Instance.MinHeartbeatInterval;
            maxInterval = NSuite.ConfigManager.Instance.MaxHeartbeatInterval;
            // Polling starts at the configured minimum. RunTask later resets the interval to the
            // minimum after any answered reply and raises it after a miss.
            heartBeatInterval = this.minInterval;
            while (true)
            {
                RunTask();
                // Each pass sleeps 10 ms, so heartBeatInterval * 100 passes is about
                // heartBeatInterval seconds (60 → 6000 passes ≈ 60 s), plus any time spent in
                // DoEvents. Only RunTask on this same thread changes the interval, so it stays
                // fixed during a wait.
                for (int i = 0; i < heartBeatInterval * 100; i++)
                {                   
                    Thread.Sleep(10);
                    // Under Mono a worker thread pumping the shared X connection takes events the
                    // UI thread waits for, and the window hangs; this thread owns no window.
                    if (Type.GetType("Mono.Runtime") == null)
                        System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        public override void RunTask()
        { 
            // Rebuilt from configuration on every beat, so a changed help-desk or heartbeat path
            // is used on the next beat. The two parts are joined by plain concatenation.
            heartBeatUrl = NSuite.ConfigManager.Instance.HelpDeskPath;
            heartBeatUrl += NSuite.ConfigManager.Instance.HeartbeatPath;

            Uri heartBeatHost;
            try
            {
                // The Uri is only a format check. A malformed URL is logged and the beat ends
                // without a request: no event, no counter change, and the interval keeps its
                // current value.
                heartBeatHost = new Uri(this.heartBeatUrl);//判断请求URL正确性。
            }
            catch
            {
                Console.WriteLine("心跳路径错误" + heartBeatUrl);
                CommonLogger.Logger.ERROR(GetType().Name, "RunTask".PadRight(30), "心跳路径错误" + this.heartBeatUrl, string.Empty);
                return;
            }
            // Gets the raw reply text. The branches below compare it exactly, so a reply such as
            // "00 " with extra whitespace is handled as unreachable.
            string retStr = DoHeartBeat();
            
            //表示服务器有返回信息
            if (!string.IsNullOrEmpty(retStr) && retStr.Equals(HEART_BEAT_SUCCESS))//请求成功
            {
                // Any answered reply (success, invalid or error) puts polling back on the fast
                // minimum interval.
                heartBeatInterval = minInterval;
                IsLastHeartBeatValid = true;
                Console.WriteLine("心跳成功");                
                SuccessCount++;
                CommonLogger.Logger.INFO(GetType().Name, "RunTask".PadRight(30), "心跳成功,合法用户", "连续成功数:" + SuccessCount);
                // FailCount is cleared only after two successes in a row. Example: success,
                // invalid (FailCount 1), success (SuccessCount 1, FailCount still 1), invalid (2),
                // success, invalid (3) gives the up-to-count event even though successes came in
                // between.
                if (SuccessCount > 1)
                {
                    FailCount = 0;
                }             
                // Online status is read at the moment the reply arrives and decides which of the
                // two "valid" events fires.
                if(NSuite.Login.LoginService.Instance.OnlineStatus==NSuite.Login.OnlineStatus.Online)
                {
                    InfoEventArgs arg = new InfoEventArgs("");
                    OnHeartBeatOnlineValid(arg);
                }
                else
                {
                    InfoEventArgs arg = new InfoEventArgs("");
                    OnHeartBeatOffLineValid(arg);
                }
            }
            else if (!string.IsNullOrEmpty(retStr) && retStr.Equals(HEART_BEAT_FAIL))
            {
                // "11" means the server answered but reports the user as not logged in; the
                // consecutive success count restarts.
                heartBeatInterval = minInterval;
                Console.WriteLine("用户未登录");
                CommonLogger.Logger.INFO(GetType().Name, "RunTask".PadRight(30), "心跳成功,非法用户", string.Empty);
                SuccessCount = 0;
                if (NSuite.Login.LoginService.Instance.OnlineStatus == NSuite.Login.OnlineStatus.Online)
                {
                    // Because of this guard, FailCount only grows on a change from valid to
                    // invalid; a run of "11" replies counts once.
                    if (IsLastHeartBeatValid) OnHeartBeatFail();//当上次的心跳是有效的时候才会当前无效才触发，不然会导致重新登录两次
                }
                else
                {
                    InfoEventArgs arg = new InfoEventArgs("");
                    OnHeartBeatOfflineInvalid(arg);
                }
                // Cleared after the check above, so the next "11" in a row does not call
                // OnHeartBeatFail again.
                this.IsLastHeartBeatValid = false;
            }
            else if (!string.IsNullOrEmpty(retStr) && retStr.Equals(HEART_BEAT_ERROR))
            {
                // "-1" raises no event. It only resets the interval, the valid flag and the
                // success count.
                heartBeatInterval = minInterval;
                IsLastHeartBeatValid = false;
                CommonLogger.Logger.INFO(GetType().Name, "RunTask".PadRight(30), "心跳错误,服务器内部错误", string.Empty);
                Console.WriteLine("服务器内部错误");
                SuccessCount = 0;
            }
            else
            {
                // Unreachable or unrecognised reply: back off by one step. Once the interval
                // reaches maxInterval it is held there.
                if (heartBeatInterval < maxInterval)
                {
                    heartBeatInterval += intervalIncreament;
                }
                else
                {
                    heartBeatInterval = this.maxInterval;
                }
                IsLastHeartBeatValid = false;
                SuccessCount = 0;
                CommonLogger.Logger.INFO(GetType().Name, "RunTask".PadRight(30), "心跳失败,可能因为无法访问服务", string.Empty);
                Console.WriteLine("心跳失败");
                // The timeout event is chosen by the current online status, the same way as in the
                // success branch.
                if (NSuite.Login.LoginService.Instance.OnlineStatus == NSuite.Login.OnlineStatus.Online)
                {
                    InfoEventArgs arg = new InfoEventArgs("");
                    OnHeartBeatOnlineTimeout(arg);
                }
                else
                {
                    InfoEventArgs arg = new InfoEventArgs("");
                    OnHeartBeatOfflineTimeout(arg);
                }
            }
        }   
        //发起请求
        private string DoHeartBeat()
        {
            // Locks on the instance so that requests do not overlap if DoHeartBeat is entered from
            // more than one thread; in this file only RunTask calls it.
            lock (this)
            {    
                string resultXml = string.Empty;//结果

                // Empty form collection: the POST sends no parameters, only the URL.
                NameValueCollection NameValueCollection = new NameValueCollection(0);                
                //是否执行成功
                bool res = false;

                // The proxy is used only when it is enabled and its IP and port both pass
                // validation; in every other case the request goes direct.
                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))//使用代理
                {
                    
                    Console.WriteLine("发起心跳, 心跳地址 " + ProxyConfiguration.Instance.ProxyIP +":"+ProxyConfiguration.Instance.ProxyPort + "; 周期:" + heartBeatInterval);
                    CommonLogger.Logger.DEBUG(this.GetType().Name, "DoHeartBeat".PadRight(30), "使用代理，发起心跳, 心跳地址 " + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort + "; 周期:" + heartBeatInterval, string.Empty);
                    res = HttpHelper.SendHttpRequest_POST(this.heartBeatUrl, NameValueCollection, this.reqTimeOut, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref resultXml);//代理处理
                }
                else
                {
                    Console.WriteLine("发起心跳, 心跳地址 " + this.heartBeatUrl + "; 周期:" + heartBeatInterval);
                    CommonLogger.Logger.DEBUG(this.GetType().Name, "DoHeartBeat".PadRight(30), "发起心跳, 心跳地址 " + this.heartBeatUrl + "; 周期:" + heartBeatInterval, string.Empty);
                    res = HttpHelper.SendHttpRequest_POST(this.heartBeatUrl, NameValueCollection, reqTimeOut, ref resultXml);
                }
                // res only controls the log lines. The string returned is whatever
                // SendHttpRequest_POST left in resultXml, starting from empty, whether or not the
                // call succeeded.
                if (res)
                {
                    CommonLogger.Logger.DEBUG(this.GetType().Name, "DoHeartBeat".PadRight(30), "心跳返回值" + resultXml, string.Empty);        
                    Console.WriteLine("心跳返回值 " + resultXml);
                }                
                return resultXml;
            }
        }
        /// <summary>
        /// Raises the invalid event on the first and second counted failures, and the up-to-count
        /// event from the third on, until two successes in a row reset FailCount.
        /// </summary>
        private void OnHeartBeatFail()
        {
            FailCount++;
            //当心跳无效的时候触发事件            
            
            InfoEventArgs arg = new InfoEventArgs("");
            if (FailCount > 2)//当心跳无效超过3次的时候做后续处理
            {
                OnHeartBeatOnlineInvalidUpToCount(arg);
            }
            else
            {
                OnHeartBeatOnlineInvalid(arg);
            }
        } 
    }
}
