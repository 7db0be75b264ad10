namespace BraveTra.Common.Log
{
    /// <summary>
    /// 日志角色
    /// </summary>
    public enum LogRole
    {
        /// <summary>
        /// 任务管理者
        /// </summary>
        Mgr,
        /// <summary>
        /// 任务调度中心
        /// </summary>
        Scheduler,
        /// <summary>
        /// 任务执行者
        /// </summary>
        TaskHost,
        /// <summary>
        /// Dll
        /// </summary>
        Dll,
        /// <summary>
        /// Log role for sources not covered above. Its value follows declaration order, so keep it
        /// last when adding roles.
        /// </summary>
        Other
    }
}
