/*
 * Packs a task request, made up of an operator, a task id and an auto-start flag, under a
 * caller-chosen function id, and reads such messages back into a three-column row. CreateEmptyRow
 * seeds that row with the same column names the constructor writes before UnpackerToTask hands it
 * to UnpackerToRow.
 */
using System.Collections.Generic;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// 任务操作请求数据打包
    /// </summary>
    public class TaskDataPacker : DataPacker
    {
        /// <summary>
        /// 绑定列名称:操作员
        /// </summary>
        public const string TaskOperator = "操作员";
        /// <summary>
        /// 绑定列名称:任务ID
        /// </summary>
        public const string TaskID = "任务ID";
        /// <summary>
        /// 任务ID:全部任务
        /// </summary>
        public const string TaskID_All = "-1";
        /// <summary>
        /// 绑定列名称:获取到的任务是否自动执行
        /// </summary>
        public const string IsAutoStart = "是否自动调度执行";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="funcid">命令ID</param>
        /// <param name="taskid">任务ID</param>
        /// <param name="taskOperator">操作员</param>
        /// <param name="isAutoStart">是否自动调度执行</param>
        public TaskDataPacker(int funcid, string taskid, string taskOperator = "0", bool isAutoStart = true)
        {
            List<string> _colName = new List<string>() 
            { 
                TaskDataPacker.TaskOperator, 
                TaskDataPacker.TaskID,
                TaskDataPacker.IsAutoStart
            };
            // Values follow the column order above. taskOperator defaults to "0", taskid may be
            // TaskID_All, which holds "-1", and the flag travels as "True" or "False".
            List<object> _colValue = new List<object>() 
            { 
                taskOperator, 
                taskid,
                isAutoStart.ToString()
            };
            base.Initialize(funcid, base.Pack(_colName, _colValue));
        }

        /// <summary>
        /// Every value starts as an empty string; keep these keys in step with the constructor's
        /// column list.
        /// </summary>
        internal static Dictionary<string, object> CreateEmptyRow()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add(TaskDataPacker.TaskOperator, "");
            dictionary.Add(TaskDataPacker.TaskID, "");
            dictionary.Add(TaskDataPacker.IsAutoStart, "");
            return dictionary;
        }

        /// <summary>
        /// 解析任务数据为任务实例
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Dictionary<string, object> UnpackerToTask(byte[] data)
        {
            Dictionary<string, object> _row = CreateEmptyRow();

            // UnpackerToRow returns nothing here, so _row is the only result passed back.
            DataPacker.UnpackerToRow(data, _row);
            return _row;
        }
    }
}
