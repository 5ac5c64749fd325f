namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.USB
{
	// Values of the FTDI D2XX driver interface (FTD2XX.dll) as D2XX_Driver passes them.

	public enum FT_STATUS : uint
	{
		FT_OK = 0,
		FT_OTHER_ERROR = 18
	}

	/// <summary>Bit rate (the driver takes it as is).</summary>
	public enum FT_BAUD_RATES : uint
	{
		FT_BAUD_9600 = 9600
	}

	public enum FT_WORD_LENGTH : byte
	{
		FT_BITS_8 = 8
	}

	public enum FT_STOP_BITS : byte
	{
		FT_STOP_BITS_1 = 0,
		FT_STOP_BITS_2 = 2
	}

	/// <summary>Same numbers as System.IO.Ports.Parity, which callers cast into it.</summary>
	public enum FT_PARITY : byte
	{
	}

	public enum FT_FLOW_CONTROL : ushort
	{
		FT_FLOW_NONE = 0,
		FT_FLOW_RTS_CTS = 0x100,
		FT_FLOW_DTR_DSR = 0x200,
		FT_FLOW_XON_XOFF = 0x400
	}

	public enum FT_MODEM_STATUS : uint
	{
		FT_CTS = 0x10,
		FT_DSR = 0x20,
		FT_RI = 0x40,
		FT_DCD = 0x80
	}

	public enum FT_EVENT : uint
	{
		FT_EVENT_RXCHAR = 1
	}

	public enum FT_PURGE : uint
	{
		FT_PURGE_RX = 1,
		FT_PURGE_TX = 2
	}
}
