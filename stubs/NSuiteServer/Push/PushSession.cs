// Stand-in for the product's push server: one connected PushClient, read and answered frame by frame.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.ElraTra.pushserver.protocol;
using ElraTra.PushClient;

namespace NSuiteServer.Push
{
    /// <summary>
    /// One client connection. Frames are a 4-byte big-endian body length and a protobuf
    /// <see cref="MessageDefine"/>, as 017's ProtocolMsgHelper writes them.
    /// </summary>
    public class PushSession
    {
        #region Const values
        /// <summary>
        /// The protocol version the client sends (PushClient.ConnectionVersion).
        /// </summary>
        private const uint ConnectionVersion = 0x00000100;

        /// <summary>
        /// Largest body accepted, as on the client side.
        /// </summary>
        private const int MaxReceiveLen = 5 * 1024 * 1024;
        #endregion

        #region Private values
        private readonly PushServer m_Server;
        private readonly TcpClient m_Client;
        private readonly NetworkStream m_Stream;
        private readonly object m_WriteLock = new object();
        private readonly string m_Remote;
        private volatile bool m_Closed;
        #endregion

        internal PushSession(PushServer server, TcpClient client)
        {
            m_Server = server;
            m_Client = client;
            m_Stream = client.GetStream();
            m_Remote = client.Client.RemoteEndPoint.ToString();
            LastActive = DateTime.Now;
        }

        #region Properties
        public string EntId { get; private set; }
        public ulong UserId { get; private set; }

        /// <summary>
        /// The number the client logged in with: bare, or "entId-number" for a switchboard.
        /// </summary>
        public string PhoneNumber { get; private set; }
        public bool LoggedIn { get; private set; }
        public bool ForcedOut { get; private set; }
        public DateTime LoginTime { get; private set; }

        /// <summary>
        /// When the client last sent a frame (login, keep-alive or any other).
        /// </summary>
        public DateTime LastActive { get; private set; }
        #endregion

        /// <summary>
        /// Reads and handles frames until the client goes away.
        /// </summary>
        internal void Run()
        {
            try
            {
                while (!m_Closed)
                {
                    byte[] head = ReadExactly(4);
                    int len = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 0));
                    if (len <= 0 || len > MaxReceiveLen)
                        throw new IOException("bad frame length " + len);
                    MessageDefine msg = ProtocolMsgHelper.GetMessageDefineFromBuffer(ReadExactly(len));
                    LastActive = DateTime.Now;
                    Handle(msg);
                }
            }
            catch (Exception ex)
            {
                if (!m_Closed)
                    PushServer.Log(this + " closed: " + ex.Message);
            }
            Close();
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = m_Stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException("client disconnected");
                read += n;
            }
            return buffer;
        }

        #region Message handling
        private void Handle(MessageDefine msg)
        {
            // Nothing but a login is taken before the client has logged in.
            if (!LoggedIn && msg.type != MessageType.LoginRequest && msg.type != MessageType.ForceLogoutResponse)
                throw new IOException("got " + msg.type + " before login");

            switch (msg.type)
            {
                case MessageType.LoginRequest:
                    Login(msg);
                    break;
                case MessageType.ActiveRequest:
                    PushServer.Log(this + " keep-alive");
                    Send(new MessageDefine { type = MessageType.ActiveResponse, activeResponseMessage = new ActiveResponseMessage { result = 0 } });
                    break;
                case MessageType.LogoutRequest:
                    PushServer.Log(this + " logged out");
                    LoggedIn = false;
                    Send(new MessageDefine { type = MessageType.LogoutResponse, logoutResponseMessage = new LogoutResponseMessage { result = 0 } });
                    break;
                case MessageType.SetupRequest:
                    Dial(msg.setupRequestMessage);
                    break;
                case MessageType.ForceLogoutResponse:
                    PushServer.Log(this + " acknowledged the forced logout");
                    Close();
                    break;
                case MessageType.RingResponse:
                case MessageType.AnswerResponse:
                case MessageType.ReleaseResponse:
                case MessageType.SetupResponse:
                    PushServer.Log(this + " " + msg.type);
                    break;
                default:
                    PushServer.Log(this + " unused message " + msg.type);
                    break;
            }
        }

        /// <summary>
        /// Accepts a login of the current version that names an enterprise, a user and a number
        /// ("entId-number" for a switchboard must carry the same entId); result 1 otherwise.
        /// </summary>
        private void Login(MessageDefine msg)
        {
            LoginRequestMessage req = msg.loginRequestMessage;
            int result = 0;
            if (LoggedIn || req == null || msg.version != ConnectionVersion
                || string.IsNullOrEmpty(req.entId) || req.userId == 0 || string.IsNullOrEmpty(req.phoneNumber)
                || (req.phoneNumber.Contains("-") && !req.phoneNumber.StartsWith(req.entId + "-")))
                result = 1;

            Send(new MessageDefine { type = MessageType.LoginResponse, loginResponseMessage = new LoginResponseMessage { result = result } });
            if (result != 0)
            {
                PushServer.Log(m_Remote + " login refused");
                Close();
                return;
            }

            EntId = req.entId;
            UserId = req.userId;
            PhoneNumber = req.phoneNumber;
            LoginTime = DateTime.Now;
            LoggedIn = true;
            PushServer.Log(this + " logged in");
            m_Server.LoggedIn(this);
        }

        /// <summary>
        /// A dial: answered with a SetupResponse, then carried through as an outbound call.
        /// </summary>
        private void Dial(SetupRequestMessage req)
        {
            bool ok = req != null && !string.IsNullOrEmpty(req.calledNumber);
            Send(new MessageDefine
            {
                type = MessageType.SetupResponse,
                setupResponseMessage = new SetupResponseMessage { result = ok ? 0 : 1, phoneNumber = req == null ? "" : req.phoneNumber }
            });
            if (!ok)
                return;
            PushServer.Log(this + " dials " + req.calledNumber);
            StartCall(req.callingNumber, req.calledNumber, RingRequestMessage.CallType_Out, req.callerDisp);
        }

        /// <summary>
        /// Sends this client the messages of one call, <see cref="PushServer.CallStep"/> apart:
        /// for an outbound call (<paramref name="callerDisp"/> set) a SetupRequest with the call id
        /// first, then RingRequest, AnswerRequest (left out when not <paramref name="answered"/>) and ReleaseRequest.
        /// </summary>
        internal void StartCall(string callingNumber, string calledNumber, int callType, string callerDisp, bool answered = true)
        {
            string callId = m_Server.NewCallId();
            string phone = PhoneNumber;
            Thread t = new Thread(() =>
            {
                try
                {
                    if (callType == RingRequestMessage.CallType_Out)
                        Send(new MessageDefine
                        {
                            type = MessageType.SetupRequest,
                            setupRequestMessage = new SetupRequestMessage { callId = callId, callingNumber = callingNumber, calledNumber = calledNumber, callType = callType, phoneNumber = phone, callerDisp = callerDisp ?? "" }
                        });
                    Thread.Sleep(PushServer.CallStep);
                    Send(new MessageDefine
                    {
                        type = MessageType.RingRequest,
                        ringRequestMessage = new RingRequestMessage { callId = callId, callingNumber = callingNumber, calledNumber = calledNumber, callType = callType, phoneNumber = phone }
                    });
                    Thread.Sleep(PushServer.CallStep);
                    if (answered)
                        Send(new MessageDefine
                        {
                            type = MessageType.AnswerRequest,
                            answerRequestMessage = new AnswerRequestMessage { callId = callId, callingNumber = callingNumber, calledNumber = calledNumber, callType = callType, phoneNumber = phone }
                        });
                    Thread.Sleep(PushServer.CallStep);
                    Send(new MessageDefine
                    {
                        type = MessageType.ReleaseRequest,
                        // 16: normal call clearing.
                        releaseRequestMessage = new ReleaseRequestMessage { callId = callId, callingNumber = callingNumber, calledNumber = calledNumber, callType = callType, phoneNumber = phone, cause = 16 }
                    });
                    PushServer.Log(this + " call " + callId + " released");
                }
                catch (Exception ex)
                {
                    PushServer.Log(this + " call " + callId + " broken off: " + ex.Message);
                }
            }) { IsBackground = true };
            t.Start();
        }

        /// <summary>
        /// Tells the client that it is logged out; it acknowledges and disconnects.
        /// </summary>
        internal void ForceLogout()
        {
            try
            {
                ForcedOut = true;
                LoggedIn = false;
                Send(new MessageDefine
                {
                    type = MessageType.ForceLogoutRequest,
                    forceLogoutRequestMessage = new ForceLogoutRequestMessage { entId = EntId, userId = UserId }
                });
                PushServer.Log(this + " forced out");
            }
            catch (Exception ex)
            {
                PushServer.Log(this + " force logout failed: " + ex.Message);
                Close();
            }
        }
        #endregion

        /// <summary>
        /// Writes one frame; the sequence and version are filled in here.
        /// </summary>
        private void Send(MessageDefine msg)
        {
            if (m_Closed)
                throw new IOException("connection closed");
            msg.sequence = 1;
            msg.version = ConnectionVersion;
            byte[] frame = ProtocolMsgHelper.GetBytesWithNetworkOrderPrefixLenHeader(msg);
            lock (m_WriteLock)
                m_Stream.Write(frame, 0, frame.Length);
        }

        internal void Close()
        {
            if (m_Closed)
                return;
            m_Closed = true;
            LoggedIn = false;
            m_Client.Close();
            m_Server.Remove(this);
            PushServer.Log(this + " disconnected");
        }

        public override string ToString()
        {
            return m_Remote + (PhoneNumber == null ? "" : " (" + EntId + "/" + UserId + "/" + PhoneNumber + ")");
        }
    }
}
