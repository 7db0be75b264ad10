using System.ComponentModel;

namespace BraveTra.Common
{
    /// <summary>
    /// 任务运行状态
    /// </summary>
    public enum TaskRunStatus
    {
        /// <summary>
        /// 无
        /// </summary>
        [Description("None")]
        None,
        /// <summary>
        /// 就绪 添加任务时
        /// </summary>
        [Description("就绪")]
        Ready,
        /// <summary>
        /// 启动
        /// </summary>
        [Description("启动")]
        Start,
        /// <summary>
        /// 执行
        /// </summary>
        [Description("执行")]
        Run,
        /// <summary>
        /// 停止
        /// </summary>
        [Description("停止")]
        Stop,
        /// <summary>
        /// 完成
        /// </summary>
        [Description("完成")]
        Completed
    }
}
