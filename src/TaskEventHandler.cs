using System;

namespace BraveTra.Common
{
    /// <summary>
    /// 任务事件
    /// </summary>
    /// <param name="sender">任务</param>
    public delegate void TaskEventHandler(object sender, EventArgs e);
    ///<summary>
    ///  任务事件
    ///</summary>
    ///<param name="sender">任务</param>
    public delegate void TaskExecuteEventHandler(object sender, TaskExecuteEventArgs e);
}
