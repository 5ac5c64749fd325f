/*
 * Maps each operation of the device entity to a fixed signed 32-bit code, with get_ and set_ pairs
 * for writable values and plain names for operations such as reset.
 */
namespace SOLLALIO.StdInterface.Device
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_Device.
    /// </summary>
    internal enum eDeviceFunctionCodes
    {
        eDeviceFC_get_UniqueId = -1400155672,
        eDeviceFC_get_SerialNr = -1968229322,
        eDeviceFC_set_SerialNr = -1968210838,
        eDeviceFC_get_IdentNr = 1020159200,
        eDeviceFC_set_IdentNr = 1020176204,
        eDeviceFC_get_ProductName = 1101080657,
        eDeviceFC_get_ServiceTag = -750798625,
        eDeviceFC_set_ServiceTag = -750319533,
        /// <summary>
        /// These two codes equal the Plateau time codes, so a code is distinct only within its own
        /// entity.
        /// </summary>
        eDeviceFC_get_Time = -675044170,
        eDeviceFC_set_Time = -675043598,
        eDeviceFC_get_DeviceState = 1322702021,
        eDeviceFC_get_NE107_Status = 506812185,
        eDeviceFC_reset = 1636124867,
    }
}
