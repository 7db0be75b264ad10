/*
 * Holds the id of the new task group. Its setter has no range check, unlike the input types.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_addgroupOut:Entity
	/// </summary>
    public class Tpub_tran_addgroupOut
	{
		public Tpub_tran_addgroupOut()
		{}
		#region Model
        private int _taskgroupid;
		/// <summary>
		/// 任务组序号
		/// </summary>
		public int TaskgroupId
		{
			set{ _taskgroupid=value;}
			get{return _taskgroupid;}
		}
		#endregion Model

	}
}
