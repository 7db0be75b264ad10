/*
 * Holds one log record and renders it as text for different outputs. The file formats are
 * tab-separated header lines of time, level, process, role and task fields, followed by the
 * message on its own line. There is also a shorter one-line display string and a JSON form. Each
 * text-formatting method catches any exception and returns its message and stack trace in place of
 * the log text.
 */
namespace BraveTra.Common.Log
{
    using System;

    public class LogEntity
    {
        public DateTime LogDateTime { get; set; }

        public LogLevel LogLevel { get; set; }

        public string PID { get; set; }

        public LogRole LogRole { get; set; }

        public string TaskGroupID { get; set; }

        public string TaskUniqueID { get; set; }

        public string TaskDllName { get; set; }

        public string Operation { get; set; }
        
        public string Message { get; set; }

        public string LogMsg { get; set; }

        /// <summary>
        /// Returns the part of TaskUniqueID after its second hyphen, e.g. "a-b-job" gives "job".
        /// With fewer than two hyphens the second index is -1 and Substring(0) returns the whole
        /// ID. A null ID lands in the catch and returns null.
        /// </summary>
        public string getTaskNameFromID()
        {
            try
            {
                int first = this.TaskUniqueID.IndexOf('-');
                int second = this.TaskUniqueID.IndexOf('-', first + 1);

                string taskname = this.TaskUniqueID.Substring(second + 1);

                return taskname;
            }
            catch
            {
                return this.TaskUniqueID;
            }
        }

        public string LogSchedulerFileMsg()
        {
            try
            {
                // Unlike the task-host and DLL variants, this line also carries TaskGroupID, and
                // the timestamp keeps milliseconds.
                string content
                    = string.Format("时间:{0}\t级别:{1}\t进程:{2}\t角色:{3}\t组ID:{4}\t任务ID:{5}\t操作:{6}\r\n{7}",
                                this.LogDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), this.LogLevel, this.PID,
                                this.LogRole, this.TaskGroupID,
                                this.TaskUniqueID, this.Operation, this.Message);

                return content;
            }
            catch (Exception ex)
            {
                return ex.Message+"\r\n"+ex.StackTrace;
            }
        }

        public string LogTaskHostFileMsg()
        {
            try
            {
                string content
                    = string.Format("时间:{0}\t级别:{1}\t进程:{2}\t角色:{3}\t任务ID:{4}\t操作:{5}\r\n{6}",
                                this.LogDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), this.LogLevel, this.PID,
                                this.LogRole,
                                this.TaskUniqueID, this.Operation, this.Message);

                return content;
            }
            catch (Exception ex)
            {
                return ex.Message+"\r\n"+ex.StackTrace;
            }
        }

        public string LogDllFileMsg()
        {
            try
            {
                // Differs from the task-host line only by the TaskDllName field placed between the
                // task ID and the operation.
                string debugmsg
                     = string.Format("时间:{0}\t级别:{1}\t进程:{2}\t角色:{3}\t任务ID:{4}\t任务DLL:{5}\t操作:{6}\r\n{7}",
                                 this.LogDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), this.LogLevel, this.PID,
                                 this.LogRole,
                                 this.TaskUniqueID, this.TaskDllName, this.Operation, this.Message);

                return debugmsg;
            }
            catch (Exception ex)
            {
                return ex.Message+"\r\n"+ex.StackTrace;
            }


        }

        public string MgrShowMsg()
        {
            try
            {
                string color = "";

                // Only ERROR and SYS_CALLSTACK get a label; DEBUG and every other level leave it
                // empty, so the line then starts with "[]".
                if (this.LogLevel == LogLevel.DEBUG)
                {
                    color = "";
                }
                else if (this.LogLevel == LogLevel.ERROR)
                {
                    color = "【错误】";
                }
                else if (this.LogLevel == LogLevel.SYS_CALLSTACK)
                {
                    color = "【堆栈】";
                }

                // Operation and Message are trimmed, so a null in either throws and the caller
                // receives the exception text instead; the date here omits the year.
                string showMsg = string.Format("[{0}]时间:{1}-任务{2}{3}{4}",
                                                color,
                                                this.LogDateTime.ToString("MM-dd HH:mm:ss.fff"),
                                                this.getTaskNameFromID(),
                                                this.Operation.Trim(),
                                                this.Message.Trim());

                // Strips these marker sequences from the whole assembled line, message included.
                showMsg = showMsg.Replace("^~^", "").Replace("↓", "");

                return showMsg;
            }
            catch (Exception ex)
            {
                return ex.Message+"\r\n"+ex.StackTrace;
            }
        }

        #region Json

        public string ToJsonString()
        {
            
            return JsonConvertHelper.ObjectToJson<LogEntity>(this);
        }


        public static LogEntity JsonToObject(string json)
        {
            // Blank or whitespace-only input returns null; json itself must not be null because
            // Trim runs outside the try.
            if (json.Trim() == "")
                return null;
            else
            {
                try
                {
                    // Any parse failure is swallowed and also yields null, so null covers both
                    // empty and malformed input.
                    return JsonConvertHelper.JsonToObject<LogEntity>(json);
                }
                catch
                {
                    return null;
                }
            }
        }

        #endregion
    }
}
