using System.Linq;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;
using SOLLALIO.StdInterface.Applications;
using SOLLALIO.StdInterface.AssemblyParts;
using SOLLALIO.StdInterface.CommonLocaleManager;
using SOLLALIO.StdInterface.Detector;
using SOLLALIO.StdInterface.DetectorExt;
using SOLLALIO.StdInterface.Events;
using SOLLALIO.StdInterface.FlashControl;
using SOLLALIO.StdInterface.Memory;
using SOLLALIO.StdInterface.SiPM;
using SOLLALIO.StdInterface.Temperature;
using Xunit;

namespace FlashLoader.Tests
{
    /// <summary>
    /// The ten interfaces with a skeleton: property write and read and method calls through the
    /// Stub and the TraceableStub reach the skeleton and the IEao implementation over loopback TCP.
    /// </summary>
    [Collection("StdInterface")]
    public class StdInterfaceSkeletonTests
    {
        /// <summary>
        /// The name given here is the one Locate must use below; a stub located under any other
        /// name has no object to reach.
        /// </summary>
        private static StdInterfaceTestServer Serve(RemoteSkeleton skeleton, string name)
        {
            return new StdInterfaceTestServer(new RemoteObjectItem(skeleton, name));
        }

        [Fact]
        public void Applications()
        {
            // Values is keyed by the member's own name, and a property uses its bare name without
            // get_; Calls records every call as "name(args)" in arrival order.
            var eao = new EaoFake<IEaoApplications>();
            eao.Values["getApplicationName"] = "App7";
            using (var orb = Serve(new ApplicationsSkeleton(eao.Object), "Applications"))
            {
                var stub = orb.Locate<ApplicationsStub>("Applications");
                // TargetDeviceType has no entry in Values, yet the read returns what was written,
                // so the fake keeps set property values for the following get.
                stub.TargetDeviceType = 0x4C;
                Assert.Equal(0x4C, stub.TargetDeviceType);
                Assert.Equal("App7", stub.getApplicationName(3));
                var traceable = orb.Locate<ApplicationsTraceableStub>("Applications");
                traceable.TargetApplicationName = "Firmware";
                Assert.Equal("Firmware", traceable.TargetApplicationName);
                Assert.Equal("App7", traceable.getApplicationName(5));
                // Calls from the Stub and the TraceableStub land in one list, in order. 0x4C is
                // traced in decimal as 76.
                Assert.Equal(new[] { "set_TargetDeviceType(76)", "get_TargetDeviceType()", "getApplicationName(3)",
                    "set_TargetApplicationName(Firmware)", "get_TargetApplicationName()", "getApplicationName(5)" }, eao.Calls);
            }
        }

        [Fact]
        public void AssemblyParts()
        {
            var eao = new EaoFake<IEaoAssemblyParts>();
            var test = new TestInfo("Tester", "T-1", "1.2", "AD-9", 3, 10, 8, 2, "two failed");
            var production = new ProductionInfo("Maker", "SN-42", "2024-05-06");
            eao.Values["getTestInfo"] = test;
            eao.Values["getProductionInfo"] = production;
            // Stored as a byte so the boxed value has the type getPartNumber returns.
            eao.Values["getPartNumber"] = (byte)6;
            using (var orb = Serve(new AssemblyPartsSkeleton(eao.Object), "AssemblyParts"))
            {
                var stub = orb.Locate<AssemblyPartsStub>("AssemblyParts");
                stub.PartNumber = 2;
                Assert.Equal(2, stub.PartNumber);
                Assert.Equal(test, stub.getTestInfo());
                var info = new AssemblyInfo("Company", "Board", "ID-7", 4, 1);
                stub.setAssemblyInfo(info);
                // Args holds the arguments as the implementation received them. Equality here
                // shows the struct survived marshalling field by field.
                Assert.Equal(info, eao.Args["setAssemblyInfo"][0]);
                var traceable = orb.Locate<AssemblyPartsTraceableStub>("AssemblyParts");
                traceable.PartNumber = 9;
                Assert.Equal(9, traceable.PartNumber);
                Assert.Equal(6, traceable.getPartNumber("ID-7", 1));
                // The object array is compared element by element with boxed equality, so the
                // index must be (byte)1. An int 1 would not equal the byte the skeleton passes on.
                Assert.Equal(new object[] { "ID-7", (byte)1 }, eao.Args["getPartNumber"]);
                Assert.Equal(production, traceable.getProductionInfo());
            }
        }

        [Fact]
        public void CommonLocaleManager()
        {
            var eao = new EaoFake<IEaoCommonLocaleManager>();
            var now = new sLocaleDateTime { Sec = 5, Min = 6, Hour = 7, MDay = 8, Month = 9, Year = 2024 };
            eao.Values["getCustomizableDateTime"] = now;
            using (var orb = Serve(new CommonLocaleManagerSkeleton(eao.Object), "Locale"))
            {
                var stub = orb.Locate<CommonLocaleManagerStub>("Locale");
                stub.CountryCode = 49;
                Assert.Equal(49, stub.CountryCode);
                Assert.Equal(now, stub.getCustomizableDateTime());
                stub.setTime(new sLocaleTime { Sec = 1, Min = 2, Hour = 3 });
                Assert.Equal(new sLocaleTime { Sec = 1, Min = 2, Hour = 3 }, eao.Args["setTime"][0]);
                var traceable = orb.Locate<CommonLocaleManagerTraceableStub>("Locale");
                traceable.SIonly = true;
                Assert.True(traceable.SIonly);
                traceable.setDate(new sLocaleDate { MDay = 31, Month = 12, Year = 1999 });
                Assert.Equal(new sLocaleDate { MDay = 31, Month = 12, Year = 1999 }, eao.Args["setDate"][0]);
            }
        }

        [Fact]
        public void Detector()
        {
            var eao = new EaoFake<IEaoDetector>();
            // Descriptor is set under its bare property name, but the trace below records it as
            // get_Descriptor().
            eao.Values["Descriptor"] = "Scintillator";
            using (var orb = Serve(new DetectorSkeleton(eao.Object), "Detector"))
            {
                var stub = orb.Locate<DetectorStub>("Detector");
                stub.BiasVoltageManual = 28.5f;
                Assert.Equal(28.5f, stub.BiasVoltageManual);
                Assert.Equal("Scintillator", stub.Descriptor);
                stub.setThresholdMeas(0.25f);
                var traceable = orb.Locate<DetectorTraceableStub>("Detector");
                traceable.Code = 3;
                Assert.Equal(3, traceable.Code);
                traceable.setThresholdCosmic(1.5f);
                // The float arguments appear in the trace as 28.5, 0.25 and 1.5, so this list
                // depends on how the fake formats them.
                Assert.Equal(new[] { "set_BiasVoltageManual(28.5)", "get_BiasVoltageManual()", "get_Descriptor()", "setThresholdMeas(0.25)",
                    "set_Code(3)", "get_Code()", "setThresholdCosmic(1.5)" }, eao.Calls);
            }
        }

        [Fact]
        public void DetectorExt()
        {
            var eao = new EaoFake<IEaoDetectorExt>();
            eao.Values["isArranged"] = true;
            using (var orb = Serve(new DetectorExtSkeleton(eao.Object), "DetectorExt"))
            {
                var stub = orb.Locate<DetectorExtStub>("DetectorExt");
                stub.P1 = 0.75f;
                Assert.Equal(0.75f, stub.P1);
                Assert.True(stub.isArranged());
                var traceable = orb.Locate<DetectorExtTraceableStub>("DetectorExt");
                traceable.HighLimit2 = 900f;
                Assert.Equal(900f, traceable.HighLimit2);
                traceable.reArrange();
                Assert.Equal(new[] { "set_P1(0.75)", "get_P1()", "isArranged()", "set_HighLimit2(900)", "get_HighLimit2()", "reArrange()" }, eao.Calls);
            }
        }

        [Fact]
        public void Events()
        {
            var eao = new EaoFake<IEaoEvents>();
            var summary = new EventSummaryEntry(100, 200, 3, 17, 4, "overheated");
            var active = new ActiveEntry(18, 5, "sensor lost", 2, true);
            eao.Values["getSummaryEntry"] = summary;
            eao.Values["viewActive"] = active;
            using (var orb = Serve(new EventsSkeleton(eao.Object), "Events"))
            {
                var stub = orb.Locate<EventsStub>("Events");
                stub.WorkMode = 2;
                Assert.Equal(2, stub.WorkMode);
                Assert.Equal(summary, stub.getSummaryEntry(1));
                var traceable = orb.Locate<EventsTraceableStub>("Events");
                traceable.PrioritizerNumber = 4;
                Assert.Equal(4, traceable.PrioritizerNumber);
                Assert.Equal(active, traceable.viewActive());
                // 0x80000001 is 2147483649, above int.MaxValue. It checks that the high bit of a
                // uint argument arrives unchanged.
                traceable.triggerBySid(0x80000001u);
                Assert.Equal(0x80000001u, eao.Args["triggerBySid"][0]);
            }
        }

        [Fact]
        public void FlashControl()
        {
            var eao = new EaoFake<IEaoFlashControl>();
            // Ten bytes with zeros in the middle. The whole array must come back, not just the
            // part before the first zero.
            var types = new byte[] { 0x4C, 0x4B, 0, 0, 0, 0, 0, 0, 0, 0x11 };
            eao.Values["getDeviceTypes"] = types;
            eao.Values["getDeviceId"] = 123456u;
            using (var orb = Serve(new FlashControlSkeleton(eao.Object), "FlashControl"))
            {
                var stub = orb.Locate<FlashControlStub>("FlashControl");
                stub.ModuleNumber = 1;
                Assert.Equal(1, stub.ModuleNumber);
                Assert.Equal(types, stub.getDeviceTypes());
                var app = new sApplicationInfo("Monitor", "2.1", "345", 0x4C);
                stub.setApplicationInfo(app);
                // The argument the implementation received becomes the next result, so the
                // following get checks the round trip in both directions.
                eao.Values["getApplicationInfo"] = eao.Args["setApplicationInfo"][0];
                Assert.Equal(app, stub.getApplicationInfo());
                var traceable = orb.Locate<FlashControlTraceableStub>("FlashControl");
                traceable.ModuleNumber = 7;
                Assert.Equal(7, traceable.ModuleNumber);
                Assert.Equal(123456u, traceable.getDeviceId());
                // 118 bytes with the values 0 to 117.
                var code = Enumerable.Range(0, 118).Select(i => (byte)i).ToArray();
                traceable.writeApplication(code);
                // The stub sends only the array. The implementation also receives its length, 118,
                // as an int after it.
                Assert.Equal(new object[] { code, 118 }, eao.Args["writeApplication"]);
                traceable.setDeviceTypes(types, "secret");
                // The length, 10 from types.Length, is placed between the array and the string
                // argument.
                Assert.Equal(new object[] { types, 10, "secret" }, eao.Args["setDeviceTypes"]);
            }
        }

        [Fact]
        public void Memory()
        {
            var eao = new EaoFake<IEaoMemory>();
            // 32 bytes with the values 7, 14, … 224; 32 × 7 = 224, so none wraps past 255.
            var block = Enumerable.Range(1, 32).Select(i => (byte)(i * 7)).ToArray();
            eao.Values["read_32"] = block;
            eao.Values["read_4"] = new byte[] { 1, 2, 3, 4 };
            using (var orb = Serve(new MemorySkeleton(eao.Object), "Memory"))
            {
                var stub = orb.Locate<MemoryStub>("Memory");
                stub.WriteProtect = true;
                Assert.True(stub.WriteProtect);
                stub.write_32(block, 0x1000);
                // write_32 receives the 32-byte length and the address as a uint after the block.
                Assert.Equal(new object[] { block, 32, 0x1000u }, eao.Args["write_32"]);
                Assert.Equal(block, stub.read_32(0x2000));
                // read_32 takes only the address from the caller; the count 32 reaches the
                // implementation as an extra first argument.
                Assert.Equal(new object[] { 32, 0x2000u }, eao.Args["read_32"]);
                var traceable = orb.Locate<MemoryTraceableStub>("Memory");
                traceable.WriteProtect = false;
                Assert.False(traceable.WriteProtect);
                traceable.write(0xA5, 0x10);
                Assert.Equal(new object[] { (byte)0xA5, 0x10u }, eao.Args["write"]);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, traceable.read_4(0x20));
            }
        }

        [Fact]
        public void SiPM()
        {
            var eao = new EaoFake<IEaoSiPM>();
            eao.Values["getVoltage"] = 27.25f;
            using (var orb = Serve(new SiPMSkeleton(eao.Object), "SiPM"))
            {
                var stub = orb.Locate<SiPMStub>("SiPM");
                stub.setTableEntry(new EntrySiPM(27.5f, 21.0f), 3);
                Assert.Equal(new object[] { new EntrySiPM(27.5f, 21.0f), (byte)3 }, eao.Args["setTableEntry"]);
                // The received entry becomes the getter's result, so getTableEntry(3) returns
                // exactly what setTableEntry marshalled.
                eao.Values["getTableEntry"] = eao.Args["setTableEntry"][0];
                Assert.Equal(new EntrySiPM(27.5f, 21.0f), stub.getTableEntry(3));
                var traceable = orb.Locate<SiPMTraceableStub>("SiPM");
                // A negative float checks that the sign survives marshalling.
                Assert.Equal(27.25f, traceable.getVoltage(-5.5f));
                Assert.Equal(new object[] { -5.5f }, eao.Args["getVoltage"]);
            }
        }

        [Fact]
        public void Temperature()
        {
            var eao = new EaoFake<IEaoTemperature>();
            eao.Values["getTemperature"] = 36.5f;
            eao.Values["AvgTemperature"] = 20.5f;
            eao.Values["getNumberOfSensors"] = (byte)2;
            using (var orb = Serve(new TemperatureSkeleton(eao.Object), "Temperature"))
            {
                var stub = orb.Locate<TemperatureStub>("Temperature");
                stub.TimeConst = 2.5f;
                Assert.Equal(2.5f, stub.TimeConst);
                Assert.Equal(36.5f, stub.getTemperature(1));
                Assert.Equal(new object[] { (byte)1 }, eao.Args["getTemperature"]);
                var traceable = orb.Locate<TemperatureTraceableStub>("Temperature");
                traceable.TimeConst = 4f;
                Assert.Equal(4f, traceable.TimeConst);
                Assert.Equal(20.5f, traceable.AvgTemperature);
                Assert.Equal(2, traceable.getNumberOfSensors());
            }
        }
    }
}
