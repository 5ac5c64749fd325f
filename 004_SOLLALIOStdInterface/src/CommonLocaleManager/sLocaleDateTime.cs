/*
 * Holds a time and date as seconds, minutes, hours, day of month, month and year. The skeleton
 * moves it field by field in declaration order for both getCustomizableDateTime and
 * setCustomizableDateTime.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Client;
namespace SOLLALIO.StdInterface.CommonLocaleManager
{
#pragma warning disable S125, S3376
    /// <summary>
    // shared structure sLocaleDateTime
    /// </summary>
    public struct sLocaleDateTime
    {
        // structure definition
        public byte Sec;
        public byte Min;
        public byte Hour;
        public byte MDay;
        public byte Month;
        /// <summary>
        /// Year is the only 16-bit field. The others are single bytes, and none of them are
        /// range-checked here.
        /// </summary>
        public ushort Year;

        // initializing constructor
        public sLocaleDateTime(
            byte p_btSec,
            byte p_btMin,
            byte p_btHour,
            byte p_btMDay,
            byte p_btMonth,
            ushort p_usYear 
            )
        { 
            Sec = p_btSec;
            Min = p_btMin;
            Hour = p_btHour;
            MDay = p_btMDay;
            Month = p_btMonth;
            Year = p_usYear;
        }

    } // sLocaleDateTime

#pragma warning restore S125, S3376
}
