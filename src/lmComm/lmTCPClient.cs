/*
 * Provides the base class's send-and-wait transport over TCP. The remote address and port are
 * static, so every instance shares them. Open discards the old TcpClient, builds a new one, and
 * connects with a 300 ms limit. A successful connect completes in ConnectCallback, which starts a
 * receive loop. Each ReceiveCallback copies the received bytes into AppendRecvData and posts the
 * next receive. The loop stops when zero bytes arrive, the socket is closed, or EndReceive throws.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace lmComm
{
    class lmTCPClient : lmCommBase
    {
        public const string DEF_REMOTE_IPADDRESS = "192.168.8.1";
        private const int DEF_REMOTE_PORT = 8889;
        public const int RECV_BUFFER_SIZE = 1024;
        private const int TCP_SEND_TIME_OUT = 100;
        private const int TCP_CONNECT_TIME_OUT = 300;

        private TcpClient tcpClient;
        private IPEndPoint remoteEP;

        /// <summary>
        /// These statics are read by Init and by AsyncConnect, so a change takes effect at the next
        /// Open.
        /// </summary>
        public static IPAddress remoteIpAddress;
        public static int remotePort;
        /// <summary>
        /// A reply longer than 1024 bytes arrives over several callbacks, and AppendRecvData joins
        /// the pieces.
        /// </summary>
        public byte[] recvBuffer = new byte[RECV_BUFFER_SIZE];

        static lmTCPClient()
        {
            remoteIpAddress = IPAddress.Parse(DEF_REMOTE_IPADDRESS);
            remotePort = DEF_REMOTE_PORT;
        }

        public lmTCPClient()
        {
            Init();
        }

        private void Init()
        {
            tcpClient = new TcpClient();
            tcpClient.NoDelay = true;
            tcpClient.SendTimeout = TCP_SEND_TIME_OUT;

            remoteEP = new IPEndPoint(remoteIpAddress, remotePort);
        }

        #region 抽象方法实现

        /// <summary>
        /// A closed TcpClient cannot reconnect, so Close followed by Init gives each attempt a
        /// fresh client.
        /// </summary>
        public override bool Open(ref string err)
        {
            Close();
            Init();

            return AsyncConnect(ref err);
        }

        public override void Close()
        {
            try
            {
                if (tcpClient.Client != null)
                {
                    tcpClient.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Send(byte[] data)
        {
            try
            {
                if (tcpClient.Client != null && tcpClient.Connected)
                {
                    NetworkStream tcpStream = tcpClient.GetStream();

                    if (tcpStream.CanWrite)
                    {
                        tcpStream.Write(data, 0, data.Length);
                    }
                }
            }
            catch 
            {
            }

        }

        #endregion

        #region Connect 操作

        // Connect by timeout
        private bool AsyncConnect(ref string err)
        {
            IAsyncResult result = tcpClient.BeginConnect(remoteIpAddress, remotePort,
                                   new AsyncCallback(ConnectCallback), tcpClient);
            // Waits at most 300 ms for the connect to finish.
            result.AsyncWaitHandle.WaitOne(TCP_CONNECT_TIME_OUT, false);
            if (!result.IsCompleted)
            {
                // On timeout the client is closed and false is returned with err left unchanged.
                tcpClient.Close();
                return false;
            }
            else if (!tcpClient.Connected)
            {
                // refused: the callback ends only a made connect, this one is ended here for its error
                try
                {
                    tcpClient.EndConnect(result);
                }
                catch (Exception e)
                {
                    err = e.Message;
                }
                return false;
            }
            else
            {
                //等待设备处理
                Thread.Sleep(50);
                return true;
            }            
        }

        /// <summary>
        /// Runs when the connect attempt finishes. For a successful connect this is where
        /// EndConnect is called and the receive loop begins.
        /// </summary>
        private void ConnectCallback(IAsyncResult iar)
        {
            TcpClient client = (TcpClient)iar.AsyncState;
            try
            {
                if (client.Client != null && client.Client.Connected)
                {
                    tcpClient.EndConnect(iar);
                    StartReceive();
                }
            }
            catch (Exception)
            {

            }
        }        

        #endregion

        #region Recv 操作
        public void StartReceive()
        {
            try
            {
                tcpClient.Client.BeginReceive(recvBuffer, 0, RECV_BUFFER_SIZE, SocketFlags.None,
                        new AsyncCallback(ReceiveCallback), tcpClient);
            }
            catch (Exception e)
            {
                Console.WriteLine("StartReceive 异常: " + e.Message);
            }                       
        }

        public void ReceiveCallback(IAsyncResult result)
        {
            // Once the client is closed or disconnected, the loop ends here without posting
            // another receive.
            if (tcpClient.Client == null || !tcpClient.Client.Connected)
            {
                return;
            }
            int recvLen = 0;
            try
            {
                recvLen = tcpClient.Client.EndReceive(result);
            }
            catch (Exception)
            {
                return;
            }                          
            
            // Zero bytes means the remote end closed the connection, so no new receive is posted
            // and the loop stops.
            if (recvLen > 0)
            {
                byte[] recvData = new byte[recvLen];

                // The copy is needed because recvBuffer is reused by the next BeginReceive.
                Array.Copy(recvBuffer, recvData, recvLen);

                AppendRecvData(recvData);

                try
                {
                    tcpClient.Client.BeginReceive(recvBuffer, 0, RECV_BUFFER_SIZE, SocketFlags.None,
                                new AsyncCallback(ReceiveCallback), tcpClient);
                }
                catch 
                {
                }

            }            
        }
        #endregion
    }
}
