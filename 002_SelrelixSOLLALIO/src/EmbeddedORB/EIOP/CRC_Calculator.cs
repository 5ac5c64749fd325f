/*
 * Computes a 16-bit CRC one byte at a time, using a 256-entry lookup table that the constructor
 * builds from the polynomial. The running value starts at the initial remainder, and each
 * addStream call folds more bytes into it. CRCValue reads the value with the final XOR applied,
 * and reset starts over, so one instance can serve many computations if reset is called between
 * them. The CCITT constants give the common CRC-16 with polynomial 0x1021, start value 0xFFFF and
 * no final XOR.
 */
using System;

namespace Selrelix.SOLLALIO.EmbeddedORB.EIOP
{
    class CRC_Calculator
    {
        //-----------------------------------------
        // Constants
        //-----------------------------------------

        public const UInt16 CRC_POLY_CCITT = 0x1021;
        public const UInt16 CRC_REM_CCITT = 0xFFFF;
        public const UInt16 CRC_XOR_CCITT = 0x0000;

        #region Local Properties

        public UInt16 CRCValue
        {
            get
            {
                // With a final XOR value of 0, as in the CCITT constants, this returns the running
                // value unchanged.
                return (UInt16)(a_usCRCValue ^ a_usFinalXORValue );
            }
        }

        #endregion
        //------------------------------------
        // Constructor
        //------------------------------------
        //! Constructor
        public CRC_Calculator(UInt16 p_usPolynom, UInt16 p_usInitialReminder, UInt16 p_usFinalXORValue)
        {
            UInt16 r;
            int byte_count;

            a_usPolynom = p_usPolynom;
            a_usInitialReminder = p_usInitialReminder;
            a_usFinalXORValue = p_usFinalXORValue;
                        
           a_ausLookUpTable = new UInt16[256];

            // The counter is a UInt16 so that it can reach 256 and end the loop; a byte counter
            // would wrap to 0 and never stop.
            for ( UInt16 msbyte = 0; msbyte < 256; msbyte++ )
            {
                r = (UInt16)(msbyte << 8);
                for ( byte_count = 0; byte_count < 8; byte_count++ )
                {
                    // Shifts the byte through 8 steps and XORs in the polynomial whenever the top
                    // bit falls out. For example, entry 1 starts as 0x0100, reaches 0x8000 after
                    // seven shifts and becomes 0x1021 on the eighth, because the UInt16 cast drops
                    // the carried bit.
                    if( (r & 0x8000) > 0 )
                        r = (UInt16)((r << 1) ^ a_usPolynom);
                    else
                        r <<= 1;
                }
                a_ausLookUpTable[msbyte] = r;
            }

            a_usCRCValue = a_usInitialReminder;
        }

        public void addStream(Byte[] p_abtStream, int p_iCount)
        {
            byte   data;

            for ( int pos = 0; pos < p_iCount; pos++ )
            {
                // Indexes the table with the high byte of the running CRC XOR the next input byte,
                // then shifts the CRC up one byte and XORs in that entry. Only the first p_iCount
                // bytes of the array are read; a count larger than the array throws
                // IndexOutOfRangeException.
                data = (byte)((a_usCRCValue >> 8) ^ p_abtStream[pos]);
                a_usCRCValue = (UInt16)((a_usCRCValue << 8) ^ a_ausLookUpTable[data]);
            }
        }

        //! reset the computation
        /*! This method resets the computation.
         */
        public void reset()
        {
            a_usCRCValue = a_usInitialReminder;
        }

        UInt16 a_usCRCValue;
        UInt16 a_usPolynom;
        UInt16 a_usInitialReminder;
        UInt16 a_usFinalXORValue;
        UInt16[] a_ausLookUpTable;

    }
}
