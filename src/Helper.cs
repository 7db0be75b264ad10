/*
 * Converts a 32-bit int to its four big-endian bytes and back; 1 becomes 00 00 00 01, and
 * NetworkToHostOrder reads only the first four bytes.
 */
using System;
using System.Text;
using System.Net;

namespace BraveTra.Common
{
    public class Helper
    {
        public static byte[] HostToNetworkOrder(int host)
        {
            int hostn = IPAddress.HostToNetworkOrder(host);

            byte[] order = BitConverter.GetBytes(hostn);

            return order;
        }

        public static int NetworkToHostOrder(byte[] btValue)
        {
            int value = BitConverter.ToInt32(btValue, 0);

            return IPAddress.NetworkToHostOrder(value);
        }
    }
}
