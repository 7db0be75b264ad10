namespace BraveTra.Common.Communication
{
    /// <summary>
    /// Scope of a task status report: one task, the current group, or every group.
    /// </summary>
    public enum ReportTaskStatusType
    {
        /// <summary>
        /// 报告单个任务运行状态
        /// </summary>
        One = 0,
        /// <summary>
        /// 报告当前任务组状态
        /// </summary>
        Multi,
        /// <summary>
        /// 报告全部任务组状态
        /// </summary>
        All
    }
}
