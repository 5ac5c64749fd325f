using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;

namespace FlashLoader.Tests
{
    /// <summary>
    /// An EmbeddedOrbServer at ORB address 1 on a free loopback port (ORBCommMultiSocket with
    /// TcpConnectionServerAsync, listen() looped on a background thread) and one EmbeddedORBClient
    /// (address 2) connected to it through ORB_CommunicationFactory.createTCP.
    /// </summary>
    internal sealed class StdInterfaceTestServer : IDisposable
    {
        public const uint ServerAddress = 1;
        private readonly ORBCommMultiSocket _serverComm;
        private readonly Thread _listener;
        private volatile bool _stop;
        public readonly EmbeddedORBClient Client;

        public StdInterfaceTestServer(params RemoteObjectItem[] objects)
        {
            int port = WindowUi.FreePort();
            _serverComm = new ORBCommMultiSocket(new TcpConnectionServerAsync(new IPEndPoint(IPAddress.Loopback, port), 2));
            var server = new EmbeddedOrbServer(_serverComm, ServerAddress, "StdInterfaceTest", objects.ToList(), 100) { Timeout = 100 };
            _listener = new Thread(() => { while (!_stop) server.listen(); }) { IsBackground = true };
            _listener.Start();
            Client = new EmbeddedORBClient(ORB_CommunicationFactory.createTCP("127.0.0.1", port), 2) { Timeout = 3000 };
        }

        public T Locate<T>(string name) where T : RemoteStub
        {
            return (T)Client.locate(ServerAddress, name, typeof(T));
        }

        public void Dispose()
        {
            _stop = true;
            _listener.Join(2000);
            Client.CommunicationInterface.close();
            _serverComm.close();
        }
    }

    /// <summary>
    /// In-memory implementation of an IEao interface: a property keeps what was written to it, a
    /// method records its arguments and hands back Values[name] as its return or out value; Throw,
    /// when set, is thrown by every member.
    /// </summary>
    internal sealed class EaoFake<T> : RealProxy where T : class
    {
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public readonly Dictionary<string, object[]> Args = new Dictionary<string, object[]>();
        public readonly List<string> Calls = new List<string>();
        public Exception Throw;

        public EaoFake() : base(typeof(T)) { }

        public T Object { get { return (T)GetTransparentProxy(); } }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            string name = method.Name.StartsWith("get_") || method.Name.StartsWith("set_") ? method.Name.Substring(4) : method.Name;
            Args[name] = call.InArgs;
            lock (Calls)
                Calls.Add(method.Name + "(" + string.Join(",", call.InArgs.Select(a => a is Array ? string.Join(" ", ((Array)a).Cast<object>()) : Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture))) + ")");
            if (Throw != null)
                return new ReturnMessage(Throw, call);
            if (method.Name.StartsWith("set_"))
            {
                Values[name] = call.InArgs[0];
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
            object value;
            Values.TryGetValue(name, out value);
            var args = call.Args.ToArray();
            var parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
                if (parameters[i].IsOut)
                    args[i] = value;
            object ret = method.ReturnType == typeof(void) ? null : value;
            return new ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
        }
    }

    /// <summary>
    /// The device side of an interface that has only client stubs: answers every function id of
    /// its type, keeps the id and the arguments read by ReadArgs, and writes Reply into the answer.
    /// </summary>
    internal sealed class WireSkeleton : RemoteSkeleton
    {
        public Func<EIOP_DataPacket, object[]> ReadArgs = p => new object[0];
        public Action<EIOP_DataPacket> Reply = p => { };
        public int FunctionId;
        public object[] Args;

        public WireSkeleton(uint typeId) : base(typeId) { }

        public override OrbStatus invoke(int functionId, EIOP_DataPacket inputBuffer, EIOP_DataPacket outputBuffer, out EaoStatus functionStatus)
        {
            FunctionId = functionId;
            Args = ReadArgs(inputBuffer);
            Reply(outputBuffer);
            functionStatus = EaoStatus.ErrEaoOk;
            return OrbStatus.ErrOrbOk;
        }
    }

    /// <summary>Collects the trace items handed to it.</summary>
    internal sealed class TraceList : List<StubTraceItem>, IStubTraceLogger { }
}
