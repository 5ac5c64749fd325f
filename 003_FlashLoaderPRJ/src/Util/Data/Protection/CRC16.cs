namespace FlashLoader_PRJ.Util.Data.Protection
{
    /// <summary>
    /// Bitwise CRC-16, most significant bit first, with polynomial 0x1021, start value 0xFFFF and
    /// no final XOR. Data may be added in several calls; the result equals one call over the joined
    /// bytes.
    /// </summary>
    public class CRC16
    {
        #region Private Attributes
        /// <summary>
        /// Bits above bit 15 pile up from the shifts but never reach the low 16 bits that CRC
        /// returns.
        /// </summary>
        private uint a_uiCRC;

        #endregion

        #region Public Properties

        /// <summary>
        /// Current CRC value
        /// </summary>
        public ushort CRC
        {
            get
            {
                return (ushort)a_uiCRC;
            }
        }
        #endregion

        #region Constructors

        public CRC16()
        {
            reset();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// resets the current crc value
        /// </summary>
        public void reset()
        {
            a_uiCRC = 0xFFFF;
        }
        /// <summary>
        /// adds data to the crc calculation 
        /// </summary>
        /// <param name="a_btData">datafield for crc calculation</param>
        public void addData(byte[] a_btData)
        {
            foreach (byte btData in a_btData)
            {
                a_uiCRC ^= (uint)btData << 8;           // pull in the next byte of data
                for (int i = 0; i < 8; i++)//*** 8 bit per Byte
                {
                    if ((a_uiCRC & 0x8000) != 0)  // check for a 1 in bit 15
                    {
                        a_uiCRC = (a_uiCRC << 1) ^ 0x1021;          //*** XOR with CRC-CCITT Polynomial
                    }
                    else                                            
                    {
                        a_uiCRC <<= 1;
                    }
                }
            }
        }
        #endregion
    }
}
