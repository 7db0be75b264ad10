/*
 * Queues log lines in memory and writes them to daily files under a logs folder from one
 * background thread, which the static constructor starts. Each public writer method builds a file
 * name from a role, an id and the current day, formats one line, and enqueues it with its
 * timestamp under _lockLogQueue. WriteLog drains the queue and hands each entry to WriteLogDisk.
 * Before appending, WriteLogDisk calls MoveLogToHistory, which moves older .log files into per-day
 * subfolders and records the entry's day in moveLogToHistoryRecord. StopWriteLog ends the loop,
 * and IsLogQueueEmpty lets callers wait for pending lines before calling it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Collections;
using System.Linq;
using System.Threading;
using BraveTra.Common.Communication;


namespace BraveTra.Common.Log
{
    public static  class Log
    {
        /// <summary>
        /// 记录那些目录已经归档
        /// </summary>
        public static Dictionary<string, bool> moveLogToHistoryRecord;

        /// <summary>
        /// Runs once, before Log is first used, so the writer thread exists before anything can be
        /// enqueued. The thread is created without IsBackground, so it is a foreground thread and
        /// keeps the process alive until StopWriteLog lets the loop end.
        /// </summary>
        static Log()
        {
            moveLogToHistoryRecord = new Dictionary<string, bool>();
            _logQueue = new Queue<LogObject>();
            _lockMove = new object();
            _lockLogQueue = new object();
            _stop = false;
            _writeThread = new Thread(WriteLog);
            _writeThread.Start();
        }

        /// <summary>
        /// Holds one pending line with its target path and the time it was produced. That time, not
        /// the moment of writing, decides which day MoveLogToHistory archives for.
        /// </summary>
        private class LogObject
        {
            public string PathName { get; set; }
            public string Log { get; set; }
            public DateTime LogDateTime { get; set; }

            public LogObject(string pathName, string log, DateTime logDateTime)
            {
                PathName = pathName;
                Log = log;
                LogDateTime = logDateTime;
            }
        }

        /// <summary>
        /// This is a FIFO of lines waiting for the writer thread, so lines reach disk in the order
        /// they were enqueued.
        /// </summary>
        private static Queue<LogObject> _logQueue;
        private static Thread _writeThread;
        /// <summary>
        /// _lockMove serializes archiving and the record lookups, and _lockLogQueue guards every
        /// Enqueue and Dequeue.
        /// </summary>
        private static object _lockMove;
        private static object _lockLogQueue;
        /// <summary>
        /// Marked volatile so the writer thread sees the flag that StopWriteLog sets from another
        /// thread.
        /// </summary>
        private static volatile bool _stop;

        /// <summary>
        /// Writer loop. It dequeues one entry at a time and releases the lock before the disk
        /// write, so producers are not held up by file I/O. Once the queue is empty it sleeps 200
        /// ms, which means a line can wait up to about that long before it is written.
        /// </summary>
        private static void WriteLog()
        {
            while (!_stop)
            {
                while (_logQueue.Count > 0)
                {
                    LogObject log;
                    lock (_lockLogQueue)
                    {
                        log = _logQueue.Dequeue();
                    }
                    WriteLogDisk(log);
                }
                Thread.Sleep(200);
            }
        }


        /// <summary>
        /// Only sets the flag. The thread finishes its current drain and sleep and then exits, and
        /// anything enqueued after that stays in memory, so poll IsLogQueueEmpty first if pending
        /// lines matter.
        /// </summary>
        public static void StopWriteLog()
        {
            _stop = true;
        }

        public static bool IsLogQueueEmpty()
        {
            lock (_lockLogQueue)
            {
                return _logQueue.Count == 0;
            }
        }

        /// <summary>
        /// Every public writer method and the archive error handler enqueue through here, so the
        /// single writer thread appends all queued lines.
        /// </summary>
        private static void EnqueueLog(string pathName ,string log,DateTime logDateTime)
        {
            lock (_lockLogQueue)
            {
                var logObject = new LogObject(pathName,log,logDateTime);
                _logQueue.Enqueue(logObject);
            }
        }

        /// <summary>
        /// Archives older files first and then appends the line and a newline in the system default
        /// encoding. FileMode.Append creates a missing file, and FileShare.ReadWrite lets other
        /// processes use the same file at the same time. Any failure drops this line silently, and
        /// the writer thread carries on.
        /// </summary>
        private static void WriteLogDisk(LogObject logObject)
        {
            try
            {
                MoveLogToHistory(logObject.LogDateTime);
                using (var fs = new FileStream(logObject.PathName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    var streamWriter = new StreamWriter(fs, Encoding.Default);
                    streamWriter.WriteLine(logObject.Log);
                    streamWriter.Flush();
                    fs.Flush();
                    streamWriter.Close();
                    fs.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends one line directly on the calling thread, with no queue and no archiving. Any
        /// exception is swallowed.
        /// </summary>
        private static void AddExceptionLog(string pathName, string log)
        {
            try
            {
                using (var fs = new FileStream(pathName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    var streamWriter = new StreamWriter(fs, Encoding.Default);
                    streamWriter.WriteLine(log);
                    streamWriter.Flush();
                    fs.Flush();
                    streamWriter.Close();
                    fs.Close();
                }
            }
            catch(Exception){}
        }

        /// <summary>
        /// Builds the logs folder path under ConfigConst.GetRootPath and creates the folder when it
        /// is missing, so every call may touch the file system.
        /// </summary>
        private static string GetLogDirectory()
        {
            string logDir = ConfigConst.GetRootPath();
            string logDirTmp = Path.Combine(logDir, "logs");
            if (!Directory.Exists(logDirTmp))
                Directory.CreateDirectory(logDirTmp);
            return logDirTmp;
        }
        private static string GetDiskLogFileName(string logFileName)
        {
            string logDirTmp = GetLogDirectory();
            return Path.Combine(logDirTmp, logFileName);
        }

        /// <summary>
        /// Moves each .log file whose name date is earlier than the entry's day into a subfolder
        /// named after the file's own day. The scan runs at most once per recorded day. For
        /// example, an entry on day 41 of a year moves a file dated day 40 of that year. Any
        /// exception outside the per-file move is swallowed before the day is recorded, so the next
        /// entry tries the scan again.
        /// </summary>
        private static void MoveLogToHistory(DateTime logDateTime)
        {
            try
            {
                lock (_lockMove)  //只需要第一个进程 每天做一次就好了 
                {
                    // Re-created when it is null, because the field is public and can be replaced
                    // from outside.
                    if (moveLogToHistoryRecord == null)
                        moveLogToHistoryRecord = new Dictionary<string, bool>();
                    // The key is the log entry's day, the day the files are compared with, so a line
                    // queued before midnight and written after it does not mark the new day done.
                    var listMoveToHistory = moveLogToHistoryRecord.Where(p => p.Key == logDateTime.ToString("yyyyMMdd")).ToList();
                    // A day that is already recorded as true returns here, so the directory scan
                    // happens once per day in each process.
                    if (listMoveToHistory.Count > 0)
                    {
                        if (listMoveToHistory[0].Value)
                        {
                            return; //今天已经归档
                        }
                    }
                    string logSubRoot = GetLogDirectory();
                    // GetFiles lists only the top level, so files already moved into day
                    // subfolders are not scanned again.
                    string[] AllFiles = Directory.GetFiles(logSubRoot);
                    foreach (var eachFullPathfileName in AllFiles)
                    {
                        if (eachFullPathfileName.EndsWith(".log"))
                        {
                            var file = new FileInfo(eachFullPathfileName);
                            // A file from the same day or a later day in the same year stays in
                            // place, and a file from any earlier year always moves.
                            if (GetLogCreationTime(file).DayOfYear < logDateTime.DayOfYear
                                || GetLogCreationTime(file).Year < logDateTime.Year)  //当年时间 之前天数
                            {
                                // The folder name comes from the same date as the decision above.
                                var logHistoryDir = Path.Combine(logSubRoot, GetLogCreationTime(file).ToString("yyyyMMdd")); //归档日志路径
                                if (!Directory.Exists(logHistoryDir))
                                    Directory.CreateDirectory(logHistoryDir);
                                var archivePath = Path.Combine(logHistoryDir, file.Name); //归档路径 默认无重名文件
                                try
                                {
                                    // The file can disappear between the listing and the move, for
                                    // example if another process archives it first; this check
                                    // skips it in that case.
                                    if (File.Exists(file.FullName))
                                    {
                                        // A name collision gets a random suffix, so MoveTo does
                                        // not throw when the day folder already holds a file of
                                        // the same name.
                                        var moveToPath = GetUnUsedPath(archivePath);
                                        file.MoveTo(moveToPath);
                                    }
                                }
                                catch (Exception exMove)
                                {
                                    // The failure goes through the queue, so the writer thread
                                    // appends it to exception.log later, outside this lock.
                                    var logMessageExceptionFile = GetDiskLogFileName("exception.log");
                                    var logMessageExceptionContent = exMove.Message + "\r\n" + exMove.StackTrace;
                                    EnqueueLog(logMessageExceptionFile,logMessageExceptionContent,DateTime.Now);
                                }
                            }
                        }
                    }
                    // The day is recorded only after the scan finishes. If the key already exists
                    // with a false value, Add throws and the outer catch absorbs it.
                    moveLogToHistoryRecord.Add(logDateTime.ToString("yyyyMMdd"), true);  //当天归档只做一次
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Takes the day from the eight characters just before .log, which matches the
        /// {role}_{id}_yyyyMMdd.log names the writer methods build. For Mgr_u1_yyyyMMdd.log,
        /// endIndex is 15 and Substring(7, 8) returns the date part. A name that is too short, or
        /// characters that do not parse as yyyyMMdd, fall back to the file system creation time.
        /// </summary>
        private static DateTime GetLogCreationTime(FileInfo file)
        {
            try
            {
                string name = file.Name;
                if (name.EndsWith(".log"))
                {
                    int endIndex = name.LastIndexOf(".log"); //扩展名前的日期 表示日志文件生成时间
                    return DateTime.ParseExact(name.Substring(endIndex - 8, 8), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    return file.CreationTime;
                }
            }
            catch
            {
                return file.CreationTime;
            }
        }

        /// <summary>
        /// Returns oldPath when no file exists there. Otherwise it appends a dot and a 32-hex-digit
        /// GUID and checks that path again. A renamed file such as a.log.&lt;guid&gt; no longer
        /// ends in .log, so later archive scans skip it.
        /// </summary>
        private static string GetUnUsedPath(string oldPath)
        {
            string newPath = oldPath + "." + Guid.NewGuid().ToString("N") ;
            if (File.Exists(oldPath))
                return GetUnUsedPath(newPath);
            else
                return oldPath;
        }

        #region write log simple

        /// <summary>
        /// 日志管理
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="user"></param>
        /// <param name="operation"></param>
        /// <param name="message"></param>
        public static void MgrWriteLog(LogLevel logLevel, string user, string operation = "", string message = "")
        {
            try
            {
                // One timestamp feeds the file name, the line text and the queued entry, so a
                // single call cannot split across two days at midnight.
                DateTime dateNow = DateTime.Now;
                var logFileName = GetDiskLogFileName(string.Format("{0}_{1}_{2}.log", LogRole.Mgr, user, dateNow.ToString("yyyyMMdd")));
                // The line holds a millisecond timestamp followed by bracketed level, pid with
                // role, operation and message.
                var log = String.Format("{0}[{1}][pid={2},role={3}][{4}][{5}]",
                          dateNow.ToString("yyyy-MM-dd HH:mm:ss.fff"), logLevel, Process.GetCurrentProcess().Id,LogRole.Mgr, operation, message);
                EnqueueLog(logFileName,log,dateNow);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 任务调度日志记录
        /// </summary>
        /// <param name="taskgroupID"></param>
        /// <param name="operation"></param>
        /// <param name="message"></param>
        public static LogEntity SchedulerWriteLog(LogLevel logLevel, int taskgroupID, string taskID = "", string operation = "", string message = "")
        {
            // Returns the LogEntity built for the line, or null if any step throws. The text comes
            // from LogSchedulerFileMsg, and the target file is one per task group per day.
            try
            {
                DateTime dateNow = DateTime.Now;
                var logFileName = GetDiskLogFileName(string.Format("{0}_{1}_{2}.log", LogRole.Scheduler, taskgroupID, dateNow.ToString("yyyyMMdd")));

                int pid = Process.GetCurrentProcess().Id;
                LogEntity logEntity = new LogEntity()
                {
                    LogDateTime = dateNow,
                    LogLevel = logLevel,
                    PID = pid.ToString(),
                    LogRole = LogRole.Scheduler,
                    TaskGroupID = taskgroupID.ToString(),
                    TaskUniqueID = taskID,
                    Operation = operation,
                    Message = message,
                };

                EnqueueLog(logFileName, logEntity.LogSchedulerFileMsg(),dateNow);
                return logEntity;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 任务宿主日志记录
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="message"></param>
        public static LogEntity  TaskHostWriteLog(LogLevel logLevel, string taskID = "", string operation = "", string message = "")
        {
            // Writes one file per task id per day. TaskGroupID is left unset on the returned
            // entity.
            try
            {
                DateTime dateNow = DateTime.Now;
                var logFileName = GetDiskLogFileName(string.Format("{0}_{1}_{2}.log", LogRole.TaskHost, taskID, dateNow.ToString("yyyyMMdd")));
                int pid = Process.GetCurrentProcess().Id;
                LogEntity logEntity = new LogEntity()
                {
                    LogDateTime = dateNow,
                    LogLevel = logLevel,
                    PID = pid.ToString(),
                    LogRole = LogRole.TaskHost,
                    TaskUniqueID = taskID,
                    Operation = operation,
                    Message = message,
                };

                EnqueueLog(logFileName, logEntity.LogTaskHostFileMsg(), dateNow);
                return logEntity;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 任务日志记录
        /// </summary>
        /// <param name="taskDllName"></param>
        /// <param name="operation"></param>
        /// <param name="message"></param>
        public static LogEntity TaskDllWriteLog(LogLevel logLevel, string taskID, string taskDllName, string operation = "", string message = "")
        {
            try
            {
                DateTime dateNow = DateTime.Now;
                // The file is keyed by taskID, so all DLL lines of one task share a daily file,
                // and taskDllName appears only inside the entity.
                var logFileName = GetDiskLogFileName(string.Format("{0}_{1}_{2}.log", LogRole.Dll, taskID, dateNow.ToString("yyyyMMdd")));
                int pid = Process.GetCurrentProcess().Id;
                LogEntity logEntity = new LogEntity()
                {
                    LogDateTime = dateNow,
                    LogLevel = logLevel,
                    PID = pid.ToString(),
                    LogRole = LogRole.Dll,
                    TaskUniqueID = taskID,
                    TaskDllName = taskDllName,
                    Operation = operation,
                    Message = message,
                };
                EnqueueLog(logFileName, logEntity.LogDllFileMsg(),dateNow);
                return logEntity;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion write log simple
    }
}
