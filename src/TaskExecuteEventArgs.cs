using System;

namespace BraveTra.Common
{
	/// <summary>
	/// 任务执行的事件类
	/// </summary>
	public class TaskExecuteEventArgs:EventArgs
	{
		
		private DateTime _executeTime;

		/// <summary>
		/// 开始执行时间
		/// </summary>
		public DateTime ExecuteTime
		{
			get { return _executeTime; }
			set { _executeTime = value; }
		}

		/// <summary>
		/// TaskExecuteEventArgs类的构造函数
		/// </summary>
		/// <param name="dateTime">开始执行的时间</param>
		public TaskExecuteEventArgs(DateTime dateTime)
		{
			// Holds the start time given by the raiser; the class never reads the clock itself.
			_executeTime = dateTime;
		}

	}
}
