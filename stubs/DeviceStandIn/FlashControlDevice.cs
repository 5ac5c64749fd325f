// STAND-IN: the device's FlashControl object (see DeviceStandIn.cs), values kept in memory.
using System.Collections.Generic;
using System.Linq;
using Selrelix.SOLLALIO.EmbeddedORB;
using SOLLALIO.StdInterface.FlashControl;

namespace DeviceStandIn
{
    public class FlashControlDevice : IEaoFlashControl
    {
        private readonly DeviceStandIn _device;
        private readonly string _password;
        private uint? _deviceId;
        private byte[] _deviceTypes;
        private sApplicationInfo? _applicationInfo;

        public FlashControlDevice(DeviceStandIn device, string password)
        {
            _device = device;
            _password = password;
        }

        /// <summary>The application bytes written since the last erase.</summary>
        public List<byte> Application { get; } = new List<byte>();

        public sApplicationInfo? ApplicationInfo { get => _applicationInfo; set => _applicationInfo = value; }

        public byte ModuleNumber { get; set; }

        private static EaoExecException NotSet() => new EaoExecException((EaoStatus)eSkeletonExecutionError.VALUE_NOT_SET);

        private void CheckPassword(string authorisation)
        {
            if (authorisation != _password) throw new EaoExecException("Authorisation refused", EaoStatus.EAO_EXEC_INVALID_PARAMETER);
        }

        public void getNumberOfModules(out byte returnUByte) => returnUByte = 1;

        public void getModuleNumber(out byte returnUByte, string identNumber, byte index) => returnUByte = ModuleNumber;

        public void getDeviceId(out uint returnUInt) => returnUInt = _deviceId ?? throw NotSet();

        public void setDeviceId(uint deviceId, string authorisation)
        {
            CheckPassword(authorisation);
            _deviceId = deviceId;
        }

        public void getDeviceTypes(out byte[] returnArray, int returnArraySize) => returnArray = _deviceTypes ?? throw NotSet();

        public void setDeviceTypes(byte[] devTypes, int devTypesSize, string authorisation)
        {
            CheckPassword(authorisation);
            _deviceTypes = devTypes.Take(devTypesSize).ToArray();
        }

        public void getBootLoaderInfo(out sApplicationInfo returnStruct) => returnStruct = new sApplicationInfo("BootLoader", "1.0", "1", 0);

        public void getApplicationInfo(out sApplicationInfo returnStruct) => returnStruct = _applicationInfo ?? throw NotSet();

        public void setApplicationInfo(sApplicationInfo appInfo) => _applicationInfo = appInfo;

        public void eraseApplicationInfo()
        {
            _applicationInfo = null;
            Application.Clear();
        }

        public void writeApplication(byte[] appCode, int appCodeSize) => Application.AddRange(appCode.Take(appCodeSize));

        /// <summary>Restarts into the application, if one is written.</summary>
        public void startApplication()
        {
            if (_applicationInfo == null) throw NotSet();
            _device.ApplicationMode = true;
        }

        /// <summary>Keeps the device in (or restarts it into) the bootloader.</summary>
        public void startBootLoader() => _device.ApplicationMode = false;

        public void startBootLoaderOrigin() => _device.ApplicationMode = false;
    }
}
