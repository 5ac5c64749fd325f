using System;
using System.Collections.Generic;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory
{
    /// <summary>
    /// a ORB commando line factor for the ICC (Inter Core Communication)
    /// </summary>
    internal class CmdLineIccOrbCommFactory : IComdLineOrbFactory
    {
        /// <summary>
        /// The first entry is the switch compared with parseArgs[1]. The other entries only name
        /// the arguments that follow it.
        /// </summary>
        private readonly List<string> _optionList = new List<string>
                                                        {
                                                            "-icc",
                                                                "channel"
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
        /// take "-icc" and the communicationchannel, returns the created ORB_Communication
        /// </summary>
        /// <param name="parseArgs">the args[] from the main function</param>
        /// <param name="createInfoRef">reference to an string for the ORBCommInfo</param>
        /// <returns>a new created ORB_Communication Obj, if the right ORB_Commandline</returns>
        public ORB_Communication ParseAndCreateOrbComm(string[] parseArgs, ref string createInfoRef)
        {
            // Expects the switch at index 1 and the channel at index 2. int.Parse throws for a
            // non-numeric channel, and that exception reaches the caller.
            if (parseArgs[1].Equals(_optionList[0]))
            {
                var channel = int.Parse(parseArgs[2]);
                if (createInfoRef != null)
                {
                    createInfoRef = "ICC Channel: " + channel;
                }

                return ORB_CommunicationFactory.createICC(channel);
            }
            return null;
        }
        #endregion
    }
}
