/*
 * Exposes a fixed set of remote operations as one property and local methods on a stub that sends
 * each request through an EmbeddedORB client and decodes the reply. Every member has two paths,
 * chosen by whether StubTraceLogger is null. The bare path builds a request with
 * prepareDataRequest, writes the arguments, sends and receives under a lock on
 * a_oORB.CommunicationInterface, then reads the result. The traced path does the same exchange
 * while recording the arguments, the result, the caller's stack, the start time and an exception
 * list, and adds one StubTraceItem per call in a finally block. Both paths of a member use the
 * same numeric constant and the same argument order, so they must be changed together.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
namespace SOLLALIO.StdInterface.FlashControl
{
/// <summary>
/// Sealed stub on TraceableRemoteStub with no fields of its own; it relies on the base for
/// StubTraceLogger, a_oORB, a_uiRemoteORBAddress, ObjectIdentifier and the send/receive helpers.
/// </summary>
public sealed class FlashControlTraceableStub : TraceableRemoteStub {

	/// <summary>
	/// Forwards the caller's ORB client, address, object id and identifier to the base, adding a
	/// fixed constant that every instance of this stub shares.
	/// </summary>
	public FlashControlTraceableStub(EmbeddedORBClient orbClient, UInt32 remoteORBAddress, Byte remoteObjectId, String objectIdentifier)
		: base(orbClient, remoteORBAddress, remoteObjectId, (UInt32)1322069470, objectIdentifier) {
	}


	/// <summary>
	/// The getter and the setter pass different constants to the base's getUByteValue and
	/// setUByteValue, and neither constant appears anywhere else in the stub.
	/// </summary>
	public Byte ModuleNumber {
		get {
			// With no logger the value is fetched directly, skipping the stack capture and
			// reflection lookup that the traced path pays for.
			if (StubTraceLogger == null)
				return this.getUByteValue(596699538);

			// Captured before the remote call, so the trace shows the caller's stack and the time
			// the call began.
			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MemberInfo mInfo = this.GetType().GetProperty("ModuleNumber");
			List<Exception> lstEx = new List<Exception>();

			String waTmRet = String.Empty;
			String sArgs = String.Empty;
			try {
				// The exception list is handed to the base call so that whatever it gathers
				// reaches the trace item; sArgs is filled only once a value comes back, so a
				// failed read logs an empty string there.
				Byte ret = this.getUByteValue(596699538, lstEx);
				sArgs = ToLogString("GET", ret);
				return ret;
				 } finally {
				// Runs on success and on exception alike; for the getter waTmRet stays empty and
				// the value read travels in sArgs.
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Getter, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mInfo, waTmRet, sArgs, aSFrame, lstEx));
				                 }
			 }
		set{
			if(StubTraceLogger == null) {
				this.setUByteValue(value,(UInt32)597270430);
				return;
				}

			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MemberInfo mInfo = this.GetType().GetProperty("ModuleNumber");
			// Unlike the getter, the logged text is built from the incoming value before the call,
			// so it is present even if the write fails.
			String sArgs = ToLogString("SET", value);
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				this.setUByteValue(value, (UInt32)597270430, lstEx);
				 } finally {
				// Logged as StubAccessType.Setter whether or not setUByteValue throws.
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Setter, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mInfo, sArgs, waTmRet, aSFrame, lstEx));
				                 }
			 }
		} // !property


	


	
    //――――――――――――――――  methods ――――――――――――――――――――――――

    public Byte getNumberOfModules()	{

			// Bare path: build the request, send and receive while holding the lock, then read a
			// single byte from the reply.
			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)286059378);
				// Holding the lock across both sendDataRequest and receiveDataResponse stops any
				// other code that locks the same communication interface from sending between this
				// request and its reply.
				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					oOutData = receiveDataResponse();
					}

				return oOutData.readUByte();
				}


			// The traced path repeats the same exchange, collecting stack, start time, reflected
			// method, argument text, result text and exceptions for one StubTraceItem.
			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)286059378);

				// With no arguments, the logged argument text is just "()".
				sArgs += "(";

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					oOutData = receiveDataResponse(lstEx);
					}

				Byte retVar = oOutData.readUByte();
// The result text is set only after the reply is read, so a call that throws logs an empty result.
waTmRet = ToLogString("returnVar", retVar);

				return retVar;
				} finally {
				// Sits in finally, so exactly one trace item is added per call, whether it
				// succeeds or throws.
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Writes identNumber with writeString16, then index as a byte, and returns one byte from the
	/// reply.
	/// </summary>
	public Byte getModuleNumber(String identNumber, Byte index)	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)1456470992);


				// This write order must match the traced path below, which writes the same two
				// values in the same order.
				oOutData.writeString16(identNumber);
				oOutData.writeUByte(index);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					oOutData = receiveDataResponse();
					}

				return oOutData.readUByte();
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)1456470992);

				sArgs += "(";
				// Each argument is logged just before it is written, so the text lists the values
				// in the order they enter the packet.
				sArgs += " " + ToLogString("identNumber", identNumber);
				oOutData.writeString16(identNumber);

				sArgs += " " + ToLogString("index", index);
				oOutData.writeUByte(index);

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					oOutData = receiveDataResponse(lstEx);
					}

				Byte retVar = oOutData.readUByte();
waTmRet = ToLogString("returnVar", retVar);

				return retVar;
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Same request pattern as getNumberOfModules, but the reply is read as a UInt32.
	/// </summary>
	public UInt32 getDeviceId()	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)546660023);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					oOutData = receiveDataResponse();
					}

				return oOutData.readUInt();
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)546660023);

				sArgs += "(";

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					oOutData = receiveDataResponse(lstEx);
					}

				UInt32 retVar = oOutData.readUInt();
waTmRet = ToLogString("returnVar", retVar);

				return retVar;
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Writes deviceId as a UInt32, then the authorisation string; nothing is returned, but the
	/// reply is still received inside the lock before the method exits.
	/// </summary>
	public void setDeviceId(UInt32 deviceId, String authorisation)	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)546680075);

				oOutData.writeUInt(deviceId);
				oOutData.writeString16(authorisation);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					receiveDataResponse();
					}

				return;
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)546680075);

				sArgs += "(";
				sArgs += " " + ToLogString("deviceId", deviceId);
				oOutData.writeUInt(deviceId);

				// The authorisation is logged as "***", so its real value never enters sArgs or
				// the trace.
				sArgs += " " + ToLogString("authorisation", "***");
				oOutData.writeString16(authorisation);

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					receiveDataResponse(lstEx);
					}

				// Void calls record the fixed text "Return: void", set only when the exchange
				// finishes without throwing.
				waTmRet = "Return: void";
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// The marshalling attribute and the readUByteArray call both use a length of 10 and must
	/// change together.
	/// </summary>
	[return: MarshalAs(UnmanagedType.LPArray, SizeConst=10)]
	public Byte[] getDeviceTypes()	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)3486349148u);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					oOutData = receiveDataResponse();
					}

				// Asks the reply for ten bytes, the same count that setDeviceTypes writes.
				return oOutData.readUByteArray(10);
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)3486349148u);

				sArgs += "(";

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					oOutData = receiveDataResponse(lstEx);
					}

				Byte[] retVar = oOutData.readUByteArray(10);
waTmRet = ToLogString("returnVar", retVar);

				return retVar;
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Writes ten bytes of devTypes, then the authorisation string; the count given to
	/// writeUByteArray matches the parameter's SizeConst.
	/// </summary>
	public void setDeviceTypes([MarshalAs(UnmanagedType.LPArray, SizeConst=10)]Byte[] devTypes, String authorisation)	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)3485175928u);

				oOutData.writeUByteArray(devTypes, 10);
				oOutData.writeString16(authorisation);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					receiveDataResponse();
					}

				return;
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)3485175928u);

				sArgs += "(";
				sArgs += " " + ToLogString("devTypes", devTypes);
				oOutData.writeUByteArray(devTypes, 10);

				// As in setDeviceId, the authorisation is masked in the trace while the real
				// string is still written to the packet.
				sArgs += " " + ToLogString("authorisation", "***");
				oOutData.writeString16(authorisation);

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					receiveDataResponse(lstEx);
					}

				waTmRet = "Return: void";
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Builds the struct field by field from the reply: Name with readString16, Version and BuildNr
	/// with readString8, then DeviceType as one byte.
	/// </summary>
	public sApplicationInfo  getBootLoaderInfo()	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)3286619759u);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					oOutData = receiveDataResponse();
					}
				// The struct local is declared without initialisation, so C# requires every field
				// to be assigned before it is returned; adding a field to sApplicationInfo needs a
				// matching read here and in getApplicationInfo.
				sApplicationInfo retVar;
				retVar.Name = oOutData.readString16();
				retVar.Version = oOutData.readString8();
				retVar.BuildNr = oOutData.readString8();
				retVar.DeviceType = oOutData.readUByte();
				return retVar;
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)3286619759u);

				sArgs += "(";

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					oOutData = receiveDataResponse(lstEx);
					}
				// Same four reads as the bare branch, in the order setApplicationInfo writes the
				// fields.
				sApplicationInfo retVar;
				retVar.Name = oOutData.readString16();
				retVar.Version = oOutData.readString8();
				retVar.BuildNr = oOutData.readString8();
				retVar.DeviceType = oOutData.readUByte();
				waTmRet = ToLogString("returnVar", retVar);

				return retVar;
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Decodes the reply exactly as getBootLoaderInfo does; only the request constant differs, so
	/// both replies share one layout.
	/// </summary>
	public sApplicationInfo  getApplicationInfo()	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)3032872982u);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					oOutData = receiveDataResponse();
					}
				sApplicationInfo retVar;
				retVar.Name = oOutData.readString16();
				retVar.Version = oOutData.readString8();
				retVar.BuildNr = oOutData.readString8();
				retVar.DeviceType = oOutData.readUByte();
				return retVar;
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)3032872982u);

				sArgs += "(";

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					oOutData = receiveDataResponse(lstEx);
					}
				sApplicationInfo retVar;
				retVar.Name = oOutData.readString16();
				retVar.Version = oOutData.readString8();
				retVar.BuildNr = oOutData.readString8();
				retVar.DeviceType = oOutData.readUByte();
				waTmRet = ToLogString("returnVar", retVar);

				return retVar;
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Writes appInfo's fields in the order Name, Version, BuildNr, DeviceType, the order both info
	/// getters read them back.
	/// </summary>
	public void setApplicationInfo(sApplicationInfo appInfo)	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)2955039818u);

				oOutData.writeString16(appInfo.Name);
				oOutData.writeString8(appInfo.Version);
				oOutData.writeString8(appInfo.BuildNr);
				oOutData.writeUByte(appInfo.DeviceType);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					receiveDataResponse();
					}

				return;
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)2955039818u);

				sArgs += "(";
				// The whole struct is logged as one argument rather than field by field.
				sArgs += " " + ToLogString("appInfo", appInfo);
				oOutData.writeString16(appInfo.Name);
				oOutData.writeString8(appInfo.Version);
				oOutData.writeString8(appInfo.BuildNr);
				oOutData.writeUByte(appInfo.DeviceType);

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					receiveDataResponse(lstEx);
					}

				waTmRet = "Return: void";
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Takes no arguments and returns nothing; only its request constant distinguishes it from
	/// startApplication, startBootLoader and startBootLoaderOrigin.
	/// </summary>
	public void eraseApplicationInfo()	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)727309292);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					receiveDataResponse();
					}

				return;
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)727309292);

				sArgs += "(";

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					receiveDataResponse(lstEx);
					}

				waTmRet = "Return: void";
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Sends a 118-byte block taken from appCode; the SizeConst and the count given to
	/// writeUByteArray must stay equal.
	/// </summary>
	public void writeApplication([MarshalAs(UnmanagedType.LPArray, SizeConst=118)]Byte[] appCode)	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)3388985690u);

				oOutData.writeUByteArray(appCode, 118);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					receiveDataResponse();
					}

				return;
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)3388985690u);

				sArgs += "(";
				// The full appCode array is formatted into the trace text before it is written.
				sArgs += " " + ToLogString("appCode", appCode);
				oOutData.writeUByteArray(appCode, 118);

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					receiveDataResponse(lstEx);
					}

				waTmRet = "Return: void";
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// A void request with no arguments; the method returns once the reply has been received under
	/// the lock.
	/// </summary>
	public void startApplication()	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)1065321102);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					receiveDataResponse();
					}

				return;
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)1065321102);

				sArgs += "(";

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					receiveDataResponse(lstEx);
					}

				waTmRet = "Return: void";
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Same shape as startApplication, with its own request constant.
	/// </summary>
	public void startBootLoader()	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)2290899555u);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					receiveDataResponse();
					}

				return;
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)2290899555u);

				sArgs += "(";

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					receiveDataResponse(lstEx);
					}

				waTmRet = "Return: void";
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}




	/// <summary>
	/// Same shape again; both branches must pass the identical constant to prepareDataRequest.
	/// </summary>
	public void startBootLoaderOrigin()	{

			if (StubTraceLogger == null) {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)349260135);

				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData);
					receiveDataResponse();
					}

				return;
				}


			StackFrame[] aSFrame = new StackTrace().GetFrames();
			DateTime DtStart = DateTime.Now;
			MethodBase mBase = MethodBase.GetCurrentMethod();
	        String sArgs = String.Empty;
			String waTmRet = String.Empty;
			List<Exception> lstEx = new List<Exception>();
			try {
				EIOP_DataPacket oOutData = this.prepareDataRequest((UInt32)349260135);

				sArgs += "(";

				sArgs += ")";



				lock (a_oORB.CommunicationInterface) {

					sendDataRequest(oOutData, lstEx);
					receiveDataResponse(lstEx);
					}

				waTmRet = "Return: void";
				} finally {
				StubTraceLogger.Add(new StubTraceItem(DtStart, StubAccessType.Call, this.a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), mBase, sArgs, waTmRet, aSFrame, lstEx));
				}

		}


	}

}
