using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FlashLoader_PRJ.View;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.USB;
using Selrelix.SOLLALIO.GUI.ConnectionWindow;
using SOLLALIO.StdInterface.FlashControl;
using Xunit;
using Stand = DeviceStandIn.DeviceStandIn;

namespace FlashLoader.Tests
{
    /// <summary>
    /// FlashLoader's main window as the program opens it, connected over the ConnectionWindow's
    /// TCP/IP tab to a stand-in device on a free loopback port.
    /// </summary>
    internal class MainWindow
    {
        /// <summary>
        /// Built together with the MainWindow, which With creates inside WindowUi.Run.
        /// </summary>
        public readonly FlashLoaderMain Form = new FlashLoaderMain();
        public readonly Stand Device;
        public readonly int Port;

        private MainWindow(Stand device, int port)
        {
            Device = device;
            Port = port;
        }

        public static void With(Action<MainWindow> steps, bool udp = false, string prefix = "", bool applicationMode = false)
        {
            var device = new Stand("Test Device", "secret", prefix) { ApplicationMode = applicationMode };
            int port = WindowUi.FreePort();
            device.Start(port);
            try
            {
                WindowUi.Run(() =>
                {
                    var window = new MainWindow(device, port);
                    // The test host's own arguments reach Load, so the dialog is opened by a click.
                    window.Form.Show();
                    // The answer is registered before the click that opens the dialog.
                    window.AnswerConnectionWindow(port, udp);
                    window.Click("guiTSB_OpenConnection");
                    steps(window);
                    window.Form.Close();
                });
            }
            finally { device.Stop(); }
        }

        /// <summary>Chooses the TCP/IP tab of the connection dialog once it shows and connects.</summary>
        public void AnswerConnectionWindow(int port, bool udp, Action<ConnectionWindow> before = null)
        {
            WindowUi.OnDialog<ConnectionWindow>(dialog =>
            {
                // Runs before the tab is chosen, so a caller can prepare or inspect the dialog
                // first.
                before?.Invoke(dialog);
                var tabs = WindowUi.Get<TabControl>(dialog, "guiTC_ConnectionModes");
                tabs.SelectedTab = WindowUi.Get<TabPage>(dialog, "guiTP_TCP_IP");
                WindowUi.Get<TextBox>(dialog, "guiTB_IP_Address").Text = "127.0.0.1";
                WindowUi.Get<TextBox>(dialog, "guiTB_Port").Text = port.ToString();
                WindowUi.Get<CheckBox>(dialog, "guiCB_UDP").Checked = udp;
                WindowUi.Get<Button>(dialog, "guiB_ConnectTCP").PerformClick();
            });
        }

        public T Get<T>(string name) => WindowUi.Get<T>(Form, name);

        /// <summary>Clicks a toolbar item or a button of the window.</summary>
        public void Click(string name)
        {
            // Items are read from the form's private fields by name.
            var item = Form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
            // Checked first, so a click on an item the window does not offer fails with the item's
            // name.
            Assert.True(item is ToolStripItem ? ((ToolStripItem)item).Enabled : ((Control)item).Visible && ((Control)item).Enabled, name + " is not offered");
            // Any control that is not a ToolStripItem must be a Button.
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick(); else ((Button)item).PerformClick();
        }

        /// <summary>Clicks and waits until the job ended and the toolbar is back.</summary>
        public void Run(string name, int timeoutMs = 20000)
        {
            // A job that fails at once may already be over when Click returns: only its end is awaited.
            Click(name);
            // The timeout message gets the window's messages, which tell why the job did not end.
            try { WindowUi.WaitFor(() => Toolbar.Enabled, name + " to end", timeoutMs); }
            catch (TimeoutException e) { throw new TimeoutException(e.Message + "; messages: " + string.Join(" | ", Messages)); }
        }

        /// <summary>
        /// The toolbar is disabled while a job runs; its return marks the job's end.
        /// </summary>
        public Control Toolbar => Get<ToolStripContainer>("guiTSC_MainContainer").TopToolStripPanel;

        /// <summary>The message list, newest first.</summary>
        public List<string> Messages => Get<ListBox>("guiLB_Messages").Items.Cast<string>().ToList();

        public string Mode => Get<ToolStripStatusLabel>("guiTSL_Mode").Text;
        public string DeviceInfo => Get<ToolStripStatusLabel>("guiTSL_DeviceInfo").Text;
        public string ConnectionInfo => Get<ToolStripStatusLabel>("guiTSL_ConnectionInfo").Text;
        public string Label(string name) => Get<Label>(name).Text;
        public void Type(string box, string text) => Get<ToolStripTextBox>(box).Text = text;

        public void Detect(string mode)
        {
            Run("guiTSB_DetectDevice");
            // The failure shows the mode seen and the messages, which tell why detection found
            // another target.
            Assert.True("TARGET : " + mode == Mode, Mode + "; messages: " + string.Join(" | ", Messages));
        }
    }

    [Collection("Windows")]
    public class MainWindowTests
    {
        [Fact]
        public void StartedWithoutArgumentsTheProgramOpensItsWindow()
        {
            // Starts the built program under Mono with no arguments, from the test's output
            // folder.
            var start = new ProcessStartInfo("mono", "FlashLoader.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardError = true
            };
            using (var process = Process.Start(start))
            {
                // Without a window it would end at once with an unhandled exception.
                if (process.WaitForExit(4000)) Assert.Fail("FlashLoader ended: " + process.StandardError.ReadToEnd());
                // Killed and then awaited, so no process outlives the test.
                process.Kill();
                process.WaitForExit();
            }
        }

        [Fact]
        public void WindowHoldsItsArtAndOpensAConnectionOverTcpAndUdp()
        {
            MainWindow.With(w =>
            {
                var images = w.Get<ImageList>("guiIL_MainformImages").Images;
                Assert.Equal(new[] { "Connection.ico", "noConnection.ico", "ConnectionOK.ico", "ConnectionWarning.ico", "ConnectionError.ico" }, images.Keys.Cast<string>());
                Assert.NotNull(w.Form.Icon);
                Assert.NotNull(w.Get<Button>("guiB_Cancel").Image);

                Assert.Equal("Connection opened!", w.Messages[0]);
                Assert.Equal("127.0.0.1[" + w.Port + "]", w.ConnectionInfo);
                Assert.Equal("TARGET : Unknown", w.Mode);
                Assert.True(w.Get<ToolStripButton>("guiTSB_DetectDevice").Enabled);
                w.Detect("BootLoader");

                w.AnswerConnectionWindow(w.Port, udp: true);
                w.Click("guiTSB_OpenConnection");
                // A second connect while one is open replaces the link and drops the detected
                // target.
                Assert.Equal("Connection changed! Please detect new target", w.Messages[0]);
                Assert.Equal("127.0.0.1[" + w.Port + "] - UDP", w.ConnectionInfo);
                Assert.Equal("TARGET : Unknown", w.Mode);
                w.Detect("BootLoader");
                // The address box is untouched, and the device answers at 0x1.
                Assert.Equal("Device detected: BootLoader Test Device [0x1]", w.Messages.First(m => m.StartsWith("Device detected")));
            });
        }

        [Fact]
        public void AFailedReconnectLeavesNoLinkBehind()
        {
            MainWindow.With(w =>
            {
                // Nothing listens on this port, so the connect fails with an error box.
                int deadPort = WindowUi.FreePort();
                WindowUi.OnDialog<Form>(box =>
                {
                    Assert.Contains(WindowUi.All(box), c => c.Text.Length > 0);
                    WindowUi.Press(box, "OK");
                    // The connection dialog stays open after the error; the user closes it.
                    Application.OpenForms.OfType<ConnectionWindow>().Single().Close();
                }, "MessageBoxForm");
                w.AnswerConnectionWindow(deadPort, udp: false);
                w.Click("guiTSB_OpenConnection");

                // After the failed connect the old link is closed too, so detection and the
                // address box are disabled.
                Assert.Equal("Connection closed", w.ConnectionInfo);
                Assert.False(w.Get<ToolStripButton>("guiTSB_DetectDevice").Enabled);
                Assert.False(w.Get<ToolStripTextBox>("guiTSTB_Address").Enabled);
            });
        }

        [Fact]
        public void ConnectionWindowListsThePortsAndKeepsItsSelectionsAndSettings()
        {
            // Reset first and last, so stored settings neither affect this test nor outlive it.
            ConnectionWindowSettings.Default.Reset();
            WindowUi.Run(() =>
            {
                var window = new ConnectionWindow();
                string[] ports = System.IO.Ports.SerialPort.GetPortNames();
                // The same window instance is shown twice.
                for (int open = 0; open < 2; open++)
                {
                    WindowUi.OnDialog<ConnectionWindow>(d =>
                    {
                        var port = WindowUi.Get<ComboBox>(d, "guiCB_SerialSelectPort");
                        var parity = WindowUi.Get<ComboBox>(d, "guiCB_SerialSelectParity");
                        Assert.Equal(ports, port.Items.Cast<string>());
                        // Connect is offered only when there is a port to connect to.
                        Assert.Equal(ports.Length > 0, WindowUi.Get<Button>(d, "guiB_SerialConnect").Enabled);
                        Assert.Equal(new[] { "None", "Odd", "Even" }, parity.Items.Cast<string>());
                        var devices = WindowUi.Get<ComboBox>(d, "guiCB_UsbSelectDevice");
                        Assert.Equal(SerialPortUSB.listAvailableDevices().Select(i => i.ToString()), devices.Items.Cast<string>());
                        Assert.Contains(WindowUi.Get<TabPage>(d, "guiTP_USB"), WindowUi.Get<TabControl>(d, "guiTC_ConnectionModes").TabPages.Cast<TabPage>());
                        Assert.Equal(devices.Items.Count > 0, WindowUi.Get<Button>(d, "guiB_UsbConnect").Enabled);
                        // The first port is preselected when there is one.
                        Assert.Equal(ports.Length > 0 ? 0 : -1, port.SelectedIndex);
                        // Opened a second time, the window still shows the parity chosen the first time.
                        Assert.Equal(open == 0 ? 0 : 2, parity.SelectedIndex);
                        parity.SelectedIndex = 2;
                        WindowUi.Get<TabControl>(d, "guiTC_ConnectionModes").SelectedTab = WindowUi.Get<TabPage>(d, "guiTP_TCP_IP");
                        WindowUi.Get<TextBox>(d, "guiTB_Port").Text = "4711";
                        d.Close();
                    });
                    window.ShowDialog();
                }
            });
            // Saved and read back: the values never touched keep their defaults, not empty text.
            ConnectionWindowSettings.Default.Reload();
            // Never touched, so it keeps its default.
            Assert.Equal("127.0.0.1", ConnectionWindowSettings.Default.IP_Address);
            Assert.Equal("4711", ConnectionWindowSettings.Default.Port);
            Assert.Equal("115200", ConnectionWindowSettings.Default.USB_BaudrateText);
            Assert.Equal(2, ConnectionWindowSettings.Default.SerialParityIndex);
            ConnectionWindowSettings.Default.Reset();
        }

        [Fact]
        public void CommSettingsDropDownTakesATimeoutAndRefusesZeroAndText()
        {
            MainWindow.With(w =>
            {
                var menu = w.Get<ToolStripSplitButton>("guiTSSB_SettingsMenu");
                var timeout = w.Get<ToolStripTextBox>("guiTSTB_Timeout");
                // The drop-down opens from the button part; its values apply when it hides.
                menu.PerformButtonClick();
                WindowUi.WaitFor(() => menu.DropDown.Visible, "the drop-down");
                Assert.Equal("500", timeout.Text);
                // The TCP link has neither sync characters nor a latency time.
                Assert.Equal("N/A", w.Get<ToolStripTextBox>("guiTSTB_CommSync").Text);
                Assert.False(w.Get<ToolStripTextBox>("guiTSTB_CommLatency").Enabled);
                foreach (var refused in new[] { "0", "abc" })
                {
                    timeout.Text = refused;
                    menu.HideDropDown();
                    // A refused value puts the timeout in use back into the box.
                    Assert.StartsWith("Error setting ORB timeout: ", w.Messages[0]);
                    Assert.Equal("500", timeout.Text);
                    // Reopened for the next value.
                    menu.ShowDropDown();
                }
                Assert.Contains("Error setting ORB timeout: Timeout must be greater 0", w.Messages);
                timeout.Text = "1500";
                menu.HideDropDown();
                Assert.Equal("1500", timeout.Text);
                // The private ORB client shows the new timeout is in use.
                Assert.Equal(1500, WindowUi.Get<Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient>(w.Form, "a_oORB").Timeout);
                w.Detect("BootLoader");
            });
        }

        [Fact]
        public void DefaultTimeValuesFileIsReadAndAppliedToTheConnection()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "timevalues.btml");
            // The shipped file is kept and written back in finally, since the test overwrites and
            // then deletes it.
            string shipped = File.ReadAllText(file);
            try
            {
                // Only the timeout is checked: 700 must reach both the box and the ORB client.
                File.WriteAllText(file, "<timevalues><timeout>700</timeout><commsync>0</commsync><commlatency>10</commlatency></timevalues>");
                MainWindow.With(w =>
                {
                    Assert.Equal("700", w.Get<ToolStripTextBox>("guiTSTB_Timeout").Text);
                    Assert.Equal(700, WindowUi.Get<Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient>(w.Form, "a_oORB").Timeout);
                });
                // Without the file the window reports the failure.
                File.Delete(file);
                MainWindow.With(w =>
                {
                    Assert.Contains("Loading default config values failed", w.Messages);
                    // The box still holds the timeout in use, so detection works.
                    w.Detect("BootLoader");
                });
            }
            finally { File.WriteAllText(file, shipped); }
        }

        [Fact]
        public void AddressAndPrefixBoxesChooseTheTarget()
        {
            MainWindow.With(w =>
            {
                // Mono sizes a toolbar text box to its text: the empty prefix box keeps a width a
                // user can click into, and the toolbar still shows its last button.
                Assert.Equal(40, w.Get<ToolStripTextBox>("guiTSTB_LocationPrefix").Width);
                Assert.Equal(ToolStripItemPlacement.Main, w.Get<ToolStripButton>("guiTSB_DeviceId").Placement);
                Assert.True(w.Get<ToolStripButton>("guiTSB_DeviceId").Bounds.X > 200);
                // The stand-in serves "Lab::FlashControl": without the prefix nothing is found.
                w.Detect("Unknown");
                // Prefix and address are both set before detecting.
                w.Type("guiTSTB_LocationPrefix", "Lab");
                w.Type("guiTSTB_Address", "0x1");
                w.Detect("BootLoader");
                w.Type("guiTSTB_LocationPrefix", "Lab2");
                // A prefix change drops the detected target.
                Assert.Equal("Location Prefix changed! Please detect new target", w.Messages[0]);
                Assert.Equal("TARGET : Unknown", w.Mode);
                w.Type("guiTSTB_LocationPrefix", "Lab");
                w.Detect("BootLoader");
                // An address change also clears the device info.
                w.Type("guiTSTB_Address", "0x2");
                Assert.Equal("Address changed! Please detect new target", w.Messages[0]);
                Assert.Equal("", w.DeviceInfo);
            }, prefix: "Lab");
        }

        [Fact]
        public void DetectDeviceForceBootLoaderAndCancel()
        {
            MainWindow.With(w =>
            {
                w.Detect("Application");
                Assert.Equal("Test Device [0x1]", w.DeviceInfo);
                Assert.True(w.Get<Panel>("guiP_SystemMode").Visible);

                // Forcing flash puts the device into the boot loader, with a warning and no
                // application info.
                w.Run("guiTSB_ForceFlash");
                Assert.False(w.Device.ApplicationMode);
                Assert.Equal("TARGET : BootLoader", w.Mode);
                Assert.Equal("BootLoader Test Device [0x1]", w.DeviceInfo);
                Assert.Contains(w.Messages, m => m.StartsWith("Warning: "));
                Assert.Equal("No Application Info", w.Label("guiL_ApplicationInformation"));

                // No device answers at address 2: detection goes on until Cancel.
                w.Type("guiTSTB_Address", "0x2");
                w.Click("guiTSB_DetectDevice");
                // After 1.5 s the toolbar is still disabled: detection is still running.
                WindowUi.Pump(1500);
                Assert.False(w.Toolbar.Enabled);
                // Cancel can be clicked while the job runs.
                w.Click("guiB_Cancel");
                WindowUi.WaitFor(() => w.Toolbar.Enabled, "the cancelled detection to end");
                Assert.Equal("Detection failed: Canceled", w.Messages[0]);
                Assert.Equal("TARGET : Unknown", w.Mode);
            }, applicationMode: true);
        }
    }
}
