/*
 * Builds a USB ORB_Communication from a command line of the form "-usb devIndex baudRate" at
 * indexes 1 to 3, choosing the device by its position in the list that
 * SerialPortUSB.listAvailableDevices returns. It returns null when the option does not match or
 * the index is beyond the list, so the caller's factory chain can try the next factory.
 */
using System;
using System.Collections.Generic;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.USB;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory
{
    /// <summary>
    /// a ORB commando line factor for the USB Communication paramters
    /// </summary>
    internal class CmdLineUsbORBCommFactory : IComdLineOrbFactory
    {
        #region private list of options

        private readonly List<string> _optionList = new List<string>
                                                        {
                                                            "-usb",
                                                                "devIndex"
                                                            ,
                                                                "baudRate"
                                                        };
        #endregion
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
        /// Method parses the comandLine arguments and 
        /// returns a new ORB_Communication Eitem
        /// </summary>
        /// <param name="parseArgs"></param>
        /// <param name="createInfoRef"></param>
        /// <returns></returns>
        public ORB_Communication ParseAndCreateOrbComm(string[] parseArgs, ref string createInfoRef)
        {
            // parseArgs[1] is read without a length check, so at least two entries are needed, and
            // four once "-usb" matches.
            if (parseArgs[1].Equals(_optionList[0]))
            {
                // int.Parse throws FormatException on a non-numeric index or baud rate, and that
                // exception leaves the whole factory chain.
                var devIndex = int.Parse(parseArgs[2]);
                var baudRate = int.Parse(parseArgs[3]);
                if (createInfoRef != null)
                {
                    createInfoRef = string.Empty;
                }
                var devList = SerialPortUSB.listAvailableDevices();

                // devIndex is zero-based: with two devices present, index 2 meets Count <=
                // devIndex and returns null.
                if (devList == null || devList.Count == 0 || devList.Count <= devIndex) return null;

                var devInfo = devList[devIndex];
                if (createInfoRef != null)
                {
                    createInfoRef = devInfo.ToString();
                }

                return ORB_CommunicationFactory.createUSB(devInfo, baudRate);
            }
            return null;
        }
        #endregion
    }
}
