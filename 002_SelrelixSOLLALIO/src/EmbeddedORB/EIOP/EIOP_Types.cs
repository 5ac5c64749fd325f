namespace Selrelix.SOLLALIO.EmbeddedORB.EIOP
{
	/// <summary>
	/// EIOP message type, the header byte of every packet. No file fixes the numbers: they follow
	/// the declaration order, which only this project's client and server have to agree on.
	/// </summary>
	public enum eEIOP_MessageType : byte
	{
		eEIOP_MESSAGE_HELLO_REQUEST,
		eEIOP_MESSAGE_HELLO_RESPONSE,
		eEIOP_MESSAGE_LOCATE_REQUEST,
		eEIOP_MESSAGE_LOCATE_RESPONSE,
		eEIOP_MESSAGE_DATA_REQUEST,
		eEIOP_MESSAGE_DATA_RESPONSE,
		eEIOP_MESSAGE_ERROR
	}

	/// <summary>
	/// State of a packet reception: which part of the frame is awaited next.
	/// </summary>
	public enum ReceptionMode
	{
		Preamble,
		Header,
		Data,
		CRC,
		Finished
	}

	/// <summary>
	/// Common base of the EIOP packets.
	/// </summary>
	public abstract class AbstractEIOPPacket
	{
	}
}
