/*
 * Exposes a remote detector object's values and three threshold operations as local C# properties
 * and methods, each forwarding to helpers of the TraceableRemoteStub base class with a fixed
 * integer per member. Every accessor picks one of two paths by checking StubTraceLogger at entry.
 * The untraced path calls the helper directly. The traced path first captures the call stack,
 * start time, reflected member, logged arguments and an error list, then calls the same helper and
 * adds one StubTraceItem in a finally block, so the entry is written even when the remote call
 * throws. Getters and setters of the same property pass different integers to the base helpers.
 * The three methods build a packet with prepareDataRequest, append one float, and send it and
 * receive the reply while holding a lock on the ORB's communication interface.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using EIOP = Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.Detector
{
    /// <summary>
    /// Auto generated remote class stub implementation for IDetector
    /// </summary>
    public sealed class DetectorTraceableStub : TraceableRemoteStub
    {
        /// <summary>
        /// Initializes a new IDetector remote class stub instance
        /// </summary>
        /// <param name="orbClient">reference to the ORB client instance</param>
        /// <param name="remoteORBAddress">the remote address of the remote ORB</param>
        /// <param name="remoteObjectId">the object id of the remote object</param>
        /// <param name="objectIdentifier">the identifier of the remote object</param>
        public DetectorTraceableStub(EmbeddedORBClient orbClient, UInt32 remoteORBAddress, byte remoteObjectId, String objectIdentifier)
            : base(orbClient, remoteORBAddress, remoteObjectId, 1524023288u, objectIdentifier)
        {
        }

        /// <summary>
        /// Identifier: DETECTOR_UNKNOWN
        /// 
        /// Member type: Byte
        /// Type: U8
        /// Access rights: Get and Set
        /// </summary>
        public byte Code
        {
            // Getter for Code. With tracing off it is a single call to getUByteValue. With tracing
            // on, the same read is wrapped so that each read produces exactly one GET trace entry,
            // whether it returns or throws.
            get
            {
                // The logger is read once here to choose the path. The untraced branch skips the
                // stack walk, the reflection and the string formatting, so reads stay cheap when
                // no logger is attached.
                if (StubTraceLogger != null)
                {
                    // The stack is captured before the remote call, so the entry records the code
                    // that asked for the value. Building a StackTrace walks every frame of the
                    // current thread, which is the largest fixed cost of the traced path.
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    // Taken before the remote call, so the logged time marks when the request
                    // began. DateTime.Now gives local time, not UTC.
                    DateTime startTime = DateTime.Now;
                    // The property is looked up by its name as a string literal. If the property
                    // is renamed and this literal is not, GetProperty returns null and the trace
                    // entry carries no member.
                    MemberInfo memberInfo = this.GetType().GetProperty("Code");
                    // A new list is created for each call and handed both to the base helper and
                    // to the trace item, so anything the helper puts into it belongs to this entry
                    // alone.
                    List<Exception> errorList = new List<Exception>();
                    // A getter takes no arguments, so the parameters text of every GET entry stays
                    // empty.
                    String parameters = String.Empty;
                    // Stays empty if getUByteValue throws, because the assignment below runs only
                    // after a successful read. An entry with an empty result therefore marks a
                    // read that did not complete.
                    String result = String.Empty;
                    try
                    {
                        // Only the traced path uses the overload that takes errorList. The
                        // untraced branch below calls the one-argument overload with the same
                        // member number, and the two numbers must stay equal.
                        byte returnValue = getUByteValue(535202646, errorList);
                        // The value is formatted with the tag "GET" before the method returns, so
                        // the entry shows exactly what the caller receives.
                        result = ToLogString("GET", returnValue);
                        // Returning from inside try still runs the finally block first, so the
                        // entry is added with result already filled in before the caller gets the
                        // value.
                        return returnValue;
                    }
                    finally
                    {
                        // Runs on success and on exception alike. There is no catch, so an
                        // exception from the helper still reaches the caller after this entry is
                        // added. StubAccessType.GET, the remote ORB address and the object
                        // identifier tie the entry to this read on this stub instance.
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    // Untraced read. No error list is passed, so handling of failures is left
                    // entirely to the base helper and the caller.
                    return getUByteValue(535202646);
                }
            }
            // Setter for Code. It passes a different member number from the getter's, so changing
            // the getter's number does not affect writes, and the reverse is also true.
            set
            {
                // Same path choice as the getter: a null logger means a direct write with no
                // tracing overhead.
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("Code");
                    // For a write, the value is recorded as the parameter, tagged "SET", before
                    // the call. The entry therefore shows the attempted value even if the write
                    // fails.
                    String parameters = ToLogString("SET", value);
					// A setter returns nothing and this string is never reassigned, so every SET
					// entry carries an empty result.
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The traced write passes the value first and the member number second,
                        // with the error list last.
                        setUByteValue(value, 535203178, errorList);
                    }
                    finally
                    {
                        // Added in finally, so a failed write is still logged with its attempted
                        // value. The exception then reaches the caller unchanged.
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.SET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    // Untraced write. It must use the same member number as the traced branch
                    // above, or the two paths would write to different remote members.
                    setUByteValue(value, 535203178);
                }
            }
        }

        /// <summary>
        /// Identifier: _detectorBiasVoltageOffState
        /// 
        /// Member type: Byte
        /// Type: U8
        /// Access rights: Get and Set
        /// </summary>
        public byte BiasVoltageState
        {
            // Getter for BiasVoltageState. It has the same traced and untraced shape as Code and
            // reads one byte through getUByteValue with its own member number.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    // This literal must match the property's own name for the trace entry to carry
                    // the right member.
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageState");
                    List<Exception> errorList = new List<Exception>();
                    String parameters = String.Empty;
                    String result = String.Empty;
                    try
                    {
                        // Both branches of this getter use this number. If only one of them were
                        // edited, traced and untraced reads would fetch different remote values.
                        byte returnValue = getUByteValue(-677863897, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    // Untraced read of the same member as the traced branch.
                    return getUByteValue(-677863897);
                }
            }
            // Setter for BiasVoltageState. As with every read-write property here, its member
            // number differs from the getter's.
            set
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageState");
                    // Example: assigning 1 logs ToLogString("SET", 1) as the parameters, and the
                    // entry's result stays empty.
                    String parameters = ToLogString("SET", value);
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The value travels through setUByteValue. The byte property type already
                        // limits it to 0 through 255, and this setter adds no range check of its
                        // own.
                        setUByteValue(value, -675828293, errorList);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.SET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    // Untraced write; its number must stay equal to the traced one above.
                    setUByteValue(value, -675828293);
                }
            }
        }

        /// <summary>
        /// Identifier: _detectorBiasVoltageDefOffState
        /// 
        /// Member type: Byte
        /// Type: U8
        /// Access rights: Get and Set
        /// </summary>
        public byte BiasVoltageStateDef
        {
            // Getter for BiasVoltageStateDef, a third byte read through getUByteValue. Only the
            // member numbers and the reflected name differ from the two byte properties above.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    // The name string must follow any rename of this property.
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageStateDef");
                    List<Exception> errorList = new List<Exception>();
                    String parameters = String.Empty;
                    String result = String.Empty;
                    try
                    {
                        // The traced and untraced branches share this number.
                        byte returnValue = getUByteValue(496909989, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getUByteValue(496909989);
                }
            }
            // Setter for BiasVoltageStateDef, with a member number distinct from its getter's.
            set
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageStateDef");
                    // Formatted before the remote write, so the logged parameter is the value the
                    // caller passed.
                    String parameters = ToLogString("SET", value);
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced write. Whatever the helper records in errorList is carried into
                        // this call's SET entry.
                        setUByteValue(value, 563953969, errorList);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.SET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    // Untraced write with the same number as the traced branch.
                    setUByteValue(value, 563953969);
                }
            }
        }

        /// <summary>
        /// Identifier: _detectorBiasVoltageDef
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get and Set
        /// </summary>
        public float BiasVoltageDefault
        {
            // Getter for BiasVoltageDefault, the first float property. The flow matches the byte
            // properties, but reads go through getFloatValue and yield a single-precision float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageDefault");
                    List<Exception> errorList = new List<Exception>();
                    String parameters = String.Empty;
                    String result = String.Empty;
                    try
                    {
                        // Traced read of the float. If getFloatValue throws, result stays empty
                        // and the exception passes through the finally block.
                        float returnValue = getFloatValue(352678188, errorList);
                        // ToLogString receives a float here; the text form of the value is decided
                        // by that helper.
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(352678188);
                }
            }
            // Setter for BiasVoltageDefault. Writes go through setFloatValue with a number that
            // differs from the getter's.
            set
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageDefault");
                    // Any float, including NaN or infinity, is formatted here and then handed to
                    // setFloatValue. This setter does no range or validity check of its own.
                    String parameters = ToLogString("SET", value);
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced write of the float with its error list.
                        setFloatValue(value, 416313176, errorList);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.SET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    // Untraced write with the same number as the traced branch.
                    setFloatValue(value, 416313176);
                }
            }
        }

        /// <summary>
        /// Identifier: _detectorBiasVoltageMan
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get and Set
        /// </summary>
        public float BiasVoltageManual
        {
            // Getter for BiasVoltageManual. It reads a float exactly like BiasVoltageDefault,
            // using its own member number.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageManual");
                    List<Exception> errorList = new List<Exception>();
                    String parameters = String.Empty;
                    String result = String.Empty;
                    try
                    {
                        // Traced and untraced reads share this number.
                        float returnValue = getFloatValue(-462975548, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-462975548);
                }
            }
            // Setter for BiasVoltageManual. Like the other setters, it has no range check and
            // always logs an empty result.
            set
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageManual");
                    String parameters = ToLogString("SET", value);
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The traced write; the untraced branch below passes the same number.
                        setFloatValue(value, -391476488, errorList);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.SET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    setFloatValue(value, -391476488);
                }
            }
        }

        /// <summary>
        /// Identifier: DetectorDescriptor
        /// 
        /// Member type: String
        /// Type: string32
        /// Access rights: Get
        /// </summary>
        public string Descriptor
        {
            // Getter for Descriptor, the only string member. It is read-only: there is no setter,
            // so assigning to it does not compile. Reads go through getString32Value.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("Descriptor");
                    // The locals are declared in a different order than in the read-write getters;
                    // the order has no effect on behaviour.
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The string returned by getString32Value is passed to ToLogString and
                        // then to the caller unchanged; no trimming or null check happens here.
                        string returnValue = getString32Value(342874579, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    // Untraced read with the same number as the traced branch.
                    return getString32Value(342874579);
                }
            }
        }

        /// <summary>
        /// Identifier: _detectorBiasVoltageDefRef
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasVoltageDefaultRef
        {
            // Getter for BiasVoltageDefaultRef. It is read-only, so the class offers no way to
            // write this member, and it reads a float with the standard traced or untraced
            // pattern.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageDefaultRef");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // If this remote read fails, the finally block still logs a GET entry with
                        // an empty result.
                        float returnValue = getFloatValue(468496138, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(468496138);
                }
            }
        }

        /// <summary>
        /// Identifier: _detectorBiasVoltageDefTemp
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasVoltageDefaultTemp
        {
            // Getter for BiasVoltageDefaultTemp, a read-only float using the same pattern.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageDefaultTemp");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The same number is used in the untraced branch below.
                        float returnValue = getFloatValue(1280308063, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(1280308063);
                }
            }
        }

        /// <summary>
        /// Identifier: _detectorBiasVoltageManRef
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasVoltageManualRef
        {
            // Getter for BiasVoltageManualRef, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageManualRef");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced read; the exception, if any, propagates after logging.
                        float returnValue = getFloatValue(1221570811, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(1221570811);
                }
            }
        }

        /// <summary>
        /// Identifier: _detectorBiasVoltageManTemp
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasVoltageManualTemp
        {
            // Getter for BiasVoltageManualTemp, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageManualTemp");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number is shared with the untraced branch.
                        float returnValue = getFloatValue(888703359, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(888703359);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorBiasVoltageMeasurement
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasVoltage
        {
            // Getter for BiasVoltage. It is read-only; each access performs a fresh remote read,
            // and the stub keeps no cached copy.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltage");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Two reads in a row make two remote requests and, when tracing is on, two
                        // trace entries.
                        float returnValue = getFloatValue(-467100794, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-467100794);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorBiasVoltageMeasurementAvg
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasVoltageAvg
        {
            // Getter for BiasVoltageAvg, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageAvg");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The traced and untraced branches share this number.
                        float returnValue = getFloatValue(1243584359, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(1243584359);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorBiasVoltageMeasurementFb1
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasVoltageFb1
        {
            // Getter for BiasVoltageFb1, a read-only float. It and BiasVoltageFb2 differ only in
            // member number and reflected name.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageFb1");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced read of this member; keep this number equal to the untraced one.
                        float returnValue = getFloatValue(-1098344581, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-1098344581);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorBiasVoltageMeasurementFb2
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasVoltageFb2
        {
            // Getter for BiasVoltageFb2, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasVoltageFb2");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number is shared with the untraced branch below.
                        float returnValue = getFloatValue(-1098541189, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-1098541189);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorBiasCurrentMeasurement
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasCurrent
        {
            // Getter for BiasCurrent, a read-only float read on every access.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasCurrent");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced read; a failure leaves result empty in its entry.
                        float returnValue = getFloatValue(1760985400, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(1760985400);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorBiasCurrentMeasurementAvg
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasCurrentAvg
        {
            // Getter for BiasCurrentAvg, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasCurrentAvg");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced and untraced reads use the same number.
                        float returnValue = getFloatValue(1514352225, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(1514352225);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorBiasCurrentMeasurementFb1
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasCurrentFb1
        {
            // Getter for BiasCurrentFb1, a read-only float. It is paired with BiasCurrentFb2,
            // which differs only in number and name.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasCurrentFb1");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number must match the untraced branch.
                        float returnValue = getFloatValue(-1585435059, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-1585435059);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorBiasCurrentMeasurementFb2
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float BiasCurrentFb2
        {
            // Getter for BiasCurrentFb2, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("BiasCurrentFb2");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number is shared with the untraced branch below.
                        float returnValue = getFloatValue(-1585500595, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-1585500595);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorMeasurementRaw1
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float RawMeasCps1
        {
            // Getter for RawMeasCps1, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("RawMeasCps1");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced read; the exception, if any, propagates after the entry is added.
                        float returnValue = getFloatValue(1632645962, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(1632645962);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorMeasurementRaw2
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float RawMeasCps2
        {
            // Getter for RawMeasCps2, a read-only float with its own member number.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("RawMeasCps2");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The traced and untraced branches share this number.
                        float returnValue = getFloatValue(1229361435, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(1229361435);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorMeasurementMean
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float FilteredMeasCps
        {
            // Getter for FilteredMeasCps, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("FilteredMeasCps");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced read of this member.
                        float returnValue = getFloatValue(-232193420, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-232193420);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorThresholdMeasurementFb1
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float ThresholdMeasFb1
        {
            // Getter for ThresholdMeasFb1. It is read-only; the stub's only way to change a
            // threshold is through the three set methods at the end of the class.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("ThresholdMeasFb1");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number must match the untraced branch.
                        float returnValue = getFloatValue(380251293, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(380251293);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorThresholdMeasurementFb2
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float ThresholdMeasFb2
        {
            // Getter for ThresholdMeasFb2, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("ThresholdMeasFb2");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number is shared with the untraced branch below.
                        float returnValue = getFloatValue(-1576063843, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-1576063843);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorControlMeasurementRaw1
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float RawCtrlCps1
        {
            // Getter for RawCtrlCps1, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("RawCtrlCps1");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced read; a failed read is logged with an empty result.
                        float returnValue = getFloatValue(1995641302, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(1995641302);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorControlMeasurementRaw2
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float RawCtrlCps2
        {
            // Getter for RawCtrlCps2, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("RawCtrlCps2");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced and untraced reads use this number.
                        float returnValue = getFloatValue(429557361, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(429557361);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorControlMeasurementMean
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float FilteredCtrlCps
        {
            // Getter for FilteredCtrlCps, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("FilteredCtrlCps");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number is shared with the untraced branch.
                        float returnValue = getFloatValue(-1919908847, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-1919908847);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorThresholdControlMeasurementFb1
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float ThresholdCtrlFb1
        {
            // Getter for ThresholdCtrlFb1, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("ThresholdCtrlFb1");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced read; keep this number equal to the untraced one.
                        float returnValue = getFloatValue(1464132217, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(1464132217);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorThresholdMeasurementFb2
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float ThresholdCtrlFb2
        {
            // Getter for ThresholdCtrlFb2, a read-only float. It reads the member number passed
            // below, whatever the summary's identifier line says.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("ThresholdCtrlFb2");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number is shared with the untraced branch below.
                        float returnValue = getFloatValue(-874519943, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-874519943);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorCosmicMeasurementRaw1
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float RawCosmicCps1
        {
            // Getter for RawCosmicCps1, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("RawCosmicCps1");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced read of this member.
                        float returnValue = getFloatValue(2108659288, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(2108659288);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorCosmicMeasurementRaw2
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float RawCosmicCps2
        {
            // Getter for RawCosmicCps2, a read-only float. Its member number differs from
            // RawCosmicCps1's by a small amount, so a typo in either number would silently read
            // the other member.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("RawCosmicCps2");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number must match the untraced branch.
                        float returnValue = getFloatValue(2108659291, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(2108659291);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorCosmicMeasurementMean1
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float FilteredCosmicCps1
        {
            // Getter for FilteredCosmicCps1, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("FilteredCosmicCps1");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced and untraced reads share this number.
                        float returnValue = getFloatValue(-1294076186, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-1294076186);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorCosmicMeasurementMean2
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float FilteredCosmicCps2
        {
            // Getter for FilteredCosmicCps2, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("FilteredCosmicCps2");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number is shared with the untraced branch.
                        float returnValue = getFloatValue(-1294010650, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-1294010650);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorThresholdCosmicMeasurementFb1
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float ThresholdCosmicFb1
        {
            // Getter for ThresholdCosmicFb1, a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("ThresholdCosmicFb1");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // Traced read; a failure leaves result empty.
                        float returnValue = getFloatValue(-1861310099, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-1861310099);
                }
            }
        }

        /// <summary>
        /// Identifier: detectorThresholdCosmicMeasurementFb2
        /// 
        /// Member type: Float
        /// Type: F32
        /// Access rights: Get
        /// </summary>
        public float ThresholdCosmicFb2
        {
            // Getter for ThresholdCosmicFb2, the last property. It is a read-only float.
            get
            {
                if (StubTraceLogger != null)
                {
                    StackFrame[] stackFrames = new StackTrace().GetFrames();
                    DateTime startTime = DateTime.Now;
                    MemberInfo memberInfo = this.GetType().GetProperty("ThresholdCosmicFb2");
                    String parameters = String.Empty;
					String result = String.Empty;
					List<Exception> errorList = new List<Exception>();
                    try
                    {
                        // The number is shared with the untraced branch below.
                        float returnValue = getFloatValue(-1861375635, errorList);
                        result = ToLogString("GET", returnValue);
                        return returnValue;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.GET, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, parameters, result, stackFrames, errorList));
                    }
                }
                else
                {
                    return getFloatValue(-1861375635);
                }
            }
        }
        
		/// <summary>
        /// Identifier: setThresholdMeasurement
        /// 
        /// Result type: Void
        /// Parameter types: Float
        /// </summary>
        public void setThresholdMeas(float voltage)
        {
            // The logger is checked once to choose between a traced and an untraced remote call.
            // Both paths send the same single-float request.
            if (StubTraceLogger != null)
            {
                // The stack is captured before any packet work, so the entry shows the code that
                // requested the change.
                StackFrame[] stackFrames = new StackTrace().GetFrames();
                DateTime startTime = DateTime.Now;
                // Unlike the properties, the methods take their reflected member from
                // MethodBase.GetCurrentMethod, so there is no name literal to keep in sync and the
                // entry records this method itself.
                MethodBase methodBase = MethodBase.GetCurrentMethod();
                // Built up piece by piece below. For voltage 2.5 it becomes "(", then " " followed
                // by ToLogString("voltage", 2.5), then ")".
                String parameters = String.Empty;
				String result = String.Empty;
                List<Exception> errorList = new List<Exception>();
                try
                {
					// prepareDataRequest creates the outgoing packet for this method's number. The
					// variable returnValue holds that request packet, into which the argument is
					// written before it is sent.
					EIOP.EIOP_DataPacket returnValue = prepareDataRequest(633328620);
					// The opening bracket and the argument text are added before the float is
					// written. If writeFloat throws, the entry shows the argument but no closing
					// bracket.
					parameters += "(";
					parameters += " " + ToLogString("voltage", voltage);
                    // The voltage is the only payload written after prepareDataRequest. The layout
                    // the remote side reads depends on this write order, and this method writes
                    // exactly one float.
                    returnValue.writeFloat(voltage);
					parameters += ")";
					// The lock is taken on the ORB's shared communication interface, not on this
					// stub. Any other code locking the same object therefore waits until this
					// request's response has been received. Packet building happens before the
					// lock, which keeps the time the lock is held short.
					lock (a_oORB.CommunicationInterface)
                    {
                        // The traced send and receive both get the error list, so problems in
                        // either step go into this call's entry.
                        sendDataRequest(returnValue, errorList);
                        // The response is received to complete the exchange, but nothing is read
                        // from it, because the method returns void.
                        receiveDataResponse(errorList);
                    }
					// Set only after send and receive both finish. If either throws, the entry
					// keeps an empty result.
					result = "Return: void";
                }
                finally
                {
                    // Logged as a CALL with the reflected method. As in the properties, the
                    // finally block adds the entry on success or exception, and any exception then
                    // reaches the caller.
                    StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.CALL, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), methodBase, parameters, result, stackFrames, errorList));
                }
            }
            else
            {
                // The untraced path builds the same packet with the same number but passes no
                // error list and does no logging.
                EIOP.EIOP_DataPacket returnValue = prepareDataRequest(633328620);
                returnValue.writeFloat(voltage);
				// The same lock as on the traced path, so traced and untraced callers are
				// serialized against each other and against other code that locks the interface.
				lock (a_oORB.CommunicationInterface)
                {
                    sendDataRequest(returnValue);
                    // The untraced receive also discards the response contents.
                    receiveDataResponse();
                }
            }
        }

        /// <summary>
        /// Identifier: setThresholdControl
        /// 
        /// Result type: Void
        /// Parameter types: Float
        /// </summary>
        public void setThresholdCtrl(float voltage)
        {
            // Same structure as setThresholdMeas: one float argument, a locked send and receive,
            // and one CALL entry when tracing is on.
            if (StubTraceLogger != null)
            {
                StackFrame[] stackFrames = new StackTrace().GetFrames();
                DateTime startTime = DateTime.Now;
                // Reflects this method, so the entry names setThresholdCtrl without any string
                // literal.
                MethodBase methodBase = MethodBase.GetCurrentMethod();
                String parameters = String.Empty;
				String result = String.Empty;
                List<Exception> errorList = new List<Exception>();
                try
                {
					// This request packet uses this method's own number; the untraced branch below
					// must pass the same one.
					EIOP.EIOP_DataPacket returnValue = prepareDataRequest(2014292235);
					parameters += "(";
					// With voltage 0.5, the parameters text ends up as "(", then " " followed by
					// ToLogString("voltage", 0.5), then ")".
					parameters += " " + ToLogString("voltage", voltage);
                    // The single float payload; the write order must match what the remote side
                    // expects for this method.
                    returnValue.writeFloat(voltage);
					parameters += ")";
					// Holding the shared interface lock keeps this request and its response
					// together as one exchange for every caller that uses the same lock.
					lock (a_oORB.CommunicationInterface)
                    {
                        sendDataRequest(returnValue, errorList);
                        receiveDataResponse(errorList);
                    }
					// Set only after the exchange completes, so an empty result marks a call that
					// threw.
					result = "Return: void";
                }
                finally
                {
                    // Added in finally; an exception from send or receive propagates after this
                    // entry is recorded.
                    StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.CALL, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), methodBase, parameters, result, stackFrames, errorList));
                }
            }
            else
            {
                // Untraced path with the same number and payload as the traced one.
                EIOP.EIOP_DataPacket returnValue = prepareDataRequest(2014292235);
                returnValue.writeFloat(voltage);
				// The same lock as the traced path.
				lock (a_oORB.CommunicationInterface)
                {
                    sendDataRequest(returnValue);
                    receiveDataResponse();
                }
            }
        }

        /// <summary>
        /// Identifier: setThresholdCosmic
        /// 
        /// Result type: Void
        /// Parameter types: Float
        /// </summary>
        public void setThresholdCosmic(float voltage)
        {
            // Same structure as the other two set methods, with its own request number and the
            // same single float argument.
            if (StubTraceLogger != null)
            {
                StackFrame[] stackFrames = new StackTrace().GetFrames();
                DateTime startTime = DateTime.Now;
                // The reflected method puts setThresholdCosmic into the trace entry.
                MethodBase methodBase = MethodBase.GetCurrentMethod();
                String parameters = String.Empty;
				String result = String.Empty;
                List<Exception> errorList = new List<Exception>();
                try
                {
					// Builds the request for this method. Traced and untraced branches pass the
					// same number, and it must stay distinct from the other two methods' numbers.
					EIOP.EIOP_DataPacket returnValue = prepareDataRequest(-1109014035);
					parameters += "(";
					// The argument text is logged before the float is written into the packet.
					parameters += " " + ToLogString("voltage", voltage);
                    // Exactly one float follows the request header written by prepareDataRequest.
                    returnValue.writeFloat(voltage);
					parameters += ")";
					// The lock spans both send and receive, so no other exchange that takes this
					// lock can occur between them.
					lock (a_oORB.CommunicationInterface)
                    {
                        sendDataRequest(returnValue, errorList);
                        receiveDataResponse(errorList);
                    }
					// Stays empty if the exchange throws.
					result = "Return: void";
                }
                finally
                {
                    // Logged as a CALL in finally, on success or failure.
                    StubTraceLogger.Add(new StubTraceItem(startTime, StubAccessType.CALL, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), methodBase, parameters, result, stackFrames, errorList));
                }
            }
            else
            {
                // Untraced path: the same packet steps with no logging and no error list.
                EIOP.EIOP_DataPacket returnValue = prepareDataRequest(-1109014035);
                returnValue.writeFloat(voltage);
				// Serialized with every other user of the same communication interface lock.
				lock (a_oORB.CommunicationInterface)
                {
                    sendDataRequest(returnValue);
                    receiveDataResponse();
                }
            }
        }
    }
}
