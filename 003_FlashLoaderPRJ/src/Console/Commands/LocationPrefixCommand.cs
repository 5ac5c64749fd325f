/*
 * Reads the optional -LOCATION_PREFIX flag and stores its value as the location prefix in the
 * SOLLALIO connection setup held by the facade. When the flag is absent, the prefix is reset to an
 * empty string and the status is marked successful. When it is present, the flag and the next
 * argument are joined and matched against a pattern that keeps only word characters. If the
 * pattern does not match, a general exception is thrown instead of being recorded in the status.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

namespace FlashLoader_PRJ.Console.Commands
{
    internal class LocationPrefixCommand : ICmdLineCommand
    {
        public FlashControlFacade FlashControlFacade { get; private set; }
        /// <summary>
        /// The value group is \w+, so only letters, digits and underscores are kept:
        /// "-LOCATION_PREFIX site-a" yields "site".
        /// </summary>
        private readonly Regex                         _locPrefixRgx = new Regex(@"(?<LocationPrefix>-LOCATION_PREFIX\s*(?<LocationPrefixValue>\w+))");
        

        public LocationPrefixCommand(FlashControlFacade flashControlFacade)
        {
            FlashControlFacade = flashControlFacade;
            Name              = "-LOCATION_PREFIX";
            HelpText          = "Location prefix (forwarding)";
            Parameters        = new List<CommandParameter>();
            Category          = "SOLLALIO OPTIONAL";
        }

        public string            Name       { get; private set; }
        public string            HelpText   { get; private set; }
        public string            Category   { get; private set; }
        public List<CommandParameter> Parameters { get; private set; }

        public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
        {
            // The lookup is an exact, case-sensitive element match, so "-location_prefix" counts
            // as absent.
            if (cmdLineArgs.Contains("-LOCATION_PREFIX") == false)
            {
                FlashControlFacade.SollalioConnectionSetup.LocationPrefix = String.Empty;
                Trace.WriteLine("FLASH_LOADER> -LOCATION_PREFIX argument not set.");
                status.ExitCode = ExitCode.Success;
                return;
            }

            // The flag must be followed by another argument, because the index + 1 access relies
            // on it. Joining the two with a space lets the \s* in the pattern span both arguments.
            int    idxOfLocPrefixValue = cmdLineArgs.IndexOf("-LOCATION_PREFIX");
            string locPrefixStrValue   = cmdLineArgs[idxOfLocPrefixValue] + " " + cmdLineArgs[idxOfLocPrefixValue + 1];

            if (_locPrefixRgx.IsMatch(locPrefixStrValue))
            {
                FlashControlFacade.SollalioConnectionSetup.LocationPrefix = _locPrefixRgx.Match(locPrefixStrValue).Groups["LocationPrefixValue"].Value;
                Trace.WriteLine("FLASH_LOADER::LOCATION_PREFIX> " + FlashControlFacade.SollalioConnectionSetup.LocationPrefix);
            }
            else { throw new Exception("Thre is somthing wrong with the regular expression in " + MethodBase.GetCurrentMethod().Name); }
        }

    }
}
