/*
 * Thrown by EmbeddedORBClient.hello for any failure, with the underlying exception in
 * InnerException; it derives directly from Exception, so a catch on EmbeddedORBException or
 * ORBCommException does not see it.
 */
using System;
using System.Runtime.Serialization;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	/// Type EAO_NOT_REACHABLE (C++)<BR></BR>
	/// RemoteORBNotFoundException class (C#)
	/// </summary>
	[System.Serializable()]
	public class RemoteORBNotFoundException : Exception
	{
		public RemoteORBNotFoundException() {}

		public RemoteORBNotFoundException( string message ) : base( message ) {}
      
		public RemoteORBNotFoundException( string message, Exception inner ) : base( message, inner ) {}
      
		public RemoteORBNotFoundException( SerializationInfo info, StreamingContext context ) : base( info, context ) {}
	}
	//**************************************************************************
}
