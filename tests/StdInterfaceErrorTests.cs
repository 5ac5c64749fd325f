using System;
using System.Linq;
using Selrelix.SOLLALIO.EmbeddedORB;
using SOLLALIO.StdInterface.Applications;
using SOLLALIO.StdInterface.AssemblyParts;
using SOLLALIO.StdInterface.CommonLocaleManager;
using SOLLALIO.StdInterface.Detector;
using SOLLALIO.StdInterface.DetectorExt;
using SOLLALIO.StdInterface.Events;
using SOLLALIO.StdInterface.FlashControl;
using SOLLALIO.StdInterface.Memory;
using SOLLALIO.StdInterface.RID;
using SOLLALIO.StdInterface.SiPM;
using SOLLALIO.StdInterface.Temperature;
using Xunit;

namespace FlashLoader.Tests
{
    /// <summary>Tracing of the traceable stubs and the error paths of the remote interfaces.</summary>
    [Collection("StdInterface")]
    public class StdInterfaceErrorTests
    {
        private static T Failing<T>() where T : class
        {
            // Every member of the fake throws. The skeleton error code is carried as an EaoStatus
            // value so it reaches the caller unchanged.
            return new EaoFake<T> { Throw = new EaoExecException((EaoStatus)eSkeletonExecutionError.VALUE_NOT_SET) }.Object;
        }

        [Fact]
        public void TraceableStubHandsOneTraceItemPerCallToItsLogger()
        {
            var eao = new EaoFake<IEaoFlashControl>();
            // Fake return values are keyed by member name.
            eao.Values["getDeviceId"] = 4711u;
            using (var orb = new StdInterfaceTestServer(new RemoteObjectItem(new FlashControlSkeleton(eao.Object), "FlashControl")))
            {
                var stub = orb.Locate<FlashControlTraceableStub>("FlashControl");
                var trace = new TraceList();
                stub.AttachStubTraceLogger(trace);
                stub.ModuleNumber = 3;
                Assert.Equal(3, stub.ModuleNumber);
                stub.setDeviceId(12, "secret");
                eao.Throw = new EaoExecException((EaoStatus)eSkeletonExecutionError.VALUE_NOT_SET);
                Assert.Throws<EIOP_ExecException>(() => stub.getDeviceId());

                // Property writes and reads trace as Set and Get under the property name, and
                // methods as Call.
                Assert.Equal(new[] { StubAccessType.Set, StubAccessType.Get, StubAccessType.Call, StubAccessType.Call }, trace.Select(i => i.StubAccessType).ToArray());
                Assert.Equal(new[] { "ModuleNumber", "ModuleNumber", "setDeviceId", "getDeviceId" }, trace.Select(i => i.MemberInfo.Name).ToArray());
                Assert.All(trace, i => Assert.Equal("FlashControl", i.ObjectIdentifier));
                Assert.Equal("SET: <3>", trace[0].ParameterString);
                Assert.Equal("GET: <3>", trace[1].ReturnString);
                Assert.Contains("deviceId: <12>", trace[2].ParameterString);
                Assert.DoesNotContain("secret", trace[2].ParameterString);
                // Successful calls record no exceptions; the failed call records exactly one.
                Assert.Equal(new[] { 0, 0, 0 }, trace.Take(3).Select(i => i.Exceptions.Count).ToArray());
                Assert.Equal(eSkeletonExecutionError.VALUE_NOT_SET, ((EIOP_ExecException)trace[3].Exceptions.Single()).SkeletonExecutionErrorCode);
                // A failed call leaves ReturnString empty, not null.
                Assert.Equal(string.Empty, trace[3].ReturnString);

                // A null logger detaches tracing: the later call adds nothing, so the count stays
                // 4.
                stub.AttachStubTraceLogger(null);
                eao.Throw = null;
                Assert.Equal(4711u, stub.getDeviceId());
                Assert.Equal(4, trace.Count);
            }
        }

        [Fact]
        public void ImplementationErrorsAndUnknownFunctionsReachTheCaller()
        {
            var skeletons = new Selrelix.SOLLALIO.EmbeddedORB.ServerSide.RemoteSkeleton[]
            {
                new ApplicationsSkeleton(Failing<IEaoApplications>()), new AssemblyPartsSkeleton(Failing<IEaoAssemblyParts>()),
                new CommonLocaleManagerSkeleton(Failing<IEaoCommonLocaleManager>()), new DetectorSkeleton(Failing<IEaoDetector>()),
                new DetectorExtSkeleton(Failing<IEaoDetectorExt>()), new EventsSkeleton(Failing<IEaoEvents>()),
                new FlashControlSkeleton(Failing<IEaoFlashControl>()), new MemorySkeleton(Failing<IEaoMemory>()),
                new SiPMSkeleton(Failing<IEaoSiPM>()), new TemperatureSkeleton(Failing<IEaoTemperature>())
            };
            // The objects are named "Object0".."Object9". Each stub below addresses its skeleton
            // by that index as the object id.
            using (var orb = new StdInterfaceTestServer(skeletons.Select((s, i) => new RemoteObjectItem(s, "Object" + i)).ToArray()))
            {
                var c = orb.Client;
                var calls = new Action[]
                {
                    () => new ApplicationsStub(c, 1, 0).flashTargetApplication(), () => new AssemblyPartsTraceableStub(c, 1, 1, "1").getTestInfo(),
                    () => new CommonLocaleManagerStub(c, 1, 2).CountryCode = 1, () => new DetectorTraceableStub(c, 1, 3, "3").setThresholdCtrl(1),
                    () => new DetectorExtStub(c, 1, 4).isArranged(), () => new EventsTraceableStub(c, 1, 5, "5").clearLog(),
                    () => new FlashControlStub(c, 1, 6).getBootLoaderInfo(), () => new MemoryTraceableStub(c, 1, 7, "7").read_16(0),
                    () => new SiPMStub(c, 1, 8).validateTable(), () => new TemperatureTraceableStub(c, 1, 9, "9").resetExtremes()
                };
                // Each call reaches a failing implementation, and the error code arrives unchanged
                // as an EIOP_ExecException.
                foreach (var call in calls)
                    Assert.Equal(eSkeletonExecutionError.VALUE_NOT_SET, Assert.Throws<EIOP_ExecException>(call).SkeletonExecutionErrorCode);
                // No skeleton here has the member RIDStub calls, so the error is
                // FUNCTION_NOT_FOUND, an EIOP_Exception, not an execution error.
                for (byte id = 0; id < skeletons.Length; id++)
                    Assert.Equal(eEIOP_Error.eEIOP_ERROR_FUNCTION_NOT_FOUND, Assert.Throws<EIOP_Exception>(() => new RIDStub(c, 1, id).RawCps1).EIOP_ErrorCode);
            }
        }

        [Fact]
        public void LocateRefusesUnknownNamesAndStubsOfAnotherType()
        {
            // The failing implementation does not matter here, since locate calls none of its
            // members.
            using (var orb = new StdInterfaceTestServer(new RemoteObjectItem(new TemperatureSkeleton(Failing<IEaoTemperature>()), "Temperature")))
            {
                Assert.Throws<RemoteObjectNotFoundException>(() => orb.Locate<TemperatureStub>("Pressure"));
                // Asking for an existing name with the wrong stub type fails with its own message,
                // for plain and traceable stubs alike.
                Assert.Contains("fits not the data type", Assert.Throws<RemoteObjectNotFoundException>(() => orb.Locate<SiPMStub>("Temperature")).Message);
                Assert.Contains("fits not the data type", Assert.Throws<RemoteObjectNotFoundException>(() => orb.Locate<SiPMTraceableStub>("Temperature")).Message);
                Assert.IsType<TemperatureTraceableStub>(orb.Locate<TemperatureTraceableStub>("Temperature"));
            }
        }
    }
}
