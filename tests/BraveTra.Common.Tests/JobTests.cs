/*
 * Integration tests for the task-scheduling common library. They cover CSV and JSON round trips of
 * task settings, the folder and settings files under the root path, day-named log files with
 * archiving, a telnet client against an in-process loopback peer, loading a task plug-in by
 * reflection, and finding and killing task host processes. SampleTask is the plug-in:
 * ExecReflectMethod fills its Params and calls Run, which puts the dictionary into AppDomain data
 * for the test to read. Tests that touch the shared bin and logs folders use GUID names or restore
 * what they change. TelnetSession splits the work between the test thread, which drives Telnet,
 * and a peer thread that scripts the server side.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BraveTra.Common;
using BraveTra.Common.Communication;
using BraveTra.Common.Log;
using BraveTra.ITask;
using Xunit;

namespace BraveTra.Common.Tests
{
    /// <summary>The test's own task plug-in, run by Utility.ExecReflectMethod from a copy of this assembly.</summary>
    public class SampleTask : TaskBase
    {
        /// <summary>
        /// Set by the loader through the property name "Params" passed to ExecReflectMethod.
        /// </summary>
        public Dictionary<string, string> Params { get; set; }

        public void Run()
        {
            // AppDomain data carries the result out, since the loader, not the test, creates this
            // instance.
            AppDomain.CurrentDomain.SetData("SampleTask.Run", Params);
        }
    }

    public class JobTests
    {
        /// <summary>
        /// Builds a path inside the bin folder under the root path.
        /// </summary>
        static string Bin(string name) => Path.Combine(ConfigConst.GetRootPath(), "bin", name);

        [Fact]
        public void TaskListCsvRoundTrip()
        {
            // A policy with one 08:00–18:00 range checks that nested schedule data survives the
            // CSV.
            var policy = new TaskSchedulePolicy { RunStyle = RunStyle.TimeInterval, CronTimeRangeList = new List<TaskSchedulePolicy.CronTimeRange>() };
            policy.CronTimeRangeList.Add(new TaskSchedulePolicy.CronTimeRange(new CronTime("080000"), new CronTime("180000")));
            // The commas, quotes, a JSON value with a comma and an embedded newline exercise CSV
            // quoting.
            var tasks = new List<TaskConfig>
            {
                new TaskConfig(1, "组一", 2, "Sync, \"quoted\"", true, "Tasks.dll", policy, "{\"a\":\"1,2\"}"),
                new TaskConfig(1, "组一", 3, "Other", false, "Tasks.dll", null, "line1\nline2"),
            };
            string path = Path.Combine(ConfigConst.GetRootPath(), "csv", Guid.NewGuid() + ".csv");
            TaskConfig.SetCSV(tasks, path);

            List<TaskConfig> back = TaskConfig.GetTaskListFromCsv(path);
            Assert.Equal(2, back.Count);
            Assert.Equal(tasks[0].ID, back[0].ID);
            Assert.True(back[0].Enabled);
            Assert.False(back[1].Enabled);
            Assert.Equal("Tasks.dll", back[0].TaskDllName);
            Assert.Equal("{\"a\":\"1,2\"}", back[0].TaskConfigContent);
            Assert.Equal(RunStyle.TimeInterval, back[0].TaskSchedulePolicy.RunStyle);
            Assert.Equal("180000", back[0].TaskSchedulePolicy.CronTimeRangeList[0].EndCron.StringTime);
            Assert.Null(back[1].TaskSchedulePolicy);
            // A bare \n is read back as Environment.NewLine.
            Assert.Equal("line1" + Environment.NewLine + "line2", back[1].TaskConfigContent);

            // One appended row with a non-numeric first column makes the whole read return null
            // rather than a partial list; SetCSV then rewrites the file so it reads again.
            File.AppendAllText(path, "x,组一,4\r\n", Encoding.UTF8);
            Assert.Null(TaskConfig.GetTaskListFromCsv(path));
            TaskConfig.SetCSV(tasks, path);
            Assert.Equal(2, TaskConfig.GetTaskListFromCsv(path).Count);
        }

        [Fact]
        public void FolderLayoutUnderTheGroup()
        {
            // A fresh group name each run keeps the created folders and files new.
            ConfigConst.Cfg_GroupName = "Group" + Guid.NewGuid().ToString("N");
            ConfigConst.CreateBraveTraMgrPath();
            ConfigConst.CreateModulesPath();
            ConfigConst.CreateLogPath();
            ConfigConst.CreateTaskGroupsPath();
            ConfigConst.CreateGroupPath();
            ConfigConst.CreateGroupLogPath();
            ConfigConst.CreateTaskGroupLockFile();
            ConfigConst.CreateGroupTaskSchedulerFile();
            // Writing the CSV before CreateGroupTaskCSVFile checks that an existing file is left
            // unchanged ("kept").
            File.WriteAllText(ConfigConst.GetTaskCsvPath(), "kept");
            ConfigConst.CreateGroupTaskCSVFile();

            string group = Path.Combine(Bin("TaskGroups"), ConfigConst.Cfg_GroupName);
            Assert.True(Directory.Exists(Bin("modules")));
            Assert.True(Directory.Exists(Bin("Logs")));
            Assert.True(Directory.Exists(Path.Combine(group, "Logs")));
            Assert.True(File.Exists(Path.Combine(group, "lock.ini")));
            Assert.Equal(Path.Combine(group, "TaskScheduler.json"), ConfigConst.GetGroupTaskSchedulerFile());
            Assert.True(File.Exists(ConfigConst.GetGroupTaskSchedulerFile()));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(group, "TaskList.csv")));
        }

        [Fact]
        public void SettingsFilesLoadAndSave()
        {
            TaskGroup group = ConfigConst.GetUserTaskGroupList().Single();
            Assert.Equal(1, group.GroupOrder);
            Assert.Equal("127.0.0.1", group.SchedulerIpAddr);
            Assert.Equal(8889, group.SchedulerPort);

            string file = Bin("TaskScheduler.xml");
            // The original text is kept so the finally block can restore it after the edits below.
            string shipped = File.ReadAllText(file);
            try
            {
                ConfigConst.GetSchedulerConfig();
                Assert.Equal("127.0.0.1", ConfigConst.SchedulerIP);
                Assert.Equal(8889, ConfigConst.SchedulerPort);
                Assert.Equal(new List<int> { 1 }, ConfigConst.SchedulerGroupIdList);
                Assert.True(ConfigConst.SchedulerIsUseThisConfig);
                Assert.Equal(60, ConfigConst.SchedulerRetryStartTaskInterval);
                Assert.Empty(ConfigConst.LastScheduleTaskHostProcessIdList);

                // The saved id list is written to the file and must come back on the next read.
                ConfigConst.SetLastScheduleTaskHostProcessIdList("12,34");
                ConfigConst.GetSchedulerConfig();
                Assert.Equal(new List<int> { 12, 34 }, ConfigConst.LastScheduleTaskHostProcessIdList);

                // Removing one element makes GetSchedulerConfig throw an Exception whose message
                // names the missing setting.
                File.WriteAllText(file, shipped.Replace("<SchedulerRetryStartTaskInterval>60</SchedulerRetryStartTaskInterval>", ""));
                var ex = Assert.Throws<Exception>(() => ConfigConst.GetSchedulerConfig());
                Assert.Contains("SchedulerRetryStartTaskInterval", ex.Message);
            }
            finally
            {
                File.WriteAllText(file, shipped);
            }
            // A missing file gives null; an existing one gives its full text.
            Assert.Null(ConfigConst.GetConfigFile(Bin("missing.xml")));
            Assert.Equal(shipped, ConfigConst.GetConfigFile(file));
        }

        [Fact]
        public void LogsLandInTheirDayFilesAndOldFilesAreArchived()
        {
            string logs = Path.Combine(ConfigConst.GetRootPath(), "logs");
            Directory.CreateDirectory(logs);
            // A log dated 20200101 is expected to be moved into logs/20200101 under the same name.
            string old = Path.Combine(logs, "Old_" + Guid.NewGuid().ToString("N") + "_20200101.log");
            File.WriteAllText(old, "old");
            string archive = Path.Combine(logs, "20200101", Path.GetFileName(old));
            // Clears this process-wide record so state from earlier tests does not carry over.
            Log.Log.moveLogToHistoryRecord.Clear();

            string id = Guid.NewGuid().ToString("N");
            // A random group id keeps this run's scheduler file separate.
            int groupId = new Random().Next(1000, int.MaxValue);
            string day = DateTime.Now.ToString("yyyyMMdd");
            // SchedulerWriteLog returns the entity it logged, with the message unchanged.
            Assert.Equal("scheduler line", Log.Log.SchedulerWriteLog(LogLevel.DEBUG, groupId, id, "op", "scheduler line").Message);
            Log.Log.TaskHostWriteLog(LogLevel.DEBUG, id, "op", "host line");
            Log.Log.TaskDllWriteLog(LogLevel.ERROR, id, "Tasks.dll", "op", "dll line");
            // Files are named by kind, id and today's yyyyMMdd; the line found must also carry the
            // task id or DLL header.
            Assert.Contains("任务ID:" + id, CoreTests.WaitForFileLine(Path.Combine(logs, "Scheduler_" + groupId + "_" + day + ".log"), "scheduler line"));
            CoreTests.WaitForFileLine(Path.Combine(logs, "TaskHost_" + id + "_" + day + ".log"), "host line");
            Assert.Contains("任务DLL:Tasks.dll", CoreTests.WaitForFileLine(Path.Combine(logs, "Dll_" + id + "_" + day + ".log"), "dll line"));
            Assert.False(File.Exists(old));
            Assert.Equal("old", File.ReadAllText(archive));

            var entity = new LogEntity { LogLevel = LogLevel.ERROR, LogDateTime = new DateTime(2024, 5, 6, 7, 8, 9), TaskUniqueID = "1-2-Name", Operation = " op ", Message = " done^~^ " };
            // Expected form: level in brackets, MM-dd HH:mm:ss.fff time, the last dash-separated
            // part of TaskUniqueID, then operation and message trimmed with "^~^" removed.
            Assert.Equal("[【错误】]时间:05-06 07:08:09.000-任务Nameopdone", entity.MgrShowMsg());
            LogEntity back = LogEntity.JsonToObject(entity.ToJsonString());
            Assert.Equal(entity.MgrShowMsg(), back.MgrShowMsg());
            // Empty or malformed JSON gives null, not an exception.
            Assert.Null(LogEntity.JsonToObject(""));
            Assert.Null(LogEntity.JsonToObject("{"));
        }

        /// <summary>
        /// Runs a telnet peer: sends each greeting packet, then reads three reply bytes per IAC in
        /// it, or waits 300 ms if it has none; reads one line, answers it in packets 5 ms apart,
        /// then drains. Returns every byte it read, as Latin-1 text.
        /// </summary>
        static string TelnetSession(byte[][] greeting, byte[][] answer, Action<Telnet> session)
        {
            // Port 0 lets the system choose a free port, read back below.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            string received = null;
            var peer = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    var line = new List<byte>();
                    foreach (byte[] packet in greeting)
                    {
                        stream.Write(packet, 0, packet.Length);
                        // Each IAC in a greeting packet expects a three-byte reply; a packet with
                        // none gets a 300 ms pause, so the client reads it separately.
                        int replyBytes = 3 * packet.Count(b => b == 255);
                        if (replyBytes == 0) Thread.Sleep(300);
                        for (int i = 0; i < replyBytes; i++) line.Add((byte)stream.ReadByte());
                    }
                    // Reads up to the first CRLF, the line the client sends after the prompt.
                    while (!(line.Count >= 2 && line[line.Count - 2] == '\r' && line[line.Count - 1] == '\n'))
                    {
                        int b = stream.ReadByte();
                        if (b < 0) return;
                        line.Add((byte)b);
                    }
                    received = Encoding.GetEncoding(28591).GetString(line.ToArray());
                    foreach (byte[] packet in answer)
                    {
                        stream.Write(packet, 0, packet.Length);
                        // The 5 ms gaps spread the answer over several reads, so the client must
                        // join text across reads.
                        Thread.Sleep(5);
                    }
                    // Draining until the client closes keeps the peer from ending the connection
                    // first.
                    while (stream.ReadByte() >= 0) { }
                }
            });
            peer.Start();
            try
            {
                var telnet = new Telnet("127.0.0.1", port, 2);
                Assert.True(telnet.Connect());
                session(telnet);
                telnet.DisConnect();
            }
            finally
            {
                // The bounded join keeps a stuck peer from hanging the run; received then stays
                // null and the assertion fails.
                peer.Join(5000);
                listener.Stop();
            }
            return received;
        }

        [Fact]
        public void TelnetSessionAgainstLoopbackPeer()
        {
            // Fifteen rows and a prompt give the client many small packets to collect.
            var rows = Enumerable.Range(1, 15).Select(i => "row" + i + "\r\n").ToList();
            var answer = new[] { "welcome admin\r\n" }.Concat(rows).Concat(new[] { "$ " }).Select(Encoding.ASCII.GetBytes).ToArray();
            string received = TelnetSession(new[] { new byte[] { 255, 253, 1, 255, 251, 3 }, Encoding.ASCII.GetBytes("login: ") }, answer, telnet =>
            {
                Assert.Equal(0, telnet.WaitFor("login:"));
                telnet.Send("admin");
                Assert.Equal(0, telnet.WaitFor("$"));
                // SessionLog leaves out the negotiation bytes and, here, shows each CRLF as a
                // double quote, e.g. "welcome admin\r\n" becomes welcome admin".
                Assert.Equal("login: welcome admin\"" + string.Concat(rows).Replace("\r\n", "\"") + "$ ", telnet.SessionLog);
                // WaitFor throws when the text never arrives.
                Assert.Throws<Exception>(() => telnet.WaitFor("never"));
            });
            // The client answers DO 1 with WILL 1 and WILL 3 with DO 3, in the three-byte form the
            // peer counts, then sends the login line ending in CRLF.
            Assert.Equal("\u00FF\u00FB\u0001\u00FF\u00FD\u0003admin\r\n", received);
        }

        [Fact]
        public void TelnetPlainBannerAndTextAroundCommandsShowOnce()
        {
            // Text, an escaped 255, a go-ahead, text, a subnegotiation, text.
            byte[] commands = { (byte)'a', 255, 255, (byte)'b', 255, 249, (byte)'c', 255, 250, 24, 1, 255, 240, (byte)'d' };
            // The peer reads no replies to commands in answer packets, so any negotiation answer
            // is simply drained.
            byte[] banner = Encoding.ASCII.GetBytes("Last login today. ").Concat(new byte[] { 255, 251, 1 }).Concat(commands).Concat(Encoding.ASCII.GetBytes("$ ")).ToArray();
            string received = TelnetSession(new[] { Encoding.ASCII.GetBytes("Welcome. "), Encoding.ASCII.GetBytes("login: ") }, new[] { banner }, telnet =>
            {
                Assert.Equal(0, telnet.WaitFor("login:"));
                telnet.Send("admin");
                Assert.Equal(0, telnet.WaitFor("$"));
                // The escaped 255 255 becomes one 255 byte, decoded with its neighbours through
                // GB18030; the go-ahead and the subnegotiation are dropped, leaving "cd".
                string text = Encoding.GetEncoding("GB18030").GetString(new byte[] { (byte)'a', 255, (byte)'b' });
                Assert.Equal("Welcome. login: Last login today. " + text + "cd$ ", telnet.SessionLog);
            });
            // With no negotiation in the greeting, only the login line reaches the peer.
            Assert.Equal("admin\r\n", received);
        }

        [Fact]
        public void TelnetOverIPv6AndDisConnectAfterTheServerClosed()
        {
            var listener = new TcpListener(IPAddress.IPv6Loopback, 0);
            listener.Start();
            // Connects over IPv6 loopback; closing the accepted socket and stopping the listener
            // acts as a server hang-up.
            var telnet = new Telnet("::1", ((IPEndPoint)listener.LocalEndpoint).Port, 1);
            Assert.True(telnet.Connect());
            listener.AcceptTcpClient().Close();
            listener.Stop();
            // Gives the client time to notice the closed connection before DisConnect, which must
            // not throw.
            Thread.Sleep(300);
            telnet.DisConnect();
        }

        [Fact]
        public void ExecReflectMethodRunsThePlugInFromBin()
        {
            string dllName = "SampleTasks.dll";
            // The test assembly is copied into bin under another name, so the plug-in is loaded
            // from there.
            File.Copy(typeof(SampleTask).Assembly.Location, Bin(dllName), true);
            var task = new TaskConfig(3, "组", 4, "Name", true, dllName, null, "");
            Utility.ExecReflectMethod(dllName, "SampleTask", "Run", "Params", task);
            var p = (Dictionary<string, string>)AppDomain.CurrentDomain.GetData("SampleTask.Run");
            Assert.NotNull(p);
            // The loader fills Params with the group order, group name, task ID and task name.
            Assert.Equal("3", p["taskgroupOrder"]);
            Assert.Equal("组", p["taskgroupName"]);
            Assert.Equal(task.ID, p["uniqueID"]);
            Assert.Equal("Name", p["taskName"]);

            // A missing DLL shows a message box with the caption "错误" instead of throwing; with
            // form null, the timer closes it.
            Assert.Equal("错误", CronDialogTests.ClosingOtherWindows(null, () => Utility.ExecReflectMethod("Missing.dll", "SampleTask", "Run", "Params", task)));
        }

        [Fact]
        public void HostProcessesAreFoundAndKilled()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigConst.TaskHostExeName);
            // If no host executable exists, sleep is copied in under the host's name, so each
            // started process lives for 60 seconds.
            if (!File.Exists(exe)) File.Copy("/bin/sleep", exe);
            Func<Process> start = () => Process.Start(new ProcessStartInfo(exe, "60") { UseShellExecute = false });

            Process first = start();
            Thread.Sleep(300);
            // Only the started host is recognised; the test process is not.
            Assert.True(Utility.IsTaskHostProcessExist(first.Id));
            Assert.False(Utility.IsTaskHostProcessExist(Process.GetCurrentProcess().Id));
            Utility.KillProcess(first.Id);
            Assert.True(first.WaitForExit(5000));

            Process second = start();
            Thread.Sleep(300);
            // With a name that does not match, the process is left running; with
            // TaskHostProcessName it is killed.
            Utility.KillProcess(second.Id, "other");
            Assert.False(second.WaitForExit(300));
            Utility.KillProcess(second.Id, ConfigConst.TaskHostProcessName);
            Assert.True(second.WaitForExit(5000));

            Process third = start(), fourth = start();
            Thread.Sleep(300);
            // Both host processes must end from one call.
            Utility.KillAllTaskHostProcess();
            Assert.True(third.WaitForExit(5000));
            Assert.True(fourth.WaitForExit(5000));
        }

        [Fact]
        public void EnumDescriptionsAndJsonRoundTrips()
        {
            Assert.Equal("连续", TaskSchedulePolicy.EnumToDesc(RunPolicy.Continuous));
            Assert.Equal(RunStyle.TimeInterval, TaskSchedulePolicy.DescToEnum<RunStyle>("时间间隔运行"));
            // An unknown description falls back to TimeRange.
            Assert.Equal(RunStyle.TimeRange, TaskSchedulePolicy.DescToEnum<RunStyle>("none"));
            Assert.Equal("时间间隔运行", RunStyle.TimeInterval.EnumToDesc());
            Assert.Equal(RunPolicy.Continuous, RunPolicy.Once.DescToEnum<RunPolicy>("连续"));
            // Only the first leading zero goes: "007" gives "07", and "0" stays "0".
            Assert.Equal("07", "007".TrimFirstZero());
            Assert.Equal("0", "0".TrimFirstZero());

            var config = new TaskConfig(1, "g", 2, "t", false, "x.dll", new TaskSchedulePolicy { RunStyle = RunStyle.TimeInterval }, "c");
            // The config, group, group content and task content JSON round trips each keep the
            // checked values.
            TaskConfig configBack = TaskConfig.JsonToObject(config.ToJsonString());
            Assert.Equal(config.ID, configBack.ID);
            Assert.False(configBack.Enabled);
            Assert.Equal(RunStyle.TimeInterval, configBack.TaskSchedulePolicy.RunStyle);

            var group = new TaskGroup { GroupOrder = 5, GroupName = "g", SchedulerPort = 9, TaskGroupConfigContent = new TaskGroupConfigContent { IsTaskRunFailRetry = true, RetryStartTaskInterval = 30 } };
            TaskGroup groupBack = TaskGroup.JsonToObject(group.ToJsonString());
            Assert.Equal(group.ToString(), groupBack.ToString());
            Assert.Equal(30, groupBack.TaskGroupConfigContent.RetryStartTaskInterval);
            Assert.True(TaskGroupConfigContent.JsonToObject(group.TaskGroupConfigContent.ToJsonString()).IsTaskRunFailRetry);

            var content = new TaskConfigContent { ParamsDictionary = new Dictionary<string, string> { { "db", "x" } } };
            Assert.Equal("x", TaskConfigContent.JsonToObject(content.ToJsonString()).ParamsDictionary["db"]);

            // Whitespace or malformed JSON gives null for each of the four types.
            foreach (string bad in new[] { " ", "{oops" })
            {
                Assert.Null(TaskConfig.JsonToObject(bad));
                Assert.Null(TaskGroup.JsonToObject(bad));
                Assert.Null(TaskGroupConfigContent.JsonToObject(bad));
                Assert.Null(TaskConfigContent.JsonToObject(bad));
            }
        }
    }
}
