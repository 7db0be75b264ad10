/*
 * Wraps one TCP Socket with a synchronous Send, a parser that turns one received chunk into a
 * function id and content, and a Dispose that closes the socket. Send failures are raised as
 * OnSocketDroped with the unsent bytes and a parsed packet is raised as OnReceived, so that a
 * holder such as HSServer can relay them. DispatchMsg holds a queued send loop that polls
 * SendQueue every 100 ms until the socket is gone or m_isDisposed is set.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

using BraveTra.Common.Log;

#endregion

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// Socket通信类，只实现Socket发送和接收的功能
    /// </summary>
    public class HSSocket
    {
        static readonly string mLogModelName = LogModelName.HSCommunication.GatewayServer.ToString();
        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SocketID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Socket _Socket;
        /// <summary>
        /// 发送队列线程
        /// </summary>
        private Thread threadSend;
        /// <summary>
        /// 发送队列
        /// </summary>
        private Queue<byte[]> SendQueue;
        private object m_syncobj = new object();
        /// <summary>
        /// 发送队列线程标识
        /// </summary>
        private volatile bool m_isDisposed = false;
        #endregion

        #region Properties
        /// <summary>
        /// 身份ID
        /// 
        /// </summary>
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// 套接字唯一标示
        /// 由HsServerSocket生成
        /// </summary>
        public string SocketID
        {
            get { return _SocketID; }
            set { _SocketID = value; }
        }

        public Socket Socket
        {
            get { return _Socket; }
            set { _Socket = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public HSSocket(Socket socket)
        {
            this.Socket = socket;
            // Both socket buffers are set to 65535 bytes for every wrapper, the listening one
            // included.
            this.Socket.SendBufferSize = 65535;
            this.Socket.ReceiveBufferSize = 65535;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Drains the queue, then sleeps 100 ms; returns when Socket is null or disconnected, or
        /// after a drain once Dispose has set m_isDisposed.
        /// </summary>
        private void DispatchMsg()
        {
            while (true)
            {
                if (this.Socket == null)
                {
                    return;
                }
                if (!this.Socket.Connected)
                {
                    return;
                }
                while (SendQueue.Count > 0)
                {
                    byte[] item = SendQueue.Dequeue();
                    try
                    {
                        DateTime begin = DateTime.Now;
                        int number = this.Socket.Send(item);
                        // A short send is only logged, with endpoints and elapsed time; the
                        // missing bytes are not resent.
                        if (number != item.Length)
                        {
                            TimeSpan ts = DateTime.Now - begin;
                            Log.Log.MgrWriteLog(LogLevel.Error, mLogModelName, string.Format("本地地址:{0}\t远程地址:{1}\t发送时长:{2:F2} ms\t接收超时时间:{3}", this.Socket.LocalEndPoint, this.Socket.RemoteEndPoint, ts.TotalMilliseconds, this.Socket.ReceiveTimeout), string.Format("Send方法，实际发送的字节:{0}\t请求发送的字节数:{1}", number, item.Length));
                        }
                    }
                    catch (SocketException sex)
                    {
                        // Failures are reported per item and the loop goes on with the next queued
                        // array.
                        if (OnSocketDroped != null)
                        {
                            OnSocketDroped(this, new SocketDropArgs(this.Socket, sex, item));
                        }
                    }
                    catch (Exception ex)
                    {
                        if (OnSocketDroped != null)
                        {
                            OnSocketDroped(this, new SocketDropArgs(this.Socket, ex, item));
                        }
                    }
                }
                if (m_isDisposed) return;
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data">发送数据</param>
        public void Send(byte[] data)
        {
            try
            {
                int number = 0;
                DateTime begin = DateTime.Now;
                // Blocks the calling thread until the socket takes the data; failures are not
                // thrown to the caller but raised as OnSocketDroped with the socket, the exception
                // and the data.
                number = this.Socket.Send(data);
                if (number != data.Length)
                {
                    TimeSpan ts = DateTime.Now - begin;
                    Log.Log.MgrWriteLog(LogLevel.Error, mLogModelName, string.Format("本地地址:{0}\t远程地址:{1}\t发送时长:{2:F2} ms\t接收超时时间:{3}", this.Socket.LocalEndPoint, this.Socket.RemoteEndPoint, ts.TotalMilliseconds, this.Socket.ReceiveTimeout), string.Format("Send方法，实际发送的字节:{0}\t请求发送的字节数:{1}", number, data.Length));
                }
            }
            catch (SocketException sex)
            {
                if (OnSocketDroped != null)
                {
                    OnSocketDroped(this, new SocketDropArgs(this.Socket, sex, data));
                }
            }
            catch (Exception ex)
            {
                if (OnSocketDroped != null)
                {
                    OnSocketDroped(this, new SocketDropArgs(this.Socket, ex, data));
                }
            }
        }


        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="data"></param>
        public void Receive(byte[] data)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        using (BinaryWriter bw = new BinaryWriter(ms))
                        {
                            bw.Write(data);
                            bw.Flush();
                            ms.Position = 0;

                            // The first four bytes form a header; after Helper.NetworkToHostOrder
                            // its upper 24 bits are the content length. For example a header value
                            // of 0x00000A05 gives datalen 10, so the chunk must be at least 18
                            // bytes: 4 header, 4 function id and 10 content.
                            int allLenAndLenOfType = Helper.NetworkToHostOrder(br.ReadBytes(4));
                            int datalen = allLenAndLenOfType >> 8;

                            // A shorter chunk raises no event and is not logged; bytes past the
                            // first packet are ignored.
                            if (ms.Length >= datalen + 8)
                            {
                                int funcId = Helper.NetworkToHostOrder(br.ReadBytes(4));
                                byte[] Content = br.ReadBytes(datalen);
                                //解析出一个完整的业务包，解析类型由HsServerSocket来解析数据
                                if (OnReceived != null)
                                {
                                    // The sender is null; subscribers get the socket and an array
                                    // of the whole header int, the function id and the content
                                    // bytes.
                                    OnReceived(null, new SocketReceiveArgs(this.Socket, new object[] { allLenAndLenOfType, funcId, Content }));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Log.MgrWriteLog(LogLevel.Error, mLogModelName, "接收数据异常：", ex.Message + " " + ex.StackTrace);
            }
        }
        private object m_disposeLocker = new object();

        /// <summary>
        /// m_isDisposed is set first so a running DispatchMsg loop stops after its current drain.
        /// </summary>
        public void Dispose()
        {
            lock (m_disposeLocker)
            {
                m_isDisposed = true;
                Socket.Close();
                Socket.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// 接收数据后触发事件
        /// </summary>
        public event EventHandler<SocketReceiveArgs> OnReceived;

        public event EventHandler<SocketDropArgs> OnSocketDroped;
    }
}
