/*
 * Holds a task group number, a read-only flag, a task group name and an operator code. Every
 * setter stores its value without checks, so this class holds whatever values it is given.
 */
using System.Diagnostics;
namespace BraveTra.Common
{
	/// <summary>
	/// Tls_tran_getoperaauthlistOut:Entity
	/// </summary>
    public class Tls_tran_getoperaauthlistOut
	{
		public Tls_tran_getoperaauthlistOut()
		{}
		#region Model
        private int _taskgroupid;
        /// <summary>
        /// With no initializer, this flag reads as '\0' until it is set. This differs from
        /// Tpub_tran_addoptrqxIn, whose flag starts as a space.
        /// </summary>
        private char _readonlyflag;
        /// <summary>
        /// Both string fields start as null, not as empty strings, and both are hidden from
        /// debugger variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _taskgroupname;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operatorcode;
		/// <summary>
		/// 任务组序号
		/// </summary>
		public int TaskgroupId
		{
			set{ _taskgroupid=value;}
			get{return _taskgroupid;}
		}
		/// <summary>
		/// 只读权限标志
		/// </summary>
		public char ReadonlyFlag
		{
			set{ _readonlyflag=value;}
			get{return _readonlyflag;}
		}
		/// <summary>
		/// 任务组名称
		/// </summary>
		public string TaskgroupName
		{
			set{ _taskgroupname=value;}
			get{return _taskgroupname;}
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
