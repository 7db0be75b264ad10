/*
 * Checks Quartz cron expressions and opens a dialog for editing one. IsValid builds a throwaway
 * job and cron trigger, schedules them on a lazily created shared scheduler and clears it, turning
 * any exception into a false result with its message. The SetCron overloads show a QuartzCron form
 * modally and return the expression it holds once closed, or the input unchanged when no control
 * is given.
 */
using Quartz;
using Quartz.Impl;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BraveTra.Common
{
    public static class CronExpressionHelper
    {
        /// <summary>
        /// Created on first use and then reused; this class never starts it.
        /// </summary>
        static IScheduler _scheduler = null;
        /// <summary>
        /// 单例获取一个schduler
        /// </summary>
        /// <returns></returns>
        private static IScheduler GetScheduler()
        {
            if (_scheduler == null)
            {
                ISchedulerFactory factory = new StdSchedulerFactory();
                _scheduler = factory.GetScheduler().GetAwaiter().GetResult();
            }

            return _scheduler;
        }

        /// <summary>
        /// 检查corn配置是否正确
        /// </summary>
        /// <param name="cronExpress"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool IsValid(string cronExpress, out string message)
        {
            try
            {
                #region 检查cron表达式
                //构造一个测试任务
                string jobName = "JobName" + Guid.NewGuid().ToString() + "_" + DateTime.Now.ToFileTimeUtc();
                string jobGroup = "JobGroup" + Guid.NewGuid().ToString() + "_" + DateTime.Now.ToFileTimeUtc();
                string triggerKey = "Trigger" + Guid.NewGuid().ToString() + "_" + DateTime.Now.ToFileTimeUtc();
                string triggerGroup = "TriggerGroup" + Guid.NewGuid().ToString() + "_" + DateTime.Now.ToFileTimeUtc();

                //创建一个Job
                IJobDetail job = JobBuilder.Create<EmptyJob>().WithIdentity(jobName, jobGroup).Build();

                // WithCronSchedule parses the expression, so an invalid one throws here and its
                // message is returned through the catch.
                ICronTrigger cronTrigger = (ICronTrigger)TriggerBuilder.Create().WithIdentity(triggerKey, triggerGroup).WithCronSchedule(cronExpress).Build();

                //计算当前设置的cron表达式在哪个时间执行
                GetScheduler().ScheduleJob(job, cronTrigger).GetAwaiter().GetResult();

                //设置完就删除这个任务
                GetScheduler().Clear().GetAwaiter().GetResult();
                // Reaching here means parsing and scheduling both succeeded; the Clear call above
                // empties the whole scheduler, not only this test pair.
                message = "";
                return true;
                #endregion
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 设置cron定时时间
        /// </summary>
        /// <param name="control">传入一个控件，一般是form</param>
        /// <param name="cron">cron表达式</param>
        /// <returns></returns>
        public static string SetCron(System.Windows.Forms.Control control,string cron)
        {
            string newCron = cron;

            // control is only checked for null; the dialog is shown without an owner.
            if (control == null) return newCron;

            QuartzCron cronFrm = new QuartzCron(newCron);
            // ShowDialog blocks until the form closes; its CronExpression is then read before
            // Dispose.
            cronFrm.ShowDialog();  //显示cron设置对话框

            //获取设置后的cron表达式
            newCron = cronFrm.CronExpression;
            cronFrm.Dispose();

            return newCron;
        }

        /// <summary>
        /// 设置cron定时时间
        /// </summary>
        /// <param name="control">传入一个控件，一般是form</param>
        /// <param name="cronFrm">传入一个quartz的cronFrm</param>
        /// <param name="cron">cron表达式</param>
        /// <returns></returns>
        public static string SetCron(System.Windows.Forms.Control control, QuartzCron cronFrm, string cron)
        {
            string newCron = cron;

            if (control == null) return newCron;
            // The caller owns this form: both properties are reset from cron before showing, and
            // it is not disposed, so it can be shown again.
            cronFrm.BeforeParseCron = newCron;
            cronFrm.CronExpression = newCron;
            cronFrm.ShowDialog();  //显示cron设置对话框

            //获取设置后的cron表达式
            newCron = cronFrm.CronExpression;

            return newCron;
        }

        /// <summary>
        /// 空的Job，主要用来检查cron是否正确
        /// </summary>
        class EmptyJob : IJob
        {
            /// <summary>
            /// Does nothing; the test job is cleared right after scheduling, so this only gives
            /// JobBuilder a job type.
            /// </summary>
            public virtual Task Execute(IJobExecutionContext context)
            {
                //do Nothing
                return Task.CompletedTask;
            }
        }
    }
}
