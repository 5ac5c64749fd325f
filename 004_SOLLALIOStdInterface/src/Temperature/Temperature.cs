/*
 * Carries calls to a temperature-sensor object across the embedded ORB. TemperatureSkeleton
 * decodes a function id and its arguments from an input packet, calls the local IEaoTemperature
 * object and writes the results to an output packet. TemperatureStub sends each request and reads
 * the response directly. TemperatureTraceableStub does the same, but when its StubTraceLogger is
 * set it also records one trace item per access: start time, caller stack, member, argument and
 * return text, and collected exceptions. All three classes must agree on every function id, on the
 * base-constructor number, and on the order and type of each packet field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace SOLLALIO.StdInterface.Temperature
{
public sealed class TemperatureSkeleton : Selrelix.SOLLALIO.EmbeddedORB.ServerSide.RemoteSkeleton
{
    /// <summary>
    /// Target of every decoded call; it is set once in the constructor.
    /// </summary>
    private IEaoTemperature a_oEmbeddedAccessObject;

    /// <summary>
    /// TemperatureStub and TemperatureTraceableStub pass the same number to their bases, so keep
    /// all three values equal.
    /// </summary>
    public TemperatureSkeleton(IEaoTemperature p_oEmbeddedAccessObject) : base(189811486U)
    {
        a_oEmbeddedAccessObject = p_oEmbeddedAccessObject;
    }

    /// <summary>
    /// Dispatches by p_iFunctionId, using the same ids the stubs pass to prepareDataRequest,
    /// getFloatValue and setFloatValue. The returned ORB status reflects packet handling and the
    /// out status reflects the call. An EaoExecException sets only the out status, to its error
    /// code. An EIOP_DataPacketException sets only the ORB status, to CORRUPT_DATA_PACKET, and
    /// leaves the out status at its pre-try value. Success sets E_NO_ERROR, and any other exception
    /// type leaves the method.
    /// </summary>
    public override Selrelix.SOLLALIO.EmbeddedORB.OrbStatus invoke(int p_iFunctionId, Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket p_oInputBuffer, Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket p_oOutputBuffer, out Selrelix.SOLLALIO.EmbeddedORB.EaoStatus p_tFunctionStatus)
    {
        Selrelix.SOLLALIO.EmbeddedORB.OrbStatus l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.OK;

        switch (p_iFunctionId)
        {
            case -1079300685: // getTimeConst__14EEA_Temperature
                // Assigned first so the out parameter is also set on the packet-exception path,
                // which C# requires.
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    // Reading the property inside the try means an EaoExecException thrown by its
                    // getter becomes the out status instead of escaping.
                    p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.TimeConst);
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case -1078681849: // setTimeConst__14EEA_TemperatureFf
                // Unlike the other cases, this one starts at E_INPUT. A corrupt or short input
                // packet therefore reports E_INPUT as the function status alongside
                // CORRUPT_DATA_PACKET.
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_INPUT;

                try
                {
                    // The float is read before the setter runs, so if the read fails the property
                    // is never assigned.
                    a_oEmbeddedAccessObject.TimeConst = p_oInputBuffer.readFloat();
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case -967113238: // getTemperature__14EEA_TemperatureUc
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    float l_fvar_;
                    // The sensor-number byte is read during argument evaluation, before
                    // getTemperature is called.
                    a_oEmbeddedAccessObject.getTemperature(out l_fvar_, p_oInputBuffer.readUByte());
                    p_oOutputBuffer.writeFloat(l_fvar_);
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case -917324940: // getAvgTemperature__14EEA_TemperatureF
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    // AvgTemperature, MaxTemperature and MinTemperature each have only a get case
                    // in this switch, with no matching set case.
                    p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.AvgTemperature);
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case 257487162: // getMaxTemperature__14EEA_TemperatureF
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.MaxTemperature);
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case 922003712: // getMinTemperature__14EEA_TemperatureF
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.MinTemperature);
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case 330194768: // resetExtremes__14EEA_Temperature
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    // Takes no arguments and writes nothing to the output packet; success shows
                    // only as E_NO_ERROR.
                    a_oEmbeddedAccessObject.resetExtremes();
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case 1455597415: // getNumberOfSensors__14EEA_Temperature
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    byte l_uivar_;
                    a_oEmbeddedAccessObject.getNumberOfSensors(out l_uivar_);
                    // One byte, which getNumberOfSensors in both stubs reads back.
                    p_oOutputBuffer.writeUByte(l_uivar_);
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            default:
                // Any id not listed above gets INVALID_FUNCTION_INDEX at ORB level and
                // E_SKELETON_ERROR at function level.
                l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.INVALID_FUNCTION_INDEX;
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SKELETON_ERROR;
                break;
        }
        return l_tOrbStatus_;
    }
}

/// <summary>
/// Client proxy that behaves like TemperatureStub when StubTraceLogger is null and otherwise wraps
/// each access in tracing. The extra objectIdentifier goes to the base, and each trace item later
/// takes it from ObjectIdentifier.
/// </summary>
public sealed class TemperatureTraceableStub : Selrelix.SOLLALIO.EmbeddedORB.TraceableRemoteStub
{
    public TemperatureTraceableStub(Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient orbClient, uint remoteORBAddress, byte remoteObjectId, string objectIdentifier) : base(orbClient, remoteORBAddress, remoteObjectId, 189811486U, objectIdentifier)
    {
    }

    /// <summary>
    /// Reads and writes use separate ids, -1079300685 and -1078681849, which match the skeleton's
    /// get and set cases.
    /// </summary>
    public float TimeConst
    {
        get
        {
            // Direct return if tracing is disabled
            if (StubTraceLogger == null)
            {
                // Untraced path: no stack, time or exception list is built, so the only cost is
                // the remote read.
                return getFloatValue(-1079300685);
            }

            // Declare variables to perform trace log
            StackFrame[] l_oStackTrace_ = new StackTrace().GetFrames();
            // Taken before the remote call, so the trace item records when the access began, not
            // when it finished.
            DateTime l_dtDateTimeBeforeAccess_ = DateTime.Now;
            // Looked up by name. If the property is renamed but this string is not, GetProperty
            // returns null and the trace item gets no member.
            MemberInfo l_tMemberInfo_ = GetType().GetProperty("TimeConst");
            // Handed to getFloatValue and then stored in the trace item, so whatever the base adds
            // to it appears in the log.
            List<Exception> l_lstExceptions_ = new List<Exception>();
            // Stays empty for a get, because a property read has no argument to record.
            String l_sValueLog_ = String.Empty;
            // Filled only after a value comes back. If getFloatValue throws, the finally block
            // still writes the trace item, with this left empty.
            String l_sReturnLog_ = String.Empty;

            // Read value with exception interceptor
            try
            {
                // Schedule the data packet for sending data to server
                float l_tReturnValue_ = getFloatValue(-1079300685, l_lstExceptions_);

                // Update return log information
                l_sReturnLog_ = ToLogString("GET", l_tReturnValue_);

                // Return the value to caller
                return l_tReturnValue_;
            }
            finally
            {
                // Update trace log information
                StubTraceLogger.Add(new Selrelix.SOLLALIO.EmbeddedORB.StubTraceItem(l_dtDateTimeBeforeAccess_,
                                                                                Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.PROPERTY_GET,
                                                                                a_uiRemoteORBAddress, ObjectIdentifier, GetType(),
                                                                                l_tMemberInfo_, l_sValueLog_, l_sReturnLog_,
                                                                                l_oStackTrace_, l_lstExceptions_));
            }
        }
        // Same split as the getter: untraced writes go straight to setFloatValue with the set id.
        set
        {
            if (StubTraceLogger == null)
            {
                setFloatValue(value, -1078681849);
                return;
            }

            // Declare variables to perform trace log
            StackFrame[] l_oStackTrace_ = new StackTrace().GetFrames();
            DateTime l_dtDateTimeBeforeAccess_ = DateTime.Now;
            MemberInfo l_tMemberInfo_ = GetType().GetProperty("TimeConst");
            // This is the reverse of the getter: the value is logged before the call and the
            // return log stays empty, since a set has an argument and no result.
            String l_sValueLog_ = ToLogString("SET", value);
            String l_sReturnLog_ = String.Empty;
            // Handed to setFloatValue and then recorded by the finally block, whether or not the
            // call succeeds.
            List<Exception> l_lstExceptions_ = new List<Exception>();

            // Write value with exception interceptor
            try
            {
                // Schedule the data packet for sending data to server
                setFloatValue(value, -1078681849, l_lstExceptions_);
            }
            finally
            {
                // Update trace log information
                StubTraceLogger.Add(new Selrelix.SOLLALIO.EmbeddedORB.StubTraceItem(l_dtDateTimeBeforeAccess_,
                                                                                Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.PROPERTY_SET,
                                                                                a_uiRemoteORBAddress, ObjectIdentifier, GetType(),
                                                                                l_tMemberInfo_, l_sValueLog_, l_sReturnLog_,
                                                                                l_oStackTrace_, l_lstExceptions_));
            }
        }
    }

    /// <summary>
    /// Get-only, because the skeleton has a case only for this property's get id.
    /// </summary>
    public float AvgTemperature
    {
        get
        {
            // Direct return if tracing is disabled
            if (StubTraceLogger == null)
            {
                // Untraced fast path, the same as in TimeConst.
                return getFloatValue(-917324940);
            }

            // Declare variables to perform trace log
            StackFrame[] l_oStackTrace_ = new StackTrace().GetFrames();
            DateTime l_dtDateTimeBeforeAccess_ = DateTime.Now;
            // The name string must match this property, or the recorded member is null.
            MemberInfo l_tMemberInfo_ = GetType().GetProperty("AvgTemperature");
            String l_sValueLog_ = String.Empty;
            String l_sReturnLog_ = String.Empty;
            List<Exception> l_lstExceptions_ = new List<Exception>();

            // Read value with exception interceptor
            try
            {
                // Schedule the data packet for sending data to server
                float l_tReturnValue_ = getFloatValue(-917324940, l_lstExceptions_);

                // Update return log information
                l_sReturnLog_ = ToLogString("GET", l_tReturnValue_);

                // Return the value to caller
                return l_tReturnValue_;
            }
            finally
            {
                // Update trace log information
                StubTraceLogger.Add(new Selrelix.SOLLALIO.EmbeddedORB.StubTraceItem(l_dtDateTimeBeforeAccess_,
                                                                                Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.PROPERTY_GET,
                                                                                a_uiRemoteORBAddress, ObjectIdentifier, GetType(),
                                                                                l_tMemberInfo_, l_sValueLog_, l_sReturnLog_,
                                                                                l_oStackTrace_, l_lstExceptions_));
            }
        }
    }

    /// <summary>
    /// Same shape as AvgTemperature, differing only in the function id and the name passed to
    /// GetProperty.
    /// </summary>
    public float MinTemperature
    {
        get
        {
            // Direct return if tracing is disabled
            if (StubTraceLogger == null)
            {
                return getFloatValue(922003712);
            }

            // Declare variables to perform trace log
            StackFrame[] l_oStackTrace_ = new StackTrace().GetFrames();
            DateTime l_dtDateTimeBeforeAccess_ = DateTime.Now;
            MemberInfo l_tMemberInfo_ = GetType().GetProperty("MinTemperature");
            String l_sValueLog_ = String.Empty;
            String l_sReturnLog_ = String.Empty;
            List<Exception> l_lstExceptions_ = new List<Exception>();

            // Read value with exception interceptor
            try
            {
                // Schedule the data packet for sending data to server
                float l_tReturnValue_ = getFloatValue(922003712, l_lstExceptions_);

                // Update return log information
                l_sReturnLog_ = ToLogString("GET", l_tReturnValue_);

                // Return the value to caller
                return l_tReturnValue_;
            }
            finally
            {
                // Update trace log information
                StubTraceLogger.Add(new Selrelix.SOLLALIO.EmbeddedORB.StubTraceItem(l_dtDateTimeBeforeAccess_,
                                                                                Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.PROPERTY_GET,
                                                                                a_uiRemoteORBAddress, ObjectIdentifier, GetType(),
                                                                                l_tMemberInfo_, l_sValueLog_, l_sReturnLog_,
                                                                                l_oStackTrace_, l_lstExceptions_));
            }
        }
    }

    /// <summary>
    /// Same shape as AvgTemperature, with its own get id and property name.
    /// </summary>
    public float MaxTemperature
    {
        get
        {
            // Direct return if tracing is disabled
            if (StubTraceLogger == null)
            {
                return getFloatValue(257487162);
            }

            // Declare variables to perform trace log
            StackFrame[] l_oStackTrace_ = new StackTrace().GetFrames();
            DateTime l_dtDateTimeBeforeAccess_ = DateTime.Now;
            // The name here must track the property name, just as in the other traced getters.
            MemberInfo l_tMemberInfo_ = GetType().GetProperty("MaxTemperature");
            String l_sValueLog_ = String.Empty;
            String l_sReturnLog_ = String.Empty;
            List<Exception> l_lstExceptions_ = new List<Exception>();

            // Read value with exception interceptor
            try
            {
                // Schedule the data packet for sending data to server
                float l_tReturnValue_ = getFloatValue(257487162, l_lstExceptions_);

                // Update return log information
                l_sReturnLog_ = ToLogString("GET", l_tReturnValue_);

                // Return the value to caller
                return l_tReturnValue_;
            }
            finally
            {
                // Update trace log information
                StubTraceLogger.Add(new Selrelix.SOLLALIO.EmbeddedORB.StubTraceItem(l_dtDateTimeBeforeAccess_,
                                                                                Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.PROPERTY_GET,
                                                                                a_uiRemoteORBAddress, ObjectIdentifier, GetType(),
                                                                                l_tMemberInfo_, l_sValueLog_, l_sReturnLog_,
                                                                                l_oStackTrace_, l_lstExceptions_));
            }
        }
    }

    /// <summary>
    /// Remote call with no arguments and no result. Untraced, it sends the request and waits
    /// without reading the response. Traced, it also builds the value log "()" and sets the return
    /// log to "Return: void" once the response arrives. If the exchange throws, the return log
    /// stays empty.
    /// </summary>
    public void resetExtremes()
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_;

        // Stubbed call with disabled trace logging
        if (StubTraceLogger == null)
        {
            // Get data packet
            l_oDataPacketRequest_ = prepareDataRequest(330194768);

            // Schedule the data packet for sending data to server
            lock (a_oORB.CommunicationInterface)
            {
                // Send data packet to be processed by server
                sendDataRequest(l_oDataPacketRequest_);

                // Wait synchronously for the response being received
                receiveDataResponse();
            }
            // Returning here stops the untraced path from falling into the traced code below,
            // which would send the request a second time.
            return;
        }

        // Declare variables to perform trace log
        StackFrame[] l_oStackTrace_ = new StackTrace().GetFrames();
        DateTime l_dtDateTimeBeforeAccess_ = DateTime.Now;
        // Called from inside this method, so the trace item names resetExtremes itself rather than
        // a caller.
        MethodBase l_oMethodBase_ = MethodBase.GetCurrentMethod();
        String l_sValueLog_ = String.Empty;
        String l_sReturnLog_ = String.Empty;
        // The exception-list overloads of sendDataRequest and receiveDataResponse receive this
        // list, and the finally block stores it in the trace item.
        List<Exception> l_lstExceptions_ = new List<Exception>();

        // Stubbed call with enabled trace logging and exception interception
        try
        {
            // Get data packet
            l_oDataPacketRequest_ = prepareDataRequest(330194768);

            // Update trace log information
            l_sValueLog_ += "(";

            // Update trace log information
            l_sValueLog_ += ")";

            // Schedule the data packet for sending data to server
            lock (a_oORB.CommunicationInterface)
            {
                // Send data packet to be processed by server
                sendDataRequest(l_oDataPacketRequest_, l_lstExceptions_);

                // Wait synchronously for the response being received
                receiveDataResponse(l_lstExceptions_);
            }
            // Update return log information
            l_sReturnLog_ = "Return: void";
        }
        finally
        {
            // Update trace log information
            StubTraceLogger.Add(new Selrelix.SOLLALIO.EmbeddedORB.StubTraceItem(l_dtDateTimeBeforeAccess_,
                                                                            Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.METHOD_INVOKE,
                                                                            a_uiRemoteORBAddress, this.ObjectIdentifier, GetType(),
                                                                            l_oMethodBase_, l_sValueLog_, l_sReturnLog_,
                                                                            l_oStackTrace_, l_lstExceptions_));
        }
    }

    /// <summary>
    /// Returns the sensor count as one byte. Traced calls log "()" as the arguments and log the
    /// count through ToLogString under the name returnVar.
    /// </summary>
    public byte getNumberOfSensors()
    {
        // Declared without a value because each path assigns it from prepareDataRequest and then
        // replaces it with the response packet.
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_;

        // Stubbed call with disabled trace logging
        if (StubTraceLogger == null)
        {
            // Get data packet
            l_oDataPacketRequest_ = prepareDataRequest(1455597415);

            // Schedule the data packet for sending data to server
            lock (a_oORB.CommunicationInterface)
            {
                // Send data packet to be processed by server
                sendDataRequest(l_oDataPacketRequest_);

                // Wait synchronously for the response being received
                l_oDataPacketRequest_ = receiveDataResponse();

            }

            // Read return value
            return l_oDataPacketRequest_.readUByte();
        }

        // Declare variables to perform trace log
        StackFrame[] l_oStackTrace_ = new StackTrace().GetFrames();
        DateTime l_dtDateTimeBeforeAccess_ = DateTime.Now;
        MethodBase l_oMethodBase_ = MethodBase.GetCurrentMethod();
        String l_sValueLog_ = String.Empty;
        String l_sReturnLog_ = String.Empty;
        List<Exception> l_lstExceptions_ = new List<Exception>();

        // Stubbed call with enabled trace logging and exception interception
        try
        {
            // Get data packet
            l_oDataPacketRequest_ = prepareDataRequest(1455597415);

            // Update trace log information
            l_sValueLog_ += "(";

            // Update trace log information
            l_sValueLog_ += ")";

            // Schedule the data packet for sending data to server
            lock (a_oORB.CommunicationInterface)
            {
                // Send data packet to be processed by server
                sendDataRequest(l_oDataPacketRequest_, l_lstExceptions_);

                // Wait synchronously for the response being received
                l_oDataPacketRequest_ = receiveDataResponse(l_lstExceptions_);
            }
            // Read return value
            byte l_uiReturnValue_ = l_oDataPacketRequest_.readUByte();
            // Update return log information
            l_sReturnLog_ = ToLogString("returnVar", l_uiReturnValue_);

            // Return the value to caller
            return l_uiReturnValue_;
        }
        finally
        {
            // Update trace log information
            StubTraceLogger.Add(new Selrelix.SOLLALIO.EmbeddedORB.StubTraceItem(l_dtDateTimeBeforeAccess_,
                                                                            Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.METHOD_INVOKE,
                                                                            a_uiRemoteORBAddress, this.ObjectIdentifier, GetType(),
                                                                            l_oMethodBase_, l_sValueLog_, l_sReturnLog_,
                                                                            l_oStackTrace_, l_lstExceptions_));
        }
    }

    /// <summary>
    /// Sends one byte, sensorNumber, and returns one float. In the traced path, the value log is
    /// built around the packet write: "(", then a space and ToLogString's text for the argument,
    /// then ")".
    /// </summary>
    public float getTemperature(byte sensorNumber)
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_;

        // Stubbed call with disabled trace logging
        if (StubTraceLogger == null)
        {
            // Get data packet
            l_oDataPacketRequest_ = prepareDataRequest(-967113238);

            // Write value to the data packet
            l_oDataPacketRequest_.writeUByte(sensorNumber);

            // Schedule the data packet for sending data to server
            lock (a_oORB.CommunicationInterface)
            {
                // Send data packet to be processed by server
                sendDataRequest(l_oDataPacketRequest_);

                // Wait synchronously for the response being received
                l_oDataPacketRequest_ = receiveDataResponse();

            }

            // Read return value
            return l_oDataPacketRequest_.readFloat();
        }

        // Declare variables to perform trace log
        StackFrame[] l_oStackTrace_ = new StackTrace().GetFrames();
        // Taken before the request is prepared, so the recorded start also covers building the
        // packet.
        DateTime l_dtDateTimeBeforeAccess_ = DateTime.Now;
        MethodBase l_oMethodBase_ = MethodBase.GetCurrentMethod();
        String l_sValueLog_ = String.Empty;
        String l_sReturnLog_ = String.Empty;
        // Receives anything the traced send and receive overloads add, and is recorded even when
        // the call throws.
        List<Exception> l_lstExceptions_ = new List<Exception>();

        // Stubbed call with enabled trace logging and exception interception
        try
        {
            // Get data packet
            l_oDataPacketRequest_ = prepareDataRequest(-967113238);

            // Update trace log information
            l_sValueLog_ += "(";

            // Update trace log information
            l_sValueLog_ = l_sValueLog_ + " " + ToLogString("sensorNumber", sensorNumber);
            // Write value to the data packet
            l_oDataPacketRequest_.writeUByte(sensorNumber);

            // Update trace log information
            l_sValueLog_ += ")";

            // Schedule the data packet for sending data to server
            lock (a_oORB.CommunicationInterface)
            {
                // Send data packet to be processed by server
                sendDataRequest(l_oDataPacketRequest_, l_lstExceptions_);

                // Wait synchronously for the response being received
                l_oDataPacketRequest_ = receiveDataResponse(l_lstExceptions_);
            }
            // Read return value
            float l_fReturnValue_ = l_oDataPacketRequest_.readFloat();
            // Update return log information
            l_sReturnLog_ = ToLogString("returnVar", l_fReturnValue_);

            // Return the value to caller
            return l_fReturnValue_;
        }
        finally
        {
            // Update trace log information
            StubTraceLogger.Add(new Selrelix.SOLLALIO.EmbeddedORB.StubTraceItem(l_dtDateTimeBeforeAccess_,
                                                                            Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.METHOD_INVOKE,
                                                                            a_uiRemoteORBAddress, this.ObjectIdentifier, GetType(),
                                                                            l_oMethodBase_, l_sValueLog_, l_sReturnLog_,
                                                                            l_oStackTrace_, l_lstExceptions_));
        }
    }
}

/// <summary>
/// Client proxy without tracing. Each member sends one request under the communication-interface
/// lock and reads its result, using the same ids as the skeleton.
/// </summary>
public sealed class TemperatureStub : Selrelix.SOLLALIO.EmbeddedORB.RemoteStub
{
    /// <summary>
    /// The final number must equal the one TemperatureSkeleton passes to its base.
    /// </summary>
    public TemperatureStub(Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient p_oORB, uint p_uiRemoteORBAddress, byte p_btRemoteObjectId) : base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 189811486U)
    {
    }

    /// <summary>
    /// The three temperature readings are get-only, and each maps to one id through getFloatValue.
    /// </summary>
    public float AvgTemperature
    {
        get
        {
            return getFloatValue(-917324940);
        }
    }

    public float MinTemperature
    {
        get
        {
            return getFloatValue(922003712);
        }
    }

    public float MaxTemperature
    {
        get
        {
            return getFloatValue(257487162);
        }
    }

    /// <summary>
    /// The only property with both a get id and a set id; the set id matches the skeleton case that
    /// reads one float.
    /// </summary>
    public float TimeConst
    {
        get
        {
            return getFloatValue(-1079300685);
        }
        set
        {
            setFloatValue(value, -1078681849);
        }
    }

    public void resetExtremes()
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_ = prepareDataRequest(330194768);
        // The lock keeps this request paired with its own response when the ORB is shared; no
        // value is read from the response for this call.
        lock (a_oORB.CommunicationInterface)
        {
            sendDataRequest(l_oDataPacketRequest_);
            l_oDataPacketRequest_ = receiveDataResponse();
        }
    }

    public byte getNumberOfSensors()
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_ = prepareDataRequest(1455597415);
        lock (a_oORB.CommunicationInterface)
        {
            sendDataRequest(l_oDataPacketRequest_);
            l_oDataPacketRequest_ = receiveDataResponse();
        }
        return l_oDataPacketRequest_.readUByte();
    }

    /// <summary>
    /// The byte argument is written before the lock is taken, so only the send and receive are
    /// serialized.
    /// </summary>
    public float getTemperature(byte p_btSensorNumber)
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_ = prepareDataRequest(-967113238);
        l_oDataPacketRequest_.writeUByte(p_btSensorNumber);
        lock (a_oORB.CommunicationInterface)
        {
            sendDataRequest(l_oDataPacketRequest_);
            l_oDataPacketRequest_ = receiveDataResponse();
        }
        // Read after the lock is released, from the local response packet.
        return l_oDataPacketRequest_.readFloat();
    }
}
}
