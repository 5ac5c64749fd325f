/*
 * EIOP_DataPacket throws this when a write would exceed the 128-byte data section or a read asks
 * for more bytes than remain. It derives directly from Exception and has the usual four
 * constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Selrelix.SOLLALIO.EmbeddedORB.EIOP
{
    [Serializable()]
    public class EIOP_DataPacketException : Exception
    {
        public EIOP_DataPacketException()
            : base()
        {
        }

        public EIOP_DataPacketException( string message )
            : base( message )
        {
        }

        public EIOP_DataPacketException( string message, Exception inner )
            : base( message, inner )
        {
        }
        public EIOP_DataPacketException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }
    }
}
