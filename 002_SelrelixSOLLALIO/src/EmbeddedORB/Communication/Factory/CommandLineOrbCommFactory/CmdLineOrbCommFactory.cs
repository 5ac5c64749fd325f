using System.Collections.Generic;
using System.Linq;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory
{
    /// <summary>
    /// Tries its sub-factories in list order, and the first one returning non-null wins.
    /// </summary>
    public class CmdLineOrbCommFactory
    {
        #region Ctor

        public CmdLineOrbCommFactory()
        {
            _cmdLineFactoryList = new List<IComdLineOrbFactory>();
            // ICC comes first and indexes parseArgs[1] without a length check, so every call needs
            // at least two arguments.
            CmdLineFactoryList.Add(new CmdLineIccOrbCommFactory());
            // UDP must stay ahead of TCP. Both match "-tcp", but the TCP factory ignores a fifth
            // argument, so "-tcp addr port UDP" would otherwise create a TCP connection.
            CmdLineFactoryList.Add(new CmdLineUdpOrbCommFactory());
            CmdLineFactoryList.Add(new CmdLineTcpOrbCommFactory());
            CmdLineFactoryList.Add(new CmdLineUsbORBCommFactory());
            CmdLineFactoryList.Add(new CmdLineUsbByUniqueNumberORBCommFactory());
            CmdLineFactoryList.Add(new CmdLineSerialHDuplexORBCommbFactory());
            CmdLineFactoryList.Add(new CmdLineSerialORBCommbFactory());
        }
        #endregion
        #region Public CmdLineFactoryList - list of IComdLineOrbFactory
        /// <summary>
        /// List with the Command Line Factories
        /// </summary>
        private readonly List<IComdLineOrbFactory> _cmdLineFactoryList;

        /// <summary>
        /// list with the Command Line Factories
        /// </summary>
        public List<IComdLineOrbFactory> CmdLineFactoryList
        {
            get
            {
                return _cmdLineFactoryList;
            }
        }
        #endregion
        #region Public Methode: ParseAndCreateOrbComm - Parse the command line and create the ORBCommunication controller
        /// <summary>
        /// passthrough for the command line factorys
        /// </summary>
        /// <param name="parseArgs">the string[] from the Main -> args</param>
        /// <param name="createInfoRef">string reference to the ORBCommInfo to new created ORB_Communication</param>
        /// <returns>the ORB_Communication created by the first matching factory, or null</returns>
        public ORB_Communication ParseAndCreateOrbComm(string[] parseArgs, ref string createInfoRef)
        {
            foreach (var cmdLineFactory in CmdLineFactoryList)
            {
                // A null createInfoRef means the caller wants no info text. It stays null through
                // all factories.
                if (createInfoRef != null)
                {
                    // Clears text a previous non-matching factory may have written.
                    createInfoRef = string.Empty;
                }
                var orbCommRef = cmdLineFactory.ParseAndCreateOrbComm(parseArgs, ref createInfoRef);
                if (orbCommRef != null)
                {
                    return orbCommRef;
                }
            }
            return null;
        }
        #endregion
    }
}
