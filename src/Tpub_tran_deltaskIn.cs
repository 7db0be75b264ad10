/*
 * Names the task to delete by group id and task id. Each setter throws ServiceInputException above
 * 99999999 and accepts negative values.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_deltaskIn:Entity
	/// </summary>
    public class Tpub_tran_deltaskIn
	{
		public Tpub_tran_deltaskIn()
		{}
		#region Model
        /// <summary>
        /// Both ids stay 0 until they are set.
        /// </summary>
        private int _taskgroupid;
        private int _trantaskid;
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
			    if( value > 99999999) throw new ServiceInputException<int>(value, "转换机任务序号","数据超出范围");
			    _trantaskid=value;
			}
			get{return _trantaskid;}
		}
		#endregion Model

	}
}
