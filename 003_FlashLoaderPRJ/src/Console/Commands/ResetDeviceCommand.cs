/*
 * Implements "-RESET": it switches the device into application mode, turns the arguments from the
 * flag to the end of the list into a numeric reset code, and passes that code to the device's
 * reset call. A reset kind can be given by name (IDLE, SOFT, FACTORY, MASTER, REPAIR, DELIVERY) or
 * by its number from 0 to 5, and a bare "-RESET" means FACTORY, code 2. The Parameters list is
 * used only for help output; the parsing is done by an exact string switch in GetResetCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace FlashLoader_PRJ.Console.Commands
{
   internal class ResetDeviceCommand : ICmdLineCommand
   {
      public FlashControlFacade FlashControlFacade { get; private set; }

      public ResetDeviceCommand(FlashControlFacade flashControlFacade)
      {
         FlashControlFacade = flashControlFacade;
         Name = "-RESET";
         HelpText = "Calls the Device.Reset method";
         Category = "FLASHLOADER COMMAND";
         // Twelve entries describe the same six codes twice, once by name and once by number. All
         // are optional, and in help each is printed on its own indented line.
         Parameters = new List<CommandParameter>()
         {
            new CommandParameter(name: "IDLE",     helpText: "Reset is not performed", optional: true),
            new CommandParameter(name: "SOFT",     helpText: "Device is restarted, all variables are reinitialized", optional: true),
            new CommandParameter(name: "FACTORY",  helpText: "Device is restarted, not-permanent variables are set to default values", optional: true),
            new CommandParameter(name: "MASTER",   helpText: "Device is restarted, all variables are set to default values", optional: true),
            new CommandParameter(name: "REPAIR",   helpText: "Device is restarted, all variables of defect components are set to default values", optional: true),
            new CommandParameter(name: "DELIVERY", helpText: "Reset is not performed", optional: true),

            new CommandParameter(name: "0",        helpText: "Reset is not performed", optional: true),
            new CommandParameter(name: "1",        helpText: "Device is restarted, all variables are reinitialized", optional: true),
            new CommandParameter(name: "2",        helpText: "Device is restarted, not-permanent variables are set to default values", optional: true),
            new CommandParameter(name: "3",        helpText: "Device is restarted, all variables are set to default values", optional: true),
            new CommandParameter(name: "4",        helpText: "Device is restarted, all variables of defect components are set to default values", optional: true),
            new CommandParameter(name: "5",        helpText: "Reset is not performed", optional: true)
         };
      }

      #region ICmdLineCommand Members
      public string Name { get; }
      public string HelpText { get; }
      public string Category { get; }
      public List<CommandParameter> Parameters { get; }


      public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
      {
         if (cmdLineArgs.Contains(item: Name))
         {
            // Unlike the other device commands here, this one switches to application mode rather
            // than boot loader mode. The switch happens before the arguments are parsed.
            FlashControlFacade.SwitchToApplicationMode(callerInfo: "FLASH_LOADER::RESET>");
            // Passes the tail of the list starting at the first "-RESET". For ["-TIMEOUT", "500",
            // "-RESET", "MASTER"] the range is ["-RESET", "MASTER"]. Because count is Count minus
            // that index, the slice always runs to the end of the list.
            int resetArg = GetResetCode(cmdLineArgs: cmdLineArgs.GetRange(index: cmdLineArgs.IndexOf(item: Name), count: cmdLineArgs.Count - cmdLineArgs.IndexOf(item: Name)));
            // There is no try block here. An unrecognised reset argument or a failing reset call
            // propagates out with status unset, after the device has already been switched to
            // application mode.
            FlashControlFacade.FlashControl.ResetDevice(resetCode: resetArg);
            _logger.Info(message: $"FLASH_LOADER::RESET> Reset Devive complete");
            status.ExitCode = ExitCode.Success;
         }
         else
         {
            status.ExitCode = ExitCode.InvalidCmdLineArgs;
         }
      }
      #endregion


      /// <summary>
      /// Joins the tail with single spaces and matches the whole string, so the flag and its value
      /// must be the last tokens. ["-RESET", "3"] becomes "-RESET 3" and returns 3. ["-RESET", "3",
      /// "-TIMEOUT", "500"] becomes "-RESET 3 -TIMEOUT 500", reaches the default case and throws.
      /// </summary>
      private int GetResetCode(List<string> cmdLineArgs)
      {
         string resetArgsString = string.Join(separator: " ", values: cmdLineArgs);
         // The switch compares strings case-sensitively, so "-RESET soft" falls through to the
         // default case.
         switch (resetArgsString)
         {
            case "-RESET IDLE":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < IDLE >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < IDLE >");
               return 0;
            case "-RESET SOFT":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < SOFT >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < SOFT >");
               return 1;
            case "-RESET FACTORY":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < FACTORY >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < FACTORY >");
               return 2;
            case "-RESET MASTER":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < MASTER >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < MASTER >");
               return 3;
            case "-RESET REPAIR":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < REPAIR >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < REPAIR >");
               return 4;
            case "-RESET DELIVERY":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < DELIVERY >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < DELIVERY >");
               return 5;


            // The numeric forms return the same codes as the names above and log the matching
            // name.
            case "-RESET 0":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < IDLE > ");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < IDLE > ");
               return 0;
            case "-RESET 1":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < SOFT > ");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < SOFT > ");
               return 1;
            case "-RESET 2":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < FACTORY >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < FACTORY >");
               return 2;
            case "-RESET 3":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < MASTER >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < MASTER >");
               return 3;
            case "-RESET 4":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < REPAIR >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < REPAIR >");
               return 4;
            case "-RESET 5":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < DELIVERY >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < DELIVERY >");
               return 5;

            // A bare flag with nothing after it selects FACTORY, code 2.
            case "-RESET":
               _logger.Info(message: $"FLASH_LOADER::RESET> Reset < FACTORY >");
               System.Console.WriteLine(value: $"FLASH_LOADER::RESET> Reset < FACTORY >");
               return 2;
            default:
               // The exception is logged before it is thrown. Its message ends with the joined
               // argument text, for example "-RESET 9".
               Exception exp = new Exception(message: GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "Invalid Reset CommandLine Args "
                                        + resetArgsString);
               _logger.Error(value: exp);
               throw exp;
         }
      }
      /// <summary>
      /// This static logger is shared by all instances and is written to by both ParseAndExecute
      /// and GetResetCode.
      /// </summary>
      private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
   }
}
