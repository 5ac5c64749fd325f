/*
 * Base type for EIOP errors in this namespace; EmbeddedORBClient throws it directly when a reply
 * has the wrong message type. It does not derive from ORBCommException, so hello and locate do not
 * retry it as a link error.
 */
using System;
using System.Runtime.Serialization;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	/// Type SIP_ORB_Exception (C++)<BR></BR>
	/// EmbeddedORBException class (C#)
	/// </summary>
	[System.Serializable()]
	public class EmbeddedORBException : Exception
	{
		public EmbeddedORBException() {}

		public EmbeddedORBException( string message ) : base( message ) {}
      
		public EmbeddedORBException( string message, Exception inner ) : base( message, inner ) {}
      
		public EmbeddedORBException( SerializationInfo info, StreamingContext context ) : base( info, context ) {}
	}
	//**************************************************************************
}
