using System.Net.Sockets;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// 客户端socket会话
    /// </summary>
    public class HSClientSocket : HSSocket
    {
        /// <summary>
        /// Kept on the session for callers; this constructor sets no value, so it holds the enum
        /// default.
        /// </summary>
        public HSSocketType SocketType { get; set; }

        /// <summary>
        /// 构造客户端
        /// </summary>
        /// <param name="socket"></param>
        public HSClientSocket(Socket socket) : base(socket)
        {
        }
    }
}
