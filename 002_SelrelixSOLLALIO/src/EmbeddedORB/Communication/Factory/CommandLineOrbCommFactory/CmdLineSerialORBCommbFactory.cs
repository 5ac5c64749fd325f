using System.Collections.Generic;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory
{
    /// <summary>
    /// ORB command line factory for a serial port: -serial PortName BaudRate
    /// </summary>
    internal class CmdLineSerialORBCommbFactory : IComdLineOrbFactory
    {
        private readonly List<string> _optionList = new List<string>
                                                        {
                                                            "-serial",
                                                            "PortName",
                                                            "BaudRate"
                                                        };

        public List<string> Options
        {
            get
            {
                return _optionList;
            }
        }

        /// <summary>
        /// Parse the command line for a serial ORB comm connection
        /// </summary>
        /// <param name="parseArgs">Main arg[] </param>
        /// <param name="createInfoRef">reference to string where the OrbCommInfo is saved to</param>
        /// <returns>new created serial ORB_Communication or null</returns>
        public ORB_Communication ParseAndCreateOrbComm(string[] parseArgs, ref string createInfoRef)
        {
            if (parseArgs.Length <= 3) return null;
            if (parseArgs[1].Equals(_optionList[0]))
            {
                var portName = parseArgs[2];
                var baudRate = int.Parse(parseArgs[3]);
                if (createInfoRef != null)
                {
                    createInfoRef = portName + "[" + baudRate + "]";
                }

                return ORB_CommunicationFactory.createSerial(portName, baudRate);
            }
            return null;
        }
    }
}
