/*
 * Reassembles an EIOP packet from incoming bytes, one byte per receiveByte call. A state machine
 * searches for the 4-byte preamble, then collects the 11-byte header, DataLength data bytes
 * (skipped when zero) and the 2-byte CRC into a new EIOP_DataPacket, ending in Finished. The
 * handler starts in Finished, where incoming bytes are ignored, so reset must be called before
 * reception begins. ReceivedDataPacket hands out the finished packet once and then resets. The CRC
 * is stored but not checked here, so callers use checkCRC.
 */
using System;

namespace Selrelix.SOLLALIO.EmbeddedORB.EIOP
{
    public class PacketReceptionHandler
    {
        public ReceptionMode Mode
        {
            get { return a_enReceptionMode; }
        }

        public EIOP_DataPacket ReceivedDataPacket
        {
            get 
            {
                // Returns null until a packet is complete. A complete packet is returned only
                // once, because the getter resets the handler back to preamble search.
                if ( a_enReceptionMode == ReceptionMode.Finished )
                {
                    EIOP_DataPacket result = a_oReceptionPacket;
                    reset();
                    return result;
                }

                return null;
            }
        }

        public bool CollisionPlausible
        {
            get
            {
                // True while the handler is still searching for a preamble and at least 17 bytes,
                // the size of the smallest whole packet, have arrived without one.
                if ( a_enReceptionMode == ReceptionMode.Preamble && a_btActualPosition >= EIOP_DataPacket.EIOP_PACKET_MINIMUM_LENGTH ) 
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The last four bytes seen while searching for the preamble, with the newest in the top
        /// byte.
        /// </summary>
        protected UInt32 l_uiEIOP_Identifier_Buffer;       
        protected ReceptionMode a_enReceptionMode = ReceptionMode.Finished;
        /// <summary>
        /// Counts bytes in the current phase: unmatched bytes in Preamble, and bytes stored so far
        /// in Header, Data and CRC.
        /// </summary>
        protected Byte a_btActualPosition = 0;
        
        /// <summary>
        /// Buffer for the phase in progress, sized for the header, the data or the CRC.
        /// </summary>
        protected Byte[] a_btInputStream;
        protected EIOP_DataPacket a_oReceptionPacket;

        public void reset()
        {
            reset(true);
        }
        
        public void reset( bool p_bForceReset )
        {
            // A forced reset, or any reset after Finished, starts a fresh preamble search and
            // drops the packet. An unforced reset in Preamble clears only the byte count, which
            // keeps the partial preamble and clears CollisionPlausible. An unforced reset during
            // Header, Data or CRC changes nothing, so a packet being received is kept.
            if ( a_enReceptionMode == ReceptionMode.Finished | p_bForceReset)
            {
                l_uiEIOP_Identifier_Buffer = 0;
                a_btActualPosition = 0;
                a_oReceptionPacket = null;
                a_enReceptionMode = ReceptionMode.Preamble;
            }
            else if ( a_enReceptionMode == ReceptionMode.Preamble )
            {
                a_btActualPosition = 0;
            }
        }

        public void receiveByte( Byte p_btByte )
        {
            // There is no case for Finished, so bytes received after a packet completes, and
            // before it is taken or reset, are dropped.
            switch ( a_enReceptionMode )
            {
                    //------------------
                    // Receive Preamble
                    //------------------
                case ReceptionMode.Preamble:

                    // shift Preamble
                    l_uiEIOP_Identifier_Buffer >>= 8;
                    // Each new byte enters at the top and the older ones move down, so the value
                    // equals EIOP_PREAMBLE when the last four bytes arrived least significant
                    // first. That is the order BitConverter.GetBytes produces on a little-endian
                    // machine.
                    l_uiEIOP_Identifier_Buffer |= (UInt32)p_btByte << 24;

                    if ( l_uiEIOP_Identifier_Buffer == EIOP_DataPacket.EIOP_PREAMBLE )
                    {
                        // Preamble received
                        l_uiEIOP_Identifier_Buffer = 0;
                        a_btActualPosition = 0;
                        a_oReceptionPacket = new EIOP_DataPacket();
                        a_btInputStream = new Byte[EIOP_DataPacket.EIOP_HEADER_LENGTH];
                        a_enReceptionMode = ReceptionMode.Header;
                    }
                    else
                    {
                        //Preamble not received
                        a_btActualPosition++;
                    }

                    break;

                    //------------------
                    // Receive Header
                    //------------------
                case ReceptionMode.Header:
                        
                    a_btInputStream[a_btActualPosition++] = p_btByte;

                    // if header complete
                    if ( a_btActualPosition >= EIOP_DataPacket.EIOP_HEADER_LENGTH )
                    {
                        // Header received
                        a_oReceptionPacket.HeaderStream = a_btInputStream;
                        a_btActualPosition = 0;

                        // DataLength came from byte 10 of the header just set; a zero length goes
                        // straight to the CRC phase.
                        if ( a_oReceptionPacket.DataLength > 0 )
                        {
                            // Data received
                            a_btInputStream = new Byte[a_oReceptionPacket.DataLength];
                            a_enReceptionMode = ReceptionMode.Data;
                        }
                        else
                        {
                            // no Data received
                            a_btInputStream = new Byte[EIOP_DataPacket.EIOP_CRC_LENGTH];
                            a_enReceptionMode = ReceptionMode.CRC;
                        }
                    }

                    break;

                    //------------------
                    // Receive Data
                    //------------------
                case ReceptionMode.Data:
                        
                    // Data bytes are stored until DataLength of them have arrived. They are then
                    // handed over as a whole, which also resets the packet's read cursor.
                    a_btInputStream[a_btActualPosition++] = p_btByte;

                    // if Data complete
                    if ( a_btActualPosition >= a_oReceptionPacket.DataLength )
                    {
                        // Data received
                        a_oReceptionPacket.DataPacketStream = a_btInputStream;
                        a_btInputStream = new Byte[EIOP_DataPacket.EIOP_CRC_LENGTH];
                        a_btActualPosition = 0;
                        a_enReceptionMode = ReceptionMode.CRC;
                    }
                    break;

                    //------------------
                    // Receive CRC
                    //------------------
                case ReceptionMode.CRC:
                        
                    // Once both bytes are in, they are decoded with BitConverter, matching how
                    // PacketStream wrote them.
                    a_btInputStream[a_btActualPosition++] = p_btByte;
                    
                    // if CRC complete
                    if ( a_btActualPosition >= EIOP_DataPacket.EIOP_CRC_LENGTH )
                    {
                        // CRC received
                        a_oReceptionPacket.CRC = BitConverter.ToUInt16( a_btInputStream, 0 );
                        a_btActualPosition = 0;
                        a_enReceptionMode = ReceptionMode.Finished;
                    }
                    break;
            }
        }
    }
}
