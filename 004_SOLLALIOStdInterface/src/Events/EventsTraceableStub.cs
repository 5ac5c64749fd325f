using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.Events
{
//****h* Events/stub
// NAME
//   Events Stub class
// FUNCTION
//   The stub class represents a proxy for the interface on a client.
//   Via stub classes a client can use an interface instance provided
//   by a server remotely. Besides other functionality 
//   the stub class hides the realization of the remote calls.
//   This class is not abstract because it shall be able to be instantiated.
// NOTES
//   This file must not be edited.
//*******

/// <summary> 
/// The stub class.
/// </summary>
public sealed class EventsTraceableStub : TraceableRemoteStub
{
    //****if* Events/EventsTraceableStub
    // NAME
    //   stub constructor
    // FUNCTION
    //   A standard constructor, necessary for an instatiation 
    //   during the registration of the factory class.
    //   At instantiation the base class constructor is called.
    //   It is not intended to call this method within an SOLLALIO application.
    //******
    ///
    /// <see>TraceableRemoteStub</see> class, 
    /// constructor summary.
    ///
    public EventsTraceableStub(EmbeddedORBClient orbClient, uint remoteORBAddress,
                 byte remoteObjectId, string objectIdentifier)
        : base(orbClient, remoteORBAddress, remoteObjectId, 2742058486, objectIdentifier)
    {
    }

    //****f if* Events/Events::WorkMode
    // NAME
    //   WorkMode (attribute)
    // FUNCTION
    //   The WorkMode attribute controls the worker thread communication
    // SYNOPSIS
    //   public byte WorkMode { get; set; }
    // RETURN VALUE
    //   WorkMode value
    // MEMBERS
    // NOTES
    // EXAMPLE
    //******
    ///
    /// <see cref="EventsTraceableStub"/>.<see cref="EventsTraceableStub.WorkMode"/>
    ///
    public byte WorkMode
    {
        get
        {
            // When no trace logger is attached, the call goes straight to the base reader and
            // skips the stack capture, timing and reflection below, so untraced calls pay none of
            // that cost.
            if (StubTraceLogger == null)
                return getUByteValue(445506692);

            // The stack is captured before the remote call so the trace entry shows the caller's
            // frames, not those of the logger or the transport.
            StackFrame[] lStack = new StackTrace().GetFrames();
            DateTime lStart = DateTime.Now;
            // The property is looked up by its name as a string, so renaming the property without
            // changing this literal makes the lookup return null for the trace entry.
            MemberInfo lMemberInfo = GetType().GetProperty("WorkMode");
            List<Exception> lExceptions = new List<Exception>();
            string lEntityParameters = string.Empty;
            string lEntityReturn = string.Empty;
            
            // The finally block adds a trace entry on every exit, including when the remote read
            // throws. In that case lEntityReturn is still empty, which marks a call that never
            // produced a value.
            try
            {
                // The same attribute constant is used in the untraced branch above; both branches
                // must be changed together or traced and untraced reads will hit different
                // attributes.
                byte lReturnVar = getUByteValue(445506692, lExceptions);
                // This is set only after the read has succeeded, so a logged return value always
                // means a completed call.
                lEntityReturn = ToLogString("GET", lReturnVar);

                return lReturnVar;
            }
            finally
            {
                StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.AttributeGET,
                                                          a_uiRemoteORBAddress,
                                                          ObjectIdentifier,
                                                          GetType(), lMemberInfo, lEntityParameters, lEntityReturn,
                                                          lStack, lExceptions));
            }
        }

        set
        {
            // The setter uses a different constant from the getter, so read and write of one
            // attribute are separate remote operations.
            if (StubTraceLogger == null)
            {
                setUByteValue(value, 445525448);
                return;
            }

            StackFrame[] lStack = new StackTrace().GetFrames();
            DateTime lStart = DateTime.Now;
            MemberInfo lMemberInfo = GetType().GetProperty("WorkMode");
            // The parameter string is built before the call so the attempted value is logged even
            // if the write fails.
            string lEntityParameters = ToLogString("SET", value);
            string lEntityReturn = string.Empty;
            List<Exception> lExceptions = new List<Exception>();
            
            try
            {
                // This constant must match the one in the untraced branch above.
                setUByteValue(value, 445525448, lExceptions);
            }
            finally
            {
                // A set has no return value, so lEntityReturn stays empty in the trace entry
                // whether the write succeeds or not.
                StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.AttributeSET,
                                                          a_uiRemoteORBAddress,
                                                          ObjectIdentifier,
                                                          GetType(), lMemberInfo, lEntityParameters, lEntityReturn,
                                                          lStack, lExceptions));
            }
        }
    }

    //****f if* Events/Events::PrioritizerNumber
    // NAME
    //   PrioritizerNumber (attribute)
    // FUNCTION
    //   A new prioritizer can take over the control over the Events
    //   with this attribute.
    // SYNOPSIS
    //   public byte PrioritizerNumber { get; set; }
    // RETURN VALUE
    //   number of prioritizer that has asssumed control about the events
    // MEMBERS
    // NOTES
    // EXAMPLE
    //******
    ///
    /// <see cref="EventsTraceableStub"/>.<see cref="EventsTraceableStub.PrioritizerNumber"/>
    ///
    public byte PrioritizerNumber
    {
        get
        {
            // Same pattern as WorkMode: the untraced path is a single remote read with no
            // bookkeeping.
            if (StubTraceLogger == null)
                return getUByteValue(-807059658);

            StackFrame[] lStack = new StackTrace().GetFrames();
            DateTime lStart = DateTime.Now;
            // The name literal must match the property name for the reflection lookup to succeed.
            MemberInfo lMemberInfo = GetType().GetProperty("PrioritizerNumber");
            List<Exception> lExceptions = new List<Exception>();
            string lEntityParameters = string.Empty;
            string lEntityReturn = string.Empty;
            
            try
            {
                // This constant must match the one in the untraced branch.
                byte lReturnVar = getUByteValue(-807059658, lExceptions);
                lEntityReturn = ToLogString("GET", lReturnVar);

                return lReturnVar;
            }
            finally
            {
                StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.AttributeGET,
                                                          a_uiRemoteORBAddress,
                                                          ObjectIdentifier,
                                                          GetType(), lMemberInfo, lEntityParameters, lEntityReturn,
                                                          lStack, lExceptions));
            }
        }

        set
        {
            // The untraced write returns at once; any exception from the base writer reaches the
            // caller directly.
            if (StubTraceLogger == null)
            {
                setUByteValue(value, 122298978);
                return;
            }

            StackFrame[] lStack = new StackTrace().GetFrames();
            DateTime lStart = DateTime.Now;
            MemberInfo lMemberInfo = GetType().GetProperty("PrioritizerNumber");
            string lEntityParameters = ToLogString("SET", value);
            string lEntityReturn = string.Empty;
            List<Exception> lExceptions = new List<Exception>();
            
            try
            {
                // This constant must match the one in the untraced branch and differs from the
                // getter's.
                setUByteValue(value, 122298978, lExceptions);
            }
            finally
            {
                StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.AttributeSET,
                                                          a_uiRemoteORBAddress,
                                                          ObjectIdentifier,
                                                          GetType(), lMemberInfo, lEntityParameters, lEntityReturn,
                                                          lStack, lExceptions));
            }
        }
    }

    //****f if* Events/Events::NumberOfPrioritizers
    // NAME
    //   NumberOfPrioritizers (attribute)
    // FUNCTION
    //   Gets the number of registered prioritizers.
    // SYNOPSIS
    //   public byte NumberOfPrioritizers { get; }
    // RETURN VALUE
    //   number of registered prioritizers
    // MEMBERS
    // NOTES
    // EXAMPLE
    //******
    ///
    /// <see cref="EventsTraceableStub"/>.<see cref="EventsTraceableStub.NumberOfPrioritizers"/>
    ///
    public byte NumberOfPrioritizers
    {
        get
        {
            // Read-only attribute; there is no setter, so it has no write constant.
            if (StubTraceLogger == null)
                return getUByteValue(-1063148104);

            StackFrame[] lStack = new StackTrace().GetFrames();
            DateTime lStart = DateTime.Now;
            MemberInfo lMemberInfo = GetType().GetProperty("NumberOfPrioritizers");
            string lEntityParameters = string.Empty;
            string lEntityReturn = string.Empty;
            List<Exception> lExceptions = new List<Exception>();
            
            try
            {
                // This constant must match the one in the untraced branch.
                byte lReturnVar = getUByteValue(-1063148104, lExceptions);
                lEntityReturn = ToLogString("GET", lReturnVar);

                return lReturnVar;
            }
            finally
            {
                StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.AttributeGET,
                                                          a_uiRemoteORBAddress,
                                                          ObjectIdentifier,
                                                          GetType(), lMemberInfo, lEntityParameters, lEntityReturn,
                                                          lStack, lExceptions));
            }
        }
    }

    //****f if* Events/Events::NumberOfSummaryEntries
    // NAME
    //   NumberOfSummaryEntries (attribute)
    // FUNCTION
    //   Gets the number of entries in the summary list.
    // SYNOPSIS
    //   public byte NumberOfSummaryEntries { get; }
    // RETURN VALUE
    //   number of entries in summary list
    // MEMBERS
    // NOTES
    // EXAMPLE
    //******
    ///
    /// <see cref="EventsTraceableStub"/>.<see cref="EventsTraceableStub.NumberOfSummaryEntries"/>
    ///
    public byte NumberOfSummaryEntries
    {
        get
        {
            if (StubTraceLogger == null)
                return getUByteValue(-908731901);

            StackFrame[] lStack = new StackTrace().GetFrames();
            DateTime lStart = DateTime.Now;
            MemberInfo lMemberInfo = GetType().GetProperty("NumberOfSummaryEntries");
            string lEntityParameters = string.Empty;
            string lEntityReturn = string.Empty;
            List<Exception> lExceptions = new List<Exception>();
            
            try
            {
                // This constant must match the one in the untraced branch.
                byte lReturnVar = getUByteValue(-908731901, lExceptions);
                lEntityReturn = ToLogString("GET", lReturnVar);

                return lReturnVar;
            }
            finally
            {
                StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.AttributeGET,
                                                          a_uiRemoteORBAddress,
                                                          ObjectIdentifier,
                                                          GetType(), lMemberInfo, lEntityParameters, lEntityReturn,
                                                          lStack, lExceptions));
            }
        }
    }

    //****f if* Events/Events::SummaryChangeCounter
    // NAME
    //   SummaryChangeCounter (attribute)
    // FUNCTION
    //   This counter will be increment by the server if the summary list
    //   content changes
    // SYNOPSIS
    //   public uint SummaryChangeCounter { get; }
    // RETURN VALUE
    //   current value of change counter
    // MEMBERS
    // NOTES
    // EXAMPLE
    //******
    ///
    /// <see cref="EventsTraceableStub"/>.<see cref="EventsTraceableStub.SummaryChangeCounter"/>
    ///
    public uint SummaryChangeCounter
    {
        get
        {
            // This counter is read as a uint, not a byte, so it uses the 32-bit reader.
            if (StubTraceLogger == null)
                return getUIntValue(454138044);

            StackFrame[] lStack = new StackTrace().GetFrames();
            DateTime lStart = DateTime.Now;
            MemberInfo lMemberInfo = GetType().GetProperty("SummaryChangeCounter");
            string lEntityParameters = string.Empty;
            string lEntityReturn = string.Empty;
            List<Exception> lExceptions = new List<Exception>();
            
            try
            {
                // This constant must match the one in the untraced branch.
                uint lReturnVar = getUIntValue(454138044, lExceptions);
                lEntityReturn = ToLogString("GET", lReturnVar);

                return lReturnVar;
            }
            finally
            {
                StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.AttributeGET,
                                                          a_uiRemoteORBAddress,
                                                          ObjectIdentifier,
                                                          GetType(), lMemberInfo, lEntityParameters, lEntityReturn,
                                                          lStack, lExceptions));
            }
        }
    }

    //****f if* Events/Events::NumberOfLogEntries
    // NAME
    //   NumberOfLogEntries (attribute)
    // FUNCTION
    //   Gets the number of entries in the log list.
    // SYNOPSIS
    //   public byte NumberOfLogEntries { get; }
    // RETURN VALUE
    //   number of entries in log list
    // MEMBERS
    // NOTES
    // EXAMPLE
    //******
    ///
    /// <see cref="EventsTraceableStub"/>.<see cref="EventsTraceableStub.NumberOfLogEntries"/>
    ///
    public byte NumberOfLogEntries
    {
        get
        {
            if (StubTraceLogger == null)
                return getUByteValue(-1107837468);

            StackFrame[] lStack = new StackTrace().GetFrames();
            DateTime lStart = DateTime.Now;
            MemberInfo lMemberInfo = GetType().GetProperty("NumberOfLogEntries");
            string lEntityParameters = string.Empty;
            string lEntityReturn = string.Empty;
            List<Exception> lExceptions = new List<Exception>();
            
            try
            {
                // This constant must match the one in the untraced branch.
                byte lReturnVar = getUByteValue(-1107837468, lExceptions);
                lEntityReturn = ToLogString("GET", lReturnVar);

                return lReturnVar;
            }
            finally
            {
                StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.AttributeGET,
                                                          a_uiRemoteORBAddress,
                                                          ObjectIdentifier,
                                                          GetType(), lMemberInfo, lEntityParameters, lEntityReturn,
                                                          lStack, lExceptions));
            }
        }
    }

    //****f if* Events/Events::LogChangeCounter
    // NAME
    //   LogChangeCounter (attribute)
    // FUNCTION
    //   This counter will be incremented by the server when the log list
    //   content changes.
    // SYNOPSIS
    //   public uint LogChangeCounter { get; }
    // RETURN VALUE
    //   current value of change counter
    // MEMBERS
    // NOTES
    // EXAMPLE
    //******
    ///
    /// <see cref="EventsTraceableStub"/>.<see cref="EventsTraceableStub.LogChangeCounter"/>
    ///
    public uint LogChangeCounter
    {
        get
        {
            // This counter is read as a uint, like SummaryChangeCounter.
            if (StubTraceLogger == null)
                return getUIntValue(-323861006);

            StackFrame[] lStack = new StackTrace().GetFrames();
            DateTime lStart = DateTime.Now;
            MemberInfo lMemberInfo = GetType().GetProperty("LogChangeCounter");
            string lEntityParameters = string.Empty;
            string lEntityReturn = string.Empty;
            List<Exception> lExceptions = new List<Exception>();
            
            try
            {
                // This constant must match the one in the untraced branch.
                uint lReturnVar = getUIntValue(-323861006, lExceptions);
                lEntityReturn = ToLogString("GET", lReturnVar);

                return lReturnVar;
            }
            finally
            {
                StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.AttributeGET,
                                                          a_uiRemoteORBAddress,
                                                          ObjectIdentifier,
                                                          GetType(), lMemberInfo, lEntityParameters, lEntityReturn,
                                                          lStack, lExceptions));
            }
        }
    }

    //****m* Events/Events::viewActive
    // NAME
    //   viewActive (method)
    // FUNCTION
    //   Gets the currently active event entry.
    // SYNOPSIS
    //   public ActiveEntry viewActive ()
    // RETURN VALUE
    //   A copy of the active entry
    // MEMBERS
    // EXAMPLE
    // NOTES
    //******
    ///
    /// <see cref="EventsTraceableStub"/>
    ///     .<see cref="EventsTraceableStub.viewActive"/>
    /// <see cref="EventToPrioritizerBase"/>
    ///     .<see cref="EventToPrioritizerBase.viewActive"/>
    ///
    public ActiveEntry viewActive()
    {
        if (StubTraceLogger == null)
        {
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(1170055233);

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            // locked is set by Monitor.Enter only once the lock is really held, so the finally
            // block releases it only if it was taken, even if Enter is interrupted.
            bool locked = false;
            EIOP_DataPacket lInDataPacket;
            try
            {                
                // Sending the request and receiving the answer inside one lock on the shared
                // communication object keeps another thread from interleaving its own request,
                // which would otherwise pair this call with the wrong response.
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket);
                lInDataPacket = receiveDataResponse();
            }
            finally
            {
                // The lock is released before the reply is parsed, so other calls are not held up
                // while fields are decoded.
                if (locked) Monitor.Exit(lCommunication);
            }
            // The fields must be read in exactly the order the server writes them: two ushorts, a
            // string, a byte, then a bool. Reordering or skipping a read shifts every later field.
            ActiveEntry returnVar;
            returnVar.SID = lInDataPacket.readUShort();
            returnVar.GID = lInDataPacket.readUShort();
            returnVar.HelpText = lInDataPacket.readString32();
            returnVar.Severity = lInDataPacket.readUByte();
            returnVar.Persistence = lInDataPacket.readBool();
            // A struct local must have every field assigned before it is returned, so adding a
            // field to ActiveEntry without a read here will not compile.
            return returnVar;
        }

        // The traced path repeats the untraced protocol exactly, adding timing, stack capture and
        // error collection around it.
        StackFrame[] lStack = new StackTrace().GetFrames();
        DateTime lStart = DateTime.Now;
        // GetCurrentMethod returns this method, so the trace entry names viewActive without a
        // string literal.
        MethodBase lMethodBase = MethodBase.GetCurrentMethod();
        string lEntityParameters = string.Empty;
        string lEntityReturn = string.Empty;
        List<Exception> lExceptions = new List<Exception>();
        
        try
        {
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(1170055233);
            // An operation with no arguments still logs "()" so every method entry has the same
            // shape.
            lEntityParameters += "(";
            lEntityParameters += ")";

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            EIOP_DataPacket lInDataPacket;
            try
            {                
                // The lock pattern is the same as in the untraced branch; the exception list is
                // handed to send and receive so their errors reach the trace entry.
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket, lExceptions);
                lInDataPacket = receiveDataResponse(lExceptions);
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            // The read order must match the untraced branch above and the server's write order.
            ActiveEntry returnVar;
            returnVar.SID = lInDataPacket.readUShort();
            returnVar.GID = lInDataPacket.readUShort();
            returnVar.HelpText = lInDataPacket.readString32();
            returnVar.Severity = lInDataPacket.readUByte();
            returnVar.Persistence = lInDataPacket.readBool();

            // The return string is set only after every field has been decoded, so a partial read
            // leaves it empty in the trace.
            lEntityReturn = ToLogString("returnVar", returnVar);

            return returnVar;
        }
        finally
        {
            // This runs on every exit, so a call that throws still leaves a trace entry with its
            // start time and collected exceptions.
            StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.Method,
                                                      a_uiRemoteORBAddress,
                                                      ObjectIdentifier,
                                                      GetType(), lMethodBase, lEntityParameters, lEntityReturn,
                                                      lStack, lExceptions));
        }
    }

    //****m* Events/Events::triggerBySid
    // NAME
    //   triggerBySid (method)
    // FUNCTION
    //   Adds the Event identified by its SID to the Events
    //   with state rising
    // SYNOPSIS
    //   public void triggerBySid (in uint sID)
    // INPUTS
    //   * sID - Server Identification of an Event
    // MEMBERS
    // EXAMPLE
    // NOTES
    //******
    ///
    /// <see cref="EventsTraceableStub"/>
    ///     .<see cref="EventsTraceableStub.triggerBySid"/>
    /// <see cref="EventToPrioritizerBase"/>
    ///     .<see cref="EventToPrioritizerBase.triggerBySid"/>
    ///
    public void triggerBySid(uint sID)
    {
        if (StubTraceLogger == null)
        {
            // The argument is written right after the request header; the server reads it as a
            // 32-bit unsigned value.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(1935241591);
            lOutDataPacket.writeUInt(sID);

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket);
                // The answer carries no data but is still received under the lock, so the reply is
                // consumed before another call can send.
                receiveDataResponse();
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            return;
        }

        StackFrame[] lStack = new StackTrace().GetFrames();
        DateTime lStart = DateTime.Now;
        MethodBase lMethodBase = MethodBase.GetCurrentMethod();
        string lEntityParameters = string.Empty;
        string lEntityReturn = string.Empty;
        List<Exception> lExceptions = new List<Exception>();
        
        try
        {
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(1935241591);
            // In the traced path the log text is built around the write so the parameter string
            // lists arguments in wire order.
            lEntityParameters += "(";
            lEntityParameters += " " + ToLogString("sID", sID);
            lOutDataPacket.writeUInt(sID);
            lEntityParameters += ")";

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket, lExceptions);
                receiveDataResponse(lExceptions);
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }

            // This is set only after the answer has arrived, so a trace entry without it marks a
            // call that failed.
            lEntityReturn = "Return: void";
        }
        finally
        {
            StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.Method,
                                                      a_uiRemoteORBAddress,
                                                      ObjectIdentifier,
                                                      GetType(), lMethodBase, lEntityParameters, lEntityReturn,
                                                      lStack, lExceptions));
        }
    }

    //****m* Events/Events::acknowledgeBySid
    // NAME
    //   acknowledgeBySid (method)
    // FUNCTION
    //   Acknowledges the Event identified by its SID
    // SYNOPSIS
    //   public void acknowledgeBySid (in uint sID)
    // INPUTS
    //   * sID - Server Identification of an Event
    // MEMBERS
    // EXAMPLE
    // NOTES
    //******
    ///
    /// <see cref="EventsTraceableStub"/>
    ///     .<see cref="EventsTraceableStub.acknowledgeBySid"/>
    /// <see cref="EventToPrioritizerBase"/>
    ///     .<see cref="EventToPrioritizerBase.acknowledgeBySid"/>
    ///
    public void acknowledgeBySid(uint sID)
    {
        if (StubTraceLogger == null)
        {
            // Uses its own operation constant; the SID argument is written as a uint, like in
            // triggerBySid.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-1923164909);
            lOutDataPacket.writeUInt(sID);

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket);
                // The empty answer must still be read under the lock to keep request and response
                // paired.
                receiveDataResponse();
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            return;
        }

        StackFrame[] lStack = new StackTrace().GetFrames();
        DateTime lStart = DateTime.Now;
        MethodBase lMethodBase = MethodBase.GetCurrentMethod();
        string lEntityParameters = string.Empty;
        string lEntityReturn = string.Empty;
        List<Exception> lExceptions = new List<Exception>();
        
        try
        {
            // This constant must match the one in the untraced branch.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-1923164909);
            lEntityParameters += "(";
            lEntityParameters += " " + ToLogString("sID", sID);
            lOutDataPacket.writeUInt(sID);
            lEntityParameters += ")";

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket, lExceptions);
                receiveDataResponse(lExceptions);
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }

            lEntityReturn = "Return: void";
        }
        finally
        {
            StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.Method,
                                                      a_uiRemoteORBAddress,
                                                      ObjectIdentifier,
                                                      GetType(), lMethodBase, lEntityParameters, lEntityReturn,
                                                      lStack, lExceptions));
        }
    }

    //****m* Events/Events::triggerByGid
    // NAME
    //   triggerByGid (method)
    // FUNCTION
    //   Adds the Events identified by its GID to the Events
    //   with state rising
    // SYNOPSIS
    //   public void triggerByGid (in uint gID)
    // INPUTS
    //   * gID - Group Identification of Events
    // MEMBERS
    // EXAMPLE
    // NOTES
    //******
    ///
    /// <see cref="EventsTraceableStub"/>
    ///     .<see cref="EventsTraceableStub.triggerByGid"/>
    /// <see cref="EventToPrioritizerBase"/>
    ///     .<see cref="EventToPrioritizerBase.triggerByGid"/>
    ///
    public void triggerByGid(uint gID)
    {
        if (StubTraceLogger == null)
        {
            // The group identifier is sent as a uint, although group IDs read back in entries are
            // ushorts.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(1936028023);
            lOutDataPacket.writeUInt(gID);

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket);
                // The empty answer must still be read under the lock to keep request and response
                // paired.
                receiveDataResponse();
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            return;
        }

        StackFrame[] lStack = new StackTrace().GetFrames();
        DateTime lStart = DateTime.Now;
        MethodBase lMethodBase = MethodBase.GetCurrentMethod();
        string lEntityParameters = string.Empty;
        string lEntityReturn = string.Empty;
        List<Exception> lExceptions = new List<Exception>();
        
        try
        {
            // This constant must match the one in the untraced branch.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(1936028023);
            lEntityParameters += "(";
            lEntityParameters += " " + ToLogString("gID", gID);
            lOutDataPacket.writeUInt(gID);
            lEntityParameters += ")";

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket, lExceptions);
                receiveDataResponse(lExceptions);
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }

            lEntityReturn = "Return: void";
        }
        finally
        {
            StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.Method,
                                                      a_uiRemoteORBAddress,
                                                      ObjectIdentifier,
                                                      GetType(), lMethodBase, lEntityParameters, lEntityReturn,
                                                      lStack, lExceptions));
        }
    }

    //****m* Events/Events::acknowledgeByGid
    // NAME
    //   acknowledgeByGid (method)
    // FUNCTION
    //   Acknowledges the Events identified by its GID
    // SYNOPSIS
    //   public void acknowledgeByGid (in uint gID)
    // INPUTS
    //   * gID - Group Identification of Events
    // MEMBERS
    // EXAMPLE
    // NOTES
    //******
    ///
    /// <see cref="EventsTraceableStub"/>
    ///     .<see cref="EventsTraceableStub.acknowledgeByGid"/>
    /// <see cref="EventToPrioritizerBase"/>
    ///     .<see cref="EventToPrioritizerBase.acknowledgeByGid"/>
    ///
    public void acknowledgeByGid(uint gID)
    {
        if (StubTraceLogger == null)
        {
            // The group identifier is sent as a uint.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-1923951341);
            lOutDataPacket.writeUInt(gID);

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket);
                receiveDataResponse();
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            return;
        }

        StackFrame[] lStack = new StackTrace().GetFrames();
        DateTime lStart = DateTime.Now;
        MethodBase lMethodBase = MethodBase.GetCurrentMethod();
        string lEntityParameters = string.Empty;
        string lEntityReturn = string.Empty;
        List<Exception> lExceptions = new List<Exception>();
        
        try
        {
            // This constant must match the one in the untraced branch.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-1923951341);
            lEntityParameters += "(";
            lEntityParameters += " " + ToLogString("gID", gID);
            lOutDataPacket.writeUInt(gID);
            lEntityParameters += ")";

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket, lExceptions);
                receiveDataResponse(lExceptions);
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }

            lEntityReturn = "Return: void";
        }
        finally
        {
            StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.Method,
                                                      a_uiRemoteORBAddress,
                                                      ObjectIdentifier,
                                                      GetType(), lMethodBase, lEntityParameters, lEntityReturn,
                                                      lStack, lExceptions));
        }
    }

    //****m* Events/Events::getSummaryEntry
    // NAME
    //   getSummaryEntry (method)
    // FUNCTION
    //   Gets an entry from summary list.
    // SYNOPSIS
    //   public EventSummaryEntry getSummaryEntry (in byte entryNumber)
    // INPUTS
    //   * entryNumber - index of entry to get from list
    // RETURN VALUE
    //   Entry of requested index from summary list.
    //   An empty entry will be returned if entry number is invalid.
    // MEMBERS
    // EXAMPLE
    // NOTES
    //   Prioritizer (the framework that calls the controlled methods):
    //   The Prioritizer will check the range of the parameters for constraints.
    //   The Prioritizer may have to do serialisation / deserialisation 
    //   for parameters and return values, if these do not depend
    //   on "proper" data types (only uint32, uint32, float, char, char*).
    //   The Prioritizer may have to change some basic syncronisation
    //   mechanisms for these parameter and return value conversions
    //   (consecutive access on the output arguments (packets) on sent and
    //    receive)
    //******
    ///
    /// <see cref="EventsTraceableStub"/>
    ///     .<see cref="EventsTraceableStub.getSummaryEntry"/>
    /// <see cref="EventToPrioritizerBase"/>
    ///     .<see cref="EventToPrioritizerBase.getSummaryEntry"/>
    ///
    public EventSummaryEntry getSummaryEntry(byte entryNumber)
    {
        if (StubTraceLogger == null)
        {
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-688470531);
            // The index is sent as a single byte, so only entries 0 to 255 can be addressed, which
            // matches the byte-sized entry count attribute.
            lOutDataPacket.writeUByte(entryNumber);

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            EIOP_DataPacket lInDataPacket;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket);
                lInDataPacket = receiveDataResponse();
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            // The fields must be read in the server's order: three uints, two ushorts, then a
            // string. A change on either side breaks every later field.
            EventSummaryEntry returnVar;
            returnVar.TimestampIn = lInDataPacket.readUInt();
            returnVar.TimestampOut = lInDataPacket.readUInt();
            returnVar.Counter = lInDataPacket.readUInt();
            returnVar.SID = lInDataPacket.readUShort();
            returnVar.GID = lInDataPacket.readUShort();
            returnVar.HelpText = lInDataPacket.readString32();
            // Every field of the struct is assigned above, as the language requires before it can
            // be returned.
            return returnVar;
        }

        StackFrame[] lStack = new StackTrace().GetFrames();
        DateTime lStart = DateTime.Now;
        MethodBase lMethodBase = MethodBase.GetCurrentMethod();
        string lEntityParameters = string.Empty;
        string lEntityReturn = string.Empty;
        List<Exception> lExceptions = new List<Exception>();
        
        try
        {
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-688470531);
            lEntityParameters += "(";
            lEntityParameters += " " + ToLogString("entryNumber", entryNumber);
            // The byte index is written between the opening and closing parentheses of the log
            // text, so logged arguments follow wire order.
            lOutDataPacket.writeUByte(entryNumber);
            lEntityParameters += ")";

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            EIOP_DataPacket lInDataPacket;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket, lExceptions);
                lInDataPacket = receiveDataResponse(lExceptions);
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            // The read order must match the untraced branch above.
            EventSummaryEntry returnVar;
            returnVar.TimestampIn = lInDataPacket.readUInt();
            returnVar.TimestampOut = lInDataPacket.readUInt();
            returnVar.Counter = lInDataPacket.readUInt();
            returnVar.SID = lInDataPacket.readUShort();
            returnVar.GID = lInDataPacket.readUShort();
            returnVar.HelpText = lInDataPacket.readString32();

            // The return string is set only after decoding completes.
            lEntityReturn = ToLogString("returnVar", returnVar);

            return returnVar;
        }
        finally
        {
            StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.Method,
                                                      a_uiRemoteORBAddress,
                                                      ObjectIdentifier,
                                                      GetType(), lMethodBase, lEntityParameters, lEntityReturn,
                                                      lStack, lExceptions));
        }
    }

    //****m* Events/Events::clearSummary
    // NAME
    //   clearSummary (method)
    // FUNCTION
    //   Clears the list of all summarized events
    // SYNOPSIS
    //   public void clearSummary ()
    // MEMBERS
    // EXAMPLE
    // NOTES
    //******
    ///
    /// <see cref="EventsTraceableStub"/>
    ///     .<see cref="EventsTraceableStub.clearSummary"/>
    /// <see cref="EventToPrioritizerBase"/>
    ///     .<see cref="EventToPrioritizerBase.clearSummary"/>
    ///
    public void clearSummary()
    {
        if (StubTraceLogger == null)
        {
            // The request carries no arguments, only the operation header.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-915822944);

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket);
                // The empty answer is still received so the channel holds no unread reply for the
                // next caller.
                receiveDataResponse();
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            return;
        }

        StackFrame[] lStack = new StackTrace().GetFrames();
        DateTime lStart = DateTime.Now;
        MethodBase lMethodBase = MethodBase.GetCurrentMethod();
        string lEntityParameters = string.Empty;
        string lEntityReturn = string.Empty;
        List<Exception> lExceptions = new List<Exception>();
        
        try
        {
            // This constant must match the one in the untraced branch.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-915822944);
            lEntityParameters += "(";
            lEntityParameters += ")";

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket, lExceptions);
                receiveDataResponse(lExceptions);
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }

            lEntityReturn = "Return: void";
        }
        finally
        {
            StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.Method,
                                                      a_uiRemoteORBAddress,
                                                      ObjectIdentifier,
                                                      GetType(), lMethodBase, lEntityParameters, lEntityReturn,
                                                      lStack, lExceptions));
        }
    }

    //****m* Events/Events::getLogEntry
    // NAME
    //   getLogEntry (method)
    // FUNCTION
    //   Gets an entry from log list.
    // SYNOPSIS
    //   public EventLogEntry getLogEntry (in byte entryNumber)
    // INPUTS
    //   * entryNumber - index of entry to get from list
    // RETURN VALUE
    //   Entry of requested index from log list.
    //   An empty entry will be returned if entry number is invalid.
    // MEMBERS
    // EXAMPLE
    // NOTES
    //   Prioritizer (the framework that calls the controlled methods):
    //   The Prioritizer will check the range of the parameters for constraints.
    //   The Prioritizer may have to do serialisation / deserialisation 
    //   for parameters and return values, if these do not depend
    //   on "proper" data types (only uint32, uint32, float, char, char*).
    //   The Prioritizer may have to change some basic syncronisation
    //   mechanisms for these parameter and return value conversions
    //   (consecutive access on the output arguments (packets) on sent and
    //    receive)
    //******
    ///
    /// <see cref="EventsTraceableStub"/>
    ///     .<see cref="EventsTraceableStub.getLogEntry"/>
    /// <see cref="EventToPrioritizerBase"/>
    ///     .<see cref="EventToPrioritizerBase.getLogEntry"/>
    ///
    public EventLogEntry getLogEntry(byte entryNumber)
    {
        if (StubTraceLogger == null)
        {
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-1117794527);
            // The index is a single byte, so entries 0 to 255 can be addressed.
            lOutDataPacket.writeUByte(entryNumber);

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            EIOP_DataPacket lInDataPacket;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket);
                lInDataPacket = receiveDataResponse();
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            // The fields must be read in the server's order: a uint, two ushorts, a string, then a
            // bool.
            EventLogEntry returnVar;
            returnVar.Timestamp = lInDataPacket.readUInt();
            returnVar.SID = lInDataPacket.readUShort();
            returnVar.GID = lInDataPacket.readUShort();
            returnVar.HelpText = lInDataPacket.readString32();
            returnVar.Persistence = lInDataPacket.readBool();
            return returnVar;
        }

        StackFrame[] lStack = new StackTrace().GetFrames();
        DateTime lStart = DateTime.Now;
        MethodBase lMethodBase = MethodBase.GetCurrentMethod();
        string lEntityParameters = string.Empty;
        string lEntityReturn = string.Empty;
        List<Exception> lExceptions = new List<Exception>();
        
        try
        {
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-1117794527);
            lEntityParameters += "(";
            lEntityParameters += " " + ToLogString("entryNumber", entryNumber);
            lOutDataPacket.writeUByte(entryNumber);
            lEntityParameters += ")";

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            EIOP_DataPacket lInDataPacket;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket, lExceptions);
                lInDataPacket = receiveDataResponse(lExceptions);
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            // The read order must match the untraced branch above.
            EventLogEntry returnVar;
            returnVar.Timestamp = lInDataPacket.readUInt();
            returnVar.SID = lInDataPacket.readUShort();
            returnVar.GID = lInDataPacket.readUShort();
            returnVar.HelpText = lInDataPacket.readString32();
            returnVar.Persistence = lInDataPacket.readBool();

            // The return string is set only after decoding completes.
            lEntityReturn = ToLogString("returnVar", returnVar);

            return returnVar;
        }
        finally
        {
            StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.Method,
                                                      a_uiRemoteORBAddress,
                                                      ObjectIdentifier,
                                                      GetType(), lMethodBase, lEntityParameters, lEntityReturn,
                                                      lStack, lExceptions));
        }
    }

    //****m* Events/Events::clearLog
    // NAME
    //   clearLog (method)
    // FUNCTION
    //   Clears the list of all logged events.
    // SYNOPSIS
    //   public void clearLog ()
    // MEMBERS
    // EXAMPLE
    // NOTES
    //******
    ///
    /// <see cref="EventsTraceableStub"/>
    ///     .<see cref="EventsTraceableStub.clearLog"/>
    /// <see cref="EventToPrioritizerBase"/>
    ///     .<see cref="EventToPrioritizerBase.clearLog"/>
    ///
    public void clearLog()
    {
        if (StubTraceLogger == null)
        {
            // The request carries no arguments, only the operation header.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-1203460133);

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket);
                // The empty answer is still received so the next caller does not read this reply.
                receiveDataResponse();
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }
            return;
        }

        StackFrame[] lStack = new StackTrace().GetFrames();
        DateTime lStart = DateTime.Now;
        MethodBase lMethodBase = MethodBase.GetCurrentMethod();
        string lEntityParameters = string.Empty;
        string lEntityReturn = string.Empty;
        List<Exception> lExceptions = new List<Exception>();
        
        try
        {
            // This constant must match the one in the untraced branch.
            EIOP_DataPacket lOutDataPacket = prepareDataRequest(-1203460133);
            lEntityParameters += "(";
            lEntityParameters += ")";

            // send request and get answer
            ORB_Communication lCommunication = a_oORB.CommunicationInterface;
            bool locked = false;
            try
            {                
                Monitor.Enter(lCommunication, ref locked);
                sendDataRequest(lOutDataPacket, lExceptions);
                receiveDataResponse(lExceptions);
            }
            finally
            {
                if (locked) Monitor.Exit(lCommunication);
            }

            lEntityReturn = "Return: void";
        }
        finally
        {
            StubTraceLogger.Add(new StubTraceItem(lStart, StubAccessType.Method,
                                                      a_uiRemoteORBAddress,
                                                      ObjectIdentifier,
                                                      GetType(), lMethodBase, lEntityParameters, lEntityReturn,
                                                      lStack, lExceptions));
        }
    }
}
}
