/*
 * Carries an eEIOP_Error code next to the usual message and inner exception, so a catcher can
 * branch on the protocol error kind instead of on text; EmbeddedORBClient throws it for error
 * replies that it does not map to another type.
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
	/// Type SIP_EIOP_Error (C++)<BR></BR>
	/// EIOP_Exception class (C#)
	/// </summary>
	[System.Serializable()]
	public class EIOP_Exception : EmbeddedORBException
	{
	
		/// <summary>
		/// Set by each non-serialization constructor; the subclasses in this namespace pin it to
		/// eEIOP_ERROR_SKELETON_EXECUTION.
		/// </summary>
		protected eEIOP_Error a_enEIOP_ErrorCode;
		public eEIOP_Error EIOP_ErrorCode { get { return a_enEIOP_ErrorCode; } }

		public EIOP_Exception ( eEIOP_Error errorCode )
		{
			a_enEIOP_ErrorCode = errorCode;
		}

		public EIOP_Exception ( string message, eEIOP_Error errorCode ) : base( message )
		{
			a_enEIOP_ErrorCode = errorCode;
		}
      
		public EIOP_Exception ( string message, Exception inner, eEIOP_Error errorCode ) : base( message, inner )
		{
			a_enEIOP_ErrorCode = errorCode;
		}
      
		/// <summary>
		/// Passes straight to the base; the code field is not read from the serialization info.
		/// </summary>
		public EIOP_Exception ( SerializationInfo info, StreamingContext context ) : base( info, context ) {}
	} 
	//**************************************************************************
}
