/*
 * Holds an operator number, a task group number and a read-only flag. Only the task group number
 * is range-checked: its setter throws ServiceInputException above 99999999.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_addoptrqxIn:Entity
	/// </summary>
    public class Tpub_tran_addoptrqxIn
	{
		public Tpub_tran_addoptrqxIn()
		{}
		#region Model
        private int _operatorno;
        private int _taskgroupid;
        /// <summary>
        /// This flag starts as a space, so an instance whose ReadonlyFlag is never set reads ' '
        /// rather than '\0'.
        /// </summary>
        private char _readonlyflag = ' ';
		/// <summary>
		/// 前置机操作员
		/// </summary>
		public int OperatorNo
		{
			set{ 
			   _operatorno=value;
			}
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
		/// <summary>
		/// 只读权限标志
		/// </summary>
		public char ReadonlyFlag
		{
			set{ 
			    _readonlyflag=value;
			}
			get{return _readonlyflag;}
		}
		#endregion Model

	}
}
