namespace BraveTra.Common.Communication
{
    /// <summary>
    /// Commands sent to control a task or task group. Members have no explicit values, so each
    /// takes its position; appending new ones at the end keeps existing numbers unchanged.
    /// </summary>
    public enum ControlTaskStatusType
    {
        /// <summary>
        /// 启动
        /// </summary>
        Task_Start,
        /// <summary>
        /// 停止
        /// </summary>
        Task_Stop,
        /// <summary>
        /// 启用
        /// </summary>
        Task_Enabled,
        /// <summary>
        /// 禁用
        /// </summary>
        Task_Disalbed,
        /// <summary>
        /// 修改任务组
        /// </summary>
        Task_Group_Update,
        /// <summary>
        /// 修改计划
        /// </summary>
        Task_Schedule_Update,
        /// <summary>
        /// 修改任务组配置
        /// </summary>
        TaskGroup_Config_Update,

        Task_Create,
        Task_Delete,
        Task_Update
    }
}
