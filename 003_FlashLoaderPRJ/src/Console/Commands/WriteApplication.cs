/*
 * Writes an application file to the target unconditionally, without comparing it to the installed
 * application. After switching the device into bootloader mode, it prints the device's current
 * application info when available and warns when the application info or device id is missing. It
 * refuses to write when the device types cannot be read. After the write it reads the application
 * info back and fails with AppInfoNotSet if none is present. Progress is reported through
 * UpdateFlashProgress, which redraws one console line where the console supports cursor
 * positioning.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using SOLLALIO.StdInterface.FlashControl;
using FlashLoader_PRJ.Util.FlashControl;
using NLog;

namespace FlashLoader_PRJ.Console.Commands
{
    internal class WriteApplication : ICmdLineCommand
    {
        public FlashControlFacade FlashControlFacade { get; private set; }

        public WriteApplication(FlashControlFacade flashControlFacade)
        {
            FlashControlFacade = flashControlFacade;

            Name                   = "-WRITE_APP";
            HelpText               = "Write the Embedded Software to the target";
            Parameters             = new List<CommandParameter>(2)
                                     {
                                         new CommandParameter("FileName", "Path with filename of the application data.", false),
                                         new CommandParameter("SwitchToBootLoaderWaitTime", "Waiting time in [s] after switching from Application into BootLoader.", true)
                                     };
            Category               = "FLASHLOADER COMMAND";
        }

        public string            Name       { get; private set; }
        public string            HelpText   { get; private set; }
        public string            Category   { get; private set; }
        public List<CommandParameter> Parameters { get; private set; }

        /// <summary>
        /// A single NLog logger is shared by all instances.
        /// </summary>
        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
        {
            if (cmdLineArgs.Contains("-WRITE_APP"))
            {
                int idx = cmdLineArgs.FindIndex(element => element.Equals("-WRITE_APP"));
                // A file name must follow the flag. For example, ["-WRITE_APP"] gives idx 0 and
                // Count 1, fewer than the 2 needed, so the command fails with InvalidCmdLineArgs.
                if (cmdLineArgs.Count < idx + 2)
                {
                    status.ExitCode = ExitCode.InvalidCmdLineArgs;
                    return;
                }

                string filename = cmdLineArgs[idx + 1];

                // This call is not wrapped in a try block, so a failed switch propagates to the
                // caller.
                FlashControlFacade.SwitchToBootLoaderMode("FLASH_LOADER::WRITE_APP>");

                sApplicationInfo dataAppInfo;
                try
                {
                    // The current info is read for display only. When it is missing, the command
                    // warns and still goes on to write.
                    dataAppInfo = FlashControlFacade.FlashControl.GetApplicationInfo();
                    System.Console.WriteLine("FLASH_LOADER::WRITE_APP> Remote ORB Info: => " + FlashControlFacade.FlashControl.DeviceInformation);
                    System.Console.WriteLine("FLASH_LOADER::WRITE_APP>");
                    System.Console.WriteLine();

                    System.Console.WriteLine("\t=== Running Device Application ===");
                    System.Console.WriteLine("\t=> " + typeof(sApplicationInfo).Name + ".Name = " + dataAppInfo.Name);
                    System.Console.WriteLine("\t=> " + typeof(sApplicationInfo).Name + ".DeviceType = " + dataAppInfo.DeviceType);
                    System.Console.WriteLine("\t=> " + typeof(sApplicationInfo).Name + ".BuildNr = " + dataAppInfo.BuildNr);
                    System.Console.WriteLine("\t=> " + typeof(sApplicationInfo).Name + ".Version = " + dataAppInfo.Version);
                }
                catch (ApplicationInfoNotSetException)
                {
                    Logger.Info("FLASH_LOADER::WRITE_APP> At the Embedded device the ApplicationInfo is not set");
                    System.Console.WriteLine("FLASH_LOADER::WRITE_APP> WARNING: At the Embedded device the ApplicationInfo is not set");
                }

                System.Console.WriteLine();
                System.Console.WriteLine();

                try
                {
                    // The device id is read only to warn when none is set.
                    FlashControlFacade.FlashControl.GetDeviceId();
                }
                catch (DeviceIdNotSetException)
                {
                    System.Console.WriteLine("FLASH_LOADER::WRITE_APP> WARNING: At the Embedded device the DeviceId is not set");
                }

                try
                {
                    // Readable device types are a precondition for writing. Without them the
                    // command ends with DeviceTypesNotSet before the write.
                    FlashControlFacade.FlashControl.GetDeviceTypes();
                }
                catch (DeviceTypesNotSetException ex)
                {
                    Logger.Error("At the Embedded device the Device Types are not set");
                    System.Console.WriteLine("FLASH_LOADER::WRITE_APP> At the Embedded device the Device Types are not set");
                    System.Console.WriteLine("\t BTA file Update is not possible in that case!");
                    
                    status.ExitCode = ExitCode.DeviceTypesNotSet;
                    status.Exception = ex;
                    return;
                }

                // Exceptions from the write are not caught here and leave the method.
                FlashControlFacade.FlashControl.WriteApplicationFile(filename, UpdateFlashProgress);

                System.Console.WriteLine("FLASH_LOADER::WRITE_APP> WriteApplicationFile passed.");

                sApplicationInfo newAppInfo;
                try
                {
                    // Reading the info back confirms that the written file left application info
                    // on the device.
                    newAppInfo = FlashControlFacade.FlashControl.GetApplicationInfo();
                }
                catch (ApplicationInfoNotSetException nAppInfoEx)
                {
                    Logger.Error("At the Embedded device the ApplicationInfo is not set");
                    System.Console.WriteLine("FLASH_LOADER::UPDATE_APP> At the Embedded device the ApplicationInfo is not set");
                    status.ExitCode = ExitCode.AppInfoNotSet;
                    status.Exception = nAppInfoEx;
                    return;
                }

                System.Console.WriteLine();
                System.Console.WriteLine();

                System.Console.WriteLine("FLASH_LOADER::WRITE_APP> New ApplicationInfo: " + newAppInfo.Name + " [" +
                                         newAppInfo.Version + ", " + newAppInfo.BuildNr + "]");

                status.ExitCode = ExitCode.Success;
            }
        }
        /// <summary>
        /// Works like the progress reporter in UpdateApplication but with the WRITE_APP prefix. It
        /// rewrites column 0 of the current console line, or prints a new line per call when cursor
        /// access throws IOException. For 50 percent after 3 minutes it shows "Progress: 50%
        /// Elapsed Time: 3.000 minutes."
        /// </summary>
        private void UpdateFlashProgress(int percent, TimeSpan elapsedTimeSpan)
        {
            try
            {
                int  currentLineCursor = System.Console.CursorTop;
                System.Console.SetCursorPosition(0, currentLineCursor);
                System.Console.Write("FLASH_LOADER::WRITE_APP> Progress:{0,3}%    Elapsed Time: {1} minutes.", percent, elapsedTimeSpan.TotalMinutes.ToString("F3", CultureInfo.InvariantCulture));
            }
            catch (System.IO.IOException)
            {   // do not use Systme.Console.CursorTop and System.Console.SetCursorPosition() api calls because on
                // ubuntu -> mono environment these 2 api calls are not implemented yet.
            
                System.Console.WriteLine("FLASH_LOADER::WRITE_APP> Progress:{0,3}%    Elapsed Time: {1} minutes.", percent, elapsedTimeSpan.TotalMinutes.ToString("F3", CultureInfo.InvariantCulture));
            }
        }
    }
}
