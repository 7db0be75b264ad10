/*
 * Packs a status report into a seven-column message and reads such messages back into a row. The
 * constructor converts the non-string values to text and passes the caller's funcid with the
 * packed data to Initialize. UnpackerToReportStatu takes a row prefilled by CreateEmptyRow with
 * the same seven column names and hands it to UnpackerToRow.
 */
using System;
using System.Collections.Generic;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// 任务执行上报信息打包类
    /// </summary>
    public class ReportStatuDataPacker : DataPacker
    {
        /// <summary>
        /// 上报时间
        /// </summary>
        public const string ReportTime = "时间";
        /// <summary>
        /// IP+端口构成的字符串
        /// </summary>
        public const string SourceID = "ID";
        /// <summary>
        /// 状态类型
        /// </summary>
        public const string StatuType = "类型";
        /// <summary>
        /// 绑定列名称:状态信息
        /// </summary>
        public const string ReportInfo = "状态信息";
        /// <summary>
        /// 绑定列名称:描述
        /// </summary>
        public const string Description = "描述";
        /// <summary>
        /// 绑定列名称:执行日志实例
        /// </summary>
        public const string LogEntity = "格式化日志";
        /// <summary>
        /// 绑定列名称:获取到的任务是否自动执行
        /// </summary>
        public const string IsAutoStart = "是否自动执行";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="funcid">命令ID</param>
        /// <param name="reportTime">上报时间</param>
        /// <param name="sourceID">IP+端口</param>
        /// <param name="reportStatuType">上报类型</param>
        /// <param name="reportInfo">上报简要信息</param>
        /// <param name="description">详细描述</param>
        /// <param name="logEntityJson">日志实例Json格式</param>
        /// <param name="isAutoStart">是否获取任务自动执行</param>
        public ReportStatuDataPacker(int funcid, DateTime reportTime, string sourceID, ReportStatuType reportStatuType, string reportInfo, string description, string logEntityJson = null, bool isAutoStart = true)
        {
            List<string> _colName = new List<string>() 
            { 
                ReportStatuDataPacker.ReportTime, 
                ReportStatuDataPacker.SourceID,
                ReportStatuDataPacker.StatuType,
                ReportStatuDataPacker.ReportInfo,
                ReportStatuDataPacker.Description,
                ReportStatuDataPacker.LogEntity,
                ReportStatuDataPacker.IsAutoStart
            };
            // Values follow the column order above. ToLongTimeString keeps only the time of day in
            // the current culture's format, so the date is not sent. The enum is sent as its
            // ToString text, isAutoStart as "True" or "False", and logEntityJson is null unless
            // the caller gives one.
            List<object> _colValue = new List<object>() 
            { 
                reportTime.ToLongTimeString(), 
                sourceID,
                reportStatuType.ToString(),
                reportInfo,
                description,
                logEntityJson,
                isAutoStart.ToString()
            };
            base.Initialize(funcid, base.Pack(_colName, _colValue));
        }

        /// <summary>
        /// Returns one entry per packed column, each an empty string, so the row handed to
        /// UnpackerToRow has the keys the constructor writes; a column added to the constructor
        /// needs a matching entry here.
        /// </summary>
        internal static Dictionary<string, object> CreateEmptyRow()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add(ReportStatuDataPacker.ReportTime, "");
            dictionary.Add(ReportStatuDataPacker.SourceID, "");
            dictionary.Add(ReportStatuDataPacker.StatuType, "");
            dictionary.Add(ReportStatuDataPacker.ReportInfo, "");
            dictionary.Add(ReportStatuDataPacker.Description, "");
            dictionary.Add(ReportStatuDataPacker.LogEntity, "");
            dictionary.Add(ReportStatuDataPacker.IsAutoStart, "");
            return dictionary;
        }

        /// <summary>
        /// 解析上报数据为上报实例
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Dictionary<string, object> UnpackerToReportStatu(byte[] data)
        {
            Dictionary<string, object> _row = CreateEmptyRow();

            // UnpackerToRow returns nothing here, so _row is the only result passed back.
            DataPacker.UnpackerToRow(data, _row);
            return _row;
        }
    }
}
