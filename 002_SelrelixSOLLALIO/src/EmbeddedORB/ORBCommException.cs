/*
 * Marks link-level failures. EmbeddedORBClient wraps receive errors and timeouts in it and also
 * throws it for transmission and ORB-lock error replies and for an unexpected request id; this is
 * the type hello and locate catch to retry. ORBCommCRCException derives from it, so a CRC mismatch
 * is retried the same way while staying distinguishable by type.
 */
using System;
using System.Runtime.Serialization;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	///  Type SIP_ORB_CommException (C++)<BR></BR>
	/// ORBCommException class (C#)
	/// </summary>
	[System.Serializable()]
	public class ORBCommException : Exception
	{
		public ORBCommException() {}

		public ORBCommException( string message ) : base( message ) {}
      
		public ORBCommException( string message, Exception inner ) : base( message, inner ) {}
      
		public ORBCommException( SerializationInfo info, StreamingContext context ) : base( info, context ) {}
	}

	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	/// ORBCommCRCException class (C#)
	/// </summary>
	[System.Serializable()]
	public class ORBCommCRCException : ORBCommException
	{
		/// <summary>
		/// Thrown by the client when a reply that matches address and id fails its CRC check.
		/// </summary>
		public ORBCommCRCException() {}

		public ORBCommCRCException( string message ) : base( message ) {}
      
		public ORBCommCRCException( string message, Exception inner ) : base( message, inner ) {}
      
		public ORBCommCRCException( SerializationInfo info, StreamingContext context ) : base( info, context ) {}
	}
	//**************************************************************************
}
