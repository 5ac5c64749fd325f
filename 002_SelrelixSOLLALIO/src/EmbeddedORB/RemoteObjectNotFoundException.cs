/*
 * Thrown by EmbeddedORBClient.locate with the cause in InnerException when locating or building
 * the stub fails, and without one when the stub's data type id differs from the type the remote
 * ORB reported.
 */
using System;
using System.Runtime.Serialization;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	/// Type EAO_REMOTE_OBJECT_NOT_FOUND (C++)<BR></BR>
	/// RemoteObjectNotFoundException class (C#)
	/// </summary>
	[System.Serializable()]
	public class RemoteObjectNotFoundException : Exception
	{
		public RemoteObjectNotFoundException() {}
      
		public RemoteObjectNotFoundException( string message ) : base( message ) {}
      
		public RemoteObjectNotFoundException( string message, Exception inner ) : base( message, inner ) {}
      
		public RemoteObjectNotFoundException( SerializationInfo info, StreamingContext context ) : base( info, context ) {}
	}
	//**************************************************************************
}
