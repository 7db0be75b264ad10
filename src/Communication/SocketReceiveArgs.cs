/*
 * Event data pairing a socket with received data held as an object array. Both are set by the
 * constructor and can be replaced through their properties.
 */
using System;
using System.Net.Sockets;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// SocketReceive类接收完成事件返回参数
    /// </summary>
    public class SocketReceiveArgs : EventArgs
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

        private object[] _Data;
        /// <summary>
        /// 接收到的数据
        /// </summary>
        public object[] Data
        {
            get { return this._Data; }
            set { this._Data = value; }
        }

        /// <summary>
        /// data goes straight into the field, which has the same effect as using the Data setter.
        /// </summary>
        public SocketReceiveArgs(System.Net.Sockets.Socket Socket, object[] data)
        {
            this.Socket = Socket;
            this._Data = data;
        }
    }
}
