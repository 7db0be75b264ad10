/*
 * Packs a task status report, made of a type and JSON text, under FunctionConst.TaskStatus and
 * reads it back. The JSON is URL-encoded with Utility.UrlEncode before packing, and
 * UnpackerToAllTaskStatus URL-decodes it after UnpackerToRow, so callers see the original text on
 * both ends.
 */
using System.Collections.Generic;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// 任务状态数据打包
    /// </summary>
    public class TaskStatusDataPacker : DataPacker
    {
        /// <summary>
        /// 绑定列名称:汇报类型
        /// </summary>
        public const string ReportType = "汇报类型";
        /// <summary>
        /// 绑定列名称:汇报内容
        /// </summary>
        public const string ReportJson = "汇报内容";

        public TaskStatusDataPacker(ReportTaskStatusType type, string tastStatusJson)
        {
            int funcid = FunctionConst.TaskStatus;
            List<string> _colName = new List<string>() 
            { 
                TaskStatusDataPacker.ReportType, 
                TaskStatusDataPacker.ReportJson
            };
            // type is packed as the enum value itself, not as a string, while the JSON goes in
            // encoded.
            List<object> _colValue = new List<object>() 
            { 
                type, 
                Utility.UrlEncode(tastStatusJson)
            };
            base.Initialize(funcid, base.Pack(_colName, _colValue));
        }
        /// <summary>
        /// Seeds both packed columns with empty strings; keep the keys in step with the
        /// constructor.
        /// </summary>
        internal static Dictionary<string, object> CreateEmptyRow()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add(TaskStatusDataPacker.ReportType, "");
            dictionary.Add(TaskStatusDataPacker.ReportJson, "");
            return dictionary;
        }

        /// <summary>
        /// 解析任务状态数据为任务状态
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Dictionary<string, object> UnpackerToAllTaskStatus(byte[] data)
        {
            Dictionary<string, object> _row = CreateEmptyRow();
            DataPacker.UnpackerToRow(data, _row);
            // ReportJson must be non-null after unpacking, since ToString is called on it before
            // decoding.
            _row[TaskStatusDataPacker.ReportJson] = Utility.UrlDecode(_row[TaskStatusDataPacker.ReportJson].ToString());

            return _row;
        }
    }
}
