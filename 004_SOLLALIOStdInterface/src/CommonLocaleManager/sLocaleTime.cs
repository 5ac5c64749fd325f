/*
 * Holds a time of day as seconds, minutes and hours for setTime. The constructor assigns all three
 * fields without checking ranges.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Client;
namespace SOLLALIO.StdInterface.CommonLocaleManager
{
#pragma warning disable S125, S3376
    /// <summary>
    // shared structure sLocaleTime
    /// </summary>
    public struct sLocaleTime
    {
        // structure definition
        public byte Sec;
        public byte Min;
        /// <summary>
        /// The declaration order matches the order in which the skeleton reads the fields from the
        /// packet.
        /// </summary>
        public byte Hour;

        // initializing constructor
        public sLocaleTime(
            byte p_btSec,
            byte p_btMin,
            byte p_btHour 
            )
        { 
            Sec = p_btSec;
            Min = p_btMin;
            Hour = p_btHour;
        }

    } // sLocaleTime

#pragma warning restore S125, S3376
}
