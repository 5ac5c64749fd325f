/// <summary>
/// Declares a the types of the Remote Services Interface AccessControlManager, used to proxy all access to the 
/// remote service interface and to define the funtion codes for all methods and properties.
/// 
/// This file is generated as StdInterface.AccessControlManager.cs from the AccessControlManager.xml.
/// It implements all method and propterty stubs as they are identified via the XML file.
/// </summary>
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.AccessControlManager
{
	// Stub declaration for the AccessControlManager interface
	public sealed class AccessControlManagerTraceableStub : Selrelix.SOLLALIO.EmbeddedORB.TraceableRemoteStub
	{
		/// <summary>
		/// Hands the ORB client, remote ORB address, remote object id and object identifier to the
		/// base stub, along with a fixed numeric argument. Every accessor below builds its trace
		/// items from the inherited a_uiRemoteORBAddress and ObjectIdentifier.
		/// </summary>
		public AccessControlManagerTraceableStub(Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient orbClient, uint remoteORBAddress, byte remoteObjectId, string objectIdentifier) : base(orbClient, remoteORBAddress, remoteObjectId, 532851941, objectIdentifier) { }

		#region Remote propterty declarations for AccessControlManager
		// Property SimLockingStates (UShort)
		public ushort SimLockingStates
		{
			// The getter has two paths. With no trace logger it makes one untraced remote read and
			// returns. Otherwise it makes the same read with an exception list and adds a
			// StubTraceItem in a finally block, so an entry is recorded whether the read returns
			// or throws.
			get 
			{
				// A null StubTraceLogger selects the short path, which skips the stack walk, the
				// reflection lookup and the string formatting below. Any exception from
				// getUShortValue is then not recorded by this stub.
				if (this.StubTraceLogger == null)
					return getUShortValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_SimLockingStates);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				// The stack frames captured just above and this timestamp are both taken before
				// the remote call. The trace therefore shows the calling path and the local time
				// at which the access started, not when it finished.
				DateTime timeStamp = DateTime.Now;
				// The property is found by its name string. If the property is renamed without
				// changing this string, GetProperty returns null and the trace item carries a null
				// member.
				MemberInfo property = this.GetType().GetProperty("SimLockingStates");
				// The same list object is handed to getUShortValue and then to the StubTraceItem,
				// so anything the helper adds to it during the read ends up in the trace entry.
				List<Exception> loggedExceptions = new List<Exception>();

				// A property read takes no arguments, so the input text in its trace entry stays
				// empty.
				string methodInput = string.Empty;
				// Assigned only after getUShortValue returns. If the read throws, the trace entry
				// keeps this empty output.
				string methodOutput = string.Empty;

				// This is try/finally with no catch: an exception is not handled here. It
				// propagates to the caller after the finally block has recorded the access.
				try
				{
					// Uses the same get function code as the untraced path, plus the exception
					// list as the extra argument.
					UInt16 returnObject = getUShortValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_SimLockingStates, loggedExceptions);
					// The value is formatted with the GET tag before returning, so the finally
					// block sees the filled output when it builds the trace item.
					methodOutput = this.ToLogString("GET", returnObject);
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
			// The setter mirrors the getter. It does an untraced write when no logger is set;
			// otherwise it does a traced write whose item is marked PropertySet and added in
			// finally.
			set 
			{ 
				if (this.StubTraceLogger == null)
				{
					// Writes use the set function code, which is a different enum member and value
					// from the get code of the same property.
					setUShortValue(value, (int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_set_SimLockingStates);
					// Returning here keeps the traced path below from sending a second write.
					return;
				}

				// Write of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("SimLockingStates");

				// For a write, the value goes into the input text under the SET tag. It is
				// formatted before the remote call, so it is logged even when the write fails.
				string methodInput = this.ToLogString("SET", value);
				// A setter produces no result, so the output stays empty on success as well as on
				// failure.
				string methodOutput = string.Empty;

				List<Exception> loggedExceptions = new List<Exception>();

				try
				{
					// The exception list is passed in, as in the getter, so the write's errors
					// share the trace entry.
					setUShortValue(value, (int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_set_SimLockingStates, loggedExceptions);
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertySet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}

		// Property LockStateSimOn (Bool)
		public bool LockStateSimOn
		{
			// Follows the same two-path pattern as SimLockingStates, with getBoolValue and the
			// LockStateSimOn get code.
			get 
			{
				if (this.StubTraceLogger == null)
					return getBoolValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_LockStateSimOn);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				// This name string must match the declaring property, LockStateSimOn, for the
				// reflection lookup to succeed.
				MemberInfo property = this.GetType().GetProperty("LockStateSimOn");
				List<Exception> loggedExceptions = new List<Exception>();

				string methodInput = string.Empty;
				string methodOutput = string.Empty;

				try
				{
					Boolean returnObject = getBoolValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_LockStateSimOn, loggedExceptions);
					// The bool that was read is logged as is under the GET tag.
					methodOutput = this.ToLogString("GET", returnObject);
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
			// Traced and untraced writes both use the LockStateSimOn set code, through
			// setBoolValue.
			set 
			{ 
				if (this.StubTraceLogger == null)
				{
					setBoolValue(value, (int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_set_LockStateSimOn);
					return;
				}

				// Write of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("LockStateSimOn");

				// The bool being written is recorded before the remote call.
				string methodInput = this.ToLogString("SET", value);
				string methodOutput = string.Empty;

				List<Exception> loggedExceptions = new List<Exception>();

				try
				{
					// setBoolValue receives the exception list so its failures are attached to
					// this PropertySet entry.
					setBoolValue(value, (int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_set_LockStateSimOn, loggedExceptions);
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertySet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}

		// Property AccessCode (UInt)
		public uint AccessCode
		{
			// Follows the same pattern with getUIntValue, except that the value never appears in
			// the trace in either direction.
			get 
			{
				if (this.StubTraceLogger == null)
					return getUIntValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_AccessCode);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				// The lookup string is AccessCode; it must stay in step with the property name.
				MemberInfo property = this.GetType().GetProperty("AccessCode");
				List<Exception> loggedExceptions = new List<Exception>();

				string methodInput = string.Empty;
				string methodOutput = string.Empty;

				try
				{
					UInt32 returnObject = getUIntValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_AccessCode, loggedExceptions);
					// The literal "***" is logged in place of the value that was read. The trace
					// therefore records that the access code was read, while the caller still
					// receives the real value.
					methodOutput = this.ToLogString("GET", "***");
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
			// The untraced write sends the value with setUIntValue and the AccessCode set code.
			set 
			{ 
				if (this.StubTraceLogger == null)
				{
					setUIntValue(value, (int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_set_AccessCode);
					return;
				}

				// Write of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("AccessCode");

				// The masking applies to writes too: the input text holds "***", while
				// setUIntValue below still sends the real value.
				string methodInput = this.ToLogString("SET", "***");
				string methodOutput = string.Empty;

				List<Exception> loggedExceptions = new List<Exception>();

				try
				{
					setUIntValue(value, (int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_set_AccessCode, loggedExceptions);
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertySet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}

		// Property NewAccessCode (UInt)
		public uint NewAccessCode
		{
			// Same masked uint pattern as AccessCode, with the NewAccessCode function codes.
			get 
			{
				if (this.StubTraceLogger == null)
					return getUIntValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_NewAccessCode);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("NewAccessCode");
				List<Exception> loggedExceptions = new List<Exception>();

				string methodInput = string.Empty;
				string methodOutput = string.Empty;

				try
				{
					UInt32 returnObject = getUIntValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_NewAccessCode, loggedExceptions);
					// The value read is masked as "***" in the trace output.
					methodOutput = this.ToLogString("GET", "***");
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
			set 
			{ 
				if (this.StubTraceLogger == null)
				{
					// Uses the NewAccessCode set code, which differs from its get code.
					setUIntValue(value, (int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_set_NewAccessCode);
					return;
				}

				// Write of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("NewAccessCode");

				// The value being written is masked as "***" in the input text.
				string methodInput = this.ToLogString("SET", "***");
				string methodOutput = string.Empty;

				List<Exception> loggedExceptions = new List<Exception>();

				try
				{
					setUIntValue(value, (int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_set_NewAccessCode, loggedExceptions);
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertySet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}

		// Property ConfirmedNewAccessCode (UInt)
		public uint ConfirmedNewAccessCode
		{
			// Same masked uint pattern, with the ConfirmedNewAccessCode function codes.
			get 
			{
				if (this.StubTraceLogger == null)
					return getUIntValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_ConfirmedNewAccessCode);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("ConfirmedNewAccessCode");
				List<Exception> loggedExceptions = new List<Exception>();

				string methodInput = string.Empty;
				string methodOutput = string.Empty;

				try
				{
					UInt32 returnObject = getUIntValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_ConfirmedNewAccessCode, loggedExceptions);
					// The ConfirmedNewAccessCode value read is logged only as "***".
					methodOutput = this.ToLogString("GET", "***");
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
			set 
			{ 
				if (this.StubTraceLogger == null)
				{
					// Sends the untraced write with the ConfirmedNewAccessCode set code.
					setUIntValue(value, (int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_set_ConfirmedNewAccessCode);
					return;
				}

				// Write of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("ConfirmedNewAccessCode");

				// The value being written is masked in the trace, as for the other two code
				// properties.
				string methodInput = this.ToLogString("SET", "***");
				string methodOutput = string.Empty;

				List<Exception> loggedExceptions = new List<Exception>();

				try
				{
					setUIntValue(value, (int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_set_ConfirmedNewAccessCode, loggedExceptions);
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertySet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}

		// Property LockingStates (UShort)
		public ushort LockingStates
		{
			// Read-only: there is no setter and no set code for LockingStates in the enum, so only
			// PropertyGet entries are ever logged for it.
			get 
			{
				if (this.StubTraceLogger == null)
					return getUShortValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_LockingStates);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("LockingStates");
				List<Exception> loggedExceptions = new List<Exception>();

				string methodInput = string.Empty;
				string methodOutput = string.Empty;

				try
				{
					UInt16 returnObject = getUShortValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_LockingStates, loggedExceptions);
					// The ushort that was read is logged unmasked under the GET tag.
					methodOutput = this.ToLogString("GET", returnObject);
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}

		// Property ParameterChanged (Bool)
		public bool ParameterChanged
		{
			// Read-only bool, using getBoolValue and the ParameterChanged get code.
			get 
			{
				if (this.StubTraceLogger == null)
					return getBoolValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_ParameterChanged);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("ParameterChanged");
				List<Exception> loggedExceptions = new List<Exception>();

				string methodInput = string.Empty;
				string methodOutput = string.Empty;

				try
				{
					Boolean returnObject = getBoolValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_ParameterChanged, loggedExceptions);
					// The output is filled only when the read returns; a throwing read leaves it
					// empty in the trace.
					methodOutput = this.ToLogString("GET", returnObject);
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}

		// Property MaintenanceCodeAssigned (Bool)
		public bool MaintenanceCodeAssigned
		{
			// Read-only bool, using the MaintenanceCodeAssigned get code.
			get 
			{
				if (this.StubTraceLogger == null)
					return getBoolValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_MaintenanceCodeAssigned);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				// The name string must match this property for the reflection lookup.
				MemberInfo property = this.GetType().GetProperty("MaintenanceCodeAssigned");
				List<Exception> loggedExceptions = new List<Exception>();

				string methodInput = string.Empty;
				string methodOutput = string.Empty;

				try
				{
					Boolean returnObject = getBoolValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_MaintenanceCodeAssigned, loggedExceptions);
					methodOutput = this.ToLogString("GET", returnObject);
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}

		// Property VisibilitySelection (Byte)
		public byte VisibilitySelection
		{
			// Read-only byte, read through getUByteValue with the VisibilitySelection get code.
			get 
			{
				if (this.StubTraceLogger == null)
					return getUByteValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_VisibilitySelection);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("VisibilitySelection");
				List<Exception> loggedExceptions = new List<Exception>();

				string methodInput = string.Empty;
				string methodOutput = string.Empty;

				try
				{
					Byte returnObject = getUByteValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_VisibilitySelection, loggedExceptions);
					// The byte that was read is logged unmasked.
					methodOutput = this.ToLogString("GET", returnObject);
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}

		// Property AccessLevelSelection (Byte)
		public byte AccessLevelSelection
		{
			// Read-only byte, using getUByteValue and the AccessLevelSelection get code.
			get 
			{
				if (this.StubTraceLogger == null)
					return getUByteValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_AccessLevelSelection);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				// The lookup string is AccessLevelSelection.
				MemberInfo property = this.GetType().GetProperty("AccessLevelSelection");
				List<Exception> loggedExceptions = new List<Exception>();

				string methodInput = string.Empty;
				string methodOutput = string.Empty;

				try
				{
					Byte returnObject = getUByteValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_AccessLevelSelection, loggedExceptions);
					methodOutput = this.ToLogString("GET", returnObject);
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}

		// Property WriteProtected (Bool)
		public bool WriteProtected
		{
			// Read-only bool, using the WriteProtected get code.
			get 
			{
				if (this.StubTraceLogger == null)
					return getBoolValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_WriteProtected);

				// Read of a property with logging
				StackFrame[] stackFrame = new StackTrace().GetFrames();
				DateTime timeStamp = DateTime.Now;
				MemberInfo property = this.GetType().GetProperty("WriteProtected");
				List<Exception> loggedExceptions = new List<Exception>();

				string methodInput = string.Empty;
				string methodOutput = string.Empty;

				try
				{
					// Traced read; any exceptions the helper adds to the list are recorded by the
					// finally block.
					Boolean returnObject = getBoolValue((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_get_WriteProtected, loggedExceptions);
					methodOutput = this.ToLogString("GET", returnObject);
					return returnObject;
				}
				finally
				{
					// Log data to the stub trace logger
					this.StubTraceLogger.Add(new StubTraceItem(
						timeStamp,
						StubAccessType.PropertyGet,
						a_uiRemoteORBAddress,
						this.ObjectIdentifier,
						this.GetType(),
						property,
						methodInput,
						methodOutput,
						stackFrame,
						loggedExceptions
					));
				}
			}
		}
		#endregion

		#region Remote method declarations for AccessControlManager
		// Method lockDevice
		public void lockDevice(byte lockCode, uint accessCode)
		{
			// The untraced path builds a request packet for the lockDevice function code, writes
			// the arguments, then sends it and waits for the response while holding the
			// communication lock. The method has no return value, so the response is discarded.
			if (this.StubTraceLogger == null)
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_lockDevice);
				// Arguments are written in declaration order: lockCode as one unsigned byte, then
				// accessCode as a uint. Reordering these writes changes the layout of the packet
				// sent.
				request.writeUByte(lockCode);
				request.writeUInt(accessCode);
				// The lock is held across both send and receive. This keeps any other caller that
				// locks the same CommunicationInterface object from sending between this request
				// and its response.
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request);
					/* Void return value */
					this.receiveDataResponse();
				}
				#endregion
				// Returning here keeps the traced path from sending the request a second time.
				return;
			}

			// Remote method call with logging
			StackFrame[] stackFrame = new StackTrace().GetFrames();
			// The stack and timestamp are captured before any packet is built, so the trace covers
			// the whole call.
			DateTime timeStamp = DateTime.Now;
			// GetCurrentMethod yields the MethodBase of lockDevice itself, so methods, unlike the
			// property accessors, need no name string.
			MethodBase method = MethodInfo.GetCurrentMethod();

			string methodInput = string.Empty;
			string methodOutput = string.Empty;

			List<Exception> loggedExceptions = new List<Exception>();

			try
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_lockDevice);
				// The input text is built as "(", then a space and a ToLogString entry per
				// argument, then ")". Here that is "(" + " " + ToLogString("lockCode", lockCode) +
				// " " + ToLogString("accessCode", "***") + ")".
				methodInput += "(";
					methodInput += " " + this.ToLogString("lockCode", lockCode);
					request.writeUByte(lockCode);
					// The access code is logged as "***", while the next line still writes its
					// real value into the packet.
					methodInput += " " + this.ToLogString("accessCode", "***");
					request.writeUInt(accessCode);
				methodInput += ")";
				lock (this.a_oORB.CommunicationInterface)
				{
					// The exception list is passed to both send and receive, so errors from either
					// step land in this method's trace entry.
					this.sendDataRequest(request, loggedExceptions);
					/* Void return value */
					this.receiveDataResponse(loggedExceptions);
				}
				#endregion
				// Reached only when the response arrives without throwing; otherwise the trace
				// item keeps an empty output.
				methodOutput = "Return: void";
			}
			finally
			{
				// Log data to the stub trace logger
				this.StubTraceLogger.Add(new StubTraceItem(
					timeStamp,
					StubAccessType.Method,
					a_uiRemoteORBAddress,
					this.ObjectIdentifier,
					this.GetType(),
					method,
					methodInput,
					methodOutput,
					stackFrame,
					loggedExceptions
				));
			}
		}
		// Method unlockDevice
		public void unlockDevice(byte unlockCode, uint accessCode)
		{
			// Same shape as lockDevice: unlockCode as a byte, then accessCode as a uint, sent with
			// the unlockDevice function code.
			if (this.StubTraceLogger == null)
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_unlockDevice);
				request.writeUByte(unlockCode);
				request.writeUInt(accessCode);
				// Send and receive stay paired under the shared communication lock.
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request);
					/* Void return value */
					this.receiveDataResponse();
				}
				#endregion
				return;
			}

			// Remote method call with logging
			StackFrame[] stackFrame = new StackTrace().GetFrames();
			DateTime timeStamp = DateTime.Now;
			MethodBase method = MethodInfo.GetCurrentMethod();

			string methodInput = string.Empty;
			string methodOutput = string.Empty;

			List<Exception> loggedExceptions = new List<Exception>();

			try
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_unlockDevice);
				methodInput += "(";
					methodInput += " " + this.ToLogString("unlockCode", unlockCode);
					request.writeUByte(unlockCode);
					// The access code is masked in the trace, but the real value is written to the
					// request.
					methodInput += " " + this.ToLogString("accessCode", "***");
					request.writeUInt(accessCode);
				methodInput += ")";
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request, loggedExceptions);
					/* Void return value */
					this.receiveDataResponse(loggedExceptions);
				}
				#endregion
				// Set only after a response was received without an exception.
				methodOutput = "Return: void";
			}
			finally
			{
				// Log data to the stub trace logger
				this.StubTraceLogger.Add(new StubTraceItem(
					timeStamp,
					StubAccessType.Method,
					a_uiRemoteORBAddress,
					this.ObjectIdentifier,
					this.GetType(),
					method,
					methodInput,
					methodOutput,
					stackFrame,
					loggedExceptions
				));
			}
		}
		// Method releaseExclusiveAccess
		public void releaseExclusiveAccess()
		{
			// Takes no arguments, so the packet holds only what prepareDataRequest puts in it for
			// the releaseExclusiveAccess code.
			if (this.StubTraceLogger == null)
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_releaseExclusiveAccess);
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request);
					/* Void return value */
					this.receiveDataResponse();
				}
				#endregion
				return;
			}

			// Remote method call with logging
			StackFrame[] stackFrame = new StackTrace().GetFrames();
			DateTime timeStamp = DateTime.Now;
			MethodBase method = MethodInfo.GetCurrentMethod();

			string methodInput = string.Empty;
			string methodOutput = string.Empty;

			List<Exception> loggedExceptions = new List<Exception>();

			try
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_releaseExclusiveAccess);
				// A call with no arguments logs its input as "()".
				methodInput += "(";
				methodInput += ")";
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request, loggedExceptions);
					/* Void return value */
					this.receiveDataResponse(loggedExceptions);
				}
				#endregion
				// The output is filled only after a successful receive.
				methodOutput = "Return: void";
			}
			finally
			{
				// Log data to the stub trace logger
				this.StubTraceLogger.Add(new StubTraceItem(
					timeStamp,
					StubAccessType.Method,
					a_uiRemoteORBAddress,
					this.ObjectIdentifier,
					this.GetType(),
					method,
					methodInput,
					methodOutput,
					stackFrame,
					loggedExceptions
				));
			}
		}
		// Method activateNewAccessCode
		public bool activateNewAccessCode()
		{
			// Unlike the void methods, this reads a bool from the response packet and returns it.
			if (this.StubTraceLogger == null)
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_activateNewAccessCode);
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request);
					// The request variable is reused to hold the packet returned by
					// receiveDataResponse.
					request = this.receiveDataResponse();
				}

				// The bool is read after the lock has been released, from the response packet held
				// in the local variable.
				return request.readBool();
				#endregion
			}

			// Remote method call with logging
			StackFrame[] stackFrame = new StackTrace().GetFrames();
			DateTime timeStamp = DateTime.Now;
			MethodBase method = MethodInfo.GetCurrentMethod();

			string methodInput = string.Empty;
			string methodOutput = string.Empty;

			List<Exception> loggedExceptions = new List<Exception>();

			try
			{
				#region request
				// The traced path sends the same request, with the exception list threaded
				// through.
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_activateNewAccessCode);
				methodInput += "(";
				methodInput += ")";
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request, loggedExceptions);
					// Again, the response replaces the request in the same variable.
					request = this.receiveDataResponse(loggedExceptions);
				}

				Boolean returnObject = request.readBool();
				// The result is logged under the name "returnVar" before it is returned, so the
				// finally block records it.
				methodOutput = this.ToLogString("returnVar", returnObject);
				return returnObject;
				#endregion
			}
			finally
			{
				// Log data to the stub trace logger
				this.StubTraceLogger.Add(new StubTraceItem(
					timeStamp,
					StubAccessType.Method,
					a_uiRemoteORBAddress,
					this.ObjectIdentifier,
					this.GetType(),
					method,
					methodInput,
					methodOutput,
					stackFrame,
					loggedExceptions
				));
			}
		}
		// Method resetAccessCodeToDefault
		public void resetAccessCodeToDefault()
		{
			// A void call with no arguments, sent with the resetAccessCodeToDefault code; the
			// response is awaited and discarded.
			if (this.StubTraceLogger == null)
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_resetAccessCodeToDefault);
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request);
					/* Void return value */
					this.receiveDataResponse();
				}
				#endregion
				return;
			}

			// Remote method call with logging
			StackFrame[] stackFrame = new StackTrace().GetFrames();
			DateTime timeStamp = DateTime.Now;
			// The method is taken from the running frame for the trace item.
			MethodBase method = MethodInfo.GetCurrentMethod();

			string methodInput = string.Empty;
			string methodOutput = string.Empty;

			List<Exception> loggedExceptions = new List<Exception>();

			try
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_resetAccessCodeToDefault);
				methodInput += "(";
				methodInput += ")";
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request, loggedExceptions);
					/* Void return value */
					this.receiveDataResponse(loggedExceptions);
				}
				#endregion
				// An empty output in this method's trace marks a call that threw before a response
				// was read.
				methodOutput = "Return: void";
			}
			finally
			{
				// Log data to the stub trace logger
				this.StubTraceLogger.Add(new StubTraceItem(
					timeStamp,
					StubAccessType.Method,
					a_uiRemoteORBAddress,
					this.ObjectIdentifier,
					this.GetType(),
					method,
					methodInput,
					methodOutput,
					stackFrame,
					loggedExceptions
				));
			}
		}
		// Method checkTransactionAccess
		public bool checkTransactionAccess(byte interfaceIndex, ushort accessControl, bool writeAccess)
		{
			// Writes interfaceIndex as a byte, accessControl as a ushort and writeAccess as a
			// bool, in that order. It then returns the bool read from the response.
			if (this.StubTraceLogger == null)
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_checkTransactionAccess);
				request.writeUByte(interfaceIndex);
				request.writeUShort(accessControl);
				request.writeBool(writeAccess);
				// The send and receive of one check are kept together under the lock, as in the
				// other methods.
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request);
					request = this.receiveDataResponse();
				}

				// The result is read from the response packet, not from the request that was sent.
				return request.readBool();
				#endregion
			}

			// Remote method call with logging
			StackFrame[] stackFrame = new StackTrace().GetFrames();
			DateTime timeStamp = DateTime.Now;
			MethodBase method = MethodInfo.GetCurrentMethod();

			string methodInput = string.Empty;
			string methodOutput = string.Empty;

			List<Exception> loggedExceptions = new List<Exception>();

			try
			{
				#region request
				EIOP_DataPacket request = this.prepareDataRequest((int)eAccessControlManagerFunctionCodes.eAccessControlManagerFC_checkTransactionAccess);
				methodInput += "(";
					// None of the three arguments is masked; each is logged with its own value.
					methodInput += " " + this.ToLogString("interfaceIndex", interfaceIndex);
					request.writeUByte(interfaceIndex);
					methodInput += " " + this.ToLogString("accessControl", accessControl);
					request.writeUShort(accessControl);
					methodInput += " " + this.ToLogString("writeAccess", writeAccess);
					request.writeBool(writeAccess);
				methodInput += ")";
				lock (this.a_oORB.CommunicationInterface)
				{
					this.sendDataRequest(request, loggedExceptions);
					request = this.receiveDataResponse(loggedExceptions);
				}

				// The returned bool is read outside the lock, then logged as returnVar.
				Boolean returnObject = request.readBool();
				methodOutput = this.ToLogString("returnVar", returnObject);
				return returnObject;
				#endregion
			}
			finally
			{
				// Log data to the stub trace logger
				this.StubTraceLogger.Add(new StubTraceItem(
					timeStamp,
					StubAccessType.Method,
					a_uiRemoteORBAddress,
					this.ObjectIdentifier,
					this.GetType(),
					method,
					methodInput,
					methodOutput,
					stackFrame,
					loggedExceptions
				));
			}
		}
		#endregion
	}

	// Function codes as defined for the AccessControlManager interface
	internal enum eAccessControlManagerFunctionCodes
	{
		/// <summary>
		/// Each member's int value is the function code passed to prepareDataRequest or to the
		/// get/set helpers. The get and set of one property use separate members, and properties
		/// with only a getter have no set member.
		/// </summary>
		eAccessControlManagerFC_get_LockingStates				= 1195923585,
		eAccessControlManagerFC_get_SimLockingStates			= -1038158773,
		eAccessControlManagerFC_set_SimLockingStates			= -1020268673,
		eAccessControlManagerFC_get_ParameterChanged			= -1782469389,
		eAccessControlManagerFC_get_LockStateSimOn				= 1898051257,
		eAccessControlManagerFC_set_LockStateSimOn				= 1919337493,
		eAccessControlManagerFC_get_MaintenanceCodeAssigned		= -868373920,
		eAccessControlManagerFC_get_VisibilitySelection			= 1225718331,
		eAccessControlManagerFC_get_AccessLevelSelection		= -995857000,
		eAccessControlManagerFC_get_WriteProtected				= 65751181,
		eAccessControlManagerFC_get_AccessCode					= 632994689,
		eAccessControlManagerFC_set_AccessCode					= 633441917,
		eAccessControlManagerFC_get_NewAccessCode				= -1718435415,
		eAccessControlManagerFC_set_NewAccessCode				= -1703930851,
		eAccessControlManagerFC_get_ConfirmedNewAccessCode		= -10140656,
		eAccessControlManagerFC_set_ConfirmedNewAccessCode		= -752212980,
		eAccessControlManagerFC_lockDevice						= 1166943341,
		eAccessControlManagerFC_unlockDevice					= 1524584771,
		eAccessControlManagerFC_releaseExclusiveAccess			= 766442314,
		eAccessControlManagerFC_activateNewAccessCode			= 1234177098,
		eAccessControlManagerFC_resetAccessCodeToDefault		= 1442845970,
		eAccessControlManagerFC_checkTransactionAccess			= -676476382,
	}
}
