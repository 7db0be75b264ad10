using System.ComponentModel;

namespace BraveTra.Common
{
    /// <summary>
    /// 任务执行控制方式枚举
    /// </summary>
    public enum ControlPloy
    {
        /// <summary>
        /// 手动
        /// </summary>
        [Description("手动")]
        Manual,
        /// <summary>
        /// 自动
        /// </summary>
        [Description("自动")]
        Auto
    }
    /// <summary>
    /// 任务执行控制方式枚举
    /// </summary>
    public enum ControlPolicy
    {
        /// <summary>
        /// 手动
        /// </summary>
        [Description("手动")]
        Manual,
        /// <summary>
        /// 自动
        /// </summary>
        [Description("自动")]
        Auto
    }
}
