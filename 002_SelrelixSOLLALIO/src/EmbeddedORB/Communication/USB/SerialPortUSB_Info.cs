using System;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.USB
{
    /// <summary>
    /// Represents a USB Serial Port device inforamation including
    /// friendly name, Vendor id (VID), Prodict id (PID) and a unique number.
    /// </summary>
    public class SerialPortUSB_Info
    {
        #region Public fields

        public String Name;
        public String ComName;
        public String UniqueNumber;
        public String Vid;
        public String Pid;

        #endregion

        #region Public Methods

        /// <summary>
        /// Text shown for a device entry. Null fields appear as empty text, not as "null".
        /// </summary>
        public override string ToString()
        {
            return (Name + " [" + UniqueNumber + "]");
        }

        #endregion
    }
}
