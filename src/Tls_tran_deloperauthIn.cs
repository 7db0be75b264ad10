/*
 * Holds a task group number and an operator code. The group number setter throws
 * ServiceInputException above 99999999, while the operator code is stored as given, null included.
 */
using System.Diagnostics;
namespace BraveTra.Common
{
	/// <summary>
	/// Tls_tran_deloperauthIn:Entity
	/// </summary>
    public class Tls_tran_deloperauthIn
	{
		public Tls_tran_deloperauthIn()
		{}
		#region Model
        private int _taskgroupid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operatorcode;
		/// <summary>
		/// 任务组序号
		/// </summary>
		public int TaskgroupId
		{
			set{ 
			    // Negative group numbers are not rejected here; only values above 99999999 throw.
			    if( value > 99999999) throw new ServiceInputException<int>(value, "任务组序号","数据超出范围");
			    _taskgroupid=value;
			}
			get{return _taskgroupid;}
		}
		/// <summary>
		/// 操作员代码
		/// </summary>
		public string OperatorCode
		{
			set{ _operatorcode=value;}
			get{return _operatorcode;}
		}
		#endregion Model

	}
}
