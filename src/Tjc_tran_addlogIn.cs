/*
 * Carries the input for adding an operation log entry, and each setter checks its value before
 * storing it. Numeric setters throw ServiceInputException, with the value and field label, when a
 * value goes above a digit limit. String setters turn null into "" and throw past a per-field
 * character limit that runs from 32 to 1024. OperatorNo is stored with no check.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tjc_tran_addlogIn:Entity
	/// </summary>
    public class Tjc_tran_addlogIn
	{
		public Tjc_tran_addlogIn()
		{}
		#region Model
        private int _operatorno;
        private int _taskgroupid;
        private string _taskgroupname = "";
        private string _ipaddress = "";
        private int _trantaskid;
        private string _trantaskname = "";
        private string _remark = "";
        private string _computername = "";
        private int _operatedate;
        private int _operatetime;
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
			set{ 
			    // Only the upper bound is checked: 100000000 throws, while zero and negative
			    // values are stored.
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
			   // The length is counted in UTF-16 chars, not bytes. Null is turned into "" first,
			   // so the getter never returns null.
			   if(value.ToCharArray().Length > 32) throw new ServiceInputException<string>(value, "任务组名称","数据超出范围");
			   _taskgroupname=value;
			}
			get{return _taskgroupname;}
		}
		/// <summary>
		/// IP地址
		/// </summary>
		public string IpAddress
		{
			set{ 
			   if(value==null)  value="";
			   if(value.ToCharArray().Length > 32) throw new ServiceInputException<string>(value, "IP地址","数据超出范围");
			   _ipaddress=value;
			}
			get{return _ipaddress;}
		}
		/// <summary>
		/// 转换机任务序号
		/// </summary>
		public int TrantaskId
		{
			set{ 
			    if( value > 99999999) throw new ServiceInputException<int>(value, "转换机任务序号","数据超出范围");
			    _trantaskid=value;
			}
			get{return _trantaskid;}
		}
		/// <summary>
		/// 转换机任务名称
		/// </summary>
		public string TrantaskName
		{
			set{ 
			   if(value==null)  value="";
			   if(value.ToCharArray().Length > 64) throw new ServiceInputException<string>(value, "转换机任务名称","数据超出范围");
			   _trantaskname=value;
			}
			get{return _trantaskname;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ 
			   if(value==null)  value="";
			   // Remark allows up to 1024 chars, the largest limit in this type.
			   if(value.ToCharArray().Length > 1024) throw new ServiceInputException<string>(value, "备注","数据超出范围");
			   _remark=value;
			}
			get{return _remark;}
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
		/// 操作日期
		/// </summary>
		public int OperateDate
		{
			set{ 
			    // Accepts up to 99999999, the largest eight-digit number; anything larger throws.
			    if( value > 99999999) throw new ServiceInputException<int>(value, "操作日期","数据超出范围");
			    _operatedate=value;
			}
			get{return _operatedate;}
		}
		/// <summary>
		/// 操作时间
		/// </summary>
		public int OperateTime
		{
			set{ 
			    // Capped at six digits, 999999, unlike the eight-digit limit on OperateDate.
			    if( value > 999999) throw new ServiceInputException<int>(value, "操作时间","数据超出范围");
			    _operatetime=value;
			}
			get{return _operatetime;}
		}
		#endregion Model

	}
}
