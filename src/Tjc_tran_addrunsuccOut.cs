/*
 * Empty result type: the run-success reply carries no fields.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tjc_tran_addrunsuccOut:Entity
	/// </summary>
    public class Tjc_tran_addrunsuccOut
	{
		public Tjc_tran_addrunsuccOut()
		{}
	}
}
