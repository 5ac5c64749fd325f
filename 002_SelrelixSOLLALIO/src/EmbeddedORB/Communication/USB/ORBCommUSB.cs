using Selrelix.SOLLALIO.EmbeddedORB.Communication.SerialInterface;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.USB
{
    /// <summary>
    /// The communication object for connecting the ORB with an
    /// with an 'USB_Port' or 'SerialPortUSB' connection supported by the '.NET' system libraries
    /// </summary>
    public class ORBCommUSB : ORBCommSerialInterface
    {
        #region Constructors

        /// <summary>
        /// Instantiates a new USB communication object
        /// with specified serial port device (SerialPortUSB).
        /// </summary>
        /// <param name="usbPort">the serial port device (SerialPortUSB)</param>
        public ORBCommUSB(SerialPortUSB usbPort)
            : base(usbPort)
        { }

        #endregion
    }
}
