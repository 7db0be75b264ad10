// Stand-in for the back-end server that the library reaches through the T2 middleware (see
// README). It listens on the address in Hundsun.Framework.Communication.xml, answers the calls by
// the numbers in bin\FunctionNumber.xml and keeps its data in memory; operators come from
// operators.csv.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using BraveTra.Common;
using BraveTra.Common.Communication;
using Hundsun.Framework.Communication;

namespace T2Server
{
    public class BackEndServer
    {
        private class Operator
        {
            public string No, Code, Password;
            public bool SuperAdmin;
        }

        private class BusinessException : Exception
        {
            public readonly int ErrorNo;
            public BusinessException(int errorNo, string info) : base(info) { ErrorNo = errorNo; }
        }

        private delegate IEnumerable<Dictionary<string, string>> Handler(Dictionary<string, string> f);

        private static readonly string[] GroupFields = { "task_group_id", "task_group_name", "task_group_config", "computer_name", "ip_address", "port", "remark" };
        private static readonly string[] TaskFields = { "task_group_id", "tran_task_id", "tran_task_name", "tran_task_dllname", "tran_task_classname", "tran_task_schedule", "tran_task_config", "tran_task_fail_interval", "use_flag", "remark" };
        private static readonly string[] LogFields = { "trantask_logid", "sys_date", "sys_time", "operator_no", "task_group_id", "task_group_name", "tran_task_id", "tran_task_name", "ip_address", "remark", "computer_name", "operate_date", "operate_time" };
        private static readonly string[] RunFields = { "task_group_id", "tran_task_id", "lastexec_date", "begin_time", "end_time", "succ_times", "lastexec_time" };
        private static readonly Dictionary<string, string>[] None = new Dictionary<string, string>[0];

        private readonly List<Operator> _operators = new List<Operator>();
        private readonly Dictionary<string, Operator> _tokens = new Dictionary<string, Operator>();
        private readonly SortedDictionary<int, Dictionary<string, string>> _groups = new SortedDictionary<int, Dictionary<string, string>>();
        private readonly List<Dictionary<string, string>> _tasks = new List<Dictionary<string, string>>();
        private readonly List<Dictionary<string, string>> _logs = new List<Dictionary<string, string>>();
        private readonly List<Dictionary<string, string>> _runs = new List<Dictionary<string, string>>();
        private readonly List<Dictionary<string, string>> _rights = new List<Dictionary<string, string>>();
        private readonly Dictionary<int, KeyValuePair<int, Handler>> _handlers = new Dictionary<int, KeyValuePair<int, Handler>>();
        private readonly object _lock = new object();
        private TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private int _logId;

        public BackEndServer()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string line in File.ReadAllLines(Path.Combine(root, "operators.csv")).Skip(1).Where(l => l.Trim() != ""))
            {
                string[] v = line.Split(',');
                _operators.Add(new Operator { No = v[0], Code = v[1], Password = v[2], SuperAdmin = v[3] == "1" });
            }
            ConfigConst.LoadFunctionNumberConf();
            Register(FunctionNumber.Login, Login);
            Register(FunctionNumber.PasswdUpdate, PasswdUpdate);
            Register(FunctionNumber.AddTaskGroup, AddTaskGroup);
            Register(FunctionNumber.ModTaskGroup, f => { Group(f); _groups[Int(f, "task_group_id")] = f; return None; });
            Register(FunctionNumber.DelTaskGroup, DelTaskGroup);
            Register(FunctionNumber.GetTaskGroupList, f => _groups.Values.Where(g => Matches(g, f, "task_group_id")));
            Register(FunctionNumber.AddTask, AddTask);
            Register(FunctionNumber.ModTask, f => { _tasks[_tasks.IndexOf(Task(f))] = f; return None; });
            Register(FunctionNumber.DelTask, f => { _tasks.Remove(Task(f)); return None; });
            Register(FunctionNumber.GetTaskList, f => _tasks.Where(t => Matches(t, f, "task_group_id")));
            Register(FunctionNumber.GetTaskcList, GetTaskcList);
            Register(FunctionNumber.AddOperationLog, AddOperationLog);
            Register(FunctionNumber.QueryOperationLog, f => _logs.Where(l => Matches(l, f, f.Keys.ToArray())));
            Register(FunctionNumber.AddTaskRunSucc, AddTaskRunSucc);
            Register(FunctionNumber.GetTaskStatus, f => _runs.Where(r => Matches(r, f, f.Keys.ToArray())));
            Register(FunctionNumber.AddOptRight, f => AddRight(OperatorBy(o => o.No == f["operator_no"]).Code, f));
            Register(FunctionNumber.AddOperAuth, f => AddRight(OperatorBy(o => o.Code == f["operator_code"]).Code, f));
            Register(FunctionNumber.DelOperAuth, DelOperAuth);
            Register(FunctionNumber.GetOperAuthList, f => _rights.Where(r => Matches(r, f, "operator_code", "task_group_id")));
            Register(FunctionNumber.IsOperSuperAdmin, IsOperSuperAdmin);
        }

        private void Register(FunctionNumber.Item item, Handler handler)
        {
            _handlers.Add(item.FunctionNumber, new KeyValuePair<int, Handler>(item.SubSystemId ?? FunctionNumber.sub_system_id, handler));
        }

        #region calls

        private IEnumerable<Dictionary<string, string>> Login(Dictionary<string, string> f)
        {
            Operator op = _operators.FirstOrDefault(o => o.No == f["operator_no"]);
            if (op == null || op.Password != f["operator_pwd"])
                throw new BusinessException(1001, "操作员或密码错误");
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = op;
            return new[] { Row("user_token", token, "auth_id", op.Code, "operator_no", op.No) };
        }

        private IEnumerable<Dictionary<string, string>> PasswdUpdate(Dictionary<string, string> f)
        {
            Operator op;
            if (!_tokens.TryGetValue(f["user_token"], out op) || op.No != f["operator_no"] || op.Code != f["auth_id"] || op.Code != f["operator_code"])
                throw new BusinessException(1002, "登录令牌无效");
            if (op.Password != f["operator_pwd"])
                throw new BusinessException(1001, "操作员或密码错误");
            op.Password = f["new_password"];
            return None;
        }

        private IEnumerable<Dictionary<string, string>> AddTaskGroup(Dictionary<string, string> f)
        {
            int id = Int(f, "task_group_id");
            if (id == 0)
                f["task_group_id"] = (id = _groups.Count == 0 ? 1 : _groups.Keys.Max() + 1).ToString();
            if (_groups.ContainsKey(id))
                throw new BusinessException(2001, "任务组已存在");
            _groups[id] = f;
            return new[] { Row("task_group_id", id.ToString()) };
        }

        private IEnumerable<Dictionary<string, string>> DelTaskGroup(Dictionary<string, string> f)
        {
            int id = Int(Group(f), "task_group_id");
            _groups.Remove(id);
            string key = id.ToString();
            foreach (var rows in new[] { _tasks, _runs, _rights })
                rows.RemoveAll(r => r["task_group_id"] == key);
            return None;
        }

        private IEnumerable<Dictionary<string, string>> AddTask(Dictionary<string, string> f)
        {
            Group(f);
            if (_tasks.Any(t => SameTask(t, f)))
                throw new BusinessException(3001, "任务已存在");
            _tasks.Add(f);
            return None;
        }

        private IEnumerable<Dictionary<string, string>> GetTaskcList(Dictionary<string, string> f)
        {
            Group(f);
            var tasks = _tasks.Where(t => t["task_group_id"] == f["task_group_id"]).ToList();
            return tasks.Select(t => Row("tran_task_id", t["tran_task_id"], "tran_task_name", t["tran_task_name"],
                "tran_task_dllname", t["tran_task_dllname"], "tran_task_classname", t["tran_task_classname"],
                "thread_count", tasks.Count(o => o["tran_task_dllname"] == t["tran_task_dllname"] && o["tran_task_classname"] == t["tran_task_classname"]).ToString()));
        }

        private IEnumerable<Dictionary<string, string>> AddOperationLog(Dictionary<string, string> f)
        {
            DateTime now = DateTime.Now;
            f["trantask_logid"] = (++_logId).ToString();
            f["sys_date"] = now.ToString("yyyyMMdd");
            f["sys_time"] = now.ToString("HHmmss");
            _logs.Add(f);
            return None;
        }

        private IEnumerable<Dictionary<string, string>> AddTaskRunSucc(Dictionary<string, string> f)
        {
            _runs.RemoveAll(r => SameTask(r, f));
            _runs.Add(f);
            return None;
        }

        private IEnumerable<Dictionary<string, string>> AddRight(string operatorCode, Dictionary<string, string> f)
        {
            Dictionary<string, string> group = Group(f);
            if (_rights.Any(r => r["operator_code"] == operatorCode && r["task_group_id"] == f["task_group_id"]))
                throw new BusinessException(4001, "权限已存在");
            _rights.Add(Row("operator_code", operatorCode, "task_group_id", f["task_group_id"], "readonly_flag", f["readonly_flag"], "task_group_name", group["task_group_name"]));
            return None;
        }

        private IEnumerable<Dictionary<string, string>> DelOperAuth(Dictionary<string, string> f)
        {
            if (_rights.RemoveAll(r => r["operator_code"] == f["operator_code"] && r["task_group_id"] == f["task_group_id"]) == 0)
                throw new BusinessException(4002, "权限不存在");
            return None;
        }

        private IEnumerable<Dictionary<string, string>> IsOperSuperAdmin(Dictionary<string, string> f)
        {
            if (!OperatorBy(o => o.Code == f["operator_code"]).SuperAdmin)
                throw new BusinessException(4003, "不是超级管理员");
            return None;
        }

        #endregion

        #region data helpers

        private Operator OperatorBy(Func<Operator, bool> match)
        {
            Operator op = _operators.FirstOrDefault(match);
            if (op == null)
                throw new BusinessException(1003, "操作员不存在");
            return op;
        }

        private Dictionary<string, string> Group(Dictionary<string, string> f)
        {
            Dictionary<string, string> group;
            if (!_groups.TryGetValue(Int(f, "task_group_id"), out group))
                throw new BusinessException(2002, "任务组不存在");
            return group;
        }

        private Dictionary<string, string> Task(Dictionary<string, string> f)
        {
            Dictionary<string, string> task = _tasks.FirstOrDefault(t => SameTask(t, f));
            if (task == null)
                throw new BusinessException(3002, "任务不存在");
            return task;
        }

        private static bool SameTask(Dictionary<string, string> a, Dictionary<string, string> b)
        {
            return a["task_group_id"] == b["task_group_id"] && a["tran_task_id"] == b["tran_task_id"];
        }

        private static int Int(Dictionary<string, string> f, string name)
        {
            int value;
            return int.TryParse(f[name], out value) ? value : 0;
        }

        /// <summary>A row matches when each named request field that is given (not empty, 0 or \0) holds the same value.</summary>
        private static bool Matches(Dictionary<string, string> row, Dictionary<string, string> f, params string[] names)
        {
            return names.All(n => f[n] == "" || f[n] == "0" || f[n] == "\0" || (row.ContainsKey(n) && row[n] == f[n]));
        }

        private static Dictionary<string, string> Row(params string[] pairs)
        {
            var row = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
                row[pairs[i]] = pairs[i + 1];
            return row;
        }

        #endregion

        /// <summary>Answers one request message in place.</summary>
        public void Handle(T2ESBMessage message)
        {
            KeyValuePair<int, Handler> handler;
            if (!_handlers.TryGetValue(message.FunctionNo, out handler) || handler.Key != message.SubSystemNo)
            {
                message.ReturnCode = 1;
                message.ErrorNo = -100;
                message.ErrorInfo = string.Format("功能号{0}在子系统{1}中不存在", message.FunctionNo, message.SubSystemNo);
                message.MsgBody = new byte[0];
                return;
            }
            var fields = new Dictionary<string, string>();
            DataTable request = new T2UnPacker(message.MsgBody).ToDataTable(null);
            foreach (DataColumn column in request.Columns)
                fields[column.ColumnName] = request.Rows.Count > 0 ? request.Rows[0][column].ToString() : "";
            var packer = new T2Packer();
            packer.BeginPack();
            try
            {
                List<Dictionary<string, string>> rows;
                lock (_lock)
                    rows = handler.Value(fields).ToList();
                for (int i = 0; i < rows.Count; i++)
                {
                    if (i > 0) packer.NewRow();
                    foreach (var field in rows[i])
                        packer.AddField(field.Key, (sbyte)'S', field.Value);
                }
                message.ReturnCode = 0;
            }
            catch (BusinessException ex)
            {
                packer.BeginPack();
                packer.AddField("error_no", (sbyte)'I', ex.ErrorNo);
                packer.AddField("error_info", (sbyte)'S', ex.Message);
                message.ReturnCode = 1;
            }
            packer.EndPack();
            message.ErrorNo = 0;
            message.ErrorInfo = "";
            message.MsgBody = packer.GetPackBuf();
        }

        public void Start(IPEndPoint endPoint)
        {
            _listener = new TcpListener(endPoint);
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = _listener.AcceptTcpClient();
                        lock (_clients) _clients.Add(client);
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception)
                {
                    // the listener was stopped
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                var reader = new BinaryReader(client.GetStream(), Encoding.UTF8);
                var writer = new BinaryWriter(client.GetStream(), Encoding.UTF8);
                try
                {
                    while (true)
                    {
                        T2ESBMessage message = T2ESBMessage.ReadRequest(reader);
                        Handle(message);
                        message.WriteReply(writer);
                    }
                }
                catch (IOException)
                {
                    // the client went away or the server is stopping
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>Stops listening and drops the open connections.</summary>
        public void Stop()
        {
            _listener.Stop();
            lock (_clients)
            {
                _clients.ForEach(c => c.Close());
                _clients.Clear();
            }
        }

        /// <summary>The address the library's T2 config file names.</summary>
        public static IPEndPoint ConfiguredEndPoint()
        {
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hundsun.Framework.Communication.xml"));
            return new IPEndPoint(IPAddress.Parse(doc.DocumentElement.GetAttribute("Address")), int.Parse(doc.DocumentElement.GetAttribute("Port")));
        }

        public static void Main(string[] args)
        {
            IPEndPoint endPoint = ConfiguredEndPoint();
            new BackEndServer().Start(endPoint);
            Console.WriteLine("T2 back-end stand-in listening on " + endPoint);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
