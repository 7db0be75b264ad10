/*
 * Tests the socket layer end to end over loopback. A shared ServerFixture runs one HSServer for
 * the whole class, so its Received and Dropped queues build up across tests and tests pick out
 * their own entries. The HSClient tests go through the fixture's Connect helper, which sends a
 * Connect packet and waits for the server to log it. The SocketReceiveHelper tests skip the server
 * and use OverLoopback to pair two raw sockets, then feed the receive paths glued, split, large,
 * truncated or closed streams. The tests wait with SpinUntil and short sleeps because delivery
 * happens on other threads.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BraveTra.Common.Communication;
using Xunit;

namespace BraveTra.Common.Tests
{
    /// <summary>A server on loopback that, like the scheduler, names each socket by the id its Connect packet carries.</summary>
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// A single instance lives for the whole test class, so sockets opened by earlier tests
        /// stay registered with it.
        /// </summary>
        public readonly HSServer Server = new HSServer("127.0.0.1");
        public readonly int Port = FreePort();
        /// <summary>
        /// Each entry is the server's received message: index 1 is the function id and index 2 is
        /// the body bytes, as the handler below reads them.
        /// </summary>
        public readonly ConcurrentQueue<object[]> Received = new ConcurrentQueue<object[]>();
        public readonly ConcurrentQueue<SocketDropArgs> Dropped = new ConcurrentQueue<SocketDropArgs>();

        /// <summary>
        /// Binds port 0 so the OS picks a free loopback port, reads it back, then releases it so
        /// Server.Start can bind it.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public ServerFixture()
        {
            Server.OnReceived += (sender, e) =>
            {
                // The id is set before Enqueue, so a waiter that sees Received grow can already
                // look the socket up by this id.
                if ((int)e.Data[1] == FunctionConst.Connect)
                    ((HSSocket)sender).ID = ConnectDataPacker.UnpackerToConnect((byte[])e.Data[2])[ConnectDataPacker.ConnectID].ToString();
                Received.Enqueue(e.Data);
            };
            Server.OnSocketDroped += (sender, e) => Dropped.Enqueue(e);
            Server.Start(Port);
        }

        /// <summary>
        /// Raises the server-side Received count by at least one before returning, which fails the
        /// test if the Connect packet is not logged within five seconds.
        /// </summary>
        public HSClient Connect(string id, ConcurrentQueue<object[]> received)
        {
            var client = new HSClient(id);
            Assert.True(client.Connect("127.0.0.1", Port));
            client.OnReceived += (sender, e) => received.Enqueue(e.Data);
            // Taken before the send, so the wait below needs a new entry rather than one left by
            // an earlier test.
            int before = Received.Count;
            client.Send(new ConnectDataPacker(id).ToBytes());
            Assert.True(SpinWait.SpinUntil(() => Received.Count > before, 5000));
            return client;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    public class SocketTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture _fixture;

        public SocketTests(ServerFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Seeding Random with the body length makes each frame's contents repeatable between runs.
        /// </summary>
        static byte[] Frame(int funcId, int bodyLength)
        {
            var body = new byte[bodyLength];
            new Random(bodyLength).NextBytes(body);
            return new DataPacker(funcId, body).ToBytes();
        }

        [Fact]
        public void ClientConnectsAndBothSidesExchangeMessages()
        {
            var toClient = new ConcurrentQueue<object[]>();
            string id = HSSocketType.Manager.ToString();
            HSClient client = _fixture.Connect(id, toClient);

            // Uses Last because the shared fixture may still hold Connect packets from other
            // tests.
            object[] connect = _fixture.Received.Last(d => (int)d[1] == FunctionConst.Connect);
            byte[] body = (byte[])connect[2];
            // The first element must equal the body length shifted left eight bits plus 127; for a
            // 10-byte body that is 2560 + 127 = 2687.
            Assert.Equal((body.Length << 8) + 127, (int)connect[0]);
            Assert.Equal(id, ConnectDataPacker.UnpackerToConnect(body)[ConnectDataPacker.ConnectID]);
            // Because the id is the Manager type's name, the lookup by id must return the same
            // object the server exposes as MgrSocket.
            Assert.Same(_fixture.Server.GetHSSocket(id), _fixture.Server.MgrSocket);

            _fixture.Server.Send(id, new ReplyDataPacker(FunctionConst.Connect, ReplyDataPacker.Reply_Success));
            Assert.True(SpinWait.SpinUntil(() => toClient.Count > 0, 5000));
            toClient.TryDequeue(out object[] reply);
            Assert.Equal(FunctionConst.Connect, (int)reply[1]);
            Assert.Equal(ReplyDataPacker.Reply_Success, ReplyDataPacker.UnpackerToReply((byte[])reply[2])[ReplyDataPacker.ReplyStatus]);
        }

        [Fact]
        public void SendToTaskHostSkipsTheManager()
        {
            var toHost = new ConcurrentQueue<object[]>();
            var toManager = new ConcurrentQueue<object[]>();
            var toUnnamed = new ConcurrentQueue<object[]>();
            _fixture.Connect("TaskHost_" + Guid.NewGuid().ToString("N"), toHost);
            _fixture.Connect(HSSocketType.Manager.ToString(), toManager);
            // This client never sends a Connect packet, so the fixture handler never gives its
            // server-side socket an id.
            var unnamed = new HSClient("NotYetNamed");
            Assert.True(unnamed.Connect("127.0.0.1", _fixture.Port));
            unnamed.OnReceived += (sender, e) => toUnnamed.Enqueue(e.Data);

            _fixture.Server.SendToTaskHost(new TaskDataPacker(FunctionConst.StartTask, "1_2_Task"));
            Assert.True(SpinWait.SpinUntil(() => toHost.Count > 0, 5000));
            // Gives any stray copy time to reach the manager or the unnamed client before their
            // queues are asserted empty.
            Thread.Sleep(300);
            Assert.Empty(toManager);
            Assert.Empty(toUnnamed);
            toHost.TryDequeue(out object[] message);
            Assert.Equal(FunctionConst.StartTask, (int)message[1]);
            Assert.Equal("1_2_Task", TaskDataPacker.UnpackerToTask((byte[])message[2])[TaskDataPacker.TaskID]);
        }

        [Fact]
        public void PackersRoundTrip()
        {
            var connect = new ConnectDataPacker("TaskHost1");
            Assert.Equal(FunctionConst.Connect, connect.FuncId);
            Assert.Equal("TaskHost1", ConnectDataPacker.UnpackerToConnect(connect.Data)[ConnectDataPacker.ConnectID]);

            Assert.Equal(ReplyDataPacker.Reply_Fail, ReplyDataPacker.UnpackerToReply(new ReplyDataPacker(1, ReplyDataPacker.Reply_Fail).Data)[ReplyDataPacker.ReplyStatus]);

            var task = TaskDataPacker.UnpackerToTask(new TaskDataPacker(FunctionConst.StopTask, TaskDataPacker.TaskID_All, "op7", false).Data);
            // TaskID_All is expected to come back as "-1", and booleans come back as the strings
            // "True" or "False".
            Assert.Equal(new object[] { "op7", "-1", "False" }, new[] { task[TaskDataPacker.TaskOperator], task[TaskDataPacker.TaskID], task[TaskDataPacker.IsAutoStart] });

            // The comma inside the JSON checks that the packed field keeps separator characters
            // intact.
            var log = new LogDataPacker("{\"Message\":\"a,b\"}");
            Assert.Equal(FunctionConst.ReportTaskDllLog, log.FuncId);
            Assert.Equal("{\"Message\":\"a,b\"}", LogDataPacker.Unpacker(log.Data)[LogDataPacker.LogEntity]);

            // Non-ASCII text plus &, =, space, + and % checks that these characters survive
            // packing.
            string json = "{\"任务\":\"a&b=c +%\"}";
            var status = new TaskStatusDataPacker(ReportTaskStatusType.All, json);
            Assert.Equal(FunctionConst.TaskStatus, status.FuncId);
            var statusRow = TaskStatusDataPacker.UnpackerToAllTaskStatus(status.Data);
            Assert.Equal("All", statusRow[TaskStatusDataPacker.ReportType]);
            Assert.Equal(json, statusRow[TaskStatusDataPacker.ReportJson]);

            var ctrl = new CtrlTaskStatusDataPacker(DateTime.Now, "{}", ControlTaskStatusType.Task_Stop, "op");
            Assert.Equal(FunctionConst.ControlTask, ctrl.FuncId);
            Assert.Equal("Task_Stop", CtrlTaskStatusDataPacker.UnpackerToReportStatu(ctrl.Data)[CtrlTaskStatusDataPacker.CtrlStatusType]);

            var time = new DateTime(2024, 1, 2, 3, 4, 5);
            var report = ReportStatuDataPacker.UnpackerToReportStatu(new ReportStatuDataPacker(FunctionConst.ReportStatu, time, "Host1", ReportStatuType.Task_Run_Fail, "info", "desc", "{\"log\":1}", false).Data);
            // The time is compared as ToLongTimeString, so only the time of day has to round-trip,
            // not the date.
            Assert.Equal(new object[] { time.ToLongTimeString(), "Host1", "Task_Run_Fail", "info", "desc", "{\"log\":1}", "False" },
                new[] { ReportStatuDataPacker.ReportTime, ReportStatuDataPacker.SourceID, ReportStatuDataPacker.StatuType, ReportStatuDataPacker.ReportInfo,
                        ReportStatuDataPacker.Description, ReportStatuDataPacker.LogEntity, ReportStatuDataPacker.IsAutoStart }.Select(k => report[k]));

            var table = DataPacker.UnpackerToDataTable(connect.Data);
            Assert.Equal("TaskHost1", table.Rows[0][ConnectDataPacker.ConnectID]);
            byte[] frame = connect.ToBytes();
            // The first four bytes of a frame hold the length of the rest: a frame of 4 + n bytes
            // decodes to n.
            Assert.Equal(frame.Length - 4, Helper.NetworkToHostOrder(frame));
            Assert.Equal(new byte[] { 0, 0, 0, 1 }, Helper.HostToNetworkOrder(1));
        }

        /// <summary>
        /// Connects a raw client socket to a listener on an OS-chosen port and accepts the server
        /// end. Both sockets are disposed after use runs, and the listener is stopped afterwards.
        /// </summary>
        static void OverLoopback(Action<Socket, Socket> use)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var sender = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                sender.Connect((IPEndPoint)listener.LocalEndpoint);
                using (Socket receiver = listener.AcceptSocket())
                {
                    use(sender, receiver);
                }
            }
            listener.Stop();
        }

        [Fact]
        public void RecvDataSplitsGluedPacketsAndJoinsLargeOnes()
        {
            OverLoopback((sender, receiver) =>
            {
                // Includes a zero-length body, so an empty packet must still come out as its own
                // entry between the others.
                byte[][] frames = { Frame(1, 10), Frame(2, 0), Frame(3, 300) };
                sender.Send(frames.SelectMany(f => f).ToArray());
                // Lets all three frames arrive, so a single RecvData call sees them together in
                // one read.
                Thread.Sleep(200);
                byte[] rest = null;
                List<byte[]> packets = SocketReceiveHelper.RecvData(65536, receiver, ref rest);
                // Each returned packet is the frame without its four-byte length header.
                Assert.Equal(frames.Select(f => f.Skip(4).ToArray()), packets);

                byte[] large = Frame(4, 200000);
                // Sent on its own thread so the sender can go on writing while RecvData drains the
                // socket.
                var send = new Thread(() => sender.Send(large));
                send.Start();
                rest = null;
                // The 1024-byte buffer is far smaller than the 200000-byte body, so the body must
                // be joined from many reads into one packet.
                packets = SocketReceiveHelper.RecvData(1024, receiver, ref rest);
                send.Join();
                Assert.Equal(large.Skip(4).ToArray(), packets.Single());
            });
        }

        [Fact]
        public void AHeaderThatArrivesAloneOrInPiecesWaitsForItsBody()
        {
            byte[] frame = Frame(5, 20);
            // With split 2 even the length header arrives in pieces. With split 4 the header
            // arrives whole but alone, ahead of its body.
            foreach (int split in new[] { 2, 4 })
            {
                OverLoopback((sender, receiver) =>
                {
                    sender.Send(frame.Take(split).ToArray());
                    Thread.Sleep(200);
                    // The rest is sent 200 ms later from another thread, so RecvData1 is already
                    // waiting when it arrives.
                    new Thread(() => { Thread.Sleep(200); sender.Send(frame.Skip(split).ToArray()); }).Start();
                    byte[] rest = null;
                    Assert.Equal(frame.Skip(4).ToArray(), SocketReceiveHelper.RecvData1(65536, receiver, ref rest).Single());
                });
            }

            OverLoopback((sender, receiver) =>
            {
                var calls = new ConcurrentQueue<List<byte[]>>();
                SocketReceiveHelper.BeginRecvData(65536, receiver, calls.Enqueue);
                sender.Send(frame.Take(4).ToArray());
                Thread.Sleep(200);
                sender.Send(frame.Skip(4).ToArray());
                Assert.True(SpinWait.SpinUntil(() => calls.Count > 0, 5000));
                // Allows time for any extra callback, so Single proves the header and body
                // produced exactly one delivery holding one packet.
                Thread.Sleep(300);
                Assert.Equal(frame.Skip(4).ToArray(), calls.Single().Single());

                SocketReceiveHelper.BeginRecvData(65536, receiver, calls.Enqueue);
                // Closing the sending side ends the stream, and the callback is then expected to
                // receive null instead of a list.
                sender.Shutdown(SocketShutdown.Send);
                Assert.True(SpinWait.SpinUntil(() => calls.Count > 1, 5000));
                Assert.Null(calls.Last());
            });
        }

        [Fact]
        public void APacketCutShortByThePeerIsNotDelivered()
        {
            // Keeps 60 of the 104 frame bytes, so the header announces 100 body bytes but only 56
            // arrive before the stream ends.
            byte[] cut = Frame(6, 100).Take(60).ToArray();
            // Covers three receive paths: synchronous RecvData, synchronous RecvData1 and the
            // callback-based BeginRecvData. Each is expected to return or deliver null for the
            // truncated frame.
            var receivers = new Func<Socket, List<byte[]>>[]
            {
                receiver => { byte[] rest = null; return SocketReceiveHelper.RecvData(65536, receiver, ref rest); },
                receiver => { byte[] rest = null; return SocketReceiveHelper.RecvData1(65536, receiver, ref rest); },
                receiver =>
                {
                    var calls = new ConcurrentQueue<List<byte[]>>();
                    SocketReceiveHelper.BeginRecvData(65536, receiver, calls.Enqueue);
                    Assert.True(SpinWait.SpinUntil(() => calls.Count > 0, 5000));
                    return calls.Single();
                },
            };
            foreach (var receive in receivers)
            {
                OverLoopback((sender, receiver) =>
                {
                    sender.Send(cut);
                    sender.Shutdown(SocketShutdown.Send);
                    Assert.Null(receive(receiver));
                });
            }
            OverLoopback((sender, receiver) =>
            {
                var calls = new ConcurrentQueue<List<byte[]>>();
                SocketReceiveHelper.BeginRecvData(65536, receiver, calls.Enqueue);
                // Disposing the local socket while a receive is pending is expected to produce one
                // null callback. A later RecvData on the disposed socket is also expected to
                // return null rather than throw.
                receiver.Dispose();
                Assert.True(SpinWait.SpinUntil(() => calls.Count > 0, 5000));
                Assert.Null(calls.Single());
                Assert.Null(receivers[0](receiver));
            });
        }

        [Fact]
        public void SendingToAClosedPeerRaisesOnSocketDroped()
        {
            string id = "TaskHost_" + Guid.NewGuid().ToString("N");
            HSClient client = _fixture.Connect(id, new ConcurrentQueue<object[]>());
            client.Dispose();
            HSSocket socket = _fixture.Server.GetHSSocket(id);
            // Waits until the server-side socket reports it is no longer connected before probing
            // it with sends.
            Assert.True(SpinWait.SpinUntil(() => !socket.Socket.Connected, 5000));
            // Sends repeatedly with a 50 ms pause because a write to a closed TCP peer can still
            // succeed locally. The drop event is only expected on a later send, within five
            // seconds.
            Assert.True(SpinWait.SpinUntil(() =>
            {
                _fixture.Server.Send(id, new ReplyDataPacker(1, ReplyDataPacker.Reply_Success));
                Thread.Sleep(50);
                return _fixture.Dropped.Any(d => d.Socket == socket.Socket);
            }, 5000));
        }
    }
}
