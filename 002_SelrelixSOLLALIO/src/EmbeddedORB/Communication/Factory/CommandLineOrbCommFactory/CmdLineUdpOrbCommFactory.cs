using System;
using System.Collections.Generic;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory
{
    internal class CmdLineUdpOrbCommFactory : IComdLineOrbFactory
    {
        /// <summary>
        /// Same "-tcp" switch as TCP. The fourth entry is the literal compared with parseArgs[4] to
        /// pick UDP.
        /// </summary>
        private readonly List<string> _optionList = new List<string>
                                                        {
                                                            "-tcp",
                                                            "Address",
                                                            "Port",
                                                            "UDP"
                                                        };

        #region Public Options - return list of options
        /// <summary>
        /// The command line params
        /// </summary>
        public List<string> Options
        {
            get
            {
                return _optionList;
            }
        }
        #endregion

        #region Pulic Methode: ParseAndCreateOrbComm - parse the ORB comm string, and return an ORB_Communication obj
        /// <summary>
        /// Parse the command line for a UDP ORB comm connection
        /// </summary>
        /// <param name="parseArgs">Main arg[] </param>
        /// <param name="createInfoRef">reference to string where the OrbCommInfo is saved to</param>
        /// <returns>new created UDP ORB_Communication or null</returns>
        public ORB_Communication ParseAndCreateOrbComm(string[] parseArgs, ref string createInfoRef)
        {
            // At least five elements are needed because index 4 is read.
            if(parseArgs.Length <= 4)return null;
            if (parseArgs[1].Equals(_optionList[0]) && parseArgs[4].Equals(_optionList[3]))
            {
                var address = parseArgs[2];
                // Throws FormatException for a non-numeric port instead of returning null.
                var port = int.Parse(parseArgs[3]);
                if (createInfoRef != null)
                {
                    createInfoRef = address + "[" + port + "] - UDP";
                }

                return ORB_CommunicationFactory.createUDP(address, port);
            }
            return null;
        }
        #endregion
    }
}
