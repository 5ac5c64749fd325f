/*
 * Writes a list of up to ten one-byte device types to the target and verifies them by reading them
 * back. The whole argument list is joined into one string and matched against a pattern that
 * captures each hex value between braces and the password that follows. The values are
 * range-checked and packed into a ten-byte buffer padded with 0xFF. They are then written after
 * switching the device into bootloader mode and setting the password as authorization. A mismatch
 * between written and read-back bytes, or an exception during the write, ends with ProgramError.
 * If the pattern does not match at all, the method returns without touching the status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SOLLALIO.StdInterface.FlashControl;
using FlashLoader_PRJ.Util.FlashControl;

namespace FlashLoader_PRJ.Console.Commands
{
    internal class SetDeviceTypes : ICmdLineCommand
    {
        public FlashControlFacade FlashControlFacade { get; private set; }
        /// <summary>
        /// DeviceTypeValue is repeated, so each hex value becomes a separate capture of one group.
        /// The password starts after the closing brace and a single space and runs greedily to the
        /// end of the joined line, so any later arguments become part of it.
        /// </summary>
        private readonly Regex _rgx           = new Regex(@"(?<SetDeviceTypes>-SET_DEVICE_TYPES\s*\{(?<CurlyBracesContent>\s*(?<DeviceTypeValue>(0[x|X][0-9A-Fa-f]+(?![\.0-9A-Fa-f])))\s*)+\} (?<Password>.+)*)");

        public SetDeviceTypes(FlashControlFacade flashControlFacade)
        {
            FlashControlFacade = flashControlFacade;

            Name              = "-SET_DEVICE_TYPES";
            HelpText          = "Writes Device types to the device. Max 10 bytes. If you set less than 10 device types, all the rest will be filled with 0xFF. Example: -SET_DEVICE_TYPES{0x4C 0X4B} password";
            Category          = "FLASHLOADER COMMAND";
            Parameters        = new List<CommandParameter>(2)
            {
                new CommandParameter("DeviceTypeListing", "{DeviceTypeValue1 DeviceTypeValueX} DeviceTypeValue must be a 8 Bit hex notation => 0xFF", false),
                new CommandParameter("Password", "Password for gain access writing device types", false)
            };
        }

        public string            Name       { get; private set; }
        public string            HelpText   { get; private set; }
        public string            Category   { get; private set; }
        public List<CommandParameter> Parameters { get; private set; }
        public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
        {
            // Joining with spaces lets the braces and the password span several arguments. For
            // example, ["-SET_DEVICE_TYPES", "{0x4C", "0X4B}", "pw"] becomes "-SET_DEVICE_TYPES
            // {0x4C 0X4B} pw".
            string regexMatchString = String.Join(" ", cmdLineArgs);
            if (_rgx.IsMatch(regexMatchString))
            {
                Match rgxMatch = _rgx.Match(regexMatchString);

                if (rgxMatch.Groups["Password"].Success == false)
                {
                    status.ExitCode = ExitCode.InvalidCmdLineArgs;
                    status.Exception = new Exception("Missing Password in the command line arguments");
                    return;
                }

                // The count is checked before packing because the buffer below holds exactly ten
                // bytes.
                if (rgxMatch.Groups["DeviceTypeValue"].Captures.Count > 10)
                {
                    status.ExitCode = ExitCode.InvalidCmdLineArgs;
                    status.Exception = new Exception("More than 10 Device Types in command line arguments");
                    return;
                }

                // Every slot starts as 0xFF so that unused trailing entries are padded. The
                // example values give 0x4C, 0x4B and eight 0xFF bytes.
                byte[] deviceTypeListing = new Byte[10];
                byte indexCnt = 0;
                foreach (byte tmp in deviceTypeListing)
                {
                    deviceTypeListing[indexCnt] = 0xFF;
                    indexCnt++;
                }


                indexCnt = 0;
                foreach (object capture in rgxMatch.Groups["DeviceTypeValue"].Captures)
                {
                    // Base-16 conversion accepts the 0x prefix. A value such as 0x1FF passes the
                    // pattern but is rejected here because it needs more than one byte.
                    Int32 deviceTypeValue = Convert.ToInt32(((Capture)capture).Value, 16);
                    if (deviceTypeValue > 0xFF)
                    {
                        status.ExitCode = ExitCode.InvalidCmdLineArgs;
                        status.Exception = new Exception("Device Type value 0x" + deviceTypeValue.ToString("X") + " is bigger than 0xFF");
                        return;
                    }
                    deviceTypeListing[indexCnt] = Convert.ToByte(deviceTypeValue);
                    indexCnt++;
                }

                try
                {
                    FlashControlFacade.SwitchToBootLoaderMode("FLASH_LOADER::SET_DEVICE_TYPES>");
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("FLASH_LOADER::SET_DEVICE_TYPES> Force device into BootLoader Mode failed");
                    status.Exception = ex;
                    status.ExitCode = ExitCode.FailedToEnterFlashMode;
                }

                // write the data...
                try
                {
                    FlashControlFacade.FlashControl.Authorization = rgxMatch.Groups["Password"].Value;
                    FlashControlFacade.FlashControl.SetDeviceTypes(deviceTypeListing);
                    // Both listings are formatted so that a mismatch can print what was written
                    // next to what came back. Each byte is shown in hex without a leading zero, so
                    // 5 prints as 0x5 and 255 as 0xFF.
                    byte[] deviceTypesReadBack = FlashControlFacade.FlashControl.GetDeviceTypes();

                    String          set       = "{";
                    String          readback  = "{";
                    int             idx       = 0;
                    foreach (byte deviceType in deviceTypeListing)
                    {
                        set += " 0x" + deviceType.ToString("X");
                        readback += " 0x" + deviceTypesReadBack[idx].ToString("X");
                        idx++;
                    }
                    set += " }";
                    readback += " }";
                    
                    // compare the two listings
                    idx = 0;
                    // Bytes are compared position by position. The first difference prints both
                    // listings and ends the command with ProgramError.
                    foreach (byte deviceType in deviceTypesReadBack)
                    {
                        if (deviceType != deviceTypeListing[idx])
                        {
                            status.ExitCode = ExitCode.ProgramError;
                            System.Console.WriteLine("FLASH_LOADER::SET_DEVICE_TYPES> Readback DeviceTypes missmatch!");
                            System.Console.WriteLine("FLASH_LOADER::SET_DEVICE_TYPES> DeviceTypes Set values: " + set);
                            System.Console.WriteLine("FLASH_LOADER::SET_DEVICE_TYPES> DeviceTypes Readback  : " + readback);
                            
                            status.ExitCode = ExitCode.ProgramError;
                            return;
                        }
                        idx++;
                    }
                    System.Console.WriteLine("FLASH_LOADER::SET_DEVICE_TYPES> Successful. DeviceTypes: " + set);
                    status.ExitCode = ExitCode.Success;
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("FLASH_LOADER::SET_DEVICE_TYPES> SetDeviceTypes failed");
                    status.Exception = ex;
                    status.ExitCode = ExitCode.ProgramError;
                }
            }
        }  
    }
}
