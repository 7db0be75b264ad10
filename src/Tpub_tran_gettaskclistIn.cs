/*
 * Holds only a task group number. Its setter throws ServiceInputException for values above
 * 99999999 and stores any smaller value, negatives included.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_gettaskclistIn:Entity
	/// </summary>
    public class Tpub_tran_gettaskclistIn
	{
		public Tpub_tran_gettaskclistIn()
		{}
		#region Model
        private int _taskgroupid;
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
		#endregion Model

	}
}
