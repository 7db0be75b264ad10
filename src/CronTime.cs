/*
 * Describes one schedule time for a task as a Quartz-style cron expression. It is built either
 * from a six-digit HHmmss string, which gives a daily expression, or from a DateTime, which gives
 * an expression for a single moment. Each of these two constructors also assigns a fresh Guid, and
 * TaskCronSchedulerUnit folds that Guid into its job tag.
 */
using System;

namespace BraveTra.Common
{
    /// <summary>
    /// CronTime 类
    /// 该类对象通过一个时间表达式（例如060000）或者一个日期时间来做实例化
    /// 用于描述任务按照指定时间表达式或Cron表达式调度运行
    /// </summary>
    public class CronTime
    {
        /// <summary>
        /// 每一个时间对象唯一标识符
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// 时间表示的字符串
        /// </summary>
        public string StringTime { get; set; }

        /// <summary>
        /// Cron时间表达式
        /// </summary>
        public string CronExpression { get; set; }

        /// <summary>
        /// 下次调度时间
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? NextScheduleTime { get; set; }

        /// <summary>
        /// 空构造函数
        /// </summary>
        public CronTime() { }


        /// <summary>
        /// 通过一个指定的时间表达式来初始化一个CronTime类的对象
        /// </summary>
        /// <param name="time">指定的时间表达式，格式100000（10点正）;000000（0点正）;230000（23点正）</param>
        public CronTime(string time)
            : this()
        {
            StringTime = time;
            // Derived only once, at construction; assigning StringTime later does not refresh
            // CronExpression.
            CronExpression = Time.StringTimeToCron(StringTime);
            Guid = Guid.NewGuid();
        }

        /// <summary>
        /// 通过一个指定的日期时间来初始化一个CronTime类的对象
        /// </summary>
        /// <param name="datetime">指定的日期时间，转化为只在该时刻触发一次的Cron表达式</param>
        public CronTime(DateTime datetime)
        {
            // Seconds-first fields with an explicit year, so the expression can match at most one
            // moment; StringTime stays null on this path.
            CronExpression = datetime.ToString(@"ss mm HH dd MM ? yyyy");
            Guid = Guid.NewGuid();
        }


        /// <summary>
        /// Cron时间对象字符串表示表示
        /// </summary>
        /// <returns>Cron时间对象的Guid唯一标识符，StringTime表示法，CronExpresion表示法</returns>
        public override string ToString()
        {
            try
            {
                return string.Format(@"Guid={0};StringTime={1};CronExpression={2}", Guid.ToString(), StringTime, CronExpression);
            }
            catch
            {
                // Fallback used if formatting throws, so formatting errors are not passed to
                // callers.
                return base.ToString();
            }
        }
    }
}
