/*
 * Supplies the identity string and the table of stub types used when connecting to an ORB.
 * getOrbId joins the executing assembly's title and file version as "Title (Version)". If there is
 * no non-empty title attribute, the assembly file name without its extension is used instead.
 * getStubInformation maps interface names to stub types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SOLLALIO.StdInterface.FlashControl;
using SOLLALIO.StdInterface.Applications;

namespace Selrelix.SOLLALIO.OrbInformation
{
    public class OrbInformation
    {
        public static string AssemblyTitle
        {
            get
            {
                var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    var titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // CodeBase is a URI string, and only its last segment survives, so the fallback is
                // the assembly file name without ".dll" or ".exe".
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion
        {
            get { return System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion; }
        }

        public static string getOrbId()
        {
            return AssemblyTitle + " (" + AssemblyVersion + ")";
        }

        /// <summary>
        /// A new dictionary is built on each call, so a caller that changes it does not affect
        /// other callers.
        /// </summary>
        public static Dictionary<string, Type> getStubInformation()
        {
            return new Dictionary<string, Type>
            {
                {"Applications", typeof (ApplicationsStub)},
                {"FlashControl", typeof (FlashControlStub)}
            };
        }
    }
}
