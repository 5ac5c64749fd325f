/*
 * Handles the optional "-TIMEOUT" argument, which sets the embedded ORB communication timeout on
 * the facade's SollalioConnectionSetup. Without the flag, the timeout comes from the application
 * setting SollalioCommunicationTimeOut and the command reports Success. With it, the flag and the
 * next token are regex-matched, and the digits are parsed into a value that the trace output
 * labels as milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using NLog;

using FlashLoader_PRJ;

namespace FlashLoader_PRJ.Console.Commands
{
   internal class SollalioTimeOutCommand : ICmdLineCommand
   {
      public FlashControlFacade FlashControlFacade { get; private set; }
      /// <summary>
      /// The pattern works like the other numeric option patterns. "\s*" accepts the joining space
      /// and anything after the digit run is ignored, so "-TIMEOUT 500x" gives 500.
      /// </summary>
      private readonly Regex _rgx = new Regex(@"(?<SollalioTimeOut>-TIMEOUT\s*(?<TimeoutValue>\d+))");

      #region Construtors
      public SollalioTimeOutCommand(FlashControlFacade flashControlFacade)
      {
         FlashControlFacade = flashControlFacade;
         Name               = "-TIMEOUT";
         HelpText           = "Embedded ORB Communication timeout"; 
         Parameters         = new List<CommandParameter>();
         Category           = "SOLLALIO OPTIONAL";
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
         // Presence is tested on whole tokens, so a single token "-TIMEOUT500" counts as absent
         // and the default applies.
         if (cmdLineArgs.Contains(item: "-TIMEOUT") == false)
         {
            FlashControlFacade.SollalioConnectionSetup.Timeout = FlashLoader_PRJ.Properties.Settings.Default.SollalioCommunicationTimeOut;
            System.Diagnostics.Trace.WriteLine(message: "FLASH_LOADER> -TIMEOUT argument not set. Default TimeOut is used. TimeOut: " 
                                               + FlashControlFacade.SollalioConnectionSetup.Timeout.ToString());
            status.ExitCode = ExitCode.Success;
            return;
         }

         int argIndex         = cmdLineArgs.IndexOf (item: "-TIMEOUT");
         // For example, ["-TIMEOUT", "2000"] becomes "-TIMEOUT 2000", which sets Timeout to 2000.
         string argToEvaluate = cmdLineArgs[argIndex] + " " + cmdLineArgs[argIndex + 1];
         if (_rgx.IsMatch(argToEvaluate))
         {
            // A digit group larger than int.MaxValue makes int.Parse throw OverflowException.
            FlashControlFacade.SollalioConnectionSetup.Timeout = int.Parse(s: _rgx.Match(input: argToEvaluate).Groups[groupname: "TimeoutValue"].Value);
            System.Diagnostics.Trace.WriteLine(message: "FLASH_LOADER::TIMEOUT>: " + FlashControlFacade.SollalioConnectionSetup.Timeout.ToString() + @" ms");
         }
         else
         {
            // Reached when the token after the flag does not begin with digits. Nothing on the
            // status object has been changed before the throw.
            throw new Exception(message: "Thre is somthing wrong with the regular expression in " + System.Reflection.MethodBase.GetCurrentMethod().Name);
         }
      }
      #endregion
   }
}
