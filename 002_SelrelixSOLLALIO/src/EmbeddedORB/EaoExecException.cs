/*
 * Reports a skeleton execution failure whose detail is an EaoStatus rather than an
 * eSkeletonExecutionError. Like EIOP_ExecException, it fixes the base EIOP code to
 * eEIOP_ERROR_SKELETON_EXECUTION in each non-serialization constructor, so a catch on
 * EIOP_Exception that tests only the code cannot tell the two apart and has to test the type.
 */
using System.Runtime.Serialization;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	/// Type EAO_EXECUTION_ERROR (C++)<BR></BR>
	/// EaoExecException class (C#)
	/// </summary>
	[System.Serializable()]
	public class EaoExecException : EIOP_Exception
	{
		/// <summary>
		/// Readonly and assigned once per constructor call; the serialization constructor leaves it
		/// at its default.
		/// </summary>
		private readonly EaoStatus _eaoExecutionErrorCode;
		public EaoStatus EaoExecutionErrorCode { get { return _eaoExecutionErrorCode; } }

		public EaoExecException ( EaoStatus pEaoExecutionErrorCode ) : base( eEIOP_Error.eEIOP_ERROR_SKELETON_EXECUTION ) 
		{
			_eaoExecutionErrorCode = pEaoExecutionErrorCode;
		}

		public EaoExecException ( string message, EaoStatus pEaoExecutionErrorCode ) : base( message, eEIOP_Error.eEIOP_ERROR_SKELETON_EXECUTION ) 
		{
			_eaoExecutionErrorCode = pEaoExecutionErrorCode;
		}
      
		public EaoExecException ( string message, System.Exception inner, EaoStatus pEaoExecutionErrorCode ) : base( message, inner, eEIOP_Error.eEIOP_ERROR_SKELETON_EXECUTION ) 
		{
			_eaoExecutionErrorCode = pEaoExecutionErrorCode;
		}
      
		public EaoExecException ( SerializationInfo info, StreamingContext context ) : base( info, context ) {}
	}
	//**************************************************************************
}
