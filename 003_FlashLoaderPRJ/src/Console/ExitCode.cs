/*
 * Result codes that a command records in its status. Each is numbered explicitly, with Success as
 * 0 and failures from 1 to 14, so reordering the members keeps the numbers unchanged.
 */
namespace FlashLoader_PRJ.Console
{
    public enum ExitCode
    {
        Success                =  0,
        CommunicationFailed    =  1,
        InvalidCmdLineArgs     =  2,
        CommandLineArgsNotFit  =  3,
        InvalidDeviceMode      =  4,
        FailedToEnterFlashMode =  5,
        InvalidMethParameter   =  6,
        InvalidFile            =  7,
        FileNotFound           =  8,
        StartAppFailed         =  9,
        ProgramError           = 10,
        VerifyError            = 11,
        AppInfoNotSet          = 12,
        DeviceTypesNotSet      = 13,
        DeviceIdNotSet         = 14
    }
}
