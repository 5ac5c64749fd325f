// STAND-IN: the application's Device object (see DeviceStandIn.cs). 004 has no Device skeleton; this
// one answers reset only, under DeviceStub's type id and function code.
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;

namespace DeviceStandIn
{
    public sealed class DeviceSkeleton : RemoteSkeleton
    {
        private const int Reset = 1636124867;
        private readonly DeviceStandIn _device;

        public DeviceSkeleton(DeviceStandIn device) : base(0xD29AA8CF)
        {
            _device = device;
        }

        public override OrbStatus invoke(int functionId, EIOP_DataPacket inputBuffer, EIOP_DataPacket outputBuffer, out EaoStatus functionStatus)
        {
            functionStatus = EaoStatus.EAO_NO_SUCH_FUNCTION;
            if (functionId != Reset) return OrbStatus.ErrOrbInvalidFunctionError;
            try
            {
                int code = inputBuffer.readInt();
                _device.LastReset = code;
                // 1 (SOFT) restarts the device; it comes up in its bootloader.
                if (code == 1) _device.ApplicationMode = false;
                functionStatus = EaoStatus.ErrEaoOk;
                return OrbStatus.ErrOrbOk;
            }
            catch (EIOP_DataPacketException)
            {
                return OrbStatus.ErrOrbEiopDataPacketError;
            }
        }
    }
}
