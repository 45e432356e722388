/*
 * Tests a push client singleton against a server that the test plays itself on a loopback
 * TcpListener, to which the constructor points the client. Register starts a background thread
 * that accepts the client's connection and runs one server script. Meanwhile the calling thread
 * calls RegisterToServer and returns its result. Each frame is a four-byte big-endian length
 * followed by a serialized MessageDefine: ReadFrame and ReadExactly parse frames and Send writes
 * them. The tests cover a reply split across reads, an oversize length, a refused login, and
 * requests that must each be answered and reach their event.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.ElraTra.pushserver.protocol;
using ElraTra.PushClient;
using Xunit;

namespace Tests.PushClient
{
    /// <summary>
    /// PushClient (017): its framing and dispatch, against a server played by the test on a
    /// loopback socket. One class, so the tests never share the singleton at the same time.
    /// </summary>
    public class PushClientTests : IDisposable
    {
        private readonly TcpListener m_Listener;
        private TcpClient m_Peer;
        private NetworkStream m_Stream;

        private static ElraTra.PushClient.PushClient Client
        {
            get { return ElraTra.PushClient.PushClient.Instance; }
        }

        public PushClientTests()
        {
            // Port 0 lets the operating system choose a free port; LocalEndpoint reports which one
            // it chose.
            m_Listener = new TcpListener(IPAddress.Loopback, 0);
            m_Listener.Start();
            // These values come back in the login request, where the first test checks them field
            // by field.
            Client.Init("127.0.0.1", ((IPEndPoint)m_Listener.LocalEndpoint).Port, "444", 123ul, "33333");
        }

        public void Dispose()
        {
            // The client first, so that losing the peer starts no reconnect.
            Client.DisConnect();
            // m_Peer stays null when a test never accepted a connection.
            if (m_Peer != null)
                m_Peer.Close();
            m_Listener.Stop();
        }

        #region server side
        /// <summary>Runs <paramref name="serve"/> as the server of one connection, then registers.</summary>
        private int Register(Action serve)
        {
            // The accept must run on another thread, because RegisterToServer blocks the calling
            // thread while it connects and waits for the login reply.
            Thread t = new Thread(() =>
            {
                m_Peer = m_Listener.AcceptTcpClient();
                m_Peer.NoDelay = true;
                // With the timeout, a read from a silent client throws an IOException after 5
                // seconds instead of hanging the test.
                m_Peer.ReceiveTimeout = 5000;
                m_Stream = m_Peer.GetStream();
                serve();
            }) { IsBackground = true };
            t.Start();
            int result = Client.RegisterToServer();
            // The join is bounded, so a stuck script costs at most 5 seconds after
            // RegisterToServer returns.
            t.Join(5000);
            return result;
        }

        private MessageDefine ReadFrame()
        {
            byte[] head = ReadExactly(4);
            // The length travels in network order. For example, bytes 00 00 00 10 become 16 on a
            // little-endian host.
            int len = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 0));
            return ProtocolMsgHelper.GetMessageDefineFromBuffer(ReadExactly(len));
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            // Stream.Read may return fewer bytes than asked, so reads repeat until count bytes
            // have arrived; a return of 0 or less means the peer closed.
            for (int read = 0, n; read < count; read += n)
                if ((n = m_Stream.Read(buffer, read, count - read)) <= 0)
                    throw new EndOfStreamException();
            return buffer;
        }

        private void Send(MessageDefine msg)
        {
            // Every message the server sends gets the same sequence and version stamp.
            msg.sequence = 1;
            msg.version = 0x100;
            byte[] frame = ProtocolMsgHelper.GetBytesWithNetworkOrderPrefixLenHeader(msg);
            m_Stream.Write(frame, 0, frame.Length);
        }

        private static MessageDefine LoginOk()
        {
            return new MessageDefine { type = MessageType.LoginResponse, loginResponseMessage = new LoginResponseMessage { result = 0 } };
        }
        #endregion

        [Fact]
        public void Login_reply_split_across_reads_is_put_together()
        {
            // The server thread fills this; it is read only after Register has joined that thread.
            MessageDefine login = null;
            int result = Register(() =>
            {
                login = ReadFrame();
                byte[] frame = ProtocolMsgHelper.GetBytesWithNetworkOrderPrefixLenHeader(
                    new MessageDefine { type = MessageType.LoginResponse, sequence = 1, version = 0x100, loginResponseMessage = new LoginResponseMessage { result = 0 } });
                // Two bytes of the length, the rest of it, then the body in two pieces.
                foreach (int[] piece in new[] { new[] { 0, 2 }, new[] { 2, 2 }, new[] { 4, 3 }, new[] { 7, frame.Length - 7 } })
                {
                    m_Stream.Write(frame, piece[0], piece[1]);
                    Thread.Sleep(100);
                }
            });

            Assert.Equal(0, result);
            Assert.Equal(MessageType.LoginRequest, login.type);
            Assert.Equal(0x100u, login.version);
            Assert.Equal("444", login.loginRequestMessage.entId);
            Assert.Equal(123ul, login.loginRequestMessage.userId);
            Assert.Equal("33333", login.loginRequestMessage.phoneNumber);
        }

        [Fact]
        public void Oversize_frame_is_refused()
        {
            int result = Register(() =>
            {
                ReadFrame();
                // 5 MiB + 1 announced; the client must give up on the length alone.
                m_Stream.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(5 * 1024 * 1024 + 1)), 0, 4);
            });

            // RegisterToServer reports the refused length with this result.
            Assert.Equal(999, result);
        }

        [Fact]
        public void Refused_login_is_an_authentication_failure()
        {
            int result = Register(() =>
            {
                ReadFrame();
                // The server's result code is handed back by RegisterToServer unchanged, so 1 here
                // becomes 1 below.
                Send(new MessageDefine { type = MessageType.LoginResponse, loginResponseMessage = new LoginResponseMessage { result = 1 } });
            });

            Assert.Equal(1, result);
        }

        [Fact]
        public void Each_request_is_acknowledged_and_reaches_its_event()
        {
            Assert.Equal(0, Register(() => { ReadFrame(); Send(LoginOk()); }));

            SetupRequestMessage setup = null;
            RingRequestMessage ring = null;
            AnswerRequestMessage answer = null;
            ReleaseRequestMessage release = null;
            ForceLogoutRequestMessage force = null;
            // The events run off the notify queue on another thread, and the forced logout comes
            // last. Once it has fired, the earlier handlers have already run.
            ManualResetEvent forced = new ManualResetEvent(false);
            NotifyHandler<SetupRequestMessage> onSetup = m => setup = m;
            NotifyHandler<RingRequestMessage> onRing = m => ring = m;
            NotifyHandler<AnswerRequestMessage> onAnswer = m => answer = m;
            NotifyHandler<ReleaseRequestMessage> onRelease = m => release = m;
            NotifyHandler<ForceLogoutRequestMessage> onForce = m => { force = m; forced.Set(); };
            Client.SetupReqEvent += onSetup;
            Client.RingingEvent += onRing;
            Client.AnswerCallEvent += onAnswer;
            Client.FinishCallEvent += onRelease;
            Client.ForceLogoutEvent += onForce;
            // The events belong to the singleton and outlive this test, so the finally block
            // removes the handlers.
            try
            {
                Send(new MessageDefine { type = MessageType.SetupRequest, setupRequestMessage = new SetupRequestMessage { callingNumber = "33333", calledNumber = "100", callId = "c1" } });
                // Each request is answered before the next is sent, so the response types check
                // the dispatch one request at a time.
                Assert.Equal(MessageType.SetupResponse, ReadFrame().type);
                Send(new MessageDefine { type = MessageType.RingRequest, ringRequestMessage = new RingRequestMessage { callingNumber = "33333", calledNumber = "100", callId = "c1", callType = RingRequestMessage.CallType_Out } });
                Assert.Equal(MessageType.RingResponse, ReadFrame().type);
                Send(new MessageDefine { type = MessageType.AnswerRequest, answerRequestMessage = new AnswerRequestMessage { callingNumber = "33333", calledNumber = "100", callId = "c1" } });
                Assert.Equal(MessageType.AnswerResponse, ReadFrame().type);
                Send(new MessageDefine { type = MessageType.ReleaseRequest, releaseRequestMessage = new ReleaseRequestMessage { callingNumber = "33333", calledNumber = "100", callId = "c1", cause = 16 } });
                Assert.Equal(MessageType.ReleaseResponse, ReadFrame().type);
                Send(new MessageDefine { type = MessageType.ForceLogoutRequest, forceLogoutRequestMessage = new ForceLogoutRequestMessage { entId = "444", userId = 123 } });
                // The client sends this acknowledgement asynchronously and disconnects at once, so
                // the close may overtake it.
                MessageDefine last = null;
                // EndOfStreamException means the client closed cleanly first; IOException covers a
                // reset connection or the read timeout.
                try { last = ReadFrame(); } catch (System.IO.EndOfStreamException) { } catch (System.IO.IOException) { }
                Assert.True(last == null || last.type == MessageType.ForceLogoutResponse);

                Assert.True(forced.WaitOne(5000));
                // The notify queue runs the events in the order the requests came.
                Assert.Equal("100", setup.calledNumber);
                Assert.Equal(RingRequestMessage.CallType_Out, ring.callType);
                Assert.Equal("c1", answer.callId);
                Assert.Equal(16, release.cause);
                Assert.Equal(123ul, force.userId);
                // The forced logout closed the connection from the client's side.
                if (last != null)
                    Assert.Equal(0, m_Stream.Read(new byte[1], 0, 1));
            }
            finally
            {
                Client.SetupReqEvent -= onSetup;
                Client.RingingEvent -= onRing;
                Client.AnswerCallEvent -= onAnswer;
                Client.FinishCallEvent -= onRelease;
                Client.ForceLogoutEvent -= onForce;
            }
        }
    }
}
