/*
 * Wraps a single operator code. The setter stores any value, null included, and the backing field
 * is hidden from debugger variable windows.
 */
using System.Diagnostics;
namespace BraveTra.Common
{
	/// <summary>
	/// Tls_tran_isoperasuperadminIn:Entity
	/// </summary>
    public class Tls_tran_isoperasuperadminIn
	{
		public Tls_tran_isoperasuperadminIn()
		{}
		#region Model
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operatorcode;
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
