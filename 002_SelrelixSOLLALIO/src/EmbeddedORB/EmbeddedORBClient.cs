/*
 * Client side of the EIOP request/reply protocol over an ORB_Communication link. hello finds a
 * remote ORB, locate builds a stub for a named remote object, and stubs use sendDataRequest and
 * receiveDataResponse for calls. Every send stamps the addresses and a one-byte request id from a
 * wrapping counter, and receiveEIOP_Packet accepts only a reply carrying the last id sent, so each
 * send must be followed by its own receive with no other send in between. hello and locate lock
 * the link object across the whole exchange and retry link errors up to Retries extra times.
 */
using System;

using System.Threading;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	/// Class TSIP_ORB_Client (C++)<BR></BR>
	/// EmbeddedORBClient class (C#)
	/// </summary>
	public class EmbeddedORBClient
	{
		/// <summary>
		/// All-ones address: replies sent to it are accepted as well as replies to LocalAddress,
		/// and as a hello mask it means no mask at all.
		/// </summary>
		public const uint EIOP_BROADCAST_ADDRESS = 0xffffffff;

		protected ORB_Communication a_oCommInterface;
		protected uint a_uiLocalAddress;
		/// <summary>
		/// Next request id; byte arithmetic wraps 255 to 0, and the receive side recovers the last
		/// id sent as (byte)(counter - 1), so with the counter at 0 it expects 255.
		/// </summary>
		protected byte a_btActualRequestId;
      
		/// <summary>
		/// Milliseconds, since Timeout is added to Environment.TickCount; 300 is the start value of
		/// both Timeout and InterfaceTimeout.
		/// </summary>
		private const int EIOP_TIMEOUT_DEFAULT = 300;
		public const int EIOP_TIMEOUT_MAX = 15000;
		public const int EIOP_LATENCY_MAX = 1000;
		public const byte EIOP_RETRIES_MAX = 10;

		public uint LocalAddress { get { return a_uiLocalAddress; } set { a_uiLocalAddress = value; } }
		public ORB_Communication CommunicationInterface {
			get { return a_oCommInterface; } 
			// Assigning InterfaceTimeout to itself pushes the stored value onto the new link when
			// relay is on; with relay off it only re-validates.
			set { a_oCommInterface = value; InterfaceTimeout = InterfaceTimeout; }
		}

		protected int a_iTimeout = EIOP_TIMEOUT_DEFAULT;
		public int MaxTimeout { get { return EIOP_TIMEOUT_MAX; } }
		/// <summary>
		/// Total time receiveEIOP_Packet waits for a matching reply across all packets read; a
		/// value out of range throws and keeps the old one.
		/// </summary>
		public int Timeout { get { return a_iTimeout; } set { if ((value >= 0) && (value <= EIOP_TIMEOUT_MAX)) a_iTimeout = value; else throw new System.ArgumentOutOfRangeException("Argument of EmbeddedORBClient.Timeout is out of range [0..EIOP_TIMEOUT_MAX]."); } }

		protected int  a_iInterfaceTimeout = EIOP_TIMEOUT_DEFAULT;
		/// <summary>
		/// While false, InterfaceTimeout is only stored and the link's ReadTimeout and WriteTimeout
		/// stay as they are.
		/// </summary>
		protected bool a_bInterfaceTimeoutRelay = false;
		public int InterfaceTimeout { 
			get { return a_iInterfaceTimeout; } 
			set 
			{
				if ((value >= 0) && (value <= EIOP_TIMEOUT_MAX))
				{
					a_iInterfaceTimeout = value;
					if (a_bInterfaceTimeoutRelay && (a_oCommInterface != null))
					{
						a_oCommInterface.ReadTimeout = a_iInterfaceTimeout;
						a_oCommInterface.WriteTimeout = a_iInterfaceTimeout;
					}
				}
				else throw new System.ArgumentOutOfRangeException("Argument of EmbeddedORBClient.InterfaceTimeout is out of range [0..EIOP_TIMEOUT_MAX].");
			} 
		}
		/// <summary>
		/// Turning relay on copies the stored InterfaceTimeout to the link at once; turning it off
		/// leaves the link at its last values.
		/// </summary>
		public bool InterfaceTimeoutRelay { get { return a_bInterfaceTimeoutRelay; } set { a_bInterfaceTimeoutRelay = value; if (a_bInterfaceTimeoutRelay) InterfaceTimeout = InterfaceTimeout; } }
		
		protected int a_iRetries = 0;
		public int MaxRetries { get { return EIOP_RETRIES_MAX; } }
		/// <summary>
		/// Extra attempts after the first: with Retries 2, hello and locate try up to three times.
		/// </summary>
		public int Retries { get { return a_iRetries; } set { if ((value >= 0) && (value <= EIOP_RETRIES_MAX)) a_iRetries = value; else throw new System.ArgumentOutOfRangeException("Argument of EmbeddedORBClient.Retries is out of range [0..EIOP_RETRIES_MAX]."); } }

		protected int a_iRetryLatencyTime = 0;
		public int MaxRetryLatencyTime { get { return EIOP_LATENCY_MAX; } }
		/// <summary>
		/// Pause in milliseconds between attempts; 0 retries at once.
		/// </summary>
		public int RetryLatencyTime { get { return a_iRetryLatencyTime; } set { if ((value >= 0) && (value <= EIOP_LATENCY_MAX)) a_iRetryLatencyTime = value; else throw new System.ArgumentOutOfRangeException("Argument of EmbeddedORBClient.LatencyTime is out of range [0..EIOP_LATENCY_MAX]."); } }
			  
		// constructors
		// ************
		public EmbeddedORBClient ( ORB_Communication commInterface, uint localAddress )
		{
			// The link is not checked for null; hello and locate lock on it, so it has to be set
			// before they are called.
			a_oCommInterface = commInterface;
			a_uiLocalAddress = localAddress;
		}

		// general methods
		// ***************
		public ORB_Information hello ( uint remoteOrbAddress )
		{
			// Broadcast mask and no prefix make the request go out without a payload.
			return hello( remoteOrbAddress, null, EIOP_BROADCAST_ADDRESS );
		}
		
		public ORB_Information hello ( uint remoteOrbAddress, string prefix )
		{
			return hello( remoteOrbAddress, prefix, EIOP_BROADCAST_ADDRESS );
		}

		public ORB_Information hello ( uint remoteOrbAddress, uint mask )
		{
			return hello( remoteOrbAddress, null, mask );
		}
 
		/// <summary>
		/// Sends a hello request and returns the address and identification from the matching hello
		/// response. ORBCommException is retried while attempts remain; the last one, and any other
		/// exception, is rethrown wrapped in RemoteORBNotFoundException with the address in hex (26
		/// shows as 0x1A, 5 as 0x05).
		/// </summary>
		public ORB_Information hello ( uint remoteOrbAddress, string prefix, uint mask )
		{
			// Per-call copy: with Retries 2 the body runs with 2, 1 and 0, and a link error at 0
			// is rethrown.
			int l_iRetries = a_iRetries;
			try
			{
				ORB_Information orbInfo;
				lock ( a_oCommInterface )
				{
					do {
						try   
						{
							sendHelloRequest( remoteOrbAddress, prefix, mask );
							orbInfo = receiveHelloResponse();
							return orbInfo;
						} 
						catch ( ORBCommException exc ) 
						{
							if ( l_iRetries == 0 ) throw exc; 
							else if ( a_iRetryLatencyTime > 0 ) Thread.Sleep( a_iRetryLatencyTime ); 
						}
						l_iRetries--;
					} while ( l_iRetries >= 0 );

					throw new RemoteORBNotFoundException( "Reached maximum retries!" );
				}
			} 
			catch ( Exception e ) 
			{
				// Every failure, including a wrong reply type, reaches the caller as one exception
				// type with the cause in InnerException.
				throw new RemoteORBNotFoundException( "RemoteORB with address '" + String.Format("0x{0:X2}", remoteOrbAddress) + "' not found!", e );
			}
		}
		
			protected void sendHelloRequest ( uint remoteOrbAddress, string prefix, uint mask )
			{
				EIOP_DataPacket request = new EIOP_DataPacket();
				request.SourceAddress = a_uiLocalAddress;
				request.DestinationAddress = remoteOrbAddress;
				request.MessageType = eEIOP_MessageType.eEIOP_MESSAGE_HELLO_REQUEST;
				request.RequestId = a_btActualRequestId++;
				// && binds tighter than ||, so a payload is written when a prefix is given or the
				// mask is narrower than broadcast; both are always written together, so a
				// mask-only hello sends a placeholder prefix.
				if ( prefix != null && !prefix.Equals("") || mask != EIOP_BROADCAST_ADDRESS ) {
					if ( prefix != null && !prefix.Equals("") ) request.writeString16( prefix );
					else request.writeString16( "!!NO PREFIX!!" );
					// In a checked context a mask above int.MaxValue, such as 0xFFFF0000, would
					// throw on the cast; unchecked writes its bits unchanged.
					request.writeInt( unchecked( (int) mask ) );  
				}
				sendEIOP_Packet( request );
			}

			protected ORB_Information receiveHelloResponse ()
			{
				ORB_Information orbInfo;
				EIOP_DataPacket response = receiveEIOP_Packet();
				if ( response.MessageType == eEIOP_MessageType.eEIOP_MESSAGE_HELLO_RESPONSE ) {
					orbInfo.a_uiAddress = response.SourceAddress;
					// The responder's address comes from the packet header; only the
					// identification is read from the payload.
					orbInfo.a_osIdentification = response.readString64();
				} else throw new EmbeddedORBException( "Invalid EIOP message" );

				return orbInfo;
			}

		/// <summary>
		/// Asks a remote ORB for the id and type of a named object, then builds a stub of
		/// stubObjectType by reflection. The stub's first public constructor gets (client, address,
		/// object id), plus the identifier when the type derives from TraceableRemoteStub. Failures
		/// up to and including construction become RemoteObjectNotFoundException, and so does a
		/// stub whose data type differs from the reported one.
		/// </summary>
		public RemoteStub locate ( uint remoteOrbAddress, string objectIdentifier, Type stubObjectType )
		{
			LocateInformation locateInfo = new LocateInformation();
			RemoteStub stubObject;
			int l_iRetries = a_iRetries;

			try
			{
				object[] parameters;
				lock ( a_oCommInterface )
				{
					do {
						try
						{
							sendLocateRequest( remoteOrbAddress, objectIdentifier );
							locateInfo = receiveLocateResponse();
							// Setting the count to 0 ends the loop: the decrement below makes it
							// -1, which fails the loop test.
							l_iRetries = 0;
						} 
						catch ( ORBCommException exc ) 
						{
							if ( l_iRetries == 0 ) throw exc;
							else if ( a_iRetryLatencyTime > 0 ) Thread.Sleep( a_iRetryLatencyTime );
						}
						catch ( EIOP_Exception exc )
						{
							// An ORB-lock error reply is retried like a link error, with the same
							// counter and pause; any other EIOP error ends the locate.
							if ( exc.EIOP_ErrorCode == eEIOP_Error.eEIOP_ERROR_ORB_LOCK ) 
							{
								if ( l_iRetries == 0 ) throw exc; 
								else if ( a_iRetryLatencyTime > 0 ) Thread.Sleep( a_iRetryLatencyTime ); 
							}
							else throw;
						}
						l_iRetries--;
					} while ( (l_iRetries >= 0) );
				}
			
				// IsSubclassOf is false for TraceableRemoteStub itself, so that exact type gets
				// the three-argument call.
				if ( stubObjectType.IsSubclassOf( typeof( TraceableRemoteStub ) ) ) 
				{
					parameters = new object[] { this, remoteOrbAddress, locateInfo.RemoteObjectId, objectIdentifier };
				} 
				else 
				{
					parameters = new object[] { this, remoteOrbAddress, locateInfo.RemoteObjectId };
				}
				// The stub type needs a public constructor whose parameters match this array;
				// reflection does not define which of several public constructors comes first.
				stubObject = (RemoteStub) stubObjectType.GetConstructors()[0].Invoke( parameters );
			} 
			catch ( Exception e ) 
			{
				throw new RemoteObjectNotFoundException( "Remoteobject '" + objectIdentifier + "' not found!", e );
			}

			// Outside the try, so this exception is not wrapped again; the stub's own type id is
			// checked against the one the remote ORB reported.
			if ( stubObject.a_uiDataTypeId != locateInfo.RemoteObjectType ) throw new RemoteObjectNotFoundException( "Remoteobject '" + objectIdentifier + "' fits not the data type of the stub object!" );
			return stubObject;
		}
		
			protected void sendLocateRequest ( uint remoteORBAddress, string objectIdentifier )
			{
				EIOP_DataPacket request = new EIOP_DataPacket();

				request.SourceAddress = a_uiLocalAddress;
				request.DestinationAddress = remoteORBAddress;
				request.MessageType = eEIOP_MessageType.eEIOP_MESSAGE_LOCATE_REQUEST;
				request.RequestId = a_btActualRequestId++;
				request.writeString32( objectIdentifier );

				sendEIOP_Packet( request );
			}

			protected LocateInformation receiveLocateResponse () 
			{
				LocateInformation locateInfo = new LocateInformation();

				EIOP_DataPacket response = receiveEIOP_Packet();
				if ( response.MessageType == eEIOP_MessageType.eEIOP_MESSAGE_LOCATE_RESPONSE ) 
				{
					// One-byte object id, then a 32-bit type read as int and cast to uint, keeping
					// its bits for values above int.MaxValue.
					locateInfo.RemoteObjectId = response.readUByte();
					locateInfo.RemoteObjectType = (uint) response.readInt();
				} 
				else throw new EmbeddedORBException( "Invalid EIOP message" );
				return locateInfo;
			}

		/// <summary>
		/// Overwrites the header, so a stub supplies only the payload. The caller must keep this
		/// and receiveDataResponse paired under the link lock, or another send would move the id
		/// counter.
		/// </summary>
		internal void sendDataRequest ( uint remoteORBAddress, EIOP_DataPacket eiopPacket ) 
		{		
			eiopPacket.SourceAddress = a_uiLocalAddress;
			eiopPacket.DestinationAddress = remoteORBAddress;
			eiopPacket.MessageType = eEIOP_MessageType.eEIOP_MESSAGE_DATA_REQUEST;
			eiopPacket.RequestId = a_btActualRequestId++;

			sendEIOP_Packet( eiopPacket );
		}

		internal EIOP_DataPacket receiveDataResponse () 
		{		
			EIOP_DataPacket response = receiveEIOP_Packet();
			// The payload is left unread for the stub to decode the result.
			if ( response.MessageType == eEIOP_MessageType.eEIOP_MESSAGE_DATA_RESPONSE ) return response;
			else throw new EmbeddedORBException( "Invalid EIOP message" );
		}

		internal void sendEIOP_Packet ( EIOP_DataPacket eiopPacket )
		{
			// Every send path sets the header and payload before calling this, so the CRC is
			// computed just before sending.
			eiopPacket.calculateCRC();
			// Stale reception state is dropped before the request goes out; after it, the reset
			// could drop a reply that has already arrived.
			a_oCommInterface.resetReceptionHandler( false );
			// Reception state is reset before sending, so a reply that arrives after the send is
			// not dropped by the reset.
			a_oCommInterface.send( eiopPacket );
		}

		internal EIOP_DataPacket receiveEIOP_Packet ()
		{
			EIOP_DataPacket eiopPacket = null;

			// Absolute deadline: with Timeout 300 and TickCount 10000 it is 10300, and a receive
			// at 10180 gets the 120 ms that remain.
			int l_iTimeout = Environment.TickCount + a_iTimeout;
			do {
				// receive eiopPacket
				try 
				{
					// Any link failure, including a receive timeout, becomes ORBCommException,
					// which hello and locate treat as retryable.
					eiopPacket = a_oCommInterface.receive( l_iTimeout - Environment.TickCount );
				} 
				catch ( Exception e ) 
				{
					throw new ORBCommException( "Communication Error.", e );
				}
				// check eiopPacket 
				if ( (eiopPacket.DestinationAddress == a_uiLocalAddress) || (eiopPacket.DestinationAddress == EIOP_BROADCAST_ADDRESS) ) {
					// Only the reply to the last request sent is taken; with the counter at 5, id
					// 4 is accepted, id 7 throws as an invalid id, and id 2 is read past as an old
					// reply.
					if ( eiopPacket.RequestId == (byte)(a_btActualRequestId - 1) ) {
						// The CRC is checked only for a packet that passed the address and id
						// checks.
						if ( !eiopPacket.checkCRC() ) throw new ORBCommCRCException("CRC error");
						if ( eiopPacket.MessageType == eEIOP_MessageType.eEIOP_MESSAGE_ERROR ) {
							// An error reply carries a one-byte code first; a skeleton execution
							// error adds a 32-bit detail code after it.
							eEIOP_Error errorCode = (eEIOP_Error) eiopPacket.readUByte();
							if ( errorCode == eEIOP_Error.eEIOP_ERROR_SKELETON_EXECUTION ) {
								eSkeletonExecutionError execErrorCode = (eSkeletonExecutionError) (uint) eiopPacket.readInt();
								throw new EIOP_ExecException( "EIOP(EAO) error: " + errorCode.ToString() + " - " + execErrorCode.ToString(), execErrorCode );
							} else if ( errorCode == eEIOP_Error.eEIOP_ERROR_TRANSMISSION ) {
								// Transmission and ORB-lock errors are thrown as link errors, so
								// hello and locate retry them.
								throw new ORBCommException( "Transmission error" );
							} else if ( errorCode == eEIOP_Error.eEIOP_ERROR_ORB_LOCK ) {
								throw new ORBCommException( "Communication lock error" );
							} else throw new EIOP_Exception( "EIOP error: " + errorCode.ToString(), errorCode );
						}
						return eiopPacket;
					} else if ( eiopPacket.RequestId >= (byte)(a_btActualRequestId - 1) ) throw new ORBCommException( "Invalid Request Id!" );
				}
			} while ( l_iTimeout >= Environment.TickCount );
			// Reached when the deadline passes after only skipped packets; it is an
			// ORBCommException too, so it counts as a retryable link error.
			throw new ORBCommException( "Communication Timeout." );
		}
	} 
	//**************************************************************************
}
