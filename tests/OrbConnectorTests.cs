using System;
using System.Collections.Generic;
using System.Globalization;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.OrbConnector;
using Selrelix.SOLLALIO.Util;
using SOLLALIO.StdInterface.Temperature;
using Xunit;
using StubTable = Selrelix.SOLLALIO.ORBInformation.OrbInformation;

namespace FlashLoader.Tests
{
    public class OrbConnectorTests
    {
        /// <summary>An access object as a library caller writes one: connect, check, locate the stub table.</summary>
        private sealed class TemperatureAccess : AccessObject
        {
            /// <summary>
            /// The second base argument stays 1 in every test here. With strict set, one stub-table
            /// entry the ORB lacks fails the whole connect; without it, such entries are skipped.
            /// </summary>
            public TemperatureAccess(int port, string identification, bool strict = true)
                : base(ORB_CommunicationFactory.createTCP("127.0.0.1", port), 1)
            {
                // Set before connectOrb, so the hello and locate calls it makes use this timeout.
                Timeout = 2000;
                // 0x10 must match the address the TestOrbServer was started with, or connectOrb
                // never reaches that ORB.
                StubObjects = OrbConnector.connectOrb(0x10, identification, StubTable.getStubInformation(), strict);
            }
        }

        [Fact]
        public void AccessObjectConnectsChecksTheIdentificationAndLocatesTheStubTable()
        {
            using (var server = new TestOrbServer(0x10, "Thermometer", maxConnections: 8))
            {
                // StubInformationTable is static and shared by every access object in the process.
                // Entries added here outlive the test, which is why "Missing" is removed in the
                // finally block below.
                StubTable.StubInformationTable["Temperature"] = typeof(TemperatureStub);
                var access = new TemperatureAccess(server.Port, "Thermometer");
                // The address is printed as eight hex digits, so 0x10 gives "[0x00000010]".
                Assert.Equal("Thermometer [0x00000010]", access.OrbInfo);
                var stub = (TemperatureStub)access.GetStub("Temperature");
                // 21.5 is the constant AvgTemperature of TestTemperature, read over TCP.
                Assert.Equal(21.5f, stub.AvgTemperature);
                stub.TimeConst = 4f;
                Assert.Equal(4f, stub.TimeConst);
                access.Retries = 3;
                access.RetryLatencyTime = 5;
                Assert.Equal(3, access.Retries);
                Assert.Equal(2000, access.Timeout);
                // A name absent from the located stubs gives null instead of an exception.
                Assert.Null(access.GetStub("Other"));
                access.Close();

                // Wrong identification, and a table naming a stub the ORB does not have.
                var wrong = Assert.Throws<Exception>(() => new TemperatureAccess(server.Port, "Barometer"));
                Assert.Contains("found: Thermometer", wrong.Message);
                StubTable.StubInformationTable["Missing"] = typeof(TemperatureStub);
                try
                {
                    Assert.Throws<RemoteObjectNotFoundException>(() => new TemperatureAccess(server.Port, "Thermometer"));
                    var lenient = new TemperatureAccess(server.Port, "Thermometer", strict: false);
                    // The lenient connect keeps only the entries the ORB could locate, so
                    // "Missing" is dropped.
                    Assert.Equal(new[] { "Temperature" }, lenient.GetStubObjectDictionary().Keys);
                    lenient.Close();
                }
                finally
                {
                    StubTable.StubInformationTable.Remove("Missing");
                }
            }
        }

        [Fact]
        public void CommEstablisherKeepsOneConnectionWithItsStatusText()
        {
            using (var server = new TestOrbServer(0x10, "Thermometer", maxConnections: 8))
            {
                // Instance is a process-wide singleton. The test closes its connection at the end
                // so later users start from "no connection".
                var establisher = ORB_CommEstablisher.Instance;
                establisher.connectTCP_IP("127.0.0.1", server.Port, false);
                Assert.Equal("127.0.0.1[" + server.Port + "]", establisher.ConnectionInformation);
                Assert.Equal("Thermometer", new EmbeddedORBClient(establisher.CommunicationInterface, 1) { Timeout = 2000 }.hello(0x10).a_osIdentification);

                // The array is read like a command line, with the program name first and then
                // "-tcp host port". The returned link replaces CommunicationInterface.
                var viaCommandLine = establisher.CreateORBCommunication(new[] { "FlashLoader.exe", "-tcp", "127.0.0.1", server.Port.ToString() });
                Assert.Same(viaCommandLine, establisher.CommunicationInterface);
                Assert.Equal("Thermometer", new EmbeddedORBClient(viaCommandLine, 1) { Timeout = 2000 }.hello(0x10).a_osIdentification);

                establisher.closeConnection();
                Assert.Equal("no connection", establisher.ConnectionInformation);
                establisher.connectTCP_IP("127.0.0.1", server.Port, true);
                Assert.Equal("127.0.0.1[" + server.Port + "] - UDP", establisher.ConnectionInformation);
                establisher.closeConnection();
            }
        }

        private struct Reading
        {
            public int Sensor;
            public float Value;
            public string Unit;
            public bool Valid;
        }

        [Fact]
        public void DataTypeHandlingTurnsValuesArraysAndStructsIntoTextAndBack()
        {
            var nfi = NumberFormatInfo.InvariantInfo;
            // Each element is quoted and separated by ", ". The invariant format gives "." as the
            // decimal sign.
            Assert.Equal("{\"1.5\", \"-2.25\"}", DataTypeHandling.GetArrayString(new[] { 1.5f, -2.25f }, nfi));
            // The requested length 3 exceeds the two listed items, so the rest is padded with 0.
            Assert.Equal(new[] { 1.5f, -2.25f, 0f }, (float[])DataTypeHandling.ParseArrayString("{\"1.5\", \"-2.25\"}", typeof(float), 3, nfi));
            // An unparsable element ("x") becomes 0 instead of throwing.
            Assert.Equal(new ushort[] { 7, 0 }, (ushort[])DataTypeHandling.ParseArrayString("{\"7\", \"x\"}", typeof(ushort), 2, nfi));

            var reading = new Reading { Sensor = 2, Value = 21.5f, Unit = "C", Valid = true };
            string text = DataTypeHandling.ConvertToStringExt(reading, nfi);
            // Fields appear in declaration order as name="value", and bool prints as "True".
            Assert.Equal("{Sensor=\"2\", Value=\"21.5\", Unit=\"C\", Valid=\"True\"}", text);
            Assert.Equal(reading, (Reading)DataTypeHandling.ParseStructString(text, typeof(Reading), nfi));
            // Fields missing from the text keep their defaults, except that the string field comes
            // back as "" and not null.
            Assert.Equal(new Reading { Sensor = 3, Unit = "" }, (Reading)DataTypeHandling.ParseStructString("{Sensor=\"3\"}", typeof(Reading), nfi));

            Assert.Equal("0.5", DataTypeHandling.ConvertToStringExt(0.5, nfi));
            Assert.Equal("{\"a\", \"b\"}", DataTypeHandling.ConvertToStringExt(new[] { "a", "b" }, nfi));
            Assert.Equal(true, DataTypeHandling.ConvertFromString("true", typeof(bool), nfi));
            Assert.Equal((sbyte)-5, DataTypeHandling.ConvertFromString("-5", typeof(sbyte), nfi));
            // long is not a supported target; the result is null, not an exception.
            Assert.Null(DataTypeHandling.ConvertFromString("5", typeof(long), nfi));
            // A type that is neither a value, an array nor a struct raises
            // NotImplementedException.
            Assert.Throws<NotImplementedException>(() => DataTypeHandling.ConvertToStringExt(new object(), nfi));
        }
    }
}
