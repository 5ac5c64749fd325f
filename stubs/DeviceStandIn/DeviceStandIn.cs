// STAND-IN: not a real device. A plain stand-in for the embedded measuring device (a host with an
// embedded ORB server) that FlashLoader talks to. It serves the device's remote objects through this
// project's own server side (EmbeddedOrbServer) on 127.0.0.1:<port> over TCP and UDP, keeping every
// value in memory. Bootloader mode serves "FlashControl" and "Applications", application mode serves
// "Device" and "FlashControl".
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets;
using SOLLALIO.StdInterface.Applications;
using SOLLALIO.StdInterface.FlashControl;

namespace DeviceStandIn
{
    public class DeviceStandIn
    {
        public const uint Address = 1;

        private readonly string _name;
        private readonly string _prefix;
        private readonly List<Thread> _threads = new List<Thread>();
        private readonly List<ORB_Communication> _links = new List<ORB_Communication>();
        private volatile bool _running;

        /// <summary>With a location prefix the objects are served as "prefix::Name".</summary>
        public DeviceStandIn(string name, string password, string locationPrefix = "")
        {
            _name = name;
            _prefix = locationPrefix == "" ? "" : locationPrefix + "::";
            FlashControl = new FlashControlDevice(this, password);
            Applications = new ApplicationsDevice(this);
        }

        public FlashControlDevice FlashControl { get; private set; }
        public ApplicationsDevice Applications { get; private set; }

        /// <summary>True while the application runs, false in the bootloader.</summary>
        public bool ApplicationMode { get; set; }

        /// <summary>Code of the last reset the Device object received.</summary>
        public int? LastReset { get; set; }

        /// <summary>Identification the device answers a hello with in its present mode.</summary>
        public string Identification => ApplicationMode ? _name : "BootLoader " + _name;

        /// <summary>Serves TCP and UDP on 127.0.0.1:port until Stop.</summary>
        public void Start(int port)
        {
            _running = true;
            var endPoint = new IPEndPoint(IPAddress.Loopback, port);
            Serve(new ORBCommMultiSocket(new TcpConnectionServerAsync(endPoint, 8)));
            Serve(new UdpServerLink(endPoint));
        }

        public void Stop()
        {
            _running = false;
            foreach (var link in _links) link.close();
            foreach (var thread in _threads) thread.Join(2000);
        }

        private void Serve(ORB_Communication link)
        {
            var bootLoader = new EmbeddedOrbServer(link, Address, "BootLoader " + _name, new List<RemoteObjectItem>
            {
                new RemoteObjectItem(new FlashControlSkeleton(FlashControl), _prefix + "FlashControl"),
                new RemoteObjectItem(new ApplicationsSkeleton(Applications), _prefix + "Applications")
            }, 10);
            var application = new EmbeddedOrbServer(link, Address, _name, new List<RemoteObjectItem>
            {
                new RemoteObjectItem(new DeviceSkeleton(this), _prefix + "Device"),
                new RemoteObjectItem(new FlashControlSkeleton(FlashControl), _prefix + "FlashControl")
            }, 10);
            var thread = new Thread(() =>
            {
                while (_running)
                {
                    try { (ApplicationMode ? application : bootLoader).listen(); }
                    catch (Exception ex) { if (_running) Console.WriteLine("DeviceStandIn: " + ex.Message); }
                }
            }) { IsBackground = true };
            _links.Add(link);
            _threads.Add(thread);
            thread.Start();
        }

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("DeviceStandIn <port> [name] [password] [locationPrefix]");
                return 2;
            }
            var device = new DeviceStandIn(args.Length > 1 ? args[1] : "StandIn Device", args.Length > 2 ? args[2] : "password", args.Length > 3 ? args[3] : "");
            device.Start(int.Parse(args[0]));
            Console.WriteLine("Device stand-in serving 127.0.0.1:" + args[0] + " (TCP and UDP). Press Enter to stop.");
            Console.ReadLine();
            device.Stop();
            return 0;
        }
    }
}
