/*
 * Implements "-SET_DEVICE_ID" with a decimal ID and a password. It extracts both from the whole
 * command line, forces boot loader mode, sets the password as the flash control's Authorization,
 * writes the ID and reads it back to confirm. If boot loader mode cannot be entered, it returns
 * early with FailedToEnterFlashMode. A failed write or read, or a readback that differs from the
 * written value, ends in ProgramError, and only an exact readback match gives Success.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FlashLoader_PRJ.Util.FlashControl;

namespace FlashLoader_PRJ.Console.Commands
{
   internal class SetDeviceId : ICmdLineCommand
   {
      public FlashControlFacade FlashControlFacade { get; private set; }
      /// <summary>
      /// Matched against the space-joined argument list, so the position in the list does not
      /// matter. "-SET_DEVICE_ID 1234 secret" yields DeviceIdValue "1234" and Password "secret".
      /// The password may contain only word characters.
      /// </summary>
      private readonly Regex _rgx = new Regex(pattern: @"(?<SetDeviceIdAsync>-SET_DEVICE_ID\s*(?<DeviceIdValue>\d+)\s*\s*(?<Password>\w+))\s*");

      public SetDeviceId(FlashControlFacade flashControlFacade)
      {
         FlashControlFacade = flashControlFacade;
         Name = "-SET_DEVICE_ID";
         HelpText = "Writes Device ID to the device."; 
         Category = "FLASHLOADER COMMAND";
         Parameters = new List<CommandParameter>()
         {
            new CommandParameter(name: "DeviceIdValue", helpText: "Device Id value (decimal only)", optional: false),
            new CommandParameter(name: "Password", helpText: "Password for gain access writing device id", optional: false)
         };
      }
      #region ICmdLineCommand Members
      public string Name { get; private set; }
      public string HelpText { get; private set; }
      public string Category { get; private set; }

      public List<CommandParameter> Parameters { get; private set; }
      
      public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
      {
         // Joining the arguments first lets the pattern span the flag, ID and password even though
         // they are separate tokens.
         string cmdLine = string.Join(separator: " ", values: cmdLineArgs);

         if (_rgx.IsMatch(input: cmdLine))
         {
            Match match = _rgx.Match(input: cmdLine);

            // This conversion runs before any try block, so an ID above UInt32.MaxValue
            // (4294967295) raises an OverflowException to the caller.
            UInt32 deviceId = Convert.ToUInt32(value: match.Groups[groupname: "DeviceIdValue"].Value);

            try
            {
               // The mode switch has its own try block so that its failure gets a different exit
               // code from a failed write.
               FlashControlFacade.SwitchToBootLoaderMode(callerInfo: "FLASH_LOADER::SET_DEVICE_ID>");
            }
            catch (Exception exception)
            {
               System.Console.WriteLine(value: "FLASH_LOADER::SET_DEVICE_ID> Force device into BootLoader Mode failed");
               status.Exception = exception;
               status.ExitCode  = ExitCode.FailedToEnterFlashMode;
               return;
            }

            try
            {
               // The Authorization is taken from the Password group and assigned before the write
               // call.
               FlashControlFacade.FlashControl.Authorization = match.Groups[groupname: "Password"].Value;
               FlashControlFacade.FlashControl.SetDeviceId(deviceId: deviceId);
               // The ID is read back after the write, and the two values are compared below to
               // confirm the write.
               uint deviceIdReadback = FlashControlFacade.FlashControl.GetDeviceId();
              
               if (deviceId != deviceIdReadback)
               {
                  status.ExitCode = ExitCode.ProgramError;
                  System.Console.WriteLine(value: "FLASH_LOADER::SET_DEVICE_ID> Readback DeviceTypes missmatch!");
                  System.Console.WriteLine(value: "FLASH_LOADER::SET_DEVICE_ID> DeviceID Set value: " + deviceId.ToString());
                  System.Console.WriteLine(value: "FLASH_LOADER::SET_DEVICE_ID> DeviceID Readback : " + deviceIdReadback.ToString());
                  status.ExitCode = ExitCode.ProgramError;

               }
               else
               {
                  System.Console.WriteLine(value: "FLASH_LOADER::SET_DEVICE_ID> Successful. DeviceId: " + deviceIdReadback.ToString());
                  status.ExitCode = ExitCode.Success;
               }
            }
            catch (Exception exception)
            {
               System.Console.WriteLine( value: "FLASH_LOADER::SET_DEVICE_ID> SetDeviceId failed");
               status.Exception = exception;
               status.ExitCode = ExitCode.ProgramError;
            }
         }
      }
      #endregion
   }
}
