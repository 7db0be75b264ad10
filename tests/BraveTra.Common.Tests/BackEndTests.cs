/*
 * Drives the library's LSYW_Controller calls over T2 against the in-process BackEndServer, which
 * BackEndFixture starts once on the configured endpoint and stops after the last test of the
 * class. Each test checks the rows a call returns and, through BusinessError, the error numbers
 * the server raises for bad input. The server keeps groups, tasks, logs, run records, rights and
 * changed passwords in memory for the fixture's whole life, so tests pick random group ids to keep
 * their rows apart, and one test's changes are visible to the next. Two tests also swap the shared
 * connection or stop and restart the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using BraveTra.Common.Communication;
using T2Server;
using Xunit;

namespace BraveTra.Common.Tests
{
    /// <summary>Starts the back-end stand-in on the address the shipped T2 config names.</summary>
    public class BackEndFixture : IDisposable
    {
        /// <summary>
        /// The server is built here, before the constructor body runs; its own constructor already
        /// reads operators.csv and loads the function numbers, so a missing file fails the fixture
        /// and with it every test in the class.
        /// </summary>
        public readonly BackEndServer Server = new BackEndServer();
        public readonly IPEndPoint EndPoint = BackEndServer.ConfiguredEndPoint();

        public BackEndFixture()
        {
            // The server registered its handlers from the function numbers when it was built;
            // Start binds the endpoint and returns, leaving a background thread to accept each
            // connection.
            ConfigConst.LoadFunctionNumberConf();
            Server.Start(EndPoint);
        }

        public void Dispose()
        {
            // Runs once after the class's last test: it closes the listener and every open
            // connection, which ends each serving thread.
            Server.Stop();
        }
    }

    /// <summary>
    /// One fixture, and so one server with one in-memory store, serves every test in this class;
    /// xUnit builds a new BackEndTests for each test but hands each the same fixture.
    /// </summary>
    public class BackEndTests : IClassFixture<BackEndFixture>
    {
        private readonly BackEndFixture _fixture;
        private readonly LSYW_Controller _controller = new LSYW_Controller();
        /// <summary>
        /// Static, so all tests draw from one sequence; random group ids keep each test's rows
        /// apart in the shared store.
        /// </summary>
        private static readonly Random Ids = new Random();

        public BackEndTests(BackEndFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Next(1, 99999999) gives 1 to 99999998 and never 0, so the server keeps this id instead
        /// of assigning max + 1 as it does for 0; the single returned row must echo the id.
        /// </summary>
        private int AddGroup(string name)
        {
            int id = Ids.Next(1, 99999999);
            var added = _controller.pub_tran_addgroup(new Tpub_tran_addgroupIn { TaskgroupId = id, TaskgroupName = name, TaskgroupConfig = "{\"a\":1}", ComputerName = "pc", IpAddress = "127.0.0.1", Port = 8889, Remark = "r" });
            Assert.Equal(id, added.Single().TaskgroupId);
            return id;
        }

        /// <summary>
        /// Asserts that the call throws ServiceCallerException with ExceptionPlace 1 and the given
        /// number. This is how these tests expect an error to surface when the server packed it as
        /// error_no and error_info with return code 1. The exception is returned for further
        /// checks.
        /// </summary>
        private static ServiceCallerException BusinessError(Action call, int errorNo)
        {
            var ex = Assert.Throws<ServiceCallerException>(call);
            Assert.Equal(1, ex.ExceptionPlace);
            Assert.Equal(errorNo, ex.ErrorNo);
            return ex;
        }

        /// <summary>
        /// Operator number 2, with password user123 and code user, has to be listed in
        /// operators.csv. The password change lives in the server's memory until the fixture stops,
        /// so afterwards user123 is refused for operator 2 in any later test of this class.
        /// </summary>
        [Fact]
        public void LoginThenPasswordChange()
        {
            Tpub_tran_loginOut login = _controller.pub_tran_login(new Tpub_tran_loginIn { OperatorNo = "2", OperatorPwd = "user123" }).Single();
            Assert.Equal("2", login.OperatorNo);
            Assert.NotEmpty(login.UserToken);

            // The server accepts this only when the token maps to an operator whose number is
            // Operator_no and whose code equals both Auth_id and Operator_code; Login returns the
            // code as AuthId. The server then checks the old password before it stores the new
            // one.
            var change = new Tls_tran_PasswdUpdateIn { User_token = login.UserToken, Auth_id = login.AuthId, Operator_code = "user", Operator_no = "2", Operator_pwd = "user123", New_password = "new456" };
            LSYW_Controller.ls_tran_passwdupdate(change);
            Assert.Single(_controller.pub_tran_login(new Tpub_tran_loginIn { OperatorNo = "2", OperatorPwd = "new456" }));

            // Login tokens are 32 hex digits from a fresh Guid, so stale names no session, and the
            // server answers 1002 before it looks at the passwords.
            change.User_token = "stale";
            BusinessError(() => LSYW_Controller.ls_tran_passwdupdate(change), 1002);
            // The old password now fails with 1001; the exception also carries the server's text
            // and the function number of the call that failed.
            ServiceCallerException wrong = BusinessError(() => _controller.pub_tran_login(new Tpub_tran_loginIn { OperatorNo = "2", OperatorPwd = "user123" }), 1001);
            Assert.Equal("操作员或密码错误", wrong.ErrorInfo);
            Assert.Equal(FunctionNumber.Login.FunctionNumber, wrong.FuncNo);
        }

        [Fact]
        public void TaskGroupsAddModifyListDelete()
        {
            int id = AddGroup("组A");
            // The id is nonzero and already stored, so the server's AddTaskGroup answers 2001
            // instead of assigning a new id.
            BusinessError(() => AddGroup2(id), 2001);

            // The server replaces the whole stored group row with the fields this request sends,
            // keyed by its task_group_id.
            _controller.pub_tran_modgroup(new Tpub_tran_modgroupIn { TaskgroupId = id, TaskgroupName = "组B", Port = 9000 });
            Tpub_tran_getgrouplistOut group = _controller.pub_tran_getgrouplist(new Tpub_tran_getgrouplistIn { TaskgroupId = id }).Single();
            Assert.Equal("组B", group.TaskgroupName);
            Assert.Equal(9000, group.Port);
            int other = AddGroup("other");
            // A zero id is treated by the server's filter as not given, so every group comes back,
            // including those from other tests.
            Assert.Contains(_controller.pub_tran_getgrouplist(new Tpub_tran_getgrouplistIn()), g => g.TaskgroupId == other);

            // Deleting also drops the group's tasks, run records and rights; a second delete finds
            // no group and gets 2002.
            _controller.pub_tran_delgroup(new Tpub_tran_delgroupIn { TaskgroupId = id });
            Assert.Empty(_controller.pub_tran_getgrouplist(new Tpub_tran_getgrouplistIn { TaskgroupId = id }));
            BusinessError(() => _controller.pub_tran_delgroup(new Tpub_tran_delgroupIn { TaskgroupId = id }), 2002);
        }

        private void AddGroup2(int id)
        {
            _controller.pub_tran_addgroup(new Tpub_tran_addgroupIn { TaskgroupId = id, TaskgroupName = "dup" });
        }

        [Fact]
        public void TasksAddModifyListDeleteAndTaskClasses()
        {
            int group = AddGroup("tasks");
            // Tasks 1 and 2 share the dll and the class Sync, and task 3 uses Load; this sets up
            // the thread counts checked below.
            Func<int, string, Tpub_tran_addtaskIn> task = (id, cls) => new Tpub_tran_addtaskIn { TaskgroupId = group, TrantaskId = id, TrantaskName = "T" + id, TrantaskDllname = "Tasks.dll", TrantaskClassname = cls, TrantaskSchedule = "{}", UseFlag = '1' };
            _controller.pub_tran_addtask(task(1, "Sync"));
            _controller.pub_tran_addtask(task(2, "Sync"));
            _controller.pub_tran_addtask(task(3, "Load"));
            // Two tasks are the same when both the group id and the task id match, so re-adding
            // task 1 gives 3001. Group 0 is never stored, because added groups get ids of 1 or
            // more, so the second add gives 2002.
            BusinessError(() => _controller.pub_tran_addtask(task(1, "Sync")), 3001);
            BusinessError(() => _controller.pub_tran_addtask(new Tpub_tran_addtaskIn { TaskgroupId = 0, TrantaskId = 9 }), 2002);

            // ModTask swaps the stored row at its position, so the list keeps the order 1, 2, 3
            // and tasks[2] is task 3 with the request's name and flag; task 1 was not touched and
            // keeps its schedule.
            _controller.pub_tran_modtask(new Tpub_tran_modtaskIn { TaskgroupId = group, TrantaskId = 3, TrantaskName = "Renamed", TrantaskDllname = "Tasks.dll", TrantaskClassname = "Load", UseFlag = '0' });
            List<Tpub_tran_gettasklistOut> tasks = _controller.pub_tran_gettasklist(new Tpub_tran_gettasklistIn { TaskgroupId = group });
            Assert.Equal(new[] { 1, 2, 3 }, tasks.Select(t => t.TrantaskId));
            Assert.Equal("Renamed", tasks[2].TrantaskName);
            Assert.Equal('0', tasks[2].UseFlag);
            Assert.Equal("{}", tasks[0].TrantaskSchedule);

            var classes = _controller.pub_tran_gettaskclist(new Tpub_tran_gettaskclistIn { TaskgroupId = group });
            // thread_count counts the group's tasks that have the same dll and class: Sync has
            // tasks 1 and 2, giving 2 for each, and Load has only task 3, giving 1.
            Assert.Equal(new[] { 2, 2, 1 }, classes.Select(c => c.ThreadCount));
            Assert.Equal("Sync", classes[0].TrantaskClassname);

            _controller.pub_tran_deltask(new Tpub_tran_deltaskIn { TaskgroupId = group, TrantaskId = 1 });
            Assert.Equal(2, _controller.pub_tran_gettasklist(new Tpub_tran_gettasklistIn { TaskgroupId = group }).Count);
            // Task 1 is gone, so deleting it again gives 3002.
            BusinessError(() => _controller.pub_tran_deltask(new Tpub_tran_deltaskIn { TaskgroupId = group, TrantaskId = 1 }), 3002);
        }

        [Fact]
        public void OperationLogAddThenQuery()
        {
            // This id is never added as a group: the server stores a log entry without checking
            // the group, stamping it with a rising log id and its own date and time.
            int group = Ids.Next(1, 99999999);
            _controller.jc_tran_addlog(new Tjc_tran_addlogIn { OperatorNo = 1, TaskgroupId = group, TaskgroupName = "g", TrantaskId = 5, TrantaskName = "t", Remark = "started", OperateDate = 20240102, OperateTime = 30405 });
            _controller.jc_tran_addlog(new Tjc_tran_addlogIn { OperatorNo = 2, TaskgroupId = group, Remark = "stopped" });

            // The query matches on each request field that is given; unset fields are empty or 0
            // and match anything. A group id alone returns both entries in the order added, and
            // adding OperatorNo 1 leaves only the first.
            List<Tjc_tran_querylogOut> all = _controller.jc_tran_querylog(new Tjc_tran_querylogIn { TaskgroupId = group });
            Assert.Equal(new[] { "started", "stopped" }, all.Select(l => l.Remark));
            Assert.True(all[1].TrantaskLogid > all[0].TrantaskLogid);
            Assert.Equal(int.Parse(DateTime.Now.ToString("yyyyMMdd")), all[0].SysDate);
            Tjc_tran_querylogOut one = _controller.jc_tran_querylog(new Tjc_tran_querylogIn { TaskgroupId = group, OperatorNo = 1 }).Single();
            Assert.Equal(30405, one.OperateTime);
            Assert.Equal("t", one.TrantaskName);
        }

        [Fact]
        public void RunStatusAddThenRead()
        {
            // AddTaskRunSucc first removes any record with the same group and task id. The second
            // call with the same object therefore replaces the first, leaving task 7 one record
            // with SuccTimes 2, and task 8 adds a second record.
            int group = Ids.Next(1, 99999999);
            var run = new Tjc_tran_addrunsuccIn { TaskgroupId = group, TrantaskId = 7, LastexecDate = 20240102, BeginTime = 80000, EndTime = 80010, SuccTimes = 1, LastexecTime = 80010 };
            _controller.jc_tran_addrunsucc(run);
            run.SuccTimes = 2;
            _controller.jc_tran_addrunsucc(run);
            _controller.jc_tran_addrunsucc(new Tjc_tran_addrunsuccIn { TaskgroupId = group, TrantaskId = 8, SuccTimes = 5 });

            Tjc_tran_gettaskstatusOut status = _controller.jc_tran_gettaskstatus(new Tjc_tran_gettaskstatusIn { TaskgroupId = group, TrantaskId = 7 }).Single();
            Assert.Equal(2, status.SuccTimes);
            Assert.Equal(80010, status.EndTime);
            Assert.Equal(20240102, status.LastexecDate);
            // A task id of 0 is not a filter, so both records of the group come back.
            Assert.Equal(2, _controller.jc_tran_gettaskstatus(new Tjc_tran_gettaskstatusIn { TaskgroupId = group }).Count);
        }

        [Fact]
        public void OperatorRightsAndSuperAdmin()
        {
            // The group must exist, because adding a right copies the group's name into the
            // right's row.
            int group = AddGroup("rights");
            LSYW_Controller.ls_tran_addoperauth(new Tls_tran_addoperauthIn { OperatorCode = "user", TaskgroupId = group, ReadonlyFlag = '1' });
            // This call names the operator by number and the server stores that operator's code;
            // the list below expects the code for number 1 to be admin.
            _controller.pub_tran_addoptrqx(new Tpub_tran_addoptrqxIn { OperatorNo = 1, TaskgroupId = group, ReadonlyFlag = '0' });
            // A right already exists for user on this group, so the first call gives 4001. The
            // name nobody matches no operator, and the server looks up the operator before the
            // group, giving 1003.
            BusinessError(() => LSYW_Controller.ls_tran_addoperauth(new Tls_tran_addoperauthIn { OperatorCode = "user", TaskgroupId = group }), 4001);
            BusinessError(() => LSYW_Controller.ls_tran_addoperauth(new Tls_tran_addoperauthIn { OperatorCode = "nobody", TaskgroupId = group }), 1003);

            var rights = LSYW_Controller.ls_tran_getoperaauthlist(new Tls_tran_getoperaauthlistIn { TaskgroupId = group });
            // Rights come back in the order they were added.
            Assert.Equal(new[] { "user", "admin" }, rights.Select(r => r.OperatorCode));
            Tls_tran_getoperaauthlistOut right = LSYW_Controller.ls_tran_getoperaauthlist(new Tls_tran_getoperaauthlistIn { OperatorCode = "user", TaskgroupId = group }).Single();
            Assert.Equal('1', right.ReadonlyFlag);
            Assert.Equal("rights", right.TaskgroupName);

            // After user's right is removed only admin's is left; removing it again removes
            // nothing and gives 4002.
            LSYW_Controller.ls_tran_deloperauth(new Tls_tran_deloperauthIn { OperatorCode = "user", TaskgroupId = group });
            Assert.Equal("admin", LSYW_Controller.ls_tran_getoperaauthlist(new Tls_tran_getoperaauthlistIn { TaskgroupId = group }).Single().OperatorCode);
            BusinessError(() => LSYW_Controller.ls_tran_deloperauth(new Tls_tran_deloperauthIn { OperatorCode = "user", TaskgroupId = group }), 4002);

            // An operator flagged as super admin in operators.csv gets an empty answer and no
            // exception; user is not flagged and gets 4003.
            LSYW_Controller.ls_tran_isoperasuperadmin(new Tls_tran_isoperasuperadminIn { OperatorCode = "admin" });
            BusinessError(() => LSYW_Controller.ls_tran_isoperasuperadmin(new Tls_tran_isoperasuperadminIn { OperatorCode = "user" }), 4003);
        }

        /// <summary>
        /// A host-side ICommunication that only offers a new DBFactory.
        /// </summary>
        private class HostCommunication : Hundsun.Framework.Communication.ICommunication
        {
            public Hundsun.Framework.Communication.DBFactory DBFactory { get; } = new Hundsun.Framework.Communication.DBFactory();
        }

        [Fact]
        public void HandingInACommunicationReplacesTheConnection()
        {
            // The first call makes sure the shared connection exists before it is captured.
            Assert.NotNull(_controller.pub_tran_getgrouplist(new Tpub_tran_getgrouplistIn()));
            var old = T2Helper.GetT2Helper.T2;
            // Setting Communication on the shared helper replaces the T2 connection: the test
            // expects the old one closed, the new one connected and calls to work through it.
            T2Helper.GetT2Helper.Communication = new HostCommunication();
            Assert.False(old.Connected);
            Assert.True(T2Helper.GetT2Helper.T2.Connected);
            Assert.NotNull(_controller.pub_tran_getgrouplist(new Tpub_tran_getgrouplistIn()));
        }

        [Fact]
        public void CallWithNoServerListeningRaises()
        {
            // Stopping closes the shared server and its connections for the whole class. The
            // finally block must restart it on the same endpoint before other tests run, which the
            // listener's ReuseAddress option allows right away.
            _fixture.Server.Stop();
            try
            {
                // Before the first connection the shared T2 connection itself fails; after it, the send does.
                Assert.ThrowsAny<Exception>(() => _controller.pub_tran_getgrouplist(new Tpub_tran_getgrouplistIn()));
            }
            finally
            {
                _fixture.Server.Start(_fixture.EndPoint);
            }
            // After the restart a call works again, so the client must reconnect by itself.
            Assert.NotNull(_controller.pub_tran_getgrouplist(new Tpub_tran_getgrouplistIn()));
        }
    }
}
