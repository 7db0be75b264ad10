using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Threading;

namespace BraveTra.Common
{
    /// <summary>Telnet 登录相关辅助类</summary>
    public class Telnet
    {
        /// <summary>
        /// Option bytes are compared as chars. Convert.ToChar(byte) maps 0–255 one-to-one onto
        /// U+0000–U+00FF, so chars built from received bytes match these values exactly.
        /// </summary>
        private readonly char _cIAC = Convert.ToChar(255);
        private readonly char _cDO = Convert.ToChar(253);
        private readonly char _cDONT = Convert.ToChar(254);
        private readonly char _cWILL = Convert.ToChar(251);
        private readonly char _cWONT = Convert.ToChar(252);
        private readonly char _cSUBNEGOTIATION = Convert.ToChar(250);
        private readonly char _cSUBNEGOTIATIONEND = Convert.ToChar(240);

        //recievd byte from server
        private byte[] _buffer = new byte[100000];
        /// <summary>
        /// Holds the commands ParseTelnet found in the current packet. It is emptied after each
        /// reply is sent.
        /// </summary>
        private ArrayList _ctrlQue = new ArrayList();

        private string _responseOption = "";
        /**/		/// <summary>Socket, our telnet client connection</summary>
        private Socket _connection;

        private IPEndPoint _ipEndPoint;
        //server_address;
        private string _address;
        //our telnet port
        private int _port;

        /**/		/// <summary>CommandTimeout/ session timeout</summary>
        private int _commandTimeout;

        /// <summary>
        /// _responseData holds only the latest non-empty decoded packet and is what WaitFor
        /// searches. _sessionLog accumulates every such packet.
        /// </summary>
        private string _responseData = "";
        private string _sessionLog = "";
        private string _workingData = "";

        /// <param name="Address">Hostname or IP Address</param>
        /// <param name="Port">Port to communicate on (23 is the telnet port)</param>
        /// <param name="CommandTimeout">Seconds to wait for command responses</param>
        public Telnet(string Address, int Port, int CommandTimeout)
        {
            // Only stores the settings; nothing is resolved or connected until Connect.
            // CommandTimeout is in seconds and bounds each WaitFor call.
            _address = Address;
            _port = Port;
            _commandTimeout = CommandTimeout;
        }

        public string WorkingData
        {
            get { return _workingData; }
        }


        /// <summary>Connect to Address at Port</summary>
        /// <returns>true if successful, false if not</returns>
        public bool Connect()
        {
            // Name resolution runs before the try, so a DNS failure throws instead of returning
            // false.
            IPAddress ip = GetHostAddress(_address);
            _connection = new Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            _ipEndPoint = new IPEndPoint(ip, _port);
            try
            {
                _connection = new Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                _connection.Connect(_ipEndPoint);
                AsyncCallback callback = new AsyncCallback(OnPacketReceived);
                // Starts the receive loop. OnPacketReceived starts each later receive once its
                // packet is handled, so one receive waits at a time.
                _connection.BeginReceive(_buffer, 0, _buffer.Length, SocketFlags.None, callback, _connection);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Requires a prior Connect; otherwise _connection is null. A socket that the server's
        /// close has already closed is not shut down again.
        /// </summary>
        public void DisConnect()
        {
            if (_connection.Connected)
                _connection.Shutdown(SocketShutdown.Both);
            _connection.Close();
            _connection.Dispose();
        }

        /// <summary>
        /// Runs on a socket callback thread. A zero-byte read means the server closed the stream,
        /// so the socket is shut down and no further receive is started. Every exception ends here
        /// and goes to the console writer.
        /// </summary>
        private void OnPacketReceived(IAsyncResult ar)
        {
            try
            {
                Socket socket = (Socket)ar.AsyncState;
                int bytesReceived = socket.EndReceive(ar);
                if (bytesReceived > 0)
                {
                    //对传入的字符串进行处理（替换\r，去掉\n）
                    string indata = "";
                    for (int i = 0; i < bytesReceived; i++)
                    {
                        // Each char carries one raw byte. '\r' becomes a double-quote char and
                        // '\n' is dropped, so ok\r\n becomes ok".
                        char c = Convert.ToChar(_buffer[i]);
                        switch (c)
                        {
                            case '\r':
                                indata += Convert.ToString((char)34);
                                break;
                            case '\n':
                                break;
                            default:
                                indata += Convert.ToString(c);
                                break;
                        }
                    }
                      
                    //如果传入空的字符串,则变为双引号
                    try
                    {
                        int length = indata.Length;
                        if (length == 0)
                        {
                            indata = Convert.ToString((char)34);
                        }

                        // Converts back to bytes, one char per byte. Nothing is lost because every
                        // char here is below 256.
                        byte[] byteData = new byte[length];
                        //客户端编码方式
                        for (int i = 0; i < length; i++)
                            byteData[i] = Convert.ToByte(indata[i]);

                        //解析Telnet控制命令
                        string strBeforCode = ParseTelnet(byteData);
                        //中文解码
                        string strAfterCode = deCoding(strBeforCode);
                        _workingData = strAfterCode;

                        if (strAfterCode != "")
                        {
                            _responseData = strAfterCode;
                            _sessionLog += strAfterCode;
                        }

                        // A reply is always sent, even with no commands queued.
                        ExecuteCommand();
                        socket.BeginReceive(_buffer, 0, _buffer.Length, SocketFlags.None, new AsyncCallback(OnPacketReceived), socket);

                    }
                    catch (Exception err)
                    {
                        throw new Exception("Unable to parse telnet string:" + err.Message);
                    }

                }
                else
                {
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Close();
                }
            }
            catch (Exception err)
            {
                ConsoleWrite.Instance.WriteLine("Error receiving telnet data :" + err.Message);
            }
        }

        /// <summary>
        /// Builds one combined reply from every queued command and sends it in a single write. It
        /// then resets the reply and the queue for the next packet. Errors go to the console writer
        /// instead of being thrown.
        /// </summary>
        private void ExecuteCommand()
        {
            try
            {
                string result;
                for (int i = 0; i < _ctrlQue.Count; i++)
                {   //对传入的命令行依次进行处理
                    result = (string)_ctrlQue[i];
                    ConstructReply(result);
                }
                //回复处理后的命令
                SendCommand(_responseOption);
                _responseOption = "";
                _ctrlQue.Clear();
            }
            catch (Exception err)
            {
                ConsoleWrite.Instance.WriteLine("Processing error:" + err.Message);
            }
        }


        /// <summary>解析出TELNET控制命令,如果有的话,回答 'WONT' or 'DONT'</summary>
        /// <param name="rcvdByte">服务器回复的报文</param>
        /// <returns>不含报文中Telnet格式的字符串</returns>
        private string ParseTelnet(byte[] rcvdByte)
        {
            // Splits a packet into plain text and control commands. Each pass finds the first
            // _cIAC char. If one of the four option chars follows it, those three chars are
            // queued as one command and scanning continues after them; a subnegotiation is queued
            // whole, and other two-char commands are dropped. Text without that char is returned
            // unchanged. Example: _cIAC, _cDO, 1 followed by login: queues one three-char command
            // and returns login:. Any index error is rethrown as "Unable to parse telnet string".
            string line = "";
            string rcvd_prestr = "";
            string cmd = "";
            bool done = false;
            int idx = 0;
            int subidx = 0;
            try
            {
                for (int i = 0; i < rcvdByte.Length; i++)
                {
                    char c = Convert.ToChar(rcvdByte[i]);
                    rcvd_prestr += Convert.ToString(c);
                }
                //cmd: “\0xff \0xfb \0x00 “or“\0xff \0xfb \0x01“ 
                //TELNET命令“服务器询问前是否回应 请求”“Server offer Client to Active Server side echo”
                //0xff：Interpret As Command(IAC); 0xfd：DO; 0xfe：DON’T; 0xfb：Will;  0xfc：Won’t  0xfa：Sub Negotiation; 0xf0：End of
                //subNegotiation parameters.
                //option code: 0:Echo off;  1: Echo on;    
                //cmd: "\0xff \0xfa 0x01 \0xff \0xf0 “     Sub Negotiation  ?ip format?
                while (!done)
                {
                    int len = rcvd_prestr.Length;
                    idx = rcvd_prestr.IndexOf(Convert.ToString(_cIAC));
                    if (idx > len)
                        idx = rcvd_prestr.Length;

                    //如果响应信息中含有0xff字符
                    if (idx != -1)
                    {
                        line += rcvd_prestr.Substring(0, idx);

                        char option = rcvd_prestr[idx + 1];
                        if (option == _cDO || option == _cDONT || option == _cWILL || option == _cWONT)
                        {
                            cmd = rcvd_prestr.Substring(idx, 3);

                            _ctrlQue.Add(cmd);
                            rcvd_prestr = rcvd_prestr.Substring(idx + 3);
                        }
                        else if (option == _cIAC)
                        {
                            // A doubled _cIAC is one data char of that value.
                            line += Convert.ToString(_cIAC);
                            rcvd_prestr = rcvd_prestr.Substring(idx + 2);
                        }
                        else if (option == _cSUBNEGOTIATION)
                        {
                            // The command runs to its end char, or to the end of the packet.
                            subidx = rcvd_prestr.IndexOf(Convert.ToString(_cSUBNEGOTIATIONEND), idx);
                            if (subidx == -1)
                                subidx = rcvd_prestr.Length - 1;
                            cmd = rcvd_prestr.Substring(idx, subidx - idx + 1);
                            _ctrlQue.Add(cmd);
                            rcvd_prestr = rcvd_prestr.Substring(subidx + 1);
                        }
                        else
                        {
                            // Any other command is two chars long and needs no reply.
                            rcvd_prestr = rcvd_prestr.Substring(idx + 2);
                        }
                    }
                    else
                    {
                        line += rcvd_prestr;
                        done = true;
                    }
                }
            }
            catch (Exception err)
            {
                throw new Exception("Unable to parse telnet string:" + err.Message);
            }
            return line;
        }

        //解析主机地址
        private static IPAddress GetHostAddress(string hostname)
        {
            // The first resolved address is taken as is, and Connect makes a socket of its address
            // family. Dns.GetHostEntry also accepts an IP literal.
            IPHostEntry host = Dns.GetHostEntry(hostname);
            return host.AddressList[0];
        }

        /// <summary>
        /// Turns one queued command into reply chars appended to _responseOption, and commands
        /// shorter than three chars add nothing. A reply is _cIAC, then a char chosen from the
        /// command's second char, then the command's third char echoed back. If the third char is 1
        /// or 3, the first mapping is used; otherwise the second. Example: _cIAC, _cDO, 1 gives
        /// _cIAC, _cWILL, 1, while with 5 in place of 1 it gives _cIAC, _cWONT, 5. When the second
        /// char matches no branch, only the _cIAC prefix is added.
        /// </summary>
        private void ConstructReply(string strMsg)
        {
            try
            {
                char option, response, reply, optionCode;
                bool bRes = false;

                if (strMsg.Length < 3) return;
                option = strMsg[1];
                response = strMsg[2];
                // response is compared with the char codes 1 and 3, not the digits '1' and '3'.
                if (response == 1 || response == 3)
                {
                    bRes = true;
                }

                //回复命令都以0xff开头 
                _responseOption += _cIAC.ToString();

                if (bRes)
                {
                    if (option == _cDO)
                    {
                        reply = _cWILL;
                        _responseOption += reply.ToString();
                        _responseOption += response.ToString();
                    }
                    if (option == _cDONT)
                    {
                        reply = _cWONT;
                        _responseOption += reply.ToString();
                        _responseOption += response.ToString();
                    }
                    if (option == _cWILL)
                    {
                        reply = _cDO;
                        _responseOption += reply.ToString();
                        _responseOption += response.ToString();
                    }
                    if (option == _cWONT)
                    {
                        reply = _cDONT;
                        _responseOption += reply.ToString();
                        _responseOption += response.ToString();
                    }
                    if (option == _cSUBNEGOTIATION)
                    {
                        optionCode = strMsg[3];    //0ption Code: 0x18:Term-Type; 0x20: TS SPEED; 0x23:X DISPLAY; 0x24: Environ; 0x27: New-Environ
                        if (optionCode == '1')
                        {
                            reply = _cSUBNEGOTIATION;
                            _responseOption += reply.ToString();
                            _responseOption += response.ToString();
                            _responseOption += "0";
                            _responseOption += _cIAC.ToString();
                            _responseOption += _cSUBNEGOTIATIONEND.ToString();
                        }
                    }
                }
                else
                {
                    if (option == _cDO)
                    {
                        reply = _cWONT;
                        _responseOption += reply.ToString();
                        _responseOption += response.ToString();
                    }
                    if (option == _cDONT)
                    {
                        reply = _cWONT;
                        _responseOption += reply.ToString();
                        _responseOption += response.ToString();
                    }
                    if (option == _cWILL)
                    {
                        reply = _cDONT;
                        _responseOption += reply.ToString();
                        _responseOption += response.ToString();
                    }
                    if (option == _cWONT)
                    {
                        reply = _cDONT;
                        _responseOption += reply.ToString();
                        _responseOption += response.ToString();
                    }
                }
            }
            catch (Exception err)
            {
                throw new Exception("Error constructing telnet reply:" + err.Message);
            }
        }

        /// <summary>
        /// Each char is sent as one byte. Convert.ToByte throws for a char above 255; that is
        /// caught and logged, and nothing is sent. EndSend blocks until the write completes.
        /// </summary>
        private void SendCommand(string msg)
        {
            try
            {
                byte[] byteCmd = new byte[msg.Length];
                for (int i = 0; i < msg.Length; i++)
                {
                    byteCmd[i] = Convert.ToByte(msg[i]);
                }
                IAsyncResult ar = _connection.BeginSend(byteCmd, 0, byteCmd.Length, SocketFlags.None, null, _connection);
                //  Send the comand
                _connection.EndSend(ar);
            }
            catch (Exception err)
            {
                ConsoleWrite.Instance.WriteLine("Error sending telnet command :" + err.Message);
            }
        }

        /// <summary>
        /// Waits for a given response or times out. If times out, Throw Exception and
        /// Telnet script blows up.
        /// </summary>
        /// <param name="DataToWaitFor">String you expect to get back from telnet server.</param>
        /// <returns>0 if success.</returns>
        public int WaitFor(string DataToWaitFor)
        {
            // Polls every 1 ms until the text appears, ignoring case, in the latest response, or
            // until the deadline passes. Example: a timeout of 10 puts the deadline 100,000,000
            // ticks, that is 10 s, ahead. Because _responseData is replaced on each packet, the
            // text must arrive within one packet.
            long deadlineTicks;

            //set the response timeout to be whatever the it is set to now
            DateTime now = DateTime.Now;
            now = now.AddSeconds(_commandTimeout);
            deadlineTicks = now.Ticks;  //输入的时间转换为计数器的时间计数

            long nowTicks = 0;

            //check for error
            while (_responseData.ToLower().IndexOf(DataToWaitFor.ToLower()) == -1)
            {
                now = DateTime.Now;
                nowTicks = now.Ticks;

                if (nowTicks > deadlineTicks)
                {
                    throw new Exception("Error Waiting For Response To:" + DataToWaitFor);
                }
                System.Threading.Thread.Sleep(1); //挂起1毫秒
            }
            // Cleared on success, so the next call waits for new data.
            _responseData = "";
            return 0;
        }

        /// <summary>
        /// Writes the message, then the telnet line end (CR LF) as a separate write.
        /// </summary>
        public void Send(string message)
        {
            SendCommand(message);
            SendCommand("\r\n");
        }

        public string SessionLog
        {
            get { return _sessionLog; }
        }


        #region 编码

        /// <summary>按照指定的编码格式，将字符串重新解码</summary>
        /// <param name="GBKString"></param>
        /// <returns></returns>
        private string deCoding(string GBKString)
        {
            // Reverses the one-char-per-byte mapping and decodes the bytes as GB18030, so
            // multibyte Chinese text survives the byte-wise handling above.
            char[] chars = GBKString.ToCharArray();
            byte[] bytes = new byte[chars.Length];
            for (int j = 0; j < chars.Length; j++)
            {
                bytes[j] = (byte)chars[j];
            }

            Encoding encode = Encoding.GetEncoding("GB18030");    //客户端编码
            string strContent = encode.GetString(bytes);

            return strContent;
        }

        #endregion
    }
}
