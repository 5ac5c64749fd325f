using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FlashLoader_PRJ.View;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.USB;
using Selrelix.SOLLALIO.GUI.ConnectionWindow;
using SOLLALIO.StdInterface.FlashControl;
using Xunit;

namespace FlashLoader.Tests
{
    /// <summary>The flash jobs and dialogs of the main window against the stand-in device.</summary>
    [Collection("Windows")]
    public class MainWindowJobTests
    {
        /// <summary>
        /// Calls a protected On... handler by reflection; the parameter type comes from the runtime
        /// type of args, so KeyPressEventArgs finds OnKeyPress.
        /// </summary>
        private static void Raise(Control control, string onEvent, EventArgs args)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
        }

        /// <summary>Answers the program's confirmation box with OK once it shows.</summary>
        private static void ConfirmNextMessageBox() => WindowUi.OnDialog<Form>(box => WindowUi.Press(box, "OK"), "MessageBoxForm");

        /// <summary>
        /// Chooses a file in the open-file dialog once it shows: first its folder, as a user does,
        /// since Mono's dialog refuses any file while it shows a remembered folder that is gone.
        /// </summary>
        private static void ChooseFile(string path)
        {
            WindowUi.OnDialog<Form>(dialog =>
            {
                // The file-name box is the plain ComboBox in DropDown style; the exact type check
                // skips combo boxes derived from ComboBox.
                var name = WindowUi.All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                foreach (var step in new[] { Path.GetDirectoryName(path), path })
                {
                    name.Text = step;
                    WindowUi.Press(dialog, "Open");
                }
            }, "DialogForm");
        }

        [Fact]
        public void EraseApplication()
        {
            MainWindow.With(w =>
            {
                w.Device.FlashControl.ApplicationInfo = new sApplicationInfo("Old App", "1.0", "7", 0x4C);
                w.Detect("BootLoader");
                Assert.Equal("Old App [1.0, 7]", w.Label("guiL_ApplicationInformation"));
                // Start is offered only while an application is installed.
                Assert.True(w.Get<Button>("guiB_StartApplication").Enabled);

                w.Run("guiB_EraseApplication");
                // Done! is among the three newest messages, not necessarily the newest.
                Assert.Contains("Done!", w.Messages.Take(3));
                Assert.Null(w.Device.FlashControl.ApplicationInfo);
                Assert.Equal("No Application Info", w.Label("guiL_ApplicationInformation"));
                Assert.False(w.Get<Button>("guiB_StartApplication").Enabled);
            });
        }

        [Fact]
        public void WriteApplicationFromDiskThenStartApplicationAndBootLoader()
        {
            // The device types below list 0x4C only, so "good" is accepted and "foreign" (0x4B) is
            // refused; both files are deleted in finally.
            string good = FlashLoaderCommandTests.BtaFile(0x4C, "42", 3, "New App", "2.1"), foreign = FlashLoaderCommandTests.BtaFile(0x4B, "42", 1, "Other App", "2.1");
            try
            {
                MainWindow.With(w =>
                {
                    w.Device.FlashControl.setDeviceTypes(new byte[] { 0x4C, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, 10, "secret");
                    w.Detect("BootLoader");

                    // The dialog is answered before the click that shows it.
                    ChooseFile(foreign);
                    w.Run("guiB_WriteApplication");
                    // The failure is not the newest message, so the first message starting with
                    // Writing is checked.
                    Assert.StartsWith("Writing failed: ", w.Messages.First(m => m.StartsWith("Writing")));
                    Assert.Empty(w.Device.FlashControl.Application);

                    ChooseFile(good);
                    w.Run("guiB_WriteApplication");
                    Assert.Equal("Done!", w.Messages[0]);
                    // 3 packets of 118 bytes: 354.
                    Assert.Equal(3 * 118, w.Device.FlashControl.Application.Count);
                    Assert.Equal("New App [2.1, 42]", w.Label("guiL_ApplicationInformation"));

                    w.Run("guiB_StartApplication");
                    Assert.True(w.Device.ApplicationMode);
                    Assert.Equal("TARGET : Application", w.Mode);
                    Assert.Contains("Starting Application...", w.Messages);

                    w.Run("guiB_StartBootLoader");
                    Assert.False(w.Device.ApplicationMode);
                    Assert.Equal("TARGET : BootLoader", w.Mode);
                    Assert.Contains("Starting BootLoader...", w.Messages);
                }, udp: true);
            }
            finally { File.Delete(good); File.Delete(foreign); }
        }

        [Fact]
        public void RestoreApplicationFromBackup()
        {
            MainWindow.With(w =>
            {
                w.Detect("BootLoader");
                WindowUi.OnDialog<LoadFromFlashForm>(dialog =>
                {
                    var apps = WindowUi.Get<ComboBox>(dialog, "SelectedAppComboBox");
                    // The list fills after the dialog shows, so the test waits for it.
                    WindowUi.WaitFor(() => apps.Items.Count > 0, "the stored applications");
                    Assert.Equal(new[] { "Backup", "Factory", "Service" }, apps.Items.Cast<string>());
                    apps.SelectedIndex = 0;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, whose
                    // handler fills the text box, so it is raised by hand.
                    Raise(apps, "OnSelectionChangeCommitted", EventArgs.Empty);
                    Assert.Equal("Backup", WindowUi.Get<TextBox>(dialog, "AppSelectedTextBox").Text);
                    WindowUi.Get<Button>(dialog, "LoadToDeviceButton").PerformClick();
                });
                w.Run("guiB_WriteApplicationExtFlash");
                // Newest first: Done! comes after the Writing message. The device restarts into
                // its application, so the mode is Unknown again.
                Assert.Equal("Done! Device is restarting, please try to reconnect in a few seconds...", w.Messages[0]);
                Assert.Equal("Writing Application Backup...", w.Messages[1]);
                Assert.Equal("TARGET : Unknown", w.Mode);
                Assert.True(w.Device.ApplicationMode);
                Assert.Equal("Backup", w.Device.FlashControl.ApplicationInfo.Value.Name);
            });
        }

        [Fact]
        public void DeviceTypesDialogReadsResetsAndWritesWithPassword()
        {
            MainWindow.With(w =>
            {
                w.Detect("BootLoader");
                // One box per device type entry, ten in all.
                Func<Form, TextBox[]> boxes = d => Enumerable.Range(0, 10).Select(i => WindowUi.Get<TextBox>(d, "guiTB_AppTypes_" + i)).ToArray();
                // Types not set yet: the read fails and every box is empty; a wrong password is refused.
                WindowUi.OnDialog<DeviceTypesForm>(d =>
                {
                    // The read runs after the dialog shows; its failure is awaited before the
                    // boxes are checked.
                    WindowUi.WaitFor(() => w.Messages[0] == "Unable to read Device Types", "the read");
                    Assert.All(boxes(d), b => Assert.Equal("", b.Text));
                    WindowUi.Get<Button>(d, "guiB_Reset").PerformClick();
                    // Reset fills every entry with 0xFF.
                    Assert.All(boxes(d), b => Assert.Equal("0xFF", b.Text));
                    boxes(d)[0].Text = "0x4C";
                    WindowUi.Get<TextBox>(d, "guiTB_Autorisation").Text = "wrong";
                    // OK asks for confirmation; the box is answered before the click.
                    ConfirmNextMessageBox();
                    WindowUi.Get<Button>(d, "guiB_OK").PerformClick();
                });
                w.Click("guiTSB_DeviceTypes");
                WindowUi.WaitFor(() => w.Messages[0] == "Programming failed!", "the refusal");

                // Enter in the password box writes without asking.
                WindowUi.OnDialog<DeviceTypesForm>(d =>
                {
                    // Messages[1] is the refusal of the first round.
                    WindowUi.WaitFor(() => w.Messages[0] == "Unable to read Device Types" && w.Messages[1] == "Programming failed!", "the read");
                    WindowUi.Get<Button>(d, "guiB_Reset").PerformClick();
                    boxes(d)[0].Text = "0x4C";
                    // Lower-case hex is accepted; it reads back in upper case.
                    boxes(d)[1].Text = "0x4b";
                    var password = WindowUi.Get<TextBox>(d, "guiTB_Autorisation");
                    password.Text = "secret";
                    Raise(password, "OnKeyPress", new KeyPressEventArgs('\r'));
                });
                w.Click("guiTSB_DeviceTypes");
                WindowUi.WaitFor(() => w.Messages[0] == "Done!", "the write");
                byte[] types;
                w.Device.FlashControl.getDeviceTypes(out types, 10);
                Assert.Equal(new byte[] { 0x4C, 0x4B, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, types);

                WindowUi.OnDialog<DeviceTypesForm>(d =>
                {
                    // Waits until the stored types have been read into the boxes.
                    WindowUi.WaitFor(() => boxes(d)[1].Text != "", "the read");
                    Assert.Equal(new[] { "0x4C", "0x4B", "0xFF" }, boxes(d).Take(3).Select(b => b.Text));
                    d.Close();
                });
                w.Click("guiTSB_DeviceTypes");
            });
        }

        [Fact]
        public void DeviceIdDialogReadsAndWritesWithPassword()
        {
            MainWindow.With(w =>
            {
                w.Device.FlashControl.setDeviceId(255, "secret");
                w.Detect("BootLoader");
                // The label shows the id in hex and in decimal.
                Assert.Equal("Device Id: 0xFF / 255", w.Label("guiL_DeviceId"));
                // Wrong password first; the messages list the two rounds newest first.
                foreach (var password in new[] { "wrong", "secret" })
                {
                    WindowUi.OnDialog<DeviceIdForm>(d =>
                    {
                        var old = WindowUi.Get<TextBox>(d, "guiTB_OldDeviceId");
                        WindowUi.WaitFor(() => old.Text == "255", "the read");
                        // 0x1234 is 4660 in decimal.
                        WindowUi.Get<TextBox>(d, "guiTB_NewDeviceId").Text = "0x1234";
                        WindowUi.Get<TextBox>(d, "guiTB_Autorisation").Text = password;
                        ConfirmNextMessageBox();
                        WindowUi.Get<Button>(d, "guiB_OK").PerformClick();
                    });
                    w.Click("guiTSB_DeviceId");
                }
                WindowUi.WaitFor(() => w.Label("guiL_DeviceId") == "Device Id: 0x1234 / 4660", "the new id");
                Assert.Equal(new[] { "Done!", "Program Device Id...", "Programming failed!", "Program Device Id..." }, w.Messages.Take(4));
                uint id;
                w.Device.FlashControl.getDeviceId(out id);
                Assert.Equal(0x1234u, id);
            });
        }

        [Fact]
        public void CreateCommandLineConnectionOpensEachKindOfLink()
        {
            var device = new DeviceStandIn.DeviceStandIn("Test Device", "secret");
            int port = WindowUi.FreePort();
            device.Start(port);
            try
            {
                WindowUi.Run(() =>
                {
                    var window = new ConnectionWindow();
                    foreach (var kind in new[] { "-ip", "-udp" })
                    {
                        // After connecting, the call returns the file name that follows the
                        // address and port.
                        Assert.Equal("run.txt", window.createCommandLineConnection(new[] { "FlashLoader.exe", kind, "127.0.0.1", port.ToString(), "run.txt" }));
                        Assert.Equal("127.0.0.1[" + port + "]" + (kind == "-udp" ? " - UDP" : ""), window.ConnectionInformation);
                        Assert.Equal("BootLoader Test Device", new EmbeddedORBClient(window.CommunicationInterface, 0) { Timeout = 1000 }.hello(0xFFFFFFFF).a_osIdentification);
                    }
                    // Without a port the call throws and leaves no link.
                    Assert.Throws<IndexOutOfRangeException>(() => window.createCommandLineConnection(new[] { "FlashLoader.exe", "-ip", "127.0.0.1" }));
                    Assert.Null(window.CommunicationInterface);

                    // No such serial port here: the failure reaches the caller and leaves no link.
                    Assert.ThrowsAny<Exception>(() => window.createCommandLineConnection(new[] { "FlashLoader.exe", "-s", "/dev/no-such-port", "9600", "even" }));
                    Assert.Null(window.CommunicationInterface);
                    // Checked only with no USB device present, where -u opens no link yet still
                    // returns the file name.
                    if (SerialPortUSB.listAvailableDevices().Count == 0)
                    {
                        Assert.Equal("run.txt", window.createCommandLineConnection(new[] { "FlashLoader.exe", "-u", "9600", "odd", "run.txt" }));
                        Assert.Null(window.CommunicationInterface);
                        Assert.Equal("", window.ConnectionInformation);
                    }
                    // An unknown link option returns null.
                    Assert.Null(window.createCommandLineConnection(new[] { "FlashLoader.exe", "-x" }));
                });
            }
            finally { device.Stop(); }
        }
    }
}
