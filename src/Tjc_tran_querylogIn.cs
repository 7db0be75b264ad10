/*
 * Holds the values of one task log record and checks each one as it is assigned, so a bad value
 * fails at the setter with a ServiceInputException and is never stored. The integer setters reject
 * values above an eight-digit or six-digit cap. The string setters turn null into an empty string
 * and reject text longer than a fixed limit. OperatorNo is stored without any check, and the
 * properties do not depend on each other, so they can be set in any order.
 */
namespace BraveTra.Common
{
	/// <summary>
	/// Tjc_tran_querylogIn:Entity
	/// </summary>
    public class Tjc_tran_querylogIn
	{
		public Tjc_tran_querylogIn()
		{}
		#region Model
        /// <summary>
        /// Each backing field starts at 0 or at an empty string, so an instance left unset holds no
        /// null strings. Every string setter keeps that true by turning null into "".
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
			set{ 
			    // Only the upper bound is checked: 99999999 passes and 100000000 throws, while
			    // negative values such as -1 are stored as given.
			    if( value > 99999999) throw new ServiceInputException<int>(value, "转换机任务日志序号","数据超出范围");
			    _trantasklogid=value;
			}
			get{return _trantasklogid;}
		}
		/// <summary>
		/// 系统日期
		/// </summary>
		public int SysDate
		{
			set{ 
			    if( value > 99999999) throw new ServiceInputException<int>(value, "系统日期","数据超出范围");
			    _sysdate=value;
			}
			get{return _sysdate;}
		}
		/// <summary>
		/// 系统时间
		/// </summary>
		public int SysTime
		{
			set{ 
			    // This cap is six digits, lower than the eight-digit cap on SysDate: 999999 passes
			    // and 1000000 throws.
			    if( value > 999999) throw new ServiceInputException<int>(value, "系统时间","数据超出范围");
			    _systime=value;
			}
			get{return _systime;}
		}
		/// <summary>
		/// 前置机操作员
		/// </summary>
		public int OperatorNo
		{
			// Unlike the other integer setters, this one has no range check, so any int is
			// accepted, negatives included.
			set{ 
			   _operatorno=value;
			}
			get{return _operatorno;}
		}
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
			   // ToCharArray().Length is the string's count of UTF-16 code units, so a character
			   // outside the Basic Multilingual Plane counts as two. A 32-unit name passes and a
			   // 33-unit name throws. Null has already become "" by this point, so this line
			   // cannot fail on null.
			   if(value.ToCharArray().Length > 32) throw new ServiceInputException<string>(value, "任务组名称","数据超出范围");
			   _taskgroupname=value;
			}
			get{return _taskgroupname;}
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
			    if( value > 999999) throw new ServiceInputException<int>(value, "操作时间","数据超出范围");
			    _operatetime=value;
			}
			get{return _operatetime;}
		}
		#endregion Model

	}
}
