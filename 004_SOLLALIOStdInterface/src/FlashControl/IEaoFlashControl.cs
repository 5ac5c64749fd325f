using System.Runtime.InteropServices;

namespace SOLLALIO.StdInterface.FlashControl
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_FlashControl.
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("05189DC0-5009-6E56-EBAD-04CB82BBBFC9")]
    public interface IEaoFlashControl
    {
        /// <summary>
        /// Contains the currently selected Module number. Set this value to select another device.
        /// </summary>
        byte ModuleNumber { get; set; }

        /// <summary>
        /// This method returns the number of devices.
        /// </summary>
        /// <param name="returnUByte">Defines the structure to return the number of contained modules.</param>
        void getNumberOfModules(out byte returnUByte);

        /// <summary>
        /// This methode returns the module number which is compatible with the specified identification number.
        /// </summary>
        /// <param name="returnUByte">The return value contains the module number.</param>
        /// <param name="identNumber">The assembly identification number to check.</param>
        /// <param name="index">The index of the part. Use zero for the first instance, 1 for the second, and so on.</param>
        void getModuleNumber(out byte returnUByte, string identNumber, byte index);

        /// <summary>
        /// This method returns the device identification.
        /// </summary>
        /// <param name="returnUInt">Contains the device id.</param>
        void getDeviceId(out uint returnUInt);

        /// <summary>
        /// This method sets the device identification.
        /// </summary>
        /// <param name="deviceId">Contains the device id.</param>
        /// <param name="authorisation">Password to authorize this action.</param>
        void setDeviceId(uint deviceId, string authorisation);

        /// <summary>
        /// This method returns the device types which are useable with the bootloader.
        /// </summary>
        /// <param name="returnArray">Number of device types.</param>
        /// <param name="returnArraySize">Size of device types number.</param>
        void getDeviceTypes(out byte[] returnArray, int returnArraySize);

        /// <summary>
        /// This method sets the device types which are useable with the bootloader.
        /// </summary>
        /// <param name="devTypes">Field with device types.</param>
        /// <param name="devTypesSize">Size of device type number.</param>
        /// <param name="authorisation">Password to authorize this action.</param>
        void setDeviceTypes(byte[] devTypes, int devTypesSize, string authorisation);

        /// <summary>
        /// This method returns the initial application data of the bootloader software.
        /// </summary>
        /// <param name="returnStruct">Returning structure to application info of bootloader.</param>
        void getBootLoaderInfo(out sApplicationInfo returnStruct);

        /// <summary>
        /// This method returns the application information of the application software.
        /// </summary>
        /// <param name="returnStruct">Returning structure to application info of the application.</param>
        void getApplicationInfo(out sApplicationInfo returnStruct);

        /// <summary>
        /// This method sets the application information of the application software.
        /// </summary>
        /// <param name="appInfo">Setting structure to application info of the application.</param>
        void setApplicationInfo(sApplicationInfo appInfo);

        /// <summary>
        /// This method erases the application information of the application software.
        /// </summary>
        void eraseApplicationInfo();

        /// <summary>
        /// This method writes the application programming information around the application software.
        /// </summary>
        /// <param name="appCode">Complete application code.</param>
        /// <param name="appCodeSize">The length of the provided array</param>
        void writeApplication(byte[] appCode, int appCodeSize);

        /// <summary>
        /// This method starts the application software.
        /// </summary>
        void startApplication();

        /// <summary>
        /// This method starts the bootloader software.
        /// </summary>
        void startBootLoader();

        /// <summary>
        /// This method starts the bootloader acting software.
        /// </summary>
        void startBootLoaderOrigin();
    }

    /// <summary>
    /// Function codes for IEaoFlashControl members. The values must match the device's codes.
    /// ModuleNumber selects the module that later calls act on.
    /// </summary>
    internal enum eFlashControlFunctionCodes
    {
        /// <summary>
        /// Write ModuleNumber before the per-module calls when another module is meant.
        /// </summary>
        eFlashControlFC_get_ModuleNumber = 596699538,
        eFlashControlFC_set_ModuleNumber = 597270430,
        eFlashControlFC_getNumberOfModules = 286059378,
        eFlashControlFC_getModuleNumber = 1456470992,
        /// <summary>
        /// setDeviceId and setDeviceTypes also pass an authorisation string along with their data.
        /// </summary>
        eFlashControlFC_getDeviceId = 546660023,
        eFlashControlFC_setDeviceId = 546680075,
        /// <summary>
        /// getDeviceTypes and setDeviceTypes pass an array together with an explicit size argument.
        /// </summary>
        eFlashControlFC_getDeviceTypes = -808618148,
        eFlashControlFC_setDeviceTypes = -809791368,
        eFlashControlFC_getBootLoaderInfo = -1008347537,
        eFlashControlFC_getApplicationInfo = -1262094314,
        eFlashControlFC_setApplicationInfo = -1339927478,
        /// <summary>
        /// eraseApplicationInfo, writeApplication and the start codes are separate calls, and any
        /// order between them is up to the caller. writeApplication passes the whole code image
        /// with its length.
        /// </summary>
        eFlashControlFC_eraseApplicationInfo = 727309292,
        eFlashControlFC_writeApplication = -905981606,
        /// <summary>
        /// Three distinct start codes exist: application, bootloader and the bootloader origin. Do
        /// not merge them.
        /// </summary>
        eFlashControlFC_startApplication = 1065321102,
        eFlashControlFC_startBootLoader = -2004067741,
        eFlashControlFC_startBootLoaderOrigin = 349260135,
    }
}
