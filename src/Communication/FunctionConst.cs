using System;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// Function ids shared by the manager, the scheduler and the task hosts. Both ends must use the
    /// same numbers, so never renumber existing entries.
    /// </summary>
    public class FunctionConst
    {
        #region 基础管理功能号
        /// <summary>
        /// 连接服务器 10000
        /// </summary>
        public const Int32 Connect = 10000;

        /// <summary>
        /// 启动任务管理器 10001
        /// </summary>
        public const Int32 StartManager = 10001;

        /// <summary>
        /// 停止任务管理器 10002
        /// </summary>
        public const Int32 StopManager = 10002;

        /// <summary>
        /// 启动任务调度 10003
        /// </summary>
        public const Int32 StartScheduler = 10003;

        /// <summary>
        /// 停止任务调度 10004
        /// </summary>
        public const Int32 StopScheduler = 10004;

        /// <summary> 
        /// 启动任务 10005
        /// </summary>
        public const Int32 StartTask = 10005;

        /// <summary>
        /// 停止任务 10006
        /// </summary>
        public const Int32 StopTask = 10006;

        /// <summary>
        /// 上报当前状态 10007
        /// </summary>
        public const Int32 ReportStatu = 10007;

        /// <summary>
        /// 同步当前任务状态 10008
        /// </summary>
        public const Int32 TaskStatus = 10008;
        /// <summary>
        /// 调度任务控制 10009
        /// </summary>
        public const Int32 ControlTask = 10009;
        /// <summary>
        /// 上报任务执行dll日志 10010
        /// </summary>
        public const Int32 ReportTaskDllLog = 10010;
        /// <summary>
        /// 任务宿主通知控制器进程退出 10011
        /// </summary>
        public const Int32 TaskHostExitProcessRequest = 10011;
        /// <summary>
        /// 控制器通知任务宿主允许退出进程 10012
        /// </summary>
        public const Int32 TaskHostExitProcessResponse = 10012;
        #endregion
    }
}
