/*
 * Wraps one TCP client connection. Connect makes up to five blocking connect attempts; on success
 * it wraps the socket in an HSClientSocket and starts a background receive thread and a background
 * send thread. Send only queues data under a lock, and the send thread drains that queue every 100
 * ms through the client socket. The receive thread loops on SocketReceiveHelper.RecvData and hands
 * each returned message to ClientSocket.Receive. Received and dropped events from the client
 * socket are re-raised to this class's subscribers. Dispose sets both volatile stop flags and
 * disposes the socket, and each thread notices the flags on its next loop check.
 */
using BraveTra.Common.Log;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// 自定义客户端
    /// </summary>
    public class HSClient
    {
        /// <summary>
        /// 客户端ID
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// 获取客户端套接字ID
        /// </summary>
        public string SocketID
        {
            get
            {
                // Reads the ID straight from the wrapped socket, so it reflects any later change
                // made through the setter.
                return this.ClientSocket.SocketID;
            }
            set
            {
                this.ClientSocket.SocketID = value;
            }
        }

        public HSClientSocket ClientSocket;

        private Thread mSendWork;

        private Thread mRecvWork;

        /// <summary>
        /// Shared by Send on caller threads and by SendThread; every Enqueue and Dequeue goes
        /// through synclock.
        /// </summary>
        private Queue<byte[]> mQueueSend;

        private object synclock;

        private static string LOG_NAME;

        //是否线程结束
        private volatile bool isThreadStoped = false;

        /// <summary>
        /// Volatile so that a write from Dispose on another thread is seen by the receive loop's
        /// next check.
        /// </summary>
        private volatile bool isRecvStoped = false;

        /// <summary>
        /// Passed to RecvData on every receive call as its size limit.
        /// </summary>
        private int mMaxDataLength;

        /// <summary>
        /// 连接状态
        /// </summary>
        public bool Connected
        {
            // Socket.Connected reports the state as of the last send or receive, so a dropped peer
            // may still read true until I/O fails.
            get { return this.ClientSocket.Socket.Connected; }
        }

        public HSClient()
        {
            this.synclock = new object();

            isThreadStoped = false;
            isRecvStoped = false;

            this.mMaxDataLength = 65536;

        }

        public HSClient(string ID)
            : this()
        {
            this.ClientID = ID;
        }

        public bool Connect(string ip, int port)
        {
            IPAddress ipAddress = IPAddress.Parse(ip);
            IPEndPoint ipEndpoint = new IPEndPoint(ipAddress, port);
            Socket _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                int ConnectionTimer = 5;//重试次数
                // Worked trace: the counter starts at 5 and the post-decrement makes it 4 on the
                // first pass, so nothing is logged; the second pass leaves 3 and logs attempt
                // 5-3=2. At most five passes are made, each followed by a one-second sleep.
                while (!_socket.Connected && (ConnectionTimer-- > 0))
                {
                    if (ConnectionTimer < 4)
                    {
                        Log.Log.MgrWriteLog(LogLevel.LOG_LEVEL_INFO, LOG_NAME,
                            "Try to connect the " + (5 - ConnectionTimer) + " time local[" + _socket.LocalEndPoint + "] remote[" + _socket.RemoteEndPoint + "]", "");
                    }
                    _socket.Connect(ipEndpoint);

                    Thread.Sleep(1000);
                }

                if (_socket.Connected)
                {
                    // ClientSocket is assigned only on success; until then SocketID, Connected and
                    // Send reach a null field or queue.
                    this.ClientSocket = new HSClientSocket(_socket);
                    // ClientID is copied once here, so changing ClientID afterwards does not
                    // change SocketID.
                    this.ClientSocket.SocketID = this.ClientID;

                    this.ClientSocket.OnReceived += new EventHandler<SocketReceiveArgs>(ClientSocket_OnReceived);
                    this.ClientSocket.OnSocketDroped += new EventHandler<SocketDropArgs>(ClientSocket_OnSocketDroped);

                    //接收线程
                    this.mRecvWork = new System.Threading.Thread(RecvThread);
                    // Background threads do not keep the process alive after the foreground
                    // threads end.
                    this.mRecvWork.IsBackground = true;
                    this.mRecvWork.Start();

                    // Created before the send thread starts because that thread reads the queue at
                    // once.
                    this.mQueueSend = new Queue<byte[]>();

                    //发送线程
                    this.mSendWork = new System.Threading.Thread(SendThread);
                    this.mSendWork.IsBackground = true;
                    this.mSendWork.Start();
                }
                return _socket.Connected;
            }
            catch (SocketException ex)
            {
                Log.Log.MgrWriteLog(LogLevel.LOG_LEVEL_INFO, LOG_NAME,
                            "Connect Error ", ex.Message + "\r\n" + ex.StackTrace);
                // On failure the new socket is closed, and ClientSocket keeps whatever value it
                // held before this call.
                _socket.Close();
                return false;
            }
        }

        private void ClientSocket_OnReceived(object sender, SocketReceiveArgs e)
        {
            if (this.OnReceived != null)
            {
                // The sender passed to subscribers is the wrapped client socket, not the original
                // sender.
                this.OnReceived(this.ClientSocket, e);
            }
        }

        private void ClientSocket_OnSocketDroped(object sender, SocketDropArgs e)
        {
            if (this.OnSocketDroped != null)
            {
                this.OnSocketDroped(this.ClientSocket, e);
            }
        }

        /// <summary>
        /// Only queues the bytes and does not check the connection. The data goes out on the send
        /// thread, after up to about 100 ms if that thread is sleeping.
        /// </summary>
        public void Send(byte[] data)
        {
            lock (this.synclock)
            {
                this.mQueueSend.Enqueue(data);
            }
        }

        /// <summary>
        /// 线程发送数据
        /// </summary>
        private void SendThread()
        {
            isThreadStoped = false;
            while (!isThreadStoped)
            {
                // A break from this inner loop leaves the unsent items queued for the next pass.
                while (this.mQueueSend.Count > 0)
                {
                    if (this.ClientSocket == null)
                    {
                        break;
                    }
                    if (this.ClientSocket.Socket == null)
                    {
                        break;
                    }

                    if (!this.ClientSocket.Socket.Connected)
                    {
                        Log.Log.MgrWriteLog(LogLevel.LOG_LEVEL_INFO, LOG_NAME,
                            "Connected Error ", "local[" + ClientSocket.Socket.LocalEndPoint + "]" +
                            " the target[" + ClientSocket.Socket.RemoteEndPoint + "] is disconnected");
                        break;
                    }

                    byte[] data = null;
                    lock (this.synclock)
                    {
                        // Taken under the same lock as Enqueue because Queue<T> is not safe for
                        // concurrent use.
                        data = this.mQueueSend.Dequeue();
                    }

                    this.ClientSocket.Send(data);
                }

                // A missing socket ends the send thread for good, whereas a disconnected socket
                // only pauses draining until the next pass.
                if (this.ClientSocket == null)
                {
                    Log.Log.MgrWriteLog(LogLevel.LOG_LEVEL_INFO, LOG_NAME,
                            "Invalid Socket", "");
                    break;
                }
                if (this.ClientSocket.Socket == null)
                {
                    Log.Log.MgrWriteLog(LogLevel.LOG_LEVEL_INFO, LOG_NAME,
                            "Invalid Inner Socket", "");
                    break;
                }

                // Sets the polling interval for new items and for the stop flag.
                Thread.Sleep(100);
            }

        }

        /// <summary>
        /// 线程接收数据
        /// </summary>
        private void RecvThread()
        {
            isRecvStoped = false;
            while (!isRecvStoped)
            {
                try
                {
                    // Returns without logging and without disposing the wrapper, unlike the
                    // disconnected case below.
                    if (ClientSocket.Socket == null)
                    {
                        return;
                    }
                    if (!this.ClientSocket.Socket.Connected)
                    {
                        Log.Log.MgrWriteLog(LogLevel.LOG_LEVEL_INFO, LOG_NAME,
                                "local[" + ClientSocket.Socket.LocalEndPoint + "]" +
                                " the target[" + ClientSocket.Socket.RemoteEndPoint + "] is disconnected", "");

                        this.ClientSocket.Dispose();
                        break;
                    }

                    // RecvData finishes a message split across reads within the same call, so no
                    // leftover bytes remain in this reference when it returns.
                    byte[] _remainData = null;
                    List<byte[]> _dataList = SocketReceiveHelper.RecvData(mMaxDataLength, ClientSocket.Socket, ref _remainData);
                    if(null!= _dataList)
                    {
                        foreach(var item in _dataList)
                        {
                            // Each item is one message from RecvData, handed to the session in the
                            // order returned.
                            ClientSocket.Receive(item);
                        }
                    }
                    else//对端已关闭或接收出错
                    {
                        this.ClientSocket.Dispose();
                        break;
                    }
                    
                }
                catch (SocketException ex)
                {
                    Log.Log.MgrWriteLog(LogLevel.LOG_LEVEL_INFO, LOG_NAME,
                        "SocketException Error ", ex.Message + "\r\n" + ex.StackTrace);

                    // Unlike the handler above, this raises the event with a null sender.
                    if (this.OnSocketDroped != null)
                        this.OnSocketDroped(null, new SocketDropArgs(ClientSocket.Socket, ex, null));

                    // The loop keeps running, so on its next pass it runs the null and
                    // disconnected checks against the disposed socket.
                    this.ClientSocket.Dispose();

                    //接收时异常 不用退出
                }
                catch (Exception ex)
                {
                    // Any other exception is logged and the loop keeps receiving.
                    Log.Log.MgrWriteLog(LogLevel.LOG_LEVEL_INFO, LOG_NAME,
                            "RecvThread Exception ", ex.Message + "\r\n" + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Does not wait for the threads. The send thread stops after its current sleep, and the
        /// receive thread stops once its current RecvData call returns or throws.
        /// </summary>
        public void Dispose()
        {
            this.isThreadStoped = true;
            this.isRecvStoped = true;
            if (this.ClientSocket != null)
                this.ClientSocket.Dispose();
        }

        /// <summary>
        /// 消息被动接收事件
        /// </summary>
        public event EventHandler<SocketReceiveArgs> OnReceived;

        /// <summary>
        /// 告警事件
        /// </summary>
        public event EventHandler<SocketDropArgs> OnSocketDroped;

        /// <summary>
        /// 结束事件
        /// </summary>
        public event EventHandler OnStoped;
        /// <summary>
        /// Runs once before the first use of HSClient, so LOG_NAME is set before any log call.
        /// </summary>
        static HSClient()
        {
            HSClient.LOG_NAME = "HSClient";
        }
    }
}
