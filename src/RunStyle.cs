using System.ComponentModel;

namespace BraveTra.Common
{
    /// <summary>
    /// 任务执行方式
    /// </summary>
    public enum RunStyle
    {
        /// <summary>
        /// 按时间范围运行
        /// </summary>
        [Description("时间范围运行")]
        TimeRange,
        /// <summary>
        /// 按时间间隔运行
        /// </summary>
        [Description("时间间隔运行")]
        TimeInterval
    }
}
