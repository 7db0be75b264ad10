/*
 * Accepts TCP connections on one address and port and keeps each live connection as an
 * HsServerSocket entry in ServerSocketList, paired with the HSSocket that wraps it. Start binds
 * the listening socket, lists it as an entry too, and starts a background thread. That thread's
 * Accept loop wraps each new connection, subscribes to its receive and drop events and gives it
 * its own receive thread. Each receive thread feeds byte chunks into the connection's
 * HSSocket.Receive, whose parsed packets come back through OnReceived with that HSSocket as
 * sender. Lookups, task-host sends and RemoveSocket take m_locker; Stop disposes every listed
 * socket, which also ends the Accept loop.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using BraveTra.Common;
using BraveTra.Common.Communication;
using BraveTra.Common.Log;


using Newtonsoft.Json;
#endregion

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// 服务端
    /// </summary>
    public class HSServer
    {
        /// <summary>
        /// Module name passed to every log write in this class.
        /// </summary>
        static readonly string mLogModelName = LogModelName.HSCommunication.GatewayServer.ToString();
        /// <summary>
        /// 服务器端套接字
        /// </summary>
        private ListenSocket m_serverSocket;
        /// <summary>
        /// 监听本机的 IP
        /// </summary>
        private IPAddress m_localIPAddress;
        /// <summary>
        /// 监听端口
        /// </summary>
        private int m_port;
        /// <summary>
        /// 数据接收区大小
        /// </summary>
        public int RecvBufferLength = 65536;
        /// <summary>
        /// 服务器端套接字列表
        /// </summary>
        public volatile List<HsServerSocket> ServerSocketList = new List<HsServerSocket>();

        private HSSocket m_hsSocket;

        /// <summary>
        /// 获取套接字时对应的 通信类
        /// </summary>
        /// <param name="socket"></param>
        /// <returns></returns>
        public HSSocket GetHSSocket(Socket socket)
        {
            // Scans the whole list and keeps the last entry whose Socket is the same reference, so
            // if one socket were listed twice the later entry wins; null when none matches.
            // Receive threads call this once per received chunk.
            lock (m_locker)
            {
                HsServerSocket hsServerSocket = null;
                for (int i = 0; i < this.ServerSocketList.Count; i++)
                {
                    if (ServerSocketList[i].Socket == socket)
                        hsServerSocket = ServerSocketList[i];
                }
                if (hsServerSocket != null) return hsServerSocket.HSSocket;
                return null;
            }
        }
        /// <summary>
        /// 获取套接字时对应的 通信类
        /// </summary>
        /// <param name="socket"></param>
        /// <returns></returns>
        private HsServerSocket GetHsServerSocket(Socket socket)
        {
            // Same scan as GetHSSocket(Socket) but returns the entry itself, which carries the
            // ShouldStopRecvThread flag that the receive loop polls.
            lock (m_locker)
            {
                HsServerSocket hsServerSocket = null;
                for (int i = 0; i < this.ServerSocketList.Count; i++)
                {
                    if (ServerSocketList[i].Socket == socket)
                        hsServerSocket = ServerSocketList[i];
                }
                if (hsServerSocket != null) return hsServerSocket;
                return null;
            }
        }
        /// <summary>
        /// Returns the HSSocket of the last entry whose ID is exactly the Manager name; an ID such
        /// as "Manager2" does not match here, although IsTaskHost excludes it by prefix. Null when
        /// no entry has that ID.
        /// </summary>
        public HSSocket MgrSocket
        {
            get
            {
                lock (m_locker)
                {
                    HsServerSocket hsServerSocket = null;
                    for (int i = 0; i < this.ServerSocketList.Count; i++)
                    {
                        if (ServerSocketList[i].HSSocket.ID != null
                            && ServerSocketList[i].HSSocket.ID.Equals(HSSocketType.Manager.ToString()))
                        {
                            hsServerSocket = ServerSocketList[i];
                        }
                    }
                    if (hsServerSocket != null) return hsServerSocket.HSSocket;
                    return null;
                }
            }
        }
        /// <summary>
        /// Collects every entry whose ID equals the Manager name, in list order; an empty list
        /// means none is connected under that ID.
        /// </summary>
        public List<HSSocket> MgrSocketList
        {
            get
            {
                try
                {
                    lock (m_locker)
                    {
                        List<HSSocket> hsSockets = new List<HSSocket>();
                        for (int i = 0; i < this.ServerSocketList.Count; i++)
                        {
                            if (ServerSocketList[i].HSSocket.ID != null
                                && ServerSocketList[i].HSSocket.ID.Equals(HSSocketType.Manager.ToString()))
                            {
                                hsSockets.Add(ServerSocketList[i].HSSocket);
                            }
                        }
                        return hsSockets;
                    }
                }
                catch
                {
                    // If building the list throws, falls back to a one-item list holding
                    // MgrSocket, which is null when no manager entry is found.
                    return new List<HSSocket>() { MgrSocket };
                }
            }
        }

        /// <summary>
        /// An ID counts as a task host unless it is null or empty, equals the See name, or starts
        /// with the Scheduler or Manager name. For example "Scheduler01" and "Manager" give false,
        /// while any other non-empty ID such as "Node3" gives true.
        /// </summary>
        public bool IsTaskHost(string id)
        {
            if (string.IsNullOrEmpty(id)
                || id == HSSocketType.See.ToString()
                || id.StartsWith(HSSocketType.Scheduler.ToString())
                || id.StartsWith(HSSocketType.Manager.ToString()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Matches ID with ==, an ordinal case-sensitive string comparison; a null id matches
        /// entries whose ID is still unset, and the last match wins.
        /// </summary>
        public HSSocket GetHSSocket(string id)
        {
            lock (m_locker)
            {
                HsServerSocket hsServerSocket = null;
                for (int i = 0; i < this.ServerSocketList.Count; i++)
                {
                    if (ServerSocketList[i].HSSocket.ID == id)
                    {
                        hsServerSocket = ServerSocketList[i];
                    }
                }
                if (hsServerSocket != null)
                {
                    return hsServerSocket.HSSocket;
                }
                return null;
            }
        }

        /// <summary>
        /// Reverse lookup by reference: returns the ID of the entry holding this exact HSSocket
        /// instance, or null when it is not listed.
        /// </summary>
        public string GetHSSocketId(HSSocket hsSocket)
        {
            lock (m_locker)
            {
                HsServerSocket hsServerSocket = null;
                for (int i = 0; i < this.ServerSocketList.Count; i++)
                {
                    if (ServerSocketList[i].HSSocket == hsSocket)
                    {
                        hsServerSocket = ServerSocketList[i];
                    }
                }
                if (hsServerSocket != null)
                {
                    return hsServerSocket.HSSocket.ID;
                }
                return null;
            }
        }

        private List<HSSocket> GetTaskHostSocketList()
        {
            lock (m_locker)
            {
                // The result is copied while the lock is held, so callers can send to it without
                // holding m_locker.
                return ServerSocketList.Where(p => IsTaskHost(p.HSSocket.ID)).Select(p => p.HSSocket).ToList();
            }
        }

        /// <summary>
        /// Does nothing when no connection has this ID; otherwise the packet is serialized and
        /// written synchronously on the caller's thread.
        /// </summary>
        public void Send(string id, DataPacker dp)
        {
            HSSocket hsSocket = this.GetHSSocket(id);
            if (hsSocket != null)
            {
                hsSocket.Send(dp.ToBytes());
            }
        }

        public void SendToTaskHost(DataPacker dp)
        {
            // Iterates the snapshot, so connections added or removed meanwhile are not seen;
            // ToBytes runs once per target.
            foreach (HSSocket hsSocket in GetTaskHostSocketList())
            {
                hsSocket.Send(dp.ToBytes());
            }
        }
        /// <summary>
        /// 服务端构造函数
        /// </summary>
        public HSServer(string ip, string ID = null)
        {
            // Any exception here, such as an unparsable ip, is swallowed, so the object is still
            // built with whatever fields were set before the failure.
            try
            {
                m_localIPAddress = IPAddress.Parse(ip);
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                this.m_serverSocket = new ListenSocket(socket);
                // This ID becomes the ID of the listening entry's HSSocket, so MgrSocket and
                // IsTaskHost treat that entry by it.
                this.m_serverSocket.ID = ID;


            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 开始监听事件
        /// </summary>
        public event EventHandler OnBeginListen;
        /// <summary>
        /// 接收过数据后触发事件
        /// </summary>
        public event EventHandler<SocketReceiveArgs> OnReceived;

        /// <summary>
        /// Raised when a client HSSocket reports a failed send, with the HSSocket found for the
        /// dropped socket as sender.
        /// </summary>
        public event EventHandler<SocketDropArgs> OnSocketDroped;

        /// <summary>
        /// 监听服务终止后触发事件
        /// </summary>
        public event EventHandler OnStoped;


        /// <summary>
        /// 启动服务器端监听
        /// </summary>
        /// <param name="Port"></param>
        public void Start(int Port)
        {
            // Bind and Listen run before any event or thread, so a port already in use makes Start
            // throw before OnBeginListen fires.
            this.m_port = Port;

            IPEndPoint serverIPEndPoint = new IPEndPoint(m_localIPAddress, this.m_port);
            this.m_serverSocket.StartListen(serverIPEndPoint);

            if (this.OnBeginListen != null)
            {
                this.OnBeginListen.Invoke(null, null);
            }
            // The listening socket is listed as well, so SocketDispose closes it on Stop and
            // lookups by ID can return it.
            ServerSocketList.Add(new HsServerSocket(this.m_serverSocket.Socket, this.m_serverSocket));
            // A background thread, so it does not keep the process alive after the foreground
            // threads end.
            this.m_thrFatherServerListening = new Thread(new ThreadStart(ExecuteListening));
            this.m_thrFatherServerListening.IsBackground = true;
            this.m_thrFatherServerListening.Start();


        }
        /// <summary>
        /// 监听线程信
        /// </summary>
        private void ExecuteListening()
        {
            try
            {
                // Runs until an exception leaves the inner catch: an Interrupted SocketException
                // or any non-socket exception, both of which end the thread without logging.
                while (true)
                {
                    try
                    {
                        Socket socket = this.m_serverSocket.Socket.Accept();
                        // The entry is added before the receive thread starts; otherwise that
                        // thread's GetHsServerSocket could find nothing and return at once.
                        lock (m_locker)
                        {
                            HSClientSocket hsClientSocket = new HSClientSocket(socket);
                            HsServerSocket hsServerSocket = new HsServerSocket(hsClientSocket.Socket, hsClientSocket);
                            hsServerSocket.ShouldStopRecvThread = false;
                            ServerSocketList.Add(hsServerSocket);
                            // Events of the client wrapper are relayed through this server's own
                            // OnReceived and OnSocketDroped.
                            hsClientSocket.OnReceived += new EventHandler<SocketReceiveArgs>(hsClientSocket_OnReceived);
                            hsClientSocket.OnSocketDroped += new EventHandler<SocketDropArgs>(hsClientSocket_OnSocketDroped);
                            // One thread per connection, given the raw socket that serves as its
                            // lookup key.
                            Thread thrReceive = new Thread(new ParameterizedThreadStart(ExecuteRecvClient));
                            thrReceive.Start(socket);
                        }
                    }
                    catch (SocketException ex) when (ex.SocketErrorCode != SocketError.Interrupted)//一次接受失败不结束监听;Stop关闭监听套接字时结束
                    {
                        Log.Log.MgrWriteLog(LogLevel.Error, mLogModelName, "接受连接异常：", ex.Message + " " + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }



        /// <summary>
        /// 数据到达处理
        /// 负责接收网络及功能模块的请求数据
        /// </summary>
        /// <param name="state"></param>
        private void ExecuteRecvClient(object state)
        {
            // Runs until RemoveSocket sets ShouldStopRecvThread, the socket reports not connected,
            // RecvData returns null or an exception is thrown. Disposing the raw socket here does
            // not remove its entry from ServerSocketList; RemoveSocket does that.
            Socket receiveSocket = state as Socket;
            try
            {
                HsServerSocket hsServerSocket = GetHsServerSocket(receiveSocket);
                if (hsServerSocket == null) return;
                while (!hsServerSocket.ShouldStopRecvThread)
                {
                    if (receiveSocket == null)
                    {
                        break;
                    }
                    if (!receiveSocket.Connected)
                    {
                        receiveSocket.Dispose();
                        break;
                    }
                    byte[] piece = null;
                    List<byte[]> read;
                    // RecvData reads with a buffer of RecvBufferLength bytes and returns zero or
                    // more chunks; each chunk goes to HSSocket.Receive, which raises at most one
                    // packet from it.
                    read = SocketReceiveHelper.RecvData(RecvBufferLength, receiveSocket, ref piece);
                    if (read != null)
                    {
                        foreach (byte[] data in read)
                        {
                            // Looked up again for each chunk, so once the entry is removed
                            // mid-batch the remaining chunks are not delivered.
                            HSSocket hsSocket = GetHSSocket(receiveSocket);
                            if (hsSocket != null)
                            {
                                hsSocket.Receive(data);
                            }
                        }
                    }
                    else//对端已关闭或接收出错
                    {
                        receiveSocket.Dispose();
                        break;
                    }
                }
            }
            catch (SocketException ex)
            {
                // On a socket error the wrapper is disposed, which closes the socket; its entry
                // stays listed.
                HSSocket hsSocket = GetHSSocket(receiveSocket);
                if (hsSocket != null)
                    hsSocket.Dispose();
                Log.Log.MgrWriteLog(LogLevel.Error, mLogModelName, "SocketException：", ex.Message + " " + ex.StackTrace);
            }
            catch (Exception ex)
            {
                Log.Log.MgrWriteLog(LogLevel.Error, mLogModelName, "接收数据异常：", ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Re-raises with the HSSocket for e.Socket as sender; that sender is null if the entry was
        /// already removed.
        /// </summary>
        void hsClientSocket_OnReceived(object sender, SocketReceiveArgs e)
        {
            if (this.OnReceived != null)
            {
                this.OnReceived.Invoke(GetHSSocket(e.Socket), e);
            }
        }

        void hsClientSocket_OnSocketDroped(object sender, SocketDropArgs e)
        {
            if (this.OnSocketDroped != null)
            {
                this.OnSocketDroped.Invoke(GetHSSocket(e.Socket), e);
            }
        }
        /// <summary>
        /// 关闭服务
        /// </summary>
        public void Stop()
        {
            // Subscribers are notified before any socket is closed.
            if (this.OnStoped != null)
            {
                this.OnStoped.Invoke(null, null);
            }
            // Closing the listening socket makes the blocked Accept throw, which ends the
            // listening thread; Join then waits up to 3000 ms for it.
            SocketDispose();
            this.m_thrFatherServerListening.Join(3000);
        }
        /// <summary>
        /// Socket集合全部释放
        /// </summary>
        private void SocketDispose()
        {
            // Disposes every entry, the listening one included, but leaves them all in the list.
            lock (m_locker)
            {
                for (int i = 0; i < ServerSocketList.Count; i++)
                {
                    ServerSocketList[i].HSSocket.Dispose();
                }
            }
        }

        /// <summary>
        /// 监听线程
        /// </summary>
        private Thread m_thrFatherServerListening;
        /// <summary>
        /// 锁
        /// </summary>
        private object m_locker = new object();




        /// <summary>
        /// 移除套接字
        /// </summary>
        /// <param name="socket"></param>
        public void RemoveSocket(Socket socket)
        {
            // Stops the connection's receive loop at its next check and unlists it; the socket
            // itself is not closed here.
            lock (m_locker)
            {
                HsServerSocket hsServerSocket = null;
                for (int i = 0; i < this.ServerSocketList.Count; i++)
                {
                    if (ServerSocketList[i].Socket == socket)
                        hsServerSocket = ServerSocketList[i];
                }
                if (hsServerSocket != null)
                {
                    hsServerSocket.ShouldStopRecvThread = true;
                    ServerSocketList.Remove(hsServerSocket);
                }
            }
        }





        /// <summary>
        /// 服务端接收到的套接字
        /// </summary>
        public class HsServerSocket
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private HSSocket _HSSocket;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Socket _Socket;
            /// <summary>
            /// 是否终止接收数据线程
            /// </summary>
            public volatile bool ShouldStopRecvThread = false;

            public HSSocket HSSocket
            {
                get { return _HSSocket; }
                set { _HSSocket = value; }
            }

            public Socket Socket
            {
                get { return _Socket; }
                set { _Socket = value; }
            }
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="hsSocket"></param>
            /// <param name="socket"></param>
            public HsServerSocket(HSSocket hsSocket, Socket socket)
            {
                ShouldStopRecvThread = false;
                this.HSSocket = hsSocket;
                this.Socket = socket;
            }

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="socket"></param>
            /// <param name="hsSocket"></param>
            public HsServerSocket(Socket socket, HSSocket hsSocket)
            {
                // Same as the other constructor with the parameters in the other order; Start uses
                // this order.
                ShouldStopRecvThread = false;
                this.HSSocket = hsSocket;
                this.Socket = socket;
            }
        }
    }

    /// <summary>
    /// Wraps the server's listening socket so it can be kept in ServerSocketList and disposed like
    /// any connection.
    /// </summary>
    internal class ListenSocket : HSSocket
    {
        public ListenSocket(Socket socket) : base(socket) { }

        internal void StartListen(IPEndPoint serverIPEndPoint)
        {
            this.Socket.Bind(serverIPEndPoint);
            // Up to 1000 pending connections may queue before Accept takes them.
            this.Socket.Listen(1000);
        }
    }
}
