/*
 * Empty result type: the add-log reply carries no fields.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tjc_tran_addlogOut:Entity
	/// </summary>
    public class Tjc_tran_addlogOut
	{
		public Tjc_tran_addlogOut()
		{}
	}
}
