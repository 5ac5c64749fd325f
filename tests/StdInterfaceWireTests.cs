using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using SOLLALIO.StdInterface.AccessControlManager;
using SOLLALIO.StdInterface.Device;
using SOLLALIO.StdInterface.Diagnostics;
using SOLLALIO.StdInterface.Measurement;
using SOLLALIO.StdInterface.NoiseControl;
using SOLLALIO.StdInterface.Plateau;
using SOLLALIO.StdInterface.RID;
using Xunit;

namespace FlashLoader.Tests
{
    /// <summary>
    /// The seven interfaces with client stubs only: a WireSkeleton plays the device and checks
    /// the function code and the arguments on the wire; the stubs read its answers back.
    /// </summary>
    [Collection("StdInterface")]
    public class StdInterfaceWireTests
    {
        /// <summary>
        /// One WireSkeleton acts as the device for a whole test and records the function code and
        /// arguments of the last call.
        /// </summary>
        private sealed class DeviceLink : IDisposable
        {
            private readonly WireSkeleton _device;
            public readonly StdInterfaceTestServer Orb;

            public DeviceLink(uint typeId, string name)
            {
                _device = new WireSkeleton(typeId);
                Orb = new StdInterfaceTestServer(new RemoteObjectItem(_device, name));
            }

            public void Dispose() { Orb.Dispose(); }

            /// <summary>Runs call against the device, which reads the arguments with read and answers with reply.</summary>
            public T Wire<T>(int functionCode, Func<T> call, Action<EIOP_DataPacket> reply = null, Func<EIOP_DataPacket, object[]> read = null, params object[] args)
            {
                // Both handlers are replaced on every call, so one call's reply or reads never
                // carry over to the next. By default nothing is written back and no argument is
                // read.
                _device.Reply = reply ?? (p => { });
                _device.ReadArgs = read ?? (p => new object[0]);
                // The call blocks until the device has answered, so FunctionId and Args already
                // hold this call's values.
                T result = call();
                Assert.Equal(functionCode, _device.FunctionId);
                // Args is compared element by element with boxed equality, so every expected
                // argument must have the exact wire type, such as (byte)2 or (ushort)7.
                Assert.Equal(args, _device.Args);
                return result;
            }

            /// <summary>
            /// For void calls and setters: the dummy 0 stands in for a result, and the device
            /// writes no reply.
            /// </summary>
            public void Wire(int functionCode, Action call, Func<EIOP_DataPacket, object[]> read, params object[] args)
            {
                Wire(functionCode, () => { call(); return 0; }, null, read, args);
            }
        }

        [Fact]
        public void AccessControlManager()
        {
            using (var t = new DeviceLink(532851941u, "ACM"))
            {
                var stub = t.Orb.Locate<AccessControlManagerStub>("ACM");
                Assert.Equal(0x0102, t.Wire(1195923585, () => stub.LockingStates, p => p.writeUShort(0x0102)));
                t.Wire(633441917, () => stub.AccessCode = 4711u, p => new object[] { p.readUInt() }, 4711u);
                // The read lambda must read the arguments in the order and widths the stub writes
                // them. A mismatch misreads every later argument.
                Assert.True(t.Wire(-676476382, () => stub.checkTransactionAccess(2, 0x0F0F, true), p => p.writeBool(true),
                    p => new object[] { p.readUByte(), p.readUShort(), p.readBool() }, (byte)2, (ushort)0x0F0F, true));
                var traceable = t.Orb.Locate<AccessControlManagerTraceableStub>("ACM");
                t.Wire(-1020268673, () => traceable.SimLockingStates = 7, p => new object[] { p.readUShort() }, (ushort)7);
                t.Wire(1166943341, () => traceable.lockDevice(1, 1234u), p => new object[] { p.readUByte(), p.readUInt() }, (byte)1, 1234u);
            }
        }

        [Fact]
        public void Device()
        {
            using (var t = new DeviceLink(0xD29AA8CFu, "Device"))
            {
                var stub = t.Orb.Locate<DeviceStub>("Device");
                // SerialNr comes back as a 16-bit-length string while ServiceTag is sent as an
                // 8-bit one. The string width is fixed per member and must match the stub's.
                Assert.Equal("SN-0815", t.Wire(-1968229322, () => stub.SerialNr, p => p.writeString16("SN-0815")));
                t.Wire(-750319533, () => stub.ServiceTag = "Tag", p => new object[] { p.readString8() }, "Tag");
                t.Wire(1636124867, () => stub.reset(1), p => new object[] { p.readInt() }, 1);
                var traceable = t.Orb.Locate<DeviceTraceableStub>("Device");
                Assert.Equal(0xCAFEu, t.Wire(-1400155672, () => traceable.UniqueId, p => p.writeUInt(0xCAFE)));
                t.Wire(-675043598, () => traceable.Time = 86400u, p => new object[] { p.readUInt() }, 86400u);
                // Both stubs send the same function code for reset.
                t.Wire(1636124867, () => traceable.reset(5), p => new object[] { p.readInt() }, 5);
            }
        }

        [Fact]
        public void Diagnostics()
        {
            using (var t = new DeviceLink(0x7B3E2598u, "Diagnostics"))
            {
                var stub = t.Orb.Locate<DiagnosticsStub>("Diagnostics");
                Assert.Equal(12, t.Wire(0x6D6066F1, () => stub.HistoryEntryCount, p => p.writeUByte(12)));
                var active = new ActualEvent("Overheat", "24-05-06", "12:00:01", 3, 4, 0x1234, 5, 6, 7, true);
                // The reply writes the ten fields in the order the stub reads them back into
                // ActualEvent. Reordering or changing a width breaks the comparison.
                Assert.Equal(active, t.Wire(0x45BDA041, () => stub.viewActive(), p =>
                {
                    p.writeString8("Overheat"); p.writeString8("24-05-06"); p.writeString8("12:00:01");
                    p.writeUShort(3); p.writeUShort(4); p.writeUShort(0x1234); p.writeUByte(5); p.writeUByte(6); p.writeUByte(7); p.writeBool(true);
                }));
                // Codes with the high bit set exceed int.MaxValue and have to be written as an
                // unchecked int cast.
                t.Wire(unchecked((int)0x8D5ED513), () => stub.acknowledgeBySid(0x1234), p => new object[] { p.readUShort() }, (ushort)0x1234);
                var traceable = t.Orb.Locate<DiagnosticsTraceableStub>("Diagnostics");
                Assert.Equal(new EventRegItem(9, "Fan", false), t.Wire(unchecked((int)0xD5394EE6), () => traceable.getEventRegItem(2, 1),
                    p => { p.writeUByte(9); p.writeString16("Fan"); p.writeBool(false); },
                    p => new object[] { p.readUByte(), p.readUByte() }, (byte)2, (byte)1));
            }
        }

        [Fact]
        public void Measurement()
        {
            using (var t = new DeviceLink(0x66ADF886u, "Measurement"))
            {
                var stub = t.Orb.Locate<MeasurementStub>("Measurement");
                t.Wire(0x0619B140, () => stub.PV_DampingValue = 1.5f, p => new object[] { p.readFloat() }, 1.5f);
                Assert.Equal(new StdPV(42.5f, 1), t.Wire(unchecked((int)0xE015BB1F), () => stub.getPV(), p => { p.writeFloat(42.5f); p.writeUByte(1); }));
                var traceable = t.Orb.Locate<MeasurementTraceableStub>("Measurement");
                Assert.Equal(99u, t.Wire(unchecked((int)0xCEB0481F), () => traceable.SystemTime, p => p.writeUInt(99)));
                // Fourteen fields. The reply below has to match them one for one in order and
                // type.
                var data = new StdRadiometryData(1, 2.5f, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13.5f, 14.5f);
                Assert.Equal(data, t.Wire(unchecked((int)0xB48235ED), () => traceable.getRadiometryData(), p =>
                {
                    p.writeUByte(1); p.writeFloat(2.5f); p.writeUInt(3); p.writeUInt(4); p.writeUByte(5); p.writeUByte(6); p.writeUByte(7);
                    p.writeUInt(8); p.writeUInt(9); p.writeUInt(10); p.writeUInt(11); p.writeUInt(12); p.writeFloat(13.5f); p.writeFloat(14.5f);
                }));
            }
        }

        [Fact]
        public void NoiseControl()
        {
            using (var t = new DeviceLink(1130048993u, "NoiseControl"))
            {
                var stub = t.Orb.Locate<NoiseControlStub>("NoiseControl");
                t.Wire(-724211638, () => stub.Enabled = true, p => new object[] { p.readBool() }, true);
                Assert.Equal(3.25f, t.Wire(-1787542533, () => stub.RawNoiseCps, p => p.writeFloat(3.25f)));
                var traceable = t.Orb.Locate<NoiseControlTraceableStub>("NoiseControl");
                t.Wire(2002035970, () => traceable.Offset = -0.5f, p => new object[] { p.readFloat() }, -0.5f);
                Assert.Equal(0.75f, t.Wire(-1762984497, () => traceable.Ratio, p => p.writeFloat(0.75f)));
            }
        }

        [Fact]
        public void Plateau()
        {
            using (var t = new DeviceLink(1045938485u, "Plateau"))
            {
                var stub = t.Orb.Locate<PlateauStub>("Plateau");
                t.Wire(1934612378, () => stub.Start = 20f, p => new object[] { p.readFloat() }, 20f);
                Assert.Equal(new PlateauEntry(30.5f, 21.5f, 1000f), t.Wire(803214100, () => stub.getTableEntry(1, 2),
                    p => { p.writeFloat(30.5f); p.writeFloat(21.5f); p.writeFloat(1000f); },
                    p => new object[] { p.readUByte(), p.readUByte() }, (byte)1, (byte)2));
                var traceable = t.Orb.Locate<PlateauTraceableStub>("Plateau");
                // A negative int checks that the sign survives.
                Assert.Equal(-3, t.Wire(170527751, () => traceable.OperatingPointStatus, p => p.writeInt(-3)));
                Assert.Equal("2024-05-06", t.Wire(1703477955, () => traceable.getTableDate(4), p => p.writeString16("2024-05-06"),
                    p => new object[] { p.readUByte() }, (byte)4));
            }
        }

        [Fact]
        public void RID()
        {
            using (var t = new DeviceLink(1843640708u, "RID"))
            {
                var stub = t.Orb.Locate<RIDStub>("RID");
                Assert.Equal(5.5f, t.Wire(1047251209, () => stub.FilteredCps, p => p.writeFloat(5.5f)));
                t.Wire(-1216953087, () => stub.TimeConstant = 8f, p => new object[] { p.readFloat() }, 8f);
                var traceable = t.Orb.Locate<RIDTraceableStub>("RID");
                t.Wire(-195343659, () => traceable.setThreshold(0.125f), p => new object[] { p.readFloat() }, 0.125f);
                Assert.Equal(6.5f, t.Wire(889356463, () => traceable.ThresholdFb2, p => p.writeFloat(6.5f)));
            }
        }
    }
}
