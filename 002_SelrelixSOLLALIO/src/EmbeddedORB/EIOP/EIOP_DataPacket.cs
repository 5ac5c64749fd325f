/*
 * Builds and parses one EIOP packet: a fixed 11-byte header, a data section of up to 128 bytes and
 * a 2-byte CRC, with a 4-byte preamble added when the whole packet is serialized. Senders append
 * typed values with the write methods, which grow one shared byte buffer and keep DataLength equal
 * to its size, then call calculateCRC and read PacketStream. Receivers fill HeaderStream,
 * DataPacketStream and CRC, call checkCRC, and pull values back in the same order with the read
 * methods, which advance a separate read cursor. Multi-byte values go through BitConverter, so
 * they are in the running machine's byte order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Selrelix.SOLLALIO.EmbeddedORB.EIOP
{
    public class EIOP_DataPacket : AbstractEIOPPacket
    {
        /// <summary>
        /// ASCII encoder shared by all instances for fixed and variable strings; characters outside
        /// ASCII are encoded as '?'.
        /// </summary>
        private static readonly ASCIIEncoding _encoding = new ASCIIEncoding();

        //------------------------------------
        // Static Properties
        //------------------------------------
        public static readonly UInt16 EIOP_PREAMBLE_LENGTH = 4;
        /// <summary>
        /// Header layout: bytes 0-3 destination address, 4-7 source address, 8 request id, 9
        /// message type, 10 data length.
        /// </summary>
        public static readonly UInt16 EIOP_HEADER_LENGTH = 11;
        /// <summary>
        /// Largest data section that writeData accepts; longer writes are trimmed back to this size
        /// and rejected.
        /// </summary>
        public static readonly UInt16 EIOP_DATA_PACKET_LENGTH = 128;
        public static readonly UInt16 EIOP_CRC_LENGTH = 2;

        /// <summary>
        /// 4 + 11 + 128 + 2 = 145 bytes for a packet with a full data section.
        /// </summary>
        public static readonly UInt16 EIOP_PACKET_LENGTH = (UInt16)(EIOP_PREAMBLE_LENGTH + EIOP_HEADER_LENGTH + EIOP_DATA_PACKET_LENGTH + EIOP_CRC_LENGTH);
        /// <summary>
        /// 4 + 11 + 2 = 17 bytes for a packet with no data. PacketReceptionHandler uses this value
        /// for CollisionPlausible.
        /// </summary>
        public static readonly UInt16 EIOP_PACKET_MINIMUM_LENGTH = (UInt16)(EIOP_PREAMBLE_LENGTH + EIOP_HEADER_LENGTH + EIOP_CRC_LENGTH);

        public static readonly UInt16 EIOP_PACKET_DATA_REQ_HEADER_LENGTH = 5;
        public static readonly UInt16 EIOP_PACKET_DATA_BYTESTREAM_SIZE_LENGTH = 1;

        /// <summary>
        /// Encoded sizes of the typed values. The STRING sizes are fixed field widths that are
        /// padded with zero bytes.
        /// </summary>
        public static readonly Byte EIOP_DATA_TYPE_SIZE_BYTE = 1;
        public static readonly Byte EIOP_DATA_TYPE_SIZE_SHORT = 2;
        public static readonly Byte EIOP_DATA_TYPE_SIZE_INT = 4;
        public static readonly Byte EIOP_DATA_TYPE_SIZE_FLOAT = 4;
        public static readonly Byte EIOP_DATA_TYPE_SIZE_DOUBLE = 8;
        public static readonly Byte EIOP_DATA_TYPE_SIZE_BOOL = 1;
        public static readonly Byte EIOP_DATA_TYPE_SIZE_STRING8 = 8;
        public static readonly Byte EIOP_DATA_TYPE_SIZE_STRING16 = 16;
        public static readonly Byte EIOP_DATA_TYPE_SIZE_STRING32 = 32;
        public static readonly Byte EIOP_DATA_TYPE_SIZE_STRING64 = 64;
        /// <summary>
        /// Cap on the encoded bytes of a variable string, not counting its 1-byte length prefix.
        /// </summary>
        public static readonly Byte EIOP_DATA_TYPE_MAXSIZE_VARSTRING_DATA = 64;

        /// <summary>
        /// 128 - 5 - 1 = 122, the most data bytes writeByteStream copies after its size byte.
        /// </summary>
        public static readonly Byte EIOP_DATA_TYPE_MAXSIZE_BYTESTREAM_DATA = (Byte)(
            EIOP_DATA_PACKET_LENGTH - EIOP_PACKET_DATA_REQ_HEADER_LENGTH - EIOP_PACKET_DATA_BYTESTREAM_SIZE_LENGTH );

        /// <summary>
        /// CRC engine for this instance. It holds running state, so each computation below is
        /// locked and begins with reset.
        /// </summary>
        private readonly CRC_Calculator _crcCalculator = new CRC_Calculator( CRC_Calculator.CRC_POLY_CCITT, CRC_Calculator.CRC_REM_CCITT, CRC_Calculator.CRC_XOR_CCITT);
        /// <summary>
        /// Data section. Writes append at the end and reads take from _actualReadPosition, and the
        /// two cursors are independent of each other.
        /// </summary>
        private readonly List<Byte> _dataPacketBuffer = new List<byte>();
        /// <summary>
        /// PacketStream writes this first through BitConverter, and PacketReceptionHandler matches
        /// it byte by byte.
        /// </summary>
        public const UInt32 EIOP_PREAMBLE = 0x504F4945;

        //! constructor
        /*!
          This constructor creates the object.
        */
        public EIOP_DataPacket()
        {
        }

        /// <summary>
        /// Stores in _crc the checksum over the 11 header bytes and then the first DataLength data
        /// bytes; the preamble is not covered. PacketStream sends _crc as stored, so call this
        /// after the last write and before reading PacketStream. The header contains the data
        /// length, so changing the length also changes the CRC.
        /// </summary>
        public void calculateCRC()
        {
            lock (_crcCalculator)
            {
                _crcCalculator.reset();
                _crcCalculator.addStream(this.HeaderStream, EIOP_HEADER_LENGTH);
                _crcCalculator.addStream(this.DataPacketStream, DataLength);
                _crc = _crcCalculator.CRCValue;
            }
        }

        /// <summary>
        /// Recomputes the checksum exactly as calculateCRC does and compares it with _crc, which a
        /// receiver sets through the CRC property. The stored value is left unchanged.
        /// </summary>
        public bool checkCRC()
        {
            lock ( _crcCalculator)
            {
                _crcCalculator.reset();
                _crcCalculator.addStream(this.HeaderStream, EIOP_HEADER_LENGTH );
                _crcCalculator.addStream( this.DataPacketStream, DataLength );

                if ( _crc == _crcCalculator.CRCValue )
                {
                    return true;
                }
            }

            return false;
        }


        UInt32 _destinationAddress;

        public UInt32 DestinationAddress
        {
            get { return _destinationAddress; }
            set { _destinationAddress = value; }
        }

        UInt32 _sourceAddress;

        public UInt32 SourceAddress
        {
            get { return _sourceAddress; }
            set { _sourceAddress = value; }
        }

        byte _requestId;

        public byte RequestId
        {
            get { return _requestId; }
            set { _requestId = value; }
        }

        Byte _messageType;
        /// <summary>
        /// Writes, the DataPacketStream setter and the HeaderStream setter all set this length.
        /// </summary>
        Byte _dataLength;

        /// <summary>
        /// Index of the next byte to read from _dataPacketBuffer. Only the DataPacketStream setter
        /// moves it back to 0.
        /// </summary>
        Byte _actualReadPosition = 0;

        public eEIOP_MessageType MessageType
        {
            // The cast does not validate, so any byte is accepted, even a value that names no enum
            // member.
            get { return (eEIOP_MessageType)_messageType; }
            set { _messageType = (byte)value; }
        }

        /// <summary>
        /// Setting this does not resize the buffer. calculateCRC, checkCRC and PacketStream use
        /// this count, not the buffer size.
        /// </summary>
        public Byte DataLength
        {
            get { return _dataLength; }
            set { _dataLength = value; }
        }

        public Byte[] HeaderStream
        {
            get
            {
                // Builds the 11-byte header with the addresses at offsets 0 and 4 in BitConverter
                // order, followed by request id, message type and data length.
                Byte[] result = new Byte[EIOP_HEADER_LENGTH];

                BitConverter.GetBytes( _destinationAddress ).CopyTo( result, 0 );
                BitConverter.GetBytes( _sourceAddress ).CopyTo( result, 4 );
                result[ 8 ] = _requestId;
                result[ 9 ] = _messageType;
                result[ 10 ] = _dataLength;

                return result;
            }
            set
            {
                // Needs at least 11 bytes. It sets DataLength from byte 10 but leaves the data
                // buffer alone, so the data must be supplied afterwards through DataPacketStream.
                _destinationAddress = BitConverter.ToUInt32( value, 0 );
                _sourceAddress = BitConverter.ToUInt32( value, 4 );
                _requestId = value[ 8 ];
                _messageType = value[ 9 ];
                _dataLength = value[ 10 ];
            }
        }

        public Byte[] DataPacketStream
        {
            get
            {
                // Returns a new array, so changing it does not affect the buffer.
                return _dataPacketBuffer.ToArray();
            }
            set
            {
                // Replacing the data restarts reading at the first byte and sets DataLength to the
                // new size; a size above 255 wraps in the Byte cast.
                _actualReadPosition = 0;
                _dataPacketBuffer.Clear();
                _dataPacketBuffer.AddRange( value );
                _dataLength = (Byte)_dataPacketBuffer.Count;
            }
        }

        public Byte[] PacketStream
        {
            get
            {
                // The size is 17 + DataLength; for example, 3 data bytes give 4 + 11 + 3 + 2 = 20
                // bytes.
                Byte[] result = new Byte[EIOP_PREAMBLE_LENGTH + EIOP_HEADER_LENGTH + _dataLength + EIOP_CRC_LENGTH];
                BitConverter.GetBytes(EIOP_PREAMBLE).CopyTo(result, 0);
                BitConverter.GetBytes( _destinationAddress ).CopyTo( result, EIOP_PREAMBLE_LENGTH + 0 );
                BitConverter.GetBytes( _sourceAddress ).CopyTo( result, EIOP_PREAMBLE_LENGTH + 4 );
                result[ EIOP_PREAMBLE_LENGTH + 8 ] = _requestId;
                result[ EIOP_PREAMBLE_LENGTH + 9 ] = _messageType;
                result[ EIOP_PREAMBLE_LENGTH + 10 ] = _dataLength;

                // Data starts at offset 15, and the CRC follows directly after it in BitConverter
                // order, which is how PacketReceptionHandler reads it back.
                _dataPacketBuffer.CopyTo( result, EIOP_PREAMBLE_LENGTH + EIOP_HEADER_LENGTH );
                BitConverter.GetBytes( _crc ).CopyTo( result, EIOP_PREAMBLE_LENGTH + EIOP_HEADER_LENGTH + _dataLength );

                return result;
            }
        }

        UInt16 _crc;

        public UInt16 CRC
        {
            set { _crc = value; }
            get { return _crc; }
        }

        //
        // byte order
        //

        private void writeData( Byte[] data )
        {
            // Appends first and checks afterwards. If the total passes 128, the buffer is cut back
            // to 128 bytes before the throw, which keeps whatever part of the value fit. For
            // example, 126 bytes plus writeInt gives 130, which is trimmed to 128 with two of the
            // four bytes kept.
            _dataPacketBuffer.AddRange( data );

            if ( _dataPacketBuffer.Count > EIOP_DATA_PACKET_LENGTH )
            {
                _dataLength = (Byte)EIOP_DATA_PACKET_LENGTH;
                _dataPacketBuffer.RemoveRange( EIOP_DATA_PACKET_LENGTH, _dataPacketBuffer.Count - EIOP_DATA_PACKET_LENGTH );
                throw new EIOP_DataPacketException( "To much data for EIOP packet!" );
            }
            else
            {
                _dataLength = (byte)_dataPacketBuffer.Count;
            }
        }

        private Byte[] readData( int count )
        {
            try
            {
                // GetRange throws when fewer than count bytes remain past the cursor. The cursor
                // is then not advanced, and the error is rethrown as EIOP_DataPacketException with
                // the cause as the inner exception.
                Byte[] result = _dataPacketBuffer.GetRange( _actualReadPosition, count ).ToArray();
                _actualReadPosition += (Byte)count;
                return result;
            }
            catch ( Exception exp )
            {
                throw new EIOP_DataPacketException( "Not enough data available in EIOP packet!", exp );
            }
        }

        public Byte readByte()
        {
            // Alias for readUByte. writeByte, readByteArray and writeByteArray likewise forward to
            // their unsigned versions.
            return readUByte();
        }

        public void writeByte( Byte byteValue )
        {
            writeUByte( byteValue );
        }

        public Byte[] readByteArray( Byte size )
        {
            return readUByteArray( size );
        }

        public void writeByteArray( Byte[] byteArray, Byte size )
        {
            writeUByteArray( byteArray, size );
        }

        public Byte readUByte()
        {
            return readData( EIOP_DATA_TYPE_SIZE_BYTE )[0];
        }

        public void writeUByte( Byte byteValue )
        {
            Byte[] result = new Byte[EIOP_DATA_TYPE_SIZE_BYTE];
            result[ 0 ] = byteValue;
            writeData( result );
        }

        public Byte[] readUByteArray( Byte size )
        {
            // The array readers read size values one after another. The data does not store the
            // count, so the caller must know it.
            Byte[] result = new Byte[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readUByte();
            }

            return result;
        }

        public void writeUByteArray( Byte[] byteArray, Byte size )
        {
            // The array writers write the first size elements. If the array is shorter than size,
            // IndexOutOfRangeException is thrown after the earlier elements have already been
            // appended.
            for ( int pos = 0; pos < size; pos++ )
            {
                writeUByte( byteArray[pos] );
            }
        }

        public SByte readSByte()
        {
            Byte[] tmpData = readData( EIOP_DATA_TYPE_SIZE_BYTE );
            SByte[] result = new SByte[EIOP_DATA_TYPE_SIZE_BYTE];
            // BlockCopy copies the bit pattern, so the byte 0xFF reads back as -1.
            System.Buffer.BlockCopy(tmpData, 0, result, 0, EIOP_DATA_TYPE_SIZE_BYTE);
            return result[0];
        }

        public void writeSByte( SByte byteValue )
        {
            Byte[] result = new Byte[EIOP_DATA_TYPE_SIZE_BYTE];
            // The cast keeps the bit pattern, so -1 is stored as 0xFF.
            result[0] = (Byte)byteValue;
            writeData( result );
        }

        public SByte[] readSByteArray( Byte size )
        {
            SByte[] result = new SByte[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readSByte();
            }

            return result;
        }

        public void writeSByteArray( SByte[] byteArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeSByte( byteArray[pos] );
            }
        }

        public Int16 readShort()
        {
            // Reads two bytes in machine byte order. The other numeric readers and writers follow
            // the same pattern with their own sizes.
            return BitConverter.ToInt16( readData( EIOP_DATA_TYPE_SIZE_SHORT ), 0 );
        }

        public void writeShort( Int16 shortValue )
        {
            writeData( BitConverter.GetBytes( shortValue ) );
        }

        public Int16[] readShortArray( Byte size )
        {
            Int16[] result = new Int16[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readShort();
            }

            return result;
        }

        public void writeShortArray( Int16[] shortArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeShort( shortArray[pos] );
            }
        }

        public UInt16 readUShort()
        {
            return BitConverter.ToUInt16( readData( EIOP_DATA_TYPE_SIZE_SHORT ), 0 );
        }

        public void writeUShort( UInt16 ushortValue )
        {
            writeData( BitConverter.GetBytes( ushortValue ) );
        }

        public UInt16[] readUShortArray( Byte size )
        {
            UInt16[] result = new UInt16[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readUShort();
            }

            return result;
        }

        public void writeUShortArray( UInt16[] ushortArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeUShort( ushortArray[pos] );
            }
        }

        public Int32 readInt()
        {
            return BitConverter.ToInt32( readData( EIOP_DATA_TYPE_SIZE_INT ), 0 );
        }

        public void writeInt( Int32 intValue )
        {
            writeData( BitConverter.GetBytes( intValue ) );
        }

        public Int32[] readIntArray( Byte size )
        {
            Int32[] result = new Int32[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readInt();
            }

            return result;
        }

        public void writeIntArray( Int32[] intArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeInt( intArray[pos] );
            }
        }

        public UInt32 readUInt()
        {
            return BitConverter.ToUInt32( readData( EIOP_DATA_TYPE_SIZE_INT ), 0 );
        }

        public void writeUInt( UInt32 intValue )
        {
            writeData( BitConverter.GetBytes( intValue ) );
        }

        public UInt32[] readUIntArray( Byte size )
        {
            UInt32[] result = new UInt32[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readUInt();
            }

            return result;
        }

        public void writeUIntArray( UInt32[] uintArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeUInt( uintArray[pos] );
            }
        }

        public Single readFloat()
        {
            return BitConverter.ToSingle( readData( EIOP_DATA_TYPE_SIZE_FLOAT ), 0 );
        }

        public void writeFloat( Single floatValue )
        {
            writeData( BitConverter.GetBytes( floatValue ) );
        }

        public Single[] readFloatArray( Byte size )
        {
            Single[] result = new Single[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readFloat();
            }

            return result;
        }

        public void writeFloatArray( Single[] floatArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeFloat( floatArray[pos] );
            }
        }

        public Double readDouble()
        {
            return BitConverter.ToDouble( readData( EIOP_DATA_TYPE_SIZE_DOUBLE ), 0 );
        }

        public void writeDouble( Double doubleValue )
        {
            writeData( BitConverter.GetBytes( doubleValue ) );
        }

        public Double[] readDoubleArray( Byte size )
        {
            Double[] result = new Double[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readDouble();
            }

            return result;
        }

        public void writeDoubleArray( Double[] doubleArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeDouble( doubleArray[pos] );
            }
        }

        public Boolean readBool()
        {
            // Any non-zero byte reads as true; writeBool stores 1 or 0.
            return BitConverter.ToBoolean( readData( EIOP_DATA_TYPE_SIZE_BOOL ), 0 );
        }

        public void writeBool( Boolean boolValue )
        {
            writeData( BitConverter.GetBytes( boolValue ) );
        }

        public Boolean[] readBoolArray( Byte size )
        {
            Boolean[] result = new Boolean[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readBool();
            }

            return result;
        }

        public void writeBoolArray( Boolean[] boolArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeBool( boolArray[pos] );
            }
        }

        //
        // Strings
        //

        public String readString( Byte stringSize )
        {
            // Appending a NUL guarantees that IndexOf finds one. A field with no terminator
            // returns all stringSize characters, while "AB" followed by zeros returns just "AB".
            String result = _encoding.GetString( readData( stringSize ), 0, stringSize ) + '\0';

            result = result.Substring( 0, result.IndexOf( '\0' ) );
            return result;
        }

        public void writeString( String stringValue, Byte stringSize )
        {
            // Starts from stringSize zero bytes, so a shorter string is zero-padded and a longer
            // one is cut to stringSize bytes with no terminator. For example, "Hello" in an 8-byte
            // field becomes 5 bytes followed by 3 zeros.
            Byte[] dataBytes = _encoding.GetBytes( new String( '\0', stringSize ) );
            Byte[] sourceBytes = _encoding.GetBytes( stringValue );

            for ( int pos = 0; pos < stringSize && pos < sourceBytes.Length; pos++ )
            {
                dataBytes[ pos ] = sourceBytes[ pos ];
            }

            writeData( dataBytes );
        }

        public String readString8()
        {
            // Fixed-width wrappers: each value takes exactly 8, 16, 32 or 64 bytes, whatever its
            // length.
            return readString( EIOP_DATA_TYPE_SIZE_STRING8 );
        }

        public void writeString8( String stringValue )
        {
            writeString( stringValue, EIOP_DATA_TYPE_SIZE_STRING8 );
        }

        public void writeString8Array( String[] stringArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeString8( stringArray[pos] );
            }
        }

        public String[] readString8Array( Byte size )
        {
            String[] result = new String[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readString8();
            }

            return result;
        }

        public String readString16()
        {
            return readString( EIOP_DATA_TYPE_SIZE_STRING16 );
        }

        public void writeString16( String stringValue )
        {
            writeString( stringValue, EIOP_DATA_TYPE_SIZE_STRING16 );
        }

        public void writeString16Array( String[] stringArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeString16( stringArray[pos] );
            }
        }

        public String[] readString16Array( Byte size )
        {
            String[] result = new String[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readString16();
            }

            return result;
        }

        public String readString32()
        {
            return readString( EIOP_DATA_TYPE_SIZE_STRING32 );
        }

        public void writeString32( String stringValue )
        {
            writeString( stringValue, EIOP_DATA_TYPE_SIZE_STRING32 );
        }

        public void writeString32Array( String[] stringArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeString32( stringArray[pos] );
            }
        }

        public String[] readString32Array( Byte size )
        {
            String[] result = new String[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readString32();
            }

            return result;
        }

        public String readString64()
        {
            return readString( EIOP_DATA_TYPE_SIZE_STRING64 );
        }

        public void writeString64( String stringValue )
        {
            writeString( stringValue, EIOP_DATA_TYPE_SIZE_STRING64 );
        }

        public void writeString64Array( String[] stringArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeString64( stringArray[pos] );
            }
        }

        public String[] readString64Array( Byte size )
        {
            String[] result = new String[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readString64();
            }

            return result;
        }

        public String readVarString()
        {
            // The first byte gives how many string bytes follow; if fewer bytes remain than that,
            // readData throws.
            Byte size = readUByte();
            return readString( size );
        }

        public void writeVarString( String inputString )
        {
            Byte[] inputBytes = _encoding.GetBytes( inputString );
            // The encoded bytes are capped at 64 and written after a 1-byte length, with no
            // padding. For example, a 70-character string takes 1 + 64 = 65 bytes and loses its
            // last 6 characters.
            Byte size = (Byte)Math.Min( (int)inputBytes.Length, EIOP_DATA_TYPE_MAXSIZE_VARSTRING_DATA );
            Byte[] dataBytes = new Byte[size];
            Array.Copy( inputBytes, 0, dataBytes, 0, size );
            writeUByte( size );
            writeData( dataBytes );
        }

        public void writeVarStringArray( String[] stringArray, Byte size )
        {
            for ( int pos = 0; pos < size; pos++ )
            {
                writeVarString( stringArray[pos] );
            }
        }

        public String[] readVarStringArray( Byte size )
        {
            String[] result = new String[size];

            for ( int pos = 0; pos < size; pos++ )
            {
                result[pos] = readVarString();
            }

            return result;
        }

        //
        // byte stream
        //

        public Byte[] readByteStream()
        {
            Byte size = readUByte();
            // Puts the size byte itself at index 0 with the data after it, so size 3 gives a
            // 4-byte array. This is the same layout that writeByteStream takes.
            Byte[] result = new Byte[size + EIOP_PACKET_DATA_BYTESTREAM_SIZE_LENGTH];
            result[0] = size;
            Array.Copy( readByteArray( size ), 0, result, EIOP_PACKET_DATA_BYTESTREAM_SIZE_LENGTH, size );

            return result;
        }

        public void writeByteStream( Byte[] byteStream )
        {
            // byteStream[0] is the count of bytes that follow. It is capped at 122, and any bytes
            // beyond that are dropped. The array must hold at least 1 + size bytes, or Array.Copy
            // throws.
            Byte size = Math.Min( byteStream[0], EIOP_DATA_TYPE_MAXSIZE_BYTESTREAM_DATA );
            Byte[] dataBytes = new Byte[size];
            Array.Copy( byteStream, 1, dataBytes, 0, size );
            writeUByte( size );
            writeData( dataBytes );
        }

    }
}
