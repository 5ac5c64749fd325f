using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using FlashLoader_PRJ.Console;
using Xunit;

namespace FlashLoader.Tests
{
    public class CommandLineTests
    {
        /// <summary>Runs the command processor as Program.Main does and returns its status and output.</summary>
        internal static CmdLineProcessStatus Run(out string output, params string[] args)
        {
            var cmdLine = new List<string> { "FlashLoader.exe" };
            cmdLine.AddRange(args);
            var writer = new StringWriter();
            // Console.Out is restored in finally, so later tests write to the real console even if
            // ParseAndExecute throws.
            var previous = System.Console.Out;
            System.Console.SetOut(writer);
            try
            {
                return new CommandManager("Flashloader").ParseAndExecute(cmdLine);
            }
            finally
            {
                System.Console.SetOut(previous);
                output = writer.ToString();
            }
        }

        /// <summary>Starts FlashLoader.exe under Mono as a user does; returns the exit code.</summary>
        internal static int StartProgram(out string output, string args)
        {
            // This needs mono on the PATH and FlashLoader.exe in the test output folder.
            var start = new ProcessStartInfo("mono", "FlashLoader.exe " + args)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(start))
            {
                // Output is read to the end before WaitForExit. Waiting first could block once the
                // pipe buffer fills.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void HelpListsEveryConnectionFactoryAndCommand()
        {
            string output;
            Assert.Equal(0, StartProgram(out output, "-HELP"));
            foreach (var text in new[] { "-icc", "-tcp\tAddress\tPort\tUDP", "-usb\t", "-usbByUniqueNumber", "-serial\tPortName\tBaudRate\tHalfDuplex", "-serial\tPortName\tBaudRate", "-GET_APP_INFO", "-WRITE_APP", "-RESET" })
                Assert.Contains(text, output);
        }

        [Fact]
        public void NothingListeningEndsWithAnErrorCode()
        {
            string output;
            // Port 1 on loopback is expected to have no listener, so the connection fails.
            var status = Run(out output, "-tcp", "127.0.0.1", "1", "-GET_APP_INFO");

            Assert.NotEqual(ExitCode.Success, status.ExitCode);
            Assert.NotNull(status.Exception);
        }
    }
}
