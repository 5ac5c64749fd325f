/*
 * Handles "-MAX_APP_STARTUP_TIME", which sets FlashControlFacade.MaxAppStartupTime in
 * milliseconds. If the flag is absent, the facade's current value is left in place and only
 * traced. Otherwise the flag and its following token are regex-matched and the digits parsed. Its
 * Category, "FLASH LOADER SETTINGS", is not one of the two categories HelpCommand lists.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using FlashLoader_PRJ;

namespace FlashLoader_PRJ.Console.Commands
{
   internal class MaxAppStartupTimeCommand : ICmdLineCommand
   {
      public FlashControlFacade FlashControlFacade { get; private set; }
      private readonly Regex _rgx = new Regex(@"(?<MaxAppStartupTime>\-MAX_APP_STARTUP_TIME\s*(?<MaxAppStartupTimeValue>\d+))");

      #region Construtors
      public MaxAppStartupTimeCommand(FlashControlFacade flashControlFacade)
      {
         FlashControlFacade = flashControlFacade;
         Name               = "-MAX_APP_STARTUP_TIME";
         HelpText           = "Time in [ms] until application is able to communicate over SOLLALIO."; 
         Parameters         = new List<CommandParameter>();
         Category           = "FLASH LOADER SETTINGS";
      } 
      #endregion

      #region ICmdLineCommand Members
      public string Name { get; private set; }
      public string HelpText { get; private set; }
      public string Category { get; private set; }
      public List<CommandParameter> Parameters { get; private set; }
      #endregion

      #region Methods
      public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
      {
         // Unlike LatencyTimeCommand, nothing is assigned on this path, so whatever
         // MaxAppStartupTime already holds acts as the default.
         if (cmdLineArgs.Contains(Name) == false)
         {
            System.Diagnostics.Trace.WriteLine(message: "FLASH_LOADER> -MAX_APP_STARTUP_TIME: Argument not set. Use Default : ===> " + 
               FlashControlFacade.MaxAppStartupTime.ToString() + " <===");
            status.ExitCode = ExitCode.Success;
            return;
         }

         int argIndex         = cmdLineArgs.IndexOf (item: "-MAX_APP_STARTUP_TIME");
         // For example, ["-MAX_APP_STARTUP_TIME", "3000"] becomes "-MAX_APP_STARTUP_TIME 3000",
         // and MaxAppStartupTime becomes 3000.
         string argToEvaluate = cmdLineArgs[argIndex] + " " + cmdLineArgs[argIndex + 1];
         if (_rgx.IsMatch(argToEvaluate))
         {
            FlashControlFacade.MaxAppStartupTime = int.Parse(s: _rgx.Match(input: argToEvaluate).Groups[groupname: "MaxAppStartupTimeValue"].Value);
            System.Diagnostics.Trace.WriteLine(message: $"FLASH_LOADER::MAX_APP_STARTUP_TIME>   ===> " + FlashControlFacade.MaxAppStartupTime.ToString() + " [ms] <===");
         }
         else
         {
            // A value token that does not begin with digits, possibly after spaces, fails IsMatch
            // and ends up here. The status is not updated before the throw.
            throw new Exception("There is something wrong with the regular expression in " + System.Reflection.MethodBase.GetCurrentMethod().Name);
         }
      }
      #endregion
   }
}
