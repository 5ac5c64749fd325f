using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FlashLoader_PRJ.Console;
using FlashLoader_PRJ.Console.Commands;
using FlashLoader_PRJ.Util.Data.ApplicationFile;
using SOLLALIO.StdInterface.FlashControl;
using Xunit;

namespace FlashLoader.Tests
{
    /// <summary>Every FlashLoader command through CommandManager against the device stand-in.</summary>
    [Collection("FlashLoaderCommands")]
    public class FlashLoaderCommandTests : IDisposable
    {
        private readonly DeviceStandIn.DeviceStandIn _device;
        private readonly int _port;
        private string _output;

        public FlashLoaderCommandTests()
        {
            _port = WindowUi.FreePort();
            // "secret" is the password the set commands below must pass; the empty third argument
            // is the location prefix, so no -LOCATION_PREFIX is given.
            _device = new DeviceStandIn.DeviceStandIn("Test Device", "secret", "");
            _device.Start(_port);
        }

        public void Dispose()
        {
            _device.Stop();
        }

        /// <summary>Runs FlashLoader's command line on the stand-in, over UDP when udp is set.</summary>
        private ExitCode Run(bool udp, params string[] args)
        {
            // Connection options go before the command arguments; "UDP" after the port switches
            // the same address to UDP.
            var connection = new List<string> { "-tcp", "127.0.0.1", _port.ToString() };
            if (udp) connection.Add("UDP");
            return CommandLineTests.Run(out _output, connection.Concat(args).ToArray()).ExitCode;
        }

        /// <summary>Writes a .bta file through the program's own ApplicationFile.</summary>
        internal static string BtaFile(byte type, string build, int packets, string name = "TestApp", string version = "1.2")
        {
            var file = new ApplicationFile { ApplicationName = name, ApplicationType = type, ApplicationVersion = version, ApplicationBuildNr = build };
            for (int i = 0; i < packets; i++)
                file.ApplicationDataPackets.Add(Enumerable.Range(0, 118).Select(b => (byte)(b + i)).ToArray());
            // A fresh name per call keeps the files of repeated runs apart.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bta");
            file.saveFile(path);
            return path;
        }

        /// <summary>
        /// Ten entries, to match the length 10 used with set/getDeviceTypes; files of type 0x4C are
        /// accepted, and 0x99 is not in the list.
        /// </summary>
        private static readonly byte[] Types = { 0x4C, 0x4B, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

        private void SetTypesAndApplication(string build = "7")
        {
            _device.FlashControl.setDeviceTypes(Types, 10, "secret");
            _device.FlashControl.ApplicationInfo = new sApplicationInfo("TestApp", "1.2", build, 0x4C);
        }

        [Fact]
        public void SetAndGetDeviceTypes()
        {
            // The list is split across arguments as a shell passes it; entries not given read back
            // as 0xFF.
            Assert.Equal(ExitCode.Success, Run(false, "-SET_DEVICE_TYPES", "{0x4C", "0x4B}", "secret"));
            byte[] types;
            _device.FlashControl.getDeviceTypes(out types, 10);
            Assert.Equal(Types, types);

            Assert.Equal(ExitCode.Success, Run(true, "-GET_DEVICE_TYPES"));
            Assert.Contains("DeviceTypes: { 0x4C 0x4B 0xFF", _output);
        }

        [Fact]
        public void SetAndGetDeviceId()
        {
            Assert.Equal(ExitCode.Success, Run(true, "-SET_DEVICE_ID", "1234", "secret"));
            uint id;
            _device.FlashControl.getDeviceId(out id);
            Assert.Equal(1234u, id);

            Assert.Equal(ExitCode.Success, Run(false, "-GET_DEVICE_ID"));
            Assert.Contains("DeviceId: 1234", _output);
        }

        [Fact]
        public void GetAppInfoPrintsTheInstalledApplication()
        {
            SetTypesAndApplication();
            Assert.Equal(ExitCode.Success, Run(true, "-GET_APP_INFO"));
            Assert.Contains("BootLoader Test Device", _output);
            Assert.Contains(".Name = TestApp", _output);
        }

        [Fact]
        public void WriteAppFlashesTheFile()
        {
            _device.FlashControl.setDeviceTypes(Types, 10, "secret");
            Assert.Equal(ExitCode.Success, Run(false, "-WRITE_APP", BtaFile(0x4C, "9", 3)));
            Assert.Equal(3 * 118, _device.FlashControl.Application.Count);
            Assert.Equal("9", _device.FlashControl.ApplicationInfo.Value.BuildNr);
        }

        [Fact]
        public void UpdateAppWritesOnlyAnotherBuild()
        {
            SetTypesAndApplication();
            // Same build as the installed one: nothing is written.
            Assert.Equal(ExitCode.Success, Run(true, "-UPDATE_APP", BtaFile(0x4C, "7", 1)));
            Assert.Contains("update not needed", _output);
            Assert.Empty(_device.FlashControl.Application);

            Assert.Equal(ExitCode.Success, Run(true, "-UPDATE_APP", BtaFile(0x4C, "8", 2)));
            Assert.Equal(2 * 118, _device.FlashControl.Application.Count);
            Assert.Equal("8", _device.FlashControl.ApplicationInfo.Value.BuildNr);
        }

        [Fact]
        public void EraseRemovesTheApplicationInfo()
        {
            SetTypesAndApplication();
            Assert.Equal(ExitCode.Success, Run(false, "-ERASE"));
            Assert.Null(_device.FlashControl.ApplicationInfo);
        }

        [Fact]
        public void StartAppRestartsIntoTheApplication()
        {
            SetTypesAndApplication();
            Assert.Equal(ExitCode.Success, Run(true, "-MAX_APP_STARTUP_TIME", "300", "-START_APP"));
            Assert.True(_device.ApplicationMode);
        }

        [Fact]
        public void ResetReachesTheDeviceFromEitherMode()
        {
            SetTypesAndApplication();
            // FACTORY reaches the device as reset 2 and leaves it in application mode; reset 1
            // brings it back to the boot loader.
            Assert.Equal(ExitCode.Success, Run(false, "-MAX_APP_STARTUP_TIME", "300", "-RESET", "FACTORY"));
            Assert.Equal(2, _device.LastReset);
            Assert.True(_device.ApplicationMode);

            Assert.Equal(ExitCode.Success, Run(true, "-RESET", "1"));
            Assert.Equal(1, _device.LastReset);
            Assert.False(_device.ApplicationMode);
        }

        [Fact]
        public void ConnectionOptionsReachAPrefixedDevice()
        {
            var prefixed = new DeviceStandIn.DeviceStandIn("Sub Device", "secret", "SUB");
            int port = WindowUi.FreePort();
            // Stopped in finally, so a failed assert leaves no listener behind.
            prefixed.Start(port);
            try
            {
                prefixed.FlashControl.setDeviceId(55, "secret");
                var status = CommandLineTests.Run(out _output, "-tcp", "127.0.0.1", port.ToString(), "UDP", "-TIMEOUT", "800", "-RETRIES", "2",
                    "-SYNC_CHARS", "2", "-LATENCY_TIME", "5", "-REMOTE_ORB_ADDRESS", "0x1", "-LOCATION_PREFIX", "SUB", "-MAX_APP_STARTUP_TIME", "300", "-GET_DEVICE_ID");
                Assert.Equal(ExitCode.Success, status.ExitCode);
                Assert.Contains("DeviceId: 55", _output);
            }
            finally
            {
                prefixed.Stop();
            }
        }

        [Fact]
        public void LocateOfAnAbsentObjectReportsObjectNotFound()
        {
            var client = new Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient(Selrelix.SOLLALIO.EmbeddedORB.Communication.ORB_CommunicationFactory.createTCP("127.0.0.1", _port), 0);
            var ex = Assert.Throws<Selrelix.SOLLALIO.EmbeddedORB.RemoteObjectNotFoundException>(() => client.locate(1, "Device", typeof(SOLLALIO.StdInterface.Device.DeviceStub)));
            Assert.Equal("EIOP error: eEIOP_ERROR_OBJECT_NOT_FOUND", ex.InnerException.Message);
            client.CommunicationInterface.close();
        }

        [Fact]
        public void SyncCharsStayWithoutLatencyTime()
        {
            var facade = new FlashControlFacade { SollalioConnectionSetup = new SollalioConnectionSetup { SyncCharsNbr = 2, LatencyTime = 9 } };
            // The command class is created by its name through reflection.
            var command = (ICmdLineCommand)Activator.CreateInstance(typeof(CommandManager).Assembly.GetType("FlashLoader_PRJ.Console.Commands.LatencyTimeCommand"), facade);
            command.ParseAndExecute(new List<string> { "x", "-SYNC_CHARS", "2" }, new CmdLineProcessStatus());
            Assert.Equal(2, facade.SollalioConnectionSetup.SyncCharsNbr);
            // Sync characters without a latency time keep the sync count and set the latency to 0.
            Assert.Equal(0, facade.SollalioConnectionSetup.LatencyTime);
        }

        [Fact]
        public void ErrorsEndWithTheirExitCodes()
        {
            string wrongType = BtaFile(0x99, "1", 1);
            // With no device types set, the file ends with DeviceTypesNotSet.
            Assert.Equal(ExitCode.DeviceTypesNotSet, Run(false, "-WRITE_APP", wrongType));

            SetTypesAndApplication();
            // With types set, 0x99 is foreign: nothing is written and build 7 stays installed.
            Assert.Equal(ExitCode.ProgramError, Run(true, "-WRITE_APP", wrongType));
            Assert.Empty(_device.FlashControl.Application);
            Assert.Equal("7", _device.FlashControl.ApplicationInfo.Value.BuildNr);

            Assert.Equal(ExitCode.InvalidCmdLineArgs, Run(false, "-WRITE_APP"));
            Assert.Equal(ExitCode.InvalidCmdLineArgs, Run(false, "-BOGUS"));

            // The wrong password is refused, so no id is stored and reading it throws.
            Assert.NotEqual(ExitCode.Success, Run(true, "-SET_DEVICE_ID", "99", "wrong"));
            Assert.Throws<Selrelix.SOLLALIO.EmbeddedORB.EaoExecException>(() => { uint id; _device.FlashControl.getDeviceId(out id); });
        }
    }
}
