using System;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
	/// <summary>
	/// Error byte of an EIOP error message. Numbers follow the declaration order (no file fixes
	/// them; only this project's client and server have to agree).
	/// </summary>
	public enum eEIOP_Error : byte
	{
		eEIOP_ERROR_TRANSMISSION,
		eEIOP_ERROR_INVALID_REQUEST,
		eEIOP_ERROR_OBJECT_NOT_FOUND,
		eEIOP_ERROR_FUNCTION_NOT_FOUND,
		eEIOP_ERROR_DATA_ORGANISATION,
		eEIOP_ERROR_SKELETON_EXECUTION,
		eEIOP_ERROR_ORB_LOCK
	}

	/// <summary>
	/// Execution error carried by a skeleton execution error. The server writes an EaoStatus into
	/// the same field, so 0..3 are EaoStatus's values and these follow them in declaration order.
	/// </summary>
	public enum eSkeletonExecutionError : uint
	{
		VALUE_NOT_SET = 4,
		eEAO_DEVICE_BUSY
	}

	/// <summary>
	/// Status of an embedded access object call as set by the skeletons. The generated skeletons
	/// spell the same roles differently: every spelling is an alias of its role's value
	/// (0 success, 1 get/call preset, 2 set preset, 3 unknown function; declaration order).
	/// </summary>
	public enum EaoStatus : uint
	{
		ErrEaoOk = 0,
		EAO_OK = ErrEaoOk, EAO_EXEC_NO_ERROR = ErrEaoOk, E_NO_ERROR = ErrEaoOk, NO_EXCEPTION = ErrEaoOk,
		SOLLALIO_EAO_SUCCESS = ErrEaoOk, SUCCESS = ErrEaoOk, ESTAT_NO_ERROR = ErrEaoOk, EAO_SUCCEEDED = ErrEaoOk,

		EAO_GET_EXECUTING = 1,
		EAO_EXEC_CLIENT_ERROR = EAO_GET_EXECUTING, E_REQUEST_NO_PARAMS = EAO_GET_EXECUTING, E_SUCCESS = EAO_GET_EXECUTING,
		EAO_INTERNAL_ERROR = EAO_GET_EXECUTING, PARAMETER_ERROR = EAO_GET_EXECUTING, ESTAT_EXCEPTION_RAISED = EAO_GET_EXECUTING,
		SOLLALIO_EAO_EXECUTION_ERROR = EAO_GET_EXECUTING, ERROR_EAO_USER_DEFINED_INTERPRETER = EAO_GET_EXECUTING,

		EAO_SET_EXECUTING = 2,
		EAO_EXEC_INVALID_PARAMETER = EAO_SET_EXECUTING, E_REQUEST_HAS_PARAMS = EAO_SET_EXECUTING, E_INPUT = EAO_SET_EXECUTING,
		EAO_BUFFER_OVERFLOW = EAO_SET_EXECUTING, INPUT_VALUE_ERROR = EAO_SET_EXECUTING, ESTAT_BAD_PARAM = EAO_SET_EXECUTING,
		SOLLALIO_EAO_FUNCTION_NOT_ALLOWED = EAO_SET_EXECUTING, ERROR_INVALID_REQUEST_DATA = EAO_SET_EXECUTING,

		EAO_NO_SUCH_FUNCTION = 3,
		EAO_CORBA_SYS_EXCEPTION = EAO_NO_SUCH_FUNCTION, EAO_EXEC_UNSPECIFIED_ERROR = EAO_NO_SUCH_FUNCTION,
		E_REQUEST_UNKNOWN = EAO_NO_SUCH_FUNCTION, E_SKELETON_ERROR = EAO_NO_SUCH_FUNCTION, INTERNAL_ERROR = EAO_NO_SUCH_FUNCTION,
		ESTAT_BAD_FUNCTION_ID = EAO_NO_SUCH_FUNCTION, SOLLALIO_EAO_ERROR = EAO_NO_SUCH_FUNCTION,
		ERROR_EAO_INVALID_FUNCTION_INDEX = EAO_NO_SUCH_FUNCTION
	}

	/// <summary>
	/// Status of the invocation mechanism returned by a skeleton; spellings as in EaoStatus
	/// (0 ok, 1 packet data error, 2 unknown function; declaration order).
	/// </summary>
	public enum OrbStatus
	{
		ErrOrbOk = 0,
		OK = ErrOrbOk, E_NO_ERROR = ErrOrbOk, SUCCESS = ErrOrbOk, ORB_NO_ERROR = ErrOrbOk, OSTAT_NO_ERROR = ErrOrbOk,
		NO_EXCEPTION = ErrOrbOk,

		ErrOrbEiopDataPacketError = 1,
		E_RESULT_DONT_MATCH_BUFFER = ErrOrbEiopDataPacketError, ERROR_INV_EIOP_OUTPUT_DATA_PACKET = ErrOrbEiopDataPacketError,
		CORRUPT_DATA_PACKET = ErrOrbEiopDataPacketError, SYSTEM_EX = ErrOrbEiopDataPacketError,
		ORB_DATA_PACKET_ERROR = ErrOrbEiopDataPacketError, MARSHAL = ErrOrbEiopDataPacketError,
		OSTAT_BAD_PARAM_ERROR = ErrOrbEiopDataPacketError, SOLLALIO_ORB_STATUS_BUFFER_ERROR = ErrOrbEiopDataPacketError,
		BAD_PARAM = ErrOrbEiopDataPacketError,

		ErrOrbInvalidFunctionError = 2,
		E_UNKNOWN_OPERATION = ErrOrbInvalidFunctionError, ERROR_INVALID_FUNCTION_INDEX = ErrOrbInvalidFunctionError,
		INVALID_FUNCTION_INDEX = ErrOrbInvalidFunctionError, BAD_OPERATION = ErrOrbInvalidFunctionError,
		ORB_INVALID_OPERATION = ErrOrbInvalidFunctionError, OSTAT_GENERAL_ERROR = ErrOrbInvalidFunctionError,
		SOLLALIO_ORB_STATUS_NO_SUCH_FUNCTION = ErrOrbInvalidFunctionError, UNKNOWN_OPERATION = ErrOrbInvalidFunctionError
	}

	/// <summary>
	/// What a hello response tells of a remote ORB.
	/// </summary>
	public struct ORB_Information
	{
		public uint a_uiAddress;
		public string a_osIdentification;
	}

	/// <summary>
	/// What a locate response tells of a remote object.
	/// </summary>
	public class LocateInformation
	{
		public byte RemoteObjectId { get; set; }
		public uint RemoteObjectType { get; set; }
	}

	/// <summary>
	/// Kind of a traced stub access. The generated stubs spell the three kinds differently: every
	/// spelling is an alias of its kind.
	/// </summary>
	public enum StubAccessType
	{
		Get,
		GET = Get, get = Get, Getter = Get, PropertyGet = Get, PROPERTY_GET = Get, ATTRIBUTE_GET = Get,
		ATTRIBUTE_GETTER = Get, AttributeGET = Get, GetPropertyCall = Get, READ = Get,
		Set,
		SET = Set, set = Set, Setter = Set, PropertySet = Set, PROPERTY_SET = Set, ATTRIBUTE_SET = Set,
		ATTRIBUTE_SETTER = Set, AttributeSET = Set, SetPropertyCall = Set,
		Call,
		CALL = Call, Method = Call, METHOD = Call, METHOD_INVOKE = Call, methodcall = Call, ProcedureCall = Call,
		STANDARD_OPERATION = Call, B2BMethodCall = Call, FUNCTION_ASYNC = Call
	}

	/// <summary>
	/// Receives the trace items of the stubs it is attached to; handed in by the library's caller.
	/// </summary>
	public interface IStubTraceLogger
	{
		void Add(StubTraceItem stubTraceItem);
	}

	/// <summary>
	/// A stub whose calls can be traced.
	/// </summary>
	public interface ITraceableStub
	{
		IStubTraceLogger StubTraceLogger { get; }
		string ObjectIdentifier { get; }
		void AttachStubTraceLogger(IStubTraceLogger stubTraceLogger);
	}
}
