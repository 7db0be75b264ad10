/*
 * Binds a listening socket to a local endpoint so it can accept incoming connections.
 */
using System.Net.Sockets;
using System.Net;

namespace BraveTra.Common.Communication
{
    internal class HSServerSocket : HSSocket
    {
        public HSServerSocket(Socket socket)
            : base(socket)
        {
        }

        internal void Bind(IPEndPoint iep)
        {
            Socket.Bind(iep);
            // Bind must come first; up to 1000 pending connections queue awaiting accept.
            Socket.Listen(1000);
        }
    }
}
