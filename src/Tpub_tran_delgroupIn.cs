namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_delgroupIn:Entity, the same fields as Tpub_tran_gettaskclistIn
	/// </summary>
    public class Tpub_tran_delgroupIn : Tpub_tran_gettaskclistIn
	{
		public Tpub_tran_delgroupIn()
		{}
	}
}
