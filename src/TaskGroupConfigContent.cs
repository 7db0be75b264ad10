/*
 * Holds a task group's auto-schedule and retry-on-failure switches plus the retry interval, and
 * converts itself to and from JSON through JsonConvertHelper.
 */
using System;
using System.Xml.Serialization;

namespace BraveTra.Common
{
	/// <summary>
	/// 任务组配置内容类
	/// </summary>
	public class TaskGroupConfigContent
	{

		/// <summary>
		/// 是否自动进行任务调度
		/// </summary>
		public bool IsAutoScheduleTask { get; set; }

		/// <summary>
		/// 是否任务执行失败后进行重试
		/// </summary>
		public bool IsTaskRunFailRetry { get; set; }

		/// <summary>
		/// 任务执行失败重试时间
		/// </summary>		
		[System.ComponentModel.DefaultValue(60)]
		public int RetryStartTaskInterval
		{
			get
			{
				return retryStartTaskInterval;
			}
			set
			{
				// Zero or negative input falls back to 60, so the interval stays positive.
				if (value <= 0)
					retryStartTaskInterval = 60;
				else
					retryStartTaskInterval = value;
			}
		}
		private int retryStartTaskInterval;


		/// <summary>
		/// 任务组配置内容类构造函数
		/// </summary>
		public TaskGroupConfigContent()
		{
			this.retryStartTaskInterval = 60;
			IsAutoScheduleTask = false;
			IsTaskRunFailRetry = false;
			// Goes through the setter, so a newly constructed object holds 1200, not the 60
			// written to the field just above.
			RetryStartTaskInterval = 1200;
		}

		/// <summary>
		/// 任务组配置内容类对象序列化为Json格式
		/// </summary>
		/// <returns>该对象的Json字符串表示</returns>
		public string ToJsonString()
		{
			return JsonConvertHelper.ObjectToJson(this);
		}

		/// <summary>
		/// 静态方法
		/// 指定一个Json对象反序列化为一个任务组配置类的对象
		/// </summary>
		/// <param name="json">该对象的Json字符串表示</param>
		/// <returns>TaskGroupConfigContent对象</returns>
		public static TaskGroupConfigContent JsonToObject(string json)
		{
			// Trim runs first, so json must not be null; blank input and any deserialization
			// failure both yield null.
			if (json.Trim() == "")
				return null;
			try
			{
				return JsonConvertHelper.JsonToObject<TaskGroupConfigContent>(json);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
