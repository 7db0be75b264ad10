/*
 * Keeps one shared T2 connection for the process. Either static getter creates the instance on
 * first use; the constructor calls NewT2, which releases any old handler, takes a new one from a
 * fresh DBFactory and connects it using a config file in the application folder. Assigning
 * Communication swaps in that object's handler and connects it the same way. ReleaseT2 disconnects
 * and disposes the shared handler and leaves T2 null, which IsNullT2 then reports.
 */
using System;
using Hundsun.Framework.Communication;
using System.IO;


namespace BraveTra.Common
{  
    public class T2Helper
    {
        private static T2Helper _T2Helper;
        public static T2Helper GetT2Helper
        {
            get
            {
                // Whichever getter runs first decides whether connect errors are thrown; later
                // calls to either one return the existing instance unchanged.
                if (_T2Helper == null)
                {
                    _T2Helper = new T2Helper(true);
                }
                return _T2Helper;
            }
        }

        public static T2Helper GetT2HelperWithoutThrowException
        {
            get
            {
                if (_T2Helper == null)
                {
                    _T2Helper = new T2Helper(false);
                }
                return _T2Helper;
            }
        }

        
        
        public static bool IsNullT2Helper
        {
            get
            {
                return (_T2Helper == null);
            }
        }

        public static bool IsNullT2
        {
            get
            {              
                // Also true when the instance exists but holds no handler, as after ReleaseT2.
                return (_T2Helper == null || _T2Helper._t2DataHandler == null);    
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DBFactory _dbFactory;

        public DBFactory DBFactory
        {
            get { return _dbFactory; }
            set { _dbFactory = value; }
        }

        private T2Helper(bool isThrowException = true)
        {
            // Set before NewT2 because ThreadT2Connect builds the config path from it.
            _t2CfgFileName = @"Hundsun.Framework.Communication.xml";
            NewT2(isThrowException);
        }

        /// <summary>
        /// 新建T2连接
        /// </summary>
        public void  NewT2(bool isThrowException = true)
        {
            // During the constructor _T2Helper is still null, so IsNullT2 is true and nothing is
            // released on first creation.
            ReleaseT2();    //新建T2连接前,先释放之前的连接
            DBFactory = new DBFactory();
            _t2DataHandler = DBFactory.GetT2Data();
            // This sets the library's static log level again on every reconnect.
            Hundsun.Framework.Communication.HSLog.LogT2.LogLevel = HSLogLevel.Exception;  //记录异常日志
            ThreadT2Connect(isThrowException);
        }

        public void ReleaseT2()
        {
            if (!IsNullT2)
            {
                // Acts on the shared instance through GetT2Helper, not this object; the handler is
                // disconnected, disposed and then dropped.
                GetT2Helper.T2.Disconnect();   //与T2服务器断开链接
                ((IDisposable)GetT2Helper.T2).Dispose();      //释放资源
                GetT2Helper.T2 = null;
            }
        }

        private IT2DataHandler _t2DataHandler;

        public IT2DataHandler T2
        {
            get { return _t2DataHandler; }
            set { _t2DataHandler = value; }
        }

        private ICommunication _communication;

        /// <summary>
        /// 对象实例
        /// </summary>
        public ICommunication Communication
        {
            get { return _communication; }
            set {
                _communication = value;
                // Assigning null only stores it: the old handler stays and no reconnect happens.
                if (_communication == null)
                    return;
                ReleaseT2();    //换用新连接前,先释放之前的连接
                _t2DataHandler = _communication.DBFactory.GetT2Data();
                // Uses the default, so a failed connect throws out of this setter.
                ThreadT2Connect();
            }
        }

        private string _t2CfgFileName;  //T2配置文件名

        /// <summary>
        /// 本地启动T2连接
        /// </summary>
        public void ThreadT2Connect(bool isThrowException=true)
        {
            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            // The config file is looked up in the application base folder, not the working
            // directory.
            string filePath = Path.Combine(basePath, _t2CfgFileName);  //T2配置文件的路径
            try
            {
                // A handler that is already connected is left as is.
                if (!_t2DataHandler.Connected)
                {
                    _t2DataHandler.InitT2Connect(filePath, 10000); //T2通信初始化
                }                                    
            }
            catch (Exception err)
            {
                // With false, a failed connect leaves the handler unconnected and the caller sees
                // no error.
                if (isThrowException)
                {
                    throw err;
                }
            }
        }
    }
}
