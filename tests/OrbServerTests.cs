/*
 * Runs an embedded ORB server on a loopback TCP port that serves one in-memory temperature object,
 * then drives it through ORB clients. TestOrbServer builds the connection server, socket link and
 * EmbeddedOrbServer, and either loops listen() on a background thread or leaves the listen calls
 * to the test. LossyLink wraps a client link and counts its calls so it can lose one reply and
 * fail one send. The tests cover the connection limit with pending requests, bridging through a
 * gateway, reconnecting after a restart, a resend that needs a second attempt, and an ORB server
 * calling another ORB.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using SOLLALIO.StdInterface.Temperature;
using Xunit;

namespace FlashLoader.Tests
{
    /// <summary>Small in-memory temperature access object served by the tests.</summary>
    internal sealed class TestTemperature : IEaoTemperature
    {
        public float TimeConst { get; set; } = 2.5f;
        /// <summary>
        /// The tests compare against these fixed readings: 21.5 average and 25 maximum.
        /// </summary>
        public float AvgTemperature { get { return 21.5f; } }
        public float MinTemperature { get { return 18f; } }
        public float MaxTemperature { get { return 25f; } }
        public void resetExtremes() { }
        /// <summary>
        /// Reports three sensors, which matches the range that getTemperature accepts.
        /// </summary>
        public void getNumberOfSensors(out byte returnUByte) { returnUByte = 3; }
        public void getTemperature(out float returnFloat, byte sensorNumber)
        {
            // Only sensor numbers 0 to 2 are valid; 3 or higher fails with an invalid-parameter
            // execution status.
            if (sensorNumber >= 3) throw new EaoExecException(EaoStatus.EAO_EXEC_INVALID_PARAMETER);
            // Sensor n reads 20 + n, so sensor 2 gives the 22 that the bridging test expects.
            returnFloat = 20f + sensorNumber;
        }
    }

    /// <summary>An EmbeddedOrbServer looping listen() on an ORBCommMultiSocket at 127.0.0.1.</summary>
    internal sealed class TestOrbServer : IDisposable
    {
        public readonly int Port;
        public readonly ORBCommMultiSocket Link;
        public readonly EmbeddedOrbServer Server;
        /// <summary>
        /// Volatile so the loop thread sees the false written by Stop.
        /// </summary>
        private volatile bool _running;
        private Thread _loop;

        public TestOrbServer(uint address, string identification, bool sync = false, int maxConnections = 2, int port = 0, bool loop = true)
        {
            // A port of 0 means a free port is taken from WindowUi.FreePort, and the chosen value
            // stays exposed through Port.
            Port = port == 0 ? WindowUi.FreePort() : port;
            var endpoint = new IPEndPoint(IPAddress.Loopback, Port);
            // The sync flag selects the connection server class, and both receive the same
            // endpoint and connection limit.
            Link = new ORBCommMultiSocket(sync ? (ITcpConnectionServer)new TcpConnectionServerSync(endpoint, maxConnections) : new TcpConnectionServerAsync(endpoint, maxConnections));
            // The server offers exactly one remote object, registered under the name
            // "Temperature".
            Server = new EmbeddedOrbServer(Link, address, identification,
                new List<RemoteObjectItem> { new RemoteObjectItem(new TemperatureSkeleton(new TestTemperature()), "Temperature") }, 100);
            // With loop false nothing listens until the test calls listen or Start itself.
            if (loop) Start();
        }

        public void Start(bool bridging = false)
        {
            _running = true;
            // The flag is only checked between listen calls, so a stop takes effect once the
            // current listen returns.
            _loop = new Thread(() => { while (_running) Server.listen(bridging); }) { IsBackground = true };
            _loop.Start();
        }

        public void Stop()
        {
            _running = false;
            // The join is bounded at 2000 ms; a loop that is still blocked after that is left
            // running as a background thread.
            if (_loop != null) _loop.Join(2000);
        }

        public void Dispose()
        {
            // The loop is stopped before the link is closed.
            Stop();
            Link.close();
        }

        /// <summary>Polls a condition for up to two seconds.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            // 200 polls of 10 ms give about two seconds, and the final check lets a condition that
            // turns true on the last poll still count.
            for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(10);
            return condition();
        }
    }

    /// <summary>A link that loses the reply of one receive and fails one send, both counted from 1.</summary>
    internal sealed class LossyLink : ORB_Communication
    {
        private readonly ORB_Communication _link;
        /// <summary>
        /// Both counts start at 1; a value of 0 or less never matches, so that fault is disabled.
        /// </summary>
        private readonly int _lostReceive, _failedSend;
        private int _receives, _sends;

        public LossyLink(ORB_Communication link, int lostReceive, int failedSend)
        {
            _link = link;
            _lostReceive = lostReceive;
            _failedSend = failedSend;
        }

        public int ReadTimeout { get { return _link.ReadTimeout; } set { _link.ReadTimeout = value; } }
        public int WriteTimeout { get { return _link.WriteTimeout; } set { _link.WriteTimeout = value; } }
        public bool isOpen() { return _link.isOpen(); }
        public void close() { _link.close(); }
        public void resetReceptionHandler(bool forceReset) { _link.resetReceptionHandler(forceReset); }

        public EIOP_DataPacket receive(int timeout)
        {
            var packet = _link.receive(timeout);
            // The packet is read from the wrapped link first, so the lost reply is consumed and
            // then reported as a timeout.
            if (++_receives == _lostReceive) throw new ORBCommunicationTimeoutException();
            return packet;
        }

        public void send(EIOP_DataPacket eiopPacket)
        {
            // The failing send throws before it forwards anything, so that packet never reaches
            // the server.
            if (++_sends == _failedSend) throw new SocketException((int)SocketError.ConnectionReset);
            _link.send(eiopPacket);
        }
    }

    public class OrbServerTests
    {
        private static EmbeddedORBClient Connect(int port, uint address = 1)
        {
            // Each test client gets a 2000 ms timeout and the ORB address passed in, which is 1 by
            // default.
            return new EmbeddedORBClient(ORB_CommunicationFactory.createTCP("127.0.0.1", port), address) { Timeout = 2000 };
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ServesSeveralTcpClientsUpToTheConnectionLimit(bool syncConnectionServer)
        {
            using (var server = new TestOrbServer(0x10, "Server", syncConnectionServer, 2, loop: false))
            {
                var first = Connect(server.Port, 1);
                var second = Connect(server.Port, 2);
                var connections = server.Link.TcpConnectionServer;
                // Two connections fill the limit of 2, after which the connection server is
                // expected to stop listening.
                Assert.True(TestOrbServer.WaitFor(() => connections.NbrOfConnections == 2 && !connections.IsListening));
                Assert.Equal(2, server.Link.MaxPendingRequests);
                // A third connection is refused while the listener is down.
                Assert.ThrowsAny<SocketException>(() => Connect(server.Port, 3));

                // Both clients ask before the server listens: their requests wait as pending requests.
                var replies = new string[2];
                var askers = new[] { first, second };
                var threads = new Thread[2];
                for (int i = 0; i < 2; i++)
                {
                    // Copies the index so each thread captures its own value rather than the
                    // shared loop variable.
                    int n = i;
                    threads[n] = new Thread(() => replies[n] = askers[n].hello(0x10).a_osIdentification);
                    threads[n].Start();
                }
                // Both hellos must be queued on the link before listen runs.
                Assert.True(TestOrbServer.WaitFor(() => server.Link.PendingRequests == 2));
                // Two listen calls are expected to answer both queued requests.
                server.Server.listen();
                server.Server.listen();
                foreach (var thread in threads) Assert.True(thread.Join(3000));
                Assert.Equal(new[] { "Server", "Server" }, replies);
                Assert.Equal(0, server.Link.PendingRequests);

                // Concurrent stub calls from both clients while the server loops.
                server.Start();
                var stubs = new[] { (TemperatureStub)first.locate(0x10, "Temperature", typeof(TemperatureStub)), (TemperatureStub)second.locate(0x10, "Temperature", typeof(TemperatureStub)) };
                var results = new float[2];
                for (int i = 0; i < 2; i++)
                {
                    int n = i;
                    // Each thread reads its own sensor five times: client 0 gets 5 × 20 = 100 and
                    // client 1 gets 5 × 21 = 105.
                    threads[n] = new Thread(() => { for (int k = 0; k < 5; k++) results[n] += stubs[n].getTemperature((byte)n); });
                    threads[n].Start();
                }
                foreach (var thread in threads) Assert.True(thread.Join(5000));
                Assert.Equal(new[] { 100f, 105f }, results);

                // A client leaving frees its slot: the listener restarts and a new client is served.
                first.CommunicationInterface.close();
                // Closing one client drops the count to 1, and listening resumes because a slot is
                // free.
                Assert.True(TestOrbServer.WaitFor(() => connections.NbrOfConnections == 1 && connections.IsListening));
                var third = Connect(server.Port, 3);
                Assert.Equal("Server", third.hello(0x10).a_osIdentification);
                Assert.Equal(21.5f, ((TemperatureStub)third.locate(0x10, "Temperature", typeof(TemperatureStub))).AvgTemperature);
                second.CommunicationInterface.close();
                third.CommunicationInterface.close();
            }
        }

        [Fact]
        public void BridgingPassesRequestsForOtherAddressesToTheBridgeClient()
        {
            using (var device = new TestOrbServer(0x20, "Device"))
            using (var gateway = new TestOrbServer(0x10, "Gateway", loop: false))
            {
                // The bridge client connects to the device using the gateway's own address 0x10.
                var bridge = Connect(device.Port, 0x10);
                // Requests addressed to 0x20 are passed through the bridge client to the device.
                gateway.Server.registerBridgingInformation(new List<BridgingItem> { new BridgingItem(bridge, 0x20, 0xFFFFFFFF) });
                gateway.Start(bridging: true);

                var client = Connect(gateway.Port, 1);
                // The gateway answers requests for its own address 0x10 itself.
                Assert.Equal("Gateway", client.hello(0x10).a_osIdentification);
                var info = client.hello(0x20);
                Assert.Equal("Device", info.a_osIdentification);
                var stub = (TemperatureStub)client.locate(0x20, "Temperature", typeof(TemperatureStub));
                Assert.Equal(22f, stub.getTemperature(2));
                // No bridge matches 0x30: the gateway drops the request and the client times out.
                client.Timeout = 300;
                Assert.Throws<RemoteORBNotFoundException>(() => client.hello(0x30));
                client.CommunicationInterface.close();
                bridge.CommunicationInterface.close();
            }
        }

        [Fact]
        public void ClientSocketReconnectsAfterTheServerRestarts()
        {
            // Not in a using block, because the test disposes this server partway through.
            var server = new TestOrbServer(0x10, "First");
            var link = new OrbCommClientSocket(IPAddress.Loopback, server.Port);
            var client = new EmbeddedORBClient(link, 1) { Timeout = 2000, Retries = 2 };
            Assert.Equal("First", client.hello(0x10).a_osIdentification);

            server.Dispose();
            // With the server gone, the next call on the old connection fails.
            Assert.ThrowsAny<Exception>(() => client.hello(0x10));
            // The restarted server reuses the same port, so the client's fixed endpoint reaches it
            // again.
            using (var restarted = new TestOrbServer(0x10, "Second", port: server.Port))
            {
                TcpClient accepted = null;
                // The handler keeps the most recently accepted connection, so each iteration below
                // resets the newest one.
                restarted.Link.TcpConnectionServer.TcpConnectionEstablished += (s, e) => accepted = e.ConnectedClient;
                Assert.Equal("Second", client.hello(0x10).a_osIdentification);
                Assert.Equal(21.5f, ((TemperatureStub)client.locate(0x10, "Temperature", typeof(TemperatureStub))).AvgTemperature);

                // The server resets the connection while a receive is pending on it: the next
                // request goes out on a new connection and its reply arrives, without a retry.
                client.Retries = 0;
                for (int i = 0; i < 5; i++)
                {
                    // A linger time of zero makes Close reset the connection instead of closing it
                    // gracefully.
                    accepted.Client.LingerState = new LingerOption(true, 0);
                    accepted.Client.Close();
                    Assert.Equal("Second", client.hello(0x10).a_osIdentification);
                }
                link.close();
            }
        }

        [Fact]
        public void StubReceivesTheReplyToAResendThatNeededASecondAttempt()
        {
            using (var server = new TestOrbServer(0x10, "Device"))
            {
                // Locate is send 1 and receive 1; the read's reply (receive 2) is lost, and of the
                // resend only the second attempt (send 4) goes out, using up the last retry.
                Func<EmbeddedORBClient> connect = () => new EmbeddedORBClient(new LossyLink(ORB_CommunicationFactory.createTCP("127.0.0.1", server.Port), 2, 3), 1) { Timeout = 2000, Retries = 1 };
                // The plain stub shows that the read still returns its value after the faults.
                var client = connect();
                Assert.Equal(21.5f, ((TemperatureStub)client.locate(0x10, "Temperature", typeof(TemperatureStub))).AvgTemperature);
                client.CommunicationInterface.close();

                // A new client means a new LossyLink with its counters back at zero, so the same
                // faults recur.
                client = connect();
                var traceable = (TemperatureTraceableStub)client.locate(0x10, "Temperature", typeof(TemperatureTraceableStub));
                var trace = new TraceList();
                traceable.AttachStubTraceLogger(trace);
                Assert.Equal(21.5f, traceable.AvgTemperature);
                // The recovered read is logged as a single trace entry carrying exactly one
                // ORBCommException.
                Assert.IsType<ORBCommException>(Assert.Single(Assert.Single(trace).Exceptions));
                client.CommunicationInterface.close();
            }
        }

        [Fact]
        public void ServerHelloAndLocateReachAnotherOrb()
        {
            using (var device = new TestOrbServer(0x20, "Device"))
            {
                // An EmbeddedOrbServer with no objects of its own acts here as a client of the
                // device at 0x20.
                var orb = new EmbeddedOrbServer(ORB_CommunicationFactory.createTCP("127.0.0.1", device.Port), 0x10, "Caller", null, 100) { Timeout = 2000 };
                Assert.Equal("Device", orb.hello(0x20).a_osIdentification);
                var stub = (TemperatureStub)orb.locate(0x20, "Temperature", typeof(TemperatureStub));
                Assert.Equal(25f, stub.MaxTemperature);
                var traceable = (TemperatureTraceableStub)orb.locate(0x20, "Temperature", typeof(TemperatureTraceableStub));
                // The traceable stub returns the sensor count directly instead of through an out
                // parameter.
                Assert.Equal((byte)3, traceable.getNumberOfSensors());
                // Locating a name the device does not serve raises RemoteObjectNotFoundException.
                Assert.Throws<RemoteObjectNotFoundException>(() => orb.locate(0x20, "Missing", typeof(TemperatureStub)));
                orb.CommunicationInterface.close();
            }
        }
    }
}
