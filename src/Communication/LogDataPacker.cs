/*
 * Builds and reads the single-column message that carries log content as JSON text. The
 * constructor packs logJson under LogEntity with function id FunctionConst.ReportTaskDllLog, and
 * Unpacker reads such bytes back into a row keyed by the same column name.
 */
using System.Collections.Generic;

namespace BraveTra.Common.Communication
{
    public class LogDataPacker : DataPacker
    {
        /// <summary>
        /// 绑定列名称:执行日志实例
        /// </summary>
        public const string LogEntity = "日志实体类";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="logJson">日志内容</param>
        public LogDataPacker(string logJson)
        {
            int funcid = FunctionConst.ReportTaskDllLog;
            List<string> _colName = new List<string>() { LogDataPacker.LogEntity };
            List<object> _colValue = new List<object>() { logJson };
            base.Initialize(funcid, base.Pack(_colName, _colValue));
        }

        /// <summary>
        /// Seeds the row with the one column the constructor packs, mapped to an empty string,
        /// before UnpackerToRow sees it.
        /// </summary>
        internal static Dictionary<string, object> CreateEmptyRow()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add(LogDataPacker.LogEntity, "");
            return dictionary;
        }

        public static Dictionary<string, object> Unpacker(byte[] data)
        {
            Dictionary<string, object> _row = CreateEmptyRow();
            DataPacker.UnpackerToRow(data, _row);

            return _row;
        }
    }
}
