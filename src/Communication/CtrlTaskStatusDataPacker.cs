/*
 * Builds the task-control packet under the ControlTask function number with four fields (report
 * time, operator, task JSON and command type), each added with string type. It also unpacks such a
 * packet back into a dictionary keyed by the same names. The name constants serve both as packed
 * field names and as dictionary keys, so sender and receiver must use the same ones.
 */
using System;
using System.Collections.Generic;
using Hundsun.Framework.Communication;
using Newtonsoft.Json;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// 上报任务状态数据传输对象
    /// </summary>
    public class CtrlTaskStatusDataPacker : DataPacker
    {
        /// <summary>
        /// 上报时间
        /// </summary>
        public const String ReportTime = "时间";

        /// <summary>
        /// 操作员
        /// </summary>
        public const String TaskOperator = "操作员";

        /// <summary>
        /// 上报的任务信息
        /// </summary>
        public const String TaskJson = "任务信息";

        /// <summary>
        /// 控制任务状态类型
        /// </summary>
        public const String CtrlStatusType = "命令类型";
        public CtrlTaskStatusDataPacker(DateTime reportTime, String taskJson, ControlTaskStatusType controlTaskStatusType, String taskOperator = "0")
        {
            int funcid = FunctionConst.ControlTask;
            List<String> fieldName = new List<String>() {
                ReportTime,
                TaskOperator,
                TaskJson,
                CtrlStatusType,
            };
            List<object> fieldValue = new List<Object>() {
                reportTime.ToLongTimeString(),
                taskOperator,
                taskJson,
                controlTaskStatusType
            };
            this.Initialize(funcid, Pack(fieldName, fieldValue));
        }


        #region 反序列化

        /// <summary>
        /// 解析上报任务状态
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Dictionary<String, Object> UnpackerToReportStatu(byte[] data)
        {
            // Only the four preset keys are read from the packet; other fields are ignored, and an
            // empty packet leaves the defaults in place.
            var Dic = CreateEmptyDic();
            UnpackerToRow(data, Dic);
            return Dic;
        }

        internal static Dictionary<String, Object> CreateEmptyDic()
        {
            Dictionary<String, Object> Dic = new Dictionary<string, object>();
            Dic.Add(ReportTime, "");
            Dic.Add(TaskOperator, "");
            Dic.Add(TaskJson, "");
            Dic.Add(CtrlStatusType, "");
            return Dic;
        }

        #endregion


    }
}
