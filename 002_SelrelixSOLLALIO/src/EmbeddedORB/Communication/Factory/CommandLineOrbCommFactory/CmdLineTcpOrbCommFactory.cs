using System;
using System.Collections.Generic;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory
{
    /// <summary>
    /// Class for the Command Line Communication for ORB ORB over TCP/IP. 
    /// Class implements the IComdLineOrbFactory interface and privides the 
    /// command for connecting with the ORB over TCP  
    /// </summary>
    internal class CmdLineTcpOrbCommFactory : IComdLineOrbFactory
    {
        /// <summary>
        /// Switch followed by the names of the address and port arguments.
        /// </summary>
        private readonly List<string> _optionList = new List<string>
                                                        {
                                                            "-tcp",
                                                            "Address",
                                                            "Port"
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
        /// Parse the command line for a TCP ORB comm connection
        /// </summary>
        /// <param name="parseArgs">Main arg[] </param>
        /// <param name="createInfoRef">reference to string where the OrbCommInfo is saved to</param>
        /// <returns>new created TCP ORB_Communication or null</returns>
        public ORB_Communication ParseAndCreateOrbComm(string[] parseArgs, ref string createInfoRef)
        {
            // Index 3 is read, so at least four elements are required. Extra arguments are
            // ignored.
            if(parseArgs.Length < 4) return null;
            if (parseArgs[1].Equals(_optionList[0]))
            {
                var address = parseArgs[2];
                var port = int.Parse(parseArgs[3]);
                if (createInfoRef != null)
                {
                    createInfoRef = address + "[" + port + "]";
                }
                
                return ORB_CommunicationFactory.createTCP(address, port);
            }
            return null;
        }
        #endregion
    }
}
