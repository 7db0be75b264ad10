/*
 * Reads function number settings from an XML file into static fields of this class. The root
 * attributes give the shared subsystem id, company id and timeout. Each Function child fills the
 * static Item field that its Name attribute matches. Any Item field that no Function element names
 * stays null, and every field is null until LoadFuncNumberConf runs.
 */
using System;
using System.IO;
using System.Xml;
using BraveTra.Common.Communication;

namespace BraveTra.Common
{
    /// <summary>
    /// 后台功能号配置，由 bin\FunctionNumber.xml 加载
    /// </summary>
    public class FunctionNumber
    {
        public class Item
        {
            public int FunctionNumber { get; set; }
            /// <summary>
            /// 为空时使用 sub_system_id
            /// </summary>
            public int? SubSystemId { get; set; }
        }

        public static int sub_system_id;
        public static int company_id;
        public static uint timeout;

        public static Item AddTaskGroup, ModTaskGroup, DelTaskGroup, GetTaskGroupList,
            AddTask, ModTask, DelTask, GetTaskList, GetTaskcList,
            AddOperationLog, QueryOperationLog, AddTaskRunSucc, GetTaskStatus,
            Login, PasswdUpdate, AddOptRight, AddOperAuth, DelOperAuth, GetOperAuthList, IsOperSuperAdmin;

        /// <summary>
        /// 加载功能号配置文件
        /// </summary>
        public static void LoadFuncNumberConf()
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver stops the load from fetching external resources such as DTDs.
            doc.XmlResolver = null;
            doc.Load(Path.Combine(ConfigConst.GetRootPath(), @"bin\FunctionNumber.xml"));
            XmlElement root = doc.DocumentElement;
            // An absent attribute reads as "" and makes int.Parse throw, so all three attributes
            // are required.
            sub_system_id = int.Parse(root.GetAttribute("sub_system_id"));
            company_id = int.Parse(root.GetAttribute("company_id"));
            timeout = uint.Parse(root.GetAttribute("timeout"));
            foreach (XmlElement node in root.SelectNodes("Function"))
            {
                // GetAttribute gives "" for an absent attribute, which becomes a null SubSystemId
                // rather than a parse error.
                string subSystemId = node.GetAttribute("SubSystemId");
                Item item = new Item
                {
                    FunctionNumber = int.Parse(node.GetAttribute("FunctionNumber")),
                    SubSystemId = subSystemId == "" ? (int?)null : int.Parse(subSystemId)
                };
                // An unknown Name makes GetField return null, so SetValue throws. A repeated Name
                // leaves the last item in place.
                typeof(FunctionNumber).GetField(node.GetAttribute("Name")).SetValue(null, item);
            }
        }
    }
}
