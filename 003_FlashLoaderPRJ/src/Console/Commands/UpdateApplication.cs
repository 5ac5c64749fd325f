/*
 * Updates the target's application from an application file, but only when the file's name, type,
 * version or build number differ from what the device reports. The command switches the device
 * into bootloader mode, loads the file, reads the device's application info, and prints and logs
 * both. A device without application info always gets the write. Before writing, the device types
 * must be readable, otherwise the command stops with DeviceTypesNotSet. After writing, the new
 * application info must be readable, otherwise it stops with AppInfoNotSet. Write progress goes
 * through UpdateFlashProgress, which redraws a single console line where the console allows it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using SOLLALIO.StdInterface.FlashControl;
using FlashLoader_PRJ.Util.Data.ApplicationFile;
using FlashLoader_PRJ.Util.FlashControl;
using NLog;

namespace FlashLoader_PRJ.Console.Commands
{
    internal class UpdateApplication : ICmdLineCommand
    {
        public FlashControlFacade FlashControlFacade { get; private set; }

        public UpdateApplication(FlashControlFacade flashControlFacade)
        {
            FlashControlFacade = flashControlFacade;

            Name  = "-UPDATE_APP";
            HelpText = "Update the Embedded Software if the installed application build number differs to the BTA file";
            Parameters = new List<CommandParameter>(2)
            {
                new CommandParameter("FileName", "Path with filename of the application data.", false)
            };
            Category = "FLASHLOADER COMMAND";
        }

        public string Name            { get; private set; }
        public string HelpText        { get; private set; }
        public string Category        { get; private set; }
        public List<CommandParameter> Parameters { get; private set; }

        /// <summary>
        /// A single NLog logger is shared by all instances. The key messages go to both the console
        /// and this log.
        /// </summary>
        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
        {
            if (cmdLineArgs.Contains("-UPDATE_APP"))
            {
                int idx = cmdLineArgs.FindIndex(element => element.Equals("-UPDATE_APP"));
                // A file name must follow the flag. With ["-UPDATE_APP"] alone, idx is 0 and Count
                // is 1, which is less than 2, so the command fails with InvalidCmdLineArgs.
                if (cmdLineArgs.Count < idx + 2)
                {
                    status.ExitCode = ExitCode.InvalidCmdLineArgs;
                    return;
                }

                string filename = cmdLineArgs[idx + 1];

                // This default value remains only when reading the device info throws
                // ApplicationInfoNotSetException. In that case the flag below short-circuits the
                // comparison, so the defaults are never compared against the file.
                sApplicationInfo dataAppInfo = new sApplicationInfo();
                // The switch is outside any try block, so a failure here propagates to the caller
                // instead of being recorded in the status.
                FlashControlFacade.SwitchToBootLoaderMode("FLASH_LOADER::UPDATE_APP>");

                ApplicationFile appFile = new ApplicationFile();
                bool            bAppInfoIsSetAtTheDevice = true;

                try
                {
                    // The file is loaded before the device is queried. Exceptions other than
                    // ApplicationInfoNotSetException are not caught here and leave the method.
                    appFile.loadFile(filename);
                    dataAppInfo = FlashControlFacade.FlashControl.GetApplicationInfo();

                    string message = "FLASH_LOADER::UPDATE_APP> Remote ORB Info: => " +
                                     FlashControlFacade.FlashControl.DeviceInformation;
                    System.Console.WriteLine(message);
                    Logger.Info(message);

                    System.Console.WriteLine("FLASH_LOADER::UPDATE_APP>");
                    System.Console.WriteLine();

                    StringBuilder strBuilder = new StringBuilder();
                    strBuilder.AppendLine("\t=== Running Device Application ===");
                    strBuilder.AppendLine("\t=> " + typeof(sApplicationInfo).Name + ".Name = " + dataAppInfo.Name);
                    strBuilder.AppendLine("\t=> " + typeof(sApplicationInfo).Name + ".DeviceType = " + dataAppInfo.DeviceType);
                    strBuilder.AppendLine("\t=> " + typeof(sApplicationInfo).Name + ".Version = " + dataAppInfo.Version);
                    strBuilder.AppendLine("\t=> " + typeof(sApplicationInfo).Name + ".BuildNr = " + dataAppInfo.BuildNr);
                    System.Console.WriteLine(strBuilder.ToString());
                    Logger.Info(strBuilder.ToString());

                    System.Console.WriteLine();
                    System.Console.WriteLine();

                    StringBuilder strBuilder2 = new StringBuilder();
                    strBuilder2.AppendLine("\t=== BTA File info ===");
                    strBuilder2.AppendLine("\t=> " + typeof(ApplicationFile).Name + ".ApplicationName = " + appFile.ApplicationName);
                    strBuilder2.AppendLine("\t=> " + typeof(ApplicationFile).Name + ".ApplicationType = " + appFile.ApplicationType);
                    strBuilder2.AppendLine("\t=> " + typeof(ApplicationFile).Name + ".ApplicationVersion = " + appFile.ApplicationVersion);
                    strBuilder2.AppendLine("\t=> " + typeof(ApplicationFile).Name + ".ApplicationBuildNr = " + appFile.ApplicationBuildNr);
                    System.Console.WriteLine(strBuilder2.ToString());
                    Logger.Info(strBuilder2.ToString());
                }
                catch (ApplicationInfoNotSetException notAppInfoSetEx)
                {
                    // Marks the device as having no application info, which forces the write below
                    // regardless of the file contents.
                    bAppInfoIsSetAtTheDevice = false;

                    Logger.Info("FLASH_LOADER::UPDATE_APP> At the Embedded device the ApplicationInfo is not set");
                    Logger.Debug(notAppInfoSetEx);
                }

                System.Console.WriteLine();
                System.Console.WriteLine();

                try
                {
                    // The device id is read only to warn when it is missing; the update continues
                    // either way.
                    FlashControlFacade.FlashControl.GetDeviceId();
                }
                catch (DeviceIdNotSetException)
                {
                    System.Console.WriteLine("FLASH_LOADER::UPDATE_APP> WARNING: At the Embedded device the DeviceId is not set");
                }

                // Any single differing field triggers the write. For example, matching name, type
                // and version with build 12 on the device and 13 in the file still rewrites the
                // application.
                if(!bAppInfoIsSetAtTheDevice || 
                    appFile.ApplicationName      != dataAppInfo.Name || 
                    appFile.ApplicationVersion   != dataAppInfo.Version ||
                    appFile.ApplicationBuildNr   != dataAppInfo.BuildNr || 
                    appFile.ApplicationType      != dataAppInfo.DeviceType)
                {
                    sApplicationInfo newAppInfo = new sApplicationInfo();
                    try
                    {
                        // Device types are read only as a precondition. Without them the write is
                        // refused and the command ends with DeviceTypesNotSet.
                        FlashControlFacade.FlashControl.GetDeviceTypes();
                    }
                    catch (DeviceTypesNotSetException ex)
                    {
                        Logger.Error("At the Embedded device the Device Types are not set");
                        System.Console.WriteLine("FLASH_LOADER::UPDATE_APP>  ===>> At the Embedded device the Device Types are not set <<===");
                        System.Console.WriteLine("\t ===>> BTA file Update is not possible in that case! <<===");

                        status.ExitCode = ExitCode.DeviceTypesNotSet;
                        status.Exception = ex;
                        return;
                    }

                    // Exceptions from the write itself are not caught here and leave the method.
                    FlashControlFacade.FlashControl.WriteApplicationFile(filename, UpdateFlashProgress);

                    System.Console.WriteLine("FLASH_LOADER::UPDATE_APP> WriteApplicationFile passed.");

                    try
                    {
                        // Reading the info back confirms that the write left application info on
                        // the device.
                        newAppInfo = FlashControlFacade.FlashControl.GetApplicationInfo();
                    }
                    catch (ApplicationInfoNotSetException nAppInfoEx)
                    {
                        Logger.Error("At the Embedded device the ApplicationInfo is not set");

                        System.Console.WriteLine("FLASH_LOADER::UPDATE_APP> ===>> At the Embedded device the ApplicationInfo is not set <<===");
                        status.ExitCode = ExitCode.AppInfoNotSet;
                        status.Exception = nAppInfoEx;
                        return;
                    }

                    System.Console.WriteLine();
                    System.Console.WriteLine();

                    string newAppInfoMessage = "FLASH_LOADER::UPDATE_APP> New ApplicationInfo: " + newAppInfo.Name + " [" +
                                               newAppInfo.Version + ", " + newAppInfo.BuildNr + "]";
                    System.Console.WriteLine(newAppInfoMessage);
                    Logger.Info(newAppInfoMessage);
                }
                else
                {
                    string sameAppInfoMessage1 = "FLASH_LOADER::UPDATE_APP> BTA File ApplicationInfo equals to the installed on the device.";
                    string sameAppInfoMessage2 = "FLASH_LOADER::UPDATE_APP> ===>> BTA File update not needed! <<===";
                    System.Console.WriteLine(sameAppInfoMessage1);
                    System.Console.WriteLine(sameAppInfoMessage2);
                    Logger.Info(sameAppInfoMessage1);
                    Logger.Info(sameAppInfoMessage2);
                }

                // Reached both after a successful write and when no update was needed.
                status.ExitCode = ExitCode.Success;
            }
        }
        /// <summary>
        /// Callback passed to WriteApplicationFile, receiving the percentage and the elapsed time.
        /// Moving the cursor to column 0 of the current line makes each call overwrite the previous
        /// one. Where cursor access throws IOException, each call prints a new line instead.
        /// Example: 7 percent after 90 seconds prints "Progress:  7%    Elapsed Time: 1.500
        /// minutes.", with the percent right-aligned in three characters. The invariant culture
        /// keeps the dot as the decimal separator.
        /// </summary>
        private void UpdateFlashProgress(int percent, TimeSpan elapsedTimeSpan)
        {
            try
            {
                int  currentLineCursor = System.Console.CursorTop;
                System.Console.SetCursorPosition(0, currentLineCursor);
                System.Console.Write("FLASH_LOADER::UPDATE_APP> Progress:{0,3}%    Elapsed Time: {1} minutes.", percent, elapsedTimeSpan.TotalMinutes.ToString("F3", CultureInfo.InvariantCulture));
            }
            catch (System.IO.IOException)
            {   // do not use Systme.Console.CursorTop and System.Console.SetCursorPosition() api calls because on
                // ubuntu -> mono environment these 2 api calls are not implemented yet.
                System.Console.WriteLine("FLASH_LOADER::UPDATE_APP> Progress:{0,3}%    Elapsed Time: {1} minutes.", percent, elapsedTimeSpan.TotalMinutes.ToString("F3", CultureInfo.InvariantCulture));
            }
        }
    }
}
