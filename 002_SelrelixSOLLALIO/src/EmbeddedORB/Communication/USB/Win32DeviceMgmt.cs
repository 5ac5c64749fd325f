using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.USB
{
    /// <summary>
    /// Lists the present Windows devices of a setup class (e.g. "Ports", "Usb") through the SetupAPI.
    /// </summary>
    public class Win32DeviceMgmt
    {
        /// <summary>
        /// One present device. A field stays null when Windows does not provide the value.
        /// </summary>
        public class DeviceInfo
        {
            public string friendly_name;
            public string bus_description;
            public string device_instance_path;
        }

        #region DLL Import

        /// <summary>
        /// Only devices attached now are listed; without DIGCF_PRESENT the set would also hold
        /// devices that were installed once and are unplugged.
        /// </summary>
        private const uint DIGCF_PRESENT = 0x00000002;
        private const uint SPDRP_FRIENDLYNAME = 0x0000000C;
        /// <summary>
        /// The bus description is kept only when the property comes back with this type; any other
        /// type leaves the field null.
        /// </summary>
        private const uint DEVPROP_TYPE_STRING = 0x00000012;
        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        /// <summary>
        /// This capacity is handed to SetupDiGetDeviceInstanceId. An id that does not fit makes the
        /// call fail, and device_instance_path then stays null.
        /// </summary>
        private const int MAX_DEVICE_ID_LEN = 200;
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        /// <summary>
        /// The sequential layout must match the native SP_DEVINFO_DATA that SetupAPI fills in, so
        /// keep the field order and types.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SP_DEVINFO_DATA
        {
            public uint cbSize;
            public Guid ClassGuid;
            public uint DevInst;
            public IntPtr Reserved;
        }

        /// <summary>
        /// This key is passed by reference to native code, so fmtid must come before pid.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DEVPROPKEY { public Guid fmtid; public uint pid; }

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "SetupDiClassGuidsFromNameW")]
        private static extern bool SetupDiClassGuidsFromName(string ClassName, [Out] Guid[] ClassGuidList, uint ClassGuidListSize, out uint RequiredSize);

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "SetupDiGetClassDevsW")]
        private static extern IntPtr SetupDiGetClassDevs(ref Guid ClassGuid, string Enumerator, IntPtr hwndParent, uint Flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, uint MemberIndex, ref SP_DEVINFO_DATA DeviceInfoData);

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "SetupDiGetDeviceRegistryPropertyW")]
        private static extern bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, uint Property,
                                                                    out uint PropertyRegDataType, byte[] PropertyBuffer, uint PropertyBufferSize, out uint RequiredSize);

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "SetupDiGetDeviceInstanceIdW")]
        private static extern bool SetupDiGetDeviceInstanceId(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, StringBuilder DeviceInstanceId,
                                                              int DeviceInstanceIdSize, out int RequiredSize);

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetupDiGetDevicePropertyW(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, ref DEVPROPKEY PropertyKey,
                                                             out uint PropertyType, byte[] PropertyBuffer, uint PropertyBufferSize, out uint RequiredSize, uint Flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns all present devices of the given setup class name. An unknown class name gives an
        /// empty list; a failing SetupAPI call throws a Win32Exception.
        /// </summary>
        public static List<DeviceInfo> getDeviceInfoList(string deviceClassName)
        {
            List<DeviceInfo> deviceList = new List<DeviceInfo>();

            // A class name normally maps to exactly one GUID; retry with the reported size if not.
            Guid[] classGuids = new Guid[1];
            uint guidCount;
            if (!SetupDiClassGuidsFromName(deviceClassName, classGuids, (uint)classGuids.Length, out guidCount))
            {
                // Any error other than a too-small array is a real failure. An unknown class name
                // does not fail here: it reports zero GUIDs.
                if (Marshal.GetLastWin32Error() != ERROR_INSUFFICIENT_BUFFER)
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                // The failed call has set guidCount to the number of GUIDs needed.
                classGuids = new Guid[guidCount];
                if (!SetupDiClassGuidsFromName(deviceClassName, classGuids, (uint)classGuids.Length, out guidCount))
                    throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            // A guidCount of 0 gives an empty list. Min keeps the index inside the array, whatever
            // count was reported.
            for (int g = 0; g < Math.Min((int)guidCount, classGuids.Length); g++)
            {
                Guid classGuid = classGuids[g];
                IntPtr deviceInfoSet = SetupDiGetClassDevs(ref classGuid, null, IntPtr.Zero, DIGCF_PRESENT);
                // SetupDiGetClassDevs signals failure with INVALID_HANDLE_VALUE (-1), not zero.
                if (deviceInfoSet == INVALID_HANDLE_VALUE)
                    throw new Win32Exception(Marshal.GetLastWin32Error());

                // Each class GUID gets its own info set. The finally frees it before the next
                // GUID, even when a query throws.
                try
                {
                    // cbSize must be set before the first SetupDiEnumDeviceInfo. The same struct
                    // is reused and overwritten for every index.
                    SP_DEVINFO_DATA deviceInfoData = new SP_DEVINFO_DATA { cbSize = (uint)Marshal.SizeOf(typeof(SP_DEVINFO_DATA)) };
                    DEVPROPKEY busKey = new DEVPROPKEY // DEVPKEY_Device_BusReportedDeviceDesc
                    {
                        fmtid = new Guid(0x540b947e, 0x8b40, 0x45bc, 0xa8, 0xa2, 0x6a, 0x0b, 0x89, 0x4c, 0xbd, 0xa2), pid = 4
                    };

                    // Enumeration ends when SetupDiEnumDeviceInfo fails (ERROR_NO_MORE_ITEMS).
                    for (uint index = 0; SetupDiEnumDeviceInfo(deviceInfoSet, index, ref deviceInfoData); index++)
                    {
                        DeviceInfo device = new DeviceInfo();
                        // Both lambdas capture these. regType is never checked, but propType must
                        // be a string type.
                        uint regType, propType;
                        // This stays null when the device has no friendly name, because the size
                        // query then does not report ERROR_INSUFFICIENT_BUFFER.
                        device.friendly_name = queryString((byte[] buffer, uint size, out uint required) =>
                            SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref deviceInfoData, SPDRP_FRIENDLYNAME, out regType, buffer, size, out required));
                        device.bus_description = queryString((byte[] buffer, uint size, out uint required) =>
                            SetupDiGetDevicePropertyW(deviceInfoSet, ref deviceInfoData, ref busKey, out propType, buffer, size, out required, 0)
                            && propType == DEVPROP_TYPE_STRING);

                        StringBuilder instanceId = new StringBuilder(MAX_DEVICE_ID_LEN);
                        // The required size is discarded. If the call fails, the field stays null
                        // and the device is still listed.
                        if (SetupDiGetDeviceInstanceId(deviceInfoSet, ref deviceInfoData, instanceId, instanceId.Capacity, out _))
                            device.device_instance_path = instanceId.ToString();
                        deviceList.Add(device);
                    }
                }
                finally
                {
                    SetupDiDestroyDeviceInfoList(deviceInfoSet);
                }
            }

            return deviceList;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This is the two-call pattern. A null buffer with size 0 asks only for the size in bytes,
        /// returned in required.
        /// </summary>
        private delegate bool BufferQuery(byte[] buffer, uint size, out uint required);

        /// <summary>
        /// Runs a SetupAPI property query twice (size, then data) and returns the UTF-16 string up to
        /// the first null character, or null if the property is not available.
        /// </summary>
        private static string queryString(BufferQuery query)
        {
            uint size;
            // The size query has three outcomes that mean no value: it succeeds with no buffer, it
            // fails with another error, or it reports 0 bytes. Each gives null, not an exception.
            if (query(null, 0, out size) || (Marshal.GetLastWin32Error() != ERROR_INSUFFICIENT_BUFFER) || (size == 0))
                return null;

            // The size is in bytes of UTF-16. For example, "COM3" plus its terminator is 10 bytes.
            byte[] buffer = new byte[size];
            if (!query(buffer, size, out size))
                return null;
            // The second call rewrites size with the bytes it reports. Min keeps the decode inside
            // the buffer.
            string text = Encoding.Unicode.GetString(buffer, 0, (int)Math.Min(size, (uint)buffer.Length));
            // The returned text carries a terminating null character. Everything from the first
            // one on is dropped.
            int end = text.IndexOf('\0');
            return (end >= 0) ? text.Substring(0, end) : text;
        }

        #endregion
    }
}
