/*
 * Holds one message: a function number, a packed field body, and one int combining the body length
 * with a fixed check byte of 127. ToBytes turns these into a length-prefixed byte frame.
 * Subclasses pass field names and values through Pack into Initialize, which must run before
 * ToBytes because ToBytes concatenates Data. Receivers read bodies back with UnpackerToRow and a
 * dictionary of expected keys, or with UnpackerToDataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Hundsun.Framework.Communication;
using System.Linq;
using Newtonsoft.Json;
using System.Diagnostics;

namespace BraveTra.Common.Communication
{
    [Serializable]
    public class DataPacker
    {
        /// <summary>
        /// 缓冲区长度
        /// </summary>
        private int bufferLengthLrc;

        /// <summary>
        /// 功能号1(4字节=2字节LRC+2字节功能号)
        /// 功能号2(2字节)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int funcId;

        /// <summary>
        /// 功能数据(N字节)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Byte[] data;


        /// <summary>
        /// 初始化请求
        /// </summary>
        /// <param name="funcid"></param>
        /// <param name="buffer"></param>
        protected void Initialize(int funcid, byte[] buffer)
        {
            // A null buffer becomes an empty array, so the recorded length is 0 and ToBytes still
            // has a body to concatenate.
            if (buffer == null)
                buffer = new Byte[0];

            //设置长度(使用4字节)
            this.设置缓冲区长度(buffer.Length);

            //设置LRC校验码(校验码永远为127,不可修改)
            this.设置功能号1_LRC校验码(127);

            //设置功能号
            this.FuncId = funcid;

            //设置内容
            this.Data = buffer;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected DataPacker()
        {
        }

        /// <summary>
        /// 构建批量查询请求
        /// </summary>
        /// <param name="funcid"></param>
        /// <param name="buffer"></param>
        public DataPacker(int funcid, byte[] buffer)
        {
            this.Initialize(funcid, buffer);
        }

        /// <summary>
        /// 构建批量查询请求
        /// </summary>
        /// <param name="funcid"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        public DataPacker(int funcid, List<String> fieldName, List<object> fieldValue)
        {
            this.Initialize(funcid, Pack(fieldName, fieldValue));
        }

        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        /// <returns></returns>
        protected byte[] Pack(List<String> fieldName, List<object> fieldValue)
        {
            //打包
            T2Packer packer = new T2Packer();

            packer.BeginPack();

            for (int i = 0; i < fieldName.Count; i++)
            {
                // Each field is added as type 'S' with width int.MaxValue. A name with no matching
                // value gets an empty string, and values past the last name are dropped; for
                // example, names [A, B] with values [x] pack A=x, B="".
                packer.AddField(fieldName[i], (sbyte)'S', int.MaxValue, (fieldValue.Count > i ? fieldValue[i] : ""));
            }

            packer.EndPack();

            byte[] pBytes = packer.PackerBuffer;

            // The buffer is read out before Dispose, and the packer isn't used afterwards.
            packer.Dispose();

            return pBytes;
        }

        public byte[] ToBytes()
        {
            // Frame layout is a length prefix, then the length/check int, the function number and
            // the data, with each int converted by Helper.HostToNetworkOrder. The prefix counts
            // everything after it but not itself.
            var head = Helper.HostToNetworkOrder(bufferLengthLrc);
            var back = Helper.HostToNetworkOrder(funcId);
            var body = head.Concat(back).Concat(this.Data).ToArray();
            return Helper.HostToNetworkOrder(body.Length).Concat(body).ToArray();
        }

        /// <summary>
        /// 功能号
        /// </summary>
        public int FuncId { get => funcId; set => funcId = value; }

        /// <summary>
        /// 功能数据
        /// </summary>
        public byte[] Data { get => data; set => data = value; }

        /// <summary>
        /// 获取缓冲区长度
        /// </summary>
        /// <value>The length of the buffer.</value>
        internal int GetBufferLength()
        {
            // The length is stored above the low 8 bits; for example, 2687 >> 8 = 10.
            return bufferLengthLrc >> 8;
        }

        /// <summary>
        /// 获取LRC校验码
        /// </summary>
        /// <returns></returns>
        internal sbyte GetLrc()
        {
            // The low 8 bits hold the check byte; for example, 2687 & 255 = 127.
            return (sbyte)(bufferLengthLrc & 255);
        }

        internal void 设置缓冲区长度(int value)
        {
            sbyte lrc = this.GetLrc();
            // Keeps the current check byte and replaces only the length.
            this.设置缓冲区_LRC校验码(value, lrc);
        }


        internal void 设置功能号1_LRC校验码(sbyte value)
        {
            // Keeps the current length and replaces only the check byte. Initialize sets the
            // length first, while the check byte is still 0, then sets 127.
            int len = this.GetBufferLength();
            this.设置缓冲区_LRC校验码(len, value);
        }
        internal void 设置缓冲区_LRC校验码(int len, sbyte lrc)
        {
            // Packs both values into one int; for example, a 10-byte body with check 127 gives (10
            // << 8) + 127 = 2687, leaving the length the bits above the low 8.
            bufferLengthLrc = (len << 8) + lrc;
        }

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static DataTable UnpackerToDataTable(byte[] data)
        {
            T2UnPacker up = new T2UnPacker(data);
            var dt = up.ToDataTable(null);
            up.Dispose();
            return dt;
        }

        /// <summary>
        /// 解析字节序列并封装到data字典中
        /// </summary>
        /// <param name="data"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static void UnpackerToRow(byte[] data, Dictionary<String, Object> fields)
        {
            T2UnPacker up = new T2UnPacker(data);

            // Only keys already in fields are looked up, so the caller's dictionary decides which
            // fields are read. When the packet is empty, every value is left as the caller set it.
            if (!up.Empty)
            {
                for (var i = 0; i < fields.Keys.Count; i++)
                {
                    var key = fields.Keys.ElementAt(i);
                    fields[key] = up.GetStr(key);
                }
            }

            up.Dispose();
        }

        /// <summary>
        /// 创建异常信息
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static String CreateExceptionInfo(Exception ex)
        {
            return ex.Message + "\r\n" + ex.StackTrace;
        }
    }
}
