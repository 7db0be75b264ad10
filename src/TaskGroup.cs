using System;

namespace BraveTra.Common
{
	/// <summary>
	/// 任务组
	/// </summary>
	public class TaskGroup
	{
		/// <summary>
		/// 任务组编号
		/// </summary>
		public int GroupOrder{get;set;}

		/// <summary>
		/// 任务组名字
		/// </summary>
		public string GroupName { get; set; }

		/// <summary>
		/// 任务配置内容
		/// </summary>
		public TaskGroupConfigContent TaskGroupConfigContent { get; set; }

		/// <summary>
		/// 调度中心名称（调度中心所在计算机的名称）
		/// </summary>
		public string SchedulerComputerName { get; set; }

		/// <summary>
		/// 调度中心IP地址
		/// </summary>
		public string SchedulerIpAddr { get; set; }

		/// <summary>
		/// 调度中心端口
		/// </summary>
		public int SchedulerPort { get; set; }

		/// <summary>
		/// 最后一次操作时间
		/// </summary>
		public string LastOptTime { get; set; }

		/// <summary>
		/// 备注
		/// </summary>
		public string Remark { get; set; }

		public override string ToString()
		{
			return string.Format(@"{0} {1} {2}:{3}", GroupOrder, GroupName, SchedulerIpAddr, SchedulerPort);
		}


		/// <summary>
		/// 从一个任务组信息类对象转化为一个字符串
		/// </summary>
		/// <returns>该TaskGroup类对象的Json字符串表示</returns>
		public string ToJsonString()
		{
			return JsonConvertHelper.ObjectToJson(this);
		}

		/// <summary>
		/// 静态方法
		/// 把该类对象的字符串表示转化为实际的类对象
		/// </summary>
		/// <param name="json">该对象的Json字符串表示</param>
		/// <returns>TaskGroup对象</returns>
		public static TaskGroup JsonToObject(string json)
		{
			// Empty or whitespace JSON gives null; a null argument throws.
			if (json.Trim() == "")
				return null;
			try
			{
				return JsonConvertHelper.JsonToObject<TaskGroup>(json);
			}
			catch (Exception)
			{
				// Any deserialization failure is returned as null.
				return null;
			}
		}
	}
}
