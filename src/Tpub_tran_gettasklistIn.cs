namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_gettasklistIn:Entity, the same fields as Tpub_tran_getgrouplistIn
	/// </summary>
    public class Tpub_tran_gettasklistIn : Tpub_tran_getgrouplistIn
	{
		public Tpub_tran_gettasklistIn()
		{}
	}
}
