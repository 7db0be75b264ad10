using System;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// Status kinds a party reports. Values follow declaration order starting at zero, so inserting
    /// or reordering members changes the number of every later member and breaks agreement between
    /// parties built at different times. Add new kinds after Info.
    /// </summary>
    public enum ReportStatuType
    {
        /// <summary>
        /// 任务调度系统启动失败
        /// </summary>
        TaskScheduler_Start_Fail,

        /// <summary>
        /// BraveTra.Host公布自己存在
        /// </summary>
        Heart,

        /// <summary>
        /// 任务宿主主机启动任务失败,BraveTra.Host启动失败
        /// </summary>
        Task_Start_Fail,
        /// <summary>
        /// 异常
        /// </summary>
        Exception,
        

        /// <summary>
        /// 加载任务宿主主机中的所有任务组成功(并就绪)
        /// </summary>
        Task_Ready,
        /// <summary>
        /// 任务就绪出错
        /// </summary>
        Task_Ready_Error,
        /// <summary>
        /// 任务启动
        /// </summary>
        Task_Start,
        /// <summary>
        /// 任务启动过程
        /// </summary>
        Task_Start_Progress,
        /// <summary>
        /// 任务正在运行中
        /// </summary>
        Task_Run,
        /// <summary>
        /// 任务运行完成
        /// </summary>
        Task_Complete,
        

        /// <summary>
        /// 任务运行成功
        /// </summary>
        Task_Run_Success,
        /// <summary>
        /// 任务运行失败
        /// </summary>
        Task_Run_Fail,
        /// <summary>
        /// 任务停止
        /// </summary>
        Task_Stop,
        /// <summary>
        /// 任务停止过程
        /// </summary>
        Task_Stop_Progress,
        /// <summary>
        /// 一般信息提示
        /// </summary>
        Info
    }
}
