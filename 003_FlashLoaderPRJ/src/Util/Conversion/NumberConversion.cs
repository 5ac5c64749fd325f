/*
 * Converts a string holding either a decimal number or a 0x-prefixed hexadecimal number into an
 * unsigned integer.
 */
namespace FlashLoader_PRJ.Util.Conversion
{
    public class NumberConversion
    {
        public NumberConversion()
        {

        }
        public static uint hexStringToInt(string p_osString)
        {
            uint iRetVal = 0;
            string oTempString = p_osString;
            oTempString = oTempString.ToUpper();

            // The check ignores case because of ToUpper. Example: "0x1f" becomes "1F" and parses
            // as 31, while "31" parses as decimal 31; invalid or out-of-range text throws from
            // uint.Parse.
            if (oTempString.Contains("0X"))
            {
                oTempString = oTempString.Replace("0X", "");
                iRetVal = uint.Parse(oTempString, System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                iRetVal = uint.Parse(oTempString);
            }
            return (iRetVal);
        }
    }
}
