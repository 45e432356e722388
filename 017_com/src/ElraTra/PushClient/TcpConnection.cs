/*
 * Wraps one TcpClient and its NetworkStream. Init or the properties set the address and timeouts,
 * and Connect opens the socket with a bounded wait and stores the stream. Every send and read
 * method uses that stored stream, so each one needs a successful Connect first and fails after
 * Close. Both ReadData overloads loop until exactly the requested byte count has arrived, which
 * fits reading a fixed 4-byte length and then a body of that length.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace ElraTra.PushClient
{
    public class TcpConnection
    {
        private string ip;
        private int port;
        private TcpClient tcpClient;
        private NetworkStream nStream;
        //默认超时时间为10秒
        private int sendTimeout = 10000;
        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public int SendTimeout
        {
            get { return sendTimeout; }
            set { sendTimeout = value; }
        }

        internal void Init(string ip, int port, int sendTimeout)
        {
            this.ip = ip;
            this.port = port;
            this.sendTimeout = sendTimeout;
        }

        internal void Connect(int timeOut)
        {
            // Closing first lets Connect be called again to reconnect, and the previous socket and
            // stream are released before being replaced.
            Close();
            tcpClient = new TcpClient();
            tcpClient.SendTimeout = sendTimeout;
            // Zero means a plain Read blocks with no limit. The timed ReadData overload bounds
            // each wait itself instead.
            tcpClient.ReceiveTimeout = 0;
            
            //下面是采用非阻塞的模式连接，默认的tcpClient.Connect(IPAddress.Parse(ip), port)是阻塞方式，方法会一直挂死
            IAsyncResult ar = tcpClient.BeginConnect(IPAddress.Parse(ip), port, null, null);
          
            // timeOut is in milliseconds. If the connect has not completed in time, an IOException
            // is thrown; otherwise EndConnect rethrows any failure of the attempt, such as a
            // refused connection.
            if (ar.AsyncWaitHandle.WaitOne(timeOut, false) == false)
            {
                throw new IOException("连接超时");
            }
            tcpClient.EndConnect(ar);
            
            nStream = tcpClient.GetStream();
        }
        internal void Close()
        {
            if (nStream != null)
            {
                nStream.Close();
                nStream = null;
            }
            if (tcpClient != null)
            {
                tcpClient.Close();
                tcpClient = null;
            }
        }

        internal void SendData(byte[] buffer)
        {
            nStream.Write(buffer, 0, buffer.Length);
            nStream.Flush();
        }

        internal void SendData(byte[] buffer,int timeOut)
        {
            // WriteTimeout stays set on the stream, so later calls to the one-argument overload
            // keep using this timeout.
            nStream.WriteTimeout = timeOut;
            SendData(buffer);
        }

        internal void SendDataAsync(byte[] buffer, CallBackResult finishOpt)
        {
            // The callback can run on another thread once the write finishes. finishOpt gets true
            // on success, or false plus the exception if EndWrite throws.
            nStream.BeginWrite(buffer, 0, buffer.Length, delegate(IAsyncResult ia)
             {
                 try
                 {
                     nStream.EndWrite(ia);
                     if (finishOpt != null)
                         finishOpt(true, null, null);
                 }
                 catch (Exception ex)
                 {
                     if (finishOpt != null)
                         finishOpt(false, null, ex);
                 }
             }, null);
        }

        internal void ReadData(int readLen, out byte[] buffer)
        {
            if (readLen <= 0)
                throw new ArgumentException("错误的参数");

            buffer = new byte[readLen];
            int hasReadLen = 0;
            while (hasReadLen < readLen)
            {
                int n = nStream.Read(buffer, hasReadLen, readLen - hasReadLen);
                // A zero return means the peer closed the connection, so the loop stops and the
                // length check below turns the short read into an IOException.
                if (n <= 0)
                    break;
                hasReadLen += n;
            }
            if (hasReadLen != readLen)
                throw new IOException("接收消息出错");
        }


        internal void ReadData(int readLen, int timeOut, out byte[] buffer)
        {
            if (readLen <= 0)
                throw new ArgumentException("错误的参数");

            buffer = new byte[readLen];
            int hasReadLen = 0;
            while (hasReadLen < readLen)
            {
                IAsyncResult ar = nStream.BeginRead(buffer, hasReadLen, readLen - hasReadLen, null, null);
                // Each chunk gets the full timeOut. If data arrives in three pieces, the total
                // wait can reach three times timeOut before the message is complete.
                if (ar.AsyncWaitHandle.WaitOne(timeOut, false) == false)
                {
                    throw new Exception("等待信息超时");
                }
                int n = nStream.EndRead(ar);
                if (n <= 0)
                    break;
                hasReadLen += n;
            }
            if (hasReadLen != readLen)
                throw new IOException("接收消息出错");
        }
    }
}
