/*
 * Empty result type: deleting a task returns no fields.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_deltaskOut:Entity
	/// </summary>
    public class Tpub_tran_deltaskOut
	{
		public Tpub_tran_deltaskOut()
		{}
	}
}
