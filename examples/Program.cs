// Uses the library the way the manager does: back-end calls through LSYW_Controller, then the
// socket messaging of Communication/. Start the back-end stand-in first (see README).
using System;
using System.Threading;
using BraveTra.Common;
using BraveTra.Common.Communication;

class Program
{
    static void Main()
    {
        ConfigConst.LoadFunctionNumberConf();
        var controller = new LSYW_Controller();
        // Only the first row of the login reply is read, so an empty reply fails at the index.
        Tpub_tran_loginOut login = controller.pub_tran_login(new Tpub_tran_loginIn { OperatorNo = "1", OperatorPwd = "admin123" })[0];
        Console.WriteLine("logged in as operator " + login.OperatorNo);
        // The group gets the configured server address and port. Its new id then filters the group
        // list below.
        int groupId = controller.pub_tran_addgroup(new Tpub_tran_addgroupIn { TaskgroupName = "Example", IpAddress = ConfigConst.ServerIP, Port = ConfigConst.ServerPort })[0].TaskgroupId;
        foreach (Tpub_tran_getgrouplistOut group in controller.pub_tran_getgrouplist(new Tpub_tran_getgrouplistIn { TaskgroupId = groupId }))
            Console.WriteLine("task group " + group.TaskgroupId + " " + group.TaskgroupName + " " + group.IpAddress + ":" + group.Port);

        var connected = new ManualResetEvent(false);
        var server = new HSServer(ConfigConst.ServerIP);
        server.OnReceived += (sender, e) =>
        {
            // Messages whose element 1 is not the connect function number are ignored. Element 2
            // holds the packed connect body.
            if ((int)e.Data[1] != FunctionConst.Connect) return;
            Console.WriteLine("connection id " + ConnectDataPacker.UnpackerToConnect((byte[])e.Data[2])[ConnectDataPacker.ConnectID]);
            connected.Set();
        };
        server.Start(ConfigConst.ServerPort);
        var client = new HSClient(HSSocketType.Manager.ToString());
        client.Connect(ConfigConst.ServerIP, ConfigConst.ServerPort);
        client.Send(new ConnectDataPacker(client.ClientID).ToBytes());
        // Waits at most 5000 ms and ignores the result, so shutdown runs even if no connect
        // message arrived.
        connected.WaitOne(5000);

        client.Dispose();
        server.Stop();
        while (!BraveTra.Common.Log.Log.IsLogQueueEmpty()) Thread.Sleep(100);
        // Stops log writing only after the loop above has seen the log queue empty.
        BraveTra.Common.Log.Log.StopWriteLog();
    }
}
