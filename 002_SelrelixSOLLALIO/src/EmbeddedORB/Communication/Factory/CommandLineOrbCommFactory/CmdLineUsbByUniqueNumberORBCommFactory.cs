/*
 * Builds a USB ORB_Communication from a command line that names the device by its unique number
 * instead of its list position, optionally followed by latency and synchronization settings.
 * Arguments are matched by position: index 1 must be "-usbByUniqueNumber", followed by the unique
 * number and the baud rate; with seven entries, index 4 may be "-commSettings", followed by a
 * latency time and a synchronization count. A line that does not match, or a device that is not
 * present, gives null so the caller's factory chain moves on. A non-integer numeric argument
 * throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.USB;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory
{
    /// <summary>
    /// a ORB commando line factor for the USB Communication paramters
    /// </summary>
    internal class CmdLineUsbByUniqueNumberORBCommFactory : IComdLineOrbFactory
    {
        #region private list of options

        private readonly List<string> _optionList = new List<string>
                                                        {
                                                            "-usbByUniqueNumber",
                                                                "UniqueNumber"
                                                            ,
                                                                "baudRate"
                                                        };
        /// <summary>
        /// Only the first entry is compared against the arguments; the other two just name the
        /// values that follow it.
        /// </summary>
        private readonly  List<string> _commSettings = new List<string>
                                                        {
                                                            "-commSettings",
                                                                "latencyTime"
                                                            ,
                                                                "synchronization"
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

        public List<string> CommSettings
        {
            get { return _commSettings; }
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
            ORB_Communication orbComm = null;

            
            // Only two shapes are accepted, e.g. { "x", "-usbByUniqueNumber", "A1", "115200" }
            // with 4 entries, or the same plus "-commSettings", "16", "3" with 7 entries. Any
            // other length returns null without looking at the option, and index 0 is never
            // inspected.
            if (parseArgs.Length == 4 || parseArgs.Length == 7)
            {
                if (parseArgs[1].Equals(_optionList[0]))
                {
                    var uniqueNumber = parseArgs[2];
                    int baudRate;
                    if (!int.TryParse(parseArgs[3], out baudRate))
                    {
                        throw new ArgumentException("Invalid argument for baudRate: " + parseArgs[3]);
                    }

                    if (createInfoRef != null)
                    {
                        // Cleared before the device lookup, so a failed lookup leaves an empty
                        // info string instead of an earlier value.
                        createInfoRef = string.Empty;
                    }
                    var devList = SerialPortUSB.listAvailableDevices();

                    // The unique number must match exactly by string Equals. A null list or no
                    // match returns null, which lets the later factories in the chain try.
                    if(devList == null || !devList.Any(dev => dev.UniqueNumber.Equals(uniqueNumber))) return null;

                    var devInfo = devList.FirstOrDefault(dev => dev.UniqueNumber.Equals(uniqueNumber));
                    if(devInfo == null)return null;

                    if (createInfoRef != null)
                    {
                        createInfoRef = devInfo.ToString();
                    }

                    // The connection object is created before the optional settings are parsed, so
                    // a bad latency or synchronization value throws only after creation.
                    orbComm = ORB_CommunicationFactory.createUSB(devInfo, baudRate);


                    // With seven entries but a different keyword at index 4, the trailing values
                    // are ignored and the connection is returned without them.
                    if (parseArgs.Length == 7 && parseArgs[4].Equals(_commSettings[0]))
                    {
                        int latencyTime;
                        if (!int.TryParse(parseArgs[5], out latencyTime))
                        {
                            throw new ArgumentException("Invalid argument for latencyTime: " + parseArgs[5]);
                        }
                        // Each setting is applied only if the created object implements the
                        // matching interface. Both values are still parsed and validated either
                        // way.
                        if (orbComm is ORB_CommunicationLatency)
                            ((ORB_CommunicationLatency)orbComm).LatencyTime = latencyTime;


                        int synchronization;
                        if (!int.TryParse(parseArgs[6], out synchronization))
                        {
                            throw new ArgumentException("Invalid argument for synchronization: " + parseArgs[6]);
                        }
                        if (orbComm is ORB_CommunicationSync)
                            ((ORB_CommunicationSync)orbComm).Synchronization = synchronization;

                        return orbComm;
                    }

                    return orbComm;
                }
            }

            return null;
        }
        #endregion
    }

}
