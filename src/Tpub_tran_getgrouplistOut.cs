/*
 * Holds one task group row of a list reply, and its setters store values as given with no checks.
 * String fields start as "", but unlike the input types, a null set here stays null.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_getgrouplistOut:Entity
	/// </summary>
    public class Tpub_tran_getgrouplistOut
	{
		public Tpub_tran_getgrouplistOut()
		{}
		#region Model
        private int _taskgroupid;
        private string _taskgroupname = "";
        /// <summary>
        /// The group's configuration parameters are kept as one string that this type does not
        /// parse.
        /// </summary>
        private string _taskgroupconfig = "";
        private string _computername = "";
        private string _ipaddress = "";
        /// <summary>
        /// Port is a plain int with no range check, so values outside 0 to 65535 are kept.
        /// </summary>
        private int _port;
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
		/// 任务组名称
		/// </summary>
		public string TaskgroupName
		{
			set{ _taskgroupname=value;}
			get{return _taskgroupname;}
		}
		/// <summary>
		/// 任务组配置参数
		/// </summary>
		public string TaskgroupConfig
		{
			set{ _taskgroupconfig=value;}
			get{return _taskgroupconfig;}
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
		/// IP地址
		/// </summary>
		public string IpAddress
		{
			set{ _ipaddress=value;}
			get{return _ipaddress;}
		}
		/// <summary>
		/// 端口号
		/// </summary>
		public int Port
		{
			set{ _port=value;}
			get{return _port;}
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
