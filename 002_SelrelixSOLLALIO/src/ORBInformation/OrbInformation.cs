using System;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Selrelix.SOLLALIO.ORBInformation
{
    /// <summary>
    /// Holds only static members; it keeps application identity and the stub table apart from the
    /// ORB interfaces so versioning does not touch them.
    /// </summary>
    public sealed class OrbInformation
    {
        /* Application internal constants for the ORBcommunication and ORBMonitor
         * 
         * It is needed for easy application versioning without destroying the 
         * bk_c_baseMeasurementInformation structure or ORB interfaces.
         * The data is separated in an own class and 
         * work with that class to store implementation specific information!        
        */

        /* Default ORB Stub list (stub name and stub type)
         */
        public static Dictionary<string, Type> StubInformationTable = new Dictionary<string, Type>();

        /* for version transfer */
        public static string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                // Fallback when the title attribute is missing or empty: the file name of the code
                // base without extension.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                // Takes the file version of the assembly file on disk, not the assembly version
                // attribute.
                return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            }
        }

        /// <summary>
        /// create the well known ORB Identification string: [Name] ([Version Information])
        /// </summary>
        public static string getOrbId()
        {
            return AssemblyTitle + " (" + TrimCiCdBuildNumber(AssemblyVersion) + ")";
        }

        /// <summary>
        /// returns a KeyValue paired list of stubs with the type
        /// </summary>
        public static Dictionary<string, Type> getStubInformation()
        {
            // Hands out the shared static dictionary itself, so callers that change it change it
            // for everyone.
            return OrbInformation.StubInformationTable;
        }

        /// <summary>
        /// trims the CI-CD build number off of the provided file version string, if any exists
        /// </summary>
        /// <param name="fileVersion">version string of the form XX.YY.ZZ.BBB</param>
        /// <returns>version string of the form XX.YY.ZZ</returns>
        private static string TrimCiCdBuildNumber(string fileVersion)
        {
            Regex re = new Regex(@"^(?<AssemblyFileVer>\d\d\.\d\d\.\d\d)(?<CiCdBuildNr>\.\d+)$");
            if(!re.IsMatch(fileVersion)) return fileVersion;

            return re.Match(fileVersion).Groups["AssemblyFileVer"].Value;
        }
    }
}
