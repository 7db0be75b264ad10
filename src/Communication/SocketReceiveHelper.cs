/*
 * Reads length-prefixed packets from a socket: each packet begins with a 4-byte header that
 * Helper.NetworkToHostOrder turns into the body length, and the body is handed out without the
 * header. BeginRecvData starts one asynchronous receive and, inside its completion callback,
 * finishes the first packet with blocking reads before passing the packet list, or null, to the
 * caller's delegate. RecvData and RecvData1 do the same work synchronously. When one read carries
 * bytes past the end of a packet, those bytes pass through the ref lastRecvRestPacket to RecvData,
 * which parses them before reading again and recurses, so one call can return several packets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// socket接收助手类
    /// </summary>
    public static class SocketReceiveHelper
    {
        /// <summary>
        /// Log category passed to every MgrWriteLog call in this class; set once by the static
        /// constructor.
        /// </summary>
        static string logCatalog;
         
        static SocketReceiveHelper()
        {
            logCatalog = "Communication";
        }

        /// <summary>
        /// 按实际收到的数据扩充包缓冲区,最大不超过包头声明的长度
        /// </summary>
        private static byte[] GrowPacketBuffer(byte[] buffer, int required, int packetLength)
        {
            // packetData starts at only the bytes the first read carried; a buffer that is already
            // big enough is returned unchanged.
            if (buffer.Length >= required)
                return buffer;
            // Doubling is done in long arithmetic to avoid int overflow. Example: length 2044,
            // required 3068, packetLength 5000 gives max(3068, 4088) = 4088; a later required of
            // 4092 gives 8176, capped to 5000.
            long size = Math.Max((long)required, (long)buffer.Length * 2);
            // Array.Resize allocates a new array and copies the old bytes, so callers must use the
            // returned reference. Callers cap each read at the bytes still owed, so required never
            // passes packetLength and the cap never cuts below what is needed.
            Array.Resize(ref buffer, (int)Math.Min(size, (long)packetLength));
            return buffer;
        }

        /// <summary>
        /// 开始接受数据回调
        /// </summary>
        /// <param name="packetList">包列表(每个包数据头4字节都已经去掉)</param>
        public delegate void BeginRecvDataCallBack(List<byte[]> packetList);

        /// <summary>
        /// 开始异步接受方法
        /// </summary>
        /// <param name="recvBufferLength">一次收取缓冲区大小</param>
        /// <param name="recvSocket">收取套接字</param>
        /// <param name="beginRecvDataCallBack">收完数据回调</param>
        public static void BeginRecvData(int recvBufferLength, Socket recvSocket, BeginRecvDataCallBack beginRecvDataCallBack)
        {
            // Captured by the completion callback and handed to the delegate; replaced by null
            // when the packet cannot be finished.
            List<byte[]> packetList = new List<byte[]>();

            try
            {
                byte[] byRecvBuffer = new byte[recvBufferLength];

                // Only one asynchronous read is issued. Everything after it, including any
                // blocking reads needed to finish the packet, runs inside this callback, and no
                // further BeginReceive is made here.
                recvSocket.BeginReceive(byRecvBuffer, 0, byRecvBuffer.Length, SocketFlags.None, (async) =>
                {
                    if (recvSocket == null)
                        return;

                    try
                    {
                        // EndReceive returns the byte count of this read; 0 means the peer closed
                        // the connection.
                        int rl = recvSocket.EndReceive(async);

                        if (rl >= 4)
                        {
                            //解析头部4字节(每个包的表头定义一个int)
                            byte[] head = new byte[4];
                            Array.Copy(byRecvBuffer, head, 4);

                            // The first 4 bytes of the read are the header giving the body length;
                            // the body handed out excludes them.
                            int packetLength = Helper.NetworkToHostOrder(head);

                            //判断首次接收的数量
                            int hasData = rl - 4 > packetLength ? packetLength : rl - 4;
                            // hasData is min(rl - 4, packetLength). For example, rl 30 with
                            // packetLength 10 gives 10 and leaves 16 glued bytes, while rl 100
                            // with packetLength 500 gives 96 and the rest must still be read.
                            byte[] packetData = new byte[hasData];
                            Array.Copy(byRecvBuffer, 4, packetData, 0, hasData);

                            if (hasData == packetLength)
                            {
                                packetList.Add(packetData);

                                #region 是否粘包
                                int packetGluedLen = rl - 4 - packetLength;//是否粘包长度
                                if (packetGluedLen > 0)//有粘包
                                {
                                    byte[] packetGluedData = new byte[packetGluedLen];
                                    Array.Copy(byRecvBuffer, hasData + 4, packetGluedData, 0, packetGluedLen);//粘包数据

                                    // The glued bytes become RecvData's leftover, so they are
                                    // parsed before any new socket read; if they hold only part of
                                    // the next packet, RecvData blocks on the socket for the
                                    // remainder.
                                    List<byte[]> packetGlued = RecvData(recvBufferLength, recvSocket, ref packetGluedData);//粘包数据未读完继续读数据(下次读时先读粘包数据)
                                    if (packetGlued != null && packetGlued.Count > 0)
                                        packetList = packetList.Concat(packetGlued).ToList();
                                }
                                #endregion

                                if (beginRecvDataCallBack != null)
                                    beginRecvDataCallBack(packetList);
                            }
                            else
                            {
                                int readedLength = rl - 4;//已读掉头和一些包体数据
                                // needRecvLength is the number of bytes still owed, capped at the
                                // buffer size, so a read never runs into the next packet and this
                                // path never leaves glued bytes.
                                int needRecvLength = packetLength - readedLength > byRecvBuffer.Length ? byRecvBuffer.Length : packetLength - readedLength;//需要接收数量

                                byRecvBuffer = new byte[recvBufferLength];

                                // Receive may return fewer bytes than asked; the loop keeps
                                // reading until the body is complete or Receive returns 0 because
                                // the peer closed.
                                while ((rl = recvSocket.Receive(byRecvBuffer, 0, needRecvLength, SocketFlags.None)) > 0)
                                {
                                    packetData = GrowPacketBuffer(packetData, readedLength + rl, packetLength);
                                    Array.Copy(byRecvBuffer, 0, packetData, readedLength, rl);
                                    readedLength = readedLength + rl;
                                    needRecvLength = packetLength - readedLength > byRecvBuffer.Length ? byRecvBuffer.Length : packetLength - readedLength;

                                    byRecvBuffer = new byte[recvBufferLength];

                                    if (readedLength >= packetLength)
                                    {
                                        break;
                                    }
                                }
                                if (readedLength < packetLength)//对端在包收完前关闭了连接
                                    packetList = null;
                                else
                                    packetList.Add(packetData);

                                if (beginRecvDataCallBack != null)
                                    beginRecvDataCallBack(packetList);
                            }
                        }
                        else if (rl > 0)//包头未收全,连同后续数据交给RecvData
                        {
                            // Here rl is 1 to 3, too few for a header; the bytes become RecvData's
                            // leftover, and RecvData reads more behind them before parsing.
                            byte[] packetRest = new byte[rl];
                            Array.Copy(byRecvBuffer, packetRest, rl);
                            packetList = RecvData(recvBufferLength, recvSocket, ref packetRest);
                            if (beginRecvDataCallBack != null)
                                beginRecvDataCallBack(packetList);
                        }
                        else//说明对端关闭了连接
                        {
                            if (beginRecvDataCallBack != null)
                            {
                                // Null tells the delegate that the connection closed before
                                // anything arrived.
                                beginRecvDataCallBack(null);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any failure inside the callback is logged and reported to the delegate
                        // as null.
                        Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, "RecvData Exception", ex.Message + "\n" + ex.StackTrace);
                        if (beginRecvDataCallBack != null)
                            beginRecvDataCallBack(null);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                // Only exceptions thrown while starting BeginReceive land here; they are logged
                // and the delegate is not called.
                Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, "RecvData Exception", ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 一次同步接受完同时完成分包
        /// </summary>
        /// <param name="recvBufferLength">一次收取缓冲区大小</param>
        /// <param name="recvSocket">收取套接字</param>
        /// <param name="lastRecvRestPacket">上次遗留不完整的包</param>
        /// <returns>收取到的数据集合</returns>
        public static List<byte[]> RecvData1(int recvBufferLength, Socket recvSocket, ref byte[] lastRecvRestPacket)
        {
            // Returns the first packet plus any packets found in glued bytes. Null means nothing
            // was read, the header declared zero length, the body could not be finished, RecvData
            // returned null, or an exception occurred.
            List<byte[]> res = new List<byte[]>();
            try
            {
                byte[] byRecvBuffer = new byte[recvBufferLength];

                int rl = 0;

                #region 上次的遗留会话
                // Leftover bytes from a previous read stand in for a socket read and are then
                // cleared, so they are consumed only once; they fit as long as they came from a
                // buffer no larger than recvBufferLength.
                if (lastRecvRestPacket != null && lastRecvRestPacket.Length != 0)
                {
                    rl = lastRecvRestPacket.Length;
                    Array.Copy(lastRecvRestPacket, 0, byRecvBuffer, 0, lastRecvRestPacket.Length);
                    lastRecvRestPacket = null;
                }
                else
                {
                    try
                    {
                        // A failed read is only logged; rl stays 0 and the method returns null
                        // below.
                        rl = recvSocket.Receive(byRecvBuffer, 0, byRecvBuffer.Length, SocketFlags.None);
                    }
                    catch (SocketException sex)
                    {
                        Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, "接收异常", sex.Message + "\n" + sex.StackTrace);
                    }
                    catch (Exception ex)
                    {
                        Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, "接收异常", ex.Message + "\n" + ex.StackTrace);
                    }
                }

                if (rl == 0)
                {
                    return null;
                }
                // With four bytes or fewer there is no body to parse yet, so the bytes go to
                // RecvData, which appends a further read before parsing.
                if (rl <= 4)//包头未收全或只收到包头,连同后续数据交给RecvData
                {
                    lastRecvRestPacket = new byte[rl];
                    Array.Copy(byRecvBuffer, lastRecvRestPacket, rl);
                    return RecvData(recvBufferLength, recvSocket, ref lastRecvRestPacket);
                }
                #endregion

                #region 真正会话
                //解析头部4字节(每个包的表头定义一个int)
                byte[] head = new byte[4];
                Array.Copy(byRecvBuffer, head, 4);

                int packetLength = Helper.NetworkToHostOrder(head);

                //判断首次接收的数量
                int hasData = rl - 4 > packetLength ? packetLength : rl - 4;
                byte[] packetData = new byte[hasData];
                Array.Copy(byRecvBuffer, 4, packetData, 0, hasData);

                // rl is above 4 here, so hasData is 0 only when the header declares a length of 0;
                // such a packet yields null.
                if (hasData == 0)
                {
                    return null;
                }

                if (hasData == packetLength)
                {
                    res.Add(packetData);

                    #region 是否粘包
                    int packetGluedLen = rl - 4 - packetLength;//是否粘包长度
                    if (packetGluedLen > 0)//有粘包
                    {
                        // Bytes past the end of this packet are stored in the ref leftover and
                        // consumed at once by RecvData, which clears it.
                        lastRecvRestPacket = new byte[packetGluedLen];
                        Array.Copy(byRecvBuffer, hasData + 4, lastRecvRestPacket, 0, packetGluedLen);//粘包数据

                        List<byte[]> packetGlued = RecvData(recvBufferLength, recvSocket, ref lastRecvRestPacket);//粘包数据未读完继续读数据(下次读时先读粘包数据)

                        if (packetGlued != null && packetGlued.Count > 0)
                            res = res.Concat(packetGlued).ToList();
                    }
                    #endregion
                }
                else
                {
                    int readedLength = rl - 4;
                    // Each read asks for at most the bytes still owed. Example: packetLength 5000,
                    // buffer 1024, a first read of 1024 leaves 1020 read and 3980 owed, so full
                    // reads then ask for 1024, 1024, 1024 and finally 908.
                    int needRecvLength = packetLength - readedLength > byRecvBuffer.Length ? byRecvBuffer.Length : packetLength - readedLength;

                    byRecvBuffer = new byte[recvBufferLength];

                    try
                    {
                        while ((rl = recvSocket.Receive(byRecvBuffer, 0, needRecvLength, SocketFlags.None)) > 0)
                        {
                            packetData = GrowPacketBuffer(packetData, readedLength + rl, packetLength);
                            Array.Copy(byRecvBuffer, 0, packetData, readedLength, rl);
                            readedLength = readedLength + rl;
                            needRecvLength = packetLength - readedLength > byRecvBuffer.Length ? byRecvBuffer.Length : packetLength - readedLength;

                            byRecvBuffer = new byte[recvBufferLength];

                            if (readedLength >= packetLength)
                            {
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, "接收异常", ex.Message + "\n" + ex.StackTrace);
                    }

                    if (readedLength < packetLength)//出错或对端关闭,包未收完,不当作完整包交出
                        return null;
                    res.Add(packetData);
                }
                #endregion

                return res;

            }
            catch (SocketException sex)
            {
                Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, "接收异常", sex.Message + "\n" + sex.StackTrace);
                return null;
            }
            catch (Exception ex)
            {
                Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, "接收异常", ex.Message + "\n" + ex.StackTrace);
                return null;
            }

        }

        /// <summary>
        /// 一次同步接受,完成一次接受
        /// </summary>
        /// <param name="recvBufferLength"></param>
        /// <param name="recvSocket"></param>
        /// <param name="lastRecvRestPacket"></param>
        /// <returns></returns>
        public static List<byte[]> RecvData(int recvBufferLength, Socket recvSocket, ref byte[] lastRecvRestPacket)
        {
            // Returns the packets that one read yields: either a complete first packet plus any
            // packets recovered from glued bytes, or a single packet finished with further
            // blocking reads. Null means the peer closed, a read failed, the socket was disposed,
            // or the body was left short.
            List<byte[]> res = new List<byte[]>();
            try
            {
                byte[] byRecvBuffer = new byte[recvBufferLength];

                int rl = 0;

                #region 上次的遗留会话
                // A non-empty leftover replaces the socket read and is cleared at once, so a
                // recursive call never sees the same bytes twice.
                if (lastRecvRestPacket != null && lastRecvRestPacket.Length != 0)
                {
                    rl = lastRecvRestPacket.Length;
                    Array.Copy(lastRecvRestPacket, 0, byRecvBuffer, 0, lastRecvRestPacket.Length);
                    lastRecvRestPacket = null;
                }
                else
                {
                    // sTime lets the SocketException log show how long the read waited next to
                    // ReceiveTimeout, so the two can be compared.
                    DateTime sTime = DateTime.Now;
                    try
                    {
                        rl = recvSocket.Receive(byRecvBuffer, 0, byRecvBuffer.Length, SocketFlags.None);
                    }
                    catch (SocketException sex)
                    {
                        TimeSpan tSpan = DateTime.Now - sTime;
                        Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, string.Format("Local:{0},Peer:{1},start:{2},recvTimeout:{3}", recvSocket.LocalEndPoint.ToString(), recvSocket.RemoteEndPoint.ToString(), tSpan.TotalMilliseconds, recvSocket.ReceiveTimeout), "\n" + sex.Message + "\n" + sex.StackTrace);
                    }
                    catch (Exception ex)
                    {
                        Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, string.Format("Local:{0},Peer:{1}", recvSocket.LocalEndPoint.ToString(), recvSocket.RemoteEndPoint.ToString()), ex.Message + "\n" + ex.StackTrace);
                    }
                }

                // A closed peer and a swallowed read exception both leave rl at 0 and yield null.
                if (rl == 0)
                    return null;
                #endregion

                #region 真正会话
                //解析头部4字节(每个包的表头定义一个int)
                if (rl > 4)
                {
                    byte[] head = new byte[4];
                    Array.Copy(byRecvBuffer, head, 4);

                    int packetLength = Helper.NetworkToHostOrder(head);

                    //判断首次接收的数量
                    int hasData = rl - 4 > packetLength ? packetLength : rl - 4;//掉去头剩下的数据
                    // hasData = min(rl - 4, packetLength); packetData starts at that size and
                    // grows only on the multi-read path below.
                    byte[] packetData = new byte[hasData];
                    Array.Copy(byRecvBuffer, 4, packetData, 0, hasData);

                    if (hasData == packetLength)
                    {
                        res.Add(packetData);

                        #region 是否粘包
                        int packetGluedLen = rl - 4 - packetLength;//是否粘包长度
                        if (packetGluedLen > 0)//有粘包
                        {
                            // Glued bytes become the leftover for a recursive call that parses
                            // them first, and each further complete packet adds one more level.
                            // Example: 30 bytes are read with header 10, a 10-byte body, then 16
                            // glued bytes whose header says 20; the recursion takes 12 body bytes
                            // from them and reads the last 8 from the socket.
                            lastRecvRestPacket = new byte[packetGluedLen];
                            Array.Copy(byRecvBuffer, hasData + 4, lastRecvRestPacket, 0, packetGluedLen);//将粘包数据拷贝

                            // A null from the recursion is skipped, so the first packet is still
                            // returned even if a later one fails.
                            List<byte[]> packetGlued = RecvData(recvBufferLength, recvSocket, ref lastRecvRestPacket);//粘包数据未读完继续读数据(下次读时先读粘包数据)
                            if (packetGlued != null && packetGlued.Count > 0)
                                res = res.Concat(packetGlued).ToList();
                        }
                        #endregion
                        return res;
                    }

                    //区分可一次接受完，需要多次接受情况
                    int readedLength = rl - 4;//已接受的长度
                    // Reached only when the first read ended inside the body; needRecvLength caps
                    // each read at the bytes still owed, so nothing from the next packet is
                    // consumed.
                    int needRecvLength = packetLength - readedLength > byRecvBuffer.Length ? byRecvBuffer.Length : packetLength - readedLength;

                    byRecvBuffer = new byte[recvBufferLength];

                    try
                    {
                        while ((rl = recvSocket.Receive(byRecvBuffer, 0, needRecvLength, SocketFlags.None)) > 0)
                        {
                            // packetData holds only the bytes read so far and is grown before each
                            // copy by GrowPacketBuffer.
                            packetData = GrowPacketBuffer(packetData, readedLength + rl, packetLength);
                            Array.Copy(byRecvBuffer, 0, packetData, readedLength, rl);
                            readedLength = readedLength + rl;
                            needRecvLength = packetLength - readedLength > byRecvBuffer.Length ? byRecvBuffer.Length : packetLength - readedLength;

                            byRecvBuffer = new byte[recvBufferLength];

                            if (readedLength >= packetLength)
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, string.Format("Local:{0},Peer:{1}", recvSocket.LocalEndPoint.ToString(), recvSocket.RemoteEndPoint.ToString()), ex.Message + "\n" + ex.StackTrace);
                    }

                    if (readedLength < packetLength)//超时、出错或对端关闭,包未收完,不当作完整包交出
                        return null;
                    res.Add(packetData);

                    return res;
                }
                else//解析剩余数
                {
                    // With four bytes or fewer, the next read is appended right after them in the
                    // same buffer, and the combined bytes become the leftover for a recursive call
                    // that parses the header.
                    int needReceivLen = recvSocket.Receive(byRecvBuffer, rl, byRecvBuffer.Length - rl, SocketFlags.None);
                    if (needReceivLen <= 0)//对端已关闭,不再递归
                        return null;
                    lastRecvRestPacket = new byte[rl + needReceivLen];
                    Array.Copy(byRecvBuffer, 0, lastRecvRestPacket, 0, (rl + needReceivLen));
                    List<byte[]> packetGlued = RecvData(recvBufferLength, recvSocket, ref lastRecvRestPacket);//粘包数据未读完继续读数据(下次读时先读粘包数据)
                    if (packetGlued != null && packetGlued.Count > 0)
                        res = res.Concat(packetGlued).ToList();

                    return res;
                }

                #endregion
            }
            catch (ObjectDisposedException)//套接字已释放,读不到地址
            {
                return null;
            }
            catch (SocketException sex)
            {
                // Socket errors outside the inner try blocks, such as on the read that follows a
                // short header, are logged with both endpoints and yield null.
                Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, string.Format("Local:{0},Peer:{1}", recvSocket.LocalEndPoint.ToString(), recvSocket.RemoteEndPoint.ToString()), sex.Message + "\n" + sex.StackTrace);
                return null;
            }
            catch (Exception ex)
            {
                Log.Log.MgrWriteLog(LogLevel.Error, logCatalog, string.Format("Local:{0},Peer:{1}", recvSocket.LocalEndPoint.ToString(), recvSocket.RemoteEndPoint.ToString()), ex.Message + "\n" + ex.StackTrace);
                return null;
            }
        }
    }
}
