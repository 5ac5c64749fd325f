/*
 * Reads the optional -RETRIES flag and stores its numeric value as the retry count in the SOLLALIO
 * connection setup held by the facade. Without the flag, the count is set to 0 and the status is
 * marked successful. With the flag, the flag and the following argument are joined and matched. A
 * value that is not made of decimal digits leaves the pattern unmatched, and a general exception
 * is thrown rather than recorded in the status.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

namespace FlashLoader_PRJ.Console.Commands
{
    internal class OrbClientRetriesCommand : ICmdLineCommand
    {
        public FlashControlFacade FlashControlFacade { get; private set; }
        /// <summary>
        /// \d+ accepts only unsigned decimal digits, so negative or hex values such as -1 or 0x3 do
        /// not match.
        /// </summary>
        private readonly Regex _rgx               = new Regex(@"(?<Retries>-RETRIES\s*(?<RetriesValue>\d+))");

        public OrbClientRetriesCommand(FlashControlFacade flashControlFacade)
        {
            FlashControlFacade = flashControlFacade;
            Name               = "-RETRIES";
            HelpText           = "Embedded ORB Client EIOP packet send/receive retries in cacse of communication error";
            Parameters         = new List<CommandParameter>();
            Category           = "SOLLALIO OPTIONAL";
        }

        public string            Name       { get; private set; }
        public string            HelpText   { get; private set; }
        public string            Category   { get; private set; }
        public List<CommandParameter> Parameters { get; private set; }


        public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
        {
            if (cmdLineArgs.Contains("-RETRIES") == false)
            {
                FlashControlFacade.SollalioConnectionSetup.Retries = 0;
                Trace.WriteLine("FLASH_LOADER> -RETRIES argument not set. Use Default Retries: " +
                                  FlashControlFacade.SollalioConnectionSetup.Retries);
                status.ExitCode = ExitCode.Success;

                return;
            }

            // Example: the arguments ["-RETRIES", "3"] join to "-RETRIES 3" and set Retries to 3.
            // The flag must have a following argument for the index + 1 lookup to succeed.
            int    indexRetriesValue = cmdLineArgs.IndexOf("-RETRIES");
            string retriesValueStr = cmdLineArgs[indexRetriesValue] + " " + cmdLineArgs[indexRetriesValue + 1];

            if (_rgx.IsMatch(retriesValueStr))
            {
                FlashControlFacade.SollalioConnectionSetup.Retries = Int32.Parse(_rgx.Match(retriesValueStr).Groups["RetriesValue"].Value);
                Trace.WriteLine("FLASH_LOADER::RETRIES> " + FlashControlFacade.SollalioConnectionSetup.Retries);
            }
            else { throw new Exception("Thre is somthing wrong with the regular expression in " + MethodBase.GetCurrentMethod().Name); }
        }
    }
}
