using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.USB;
using Selrelix.SOLLALIO.GUI.CommChannels.Controller.SerialPort;
using Selrelix.SOLLALIO.GUI.ConnectionEstablisher.Controller;
using Selrelix.SOLLALIO.GUI.ConnectionEstablisher.Model;
using Selrelix.SOLLALIO.GUI.ConnectionEstablisher.View;
using Xunit;

namespace FlashLoader.Tests
{
    /// <summary>Changes the current directory, so it runs alone.</summary>
    [CollectionDefinition("ConnectionEstablisher", DisableParallelization = true)]
    public class ConnectionEstablisherCollection { }

    /// <summary>The library's connection dialog as a caller opens it: ConnectionEstablisherController over ConnectionEstablisherModel.</summary>
    [Collection("ConnectionEstablisher")]
    public class ConnectionEstablisherTests
    {
        /// <summary>The real model; remembers the setup string the controller hands it.</summary>
        private class RecordingModel : IConnectionEstablisherModel
        {
            /// <summary>
            /// The wrapper forwards the events, so the controller subscribes to the real model's
            /// events.
            /// </summary>
            private readonly ConnectionEstablisherModel _model = new ConnectionEstablisherModel();
            public string[] SetupString;
            public event EventHandler ConnectionEstablished { add { _model.ConnectionEstablished += value; } remove { _model.ConnectionEstablished -= value; } }
            public event EventHandler ConnectionFailed { add { _model.ConnectionFailed += value; } remove { _model.ConnectionFailed -= value; } }
            public event EventHandler ConnectionClosed { add { _model.ConnectionClosed += value; } remove { _model.ConnectionClosed -= value; } }
            public string ConnectionInfo { get { return _model.ConnectionInfo; } }
            public ORB_Communication ConnectedOrbCommObj { get { return _model.ConnectedOrbCommObj; } }
            /// <summary>
            /// The setup string is recorded before connecting, so it is kept even when Connect
            /// throws.
            /// </summary>
            public void Connect(string[] commandLineString) { SetupString = commandLineString; _model.Connect(commandLineString); }
            public void Disconnect() { _model.Disconnect(); }
        }

        /// <summary>Opens the dialog from another folder than the program's, as a caller may, and runs the steps on one UI thread.</summary>
        private static void WithDialog(IConnectionEstablisherModel model, Action<IConnectionEstablisherController, ConnectionEstablisherView> steps)
        {
            Exception failure = null;
            // An exception left on this thread would not fail the test, so it is stored and
            // rethrown after Join.
            var thread = new Thread(() =>
            {
                string folder = Environment.CurrentDirectory;
                ConnectionEstablisherView view = null;
                try
                {
                    // The dialog is opened with the temp folder as current directory, so nothing
                    // may depend on the current folder.
                    Environment.CurrentDirectory = Path.GetTempPath();
                    var controller = new ConnectionEstablisherController(model);
                    // The controller opens the view itself. The newest open
                    // ConnectionEstablisherView is taken as its dialog.
                    view = Application.OpenForms.OfType<ConnectionEstablisherView>().Last();
                    steps(controller, view);
                }
                catch (Exception e) { failure = e; }
                finally
                {
                    // The directory is restored in finally, so a failing step does not leave later
                    // tests in the temp folder.
                    Environment.CurrentDirectory = folder;
                    if (view != null) view.Close();
                }
            });
            // WinForms controls need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A hanging dialog fails the test after 20 s instead of blocking the run.
            Assert.True(thread.Join(20000), "dialog did not finish");
            if (failure != null) throw new Exception("dialog step failed", failure);
        }

        private static T Find<T>(Control view, string name) where T : Control
        {
            // Single throws when no control, or more than one, has this name, so a renamed control
            // fails the test.
            return (T)view.Controls.Find(name, true).Single();
        }

        private static string Status(Control view)
        {
            // The second item of the strip holds the status text.
            return Find<StatusStrip>(view, "statusStrip1").Items[1].Text;
        }

        private static void ChooseChannel(Control view, string name)
        {
            var channels = Find<ComboBox>(view, "gui_CB_ConnectionChannel");
            // IndexOf gives -1 for a missing name, which clears the selection rather than
            // throwing.
            channels.SelectedIndex = channels.Items.IndexOf(name);
        }

        private static void ChooseTcp(Control view, string port, bool udp)
        {
            ChooseChannel(view, "TCP/IP");
            Find<CheckBox>(view, "guiCB_UDP").Checked = udp;
            Find<TextBox>(view, "guiTB_IP_Address").Text = "127.0.0.1";
            Find<TextBox>(view, "guiTB_Port").Text = port;
            Find<Button>(view, "gui_BT_Connect").PerformClick();
        }

        [Fact]
        public void TcpChannelConnectsAndADeadPortFails()
        {
            // This listener stays open for the whole test, so the first TCP connect has a peer.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            string port = ((IPEndPoint)server.LocalEndpoint).Port.ToString();
            try
            {
                WithDialog(new ConnectionEstablisherModel(), (controller, view) =>
                {
                    // Order is ignored; only the set of channel names is checked.
                    Assert.Equal(new[] { "TCP/IP", "Serial Port", "USB" }.OrderBy(n => n),
                        Find<ComboBox>(view, "gui_CB_ConnectionChannel").Items.Cast<string>().OrderBy(n => n));

                    ChooseTcp(view, port, udp: false);
                    Assert.Equal("127.0.0.1[" + port + "]", Status(view));
                    // The accept proves the dialog reached this very listener.
                    Assert.True(server.AcceptTcpClientAsync().Wait(5000), "the server saw no connection");
                    Assert.True(controller.CommunicationInterface.isOpen());

                    // Connecting to a port with no listener must show the failure and clear
                    // CommunicationInterface.
                    ChooseTcp(view, WindowUi.FreePort().ToString(), udp: false);
                    Assert.Equal("connection failed", Status(view));
                    Assert.Null(controller.CommunicationInterface);

                    // UDP needs no listener to connect. The status then gains " - UDP".
                    ChooseTcp(view, port, udp: true);
                    Assert.Equal("127.0.0.1[" + port + "] - UDP", Status(view));
                    controller.CommunicationInterface.close();
                });
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void SerialAndUsbSetupStringsReachTheirFactories()
        {
            // Indices saved when the machine had more ports and rates than today.
            var settings = typeof(SerialPortUiController).Assembly.GetTypes()
                .Where(t => t.Name == "SerialPortUiControllerSettings" || t.Name == "UsbUiControllerSettings")
                .Select(t => t.GetProperty("Default").GetValue(null)).ToList();
            Assert.Equal(2, settings.Count);
            foreach (var saved in settings)
                foreach (var index in new[] { "SelectedPortNameIndex", "SelectedBautrateIndex" })
                    saved.GetType().GetProperty(index).SetValue(saved, 99);

            var model = new RecordingModel();
            WithDialog(model, (controller, view) =>
            {
                ChooseChannel(view, "Serial Port");
                var ports = Find<ComboBox>(view, "guiCB_SerialSelectPort");
                var rates = Find<ComboBox>(view, "guiCB_SerialSelectBaudrate");
                Assert.Equal(0, rates.SelectedIndex);
                // Index 3 of the baud rate list 1200, 2400, 4800, 9600, ... is 9600.
                rates.SelectedIndex = 3;
                Find<Button>(view, "gui_BT_Connect").PerformClick();
                Assert.Equal("connection failed", Status(view));
                // With no ports, nothing is selected, so the expected port name is empty.
                string port = ports.Items.Count == 0 ? "" : ports.SelectedItem.ToString();
                Assert.Equal(new[] { "", "-serial", port, "9600" }, model.SetupString);
                // The serial factory took it (the half duplex one would add " - HalfDuplex") and opened the port.
                string info = "";
                // Opening the port throws, but the factory has already filled info.
                Assert.ThrowsAny<Exception>(() => new CmdLineOrbCommFactory().ParseAndCreateOrbComm(model.SetupString, ref info));
                Assert.Equal(port + "[9600]", info);

                ChooseChannel(view, "USB");
                var devices = Find<ComboBox>(view, "guiCB_UsbSelectDevice");
                Assert.Equal(0, Find<ComboBox>(view, "guiCB_UsbSelectBaudrate").SelectedIndex);
                // The view numbers the devices of the list the "-usb" factory indexes.
                var listed = SerialPortUSB.listAvailableDevices().Select(d => d.ToString()).ToArray();
                Assert.Equal(listed, devices.Items.Cast<string>());
                Find<Button>(view, "gui_BT_Connect").PerformClick();
                // The USB setup string holds the device index and the rate at index 0, which is
                // 1200.
                Assert.Equal(new[] { "", "-usb", devices.SelectedIndex.ToString(), "1200" }, model.SetupString);
                // Without any devices the connect must fail. Otherwise the status is left
                // unchecked.
                if (listed.Length == 0)
                    Assert.Equal("connection failed", Status(view));
            });
        }
    }
}
