/*
 * Gives callers typed C# members for a remote object. Each property accessor forwards to a
 * base-class get or set helper with a fixed integer identifier. reset writes its argument into a
 * request packet, then sends it and reads the response while holding a lock on the ORB's
 * communication interface.
 */
#pragma warning disable 1591

namespace SOLLALIO.StdInterface.Device
{

	// *** Stub for interface 'Raldalor.Scale.DeviceInterface' ***
	public sealed class DeviceStub : Selrelix.SOLLALIO.EmbeddedORB.RemoteStub
	{
		/// <summary>
		/// The base receives the ORB client, the remote ORB address and object id, plus a fixed
		/// interface identifier that the traceable stub also passes.
		/// </summary>
		public DeviceStub(
			Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient p_oORB,
			uint p_uiRemoteORBAddress, byte p_btRemoteObjectId) :
		base(p_oORB,
			p_uiRemoteORBAddress, p_btRemoteObjectId,
			0xD29AA8CF)
		{ }


		// *** getter and setter method definitions for non-standard methods  ***

		public uint UniqueId
		{
			get
			{
				return (uint)(getUIntValue(-1400155672));
			}
		}


		public string SerialNr
		{
			get
			{
				return (string)(getString16Value(-1968229322));
			}
			set
			{
				// Getter and setter use different identifiers, so each accessor must keep its own
				// number.
				setString16Value(value, -1968210838);
			}
		}


		public string IdentNr
		{
			get
			{
				return (string)(getString16Value(1020159200));
			}
			set
			{
				setString16Value(value, 1020176204);
			}
		}


		public string ProductName
		{
			get
			{
				return (string)(getString16Value(1101080657));
			}
		}


		public string ServiceTag
		{
			get
			{
				return (string)(getString8Value(-750798625));
			}
			set
			{
				setString8Value(value, -750319533);
			}
		}


		public uint Time
		{
			get
			{
				return (uint)(getUIntValue(-675044170));
			}
			set
			{
				setUIntValue(value, -675043598);
			}
		}


		public byte DeviceState
		{
			get
			{
				return (byte)(getUByteValue(1322702021));
			}
		}


		public byte NE107_Status
		{
			get
			{
				return (byte)(getUByteValue(506812185));
			}
		}



		public void reset(int p_iCode)
		{
			Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket request = prepareDataRequest(1636124867);
			request.writeInt(p_iCode);
			// Send and receive share one lock, so among callers that lock the same object a
			// response is read right after its own request.
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(request);
				request = receiveDataResponse();
			}
		}

	}

}
