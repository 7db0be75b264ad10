/*
 * Empty result type: deleting a group returns no fields.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_delgroupOut:Entity
	/// </summary>
    public class Tpub_tran_delgroupOut
	{
		public Tpub_tran_delgroupOut()
		{}
	}
}
