using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selrelix.DormeNexGuiFSiMX6WEC2013.GUI.Server.TcpCommunicationSummary;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORBService;
using Xunit;

namespace FlashLoader.Tests
{
    public class TcpCommunicationSummaryTests
    {
        /// <summary>The service as the window's caller provides it: runs the server's listen loop.</summary>
        private sealed class TestService : IEmbeddedOrbService
        {
            private readonly TestOrbServer _server;
            public DateTime? StartedAt;
            public TestService(TestOrbServer server) { _server = server; }
            public event EventHandler<ServiceStateChangedEventArgs> ServiceStateChanged;
            /// <summary>
            /// Active means started; Stop clears StartedAt again.
            /// </summary>
            public bool IsActive() { return StartedAt != null; }
            public TimeSpan UpTime { get { return StartedAt == null ? TimeSpan.Zero : DateTime.Now - StartedAt.Value; } }
            /// <summary>
            /// StartedAt is set only after the server has started. The event lets the window pick
            /// up the new state.
            /// </summary>
            public void Start() { _server.Start(); StartedAt = DateTime.Now; Raise(ServiceStateChangeReasonType.ServiceStarted); }
            public void Stop() { _server.Stop(); StartedAt = null; Raise(ServiceStateChangeReasonType.ServiceStopped); }
            private void Raise(ServiceStateChangeReasonType reason)
            {
                if (ServiceStateChanged != null) ServiceStateChanged(this, new ServiceStateChangedEventArgs(reason));
            }
        }

        /// <summary>
        /// Searches nested controls too. Indexing [0] throws if no control has that name.
        /// </summary>
        private static string Text(Form form, string name) { return form.Controls.Find(name, true)[0].Text; }
        /// <summary>Runs one of the window's event handlers as its button, timer or closing would.</summary>
        private static void Handle(Form form, string handler, EventArgs e = null)
        {
            // The handlers are private instance methods, so they are called through reflection
            // with the form as sender.
            typeof(TcpCommunicationSummary).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        [Fact]
        public void StatusWindowShowsAndControlsServerListenerConnectionsAndPendingRequests()
        {
            using (var server = new TestOrbServer(0x10, "Summary", maxConnections: 2, loop: false))
            {
                var service = new TestService(server);
                var form = new TcpCommunicationSummary(service, server.Link);
                Assert.Equal("stopped", Text(form, "gui_LB_SollalioServerStateValue"));
                Assert.Equal("Max. Connections: 2", Text(form, "gui_LB_MaxConnections"));
                Assert.Equal("Listener is listening: True", Text(form, "gui_LB_ListenerIsListening"));

                // A client connects and asks while the server is stopped: one pending request.
                var client = new EmbeddedORBClient(ORB_CommunicationFactory.createTCP("127.0.0.1", server.Port), 1) { Timeout = 5000 };
                // The connection is accepted on another thread, so the label is polled instead of
                // read once.
                Assert.True(TestOrbServer.WaitFor(() => Text(form, "gui_LB_Nbr_Connections") == "1"));
                var connections = (ListBox)form.Controls.Find("gui_LBX_TcpConnections", true)[0];
                Assert.Contains("Client IPAddress = 127.0.0.1:", (string)connections.Items[0]);
                string reply = null;
                // hello blocks until answered. With the server stopped, it stays pending, so it
                // runs on its own thread.
                var asker = new Thread(() => reply = client.hello(0x10).a_osIdentification);
                asker.Start();
                Assert.True(TestOrbServer.WaitFor(() => server.Link.PendingRequests == 1));
                // The labels are refreshed only on a timer tick, which is fired here by hand.
                Handle(form, "a_oUpdateTimer_Tick");
                Assert.Equal("1", Text(form, "gui_LB_ActualPendingPacketsValue"));
                Assert.Equal("1", Text(form, "gui_LB_MaxPendingPackets"));

                // Starting the server answers it; the up time counts from the service's start.
                Handle(form, "gui_BT_StartOrbServer_Click");
                Assert.Equal("running", Text(form, "gui_LB_SollalioServerStateValue"));
                // The 3000 ms wait is shorter than the client's 5000 ms timeout, so the thread
                // ends with a reply and not a timeout.
                Assert.True(asker.Join(3000));
                Assert.Equal("Summary", reply);
                // Backdates the start by 1 day, 2 hours, 3 minutes and 4 seconds. Seconds grow
                // with elapsed time, so only the prefix is checked.
                service.StartedAt = DateTime.Now - new TimeSpan(1, 2, 3, 4);
                Handle(form, "a_oUpdateTimer_Tick");
                Assert.Equal("0", Text(form, "gui_LB_ActualPendingPacketsValue"));
                Assert.StartsWith("Days: 1 Hours: 2 Minutes: 3 Seconds: ", Text(form, "gui_LB_Uptime"));

                Handle(form, "gui_BT_StopTcpListener_Click");
                Assert.Equal("Listener is listening: False", Text(form, "gui_LB_ListenerIsListening"));
                Handle(form, "gui_BT_StartTcpListener_Click");
                Assert.Equal("Listener is listening: True", Text(form, "gui_LB_ListenerIsListening"));

                client.CommunicationInterface.close();
                // Both the count and the list must empty, since they may update at different
                // times.
                Assert.True(TestOrbServer.WaitFor(() => Text(form, "gui_LB_Nbr_Connections") == "0" && connections.Items.Count == 0));
                Handle(form, "gui_BT_StopOrbServer_Click");
                Assert.Equal("stopped", Text(form, "gui_LB_SollalioServerStateValue"));

                // Closing the window closes the link and stops the service.
                Handle(form, "gui_BT_StartOrbServer_Click");
                Handle(form, "TcpCommunicationSummary_Closing", new System.ComponentModel.CancelEventArgs());
                form.Dispose();
                Assert.False(service.IsActive());
                Assert.False(server.Link.TcpConnectionServer.IsListening);
            }
        }
    }
}
