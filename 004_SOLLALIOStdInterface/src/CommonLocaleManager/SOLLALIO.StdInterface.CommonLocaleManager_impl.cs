/*
 * Client-side proxy that turns property reads, property writes and procedure calls into requests
 * sent through the embedded ORB to one remote object. Each request is addressed by a fixed integer
 * identifier handed to base-class helpers. Every property and method chooses between two paths on
 * whether StubTraceLogger is set. The plain path only performs the remote exchange. The traced
 * path captures the caller's stack, the start time, the formatted arguments and the result, then
 * adds a StubTraceItem in a finally block so that failed calls are recorded as well. Procedure
 * calls build a packet with prepareDataRequest, append their arguments in a fixed field order,
 * hold a monitor on the ORB's communication interface from send until the response arrives, and
 * decode any result fields afterwards.
 */
using System;
using System.Collections.Generic;

using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.CommonLocaleManager
{
	/// <summary>
	/// StubTraceLogger, ObjectIdentifier, a_uiRemoteORBAddress, a_oORB and the value and packet
	/// helpers used below are not declared in this class and are inherited from
	/// TraceableRemoteStub. The class declares no fields of its own, so all of its behaviour
	/// depends on the state the base class keeps.
	/// </summary>
	public sealed class CommonLocaleManagerTraceableStub : TraceableRemoteStub
	{
		/// <summary>
		/// Forwards the ORB client, remote address, object id and identifier to the base class
		/// together with a fixed integer, and does nothing else; every property and method below
		/// relies on that base state.
		/// </summary>
		public CommonLocaleManagerTraceableStub(EmbeddedORBClient orbClient, uint remoteORBAddress, byte remoteObjectId, string objectIdentifier) : base(orbClient, remoteORBAddress, remoteObjectId, 180294937, objectIdentifier) { }

		/// <summary>
		/// Read-write byte; writes use identifier -170409797 and reads use 1513134496, so the
		/// getter and setter are two separate remote operations and neither number can be reused
		/// for the other.
		/// </summary>
		public byte SelectorCurrentOutput
		{
			// A write performs exactly one remote set; tracing only adds bookkeeping around that
			// same call.
			set
			{
                // The logger is checked on every access, so tracing can be switched on or off
                // between calls, and the untraced path pays for no stack walk or reflection.
                if (StubTraceLogger == null)
                {
                    setUByteValue(value, -170409797);
                }
                else
                {
                    // The stack is captured before the remote call, so the recorded frames show
                    // who invoked this setter, with the setter's own frame on top.
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    // Taken before the exchange, this timestamp records when the call started
                    // rather than when the remote side answered.
                    var stackTime = DateTime.Now;
                    // The property is found by its string name; if the property is renamed and
                    // this literal is not, GetProperty returns null and the trace item carries no
                    // member.
                    var methodBase = this.GetType().GetProperty("SelectorCurrentOutput");
                    // For a write, the logged parameters are the new value formatted under "SET",
                    // while returnvalue stays empty because a setter yields nothing.
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    // The same list goes to the remote helper and then to the trace item, so
                    // anything the helper adds to it ends up in the log entry.
                    var exceptions = new List<Exception>();
                    try
                    {
                        setUByteValue(value, -170409797, exceptions);
                    }
                    finally
                    {
                        // Because this runs in finally, an entry is added even when the set
                        // throws, and the exception still reaches the caller after it is logged.
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    // Untraced read: the helper's result is returned unchanged.
                    return getUByteValue(1513134496);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectorCurrentOutput");
                    var exceptions = new List<Exception>();
                    // A read sends no arguments, so the logged parameters stay empty.
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUByteValue(1513134496, exceptions);
                        // The result is formatted only after the remote read returns; if
                        // getUByteValue throws, the entry is logged with an empty returnvalue.
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        // The return value is evaluated before the finally block runs, so the
                        // trace entry added there already holds the formatted result.
                        return resultOfMethod;
                    }
                    finally
                    {
                        // Recorded as a Get, which separates it from Set entries for the same
                        // property in the trace.
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write byte following the SelectorCurrentOutput pattern; writes use 1411285173 and
		/// reads use 1401776009.
		/// </summary>
		public byte SelectorSensor
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setUByteValue(value, 1411285173);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectorSensor");
                    // The new value is formatted before the remote call, so it is logged even if
                    // the write then fails.
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        setUByteValue(value, 1411285173, exceptions);
                    }
                    finally
                    {
                        // Logged in finally, so a failed write to SelectorSensor still produces a
                        // Set entry.
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(1401776009);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectorSensor");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUByteValue(1401776009, exceptions);
                        // Only reached after a successful read; on failure the logged returnvalue
                        // stays empty.
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write byte; writes use -1176304662 and reads use -1481711170, with the same traced
		/// and untraced split as the other selector properties.
		/// </summary>
		public byte SelectorTemperature
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setUByteValue(value, -1176304662);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    // The literal must match the property name for the reflection lookup to find
                    // it.
                    var methodBase = this.GetType().GetProperty("SelectorTemperature");
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        setUByteValue(value, -1176304662, exceptions);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(-1481711170);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectorTemperature");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUByteValue(-1481711170, exceptions);
                        // The returned byte is formatted under "GET" so that trace entries show
                        // the value the remote side reported.
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write byte; writes use 939031739 and reads use 931883111.
		/// </summary>
		public byte SelectorLength
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setUByteValue(value, 939031739);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectorLength");
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        // The exceptions list is handed to the helper so its contents reach the
                        // Set trace entry below.
                        setUByteValue(value, 939031739, exceptions);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(931883111);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectorLength");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUByteValue(931883111, exceptions);
                        // Formatting happens after the read, so a throwing read leaves returnvalue
                        // empty in the log.
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write byte; writes use 828082352 and reads use 842821988.
		/// </summary>
		public byte SelectorVoltage
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setUByteValue(value, 828082352);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectorVoltage");
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        // Same single remote set as the untraced branch, with the exceptions list
                        // added for tracing.
                        setUByteValue(value, 828082352, exceptions);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(842821988);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectorVoltage");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUByteValue(842821988, exceptions);
                        // As in the other getters, the result is captured for the log before it is
                        // returned.
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write byte; writes use -238355756 and reads use -249314928, and it follows the same
		/// pattern as the selector properties.
		/// </summary>
		public byte FormatCurrent
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setUByteValue(value, -238355756);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("FormatCurrent");
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        // Any failure here still runs the finally block, so the attempted value is
                        // logged.
                        setUByteValue(value, -238355756, exceptions);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(-249314928);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("FormatCurrent");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUByteValue(-249314928, exceptions);
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write byte; writes use -497013720 and reads use -1367077196.
		/// </summary>
		public byte FormatDetectorValue
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setUByteValue(value, -497013720);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("FormatDetectorValue");
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        // The value passed in is sent as is; nothing in this stub checks its range
                        // beyond what the byte type allows, which is 0 to 255.
                        setUByteValue(value, -497013720, exceptions);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(-1367077196);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("FormatDetectorValue");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUByteValue(-1367077196, exceptions);
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write byte; writes use -634254337 and reads use -1610110541.
		/// </summary>
		public byte FormatTemperature
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setUByteValue(value, -634254337);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("FormatTemperature");
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        setUByteValue(value, -634254337, exceptions);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(-1610110541);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("FormatTemperature");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUByteValue(-1610110541, exceptions);
                        // Formatted after a successful read only.
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write byte; writes use 975269954 and reads use 974806782.
		/// </summary>
		public byte FormatLength
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setUByteValue(value, 975269954);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("FormatLength");
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        // Same remote set as the untraced branch, plus the exceptions list for
                        // tracing.
                        setUByteValue(value, 975269954, exceptions);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(974806782);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("FormatLength");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUByteValue(974806782, exceptions);
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write byte; writes use 362552500 and reads use 342942584.
		/// </summary>
		public byte FormatVoltage
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setUByteValue(value, 362552500);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("FormatVoltage");
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        setUByteValue(value, 362552500, exceptions);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(342942584);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("FormatVoltage");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUByteValue(342942584, exceptions);
                        // The returned value is logged and then returned unchanged.
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write bool sent through setBoolValue and read through getBoolValue rather than the
		/// byte helpers; writes use 1973338312 and reads use 1973319836.
		/// </summary>
		public bool SIonly
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setBoolValue(value, 1973338312);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SIonly");
                    // The bool is formatted under "SET" just as the byte properties format theirs.
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        setBoolValue(value, 1973338312, exceptions);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getBoolValue(1973319836);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SIonly");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getBoolValue(1973319836, exceptions);
                        // A true or false result is formatted for the Get entry before it is
                        // returned.
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-write ushort, so values range from 0 to 65535; it goes through setUShortValue and
		/// getUShortValue, with writes using -1915512192 and reads using -1928148852.
		/// </summary>
		public ushort CountryCode
		{
			set
			{
                if (StubTraceLogger == null)
                {
                    setUShortValue(value, -1915512192);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("CountryCode");
                    var parameters = ToLogString("SET", value);
                    var returnvalue = String.Empty;
                    var exceptions = new List<Exception>();
                    try
                    {
                        // The full 16-bit value is passed to the helper without any conversion in
                        // this stub.
                        setUShortValue(value, -1915512192, exceptions);
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUShortValue(-1928148852);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("CountryCode");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        var resultOfMethod = getUShortValue(-1928148852, exceptions);
                        // The ushort result is logged and returned unchanged.
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-only byte: it has no setter, so unlike SelectorCurrentOutput it can only be
		/// queried, under identifier -828264489.
		/// </summary>
		public byte SelectionCurrentOutput
		{
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(-828264489);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectionCurrentOutput");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        // The traced read differs from the plain one only in passing the
                        // exceptions list and recording the result.
                        var resultOfMethod = getUByteValue(-828264489, exceptions);
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-only byte fetched under -238890500; it has no setter.
		/// </summary>
		public byte SelectionSensor
		{
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(-238890500);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectionSensor");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        // On failure the finally block still records the Get with an empty
                        // returnvalue.
                        var resultOfMethod = getUByteValue(-238890500, exceptions);
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-only byte fetched under 1338776753.
		/// </summary>
		public byte SelectionTemperature
		{
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(1338776753);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectionTemperature");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        // Same remote read as the untraced branch, with tracing added around it.
                        var resultOfMethod = getUByteValue(1338776753, exceptions);
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-only byte fetched under -330508454.
		/// </summary>
		public byte SelectionLength
		{
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(-330508454);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectionLength");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        // The result is logged only after the read completes.
                        var resultOfMethod = getUByteValue(-330508454, exceptions);
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-only byte fetched under 1816240006.
		/// </summary>
		public byte SelectionVoltage
		{
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(1816240006);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("SelectionVoltage");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        // Traced variant of the same read.
                        var resultOfMethod = getUByteValue(1816240006, exceptions);
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-only string fetched through getString16Value under -1344939042; it is the only
		/// member here that returns text, and the stub returns whatever string the helper produces
		/// without parsing it.
		/// </summary>
		public string ActualDateTime
		{
			get
			{
                if (StubTraceLogger == null)
                {
                    return getString16Value(-1344939042);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("ActualDateTime");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        // The string result is formatted for the log the same way the numeric
                        // results are.
                        var resultOfMethod = getString16Value(-1344939042, exceptions);
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Read-only byte fetched under 1040290619, so the reported value is limited to 0 to 255 by
		/// its type.
		/// </summary>
		public byte NumberOfDays
		{
			get
			{
                if (StubTraceLogger == null)
                {
                    return getUByteValue(1040290619);
                }
                else
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    var stackFrames = stackTrace.GetFrames();
                    var stackTime = DateTime.Now;
                    var methodBase = this.GetType().GetProperty("NumberOfDays");
                    var exceptions = new List<Exception>();
                    var parameters = string.Empty;
                    var returnvalue = string.Empty;
                    try
                    {
                        // Only a completed read fills returnvalue for the trace.
                        var resultOfMethod = getUByteValue(1040290619, exceptions);
                        returnvalue = this.ToLogString("GET", resultOfMethod);
                        return resultOfMethod;
                    }
                    finally
                    {
                        StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                    }
                }
			}
		}
		/// <summary>
		/// Procedure with no arguments: the request holds only what prepareDataRequest puts in it
		/// for -1184604717, and the response is received and discarded, so the call still blocks
		/// until the remote side answers.
		/// </summary>
		public void setDisplayFormatDefaults()
		{
            if (StubTraceLogger == null)
            {
                // The packet is built before the lock is taken, so only the send and receive are
                // serialized.
                EIOP_DataPacket eE_setDisplayFormatDefaults_RQ = prepareDataRequest(-1184604717);
                var communication = a_oORB.CommunicationInterface;
                var lockWasTaken = false;
                try
                {
                    // The ref flag is set only once the monitor is actually acquired, so the
                    // finally block never calls Exit on a monitor this thread does not own.
                    System.Threading.Monitor.Enter(communication, ref lockWasTaken);
                    // Send and receive run under one lock, so other callers that lock the same
                    // communication object cannot send between them and pick up this response.
                    sendDataRequest(eE_setDisplayFormatDefaults_RQ);
                    receiveDataResponse();
                }
                finally
                {
                    if (lockWasTaken)
                    {
                        System.Threading.Monitor.Exit(communication);
                    }
                }
            }
            else
            {
                var stackTrace = new System.Diagnostics.StackTrace();
                var stackFrames = stackTrace.GetFrames();
                var stackTime = DateTime.Now;
                // Unlike the properties, procedures find their reflection member with
                // GetCurrentMethod, which needs no name literal to be kept in sync.
                var methodBase = System.Reflection.MethodBase.GetCurrentMethod();
                var parameters = string.Empty;
                var returnvalue = string.Empty;
                var exceptions = new List<Exception>();
                try
                {
                    EIOP_DataPacket eE_setDisplayFormatDefaults_RQ = prepareDataRequest(-1184604717);
                    // An argument-less call is logged as "()", which keeps it in the same shape as
                    // calls that have arguments.
                    parameters += "(";
                    parameters += ")";
                    var communication = a_oORB.CommunicationInterface;
                    var lockWasTaken = false;
                    try
                    {
                        System.Threading.Monitor.Enter(communication, ref lockWasTaken);
                        sendDataRequest(eE_setDisplayFormatDefaults_RQ, exceptions);
                        receiveDataResponse(exceptions);
                    }
                    finally
                    {
                        if (lockWasTaken)
                        {
                            System.Threading.Monitor.Exit(communication);
                        }
                    }
                    // Set only after the exchange completes; if it throws, the entry shows an
                    // empty return.
                    returnvalue = "Return: void";
                }
                finally
                {
                    // Recorded as a ProcedureCall rather than a Get or Set.
                    StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.ProcedureCall, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                }
            }
		}
		/// <summary>
		/// Sends a date as MDay and Month, one unsigned byte each, followed by Year as a ushort;
		/// this write order is the packet layout and must match how the remote side reads it.
		/// </summary>
		public void setDate(sLocaleDate actualDate)
		{
            if (StubTraceLogger == null)
            {
                EIOP_DataPacket eE_setDate_RQ = prepareDataRequest(-583728601);
                // For example, MDay 7 and Month 3 put 7 and then 3 into the packet before the
                // year.
                eE_setDate_RQ.writeUByte(actualDate.MDay);
                eE_setDate_RQ.writeUByte(actualDate.Month);
                // Year is written as a ushort, so any value from 0 to 65535 fits; no calendar
                // check is done here.
                eE_setDate_RQ.writeUShort(actualDate.Year);
                var communication = a_oORB.CommunicationInterface;
                var lockWasTaken = false;
                try
                {
                    // The lock covers only the exchange, not the packet building above.
                    System.Threading.Monitor.Enter(communication, ref lockWasTaken);
                    sendDataRequest(eE_setDate_RQ);
                    receiveDataResponse();
                }
                finally
                {
                    if (lockWasTaken)
                    {
                        System.Threading.Monitor.Exit(communication);
                    }
                }
            }
            else
            {
                var stackTrace = new System.Diagnostics.StackTrace();
                var stackFrames = stackTrace.GetFrames();
                var stackTime = DateTime.Now;
                var methodBase = System.Reflection.MethodBase.GetCurrentMethod();
                var parameters = string.Empty;
                var returnvalue = string.Empty;
                var exceptions = new List<Exception>();
                try
                {
                    EIOP_DataPacket eE_setDate_RQ = prepareDataRequest(-583728601);
                    parameters += "(";
                    // The argument is formatted before the packet is filled, so the log shows what
                    // the caller passed even if a later step fails.
                    parameters += " " + this.ToLogString("actualDate", actualDate);
                    eE_setDate_RQ.writeUByte(actualDate.MDay);
                    eE_setDate_RQ.writeUByte(actualDate.Month);
                    eE_setDate_RQ.writeUShort(actualDate.Year);
                    parameters += ")";
                    var communication = a_oORB.CommunicationInterface;
                    var lockWasTaken = false;
                    try
                    {
                        System.Threading.Monitor.Enter(communication, ref lockWasTaken);
                        // The exceptions list passes through both the send and the receive, so
                        // whatever either one records lands in the same trace entry.
                        sendDataRequest(eE_setDate_RQ, exceptions);
                        receiveDataResponse(exceptions);
                    }
                    finally
                    {
                        if (lockWasTaken)
                        {
                            System.Threading.Monitor.Exit(communication);
                        }
                    }
                    // Only a completed exchange marks the call as returned.
                    returnvalue = "Return: void";
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.ProcedureCall, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                }
            }
		}
		/// <summary>
		/// Sends a time as three unsigned bytes in the order Sec, Min, Hour, the reverse of the
		/// usual hh:mm:ss reading order; for 14:05:09 the packet receives 9, then 5, then 14.
		/// </summary>
		public void setTime(sLocaleTime actualTime)
		{
            if (StubTraceLogger == null)
            {
                // Uses identifier 1569456671; the packet is built outside the lock, as in setDate.
                EIOP_DataPacket eE_setTime_RQ = prepareDataRequest(1569456671);
                eE_setTime_RQ.writeUByte(actualTime.Sec);
                eE_setTime_RQ.writeUByte(actualTime.Min);
                eE_setTime_RQ.writeUByte(actualTime.Hour);
                var communication = a_oORB.CommunicationInterface;
                var lockWasTaken = false;
                try
                {
                    // Holding the monitor from send through receive pairs this request with its
                    // own response.
                    System.Threading.Monitor.Enter(communication, ref lockWasTaken);
                    sendDataRequest(eE_setTime_RQ);
                    receiveDataResponse();
                }
                finally
                {
                    if (lockWasTaken)
                    {
                        System.Threading.Monitor.Exit(communication);
                    }
                }
            }
            else
            {
                var stackTrace = new System.Diagnostics.StackTrace();
                var stackFrames = stackTrace.GetFrames();
                var stackTime = DateTime.Now;
                var methodBase = System.Reflection.MethodBase.GetCurrentMethod();
                var parameters = string.Empty;
                var returnvalue = string.Empty;
                var exceptions = new List<Exception>();
                try
                {
                    EIOP_DataPacket eE_setTime_RQ = prepareDataRequest(1569456671);
                    parameters += "(";
                    // The time is logged as one formatted struct rather than field by field.
                    parameters += " " + this.ToLogString("actualTime", actualTime);
                    eE_setTime_RQ.writeUByte(actualTime.Sec);
                    eE_setTime_RQ.writeUByte(actualTime.Min);
                    eE_setTime_RQ.writeUByte(actualTime.Hour);
                    parameters += ")";
                    var communication = a_oORB.CommunicationInterface;
                    var lockWasTaken = false;
                    try
                    {
                        System.Threading.Monitor.Enter(communication, ref lockWasTaken);
                        // Traced exchange, identical to the untraced one apart from the exceptions
                        // list.
                        sendDataRequest(eE_setTime_RQ, exceptions);
                        receiveDataResponse(exceptions);
                    }
                    finally
                    {
                        if (lockWasTaken)
                        {
                            System.Threading.Monitor.Exit(communication);
                        }
                    }
                    returnvalue = "Return: void";
                }
                finally
                {
                    // The finally block guarantees a ProcedureCall entry whether or not the
                    // exchange succeeds.
                    StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.ProcedureCall, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                }
            }
		}
		/// <summary>
		/// Requests a combined date and time under 248104267 with no arguments, then decodes six
		/// fields from the response in the order Sec, Min, Hour, MDay, Month, Year. That is the
		/// same order setCustomizableDateTime writes, so a value read here and written back keeps
		/// each field in its place.
		/// </summary>
		public sLocaleDateTime getCustomizableDateTime()
		{
            if (StubTraceLogger == null)
            {
                EIOP_DataPacket eE_getCustomizableDateTime_RQ = prepareDataRequest(248104267);
                // Declared without an initializer; for this local to be returned, the compiler
                // requires every field of the struct to be assigned, so the reads below must cover
                // each of its fields.
                sLocaleDateTime returnVar;
                var communication = a_oORB.CommunicationInterface;
                var lockWasTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(communication, ref lockWasTaken);
                    sendDataRequest(eE_getCustomizableDateTime_RQ);
                    // The variable is reused to hold the response packet, and all later reads take
                    // from the response, not from the request.
                    eE_getCustomizableDateTime_RQ = receiveDataResponse();
                }
                finally
                {
                    if (lockWasTaken)
                    {
                        System.Threading.Monitor.Exit(communication);
                    }
                }
                // Decoding happens after the lock is released; the response packet is local to
                // this call, so no other caller reads from it.
                returnVar.Sec = eE_getCustomizableDateTime_RQ.readUByte();
                returnVar.Min = eE_getCustomizableDateTime_RQ.readUByte();
                returnVar.Hour = eE_getCustomizableDateTime_RQ.readUByte();
                returnVar.MDay = eE_getCustomizableDateTime_RQ.readUByte();
                returnVar.Month = eE_getCustomizableDateTime_RQ.readUByte();
                // The year is read as a ushort after the five single-byte fields; reordering these
                // reads would shift every field.
                returnVar.Year = eE_getCustomizableDateTime_RQ.readUShort();
                return returnVar;
            }
            else
            {
                var stackTrace = new System.Diagnostics.StackTrace();
                var stackFrames = stackTrace.GetFrames();
                var stackTime = DateTime.Now;
                var methodBase = System.Reflection.MethodBase.GetCurrentMethod();
                var parameters = string.Empty;
                var returnvalue = string.Empty;
                var exceptions = new List<Exception>();
                try
                {
                    EIOP_DataPacket eE_getCustomizableDateTime_RQ = prepareDataRequest(248104267);
                    parameters += "(";
                    parameters += ")";
                    sLocaleDateTime returnVar;
                    var communication = a_oORB.CommunicationInterface;
                    var lockWasTaken = false;
                    try
                    {
                        System.Threading.Monitor.Enter(communication, ref lockWasTaken);
                        sendDataRequest(eE_getCustomizableDateTime_RQ, exceptions);
                        // As in the untraced branch, the response replaces the request in the same
                        // variable.
                        eE_getCustomizableDateTime_RQ = receiveDataResponse(exceptions);
                    }
                    finally
                    {
                        if (lockWasTaken)
                        {
                            System.Threading.Monitor.Exit(communication);
                        }
                    }
                    // Same field order as the untraced decode; both branches must stay in step
                    // with the remote layout.
                    returnVar.Sec = eE_getCustomizableDateTime_RQ.readUByte();
                    returnVar.Min = eE_getCustomizableDateTime_RQ.readUByte();
                    returnVar.Hour = eE_getCustomizableDateTime_RQ.readUByte();
                    returnVar.MDay = eE_getCustomizableDateTime_RQ.readUByte();
                    returnVar.Month = eE_getCustomizableDateTime_RQ.readUByte();
                    returnVar.Year = eE_getCustomizableDateTime_RQ.readUShort();
                    // The result is formatted only after all six fields are read, so a failed read
                    // leaves returnvalue empty in the trace.
                    returnvalue = this.ToLogString("returnVar", returnVar);
                    // The return value is fixed before the finally block adds the trace entry.
                    return returnVar;
                }
                finally
                {
                    StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.ProcedureCall, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                }
            }
		}
		/// <summary>
		/// Sends a combined date and time under -2056897696: Sec, Min and Hour in setTime's order,
		/// followed by MDay, Month and Year in setDate's order, all in one packet.
		/// </summary>
		public void setCustomizableDateTime(sLocaleDateTime value)
		{
            if (StubTraceLogger == null)
            {
                // All six fields are appended before any communication starts; only the exchange
                // is done under the lock.
                EIOP_DataPacket eE_setCustomizableDateTime_RQ = prepareDataRequest(-2056897696);
                eE_setCustomizableDateTime_RQ.writeUByte(value.Sec);
                eE_setCustomizableDateTime_RQ.writeUByte(value.Min);
                eE_setCustomizableDateTime_RQ.writeUByte(value.Hour);
                eE_setCustomizableDateTime_RQ.writeUByte(value.MDay);
                eE_setCustomizableDateTime_RQ.writeUByte(value.Month);
                // The year comes last and is the only two-byte field, matching the read order in
                // getCustomizableDateTime.
                eE_setCustomizableDateTime_RQ.writeUShort(value.Year);
                var communication = a_oORB.CommunicationInterface;
                var lockWasTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(communication, ref lockWasTaken);
                    sendDataRequest(eE_setCustomizableDateTime_RQ);
                    // The response carries no data that is used here, but waiting for it keeps the
                    // call synchronous and keeps the shared interface paired request-to-response.
                    receiveDataResponse();
                }
                finally
                {
                    if (lockWasTaken)
                    {
                        System.Threading.Monitor.Exit(communication);
                    }
                }
            }
            else
            {
                var stackTrace = new System.Diagnostics.StackTrace();
                var stackFrames = stackTrace.GetFrames();
                var stackTime = DateTime.Now;
                var methodBase = System.Reflection.MethodBase.GetCurrentMethod();
                var parameters = string.Empty;
                var returnvalue = string.Empty;
                var exceptions = new List<Exception>();
                try
                {
                    EIOP_DataPacket eE_setCustomizableDateTime_RQ = prepareDataRequest(-2056897696);
                    parameters += "(";
                    // The whole value is logged as one formatted struct before its fields are
                    // written.
                    parameters += " " + this.ToLogString("value", value);
                    eE_setCustomizableDateTime_RQ.writeUByte(value.Sec);
                    eE_setCustomizableDateTime_RQ.writeUByte(value.Min);
                    eE_setCustomizableDateTime_RQ.writeUByte(value.Hour);
                    eE_setCustomizableDateTime_RQ.writeUByte(value.MDay);
                    eE_setCustomizableDateTime_RQ.writeUByte(value.Month);
                    eE_setCustomizableDateTime_RQ.writeUShort(value.Year);
                    parameters += ")";
                    var communication = a_oORB.CommunicationInterface;
                    var lockWasTaken = false;
                    try
                    {
                        System.Threading.Monitor.Enter(communication, ref lockWasTaken);
                        // The exceptions list collects anything the send reports, alongside the
                        // receive below, for the trace entry.
                        sendDataRequest(eE_setCustomizableDateTime_RQ, exceptions);
                        receiveDataResponse(exceptions);
                    }
                    finally
                    {
                        if (lockWasTaken)
                        {
                            System.Threading.Monitor.Exit(communication);
                        }
                    }
                    // Marked as returned only after the remote side has answered.
                    returnvalue = "Return: void";
                }
                finally
                {
                    // Logged in finally, so even a failed set leaves a ProcedureCall entry with
                    // the formatted argument.
                    StubTraceLogger.Add(new StubTraceItem(stackTime, StubAccessType.ProcedureCall, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, parameters, returnvalue, stackFrames, exceptions));
                }
            }
		}
	}
}
