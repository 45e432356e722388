/*
 * Keeps one client connection to a push server that logs an agent terminal in and then receives
 * call signalling for it. Init stores the identity and server address, and RegisterToServer
 * connects, sends a login, and reads the reply synchronously. After a successful login, a
 * background receive thread reads length-prefixed messages, acknowledges each call request, and
 * queues subscriber events onto a single notify thread so they run in arrival order. A timer sends
 * a heartbeat every 8 seconds. A failed heartbeat or read starts an asynchronous reconnect loop
 * that keeps registering until it succeeds, is stopped, or authentication fails.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using com.ElraTra.pushserver.protocol;
using System.IO;
using CommonLogger;

namespace ElraTra.PushClient
{
    /// <summary>
    /// 客户端发送channel请求结果处理回调函数
    /// </summary>
    /// <param name="result">channel请求是否被处理, true：已处理；false：未处理</param>
    /// <param name="info">当result为false时，该值为错误消息</param>
    /// <param name="error">当result为false时，该值为异常，当info为空时，表示该值为空</param>
    public delegate void CallBackResult(bool result, string info, Exception error);

    /// <summary>
    /// 消息处理通知回调
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="msg"></param>
    public delegate void NotifyHandler<T>(T msg);

    /// <summary>
    /// 委托定义
    /// </summary>
    delegate void NoArgsHandler();

    /// <summary>
    /// class of PushClient
    /// </summary>
    public class PushClient : TcpConnection
    {
        #region instance
        /// <summary>
        /// The one shared instance, created lazily by Instance. Its fields are touched by the
        /// caller's thread, the receive thread, the heartbeat timer thread, the notify thread and
        /// thread-pool reconnect work.
        /// </summary>
        private static PushClient instance;
        #endregion

        #region Const values
        /// <summary>
        /// 当前版本号
        /// </summary>
        private const uint ConnectionVersion = 0x00000100;

        /// <summary>
        /// 网络超时，单位：ms
        /// </summary>
        private const int TimeOutValue = 10000;

        /// <summary>
        /// 接收的最大包长度
        /// </summary>
        private const int MaxReceiveLen = 5 * 1024 * 1024;

        /// <summary>
        /// 心跳包时间间隔(单位：ms)
        /// </summary>
        private const int ActiveInterval = 8000;

        /// <summary>
        /// 初始重连时间
        /// </summary>
        private const int ReconnectIntervalInitialTime = 10000;
        #endregion

        #region Events
        /// <summary>
        /// 认证失败事件
        /// </summary>
        public event NotifyHandler<string> AuthenticateFailed_AutoConnectionEvent;

        /// <summary>
        /// 强制退出事件
        /// </summary>
        public event NotifyHandler<ForceLogoutRequestMessage> ForceLogoutEvent;

        /// <summary>
        /// 振铃通知回调
        /// </summary>
        public event NotifyHandler<RingRequestMessage> RingingEvent;

        /// <summary>
        /// 应答呼叫事件
        /// </summary>
        public event NotifyHandler<AnswerRequestMessage> AnswerCallEvent;

        /// <summary>
        /// 释放呼叫事件
        /// </summary>
        public event NotifyHandler<ReleaseRequestMessage> FinishCallEvent;

        /// <summary>
        /// 建立呼叫事件
        /// </summary>
        public event NotifyHandler<SetupRequestMessage> SetupReqEvent;
        #endregion

        #region Private values
        /// <summary>
        /// 接受消息线程
        /// </summary>
        private Thread receiveThread;

        /// <summary>
        /// 企业识别码
        /// </summary>
        private string entID;

        /// <summary>
        /// 用户ID
        /// </summary>
        private ulong userID;

        /// <summary>
        /// 通话终端手机号
        /// </summary>
        private string phoneNumber;

        /// <summary>
        /// 是否正在连接中
        /// </summary>
        private bool _isConnecting;

        /// <summary>
        /// 连接锁
        /// </summary>
        private object syncConnectLock;

        /// <summary>
        /// 表示连接或重连已停止处理
        /// </summary>
        private bool isStop;

        /// <summary>
        /// 心跳定时器
        /// </summary>
        private Timer activeTimer;

        /// <summary>
        /// 通知队列
        /// </summary>
        private NotifyQueue notifier;

        /// <summary>
        /// 重连间隔时间
        /// </summary>
        private int reconnectIntervalTime;
        #endregion

        /// <summary>
        /// When true, the phone number in login and setup requests is sent as entID, a dash, then
        /// the number. Only the six-argument Init sets it.
        /// </summary>
        private bool m_SwitchBoard = false;

        /// <summary>
        /// Private so that Instance is the only way to get a client. Creating a NotifyQueue here
        /// starts its worker thread at once, before any connection exists.
        /// </summary>
        private PushClient()
        {
            _isConnecting = false;
            syncConnectLock = new object();
            isStop = false;
            notifier = new NotifyQueue();
            // This Timer constructor gives no due time, so no heartbeat fires until
            // RegisterToServer arms it after a successful login. DisConnect disarms it again.
            activeTimer = new Timer(SendActiveMsg);
            reconnectIntervalTime = ReconnectIntervalInitialTime;
        }

        /// <summary>
        /// instance
        /// </summary>
        public static PushClient Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each building one.
                if (instance == null)
                {
                    lock (typeof(PushClient))
                    {
                        if (instance == null)
                            instance = new PushClient();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// 初始化PushServer地址
        /// </summary>
        /// <param name="ip">PushServer域名或IP</param>
        /// <param name="port">Push Server Port</param>
        /// <param name="entID">企业识别号</param>
        /// <param name="userID">坐席成员ID</param>
        /// <param name="registerPhoneNumber">注册电话</param>
        public void Init(string ip, int port, string entID, ulong userID, string registerPhoneNumber)
        {
            // This overload does not touch m_SwitchBoard, so a value set by an earlier switchboard
            // Init on the shared instance stays in force.
            this.entID = entID;
            this.userID = userID;
            this.phoneNumber = registerPhoneNumber;
            Init(ip, port, TimeOutValue);
        }

        /// <summary>
        /// 交换机初始化
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="entID"></param>
        /// <param name="phoneNumber"></param>
        /// <param name="userID"></param>
        /// <param name="IsSwitchBoard"></param>
        public void Init(string ip, int port, string entID, string phoneNumber, ulong userID, bool IsSwitchBoard)
        {
            this.entID = entID;
            this.userID = userID;
            this.phoneNumber = phoneNumber;
            Init(ip, port, TimeOutValue);
            // Assigned after the base Init call, so it only takes effect for the next
            // RegisterToServer.
            m_SwitchBoard = IsSwitchBoard;
        }

        /// <summary>
        /// 向服务器注册，若认证成功则开始接收消息
        /// </summary>
        /// <returns>0：成功；1：认证失败；999：其他原因失败</returns>
        public int RegisterToServer()
        {
            // A caller that arrives while another registration is running gets 0 at once without
            // waiting, which callers treat the same as success.
            lock (syncConnectLock)
            {
                if (_isConnecting)
                    return 0;

                _isConnecting = true;
            }

            try
            {
                // Closes any earlier socket, timer and receive thread before a new connect.
                // DisConnect also sets isStop to true, so it must be cleared straight after or the
                // reconnect loop and ASync_Reconnect would treat the client as stopped.
                DisConnect();

                isStop = false;

                Connect(TimeOutValue);

                LoginRequestMessage msg = new LoginRequestMessage
                {
                    entId = entID,
                    userId = userID
                };
                if (m_SwitchBoard)
                {
                    // With the sample values, entID "444" and number "33333" give "444-33333".
                    msg.phoneNumber = entID + "-" + phoneNumber;

                }
                else
                {
                    msg.phoneNumber = phoneNumber;

                }

                MessageDefine message = new MessageDefine
                                            {
                                                type = MessageType.LoginRequest,
                                                loginRequestMessage = msg,
                                                sequence = GetMsgSequence(),
                                                version = ConnectionVersion
                                            };

                // Each frame is a 4-byte length in network byte order followed by the serialized
                // MessageDefine.
                SendData(ProtocolMsgHelper.GetBytesWithNetworkOrderPrefixLenHeader(
                    message));

                byte[] lenBytes = null;
                // The login reply is read here, on the calling thread, before BeginToReceive
                // starts the receive thread. This means DealMsg never sees the LoginResponse.
                ReadData(4, TimeOutValue, out lenBytes);
                // BitConverter reads the bytes in machine order, and NetworkToHostOrder then
                // reinterprets them as big-endian. For example, the bytes 00 00 01 00 give a body
                // of 256 bytes.
                int len = (int)BitConverter.ToUInt32(lenBytes, 0);
                len = IPAddress.NetworkToHostOrder(len);

                // A prefix with the top bit set becomes negative after the cast. Both negative
                // lengths and anything over 5 MiB (5,242,880 bytes) are rejected before a buffer
                // is read.
                if (len < 0 || len > MaxReceiveLen)
                    throw new IOException("包体长度过大");

                byte[] buffer = null;
                ReadData(len, TimeOutValue, out buffer);

                MessageDefine ret = ProtocolMsgHelper.GetMessageDefineFromBuffer(buffer);

                // A reply of the wrong type or without a login body counts as a general failure,
                // not an authentication failure.
                if (ret.type != MessageType.LoginResponse
                    || ret.loginResponseMessage == null)
                    return 999;
                // The connection is left open on this path. ContinousConnectExceptAuthFailed is
                // what calls DisConnect when it sees the result 1.
                if (ret.loginResponseMessage.result != 0)//验证失败
                {
                    CommonLogger.Logger.ImportantLog(this.GetType().ToString(), "RegisterToServer", "认证失败，错误码=" + ret.loginResponseMessage.result, "");
                    return 1;
                }

                // These steps run only after a successful login. They start reading pushed
                // messages, fire the first heartbeat after 8000 ms and then every 8000 ms, and
                // reset the reconnect backoff to 10 s.
                BeginToReceive();
                activeTimer.Change(ActiveInterval, ActiveInterval);
                reconnectIntervalTime = ReconnectIntervalInitialTime;

                CommonLogger.Logger.DEBUG(this.GetType().ToString(), "RegisterToServer", "连接服务器成功".PadRight(30), "");
                return 0;
            }
            catch (Exception ex)
            {
                // Connect, send, read, bounds and parse failures all end up here and become 999.
                // The error is logged, not rethrown.
                LogError("RegisterToServer", ex);

                return 999;
            }
            finally
            {
                // The finally block clears the flag on every path, including the early returns for
                // 1 and 999, so a later registration is never locked out.
                lock (syncConnectLock)
                {
                    _isConnecting = false;
                }
            }
        }

        /// <summary>
        /// 向Server发送登出消息
        /// </summary>
        public void Logout()
        {
            try
            {
                // The logout carries only the plain phone number, even in switchboard mode.
                LogoutRequestMessage request = new LogoutRequestMessage();
                request.phoneNumber = phoneNumber;

                MessageDefine msg = new MessageDefine
                {
                    version = ConnectionVersion,
                    type = MessageType.LogoutRequest,
                    sequence = GetMsgSequence(),
                    logoutRequestMessage = request
                };
                SendData(ProtocolMsgHelper.GetBytesWithNetworkOrderPrefixLenHeader(
                    msg));
                // The client does not wait for a LogoutResponse, and DealMsg ignores that type
                // anyway. It only pauses half a second before closing.
                Thread.Sleep(500);
                
                // Because DisConnect sets isStop, no automatic reconnect follows a logout.
                DisConnect();
            }
            catch (Exception e)
            {
                LogError("Logout", e);
            }
            
        }

        /// <summary>
        /// 退出时关闭联接，停止活动定时器
        /// </summary>
        public void DisConnect()
        {
            try
            {
                // Set first so that a heartbeat or read failure caused by the close below makes
                // ASync_Reconnect return without reconnecting.
                isStop = true;
                // Disarms the heartbeat timer but does not dispose it, so a later RegisterToServer
                // can arm it again.
                activeTimer.Change(Timeout.Infinite, Timeout.Infinite);
                // The receive thread is aborted before the socket closes. It then ends through its
                // ThreadAbortException branch, which only logs and does not reconnect.
                StopReceive();
                Close();
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                LogError("CloseConnection", ex);
            }
        }

        /// <summary>
        /// 模拟来电事件
        /// </summary>
        public void SimulateACallIn(string phoneNumber)
        {
            // No network traffic is involved. The fake ring goes through the same notify queue as
            // real ones, so subscribers see it in order with pushed events.
            NoArgsHandler n = delegate()
            {
                try
                {
                    RingRequestMessage ring = new RingRequestMessage();
                    ring.phoneNumber = ring.callingNumber = phoneNumber;
                    // Uses call type 1, unlike the outgoing-call type 2 that StartDial sends.
                    ring.callType = 1;

                    if (RingingEvent != null)
                        RingingEvent(ring);

                }
                catch (Exception ex)
                {
                    LogError("DealRingRequest.RingingEvent", ex);
                }

            };
            notifier.Notify(n);
        }

        /// <summary>
        /// 发送外呼请求
        /// </summary>
        /// <param name="calledNumber">被叫号码</param>
        /// <param name="callingNumber">主叫号码</param>
        /// <param name="displayNumber">主叫用于显示的号码</param>
        /// <param name="callBackResult">已处理通知回调委托</param>
        public void StartDial(string calledNumber, string callingNumber, string displayNumber, CallBackResult callBackResult)
        {
            try
            {
                //发送建立请求
                SetupRequestMessage message = new SetupRequestMessage
                                                   {
                                                       callingNumber = callingNumber,
                                                       calledNumber = calledNumber,
                                                       callType = 2,//外呼
                                                       callerDisp = displayNumber
                                                   };
                // Uses the same prefix rule as the login in RegisterToServer, so a switchboard
                // dial names the terminal as entID, a dash, then the number.
                if (m_SwitchBoard)
                {
                    message.phoneNumber = entID + "-" + phoneNumber;
                }
                else
                {
                    message.phoneNumber = phoneNumber;
                }
                MessageDefine msg = new MessageDefine();
                msg.type = MessageType.SetupRequest;
                msg.version = ConnectionVersion;
                msg.sequence = GetMsgSequence();
                msg.setupRequestMessage = message;

                // Sent asynchronously; the callback reports the end of the write. Errors raised
                // while building or starting the send are logged here and reported through it too.
                SendDataAsync(ProtocolMsgHelper.GetBytesWithNetworkOrderPrefixLenHeader(msg), callBackResult);
            }
            catch (Exception ex)
            {
                LogError("StartDial", ex);
                // The callback may be null, as in Sample.Main. In that case a failure here is only
                // logged.
                if (callBackResult != null)
                    callBackResult(false, ex.Message, ex);
            }
        }

        /// <summary>
        /// 向服务器发送活动包，定时任务
        /// </summary>
        /// <param name="state"></param>
        private void SendActiveMsg(object state)
        {
            try
            {
                // The heartbeat body holds just the plain phone number. It runs on a timer thread
                // and uses the synchronous SendData.
                ActiveRequestMessage request = new ActiveRequestMessage
                                                   {
                                                       phoneNumber = phoneNumber
                                                   };

                MessageDefine msg = new MessageDefine
                                        {
                                            version = ConnectionVersion,
                                            type = MessageType.ActiveRequest,
                                            sequence = GetMsgSequence(),
                                            activeRequestMessage = request
                                        };
                SendData(ProtocolMsgHelper.GetBytesWithNetworkOrderPrefixLenHeader(
                    msg));
            }
            catch (Exception ex)
            {
                LogError("ActiveTimerCallBack", ex);

                // A failed heartbeat is taken to mean the connection is lost, and a reconnect
                // starts after 1 s unless the client has been stopped.
                ASync_Reconnect(1000);
            }
        }

        private void LogError(string method, Exception error)
        {
            // Logs the full exception text, including its stack trace, under this class name and
            // the given method label.
            CommonLogger.Logger.ERROR(this.GetType().ToString(), method, error.ToString().PadRight(30), "");
        }

        #region 消息处理
        /// <summary>
        /// 启动接收线程
        /// </summary>
        private void BeginToReceive()
        {
            // Aborts any earlier receive thread first, so at most one thread reads the socket at a
            // time.
            StopReceive();
            receiveThread = new Thread(ThreadFunc);
            // A background thread does not keep the process alive. This is why Sample.Main blocks
            // on an event instead.
            receiveThread.IsBackground = true;
            receiveThread.Start();
        }

        /// <summary>
        /// 结束接收线程
        /// </summary>
        public void StopReceive()
        {
            try
            {
                // Thread.Abort raises ThreadAbortException in the receive thread, which ThreadFunc
                // treats as a deliberate stop.
                if (receiveThread != null
                    && receiveThread.IsAlive)
                    receiveThread.Abort();
                receiveThread = null;
            }
            catch (Exception ex)
            {
                LogError("StopReceive", ex);
            }
        }

        /// <summary>
        /// 从连接中接收数据，解析，并分发
        /// </summary>
        private void ThreadFunc()
        {
            try
            {
                // The loop has no normal exit. It ends only through an exception from a read, a
                // parse or a frame-length check.
                while (true)
                {
                    DealMsg();
                }
            }
            catch (ThreadAbortException th)
            {
                // An abort comes from StopReceive, usually through DisConnect, so it is only
                // logged at debug level and triggers no reconnect.
                CommonLogger.Logger.DEBUG(this.GetType().ToString(), "ThreadFunc", th.ToString().PadRight(30), "");
            }
            catch (Exception ex)
            {
                LogError("ThreadFunc", ex);

                // Any other failure means the stream is unusable. A reconnect is scheduled after 2
                // s, and this thread then ends.
                ASync_Reconnect(2000);
            }
        }

        private void ASync_Reconnect(int waitTime)
        {
            // Returns at once after DisConnect or Logout, so an intended shutdown is never undone
            // by a reconnect.
            if (isStop)
                return;

            try
            {
                // The work runs on a thread-pool thread, not on the caller's thread. The
                // DisConnect inside it aborts the receive thread and stops the heartbeat timer, so
                // running it on the receive thread would abort that thread in the middle of its
                // own reconnect.
                NoArgsHandler toReconnect = delegate()
                {
                    if (waitTime > 0)
                        Thread.Sleep(waitTime);

                    DisConnect();

                    //恢复未连接前各状态
                    isStop = false;
                    ContinousConnectExceptAuthFailed();
                };

                // BeginInvoke queues the delegate to the thread pool. The completion callback
                // calls EndInvoke so that any exception from the reconnect is observed and logged.
                toReconnect.BeginInvoke(delegate(IAsyncResult ia)
                {
                    try
                    {
                        toReconnect.EndInvoke(ia);
                    }
                    catch (Exception ex)
                    {
                        LogError("ASync_Reconnect", ex);
                    }
                }, null);

            }
            catch (Exception ex)
            {
                LogError("ASync_Reconnect", ex);
            }
        }

        /// <summary>
        /// Keeps calling RegisterToServer until it returns 0, returns an authentication failure, or
        /// isStop is set by DisConnect or Logout on another thread.
        /// </summary>
        private void ContinousConnectExceptAuthFailed()
        {
            CommonLogger.Logger.DEBUG(this.GetType().ToString(), "ContinousConnectExceptAuthFailed", "Start", "");
            // Only the first failed attempt of a run is logged, so a long outage does not flood
            // the log.
            bool toWriteErrorLog = false;

            while (!isStop)
            {
                try
                {
                    // If another registration is already in progress, this returns 0 and ends the
                    // loop as if it had connected.
                    int result = RegisterToServer();

                    //成功
                    if (result == 0)
                    {
                        break;
                    }
                    else if (result == 999)
                    {
                        if (!toWriteErrorLog)
                            CommonLogger.Logger.ERROR(this.GetType().ToString(), "ContinousConnectExceptAuthFailed", "连接PushServer失败", "");

                        toWriteErrorLog = true;
                        // RegisterToServer turns its own exceptions into 999, so ordinary
                        // connection failures retry here at a fixed 10-second interval.
                        Thread.Sleep(10000);
                    }
                    else
                    {
                        // The authentication failure event is raised on a thread-pool thread, not
                        // through the notify queue, so it may run alongside queued call events.
                        NotifyHandler<string> handler = (info) =>
                            {
                                if (AuthenticateFailed_AutoConnectionEvent != null)
                                    AuthenticateFailed_AutoConnectionEvent(info);
                            };

                        handler.BeginInvoke("PushServer认证失败。错误码:" + result, delegate(IAsyncResult ia)
                        {
                            try
                            {
                                handler.EndInvoke(ia);
                            }
                            catch (Exception ex)
                            {
                                LogError("ContinousConnectExceptAuthFailed", ex);
                            }
                        }, null);

                        // Closes the connection left open by the failed login and sets isStop, so
                        // no heartbeat or reconnect continues after this.
                        DisConnect();
                        //退出连接
                        CommonLogger.Logger.ERROR(this.GetType().ToString(), "ContinousConnectExceptAuthFailed", "PushServer认证失败", "");
                        break;
                    }
                }
                catch (Exception ex)
                {
                    if (!toWriteErrorLog)
                        LogError("ContinousConnectExceptAuthFailed", ex);

                    toWriteErrorLog = true;
                    // Backoff for exceptions that escape RegisterToServer. The delay grows by a
                    // quarter each time, from 10000 to 12500, 15625, 19531 and so on, and is
                    // capped at 60000 ms. A successful login resets it.
                    Thread.Sleep(reconnectIntervalTime);
                    reconnectIntervalTime += reconnectIntervalTime / 4;
                    if (reconnectIntervalTime > 60000)
                        reconnectIntervalTime = 60000;
                }
            }
            CommonLogger.Logger.DEBUG(this.GetType().ToString(), "ContinousConnectExceptAuthFailed", "End", "");
        }

        /// <summary>
        /// 接收消息
        /// </summary>
        private MessageDefine ToReceiveMsg()
        {
            byte[] lenBytes = null;
            // Uses the same framing and size limit as the login reply, but with the ReadData
            // overload that takes no timeout argument.
            ReadData(4, out lenBytes);
            int len = (int)BitConverter.ToUInt32(lenBytes, 0);
            len = IPAddress.NetworkToHostOrder(len);

            if (len < 0 || len > MaxReceiveLen)
                throw new IOException("包体长度过大");

            byte[] buffer = null;
            ReadData(len, out buffer);
            return ProtocolMsgHelper.GetMessageDefineFromBuffer(buffer);
        }

        private void DealMsg()
        {
            // Reads one frame, which blocks until a message arrives, and then sends it to its
            // handler. Any exception propagates to ThreadFunc and leads to a reconnect.
            MessageDefine msg = ToReceiveMsg();
            CommonLogger.Logger.DEBUG(this.GetType().ToString(), "DealMsg", "收到消息类型=" + msg.type, "");

            switch (msg.type)
            {
                // Replies to the client's own logout and heartbeat need no action.
                case MessageType.LogoutResponse:
                case MessageType.ActiveResponse:
                    break;
                case MessageType.SetupRequest:
                    DealSetupRequest(msg.setupRequestMessage);
                    break;
                case MessageType.RingRequest:
                    DealRingRequest(msg.ringRequestMessage);
                    break;
                case MessageType.SetupResponse:
                    DealSetupResponse(msg.setupResponseMessage);
                    break;
                case MessageType.ForceLogoutRequest:
                    DealForceLogout(msg.forceLogoutRequestMessage);
                    break;
                case MessageType.AnswerRequest:
                    DealAnswerRequest(msg.answerRequestMessage);
                    break;
                case MessageType.ReleaseRequest:
                    DealRealeaseCallRequest(msg.releaseRequestMessage);
                    break;
                // Unknown or unhandled types, such as a stray LoginResponse, are logged and
                // skipped, and the connection stays up.
                default:
                    CommonLogger.Logger.DEBUG(this.GetType().ToString(), "DealMsg", "Get No Used Msg. Type = " + msg.type, "");
                    break;
            }
        }

        /// <summary>
        /// A fire-and-forget acknowledgement with no callback. Errors raised while starting the
        /// send are logged and never reach the receive loop.
        /// </summary>
        private void SafeAsyncSend(MessageDefine message)
        {
            try
            {
                SendDataAsync(ProtocolMsgHelper.GetBytesWithNetworkOrderPrefixLenHeader(message), null);
            }
            catch (Exception ex)
            {
                LogError("SafeAsyncSend", ex);
            }
        }

        private void DealSetupRequest(SetupRequestMessage msg)
        {
            // The server's notice that a call was set up (e.g. the dial sent by StartDial, now
            // with its callId): acknowledged and handed to SetupReqEvent like the other requests.
            if (msg == null)
            {
                // A frame whose type says SetupRequest but which has no body is dropped, without
                // an acknowledgement or an event.
                CommonLogger.Logger.WARN(this.GetType().ToString(), "DealMsg", "SetupRequestMessage is null", "");
                return;
            }

            // The acknowledgement is sent before subscribers are notified, so a slow event handler
            // cannot delay the reply to the server.
            MessageDefine message = new MessageDefine();
            message.version = ConnectionVersion;
            message.type = MessageType.SetupResponse;
            message.sequence = GetMsgSequence();
            // The reply always reports result 0 and echoes the request's phone number back.
            message.setupResponseMessage = new SetupResponseMessage { result = 0, phoneNumber = msg.phoneNumber };
            SafeAsyncSend(message);

            // The closure captures msg. The handler later runs on the notify thread, and its
            // exceptions are logged there so the queue keeps going.
            NoArgsHandler n = delegate()
            {
                try
                {
                    if (SetupReqEvent != null)
                        SetupReqEvent(msg);
                }
                catch (Exception ex)
                {
                    LogError("DealSetupRequest.SetupReqEvent", ex);
                }
            };
            notifier.Notify(n);
        }

        private void DealRealeaseCallRequest(ReleaseRequestMessage msg)
        {
            if (msg == null)
            {
                CommonLogger.Logger.WARN(this.GetType().ToString(), "DealMsg", "ReleaseRequestMessage is null", "");
                return;
            }

            // Unlike the setup acknowledgement, this one carries only result 0 and no phone
            // number.
            ReleaseResponseMessage response = new ReleaseResponseMessage();
            response.result = 0;

            MessageDefine message = new MessageDefine();
            message.version = ConnectionVersion;
            message.type = MessageType.ReleaseResponse;
            message.sequence = GetMsgSequence();
            message.releaseResponseMessage = response;
            SafeAsyncSend(message);

            // Queued behind any earlier events, so subscribers see setup, ring, answer and release
            // in the order they arrived.
            NoArgsHandler n = delegate()
            {
                try
                {
                    if (FinishCallEvent != null)
                        FinishCallEvent(msg);

                }
                catch (Exception ex)
                {
                    LogError("DealRealeaseCallRequest.FinishCallEvent", ex);
                }

            };
            notifier.Notify(n);
        }

        private void DealAnswerRequest(AnswerRequestMessage msg)
        {
            if (msg == null)
            {
                CommonLogger.Logger.WARN(this.GetType().ToString(), "DealMsg", "AnswerRequest is null", "");

                return;
            }

            // The answer acknowledgement likewise always reports result 0.
            AnswerResponseMessage response = new AnswerResponseMessage();
            response.result = 0;

            MessageDefine message = new MessageDefine();
            message.version = ConnectionVersion;
            message.type = MessageType.AnswerResponse;
            message.sequence = GetMsgSequence();
            message.answerResponseMessage = response;
            SafeAsyncSend(message);

            NoArgsHandler n = delegate()
            {
                try
                {
                    if (AnswerCallEvent != null)
                        AnswerCallEvent(msg);

                }
                catch (Exception ex)
                {
                    LogError("DealAnswerRequest.AnswerCallEvent", ex);
                }

            };
            notifier.Notify(n);
        }

        private void DealRingRequest(RingRequestMessage msg)
        {
            if (msg == null)
            {
                CommonLogger.Logger.WARN(this.GetType().ToString(), "DealMsg", "RingRequestMessage is null", "");

                return;
            }

            // Rings are acknowledged with result 0 before RingingEvent is queued.
            RingResponseMessage response = new RingResponseMessage();
            response.result = 0;

            MessageDefine message = new MessageDefine();
            message.version = ConnectionVersion;
            message.type = MessageType.RingResponse;
            message.sequence = GetMsgSequence();
            message.ringResponseMessage = response;
            SafeAsyncSend(message);

            NoArgsHandler n = delegate()
            {
                try
                {
                    if (RingingEvent != null)
                        RingingEvent(msg);
                }
                catch (Exception ex)
                {
                    LogError("DealRingRequest.RingingEvent", ex);
                }
            };
            notifier.Notify(n);
        }

        private void DealForceLogout(ForceLogoutRequestMessage msg)
        {
            if (msg == null)
            {
                CommonLogger.Logger.WARN(this.GetType().ToString(), "DealMsg", "ForceLogoutRequestMessage is null", "");

                return;
            }

            // The forced logout is acknowledged before the client disconnects.
            ForceLogoutResponseMessage response = new ForceLogoutResponseMessage();
            response.result = 0;

            MessageDefine message = new MessageDefine();
            message.version = ConnectionVersion;
            message.type = MessageType.ForceLogoutResponse;
            message.sequence = GetMsgSequence();
            message.forceLogoutResponseMessage = response;
            SafeAsyncSend(message);

            // DisConnect runs on the notify thread, before ForceLogoutEvent is raised. It sets
            // isStop, so the loss of the connection does not start a reconnect, and it aborts the
            // receive thread from outside.
            NoArgsHandler n = delegate()
            {
                try
                {
                    DisConnect();
                    if (ForceLogoutEvent != null)
                        ForceLogoutEvent(msg);

                }
                catch (Exception ex)
                {
                    LogError("DealForceLogout.ForceLogoutEvent", ex);
                }

            };
            notifier.Notify(n);
        }

        /// <summary>
        /// No event is raised for a SetupResponse. Only a missing body is logged.
        /// </summary>
        private void DealSetupResponse(SetupResponseMessage msg)
        {
            if (msg == null)
            {
                CommonLogger.Logger.WARN(this.GetType().ToString(), "DealMsg", "SetupRequestMessage is null", "");
            }
        }
        #endregion

        /// <summary>
        /// Every message this client sends carries sequence number 1.
        /// </summary>
        private static uint GetMsgSequence()
        {
            return 1;
        }

        /// <summary>
        /// 异步通知队列
        /// </summary>
        class NotifyQueue
        {
            /// <summary>
            /// Queued notifications are handled one at a time, first in first out, by the single
            /// notifyThread. All access to the queue is locked on syncLock.
            /// </summary>
            Queue<NoArgsHandler> queue;
            Thread notifyThread;
            object syncLock;

            /// <summary>
            /// The worker starts as soon as the queue is built and runs for the life of the
            /// process, because its loop never exits.
            /// </summary>
            public NotifyQueue()
            {
                queue = new Queue<NoArgsHandler>(10);
                syncLock = new object();
                notifyThread = new Thread(ThreadFunc);
                notifyThread.IsBackground = true;
                notifyThread.Start();
            }

            /// <summary>
            /// 处理线程函数
            /// </summary>
            private void ThreadFunc()
            {
                while (true)
                {
                    try
                    {
                        NoArgsHandler notifyHander = null;

                        // Waits on syncLock while the queue is empty. Notify pulses the lock after
                        // each enqueue so the worker wakes.
                        if (queue.Count == 0)
                        {
                            lock (syncLock)
                            {
                                if (queue.Count == 0)
                                    Monitor.Wait(syncLock);
                            }
                        }

                        lock (syncLock)
                        {
                            // Removes exactly one handler per pass, so a burst of notifications is
                            // handled over several loop iterations.
                            notifyHander = queue.Dequeue();
                        }

                        // A null handler that was enqueued is skipped.
                        if (notifyHander == null)
                            continue;

                        // The handler runs outside the lock, so Notify can keep queuing while a
                        // slow subscriber is still running.
                        notifyHander();
                    }
                    catch (Exception ex)
                    {
                        // An exception from a handler is logged and the loop continues with the
                        // next one.
                        CommonLogger.Logger.ERROR("NotifyQueue", "ThreadFunc", ex.ToString().PadRight(30), "");
                    }
                }
            }

            /// <summary>
            /// 提交任务给队列处理
            /// </summary>
            /// <param name="notifyHanlder"></param>
            public void Notify(NoArgsHandler notifyHanlder)
            {
                lock (syncLock)
                {
                    queue.Enqueue(notifyHanlder);
                    // The enqueue and the pulse happen under the same lock that the worker waits
                    // on, so a wakeup cannot slip in between its empty check and its wait.
                    Monitor.PulseAll(syncLock);
                }
            }
        }
    }

    /// <summary>
    /// sample
    /// </summary>
    public class Sample
    {
        /// <summary>
        /// Set by a forced logout; Main ends then.
        /// </summary>
        static ManualResetEvent m_LoggedOut = new ManualResetEvent(false);

        /// <summary>
        /// args[0]: the PushServer as "ip:port" (default 127.0.0.1:9090); args[1]: a number to dial.
        /// </summary>
        static void Main(string[] args)
        {
            // Sets up logging next to the executable before any client call, since the client logs
            // through the same logger.
            string dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            CommonLogger.Logger.Instance.IniLogger(Level.ALL, Path.Combine(dir, "LOG"), "NSuite");

            //注意PushServer的IP和端口
            string[] server = (args.Length > 0 ? args[0] : "127.0.0.1:9090").Split(':');
            // The port must follow a colon in the argument. int.Parse throws if it is missing or
            // not a number.
            PushClient.Instance.Init(server[0], int.Parse(server[1]), "444", 123ul, "33333");

            // Only the first registration is checked here. Later reconnects happen inside the
            // client and report authentication failures through the event.
            if (0 != PushClient.Instance.RegisterToServer())
            {
                Console.WriteLine("连接失败，退出");
                return;

            }

            // The handlers are attached after registration, so an event pushed before this point
            // finds no subscriber and is skipped.
            PushClient.Instance.AuthenticateFailed_AutoConnectionEvent += new NotifyHandler<string>(Instance_AuthenticateFailed_AutoConnectionEvent);
            PushClient.Instance.ForceLogoutEvent += new NotifyHandler<ForceLogoutRequestMessage>(Instance_ForceLogoutEvent);
            PushClient.Instance.SetupReqEvent += msg => Console.WriteLine("呼叫建立 " + msg.callId + " " + msg.callingNumber + " -> " + msg.calledNumber);
            PushClient.Instance.RingingEvent += msg => Console.WriteLine("振铃 " + msg.callId + " " + msg.callingNumber + " -> " + msg.calledNumber);
            PushClient.Instance.AnswerCallEvent += msg => Console.WriteLine("应答 " + msg.callId);
            PushClient.Instance.FinishCallEvent += msg => Console.WriteLine("释放 " + msg.callId + " cause=" + msg.cause);
            Console.WriteLine("注册成功");
            // The pause lets the connection settle and pushed messages print before the optional
            // dial.
            Thread.Sleep(3000);
            // The second argument is dialled from the sample's registered number, with no result
            // callback.
            if (args.Length > 1)
                PushClient.Instance.StartDial(args[1], "33333", "33333", null);
            // Keeps the process running until a forced logout. The receive and notify threads are
            // background threads and would not keep it alive.
            m_LoggedOut.WaitOne();
        }

        /// <summary>
        /// Runs on the notify thread after the client has already disconnected. Setting the event
        /// ends Main.
        /// </summary>
        static void Instance_ForceLogoutEvent(ForceLogoutRequestMessage msg)
        {
            Console.WriteLine("强制退出");
            m_LoggedOut.Set();
        }

        /// <summary>
        /// Called from a thread-pool thread when an automatic reconnect is rejected. The client has
        /// stopped retrying by then, but the process keeps running.
        /// </summary>
        static void Instance_AuthenticateFailed_AutoConnectionEvent(string msg)
        {
            Console.WriteLine("认证失败");
        }
    }
}
