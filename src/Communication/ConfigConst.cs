/*
 * Builds the framework's folder and file paths under the application's base directory, creates
 * them on demand, and loads scheduler and task-group settings from XML files in the bin folder
 * into static members. Paths nest as base\bin, then bin\modules, bin\Logs and bin\TaskGroups.
 * Under TaskGroups, a folder named by Cfg_GroupName holds the group's Logs folder, lock.ini,
 * TaskScheduler.json and TaskList.csv. All members are static and shared process-wide, so
 * Cfg_GroupName must be set before any group-level call, and the group folder must exist before
 * files are created inside it. GetSchedulerConfig fills the scheduler properties and throws on the
 * first setting it can't read, while GetUserTaskGroupList, SetLastScheduleTaskHostProcessIdList
 * and GetConfigFile absorb failures instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting;
using System.Xml;
using System.Diagnostics;

namespace BraveTra.Common.Communication
{
    public class ConfigConst
    {
        /// <summary>
        /// Loopback address, so a connection built from these two constants reaches only a server
        /// on the same machine.
        /// </summary>
        public const String ServerIP = "127.0.0.1";
        public const int ServerPort = 8889;
        /// <summary>
        /// Relative path with a backslash separator; nothing in this class combines it with a base
        /// folder.
        /// </summary>
        public const String T2ConfigFile = @"Frame\t2sdk.ini";

        public const String TaskMgrExeName = "BraveTra.Mgr.exe";
        public const String TaskMgrConfigFileName = "TaskMgr.xml";
        public const String TaskSchedulerExeName = "BraveTra.TaskScheduler.exe";
        public const String TaskSchedulerConfigFileName = "TaskScheduler.xml";
        public const String TaskHostExeName = "BraveTra.TaskHost.exe";
        /// <summary>
        /// Executable name without the .exe extension, which is the form in which Windows reports
        /// process names.
        /// </summary>
        public const String TaskHostProcessName = "BraveTra.TaskHost";


        /// <summary>
        /// 任务组文件夹名称
        /// </summary>
        public static String Cfg_GroupName = "";

        /// <summary>
        /// 获取运行根目录
        /// </summary>
        /// <returns></returns>
        public static String GetRootPath()
        {
            // BaseDirectory is the application domain's base folder rather than the current
            // working directory, so the computed paths don't change when the process is started
            // from another folder.
            String rootPath = AppDomain.CurrentDomain.BaseDirectory;
            return rootPath;
        }

        /// <summary>
        /// 共通方法--创建主框架bin文件夹
        /// </summary>
        public static void CreateBraveTraMgrPath()
        {
            // This is the same bin folder that GetMgrPath returns. Directory.CreateDirectory also
            // creates any missing parent folders, and the Exists check only skips the call when
            // the folder is already there.
            string mgrPath = Path.Combine(GetRootPath(), @"bin");
            if (!Directory.Exists(mgrPath))
                Directory.CreateDirectory(mgrPath);
        }

        /// <summary>
        /// 获取主框架文件夹
        /// </summary>
        /// <returns></returns>
        private static String GetMgrPath()
        {
            String rootPath = GetRootPath();
            // The modules, Logs and TaskGroups folders are derived from this path, but the file
            // getters further down spell out bin themselves, so they would not follow a change
            // made here.
            String mgrPath = Path.Combine(rootPath, @"bin");
            return mgrPath; 
        }

        /// <summary>
        /// 创建modules文件夹
        /// </summary>
        public static void CreateModulesPath()
        {
            string modulesPath = Path.Combine(GetMgrPath(), "modules");
            if (!Directory.Exists(modulesPath))
                Directory.CreateDirectory(modulesPath);
        }

        /// <summary>
        /// 创建日志文件夹
        /// </summary>
        public static void CreateLogPath()
        {
            string logPath = Path.Combine(GetMgrPath(), "Logs");
            if (!Directory.Exists(logPath))
                Directory.CreateDirectory(logPath);
        }

        /// <summary>
        /// 创建任务组文件夹
        /// </summary>
        public static void CreateTaskGroupsPath()
        {
            string taskGroupsPath = Path.Combine(GetMgrPath(), "TaskGroups");
            if (!Directory.Exists(taskGroupsPath))
                Directory.CreateDirectory(taskGroupsPath);
        }

        /// <summary>
        /// 获取任务组文件夹路径
        /// </summary>
        /// <returns></returns>
        private static String GetTaskGroupsPath()
        {
            // Returns the path whether or not the folder exists; CreateTaskGroupsPath is the
            // method that creates it.
            String taskGroupsPath = Path.Combine(GetMgrPath(), "TaskGroups");
            return taskGroupsPath;
        }

        /// <summary>
        /// 创建任务组下的运行文件夹
        /// </summary>
        public static void CreateGroupPath()
        {
            // Cfg_GroupName is read at call time, so it must hold the current group's folder name
            // before this and every other group-level method runs. Changing it later sends all
            // following calls to a different folder. Creating the group folder also creates
            // TaskGroups if that is missing.
            string groupPath = Path.Combine(GetTaskGroupsPath(), Cfg_GroupName);
            if (!Directory.Exists(groupPath))
                Directory.CreateDirectory(groupPath);
        }

        /// <summary>
        /// 获取任务组下的运行文件夹
        /// </summary>
        /// <returns></returns>
        private static String GetGroupPath()
        {
            String groupPath = Path.Combine(GetTaskGroupsPath(), Cfg_GroupName);
            return groupPath;
        }

        /// <summary>
        /// 创建任务组下的运行日志文件夹
        /// </summary>
        public static void CreateGroupLogPath()
        {
            // This Logs folder sits inside the group folder and is separate from the bin\Logs
            // folder made by CreateLogPath.
            string logPath = Path.Combine(GetGroupPath(), "Logs");
            if (!Directory.Exists(logPath))
                Directory.CreateDirectory(logPath);
        }

        /// <summary>
        /// 创建任务组下的锁定文件
        /// </summary>
        public static void CreateTaskGroupLockFile()
        {
            // FileStream fails if the group folder is missing, so CreateGroupPath has to run
            // first. FileMode.Create truncates an existing lock.ini to zero length, and the stream
            // is closed at once, so the call leaves an empty file and keeps no handle open on it.
            string lockFilePath = Path.Combine(GetGroupPath(), "lock.ini");
            FileStream fs = new FileStream(lockFilePath, FileMode.Create, FileAccess.ReadWrite);//创建写入文件 
            fs.Close();
        }

        /// <summary>
        /// 创建任务组下的日程文件
        /// </summary>
        public static void CreateGroupTaskSchedulerFile()
        {
            // Unlike the task list, this file is opened with FileMode.Create and no existence
            // check, so every call empties an existing schedule.
            string taskSchedulerFilePath = Path.Combine(GetGroupPath(), "TaskScheduler.json");
            FileStream fs = new FileStream(taskSchedulerFilePath, FileMode.Create, FileAccess.ReadWrite);//创建写入文件 
            fs.Close();
        }

        /// <summary>
        /// 获取所有任务的日程文件
        /// </summary>
        /// <returns></returns>
        public static string GetGroupTaskSchedulerFile()
        {
            // Only builds the path; it doesn't check that the file exists.
            string taskSchedulerFilePath = Path.Combine(GetGroupPath(), "TaskScheduler.json");
            return taskSchedulerFilePath;
        }


        /// <summary>
        /// 创建任务组下的任务集载体文件
        /// </summary>
        public static void CreateGroupTaskCSVFile()
        {
            string taskCsvPath = Path.Combine(GetGroupPath(), "TaskList.csv");
            // The existence check keeps an existing task list intact; only a missing file is
            // created, and it is created empty.
            if (!File.Exists(taskCsvPath))
            {
                FileStream fs = new FileStream(taskCsvPath, FileMode.Create, FileAccess.ReadWrite);//创建写入文件 
                fs.Close();
            }
        }

        /// <summary>
        /// 获取任务组下的任务集载体文件
        /// </summary>
        /// <returns></returns>
        public static string GetTaskCsvPath()
        {
            string groupPath = GetGroupPath();
            return Path.Combine(groupPath, "TaskList.csv");
        }

        /// <summary>
        /// 获取任务DLL文件
        /// </summary>
        /// <param name="TaskDllName">任务DLL文件名</param>
        /// <returns></returns>
        public static string GetTaskDll(string TaskDllName)
        {
            string rootpath = GetRootPath();
            string TaskDll = Path.Combine(rootpath, "bin" + @"\\" + TaskDllName);
            return TaskDll;
        }

        /// <summary>
        /// 获取任务调度的应用文件
        /// </summary>
        /// <returns></returns>
        public static string GetTaskSchedulerExe()
        {
            string rootpath = GetRootPath();
            // The file name repeats TaskSchedulerExeName as a literal, so renaming the constant
            // doesn't move this path.
            string TaskDll = Path.Combine(rootpath, @"bin\BraveTra.TaskScheduler.exe");
            return TaskDll;
        }

        /// <summary>
        /// 获取任务宿主的模块文件
        /// </summary>
        /// <returns></returns>
        public static string GetTaskHostDll()
        {
            string rootpath = GetRootPath();
            // Points at a .dll that shares its base name with TaskHostExeName, but the path is
            // built from literals rather than from that constant.
            string TaskHostDll = Path.Combine(rootpath, @"bin\BraveTra.TaskHost.dll");
            return TaskHostDll;
        }

        /// <summary>
        /// 加载功能号配置文件
        /// </summary>
        public static void LoadFunctionNumberConf()
        {
            FunctionNumber.LoadFuncNumberConf();
        }

        /// <summary>
        /// 获取用户配置的任务组列表
        /// </summary>
        /// <returns></returns>
        public static List<TaskGroup> GetUserTaskGroupList()
        {
            try
            {
                List<TaskGroup> taskGroupList = new List<TaskGroup>();
                // This is the same file as TaskMgrConfigFileName, but the name is written out here
                // instead of using the constant.
                string folderPath = Path.Combine(GetRootPath(), @"bin\TaskMgr.xml");
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading doesn't fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(folderPath);
                // Selecting from the document node matches only a root element named TaskGroups.
                // With any other root, xn is null, the loop throws, and the method returns null.
                XmlNode xn = doc.SelectSingleNode(@"TaskGroups");
                foreach (XmlNode childNode in xn.ChildNodes)
                {
                    TaskGroup taskGroup = new TaskGroup();

                    XmlAttributeCollection xAC = childNode.Attributes;
                    // Only element nodes have attributes, so comments and text between groups give
                    // null here and are skipped. An element with no attributes still passes and
                    // adds a TaskGroup with default values.
                    if (xAC == null)
                        continue;

                    // Unrecognised attributes are ignored, and if an attribute name repeats, the
                    // later value wins.
                    foreach (XmlAttribute item in xAC)
                    {
                        if (item.Name == "GroupOrder")
                        {
                            // int.Parse throws on text such as "1a" or an empty value, which ends
                            // the whole read and returns null rather than a partial list.
                            taskGroup.GroupOrder = int.Parse(item.Value);
                        }
                        if (item.Name == "GroupName")
                        {
                            taskGroup.GroupName = item.Value;
                        }
                        if (item.Name == "SchedulerIp")
                        {
                            taskGroup.SchedulerIpAddr = item.Value;
                        }
                        if (item.Name == "SchedulerPort")
                        {
                            taskGroup.SchedulerPort = int.Parse(item.Value);
                        }
                    }

                    taskGroupList.Add(taskGroup);
                }
                return taskGroupList;
            }
            catch (Exception)
            {
                // Callers must tell null (missing file, wrong root, bad number) apart from an
                // empty list (a TaskGroups root with no child elements).
                return null;
            }
        }

        /// <summary>
        /// DebuggerBrowsable Never hides these backing fields from debugger variable windows, so
        /// each value appears once, through its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string schedulerIP = null;
        /// <summary>
        /// 配置的调度服务器的IP
        /// </summary>
        public static string SchedulerIP { get => schedulerIP; set => schedulerIP = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static int schedulerPort;
        /// <summary>
        /// 配置的调度服务器的端口号
        /// </summary>
        public static int SchedulerPort { get => schedulerPort; set => schedulerPort = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static List<int> schedulerGroupIdList = null;
        /// <summary>
        /// 配置的调度组ID序列（用“,”隔开）
        /// </summary>
        public static List<int> SchedulerGroupIdList { get => schedulerGroupIdList; set => schedulerGroupIdList = value; }

        /// <summary>
        /// SchedulerGroupID and SchedulerGroupName aren't set by GetSchedulerConfig; they keep
        /// whatever a caller assigns, and default to 0 and null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static int schedulerGroupID = 0;
        /// <summary>
        /// 调度器用于向调度服务器登录的调度组ID
        /// </summary>
        public static int SchedulerGroupID { get => schedulerGroupID; set => schedulerGroupID = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string schedulerGroupName = null;
        /// <summary>
        /// 调度器用于向调度服务器登录的调度组名称
        /// </summary>
        public static string SchedulerGroupName { get => schedulerGroupName; set => schedulerGroupName = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool isStartTaskSchedulerLaunch = false;
        /// <summary>
        /// 配置的是否调度服务器要启动任务调度器
        /// </summary>
        public static bool IsStartTaskSchedulerLaunch { get => isStartTaskSchedulerLaunch; set => isStartTaskSchedulerLaunch = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool schedulerIsUseThisConfig;
        /// <summary>
        /// 配置的是否使用本次配置的调度参数启动调度器
        /// </summary>
        public static bool SchedulerIsUseThisConfig { get => schedulerIsUseThisConfig; set => schedulerIsUseThisConfig = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool schedulerIsAutoScheduleTask;
        /// <summary>
        /// 配置的是否用户登录后自动调度任务
        /// </summary>
        public static bool SchedulerIsAutoScheduleTask { get => schedulerIsAutoScheduleTask; set => schedulerIsAutoScheduleTask = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool schedulerIsTaskRunFailRetry;
        /// <summary>
        /// 配置的任务执行失败后是否执行重试
        /// </summary>
        public static bool SchedulerIsTaskRunFailRetry { get => schedulerIsTaskRunFailRetry; set => schedulerIsTaskRunFailRetry = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static int schedulerRetryStartTaskInterval;
        /// <summary>
        /// 配置的重试执行任务的间隔时间（单位：秒）
        /// </summary>
        public static int SchedulerRetryStartTaskInterval { get => schedulerRetryStartTaskInterval; set => schedulerRetryStartTaskInterval = value; }

        /// <summary>
        /// Filled by GetSchedulerConfig from the comma-separated XML element and written as text by
        /// SetLastScheduleTaskHostProcessIdList. The two meet only through the file, so this list
        /// doesn't change after a write until the config is read again.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static List<int> lastScheduleTaskHostProcessIdList;
        /// <summary>
        /// 上次执行的任务宿主日志的Process Id
        /// </summary>
        public static List<int> LastScheduleTaskHostProcessIdList { get => lastScheduleTaskHostProcessIdList; set => lastScheduleTaskHostProcessIdList = value; }

        /// <summary>
        /// Loads bin\TaskScheduler.xml and overwrites the static scheduler properties in a fixed
        /// order: the Scheduler attributes and UserGroup ids, then the four flags and the retry
        /// interval, then the process id list. Each section throws its own named error, and the
        /// outer catch wraps it again with the file name, so callers see one plain Exception.
        /// Values assigned before a failing section stay assigned, so after an exception the
        /// properties can mix new and old settings.
        /// </summary>
        public static void GetSchedulerConfig()
        {
            try
            {
                string configPath = Path.Combine(GetRootPath(), @"bin\TaskScheduler.xml");
                System.Xml.XmlDocument XmlDocInfo = new System.Xml.XmlDocument();
                XmlDocInfo.XmlResolver = null;
                XmlDocInfo.Load(configPath);
                try
                {
                    // Each setting is an element under the root element.
                    System.Xml.XmlNode XmlNodeDbInfo = XmlDocInfo.DocumentElement.SelectSingleNode(@"Scheduler");
                    // If no Scheduler element exists, XmlNodeDbInfo is null and this line throws,
                    // which surfaces as the Scheduler read error. Leaving out IPAddr or Port keeps
                    // the previous value.
                    System.Xml.XmlAttributeCollection xAC = XmlNodeDbInfo.Attributes;
                    foreach (System.Xml.XmlAttribute item in xAC)
                    {
                        if (item.Name == "IPAddr")
                        {
                            SchedulerIP = item.Value;
                        }
                        if (item.Name == "Port")
                        {
                            SchedulerPort = Int32.Parse(item.Value);
                        }
                    }
                    // A fresh list replaces the old one before the children are read. A list taken
                    // from an earlier load is therefore not changed, and a Scheduler element with
                    // no UserGroup children leaves this list empty.
                    SchedulerGroupIdList = new List<int>();
                    System.Xml.XmlNodeList xNL = XmlNodeDbInfo.ChildNodes;
                    foreach (System.Xml.XmlNode XmlNodeChild in xNL)
                    {
                        if (XmlNodeChild.Name == "UserGroup")
                        {
                            xAC = XmlNodeChild.Attributes;
                            // Each GroupOrder attribute on a UserGroup element adds one id, in
                            // document order, and duplicates are kept; for example, two UserGroup
                            // elements with GroupOrder="2" give [2, 2].
                            foreach (System.Xml.XmlAttribute item in xAC)
                            {
                                if (item.Name == "GroupOrder")
                                {
                                    int schedulerGroupId = Int32.Parse(item.Value);
                                    SchedulerGroupIdList.Add(schedulerGroupId);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    throw new Exception("读取配置文件中的Scheduler失败！");
                }
                try
                {
                    // 是否启用调度器
                    System.Xml.XmlNode XmlNodeDbInfo = XmlDocInfo.DocumentElement.SelectSingleNode(@"IsStartTaskSchedulerLaunch");
                    // bool.Parse accepts only true or false, ignoring case; text such as 1 or yes
                    // throws.
                    IsStartTaskSchedulerLaunch = bool.Parse(XmlNodeDbInfo.InnerText);
                }
                catch
                {
                    throw new Exception("读取配置文件中的IsStartTaskSchedulerLaunch失败！");
                }
                try
                {
                    // 是否用本次配置的调度参数启动调度器
                    System.Xml.XmlNode XmlNodeDbInfo = XmlDocInfo.DocumentElement.SelectSingleNode(@"SchedulerIsUseThisConfig");
                    SchedulerIsUseThisConfig = bool.Parse(XmlNodeDbInfo.InnerText);
                }
                catch
                {
                    throw new Exception("读取配置文件中的SchedulerIsUseThisConfig失败！");
                }
                try
                {
                    // 是否自动执行调度
                    System.Xml.XmlNode XmlNodeDbInfo = XmlDocInfo.DocumentElement.SelectSingleNode(@"SchedulerIsAutoScheduleTask");
                    SchedulerIsAutoScheduleTask = bool.Parse(XmlNodeDbInfo.InnerText);
                }
                catch
                {
                    throw new Exception("读取配置文件中的SchedulerIsAutoScheduleTask失败！");
                }
                try
                {
                    // 是否失败执行重试
                    System.Xml.XmlNode XmlNodeDbInfo = XmlDocInfo.DocumentElement.SelectSingleNode(@"SchedulerIsTaskRunFailRetry");
                    SchedulerIsTaskRunFailRetry = bool.Parse(XmlNodeDbInfo.InnerText);
                }
                catch
                {
                    throw new Exception("读取配置文件中的SchedulerIsTaskRunFailRetry失败！");
                }
                try
                {
                    // 重试启动任务的间隔时间（单位秒）
                    System.Xml.XmlNode XmlNodeDbInfo = XmlDocInfo.DocumentElement.SelectSingleNode(@"SchedulerRetryStartTaskInterval");
                    // The value is in seconds and is stored exactly as parsed, with no range
                    // check, so 0 or a negative number passes through.
                    SchedulerRetryStartTaskInterval = Int32.Parse(XmlNodeDbInfo.InnerText);
                }
                catch
                {
                    throw new Exception("读取配置文件中的SchedulerRetryStartTaskInterval失败！");
                }
                try
                {
                    // 上次执行的任务宿主日志的Process Id列表（用“,”分割
                    System.Xml.XmlNode XmlNodeDbInfo = XmlDocInfo.DocumentElement.SelectSingleNode(@"LastScheduleTaskHostProcessIdList");
                    // RemoveEmptyEntries drops gaps, so "12,,34" gives [12, 34] and an empty
                    // element gives an empty list. Int32.Parse tolerates surrounding spaces, so
                    // "12, 34" also parses.
                    string[] processIdList = XmlNodeDbInfo.InnerText.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    LastScheduleTaskHostProcessIdList = new List<int>();
                    foreach (string item in processIdList)
                    {
                        LastScheduleTaskHostProcessIdList.Add(Int32.Parse(item));
                    }
                }
                catch
                {
                    throw new Exception("读取配置文件中的LastScheduleTaskHostProcessIdList失败！");
                }
            }
            catch (Exception ex)
            {
                // The message carries the inner error's text and stack trace; the inner exception
                // itself is not attached as InnerException.
                throw new Exception(String.Format("从{0}文件中加载配置时失败！{1}", @"bin\TaskScheduler.xml", ex.Message + "\r\n" + ex.StackTrace));
            }
        }

        /// <summary>
        /// 重置上次执行的任务宿主日志的Process Id
        /// </summary>
        /// <param name="processIdList">Process Id列表，用“，”隔开，若无上次执行的，为空</param>
        public static void SetLastScheduleTaskHostProcessIdList(string processIdList)
        {
            try
            {
                // 上次执行的任务宿主日志的Process Id列表（用“,”分割
                string configPath = Path.Combine(GetRootPath(), @"bin\TaskScheduler.xml");
                System.Xml.XmlDocument XmlDocInfo = new System.Xml.XmlDocument();
                XmlDocInfo.XmlResolver = null;
                // The whole file is loaded and saved back with only this element's text replaced.
                // The text should use the comma-separated form that GetSchedulerConfig parses, for
                // example "12,34".
                XmlDocInfo.Load(configPath);
                System.Xml.XmlNode XmlNodeDbInfo = XmlDocInfo.DocumentElement.SelectSingleNode(@"LastScheduleTaskHostProcessIdList");
                // The text isn't validated, so a value GetSchedulerConfig can't parse makes its
                // next load fail. A missing element makes this line throw, and that error and any
                // load or save error are swallowed, so the caller can't tell whether the value was
                // written.
                XmlNodeDbInfo.InnerText = processIdList;
                XmlDocInfo.Save(configPath);
            }
            catch (Exception)
            {
                // 此处若有异常，不处理！
            }
        }

        /// <summary>
        /// 读取指定配置文件，没有文件会报错
        /// </summary>
        /// <param name="filePath">配置文件路径</param>
        /// <returns></returns>
        public static String GetConfigFile(String filePath)
        {
            // Any failure to open or read the file, including a missing file, returns null, so
            // null means no content could be read.
            try
            {
                String configContent = "";
                //寻找配置文件
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    // StreamReader decodes as UTF-8 unless the file starts with a byte order mark
                    // for another encoding.
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        configContent = sr.ReadToEnd();
                    }
                }
                return configContent;
            }
            catch (Exception)
            {
                return null;
            }
        }

    }


}
