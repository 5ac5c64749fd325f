/*
 * Implements "-GET_DEVICE_TYPES": it forces boot loader mode, reads the stored device type list as
 * a byte array and prints it as a brace-enclosed list of hex bytes. The exception handling follows
 * the same pattern as the device ID read. DeviceTypesNotSetException maps to DeviceTypesNotSet,
 * anything else maps to ProgramError, and either way the exception is kept on the status.
 */
using System;
using System.Collections.Generic;
using FlashLoader_PRJ.Util.FlashControl;
using NLog;

namespace FlashLoader_PRJ.Console.Commands
{
   internal class GetDeviceTypes : ICmdLineCommand
   {
      private readonly FlashControlFacade _flashControlFacade;

      public GetDeviceTypes(FlashControlFacade flashControlFacade)
      {
         _flashControlFacade = flashControlFacade;
         Name = "-GET_DEVICE_TYPES";
         HelpText = "Reads the actual stored DeviceTypes List"; 
         Parameters = new List<CommandParameter>();
         Category = "FLASHLOADER COMMAND";
      }

      #region ICmdLineCommand Members
      public string Name { get; private set; }
      public string HelpText { get; private set; }
      public string Category { get; private set; }
      public List<CommandParameter> Parameters { get; private set; }

      public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
      {
         if (cmdLineArgs.Contains(Name))
         {
            try
            {
               _flashControlFacade.SwitchToBootLoaderMode(callerInfo: "FLASH_LOADER::GET_DEVICE_TYPES>");
               byte[] deviceTypes = _flashControlFacade.FlashControl.GetDeviceTypes();

               // The printed form is built by concatenation. Format "X" is uppercase hex with no
               // zero padding, so the bytes 0x01 and 0xAB print as "{ 0x1 0xAB }" and an empty
               // array prints "{ }".
               string deviceTypesByteString = "{";
               foreach (var b in deviceTypes)
               {
                  deviceTypesByteString += " 0x" + b.ToString(format: "X");
               }
               deviceTypesByteString += " }";
               System.Console.WriteLine(value: $"FLASH_LOADER::GET_DEVICE_TYPES> DeviceTypes: " + deviceTypesByteString);
               status.ExitCode = ExitCode.Success;
            }
            catch (System.Exception exception)
            {

               if (exception is DeviceTypesNotSetException)
               {
                  System.Console.WriteLine(value: $"At the Embedded device the Device Types are not set");
                  status.ExitCode = ExitCode.DeviceTypesNotSet;
                  status.Exception = exception;
               }
               else
               {
                  // On this generic path nothing is written to the console or the log; only the
                  // status carries the exception.
                  status.ExitCode = ExitCode.ProgramError;
                  status.Exception = exception;
               }
            }
         }
         else
         {
            status.ExitCode = ExitCode.CommandLineArgsNotFit;
         }
      }

      protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();
      #endregion
   }
}
