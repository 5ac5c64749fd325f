/*
 * Lists serial COM ports whose USB VID/PID matches one of two declared pairs, and opens a
 * SerialPort on a chosen entry. listAvailableDevices reads the "Ports" device class through
 * Win32DeviceMgmt and parses the COM name, VID, PID and a per-device unique number from each
 * instance path. Every failure is swallowed, so an error yields a shorter or empty list rather
 * than an exception.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO.Ports;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.USB
{
    public class SerialPortUSB : SerialPort
    {
        #region Comstants

        private const string VID_FTDI = "0403";
        private const string PID_FTDI_FTD2XX = "6001";
        private const string VID_SILICONLABS = "10C4";
        private const string PID_SILICONLABS_CP2102N = "EA60";

        #endregion

        #region Public Methods

        /// <summary>
        /// Retruns a list of all avalibale USB Serial Port Devices, which are supported by the SerialPortUSB class.
        /// </summary>
        public static List<SerialPortUSB_Info> listAvailableDevices()
        {
            List<SerialPortUSB_Info> portInfoList = new List<SerialPortUSB_Info>();

            try
            {
                List<Win32DeviceMgmt.DeviceInfo> portDevices = Win32DeviceMgmt.getDeviceInfoList("Ports");

                foreach (Win32DeviceMgmt.DeviceInfo device in portDevices)
                {
                    // Skips entries with no friendly name or without "COM" in it.
                    if ((device.friendly_name != null) && device.friendly_name.Contains("COM"))
                    {
                        try
                        {
                            SerialPortUSB_Info info = new SerialPortUSB_Info();
                            info.Name = device.bus_description;

                            // Takes the first COM token, e.g. "USB Serial Port (COM7)" gives
                            // "COM7". With no match, the value is an empty string.
                            Match match = Regex.Match(device.friendly_name, @"COM\d+");
                            info.ComName = match.Groups[0].Value;

                            // Group 1 is the four word characters after "VID_". The comparison
                            // below is case-sensitive against uppercase constants.
                            match = Regex.Match(device.device_instance_path, "VID_(\\w{4})");
                            info.Vid = match.Groups[1].Value;

                            match = Regex.Match(device.device_instance_path, "PID_(\\w{4})");
                            info.Pid = match.Groups[1].Value;

                            if (info.Vid == VID_SILICONLABS && info.Pid == PID_SILICONLABS_CP2102N)
                            {
                                // Takes the final backslash-separated segment of the instance path
                                // as the unique number.
                                match = Regex.Match(device.device_instance_path, @"\\(\w+)$");
                                info.UniqueNumber = match.Groups[1].Value;

                                portInfoList.Add(info);
                            }
                            else if (info.Vid == VID_FTDI && info.Pid == PID_FTDI_FTD2XX)
                            {
                                // Takes the text between '+' and the next backslash.
                                match = Regex.Match(device.device_instance_path, @"\+(\w+)\\");
                                info.UniqueNumber = match.Groups[1].Value;

                                try
                                {
                                    List<Win32DeviceMgmt.DeviceInfo> usbDevices = Win32DeviceMgmt.getDeviceInfoList("Usb");

                                    foreach (Win32DeviceMgmt.DeviceInfo uDevice in usbDevices)
                                    {
                                        // Drops the last character, e.g. "A1B2C3A" becomes
                                        // "A1B2C3", and searches the USB device paths for it. If
                                        // several match, the last one's description wins. An empty
                                        // number makes Remove throw; the inner catch absorbs it
                                        // and the entry is still added.
                                        if (uDevice.device_instance_path.Contains(info.UniqueNumber.Remove(info.UniqueNumber.Length - 1)))
                                        {
                                            info.Name = uDevice.bus_description;
                                        }
                                    }
                                }
                                catch
                                {
                                }

                                portInfoList.Add(info);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }

            return portInfoList;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Instantiates a new 'SerialPortUSB' object with a 'SerialPortUSB_Info'.
        /// </summary>
        public SerialPortUSB(SerialPortUSB_Info portInfo)
        {
            // Only PortName is set; every other setting keeps the SerialPort default.
            PortName = portInfo.ComName;
        }

        #endregion
    }
}
