/*
 * Value types that bind a target object to the data needed to reach it: a skeleton with its
 * identifier, an ORB server with a location prefix, a remote address and an object offset, and an
 * ORB client with an address filter and mask. Fields are set only in the constructors and exposed
 * through getters, so an item does not change once built. As structs, their default values hold
 * null references and zero numbers, and copying an item copies its references, not the server,
 * client or skeleton behind them.
 */
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	/// Struct SIP_EAO_REMOTEOBJECT_ITEM (C++)<BR></BR>
	/// RemoteObjectItem struct (C#)
	/// </summary>
	public struct RemoteObjectItem 
	{
		private RemoteSkeleton a_oRemoteObjectSkeleton;
		private string a_strRemoteObjectIdentifier;

		/// <summary>
		/// No argument is checked; a null skeleton or identifier is stored as given.
		/// </summary>
		public RemoteObjectItem ( RemoteSkeleton p_oRemoteObjectSkeleton, string p_strRemoteObjectIdentifier )
		{
			a_oRemoteObjectSkeleton = p_oRemoteObjectSkeleton;
			a_strRemoteObjectIdentifier = p_strRemoteObjectIdentifier;
		}

		public RemoteSkeleton RemoteObjectSkeleton { get { return a_oRemoteObjectSkeleton; } }
		public string RemoteObjectIdentifier { get { return a_strRemoteObjectIdentifier; } }
	}
	//**************************************************************************

	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	/// Struct SIP_EAO_FORWARDING_ITEM (C++)<BR></BR>
	/// ForwardingItem struct (C#)
	/// </summary>
	public struct ForwardingItem 
	{
		private string a_strLocationPrefix;
		private EmbeddedOrbServer a_oORB;
		private uint a_uiRemoteAddress;
		/// <summary>
		/// One byte, so offsets run from 0 to 255.
		/// </summary>
		private byte a_btRemoteObjectOffset;

		public ForwardingItem ( EmbeddedOrbServer p_oORB, string p_strLocationPrefix, uint p_uiRemoteAddress, byte p_btRemoteObjectOffset )
		{
			a_oORB = p_oORB;
			a_strLocationPrefix = p_strLocationPrefix;
			a_uiRemoteAddress = p_uiRemoteAddress;
			a_btRemoteObjectOffset = p_btRemoteObjectOffset;
		}

		public string LocationPrefix { get { return a_strLocationPrefix; } }
		public EmbeddedOrbServer OrbServer { get { return a_oORB; } }
		public uint RemoteAddress { get { return a_uiRemoteAddress; } }
		public byte RemoteObjectOffset { get { return a_btRemoteObjectOffset; } }
	}
	//**************************************************************************

	//**************************************************************************
	//**************************************************************************
	//**************************************************************************
	/// <summary>
	/// Struct SIP_EAO_BRIDGING_ITEM (C++)<BR></BR>
	/// BridgingItem struct (C#)
	/// </summary>
	public struct BridgingItem 
	{
		private uint _addressFilter;
		private uint _addressFilterMask;
		private EmbeddedORBClient _oRB;

		/// <summary>
		/// The client is held by reference, so items built from one client share its link, lock and
		/// request id counter.
		/// </summary>
		public BridgingItem ( EmbeddedORBClient oRB, uint addressFilter, uint addressFilterMask )
		{
			_oRB = oRB;
			_addressFilter = addressFilter;
			_addressFilterMask = addressFilterMask;
		}

		public uint AddressFilter { get { return _addressFilter; } }
		public uint AddressFilterMask { get { return _addressFilterMask; } }
		public EmbeddedORBClient OrbClient	{ get { return _oRB; } }
	}
	//**************************************************************************
}
