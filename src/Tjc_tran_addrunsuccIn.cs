/*
 * Input for recording a task's successful run, keyed by task group id and task id. The ids and
 * LastexecDate accept up to eight digits, and the three times accept up to six. A larger value
 * throws ServiceInputException. SuccTimes is stored with no check.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tjc_tran_addrunsuccIn:Entity
	/// </summary>
    public class Tjc_tran_addrunsuccIn
	{
		public Tjc_tran_addrunsuccIn()
		{}
		#region Model
        private int _taskgroupid;
        private int _trantaskid;
        private int _lastexecdate;
        private int _begintime;
        private int _endtime;
        private int _succtimes;
        private int _lastexectime;
		/// <summary>
		/// 任务组序号
		/// </summary>
		public int TaskgroupId
		{
			set{ 
			    // The check runs before assignment, so a rejected id leaves the previous value in
			    // place.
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
			    if( value > 99999999) throw new ServiceInputException<int>(value, "转换机任务序号","数据超出范围");
			    _trantaskid=value;
			}
			get{return _trantaskid;}
		}
		/// <summary>
		/// 最后执行日期
		/// </summary>
		public int LastexecDate
		{
			set{ 
			    if( value > 99999999) throw new ServiceInputException<int>(value, "最后执行日期","数据超出范围");
			    _lastexecdate=value;
			}
			get{return _lastexecdate;}
		}
		/// <summary>
		/// 开始时间
		/// </summary>
		public int BeginTime
		{
			set{ 
			    // 999999 passes and 1000000 throws. Zero and negative values are stored.
			    if( value > 999999) throw new ServiceInputException<int>(value, "开始时间","数据超出范围");
			    _begintime=value;
			}
			get{return _begintime;}
		}
		/// <summary>
		/// 结束时间
		/// </summary>
		public int EndTime
		{
			set{ 
			    if( value > 999999) throw new ServiceInputException<int>(value, "结束时间","数据超出范围");
			    _endtime=value;
			}
			get{return _endtime;}
		}
		/// <summary>
		/// 成功次数
		/// </summary>
		public int SuccTimes
		{
			// Any int, including a negative one, is accepted for the success count.
			set{ _succtimes=value;}
			get{return _succtimes;}
		}
		/// <summary>
		/// 最后执行时间
		/// </summary>
		public int LastexecTime
		{
			set{ 
			    if( value > 999999) throw new ServiceInputException<int>(value, "最后执行时间","数据超出范围");
			    _lastexectime=value;
			}
			get{return _lastexectime;}
		}
		#endregion Model

	}
}
