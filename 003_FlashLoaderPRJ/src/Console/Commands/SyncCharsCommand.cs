/*
 * Reads the optional -SYNC_CHARS flag and stores its numeric value as the number of
 * synchronization characters in the SOLLALIO connection setup held by the facade. Without the
 * flag, the number is set to 0 and the status is marked successful. With the flag, the flag and
 * the following argument are joined and matched. A value that is not decimal digits leaves the
 * pattern unmatched, and a general exception is thrown rather than recorded in the status.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

namespace FlashLoader_PRJ.Console.Commands
{
    internal class SyncCharsCommand : ICmdLineCommand
    {
        public FlashControlFacade FlashControlFacade { get; private set; }
        /// <summary>
        /// \d+ accepts only unsigned decimal digits, so values like -2 or 0x4 do not match.
        /// </summary>
        private readonly Regex _rgx               = new Regex(@"(?<SyncChars>-SYNC_CHARS\s*(?<SyncCharsValue>\d+))");

        public SyncCharsCommand(FlashControlFacade flashControlFacade)
        {
            FlashControlFacade = flashControlFacade;

            Name              = "-SYNC_CHARS";
            HelpText          = "Embedded ORB Communication synchronization characters for a more reliable communication";
            Parameters        = new List<CommandParameter>();
            Category          = "SOLLALIO OPTIONAL";
        }

        public string            Name       { get; private set; }
        public string            HelpText   { get; private set; }
        public string            Category   { get; private set; }
        public List<CommandParameter> Parameters { get; private set; }


        public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
        {
            if (cmdLineArgs.Contains("-SYNC_CHARS") == false)
            {
                FlashControlFacade.SollalioConnectionSetup.SyncCharsNbr = 0;
                Trace.WriteLine("FLASH_LOADER> -SYNC_CHARS argument not set. Use Default SyncChars: " + FlashControlFacade.SollalioConnectionSetup.SyncCharsNbr);
                status.ExitCode = ExitCode.Success;

                return;
            }

            // Example: ["-SYNC_CHARS", "4"] joins to "-SYNC_CHARS 4" and sets SyncCharsNbr to 4.
            // The flag must be followed by another argument for the index + 1 lookup to succeed.
            int indexRetriesValue = cmdLineArgs.IndexOf("-SYNC_CHARS");
            string syncCharsStrValue = cmdLineArgs[indexRetriesValue] + " " + cmdLineArgs[indexRetriesValue + 1];

            if (_rgx.IsMatch(syncCharsStrValue))
            {
                FlashControlFacade.SollalioConnectionSetup.SyncCharsNbr = Int32.Parse(_rgx.Match(syncCharsStrValue).Groups["SyncCharsValue"].Value);
                Trace.WriteLine("FLASH_LOADER::SYNC_CHARS> " + FlashControlFacade.SollalioConnectionSetup.SyncCharsNbr);
            }
            else { throw new Exception("There is something wrong with the regular expression in " + MethodBase.GetCurrentMethod().Name); }
        }

    }
}
