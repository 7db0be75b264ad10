/*
 * Holds the same thirteen task log fields as Tjc_tran_querylogIn, but every setter stores its
 * value with no range or length check. The string fields start as empty strings, yet their setters
 * accept null. Code that reads TaskgroupName, TrantaskName, IpAddress, Remark or ComputerName must
 * therefore allow for null once a value has been assigned.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tjc_tran_querylogOut:Entity
	/// </summary>
    public class Tjc_tran_querylogOut
	{
		public Tjc_tran_querylogOut()
		{}
		#region Model
        /// <summary>
        /// An integer field that is never assigned reads back as 0, so an unset value cannot be
        /// told apart from a real 0.
        /// </summary>
        private int _trantasklogid;
        private int _sysdate;
        private int _systime;
        private int _operatorno;
        private int _taskgroupid;
        private string _taskgroupname = "";
        private int _trantaskid;
        private string _trantaskname = "";
        private string _ipaddress = "";
        private string _remark = "";
        private string _computername = "";
        private int _operatedate;
        private int _operatetime;
		/// <summary>
		/// 转换机任务日志序号
		/// </summary>
		public int TrantaskLogid
		{
			// There is no cap here, so negative values, or values above the eight-digit limit the
			// input class enforces, are kept unchanged.
			set{ _trantasklogid=value;}
			get{return _trantasklogid;}
		}
		/// <summary>
		/// 系统日期
		/// </summary>
		public int SysDate
		{
			set{ _sysdate=value;}
			get{return _sysdate;}
		}
		/// <summary>
		/// 系统时间
		/// </summary>
		public int SysTime
		{
			set{ _systime=value;}
			get{return _systime;}
		}
		/// <summary>
		/// 前置机操作员
		/// </summary>
		public int OperatorNo
		{
			set{ _operatorno=value;}
			get{return _operatorno;}
		}
		/// <summary>
		/// 任务组序号
		/// </summary>
		public int TaskgroupId
		{
			set{ _taskgroupid=value;}
			get{return _taskgroupid;}
		}
		/// <summary>
		/// 任务组名称
		/// </summary>
		public string TaskgroupName
		{
			set{ _taskgroupname=value;}
			get{return _taskgroupname;}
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
		/// IP地址
		/// </summary>
		public string IpAddress
		{
			set{ _ipaddress=value;}
			get{return _ipaddress;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// 电脑名称
		/// </summary>
		public string ComputerName
		{
			set{ _computername=value;}
			get{return _computername;}
		}
		/// <summary>
		/// 操作日期
		/// </summary>
		public int OperateDate
		{
			set{ _operatedate=value;}
			get{return _operatedate;}
		}
		/// <summary>
		/// 操作时间
		/// </summary>
		public int OperateTime
		{
			set{ _operatetime=value;}
			get{return _operatetime;}
		}
		#endregion Model

	}
}
