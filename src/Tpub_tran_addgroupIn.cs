namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_addgroupIn:Entity, the same fields as Tpub_tran_modgroupIn
	/// </summary>
    public class Tpub_tran_addgroupIn : Tpub_tran_modgroupIn
	{
		public Tpub_tran_addgroupIn()
		{}
	}
}
