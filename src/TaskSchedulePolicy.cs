/*
 * Holds a task's run policy, run style, allowed daily time ranges and success and failure
 * intervals, plus JSON-ignored runtime state such as whether now falls inside a range. InitInTime
 * runs each entry of CronTimeRangeList through IsNowInTimeRange to set IsInTimeRange. The interval
 * setters keep both intervals positive, and EnumToDesc and DescToEnum map enum values to and from
 * their Description text.
 */
using System;
using System.Collections.Generic;

namespace BraveTra.Common
{
	/// <summary>
	/// 任务调度策略类
	/// </summary>
	public class TaskSchedulePolicy
	{

		/// <summary>
		/// 任务运行的时间范围类
		/// </summary>
		public class CronTimeRange
		{

			/// <summary>
			/// 时间对象的唯一标识符
			/// </summary>
			public Guid Guid { get; set; }

			/// <summary>
			/// 起始时间
			/// </summary>
			public CronTime BeginCron { get; set; }

			/// <summary>
			/// 结束时间
			/// </summary>
			public CronTime EndCron { get; set; }

			public CronTimeRange() 
			{
			}

			/// <summary>
			/// Only this constructor assigns a Guid; the parameterless one leaves it as Guid.Empty
			/// unless it is set afterwards.
			/// </summary>
			public CronTimeRange(CronTime begin, CronTime end)
			{
				this.BeginCron = begin;
				this.EndCron = end;
				this.Guid = Guid.NewGuid();
			}
		}

		/// <summary>
		/// 是否在时间段内
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public bool IsInTimeRange { get; set; }

		/// <summary>
		/// 成功执行任务指定的时间间隔是否已经到达
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public bool IsSuccessInterValTimeCome { get; set; }
		

		/// <summary>
		/// 调度中心发送启动命令的执行时间
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public DateTime? SendStartCommandTime { get; set; }


		/// <summary>
		/// 任务客户端开始执行该任务第一个步骤的执行时间
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public DateTime? TaskStartRunTime { get; set; }

		/// <summary>
		/// 任务对应运行的时间范围类
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public CronTimeRange CurrCronTimeRange { get; set; }

		/// <summary>
		/// 任务执行策略
		/// </summary>
		public RunPolicy RunPolicy { get; set; }
		
		/// <summary>
		/// 任务执行类型
		/// </summary>
		public RunStyle RunStyle { get; set; }
		
		/// <summary>
		/// 任务运行的时间范围列表
		/// </summary>
		public List<CronTimeRange> CronTimeRangeList { get; set; }

		/// <summary>
		/// 判断指定的时间是否停留在指定的时间段中
		/// </summary>
		/// <param name="dateTime">指定的日期时间</param>
		/// <param name="cronTimeRange">指定的时间段</param>
		/// <returns></returns>
		public static bool IsNowInTimeRange(DateTime dateTime, CronTimeRange cronTimeRange)
		{
			try
			{
				// StringTime goes through int and back to a padded six-digit string, so 80000
				// becomes 080000; an invalid time yields an empty string, which makes ParseExact
				// throw and the method return false.
				string beginStringTime = Time.IntTimeToStringTime(int.Parse(cronTimeRange.BeginCron.StringTime));
				// The format holds only a time, so ParseExact fills in today's date; both bounds
				// are therefore today at the given times.
				DateTime beginDateTime = DateTime.ParseExact(beginStringTime, @"HHmmss", System.Globalization.CultureInfo.CurrentCulture);

				string endStringTime = Time.IntTimeToStringTime(int.Parse(cronTimeRange.EndCron.StringTime));
				DateTime endDateTime = DateTime.ParseExact(endStringTime, @"HHmmss", System.Globalization.CultureInfo.CurrentCulture);

				// Inclusive at both ends and on today's date: 080000 to 180000 matches 12:30
				// today, while a range whose begin is later than its end, such as 220000 to
				// 060000, matches nothing.
				if (dateTime >= beginDateTime && dateTime <= endDateTime)
					return true;

				return false;
			}
			catch (Exception)
			{
				// Any failure, including a null BeginCron, EndCron or StringTime, counts as
				// outside the range.
				return false;
			}
		}


		/// <summary>
		/// 判断当前时间是否在任务返回一直运行范围之内
		/// </summary>
		public void InitInTime()
		{
			//初始化当前是否在时间范围内
			bool isInTime = false;
			foreach (CronTimeRange cronTimeRange in CronTimeRangeList)
			{
				// Short-circuit OR: once one range matches, the rest are not checked. An empty
				// list leaves the result false, and a null list throws.
				isInTime = isInTime || IsNowInTimeRange(DateTime.Now, cronTimeRange);
			}
			this.IsInTimeRange = isInTime;
		}


		/// <summary>
		/// 任务成功执行的运行时间间隔
		/// </summary>
		[System.ComponentModel.DefaultValue(600)]
		public int SuccessRunInterval
		{
			get
			{
				return successRunInterval;
			}
			set
			{
				// Non-positive values fall back to 600, the same value the constructor sets.
				if (value <= 0)
					successRunInterval = 600;
				else
					successRunInterval = value;
			}
		}
		private int successRunInterval;


		/// <summary>
		/// 任务执行失败的运行时间间隔
		/// </summary>
		[System.ComponentModel.DefaultValue(60)]
		public int FailureRunInterval
		{
			get
			{
				return failureRunInterval;
			}
			set
			{
				// Non-positive values fall back to 60, matching the constructor.
				if (value <= 0)
					failureRunInterval = 60;
				else
					failureRunInterval = value;
			}
		}
		private int failureRunInterval;

		/// <summary>
		/// 最后一次执行成功的时间
		/// </summary>
		public DateTime? LastExecuteSuccessTime { get; set; }

		/// <summary>
		/// 最后一次执行失败的时间
		/// </summary>
		public DateTime? LastExecuteFailureTime { get; set; }

		/// <summary>
		/// 任务下一次运行的时间
		/// </summary>
		public CronTime SuccessNextRunTime { get; set; }

		/// <summary>
		/// 枚举类的描述转化为一个字符串
		/// </summary>
		/// <typeparam name="T">枚举类名</typeparam>
		/// <param name="t">枚举类对象</param>
		/// <returns>字符串表示</returns>
		public static string EnumToDesc<T>(T t)
		{
			string result = "";
			Type type = t.GetType();    //获取类型  
			System.Reflection.FieldInfo field = type.GetField(t.ToString());    //获取属性字段  
			// Looks up the member whose name equals t's text; a value with no named member, such
			// as an undefined number, makes GetField return null, and this line then throws.
			System.ComponentModel.DescriptionAttribute[] arr = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
			// Members without a Description give an empty string.
			if (arr.Length > 0)
			{
				result = arr[0].Description;
			}
			return result;
		}

		public static T DescToEnum<T>(string desc)
		{
			//获取枚举中字段信息  
			Type descType = typeof(T);
			System.Reflection.FieldInfo[] values =descType.GetFields();
			foreach (System.Reflection.FieldInfo field in values)
			{
				//获取描述属性  
				System.ComponentModel.DescriptionAttribute[] arr = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
				foreach (System.ComponentModel.DescriptionAttribute d in arr)   //遍历属性  
				{
					// Exact, case-sensitive comparison; the first member that matches wins and is
					// parsed back from its field name.
					if (d.Description == desc)      //比较属性值  
					{
						T result = (T)Enum.Parse(typeof(T), field.Name, true);  //enum字段名称  
						return result;
					}
				}
			} 
			// For an enum this is its zero value, whether or not a member has that value.
			return default(T);      //没有匹配中则返回默认值  
		}


		/// <summary>
		/// 把一个任务调度策略类的类转化为字符串
		/// </summary>
		/// <returns>任务调度策略类的Json字符串表示</returns>
		public string ToJsonString()
		{
			return JsonConvertHelper.ObjectToJson(this);
		}

		/// <summary>
		/// 静态方法
		/// 把字符串表示转化为任务调度策略类的实际的类对象
		/// </summary>
		/// <param name="json">任务调度策略类的Json字符串表示</param>
		/// <returns>TaskSchedulePolicy对象</returns>
		public static TaskSchedulePolicy JsonToObject(string json)
		{
			// json must not be null; blank input or a deserialization failure yields null.
			if (json.Trim() == "")
				return null;
			try
			{
				return JsonConvertHelper.JsonToObject<TaskSchedulePolicy>(json);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// 任务调度策略类的构造函数
		/// </summary>
		public TaskSchedulePolicy()
		{
			this.successRunInterval = 600;
			this.failureRunInterval = 60;
		}
	}
}
