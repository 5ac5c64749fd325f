/*
 * Label that shows a float through a numeric format string and parses its text back on read.
 * Example: with the default "0.0", setting Value to 3.14 shows "3.1", and reading Value then
 * returns 3.1.
 */
using System.Windows.Forms;

namespace FlashLoader_PRJ.Util.Components
{
    /// <summary>
    /// Darstellung Wert
    /// </summary>
    public class ValueLabel : Label
    {
        private string a_osFormatString = "0.0";

        public string Format
        {
            get { return a_osFormatString; }
            set { a_osFormatString = value; }
        }

        public float Value
        {
            get { return float.Parse(this.Text); }
            set { this.Text = value.ToString(a_osFormatString); }
        }
    }
}
