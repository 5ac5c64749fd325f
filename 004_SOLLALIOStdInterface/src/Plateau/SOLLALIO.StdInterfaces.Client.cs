/*
 * Client-side proxies for remote objects reached through an embedded ORB client. Each proxy is
 * addressed by a remote ORB address and an object id, and passes a fixed integer constant to its
 * base class. PlateauStub turns each property access into a base get/set helper call. Each of its
 * methods builds a request packet, appends byte arguments, and sends the request and waits for the
 * response while holding a lock on the ORB's communication interface. It then decodes the reply
 * fields in a fixed order. The two NoiseControl proxies use the same member constants, and the
 * traceable one also writes a trace record for each access when a trace logger is set.
 */
namespace SOLLALIO.StdInterface.Plateau {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using Selrelix.SOLLALIO.EmbeddedORB;
    using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
    /// <summary>
    /// Proxy whose members each make one remote exchange through the RemoteStub helpers, so every
    /// property read or write costs a round trip rather than reading a cached field.
    /// </summary>
    public sealed class PlateauStub : RemoteStub {
        /// <summary>
        /// The ORB client, remote address and object id are passed straight to RemoteStub together
        /// with a constant fixed for this proxy type; the stub itself keeps no other state.
        /// </summary>
        public PlateauStub(EmbeddedORBClient p_oORB, uint p_uiRemoteORBAddress, byte p_btRemoteObjectId) : base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 1045938485) {
        }
        /// <summary>
        /// The getter and setter pass different constants to the base helpers, so a new property
        /// needs both constants in the right accessor; swapping them would route a read to the
        /// write path.
        /// </summary>
        public float Start {
            get {
                return base.getFloatValue(1934593870);
            }
            set {
                base.setFloatValue(value, 1934612378);
            }
        }
        /// <summary>
        /// Same pattern as Start: get and set each delegate to the base with their own constant.
        /// </summary>
        public float End {
            get {
                return base.getFloatValue(-1828680876);
            }
            set {
                base.setFloatValue(value, -1828680336);
            }
        }
        public float Step {
            get {
                return base.getFloatValue(835583969);
            }
            set {
                base.setFloatValue(value, 835584533);
            }
        }
        /// <summary>
        /// Float get/set pair like Start, End and Step, each with its own pair of constants.
        /// </summary>
        public float Time {
            get {
                return base.getFloatValue(-675044170);
            }
            set {
                base.setFloatValue(value, -675043598);
            }
        }
        /// <summary>
        /// Read-only: only a getter exists, so no constant for a write is defined here.
        /// </summary>
        public int OperatingPointStatus {
            get {
                return base.getIntValue(170527751);
            }
        }
        /// <summary>
        /// Request with no arguments whose response is read but not decoded; the call returns only
        /// after receiveDataResponse returns, so the caller waits for the remote side's reply.
        /// </summary>
        public void setDefaults() {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(-130459383);
            // Send and receive happen under one lock on the shared communication interface, so
            // another thread using the same ORB cannot slip its own request between this request
            // and its response.
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
        }
        /// <summary>
        /// The count comes back as one unsigned byte, so the reply can represent at most 255
        /// tables.
        /// </summary>
        public byte getNumberOfTables() {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(1015266053);
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
            // Decoding happens after the lock is released; the response packet belongs to this
            // call alone, so reading it needs no lock.
            return oRequestPacket.readUByte();
        }
        /// <summary>
        /// The table number is written into the packet before sending; the reply carries a single
        /// string read with readString16.
        /// </summary>
        public string getTableDate(byte p_btTableNumber) {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(1703477955);
            oRequestPacket.writeUByte(p_btTableNumber);
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
            // Only one field is read; any further bytes in the response are left unread.
            return oRequestPacket.readString16();
        }
        /// <summary>
        /// Same request shape as getTableDate (one table-number byte) but the reply is decoded as
        /// an unsigned 32-bit integer.
        /// </summary>
        public uint getTableTimeStamp(byte p_btTableNumber) {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(-1675688382);
            oRequestPacket.writeUByte(p_btTableNumber);
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
            return oRequestPacket.readUInt();
        }
        /// <summary>
        /// Returns the entry count of the given table as one unsigned byte, so values range from 0
        /// to 255.
        /// </summary>
        public byte getNumberOfTableEntries(byte p_btTableNumber) {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(-1744575509);
            oRequestPacket.writeUByte(p_btTableNumber);
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
            return oRequestPacket.readUByte();
        }
        /// <summary>
        /// Arguments are written in the order table number, then entry number; the remote side
        /// reads them positionally, so this order must not change.
        /// </summary>
        public PlateauEntry getTableEntry(byte p_btTableNumber, byte p_btEntryNumber) {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(803214100);
            oRequestPacket.writeUByte(p_btTableNumber);
            oRequestPacket.writeUByte(p_btEntryNumber);
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
            // The fields are read in sequence from the reply, so the order BiasVoltage,
            // Temperature, MeasCps must match the order in which the response was written;
            // reordering these lines would assign values to the wrong fields.
            PlateauEntry oReturnValue = new PlateauEntry();
            oReturnValue.BiasVoltage = oRequestPacket.readFloat();
            oReturnValue.Temperature = oRequestPacket.readFloat();
            oReturnValue.MeasCps = oRequestPacket.readFloat();
            return oReturnValue;
        }
        /// <summary>
        /// Same request as getTableEntry but with a different constant and a six-float reply.
        /// </summary>
        public PlateauEntryExt getTableEntryExt(byte p_btTableNumber, byte p_btEntryNumber) {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(951849026);
            oRequestPacket.writeUByte(p_btTableNumber);
            oRequestPacket.writeUByte(p_btEntryNumber);
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
            // Six floats are read in fixed order: BiasVoltage, Temperature, BiasCurrent, MeasCps,
            // CtrlCps, CosmicCps. The order differs from getTableEntry, where MeasCps is the third
            // value, so the two decoders cannot share code unchanged.
            PlateauEntryExt oReturnValue = new PlateauEntryExt();
            oReturnValue.BiasVoltage = oRequestPacket.readFloat();
            oReturnValue.Temperature = oRequestPacket.readFloat();
            oReturnValue.BiasCurrent = oRequestPacket.readFloat();
            oReturnValue.MeasCps = oRequestPacket.readFloat();
            oReturnValue.CtrlCps = oRequestPacket.readFloat();
            oReturnValue.CosmicCps = oRequestPacket.readFloat();
            return oReturnValue;
        }
        /// <summary>
        /// Argument-less command; like setDefaults it waits for the response and discards its
        /// contents.
        /// </summary>
        public void startPlateau() {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(-100429933);
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
        }
        /// <summary>
        /// Counterpart of startPlateau with its own constant; the reply is waited for but not
        /// decoded.
        /// </summary>
        public void stopPlateau() {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(665638309);
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
        }
        /// <summary>
        /// Polling call that reads one boolean from the reply.
        /// </summary>
        public bool isPlateauRunning() {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(-1350304882);
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
            return oRequestPacket.readBool();
        }
        /// <summary>
        /// Sends a single table-number byte; the response is awaited but carries nothing the method
        /// returns.
        /// </summary>
        public void startOperatingPoint(byte p_btTableNumber) {
            EIOP_DataPacket oRequestPacket = base.prepareDataRequest(793893504);
            oRequestPacket.writeUByte(p_btTableNumber);
            lock (a_oORB.CommunicationInterface) {
                base.sendDataRequest(oRequestPacket);
                oRequestPacket = base.receiveDataResponse();
            }
        }
    }
}
namespace SOLLALIO.StdInterface.NoiseControl {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using Selrelix.SOLLALIO.EmbeddedORB;
    using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
    /// <summary>
    /// Traceable variant of NoiseControlStub with the same member constants. When StubTraceLogger
    /// is null, each accessor takes a short path identical to the plain stub. Otherwise, for every
    /// get or set, it adds one StubTraceItem recording the time, access type, remote address,
    /// object identifier, reflected property, input/output text, call stack and collected
    /// exceptions.
    /// </summary>
    public sealed class NoiseControlTraceableStub : TraceableRemoteStub {
        /// <summary>
        /// objectIdentifier goes to TraceableRemoteStub and appears in every trace item as
        /// ObjectIdentifier; the type constant matches the one NoiseControlStub passes.
        /// </summary>
        public NoiseControlTraceableStub(EmbeddedORBClient orbClient, uint remoteORBAddress, byte remoteObjectId, String objectIdentifier) : base(orbClient, remoteORBAddress, remoteObjectId, 1130048993, objectIdentifier) {
        }
        public bool Enabled {
            get {
                // Without a logger no trace data is built and the overload without an exception
                // list is used.
                if (StubTraceLogger == null) {
                    return base.getBoolValue(-724229434);
                }
                // The stack is captured before the remote call, so the recorded frames show the
                // caller's path into this getter.
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                // Taken before the remote call, so the trace item records when the access began,
                // not when it finished.
                DateTime timestamp = DateTime.Now;
                // The property name is passed as a string; if the property is renamed without
                // updating this literal, GetProperty returns null and the trace item carries no
                // member info.
                MemberInfo reflInfo = GetType().GetProperty("Enabled");
                // This list is passed to the base call and then stored in the trace item, so
                // whatever the base adds to it ends up in the log.
                List<Exception> exceptions = new List<Exception>();
                String inputs = string.Empty;
                String output = string.Empty;
                // The finally block guarantees a trace item is added even when the base call
                // throws. In that case output is still the empty string assigned above.
                try {
                    bool result = base.getBoolValue(-724229434, exceptions);
                    // The value is formatted before returning, so the trace item built in finally
                    // sees the result text.
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    // For getters the input text is always empty; only output carries the value
                    // read.
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, inputs, output, aStackTrace, exceptions));
                }
            }
            // Setter trace mirrors the getter, but the value goes into input and output stays
            // empty.
            set {
                // Plain write path used when tracing is off, with the same set constant as the
                // traced path below.
                if (StubTraceLogger == null) {
                    base.setBoolValue(value, -724211638);
                    return;
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("Enabled");
                // Formatted before the call, so the attempted value is logged even if the write
                // fails.
                String input = ToLogString("SET", value);
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    base.setBoolValue(value, -724211638, exceptions);
                }
                finally {
                    // Recorded as a SET access with the formatted input; any exceptions gathered
                    // during the write are stored alongside.
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.SET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Same traced pattern as Enabled, with float values and its own get/set constants.
        /// </summary>
        public float ThresholdStep {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(-706008088);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("ThresholdStep");
                List<Exception> exceptions = new List<Exception>();
                String inputs = string.Empty;
                String output = string.Empty;
                try {
                    float result = base.getFloatValue(-706008088, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, inputs, output, aStackTrace, exceptions));
                }
            }
            set {
                if (StubTraceLogger == null) {
                    base.setFloatValue(value, -620704772);
                    return;
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("ThresholdStep");
                String input = ToLogString("SET", value);
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    base.setFloatValue(value, -620704772, exceptions);
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.SET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Traced float property; get and set use distinct constants, matching
        /// NoiseControlStub.MinNoiseCps.
        /// </summary>
        public float MinNoiseCps {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(-1357765169);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("MinNoiseCps");
                List<Exception> exceptions = new List<Exception>();
                String inputs = string.Empty;
                String output = string.Empty;
                try {
                    float result = base.getFloatValue(-1357765169, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, inputs, output, aStackTrace, exceptions));
                }
            }
            set {
                if (StubTraceLogger == null) {
                    base.setFloatValue(value, -1342514077);
                    return;
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("MinNoiseCps");
                String input = ToLogString("SET", value);
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    base.setFloatValue(value, -1342514077, exceptions);
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.SET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Traced float property whose constants match NoiseControlStub.MaxNoiseCps.
        /// </summary>
        public float MaxNoiseCps {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(-121779175);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("MaxNoiseCps");
                List<Exception> exceptions = new List<Exception>();
                String inputs = string.Empty;
                String output = string.Empty;
                try {
                    float result = base.getFloatValue(-121779175, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, inputs, output, aStackTrace, exceptions));
                }
            }
            set {
                if (StubTraceLogger == null) {
                    base.setFloatValue(value, -121208147);
                    return;
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("MaxNoiseCps");
                String input = ToLogString("SET", value);
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    base.setFloatValue(value, -121208147, exceptions);
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.SET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Traced float property; both accessors follow the logger-null short path or the full
        /// trace path.
        /// </summary>
        public float WarningRatio {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(2042183638);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("WarningRatio");
                List<Exception> exceptions = new List<Exception>();
                String inputs = string.Empty;
                String output = string.Empty;
                try {
                    float result = base.getFloatValue(2042183638, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, inputs, output, aStackTrace, exceptions));
                }
            }
            set {
                if (StubTraceLogger == null) {
                    base.setFloatValue(value, 2040705298);
                    return;
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("WarningRatio");
                String input = ToLogString("SET", value);
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    base.setFloatValue(value, 2040705298, exceptions);
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.SET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Same structure as WarningRatio, with its own get/set constants.
        /// </summary>
        public float AlarmRatio {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(660434316);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("AlarmRatio");
                List<Exception> exceptions = new List<Exception>();
                String inputs = string.Empty;
                String output = string.Empty;
                try {
                    float result = base.getFloatValue(660434316, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, inputs, output, aStackTrace, exceptions));
                }
            }
            set {
                if (StubTraceLogger == null) {
                    base.setFloatValue(value, 659833736);
                    return;
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("AlarmRatio");
                String input = ToLogString("SET", value);
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    base.setFloatValue(value, 659833736, exceptions);
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.SET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Traced float property with both getter and setter.
        /// </summary>
        public float Multiplicator {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(-1148047035);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("Multiplicator");
                List<Exception> exceptions = new List<Exception>();
                String inputs = string.Empty;
                String output = string.Empty;
                try {
                    float result = base.getFloatValue(-1148047035, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, inputs, output, aStackTrace, exceptions));
                }
            }
            set {
                if (StubTraceLogger == null) {
                    base.setFloatValue(value, -1124875519);
                    return;
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("Multiplicator");
                String input = ToLogString("SET", value);
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    base.setFloatValue(value, -1124875519, exceptions);
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.SET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Last traced read/write property; the read-only ones follow.
        /// </summary>
        public float Offset {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(2002018670);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("Offset");
                List<Exception> exceptions = new List<Exception>();
                String inputs = string.Empty;
                String output = string.Empty;
                try {
                    float result = base.getFloatValue(2002018670, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, inputs, output, aStackTrace, exceptions));
                }
            }
            set {
                if (StubTraceLogger == null) {
                    base.setFloatValue(value, 2002035970);
                    return;
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("Offset");
                String input = ToLogString("SET", value);
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    base.setFloatValue(value, 2002035970, exceptions);
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.SET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Read-only traced property: only a getter, so only GET records are produced.
        /// </summary>
        public float ThresholdNominal {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(-2090217196);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("ThresholdNominal");
                // Here the empty input local is named input rather than inputs, but its value and
                // role in the trace item are the same.
                String input = string.Empty;
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    float result = base.getFloatValue(-2090217196, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Read-only traced getter, same shape as ThresholdNominal.
        /// </summary>
        public float ThresholdFb {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(35422383);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("ThresholdFb");
                String input = string.Empty;
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    float result = base.getFloatValue(35422383, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Read-only traced getter; its constant matches NoiseControlStub.RawMeasCps.
        /// </summary>
        public float RawMeasCps {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(-681634970);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("RawMeasCps");
                String input = string.Empty;
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    float result = base.getFloatValue(-681634970, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Read-only traced getter; its constant matches NoiseControlStub.RawNoiseCps.
        /// </summary>
        public float RawNoiseCps {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(-1787542533);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("RawNoiseCps");
                String input = string.Empty;
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    float result = base.getFloatValue(-1787542533, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
        /// <summary>
        /// Read-only traced getter; its constant matches NoiseControlStub.Ratio.
        /// </summary>
        public float Ratio {
            get {
                if (StubTraceLogger == null) {
                    return base.getFloatValue(-1762984497);
                }
                StackFrame[] aStackTrace = new StackTrace().GetFrames();
                DateTime timestamp = DateTime.Now;
                MemberInfo reflInfo = GetType().GetProperty("Ratio");
                String input = string.Empty;
                String output = string.Empty;
                List<Exception> exceptions = new List<Exception>();
                try {
                    float result = base.getFloatValue(-1762984497, exceptions);
                    output = ToLogString("GET", result);
                    return result;
                }
                finally {
                    StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.GET, this.a_uiRemoteORBAddress, ObjectIdentifier, GetType(), reflInfo, input, output, aStackTrace, exceptions));
                }
            }
        }
    }
    /// <summary>
    /// Untraced proxy for the same remote type as NoiseControlTraceableStub; every accessor is a
    /// single base helper call with no logging and no exception list.
    /// </summary>
    public class NoiseControlStub : RemoteStub {
        /// <summary>
        /// Passes the same type constant as the traceable stub's constructor.
        /// </summary>
        public NoiseControlStub(EmbeddedORBClient p_oORB, uint p_uiRemoteORBAddress, byte p_btRemoteObjectId) : base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 1130048993) {
        }
        /// <summary>
        /// Bool property; like the float ones, reading and writing use separate constants.
        /// </summary>
        public bool Enabled {
            get {
                return base.getBoolValue(-724229434);
            }
            set {
                base.setBoolValue(value, -724211638);
            }
        }
        /// <summary>
        /// Read-only values in this class are ThresholdNominal, ThresholdFb, RawMeasCps,
        /// RawNoiseCps and Ratio; the rest can also be written.
        /// </summary>
        public float ThresholdNominal {
            get {
                return base.getFloatValue(-2090217196);
            }
        }
        public float ThresholdFb {
            get {
                return base.getFloatValue(35422383);
            }
        }
        /// <summary>
        /// Writable float; a write goes out through setFloatValue with a constant different from
        /// the read.
        /// </summary>
        public float ThresholdStep {
            get {
                return base.getFloatValue(-706008088);
            }
            set {
                base.setFloatValue(value, -620704772);
            }
        }
        public float RawMeasCps {
            get {
                return base.getFloatValue(-681634970);
            }
        }
        public float RawNoiseCps {
            get {
                return base.getFloatValue(-1787542533);
            }
        }
        public float MinNoiseCps {
            get {
                return base.getFloatValue(-1357765169);
            }
            set {
                base.setFloatValue(value, -1342514077);
            }
        }
        public float MaxNoiseCps {
            get {
                return base.getFloatValue(-121779175);
            }
            set {
                base.setFloatValue(value, -121208147);
            }
        }
        /// <summary>
        /// Read-only: the traceable stub also exposes only a getter here.
        /// </summary>
        public float Ratio {
            get {
                return base.getFloatValue(-1762984497);
            }
        }
        public float WarningRatio {
            get {
                return base.getFloatValue(2042183638);
            }
            set {
                base.setFloatValue(value, 2040705298);
            }
        }
        public float AlarmRatio {
            get {
                return base.getFloatValue(660434316);
            }
            set {
                base.setFloatValue(value, 659833736);
            }
        }
        public float Multiplicator {
            get {
                return base.getFloatValue(-1148047035);
            }
            set {
                base.setFloatValue(value, -1124875519);
            }
        }
        /// <summary>
        /// The get and set constants here are the same values used by the traceable stub's Offset.
        /// </summary>
        public float Offset {
            get {
                return base.getFloatValue(2002018670);
            }
            set {
                base.setFloatValue(value, 2002035970);
            }
        }
    }
}
