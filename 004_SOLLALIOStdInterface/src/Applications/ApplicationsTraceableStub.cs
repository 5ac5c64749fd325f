/*
 * Client proxy for the applications object that can record each remote call in a trace log. Every
 * member checks StubTraceLogger: when it is null, the member behaves like ApplicationsStub, with
 * the same ids and argument layout. Otherwise it captures the call stack, entry time and reflected
 * member, formats the request arguments and reply value as log strings, and performs the same
 * request, passing an exception list to the base overloads. A finally block then adds one
 * StubTraceItem with all of this to StubTraceLogger. Because of the finally, a call that throws is
 * still recorded with whatever log strings were built up to that point.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;

using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;

namespace SOLLALIO.StdInterface.Applications
{
    /// <summary>
    /// The extra objectIdentifier from the constructor goes to the base and is read back as
    /// base.ObjectIdentifier in every trace item.
    /// </summary>
    public sealed class ApplicationsTraceableStub : TraceableRemoteStub
    {
        /* Konstruktoren/Destruktoren */
        public ApplicationsTraceableStub(EmbeddedORBClient orbClient, UInt32 remoteORBAddress, Byte remoteObjectId, String objectIdentifier) :
            base(orbClient, remoteORBAddress, remoteObjectId, 156382845u, objectIdentifier)
        {
        }

        /* Interface */

        public Byte TargetDeviceType
        {
            get
            {
                // The logger is checked on each access; when it is null, no stack capture,
                // reflection or string formatting is done.
                if (StubTraceLogger == null)
                {   
                    /* logging is inactive */
                    return (base.getUByteValue(-1570759816));   /* getter method id */
                }
                else
                {
                    // The stack is captured at entry, so the recorded frames start with this
                    // getter and show the calling chain that asked for the value.
                    StackFrame[] x_oStackFrames = new StackTrace().GetFrames();
                    // Local time taken before the request, so it marks the start of the call, not
                    // its end.
                    DateTime x_oEntryTime = DateTime.Now;
                    // The property is looked up by a name string; if the property were renamed
                    // without updating the string, GetProperty would return null and the trace
                    // item would carry a null member.
                    MemberInfo x_oMemberId = this.GetType().GetProperty("TargetDeviceType");
                    // This list is handed to the base overload and then stored in the trace item,
                    // so whatever the base adds to it shows up in the log.
                    List<Exception> x_oOrbExceptions = new List<Exception>();
                    /* The parameter values for request and reply messages */
                    String t_sRequestParametersLog = String.Empty;
                    // A getter sends no arguments, so the request log stays empty and only the
                    // reply log gets filled.
                    String t_sReplyParametersLog = String.Empty;

                    try
                    {
                        Byte t_ret = base.getUByteValue(-1570759816, x_oOrbExceptions);    /* getter method id */
                        // The reply log is built before returning, and the return value is fixed
                        // before finally runs, so the trace item holds the fetched value. If
                        // getUByteValue throws, this line is skipped and the item is logged with
                        // an empty reply string.
                        t_sReplyParametersLog = base.ToLogString("GET", t_ret);
                        return t_ret;
                    }
                    finally
                    {
                        // base.GetType() returns the runtime type, so the item records
                        // ApplicationsTraceableStub, the same as this.GetType() would.
                        StubTraceLogger.Add(new StubTraceItem(x_oEntryTime, StubAccessType.ATTRIBUTE_GETTER, a_uiRemoteORBAddress, base.ObjectIdentifier, base.GetType(), x_oMemberId, t_sRequestParametersLog, t_sReplyParametersLog, x_oStackFrames, x_oOrbExceptions));
                    }
                }
            }
            set
            {
                if (StubTraceLogger == null)
                {   
                    /* logging is inactive */
                    base.setUByteValue(value, -1691765572);   /* setter method id */
                }
                else
                {
                    // Same capture as in the getter, but here the request log is filled from value
                    // before sending, so a failed set still records what was being written.
                    StackFrame[] x_oStackFrames = new StackTrace().GetFrames();
                    DateTime x_oEntryTime = DateTime.Now;
                    MemberInfo x_oMemberId = this.GetType().GetProperty("TargetDeviceType");
                    /* The parameter values for request and reply messages */
                    String t_sRequestParametersLog = base.ToLogString("SET", value);
                    // A setter gets no reply value, so the reply log stays empty.
                    String t_sReplyParametersLog = String.Empty;
                    List<Exception> x_oOrbExceptions = new List<Exception>();

                    try
                    {
                        base.setUByteValue(value, -1691765572, x_oOrbExceptions);   /* setter method id */
                    }
                    finally
                    {
                        // Logged as ATTRIBUTE_SETTER; the finally runs whether or not
                        // setUByteValue throws.
                        StubTraceLogger.Add(new StubTraceItem(x_oEntryTime, StubAccessType.ATTRIBUTE_SETTER, a_uiRemoteORBAddress, base.ObjectIdentifier, base.GetType(), x_oMemberId, t_sRequestParametersLog, t_sReplyParametersLog, x_oStackFrames, x_oOrbExceptions));
                    }
                }
            }
        }

        /// <summary>
        /// Same traced pattern as TargetDeviceType, using the String16 base helpers for both
        /// directions.
        /// </summary>
        public String TargetApplicationName
        {
            get
            {
                if (StubTraceLogger == null)
                {   
                    /* logging is inactive */
                    return (base.getString16Value(576633457));    /* getter method id */
                }
                else
                {
                    StackFrame[] x_oStackFrames = new StackTrace().GetFrames();
                    DateTime x_oEntryTime = DateTime.Now;
                    MemberInfo x_oMemberId = this.GetType().GetProperty("TargetApplicationName");
                    List<Exception> x_oOrbExceptions = new List<Exception>();
                    /* The parameter values for request and reply messages */
                    String t_sRequestParametersLog = String.Empty;
                    String t_sReplyParametersLog = String.Empty;

                    try
                    {
                        String t_ret = base.getString16Value(576633457, x_oOrbExceptions);    /* getter method id */
                        // Formatted only after getString16Value returns, so a failed read leaves
                        // the reply log empty.
                        t_sReplyParametersLog = base.ToLogString("GET", t_ret);
                        return t_ret;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(x_oEntryTime, StubAccessType.ATTRIBUTE_GETTER, a_uiRemoteORBAddress, base.ObjectIdentifier, base.GetType(), x_oMemberId, t_sRequestParametersLog, t_sReplyParametersLog, x_oStackFrames, x_oOrbExceptions));
                    }
                }
            }
            set
            {
                if (StubTraceLogger == null)
                {   
                    /* logging is inactive */
                    base.setString16Value(value, -1717451811);   /* setter method id */
                }
                else
                {
                    StackFrame[] x_oStackFrames = new StackTrace().GetFrames();
                    DateTime x_oEntryTime = DateTime.Now;
                    MemberInfo x_oMemberId = this.GetType().GetProperty("TargetApplicationName");
                    /* The parameter values for request and reply messages */
                    String t_sRequestParametersLog = base.ToLogString("SET", value);
                    String t_sReplyParametersLog = String.Empty;
                    List<Exception> x_oOrbExceptions = new List<Exception>();

                    try
                    {
                        base.setString16Value(value, -1717451811, x_oOrbExceptions);   /* setter method id */
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(x_oEntryTime, StubAccessType.ATTRIBUTE_SETTER, a_uiRemoteORBAddress, base.ObjectIdentifier, base.GetType(), x_oMemberId, t_sRequestParametersLog, t_sReplyParametersLog, x_oStackFrames, x_oOrbExceptions));
                    }
                }
            }
        }

        /// <summary>
        /// Read-only, as in ApplicationsStub, so only a traced getter exists.
        /// </summary>
        public float ProgressBar
        {
            get
            {
                if (StubTraceLogger == null)
                {   
                    /* logging is inactive */
                    return (base.getFloatValue(-1824585177));    /* getter method id */
                }
                else
                {
                    StackFrame[] x_oStackFrames = new StackTrace().GetFrames();
                    DateTime x_oEntryTime = DateTime.Now;
                    MemberInfo x_oMemberId = this.GetType().GetProperty("ProgressBar");
                    List<Exception> x_oOrbExceptions = new List<Exception>();
                    /* The parameter values for request and reply messages */
                    String t_sRequestParametersLog = String.Empty;
                    String t_sReplyParametersLog = String.Empty;

                    try
                    {
                        float t_ret = base.getFloatValue(-1824585177, x_oOrbExceptions);    /* getter method id */
                        t_sReplyParametersLog = base.ToLogString("GET", t_ret);
                        return t_ret;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(x_oEntryTime, StubAccessType.ATTRIBUTE_GETTER, a_uiRemoteORBAddress, base.ObjectIdentifier, base.GetType(), x_oMemberId, t_sRequestParametersLog, t_sReplyParametersLog, x_oStackFrames, x_oOrbExceptions));
                    }
                }
            }
        }


        public Byte getNumOfApplications()
        {
            // Untraced path, identical to ApplicationsStub.getNumOfApplications.
            if (StubTraceLogger == null)
            {
                /* logging is inactive */

                /* requests for data must always be synchronized */
                EIOP_DataPacket t_dataPacket = prepareDataRequest(377593120);
                lock (a_oORB.CommunicationInterface)
                {
                    sendDataRequest(t_dataPacket);
                    t_dataPacket = receiveDataResponse();
                }

                return (t_dataPacket.readUByte());
            }
            else
            {
                StackFrame[] x_oStackFrames = new StackTrace().GetFrames();
                DateTime x_oEntryTime = DateTime.Now;
                // MethodBase.GetCurrentMethod returns the running method without a name string,
                // unlike the property lookups above.
                MethodBase x_oMemberId = MethodBase.GetCurrentMethod();
                /* The parameter values for request and reply messages */
                String t_sRequestParametersLog = String.Empty;
                String t_sReplyParametersLog = String.Empty;
                List<Exception> x_oOrbExceptions = new List<Exception>();

                try
                {

                    /* requests for data must always be synchronized */
                    EIOP_DataPacket t_dataPacket = prepareDataRequest(377593120);
                    // With no arguments, the request log ends up as "()".
                    t_sRequestParametersLog += "(";

                    t_sRequestParametersLog += ")";

                    lock (a_oORB.CommunicationInterface)
                    {
                        // The overloads taking the exception list are used only on this path; it
                        // is the same list recorded in the finally block.
                        sendDataRequest(t_dataPacket, x_oOrbExceptions);
                        t_dataPacket = receiveDataResponse(x_oOrbExceptions);
                    }

                    Byte t_ret = t_dataPacket.readUByte();
                    // Reply values of operations are logged under the name returnVar.
                    t_sReplyParametersLog = base.ToLogString("returnVar", t_ret);

                    return t_ret;
                }
                finally
                {
                    // Operations are recorded as STANDARD_OPERATION.
                    StubTraceLogger.Add(new StubTraceItem(x_oEntryTime, StubAccessType.STANDARD_OPERATION, a_uiRemoteORBAddress, base.ObjectIdentifier, base.GetType(), x_oMemberId, t_sRequestParametersLog, t_sReplyParametersLog, x_oStackFrames, x_oOrbExceptions));
                }
            }
        }

        public Byte getDeviceType(Byte appNumber)
        {
            if (StubTraceLogger == null)
            {
                /* logging is inactive */

                /* requests for data must always be synchronized */
                EIOP_DataPacket t_dataPacket = prepareDataRequest(-811698340);
                t_dataPacket.writeUByte(appNumber);
                lock (a_oORB.CommunicationInterface)
                {
                    sendDataRequest(t_dataPacket);
                    t_dataPacket = receiveDataResponse();
                }

                return (t_dataPacket.readUByte());
            }
            else
            {
                StackFrame[] x_oStackFrames = new StackTrace().GetFrames();
                DateTime x_oEntryTime = DateTime.Now;
                MethodBase x_oMemberId = MethodBase.GetCurrentMethod();
                /* The parameter values for request and reply messages */
                String t_sRequestParametersLog = String.Empty;
                String t_sReplyParametersLog = String.Empty;
                List<Exception> x_oOrbExceptions = new List<Exception>();

                try
                {

                    /* requests for data must always be synchronized */
                    EIOP_DataPacket t_dataPacket = prepareDataRequest(-811698340);
                    // The request log is built in step with the packet writes, each argument
                    // logged just before it is written. For appNumber 3 it becomes "(", then " "
                    // plus ToLogString("appNumber", 3), then ")"; if the write throws, the item
                    // keeps the log built up to that point.
                    t_sRequestParametersLog += "(";
                    t_sRequestParametersLog += " " + base.ToLogString("appNumber", appNumber);
                    t_dataPacket.writeUByte(appNumber);
                    t_sRequestParametersLog += ")";

                    lock (a_oORB.CommunicationInterface)
                    {
                        sendDataRequest(t_dataPacket, x_oOrbExceptions);
                        t_dataPacket = receiveDataResponse(x_oOrbExceptions);
                    }

                    // If readUByte throws, the reply log stays empty in the trace item.
                    Byte t_ret = t_dataPacket.readUByte();
                    t_sReplyParametersLog = base.ToLogString("returnVar", t_ret);

                    return t_ret;
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(x_oEntryTime, StubAccessType.STANDARD_OPERATION, a_uiRemoteORBAddress, base.ObjectIdentifier, base.GetType(), x_oMemberId, t_sRequestParametersLog, t_sReplyParametersLog, x_oStackFrames, x_oOrbExceptions));
                }
            }
        }

        public String getApplicationName(Byte appNumber)
        {
            // Untraced path, identical to ApplicationsStub.getApplicationName.
            if (StubTraceLogger == null)
            {
                /* logging is inactive */

                /* requests for data must always be synchronized */
                EIOP_DataPacket t_dataPacket = prepareDataRequest(1463398664);
                t_dataPacket.writeUByte(appNumber);
                lock (a_oORB.CommunicationInterface)
                {
                    sendDataRequest(t_dataPacket);
                    t_dataPacket = receiveDataResponse();
                }

                return (t_dataPacket.readString16());
            }
            else
            {
                StackFrame[] x_oStackFrames = new StackTrace().GetFrames();
                DateTime x_oEntryTime = DateTime.Now;
                MethodBase x_oMemberId = MethodBase.GetCurrentMethod();
                /* The parameter values for request and reply messages */
                String t_sRequestParametersLog = String.Empty;
                String t_sReplyParametersLog = String.Empty;
                List<Exception> x_oOrbExceptions = new List<Exception>();

                try
                {

                    /* requests for data must always be synchronized */
                    EIOP_DataPacket t_dataPacket = prepareDataRequest(1463398664);
                    t_sRequestParametersLog += "(";
                    t_sRequestParametersLog += " " + base.ToLogString("appNumber", appNumber);
                    t_dataPacket.writeUByte(appNumber);
                    t_sRequestParametersLog += ")";

                    lock (a_oORB.CommunicationInterface)
                    {
                        sendDataRequest(t_dataPacket, x_oOrbExceptions);
                        t_dataPacket = receiveDataResponse(x_oOrbExceptions);
                    }

                    // The name read from the reply is logged before it is returned.
                    String t_ret = t_dataPacket.readString16();
                    t_sReplyParametersLog = base.ToLogString("returnVar", t_ret);

                    return t_ret;
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(x_oEntryTime, StubAccessType.STANDARD_OPERATION, a_uiRemoteORBAddress, base.ObjectIdentifier, base.GetType(), x_oMemberId, t_sRequestParametersLog, t_sReplyParametersLog, x_oStackFrames, x_oOrbExceptions));
                }
            }
        }

        public void flashTargetApplication()
        {
            // Untraced path: the reply carries no value, so the method ends after the locked send
            // and receive.
            if (StubTraceLogger == null)
            {
                /* logging is inactive */

                /* requests for data must always be synchronized */
                EIOP_DataPacket t_dataPacket = prepareDataRequest(1658883341);
                lock (a_oORB.CommunicationInterface)
                {
                    sendDataRequest(t_dataPacket);
                    t_dataPacket = receiveDataResponse();
                }
            }
            else
            {
                StackFrame[] x_oStackFrames = new StackTrace().GetFrames();
                DateTime x_oEntryTime = DateTime.Now;
                MethodBase x_oMemberId = MethodBase.GetCurrentMethod();
                /* The parameter values for request and reply messages */
                String t_sRequestParametersLog = String.Empty;
                String t_sReplyParametersLog = String.Empty;
                List<Exception> x_oOrbExceptions = new List<Exception>();

                try
                {

                    /* requests for data must always be synchronized */
                    EIOP_DataPacket t_dataPacket = prepareDataRequest(1658883341);
                    t_sRequestParametersLog += "(";

                    t_sRequestParametersLog += ")";

                    lock (a_oORB.CommunicationInterface)
                    {
                        sendDataRequest(t_dataPacket, x_oOrbExceptions);
                        t_dataPacket = receiveDataResponse(x_oOrbExceptions);
                    }

                    // Void operations record the fixed text "Return: void". This line runs only if
                    // send and receive both complete, so a failed call logs an empty reply.
                    t_sReplyParametersLog = "Return: void";
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(x_oEntryTime, StubAccessType.STANDARD_OPERATION, a_uiRemoteORBAddress, base.ObjectIdentifier, base.GetType(), x_oMemberId, t_sRequestParametersLog, t_sReplyParametersLog, x_oStackFrames, x_oOrbExceptions));
                }
            }
        }

        /// <summary>
        /// Same structure as flashTargetApplication, with the id the skeleton maps to
        /// cancelTargetApplication.
        /// </summary>
        public void cancelTargetApplication()
        {
            if (StubTraceLogger == null)
            {
                /* logging is inactive */

                /* requests for data must always be synchronized */
                EIOP_DataPacket t_dataPacket = prepareDataRequest(720771386);
                lock (a_oORB.CommunicationInterface)
                {
                    sendDataRequest(t_dataPacket);
                    t_dataPacket = receiveDataResponse();
                }
            }
            else
            {
                StackFrame[] x_oStackFrames = new StackTrace().GetFrames();
                DateTime x_oEntryTime = DateTime.Now;
                MethodBase x_oMemberId = MethodBase.GetCurrentMethod();
                /* The parameter values for request and reply messages */
                String t_sRequestParametersLog = String.Empty;
                String t_sReplyParametersLog = String.Empty;
                List<Exception> x_oOrbExceptions = new List<Exception>();

                try
                {

                    /* requests for data must always be synchronized */
                    EIOP_DataPacket t_dataPacket = prepareDataRequest(720771386);
                    t_sRequestParametersLog += "(";

                    t_sRequestParametersLog += ")";

                    lock (a_oORB.CommunicationInterface)
                    {
                        sendDataRequest(t_dataPacket, x_oOrbExceptions);
                        t_dataPacket = receiveDataResponse(x_oOrbExceptions);
                    }

                    // As in flashTargetApplication, an empty reply log in the trace marks a call
                    // that did not complete its send and receive.
                    t_sReplyParametersLog = "Return: void";
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(x_oEntryTime, StubAccessType.STANDARD_OPERATION, a_uiRemoteORBAddress, base.ObjectIdentifier, base.GetType(), x_oMemberId, t_sRequestParametersLog, t_sReplyParametersLog, x_oStackFrames, x_oOrbExceptions));
                }
            }
        }

    }
}
