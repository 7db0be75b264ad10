/*
 * Describes one task row of a list reply: its group and id, the DLL and class names, its schedule
 * and config text, and a use flag. The setters assign without checks. String fields start as "",
 * but a null set here stays null.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_gettasklistOut:Entity
	/// </summary>
    public class Tpub_tran_gettasklistOut
	{
		public Tpub_tran_gettasklistOut()
		{}
		#region Model
        /// <summary>
        /// TaskgroupId and TrantaskId together identify the task, as they do in the delete input.
        /// </summary>
        private int _taskgroupid;
        private int _trantaskid;
        private string _trantaskname = "";
        private string _trantaskdllname = "";
        private string _trantaskclassname = "";
        private string _trantaskschedule = "";
        private string _trantaskconfig = "";
        /// <summary>
        /// A char defaults to '\0', so a row that is never given a flag reads as '\0' and not as a
        /// letter.
        /// </summary>
        private char _useflag;
        private string _remark = "";
		/// <summary>
		/// 任务组序号
		/// </summary>
		public int TaskgroupId
		{
			set{ _taskgroupid=value;}
			get{return _taskgroupid;}
		}
		/// <summary>
		/// 转换机任务序号
		/// </summary>
		public int TrantaskId
		{
			set{ _trantaskid=value;}
			get{return _trantaskid;}
		}
		/// <summary>
		/// 转换机任务名称
		/// </summary>
		public string TrantaskName
		{
			set{ _trantaskname=value;}
			get{return _trantaskname;}
		}
		/// <summary>
		/// 转换机任务dll名称
		/// </summary>
		public string TrantaskDllname
		{
			set{ _trantaskdllname=value;}
			get{return _trantaskdllname;}
		}
		/// <summary>
		/// 转换机任务类名
		/// </summary>
		public string TrantaskClassname
		{
			set{ _trantaskclassname=value;}
			get{return _trantaskclassname;}
		}
		/// <summary>
		/// 任务运行计划
		/// </summary>
		public string TrantaskSchedule
		{
			set{ _trantaskschedule=value;}
			get{return _trantaskschedule;}
		}
		/// <summary>
		/// 转换机任务配置参数
		/// </summary>
		public string TrantaskConfig
		{
			set{ _trantaskconfig=value;}
			get{return _trantaskconfig;}
		}
		/// <summary>
		/// 启用标志
		/// </summary>
		public char UseFlag
		{
			set{ _useflag=value;}
			get{return _useflag;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model

	}
}
