namespace BraveTra.ITask
{
    /// <summary>
    /// 任务插件基类：Utility.ExecReflectMethod 只运行派生自此类的任务，
    /// 参数属性和执行方法按调用者给出的名称查找。
    /// </summary>
    public abstract class TaskBase
    {
    }
}
