/*
 * Holds one task record: its number, name, dll name, class name and thread count, each with a
 * setter that does no checking. The string fields start as empty strings. Every property carries a
 * DescriptionAttribute holding its label, which reflection or TypeDescriptor-based tools, such as
 * grid column headers, can read.
 */
using System.ComponentModel;
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_gettaskclistOut:Entity
	/// </summary>
    public class Tpub_tran_gettaskclistOut
	{
		public Tpub_tran_gettaskclistOut()
		{}
		#region Model
        private int _trantaskid;
        private string _trantaskname = "";
        private string _trantaskdllname = "";
        private string _trantaskclassname = "";
        /// <summary>
        /// ThreadCount is stored as given, so zero or negative counts are not rejected here.
        /// </summary>
        private int _threadcount;
		/// <summary>
		/// 转换机任务序号
		/// </summary>
		[Description("转换机任务序号")]
		public int TrantaskId
		{
			set{ _trantaskid=value;}
			get{return _trantaskid;}
		}
		/// <summary>
		/// 转换机任务名称
		/// </summary>
		[Description("转换机任务名称")]
		public string TrantaskName
		{
			set{ _trantaskname=value;}
			get{return _trantaskname;}
		}
		/// <summary>
		/// 转换机任务dll名称
		/// </summary>
		[Description("转换机任务dll名称")]
		public string TrantaskDllname
		{
			set{ _trantaskdllname=value;}
			get{return _trantaskdllname;}
		}
		/// <summary>
		/// 转换机任务类名
		/// </summary>
		[Description("转换机任务类名")]
		public string TrantaskClassname
		{
			set{ _trantaskclassname=value;}
			get{return _trantaskclassname;}
		}
		/// <summary>
		/// 线程个数
		/// </summary>
		[Description("线程个数")]
		public int ThreadCount
		{
			set{ _threadcount=value;}
			get{return _threadcount;}
		}
		#endregion Model

	}
}
