/*
 * Wraps the same remote device members as the plain stub, with optional tracing. Each accessor and
 * reset first checks StubTraceLogger and, when it is null, makes the untraced base call and
 * returns. Otherwise it captures the stack frames, a start time and the reflected member, builds
 * args and result strings with ToLogString, and calls the base helper overload that takes an
 * exceptions list. A finally block then adds one StubTraceItem holding all of these, so a record
 * is written whether the remote call returns or throws. Property, method and interface identifiers
 * match those in DeviceStub.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Selrelix.SOLLALIO.EmbeddedORB;

namespace SOLLALIO.StdInterface.Device
{

	// *** Traceable Stub for interface 'Raldalor.Scale.DeviceInterface' ***
	public sealed class DeviceTraceableStub : Selrelix.SOLLALIO.EmbeddedORB.TraceableRemoteStub
	{
		/// <summary>
		/// objectIdentifier goes to the base along with the same interface identifier as
		/// DeviceStub, and each trace item reads it back through ObjectIdentifier.
		/// </summary>
		public DeviceTraceableStub(
			Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient orbClient,
			uint remoteORBAddress,
			byte remoteObjectId,string objectIdentifier)
			: base(orbClient, remoteORBAddress, remoteObjectId, 0xD29AA8CF, objectIdentifier)
		{ }


		// *** getter and setter method definitions for non-standard methods  ***

		public string SerialNr
		{
			get
			{
				// With no logger the getter skips stack capture and reflection and calls the plain
				// helper, so an untraced read does the same work as in DeviceStub.
				if (StubTraceLogger == null)
					return (string)(getString16Value(-1968229322));

				// Frames and start time are taken before the remote call, so the item records the
				// call chain and the moment the access began, not when it finished.
				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				// GetProperty looks the member up by name, so renaming the property without
				// changing this string leaves ownerInfo null in the trace.
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("SerialNr");
				// The list is handed to the helper overload and then to the trace item, so
				// whatever the helper adds to it is logged with this access.
				List<System.Exception> exceptions = new List<System.Exception>();

				// A getter has no inputs, so args stays empty. result is set only after the helper
				// returns, so if the helper throws, the item is logged with an empty result.
				string args = string.Empty;
				string result = string.Empty;
				try
				{
					string received = (string)(getString16Value(-1968229322, exceptions));
					result = ToLogString("GET", received);
					return received;
				}
				finally
				{
					// Runs on both return and throw, so each traced read adds exactly one Get
					// item.
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
			set
			{
				if (StubTraceLogger == null)
				{ 
                    setString16Value(value, -1968210838); 
                    return; 
                }

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("SerialNr");
				// For a setter the value goes into args before the send, and result stays empty
				// because nothing comes back.
				string args = ToLogString("SET", value);
				string result = string.Empty;
				List<System.Exception> exceptions = new List<System.Exception>();
				try
				{ 
                    setString16Value(value, -1968210838, exceptions); 
                }
				finally
				{
					// Logged as Set even when setString16Value throws, since this runs in finally.
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
		}


		/// <summary>
		/// Same pattern as SerialNr, with its own get and set identifiers.
		/// </summary>
		public string IdentNr
		{
			get
			{
				if (StubTraceLogger == null)
					return (string)(getString16Value(1020159200));

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("IdentNr");
				List<System.Exception> exceptions = new List<System.Exception>();

				string args = string.Empty;
				string result = string.Empty;
				try
				{
					string received = (string)(getString16Value(1020159200, exceptions));
					result = ToLogString("GET", received);
					return received;
				}
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
			set
			{
				if (StubTraceLogger == null)
				{ 
                    setString16Value(value, 1020176204); 
                    return; 
                }

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("IdentNr");
				string args = ToLogString("SET", value);
				string result = string.Empty;
				List<System.Exception> exceptions = new List<System.Exception>();
				try
				{ 
                    setString16Value(value, 1020176204, exceptions); 
                }
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
		}


		/// <summary>
		/// Read-only here, so only a Get path and Get trace items exist.
		/// </summary>
		public string ProductName
		{
			get
			{
				if (StubTraceLogger == null)
					return (string)(getString16Value(1101080657));

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("ProductName");

				string args = string.Empty;
				string result = string.Empty;
				List<System.Exception> exceptions = new List<System.Exception>();
				try
				{
					string received = (string)(getString16Value(1101080657, exceptions));
					result = ToLogString("GET", received);
					return received;
				}
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
		}


		/// <summary>
		/// Uses the getString8Value and setString8Value helpers, where the other string properties
		/// use the 16 variants; swapping them changes which base helper handles the value.
		/// </summary>
		public string ServiceTag
		{
			get
			{
				if (StubTraceLogger == null)
					return (string)(getString8Value(-750798625));

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("ServiceTag");
				List<System.Exception> exceptions = new List<System.Exception>();

				string args = string.Empty;
				string result = string.Empty;
				try
				{
					string received = (string)(getString8Value(-750798625, exceptions));
					result = ToLogString("GET", received);
					return received;
				}
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
			set
			{
				if (StubTraceLogger == null)
				{ 
                    setString8Value(value, -750319533); 
                    return; 
                }

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("ServiceTag");
				string args = ToLogString("SET", value);
				string result = string.Empty;
				List<System.Exception> exceptions = new List<System.Exception>();
				try
				{ 
                    setString8Value(value, -750319533, exceptions); 
                }
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
		}


		/// <summary>
		/// Same traced pattern with uint values; the setter logs the value before sending, so a
		/// failed set still records what it tried to write.
		/// </summary>
		public uint Time
		{
			get
			{
				if (StubTraceLogger == null)
					return (uint)(getUIntValue(-675044170));

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("Time");
				List<System.Exception> exceptions = new List<System.Exception>();

				string args = string.Empty;
				string result = string.Empty;
				try
				{
					uint received = (uint)(getUIntValue(-675044170, exceptions));
					result = ToLogString("GET", received);
					return received;
				}
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
			set
			{
				if (StubTraceLogger == null)
				{ 
                    setUIntValue(value, -675043598); 
                    return; 
                }

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("Time");
				string args = ToLogString("SET", value);
				string result = string.Empty;
				List<System.Exception> exceptions = new List<System.Exception>();
				try
				{ 
                    setUIntValue(value, -675043598, exceptions); 
                }
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Set, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
		}


		/// <summary>
		/// Read-only uint, traced the same way as the other getters.
		/// </summary>
		public uint UniqueId
		{
			get
			{
				if (StubTraceLogger == null)
					return (uint)(getUIntValue(-1400155672));

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("UniqueId");

				string args = string.Empty;
				string result = string.Empty;
				List<System.Exception> exceptions = new List<System.Exception>();
				try
				{
					uint received = (uint)(getUIntValue(-1400155672, exceptions));
					result = ToLogString("GET", received);
					return received;
				}
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
		}


		/// <summary>
		/// The result of getUByteValue is cast to byte before it is logged and returned.
		/// </summary>
		public byte DeviceState
		{
			get
			{
				if (StubTraceLogger == null)
					return (byte)(getUByteValue(1322702021));

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("DeviceState");

				string args = string.Empty;
				string result = string.Empty;
				List<System.Exception> exceptions = new List<System.Exception>();
				try
				{
					byte received = (byte)(getUByteValue(1322702021, exceptions));
					result = ToLogString("GET", received);
					return received;
				}
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
		}


		/// <summary>
		/// Same byte read as DeviceState, with its own identifier.
		/// </summary>
		public byte NE107_Status
		{
			get
			{
				if (StubTraceLogger == null)
					return (byte)(getUByteValue(506812185));

				System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
				System.DateTime startTime = DateTime.Now;
				System.Reflection.MemberInfo ownerInfo = GetType().GetProperty("NE107_Status");

				string args = string.Empty;
				string result = string.Empty;
				List<System.Exception> exceptions = new List<System.Exception>();
				try
				{
					byte received = (byte)(getUByteValue(506812185, exceptions));
					result = ToLogString("GET", received);
					return received;
				}
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), ownerInfo, args, result, stackFrames, exceptions));
				}
			}
		}


		public void reset(int code)
		{
			// The untraced path matches DeviceStub.reset: prepare the packet, write the code, then
			// send and receive under the ORB communication lock.
			if (StubTraceLogger == null)
			{
				Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket request = prepareDataRequest(1636124867);
				request.writeInt(code);
				lock (a_oORB.CommunicationInterface)
				{
					sendDataRequest(request);
					receiveDataResponse();
				}
				return;
			}

			System.Diagnostics.StackFrame[] stackFrames = (new System.Diagnostics.StackTrace()).GetFrames();
			System.DateTime startTime = DateTime.Now;
			// reset is a method, so GetCurrentMethod supplies the member, which is cast to
			// MemberInfo for the trace item; properties use GetProperty by name instead.
			System.Reflection.MethodBase methodBase = System.Reflection.MethodBase.GetCurrentMethod();
			string args = string.Empty;
			string result = string.Empty;
			List<System.Exception> exceptions = new List<System.Exception>();

			try
			{
				Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket request = prepareDataRequest(1636124867);
				// args is built around the packet writes and ends as "(" plus a space,
				// ToLogString("code", code) and ")". If prepareDataRequest throws, args is still
				// empty in the trace; if writeInt throws, the closing ")" is missing.
				args += "(";
				args += " " + ToLogString("code", code);
				request.writeInt(code);
				args += ")";
				// The lock keeps send and receive paired, and the exceptions list goes to both
				// calls so additions from either one reach the trace.
				lock (a_oORB.CommunicationInterface)
				{
					sendDataRequest(request, exceptions);
					receiveDataResponse(exceptions);
				}
				// Set only after the response is read, so a throw in send or receive leaves result
				// empty in the logged item.
				result = "Return: void";
				return;
			}
			finally
			{
				// The return above still runs this block, so every traced reset adds one Call
				// item.
				StubTraceLogger.Add(new StubTraceItem(startTime, Selrelix.SOLLALIO.EmbeddedORB.StubAccessType.Call, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), (System.Reflection.MemberInfo)methodBase, args, result, stackFrames, exceptions));
			}
		}
    }

}
