/*
 * Reads the optional -REMOTE_ORB_ADDRESS flag and stores a 32-bit remote address in the SOLLALIO
 * connection setup held by the facade. A missing flag, or a value that does not fit the hex
 * pattern, falls back to 0xFFFFFFFF, which the messages call the broadcast address. Unlike the
 * sibling option commands, this one writes its messages to the console instead of Trace. On both
 * paths the chosen address is echoed in hex.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace FlashLoader_PRJ.Console.Commands
{
    internal class RemoteOrbAddressCommand : ICmdLineCommand
    {
        public FlashControlFacade FlashControlFacade { get; private set; }
        /// <summary>
        /// The value must start with 0x or 0X and may not be directly followed by another hex digit
        /// or a dot. For example, "0x1A.2" fails to match because backtracking cannot find a digit
        /// boundary that satisfies the lookahead.
        /// </summary>
        private readonly Regex _remoteAddressRgx = new Regex(@"(?<RemoteAddress>-REMOTE_ORB_ADDRESS\s*(?<RemoteAddressValue>0[x|X][0-9A-Fa-f]+(?![\.0-9A-Fa-f])+))");

        public RemoteOrbAddressCommand(FlashControlFacade flashControlFacade)
        {
            FlashControlFacade = flashControlFacade;
            Name               = "-REMOTE_ORB_ADDRESS";
            HelpText           = "Remote ORB Server Address in HEX format. If not defined 0xFFFFFFFF will be used";
            Parameters         = new List<CommandParameter>();
            Category           = "SOLLALIO OPTIONAL";
        }

        public string            Name       { get; private set; }
        public string            HelpText   { get; private set; }
        public string            Category   { get; private set; }
        public List<CommandParameter> Parameters { get; private set; }

        public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
        {
            if (cmdLineArgs.Contains("-REMOTE_ORB_ADDRESS") == false)
            {
                // 0xFFFFFFFF is the largest 32-bit unsigned value, and ToString("X") prints it as
                // FFFFFFFF.
                FlashControlFacade.SollalioConnectionSetup.RemoteAddress = 0xFFFFFFFF;
                status.ExitCode = ExitCode.Success;
                System.Console.WriteLine("FLASH_LOADER> -REMOTE_ORB_ADDRESS argument not found. Broadcast address will be used");
                
                System.Console.WriteLine("FLASH_LOADER::REMOTE_ORB_ADDRESS> SOLLALIO Remote Address: " + FlashControlFacade.SollalioConnectionSetup.RemoteAddress.ToString("X"));
                return;
            }

            int    indexAddressValue = cmdLineArgs.IndexOf("-REMOTE_ORB_ADDRESS");
            string remoteAddressStrValue = cmdLineArgs[indexAddressValue] + " " + cmdLineArgs[indexAddressValue + 1];
            // Convert.ToUInt32 with base 16 accepts the 0x prefix kept in the captured value, so
            // "0x1A" becomes 26 and is echoed as "1A". The pattern is tested a second time below
            // only to choose the message.
            FlashControlFacade.SollalioConnectionSetup.RemoteAddress = !_remoteAddressRgx.IsMatch(remoteAddressStrValue) ? 0xFFFFFFFF : Convert.ToUInt32(_remoteAddressRgx.Match(remoteAddressStrValue).Groups["RemoteAddressValue"].Value, 16);
            if(!_remoteAddressRgx.IsMatch(remoteAddressStrValue))
            {
                System.Console.WriteLine("FLASH_LOADER> -REMOTE_ORB_ADDRESS argument not found. Broadcast address will be used");
            }
            System.Console.WriteLine("FLASH_LOADER::REMOTE_ORB_ADDRESS> " +
                FlashControlFacade.SollalioConnectionSetup.RemoteAddress.ToString("X"));
        }
    }
}
