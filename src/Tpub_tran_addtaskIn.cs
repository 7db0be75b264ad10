namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_addtaskIn:Entity, the same fields as Tpub_tran_modtaskIn
	/// </summary>
    public class Tpub_tran_addtaskIn : Tpub_tran_modtaskIn
	{
		public Tpub_tran_addtaskIn()
		{}
	}
}
