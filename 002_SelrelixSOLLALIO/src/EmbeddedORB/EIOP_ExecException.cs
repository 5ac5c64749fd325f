/*
 * Narrows an EIOP error to a failure while the remote skeleton was executing. Every
 * non-serialization constructor pins the base code to eEIOP_ERROR_SKELETON_EXECUTION and stores a
 * finer eSkeletonExecutionError beside it. EmbeddedORBClient.receiveEIOP_Packet throws it when an
 * error reply carries that base code, reading the detail as the 32-bit value after the error byte.
 */
using System;
using System.Runtime.Serialization;
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	/// Type SIP_EIOP_SKELETON_EXEC_ERROR (C++)<BR></BR>
	/// EIOP_ExecException class (C#)
	/// </summary>
	[System.Serializable()]
	public class EIOP_ExecException : EIOP_Exception
	{
	
		/// <summary>
		/// Detail code taken from the error reply; the base EIOP_ErrorCode is always
		/// eEIOP_ERROR_SKELETON_EXECUTION for instances built by the non-serialization
		/// constructors.
		/// </summary>
		protected eSkeletonExecutionError a_enSkeletonExecutionErrorCode;
		public eSkeletonExecutionError SkeletonExecutionErrorCode { get { return a_enSkeletonExecutionErrorCode; } }

		public EIOP_ExecException ( eSkeletonExecutionError p_enSkeletonExecutionErrorCode ) : base( eEIOP_Error.eEIOP_ERROR_SKELETON_EXECUTION ) 
		{
			a_enSkeletonExecutionErrorCode = p_enSkeletonExecutionErrorCode;
		}

		public EIOP_ExecException ( string message, eSkeletonExecutionError p_enSkeletonExecutionErrorCode ) : base( message, eEIOP_Error.eEIOP_ERROR_SKELETON_EXECUTION ) 
		{
			a_enSkeletonExecutionErrorCode = p_enSkeletonExecutionErrorCode;
		}
      
		public EIOP_ExecException ( string message, Exception inner, eSkeletonExecutionError p_enSkeletonExecutionErrorCode ) : base( message, inner, eEIOP_Error.eEIOP_ERROR_SKELETON_EXECUTION ) 
		{
			a_enSkeletonExecutionErrorCode = p_enSkeletonExecutionErrorCode;
		}
      
		public EIOP_ExecException ( SerializationInfo info, StreamingContext context ) : base( info, context ) {}
	}
	//**************************************************************************
}
