/*
 * Builds and reads reply packets that carry a single status column, whose values "0", "1" and "2"
 * mark success, failure and exception.
 */
#region Using Directives

using System.Collections.Generic;

using BraveTra.Common;

#endregion

namespace BraveTra.Common.Communication
{
    public class ReplyDataPacker : DataPacker
    {
        /// <summary>
        /// 应答结果字段
        /// </summary>
        public const string ReplyStatus = "应答状态";
        /// <summary>
        /// 应答结果字段值
        /// </summary>
        public const string Reply_Success = "0";
        /// <summary>
        /// 应答结果字段值
        /// </summary>
        public const string Reply_Fail = "1";
        /// <summary>
        /// 应答结果字段值
        /// </summary>
        public const string Reply_Exception = "2";

        public ReplyDataPacker(int funcid, string replyStatu)
        {
            List<string> columnNames = new List<string> { ReplyStatus };
            List<object> columnDatas = new List<object> { replyStatu };
            // Pack turns the one column name and one value into the body that Initialize stores
            // with funcid.
            this.Initialize(funcid, Pack(columnNames, columnDatas));
        }

        internal static Dictionary<string, object> CreateReplyRow()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add(ReplyStatus, "");
            return dictionary;
        }

        public static Dictionary<string, object> UnpackerToReply(byte[] data)
        {
            // The row starts with the status key mapped to an empty string before UnpackerToRow is
            // given it.
            Dictionary<string, object> dictionary = CreateReplyRow();
            UnpackerToRow(data, dictionary);
            return dictionary;
        }
    }
}
