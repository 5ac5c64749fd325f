/*
 * Handles the -START_APP flag by asking the facade to switch the device into application mode. It
 * passes "FLASH_LOADER::START_APP", which is built by stripping the dash from the name. A failed
 * switch is recorded as ProgramError together with its exception. Unlike the optional SOLLALIO
 * options, an argument list without the flag is reported as InvalidCmdLineArgs rather than
 * success.
 */
using System;
using System.Collections.Generic;

namespace FlashLoader_PRJ.Console.Commands
{
    internal class StartApplication : ICmdLineCommand
    {
        public FlashControlFacade FlashControlFacade { get; private set; }

        public StartApplication(FlashControlFacade flashControlFacade)
        {
            FlashControlFacade = flashControlFacade;

            Name              = "-START_APP";
            HelpText          = "Starts an application if available";
            Parameters        = new List<CommandParameter>();
            Category          = "FLASHLOADER COMMAND";
        }

        public string            Name       { get; private set; }
        public string            HelpText   { get; private set; }
        public string            Category   { get; private set; }
        public List<CommandParameter> Parameters { get; private set; }

        public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
        {
            // Name serves as the flag text, so the lookup and the string passed to the facade stay
            // in step.
            if (cmdLineArgs.Contains(Name))
            {
                try
                {
                    FlashControlFacade.SwitchToApplicationMode("FLASH_LOADER::" + Name.Replace("-", ""));
                    status.ExitCode = ExitCode.Success;
                }
                catch (Exception ex)
                {
                    status.ExitCode = ExitCode.ProgramError;
                    status.Exception = ex;
                }
            }
            else
            {
                status.ExitCode = ExitCode.InvalidCmdLineArgs;
            }
        }
    }
}
