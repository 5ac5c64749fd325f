using System;
using System.Runtime.InteropServices;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.SerialInterface
{
	/// <summary>
	/// Klasse für den Zugriff auf eine serielle Schnittstelle über die API-Funktionen 
	/// des Betriebssystems.
	/// </summary>
	public class NativeSerialPort
	{
		#region DCB Structure definition
        /// <summary>
        /// Field order and types follow the Win32 DCB layout, because the struct is passed by ref
        /// to GetCommState and SetCommState. Reordering or retyping a field shifts every later
        /// field.
        /// </summary>
        public struct DCB
        {
            public int DCBlength;
            public int BaudRate;
            /// <summary>
            /// Win32 packs the DCB bit flags into this one word. open() rebuilds it from scratch,
            /// ORing in the parity bit and the DTR/RTS enum values as they stand.
            /// </summary>
            public uint Flags;
            public ushort wReserved;
            public ushort XonLim;
            public ushort XoffLim;
            public byte ByteSize;
            public byte Parity;
            public byte StopBits;
            public char XonChar;
            public char XoffChar;
            public char ErrorChar;
            public char EofChar;
            public char EvtChar;
            public ushort wReserved1;
        }
		#endregion

		#region COMMTIMEOUTS Structure definition
        /// <summary>
        /// Layout must match Win32 COMMTIMEOUTS. All values are in milliseconds.
        /// </summary>
        private struct COMMTIMEOUTS
        {
            public Int32 ReadIntervalTimeout;
            public Int32 ReadTotalTimeoutMultiplier;
            public Int32 ReadTotalTimeoutConstant;
            public Int32 WriteTotalTimeoutMultiplier;
            public Int32 WriteTotalTimeoutConstant;
        }
		#endregion

		#region OVERLAPPED Structure definition
        /// <summary>
        /// Only passed to satisfy the ReadFile/WriteFile signature. The port is opened without the
        /// overlapped flag, so calls stay synchronous.
        /// </summary>
        private struct OVERLAPPED
        {
            public Int32 Internal;
            public Int32 InternalHigh;
            public Int32 Offset;
            public Int32 OffsetHigh;
            public Int32 hEvent;
        }
		#endregion

		#region members


		// constants
        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const int OPEN_EXISTING = 3;
        /// <summary>
        /// Handles are kept as int, so CreateFile's failure value shows up as -1. isOpen and
        /// close() rely on this sentinel.
        /// </summary>
        private const int INVALID_HANDLE_VALUE = -1;

        // public members
		private string _portName = "COM1";
		public string PortName
		{
			get {return _portName; }
			set {_portName = value; }
		}

		private NS_BAUD_RATES _baudRate = NS_BAUD_RATES.CBR_9600;
		public NS_BAUD_RATES BaudRate
		{
			get { return _baudRate; }
			set { _baudRate = value; }
		}

		private NS_STOP_BITS _stopBits;
		public NS_STOP_BITS StopBits
		{
			get { return _stopBits; }
			set { _stopBits = value; }
		}

		private NS_PARITY _parity;
		public NS_PARITY Parity
		{
			get { return _parity; }
			set { _parity = value; }
		}

        NS_WORD_LENGTH wordLength = NS_WORD_LENGTH.BITS_8;
		public NS_WORD_LENGTH DataBits
		{
			get { return wordLength; }
			set { wordLength = value; }
		}

		private NS_DTR_CONTROL _dtrControl;
		public NS_DTR_CONTROL DtrControl
		{
			get { return _dtrControl; }
			set { _dtrControl = value; }
		}

		private NS_RTS_CONTROL _rtsControl;
		public NS_RTS_CONTROL RtsControl
		{
			get { return _rtsControl; }
			set { _rtsControl = value; }
		}

		private int _readTimeOut = 100;
		public int ReadTimeout
		{
			get { return _readTimeOut; }
			set { _readTimeOut = value; }
		}

		private int _writeTimeOut = 100;
		public int WriteTimeout
		{
			get { return _writeTimeOut; }
			set { _writeTimeOut = value; }
		}

		/// <summary>
		/// Gibt den Zustand der seriellen Schnittstelle an.
		/// </summary>
		public bool isOpen
		{
			// Open means "holds a handle other than -1". close() puts the sentinel back.
			get { return (_handle == INVALID_HANDLE_VALUE) ? false : true; }
		}

		// private members
        int _inputBufferSize = 128;
        int _outputBufferSize = 128;
        int _handle = INVALID_HANDLE_VALUE;
		#endregion

		#region WinAPI functions

		/// <summary>
		/// Gibt ein Handle auf die Verbindung zum COM-Port zurück. Falls die Verbindung nicht zustande kommt, ist der 
		/// zurückgegebene Wert "INVALD_HANDLE_VALUE".
		/// Eine Beschreibung der Funktion CreateFile ist unter http://msdn2.microsoft.com/en-us/library/aa363858.aspx verfügbar.
		/// </summary>
		/// <param name="FileName"></param>
		/// <param name="dwDesiredAccess"></param>
		/// <param name="dwShareMode"></param>
		/// <param name="SecurityAttributes"></param>
		/// <param name="dwCreationDisposition"></param>
		/// <param name="dwFlagsAndAttributes"></param>
		/// <param name="hTemplateFile"></param>
		/// <returns></returns>
        [DllImport("kernel32.dll")]
        private static extern int CreateFile(
            string FileName,
            uint dwDesiredAccess,
            uint dwShareMode,
            int SecurityAttributes,
            uint dwCreationDisposition,
            uint dwFlagsAndAttributes,
            int hTemplateFile);

		/// <summary>
		/// Wrapper-Funktion für das Holen der DCB-Informationen der seriellen Schnittstelle.
		/// Die Beschreibung der DCB-Struktur ist unter http://msdn.microsoft.com/en-us/library/aa363214(VS.85).aspx abgelegt.
		/// </summary>
		/// <param name="hFile">Handle auf die offene Datei</param>
		/// <param name="lpDCB">Referenz auf die DCB-Struktur</param>
		/// <returns>Gibt "true" zurück, falls die Funktion erfolgreich war.</returns>
        [DllImport("kernel32.dll")]
        private static extern bool GetCommState(int hFile, ref DCB lpDCB);

		/// <summary>
		/// Wrapper-Funktion für das Ausfüllen/Setzen der DCB-Struktur.
		/// Die Beschreibung der DCB-Struktur ist unter http://msdn.microsoft.com/en-us/library/aa363214(VS.85).aspx abgelegt.
		/// </summary>
		/// <param name="lpDef">Text, welcher die zu übernehmenden Informationen beinhaltet</param>
		/// <param name="lpDCB">Referenz auf die DCB-Struktur</param>
		/// <returns>Gibt "true" zurück, falls die Funktion erfolgreich war.</returns>
        [DllImport("kernel32.dll")]
        private static extern bool BuildCommDCB(string lpDef, ref DCB lpDCB);

		/// <summary>
		/// Wrapper-Funktion für das Setzen der Inhalte der DCB-Struktur in die serielle Schnittstelle.
		/// Die Beschreibung der DCB-Struktur ist unter http://msdn.microsoft.com/en-us/library/aa363214(VS.85).aspx abgelegt.
		/// </summary>
		/// <param name="hFile">Handle auf die offene Datei</param>
		/// <param name="lpDCB">Referenz auf die DCB-Struktur</param>
		/// <returns>Gibt "true" zurück, falls die Funktion erfolgreich war.</returns>
        [DllImport("kernel32.dll")]
        private static extern bool SetCommState(int hFile, ref DCB lpDCB);

		/// <summary>
		/// Wrapper-Funktion für das Holen der Timeout-Informationen der seriellen Schnittstelle.
		/// Die Beschreibung der COMMTIMEOUTS-Struktur ist unter http://msdn.microsoft.com/en-us/library/aa363189(VS.85).aspx abgelegt.
		/// </summary>
		/// <param name="hFile">Handle auf die offene Datei</param>
		/// <param name="lpCommTimeouts">Referenz auf die COMMTIMEOUTS-Struktur</param>
		/// <returns>Gibt "true" zurück, falls die Funktion erfolgreich war.</returns>
        [DllImport("kernel32.dll")]
        private static extern bool GetCommTimeouts(int hFile, ref COMMTIMEOUTS lpCommTimeouts);

		/// <summary>
		/// Wrapper-Funktion für das Setzen der Timeout-Informationen der seriellen Schnittstelle.
		/// Die Beschreibung der COMMTIMEOUTS-Struktur ist unter http://msdn.microsoft.com/en-us/library/aa363189(VS.85).aspx abgelegt.
		/// </summary>
		/// <param name="hFile">Handle auf die offene Datei</param>
		/// <param name="lpCommTimeouts">Referenz auf die COMMTIMEOUTS-Struktur</param>
		/// <returns>Gibt "true" zurück, falls die Funktion erfolgreich war.</returns>
        [DllImport("kernel32.dll")]
        private static extern bool SetCommTimeouts(int hFile, ref COMMTIMEOUTS lpCommTimeouts);

		/// <summary>
		/// Wrapper-Funktion für das Setzen der initialen Buffer-Werte der seriellen Schnittstelle.
		/// Die Betriebssystemfunktion kann jedoch unter gewissen Bedingungen die Werte auch selbst setzen, wenn die übergebenen Werte unpassend sind.
		/// </summary>
		/// <param name="hFile">Handle auf die offene Datei</param>
		/// <param name="dwInputBuffer">gewünschte Größe des Input-Buffers</param>
		/// <param name="dwOutputBuffer">gewünschte Größe des Output-Buffers</param>
		/// <returns>Gibt "true" zurück, falls die Funktion erfolgreich war.</returns>
        [DllImport("kernel32.dll")]
        private static extern bool SetupComm(int hFile, int dwInputBuffer, int dwOutputBuffer);

		/// <summary>
		/// Wrapper-Funktion für das Lesen von Bytes aus der seriellen Schnittstelle.
		/// Die Anzahl der tatsächlich gelesenen Bytes wird über den "out"-Parameter "lpNumberOfBytesRead" zurückgegeben.
		/// </summary>
		/// <param name="hFile">Handle auf die offene Datei</param>
		/// <param name="lpBuffer">Buffer in den die gelesenen Daten geschrieben werden</param>
		/// <param name="nNumberOfBytesToRead">maximale Länge des Datenpuffers</param>
		/// <param name="lpNumberOfBytesRead">Die Anzahl der tatsächlich gelesenen Bytes.</param>
		/// <param name="lpOverlapped">wird nicht genutzt</param>
		/// <returns>Gibt "true" zurück, falls die Funktion erfolgreich war.</returns>
        [DllImport("kernel32.dll")]
        private static extern bool ReadFile(int hFile, byte[] lpBuffer, int nNumberOfBytesToRead, ref int lpNumberOfBytesRead, ref OVERLAPPED lpOverlapped);

		/// <summary>
		/// Wrapper-Funktion für das Schreiben von Bytes auf die serielle Schnittstelle.
		/// Die Anzahl der tatsächlich geschriebenen Bytes wird über den "out"-Parameter "lpNumberOfBytesWritten" zurückgegeben.
		/// </summary>
		/// <param name="hFile">Handle auf die offene Datei</param>
		/// <param name="lpBuffer">Buffer der die die zu schreibenden Daten enthält</param>
		/// <param name="nNumberOfBytesToWrite">maximale Anzahl der Bytes die zu schreiben sind</param>
		/// <param name="lpNumberOfBytesWritten">Die Anzahl der tatsächlich geschriebenen Bytes.</param>
		/// <param name="lpOverlapped">wird nicht genutzt</param>
		/// <returns>Gibt "true" zurück, falls die Funktion erfolgreich war.</returns>
        [DllImport("kernel32.dll")]
        private static extern bool WriteFile(int hFile, byte[] lpBuffer, int nNumberOfBytesToWrite, ref int lpNumberOfBytesWritten, ref OVERLAPPED lpOverlapped);

		/// <summary>
		/// Schließt die geöffnete Verbindung zum COM-Port
		/// </summary>
		/// <param name="hObject">Handle auf die offene Datei</param>
		/// <returns>Gibt "true" zurück, falls die Funktion erfolgreich war.</returns>
        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(int hObject);

		/// <summary>
		/// Holt den letzzten Fehlercode des vorangegangenen WIN32-API-Calls
		/// </summary>
		/// <returns>Fehlerkode</returns>
        [DllImport("kernel32.dll")]
        private static extern uint GetLastError();
		#endregion


		#region public functions

		/// <summary>
		/// Die Funktion öffnet eine Verbindung zur seriellen Schnittstelle.
		/// Vor dem Aufruf dieser Funktion müssen die Betribsparameter hinreichend in den o.a. public-Membern 
		/// spezifiziert sein.
		/// </summary>
        public void open()
        {
            // Both structs are filled by GetCommState/GetCommTimeouts first, so fields not
            // assigned below keep the driver's current values.
            DCB dcb = new DCB();
            COMMTIMEOUTS cto = new COMMTIMEOUTS();

			// COM#: öffnen
            _handle = CreateFile(_portName + ":", GENERIC_READ | GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);
            if (_handle == INVALID_HANDLE_VALUE)
            {
                throw new ApplicationException("Comm Port Can Not Be Opened");
            }

			// Timeouts setzen
            GetCommTimeouts(_handle, ref cto);
            // A read returns after at most ReadTimeout ms in total, with whatever bytes have
            // arrived by then. With the default of 100, a read on a silent line comes back after
            // about 100 ms with 0 bytes.
            cto.ReadTotalTimeoutConstant = _readTimeOut;
            cto.ReadTotalTimeoutMultiplier = 0;
            // The write timeout is per byte. With WriteTimeout 100, a 10-byte write may take up to
            // 100 × 10 = 1000 ms.
            cto.WriteTotalTimeoutMultiplier = _writeTimeOut;
            cto.WriteTotalTimeoutConstant = 0;
            SetCommTimeouts(_handle, ref cto);

			// Buffergrößen setzen
            SetupComm(_handle, _inputBufferSize, _outputBufferSize);

			// DCB ausfüllen
            GetCommState(_handle, ref dcb);
            // Enum values are written straight into the DCB, so each enum's numeric values must be
            // the Win32 codes for that field.
            dcb.BaudRate = (int)_baudRate;
            dcb.Parity = (byte)_parity;
            dcb.ByteSize = (byte)wordLength;
            dcb.StopBits = (byte)_stopBits;

			dcb.Flags = 0; //bitfield zum schluß setzen

            // Bit 0x2 is the fParity flag, set only when a parity other than the zero value is
            // chosen.
            if (_parity > 0)
            {
                dcb.Flags |= 2;
            }
            // DTR and RTS control values are ORed into Flags as they are, so they must already sit
            // at their bit positions within the DCB flag word.
            dcb.Flags |= (uint)_dtrControl;
            dcb.Flags |= (uint)_rtsControl;

			// DCB-Block in Schnittstelle setzden
            if (!SetCommState(_handle, ref dcb))
            {
				// The error code is read right after the failing call, before any other API call
				// can overwrite it.
				uint ret = GetLastError();
				close();
                throw new ApplicationException("Comm Port Can Not Be Configured" + ret.ToString());
            }
		}

		/// <summary>
		/// Schließt die geöffnete Verbindung zum COM-Port
		/// </summary>
		public void close()
		{
			// Resetting the handle unconditionally makes repeated close() calls harmless.
			if(isOpen)
				NativeSerialPort.CloseHandle(_handle);
			_handle = INVALID_HANDLE_VALUE;
		}

		/// <summary>
		/// Liest die angeforderte Anzahl von Bytes aus er seriellen Schnittstelle, falls soviele vorhanden sind. Tatsächlich 
		/// gelesene Bytes werden zurückgegeben.
		/// </summary>
		/// <param name="bytesToRead">Anzahl der zuleßenden Bytes</param>
		/// <returns>Gelesene Bytes.</returns>
		public byte[] read(int bytesToRead)
		{
			// On timeout bytesRead can be smaller than bytesToRead, even 0. The result is then
			// shorter, possibly empty.
			byte[] readBuffer = new byte[bytesToRead];
			int bytesRead = 0;
			OVERLAPPED ov = new OVERLAPPED();

			// Daten holen
			NativeSerialPort.ReadFile(_handle, readBuffer, bytesToRead, ref bytesRead, ref ov);
			
			// buffer entsprechend der gelesenen Bytes anpassen
			byte[] readValues = new byte[bytesRead];
			
			//ausgelesenen Bytes in den zurückzugebenden Array schreiben
			System.Array.Copy(readBuffer, readValues, bytesRead);
			return readValues;
		}

		/// <summary>
		/// Reads one byte. It blocks up to ReadTimeout and throws if nothing arrived in that time.
		/// </summary>
		public byte readByte()
		{
			NativeSerialPort.OVERLAPPED ov = new NativeSerialPort.OVERLAPPED();
			byte[] readValue = new byte[1];
			int bytesRead = 0;
			NativeSerialPort.ReadFile(_handle, readValue, 1, ref bytesRead, ref ov);
			if (bytesRead == 0)
				throw new Exception("Byte read timeout.");
			return readValue[0];
		}

		/// <summary>
		/// Schreibfunktion für die serielle Schnittstelle.
		/// </summary>
		/// <param name="writeBytes">zu schreibender Buffer</param>
		public void write(byte[] writeBytes)
		{
			int bytesWritten = 0;
			NativeSerialPort.OVERLAPPED ov = new NativeSerialPort.OVERLAPPED(); 
			// Blocks until the bytes are written or the per-byte write timeout runs out.
			if (!NativeSerialPort.WriteFile(_handle, writeBytes, writeBytes.Length, ref bytesWritten, ref ov)
				|| bytesWritten != writeBytes.Length)
				throw new ApplicationException("Comm Port Write Failed");
		}

		#endregion

	}
}
