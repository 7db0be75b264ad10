/*
 * Holds a task group number, a read-only flag character and an operator code. Only the group
 * number is checked: its setter throws ServiceInputException above 99999999. The flag and the code
 * are stored as given, and that includes null for the code.
 */
using System.Diagnostics;
namespace BraveTra.Common
{
	/// <summary>
	/// Tls_tran_addoperauthIn:Entity
	/// </summary>
    public class Tls_tran_addoperauthIn
	{
		public Tls_tran_addoperauthIn()
		{}
		#region Model
        private int _taskgroupid;
        private char _readonlyflag;
        /// <summary>
        /// DebuggerBrowsable(Never) hides this field from debugger variable windows. The
        /// OperatorCode property has no such attribute, so it stays visible.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operatorcode;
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
            set
            {
                _readonlyflag=value;
            }
            get{return _readonlyflag;}
        }
        /// <summary>
        /// 操作员代码
        /// </summary>
        public string OperatorCode
        {
            set { _operatorcode = value; }
            get { return _operatorcode; }
        }
        #endregion Model
    }
}
