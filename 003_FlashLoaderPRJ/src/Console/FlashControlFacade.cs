/*
 * Finds out which mode a connected device is in and moves it into the bootloader or the
 * application, then checks the result by detecting the device again. Both switch methods start
 * with DetectDevice on the remote address from the connection setup and branch on the Mode it
 * leaves on FlashControl, so Mode is shared state that is read right after each detection. Failing
 * to reach bootloader mode, or finding an unexpected mode, raises an exception. A failed
 * application start after a bootloader run is only logged.
 */
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using FlashLoader_PRJ.Util.FlashControl;
using NLog;
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace FlashLoader_PRJ.Console
{
    /// <summary>
    /// Moves a device between bootloader and application. FlashControl and SollalioConnectionSetup must
    /// be set before either switch method is called. The wait times start from the application
    /// settings.
    /// </summary>
    public class FlashControlFacade
    {
        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public FlashControlFacade()
        {
            // Copied once from the settings (default setting values 15000 and 5000); as plain
            // settable properties they can be replaced after construction.
            MaxAppStartupTime = Properties.Settings.Default.MaxAppStartupTime;
            StartBootLoaderTryTime = Properties.Settings.Default.StartBootLoaderTryTime;
        }

        public FlashControl FlashControl { get; set; }


        public SollalioConnectionSetup SollalioConnectionSetup { get; set; }

        public int MaxAppStartupTime { get; set; }

        public int StartBootLoaderTryTime { get; set; }

        public void SwitchToBootLoaderMode(string callerInfo)
        {
            Logger.Trace(MethodInfo.GetCurrentMethod().Name);

            // MaxAppStartupTime is passed as the second argument in every DetectDevice call of
            // both switch methods.
            FlashControl.DetectDevice(SollalioConnectionSetup.RemoteAddress, MaxAppStartupTime);

            switch (FlashControl.Mode)
            {
                case FlashControlMode.SystemConnection:

                    Logger.Info(callerInfo + " Device Application is running. ");
                    Logger.Info(callerInfo + " Force into BootLoader Mode. ");

                    // After forcing the bootloader, the device is detected again; only
                    // FlashConnection counts as success, and any other mode throws.
                    FlashControl.StartBootLoader(StartBootLoaderTryTime);
                    FlashControl.DetectDevice(SollalioConnectionSetup.RemoteAddress, MaxAppStartupTime);
                    if (FlashControl.Mode != FlashControlMode.FlashConnection)
                    {
                        Logger.Error(callerInfo + " Invalid State! Expected State: FlashControlMode.FlashConnection but was " + Enum.GetName(typeof(FlashControlMode), FlashControl.Mode));
                        throw new Exception("Device did not switch into BootLoader Mode");
                    }
                    break;

                // Already in the bootloader: nothing more is done.
                case FlashControlMode.FlashConnection:
                    Logger.Trace(MethodInfo.GetCurrentMethod().Name + "\tDevice is in FlashControlMode.FlashConnection");
                    break;

                // Any other mode throws, so a normal return means the device was last detected in
                // FlashConnection.
                default:
                    Logger.Info(callerInfo + " Invalid State! Expected State: FlashControlMode.FlashConnection but was " + Enum.GetName(typeof(FlashControlMode), FlashControl.Mode));
                    throw new Exception("Device did not switch into BootLoader Mode");
            }
        }

        public void SwitchToApplicationMode(string callerInfo)
        {
            FlashControl.DetectDevice(SollalioConnectionSetup.RemoteAddress, MaxAppStartupTime);

            switch (FlashControl.Mode)
            {
                // Application already running: nothing is started.
                case FlashControlMode.SystemConnection:
                    Logger.Info(callerInfo + " Device Application is already running.");
                    break;

                case FlashControlMode.FlashConnection:

                    Logger.Info(callerInfo + " Bootloader is running. Start Application now ...");

                    // The start is waited on synchronously with MaxAppStartupTime, so this call
                    // blocks the caller until the task ends.
                    Task task = FlashControl.StartApplicationAsync(MaxAppStartupTime);
                    task.Wait();

                    if (task.IsFaulted)
                    {
                        if (task.Exception != null)
                        {
                            throw new Exception("FlashControlFacade.SwitchToApplicationMode() failed.", task.Exception);
                        }
                        throw new Exception("FlashControlFacade.SwitchToApplicationMode() failed.");
                    }

                    // The result is checked by a fresh detection; a device still not in
                    // SystemConnection is only logged, so the method returns normally and its
                    // caller cannot tell the start failed.
                    FlashControl.DetectDevice(SollalioConnectionSetup.RemoteAddress, MaxAppStartupTime);
                    if (FlashControl.Mode == FlashControlMode.SystemConnection)
                    {
                        Logger.Info(callerInfo + " Device Application successful started.");
                    }
                    else
                    {
                        Logger.Info(callerInfo + " Start Device Application failed");
                    }
                    break;
                // Any mode other than the two handled ones throws.
                default:
                    Logger.Info(callerInfo + " Invalid State! Expected State: FlashControlMode.SystemConnection but was " + Enum.GetName(typeof(FlashControlMode), FlashControl.Mode));
                    throw new Exception("Device did not switch into Application Mode");
            }
        }
    }
}
