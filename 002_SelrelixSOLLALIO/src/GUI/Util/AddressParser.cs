using System;
using System.Linq;
using System.Globalization;

namespace Selrelix.SOLLALIO.GUI.Util
{
    /// <summary>
    /// this utility parses addresses in different formats
    /// </summary>
    public class AddressParser
    {
        /// <summary>
        /// Accepts decimal or hex marked by "0x" in either case; text that is null, empty,
        /// non-numeric or beyond uint range throws.
        /// </summary>
        public static uint parseAddress(string p_osAddressString)
        {
            uint result = uint.MaxValue;
            string addressString = p_osAddressString; 

            //check for hexa format identifier
            addressString = addressString.ToUpper();
            if (addressString.Contains("0X"))
            {
                // Every "0X" in the text is removed, not only a leading one; e.g. "0x1A" parses to
                // 26.
                addressString = addressString.Replace("0X", "");
                result = uint.Parse(addressString, NumberStyles.HexNumber);
            }
            //otherwise convert as decimal value
            else
            {
                result = uint.Parse(addressString);
            }

            return result;
        }
    } //class AddressParser
}
