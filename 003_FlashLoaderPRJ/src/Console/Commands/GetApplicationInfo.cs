/*
 * Implements "-GET_APP_INFO": it switches the device into boot loader mode, reads the
 * sApplicationInfo record through the facade, and prints the record's name, device type, build
 * number and version along with the remote device information. Exceptions lead to one of two
 * outcomes. A missing application info becomes AppInfoNotSet, and every other exception becomes
 * FailedToEnterFlashMode and is logged. On both failure paths the exception is kept on the status
 * object for the caller.
 */
using System.Collections.Generic;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory;
using SOLLALIO.StdInterface.FlashControl;
using FlashLoader_PRJ.Util.FlashControl;
using NLog;
namespace FlashLoader_PRJ.Console.Commands
{
   internal class GetApplicationInfo : ICmdLineCommand
   {
      public GetApplicationInfo(FlashControlFacade flashControlFacade)
      {
         FlashControlFacade = flashControlFacade;
         Name = "-GET_APP_INFO";
         HelpText = "Provides the application info of the installed Application"; 
         Parameters = new List<CommandParameter>();
         Category = "FLASHLOADER COMMAND";
      }
      #region ICmdLineCommand Members
      public string Name { get; private set; }
      public string HelpText { get; private set; }
      public string Category { get; private set; }
      public List<CommandParameter> Parameters { get; private set; }
      /// <summary>
      /// Prints the application info of the device to the console.
      /// </summary>
      /// <param name="cmdLineArgs"></param>
      /// <param name="status"></param>
      public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
      {
         // Only presence is checked, so the flag's position and any tokens after it are ignored.
         // Without the flag the result is CommandLineArgsNotFit.
         if (cmdLineArgs.Contains(item: Name))
         {
            try
            {
               // The mode switch is inside the try block, so its failure ends up in the same catch
               // as a failed read.
               FlashControlFacade.SwitchToBootLoaderMode(callerInfo: "FLASH_LOADER::GET_APP_INFO>");

               sApplicationInfo appInfo = FlashControlFacade.FlashControl.GetApplicationInfo();

               System.Console.WriteLine();
               System.Console.WriteLine(value: $"-------------------------------------------------------------------");
               System.Console.WriteLine(value: $"FLASH_LOADER::GET_APP_INFO> Remote ORB Info: => " + FlashControlFacade.FlashControl.DeviceInformation);
               System.Console.WriteLine(value: "FLASH_LOADER::GET_APP_INFO> ApplicationInfo:");
               // typeof(sApplicationInfo).Name prefixes each field line with the struct's type
               // name, so a line reads as a tab, "=> sApplicationInfo.Name = ", and then the
               // value.
               System.Console.WriteLine(value: "\t=> " + typeof (sApplicationInfo).Name + ".Name = " + appInfo.Name);
               System.Console.WriteLine(value: "\t=> " + typeof(sApplicationInfo).Name + ".DeviceType = " + appInfo.DeviceType.ToString());
               System.Console.WriteLine(value: "\t=> " + typeof(sApplicationInfo).Name + ".BuildNr = " + appInfo.BuildNr);
               System.Console.WriteLine(value: "\t=> " + typeof(sApplicationInfo).Name + ".Version = " + appInfo.Version);

               status.ExitCode = ExitCode.Success;
            }
            catch (System.Exception exception)
            {
               if (exception is ApplicationInfoNotSetException)
               {
                  System.Console.WriteLine(value: $"FLASH_LOADER::GET_APP_INFO> ApplicationInfo is not set!");
                  status.ExitCode = ExitCode.AppInfoNotSet;
                  status.Exception = exception;
               }
               else
               {
                  // Any exception other than ApplicationInfoNotSetException is mapped to
                  // FailedToEnterFlashMode, even one thrown by the read or while printing. Only
                  // this path writes to the log.
                  System.Console.WriteLine(value: $"FLASH_LOADER::GET_APP_INFO> Something went wrong");
                  status.Exception = exception;
                  status.ExitCode = ExitCode.FailedToEnterFlashMode;
                  Logger.Error(exception, message: $"FLASH_LOADER::GET_APP_INFO> Something went wrong");
               }
            }
         }
         else
         {
            status.ExitCode = ExitCode.CommandLineArgsNotFit;
         }
      }

      public FlashControlFacade FlashControlFacade { get; private set; }

      protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();
      #endregion
   }
}
