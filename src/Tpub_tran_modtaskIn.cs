/*
 * Holds one task's settings: group and task numbers, task, dll and class names, a schedule,
 * configuration text, a retry interval, a use flag and a remark. Both numbers throw
 * ServiceInputException above 99999999. The string setters turn null into "" and throw past their
 * limits: 64 characters for each of the three names, 1024 for the schedule and the remark, and
 * 4000 for the configuration. Because the fields start at 0, "" or a space, no getter returns
 * null.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_modtaskIn:Entity
	/// </summary>
    public class Tpub_tran_modtaskIn
	{
		public Tpub_tran_modtaskIn()
		{}
		#region Model
        private int _taskgroupid;
        private int _trantaskid;
        private string _trantaskname = "";
        private string _trantaskdllname = "";
        private string _trantaskclassname = "";
        private string _trantaskschedule = "";
        private string _trantaskconfig = "";
        private int _trantaskfailinterval;
        /// <summary>
        /// This flag starts as a space, so an instance whose UseFlag is never set reads ' ' rather
        /// than '\0'.
        /// </summary>
        private char _useflag = ' ';
        private string _remark = "";
		/// <summary>
		/// 任务组序号
		/// </summary>
		public int TaskgroupId
		{
			set{ 
			    if( value > 99999999) throw new ServiceInputException<int>(value, "任务组序号","数据超出范围");
			    _taskgroupid=value;
			}
			get{return _taskgroupid;}
		}
		/// <summary>
		/// 转换机任务序号
		/// </summary>
		public int TrantaskId
		{
			set{ 
			    // This number is checked separately from TaskgroupId, and neither setter checks
			    // whether the task belongs to that group.
			    if( value > 99999999) throw new ServiceInputException<int>(value, "转换机任务序号","数据超出范围");
			    _trantaskid=value;
			}
			get{return _trantaskid;}
		}
		/// <summary>
		/// 转换机任务名称
		/// </summary>
		public string TrantaskName
		{
			set{ 
			   if(value==null)  value="";
			   if(value.ToCharArray().Length > 64) throw new ServiceInputException<string>(value, "转换机任务名称","数据超出范围");
			   _trantaskname=value;
			}
			get{return _trantaskname;}
		}
		/// <summary>
		/// 转换机任务dll名称
		/// </summary>
		public string TrantaskDllname
		{
			set{ 
			   if(value==null)  value="";
			   // The length counts UTF-16 code units, so a 64-unit dll name passes and 65 units
			   // throw. The task name and class name setters use the same 64-unit limit.
			   if(value.ToCharArray().Length > 64) throw new ServiceInputException<string>(value, "转换机任务dll名称","数据超出范围");
			   _trantaskdllname=value;
			}
			get{return _trantaskdllname;}
		}
		/// <summary>
		/// 转换机任务类名
		/// </summary>
		public string TrantaskClassname
		{
			set{ 
			   if(value==null)  value="";
			   if(value.ToCharArray().Length > 64) throw new ServiceInputException<string>(value, "转换机任务类名","数据超出范围");
			   _trantaskclassname=value;
			}
			get{return _trantaskclassname;}
		}
		/// <summary>
		/// 任务运行计划
		/// </summary>
		public string TrantaskSchedule
		{
			set{ 
			   if(value==null)  value="";
			   // The schedule is only length-checked, never parsed, so any text of up to 1024
			   // characters is stored as given.
			   if(value.ToCharArray().Length > 1024) throw new ServiceInputException<string>(value, "任务运行计划","数据超出范围");
			   _trantaskschedule=value;
			}
			get{return _trantaskschedule;}
		}
		/// <summary>
		/// 转换机任务配置参数
		/// </summary>
		public string TrantaskConfig
		{
			set{ 
			   if(value==null)  value="";
			   if(value.ToCharArray().Length > 4000) throw new ServiceInputException<string>(value, "转换机任务配置参数","数据超出范围");
			   _trantaskconfig=value;
			}
			get{return _trantaskconfig;}
		}
		/// <summary>
		/// 任务失败重试间隔
		/// </summary>
		public int TrantaskFailInterval
		{
			set{ 
			    if( value > 9999999999L) throw new ServiceInputException<int>(value, "任务失败重试间隔","数据超出范围");
			    _trantaskfailinterval=value;
			}
			get{return _trantaskfailinterval;}
		}
		/// <summary>
		/// 任务可用标志
		/// </summary>
		public char UseFlag
		{
			set{ 
			    // Any character is accepted here; no set of allowed flag values is enforced.
			    _useflag=value;
			}
			get{return _useflag;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ 
			   if(value==null)  value="";
			   if(value.ToCharArray().Length > 1024) throw new ServiceInputException<string>(value, "备注","数据超出范围");
			   _remark=value;
			}
			get{return _remark;}
		}
		#endregion Model

	}
}
