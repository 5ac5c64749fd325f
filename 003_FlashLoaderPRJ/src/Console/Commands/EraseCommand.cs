/*
 * Implements the "-ERASE" console command: when the flag is present it forces the device into boot
 * loader mode through the shared FlashControlFacade, erases the stored application info, logs
 * completion and reports Success.
 */
using System.Collections.Generic;
using NLog;

namespace FlashLoader_PRJ.Console.Commands
{
   internal class EraseCommand : ICmdLineCommand
   {
      protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    
      public FlashControlFacade FlashControlFacade { get; private set; }

      #region ICmdLineCommand Members
      public string              Name { get; private set; }
      public string          HelpText { get; private set; }
      public string          Category { get; private set; }
      public List<CommandParameter> Parameters { get; private set; }

      public EraseCommand(FlashControlFacade flashControlFacade)
      {
         FlashControlFacade = flashControlFacade;
         Name               = "-ERASE";
         HelpText           = "Erases the ApplicationInfo";
         Category           = "FLASHLOADER COMMAND";
         Parameters         = new List<CommandParameter>();
      }

      public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
      {
         // The flag may appear anywhere in the argument list. Without it nothing on the device is
         // touched and the command returns InvalidCmdLineArgs.
         if (cmdLineArgs.Contains(item: Name))
         {
            // The mode switch runs before the erase. Neither call is wrapped in a try block, so a
            // failure in either one propagates to the caller and status is never set.
            FlashControlFacade.SwitchToBootLoaderMode(callerInfo: "FLASH_LOADER::ERASE>");
            FlashControlFacade.FlashControl.EraseApplicationInfo();
            Logger.Info(message: $"FLASH_LOADER::ERASE> Erase ApplicationInfo complete");
            status.ExitCode = ExitCode.Success;
         }
         else
         {
            status.ExitCode = ExitCode.InvalidCmdLineArgs;
         }
      }
      #endregion
   }
}
