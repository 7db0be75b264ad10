using System.ComponentModel;

namespace BraveTra.Common
{
    /// <summary>
    /// 任务运行策略枚举
    /// </summary>
    public enum RunPolicy
    {
        /// <summary>
        /// 单次
        /// </summary>
        [Description("单次")]
        Once,
        /// <summary>
        /// 连续
        /// </summary>
        [Description("连续")] 
        Continuous
    }
}
