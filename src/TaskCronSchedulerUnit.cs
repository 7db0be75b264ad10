/*
 * Binds a task group order, a task order and a CronTime into one Quartz job that raises
 * TaskCronEventHandler when it fires. Scheduling code must put two entries in the job's
 * JobDataMap: the CronTime Guid string under the key cronTimeGuid, and the unit itself under that
 * Guid string. Execute finds the unit through these two entries.
 */
using Quartz;
using System;
using System.Text;
using System.Threading.Tasks;

namespace BraveTra.Common
{
	/// <summary>
	/// 任务调度单元
	/// </summary>
	public class TaskCronSchedulerUnit : IJob
	{
		/// <summary>
		/// 任务组编号
		/// </summary>
		public string TaskGroupOrder { get; set; }

		/// <summary>
		/// 任务编号
		/// </summary>
		public string TaskOrder { get; set; }

		/// <summary>
		/// 任务时间
		/// </summary>
		public CronTime CronTime { get; set; }

		/// <summary>
		/// 任务标记
		/// </summary>
		public string JobTag
		{
			get
			{
				string thisCronTimeGuid = "";
				try
				{
					thisCronTimeGuid = this.CronTime.Guid.ToString();
				}
				catch (Exception)
				{
				}
				// The Guid segment is empty when CronTime is null; for example, group 3 and task 7
				// give Job_TG_3_T_7_Guid_.
				return string.Format(@"Job_TG_{0}_T_{1}_Guid_{2}", TaskGroupOrder, TaskOrder, thisCronTimeGuid);
			}
		}

		/// <summary>
		/// 下次调度时间
		/// </summary>
		public DateTime NextScheduleTime { get; set; }

		/// <summary>
		/// 调度任务
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public IJobDetail Job { get; set; }

		/// <summary>
		/// 调度触发器
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public ICronTrigger CronTrigger { get; set; }


		public event TaskEventHandler TaskCronEventHandler;

		public TaskCronSchedulerUnit()
		{

		}

		public TaskCronSchedulerUnit(CronTime cronTime)
			: this()
		{
			this.CronTime = cronTime;
		}

		public TaskCronSchedulerUnit(CronTime cronTime,string taskGroupOrder,string taskOrder)
			: this(cronTime)
		{
			this.TaskGroupOrder = taskGroupOrder;
			this.TaskOrder = taskOrder;
		}


		/// <summary>
		/// Quartz constructs the instance it executes, so the handlers are read from the unit
		/// stored in the data map rather than from this object; missing or mismatched entries make
		/// this method throw.
		/// </summary>
		public virtual Task Execute(IJobExecutionContext context)
		{
			JobDataMap dataMap = context.JobDetail.JobDataMap;

			string thisCronTimeGuid = dataMap.GetString("cronTimeGuid");

			TaskCronSchedulerUnit taskCronSchedulerUnit = (TaskCronSchedulerUnit)dataMap.Get(thisCronTimeGuid);
			if (taskCronSchedulerUnit.TaskCronEventHandler != null)
			{
				taskCronSchedulerUnit.TaskCronEventHandler(taskCronSchedulerUnit, new EventArgs());
			}
			// Handlers run synchronously, so the work is finished by the time the completed task
			// is returned.
			return Task.CompletedTask;
		}
	}
}
