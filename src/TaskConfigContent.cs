using BraveTra.ITask;
using System;
using System.Collections.Generic;

namespace BraveTra.Common
{
	/// <summary>
	/// 任务配置内容类
	/// 该类存放了关于任务的相关配置（数据库配置、相关八零地址、文件路径等等）
	/// </summary>
	public class TaskConfigContent
	{
		/// <summary>
		/// 存放任务配置的字典
		/// </summary>
		public Dictionary<string, string> ParamsDictionary { get; set; }

		/// <summary>
		/// 把该类对象对象转化为一个字符串
		/// </summary>
		/// <returns>该对象的Json字符串表示</returns>
		public string ToJsonString()
		{
			return JsonConvertHelper.ObjectToJson(this);
		}


		/// <summary>
		/// 静态方法
		/// 把一个任务配置内容类对象的字符串&gt;转化为一个任务配置内容类对象
		/// </summary>
		/// <param name="json">任务配置内容类对象的Json字符串表示</param>
		/// <returns>TaskConfigContent对象</returns>
		public static TaskConfigContent JsonToObject(string json)
		{
			// A whitespace-only string yields null without parsing; a null argument throws here
			// instead of returning null.
			if (json.Trim() == "")
				return null;
			try
			{
				return JsonConvertHelper.JsonToObject<TaskConfigContent>(json);
			}
			catch (Exception)
			{
				// Malformed JSON is reported as null rather than an exception, so callers must
				// check for null.
				return null;
			}
		}

	}
}
