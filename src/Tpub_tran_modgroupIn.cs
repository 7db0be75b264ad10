/*
 * Holds task group values: number, name, configuration text, computer name, IP address, port and
 * remark. The number setter throws ServiceInputException above 99999999. Each string setter turns
 * null into "" and throws past its limit: 32 characters for the name, 4000 for the configuration,
 * 128 for the computer name, 32 for the IP address and 1024 for the remark. Because the string
 * fields also start as "", their getters never return null.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tpub_tran_modgroupIn:Entity
	/// </summary>
    public class Tpub_tran_modgroupIn
	{
		public Tpub_tran_modgroupIn()
		{}
		#region Model
        private int _taskgroupid;
        private string _taskgroupname = "";
        private string _taskgroupconfig = "";
        private string _computername = "";
        private string _ipaddress = "";
        private int _port;
        private string _remark = "";
		/// <summary>
		/// 任务组序号
		/// </summary>
		public int TaskgroupId
		{
			set{ 
			    if( value > 99999999) throw new ServiceInputException<int>(value, "任务组序号","数据超出范围");
			    _taskgroupid=value;
			}
			get{return _taskgroupid;}
		}
		/// <summary>
		/// 任务组名称
		/// </summary>
		public string TaskgroupName
		{
			set{ 
			   if(value==null)  value="";
			   if(value.ToCharArray().Length > 32) throw new ServiceInputException<string>(value, "任务组名称","数据超出范围");
			   _taskgroupname=value;
			}
			get{return _taskgroupname;}
		}
		/// <summary>
		/// 任务组配置参数
		/// </summary>
		public string TaskgroupConfig
		{
			set{ 
			   if(value==null)  value="";
			   // The limit counts UTF-16 code units, so 4000 plain characters pass and 4001 throw.
			   if(value.ToCharArray().Length > 4000) throw new ServiceInputException<string>(value, "任务组配置参数","数据超出范围");
			   _taskgroupconfig=value;
			}
			get{return _taskgroupconfig;}
		}
		/// <summary>
		/// 电脑名称
		/// </summary>
		public string ComputerName
		{
			set{ 
			   if(value==null)  value="";
			   if(value.ToCharArray().Length > 128) throw new ServiceInputException<string>(value, "电脑名称","数据超出范围");
			   _computername=value;
			}
			get{return _computername;}
		}
		/// <summary>
		/// IP地址
		/// </summary>
		public string IpAddress
		{
			set{ 
			   if(value==null)  value="";
			   // Only the length is checked and the text is not parsed as an address, so any
			   // string of up to 32 characters is stored.
			   if(value.ToCharArray().Length > 32) throw new ServiceInputException<string>(value, "IP地址","数据超出范围");
			   _ipaddress=value;
			}
			get{return _ipaddress;}
		}
		/// <summary>
		/// 端口号
		/// </summary>
		public int Port
		{
			set{ 
			    if( value > 9999999999L) throw new ServiceInputException<int>(value, "端口号","数据超出范围");
			    _port=value;
			}
			get{return _port;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ 
			   if(value==null)  value="";
			   if(value.ToCharArray().Length > 1024) throw new ServiceInputException<string>(value, "备注","数据超出范围");
			   _remark=value;
			}
			get{return _remark;}
		}
		#endregion Model

	}
}
