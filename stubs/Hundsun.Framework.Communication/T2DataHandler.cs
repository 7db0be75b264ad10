// Stand-in for the T2 client library's connection to the back end (see README). It reads the
// server address from the XML config file it is given, keeps one TCP connection, and sends each
// ESB message as a frame: function number, subsystem, company, branch and packed body; the reply
// frame carries the return code, error number, error text and body.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml;

namespace Hundsun.Framework.Communication
{
    public interface IT2DataHandler : IDisposable
    {
        bool Connected { get; }
        void InitT2Connect(string configFile, int timeout);
        void Disconnect();
        IT2Packer GetT2Packer();
        IT2Packer GetT2Packer(int version);
        IT2UnPacker GetT2UnPacker(byte[] buffer);
        IT2ESBMessage GetT2Esbmsg();
        void ReleaseT2Packer(IT2Packer packer);
        void ReleaseT2UnPacker(IT2UnPacker unpacker);
        void ReleaseT2Esbmsg(IT2ESBMessage message);
        void SynSendEsbMessage(ref IT2ESBMessage message, uint timeout);
    }

    public interface IT2ESBItem
    {
        void SetInt(int value);
    }

    public interface IT2ESBMessage
    {
        void Prepare(int packetType, int functionNo);
        byte[] MsgBody { get; set; }
        int SubSystemNo { get; set; }
        IT2ESBItem GetItem(int tag);
        int BranchNo { get; set; }
        int ReturnCode { get; }
        int ErrorNo { get; }
        string ErrorInfo { get; }
    }

    public class T2ESBMessage : IT2ESBMessage, IT2ESBItem
    {
        /// <summary>Header item that carries the company id.</summary>
        public const int CompanyItem = 71;

        public int FunctionNo { get; set; }
        public byte[] MsgBody { get; set; }
        public int SubSystemNo { get; set; }
        public int CompanyId { get; set; }
        public int BranchNo { get; set; }
        public int ReturnCode { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }

        public void Prepare(int packetType, int functionNo)
        {
            FunctionNo = functionNo;
            MsgBody = new byte[0];
            ReturnCode = ErrorNo = 0;
            ErrorInfo = "";
        }

        /// <summary>
        /// This stub accepts only the company header tag and throws on any other tag. The library's
        /// ESB message exposes many header tags through GetItem.
        /// </summary>
        public IT2ESBItem GetItem(int tag)
        {
            if (tag != CompanyItem)
                throw new ArgumentOutOfRangeException("tag", tag, "unknown ESB header item");
            return this;
        }

        void IT2ESBItem.SetInt(int value)
        {
            CompanyId = value;
        }

        public void WriteRequest(BinaryWriter writer)
        {
            writer.Write(FunctionNo);
            writer.Write(SubSystemNo);
            writer.Write(CompanyId);
            writer.Write(BranchNo);
            WriteBody(writer);
        }

        public static T2ESBMessage ReadRequest(BinaryReader reader)
        {
            return new T2ESBMessage
            {
                FunctionNo = reader.ReadInt32(),
                SubSystemNo = reader.ReadInt32(),
                CompanyId = reader.ReadInt32(),
                BranchNo = reader.ReadInt32(),
                MsgBody = ReadBody(reader),
                ErrorInfo = ""
            };
        }

        public void WriteReply(BinaryWriter writer)
        {
            writer.Write(ReturnCode);
            writer.Write(ErrorNo);
            writer.Write(ErrorInfo ?? "");
            WriteBody(writer);
        }

        public void ReadReply(BinaryReader reader)
        {
            ReturnCode = reader.ReadInt32();
            ErrorNo = reader.ReadInt32();
            ErrorInfo = reader.ReadString();
            MsgBody = ReadBody(reader);
        }

        private void WriteBody(BinaryWriter writer)
        {
            byte[] body = MsgBody ?? new byte[0];
            writer.Write(body.Length);
            writer.Write(body);
            writer.Flush();
        }

        private static byte[] ReadBody(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            byte[] body = reader.ReadBytes(length);
            if (body.Length != length)
                throw new EndOfStreamException();
            return body;
        }
    }

    public class T2DataHandler : IT2DataHandler
    {
        private TcpClient _client;
        private BinaryReader _reader;
        private BinaryWriter _writer;
        private string _address;
        private int _port;
        private int _timeout;

        public bool Connected
        {
            get { return _client != null && _client.Connected; }
        }

        /// <summary>
        /// Reads &lt;T2Server Address="…" Port="…"/&gt; from the config file and connects; a server
        /// that is not there is an exception.
        /// </summary>
        public void InitT2Connect(string configFile, int timeout)
        {
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(configFile);
            _address = doc.DocumentElement.GetAttribute("Address");
            _port = int.Parse(doc.DocumentElement.GetAttribute("Port"));
            _timeout = timeout;
            Connect();
        }

        private void Connect()
        {
            Disconnect();
            try
            {
                var client = new TcpClient();
                if (!client.ConnectAsync(_address, _port).Wait(_timeout))
                    throw new TimeoutException("connect timed out");
                _client = client;
                _reader = new BinaryReader(client.GetStream(), Encoding.UTF8);
                _writer = new BinaryWriter(client.GetStream(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Exception cause = ex is AggregateException ? ex.InnerException : ex;
                throw new T2CommunicationException(-1, "cannot connect to " + _address + ":" + _port + ": " + cause.Message);
            }
        }

        public void Disconnect()
        {
            if (_client != null)
                _client.Close();
            _client = null;
        }

        public IT2Packer GetT2Packer()
        {
            return new T2Packer();
        }

        /// <summary>
        /// The version argument is ignored here, and every call returns the same packer format. The
        /// library picks the pack format by version.
        /// </summary>
        public IT2Packer GetT2Packer(int version)
        {
            return new T2Packer();
        }

        public IT2UnPacker GetT2UnPacker(byte[] buffer)
        {
            return new T2UnPacker(buffer);
        }

        public IT2ESBMessage GetT2Esbmsg()
        {
            return new T2ESBMessage();
        }

        public void ReleaseT2Packer(IT2Packer packer)
        {
            if (packer != null) packer.Dispose();
        }

        public void ReleaseT2UnPacker(IT2UnPacker unpacker)
        {
            if (unpacker != null) unpacker.Dispose();
        }

        public void ReleaseT2Esbmsg(IT2ESBMessage message)
        {
        }

        /// <summary>
        /// Sends the request and waits up to timeout ms for the reply. A connection the server has
        /// dropped is made again once before the call fails.
        /// </summary>
        public void SynSendEsbMessage(ref IT2ESBMessage message, uint timeout)
        {
            if (_address == null)
                throw new T2CommunicationException(-1, "not initialised");
            var esb = (T2ESBMessage)message;
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    if (!Connected)
                        Connect();
                    _client.ReceiveTimeout = (int)timeout;
                    esb.WriteRequest(_writer);
                    esb.ReadReply(_reader);
                    return;
                }
                catch (IOException ex) when (attempt == 0 && !IsTimeout(ex))
                {
                    Disconnect();
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is SocketException)
                {
                    Disconnect();
                    throw new T2CommunicationException(-2, ex.Message);
                }
            }
        }

        private static bool IsTimeout(IOException ex)
        {
            var socketError = ex.InnerException as SocketException;
            return socketError != null && socketError.SocketErrorCode == SocketError.TimedOut;
        }

        public void Dispose()
        {
            Disconnect();
        }
    }

    public class DBFactory
    {
        public IT2DataHandler GetT2Data()
        {
            return new T2DataHandler();
        }
    }

    public interface ICommunication
    {
        DBFactory DBFactory { get; }
    }

    public class T2CommunicationException : Exception
    {
        public int ErrorNo { get; private set; }
        public string ErrorInfo { get; private set; }

        public T2CommunicationException(int errorNo, string errorInfo) : base(errorInfo)
        {
            ErrorNo = errorNo;
            ErrorInfo = errorInfo;
        }
    }

    public enum HSLogLevel
    {
        LOG_LEVEL_OFF,
        Exception
    }

    /// <summary>The library's log switch; this stand-in writes no log.</summary>
    public class HSLog
    {
        public static readonly HSLog LogT2 = new HSLog();

        public HSLogLevel LogLevel { get; set; }
    }
}
