/*
 * Filters the group listing by operator and group id. Only TaskgroupId is range checked, up to
 * 99999999.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_getgrouplistIn:Entity
	/// </summary>
    public class Tpub_tran_getgrouplistIn
	{
		public Tpub_tran_getgrouplistIn()
		{}
		#region Model
        private int _operatorno;
        private int _taskgroupid;
		/// <summary>
		/// 前置机操作员
		/// </summary>
		public int OperatorNo
		{
			// Any value is stored unchecked. The example sets only TaskgroupId, so there this
			// stays 0.
			set{ _operatorno=value;}
			get{return _operatorno;}
		}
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
