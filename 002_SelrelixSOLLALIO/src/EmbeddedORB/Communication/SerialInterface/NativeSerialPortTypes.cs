namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.SerialInterface
{
	// The values below are written unchanged into the Win32 DCB by NativeSerialPort.

	/// <summary>Bit rate of the port (the DCB takes it as is).</summary>
	public enum NS_BAUD_RATES : uint
	{
		CBR_9600 = 9600
	}

	/// <summary>DCB StopBits.</summary>
	public enum NS_STOP_BITS : byte
	{
		STOP_BITS_1 = 0,
		STOP_BITS_1_5 = 1,
		STOP_BITS_2 = 2
	}

	/// <summary>DCB Parity.</summary>
	public enum NS_PARITY : byte
	{
		NONE = 0,
		ODD = 1,
		EVEN = 2,
		MARK = 3,
		SPACE = 4
	}

	/// <summary>DCB ByteSize.</summary>
	public enum NS_WORD_LENGTH : byte
	{
		BITS_8 = 8
	}

	/// <summary>fDtrControl, already shifted to its place in the DCB flags.</summary>
	public enum NS_DTR_CONTROL : uint
	{
		DISABLE = 0,
		ENABLE = 0x10,
		HANDSHAKE = 0x20
	}

	/// <summary>fRtsControl, already shifted to its place in the DCB flags.</summary>
	public enum NS_RTS_CONTROL : uint
	{
		DISABLE = 0,
		ENABLE = 0x1000,
		HANDSHAKE = 0x2000,
		CONTROL_TOGGLE = 0x3000
	}
}
