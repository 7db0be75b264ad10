/*
 * Describes one scheduled task entry and moves lists of entries to and from a CSV file. The file's
 * headers are eight of the nine Config_ strings, written again as literals in the CSV methods.
 * Loading parses, for each row, the group and task numbers, the enabled flag and a JSON schedule
 * policy; saving writes the same eight columns back. Entries sort by group number and then by task
 * number, through either IComparer or IComparable, and a single entry can be converted to and from
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BraveTra.Common
{
    public class TaskConfig : System.Collections.Generic.IComparer<TaskConfig>, System.IComparable<TaskConfig>
    {
        #region 基本配置项定义

        /// <summary>
        /// Header text for each CSV column; the CSV methods repeat these strings as literals, so a
        /// renamed header has to change in both places.
        /// </summary>
        public const string Config_TaskGroupOrder = "任务组ID";
        public const string Config_TaskGroupName = "任务组名";
        public const string Config_Order = "任务ID";
        public const string Config_TaskName = "任务名称";
        public const string Config_Enabled = "是否启用";
        public const string Config_TaskDllName = "Task库名";
        public const string Config_TaskClassName = "Task类名 ";
        public const string Config_SchedulePolicy = "调度配置(文本内容)";
        public const string Config_TaskConfigContent = "Task配置（文本内容）";
        #endregion 基本配置项定义
        /// <summary>
        /// 任务组Order
        /// </summary>
        public int TaskGroupOrder { get; set; }
        /// <summary>
        /// 任务组名称
        /// </summary>
        public string TaskGroupName { get; set; }
        /// <summary>
        /// 任务Order
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 任务名称
        /// </summary>
        public string TaskName { get; set; }
        /// <summary>
        /// Composite key of group, order and name: group 2, order 5 and name "Sync" give
        /// "2_5_Sync". Nothing checks that it is unique.
        /// </summary>
        public string ID { get { return TaskGroupOrder + "_" + Order + "_" + TaskName; } }
        /// <summary>
        /// 任务是否启用
        /// </summary>
        public bool Enabled { get; set; }
        /// <summary>
        /// 任务dll名称
        /// </summary>
        public string TaskDllName { get; set; }
        /// <summary>
        /// 任务类名
        /// </summary>
        public string TaskClassName { get; set; }
        /// <summary>
        /// 任务调度策略
        /// </summary>
        public TaskSchedulePolicy TaskSchedulePolicy { get; set; }
        /// <summary>
        /// 任务配置内容
        /// </summary>
        public string TaskConfigContent { get; set; }

        /// <summary>
        /// The runtime fields below are neither read nor written by the CSV methods.
        /// </summary>
        public TaskRunStatus TaskRunStatus { get; set; }

        public string TaskRunProcess { get; set; }

        /// <summary>
        /// 任务需要使用的线程数
        /// </summary>
        public int ThreadCount { get; set; }

        public string Remark { get; set; }

        public int ProcessId { get; set; }

        /// <summary>
        /// A new entry is enabled unless it is set otherwise.
        /// </summary>
        public TaskConfig()
        {
            Enabled = true;
        }

        /// <summary>
        /// Leaves TaskClassName, ThreadCount and the runtime fields at their defaults; Cron becomes
        /// TaskSchedulePolicy.
        /// </summary>
        public TaskConfig(int TaskGroupOrder, string TaskGroupName, int Order, string TaskName, bool Enabled, string TaskDllName, TaskSchedulePolicy Cron, string TaskConfigContent)
        {
            this.TaskGroupOrder = TaskGroupOrder;
            this.TaskGroupName = TaskGroupName;
            this.Order = Order;
            this.TaskName = TaskName;
            this.Enabled = Enabled;
            this.TaskDllName = TaskDllName;
            this.TaskSchedulePolicy = Cron;
            this.TaskConfigContent = TaskConfigContent;
        }

        public static List<TaskConfig> GetTaskListFromCsv(string filePath)
        {
            try
            {
                DataTable taskTable = CSVFileHelper.OpenCSV(filePath);
                List<TaskConfig> result = new List<TaskConfig>();
                // Any failure, such as a missing column or a non-numeric ID, makes the method
                // return null rather than a partial list; an empty table gives an empty list.
                foreach (DataRow dr in taskTable.Rows)
                {
                    // Enabled is true only when the trimmed cell is exactly "是"; "否", a blank or
                    // anything else gives false. TaskClassName isn't read, so it stays null.
                    result.Add(new TaskConfig()
                    {
                        TaskGroupOrder = Int32.Parse(dr["任务组ID"].ToString()),
                        TaskGroupName = dr["任务组名"].ToString(),
                        Order = Convert.ToInt32(dr["任务ID"].ToString()),
                        TaskName = dr["任务名称"].ToString(),
                        Enabled = dr["是否启用"].ToString().Trim() == "是",
                        TaskDllName = dr["Task库名"].ToString(),
                        TaskSchedulePolicy = TaskSchedulePolicy.JsonToObject(dr["调度配置(文本内容)"].ToString()),
                        TaskConfigContent = dr["Task配置（文本内容）"].ToString()
                    });
                }
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void SetCSV(List<TaskConfig> taskConfigList, string filePath)
        {
            try
            {
                // Failures are swallowed: a null list throws before SaveCSV runs, so nothing is
                // written and the caller isn't told.
                DataTable taskTable = new DataTable();
                taskTable.Columns.Add("任务组ID");
                taskTable.Columns.Add("任务组名");
                taskTable.Columns.Add("任务ID");
                taskTable.Columns.Add("任务名称");
                taskTable.Columns.Add("是否启用");
                taskTable.Columns.Add("Task库名");
                taskTable.Columns.Add("调度配置(文本内容)");
                taskTable.Columns.Add("Task配置（文本内容）");

                foreach (TaskConfig taskItem in taskConfigList)
                {
                    DataRow dr = taskTable.Rows.Add();
                    dr["任务组ID"] = taskItem.TaskGroupOrder;
                    dr["任务组名"] = taskItem.TaskGroupName;
                    dr["任务ID"] = taskItem.Order;
                    dr["任务名称"] = taskItem.TaskName;
                    dr["是否启用"] = taskItem.Enabled ? "是" : "否";
                    dr["Task库名"] = taskItem.TaskDllName;
                    // A null policy or null content leaves the cell unset instead of writing text.
                    if (taskItem.TaskSchedulePolicy != null)
                        dr["调度配置(文本内容)"] = taskItem.TaskSchedulePolicy.ToJsonString();
                    if (taskItem.TaskConfigContent != null)
                        dr["Task配置（文本内容）"] = taskItem.TaskConfigContent;
                }
                CSVFileHelper.SaveCSV(taskTable, filePath);
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Orders by group number first, then by task number, so (1,9) sorts before (2,1); the name
        /// is ignored, so entries that share both numbers compare equal.
        /// </summary>
        public int Compare(TaskConfig x,TaskConfig y)
        {
            if (x.TaskGroupOrder != y.TaskGroupOrder)
            {
                return x.TaskGroupOrder.CompareTo(y.TaskGroupOrder);
            }
            else
            {
                return x.Order.CompareTo(y.Order);
            }
        }

        /// <summary>
        /// Same ordering as Compare, with this entry as the left operand; it lets List.Sort order
        /// entries without a separate comparer.
        /// </summary>
        public int CompareTo(TaskConfig other)
        {
            if (this.TaskGroupOrder != other.TaskGroupOrder)
            {
                return this.TaskGroupOrder.CompareTo(other.TaskGroupOrder);
            }
            else
            {
                return this.Order.CompareTo(other.Order);
            }
        }

        public string ToJsonString()
        {
            return JsonConvertHelper.ObjectToJson(this);
        }

        public static TaskConfig JsonToObject(string json)
        {
            // Blank or whitespace-only text returns null, and so does text that the helper fails
            // to parse.
            if (json.Trim() == "") return null;
            try
            {
                return JsonConvertHelper.JsonToObject<TaskConfig>(json);
            }
            catch
            {
                return null;
            }
        }
    }
}
