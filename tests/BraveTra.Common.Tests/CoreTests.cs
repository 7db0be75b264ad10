/*
 * Tests helpers of BraveTra.Common directly, with no back-end server. The areas covered are a
 * Quartz cron job that raises a unit's event, time and cron string conversions, schedule policies
 * and their JSON form, and the manager's day log file. The function-number config, text and
 * data-set helpers, the growing byte buffer and the queued console writer are covered too.
 * WaitForFileLine is internal and static, open to other test classes in the assembly. Several
 * tests touch process-wide things such as Console.Out, the shared config and the log folder, which
 * is why the assembly runs tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using BraveTra.Common;
using BraveTra.Common.Communication;
using Quartz;
using Quartz.Impl;
using Xunit;

namespace BraveTra.Common.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Polls up to 50 times, 100 ms apart (about 5 s), since the file may appear or fill after
        /// the writing call returns. Once the content holds the text, it returns the whole content,
        /// read in the system's default encoding. Otherwise it throws, naming the path and the
        /// text.
        /// </summary>
        internal static string WaitForFileLine(string path, string text)
        {
            for (int i = 0; i < 50; i++)
            {
                if (File.Exists(path))
                {
                    string content = File.ReadAllText(path, System.Text.Encoding.Default);
                    if (content.Contains(text)) return content;
                }
                Thread.Sleep(100);
            }
            throw new Exception("no line '" + text + "' in " + path);
        }

        [Fact]
        public void CronUnitFiresWhenStartedSchedulerTriggersIt()
        {
            // A scheduler with its own instance name for this test; it is shut down in the finally
            // block even when the wait fails.
            var props = new System.Collections.Specialized.NameValueCollection { { "quartz.scheduler.instanceName", "CoreTests" } };
            IScheduler scheduler = new StdSchedulerFactory(props).GetScheduler().GetAwaiter().GetResult();
            // Two seconds ahead; a CronTime made from a DateTime includes the year (see the
            // conversions test), so the trigger fires once, at that second.
            var cronTime = new CronTime(DateTime.Now.AddSeconds(2));
            var unit = new TaskCronSchedulerUnit(cronTime, "1", "2");
            var fired = new ManualResetEventSlim();
            object sender = null;
            unit.TaskCronEventHandler += (s, e) => { sender = s; fired.Set(); };

            // The job map holds the cron time's guid under cronTimeGuid and the unit itself under
            // that guid. The test relies on the job reading this pair to reach the unit whose
            // event it raises, with the unit as sender.
            IJobDetail job = JobBuilder.Create<TaskCronSchedulerUnit>().WithIdentity(unit.JobTag).Build();
            job.JobDataMap.Put("cronTimeGuid", cronTime.Guid.ToString());
            job.JobDataMap.Put(cronTime.Guid.ToString(), unit);
            var trigger = TriggerBuilder.Create().WithCronSchedule(cronTime.CronExpression).Build();
            scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            try
            {
                // Waiting up to 10 s leaves 8 s past the planned fire time.
                Assert.True(fired.Wait(TimeSpan.FromSeconds(10)));
                Assert.Same(unit, sender);
            }
            finally
            {
                scheduler.Shutdown().GetAwaiter().GetResult();
            }
        }

        [Fact]
        public void TimeAndCronTimeConversions()
        {
            // Int times are HHmmss numbers: 90000 pads to 090000, while 240000, past 23:59:59,
            // gives an empty string.
            Assert.Equal("090000", Time.IntTimeToStringTime(90000));
            Assert.Equal("", Time.IntTimeToStringTime(240000));
            Assert.Equal(0, Time.StringTimeToIntTime("000000"));
            // A seven-digit string gives -1, and 126000 fails validation because 60 is not a valid
            // minute. A five-digit time string is padded, so 93000 becomes a daily cron at
            // 9:30:00.
            Assert.Equal(-1, Time.StringTimeToIntTime("1261000"));
            Assert.False(Time.ValidateStringTime("126000"));
            Assert.Equal("0 30 9 ? * *", Time.StringTimeToCron("93000"));
            Assert.Equal("0 30 9 ? * *", new CronTime("093000").CronExpression);
            // A DateTime becomes a cron for one moment, with fields two digits wide and the year
            // last: here 14:05:09 on 7 March 2030.
            Assert.Equal("09 05 14 07 03 ? 2030", new CronTime(new DateTime(2030, 3, 7, 14, 5, 9)).CronExpression);
        }

        [Fact]
        public void SchedulePolicyTimeRangesAndJson()
        {
            var range = new TaskSchedulePolicy.CronTimeRange(new CronTime("080000"), new CronTime("180000"));
            // 18:00 equals the end and still counts as inside, 07:00 is before the start, and a
            // default range contains no time.
            Assert.True(TaskSchedulePolicy.IsNowInTimeRange(DateTime.Today.AddHours(18), range));
            Assert.False(TaskSchedulePolicy.IsNowInTimeRange(DateTime.Today.AddHours(7), range));
            Assert.False(TaskSchedulePolicy.IsNowInTimeRange(DateTime.Today, new TaskSchedulePolicy.CronTimeRange()));

            var policy = new TaskSchedulePolicy { RunPolicy = RunPolicy.Continuous, CronTimeRangeList = new List<TaskSchedulePolicy.CronTimeRange>() };
            policy.CronTimeRangeList.Add(new TaskSchedulePolicy.CronTimeRange(new CronTime("000000"), new CronTime("235959")));
            // A range over the whole day puts now inside it, so InitInTime sets IsInTimeRange.
            policy.InitInTime();
            Assert.True(policy.IsInTimeRange);

            policy.SuccessRunInterval = 30;
            // The JSON round trip keeps the interval, the run policy, the range guid and the end's
            // time string; blank or malformed JSON gives null instead of throwing.
            var back = TaskSchedulePolicy.JsonToObject(policy.ToJsonString());
            Assert.Equal(30, back.SuccessRunInterval);
            Assert.Equal(RunPolicy.Continuous, back.RunPolicy);
            Assert.Equal(policy.CronTimeRangeList[0].Guid, back.CronTimeRangeList[0].Guid);
            Assert.Equal("235959", back.CronTimeRangeList[0].EndCron.StringTime);
            Assert.Null(TaskSchedulePolicy.JsonToObject(" "));
            Assert.Null(TaskSchedulePolicy.JsonToObject("{not json"));
        }

        [Fact]
        public void MgrWriteLogWritesTheDayFile()
        {
            // A fresh user name gives a file name that no earlier run wrote. The file goes in the
            // logs folder under the root path, named from Mgr_, the user and the day as yyyyMMdd.
            string user = "core" + Guid.NewGuid().ToString("N");
            Log.Log.MgrWriteLog(LogLevel.ERROR, user, "op", "message text");
            string path = Path.Combine(ConfigConst.GetRootPath(), "logs", string.Format("Mgr_{0}_{1}.log", user, DateTime.Now.ToString("yyyyMMdd")));
            // The write may land later, so the test polls for the line and then checks that the
            // level and the operation appear in brackets.
            string content = WaitForFileLine(path, "message text");
            Assert.Contains("[ERROR]", content);
            Assert.Contains("[op]", content);
        }

        [Fact]
        public void FunctionNumbersLoadFromTheShippedFile()
        {
            ConfigConst.LoadFunctionNumberConf();
            Assert.Equal(SubSystem.lspub, FunctionNumber.sub_system_id);
            Assert.True(FunctionNumber.timeout > 0);
            Assert.Null(FunctionNumber.Login.SubSystemId);
            Assert.Equal(SubSystem.lsjc, FunctionNumber.AddOperationLog.SubSystemId);
            var all = new[] { FunctionNumber.AddTaskGroup, FunctionNumber.ModTaskGroup, FunctionNumber.DelTaskGroup, FunctionNumber.GetTaskGroupList,
                FunctionNumber.AddTask, FunctionNumber.ModTask, FunctionNumber.DelTask, FunctionNumber.GetTaskList, FunctionNumber.GetTaskcList,
                FunctionNumber.AddOperationLog, FunctionNumber.QueryOperationLog, FunctionNumber.AddTaskRunSucc, FunctionNumber.GetTaskStatus,
                FunctionNumber.Login, FunctionNumber.PasswdUpdate, FunctionNumber.AddOptRight, FunctionNumber.AddOperAuth, FunctionNumber.DelOperAuth,
                FunctionNumber.GetOperAuthList, FunctionNumber.IsOperSuperAdmin };
            Assert.Equal(all.Length, all.Select(f => f.FunctionNumber).Distinct().Count());
        }

        [Fact]
        public void UtilityTextHelpers()
        {
            // Chinese text plus XML and URL special characters: compressing changes the string,
            // decompressing restores it, and null compresses to an empty string.
            string text = "任务 text <&>";
            string zipped = Utility.GZipCompressString(text);
            Assert.NotEqual(text, zipped);
            Assert.Equal(text, Utility.GZipDecompressString(zipped));
            Assert.Equal("", Utility.GZipCompressString(null));

            var ds = new DataSet("Set");
            var table = ds.Tables.Add("Row");
            table.Columns.Add("Name");
            table.Rows.Add("abc");
            // A data set goes to XML, through the two string helpers and back, keeping its table,
            // column and value.
            DataSet back = Utility.GetDatasetByString(Utility.GetStringByDataset(ds.GetXml()));
            Assert.Equal("abc", back.Tables["Row"].Rows[0]["Name"]);

            // Encoding removes the raw ampersand, and decoding restores the space and the
            // ampersand.
            Assert.Equal("a b&c", Utility.UrlDecode(Utility.UrlEncode("a b&c")));
            Assert.DoesNotContain("&", Utility.UrlEncode("a b&c"));

            // These cases show that a trailing space on the list and a leading space on the
            // argument are ignored. A space after a comma inside the list is kept, so "a, b" does
            // not match b.
            Assert.True("a,b,c ".StringListContainsSub(" c"));
            Assert.False("a, b".StringListContainsSub("b"));
            // StringListContains needs every item of the argument to be in the list, in any order;
            // a null list contains nothing.
            Assert.True("a,b,c".StringListContains("c,a"));
            Assert.False("a,b".StringListContains("a,d"));
            Assert.True(new[] { "a", "b" }.StringListContainsSub(" b"));
            Assert.True(new[] { "a", "b" }.StringListContains(new[] { "b" }));
            Assert.False(new[] { "a" }.StringListContains(new[] { "a", "b" }));
            Assert.False(((string)null).StringListContains("a"));
        }

        [Fact]
        public void BufferManagerGrowsAndConsumesFromTheFront()
        {
            // The buffer starts with room for 4 bytes; after 6 bytes are written the test expects
            // no spare room, the buffer having grown to fit. Clear(n) drops n bytes from the front
            // and moves the rest down, and clearing more than it holds empties it.
            var buffer = new BufferManager(4);
            buffer.WriteBuffer(new byte[] { 1, 2, 3 });
            buffer.WriteBuffer(new byte[] { 4, 5, 6 });
            Assert.Equal(6, buffer.GetDataCount());
            Assert.Equal(0, buffer.GetReserveCount());
            buffer.Clear(2);
            Assert.Equal(new byte[] { 3, 4, 5, 6 }, buffer.Buffer.Take(buffer.DataCount));
            buffer.Clear(10);
            Assert.Equal(0, buffer.GetDataCount());
        }

        [Fact]
        public void ConsoleWritePrintsQueuedLinesInOrder()
        {
            // Console.Out is redirected for the whole process. ConsoleWrite prints from a queue,
            // so the test waits up to 3 s for the second line and restores the console in finally
            // even if that fails.
            var writer = new StringWriter();
            TextWriter old = Console.Out;
            Console.SetOut(writer);
            try
            {
                ConsoleWrite.Instance.WriteLine("first");
                ConsoleWrite.Instance.WriteLine("second");
                for (int i = 0; i < 30 && !writer.ToString().Contains("second"); i++) Thread.Sleep(100);
            }
            finally
            {
                Console.SetOut(old);
            }
            // The exact text proves that both lines arrived in order with nothing else.
            Assert.Equal("first" + Environment.NewLine + "second" + Environment.NewLine, writer.ToString());

            // A program that writes once and returns from Main ends.
            var start = new System.Diagnostics.ProcessStartInfo("csharp", "-r:BraveTra.Common.dll -e \"BraveTra.Common.ConsoleWrite.Instance.WriteLine(\\\"child\\\");\"")
            {
                UseShellExecute = false,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            using (var child = System.Diagnostics.Process.Start(start))
            {
                bool ended = child.WaitForExit(10000);
                if (!ended) child.Kill();
                Assert.True(ended);
            }
        }
    }
}
