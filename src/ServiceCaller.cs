/*
 * Wraps one T2 data handler so callers can send synchronous ESB requests and read the replies.
 * Each instance takes a handler (from T2Helper or from the caller) and gets from it two empty
 * request packers, a default one and a type-1 one, plus one ESB message; it keeps all three until
 * Dispose hands them back to the handler. A caller writes parameters into Packer or Packer1 and
 * then calls Send. Send loads the matching buffer into the shared message and sends it, then
 * either keeps the decoded reply in Unpacker or throws ServiceCallerException. Every Send
 * overwrites that same message object. ServiceInputException reports a rejected input value
 * together with its field name and a description.
 */
using System;
using System.Linq;
using Hundsun.Framework.Communication;
using System.Threading;

namespace BraveTra.Common
{
    public class ServiceCaller : IDisposable
    {
        /// <summary>
        /// Single ESB message reused by every Send: it is filled, sent by reference and then read
        /// back for its return and error codes.
        /// </summary>
        private IT2ESBMessage m_t2esbmsg;
        /// <summary>
        /// Request packer that Send uses when versions is 2; it starts out holding a finished empty
        /// pack.
        /// </summary>
        private IT2Packer m_packer;
        /// <summary>
        /// Type-1 request packer that Send uses for any versions value other than 2.
        /// </summary>
        private IT2Packer m_packer1;
        /// <summary>
        /// Handler that creates and releases every packer, unpacker and message this class holds;
        /// Dispose does not release the handler itself.
        /// </summary>
        private IT2DataHandler m_t2;
        /// <summary>
        /// Reply of the last successful Send; null until then.
        /// </summary>
        private IT2UnPacker m_unpacker;
        private bool m_disposed;
        private ThreadLocal<IT2DataHandler> T2Threads;
        /// <summary>
        /// Folder name, relative to the application base directory, that initT2 passes to the
        /// handler as the T2 configuration location.
        /// </summary>
        private static string ConfigPath;

        static ServiceCaller()
        {
            ConfigPath = "config_path";
        }

        /// <summary>
        /// 初始化T2对象函数，在对象构造时传入的此函数，当有新线程启动时，会调用此函数对所有新线程初始化T2对象
        /// </summary>
        /// <param name="e"></param>
        static void initT2(IT2DataHandler e)
        {
            // Joins the application base directory with ConfigPath, giving the config_path folder
            // beside the application.
            string dirPath = AppDomain.CurrentDomain.BaseDirectory;
            dirPath = System.IO.Path.Combine(dirPath, ConfigPath);
            try
            {
                // Connects only a handler that is not already connected and passes 10000 as the
                // timeout argument; any exception is swallowed, so the handler can come back
                // unconnected and the caller sees no error.
                if (!e.Connected)
                {
                    e.InitT2Connect(dirPath, 10000);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ServiceCaller()
        {
            m_t2esbmsg = null;
            m_packer = null;
            m_packer1 = null;
            m_t2 = null;
            m_unpacker = null;
            m_disposed = false;
            // Per-thread handler factory: the first read of Value on a thread creates a new
            // handler through DBFactory, turns T2 logging off and tries to connect it via initT2;
            // later reads on that thread return the same handler.
            T2Threads = new ThreadLocal<IT2DataHandler>(() =>
            {
                DBFactory tmpfactory = new DBFactory();
                IT2DataHandler tmpT2 = tmpfactory.GetT2Data();
                HSLog.LogT2.LogLevel = HSLogLevel.LOG_LEVEL_OFF;
                initT2(tmpT2);
                return tmpT2;
            });
            //创建通讯基础数据包
            m_t2 = T2Helper.GetT2Helper.T2;
            // All packers and the message come from this handler, so a null handler makes the
            // constructor throw NullReferenceException and no instance is produced.
            if (m_t2 != null)
            {
                m_packer = m_t2.GetT2Packer();
                // Begins and ends packing at once, so the packer holds a finished empty pack until
                // the caller repacks it.
                m_packer.BeginPack();
                m_packer.EndPack();
                // Argument 1 asks the handler for a type-1 packer, the one Send uses when versions
                // isn't 2.
                m_packer1 = m_t2.GetT2Packer(1);
                m_packer1.BeginPack();
                m_packer1.EndPack();
                //创建ESB消息头
                m_t2esbmsg = m_t2.GetT2Esbmsg();
            }
            else
            {
                throw new NullReferenceException();
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="T2"></param>
        public ServiceCaller(IT2DataHandler T2)
        {
            m_t2esbmsg = null;
            m_packer = null;
            m_packer1 = null;
            m_t2 = null;
            m_unpacker = null;
            m_disposed = false;
            T2Threads = new ThreadLocal<IT2DataHandler>(() =>
            {
                DBFactory tmpfactory = new DBFactory();
                IT2DataHandler tmpT2 = tmpfactory.GetT2Data();
                HSLog.LogT2.LogLevel = HSLogLevel.LOG_LEVEL_OFF;
                initT2(tmpT2);
                return tmpT2;
            });
            //创建通讯基础数据包
            m_t2 = T2;
            // Same setup as the parameterless constructor, except that the caller supplies the
            // handler and keeps ownership of it; null throws NullReferenceException.
            if (m_t2 != null)
            {
                m_packer = m_t2.GetT2Packer();
                m_packer.BeginPack();
                m_packer.EndPack();
                m_packer1 = m_t2.GetT2Packer(1);
                m_packer1.BeginPack();
                m_packer1.EndPack();
                //创建ESB消息头
                m_t2esbmsg = m_t2.GetT2Esbmsg();
            }
            else
            {
                throw new NullReferenceException();
            }
        }

        /// <summary>
        /// T2数据包
        /// </summary>
        public IT2Packer Packer
        {
            get { return m_packer; }
        }

        /// <summary>
        /// T2数据包
        /// </summary>
        public IT2Packer Packer1
        {
            get { return m_packer1; }
        }


        /// <summary>
        /// T2应答数据包
        /// </summary>
        public IT2UnPacker Unpacker
        {
            get { return m_unpacker; }
        }

        /// <summary>
        /// Releases the held objects and suppresses the finalizer, which would otherwise call
        /// Dispose(false) and release nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            // Once m_disposed is true, later calls release nothing a second time.
            if (!this.m_disposed)
            {
                if (disposing)
                {
                    // Each object goes back to the handler that created it and its field is set to
                    // null, so Packer, Packer1 and Unpacker return null afterwards.
                    m_t2.ReleaseT2Packer(m_packer);
                    m_packer = null;
                    m_t2.ReleaseT2Packer(m_packer1);
                    m_packer1 = null;
                    m_t2.ReleaseT2UnPacker(m_unpacker);
                    m_unpacker = null;
                    m_t2.ReleaseT2Esbmsg(m_t2esbmsg);
                    m_t2esbmsg = null;
                }
                // Disposing equals false, the method has been called by the 
                // runtime from inside the destructor and you should not reference 
                // other objects. Only unmanaged resources can be disposed. 
            }
            m_disposed = true;
        }


        ~ServiceCaller()
        {
            Dispose(false);
        }


        /// <summary>
        /// 返回新的T2数据包
        /// </summary>
        /// <returns></returns>
        public IT2Packer GetNewT2Packer()
        {
            // Returns an extra packer, separate from Packer; Dispose doesn't track it, so the
            // caller releases it with ReleaseT2Pacher.
            return m_t2.GetT2Packer();
        }

        /// <summary>
        /// 返回新的T1数据包
        /// </summary>
        /// <returns>新的T1数据包</returns>
        public IT2Packer GetNewT1Packer()
        {
            // Type-1 counterpart of GetNewT2Packer, created with argument 1 like Packer1.
            return m_t2.GetT2Packer(1);
        }


        /// <summary>
        /// 返回新的T2应答数据包
        /// </summary>
        /// <param name="buffer">应答数据</param>
        /// <returns>新的T2应答数据包</returns>
        public IT2UnPacker GetNewT2UnPacker(byte[] buffer)
        {
            // Decodes a raw reply buffer into a new unpacker, which the caller releases with
            // ReleaseT2UnPacher.
            return m_t2.GetT2UnPacker(buffer);
        }


        /// <summary>
        /// 释放一个数据包
        /// </summary>
        /// <param name="packer">数据包</param>
        public void ReleaseT2Pacher(IT2Packer packer)
        {
            m_t2.ReleaseT2Packer(packer);
        }

        /// <summary>
        /// 释放一个应答包
        /// </summary>
        /// <param name="unpacker">应答数据包</param>
        public void ReleaseT2UnPacher(IT2UnPacker unpacker)
        {
            m_t2.ReleaseT2UnPacker(unpacker);
        }

        /// <summary>
        /// 发送同步请求并等待返回结果
        /// </summary>
        public bool Send(int subsystemno, int companyid, int funcid, uint timeout, int versions = 2, int branchno = 0)
        {
            try
            {
                m_t2esbmsg.Prepare(0, funcid);
                // A versions value of 2 sends Packer's buffer; any other value, such as 1 or 0,
                // sends Packer1's, so the caller fills the packer that matches the version passed.
                m_t2esbmsg.MsgBody = (versions == 2 ? m_packer.GetPackBuf() : m_packer1.GetPackBuf());
                m_t2esbmsg.SubSystemNo = subsystemno;
                // Field 71 of the message carries companyid.
                m_t2esbmsg.GetItem(71).SetInt(companyid);
                m_t2esbmsg.BranchNo = branchno;
                // The message is passed by reference, so the handler may put a different object in
                // m_t2esbmsg; the return and error fields are read only after this call.
                m_t2.SynSendEsbMessage(ref m_t2esbmsg, timeout);
                // A non-zero ReturnCode means failure; ErrorNo then decides whether the error
                // comes from the message header or from the reply body.
                if (0 != m_t2esbmsg.ReturnCode)
                {
                    if (0 != m_t2esbmsg.ErrorNo)
                    {
                        // Header error: thrown with ExceptionPlace 2 and the message's ErrorNo and
                        // ErrorInfo, without decoding the body.
                        throw new ServiceCallerException(funcid, 2, m_t2esbmsg.ErrorNo, m_t2esbmsg.ErrorInfo, m_t2esbmsg.ReturnCode);
                    }
                    else
                    {
                        IT2UnPacker unPacket = null;
                        try
                        {
                            // With no header error number, the body is decoded as an error reply;
                            // every path below ends in a throw.
                            unPacket = m_t2.GetT2UnPacker(m_t2esbmsg.MsgBody);
                            // An empty reply yields a generic failure text with ExceptionPlace 0.
                            if (unPacket.RowCount == 0)
                                throw new ServiceCallerException(funcid, 0, "业务调用失败,请联系开发商!", m_t2esbmsg.ReturnCode);
                            string w = "";
                            // The window column is optional; when FindColIndex returns -1, the
                            // error path stays empty.
                            if (-1 != unPacket.FindColIndex("window", false))
                            {
                                w = unPacket.GetStr("window");
                            }
                            // Business error: ExceptionPlace 1, with error_no and error_info taken
                            // from the reply and the window value used as ErrorPathInfo.
                            throw new ServiceCallerException(funcid
                                                    , 1
                                                    , unPacket.GetInt("error_no")
                                                    , unPacket.GetStr("error_info")
                                                    , w
                                                    , m_t2esbmsg.ReturnCode);
                        }
                        finally
                        {
                            // Releases the decoding unpacker whether the throw came from the row
                            // check, from a field read or from the final throw.
                            if (unPacket != null)
                            {
                                m_t2.ReleaseT2UnPacker(unPacket);
                            }
                        }
                    }
                }
                else
                {
                    // On success the reply is kept in Unpacker for the caller to read until the next
                    // successful Send or Dispose releases it.
                    m_t2.ReleaseT2UnPacker(m_unpacker);
                    m_unpacker = m_t2.GetT2UnPacker(m_t2esbmsg.MsgBody);
                    return true;
                }
            }
            catch (ServiceCallerException e)
            {
                // Passes the exceptions built above through, so the general catch below doesn't
                // wrap them again.
                throw e;
            }
            catch (T2CommunicationException e)
            {
                // Communication failures are wrapped with ExceptionPlace 0 and ReturnCode 0; for
                // example, ErrorInfo "timeout" with ErrorNo -3 gives the text "timeout错误号:-3".
                throw new ServiceCallerException(funcid, 0, e.ErrorInfo + "错误号:" + e.ErrorNo + "", e, 0);
            }
            catch (Exception e)
            {
                // Any other failure is wrapped with its own message and kept as the inner
                // exception.
                throw new ServiceCallerException(funcid, 0, e.Message, e, 0);
            }
        }
    }

    /// <summary>
    /// 调用业务服务异常类
    /// 可分析得到错误信息:
    /// 如果存在ErrorInfo则为业务错误,错误号ErrorNo,错误信息ErrorInfo
    /// 如果不存在则为T2接口调用错误,错误信息ErrorInfo
    /// </summary>
    public class ServiceCallerException : ApplicationException
    {
        /// <summary>
        /// 错误信息
        /// </summary>
        private string m_errorInfo;

        /// <summary>
        /// 错误号
        /// </summary>
        private int m_errorNo;

        /// <summary>
        /// 错误路径
        /// </summary>
        private string m_errorPathInfo;

        /// <summary>
        /// 异常发生位置
        /// </summary>
        private int m_exceptionPlace;

        /// <summary>
        /// 调用业务号
        /// </summary>
        private int m_funcNo;

        /// <summary>
        /// T2返回曾返回值
        /// </summary>
        private int m_returnCode;


        /// <summary>
        /// 构造函数
        /// </summary>
        public ServiceCallerException(int funcNo, int exceptionPlace, string msg, int returnCode)
        {
            //异常发生时，业务号一定能得到
            m_funcNo = funcNo;
            // This overload keeps funcNo, msg and returnCode but sets ExceptionPlace and ErrorNo
            // to 0 and leaves the path empty; Send uses it for empty replies.
            m_exceptionPlace = 0;
            m_errorNo = 0;

            m_errorInfo = msg;
            m_errorPathInfo = "";
            m_returnCode = returnCode;
        }

        /// <summary>
        /// Sets the same fields as the overload above and also passes msg and the inner exception
        /// to the base class; Send uses it to wrap caught exceptions.
        /// </summary>
        public ServiceCallerException(int funcNo, int exceptionPlace, string msg, Exception innerException, int returnCode = 0)
            : base(msg, innerException)
        {
            m_funcNo = funcNo;
            m_exceptionPlace = 0;
            m_errorNo = 0;

            m_errorInfo = msg;
            m_errorPathInfo = "";
            m_returnCode = returnCode;
        }


        /// <summary>
        /// Carries a business error number; Send uses it for header errors with ExceptionPlace 2.
        /// </summary>
        public ServiceCallerException(int funcNo, int exceptionPlace, int errorNo, string errorInfo, int returnCode)
        {
            m_funcNo = funcNo;
            m_exceptionPlace = exceptionPlace;
            m_errorNo = errorNo;
            m_errorInfo = errorInfo;
            m_errorPathInfo = "";
            m_returnCode = returnCode;
        }

        /// <summary>
        /// Adds an error path; Send fills it from the reply's window column.
        /// </summary>
        public ServiceCallerException(int funcNo
                                    , int exceptionPlace
                                    , int errorNo
                                    , string errorInfo
                                    , string errorPathInfo
                                    , int returnCode)
        {
            m_funcNo = funcNo;
            m_exceptionPlace = exceptionPlace;
            m_errorNo = errorNo;
            m_errorInfo = errorInfo;
            m_errorPathInfo = errorPathInfo;
            m_returnCode = returnCode;
        }

        /// <summary>
        /// 调用T2返回的错误消息
        /// </summary>
        public string ErrorInfo
        {
            get { return m_errorInfo; }
        }

        /// <summary>
        /// 业务返回的错误号
        /// </summary>
        public int ErrorNo
        {
            get { return m_errorNo; }
        }

        /// <summary>
        /// 错误路径
        /// </summary>
        public string ErrorPathInfo
        {
            get { return m_errorPathInfo; }
        }

        /// <summary>
        /// 异常发生的位置//1业务服务端 2T2接口
        /// </summary>
        public int ExceptionPlace
        {
            get { return m_exceptionPlace; }
        }


        /// <summary>
        /// 调用的业务号
        /// </summary>
        public int FuncNo
        {
            get { return m_funcNo; }
        }


        /// <summary>
        /// 异常信息
        /// </summary>
        public override string Message
        {
            get
            {
                // Built only from this object's fields, one per line after a heading; for example,
                // funcNo 100, returnCode -1 and errorNo 5 give lines ending in 100, -1 and 5,
                // followed by the error text and the path.
                string info =
                    "异常信息："
                    + Environment.NewLine + "调用功能号：" + m_funcNo
                    + Environment.NewLine + "T2错误号：" + m_returnCode
                    + Environment.NewLine + "业务错误号：" + m_errorNo
                    + Environment.NewLine + "错误信息：" + m_errorInfo
                    + Environment.NewLine + "错误路径：" + m_errorPathInfo;
                return info;
            }
        }

        /// <summary>
        /// T2 return code copied from the message, or 0 for wrapped exceptions.
        /// </summary>
        public int ReturnCode
        {
            get { return m_returnCode; }
        }
    }

    /// <summary>
    /// 获取业务服务实例异常通用类
    /// </summary>
    public class ServiceInputException<T> : Exception
    {
        /// <summary>
        /// 字段名
        /// </summary>
        private string m_fieldName;

        /// <summary>
        /// 类型值
        /// </summary>
        private T m_value;

        /// <summary>
        /// 错误描述
        /// </summary>
        private string m_valueStr;

        /// <summary>
        /// 获取字段名
        /// </summary>
        public string FieldName
        {
            get { return m_fieldName; }
        }

        /// <summary>
        /// 获取类型值
        /// </summary>
        public T Value
        {
            get { return m_value; }
        }

        /// <summary>
        /// 获取字符串值
        /// </summary>
        public string Description
        {
            get { return m_valueStr; }
        }

        /// <summary>
        /// 获取异常信息
        /// </summary>
        public override string Message
        {
            get
            {
                string str = string.Empty;
                try
                {
                    // A null value prints as "null"; if ToString throws, its message replaces the
                    // value text, so building Message doesn't fail because of the value.
                    str = Value == null ? "null" : Value.ToString();
                }
                catch (Exception ex)
                {
                    str = "构造异常时提示: " + ex.Message;
                }
                // Places the field name, the value text and the description into the template, in
                // that order.
                return String.Format(@"类型{0}的值'{1}'错误. 详细信息: {2}", FieldName, str, Description);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="value">字段值</param>
        /// <param name="fieldName">字段名称</param>
        /// <param name="description">错误描述</param>
        public ServiceInputException(T value, string fieldName, string description)
        {
            // Defaults are written first and then overwritten by the arguments, so the final state
            // equals the three parameters as passed, nulls included.
            m_fieldName = string.Empty;
            m_value = default(T);
            m_valueStr = string.Empty;

            m_value = value;
            m_fieldName = fieldName;
            m_valueStr = description;
        }
    }
}
