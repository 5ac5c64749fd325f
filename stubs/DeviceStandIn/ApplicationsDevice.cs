// STAND-IN: the bootloader's Applications object (see DeviceStandIn.cs): a few applications stored in
// the device's memory that it can flash as its own application.
using System;
using System.Collections.Generic;
using Selrelix.SOLLALIO.EmbeddedORB;
using SOLLALIO.StdInterface.Applications;
using SOLLALIO.StdInterface.FlashControl;

namespace DeviceStandIn
{
    public class ApplicationsDevice : IEaoApplications
    {
        private static readonly TimeSpan FlashTime = TimeSpan.FromSeconds(2);
        private readonly DeviceStandIn _device;
        private DateTime? _flashStart;

        public ApplicationsDevice(DeviceStandIn device)
        {
            _device = device;
        }

        /// <summary>Name and device type of each stored application.</summary>
        public List<KeyValuePair<string, byte>> Stored { get; } = new List<KeyValuePair<string, byte>>
        {
            new KeyValuePair<string, byte>("Backup", 0x4C),
            new KeyValuePair<string, byte>("Factory", 0x4C),
            new KeyValuePair<string, byte>("Service", 0x4B)
        };

        public byte TargetDeviceType { get; set; }

        public string TargetApplicationName { get; set; } = string.Empty;

        /// <summary>
        /// Fraction of the flash done since flashTargetApplication; at 1 the device restarts into
        /// the flashed application.
        /// </summary>
        public float ProgressBar
        {
            get
            {
                if (_flashStart == null) return 0;
                var progress = (float)Math.Min(1, (DateTime.Now - _flashStart.Value).TotalMilliseconds / FlashTime.TotalMilliseconds);
                if (progress >= 1)
                {
                    _flashStart = null;
                    _device.FlashControl.ApplicationInfo = new sApplicationInfo(TargetApplicationName, "1.0", "1", Type(TargetApplicationName));
                    _device.ApplicationMode = true;
                }
                return progress;
            }
        }

        private byte Type(string name)
        {
            var index = Stored.FindIndex(app => app.Key == name);
            if (index < 0) throw new EaoExecException(EaoStatus.EAO_EXEC_INVALID_PARAMETER);
            return Stored[index].Value;
        }

        private KeyValuePair<string, byte> At(byte appNumber)
        {
            if (appNumber >= Stored.Count) throw new EaoExecException(EaoStatus.EAO_EXEC_INVALID_PARAMETER);
            return Stored[appNumber];
        }

        public void getNumOfApplications(out byte returnUByte) => returnUByte = (byte)Stored.Count;

        public void getDeviceType(out byte returnUByte, byte appNumber) => returnUByte = At(appNumber).Value;

        public void getApplicationName(out string returnString16, byte appNumber) => returnString16 = At(appNumber).Key;

        public void flashTargetApplication()
        {
            Type(TargetApplicationName);
            _flashStart = DateTime.Now;
        }

        public void cancelTargetApplication() => _flashStart = null;
    }
}
