/*
 * Handles the optional "-LATENCY_TIME" argument, which sets LatencyTime on the facade's
 * SollalioConnectionSetup. If the flag is absent, the latency is set to 0 and the command reports
 * Success. If it is present, the flag and the token after it are matched against a regex, and the
 * digits are parsed as milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using FlashLoader_PRJ;

namespace FlashLoader_PRJ.Console.Commands
{
   internal class LatencyTimeCommand : ICmdLineCommand
   {
      public FlashControlFacade FlashControlFacade { get; private set; }
      /// <summary>
      /// The pattern is unanchored. "\s*" accepts the single space inserted when the two tokens are
      /// joined, and characters after the digit run are ignored, so "-LATENCY_TIME 20ms" yields 20.
      /// </summary>
      private readonly Regex _rgx = new Regex(@"(?<LatencyTime>\-LATENCY_TIME\s*(?<LatencyTimeValue>\d+))");

      #region Construtors
      public LatencyTimeCommand(FlashControlFacade flashControlFacade)
      {
         FlashControlFacade = flashControlFacade;
         Name = "-LATENCY_TIME";
         HelpText = "Embedded ORB Communication latency time in [ms] for a more reliable communication"; 
         Parameters = new List<CommandParameter>();
         Category = "SOLLALIO OPTIONAL";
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
         // Only a whole token equal to "-LATENCY_TIME" counts, so a combined token such as
         // "-LATENCY_TIME20" is treated as absent.
         if (cmdLineArgs.Contains("-LATENCY_TIME") == false)
         {
            // Without the argument, LatencyTime falls back to 0.
            FlashControlFacade.SollalioConnectionSetup.LatencyTime = 0;
            System.Diagnostics.Trace.WriteLine("FLASH_LOADER> "   + "-LATENCY_TIME argument not set. Use Default LatencyTime: "
                                            + FlashControlFacade.SollalioConnectionSetup.LatencyTime.ToString());
            status.ExitCode = ExitCode.Success;
            return;
         }

         int argIndex         = cmdLineArgs.IndexOf (item: "-LATENCY_TIME");
         // Only the token directly after the flag is examined. For example, ["-LATENCY_TIME",
         // "20"] becomes "-LATENCY_TIME 20" and the LatencyTimeValue group is "20".
         string argToEvaluate = cmdLineArgs[argIndex] + " " + cmdLineArgs[argIndex + 1];
         if (_rgx.IsMatch(argToEvaluate))
         {
            // The group holds only digits, but a value larger than int.MaxValue makes int.Parse
            // throw OverflowException.
            FlashControlFacade.SollalioConnectionSetup.LatencyTime = int.Parse(s: _rgx.Match(argToEvaluate).Groups[groupname: "LatencyTimeValue"].Value);
            System.Diagnostics.Trace.WriteLine(message: $"FLASH_LOADER::LATENCY_TIME> " + FlashControlFacade.SollalioConnectionSetup.LatencyTime.ToString());
         }
         else
         {
            // Reached when the value token does not start with a digit, for example "fast". The
            // message names the current method.
            throw new Exception("There is something wrong with the regular expression in " + System.Reflection.MethodBase.GetCurrentMethod().Name);
         }
      }
      #endregion
   }
}
