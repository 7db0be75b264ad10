namespace BraveTra.Common.Communication
{
    /// <summary>
    ///  HSSocketType
    /// </summary>
    public enum HSSocketType
    {
        /// <summary>
        ///  监控终端
        /// </summary>
        See = 0,
        /// <summary>
        ///  任务执行者
        /// </summary>
        TaskHost,
        /// <summary>
        ///  任务管理者
        /// </summary>
        Manager,
        /// <summary>
        ///  任务调度中心
        /// </summary>
        Scheduler
    }
}
