/*
 * Empty result type: adding a task returns no fields.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_addtaskOut:Entity
	/// </summary>
    public class Tpub_tran_addtaskOut
	{
		public Tpub_tran_addtaskOut()
		{}
	}
}
