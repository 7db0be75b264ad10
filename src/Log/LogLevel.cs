/*
 * Error and ERROR are separate members, numbered 2 and 3.
 */
namespace BraveTra.Common
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum LogLevel
    {
        DEBUG,
        LOG_LEVEL_INFO,
        Error,
        ERROR,
        SYS_CALLSTACK
    }
}
