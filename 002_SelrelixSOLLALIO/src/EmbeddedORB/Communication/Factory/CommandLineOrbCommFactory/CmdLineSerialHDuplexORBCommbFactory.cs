using System.Collections.Generic;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory
{
    /// <summary>
    /// ORB command line factory for a half duplex serial port: -serial PortName BaudRate HalfDuplex.
    /// It must stay ahead of the plain serial factory, which ignores the fourth argument.
    /// </summary>
    internal class CmdLineSerialHDuplexORBCommbFactory : IComdLineOrbFactory
    {
        private readonly List<string> _optionList = new List<string>
                                                        {
                                                            "-serial",
                                                            "PortName",
                                                            "BaudRate",
                                                            "HalfDuplex"
                                                        };

        public List<string> Options
        {
            get
            {
                return _optionList;
            }
        }

        /// <summary>
        /// Parse the command line for a half duplex serial ORB comm connection
        /// </summary>
        /// <param name="parseArgs">Main arg[] </param>
        /// <param name="createInfoRef">reference to string where the OrbCommInfo is saved to</param>
        /// <returns>new created half duplex serial ORB_Communication or null</returns>
        public ORB_Communication ParseAndCreateOrbComm(string[] parseArgs, ref string createInfoRef)
        {
            if (parseArgs.Length <= 4) return null;
            if (parseArgs[1].Equals(_optionList[0]) && parseArgs[4].Equals(_optionList[3]))
            {
                var portName = parseArgs[2];
                var baudRate = int.Parse(parseArgs[3]);
                if (createInfoRef != null)
                {
                    createInfoRef = portName + "[" + baudRate + "] - HalfDuplex";
                }

                return ORB_CommunicationFactory.createSerialHalfDuplex(portName, baudRate);
            }
            return null;
        }
    }
}
