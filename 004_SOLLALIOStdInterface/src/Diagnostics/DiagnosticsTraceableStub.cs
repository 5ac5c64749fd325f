/*
 * Forwards diagnostics reads and commands to an object on a remote ORB node, addressed by the ORB
 * address and object id given to the constructor. Every member takes one of two paths depending on
 * whether StubTraceLogger is null. The plain path only makes the remote call. The traced path
 * makes the same call but also captures the caller's stack, the start time, the reflected member,
 * the formatted arguments and the result, then adds one StubTraceItem in a finally block. Methods
 * build a request packet from a constant and their arguments, send it and receive the reply while
 * holding a lock on the ORB's communication interface, and decode the reply field by field after
 * releasing that lock. Properties delegate to the inherited getters getUByteValue and
 * getUIntValue.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using System;
using EIOP = Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Communication = Selrelix.SOLLALIO.EmbeddedORB.Communication;
namespace SOLLALIO.StdInterface.Diagnostics
{
    /// <summary>
    /// Sealed stub whose helpers (prepareDataRequest, sendDataRequest, receiveDataResponse,
    /// ToLogString, StubTraceLogger, a_oORB, a_uiRemoteORBAddress, ObjectIdentifier) are all
    /// inherited, since none is declared here; each public member repeats the same plain and traced
    /// pattern with its own constant and payload.
    /// </summary>
    public sealed class DiagnosticsTraceableStub : TraceableRemoteStub
    {
        /// <summary>
        /// Passes the caller's ORB address, object id and identifier unchanged to the base,
        /// together with a fixed constant that does not depend on the arguments, so every instance
        /// of this stub hands the base the same value.
        /// </summary>
        public DiagnosticsTraceableStub(EmbeddedORBClient orbClient, uint remoteORBAddress, byte remoteObjectId, string objectIdentifier)
        : base(orbClient, remoteORBAddress, remoteObjectId, (uint)2067670424, objectIdentifier)
        {
        }

        /// <summary>
        /// Property of/to IDiagnostics. (get readonly)
        /// </summary>
        public byte HistoryEntryCount
        {
            // With no trace logger the value comes straight from the base getter, with no
            // reflection, stack capture or list allocation; the constant must stay identical to
            // the one on the traced path so both paths make the same call.
            get
            {
                if (StubTraceLogger == null)
                {
                    return (byte)getUByteValue((int)1835034353);
                }

                // The stack is captured before the remote call, so the recorded frames show who
                // read this property rather than the transport code underneath it.
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                // Found by name through reflection: if the property is renamed and this string is
                // not, GetProperty returns null and the trace item receives a null member.
                var _propertyInfo = GetType().GetProperty("HistoryEntryCount");
                // Getters take no arguments, so the argument text in the trace item stays empty
                // for every property read.
                var _argumentValues = string.Empty;
                // Stays empty if the getter throws, because the assignment after the call is then
                // skipped; the finally block still records the item with this empty text.
                var _returnValue = string.Empty;
                // The same list instance goes to the getter overload and later to the trace item,
                // so the item sees whatever the call left in it.
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    var retVal = (byte)getUByteValue((int)1835034353, _exceptionList);
                    _returnValue = ToLogString("GET", retVal);
                    return retVal;
                }
                finally
                {
                    // Runs on success and on failure alike, so each traced read produces one log
                    // entry; an exception from the getter still reaches the caller once the entry
                    // has been added.
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.READ, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _propertyInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Property of/to IDiagnostics. (get readonly)
        /// </summary>
        public byte SummaryEntryCount
        {
            // Same two-path pattern as HistoryEntryCount with its own constant; the plain and
            // traced calls must use matching constants or the two paths would diverge.
            get
            {
                if (StubTraceLogger == null)
                {
                    return (byte)getUByteValue((int)1405213587);
                }

                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                // DateTime.Now gives local time and is taken before the remote call, so the entry
                // marks when the read started, not when it finished.
                var _timestamp = DateTime.Now;
                var _propertyInfo = GetType().GetProperty("SummaryEntryCount");
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    var retVal = (byte)getUByteValue((int)1405213587, _exceptionList);
                    // ToLogString is given the label "GET" instead of the property name; the
                    // property itself is identified in the entry by _propertyInfo.
                    _returnValue = ToLogString("GET", retVal);
                    return retVal;
                }
                finally
                {
                    // StubAccessType.READ marks this as a property read, in contrast with the
                    // METHOD entries recorded by the methods further down.
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.READ, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _propertyInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Property of/to IDiagnostics. (get readonly)
        /// </summary>
        public byte ActiveNamurStatus
        {
            // Unlike the two counters above, the base getter's result is returned without an
            // explicit byte cast, on both paths.
            get
            {
                if (StubTraceLogger == null)
                {
                    return getUByteValue(-1844987058);
                }

                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                // The name string must match the property name exactly, including case, for
                // GetProperty to find it.
                var _propertyInfo = GetType().GetProperty("ActiveNamurStatus");
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    // Uses the same constant as the plain path above; changing one without the
                    // other would make traced and untraced reads differ.
                    var retVal = getUByteValue(-1844987058, _exceptionList);
                    _returnValue = ToLogString("GET", retVal);
                    return retVal;
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.READ, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _propertyInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Property of/to IDiagnostics. (get readonly)
        /// </summary>
        public uint SummaryTimestamp
        {
            // Reads through getUIntValue, not getUByteValue, and returns the raw uint with no
            // conversion to a DateTime on either path.
            get
            {
                if (StubTraceLogger == null)
                {
                    return getUIntValue(-1216531404);
                }

                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _propertyInfo = GetType().GetProperty("SummaryTimestamp");
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    var retVal = getUIntValue(-1216531404, _exceptionList);
                    // Formatted for the log only after the remote call returns, so a failed read
                    // leaves _returnValue empty in the entry.
                    _returnValue = ToLogString("GET", retVal);
                    return retVal;
                }
                finally
                {
                    // Recorded even when getUIntValue throws, with an empty return text and the
                    // exception list as it stands at that point.
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.READ, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _propertyInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Property of/to IDiagnostics. (get readonly)
        /// </summary>
        public uint HistoryTimestamp
        {
            // Same shape as SummaryTimestamp but with its own constant, which must be kept in step
            // between the two branches below.
            get
            {
                if (StubTraceLogger == null)
                {
                    return getUIntValue(-1187219617);
                }

                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _propertyInfo = GetType().GetProperty("HistoryTimestamp");
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    // The traced overload takes the exception list that is later stored in the
                    // trace item.
                    var retVal = getUIntValue(-1187219617, _exceptionList);
                    _returnValue = ToLogString("GET", retVal);
                    return retVal;
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.READ, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _propertyInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Property of/to IDiagnostics. (get readonly)
        /// </summary>
        public byte NumberOfEventRegs
        {
            // The plain path performs the read with no bookkeeping at all; the traced path below
            // wraps the identical call.
            get
            {
                if (StubTraceLogger == null)
                {
                    return getUByteValue(1281770206);
                }

                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _propertyInfo = GetType().GetProperty("NumberOfEventRegs");
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    // getUByteValue's result is returned uncast here, as in ActiveNamurStatus.
                    var retVal = getUByteValue(1281770206, _exceptionList);
                    _returnValue = ToLogString("GET", retVal);
                    return retVal;
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.READ, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _propertyInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public SOLLALIO.StdInterface.Diagnostics.ActualEvent viewActive()
        {
            // The plain path builds, sends and receives under the lock, then decodes the reply;
            // any exception from the transport propagates and nothing is logged.
            if (StubTraceLogger == null)
            {
                // This method takes no arguments, so nothing is written after prepareDataRequest
                // before the packet is sent.
                EIOP.EIOP_DataPacket _request = prepareDataRequest((int)1170055233);

                // The lock is taken on the interface object returned by a_oORB, not on this stub,
                // so any other code locking that same object is kept out between the send and its
                // matching receive.
                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                // Monitor.Enter with a ref flag sets it to true only once the lock is actually
                // held, so the finally block releases only a lock that was acquired.
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    // Send and receive sit inside one lock so the reply read next belongs to this
                    // request; the response packet then replaces the request variable, which is
                    // not used as a request again.
                    sendDataRequest(_request);
                    _request = receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                // Decoding runs after the lock is released and touches only the local reply
                // packet.
                SOLLALIO.StdInterface.Diagnostics.ActualEvent returnVar = new SOLLALIO.StdInterface.Diagnostics.ActualEvent();

                // Fields are read sequentially, so this order (three string8 fields, three
                // ushorts, three bytes, then a bool) must match the order of the reply; swapping
                // two lines would misread every field after them.
                returnVar.EventDescriptor = _request.readString8();
                returnVar.EventDate = _request.readString8();
                returnVar.EventTime = _request.readString8();
                returnVar.HelptextIndex = _request.readUShort();
                returnVar.InstructionsIndex = _request.readUShort();
                returnVar.SID = _request.readUShort();
                returnVar.GID = _request.readUByte();
                returnVar.NamurStatus = _request.readUByte();
                returnVar.Severity = _request.readUByte();
                returnVar.Acknowledge = _request.readBool();

                return returnVar;
            }
            else
            {
                // The traced path wraps the same request and reply handling in try/finally so a
                // trace item is recorded even when the call fails.
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                // GetCurrentMethod yields this method's own MethodBase, so the trace item
                // identifies viewActive without relying on a name string.
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    // Preparing the request inside the try means a failure while building it is
                    // also logged.
                    EIOP.EIOP_DataPacket _request = prepareDataRequest((int)1170055233);
                    // With no parameters the argument text ends up as just "()".
                    _argumentValues += "(";
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        // The traced send and receive overloads are given the same list that is
                        // later stored in the trace item.
                        sendDataRequest(_request, _exceptionList);
                        _request = receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    SOLLALIO.StdInterface.Diagnostics.ActualEvent returnVar = new SOLLALIO.StdInterface.Diagnostics.ActualEvent();

                    // Must read the reply in the same order as the plain path above; the two
                    // decoders are duplicated and have to be changed together.
                    returnVar.EventDescriptor = _request.readString8();
                    returnVar.EventDate = _request.readString8();
                    returnVar.EventTime = _request.readString8();
                    returnVar.HelptextIndex = _request.readUShort();
                    returnVar.InstructionsIndex = _request.readUShort();
                    returnVar.SID = _request.readUShort();
                    returnVar.GID = _request.readUByte();
                    returnVar.NamurStatus = _request.readUByte();
                    returnVar.Severity = _request.readUByte();
                    returnVar.Acknowledge = _request.readBool();

                    // Reached only after every field has been decoded; a failed read leaves
                    // _returnValue empty in the entry.
                    _returnValue = ToLogString("returnVar", returnVar);
                    return returnVar;
                }
                finally
                {
                    // StubAccessType.METHOD together with the MethodBase distinguishes method
                    // calls from property reads; the inner finally has already released the lock,
                    // so logging happens outside it.
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public void acknowledgeActiveEvent()
        {
            // A command with no arguments and no result: the reply is still received under the
            // lock, so the method returns only after the response arrives, and the reply's
            // contents are discarded.
            if (StubTraceLogger == null)
            {
                EIOP.EIOP_DataPacket _request = prepareDataRequest(-1845164752);

                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    sendDataRequest(_request);
                    // The returned packet is ignored; it is still read inside the lock so this
                    // call does not return before the response.
                    receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                // Returning here keeps the plain path from falling into any logging.
                return;
            }
            else
            {
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    EIOP.EIOP_DataPacket _request = prepareDataRequest(-1845164752);
                    // No parameters, so the argument text is "()".
                    _argumentValues += "(";
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        sendDataRequest(_request, _exceptionList);
                        receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    // Set only after the response has been received; if sending or receiving
                    // throws, the entry shows an empty return text instead of "Return: void".
                    _returnValue = "Return: void";
                }
                finally
                {
                    // Added after the inner finally has released the lock, whether the command
                    // succeeded or threw.
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public void acknowledgeByGid(byte gID)
        {
            // The payload is a single unsigned byte written right after prepareDataRequest, so gID
            // follows whatever that call put into the packet.
            if (StubTraceLogger == null)
            {
                EIOP.EIOP_DataPacket _request = prepareDataRequest(-1923951341);

                // The only argument written; a later change adding parameters must keep the same
                // write order in both branches.
                _request.writeUByte(gID);

                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    sendDataRequest(_request);
                    receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                return;
            }
            else
            {
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    EIOP.EIOP_DataPacket _request = prepareDataRequest(-1923951341);
                    _argumentValues += "(";
                    // The log text and the packet write share a line; for gID = 5 the argument
                    // text becomes "(" + " " + ToLogString("gID", 5) + ")". The write must stay in
                    // step with the plain path's payload.
                    _argumentValues += " " + ToLogString("gID", gID); _request.writeUByte(gID);
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        sendDataRequest(_request, _exceptionList);
                        // The reply is received and discarded, as in acknowledgeActiveEvent.
                        receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    // Left unset when the send or receive throws, so the entry's return text stays
                    // empty.
                    _returnValue = "Return: void";
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public void acknowledgeBySid(ushort sID)
        {
            // Same as acknowledgeByGid except the parameter is a ushort written with writeUShort.
            if (StubTraceLogger == null)
            {
                EIOP.EIOP_DataPacket _request = prepareDataRequest(-1923164909);

                // Written as a ushort; the receiving side's layout decides how it is read, so the
                // writer must not be changed to a byte writer.
                _request.writeUShort(sID);

                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    sendDataRequest(_request);
                    receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                return;
            }
            else
            {
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    EIOP.EIOP_DataPacket _request = prepareDataRequest(-1923164909);
                    _argumentValues += "(";
                    // Logs sID and writes it on one line, in the same order as the plain path.
                    _argumentValues += " " + ToLogString("sID", sID); _request.writeUShort(sID);
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        sendDataRequest(_request, _exceptionList);
                        // Reply is received and discarded, so the method returns only after the
                        // response.
                        receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    _returnValue = "Return: void";
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public SOLLALIO.StdInterface.Diagnostics.EventIndexData getEventIndexData(byte eventIndex)
        {
            // Sends one byte index and decodes a three-field reply: a byte GID followed by two
            // ushort indexes.
            if (StubTraceLogger == null)
            {
                EIOP.EIOP_DataPacket _request = prepareDataRequest(822270530);

                // eventIndex is a byte, so only values 0 to 255 can be requested; nothing here
                // checks it before sending.
                _request.writeUByte(eventIndex);

                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    sendDataRequest(_request);
                    _request = receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                SOLLALIO.StdInterface.Diagnostics.EventIndexData returnVar = new SOLLALIO.StdInterface.Diagnostics.EventIndexData();

                // The order GID, HelptextIndex, InstructionsIndex must match the reply; it differs
                // from viewActive, where the two indexes come before GID.
                returnVar.GID = _request.readUByte();
                returnVar.HelptextIndex = _request.readUShort();
                returnVar.InstructionsIndex = _request.readUShort();

                return returnVar;
            }
            else
            {
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    EIOP.EIOP_DataPacket _request = prepareDataRequest(822270530);
                    _argumentValues += "(";
                    // For eventIndex 2 the argument text is "(" + " " + ToLogString("eventIndex",
                    // 2) + ")".
                    _argumentValues += " " + ToLogString("eventIndex", eventIndex); _request.writeUByte(eventIndex);
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        sendDataRequest(_request, _exceptionList);
                        _request = receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    SOLLALIO.StdInterface.Diagnostics.EventIndexData returnVar = new SOLLALIO.StdInterface.Diagnostics.EventIndexData();

                    // Duplicate of the plain path's decoder; both must be kept in the same order.
                    returnVar.GID = _request.readUByte();
                    returnVar.HelptextIndex = _request.readUShort();
                    returnVar.InstructionsIndex = _request.readUShort();

                    // Left empty in the entry if decoding throws before this point.
                    _returnValue = ToLogString("returnVar", returnVar);
                    return returnVar;
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public SOLLALIO.StdInterface.Diagnostics.EventHistoryEntry getEventHistoryEntry(byte entryNumber)
        {
            // The reply carries the first six fields of viewActive's layout in the same order,
            // without GID, NamurStatus, Severity or Acknowledge.
            if (StubTraceLogger == null)
            {
                EIOP.EIOP_DataPacket _request = prepareDataRequest(123105873);

                // entryNumber is a byte and is sent as is; no range check against
                // HistoryEntryCount is made before sending.
                _request.writeUByte(entryNumber);

                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    sendDataRequest(_request);
                    _request = receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                SOLLALIO.StdInterface.Diagnostics.EventHistoryEntry returnVar = new SOLLALIO.StdInterface.Diagnostics.EventHistoryEntry();

                // Three string8 fields followed by three ushorts; reading them in another order
                // would misalign every field after the change.
                returnVar.EventDescriptor = _request.readString8();
                returnVar.EventDate = _request.readString8();
                returnVar.EventTime = _request.readString8();
                returnVar.HelptextIndex = _request.readUShort();
                returnVar.InstructionsIndex = _request.readUShort();
                returnVar.SID = _request.readUShort();

                return returnVar;
            }
            else
            {
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    EIOP.EIOP_DataPacket _request = prepareDataRequest(123105873);
                    _argumentValues += "(";
                    // The argument is logged and written on one line, matching the single write in
                    // the plain path.
                    _argumentValues += " " + ToLogString("entryNumber", entryNumber); _request.writeUByte(entryNumber);
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        sendDataRequest(_request, _exceptionList);
                        _request = receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    SOLLALIO.StdInterface.Diagnostics.EventHistoryEntry returnVar = new SOLLALIO.StdInterface.Diagnostics.EventHistoryEntry();

                    // Must mirror the plain decoder field for field, since both parse the same
                    // reply.
                    returnVar.EventDescriptor = _request.readString8();
                    returnVar.EventDate = _request.readString8();
                    returnVar.EventTime = _request.readString8();
                    returnVar.HelptextIndex = _request.readUShort();
                    returnVar.InstructionsIndex = _request.readUShort();
                    returnVar.SID = _request.readUShort();

                    _returnValue = ToLogString("returnVar", returnVar);
                    return returnVar;
                }
                finally
                {
                    // Recorded once per call, after the lock has been released.
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public void clearHistory()
        {
            // A command with no payload; like the acknowledge methods it waits for the reply and
            // discards it.
            if (StubTraceLogger == null)
            {
                EIOP.EIOP_DataPacket _request = prepareDataRequest(-1402960227);

                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    sendDataRequest(_request);
                    // Reading the reply inside the lock keeps the call from returning before the
                    // response.
                    receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                return;
            }
            else
            {
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    // Built inside the try so a failure in preparing the request is logged too.
                    EIOP.EIOP_DataPacket _request = prepareDataRequest(-1402960227);
                    _argumentValues += "(";
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        sendDataRequest(_request, _exceptionList);
                        receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    // Stays empty in the entry if the send or receive throws.
                    _returnValue = "Return: void";
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public SOLLALIO.StdInterface.Diagnostics.EventSummaryEntry getSummaryEntry(byte entryNumber)
        {
            // Reply layout: four string8 fields in the order date in, date out, time in, time out,
            // then SID as ushort, GID as byte, then Counter and HelptextIndex as ushorts.
            if (StubTraceLogger == null)
            {
                EIOP.EIOP_DataPacket _request = prepareDataRequest(-688470531);

                // The only payload is the entry number as a byte, so entries above 255 cannot be
                // addressed.
                _request.writeUByte(entryNumber);

                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    sendDataRequest(_request);
                    _request = receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                SOLLALIO.StdInterface.Diagnostics.EventSummaryEntry returnVar = new SOLLALIO.StdInterface.Diagnostics.EventSummaryEntry();

                // Dates come before times here, unlike the date-then-time pairing in viewActive;
                // keep this order exactly as written.
                returnVar.EventDateIn = _request.readString8();
                returnVar.EventDateOut = _request.readString8();
                returnVar.EventTimeIn = _request.readString8();
                returnVar.EventTimeOut = _request.readString8();
                returnVar.SID = _request.readUShort();
                returnVar.GID = _request.readUByte();
                returnVar.Counter = _request.readUShort();
                returnVar.HelptextIndex = _request.readUShort();

                return returnVar;
            }
            else
            {
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    EIOP.EIOP_DataPacket _request = prepareDataRequest(-688470531);
                    _argumentValues += "(";
                    // The argument is logged and written in one statement pair, as in the other
                    // single-argument methods.
                    _argumentValues += " " + ToLogString("entryNumber", entryNumber); _request.writeUByte(entryNumber);
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        sendDataRequest(_request, _exceptionList);
                        _request = receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    SOLLALIO.StdInterface.Diagnostics.EventSummaryEntry returnVar = new SOLLALIO.StdInterface.Diagnostics.EventSummaryEntry();

                    // Must match the plain decoder line for line; both read the same reply layout.
                    returnVar.EventDateIn = _request.readString8();
                    returnVar.EventDateOut = _request.readString8();
                    returnVar.EventTimeIn = _request.readString8();
                    returnVar.EventTimeOut = _request.readString8();
                    returnVar.SID = _request.readUShort();
                    returnVar.GID = _request.readUByte();
                    returnVar.Counter = _request.readUShort();
                    returnVar.HelptextIndex = _request.readUShort();

                    _returnValue = ToLogString("returnVar", returnVar);
                    return returnVar;
                }
                finally
                {
                    // Logged after the lock is released, with an empty return text if decoding
                    // failed.
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public void clearSummary()
        {
            // A command with no payload; the reply is received under the lock and discarded.
            if (StubTraceLogger == null)
            {
                EIOP.EIOP_DataPacket _request = prepareDataRequest(-915822944);

                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    sendDataRequest(_request);
                    // Read but unused, so the method does not return before the response.
                    receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                return;
            }
            else
            {
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    EIOP.EIOP_DataPacket _request = prepareDataRequest(-915822944);
                    _argumentValues += "(";
                    // No parameters, so the argument text is "()".
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        sendDataRequest(_request, _exceptionList);
                        receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    // Left unset if the send or receive throws.
                    _returnValue = "Return: void";
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public uint getEventReg(byte eventRegIndex)
        {
            // Returns the raw uint read from the reply; the plain path returns it straight from
            // the packet, while the traced path first stores it so it can be logged.
            if (StubTraceLogger == null)
            {
                EIOP.EIOP_DataPacket _request = prepareDataRequest((int)1907722489);

                // eventRegIndex is written as one unsigned byte; nothing in this method checks it
                // against NumberOfEventRegs.
                _request.writeUByte(eventRegIndex);

                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    sendDataRequest(_request);
                    _request = receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                // Read after the lock is released, from the reply packet that replaced the
                // request.
                return _request.readUInt();
            }
            else
            {
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    EIOP.EIOP_DataPacket _request = prepareDataRequest((int)1907722489);
                    _argumentValues += "(";
                    // For eventRegIndex 4 the argument text is "(" + " " +
                    // ToLogString("eventRegIndex", 4) + ")".
                    _argumentValues += " " + ToLogString("eventRegIndex", eventRegIndex); _request.writeUByte(eventRegIndex);
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        sendDataRequest(_request, _exceptionList);
                        _request = receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    // Stored in a local only so the value can be formatted into _returnValue
                    // before returning.
                    uint returnVar = _request.readUInt();
                    _returnValue = ToLogString("returnVar", returnVar);
                    return returnVar;
                }
                finally
                {
                    // Recorded whether or not the read succeeded.
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }

        /// <summary>
        /// Method of/to IDiagnostics.
        /// </summary>
        public SOLLALIO.StdInterface.Diagnostics.EventRegItem getEventRegItem(byte eventRegIndex, byte eventFlag)
        {
            // Two byte arguments are written in parameter order, eventRegIndex then eventFlag;
            // swapping the writes would send them reversed.
            if (StubTraceLogger == null)
            {
                EIOP.EIOP_DataPacket _request = prepareDataRequest(-717664538);

                _request.writeUByte(eventRegIndex);
                // Written second, right after eventRegIndex, in both branches.
                _request.writeUByte(eventFlag);

                Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                bool _ilLock = false;
                try
                {
                    System.Threading.Monitor.Enter(_interface, ref _ilLock);

                    sendDataRequest(_request);
                    _request = receiveDataResponse();
                }
                finally
                {
                    if (_ilLock)
                    {
                        System.Threading.Monitor.Exit(_interface);
                    }
                }

                SOLLALIO.StdInterface.Diagnostics.EventRegItem returnVar = new SOLLALIO.StdInterface.Diagnostics.EventRegItem();

                returnVar.GID = _request.readUByte();
                // Read with readString16 rather than the readString8 used by every other string in
                // this stub; a different reader would consume the reply differently and misplace
                // the Acknowledge bool read after it.
                returnVar.HelpText = _request.readString16();
                returnVar.Acknowledge = _request.readBool();

                return returnVar;
            }
            else
            {
                var _frames = new System.Diagnostics.StackTrace().GetFrames();
                var _timestamp = DateTime.Now;
                var _methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
                var _argumentValues = string.Empty;
                var _returnValue = string.Empty;
                var _exceptionList = new System.Collections.Generic.List<Exception>();

                try
                {
                    EIOP.EIOP_DataPacket _request = prepareDataRequest(-717664538);
                    _argumentValues += "(";
                    _argumentValues += " " + ToLogString("eventRegIndex", eventRegIndex); _request.writeUByte(eventRegIndex);
                    // For eventRegIndex 3 and eventFlag 1 the text is "(", then " " +
                    // ToLogString("eventRegIndex", 3), then " " + ToLogString("eventFlag", 1),
                    // then ")"; the writes follow the same order as the plain path.
                    _argumentValues += " " + ToLogString("eventFlag", eventFlag); _request.writeUByte(eventFlag);
                    _argumentValues += ")";

                    Communication.ORB_Communication _interface = a_oORB.CommunicationInterface;
                    bool _ilLock = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_interface, ref _ilLock);

                        sendDataRequest(_request, _exceptionList);
                        _request = receiveDataResponse(_exceptionList);
                    }
                    finally
                    {
                        if (_ilLock)
                        {
                            System.Threading.Monitor.Exit(_interface);
                        }
                    }

                    SOLLALIO.StdInterface.Diagnostics.EventRegItem returnVar = new SOLLALIO.StdInterface.Diagnostics.EventRegItem();

                    returnVar.GID = _request.readUByte();
                    // Must use the same 16-bit string reader as the plain path, since both decode
                    // the same reply.
                    returnVar.HelpText = _request.readString16();
                    returnVar.Acknowledge = _request.readBool();

                    _returnValue = ToLogString("returnVar", returnVar);
                    return returnVar;
                }
                finally
                {
                    // The last trace entry in the stub follows the same rule as the others: it is
                    // added once per traced call, after the lock is released and whether or not
                    // the call threw.
                    StubTraceLogger.Add(new StubTraceItem(_timestamp, StubAccessType.METHOD, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), _methodInfo, _argumentValues, _returnValue, _frames, _exceptionList));
                }
            }
        }
    }
}
