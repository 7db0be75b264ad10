/*
 * Declares only a parameterless constructor, so an instance carries no data.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_modtaskOut:Entity
	/// </summary>
    public class Tpub_tran_modtaskOut
	{
		public Tpub_tran_modtaskOut()
		{}
	}
}
