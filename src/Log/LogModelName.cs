/*
 * Module names are nested enums; the only one defined is GatewayServer.
 */
namespace BraveTra.Common.Log
{
    /// <summary>
    /// 日志模块名称
    /// </summary>
    public class LogModelName
    {
        public enum HSCommunication
        {
            GatewayServer
        }
    }
}
