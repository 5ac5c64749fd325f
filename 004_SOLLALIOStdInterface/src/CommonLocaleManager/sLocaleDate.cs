/*
 * Holds a calendar date as day of month, month and year, and is passed to the access object's
 * setDate. The constructor sets all three fields without checks.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Client;
namespace SOLLALIO.StdInterface.CommonLocaleManager
{
#pragma warning disable S125, S3376
    /// <summary>
    // shared structure sLocaleDate
    /// </summary>
    public struct sLocaleDate
    {
        // structure definition
        public byte MDay;
        public byte Month;
        /// <summary>
        /// Year is 16 bits wide, matching the readUShort the skeleton uses for it.
        /// </summary>
        public ushort Year;

        // initializing constructor
        public sLocaleDate(
            byte p_btMDay,
            byte p_btMonth,
            ushort p_usYear 
            )
        { 
            MDay = p_btMDay;
            Month = p_btMonth;
            Year = p_usYear;
        }

    } // sLocaleDate

#pragma warning restore S125, S3376
}
