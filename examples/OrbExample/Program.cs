using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets;
using Selrelix.SOLLALIO.OrbConnector;
using SOLLALIO.StdInterface.Temperature;

namespace OrbExample
{
    /// <summary>The served object: a thermometer with three sensors.</summary>
    internal class Thermometer : IEaoTemperature
    {
        /// <summary>
        /// These are fixed readings. Min is 19.5, max is 22.5, and the average is (21.0 + 22.5 +
        /// 19.5) / 3 = 21.0.
        /// </summary>
        private readonly float[] _sensors = { 21.0f, 22.5f, 19.5f };
        public float TimeConst { get; set; } = 1.0f;
        public float AvgTemperature { get { return (_sensors[0] + _sensors[1] + _sensors[2]) / 3; } }
        public float MinTemperature { get { return Math.Min(_sensors[0], Math.Min(_sensors[1], _sensors[2])); } }
        public float MaxTemperature { get { return Math.Max(_sensors[0], Math.Max(_sensors[1], _sensors[2])); } }
        public void resetExtremes() { }
        public void getNumberOfSensors(out byte returnUByte) { returnUByte = (byte)_sensors.Length; }
        public void getTemperature(out float returnFloat, byte sensorNumber)
        {
            // Valid sensor numbers are 0 to 2. The client asks for number 3 on purpose to show
            // this error coming back.
            if (sensorNumber >= _sensors.Length) throw new EaoExecException(EaoStatus.EAO_EXEC_INVALID_PARAMETER);
            returnFloat = _sensors[sensorNumber];
        }
    }

    /// <summary>
    /// Starts an EmbeddedOrbServer serving a Temperature skeleton on a loopback TCP port, connects
    /// to it with OrbConnector, calls the stub and prints the results.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// connectOrb below is given the same server address and the same name "OrbExample" that
        /// the server is started with.
        /// </summary>
        private const uint ServerAddress = 0x10, ClientAddress = 0x01;

        private static int Main(string[] args)
        {
            // Server side: a multi-client TCP link on a free port (or the one given) and the skeleton.
            int port = args.Length > 0 ? int.Parse(args[0]) : FreePort();
            var link = new ORBCommMultiSocket(new TcpConnectionServerAsync(new IPEndPoint(IPAddress.Loopback, port), 4));
            var server = new EmbeddedOrbServer(link, ServerAddress, "OrbExample",
                new List<RemoteObjectItem> { new RemoteObjectItem(new TemperatureSkeleton(new Thermometer()), "Temperature") }, 100);
            bool running = true;
            // listen is called again until running is cleared. The thread is a background thread,
            // so a listen that outlives the one-second Join cannot keep the process alive.
            var listener = new Thread(() => { while (running) server.listen(); }) { IsBackground = true };
            listener.Start();

            // Client side: connect, check the identification, locate the stub, call it.
            var connector = new OrbConnector(ORB_CommunicationFactory.createTCP("127.0.0.1", port), ClientAddress) { Timeout = 2000 };
            try
            {
                var stubs = connector.connectOrb(ServerAddress, "OrbExample",
                    new Dictionary<string, Type> { { "Temperature", typeof(TemperatureStub) } });
                var temperature = (TemperatureStub)stubs["Temperature"];
                Console.WriteLine("Connected to '{0}' at 0x{1:X2} on 127.0.0.1:{2}",
                    connector.OrbInformation.a_osIdentification, connector.OrbInformation.a_uiAddress, port);
                byte sensors = temperature.getNumberOfSensors();
                Console.WriteLine("Sensors: {0}", sensors);
                // A byte counter is enough, because the server reports the count as a byte.
                for (byte i = 0; i < sensors; i++)
                    Console.WriteLine("Sensor {0}: {1} deg C", i, temperature.getTemperature(i));
                Console.WriteLine("Average: {0:0.00} deg C, min {1} deg C, max {2} deg C",
                    temperature.AvgTemperature, temperature.MinTemperature, temperature.MaxTemperature);
                temperature.TimeConst = 2.5f;
                Console.WriteLine("Time constant set to {0}", temperature.TimeConst);
                try
                {
                    // The server throws EAO_EXEC_INVALID_PARAMETER here, and the client sees it as
                    // EIOP_ExecException.
                    temperature.getTemperature(sensors);
                }
                catch (EIOP_ExecException e)
                {
                    Console.WriteLine("Sensor {0}: {1}", sensors, e.Message);
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error: " + e.Message);
                return 1;
            }
            finally
            {
                // The client disconnects first. Clearing running takes effect only after the
                // current listen returns, and the link is closed last.
                connector.disconnectOrb();
                running = false;
                listener.Join(1000);
                link.close();
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the OS pick a free loopback port. It is read back and released for the
            // server.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
