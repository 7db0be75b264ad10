/*
 * Event data that bundles a socket, an exception and a byte array. The constructor fills all
 * three, and each stays settable afterwards through its property.
 */
using System;
using System.Net.Sockets;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// SocketSend类异常事件参数
    /// </summary>
    public class SocketDropArgs : EventArgs
    {
        private System.Net.Sockets.Socket _sck;
        /// <summary>
        /// Socket对象
        /// </summary>
        public System.Net.Sockets.Socket Socket
        {
            get { return _sck; }
            set { _sck = value; }
        }

        private Exception _ex;
        /// <summary>
        /// 异常
        /// </summary>
        public Exception Exception
        {
            get { return _ex; }
            set { _ex = value; }
        }

        private byte[] _DataSend;
        /// <summary>
        /// 发送的数据
        /// </summary>
        public byte[] SendData
        {
            get { return _DataSend; }
            set { _DataSend = value; }
        }

        /// <summary>
        /// Arguments are stored as given, without null checks, so a handler may see null for any of
        /// the three.
        /// </summary>
        public SocketDropArgs(System.Net.Sockets.Socket socket, Exception ex, byte[] sendData)
        {
            Socket = socket;
            Exception = ex;
            SendData = sendData;
        }
    }
}
