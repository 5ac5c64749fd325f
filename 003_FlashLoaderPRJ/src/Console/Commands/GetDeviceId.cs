/*
 * Implements "-GET_DEVICE_ID": after forcing boot loader mode it reads the device ID as an
 * unsigned 32-bit value and prints it in decimal. A DeviceIdNotSetException yields DeviceIdNotSet
 * and a console notice. Any other exception yields ProgramError with nothing printed. In both
 * cases the exception is stored on the status.
 */
using System.Collections.Generic;
using FlashLoader_PRJ.Util.FlashControl;

namespace FlashLoader_PRJ.Console.Commands
{
   internal class GetDeviceId : ICmdLineCommand
   {
      /// <summary>
      /// The facade supplies both the mode switch and the FlashControl object used for the read.
      /// </summary>
      private readonly FlashControlFacade _flashControlFacade;

      public GetDeviceId(FlashControlFacade flashControlFacade)
      {
         _flashControlFacade = flashControlFacade;
         Name = "-GET_DEVICE_ID";
         HelpText = "Provides the actual stored DeviceId (decimal)"; 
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
         if (cmdLineArgs.Contains(item: Name))
         {
            try
            {
               _flashControlFacade.SwitchToBootLoaderMode(callerInfo: "FLASH_LOADER::GET_DEVICE_ID>");
               uint deviceId = _flashControlFacade.FlashControl.GetDeviceId();
               // uint.ToString() prints plain decimal, so an ID of 0x1234 is shown as 4660, which
               // matches the help text.
               System.Console.WriteLine(value: $"FLASH_LOADER::GET_DEVICE_ID> DeviceId: " + deviceId.ToString());
               status.ExitCode = ExitCode.Success;
            }
            catch (System.Exception exception)
            {
               if (exception is DeviceIdNotSetException)
               {
                  System.Console.WriteLine(value: $"FLASH_LOADER::GET_DEVICE_ID> DeviceId was not set on the device");
                  status.ExitCode = ExitCode.DeviceIdNotSet;
                  status.Exception = exception;
               }
               else
               {
                  // Unlike the not-set case, nothing is printed here, so the caller has to inspect
                  // status.Exception.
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

      #endregion
   }
}
