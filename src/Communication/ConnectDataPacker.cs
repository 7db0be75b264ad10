/*
 * Builds the connect request as a DataPacker carrying the Connect function number and one
 * connection-id field, and reads such a packet back into a dictionary keyed by that field name.
 */
using System;
using System.Collections.Generic;
using Hundsun.Framework.Communication;
using Newtonsoft.Json;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// 数据请求/响应对象
    /// </summary>
    public class ConnectDataPacker : DataPacker
    {
        /// <summary>
        /// 连接标识
        /// </summary>
        public const String ConnectID = "连接标识";

        /// <summary>
        /// 构建数据对象
        /// </summary>
        /// <param name="connectid">连接标识</param>
        public ConnectDataPacker(String connectid)
        {
            int funcid = FunctionConst.Connect;
            List<String> fieldName = new List<String>() {
                ConnectID,
            };
            List<object> fieldValue = new List<Object>() {
                connectid,
            };
            // Pack turns the single name/value pair into the packed body, and Initialize records
            // that body with its length and the function number.
            this.Initialize(funcid, Pack(fieldName, fieldValue));
        }

        #region 分析数据字节序列的反序列化方法
        /// <summary>
        /// 分析数据字节序列反序列化-->返回数据类型
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Dictionary<String, Object> UnpackerToConnect(byte[] data)
        {
            // The preset key tells UnpackerToRow which field to read; if the packet is empty, the
            // value stays at the preset default.
            var Dic = CreateEmptyDictionary();
            UnpackerToRow(data, Dic);
            return Dic;
        }

        /// <summary>
        /// 创建空返回数据类型
        /// </summary>
        /// <returns></returns>
        internal static Dictionary<String, Object> CreateEmptyDictionary()
        {
            Dictionary<String, Object> Dic = new Dictionary<string, object>();
            Dic.Add(ConnectID, "");
            return Dic;
        }
        #endregion
    }
}
